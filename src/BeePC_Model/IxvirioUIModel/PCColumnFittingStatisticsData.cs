/*
 * Formats one row of the precast-column fitting report. The indexer maps column indexes 0 to 12 to
 * inherited identity and count fields and to text built by three helpers. One lists grouting
 * sleeves by kind, one joins ring, nail and nut counts for both the hoisting and the demoulding
 * columns, and one pairs PVC and metal wire-box counts. Single and total columns read separate
 * properties, so no totals are derived here, and every helper returns an empty string when there
 * is nothing to show.
 */
using System.Collections.Generic;
using System.Text;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 预制柱配件统计数据类
    /// </summary>
    public class PCColumnFittingStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 灌浆套筒信息
        /// </summary>
        public Dictionary<string, int> GroutingSleeveInfo { get; set; }
        /// <summary>
        /// 灌浆套筒总计信息
        /// </summary>
        public Dictionary<string, int> GroutingSleeveTotalInfo { get; set; }
        /// <summary>
        /// 吊环数量吊装
        /// </summary>
        public int RingsCountOfHoisting { get; set; }
        /// <summary>
        /// 吊钉数量吊装
        /// </summary>
        public int HangNailCountOfHoisting { get; set; }
        /// <summary>
        /// 预埋螺母数量吊装
        /// </summary>
        public int EyenutCountOfHoisting { get; set; }
        /// <summary>
        /// 吊环数量吊装总数
        /// </summary>
        public int RingsCountOfHoistingTotalCount { get; set; }
        /// <summary>
        /// 吊钉数量吊装总数
        /// </summary>
        public int HangNailCountOfHoistingTotalCount { get; set; }
        /// <summary>
        /// 预埋螺母数量吊装总数
        /// </summary>
        public int EyenutCountOfHoistingTotalCount { get; set; }
        /// <summary>
        /// 吊环数量脱模
        /// </summary>
        public int RingsCountOfDemoulding { get; set; }
        /// <summary>
        /// 吊钉数量脱模
        /// </summary>
        public int HangNailCountOfDemoulding { get; set; }
        /// <summary>
        /// 预埋螺母数量脱模
        /// </summary>
        public int EyenutCountOfDemoulding { get; set; }
        /// <summary>
        /// 吊环数量脱模总数
        /// </summary>
        public int RingsCountOfDemouldingTotalCount { get; set; }
        /// <summary>
        /// 吊钉数量脱模总数
        /// </summary>
        public int HangNailCountOfDemouldingTotalCount { get; set; }
        /// <summary>
        /// 预埋螺母数量脱模总数
        /// </summary>
        public int EyenutCountOfDemouldingTotalCount { get; set; }
        /// <summary>
        /// 单层PVC线盒数量
        /// </summary>
        public int PVCWireBoxCountOfSingleFloor { get; set; }
        /// <summary>
        /// 单层金属线盒数量
        /// </summary>
        public int MetalWireBoxCountOfSingleFloor { get; set; }
        /// <summary>
        /// PVC线盒总数
        /// </summary>
        public int PVCWireBoxTotalCount { get; set; }
        /// <summary>
        /// 金属线盒总数
        /// </summary>
        public int MetalWireTotalCount { get; set; }
        /// <summary>
        /// 重载获取数据序列
        /// 序号	                                (1)
        /// 主要构件编号/主要构件ID	             (2)
        /// 主要构件名称	                        (3)
        /// 单层该类构件总数	                   （4）
        /// 灌浆套管	                           （5）
        /// 吊装	                               （6）
        /// 脱模	                               （7）
        /// 线盒	                               （8）
        /// 总计-该类构件总数	                     （9）
        /// 总计-灌浆套管	                        (10)
        /// 总计-吊装	                           (11)
        /// 总计-脱模	                            (12)
        /// 总计-线盒	                           (13)
        /// </summary>
        public override string this[int index]
        {
            get
            {
                // Index i fills column (i+1) of the summary.
                switch (index)
                {
                    case 0:
                        return Id.ToString();
                    case 1:
                        return PCCode;
                    case 2:
                        return PCName;
                    case 3:
                        return PCCountOfLevel.ToString();
                    case 4:
                        return GetGroutingSleeveInfo(GroutingSleeveInfo);
                    case 5:
                        // Hoisting counts also go through the helper named for demoulding, passed
                        // in ring, nail, nut order to match its parameters.
                        return GetBuiltInFittingOfDemoulding(RingsCountOfHoisting, HangNailCountOfHoisting, EyenutCountOfHoisting);
                    case 6:
                        return GetBuiltInFittingOfDemoulding(RingsCountOfDemoulding, HangNailCountOfDemoulding, EyenutCountOfDemoulding);
                    case 7:
                        return GetPipeShowInfo(PVCWireBoxCountOfSingleFloor, MetalWireBoxCountOfSingleFloor);
                    case 8:
                        return TotalCount.ToString();
                    case 9:
                        return GetGroutingSleeveInfo(GroutingSleeveTotalInfo);
                    case 10:
                        return GetBuiltInFittingOfDemoulding(RingsCountOfHoistingTotalCount, HangNailCountOfHoistingTotalCount, EyenutCountOfHoistingTotalCount);
                    case 11:
                        return GetBuiltInFittingOfDemoulding(RingsCountOfDemouldingTotalCount, HangNailCountOfDemouldingTotalCount, EyenutCountOfDemouldingTotalCount);
                    case 12:
                        // The wire-box columns use the pipe formatter, with PVC and metal counts.
                        return GetPipeShowInfo(PVCWireBoxTotalCount, MetalWireTotalCount);
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// 获取灌浆套筒信息
        /// </summary>
        /// <param name="groutingSleeveInfo"></param>
        /// <returns></returns>
        private string GetGroutingSleeveInfo(Dictionary<string, int> groutingSleeveInfo)
        {
            // A null dictionary gives an empty string; otherwise each entry prints as key:value,
            // one entry per line.
            StringBuilder sbGroutingSleeveInfo = new StringBuilder();
            if (groutingSleeveInfo != null)
            {
                int countIndex = 0;
                foreach (KeyValuePair<string, int> item in groutingSleeveInfo)
                {
                    // Comparing the running position with Count - 1 keeps a trailing line break
                    // off the last entry. So {A:4, B:2} gives "A:4", a line break, then "B:2", in
                    // the dictionary's enumeration order.
                    if (countIndex == groutingSleeveInfo.Count - 1)
                    {
                        sbGroutingSleeveInfo.AppendFormat("{0}:{1}", item.Key, item.Value);
                    }
                    else
                    {
                        sbGroutingSleeveInfo.AppendLine($"{item.Key}:{item.Value}");
                    }
                    countIndex++;
                }
            }
            return sbGroutingSleeveInfo.ToString();
        }
        /// <summary>
        /// 获取预埋构建（吊装、脱模）
        /// </summary>
        /// <returns></returns>
        public string GetBuiltInFittingOfDemoulding(int ringsCount,int hangNailCount, int eyenutCount)
        {
            // The order is rings, then lifting nails, then embedded nuts, which differs from the
            // beam report's nail-first order. So 3, 0, 2 gives "3(吊环);2(预埋螺母)".
            StringBuilder sbBuilt = new StringBuilder();
            if (ringsCount != 0)
            {
                sbBuilt.AppendFormat("{0}(吊环)", ringsCount);
            }
            if (hangNailCount != 0)
            {
                // Argument 1 is the separator, and it is written only when something precedes it,
                // so the first non-zero count never starts with ";".
                sbBuilt.AppendFormat("{1}{0}(吊钉)", hangNailCount, sbBuilt.Length == 0 ? "" : ";");
            }
            if (eyenutCount != 0)
            {
                sbBuilt.AppendFormat("{1}{0}(预埋螺母)", eyenutCount, sbBuilt.Length == 0 ? "" : ";");
            }
            if (sbBuilt.Length != 0)
            {
                return sbBuilt.ToString();
            }
            // When all three counts are zero the cell is empty, whereas the beam report prints
            // "0".
            return "";
        }
        /// <summary>
        /// 获取管信息（PVC，金属）
        /// </summary>
        /// <param name="pvcCount"></param>
        /// <param name="metalCount"></param>
        /// <returns></returns>
        public string GetPipeShowInfo(int pvcCount, int metalCount)
        {
            // PVC comes first, then metal, joined by ";". So 5 and 0 give "5(PVC)", and 5 and 1
            // give "5(PVC);1(金属)".
            StringBuilder sbPipe = new StringBuilder();
            if (pvcCount != 0)
            {
                sbPipe.AppendFormat("{0}(PVC)", pvcCount);
            }
            if (metalCount != 0)
            {
                sbPipe.AppendFormat("{1}{0}(金属)", metalCount, sbPipe.Length == 0 ? "" : ";");
            }
            if (sbPipe.Length != 0)
            {
                return sbPipe.ToString();
            }
            // When both counts are zero the result is an empty string.
            return "";
        }


    }
}
