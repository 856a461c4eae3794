using BeePC_Model.IxvirioUIModel;
using System.Collections.Generic;

namespace BeePC_Service
{
    /// <summary>
    /// 数据文件内容，每个属性为一张表（属性名即表名）
    /// </summary>
    public class ServiceData
    {
        /// <summary>
        /// 项目信息
        /// </summary>
        public List<ProjectInfomation> ProjectInfo { get; set; } = new List<ProjectInfomation>();

        /// <summary>
        /// 产品信息
        /// </summary>
        public List<ProductInfo> ProductInfo { get; set; } = new List<ProductInfo>();

        /// <summary>
        /// 选用产品（灌浆套筒等）
        /// </summary>
        public List<SelProductInfo> SelProduct { get; set; } = new List<SelProductInfo>();

        /// <summary>
        /// 选用预埋件（螺母、吊钉）
        /// </summary>
        public List<SelBuiltInFitting> SelBuiltInFitting { get; set; } = new List<SelBuiltInFitting>();
    }
}
