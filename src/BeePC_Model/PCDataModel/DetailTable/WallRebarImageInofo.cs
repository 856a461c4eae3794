/*
 * Builds small schematic rebar drawings. Each public method takes a RebarImageInfo, lays out lines
 * and arcs at fixed coordinates around the origin, and returns a CustomTextTagType. That result
 * holds text tags for the dimension values plus one CurveTag that draws every collected curve with
 * the inherited _graphicStyle. The drawn geometry has fixed proportions: only the printed numbers
 * come from the input, while flags such as OpenDir, HoopType, MinType and MaxType only choose
 * which pieces appear. The methods keep no state of their own, so they can be called in any order,
 * and each one adds its curve tag after all of its text tags.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Linq;

namespace BeePC_Model.PCDataModel.DetailTable
{
    /// <summary>
    /// 墙体钢筋图片信息
    /// </summary>
    public class WallRebarImageInofo : AbsRebarImage
    {
        /// <summary>
        /// The document goes straight to AbsRebarImage, and this class declares no fields, so every
        /// method below reads only its argument and the inherited _graphicStyle.
        /// </summary>
        public WallRebarImageInofo(Document doc) : base(doc)
        {

        }

        /// <summary>
        /// 墙体线筋(图片)
        /// </summary>
        /// <param name="imageinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetLineRebar(RebarImageInfo imageinfo)
        {
            // Draws a single straight bar labelled at its midpoint; HCenterLength is the only
            // input value used.
            CustomTextTagType ret = new CustomTextTagType();
            //现绘制钢筋简图
            CurveArray dimenCurves = new CurveArray();
            // The start point is 4 below the origin and 33.6 to the left (sizes as given to
            // MMToFeet). With the 67.2 length, the segment runs from (-33.6, -4) to (33.6, -4), so
            // its midpoint falls on x = 0.
            var p0 = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(4) - XYZ.BasisX * RoutineMathod.MMToFeet(33.6);
            Line templine = Line.CreateBound(p0, p0 + XYZ.BasisX * RoutineMathod.MMToFeet(67.2));//横向钢筋
            dimenCurves.Append(templine);
            //标注钢筋信息
            var pp1 = ((Curve)templine).Evaluate(0.5, true);
            // Evaluate(0.5, true) uses the normalized parameter, so the label is anchored at the
            // segment midpoint, (0, -4).
            TextTag tagInfo = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MCenter, pp1);
            ret.AddTag(tagInfo);
            //绘制钢筋
            CurveTag curveTag = new CurveTag(dimenCurves, _graphicStyle);
            ret.AddTag(curveTag);
            return ret;
        }

        /// <summary>
        /// 获取墙体H型箍筋信息(图片)
        /// </summary>
        /// <param name="imageinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetHHoopRebar(RebarImageInfo imageinfo)
        {
            // Draws a closed rounded rectangle traced counterclockwise: bottom bar, bottom-right
            // corner, right side, top-right corner, top bar, top-left corner, left side,
            // bottom-left corner. Each piece starts at the previous piece's end point, so changing
            // one length or the radius shifts every later piece.
            CustomTextTagType ret = new CustomTextTagType();
            //现绘制钢筋简图
            CurveArray dimenCurves = new CurveArray();
            // The bottom bar starts at (-35, -4) and the 71 length ends it at (36, -4), so its
            // midpoint label sits at x = 0.5.
            var p0 = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(4) - XYZ.BasisX * RoutineMathod.MMToFeet(35);
            Line templine = Line.CreateBound(p0, p0 + XYZ.BasisX * RoutineMathod.MMToFeet(71));//横向钢筋
            dimenCurves.Append(templine);
            //标注钢筋信息
            var pp1 = ((Curve)templine).Evaluate(0.5, true);
            //宽度
            TextTag tagInfo = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MCenter, pp1);
            ret.AddTag(tagInfo);
            // The right end of the bottom bar, (36, -4), is where the first corner arc must start.
            var p1 = ((Curve)templine).GetEndPoint(1);//起点
                                                      //圆弧
            double radius = RoutineMathod.MMToFeet(1.4);//钢筋半径
            // Arc.Create sweeps counterclockwise from the start angle to the end angle about the
            // given centre. Centre (36, -2.6), radius 1.4 and angles 1.5π to 2π run from (36, -4),
            // the bar end, to (37.4, -2.6), turning the outline upward.
            Arc tempArc = Arc.Create(p1 + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 2, XYZ.BasisX, XYZ.BasisY);
            dimenCurves.Append(tempArc);
            XYZ p2 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
            // The right side runs up 5, from (37.4, -2.6) to (37.4, 2.4).
            templine = Line.CreateBound(p2, p2 + XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
            dimenCurves.Append(templine);
            //标注钢筋信息
            pp1 = ((Curve)templine).Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(0.6);
            //高度
            tagInfo = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.RMiddle, pp1);
            // The height label is anchored 0.6 to the right of the side's midpoint, at (38.0,
            // -0.1), using the RMiddle mode; this is the only height label in this shape.
            ret.AddTag(tagInfo);
            //圆弧
            tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) - XYZ.BasisX * radius, radius, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
            // Top-right corner: centre (36, 2.4), angles 0 to π/2, running from (37.4, 2.4) to
            // (36, 3.8).
            dimenCurves.Append(tempArc);
            XYZ p3 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
            // The top bar runs left the same 71, to (-35, 3.8). The straight sides are 5 high, and
            // the outer height is 5 + 2 × 1.4 = 7.8.
            templine = Line.CreateBound(p3, p3 - XYZ.BasisX * RoutineMathod.MMToFeet(71));//横向钢筋
            dimenCurves.Append(templine);
            // Top-left corner: centre (-35, 2.4), angles π/2 to π, ending at (-36.4, 2.4).
            tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) - XYZ.BasisY * radius, radius, Math.PI / 2, Math.PI, XYZ.BasisX, XYZ.BasisY);
            dimenCurves.Append(tempArc);
            XYZ p4 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
            // The left side goes down 5 to (-36.4, -2.6) and carries no label.
            templine = Line.CreateBound(p4, p4 - XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
            dimenCurves.Append(templine);
            // Last corner: centre (-35, -2.6), angles π to 1.5π, ending at (-35, -4). That is p0,
            // the bar's start point, so the loop closes.
            tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) + XYZ.BasisX * radius, radius, Math.PI, Math.PI * 1.5, XYZ.BasisX, XYZ.BasisY);
            dimenCurves.Append(tempArc);
            //绘制钢筋
            CurveTag curveTag = new CurveTag(dimenCurves, _graphicStyle);
            ret.AddTag(curveTag);
            return ret;
        }

        /// <summary>
        /// 墙体外伸钢筋，H钢筋
        /// </summary>
        /// <param name="imageinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetHHoopRebarExpendConcrete(RebarImageInfo imageinfo)
        {
            // Draws the same closed loop as GetHHoopRebar, but 60 wide and centred on x = 0, plus
            // optional vertical markers for the out lengths. p0 = (0, -4) is kept as the reference
            // point for those markers.
            CustomTextTagType ret = new CustomTextTagType();
            //现绘制钢筋简图
            CurveArray dimenCurves = new CurveArray();
            var p0 = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(4);
            var pp0 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(30);
            // The bottom bar runs from (-30, -4) to (30, -4); its midpoint (0, -4) carries
            // HCenterLength.
            Line templine = Line.CreateBound(pp0, pp0 + XYZ.BasisX * RoutineMathod.MMToFeet(60));//横向钢筋
            dimenCurves.Append(templine);
            //标注钢筋信息
            var pp1 = ((Curve)templine).Evaluate(0.5, true);
            //宽度
            TextTag tagInfo = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MCenter, pp1);
            ret.AddTag(tagInfo);
            var p1 = ((Curve)templine).GetEndPoint(1);//起点
                                                      //圆弧
            double radius = RoutineMathod.MMToFeet(1.4);//钢筋半径
            // The corners reuse radius 1.4 and the same angle pairs as GetHHoopRebar. The loop is
            // again 5 high between corners and 7.8 overall, with the bottom at y = -4 and the top
            // at y = 3.8.
            Arc tempArc = Arc.Create(p1 + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 2, XYZ.BasisX, XYZ.BasisY);
            dimenCurves.Append(tempArc);
            XYZ p2 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
            templine = Line.CreateBound(p2, p2 + XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
            dimenCurves.Append(templine);
            //标注钢筋信息
            pp1 = ((Curve)templine).Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(0.6);
            //高度
            tagInfo = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.RMiddle, pp1);
            ret.AddTag(tagInfo);
            //圆弧
            tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) - XYZ.BasisX * radius, radius, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
            dimenCurves.Append(tempArc);
            // p2 is overwritten for each new arc end; each value is read right after it is set,
            // before the next overwrite.
            p2 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
            templine = Line.CreateBound(p2, p2 - XYZ.BasisX * RoutineMathod.MMToFeet(60));//横向钢筋
            dimenCurves.Append(templine);
            tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) - XYZ.BasisY * radius, radius, Math.PI / 2, Math.PI, XYZ.BasisX, XYZ.BasisY);
            dimenCurves.Append(tempArc);
            p2 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
            templine = Line.CreateBound(p2, p2 - XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
            dimenCurves.Append(templine);
            tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) + XYZ.BasisX * radius, radius, Math.PI, Math.PI * 1.5, XYZ.BasisX, XYZ.BasisY);
            dimenCurves.Append(tempArc);
            // An out-length marker is drawn only for a positive value; zero or a negative value
            // leaves that side without a marker or label.
            if (imageinfo.LeftOutLength > 0)
            {
                //左侧外伸长
                var pp2 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(22) - XYZ.BasisY * RoutineMathod.MMToFeet(0.5);
                // The marker is a vertical segment 9 long at x = -22, from y = -4.5 to 4.5. It
                // therefore crosses both bars of the loop, which spans x from -30 to 30 and y from
                // -4 to 3.8.
                templine = Line.CreateBound(pp2, pp2 + XYZ.BasisY * RoutineMathod.MMToFeet(9));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0.5, true) - XYZ.BasisX * RoutineMathod.MMToFeet(1.7) + XYZ.BasisY * RoutineMathod.MMToFeet(1);
                // The label point is 1.7 left of and 1 above the marker's midpoint, which gives
                // (-23.7, 1).
                tagInfo = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.LTop, pp1);
                ret.AddTag(tagInfo);
            }
            if (imageinfo.RightOutLength > 0)
            {
                //右侧外伸长
                var pp2 = p0 + XYZ.BasisX * RoutineMathod.MMToFeet(22) - XYZ.BasisY * RoutineMathod.MMToFeet(0.5);
                // Mirrors the left marker at x = 22; the label goes to (23.7, 1) with the RTop
                // mode.
                templine = Line.CreateBound(pp2, pp2 + XYZ.BasisY * RoutineMathod.MMToFeet(9));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(1.7) + XYZ.BasisY * RoutineMathod.MMToFeet(1);
                tagInfo = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.RTop, pp1);
                ret.AddTag(tagInfo);
            }

            //绘制钢筋
            CurveTag curveTag = new CurveTag(dimenCurves, _graphicStyle);
            ret.AddTag(curveTag);
            return ret;
        }

        /// <summary>
        /// 墙体外伸钢筋，非闭合H钢筋
        /// </summary>
        /// <param name="imageinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetHNoCloseHoopRebarExpendConcrete(RebarImageInfo imageinfo)
        {
            // Draws a 60-wide hoop that may be open. The bottom bar is always drawn, while OpenDir
            // and HoopType decide, for each end, whether a rounded corner, a pair of hooks or
            // nothing finishes it. The radius is 1.5 here: two corners plus a 5 side span 1.5 + 5
            // + 1.5 = 8, which matches the 8 offset used for the top bar.
            CustomTextTagType ret = new CustomTextTagType();
            //现绘制钢筋简图
            CurveArray dimenCurves = new CurveArray();
            var p0 = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(4);
            var pp0 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(30);
            // Two variables differ only in case. tempLine keeps the bottom bar for later end-point
            // reads, while templine is reused for every hook tail, side and marker segment.
            Line templine = null;
            Line tempLine = Line.CreateBound(pp0, pp0 + XYZ.BasisX * RoutineMathod.MMToFeet(60));//横向钢筋
            dimenCurves.Append(tempLine);
            //标注钢筋信息
            var pp1 = ((Curve)tempLine).Evaluate(0.5, true);
            //宽度
            TextTag tagInfo = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MCenter, pp1);
            ret.AddTag(tagInfo);
            // The top bar runs from (-30, 4) to (30, 4). It is always built, because the hook
            // branches read its end points, but it is drawn only when OpenDir is not 3.
            var p01 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(30) + XYZ.BasisY * RoutineMathod.MMToFeet(8);
            Line templine2 = Line.CreateBound(p01, p01 + XYZ.BasisX * RoutineMathod.MMToFeet(60));//横向钢筋
            if (imageinfo.OpenDir != 3)
            {
                dimenCurves.Append(templine2);
            }
            double radius = RoutineMathod.MMToFeet(1.5);//钢筋半径
            Arc tempArc = null;
            var pp4 = ((Curve)tempLine).GetEndPoint(1);
            // The right end is decided by three cases, checked in order. A positive
            // RightCrookedHookLength with HoopType 2 gives hooks. Otherwise, OpenDir 2 with
            // HoopType 3 leaves the right end bare and unlabelled. Anything else draws the rounded
            // corner, unless OpenDir is 3.
            if (imageinfo.RightCrookedHookLength > 0 && imageinfo.HoopType == 2)
            {
                //右侧弯钩
                tempArc = Arc.Create(pp4 + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 9 / 4, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var p11 = ((Curve)tempArc).GetEndPoint(1);
                var p21 = GemotryXYAssits.GetVecForAngle(Math.PI * 3 / 4);
                // The hook tail is 2 long, in the direction that GemotryXYAssits.GetVecForAngle
                // returns for 3π/4, and starts at the arc's end.
                templine = Line.CreateBound(p11, p11 + p21 * RoutineMathod.MMToFeet(2));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0, true);
                //值
                tagInfo = new TextTag(imageinfo.RightCrookedHookLength.ToString(), TextInsertPtMode.RBottom, pp1);
                ret.AddTag(tagInfo);
                // A matching hook goes on the top bar's right end only when the top bar itself is
                // drawn.
                if (imageinfo.OpenDir != 3)
                {
                    var p12 = ((Curve)templine2).GetEndPoint(1);
                    // Centre (30, 2.5), from 7π/4 to 5π/2. End point 1 is (30, 4), the top bar's
                    // end, and end point 0, about (31.06, 1.44), is where the tail starts; this
                    // hook gets no label.
                    tempArc = Arc.Create(p12 - XYZ.BasisY * radius, radius, Math.PI * 7 / 4, Math.PI * 5 / 2, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                    var p13 = ((Curve)tempArc).GetEndPoint(0);
                    var p24 = GemotryXYAssits.GetVecForAngle(Math.PI * 5 / 4);
                    templine = Line.CreateBound(p13, p13 + p24 * RoutineMathod.MMToFeet(2));
                    dimenCurves.Append(templine);
                }
            }
            else if ((imageinfo.OpenDir == 2 && imageinfo.HoopType == 3))
            {
            }
            else//正常情况
            {
                // Normal right end: the same corner, 5 side and top corner as the closed loop,
                // with VCenterLength placed 0.6 right of the side's midpoint. When OpenDir is 3
                // this is skipped, and so is the height label.
                if (imageinfo.OpenDir != 3)
                {
                    // Centre (30, -2.5), angles 1.5π to 2π, running from (30, -4) to (31.5, -2.5).
                    // The side then rises to (31.5, 2.5), and the top corner ends at (30, 4),
                    // meeting the top bar.
                    tempArc = Arc.Create(pp4 + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 2, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                    var p2 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
                    templine = Line.CreateBound(p2, p2 + XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
                    dimenCurves.Append(templine);
                    //标注钢筋信息
                    pp1 = ((Curve)templine).Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(0.6);
                    //高度
                    tagInfo = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.RMiddle, pp1);
                    ret.AddTag(tagInfo);
                    //圆弧
                    tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) - XYZ.BasisX * radius, radius, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                }
            }
            // p3 is the left end of the bottom bar, (-30, -4). The left end uses the same
            // three-way choice, with OpenDir 1 and HoopType 3 as the bare case.
            var p3 = ((Curve)tempLine).GetEndPoint(0);//左侧端头
            if (imageinfo.LeftCrookedHookLength > 0 && imageinfo.HoopType == 2)
            {
                //左侧弯钩
                tempArc = Arc.Create(p3 + XYZ.BasisY * radius, radius, Math.PI * 3 / 4, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var p11 = ((Curve)tempArc).GetEndPoint(0);
                var p21 = GemotryXYAssits.GetVecForAngle(Math.PI / 4);
                templine = Line.CreateBound(p11, p11 + p21 * RoutineMathod.MMToFeet(2));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0, true);
                //值
                tagInfo = new TextTag(imageinfo.LeftCrookedHookLength.ToString(), TextInsertPtMode.LBottom, pp1);
                ret.AddTag(tagInfo);
                if (imageinfo.OpenDir != 3)
                {
                    var p12 = ((Curve)templine2).GetEndPoint(0);
                    // Top-left hook: centre (-30, 2.5), angles π/2 to 5π/4. It starts at the top
                    // bar's end (-30, 4), and the tail leaves end point 1, about (-31.06, 1.44),
                    // along GetVecForAngle(7π/4).
                    tempArc = Arc.Create(p12 - XYZ.BasisY * radius, radius, Math.PI * 1 / 2, Math.PI * 5 / 4, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                    var p13 = ((Curve)tempArc).GetEndPoint(1);
                    var p24 = GemotryXYAssits.GetVecForAngle(Math.PI * 7 / 4);
                    templine = Line.CreateBound(p13, p13 + p24 * RoutineMathod.MMToFeet(2));
                    dimenCurves.Append(templine);
                }
            }
            else if (imageinfo.OpenDir == 1 && imageinfo.HoopType == 3)
            {
            }
            else//正常情况
            {
                if (imageinfo.OpenDir != 3)
                {
                    // Normal left corner: centre (-30, -2.5), angles π to 1.5π. End point 0 is
                    // (-31.5, -2.5), so the side is built upward from there to (-31.5, 2.5). This
                    // side also gets a VCenterLength label, so a hoop closed at both ends carries
                    // two height tags.
                    tempArc = Arc.Create(p3 + XYZ.BasisY * radius, radius, Math.PI, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                    var p11 = ((Curve)tempArc).GetEndPoint(0);
                    templine = Line.CreateBound(p11, p11 + XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
                    dimenCurves.Append(templine);
                    //标注钢筋信息
                    pp1 = ((Curve)templine).Evaluate(0.5, true) - XYZ.BasisX * RoutineMathod.MMToFeet(0.6);
                    //高度
                    tagInfo = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.LMiddle, pp1);
                    ret.AddTag(tagInfo);
                    //圆弧
                    tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) + XYZ.BasisX * radius, radius, Math.PI / 2, Math.PI, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                }
            }
            // The marker height is 9, shortened to 6 when OpenDir is 3 and HoopType is not 1.
            // Starting from y = -4.5, a 6 marker ends at 1.5, below the y = 4 line of the top bar.
            var LenPara = RoutineMathod.MMToFeet(9);
            if (imageinfo.OpenDir == 3 && imageinfo.HoopType != 1)
            {
                LenPara = RoutineMathod.MMToFeet(6);
            }
            //左右外伸长
            if (imageinfo.LeftOutLength > 0)
            {
                // The left marker sits at x = -22, starting at y = -4.5. Its label goes 1.7 left
                // of the midpoint: (-23.7, 0) for a 9 marker, or (-23.7, -1.5) for a 6 marker.
                var p2 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(22) - XYZ.BasisY * RoutineMathod.MMToFeet(0.5);
                Line tempVerLine = Line.CreateBound(p2, p2 + XYZ.BasisY * LenPara);
                dimenCurves.Append(tempVerLine);
                pp1 = ((Curve)tempVerLine).Evaluate(0.5, true) - XYZ.BasisX * RoutineMathod.MMToFeet(1.7);
                tagInfo = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.LBottom, pp1);
                ret.AddTag(tagInfo);
            }
            if (imageinfo.RightOutLength > 0)
            {
                //右侧外伸长
                var p2 = p0 + XYZ.BasisX * RoutineMathod.MMToFeet(22) - XYZ.BasisY * RoutineMathod.MMToFeet(0.5);
                // Mirrors the left marker at x = 22, with its label 1.7 to the right of the
                // midpoint and anchored with RBottom.
                Line tempVerLine = Line.CreateBound(p2, p2 + XYZ.BasisY * LenPara);
                dimenCurves.Append(tempVerLine);
                pp1 = ((Curve)tempVerLine).Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(1.7);
                tagInfo = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.RBottom, pp1);
                ret.AddTag(tagInfo);
            }

            //绘制钢筋
            CurveTag curveTag = new CurveTag(dimenCurves, _graphicStyle);
            ret.AddTag(curveTag);
            return ret;
        }

        /// <summary>
        /// 墙体外伸钢筋，非闭合H钢筋
        /// </summary>
        /// <param name="imageinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetHNoCloseHoopRebarExpendConcreteEx(RebarImageInfo imageinfo)
        {
            // Variant of the open hoop in which MinType drives the left end and MaxType the right
            // end. A type of 2 draws hooks, 1 draws the rounded corner with a height label, and
            // any other value leaves that end bare. Example: MinType 1 with MaxType 2 gives the
            // top bar, a closed left side and hooks at both right ends. MinType 2 with MaxType 2
            // gives no top bar, hooks only on the bottom bar, and 6-long markers.
            CustomTextTagType ret = new CustomTextTagType();
            //现绘制钢筋简图
            CurveArray dimenCurves = new CurveArray();
            var p0 = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(4);
            var pp0 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(30);
            Line templine = null;
            Line tempLine = Line.CreateBound(pp0, pp0 + XYZ.BasisX * RoutineMathod.MMToFeet(60));//横向钢筋
            dimenCurves.Append(tempLine);
            //标注钢筋信息
            var pp1 = ((Curve)tempLine).Evaluate(0.5, true);
            //宽度
            TextTag tagInfo = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MCenter, pp1);
            ret.AddTag(tagInfo);
            var p01 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(30) + XYZ.BasisY * RoutineMathod.MMToFeet(8);
            Line templine2 = Line.CreateBound(p01, p01 + XYZ.BasisX * RoutineMathod.MMToFeet(60));//横向钢筋
            // The top bar is drawn when at least one end is type 1, since only the rounded-corner
            // path ends on its end points.
            if (imageinfo.MinType == 1 || imageinfo.MaxType == 1)
            {
                dimenCurves.Append(templine2);
            }
            double radius = RoutineMathod.MMToFeet(1.5);//钢筋半径
            Arc tempArc = null;
            var pp4 = ((Curve)tempLine).GetEndPoint(1);
            // Unlike the OpenDir version, this branch does not test RightCrookedHookLength, so the
            // label prints whatever value it holds, including 0.
            if (imageinfo.MaxType == 2)
            {
                //右侧弯钩
                tempArc = Arc.Create(pp4 + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 9 / 4, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var p11 = ((Curve)tempArc).GetEndPoint(1);
                var p21 = GemotryXYAssits.GetVecForAngle(Math.PI * 3 / 4);
                templine = Line.CreateBound(p11, p11 + p21 * RoutineMathod.MMToFeet(2));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0, true);
                //值
                tagInfo = new TextTag(imageinfo.RightCrookedHookLength.ToString(), TextInsertPtMode.RBottom, pp1);
                ret.AddTag(tagInfo);
                // Inside this branch MaxType is already 2, so the top-right hook depends only on
                // MinType being 1, which is exactly when the top bar is drawn.
                if (imageinfo.MinType == 1 && imageinfo.MaxType == 2)
                {
                    var p12 = ((Curve)templine2).GetEndPoint(1);
                    tempArc = Arc.Create(p12 - XYZ.BasisY * radius, radius, Math.PI * 7 / 4, Math.PI * 5 / 2, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                    var p13 = ((Curve)tempArc).GetEndPoint(0);
                    var p24 = GemotryXYAssits.GetVecForAngle(Math.PI * 5 / 4);
                    templine = Line.CreateBound(p13, p13 + p24 * RoutineMathod.MMToFeet(2));
                    dimenCurves.Append(templine);
                }
            }
            else if (imageinfo.MaxType == 1)
            {
                //正常情况
                tempArc = Arc.Create(pp4 + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 2, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var p2 = ((Curve)tempArc).GetEndPoint(1);//圆弧终点
                templine = Line.CreateBound(p2, p2 + XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
                dimenCurves.Append(templine);
                //标注钢筋信息
                pp1 = ((Curve)templine).Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(0.6);
                //高度
                tagInfo = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.RMiddle, pp1);
                ret.AddTag(tagInfo);
                //圆弧
                tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) - XYZ.BasisX * radius, radius, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
            }
            var p3 = ((Curve)tempLine).GetEndPoint(0);//左侧端头
            if (imageinfo.MinType == 2)
            {
                //左侧弯钩
                tempArc = Arc.Create(p3 + XYZ.BasisY * radius, radius, Math.PI * 3 / 4, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var p11 = ((Curve)tempArc).GetEndPoint(0);
                var p21 = GemotryXYAssits.GetVecForAngle(Math.PI / 4);
                templine = Line.CreateBound(p11, p11 + p21 * RoutineMathod.MMToFeet(2));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0, true);
                //值
                tagInfo = new TextTag(imageinfo.LeftCrookedHookLength.ToString(), TextInsertPtMode.LBottom, pp1);
                ret.AddTag(tagInfo);
                // Inside this branch MinType is 2, so the top bar exists only when MaxType is 1,
                // and the top-left hook is drawn exactly then.
                if (imageinfo.MinType == 2 && imageinfo.MaxType == 1)
                {
                    var p12 = ((Curve)templine2).GetEndPoint(0);
                    tempArc = Arc.Create(p12 - XYZ.BasisY * radius, radius, Math.PI * 1 / 2, Math.PI * 5 / 4, XYZ.BasisX, XYZ.BasisY);
                    dimenCurves.Append(tempArc);
                    var p13 = ((Curve)tempArc).GetEndPoint(1);
                    var p24 = GemotryXYAssits.GetVecForAngle(Math.PI * 7 / 4);
                    templine = Line.CreateBound(p13, p13 + p24 * RoutineMathod.MMToFeet(2));
                    dimenCurves.Append(templine);
                }
            }
            else if (imageinfo.MinType == 1)
            {
                //正常情况
                tempArc = Arc.Create(p3 + XYZ.BasisY * radius, radius, Math.PI, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var p11 = ((Curve)tempArc).GetEndPoint(0);
                templine = Line.CreateBound(p11, p11 + XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
                dimenCurves.Append(templine);
                //标注钢筋信息
                pp1 = ((Curve)templine).Evaluate(0.5, true) - XYZ.BasisX * RoutineMathod.MMToFeet(0.6);
                //高度
                tagInfo = new TextTag(imageinfo.VCenterLength.ToString(), TextInsertPtMode.LMiddle, pp1);
                ret.AddTag(tagInfo);
                //圆弧
                tempArc = Arc.Create(((Curve)templine).GetEndPoint(1) + XYZ.BasisX * radius, radius, Math.PI / 2, Math.PI, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
            }
            // Markers shrink to 6 when neither end is type 1, which is the same case in which no
            // top bar is drawn.
            var LenPara = RoutineMathod.MMToFeet(9);
            if (imageinfo.MinType != 1 && imageinfo.MaxType != 1)
            {
                LenPara = RoutineMathod.MMToFeet(6);
            }
            //左右外伸长
            if (imageinfo.LeftOutLength > 0)
            {
                var p2 = p0 - XYZ.BasisX * RoutineMathod.MMToFeet(22) - XYZ.BasisY * RoutineMathod.MMToFeet(0.5);
                Line tempVerLine = Line.CreateBound(p2, p2 + XYZ.BasisY * LenPara);
                dimenCurves.Append(tempVerLine);
                pp1 = ((Curve)tempVerLine).Evaluate(0.5, true) - XYZ.BasisX * RoutineMathod.MMToFeet(1.7);
                tagInfo = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.LBottom, pp1);
                ret.AddTag(tagInfo);
            }
            if (imageinfo.RightOutLength > 0)
            {
                //右侧外伸长
                var p2 = p0 + XYZ.BasisX * RoutineMathod.MMToFeet(22) - XYZ.BasisY * RoutineMathod.MMToFeet(0.5);
                Line tempVerLine = Line.CreateBound(p2, p2 + XYZ.BasisY * LenPara);
                dimenCurves.Append(tempVerLine);
                pp1 = ((Curve)tempVerLine).Evaluate(0.5, true) + XYZ.BasisX * RoutineMathod.MMToFeet(1.7);
                tagInfo = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.RBottom, pp1);
                ret.AddTag(tagInfo);
            }

            //绘制钢筋
            CurveTag curveTag = new CurveTag(dimenCurves, _graphicStyle);
            ret.AddTag(curveTag);
            return ret;
        }

        /// <summary>
        /// 墙体外伸钢筋，线性钢筋
        /// </summary>
        /// <param name="imageinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetExpendLineRebar(RebarImageInfo imageinfo)
        {
            // Draws a bar 44 long on the x axis, from (-22, 0) to (22, 0), with an 8.6 extension
            // on each side that is always drawn. A positive out length adds a vertical tick and a
            // label on that side; a positive hook length adds a bent end whose direction comes
            // from the sign of the hook angle.
            CustomTextTagType ret = new CustomTextTagType();
            //现绘制钢筋简图
            CurveArray dimenCurves = new CurveArray();
            var p0 = XYZ.Zero - XYZ.BasisX * RoutineMathod.MMToFeet(22);
            Line templine = Line.CreateBound(p0, p0 + XYZ.BasisX * RoutineMathod.MMToFeet(44));//横向钢筋
            dimenCurves.Append(templine);
            //标注钢筋信息
            var pp1 = ((Curve)templine).Evaluate(0.5, true);
            //宽度
            TextTag tagInfo = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MCenter, pp1);
            ret.AddTag(tagInfo);
            var p11 = ((Curve)templine).GetEndPoint(0);//左侧端头
            var p12 = ((Curve)templine).GetEndPoint(1);//右侧端头
            // p13 starts at (-22, 4), so the left tick runs from there down 5 to (-22, -1),
            // crossing the bar at its left end.
            var p13 = p11 + XYZ.BasisY * RoutineMathod.MMToFeet(4);
            if (imageinfo.LeftOutLength > 0)
            {
                templine = Line.CreateBound(p13, p13 - XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
                dimenCurves.Append(templine);
            }
            // The left extension runs from (-22, 0) to (-30.6, 0) whatever LeftOutLength holds;
            // only the tick and label depend on it being positive.
            templine = Line.CreateBound(p11, p11 - XYZ.BasisX * RoutineMathod.MMToFeet(8.6));
            dimenCurves.Append(templine);
            pp1 = ((Curve)templine).Evaluate(0.5, true);
            if (imageinfo.LeftOutLength > 0)
            {
                pp1 = ((Curve)templine).Evaluate(0.5, true);
                tagInfo = new TextTag(imageinfo.LeftOutLength.ToString(), TextInsertPtMode.MCenter, pp1);
                ret.AddTag(tagInfo);
            }
            // Note must equal the exact string "(车丝)"; any other note, including null, adds
            // nothing. The shifted line is used only to place the note 3.8 below the extension's
            // midpoint, at (-26.3, -3.8), and it is never appended to the curves.
            if (imageinfo.Note == "(车丝)")
            {
                templine = Line.CreateBound(((Curve)templine).GetEndPoint(0) - XYZ.BasisY * RoutineMathod.MMToFeet(3.8),
            ((Curve)templine).GetEndPoint(1) - XYZ.BasisY * RoutineMathod.MMToFeet(3.8));
                pp1 = ((Curve)templine).Evaluate(0.5, true);
                tagInfo = new TextTag(imageinfo.Note.ToString(), TextInsertPtMode.MCenter, pp1);
                ret.AddTag(tagInfo);
            }
            //左侧
            var radius = RoutineMathod.MMToFeet(1.4);
            // Hook settings shared by both sides: the arc's start and end angles, the tail
            // direction, and which arc end (normalized parameter 0 or 1) the tail leaves from.
            double tmpStartAng = 0;
            double tmpEndAng = 0;
            XYZ tmpDir = XYZ.Zero;
            int tmpNumber = 0;
            if (imageinfo.LeftCrookedHookLength > 0)
            {
                // A positive LeftHookAngle bends the hook upward, while zero or a negative value
                // bends it downward; only the sign is used.
                if (imageinfo.LeftHookAngle > 0)
                {
                    tmpStartAng = Math.PI;
                    tmpEndAng = Math.PI * 3 / 2;
                    tmpDir = XYZ.BasisY;
                }
                else
                {
                    tmpStartAng = Math.PI / 2;
                    tmpEndAng = Math.PI;
                    tmpDir = -XYZ.BasisY;
                    tmpNumber = 1;
                }
                // Positive angle: centre (-30.6, 1.4), arc π to 1.5π; its end 0 is (-32, 1.4), and
                // the tail runs up 3 to (-32, 4.4). Otherwise the centre is (-30.6, -1.4), and the
                // tail runs from end 1 at (-32, -1.4) down to (-32, -4.4).
                p13 = p11 - XYZ.BasisX * RoutineMathod.MMToFeet(8.6);
                Arc tempArc = Arc.Create(p13 + tmpDir * radius, radius, tmpStartAng, tmpEndAng, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var ptStart = ((Curve)tempArc).Evaluate(tmpNumber, true);
                templine = Line.CreateBound(ptStart, ptStart + tmpDir * RoutineMathod.MMToFeet(3));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0.5, true);
                tagInfo = new TextTag(imageinfo.LeftCrookedHookLength.ToString(), TextInsertPtMode.LMiddle, pp1);
                ret.AddTag(tagInfo);
            }

            // The right tick mirrors the left one, running from (22, 4) down to (22, -1).
            p13 = p12 + XYZ.BasisY * RoutineMathod.MMToFeet(4);
            //右侧外伸长
            if (imageinfo.RightOutLength > 0)
            {
                templine = Line.CreateBound(p13, p13 - XYZ.BasisY * RoutineMathod.MMToFeet(5));//竖向钢筋
                dimenCurves.Append(templine);
            }
            templine = Line.CreateBound(p12, p12 + XYZ.BasisX * RoutineMathod.MMToFeet(8.6));
            dimenCurves.Append(templine);
            if (imageinfo.RightOutLength > 0)
            {
                pp1 = ((Curve)templine).Evaluate(0.5, true);
                tagInfo = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.MCenter, pp1);
                ret.AddTag(tagInfo);
            }
            //右侧
            if (imageinfo.RightCrookedHookLength > 0)
            {
                // Both right branches set tmpNumber explicitly, because the left downward case can
                // leave it at 1.
                if (imageinfo.RightHookAngle > 0)
                {
                    tmpStartAng = 4.71238898038469;
                    tmpEndAng = Math.PI * 2;
                    tmpDir = XYZ.BasisY;
                    tmpNumber = 1;
                }
                else
                {
                    tmpStartAng = 0;
                    tmpEndAng = Math.PI / 2;
                    tmpDir = -XYZ.BasisY;
                    tmpNumber = 0;
                }
                // Positive angle: centre (30.6, 1.4), and the tail runs from the arc's end 1 at
                // (32, 1.4) up to (32, 4.4). Otherwise the centre is (30.6, -1.4), and the tail
                // runs from end 0 at (32, -1.4) down to (32, -4.4).
                p13 = p12 + XYZ.BasisX * RoutineMathod.MMToFeet(8.6);
                Arc tempArc = Arc.Create(p13 + tmpDir * radius, radius, tmpStartAng, tmpEndAng, XYZ.BasisX, XYZ.BasisY);
                dimenCurves.Append(tempArc);
                var ptStart = ((Curve)tempArc).Evaluate(tmpNumber, true);
                templine = Line.CreateBound(ptStart, ptStart + tmpDir * RoutineMathod.MMToFeet(3));
                dimenCurves.Append(templine);
                pp1 = ((Curve)templine).Evaluate(0.5, true);
                tagInfo = new TextTag(imageinfo.RightCrookedHookLength.ToString(), TextInsertPtMode.RMiddle, pp1);
                ret.AddTag(tagInfo);
            }
            //绘制钢筋
            CurveTag curveTag = new CurveTag(dimenCurves, _graphicStyle);
            ret.AddTag(curveTag);
            return ret;
        }

        /// <summary>
        /// 获取横向钢筋信息
        /// </summary>
        /// <param name="imageinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetLJRebar(RebarImageInfo imageinfo)
        {
            // Draws a bar 36.6 long, from (-18.3, -4) to (18.3, -4), with a small 0.6-radius hook
            // at each end. HCenterLength labels the middle, and LeftOutLength and RightOutLength
            // label the hook tails.
            CustomTextTagType ret = new CustomTextTagType();
            //现绘制钢筋简图
            CurveArray dimenCurves = new CurveArray();
            var p0 = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(4) - XYZ.BasisX * RoutineMathod.MMToFeet(18.3);
            Line templine = Line.CreateBound(p0, p0 + XYZ.BasisX * RoutineMathod.MMToFeet(36.6));//横向钢筋
            dimenCurves.Append(templine);
            //标注钢筋信息
            var pp1 = ((Curve)templine).Evaluate(0.5, true);
            //宽度
            TextTag tagInfo = new TextTag(imageinfo.HCenterLength.ToString(), TextInsertPtMode.MCenter, pp1);
            ret.AddTag(tagInfo);
            var p1 = ((Curve)templine).GetEndPoint(0);//左侧端头
            var p2 = ((Curve)templine).GetEndPoint(1);//右侧端头
            double radius = RoutineMathod.MMToFeet(0.6);//钢筋半径
            Arc tempArc = null;
            // Left hook arc: centre (-18.3, -3.4), angles 3π/4 to 1.5π. End 1 is the bar end, and
            // end 0, about (-18.72, -2.98), starts the tail.
            tempArc = Arc.Create(p1 + XYZ.BasisY * radius, radius, Math.PI * 3 / 4, Math.PI * 3 / 2, XYZ.BasisX, XYZ.BasisY);
            var pp2 = ((Curve)tempArc).GetEndPoint(0);
            dimenCurves.Append(tempArc);
            var p12 = GemotryXYAssits.GetVecForAngle(Math.PI / 4);
            // The tail length 0.012 is passed as is, not through MMToFeet, so it is already in the
            // model's internal length units.
            templine = Line.CreateBound(pp2, pp2 + p12 * 0.012);
            dimenCurves.Append(templine);
            pp1 = ((Curve)templine).Evaluate(0.5, true);
            //值
            tagInfo = new TextTag(Math.Round(imageinfo.LeftOutLength).ToString(), TextInsertPtMode.LBottom, pp1);
            ret.AddTag(tagInfo);
            // The right hook mirrors the left: centre (18.3, -3.4), angles 1.5π to 9π/4, with the
            // tail leaving end 1, about (18.72, -2.98), along GetVecForAngle(3π/4).
            tempArc = Arc.Create(p2 + XYZ.BasisY * radius, radius, Math.PI * 3 / 2, Math.PI * 9 / 4, XYZ.BasisX, XYZ.BasisY);
            var pp3 = ((Curve)tempArc).GetEndPoint(1);
            dimenCurves.Append(tempArc);
            var p13 = GemotryXYAssits.GetVecForAngle(Math.PI * 3 / 4);
            templine = Line.CreateBound(pp3, pp3 + p13 * 0.012);
            dimenCurves.Append(templine);
            pp1 = ((Curve)templine).Evaluate(0.5, true);
            //值
            tagInfo = new TextTag(imageinfo.RightOutLength.ToString(), TextInsertPtMode.RBottom, pp1);
            ret.AddTag(tagInfo);
            //绘制钢筋
            CurveTag curveTag = new CurveTag(dimenCurves, _graphicStyle);
            ret.AddTag(curveTag);
            return ret;
        }
    }
}
