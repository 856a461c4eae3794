using BeePC_BaseModel;
using System.Collections.Generic;

namespace BeePC_Model.CaltenoUIModel
{
    /// <summary>
    ///     构件绘制类的接口属性
    /// </summary>
    public interface IHost
    {
        /// <summary>
        ///     起点
        /// </summary>
        BeePCXYZ StartXYZ { get; set; }

        /// <summary>
        ///     终点
        /// </summary>
        BeePCXYZ EndXYZ { get; set; }
    }

    public interface IHost_Floor : IHost
    {
        /// <summary>
        /// 绘制的边界线集合
        /// </summary>
        List<BeePCLine> Lines { get; set; }

        /// <summary>
        /// 裙楼-分割状态
        /// </summary>
        SplitStatus FloorSplitStatus { get; set; }
    }

    /// <summary>
    /// Split state used for podium floors.
    /// </summary>
    public enum SplitStatus
    {
        Normal,
        Split,
        Fill,
        Direction
    }
}
