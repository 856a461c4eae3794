/*
 * Adds a hoist kind and a free-text mark to GJModel; neither is set or checked here.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.PCDataModel.GjDataModel
{
    /// <summary>
    /// 吊 模 
    /// </summary>
    public class HoistModel : GJModel
    {
        public HoistEnum EHoist { get; set; }
        public string HoistMark { get; set; }
    }
}
