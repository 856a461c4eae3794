/*
 * Represents one row of the precast stairs report, adding a specification string to
 * ReportBaseData. The indexer renders columns 0–13 as text, including two derived rebar-per-area
 * ratios.
 */
using System;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCStairsStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 规格
        /// </summary>
        public string Specifications { get; set; }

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
                        return Specifications;
                    case 4:
                        // Only the per-level count turns zero into a blank. The area and weight
                        // columns below show "0.000" or "0.00" for zero.
                        return PCCountOfLevel != 0 ? PCCountOfLevel.ToString() : "";
                    case 5:
                        return Math.Round(AreaOfSinglePC, 3).ToString("#0.000");
                    case 6:
                        return Math.Round(RebarWeightOfSinglePC, 2).ToString("#0.00");
                    case 7:
                        return Math.Round(WeightOfSinglePC, 3).ToString("#0.000");
                    case 8:
                        return TotalCount.ToString("#0");
                    case 9:
                        return Math.Round(TotalArea, 3).ToString("#0.000");
                    case 10:
                        return Math.Round(TotalRebarWeigth, 2).ToString("#0.00");
                    case 11:
                        return Math.Round(TotalPCWeigth, 3).ToString("#0.000");
                    case 12:
                        // Divides total rebar weight by total area: 90 / 30 = 3, shown as "3.000".
                        // Column 13 multiplies the weight by 1.03 first, giving "3.090". A zero
                        // TotalArea gives infinity or NaN from the double division rather than an
                        // exception.
                        return Math.Round(TotalRebarWeigth / TotalArea, 3).ToString("#0.000");
                    case 13:
                        return Math.Round(TotalRebarWeigth * 1.03 / TotalArea, 3).ToString("#0.000");
                    default:
                        return "";
                }
            }
        }
    }
}
