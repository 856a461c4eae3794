// Stand-in for the Revit host (Autodesk.Revit.DB): solids as plain lists of planar faces (no geometry kernel), geometry trees and face references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
        internal GeometryObject()
        {
        }
    }

    public enum ViewDetailLevel
    {
        Medium,
        Fine
    }

    public class Options
    {
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Medium;

        /// <summary>Whether the faces of the geometry carry references (needed to place face-based instances).</summary>
        public bool ComputeReferences { get; set; }
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> objects;

        internal GeometryElement(IEnumerable<GeometryObject> objects)
        {
            this.objects = objects.ToList();
        }

        /// <summary>A copy with every solid, curve and instance moved by the transform.</summary>
        public GeometryElement GetTransformed(Transform transform)
        {
            return new GeometryElement(objects.Select(o => Transformed(o, transform)));
        }

        private static GeometryObject Transformed(GeometryObject geometry, Transform transform)
        {
            if (geometry is Solid solid)
            {
                return SolidUtils.CreateTransformed(solid, transform);
            }
            if (geometry is GeometryInstance instance)
            {
                return new GeometryInstance(instance.SymbolGeometry, transform.Multiply(instance.Transform));
            }
            if (geometry is GeometryElement element)
            {
                return element.GetTransformed(transform);
            }
            return ((Curve)geometry).CreateTransformed(transform);
        }

        public IEnumerator<GeometryObject> GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A placed family: its geometry in family coordinates and the placement transform.
    /// </summary>
    public class GeometryInstance : GeometryObject
    {
        private readonly Transform transform;

        internal GeometryInstance(GeometryElement symbolGeometry, Transform transform)
        {
            SymbolGeometry = symbolGeometry;
            this.transform = transform;
        }

        public GeometryElement SymbolGeometry { get; }

        public Transform Transform
        {
            get { return new Transform(transform); }
        }

        public GeometryElement GetSymbolGeometry(Transform transform)
        {
            return SymbolGeometry.GetTransformed(transform);
        }

        /// <summary>The geometry placed in the model (transformed by <see cref="Transform"/>).</summary>
        public GeometryElement GetInstanceGeometry()
        {
            return SymbolGeometry.GetTransformed(transform);
        }
    }

    /// <summary>
    /// A solid bounded by planar faces. The volume comes from the faces (divergence theorem), so the
    /// faces must close the solid and their normals point outwards.
    /// </summary>
    public class Solid : GeometryObject
    {
        private readonly List<Face> faces;

        internal Solid(IEnumerable<Face> faces)
        {
            this.faces = faces.ToList();
        }

        /// <summary>The two corners of a solid made as a box (so that it is written back as one), else null.</summary>
        internal XYZ[] Box { get; private set; }

        public FaceArray Faces
        {
            get { return new FaceArray(faces); }
        }

        /// <summary>V = 1/3 Σ (p·n) A over the faces.</summary>
        public double Volume
        {
            get { return faces.OfType<PlanarFace>().Sum(f => f.Origin.DotProduct(f.FaceNormal) * f.Area) / 3; }
        }

        /// <summary>A box solid between two opposite corners (axis-aligned).</summary>
        internal static Solid CreateBox(XYZ min, XYZ max)
        {
            XYZ P(double x, double y, double z) { return new XYZ(x, y, z); }
            double x0 = Math.Min(min.X, max.X), y0 = Math.Min(min.Y, max.Y), z0 = Math.Min(min.Z, max.Z);
            double x1 = Math.Max(min.X, max.X), y1 = Math.Max(min.Y, max.Y), z1 = Math.Max(min.Z, max.Z);
            return new Solid(new[]
            {
                new PlanarFace(-XYZ.BasisZ, new[] { new[] { P(x0, y0, z0), P(x0, y1, z0), P(x1, y1, z0), P(x1, y0, z0) } }),
                new PlanarFace(XYZ.BasisZ, new[] { new[] { P(x0, y0, z1), P(x1, y0, z1), P(x1, y1, z1), P(x0, y1, z1) } }),
                new PlanarFace(-XYZ.BasisY, new[] { new[] { P(x0, y0, z0), P(x1, y0, z0), P(x1, y0, z1), P(x0, y0, z1) } }),
                new PlanarFace(XYZ.BasisY, new[] { new[] { P(x0, y1, z0), P(x0, y1, z1), P(x1, y1, z1), P(x1, y1, z0) } }),
                new PlanarFace(-XYZ.BasisX, new[] { new[] { P(x0, y0, z0), P(x0, y0, z1), P(x0, y1, z1), P(x0, y1, z0) } }),
                new PlanarFace(XYZ.BasisX, new[] { new[] { P(x1, y0, z0), P(x1, y1, z0), P(x1, y1, z1), P(x1, y0, z1) } })
            }) { Box = new[] { min, max } };
        }

        internal IEnumerable<XYZ> Vertices
        {
            get { return faces.OfType<PlanarFace>().SelectMany(f => f.Loops.SelectMany(l => l)); }
        }

        /// <summary>A copy whose faces carry references to face i of solid <paramref name="solidIndex"/> of the element.</summary>
        internal Solid WithReferences(ElementId elementId, int solidIndex)
        {
            return new Solid(faces.Select((f, i) => f.WithReference(new Reference(elementId, solidIndex, i)))) { Box = Box };
        }

        internal Solid Transformed(Transform transform)
        {
            return new Solid(faces.Select(f => f.Transformed(transform)));
        }

        internal Face GetFace(int index)
        {
            return faces[index];
        }
    }

    public static class SolidUtils
    {
        public static Solid CreateTransformed(Solid solid, Transform transform)
        {
            return solid.Transformed(transform);
        }
    }

    public enum BooleanOperationsType
    {
        Union
    }

    public static class BooleanOperationsUtils
    {
        /// <summary>
        /// Union of two solids that do not overlap (their boxes meet at most on their boundary): a solid
        /// with the faces of both. Overlapping solids need a geometry kernel, which the stand-in lacks: it
        /// throws, as Revit does when a boolean operation fails.
        /// </summary>
        public static Solid ExecuteBooleanOperation(Solid solid0, Solid solid1, BooleanOperationsType booleanType)
        {
            XYZ[] a = solid0.Vertices.ToArray(), b = solid1.Vertices.ToArray();
            bool Apart(Func<XYZ, double> c)
            {
                return a.Max(c) <= b.Min(c) + XYZ.Tolerance || b.Max(c) <= a.Min(c) + XYZ.Tolerance;
            }
            if (a.Length > 0 && b.Length > 0 && !Apart(p => p.X) && !Apart(p => p.Y) && !Apart(p => p.Z))
            {
                throw new InvalidOperationException("Failed to perform the Boolean operation: the stand-in cannot unite overlapping solids.");
            }
            return new Solid(solid0.Faces.Cast<Face>().Concat(solid1.Faces.Cast<Face>()));
        }
    }

    /// <summary>
    /// Names a face of an element's geometry: face <see cref="FaceIndex"/> of solid <see cref="SolidIndex"/>.
    /// </summary>
    public class Reference
    {
        internal Reference(ElementId elementId, int solidIndex, int faceIndex)
        {
            ElementId = elementId;
            SolidIndex = solidIndex;
            FaceIndex = faceIndex;
        }

        public ElementId ElementId { get; }

        /// <summary>The picked point of a picked reference; null for a reference to geometry.</summary>
        public XYZ GlobalPoint
        {
            get { return null; }
        }

        internal int SolidIndex { get; }
        internal int FaceIndex { get; }
    }

    public abstract class Face : GeometryObject
    {
        internal Face()
        {
        }

        public Reference Reference { get; internal set; }

        /// <summary>The boundary loops; the first is the outer one.</summary>
        public abstract EdgeArrayArray EdgeLoops { get; }

        /// <summary>The foot of the point on the face, or null when it falls outside the face.</summary>
        public abstract IntersectionResult Project(XYZ point);

        internal abstract Face WithReference(Reference reference);

        internal abstract Face Transformed(Transform transform);
    }

    /// <summary>
    /// A planar face bounded by polygon loops (lists of vertices; the first loop is the outer boundary).
    /// </summary>
    public class PlanarFace : Face
    {
        internal readonly List<List<XYZ>> Loops;

        internal PlanarFace(XYZ normal, IEnumerable<IEnumerable<XYZ>> loops)
        {
            FaceNormal = normal.Normalize();
            Loops = loops.Select(l => l.ToList()).ToList();
        }

        public XYZ FaceNormal { get; }

        /// <summary>A point of the face's plane (the first vertex).</summary>
        public XYZ Origin
        {
            get { return Loops[0][0]; }
        }

        /// <summary>Area of the outer loop less the inner loops.</summary>
        internal double Area
        {
            get { return Loops.Select((l, i) => (i == 0 ? 1 : -1) * Math.Abs(LoopArea(l).DotProduct(FaceNormal))).Sum(); }
        }

        private static XYZ LoopArea(List<XYZ> loop)
        {
            XYZ sum = XYZ.Zero;
            for (int i = 0; i < loop.Count; i++)
            {
                sum += loop[i].CrossProduct(loop[(i + 1) % loop.Count]);
            }
            return sum / 2;
        }

        public override EdgeArrayArray EdgeLoops
        {
            get
            {
                return new EdgeArrayArray(Loops.Select(l => new EdgeArray(Enumerable.Range(0, l.Count)
                    .Where(i => l[i].DistanceTo(l[(i + 1) % l.Count]) > XYZ.Tolerance)
                    .Select(i => new Edge(Line.CreateBound(l[i], l[(i + 1) % l.Count]))))));
            }
        }

        public override IntersectionResult Project(XYZ point)
        {
            XYZ foot = point - FaceNormal * (point - Origin).DotProduct(FaceNormal);
            // Even-odd count of loop edges crossed by a ray from the foot along u (in the face's plane, u/v axes);
            // a foot on an edge counts as inside.
            XYZ u = Loops[0].Select(p => p - Origin).FirstOrDefault(d => d.GetLength() > XYZ.Tolerance)?.Normalize() ?? XYZ.BasisX;
            XYZ v = FaceNormal.CrossProduct(u);
            bool inside = false;
            foreach (List<XYZ> loop in Loops)
            {
                for (int i = 0; i < loop.Count; i++)
                {
                    XYZ a = loop[i], b = loop[(i + 1) % loop.Count];
                    if (a.DistanceTo(b) > XYZ.Tolerance && Line.CreateBound(a, b).Distance(foot) <= 1e-9)
                    {
                        return new IntersectionResult(foot, point.DistanceTo(foot));
                    }
                    double av = (a - foot).DotProduct(v), bv = (b - foot).DotProduct(v);
                    if ((av > 0) != (bv > 0) && (a - foot).DotProduct(u) + ((b - a).DotProduct(u)) * (0 - av) / (bv - av) > 0)
                    {
                        inside = !inside;
                    }
                }
            }
            return inside ? new IntersectionResult(foot, point.DistanceTo(foot)) : null;
        }

        internal override Face WithReference(Reference reference)
        {
            return new PlanarFace(FaceNormal, Loops) { Reference = reference };
        }

        internal override Face Transformed(Transform transform)
        {
            return new PlanarFace(transform.OfVector(FaceNormal), Loops.Select(l => l.Select(transform.OfPoint))) { Reference = Reference };
        }
    }

    public class FaceArray : IEnumerable
    {
        private readonly List<Face> items;

        internal FaceArray(IEnumerable<Face> faces)
        {
            items = faces.ToList();
        }

        public int Size
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class Edge : GeometryObject
    {
        private readonly Curve curve;

        internal Edge(Curve curve)
        {
            this.curve = curve;
        }

        public Curve AsCurve()
        {
            return curve.Clone();
        }
    }

    public class EdgeArray : IEnumerable
    {
        private readonly List<Edge> items;

        internal EdgeArray(IEnumerable<Edge> edges)
        {
            items = edges.ToList();
        }

        public int Size
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class EdgeArrayArray : IEnumerable
    {
        private readonly List<EdgeArray> items;

        internal EdgeArrayArray(IEnumerable<EdgeArray> loops)
        {
            items = loops.ToList();
        }

        public int Size
        {
            get { return items.Count; }
        }

        /// <summary>Both <c>loops[i]</c> and <c>loops.get_Item(i)</c> are used by callers.</summary>
        [IndexerName("Loop")]
        public EdgeArray this[int index]
        {
            get { return items[index]; }
        }

        public EdgeArray get_Item(int index)
        {
            return items[index];
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
