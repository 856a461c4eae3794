// Stand-in for the Revit host (Autodesk.Revit.DB): an affine transform held as three basis vectors and an origin.
using System;

namespace Autodesk.Revit.DB
{
    public class Transform
    {
        public Transform(Transform source)
        {
            BasisX = source.BasisX;
            BasisY = source.BasisY;
            BasisZ = source.BasisZ;
            Origin = source.Origin;
        }

        private Transform(XYZ basisX, XYZ basisY, XYZ basisZ, XYZ origin)
        {
            BasisX = basisX;
            BasisY = basisY;
            BasisZ = basisZ;
            Origin = origin;
        }

        public static Transform Identity
        {
            get { return new Transform(XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ, XYZ.Zero); }
        }

        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }
        public XYZ Origin { get; set; }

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

        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
        {
            XYZ k = axis.Normalize();
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            XYZ Rotate(XYZ v) { return v * cos + k.CrossProduct(v) * sin + k * (k.DotProduct(v) * (1 - cos)); }
            return new Transform(Rotate(XYZ.BasisX), Rotate(XYZ.BasisY), Rotate(XYZ.BasisZ), point - Rotate(point));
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
