/*
 * Checks three groups of add-in model code without a host document. FloorSplitTransferEnt turns
 * split-slab settings given through its Set methods into Revit parameter values. BeeFloorPath
 * splits a slab outline along a cut and then finds, matches and rebuilds its lines. The report row
 * classes format each cell as text through their base indexer. The split tests build a 1000 × 600
 * outline whose edges and path share the same BeeFloorPoint objects, and the expected numbers are
 * traced beside the asserts.
 */
using Autodesk.Revit.DB;
using BeePC_Model.CaltenoUIModel;
using BeePC_Model.IxvirioUIModel;
using BeePC_Model.ParamModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Xunit;

namespace BeePC.Tests
{
    /// <summary>
    /// Slab split transfer object, floor outline split (path data only) and report rows.
    /// </summary>
    public class ReportAndSplitTests
    {
        #region FloorSplitTransferEnt

        [Fact]
        public void FloorSplitTransfer_GivesRevitParamValuesOfOneSplitSlab()
        {
            var mat = new ElementId(7);
            var ent = new FloorSplitTransferEnt();
            // The first argument is the slab type. Type 1 decides the Level1 split traced below,
            // and 3630 and 2410 are the sizes divided in the hanging-ring distances.
            ent.SetType(1, 3630, 2410, 60, 130, mat, 15);
            ent.SetLevel1(mat, "HRB400", 8, 50, 200, 300, 400);
            ent.SetLevel2(mat, "HRB400", 10, 50, 200, 0, 100, 100);
            ent.SetLevel4(false, mat, "HRB400", 8, 0, "C8");
            ent.SetTruss(mat, "HRB400", "HPB300", "A80", null, 20, 20, 1, 0, 0, 50, 150, 3, 0, 1, 150, 300);
            ent.SetTrussCode(80, 80, 100, 8, 8, 6, "HRB400", "HPB300");
            ent.SetHangingPoint(2, 2);
            ent.SetHookLength(0, 12, 0);
            // One instance position is recorded, so InstanceInfos ends up with a single entry.
            ent.SetInstanceInfo(new XYZ(1, 2, 0), 0.5);

            // One entry per Revit parameter name (ToDictionary throws on a repeated name).
            var kv = ent.GetKeyValuePairs().ToDictionary(p => p.Key, p => p.Value);
            Assert.Equal(1, kv["板类型"]);
            Assert.Same(mat, kv["板材质"]);
            Assert.Equal(155.0, kv["双向边板参数l1"]);   // type 1 splits the top end: 300 / 2 + 5
            Assert.Equal(10.0, kv["δ1"]);                // 300 - (35 * 8 + 10)
            Assert.Equal(400.0, kv["双向边板参数l2"]);   // and keeps the bottom end
            Assert.Equal("HRB400", kv["1c#钢筋等级"]);
            Assert.Equal(5, kv["桁架钢筋数"]);          // rule 3: ceil((2410 - 2 * 150) / 600) + 1
            // The 2110 between the outer trusses spread over 4 gaps would be 527.5. The expected
            // gap is 525, which leaves the 10 counted on the next line.
            Assert.Equal(525.0, kv["第二根桁架与第一根桁架的距离下"]);
            Assert.Equal(530.0, kv["第三根桁架与第二根桁架的距离下"]); // 2110 - 4 * 525 = 10 folded into the middle gap
            Assert.Equal(4, kv["吊点数"]);               // point type 2 doubles the count
            Assert.Equal(480.0, kv["吊环距离板上"]);     // 2410 / 5 = 482, floored to 10
            Assert.Equal(720.0, kv["吊环距离板左"]);     // 3630 / 5 = 726
            Assert.Equal(96.0, kv["弯勾平直段长度上"]);  // 12 * 1# diameter 8
            Assert.Equal(120.0, kv["弯勾平直段长度左"]); // 12 * 2# diameter 10
            Assert.Equal(1, kv["2#筋左端弯勾平直段设置"]);
            Assert.Equal("HRB400", kv["XuanRebarLevel"]);
            Assert.Single(ent.InstanceInfos);
        }

        /// <summary>
        /// Type 0 keeps both ends (300, 400). Type 1, traced above, halves only the top. Type 2
        /// halves only the bottom: 400 / 2 + 5 = 205. Type 3 halves both ends, giving 155 and 205.
        /// </summary>
        [Theory]
        [InlineData(0, 300, 400)]
        [InlineData(2, 300, 205)]
        [InlineData(3, 155, 205)]
        public void FloorSplitTransfer_Level1SplitsTopOrBottomByFloorType(int floorType, double dUp, double dDown)
        {
            var ent = new FloorSplitTransferEnt();
            ent.SetType(floorType, 3600, 2400, 60, 130, null, 15);
            ent.SetLevel1(null, "HRB400", 8, 50, 200, 300, 400);

            Assert.Equal(dUp, ent.Level1_DUp);
            Assert.Equal(dDown, ent.Level1_DDown);
        }

        /// <summary>
        /// Without a user length, the hook length is the multiple times each layer's diameter: 5 ×
        /// 8 = 40 and 5 × 10 = 50, or 7 × 8 = 56 and 7 × 10 = 70. With a user length of 150, both
        /// sides take 150 and the multiple of 12 goes unused. Bottom must equal top and right must
        /// equal left. The expected type is 0 for the first row and 2 for the others.
        /// </summary>
        [Theory]
        [InlineData(0, 5, 0, 0, 40, 50)]
        [InlineData(0, 7, 0, 2, 56, 70)]
        [InlineData(1, 12, 150, 2, 150, 150)]
        public void FloorSplitTransfer_HookLengthFromMultipleOrUserLength(int isUser, int multiple, double length, int type, double top, double left)
        {
            var ent = new FloorSplitTransferEnt();
            ent.SetLevel1(null, "HRB400", 8, 50, 200, 300, 400);
            ent.SetLevel2(null, "HRB400", 10, 50, 200, 0, 100, 100);
            ent.SetHookLength(isUser, multiple, length);

            Assert.Equal(type, ent.HookLengthType_Top);
            Assert.Equal(type, ent.HookLengthType_Left);
            Assert.Equal(top, ent.HookLength_Bottom);
            Assert.Equal(left, ent.HookLength_Right);
        }

        [Fact]
        public void FloorSplitTransfer_TrussRule4SnapsGapsToTheBarSpacing()
        {
            var ent = new FloorSplitTransferEnt();
            ent.SetType(0, 3600, 2400, 60, 130, null, 15);
            ent.SetLevel2(null, "HRB400", 8, 50, 200, 0, 100, 100);
            ent.SetLevel4(false, null, "HRB400", 8, 0, "C8");
            ent.SetTruss(null, "HRB400", "HPB300", "A80", null, 20, 20, 0, 0, 0, 50, 150, 4, 0, 0, 150, 300);

            Assert.Equal(250, ent.Truss_Distance1Down); // B1 50 moved up one 200 step into 200..300
            Assert.Equal(150, ent.Truss_Distance1Up);   // 2400 - 11 * 200 - 50; no step lands in 200..300
            // 2400 − 250 − 150 = 2000 is left between the two outer trusses for the four gaps.
            Assert.Equal(5, ent.Truss_Count);
            Assert.Equal(600, ent.Truss_Distance2Down); // 2000 / 4 = 500 snaps to 3 spacings
            Assert.Equal(600, ent.Truss_Distance2Up);
            Assert.Equal(400, ent.Truss_Distance3Down); // 2 * 500 snaps to 1000, less 600
            Assert.Equal(2, ent.IsRule_TrussDistanceH);
        }

        #endregion

        #region BeeFloorPath

        private static BeeFloorPoint Pt(double x, double y)
        {
            return new BeeFloorPoint(new Point(x, y));
        }

        /// <summary>
        /// 1000 x 600 outline as the split dialog holds it: shared corner points, boundary edges.
        /// </summary>
        private static BeeFloorPath Rect(out BeeFloorLine[] edges, bool topLeftToRight = false)
        {
            // Corners in the order (0,0), (1000,0), (1000,600), (0,600). Each edge reuses these
            // point objects and is marked as a boundary.
            var p = new[] { Pt(0, 0), Pt(1000, 0), Pt(1000, 600), Pt(0, 600) };
            // By default the top edge runs from (1000,600) to (0,600), opposite to the bottom
            // edge. topLeftToRight makes it run the same way as the bottom edge.
            edges = new[]
            {
                new BeeFloorLine(p[0], p[1], true), new BeeFloorLine(p[1], p[2], true),
                topLeftToRight ? new BeeFloorLine(p[3], p[2], true) : new BeeFloorLine(p[2], p[3], true),
                new BeeFloorLine(p[3], p[0], true)
            };
            var root = new BeeFloorPath();
            foreach (var e in edges)
            {
                root.AddBorderLine(e);
            }
            root.AddBorderPoints(p);
            return root;
        }

        private static string Corners(BeeFloorPath path)
        {
            // Sorting in ordinal string order makes the check independent of the order the path
            // returns its points. Since '1' sorts before '4', "1000,0" comes before "400,0".
            return string.Join(" ", path.GetBorderPoints().Select(q => $"{q.X},{q.Y}").OrderBy(s => s, StringComparer.Ordinal));
        }

        [Fact]
        public void FloorPath_SplitGivesTwoHalvesWhoseLinesAreFoundAndFollowADraggedCut()
        {
            var root = Rect(out var e);
            var cut = new BeeFloorLine(Pt(400, 0), Pt(400, 600));
            // Cuts the outline at x = 400 from the bottom edge e[0] to the top edge e[2]. This
            // gives a 400-wide left child and a 600-wide right child.
            root.SplitPath(cut, e[0], e[2]);

            Assert.Equal(2, root.ChildCount);
            BeeFloorPath left = root[0], right = root[1];
            Assert.Equal("0,0 0,600 400,0 400,600", Corners(left));
            Assert.Equal("1000,0 1000,600 400,0 400,600", Corners(right));
            Assert.Same(root, left.ParentPath);
            // The cut runs from (400,0) to (400,600), whose unit direction is (0,1).
            Assert.Equal(new Vector(0, 1), right.SplitDirection);

            // Child edges first, shortest wins; the cut is no boundary.
            Assert.Same(cut, root.GetSelectedLine(new Point(401, 300), false));
            Assert.Null(root.GetSelectedLine(new Point(401, 300), true));
            // (400,2) touches the bottom pieces of both children, 400 and 600 long, as well as the
            // 1000-long root edge. The 400-long piece is the one returned.
            Assert.Equal(400, root.GetSelectedLine(new Point(400, 2), true).GetLength());
            // In the left child, the bottom and top lines are the two lines parallel to the bottom
            // edge.
            Assert.Equal(2, BeeFloorPath.GetParallelLine(left, e[0]).Count);
            Assert.Empty(BeeFloorPath.GetParallelLine(left, cut)); // one boundary edge only
            Assert.True(left.IsEdgeline(new Point(0, 600), new Point(0, 0)));
            Assert.False(left.IsEdgeline(new Point(0, 0), new Point(400, 600)));
            // A copy of the cut with its ends swapped and shifted by 0.3 and 0.2 still matches the
            // left child's second line. The root's own four lines hold nothing like the cut.
            Assert.Equal(1, left.IndexSimilarLineOf(new BeeFloorLine(Pt(400.3, 600), Pt(400, 0.2))));
            Assert.Equal(-1, root.IndexSimilarLineOf(cut));

            // The dimension control moves the shared cut points and rebuilds the children's lines.
            BeeFloorPoint.UpdateData(cut.P1, new Vector(100, 0));
            BeeFloorPoint.UpdateData(cut.P2, new Vector(100, 0));
            left.UpdateLines(root);
            Assert.Equal(500, left.GetBorderLine(0).GetLength());
            Assert.True(left.GetBorderLine(0).IsBoundary);
            Assert.False(left.GetBorderLine(1).IsBoundary);
        }

        /// <summary>
        /// The top edge runs left to right, the same way as the bottom one, so its ends are not swapped.
        /// </summary>
        [Fact]
        public void FloorPath_SplitPairsCutEndsWithTheEdgeEndsOnTheirSide()
        {
            // Same cut with the top edge turned around, checking that each child still gets four
            // lines and the right corners.
            var root = Rect(out var e, true);
            root.SplitPath(new BeeFloorLine(Pt(400, 0), Pt(400, 600)), e[0], e[2]);

            Assert.Equal(4, root[0].LineCount);
            Assert.Equal("0,0 0,600 400,0 400,600", Corners(root[0]));
            Assert.Equal(4, root[1].LineCount);
            Assert.Equal("1000,0 1000,600 400,0 400,600", Corners(root[1]));
        }

        #endregion

        #region Report rows

        [Fact]
        public void ReportRows_GiveCellTextThroughTheBaseIndexer()
        {
            // Cell 4 rounds 5999.6 to a whole number. Cells 8 and 12 show three decimals, and cell
            // 13 shows two.
            ReportBaseData beam = new PCBeamStatisticsData { ActualLength = 5999.6, AreaOfSinglePC = 0.6, TotalArea = 2.4 };
            Assert.Equal("6000", beam[4]);
            Assert.Equal("0.600", beam[8]);
            Assert.Equal("", beam[9]);       // zero per-beam rebar shows blank
            Assert.Equal("2.400", beam[12]);
            Assert.Equal("0.00", beam[13]);  // zero total rebar still prints
            Assert.Equal("", beam[15]);

            // Rate cells show two decimals: 2 → 2.00, 12.5 → 12.50, 0.456 → 0.46. Cell 20 is
            // blank.
            var rate = new PCRateCalcData { LevelCount = 2, PCFloorVolume = 12.5, FloorConcretePrefabricatedRate = 0.456 };
            Assert.Equal("2.00", rate[1]);
            Assert.Equal("12.50", rate[3]);
            Assert.Equal("0.46", rate[18]);
            Assert.Equal("", rate[20]);
        }

        [Fact]
        public void ReportRows_FittingCellsJoinNonZeroCountsAndSleeveLines()
        {
            var beam = new PCBeamFittingStatisticsData
            {
                PVCPipeCountOfSingleBeam = 3, GalvanizedPipeCountOfSingleBeam = 2, GalvanizedWireBoxCountOfSingleBeam = 2,
                HangNailCountOfSingleBeam = 2, EyenutCountOfSingleBeam = 4
            };
            // Each non-zero count is written as count(label), and the parts are joined by ';'. A
            // cell whose counts are all zero, like cell 4, has no parts.
            Assert.Equal("3(PVC);2(镀锌钢)", beam[5]);
            Assert.Equal("2(镀锌钢)", beam[6]);
            Assert.Equal("2(吊钉);4(预埋螺母)", beam[7]);
            Assert.Equal("0", beam[9]);
            Assert.Equal("", beam[4]);

            var column = new PCColumnFittingStatisticsData
            {
                GroutingSleeveInfo = new Dictionary<string, int> { { "GT14", 4 }, { "GT16", 2 } },
                HangNailCountOfHoisting = 2, EyenutCountOfHoisting = 4
            };
            // Sleeve entries become name:count lines joined by Environment.NewLine, with no
            // newline after the last one. Their order follows the dictionary.
            Assert.Equal("GT14:4" + Environment.NewLine + "GT16:2", column[4]);
            Assert.Equal("2(吊钉);4(预埋螺母)", column[5]);
            Assert.Equal("", column[6]);   // all zero: blank here, "0" for beams
            Assert.Equal("", column[9]);   // no total sleeve info
        }

        [Fact]
        public void ReportRows_ExteriorWallCellsListEachLayerAndRebarPerArea()
        {
            var wall = new PCExteriorWallStatisticsData
            {
                InnerLeafPlateHeight = 2800.4, OuterLeafPlateHeight = 2900, InsulationBoardHeight = 2850,
                InnerLeafPlateRebarWeight = 12.25, OuterLeafPlateRebarWeight = 5.5, TotalRebarWeigth = 100, TotalArea = 50
            };
            string nl = Environment.NewLine;
            // Unlike the sleeve cell, every layer line here ends with a newline, including the
            // last. 2800.4 is shown as 2800.
            Assert.Equal("內叶板:2800" + nl + "外叶板:2900" + nl + "保温板:2850" + nl, wall[3]);
            // Weights take two decimals: 5.5 → 5.50.
            Assert.Equal("內叶板:12.25" + nl + "外叶板:5.50" + nl, wall[7]);
            // Total rebar weight over total area: 100 / 50 = 2 → 2.000.
            Assert.Equal("2.000", wall[14]);
            Assert.Equal("2.060", wall[15]);
        }

        #endregion
    }
}
