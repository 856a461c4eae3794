/*
 * Works out lifting-point data for a wall panel that has door openings: the panel's centre of
 * gravity, where the lifting points sit, and whether the chosen ring, nut or sling can carry the
 * panel's weight. GetVX splits the inner leaf and the outer leaf into rectangles and returns each
 * leaf's weight and centroid. Hoist_Core_Left combines those into one centre-of-gravity distance,
 * and the 2-, 3- and 4-point layout properties measure their gaps against it. When
 * Hoist_IsAssignCore is non-zero, those setters move the points on both sides together around the
 * centroid. InitHoist must run first: it fills the ring load table and replaces -1 placeholders
 * with defaults, which the ring lookups then read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;

namespace BeePC_Model.ParamModel
{
    //门处墙的数据
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region IBeam_Host

        //临时吊点数据属性

        #region 边吊点到顶面距离
        public double HangingPointEdge
        {
            get { return (double)GetValue(HangingPointEdgeProperty); }
            set { SetValue(HangingPointEdgeProperty, value,true,true); }
        }
        /// <summary>
        /// The same edge distance measured from the other face, Thickness minus HangingPointEdge;
        /// the setter inverts it, so with Thickness 200 setting 50 stores 150.
        /// </summary>
        public double HangingPointEdge_Diff
        {
            get { return Thickness-HangingPointEdge; }
            set { HangingPointEdge = Thickness -value; }
        }
        #endregion

        /// <summary>
        /// Appends nine rows to RingEnts on every call; the ring lookups below take the first row
        /// whose diameter matches.
        /// </summary>
        public void InitHoist()
        {
            // Each table value is divided by this before it is stored, so 6.54 is kept as 0.654. A
            // zero third argument gives a row that Ring_Levels offers only one grade for.
            var ratio = 10;
            RingEnts.Add(new RingEnt(8, 6.54 / ratio, 0));
            RingEnts.Add(new RingEnt(10, 10.21 / ratio, 0));
            RingEnts.Add(new RingEnt(12, 14.71 / ratio, 0));
            RingEnts.Add(new RingEnt(14, 20.02 / ratio, 0));
            RingEnts.Add(new RingEnt(16, 26.15 / ratio, 20.11 / ratio));
            RingEnts.Add(new RingEnt(18, 33.09 / ratio, 25.45 / ratio));
            RingEnts.Add(new RingEnt(20, 40.85 / ratio, 31.43 / ratio));
            RingEnts.Add(new RingEnt(22, 49.43 / ratio, 38.03 / ratio));
            RingEnts.Add(new RingEnt(25, 63.83 / ratio, 49.10 / ratio));

            // A value of -1 marks a setting that was never chosen, and each one is replaced by its
            // default.
            if (Ring_SelectedType == -1)
            {
                SetValue(Ring_SelectedTypeProperty, 1, false, false);
            }
            // Must come after the table is filled, because Ring_Levels reads RingEnts for the
            // current Ring_Diameter. If no row matches, the list is empty and FirstOrDefault
            // stores null.
            if (Ring_SelectedLevel == "-1")
            {
                SetValue(Ring_SelectedLevelProperty, Ring_Levels.FirstOrDefault(), false, false);
            }
            if (Ring_AdjustRatio.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(Ring_AdjustRatioProperty, 1d, false, false);
            }
            if (Nut_AdjustRatio.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(Nut_AdjustRatioProperty, 1d, false, false);
            }
            if (Sling_AdjustRatio.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(Sling_AdjustRatioProperty, 1d, false, false);
            }
        }

        /// <summary>
        /// For sling lifting (type 1), copies the matching sling product's ColumnValue6 into both
        /// Hoist_QrLeft and Hoist_QrRight; other types and unmatched slings leave them unchanged.
        /// </summary>
        public override void AdjustHoist()
        {
            if (Hoist_Type == 1)
            {
                // Products with no Fs are skipped so the Id comparison cannot dereference null.
                var sts = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs!=null && p.Fs.Id == Sling_ElementId);
                if (sts != null)
                {
                    WantToModify(() =>
                    {
                        SetValue(Hoist_QrLeftProperty, Convert.ToDouble(sts.ProductInfo.ColumnValue6),false,false);
                        SetValue(Hoist_QrRightProperty, Convert.ToDouble(sts.ProductInfo.ColumnValue6), false, false);
                    });

                }
            }
        }

        /// <summary>
        /// Types 1 and 4 both report the sling check, 2 the ring and 3 the nut; any other type
        /// gives an empty string.
        /// </summary>
        public override string GetHoistInfo()
        {
            if (Hoist_Type == 1)
            {
                return Sling_WeightCalcInfo;
            }
            else if (Hoist_Type == 2)
            {
                return Ring_WeightCalcInfo;
            }
            else if (Hoist_Type == 3)
            {
                return Nut_WeightCalcInfo;
            }
            else if (Hoist_Type == 4)
            {
                return Sling_WeightCalcInfo;
            }

            return "";
        }

        #region 剪刀撑吊点距离
        /// <summary>
        /// Distance1 is the outer lifting point's offset from its wall end, and Distance2 is the
        /// further gap from there to the inner point on the same side.
        /// </summary>
        public double Hoist_Distance1_ToLeft
        {
            get { return (double)GetValue(Hoist_Distance1_ToLeftProperty); }
            set { SetValue(Hoist_Distance1_ToLeftProperty, value, true, true); }
        }
        public double Hoist_Distance2_ToLeft
        {
            get { return (double)GetValue(Hoist_Distance2_ToLeftProperty); }
            set { SetValue(Hoist_Distance2_ToLeftProperty, value, true, true); }
        }
        public double Hoist_Distance1_ToRight
        {
            get { return (double)GetValue(Hoist_Distance1_ToRightProperty); }
            set { SetValue(Hoist_Distance1_ToRightProperty, value, true, true); }
        }
        public double Hoist_Distance2_ToRight
        {
            get { return (double)GetValue(Hoist_Distance2_ToRightProperty); }
            set { SetValue(Hoist_Distance2_ToRightProperty, value, true, true); }
        }
        /// <summary>
        /// Zero lets each side be edited on its own. Any other value ties the right side to the
        /// left so the points stay balanced about the centre of gravity.
        /// </summary>
        public int Hoist_IsAssignCore
        {
            get { return (int)GetValue(Hoist_IsAssignCoreProperty); }
            set { SetValue(Hoist_IsAssignCoreProperty, value, true, true); }
        }
        #endregion
        #region 计算偏芯长度

        //重心处长度平分
        public double Hoist_Core_a1
        {
            get
            {
                // The shorter of the two distances from the centre of gravity to a wall end.
                return Math.Min(Hoist_Core_Left, Hoist_Core_Right);
            }
        }

        //靠近左端
        public double Hoist_Core_Left
        {
            get
            {
                // With an unknown wall type GetVX gives null, and the centre of gravity falls back
                // to mid-width.
                var vxResult = GetVX();
                if (vxResult == null)
                {
                    return Width_Wall / 2;
                }
                else
                {
                    // Weighted mean of the two leaf centroids, shifted back by Outerleaf_OutLeft
                    // and rounded to a whole number. Example: weights 2 and 1 with centroids 1000
                    // and 1300 give 3300/3 = 1100, and with OutLeft 50 the result is 1050.
                    return Math.Round((vxResult[0] * vxResult[2] + vxResult[1] * vxResult[3]) /
                         (vxResult[0] + vxResult[1]) - Outerleaf_OutLeft);
                }
            }
        }

        /// <summary>
        /// 计算内体体积，外体体积，内体重心，外体重心
        /// </summary>
        /// <returns></returns>
        private double[] GetVX()
        {
            // Wall type 1 has one opening: the inner leaf is a left pier, the strips above and
            // below the opening, and a right pier. Each strip's area times Thickness gives its
            // weight, and x is its mid-point from the inner leaf's left edge.
            if (FamilyEnt.WallType == 1)
            {
                var v1 = (Width_Left + Hole_X1) * Height_Wall;
                var v2 = Hole_Width_Right * BeamHeight;
                var v3 = Hole_Width_Right * Hole_Location_Right;
                var v4 = (Width_Right + Hole_X2) * Height_Wall;
                var w1 = v1 * Thickness;
                var w2 = v2 * Thickness;
                var w3 = v3 * Thickness;
                var w4 = v4 * Thickness;
                var x1 = (Width_Left + Hole_X1) / 2;
                var x2 = Width_Left + Hole_X1 + Hole_Width_Right / 2;
                var x3 = x2;
                var x4 = Width_Left + Hole_X1 + Hole_Width_Right + (Width_Right + Hole_X2) / 2;

                var vsum = v1 + v2 + v3 + v4;

                // The outer leaf runs past the inner one by OutLeft, OutRight, OutUp and OutDown,
                // so its piers are taller and wider and its strips over and under the opening are
                // deeper.
                var h1 = Height_Wall + Outerleaf_OutDown + Outerleaf_OutUp;
                var v21 = (Width_Left + Hole_X1 + Outerleaf_OutLeft) * h1;
                var v22 = Hole_Width_Right * (BeamHeight + Outerleaf_OutUp);
                var v23 = Hole_Width_Right * (Hole_Location_Right + Outerleaf_OutDown);
                var v24 = (Width_Right + Hole_X2 + Outerleaf_OutRight) * h1;
                var w21 = v21 * Outerleaf_Thickness;
                var w22 = v22 * Outerleaf_Thickness;
                var w23 = v23 * Outerleaf_Thickness;
                var w24 = v24 * Outerleaf_Thickness;
                var x21 = (Width_Left + Hole_X1 + Outerleaf_OutLeft) / 2;
                var x22 = Width_Left + Hole_X1 + Outerleaf_OutLeft + Hole_Width_Right / 2;
                var x23 =x22;
                var x24 = Width_Left + Hole_X1 + Outerleaf_OutLeft + Hole_Width_Right + (Width_Right + Hole_X2 + Outerleaf_OutRight) / 2;
                var vsum2 = v21 + v22 + v23 + v24;

                // The centroid is weighted by area, which matches weighting by weight because
                // thickness is the same for every strip. Adding Outerleaf_OutLeft puts it in the
                // outer leaf's frame, so both centroids share one origin.
                var w_c1 = (v1 * x1 + v2 * x2 + v3 * x3 + v4 * x4) / vsum + Outerleaf_OutLeft;
                var w_c2 = (v21 * x21 + v22 * x22 + v23 * x23 + v24 * x24) / vsum2;
                var wsum = w1 + w2 + w3 + w4;
                var w2sum = w21 + w22 + w23 + w24;
                return new[] { wsum, w2sum, w_c1, w_c2 };
            }
            else if (FamilyEnt.WallType == 2)
            {
                // Wall type 2 has two openings separated by a centre pier, giving seven rectangles
                // per leaf, which are summed the same way as type 1.
                var v1 = (Width_Left + Hole_X1) * Height_Wall;
                var v2 = Hole_Width_Left * BeamHeight;
                var v3 = Hole_Width_Left * Hole_Location_Left;
                var v4 = Hole_Width_Center * Height_Wall;
                var v5 = Hole_Width_Right * BeamHeight;
                var v6 = Hole_Width_Right * Hole_Location_Right;
                var v7 = (Width_Right + Hole_X2) * Height_Wall;
                var w1 = v1 * Thickness;
                var w2 = v2 * Thickness;
                var w3 = v3 * Thickness;
                var w4 = v4 * Thickness;
                var w5 = v5 * Thickness;
                var w6 = v6 * Thickness;
                var w7 = v7 * Thickness;

                var x1 = (Width_Left + Hole_X1) / 2;
                var x2 = Width_Left + Hole_X1 + Hole_Width_Left / 2;
                var x3 = x2;
                var x4 = Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center / 2;
                var x5 = Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center + Hole_Width_Right / 2;
                var x6 = x5;
                var x7 = Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center + Hole_Width_Right + (Width_Right + Hole_X2) / 2;


                var h1 = Height_Wall + Outerleaf_OutDown + Outerleaf_OutUp;
                var v21 = (Width_Left + Hole_X1 + Outerleaf_OutLeft) * h1;
                var v22 = Hole_Width_Left * (BeamHeight + Outerleaf_OutUp);
                var v23 = Hole_Width_Left * (Hole_Location_Left + Outerleaf_OutDown);
                var v24 = Hole_Width_Center * h1;
                var v25 = Hole_Width_Right * (BeamHeight + Outerleaf_OutUp);
                var v26 = Hole_Width_Right * (Hole_Location_Right + Outerleaf_OutDown);
                var v27 = (Width_Right + Hole_X2 + Outerleaf_OutRight) * h1;
                var w21 = v21 * Outerleaf_Thickness;
                var w22 = v22 * Outerleaf_Thickness;
                var w23 = v23 * Outerleaf_Thickness;
                var w24 = v24 * Outerleaf_Thickness;
                var w25 = v25 * Outerleaf_Thickness;
                var w26 = v26 * Outerleaf_Thickness;
                var w27 = v27 * Outerleaf_Thickness;

                var x21 = (Width_Left + Hole_X1 + Outerleaf_OutLeft) / 2;
                var x22 = Width_Left + Hole_X1 + Outerleaf_OutLeft + Hole_Width_Left / 2;
                var x23 = x22;
                var x24 = Width_Left + Hole_X1 + Outerleaf_OutLeft + Hole_Width_Left + Hole_Width_Center / 2;
                var x25 = Width_Left + Hole_X1 + Outerleaf_OutLeft + Hole_Width_Left + Hole_Width_Center +
                          Hole_Width_Right / 2;
                var x26 = x25;
                var x27 = Width_Left + Hole_X1 + Outerleaf_OutLeft + Hole_Width_Left + Hole_Width_Center +
                          Hole_Width_Right + (Hole_X2 + Width_Right + Outerleaf_OutRight) / 2;

                var vsum = v1 + v2 + v3 + v4 + v5 + v6 + v7;
                var vsum2 = v21 + v22 + v23 + v24 + v25 + v26 + v27;

                var w_c1 = (v1 * x1 + v2 * x2 + v3 * x3 + v4 * x4 + v5 * x5 + v6 * x6 + v7 * x7) / vsum + Outerleaf_OutLeft;
                var w_c2 = (v21 * x21 + v22 * x22 + v23 * x23 + v24 * x24 + v25 * x25 + v26 * x26 + v27 * x27) /
                           vsum2;

                var wsum = w1 + w2 + w3 + w4 + w5 + w6 + w7;
                var w2sum = w21 + w22 + w23 + w24 + w25 + w26 + w27;
                return new[] { wsum, w2sum, w_c1, w_c2 };
            }

            // Any other wall type has no geometry here, and callers take null to mean mid-width.
            return null;
        }

        //靠近右端
        public double Hoist_Core_Right
        {
            get
            {
                // Distance from the centre of gravity to the right end, so Left plus Right always
                // equals Width_Wall.
                return Width_Wall - Hoist_Core_Left;
            }
        }
        #endregion

        //2式
        public double Hoist_2_A
        {
            get { return Hoist_Distance1_ToLeft; }
            set
            {
                WantToModify(() =>
                {
                    // Unlinked mode stores the left offset with the same flags as the plain
                    // property setter.
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(Hoist_Distance1_ToLeftProperty, value,true,true);
                    }
                    else
                    {
                        // In linked mode, the right offset is set so the gap from each point to
                        // the centre of gravity is equal. Example: Core_Left 1200, Core_Right
                        // 1800, value 300 give a left gap of 900, so ToRight = 1800 - 900 = 900
                        // and the right gap is also 900.
                        if (Hoist_Core_Left.IsGreaterThan(value, 0.00328) ||
                            Hoist_Core_Right.IsGreaterThan(Hoist_Core_Right - (Hoist_Core_Left - value),
                                0.00328))
                        {
                            SetValue(Hoist_Distance1_ToLeftProperty, value,false,false);
                            SetValue(Hoist_Distance1_ToRightProperty,
                                Hoist_Core_Right - (Hoist_Core_Left - value),false,false);
                        }
                        else
                        {
                            // Shows an "input value too large" message and changes nothing.
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }
        public double Hoist_2_B
        {
            // Gap from the left point to the centre of gravity.
            get { return Hoist_Core_Left - Hoist_Distance1_ToLeft; }
        }
        public double Hoist_2_C
        {
            // Gap from the right point to the centre of gravity.
            get { return Hoist_Core_Right - Hoist_Distance1_ToRight; }
        }
        public double Hoist_2_D
        {
            get { return Hoist_Distance1_ToRight; }
            set
            {
                WantToModify(() =>
                {
                    // Ignored in linked mode, where Hoist_2_A sets the right offset.
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(Hoist_Distance1_ToRightProperty, value,false,false);
                    }
                });
            }
        }


        //3式
        public double Hoist_3_A
        {
            get { return Hoist_Distance1_ToLeft; }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // Unlinked mode moves the outer left point but keeps the inner left point
                        // where it is, so the move is accepted only below the current Distance1 +
                        // Distance2.
                        if (value.IsLessThan(Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft, 0.00328))
                        {
                            // Distance2 is written first because it reads the old Distance1.
                            // Example: 300 + 600 with value 400 gives Distance2 500.
                            SetValue(Hoist_Distance2_ToLeftProperty, (Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft) - value,false,false);
                            SetValue(Hoist_Distance1_ToLeftProperty, value,false,false);
                        }
                    }
                    else
                    {
                        if (Hoist_Core_Left.IsGreaterThan(value, 0.00328) ||
                            Hoist_Core_Right.IsGreaterThan(Hoist_Core_Right - (Hoist_Core_Left - value),
                                0.00328))
                        {
                            // Same fixed inner point as unlinked mode, and the right offset is
                            // then mirrored to match the new left gap.
                            SetValue(Hoist_Distance2_ToLeftProperty, (Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft) - value,false,false);
                            SetValue(Hoist_Distance1_ToLeftProperty, value,false,false);
                            SetValue(Hoist_Distance1_ToRightProperty,
                                Hoist_Core_Right - (Hoist_Core_Left - value),false,false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }

                    }
                });
            }
        }
        public double Hoist_3_B
        {
            get { return Math.Min(Hoist_Core_Left - Hoist_Distance1_ToLeft, Hoist_Distance2_ToLeft); }
            set
            {
                // Unlike the other layout setters, this one writes without WantToModify.
                if (Hoist_IsAssignCore == 0)
                {
                    SetValue(Hoist_Distance2_ToLeftProperty, value,false,false);
                }
                else
                {
                    if (Hoist_Core_Left.IsGreaterThan(value, 0.00328))
                    {
                        // Written before Distance2 changes, so the old Distance1 + Distance2 total
                        // is kept and only the split moves.
                        SetValue(Hoist_Distance1_ToLeftProperty,
                            Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft - value,false,false);
                        SetValue(Hoist_Distance2_ToLeftProperty, value,false,false);
                        // The right outer point is placed value short of the centre of gravity on
                        // its side.
                        SetValue(Hoist_Distance1_ToRightProperty, Hoist_Core_Right - value,false,false);
                    }
                    else
                    {
                        BeePCMessageBox.Show("输入值过大");
                    }
                }
            }
        }
        public double Hoist_3_C
        {
            // Distance from the inner left point to the centre of gravity, taken as absolute
            // because that point may lie on either side of it.
            get { return Math.Abs(Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft - Hoist_Core_Left); }
        }
        public double Hoist_3_D
        {
            // The smaller of the gap from the right point to the centre of gravity and the span
            // between the inner left point and the right point.
            get { return Math.Min(Hoist_Core_Right - Hoist_Distance1_ToRight, Width_Wall - Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft - Hoist_Distance1_ToRight); }
            set
            {
                if (Hoist_IsAssignCore == 0)
                {
                    // Solves the span for Distance2: Width_Wall minus both outer offsets minus
                    // value.
                    SetValue(Hoist_Distance2_ToLeftProperty, Width_Wall - Hoist_Distance1_ToLeft - value - Hoist_Distance1_ToRight,false,false);
                }
                else
                {
                    SetValue(Hoist_Distance2_ToLeftProperty, Width_Wall - Hoist_Distance1_ToLeft - value - Hoist_Distance1_ToRight,false,false);
                }
            }
        }
        public double Hoist_3_E
        {
            get { return Hoist_Distance1_ToRight; }
            set
            {
                WantToModify(() =>
                {
                    // Only unlinked mode can move the right point directly.
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(Hoist_Distance1_ToRightProperty, value,false,false);
                    }
                });
            }
        }


        //4式
        public double Hoist_4_A
        {
            get { return Hoist_Distance1_ToLeft; }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // Moves the outer left point but keeps the inner one in place, the same as
                        // Hoist_3_A.
                        if (value.IsLessThan(Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft, 0.00328))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, (Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft) - value,false,false);
                            SetValue(Hoist_Distance1_ToLeftProperty, value,false,false);
                        }
                    }
                    else
                    {
                        if (Hoist_Core_Left.IsGreaterThan(value, 0.00328) ||
                            Hoist_Core_Right.IsGreaterThan(Hoist_Core_Right - (Hoist_Core_Left - value),
                                0.00328))
                        {
                            // The shift is taken before Distance1 is overwritten. Example: 300
                            // changed to 400 gives 100, so Distance2_ToLeft and Distance2_ToRight
                            // each drop by 100 and Distance1_ToRight grows by 100. Both inner
                            // points stay fixed while both outer points move 100 in the same
                            // direction.
                            var distance = value - Hoist_Distance1_ToLeft;
                            SetValue(Hoist_Distance1_ToLeftProperty, value, false, false);
                            SetValue(Hoist_Distance2_ToLeftProperty, (Hoist_Distance2_ToLeft - distance), false, false);
                            SetValue(Hoist_Distance2_ToRightProperty, (Hoist_Distance2_ToRight - distance), false, false);
                            SetValue(Hoist_Distance1_ToRightProperty, (Hoist_Distance1_ToRight + distance), false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }
        public double Hoist_4_B
        {
            get { return Hoist_Distance2_ToLeft; }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // The inner left point must stay short of the centre of gravity.
                        if ((value + Hoist_Distance1_ToLeft).IsLessThan(Hoist_Core_Left, 0.00328))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, value,false,false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                    else
                    {
                        // Linked mode gives both inner gaps the same value, so each side must
                        // still end short of its centre-of-gravity distance.
                        if ((value + Hoist_Distance1_ToLeft).IsLessThan(Hoist_Core_Left, 0.00328) && (value + Hoist_Distance1_ToRight).IsLessThan(Hoist_Core_Right, 0.00328))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, value,false,false);
                            SetValue(Hoist_Distance2_ToRightProperty, value,false,false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }

                });
            }
        }
        public double Hoist_4_C
        {
            // Remaining gap from the inner left point to the centre of gravity.
            get { return Hoist_Core_Left - Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft; }
        }
        public double Hoist_4_D
        {
            // Remaining gap from the inner right point to the centre of gravity.
            get { return Hoist_Core_Right - Hoist_Distance1_ToRight - Hoist_Distance2_ToRight; }
        }
        public double Hoist_4_E
        {
            get { return Hoist_Distance2_ToRight; }
            set
            {
                WantToModify(() =>
                {
                    // Only unlinked mode can change the right inner gap.
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(Hoist_Distance2_ToRightProperty, value,false,false);
                    }
                });
            }
        }
        public double Hoist_4_F
        {
            get { return Hoist_Distance1_ToRight; }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // Keeps the inner right point fixed, so Distance2 is written first from
                        // the old total. Example: 300 + 600 with value 200 gives Distance2 700.
                        SetValue(Hoist_Distance2_ToRightProperty, (Hoist_Distance1_ToRight + Hoist_Distance2_ToRight) - value,false,false);
                        SetValue(Hoist_Distance1_ToRightProperty, value,false,false);
                    }
                });
            }
        }


        #region 圆环
        //圆环计算

        //圆环允许荷载(KN)
        public double Ring_Weight
        {
            get
            {
                // Looks up the ring row for the chosen diameter and gives 0 when none matches,
                // which makes the check fail.
                var entss = RingEnts.FirstOrDefault(p => p.Diameter.IsAlmostEqualTo(Ring_Diameter, 0.00328));
                if (entss == null)
                {
                    return 0;
                }
                // Any grade other than HPB300 reads the Q235B load.
                if (Ring_SelectedLevel == "HPB300")
                {
                    return entss.Load_HPB300;
                }
                else
                {
                    return entss.Load_Q235B;
                }

            }
        }

        //圆环验算结果
        public string Ring_WeightCalc
        {
            get
            {
                // Passes when the allowed load of one ring times Hoist_Count exceeds Weight times
                // the adjustment ratio.
                return (Ring_Weight * Hoist_Count).IsGreaterThan(Weight * Ring_AdjustRatio, 0.00328) ? "验算通过" : "验算不通过";
            }
        }

        //圆环验算结果具体数据
        public string Ring_WeightCalcInfo
        {
            get
            {
                // Same test, written as a formula line. Example: 4.085, 4 points and Weight 10
                // with ratio 1 give "4.085*4>10*1" followed by the pass text.
                return (Ring_Weight * Hoist_Count).IsGreaterThan(Weight * Ring_AdjustRatio, 0.00328) ? Ring_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Ring_AdjustRatio + "    验算通过" : Ring_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Ring_AdjustRatio + "    验算不通过";
            }
        }

        public IEnumerable<string> Ring_Levels
        {
            get
            {
                var ss = new List<string>();
                var entss = RingEnts.FirstOrDefault(p => p.Diameter.IsAlmostEqualTo(Ring_Diameter, 0.00328));
                if (entss == null)
                {
                    return ss;
                }
                // A grade is offered only when the diameter's row has a non-zero load for it, so a
                // zero entry drops that grade.
                if (!entss.Load_HPB300.IsAlmostEqualTo(0, 0.00328))
                {
                    ss.Add("HPB300");
                }
                if (!entss.Load_Q235B.IsAlmostEqualTo(0, 0.00328))
                {
                    ss.Add("Q235B");
                }
                return ss;
            }
        }

        public IEnumerable<double> Ring_Diameters
        {
            get
            {
                // Deferred query, so it reflects whatever InitHoist has added by the time it is
                // enumerated.
                return RingEnts.Select(p => p.Diameter);
            }
        }

        public int Ring_SelectedType
        {
            get { return (int)GetValue(Ring_SelectedTypeProperty); }
            set { SetValue(Ring_SelectedTypeProperty, value,true,true); }
        }

        public string Ring_SelectedLevel
        {
            get { return (string)GetValue(Ring_SelectedLevelProperty); }
            set
            {
                // Null or empty input is ignored, which keeps the last chosen grade.
                if (!string.IsNullOrEmpty(value)) SetValue(Ring_SelectedLevelProperty, value,true,true);
            }
        }

        public double Ring_AdjustRatio
        {
            get { return (double)GetValue(Ring_AdjustRatioProperty); }
            set { SetValue(Ring_AdjustRatioProperty, value,true,true); }
        }
        public double Ring_Diameter
        {
            get { return (double)GetValue(Ring_DiameterProperty); }
            set { SetValue(Ring_DiameterProperty, value,true,true); }
        }
        public double Ring_Length_H
        {
            get { return (double)GetValue(Ring_Length_HProperty); }
            set { SetValue(Ring_Length_HProperty, value,true,true); }
        }
        public double Ring_Height_Top
        {
            get { return (double)GetValue(Ring_Height_TopProperty); }
            set { SetValue(Ring_Height_TopProperty, value,true,true); }
        }
        public double Ring_TurnDiameter
        {
            get { return (double)GetValue(Ring_TurnDiameterProperty); }
            set { SetValue(Ring_TurnDiameterProperty, value,true,true); }
        }
        public double Ring_Height_Bottom
        {
            get { return (double)GetValue(Ring_Height_BottomProperty); }
            set { SetValue(Ring_Height_BottomProperty, value,true,true); }
        }
        public double Ring_TurnDiameter_Bottom
        {
            get { return (double)GetValue(Ring_TurnDiameter_BottomProperty); }
            set { SetValue(Ring_TurnDiameter_BottomProperty, value,true,true); }
        }
        public double Ring_HookLength_Bottom
        {
            get { return (double)GetValue(Ring_HookLength_BottomProperty); }
            set { SetValue(Ring_HookLength_BottomProperty, value,true,true); }
        }

        #endregion


        #region 螺母

        public double Nut_Weight
        {
            get
            {
                // The nut's allowed load comes from ColumnValue8 of the product whose family
                // symbol matches Nut_ElementId.
                var sts = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Nut_ElementId);
                if (sts == null)
                {
                    return 0;
                }

                // A value that does not parse gives 0, so the check below fails instead of
                // throwing.
                if (double.TryParse(sts.ProductInfo.ColumnValue8, out var ss))
                {
                    return ss;
                }


                return 0;
            }
        }

        public string Nut_WeightCalc
        {
            get
            {
                // Same comparison as the ring check, using the nut load and its own ratio.
                return (Nut_Weight * Hoist_Count).IsGreaterThan(Weight * Nut_AdjustRatio, 0.00328) ? "验算通过" : "验算不通过";
            }
        }

        public string Nut_WeightCalcInfo
        {
            get
            {
                return (Nut_Weight * Hoist_Count).IsGreaterThan(Weight * Nut_AdjustRatio, 0.00328) ? Nut_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Nut_AdjustRatio + "    验算通过" : Nut_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Nut_AdjustRatio + "    验算不通过";
            }
        }

        public double Nut_AdjustRatio
        {
            get { return (double)GetValue(Nut_AdjustRatioProperty); }
            set { SetValue(Nut_AdjustRatioProperty, value,true,true); }
        }

        public override ElementId Nut_ElementId
        {
            get
            {
                return (ElementId)GetValue(Nut_ElementIdProperty);
            }
            set
            {
                // Clearing is refused while the stored id still resolves to an element in
                // Fs.Document. Otherwise a null becomes InvalidElementId so the stored value is
                // never null.
                if (value == null && Fs.Document.GetElement(Nut_ElementId) != null)
                {
                    return;
                }
                SetValue(Nut_ElementIdProperty, value == null ? ElementId.InvalidElementId : value,true,true);
            }
        }
        #endregion


        #region 吊索
        public double Sling_Weight
        {
            get
            {
                // The sling's allowed load is read from ColumnValue10 of the matching product.
                var sts = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                if (sts == null)
                {
                    return 0;
                }

                if (double.TryParse(sts.ProductInfo.ColumnValue10, out var ss))
                {
                    return ss;
                }


                return 0;
            }
        }

        public string Sling_WeightCalc
        {
            get
            {
                // Same comparison again, using the sling load and Sling_AdjustRatio.
                return (Sling_Weight * Hoist_Count).IsGreaterThan(Weight * Sling_AdjustRatio, 0.00328) ? "验算通过" : "验算不通过";
            }
        }

        public string Sling_WeightCalcInfo
        {
            get
            {
                return (Sling_Weight * Hoist_Count).IsGreaterThan(Weight * Sling_AdjustRatio, 0.00328) ? Sling_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Sling_AdjustRatio + "    验算通过" : Sling_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Sling_AdjustRatio + "    验算不通过";
            }
        }


        public double Sling_AdjustRatio
        {
            get { return (double)GetValue(Sling_AdjustRatioProperty); }
            set { SetValue(Sling_AdjustRatioProperty, value,true,true); }
        }

        public override ElementId Sling_ElementId
        {
            get
            {
                return (ElementId)GetValue(Sling_ElementIdProperty);
            }
            set
            {
                // Same clearing rule as Nut_ElementId.
                if (value == null && Fs.Document.GetElement(Sling_ElementId) != null)
                {
                    return;
                }

                WantToModify(() =>
                {
                    SetValue(Sling_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, true, true);
                
                    // The lookup runs after the new id is stored, so it finds the newly chosen
                    // sling. Its ColumnValue6 then refreshes both Qr values, the same way
                    // AdjustHoist does.
                    var sts = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                    if (sts != null)
                    {
                        SetValue(Hoist_QrLeftProperty, Convert.ToDouble(sts.ProductInfo.ColumnValue6), false, false);
                        SetValue(Hoist_QrRightProperty, Convert.ToDouble(sts.ProductInfo.ColumnValue6), false, false);
                    }
                });
            }
        }
        #endregion

        #region 左侧套筒

        public string Left_Sleeve_Type
        {
            get { return (string)GetValue(Left_Sleeve_TypeProperty); }
            set
            {
                // Null or empty input is ignored, which keeps the previous sleeve type.
                if (!string.IsNullOrEmpty(value)) SetValue(Left_Sleeve_TypeProperty, value,true,true);
            }
        }

        #endregion

        #endregion
    }
}
