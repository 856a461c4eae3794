/*
 * Draws small fixed-size sketches of stair rebar shapes and labels them with the bar's lengths and
 * bend angles. GetStairRebarImage picks one drawing routine from the rebar type and returns the
 * CustomTextTagType that routine filled. Each routine builds its geometry around the origin from
 * millimetre sizes converted with MMToFeet. It collects solid segments and arcs in one CurveArray,
 * wrapped in a CurveTag with the inherited _graphicStyle, and dashed reference lines in a
 * DottedCurveTag. Label text comes from the image data, and bend angles are read from consecutive
 * PointSet points with Vector.AngleBetween, rounded to whole degrees.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using BeePC_BraleNo_UI.GemotryAssits;
using System.Windows;
using Vector = System.Windows.Vector;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class StairRebarImageInofo : AbsRebarImage
    {
        /// <summary>
        /// Only forwards the document to AbsRebarImage; the _graphicStyle field used by every
        /// drawing routine is inherited, not set here.
        /// </summary>
        public StairRebarImageInofo(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// 获取楼梯钢筋图片
        /// </summary>
        /// <param name="rebarImageData"></param>
        /// <returns></returns>
        public CustomTextTagType GetStairRebarImage(StairsRebarImageData rebarImageData)
        {
            // Filled in place by the routine chosen below; if RebarType matches no case, this
            // empty container is returned.
            CustomTextTagType customTagType = new CustomTextTagType();
            switch (rebarImageData.RebarType)
            {
                case StairsRebar.EdgeStrongRebar:
                    this.CreateEdgeStrongRebarImage(ref customTagType, rebarImageData);
                    break;
                case StairsRebar.StrongRebar:
                    this.CreateStrongRebarImage(ref customTagType, rebarImageData);
                    break;
                case StairsRebar.HighPointStrongRebar:
                    // A HighPointStrongRebar whose Number is 2 is drawn as a plain straight bar,
                    // like EdgeVerRebar; any other Number gets the bent two-flight sketch, which
                    // needs at least five PointSet points.
                    if (rebarImageData.Number == 2)
                        this.CreateEdgeVerRebarImage(ref customTagType, rebarImageData);
                    else
                        this.CreateDDStrongRebarImage(ref customTagType, rebarImageData);
                    break;
                // Bottom longitudinal bars reuse the edge strong-bar sketch, so their PointSet
                // must also hold at least three points for the angle label.
                case StairsRebar.ButtomVerRebar:
                    this.CreateEdgeStrongRebarImage(ref customTagType, rebarImageData);
                    break;
                case StairsRebar.TopVerRebar:
                    this.CreateUpVerRebarImage(ref customTagType, rebarImageData);
                    break;
                case StairsRebar.EdgeVerRebar:
                    this.CreateEdgeVerRebarImage(ref customTagType, rebarImageData);
                    break;
                case StairsRebar.EdgeFillRebar:
                    this.CreateHoopRebarImage(ref customTagType, rebarImageData);
                    break;
                case StairsRebar.TopButtomDistributeRebar:
                    this.CreateUpDownRebarImage(ref customTagType, rebarImageData);
                    break;

            }
            return customTagType;
        }

        /// <summary>
        /// 箍筋
        /// </summary>
        /// <param name="customTag"></param>
        /// <param name="rebarImageData"></param>
        private void CreateHoopRebarImage(ref CustomTextTagType customTag, StairsRebarImageData rebarImageData)
        {
            CurveArray curveArray = new CurveArray();
            // Centres the 20.5 mm bottom side on the origin: it runs from x = -10.25 mm to +10.25
            // mm, 5.9 mm below the origin.
            XYZ basePoint = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(5.9) - XYZ.BasisX * RoutineMathod.MMToFeet(10.25);
            Line line = Line.CreateBound(basePoint, basePoint + XYZ.BasisX * RoutineMathod.MMToFeet(20.5));
            curveArray.Append(line);
            // The length label sits just above the midpoint of the bottom side.
            XYZ point = line.Evaluate(0.5, true) + XYZ.BasisY * (6.5 / 1000);
            TextTag textTag = new TextTag(rebarImageData.Length.ToString(), TextInsertPtMode.MiddleTop, point, FontSize.FS6);
            customTag.AddTag(textTag);

            XYZ upBasePoint = line.GetEndPoint(0);
            XYZ downBasePoint = line.GetEndPoint(1);
            double stepSpace = RoutineMathod.MMToFeet(1);
            // Corner arc of radius 1 mm centred 1 mm above the left end. At angle π it is 1 mm
            // left of the centre and at 3π/2 it touches the line's left end, so endpoint 0 is the
            // foot of the left side.
            Arc arc = Arc.Create(upBasePoint + XYZ.BasisY * stepSpace, stepSpace, Math.PI, 3 * Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            XYZ halfArcPoint = arc.GetEndPoint(0);
            line = Line.CreateBound(halfArcPoint, halfArcPoint + XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            curveArray.Append(line);
            // Centre is 1 mm right of the top of the left side. The arc ends (angle π) exactly at
            // that top and starts at π/4, where the first hook leaves the rectangle.
            arc = Arc.Create(line.GetEndPoint(1) + XYZ.BasisX * RoutineMathod.MMToFeet(1), stepSpace, Math.PI / 4, Math.PI, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            XYZ leftEdgeStart = arc.GetEndPoint(0);
            XYZ vec = GemotryXYAssits.GetVecForAngle(5.497787143782138);
            // First hook tail, 3.5 mm long, starting where the top-left arc begins.
            line = Line.CreateBound(leftEdgeStart, leftEdgeStart + vec * RoutineMathod.MMToFeet(3.5));
            curveArray.Append(line);
            // Bottom-right corner: the arc starts on the base line's right end (3π/2) and ends 1
            // mm right and 1 mm up (2π), where the right side begins.
            arc = Arc.Create(downBasePoint + XYZ.BasisY * stepSpace, stepSpace, 3 * Math.PI / 2, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            XYZ halfArcPoint2 = arc.GetEndPoint(1);
            line = Line.CreateBound(halfArcPoint2, halfArcPoint2 + XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            curveArray.Append(line);
            point = line.Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(0.6);
            // Right-side label placed 0.6 mm to the right of the side's midpoint.
            textTag = new TextTag(rebarImageData.LeftVerLength.ToString(), TextInsertPtMode.MiddleLeft, point, FontSize.FS6);
            customTag.AddTag(textTag);

            // Centre is 1 mm left of the right side's top. Angle 0 meets that top and π/2 gives
            // the top-right start of the 20.5 mm top side that runs leftwards.
            arc = Arc.Create(line.GetEndPoint(1) - XYZ.BasisX * stepSpace, stepSpace, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            XYZ halfArcPoint3 = arc.GetEndPoint(1);
            line = Line.CreateBound(halfArcPoint3, halfArcPoint3 - XYZ.BasisX * RoutineMathod.MMToFeet(20.5));
            curveArray.Append(line);
            // Centre is 1 mm below the top side's left end; the arc turns from there (π/2) to
            // 5π/4, where the second hook starts.
            arc = Arc.Create(line.GetEndPoint(1) - XYZ.BasisY * stepSpace, stepSpace, Math.PI / 2, 5 * Math.PI / 4, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            XYZ upright = arc.GetEndPoint(1);
            vec = GemotryXYAssits.GetVecForAngle(5.497787143782138);
            line = Line.CreateBound(upright, upright + vec * RoutineMathod.MMToFeet(3.5));
            curveArray.Append(line);
            // The protrusion label is anchored at the tip of the second hook.
            point = line.Evaluate(1, true);
            textTag = new TextTag(rebarImageData.Protrudlength.ToString(), TextInsertPtMode.UpLeft, point, FontSize.FS6);
            customTag.AddTag(textTag);

            // All solid pieces of the closed stirrup outline are emitted together as a single
            // curve tag.
            CurveTag curveTag = new CurveTag(curveArray, this._graphicStyle);
            customTag.AddTag(curveTag);

        }

        /// <summary>
        /// 边缘筋
        /// </summary>
        /// <param name="customTag"></param>
        /// <param name="rebarImageData"></param>
        private void CreateEdgeStrongRebarImage(ref CustomTextTagType customTag, StairsRebarImageData rebarImageData)
        {
            // Format for angle labels, e.g. 90 becomes "90°".
            string angleStr = "{0}°";
            CurveArray curveArray = new CurveArray();
            CurveArray dasheslineArray = new CurveArray();
            XYZ basePoint = XYZ.Zero;
            XYZ vector = GemotryXYAssits.GetVecForAngle(6.1086523819801535);
            // The sketch is anchored 19.8 mm from the origin along the inclined direction; the
            // bend point lies there.
            XYZ startPoint = basePoint + vector * RoutineMathod.MMToFeet(19.8);
            // Short horizontal leg to the right of the bend, labelled with the left edge length.
            Line line = Line.CreateBound(startPoint, startPoint + XYZ.BasisX * RoutineMathod.MMToFeet(12.5));
            curveArray.Append(line);
            XYZ point = line.Evaluate(0.5, true);
            TextTag textTag = new TextTag(rebarImageData.LeftEdgeLength.ToString(), TextInsertPtMode.Center, point, FontSize.FS6);
            customTag.AddTag(textTag);

            // Main inclined leg, 55 mm back along the same direction, so it passes through the
            // origin and continues 35.2 mm beyond it.
            line = Line.CreateBound(startPoint, startPoint - vector * RoutineMathod.MMToFeet(55));
            curveArray.Append(line);
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(rebarImageData.Length.ToString(), TextInsertPtMode.Center, point, FontSize.FS6);
            customTag.AddTag(textTag);
            // Dashed horizontal reference of 26.8 mm to the left of the bend, used to show the
            // angle between it and the main leg.
            line = Line.CreateBound(startPoint, startPoint - XYZ.BasisX * RoutineMathod.MMToFeet(26.8));
            dasheslineArray.Append(line);
            // Needs PointSet[0..2]. AngleBetween gives the signed turn in degrees from the first
            // segment to the second; e.g. (1,0) then (0,1) gives 90, shown as "90°". Math.Round
            // rounds a .5 value to the even integer.
            Vector firstVect = rebarImageData.PointSet[0] - rebarImageData.PointSet[1];
            Vector secVect = rebarImageData.PointSet[1] - rebarImageData.PointSet[2];
            double angle = Math.Round(Vector.AngleBetween(firstVect, secVect));
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(string.Format(angleStr, angle), TextInsertPtMode.Center, point, FontSize.FS10);
            customTag.AddTag(textTag);

            // Angle marker of radius 6.3 mm at the bend. Its sweep is a fixed 10° measured from
            // the -X direction, so the drawn arc does not change with the computed angle.
            Arc arc = Arc.Create(line.GetEndPoint(0), RoutineMathod.MMToFeet(6.3), 0, 10 * Math.PI / 180, -XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            CurveTag curveTag = new CurveTag(curveArray, this._graphicStyle);
            customTag.AddTag(curveTag);
            // The dashed reference goes in a separate tag from the solid curves so it can be drawn
            // differently.
            DottedCurveTag DashesCurveTag = new DottedCurveTag(dasheslineArray);
            customTag.AddTag(DashesCurveTag);
        }

        /// <summary>
        /// 边缘纵筋
        /// </summary>
        /// <param name="customTag"></param>
        /// <param name="rebarImageData"></param>
        private void CreateEdgeVerRebarImage(ref CustomTextTagType customTag, StairsRebarImageData rebarImageData)
        {
            CurveArray curveArray = new CurveArray();
            // A 58.8 mm straight bar centred on the origin, from x = -29.4 mm to +29.4 mm.
            XYZ basePoint = XYZ.Zero - XYZ.BasisX * RoutineMathod.MMToFeet(29.4);
            Line line = Line.CreateBound(basePoint, basePoint + XYZ.BasisX * RoutineMathod.MMToFeet(58.8));
            curveArray.Append(line);
            XYZ point = line.Evaluate(0.5, true) + XYZ.BasisY * (6.5 / 1000);
            TextTag textTag = new TextTag(rebarImageData.Length.ToString(), TextInsertPtMode.MiddleTop, point, FontSize.FS6);
            customTag.AddTag(textTag);
            CurveTag curveTag = new CurveTag(curveArray, this._graphicStyle);
            customTag.AddTag(curveTag);
        }

        /// <summary>
        /// 双跑梯板筋
        /// </summary>
        /// <param name="customTag"></param>
        /// <param name="rebarImageData"></param>
        private void CreateDDStrongRebarImage(ref CustomTextTagType customTag, StairsRebarImageData rebarImageData)
        {
            CurveArray curveArray = new CurveArray();
            CurveArray dasheslinearray = new CurveArray();
            // Start of the 16.8 mm middle segment: 9.7 mm left and 3.6 mm up, so it ends at x =
            // 7.1 mm.
            XYZ basePoint = XYZ.Zero + XYZ.BasisY * RoutineMathod.MMToFeet(3.6) - XYZ.BasisX * RoutineMathod.MMToFeet(9.7);
            Line line = Line.CreateBound(basePoint, basePoint + XYZ.BasisX * RoutineMathod.MMToFeet(16.8));
            curveArray.Append(line);
            XYZ point = line.Evaluate(0.5, true) + XYZ.BasisY * (6.5 / 1000);
            TextTag textTag = new TextTag(rebarImageData.Length.ToString(), TextInsertPtMode.MiddleTop, point, FontSize.FS6);
            customTag.AddTag(textTag);
            XYZ leftPoint = line.GetEndPoint(0);
            XYZ rightPoint = line.GetEndPoint(1);//轴线右边的点
            // Needs PointSet[2..4]; the right bend angle in degrees comes from the turn between
            // those two segments.
            Vector firstVect = rebarImageData.PointSet[2] - rebarImageData.PointSet[3];
            Vector secVect = rebarImageData.PointSet[3] - rebarImageData.PointSet[4];
            double angle = Math.Round(Vector.AngleBetween(firstVect, secVect));
            // Converts the rounded degrees to radians so the right hook is drawn at the real bend
            // angle; e.g. 30° gives π/6.
            var anglevec = GemotryXYAssits.GetVecForAngle(Math.PI / 180 * angle);
            line = Line.CreateBound(rightPoint, rightPoint + anglevec * RoutineMathod.MMToFeet(5));
            curveArray.Append(line);
            point = line.GetEndPoint(1);
            textTag = new TextTag(rebarImageData.RightEdgeLength.ToString(), TextInsertPtMode.UpLeft, point, FontSize.FS6);
            customTag.AddTag(textTag);

            // Dashed 4.1 mm horizontal reference from the right bend, against which the angle arc
            // is drawn.
            line = Line.CreateBound(rightPoint, rightPoint + XYZ.BasisX * RoutineMathod.MMToFeet(4.1));
            dasheslinearray.Append(line);
            string angleStr = "{0}°";
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(string.Format(angleStr, angle), TextInsertPtMode.MiddleBottom, point, FontSize.FS10);
            customTag.AddTag(textTag);

            // Radius-3 mm arc from the horizontal (0) to the bend angle, spanning the gap between
            // the dashed line and the hook.
            Arc arc = Arc.Create(line.GetEndPoint(0), RoutineMathod.MMToFeet(3), 0, Math.PI / 180 * angle, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            // Left vertical leg, 6.5 mm straight down from the segment's left end.
            line = Line.CreateBound(leftPoint, leftPoint - XYZ.BasisY * RoutineMathod.MMToFeet(6.5));
            curveArray.Append(line);
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(rebarImageData.LeftVerLength.ToString(), TextInsertPtMode.MiddleLeft, point, FontSize.FS6);
            customTag.AddTag(textTag);

            // Moves the anchor to the foot of the left leg, where the lower hook and its angle
            // marker start.
            leftPoint = leftPoint - XYZ.BasisY * RoutineMathod.MMToFeet(6.5);
            // The left bend angle uses PointSet[0..2], read in forward order here.
            firstVect = rebarImageData.PointSet[1] - rebarImageData.PointSet[0];
            secVect = rebarImageData.PointSet[2] - rebarImageData.PointSet[1];
            angle = Math.Round(Vector.AngleBetween(firstVect, secVect));
            // Direction is measured back from straight down (3π/2) by the bend; e.g. a 30° bend
            // gives 270° − 30° = 240°.
            anglevec = GemotryXYAssits.GetVecForAngle(Math.PI * 3 / 2 - Math.PI / 180 * angle);
            line = Line.CreateBound(leftPoint, leftPoint + anglevec * RoutineMathod.MMToFeet(5));
            curveArray.Append(line);
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(rebarImageData.LeftEdgeLength.ToString(), TextInsertPtMode.DownLeft, point, FontSize.FS6);
            customTag.AddTag(textTag);

            // Dashed 3.5 mm reference continuing straight down from the leg's foot.
            line = Line.CreateBound(leftPoint, leftPoint - XYZ.BasisY * RoutineMathod.MMToFeet(3.5));
            dasheslinearray.Append(line);
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(string.Format(angleStr, angle), TextInsertPtMode.MiddleLeft, point, FontSize.FS10);
            customTag.AddTag(textTag);

            // Arc from the hook direction (3π/2 minus the bend) to straight down, matching the
            // direction used for the lower hook.
            arc = Arc.Create(line.GetEndPoint(0), RoutineMathod.MMToFeet(3), Math.PI * 3 / 2 - Math.PI / 180 * angle, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);

            CurveTag curveTag = new CurveTag(curveArray, this._graphicStyle);
            customTag.AddTag(curveTag);
            DottedCurveTag DashesCurveTag = new DottedCurveTag(dasheslinearray);
            customTag.AddTag(DashesCurveTag);
        }

        /// <summary>
        /// 梯板筋
        /// </summary>
        /// <param name="customTag"></param>
        /// <param name="rebarImageData"></param>
        private void CreateStrongRebarImage(ref CustomTextTagType customTag, StairsRebarImageData rebarImageData)
        {
            CurveArray curveArray = new CurveArray();
            // The top straight starts at x = 11 mm, y = 4.4 mm and runs 23.9 mm left, ending at x
            // = -12.9 mm.
            XYZ basePoint = XYZ.Zero + XYZ.BasisY * RoutineMathod.MMToFeet(4.4) + XYZ.BasisX * RoutineMathod.MMToFeet(11);
            Line line = Line.CreateBound(basePoint, basePoint - XYZ.BasisX * RoutineMathod.MMToFeet(23.9));
            curveArray.Append(line);
            XYZ rightPoint = line.GetEndPoint(1);
            double radiu = RoutineMathod.MMToFeet(4.4);
            // Half circle of radius 4.4 mm centred below the top line's left end. It starts at
            // that end (π/2) and ends 8.8 mm lower (3π/2), giving a U-shaped bend on the left.
            Arc arc = Arc.Create(rightPoint - XYZ.BasisY * radiu, radiu, Math.PI / 2, 3 * Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            // Needs PointSet[0..2]. The bend dimension is twice the horizontal gap between
            // PointSet[1] and PointSet[2]; e.g. X values 100 and 40 give "D=120".
            string dd = (Math.Abs(rebarImageData.PointSet[1].X - rebarImageData.PointSet[2].X) * 2).ToString();
            // Arc.Evaluate at 0.5 gives the leftmost point (angle π); adding the radius moves the
            // label to the arc's centre.
            XYZ point = arc.Evaluate(0.5, true) + XYZ.BasisX * radiu;
            TextTag textTag = new TextTag("D=" + dd, TextInsertPtMode.MiddleTop, point, FontSize.FS6);
            customTag.AddTag(textTag);
            rightPoint = arc.GetEndPoint(1);
            // Bottom straight of the same 23.9 mm length, returning to the right from the arc's
            // lower end.
            line = Line.CreateBound(rightPoint, rightPoint + XYZ.BasisX * RoutineMathod.MMToFeet(23.9));
            curveArray.Append(line);
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(rebarImageData.Length.ToString(), TextInsertPtMode.MiddleBottom, point, FontSize.FS6);
            customTag.AddTag(textTag);
            CurveTag curveTag = new CurveTag(curveArray, this._graphicStyle);
            customTag.AddTag(curveTag);
        }

        /// <summary>
        /// 顶部纵筋
        /// </summary>
        /// <param name="customTag"></param>
        /// <param name="rebarImageData"></param>
        private void CreateUpVerRebarImage(ref CustomTextTagType customTag, StairsRebarImageData rebarImageData)
        {
            CurveArray curveArray = new CurveArray();
            XYZ basePoint = XYZ.Zero;
            XYZ vector = GemotryXYAssits.GetVecForAngle(6.1086523819801535);
            // Uses the same 19.8 mm anchor and inclined direction as the edge strong-bar sketch,
            // so both inclined legs line up.
            XYZ startPoint = basePoint + vector * RoutineMathod.MMToFeet(19.8);
            Line line = Line.CreateBound(startPoint, startPoint - vector * RoutineMathod.MMToFeet(55));
            curveArray.Append(line);
            XYZ point = line.Evaluate(0.5, true);
            // Only the inclined leg is drawn, with its length placed at the midpoint.
            TextTag textTag = new TextTag(rebarImageData.Length.ToString(), TextInsertPtMode.UpRight, point, FontSize.FS6);
            customTag.AddTag(textTag);
            CurveTag curveTag = new CurveTag(curveArray, this._graphicStyle);
            customTag.AddTag(curveTag);
        }

        /// <summary>
        /// 上下钢筋
        /// </summary>
        /// <param name="customTag"></param>
        /// <param name="rebarImageData"></param>
        private void CreateUpDownRebarImage(ref CustomTextTagType customTag, StairsRebarImageData rebarImageData)
        {
            CurveArray curveArray = new CurveArray();
            XYZ basePoint = XYZ.Zero;
            double radiu = RoutineMathod.MMToFeet(1);
            // Left leg foot at (-29.3 mm, -2 mm); the leg rises 5 mm from there.
            XYZ leftPoint = basePoint - XYZ.BasisY * RoutineMathod.MMToFeet(2) - XYZ.BasisX * RoutineMathod.MMToFeet(29.3);
            Line line = Line.CreateBound(leftPoint, leftPoint + XYZ.BasisY * RoutineMathod.MMToFeet(5));
            curveArray.Append(line);
            // Radius-1 mm arc centred 1 mm right of the foot. It starts at the foot (π) and ends 1
            // mm lower and right (3π/2), at (-28.3 mm, -3 mm).
            Arc arc = Arc.Create(leftPoint + XYZ.BasisX * radiu, radiu, Math.PI, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            XYZ point = line.Evaluate(0.5, true);
            TextTag textTag = new TextTag(rebarImageData.LeftVerLength.ToString(), TextInsertPtMode.MiddleRight, point, FontSize.FS6);
            customTag.AddTag(textTag);

            XYZ rightPoint = arc.GetEndPoint(1);
            // Bottom straight of 58.6 mm starting from the arc end, reaching x = 30.3 mm.
            line = Line.CreateBound(rightPoint, rightPoint + XYZ.BasisX * RoutineMathod.MMToFeet(58.6));
            curveArray.Append(line);
            // Length label placed just below the bottom straight's midpoint.
            point = line.Evaluate(0.5, true) - XYZ.BasisY * (6.5 / 1000);
            textTag = new TextTag(rebarImageData.Length.ToString(), TextInsertPtMode.MiddleBottom, point, FontSize.FS6);
            customTag.AddTag(textTag);
            // Mirror corner centred 1 mm above the bottom straight's right end. It runs from that
            // end (3π/2) to 1 mm right and up (2π), at (31.3 mm, -2 mm).
            arc = Arc.Create(rightPoint + XYZ.BasisX * RoutineMathod.MMToFeet(58.6) + XYZ.BasisY * radiu, radiu, Math.PI * 3 / 2, 2 * Math.PI, XYZ.BasisX, XYZ.BasisY);
            curveArray.Append(arc);
            XYZ last = arc.GetEndPoint(1);
            // Right leg rises 5 mm from the corner and carries the right vertical length label.
            line = Line.CreateBound(last, last + XYZ.BasisY * RoutineMathod.MMToFeet(5));
            curveArray.Append(line);
            point = line.Evaluate(0.5, true);
            textTag = new TextTag(rebarImageData.RightVerLength.ToString(), TextInsertPtMode.MiddleLeft, point, FontSize.FS6);
            customTag.AddTag(textTag);

            CurveTag curveTag = new CurveTag(curveArray, this._graphicStyle);
            customTag.AddTag(curveTag);
        }
    }
}
