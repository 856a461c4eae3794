/*
 * Extension methods that compare doubles, WPF points and vectors within a tolerance (1e-6 by
 * default), and that round or project points. A value within the tolerance of the bound always
 * passes the inclusive inequality tests and always fails the strict ones. The point and vector
 * equality tests apply the double test to X and Y separately.
 */
using System;
using System.Windows;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 数值与二维点、向量的容差比较和取整扩展
    /// </summary>
    public static class CommonExpand
    {
        /// <summary>
        /// 默认容差：只吸收浮点误差（如 50.0000001 与 50 视为相等，51 则不等）
        /// </summary>
        public const double DoubleDifValue = 1e-6;

        #region double
        /// <summary>
        /// |a - b| 不大于容差
        /// </summary>
        public static bool IsAlmostEqualTo(this double a, double b, double tolerance = DoubleDifValue)
        {
            // Inclusive: with the default tolerance, 50.0000005 equals 50 but 50.00001 does not.
            return Math.Abs(a - b) <= tolerance;
        }

        /// <summary>
        /// a 比 b 大且超出容差
        /// </summary>
        public static bool IsGreaterThan(this double a, double b, double tolerance = DoubleDifValue)
        {
            // Strict: 50.0000005 is not greater than 50, while 50.00001 is.
            return a - b > tolerance;
        }

        /// <summary>
        /// a 比 b 小且超出容差
        /// </summary>
        public static bool IsLessThan(this double a, double b, double tolerance = DoubleDifValue)
        {
            return b - a > tolerance;
        }

        /// <summary>
        /// a 不大于 b（容差内相等也算）
        /// </summary>
        public static bool IsLessThanEqualTo(this double a, double b, double tolerance = DoubleDifValue)
        {
            return a - b <= tolerance;
        }

        /// <summary>
        /// a 不小于 b（容差内相等也算），b 缺省为 0
        /// </summary>
        public static bool IsGreaterThanEqualTo(this double a, double b = 0, double tolerance = DoubleDifValue)
        {
            // With b left at 0, this checks that a value is non-negative: -5e-7 passes and -2e-6
            // fails.
            return b - a <= tolerance;
        }

        /// <summary>
        /// min ≤ a ≤ max，两端都带容差
        /// </summary>
        public static bool IsBetweenEqualTo(this double a, double min, double max, double tolerance = DoubleDifValue)
        {
            // Both ends use the same tolerance, so with min 0 and max 10 both -5e-7 and 10.0000005
            // are accepted.
            return a.IsGreaterThanEqualTo(min, tolerance) && a.IsLessThanEqualTo(max, tolerance);
        }

        /// <summary>
        /// 四舍五入保留 digits 位小数
        /// </summary>
        public static double ToDouble(this double value, int digits)
        {
            // Math.Round without a MidpointRounding argument rounds halves to even, so 2.5 with 0
            // digits gives 2 and 3.5 gives 4.
            return Math.Round(value, digits);
        }
        #endregion

        /// <summary>
        /// 整数转为 double
        /// </summary>
        public static double ToDbl(this int value)
        {
            return value;
        }

        #region Point / Vector
        /// <summary>
        /// 两点距离
        /// </summary>
        public static double DistanceTo(this Point p, Point other)
        {
            return (p - other).Length;
        }

        /// <summary>
        /// X、Y 各自在容差内相等
        /// </summary>
        public static bool IsAlmostEqualTo(this Point p, Point other, double tolerance = DoubleDifValue)
        {
            // The test is per axis, so the accepted region is a square. A point off by the
            // tolerance in both X and Y still matches, though its distance is about 1.41 times the
            // tolerance.
            return p.X.IsAlmostEqualTo(other.X, tolerance) && p.Y.IsAlmostEqualTo(other.Y, tolerance);
        }

        /// <summary>
        /// 坐标四舍五入到 digits 位小数
        /// </summary>
        public static Point ToRound(this Point p, int digits = 0)
        {
            return new Point(Math.Round(p.X, digits), Math.Round(p.Y, digits));
        }

        /// <summary>
        /// 点到直线 p1p2 的垂足（p1、p2 重合时为 p1）
        /// </summary>
        public static Point GetDropPoint(this Point p, Point p1, Point p2)
        {
            Vector dir = p2 - p1;
            // A zero-length direction would divide by zero below. Here it means p1 and p2
            // coincide.
            if (dir.LengthSquared == 0)
            {
                return p1;
            }
            // t is the dot product over the squared length. For p=(1,1), p1=(0,0), p2=(2,0):
            // dir=(2,0), t=2/4=0.5, so the foot is (1,0). A t outside 0..1 puts the foot beyond
            // the ends, since the line is unbounded.
            double t = Vector.Multiply(p - p1, dir) / dir.LengthSquared;
            return p1 + dir * t;
        }

        /// <summary>
        /// 点在线段 p1p2 上：离直线不超过容差，且垂足落在两端之间（两端各放宽容差）
        /// </summary>
        public static bool IsInLine(this Point p, Point p1, Point p2, double tolerance)
        {
            Vector dir = p2 - p1;
            double length = dir.Length;
            if (length == 0)
            {
                return p.DistanceTo(p1) <= tolerance;
            }
            // After normalising, the dot product is the signed distance along the segment from p1,
            // and the cross product's magnitude is the perpendicular distance.
            dir /= length;
            double along = Vector.Multiply(p - p1, dir);
            double off = Math.Abs(Vector.CrossProduct(dir, p - p1));
            // Example with (0,0)-(2,0) and tolerance 0.1: (1,0.05) is on it, (2.05,0) is on it
            // through the end allowance, and (2.2,0) is not.
            return off <= tolerance && along >= -tolerance && along <= length + tolerance;
        }

        /// <summary>
        /// X、Y 分量各自在容差内相等
        /// </summary>
        public static bool IsAlmostEqualTo(this Vector v, Vector other, double tolerance = DoubleDifValue)
        {
            return v.X.IsAlmostEqualTo(other.X, tolerance) && v.Y.IsAlmostEqualTo(other.Y, tolerance);
        }

        /// <summary>
        /// 平行（同向或反向）：单位化后叉积在容差内为零
        /// </summary>
        public static bool isParallelTo(this Vector v, Vector other)
        {
            // A zero vector counts as parallel to nothing, including another zero vector.
            if (v.Length == 0 || other.Length == 0)
            {
                return false;
            }
            // The cross product of unit vectors is the sine of the angle between them. Opposite
            // directions therefore also count as parallel, and the fixed 1e-6 allows only a tiny
            // angular deviation.
            return Math.Abs(Vector.CrossProduct(v / v.Length, other / other.Length)).IsAlmostEqualTo(0);
        }
        #endregion
    }
}
