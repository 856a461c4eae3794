/*
 * Formats one row of the balcony-slab fitting report: the indexer maps columns 0 to 10 to
 * inherited identity and count members, or to text built from the per-balcony fitting
 * dictionaries. Per-balcony columns call the helpers with a multiplier of 1 and total columns call
 * them with TotalCount, so the totals are single-balcony counts scaled up and the *TotalCount
 * dictionaries are not read here. Every dictionary the helpers read must be set before a fitting
 * column is requested, because iterating a null dictionary throws.
 */
using System.Collections.Generic;
using System.Text;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 阳台板配件统计
    /// </summary>
    public class PCBalconyFittingStatisticsData: ReportBaseData
    {
        /// <summary>
        /// 线盒信息（1个阳台内的线盒信息）
        /// </summary>
        public Dictionary<string, int> WireBoxOfSingleBalcony { get; set; }
        /// <summary>
        /// 栏杆信息（1个阳台内的栏杆信息）
        /// </summary>
        public Dictionary<string, int> RailingOfSingleBalcony { get; set; }
        /// <summary>
        /// 吊环信息（1个阳台内的吊环信息）
        /// </summary>
        public Dictionary<string, int> RingsOfSingleBalcony { get; set; }
        /// <summary>
        /// 吊钉信息（1个阳台内的吊钉信息）
        /// </summary>
        public Dictionary<string, int> HangNailOfSingleBalcony { get; set; }
        /// <summary>
        /// 预埋螺母信息（1个阳台内的预埋螺母信息）
        /// </summary>
        public Dictionary<string, int> EyenutCountOfSingleBalcony { get; set; }
        /// <summary>
        /// 线盒总数
        /// </summary>
        public Dictionary<string, int> WireBoxOfSingleBalconyTotalCount { get; set; }
        /// <summary>
        /// 栏杆总数
        /// </summary>
        public Dictionary<string, int> RailingOfSingleBalconyTotalCount { get; set; }
        /// <summary>
        /// 吊环总数
        /// </summary>
        public Dictionary<string, int> RingsOfSingleBalconyTotalCount { get; set; }
        /// <summary>
        /// 吊钉总数
        /// </summary>
        public Dictionary<string, int> HangNailOfSingleBalconyTotalCount { get; set; }
        /// <summary>
        /// 预埋螺母总数
        /// </summary>
        public Dictionary<string, int> EyenutCountOfSingleBalconyTotalCount { get; set; }
        /// <summary>
        /// 重载获取数据序列
        /// 序号	                                (1)
        /// 主要构件编号/主要构件ID	             (2)
        /// 主要构件名称	                        (3)
        /// 线盒	                               （4）
        /// 栏杆信息	                           （5）
        /// 埋件信息	                           （6）
        /// 单层该类构件总数	                   （7）
        /// 总计-该类构件总数	                    (8)
        /// 总计-线盒总数	                       (9)
        /// 总计-栏杆总数	                       (10)
        /// 总计-埋件总数	                       (11)
        /// </summary>
        public override string this[int index]
        {
            get
            {
                // Index i fills the column numbered (i+1) in the summary above, so index 0 is the
                // sequence number.
                switch (index)
                {
                    case 0:
                        return Id.ToString();
                    case 1:
                        return PCCode;
                    case 2:
                        return PCName;
                    case 3:
                        return GetWireBoxCount(1);
                    case 4:
                        return GetRailingCount(1);
                    case 5:
                        return GetEmbedmentCount(1);
                    case 6:
                        return PCCountOfLevel.ToString();
                    case 7:
                        return TotalCount.ToString();
                    case 8:
                        // Total columns reuse the single-balcony dictionaries multiplied by
                        // TotalCount, so 2 boxes of one kind per balcony with TotalCount 5 print
                        // as 10.
                        return GetWireBoxCount(TotalCount);
                    case 9:
                        return GetRailingCount(TotalCount);
                    case 10:
                        return GetEmbedmentCount(TotalCount);
                    default:
                        // Any index outside 0 to 10 yields an empty cell.
                        return "";
                }
            }
        }
        /// <summary>
        /// 获取线盒数量
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public string GetWireBoxCount(int count=1)
        {
            // Each non-zero entry becomes its own line: the value times count, followed by the key
            // in brackets with "预埋" and "线盒" removed. For example, key "预埋PVC线盒" with value 2 and
            // count 3 gives "6(PVC)". Every line, the last one included, ends in a line break, and
            // zero entries are skipped.
            StringBuilder sbWireBox = new StringBuilder();
            foreach (KeyValuePair<string, int> item in WireBoxOfSingleBalcony)
            {
                if (item.Value != 0)
                {
                    sbWireBox.AppendLine($"{item.Value * count}({item.Key.Replace("预埋", "").Replace("线盒", "")})");
                }
            }
            return sbWireBox.ToString();
        }
        /// <summary>
        /// 获取栏杆数量
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public string GetRailingCount(int count = 1)
        {
            // Railings are not listed by kind: all entries are summed and scaled together, and a
            // zero sum yields an empty cell.
            int railingCount = GetDictionaryCount(RailingOfSingleBalcony, count);
            if (railingCount != 0)
            {
                return $"{railingCount}";
            }
            return "";
        }
        /// <summary>
        /// 获取预埋件数量
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public string GetEmbedmentCount(int count = 1)
        {
            // Builds up to three labelled lines in a fixed order: lifting rings, lifting nails,
            // embedded nuts. A kind whose scaled sum is 0 adds no line, so all zeros give an empty
            // string.
            StringBuilder sbEmbedment = new StringBuilder();
            int totalCount =GetDictionaryCount(RingsOfSingleBalcony, count);
            if (totalCount != 0)
            {
                sbEmbedment.AppendLine("吊环:"+ totalCount);
            }
            // totalCount is reassigned for each kind rather than accumulated, so each label shows
            // only its own sum.
            totalCount = GetDictionaryCount(HangNailOfSingleBalcony, count);
            if (totalCount != 0)
            {
                sbEmbedment.AppendLine("吊钉:" + totalCount);
            }
            totalCount = GetDictionaryCount(EyenutCountOfSingleBalcony, count);
            if (totalCount != 0)
            {
                sbEmbedment.AppendLine("预埋螺母:" + totalCount);
            }
            return sbEmbedment.ToString();
        }
        /// <summary>
        /// Sums value times count over all entries, so {A:2, B:1} with count 4 gives 12, and an
        /// empty dictionary gives 0.
        /// </summary>
        private int GetDictionaryCount(Dictionary<string, int> fittingDic, int count)
        {
            int totalCount = 0;
            foreach (KeyValuePair<string, int> item in fittingDic)
            {
                totalCount += item.Value * count;
            }
            return totalCount;
        }
    }
}
