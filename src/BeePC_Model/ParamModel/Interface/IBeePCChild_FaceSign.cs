/*
 * Elevation marker child, placed at one XYZ location.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 立面标识符
    /// </summary>
    public interface IBeePCChild_FaceSign : IBeePCChild
    {
        XYZ Location { get; }
    }
}
