using Autodesk.Revit.DB;

namespace BeePC_BaseModel
{
    /// <summary>
    /// 两点定义的线段（毫米）
    /// </summary>
    public class BeePCLine
    {
        public BeePCLine(XYZ xyz1, XYZ xyz2)
        {
            XYZ1 = xyz1;
            XYZ2 = xyz2;
        }

        /// <summary>
        /// 起点
        /// </summary>
        public XYZ XYZ1 { get; set; }

        /// <summary>
        /// 终点
        /// </summary>
        public XYZ XYZ2 { get; set; }
    }
}
