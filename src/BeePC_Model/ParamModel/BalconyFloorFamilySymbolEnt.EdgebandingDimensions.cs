/*
 * Builds the lists of dimension annotations that a balcony or floor family symbol shows on its
 * back elevation, on its trusses and along its edge-banding rows. Each method starts an empty list
 * and adds BeePCChildEnt_Dimension objects. Each dimension takes this symbol as owner, two XYZ end
 * points, a fixed fourth argument, a parameter property and the value to display. End points come
 * from the symbol's bounding Cube and from values such as Q2, CD, CH, BeamWidth and rebar lengths.
 * Flags such as FlangingType, BalconyType, KeySlotType and the various NoHooking and row-count
 * values decide which dimensions are added and on which side they sit. The methods share no state
 * besides reading the symbol's properties, so they can be called in any order and each call builds
 * a new list.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel {
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor, IBeePCHost {
        /// <summary>
        /// Returns the back-view dimensions for one of two layouts chosen by type: 0 gives the beam
        /// outline, its notch chain and the Q2 offset; 1 gives the overall height and width, the
        /// beam width and the rebar extension lengths. Any other value of type adds nothing, so the
        /// caller gets an empty list. All points share Y = Cube.YLength_Start, so every dimension
        /// lies in that back plane and differs only in X and Z.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_Back(int type) {
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();

            if (type == 0) {
                // The first three dimensions form a vertical chain up the right edge at
                // Cube.XLength_End: CD from the bottom, then CH, then the rest up to
                // BeamHeight_Real. With CD = 50, CH = 100 and BeamHeight_Real = 300, the chain
                // reads 50, 100 and 150, and its last end point sits at ZLength_Start + 300.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start),
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start + CD),
                                                  0.4,
                                                  CDProperty,
                                                  CD, DimensionTextLocationModeENUM.Left));
                // The CH segment can be edited only when KeySlotHeightType equals
                // NotchHeightModeENUM.ByCustom. In every other height mode it is shown but locked.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start + CD),
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start + CD + CH),
                                                  0.4,
                                                  CHProperty,
                                                  CH, DimensionTextLocationModeENUM.Left) { IsEditable = KeySlotHeightType == (int)NotchHeightModeENUM.ByCustom });

                // The remaining height is worked out here as BeamHeight_Real - CD - CH rather than
                // stored. It is always read-only, because changing it directly would conflict with
                // the two segments below it.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start + CD + CH),
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start + BeamHeight_Real),
                                                  0.4,
                                                  CHProperty,
                                                  (BeamHeight_Real - CD - CH), DimensionTextLocationModeENUM.Left) { IsEditable = false });
                // The full balcony width runs along the top edge. Its property is registered
                // without a name and with the bounds -100000 and 100000, so it is not tied to a
                // named parameter of this symbol.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End),
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_End),
                                                  0.4,
                                                  RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                                  BalconyWidth, DimensionTextLocationModeENUM.Top));
                // The total beam height is shown on the opposite side, at Cube.XLength_Start, with
                // its text on the right. It is measured from ZLength_Start, not from zero.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                               this,
                                               new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start),
                                               new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start + BeamHeight_Real),
                                               0.4,
                                               RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                               BeamHeight_Real, DimensionTextLocationModeENUM.Right));

                // This dimension and the next one split the left edge at Z = 0. One runs from -Q2
                // up to 0 and shows Q2. The other runs from 0 up to ZLength_End and shows
                // EdgebandingHeight - Q2. Together they cover EdgebandingHeight, so with
                // EdgebandingHeight = 200 and Q2 = 30 they read 30 and 170.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                               this,
                                               new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Q2),
                                               new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0),
                                               0.4,
                                               RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                               Q2, DimensionTextLocationModeENUM.Right));
                // The value shown is EdgebandingHeight - Q2 and is not measured from the two
                // points. If ZLength_End differs from that difference, the label and the drawn
                // span will not agree.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                               this,
                                               new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0),
                                               new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End),
                                               0.4,
                                               RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                               (EdgebandingHeight - Q2), DimensionTextLocationModeENUM.Right));

                // The notch width chain is added only for NotchType.TypeA notches. Other notch
                // types get no bottom chain at all.
                if (KeySlotType == (int)NotchType.TypeA) {
                    // The chain is CB, CW, CB across one BeamWidth along the bottom. For any
                    // FlangingType other than Left, it is laid from XLength_End - BeamWidth to
                    // XLength_End. For Left it is laid from XLength_Start to XLength_Start +
                    // BeamWidth.
                    if (FlangingType != (int)FlangingTypeENUM.Left) {
                        dimensions.Add(new BeePCChildEnt_Dimension(
                                              this,
                                              new XYZ(Cube.XLength_End - BeamWidth, Cube.YLength_Start, Cube.ZLength_Start),
                                              new XYZ(Cube.XLength_End - BeamWidth + CB, Cube.YLength_Start, Cube.ZLength_Start),
                                              0.4,
                                              CBProperty,
                                              CB, DimensionTextLocationModeENUM.Bottom));
                        // The middle span runs from the end of the first CB to the start of the
                        // last CB, but it is labelled with CW. Its property is unnamed, so only
                        // the two CB segments link back to the CBProperty parameter.
                        dimensions.Add(new BeePCChildEnt_Dimension(
                                                      this,
                                                      new XYZ(Cube.XLength_End - BeamWidth + CB, Cube.YLength_Start, Cube.ZLength_Start),
                                                      new XYZ(Cube.XLength_End - CB, Cube.YLength_Start, Cube.ZLength_Start),
                                                       0.4,
                                                      RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                                      CW, DimensionTextLocationModeENUM.Bottom));
                        dimensions.Add(new BeePCChildEnt_Dimension(
                                              this,
                                              new XYZ(Cube.XLength_End - CB, Cube.YLength_Start, Cube.ZLength_Start),
                                              new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start),
                                              0.4,
                                              CBProperty,
                                              CB, DimensionTextLocationModeENUM.Bottom));
                    } else {
                        // This is the mirror for Left flanging. The same CB, CW, CB chain is
                        // measured forward from Cube.XLength_Start, so the notch dimensions follow
                        // the beam to the left end.
                        dimensions.Add(new BeePCChildEnt_Dimension(
                                                      this,
                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start),
                                                      new XYZ(Cube.XLength_Start + CB, Cube.YLength_Start, Cube.ZLength_Start),
                                                      0.4,
                                                      CBProperty,
                                                      CB, DimensionTextLocationModeENUM.Bottom));
                        dimensions.Add(new BeePCChildEnt_Dimension(
                                              this,
                                              new XYZ(Cube.XLength_Start + CB, Cube.YLength_Start, Cube.ZLength_Start),
                                              new XYZ(Cube.XLength_Start + BeamWidth - CB, Cube.YLength_Start, Cube.ZLength_Start),
                                               0.4,
                                              RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                              CW, DimensionTextLocationModeENUM.Bottom));
                        dimensions.Add(new BeePCChildEnt_Dimension(
                                              this,
                                              new XYZ(Cube.XLength_Start + BeamWidth - CB, Cube.YLength_Start, Cube.ZLength_Start),
                                              new XYZ(Cube.XLength_Start + BeamWidth, Cube.YLength_Start, Cube.ZLength_Start),
                                              0.4,
                                              CBProperty,
                                              CB, DimensionTextLocationModeENUM.Bottom));
                    }
                }
            } else if (type == 1) {
                // For layout 1 the outer height sits on the left edge unless the flanging is
                // Right, in which case it moves to the right edge. The text side is flipped the
                // same way, Bottom on the left and Top on the right.
                var xLocation = FlangingType != (int)FlangingTypeENUM.Right ? Cube.XLength_Start : Cube.XLength_End;
                // The end points run from ZLength_End down to ZLength_Start, but the value shown
                // is BeamHeight + EdgebandingHeight, a sum of parameters rather than the Cube's
                // span.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(xLocation, Cube.YLength_Start, Cube.ZLength_End),
                                                  new XYZ(xLocation, Cube.YLength_Start, Cube.ZLength_Start),
                                                  0.4,
                                                  RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                                  BeamHeight + EdgebandingHeight, FlangingType != (int)FlangingTypeENUM.Right ? DimensionTextLocationModeENUM.Bottom : DimensionTextLocationModeENUM.Top));

                // The same top-edge balcony-width dimension as in layout 0 is added for layout 1.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End),
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_End),
                                                  0.4,
                                                  RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                                  BalconyWidth, DimensionTextLocationModeENUM.Top));

                // The beam width is measured along the bottom from whichever end carries the
                // flanging. On the left it runs forward from XLength_Start. For Right flanging it
                // runs backward from XLength_End, so the first point is the outer corner in both
                // cases.
                if (FlangingType != (int)FlangingTypeENUM.Right) {
                    dimensions.Add(new BeePCChildEnt_Dimension(
                                                 this,
                                                 new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start),
                                                 new XYZ(Cube.XLength_Start + BeamWidth, Cube.YLength_Start, Cube.ZLength_Start),
                                                 0.4,
                                                 RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                                 BeamWidth, DimensionTextLocationModeENUM.Bottom));
                } else {
                    dimensions.Add(new BeePCChildEnt_Dimension(
                                                 this,
                                                 new XYZ(Cube.XLength_End, Cube.YLength_Start, Cube.ZLength_Start),
                                                 new XYZ(Cube.XLength_End - BeamWidth, Cube.YLength_Start, Cube.ZLength_Start),
                                                 0.4,
                                                 RevitParamProperty.Register_Double(null, null, -100000d, 100000d),
                                                 BeamWidth, DimensionTextLocationModeENUM.Bottom));
                }
                // z1 is the height of the Rebar2 line. It goes down from zero through the
                // protective layer, the full Rebar1 diameter and half of Rebar2, then down by Q2.
                // Example: with ProtectBoardThickness = 20, Rebar1Diameter = 10, Rebar2Diameter =
                // 8 and Q2 = 0, z1 = -20 - 10 - 4 = -34.
                var z1 = -ProtectBoardThickness - Rebar1Diameter - Rebar2Diameter / 2 - Q2;
                // Rebar2NoHooking picks the ends that get a length dimension: 1 gives the left
                // only, 2 the right only, 3 both. Any other value, including 0, adds no Rebar2
                // dimension.
                if (Rebar2NoHooking == 1 || Rebar2NoHooking == 3) {

                    // The left extension runs from the inner face of the left edge banding, pushed
                    // outward by Rebar2LineLeftLength, back to XLength_Start. Its property is
                    // registered under the name Rebar2LeftLength_All, which ties edits of this
                    // dimension to that value.
                    var d1 = new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(Cube.XLength_Start + EdgebandingWidthLeft - Rebar2LineLeftLength, Cube.YLength_Start, z1),
                                                  new XYZ(Cube.XLength_Start, Cube.YLength_Start, z1),
                                                  0.3,
                                                  RevitParamProperty.Register_Double(nameof(Rebar2LeftLength_All), null, -100000d, 100000d),
                                                  Rebar2LeftLength_All, DimensionTextLocationModeENUM.Top);
                    // A lock keyed "Rebar2Locked_LR" is attached only when the balcony type is not
                    // Balcony. Balcony types therefore get a plain dimension with no lock.
                    if (BalconyType != (int)BalconyTypeENUM.Balcony) {
                        d1.SetLock("Rebar2Locked_LR", nameof(Rebar2LeftLength_All), BalconyType == (int)BalconyTypeENUM.Balcony ? "Locked5d" : "Locked11la");
                    }
                    dimensions.Add(d1);
                }
                // The right-end Rebar2 dimension mirrors the left one. It starts at XLength_End -
                // EdgebandingWidthRight + Rebar2LineRightLength and ends at XLength_End, and it is
                // linked to Rebar2RightLength_All.
                if (Rebar2NoHooking == 2 || Rebar2NoHooking == 3) {
                    var d2 = new BeePCChildEnt_Dimension(
                                                  this,
                                                  new XYZ(Cube.XLength_End - EdgebandingWidthRight + Rebar2LineRightLength, Cube.YLength_Start, z1),
                                                  new XYZ(Cube.XLength_End, Cube.YLength_Start, z1),
                                                  0.3,
                                                  RevitParamProperty.Register_Double(nameof(Rebar2RightLength_All), null, -100000d, 100000d),
                                                  Rebar2RightLength_All, DimensionTextLocationModeENUM.Top);
                    if (BalconyType != (int)BalconyTypeENUM.Balcony) {
                        d2.SetLock("Rebar2Locked_LR", nameof(Rebar2RightLength_All), BalconyType == (int)BalconyTypeENUM.Balcony ? "Locked5d" : "Locked11la");
                    }

                    dimensions.Add(d2);
                }

                // z2 is the height of the Rebar4 line, measured up from the bottom face. Example:
                // with BalconyThickness = 120, ProtectBoardThickness = 20, Rebar4Diameter = 10 and
                // Q2 = 0, z2 = -120 + 20 + 5 = -95.
                var z2 = -BalconyThickness + ProtectBoardThickness + Rebar4Diameter / 2 - Q2;
                // Rebar4NoHooking uses the same coding as Rebar2NoHooking: 1 means left, 2 means
                // right, 3 means both, and any other value adds nothing.
                if (Rebar4NoHooking == 1 || Rebar4NoHooking == 3) {
                    BeePCChildEnt_Dimension d1 = null;
                    // When the flanging is not Right, the left Rebar4 span ends at the inner face
                    // of the left edge banding. It shows the Q6 variant of the left length and
                    // puts its text on top.
                    if (FlangingType != (int)FlangingTypeENUM.Right) {
                        d1 = new BeePCChildEnt_Dimension(
                                                     this,
                                                     new XYZ(Cube.XLength_Start + EdgebandingWidthLeft - Rebar4LineLeftLength, Cube.YLength_Start, z2),
                                                     new XYZ(Cube.XLength_Start + EdgebandingWidthLeft, Cube.YLength_Start, z2),
                                                     0.3,
                                                     RevitParamProperty.Register_Double(nameof(Rebar4LeftLength_AllQ6), null, -100000d, 100000d),
                                                     Rebar4LeftLength_AllQ6, DimensionTextLocationModeENUM.Top);

                        if (BalconyType != (int)BalconyTypeENUM.Balcony) {
                            d1.SetLock("Rebar4Locked_LR", nameof(Rebar4LeftLength_AllQ6), BalconyType == (int)BalconyTypeENUM.Balcony ? "Locked5d" : "Locked12d");
                        }
                    } else {
                        // For Right flanging the left span runs all the way to XLength_Start. It
                        // shows Rebar4LeftLength_All with its text at the bottom, so each case
                        // edits a different named value.
                        d1 = new BeePCChildEnt_Dimension(
                                                     this,
                                                     new XYZ(Cube.XLength_Start + EdgebandingWidthLeft - Rebar4LineLeftLength, Cube.YLength_Start, z2),
                                                     new XYZ(Cube.XLength_Start, Cube.YLength_Start, z2),
                                                     0.3,
                                                     RevitParamProperty.Register_Double(nameof(Rebar4LeftLength_All), null, -100000d, 100000d),
                                                     Rebar4LeftLength_All, DimensionTextLocationModeENUM.Bottom);
                        if (BalconyType != (int)BalconyTypeENUM.Balcony) {
                            d1.SetLock("Rebar4Locked_LR", nameof(Rebar4LeftLength_All), BalconyType == (int)BalconyTypeENUM.Balcony ? "Locked5d" : "Locked12d");
                        }
                    }
                    dimensions.Add(d1);
                }
                // The right end mirrors the left end, but the test is against Left flanging. For
                // any other flanging type the span stops at the inner face of the right edge
                // banding and uses Rebar4RightLength_AllQ6.
                if (Rebar4NoHooking == 2 || Rebar4NoHooking == 3) {
                    BeePCChildEnt_Dimension d2 = null;
                    if (FlangingType != (int)FlangingTypeENUM.Left) {
                        d2 = new BeePCChildEnt_Dimension(
                                                      this,
                                                      new XYZ(Cube.XLength_End - EdgebandingWidthRight + Rebar4LineRightLength, Cube.YLength_Start, z2),
                                                      new XYZ(Cube.XLength_End - EdgebandingWidthRight, Cube.YLength_Start, z2),
                                                      0.3,
                                                      RevitParamProperty.Register_Double(nameof(Rebar4RightLength_AllQ6), null, -100000d, 100000d),
                                                      Rebar4RightLength_AllQ6, DimensionTextLocationModeENUM.Top);
                        if (BalconyType != (int)BalconyTypeENUM.Balcony) {
                            d2.SetLock("Rebar4Locked_LR", nameof(Rebar4RightLength_AllQ6), BalconyType == (int)BalconyTypeENUM.Balcony ? "Locked5d" : "Locked12d");
                        }
                    } else {
                        // For Left flanging the right span reaches XLength_End and is linked to
                        // Rebar4RightLength_All, with its text at the bottom.
                        d2 = new BeePCChildEnt_Dimension(
                                                      this,
                                                      new XYZ(Cube.XLength_End - EdgebandingWidthRight + Rebar4LineRightLength, Cube.YLength_Start, z2),
                                                      new XYZ(Cube.XLength_End, Cube.YLength_Start, z2),
                                                      0.3,
                                                      RevitParamProperty.Register_Double(nameof(Rebar4RightLength_All), null, -100000d, 100000d),
                                                      Rebar4RightLength_All, DimensionTextLocationModeENUM.Bottom);
                        if (BalconyType != (int)BalconyTypeENUM.Balcony) {
                            d2.SetLock("Rebar4Locked_LR", nameof(Rebar4RightLength_All), BalconyType == (int)BalconyTypeENUM.Balcony ? "Locked5d" : "Locked12d");
                        }
                    }
                    dimensions.Add(d2);
                }
            }

            // The list is returned in the order the dimensions were added. An unmatched type value
            // returns it empty.
            return dimensions;
        }
        /// <summary>
        /// Returns two cover-thickness dimensions per truss, one at each end, for manually set
        /// truss rows. The trusses come from GetTruss in the order it yields them.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_Truss() {
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            // Nothing is produced for plain balconies, when there are no truss rows, or when
            // manual truss setting is off (ManualTrussSettingChecked == 0). In these cases the
            // list comes back empty.
            if (BalconyType == (int)BalconyTypeENUM.Balcony || TrussRows == 0 || ManualTrussSettingChecked == 0) {
                return dimensions;
            }
            // i counts trusses so each one can be paired with its own left and right thickness
            // parameters.
            int i = 0;
            foreach (var truss in GetTruss()) {
                // Index 0 uses the "1" properties and index 1 the "2" properties. Every later
                // index uses the "3" properties, so a fourth truss would share the third truss's
                // parameters.
                var projectProperty_Left = i == 0 ? TrussProjectThicknessLeft1Property : i == 1 ? TrussProjectThicknessLeft2Property : TrussProjectThicknessLeft3Property;
                var projectProperty_Right = i == 0 ? TrussProjectThicknessRight1Property : i == 1 ? TrussProjectThicknessRight2Property : TrussProjectThicknessRight3Property;

                // The left dimension starts at the inner face of the left edge banding and spans
                // ProtectThickness_Left inward. It takes its Y and Z from the first point of the
                // truss line, and Distance_First is forced to 0.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                               this,
                                               new XYZ(Cube.XLength_Start + EdgebandingWidthLeft, truss.BeePCLine.XYZ1.Y, truss.BeePCLine.XYZ1.Z),
                                               new XYZ(Cube.XLength_Start + EdgebandingWidthLeft + truss.ProtectThickness_Left, truss.BeePCLine.XYZ1.Y, truss.BeePCLine.XYZ1.Z),
                                               0d,
                                               projectProperty_Left,
                                               truss.ProtectThickness_Left, DimensionTextLocationModeENUM.Top) { Distance_First = 0d });

                // The right dimension ends at the inner face of the right edge banding and spans
                // ProtectThickness_Right back toward the middle. It takes its Y and Z from the
                // second point of the truss line.
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                     this,
                                                     new XYZ(Cube.XLength_End - EdgebandingWidthRight - truss.ProtectThickness_Right, truss.BeePCLine.XYZ2.Y, truss.BeePCLine.XYZ2.Z),
                                                     new XYZ(Cube.XLength_End - EdgebandingWidthRight, truss.BeePCLine.XYZ2.Y, truss.BeePCLine.XYZ2.Z),
                                                     0d,
                                                     projectProperty_Right,
                                                     truss.ProtectThickness_Right, DimensionTextLocationModeENUM.Top) { Distance_First = 0d });
                // The counter is advanced after both dimensions are added, so the first truss uses
                // index 0.
                i++;

            }
            return dimensions;
        }

        /// <summary>
        /// Returns a chain of vertical spacing dimensions between successive edge-banding rebar
        /// rows, drawn on the left edge at XLength_Start. The number of segments grows with
        /// EdgebandingRebarRows. Each threshold from above 3 to above 7 adds one segment, and
        /// ElevatedFloor types also get an extra first segment once rows exceed 2.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_Edgebaning_Side() {
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            // Row heights come from Edgebanding.GetEdgebanding_Height and are placed as negative Z
            // values shifted down by Q2. Edgebanding11 is the starting row for the chain.
            var z2_1 = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding11) - Q2;
            // Only ElevatedFloor types get a segment from row 11 to row Up1, and only when there
            // are more than 2 rows. It shows Edgebaning_1.
            if (BalconyType == (int)BalconyTypeENUM.ElevatedFloor && Edgebanding.Edgebanding.EdgebandingRebarRows > 2) {
                z2_1 = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.EdgebandingUp1) - Q2;
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding11) - Q2),
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, z2_1),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(Edgebaning_1), null, -100000d, 100000d),
                                                                      Edgebaning_1, DimensionTextLocationModeENUM.Left));
            }
            // When there are more than 3 rows, the next segment ends at row 21 and shows
            // Edgebaning_2.
            if (Edgebanding.Edgebanding.EdgebandingRebarRows > 3) {
                // Balcony types start this segment at row 11, because they have no Up1 segment.
                // Every other type starts it at row Up1. Example: a Balcony with 5 rows gets two
                // segments (11 to 21, then 21 to 31), while an ElevatedFloor with 5 rows gets
                // three (11 to Up1, Up1 to 21, 21 to 31).
                var z3 = BalconyType == (int)BalconyTypeENUM.Balcony ? -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding11) - Q2 : -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.EdgebandingUp1) - Q2;
                z2_1 = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding21) - Q2;
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, z3),
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, z2_1),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(Edgebaning_2), null, -100000d, 100000d),
                                                                      Edgebaning_2, DimensionTextLocationModeENUM.Left));
            }


            // From here on each level links the previous row to the next one: 21 to 31, 31 to 41,
            // 41 to 51 and 51 to 61. Each segment works out its own start height again rather than
            // reusing z2_1.
            if (Edgebanding.Edgebanding.EdgebandingRebarRows > 4) {
                z2_1 = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding31) - Q2;
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding21) - Q2),
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, z2_1),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(Edgebaning_3), null, -100000d, 100000d),
                                                                      Edgebaning_3, DimensionTextLocationModeENUM.Left));


            }
            if (Edgebanding.Edgebanding.EdgebandingRebarRows > 5) {
                z2_1 = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding41) - Q2;
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding31) - Q2),
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, z2_1),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(Edgebaning_4), null, -100000d, 100000d),
                                                                      Edgebaning_4, DimensionTextLocationModeENUM.Left));


            }
            if (Edgebanding.Edgebanding.EdgebandingRebarRows > 6) {
                z2_1 = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding51) - Q2;
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding41) - Q2),
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, z2_1),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(Edgebaning_5), null, -100000d, 100000d),
                                                                      Edgebaning_5, DimensionTextLocationModeENUM.Left));

            }
            if (Edgebanding.Edgebanding.EdgebandingRebarRows > 7) {
                z2_1 = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding61) - Q2;
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, Edgebanding.Edgebanding.Edgebanding51) - Q2),
                                                                      new XYZ(Cube.XLength_Start, Cube.YLength_Start, z2_1),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(Edgebaning_6), null, -100000d, 100000d),
                                                                      Edgebaning_6, DimensionTextLocationModeENUM.Left));
            }

            // The returned chain holds between 0 and 6 dimensions. Fewer than 3 rows, or fewer
            // than 4 for non-ElevatedFloor types, gives an empty list.
            return dimensions;
        }
        /// <summary>
        /// Works the same way as the side chain but on the back view. It reads the left or right
        /// edge-banding data and shows the EdgebaningLR values instead of the Edgebaning ones.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_Edgebaning_Back() {
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            // The left edge banding, left X and Bottom text are used unless the flanging is Right.
            // In that case all three switch to the right edge banding, XLength_End and Top, so
            // every segment follows the flanged side.
            var edgebanding = FlangingType != (int)FlangingTypeENUM.Right ? Edgebanding.EdgebandingLeft : Edgebanding.EdgebandingRight;
            var xLocation = FlangingType != (int)FlangingTypeENUM.Right ? Cube.XLength_Start : Cube.XLength_End;
            var location = (FlangingType != (int)FlangingTypeENUM.Right ? DimensionTextLocationModeENUM.Bottom : DimensionTextLocationModeENUM.Top);

            // Heights come from the chosen side's rows, so the left and right edge banding can
            // have different row counts and spacings.
            var z2 = -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding11) - Q2;
            // As in the side chain, only ElevatedFloor types with more than 2 rows on the chosen
            // side get the row 11 to row Up1 segment.
            if (BalconyType == (int)BalconyTypeENUM.ElevatedFloor && edgebanding.EdgebandingRebarRows > 2) {
                z2 = -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.EdgebandingUp1) - Q2;
                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(xLocation, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding11) - Q2),
                                                                      new XYZ(xLocation, Cube.YLength_Start, z2),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(EdgebaningLR_1), null, -100000d, 100000d),
                                                                      EdgebaningLR_1, location));
            }
            // Balcony types start this segment at row 11 and all other types start it at row Up1.
            // This matches the choice made for the side chain.
            if (edgebanding.EdgebandingRebarRows > 3) {
                var z3 = BalconyType == (int)BalconyTypeENUM.Balcony ? -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding11) - Q2 : -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.EdgebandingUp1) - Q2;
                z2 = -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding21) - Q2;

                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(xLocation, Cube.YLength_Start, z3),
                                                                      new XYZ(xLocation, Cube.YLength_Start, z2),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(EdgebaningLR_2), null, -100000d, 100000d),
                                                                      EdgebaningLR_2, location));


            }
            if (edgebanding.EdgebandingRebarRows > 4) {
                z2 = -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding31) - Q2;

                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(xLocation, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding21) - Q2),
                                                                      new XYZ(xLocation, Cube.YLength_Start, z2),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(EdgebaningLR_3), null, -100000d, 100000d),
                                                                      EdgebaningLR_3, location));

            }
            if (edgebanding.EdgebandingRebarRows > 5) {
                z2 = -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding41) - Q2;

                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(xLocation, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding31) - Q2),
                                                                      new XYZ(xLocation, Cube.YLength_Start, z2),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(EdgebaningLR_4), null, -100000d, 100000d),
                                                                      EdgebaningLR_4, location));


            }
            if (edgebanding.EdgebandingRebarRows > 6) {
                z2 = -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding51) - Q2;

                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(xLocation, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding41) - Q2),
                                                                      new XYZ(xLocation, Cube.YLength_Start, z2),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(EdgebaningLR_5), null, -100000d, 100000d),
                                                                      EdgebaningLR_5, location));

            }
            // The last level needs more than 7 rows on the chosen side and links row 51 to row 61.
            if (edgebanding.EdgebandingRebarRows > 7) {
                z2 = -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding61) - Q2;

                dimensions.Add(new BeePCChildEnt_Dimension(
                                                                      this,
                                                                      new XYZ(xLocation, Cube.YLength_Start, -Edgebanding.GetEdgebanding_Height(edgebanding, edgebanding.Edgebanding51) - Q2),
                                                                      new XYZ(xLocation, Cube.YLength_Start, z2),
                                                                      0.2,
                                                                      RevitParamProperty.Register_Double(nameof(EdgebaningLR_6), null, -100000d, 100000d),
                                                                      EdgebaningLR_6, location));

            }
            // As with the side chain, between 0 and 6 dimensions are returned, in order from the
            // highest segment down.
            return dimensions;
        }
    }
}
