/*
 * Represents one row of the floor slab fittings report. It holds per-floor and total counts of
 * embedded PVC and metal pipes, PVC and metal wire boxes, and WaterStopFestival pieces. The
 * indexer renders each column as text, pairing each PVC count with its metal counterpart in one
 * cell through GetPipeShowInfo.
 */
using System.Text;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCFloorFittingStatisticsData : ReportBaseData
    {
        //单层pvc管
        public int PVCPipeCountOfSingleFloor { get; set; }
        //单层金属管
        public int MetalPipeCountOfSingleFloor { get; set; }
        //单层PVC线盒
        public int PVCWireBoxCountOfSingleFloor { get; set; }
        //单层金属线盒
        public int MetalWireBoxCountOfSingleFloor { get; set; }
        //单层止水节
        public int WaterStopFestivalCountOfSingleFloor { get; set; }
        //配件总数》预埋pvc 管总数
        public int PVCPipeTotalCount { get; set; }
        //配件总数》预埋金属管
        public int MetalPipeTotalCount { get; set; }
        //配件总数》预埋pvc 线盒总数
        public int PVCWireBoxTotalCount { get; set; }
        //配件总数》预埋金属线盒
        public int MetalWireTotalCount { get; set; }
        //配件总数》预埋止水节
        public int WaterStopFestivalTotalCount { get; set; }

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
                        // A zero per-level count shows as an empty cell instead of "0".
                        return PCCountOfLevel != 0 ? PCCountOfLevel.ToString(): "";
                    case 5:
                        // Columns 5–6 use the per-floor counts and columns 9–10 the totals, each
                        // cell pairing a PVC count with its metal count.
                        return GetPipeShowInfo(PVCPipeCountOfSingleFloor, MetalPipeCountOfSingleFloor);
                    case 6:
                        return GetPipeShowInfo(PVCWireBoxCountOfSingleFloor, MetalWireBoxCountOfSingleFloor);
                    case 7:
                        return WaterStopFestivalCountOfSingleFloor.ToString();
                    case 8:
                        return TotalCount.ToString();
                    case 9:
                        return GetPipeShowInfo(PVCPipeTotalCount, MetalPipeTotalCount);
                    case 10:
                        return GetPipeShowInfo(PVCWireBoxTotalCount, MetalWireTotalCount);
                    case 11:
                        return WaterStopFestivalTotalCount.ToString();
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Joins the non-zero counts as "n(PVC)" and "n(金属)", with a semicolon only when both are
        /// present. 3 and 2 give "3(PVC);2(金属)", 0 and 2 give "2(金属)", and 0 and 0 give an empty
        /// string.
        /// </summary>
        public string GetPipeShowInfo(int pvcCount, int metalCount)
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (pvcCount != 0)
                stringBuilder.AppendFormat("{0}(PVC)", pvcCount);

            // The separator depends on whether anything was already appended, so a zero PVC count
            // never leaves a leading semicolon.
            if (metalCount != 0)
                stringBuilder.AppendFormat("{0}{1}(金属)", stringBuilder.Length == 0 ? "" : ";", metalCount);

            if (stringBuilder.Length != 0)
                return stringBuilder.ToString();
            else
                return "";
        }
    }
}
