// Stand-in for the Revit host (Autodesk.Revit.DB): a point or vector in feet, with the vector maths the add-in calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// An immutable point or vector (Revit internal units: feet).
    /// </summary>
    public class XYZ
    {
        /// <summary>Tolerance of <see cref="IsAlmostEqualTo(XYZ)"/>.</summary>
        internal const double Tolerance = 1e-9;

        public static readonly XYZ Zero = new XYZ(0, 0, 0);
        public static readonly XYZ BasisX = new XYZ(1, 0, 0);
        public static readonly XYZ BasisY = new XYZ(0, 1, 0);
        public static readonly XYZ BasisZ = new XYZ(0, 0, 1);

        public XYZ()
        {
        }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ operator +(XYZ a, XYZ b) { return new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static XYZ operator -(XYZ a, XYZ b) { return new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static XYZ operator -(XYZ a) { return new XYZ(-a.X, -a.Y, -a.Z); }
        public static XYZ operator *(XYZ a, double k) { return new XYZ(a.X * k, a.Y * k, a.Z * k); }
        public static XYZ operator *(double k, XYZ a) { return a * k; }
        public static XYZ operator /(XYZ a, double k) { return new XYZ(a.X / k, a.Y / k, a.Z / k); }

        public XYZ Add(XYZ p) { return this + p; }
        public XYZ Negate() { return -this; }

        public double GetLength() { return Math.Sqrt(X * X + Y * Y + Z * Z); }
        public double DotProduct(XYZ p) { return X * p.X + Y * p.Y + Z * p.Z; }
        public XYZ CrossProduct(XYZ p) { return new XYZ(Y * p.Z - Z * p.Y, Z * p.X - X * p.Z, X * p.Y - Y * p.X); }
        public double DistanceTo(XYZ p) { return (this - p).GetLength(); }

        /// <summary>Unit vector of the same direction; a zero vector stays zero.</summary>
        public XYZ Normalize()
        {
            double length = GetLength();
            return length == 0 ? new XYZ(0, 0, 0) : this / length;
        }

        /// <summary>Equal within the default tolerance (1e-9 feet apart).</summary>
        public bool IsAlmostEqualTo(XYZ p) { return IsAlmostEqualTo(p, Tolerance); }

        public bool IsAlmostEqualTo(XYZ p, double tolerance) { return DistanceTo(p) <= tolerance; }

        /// <summary>Angle between the two vectors, 0..π.</summary>
        public double AngleTo(XYZ p)
        {
            double cos = DotProduct(p) / (GetLength() * p.GetLength());
            return Math.Acos(Math.Max(-1, Math.Min(1, cos)));
        }

        /// <summary>Angle from this vector to <paramref name="p"/> counter-clockwise about <paramref name="normal"/>, 0..2π, both projected onto the plane of that normal.</summary>
        public double AngleOnPlaneTo(XYZ p, XYZ normal)
        {
            XYZ n = normal.Normalize();
            XYZ a = this - n * DotProduct(n);
            XYZ b = p - n * p.DotProduct(n);
            double angle = Math.Atan2(a.CrossProduct(b).DotProduct(n), a.DotProduct(b));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public override string ToString()
        {
            return string.Format("({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
        }
    }
}
