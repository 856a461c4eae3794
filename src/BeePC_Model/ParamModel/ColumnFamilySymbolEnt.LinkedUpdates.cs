/*
 * Keeps the linked parameters of a precast column type consistent, names it, and builds the sleeve
 * and rebar geometry those parameters describe. Each LinkSet method is meant to run after one
 * input changes; it writes the dependent values through SetValue. Rebar heights follow one of two
 * formulas chosen by IsTopColumn, and in top-column mode the B and H heights are derived from the
 * corner height. The hoop layout is computed from the positions that GetRebars_B_Bottom and
 * GetRebars_H_Right return. All geometry is in local coordinates centred on the column, with the
 * column base at z = -BeamHeight - ColumnHeight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel {
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column {

        /// <summary>
        /// type picks the side to update: 1 for B, 2 for H, 3 for both. isRebarCountChanged tells
        /// whether the rebar count or the composite value changed, and so which one gives way when
        /// they conflict. The composite counts are then split into an optional single lacing bar
        /// plus pairs. Each pair is one hoop, and only the first three hoops get a start distance
        /// and a width written here.
        /// </summary>
        public void LinkSet_BH_HoopingCompositeType(int type, bool isRebarCountChanged = false) {
            int compositeB = int.Parse(b_HoopingCompositeType);
            int compositeH = int.Parse(h_HoopingCompositeType);
            // The stored strings hold the composite value plus two. For example, "7" gives 5,
            // which is then compared with B_Rebar_Count or H_Rebar_Count.
            compositeB -= 2;
            compositeH -= 2;
            // The distance lists for the chosen sides are refreshed only when the rebar count
            // changed. This happens before the rebar positions are read further down.
            if (isRebarCountChanged) {
                if ((type == 1 || type == 3)) {
                    LinkSet_B_Distances();
                } 
                if ((type == 2 || type == 3)){
                    LinkSet_H_Distances();
                }
            }
            // With type 3 the stored composite values are left as they are, and only the counts
            // used below are limited to the rebar count.
            if (type != 3) {
                int temp;
                // A composite value larger than the rebar count is resolved in one of two ways. If
                // the composite value was edited, the rebar count is raised to match it. If the
                // rebar count was edited, the composite value is clamped and stored back with the
                // +2 offset. For example, with "7" (5) against 4 bars, the count becomes 5, or
                // else the string becomes "6". Both the B and the H checks run for type 1 and for
                // type 2.
                if (compositeB > B_Rebar_Count) {
                    if (!isRebarCountChanged) {
                        SetValue(B_Rebar_CountProperty, compositeB);
                        LinkSet_B_Distances();
                        OnPropertyChanged("B_Rebar_Count");
                    } else {
                        compositeB = B_Rebar_Count;
                        temp = compositeB + 2;
                        b_HoopingCompositeType = temp.ToString();
                        OnPropertyChanged("B_HoopingCompositeType");
                    }
                }
                if (compositeH > H_Rebar_Count) {
                    if (!isRebarCountChanged) {
                        SetValue(H_Rebar_CountProperty, compositeH);
                        LinkSet_H_Distances();
                        OnPropertyChanged("H_Rebar_Count");
                    } else {
                        compositeH = H_Rebar_Count;
                        temp = compositeH + 2;
                        h_HoopingCompositeType = temp.ToString();
                        OnPropertyChanged("H_HoopingCompositeType");
                    }
                }
            } else {
                // For type 3 the counts are only clamped for this calculation, and nothing is
                // written back.
                compositeB = Math.Min(compositeB, B_Rebar_Count);
                compositeH = Math.Min(compositeH, H_Rebar_Count);
            }
            if (type == 1 || type == 3) {
                IEnumerable<IBeePCChild_Rebar> rebars = GetRebars_B_Bottom();
                List<double> distances_ToLeft_SleeveLeft = new List<double>();
                List<double> distances_ToLeft_SleeveRight = new List<double>();
                foreach (IBeePCChild_Rebar rebar in rebars) {
                    // Both lists hold x values measured from the column's left face, which is why
                    // B/2 is added. The left list is shifted by -(B_DistanceToEdge -
                    // B_Hooping_Sleeve_DistanceToBottom) and the right list by the same amount in
                    // the other direction. There is one entry per bottom-row rebar, in the order
                    // of B_Rebar_Distances_ToLeft.
                    distances_ToLeft_SleeveLeft.Add(rebar.BeePCLine.XYZ1.X - B_DistanceToEdge + B_Hooping_Sleeve_DistanceToBottom + B / 2);
                    distances_ToLeft_SleeveRight.Add(rebar.BeePCLine.XYZ1.X + B_DistanceToEdge - B_Hooping_Sleeve_DistanceToBottom + B / 2);
                }
                // An odd count puts one lacing bar at the last rebar's right value. That rebar is
                // then dropped from both lists, so the rest pair up evenly into hoops.
                if (compositeB % 2 == 1) {
                    SetValue(B_Lacing_IsVisibleProperty, 1);
                    SetValue(B_Lacing_Distance_ToLeft_SleeveProperty, distances_ToLeft_SleeveRight.Last());
                    distances_ToLeft_SleeveLeft.RemoveAt(distances_ToLeft_SleeveLeft.Count - 1);
                    distances_ToLeft_SleeveRight.RemoveAt(distances_ToLeft_SleeveRight.Count - 1);
                    compositeB -= 1;
                } else {
                    SetValue(B_Lacing_IsVisibleProperty, 0);
                }
                // Each hoop covers two composite bars. For example, B_Rebar_Count 6 with composite
                // 6 gives 3 hoops, and each hoop spans 6 / 3 = 2 rebars.
                compositeB = compositeB / 2;
                SetValue(B_Hooping_CountProperty, compositeB);
                // The first hoop starts at the first rebar's left value. Its width reaches the
                // right value of the last rebar in its group. In the 6-bar example that is
                // right[1] - left[0]. With a single hoop it is the right value of the last
                // remaining entry.
                if (compositeB >= 1) {
                    SetValue(B_Hooping_Distance_1ToLeft_SleeveProperty, distances_ToLeft_SleeveLeft.First());
                    if (compositeB == 1) {
                        SetValue(B_Hooping_Sleeve_Width_1Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft.First());
                    } else {
                        SetValue(B_Hooping_Sleeve_Width_1Property, distances_ToLeft_SleeveRight[B_Rebar_Count / compositeB - 1] - distances_ToLeft_SleeveLeft.First());
                    }
                }
                // Hoop 2 starts at rebar B_Rebar_Count / compositeB, which is index 2 in the 6-bar
                // example. Its offset is given from hoop 1, here left[2] - left[0]. Its width runs
                // to right[3], or to the last entry when there are only two hoops.
                if (compositeB >= 2) {
                    SetValue(B_Hooping_Distance_2To1Property, distances_ToLeft_SleeveLeft[B_Rebar_Count / compositeB] - distances_ToLeft_SleeveLeft.First());
                    if (compositeB == 2) {
                        SetValue(B_Hooping_Sleeve_Width_2Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft[B_Rebar_Count / compositeB]);
                    } else {
                        SetValue(B_Hooping_Sleeve_Width_2Property, distances_ToLeft_SleeveRight[B_Rebar_Count / compositeB * 2 - 1] - distances_ToLeft_SleeveLeft[B_Rebar_Count / compositeB]);
                    }
                }
                // Hoop 3 starts at index 2 × (B_Rebar_Count / compositeB), which is 4 in the
                // example, with its offset given from hoop 2. Both branches end its width at the
                // last remaining right value.
                if (compositeB >= 3) {
                    SetValue(B_Hooping_Distance_3To2Property, distances_ToLeft_SleeveLeft[B_Rebar_Count / compositeB * 2] - distances_ToLeft_SleeveLeft[B_Rebar_Count / compositeB]);
                    if (compositeB == 2) {
                        SetValue(B_Hooping_Sleeve_Width_3Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft[B_Rebar_Count / compositeB * 2]);
                    } else {
                        SetValue(B_Hooping_Sleeve_Width_3Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft[B_Rebar_Count / compositeB * 2]);
                    }
                }
            }
            // Same layout for the H direction, using the Y coordinates of the right-hand column of
            // rebars shifted by H/2. Unlike the B side, the lacing position here is taken from the
            // left list.
            if (type == 2 || type == 3) {
                IEnumerable<IBeePCChild_Rebar> rebars = GetRebars_H_Right();
                List<double> distances_ToLeft_SleeveLeft = new List<double>();
                List<double> distances_ToLeft_SleeveRight = new List<double>();
                foreach (IBeePCChild_Rebar rebar in rebars) {
                    distances_ToLeft_SleeveLeft.Add(rebar.BeePCLine.XYZ1.Y - H_DistanceToEdge + H_Hooping_Sleeve_DistanceToRight + H / 2);
                    distances_ToLeft_SleeveRight.Add(rebar.BeePCLine.XYZ1.Y + H_DistanceToEdge - H_Hooping_Sleeve_DistanceToRight + H / 2);
                }
                if (compositeH % 2 == 1) {
                    SetValue(H_Lacing_IsVisibleProperty, 1);
                    SetValue(H_Lacing_Distance_ToLeft_SleeveProperty, distances_ToLeft_SleeveLeft.Last());
                    distances_ToLeft_SleeveLeft.RemoveAt(distances_ToLeft_SleeveLeft.Count - 1);
                    distances_ToLeft_SleeveRight.RemoveAt(distances_ToLeft_SleeveRight.Count - 1);
                    compositeH -= 1;
                } else {
                    SetValue(H_Lacing_IsVisibleProperty, 0);
                }
                compositeH = compositeH / 2;
                SetValue(H_Hooping_CountProperty, compositeH);
                if (compositeH >= 1) {
                    SetValue(H_Hooping_Distance_1ToLeft_SleeveProperty, distances_ToLeft_SleeveLeft.First());
                    if (compositeH == 1) {
                        SetValue(H_Hooping_Sleeve_Width_1Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft.First());
                    } else {
                        SetValue(H_Hooping_Sleeve_Width_1Property, distances_ToLeft_SleeveRight[H_Rebar_Count / compositeH - 1] - distances_ToLeft_SleeveLeft.First());
                    }
                }
                if (compositeH >= 2) {
                    SetValue(H_Hooping_Distance_2To1Property, distances_ToLeft_SleeveLeft[H_Rebar_Count / compositeH] - distances_ToLeft_SleeveLeft.First());
                    if (compositeH == 2) {
                        SetValue(H_Hooping_Sleeve_Width_2Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft[H_Rebar_Count / compositeH]);
                    } else {
                        SetValue(H_Hooping_Sleeve_Width_2Property, distances_ToLeft_SleeveRight[H_Rebar_Count / compositeH * 2 - 1] - distances_ToLeft_SleeveLeft[H_Rebar_Count / compositeH]);
                    }
                }
                if (compositeH >= 3) {
                    SetValue(H_Hooping_Distance_3To2Property, distances_ToLeft_SleeveLeft[H_Rebar_Count / compositeH * 2] - distances_ToLeft_SleeveLeft[H_Rebar_Count / compositeH]);
                    if (compositeH == 2) {
                        SetValue(H_Hooping_Sleeve_Width_3Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft[H_Rebar_Count / compositeH * 2]);
                    } else {
                        SetValue(H_Hooping_Sleeve_Width_3Property, distances_ToLeft_SleeveRight.Last() - distances_ToLeft_SleeveLeft[H_Rebar_Count / compositeH * 2]);
                    }
                }
            }
        }

        /// <summary>
        /// In top-column mode the B and H rebar heights are offset from the corner height by the
        /// differences in sleeve height and Depth_L2. Tracing this through GetRebars_* shows that
        /// their tops then end level with the corner rebar tops. For example, corner height 3000
        /// with sleeve heights 250/200 and L2 120/100 gives 3000 + 50 - 20 = 3030. The upper sleeve
        /// products and their type strings are cleared, and the anchor head is shown.
        /// </summary>
        public void LinkSet_IsTopColumn(bool isTopColumnChanged) {
            if (IsTopColumn == 1) {
                SetValue(B_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - B_Sleeve_Height) - (Corner_Depth_L2 - B_Depth_L2));
                SetValue(H_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - H_Sleeve_Height) - (Corner_Depth_L2 - H_Depth_L2));
                SetValue(AnchorHead_IsVisibleProperty, 1);
                Corner_SleeveProduct_Up = null;
                B_SleeveProduct_Up = null;
                H_SleeveProduct_Up = null;
                SetValue(Corner_Sleeve_Type_UpProperty, "");
                SetValue(B_Sleeve_Type_UpProperty, "");
                SetValue(H_Sleeve_Type_UpProperty, "");
                return;
            }
            // Leaving top-column mode rebuilds all three heights with the ordinary formula, but
            // only when the flag itself changed. The corner Depth_L1_Calc is first refreshed from
            // the upper corner sleeve product, if there is one.
            if (isTopColumnChanged) {
                if (Corner_SleeveProduct_Up != null) {
                    SetValue(Corner_Depth_L1_CalcProperty, Corner_SleeveProduct_Up.Height_Down);
                }
                // Through the z1 used in GetRebars_*, this formula places each rebar top at
                // Depth_L1_Calc + Thinkness_Pedestal in local z, whatever the sleeve size. The
                // sleeve height and Depth_L2 terms cancel out.
                SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Corner_Depth_L1_Calc + Thinkness_Pedestal);
                SetValue(B_Rebar_HeightProperty, ColumnHeight - B_Sleeve_Height + B_Depth_L2 + BeamHeight + B_Depth_L1_Calc + Thinkness_Pedestal);
                SetValue(H_Rebar_HeightProperty, ColumnHeight - H_Sleeve_Height + H_Depth_L2 + BeamHeight + H_Depth_L1_Calc + Thinkness_Pedestal);
                SetValue(AnchorHead_IsVisibleProperty, 0);
            }
        }
        /// <summary>
        /// Recomputes the three rebar heights after a depth change. In top-column mode the corner
        /// height is written first, because the B and H lines that follow read Corner_Rebar_Height.
        /// </summary>
        public void LinkSet_Rebar_Depth_L1() {
            if (IsTopColumn == 0) {
                SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Corner_Depth_L1_Calc + Thinkness_Pedestal);
                SetValue(B_Rebar_HeightProperty, ColumnHeight - B_Sleeve_Height + B_Depth_L2 + BeamHeight + B_Depth_L1_Calc + Thinkness_Pedestal);
                SetValue(H_Rebar_HeightProperty, ColumnHeight - H_Sleeve_Height + H_Depth_L2 + BeamHeight + H_Depth_L1_Calc + Thinkness_Pedestal);
            } else {
                SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Corner_Depth_L1_Calc + Thinkness_Pedestal);
                SetValue(B_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - B_Sleeve_Height) - (Corner_Depth_L2 - B_Depth_L2));
                SetValue(H_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - H_Sleeve_Height) - (Corner_Depth_L2 - H_Depth_L2));
            }
        }

        /// <summary>
        /// Copies the chosen lower sleeve product's diameters, heights and input positions onto the
        /// B side, then recomputes the B rebar height with the formula for the current IsTopColumn
        /// value. A null product leaves everything untouched.
        /// </summary>
        public void LinkSet_SleeveProduct_B() {
            if (B_SleeveProduct == null) {
                return;
            }
            SetValue(B_Rebar_Diameter_DownProperty, B_SleeveProduct.Diameter_Down);
            SetValue(B_Sleeve_OutSideDiameterProperty, B_SleeveProduct.Diameter_OutSide);
            SetValue(B_Sleeve_HeightProperty, B_SleeveProduct.Height);
            SetValue(B_Depth_L2Property, B_SleeveProduct.Height_Up);
            SetValue(B_Sleeve_InputPosition_BottomProperty, B_SleeveProduct.Position_In);
            SetValue(B_Sleeve_InputPosition_TopProperty, B_SleeveProduct.Position_Out);
            if (IsTopColumn == 0) {
                SetValue(B_Rebar_HeightProperty, ColumnHeight - B_Sleeve_Height + B_Depth_L2 + BeamHeight + B_Depth_L1_Calc + Thinkness_Pedestal);
            } 
            if (IsTopColumn == 1) {
                SetValue(B_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - B_Sleeve_Height) - (Corner_Depth_L2 - B_Depth_L2));
            }
        }
        public void LinkSet_SleeveProduct_H() {
            if (H_SleeveProduct == null) {
                return;
            }
            SetValue(H_Rebar_Diameter_DownProperty, H_SleeveProduct.Diameter_Down);
            SetValue(H_Sleeve_OutSideDiameterProperty, H_SleeveProduct.Diameter_OutSide);
            SetValue(H_Sleeve_HeightProperty, H_SleeveProduct.Height);
            SetValue(H_Depth_L2Property, H_SleeveProduct.Height_Up);
            SetValue(H_Sleeve_InputPosition_BottomProperty, H_SleeveProduct.Position_In);
            SetValue(H_Sleeve_InputPosition_TopProperty, H_SleeveProduct.Position_Out);
            if (IsTopColumn == 0) {
                SetValue(H_Rebar_HeightProperty, ColumnHeight - H_Sleeve_Height + H_Depth_L2 + BeamHeight + H_Depth_L1_Calc + Thinkness_Pedestal);
            }
            if (IsTopColumn == 1) {
                SetValue(H_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - H_Sleeve_Height) - (Corner_Depth_L2 - H_Depth_L2));
            }
        }
        /// <summary>
        /// A change to the corner product in top-column mode also recomputes B and H, since their
        /// heights are derived from the corner height.
        /// </summary>
        public void LinkSet_SleeveProduct_Corner() {
            if (Corner_SleeveProduct == null) {
                return;
            }
            SetValue(Corner_Rebar_Diameter_DownProperty, Corner_SleeveProduct.Diameter_Down);
            SetValue(Corner_Sleeve_OutSideDiameterProperty, Corner_SleeveProduct.Diameter_OutSide);
            SetValue(Corner_Sleeve_HeightProperty, Corner_SleeveProduct.Height);
            SetValue(Corner_Depth_L2Property, Corner_SleeveProduct.Height_Up);
            SetValue(Corner_Sleeve_InputPosition_BottomProperty, Corner_SleeveProduct.Position_In);
            SetValue(Corner_Sleeve_InputPosition_TopProperty, Corner_SleeveProduct.Position_Out);
            if (IsTopColumn == 0) {
                SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Corner_Depth_L1_Calc + Thinkness_Pedestal);
            }
            if (IsTopColumn == 1) {
                SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Corner_Depth_L1_Calc + Thinkness_Pedestal);
                SetValue(B_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - B_Sleeve_Height) - (Corner_Depth_L2 - B_Depth_L2));
                SetValue(H_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - H_Sleeve_Height) - (Corner_Depth_L2 - H_Depth_L2));
            }
        }

        /// <summary>
        /// The upper sleeve product only supplies Depth_L1_Calc, taken from its Height_Down, before
        /// the B height is recomputed.
        /// </summary>
        public void LinkSet_SleeveProduct_B_Up() {
            if (B_SleeveProduct_Up == null) {
                return;
            }
            SetValue(B_Depth_L1_CalcProperty, B_SleeveProduct_Up.Height_Down);
            if (IsTopColumn == 0) {
                SetValue(B_Rebar_HeightProperty, ColumnHeight - B_Sleeve_Height + B_Depth_L2 + BeamHeight + B_Depth_L1_Calc + Thinkness_Pedestal);
            } 
            if (IsTopColumn == 1) {
                SetValue(B_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - B_Sleeve_Height) - (Corner_Depth_L2 - B_Depth_L2));
            }
        }
        public void LinkSet_SleeveProduct_H_Up() {
            if (H_SleeveProduct_Up == null) {
                return;
            }
            SetValue(H_Depth_L1_CalcProperty, H_SleeveProduct_Up.Height_Down);
            if (IsTopColumn == 0) {
                SetValue(H_Rebar_HeightProperty, ColumnHeight - H_Sleeve_Height + H_Depth_L2 + BeamHeight + H_Depth_L1_Calc + Thinkness_Pedestal);
            } 
            if (IsTopColumn == 1) {
                SetValue(H_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - H_Sleeve_Height) - (Corner_Depth_L2 - H_Depth_L2));
            }
        }
        /// <summary>
        /// In top-column mode only B and H are refreshed here, from the current
        /// Corner_Rebar_Height.
        /// </summary>
        public void LinkSet_SleeveProduct_Corner_Up() {
            if (Corner_SleeveProduct_Up == null) {
                return;
            }
            SetValue(Corner_Depth_L1_CalcProperty, Corner_SleeveProduct_Up.Height_Down);
            if (IsTopColumn == 0) {
                SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Corner_Depth_L1_Calc + Thinkness_Pedestal);
            }
            if (IsTopColumn == 1) {
                SetValue(B_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - B_Sleeve_Height) - (Corner_Depth_L2 - B_Depth_L2));
                SetValue(H_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - H_Sleeve_Height) - (Corner_Depth_L2 - H_Depth_L2));
            }
        }

        /// <summary>
        /// A sibling in FamilyEnt with the same prefix that IsSameTo this one lends its suffix, so
        /// identical columns share a name. Otherwise the first free suffix in the sequence J01,
        /// J02, ... is taken from the sorted, de-duplicated suffixes of the differing siblings. For
        /// example, with J01, J02 and J04 taken, index 2 yields J03. Name is set to null
        /// afterwards.
        /// </summary>
        private void LinkSetBeamName() {
            string prefix = ColumnNamePrefix;
            ColumnFamilySymbolEnt column = FamilyEnt.FirstOrDefault(p => { return p != this && p.ColumnNamePrefix == prefix && IsSameTo(p); });
            if (column != null) {
                ColumnNameSuffix = column.ColumnNameSuffix;
            } else {
                List<string> infos = FamilyEnt.Where(p => { return p != this && p.ColumnNamePrefix == prefix && !IsSameTo(p); }).Select(p => { return p.ColumnNameSuffix; }).ToList();
                infos.Sort();
                infos = infos.Distinct().ToList();
                string info = "J01";
                for (int i = 0; i < 100; i++) {
                    string infoTemp = "J" + (i + 1).ToString("D2");
                    // Reaching the end of the list means every earlier suffix matched its slot, so
                    // the next number is used. For example, J01 and J02 give J03.
                    if (i == infos.Count) {
                        info = infoTemp;
                        break;
                    }
                    if (infoTemp != infos[i]) {
                        info = infoTemp;
                        break;
                    }
                }
                ColumnNameSuffix = info;
            }
            Name = null;
        }

        /// <summary>
        /// The box spans the column's B by H section, from its base at -BeamHeight - ColumnHeight
        /// up to -BeamHeight.
        /// </summary>
        public override BeePCCube Cube { get {
                return new BeePCCube(-B / 2, -H / 2, -BeamHeight - ColumnHeight, B / 2, H / 2, -BeamHeight) { ZPositive = BeamHeight };
            }
        }
        public IBeePCChild_Hoist_RingSetting GetHoist_RingSetting() {
            return new BeePCChildEnt_Hoist_RingSetting(this, this, 1, Ring_DiameterProperty, Ring_Length_HProperty,
                Ring_Height_TopProperty, Ring_Height_BottomProperty, Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty);
        }

        /// <summary>
        /// Four corner sleeves stand on the column base, each inset by Corner_DistanceToEdge from
        /// both faces. They are ordered (xMin,yMin), (xMax,yMin), (xMax,yMax), (xMin,yMax), and the
        /// corner rebars use the same order.
        /// </summary>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_Corner() {
            List<BeePCChildEnt_Sleeve> children = new List<BeePCChildEnt_Sleeve>();
            double xMin, xMax, yMin, yMax, height;
            xMin = -B / 2;
            xMax = B / 2;
            yMin = -H / 2;
            yMax = +H / 2;
            height = -BeamHeight - ColumnHeight;
            double cornerDistanceToEdge = Corner_DistanceToEdge;
            children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(xMin + cornerDistanceToEdge, yMin + cornerDistanceToEdge, height), Corner_Sleeve_OutSideDiameter, Corner_Sleeve_Height));
            children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(xMax - cornerDistanceToEdge, yMin + cornerDistanceToEdge, height), Corner_Sleeve_OutSideDiameter, Corner_Sleeve_Height));
            children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(xMax - cornerDistanceToEdge, yMax - cornerDistanceToEdge, height), Corner_Sleeve_OutSideDiameter, Corner_Sleeve_Height));
            children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(xMin + cornerDistanceToEdge, yMax - cornerDistanceToEdge, height), Corner_Sleeve_OutSideDiameter, Corner_Sleeve_Height));
            return children;
        }
        public IEnumerable<IBeePCChild_Rebar> GetRebars_Corner() {
            List<BeePCChildEnt_Rebar> children = new List<BeePCChildEnt_Rebar>();
            double xMin, xMax, yMin, yMax, z1, z2;
            xMin = -B / 2;
            xMax = B / 2;
            yMin = -H / 2;
            yMax = +H / 2;
            // Each rebar starts Depth_L2 below the top of its sleeve and rises by the rebar
            // height.
            z1 = -BeamHeight - ColumnHeight + Corner_Sleeve_Height - Corner_Depth_L2;
            z2 = z1 + Corner_Rebar_Height;
            double cornerDistanceToEdge = Corner_DistanceToEdge;
            children.Add(new BeePCChildEnt_Rebar(this, Corner_Rebar_Diameter_Up, new XYZ(xMin + cornerDistanceToEdge, yMin + cornerDistanceToEdge, z1), new XYZ(xMin + cornerDistanceToEdge, yMin + cornerDistanceToEdge, z2)));
            children.Add(new BeePCChildEnt_Rebar(this, Corner_Rebar_Diameter_Up, new XYZ(xMax - cornerDistanceToEdge, yMin + cornerDistanceToEdge, z1), new XYZ(xMax - cornerDistanceToEdge, yMin + cornerDistanceToEdge, z2)));
            children.Add(new BeePCChildEnt_Rebar(this, Corner_Rebar_Diameter_Up, new XYZ(xMax - cornerDistanceToEdge, yMax - cornerDistanceToEdge, z1), new XYZ(xMax - cornerDistanceToEdge, yMax - cornerDistanceToEdge, z2)));
            children.Add(new BeePCChildEnt_Rebar(this, Corner_Rebar_Diameter_Up, new XYZ(xMin + cornerDistanceToEdge, yMax - cornerDistanceToEdge, z1), new XYZ(xMin + cornerDistanceToEdge, yMax - cornerDistanceToEdge, z2)));
            return children;
        }
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_B_Top() {
            List<BeePCChildEnt_Sleeve> children = new List<BeePCChildEnt_Sleeve>();
            // The top row of B bars lies B_DistanceToEdge inside the +y face. x is measured from
            // the corner-bar line, so B_Rebar_Distances_ToLeft must hold at least B_Rebar_Count
            // entries.
            double y = +H / 2 - B_DistanceToEdge;
            double height = -BeamHeight - ColumnHeight;
            for (int i = 0; i < B_Rebar_Count; i++) {
                double x2 = -B / 2 + Corner_DistanceToEdge + B_Rebar_Distances_ToLeft[i];
                children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(x2, y, height), B_Sleeve_OutSideDiameter, B_Sleeve_Height));
            }
            return children;
        }
        public IEnumerable<IBeePCChild_Rebar> GetRebars_B_Top() {
            List<BeePCChildEnt_Rebar> children = new List<BeePCChildEnt_Rebar>();
            double y = +H / 2 - B_DistanceToEdge;
            double z1 = -BeamHeight - ColumnHeight + B_Sleeve_Height - B_Depth_L2;
            double z2 = z1 + B_Rebar_Height;
            for (int i = 0; i < B_Rebar_Count; i++) {
                double x = -B / 2 + Corner_DistanceToEdge + B_Rebar_Distances_ToLeft[i];
                children.Add(new BeePCChildEnt_Rebar(this, B_Rebar_Diameter_Up, new XYZ(x, y, z1), new XYZ(x, y, z2)));
            }
            return children;
        }
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_B_Bottom() {
            List<BeePCChildEnt_Sleeve> children = new List<BeePCChildEnt_Sleeve>();
            double y = -H / 2 + B_DistanceToEdge;
            double height = -BeamHeight - ColumnHeight;
            for (int i = 0; i < B_Rebar_Count; i++) {
                double x = -B / 2 + Corner_DistanceToEdge + B_Rebar_Distances_ToLeft[i];
                children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(x, y, height), B_Sleeve_OutSideDiameter, B_Sleeve_Height));
            }
            return children;
        }
        public IEnumerable<IBeePCChild_Rebar> GetRebars_B_Bottom() {
            List<BeePCChildEnt_Rebar> children = new List<BeePCChildEnt_Rebar>();
            double y = -H / 2 + B_DistanceToEdge;
            double z1 = -BeamHeight - ColumnHeight + B_Sleeve_Height - B_Depth_L2;
            double z2 = z1 + B_Rebar_Height;
            for (int i = 0; i < B_Rebar_Count; i++) {
                double x = -B / 2 + Corner_DistanceToEdge + B_Rebar_Distances_ToLeft[i];
                children.Add(new BeePCChildEnt_Rebar(this, B_Rebar_Diameter_Up, new XYZ(x, y, z1), new XYZ(x, y, z2)));
            }
            return children;
        }
        /// <summary>
        /// The H rows lie H_DistanceToEdge inside the ±x faces. y is measured from the corner-bar
        /// line by H_Rebar_Distances_ToBottom, which needs at least H_Rebar_Count entries.
        /// </summary>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_H_Left() {
            List<BeePCChildEnt_Sleeve> children = new List<BeePCChildEnt_Sleeve>();
            double x = -B / 2 + H_DistanceToEdge;
            double height = -BeamHeight - ColumnHeight;
            for (int i = 0; i < H_Rebar_Count; i++) {
                double y = -H / 2 + Corner_DistanceToEdge + H_Rebar_Distances_ToBottom[i];
                children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(x, y, height), H_Sleeve_OutSideDiameter, H_Sleeve_Height));
            }
            return children;
        }
        public IEnumerable<IBeePCChild_Rebar> GetRebars_H_Left() {
            List<BeePCChildEnt_Rebar> children = new List<BeePCChildEnt_Rebar>();
            double x = -B / 2 + H_DistanceToEdge;
            double z1 = -BeamHeight - ColumnHeight + H_Sleeve_Height - H_Depth_L2;
            double z2 = z1 + H_Rebar_Height;
            for (int i = 0; i < H_Rebar_Count; i++) {
                double y = -H / 2 + Corner_DistanceToEdge + H_Rebar_Distances_ToBottom[i];
                children.Add(new BeePCChildEnt_Rebar(this, H_Rebar_Diameter_Up, new XYZ(x, y, z1), new XYZ(x, y, z2)));
            }
            return children;
        }
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_H_Right() {
            List<BeePCChildEnt_Sleeve> children = new List<BeePCChildEnt_Sleeve>();
            double x = +B / 2 - H_DistanceToEdge;
            double height = -BeamHeight - ColumnHeight;
            for (int i = 0; i < H_Rebar_Count; i++) {
                double y = -H / 2 + Corner_DistanceToEdge + H_Rebar_Distances_ToBottom[i];
                children.Add(new BeePCChildEnt_Sleeve(this, new XYZ(x, y, height), H_Sleeve_OutSideDiameter, H_Sleeve_Height));
            }
            return children;
        }
        /// <summary>
        /// The hooping layout reads these right-hand rebars for the H direction, using the y value
        /// of each one's first point.
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar> GetRebars_H_Right() {
            List<BeePCChildEnt_Rebar> children = new List<BeePCChildEnt_Rebar>();
            double x = +B / 2 - H_DistanceToEdge;
            double z1 = -BeamHeight - ColumnHeight + H_Sleeve_Height - H_Depth_L2;
            double z2 = z1 + H_Rebar_Height;
            for (int i = 0; i < H_Rebar_Count; i++) {
                double y = -H / 2 + Corner_DistanceToEdge + H_Rebar_Distances_ToBottom[i];
                children.Add(new BeePCChildEnt_Rebar(this, H_Rebar_Diameter_Up, new XYZ(x, y, z1), new XYZ(x, y, z2)));
            }
            return children;
        }
    }
}
