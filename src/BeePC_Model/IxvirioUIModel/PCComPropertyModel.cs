/*
 * Serves as the bind source for a component property grid. Category groups the properties under
 * the 编号及ID, 位置信息, 底板参数 and 编码预览 headings, and DisplayName supplies each row label. The
 * DefaultValue attributes carry a running integer, 1 to 14 in declaration order, rather than a
 * value of each property's own type.
 */
using System.ComponentModel;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 构件属性绑定数据源
    /// </summary>
    public class PCComPropertyModel
    {
        /// <summary>
        /// 构件名称
        /// </summary>
        [Category("编号及ID")]
        [DisplayName("构件名称")]
        [DefaultValue(1)]
        public string ComName { get; set; }

        /// <summary>
        /// 类目代码
        /// </summary>
        [Category("编号及ID")]
        [DisplayName("类目代码")]
        [DefaultValue(2)]
        public string ComCode { get; set; }

        /// <summary>
        /// 构件ID
        /// </summary>
        [Category("编号及ID")]
        [DisplayName("构件ID")]
        [DefaultValue(3)]
        public string ComId { get; set; }

        /// <summary>
        /// 所属楼号
        /// </summary>
        [Category("位置信息")]
        [DisplayName("所属楼号")]
        [DefaultValue(4)]
        public string BelongBuild { get; set; }

        /// <summary>
        /// 所属楼层
        /// </summary>
        [Category("位置信息")]
        [DisplayName("所属楼层")]
        [DefaultValue(5)]
        public string BelongFloor { get; set; }

        /// <summary>
        /// 标高段
        /// </summary>
        [Category("位置信息")]
        [DisplayName("标高段")]
        [DefaultValue(6)]
        public string Elevation { get; set; }

        /// <summary>
        /// 轴网位置
        /// </summary>
        [Category("位置信息")]
        [DisplayName("轴网位置")]
        [DefaultValue(7)]
        public string GridLocation { get; set; }

        /// <summary>
        /// Six double-valued slab parameters share the 底板参数 category and carry only the generic
        /// labels 参数1 to 参数6, so the grid lists them under one heading in this order.
        /// </summary>
        [Category("底板参数")]
        [DisplayName("参数1")]
        [DefaultValue(8)]
        public double ParameterValue1 { get; set; }

        /// <summary>
        /// The running number continues at 9, one past the first slab parameter.
        /// </summary>
        [Category("底板参数")]
        [DisplayName("参数2")]
        [DefaultValue(9)]
        public double ParameterValue2 { get; set; }

        [Category("底板参数")]
        [DisplayName("参数3")]
        [DefaultValue(10)]
        public double ParameterValue3 { get; set; }

        /// <summary>
        /// The fourth slab parameter takes running number 11.
        /// </summary>
        [Category("底板参数")]
        [DisplayName("参数4")]
        [DefaultValue(11)]
        public double ParameterValue4 { get; set; }

        [Category("底板参数")]
        [DisplayName("参数5")]
        [DefaultValue(12)]
        public double ParameterValue5 { get; set; }

        /// <summary>
        /// The last slab parameter takes running number 13, which leaves 14 for the code preview
        /// that follows.
        /// </summary>
        [Category("底板参数")]
        [DisplayName("参数6")]
        [DefaultValue(13)]
        public double ParameterValue6 { get; set; }

        /// <summary>
        /// 构件编码预览
        /// </summary>
        [Category("编码预览")]
        [DisplayName("")]
        [DefaultValue(14)]
        public string ComFullCode { get; set; }
    }
}
