using BeePC_Model.PCDataModel.DetailTable;
using System.Text;

namespace BeePC_Model.CommonModel.CommonDetailTable
{
    /// <summary>
    /// levelCount is PCCount times Levels parsed as an int. For example, 5 parts and "3" give 15.
    /// Non-numeric Levels throws FormatException, and a null Levels gives 0.
    /// </summary>
    public class ConcreteStrengRow : absBaseTableInfo
    {
        /// <summary>
        /// 工程名
        /// </summary>
        public string LcName { get; set; }
        /// <summary>
        /// 楼层号
        /// </summary>
        public string LcLevel { get; set; }
        /// <summary>
        /// 楼层数
        /// </summary>
        public string Levels { get; set; }
        /// <summary>
        /// 砼强度
        /// </summary>
        public string ConcreteStreng { get; set; }
        /// <summary>
        /// 各层构件总数量
        /// </summary>
        public double levelCount { get { return PCCount * System.Convert.ToInt32(Levels); } }
        /// <summary>
        /// 构件数量
        /// </summary>
        public int PCCount { get; set; }
        /// <summary>
        /// 构件名称合集
        /// </summary>
        public StringBuilder PcNames { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = "备注:该PC构件制作数量，另需仔细核对各层结构平面图、建筑平面图以及预制构件布置平面图无误后才可下料生产。";

    }
}
