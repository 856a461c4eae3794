/*
 * Keeps a floor dimension annotation tied to one edge of a floor path and reshapes the floor when
 * the user edits its value. Before a change, the new value is rejected if negative and limited by
 * the length of the root line's last dimension. After the change, the edited edge and the
 * dimensions in line beyond it shift along the root line's unit direction. Each affected path's
 * corner points are then collected and its border is rebuilt by walking the parent path's border
 * lines, after which the child paths refresh. FloorRootLine (with its Dimensions list) and
 * FloorPath must be set before CreateDimension or any edit runs.
 */
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BeePC_Model.CaltenoUIModel
{
    /// <summary>
    /// 楼面2D标注类
    /// </summary>
    public class FloorDimension2D : Dimension2D
    {
        /// <summary>
        /// 0-不和顶线平行  1-和顶线平行
        /// </summary>
        public int ParentVectorFlag { get; set; } = 1;
        /// <summary>
        /// Passes the endpoint coordinates to the base and keeps references to the line's own point
        /// objects, not copies, so setting FloorPoint on them later moves those same points.
        /// </summary>
        public FloorDimension2D(BeeFloorLine line, Vector direction, double linedistance, double thickness) : base(line.P1.FloorPoint, line.P2.FloorPoint, direction, linedistance, thickness)
        {
            this.FloorPoint1 = line.P1;
            this.FloorPoint2 = line.P2;
        }
        /// <summary>
        /// 关联楼面墙的中线
        /// </summary>
        public BeeFloorLine FloorRootLine { get; set; } = null;
        /// <summary>
        /// The order of FloorPoint1 and FloorPoint2 sets the direction of GetFloorLine, which
        /// decides which end moves when the value is edited.
        /// </summary>
        public BeeFloorPoint FloorPoint1 { get; set; } = null;
        public BeeFloorPoint FloorPoint2 { get; set; } = null;

        /// <summary>
        /// 关联的路径
        /// </summary>
        public BeeFloorPath FloorPath { get; set; }

        /// <summary>
        /// The first dimension flagged this way limits how far a value may grow in
        /// OnDimensionDataChanging. It is also handled after all others in OnDimensionDataChanged,
        /// where its path may be removed.
        /// </summary>
        public bool IsLastDimension { get; set; }

        /// <summary>
        /// Builds a new line object on every call, so the result always reflects the current
        /// positions of the two point objects.
        /// </summary>
        public BeeFloorLine GetFloorLine() { return new BeeFloorLine(FloorPoint1, FloorPoint2, false); }

        public override void CreateDimension()
        {
            base.CreateDimension();
            // When the endpoints lie within 0.5 of each other the line has no usable direction, so
            // ParentVectorFlag keeps its previous value (1 by default).
            if (!(FloorPoint1.IsAlmostEquelTo(FloorPoint2, 0.50)))
            {
                ParentVectorFlag = GetFloorLine().DirectionWith(FloorRootLine);
            }
        }

        /// <summary>
        /// 数据更改中
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDimensionDataChanging(DimensionDataChangingEventArgs e)
        {
            try
            {
                // Setting Cancel and then throwing means the catch below shows the message and
                // base.OnDimensionDataChanging is never reached for a negative value.
                if (e.Value < 0)
                {
                    e.Cancel = true;
                    throw new Exception("修改数值需不小于0");
                }
                //允许误差范围内合法检查
                double valuespan = e.Value - e.OldValue;
                // Only the first dimension flagged IsLastDimension is used, because the loop
                // breaks there; if none is flagged, the value is not limited. Example: old 1000,
                // new 1800 and last dimension length 500 give valuespan 800, so Value drops by 300
                // to 1500, and the growth equals the last dimension's length.
                foreach (FloorDimension2D dimension in this.FloorRootLine.Dimensions)
                {
                    if (dimension.IsLastDimension)
                    {
                        double distance = dimension.GetFloorLine().GetLength();
                        if (valuespan > distance)
                        {
                            e.Value -= valuespan - distance;
                        }
                        break;
                    }
                }
                // The base receives the value after any reduction made above.
                base.OnDimensionDataChanging(e);
            }
            catch (Exception ex)
            {
                // Any failure in the check is shown to the user as the exception's full text
                // rather than propagated.
                BeePCMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 数据更该后
        /// 注意：除最后一个尺寸标注线外编辑数值时
        /// 改变顺序：1.主向量两端点的相连线 2.当前标注线 3.其他与当前标注线平行的并且非最后一条标注线的标注线 5.最后标注线线
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDimensionDataChanged(DimensionDataChangedEventArgs e)
        {
            try
            {
                // A value near zero (tolerance 0.00328) means the edited segment vanishes, so one
                // non-boundary border line of this path is removed from the parent path before the
                // geometry is recomputed.
                if (CommonExpand.IsAlmostEqualTo(e.Value, 0, 0.00328))
                {
                    List<BeeFloorLine> deletelines = FloorPath.GetPathLineNoboundry();
                    if (deletelines.Count == 0)
                    {
                        // With no non-boundary lines to delete, the method returns here: no point
                        // moves and the base is not notified.
                        return;
                    }
                    else if (deletelines.Count == 1)
                    {
                        FloorPath.ParentPath.DeleteBorderLine(deletelines[0]);
                    }
                    else
                    {
                        BeeFloorPoint point;
                        // With several candidates, the line to delete is the one touching the
                        // moving end. That end is FloorPoint2 when this dimension runs the same
                        // way as the root line, otherwise FloorPoint1.
                        if (GetFloorLine().DirectionWith(FloorRootLine) > 0)
                        {
                            point = FloorPoint2;
                        }
                        else
                        {
                            point = FloorPoint1;
                        }
                        for (int i = 0, count = deletelines.Count; i < count; ++i)
                        {
                            // Casting to object forces reference equality, so only a line holding
                            // this exact point object matches, not one that merely lies near it.
                            if ((object)deletelines[i].P1 == (object)point || (object)deletelines[i].P2 == (object)point)
                            {
                                FloorPath.ParentPath.DeleteBorderLine(deletelines[i]);
                                break;
                            }
                        }
                    }
                }
                List<PathPoints4> pathedpoints = new List<PathPoints4>();
                double valuespan = e.Value - e.OldValue;
                // Tiny differences snap to zero, so the moves below leave points in place instead
                // of drifting by rounding noise.
                if (CommonExpand.IsAlmostEqualTo(valuespan, 0, 0.00328))
                {
                    valuespan = 0;
                }
                // Every shift below is src * valuespan. Example: a root line from (0,0) to
                // (0,3000) gives src (0,1), and valuespan 200 moves points by (0,200).
                Vector src = new Vector(FloorRootLine.P2.X - FloorRootLine.P1.X,
                    FloorRootLine.P2.Y - FloorRootLine.P1.Y);
                src.Normalize();
                // Each dimension must appear only once in Dimensions, since Dictionary.Add throws
                // on a repeated key. This dimension must also be in the list, or dic[this] throws,
                // and that error reaches the catch below.
                Dictionary<FloorDimension2D, int> dic = new Dictionary<FloorDimension2D, int>();
                foreach (FloorDimension2D dimension in this.FloorRootLine.Dimensions)
                {
                    int flag = FloorRootLine.DirectionWith(dimension.GetFloorLine());
                    dic.Add(dimension, flag);
                }
                int dicindex = dic[this];
                // dicpoint is the end of this dimension that moves: FloorPoint2 when its flag
                // relative to the root line is 1, otherwise FloorPoint1. The edited dimension's
                // own path is updated first, before any other dimension.
                Point dicpoint = dicindex == 1 ? FloorPoint2.FloorPoint : FloorPoint1.FloorPoint;
                //主向量优先 一定要确认另外的平行线和主向量是否同向同时加入判定
                PathPoints4 back = UpdateLinePoint(FloorRootLine, this,
                    dicindex == 1 ? FloorPoint2 : FloorPoint1, src * valuespan, false);
                if (back != null)
                {
                    pathedpoints.Add(back);
                }
                //最后的标注线判断
                FloorDimension2D lastdimension = null;
                // If more than one dimension is flagged last, the final one in list order is kept,
                // because each flagged one overwrites lastdimension.
                foreach (FloorDimension2D dimension in this.FloorRootLine.Dimensions)
                {
                    if (dimension.IsLastDimension)
                    {
                        lastdimension = dimension;
                        continue;
                    }
                    // The edited dimension was already moved above, so it is skipped here.
                    if (dimension == this)
                    {
                        continue;
                    }
                    // These directions are measured from this dimension's moving end to each
                    // endpoint of the other dimension.
                    Vector v1 = new Vector(dimension.P1.X - dicpoint.X, dimension.P1.Y - dicpoint.Y);
                    Vector v2 = new Vector(dimension.P2.X - dicpoint.X, dimension.P2.Y - dicpoint.Y);
                    v1.Normalize();
                    v2.Normalize();
                    // A dimension moves only if one of its endpoints lies exactly along src from
                    // dicpoint. Example: dicpoint (0,1000) and src (0,1); an endpoint at (0,2000)
                    // gives (0,1) and matches, while (500,2000) gives about (0.447,0.894) and does
                    // not.
                    if (!(IsAlmostEquelTo(src, v1, 0.00328) || IsAlmostEquelTo(src, v2, 0.00328)))
                    {
                        continue;
                    }
                    // Each other dimension picks its own moving end from its own flag. It is
                    // called on that dimension, so inside UpdateLinePoint "this" refers to it.
                    dicindex = dic[dimension];
                    back = dimension.UpdateLinePoint(FloorRootLine, dimension,
                        dicindex == 1 ? dimension.FloorPoint2 : dimension.FloorPoint1, src * valuespan, false);
                    if (back != null)
                    {
                        pathedpoints.Add(back);
                    }
                }
                //最后一条标注线确认
                if (lastdimension != null)
                {
                    // The last dimension is always anchored at FloorPoint1 and passes islastline
                    // true. Its points are not moved onto a new line; only its path's corner
                    // points are collected again.
                    back = lastdimension.UpdateLinePoint(FloorRootLine, lastdimension, lastdimension.FloorPoint1, src * valuespan, true);
                    if (back != null)
                    {
                        // If its corners merge into two or fewer distinct positions (within 0.5),
                        // the last path has no area left and is removed from its parent instead of
                        // rebuilt.
                        if (GetPointWithoutRepeat(back.Points4).Count <= 2)
                        {
                            if (lastdimension.FloorPath.ParentPath != null)
                            {
                                lastdimension.FloorPath.ParentPath.RemoveChildPath(lastdimension.FloorPath);
                            }
                        }
                        else
                        {
                            pathedpoints.Add(back);
                        }
                    }
                }
                //并且应用全部
                foreach (PathPoints4 item in pathedpoints)
                {
                    // Rebuilding starts only after every UpdateLinePoint call has run, so each
                    // border walk sees all points at their final positions. Points4 holds at least
                    // four entries, as UpdateLinePoint guarantees.
                    item.Path.ClearPoints();
                    List<BeeFloorPoint> list = GetPoints(FloorPath.ParentPath,
                        item.Points4[0], item.Points4[1], item.Points4[2], item.Points4[3]);
                    item.Path.AddBorderPoints(list);
                }
                // Child paths refresh their lines against the parent only after all borders are
                // rebuilt, and the base is told of the change last.
                UpdateLines(FloorPath.ParentPath);
                base.OnDimensionDataChanged(e);
            }
            catch (Exception ex)
            {
                BeePCMessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// 更新坐标点
        /// </summary>
        private PathPoints4 UpdateLinePoint(BeeFloorLine rootline, FloorDimension2D dimension, BeeFloorPoint point,
            Vector vector, bool islastline = false)
        {
            // otherpoint1 is the neighbour of the moving end along the path border, not counting
            // this dimension's own edge. Without it there is no edge to move, so nothing is
            // returned.
            BeeFloorPoint otherpoint1 = GetOtherPoint(point, GetFloorLine());
            if (otherpoint1 == null)
            {
                return null;
            }
            BeeFloorLine floorline = new BeeFloorLine(point, otherpoint1, false);
            // otherpoint is the fixed end of this dimension, chosen by reference comparison with
            // FloorPoint1.
            BeeFloorPoint otherpoint = (object)point == (object)this.FloorPoint1 ? this.FloorPoint2 : this.FloorPoint1;
            Vector subvector = new Vector(otherpoint1.X - point.X, otherpoint1.Y - point.Y);
            subvector.Normalize();
            Vector? testvector = null;
            // When both ends of the dimension coincide, a search from the fixed end would find the
            // same neighbour. testvector makes GetOtherPoint prefer the border line leaving in the
            // opposite direction.
            if (point.IsAlmostEquelTo(otherpoint, 0.50))
            {
                testvector = -subvector;
            }
            BeeFloorPoint otherpoint2 = GetOtherPoint(otherpoint, GetFloorLine(), testvector);
            if (otherpoint2 == null)
            {
                return null;
            }
            if (!islastline)
            {
                // resp is the target position of the moving end, its current position shifted by
                // the edit.
                Point resp = point.FloorPoint + vector;
                List<BeeFloorLine> lines1 = BeeFloorPath.GetParallelLine(this.FloorPath.ParentPath, FloorRootLine, true);
                BeeFloorLine leftline = null;
                BeeFloorLine rightline = null;
                Vector v = new Vector(otherpoint1.X - point.X, otherpoint1.Y - point.Y);
                v.Normalize();
                // The line returned for resp among the root line's parallels becomes the new
                // position of the edge from point to otherpoint1.
                BeeFloorLine dimensionline = this.FloorPath.ParentPath.GetVerticalLine(resp, lines1, ref leftline, ref rightline, v);
                // The new endpoints are assigned so the moved edge keeps floorline's direction. If
                // DirectionWith returns 0, neither point is changed.
                int left = floorline.DirectionWith(dimensionline);
                if (left > 0)
                {
                    point.FloorPoint = dimensionline.P1.FloorPoint;
                    otherpoint1.FloorPoint = dimensionline.P2.FloorPoint;
                }
                else if (left < 0)
                {
                    point.FloorPoint = dimensionline.P2.FloorPoint;
                    otherpoint1.FloorPoint = dimensionline.P1.FloorPoint;
                }
            }
            //兼容路径的数据生成
            BeeFloorPoint[] points = GetBorderPoint4(FloorPath);
            // The non-boundary border points of the path are preferred. When they number fewer
            // than four, the four known corners are used in loop order: moving end, its neighbour,
            // the fixed end's neighbour, the fixed end.
            if (points.Length < 4)
            {
                points = new BeeFloorPoint[] { point, otherpoint1, otherpoint2, otherpoint };
            }
            return new PathPoints4(this.FloorPath, points);
        }

        /// <summary>
        /// Scans the border lines for one touching point within 0.5, skipping lines that nearly
        /// equal the given line, and returns that line's far end. With a direction given, it keeps
        /// scanning for a far end whose direction matches within 0.00328, else falls back to the
        /// last far end found. It returns null when FloorPath or line is null, or when no line
        /// touches.
        /// </summary>
        private BeeFloorPoint GetOtherPoint(BeeFloorPoint point, BeeFloorLine line, Vector? vector = null)
        {
            if (FloorPath == null || line == null)
            {
                return null;
            }
            BeeFloorPoint otherpoint = null;
            foreach (BeeFloorLine item in this.FloorPath.GetBorderLines())
            {
                if (item.IsAlmostEquelTo(line, 0.5))
                {
                    continue;
                }
                if (item.P1.IsAlmostEquelTo(point, 0.5))
                {
                    if (vector == null)
                    {
                        otherpoint = item.P2;
                        break;
                    }
                    Vector v = new Vector(item.P2.X - point.X, item.P2.Y - point.Y);
                    v.Normalize();
                    if (CommonExpand.IsAlmostEqualTo(vector.Value, v, 0.00328))
                    {
                        otherpoint = item.P2;
                        break;
                    }
                    otherpoint = item.P2;
                }
                else if (item.P2.IsAlmostEquelTo(point, 0.5))
                {
                    if (vector == null)
                    {
                        otherpoint = item.P1;
                        break;
                    }
                    Vector v = new Vector(item.P1.X - point.X, item.P1.Y - point.Y);
                    v.Normalize();
                    if (CommonExpand.IsAlmostEqualTo(vector.Value, v, 0.00328))
                    {
                        otherpoint = item.P1;
                        break;
                    }
                    otherpoint = item.P1;
                }
            }
            return otherpoint;
        }

        private bool IsAlmostEquelTo(Vector src, Vector dst, double dTol = 0.00328)
        {
            // Checks each component separately with a strict bound. Example: (0,1) and
            // (0.002,0.999) are equal at 0.00328.
            if (Math.Abs(src.X - dst.X) < dTol && Math.Abs(src.Y - dst.Y) < dTol)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the endpoints of the non-boundary border lines, two per line, and orients them
        /// as a loop. A line pointing the same way as the first one (angle near 0 degrees) is added
        /// reversed. Example: (0,0)-(10,0) and (0,5)-(10,5) give (0,0),(10,0),(10,5),(0,5).
        /// </summary>
        private BeeFloorPoint[] GetBorderPoint4(BeeFloorPath path)
        {
            List<BeeFloorPoint> poslist1 = new List<BeeFloorPoint>();
            foreach (BeeFloorLine line in path.GetBorderLines())
            {
                if (!line.IsBoundary)
                {
                    if (poslist1.Count == 0)
                    {
                        poslist1.Add(line.P1);
                        poslist1.Add(line.P2);
                    }
                    else
                    {
                        Vector v1 = new Vector(poslist1[1].X - poslist1[0].X, poslist1[1].Y - poslist1[0].Y), v2 = new Vector(line.P2.X - line.P1.X, line.P2.Y - line.P1.Y);
                        if (CommonExpand.IsAlmostEqualTo(Vector.AngleBetween(v1, v2), 0, 0.00328))
                        {
                            poslist1.Add(line.P2);
                            poslist1.Add(line.P1);
                        }
                        else
                        {
                            poslist1.Add(line.P1);
                            poslist1.Add(line.P2);
                        }
                    }
                }
            }
            return poslist1.ToArray();
        }

        /// <summary>
        /// 根据四个周边点和四个端点计算路径点 注意只能方向回路
        /// </summary>
        private List<BeeFloorPoint> GetPoints(BeeFloorPath rootpath, BeeFloorPoint point1, BeeFloorPoint point2,
            BeeFloorPoint point3, BeeFloorPoint point4)
        {
            // Builds a closed loop: point1 and point2, the border walk from point2 to point3, then
            // point4 and the walk from point4 back to point1. Each walk forbids the other corners,
            // and a failed (null) walk adds nothing. In a plain rectangle the walks return
            // [point3] and [point1], giving point1 to point4 plus a repeated point1.
            List<BeeFloorPoint> returnlist = new List<BeeFloorPoint>();
            returnlist.Add(point1);
            returnlist.Add(point2);
            List<BeeFloorPoint> list = GetPoints(rootpath, point2, point3, point1, point2, point4);
            if (list != null)
            {
                returnlist.AddRange(list);
            }
            returnlist.Add(point4);
            list = GetPoints(rootpath, point4, point1, point2, point3, point4);
            if (list != null)
            {
                returnlist.AddRange(list);
            }
            // The second walk ends on point1, which already opens the list, so the duplicate at
            // the end is dropped.
            if (returnlist[returnlist.Count - 1].IsAlmostEquelTo(returnlist[0], 0.5))
            {
                returnlist.RemoveAt(returnlist.Count - 1);
            }
            return returnlist;
        }

        private List<BeeFloorPoint> GetPoints(BeeFloorPath rootpath, BeeFloorPoint point,
            BeeFloorPoint endpoint, BeeFloorPoint overpoint1, BeeFloorPoint overpoint2, BeeFloorPoint overpoint3)
        {
            List<BeeFloorPoint> returnlist = new List<BeeFloorPoint>();
            // A start point touched by zero or more than two border lines (within 5) gives null,
            // because the walk cannot choose a route.
            List<BeeFloorLine> result = GetLineFromPoint(rootpath, point);
            if (result.Count == 1)
            {
                // If a touching line already reaches the endpoint, the section is just that
                // endpoint.
                if (result[0].Contains(endpoint.FloorPoint, 5))
                {
                    returnlist.Add(endpoint);
                    return returnlist;
                }
                // With a single touching line its ends are tried in turn. An end equal to a
                // forbidden point, such as the start itself, fails at once, so the other end is
                // tried.
                List<BeeFloorPoint> list1 = GetPoints(result[0].P1, result[0], endpoint, overpoint1, overpoint2, overpoint3);
                if (list1 != null)
                {
                    returnlist.Add(result[0].P1);
                    returnlist.AddRange(list1);
                }
                else
                {
                    List<BeeFloorPoint> list2 = GetPoints(result[0].P2, result[0], endpoint, overpoint1, overpoint2, overpoint3);
                    if (list2 != null)
                    {
                        returnlist.Add(result[0].P2);
                        returnlist.AddRange(list2);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else if (result.Count == 2)
            {
                if (result[0].Contains(endpoint.FloorPoint, 5))
                {
                    returnlist.Add(endpoint);
                    return returnlist;
                }
                if (result[1].Contains(endpoint.FloorPoint, 5))
                {
                    returnlist.Add(endpoint);
                    return returnlist;
                }
                // With two touching lines, the far end of the first is tried and then the far end
                // of the second. The first branch that reaches the endpoint wins.
                BeeFloorPoint tpoint = result[0].P1.IsAlmostEquelTo(point, 0.5) ? result[0].P2 : result[0].P1;
                List<BeeFloorPoint> list1 = GetPoints(tpoint, result[0], endpoint, overpoint1, overpoint2, overpoint3);
                if (list1 != null)
                {
                    returnlist.Add(tpoint);
                    returnlist.AddRange(list1);
                }
                else
                {
                    tpoint = result[1].P1.IsAlmostEquelTo(point, 0.5) ? result[1].P2 : result[1].P1;
                    List<BeeFloorPoint> list2 = GetPoints(tpoint, result[1], endpoint, overpoint1, overpoint2, overpoint3);
                    if (list2 != null)
                    {
                        returnlist.Add(tpoint);
                        returnlist.AddRange(list2);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                return null;
            }
            return returnlist;
        }

        private List<BeeFloorPoint> GetPoints(BeeFloorPoint point, BeeFloorLine withoutline, BeeFloorPoint endpoint,
            BeeFloorPoint overpoint1, BeeFloorPoint overpoint2, BeeFloorPoint overpoint3)
        {
            List<BeeFloorPoint> returnlist = new List<BeeFloorPoint>();
            //已经是最后一个点了 正确返回
            if (point.IsAlmostEquelTo(endpoint, 0.5))
            {
                return returnlist;
            }
            //相遇了 错误返回
            if (point.IsAlmostEquelTo(overpoint1, 0.5) ||
                point.IsAlmostEquelTo(overpoint2, 0.5) ||
                point.IsAlmostEquelTo(overpoint3, 0.5))
            {
                return null;
            }
            var lines = point.OwnerLines.Where(line => line != withoutline).Select(line => line);
            // The walk only follows simple chains: the point must have exactly one owner line
            // besides the one just travelled.
            if (lines == null || lines.Count() != 1)
            {
                return null;
            }
            BeeFloorLine line = lines.First();
            //遇到其他端点 错误返回
            if (line.Contains(overpoint1.FloorPoint, 5) ||
                line.Contains(overpoint1.FloorPoint, 5) ||
                line.Contains(overpoint2.FloorPoint, 5) ||
                line.Contains(overpoint3.FloorPoint, 5))
            {
                return null;
            }
            //已经是最后端点 正确返回
            if (line.Contains(endpoint.FloorPoint, 5))
            {
                returnlist.Add(endpoint);
                return returnlist;
            }
            // Each step adds the far end of the next line and recurses from it. The depth grows by
            // one for each vertex passed.
            BeeFloorPoint newpoint = line.P1.IsAlmostEquelTo(point, 0.5) ? line.P2 : line.P1;
            returnlist.Add(newpoint);
            List<BeeFloorPoint> list = GetPoints(newpoint, line, endpoint,
                overpoint1, overpoint2, overpoint3);
            if (list != null)
            {
                returnlist.AddRange(list);
                return returnlist;
            }
            return null;
        }

        /// <summary>
        /// Returns every border line passing within 5 of the point. This is a looser test than the
        /// 0.5 used to compare points.
        /// </summary>
        private List<BeeFloorLine> GetLineFromPoint(BeeFloorPath path, BeeFloorPoint point)
        {
            List<BeeFloorLine> list = new List<BeeFloorLine>();
            foreach (BeeFloorLine line in path.GetBorderLines())
            {
                if (line.Contains(point.FloorPoint, 5))
                {
                    list.Add(line);
                }
            }
            return list;
        }

        private List<Point> GetPointWithoutRepeat(BeeFloorPoint[] points)
        {
            // A null array counts as zero distinct points.
            if (points == null)
            {
                return new List<Point>();
            }
            List<Point> list = new List<Point>();
            // Keeps the first occurrence of each position within 0.5, comparing each point against
            // all kept ones.
            foreach (BeeFloorPoint p in points)
            {
                bool isin = false;
                foreach (Point point in list)
                {
                    if (CommonExpand.IsAlmostEqualTo(point, p.FloorPoint, 0.5))
                    {
                        isin = true;
                        break;
                    }
                }
                if (!isin)
                {
                    list.Add(p.FloorPoint);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the first non-boundary border line lying within 0.5 of the given line, or null.
        /// </summary>
        private BeeFloorLine GetAlmoustEquelLine(BeeFloorPath path, BeeFloorLine line)
        {
            foreach (BeeFloorLine item in path.GetBorderLines())
            {
                if (item.IsAlmostEquelTo(line, 0.50) && !item.IsBoundary)
                {
                    return item;
                }
            }
            return null;
        }

        private void UpdateLines(BeeFloorPath rootPath)
        {
            // Each child path recomputes its lines against the given root path.
            foreach (BeeFloorPath item in rootPath.GetChildPaths())
            {
                item.UpdateLines(rootPath);
            }
        }

        /// <summary>
        /// Pairs a path with the ordered corner points used to rebuild its border. Both values are
        /// set once, in the constructor.
        /// </summary>
        class PathPoints4
        {
            public PathPoints4(BeeFloorPath path, BeeFloorPoint[] points4)
            {
                this.Points4 = points4;
                this.Path = path;
            }


            public BeeFloorPoint[] Points4 { get; private set; }

            public BeeFloorPath Path { get; private set; }

        }

        /// <summary>
        /// Builds a point loop from four corners using the three-argument line search and the
        /// bounded walk below, instead of the recursive walks.
        /// </summary>
        [Obsolete("暂时不用")]
        private List<BeeFloorPoint> GetPathPoints(BeeFloorPath rootpath, BeeFloorPoint point1, BeeFloorPoint point2,
            BeeFloorPoint point3, BeeFloorPoint point4)
        {
            List<BeeFloorPoint> returnlist = new List<BeeFloorPoint>();
            returnlist.Add(point1);
            returnlist.Add(point2);
            BeeFloorLine line = GetLineFromPoint(rootpath, point2, point1);
            if (line == null)
            {
                return null;
            }
            if (line.Contains(point3.FloorPoint, 5))
            {
                returnlist.Add(point3);
            }
            else
            {
                BeeFloorPoint poi = null;
                if (line.P1.IsAlmostEquelTo(point2, 0.5))
                {
                    poi = line.P2;
                }
                else if (line.P2.IsAlmostEquelTo(point2, 0.5))
                {
                    poi = line.P1;
                }
                else
                {
                    Vector v1 = new Vector(point3.X - point2.X, point3.Y - point2.Y);
                    v1.Normalize();
                    Vector v2 = new Vector(line.P1.X - point2.X, line.P1.Y - point2.Y);
                    v2.Normalize();
                    // When point2 lies inside a line rather than at an end, the end within 90
                    // degrees of the direction toward point3 is chosen. Example: toward point3
                    // (1,0) and toward P1 (0,1) is exactly 90, so P1 is taken.
                    if (Math.Abs(Vector.AngleBetween(v1, v2)) <= 90)
                    {
                        poi = line.P1;
                    }
                    else
                    {
                        poi = line.P2;
                    }
                }
                returnlist.Add(poi);
                List<BeeFloorPoint> list = GetPoints(rootpath, poi, point3, point2);
                if (list == null)
                {
                    return null;
                }
                returnlist.AddRange(list);
                returnlist.Add(point3);
            }
            returnlist.Add(point4);
            line = GetLineFromPoint(rootpath, point4, point3);
            if (line == null)
            {
                return null;
            }
            // If the line from point4 already reaches point1, the loop closes with no extra
            // points.
            if (!line.Contains(point1.FloorPoint, 5))
            {
                BeeFloorPoint poi = null;
                if (line.P1.IsAlmostEquelTo(point4, 0.5))
                {
                    poi = line.P2;
                }
                else if (line.P2.IsAlmostEquelTo(point4, 0.5))
                {
                    poi = line.P1;
                }
                else
                {
                    Vector v1 = new Vector(point1.X - point4.X, point1.Y - point4.Y);
                    v1.Normalize();
                    Vector v2 = new Vector(line.P1.X - point4.X, line.P1.Y - point4.Y);
                    v2.Normalize();
                    if (Math.Abs(Vector.AngleBetween(v1, v2)) <= 90)
                    {
                        poi = line.P1;
                    }
                    else
                    {
                        poi = line.P2;
                    }
                }
                returnlist.Add(poi);
                List<BeeFloorPoint> list = GetPoints(rootpath, poi, point1, point4);
                if (list == null)
                {
                    return null;
                }
                returnlist.AddRange(list);
            }
            return returnlist;
        }

        [Obsolete("暂时不用")]
        private BeeFloorLine GetLineFromPoint(BeeFloorPath path, BeeFloorPoint point, BeeFloorPoint withoutPoint)
        {
            // Returns the first border line through the point that does not also pass through
            // withoutPoint, so the search never steps back. When both points coincide, lines whose
            // ends coincide are skipped instead.
            foreach (BeeFloorLine line in path.GetBorderLines())
            {
                if (line.Contains(point.FloorPoint, 5))
                {
                    if (withoutPoint == null)
                    {
                        return line;
                    }
                    else if (point.IsAlmostEquelTo(withoutPoint, 0.50))
                    {
                        if (line.P1.IsAlmostEquelTo(line.P2, 0.50))
                        {
                            continue;
                        }
                        return line;
                    }
                    else
                    {
                        if (!line.Contains(withoutPoint.FloorPoint, 5))
                        {
                            return line;
                        }
                    }
                }
            }
            return null;
        }

        [Obsolete("暂时不用")]
        private List<BeeFloorPoint> GetPoints(BeeFloorPath path, BeeFloorPoint startpoint, BeeFloorPoint endpoint, BeeFloorPoint startwithoutpoint)
        {
            List<BeeFloorPoint> points = new List<BeeFloorPoint>();
            // The walk is limited to PointCount steps, so a closed border without the endpoint
            // cannot loop forever. Points found along the way are added, but the endpoint itself
            // is not.
            for (int i = 0, count = path.PointCount; !startpoint.IsAlmostEquelTo(endpoint, 0.50) && i < count; ++i)
            {
                BeeFloorLine line = GetLineFromPoint(path, startpoint, startwithoutpoint);
                if (line == null)
                {
                    return null;
                }
                if (line.Contains(endpoint.FloorPoint, 5))
                {
                    break;
                }
                if (line.P1.IsAlmostEquelTo(startpoint, 0.50))
                {
                    if (!line.P2.IsAlmostEquelTo(endpoint, 0.50))
                    {
                        points.Add(line.P2);
                    }
                    startpoint = line.P2;
                    startwithoutpoint = line.P1;
                }
                else
                {
                    if (!line.P1.IsAlmostEquelTo(endpoint, 0.50))
                    {
                        points.Add(line.P1);
                    }
                    startpoint = line.P1;
                    startwithoutpoint = line.P2;
                }
            }
            return points;
        }

    }
}
