using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// The explicit values 0 and 1 should be kept stable if they are stored as numbers.
    /// </summary>
    public enum DirectionFlagModeENUM
    {
        Horizontal = 0,   // 横朝向
        Vertical = 1      // 竖朝向
    }
    public interface IBeePCChild_Rough : IBeePCChild
    {
        /// <summary>
        /// A single insertion point plus an orientation mode is enough to place the mark.
        /// </summary>
        XYZ XYZ { get; }
        DirectionFlagModeENUM DirectionFlagMode { get; }
    }
}
