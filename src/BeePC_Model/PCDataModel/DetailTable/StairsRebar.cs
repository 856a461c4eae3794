namespace BeePC_Model.PCDataModel.DetailTable
{
    /// <summary>
    /// The values are implicit from 0 to 7, so inserting a member shifts every later value.
    /// </summary>
    public enum StairsRebar
    {
        /// <summary>
        /// 边缘钢筋1(100/150)
        /// </summary>
        EdgeStrongRebar,
        /// <summary>
        /// 正弯矩加强筋（100/150)
        /// </summary>
        StrongRebar,
        /// <summary>
        /// 梯段折线顶点加强筋
        /// </summary>
        HighPointStrongRebar,
        /// <summary>
        /// 下纵筋（100/200)
        /// </summary>
        ButtomVerRebar,
        /// <summary>
        /// 上纵筋(100/200)
        /// </summary>
        TopVerRebar,
        /// <summary>
        /// 边缘纵筋(200）
        /// </summary>
        EdgeVerRebar,
        /// <summary>
        /// 边缘构件补强筋(100/200)
        /// </summary>
        EdgeFillRebar,
        /// <summary>
        /// 上下平台板分布筋（100/200)
        /// </summary>
        TopButtomDistributeRebar
    }
}
