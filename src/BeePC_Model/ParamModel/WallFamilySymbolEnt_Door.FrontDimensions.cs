/*
 * Builds the front-view dimension annotations for a wall panel with a door opening. It returns a
 * list of dimension objects whose endpoints are XYZ points in the panel's elevation plane: X runs
 * along the wall from 0 at the left edge, Z runs downward from 0 at the top to -Height_All at the
 * base, and Y is always 0. showMode 0 gives the general layout: a vertical height chain on the
 * left, width segments along the bottom edge, and a hoist spacing chain along the top chosen by
 * Hoist_Count. Any other showMode gives the reinforcement layout: stirrup heights on the left,
 * stirrup spacing across the door jambs, and vertical bar spacing along the bottom. In that layout
 * WallBodyType decides which sides are drawn.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_Model.CommonModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door
        : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region 获得某个视图中对应的所有尺寸标注
        /// <summary>
        /// 从前面看的标注
        /// </summary>
        /// <param name="showMode"></param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromFront(int showMode)
        {
            // Dimensions are appended in a fixed order and the list is returned unchanged, so
            // callers receive them in creation order. Each call builds a new list.
            List<IBeePCChild_Dimension> list = new List<IBeePCChild_Dimension>();

            // Only the value 0 selects the general layout. Every other value, including negatives,
            // falls through to the reinforcement branch.
            if (showMode == 0)//常规
            {
                //公共计算
                double dd_x1 = HoopingH_b2_Left + 100;
                // dd_x1 and dd_x2 are passed as absolute second distances
                // (IsDistance_Second_Percent = false). The overall-height dimension uses dd_x2,
                // which is 200 more than the dd_x1 shared by the segment dimensions, so it gets a
                // separate offset from that chain. Both values grow with HoopingH_b2_Left.
                double dd_x2 = HoopingH_b2_Left + 300;

                //横构件结算标注
                if (this.WallTopType == 0)
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(0, 0, RebarV_OutLength - Height_Floor),
                        0, RevitParamProperty.Register_Double(null, null, -100000, 100000),
                        RebarV_OutLength - Height_Floor, DimensionTextLocationModeENUM.Left) { IsDistance_Second_Percent = false, Distance_Second = dd_x1 });
                // Below the optional WallTopType 0 segment, the chain runs floor height, optional
                // modify height, wall above the door, door, then pedestal. The segments meet end
                // to end only when Height_All = Height_Floor + Height_Modify + Height_Wall +
                // Height_Pedestal. For example, with 200 + 0 + 2800 + 50 = 3050 and Height_Door
                // 2100, the above-door segment ends at -900 and the door segment starts at -3000
                // and ends at -900.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(0, 0, -Height_Floor),
                    0, Height_FloorProperty,
                    Height_Floor, DimensionTextLocationModeENUM.Left) { IsDistance_Second_Percent = false, Distance_Second = dd_x1 });

                // IsAlmostEqualTo(0) is a tolerance test, so a near-zero modify height adds no
                // segment. This is the only segment in the chain that sets MinFontSize 40.
                if (!Height_Modify.IsAlmostEqualTo(0))//有修正顶标高属性时
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_Floor), new XYZ(0, 0, -Height_Floor - Height_Modify),
                        0, Height_ModifyProperty,
                        Height_Modify, DimensionTextLocationModeENUM.Left) { IsDistance_Second_Percent = false, Distance_Second = dd_x1, MinFontSize = 40 });

                // Starts at -Height_Floor - Height_Modify whether or not the modify segment was
                // added, and spans Height_Wall - Height_Door downward. Like the WallTopType 0
                // segment, it passes a property registered with a null first argument instead of a
                // named ...Property.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_Floor - Height_Modify), new XYZ(0, 0, -Height_Floor - Height_Modify - (Height_Wall - Height_Door)),
                   0, RevitParamProperty.Register_Double(null, null, -100000, 100000),
                   Height_Wall - Height_Door, DimensionTextLocationModeENUM.Left) { IsDistance_Second_Percent = false, Distance_Second = dd_x1 });

                // Measured upward from the pedestal top, not downward from the previous segment.
                // Its placement therefore depends on Height_All and Height_Pedestal, not on the
                // segments above it.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All + Height_Pedestal), new XYZ(0, 0, -Height_All + Height_Pedestal + Height_Door),
                    0, Height_DoorProperty,
                    Height_Door, DimensionTextLocationModeENUM.Left) { IsDistance_Second_Percent = false, Distance_Second = dd_x1 });

                // Bottom segment of the chain, from the panel base at -Height_All up to the
                // pedestal top.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All), new XYZ(0, 0, -Height_All + Height_Pedestal),
                    0, Height_PedestalProperty,
                    Height_Pedestal, DimensionTextLocationModeENUM.Left) { IsDistance_Second_Percent = false, Distance_Second = dd_x1 });

                // Spans the full panel from 0 to -Height_All, using the larger dd_x2 offset.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(0, 0, -Height_All),
                    0, Height_AllProperty,
                    Height_All, DimensionTextLocationModeENUM.Left) { IsDistance_Second_Percent = false, Distance_Second = dd_x2 });

                // Width chain along the bottom edge at z = -Height_All, with offset 0.3 and text
                // below. WallBodyType 6 drops the Width_Left piece and WallBodyType 5 drops the
                // Width_Right piece.
                double zd_distance = 0.3;

                //上部尺寸标注
                if (this.WallBodyType != 6)
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All), new XYZ(Width_Left, 0, -Height_All),
                    zd_distance, Width_LeftProperty,
                    Width_Left, DimensionTextLocationModeENUM.Bottom));

                // The door piece always starts at x = Width_Left, even when the left piece is
                // skipped.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left, 0, -Height_All), new XYZ(Width_Left + Width_Door, 0, -Height_All),
                    zd_distance, Width_DoorProperty,
                    Width_Door, DimensionTextLocationModeENUM.Bottom));
                // The right piece starts where the door piece ends, at Width_Left + Width_Door.
                if (this.WallBodyType != 5)
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + Width_Door, 0, -Height_All), new XYZ(Width_Left + Width_Door + Width_Right, 0, -Height_All),
                    zd_distance, Width_RightProperty,
                    Width_Right, DimensionTextLocationModeENUM.Bottom));

                //中部
                double zd_distance2 = 0.3;
                // Hoist spacing chain along the top edge at z = 0. Only counts 2, 3 and 4 add
                // dimensions; any other Hoist_Count adds nothing here. Every segment uses the same
                // absolute second distance, Math.Max(100, -Height_Floor - Height_Modify +
                // RebarV_OutLength_Bottom). For example, Height_Floor 200, Height_Modify 0 and
                // RebarV_OutLength_Bottom 250 give 50, which is raised to 100.
                if (Hoist_Count == 2)
                {
                    // zd_ruler is the running X cursor. Within each call the start XYZ reads
                    // zd_ruler before the end XYZ's assignment advances it, because C# evaluates
                    // arguments left to right. This keeps each segment starting where the previous
                    // one ended. For example, with A 300 and B 1200 the first segment spans 0 to
                    // 300 and the second spans 300 to 1500.
                    double zd_ruler = 0;
                    // The first segment starts at literal 0 and registers its name
                    // unconditionally.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_2_A, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double("Hoist_2_A", null, -100000, 100000),
                        Hoist_2_A, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // B and C register a null name in the two-hoist case.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_2_B, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(null, null, -100000, 100000), Hoist_2_B, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_2_C, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(null, null, -100000, 100000), Hoist_2_C, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // The last segment's name is registered only when Hoist_IsAssignCore is 0;
                    // otherwise null is passed.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_2_D, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_2_D" : null, null, -100000, 100000),
                        Hoist_2_D, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                }
                else if (Hoist_Count == 3)
                {
                    // Three-hoist chain. It uses the same cursor pattern, starting again from 0.
                    double zd_ruler = 0;
                    // A registers its name unconditionally, as in every count.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_3_A, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double("Hoist_3_A", null, -100000, 100000),
                        Hoist_3_A, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // B registers its name only when Hoist_IsAssignCore is 0 and
                    // Hoist_Distance2_ToLeft is no greater than Hoist_Core_Left -
                    // Hoist_Distance1_ToLeft.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_3_B, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && Hoist_Distance2_ToLeft.IsLessThanEqualTo(Hoist_Core_Left - Hoist_Distance1_ToLeft) ? "Hoist_3_B" : null, null, -100000, 100000), Hoist_3_B, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // A C near zero adds no segment. Because the cursor only advances inside this
                    // call, D then starts where B ended.
                    if (!Hoist_3_C.IsAlmostEqualTo(0))
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_3_C, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(null, null, -100000, 100000), Hoist_3_C, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });

                    // D registers its name only when Hoist_IsAssignCore is 0 and Width_Wall -
                    // Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft - Hoist_Distance1_ToRight is
                    // strictly less than Hoist_Core_Right - Hoist_Distance1_ToRight.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_3_D, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 && (Width_Wall - Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft - Hoist_Distance1_ToRight).IsLessThan(Hoist_Core_Right - Hoist_Distance1_ToRight) ? "Hoist_3_D" : null, null, -100000, 100000),
                        Hoist_3_D, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // E registers its name whenever Hoist_IsAssignCore is 0.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_3_E, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_3_E" : null, null, -100000, 100000),
                        Hoist_3_E, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                }
                else if (Hoist_Count == 4)
                {
                    // Four-hoist chain of six segments, A to F, all added unconditionally.
                    double zd_ruler = 0;
                    // A registers its name unconditionally.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_4_A, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double("Hoist_4_A", null, -100000, 100000),
                        Hoist_4_A, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // B also registers its name unconditionally, unlike B in the three-hoist case.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_4_B, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double("Hoist_4_B", null, -100000, 100000), Hoist_4_B, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // C registers a null name.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_4_C, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(null, null, -100000, 100000), Hoist_4_C, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // D registers a null name.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_4_D, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(null, null, -100000, 100000), Hoist_4_D, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // E registers its name only when Hoist_IsAssignCore is 0.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_4_E, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_E" : null, null, -100000, 100000),
                        Hoist_4_E, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                    // F registers its name under the same condition as E.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(zd_ruler, 0, 0), new XYZ(zd_ruler = zd_ruler + Hoist_4_F, 0, 0),
                        zd_distance2, RevitParamProperty.Register_Double(Hoist_IsAssignCore == 0 ? "Hoist_4_F" : null, null, -100000, 100000),
                        Hoist_4_F, DimensionTextLocationModeENUM.Top) { IsDistance_Second_Percent = false, Distance_Second = Math.Max(100, -Height_Floor - Height_Modify + RebarV_OutLength_Bottom) });
                }
            }
            else//箍筋
            {
                //公共计算
                double zd_distance = 0.3;
                // kd_distance, at 0.6, is used for the outer height dimensions and zd_distance, at
                // 0.3, for the stirrup chain. Every left-side dimension in this branch sits on the
                // line x = -HoopingH_b2_Left.
                double kd_distance = 0.6;

                #region
                //从上往下的列表 【左右箍筋线】
                #region
                //HoopingH_2GdL_Distance_ToTop
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, -Height_Floor - Height_Modify - HoopingH_2GdL_Distance_ToTop),
                    new XYZ(-HoopingH_b2_Left, 0, -Height_Floor - Height_Modify),
                    zd_distance, HoopingH_2GdL_Distance_ToTopProperty, HoopingH_2GdL_Distance_ToTop, DimensionTextLocationModeENUM.Left));
                //HoopingH_2GdL
                var hs_2GdL = GetHoopingHs_2GdL();
                // Both sequences are read only through Min.Z of their elements.
                var hs_2GbL = GetHoopingHs_2GbL();
                // For WallBodyType 6 the R-prefixed getters supply both sequences in place of the
                // ones just fetched.
                if (this.WallBodyType == 6)
                {
                    // Replaces the 2GdL sequence for WallBodyType 6.
                    hs_2GdL = GetHoopingHs_R2GdL();
                    // Replaces the 2GbL sequence for WallBodyType 6.
                    hs_2GbL = GetHoopingHs_R2GbL();
                }
                // Spans from Min.Z of the first 2GdL element to Min.Z of the last 2GbL element.
                // First and Last throw InvalidOperationException on an empty sequence, so both
                // sequences need at least one element here.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, hs_2GdL.First().Min.Z),
                   new XYZ(-HoopingH_b2_Left, 0, hs_2GbL.Last().Min.Z),
                   zd_distance, HoopingH_2GdL_Distance_To2GbLProperty, HoopingH_2GdL_Distance_To2GbL, DimensionTextLocationModeENUM.Left));
                // Adds one dimension per adjacent pair of 2GdL elements, with the Z difference as
                // value. n elements give n - 1 dimensions, and 0 or 1 elements give none. If the
                // sequence is not an IList, ElementAt enumerates from the start on each call.
                for (int i = 0; i < hs_2GdL.Count() - 1; i++)
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, hs_2GdL.ElementAt(i).Min.Z),
                    new XYZ(-HoopingH_b2_Left, 0, hs_2GdL.ElementAt(i + 1).Min.Z),
                    zd_distance, RevitParamProperty.Register_Double(null, null, -100000, 100000), (hs_2GdL.ElementAt(i + 1).Min.Z - hs_2GdL.ElementAt(i).Min.Z), DimensionTextLocationModeENUM.Left));
                //HoopingH_2GcL_Distance_ToBottom
                double zd5 = -Height_All + Height_Pedestal;
                // zd5 is a cursor climbing from the pedestal top. Each end point is written as zd5
                // += step, so the start reads the old value and the next dimension begins where
                // this one ended.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, zd5), new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GcL_Distance_ToBottom),
                   zd_distance, HoopingH_2GcL_Distance_ToBottomProperty, HoopingH_2GcL_Distance_ToBottom, DimensionTextLocationModeENUM.Left));
                //HoopingH_2GcL_Distance
                if (HoopingH_2GcL_IsLastVisible == 1)
                {
                    // The cursor passes the GcL spacing only when HoopingH_2GcL_IsLastVisible is
                    // 1.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, zd5), new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GcL_Distance),
                        zd_distance, HoopingH_2GcL_DistanceProperty, HoopingH_2GcL_Distance, DimensionTextLocationModeENUM.Left));
                }
                //HoopingH_2GbL_Distance
                if (HoopingH_2GcL_IsLastVisible == 1)
                {
                    // The same flag then selects HoopingH_2GbL_Distance_To2GcL2, under a property
                    // registered by that name.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, zd5), new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GbL_Distance_To2GcL2),
                       zd_distance, RevitParamProperty.Register_Double("HoopingH_2GbL_Distance_To2GcL2", null, -100000, 100000), HoopingH_2GbL_Distance_To2GcL2, DimensionTextLocationModeENUM.Left));
                }
                else
                {
                    // When the flag is not 1, the step is HoopingH_2GbL_Distance_To2GcL, using its
                    // own property.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, zd5), new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GbL_Distance_To2GcL),
                       zd_distance, HoopingH_2GbL_Distance_To2GcLProperty, HoopingH_2GbL_Distance_To2GcL, DimensionTextLocationModeENUM.Left));
                }
                // Adds two equal steps of HoopingH_2GbL_Distance / 2. Both pass
                // HoopingH_2GbL_Distance_User as their value, so the stated value can differ from
                // the drawn half-length.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, zd5), new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GbL_Distance / 2),
                   zd_distance, RevitParamProperty.Register_Double("HoopingH_2GbL_Distance_User", null, -100000, 100000), HoopingH_2GbL_Distance_User, DimensionTextLocationModeENUM.Left));
                // Same arguments as the previous call; only the cursor has moved.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, zd5), new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GbL_Distance / 2),
                   zd_distance, RevitParamProperty.Register_Double("HoopingH_2GbL_Distance_User", null, -100000, 100000), HoopingH_2GbL_Distance_User, DimensionTextLocationModeENUM.Left));
                // Both points advance the cursor, so the start is one spacing above where the
                // halves ended. For example, with zd5 at -2000 and a spacing of 200, the halves
                // end at -1800 and this dimension spans -1600 to -1400.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GbL_Distance), new XYZ(-HoopingH_b2_Left, 0, zd5 += HoopingH_2GbL_Distance),
                   zd_distance, HoopingH_2GbL_DistanceProperty, HoopingH_2GbL_Distance, DimensionTextLocationModeENUM.Left));
                //下边线
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, -Height_All + Height_Pedestal),
                    new XYZ(-HoopingH_b2_Left, 0, -Height_All),
                    kd_distance, Height_PedestalProperty, Height_Pedestal, DimensionTextLocationModeENUM.Left));
                // Outer chain at kd_distance, drawn after the pedestal dimension. This segment
                // spans Height_Wall upward from the pedestal top, with a null-named property.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, -Height_All + Height_Pedestal),
                    new XYZ(-HoopingH_b2_Left, 0, -Height_All + Height_Pedestal + Height_Wall),
                    kd_distance, RevitParamProperty.Register_Double(null, null, -100000, 100000), Height_Wall, DimensionTextLocationModeENUM.Left));
                // Floor height, measured from -Height_Floor up to the top edge at 0.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, -Height_Floor),
                    new XYZ(-HoopingH_b2_Left, 0, 0),
                    kd_distance, Height_FloorProperty, Height_Floor, DimensionTextLocationModeENUM.Left));
                // Uses the same tolerance test as the general layout. The modify segment sits
                // directly below the floor segment and also sets MinFontSize 40.
                if (!Height_Modify.IsAlmostEqualTo(0))//有修正顶标高属性时
                {
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(-HoopingH_b2_Left, 0, -Height_Floor - Height_Modify),
                    new XYZ(-HoopingH_b2_Left, 0, -Height_Floor),
                    kd_distance, Height_ModifyProperty, Height_Modify, DimensionTextLocationModeENUM.Left) { MinFontSize = 40 });
                }
                #endregion

                //门垛
                //两侧箍筋标注
                double zd3 = -Height_All + Height_Pedestal + Left_Sleeve_Height - Left_Sleeve_Depth_L2 + RebarV_2ZaL_Top_Height;
                // zd3 is the height of the horizontal jamb stirrup chain: pedestal top plus
                // Left_Sleeve_Height - Left_Sleeve_Depth_L2 + RebarV_2ZaL_Top_Height. Every jamb
                // dimension uses zd3 and offset y_dimen, with text on top.
                double y_dimen = 0.5;
                // First stirrup offset inside the door opening, measured from its left edge at
                // Width_Left.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left, 0, zd3), new XYZ(Width_Left + HoopingV_1G_Distance_ToLeft, 0, zd3),
                    y_dimen, HoopingV_1G_Distance_ToLeftProperty, HoopingV_1G_Distance_ToLeft, DimensionTextLocationModeENUM.Top));
                //先算左边线
                double count_LL = Math.Floor((Width_Door - HoopingV_1G_Distance_ToLeft) / HoopingV_1G_Distance);
                // count_LL is the number of whole spacings that fit after the first offset. For
                // example, Width_Door 900, ToLeft 50 and spacing 200 give Math.Floor(850 / 200) =
                // 4, a group from Width_Left + 50 to Width_Left + 850, Prefix "4x" and Suffix
                // "=800". Because these are doubles, a zero spacing yields an infinite or NaN
                // count rather than an exception.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + HoopingV_1G_Distance_ToLeft, 0, zd3), new XYZ(Width_Left + HoopingV_1G_Distance_ToLeft + HoopingV_1G_Distance * count_LL, 0, zd3),
                    y_dimen, HoopingV_1G_DistanceProperty, HoopingV_1G_Distance, DimensionTextLocationModeENUM.Top) { Prefix = count_LL.ToString() + "x", Suffix = "=" + count_LL * HoopingV_1G_Distance });
                // The remainder up to the right door edge is 900 - 50 - 800 = 50 in the example,
                // under a null-named property.
                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + HoopingV_1G_Distance_ToLeft + HoopingV_1G_Distance * count_LL, 0, zd3), new XYZ(Width_Left + Width_Door, 0, zd3),
                    y_dimen, RevitParamProperty.Register_Double(null, null, -100000, 100000), Width_Door - HoopingV_1G_Distance_ToLeft - HoopingV_1G_Distance * count_LL, DimensionTextLocationModeENUM.Top));
                // Left jamb stirrups are added only when HoopingV_1G_Left_IsVisible is 1, going
                // leftward from Width_Left.
                if (HoopingV_1G_Left_IsVisible == 1)
                {
                    // Edge offset from the door edge, drawn leftward to Width_Left -
                    // HoopingV_1G_Left_Distance_ToEdge.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left, 0, zd3),
                        new XYZ(Width_Left - HoopingV_1G_Left_Distance_ToEdge, 0, zd3),
                        y_dimen, HoopingV_1G_Left_Distance_ToEdgeProperty, HoopingV_1G_Left_Distance_ToEdge, DimensionTextLocationModeENUM.Top));
                    // Drawn from the far end back toward the door. With a count of 4 and a spacing
                    // of 150 it spans 450, with Prefix "3*" and Suffix "=450". A count of 1 gives
                    // a zero-length group with Prefix "0*".
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left - HoopingV_1G_Left_Distance_ToEdge - HoopingV_1G_Left_Distance * (HoopingV_1G_Left_Count - 1), 0, zd3),
                        new XYZ(Width_Left - HoopingV_1G_Left_Distance_ToEdge, 0, zd3),
                        y_dimen, HoopingV_1G_Left_DistanceProperty, HoopingV_1G_Left_Distance, DimensionTextLocationModeENUM.Top) { Prefix = (HoopingV_1G_Left_Count - 1).ToString() + "*", Suffix = "=" + HoopingV_1G_Left_Distance * (HoopingV_1G_Left_Count - 1) });
                }
                // Right jamb stirrups mirror the left jamb, going rightward from Width_Left +
                // Width_Door.
                if (HoopingV_1G_Right_IsVisible == 1)
                {
                    // Edge offset from the right door edge, drawn rightward.
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + Width_Door, 0, zd3),
                        new XYZ(Width_Left + Width_Door + HoopingV_1G_Right_Distance_ToEdge, 0, zd3),
                        y_dimen, HoopingV_1G_Right_Distance_ToEdgeProperty, HoopingV_1G_Right_Distance_ToEdge, DimensionTextLocationModeENUM.Top));
                    // Also drawn from the far end back toward the door, spanning
                    // HoopingV_1G_Right_Distance × (Count - 1).
                    list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + Width_Door + HoopingV_1G_Right_Distance_ToEdge + HoopingV_1G_Right_Distance * (HoopingV_1G_Right_Count - 1), 0, zd3),
                        new XYZ(Width_Left + Width_Door + HoopingV_1G_Right_Distance_ToEdge, 0, zd3),
                        y_dimen, HoopingV_1G_Right_DistanceProperty, HoopingV_1G_Right_Distance, DimensionTextLocationModeENUM.Top) { Prefix = (HoopingV_1G_Right_Count - 1).ToString() + "*", Suffix = "=" + HoopingV_1G_Right_Distance * (HoopingV_1G_Right_Count - 1) });
                }

                //底部标注
                bool isLeft = false, isRight = false;
                // WallBodyType 1 sets both flags. Types 2 and 5 set only isLeft, types 3 and 6 set
                // only isRight, and any other type sets neither. A side without its flag is still
                // drawn unless type 6 or type 5 excludes it.
                if (this.WallBodyType == 1 || this.WallBodyType == 2 || this.WallBodyType == 5)
                    isLeft = true;
                // isRight is true for types 1, 3 and 6.
                if (this.WallBodyType == 1 || this.WallBodyType == 3 || this.WallBodyType == 6)
                    isRight = true;

                // Every bottom-edge bar dimension lies at z = -Height_All with offset 0.2 and text
                // below.
                double xd_distance = 0.2;
                // The left half is skipped only for WallBodyType 6. Types outside the isLeft set
                // take the else branch, which leaves out the RebarVs_X_Left chain and the
                // MinFontSize setting.
                if (this.WallBodyType != 6)//表示此墙体左侧存在时/**************************************
                {
                    // isLeft branch: adds the full left chain, including the RebarVs_X_Left bars.
                    if (isLeft)
                    {
                        // The 2ZaL group runs leftward from the door edge: first ToRight, then
                        // RebarV_2ZaL_Count - 1 spacings. For example, Width_Left 600, ToRight 50,
                        // spacing 150 and a count of 3 give points at 550, 400 and 250.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left, 0, -Height_All), new XYZ(Width_Left - RebarV_2ZaL_Distance_ToRight, 0, -Height_All),
                            xd_distance, RebarV_2ZaL_Distance_ToRightProperty, RebarV_2ZaL_Distance_ToRight, DimensionTextLocationModeENUM.Bottom));
                        // A count of 1 or less adds no spacing dimension.
                        for (int i = 0; i < RebarV_2ZaL_Count - 1; i++)
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left - RebarV_2ZaL_Distance_ToRight - RebarV_2ZaL_Distance * i, 0, -Height_All),
                                new XYZ(Width_Left - RebarV_2ZaL_Distance_ToRight - RebarV_2ZaL_Distance * (i + 1), 0, -Height_All),
                                xd_distance, RebarV_2ZaL_DistanceProperty,
                                RebarV_2ZaL_Distance, DimensionTextLocationModeENUM.Bottom));
                        // Each RebarVs_X_Left element is dimensioned to the next one, and the last
                        // element to the far end of the 2ZaL group (250 in the example). An empty
                        // list adds nothing, and n elements add n dimensions.
                        for (int i = 0; i < RebarVs_X_Left.Count; i++)
                        {
                            // The last element's value is the group end minus its X, which is
                            // positive only when the element lies left of the group end.
                            if (i == RebarVs_X_Left.Count - 1)
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(RebarVs_X_Left[i], 0, -Height_All), new XYZ(Width_Left - RebarV_2ZaL_Distance_ToRight - RebarV_2ZaL_Distance * (RebarV_2ZaL_Count - 1), 0, -Height_All),
                                   xd_distance, RevitParamProperty.Register_Double(null, null, -100000, 100000), Width_Left - RebarV_2ZaL_Distance_ToRight - RebarV_2ZaL_Distance * (RebarV_2ZaL_Count - 1) - RebarVs_X_Left[i], DimensionTextLocationModeENUM.Bottom));
                            else
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(RebarVs_X_Left[i], 0, -Height_All), new XYZ(RebarVs_X_Left[i + 1], 0, -Height_All),
                                   xd_distance, RevitParamProperty.Register_Double(null, null, -100000, 100000), RebarVs_X_Left[i + 1] - RebarVs_X_Left[i], DimensionTextLocationModeENUM.Bottom));
                        }
                        // Drawn from ToLeft + To2Zbl back to RebarV_2ZbL_Distance_ToLeft; the next
                        // dimension continues to the panel edge at 0.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl, 0, -Height_All), new XYZ(RebarV_2ZbL_Distance_ToLeft, 0, -Height_All),
                            xd_distance, RebarV_2ZaL_Distance_To2ZblProperty,
                            RebarV_2ZaL_Distance_To2Zbl, DimensionTextLocationModeENUM.Bottom));
                        // The only left-side dimension that sets MinFontSize 40.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All), new XYZ(RebarV_2ZbL_Distance_ToLeft, 0, -Height_All),
                            xd_distance, RebarV_2ZbL_Distance_ToLeftProperty, RebarV_2ZbL_Distance_ToLeft, DimensionTextLocationModeENUM.Bottom) { MinFontSize = 40 });
                        // Outer strip from x = 0 to -HoopingH_b2_Left. Its name is registered only
                        // when HoopingH_OutType_Left is 4.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All), new XYZ(-HoopingH_b2_Left, 0, -Height_All),
                            xd_distance, RevitParamProperty.Register_Double(HoopingH_OutType_Left == 4 ? "HoopingH_b2_Left" : null, null, -100000, 100000), HoopingH_b2_Left, DimensionTextLocationModeENUM.Bottom));
                    }
                    else
                    {
                        // Non-isLeft branch: the same 2ZaL group as above, but with no
                        // RebarVs_X_Left chain.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left, 0, -Height_All), new XYZ(Width_Left - RebarV_2ZaL_Distance_ToRight, 0, -Height_All),
                            xd_distance, RebarV_2ZaL_Distance_ToRightProperty, RebarV_2ZaL_Distance_ToRight, DimensionTextLocationModeENUM.Bottom));
                        // Same leftward spacing loop; a count of 1 or less adds none.
                        for (int i = 0; i < RebarV_2ZaL_Count - 1; i++)
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left - RebarV_2ZaL_Distance_ToRight - RebarV_2ZaL_Distance * i, 0, -Height_All),
                                new XYZ(Width_Left - RebarV_2ZaL_Distance_ToRight - RebarV_2ZaL_Distance * (i + 1), 0, -Height_All),
                                xd_distance, RebarV_2ZaL_DistanceProperty,
                                RebarV_2ZaL_Distance, DimensionTextLocationModeENUM.Bottom));
                        // With 2ZbL hidden, the edge dimension reuses RebarV_2ZaL_Distance_ToRight
                        // and its property, measured rightward from x = 0.
                        if (RebarV_2ZbL_IsVisible == 0)
                        {
                            // This reuses the same value as the door-side offset of the group.
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All), new XYZ(RebarV_2ZaL_Distance_ToRight, 0, -Height_All),
                                xd_distance, RebarV_2ZaL_Distance_ToRightProperty, RebarV_2ZaL_Distance_ToRight, DimensionTextLocationModeENUM.Bottom));
                        }
                        else
                        {
                            // With 2ZbL visible, this dimension covers 0 to ToLeft and the next
                            // continues from there by To2Zbl, in the opposite direction to the
                            // isLeft branch.
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All), new XYZ(RebarV_2ZbL_Distance_ToLeft, 0, -Height_All),
                            xd_distance, RebarV_2ZbL_Distance_ToLeftProperty, RebarV_2ZbL_Distance_ToLeft, DimensionTextLocationModeENUM.Bottom));
                            // Continues from RebarV_2ZbL_Distance_ToLeft rightward by To2Zbl.
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(RebarV_2ZbL_Distance_ToLeft, 0, -Height_All), new XYZ(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl, 0, -Height_All),
                               xd_distance, RebarV_2ZaL_Distance_To2ZblProperty, RebarV_2ZaL_Distance_To2Zbl, DimensionTextLocationModeENUM.Bottom));
                        }
                        // Same outer strip and naming rule as in the isLeft branch.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 0, -Height_All), new XYZ(-HoopingH_b2_Left, 0, -Height_All),
                            xd_distance, RevitParamProperty.Register_Double(HoopingH_OutType_Left == 4 ? "HoopingH_b2_Left" : null, null, -100000, 100000), HoopingH_b2_Left, DimensionTextLocationModeENUM.Bottom));
                    }
                }

                // The right half is skipped only for WallBodyType 5.
                if (this.WallBodyType != 5)//表示此墙体右侧存在时//+++++++++++++++++++++++++++++++++++++++++++++++
                {
                    // isRight branch: adds the full right chain, including the RebarVs_X_Right
                    // bars.
                    if (isRight)
                    {
                        // The R2ZaL group runs rightward from the right door edge at Width_Left +
                        // Width_Door.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + Width_Door, 0, -Height_All), new XYZ(Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight, 0, -Height_All),
                            xd_distance, RebarV_R2ZaL_Distance_ToRightProperty, RebarV_R2ZaL_Distance_ToRight, DimensionTextLocationModeENUM.Bottom));
                        // Adds R2ZaL_Count - 1 spacings going right; a count of 1 or less adds
                        // none.
                        for (int i = 0; i < RebarV_R2ZaL_Count - 1; i++)
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + RebarV_R2ZaL_Distance * i, 0, -Height_All),
                                new XYZ(Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + RebarV_R2ZaL_Distance * (i + 1), 0, -Height_All),
                                xd_distance, RebarV_R2ZaL_DistanceProperty,
                                RebarV_R2ZaL_Distance, DimensionTextLocationModeENUM.Bottom));
                        // The loop starts at -1 so that the first pass dimensions
                        // RebarVs_X_Right[0] back to the group end, and later passes dimension
                        // each element to the next. A count of 3 runs i = -1, 0, 1 and adds 3
                        // dimensions; an empty list fails the -1 < -1 test and adds none.
                        for (int i = -1; i < RebarVs_X_Right.Count - 1; i++)
                        {
                            // Its value, X[0] minus the group end, is positive when the first bar
                            // lies right of the group.
                            if (i == -1)
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(RebarVs_X_Right[i + 1], 0, -Height_All), new XYZ(Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + RebarV_R2ZaL_Distance * (RebarV_R2ZaL_Count - 1), 0, -Height_All),
                                   xd_distance, RevitParamProperty.Register_Double(null, null, -100000, 100000), RebarVs_X_Right[i + 1] - (Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + RebarV_R2ZaL_Distance * (RebarV_R2ZaL_Count - 1)), DimensionTextLocationModeENUM.Bottom));
                            else
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(RebarVs_X_Right[i], 0, -Height_All), new XYZ(RebarVs_X_Right[i + 1], 0, -Height_All),
                                   xd_distance, RevitParamProperty.Register_Double(null, null, -100000, 100000), RebarVs_X_Right[i + 1] - RebarVs_X_Right[i], DimensionTextLocationModeENUM.Bottom));
                        }
                        // Measured leftward from Width_Wall - RebarV_R2ZbL_Distance_ToLeft by
                        // RebarV_R2ZaL_Distance_To2Zbl.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall - RebarV_R2ZbL_Distance_ToLeft, 0, -Height_All), new XYZ(Width_Wall - RebarV_R2ZaL_Distance_To2Zbl - RebarV_R2ZbL_Distance_ToLeft, 0, -Height_All),
                            xd_distance, RebarV_R2ZaL_Distance_To2ZblProperty,
                            RebarV_R2ZaL_Distance_To2Zbl, DimensionTextLocationModeENUM.Bottom));
                        // The only right-side dimension that sets MinFontSize 40.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall, 0, -Height_All), new XYZ(Width_Wall - RebarV_R2ZbL_Distance_ToLeft, 0, -Height_All),
                            xd_distance, RebarV_R2ZbL_Distance_ToLeftProperty, RebarV_R2ZbL_Distance_ToLeft, DimensionTextLocationModeENUM.Bottom) { MinFontSize = 40 });
                        // Outer strip beyond the right edge, to Width_Wall + HoopingH_b2_Right.
                        // Its name is registered only when HoopingH_OutType_Right is 4.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall, 0, -Height_All), new XYZ(Width_Wall + HoopingH_b2_Right, 0, -Height_All),
                            xd_distance, RevitParamProperty.Register_Double(HoopingH_OutType_Right == 4 ? "HoopingH_b2_Right" : null, null, -100000, 100000), HoopingH_b2_Right, DimensionTextLocationModeENUM.Bottom));
                    }
                    else
                    {
                        // Non-isRight branch: the same R2ZaL group, but with no RebarVs_X_Right
                        // chain.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + Width_Door, 0, -Height_All), new XYZ(Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight, 0, -Height_All),
                            xd_distance, RebarV_R2ZaL_Distance_ToRightProperty, RebarV_R2ZaL_Distance_ToRight, DimensionTextLocationModeENUM.Bottom));
                        // Same rightward spacing loop.
                        for (int i = 0; i < RebarV_R2ZaL_Count - 1; i++)
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + RebarV_R2ZaL_Distance * i, 0, -Height_All),
                                new XYZ(Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + RebarV_R2ZaL_Distance * (i + 1), 0, -Height_All),
                                xd_distance, RebarV_R2ZaL_DistanceProperty,
                                RebarV_R2ZaL_Distance, DimensionTextLocationModeENUM.Bottom));
                        // With R2ZbL hidden, the edge dimension reuses
                        // RebarV_R2ZaL_Distance_ToRight, measured leftward from Width_Wall.
                        if (RebarV_R2ZbL_IsVisible == 0)
                        {
                            // Drawn from Width_Wall leftward by RebarV_R2ZaL_Distance_ToRight.
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall, 0, -Height_All), new XYZ(Width_Wall - RebarV_R2ZaL_Distance_ToRight, 0, -Height_All),
                            xd_distance, RebarV_R2ZaL_Distance_ToRightProperty, RebarV_R2ZaL_Distance_ToRight, DimensionTextLocationModeENUM.Bottom));
                        }
                        else
                        {
                            // With R2ZbL visible, this dimension covers Width_Wall leftward by
                            // ToLeft and the next continues leftward by To2Zbl.
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall, 0, -Height_All), new XYZ(Width_Wall - RebarV_R2ZbL_Distance_ToLeft, 0, -Height_All),
                               xd_distance, RebarV_R2ZbL_Distance_ToLeftProperty, RebarV_R2ZbL_Distance_ToLeft, DimensionTextLocationModeENUM.Bottom));
                            // Continues leftward from Width_Wall - RebarV_R2ZbL_Distance_ToLeft by
                            // To2Zbl.
                            list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall - RebarV_R2ZbL_Distance_ToLeft, 0, -Height_All), new XYZ(Width_Wall - RebarV_R2ZbL_Distance_ToLeft - RebarV_R2ZaL_Distance_To2Zbl, 0, -Height_All),
                               xd_distance, RebarV_R2ZaL_Distance_To2ZblProperty, RebarV_R2ZaL_Distance_To2Zbl, DimensionTextLocationModeENUM.Bottom));
                        }
                        // Same outer strip and naming rule as in the isRight branch.
                        list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Width_Wall, 0, -Height_All), new XYZ(Width_Wall + HoopingH_b2_Right, 0, -Height_All),
                            xd_distance, RevitParamProperty.Register_Double(HoopingH_OutType_Right == 4 ? "HoopingH_b2_Right" : null, null, -100000, 100000), HoopingH_b2_Right, DimensionTextLocationModeENUM.Bottom));
                    }
                }//****************************************
                #endregion
            }

            // Returns the list as an IEnumerable; in either mode it holds every dimension added
            // above, in order.
            return list;
        }
        #endregion
    }
}
