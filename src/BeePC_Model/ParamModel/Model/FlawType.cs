namespace BeePC_Model.ParamModel.Model
{
    /// <summary>
    /// 参数在界面中的显示样式
    /// </summary>
    public enum FlawType
    {
        /// <summary>
        /// 图案标签
        /// </summary>
        WPF_Label_PatternU,
    }
}
