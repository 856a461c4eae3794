using PetaPoco;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 项目参数设置-抗震等级信息
    /// </summary>
    [TableName("AseismicGradeInfo")]
    [PrimaryKey("Id")]
    public class AseismicGradeInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 项目类别（高层住宅、多层住宅、低层住宅等）
        /// </summary>
        public string ProjectType { get; set; }

        /// <summary>
        /// 预制板
        /// </summary>
        public string PCFloor { get; set; }

        /// <summary>
        /// 预制梁
        /// </summary>
        public string PCBeam { get; set; }

        /// <summary>
        /// 预制楼梯
        /// </summary>
        public string PCStairs { get; set; }

        /// <summary>
        /// 预制墙（混凝土内墙）
        /// </summary>
        public string PCWall { get; set; }

        /// <summary>
        /// 预制柱
        /// </summary>
        public string PCColumn { get; set; }

        /// <summary>
        /// 预制阳台板
        /// </summary>
        public string PCBalconyPlate { get; set; }

        /// <summary>
        /// 是否为设计抗震等级，为true则为当前项目的设计抗震等级（只能存在一个抗震等级标志为设计抗震等级，若有多个存为true，则以Id降序排列查询返回第一条记录）
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// 预制外墙/轻质幕墙
        /// </summary>
        public string PCExteriorWall { get; set; }
    }
}
