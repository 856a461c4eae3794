/*
 * Vent child given by a BeePCCurves outline and a diameter, both read-only.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Vent: IBeePCChild
    {
        /// <summary>
        /// 预留孔的曲线轮廓
        /// </summary>
        BeePC_BaseModel.BeePCCurves Curves { get; }
        double Diameter { get; }
    }
}
