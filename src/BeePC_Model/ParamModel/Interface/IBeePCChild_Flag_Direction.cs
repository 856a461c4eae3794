using Autodesk.Revit.DB;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 方向标记
    /// </summary>
    public interface IBeePCChild_Flag_Direction : IBeePCChild
    {
        /// <summary>
        /// 位置，以Body为原点
        /// </summary>
        BeePCXYZ BeePCXYZ { get; }

        /// <summary>
        /// 显示类型
        /// </summary>
        DirectionFlagModeENUM DirectionFlagMode { get; set; }
    }
}
