using PetaPoco;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 项目参数设置-配筋设置
    /// </summary>
    [TableName("RebarSet")]
    public class RebarSetInfo
    {
        /// <summary>
        /// 钢筋设置键
        /// </summary>
        public string RebarSetKey { get; set; }

        /// <summary>
        /// 钢筋设置值
        /// </summary>
        public string RebarSetValue { get; set; }

        /// <summary>
        /// 设置类型 1代表楼板配筋 2代表阳台板连梁配筋 3代表阳台板连板配筋
        /// </summary>
        public int SetType { get; set; }
    }
}
