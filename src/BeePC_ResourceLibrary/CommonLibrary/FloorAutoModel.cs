using Autodesk.Revit.DB;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 自动生成楼板的设置
    /// </summary>
    public class FloorAutoModel
    {
        /// <summary>
        /// 生成楼板的标高
        /// </summary>
        public Level CurrentLevel { get; set; }

        /// <summary>
        /// 相对标高的偏移（mm）
        /// </summary>
        public double LevelOffset { get; set; }

        /// <summary>
        /// 是否切角
        /// </summary>
        public bool IsCutAngle { get; set; }

        /// <summary>
        /// 搁置长度（mm）
        /// </summary>
        public double ShelveLength { get; set; }

        /// <summary>
        /// 边界合并半径（mm）
        /// </summary>
        public int EdgeRadius { get; set; }

        /// <summary>
        /// 楼板类型
        /// </summary>
        public FloorType CurrentFloorType { get; set; }

        /// <summary>
        /// 1 为结构楼板
        /// </summary>
        public int FloorIndex { get; set; }
    }
}
