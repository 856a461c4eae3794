/*
 * Builds the dimension annotations for a door-type exterior wall panel: a key slot section, a
 * right-hand section through the rebar rows, and the front view of the outer leaf. Each public
 * method fills a new list of BeePCChildEnt_Dimension objects and returns it. Each dimension gets
 * two XYZ end points, an offset, a parameter property, a displayed value and a text placement. The
 * property is either one of the instance's own properties or one registered through
 * RevitParamProperty.Register_Double with a ±100000 range. The points and values all come from the
 * instance's current properties and from rebar lines returned by its other methods, so they
 * reflect whatever state the panel holds when called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// Returns the key slot dimensions for the section view. Whenever LeftPartChecked is IS,
        /// the left-side values are used; in every other case the right-side values are used. So
        /// with both sides checked, only the left slot is measured.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromLeft()
        {
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            // If neither side is checked, the empty list is returned and no key slot dimension is
            // built.
            if (LeftPartChecked == (int)LeftChecked.NOT && RightPartChecked == (int)RightChecked.NOT) return dimensions;
            // The width dimension is added only for an upward, through slot. Its end points sit at
            // +width/2 and -width/2 in Y, so it is centred on Y = 0 at the beam bottom height
            // Cube.ZLength_End - BeamHeight.
            if (KeySlot_IsNeed == (int)KeySlot_IsNeedENUM.NeedUp && KeySlot_IsThrough == (int)KeySlot_IsThroughENUM.IsThrough)
            {
                RevitParamProperty width_RevitParamProperty = LeftPartChecked == (int)LeftChecked.IS ? KeySlot_WidthProperty : KeySlot_Width_RightProperty;
                double width = LeftPartChecked == (int)LeftChecked.IS ? KeySlot_Width : KeySlot_Width_Right;
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                       new XYZ(0, +width / 2,
                       Cube.ZLength_End - BeamHeight),
                       new XYZ(0, -width / 2,
                       Cube.ZLength_End - BeamHeight),
                       0.3,
                       width_RevitParamProperty,
                       width,
                       DimensionTextLocationModeENUM.Bottom));
            }

            // An upward slot gets a chain of three vertical dimensions on the Y = Thickness / 2
            // face, each starting where the previous one ended. The chain starts at the beam
            // bottom z0 = Cube.ZLength_End - BeamHeight.
            if (KeySlot_IsNeed == (int)KeySlot_IsNeedENUM.NeedUp)
            {
                // The bottom and step distances are looked up by property name through
                // Register_Double. The width and height use the instance's property objects
                // directly.
                string bottom_RevitParamProperty = LeftPartChecked == (int)LeftChecked.IS ? "FactBottomDis" : "FactBottomDis_Right";
                double bottom = LeftPartChecked == (int)LeftChecked.IS ? FactBottomDis : FactBottomDis_Right;
                BeePCChildEnt_Dimension beePCChildHoleDimension = new BeePCChildEnt_Dimension(this,
                                                                                              XYZ.Zero + XYZ.BasisY * Thickness / 2 + XYZ.BasisZ * (Cube.ZLength_End - BeamHeight),
                                                                                              XYZ.Zero + XYZ.BasisY * Thickness / 2 + XYZ.BasisZ * (Cube.ZLength_End - BeamHeight + bottom),
                                                                                              0.1,
                                                                                              RevitParamProperty.Register_Double(bottom_RevitParamProperty, null, -100000d, 100000d),
                                                                                              bottom,
                                                                                              DimensionTextLocationModeENUM.Left);
                dimensions.Add(beePCChildHoleDimension);

                RevitParamProperty height_RevitParamProperty = LeftPartChecked == (int)LeftChecked.IS ? KeySlot_HeightProperty : KeySlot_Height_RightProperty;
                double height = LeftPartChecked == (int)LeftChecked.IS ? KeySlot_Height : KeySlot_Height_Right;
                // The height dimension runs from z0 + bottom to z0 + bottom + height, directly
                // above the bottom dimension.
                beePCChildHoleDimension = new BeePCChildEnt_Dimension(this,
                                                                      XYZ.Zero + XYZ.BasisY * Thickness / 2 + XYZ.BasisZ * (Cube.ZLength_End - BeamHeight + bottom),
                                                                      XYZ.Zero + XYZ.BasisY * Thickness / 2 + XYZ.BasisZ * (Cube.ZLength_End - BeamHeight + bottom + height),
                                                                      0.1,
                                                                      height_RevitParamProperty,
                                                                      height,
                                                                      DimensionTextLocationModeENUM.Left);
                dimensions.Add(beePCChildHoleDimension);

                string step_RevitParamProperty = LeftPartChecked == (int)LeftChecked.IS ? "FactStepDis" : "FactStepDis_Right";
                double step = LeftPartChecked == (int)LeftChecked.IS ? FactStepDis : FactStepDis_Right;
                // The end height simplifies to z0 + bottom + KeySlot_Space, so the drawn length is
                // KeySlot_Space - height while the label shows step. Example: bottom 50, height
                // 100, KeySlot_Space 300 gives the chain z0, z0+50, z0+150, z0+350.
                beePCChildHoleDimension = new BeePCChildEnt_Dimension(this,
                                                                      XYZ.Zero + XYZ.BasisY * Thickness / 2 + XYZ.BasisZ * (Cube.ZLength_End - BeamHeight + bottom + height),
                                                                      XYZ.Zero + XYZ.BasisY * Thickness / 2 + XYZ.BasisZ * (Cube.ZLength_End - BeamHeight + bottom + height + KeySlot_Space - height),
                                                                      0.1,
                                                                      RevitParamProperty.Register_Double(step_RevitParamProperty, null, -100000d, 100000d),
                                                                      step,
                                                                      DimensionTextLocationModeENUM.Left);
                dimensions.Add(beePCChildHoleDimension);
            }
            return dimensions;
        }

        /// <summary>
        /// Returns the dimensions for the right-hand section. These are the bottom and waist rebar
        /// row chains, the beam height, the 3f horizontal bar layout, an optional 3e bar location
        /// and the wall thickness.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRightSection()
        {
            // hole_distance_limit is computed just below. It is the right hole location when the
            // left hole width is about zero, otherwise the smaller of the two hole locations.
            // Example: left 900, right 1200 gives 900.
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            //限制底部钢筋距离
            double hole_distance_limit = Hole_Width_Left.IsAlmostEqualTo(0) ? Hole_Location_Right : Math.Min(Hole_Location_Left, Hole_Location_Right);
            // Two offsets are used: width_1 = 0.2 for the per-row chains and width_2 = 0.5 for the
            // overall spans.
            double width_1 = 0.2, width_2 = 0.5;
            // The first bottom dimension runs from the beam bottom up to the lowest bottom rebar
            // row.
            dimensions.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(0, Thickness / 2, Cube.ZLength_End - BeamHeight),
                new XYZ(0, Thickness / 2, Cube.ZLength_End - BeamHeight + Rebar_Bottom_Distance_Row0ToBottom),
            width_1,
            Rebar_Bottom_Distance_Row0ToBottomProperty,
            Rebar_Bottom_Distance_Row0ToBottom,
            DimensionTextLocationModeENUM.Right));

            //底部上排距离
            List<RevitParamProperty> params_bottom = new List<RevitParamProperty>() { Rebar_Bottom_RowDistance1To0Property, Rebar_Bottom_RowDistance2To1Property };
            // values_bottom runs parallel to params_bottom, so index i pairs a row gap's property
            // with its value.
            List<double> values_bottom = new List<double>() { Rebar_Bottom_RowDistance1To0, Rebar_Bottom_RowDistance2To1 };
            //距离的基准点
            double base_height_bottom = Cube.ZLength_End - BeamHeight + Rebar_Bottom_Distance_Row0ToBottom;
            // The list length caps the chain at two gaps, however large Rebar_Bottom_RowCount is.
            int count_bottom = params_bottom.Count;
            for (int i = 0; i < count_bottom; i++)
            {
                // N rows have N - 1 gaps. Example: RowCount 2 adds only i = 0; RowCount 1 or less
                // adds none; RowCount 5 still stops at two.
                if (i >= Rebar_Bottom_RowCount - 1) break;
                // Arguments are evaluated left to right. The start point therefore reads
                // base_height_bottom before the += moves it up, so each dimension begins where the
                // previous one ended.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(0, Thickness / 2, base_height_bottom),
                    new XYZ(0, Thickness / 2, base_height_bottom += values_bottom[i]),
                    width_1,
                    params_bottom[i],
                    values_bottom[i],
                    DimensionTextLocationModeENUM.Right));
            }

            // Waist rows are measured downward from the top Cube.ZLength_End. This first dimension
            // covers the top to the first waist row.
            dimensions.Add(new BeePCChildEnt_Dimension(this,
                   new XYZ(0, Thickness / 2,
                   Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop),
                   new XYZ(0, Thickness / 2,
                   Cube.ZLength_End),
                width_1,
                Rebar_Lumbar_Distance_Row0ToTopProperty,
                Rebar_Lumbar_Distance_Row0ToTop,
                DimensionTextLocationModeENUM.Right));
            //腰部顶部距离
            List<RevitParamProperty> params_lumbar_hole = new List<RevitParamProperty>() {
                 Rebar_Lumbar_Distance_Row1To0Property,
                    Rebar_Lumbar_Distance_Row2To1Property,
                    Rebar_Lumbar_Distance_Row3To2Property,
                    Rebar_Lumbar_Distance_Row4To3Property,
                    Rebar_Lumbar_Distance_Row5To4Property,
                    Rebar_Lumbar_Distance_Row6To5Property,
                    Rebar_Lumbar_Distance_Row7To6Property
                };
            // Seven gaps are listed, so the chain can describe at most eight waist rows. The
            // values stay index-aligned with params_lumbar_hole.
            List<double> values_lumbar_hole = new List<double>() {
                Rebar_Lumbar_Distance_Row1To0,
                 Rebar_Lumbar_Distance_Row2To1,
                 Rebar_Lumbar_Distance_Row3To2,
                 Rebar_Lumbar_Distance_Row4To3,
                 Rebar_Lumbar_Distance_Row5To4,
                 Rebar_Lumbar_Distance_Row6To5,
                 Rebar_Lumbar_Distance_Row7To6,
                };
            // Starts at the first waist row. Each loop step then moves down by one gap.
            double base_height_lumbar = Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop;
            int count_lumbar = params_lumbar_hole.Count;
            for (int i = 0; i < count_lumbar; i++)
            {
                // Same cap as the bottom chain: Rebar_Lumbar_RowCount - 1 gaps, limited to seven
                // by the list length.
                if (i >= Rebar_Lumbar_RowCount - 1) break;
                // The -= in the end point lowers base_height_lumbar after the start point has read
                // it, so the chain steps downward.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(0, Thickness / 2, base_height_lumbar),
                    new XYZ(0, Thickness / 2, base_height_lumbar -= values_lumbar_hole[i]),
                    width_1,
                    params_lumbar_hole[i],
                    values_lumbar_hole[i],
                    DimensionTextLocationModeENUM.Right));
            }
       

            // The overall beam height is shown with a property registered with a null name, not
            // one of the instance's properties.
            dimensions.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(0, Thickness / 2, Cube.ZLength_End),
                new XYZ(0, Thickness / 2, Cube.ZLength_End - BeamHeight),
                width_2,
                RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                BeamHeight,
                DimensionTextLocationModeENUM.Right));

            // HoopingV_1G_b2 is measured upward from the top of the section.
            dimensions.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(0, Thickness / 2, Cube.ZLength_End),
                new XYZ(0, Thickness / 2, Cube.ZLength_End + HoopingV_1G_b2),
            width_2,
            HoopingV_1G_b2Property,
            HoopingV_1G_b2,
            DimensionTextLocationModeENUM.Right));

            // In the dimensions below, the last 3f bar is treated as the lowest and element 0 as
            // the highest. All of these are placed at Y = Cube.YLength_End.
            IEnumerable<IBeePCChild_RebarH_Wall> rebarH_3Fs = GetRebarHs_3f(1);
            int rebarH_3Fs_Count = rebarH_3Fs.Count();
            if (rebarH_3Fs_Count > 0)
            {
                // Runs from the section bottom Cube.ZLength_Start to the lowest 3f bar and shows
                // RebarH_3f_toBottom.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                                                           new XYZ(0, Cube.YLength_End, Cube.ZLength_Start),
                                                           new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 1).BeePCLine.XYZ1.Z),
                                                           width_1,
                                                           RebarH_3f_toBottomProperty,
                                                           RebarH_3f_toBottom,
                                                           DimensionTextLocationModeENUM.Right));

                // With exactly two bars, the single gap is not read from the geometry but
                // computed. Example: limit 900, toTop 50, toBottom 50 gives 800.
                if (rebarH_3Fs_Count == 2)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 1).BeePCLine.XYZ1.Z),
                            new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(0).BeePCLine.XYZ1.Z),
                            width_1,
                            RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                            hole_distance_limit - RebarH_3f_toTop - RebarH_3f_toBottom,
                            DimensionTextLocationModeENUM.Right));
                }
                else if (rebarH_3Fs_Count > 2)
                {
                    // With three or more bars, the two gaps next to the lowest bar equally share
                    // what remains after toTop, toBottom and the regular spacing. Example: limit
                    // 900, toTop 50, toBottom 50, five bars, space 200 gives (900 - 100 - 2*200)/2
                    // = 200; three bars give 400.
                    double boundary_error_h = (hole_distance_limit - RebarH_3f_toTop - RebarH_3f_toBottom - (rebarH_3Fs_Count - 3) * RebarH_3f_Space) / 2;
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 1).BeePCLine.XYZ1.Z),
                            new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 2).BeePCLine.XYZ1.Z),
                            width_1,
                            RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                            boundary_error_h,
                            DimensionTextLocationModeENUM.Right));
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                            new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 2).BeePCLine.XYZ1.Z),
                            new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 3).BeePCLine.XYZ1.Z),
                            width_1,
                            RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                            boundary_error_h,
                            DimensionTextLocationModeENUM.Right));
                    // The regular-spacing chain from bar count-3 up to bar 0 exists only with more
                    // than three bars.
                    if (rebarH_3Fs_Count > 3)
                    {
                        dimensions.Add(new BeePCChildEnt_Dimension(this,
                                new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 3).BeePCLine.XYZ1.Z),
                                new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(0).BeePCLine.XYZ1.Z),
                                width_1,
                                RebarH_3f_SpaceProperty,
                                RebarH_3f_Space,
                                DimensionTextLocationModeENUM.Right)
                        {
                            // The n-times prefix and the total suffix appear only when there are
                            // two or more regular gaps. Example: five bars and space 200 give 2x
                            // and =400.
                            Prefix = (rebarH_3Fs_Count - 3 > 1) ? ((rebarH_3Fs_Count - 3).ToString() + "x") : "",
                            Suffix = (rebarH_3Fs_Count - 3 > 1) ? ("=" + ((rebarH_3Fs_Count - 3) * RebarH_3f_Space).ToString()) : ""
                        });
                    }
                }

                // The top end of this dimension is the hole limit height Cube.ZLength_Start +
                // hole_distance_limit, not the beam bottom.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(0, Cube.YLength_End, Cube.ZLength_Start + hole_distance_limit),
                        new XYZ(0, Cube.YLength_End, rebarH_3Fs.ElementAt(0).BeePCLine.XYZ1.Z),
                        width_1,
                        RebarH_3f_toTopProperty,
                        RebarH_3f_toTop,
                        DimensionTextLocationModeENUM.Right));

                // The overall span from the section bottom to the hole limit, on the outer 0.5
                // offset.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(0, Cube.YLength_End, Cube.ZLength_Start),
                        new XYZ(0, Cube.YLength_End, Cube.ZLength_Start + hole_distance_limit),
                        width_2,
                        RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                        hole_distance_limit,
                        DimensionTextLocationModeENUM.Right)
              );

                // The value is the gap between the hole limit and the beam bottom. It is computed
                // from the two end heights and becomes negative if the limit lies above the beam
                // bottom.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(0, Cube.YLength_End, Cube.ZLength_Start + hole_distance_limit),
                        new XYZ(0, Cube.YLength_End, Cube.ZLength_End - BeamHeight),
                        width_2,
                        RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                        (Cube.ZLength_End - BeamHeight) - (Cube.ZLength_Start + hole_distance_limit),
                        DimensionTextLocationModeENUM.Right)
              );

                // Both end points are the same midpoint between the highest and lowest 3f bars.
                // This gives a zero-length dimension that only shows RebarH_3f_Space, wrapped in
                // parentheses by the prefix and suffix.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(0, Cube.YLength_End, (rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 1).BeePCLine.XYZ1.Z + rebarH_3Fs.ElementAt(0).BeePCLine.XYZ1.Z) / 2),
                        new XYZ(0, Cube.YLength_End, (rebarH_3Fs.ElementAt(rebarH_3Fs_Count - 1).BeePCLine.XYZ1.Z + rebarH_3Fs.ElementAt(0).BeePCLine.XYZ1.Z) / 2),
                        0.3,
                        RebarH_3f_SpaceProperty,
                        RebarH_3f_Space,
                        DimensionTextLocationModeENUM.Right)
                {
                    Prefix = "(",
                    Suffix = ")"
                }
              );
            }

            //底部
            if (Hole_Location_Left.IsAlmostEqualTo(Hole_Location_Right) && !Hole_Location_Left.IsAlmostEqualTo(0)
                || (Hole_Width_Left.IsAlmostEqualTo(0) && RebarH_3e_IsVisible == (int)RebarH_3e_IsVisibleENUM.Visible))
            {
                // The outer condition passes for equal non-zero hole locations, or for no left
                // hole with 3e visible. This inner check still requires 3e to be visible, so the
                // first case alone adds nothing. The dimension sits at X = Width_Left + Hole_X1 +
                // Hole_Width_Left + Hole_Width_Center and measures down from the right hole
                // location.
                if (RebarH_3e_IsVisible == (int)RebarH_3e_IsVisibleENUM.Visible)
                {
                    //恒定长度1200左右部位，右侧
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(
                        Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center,
                        Cube.YLength_Start,
                        Cube.ZLength_Start + Hole_Location_Right
                        ),
                    new XYZ(
                        Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center,
                        Cube.YLength_Start,
                        Cube.ZLength_Start + Hole_Location_Right - RebarH_3e_Location_Right
                        ),
                    0.3,
                    RebarH_3e_Location_RightProperty,
                    RebarH_3e_Location_Right,
                    DimensionTextLocationModeENUM.Left));
                }
            }

            //厚度
            double distance_thickness = 0.3;
            // Thickness is measured across Y from -Thickness/2 to +Thickness/2 at the section
            // bottom. This dimension is always added.
            dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(0, -Thickness / 2, Cube.ZLength_Start),
                    new XYZ(0, Thickness / 2, Cube.ZLength_Start),
                    distance_thickness,
                    ThicknessProperty,
                    Thickness,
                    DimensionTextLocationModeENUM.Bottom));

            return dimensions;
        }

        /// <summary>
        /// Returns the outer leaf dimensions for the front view. Along the left edge is a vertical
        /// chain over the horizontal bars; along the top edge is a horizontal chain over the
        /// vertical bars. Both chains follow the same a1/a2/a3 and b1/b2/b3 scheme.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromFrontOuterleaf()
        {
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            //水平
            List<IBeePCChild_Rebar> rebars = GetOuterleafRebar_H_Top();
            // The top, left and bottom horizontal bars are combined in that order. Below, the last
            // entry is used as the lowest bar and entry 0 as the highest. The indexing reads
            // rebars[count - 3], so at least three bars are expected.
            rebars.AddRange(GetOuterleafRebar_H_Left());
            rebars.AddRange(GetOuterleafRebar_H_Bottom());
            int count = rebars.Count;
            // Outerleaf_a2 runs from the leaf bottom Cube.ZLength_Start - Outerleaf_OutDown -
            // Qikou_HeightDown up to the lowest bar, at X = Cube.XLength_Start -
            // Outerleaf_OutLeft.
            BeePCChildEnt_Dimension dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_Start - Outerleaf_OutDown - Qikou_HeightDown),
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[count - 1].BeePCLine.XYZ1.Z),
                 0.5,
                 Outerleaf_a2Property,
                 Outerleaf_a2,
                 DimensionTextLocationModeENUM.Left);
            dimensions.Add(dimension);

            // a3 splits the leftover height equally between the two gaps above the lowest bar.
            // Example: height 3000, Qikou down 20 and up 30, a1 and a2 both 50, 15 bars, HSpace
            // 200 gives (3000 + 20 - 30 - 100 - 2400)/2 = 245.
            double outerleaf_a3 = (OuterleafHeight + Qikou_HeightDown - Qikou_HeightUp - Outerleaf_a1 - Outerleaf_a2 - (count - 3) * Outerleaf_HSpace) / 2;

            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[count - 1].BeePCLine.XYZ1.Z),
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[count - 2].BeePCLine.XYZ1.Z),
                 0.5,
                 RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                 outerleaf_a3,
                 DimensionTextLocationModeENUM.Left);
            dimensions.Add(dimension);

            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[count - 2].BeePCLine.XYZ1.Z),
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[count - 3].BeePCLine.XYZ1.Z),
                 0.5,
                 RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                 outerleaf_a3,
                 DimensionTextLocationModeENUM.Left);
            dimensions.Add(dimension);

            // Unlike the 3f chain, the prefix and suffix here are set for any count, showing for
            // example 12x and =2400 for 15 bars at 200.
            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[count - 3].BeePCLine.XYZ1.Z),
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[0].BeePCLine.XYZ1.Z),
                 0.5,
                 Outerleaf_HSpaceProperty,
                 Outerleaf_HSpace,
                 DimensionTextLocationModeENUM.Left)
            {
                Prefix = (count - 3).ToString() + "x",
                Suffix = "=" + ((count - 3) * Outerleaf_HSpace).ToString()
            };
            dimensions.Add(dimension);

            // Outerleaf_a1 runs from the highest bar to the underside of the upper Qikou,
            // Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp.
            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, rebars[0].BeePCLine.XYZ1.Z),
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp),
                 0.5,
                 Outerleaf_a1Property,
                 Outerleaf_a1,
                 DimensionTextLocationModeENUM.Left);
            dimensions.Add(dimension);

            // The top piece of the vertical chain is Qikou_HeightUp, up to the leaf top. Its text
            // is offset to the left.
            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp),
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 0.5,
                 RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                 Qikou_HeightUp,
                 DimensionTextLocationModeENUM.Left)
            { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left };
            dimensions.Add(dimension);

            //竖直
            List<IBeePCChild_Rebar> rebars_v = GetOuterleafRebar_V_Left();
            // The left, top, centre and right vertical bars are combined and then sorted with
            // RebarCompareX. Below, the last entry is used as the bar next to the right edge and
            // entry 0 as the one next to the left edge.
            rebars_v.AddRange(GetOuterleafRebar_V_Top());
            rebars_v.AddRange(GetOuterleafRebar_V_Center());
            rebars_v.AddRange(GetOuterleafRebar_V_Right());
            rebars_v.Sort(new RebarCompareX());
            count = rebars_v.Count;

            // All horizontal dimensions lie on the leaf top Z = Cube.ZLength_End +
            // Outerleaf_OutUp. Outerleaf_b2 runs from the right edge Cube.XLength_End +
            // Outerleaf_OutRight to the rightmost bar.
            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(Cube.XLength_End + Outerleaf_OutRight, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 new XYZ(rebars_v[count - 1].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 0.5,
                 Outerleaf_b2Property,
                 Outerleaf_b2,
                 DimensionTextLocationModeENUM.Top);
            dimensions.Add(dimension);

            // b3 splits the leftover width equally between the two gaps next to the rightmost bar.
            // Example: width 2400, b1 and b2 both 50, 12 bars, VSpace 200 gives (2400 - 100 -
            // 1800)/2 = 250.
            double outerleaf_b3 = (OuterleafWidth - Outerleaf_b1 - Outerleaf_b2 - (count - 3) * Outerleaf_VSpace) / 2;

            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(rebars_v[count - 1].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 new XYZ(rebars_v[count - 2].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 0.5,
                 RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                 outerleaf_b3,
                 DimensionTextLocationModeENUM.Top);
            dimensions.Add(dimension);

            dimension = new BeePCChildEnt_Dimension(this,
                new XYZ(rebars_v[count - 2].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                new XYZ(rebars_v[count - 3].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                0.5,
                RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                outerleaf_b3,
                DimensionTextLocationModeENUM.Top);
            dimensions.Add(dimension);

            // The regular-spacing chain from bar count-3 to bar 0 carries an n-times prefix and a
            // total suffix, for example 9x and =1800.
            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(rebars_v[count - 3].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 new XYZ(rebars_v[0].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 0.5,
                 Outerleaf_VSpaceProperty,
                 Outerleaf_VSpace,
                 DimensionTextLocationModeENUM.Top)
            {
                Prefix = (count - 3).ToString() + "x",
                Suffix = "=" + ((count - 3) * Outerleaf_VSpace).ToString()
            };
            dimensions.Add(dimension);

            // Outerleaf_b1 closes the chain from the leftmost bar to the left edge
            // Cube.XLength_Start - Outerleaf_OutLeft.
            dimension = new BeePCChildEnt_Dimension(this,
                 new XYZ(rebars_v[0].BeePCLine.XYZ1.X, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 new XYZ(Cube.XLength_Start - Outerleaf_OutLeft, 0, Cube.ZLength_End + Outerleaf_OutUp),
                 0.5,
                 Outerleaf_b1Property,
                 Outerleaf_b1,
                 DimensionTextLocationModeENUM.Top);
            dimensions.Add(dimension);
            return dimensions;
        }
    }
}
