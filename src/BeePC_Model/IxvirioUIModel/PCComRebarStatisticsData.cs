/*
 * Holds one floor level's row in the component rebar statistics report: per-category component
 * weights, per-category rebar contents and the two floor totals. Every value is a plain settable
 * property, and nothing here computes anything. A caller fills the properties and then reads cells
 * by column position through the integer indexer, which turns each value into display text. Column
 * 0 is the level name and column 1 the standard-floor count. Columns 2–11 are the weights, ending
 * with the floor total, and columns 12–21 are the contents, ending with the floor total.
 */
namespace BeePC_Model.IxvirioUIModel
{
    //构件钢筋统计
    public class PCComRebarStatisticsData
    {
        //层id
        public int LevelId { get; set; }
        //标准层个数
        public int LevelCount { get; set; }
        //层名
        public string LevelName { get; set; }
        //墙板重量
        public double WallFloorWeigth { get; set; }
        //柱子重量
        public double PoleWeigth { get; set; }
        //叠合楼板重量
        public double PCFloorWeigth { get; set; }
        //叠合梁重量
        public double BeamWeigth { get; set; }
        //阳台板重量
        public double BalconyWeigth { get; set; }
        //空调板重量
        public double WindowWeigth { get; set; }
        //装饰条板重量
        public double AirBoardWeigth { get; set; }
        //楼梯重量
        public double StairsWeigth { get; set; }
        //其它重量
        public double OtherWeigth { get; set; }
        //墙板钢筋含量
        public double WallFloorContent { get; set; }
        //柱子钢筋含量
        public double PoleContent { get; set; }
        //叠合楼板钢筋含量
        public double PCFloorContent { get; set; }
        //叠合梁钢筋含量
        public double BeamContent { get; set; }
        //阳台板钢筋含量
        public double BalconyContent { get; set; }
        //空调板钢筋含量
        public double WindowContent { get; set; }
        //装饰条板钢筋
        public double AirBoardContent { get; set; }
        //楼梯钢筋含量
        public double StairsContent { get; set; }
        //其它构件钢筋含量
        public double OtherContent { get; set; }
        //楼层总重量
        public double TotalWeightOfFloor { get; set; }
        //楼层钢筋总含量
        public double TotalRebarContentOfFloor { get; set; }

        //根据索引获取对应的值
        public string this[int index]
        {
            // The indexer is read-only, so a cell can only change through its underlying property.
            get
            {
                // Column order here must match the report's columns, and reordering cases shifts
                // every following column. Any index outside 0–21 yields an empty string rather
                // than throwing.
                switch (index)
                {
                    case 0:
                        return LevelName;
                    case 1:
                        // LevelCount is an int but is still formatted with two decimals, so a
                        // count of 3 shows as "3.00".
                        return $"{LevelCount.ToString("#0.00")}";
                    case 2:
                        // "#0.00" rounds to two places and keeps at least one integer digit, so
                        // 0.456 becomes "0.46" and 12.3 becomes "12.30".
                        return $"{WallFloorWeigth.ToString("#0.00")}";
                    case 3:
                        return $"{PoleWeigth.ToString("#0.00")}";
                    case 4:
                        return $"{PCFloorWeigth.ToString("#0.00")}";
                    case 5:
                        return $"{BeamWeigth.ToString("#0.00")}";
                    case 6:
                        return $"{BalconyWeigth.ToString("#0.00")}";
                    case 7:
                        return $"{WindowWeigth.ToString("#0.00")}";
                    case 8:
                        return $"{AirBoardWeigth.ToString("#0.00")}";
                    case 9:
                        return $"{StairsWeigth.ToString("#0.00")}";
                    case 10:
                        return $"{OtherWeigth.ToString("#0.00")}";
                    case 11:
                        return $"{TotalWeightOfFloor.ToString("#0.00")}";
                    case 12:
                        return $"{WallFloorContent.ToString("#0.00")}";
                    case 13:
                        return $"{PoleContent.ToString("#0.00")}";
                    case 14:
                        return $"{PCFloorContent.ToString("#0.00")}";
                    case 15:
                        return $"{BeamContent.ToString("#0.00")}";
                    case 16:
                        return $"{BalconyContent.ToString("#0.00")}";
                    case 17:
                        return $"{WindowContent.ToString("#0.00")}";
                    // In the content columns, stairs (18) comes before air-board (19), the reverse
                    // of weight columns 8 and 9. Swapping either pair moves values between
                    // columns.
                    case 18:
                        return $"{StairsContent.ToString("#0.00")}";
                    case 19:
                        return $"{AirBoardContent.ToString("#0.00")}";
                    case 20:
                        return $"{OtherContent.ToString("#0.00")}";
                    case 21:
                        return $"{TotalRebarContentOfFloor.ToString("#0.00")}";
                    default:
                        return "";
                }
            }
        }
    }
}
