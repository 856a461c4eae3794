namespace BeePC_Model.PCDataModel.CommonTool
{
    /// <summary>
    /// 切割线
    /// </summary>
    public enum CutLineState
    {
        /// <summary>
        /// 起点
        /// </summary>
        SPCUT = 1,
        /// <summary>
        /// 终点
        /// </summary>
        EPCUT = 2,
        /// <summary>
        /// 全切割
        /// </summary>
        ALLCUT = 3,
        /// <summary>
        /// 无切割
        /// </summary>
        NOCUT = 0
    }
}
