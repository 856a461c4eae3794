using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 是否可视用的标记
    /// </summary>
    public interface IBeePCChild_IsVisibleControl : IBeePCChild
    {
        /// <summary>
        /// 位置
        /// </summary>
        XYZ XYZ { get; }

        /// <summary>
        /// 1可见/0不可见
        /// </summary>
        int IsVisible { get; set; }
    }
}
