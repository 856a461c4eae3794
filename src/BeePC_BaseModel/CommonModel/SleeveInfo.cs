using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BeePC_BaseModel.CommonModel
{
    /// <summary>
    /// 灌浆套筒信息（图纸与统计用）
    /// </summary>
    public class SleeveInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 套筒类型，如 半灌浆套筒、全灌浆套筒
        /// </summary>
        public string SleeveType { get; set; }

        /// <summary>
        /// 厂家
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Spec { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 柱的套筒所在位置：0 角部，1 B边，2 H边
        /// </summary>
        public int BorH { get; set; }

        /// <summary>
        /// 套筒位置（英尺）
        /// </summary>
        public List<XYZ> LsSleevePt { get; set; }
    }
}
