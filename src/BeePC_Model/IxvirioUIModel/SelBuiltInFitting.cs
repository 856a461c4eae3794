namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 选用的内置预埋件（吊装螺母、吊钉等），由 BeePC_Service 的 GetSelBuiltInFitting(FMode) 返回
    /// </summary>
    public class SelBuiltInFitting
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 产品ID（对应产品表里的ID字段，用于 GetProductInfoOfProductId）
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 类型名称（如 螺母、吊钉），族名为 "杭州嗡嗡科技" + 类型名称 + 构件后缀
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 型号名称，即族类型名称
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 生产方式（4 柱、2 墙、3 梁、6 阳台板、7 外墙）
        /// </summary>
        public int FMode { get; set; }
    }
}
