using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 标注 
    /// </summary>
    public interface IBeePCChild_Dimension : IBeePCChild
    {
        /// <summary>
        /// The dimension's value is shown against this line.
        /// </summary>
        BeePCLine BeePCLine { get; }//添加说明的线

        /// <summary>
        /// The type parameter the dimension shows and edits.
        /// </summary>
        RevitParamProperty RevitParamProperty { get; }//绑定的类型参数

        DimensionTextLocationModeENUM DimensionTextLocationMode { get; }
        DimensionTextOffsetModeENUM DimensionTextOffsetMode { get; }

        System.Windows.Media.Brush LineBrush { get; }

        /// <summary>
        /// 内容标注前缀
        /// </summary>
        string Prefix { get; }

        /// <summary>
        /// 内容后缀
        /// </summary>
        string Suffix { get; }

        /// <summary>
        /// 值
        /// </summary>
        object Value { get; }

        /// <summary>
        /// 第一段长度 已是真实距离 非BeePCView.Scale
        /// </summary>
        double Distance_First { get; }

        /// <summary>
        /// 第二段长度 是百分比 RealDistance/BeePCVIew.Scale
        /// </summary>
        double Distance_Second_Percent { get; }

        /// <summary>
        /// 第二段长度 是百分比 RealDistance/BeePCVIew.Scale
        /// </summary>
        double Distance_Second { get; }

        /// <summary>
        /// 是百分比还是值
        /// </summary>
        bool IsDistance_Second_Percent { get; }

        /// <summary>
        /// 折断的折线总长度限制，当HorizontalOffset非0时
        /// </summary>
        double Distance_Third { get; }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        bool IsEditable { get; }

        /// <summary>
        /// Target points back to the owning Wall or Beam.
        /// </summary>
        object Target { get; }//记录Wall/Beam,  标注，标号用的                                                          

        /// <summary>
        /// FontSize is settable, and MinFontSize gives a lower limit for it.
        /// </summary>
        double FontSize { get; set; }
        double MinFontSize { get; }

        string TipInfoEx { get; }

        bool IsNeedLock { get; }//是否需要锁定  为真则  IsLocked==0时箭头不可见

        /// <summary>
        /// IsLocked codes: 0 free, 1 both X and Y locked, 2 X locked, 3 Y locked. Both 2 and 3
        /// still follow the movement of the part they are tied to.
        /// </summary>
        int IsLocked { get; set; }//0不锁定 1XY都锁定 2X锁定,但会受限制物体的移动 3Y锁定 也会跟随移动
        /// <summary>
        /// The locked hook length is stored as a string, while HookLength is a double.
        /// </summary>
        string HookLength_Locked { get; set; }//原始线长 跟随线移动
        double HookLength { get; set; }

        /// <summary>
        /// Binds the lock values to the three named parameters that store them.
        /// </summary>
        void SetLock(string isLockedParamName, string hookLengthParamName, string hookLength_LockedParamName);
    }
}
