using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 多段折线钢筋（依次经过的点）
    /// </summary>
    public class MultiSegmentRaber
    {
        public MultiSegmentRaber()
        {
        }

        public MultiSegmentRaber(List<XYZ> xyzs)
        {
            XYZs.AddRange(xyzs);
        }

        /// <summary>
        /// 折线的点
        /// </summary>
        public List<XYZ> XYZs { get; } = new List<XYZ>();

        /// <summary>
        /// 在末尾加一个点
        /// </summary>
        public void AddXYZ(XYZ xyz)
        {
            XYZs.Add(xyz);
        }
    }
}
