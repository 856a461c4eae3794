/*
 * An outline edge stored as two endpoints plus a free-form Tag. The endpoints can change only
 * through Switch, which reverses the edge's direction in place without creating a new BeeLine.
 */
using Autodesk.Revit.DB;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 轮廓边（毫米坐标的两端点），Tag 标记来源（如 "arc" 表示原为圆弧，以弦代替）
    /// </summary>
    public class BeeLine
    {
        public BeeLine(XYZ xyz1, XYZ xyz2)
        {
            XYZ1 = xyz1;
            XYZ2 = xyz2;
        }

        public XYZ XYZ1 { get; private set; }

        public XYZ XYZ2 { get; private set; }

        public string Tag { get; set; }

        /// <summary>
        /// 交换两端点
        /// </summary>
        public void Switch()
        {
            XYZ xyz = XYZ1;
            XYZ1 = XYZ2;
            XYZ2 = xyz;
        }
    }
}
