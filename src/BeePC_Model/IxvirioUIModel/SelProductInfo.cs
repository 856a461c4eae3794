using PetaPoco;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 选用产品
    /// </summary>
    [TableName("SelProduct")]
    [PrimaryKey("Id")]
    public class SelProductInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 产品类型ID（对应产品表里的ID字段）
        /// </summary>
        public int ProductTypeId { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 产品类型
        /// </summary>
        public string ProductType { get; set; }

        /// <summary>
        /// 产品厂家ID
        /// </summary>
        public int FactoryId { get; set; }
        /// <summary>
        /// No XML doc here; the field sits between FactoryId and FactoryAbbreviation and is filled
        /// alongside them.
        /// </summary>
        public string FactoryName { get; set; }

        /// <summary>
        /// 厂家缩写
        /// </summary>
        public string FactoryAbbreviation { get; set; }

        /// <summary>
        /// 生产方式
        /// </summary>
        public int FMode { get; set; }

        /// <summary>
        /// 列1的列名在构件产品选用时会根据不同的构件类型而发生改变
        /// （有些列可能下拉列表没有数据也没有关系）
        /// 表格视图要根据ProductTyeId变换表头
        /// </summary>
        public string ColumnValue1 { get; set; }

        /// <summary>
        /// 列2
        /// </summary>
        public string ColumnValue2 { get; set; }
    }
}
