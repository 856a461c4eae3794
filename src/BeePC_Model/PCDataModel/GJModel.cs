/*
 * Abstract base for component models that adds a location point and the integer id of the host
 * element to BaseModel.
 */
using Newtonsoft.Json;
using Autodesk.Revit.DB;

namespace BeePC_Model.PCDataModel
{
    public abstract class GJModel : BaseModel
    {
        /// <summary>
        /// 构件坐标
        /// </summary>
        public XYZ Location { get; set; }
        /// <summary>
        /// 宿主构件Id
        /// </summary>
        public int HostId { get; set; }
        protected GJModel()
        {

        }
    }
}
