// Stand-in for the Revit host (Autodesk.Revit.DB): a point or vector in feet, with the vector maths the add-in calls.
using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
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

        public double this[int index]
        {
            get { return index == 0 ? X : index == 1 ? Y : Z; }
        }

        public static XYZ operator +(XYZ a, XYZ b) { return new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static XYZ operator -(XYZ a, XYZ b) { return new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static XYZ operator -(XYZ a) { return new XYZ(-a.X, -a.Y, -a.Z); }
        public static XYZ operator *(XYZ a, double k) { return new XYZ(a.X * k, a.Y * k, a.Z * k); }
        public static XYZ operator *(double k, XYZ a) { return a * k; }
        public static XYZ operator /(XYZ a, double k) { return new XYZ(a.X / k, a.Y / k, a.Z / k); }

        public XYZ Add(XYZ p) { return this + p; }
        public XYZ Subtract(XYZ p) { return this - p; }
        public XYZ Multiply(double k) { return this * k; }
        public XYZ Divide(double k) { return this / k; }
        public XYZ Negate() { return -this; }

        public double GetLength() { return Math.Sqrt(X * X + Y * Y + Z * Z); }
        public double DotProduct(XYZ p) { return X * p.X + Y * p.Y + Z * p.Z; }
        public XYZ CrossProduct(XYZ p) { return new XYZ(Y * p.Z - Z * p.Y, Z * p.X - X * p.Z, X * p.Y - Y * p.X); }
        public double DistanceTo(XYZ p) { return (this - p).GetLength(); }

        public XYZ Normalize()
        {
            double length = GetLength();
            return length == 0 ? new XYZ(0, 0, 0) : this / length;
        }

        public bool IsZeroLength() { return GetLength() == 0; }

        public bool IsUnitLength() { return Math.Abs(GetLength() - 1) < 1e-9; }

        public bool IsAlmostEqualTo(XYZ p) { return IsAlmostEqualTo(p, 1e-9); }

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
