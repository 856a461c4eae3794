/*
 * Builds the dimension objects for the front view of a wall panel. GetFrontDimension gives the
 * overall sizes and the hoist-point spacing, and GetFrontPjDimension gives the rebar spacing
 * chains. Both work in a local frame where X runs along the panel from 0 to L, and Z runs from 0
 * at the top down to -H at the bottom. Vertical chains sit at X = -HoopingH_b2_Left and horizontal
 * chains along Z = -H or Z = 0. In each chain, every segment starts where the previous one ended,
 * so the order of the steps sets where each segment is drawn. GetFrontPjDimension also calls
 * GetHorizontalRaber_3D to count and locate the 3D horizontal bars.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.ParamModel.Model;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_UnHole
    {
        #region 尺寸标注

        /// <summary>
        /// Returns a new list on each call, built only from the current property values; nothing is
        /// cached, so it must be called again after parameters change.
        /// </summary>
        public List<IBeePCChild_Dimension> GetFrontDimension()
        {
            List<IBeePCChild_Dimension> list = new List<IBeePCChild_Dimension>();
            BeePCChildEnt_Dimension dimension;
            // Full height H from Z = 0 down to -H, drawn left of the left overhang so it clears
            // the panel; it is registered with no parameter name and gets a text prefix.
            dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(-HoopingH_b2_Left, 0, 0), new XYZ(0, 0, -H) + new XYZ(-HoopingH_b2_Left, 0, 0), 1, RevitParamProperty.Register(null, typeof(double), null), H, DimensionTextLocationModeENUM.Left);
            dimension.Prefix = "层高=";
            list.Add(dimension);

            // Overall length L along the bottom edge, from (0, -H) to (L, -H), tied to
            // LengthProperty.
            dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * H, new XYZ(L, 0, -H), 0.5, LengthProperty, L, DimensionTextLocationModeENUM.Bottom);
            list.Add(dimension);

            // Hq starts below the two top distances: with TopDis1 = 20, TopDis2 = 30 and Hq =
            // 2500, it runs from Z = -50 to Z = -2550.
            dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(-HoopingH_b2_Left, 0, 0) - XYZ.BasisZ * (TopDis2 + TopDis1), new XYZ(0, 0, -(Hq + TopDis2 + TopDis1)) + new XYZ(-HoopingH_b2_Left, 0, 0), 0.5, RevitParamProperty.Register("Hq", typeof(double), null), Hq, DimensionTextLocationModeENUM.Left);
            list.Add(dimension);

            // Pedestal thickness is measured upward from the bottom edge, covering the lowest
            // PedestalThickness of the height.
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -(H - PedestalThickness)) + new XYZ(-HoopingH_b2_Left, 0, 0), new XYZ(0, 0, -H) + new XYZ(-HoopingH_b2_Left, 0, 0), 0.5, PedestalThicknessProperty, PedestalThickness, DimensionTextLocationModeENUM.Left);
            list.Add(dimension);

            // BanThickness runs from Z = -BanThickness up to the top at Z = 0.
            dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(-HoopingH_b2_Left, 0, 0) - XYZ.BasisZ * BanThickness, XYZ.Zero + new XYZ(-HoopingH_b2_Left, 0, 0), 0.5, RevitParamProperty.Register("BanThickness", typeof(double), null), BanThickness, DimensionTextLocationModeENUM.Left);
            dimension.Prefix = "";
            list.Add(dimension);

            // Only when WallTopType is 0 is the sleeve extension drawn; it runs upward from Z = 0,
            // above the panel top.
            if (WallTopType == 0)
            {
                dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(-HoopingH_b2_Left, 0, 0), XYZ.Zero + new XYZ(-HoopingH_b2_Left, 0, 0) + XYZ.BasisZ * Sleeve3AExpendLength, 0.5, RevitParamProperty.Register(null, typeof(double), null), Sleeve3AExpendLength, DimensionTextLocationModeENUM.Left);
                dimension.Prefix = "";
                list.Add(dimension);
            }

            // Left overhang at the bottom, drawn from X = 0 toward -HoopingH_b2_Left; the
            // parameter name is passed only when HoopingH_OutType_Left is 4, otherwise null, with
            // the range set to ±100000.
            dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * H, new XYZ(-HoopingH_b2_Left, 0, -H), 0.5, RevitParamProperty.Register_Double(HoopingH_OutType_Left != 4 ? null : "HoopingH_b2_Left"
                , null, -100000, 100000), HoopingH_b2_Left, DimensionTextLocationModeENUM.Bottom);
            dimension.Prefix = "";
            list.Add(dimension);
            // Right overhang mirrors the left one, starting at X = L; its name depends on
            // HoopingH_OutType_Right being 4.
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(L, 0, -H), new XYZ(L + HoopingH_b2_Right, 0, -H), 0.5, RevitParamProperty.Register_Double(HoopingH_OutType_Right != 4 ? null : "HoopingH_b2_Right"
                , null, -100000, 100000), HoopingH_b2_Right, DimensionTextLocationModeENUM.Bottom);
            dimension.Prefix = "";
            list.Add(dimension);
            // The same offset value is shared by every hoist-point dimension below, which differs
            // from the 0.5 used elsewhere.
            double distance = 0.300;
            #region 吊点尺寸
            // Hoist spacing is chosen by DDCount, with 2, 3 or 4 hoist points giving 4, up to 5,
            // or 6 segments along the top edge; any other DDCount adds no hoist dimensions.
            if (DDCount == 2)
            {
                double sum = 0;
                // sum is advanced inside each end point, so each segment starts at the previous
                // end; with A = 300 and B = 900 the first two segments span 0–300 and 300–1200.
                // Distance_Second is a fixed value, not a percentage, floored at 100: with TopDis1
                // + TopDis2 = 20 and RebarV_OutLength_Bottom = 50 it becomes 100, not 30.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(sum += Hoist_2_A, 0, 0), distance, RevitParamProperty.Register_Double("Hoist_2_A")
                    , Hoist_2_A, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Middle segments are registered without a name and only show their value.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_2_B, 0, 0), distance, RevitParamProperty.Register_Double()
                   , Hoist_2_B, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_2_C, 0, 0), distance, RevitParamProperty.Register_Double()
                    , Hoist_2_C, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Hoist_2_D is named only when Hoist_IsAssignCore is 0.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_2_D, 0, 0), distance, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_2_D" : null)
                    , Hoist_2_D, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
            }
            else if (DDCount == 3)
            {
                // For three points, the start of the chain is reset to X = 0.
                double sum = 0;
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(sum += Hoist_3_A, 0, 0), distance, RevitParamProperty.Register_Double("Hoist_3_A")
                    , Hoist_3_A, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Hoist_3_B is named only when no core is assigned and Distance_HangingPoint_Left1
                // is at most Hoist_Core_Left minus Distance_HangingPoint_Left, within the 0.00328
                // tolerance.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_3_B, 0, 0), distance, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && CommonExpand.IsLessThanEqualTo(Distance_HangingPoint_Left1, Hoist_Core_Left - Distance_HangingPoint_Left, 0.00328) ? "Hoist_3_B" : null)
                    , Hoist_3_B, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // A near-zero Hoist_3_C is skipped entirely, so sum does not move and the D
                // segment starts where B ended.
                if (!Hoist_3_C.IsAlmostEqualTo(0, 0.00328))
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_3_C, 0, 0), distance, RevitParamProperty.Register_Double()
                        , Hoist_3_C, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                }
                // Hoist_3_D is named only when no core is assigned and the remaining middle length
                // is strictly less than Hoist_Core_Right minus Distance_HangingPoint_Right1,
                // within tolerance.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_3_D, 0, 0), distance, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && CommonExpand.IsLessThan(L - Distance_HangingPoint_Left - Distance_HangingPoint_Left1 - Distance_HangingPoint_Right, Hoist_Core_Right - Distance_HangingPoint_Right1, 0.00328) ? "Hoist_3_D" : null)
                    , Hoist_3_D, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // Hoist_3_E is named under the same core-assignment rule as the other end
                // segments.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_3_E, 0, 0), distance, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_3_E" : null)
                    , Hoist_3_E, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
            }
            else if (DDCount == 4)
            {
                // For four points there are six segments; A and B are always named, C and D never
                // are.
                double sum = 0;
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(sum += Hoist_4_A, 0, 0), distance, RevitParamProperty.Register_Double("Hoist_4_A")
                   , Hoist_4_A, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_4_B, 0, 0), distance, RevitParamProperty.Register_Double("Hoist_4_B")
                   , Hoist_4_B, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_4_C, 0, 0), distance, RevitParamProperty.Register_Double()
                    , Hoist_4_C, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_4_D, 0, 0), distance, RevitParamProperty.Register_Double()
                    , Hoist_4_D, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                // E and F are named only when Hoist_IsAssignCore is 0.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_4_E, 0, 0), distance, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_E" : null)
                    , Hoist_4_E, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(sum, 0, 0), new XYZ(sum += Hoist_4_F, 0, 0), distance, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_F" : null)
                   , Hoist_4_F, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -TopDis1 - TopDis2 + RebarV_OutLength_Bottom) });
            }
            #endregion
            // The list order is the order in which the dimensions were added, ending with the
            // hoist segments if any.
            return list;
        }

        /// <summary>
        /// Builds the rebar dimensions: a vertical chain from the pedestal top up through the 3E
        /// and 3D bars, a right-hand sleeve distance, and a bottom chain of the bar positions along
        /// X.
        /// </summary>
        public List<IBeePCChild_Dimension> GetFrontPjDimension()
        {
            List<IBeePCChild_Dimension> list = new List<IBeePCChild_Dimension>();

            // The vertical chain starts at the top of the pedestal; s and e are the start and end
            // of the current segment, and each block sets s to the previous e.
            double s = -H + PedestalThickness;
            double e = s + Rebar_Dis_3e_Bottom;

            // The first segment is always added, from the pedestal top to the first 3E bar.
            BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, DisBottom3EProperty, Rebar_Dis_3e_Bottom, DimensionTextLocationModeENUM.Left);
            list.Add(dimension);
            // Each further 3E gap is added only when Rebar3eCount is high enough, so at most four
            // 3E segments appear; with a count of 2 only the first two are drawn.
            if (Rebar3eCount > 1)
            {
                s = e;
                e = s + Rebar_3eto3e_diff;
                dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register_Double("Rebar_3eto3e_diff"), Rebar_3eto3e_diff, DimensionTextLocationModeENUM.Left);
                list.Add(dimension);
            }
            // The third 3E gap uses Rebar_3eto3e1_diff, not the first gap value.
            if (Rebar3eCount > 2)
            {
                s = e;
                e = s + Rebar_3eto3e1_diff;
                dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register_Double("Rebar_3eto3e1_diff"), Rebar_3eto3e1_diff, DimensionTextLocationModeENUM.Left);
                list.Add(dimension);
            }
            if (Rebar3eCount > 3)
            {
                s = e;
                e = s + Rebar_3eto3e2_diff;
                dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register_Double("Rebar_3eto3e2_diff"), Rebar_3eto3e2_diff, DimensionTextLocationModeENUM.Left);
                list.Add(dimension);
            }

            // The gap from the last 3E bar to the first 3D bar is always added, whatever
            // Rebar3eCount is.
            s = e;
            e = s + Rebar_3dto3e_diff;
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register_Double("Rebar_3dto3e_diff")
                , Rebar_3dto3e_diff, DimensionTextLocationModeENUM.Left);
            list.Add(dimension);

            s = e;
            // The first two 3D spacings are always drawn as separate single segments.
            e = s + Rebar_Dis_3d;
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register(null, typeof(double), null)
                , Rebar_Dis_3d, DimensionTextLocationModeENUM.Left);
            list.Add(dimension);
            // Both fixed segments use Rebar_Dis_3d and are registered with no name.
            s = e;
            e = s + Rebar_Dis_3d;
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register(null, typeof(double), null)
                , Rebar_Dis_3d, DimensionTextLocationModeENUM.Left);
            list.Add(dimension);

            // When the leftover is smaller than one spacing, the last two gaps are uneven and
            // drawn from the actual bar heights; otherwise all remaining gaps are regular. Both
            // branches cover count - 1 gaps: with 10 bars, 2 + 5 + 2 in this branch and 2 + 7 in
            // the else branch.
            if (this.SurplusValue < Rebar_Dis_3d)
            {
                List<IBeePCChild_Hooping_Ex> tempList = GetHorizontalRaber_3D();
                // The two fixed segments and the two measured gaps are taken out of the repeated
                // group; fewer than five bars would make num negative.
                int num = (tempList.Count - 5);
                s = e;
                e = s + num * Rebar_Dis_3d;
                dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RebarDis3dProperty
                    , Rebar_Dis_3d, DimensionTextLocationModeENUM.Left);
                dimension.Suffix = string.Format("*{0}={1}", num, Math.Abs(e - s));
                list.Add(dimension);
                // The measured gaps use the Max.Z of the last three bars, so this branch needs at
                // least three bars from GetHorizontalRaber_3D; Math.Abs keeps the value positive
                // whichever bar is higher.
                s = tempList[tempList.Count - 3].Max.Z;
                e = tempList[tempList.Count - 2].Max.Z;
                double t = Math.Abs(s - e);
                dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register(null, typeof(double), null)
                    , t, DimensionTextLocationModeENUM.Left);
                list.Add(dimension);
                s = tempList[tempList.Count - 2].Max.Z;
                e = tempList[tempList.Count - 1].Max.Z;
                t = Math.Abs(s - e);
                dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RevitParamProperty.Register(null, typeof(double), null)
                    , t, DimensionTextLocationModeENUM.Left);
                list.Add(dimension);
            }
            else
            {
                // GetHorizontalRaber_3D is called again here; the count drives only the repeat
                // count, and the suffix shows num and the total, e.g. 7 bars at 200 show
                // "*7=1400".
                int num = ((GetHorizontalRaber_3D().Count - 3));
                s = e;
                e = s + num * Rebar_Dis_3d;
                dimension = new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, s), new XYZ(-HoopingH_b2_Left, 0, e), 0.5, RebarDis3dProperty
                    , Rebar_Dis_3d, DimensionTextLocationModeENUM.Left);
                dimension.Suffix = string.Format("*{0}={1}", num, Math.Abs(e - s));
                list.Add(dimension);
            }

            // The sleeve distance is drawn on the right side at X = L + HoopingH_b2_Right,
            // starting Sleeve_Height above the pedestal top and rising Rebar_First3dtoSleeve.
            dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero + new XYZ(HoopingH_b2_Right, 0, 0) + XYZ.BasisX * L - XYZ.BasisZ * (H - PedestalThickness - Sleeve_Height)
                , new XYZ(L + HoopingH_b2_Right, 0, -(H - PedestalThickness - Sleeve_Height) + Rebar_First3dtoSleeve), 0.5, RevitParamProperty.Register("Rebar_First3dtoSleeve", typeof(double), null), Rebar_First3dtoSleeve, DimensionTextLocationModeENUM.Right);
            dimension.Prefix = "";
            list.Add(dimension);
            // Left overhang at the bottom, repeated here with the same naming rule as in
            // GetFrontDimension.
            dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * H, new XYZ(-HoopingH_b2_Left, 0, -H), 0.5, RevitParamProperty.Register_Double(HoopingH_OutType_Left != 4 ? null : "HoopingH_b2_Left"
                , null, -100000, 100000), HoopingH_b2_Left, DimensionTextLocationModeENUM.Bottom);
            dimension.Prefix = "";
            list.Add(dimension);

            // The bottom chain runs from X = 0: the left edge distance, then A1, then the repeated
            // bar spacing, then A1 again, then the right edge distance, each starting where the
            // last ended.
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -H), new XYZ(DisLeft3C, 0, -H), 0.5, DisLeft3CProperty, DisLeft3C, DimensionTextLocationModeENUM.Bottom);
            dimension.Prefix = "";
            list.Add(dimension);
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C, 0, -H), new XYZ(DisLeft3C + A1, 0, -H), 0.5, RevitParamProperty.Register(null, typeof(double), null), A1, DimensionTextLocationModeENUM.Bottom);
            list.Add(dimension);
            // The repeated group spans (N3a - 1) times Rebar_Dis_YAxis, and its suffix shows that
            // count and length; with N3a = 5 and a spacing of 200 it spans 800 and shows "*4=800".
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C + A1, 0, -H), new XYZ(DisLeft3C + A1 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), 0.5, RevitParamProperty.Register("Rebar_Dis_YHalfAxis", typeof(double), null), Rebar_Dis_YHalfAxis, DimensionTextLocationModeENUM.Bottom);
            dimension.Suffix = string.Format("*{0}={1}", N3a - 1, (N3a - 1) * Rebar_Dis_YAxis);
            list.Add(dimension);
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C + A1 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), new XYZ(DisLeft3C + A1 * 2 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), 0.5, RevitParamProperty.Register(null, typeof(double), null), A1, DimensionTextLocationModeENUM.Bottom);
            list.Add(dimension);
            // The chain ends at DisLeft3C + DisRight3C + 2·A1 + (N3a - 1)·Rebar_Dis_YAxis, which
            // this code does not check against L.
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(DisLeft3C + A1 * 2 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), new XYZ(DisLeft3C + DisRight3C + A1 * 2 + (N3a - 1) * Rebar_Dis_YAxis, 0, -H), 0.5, DisRight3CProperty, DisRight3C, DimensionTextLocationModeENUM.Bottom);
            list.Add(dimension);
            dimension = new BeePCChildEnt_Dimension(this, new XYZ(L, 0, -H), new XYZ(L + HoopingH_b2_Right, 0, -H), 0.5, RevitParamProperty.Register_Double(HoopingH_OutType_Right != 4 ? null : "HoopingH_b2_Right"
                , null, -100000, 100000), HoopingH_b2_Right, DimensionTextLocationModeENUM.Bottom);
            dimension.Prefix = "";
            list.Add(dimension);
            // Returns the rebar list in chain order: vertical segments first, then the sleeve
            // distance, the overhangs and the bottom chain.
            return list;
        }

        #endregion
    }
}
