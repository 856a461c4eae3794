/*
 * Represents a segment of a floor outline in WPF 2D coordinates. Setting P1 or P2 moves the line
 * from the old point's OwnerLines list to the new point's list, so each BeeFloorPoint tracks the
 * lines that use it. The same setters also recompute the cached unit LineVector. The length,
 * containment, equality and direction checks all read the endpoints' FloorPoint coordinates.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace BeePC_Model.CaltenoUIModel
{
    /// <summary>
    /// 板轮廓上的一段线：两个端点、是否边界、来源的原始边线、所带的尺寸标注
    /// </summary>
    public class BeeFloorLine
    {
        private BeeFloorPoint _p1;
        private BeeFloorPoint _p2;

        public BeeFloorLine(BeeFloorPoint p1, BeeFloorPoint p2, bool isBoundary = false)
        {
            P1 = p1;
            P2 = p2;
            IsBoundary = isBoundary;
        }

        /// <summary>
        /// 起点
        /// </summary>
        public BeeFloorPoint P1
        {
            get { return _p1; }
            set
            {
                // Unregistering from the old point before reassigning keeps OwnerLines free of
                // stale entries. The constructor also goes through these setters, so a new line is
                // registered on both of its points.
                _p1?.OwnerLines.Remove(this);
                _p1 = value;
                _p1?.OwnerLines.Add(this);
                UpdateLineVector();
            }
        }

        /// <summary>
        /// 终点
        /// </summary>
        public BeeFloorPoint P2
        {
            get { return _p2; }
            set
            {
                _p2?.OwnerLines.Remove(this);
                _p2 = value;
                _p2?.OwnerLines.Add(this);
                UpdateLineVector();
            }
        }

        /// <summary>
        /// 是否板的边界线
        /// </summary>
        public bool IsBoundary { get; set; }

        /// <summary>
        /// 拆分前的原始边线
        /// </summary>
        public BeeFloorLine ParentLine { get; set; }

        /// <summary>
        /// 遍历时的标记
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 单位方向向量；两端点重合时保留重合前的方向
        /// </summary>
        public Vector LineVector { get; private set; }

        private List<FloorDimension2D> _dimensions;

        /// <summary>
        /// 以本线为基准的尺寸标注（首次读取时创建：FloorDimension2D 含 WPF 类型，不让构造线时加载它）
        /// </summary>
        public List<FloorDimension2D> Dimensions
        {
            // The list is created on first access, and the same instance is returned on every
            // later access.
            get { return _dimensions ?? (_dimensions = new List<FloorDimension2D>()); }
        }

        private void UpdateLineVector()
        {
            // Skips the update while either end is unset; during construction P2 is still null
            // when P1 is assigned. It also skips when the ends coincide within 1e-9, where
            // normalizing would divide by zero. In these cases LineVector keeps its previous
            // value, or the zero vector if it was never set.
            if (_p1 == null || _p2 == null || _p1.IsAlmostEquelTo(_p2, 1e-9))
                return;
            Vector vector = _p2.FloorPoint - _p1.FloorPoint;
            vector.Normalize();
            LineVector = vector;
        }

        public double GetLength()
        {
            return GetLength(P1.FloorPoint, P2.FloorPoint);
        }

        public static double GetLength(Point p1, Point p2)
        {
            return (p2 - p1).Length;
        }

        /// <summary>
        /// 点到线段的距离不大于 tolerance
        /// </summary>
        public bool Contains(Point p, double tolerance)
        {
            Vector line = P2.FloorPoint - P1.FloorPoint;
            // Projects p onto the segment: t locates the foot of the perpendicular and is clamped
            // to [0,1]. For example, P1=(0,0), P2=(10,0) and p=(15,3) give t=1.5, clamped to 1, so
            // nearest is (10,0) and the distance is about 5.83. A zero-length segment uses t=0,
            // which means the distance to P1.
            double t = line.LengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, Vector.Multiply(p - P1.FloorPoint, line) / line.LengthSquared));
            Point nearest = P1.FloorPoint + t * line;
            return (p - nearest).Length <= tolerance;
        }

        /// <summary>
        /// 端点相同（不计方向），两坐标差都小于 dTol
        /// </summary>
        public bool IsAlmostEquelTo(BeeFloorLine line, double dTol = 0.5)
        {
            // Tests both endpoint pairings, so a line matches its own reverse. dTol is passed to
            // each point comparison.
            return (P1.IsAlmostEquelTo(line.P1, dTol) && P2.IsAlmostEquelTo(line.P2, dTol))
                || (P1.IsAlmostEquelTo(line.P2, dTol) && P2.IsAlmostEquelTo(line.P1, dTol));
        }

        /// <summary>
        /// 端点与 p1、p2 相同（不计方向）
        /// </summary>
        public bool IsAlmostEquelToWithPoint(Point p1, Point p2)
        {
            // Wraps the raw points so that BeeFloorPoint's default comparison tolerance applies.
            BeeFloorPoint point1 = new BeeFloorPoint(p1), point2 = new BeeFloorPoint(p2);
            return (P1.IsAlmostEquelTo(point1) && P2.IsAlmostEquelTo(point2)) || (P1.IsAlmostEquelTo(point2) && P2.IsAlmostEquelTo(point1));
        }

        /// <summary>
        /// 与另一条线的方向关系：同向 1，反向 -1，垂直 0
        /// </summary>
        public int DirectionWith(BeeFloorLine line)
        {
            // Uses the dot product of the cached unit vectors, so any angle under 90 degrees
            // returns 1 and any angle over 90 returns -1. For example, (1,0) and (0.6,0.8) give
            // 0.6, which returns 1. Zero is returned only when the dot product is within 1e-9 of
            // zero.
            double dot = Vector.Multiply(LineVector, line.LineVector);
            if (dot > 1e-9)
                return 1;
            if (dot < -1e-9)
                return -1;
            return 0;
        }

        /// <summary>
        /// 线段的几何
        /// </summary>
        public Geometry GetLine()
        {
            return new LineGeometry(P1.FloorPoint, P2.FloorPoint);
        }
    }
}
