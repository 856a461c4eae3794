/*
 * Builds dimension lists for a precast exterior wall type with no window openings: one chain set
 * for the outer leaf's front elevation and one for a view laid out in the XY plane. Both methods
 * create BeePCChildEnt_Dimension objects owned by this instance. Their end points come from the
 * Cube bounds plus the outer-leaf, insulation and groove offsets, and each dimension is given its
 * displayed value as an argument. The front-elevation method also reads the outer leaf's
 * horizontal and vertical rebar lists and chains dimensions between bar positions. Each call
 * builds a fresh list and keeps no state between calls.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// PC墙-无窗洞-类型
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        /// <summary>
        /// 获取外叶墙前立面标注
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_Dimension> GetFrontPjDimension_Outerleaf()
        {
            // Collects a vertical chain along the left edge followed by a horizontal chain along
            // the top edge, in that order.
            List<IBeePCChild_Dimension> result = new List<IBeePCChild_Dimension>();

            // The vertical chain indexes count-1, count-2, count-3 and 0, so at least three
            // horizontal bars are needed; with fewer, the list indexer throws
            // ArgumentOutOfRangeException.
            List<IBeePCChild_Rebar> Reabr_Hs= GetOuterleafReabr_H();
            int count = Reabr_Hs.Count;

            //左侧标注
            {
                // Bottom segment, from the lowered bottom edge (ZLength_Start minus
                // Outerleaf_OutDown and Qikou_HeightDown) to the last bar's Z, labelled with a2.
                // Every left-side dimension shares X = XLength_Start - Outerleaf_OutLeft and Y =
                // 0, so they line up as one chain.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_Start - Outerleaf_OutDown - this.Qikou_HeightDown),
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[count-1].BeePCLine.XYZ1.Z),
                    0.5, Outerleaf_a2Property, Outerleaf_a2, DimensionTextLocationModeENUM.Left);

                result.Add(x);
            }

            // The height left after a1, a2, the top step and the evenly spaced bars is split
            // equally into the two gaps above the last bar. Example: height 3000, Qikou down 20,
            // up 30, a1 50, a2 50, ten bars, spacing 200 gives (3000+20-30-50-50-7*200)/2 = 745.
            double RestNew = (OuterleafHeight+this.Qikou_HeightDown - this.Qikou_HeightUp - Outerleaf_a1 - Outerleaf_a2 - (count - 3) * Outerleaf_HSpace) / 2;

            {
                // This gap and the next both show RestNew and use an unnamed property, because the
                // value is derived rather than held in a parameter of its own.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[count - 1].BeePCLine.XYZ1.Z),
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[count - 2].BeePCLine.XYZ1.Z),
                    0.5, RevitParamProperty.Register_Double(null, null, -100000, 100000), RestNew,
                    DimensionTextLocationModeENUM.Left);

                result.Add(x);
            }
            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                   this,
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[count - 2].BeePCLine.XYZ1.Z),
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[count - 3].BeePCLine.XYZ1.Z),
                   0.5, RevitParamProperty.Register_Double(null, null, -100000, 100000), RestNew,
                   DimensionTextLocationModeENUM.Left);

                result.Add(x);

            }
            {
                // One dimension covers every evenly spaced gap from bar count-3 to bar 0. It is
                // typed as the concrete class so that Prefix and Suffix can be set.
                BeePCChildEnt_Dimension x = new BeePCChildEnt_Dimension(
                   this,
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[count - 3].BeePCLine.XYZ1.Z),
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[0].BeePCLine.XYZ1.Z),
                   0.5, Outerleaf_HSpaceProperty, Outerleaf_HSpace,
                   DimensionTextLocationModeENUM.Left);

                // With ten bars and spacing 200 the text reads as prefix "7x" and suffix "=1400"
                // around the spacing value. With exactly three bars both points fall on bar 0 and
                // the prefix is "0x".
                x.Prefix = (count-3)+"x";
                x.Suffix = "="+ ((count - 3) * Outerleaf_HSpace);

                result.Add(x);
            }

            {
                // Top segment, from the first bar up to the outer-leaf top minus the upper Qikou
                // step, labelled with a1.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                   this,
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Reabr_Hs[0].BeePCLine.XYZ1.Z),
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp - this.Qikou_HeightUp),
                   0.5, Outerleaf_a1Property, Outerleaf_a1,
                   DimensionTextLocationModeENUM.Left);

                result.Add(x);
            }
            {
                // Closes the vertical chain with the upper Qikou step, running from where the a1
                // segment ends to the raised top edge ZLength_End + Outerleaf_OutUp.
                BeePCChildEnt_Dimension x = new BeePCChildEnt_Dimension(
                   this,
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp- this.Qikou_HeightUp),
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp),
                   0.5, RevitParamProperty.Register_Double(null,null,-100000,100000), this.Qikou_HeightUp,
                   DimensionTextLocationModeENUM.Left);

                // Only this short step dimension moves its text sideways, set on the concrete
                // type.
                x.DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left;

                result.Add(x);
            }

            //上侧标注
            List<IBeePCChild_Rebar> Reabr_Vs = GetOuterleafReabr_V();
            // count is reused for the vertical bars, so the same three-bar minimum applies to
            // Reabr_Vs. Every top dimension lies at Z = ZLength_End + Outerleaf_OutUp.
            count = Reabr_Vs.Count;

            {
                // The top chain runs from the right: from the widened right edge (XLength_End +
                // Outerleaf_OutRight) to the last vertical bar's X, labelled with b2.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_End + Outerleaf_OutUp ),
                    new XYZ(Reabr_Vs[count-1].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                    0.5, Outerleaf_b2Property, Outerleaf_b2,
                    DimensionTextLocationModeENUM.Top);

                result.Add(x);
            }

            // Same split as the vertical chain, but across the width. Example: width 2400, b1 50,
            // b2 50, eight bars, spacing 300 gives (2400-50-50-5*300)/2 = 400.
            RestNew = (OuterleafWidth - Outerleaf_b1 - Outerleaf_b2 - (count - 3) * Outerleaf_VSpace) / 2;

            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                   this,
                   new XYZ(Reabr_Vs[count-1].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                   new XYZ(Reabr_Vs[count-2].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                   0.5, RevitParamProperty.Register_Double(null, null, -100000, 100000), RestNew,
                   DimensionTextLocationModeENUM.Top);

                result.Add(x);

            }
            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                  this,
                  new XYZ(Reabr_Vs[count-2].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                  new XYZ(Reabr_Vs[count-3].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                  0.5, RevitParamProperty.Register_Double(null, null, -100000, 100000), RestNew,
                  DimensionTextLocationModeENUM.Top);

                result.Add(x);
            }
            {
                // Repeated spacing from bar count-3 to bar 0, with prefix and suffix built as in
                // the vertical chain.
                BeePCChildEnt_Dimension x = new BeePCChildEnt_Dimension(
                   this,
                   new XYZ(Reabr_Vs[count-3].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                   new XYZ(Reabr_Vs[0].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                   0.5, Outerleaf_VSpaceProperty, Outerleaf_VSpace,
                   DimensionTextLocationModeENUM.Top);

                x.Prefix = (count - 3) + "x";
                x.Suffix = "=" + ((count - 3) * Outerleaf_VSpace);

                result.Add(x);
            }
            {
                // Ends at the widened left edge (XLength_Start - Outerleaf_OutLeft), which is the
                // same X used by the vertical chain, so both chains meet at that corner.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                   this,
                  new XYZ(Reabr_Vs[0].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                   new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp),
                   0.5, Outerleaf_b1Property, Outerleaf_b1,
                   DimensionTextLocationModeENUM.Top);

                result.Add(x);
            }

            // Returns the dimensions in order: six vertical ones, then five horizontal ones.
            return result;
        }


        /// <summary>
        /// 获取副视图标注
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_Dimension> GetFushiDimension()
        {
            // Every point here has Z = 0, so all of these dimensions lie in the XY plane of the
            // type's Cube.
            List<IBeePCChild_Dimension> result = new List<IBeePCChild_Dimension>();

            {
                // The groove thickness and, further down, the groove width are measured from the
                // Cube's start corner. Their properties are registered under the names
                // "GrooveThickness" and "GrooveWidth".
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0), 
                    new XYZ(Cube.XLength_Start, Cube.YLength_Start+ GrooveThickness, 0), 
                    0.1, RevitParamProperty.Register_Double("GrooveThickness", null, -100000, 100000), GrooveThickness,
                    DimensionTextLocationModeENUM.Left);

                result.Add(x);
            }

            {
                // Measured on the widened left line X = XLength_Start - Outerleaf_OutLeft. This
                // segment and the next share the point YLength_Start + HangingPointEdge_Diff.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, Cube.YLength_Start , 0),
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, Cube.YLength_Start + HangingPointEdge_Diff, 0),
                    0.5, RevitParamProperty.Register_Double("HangingPointEdge_Diff", null,-100000,100000), HangingPointEdge_Diff,
                    DimensionTextLocationModeENUM.Left);

                result.Add(x);
            }

            {
                // Runs to the outer face of the outer leaf (YLength_End plus insulation and
                // outer-leaf thickness). Its text is the sum HangingPointEdge + KeepWarm_Thickness
                // + Outerleaf_Thickness, registered without a name.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, Cube.YLength_Start + HangingPointEdge_Diff, 0),
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, Cube.YLength_End+ KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    0.5, RevitParamProperty.Register_Double(null, null, -100000, 100000), HangingPointEdge + KeepWarm_Thickness + Outerleaf_Thickness,
                    DimensionTextLocationModeENUM.Left);

                result.Add(x);
            }

            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0),
                    new XYZ(Cube.XLength_Start + GrooveWidth, Cube.YLength_Start, 0),
                    0.3, RevitParamProperty.Register_Double("GrooveWidth", null, -100000, 100000), GrooveWidth,
                    DimensionTextLocationModeENUM.Bottom);

                result.Add(x);
            }

            {
                // These three right-side dimensions stack along Y at X = XLength_End +
                // Cube.XPositive: wall Thickness, then insulation, then outer leaf, each starting
                // where the previous one ends.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Cube.XPositive, Cube.YLength_Start, 0),
                    new XYZ(Cube.XLength_End + Cube.XPositive, Cube.YLength_Start+ Thickness, 0),
                    0.3, ThicknessProperty, Thickness,
                    DimensionTextLocationModeENUM.Right);

                result.Add(x);
            }

            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Cube.XPositive, Cube.YLength_Start + Thickness, 0),
                    new XYZ(Cube.XLength_End + Cube.XPositive, Cube.YLength_Start + Thickness + KeepWarm_Thickness, 0),
                    0.3, KeepWarm_ThicknessProperty, KeepWarm_Thickness,
                    DimensionTextLocationModeENUM.Right);

                result.Add(x);
            }

            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Cube.XPositive, Cube.YLength_Start + Thickness + KeepWarm_Thickness, 0),
                    new XYZ(Cube.XLength_End + Cube.XPositive, Cube.YLength_Start + Thickness + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    0.3, Outerleaf_ThicknessProperty, Outerleaf_Thickness,
                    DimensionTextLocationModeENUM.Right);

                result.Add(x);
            }

            {
                // The top row at the outer-leaf face splits the outer-leaf width into the left
                // overhang, L and the right overhang, with offset 0.3. A separate total follows.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    new XYZ(Cube.XLength_Start, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    0.3, Outerleaf_OutLeftProperty, Outerleaf_OutLeft,
                    DimensionTextLocationModeENUM.Top);

                result.Add(x);
            }

            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_Start , Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    new XYZ(Cube.XLength_End, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    0.3, LProperty,L,
                    DimensionTextLocationModeENUM.Top);

                result.Add(x);
            }

            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    0.3, Outerleaf_OutRightProperty, Outerleaf_OutRight,
                    DimensionTextLocationModeENUM.Top);

                result.Add(x);
            }

            {
                // The overall outer-leaf width, drawn with the larger 0.5 offset so it sits apart
                // from the three parts. Example: L 3000 with overhangs of 20 and 20 shows 3040.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, 0),
                    0.5, RevitParamProperty.Register_Double(null, null, -100000, 100000), L+ Outerleaf_OutLeft+ Outerleaf_OutRight,
                    DimensionTextLocationModeENUM.Top);

                result.Add(x);
            }

            {
                // The insulation overhangs are measured on the line Y = YLength_End with offset
                // 0.7, one on each side beyond the Cube's X bounds.
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_Start - KeepWarm_OutLeft, Cube.YLength_End, 0), 
                    new XYZ(Cube.XLength_Start, Cube.YLength_End, 0),
                    0.7, KeepWarm_OutLeftProperty, KeepWarm_OutLeft,
                    DimensionTextLocationModeENUM.Bottom);

                result.Add(x);
            }

            {
                IBeePCChild_Dimension x = new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End, Cube.YLength_End, 0),
                    new XYZ(Cube.XLength_End + KeepWarm_OutRight, Cube.YLength_End, 0),
                    0.7, KeepWarm_OutRightProperty, KeepWarm_OutRight,
                    DimensionTextLocationModeENUM.Bottom);

                result.Add(x);
            }

            // Returns thirteen dimensions in the order they were added.
            return result;
        }

    }
}
