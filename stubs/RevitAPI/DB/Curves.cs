// Stand-in for the Revit host (Autodesk.Revit.DB): lines and arcs with real evaluation, projection, transformation and line intersection.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A curve given by raw parameters: bound curves run from <see cref="StartParameter"/> to <see cref="EndParameter"/>.
    /// </summary>
    public abstract class Curve : GeometryObject
    {
        /// <summary>Tolerance (feet) of intersections.</summary>
        internal const double IntersectTolerance = 1e-6;

        internal double StartParameter;
        internal double EndParameter;

        public bool IsBound { get; protected set; } = true;

        /// <summary>Point at a raw parameter.</summary>
        internal abstract XYZ PointAt(double parameter);

        /// <summary>Raw parameter of the closest point of the underlying unbound curve.</summary>
        internal abstract double ParameterOf(XYZ point);

        public double Length
        {
            get
            {
                if (!IsBound)
                {
                    throw new InvalidOperationException("The curve is unbound.");
                }
                return ParameterLength(EndParameter - StartParameter);
            }
        }

        internal abstract double ParameterLength(double parameterSpan);

        /// <summary>End point 0 (start) or 1 (end) of a bound curve.</summary>
        public XYZ GetEndPoint(int index)
        {
            if (!IsBound)
            {
                throw new InvalidOperationException("The curve is unbound.");
            }
            if (index != 0 && index != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "The index must be 0 or 1.");
            }
            return PointAt(index == 0 ? StartParameter : EndParameter);
        }

        /// <summary>Point at a parameter; normalized parameters run 0..1 from start to end.</summary>
        public XYZ Evaluate(double parameter, bool normalized)
        {
            if (normalized)
            {
                if (!IsBound)
                {
                    throw new InvalidOperationException("An unbound curve has no normalized parameter.");
                }
                parameter = StartParameter + parameter * (EndParameter - StartParameter);
            }
            return PointAt(parameter);
        }

        /// <summary>Closest point of the curve (end points included for a bound curve).</summary>
        public IntersectionResult Project(XYZ point)
        {
            double t = ParameterOf(point);
            if (IsBound && (t < StartParameter || t > EndParameter))
            {
                XYZ start = PointAt(StartParameter), end = PointAt(EndParameter);
                t = point.DistanceTo(start) <= point.DistanceTo(end) ? StartParameter : EndParameter;
            }
            XYZ closest = PointAt(t);
            return new IntersectionResult(closest, closest.DistanceTo(point));
        }

        public double Distance(XYZ point)
        {
            return Project(point).Distance;
        }

        public abstract Curve CreateTransformed(Transform transform);

        /// <summary>Points along a bound curve from start to end: a line's two end points, an arc's points at most 5° apart.</summary>
        public IList<XYZ> Tessellate()
        {
            if (!IsBound)
            {
                throw new InvalidOperationException("The curve is unbound.");
            }
            int segments = this is Arc ? Math.Max(1, (int)Math.Ceiling((EndParameter - StartParameter) / (Math.PI / 36))) : 1;
            List<XYZ> points = new List<XYZ>();
            for (int i = 0; i <= segments; i++)
            {
                points.Add(PointAt(StartParameter + (EndParameter - StartParameter) * i / segments));
            }
            return points;
        }

        public Curve Clone()
        {
            return (Curve)MemberwiseClone();
        }

        public abstract void MakeUnbound();

        /// <summary>
        /// Intersection of two lines: Disjoint, a single crossing point (Overlap, with the point in
        /// <paramref name="resultArray"/>), or collinear lines (Equal, Subset, Superset or Overlap, no points).
        /// </summary>
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = null;
            Line a = this as Line, b = curve as Line;
            if (a == null || b == null)
            {
                throw new NotSupportedException("The Revit stand-in intersects two lines only.");
            }
            double tol = IntersectTolerance;
            XYZ w = a.Origin - b.Origin;
            double dd = a.Direction.DotProduct(b.Direction);
            if (a.Direction.CrossProduct(b.Direction).GetLength() < 1e-9)
            {
                // Parallel: disjoint unless collinear; then compare the ranges along a.
                if ((w - b.Direction * w.DotProduct(b.Direction)).GetLength() > tol)
                {
                    return SetComparisonResult.Disjoint;
                }
                double a0 = a.IsBound ? a.StartParameter : double.NegativeInfinity, a1 = a.IsBound ? a.EndParameter : double.PositiveInfinity;
                double b0 = double.NegativeInfinity, b1 = double.PositiveInfinity;
                if (b.IsBound)
                {
                    double p = a.ParameterOf(b.GetEndPoint(0)), q = a.ParameterOf(b.GetEndPoint(1));
                    b0 = Math.Min(p, q);
                    b1 = Math.Max(p, q);
                }
                double overlap = Math.Min(a1, b1) - Math.Max(a0, b0);
                if (overlap < -tol)
                {
                    return SetComparisonResult.Disjoint;
                }
                if (overlap <= tol)
                {
                    resultArray = new IntersectionResultArray();
                    resultArray.Add(new IntersectionResult(a.PointAt(Math.Max(a0, b0)), 0));
                    return SetComparisonResult.Overlap;
                }
                bool aInB = a0 >= b0 - tol && a1 <= b1 + tol, bInA = b0 >= a0 - tol && b1 <= a1 + tol;
                return aInB && bInA ? SetComparisonResult.Equal : aInB ? SetComparisonResult.Subset : bInA ? SetComparisonResult.Superset : SetComparisonResult.Overlap;
            }
            // Closest points of the two lines: a.Origin + s·da and b.Origin + t·db.
            double d = a.Direction.DotProduct(w), e = b.Direction.DotProduct(w), denominator = 1 - dd * dd;
            double s = (dd * e - d) / denominator, t = (e - dd * d) / denominator;
            XYZ pa = a.PointAt(s), pb = b.PointAt(t);
            bool inA = !a.IsBound || (s >= a.StartParameter - tol && s <= a.EndParameter + tol);
            bool inB = !b.IsBound || (t >= b.StartParameter - tol && t <= b.EndParameter + tol);
            if (pa.DistanceTo(pb) > tol || !inA || !inB)
            {
                return SetComparisonResult.Disjoint;
            }
            resultArray = new IntersectionResultArray();
            resultArray.Add(new IntersectionResult(pa, 0));
            return SetComparisonResult.Overlap;
        }
    }

    /// <summary>
    /// A line through <see cref="Origin"/> along the unit <see cref="Direction"/>; the raw parameter is the distance from the origin.
    /// </summary>
    public class Line : Curve
    {
        private XYZ origin;
        private XYZ direction;

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            double length = endpoint1.DistanceTo(endpoint2);
            if (length <= XYZ.Tolerance)
            {
                throw new ArgumentException("The end points are almost equal: the line would have no length.");
            }
            return new Line { origin = endpoint1, direction = (endpoint2 - endpoint1) / length, StartParameter = 0, EndParameter = length };
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            if (direction.GetLength() <= XYZ.Tolerance)
            {
                throw new ArgumentException("The direction has no length.");
            }
            return new Line { origin = origin, direction = direction.Normalize(), IsBound = false };
        }

        /// <summary>The start point of a bound line (raw parameter 0), the given origin of an unbound one.</summary>
        public XYZ Origin
        {
            get { return origin; }
        }

        public XYZ Direction
        {
            get { return direction; }
        }

        internal override XYZ PointAt(double parameter)
        {
            return origin + direction * parameter;
        }

        internal override double ParameterOf(XYZ point)
        {
            return (point - origin).DotProduct(direction);
        }

        internal override double ParameterLength(double parameterSpan)
        {
            return parameterSpan;
        }

        public override Curve CreateTransformed(Transform transform)
        {
            XYZ v = transform.OfVector(direction);
            double scale = v.GetLength();
            return new Line { origin = transform.OfPoint(origin), direction = v / scale, StartParameter = StartParameter * scale, EndParameter = EndParameter * scale, IsBound = IsBound };
        }

        public override void MakeUnbound()
        {
            IsBound = false;
        }
    }

    /// <summary>
    /// A circular arc: Center + Radius·(cos θ·XDirection + sin θ·YDirection), θ from the start angle to the end angle.
    /// </summary>
    public class Arc : Curve
    {
        private XYZ xDirection;
        private XYZ yDirection;
        private double radius;

        public XYZ Center { get; private set; }

        public double Radius
        {
            get { return radius; }
        }

        /// <summary>Arc by centre, radius, start and end angle (radians), measured from <paramref name="xAxis"/> towards <paramref name="yAxis"/>.</summary>
        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            if (radius <= XYZ.Tolerance || endAngle - startAngle <= 1e-9)
            {
                throw new ArgumentException("The arc would have no length.");
            }
            return new Arc { Center = center, radius = radius, xDirection = xAxis.Normalize(), yDirection = yAxis.Normalize(), StartParameter = startAngle, EndParameter = endAngle };
        }

        /// <summary>Arc from <paramref name="end0"/> to <paramref name="end1"/> through <paramref name="pointOnArc"/>.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ a = end0 - pointOnArc, b = end1 - pointOnArc, axb = a.CrossProduct(b);
            if (axb.GetLength() <= 1e-9)
            {
                throw new ArgumentException("The three points lie on a line.");
            }
            XYZ center = pointOnArc + (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(axb) / (2 * axb.DotProduct(axb));
            // The arc runs counter-clockwise about its normal from end0 through pointOnArc to end1.
            XYZ normal = (pointOnArc - end0).CrossProduct(end1 - end0).Normalize();
            XYZ x = (end0 - center).Normalize();
            XYZ y = normal.CrossProduct(x);
            double sweep = x.AngleOnPlaneTo(end1 - center, normal);
            return Create(center, center.DistanceTo(end0), 0, sweep, x, y);
        }

        internal override XYZ PointAt(double parameter)
        {
            return Center + (xDirection * Math.Cos(parameter) + yDirection * Math.Sin(parameter)) * radius;
        }

        /// <summary>Angle of the point about the centre, in [start, start + 2π).</summary>
        internal override double ParameterOf(XYZ point)
        {
            XYZ q = point - Center;
            double angle = Math.Atan2(q.DotProduct(yDirection), q.DotProduct(xDirection));
            while (angle < StartParameter)
            {
                angle += 2 * Math.PI;
            }
            while (angle >= StartParameter + 2 * Math.PI)
            {
                angle -= 2 * Math.PI;
            }
            return angle;
        }

        internal override double ParameterLength(double parameterSpan)
        {
            return parameterSpan * radius;
        }

        public override Curve CreateTransformed(Transform transform)
        {
            XYZ x = transform.OfVector(xDirection), y = transform.OfVector(yDirection);
            double scale = x.GetLength();
            return new Arc { Center = transform.OfPoint(Center), radius = radius * scale, xDirection = x / scale, yDirection = y / y.GetLength(), StartParameter = StartParameter, EndParameter = EndParameter, IsBound = IsBound };
        }

        /// <summary>Makes the arc the whole circle.</summary>
        public override void MakeUnbound()
        {
            EndParameter = StartParameter + 2 * Math.PI;
            IsBound = false;
        }
    }

    public enum SetComparisonResult
    {
        Disjoint,
        Overlap,
        Subset,
        Superset,
        Equal
    }

    public class IntersectionResult
    {
        internal IntersectionResult(XYZ point, double distance)
        {
            XYZPoint = point;
            Distance = distance;
        }

        public XYZ XYZPoint { get; }

        public double Distance { get; }
    }

    public class IntersectionResultArray : IEnumerable
    {
        private readonly List<IntersectionResult> items = new List<IntersectionResult>();

        public int Size
        {
            get { return items.Count; }
        }

        public IntersectionResult get_Item(int index)
        {
            return items[index];
        }

        internal void Add(IntersectionResult item)
        {
            items.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class CurveArray : IEnumerable
    {
        private readonly List<Curve> items = new List<Curve>();

        public int Size
        {
            get { return items.Count; }
        }

        public void Append(Curve curve)
        {
            items.Add(curve);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>
    /// A chain of curves, each starting where the previous one ends.
    /// </summary>
    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> items = new List<Curve>();

        public void Append(Curve curve)
        {
            items.Add(curve);
        }

        public IEnumerator<Curve> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
