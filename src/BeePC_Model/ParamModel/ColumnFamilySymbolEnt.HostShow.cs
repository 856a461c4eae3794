/*
 * Supplies a column family symbol's display data: two hoist children, the top and bottom
 * structural-level markers, and the front-view dimension chains. Everything is placed in one local
 * frame. In it, z = 0 is the top structural level, and the column runs down through BeamHeight,
 * then ColumnHeight, then Thinkness_Pedestal. X runs across the width B, centred on 0. The
 * dimension chains are built by moving a running z value, so each segment starts exactly where the
 * one before it ended. The order of the Add calls therefore fixes both the geometry and the list
 * order.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 柱类
    /// </summary>
    public partial class ColumnFamilySymbolEnt :
        BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>
        ,IBeePCHost_Column
    {
        /// <summary>
        /// Always returns exactly two hoists, one per distance pair (ToLeft1/ToBottom1 and
        /// ToLeft2/ToBottom2), and both share the same hoist type.
        /// </summary>
        public IEnumerable<IBeePCChild_Hoist> GetHoists()
        {
            var hoists = new List<BeePCChildEnt_Hoist>();
            // Stays null unless the hoist type is RingSetting, so the other hoist types pass a
            // null ring setting to both hoists.
            BeePCChildEnt_Hoist_RingSetting ringSetting = null;
            if (Hoist_Type == (int)HoistTypeEnum.RingSetting)
            {
                // Builds one ring-setting object and hands it to both hoists, so both rings share
                // the same property bindings. IsInXAsix depends only on Hoist_Angle1 being almost
                // 0; no second angle is consulted.
                ringSetting = new BeePCChildEnt_Hoist_RingSetting(this, this, Ring_SelectedTypeProperty, Ring_DiameterProperty
                    , Ring_Length_HProperty, Ring_Height_TopProperty, Ring_Height_BottomProperty
                    , Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty)
                {
                    IsInXAsix = CommonExpand.IsAlmostEqualTo(Hoist_Angle1, 0)
                };
            }

            // The position is measured from the left and bottom edges of the B × H section: for
            // example, B = 0.6 and ToLeft1 = 0.15 give x = -0.3 + 0.15 = -0.15. z = -BeamHeight
            // puts the hoist at the underside of the beam band below the top level.
            hoists.Add(new BeePCChildEnt_Hoist(
                this,
                (HoistTypeEnum)Hoist_Type,
                new XYZ(-B / 2 + Hoist_Distance_ToLeft1, -H / 2 + Hoist_Distance_ToBottom1, -BeamHeight),
                ringSetting));
            // Same formula as the first hoist, using the second set of distances.
            hoists.Add(new BeePCChildEnt_Hoist(
                this,
                (HoistTypeEnum)Hoist_Type,
                new XYZ(-B / 2 + Hoist_Distance_ToLeft2, -H / 2 + Hoist_Distance_ToBottom2, -BeamHeight),
                ringSetting));

            return hoists;
        }

        /// <summary>
        /// The top level sits at the frame origin, offset 0.
        /// </summary>
        public IBeePCChild_StructureLevel GetStructureLevel_Top()
        {
            return new BeePCChildEnt_StructureLevel(this, 0, "Hi结构板顶标高");
        }

        /// <summary>
        /// The offset is the full depth below the top level: for example, ColumnHeight 3.0,
        /// BeamHeight 0.5 and pedestal 0.02 give -3.52, the bottom of the pedestal.
        /// </summary>
        public IBeePCChild_StructureLevel GetStructureLevel_Bottom()
        {
            return new BeePCChildEnt_StructureLevel(this, -ColumnHeight - BeamHeight - Thinkness_Pedestal, "Hi-1结构板顶标高");
        }

        /// <summary>
        /// Mode 0 gives a short set of dimension chains, and any other showMode value gives the
        /// detailed sleeve and hooping-rebar layout. In both modes the left chains start at the
        /// pedestal bottom and climb with z +=, while the right-side and bottom dimensions use
        /// fixed coordinates.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront(int showMode)
        {
            var dimensions = new List<BeePCChildEnt_Dimension>();
            if (showMode == 0)
            {
                // The fourth constructor argument is set per chain: 0.5 for the main left chain
                // and 0.2 for the top-level, key-plot and half-width dimensions. This separates
                // the chains drawn on the same edge.
                var debugLength = 0.5;
                var length2 = 0.2;
                double y = 0;
                double left = -B / 2;
                double right = B / 2;
                // The chain starts at the pedestal bottom, the same level as
                // GetStructureLevel_Bottom, and each segment below advances z by its own length.
                double z = -BeamHeight - ColumnHeight - Thinkness_Pedestal;
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += Thinkness_Pedestal),
                    debugLength, Thinkness_PedestalProperty, Thinkness_Pedestal));
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                   new XYZ(left, y, z), new XYZ(left, y, z += ColumnHeight),
                   debugLength, ColumnHeightProperty, ColumnHeight));
                // When CommonExpand's one-argument check on Corner_Depth_L1_Calc +
                // Thinkness_Pedestal passes, the chain is stacked as BeamHeight, then that sum
                // above it. The depth segment can be edited only when IsTopColumn is 1.
                if (CommonExpand.IsGreaterThanEqualTo(Corner_Depth_L1_Calc + Thinkness_Pedestal))
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += BeamHeight),
                        debugLength, BeamHeightProperty, BeamHeight));
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Depth_L1_Calc + Thinkness_Pedestal),
                        debugLength, RevitParamProperty.Register_Double("Corner_Depth_L1_Calc"), Corner_Depth_L1_Calc + Thinkness_Pedestal)
                    {
                        IsEditable = IsTopColumn == 1
                    });
                }
                else
                {
                    // In this branch the chain uses BeamHeight_Calc instead of BeamHeight. The
                    // next segment subtracts the depth sum, so it is measured back down from the
                    // end of BeamHeight_Calc rather than stacked above it.
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += BeamHeight_Calc),
                        debugLength, RevitParamProperty.Register_Double("BeamHeight_Calc"), BeamHeight_Calc));
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z -= (Corner_Depth_L1_Calc + Thinkness_Pedestal)),
                        debugLength, RevitParamProperty.Register_Double("Corner_Depth_L1_Calc"), Corner_Depth_L1_Calc + Thinkness_Pedestal)
                    {
                        IsEditable = IsTopColumn == 1
                    });
                }
                // For a column that is not the top column, z is reset to 0 and a read-only segment
                // of B_Depth_L1_Calc + pedestal is drawn upward from the top level, apart from the
                // running chain.
                if (IsTopColumn == 0)
                {
                    z = 0;
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += B_Depth_L1_Calc + Thinkness_Pedestal),
                    length2, RevitParamProperty.Register_Double("B_Depth_L1_Calc"), B_Depth_L1_Calc + Thinkness_Pedestal)
                    {
                        IsEditable = false
                    });
                }
                // This optional key-plot depth on the right edge runs downward from -BeamHeight,
                // so its end point lies below its start point.
                if (KeyPlot_IsNeed_Top == 1)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                      new XYZ(right, y, -BeamHeight), new XYZ(right, y, -BeamHeight - KeyPlot_Depth_Top),
                      length2, KeyPlot_Depth_TopProperty,
                      KeyPlot_Depth_Top, DimensionTextLocationModeENUM.Right));
                }

                // Bottom key-plot depth on the right edge, measured up from the column's bottom
                // face (-BeamHeight - ColumnHeight). It is independent of the left chain's z.
                double z3 = -BeamHeight - ColumnHeight;
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                   new XYZ(right, y, z3), new XYZ(right, y, z3 += KeyPlot_Depth),
                   length2, KeyPlot_DepthProperty,
                   KeyPlot_Depth, DimensionTextLocationModeENUM.Right));

                // z4 starts where the key-plot dimension ended, so the vent height stacks directly
                // on top of KeyPlot_Depth.
                double z4 = -BeamHeight - ColumnHeight + KeyPlot_Depth;
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                  new XYZ(right, y, z4), new XYZ(right, y, z4 += Vent_Height),
                  debugLength, Vent_HeightProperty,
                  Vent_Height, DimensionTextLocationModeENUM.Right));

                // Two read-only half-width segments meet at x = 0 on the column's bottom face.
                // Each reports B / 2 and is bound to an unnamed registered property.
                double z2 = -BeamHeight - ColumnHeight;
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(-B / 2, y, z2), new XYZ(0, y, z2),
                    length2, RevitParamProperty.Register_Double(), B / 2, DimensionTextLocationModeENUM.Bottom)
                {
                    IsEditable = false,
                    Distance_First = 100
                });
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(0, y, z2), new XYZ(B / 2, y, z2),
                    length2, RevitParamProperty.Register_Double(), B / 2, DimensionTextLocationModeENUM.Bottom)
                {
                    IsEditable = false,
                    Distance_First = 100
                });
                // The full width B is added after the halves, on the same face but with the larger
                // 0.5 argument, and is the only editable width dimension here.
                double z1 = -BeamHeight - ColumnHeight;
                dimensions.Add(new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(-B / 2, y, z1), new XYZ(B / 2, y, z1),
                    debugLength, BProperty,
                    B, DimensionTextLocationModeENUM.Bottom));
            }
            else
            {
                // Three values separate three left-side chains: 0.2 for the detailed sleeve and
                // rebar chain, 0.5 for the zone heights, and 0.8 for the overall heights.
                var debugLength = 0.2;
                double debugLength1 = 0.5;
                var debugLength2 = 0.8;
                double y = 0;
                double left = -B / 2;
                double right = B / 2;
                // Same start as mode 0: the pedestal bottom. The first segment is the pedestal,
                // with its text pushed right and a minimum font size.
                double z = -BeamHeight - ColumnHeight - Thinkness_Pedestal;
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += Thinkness_Pedestal),
                    debugLength, Thinkness_PedestalProperty, Thinkness_Pedestal)
                {
                    DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right,
                    MinFontSize = 25
                });

                // The single-sleeve distance to the bottom is stacked only when
                // Corner_Hooping_IsBottomVisible is 1; otherwise the sleeve chain starts directly
                // on the pedestal top.
                if (Corner_Hooping_IsBottomVisible == 1)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Sleeve_Distance_SingleToBottom),
                        debugLength, Corner_Hooping_Sleeve_Distance_SingleToBottomProperty, Corner_Hooping_Sleeve_Distance_SingleToBottom)
                    {
                        MinFontSize = 25
                    });
                }
                // Sleeve spacings are stacked in order 1ToBottom, 2To1, 3To2, 4To3 and 5To4 as the
                // count thresholds allow. TopToX is appended last whenever the count is at least
                // 2. For example, count 3 gives 1ToBottom, 2To1 and TopToX, and count 0 adds none
                // of them.
                if (Corner_Hooping_Sleeve_Count >= 1)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                       new XYZ(left, y, z), new XYZ(left, y, z += User_Corner_Hooping_Sleeve_Distance_1ToBottom),
                       debugLength,
                       RevitParamProperty.Register_Double("User_Corner_Hooping_Sleeve_Distance_1ToBottom", "箍筋距底"),
                       User_Corner_Hooping_Sleeve_Distance_1ToBottom)
                    {
                        MinFontSize = 25
                    });
                }
                if (Corner_Hooping_Sleeve_Count >= 3)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Sleeve_Distance_2To1),
                        debugLength, Corner_Hooping_Sleeve_Distance_2To1Property, Corner_Hooping_Sleeve_Distance_2To1));
                }
                if (Corner_Hooping_Sleeve_Count >= 4)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Sleeve_Distance_3To2),
                        debugLength, Corner_Hooping_Sleeve_Distance_3To2Property, Corner_Hooping_Sleeve_Distance_3To2));
                }
                if (Corner_Hooping_Sleeve_Count >= 5)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                       new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Sleeve_Distance_4To3),
                       debugLength, Corner_Hooping_Sleeve_Distance_4To3Property, Corner_Hooping_Sleeve_Distance_4To3));
                }
                if (Corner_Hooping_Sleeve_Count >= 6)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                       new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Sleeve_Distance_5To4),
                       debugLength, Corner_Hooping_Sleeve_Distance_5To4Property, Corner_Hooping_Sleeve_Distance_5To4));
                }
                // This check comes after the higher thresholds, so TopToX always closes the sleeve
                // run rather than sitting right after the first spacing.
                if (Corner_Hooping_Sleeve_Count >= 2)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Sleeve_Distance_TopToX),
                        debugLength, RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_TopToX"), Corner_Hooping_Sleeve_Distance_TopToX));
                }
                // Fills the gap from wherever the sleeve chain stopped up to the first hooping
                // rebar, at column bottom + Corner_Sleeve_Height + Distance_ToBottom. For example,
                // with no sleeve segments z is -3.50 after a 0.02 pedestal, and sleeve height 0.3
                // plus 0.05 gives height 0.35.
                double height = -BeamHeight - ColumnHeight + Corner_Sleeve_Height + Corner_Hooping_Rebar_Distance_ToBottom - z;

                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += height),
                    debugLength, RevitParamProperty.Register_Double(), height));

                // The lower dense zone spans (count - 1) spacings because its first bar sits at
                // the start point. The value shown is the single spacing, and the property
                // switches to the shared all-dense spacing when IsAllEncryption is 1.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                     new XYZ(left, y, z), new XYZ(left, y, z += (Corner_Hooping_Rebar_Count_EncryptionDown - 1) * Corner_Hooping_Rebar_Distance_EncryptionDown),
                     debugLength, IsAllEncryption == 1 ? RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_Encryption_Calc", "全加密间距") : Corner_Hooping_Rebar_Distance_EncryptionDownProperty,
                     Corner_Hooping_Rebar_Distance_EncryptionDown)
                {
                    // The labels read as count × spacing = length: for example, count 5 and
                    // spacing 0.1 give prefix "4*" and suffix "=0.4".
                    Prefix = $"{Corner_Hooping_Rebar_Count_EncryptionDown - 1}*",
                    Suffix = $"={(Corner_Hooping_Rebar_Count_EncryptionDown - 1) * Corner_Hooping_Rebar_Distance_EncryptionDown}",
                });
                // When the actual height of the sparse zone differs from spacing × count, the
                // leftover is split in half.
                if (!CommonExpand.IsAlmostEqualTo(Corner_Hooping_Rebar_ActualHeight_EncryptionUn,
                    Corner_Hooping_Rebar_Distance_EncryptionUn * Corner_Hooping_Rebar_Count_EncryptionUn))
                {
                    // Example: actual 1.05, spacing 0.2 and count 5 leave 0.05, so two 0.025
                    // segments are stacked one after the other before the sparse run.
                    double height2 = (Corner_Hooping_Rebar_ActualHeight_EncryptionUn -
                        Corner_Hooping_Rebar_Distance_EncryptionUn * Corner_Hooping_Rebar_Count_EncryptionUn) / 2;

                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += height2),
                        debugLength, RevitParamProperty.Register_Double(),
                        height2));
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += height2),
                        debugLength, RevitParamProperty.Register_Double(), height2));
                }

                // Unlike the dense zones, the sparse zone spans the full count × spacing, with no
                // minus one.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Rebar_Count_EncryptionUn * Corner_Hooping_Rebar_Distance_EncryptionUn),
                    debugLength, IsAllEncryption == 1 ? RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_Encryption_Calc", "全加密间距") : Corner_Hooping_Rebar_Distance_EncryptionUnProperty,
                    Corner_Hooping_Rebar_Distance_EncryptionUn)
                {
                    Prefix = $"{Corner_Hooping_Rebar_Count_EncryptionUn}*",
                    Suffix = $"={Corner_Hooping_Rebar_Count_EncryptionUn * Corner_Hooping_Rebar_Distance_EncryptionUn}"
                });

                // The upper dense zone repeats the lower zone's (count - 1) pattern and the
                // IsAllEncryption property switch.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                     new XYZ(left, y, z), new XYZ(left, y, z += (Corner_Hooping_Rebar_Count_EncryptionUp - 1) * Corner_Hooping_Rebar_Distance_EncryptionUp),
                     debugLength, IsAllEncryption == 1 ? RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_Encryption_Calc", "全加密间距") : Corner_Hooping_Rebar_Distance_EncryptionUpProperty,
                     Corner_Hooping_Rebar_Distance_EncryptionUp)
                {
                    Prefix = $"{Corner_Hooping_Rebar_Count_EncryptionUp - 1}*",
                    Suffix = $"={(Corner_Hooping_Rebar_Count_EncryptionUp - 1) * Corner_Hooping_Rebar_Distance_EncryptionUp}",
                });

                // The rebar distance to the top closes the detailed chain.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                   new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Rebar_Distance_ToTop),
                   debugLength, Corner_Hooping_Rebar_Distance_ToTopProperty, Corner_Hooping_Rebar_Distance_ToTop));

                // The second chain, for zone heights, restarts from the pedestal bottom so that it
                // lines up with the first.
                z = -BeamHeight - ColumnHeight - Thinkness_Pedestal;

                // When every bar is in a dense zone, no zone-height dimensions are drawn, but z
                // still advances by the sum of the three zone heights. This keeps the B_Depth
                // segment below at the same place as in the other case.
                if (IsAllEncryption == 1)
                {
                    z += (Corner_Hooping_Rebar_Height_EncryptionUn +
                            Corner_Hooping_Rebar_Height_EncryptionDown_Calc +
                            Corner_Hooping_Rebar_Height_EncryptionUp);
                }
                else
                {
                    // The three zone heights are stacked lower, sparse, then upper, each bound to
                    // its own calculated or registered property.
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Rebar_Height_EncryptionDown_Calc),
                        debugLength1, RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Height_EncryptionDown_Calc", "加密区高度下"),
                        Corner_Hooping_Rebar_Height_EncryptionDown_Calc));

                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Rebar_Height_EncryptionUn),
                    debugLength1, RevitParamProperty.Register_Double(null, "非加密区高度"),
                    Corner_Hooping_Rebar_Height_EncryptionUn));

                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Hooping_Rebar_Height_EncryptionUp),
                        debugLength1, Corner_Hooping_Rebar_Height_EncryptionUpProperty,
                        Corner_Hooping_Rebar_Height_EncryptionUp));
                }
                // BeamHeight is added after the zones, so the B_Depth segment below starts at that
                // accumulated level rather than at 0 as it does in mode 0.
                z += BeamHeight;

                if (IsTopColumn == 0)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += B_Depth_L1_Calc + Thinkness_Pedestal),
                    debugLength1, RevitParamProperty.Register_Double("B_Depth_L1_Calc"), B_Depth_L1_Calc + Thinkness_Pedestal)
                    {
                        IsEditable = false
                    });
                }

                // The third chain, drawn furthest out, restarts at the pedestal bottom, merges
                // pedestal and column height into one read-only total, then repeats mode 0's beam
                // and depth branching.
                z = -BeamHeight - ColumnHeight - Thinkness_Pedestal;
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(left, y, z), new XYZ(left, y, z += Thinkness_Pedestal + ColumnHeight),
                    debugLength2, RevitParamProperty.Register_Double(), Thinkness_Pedestal + ColumnHeight));
                if (CommonExpand.IsGreaterThanEqualTo(Corner_Depth_L1_Calc + Thinkness_Pedestal))
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += BeamHeight),
                        debugLength2, BeamHeightProperty, BeamHeight));
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += Corner_Depth_L1_Calc + Thinkness_Pedestal),
                        debugLength2, RevitParamProperty.Register_Double("Corner_Depth_L1_Calc"), Corner_Depth_L1_Calc + Thinkness_Pedestal)
                    {
                        IsEditable = IsTopColumn == 1
                    });
                }
                else
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z += BeamHeight_Calc),
                        debugLength2, RevitParamProperty.Register_Double("BeamHeight_Calc"), BeamHeight_Calc));
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                        new XYZ(left, y, z), new XYZ(left, y, z -= (Corner_Depth_L1_Calc + Thinkness_Pedestal)),
                        debugLength2, RevitParamProperty.Register_Double("Corner_Depth_L1_Calc"), Corner_Depth_L1_Calc + Thinkness_Pedestal)
                    {
                        IsEditable = IsTopColumn == 1
                    });
                }

                // On the right edge, the first rebar's distance above the sleeve top is drawn at
                // the same level that the left chain's gap segment ends on.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                  new XYZ(right, y, -ColumnHeight - BeamHeight + Corner_Sleeve_Height),
                  new XYZ(right, y, -ColumnHeight - BeamHeight + Corner_Sleeve_Height + Corner_Hooping_Rebar_Distance_ToBottom),
                  debugLength, Corner_Hooping_Rebar_Distance_ToBottomProperty, Corner_Hooping_Rebar_Distance_ToBottom,
                  DimensionTextLocationModeENUM.Right));

                // The full width is drawn on the column's bottom face with a fixed 0.35 argument,
                // and there are no half-width segments in this mode.
                dimensions.Add(new BeePCChildEnt_Dimension(
                    this,
                    new XYZ(-B / 2, y, -BeamHeight - ColumnHeight), new XYZ(B / 2, y, -BeamHeight - ColumnHeight),
                    0.35, BProperty,
                    B, DimensionTextLocationModeENUM.Bottom));
            }
            // The list is returned in insertion order, which follows the chains from bottom to
            // top, left side before right and bottom.
            return dimensions;
        }
    }
}
