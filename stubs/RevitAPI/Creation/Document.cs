// Stand-in for the Revit host (Autodesk.Revit.Creation): places family instances and floors in the in-memory document.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document document;

        internal Document(DB.Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Face-based placement: the instance's Z axis is the face normal, its X axis (hand) the reference
        /// direction laid onto the face, its origin the location projected onto the face; the face's element is the host.
        /// </summary>
        public FamilyInstance NewFamilyInstance(Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
        {
            Element host = reference == null ? null : document.GetElement(reference.ElementId);
            PlanarFace face = host?.GetModelFace(reference);
            if (face == null)
            {
                throw new ArgumentException("The reference does not name a face of an element in the document.");
            }
            XYZ normal = face.FaceNormal;
            XYZ hand = referenceDirection - normal * referenceDirection.DotProduct(normal);
            if (hand.GetLength() <= 1e-9)
            {
                throw new ArgumentException("The reference direction is perpendicular to the face.");
            }
            hand = hand.Normalize();
            XYZ origin = location - normal * (location - face.Origin).DotProduct(normal);
            return Place(symbol, new Transform(hand, normal.CrossProduct(hand), normal, origin), host.LevelId, host.Id);
        }

        /// <summary>Places the instance on the level; the location's Z is the offset from the level.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            return Place(symbol, Transform.CreateTranslation(location + XYZ.BasisZ * level.Elevation), level.Id, ElementId.InvalidElementId);
        }

        /// <summary>Places the instance at the location, on no level.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType)
        {
            return Place(symbol, Transform.CreateTranslation(location), ElementId.InvalidElementId, ElementId.InvalidElementId);
        }

        private FamilyInstance Place(FamilySymbol symbol, Transform transform, ElementId levelId, ElementId hostId)
        {
            if (symbol == null || symbol.Document != document || !symbol.IsValidObject)
            {
                throw new ArgumentException("The family type is not in the document.");
            }
            FamilyInstance instance = new FamilyInstance { symbolId = symbol.Id, transform = transform, levelId = levelId, hostId = hostId };
            instance.parameters = symbol.Family.instanceParameters.Select(p => p.CopyFor(instance)).ToList();
            document.AddElement(instance);
            instance.AddLevelParameter();
            return instance;
        }

        /// <summary>
        /// A floor of the type on the level with the profile as boundary. A profile that is not one closed
        /// loop posts the error "楼板绘制无效" (deleting the floor resolves it).
        /// </summary>
        public Floor NewFloor(CurveArray profile, FloorType floorType, Level level, bool structural)
        {
            Floor floor = new Floor { typeId = floorType.Id, levelId = level.Id };
            floor.parameters.Add(new Parameter(floor, "自标高的高度偏移", StorageType.Double, 0.0, BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM));
            floor.parameters.Add(new Parameter(floor, "结构", StorageType.Integer, structural ? 1 : 0, BuiltInParameter.INVALID));
            document.AddElement(floor);
            if (!IsClosedLoop(profile.Cast<Curve>().ToList()))
            {
                document.PostFailure(new FailureMessageAccessor(new FailureDefinitionId(new Guid("7b1ab6f2-3a4c-4c8e-9d5e-2f0c1b9a6e11")), FailureSeverity.Error,
                    "楼板绘制无效：边界线未形成一个闭合环。", "删除图元", new[] { floor.Id }));
            }
            return floor;
        }

        /// <summary>Every end point meets exactly one other curve end, and the curves form one loop.</summary>
        private static bool IsClosedLoop(List<Curve> curves)
        {
            if (curves.Count == 0 || curves.Any(c => !c.IsBound))
            {
                return false;
            }
            List<Curve> rest = curves.Skip(1).ToList();
            XYZ start = curves[0].GetEndPoint(0), end = curves[0].GetEndPoint(1);
            while (rest.Count > 0)
            {
                Curve next = rest.FirstOrDefault(c => c.GetEndPoint(0).IsAlmostEqualTo(end, Curve.IntersectTolerance) || c.GetEndPoint(1).IsAlmostEqualTo(end, Curve.IntersectTolerance));
                if (next == null)
                {
                    return false;
                }
                end = next.GetEndPoint(0).IsAlmostEqualTo(end, Curve.IntersectTolerance) ? next.GetEndPoint(1) : next.GetEndPoint(0);
                rest.Remove(next);
            }
            return end.IsAlmostEqualTo(start, Curve.IntersectTolerance);
        }
    }
}
