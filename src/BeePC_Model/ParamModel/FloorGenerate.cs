/*
 * Builds Revit floors automatically from the top faces of selected beams, columns and walls. Each
 * element's top faces become a 2D outline (BeeFace), outlines that cross are linked, and a
 * depth-limited search over those links collects closed rings of faces (BeeFaces). Each ring
 * becomes a floor boundary: one crossing point is picked per consecutive face pair, detour points
 * are inserted along face edges, column corners can be squared off, and every vertex is pushed
 * outward by the model's ShelveLength. Candidate rings gather in one shared BeeFacesCollection,
 * filled under a lock, and are filtered by size, validity and containment. One transaction per
 * ring then creates the floor inside a transaction group, while crossing results are cached in
 * static dictionaries keyed by face IDs.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using Point = System.Windows.Point;

namespace BeePC_Model.ParamModel
{
    public class FloorGenerate
    {
        /// <summary>
        /// Failure preprocessor attached to each floor transaction. It drops warnings and resolves
        /// certain errors by deleting the failing elements so the commit can go through.
        /// </summary>
        public class BeeFaceFailureHandler : IFailuresPreprocessor
        {
            /// <summary>
            /// Holds the description of the last failure message visited, or "Unknown Error" when
            /// that text could not be read; ErrorSeverity holds that message's severity name. Both
            /// start empty.
            /// </summary>
            public string ErrorMessage { get; set; }
            public string ErrorSeverity { get; set; }
            public BeeFaceFailureHandler()
            {
                ErrorMessage = "";
                ErrorSeverity = "";
            }

            /// <summary>
            /// Walks the failure messages in order and deletes warnings as it goes. A non-warning
            /// whose text contains one of the three listed fragments is resolved by deleting
            /// elements, and the method returns ProceedWithCommit at once, so later messages are
            /// not visited. Any exception while reading or resolving a message is swallowed. When
            /// no such error is met the result is Continue, which leaves the remaining failures to
            /// the transaction's normal processing.
            /// </summary>
            public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
            {
                IList<FailureMessageAccessor> fmas = failuresAccessor.GetFailureMessages();

                foreach (FailureMessageAccessor fma in fmas)
                {
                    FailureDefinitionId fdi = fma.GetFailureDefinitionId();

                    try
                    {
                        ErrorMessage = fma.GetDescriptionText();
                    }
                    catch
                    {
                        ErrorMessage = "Unknown Error";
                    }

                    try
                    {
                        FailureSeverity fs = fma.GetSeverity();
                        ErrorSeverity = fs.ToString();
                        if (fs == FailureSeverity.Warning)
                        {
                            string optionA = fma.GetDefaultResolutionCaption();
                            failuresAccessor.DeleteWarning(fma);
                        }
                        else if (ErrorMessage.Contains("线太短") || ErrorMessage.Contains("不能进行拉伸") || ErrorMessage.Contains("楼板绘制无效"))
                        {
                            // The resolution type must be set on the message before
                            // ResolveFailure, which applies the resolution currently chosen for
                            // it.
                            fma.SetCurrentResolutionType(FailureResolutionType.DeleteElements);
                            failuresAccessor.ResolveFailure(fma);
                            return FailureProcessingResult.ProceedWithCommit;
                        }
                    }
                    catch (Exception e)
                    { }
                }
                return FailureProcessingResult.Continue;
            }

            [Description("这个方法用在事务开始前，在FailureHandler初始化后调用")]
            public static void SetFailedHandlerBeforeTransaction(IFailuresPreprocessor failureHandler, Transaction transaction)
            {
                // Reads the transaction's failure handling options, attaches the preprocessor and
                // writes the options back onto the transaction. CreateFloor calls it on every new
                // transaction just before Start.
                FailureHandlingOptions failOption = transaction.GetFailureHandlingOptions();
                failOption.SetFailuresPreprocessor(failureHandler);
                transaction.SetFailureHandlingOptions(failOption);
            }
        }

        /// <summary>
        /// Supplies the level, floor type, cut-angle flag, shelve length, edge radius, level offset
        /// and FloorIndex read by CreateFloor and GetLinkeFacesEx2.
        /// </summary>
        private FloorAutoModel _model;

        /// <summary>
        /// Depth limit for the ring search; the public CreateFloor overloads overwrite it with 15
        /// when a click point is given and 12 otherwise. With limit d a ring holds at most d + 1
        /// faces, for example 13 faces for 12.
        /// </summary>
        private int MaxIndex = 12;
        /// <summary>
        /// Largest width or height, in the units of the face points, that a ring's border points
        /// may span before RemoveOutAreaFace drops the ring.
        /// </summary>
        private int MaxArea = 12000;
        /// <summary>
        /// Shared result set of candidate rings. Parallel calls of GetLinkeFacesEx add to it under
        /// lock(this), and CreateFloor clears it at the start of every search pass.
        /// </summary>
        private BeeFacesCollection _faceresult;

        /// <summary>
        /// Level elevation in millimetres plus the model's LevelOffset; it is the Z of every
        /// outline point before conversion back to internal units.
        /// </summary>
        private double _Elevation;
        private bool _containXYZ;
        private XYZ _mousexyz;
        /// <summary>
        /// Start of the current search pass. GetLinkeFacesEx stops expanding once the elapsed
        /// seconds exceed _MaxTime, and CreateFloor uses the same comparison to abandon the run.
        /// </summary>
        private DateTime _StartTime;
        private int _MaxTime;
        public FloorGenerate(FloorAutoModel model)
        {
            _model = model;
        }

        /// <summary>
        /// Click-point mode converts the point with the same ConvertFromInternalUnits call as the
        /// face geometry, so both use the same coordinates, and uses the deeper limit of 15.
        /// </summary>
        public void CreateFloor(Document doc, IEnumerable<Element> elements, XYZ xyz)
        {
            MaxIndex = 15;
            CreateFloor(doc, elements, true, xyz.ConvertFromInternalUnits());
        }

        /// <summary>
        /// Whole-selection mode has no click point and a depth limit of 12, and rings are searched
        /// from every face in parallel.
        /// </summary>
        public void CreateFloor(Document doc, IEnumerable<Element> elements)
        {
            MaxIndex = 12;
            CreateFloor(doc, elements, false, null);
        }
        /// <summary>
        /// Kind of element an outline came from. Column outlines are kept apart in containment,
        /// merging and corner handling, and Combine marks an outline merged by CombineFaces.
        /// </summary>
        private enum BeeFaceTypes
        {
            Beam,
            Column,
            Wall,
            Combine
        }

        /// <summary>
        /// One straight edge of an outline, kept in two forms: XYZ1/XYZ2 are the converted 3D ends
        /// and P1/P2 the rounded 2D ends that all plane tests use. LineFace points back to the
        /// outline that owns the edge.
        /// </summary>
        private class BeeLine
        {
            public BeeLine(XYZ xyz1, XYZ xyz2, BeeFace lineFace)
            {
                XYZ1 = xyz1;
                XYZ2 = xyz2;
                P1 = new Point(xyz1.X, xyz1.Y).ToRound();
                P2 = new Point(xyz2.X, xyz2.Y).ToRound();
                LineFace = lineFace;
            }
            public BeeFace LineFace { get; protected set; }
            public XYZ XYZ1 { get; protected set; }
            public XYZ XYZ2 { get; protected set; }

            public Point P1 { get; protected set; }

            public Point P2 { get; protected set; }

            /// <summary>
            /// Moves both ends in plan, keeps each end's old Z, and refreshes the rounded 2D ends
            /// to match.
            /// </summary>
            public void UpdatePoints(XYZ xyz1, XYZ xyz2)
            {
                XYZ1 = new XYZ(xyz1.X, xyz1.Y, XYZ1.Z);
                XYZ2 = new XYZ(xyz2.X, xyz2.Y, XYZ2.Z);
                P1 = new Point(xyz1.X, xyz1.Y).ToRound();
                P2 = new Point(xyz2.X, xyz2.Y).ToRound();
            }
            /// <summary>
            /// 平行线判断，每次在调用前先调用点相等判断
            /// </summary>
            public int IsParallelTo(BeeLine line)
            {
                // Both directions are normalized first, so length does not matter. For example,
                // (0,0)-(10,0) against (5,1)-(0,1) gives (1,0) and (-1,0), so the result is -1.
                Vector v1 = new Vector(this.P2.X - this.P1.X, this.P2.Y - this.P1.Y);
                v1.Normalize();
                Vector v2 = new Vector(line.P2.X - line.P1.X, line.P2.Y - line.P1.Y);
                v2.Normalize();
                //两线段方向向量相同（两线段P1，P2点顺序相同）
                if (v1.IsAlmostEqualTo(v2, 0.00328))
                    return 1;
                //两线段方向向量相反（两线段P1，P2点顺序相反）
                else if (v1.IsAlmostEqualTo(-v2, 0.00328))
                    return -1;
                else
                    return 0;
            }
            /// <summary>
            /// 重合线判断，每次在调用前先调用点相等判断
            /// </summary>
            public int IsOverlapping(BeeLine line)
            {
                // Compares the 3D ends with the default XYZ tolerance rather than the rounded 2D
                // ends. GetOverlapLine, and through it CombineFaces, treats any nonzero result as
                // a shared edge.
                if (this.XYZ1.IsAlmostEqualTo(line.XYZ1) && this.XYZ2.IsAlmostEqualTo(line.XYZ2))
                    return 1;
                if (this.XYZ1.IsAlmostEqualTo(line.XYZ2) && this.XYZ2.IsAlmostEqualTo(line.XYZ1))
                    return -1;
                return 0;
            }

            /// <summary>
            /// Returns the end farther from p, and P1 on a tie. GetCrossedPoint uses it to find the
            /// direction in which a line leaves a shared crossing point.
            /// </summary>
            public Point GetFarPoint(Point p)
            {
                double d1 = p.DistanceTo(P1);
                double d2 = p.DistanceTo(P2);
                if (d1 < d2)
                    return this.P2;
                else
                    return this.P1;
            }

            /// <summary>
            /// True when p's perpendicular foot passes IsInLine on the segment with 1.01 and p is
            /// at most deviation from that foot. For segment (0,0)-(10,0) and deviation 1, p
            /// (4,0.8) has foot (4,0) at 0.8 and passes; p (12,0) fails because its foot is off the
            /// segment.
            /// </summary>
            public bool Contain(Point p, double deviation = 1.0)
            {
                Point droppoint = p.GetDropPoint(P1, P2);
                if (!droppoint.IsInLine(P1, P2, 1.01))
                    return false;
                if (droppoint.DistanceTo(p) <= deviation)
                    return true;
                return false;
            }

            /// <summary>
            /// Reverses the line in both its 3D and 2D forms. LinesArrange uses it to make an edge
            /// start where the previous edge ends.
            /// </summary>
            public void Switch()
            {
                XYZ xyz = XYZ1;
                XYZ1 = XYZ2;
                XYZ2 = xyz;

                Point p = P1;
                P1 = P2;
                P2 = p;
            }
        }

        /// <summary>
        /// A point where two lines meet. For face corners, Line1 is the incoming edge and Line2 the
        /// outgoing one; for crossings between two outlines, Line1 belongs to the calling outline
        /// and Line2 to the other.
        /// </summary>
        private class BeePoint
        {
            public BeePoint(Point p, BeeLine line1, BeeLine line2)
            {
                CrossPoint = p;
                Line1 = line1;
                Line2 = line2;
            }
            public BeeLine Line1 { get; set; }
            public BeeLine Line2 { get; set; }

            public Point CrossPoint { get; set; }

            /// <summary>
            /// Plain Euclidean distance from the crossing point; from (0,0) to (3,4) it is 5.
            /// </summary>
            public double DistanceTo(Point dst)
            {
                return Math.Sqrt(Math.Pow(CrossPoint.X - dst.X, 2) + Math.Pow(CrossPoint.Y - dst.Y, 2));
            }
        }

        /// <summary>
        /// Plan outline of one element or merged group, built from the first edge loop of each top
        /// face. Lines are chained end to start, FacePoints are their corners, FaceGeometry2D is
        /// the closed polygon through the corners and OutRect their bounding box. Parent and the
        /// next-face fields describe the outline's place in whichever ring last called SetNextFace,
        /// so another ring sharing this object overwrites them.
        /// </summary>
        private class BeeFace
        {
            /// <summary>
            /// Top faces the outline is built from; only the constructors read them.
            /// </summary>
            private List<Face> Datas;
            public BeeFace(List<Face> data, string id, BeeFaceTypes type)
            {
                Datas = data;
                ID = id;
                BeeFaceType = type;
                UpdateLines();
            }

            /// <summary>
            /// Copy that shares the Datas, Lines and FacePoints lists and the polygon with its
            /// source, so editing Lines through one edits both. LinkFaces starts empty, and Parent,
            /// NextFace, OutRect and IsMultisegment keep their defaults.
            /// </summary>
            public BeeFace(BeeFace face)
            {
                Datas = face.Datas;
                ID = face.ID;
                BeeFaceType = face.BeeFaceType;
                Lines = face.Lines;
                FacePoints = face.FacePoints;
                FaceGeometry2D = face.FaceGeometry2D;
            }
            public string ID { get; set; }
            public List<BeeLine> Lines { get; private set; }

            public BeeFaceTypes BeeFaceType { get; set; }

            public Rect OutRect { get; private set; }

            public bool HasUsed { get; set; }

            public BeeFaces Parent { get; private set; }

            public BeeFace NextFace { get; private set; }
            public List<BeePoint> FacePoints { get; private set; }
            public List<BeePoint> NextFaceCrossedPoints { get; private set; }

            public Point NextFaceCrossedCenterPoint { get; private set; }
            public List<BeeFace> LinkFaces { get; private set; } = new List<BeeFace>();

            public Geometry FaceGeometry2D { get; private set; }

            public bool IsMultisegment { get; set; }

            private void ComputeMultisegment()
            {
                IsMultisegment = false;
                int length = Lines.Count;
                for (int i = 1; i < length; i++)
                {
                    if (Lines[i].P2.IsAlmostEqualTo(Lines[0].P1, 0.00328) && i < length - 2)
                        IsMultisegment = true;
                }
            }
            /// <summary>
            /// 获取垂直于与下一个对象相交线的交点
            /// </summary>
            public BeePoint GetCrossedPoint(Point centerPoint, Point? preCrossedPoint = null)
            {
                // Picks the vertex where this outline meets NextFace. Candidates are the crossings
                // that lie inside the parent ring's border polygon; if none do, all crossings are
                // used, and the one nearest centerPoint wins. Parent must have been set through
                // SetNextFace, which UpdateBorderCenterPoints does for the ring.
                List<BeePoint> points = new List<BeePoint>(NextFaceCrossedPoints);
                for (int i = points.Count - 1; i >= 0; i--)
                {
                    if (!Parent.CenterBorderPointGeometry2D.FillContains(points[i].CrossPoint, 1.1, ToleranceType.Absolute))
                        points.RemoveAt(i);
                }
                if (points.Count == 0)
                    points.AddRange(NextFaceCrossedPoints);

                Point point = GetNearestCrossedPoint(points, centerPoint);

                // The previous vertex is snapped to the corner of this outline just before or
                // after the corner nearest the chosen point. An exact match wins; otherwise the
                // closer of the two is used. The direction test below then measures from one of
                // this outline's own corners.
                if (preCrossedPoint.HasValue)
                {
                    int index = GetNearestPointIndex(FacePoints, point);
                    Point pre = (index == 0 ? FacePoints[FacePoints.Count - 1].CrossPoint : FacePoints[index - 1].CrossPoint);
                    Point next = (index == FacePoints.Count - 1 ? FacePoints[0].CrossPoint : FacePoints[index + 1].CrossPoint);
                    if (pre.IsAlmostEqualTo(preCrossedPoint.Value, 0.00328))
                        preCrossedPoint = pre;
                    else if (next.IsAlmostEqualTo(preCrossedPoint.Value, 0.00328))
                        preCrossedPoint = next;
                    else
                    {
                        var distance1 = pre.DistanceTo(preCrossedPoint.Value);
                        var distance2 = next.DistanceTo(preCrossedPoint.Value);
                        preCrossedPoint = distance1 < distance2 ? pre : next;
                    }
                }

                // Several crossing entries can share the chosen location when more than one pair
                // of lines meets there. The first entry is used when there is only one, when there
                // is no previous vertex, or when the previous vertex lies at the same spot.
                List<BeePoint> temppoints = new List<BeePoint>();
                foreach (var item in points)
                {
                    if (point.IsAlmostEqualTo(item.CrossPoint, 0.00328))
                        temppoints.Add(item);
                }
                if (temppoints.Count == 1 || (temppoints.Count > 1 && (!preCrossedPoint.HasValue || preCrossedPoint.Value.IsAlmostEqualTo(point, 0.00328))))
                    return temppoints.First();
                else if (temppoints.Count > 1)
                {
                    // With several entries, each outline's line is chosen separately. The far end
                    // of every candidate line gives a direction from the point, its angle to the
                    // direction back toward the previous vertex is folded into 0..90 degrees, and
                    // the smallest angle wins. If the previous vertex lies due west and the
                    // candidates run west and north, the angles are 0 and 90, so the west line is
                    // kept.
                    Point preP = preCrossedPoint.Value;
                    Vector v1 = new Vector(preP.X - point.X, preP.Y - point.Y);
                    v1.Normalize();
                    double minagle1 = double.MaxValue;
                    double minagle2 = double.MaxValue;
                    BeeLine minline1 = null;
                    BeeLine minline2 = null;

                    foreach (var item in temppoints)
                    {
                        Point p = item.Line1.GetFarPoint(point);
                        Vector v2 = new Vector(p.X - point.X, p.Y - point.Y);
                        v2.Normalize();
                        double agle = Math.Abs(Vector.AngleBetween(v1, v2));
                        if (agle > 90)
                            agle = 180 - agle;
                        if (agle < minagle1)
                        {
                            minagle1 = agle;
                            minline1 = item.Line1;
                        }

                        p = item.Line2.GetFarPoint(point);
                        v2 = new Vector(p.X - point.X, p.Y - point.Y);
                        v2.Normalize();
                        agle = Math.Abs(Vector.AngleBetween(v1, v2));
                        if (agle > 90)
                            agle = 180 - agle;
                        if (agle < minagle2)
                        {
                            minagle2 = agle;
                            minline2 = item.Line2;
                        }
                    }
                    return new BeePoint(point, minline1, minline2);
                }
                return null;
            }

            /// <summary>
            /// Returns the first pair, one line from each outline, whose 3D ends coincide in either
            /// order, handed back through the refs. The refs are left as they were when the result
            /// is false.
            /// </summary>
            public bool GetOverlapLine(BeeFace face, ref BeeLine line1, ref BeeLine line2)
            {
                foreach (var item1 in Lines)
                {
                    foreach (var item2 in face.Lines)
                    {
                        if (item1.IsOverlapping(item2) != 0)
                        {
                            line1 = item1;
                            line2 = item2;
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Returns the first line other than withoutline that starts or ends at point within
            /// 0.00328, or null when there is none.
            /// </summary>
            public BeeLine GetLineFromPoint(Point point, BeeLine withoutline)
            {
                foreach (var item in Lines)
                {
                    if (item == withoutline)
                        continue;
                    if (item.P1.IsAlmostEqualTo(point, 0.00328) || item.P2.IsAlmostEqualTo(point, 0.00328))
                        return item;
                }
                return null;
            }

            /// <summary>
            /// Tests every line of this outline against every line of the other, m × n tests in
            /// all, using the edge rules of the static IsCrossed. Each hit stores its rounded point
            /// with this outline's line as Line1. Hits at a shared corner are all kept, so the list
            /// can hold duplicates.
            /// </summary>
            public List<BeePoint> GetCrossedPoints(BeeFace face, double edgeradius = 0.0)
            {
                var points = new List<BeePoint>();
                foreach (var item1 in Lines)
                {
                    foreach (var item2 in face.Lines)
                    {
                        Point p;
                        if (IsCrossed(item1.P1, item1.P2, item2.P1, item2.P2, out p, true, edgeradius))
                        {
                            points.Add(new BeePoint(p.ToRound(), item1, item2));
                        }
                    }
                }

                return points;
            }



            /// <summary>
            /// Records this outline's place in a ring: the owning ring, the following outline, all
            /// crossings with it, and their center from GetCenterPoint. That center becomes the
            /// ring's border point for this pair, and the crossings are what GetCrossedPoint later
            /// chooses from.
            /// </summary>
            public void SetNextFace(BeeFaces parent, BeeFace next, double edgeradius = 0.0)
            {
                Parent = parent;
                NextFace = next;
                NextFaceCrossedPoints = GetCrossedPoints(next, edgeradius);
                NextFaceCrossedCenterPoint = GetCenterPoint(NextFaceCrossedPoints.Select((p) => p.CrossPoint).ToList());
            }

            public double DistanceToProjectPoint(Point point)
            {
                Point pn;
                return DistanceToProjectPoint(point, out pn);
            }

            /// <summary>
            /// Returns the smallest perpendicular distance from point to any line whose foot lies
            /// on the segment, together with that foot; returns -1 and foot (0,0) when no foot
            /// lands on a segment. For point (5,2) inside a 0..10 square, feet land on all four
            /// sides and the nearest is (5,0) at distance 2.
            /// </summary>
            public double DistanceToProjectPoint(Point point, out Point droppoint)
            {
                droppoint = new Point();
                double result = double.MaxValue;
                foreach (var item in Lines)
                {
                    Point p = point.GetDropPoint(item.P1, item.P2);
                    if (p.IsInLine(item.P1, item.P2, 0.00328))
                    {
                        double distance = p.DistanceTo(point);
                        if (distance < result)
                        {
                            result = distance;
                            droppoint = p;
                        }
                    }
                }
                if (!result.IsAlmostEqualTo(double.MaxValue, 0.00328))
                    return result;
                return -1;
            }

            /// <summary>
            /// Averages the points pairwise in list order rather than all at once, so later points
            /// weigh more. For example, (0,0), (4,0), (4,4) gives (2,0) and then (3,2). A single
            /// point is returned unchanged.
            /// </summary>
            public static Point GetCenterPoint(List<Point> ps)
            {
                int length = ps.Count;
                if (length == 1)
                    return ps[0];
                else
                {
                    Point result = ps[0];
                    for (int i = 1; i < length; i++)
                        result = new Point((result.X + ps[i].X) / 2.0, (result.Y + ps[i].Y) / 2.0);
                    return result;
                }
            }

            /// <summary>
            /// Rebuilds Lines from the outer loop (EdgeLoops item 0) of each top face. Edges that
            /// are not straight lines are skipped and add nothing. The lines are then chained the
            /// same way as after a merge.
            /// </summary>
            private void UpdateLines()
            {
                Lines = new List<BeeLine>();
                foreach (var face in Datas)
                {
                    List<BeeLine> lines = new List<BeeLine>();
                    foreach (Edge edge in face.EdgeLoops.get_Item(0))
                    {
                        Line line = edge.AsCurve() as Line;
                        if (line == null)
                            continue;

                        BeeLine beeline = new BeeLine(line.GetEndPoint(0).ConvertFromInternalUnits(), line.GetEndPoint(1).ConvertFromInternalUnits(), this);
                        lines.Add(beeline);
                    }
                    Lines.AddRange(lines);
                }
                ToMergeLines();
            }

            /// <summary>
            /// The order matters: lines are chained first, face corners are read from the chained
            /// order, and the multisegment flag compares chained ends. CombineFaces calls this
            /// again after it edits Lines.
            /// </summary>
            public void ToMergeLines()
            {
                LinesArrange(Lines);
                UpdateFacePoints();
                ComputeMultisegment();
            }

            /// <summary>
            /// Corner i is the start of line i, paired with the line before it, which wraps to the
            /// last line for i = 0. The polygon and bounding box are then rebuilt from these
            /// corners.
            /// </summary>
            private void UpdateFacePoints()
            {
                FacePoints = new List<BeePoint>();
                int length = Lines.Count;
                for (int i = 0; i < length; i++)
                {
                    if (i == 0)
                        FacePoints.Add(new BeePoint(Lines[i].P1, Lines[length - 1], Lines[i]));
                    else
                        FacePoints.Add(new BeePoint(Lines[i].P1, Lines[i - 1], Lines[i]));
                }
                FaceGeometry2D = CreateFaceGeometry();
                OutRect = GetOutRect();
            }

            /// <summary>
            /// Bounding box over both ends of every line, or Rect.Empty when there are no lines.
            /// </summary>
            private Rect GetOutRect()
            {
                if (Lines.Count == 0)
                    return Rect.Empty;

                double minx = double.MaxValue;
                double miny = double.MaxValue;
                double maxx = double.MinValue;
                double maxy = double.MinValue;
                foreach (var item in Lines)
                {
                    if (item.P1.X < minx)
                        minx = item.P1.X;
                    if (item.P1.X > maxx)
                        maxx = item.P1.X;

                    if (item.P1.Y < miny)
                        miny = item.P1.Y;
                    if (item.P1.Y > maxy)
                        maxy = item.P1.Y;

                    if (item.P2.X < minx)
                        minx = item.P2.X;
                    if (item.P2.X > maxx)
                        maxx = item.P2.X;

                    if (item.P2.Y < miny)
                        miny = item.P2.Y;
                    if (item.P2.Y > maxy)
                        maxy = item.P2.Y;
                }
                return new Rect(minx, miny, maxx - minx, maxy - miny);
            }

            /// <summary>
            /// Chains lines so that each starts where the previous one ends. For position i it
            /// scans every line from i onward: one whose start matches the previous end is swapped
            /// into i, and one whose end matches is reversed with Switch first. The scan continues
            /// after a swap, so the last match found is the one left at i. Lines with no match keep
            /// their places.
            /// </summary>
            private void LinesArrange(List<BeeLine> lines)
            {
                if (lines.Count < 1)
                    return;

                int length = lines.Count;
                for (int i = 1; i < length; i++)
                {
                    for (int j = i; j < length; j++)
                    {
                        if (lines[i - 1].P2.IsAlmostEqualTo(lines[j].P1, 0.00328))
                        {
                            if (lines[i] != lines[j])
                            {
                                BeeLine templine = lines[i];
                                lines[i] = lines[j];
                                lines[j] = templine;
                            }
                        }
                        else if (lines[i - 1].P2.IsAlmostEqualTo(lines[j].P2, 0.00328))
                        {
                            lines[j].Switch();
                            if (lines[i] != lines[j])
                            {
                                BeeLine templine = lines[i];
                                lines[i] = lines[j];
                                lines[j] = templine;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Fill test of the outline polygon with absolute tolerance 2. RemoveInvalidFace
            /// reaches it through IsPointInFace to find rings whose center lies on a member.
            /// </summary>
            public bool IsInside(Point point)
            {
                if (FaceGeometry2D.FillContains(point, 2, ToleranceType.Absolute))
                    return true;
                return false;
            }

            /// <summary>
            /// True at the first pair of lines that cross under the edge rules of the static
            /// IsCrossed. UpdateLinkFace uses it to decide which outlines are linked.
            /// </summary>
            public bool IsCrossed(BeeFace face, double edgeradius = 0.0)
            {
                foreach (var item1 in Lines)
                {
                    foreach (var item2 in face.Lines)
                    {
                        Point p;
                        if (IsCrossed(item1.P1, item1.P2, item2.P1, item2.P2, out p, true, edgeradius))
                            return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Intersects the infinite lines through p1-p2 and p3-p4 by slope, fixing x when
            /// exactly one line is vertical; two vertical or equal-slope lines give false. With
            /// edgeStint false, any non-parallel pair is true. Otherwise the point must lie in both
            /// segments' ranges, or in one range within edgeradius of an end of the other, or
            /// outside both within edgeradius of an end of each. For example, (0,0)-(10,0) and
            /// (12,-5)-(12,5) with edgeradius 3 meet at (12,0), which is 2 from (10,0), so the
            /// result is true.
            /// </summary>
            public static bool IsCrossed(Point p1, Point p2, Point p3, Point p4, out Point result, bool edgeStint = true, double edgeradius = 0.0)
            {
                result = new Point(0, 0);

                // Range test that accepts its bounds in either order, with tolerance 0.00328.
                Func<double, double, double, bool> isBetweenEqualTo = delegate (double op1, double a, double b)
                {
                    if (a > b)
                    {
                        double temp = b;
                        b = a;
                        a = temp;
                    }
                    if (op1.IsBetweenEqualTo(a, b, 0.00328))
                        return true;
                    return false;
                };

                double DX1 = p2.X - p1.X;
                double DX2 = p4.X - p3.X;
                double DY1 = p2.Y - p1.Y;
                double DY2 = p4.Y - p3.Y;

                double x = 0;
                double y = 0;
                if (DX1.IsAlmostEqualTo(0.0, 0.00328) && DX2.IsAlmostEqualTo(0.0, 0.00328))
                    return false;
                else if (DX1.IsAlmostEqualTo(0.0, 0.00328))
                {
                    double k2 = DY2 / DX2;
                    x = p1.X;
                    y = k2 * x + p3.Y - k2 * p3.X;
                }
                else if (DX2.IsAlmostEqualTo(0.0, 0.00328))
                {
                    double k1 = DY1 / DX1;
                    x = p3.X;
                    y = k1 * x + p1.Y - k1 * p1.X;
                }
                else
                {
                    double k1 = DY1 / DX1;
                    double k2 = DY2 / DX2;
                    double b1 = p1.Y - k1 * p1.X;
                    double b2 = p3.Y - k2 * p3.X;
                    if (k1.IsAlmostEqualTo(k2, 0.00328))
                        return false;
                    x = (b1 - b2) / (k2 - k1);
                    y = k1 * x + b1;
                }
                result = new Point(x, y);

                // The point already lies on both infinite lines, so being inside a segment's
                // coordinate box means lying on that segment.
                bool p3p4CrossRange = isBetweenEqualTo(x, p3.X, p4.X) && isBetweenEqualTo(y, p3.Y, p4.Y);
                bool p1p2CrossRange = isBetweenEqualTo(x, p1.X, p2.X) && isBetweenEqualTo(y, p1.Y, p2.Y);

                if (!edgeStint)//不排除临边重合情况
                {
                    return true;
                }
                else//仅排除临边重合情况
                {
                    if (p1p2CrossRange && p3p4CrossRange)
                        return true;
                    //两线段间距离小于edgeradius，排除重合或近似重合情况
                    else if (p1p2CrossRange && edgeradius > 0
                        && (result.DistanceTo(p3) < edgeradius || result.DistanceTo(p4) < edgeradius))
                        return true;
                    else if (p3p4CrossRange
                        && (result.DistanceTo(p1) < edgeradius || result.DistanceTo(p2) < edgeradius))
                        return true;
                    else if (!p1p2CrossRange && !p3p4CrossRange
                        && (result.DistanceTo(p3).IsLessThanEqualTo(edgeradius, 0.00328)
                        || result.DistanceTo(p4).IsLessThanEqualTo(edgeradius, 0.00328))
                        && (result.DistanceTo(p1).IsLessThanEqualTo(edgeradius, 0.00328)
                        || result.DistanceTo(p2).IsLessThanEqualTo(edgeradius, 0.00328)))
                        return true;
                }
                return false;
            }

            /// <summary>
            /// True when every corner of the other outline lies in this polygon with tolerance 2.
            /// DeleteInvalidFace uses it to drop outlines covered by another.
            /// </summary>
            public bool FillContains(BeeFace face)
            {
                foreach (BeePoint item in face.FacePoints)
                {
                    if (!FaceGeometry2D.FillContains(item.CrossPoint, 2, ToleranceType.Absolute))
                        return false;
                }
                return true;
            }

            /// <summary>
            /// True when this outline appears in beefaces at an index no later than endindex.
            /// </summary>
            public bool IsInside(List<BeeFace> beefaces, int endindex)
            {
                int index = beefaces.FindIndex((f) => f == this);
                if (index != -1 && index <= endindex)
                {
                    return true;
                }
                return false;
            }

            public Point GetNearestCrossedPoint(List<BeePoint> crossedPoints, Point point)
            {
                return GetNearestPoint(crossedPoints, point);
            }

            public Point GetNearestFacePoint(Point point)
            {
                return GetNearestPoint(FacePoints, point);
            }

            /// <summary>
            /// Returns (0,0) when the list is empty.
            /// </summary>
            private Point GetNearestPoint(List<Point> points, Point point)
            {
                Point result = new Point(0, 0);
                double distance = double.MaxValue;
                foreach (Point item in points)
                {
                    double d = item.DistanceTo(point);
                    if (d < distance)
                    {
                        result = item;
                        distance = d;
                    }
                }
                return result;
            }

            private Point GetNearestPoint(List<BeePoint> points, Point point)
            {
                int index = GetNearestPointIndex(points, point);
                return points[index].CrossPoint;
            }

            /// <summary>
            /// Index of the nearest point, keeping the first one on a tie, or -1 for an empty list.
            /// </summary>
            private int GetNearestPointIndex(List<BeePoint> points, Point point)
            {
                int index = -1;
                double olddistance = double.MaxValue;
                int length = points.Count;
                for (int i = 0; i < length; i++)
                {
                    double distance = points[i].DistanceTo(point);
                    if (distance < olddistance)
                    {
                        index = i;
                        olddistance = distance;
                    }
                }
                return index;
            }

            /// <summary>
            /// Closed polygon through the corners in order, or null when there are no corners.
            /// IsInside and FillContains test against it.
            /// </summary>
            private Geometry CreateFaceGeometry()
            {
                if (FacePoints == null || FacePoints.Count == 0)
                    return null;

                List<PathSegment> lss = new List<PathSegment>();
                for (int i = 1; i < FacePoints.Count; i++)
                {
                    lss.Add(new LineSegment(FacePoints[i].CrossPoint, true));
                }

                return new PathGeometry(new List<PathFigure>(new PathFigure[] { new PathFigure(FacePoints[0].CrossPoint, lss, true) }));
            }
        }

        /// <summary>
        /// A candidate ring of outlines in which each crosses the next and the last crosses the
        /// first. It turns the ring into a floor boundary (Curve) and keeps the 2D forms used to
        /// compare rings. The static caches hold crossing results per outline pair for all rings
        /// and threads, keyed only by the pair's IDs.
        /// </summary>
        private class BeeFaces : ICloneable
        {
            private double _edgeradius;
            private static object locker = new object();
            /// <summary>
            /// Crossing points per ordered ID pair, filled by UpdateCrossedPoints and read by
            /// UpdateOutRect. Empty results are not stored, so they are computed again on each
            /// request.
            /// </summary>
            private static ConcurrentDictionary<string, List<BeePoint>> _crossedPoints = new ConcurrentDictionary<string, List<BeePoint>>();
            /// <summary>
            /// Whether a pair crosses, keyed like _crossedPoints. UpdateCrossedPoints does not
            /// clear it, so its entries last across search passes. It is a plain Dictionary, and
            /// every write to it is made under locker.
            /// </summary>
            private static Dictionary<string, bool> _hasCrossed = new Dictionary<string, bool>();

            /// <summary>
            /// ID and the crossing bounding box are computed at construction, in the order the
            /// outlines are given.
            /// </summary>
            public BeeFaces(List<BeeFace> faces, double edgeradius = 0.0)
            {
                _edgeradius = edgeradius;
                Faces = faces;
                UpdateId();
                UpdateOutRect(edgeradius);
            }
            public string ID { get; private set; }

            public CurveArray Curve { get; private set; }

            public List<BeeFace> Faces { get; private set; } = new List<BeeFace>();

            public List<System.Windows.Point> CurvePoints2D { get; private set; }

            public Geometry CurveGeometry2D { get; private set; }

            public List<System.Windows.Point> CenterBorderPoints { get; private set; }

            public Geometry CenterBorderPointGeometry2D { get; private set; }

            public Rect OutRect { get; private set; }

            public Point CenterPoint { get; private set; }

            /// <summary>
            /// 获取相交面的交点集合
            /// </summary>
            public static List<BeePoint> GetCrossedPoints(BeeFace face1, BeeFace face2, double edgeradius = 0.0)
            {
                // The key puts the smaller ID first, so (A,B) and (B,A) share one entry; IDs "7"
                // and "12" give "12+7" because strings compare character by character. edgeradius
                // is not part of the key, so the first radius used for a pair decides what is
                // cached.
                string key = face1.ID.CompareTo(face2.ID) <= 0 ? (face1.ID + "+" + face2.ID) : (face2.ID + "+" + face1.ID);
                if (_crossedPoints.ContainsKey(key))
                {
                    return _crossedPoints[key];
                }
                else
                {
                    // The key is tested again under locker, so a pair that another thread computed
                    // while this one waited is returned rather than computed twice.
                    lock (locker)
                    {
                        if (_crossedPoints.ContainsKey(key))
                            return _crossedPoints[key];

                        List<BeePoint> result = face1.GetCrossedPoints(face2, edgeradius);
                        if (result != null && result.Count > 0)
                        {
                            _crossedPoints.TryAdd(key, result);
                        }
                        return result;
                    }
                }
            }

            /// <summary>
            /// 判断两面是否相交
            /// </summary>
            public static bool IsCrossed(BeeFace face1, BeeFace face2, double edgeradius = 0.0)
            {
                string key = face1.ID.CompareTo(face2.ID) <= 0 ? (face1.ID + "+" + face2.ID) : (face2.ID + "+" + face1.ID);
                if (_hasCrossed.ContainsKey(key))
                {
                    return _hasCrossed[key];
                }
                else
                {
                    lock (locker)
                    {
                        if (_hasCrossed.ContainsKey(key))
                            return _hasCrossed[key];

                        bool result = face1.IsCrossed(face2, edgeradius);
                        _hasCrossed.Add(key, result);
                        return result;
                    }
                }
            }

            /// <summary>
            /// CreateFloor skips a ring with no curve, or one whose UpdateCurve built no lines, for
            /// example because it had four points or fewer.
            /// </summary>
            public bool CurveIsValid()
            {
                if (Curve == null || Curve.Size == 0)
                    return false;
                return true;
            }

            /// <summary>
            /// 更新
            /// </summary>
            public void UpdateId()
            {
                // The ID sorts the outline IDs, so it does not depend on the order or starting
                // face of the ring. Outlines "30", "12" and "7" in any order give "12+30+7".
                // BeeFacesCollection and GetLinkeFacesEx use it to count each ring once.
                List<BeeFace> tempfaces = Faces.ToList();
                tempfaces.Sort((f1, f2) => f1.ID.CompareTo(f2.ID));
                ID = "";
                foreach (var item in tempfaces)
                {
                    if (ID == "")
                        ID = item.ID.ToString();
                    else
                        ID += ("+" + item.ID);

                }
            }

            /// <summary>
            /// 更新OutRect
            /// </summary>
            public void UpdateOutRect(double edgeradius = 0.0)
            {
                // Builds the bounding box of all crossings between consecutive outlines, wrapping
                // from the last to the first. CenterPoint is the middle of that box and is the
                // reference from which GetCrossedPoint measures nearness. For example, crossings
                // spanning x 0..6000 and y 0..4000 give CenterPoint (3000, 2000).
                double minx = double.MaxValue;
                double miny = double.MaxValue;
                double maxx = double.MinValue;
                double maxy = double.MinValue;
                int length = Faces.Count;
                for (int i = 0; i < length; i++)
                {
                    BeeFace face = Faces[i];
                    BeeFace nextface = (i == length - 1) ? Faces[0] : Faces[i + 1];
                    var points = GetCrossedPoints(face, nextface, edgeradius);
                    foreach (var item in points)
                    {
                        if (item.CrossPoint.X < minx)
                            minx = item.CrossPoint.X;
                        if (item.CrossPoint.X > maxx)
                            maxx = item.CrossPoint.X;
                        if (item.CrossPoint.Y < miny)
                            miny = item.CrossPoint.Y;
                        if (item.CrossPoint.Y > maxy)
                            maxy = item.CrossPoint.Y;
                    }
                }
                OutRect = new Rect(minx, miny, maxx - minx, maxy - miny);
                CenterPoint = new Point(minx + OutRect.Width / 2.0, miny + OutRect.Height / 2.0);
            }

            public void UpdateBorderCenterPoints()
            {
                // Calls SetNextFace on every outline with this ring as parent, so it must run
                // before GetCrossedPoint. It takes each pair's crossing center as a border point,
                // repeats the first point to close the list, and builds
                // CenterBorderPointGeometry2D from it.
                int length = Faces.Count;
                CenterBorderPoints = new List<Point>();
                for (int i = 0; i < length; i++)
                {
                    BeeFace face = Faces[i];
                    BeeFace nextface = (i < length - 1) ? Faces[i + 1] : Faces[0];
                    face.SetNextFace(this, nextface, _edgeradius);
                    CenterBorderPoints.Add(face.NextFaceCrossedCenterPoint);
                }
                List<Point> temppoints = new List<Point>(CenterBorderPoints);
                temppoints.Add(CenterBorderPoints[0]);
                CenterBorderPointGeometry2D = GetGeometry(temppoints);
            }

            /// <summary>
            /// True when the crossing centers of consecutive outlines span more than maxarea in
            /// width or height, and false when there are no points. With 12000, points spanning
            /// 15000 by 3000 are out. SetNextFace receives a null parent here, so a ring must call
            /// UpdateBorderCenterPoints again before GetCrossedPoint.
            /// </summary>
            public static bool IsOutArea(List<BeeFace> faces, double maxarea, double edgeradius = 0.0)
            {
                List<Point> points = new List<Point>();
                int length = faces.Count;
                for (int i = 0; i < length; i++)
                {
                    BeeFace face = faces[i];
                    BeeFace nextface = (i == length - 1) ? faces[0] : faces[i + 1];
                    // Rings tested on other threads share faces, so the write and the read are
                    // made under the face's lock.
                    lock (face)
                    {
                        face.SetNextFace(null, nextface, edgeradius);
                        points.Add(face.NextFaceCrossedCenterPoint);
                    }
                }
                var rect = GetOutRect(points);
                if (rect == Rect.Empty)
                    return false;
                if (rect.Width > maxarea || rect.Height > maxarea)
                    return true;
                return false;
            }

            public bool IsOutArea(double maxarea, double edgeradius = 0.0)
            {
                return IsOutArea(Faces, maxarea, edgeradius);
            }

            /// <summary>
            /// Bounding box of the points, or Rect.Empty when there are none.
            /// </summary>
            private static Rect GetOutRect(List<Point> points)
            {
                if (points.Count == 0)
                    return Rect.Empty;

                double minx = double.MaxValue;
                double miny = double.MaxValue;
                double maxx = double.MinValue;
                double maxy = double.MinValue;
                foreach (var item in points)
                {
                    if (item.X < minx)
                        minx = item.X;
                    if (item.X > maxx)
                        maxx = item.X;
                    if (item.Y < miny)
                        miny = item.Y;
                    if (item.Y > maxy)
                        maxy = item.Y;
                }
                return new Rect(minx, miny, maxx - minx, maxy - miny);
            }

            /// <summary>
            /// Empties the crossing-point cache, then fills it once for every pair that crosses, so
            /// that later UpdateOutRect calls read cached points.
            /// </summary>
            public static void UpdateCrossedPoints(List<BeeFace> faces, double edgeradius = 0.0)
            {
                _crossedPoints.Clear();
                int length = faces.Count;
                for (int i = 0; i < length; i++)
                {
                    BeeFace face1 = faces[i];
                    for (int j = i + 1; j < length; j++)
                    {
                        BeeFace face2 = faces[j];
                        if (BeeFaces.IsCrossed(face1, face2, edgeradius))
                            GetCrossedPoints(face1, face2, edgeradius);
                    }
                }
            }

            /// <summary>
            /// Links are symmetric and added per pair. Earlier links of the faces are cleared
            /// first, so a later pass over the same faces rebuilds them from this list only.
            /// </summary>
            public static void UpdateLinkFace(List<BeeFace> faces, double edgeradius)
            {
                faces.ForEach((face) => face.LinkFaces.Clear());
                int length = faces.Count;
                for (int i = 0; i < length; i++)
                {
                    BeeFace face1 = faces[i];
                    for (int j = i + 1; j < length; j++)
                    {
                        BeeFace face2 = faces[j];
                        // Uses the instance test directly rather than the _hasCrossed cache.
                        if (face1.IsCrossed(face2, edgeradius))
                        {
                            face1.LinkFaces.Add(face2);
                            face2.LinkFaces.Add(face1);
                        }
                    }
                }
            }

            /// <summary>
            /// Removes an outline whose corners all fit inside another of the same kind; columns
            /// are compared only with columns, and other outlines only with each other. Because the
            /// scan runs from the end, the later of two identical beams is removed first, and the
            /// earlier then has no twin left and stays.
            /// </summary>
            public static void DeleteInvalidFace(List<BeeFace> faces)
            {
                for (int i = faces.Count - 1; i >= 0; i--)
                {
                    BeeFace face1 = faces[i];
                    for (int j = 0; j < faces.Count; j++)
                    {
                        BeeFace face2 = faces[j];
                        if ((face1 == face2) || ((face2.BeeFaceType == BeeFaceTypes.Column)
                            != (face1.BeeFaceType == BeeFaceTypes.Column)))
                            continue;
                        if (face2.FillContains(face1))
                        {
                            faces.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Merges non-column outlines that share an edge. The shared line is removed from the
            /// first outline, the other outline's lines apart from its copy are appended, IDs are
            /// joined with "+", the type becomes Combine and the lines are chained again.
            /// hascombined false skips the increment, so the merged outline is tried again before i
            /// moves on; continue on a column still runs finally and advances i.
            /// </summary>
            public static void CombineFaces(List<BeeFace> faces)
            {
                for (int i = 0; i < faces.Count;)
                {
                    BeeFace face = faces[i];
                    int length = faces.Count;
                    bool hascombined = true;
                    try
                    {
                        if (face.BeeFaceType == BeeFaceTypes.Column)
                            continue;
                        for (int j = length - 1; j > i; j--)
                        {
                            if (face == faces[j] || faces[j].BeeFaceType == BeeFaceTypes.Column)
                                continue;

                            BeeLine oline1 = null;
                            BeeLine oline2 = null;
                            if (face.GetOverlapLine(faces[j], ref oline1, ref oline2))
                            {
                                face.Lines.Remove(oline1);
                                faces[j].Lines.ForEach((line) =>
                                {
                                    if (line != oline2)
                                    {
                                        face.Lines.Add(line);
                                    }
                                });
                                face.ID += "+" + faces[j].ID;
                                face.BeeFaceType = BeeFaceTypes.Combine;
                                face.ToMergeLines();
                                faces.RemoveAt(j);
                                hascombined = false;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        if (hascombined)
                            i++;
                    }
                }
            }

            /// <summary>
            /// Drops an outline whose ID equals the one before it, then moves the first outline to
            /// the end when it is a column. For example, [Col, B, B, W] becomes [B, W, Col].
            /// CollectionArrange runs this before UpdateCurve.
            /// </summary>
            public void FacesArrange()
            {
                for (int i = Faces.Count - 1; i > 0; i--)
                {
                    if (Faces[i].ID == Faces[i - 1].ID)
                        Faces.RemoveAt(i);
                }

                if (Faces[0].BeeFaceType == BeeFaceTypes.Column)
                {
                    BeeFace tempface = Faces[0];
                    Faces.RemoveAt(0);
                    Faces.Add(tempface);
                }
            }

            /// <summary>
            /// Inserts the corners a floor edge must follow when two consecutive points do not
            /// share a line of the second point's outline. It walks that outline's lines forward
            /// from the first point's line to the second point's line, taking end points that lie
            /// in the polygon of all points. If any end point lies outside, it walks backward
            /// taking start points instead, and if that also meets an outside point the walk with
            /// fewer points is used. Any exception returns an unchanged copy of the input.
            /// </summary>
            public List<Point2Face> PointsArrange(List<Point2Face> xyzs)
            {

                // Returns the indices of outline lines that pass within _edgeradius + 1 of the
                // point in plan; a point at a corner usually matches two adjacent lines.
                Func<BeeFace, XYZ, int[]> findbeeline = (face, xyz) =>
                {
                    var tempindexs = new List<int>();
                    int llength = face.Lines.Count;
                    for (int i = 0; i < llength; i++)
                    {
                        if (face.Lines[i].Contain(new System.Windows.Point(xyz.X, xyz.Y), _edgeradius + 1))
                        {

                            tempindexs.Add(i);
                        }
                    }
                    return tempindexs.ToArray();
                };

                // True when the two index sets share a line, meaning both points sit on one edge
                // and no detour is needed.
                Func<BeeFace, int[], int[], bool> finded = (face, index1, index2) =>
                {
                    foreach (int i in index1)
                    {
                        foreach (int j in index2)
                        {
                            if (i == j)
                                return true;
                        }
                    }
                    return false;
                };

                List<Point2Face> temppoints = new List<Point2Face>();
                List<Point2Face> bakpoints = new List<Point2Face>(xyzs);
                try
                {
                    // A closing point equal to the first is dropped, because the pair loop wraps
                    // on its own.
                    if (xyzs[xyzs.Count - 1].Point.IsAlmostEqualTo(xyzs[0].Point))
                        xyzs.RemoveAt(xyzs.Count - 1);
                    Geometry geometry = CreatePath(xyzs.Select((xyz) => xyz.Point).ToList());
                    int length = xyzs.Count;
                    for (int i = 0; i < length; i++)
                    {
                        BeeFace face1 = xyzs[i].Face;
                        XYZ point1 = xyzs[i].Point;
                        BeeFace face2 = i == length - 1 ? xyzs[0].Face : xyzs[i + 1].Face;
                        XYZ point2 = i == length - 1 ? xyzs[0].Point : xyzs[i + 1].Point;
                        int[] indexs1 = findbeeline(face2, point1);
                        int[] indexs2 = findbeeline(face2, point2);

                        if (temppoints.Count == 0 || !temppoints[temppoints.Count - 1].Point.IsAlmostEqualTo(point1))
                            temppoints.Add(new Point2Face(point1, face1));

                        if (!finded(face2, indexs1, indexs2) && !face2.IsMultisegment)
                        {
                            //找出线路的联结方向
                            int index1 = indexs1.Length == 1 ? indexs1[0] : (indexs1[0] > indexs1[1] ? indexs1[0] : indexs1[1]);
                            int index2 = indexs2.Length == 1 ? indexs2[0] : (indexs2[0] < indexs2[1] ? indexs2[0] : indexs2[1]);

                            int current = index1;
                            List<System.Windows.Point> minships = new List<System.Windows.Point>();
                            bool incorrect = true;
                            int count = face2.Lines.Count;
                            List<Point> tempmaxships = new List<Point>();
                            while (current != index2)
                            {
                                // Zero-length lines contribute no point.
                                if (!face2.Lines[current].P1.IsAlmostEqualTo(face2.Lines[current].P2, 0.00328))
                                {
                                    Point p = face2.Lines[current].P2;
                                    if (geometry.FillContains(p))
                                        minships.Add(p);
                                    else
                                        incorrect = false;

                                    tempmaxships.Add(p);
                                }
                                current++;
                                if (current >= count)
                                    current = 0;
                            }
                            List<Point> maxships = new List<Point>();
                            // incorrect stays true only while every collected point is inside the
                            // polygon; a false value triggers the backward walk.
                            if (!incorrect)
                            {
                                index1 = indexs1.Length == 1 ? indexs1[0] : (indexs1[0] < indexs1[1] ? indexs1[0] : indexs1[1]);
                                index2 = indexs2.Length == 1 ? indexs2[0] : (indexs2[0] > indexs2[1] ? indexs2[0] : indexs2[1]);
                                current = index1;
                                minships = new List<Point>();
                                incorrect = true;
                                while (current != index2)
                                {
                                    if (!face2.Lines[current].P1.IsAlmostEqualTo(face2.Lines[current].P2, 0.00328))
                                    {
                                        Point p = face2.Lines[current].P1;
                                        if (geometry.FillContains(p))
                                            minships.Add(p);
                                        else
                                            incorrect = false;

                                        maxships.Add(p);
                                    }
                                    current--;
                                    if (current < 0)
                                        current = count - 1;
                                }
                            }
                            // When both walks meet outside points, the one with fewer points is
                            // kept, outside points included; maxships holds the backward walk.
                            if (!incorrect)
                                minships = (tempmaxships.Count < maxships.Count ? tempmaxships : maxships);
                            foreach (var item in minships)
                            {
                                // Detour points take the Z of the first point, and a point equal
                                // to the one just added is skipped.
                                var txyz = new XYZ(item.X, item.Y, xyzs[0].Point.Z);
                                if (temppoints.Count == 0 || !temppoints[temppoints.Count - 1].Point.IsAlmostEqualTo(txyz))
                                    temppoints.Add(new Point2Face(txyz, face2));
                            }
                        }
                        if (temppoints.Count == 0 || !temppoints[temppoints.Count - 1].Point.IsAlmostEqualTo(point2))
                            temppoints.Add(new Point2Face(point2, face2));
                    }
                }
                catch
                { return bakpoints; }

                return temppoints;
            }


            /// <summary>
            /// Replaces column points with the corner that their neighbouring edges would make. A
            /// run of column points is reduced to its last point. If edge pprev→prev is not
            /// parallel to nnext→next, that point is replaced by the crossing of the two extended
            /// lines at prev's elevation, or simply removed when no crossing is found. Finally,
            /// points within 0.05 of their predecessor are removed. UpdateCurve calls this when
            /// cutAngle is false.
            /// </summary>
            public void CutAngleArrange(List<Point2Face> xyzs)
            {
                for (int i = 0; i < xyzs.Count; i++)
                {
                    if (xyzs[i].Face.BeeFaceType == BeeFaceTypes.Column)
                    {
                        XYZ prev = null;
                        XYZ pprev = null;

                        if (i > 0)
                        {
                            prev = xyzs[i - 1].Point;
                            pprev = i > 1 ? xyzs[i - 2].Point : xyzs[xyzs.Count - 1].Point;
                        }
                        else
                        {
                            // At i = 0 the previous points wrap to the end of the list, so
                            // trailing column points are removed first, and the last two points
                            // left become prev and pprev.
                            for (int j = xyzs.Count - 1; j > i; j--)
                            {
                                if (xyzs[j].Face.BeeFaceType != BeeFaceTypes.Column)
                                    break;
                                xyzs.RemoveAt(j);
                            }
                            prev = xyzs[xyzs.Count - 1].Point;
                            pprev = xyzs[xyzs.Count - 2].Point;
                        }

                        // With j fixed, removing at j - 1 drops the point at i whenever the next
                        // point is also a column point, which leaves the last column point of the
                        // run at i.
                        for (int j = i + 1; j < xyzs.Count;)
                        {
                            if (xyzs[j].Face.BeeFaceType != BeeFaceTypes.Column)
                                break;
                            xyzs.RemoveAt(j - 1);
                        }

                        XYZ next = xyzs[i].Point;
                        XYZ nnext = (i == xyzs.Count - 1 ? xyzs[0].Point : xyzs[i + 1].Point);

                        Vector v1 = new Vector(prev.X - pprev.X, prev.Y - pprev.Y);
                        v1.Normalize();

                        Vector v2 = new Vector(next.X - nnext.X, next.Y - nnext.Y);
                        v2.Normalize();

                        BeeFace face = xyzs[i].Face;
                        if (!v1.isParallelTo(v2))
                        {
                            xyzs.RemoveAt(i);
                            Point tempp;
                            if (BeeFace.IsCrossed(new Point(prev.X, prev.Y), new Point(pprev.X, pprev.Y), new Point(next.X, next.Y), new Point(nnext.X, nnext.Y), out tempp, false))
                                xyzs.Insert(i, new Point2Face(new XYZ(tempp.X, tempp.Y, prev.Z).ToRound(0), face));
                        }
                    }
                }

                // Scanning from the end compares each point with the one before it, wrapping at 0,
                // with tolerance 0.05.
                for (int i = xyzs.Count - 1; i >= 0; i--)
                {
                    XYZ prev = i == 0 ? xyzs[xyzs.Count - 1].Point : xyzs[i - 1].Point;
                    if (new Point(prev.X, prev.Y).IsAlmostEqualTo(new Point(xyzs[i].Point.X, xyzs[i].Point.Y), 0.05))
                        xyzs.RemoveAt(i);
                }
            }

            /// <summary>
            /// Builds the boundary like UpdateCurve, but handles column outlines while collecting
            /// points. It keeps the repeated closing point from PointsArrange, so the first vertex
            /// takes the second-to-last point as its predecessor and the offset loop stops before
            /// the last point. It returns null when the crossing polygon is too small or building
            /// lines throws.
            /// </summary>
            public CurveArray UpdateCurveOld(bool cutAngle, double shelveLength, double elevation)
            {
                UpdateBorderCenterPoints();
                List<BeePoint> curvePoints = new List<BeePoint>();
                Curve = new CurveArray();
                List<Point2Face> xyzs = new List<Point2Face>();
                try
                {
                    int count = Faces.Count;
                    XYZ prev = null;

                    double dblev = elevation;

                    for (int i = 0; i < count; i++)
                    {
                        var item = Faces[i];
                        BeePoint p = item.GetCrossedPoint(CenterPoint,
                        i == 0 ? (Point?)null : curvePoints[i - 1].CrossPoint);

                        curvePoints.Add(p);
                    }

                    BeePoint firstpoint = Faces[0].GetCrossedPoint(CenterPoint,
                        curvePoints[count - 1].CrossPoint);
                    curvePoints[0] = firstpoint;

                    // Returns the crossing of the previous vertex's Line2 with this vertex's
                    // Line1, both extended as infinite lines; index 0 wraps to the last vertex.
                    Func<int, Point?> crossedfunc = delegate (int index)
                    {
                        Point p;
                        BeePoint point1 = (index - 1 < 0 ? curvePoints[index - 1 + count] : curvePoints[index - 1]);
                        BeePoint point2 = curvePoints[index];
                        if (BeeFace.IsCrossed(point1.Line2.P1, point1.Line2.P2, point2.Line1.P1, point2.Line1.P2, out p, false))
                            return p;
                        return null;
                    };

                    if (!CreatePathGeometry2D(curvePoints))
                        return null;

                    for (int i = 0; i < count; i++)
                    {
                        BeePoint beepoint = curvePoints[i];
                        Point p = beepoint.CrossPoint;
                        if (i == 0)
                        {
                            prev = new XYZ(p.X, p.Y, dblev).ToRound(0);
                            xyzs.Add(new Point2Face(prev, Faces[i]));
                        }
                        else
                        {
                            //当为Column时，查找下一个点，判断是否在Column内
                            if (Faces[i].BeeFaceType == BeeFaceTypes.Column)
                            {
                                // With cutAngle, the column corner nearest CenterPoint is added,
                                // unless it coincides with one of the two neighbouring crossings;
                                // in that case the crossfunc point is added instead. Without
                                // cutAngle, the crossing of the two vertices' Line2 edges is
                                // added.
                                if (cutAngle)
                                {
                                    Point nextShelveP = Faces[i].GetNearestFacePoint(CenterPoint);
                                    if (nextShelveP.IsAlmostEqualTo(curvePoints[i - 1].CrossPoint, 0.00328) ||
                                      nextShelveP.IsAlmostEqualTo(curvePoints[i].CrossPoint, 0.00328))
                                    {
                                        var pnext = crossedfunc(i);
                                        if (pnext.HasValue)
                                        {
                                            Point pn = pnext.Value;
                                            XYZ xyznext = new XYZ(pn.X, pn.Y, dblev).ToRound(0);
                                            if (!prev.IsAlmostEqualTo(xyznext))
                                            {
                                                xyzs.Add(new Point2Face(xyznext, Faces[i]));
                                                prev = xyznext;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Point pn = nextShelveP;
                                        XYZ xyznext = new XYZ(pn.X, pn.Y, dblev).ToRound(0);
                                        if (!prev.IsAlmostEqualTo(xyznext))
                                        {
                                            xyzs.Add(new Point2Face(xyznext, Faces[i]));
                                            prev = xyznext;
                                        }
                                    }
                                }
                                else
                                {
                                    var faceline1 = curvePoints[i - 1].Line2;
                                    var faceline2 = beepoint.Line2;
                                    Point pn;
                                    if (BeeFace.IsCrossed(faceline1.P1, faceline1.P2, faceline2.P1, faceline2.P2, out pn, false))
                                    {
                                        XYZ xyznext = new XYZ(pn.X, pn.Y, dblev).ToRound(0);
                                        if (!prev.IsAlmostEqualTo(xyznext))
                                        {
                                            xyzs.Add(new Point2Face(xyznext, Faces[i]));
                                            prev = xyznext;
                                        }
                                    }
                                }
                            }
                            XYZ newpoint = new XYZ(p.X, p.Y, dblev).ToRound(0);
                            if (!prev.IsAlmostEqualTo(newpoint))
                            {
                                xyzs.Add(new Point2Face(newpoint, Faces[i]));
                                prev = newpoint;
                            }

                            if (i == count - 1)
                            {
                                //当为Column时，查找下一个点，判断是否在Column内
                                if (Faces[0].BeeFaceType == BeeFaceTypes.Column)
                                {
                                    if (cutAngle)
                                    {
                                        Point nextShelveP = Faces[0].GetNearestFacePoint(CenterPoint);
                                        if (nextShelveP.IsAlmostEqualTo(curvePoints[i].CrossPoint, 0.00328) ||
                                          nextShelveP.IsAlmostEqualTo(curvePoints[0].CrossPoint, 0.00328))
                                        {
                                            var pnext = crossedfunc(i);
                                            if (pnext.HasValue)
                                            {
                                                Point pn = pnext.Value;
                                                XYZ xyznext = new XYZ(pn.X, pn.Y, dblev).ToRound(0);
                                                if (!prev.IsAlmostEqualTo(xyznext))
                                                {
                                                    xyzs.Add(new Point2Face(xyznext, Faces[i]));
                                                    prev = xyznext;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Point pn = nextShelveP;
                                            XYZ xyznext = new XYZ(pn.X, pn.Y, dblev).ToRound(0);
                                            if (!prev.IsAlmostEqualTo(xyznext))
                                            {
                                                xyzs.Add(new Point2Face(xyznext, Faces[i]));
                                                prev = xyznext;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var faceline1 = curvePoints[0].Line2;
                                        var faceline2 = beepoint.Line2;
                                        Point pn;
                                        if (BeeFace.IsCrossed(faceline1.P1, faceline1.P2, faceline2.P1, faceline2.P2, out pn, false))
                                        {
                                            XYZ xyznext = new XYZ(pn.X, pn.Y, dblev).ToRound(0);
                                            if (!prev.IsAlmostEqualTo(xyznext))
                                            {
                                                xyzs.Add(new Point2Face(xyznext, Faces[i]));
                                                prev = xyznext;
                                            }
                                        }
                                    }
                                }
                                beepoint = curvePoints[0];
                                p = beepoint.CrossPoint;

                                newpoint = new XYZ(p.X, p.Y, dblev).ToRound(0);
                                if (!prev.IsAlmostEqualTo(newpoint))
                                    xyzs.Add(new Point2Face(newpoint, Faces[i]));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    xyzs = new List<Point2Face>();
                }
                try
                {
                    if (xyzs.Count > 4)
                    {
                        xyzs = PointsArrange(xyzs);
                        int length = xyzs.Count;
                        XYZ firstP = null;

                        PathGeometry geometry = CreatePath(xyzs.Select((xyz) => xyz.Point).ToList());
                        // Offsets use the second-to-last point as the first vertex's predecessor,
                        // because the list still ends with a copy of the first point.
                        XYZ firstXYZ = OffsetPoint(geometry, xyzs[length - 2].Point, xyzs[0].Point, xyzs[1].Point, shelveLength).ConvertToInternalUnits();
                        firstP = firstXYZ == null ? null : firstXYZ;
                        for (int i = 1; i < length - 1; i++)
                        {
                            XYZ newXYZ = OffsetPoint(geometry, xyzs[i - 1].Point, xyzs[i].Point, xyzs[i + 1].Point, shelveLength).ConvertToInternalUnits();
                            if (newXYZ != null)
                            {
                                if (firstP == null)
                                {
                                    firstP = newXYZ;
                                    firstXYZ = newXYZ.GetCopy();
                                }
                                else
                                {
                                    Line line1 = Line.CreateBound(firstP, newXYZ);
                                    Curve.Append(line1);
                                    firstP = newXYZ;
                                }
                            }
                        }
                        Curve.Append(Line.CreateBound(firstP, firstXYZ));
                    }
                }
                catch
                {
                    return null;
                }
                return Curve;
            }

            /// <summary>
            /// Turns the ring into a closed CurveArray at the given elevation. Border points are
            /// set first, then each outline picks its crossing with the next using the previous
            /// pick for direction; the first pick is redone once the last exists, so both ends of
            /// the ring agree. The points are detoured by PointsArrange, corner-cut when cutAngle
            /// is false, offset by shelveLength and converted to internal units. It returns null
            /// for a crossing polygon under area 2 or a thrown error, and an empty curve for four
            /// points or fewer.
            /// </summary>
            public CurveArray UpdateCurve(bool cutAngle, double shelveLength, double elevation)
            {
                UpdateBorderCenterPoints();
                List<BeePoint> curvePoints = new List<BeePoint>();
                Curve = new CurveArray();
                List<Point2Face> xyzs = new List<Point2Face>();
                try
                {
                    int count = Faces.Count;
                    XYZ prev = null;

                    double dblev = elevation;

                    for (int i = 0; i < count; i++)
                    {
                        var item = Faces[i];
                        BeePoint p = item.GetCrossedPoint(CenterPoint,
                        i == 0 ? (Point?)null : curvePoints[i - 1].CrossPoint);

                        curvePoints.Add(p);
                    }

                    BeePoint firstpoint = Faces[0].GetCrossedPoint(CenterPoint, curvePoints[count - 1].CrossPoint);
                    curvePoints[0] = firstpoint;

                    if (!CreatePathGeometry2D(curvePoints))
                        return null;

                    for (int i = 0; i < count; i++)
                    {
                        BeePoint beepoint = curvePoints[i];
                        Point p = beepoint.CrossPoint;
                        if (i == 0)
                        {
                            prev = new XYZ(p.X, p.Y, dblev).ToRound(0);
                            xyzs.Add(new Point2Face(prev, Faces[i]));
                        }
                        else
                        {
                            // Points are rounded with ToRound(0), consecutive equal points are
                            // skipped, and the first point is appended again after the last
                            // outline to close the list.
                            XYZ newpoint = new XYZ(p.X, p.Y, dblev).ToRound(0);
                            if (!prev.IsAlmostEqualTo(newpoint))
                            {
                                xyzs.Add(new Point2Face(newpoint, Faces[i]));
                                prev = newpoint;
                            }

                            if (i == count - 1)
                            {
                                beepoint = curvePoints[0];
                                p = beepoint.CrossPoint;
                                newpoint = new XYZ(p.X, p.Y, dblev).ToRound(0);
                                if (!prev.IsAlmostEqualTo(newpoint))
                                    xyzs.Add(new Point2Face(newpoint, Faces[i]));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while collecting points empties the list, which then fails the
                    // count check and leaves Curve empty.
                    xyzs.Clear();
                }
                try
                {
                    // The count includes the repeated first point, so a ring needs at least four
                    // distinct points. A three-outline ring gives p0, p1, p2, p0, which is four
                    // entries, and yields an empty curve.
                    if (xyzs.Count > 4)
                    {
                        xyzs = PointsArrange(xyzs);
                        if (xyzs[xyzs.Count - 1].Point.IsAlmostEqualTo(xyzs[0].Point))
                            xyzs.RemoveAt(xyzs.Count - 1);
                        if (!cutAngle)
                            CutAngleArrange(xyzs);//切角处理
                        int length = xyzs.Count;
                        XYZ firstP = null;

                        PathGeometry geometry = CreatePath(xyzs.Select((xyz) => xyz.Point).ToList());
                        // Each vertex is offset using its neighbours, wrapping at both ends, and
                        // converted to internal units. Lines then join consecutive offset points,
                        // skipping any that came back null.
                        XYZ firstXYZ = OffsetPoint(geometry,
                            xyzs[length - 1].Point, xyzs[0].Point, xyzs[1].Point, shelveLength).ConvertToInternalUnits();
                        firstP = firstXYZ == null ? null : firstXYZ;
                        for (int i = 1; i < length; i++)
                        {
                            XYZ newXYZ = OffsetPoint(geometry, xyzs[i - 1].Point, xyzs[i].Point,
                                i == length - 1 ? xyzs[0].Point : xyzs[i + 1].Point, shelveLength).ConvertToInternalUnits();
                            if (newXYZ != null)
                            {
                                if (firstP == null)
                                {
                                    firstP = newXYZ;
                                    firstXYZ = newXYZ.GetCopy();
                                    //在Append时XYZ是引用类型，应当使用新的点来进行操作

                                }
                                else
                                {
                                    Line line1 = Line.CreateBound(firstP, newXYZ);
                                    Curve.Append(line1);
                                    firstP = newXYZ;
                                }
                            }
                        }
                        // The last line closes the loop from the final offset point back to the
                        // first.
                        Curve.Append(Line.CreateBound(firstP, firstXYZ));
                    }
                }
                catch
                {
                    return null;
                }

                return Curve;
            }

            /// <summary>
            /// True when every point of the other ring lies in this ring's boundary polygon with
            /// tolerance 1. It needs the CurvePoints2D and CurveGeometry2D set by UpdateCurve.
            /// </summary>
            public bool FillContains(BeeFaces face)
            {
                foreach (Point p in face.CurvePoints2D)
                {
                    if (!CurveGeometry2D.FillContains(p, 1, ToleranceType.Absolute))
                        return false;
                }
                return true;
            }

            /// <summary>
            /// Same test against a given polygon with tolerance 2.01; false when either input is
            /// absent. RemoveInvalidFace passes each ring's own polygon here.
            /// </summary>
            public bool FillContains(Geometry geo, BeeFaces face)
            {
                if (geo == null || face.CurvePoints2D == null)
                    return false;
                foreach (Point p in face.CurvePoints2D)
                {
                    if (!geo.FillContains(p, 2.01, ToleranceType.Absolute))
                        return false;
                }
                geo = null;
                return true;
            }

            /// <summary>
            /// Matches by ID, so two rings made of the same outlines count as equal.
            /// </summary>
            public bool IsInside(List<BeeFaces> beefaces)
            {
                foreach (var item in beefaces)
                {
                    if (item.ID == ID)
                        return true;
                }
                return false;
            }

            /// <summary>
            /// True when the point falls inside any member outline; every outline is tested even
            /// after a hit.
            /// </summary>
            public bool IsPointInFace(Point point)
            {
                bool found = false;
                foreach (BeeFace face in Faces)
                {
                    found |= face.IsInside(point);
                }
                return found;
            }

            /// <summary>
            /// Moves the vertex center by offset. On a straight run it probes 10 units along v2
            /// turned by -90 degrees, then moves by offset away from the probe if the probe is
            /// inside path, or toward it if not. At a corner it probes along v1 + v2 and moves by
            /// offset × (v1 + v2) in the same way. For center (0,0), p1 (100,0), p2 (0,100), offset
            /// 50 and the inside around (10,10), the result is (-50,-50), shifting both edges
            /// outward by 50; offset 0 returns center unchanged.
            /// </summary>
            private XYZ OffsetPoint(PathGeometry path, XYZ p1, XYZ center, XYZ p2, double offset = 0.0)
            {
                if (offset == 0.0)
                    return center;
                /*
                *         filletPoint
                *        ｜  ｜
                *   _____p1  ｜
                *            |
                *            |
                *            center
                *            ｜
                *            ｜
                *            p2
                *            
                */
                Vector v1 = new Vector(p1.X - center.X, p1.Y - center.Y);
                v1.Normalize();

                Vector v2 = new Vector(p2.X - center.X, p2.Y - center.Y);
                v2.Normalize();

                if (v1.isParallelTo(v2))
                {
                    Point p = new RotateTransform(-90).Transform(new Point(v2.X, v2.Y));
                    Vector v = new Vector(p.X, p.Y);
                    v.Normalize();
                    Point p3 = new Point(center.X, center.Y) + v * 10;
                    if (path.FillContains(p3))
                        p3 = new Point(center.X, center.Y) - v * offset;
                    else
                        p3 = new Point(center.X, center.Y) + v * offset;
                    return new XYZ(p3.X, p3.Y, center.Z);
                }
                else
                {
                    //即使v1,v2指向外面的时候，能过相加和相減也可以列出两个正交向量
                    Point p3 = new Point(center.X, center.Y) + v1 * 10 + v2 * 10;
                    if (path.FillContains(p3))
                        p3 = new Point(center.X, center.Y) - v1 * offset - v2 * offset;
                    else
                        p3 = new Point(center.X, center.Y) + v1 * offset + v2 * offset;

                    return new XYZ(p3.X, p3.Y, center.Z);
                }

            }

            /// <summary>
            /// Builds and stores the polygon through the rounded crossing points. It returns false
            /// for fewer than two points or an area under 2, which makes UpdateCurve return null.
            /// </summary>
            private bool CreatePathGeometry2D(List<BeePoint> points)
            {
                if (points.Count > 1)
                {
                    CurvePoints2D = new List<System.Windows.Point>();

                    PathSegmentCollection lss = new PathSegmentCollection();
                    int length = points.Count;
                    CurvePoints2D.Add(points[0].CrossPoint.ToRound());
                    for (int i = 1; i < length; i++)
                    {
                        CurvePoints2D.Add(points[i].CrossPoint.ToRound());
                        lss.Add(new LineSegment(CurvePoints2D[i], true));
                    }
                    CurveGeometry2D = new PathGeometry(new List<PathFigure>(new PathFigure[] { new PathFigure(CurvePoints2D[0], lss, true) }));
                    if (CurveGeometry2D.GetArea() < 2)
                        return false;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Closed polygon through the points in order, or null for null or empty input.
            /// </summary>
            public Geometry GetGeometry(List<System.Windows.Point> points)
            {
                if (points != null && points.Count > 0)
                {
                    PathSegmentCollection lss = new PathSegmentCollection();
                    int length = points.Count;
                    for (int i = 1; i < length; i++)
                    {
                        lss.Add(new LineSegment(points[i], true));
                    }
                    return new PathGeometry(new List<PathFigure>(new PathFigure[] { new PathFigure(points[0], lss, true) }));
                }
                return null;
            }


            /// <summary>
            /// Closed polygon through the X and Y of the points, ignoring Z, or null for an empty
            /// list.
            /// </summary>
            private PathGeometry CreatePath(List<XYZ> points)
            {
                if (points.Count > 0)
                {
                    PathSegmentCollection lss = new PathSegmentCollection();
                    int length = points.Count;
                    for (int i = 1; i < length; i++)
                    {
                        lss.Add(new LineSegment(new System.Windows.Point(points[i].X, points[i].Y), true));
                    }
                    return new PathGeometry(new List<PathFigure>(new PathFigure[] { new PathFigure(new System.Windows.Point(points[0].X, points[0].Y), lss, true) }));
                }
                return null;
            }

            /// <summary>
            /// An outline point together with the outline it came from. PointsArrange walks that
            /// outline's lines, and CutAngleArrange checks whether it is a column.
            /// </summary>
            public class Point2Face
            {
                public Point2Face(XYZ point, BeeFace face)
                {
                    Point = point;
                    Face = face;
                }
                public XYZ Point { get; set; }

                public BeeFace Face { get; set; }
            }

            /// <summary>
            /// Outlines are copied with the BeeFace copy constructor, which shares their line
            /// lists, and the new ring keeps the same edge radius while recomputing its ID and
            /// bounds.
            /// </summary>
            public object Clone()
            {
                List<BeeFace> faces = new List<BeeFace>();
                foreach (var item in Faces)
                {
                    faces.Add(new BeeFace(item));
                }
                return new BeeFaces(faces, _edgeradius);
            }
        }

        /// <summary>
        /// Result set of rings with an ID index that allows one ring per set of outlines. It holds
        /// the cut-angle flag, shelve length and elevation passed to every UpdateCurve.
        /// </summary>
        private class BeeFacesCollection
        {
            private bool _IsCutAngle;
            private double _ShelveLength;
            private double _Elevation;
            public List<BeeFaces> Collection { get; private set; } = new List<BeeFaces>();

            private Dictionary<string, BeeFaces> _ids = new Dictionary<string, BeeFaces>();
            public BeeFacesCollection(bool cutAngle, double shelveLength, double elevation)
            {
                _IsCutAngle = cutAngle;
                _ShelveLength = shelveLength;
                _Elevation = elevation;
            }
            public void Add(BeeFaces beefaces)
            {
                Collection.Add(beefaces);
                // Dictionary.Add throws on a second ring with the same ID, which is why
                // GetLinkeFacesEx checks ContainsWithID first under its lock.
                _ids.Add(beefaces.ID, beefaces);
            }

            public void Remove(BeeFaces beefaces)
            {
                if (_ids.ContainsKey(beefaces.ID))
                {
                    Collection.Remove(_ids[beefaces.ID]);
                    _ids.Remove(beefaces.ID);
                }
            }

            public void Clear()
            {
                Collection.Clear();
                _ids.Clear();
            }

            /// <summary>
            /// Tests rings in parallel, collects the out-of-area ones in a set guarded by
            /// lock(this), then removes them from Collection on one thread. _ids keeps their
            /// entries until UpdateCurves rebuilds it.
            /// </summary>
            public void RemoveOutAreaFace(double maxarea, double edgeradius = 0.0)
            {
                HashSet<BeeFaces> outareafaces = new HashSet<BeeFaces>();
                Parallel.ForEach(Collection, (face) =>
                {
                    if (face.IsOutArea(maxarea, edgeradius))
                    {
                        lock (this)
                        {
                            outareafaces.Add(face);
                        }
                    }
                });
                for (int i = Collection.Count - 1; i >= 0; i--)
                {
                    if (outareafaces.Contains(Collection[i]))
                        Collection.RemoveAt(i);
                }
            }

            public void UpdateCurves()
            {
                // Arranges every ring, then builds curves one ring after another, removes rings
                // that yield null and rebuilds _ids from those left. A ring with an empty curve
                // stays and is skipped later by CurveIsValid. Rings share BeeFace objects whose
                // Parent and next-face fields each UpdateCurve rewrites, and these calls do not
                // overlap.
                CollectionArrange();
                HashSet<BeeFaces> invalids = new HashSet<BeeFaces>();
                foreach (var item in Collection)
                {
                    if (item.UpdateCurve(_IsCutAngle, _ShelveLength, _Elevation) == null || item.Curve == null)
                        invalids.Add(item);
                }
                for (int i = Collection.Count - 1; i >= 0; i--)
                {
                    if (invalids.Contains(Collection[i]))
                        Collection.RemoveAt(i);
                }
                _ids.Clear();
                foreach (var item in Collection)
                {
                    _ids.Add(item.ID, item);
                }
            }

            public bool ContainsWithID(BeeFaces beefaces)
            {
                if (_ids.ContainsKey(beefaces.ID))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Marks rings to drop and then removes them: rings with a polygon area under 2, rings
            /// whose CenterPoint lies inside one of their own outlines, and rings whose polygon
            /// holds every point of another unmarked ring, so of two nested rings the outer one
            /// goes. Marks are read as the loop runs, so a ring already marked no longer causes
            /// others to be dropped.
            /// </summary>
            public void RemoveInvalidFace()
            {
                Dictionary<BeeFaces, bool> removeDic = new Dictionary<BeeFaces, bool>();
                Collection.ForEach((faces) => removeDic.Add(faces, false));
                foreach (var faces in Collection)
                {
                    Geometry geo = faces.GetGeometry(faces.CurvePoints2D);
                    if (geo != null)
                    {
                        if (geo.GetArea() < 2)
                        {
                            lock (this)
                            {
                                removeDic[faces] = true;
                            }
                        }
                        if (faces.IsPointInFace(faces.CenterPoint))
                        {
                            lock (this)
                            {
                                removeDic[faces] = true;
                            }
                            continue;
                        }
                        for (int i = 0; i < Collection.Count; i++)
                        {
                            BeeFaces faces2 = Collection[i];
                            if (faces == faces2 || removeDic[faces2] || !faces.FillContains(geo, faces2))
                                continue;
                            lock (this)
                            {
                                if (removeDic[faces2])
                                    continue;

                                removeDic[faces] = true;
                                break;
                            }
                        }
                    }
                }
                foreach (var item in removeDic)
                {
                    if (item.Value)
                        Collection.Remove(item.Key);
                }
            }

            public void CollectionArrange()
            {
                // Runs FacesArrange on each ring in parallel; each call edits only that ring's own
                // Faces list.
                Parallel.ForEach(Collection, (bs) =>
                {
                    bs.FacesArrange();
                });
            }

            /// <summary>
            /// Returns the first ring, in collection order, whose boundary polygon holds the point
            /// within 1.0; null when none does or no polygon has been built.
            /// </summary>
            public BeeFaces GetBeeFaces(Point point)
            {
                foreach (var item in Collection)
                {
                    if (item.CurveGeometry2D != null && item.CurveGeometry2D.FillContains(point, 1.0, ToleranceType.Absolute))
                        return item;
                }
                return null;
            }
        }

        private void CreateFloor(Document doc, IEnumerable<Element> elements, bool containXYZ, XYZ xyz)
        {
            // Runs the whole pipeline and creates the floors. _MaxTime is 30 with a click point
            // and 50 without, compared against elapsed seconds. Search passes start at range 2000
            // and grow by 2000 while below 10000, so there are at most four passes (2000, 4000,
            // 6000, 8000); the first pass that leaves a ring ends the loop, and without a click
            // point a single pass uses every outline. Each ring with a valid curve then gets its
            // own transaction inside one group.
            _MaxTime = containXYZ ? 30 : 50;
            _mousexyz = xyz;
            _containXYZ = containXYZ;
            _Elevation = _model.CurrentLevel.Elevation.ConvertFromInternalUnits(DisplayUnitType.DUT_MILLIMETERS) + _model.LevelOffset;//获取楼层标高
            _faceresult = new BeeFacesCollection(_model.IsCutAngle, _model.ShelveLength, _Elevation);
            Dictionary<Element, Rect> elementdic = new Dictionary<Element, Rect>();
            int bdeviation = 10000;
            // The search uses the model's edge radius plus 1, so even a zero radius accepts
            // crossings that miss a segment end by less than 1.
            double edgeradius = _model.EdgeRadius + 1;
            List<BeeFace> template = new List<BeeFace>();
            foreach (var item in elements)
            {
                var faces = GetTopFaces(FloorGenerateUtils.GetSolids(item, false).Cast<Solid>().ToList());
                // The category decides the type: structural columns become Column, walls become
                // Wall, and every other element becomes Beam. Outlines with fewer than two corners
                // are dropped.
                var tempbeeface = new BeeFace(faces, item.Id.IntegerValue.ToString(), item.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralColumns ? BeeFaceTypes.Column :
                    item.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Walls ? BeeFaceTypes.Wall : BeeFaceTypes.Beam);
                if (tempbeeface != null && tempbeeface.FacePoints.Count > 1)
                {
                    template.Add(tempbeeface);
                }
            }
            for (int range = 2000; range < bdeviation;)
            {
                try
                {
                    // In click mode a pass keeps outlines with any corner within range of the
                    // click; without a click this point is not read and every outline is taken.
                    Point pushpoint = _containXYZ ? new Point(xyz.X, xyz.Y).ToRound() : new Point(0, 0);
                    _faceresult.Clear();
                    List<BeeFace> templateclone = new List<BeeFace>();
                    if (_containXYZ)
                    {
                        foreach (var beeface in template)
                        {
                            foreach (var item in beeface.FacePoints)
                            {
                                if (item.DistanceTo(pushpoint) < range)
                                {
                                    templateclone.Add(beeface);
                                    break;
                                }
                            }
                        }
                        // In click mode each outline is keyed by the direction from the click to
                        // its nearest perpendicular foot, and among outlines with the same key
                        // only the nearest is kept. Two parallel beams due east at 500 and 3000
                        // both give (1, 0), so the beam at 3000 is removed. Outlines with no foot
                        // on any segment are kept.
                        Dictionary<Vector, List<BeeFace>> lineDirections = new Dictionary<Vector, List<BeeFace>>();
                        Dictionary<BeeFace, double> faceBeePointDis = new Dictionary<BeeFace, double>();
                        foreach (var item in templateclone)
                        {
                            Point p;
                            double distance = item.DistanceToProjectPoint(pushpoint, out p);
                            if (distance != -1)
                            {
                                Vector v = new Vector(p.X - pushpoint.X, p.Y - pushpoint.Y);
                                v.Normalize();
                                // Rounding to two decimals groups nearly equal directions; for
                                // example, (0.7071, 0.7071) becomes (0.71, 0.71).
                                v = new Vector(v.X.ToDouble(2), v.Y.ToDouble(2));
                                if (lineDirections.ContainsKey(v))
                                    lineDirections[v].Add(item);
                                else
                                    lineDirections.Add(v, new List<BeeFace> { item });
                                faceBeePointDis.Add(item, distance);
                            }
                        }
                        int count = templateclone.Count;
                        foreach (var item in lineDirections)
                        {
                            if (item.Value.Count > 1)
                            {
                                BeeFace min = null;
                                double dis = double.MaxValue;
                                foreach (var item2 in item.Value)
                                {
                                    double d = faceBeePointDis[item2];
                                    if (d < dis)
                                    {
                                        dis = d;
                                        min = item2;
                                    }
                                }
                                if (min != null)
                                {
                                    foreach (var item2 in item.Value)
                                    {
                                        if (item2 != min)
                                            templateclone.Remove(item2);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        templateclone.AddRange(template);
                        range = bdeviation;
                    }

                    // Covered outlines are removed first, then links and the crossing cache are
                    // built from the remaining list. The new rings read that cache for their
                    // bounds.
                    BeeFaces.DeleteInvalidFace(templateclone);
                    BeeFaces.UpdateLinkFace(templateclone, edgeradius);
                    BeeFaces.UpdateCrossedPoints(templateclone, edgeradius);
                    Dictionary<BeeFace, bool> faceused = new Dictionary<BeeFace, bool>();
                    templateclone.ForEach((face) => faceused.Add(face, false));
                    // The clock starts after links and caches are built, so _MaxTime covers only
                    // the ring search.
                    _StartTime = DateTime.Now;
                    bool containsFlag = false;
                    if (_containXYZ)
                    {
                        // In click mode the search starts from the outline nearest the click by
                        // perpendicular distance. When no outline has a foot under the click, it
                        // falls back to the parallel search from every outline.
                        BeeFace minubeeface = null;
                        double minDis = double.MaxValue;
                        foreach (var face in templateclone)
                        {
                            double dis = face.DistanceToProjectPoint(pushpoint);
                            if (dis != -1 && dis < minDis)
                            {
                                minDis = dis;
                                minubeeface = face;
                            }
                        }
                        if (minubeeface != null)
                        {
                            // Each search gets its own path list and its own copy of the used map,
                            // so only _faceresult is shared between parallel searches.
                            GetLinkeFacesEx(minubeeface, new List<BeeFace>() { minubeeface },
                                new Dictionary<BeeFace, bool>(faceused),
                                0, MaxIndex, edgeradius);
                        }
                        else
                            containsFlag = true;
                    }
                    if (!_containXYZ || containsFlag)
                        Parallel.ForEach(templateclone, (face) =>
                        {
                            GetLinkeFacesEx(face, new List<BeeFace>() { face },
                                new Dictionary<BeeFace, bool>(faceused),
                                0, MaxIndex, edgeradius);
                        });
                    // A search that ran past _MaxTime, or produced more than 20000 rings, ends the
                    // whole command with a message and no floors; the finally block still advances
                    // range.
                    if ((DateTime.Now - _StartTime).Seconds > _MaxTime)
                    {
                        BeePCMessageBox.Show("等待时间过长，已自动取消！\r\n建议使用框选，缩小选取范围进行操作.");
                        return;
                    }
                    else if (_faceresult.Collection.Count > 20000)
                    {
                        BeePCMessageBox.Show("拾取范围太大，容易导致长时间无反应！\r\n建议使用框选，选取部分范围进行操作.");
                        return;
                    }

                    // Oversized rings are removed first, then curves are built and failed rings
                    // dropped, then tiny, center-on-member and enclosing rings are removed. In
                    // click mode only the ring containing the click is kept.
                    _faceresult.RemoveOutAreaFace(MaxArea, edgeradius);

                    _faceresult.UpdateCurves();
                    _faceresult.RemoveInvalidFace();
                    if (containXYZ && xyz != null)
                    {
                        var faces1 = _faceresult.GetBeeFaces(new Point(xyz.X, xyz.Y).ToRound());
                        _faceresult.Clear();
                        if (faces1 != null)
                            _faceresult.Add(faces1);
                    }
                    // Any ring left pushes range to the limit, which ends the loop after the
                    // finally step.
                    if (_faceresult.Collection.Count > 0)
                        range = bdeviation;
                }
                finally
                {
                    range += 2000;
                }
            }

            bool allExceptlSucceed = false;
            Transaction transaction;
            // Every floor is created inside one transaction group, which is assimilated at the
            // end, so the floors form a single undo step even when some rings fail.
            TransactionGroup tg = new TransactionGroup(doc, "一键成板");
            tg.Start();
            foreach (BeeFaces beefaces in _faceresult.Collection)
            {
                try
                {
                    if (!beefaces.CurveIsValid())
                        continue;

                    // Disposing a transaction that is still open rolls it back, so a failure for
                    // one ring leaves no open transaction behind.
                    using (transaction = new Transaction(doc, "一键成板"))
                    {
                        BeeFaceFailureHandler.SetFailedHandlerBeforeTransaction(new BeeFaceFailureHandler(), transaction);
                        transaction.Start();

                        CurveArray ca = beefaces.Curve;

                        // The last argument asks for a structural floor when FloorIndex equals 1;
                        // the floor's height-above-level parameter is then set to 0.
                        Floor floor = doc.Create.NewFloor(ca, _model.CurrentFloorType, _model.CurrentLevel, _model.FloorIndex == 1);
                        floor.get_Parameter(BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM).Set(0);
                        transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // A failure of one ring sets allExceptlSucceed and the loop moves on to the
                    // next ring; the warning exception is raised only after the group is
                    // assimilated.
                    allExceptlSucceed = true;
                }
            }

            tg.Assimilate();
            if (allExceptlSucceed)
                throw new BeePCException("部分板生成失败", BeePCException.ExceptionLevelENUM.Warn);
        }

        /// <summary>
        /// 合块
        /// </summary>
        public Solid MergeSolids(List<Solid> solids)
        {
            // Folds the solids together pairwise with FloorGenerateUtils.MergeSolid. A solid whose
            // merge returns null is left out and the result so far is kept; an empty list returns
            // null.
            Solid mergedSolid = null;
            foreach (Solid item in solids)
            {
                if (mergedSolid == null)
                {
                    mergedSolid = item;
                    continue;
                }
                else
                {
                    Solid merged = FloorGenerateUtils.MergeSolid(mergedSolid, item);
                    if (merged != null)
                    {
                        mergedSolid = merged;
                        continue;
                    }
                }
            }
            return mergedSolid;
        }

        public List<Face> GetTopFaces(List<Solid> solids)
        {
            // Collects the top faces of every solid in order; solids without top faces add
            // nothing.
            List<Face> temp = new List<Face>();
            foreach (Solid item in solids)
            {
                var list = FloorGenerateUtils.GetTopFaces(item);
                if (list.Count > 0)
                    temp.AddRange(list);
            }
            return temp;
        }

        private void GetLinkeFacesEx(BeeFace face, List<BeeFace> result, Dictionary<BeeFace, bool> faceUsed, int index, int maxIndex, double edgeradius = 0.0)
        {
            // Depth-first search for rings that start at result[0]. result is a path stack indexed
            // by depth, and faceUsed marks outlines on the current path, set on entry and cleared
            // on exit. Every call at depth 2 or more whose outline links back to the start records
            // the path, so A→B→C with C linked to A gives ring [A, B, C], and longer closing paths
            // give larger rings. Expansion stops at maxIndex or once the time limit has passed.
            if ((DateTime.Now - _StartTime).Seconds > _MaxTime)
                return;

            if (index < maxIndex)
            {
                faceUsed[face] = true;
                foreach (var item in face.LinkFaces)
                {
                    // A link to an outline absent from the map ends the scan of this outline's
                    // remaining links.
                    if (!faceUsed.ContainsKey(item))
                    {
                        break;
                    }
                    if (!faceUsed[item])
                    {
                        int i = index + 1;
                        int num = result.Count;
                        // Overwrites the slot for depth i when an earlier branch already filled
                        // it; only entries 0..index are read when a ring is recorded.
                        if (i < num)
                        {
                            result[i] = item;
                        }
                        else
                        {
                            result.Add(item);
                        }
                        GetLinkeFacesEx(item, result, faceUsed, i, maxIndex, edgeradius);
                    }
                }
                faceUsed[face] = false;
            }

            if (index >= 2 && result[index].LinkFaces.Contains(result[0]))
            {
                List<BeeFace> beefaces = new List<BeeFace>();
                for (int i = 0; i <= index; i++)
                {
                    beefaces.Add(result[i]);
                }
                var temp = new BeeFaces(beefaces, edgeradius);
                // Deduplication uses the order-independent ID built from the sorted face IDs. The
                // same ring reached from another start face or in the other direction counts once.
                // The check runs inside the lock because parallel searches share _faceresult.
                lock (this)
                {
                    if (!_faceresult.ContainsWithID(temp))
                        _faceresult.Add(temp);
                }
            }
        }

        private void GetLinkeFacesEx2(BeeFace face, List<BeeFace> result, Dictionary<BeeFace, bool> faceUsed, int index, int maxIndex, double edgeradius = 0.0)
        {
            // Records a ring whenever a link reaches an outline already on the path, slicing
            // result from that outline's position to the current depth. The ring's curve is built
            // at once, and the ring is kept only when its polygon has area 2 or more; depth
            // maxIndex itself is still expanded. The outline just before the current one is also
            // on the path, so that link yields a two-outline slice too.
            if (index <= maxIndex)
            {
                faceUsed[face] = true;
                foreach (var item in face.LinkFaces)
                {
                    if (faceUsed[item])
                    {
                        int startIndex = result.IndexOf(item);
                        List<BeeFace> beefaces = new List<BeeFace>();

                        for (int i = startIndex; i <= index; i++)
                        {
                            beefaces.Add(result[i]);
                        }
                        var thisResult1 = new BeeFaces(beefaces, edgeradius);
                        if (thisResult1.UpdateCurve(_model.IsCutAngle, _model.ShelveLength, _Elevation) != null)
                        {
                            if (thisResult1.Curve != null)
                            {
                                Geometry polygon = thisResult1.GetGeometry(thisResult1.CurvePoints2D);
                                if (polygon != null && polygon.GetArea() >= 2)
                                {
                                    lock (this)
                                    {
                                        if (!_faceresult.ContainsWithID(thisResult1))
                                            _faceresult.Add(thisResult1);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        int i = index + 1;
                        int num = result.Count;
                        if (i < num)
                        {
                            result[i] = item;
                        }
                        else
                        {
                            result.Add(item);
                        }
                        GetLinkeFacesEx2(item, result, faceUsed, i, maxIndex, edgeradius);
                    }
                }
                faceUsed[face] = false;
            }
        }

        private void GetLinkeFaces(List<BeeFace> faces, List<BeeFace> result)
        {
            // Extends the path with every outline not yet on it that crosses the last one, copying
            // the path for each branch. A path of three or more outlines that nothing can extend,
            // and whose ends cross, is added as a ring of copied outlines when its ID is new. It
            // uses the instance IsCrossed rather than the pair caches.
            bool allUsed = true;
            BeeFace lastface = result.Count == 0 ? null : result[result.Count - 1];
            foreach (var item in faces)
            {
                if (result.Contains(item))
                    continue;
                if (lastface == null || lastface.IsCrossed(item))
                {
                    List<BeeFace> temps = result.ToList();
                    temps.Add(item);
                    GetLinkeFaces(faces, temps);
                    allUsed = false;
                }
            }
            if (allUsed && result.Count > 2 && result[0].IsCrossed(result[result.Count - 1]))
            {
                List<BeeFace> beefaces = new List<BeeFace>();
                foreach (var item in result)
                {
                    beefaces.Add(new BeeFace(item));
                }
                var temp = new BeeFaces(beefaces);
                if (!_faceresult.ContainsWithID(temp))
                    _faceresult.Add(temp);
            }
        }
    }
}
