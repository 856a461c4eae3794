/*
 * A two-dimensional line through two points, whose projection is delegated to the GetDropPoint
 * extension in CommonExpand.
 */
using System.Windows;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 二维计算
    /// </summary>
    public class Calculation_Two
    {
        /// <summary>
        /// 过两点的二维直线
        /// </summary>
        public class Line
        {
            public Line(Point p1, Point p2)
            {
                P1 = p1;
                P2 = p2;
            }

            public Point P1 { get; }
            public Point P2 { get; }

            /// <summary>
            /// 点在直线（无界）上的投影点
            /// </summary>
            public Point GetProjectPoint(Point p)
            {
                // If P1 equals P2 the line is degenerate, and the projection is P1 itself.
                return p.GetDropPoint(P1, P2);
            }
        }
    }
}
