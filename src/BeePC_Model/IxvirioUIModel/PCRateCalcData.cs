/*
 * Holds one floor level's row in the prefabrication rate report. It stores volumes of precast and
 * cast-in-place walls, floors, beams, columns, stairs and other members, the laminated-layer
 * volumes, and two prefabrication rates. The caller sets every value; the class computes nothing
 * and only renders the values through the integer indexer, with columns 0–19 in property order.
 */
namespace BeePC_Model.IxvirioUIModel
{
    //预制率计算
    public class PCRateCalcData
    {
        //层id
        public int LevelId { get; set; }
        //标准层个数
        public int LevelCount { get; set; }
        //层名
        public string LevelName { get; set; }
        //预制墙体积
        public double PCWallFloorVolume { get; set; }
        //预制楼板砼
        public double PCFloorVolume { get; set; }
        //预制楼板叠合层
        public double PCLaminatedFloor { get; set; }
        //预制梁砼
        public double PCBeamVolume { get; set; }
        //预制梁中叠合层
        public double PCLaminatedBeam { get; set; }
        //预制柱
        public double PCPoleVolume { get; set; }
        //预制楼梯
        public double PCStairsVolume { get; set; }
        //预制其它
        public double PCOtherVolume { get; set; }
        //非叠合体积
        public double NotHaveLaminatedVolume { get; set; }
        //现叠合体积
        public double HaveLaminatedVolume { get; set; }
        //现浇墙体积
        public double XJWallFloorVolume { get; set; }
        //非叠合楼板
        public double XJFloorVolume { get; set; }
        //非叠合梁
        public double XJBeamVolume { get; set; }
        //现浇柱
        public double XJPoleVolume { get; set; }
        //现浇楼梯
        public double XJStairsVolume { get; set; }
        //现浇其它
        public double XJOtherVolume { get; set; }
        //非叠合楼板、梁预制率
        public double FloorConcretePrefabricatedRate { get; set; }
        //非叠合部分预制率
        public double TotalConcretePrefabricatedRate { get; set; }

        //根据索引获取对应的值
        public string this[int index]
        {
            // There is no setter. Index 0 returns the level name as stored, which may be null, and
            // indices outside 0–19 return an empty string.
            get
            {
                switch (index)
                {
                    case 0:
                        return LevelName;
                    case 1:
                        // LevelCount is an int formatted with two decimals, so 2 standard floors
                        // display as "2.00".
                        return $"{LevelCount.ToString("#0.00")}";
                    case 2:
                        // Every numeric column uses "#0.00", rounding to two decimals and keeping
                        // a leading zero below one, so 0.456 shows as "0.46".
                        return $"{PCWallFloorVolume.ToString("#0.00")}";
                    case 3:
                        return $"{PCFloorVolume.ToString("#0.00")}";
                    case 4:
                        return $"{PCLaminatedFloor.ToString("#0.00")}";
                    case 5:
                        return $"{PCBeamVolume.ToString("#0.00")}";
                    case 6:
                        return $"{PCLaminatedBeam.ToString("#0.00")}";
                    case 7:
                        return $"{PCPoleVolume.ToString("#0.00")}";
                    case 8:
                        return $"{PCStairsVolume.ToString("#0.00")}";
                    case 9:
                        return $"{PCOtherVolume.ToString("#0.00")}";
                    case 10:
                        // Columns 10 and 11 sit between the precast group (2–9) and the
                        // cast-in-place group (12–17).
                        return $"{NotHaveLaminatedVolume.ToString("#0.00")}";
                    case 11:
                        return $"{HaveLaminatedVolume.ToString("#0.00")}";
                    case 12:
                        return $"{XJWallFloorVolume.ToString("#0.00")}";
                    case 13:
                        return $"{XJFloorVolume.ToString("#0.00")}";
                    case 14:
                        return $"{XJBeamVolume.ToString("#0.00")}";
                    case 15:
                        return $"{XJPoleVolume.ToString("#0.00")}";
                    case 16:
                        return $"{XJStairsVolume.ToString("#0.00")}";
                    case 17:
                        return $"{XJOtherVolume.ToString("#0.00")}";
                    case 18:
                        // Rates are shown as stored, with two decimals, and nothing here
                        // multiplies them by 100, so a stored 0.4567 appears as "0.46".
                        return $"{FloorConcretePrefabricatedRate.ToString("#0.00")}";
                    case 19:
                        return $"{TotalConcretePrefabricatedRate.ToString("#0.00")}";
                    default:
                        return "";
                }
            }
        }
    }
}
