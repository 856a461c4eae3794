using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 轮廓边的整理与转为二维图形
    /// </summary>
    public static class LineTools
    {
        /// <summary>
        /// 首尾相接判断的容差（毫米）
        /// </summary>
        private const double JoinTolerance = 0.01;

        /// <summary>
        /// 原地把边排成首尾相接的链：每条边的起点接上一条的终点，必要时调换端点；
        /// 接不上时从剩下的边另起一条链
        /// </summary>
        public static void LinesArrange<T>(List<T> lines) where T : BeeLine
        {
            List<T> rest = new List<T>(lines);
            List<T> arranged = new List<T>();
            while (rest.Count > 0)
            {
                T current = rest[0];
                rest.RemoveAt(0);
                arranged.Add(current);
                while (true)
                {
                    T next = rest.FirstOrDefault(p => p.XYZ1.IsAlmostEqualTo(current.XYZ2, JoinTolerance) || p.XYZ2.IsAlmostEqualTo(current.XYZ2, JoinTolerance));
                    if (next == null)
                    {
                        break;
                    }
                    if (!next.XYZ1.IsAlmostEqualTo(current.XYZ2, JoinTolerance))
                    {
                        next.Switch();
                    }
                    rest.Remove(next);
                    arranged.Add(next);
                    current = next;
                }
            }
            lines.Clear();
            lines.AddRange(arranged);
        }

        /// <summary>
        /// 把排好的边（取 X、Y）转为路径图形，每条链一个图形，首尾相接的链闭合
        /// </summary>
        public static Geometry ToGeometry<T>(List<T> lines) where T : BeeLine
        {
            PathGeometry geometry = new PathGeometry();
            PathFigure figure = null;
            T previous = null;
            foreach (T line in lines)
            {
                if (figure == null || !line.XYZ1.IsAlmostEqualTo(previous.XYZ2, JoinTolerance))
                {
                    figure = new PathFigure { StartPoint = new Point(line.XYZ1.X, line.XYZ1.Y) };
                    geometry.Figures.Add(figure);
                }
                figure.Segments.Add(new LineSegment(new Point(line.XYZ2.X, line.XYZ2.Y), true));
                figure.IsClosed = line.XYZ2.IsAlmostEqualTo(new Autodesk.Revit.DB.XYZ(figure.StartPoint.X, figure.StartPoint.Y, line.XYZ2.Z), JoinTolerance);
                previous = line;
            }
            return geometry;
        }
    }
}
