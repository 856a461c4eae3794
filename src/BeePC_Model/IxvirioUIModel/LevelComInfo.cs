/*
 * Maps a standard-level row through PetaPoco, derives a display name from the level and its floor
 * setting type, and gives each instance its own default table of concrete grade strings keyed by
 * component kind.
 */
using System.Collections.Generic;

using PetaPoco;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 标准层及构件信息
    /// </summary>
    [TableName("LevelComInfo")]
    public class LevelComInfo
    {
        /// <summary>
        /// 楼层
        /// </summary>
        public string LevelId { get; set; }

        /// <summary>
        /// 楼层范围
        /// </summary>
        public string LevelRange { get; set; }

        /// <summary>
        /// 楼层数量
        /// </summary>
        public string LevelCount { get; set; }

        /// <summary>
        /// 楼层ID
        /// </summary>
        public string LevelElementIds { get; set; }

        /// <summary>
        /// 层高
        /// </summary>
        public List<int> LevelsHigh { get; set; }

        /// <summary>
        /// 底高
        /// </summary>
        public double BottomHigh { get; set; }

        /// <summary>
        /// 楼板判断类型
        /// </summary>
        public string FloorSettingType { get; set; }

        /// <summary>
        /// 显示的内容
        /// </summary>
        public string LcName
        {
            get
            {
                // A null, empty or whitespace-only FloorSettingType drops the bracket. LevelId
                // "3F" then displays as "3F", while with "标准层" it displays as "3F(标准层)".
                if (string.IsNullOrWhiteSpace(FloorSettingType))
                {
                    return string.Format("{0}", LevelId);
                }

                return string.Format("{0}({1})", LevelId, FloorSettingType);
            }
        }

        /// <summary>
        /// The initializer runs once per instance, so each object gets its own seven-entry
        /// dictionary and editing one leaves the others untouched. The public setter can replace
        /// the dictionary whole.
        /// </summary>
        public Dictionary<string, string> ComTongLevelDic { get; set; } = new Dictionary<string, string>
        {
            {"预制柱", "C40"},
            {"剪力内墙", "C40"},
            {"剪力外墙", "C30"},
            {"叠合梁", "C35"},
            {"叠合板", "C30"},
            {"预制楼梯", "C30"},
            {"阳台板", "C30"}
        };
    }
}
