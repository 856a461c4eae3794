using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BeePC_BaseModel
{
    /// <summary>
    /// 从起点开始首尾相连的一串线段和圆弧（毫米），如柱的软管、排气管
    /// </summary>
    public class BeePCCurves
    {
        private readonly List<Curve> _curves = new List<Curve>();

        public BeePCCurves(XYZ startXYZ)
        {
            StartXYZ = startXYZ;
            EndXYZ = startXYZ;
        }

        /// <summary>
        /// 起点
        /// </summary>
        public XYZ StartXYZ { get; }

        /// <summary>
        /// 当前终点，下一段从这里接上
        /// </summary>
        private XYZ EndXYZ { get; set; }

        /// <summary>
        /// 从当前终点画直线到 <paramref name="endXYZ"/>
        /// </summary>
        public void AddLine(XYZ endXYZ)
        {
            _curves.Add(Line.CreateBound(EndXYZ, endXYZ));
            EndXYZ = endXYZ;
        }

        /// <summary>
        /// 从当前终点画圆弧到 <paramref name="endXYZ"/>，圆心 <paramref name="center"/>，半径 <paramref name="radius"/>；
        /// 圆弧绕 <paramref name="normal"/> 逆时针转，<paramref name="isClockwise"/> 为 true 时顺时针转
        /// </summary>
        public void AddArc(XYZ endXYZ, XYZ center, double radius, XYZ normal, bool isClockwise)
        {
            XYZ axis = (isClockwise ? -normal : normal).Normalize();
            XYZ xAxis = (EndXYZ - center).Normalize();
            XYZ yAxis = axis.CrossProduct(xAxis);
            double sweep = xAxis.AngleOnPlaneTo(endXYZ - center, axis);
            _curves.Add(Arc.Create(center, radius, 0, sweep, xAxis, yAxis));
            EndXYZ = endXYZ;
        }

        /// <summary>
        /// 按顺序返回所有线段和圆弧（新列表）
        /// </summary>
        public List<Curve> GetCurves()
        {
            return new List<Curve>(_curves);
        }
    }
}
