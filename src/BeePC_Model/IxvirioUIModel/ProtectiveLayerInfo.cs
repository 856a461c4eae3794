using PetaPoco;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 项目参数设置-预制构件保护层厚度
    /// </summary>
    [TableName("ProtectiveLayerInfo")]
    [PrimaryKey("Id")]
    public class ProtectiveLayerInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 项目名称（剪力墙，柱，叠合板，叠合梁，阳台）
        /// </summary>
        public string ProtectiveLayerName { get; set; }

        /// <summary>
        /// 预制构件保护层厚度值
        /// </summary>
        public string ProtectiveLayerValue { get; set; }
    }
}
