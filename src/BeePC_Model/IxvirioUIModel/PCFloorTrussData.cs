/*
 * Represents one row of the floor truss report: component code, per-level count, and truss length
 * and weight for a single piece and for all pieces. The indexer renders each of these as text.
 */
using System;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCFloorTrussData : ReportBaseData
    {
        /// <summary>
        /// 单个构件桁架长度
        /// </summary>
        public double LengthOfSinglePC { get; set; }
        /// <summary>
        /// 构件总长度
        /// </summary>
        public double TotalLength { get; set; }

        /// <summary>
        /// Lengths are rounded to whole numbers and weights to two decimals. Column 4 reads
        /// WeightOfSinglePC and column 6 reads TotalPCWeigth from the base class.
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
                        return PCCountOfLevel.ToString();
                    case 3:
                        return Math.Round(LengthOfSinglePC, 0).ToString("#0");
                    case 4:
                        return Math.Round(WeightOfSinglePC, 2).ToString("#0.00");
                    case 5:
                        return Math.Round(TotalLength, 0).ToString("#0");
                    case 6:
                        return Math.Round(TotalPCWeigth, 2).ToString("#0.00");
                    default:
                        return "";
                }
            }
        }
    }
}
