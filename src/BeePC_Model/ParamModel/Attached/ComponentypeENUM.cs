namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 构件类型
    /// </summary>
    public enum ComponentypeENUM
    {
        /// <summary>
        /// 附加构件
        /// </summary>
        Attached,

        /// <summary>
        /// 可变构件
        /// </summary>
        Adjust,

        /// <summary>
        /// 吊点
        /// </summary>
        Hoist
    }
}
