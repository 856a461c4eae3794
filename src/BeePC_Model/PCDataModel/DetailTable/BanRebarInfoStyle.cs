namespace BeePC_Model.PCDataModel.DetailTable
{
    /// <summary>
    /// 板预留洞口信息样式枚举(显示方位)
    /// </summary>
    public enum BanRebarInfoStyle
    {
        /// <summary>
        /// 左下
        /// </summary>
        LeftWG = 8,
        /// <summary>
        /// 左上
        /// </summary>
        LeftSC = 4,
        /// <summary>
        /// 右上
        /// </summary>
        RightSC = 2,
        /// <summary>
        /// 右下
        /// </summary>
        RightWG = 1
    }
}
