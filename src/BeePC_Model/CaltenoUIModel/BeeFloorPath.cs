/*
 * Models a floor area as a tree of closed polygons, where each node keeps its border points, the
 * border lines joining them and the child spaces cut out of it. A split starts in the static
 * GetVerticalLine, which finds the spaces under a point and a segment running between two parallel
 * borders. SplitPath then cuts the owner with that segment: GetClosedPathLine walks the remaining
 * lines into two closed loops, and those loops become new children. DeleteBorderLine reverses a
 * split by merging the two children that share a line. Hit tests (GetSelectedPath,
 * GetSelectedLine) look at children before their parent. Shapes are built from the border lines by
 * CreatePath, so those lines must be chained end to start; UpdateLines rebuilds them from the
 * point order.
 */
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace BeePC_Model.CaltenoUIModel
{
	public class BeeFloorPath
	{
		public BeeFloorPath()
		{
			ChildPaths = new List<BeeFloorPath>();
			BorderLines = new List<BeeFloorLine>();
			BorderPoints = new List<BeeFloorPoint>();
			// Each new instance takes the next value of the shared static counter, so the first
			// one gets 10001 and later ones count up from there.
			ID = ID_Static = ID_Static + 1;
		}

		/// <summary>
		/// Sub-spaces produced by splits. AddChildPath also sets their ParentPath back-reference.
		/// </summary>
		private List<BeeFloorPath> ChildPaths;

		/// <summary>
		/// Ordered loop of lines in which each line's P2 is the next line's P1. CreatePath relies
		/// on this chaining to draw the outline.
		/// </summary>
		private List<BeeFloorLine> BorderLines;

		/// <summary>
		/// AddBorderPoint skips points the list already Contains, so the shared endpoints of
		/// consecutive lines are stored once.
		/// </summary>
		private List<BeeFloorPoint> BorderPoints;

		/// <summary>
		/// Default BeeFloorPath ID
		/// </summary>
		public int ID { get; protected set; }

		/// <summary>
		/// Out-of-range indexes do not throw: the getter returns null and the setter does nothing.
		/// With two children, for example, index 2 reads as null.
		/// </summary>
		public BeeFloorPath this[int index]
		{
			get
			{
				if (index < 0 || index > ChildCount - 1)
				{
					return null;
				}
				else
				{
					return ChildPaths[index];
				}
			}

			set
			{
				if (index < 0 || index > ChildCount - 1)
				{
					return;
				}
				else
				{
					ChildPaths[index] = value;
				}
			}
		}

		/// <summary>
		/// default ID
		/// </summary>
        private static int ID_Static = 10000;

        /// <summary>
        ///	用于区分上下左右分割
        /// </summary>
        public Vector SplitDirection { get; set; } = new Vector(0,0);

        /// <summary>
        /// 子空间数量
        /// </summary>
        public int ChildCount
		{
			get
			{
				return ChildPaths.Count;
			}
		}

        /// <summary>
        /// 路径线数量
        /// </summary>
        public int LineCount
		{
			get
			{
				return BorderLines.Count;
			}
		}

        /// <summary>
        /// 路径点数量
        /// </summary>
        public int PointCount
		{
			get
			{
				return BorderPoints.Count;
			}
		}

        /// <summary>
        /// 父对象
        /// </summary>
        public BeeFloorPath ParentPath { get; set; }

        /// <summary>
        /// 通过线集合生成 PathGeometry
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        public static PathGeometry CreatePath(IEnumerable<BeeFloorLine> lines)
        {
            PathSegmentCollection pathsegs = new PathSegmentCollection();
            foreach (var line in lines)
            {
                // Each line adds only its end point. The figure's start comes from the first line,
                // and the closed flag supplies the final edge back to that start.
                pathsegs.Add(new LineSegment(line.P2.FloorPoint, true));
            }

            // An empty line sequence makes First throw InvalidOperationException.
            return new PathGeometry(new List<PathFigure>() { new PathFigure(lines.First().P1.FloorPoint, pathsegs, true) });
        }

        /// <summary>
        /// 获取路径中包含指定线的边界线
        /// </summary>
        /// <param name="path"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static BeeFloorLine LineFromPath(BeeFloorPath path, BeeFloorLine line)
        {
            foreach (var pathline in path.BorderLines)
            {
                // Returns the first border line whose geometry contains the given line's geometry
                // within an absolute tolerance of 5, or null if there is none.
                if (pathline.GetLine().FillContains(line.GetLine(), 5, ToleranceType.Absolute))
                {
                    return pathline;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取子空间
        /// </summary>
        /// <returns></returns>
        public IReadOnlyCollection<BeeFloorPath> GetChildPaths()
		{
			// AsReadOnly wraps the live list rather than copying it, so later additions and
			// removals show through the returned collection.
			return ChildPaths.AsReadOnly();
		}

        /// <summary>
        /// 获取边界线集合
        /// </summary>
        /// <returns></returns>
        public IReadOnlyCollection<BeeFloorLine> GetBorderLines()
		{
			return BorderLines.AsReadOnly();
		}

        /// <summary>
        /// 获取点集合
        /// </summary>
        /// <returns></returns>
        public IReadOnlyCollection<BeeFloorPoint> GetBorderPoints()
		{
			return BorderPoints.AsReadOnly();
		}

        /// <summary>
        /// 获取子空间
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BeeFloorPath GetChildPath(int index)
		{
			if (index < 0 || index > ChildCount - 1)
			{
				return null;
			}
			return ChildPaths[index];
		}

        /// <summary>
        /// 获取边界线
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BeeFloorLine GetBorderLine(int index)
		{
			if (index < 0 || index > LineCount - 1)
			{
				return null;
			}
			return BorderLines[index];
		}

        /// <summary>
        /// 获取边界点
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BeeFloorPoint GetBorderPoint(int index)
		{
			if (index < 0 || index > PointCount - 1)
			{
				return null;
			}
			return BorderPoints[index];
		}

        /// <summary>
        ///  获取路径的Geometry
        /// </summary>
        /// <returns></returns>
        public PathGeometry GetFloorPathGeometry()
		{
			return CreatePath(GetBorderLines());
		}

        /// <summary>
        /// 添加子空间
        /// </summary>
        /// <param name="path"></param>
        public void AddChildPath(BeeFloorPath path)
		{
			ChildPaths.Add(path);
			// Only sets the back-reference. The path is not removed from any parent it already
			// had.
			path.ParentPath = this;
		}

        /// <summary>
        /// 添加边界点
        /// </summary>
        /// <param name="point"></param>
        public void AddBorderPoint(BeeFloorPoint point)
		{
			if (!BorderPoints.Contains(point))
			{
				BorderPoints.Add(point);
			}
		}

        /// <summary>
        /// 添加边界点
        /// </summary>
        /// <param name="points"></param>
        public void AddBorderPoints(IEnumerable<BeeFloorPoint> points)
		{
			foreach (var point in points)
			{
				if (!BorderPoints.Contains(point))
				{
					BorderPoints.Add(point);
				}
			}
		}

        /// <summary>
        /// 添加边界线
        /// </summary>
        /// <param name="line"></param>
        public void AddBorderLine(BeeFloorLine line)
		{
			// Unlike points, lines are appended without a duplicate check, and their order defines
			// the outline.
			BorderLines.Add(line);
		}

        /// <summary>
        /// 删除边界线
        /// </summary>
        /// <param name="line"></param>
        public void DeleteBorderLine(BeeFloorLine line)
		{
			// Merges the two child spaces on either side of the line back into one space. The line
			// must be almost equal to a border line in exactly two children, or this throws.
			var childpaths = GetChildPathFromLine(line);
			if (childpaths == null || childpaths.Count != 2)
			{
				throw new Exception("当前所选线结构不支持删除");
			}

			List<BeeFloorLine> alllines = new List<BeeFloorLine>();
			alllines.AddRange(childpaths[0].BorderLines);
			alllines.AddRange(childpaths[1].BorderLines);
			// Drops the shared line's copies, up to two of them, one from each child's border.
			RemoveSimilarLine(alllines, line);
			BeeFloorLine cutline1 = null, cutline2 = null;
			// At the line's P1, the two boundary pieces meeting there are joined into one line
			// spanning their far ends. For example, A–P1 and P1–B become A–B. Both pieces are then
			// removed.
			var line1 = CutLineToCombine(alllines, line.P1.FloorPoint, ref cutline1, ref cutline2);
			if (cutline1 != null)
			{
				alllines.Remove(cutline1);
			}
			if (cutline2 != null)
			{
				alllines.Remove(cutline2);
			}

			// If no matching pair is found at P1, the method returns and the children are left
			// unchanged.
			if (line1 == null)
			{
				return;
			}
			alllines.Add(line1);

			// Repeats the join at P2. line2 is kept out of alllines so that it seeds the walk and
			// is not visited again.
			var line2 = CutLineToCombine(alllines, line.P2.FloorPoint, ref cutline1, ref cutline2);
			if (cutline1 != null)
			{
				alllines.Remove(cutline1);
			}
			if (cutline2 != null)
			{
				alllines.Remove(cutline2);
			}
			if (line2 == null)
			{
				return;
			}

			List<BeeFloorLine> alllines2 = new List<BeeFloorLine>();
			alllines2.Add(line2);
			// Walks from line2's P2 through the remaining lines to build the merged loop in chain
			// order.
			GetClosedPathLine(alllines, alllines2, line2.P2, line2.P1);

			var newpath = new BeeFloorPath();
			newpath.SplitDirection = childpaths[0].SplitDirection;
			foreach (var newline in alllines2)
			{
				newpath.AddBorderLine(newline);
				newpath.AddBorderPoint(newline.P1);
				newpath.AddBorderPoint(newline.P2);
			}

			// The merged space takes the first child's SplitDirection and replaces both children.
			RemoveChildPath(childpaths[0]);
			RemoveChildPath(childpaths[1]);
			AddChildPath(newpath);
		}

		/// <summary>
		/// 删除子空间
		/// </summary>
		/// <param name="path"></param>
		[Obsolete("功能有缺陷未完成")]
		private void DeleteChildPath(BeeFloorPath path)
		{
			// Acts only when the path has exactly one non-boundary line. It locates the sibling
			// that shares that line and moves the path's other lines into that sibling.
			var lines = path.GetPathLineNoboundry();
			if (lines.Count == 0)
			{
				return;
			}

			if (lines.Count == 1)
			{
				BeeFloorLine pathline = null;
				BeeFloorPath otherpath = GetOtherChildPath(lines[0], path, ref pathline);

				if (otherpath == null)
				{
					return;
				}

				if (pathline != null)
				{
					otherpath.BorderLines.Remove(pathline);
				}

				BeeFloorLine pointinline1 = null;
				BeeFloorLine pointinline2 = null;
				var other = GetOtherPoints(path, lines[0], ref pointinline1, ref pointinline2);
				if (other == null)// 可能出现错误或异形，暂时先非空处理
				{
					return;
				}

				ReplaceLine(otherpath, new BeeFloorPoint[] { lines[0].P1, lines[0].P2 }, other);
				foreach (var line in path.GetBorderLines())
				{
					if (line != lines[0] && line != pointinline1 && line != pointinline2)
					{
						otherpath.AddBorderLine(line);
					}
				}

				var newline = new List<BeeFloorLine>();
				newline.Add(otherpath.GetBorderLine(0));
				otherpath.BorderLines.RemoveAt(0);
				// Re-chains the sibling's lines, starting from its first line, into a fresh loop
				// for the new path.
				GetClosedPathLine(otherpath.BorderLines, newline, newline[0].P2, newline[0].P1);

				var newpath = new BeeFloorPath();
				newpath.SplitDirection = path.SplitDirection;
				foreach (var l in newline)
				{
					newpath.AddBorderLine(l);
					newpath.AddBorderPoint(l.P1);
					newpath.AddBorderPoint(l.P2);
				}

				// When there is no parent, the new path is built but not attached anywhere.
				var parent = path.ParentPath;
				if (parent != null)
				{
					parent.RemoveChildPath(path);
					parent.RemoveChildPath(otherpath);
					parent.AddChildPath(newpath);
				}
			}
		}

		/// <summary>
		/// Returns the lines whose IsBoundary is false. UpdateLine sets that flag for lines that do
		/// not lie along a root border line.
		/// </summary>
		public List<BeeFloorLine> GetPathLineNoboundry()
		{
			List<BeeFloorLine> list = new List<BeeFloorLine>();
			foreach (var line in GetBorderLines())
			{
				if (!line.IsBoundary)
				{
					list.Add(line);
				}
			}
			return list;
		}

		/// <summary>
		/// Fills slot 0 when some other line's P1 is an endpoint of line, and slot 1 when some
		/// line's P2 is. It also reports those lines through the ref parameters. Returns null
		/// unless both slots are filled. Points are compared with ==.
		/// </summary>
		private BeeFloorPoint[] GetOtherPoints(BeeFloorPath path, BeeFloorLine line, ref BeeFloorLine pointinline1, ref BeeFloorLine pointinline2)
		{
			BeeFloorPoint[] lines = new BeeFloorPoint[2];
			foreach (var line1 in path.GetBorderLines())
			{
				if (line1 == line)
				{
					continue;
				}
				if (line1.P1 == line.P1)
				{
					lines[0] = line.P2;
					pointinline1 = line1;
				}
				else if (line1.P1 == line.P2)
				{
					lines[0] = line.P1;
					pointinline1 = line1;
				}
				if (line1.P2 == line.P1)
				{
					lines[1] = line.P2;
					pointinline2 = line1;
				}
				else if (line1.P2 == line.P2)
				{
					lines[1] = line.P1;
					pointinline2 = line1;
				}
			}
			if (lines[0] == null || lines[1] == null)
			{
				return null;
			}
			return lines;
		}

		/// <summary>
		/// Rewrites matching endpoints on the line objects themselves, so any other path holding
		/// the same line objects sees the change. The point list is then updated to match.
		/// </summary>
		private void ReplaceLine(BeeFloorPath path, BeeFloorPoint[] oldpoints, BeeFloorPoint[] newpoints)
		{
			foreach (var newline in path.BorderLines)
			{
				if (newline.P1 == oldpoints[0])
				{
					newline.P1 = newpoints[0];
				}
				else if (newline.P1 == oldpoints[1])
				{
					newline.P1 = newpoints[1];
				}

				if (newline.P2 == oldpoints[0])
				{
					newline.P2 = newpoints[0];
				}
				else if (newline.P2 == oldpoints[1])
				{
					newline.P2 = newpoints[1];
				}
			}

			var count = path.PointCount;
			for (int i = 0; i < count; i++)
			{
				if (path.BorderPoints[i] == oldpoints[0])
				{
					path.BorderPoints[i] = newpoints[0];
				}
				else if (path.BorderPoints[i] == oldpoints[1])
				{
					path.BorderPoints[i] = newpoints[1];
				}
			}
		}

		/// <summary>
		/// Finds the first child other than nopath that has a line with the same endpoints in
		/// either direction, and also returns that line.
		/// </summary>
		private BeeFloorPath GetOtherChildPath(BeeFloorLine line, BeeFloorPath nopath, ref BeeFloorLine lineinpath)
		{
			foreach (var itempath in GetChildPaths())
			{
				foreach (var itemline in itempath.GetBorderLines())
				{
					if ((itemline.P1 == line.P1 && itemline.P2 == line.P2) || (itemline.P1 == line.P2 && itemline.P2 == line.P1))
					{
						if (itempath != nopath)
						{
							lineinpath = itemline;
							return itempath;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 清除子空间
		/// </summary>
		public void ClearChildPath()
		{
			ChildPaths.Clear();
		}

		/// <summary>
		/// 清除边界点集合
		/// </summary>
		public void ClearPoints()
		{
			BorderPoints.Clear();
		}

		/// <summary>
		/// 移除子空间
		/// </summary>
		/// <param name="path"></param>
		public void RemoveChildPath(BeeFloorPath path)
		{
			// When the path is absent, a message box is shown and Remove then changes nothing.
			if (!ChildPaths.Contains(path))
			{
				MessageBox.Show("不包含");
			}
			ChildPaths.Remove(path);
		}

		/// <summary>
		/// 获取相似线的索引，用于线合并时定位线对象
		/// </summary>
		/// <param name="line"></param>
		/// <returns></returns>
		public int IndexSimilarLineOf(BeeFloorLine line)
		{
			// Returns the index of the first border line that IsAlmostEquelTo the given line, or
			// -1 if none does.
			var count = BorderLines.Count;
			for (int i = 0; i < count; i++)
			{
				if (BorderLines[i].IsAlmostEquelTo(line))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// From the lines that hit-testing finds near p, returns the shortest one. For example, if
		/// lines of length 300 and 120 are both within tolerance, the 120 line wins. Returns null
		/// when nothing is hit.
		/// </summary>
		public BeeFloorLine GetSelectedLine(Point p, bool onlyboundary, double tolerance = 5)
		{
			var lines = GetSelectedLine(this, p, onlyboundary, tolerance);

			double mindistance = double.MaxValue;
			BeeFloorLine resultline = null;
			foreach (var itemline in lines)
			{
				double templen = itemline.GetLength();
				if (templen < mindistance)
				{
					resultline = itemline;
					mindistance = templen;
				}
			}
			return resultline;
		}

		/// <summary>
		/// 获取被选中的路径
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		public List<BeeFloorPath> GetSelectedPath(Point p)
		{
			return GetSelectedPath(this, p);
		}

		/// <summary>
		/// 获取竖线参考线
		/// </summary>
		/// <param name="path"></param>
		/// <param name="onlyBoundary"></param>
		/// <returns></returns>
		public static List<BeeFloorLine> GetParallelLine(BeeFloorPath path, BeeFloorLine line, bool onlyBoundary = true)
		{
			// Returns the border lines parallel to the given line, or an empty list when there are
			// fewer than two, since a cross segment needs two lines to span.
			if (line == null || path.BorderLines == null)
			{
				return null;
			}

			Vector lineVector = new Vector(line.P2.X - line.P1.X, line.P2.Y - line.P1.Y);
			lineVector.Normalize();
			List<BeeFloorLine> selectLines = new List<BeeFloorLine>();
			List<BeeFloorLine> paraLines = new List<BeeFloorLine>();
			foreach (var item in path.BorderLines)
			{
				// This is equivalent to onlyBoundary && !item.IsBoundary. With onlyBoundary false,
				// every line is considered.
				if (item.IsBoundary != onlyBoundary && onlyBoundary)
				{
					continue;
				}

				// A zero-length reference line has no direction, so it matches only other
				// zero-length lines.
				if (line.P1.IsAlmostEquelTo(line.P2))
				{
					if (item.P1.IsAlmostEquelTo(item.P2))
					{
						paraLines.Add(item);
					}
				}
				else
				{
					Vector itemVector = new Vector(item.P2.X - item.P1.X, item.P2.Y - item.P1.Y);
					itemVector.Normalize();
					// The two cross-product terms of the unit vectors must agree within 0.00328.
					// Both same and opposite directions therefore count as parallel.
					if (CommonExpand.IsAlmostEqualTo(lineVector.X * itemVector.Y, itemVector.X * lineVector.Y, 0.00328))
					{
						paraLines.Add(item);
					}
				}
			}

			if (paraLines.Count <= 1)
			{
				return selectLines;
			}
			selectLines.AddRange(paraLines);
			return selectLines;
		}

		public void UpdateLines(BeeFloorPath rootPath)
		{
			UpdateLine(this, rootPath);
		}

		/// <summary>
		/// Works post-order: all descendants are rebuilt first, then this path. The old line
		/// objects, with their Tag and ParentLine, are discarded.
		/// </summary>
		private void UpdateLine(BeeFloorPath path, BeeFloorPath rootPath)
		{
			if (path.ChildCount > 0)
			{
				foreach (var childpath in path.GetChildPaths())
				{
					UpdateLine(childpath, rootPath);
				}
			}

			var newLines = new List<BeeFloorLine>();

			var count = path.BorderPoints.Count;
			// Consecutive points form lines, and the last point links back to the first. For
			// example, A, B, C give A–B, B–C and C–A. No points give no lines, and one point gives
			// a single A–A line.
			for (int i = 1; i <= count; i++)
			{
				if (i == count)
				{
					BeeFloorLine line = new BeeFloorLine(path.BorderPoints[i - 1], path.BorderPoints[0]);
					line.IsBoundary = IsBoundary(line, rootPath);
					newLines.Add(line);
				}
				else
				{
					BeeFloorLine line = new BeeFloorLine(path.BorderPoints[i - 1], path.BorderPoints[i]);
					line.IsBoundary = IsBoundary(line, rootPath);
					newLines.Add(line);
				}
			}

			path.BorderLines.Clear();
			path.BorderLines.AddRange(newLines);
		}

		private bool IsBoundary(BeeFloorLine line, BeeFloorPath rootPath)
		{
			foreach (var item in rootPath.GetBorderLines())
			{
				const double TOLERANCE = 5;
				// A line counts as boundary only when both of its endpoints lie within 5 of the
				// same root border line.
				if (item.Contains(line.P1.FloorPoint, TOLERANCE) && item.Contains(line.P2.FloorPoint, TOLERANCE))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 获取竖线
		/// </summary>
		/// <param name="rootPath">使用竖线分割边界线的目标空间</param>
		/// <param name="p">鼠标点（当前操作目标点）</param>
		/// <param name="line">当前选中线</param>
		/// <param name="currentpath">生成线所在的空间</param>
		/// <param name="start">生成线从这个线上的点开始</param>
		/// <param name="end">生成线在这个线上的点结束</param>
		/// <returns></returns>
		public static BeeFloorLine GetVerticalLine(BeeFloorPath rootPath, Point p, BeeFloorLine line, ref BeeFloorPath currentpath, ref BeeFloorLine start, ref BeeFloorLine end)
		{
			// GetSelectedPath lists the deepest space containing p before its ancestors, so deeper
			// spaces are tried first.
			var pathlist = rootPath.GetSelectedPath(p);
			if (pathlist == null || pathlist.Count == 0)
			{
				return null;
			}

			Vector selectedLineVector = new Vector(line.P2.X - line.P1.X, line.P2.Y - line.P1.Y);
			selectedLineVector.Normalize();
			// RotateTransform(90) turns the unit direction into its perpendicular. For example,
			// (1,0) becomes (0,1), which is the direction the new cut will run.
			var transform = new RotateTransform(90);
			var rotateVect = transform.Transform(new Point(selectedLineVector.X, selectedLineVector.Y));
			selectedLineVector = new Vector(rotateVect.X, rotateVect.Y);

			// SplitDirection 定向父级
			foreach (var item in pathlist)
			{
				if (item.SplitDirection.isParallelTo(selectedLineVector))
				{
					var parendLines = BeeFloorPath.GetParallelLine(item, line);
					if (parendLines != null && parendLines.Count > 0)
					{
						var verticalline = item.GetVerticalLine(p, parendLines, ref start, ref end);
						if (verticalline != null)
						{
							currentpath = item;
							return verticalline;
						}
					}
				}
			}

			// SplitDirection 初始父级
			foreach (var item in pathlist)
			{
				if (item.SplitDirection == new Vector(0, 0))
				{
					var parendLines = BeeFloorPath.GetParallelLine(item, line);
					if (parendLines != null && parendLines.Count > 0)
					{
						var verticalline = item.GetVerticalLine(p, parendLines, ref start, ref end);
						if (verticalline != null)
						{
							currentpath = item;
							return verticalline;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 获取竖线
		/// </summary>
		/// <param name="point"></param>
		/// <param name="lines"></param>
		public BeeFloorLine GetVerticalLine(Point point, List<BeeFloorLine> lines, ref BeeFloorLine start, ref BeeFloorLine end, Vector? vector = null)
		{
			// Projects point onto each candidate line, keeps the feet that fall on those lines,
			// and joins the nearest foot to a suitable far one. The lines that the cut starts and
			// ends on are reported through start and end.
			if (lines == null)
			{
				return null;
			}

			List<LinePoint> points = new List<LinePoint>();
			foreach (var line in lines)
			{
				Point p;
				// Lines that are nearly horizontal or nearly vertical, within 0.5, use direct
				// coordinates to avoid an infinite slope.
				if (CommonExpand.IsAlmostEqualTo(line.P1.Y, line.P2.Y, 0.5))
				{
					p = new Point(point.X, line.P1.Y);
				}
				else if (CommonExpand.IsAlmostEqualTo(line.P1.X, line.P2.X, 0.5))
				{
					p = new Point(line.P1.X, point.Y);
				}
				else
				{
					var k = (line.P2.Y - line.P1.Y) / (line.P2.X - line.P1.X);
					// This is the foot of the perpendicular onto y = k(x − x1) + y1. For example,
					// on the line (0,0)–(10,10), k = 1 and point (0,4) gives x = 4/2 = 2 and y =
					// 2.
					var x = (k * k * line.P1.X + k * (point.Y - line.P1.Y) + point.X) / (k * k + 1);
					var y = k * (x - line.P1.X) + line.P1.Y;
					p = new Point(x, y);
				}

				if (line.Contains(p, 5))
				{
					// A foot is excluded only when the segment to it matches an existing border
					// line and the spot 20 past it is still inside the enclosing geometry.
					if (!IsEdgeline(point, p) || !IsContainsPoint3(point, p))
					{
						points.Add(new LinePoint(line, p));
					}
				}
			}

			if (points.Count < 2)
			{
				return null;
			}

			// Sorts by distance from point. Distances within 0.5 compare as equal.
			points.Sort(new DistanceCompare(point));

			var s = points[0];
			var e = points[0];
			if (points.Count > 2)
			{
				var pathgeo = GetFloorPathGeometry();
				// With more than two feet, the end is the first farther foot whose midpoint with
				// the nearest lies inside this space, so the cut stays inside. When vector is
				// given, the direction must also match. If no foot qualifies, e stays points[0]
				// and the cut has zero length.
				for (int i = 1; i < points.Count; i++)
				{
					var halfpoint = new Point((points[i].P.X + points[0].P.X) / 2, (points[i].P.Y + points[0].P.Y) / 2);
					if (pathgeo.FillContains(halfpoint, 5, ToleranceType.Absolute))
					{
						if (vector.HasValue)
						{
							Vector vect = new Vector(points[i].P.X - points[0].P.X, points[i].P.Y - points[0].P.Y);
							vect.Normalize();
							if (CommonExpand.IsAlmostEqualTo(vector.Value, vect, 0.00328))
							{
								e = points[i];
								break;
							}
						}
						else
						{
							e = points[i];
							break;
						}
					}
				}
			}
			else
			{
				e = points[1];
			}

			end = e.Line;

			// The start may move to a closer border endpoint that lies on the cut, and start then
			// refers to that endpoint's line.
			var startPoint = GetNearestStartPoint(s, e);
			start = startPoint.Line;

			// Fresh point objects are created for both ends of the cut.
			return new BeeFloorLine(new BeeFloorPoint(startPoint.P), new BeeFloorPoint(e.P));
		}

		public bool IsEdgeline(Point p1, Point p2)
		{
			foreach (var line in BorderLines)
			{
				if (line.IsAlmostEquelToWithPoint(p1, p2))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Steps 20 units beyond p2 along p1→p2 and tests whether that spot is inside the parent's
		/// geometry, or this space's own geometry when there is no parent, with tolerance 5.
		/// </summary>
		private bool IsContainsPoint3(Point p1, Point p2)
		{
			const double VALUE = 20;
			Vector vect = new Vector(p2.X - p1.X, p2.Y - p1.Y);
			vect.Normalize();
			var p3 = p2 + vect * VALUE;
			return (ParentPath == null ? this : ParentPath).GetFloorPathGeometry().FillContains(p3, 5, ToleranceType.Absolute);
		}

		/// <summary>
		/// Looks for a border line that passes isParallelTo against the end line and has an
		/// endpoint on the cut other than the cut's two ends, then takes the one nearest to end.
		/// For example, a cut from (0,0) to (0,100) with a line starting at (0,30) shortens to
		/// (0,30)–(0,100), a length of 70 instead of 100.
		/// </summary>
		private LinePoint GetNearestStartPoint(LinePoint start, LinePoint end)
		{
			LinePoint resultpoint = start;
			double mindistance = BeeFloorLine.GetLength(start.P, end.P);
			LineGeometry splitgeometry = new LineGeometry(start.P, end.P);
			Vector endVectory = end.Line.LineVector;
			endVectory.Normalize();
			foreach (var line in BorderLines)
			{
				Vector lineVectory = line.LineVector;
				lineVectory.Normalize();
				if (endVectory.isParallelTo(lineVectory))
				{
					BeeFloorPoint startPoint;
					// 共线，靠近 p1
					if (splitgeometry.FillContains(line.P1.FloorPoint, 5, ToleranceType.Absolute))
					{
						if (line.P1.FloorPoint.IsAlmostEqualTo(start.P, 0.00328) || line.P1.FloorPoint.IsAlmostEqualTo(end.P, 0.00328))
						{
							continue;
						}
						startPoint = line.P1;
					}
					else if (splitgeometry.FillContains(line.P2.FloorPoint, 5, ToleranceType.Absolute))
					{
						if (line.P2.FloorPoint.IsAlmostEqualTo(start.P, 0.00328) || line.P2.FloorPoint.IsAlmostEqualTo(end.P, 0.00328))
						{
							continue;
						}
						startPoint = line.P2;
					}
					else
					{
						continue;
					}

					var distance = BeeFloorLine.GetLength(startPoint.FloorPoint, end.P);
					if (distance < mindistance)
					{
						resultpoint = new LinePoint(line, startPoint.FloorPoint);
						mindistance = distance;
					}
				}
			}
			return resultpoint;
		}

		/// <summary>
		/// 分割空间
		/// </summary>
		/// <param name="verticaline"></param>
		public void SplitPath(BeeFloorLine verticaline, BeeFloorLine start, BeeFloorLine end)
		{
			// The start and end lines are removed because the cut divides each of them into two
			// pieces.
			List<BeeFloorLine> alllines = new List<BeeFloorLine>();
			alllines.AddRange(BorderLines);
			alllines.Remove(start);
			alllines.Remove(end);

			// 坐标有误差的转换回来，保持与之前数据对应
			BeeFloorPoint[] startpoints = new BeeFloorPoint[] { start.P1, start.P2 };

			// Both products are non-negative when start.P1 and end.P1 lie on the same side of the
			// cut's P1 on each axis. In that case the ends pair up as given; otherwise the end's
			// points are swapped. For example, with a cut (50,0)–(50,100), start (0,0)–(100,0) and
			// end (100,100)–(0,100), x_value = −50·50 < 0, so endpoints[0] = (0,100).
			double x_value = (start.P1.X.ToDouble(1) - verticaline.P1.X.ToDouble(1)) * (end.P1.X.ToDouble(1) - verticaline.P1.X.ToDouble(1));
			double y_value = (start.P1.Y.ToDouble(1) - verticaline.P1.Y.ToDouble(1)) * (end.P1.Y.ToDouble(1) - verticaline.P1.Y.ToDouble(1));

			BeeFloorPoint[] endpoints = (x_value >= 0 && y_value >= 0) ? new BeeFloorPoint[] { end.P1, end.P2 } : new BeeFloorPoint[] { end.P2, end.P1 };

			List<BeeFloorLine> lines1 = new List<BeeFloorLine>();
			// Each piece runs from one end of start to the cut, crosses the cut, continues to the
			// matching end of end, and is then closed by walking the leftover lines. In the
			// example above, this is the left half.
			lines1.Add(new BeeFloorLine(startpoints[0], verticaline.P1, start.IsBoundary) { ParentLine = start.ParentLine });
			lines1.Add(verticaline);
			lines1.Add(new BeeFloorLine(verticaline.P2, endpoints[0], end.IsBoundary) { ParentLine = end.ParentLine });
			GetClosedPathLine(alllines, lines1, endpoints[0], startpoints[0]);

			List<BeeFloorLine> lines2 = new List<BeeFloorLine>();
			lines2.Add(new BeeFloorLine(startpoints[1], verticaline.P1, start.IsBoundary) { ParentLine = start.ParentLine });
			lines2.Add(verticaline);
			lines2.Add(new BeeFloorLine(verticaline.P2, endpoints[1], end.IsBoundary) { ParentLine = end.ParentLine });
			GetClosedPathLine(alllines, lines2, endpoints[1], startpoints[1]);

			Vector lineVect = new Vector(verticaline.P2.X - verticaline.P1.X, verticaline.P2.Y - verticaline.P1.Y);
			lineVect.Normalize();

			var newPath1 = new BeeFloorPath();
			// Children inherit the parent's SplitDirection. If the parent has none yet, they take
			// the cut's unit direction.
			newPath1.SplitDirection = (SplitDirection == new Vector(0, 0)) ? lineVect : SplitDirection;

			foreach (var line in lines1)
			{
				newPath1.AddBorderLine(line);
				newPath1.AddBorderPoint(line.P1);
				newPath1.AddBorderPoint(line.P2);
			}

			var newPath2 = new BeeFloorPath();
			newPath2.SplitDirection = (SplitDirection == new Vector(0, 0)) ?  lineVect : SplitDirection;
			foreach (var line in lines2)
			{
				newPath2.AddBorderLine(line);
				newPath2.AddBorderPoint(line.P1);
				newPath2.AddBorderPoint(line.P2);
			}

			// A top-level space keeps the pieces as its children. Otherwise the pieces replace
			// this space inside its parent, so repeated cuts stay one level below that parent.
			if (ParentPath == null || ParentPath == this)
			{
				AddChildPath(newPath1);
				AddChildPath(newPath2);
			}
			else
			{
				ParentPath.AddChildPath(newPath1);
				ParentPath.AddChildPath(newPath2);
				ParentPath.RemoveChildPath(this);
			}
		}

		/// <summary>
		/// Returns the unit normal of the line that points into this space. It tests the spot 10
		/// units from the line's midpoint on the −90° side and flips the normal when that spot is
		/// outside.
		/// </summary>
		public Vector GetVerticalLineVector(BeeFloorLine line)
		{
			Vector lineVector = line.P1.IsAlmostEquelTo(line.P2) ? line.LineVector : new Vector(line.P2.X - line.P1.X, line.P2.Y - line.P1.Y);
			var transform = new RotateTransform(-90);
			var rotateVect = transform.Transform(new Point(lineVector.X, lineVector.Y)) - new Point(0, 0);
			rotateVect.Normalize();
			Point p = new Point((line.P1.X + line.P2.X) / 2, (line.P1.Y + line.P2.Y) / 2) + rotateVect * 10;
			if (GetFloorPathGeometry().FillContains(p, 5, ToleranceType.Absolute))
			{
				return rotateVect;
			}
			return -rotateVect;
		}

		/// <summary>
		/// Uses Tag as a visited flag, which is cleared first so one list can feed several walks.
		/// Each pass appends oriented copies of unvisited lines that continue from the current
		/// point. The walk stops after a pass adds nothing; the end parameter does not stop it.
		/// </summary>
		private void GetClosedPathLine(List<BeeFloorLine> lines, List<BeeFloorLine> result, BeeFloorPoint start, BeeFloorPoint end)
		{
			foreach (var line in lines)
			{
				line.Tag = false;
			}

			BeeFloorPoint pointtemp = start;
			while (true)
			{
				bool bresult = false;
				foreach (var item in lines)
				{
					if ((bool)item.Tag)
					{
						continue;
					}
					if (item.P1.IsAlmostEquelTo(pointtemp))
					{
						result.Add(new BeeFloorLine(item.P1, item.P2, item.IsBoundary) { ParentLine = item.ParentLine });
						pointtemp = item.P2;
						item.Tag = true;
						bresult = true;
					}
					else if (item.P2.IsAlmostEquelTo(pointtemp))
					{
						// A line touching the current point at its P2 is reversed so the result
						// stays chained P1→P2.
						result.Add(new BeeFloorLine(item.P2, item.P1, item.IsBoundary) { ParentLine = item.ParentLine });
						pointtemp = item.P1;
						item.Tag = true;
						bresult = true;
					}
				}

				if (!bresult)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Recurses depth-first. A node's own lines are tested only when none of its descendants
		/// matched, so the deepest matches win.
		/// </summary>
		private List<BeeFloorLine> GetSelectedLine(BeeFloorPath parentpath, Point p, bool onlyboundary, double tolerance = 5)
		{
			var pathlines = new List<BeeFloorLine>();
			foreach (var childpath in parentpath.ChildPaths)
			{
				var lines = GetSelectedLine(childpath, p, onlyboundary, tolerance);
				if (lines.Count > 0)
				{
					pathlines.AddRange(lines);
				}
			}

			if (pathlines.Count == 0)
			{
				foreach (var item in parentpath.BorderLines)
				{
					if ((item.IsBoundary && onlyboundary) || !onlyboundary)
					{
						if (item.Contains(p, tolerance))
						{
							pathlines.Add(item);
						}
					}
				}
			}
			return pathlines;
		}

		private List<BeeFloorPath> GetSelectedPath(BeeFloorPath parentpath, Point p)
		{
			var pathlines = new List<BeeFloorPath>();
			foreach (var childpath in parentpath.ChildPaths)
			{
				var pathes = GetSelectedPath(childpath, p);
				pathlines.AddRange(pathes);
			}

			// A node is added after its descendants only while fewer than two spaces have been
			// found and it contains p at zero tolerance. For example, a click in leaf A under the
			// root yields [A, root].
			if (pathlines.Count < 2 && parentpath.GetFloorPathGeometry().FillContains(p, 0, ToleranceType.Absolute))
			{
				pathlines.Add(parentpath);
			}
			return pathlines;
		}

		/// <summary>
		/// 缩放精度值
		/// </summary>
		private const int decimals = 1;

		/// <summary>
		/// 切割线条到符合线条合并条件
		/// </summary>
		/// <param name="lines"></param>
		/// <param name="cutPoint"></param>
		/// <param name="cutline1"></param>
		/// <param name="cutline2"></param>
		/// <returns></returns>
		private BeeFloorLine CutLineToCombine(List<BeeFloorLine> lines, Point cutPoint, ref BeeFloorLine cutline1, ref BeeFloorLine cutline2)
		{
			// Collects the boundary lines with an endpoint within 0.5 of cutPoint and records each
			// one's far endpoint. The first such line goes to cutline1 and later ones go to
			// cutline2. The refs are set even when the method returns null.
			List<BeeFloorLine> selectedlines = new List<BeeFloorLine>();
			List<BeeFloorPoint> points = new List<BeeFloorPoint>();
			bool firstline = false;
			foreach (var line in lines)
			{
				if (line.IsBoundary)
				{
					if (IsAlmostEquelTo(line.P1.FloorPoint, cutPoint))
					{
						if (!selectedlines.Contains(line))
						{
							points.Add(line.P2);
							selectedlines.Add(line);
							if (!firstline)
							{
								cutline1 = line;
							}
							else
							{
								cutline2 = line;
							}
							firstline = true;
						}
						continue;
					}
					else if (IsAlmostEquelTo(line.P2.FloorPoint, cutPoint))
					{
						if (!selectedlines.Contains(line))
						{
							points.Add(line.P1);
							selectedlines.Add(line);
							if (!firstline)
							{
								cutline1 = line;
							}
							else
							{
								cutline2 = line;
							}
							firstline = true;
						}
						continue;
					}
				}
			}

			// A merged line is made only when exactly two pieces meet. It joins their far ends and
			// copies the first piece's flags.
			if (points.Count != 2)
			{
				return null;
			}
			return new BeeFloorLine(points[0], points[1], cutline1.IsBoundary) { ParentLine = cutline1.ParentLine };
		}

		private List<BeeFloorPath> GetChildPathFromLine(BeeFloorLine line)
		{
			List<BeeFloorPath> paths = new List<BeeFloorPath>();
			// Each child is added at most once, because the inner loop stops at its first match.
			foreach (var childPath in ChildPaths)
			{
				foreach (var childPathLine in childPath.BorderLines)
				{
					if (childPathLine.IsAlmostEquelTo(line))
					{
						paths.Add(childPath);
						break;
					}
				}
			}
			return paths;
		}

		private void RemoveSimilarLine(List<BeeFloorLine> lines, BeeFloorLine line, int removecount = 2)
		{
			var count = lines.Count;
			int sum = 0;
			// Iterating backwards keeps the remaining indexes valid while removing. At most
			// removecount matches are dropped, starting from the end of the list.
			for (int i = count - 1; i >= 0; i--)
			{
				if (lines[i].IsAlmostEquelTo(line))
				{
					lines.RemoveAt(i);
					sum++;
					if (sum == removecount)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Pairs a projected foot point with the border line it lies on.
		/// </summary>
		private class LinePoint
		{
			public LinePoint(BeeFloorLine line, Point p)
			{
				this.Line = line;
				this.P = p;
			}
			public BeeFloorLine Line { get; private set; }
			public Point P { get; private set; }
		}

		private class DistanceCompare : IComparer<LinePoint>
		{
			private Point point;
			public DistanceCompare(Point p)
			{
				this.point = p;
			}
			/// <summary>
			/// Orders by Euclidean distance to the reference point. Distances within 0.5 count as
			/// ties.
			/// </summary>
			public int Compare(LinePoint line1, LinePoint line2)
			{
				double d1 = Math.Sqrt(Math.Pow(line1.P.X - point.X, 2) + Math.Pow(line1.P.Y - point.Y, 2));
				double d2 = Math.Sqrt(Math.Pow(line2.P.X - point.X, 2) + Math.Pow(line2.P.Y - point.Y, 2));
				if (CommonExpand.IsAlmostEqualTo(d1, d2, 0.5))
				{
					return 0;
				}
				return (d1 - d2 < 0) ? -1 : 1;
			}
		}

		/// <summary>
		/// Each axis is checked separately with a strict less-than, so the tolerance region is a
		/// square. For example, (0,0) and (0.4,0.4) count as equal even though they are about 0.57
		/// apart.
		/// </summary>
		public bool IsAlmostEquelTo(Point src, Point dst, double dTol = 0.5)
		{
			if (Math.Abs(src.X - dst.X) < dTol && Math.Abs(src.Y - dst.Y) < dTol)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
