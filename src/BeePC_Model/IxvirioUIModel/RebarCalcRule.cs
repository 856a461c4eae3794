using PetaPoco;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 项目配筋参数规则
    /// </summary>
    [TableName("RebarCalcRule")]
    [PrimaryKey("Id")]
    public class RebarCalcRule
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 构件类型Id
        /// </summary>
        public int ComTypeId { get; set; }

        /// <summary>
        /// 设计规则Key
        /// </summary>
        public string SetKey { get; set; }

        /// <summary>
        /// 设计规则Value
        /// </summary>
        public string SetValue { get; set; }
    }
}
