/*
 * Represents one row of the exterior wall statistics report, where each wall is described by three
 * layers: inner leaf plate, outer leaf plate and insulation board. The indexer maps column
 * positions to text. Most size, volume and weight columns merge the layer values through
 * GetExteriorWallValue into one multi-line cell, one line per layer. Identity, count and rebar
 * columns come straight from the ReportBaseData fields. Per-piece and total values are both stored
 * properties filled by the caller, and nothing here derives totals from the single values.
 */
using System;
using System.Linq;
using System.Text;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCExteriorWallStatisticsData : ReportBaseData
    {
        //内叶板尺寸信息  高度
        public double InnerLeafPlateHeight { get; set; }
        //内叶板尺寸信息  宽度
        public double InnerLeafPlateWidth { get; set; }
        //内叶板尺寸信息  厚度
        public double InnerLeafPlateThickness { get; set; }
        //内叶板尺寸信息  单个体积
        public double InnerLeafPlateVolume { get; set; }
        //内叶板尺寸信息  单个钢筋重量
        public double InnerLeafPlateRebarWeight { get; set; }
        //内叶板尺寸信息  单个构件砼重量
        public double InnerLeafPlateConcreteWeight { get; set; }

        //外叶板尺寸信息  高度
        public double OuterLeafPlateHeight { get; set; }
        //外叶板尺寸信息  宽度
        public double OuterLeafPlateWidth { get; set; }
        //外叶板尺寸信息  厚度
        public double OuterLeafPlateThickness { get; set; }
        //外叶板尺寸信息  单个体积
        public double OuterLeafPlateVolume { get; set; }
        //外叶板尺寸信息  单个钢筋重量
        public double OuterLeafPlateRebarWeight { get; set; }
        //外叶板尺寸信息  单个构件砼重量
        public double OuterLeafPlateConcreteWeight { get; set; }

        //保温板尺寸信息  高度
        public double InsulationBoardHeight { get; set; }
        //保温板尺寸信息  宽度
        public double InsulationBoardWidth { get; set; }
        //保温板尺寸信息  厚度
        public double InsulationBoardThickness { get; set; }
        //保温板尺寸信息  单个体积
        public double InsulationBoardVolume { get; set; }

        //内叶板  总体积
        public double InnerLeafPlateTotalVolume { get; set; }

        //外叶板  总体积
        public double OuterLeafPlateTotalVolume { get; set; }

        //保温板  总体积
        public double InsulationBoardTotalVolume { get; set; }

        //内叶板  总重量
        public double InnerLeafPlateTotalWeight { get; set; }

        //外叶板  总重量
        public double OuterLeafPlateTotalWeight { get; set; }

        //保温板  总重量
        public double InsulationBoardTotalWeight { get; set; }

        /// <summary>
        /// Overrides the base indexer, which returns an empty string for every index. Indices
        /// outside 0–15 still return an empty string.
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
                        return GetExteriorWallValue(InnerLeafPlateHeight, OuterLeafPlateHeight, InsulationBoardHeight);
                    case 4:
                        return GetExteriorWallValue(InnerLeafPlateWidth, OuterLeafPlateWidth, InsulationBoardWidth);
                    case 5:
                        return GetExteriorWallValue(InnerLeafPlateThickness, OuterLeafPlateThickness, InsulationBoardThickness);
                    case 6:
                        // Volumes keep three decimals. The height, width and thickness columns
                        // above use the default digit of 0 and show whole numbers.
                        return GetExteriorWallValue(InnerLeafPlateVolume, OuterLeafPlateVolume, InsulationBoardVolume, digit: 3);
                    case 7:
                        // Weight columns pass hasInsulationBoard false, so the 0 given for the
                        // insulation board is never printed.
                        return GetExteriorWallValue(InnerLeafPlateRebarWeight, OuterLeafPlateRebarWeight, 0, hasInsulationBoard: false, digit: 2);
                    case 8:
                        return GetExteriorWallValue(InnerLeafPlateConcreteWeight, OuterLeafPlateConcreteWeight, 0, hasInsulationBoard: false, digit: 3);
                    case 9:
                        return PCCountOfLevel.ToString();
                    case 10:
                        return TotalCount.ToString();
                    case 11:
                        return GetExteriorWallValue(InnerLeafPlateTotalVolume, OuterLeafPlateTotalVolume, InsulationBoardTotalVolume, digit: 3);
                    case 12:
                        return GetExteriorWallValue(InnerLeafPlateTotalWeight, OuterLeafPlateTotalWeight, 0, hasInsulationBoard: false, digit: 3);
                    case 13:
                        return Math.Round(TotalRebarWeigth, 2).ToString("#0.00");
                    case 14:
                        // Rebar per unit area: with TotalRebarWeigth 200 and TotalArea 40 this is
                        // 5, shown as "5.000". A TotalArea of 0 gives a double division that
                        // produces infinity or NaN instead of an exception.
                        return Math.Round(TotalRebarWeigth / TotalArea, 3).ToString("#0.000");
                    case 15:
                        // Same ratio scaled by 1.03: 200 × 1.03 / 40 = 5.15, shown as "5.150".
                        return Math.Round(TotalRebarWeigth * 1.03 / TotalArea, 3).ToString("#0.000");
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Builds one cell with a line per layer: inner leaf, outer leaf, and insulation board when
        /// hasInsulationBoard is true. Each value is multiplied by count, which no call here
        /// changes from 1. It is then rounded to digit decimals and formatted with exactly that
        /// many.
        /// </summary>
        private string GetExteriorWallValue(double innerLeafPlateValue, double outerLeafPlateValue, double insulationBoardValue, int count = 1, int digit = 0, bool hasInsulationBoard = true)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The loop turns digit into a custom format. 0 gives "#0", 2 gives "#0.00" and 3 gives
            // "#0.000": the first pass adds the point with one zero, and each later pass adds one
            // more zero.
            stringBuilder.Append("#0");
            for (int index = 0; index < digit; index++)
            {
                if (index == 0)
                {
                    stringBuilder.Append(".0");
                }
                else
                {
                    stringBuilder.Append("0");
                }
            }

            StringBuilder retureBuilder = new StringBuilder();
            // AppendLine ends every layer with a newline, so the cell renders as stacked lines and
            // the returned text also ends with a newline.
            retureBuilder.AppendLine($"內叶板:{Math.Round(innerLeafPlateValue * count, digit).ToString(stringBuilder.ToString())}");
            retureBuilder.AppendLine($"外叶板:{Math.Round(outerLeafPlateValue * count, digit).ToString(stringBuilder.ToString())}");
            if (hasInsulationBoard)
            {
                retureBuilder.AppendLine($"保温板:{Math.Round(insulationBoardValue * count, digit).ToString(stringBuilder.ToString())}");
            }

            return retureBuilder.ToString();
        }
    }
}
