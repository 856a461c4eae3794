/*
 * Builds the front-view dimension annotations for an exterior wall door symbol as a flat list of
 * BeePCChildEnt_Dimension objects, each tied to this host and usually to a parameter property and
 * its current value. GetDimensions_FromFront takes one of two separate paths. showMode 0 measures
 * the outline: side heights, pedestal, slab, beam, hole heights and locations, the horizontal
 * width chain and the hoist spacings. Any other value measures the hooping and rebar layout. Every
 * point has Y = 0, so all dimensions lie in the X–Z plane, and chains are built by advancing a
 * running coordinate. The rebar path pairs positions read from the class's GetHoopingHs_*,
 * GetHoopingVs_*, GetRebarHs_* and GetRebarVs_* methods and RebarVs_X_Left/Right with parameter
 * values, so both must describe the same state when this runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_BaseModel;
using BeePC_Model.ParamModel;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {

        /// <summary>
        /// showMode 0 selects the outline set and every other value selects the rebar and hooping
        /// set; the two sets never mix in one call. A new list is built on each call, and the
        /// dimensions come back in the order the blocks below add them.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromFront(int showMode)
        {
            // Every block below only appends to this list and nothing removes or reorders entries,
            // so dimension order follows code order.
            List<IBeePCChild_Dimension> list = new List<IBeePCChild_Dimension>();



            // Outline mode adds three groups: side stacks on the left and right faces, a
            // horizontal width chain along the bottom bound, and hoist spacings along Z = 0.
            if (showMode == 0)
            {
                // Most side dimensions get d_b2 as Distance_Second, and the floor-height one gets
                // d_2. With HoopingH_b2_Left = 50 these are 150 and 350, so the floor height gets
                // a value 200 larger than the others.
                double d_b2 = this.HoopingH_b2_Left + 100;
                // Both values come from HoopingH_b2_Left only, so the right-face stack below also
                // uses values derived from the left-side parameter.
                double d_2 = this.HoopingH_b2_Left + 300;


                // Only WallType 2 gets the left-face stack of pedestal, slab, beam, left hole
                // height and left hole location. The right-face stack further down is added for
                // every wall type. All left-face points sit at X = Cube.XLength_Start -
                // Outerleaf_OutLeft.
                if (WallType == 2)
                {
                    //左边线刚性块	
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_Start - Pedestal_Thickness),
                        0.0, Pedestal_ThicknessProperty, Pedestal_Thickness, DimensionTextLocationModeENUM.Left)
                    { IsDistance_Second_Percent = false, Distance_Second = d_b2 });

                    // Slab thickness is measured downward from Z = 0, so for BanThickness the
                    // reference is elevation zero rather than a Cube bound.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0),
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, -BanThickness),
                        0, RevitParamProperty.Register_Double("BanThickness"), BanThickness, DimensionTextLocationModeENUM.Left)
                    { IsDistance_Second_Percent = false, Distance_Second = d_b2 });

                    // Beam height hangs down from the top bound Cube.ZLength_End. It gets an
                    // unnamed property from Register_Double(), while the slab and hole dimensions
                    // pass their names.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End),
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End - BeamHeight),
                        0.0, RevitParamProperty.Register_Double(), BeamHeight, DimensionTextLocationModeENUM.Left)
                    { IsDistance_Second_Percent = false, Distance_Second = d_b2 });


                    // Left hole height starts where the beam ends, at Cube.ZLength_End -
                    // BeamHeight, and runs down by Hole_Height_Left, so it stacks directly under
                    // the beam dimension.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End - BeamHeight),
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End - BeamHeight - Hole_Height_Left),
                        0, RevitParamProperty.Register_Double("Hole_Height_Left"), Hole_Height_Left, DimensionTextLocationModeENUM.Left)
                    { IsDistance_Second_Percent = false, Distance_Second = d_b2 });


                    // Hole location is measured upward from the bottom bound Cube.ZLength_Start,
                    // whereas the beam and hole-height dimensions hang from the top bound.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_Start + Hole_Location_Left),
                        0, Hole_Location_LeftProperty, Hole_Location_Left, DimensionTextLocationModeENUM.Left)
                    { IsDistance_Second_Percent = false, Distance_Second = d_b2 });
                }




                // Floor height runs down from Z = 0 by Height_Floor on the left face. It is added
                // for every wall type and uses d_2 instead of d_b2.
                list.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, 0),
                    new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, -Height_Floor),
                    0, RevitParamProperty.Register_Double("Height_Floor"), Height_Floor, DimensionTextLocationModeENUM.Left)
                { IsDistance_Second_Percent = false, Distance_Second = d_2 });



                //右边线刚性块	
                list.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_Start),
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_Start - Pedestal_Thickness),
                    0, Pedestal_ThicknessProperty, Pedestal_Thickness, DimensionTextLocationModeENUM.Right)
                { IsDistance_Second_Percent = false, Distance_Second = d_b2 });

                // Right-face slab thickness mirrors the left one at X = Cube.XLength_End +
                // Outerleaf_OutRight, with its text placed on the right.
                list.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, 0),
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, -BanThickness),
                    0, RevitParamProperty.Register_Double("BanThickness"), BanThickness, DimensionTextLocationModeENUM.Right)
                { IsDistance_Second_Percent = false, Distance_Second = d_b2 });

                // Right beam height uses the same top-down measurement as on the left and also
                // gets an unnamed property.
                list.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_End),
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_End - BeamHeight),
                    0, RevitParamProperty.Register_Double(), BeamHeight, DimensionTextLocationModeENUM.Right)
                { IsDistance_Second_Percent = false, Distance_Second = d_b2 });

                // Right hole height stacks under the right beam, from Cube.ZLength_End -
                // BeamHeight down by Hole_Height_Right.
                list.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_End - BeamHeight),
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_End - BeamHeight - Hole_Height_Right),
                    0, RevitParamProperty.Register_Double("Hole_Height_Right"), Hole_Height_Right, DimensionTextLocationModeENUM.Right)
                { IsDistance_Second_Percent = false, Distance_Second = d_b2 });
                // Right hole location rises from Cube.ZLength_Start by Hole_Location_Right. When
                // it differs from Hole_Location_Left, the two faces show openings at different
                // heights.
                list.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_Start),
                    new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_Start + Hole_Location_Right),
                    0, Hole_Location_RightProperty, Hole_Location_Right, DimensionTextLocationModeENUM.Right)
                { IsDistance_Second_Percent = false, Distance_Second = d_b2 });



                // Width segments pass 0.3 as the fourth constructor argument, while the overall
                // wall width passes 0.5. This gives the total a value different from its parts.
                double d1_2 = 0.3;
                // d2_2 is used only by the overall width dimension at the end of the chain.
                double d2_2 = 0.5;
                //刚性块
                if (LeftPartChecked == 1)
                {
                    // The left chain starts at Cube.XLength_Start and advances rightward through
                    // Width_Left, Hole_X1, Hole_Width_Left and Hole_Width_Center. Each segment
                    // begins where the previous one ends: with Width_Left 400 and Hole_X1 300, the
                    // second segment spans 400 to 700 past the start.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_Start + Width_Left, 0, Cube.ZLength_Start),
                        d1_2, Width_LeftProperty, Width_Left));
                }

                // The Hole_X1 segment starts at Width_Left even when LeftPartChecked is not 1, so
                // its position does not depend on whether the Width_Left segment was drawn.
                if (LeftWindowallChecked == 1)
                {
                    // Hole_X1 ends at Cube.XLength_Start + Width_Left + Hole_X1, which is the
                    // start point of the WallType 2 left hole segment below.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start + Width_Left, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, 0, Cube.ZLength_Start),
                        d1_2, Hole_X1Property, Hole_X1));

                }
                if (WallType == 2)
                {
                    // Only WallType 2 continues the chain past Hole_X1, with the left hole width.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, 0, Cube.ZLength_Start),
                        d1_2, Hole_Width_LeftProperty, Hole_Width_Left));
                    // The centre width follows the left hole. Its start is the sum Width_Left +
                    // Hole_X1 + Hole_Width_Left measured from Cube.XLength_Start.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center, 0, Cube.ZLength_Start),
                        d1_2, Hole_Width_CenterProperty, Hole_Width_Center));
                }
                // The right chain runs leftward from Cube.XLength_End, so each start point has the
                // larger X. It steps back through Width_Right, Hole_X2 and Hole_Width_Right.
                if (RightPartChecked == 1)
                {
                    // The Width_Right dimension is added only when RightPartChecked is 1,
                    // mirroring the left-part test.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_End, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_End - Width_Right, 0, Cube.ZLength_Start),
                        d1_2, Width_RightProperty, Width_Right));
                }

                // As on the left, Hole_X2 is placed after Width_Right regardless of
                // RightPartChecked.
                if (RightWindowallChecked == 1)
                {
                    // Hole_X2 runs from Cube.XLength_End - Width_Right leftward to
                    // Cube.XLength_End - Width_Right - Hole_X2.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_End - Width_Right, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_End - Width_Right - Hole_X2, 0, Cube.ZLength_Start),
                        d1_2, Hole_X2Property, Hole_X2));
                }

                // Hole_Width_Right is added for every wall type and ends at Cube.XLength_End -
                // Width_Right - Hole_X2 - Hole_Width_Right.
                list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_End - Width_Right - Hole_X2, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right, 0, Cube.ZLength_Start),
                        d1_2, Hole_Width_RightProperty, Hole_Width_Right));

                // The overall width spans the full Cube X range but is valued with Width_Wall, not
                // the coordinate difference, and gets an unnamed property.
                list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(Cube.XLength_Start, 0, Cube.ZLength_Start),
                        new XYZ(Cube.XLength_End, 0, Cube.ZLength_Start),
                        d2_2, RevitParamProperty.Register_Double(), Width_Wall));



                //竖向钢筋间距
                double d2 = 0.3;
                // Hoist spacings lie along Z = 0 starting at X = 0, not at Cube.XLength_Start.
                // Hoist_Count 2, 3 or 4 picks the set of values; any other count adds no hoist
                // dimensions.
                if (this.Hoist_Count == 2)
                {
                    // h is a running X cursor. In each constructor call C# evaluates the first XYZ
                    // with the old h before the second XYZ runs h += value, so each segment starts
                    // where the last ended. For example, A = 300 and B = 600 give spans 0–300 and
                    // 300–900.
                    double h = 0;
                    // Every hoist dimension gets Distance_Second = max(100,
                    // RebarV_OutLength_Bottom - Floor_Thickness - Height_Modify). For example, 250
                    // - 200 - 0 = 50 is raised to 100, while 400 - 200 - 0 gives 200.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(0, 0, 0),
                        new XYZ(h += this.Hoist_2_A, 0, 0),
                        d2, RevitParamProperty.Register_Double("Hoist_2_A"), Hoist_2_A, DimensionTextLocationModeENUM.Top)
                    { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                    {
                        // The inner braces only group statements and add no condition, so B, C and
                        // D are always added together with A.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_2_B, 0, 0),
                            d2, RevitParamProperty.Register_Double(), Hoist_2_B, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        // Hoist_2_C continues from the cursor left by B and gets an unnamed
                        // property.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_2_C, 0, 0),
                            d2, RevitParamProperty.Register_Double(), Hoist_2_C, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        // Hoist_2_D passes its name only when Hoist_IsAssignCore is 0; otherwise
                        // Register_Double receives null.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_2_D, 0, 0),
                            d2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_2_D" : null), Hoist_2_D, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                    }
                }
                else
                if (this.Hoist_Count == 3)
                {
                    // Three hoists use the same cursor pattern with segments A, B, an optional C,
                    // D and E.
                    double h = 0;
                    // Hoist_3_A always passes its name, starting at X = 0.
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(0, 0, 0),
                        new XYZ(h += this.Hoist_3_A, 0, 0),
                        d2, RevitParamProperty.Register_Double("Hoist_3_A"), Hoist_3_A, DimensionTextLocationModeENUM.Top)
                    { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                    {
                        // Hoist_3_B passes its name only when Hoist_IsAssignCore is 0 and
                        // Hoist_Distance2_ToLeft is at most Hoist_Core_Left -
                        // Hoist_Distance1_ToLeft. If either test fails, null is passed.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_3_B, 0, 0),
                            d2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && (Hoist_Distance2_ToLeft).IsLessThanEqualTo(Hoist_Core_Left - Hoist_Distance1_ToLeft) ? "Hoist_3_B" : null), Hoist_3_B, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        // A Hoist_3_C of roughly zero is skipped. Since h += 0 would not move the
                        // cursor anyway, D still starts at the same X and the chain stays
                        // continuous.
                        if (!Hoist_3_C.IsAlmostEqualTo(0))
                        {
                            // When present, Hoist_3_C gets an unnamed property.
                            list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_3_C, 0, 0),
                            d2, RevitParamProperty.Register_Double(), Hoist_3_C, DimensionTextLocationModeENUM.Top)
                            { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        }
                        // Hoist_3_D passes its name only when Hoist_IsAssignCore is 0 and
                        // Width_Wall - Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft -
                        // Hoist_Distance1_ToRight is below Hoist_Core_Right -
                        // Hoist_Distance1_ToRight, tested with the strict IsLessThan.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_3_D, 0, 0),
                            d2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && (Width_Wall - Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft - Hoist_Distance1_ToRight).IsLessThan(Hoist_Core_Right - Hoist_Distance1_ToRight) ? "Hoist_3_D" : null), Hoist_3_D, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        // Hoist_3_E passes its name only when Hoist_IsAssignCore is 0, and it
                        // closes the three-hoist chain.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_3_E, 0, 0),
                            d2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_3_E" : null), Hoist_3_E, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                    }
                }
                else
                if (this.Hoist_Count == 4)
                {
                    // Four hoists give six segments, A to F. A and B always pass their names, C
                    // and D never do, and E and F do only when Hoist_IsAssignCore is 0.
                    double h = 0;
                    list.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(0, 0, 0),
                        new XYZ(h += this.Hoist_4_A, 0, 0),
                        d2, RevitParamProperty.Register_Double("Hoist_4_A"), Hoist_4_A, DimensionTextLocationModeENUM.Top)
                    { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                    {
                        // Unlike Hoist_3_B, Hoist_4_B passes its name unconditionally.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_4_B, 0, 0),
                            d2, RevitParamProperty.Register_Double("Hoist_4_B"), Hoist_4_B, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        // Hoist_4_C and Hoist_4_D both get unnamed properties.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_4_C, 0, 0),
                            d2, RevitParamProperty.Register_Double(), Hoist_4_C, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_4_D, 0, 0),
                            d2, RevitParamProperty.Register_Double(), Hoist_4_D, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                        // Hoist_4_E and Hoist_4_F share the same Hoist_IsAssignCore test for
                        // passing their names.
                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_4_E, 0, 0),
                            d2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_E" : null), Hoist_4_E, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });

                        list.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(h, 0, 0),
                            new XYZ(h += this.Hoist_4_F, 0, 0),
                            d2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_F" : null), Hoist_4_F, DimensionTextLocationModeENUM.Top)
                        { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Floor_Thickness - Height_Modify + RebarV_OutLength_Bottom) });
                    }
                }






            }
            else
            {
                {


                    // Detail mode. d_Hooping is the fourth argument for the side hooping chains,
                    // and the larger d_Edge is used for the edge stack on the left face.
                    double d_Hooping = 0.3;
                    // d_Edge is used only by the edge stack at X = -HoopingH_b2_Left further down.
                    double d_Edge = 0.6;

                    // The hooping chains go on one face only: the left face with left-placed text
                    // when LeftPartChecked is 1, otherwise the right face with right-placed text.
                    DimensionTextLocationModeENUM textLocationMode = LeftPartChecked == 1 ? DimensionTextLocationModeENUM.Left : DimensionTextLocationModeENUM.Right;

                    //槽口标注线
                    double x = LeftPartChecked == 1 ? -HoopingH_b2 : Width_Wall + HoopingH_b2;

                    //左右槽钢箍大小标注尺寸
                    IEnumerable<IBeePCChild_Hooping_Wall> GdL_hooping = LeftPartChecked == 1 ? GetHoopingHs_2GdL_Left() : GetHoopingHs_2GdL_Right();
                    // x places the chains at -HoopingH_b2 on the left or Width_Wall + HoopingH_b2
                    // on the right, and both hooping lists come from that same side. The next two
                    // dimensions call First on the GdL list and Last on the GbL list, and LINQ
                    // requires both sequences to be non-empty for those calls. The first of them
                    // spans downward from -Floor_Thickness - Height_Modify by
                    // HoopingH_2GdL_Distance_ToTop.
                    IEnumerable<IBeePCChild_Hooping_Wall> GbL_hooping = LeftPartChecked == 1 ? GetHoopingHs_2GbL_Left() : GetHoopingHs_2GbL_Right();
                    {
                        //到圈梁距离
                        list.Add(
                            new BeePCChildEnt_Dimension(this,
                            new XYZ(x, 0, -Floor_Thickness - Height_Modify - HoopingH_2GdL_Distance_ToTop),
                            new XYZ(x, 0, -Floor_Thickness - Height_Modify),
                            d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GdL_Distance_ToTop"), HoopingH_2GdL_Distance_ToTop, textLocationMode));
                        //到边梁顶部距离
                        list.Add(
                            new BeePCChildEnt_Dimension(this,
                            new XYZ(x, 0, GdL_hooping.First().Min.Z),
                            new XYZ(x, 0, GbL_hooping.Last().Min.Z),
                            d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GdL_Distance_To2GbL"), HoopingH_2GdL_Distance_To2GbL, textLocationMode));
                        //间距
                        for (int i = 0; i < GdL_hooping.Count() - 1; i++)
                        {
                            // For n GdL hoopings this loop adds n - 1 spacing dimensions between
                            // consecutive Min.Z values, each valued by the actual difference. With
                            // zero or one hooping, Count() - 1 is not positive and nothing is
                            // added.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(x, 0, GdL_hooping.ElementAt(i).Min.Z),
                                    new XYZ(x, 0, GdL_hooping.ElementAt(i + 1).Min.Z),
                                    d_Hooping, RevitParamProperty.Register_Double(), (GdL_hooping.ElementAt(i + 1).Min.Z - GdL_hooping.ElementAt(i).Min.Z), textLocationMode)
                                      );
                        }

                    }
                    {
                        //到边梁距离
                        double z = Cube.ZLength_Start;

                        // A z cursor starts at Cube.ZLength_Start and climbs. Each dimension
                        // begins at the old z and ends at z after its increment, so the bottom
                        // distance, the spacings, the GbL distance and the GbL spacings form one
                        // unbroken vertical chain.
                        list.Add(
                            new BeePCChildEnt_Dimension(this,
                            new XYZ(x, 0, z),
                            new XYZ(x, 0, z += HoopingH_2GcL_Distance_ToBottom),
                            d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GcL_Distance_ToBottom"), HoopingH_2GcL_Distance_ToBottom, textLocationMode));
                        //间距
                        if (HoopingH_2GcL_Count_Left > 1)
                        {
                            // HoopingH_2GcL_Count_Left controls how many spacings appear. Above 1
                            // adds Space, above 2 adds Space1, and above 3 adds Space2. With a
                            // count of 3, z rises by Distance_ToBottom + Space + Space1 before the
                            // GbL part.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(x, 0, z),
                                    new XYZ(x, 0, z += HoopingH_2GcL_Space),
                                    d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GcL_Space"), HoopingH_2GcL_Space, textLocationMode)
                                      );
                        }
                        // Space1 is the second gap, so it appears only when the count exceeds 2.
                        if (HoopingH_2GcL_Count_Left > 2)
                        {
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(x, 0, z),
                                    new XYZ(x, 0, z += HoopingH_2GcL_Space1),
                                    d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GcL_Space1"), HoopingH_2GcL_Space1, textLocationMode)
                                      );
                        }
                        // Space2 is the third gap and needs a count above 3. Larger counts add no
                        // further gaps here.
                        if (HoopingH_2GcL_Count_Left > 3)
                        {
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(x, 0, z),
                                    new XYZ(x, 0, z += HoopingH_2GcL_Space2),
                                    d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GcL_Space2"), HoopingH_2GcL_Space2, textLocationMode)
                                      );
                        }

                        //到圈梁距离
                        list.Add(
                            new BeePCChildEnt_Dimension(this,
                            new XYZ(x, 0, z),
                            new XYZ(x, 0, z += HoopingH_2GbL_Distance_To2GcL),
                            d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GbL_Distance_To2GcL"), HoopingH_2GbL_Distance_To2GcL, textLocationMode));
                        //间距
                        list.Add(
                            new BeePCChildEnt_Dimension(this,
                            new XYZ(x, 0, z),
                            new XYZ(x, 0, z += HoopingH_2GbL_Space / 2.0),
                            d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GbL_Space_User"), HoopingH_2GbL_Space_User, textLocationMode));
                        // The GbL spacing is drawn as two half-Space steps, and both are labelled
                        // with HoopingH_2GbL_Space_User rather than half of HoopingH_2GbL_Space.
                        // With a Space of 200, z rises by 100 and then by 100.
                        list.Add(
                            new BeePCChildEnt_Dimension(this,
                            new XYZ(x, 0, z),
                            new XYZ(x, 0, z += HoopingH_2GbL_Space / 2.0),
                            d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GbL_Space_User"), HoopingH_2GbL_Space_User, textLocationMode));
                        // Both points increment z, and C# evaluates arguments left to right, so
                        // this dimension starts at z + Space and ends at z + 2·Space. From z =
                        // 1000 with Space 200, it spans 1200 to 1400 and leaves z at 1400.
                        list.Add(
                            new BeePCChildEnt_Dimension(this,
                            new XYZ(x, 0, z += HoopingH_2GbL_Space),
                            new XYZ(x, 0, z += HoopingH_2GbL_Space),
                            d_Hooping, RevitParamProperty.Register_Double("HoopingH_2GbL_Space"), HoopingH_2GbL_Space, textLocationMode));
                    }
                    //临边梁钢箍大小标注尺寸
                    {
                        //宽度尺寸
                        list.Add(
                                    new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, Cube.ZLength_Start), new XYZ(-HoopingH_b2_Left, 0, Cube.ZLength_Start - Pedestal_Thickness), d_Edge, Pedestal_ThicknessProperty, Pedestal_Thickness, DimensionTextLocationModeENUM.Left)

                                    );


                        //高度标尺
                        list.Add(
                                new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, Cube.ZLength_Start), new XYZ(-HoopingH_b2_Left, 0, Cube.ZLength_Start + Height_Wall), d_Edge, RevitParamProperty.Register_Double(), Height_Wall, DimensionTextLocationModeENUM.Left)

                                );

                        //梁顶降板
                        list.Add(
                            new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, -BanThickness), new XYZ(-HoopingH_b2_Left, 0, 0), d_Edge, RevitParamProperty.Register_Double("BanThickness"), BanThickness, DimensionTextLocationModeENUM.Left)
                            );



                        //梁顶降板
                        if (!Height_Modify.IsAlmostEqualTo(0))
                        {
                            // Height_Modify is shown only when it is not roughly zero. It spans
                            // from -Floor_Thickness - Height_Modify up to -Floor_Thickness and has
                            // MinFontSize 40. Like the rest of this edge stack, it sits at X =
                            // -HoopingH_b2_Left whatever LeftPartChecked is.
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, -Floor_Thickness - Height_Modify), new XYZ(-HoopingH_b2_Left, 0, -Floor_Thickness), d_Edge, Height_ModifyProperty, Height_Modify, DimensionTextLocationModeENUM.Left)
                            { MinFontSize = 40 });
                        }


                    }
                    //钢筋横向标注尺寸 部分1
                    {
                        // All horizontal 1G hooping dimensions in this block share the elevation y
                        // = Cube.ZLength_Start + Sleeve_Height_Left - Sleeve_Depth_L2_Left +
                        // RebarV_2ZaL_LengthTop_Left. For example, 0 + 300 - 100 + 50 = 250.
                        double y = Cube.ZLength_Start + Sleeve_Height_Left - Sleeve_Depth_L2_Left + RebarV_2ZaL_LengthTop_Left;
                        // interval is the fourth argument for every dimension in this block,
                        // including the left and right end groups.
                        double interval = 0.5;
                        // The centre hoopings are read once and then indexed with ElementAt.
                        // Element 0 is measured from Width_Left (a1), and the last element is
                        // measured to Cube.XLength_End - Width_Right (a2).
                        IEnumerable<IBeePCChild_Hooping_Wall> Rebars9 = GetHoopingVs_1G_Center();

                        // count drives the three gap cases below: exactly 2, more than 2, and more
                        // than 3.
                        int count = Rebars9.Count();
                        // With no centre hoopings, the a1, a2 and gap dimensions are all skipped,
                        // but the left and right end groups below can still be added.
                        if (count > 0)
                        {

                            // a2 runs from the last hooping to Cube.XLength_End - Width_Right,
                            // which is a Cube-relative point. a1 below uses the bare Width_Left
                            // instead.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Rebars9.ElementAt(count - 1).Min.X, 0, y),
                                    new XYZ(Cube.XLength_End - Width_Right, 0, y),
                                    interval, HoopingV_1G_a2Property, HoopingV_1G_a2, DimensionTextLocationModeENUM.Top)
                                    );

                            //最边上间距尺寸

                            if (count == 2)
                            {
                                // With two hoopings there is one gap, valued as Width_Holes -
                                // Hole_X1 - Hole_X2 - a1 - a2 rather than measured from the
                                // points.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Rebars9.ElementAt(count - 1).Min.X, 0, y),
                                        new XYZ(Rebars9.ElementAt(0).Min.X, 0, y),
                                        interval, RevitParamProperty.Register_Double(), (Width_Holes - Hole_X1 - Hole_X2 - HoopingV_1G_a1 - HoopingV_1G_a2), DimensionTextLocationModeENUM.Top)
                                      );
                            }
                            else if (count > 2)
                            {
                                // With three or more, the two gaps next to the last element share
                                // temp: half of what remains after a1, a2 and count - 3 regular
                                // spacings. For example, Width_Holes 2000, a1 100, a2 100, count 5
                                // and Space 400 give temp = (2000 - 200 - 800) / 2 = 500.
                                double temp = (Width_Holes - HoopingV_1G_a1 - HoopingV_1G_a2 - (count - 3) * HoopingV_1G_Space) / 2;

                                // The first temp gap links the last element to the one before it.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Rebars9.ElementAt(count - 1).Min.X, 0, y),
                                        new XYZ(Rebars9.ElementAt(count - 2).Min.X, 0, y),
                                        interval, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Top)
                                      );
                                // The second temp gap links elements count - 2 and count - 3. Both
                                // gaps carry the same computed value, not their measured lengths.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Rebars9.ElementAt(count - 2).Min.X, 0, y),
                                        new XYZ(Rebars9.ElementAt(count - 3).Min.X, 0, y),
                                        interval, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Top)
                                      );


                                // The remaining run from element count - 3 back to element 0
                                // becomes one dimension covering count - 3 regular spacings.
                                if (count > 3)
                                {
                                    // The prefix and suffix appear only when the run has more than
                                    // one spacing. Count 5 with Space 400 shows "2x" and "=800";
                                    // count 4 shows the single spacing without them.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 3).Min.X, 0, y),
                                            new XYZ(Rebars9.ElementAt(0).Min.X, 0, y),
                                            interval, HoopingV_1G_SpaceProperty, HoopingV_1G_Space, DimensionTextLocationModeENUM.Top)
                                        { Prefix = ((count - 3) > 1) ? ((count - 3) + "x") : "", Suffix = ((count - 3) > 1) ? ("=" + ((count - 3) * HoopingV_1G_Space)) : "" }

                                          );
                                }
                            }

                            // a1 is measured from X = Width_Left, not Cube.XLength_Start +
                            // Width_Left, to the first hooping.
                            list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left, 0, y),
                                        new XYZ(Rebars9.ElementAt(0).Min.X, 0, y),
                                        interval, HoopingV_1G_a1Property, HoopingV_1G_a1, DimensionTextLocationModeENUM.Top)
                                    );
                        }
                        //左侧末尾
                        if (HoopingV_1G_Left_IsVisible == 1)
                        {
                            // Left end group: the edge distance runs leftward from Width_Left,
                            // then one dimension spans all HoopingV_1G_Left_Count - 1 spacings
                            // beyond it.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Width_Left, 0, y),
                                    new XYZ(Width_Left - HoopingV_1G_Left_Distance_ToEdge, 0, y),
                                    interval, HoopingV_1G_Left_Distance_ToEdgeProperty, HoopingV_1G_Left_Distance_ToEdge, DimensionTextLocationModeENUM.Top)
                                  );
                            // This prefix and suffix use "*" rather than the "x" of the centre
                            // runs, and appear only for counts above 2. Count 4 with Space 150
                            // spans 450 and shows "3*" and "=450". A count of 1 makes both points
                            // equal.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Width_Left - HoopingV_1G_Left_Distance_ToEdge - HoopingV_1G_Left_Space * (HoopingV_1G_Left_Count - 1), 0, y),
                                    new XYZ(Width_Left - HoopingV_1G_Left_Distance_ToEdge, 0, y),
                                    interval, HoopingV_1G_Left_SpaceProperty, HoopingV_1G_Left_Space, DimensionTextLocationModeENUM.Top)
                                { Prefix = (HoopingV_1G_Left_Count <= 2) ? "" : (HoopingV_1G_Left_Count - 1) + "*", Suffix = (HoopingV_1G_Left_Count <= 2) ? "" : "=" + (HoopingV_1G_Left_Space * (HoopingV_1G_Left_Count - 1)) }

                                  );
                        }
                        //右侧末尾
                        if (HoopingV_1G_Right_IsVisible == 1)
                        {
                            // The right end group mirrors the left, starting at Width_Left +
                            // Width_Holes and extending rightward by the edge distance and then
                            // the spacings.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Width_Left + Width_Holes, 0, y),
                                    new XYZ(Width_Left + Width_Holes + HoopingV_1G_Right_Distance_ToEdge, 0, y),
                                    interval, HoopingV_1G_Right_Distance_ToEdgeProperty, HoopingV_1G_Right_Distance_ToEdge, DimensionTextLocationModeENUM.Top)
                                  );
                            // The grouped right span is written from its far end back to
                            // Width_Left + Width_Holes + HoopingV_1G_Right_Distance_ToEdge, with
                            // the same "*" label rule as the left.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Width_Left + Width_Holes + HoopingV_1G_Right_Distance_ToEdge + HoopingV_1G_Right_Space * (HoopingV_1G_Right_Count - 1), 0, y),
                                    new XYZ(Width_Left + Width_Holes + HoopingV_1G_Right_Distance_ToEdge, 0, y),
                                    interval, HoopingV_1G_Right_SpaceProperty, HoopingV_1G_Right_Space, DimensionTextLocationModeENUM.Top)
                                { Prefix = (HoopingV_1G_Right_Count <= 2) ? "" : (HoopingV_1G_Right_Count - 1) + "*", Suffix = (HoopingV_1G_Right_Count <= 2) ? "" : "=" + (HoopingV_1G_Right_Space * (HoopingV_1G_Right_Count - 1)) }
                                  );
                        }
                    }//钢筋横向标注尺寸 部分1				
                    //【竖直方向标注】
                    //含竖直数值
                    {
                        //外伸一半
                        IEnumerable<IBeePCChild_Rebar> rs = this.GetRebarHs_3g_Left(0);
                        // The last rebar of GetRebarHs_3g_Left(0) is used only for its XYZ1.Z, so
                        // the out-length dimension is drawn at that rebar's height. An empty set
                        // adds nothing.
                        if (rs.Count() > 0)
                        {
                            // The last element is taken with ElementAt(Count() - 1), which needs
                            // the non-empty check just made.
                            double z = rs.ElementAt(rs.Count() - 1).BeePCLine.XYZ1.Z;
                            // This dimension spans from Width_Left - RebarH_3gLeft_OutLength_Left
                            // to Width_Left, with a fourth argument of 0.1.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Width_Left - RebarH_3gLeft_OutLength_Left, 0, z),
                                    new XYZ(Width_Left, 0, z),
                                    0.1, RebarH_3gLeft_OutLength_LeftProperty, RebarH_3gLeft_OutLength_Left, DimensionTextLocationModeENUM.Top)
                                  );
                        }

                        //外伸一半
                        rs = this.GetRebarHs_3g_Right(0);
                        // Right counterpart, drawn at the height of the last right rebar when the
                        // set is non-empty.
                        if (rs.Count() > 0)
                        {
                            double z = rs.ElementAt(rs.Count() - 1).BeePCLine.XYZ1.Z;
                            // It spans from Width_Wall - Width_Right +
                            // RebarH_3gRight_OutLength_Right back to Width_Wall - Width_Right.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Width_Wall - Width_Right + RebarH_3gRight_OutLength_Right, 0, z),
                                    new XYZ(Width_Wall - Width_Right, 0, z),
                                    0.1, RebarH_3gRight_OutLength_RightProperty, RebarH_3gRight_OutLength_Right, DimensionTextLocationModeENUM.Top)
                                  );
                        }
                    }
                    //钢筋横向标注尺寸 部分2				
                    {
                        // d11 is the fourth argument for the bottom rebar chains, and d2 for the
                        // bracketed spacing labels. This d2 (0.4) is separate from the 0.3 locals
                        // of the same name in outline mode and in the vertical block.
                        double d11 = 0.2;
                        double d2 = 0.4;
                        //左部分
                        if (LeftPartChecked == 1)
                        {
                            //-横向钢筋 部分1
                            if (!Width_Left.IsAlmostEqualTo(0) && RebarV_3a_Edge_IsVisible_Left == 1)
                            {
                                // The full left breakdown runs only when Width_Left is not roughly
                                // zero and RebarV_3a_Edge_IsVisible_Left is 1; otherwise the
                                // shorter variant further down is used. It starts with the edge
                                // distance leftward from Width_Left.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left, 0, Cube.ZLength_Start),
                                        new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left, 0, Cube.ZLength_Start),
                                        d11, RebarV_2ZaL_Distance_ToEdge_LeftProperty, RebarV_2ZaL_Distance_ToEdge_Left)
                                      );
                                // This adds RebarV_2ZaL_Count_Left - 1 spacing dimensions stepping
                                // leftward. Width_Left 800, ToEdge 50, Space 200 and Count 3 give
                                // 750–550 and 550–350, after the edge dimension 800–750.
                                for (int i = 0; i < RebarV_2ZaL_Count_Left - 1; i++)
                                {
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (i), 0, Cube.ZLength_Start),
                                            new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (i + 1), 0, Cube.ZLength_Start),
                                            d11, RebarV_2ZaL_Space_LeftProperty, RebarV_2ZaL_Space_Left)
                                          );
                                }
                                // RebarVs_X_Left holds the X positions chained here. Its first and
                                // last entries also give the midpoint for the bracketed spacing
                                // label added at the end of this branch.
                                List<double> xs = this.RebarVs_X_Left;
                                // Each pass links xs[i] to the next entry, except the last pass,
                                // which links to the end of the 2ZaL run.
                                for (int i = 0; i < xs.Count; i++)
                                {
                                    // The last index has no next position, so its dimension goes
                                    // to Width_Left - ToEdge - Space·(Count - 1), which is 350 in
                                    // the example above, and is valued as that point minus xs[i].
                                    if (i == xs.Count - 1)
                                    {
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(xs[i], 0, Cube.ZLength_Start),
                                                new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (RebarV_2ZaL_Count_Left - 1), 0, Cube.ZLength_Start),
                                                d11, RevitParamProperty.Register_Double(), Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (RebarV_2ZaL_Count_Left - 1) - xs[i])
                                              );
                                    }
                                    else
                                    {
                                        // Consecutive positions are valued by their actual
                                        // difference xs[i + 1] - xs[i] and get unnamed properties.
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(xs[i], 0, Cube.ZLength_Start),
                                                new XYZ(xs[i + 1], 0, Cube.ZLength_Start),
                                                d11, RevitParamProperty.Register_Double(), xs[i + 1] - xs[i])
                                              );
                                    }

                                }
                                //距离梁端距离
                                if (RebarV_2ZbL_IsVisible_Left == 1)
                                {
                                    // When 2ZbL is visible, the distance to it spans from
                                    // RebarV_2ZbL_Distance_ToLeft_Left +
                                    // RebarV_2ZaL_Distance_To2Zbl_Left back to
                                    // RebarV_2ZbL_Distance_ToLeft_Left.
                                    list.Add(
                                      new BeePCChildEnt_Dimension(this, new XYZ(RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left, 0, Cube.ZLength_Start), new XYZ(RebarV_2ZbL_Distance_ToLeft_Left, 0, Cube.ZLength_Start),
                                          d11, RebarV_2ZaL_Distance_To2Zbl_LeftProperty, RebarV_2ZaL_Distance_To2Zbl_Left)
                                        );
                                }
                                else
                                {
                                    // Without 2ZbL, the no2zbl distance is measured from
                                    // Cube.XLength_Start instead and passes its name explicitly.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start + RebarV_2ZaL_Distance_To2Zbl_Left_no2zbl, 0, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, 0, Cube.ZLength_Start),
                                    d11, RevitParamProperty.Register_Double("RebarV_2ZaL_Distance_To2Zbl_Left_no2zbl"), RebarV_2ZaL_Distance_To2Zbl_Left_no2zbl)
                                  );
                                }
                                // With 2ZbL visible, the end distance from X = 0 to
                                // RebarV_2ZbL_Distance_ToLeft_Left is added with MinFontSize 40.
                                // The layer dimension that follows runs from 0 to
                                // -HoopingH_b2_Left and passes its name only when
                                // HoopingH_OutType_Left is 4.
                                if (RebarV_2ZbL_IsVisible_Left == 1)
                                {
                                    //-距离端尺寸
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(0, 0, Cube.ZLength_Start), new XYZ(RebarV_2ZbL_Distance_ToLeft_Left, 0, Cube.ZLength_Start),
                                               d11, RebarV_2ZbL_Distance_ToLeft_LeftProperty, RebarV_2ZbL_Distance_ToLeft_Left) { MinFontSize = 40 }
                                      );
                                }
                                //左边钢筋层间尺寸
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(0, 0, Cube.ZLength_Start),
                                        new XYZ(-HoopingH_b2_Left, 0, Cube.ZLength_Start),
                                        d11, RevitParamProperty.Register_Double(HoopingH_OutType_Left != 4 ? null : "HoopingH_b2_Left"), HoopingH_b2_Left)
                                  );

                                //横向钢筋间距
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ((xs[xs.Count - 1] + xs[0]) / 2, 0, Cube.ZLength_Start),
                                        new XYZ((xs[xs.Count - 1] + xs[0]) / 2, 0, Cube.ZLength_Start),
                                        d2, RebarV_Space_LeftProperty, RebarV_Space_Left, DimensionTextLocationModeENUM.Bottom)
                                    { Prefix = "(", Suffix = ")" }
                                  );
                            }
                            else//-横向钢筋 部分2
                            {
                                //-横向钢筋 部分1
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left, 0, Cube.ZLength_Start),
                                        new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left, 0, Cube.ZLength_Start),
                                        d11, RebarV_2ZaL_Distance_ToEdge_LeftProperty, RebarV_2ZaL_Distance_ToEdge_Left)
                                      );
                                // Short left variant: it uses the same edge distance and leftward
                                // 2ZaL spacings as the full one, but has no RebarVs_X_Left chain,
                                // no bracketed label and no no2zbl distance.
                                for (int i = 0; i < RebarV_2ZaL_Count_Left - 1; i++)
                                {
                                    // These spacing points match the full variant's, so both
                                    // variants end the 2ZaL run at the same X.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (i), 0, Cube.ZLength_Start),
                                            new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (i + 1), 0, Cube.ZLength_Start),
                                            d11, RebarV_2ZaL_Space_LeftProperty, RebarV_2ZaL_Space_Left)
                                          );
                                }
                                // Without 2ZbL, a single dimension covers X = 0 to the end of the
                                // 2ZaL run, valued Width_Left - (Count - 1)·Space - ToEdge. The
                                // earlier example gives 800 - 400 - 50 = 350.
                                if (RebarV_2ZbL_IsVisible_Left == 0)
                                {
                                    //左边钢筋层间尺寸
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, 0, Cube.ZLength_Start),
                                            new XYZ(Width_Left - (RebarV_2ZaL_Count_Left - 1) * RebarV_2ZaL_Space_Left - RebarV_2ZaL_Distance_ToEdge_Left, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), Width_Left - (RebarV_2ZaL_Count_Left - 1) * RebarV_2ZaL_Space_Left - RebarV_2ZaL_Distance_ToEdge_Left)
                                      );
                                }
                                else
                                {
                                    //-距离端尺寸
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(0, 0, Cube.ZLength_Start), new XYZ(RebarV_2ZbL_Distance_ToLeft_Left, 0, Cube.ZLength_Start),
                                                d11, RebarV_2ZbL_Distance_ToLeft_LeftProperty, RebarV_2ZbL_Distance_ToLeft_Left)
                                      );

                                    // With 2ZbL, the span is split: first the end distance, then a
                                    // dimension from RebarV_2ZbL_Distance_ToLeft_Left to the end
                                    // of the 2ZaL run, valued as their difference. This end
                                    // distance sets no MinFontSize.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(RebarV_2ZbL_Distance_ToLeft_Left, 0, Cube.ZLength_Start), new XYZ(Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (RebarV_2ZaL_Count_Left - 1), 0, Cube.ZLength_Start),
                                                d11, RevitParamProperty.Register_Double(), Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - RebarV_2ZaL_Space_Left * (RebarV_2ZaL_Count_Left - 1) - RebarV_2ZbL_Distance_ToLeft_Left)
                                      );
                                }
                                //左边钢筋层间尺寸控制在左边墙体内
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(0, 0, Cube.ZLength_Start),
                                        new XYZ(-HoopingH_b2_Left, 0, Cube.ZLength_Start),
                                        d11, RevitParamProperty.Register_Double(HoopingH_OutType_Left != 4 ? null : "HoopingH_b2_Left"), HoopingH_b2_Left)
                                  );
                            }
                        }
                        //右侧
                        if (RightPartChecked == 1)
                        {
                            if (!Width_Right.IsAlmostEqualTo(0) && RebarV_3a_Edge_IsVisible_Right == 1)
                            {
                                // The full right breakdown mirrors the left, with the edge
                                // distance rightward from Width_Left + Width_Holes. It runs under
                                // the same two conditions, using Width_Right and the right-side
                                // flag.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Width_Holes, 0, Cube.ZLength_Start),
                                        new XYZ(Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right, 0, Cube.ZLength_Start),
                                        d11, RebarV_2ZaL_Distance_ToEdge_RightProperty, RebarV_2ZaL_Distance_ToEdge_Right)
                                      );
                                // This adds RebarV_2ZaL_Count_Right - 1 spacings. Their last point
                                // is Width_Left + Width_Holes + ToEdge + Space·(Count - 1).
                                for (int i = 0; i < RebarV_2ZaL_Count_Right - 1; i++)
                                {
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right + RebarV_2ZaL_Space_Right * (i), 0, Cube.ZLength_Start),
                                            new XYZ(Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right + RebarV_2ZaL_Space_Right * (i + 1), 0, Cube.ZLength_Start),
                                            d11, RebarV_2ZaL_Space_RightProperty, RebarV_2ZaL_Space_Right));
                                }

                                #region 钢筋横向标注尺寸 部分2右侧下标注 - 末尾标注
                                // RebarVs_X_Right feeds both the chain below and the midpoint of
                                // the bracketed right-side label.
                                List<double> xs = this.RebarVs_X_Right;
                                // The loop starts at -1, so the first pass links xs[0] to the end
                                // of the 2ZaL run and later passes link consecutive entries. It
                                // stops at Count - 2, so every entry is used once as an end point.
                                for (int i = -1; i < xs.Count - 1; i++)
                                {
                                    if (i == -1)
                                    {
                                        // The -1 pass is valued as xs[0] minus the end of the 2ZaL
                                        // run.
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(xs[i + 1], 0, Cube.ZLength_Start),
                                                new XYZ(Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right + RebarV_2ZaL_Space_Right * (RebarV_2ZaL_Count_Right - 1), 0, Cube.ZLength_Start),
                                                d11, RevitParamProperty.Register_Double(), xs[i + 1] - (Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right + RebarV_2ZaL_Space_Right * (RebarV_2ZaL_Count_Right - 1))));
                                    }
                                    else
                                    {
                                        // Pairs after the first are valued by their measured
                                        // difference, as on the left.
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(xs[i], 0, Cube.ZLength_Start),
                                                new XYZ(xs[i + 1], 0, Cube.ZLength_Start),
                                                d11, RevitParamProperty.Register_Double(), xs[i + 1] - xs[i]));
                                    }
                                }
                                #endregion
                                //距离梁端距离
                                if (RebarV_2ZbL_IsVisible_Right == 1)
                                {
                                    // With 2ZbL visible, the distance to it runs inward from
                                    // Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right by
                                    // RebarV_2ZaL_Distance_To2Zbl_Right.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right, 0, Cube.ZLength_Start), new XYZ(Width_Wall - RebarV_2ZaL_Distance_To2Zbl_Right - RebarV_2ZbL_Distance_ToLeft_Right, 0, Cube.ZLength_Start),
                                      d11, RebarV_2ZaL_Distance_To2Zbl_RightProperty, RebarV_2ZaL_Distance_To2Zbl_Right)
                                    );
                                }
                                else
                                {
                                    // Without 2ZbL, the no2zbl distance runs leftward from
                                    // Cube.XLength_End.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_End, 0, Cube.ZLength_Start), new XYZ(Cube.XLength_End - RebarV_2ZaL_Distance_To2Zbl_Right_no2zbl, 0, Cube.ZLength_Start),
                                      d11, RevitParamProperty.Register_Double("RebarV_2ZaL_Distance_To2Zbl_Right_no2zbl"), RebarV_2ZaL_Distance_To2Zbl_Right_no2zbl)
                                    );
                                }
                                // The right end distance runs from Width_Wall back by
                                // RebarV_2ZbL_Distance_ToLeft_Right, with MinFontSize 40, and only
                                // when 2ZbL is visible. The layer dimension that follows reaches
                                // Width_Wall + HoopingH_b2_Right and passes its name only when
                                // HoopingH_OutType_Right is 4.
                                if (RebarV_2ZbL_IsVisible_Right == 1)
                                {
                                    //-距离端尺寸
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall, 0, Cube.ZLength_Start), new XYZ(Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right, 0, Cube.ZLength_Start),
                                              d11, RebarV_2ZbL_Distance_ToLeft_RightProperty, RebarV_2ZbL_Distance_ToLeft_Right) { MinFontSize = 40 }
                                      );
                                }
                                //右边钢筋层间尺寸
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Wall, 0, Cube.ZLength_Start),
                                        new XYZ(Width_Wall + HoopingH_b2_Right, 0, Cube.ZLength_Start),
                                        d11, RevitParamProperty.Register_Double(HoopingH_OutType_Right != 4 ? null : "HoopingH_b2_Right"), HoopingH_b2_Right)
                                  );

                                //横向钢筋层间尺寸
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ((xs[xs.Count - 1] + xs[0]) / 2, 0, Cube.ZLength_Start),
                                        new XYZ((xs[xs.Count - 1] + xs[0]) / 2, 0, Cube.ZLength_Start),
                                        d2, RebarV_Space_RightProperty, RebarV_Space_Right, DimensionTextLocationModeENUM.Bottom)
                                    { Prefix = "(", Suffix = ")" }
                                  );

                            }
                            else
                            {
                                // Short right variant, mirroring the short left one.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Width_Holes, 0, Cube.ZLength_Start),
                                        new XYZ(Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right, 0, Cube.ZLength_Start),
                                        d11, RebarV_2ZaL_Distance_ToEdge_RightProperty, RebarV_2ZaL_Distance_ToEdge_Right)
                                      );
                                // The spacings step rightward from Width_Left + Width_Holes +
                                // ToEdge.
                                for (int i = 0; i < RebarV_2ZaL_Count_Right - 1; i++)
                                {
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right + RebarV_2ZaL_Space_Right * (i), 0, Cube.ZLength_Start),
                                            new XYZ(Width_Left + Width_Holes + RebarV_2ZaL_Distance_ToEdge_Right + RebarV_2ZaL_Space_Right * (i + 1), 0, Cube.ZLength_Start),
                                            d11, RebarV_2ZaL_Space_RightProperty, RebarV_2ZaL_Space_Right)
                                          );
                                }
                                // Without 2ZbL, one dimension spans from Cube.XLength_End to
                                // Cube.XLength_End - Width_Right + (Count - 1)·Space + ToEdge,
                                // valued Width_Right - (Count - 1)·Space - ToEdge.
                                if (RebarV_2ZbL_IsVisible_Right == 0)
                                {
                                    //右边钢筋层间尺寸
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Cube.XLength_End, 0, Cube.ZLength_Start),
                                            new XYZ(Cube.XLength_End - Width_Right + (RebarV_2ZaL_Count_Right - 1) * RebarV_2ZaL_Space_Right + RebarV_2ZaL_Distance_ToEdge_Right, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), Width_Right - (RebarV_2ZaL_Count_Right - 1) * RebarV_2ZaL_Space_Right - RebarV_2ZaL_Distance_ToEdge_Right)
                                      );
                                }
                                else
                                {
                                    //-距离端尺寸
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall, 0, Cube.ZLength_Start), new XYZ(Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right, 0, Cube.ZLength_Start),
                                                d11, RebarV_2ZbL_Distance_ToLeft_RightProperty, RebarV_2ZbL_Distance_ToLeft_Right)
                                      );

                                    // With 2ZbL, the span starts at Width_Wall -
                                    // RebarV_2ZbL_Distance_ToLeft_Right and ends at the end of the
                                    // 2ZaL run. It is valued as Width_Right minus the run length
                                    // minus that end distance.
                                    list.Add(
                                      new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right, 0, Cube.ZLength_Start), new XYZ(Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + RebarV_2ZaL_Space_Right * (RebarV_2ZaL_Count_Right - 1), 0, Cube.ZLength_Start),
                                              d11, RevitParamProperty.Register_Double(), Width_Right - RebarV_2ZaL_Distance_ToEdge_Right - RebarV_2ZaL_Space_Right * (RebarV_2ZaL_Count_Right - 1) - RebarV_2ZbL_Distance_ToLeft_Right)
                                    );
                                }
                                //右边钢筋层间尺寸
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Wall, 0, Cube.ZLength_Start),
                                        new XYZ(Width_Wall + HoopingH_b2_Right, 0, Cube.ZLength_Start),
                                        d11, RevitParamProperty.Register_Double(HoopingH_OutType_Right != 4 ? null : "HoopingH_b2_Right"), HoopingH_b2_Right)
                                  );

                            }

                        }

                        #region //钢筋横向标注尺寸 部分3 - 墙中间竖筋
                        // Centre vertical rebars are dimensioned per segment (Hole_X1, left hole,
                        // centre, right hole, Hole_X2), each only when that segment's width is not
                        // roughly zero. In the Hole_X1 segment the last rebar is measured from
                        // Width_Left (a2) and rebar 0 from Width_Left + Hole_X1 (a1).
                        if (!Hole_X1.IsAlmostEqualTo(0))
                        {
                            // Positions come from each rebar's BeePCLine.XYZ1.X, read through
                            // ElementAt.
                            IEnumerable<IBeePCChild_RebarV_Wall> Rebars9 = this.GetRebarVs_3d_Left(1);
                            int count = Rebars9.Count();
                            {
                                //中间线
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RebarV_3da2_LeftProperty, RebarV_3da2_Left, DimensionTextLocationModeENUM.Bottom)
                                      );

                                // The gap rules match the centre hoopings. Count 2 gives one gap
                                // valued Hole_X1 - a1 - a2; more than 2 gives two equal temp gaps
                                // and one grouped run.
                                if (count == 2)
                                {
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), Hole_X1 - RebarV_3da1_Left - RebarV_3da2_Left)
                                          );
                                }
                                else if (count > 2)
                                {
                                    // For example, Hole_X1 1200, a1 100, a2 100, count 4 and
                                    // RebarV_3d_Space 300 give temp = (1200 - 200 - 300) / 2 =
                                    // 350, and the grouped run of one spacing gets no prefix.
                                    double temp = (Hole_X1 - RebarV_3da1_Left - RebarV_3da2_Left - (count - 3) * RebarV_3d_Space) / 2;

                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Bottom)
                                          );
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Bottom)
                                          );

                                    // The grouped run from rebar count - 3 to rebar 0 is added
                                    // only with four or more rebars.
                                    if (count > 3)
                                    {
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                d11, RebarV_3d_SpaceProperty, RebarV_3d_Space, DimensionTextLocationModeENUM.Bottom)
                                            { Prefix = ((count - 3) > 1) ? ((count - 3) + "x") : "", Suffix = ((count - 3) > 1) ? ("=" + ((count - 3) * RebarV_3d_Space)) : "" }

                                              );
                                    }
                                }

                                // a1 runs from the segment's right edge, Width_Left + Hole_X1, to
                                // rebar 0.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Hole_X1, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RebarV_3da1_LeftProperty, RebarV_3da1_Left, DimensionTextLocationModeENUM.Bottom)
                                    );

                                // This is a zero-length dimension at the midpoint between the
                                // first and last rebar. It uses the larger d2 argument and wraps
                                // the spacing value in parentheses.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        d2, RebarV_3d_SpaceProperty, RebarV_3d_Space, DimensionTextLocationModeENUM.Bottom)
                                { Prefix = "(", Suffix = ")" }
                                  );
                            }
                        }
                        #region 中间钢筋左侧
                        // Left hole segment: the last rebar is measured from the right edge
                        // Width_Left + Hole_X1 + Hole_Width_Left (a2), and rebar 0 from the left
                        // edge Width_Left + Hole_X1 (a1).
                        if (!Hole_Width_Left.IsAlmostEqualTo(0))
                        {
                            IEnumerable<IBeePCChild_RebarV_Wall> Rebars9 = this.GetRebarVs_3c_Left(1);
                            int count = Rebars9.Count();
                            // An empty set skips every dimension of this segment.
                            if (count > 0)
                            {
                                //中间线
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Hole_X1 + Hole_Width_Left, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RebarV_3ca2_LeftProperty, RebarV_3ca2_Left, DimensionTextLocationModeENUM.Bottom)
                                      );

                                // With two rebars, the single gap is valued as Hole_Width_Left -
                                // a1 - a2.
                                if (count == 2)
                                {
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), Hole_Width_Left - RebarV_3ca1_Left - RebarV_3ca2_Left)
                                          );
                                }
                                else if (count > 2)
                                {
                                    // As in the neighbouring blocks, this branch runs only with
                                    // count > 2.
                                    double temp = (Hole_Width_Left - RebarV_3ca1_Left - RebarV_3ca2_Left - (count - 3) * RebarV_3c_Space_Left) / 2;

                                    // These two temp gaps use the constructor form without a text
                                    // location argument.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp)
                                          );
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp)
                                          );

                                    // The grouped run uses RebarV_3c_Space_Left for its count - 3
                                    // label.
                                    if (count > 3)
                                    {
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                d11, RebarV_3c_Space_LeftProperty, RebarV_3c_Space_Left, DimensionTextLocationModeENUM.Bottom)
                                            { Prefix = ((count - 3) > 1) ? ((count - 3) + "x") : "", Suffix = ((count - 3) > 1) ? ("=" + ((count - 3) * RebarV_3c_Space_Left)) : "" }

                                              );
                                    }
                                }

                                // a1 runs from the left edge, Width_Left + Hole_X1, to rebar 0.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Hole_X1, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RebarV_3ca1_LeftProperty, RebarV_3ca1_Left, DimensionTextLocationModeENUM.Bottom)
                                    );

                                // The bracketed midpoint label carries RebarV_3c_Space_Left.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        d2, RebarV_3c_Space_LeftProperty, RebarV_3c_Space_Left, DimensionTextLocationModeENUM.Bottom)
                                { Prefix = "(", Suffix = ")" }
                                  );
                            }
                        }
                        #endregion
                        // Centre segment: its edges are Width_Left + Hole_X1 + Hole_Width_Left and
                        // that value plus Hole_Width_Center. It uses RebarV_3da1, RebarV_3da2 and
                        // RebarV_3d_Space, the same spacing as the Hole_X1 and Hole_X2 segments.
                        if (!Hole_Width_Center.IsAlmostEqualTo(0))
                        {
                            IEnumerable<IBeePCChild_RebarV_Wall> Rebars9 = this.GetRebarVs_3d_Center(1);
                            int count = Rebars9.Count();
                            // An empty centre set skips every dimension of this segment.
                            if (count > 0)
                            {
                                //中间线
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RebarV_3da2Property, RebarV_3da2, DimensionTextLocationModeENUM.Bottom)
                                      );

                                if (count == 2)
                                {
                                    // With two rebars, the gap is valued Hole_Width_Center -
                                    // RebarV_3da1 - RebarV_3da2.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), Hole_Width_Center - RebarV_3da1 - RebarV_3da2)
                                          );
                                }
                                else if (count > 2)
                                {
                                    // For example, Hole_Width_Center 1000, with a1 and a2 both 100
                                    // and count 3, gives temp = (1000 - 200 - 0) / 2 = 400, and no
                                    // grouped run is added.
                                    double temp = (Hole_Width_Center - RebarV_3da1 - RebarV_3da2 - (count - 3) * RebarV_3d_Space) / 2;
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Bottom)
                                          );
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Bottom)
                                          );
                                    if (count > 3)
                                    {
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                d11, RebarV_3d_SpaceProperty, RebarV_3d_Space, DimensionTextLocationModeENUM.Bottom)
                                            { Prefix = ((count - 3) > 1) ? ((count - 3) + "x") : "", Suffix = ((count - 3) > 1) ? ("=" + ((count - 3) * RebarV_3d_Space)) : "" }

                                              );
                                    }
                                }

                                // a1 runs from the centre segment's left edge to rebar 0.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Hole_X1 + Hole_Width_Left, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RebarV_3da1Property, RebarV_3da1, DimensionTextLocationModeENUM.Bottom)
                                    );

                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        d2, RebarV_3d_SpaceProperty, RebarV_3d_Space, DimensionTextLocationModeENUM.Bottom)
                                { Prefix = "(", Suffix = ")" }
                                  );
                            }
                        }
                        // Right hole segment, measured from the right end: the last rebar from
                        // Cube.XLength_End - Width_Right - Hole_X2 (a2), and rebar 0 from that
                        // point minus Hole_Width_Right (a1).
                        if (!Hole_Width_Right.IsAlmostEqualTo(0))
                        {
                            IEnumerable<IBeePCChild_RebarV_Wall> Rebars9 = this.GetRebarVs_3c_Right(1);
                            int count = Rebars9.Count();
                            // An empty set skips this segment.
                            if (count > 0)
                            {
                                //中间线
                                list.Add(
                                     new BeePCChildEnt_Dimension(this,
                                         new XYZ(Cube.XLength_End - Width_Right - Hole_X2, 0, Cube.ZLength_Start),
                                         new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                         d11, RebarV_3ca2_RightProperty, RebarV_3ca2_Right, DimensionTextLocationModeENUM.Bottom)
                                       );
                                if (count == 2)
                                {
                                    // With two rebars, the gap is valued Hole_Width_Right - a1 -
                                    // a2.
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), Hole_Width_Right - RebarV_3ca1_Right - RebarV_3ca2_Right)
                                          );
                                }
                                else if (count > 2)
                                {
                                    // This segment's spacing is RebarV_3c_Space_Right. For
                                    // example, width 900, a1 and a2 both 150, count 5 and spacing
                                    // 150 give temp = (900 - 300 - 300) / 2 = 150, with the
                                    // grouped label "2x" and "=300".
                                    double temp = (Hole_Width_Right - RebarV_3ca1_Right - RebarV_3ca2_Right - (count - 3) * RebarV_3c_Space_Right) / 2;

                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp)
                                          );
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RevitParamProperty.Register_Double(), temp)
                                          );
                                    if (count > 3)
                                    {
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                                d11, RebarV_3c_Space_RightProperty, RebarV_3c_Space_Right, DimensionTextLocationModeENUM.Bottom)
                                            { Prefix = ((count - 3) > 1) ? ((count - 3) + "x") : "", Suffix = ((count - 3) > 1) ? ("=" + ((count - 3) * RebarV_3c_Space_Right)) : "" }

                                              );
                                    }
                                }

                                // a1 runs from Cube.XLength_End - Width_Right - Hole_X2 -
                                // Hole_Width_Right to rebar 0.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RebarV_3ca1_RightProperty, RebarV_3ca1_Right, DimensionTextLocationModeENUM.Bottom)
                                    );

                                // The bracketed midpoint label carries RebarV_3c_Space_Right.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                        d2, RebarV_3c_Space_RightProperty, RebarV_3c_Space_Right, DimensionTextLocationModeENUM.Bottom)
                                { Prefix = "(", Suffix = ")" }
                                  );
                            }
                        }
                        // Hole_X2 segment: the last rebar is measured from Cube.XLength_End -
                        // Width_Right (a2), and rebar 0 from Cube.XLength_End - Width_Right -
                        // Hole_X2 (a1).
                        if (!Hole_X2.IsAlmostEqualTo(0))
                        {
                            IEnumerable<IBeePCChild_RebarV_Wall> Rebars9 = this.GetRebarVs_3d_Right(1);
                            int count = Rebars9.Count();

                            //中间线
                            list.Add(
                            new BeePCChildEnt_Dimension(this,
                                new XYZ(Cube.XLength_End - Width_Right, 0, Cube.ZLength_Start),
                                new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                d11, RebarV_3da2_RightProperty, RebarV_3da2_Right, DimensionTextLocationModeENUM.Bottom)
                              );

                            if (count == 2)
                            {
                                // With two rebars, the gap is valued Hole_X2 - RebarV_3da1_Right -
                                // RebarV_3da2_Right.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RevitParamProperty.Register_Double(), Hole_X2 - RebarV_3da1_Right - RebarV_3da2_Right)
                                      );
                            }
                            else if (count > 2)
                            {
                                // temp uses the shared RebarV_3d_Space with the right-side a1 and
                                // a2.
                                double temp = (Hole_X2 - RebarV_3da1_Right - RebarV_3da2_Right - (count - 3) * RebarV_3d_Space) / 2;

                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RevitParamProperty.Register_Double(), temp)
                                );

                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                        d11, RevitParamProperty.Register_Double(), temp)
                                );


                                if (count > 3)
                                {
                                    list.Add(
                                        new BeePCChildEnt_Dimension(this,
                                            new XYZ(Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                            d11, RebarV_3d_SpaceProperty, RebarV_3d_Space, DimensionTextLocationModeENUM.Bottom)
                                        { Prefix = ((count - 3) > 1) ? ((count - 3) + "x") : "", Suffix = ((count - 3) > 1) ? ("=" + ((count - 3) * RebarV_3d_Space)) : "" }

                                          );
                                }
                            }

                            // a1 runs from the segment's left edge to rebar 0.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Cube.XLength_End - Width_Right - Hole_X2, 0, Cube.ZLength_Start),
                                    new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_Start),
                                    d11, RebarV_3da1_RightProperty, RebarV_3da1_Right, DimensionTextLocationModeENUM.Bottom)
                                );

                            // The bracketed midpoint label carries RebarV_3d_Space.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                    new XYZ((Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.X + Rebars9.ElementAt(0).BeePCLine.XYZ1.X) / 2, 0, Cube.ZLength_Start),
                                    d2, RebarV_3d_SpaceProperty, RebarV_3d_Space, DimensionTextLocationModeENUM.Bottom)
                            { Prefix = "(", Suffix = ")" }
                              );
                        }

                        #endregion
                    }
                    //钢筋横向标注尺寸 部分3 - 墙中间竖筋==========================================================================
                    //=============================================================================================================
                    {
                        #region//钢筋竖直标注尺寸 部分1
                        // Vertical rebar dimensions use d1 for the chains and d2 for the bracketed
                        // label.
                        double d1 = 0.2;
                        double d2 = 0.3;
                        // The 3e and 3f1 dimensions are added only when the left and right hole
                        // locations differ and the left hole width is not roughly zero.
                        if (!Hole_Location_Left.IsAlmostEqualTo(Hole_Location_Right) && !Hole_Width_Left.IsAlmostEqualTo(0))
                        {
                            //横向矩形块
                            if (!Hole_Location_Left.IsAlmostEqualTo(0) && this.RebarH_3e_IsVisible == 1)
                            {
                                // This is drawn at the left hole's left edge, downward from the
                                // left hole location by RebarH_3e_Location_Left. It is skipped
                                // when that location is roughly zero or RebarH_3e_IsVisible is not
                                // 1.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Hole_X1, 0, Cube.ZLength_Start + Hole_Location_Left),
                                        new XYZ(Width_Left + Hole_X1, 0, Cube.ZLength_Start + Hole_Location_Left - RebarH_3e_Location_Left),
                                        d1, RebarH_3e_Location_LeftProperty, RebarH_3e_Location_Left, DimensionTextLocationModeENUM.Left)
                                      );
                            }
                            //右边线刚性块	
                            if (!Hole_Location_Right.IsAlmostEqualTo(0) && this.RebarH_3e_IsVisible == 1)
                            {
                                // Right counterpart, drawn at the centre segment's right edge and
                                // downward from the right hole location.
                                list.Add(
                                    new BeePCChildEnt_Dimension(this,
                                        new XYZ(Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center, 0, Cube.ZLength_Start + Hole_Location_Right),
                                        new XYZ(Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center, 0, Cube.ZLength_Start + Hole_Location_Right - this.RebarH_3e_Location_Right),
                                        d1, RebarH_3e_Location_RightProperty, RebarH_3e_Location_Right, DimensionTextLocationModeENUM.Left)
                                      );
                            }
                            //左右尺寸及标注不同高度
                            if (IsDiffHeightOfHole)
                            {
                                // xHole is the right edge of the left hole when the left hole sits
                                // higher, and otherwise the right edge of the right hole. For
                                // example, locations 1500 and 900 pick Width_Left + Hole_X1 +
                                // Hole_Width_Left.
                                double xHole = (this.Hole_Location_Left.IsGreaterThan(this.Hole_Location_Right) ? (Width_Left + Hole_X1 + Hole_Width_Left) : (Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center + Hole_Width_Right));
                                // z is the lower of the two locations, so the chain starts at
                                // Cube.ZLength_Start + z and covers Hole_Height_diff upward.
                                double z = Math.Min(Hole_Location_Left, Hole_Location_Right);
                                {
                                    // The same gap rules as the horizontal segments apply
                                    // vertically, with text on the right.
                                    IEnumerable<IBeePCChild_RebarH_Wall> Rebars9 = this.GetRebarHs_3f1(1);
                                    int count = Rebars9.Count();
                                    // An empty 3f1 set adds nothing to this chain.
                                    if (count > 0)
                                    {
                                        // b2 runs from the lower hole level to the last rebar's Z.
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(xHole, 0, Cube.ZLength_Start + z),
                                                new XYZ(xHole, 0, Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.Z),
                                                d1, RebarH_3f1b2Property, RebarH_3f1b2, DimensionTextLocationModeENUM.Right)
                                              );
                                        if (count == 2)
                                        {
                                            // With two rebars, the gap is valued Hole_Height_diff
                                            // - b1 - b2.
                                            list.Add(
                                                new BeePCChildEnt_Dimension(this,
                                                    new XYZ(xHole, 0, Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.Z),
                                                    new XYZ(xHole, 0, Rebars9.ElementAt(0).BeePCLine.XYZ1.Z),
                                                    d1, RevitParamProperty.Register_Double(), Hole_Height_diff - RebarH_3f1b1 - RebarH_3f1b2, DimensionTextLocationModeENUM.Right)
                                                  );
                                        }
                                        else if (count > 2)
                                        {
                                            // For example, Hole_Height_diff 600, b1 and b2 both
                                            // 50, count 4 and RebarH_3f1_Space 100 give temp =
                                            // (600 - 100 - 100) / 2 = 200.
                                            double temp = (Hole_Height_diff - RebarH_3f1b1 - RebarH_3f1b2 - (count - 3) * RebarH_3f1_Space) / 2;
                                            list.Add(
                                                new BeePCChildEnt_Dimension(this,
                                                    new XYZ(xHole, 0, Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.Z),
                                                    new XYZ(xHole, 0, Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.Z),
                                                    d1, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Right)
                                                  );
                                            list.Add(
                                                new BeePCChildEnt_Dimension(this,
                                                    new XYZ(xHole, 0, Rebars9.ElementAt(count - 2).BeePCLine.XYZ1.Z),
                                                    new XYZ(xHole, 0, Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.Z),
                                                    d1, RevitParamProperty.Register_Double(), temp, DimensionTextLocationModeENUM.Right)
                                                  );

                                            if (count > 3)
                                            {
                                                // The grouped vertical run gets the count - 3 prefix
                                                // and suffix only when it holds more than one
                                                // spacing.
                                                list.Add(
                                                    new BeePCChildEnt_Dimension(this,
                                                        new XYZ(xHole, 0, Rebars9.ElementAt(count - 3).BeePCLine.XYZ1.Z),
                                                        new XYZ(xHole, 0, Rebars9.ElementAt(0).BeePCLine.XYZ1.Z),
                                                        d1, RebarH_3f1_SpaceProperty, RebarH_3f1_Space, DimensionTextLocationModeENUM.Right)
                                                    { Prefix = ((count - 3) > 1) ? ((count - 3) + "x") : "", Suffix = ((count - 3) > 1) ? ("=" + ((count - 3) * RebarH_3f1_Space)) : "" }

                                                      );
                                            }
                                        }

                                        // b1 runs from the top of the height difference,
                                        // Cube.ZLength_Start + z + Hole_Height_diff, to rebar 0.
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(xHole, 0, Cube.ZLength_Start + z + Hole_Height_diff),
                                                new XYZ(xHole, 0, Rebars9.ElementAt(0).BeePCLine.XYZ1.Z),
                                                d1, RebarH_3f1b1Property, RebarH_3f1b1, DimensionTextLocationModeENUM.Right)
                                            );

                                        // The bracketed spacing label sits at the vertical
                                        // midpoint between the first and last rebar.
                                        list.Add(
                                            new BeePCChildEnt_Dimension(this,
                                                new XYZ(xHole, 0, (Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.Z + Rebars9.ElementAt(0).BeePCLine.XYZ1.Z) / 2),
                                                new XYZ(xHole, 0, (Rebars9.ElementAt(count - 1).BeePCLine.XYZ1.Z + Rebars9.ElementAt(0).BeePCLine.XYZ1.Z) / 2),
                                                d2, RebarH_3f1_SpaceProperty, RebarH_3f1_Space, DimensionTextLocationModeENUM.Right)
                                        { Prefix = "(", Suffix = ")" }
                                          );
                                    }
                                }
                            }
                        }
                        #endregion
                        #region //钢筋竖直标注尺寸 部分2
                        // This is skipped only when Hole_X1, Hole_X2 and Hole_Width_Center are all
                        // roughly zero; any one nonzero segment adds the out-length dimension.
                        if (!(Hole_X1.IsAlmostEqualTo(0) && Hole_X2.IsAlmostEqualTo(0) && Hole_Width_Center.IsAlmostEqualTo(0)))
                        {
                            IEnumerable<IBeePCChild_RebarV_Wall> Rebars9 = this.GetRebarVs_3d();
                            // It is drawn at the X of the first rebar from GetRebarVs_3d(), upward
                            // from Cube.ZLength_End - BeamHeight by RebarV_3d_Length_Out. It has a
                            // 0.05 argument and LineBrush set to Brushes.Maroon.
                            list.Add(
                                new BeePCChildEnt_Dimension(this,
                                    new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, Cube.ZLength_End - BeamHeight),
                                    new XYZ(Rebars9.ElementAt(0).BeePCLine.XYZ1.X, 0, (Cube.ZLength_End - BeamHeight) + RebarV_3d_Length_Out),
                                    0.05, RevitParamProperty.Register_Double("RebarV_3d_Length_Out"), RebarV_3d_Length_Out, DimensionTextLocationModeENUM.Right) { LineBrush = Brushes.Maroon }
                                  );
                        }

                        #endregion
                    }
                }
            }
            // Both modes reach this point and return the list they filled.
            return list;
        }
    }
}
