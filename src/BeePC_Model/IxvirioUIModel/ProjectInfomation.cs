using PetaPoco;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 项目参数设置-项目信息
    /// </summary>
    [TableName("ProjectInfo")]
    [PrimaryKey("Id")]
    public class ProjectInfomation
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
