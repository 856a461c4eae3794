/*
 * Builds schematic rebar pictures for a balcony detail table. Each public method draws a bar shape
 * around the origin out of Revit lines and arcs, and labels it with lengths from a RebarImageInfo.
 * GetLineRebarIamge draws a straight bar with optional ticks and hooks, and GetHoopRebar picks one
 * of two stirrup outlines by HoopType. Each drawing method gathers its curves in one CurveArray
 * and adds them, after the text tags, as a single CurveTag styled with the inherited
 * _graphicStyle. Sizes are fixed millimetre figures passed through MMToFeet, so a picture keeps
 * the same size whatever lengths it labels.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_BraleNo_UI.GemotryAssits;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BalconyRebarImageInfo : AbsRebarImage
    {
        public BalconyRebarImageInfo(Document doc):base(doc)
        { }

        /// <summary>
        /// Draws a 45 mm bar centred on the origin and labelled with HCenterLength. Extra parts
        /// appear only for lengths above zero: a 3 mm tick for each out length, and a 1 mm-radius
        /// bend plus a 3 mm leg for each crooked hook. A zero or negative length leaves its part
        /// out.
        /// </summary>
        public CustomTextTagType GetLineRebarIamge(RebarImageInfo imageinfo)
        {
            CustomTextTagType reimagetag = new CustomTextTagType();
            double maincentpart = RoutineMathod.MMToFeet(45);
            double mainstirrupsect = RoutineMathod.MMToFeet(32);
            double lineheight = RoutineMathod.MMToFeet(3);
            double crookedhookpart = RoutineMathod.MMToFeet(3);
            XYZ insertPt = XYZ.Zero;
            CurveArray curves = new CurveArray();

            // The bar runs from x = -22.5 to 22.5 mm, and its two end points anchor the hook arcs.
            Autodesk.Revit.DB.XYZ lstart = insertPt - XYZ.BasisX * maincentpart / 2;
            Line line = Line.CreateBound(lstart, lstart + XYZ.BasisX * maincentpart);
            var start = line.GetEndPoint(0);
            var end = line.GetEndPoint(1);
            curves.Append(line);

            XYZ textPt = line.Evaluate(0.5, true);
            TextTag centTextTag = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MiddleCenter,
            textPt,FontSize.Number);
            reimagetag.AddTag(centTextTag);

            if (imageinfo.LeftOutLength > 0)
            {
                // The tick sits at x = -16 mm (half the 32 mm spacing), centred on the bar, not at
                // the bar end.
                Autodesk.Revit.DB.XYZ stirrupstart = insertPt - XYZ.BasisX * mainstirrupsect / 2 - XYZ.BasisY * lineheight / 2;
                line = Line.CreateBound(stirrupstart, stirrupstart + XYZ.BasisY * lineheight);
                curves.Append(line);

                // The label is at x = -(45/4 + 32/4) = -19.25 mm, midway between the bar end at
                // -22.5 and the tick at -16.
                textPt = insertPt - XYZ.BasisX * (maincentpart / 4 + mainstirrupsect / 4);
                TextTag lefttag = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.MiddleCenter,
                                    textPt, FontSize.Number);
                reimagetag.AddTag(lefttag);
            }

            double crookedradius = RoutineMathod.MMToFeet(1);
            if (imageinfo.LeftCrookedHookLength > 0)
            {
                // By default the hook turns up: the centre is 1 mm above the bar start, and the
                // sweep runs from π (1 mm left, 1 mm up) to 3π/2 (the start itself). End point 0
                // is therefore the free end the leg grows from.
                XYZ xvector = XYZ.BasisY;
                double startangle = Math.PI;
                double endangle = Math.PI * 3/2;
                int index = 0;
                // A negative LeftHookAngle mirrors the hook downward: the sweep runs from π/2 (the
                // start) to π (1 mm left, 1 mm down). The free end becomes end point 1 and the leg
                // points along -Y. Only the sign of the angle matters.
                if (imageinfo.LeftHookAngle < 0)
                {
                    xvector = -xvector;
                    startangle = Math.PI / 2;
                    endangle = Math.PI;
                    index = 1;
                }
                Arc ele = Arc.Create(start + xvector * crookedradius, crookedradius, startangle, endangle, XYZ.BasisX, XYZ.BasisY);
                curves.Append(ele);

                XYZ arcend = ele.GetEndPoint(index);
                line = Line.CreateBound(arcend, arcend + xvector * crookedhookpart);
                curves.Append(line);

                textPt = line.Evaluate(0.5, true);
                TextTag lefttag = new TextTag(imageinfo.LeftCrookedHookLength.ToString(), TextInsertPtMode.MiddleRight,
                                     textPt, FontSize.Number);
                reimagetag.AddTag(lefttag);
            }

            if (imageinfo.RightOutLength > 0)
            {
                // Mirror of the left tick at x = +16 mm, with its label at +19.25 mm.
                Autodesk.Revit.DB.XYZ stirrupstart = insertPt + XYZ.BasisX * mainstirrupsect / 2 - XYZ.BasisY * lineheight / 2;
                line = Line.CreateBound(stirrupstart, stirrupstart + XYZ.BasisY * lineheight);
                curves.Append(line);


                textPt = insertPt + XYZ.BasisX * (maincentpart / 4 + mainstirrupsect / 4);
                TextTag righttag = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.MiddleCenter,
                                    textPt, FontSize.Number);
                reimagetag.AddTag(righttag);
            }

            if (imageinfo.RightCrookedHookLength > 0)
            {
                // The upward right hook sweeps from 3π/2 (the bar end) to 2π (1 mm right, 1 mm
                // up), so its free end is end point 1.
                XYZ xvector = XYZ.BasisY;
                double startangle = Math.PI * 3/2;
                double endangle = Math.PI * 2;
                int index = 1;
                // A negative RightHookAngle flips the hook down: the sweep runs from 0 (1 mm
                // right, 1 mm down) to π/2 (the bar end), and the free end is end point 0.
                if (imageinfo.RightHookAngle < 0)
                {
                    xvector = - xvector;
                    startangle = 0;
                    endangle = Math.PI / 2;
                    index = 0;
                }
                Arc ele = Arc.Create(end + xvector * crookedradius, crookedradius, startangle, endangle, XYZ.BasisX, XYZ.BasisY);
                curves.Append(ele);

                XYZ arcend = ele.GetEndPoint(index);
                line = Line.CreateBound(arcend, arcend + xvector * crookedhookpart);
                curves.Append(line);

                textPt = line.Evaluate(0.5, true);
                TextTag righttag = new TextTag(imageinfo.RightCrookedHookLength.ToString(), 
                                    TextInsertPtMode.MiddleLeft,
                                     textPt, FontSize.Number);
                reimagetag.AddTag(righttag);
            }

            CurveTag curvetag = new CurveTag(curves,_graphicStyle);
            reimagetag.AddTag(curvetag);
            return reimagetag;
        }





        /// <summary>
        /// HoopType 1 draws the closed hoop and 2 the hoop open at the bottom. Any other value
        /// returns an empty CustomTextTagType with no curves or labels.
        /// </summary>
        public CustomTextTagType GetHoopRebar(RebarImageInfo imageinfo)
        {
            CustomTextTagType reimagetag = new CustomTextTagType();

            if (imageinfo.HoopType == 1)
            {
                reimagetag = NormalHoopRebar(imageinfo);
            }
            else if (imageinfo .HoopType == 2)
            {
                reimagetag = DownOpenHoopRebar(imageinfo);
            }
            return reimagetag;
        }

        /// <summary>
        /// Draws a closed hoop counter-clockwise from its bottom edge, with 1 mm corner arcs, 7.3
        /// mm horizontal edges and 12.5 mm sides. The outline spans x from -4.65 to 4.65 mm and y
        /// from -7 to 7.5 mm. HCenterLength labels the bottom edge and VCenterLength the right
        /// side.
        /// </summary>
        private CustomTextTagType NormalHoopRebar(RebarImageInfo imageinfo)
        {
            CustomTextTagType reimagetag = new CustomTextTagType();

            CurveArray curves = new CurveArray();

            // Starting at x = -3.65 mm centres the 7.3 mm bottom edge on x = 0.
            var start = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(7) - XYZ.BasisX * RoutineMathod.MMToFeet(3.65);
            Line line1 = Line.CreateBound(start, start + XYZ.BasisX * RoutineMathod.MMToFeet(7.3));
            curves.Append(line1);

            XYZ textPt = line1.Evaluate(0.5, true);
            TextTag centTextTag = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MiddleCenter,
            textPt, FontSize.Number);
            reimagetag.AddTag(centTextTag);

            XYZ end = line1.GetEndPoint(1);
            double arcradius = RoutineMathod.MMToFeet(1);

            Arc arc1 = Arc.Create(end + XYZ.BasisY * arcradius, arcradius, Math.PI * 3 / 2, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc1);

            start = arc1.GetEndPoint(1);
            Line line2 = Line.CreateBound(start, start + XYZ.BasisY * RoutineMathod.MMToFeet(12.5));
            curves.Append(line2);

            textPt = line2.Evaluate(0.5, true);
            TextTag leftTextTag = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.MiddleLeft,
            textPt, FontSize.Number);
            reimagetag.AddTag(leftTextTag);

            // Top-right corner around (3.65, 6.5): end point 0, (4.65, 6.5), ends the right side,
            // and end point 1, (3.65, 7.5), starts the top edge.
            Arc arc2 = Arc.Create(line2.GetEndPoint(1) - XYZ.BasisX * arcradius, arcradius, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc2);

            start = arc2.GetEndPoint(0);
            // Two parallel 4.1 mm hook tails, along the direction GetVecForAngle gives for 5π/4,
            // start from both ends of the top-right corner. Only the second tail carries the
            // LeftCrookedHookLength label, at its tip.
            Autodesk.Revit.DB.XYZ vec = BeePC_BraleNo_UI.GemotryAssits.GemotryXYAssits.GetVecForAngle(Math.PI * 5 / 4);
            Line line3 = Line.CreateBound(start, start + vec * RoutineMathod.MMToFeet(4.1));
            curves.Append(line3);

            start = arc2.GetEndPoint(1);
            Line line4 = Line.CreateBound(start, start + vec * RoutineMathod.MMToFeet(4.1));
            curves.Append(line4);

            textPt = line4.GetEndPoint(1);
            TextTag rightTextTag = new TextTag(imageinfo.LeftCrookedHookLength.ToString(), TextInsertPtMode.MiddleRight,
            textPt, FontSize.Number); 
            reimagetag.AddTag(rightTextTag);

            Line line5 = Line.CreateBound(start, start - XYZ.BasisX * RoutineMathod.MMToFeet(7.3));
            curves.Append(line5);

            start = line5.GetEndPoint(1);
            Arc arc3 = Arc.Create(start - XYZ.BasisY * arcradius, arcradius, Math.PI / 2, Math.PI, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc3);

            Line line6 = Line.CreateBound(arc3.GetEndPoint(1), arc3.GetEndPoint(1) - XYZ.BasisY * RoutineMathod.MMToFeet(12.5));
            curves.Append(line6);

            // This arc ends at (-3.65, -7), where the bottom edge began, closing the loop.
            Arc arc4 = Arc.Create(line6.GetEndPoint(1) + XYZ.BasisX * arcradius, arcradius, Math.PI, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc4);


            CurveTag curvetag = new CurveTag(curves, _graphicStyle);
            reimagetag.AddTag(curvetag);
            return reimagetag;

        }


        /// <summary>
        /// Draws a hoop open at the bottom. The top edge sits at y = 2.7 + 1 - 1.6 = 2.1 mm, so the
        /// 5.4 mm sides run from y = 1.1 to -4.3 at x = ±3.8 mm. Each lower end turns inward on a
        /// partial arc and ends in a 1.1 mm tail.
        /// </summary>
        private CustomTextTagType DownOpenHoopRebar(RebarImageInfo imageinfo)
        {
            CustomTextTagType reimagetag = new CustomTextTagType();
            double heightpart = RoutineMathod.MMToFeet(5.4);
            double widthpart = RoutineMathod.MMToFeet(5.6);
            double arcradius = RoutineMathod.MMToFeet(1);
            double crookedhookpart = RoutineMathod.MMToFeet(1.1);
            var ptstart = XYZ.Zero + XYZ.BasisY *(heightpart/2 + arcradius - RoutineMathod.MMToFeet(1.6)) - XYZ.BasisX * widthpart / 2;
            CurveArray curves = new CurveArray();
            Line line1 = Line.CreateBound(ptstart, ptstart + XYZ.BasisX * widthpart);
            var start = line1.GetEndPoint(0);
            var end = line1.GetEndPoint(1);
            curves.Append(line1);
          
            XYZ textPt = line1.Evaluate(0.5, true);
            TextTag centTextTag = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MiddleCenter,
            textPt, FontSize.Number);
            reimagetag.AddTag(centTextTag);


            Arc arc1 = Arc.Create(start - XYZ.BasisY * arcradius, arcradius, Math.PI * 0.5, Math.PI, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc1);
            XYZ textstart = arc1.GetEndPoint(1);
            Line line2 = Line.CreateBound(textstart, textstart - XYZ.BasisY * heightpart);
            curves.Append(line2);

            textPt = line2.Evaluate(0.5, true);
            TextTag verCentTextTag = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.MiddleRight,
            textPt, FontSize.Number);
            reimagetag.AddTag(verCentTextTag);

            // This arc sweeps π to 1.75π around (-2.8, -4.3) and stops near (-2.09, -5.01) mm. The
            // left tail starts there, along the direction for π/4.
            Arc arc2 = Arc.Create(line2.GetEndPoint(1) + XYZ.BasisX * arcradius, arcradius, Math.PI, Math.PI * 1.75, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc2);

            start = arc2.GetEndPoint(1);
            XYZ vec = BeePC_BraleNo_UI.GemotryAssits.GemotryXYAssits.GetVecForAngle(Math.PI / 4);
            Line line3 = Line.CreateBound(start, start + vec * crookedhookpart);
            curves.Append(line3);

            Arc arc3 = Arc.Create(end - XYZ.BasisY * arcradius, arcradius, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc3);


            XYZ threestart = arc3.GetEndPoint(0);
            XYZ endtwo = threestart - XYZ.BasisY * heightpart;
            Line line4 = Line.CreateBound(threestart, endtwo);
            curves.Append(line4);

            // This arc sweeps 1.25π to 2π around (2.8, -4.3). Its end point 0, near (2.09, -5.01)
            // mm, mirrors the left tail's start, and the right tail grows from there along the
            // direction for 3π/4.
            Arc arc4 = Arc.Create(endtwo - XYZ.BasisX * arcradius, arcradius, Math.PI * 1.25,
                                                 Math.PI * 2, XYZ.BasisX, XYZ.BasisY);
            curves.Append(arc4);
            XYZ fourstart = arc4.GetEndPoint(0);
            XYZ vectwo = BeePC_BraleNo_UI.GemotryAssits.GemotryXYAssits.GetVecForAngle(Math.PI * 3 / 4);
            XYZ fourend = fourstart + vectwo * crookedhookpart;
            Line line5 = Line.CreateBound(fourstart, fourend);
            curves.Append(line5);


            textPt = fourend;
            TextTag leftTextTag = new TextTag(imageinfo.RightCrookedHookLength.ToString(), TextInsertPtMode.BottomRight,
            textPt, FontSize.Number);
            reimagetag.AddTag(leftTextTag);


            CurveTag curvetag = new CurveTag(curves, _graphicStyle);
            reimagetag.AddTag(curvetag);
            return reimagetag;
        }
    }
}
