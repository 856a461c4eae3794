/*
 * Formats one row of the balcony-slab quantity report, mapping column indexes 0 to 15 to the
 * balcony's own dimensions and to per-unit and total values inherited from ReportBaseData.
 * Dimensions are rounded to whole numbers. Volume keeps three decimals and is printed even when
 * zero, while weights, counts and totals show an empty cell when their value is 0.
 */
using System;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 阳台板统计数据类
    /// </summary>
    public class PCBalconyStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 宽度
        /// </summary>
        public double BalconyWidth { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public double BalconyLength { get; set; }

        /// <summary>
        ///挑边高度
        /// </summary>
        public double BalconyEdgeHeight { get; set; }

        /// <summary>
        /// 重载获取数据序列
        /// 序号	                                (1)
        /// 主要构件编号/主要构件ID	             (2)
        /// 主要构件名称	                        (3)
        /// 宽度（mm）	                            (4)
        /// 长度（mm）	                            (5)
        /// 挑边高度	                            (6)
        /// 主要构件体积（m3）	                   （7）
        /// 钢筋重（kg）	                       （8）
        /// 主要构件桁架重（kg）	               （9）
        /// 构件重量（t）	                        (10)
        /// 单层该类构件总数	                  （11）
        /// 总计-该类构件总数	                    (12)
        /// 总计-体积（m3）	                     (13)
        /// 总计-钢筋重（t）	                   （14）
        /// 总计-桁架重（t）	                    (15)
        /// 总计-构件重量（t）	                    (16)
        /// </summary>
        public override string this[int index]
        {
            get
            {
                // Index i fills the column numbered (i+1) in the summary above.
                switch (index)
                {
                    case 0:
                        return Id.ToString();
                    case 1:
                        return PCCode;
                    case 2:
                        return PCName;
                    case 3:
                        // Math.Round without a rounding mode rounds halves to even, so a width of
                        // 1200.5 prints 1200 and 1201.5 prints 1202.
                        return Math.Round(BalconyWidth, 0).ToString();
                    case 4:
                        return Math.Round(BalconyLength, 0).ToString();
                    case 5:
                        return Math.Round(BalconyEdgeHeight, 0).ToString();
                    case 6:
                        // AreaOfSinglePC fills the volume column with a fixed three decimals, so
                        // 0.4567 prints 0.457. Unlike the columns after it, 0 prints as 0.000.
                        return Math.Round(AreaOfSinglePC, 3).ToString("#0.000");
                    case 7:
                        return RebarWeightOfSinglePC != 0 ? Math.Round(RebarWeightOfSinglePC, 2).ToString("#0.00") : "";
                    case 8:
                        return TrussWeightOfSinglePC != 0 ? Math.Round(TrussWeightOfSinglePC, 2).ToString("#0.000") : "";
                    case 9:
                        return WeightOfSinglePC != 0 ? Math.Round(WeightOfSinglePC, 3).ToString("#0.000") : "";
                    case 10:
                        return PCCountOfLevel != 0 ? PCCountOfLevel.ToString() : "";
                    case 11:
                        // The "#0." format prints the total count with no decimal places.
                        return TotalCount != 0 ? TotalCount.ToString("#0.") : "";
                    case 12:
                        return TotalArea != 0 ? Math.Round(TotalArea, 3).ToString("#0.000") : "";
                    case 13:
                        return TotalRebarWeigth != 0 ? Math.Round(TotalRebarWeigth, 2).ToString("#0.00") : "";
                    case 14:
                        return TotalTrussWeight != 0 ? Math.Round(TotalTrussWeight, 2).ToString("#0.00") : "";
                    case 15:
                        return TotalPCWeigth != 0 ? Math.Round(TotalPCWeigth, 3).ToString("#0.000") : "";
                    default:
                        // Indexes outside 0 to 15 give an empty cell.
                        return "";
                }
            }
        }
    }
}
