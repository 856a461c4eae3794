namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 产品类型，BeePC_Service 的 GetSelProductInfo(ProductType, FMode) 按它选取选用产品
    /// （值即 SelProductInfo.ProductTypeId）
    /// </summary>
    public enum ProductType
    {
        /// <summary>
        /// 灌浆套筒
        /// </summary>
        GroutingSleeve = 1,
    }
}
