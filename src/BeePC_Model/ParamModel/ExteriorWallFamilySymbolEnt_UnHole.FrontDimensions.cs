/*
 * Builds the dimension lists drawn on the front elevation of this exterior wall model, as
 * BeePCChildEnt_Dimension objects placed in a plane where X runs along the wall and Z runs down
 * from the top at 0 to -H. GetFrontDimension gives the outline: story height, overall width,
 * exposed height, pedestal, slab thickness, an optional sleeve extension above the top and a chain
 * of hoist-point spacings. GetFrontPjDimension gives the rebar layout: a vertical chain of bar
 * spacings on the left, one sleeve dimension on the right and a horizontal chain along the bottom
 * edge. Both methods only read the model's properties and return a new list on every call.
 * GetFrontPjDimension also calls GetHorizontalRaber_3D.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外围墙参数模型无墙洞
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        /// <summary>
        /// The first five dimensions are always added, in a fixed order. The sleeve dimension is
        /// added only when WallTopType is 0. The hoist chain is added only when DDCount is 2, 3 or
        /// 4; any other count adds no hoist dimensions. The outline dimensions share one vertical
        /// reference line at X = Cube.XLength_Start - Outerleaf_OutLeft.
        /// </summary>
        public List<IBeePCChild_Dimension> GetFrontDimension()
        {
            List<IBeePCChild_Dimension> list = new List<IBeePCChild_Dimension>();
            //外轮廓参照尺寸
            //外墙层高
            BeePCChildEnt_Dimension dimension1 = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0), new XYZ(0, 0, -H) + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0), 1, RevitParamProperty.Register(null, typeof(double)), H,DimensionTextLocationModeENUM.Left);
            // The story-height dimension, built just above, runs from the top (Z=0) down to -H
            // along the left reference line.
            dimension1.Prefix = "层高=";
            list.Add(dimension1);
            //体总宽
            BeePCChildEnt_Dimension dimension2 = new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, -H), new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, -H), 0.5, RevitParamProperty.Register_Double(minValue: -100000, maxValue: 100000), OuterleafWidth , DimensionTextLocationModeENUM.Bottom);
            // The overall-width dimension runs along the bottom edge (Z=-H) from the left outer
            // edge to Cube.XLength_End + Outerleaf_OutRight. The value it shows is OuterleafWidth,
            // not a distance computed from the two points.
            list.Add(dimension2);
            //露头高度
            BeePCChildEnt_Dimension dimension3 = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0) - XYZ.BasisZ * (TopDis2 + TopDis1), new XYZ(0, 0, -(H_Actual + TopDis2 + TopDis1)) + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0), 0.5, RevitParamProperty.Register("H_Actual", typeof(double)), H_Actual , DimensionTextLocationModeENUM.Left);
            // The exposed height starts TopDis1 + TopDis2 below the top and extends H_Actual
            // further down. For example, TopDis1=20, TopDis2=30 and H_Actual=2800 give a span from
            // Z=-50 to Z=-2850.
            list.Add(dimension3);
            //构造柱高度
            BeePCChildEnt_Dimension dimension4 = new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -(H - PedestalThickness)) + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0), new XYZ(0, 0, -H) + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0), 0.5, PedestalThicknessProperty, PedestalThickness , DimensionTextLocationModeENUM.Left);
            // The pedestal span covers the bottom PedestalThickness of the story. For example,
            // H=3000 and PedestalThickness=200 give Z=-2800 to Z=-3000.
            list.Add(dimension4);
            //凸板厚度
            BeePCChildEnt_Dimension dimension5 = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0) - XYZ.BasisZ * BanThickness, XYZ.Zero + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0), 0.5, RevitParamProperty.Register("BanThickness",typeof(double)), BanThickness , DimensionTextLocationModeENUM.Left);
            // The slab-thickness dimension runs from -BanThickness up to the top, and its prefix
            // is set explicitly to an empty string.
            dimension5.Prefix = "";
            list.Add(dimension5);

            //3a距墙顶
            if (WallTopType == 0)
            {
                // The sleeve dimension goes upward from the top, from Z=0 to
                // +Sleeve3AExpendLength, so it sits above the wall outline.
                BeePCChildEnt_Dimension dimension6 = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0), XYZ.Zero + new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0) + XYZ.BasisZ * Sleeve3AExpendLength, 0.5, RevitParamProperty.Register(null, typeof(double)), Sleeve3AExpendLength , DimensionTextLocationModeENUM.Left);
                dimension6.Prefix = "";
                list.Add(dimension6);
            }
            //吊点尺寸区域
            double dimensionadd = 0.3;
            // Each hoist chain runs along Z=0 starting at X=0, not at the left outer edge.
            // Arguments are evaluated left to right, so each start point reads startvalue before
            // the `startvalue +=` in the end point advances it. This makes every segment begin
            // where the previous one ended. For example, Hoist_2_A=500 and Hoist_2_B=2000 give
            // segments 0–500 and 500–2500. Distance_Second is at least 100:
            // RebarV_OutLength_Bottom=80 with TopDis1 + TopDis2 = 50 gives 30, which is raised to
            // 100.
            if (DDCount == 2)
            {
                double startvalue = 0;
                // With two hoist points there are four segments. Segment A is registered under the
                // name "Hoist_2_A"; B and C are registered without a name.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(startvalue += Hoist_2_A, 0, 0), dimensionadd, RevitParamProperty.Register_Double("Hoist_2_A", minValue: -100000, maxValue: 100000), Hoist_2_A , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_2_B, 0, 0), dimensionadd, RevitParamProperty.Register_Double(minValue: -100000, maxValue: 100000), Hoist_2_B , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_2_C, 0, 0), dimensionadd, RevitParamProperty.Register_Double(minValue: -100000, maxValue: 100000), Hoist_2_C , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Segment D is registered under its name only when Hoist_IsAssignCore is 0;
                // otherwise it gets a null name.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_2_D, 0, 0), dimensionadd, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_2_D" : null, minValue: -100000, maxValue: 100000), Hoist_2_D , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
            }
            else if (DDCount == 3)
            {
                // With three hoist points there are up to five segments, A through E.
                double startvalue = 0;
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(startvalue += Hoist_3_A, 0, 0), dimensionadd, RevitParamProperty.Register_Double("Hoist_3_A", minValue: -100000, maxValue: 100000), Hoist_3_A , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Segment B is named only when Hoist_IsAssignCore is 0 and
                // Distance_HangingPoint_Left1 is at most Hoist_Core_Left -
                // Distance_HangingPoint_Left, compared with tolerance 0.00328.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_3_B, 0, 0), dimensionadd, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && Distance_HangingPoint_Left1.IsLessThanEqualTo(Hoist_Core_Left - Distance_HangingPoint_Left, 0.00328) ? "Hoist_3_B" : null, minValue: -100000, maxValue: 100000), Hoist_3_B , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // If Hoist_3_C is within 0.00328 of zero, the C segment is skipped and the cursor
                // does not advance. D then starts where B ended.
                if (!Hoist_3_C.IsAlmostEqualTo( 0, 0.00328))
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_3_C, 0, 0), dimensionadd, RevitParamProperty.Register_Double(minValue: -100000, maxValue: 100000), Hoist_3_C , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Segment D is named only when Hoist_IsAssignCore is 0 and L minus the three
                // hanging-point distances is less than Hoist_Core_Right -
                // Distance_HangingPoint_Right1.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_3_D, 0, 0), dimensionadd, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && (L - Distance_HangingPoint_Left - Distance_HangingPoint_Left1 - Distance_HangingPoint_Right).IsLessThan(Hoist_Core_Right - Distance_HangingPoint_Right1, 0.00328) ? "Hoist_3_D" : null, minValue: -100000, maxValue: 100000), Hoist_3_D , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Segment E is named only when Hoist_IsAssignCore is 0.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_3_E, 0, 0), dimensionadd, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_3_E" : null, minValue: -100000, maxValue: 100000), Hoist_3_E , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });

            }
            else if (DDCount == 4)
            {
                // With four hoist points there are six segments, A through F. A and B are always
                // named, C and D are never named, and E and F are named only when
                // Hoist_IsAssignCore is 0.
                double startvalue = 0;
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(startvalue += Hoist_4_A, 0, 0), dimensionadd, RevitParamProperty.Register_Double("Hoist_4_A", minValue: -100000, maxValue: 100000), Hoist_4_A , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_4_B, 0, 0), dimensionadd, RevitParamProperty.Register_Double("Hoist_4_B", minValue: -100000, maxValue: 100000), Hoist_4_B , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_4_C, 0, 0), dimensionadd, RevitParamProperty.Register_Double(minValue: -100000, maxValue: 100000), Hoist_4_C , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_4_D, 0, 0), dimensionadd, RevitParamProperty.Register_Double(minValue: -100000, maxValue: 100000), Hoist_4_D , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_4_E, 0, 0), dimensionadd, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_E" : null, minValue: -100000, maxValue: 100000), Hoist_4_E , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(startvalue, 0, 0), new XYZ(startvalue += Hoist_4_F, 0, 0), dimensionadd, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_F" : null, minValue: -100000, maxValue: 100000), Hoist_4_F , DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
            }
            return list;
        }

        /// <summary>
        /// The method builds a vertical chain along X = -HoopingH_b2_Left, starting at the pedestal
        /// top (Z = -H + PedestalThickness) and going upward. Each segment's start is the previous
        /// segment's end, so the order of these blocks fixes the drawn positions. After the chain
        /// come one dimension on the right side and a horizontal chain along Z=-H.
        /// </summary>
        public List<IBeePCChild_Dimension> GetFrontPjDimension()
        {
            List<IBeePCChild_Dimension> list = new List<IBeePCChild_Dimension>();
            //尺寸区域
            double startvalue = -H + PedestalThickness;
            // The first segment is the bottom 3e distance. For example, H=3000,
            // PedestalThickness=200 and Rebar_Dis_3e_Bottom=50 give a span from Z=-2800 to
            // Z=-2750.
            double endvalue = startvalue + Rebar_Dis_3e_Bottom;
            BeePCChildEnt_Dimension dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, Rebar_Dis_3e_BottomProperty, Rebar_Dis_3e_Bottom , DimensionTextLocationModeENUM.Left);
            list.Add(dimension1);
            // The thresholds >1, >2 and >3 add the first, second and third 3e-to-3e gaps one after
            // another. A Rebar3eCount of 1 or less adds none of them.
            if (Rebar3eCount > 1)
            {
                startvalue = endvalue;
                endvalue = startvalue + Rebar_3eto3e_diff;
                dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register_Double("Rebar_3eto3e_diff", minValue: -100000, maxValue: 100000), Rebar_3eto3e_diff , DimensionTextLocationModeENUM.Left);
                list.Add(dimension1);
            }

            if (Rebar3eCount > 2)
            {
                startvalue = endvalue;
                endvalue = startvalue + Rebar_3eto3e1_diff;
                dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register_Double("Rebar_3eto3e1_diff", minValue: -100000, maxValue: 100000), Rebar_3eto3e1_diff , DimensionTextLocationModeENUM.Left);
                list.Add(dimension1);
            }

            if (Rebar3eCount > 3)
            {
                startvalue = endvalue;
                endvalue = startvalue + Rebar_3eto3e2_diff;
                dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register_Double("Rebar_3eto3e2_diff", minValue: -100000, maxValue: 100000), Rebar_3eto3e2_diff , DimensionTextLocationModeENUM.Left);
                list.Add(dimension1);
            }
            // The 3d-to-3e gap is always appended after the 3e block, whatever Rebar3eCount is.
            startvalue = endvalue;
            endvalue = startvalue + Rebar_3dto3e_diff;
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register_Double("Rebar_3dto3e_diff", minValue: -100000, maxValue: 100000), Rebar_3dto3e_diff , DimensionTextLocationModeENUM.Left);
            list.Add(dimension1);

            // Two single Rebar_Dis_3d spacings follow, both registered without a name. They stack
            // on top of each other.
            startvalue = endvalue;
            endvalue = startvalue  + Rebar_Dis_3d;
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register(null, typeof(double)), Rebar_Dis_3d , DimensionTextLocationModeENUM.Left);
            list.Add(dimension1);
            startvalue = endvalue;
            endvalue = startvalue + Rebar_Dis_3d;
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register(null, typeof(double)), Rebar_Dis_3d , DimensionTextLocationModeENUM.Left);
            list.Add(dimension1);
            // The branch depends on whether the leftover SurplusValue is smaller than one
            // Rebar_Dis_3d spacing. If it is, the top bars are dimensioned from their actual Z
            // positions. If not, the remaining bars are shown as one uniform run.
            if (SurplusValue < Rebar_Dis_3d)
            {
                var hlist = GetHorizontalRaber_3D();
                // Five bars are accounted for elsewhere: the two single spacings above and the
                // last three bars measured below. For example, 12 bars give vcount=7, and
                // Rebar_Dis_3d=200 gives a run of 1400 with the suffix "*7=1400".
                int vcount = hlist.Count - 5;
                startvalue = endvalue;
                endvalue = startvalue + vcount * Rebar_Dis_3d;
                dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, Rebar_Dis_3dProperty, Rebar_Dis_3d , DimensionTextLocationModeENUM.Left);
                dimension1.Suffix = string.Format("*{0}={1}", vcount, vcount * Rebar_Dis_3d);
                list.Add(dimension1);
                // The last two gaps are measured from the Max.Z of the third-last, second-last and
                // last bars. Math.Abs makes the shown value independent of direction. hlist needs
                // at least three entries, or the list indexer throws ArgumentOutOfRangeException.
                startvalue = hlist[hlist.Count - 3].Max.Z;
                endvalue = hlist[hlist.Count - 2].Max.Z;
                var count = Math.Abs(startvalue - endvalue);
                dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register(null, typeof(double)), count , DimensionTextLocationModeENUM.Left);
                list.Add(dimension1);

                // This second measured gap runs from the second-last bar to the last bar.
                startvalue = hlist[hlist.Count - 2].Max.Z;
                endvalue = hlist[hlist.Count - 1].Max.Z;
                count = Math.Abs(startvalue - endvalue);
                dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, RevitParamProperty.Register(null, typeof(double)), count , DimensionTextLocationModeENUM.Left);
                list.Add(dimension1);
            }
            else
            {
                // Here only three bars are subtracted, and all the remaining spacing is shown as
                // one run. For example, 10 bars give count=7.
                var count = GetHorizontalRaber_3D().Count - 3;
                startvalue = endvalue;
                endvalue = startvalue + count * Rebar_Dis_3d;
                dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, startvalue), new XYZ(-HoopingH_b2_Left, 0, endvalue), 0.5, Rebar_Dis_3dProperty, Rebar_Dis_3d , DimensionTextLocationModeENUM.Left);
                // The suffix shows the repeat count and the total length, in the same format as
                // the run in the other branch.
                dimension1.Suffix = string.Format("*{0}={1}", count, count * Rebar_Dis_3d); ;
                list.Add(dimension1);
            }
            
            // The right-side dimension sits at X = L + HoopingH_b2_Right. It starts at Z = -(H -
            // PedestalThickness - Sleeve_Height) and rises by Rebar_First3dtoSleeve, with its text
            // placed on the right.
            dimension1 = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(HoopingH_b2_Right, 0, 0) + XYZ.BasisX * L - XYZ.BasisZ * (H - PedestalThickness- Sleeve_Height), new XYZ(L+ HoopingH_b2_Right, 0, -(H - PedestalThickness - Sleeve_Height)+ Rebar_First3dtoSleeve), 0.5, RevitParamProperty.Register(nameof(Rebar_First3dtoSleeve), typeof(double)), Rebar_First3dtoSleeve , DimensionTextLocationModeENUM.Right);
            dimension1.Prefix = "";
            list.Add(dimension1);
            //非3C边 水平筋起点到边缘距离
            dimension1 = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * H, new XYZ(-HoopingH_b2_Left, 0, -H), 0.5, RevitParamProperty.Register_Double(HoopingH_OutType_Left == 4 ?  "HoopingH_b2_Left" : null, minValue: -100000, maxValue: 100000), HoopingH_b2_Left, DimensionTextLocationModeENUM.Bottom);
            // The left edge-offset dimension just built spans X=0 to -HoopingH_b2_Left along the
            // bottom. It is named only when HoopingH_OutType_Left is 4.
            dimension1.Prefix = "";
            list.Add(dimension1);

            // The bottom chain runs from X=0 as DisLeft3C, A1, a run of (N3a - 1) spacings, A1,
            // then DisRight3C. For example, DisLeft3C=100, A1=150, N3a=5 and Rebar_Dis_YAxis=200
            // put the breakpoints at 100, 250, 1050 and 1200.
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -H), new XYZ(DisLeft3C, 0, -H), 0.5, DisLeft3CProperty, DisLeft3C , DimensionTextLocationModeENUM.Bottom);
            dimension1.Prefix = "";
            list.Add(dimension1);
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C, 0, -H), new XYZ(DisLeft3C + A1, 0, -H), 0.5, RevitParamProperty.Register(null, typeof(double)), A1 , DimensionTextLocationModeENUM.Bottom);
            list.Add(dimension1);
            // The run spans (N3a - 1) * Rebar_Dis_YAxis, but the property and the shown value are
            // Rebar_Dis_YHalfAxis. The suffix carries the count and the total length.
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C + A1, 0, -H), new XYZ(DisLeft3C + A1 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), 0.5, RevitParamProperty.Register(nameof(Rebar_Dis_YHalfAxis), typeof(double)), Rebar_Dis_YHalfAxis , DimensionTextLocationModeENUM.Bottom);
            dimension1.Suffix = string.Format("*{0}={1}", (N3a - 1), (N3a - 1) * Rebar_Dis_YAxis);
            list.Add(dimension1);
            // The second A1 segment mirrors the first, starting where the run ends.
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C + A1 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), new XYZ(DisLeft3C + A1 * 2 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), 0.5, RevitParamProperty.Register(null, typeof(double)), A1 , DimensionTextLocationModeENUM.Bottom);
            list.Add(dimension1);
            // DisRight3C closes the chain after the second A1.
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C + A1 * 2 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), new XYZ(DisLeft3C + DisRight3C + A1 * 2 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), 0.5, DisRight3CProperty, DisRight3C, DimensionTextLocationModeENUM.Bottom);
            list.Add(dimension1);          
            //非3C边 水平筋起点到边缘距离
            dimension1 = new BeePCChildEnt_Dimension(this, new XYZ(L, 0, -H), new XYZ(L+HoopingH_b2_Right, 0, -H), 0.5, RevitParamProperty.Register_Double(HoopingH_OutType_Right==4? "HoopingH_b2_Right":null, minValue: -100000, maxValue: 100000), HoopingH_b2_Right, DimensionTextLocationModeENUM.Bottom);
            // The right edge-offset dimension spans X=L to L + HoopingH_b2_Right along the bottom.
            // It is named only when HoopingH_OutType_Right is 4, and its prefix is cleared.
            dimension1.Prefix = "";
            list.Add(dimension1);
            return list;
        }
    }
}
