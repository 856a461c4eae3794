namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 键槽高度的取值方式（参数 KeySlotHeightType 的值，2 为按梁高自动计算）
    /// </summary>
    public enum NotchHeightModeENUM
    {
        /// <summary>
        /// 自定义
        /// </summary>
        ByCustom = 1,
    }
}
