/*
 * Represents one row of the precast floor slab report, adding span, width, thickness and a holes
 * description to the ReportBaseData fields. The indexer renders each column as text. Any numeric
 * value equal to zero is shown as an empty cell, so missing measurements appear as blanks rather
 * than zeros.
 */
using System;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCFloorStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 预埋孔洞参数
        /// </summary>
        public string HolesParameter { get; set; }
        /// <summary>
        /// F1长
        /// </summary>
        public double ActualSpan { get; set; }
        /// <summary>
        /// F2宽
        /// </summary>
        public double ActualWidth { get; set; }
        /// <summary>
        /// 叠合板厚度
        /// </summary>
        public double PCFloorThickness { get; set; }

        /// <summary>
        /// HolesParameter is not among the indexed columns. Valid indices run 0–16, and any other
        /// index gives an empty string.
        /// </summary>
        public override string this[int index]
        {
            get
            {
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
                        // Span, width and thickness are rounded to whole numbers before
                        // formatting, so 3599.6 becomes 3600.
                        return ActualSpan != 0 ? Math.Round(ActualSpan, 0).ToString("#0.") : "";
                    case 5:
                        return ActualWidth != 0 ? Math.Round(ActualWidth, 0).ToString("#0.") : "";
                    case 6:
                        return PCFloorThickness != 0 ? Math.Round(PCFloorThickness, 0).ToString("#0.") : "";
                    case 7:
                        return PCCountOfLevel != 0 ? PCCountOfLevel.ToString() : "";
                    case 8:
                        // Area keeps three decimals, so 12.34567 shows as "12.346".
                        return AreaOfSinglePC != 0 ? Math.Round(AreaOfSinglePC, 3).ToString("#0.000") : "";
                    case 9:
                        return RebarWeightOfSinglePC != 0 ? Math.Round(RebarWeightOfSinglePC, 2).ToString("#0.00") : "";
                    case 10:
                        return TrussWeightOfSinglePC != 0 ? Math.Round(TrussWeightOfSinglePC, 2).ToString("#0.000") : "";
                    case 11:
                        // Component weights use three decimals, while rebar weights use two.
                        return WeightOfSinglePC != 0 ? Math.Round(WeightOfSinglePC, 3).ToString("#0.000") : "";
                    case 12:
                        // TotalCount is an int, so only the zero check changes its output: 0
                        // becomes an empty cell.
                        return TotalCount != 0 ? TotalCount.ToString("#0.") : "";
                    case 13:
                        return TotalArea != 0 ? Math.Round(TotalArea, 3).ToString("#0.000") : "";
                    case 14:
                        return TotalRebarWeigth != 0 ? Math.Round(TotalRebarWeigth, 2).ToString("#0.00") : "";
                    case 15:
                        return TotalTrussWeight != 0 ? Math.Round(TotalTrussWeight, 2).ToString("#0.00") : "";
                    case 16:
                        return TotalPCWeigth != 0 ? Math.Round(TotalPCWeigth, 3).ToString("#0.000") : "";
                    default:
                        return "";
                }
            }
        }
    }
}
