/*
 * Core line child, located by a single XYZ point.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_CoreLine : IBeePCChild
    {
        /// <summary>
        /// 位置坐标
        /// </summary>
        XYZ XYZ { get; }
    }
}
