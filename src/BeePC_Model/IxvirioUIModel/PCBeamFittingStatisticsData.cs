/*
 * Formats one row of the precast-beam fitting report. The indexer maps column indexes 0 to 11 to
 * inherited identity fields and to text made from pairs or triples of integer counts. Single-beam
 * columns use the per-beam counts, and total columns use the separate *TotalCount properties.
 * GetPipeShowInfo serves both the pipe and the wire-box columns, GetHoistingPointShowInfo serves
 * the lifting-point columns, and both show "0" when every count is zero.
 */
using System.Text;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 预制梁配件统计数据类
    /// </summary>
    public class PCBeamFittingStatisticsData : ReportBaseData
    {
        /// <summary>
        /// 单梁PVC管数量
        /// </summary>
        public int PVCPipeCountOfSingleBeam { get; set; }
        /// <summary>
        /// 单梁镀锌钢管数量
        /// </summary>
        public int GalvanizedPipeCountOfSingleBeam { get; set; }
        /// <summary>
        /// 单梁PVC线盒数量
        /// </summary>
        public int PVCWireBoxCountOfSingleBeam { get; set; }
        /// <summary>
        /// 单梁镀锌钢线盒数量
        /// </summary>
        public int GalvanizedWireBoxCountOfSingleBeam { get; set; }
        /// <summary>
        /// 单梁吊钉数量
        /// </summary>
        public int HangNailCountOfSingleBeam { get; set; }
        /// <summary>
        /// 单梁吊环数量
        /// </summary>
        public int RingsCountOfSingleBeam { get; set; }
        /// <summary>
        /// 单梁预埋螺母数量
        /// </summary>
        public int EyenutCountOfSingleBeam { get; set; }
        /// <summary>
        /// PVC管总数
        /// </summary>
        public int PVCPipeTotalCount { get; set; }
        /// <summary>
        /// 镀锌钢管总数
        /// </summary>
        public int GalvanizedPipeTotalCount { get; set; }
        /// <summary>
        /// PVC线盒总数
        /// </summary>
        public int PVCWireBoxTotalCount { get; set; }
        /// <summary>
        /// 镀锌钢线盒总数
        /// </summary>
        public int GalvanizedWireBoxTotalCount { get; set; }
        /// <summary>
        /// 吊钉总数
        /// </summary>
        public int HangNailTotalCount { get; set; }
        /// <summary>
        /// 吊环总数
        /// </summary>
        public int RingsTotalCount { get; set; }
        /// <summary>
        /// 预埋螺母总数
        /// </summary>
        public int EyenutTotalCount { get; set; }
        /// <summary>
        /// 重载获取数据序列
        /// 序号	                                (1)
        /// 主要构件编号/主要构件ID	             (2)
        /// 主要构件名称	                        (3)
        /// 主要构件3D图	                       （4）
        /// 单层该类构件总数	                    (5)
        /// 管（PVC、钢）	                       （6）
        /// 盒（PVC、热镀锌金属盒）	               （7）
        /// 预埋吊杆等（吊环、吊钉、预埋螺母）	    （8）
        /// 总计-该类构件总数	                    (9)
        /// 总计-管（PVC，钢）	                   （10）
        /// 总计-盒（PVC，热镀锌金属盒）	           （11）
        /// 总计-预埋吊杆等（吊环、吊钉、预埋螺母）	(12)
        /// </summary>
        public override string this[int index]
        {
            get
            {
                // Index i fills column (i+1) of the summary, and index 3 returns the inherited
                // image path text as it is stored.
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
                        // A zero per-level count gives an empty cell, whereas the total count at
                        // index 8 is always printed.
                        return PCCountOfLevel != 0 ? PCCountOfLevel.ToString() : "";
                    case 5:
                        return GetPipeShowInfo(PVCPipeCountOfSingleBeam, GalvanizedPipeCountOfSingleBeam);
                    case 6:
                        // Wire boxes go through the pipe formatter, so here too the second count
                        // is labelled 镀锌钢.
                        return GetPipeShowInfo(PVCWireBoxCountOfSingleBeam, GalvanizedWireBoxCountOfSingleBeam);
                    case 7:
                        return GetHoistingPointShowInfo(HangNailCountOfSingleBeam, RingsCountOfSingleBeam, EyenutCountOfSingleBeam);
                    case 8:
                        return TotalCount.ToString();
                    case 9:
                        // Totals come from their own properties rather than per-beam counts times
                        // TotalCount, so they have to be filled separately.
                        return GetPipeShowInfo(PVCPipeTotalCount, GalvanizedPipeTotalCount);
                    case 10:
                        return GetPipeShowInfo(PVCWireBoxTotalCount, GalvanizedWireBoxTotalCount);
                    case 11:
                        return GetHoistingPointShowInfo(HangNailTotalCount, RingsTotalCount, EyenutTotalCount);
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// 获取管信息（PVC，镀锌）
        /// </summary>
        /// <param name="pvcCount"></param>
        /// <param name="galvanizedCount"></param>
        /// <returns></returns>
        public string GetPipeShowInfo(int pvcCount, int galvanizedCount)
        {
            // Non-zero counts are joined with ";" in a fixed order, PVC then galvanized: 3 and 2
            // give "3(PVC);2(镀锌钢)". With 0 and 2 the result is "2(镀锌钢)" with no leading separator,
            // because the builder is still empty.
            StringBuilder sbPipe = new StringBuilder();
            if (pvcCount != 0)
            {
                sbPipe.AppendFormat("{0}(PVC)", pvcCount);
            }
            if (galvanizedCount != 0)
            {
                // In this format string argument 1 is the separator and argument 0 is the count,
                // so the separator is written before the count.
                sbPipe.AppendFormat("{1}{0}(镀锌钢)", galvanizedCount, sbPipe.Length == 0 ? "" : ";");
            }
            if (sbPipe.Length != 0)
            {
                return sbPipe.ToString();
            }
            // When both counts are zero the cell shows "0" rather than staying empty.
            return "0";
        }
        /// <summary>
        /// 获得吊点信息
        /// </summary>
        /// <param name="hangNailCount"></param>
        /// <param name="ringsCount"></param>
        /// <param name="eyenutCount"></param>
        /// <returns></returns>
        public string GetHoistingPointShowInfo(int hangNailCount, int ringsCount, int eyenutCount)
        {
            // The order is lifting nails, then rings, then embedded nuts, and each is skipped when
            // zero. So 2, 0, 4 gives "2(吊钉);4(预埋螺母)", and all zeros give "0".
            StringBuilder sbHoistingPoint = new StringBuilder();
            if (hangNailCount != 0)
            {
                sbHoistingPoint.AppendFormat("{0}(吊钉)", hangNailCount);
            }
            if (ringsCount != 0)
            {
                sbHoistingPoint.AppendFormat("{1}{0}(吊环)", ringsCount, sbHoistingPoint.Length == 0 ? "" : ";");
            }
            if (eyenutCount != 0)
            {
                sbHoistingPoint.AppendFormat("{1}{0}(预埋螺母)", eyenutCount, sbHoistingPoint.Length == 0 ? "" : ";");
            }
            if (sbHoistingPoint.Length != 0)
            {
                return sbHoistingPoint.ToString();
            }
            return "0";
        }
    }
}
