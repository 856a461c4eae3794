namespace BeePC_Model.PCDataModel.CommonTool
{
    /// <summary>
    /// 钢筋手动设置方向模式
    /// </summary>
    public enum RebarDirMode
    {
        /// <summary>
        /// 水平方向
        /// </summary>
        Horizontal,
        /// <summary>
        /// 竖直方向
        /// </summary>
        Vertical
    }
}
