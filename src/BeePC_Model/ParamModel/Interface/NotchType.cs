namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 阳台板键槽形式（参数 KeySlotType 的值）
    /// </summary>
    public enum NotchType
    {
        /// <summary>
        /// A 型，标注键槽宽度
        /// </summary>
        TypeA = 1,
    }
}
