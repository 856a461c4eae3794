/*
 * Splits one rebar line around a set of holes and returns the pieces that remain, each with a cut
 * state and extra lengths at its cut ends. CalcCutingRebar stores the plane, holes and rebar type
 * in fields that the private steps read, so it must run before them, and a second call on the same
 * instance overwrites that state. CutRebarLines gathers cut points where projected hole lines meet
 * the rebar. NewReturnValidLine turns the sorted points into segments, drops the segments that the
 * hole and outer-profile tests reject, and extends the kept ends toward the nearby holes.
 */
using Autodesk.Revit.DB;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_BaseModel.CommonModel;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

using System;
using System.Collections.Generic;
using System.Linq;
using Line = Autodesk.Revit.DB.Line;

namespace BeePC_Model.PCDataModel.CommonTool
{
    public class RebarCutCalc
    {
        private List<BanHoleModel> _lshole;
        private Bound _moutBound;
        /// <summary>
        /// Chooses which hole extension applies: 1, 2 and 4 pick CutExlength_Rebar1,
        /// CutExlength_Rebar2 and CutExlength_Rebar3, 3 picks CutExlength_HJ, and any other value
        /// gives no extension.
        /// </summary>
        private int _rebarType;
        /// <summary>
        /// Built from _viewDir through the midpoint of the current rebar; every profile and
        /// projected hole line is taken on this plane.
        /// </summary>
        private Plane _plane;
        private XYZ _viewDir;

        public RebarCutCalc(Bound outBound, XYZ viewdir)
        {
            _viewDir = viewdir;
            _moutBound = outBound;
        }

        /// <summary>
        /// With no holes, or when no hole line meets the rebar, the input object itself comes back
        /// as the only item. Otherwise only the surviving pieces are returned, and there may be
        /// none.
        /// </summary>
        public List<RebarCutData> CalcCutingRebar(RebarCutData cutingRebar, List<BanHoleModel> holes, int rebartype = 0)
        {
            _plane = RevitVersionCode.CreatePlane(_viewDir, cutingRebar.MLine.Evaluate(0.5, true));
            _lshole = holes;
            _rebarType = rebartype;
            List<RebarCutData> result = new List<RebarCutData>();
            if (_lshole.Count == 0)
            {
                result.Add(cutingRebar);
                return result;
            }
            List<RebarCutData> tres;
            if (CutRebarLines(cutingRebar, out tres))
                result.AddRange(tres);
            else
            {
                result.Add(cutingRebar);
            }
            return result;
        }

        private List<Line> CutingLines(RebarCutData rebarType)
        {
            List<Line> result = new List<Line>();
            var hs = _lshole;
            // Horizontal rebars are cut by each hole's GetLineV(2) lines and vertical rebars by
            // its GetLineH(2) lines; any other direction yields no lines, which leaves the rebar
            // uncut.
            switch (rebarType.RDir)
            {
                case RebarDirMode.Horizontal:
                    foreach (var hole in hs)
                    {
                        result.AddRange(hole.GetLineV(2));
                    }
                    break;
                case RebarDirMode.Vertical:
                    foreach (var hole in hs)
                    {
                        result.AddRange(hole.GetLineH(2));
                    }
                    break;
            }
            return result;
        }

        private List<XYZ> CutXyzs(RebarCutData cutingRebar, List<Line> cutinglines)
        {
            Line line = cutingRebar.MLine;
            List<XYZ> dots = new List<XYZ>();
            var sxyz = line.GetEndPoint(0);
            var exyz = line.GetEndPoint(1);
            foreach (var cuttingLine in cutinglines)
            {
                // Each hole line is projected onto the rebar's plane before it is intersected with
                // the rebar; lines for which Intersect_BeePC returns null add no point.
                var inter = RevitExpand.ProjectCurvePlane(_plane, cuttingLine) as Line;
                var xyz = inter.Intersect_BeePC(line);
                if (xyz != null)
                    dots.Add(xyz);
            }
            return dots;
        }
        /// <summary>
        /// Returns the largest distance from sxyz to any point where l meets a line of hntArr, or 0
        /// when none meet; for hits at 0.3 and 0.8 from sxyz it returns 0.8. Every curve in hntArr
        /// must be a Line, because the foreach casts each one.
        /// </summary>
        double ExpendLengthForHole(XYZ sxyz, Line l, CurveArray hntArr)
        {
            double result = 0;
            XYZ lastpt = null;
            foreach (Line line in hntArr)
            {
                lastpt = l.Intersect_BeePC(line);
                if (lastpt != null)
                {
                    var t = sxyz.DistanceTo(lastpt);
                    if (t > result)
                    {
                        result = t;
                    }
                }
            }
            return result;
        }

        private List<RebarCutData> NewReturnValidLine(List<XYZ> xyzs, XYZ spt, RebarCutData oldRaber)
        {
            List<RebarCutData> result = new List<RebarCutData>();
            CurveArray outProfile = _moutBound.GetProfile(_plane);
            // Each segment runs from the previous point to the current one, starting at the rebar
            // start, so n points give at most n segments.
            XYZ lastXyz = spt;
            for (int i = 0; i < xyzs.Count; ++i)
            {
                XYZ cxyz = xyzs[i];
                // A point closer than 0.001 to the previous one is skipped without moving lastXyz,
                // which avoids a near-zero-length segment that Line.CreateBound would reject.
                if (cxyz.DistanceTo(lastXyz) < 0.001)
                    continue;
                Line fline = Line.CreateBound(lastXyz, cxyz);
                // wline keeps the unextended segment for the midpoint test, while fline grows as
                // each hole extends it.
                Curve wline = fline.Clone();
                bool isvalid = true;
                CutLineState cls = CutLineState.NOCUT;
                double spexpend = 0;
                double epexpend = 0;
                foreach (var hole in _lshole)
                {
                    XYZ mid = wline.Evaluate(0.5, true);
                    CurveArray ccin = hole.RebarHole.GetProfile(_plane);
                    CurveArray sccin = hole.HoleBound.GetProfile(_plane);
                    var inslxyz = GemotryXYAssits.PointLocationByProfile(mid, outProfile, _plane, false, 0.001);
                    var inslxyzsp = GemotryXYAssits.PointLocationByProfile(lastXyz, outProfile, _plane, false, 0.001);
                    var inslxyzep = GemotryXYAssits.PointLocationByProfile(cxyz, outProfile, _plane, false, 0.001);
                    // A segment is dropped when its midpoint test against the hole's RebarHole
                    // profile passes, or when none of the midpoint, start and end tests against
                    // the outer profile passes; a single failing hole drops the whole segment.
                    if (GemotryXYAssits.PointLocationByProfile(mid, ccin, _plane, true, 0.001)
                        || (!(inslxyzsp || inslxyzep || inslxyz)))
                    {
                        isvalid = false;
                        break;
                    }
                    else
                    {
                        // The probe is lengthened by 50 mm at both ends, so a hole profile that
                        // touches the segment only at an end still yields intersection points.
                        var extensionX = fline.Extend_BeePC(RoutineMathod.MMToFeet(50), RoutineMathod.MMToFeet(50));
                        CurveArray creB = new CurveArray();
                        creB.Append(extensionX);
                        var pts = creB.CurArrInsertCurArrXYZs(ccin, _plane);
                        if (pts.Count != 0)
                        {
                            double dis = 0;
                            switch (_rebarType)
                            {
                                case 1:
                                    dis = hole.CutExlength_Rebar1;
                                    break;
                                case 2:
                                    dis = hole.CutExlength_Rebar2;
                                    break;
                                case 3:
                                    dis = hole.CutExlength_HJ;
                                    break;
                                case 4:
                                    dis = hole.CutExlength_Rebar3;
                                    break;

                            }
                            // The end nearer the hole centre is treated as the cut end. For a
                            // segment from x=0 to x=4 with a centre at x=5, the distances are 5
                            // and 1, so the end point is extended and EPCUT is set.
                            var disSpTo = hole.CenterPt.DistanceTo(lastXyz);
                            var disEpTo = hole.CenterPt.DistanceTo(cxyz);
                            if (disSpTo < disEpTo)
                            {
                                // The flags are ORed together, so a segment lying between two
                                // holes can carry both SPCUT and EPCUT.
                                cls |= CutLineState.SPCUT;
                                fline = fline.Extend_BeePC(dis, 0) as Line;
                            }
                            else
                            {
                                cls |= CutLineState.EPCUT;
                                fline = fline.Extend_BeePC(0, dis) as Line;
                            }
                            XYZ spfline = fline.GetEndPoint(0);
                            XYZ epfline = fline.GetEndPoint(1);
                            if (disSpTo < disEpTo)
                            {
                                // Measured on the extended fline against the hole's HoleBound
                                // profile; a later hole on the same side overwrites this value.
                                spexpend = ExpendLengthForHole(spfline, fline, sccin);
                            }
                            else
                            {
                                epexpend = ExpendLengthForHole(epfline, fline, sccin);
                            }
                        }
                    }

                }
                if (isvalid)
                {
                    var newraber = new RebarCutData();
                    newraber.MLine = fline;
                    newraber.CutState = cls;
                    newraber.RDir = oldRaber.RDir;
                    newraber.SPExpend = spexpend;
                    newraber.EPExpend = epexpend;
                    result.Add(newraber);
                }
                // lastXyz advances even after a segment is dropped, so the next piece starts at
                // this cut point.
                lastXyz = cxyz;
            }
            return result;
        }
        private bool CutRebarLines(RebarCutData cutingRebar, out List<RebarCutData> outRaber)
        {
            bool result = false;
            outRaber = new List<RebarCutData>();
            List<Line> ls = new List<Line>();
            _moutBound.GetProfile(_plane);
            XYZ sxyz = cutingRebar.MLine.GetEndPoint(0);
            XYZ exyz = cutingRebar.MLine.GetEndPoint(1);
            List<Line> cls = CutingLines(cutingRebar);
            List<XYZ> newxys = CutXyzs(cutingRebar, cls);
            if (newxys.Count > 0)
            {
                // SortXyzTopt orders the cut points from the start, and the end point is appended
                // so that the last segment reaches the rebar end. For a rebar from 0 to 10 crossed
                // at 4 and 6, the points become 4, 6, 10, giving segments 0–4, 4–6 and 6–10.
                RevitExpand.SortXyzTopt(ref newxys, sxyz);
                newxys.Add(exyz);
                List<RebarCutData> newLines = new List<RebarCutData>();
                newLines = NewReturnValidLine(newxys, sxyz, cutingRebar);

                outRaber.AddRange(newLines);
                result = true;
            }
            return result;
        }
    }
    /// <summary>
    /// 钢筋切洞
    /// </summary>
    public class RebarCutData
    {
        /// <summary>
        /// 核心的钢筋线,以墙中线,梁中线为标准切
        /// </summary>
        public Line MLine { get; set; }
        /// <summary>
        /// 钢筋走向
        /// </summary>
        public RebarDirMode RDir { get; set; }
        /// <summary>
        /// 起点需要延伸的长度
        /// </summary>
        public double SPExpend { get; set; }
        /// <summary>
        /// 终点需要延伸的长度
        /// </summary>
        public double EPExpend { get; set; }
        /// <summary>
        /// 更改状态
        /// </summary>
        public CutLineState CutState { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get; set; }
    }
}
