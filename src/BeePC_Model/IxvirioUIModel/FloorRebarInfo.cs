namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 配筋信息
    /// </summary>
    public class FloorRebarInfo
    {
        /// <summary>
        /// 弯筋弧长（左）
        /// </summary>
        public double LeftArc { get; set; }
        /// <summary>
        /// 独立长度（左）
        /// </summary>
        public double LeftLength { get; set; }


        /// <summary>
        /// 钢筋当前宽度
        /// </summary>
        public double CurWidth { get; set; }


        /// <summary>
        /// 独立长度（右）
        /// </summary>
        public double RightLength { get; set; }
        /// <summary>
        /// 弯筋（右）
        /// </summary>
        public double RightArc { get; set; }

        /// <summary>
        /// 幕墙拉结筋配筋对应底板ID
        /// </summary>
        public int FloorElementId { get; set; }

        /// <summary>
        /// 钢筋名称
        /// </summary>
        public string Name { get; set; }
    }
}
