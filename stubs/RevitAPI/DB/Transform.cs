// Stand-in for the Revit host (Autodesk.Revit.DB): an affine transform held as three basis vectors and an origin.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// p' = Origin + BasisX * p.X + BasisY * p.Y + BasisZ * p.Z.
    /// </summary>
    public class Transform
    {
        public Transform(Transform source)
        {
            BasisX = source.BasisX;
            BasisY = source.BasisY;
            BasisZ = source.BasisZ;
            Origin = source.Origin;
        }

        internal Transform(XYZ basisX, XYZ basisY, XYZ basisZ, XYZ origin)
        {
            BasisX = basisX;
            BasisY = basisY;
            BasisZ = basisZ;
            Origin = origin;
        }

        /// <summary>A new identity transform on each call.</summary>
        public static Transform Identity
        {
            get { return new Transform(XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ, XYZ.Zero); }
        }

        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }
        public XYZ Origin { get; set; }

        /// <summary>Determinant of the basis; negative for a transform that mirrors.</summary>
        internal double Determinant
        {
            get { return BasisX.DotProduct(BasisY.CrossProduct(BasisZ)); }
        }

        public static Transform CreateTranslation(XYZ vector)
        {
            return new Transform(XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ, vector);
        }

        /// <summary>Reflection across the plane: p' = p - 2((p - o)·n)n.</summary>
        public static Transform CreateReflection(Plane plane)
        {
            XYZ n = plane.Normal.Normalize();
            XYZ Reflect(XYZ v) { return v - n * (2 * v.DotProduct(n)); }
            return new Transform(Reflect(XYZ.BasisX), Reflect(XYZ.BasisY), Reflect(XYZ.BasisZ), n * (2 * plane.Origin.DotProduct(n)));
        }

        /// <summary>Rotation by <paramref name="angle"/> (radians, right-handed) about <paramref name="axis"/> through the origin.</summary>
        public static Transform CreateRotation(XYZ axis, double angle)
        {
            return CreateRotationAtPoint(axis, angle, XYZ.Zero);
        }

        /// <summary>Rotation by <paramref name="angle"/> (radians, right-handed) about <paramref name="axis"/> through <paramref name="point"/>.</summary>
        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
        {
            XYZ k = axis.Normalize();
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            XYZ Rotate(XYZ v) { return v * cos + k.CrossProduct(v) * sin + k * (k.DotProduct(v) * (1 - cos)); }
            return new Transform(Rotate(XYZ.BasisX), Rotate(XYZ.BasisY), Rotate(XYZ.BasisZ), point - Rotate(point));
        }

        /// <summary>The same transform with its three basis vectors scaled; the origin stays.</summary>
        public Transform ScaleBasis(double scale)
        {
            return new Transform(BasisX * scale, BasisY * scale, BasisZ * scale, Origin);
        }

        /// <summary>this ∘ right: applies <paramref name="right"/> first, then this transform.</summary>
        public Transform Multiply(Transform right)
        {
            return new Transform(OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ), OfPoint(right.Origin));
        }

        /// <summary>The transform that undoes this one.</summary>
        public Transform Inverse
        {
            get
            {
                double det = Determinant;
                XYZ r0 = BasisY.CrossProduct(BasisZ) / det, r1 = BasisZ.CrossProduct(BasisX) / det, r2 = BasisX.CrossProduct(BasisY) / det;
                return new Transform(new XYZ(r0.X, r1.X, r2.X), new XYZ(r0.Y, r1.Y, r2.Y), new XYZ(r0.Z, r1.Z, r2.Z),
                    -new XYZ(r0.DotProduct(Origin), r1.DotProduct(Origin), r2.DotProduct(Origin)));
            }
        }

        public XYZ OfVector(XYZ v)
        {
            return BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
        }

        public XYZ OfPoint(XYZ p)
        {
            return Origin + OfVector(p);
        }
    }
}
