/*
 * Represents one row of the precast wall report: wall height, width and thickness plus the
 * per-piece and total fields of ReportBaseData. The indexer renders these column by column as text
 * and ends with two derived rebar-per-area ratios.
 */
using System;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCWallStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 墙体高度
        /// </summary>
        public double WallHeight { get; set; }
        /// <summary>
        /// 墙体宽度
        /// </summary>
        public double WallWidth { get; set; }
        /// <summary>
        /// 墙体厚度
        /// </summary>
        public double WallThickness { get; set; }

        /// <summary>
        /// Indices 0–15 map to columns, and any other index gives an empty string. Zero values are
        /// printed as numbers, not blanks.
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
                        // Dimensions are rounded to whole numbers and printed with the default
                        // ToString, so 2899.6 shows as "2900".
                        return Math.Round(WallHeight, 0).ToString();
                    case 4:
                        return Math.Round(WallWidth, 0).ToString();
                    case 5:
                        return Math.Round(WallThickness, 0).ToString();
                    case 6:
                        return PCCountOfLevel.ToString();
                    case 7:
                        return Math.Round(AreaOfSinglePC, 3).ToString("#0.000");
                    case 8:
                        return Math.Round(RebarWeightOfSinglePC, 2).ToString("#0.00");
                    case 9:
                        return Math.Round(WeightOfSinglePC, 3).ToString("#0.000");
                    case 10:
                        return TotalCount.ToString("#0");
                    case 11:
                        return Math.Round(TotalArea, 3).ToString("#0.000");
                    case 12:
                        return Math.Round(TotalRebarWeigth, 2).ToString("#0.00");
                    case 13:
                        return Math.Round(TotalPCWeigth, 3).ToString("#0.000");
                    case 14:
                        // Column 14 divides total rebar weight by total area, and column 15
                        // multiplies by 1.03 first: 120 and 40 give "3.000" and "3.090". A zero
                        // area yields infinity or NaN rather than throwing.
                        return Math.Round(TotalRebarWeigth / TotalArea, 3).ToString("#0.000");
                    case 15:
                        return Math.Round(TotalRebarWeigth * 1.03 / TotalArea, 3).ToString("#0.000"); 
                    default:
                        return "";

                }
            }
        }
    }
}
