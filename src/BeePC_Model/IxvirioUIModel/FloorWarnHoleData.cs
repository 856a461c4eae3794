using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 楼板警告信息洞口转换 类
    /// </summary>
    public class FloorWarnHoleData
    {
        /// <summary>
        /// 警告构件
        /// </summary>
        public FamilyInstance Floor { get; set; }

        /// <summary>
        /// 构件中的洞口
        /// </summary>
        public List<FloorHoleInfo> HoleInfoes { get; set; }

        /// <summary>
        /// 警告构件中包含的错误信息
        /// </summary>
        public string WaringInfo { get; set; }
    }
}
