/*
 * Represents one row of the precast stairs fittings report. It holds counts of top and side
 * embedded parts and of demoulding and hoisting lifting parts, each per floor and in total. The
 * indexer renders each column as text: columns 5–7 use the per-floor counts and columns 9–11 the
 * same groupings over the totals. Three helpers build these cells by joining the non-zero counts,
 * each with its label, separated by semicolons.
 */
using System.Text;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCStairsFittingStatisticsData : ReportBaseData
    {

        /// <summary>
        /// 规格
        /// </summary>
        public string Specifications { get; set; }

        /// <summary>
        /// 顶部预埋件个数
        /// </summary>
        public int TopBuiltInFitting { get; set; }

        /// <summary>
        /// 侧面预埋件个数
        /// </summary>
        public int SideBuiltInFitting { get; set; }

        /// <summary>
        /// 单层脱模吊环
        /// </summary>
        public int RingsCountOfDemoulding { get; set; }

        /// <summary>
        /// 单层脱模吊钉
        /// </summary>
        public int HangNailCountOfDemoulding { get; set; }

        /// <summary>
        /// 单层脱模预埋螺母
        /// </summary>
        public int EyenutCountOfDemoulding { get; set; }

        /// <summary>
        /// 单层吊装吊钉
        /// </summary>
        public int HangNailCountOfHoisting { get; set; }

        /// <summary>
        /// 单层吊装预埋螺母
        /// </summary>
        public int EyenutCountOfHoisting { get; set; }

        /// <summary>
        /// 顶部预埋件总共个数
        /// </summary>
        public int TopBuiltInFittingTotalCount { get; set; }

        /// <summary>
        /// 侧面预埋件总共个数
        /// </summary>
        public int SideBuiltInFittingTotalCount { get; set; }

        /// <summary>
        /// 脱模吊环总共个数
        /// </summary>
        public int RingsCountOfDemouldingTotalCount { get; set; }

        /// <summary>
        /// 脱模吊钉总共个数
        /// </summary>
        public int HangNailCountOfDemouldingTotalCount { get; set; }

        /// <summary>
        /// 脱模预埋螺母总共个数
        /// </summary>
        public int EyenutCountOfDemouldingTotalCount { get; set; }

        /// <summary>
        /// 吊装吊钉总共个数
        /// </summary>
        public int HangNailCountOfHoistingTotalCount { get; set; }

        /// <summary>
        /// 吊装预埋螺母总共个数
        /// </summary>
        public int EyenutCountOfHoistingTotalCount { get; set; }

        /// <summary>
        /// Indices outside 0–11 give an empty string. Column 3 passes Specifications through as
        /// stored.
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
                        return Specifications;
                    case 4:
                        // A zero per-level count leaves the cell empty instead of showing "0".
                        return PCCountOfLevel != 0 ? PCCountOfLevel.ToString() : "";
                    case 5:
                        return GetRailingShowInfo(TopBuiltInFitting, SideBuiltInFitting);
                    case 6:
                        // Column 6 combines three demoulding counts, while column 7 combines two
                        // hoisting counts. Total columns 10 and 11 mirror them.
                        return GetBuiltInFittingOfDemoulding(RingsCountOfDemoulding, HangNailCountOfDemoulding, EyenutCountOfDemoulding);
                    case 7:

                        return GetBuiltInFittingOfHoisting(HangNailCountOfHoisting, EyenutCountOfHoisting);
                    case 8:
                        // TotalCount uses "#0", so a zero total still shows "0", unlike column 4.
                        return TotalCount.ToString("#0");
                    case 9:
                        return GetRailingShowInfo(TopBuiltInFittingTotalCount, SideBuiltInFittingTotalCount);
                    case 10:
                        return GetBuiltInFittingOfDemoulding(RingsCountOfDemouldingTotalCount, HangNailCountOfDemouldingTotalCount, EyenutCountOfDemouldingTotalCount);
                    case 11:

                        return GetBuiltInFittingOfHoisting(HangNailCountOfHoistingTotalCount, EyenutCountOfHoistingTotalCount);
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Lists the non-zero top and side counts as "n(顶面预埋件)" and "n(侧面预埋件)", with a semicolon
        /// only between two present parts. 2 and 4 give "2(顶面预埋件);4(侧面预埋件)", 0 and 4 give
        /// "4(侧面预埋件)", and two zeros give an empty string.
        /// </summary>
        public string GetRailingShowInfo(int topCount, int sideCount)
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (topCount != 0)
                stringBuilder.AppendFormat("{0}(顶面预埋件)", topCount);

            if (sideCount != 0)
                stringBuilder.AppendFormat("{0}{1}(侧面预埋件)", stringBuilder.Length == 0 ? "" : ";", sideCount);

            if (stringBuilder.Length != 0)
                return stringBuilder.ToString();
            else
                return "";
        }

        /// <summary>
        /// Applies the same joining rule over three counts in the order rings, hang nails, eye
        /// nuts. A semicolon precedes a part only when an earlier part was written, so 1, 0, 2
        /// gives "1(吊环);2(预埋螺母)".
        /// </summary>
        public string GetBuiltInFittingOfDemoulding(int ringsCount, int hangNailCount, int eyenutCount)
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (ringsCount != 0)
                stringBuilder.AppendFormat("{0}(吊环)", ringsCount);

            // The separator depends on the builder's length rather than on ringsCount, so a zero
            // first count never leaves a leading semicolon.
            if (hangNailCount != 0)
                stringBuilder.AppendFormat("{0}{1}(吊钉)", stringBuilder.Length == 0 ? "" : ";", hangNailCount);

            if (eyenutCount != 0)
                stringBuilder.AppendFormat("{0}{1}(预埋螺母)", stringBuilder.Length == 0 ? "" : ";", eyenutCount);

            if (stringBuilder.Length != 0)
                return stringBuilder.ToString();
            else
                return "";

        }

        /// <summary>
        /// Two-part version for hoisting with no ring entry, so 0 and 3 give "3(预埋螺母)".
        /// </summary>
        public string GetBuiltInFittingOfHoisting(int hangNailCount, int eyenutCount)
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (hangNailCount != 0)
                stringBuilder.AppendFormat("{0}(吊钉)", hangNailCount);

            if (eyenutCount != 0)
                stringBuilder.AppendFormat("{0}{1}(预埋螺母)", stringBuilder.Length == 0 ? "" : ";", eyenutCount);

            if (stringBuilder.Length != 0)
                return stringBuilder.ToString();
            else
                return "";
        }
    }
}
