/*
 * Sleeve child described by an origin point, its outer diameter and a height, all read-only.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Sleeve : IBeePCChild
    {
        XYZ Origin { get; }
        /// <summary>
        /// 套筒外径
        /// </summary>
        double Diameter_OutSide { get; }
      
        double Height { get; }
    }
}
