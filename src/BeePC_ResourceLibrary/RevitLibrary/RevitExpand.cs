using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// Revit 对象的扩展：参数与扩展数据读写、单位换算、找面、投影与求交
    /// </summary>
    public static class RevitExpand
    {
        /// <summary>
        /// 找面时位置与法向的容差（约 1 mm）
        /// </summary>
        private const double FaceTolerance = 0.00328;

        #region 参数
        /// <summary>
        /// 读 double 参数（内部单位），参数须存在
        /// </summary>
        public static double ReadParamers(this Element element, string name)
        {
            return element.GetParameters(name).First().AsDouble();
        }

        /// <summary>
        /// 读整数参数，参数须存在
        /// </summary>
        public static int ReadParamersInt(this Element element, string name)
        {
            return element.GetParameters(name).First().AsInteger();
        }

        /// <summary>
        /// 读共享参数的文字值（文字参数取原文，其余取显示值）；没有该参数时为 null
        /// </summary>
        public static string ReadShareParamValue(this Element element, string name)
        {
            Parameter parameter = element.GetParameters(name).FirstOrDefault();
            if (parameter == null)
            {
                return null;
            }
            return parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
        }

        /// <summary>
        /// 读共享参数的文字值，参数名即枚举名
        /// </summary>
        public static string ReadShareParamValue(this Element element, ShareParameterAss name)
        {
            return element.ReadShareParamValue(name.ToString());
        }

        /// <summary>
        /// 给所有同名参数赋值（长度为内部单位）
        /// </summary>
        public static void SetParamValue(this Element element, string name, double value)
        {
            foreach (Parameter parameter in element.GetParameters(name))
            {
                parameter.Set(value);
            }
        }

        public static void SetParamValue(this Element element, string name, int value)
        {
            foreach (Parameter parameter in element.GetParameters(name))
            {
                parameter.Set(value);
            }
        }

        public static void SetParamValue(this Element element, string name, string value)
        {
            foreach (Parameter parameter in element.GetParameters(name))
            {
                parameter.Set(value);
            }
        }

        public static void SetParamValue(this Element element, string name, ElementId value)
        {
            foreach (Parameter parameter in element.GetParameters(name))
            {
                parameter.Set(value);
            }
        }

        /// <summary>
        /// 设置参数在属性栏中是否可见
        /// </summary>
        public static void SetVisibility(Parameter parameter, bool visible)
        {
            InternalDefinition definition = parameter.Definition as InternalDefinition;
            if (definition != null)
            {
                definition.Visible = visible;
            }
        }
        #endregion

        #region 扩展数据
        /// <summary>
        /// 读图元扩展数据，未保存过时为 null
        /// </summary>
        public static string ReadSchemaPFromElement(this Element element, string name)
        {
            return new SchemaEntityOpr(element).GetParm(name);
        }

        /// <summary>
        /// 写图元扩展数据。isNeedTransaction 为 true 时自行开事务（已在事务中则并入当前事务）。
        /// </summary>
        public static void WriteSchemaPToElment(this Element element, string name, string value, bool isNeedTransaction = true)
        {
            SchemaEntityOpr schemaEntityOpr = new SchemaEntityOpr(element);
            schemaEntityOpr.SetParm(name, value);
            if (isNeedTransaction)
            {
                element.Document.InvokeTransaction("写入扩展数据", () => schemaEntityOpr.SaveTo(element));
            }
            else
            {
                schemaEntityOpr.SaveTo(element);
            }
        }
        #endregion

        #region 单位
        /// <summary>
        /// 显示单位（缺省毫米）转内部单位
        /// </summary>
        public static double ConvertToInternalUnits(this double value, DisplayUnitType unit = DisplayUnitType.DUT_MILLIMETERS)
        {
            return UnitUtils.ConvertToInternalUnits(value, unit);
        }

        /// <summary>
        /// 内部单位转显示单位（缺省毫米）
        /// </summary>
        public static double ConvertFromInternalUnits(this double value, DisplayUnitType unit = DisplayUnitType.DUT_MILLIMETERS)
        {
            return UnitUtils.ConvertFromInternalUnits(value, unit);
        }

        /// <summary>
        /// 毫米转内部单位
        /// </summary>
        public static double ConvertToInternalUnits_MilliMeters(this double value)
        {
            return value.ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
        }

        /// <summary>
        /// 内部单位转毫米
        /// </summary>
        public static double ConvertFromInternalUnits_MilliMeters(this double value)
        {
            return value.ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS);
        }

        /// <summary>
        /// 点的毫米坐标转内部单位
        /// </summary>
        public static XYZ ConvertToInternalUnits(this XYZ xyz)
        {
            return new XYZ(xyz.X.ConvertToInternalUnits(), xyz.Y.ConvertToInternalUnits(), xyz.Z.ConvertToInternalUnits());
        }

        /// <summary>
        /// 点的内部单位坐标转毫米
        /// </summary>
        public static XYZ ConvertFromInternalUnits(this XYZ xyz)
        {
            return new XYZ(xyz.X.ConvertFromInternalUnits(), xyz.Y.ConvertFromInternalUnits(), xyz.Z.ConvertFromInternalUnits());
        }

        /// <summary>
        /// 点的毫米坐标转英尺
        /// </summary>
        public static XYZ XYZMMToFeet(this XYZ xyz)
        {
            return new XYZ(xyz.X.MMToFeet(), xyz.Y.MMToFeet(), xyz.Z.MMToFeet());
        }

        /// <summary>
        /// 毫米坐标的直线或圆弧转为英尺
        /// </summary>
        public static Curve CurveMMToFeet(this Curve curve)
        {
            XYZ start = curve.GetEndPoint(0).XYZMMToFeet();
            XYZ end = curve.GetEndPoint(1).XYZMMToFeet();
            if (curve is Arc)
            {
                return Arc.Create(start, end, curve.Evaluate(0.5, true).XYZMMToFeet());
            }
            return Line.CreateBound(start, end);
        }
        #endregion

        #region 点
        /// <summary>
        /// 坐标四舍五入到 digits 位小数
        /// </summary>
        public static XYZ ToRound(this XYZ xyz, int digits)
        {
            return new XYZ(Math.Round(xyz.X, digits), Math.Round(xyz.Y, digits), Math.Round(xyz.Z, digits));
        }

        /// <summary>
        /// 复制一个点
        /// </summary>
        public static XYZ GetCopy(this XYZ xyz)
        {
            return new XYZ(xyz.X, xyz.Y, xyz.Z);
        }

        /// <summary>
        /// 按到 origin 的距离由近到远排序
        /// </summary>
        public static void SortXyzTopt(ref List<XYZ> xyzs, XYZ origin)
        {
            xyzs = xyzs.OrderBy(p => p.DistanceTo(origin)).ToList();
        }
        #endregion

        #region 投影与求交
        /// <summary>
        /// 点在平面上的投影
        /// </summary>
        public static XYZ ProjectPlane(this Plane plane, XYZ xyz)
        {
            return xyz - plane.Normal * plane.Normal.DotProduct(xyz - plane.Origin);
        }

        /// <summary>
        /// 点到平面的距离（非负）
        /// </summary>
        public static double PDisToPlane(this Plane plane, XYZ xyz)
        {
            return Math.Abs(plane.Normal.DotProduct(xyz - plane.Origin));
        }

        /// <summary>
        /// 线段两端投影到平面后的线段
        /// </summary>
        public static Curve ProjectCurvePlane(Plane plane, Line line)
        {
            return Line.CreateBound(plane.ProjectPlane(line.GetEndPoint(0)), plane.ProjectPlane(line.GetEndPoint(1)));
        }

        /// <summary>
        /// 点在直线所在无界直线上的垂足
        /// </summary>
        public static XYZ ProjectXyzToUnBoundLine(Line line, XYZ xyz)
        {
            XYZ origin = line.IsBound ? line.GetEndPoint(0) : line.Origin;
            return origin + line.Direction * line.Direction.DotProduct(xyz - origin);
        }

        /// <summary>
        /// 点在曲线上的最近点
        /// </summary>
        public static XYZ ProjectXYZToCurve(Curve curve, XYZ xyz)
        {
            return curve.Project(xyz).XYZPoint;
        }

        /// <summary>
        /// 两直线的交点；有界直线只在其两端之间相交，平行或不相交时为 null
        /// </summary>
        public static XYZ Intersect_BeePC(this Line line, Line other)
        {
            XYZ p1 = line.IsBound ? line.GetEndPoint(0) : line.Origin;
            XYZ p2 = other.IsBound ? other.GetEndPoint(0) : other.Origin;
            XYZ d1 = line.Direction;
            XYZ d2 = other.Direction;
            XYZ n = d1.CrossProduct(d2);
            double nn = n.DotProduct(n);
            if (nn < 1e-12)
            {
                return null;
            }
            XYZ w = p2 - p1;
            double t1 = w.CrossProduct(d2).DotProduct(n) / nn;
            double t2 = w.CrossProduct(d1).DotProduct(n) / nn;
            XYZ q1 = p1 + d1 * t1;
            XYZ q2 = p2 + d2 * t2;
            if (q1.DistanceTo(q2) > 1e-6)
            {
                return null;
            }
            if (line.IsBound && (t1 < -1e-9 || t1 > line.Length + 1e-9))
            {
                return null;
            }
            if (other.IsBound && (t2 < -1e-9 || t2 > other.Length + 1e-9))
            {
                return null;
            }
            return q1;
        }

        /// <summary>
        /// 直线两端分别向外延长 startLength、endLength（负值为缩短）
        /// </summary>
        public static Curve Extend_BeePC(this Curve curve, double startLength, double endLength)
        {
            XYZ start = curve.GetEndPoint(0);
            XYZ end = curve.GetEndPoint(1);
            XYZ direction = (end - start).Normalize();
            return Line.CreateBound(start - direction * startLength, end + direction * endLength);
        }
        #endregion

        #region 找面
        /// <summary>
        /// 在实例上找法向为 normal（世界坐标）、含点 origin（实例坐标系中的偏移）的平面。
        /// isOnFace 为 true 时点须在面上（约 1 mm 内）；为 false 时点沿法向投影落在面内即可，取最近的面。
        /// 找不到时为 null。
        /// </summary>
        public static Face GetFace_ByFaceNormalAndOrigin(this FamilyInstance fi, XYZ normal, XYZ origin, bool isOnFace = true)
        {
            return FindFace(fi, normal, origin, 1e-9, isOnFace ? FaceTolerance : double.MaxValue);
        }

        /// <summary>
        /// 柱子用：点为柱角坐标系中的偏移，沿法向投影落在侧面内即可
        /// </summary>
        public static Face GetFace_ByFaceNormalAndOrigin_Column(this FamilyInstance fi, XYZ normal, XYZ origin)
        {
            return FindFace(fi, normal, origin, 1e-9, double.MaxValue);
        }

        /// <summary>
        /// 放宽的查找：法向近似相等（约 0.001），点沿法向投影落在面内，取最近的面
        /// </summary>
        public static Face GetFace_ByAlmostNormal_AndAlmostOrigin(this FamilyInstance fi, XYZ normal, XYZ origin)
        {
            return FindFace(fi, normal, origin, 0.001, double.MaxValue);
        }

        /// <summary>
        /// 实例上第一个法向为 normal（世界坐标）的平面
        /// </summary>
        public static Face GetFace_ByFaceNormal(this FamilyInstance fi, XYZ normal)
        {
            Transform transform = fi.GetTotalTransform();
            XYZ localNormal = transform.Inverse.OfVector(normal).Normalize();
            return GetPlanarFaces(fi).Where(p => p.Item1.FaceNormal.IsAlmostEqualTo(p.Item2 ? normal : localNormal)).Select(p => p.Item1).FirstOrDefault();
        }

        private static Face FindFace(FamilyInstance fi, XYZ normal, XYZ origin, double normalTolerance, double maxDistance)
        {
            Transform transform = fi.GetTotalTransform();
            XYZ localNormal = transform.Inverse.OfVector(normal).Normalize();
            XYZ worldOrigin = transform.OfPoint(origin);
            Face result = null;
            double nearest = double.MaxValue;
            foreach (Tuple<PlanarFace, bool> item in GetPlanarFaces(fi))
            {
                PlanarFace face = item.Item1;
                if (!face.FaceNormal.IsAlmostEqualTo(item.Item2 ? normal : localNormal, normalTolerance))
                {
                    continue;
                }
                IntersectionResult projection = face.Project(item.Item2 ? worldOrigin : origin);
                if (projection == null || projection.Distance > maxDistance)
                {
                    continue;
                }
                if (projection.Distance < nearest)
                {
                    nearest = projection.Distance;
                    result = face;
                }
            }
            return result;
        }

        /// <summary>
        /// 实例几何中的全部平面，面带可用于放置的引用。
        /// 族几何（GeometryInstance）中的面在族坐标系中（Item2 为 false）；
        /// 实例被剪切等改动后直接给出的实体在世界坐标中（Item2 为 true）。
        /// </summary>
        private static IEnumerable<Tuple<PlanarFace, bool>> GetPlanarFaces(FamilyInstance fi)
        {
            Options options = new Options { ComputeReferences = true, DetailLevel = ViewDetailLevel.Fine };
            GeometryElement geometry = fi.get_Geometry(options);
            if (geometry == null)
            {
                yield break;
            }
            foreach (GeometryObject obj in geometry)
            {
                if (obj is GeometryInstance geometryInstance)
                {
                    foreach (GeometryObject symbolObj in geometryInstance.SymbolGeometry)
                    {
                        foreach (PlanarFace face in GetPlanarFaces(symbolObj as Solid))
                        {
                            yield return Tuple.Create(face, false);
                        }
                    }
                }
                else
                {
                    foreach (PlanarFace face in GetPlanarFaces(obj as Solid))
                    {
                        yield return Tuple.Create(face, true);
                    }
                }
            }
        }

        private static IEnumerable<PlanarFace> GetPlanarFaces(Solid solid)
        {
            if (solid == null)
            {
                yield break;
            }
            foreach (Face face in solid.Faces)
            {
                if (face is PlanarFace planarFace)
                {
                    yield return planarFace;
                }
            }
        }
        #endregion

        /// <summary>
        /// 实例所在标高：自身的标高，没有时取父构件或主体的标高
        /// </summary>
        public static ElementId GetPCLevelId(this FamilyInstance fi)
        {
            if (fi.LevelId != ElementId.InvalidElementId)
            {
                return fi.LevelId;
            }
            FamilyInstance parent = (fi.SuperComponent ?? fi.Host) as FamilyInstance;
            return parent == null ? ElementId.InvalidElementId : parent.GetPCLevelId();
        }
    }
}
