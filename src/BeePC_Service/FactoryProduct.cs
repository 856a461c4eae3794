/*
 * Declares lookups over the product tables and answers them with LINQ over the in-memory
 * ServiceData lists. Each call scans the whole list and returns a new result. Enum arguments are
 * cast to int and compared with the stored int columns.
 */
using BeePC_BaseModel.Enum;
using BeePC_Model.IxvirioUIModel;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Service
{
    /// <summary>
    /// 构件产品选用
    /// </summary>
    public interface IFactoryProduct
    {
        /// <summary>
        /// 某种构件选用的预埋件
        /// </summary>
        List<SelBuiltInFitting> GetSelBuiltInFitting(FMode fMode);

        /// <summary>
        /// 某种构件选用的某类产品
        /// </summary>
        List<SelProductInfo> GetSelProductInfo(ProductType productType, FMode fMode);

        /// <summary>
        /// 按产品ID取产品信息
        /// </summary>
        ProductInfo GetProductInfoOfProductId(int productId);
    }

    /// <summary>
    /// 构件产品选用（SelBuiltInFitting、SelProduct、ProductInfo 表）
    /// </summary>
    public class FactoryProductBll : IFactoryProduct
    {
        /// <summary>
        /// This is the ServiceData object that DBFactoryService also gives to ProjectSetBll. It is
        /// shared, not copied.
        /// </summary>
        private readonly ServiceData data;

        public FactoryProductBll(ServiceData data)
        {
            this.data = data;
        }

        /// <summary>
        /// 某种构件选用的预埋件
        /// </summary>
        /// <param name="fMode">生产方式（构件类型）</param>
        /// <returns></returns>
        public List<SelBuiltInFitting> GetSelBuiltInFitting(FMode fMode)
        {
            // For example, an FMode whose int value is 2 matches rows whose FMode is 2. With no
            // match the result is an empty list, not null.
            return data.SelBuiltInFitting.Where(p => p.FMode == (int)fMode).ToList();
        }

        /// <summary>
        /// 某种构件选用的某类产品
        /// </summary>
        /// <param name="productType">产品类型</param>
        /// <param name="fMode">生产方式（构件类型）</param>
        /// <returns></returns>
        public List<SelProductInfo> GetSelProductInfo(ProductType productType, FMode fMode)
        {
            // A row must match both the product type and the component type to be returned.
            return data.SelProduct.Where(p => p.ProductTypeId == (int)productType && p.FMode == (int)fMode).ToList();
        }

        /// <summary>
        /// 按产品ID取产品信息，无此产品时为 null
        /// </summary>
        /// <param name="productId">产品ID</param>
        /// <returns></returns>
        public ProductInfo GetProductInfoOfProductId(int productId)
        {
            // If several rows share the Id, the first one in file order is returned.
            return data.ProductInfo.FirstOrDefault(p => p.Id == productId);
        }
    }
}
