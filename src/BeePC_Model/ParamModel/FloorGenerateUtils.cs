/*
 * Extension helpers that pull solids and upward-facing planar faces out of Revit element geometry,
 * and turn a face's first edge loop into BeeLine segments or a Geometry after converting from
 * internal units. The element-level GetTopFaces reads fine-detail geometry, collects solids
 * through the recursive GetSolids overloads, and keeps planar faces whose normal is almost +Z. The
 * GetSolids overload that takes a transform walks nested instances and composes their transforms,
 * so symbol solids come out placed in model space. Two small helpers copy a curve loop into a
 * CurveArray and union two solids, giving null when the Boolean operation throws.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace BeePC_Model.ParamModel
{
    public static class FloorGenerateUtils
    {
        /// <summary>
        /// Only the first edge loop is read, so any other loops on the face are ignored; each edge
        /// is converted from internal units and kept as a BeeLine, and edges that are neither lines
        /// nor arcs are dropped.
        /// </summary>
        public static List<BeeLine> GetLines(this Autodesk.Revit.DB.Face face)
        {
            List<BeeLine> lines = new List<BeeLine>();

            foreach (Autodesk.Revit.DB.Edge edge in face.EdgeLoops[0])
            {
                Curve curve = edge.AsCurve();
                Autodesk.Revit.DB.Line line = curve as Autodesk.Revit.DB.Line;
                if (line != null)
                {
                    BeeLine resultline = new BeeLine(RevitExpand.ConvertFromInternalUnits(line.GetEndPoint(0)),
                        RevitExpand.ConvertFromInternalUnits(line.GetEndPoint(1)));
                    lines.Add(resultline);
                }
                else
                {
                    Autodesk.Revit.DB.Arc arc = curve as Arc;
                    if (arc != null)
                    {
                        // An arc is reduced to the straight segment between its two end points, so
                        // its bulge is lost; the "arc" tag is the only way a caller can tell this
                        // segment from a true line.
                        BeeLine resultline = new BeeLine(RevitExpand.ConvertFromInternalUnits(arc.GetEndPoint(0)),
                        RevitExpand.ConvertFromInternalUnits(arc.GetEndPoint(1)));
                        resultline.Tag = "arc";
                        lines.Add(resultline);
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// 获取顶面
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static List<Autodesk.Revit.DB.Face> GetTopFaces(this Autodesk.Revit.DB.Element element)
        {
            List<Solid> solids = element.get_Geometry(new Options() { DetailLevel = ViewDetailLevel.Fine }).GetSolids();
            // Solids with no faces are skipped.
            var opsolids = solids.Where(s => s.Faces.Size > 0);
            // With no usable solid the result is an empty list, not null.
            if(opsolids.Count() == 0)
            {
                return new List<Autodesk.Revit.DB.Face>();
            }
            List<Autodesk.Revit.DB.Face> result = new List<Autodesk.Revit.DB.Face>();
            foreach (Solid solid in opsolids)
            {
                List<Autodesk.Revit.DB.Face> faces = solid.GetTopFaces();
                if (faces.Count > 0)
                {
                    result.AddRange(faces);
                }
            }
            return result;
        }


        public static List<Autodesk.Revit.DB.Face> GetTopFaces(this Solid solid)
        {
            List<Autodesk.Revit.DB.Face> result = new List<Autodesk.Revit.DB.Face>();
            foreach (Autodesk.Revit.DB.Face face in solid.Faces)
            {
                PlanarFace pf = face as PlanarFace;
                if (pf == null)
                {
                    continue;
                }
                else
                {
                    // Only planar faces whose normal is almost exactly +Z are kept, so curved,
                    // sloped, vertical and downward faces are all skipped.
                    if (pf.FaceNormal.IsAlmostEqualTo(XYZ.BasisZ))
                    {
                        result.Add(pf);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Same collection as the element overload, but it starts from any geometry object, and
        /// faceless solids are not filtered first; they simply yield no faces.
        /// </summary>
        public static List<Autodesk.Revit.DB.Face> GetTopFaces(this GeometryObject geoele)
        {
            List<Solid> solids = geoele.GetSolids();

            List<Autodesk.Revit.DB.Face> result = new List<Autodesk.Revit.DB.Face>();

            foreach (Solid solid in solids)
            {
                List<Autodesk.Revit.DB.Face> faces = solid.GetTopFaces();
                if (faces.Count > 0)
                {
                    result.AddRange(faces);
                }
            }
            return result;
        }



        /// <summary>
        /// Recurses through geometry elements and instances; objects of any other type, such as
        /// curves or meshes, add nothing.
        /// </summary>
        public static List<Solid> GetSolids(this Autodesk.Revit.DB.GeometryObject geoobj)
        {
            List<Solid> result = new List<Solid>();
            if (geoobj is Solid)
            {
                Solid solid = geoobj as Solid;
                result.Add(solid);
            }
            else if (geoobj is GeometryInstance)
            {
                GeometryInstance instance = geoobj as GeometryInstance;

                // Instance geometry is read, so solids come back placed in the model.
                foreach (GeometryObject subobj in instance.GetInstanceGeometry())
                {
                    result.AddRange(subobj.GetSolids());
                }
            }
            else if (geoobj is GeometryElement)
            {

                foreach (GeometryObject subobj in geoobj as GeometryElement)
                {
                    result.AddRange(subobj.GetSolids());
                }
            }

            return result;
        }

        public static List<Solid> GetSolids(this Autodesk.Revit.DB.GeometryObject geoobj,Autodesk.Revit.DB.Transform trs)
        {
            List<Solid> result = new List<Solid>();
            if (geoobj is Solid)
            {
                Solid solid = geoobj as Solid;
                // The transform is applied only when one is given and it is not the Identity
                // object, which spares a copy in the common untransformed case.
                if (trs != null && trs != Autodesk.Revit.DB.Transform.Identity)
                {
                    solid = SolidUtils.CreateTransformed(solid, trs);
                }
                result.Add(solid);
            }
            else if (geoobj is GeometryInstance)
            {
                GeometryInstance instance = geoobj as GeometryInstance;
                // Solids inside an instance are placed with the instance's own transform,
                // combined with any transform passed in for this call.
                Autodesk.Revit.DB.Transform matrix = trs != null ? trs.Multiply(instance.Transform) : instance.Transform;
              
                // Symbol geometry is in the family's own coordinates, which is why the composed
                // matrix must be passed down rather than the incoming one.
                foreach (GeometryObject subobj in instance.SymbolGeometry)
                {
                    result.AddRange(subobj.GetSolids(matrix));
                }
            }
            else if (geoobj is GeometryElement)
            {
                
                foreach (GeometryObject subobj in geoobj as GeometryElement)
                {
                    // A geometry element has no transform of its own, so the incoming one is
                    // passed on unchanged.
                    result.AddRange(subobj.GetSolids(trs));
                }
            }

            return result;
        }


        /// <summary>
        /// 获取实例的所有实体
        /// </summary>
        /// <param name="element"></param>
        /// <param name="Original"></param>
        /// <returns></returns>
        public static List<GeometryObject> GetSolids(this Element element,bool Original = false)
        {
            // Returns solids typed as GeometryObject; with Original set on a family instance, the
            // unmodified family geometry is used and moved into place by the instance's total
            // transform, otherwise the element's current fine-detail geometry is read.
            List<GeometryObject> result = new List<GeometryObject>();
            FamilyInstance instance = element as FamilyInstance;
            GeometryElement geoele = null;
            if (instance != null && Original)
            {
                geoele = instance.GetOriginalGeometry(new Options() { DetailLevel = ViewDetailLevel.Fine }).GetTransformed(instance.GetTotalTransform());
            }
            else
            {
                geoele = element.get_Geometry(new Options() { DetailLevel = ViewDetailLevel.Fine });
            }
            foreach (GeometryObject geoobj in geoele)
            {
                // Starting from Identity means each instance met below contributes only its own
                // transform.
                result.AddRange(geoobj.GetSolids(Autodesk.Revit.DB.Transform.Identity));
            }
            return result;
        }

        public static CurveArray ToCurveArray(this CurveLoop curveloop)
        {

            Autodesk.Revit.DB.CurveArray curves = new CurveArray();
            // Curves are appended in loop order; the array does not check that they join up.
            foreach (Curve curve in curveloop)
            {
                curves.Append(curve);
            }

            return curves;
        }

        /// <summary>
        /// 合并实体
        /// </summary>
        /// <param name="src"></param>
        /// <param name="solid"></param>
        /// <returns></returns>
        public static Solid MergeSolid(this Solid src, Solid solid)
        {
            Solid newsolid = null;
            try
            {
                // Any exception from the union is swallowed and reported as null, so callers must
                // check the result before use.
                newsolid = BooleanOperationsUtils.ExecuteBooleanOperation(src, solid, BooleanOperationsType.Union);
            }
            catch (Exception)
            {
                newsolid = null;
            }

            return newsolid;
        }

        /// <summary>
        /// Builds a flat Geometry from the face's first edge loop; unlike GetLines, arcs and other
        /// non-line edges are skipped here.
        /// </summary>
        public static Geometry GetGeometry(this Autodesk.Revit.DB.Face face)
        {
          
            List<BeeLine> beelines = new List<BeeLine>();
            EdgeArray curvelop = face.EdgeLoops[0];
            foreach (Autodesk.Revit.DB.Edge edge in curvelop)
            {
                Autodesk.Revit.DB.Line line = edge.AsCurve() as Autodesk.Revit.DB.Line;
                if (line != null)
                {
                    var pt1 = CADOperationUtils.ToPoint(line.GetEndPoint(0).ConvertFromInternalUnits());
                    var pt2 = CADOperationUtils.ToPoint(line.GetEndPoint(1).ConvertFromInternalUnits());
                    // Each end point is converted from internal units, passed through
                    // CADOperationUtils.ToPoint, and given Z = 0, so the outline is projected onto
                    // the XY plane.
                    beelines.Add(new BeeLine(new XYZ(pt1.X, pt1.Y, 0), new XYZ(pt2.X, pt2.Y, 0)));
                }
            }


            // The segments go through LineTools.LinesArrange before being turned into a Geometry.
            LineTools.LinesArrange(beelines);

            return LineTools.ToGeometry<BeeLine>(beelines);
        }

    }
}
