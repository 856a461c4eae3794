/*
 * Plane geometry helpers in feet: vectors from angles, rotation about Z, distances and projections
 * to unbounded lines, a point-in-profile test and profile intersection. The profile test and the
 * intersection share one path. GetEdges tessellates each curve into straight pieces, ToPlanePoint
 * maps their ends into the plane's U/V coordinates, the work is done in 2D, and FromPlanePoint
 * maps intersection points back to 3D. Arcs are therefore treated as polylines, and results on
 * curved edges follow Revit's tessellation.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BeePC_BraleNo_UI.GemotryAssits
{
    /// <summary>
    /// 平面几何辅助方法（英尺）。不带平面参数的方法在 XY 平面（Z=0）上计算
    /// </summary>
    public static class GemotryXYAssits
    {
        /// <summary>
        /// 点在轮廓边上的判断容差（英尺）
        /// </summary>
        private const double DefaultTolerance = 0.001;

        /// <summary>
        /// XY 平面上与 X 轴成 <paramref name="angle"/>（弧度，逆时针）的单位向量
        /// </summary>
        public static XYZ GetVecForAngle(double angle)
        {
            // Example: π/2 gives (0,1,0); the result is always unit length at Z=0.
            return new XYZ(Math.Cos(angle), Math.Sin(angle), 0);
        }

        /// <summary>
        /// 把 <paramref name="vec"/> 绕 Z 轴逆时针转 <paramref name="angle"/>（弧度）
        /// </summary>
        public static XYZ VecForAngle(XYZ vec, double angle)
        {
            // The vector's Z component is kept; only its XY direction turns.
            return Transform.CreateRotation(XYZ.BasisZ, angle).OfVector(vec);
        }

        /// <summary>
        /// 圆心角 <paramref name="rad"/>（弧度）、半径 <paramref name="radius"/> 的弧长
        /// </summary>
        public static double RadLength(double rad, double radius)
        {
            // The angle must be in radians: π/2 with radius 2 gives about 3.14.
            return rad * radius;
        }

        /// <summary>
        /// 两点压到 Z=0 后连成的线
        /// </summary>
        public static Line CreateZZeroLine(XYZ xyz1, XYZ xyz2)
        {
            // Line.CreateBound throws if the points coincide once Z is dropped, e.g. two points
            // stacked vertically.
            return Line.CreateBound(new XYZ(xyz1.X, xyz1.Y, 0), new XYZ(xyz2.X, xyz2.Y, 0));
        }

        /// <summary>
        /// 点到直线（两端无限延长）的距离
        /// </summary>
        public static double ReturnDistanceToPt(Line line, XYZ point)
        {
            // The clone leaves the caller's bound line intact, and unbounding it makes Distance
            // measure to the infinite line rather than to the nearest endpoint.
            Curve unbound = line.Clone();
            unbound.MakeUnbound();
            return unbound.Distance(point);
        }

        /// <summary>
        /// 把点投影到平面上，再投影到同样投影到平面上、两端无限延长的线上，返回垂足
        /// </summary>
        public static XYZ ProtectUnBoundCurve(this Line line, XYZ point, Plane plane)
        {
            // Endpoints are projected first so the line lies in the plane; a line parallel to the
            // normal projects to one point and CreateBound throws.
            Curve unbound = Line.CreateBound(ProjectToPlane(line.GetEndPoint(0), plane), ProjectToPlane(line.GetEndPoint(1), plane));
            unbound.MakeUnbound();
            return unbound.Project(ProjectToPlane(point, plane)).XYZPoint;
        }

        /// <summary>
        /// XY 平面上点是否在轮廓内；<paramref name="isOnEdgeInside"/> 为 true 时落在轮廓边上也算在内
        /// </summary>
        public static bool PointLocationByProfile(XYZ point, CurveArray profile, bool isOnEdgeInside)
        {
            // Uses the horizontal plane through the origin and the 0.001 ft tolerance.
            return PointLocationByProfile(point, profile, Plane.CreateByNormalAndOrigin(XYZ.BasisZ, XYZ.Zero), isOnEdgeInside, DefaultTolerance);
        }

        /// <summary>
        /// 点和轮廓都投影到 <paramref name="plane"/> 上后，点是否在轮廓内；
        /// 与轮廓边的距离不大于 <paramref name="tolerance"/> 时算落在边上，<paramref name="isOnEdgeInside"/> 为 true 时算在内
        /// </summary>
        public static bool PointLocationByProfile(XYZ point, CurveArray profile, Plane plane, bool isOnEdgeInside, double tolerance)
        {
            PlanePoint p = ToPlanePoint(point, plane);
            bool inside = false;
            foreach (PlanePoint[] edge in GetEdges(profile, plane))
            {
                PlanePoint a = edge[0], b = edge[1];
                // The edge check returns at once, so a point near any edge never reaches the
                // parity result.
                if (DistanceToSegment(p, a, b) <= tolerance)
                {
                    return isOnEdgeInside;
                }
                // 射线法：从点向 +U 方向的射线与边相交一次，内外翻转一次
                if ((a.V > p.V) != (b.V > p.V) && p.U < a.U + (p.V - a.V) * (b.U - a.U) / (b.V - a.V))
                {
                    // The half-open test counts a vertex shared by two edges once and never passes
                    // a horizontal edge, so b.V − a.V is never zero when divided by.
                    inside = !inside;
                }
            }
            // An odd number of crossings means inside. For example, a unit square with the point
            // (0.5,0.5): only the right edge crosses the ray, so inside is true.
            return inside;
        }

        /// <summary>
        /// 两组线压到 Z=0 后的全部交点（Z=0，重合的交点只取一个）
        /// </summary>
        public static List<XYZ> CurArrInsertCurArrXYZs(this CurveArray curves, CurveArray otherCurves)
        {
            return CurArrInsertCurArrXYZs(curves, otherCurves, Plane.CreateByNormalAndOrigin(XYZ.BasisZ, XYZ.Zero));
        }

        /// <summary>
        /// 两组线投影到 <paramref name="plane"/> 上后的全部交点（在平面上，重合的交点只取一个）
        /// </summary>
        public static List<XYZ> CurArrInsertCurArrXYZs(this CurveArray curves, CurveArray otherCurves, Plane plane)
        {
            List<XYZ> result = new List<XYZ>();
            List<PlanePoint[]> otherEdges = GetEdges(otherCurves, plane);
            foreach (PlanePoint[] edge in GetEdges(curves, plane))
            {
                foreach (PlanePoint[] otherEdge in otherEdges)
                {
                    // Every pair of pieces is tested, so the cost grows with the product of both
                    // tessellated piece counts.
                    PlanePoint? uv = IntersectSegments(edge[0], edge[1], otherEdge[0], otherEdge[1]);
                    if (uv == null)
                    {
                        continue;
                    }
                    XYZ xyz = FromPlanePoint(uv.Value, plane);
                    // A crossing at a shared vertex is found from both adjacent pieces; the
                    // IsAlmostEqualTo check keeps it only once.
                    if (!result.Exists(p => p.IsAlmostEqualTo(xyz)))
                    {
                        result.Add(xyz);
                    }
                }
            }
            return result;
        }

        #region 平面坐标
        private static XYZ ProjectToPlane(XYZ point, Plane plane)
        {
            return point - plane.Normal * (point - plane.Origin).DotProduct(plane.Normal);
        }

        private static XYZ PlaneXVec(Plane plane)
        {
            XYZ normal = plane.Normal;
            // BasisZ is used unless the normal is nearly vertical, where BasisX avoids a near-zero
            // cross product. For normal BasisZ this gives U = (0,−1,0) and V = normal × U = +X.
            XYZ reference = Math.Abs(normal.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX;
            return reference.CrossProduct(normal).Normalize();
        }

        private static PlanePoint ToPlanePoint(XYZ point, Plane plane)
        {
            XYZ xVec = PlaneXVec(plane);
            XYZ yVec = plane.Normal.CrossProduct(xVec);
            XYZ d = point - plane.Origin;
            // U and V are the offsets from the plane origin along the two axes; dropping the
            // normal part is the projection.
            return new PlanePoint(d.DotProduct(xVec), d.DotProduct(yVec));
        }

        private static XYZ FromPlanePoint(PlanePoint point, Plane plane)
        {
            XYZ xVec = PlaneXVec(plane);
            XYZ yVec = plane.Normal.CrossProduct(xVec);
            // The axes are rebuilt exactly as in ToPlanePoint, so a point in the plane maps back
            // to itself.
            return plane.Origin + xVec * point.U + yVec * point.V;
        }

        /// <summary>
        /// 每条线按折线分成若干段，各段两端点投影到平面上
        /// </summary>
        private static List<PlanePoint[]> GetEdges(CurveArray curves, Plane plane)
        {
            List<PlanePoint[]> edges = new List<PlanePoint[]>();
            foreach (Curve curve in curves)
            {
                // A line yields its two endpoints, and an arc yields a polyline approximation;
                // each consecutive pair of points becomes one piece.
                IList<XYZ> points = curve.Tessellate();
                for (int i = 1; i < points.Count; i++)
                {
                    edges.Add(new[] { ToPlanePoint(points[i - 1], plane), ToPlanePoint(points[i], plane) });
                }
            }
            return edges;
        }

        private static double DistanceToSegment(PlanePoint p, PlanePoint a, PlanePoint b)
        {
            double du = b.U - a.U, dv = b.V - a.V;
            double lengthSquared = du * du + dv * dv;
            // t is the clamped foot of the perpendicular, and a zero-length piece measures to its
            // single point. For example, a=(0,0), b=(2,0), p=(3,1) gives t=1 and a distance of √2.
            double t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.U - a.U) * du + (p.V - a.V) * dv) / lengthSquared));
            double eu = a.U + t * du - p.U, ev = a.V + t * dv - p.V;
            return Math.Sqrt(eu * eu + ev * ev);
        }

        /// <summary>
        /// 两线段的交点；平行（含共线）或不相交时为 null
        /// </summary>
        private static PlanePoint? IntersectSegments(PlanePoint a1, PlanePoint a2, PlanePoint b1, PlanePoint b2)
        {
            double du = a2.U - a1.U, dv = a2.V - a1.V;
            double eu = b2.U - b1.U, ev = b2.V - b1.V;
            // A near-zero cross product means the pieces are parallel, so collinear overlapping
            // pieces also count as having no intersection.
            double denominator = du * ev - dv * eu;
            if (Math.Abs(denominator) < 1e-12)
            {
                return null;
            }
            // t and s run from 0 to 1 along each piece. For example, (0,0)-(2,0) with (1,−1)-(1,1)
            // gives a denominator of 4, t=s=0.5 and the point (1,0).
            double t = ((b1.U - a1.U) * ev - (b1.V - a1.V) * eu) / denominator;
            double s = ((b1.U - a1.U) * dv - (b1.V - a1.V) * du) / denominator;
            const double eps = 1e-9;
            // The 1e-9 slack keeps touching ends, such as a shared corner, as intersections.
            if (t < -eps || t > 1 + eps || s < -eps || s > 1 + eps)
            {
                return null;
            }
            return new PlanePoint(a1.U + t * du, a1.V + t * dv);
        }

        /// <summary>
        /// 平面上的点（平面坐标）
        /// </summary>
        private struct PlanePoint
        {
            public PlanePoint(double u, double v)
            {
                U = u;
                V = v;
            }

            public double U { get; }
            public double V { get; }
        }
        #endregion
    }
}
