/*
 * Draws small schematic rebar figures as Revit lines and arcs around the origin and labels them
 * with numbers taken from a RebarImageInfo. Each Get method on ColumnRebarImageInfo builds its
 * curves from millimetre figures passed through MMToFeet, collects them in one CurveArray, and
 * places TextTag labels at points computed from those curves. The labels and a single CurveTag,
 * styled with the _graphicStyle held by the AbsRebarImage base, are returned together as one
 * CustomTextTagType. The caller fills a RebarImageInfo first; the methods only read it. The wall,
 * column and item classes reuse the beam types.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BraleNo_UI.AtlaView;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Linq;

namespace BeePC_Model.PCDataModel.DetailTable
{
    /********************************详图*********************************/  
    public class WallBaseInfo : BeamBaseInfo
    {
        /// <summary>
        /// Adds no members, so a WallBaseInfo carries exactly what BeamBaseInfo carries, under its
        /// own type name.
        /// </summary>
        public WallBaseInfo() : base()
        {
        }
    }

    /// <summary>
    /// Like WallBaseInfo, this adds nothing to BeamBaseInfo.
    /// </summary>
    public class ColumnBaseInfo : BeamBaseInfo
    {
        public ColumnBaseInfo() : base()
        {
        }

    }

    /// <summary>
    /// Each method here is independent and builds a new CurveArray, so the only state the calls
    /// share is the base class's _graphicStyle, which every CurveTag uses.
    /// </summary>
    public class ColumnRebarImageInfo : AbsRebarImage
    {
        public ColumnRebarImageInfo(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// Traces one closed loop counter-clockwise from the bottom-left: bottom edge, right edge,
        /// top edge, left edge, with a 1 mm quarter arc at each corner. With the 17.2 mm and 6 mm
        /// straights and r = 1 mm, the loop spans x −9.6 to 9.6 mm and y −4 to 4 mm, so it is
        /// centred on the origin. The last arc ends exactly at the start point.
        /// </summary>
        public CustomTextTagType GetBigHoopRebar(RebarImageInfo imageinfo)
        {
            CustomTextTagType retdata = new CustomTextTagType();
            CurveArray retarray = new CurveArray();
            //RebarShape  <0 10 10 10 10 0 11 0  90 90 90 7>箍筋              
            XYZ startpt = XYZ.Zero - XYZ.BasisY * 4.0.MMToFeet() - XYZ.BasisX * 8.6.MMToFeet();
            Line line;
            line = Line.CreateBound(startpt, startpt + XYZ.BasisX * 17.2.MMToFeet()); retarray.Append(line);
            XYZ textpt = line.Evaluate(0.5, true);
            // Labels the bottom straight at its midpoint with HCenterLength, using the double's
            // default ToString formatting.
            TextTag text = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.LeftMiddle, textpt);
            retdata.AddTag(text);

            XYZ startpt1 = line.GetEndPoint(1);
            double raduis = 1.0.MMToFeet();
            Arc arc;
            // The arc centre sits one radius above the end of the bottom line, so at angle 3π/2
            // the arc starts on that end point and at 2π it finishes one radius to the right,
            // where the vertical edge begins.
            arc = Arc.Create(startpt1 + XYZ.BasisY * raduis, raduis, Math.PI * 3 / 2, Math.PI * 2, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt + XYZ.BasisY * 6.0.MMToFeet()); retarray.Append(line);
            textpt = line.Evaluate(0.5, true);
            text = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.MiddleLeft, textpt);
            retdata.AddTag(text);

            // Centred one radius left of the top of the right edge, the arc runs from that point
            // (angle 0) to the top edge (π/2). Both end points are kept for the strokes that
            // follow.
            arc = Arc.Create(line.GetEndPoint(1) - XYZ.BasisX * raduis, raduis, 0, Math.PI * 0.5, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(0);
            // Both strokes use the direction GetVecForAngle gives for 1.25π, pointing down and
            // left into the loop. They start from the two arc end points, so they come out as two
            // parallel 4.1 mm strokes at the top-right corner.
            XYZ vec = GemotryXYAssits.GetVecForAngle(Math.PI * 1.25);
            line = Line.CreateBound(startpt, startpt + vec * 4.1.MMToFeet()); retarray.Append(line);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt + vec * 4.1.MMToFeet()); retarray.Append(line);
            // The LeftOutLength label is anchored at the far end of the second stroke, not at a
            // midpoint, with RightMiddle alignment.
            textpt = line.GetEndPoint(1);
            text = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.RightMiddle, textpt);
            retdata.AddTag(text);

            // startpt still holds the top arc's end, so the top edge starts where that corner ends
            // and runs 17.2 mm to the left.
            line = Line.CreateBound(startpt, startpt - XYZ.BasisX * 17.2.MMToFeet()); retarray.Append(line);
            startpt = line.GetEndPoint(1);
            arc = Arc.Create(startpt - XYZ.BasisY * raduis, raduis, Math.PI * 0.5, Math.PI, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt - XYZ.BasisY * 6.0.MMToFeet()); retarray.Append(line);
            startpt = line.GetEndPoint(1);
            arc = Arc.Create(startpt + XYZ.BasisX * raduis, raduis, Math.PI, Math.PI * 1.5, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            CurveTag curvtag = new CurveTag(retarray, _graphicStyle);
            retdata.AddTag(curvtag);
            return retdata;
        }

        /// <summary>
        /// Same loop and strokes as GetBigHoopRebar, with the vertical straights cut to 3.2 mm and
        /// the bottom edge at −3 mm. The loop covers y −3 to 2.2 mm, so it is not centred
        /// vertically on the origin.
        /// </summary>
        public CustomTextTagType GetHSmallHoopRebar(RebarImageInfo imageinfo)
        {
            CustomTextTagType retdata = new CustomTextTagType();
            CurveArray retarray = new CurveArray();
            //RebarShape  <0 10 10 10 10 0 11 0 90 90 90 7>箍筋              
            XYZ startpt = XYZ.Zero - XYZ.BasisY * 3.0.MMToFeet() - XYZ.BasisX * 8.6.MMToFeet();
            Line line;
            line = Line.CreateBound(startpt, startpt + XYZ.BasisX * 17.2.MMToFeet()); retarray.Append(line);
            XYZ textpt = line.Evaluate(0.5, true);
            TextTag text = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.LeftMiddle, textpt);
            retdata.AddTag(text);

            XYZ startpt1 = line.GetEndPoint(1);
            double raduis = 1.0.MMToFeet();
            Arc arc;
            arc = Arc.Create(startpt1 + XYZ.BasisY * raduis, raduis, Math.PI * 3 / 2, Math.PI * 2, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt + XYZ.BasisY * 3.2.MMToFeet()); retarray.Append(line);
            textpt = line.Evaluate(0.5, true);
            text = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.MiddleLeft, textpt);
            retdata.AddTag(text);

            arc = Arc.Create(line.GetEndPoint(1) - XYZ.BasisX * raduis, raduis, 0, Math.PI * 0.5, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(0);
            XYZ vec = GemotryXYAssits.GetVecForAngle(Math.PI * 1.25);
            line = Line.CreateBound(startpt, startpt + vec * 4.1.MMToFeet()); retarray.Append(line);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt + vec * 4.1.MMToFeet()); retarray.Append(line);
            textpt = line.GetEndPoint(1);
            text = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.RightMiddle, textpt);
            retdata.AddTag(text);

            line = Line.CreateBound(startpt, startpt - XYZ.BasisX * 17.2.MMToFeet()); retarray.Append(line);
            startpt = line.GetEndPoint(1);
            arc = Arc.Create(startpt - XYZ.BasisY * raduis, raduis, Math.PI * 0.5, Math.PI, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt - XYZ.BasisY * 3.2.MMToFeet()); retarray.Append(line);
            startpt = line.GetEndPoint(1);
            arc = Arc.Create(startpt + XYZ.BasisX * raduis, raduis, Math.PI, Math.PI * 1.5, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            CurveTag curvtag = new CurveTag(retarray, _graphicStyle);
            retdata.AddTag(curvtag);
            return retdata;
        }
        /// <summary>
        /// Same loop again, narrower and taller: 7.1 mm across and 10.4 mm up, bottom at −6 mm.
        /// With the 1 mm corners it spans x −4.55 to 4.55 mm and y −6 to 6.4 mm. The bottom label
        /// uses MiddleRight rather than LeftMiddle.
        /// </summary>
        public CustomTextTagType GetVSmallHoopRebar(RebarImageInfo imageinfo)
        {
            CustomTextTagType retdata = new CustomTextTagType();
            CurveArray retarray = new CurveArray();
            //RebarShape  <5 10 10 10 10 0 0 0 90 90 90 7>箍筋              
            XYZ startpt = XYZ.Zero - XYZ.BasisY * 6.0.MMToFeet() - XYZ.BasisX * 3.55.MMToFeet();
            Line line;
            line = Line.CreateBound(startpt, startpt + XYZ.BasisX * 7.1.MMToFeet()); retarray.Append(line);
            XYZ textpt = line.Evaluate(0.5, true);
            TextTag text = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MiddleRight, textpt);
            retdata.AddTag(text);

            XYZ startpt1 = line.GetEndPoint(1);
            double raduis = 1.0.MMToFeet();
            Arc arc;
            arc = Arc.Create(startpt1 + XYZ.BasisY * raduis, raduis, Math.PI * 3 / 2, Math.PI * 2, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt + XYZ.BasisY * 10.4.MMToFeet()); retarray.Append(line);
            textpt = line.Evaluate(0.5, true);
            text = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.MiddleLeft, textpt);
            retdata.AddTag(text);

            arc = Arc.Create(line.GetEndPoint(1) - XYZ.BasisX * raduis, raduis, 0, Math.PI * 0.5, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(0);
            XYZ vec = GemotryXYAssits.GetVecForAngle(Math.PI * 1.25);
            line = Line.CreateBound(startpt, startpt + vec * 4.1.MMToFeet()); retarray.Append(line);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt + vec * 4.1.MMToFeet()); retarray.Append(line);
            textpt = line.GetEndPoint(1);
            text = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.RightMiddle, textpt);
            retdata.AddTag(text);

            line = Line.CreateBound(startpt, startpt - XYZ.BasisX * 7.1.MMToFeet()); retarray.Append(line);
            startpt = line.GetEndPoint(1);
            arc = Arc.Create(startpt - XYZ.BasisY * raduis, raduis, Math.PI * 0.5, Math.PI, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);
            startpt = arc.GetEndPoint(1);
            line = Line.CreateBound(startpt, startpt - XYZ.BasisY * 10.4.MMToFeet()); retarray.Append(line);
            startpt = line.GetEndPoint(1);
            arc = Arc.Create(startpt + XYZ.BasisX * raduis, raduis, Math.PI, Math.PI * 1.5, XYZ.BasisX, XYZ.BasisY); retarray.Append(arc);

            CurveTag curvtag = new CurveTag(retarray, _graphicStyle);
            retdata.AddTag(curvtag);
            return retdata;
        }
        /// <summary>
        /// Draws an open straight bar from three collinear pieces: 6.2 mm left, 40 mm centre and
        /// 14.5 mm right, 60.7 mm in all at y −2 mm. Both extension pieces are appended whatever
        /// the lengths are. A non-zero LeftOutLength or RightOutLength only adds a 5 mm vertical
        /// tick at that end of the centre piece and a label on that extension. With both zero the
        /// curves are just the three pieces, labelled with HCenterLength and Note.
        /// </summary>
        public CustomTextTagType GetVLineRebar(RebarImageInfo imageinfo)
        {
            CustomTextTagType retdata = new CustomTextTagType();
            CurveArray retarray = new CurveArray();
            //RebarShape  <1 3 20 10 0 0 0 0 30 0 90 10>纵筋箍筋 Complex 92BIS/5      
            //底部起始点
            XYZ startpt = XYZ.Zero - XYZ.BasisY * 2.0.MMToFeet() - XYZ.BasisX * 24.0.MMToFeet();
            Line line = Line.CreateBound(startpt, startpt + XYZ.BasisX * 40.0.MMToFeet()); retarray.Append(line);
            XYZ textpt = line.Evaluate(0.5, true);
            TextTag text = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MiddleRight, textpt);
            retdata.AddTag(text);

            XYZ startpt1 = line.GetEndPoint(0);
            XYZ startpt2 = line.GetEndPoint(1);
            //左端外伸
            if (imageinfo.LeftOutLength != 0)
            {
                // The tick starts 1.2 mm below the bar and runs 5 mm up, so it crosses the bar and
                // stands 3.8 mm above it.
                XYZ ptemp = startpt1 - XYZ.BasisY * 1.2.MMToFeet();
                line = Line.CreateBound(ptemp, ptemp + XYZ.BasisY * 5.0.MMToFeet()); retarray.Append(line);
            }
            line = Line.CreateBound(startpt1, startpt1 - XYZ.BasisX * 6.2.MMToFeet()); retarray.Append(line);
            if (imageinfo.LeftOutLength != 0)
            {
                //左弯起
                textpt = line.Evaluate(0.5, true);
                text = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.MiddleRight, textpt);
                retdata.AddTag(text);
            }
            startpt = line.GetEndPoint(0);
            // This line is never appended. It is the left extension shifted 3.8 mm down and exists
            // only to find the Note label position below that extension. The reversed end points
            // still give the same midpoint.
            line = Line.CreateBound(startpt - XYZ.BasisY * 3.8.MMToFeet(), line.GetEndPoint(1) - XYZ.BasisY * 3.8.MMToFeet());
            textpt = line.Evaluate(0.5, true);
            text = new TextTag(imageinfo.Note, TextInsertPtMode.MiddleRight, textpt);
            retdata.AddTag(text);

            if (imageinfo.RightOutLength != 0)
            {
                XYZ ptemp = startpt2 - XYZ.BasisY * 1.2.MMToFeet();
                line = Line.CreateBound(ptemp, ptemp + XYZ.BasisY * 5.0.MMToFeet()); retarray.Append(line);
            }
            //右端
            line = Line.CreateBound(startpt2, startpt2 + XYZ.BasisX * 14.5.MMToFeet()); retarray.Append(line);
            if (imageinfo.RightOutLength != 0)
            {
                //右弯起
                textpt = line.Evaluate(0.5, true);
                text = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.MiddleRight, textpt);
                retdata.AddTag(text);
            }
            CurveTag curvtag = new CurveTag(retarray, _graphicStyle);
            retdata.AddTag(curvtag);
            return retdata;
        }

        /// <summary>
        /// Draws a 36.6 mm straight bar centred on x at y −4 mm, with a 0.6 mm arc and an angled
        /// tail at each end. The tails turn upward and back over the bar.
        /// </summary>
        public CustomTextTagType GetLJRebar(RebarImageInfo imageinfo)
        {
            //文字标注的信息  机械连接(1-3)                  
            CustomTextTagType retdata = new CustomTextTagType();
            CurveArray retarray = new CurveArray();
            //RebarShape  <0 10 10 10 0 0 0 0 90 10 90 27>Complex form 92BIS/27
            XYZ startpt = XYZ.Zero - XYZ.BasisY * 4.0.MMToFeet() - XYZ.BasisX * 18.3.MMToFeet();
            Line line;
            line = Line.CreateBound(startpt, startpt + XYZ.BasisX * 36.6.MMToFeet()); retarray.Append(line);
            XYZ textpt = line.Evaluate(0.5, true);
            TextTag text = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MiddleRight, textpt);
            retdata.AddTag(text);
            XYZ pleft = line.GetEndPoint(0);
            XYZ pright = line.GetEndPoint(1);

            double raduis = 0.6.MMToFeet();
            Arc arc;
            // The arc runs from 3π/4 to 3π/2 about a centre one radius above pleft, so it ends on
            // pleft. The tail therefore starts from the arc's other end, at the upper-left.
            arc = Arc.Create(pleft + XYZ.BasisY * raduis, raduis, Math.PI * 3 / 4, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
            XYZ startpt2 = arc.GetEndPoint(0);
            retarray.Append(arc);
            XYZ vec = GemotryXYAssits.GetVecForAngle(Math.PI * 1 / 4);
            // The tail direction is π/4, up and to the right. Its length of 0.012 is used as it
            // stands, not passed through MMToFeet like the other lengths.
            line = Line.CreateBound(startpt2, startpt2 + vec * 0.012);
            retarray.Append(line);
            textpt = line.Evaluate(0.5, true);
            // The left label rounds LeftOutLength with Math.Round before printing, so 125.5 prints
            // as 126 under the default to-even rounding. The right label prints RightOutLength
            // unrounded.
            text = new TextTag(System.Math.Round(imageinfo.LeftOutLength).ToString(), TextInsertPtMode.LeftBottom, textpt);
            retdata.AddTag(text);

            // This mirrors the left end. The arc starts on pright at 3π/2 and sweeps to 2.25π,
            // which is the π/4 position up and to the right, and the tail leaves from there at
            // 3π/4.
            arc = Arc.Create(pright + XYZ.BasisY * raduis, raduis, Math.PI * 3 / 2, Math.PI * 2.25, XYZ.BasisX, XYZ.BasisY);
            XYZ endpoit = arc.GetEndPoint(1);
            retarray.Append(arc);
            vec = GemotryXYAssits.GetVecForAngle(Math.PI * 3 / 4);
            line = Line.CreateBound(endpoit, endpoit + vec * 0.012);
            retarray.Append(line);
            textpt = line.Evaluate(0.5, true);
            text = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.RightBottom, textpt);
            retdata.AddTag(text);

            CurveTag curvtag = new CurveTag(retarray, _graphicStyle);
            retdata.AddTag(curvtag);
            return retdata;
        }
    }
    /// <summary>
    /// Input for the Get methods of ColumnRebarImageInfo. Those methods read only the four lengths
    /// and Note, and every property is a plain default-initialised value.
    /// </summary>
    public class RebarImageInfo
    {
        /// <summary>
        /// In GetVLineRebar, zero means "no extension": the tick and label for that end are left
        /// out. The hoop methods print it whatever its value.
        /// </summary>
        public double LeftOutLength { get; set; } = 0;
        public double RightOutLength { get; set; } = 0;
        public double HCenterLength { get; set; } = 0;
        public double VCenterLength { get; set; } = 0;

        public double LeftCrookedHookLength { get; set; } = 0;
        public double LeftHookAngle { get; set; } = 0;
        public double RightCrookedHookLength { get; set; } = 0;
        public double RightHookAngle { get; set; } = 0;

        /// <summary>
        /// GetVLineRebar passes this straight to a TextTag, and it starts out null unless the
        /// caller sets it.
        /// </summary>
        public string Note { get; set; } = null;
        public int MinType { get; set; }
        public int MaxType { get; set; }
        public int HoopType { get; set; }
        public int OpenDir { get; set; }
        public double Dia { get; set; } = 0;
    }
    /// <summary>
    /// A BeamRebarItem with one extra free-text Note property.
    /// </summary>
    public class ColumnRebarItem : BeamRebarItem
    {
        public string Note { get; set; }
    }
}
