/*
 * Formats one row of the precast-beam quantity report, mapping column indexes 0 to 14 to the
 * beam's length, width and height and to per-unit and total values inherited from ReportBaseData.
 * Per-unit volume and weights print an empty cell when zero, while the total columns are always
 * printed.
 */
using System;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 预制梁统计数据类
    /// </summary>
    public class PCBeamStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 实际长度
        /// </summary>
        public double ActualLength { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public string Hight { get; set; }
        /// <summary>
        /// 重载获取数据序列
        /// 序号	                (1)
        /// 主要构件编号/主要构件ID	(2)
        /// 主要构件名称	        (3)
        /// 主要构件3D图	        （4）
        /// 实际长度	                (5)
        /// 宽度（mm）	                            (6)
        /// 高度	                                (7)
        /// 单层该类构件总数	                  （8）
        /// 主要构件体积（m3）	                   （9）
        /// 钢筋重（kg）	                       （10）
        /// 构件重量（t）	                        (11)
        /// 总计-该类构件总数	                    (12)
        /// 总计-体积（m3）	                     (13)
        /// 总计-钢筋重（t）	                   （14）
        /// 总计-构件重量（t）	                    (15)
        /// </summary>
        public override string this[int index]
        {
            get
            {
                // Index i fills column (i+1) of the summary, and index 3 returns the image path as
                // stored.
                switch (index)
                {
                    case 0:
                        return Id.ToString();
                    case 1:
                        return PCCode;
                    case 2:
                        return PCName;
                    case 3:
                        return PC3DImagePath;
                    case 4:
                        // Length and width are rounded to whole numbers, and "#0." prints no
                        // decimals, so 3599.6 prints 3600.
                        return Math.Round(ActualLength, 0).ToString("#0.");
                    case 5:
                        return Math.Round(Width, 0).ToString("#0.");
                    case 6:
                        // Height is stored as text and passed through unchanged, so no rounding or
                        // formatting applies and a null height gives a null cell.
                        return Hight;
                    case 7:
                        return PCCountOfLevel.ToString();
                    case 8:
                        return AreaOfSinglePC != 0 ? Math.Round(AreaOfSinglePC, 3).ToString("#0.000") : "";
                    case 9:
                        return RebarWeightOfSinglePC != 0 ? Math.Round(RebarWeightOfSinglePC, 2).ToString("#0.00") : "";
                    case 10:
                        return WeightOfSinglePC != 0 ? Math.Round(WeightOfSinglePC, 3).ToString("#0.000") : "";
                    case 11:
                        // Unlike the per-unit columns, the total columns print zero values, so a
                        // total volume of 0 prints 0.000.
                        return TotalCount.ToString("#0.");
                    case 12:
                        return Math.Round(TotalArea, 3).ToString("#0.000");
                    case 13:
                        return Math.Round(TotalRebarWeigth, 3).ToString("#0.00");
                    case 14:
                        return Math.Round(TotalPCWeigth, 3).ToString("#0.000");
                    default:
                        return "";
                }
            }
        }


    }
}
