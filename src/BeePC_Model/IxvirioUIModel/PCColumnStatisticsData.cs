/*
 * Formats one row of the precast-column quantity report, mapping column indexes 0 to 15 to the
 * column's width, height and actual height and to per-unit and total values inherited from
 * ReportBaseData. The last two indexes are steel-content ratios computed from the totals. Every
 * value is printed, zeros included.
 */
using System;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 预制柱统计数据类
    /// </summary>
    public class PCColumnStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 宽度
        /// </summary>
        public double ColumnWidth { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public double ColumnHight { get; set; }

        /// <summary>
        /// 实际高度
        /// </summary>
        public double ColumnActualHight { get; set; }

        /// <summary>
        /// 重载获取数据序列
        /// 序号	                                (1)
        /// 主要构件编号/主要构件ID	             (2)
        /// 主要构件名称	                        (3)
        /// 宽度（mm）	                            (4)
        /// 高度（mm）	                            (5)
        /// 实际高度（mm）	                       （6）
        /// 单层该类构件总数	                    (7)
        /// 主要构件体积（m3）	                   （8）
        /// 钢筋重（kg）	                       （9）
        /// 构件重量（t）	                        (10)
        /// 总计-该类构件总数	                    (11)
        /// 总计-体积（m3）	                     (12)
        /// 总计-钢筋重（t）	                   （13）
        /// 总计-构件重量（t）	                    (14)
        /// 含钢量	                               (15)
        /// 含钢量（乘以1.03）	                     (16)
        /// </summary>
        public override string this[int index]
        {
            get
            {
                // Index i fills column (i+1), so index 6 is the per-level count. No index returns
                // an image path.
                switch (index)
                {
                    case 0:
                        return Id.ToString();
                    case 1:
                        return PCCode;
                    case 2:
                        return PCName;
                    case 3:
                        // Dimensions are rounded to whole millimetres, with halves going to the
                        // even number, so 450.5 prints 450.
                        return Math.Round(ColumnWidth, 0).ToString();
                    case 4:
                        return Math.Round(ColumnHight, 0).ToString();
                    case 5:
                        return Math.Round(ColumnActualHight, 0).ToString();
                    case 6:
                        return PCCountOfLevel.ToString();
                    case 7:
                        return Math.Round(AreaOfSinglePC, 3).ToString("#0.000");
                    case 8:
                        return Math.Round(RebarWeightOfSinglePC, 2).ToString("#0.00");
                    case 9:
                        return Math.Round(WeightOfSinglePC, 3).ToString("#0.000");
                    case 10:
                        return TotalCount.ToString();
                    case 11:
                        return Math.Round(TotalArea, 3).ToString("#0.000");
                    case 12:
                        return Math.Round(TotalRebarWeigth, 2).ToString("#0.00");
                    case 13:
                        return Math.Round(TotalPCWeigth, 3).ToString("#0.000");
                    case 14:
                        // Steel content is total rebar weight over TotalArea, the value shown
                        // under the volume heading, so 120 over 1.5 gives 80.000.
                        return Math.Round(TotalRebarWeigth / TotalArea, 3).ToString("#0.000");
                    case 15:
                        // This is the same ratio with the weight scaled by 1.03 before dividing:
                        // 120 × 1.03 / 1.5 gives 82.400.
                        return Math.Round(TotalRebarWeigth * 1.03 / TotalArea, 3).ToString("#0.000");
                    default:
                        return "";
                }
            }
        }
    }
}
