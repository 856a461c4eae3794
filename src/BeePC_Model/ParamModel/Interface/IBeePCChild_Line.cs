/*
 * Boundary line with an ID, given by start and end points.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 房间边界
    /// </summary>
    public interface IBeePCChild_Line : IBeePCChild_HaveID
    {
        XYZ Start { get; }
        XYZ End { get; }
    }
}
