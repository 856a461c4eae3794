/*
 * Builds schematic rebar drawings for a beam detail table as a CustomTextTagType holding text
 * labels, solid curves and dotted curves. It can draw stirrup outlines (closed, or hooked at the
 * ends), a tie bar with two end hooks, and left/right anchorage diagrams of a multi-segment main
 * bar. Each public Get method replaces the shared _customTag with a new container, fills it
 * through one private builder and returns it, so each call starts empty. The stirrup and tie
 * builders read rounded lengths from the _lineinfos list the caller passes in. The anchorage path
 * reads a BeamRebarImageData and reports the drawing height through a ref parameter.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_BraleNo_UI.GemotryAssits;
using System.Collections.Generic;
using System;

namespace BeePC_Model.PCDataModel.DetailTable
{
    /// <summary>
    /// All geometry is built in the XY plane around XYZ.Zero, and solid curves are tagged with
    /// _graphicStyle.
    /// </summary>
    public class BeamRebarImageInfoF : AbsRebarImage
    {
        /// <summary>
        /// Output container that all builders append to. The instance made in the constructor is
        /// replaced at the start of every public Get call.
        /// </summary>
        CustomTextTagType _customTag;
        /// <summary>
        /// Set only by GetHoopRebarImage and GetLJRebarImage, and null until one of them runs.
        /// Builders index it directly: [0] and [1] always, and [2] for hoop types 1 and 2.
        /// </summary>
        List<ImageLineInfo> _lineinfos;
        /// <summary>
        /// Only the anchorage diagrams read this flag: it moves the view label to 25 mm left
        /// instead of 0.098, picks FontSize.small over small2, and shortens the three segment
        /// lengths in CreateImage.
        /// </summary>
        protected bool _bIssimplify = false;
        public BeamRebarImageInfoF(Document doc,bool bIssimplify) : base(doc)
        {
            _bIssimplify = bIssimplify;
            _customTag = new CustomTextTagType();
        }

        /// <summary>
        /// 主筋 | 普通箍筋锚固顶视图
        /// </summary>
        /// <param name="_lineinfo"></param>
        /// <param name="hoopType">3:左右无钩  1：两端弯锚</param>
        /// <returns></returns>
        public CustomTextTagType GetHoopRebarImage(List<ImageLineInfo> _lineinfo,int hoopType)
        {
            // Stored before dispatch because the builders read the field, not the parameter.
            _lineinfos= _lineinfo;
            _customTag = new CustomTextTagType();
            // Type 3 maps to HoopImageIni0, 1 to HoopImageIni1 and 2 to HoopImageIni2. Any other
            // value returns the freshly reset, empty container.
            if (hoopType == 3)
            {
                HoopImageIni0();
            }
            else if(hoopType==1)
            {
                HoopImageIni1();
            }
            else if(hoopType == 2)
            {
                HoopImageIni2();
            }            
            return _customTag;
        }
        /// <summary>
        /// 拉筋
        /// </summary>
        /// <param name="_lineinfo"></param>
        /// <returns></returns>
        public CustomTextTagType GetLJRebarImage(List<ImageLineInfo> _lineinfo)
        {
            _lineinfos = _lineinfo;
            _customTag = new CustomTextTagType();
            // Reads _lineinfos[0] for both hook labels and [1] for the straight length, so the
            // list needs at least two entries.
            LJImageIni();

            return _customTag;
        }





        public CustomTextTagType GetMultiSegmentRebarImage(BeamRebarImageData imageData, ref double height)
        {
            // The returned height is MMToFeet(22) when both views are drawn and MMToFeet(12) for
            // the front view alone.
            height = MultiSegmentRebarIni(imageData);
            return _customTag;
        }

        private double MultiSegmentRebarIni(BeamRebarImageData imageData)
        {
            _customTag = new CustomTextTagType();
            // Both sums take |XlengthL| + |XlengthR|, so the test below passes when either side
            // has an X length. For example, XlengthL = 0 and XlengthR = -50 give 50 for both sums,
            // which draws the top view.
            double leftLength = Math.Abs(imageData.XlengthL) + Math.Abs(imageData.XlengthR);
            double rightLength = Math.Abs(imageData.XlengthL) + Math.Abs(imageData.XlengthR);
            double leftEdigLength = imageData.LeftEdgeLength;
            double rightEdigLength = imageData.RightEdgeLength;
            XYZ frontPt = XYZ.Zero;
            XYZ fsPt = XYZ.Zero;
            if(leftLength>0.001 && rightLength > 0.001)
            {
                // Two views are stacked: the top view sits 5 mm above the origin and the front
                // view 5 mm below it, which is why this branch reports the larger height.
                fsPt = fsPt + XYZ.BasisY * RoutineMathod.MMToFeet(5);
                CreateFushiImage(imageData, fsPt);
                frontPt = frontPt - XYZ.BasisY * RoutineMathod.MMToFeet(5);
                CreateFrontImage(imageData, frontPt);
                return RoutineMathod.MMToFeet(22);
            }
            else
            {
                // With no X lengths, the top view would show nothing beyond straight segments, so
                // only the front view is drawn, at the origin.
                CreateFrontImage(imageData, frontPt);
                return RoutineMathod.MMToFeet(12);
            }            
        }

        private void CreateFrontImage(BeamRebarImageData imageData, XYZ frontPt)
        {
            // Default label position is 0.098 left of the view origin. The simplified mode
            // overrides it below.
            XYZ colTagPt = frontPt - XYZ.BasisX * 0.098;
            TextTag colTag = null;
            if(_bIssimplify)
            {                
                colTagPt = frontPt - XYZ.BasisX * RoutineMathod.MMToFeet(25);
                 colTag = new TextTag("正视", TextInsertPtMode.middle, colTagPt, FontSize.small);
            }
            else
            {
                 colTag = new TextTag("正视", TextInsertPtMode.middle, colTagPt, FontSize.small2);
            }
            _customTag.AddTag(colTag);
            // The front view passes the Z length as the offset that CreateImage slopes by, and the
            // X length as otheroffset. The left and right halves share frontPt and grow in
            // opposite X directions.
            CreateImage(imageData.BeamWidth, imageData.LeftProtrudLength, imageData.ZlengthL,
                         imageData.XlengthL, imageData.LeftObliqueLength, imageData.LeftEdgeLength,
                        imageData.LeftEdgeAngle, true, frontPt);

            CreateImage(imageData.BeamWidth, imageData.RightProtrudLength, imageData.ZlengthR,
                            imageData.XlengthR, imageData.RightObliqueLength, imageData.RightEdgeLength,
                            imageData.RightEdgeAngle, false, frontPt);
        }

        private void CreateFushiImage(BeamRebarImageData imageData, XYZ fsPt)
        {
            XYZ colTagPt = fsPt - XYZ.BasisX * 0.098;
            TextTag colTag = null;
            if(_bIssimplify)
            {                
                colTagPt = fsPt - XYZ.BasisX * RoutineMathod.MMToFeet(25);
                colTag = new TextTag("俯视", TextInsertPtMode.middle, colTagPt,FontSize.small);
            }
            else
            {
                colTag = new TextTag("俯视", TextInsertPtMode.middle, colTagPt,FontSize.small2);
            }
            _customTag.AddTag(colTag);
            // The top view swaps the roles: the X length becomes the slope offset, and isFs = true
            // suppresses the end bend.
            CreateImage(imageData.BeamWidth, imageData.LeftProtrudLength, imageData.XlengthL,
                        imageData.ZlengthL, imageData.LeftObliqueLength, imageData.LeftEdgeLength,
                        imageData.LeftEdgeAngle, true, fsPt, true);
            CreateImage(imageData.BeamWidth, imageData.RightProtrudLength, imageData.XlengthR,
                            imageData.ZlengthR, imageData.RightObliqueLength, imageData.RightEdgeLength,
                            imageData.RightEdgeAngle, false, fsPt, true);
        }

        /// <summary>
        /// 生成主筋锚固图
        /// </summary>
        /// <param name="beamL"></param>
        /// <param name="protrudLength"></param>
        /// <param name="offset"></param>
        /// <param name="ObliqueLength"></param>
        /// <param name="edgeLength"></param>
        /// <param name="angle"></param>
        /// <param name="isLeft"></param>
        /// <param name="orgion"></param>
        /// <param name="isFs">锚固图是否处于俯视图状态</param>
        private void CreateImage(double beamL, double protrudLength, double offset, double otheroffset,
            double ObliqueLength, double edgeLength,
            double angle, bool isLeft, XYZ orgion, bool isFs= false)
        {
            // Left halves extend toward -X and right halves toward +X from the shared origin, so
            // the two calls for one view draw mirrored halves meeting at the beam-width label.
            XYZ drectSt = -XYZ.BasisX; // 距离标注线延伸方向

            // Rounding happens before every test, so an offset of 0.4 takes the straight branch.
            // The printed offset is the rounded value, and Math.Round's default rounds 2.5 to 2.
            offset = Math.Round(offset);
            TextInsertPtMode OBtextPtMode = TextInsertPtMode.right;//斜边标注位置
            TextInsertPtMode textPtMode = TextInsertPtMode.left;//端部标注位置
            // Right halves flip the direction and place the end label on the other side. For both
            // sides, the label mode also depends on whether the bar slopes up (offset > 0) or not.
            if (isLeft==false)
            {
                drectSt = -drectSt;
                OBtextPtMode = TextInsertPtMode.leftDown;
                if(offset>0)
                {
                    textPtMode = TextInsertPtMode.right;
                }
                else
                {
                    textPtMode = TextInsertPtMode.rightUP;
                }
            }
            else
            {
                if (offset > 0)
                {
                    textPtMode = TextInsertPtMode.leftDown; 
                }
                else
                {
                    textPtMode = TextInsertPtMode.below;
                }
            }
            // These are drawing lengths in model units, not scaled from the bar data. Each half is
            // always beam segment, cutting segment, then extension, whatever the real lengths are.
            double BeamTextLength = 0.022; // 梁宽标注长度
            double CuttingEdgeTextLength = 0.018; // 切边标注线长度
            double extendLength = 0.025; // 伸出标注线长度
            if(_bIssimplify)
            {
                BeamTextLength = 0.020;
                CuttingEdgeTextLength = 0.016;
                extendLength = 0.016;
            }


            CurveArray geometryCurve = new CurveArray();
            CurveArray geometryCurveDotted = new CurveArray();//虚线
            #region 绘制梁宽度标注

            XYZ org = orgion;
            Line line = Line.CreateBound(org, org + drectSt * BeamTextLength);
            geometryCurve.Append(line);
            // The width label sits 0.0056 above the origin itself, not at the segment midpoint, so
            // the left and right calls place the same value at the same point.
            XYZ textPt = orgion + XYZ.BasisY * 0.0056;
            TextTag texttag = new TextTag(beamL.ToString(), TextInsertPtMode.middle, textPt);
            _customTag.AddTag(texttag);
            #endregion

            // A straight bar: cutting segment and extension lie on the same horizontal line.
            if (offset == 0)
            {
                #region 无向上或向下偏移
                org = org + drectSt * BeamTextLength;
                line = Line.CreateBound(org, org + drectSt * CuttingEdgeTextLength);
                geometryCurve.Append(line);

                if (Math.Abs(ObliqueLength) > 0.001)
                {
                    // The label point is taken from the cutting segment before the variable is
                    // reused for the tick mark, which runs from 0.007 above to 0.002 below the
                    // segment start.
                    textPt = line.Evaluate(0.5, true);
                    line = Line.CreateBound(org + XYZ.BasisY * 0.007, org - XYZ.BasisY * 0.002);
                    geometryCurve.Append(line);
                    texttag = new TextTag(ObliqueLength.ToString(),
                    TextInsertPtMode.leftCenter, textPt);
                    _customTag.AddTag(texttag);
                }

                org = org + drectSt * CuttingEdgeTextLength;
                // A tick at the outer end of the cutting segment appears only when there is a
                // protruding length to separate from it.
                if (Math.Abs(protrudLength) > 0.001)
                {
                    line = Line.CreateBound(org + XYZ.BasisY * 0.007, org - XYZ.BasisY * 0.002);
                    geometryCurve.Append(line);
                }
                // This extension line stays in the line variable and is the segment the protrude
                // label is centred on.
                line = Line.CreateBound(org, org + drectSt * extendLength);
                geometryCurve.Append(line);
                #endregion
            }
            else
            {
                #region 有向上或向下偏移
                org = org + drectSt * BeamTextLength;

                XYZ handleDir = XYZ.BasisY;//竖直向上
                if (offset < 0)
                {
                    handleDir = -handleDir;//竖直向下
                }
                // The cutting segment becomes a diagonal rising 0.008 for a positive offset and
                // falling for a negative one. It always carries the oblique-length label, even
                // when that length is zero.
                line = Line.CreateBound(org, org + drectSt * CuttingEdgeTextLength + handleDir * 0.008);
                geometryCurve.Append(line);
                textPt = line.Evaluate(0.5, true);
                texttag = new TextTag(ObliqueLength.ToString(), textPtMode, textPt);
                _customTag.AddTag(texttag);
                // The dotted legs go back 0.008 vertically and then CuttingEdgeTextLength back
                // toward the origin. With the diagonal they close a right triangle whose vertical
                // leg carries the offset label.
                org = org + drectSt * CuttingEdgeTextLength + handleDir * 0.008;
                Line lineFy = Line.CreateBound(org, org - handleDir * 0.008);
                geometryCurveDotted.Append(lineFy);
                textPt = lineFy.Evaluate(0.5, true);
                lineFy = Line.CreateBound(org - handleDir * 0.008, org - handleDir * 0.008 - drectSt * CuttingEdgeTextLength);
                geometryCurveDotted.Append(lineFy);
                // The offset label goes on the outer side of the vertical leg: right-centred for
                // left halves and left-aligned for right halves.
                if(isLeft==true)
                {
                    texttag = new TextTag(offset.ToString(), TextInsertPtMode.rightCenter, textPt,FontSize.small1);                    
                }
                else
                {
                    texttag = new TextTag(offset.ToString(), TextInsertPtMode.left,textPt,FontSize.small1);
                }
                _customTag.AddTag(texttag);
                // The extension starts from the raised or lowered end of the diagonal, so the rest
                // of the bar continues at the offset level.
                line = Line.CreateBound(org, org + drectSt * extendLength);
                geometryCurve.Append(line);
                #endregion
            }

            // The protrude label is placed 0.0056 above the extension for offsets of zero or more,
            // and below it for negative offsets.
            if (Math.Abs(protrudLength) > 0.001)
            {
                if (offset >= 0)
                {
                    textPt = line.Evaluate(0.5, true) + XYZ.BasisY * 0.0056;
                }
                else
                {
                    textPt = line.Evaluate(0.5, true) - XYZ.BasisY * 0.0056;
                }
                texttag = new TextTag(protrudLength.ToString(), TextInsertPtMode.middle, textPt);
                _customTag.AddTag(texttag);
            }

            // org now marks the outer end of the extension, where the bend starts.
            org = org + drectSt * extendLength;

            #region 小于20d弯弧绘制
            // The bend is drawn only in the front view and only for a nonzero angle. The initial
            // arc angles are always overwritten in both branches.
            if (isFs == false && angle != 0)
            {
                double radius = RoutineMathod.MMToFeet(1.4);
                double arcStartAngle = 0; //弧线开始角度
                double arcEndAngle = 2.3561944901923448; //弧线结束角度
                // Left halves mirror the end direction: for example, angle π/4 gives a line
                // direction at 3π/4.
                double angelLine = angle;//端部线角度
                if (isLeft == true)
                {
                    angelLine = Math.PI - angle;
                }
                XYZ drect = GemotryXYAssits.VecForAngle(XYZ.BasisX, angelLine);
                // For a positive angle the circle centre is one radius above org, so the point at
                // 3π/2 is org itself. A right half with angle π/4 sweeps 3π/2 to 7π/4 and its free
                // end is point 1; a left half sweeps 5π/4 to 3π/2 and its free end is point 0.
                if (angle > 0)
                {
                    XYZ center = org + XYZ.BasisY * (radius);
                    if (isLeft == true)
                    {
                        arcStartAngle = 3.0 * Math.PI / 2 - angle; //弧线开始角度
                        arcEndAngle = 3.0 * Math.PI / 2;
                    }
                    else
                    {
                        arcStartAngle = 3.0 * Math.PI / 2;
                        arcEndAngle = 3.0 * Math.PI / 2 + angle;
                    }
                    Arc arc = Arc.Create(center, radius, arcStartAngle, arcEndAngle, XYZ.BasisX, XYZ.BasisY);
                    geometryCurve.Append(arc);
                    org = arc.GetEndPoint(1);
                    if (isLeft == true)
                    {
                        org = arc.GetEndPoint(0);
                    }
                    line = Line.CreateBound(org, org + drect * 0.01);
                    // The end label is set two radii back from the short end line, opposite its
                    // direction.
                    textPt = line.GetEndPoint(0) - line.Direction * radius * 2;
                    geometryCurve.Append(line);
                    texttag = new TextTag(edgeLength.ToString(), OBtextPtMode, textPt);
                    _customTag.AddTag(texttag);
                }
                else if (angle < 0)
                {
                    // For a negative angle the centre is one radius below, so the point at π/2 is
                    // org. A left half sweeps π/2 to π/2 + |angle| (free end point 1); a right
                    // half sweeps 2.5π − |angle| to 2.5π (free end point 0).
                    XYZ center = org - XYZ.BasisY * (radius);
                    if (isLeft == true)
                    {
                        arcStartAngle = 1.0 * Math.PI / 2;
                        arcEndAngle = 1.0 * Math.PI / 2 - angle; //弧线结束角度
                    }
                    else
                    {
                        arcStartAngle = Math.PI * 2.5 + angle;//弧线开始角度
                        arcEndAngle = Math.PI * 2.5;
                    }
                    Arc arc = Arc.Create(center, radius, arcStartAngle, arcEndAngle, XYZ.BasisX, XYZ.BasisY);
                    geometryCurve.Append(arc);
                    org = arc.GetEndPoint(0);
                    if (isLeft == true)
                    {
                        org = arc.GetEndPoint(1);
                    }
                    line = Line.CreateBound(org, org + drect * 0.01);
                    geometryCurve.Append(line);
                    // Here the label is set two radii ahead along the end line instead of behind
                    // it.
                    textPt = line.GetEndPoint(0) + line.Direction * radius * 2;
                    texttag = new TextTag(edgeLength.ToString(), OBtextPtMode, textPt);
                    _customTag.AddTag(texttag);
                }
            }          
            #endregion

            CurveTag curveTag = new CurveTag(geometryCurve, _graphicStyle);
            // The dotted array stays empty on the straight path, yet the dotted tag is still
            // added, ahead of the solid one.
            DottedCurveTag curveTag1 = new DottedCurveTag(geometryCurveDotted);
            _customTag.AddTag(curveTag1);
            _customTag.AddTag(curveTag);
        }

        private void LJImageIni()
        {
            CurveArray geometryCurve = new CurveArray();

            // Straight part: 0.120 long, centred on x = 0 and 4 mm below the origin, labelled with
            // the rounded _lineinfos[1] length above its midpoint.
            XYZ org = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(4) - XYZ.BasisX * 0.060;
            Line line = Line.CreateBound(org, org + XYZ.BasisX * 0.120);
            XYZ ptst = line.GetEndPoint(0);//左端部起始点
            XYZ ptEd = line.GetEndPoint(1);//右端部起始点
            geometryCurve.Append(line);
            XYZ textPt = line.Evaluate(0.5, true) + XYZ.BasisY * 0.0065;
            TextTag texttag = new TextTag(Math.Round(_lineinfos[1].Length).ToString(),
                TextInsertPtMode.middle, textPt);
            _customTag.AddTag(texttag);

            double radius = RoutineMathod.MMToFeet(1.4);
            // The left hook arc ends at ptst, since the 1.5π point lies one radius below the
            // centre. org takes the arc's start on the upper left, and a 0.012 line leaves from
            // there at the π/4 direction.
            Arc arc = Arc.Create(ptst + XYZ.BasisY * radius, radius, 2.3561944901923448, Math.PI * 1.5,
                XYZ.BasisX, XYZ.BasisY);
            org = arc.GetEndPoint(0);
            geometryCurve.Append(arc);
            XYZ drect = GemotryXYAssits.GetVecForAngle(Math.PI * 0.25);
            line = Line.CreateBound(org, org + drect * 0.012);
            geometryCurve.Append(line);
            textPt = line.Evaluate(0.5, true);
            texttag = new TextTag(Math.Round(_lineinfos[0].Length).ToString(),
                TextInsertPtMode.right, textPt);
            _customTag.AddTag(texttag);


            // Mirror of the left hook: the arc starts at ptEd at 1.5π and ends at 2.25π, and the
            // hook line heads in the 0.75π direction. Both hooks show the same _lineinfos[0]
            // value.
            arc = Arc.Create(ptEd + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 2.25, XYZ.BasisX, XYZ.BasisY);
            XYZ pt2 = arc.GetEndPoint(1);
            geometryCurve.Append(arc);
            drect = GemotryXYAssits.GetVecForAngle(Math.PI * 0.75);
            line = Line.CreateBound(pt2, pt2 + drect * 0.012);
            geometryCurve.Append(line);
            textPt = line.Evaluate(0.5, true);
            texttag = new TextTag(Math.Round(_lineinfos[0].Length).ToString(),
                TextInsertPtMode.leftDown, textPt);
            _customTag.AddTag(texttag);

            CurveTag curveTag = new CurveTag(geometryCurve, _graphicStyle);
            _customTag.AddTag(curveTag);
        }

        /// <summary>
        /// Draws a closed rounded rectangle with no hooks: sides 7.3 and 9.8 mm, corner radius 1.2
        /// mm. Only _lineinfos[0] (bottom, above the line) and [1] (right side) are labelled.
        /// </summary>
        private void HoopImageIni0()
        {
            CurveArray geometryCurve = new CurveArray();

            // The bottom side starts 3.65 mm left of x = 0 so the 7.3 mm side is centred. Its y of
            // -0.020 is a fixed model value, unlike the 6 mm used by the other hoop builders.
            XYZ org = XYZ.Zero - XYZ.BasisY * 0.020 - XYZ.BasisX * RoutineMathod.MMToFeet(3.65);
            Line line = Line.CreateBound(org, org + XYZ.BasisX * RoutineMathod.MMToFeet(7.3));
            geometryCurve.Append(line);
            XYZ textPt = line.Evaluate(0.5, true);
            TextTag texttag = new TextTag(Math.Round(_lineinfos[0].Length).ToString(),
                TextInsertPtMode.middle, textPt + XYZ.BasisY * 0.0065);
            _customTag.AddTag(texttag);

            double radius = RoutineMathod.MMToFeet(1.2);
            org = org + XYZ.BasisX * RoutineMathod.MMToFeet(7.3);
            // 4.71238898038469 is 1.5π, so this corner arc starts exactly at the bottom side's
            // right end and ends one radius right and up, where the right side begins.
            Arc arc = Arc.Create(org + XYZ.BasisY * radius, radius, 4.71238898038469, 2 * Math.PI,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            org = arc.GetEndPoint(1);
            line = Line.CreateBound(org, org + XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            geometryCurve.Append(line);
            textPt = line.Evaluate(0.5, true);
            texttag = new TextTag(Math.Round(_lineinfos[1].Length).ToString(),
                TextInsertPtMode.middle, textPt + XYZ.BasisX * 0.0065);
            _customTag.AddTag(texttag);
            org = line.GetEndPoint(1);
            // Each following corner's centre is one radius inside from the previous segment's end,
            // and its start angle is chosen so the arc begins at that end point. The loop runs
            // right side, top, left side, then returns to the bottom side's start.
            arc = Arc.Create(org - XYZ.BasisX * radius, radius, 0, Math.PI * 0.5,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            org = arc.GetEndPoint(1);
            line = Line.CreateBound(org, org - XYZ.BasisX * RoutineMathod.MMToFeet(7.3));
            geometryCurve.Append(line);
            org = line.GetEndPoint(1);
            arc = Arc.Create(org - XYZ.BasisY * radius, radius, Math.PI * 0.5, Math.PI,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            org = arc.GetEndPoint(1);
            line = Line.CreateBound(org, org - XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            geometryCurve.Append(line);
            org = line.GetEndPoint(1);
            // The last arc's 1.5π point is one radius below its centre, which lands on the first
            // line's start and closes the outline.
            arc = Arc.Create(org + XYZ.BasisX * radius, radius, Math.PI, Math.PI * 1.5,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);

            CurveTag curveTag = new CurveTag(geometryCurve, _graphicStyle);
            _customTag.AddTag(curveTag);
        }

        /// <summary>
        /// Same rounded rectangle as HoopImageIni0, placed 6 mm below the origin, with two hooks at
        /// the bottom-left corner, one from each side meeting there. It needs three entries in
        /// _lineinfos.
        /// </summary>
        private void HoopImageIni1()
        {
            CurveArray geometryCurve = new CurveArray();

            XYZ org = XYZ.Zero - XYZ.BasisY * RoutineMathod.MMToFeet(6) - XYZ.BasisX * RoutineMathod.MMToFeet(3.65);
            Line line = Line.CreateBound(org, org + XYZ.BasisX * RoutineMathod.MMToFeet(7.3));
            geometryCurve.Append(line);
            // org is reset to the bottom side's left end. The arc from 2.356… to 1.5π ends there,
            // and its start point pt1 is where a 1.3 mm hook leaves at the π/4 direction, labelled
            // with _lineinfos[2].
            org = line.GetEndPoint(0);
            double radius = RoutineMathod.MMToFeet(1.2);
            Arc arc = Arc.Create(org + XYZ.BasisY * radius, radius, 2.3561944901923448,  4.71238898038469,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            XYZ pt1 = arc.GetEndPoint(0);
            XYZ drect = GemotryXYAssits.GetVecForAngle(Math.PI * 0.25);
            line = Line.CreateBound(pt1, pt1 + drect * RoutineMathod.MMToFeet(1.3));
            geometryCurve.Append(line);
            XYZ textPt = line.Evaluate(0.5, true);
            TextTag texttag = new TextTag(Math.Round(_lineinfos[2].Length).ToString(),
                TextInsertPtMode.leftDown, textPt);
            _customTag.AddTag(texttag);

            // org moves to the bottom side's right end, so the rest of the loop is traced as in
            // HoopImageIni0.
            org = org + XYZ.BasisX * RoutineMathod.MMToFeet(7.3);
            arc = Arc.Create(org + XYZ.BasisY * radius, radius, 4.71238898038469, 2 * Math.PI,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            org = arc.GetEndPoint(1);
            line = Line.CreateBound(org, org + XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            geometryCurve.Append(line);
            textPt = line.Evaluate(0.5, true);
            texttag = new TextTag(Math.Round(_lineinfos[1].Length).ToString(),
                TextInsertPtMode.left, textPt);
            _customTag.AddTag(texttag);
            org = line.GetEndPoint(1);
            arc = Arc.Create(org - XYZ.BasisX * radius, radius, 0, Math.PI * 0.5,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            org = arc.GetEndPoint(1);
            line = Line.CreateBound(org, org - XYZ.BasisX * RoutineMathod.MMToFeet(7.3));
            geometryCurve.Append(line);
            textPt = line.Evaluate(0.5, true);
            // Here the _lineinfos[0] label sits below the top side, whereas HoopImageIni0 puts it
            // above the bottom side.
            texttag = new TextTag(Math.Round(_lineinfos[0].Length).ToString(),
                TextInsertPtMode.middle, textPt - XYZ.BasisY * 0.0065);
            _customTag.AddTag(texttag);
            org = line.GetEndPoint(1);
            arc = Arc.Create(org - XYZ.BasisY * radius, radius, Math.PI * 0.5, Math.PI,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            org = arc.GetEndPoint(1);
            line = Line.CreateBound(org, org - XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            geometryCurve.Append(line);
            // The final corner sweeps from π at the left side's foot to 1.75π, past the bottom so
            // it does not close. The second 1.3 mm hook leaves its end at the π/4 direction
            // without a label.
            arc = Arc.Create(line.GetEndPoint(1) + XYZ.BasisX * radius, radius, Math.PI, Math.PI * 1.75,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            XYZ pt2 = arc.GetEndPoint(1);
            drect = GemotryXYAssits.GetVecForAngle(Math.PI * 0.25);
            line = Line.CreateBound(pt2, pt2 + drect * RoutineMathod.MMToFeet(1.3));
            geometryCurve.Append(line);

            CurveTag curveTag = new CurveTag(geometryCurve, _graphicStyle);
            _customTag.AddTag(curveTag);
        }

        /// <summary>
        /// Draws an open-top U: a bottom side, two 9.8 mm uprights, and each upper end bent inward
        /// into a short hook. It needs three entries in _lineinfos.
        /// </summary>
        private void HoopImageIni2()
        {
            CurveArray geometryCurve = new CurveArray();
            XYZ org = XYZ.Zero;
            double radius = RoutineMathod.MMToFeet(1.2);
            org = org - XYZ.BasisY * RoutineMathod.MMToFeet(6) - XYZ.BasisX * RoutineMathod.MMToFeet(3.65);
            Line line = Line.CreateBound(org, org + XYZ.BasisX * RoutineMathod.MMToFeet(7.3)); ;
            // line1 keeps the bottom side, because both bottom corners are built from its two end
            // points after line has been reused.
            Line line1 = line;
            geometryCurve.Append(line);
            XYZ textPt = line.Evaluate(0.5, true);
            TextTag texttag = new TextTag(Math.Round(_lineinfos[0].Length).ToString(),
                TextInsertPtMode.middle, textPt + XYZ.BasisY * 0.0065);
            _customTag.AddTag(texttag);

            // The arc from π to 1.5π ends at the bottom side's left end. Its start, one radius
            // left and up, is where the left upright begins.
            Arc arc = Arc.Create(line1.GetEndPoint(0) + XYZ.BasisY * radius, radius, Math.PI, 4.71238898038469,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            org = arc.GetEndPoint(0);
            line = Line.CreateBound(org, org + XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            geometryCurve.Append(line);
            // Centred one radius right of the upright's top, this arc starts at π/4 and ends at π,
            // which is the upright's top. The hook therefore leaves from end point 0, heading in
            // the 1.75π direction for 1.4 mm, slightly longer than the right hook's 1.3 mm.
            arc = Arc.Create(line.GetEndPoint(1) + XYZ.BasisX * radius, radius, Math.PI * 0.25, Math.PI,
               XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            XYZ pt2 = arc.GetEndPoint(0);
            XYZ drect = GemotryXYAssits.GetVecForAngle(Math.PI * 1.75);
            line = Line.CreateBound(pt2, pt2 + drect * RoutineMathod.MMToFeet(1.4));
            geometryCurve.Append(line);
            textPt = line.Evaluate(0.5, true);
            texttag = new TextTag(Math.Round(_lineinfos[2].Length).ToString(),
                            TextInsertPtMode.below, textPt);
            _customTag.AddTag(texttag);

            // Right side mirrors the left: the arc starts at the bottom side's right end at 1.5π
            // and ends at 2π, where the right upright, labelled with _lineinfos[1], begins.
            arc = Arc.Create(line1.GetEndPoint(1) + XYZ.BasisY * radius, radius, Math.PI * 1.5, Math.PI * 2,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            pt2 = arc.GetEndPoint(1);
            line = Line.CreateBound(pt2, pt2 + XYZ.BasisY * RoutineMathod.MMToFeet(9.8));
            geometryCurve.Append(line);
            textPt = line.Evaluate(0.5, true);
            texttag = new TextTag(Math.Round(_lineinfos[1].Length).ToString(),
                TextInsertPtMode.middle, textPt + XYZ.BasisX * 0.0065);
            _customTag.AddTag(texttag);
            // This arc runs from 0 at the upright's top to 0.75π, and the final hook leaves its
            // end in the 1.25π direction.
            arc = Arc.Create(line.GetEndPoint(1) - XYZ.BasisX * radius, radius, 0, Math.PI * 0.75,
                XYZ.BasisX, XYZ.BasisY);
            geometryCurve.Append(arc);
            pt2 = arc.GetEndPoint(1);
            drect = GemotryXYAssits.GetVecForAngle(Math.PI * 1.25);
            line = Line.CreateBound(pt2, pt2 + drect * RoutineMathod.MMToFeet(1.3));
            geometryCurve.Append(line);

            CurveTag curveTag = new CurveTag(geometryCurve, _graphicStyle);
            _customTag.AddTag(curveTag);
        }
    }
}
