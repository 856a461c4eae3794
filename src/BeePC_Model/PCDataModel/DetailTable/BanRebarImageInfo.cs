/*
 * Builds a small schematic of a slab bar as a CustomTextTagType. The sketch has a fixed-length
 * host line, an optional hook arc and leg at each end, optional tick marks for lap segments, and
 * up to five text labels. The constructor checks for exactly five strings, stores the style flags
 * and bend angles, and runs ImageInfoIni once; callers read the finished sketch through
 * CustomImage. Each BanRebarInfoStyle flag adds its own curves and label independently. The centre
 * label is always added, placed between the lap ticks, or between the line ends when there are no
 * ticks.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_Model.CommonModel;
using System;
using System.Linq;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BanRebarImageInfo : AbsRebarImage
    {
        private Line _hostline;
        private readonly BanRebarInfoStyle _rebarInfoStyle;
        private TextTag[] _centerUpTexts;
        private CustomTextTagType _customTextTag;
        private string[] _texts;
        private double _leftRad;
        private double _rightRad;
    
        public CustomTextTagType CustomImage
        {
            get
            {
                return _customTextTag;
            }
        }
        
        public BanRebarImageInfo(Document doc, BanRebarInfoStyle infostyle,string[] textsp,double leftRad, double rightRad):base(doc)
        {
            // Text slots are read as 0 left hook, 1 left lap, 2 centre, 3 right lap, 4 right hook.
            // Any other count throws before any geometry is built.
            if (textsp.Count() != 5) { throw new Exception("参数个数不对应请检查"); }
            _rebarInfoStyle = infostyle;
            _customTextTag = new CustomTextTagType();
            _texts = textsp;
            _leftRad = leftRad;
            _rightRad = rightRad;
            // Indices match _texts. Slots whose flag is absent stay null.
            _centerUpTexts = new TextTag[5];
            ImageInfoIni();
        }

        private void ImageInfoIni()
        {
            CurveArray curveArray = new CurveArray();
            // The host line runs from x −0.115 to 0.115 at y −0.008, so it is centred horizontally
            // on the origin.
            XYZ startxyz = -XYZ.BasisY * 0.008-XYZ.BasisX*0.115;
            _hostline = Line.CreateBound(startxyz,startxyz+new XYZ(0.23,0,0));
            curveArray.Append(_hostline);
            XYZ leftpoint = _hostline.GetEndPoint(0);
            XYZ rightpoint = _hostline.GetEndPoint(1);
            // These default to the line ends so that without lap flags the centre label sits at
            // the line's midpoint.
            XYZ secontleftpoint = leftpoint;
            XYZ secontrightpoint = rightpoint;

            #region//弯钩
            if ((_rebarInfoStyle & BanRebarInfoStyle.LeftWG )== BanRebarInfoStyle.LeftWG)
            {
                // Radius 0.0025 centred just above the left end, so the arc's end angle 3π/2 lands
                // exactly on that end. With _leftRad = π/2 the arc sweeps from π to 3π/2.
                Arc leftArc = Arc.Create(leftpoint+XYZ.BasisY*0.0025, 0.0025, Math.PI / 2 * 3 - _leftRad, 
                    Math.PI / 2 * 3, XYZ.BasisX, XYZ.BasisY);
                // Start point of the arc, which is the free end where the hook leg begins.
                XYZ leftArcEndXYZ = leftArc.GetEndPoint(0);
                curveArray.Append(leftArc);
                XYZ leftArcWgVec = GemotryXYAssits.GetVecForAngle(Math.PI-_leftRad);
                // The leg is 0.012 long, and its label is anchored at its midpoint (normalized
                // 0.5).
                Line leftArcWgLine = Line.CreateBound(leftArcEndXYZ, leftArcEndXYZ + leftArcWgVec * 0.012);
                curveArray.Append(leftArcWgLine);
                XYZ leftLineMp = leftArcWgLine.Evaluate(0.5, true);
                _centerUpTexts[0] = new TextTag(_texts[0], TextInsertPtMode.LeftDown, leftLineMp, FontSize.SeventyFive);
                _customTextTag.AddTag(_centerUpTexts[0]);
            }
            if ((_rebarInfoStyle & BanRebarInfoStyle.RightWG) == BanRebarInfoStyle.RightWG)
            {
                // Mirrors the left hook: the arc starts at 3π/2 on the right end and turns by
                // _rightRad. Its end point (index 1) is the free end.
                Arc rightArc = Arc.Create(rightpoint +XYZ.BasisY*0.0025, 0.0025, Math.PI / 2 * 3,
                    Math.PI / 2 * 3 + _rightRad, XYZ.BasisX, XYZ.BasisY);
                XYZ leftArcEndXYZ = rightArc.GetEndPoint(1);
                curveArray.Append(rightArc);
                XYZ leftArcWgVec = GemotryXYAssits.GetVecForAngle(_rightRad);
                Line leftArcWgLine = Line.CreateBound(leftArcEndXYZ, leftArcEndXYZ + leftArcWgVec * 0.012);
                curveArray.Append(leftArcWgLine);
                XYZ leftLineMp = leftArcWgLine.Evaluate(0.5, true);
                _centerUpTexts[4] = new TextTag(_texts[4], TextInsertPtMode.RightDown, leftLineMp, FontSize.SeventyFive);
                _customTextTag.AddTag(_centerUpTexts[4]);
            }
            #endregion//弯钩

            #region//搭接线
            if ((_rebarInfoStyle & BanRebarInfoStyle.LeftSC) == BanRebarInfoStyle.LeftSC)
            {
                double sumLength = Convert.ToDouble(_texts[1]) + Convert.ToDouble(_texts[2])+ Convert.ToDouble(_texts[3]);
                double par = Convert.ToDouble(_texts[1])/sumLength;
                // Example: laps 300 and 300 with centre 2400 give 300/3000 + 0.05 = 0.15, so the
                // tick sits 15% along the line, nudged inward from the true ratio.
                par = par + 0.05;
                if (par > 1)
                {
                    par = 1;
                }
                if (par < 0)
                {
                    par = 0;
                }
               
                // Normalized evaluation, so par is a fraction of the host line, not a length.
                XYZ parXYZ = _hostline.Evaluate(par,true);
                secontleftpoint = parXYZ;
                // The lap label is centred over the segment between the left end and the tick,
                // raised 0.0065.
                XYZ szPoit = (leftpoint + parXYZ) / 2 + XYZ.BasisY * 0.0065;
                _centerUpTexts[1] = new TextTag(_texts[1], TextInsertPtMode.CenterDown, szPoit, FontSize.SeventyFive);
                _customTextTag.AddTag(_centerUpTexts[1]);
                // The tick starts 0.0043 below the line and rises 0.016, so it crosses the host
                // line.
                parXYZ = parXYZ- XYZ.BasisY*0.0043;
                Line szLine = Line.CreateBound(parXYZ,parXYZ+XYZ.BasisY*0.016);
                curveArray.Append(szLine);
            }
            if ((_rebarInfoStyle & BanRebarInfoStyle.RightSC) == BanRebarInfoStyle.RightSC)
            {
                double sumLength = Convert.ToDouble(_texts[1]) + Convert.ToDouble(_texts[2]) + Convert.ToDouble(_texts[3]);
                // Example continued: (300 + 2400)/3000 − 0.05 = 0.85, which mirrors the left tick.
                double par = (Convert.ToDouble(_texts[1])+ Convert.ToDouble(_texts[2])) / sumLength;
                par = par - 0.05;
                if (par > 1)
                {
                    par = 1;
                }
                if (par < 0)
                {
                    par = 0;
                }
                XYZ parXYZ =  _hostline.Evaluate(par, true);
                secontrightpoint = parXYZ;
                XYZ szPoit = (rightpoint + parXYZ) / 2 + XYZ.BasisY * 0.0065;
                _centerUpTexts[3] = new TextTag(_texts[3], TextInsertPtMode.CenterDown, szPoit, FontSize.SeventyFive);
                _customTextTag.AddTag(_centerUpTexts[3]);
                parXYZ = parXYZ - XYZ.BasisY * 0.0043;
                Line szLine = Line.CreateBound(parXYZ, parXYZ + XYZ.BasisY * 0.016);
                curveArray.Append(szLine);
            }
            #endregion

            #region//中部信息
            // Uses the tick points when present, so the centre label sits over the middle segment
            // only.
            XYZ centerPt = (secontleftpoint + secontrightpoint) / 2 + XYZ.BasisY * 0.0065;
            _centerUpTexts[2] = new TextTag(_texts[2], TextInsertPtMode.CenterDown, centerPt, FontSize.SeventyFive);
            _customTextTag.AddTag(_centerUpTexts[2]);
            // All collected curves (line, arcs, legs, ticks) become one CurveTag, added after the
            // text tags.
            CurveTag widthTag = new CurveTag(curveArray, _graphicStyle);
            Transform.Identity.ScaleBasis(0.5);
            _customTextTag.AddTag(widthTag);
            #endregion

        }
    }
}
