/*
 * Holds a door wall's key-slot, lifting-point, lifting-hardware and sleeve settings as properties
 * stored through GetValue/SetValue. Several properties are computed rather than stored: the
 * "_User" key-slot values shift the stored ones by the slot height. The Hoist_2/3/4 groups edit
 * the shared Distance fields either freely or mirrored about the centroid from Hoist_Core_Left,
 * depending on Hoist_IsAssignCore. Capacity checks compare per-point capacity times Hoist_Count
 * against Weight times an adjust ratio. Ring capacities come from the RingEnts rows that InitHoist
 * appends; sling and nut capacities come from product rows in
 * FamilyEnt.WallViewModel.HoistProductEnts, matched by element id.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        /// <summary>
        /// 是否键槽
        /// </summary>
        public int KeySlot_IsNeed {
            get => (int)GetValue(KeySlot_IsNeedProperty);
            set {
                SetValue(KeySlot_IsNeedProperty, value, true, true);
                // This is only a warning. The value is already stored before the check runs. The
                // message appears when key slots are switched on (1) while either first-column
                // vertical rebar is closer than 50 to the left edge.
                if (value == 1)
                {
                    if (RebarV_2ZbL_Distance_ToLeft < 50 || RebarV_R2ZbL_Distance_ToLeft < 50)
                    {
                        BeePCMessageBox.Show("键槽端第一列纵筋宜调整为距边50，避免端部拉筋伸入键槽内");
                    }
                }
            }
        }
        /// <summary>
        /// 键槽宽度
        /// </summary>
        public double KeySlot_Width {
            get => (double)GetValue(KeySlot_WidthProperty);
            set => SetValue(KeySlot_WidthProperty, value, true, true);
        }
        /// <summary>
        /// 键槽高度
        /// </summary>
        public double KeySlot_Height {
            get => (double)GetValue(KeySlot_HeightProperty);
            set => SetValue(KeySlot_HeightProperty, value, true, true);
        }
        /// <summary>
        ///  键槽与内边的距离
        /// </summary>
        public double KeySlot_Distance {
            get => (double)GetValue(KeySlot_DistanceProperty);
            set => SetValue(KeySlot_DistanceProperty, value, true, true);
        }
        /// <summary>
        /// 键槽上部墙厚差
        /// </summary>
        public double KeySlot_ThicknessDiff {
            get => (double)GetValue(KeySlot_ThicknessDiffProperty);
            set => SetValue(KeySlot_ThicknessDiffProperty, value, true, true);
        }
        /// <summary>
        /// 距键槽距底高度（左侧）
        /// </summary>
        public double KeySlot_Distance_ToBottom_Left {
            get => (double)GetValue(KeySlot_Distance_ToBottom_LeftProperty);
            set => SetValue(KeySlot_Distance_ToBottom_LeftProperty, value, true, true);
        }
        /// <summary>
        /// 距键槽距底高度（右侧）
        /// </summary>
        public double KeySlot_Distance_ToBottom_Right {
            get => (double)GetValue(KeySlot_Distance_ToBottom_RightProperty);
            set => SetValue(KeySlot_Distance_ToBottom_RightProperty, value, true, true);
        }
        /// <summary>
        /// 键槽深度
        /// </summary>
        public double KeySlot_Depth {
            get => (double)GetValue(KeySlot_DepthProperty);
            set => SetValue(KeySlot_DepthProperty, value, true, true);
        }

        // 前台设置用得参数
        /// <summary>
        /// 距键槽距底高度（左侧_用户）User=从键槽中心向上偏移
        /// </summary>
        public double KeySlot_Distance_ToBottom_Left_User {
            // The user value is measured from the slot centre, so half the slot height is taken
            // off the stored value. For example, a stored 300 with KeySlot_Height 100 reads as
            // 250.
            get => KeySlot_Distance_ToBottom_Left - KeySlot_Height / 2;
            set => WantToModify(() => {
                // This is the inverse of the getter: writing 250 with a height of 100 stores 300.
                // If KeySlot_Height changes later, the user value shifts, because only the stored
                // value is kept.
                SetValue(KeySlot_Distance_ToBottom_LeftProperty, value + KeySlot_Height / 2, false, false);
            });
        }
        /// <summary>
        /// 距键槽距底高度（右侧_用户）User=从键槽中心向上偏移
        /// </summary>
        public double KeySlot_Distance_ToBottom_Right_User {
            // This mirrors the left-side user value for the right side, using the same half-height
            // offset.
            get => KeySlot_Distance_ToBottom_Right - KeySlot_Height / 2;
            set => WantToModify(() => {
                SetValue(KeySlot_Distance_ToBottom_RightProperty, value + KeySlot_Height / 2, false, false);
            });
        }
        /// <summary>
        /// 键槽距离（用户）User=从键槽内边算起
        /// </summary>
        public double KeySlot_Distance_User {
            // Unlike the bottom offsets, the full slot height is removed here, not half. For
            // example, a stored 200 with a height of 60 reads as 140, and writing 140 stores 200
            // again.
            get => KeySlot_Distance - KeySlot_Height;
            set => WantToModify(() => {
                SetValue(KeySlot_DistanceProperty, value + KeySlot_Height, false, false);
            });
        }
        /// <summary>
        /// 是否粗糙面
        /// </summary>
        public int IsRoughFace {
            get => (int)GetValue(IsRoughFaceProperty);
            set => SetValue(IsRoughFaceProperty, value, true, true);
        }
        /// <summary>
        /// 起吊点距左侧端部距离（吊钩）
        /// </summary>
        public double Hoist_QrLeft {
            get => (double)GetValue(Hoist_QrLeftProperty);
            set => SetValue(Hoist_QrLeftProperty, value, true, true);
        }
        /// <summary>
        /// 起吊点距右侧端部距离（吊钩）
        /// </summary>
        public double Hoist_QrRight {
            get => (double)GetValue(Hoist_QrRightProperty);
            set => SetValue(Hoist_QrRightProperty, value, true, true);
        }
        /// <summary>
        /// 吊点数量
        /// </summary>
        public int Hoist_Count {
            get => (int)GetValue(Hoist_CountProperty);
            set => SetValue(Hoist_CountProperty, value, true, true);
        }
        /// <summary>
        /// 与吊钩类型相关
        /// </summary>
        public override int Hoist_Type {
            get => (int)GetValue(Hoist_TypeProperty);
            set {
                WantToModify(() => {
                    SetValue(Hoist_TypeProperty, value, true, true);
                    // This reads the type back after storing it, so the branch follows whatever
                    // SetValue kept rather than the raw argument.
                    if (Hoist_Type == 1)
                    {
                        // The sling product is found by matching its family symbol id to
                        // Sling_ElementId. Rows with no symbol are skipped, and if nothing matches
                        // the lifting-point distances are left untouched.
                        var productEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault((p) => p.Fs != null && p.Fs.Id == Sling_ElementId);
                        if (productEnt != null)
                        {
                            SetValue(Hoist_QrLeftProperty, Convert.ToDouble(productEnt.ProductInfo.ColumnValue6), false, false);
                            SetValue(Hoist_QrRightProperty, Convert.ToDouble(productEnt.ProductInfo.ColumnValue6), false, false);
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 初始化吊装属性值
        /// </summary>
        public void InitHoist()
        {
            //ring数据
            var strengthRatio = 10;
            // Each row holds a diameter, an HPB300 load and a Q235B load, with every tabulated
            // load divided by strengthRatio. The rows are appended on each call, and lookups
            // elsewhere take the first row whose diameter matches.
            RingEnts.Add(new RingEnt(8, 6.54 / strengthRatio, 0));
            RingEnts.Add(new RingEnt(10, 10.21 / strengthRatio, 0));
            RingEnts.Add(new RingEnt(12, 14.71 / strengthRatio, 0));
            RingEnts.Add(new RingEnt(14, 20.02 / strengthRatio, 0));
            // Diameters 8 to 14 above carry a zero Q235B load, so Ring_Levels offers only HPB300
            // for them. From 16 up, both grades are offered.
            RingEnts.Add(new RingEnt(16, 26.15 / strengthRatio, 20.11 / strengthRatio));
            RingEnts.Add(new RingEnt(18, 33.09 / strengthRatio, 25.45 / strengthRatio));
            RingEnts.Add(new RingEnt(20, 40.85 / strengthRatio, 31.43 / strengthRatio));
            RingEnts.Add(new RingEnt(22, 49.43 / strengthRatio, 38.03 / strengthRatio));
            RingEnts.Add(new RingEnt(25, 63.83 / strengthRatio, 49.1 / strengthRatio));

            // A stored -1 marks an unset value; these lines replace it with a default. The ring
            // rows must be added first, because Ring_Levels reads RingEnts to pick the default
            // grade.
            if (Ring_SelectedType == -1) SetValue(Ring_SelectedTypeProperty, 1, false, false);
            // This writes straight through SetValue, so the setter's empty-string guard is
            // bypassed. When Ring_Diameter matches no row, Ring_Levels is empty and null is
            // stored.
            if (Ring_SelectedLevel == "-1") SetValue(Ring_SelectedLevelProperty, Ring_Levels.FirstOrDefault(), false, false);
            if (Ring_AdjustRatio.IsAlmostEqualTo(-1)) SetValue(Ring_AdjustRatioProperty, 1d, false, false);
            if (Nut_AdjustRatio.IsAlmostEqualTo(-1)) SetValue(Nut_AdjustRatioProperty, 1d, false, false);
            if (Sling_AdjustRatio.IsAlmostEqualTo(-1)) SetValue(Sling_AdjustRatioProperty, 1d, false, false);
        }
        public override void AdjustHoist()
        {
            // This refreshes the lifting-point distances from the current sling product without
            // changing Hoist_Type, in the same way as the Hoist_Type setter. WantToModify is
            // entered only when a product matches.
            if (Hoist_Type == 1)
            {
                var productEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault((p) => p.Fs != null && p.Fs.Id == Sling_ElementId);
                if (productEnt != null)
                {
                    WantToModify(() => {
                        SetValue(Hoist_QrLeftProperty, Convert.ToDouble(productEnt.ProductInfo.ColumnValue6), false, false);
                        SetValue(Hoist_QrRightProperty, Convert.ToDouble(productEnt.ProductInfo.ColumnValue6), false, false);
                    });
                }
            }
        }
        public override string GetHoistInfo()
        {
            // Types 1 and 4 both report the sling check, 2 reports the ring check and 3 the nut
            // check. Any other type yields an empty string.
            if (Hoist_Type == 1) return Sling_WeightCalcInfo;
            if (Hoist_Type == 2) return Ring_WeightCalcInfo;
            if (Hoist_Type == 3) return Nut_WeightCalcInfo;
            if (Hoist_Type == 4) return Sling_WeightCalcInfo;
            return "";
        }

        /// <summary>
        /// 起吊点距左侧端部距离（预制洞）
        /// </summary>
        public double Hoist_Distance1_ToLeft {
            get => (double)GetValue(Hoist_Distance1_ToLeftProperty);
            set => SetValue(Hoist_Distance1_ToLeftProperty, value, true, true);
        }
        /// <summary>
        /// 第二预制洞距左侧端部距离（预制洞）
        /// </summary>
        public double Hoist_Distance2_ToLeft {
            get => (double)GetValue(Hoist_Distance2_ToLeftProperty);
            set => SetValue(Hoist_Distance2_ToLeftProperty, value, true, true);
        }
        /// <summary>
        /// 起吊点距右侧端部距离（预制洞）
        /// </summary>
        public double Hoist_Distance1_ToRight {
            get => (double)GetValue(Hoist_Distance1_ToRightProperty);
            set => SetValue(Hoist_Distance1_ToRightProperty, value, true, true);
        }
        /// <summary>
        /// 第二预制洞距右侧端部距离（预制洞）
        /// </summary>
        public double Hoist_Distance2_ToRight {
            get => (double)GetValue(Hoist_Distance2_ToRightProperty);
            set => SetValue(Hoist_Distance2_ToRightProperty, value, true, true);
        }
        /// <summary>
        /// 三明治扣洞是否指定核心筒宽度
        /// </summary>
        public int Hoist_IsAssignCore {
            get => (int)GetValue(Hoist_IsAssignCoreProperty);
            set => SetValue(Hoist_IsAssignCoreProperty, value, true, true);
        }
        /// <summary>
        /// 核心筒宽度（较小值）
        /// </summary>
        public double Hoist_Core_a1 {
            get {
                // This is the shorter of the two horizontal distances from the centroid to the
                // wall ends.
                return Math.Min(Hoist_Core_Left, Hoist_Core_Right);
            }
        }
        /// <summary>
        /// 核心筒宽度（左）
        /// </summary>
        public double Hoist_Core_Left {
            get {
                // The wall outline is split into three rectangles: the left pier, the strip above
                // the door, and the right pier. The a values are their areas, and the b values are
                // the x-positions of their centres, measured from the left end.
                var a1 = Width_Left * Height_Wall;
                var a2 = Width_Door * (Height_Wall - Height_Door);
                var a3 = Width_Right * Height_Wall;

                var b1 = Width_Left / 2;
                var b2 = Width_Left + Width_Door / 2;
                var b3 = Width_Left + Width_Door + Width_Right / 2;

                // This is the area-weighted mean x, which is the outline's centroid. For example,
                // widths 600/900/600 with wall height 2800 and door height 2100 give 4,189,500,000
                // / 3,990,000 = 1050. Math.Round rounds to a whole number, ties to even. Zero
                // total area gives NaN.
                return Math.Round((a1 * b1 + a2 * b2 + a3 * b3) / (a1 + a2 + a3));
            }
        }
        /// <summary>
        /// 核心筒宽度（右）
        /// </summary>
        public double Hoist_Core_Right {
            get {
                // This is measured from the centroid to the right end using Width_Wall, not the
                // sum of the three widths.
                return Width_Wall - Hoist_Core_Left;
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_2_A {
            get => Hoist_Distance1_ToLeft;
            set {
                WantToModify(() => {
                    // In free mode only the left distance is written. In core mode the right
                    // distance is derived so that both points sit equally far from the centroid.
                    if (Hoist_IsAssignCore == 0) SetValue(Hoist_Distance1_ToLeftProperty, value, true, true);
                    else if (Hoist_Core_Left.IsGreaterThan(value) && (Hoist_Core_Right - (Hoist_Core_Left - value)).IsGreaterThan(0))
                    {
                        // For example, with CoreLeft 1050, CoreRight 1050 and an input of 300, the
                        // left point is 750 from the centroid, so the right distance becomes 1050
                        // − 750 = 300. Both writes happen inside the same WantToModify call.
                        SetValue(Hoist_Distance1_ToLeftProperty, value, false, false);
                        SetValue(Hoist_Distance1_ToRightProperty, Hoist_Core_Right - (Hoist_Core_Left - value), false, false);
                    }
                    else BeePCMessageBox.Show("输入值过大");
                });
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_2_B => Hoist_Core_Left - Hoist_Distance1_ToLeft;
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_2_C => Hoist_Core_Right - Hoist_Distance1_ToRight;
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_2_D {
            get => Hoist_Distance1_ToRight;
            set {
                WantToModify(() => {
                    // In core mode the right distance is owned by Hoist_2_A, so input here is
                    // ignored.
                    if (Hoist_IsAssignCore == 0) SetValue(Hoist_Distance1_ToRightProperty, value, false, false);
                });
            }
        }

        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_3_A {
            get => Hoist_Distance1_ToLeft;
            set {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // The second point, at Distance1 + Distance2 from the left, stays fixed.
                        // Distance2 is recomputed from the old Distance1 before Distance1 is
                        // overwritten. For example, 300 + 700 with an input of 400 becomes 400 +
                        // 600. Inputs at or past the second point are ignored.
                        if (value.IsLessThan(Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft - value, false, false);
                            SetValue(Hoist_Distance1_ToLeftProperty, value, false, false);
                        }
                    }
                    else
                    {
                        // As in Hoist_2_A, the right distance mirrors the left point about the
                        // centroid, and the second point keeps its position.
                        if (Hoist_Core_Left.IsGreaterThan(value) && (Hoist_Core_Right - (Hoist_Core_Left - value)).IsGreaterThan(0))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft - value, false, false);
                            SetValue(Hoist_Distance1_ToLeftProperty, value, false, false);
                            SetValue(Hoist_Distance1_ToRightProperty, Hoist_Core_Right - (Hoist_Core_Left - value), false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_3_B {
            // This shows the smaller of two gaps: the gap from the first point to the centroid,
            // and the spacing to the second point.
            get => Math.Min(Hoist_Core_Left - Hoist_Distance1_ToLeft, Hoist_Distance2_ToLeft);
            set {
                // This setter is not wrapped in WantToModify, unlike the others in this group.
                if (Hoist_IsAssignCore == 0) SetValue(Hoist_Distance2_ToLeftProperty, value, false, false);
                else if (Hoist_Core_Left.IsGreaterThan(value))
                {
                    // The second point's position, Distance1 + Distance2, is kept while the
                    // spacing becomes the input. For example, 300 + 700 with an input of 500
                    // becomes 500 + 500, and the right distance becomes CoreRight − 500. Distance1
                    // must be written before Distance2, since it reads the old spacing.
                    SetValue(Hoist_Distance1_ToLeftProperty, Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft - value, false, false);
                    SetValue(Hoist_Distance2_ToLeftProperty, value, false, false);
                    SetValue(Hoist_Distance1_ToRightProperty, Hoist_Core_Right - value, false, false);
                }
                else BeePCMessageBox.Show("输入值过大");
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_3_C => Math.Abs(Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft - Hoist_Core_Left);
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_3_D {
            // The second term is the gap between the second point and the right-hand point.
            get => Math.Min(Hoist_Core_Right - Hoist_Distance1_ToRight, Width_Wall - Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft - Hoist_Distance1_ToRight);
            set {
                // In either mode, Distance2 is solved so that the gap from the second point to the
                // right-hand point equals the input.
                if (Hoist_IsAssignCore == 0) SetValue(Hoist_Distance2_ToLeftProperty, Width_Wall - Hoist_Distance1_ToLeft - value - Hoist_Distance1_ToRight, false, false);
                else SetValue(Hoist_Distance2_ToLeftProperty, Width_Wall - Hoist_Distance1_ToLeft - value - Hoist_Distance1_ToRight, false, false);
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_3_E {
            get => Hoist_Distance1_ToRight;
            set {
                WantToModify(() => {
                    // In core mode the right distance comes from the A or B setters, so input here
                    // is ignored.
                    if (Hoist_IsAssignCore == 0) SetValue(Hoist_Distance1_ToRightProperty, value, false, false);
                });
            }
        }

        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_4_A {
            get => Hoist_Distance1_ToLeft;
            set {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // This is the same rule as Hoist_3_A in free mode: the inner-left point
                        // stays put and the spacing absorbs the change.
                        if (value.IsLessThan(Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft - value, false, false);
                            SetValue(Hoist_Distance1_ToLeftProperty, value, false, false);
                        }
                    }
                    else
                    {
                        if (Hoist_Core_Left.IsGreaterThan(value) || Hoist_Core_Right.IsGreaterThan(Hoist_Core_Right - (Hoist_Core_Left - value)))
                        {
                            // Both outer points move inward by the same step while both inner
                            // points stay fixed. For example, D1 300, D2L 400, D2R 400, D1R 300
                            // with an input of 350 gives a distance of 50, producing
                            // 350/350/350/350.
                            var distance = value - Hoist_Distance1_ToLeft;  //起点右移
                            SetValue(Hoist_Distance1_ToLeftProperty, value, false, false);
                            SetValue(Hoist_Distance2_ToLeftProperty, Hoist_Distance2_ToLeft - distance, false, false);
                            SetValue(Hoist_Distance2_ToRightProperty, Hoist_Distance2_ToRight - distance, false, false);
                            SetValue(Hoist_Distance1_ToRightProperty, Hoist_Distance1_ToRight + distance, false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_4_B {
            get => Hoist_Distance2_ToLeft;
            set {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // The inner-left point must stay left of the centroid, otherwise a warning
                        // is shown and nothing changes.
                        if ((value + Hoist_Distance1_ToLeft).IsLessThan(Hoist_Core_Left))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, value, false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                    else
                    {
                        // In core mode both inner spacings take the same value, and each inner
                        // point must stay on its own side of the centroid.
                        if ((value + Hoist_Distance1_ToLeft).IsLessThan(Hoist_Core_Left) && (value + Hoist_Distance1_ToRight).IsLessThan(Hoist_Core_Right))
                        {
                            SetValue(Hoist_Distance2_ToLeftProperty, value, false, false);
                            SetValue(Hoist_Distance2_ToRightProperty, value, false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_4_C => Hoist_Core_Left - Hoist_Distance1_ToLeft - Hoist_Distance2_ToLeft;
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_4_D => Hoist_Core_Right - Hoist_Distance1_ToRight - Hoist_Distance2_ToRight;
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_4_E {
            get => Hoist_Distance2_ToRight;
            set {
                WantToModify(() => {
                    // In core mode the right inner spacing is set together with the left one by
                    // Hoist_4_B, so input here is ignored.
                    if (Hoist_IsAssignCore == 0) SetValue(Hoist_Distance2_ToRightProperty, value, false, false);
                });
            }
        }
        /// <summary>
        /// 起吊点位置A组参数
        /// </summary>
        public double Hoist_4_F {
            get => Hoist_Distance1_ToRight;
            set {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // This mirrors Hoist_4_A on the right: the inner-right point keeps its
                        // position, and the spacing is recomputed from the old right distance
                        // before that distance is overwritten. In core mode input is ignored.
                        SetValue(Hoist_Distance2_ToRightProperty, Hoist_Distance1_ToRight + Hoist_Distance2_ToRight - value, false, false);
                        SetValue(Hoist_Distance1_ToRightProperty, value, false, false);
                    }
                });
            }
        }

        /// <summary>
        /// 吊钩承重
        /// </summary>
        public double Ring_Weight {
            get {
                // The row is matched on diameter within the comparison tolerance. Without a match
                // the capacity is 0, so the check fails.
                var ent = RingEnts.FirstOrDefault((p) => p.Diameter.IsAlmostEqualTo(Ring_Diameter));
                if (ent == null) return 0;
                //暂时只有HPB300 和 Q235B
                if (Ring_SelectedLevel == "HPB300") return ent.Load_HPB300;
                else return ent.Load_Q235B;
            }
        }
        /// <summary>
        /// 吊钩验算结果
        /// </summary>
        public string Ring_WeightCalc {
            get {
                // The check passes only when total capacity exceeds weight times ratio. For
                // example, a capacity of 2.6 with two points gives 5.2, which passes against a
                // Weight of 2 with a ratio of 1.5, since 2 × 1.5 = 3.
                return (Ring_Weight * Hoist_Count).IsGreaterThan(Weight * Ring_AdjustRatio) ? "验算通过" : "验算不通过";
            }
        }
        /// <summary>
        /// 吊钩验算信息
        /// </summary>
        public string Ring_WeightCalcInfo {
            get {
                // This uses the same comparison as Ring_WeightCalc, with the operands printed. The
                // failing branch prints "<" even when the two sides are equal.
                return (Ring_Weight * Hoist_Count).IsGreaterThan(Weight * Ring_AdjustRatio) ? Ring_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Ring_AdjustRatio + "    验算通过"
                    : Ring_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Ring_AdjustRatio + "    验算不通过";
            }
        }
        /// <summary>
        /// 吊钩可用钢筋等级
        /// </summary>
        public IEnumerable<string> Ring_Levels {
            get {
                var items = new List<string>();
                var ent = RingEnts.FirstOrDefault((p) => p.Diameter.IsAlmostEqualTo(Ring_Diameter));
                if (ent == null) return items;
                // A grade is offered only where the table gives it a non-zero load. An unknown
                // diameter gives an empty list.
                if (!ent.Load_HPB300.IsAlmostEqualTo(0)) items.Add("HPB300");
                if (!ent.Load_Q235B.IsAlmostEqualTo(0)) items.Add("Q235B");
                return items;
            }
        }
        /// <summary>
        /// 吊钩可用直径
        /// </summary>
        public IEnumerable<double> Ring_Diameters {
            get {
                // Select is deferred, so the list reflects whatever rows RingEnts holds when it is
                // enumerated.
                return RingEnts.Select((p) => p.Diameter);
            }
        }

        /// <summary>
        /// 是否存在吊钩
        /// </summary>
        public int Ring_SelectedType {
            get => (int)GetValue(Ring_SelectedTypeProperty);
            set => SetValue(Ring_SelectedTypeProperty, value, true, true);
        }
        /// <summary>
        /// 吊钩使用级别
        /// </summary>
        public string Ring_SelectedLevel {
            get => (string)GetValue(Ring_SelectedLevelProperty);
            set {
                // Null or empty input is ignored, so the previous level stays.
                if (!string.IsNullOrEmpty(value)) SetValue(Ring_SelectedLevelProperty, value, true, true);
            }
        }
        /// <summary>
        /// 吊钩调整系数
        /// </summary>
        public double Ring_AdjustRatio {
            get => (double)GetValue(Ring_AdjustRatioProperty);
            set => SetValue(Ring_AdjustRatioProperty, value, true, true);
        }

        /// <summary>
        /// 吊钩直径
        /// </summary>
        public double Ring_Diameter {
            get => (double)GetValue(Ring_DiameterProperty);
            set => SetValue(Ring_DiameterProperty, value, true, true);
        }
        /// <summary>
        /// 吊钩总长度H
        /// </summary>
        public double Ring_Length_H {
            get => (double)GetValue(Ring_Length_HProperty);
            set => SetValue(Ring_Length_HProperty, value, true, true);
        }
        /// <summary>
        /// 吊钩底部距离（预留洞底距离）
        /// </summary>
        public double Ring_Height_Top {
            get => (double)GetValue(Ring_Height_TopProperty);
            set => SetValue(Ring_Height_TopProperty, value, true, true);
        }
        /// <summary>
        /// 吊钩折弯直径
        /// </summary>
        public double Ring_TurnDiameter {
            get => (double)GetValue(Ring_TurnDiameterProperty);
            set => SetValue(Ring_TurnDiameterProperty, value, true, true);
        }
        /// <summary>
        /// 吊钩预留洞上端距底部距离
        /// </summary>
        public double Ring_Height_Bottom {
            get => (double)GetValue(Ring_Height_BottomProperty);
            set => SetValue(Ring_Height_BottomProperty, value, true, true);
        }
        /// <summary>
        /// 吊钩预留洞上端折弯直径
        /// </summary>
        public double Ring_TurnDiameter_Bottom {
            get => (double)GetValue(Ring_TurnDiameter_BottomProperty);
            set => SetValue(Ring_TurnDiameter_BottomProperty, value, true, true);
        }
        /// <summary>
        /// 吊钩预留洞上端钩头长度
        /// </summary>
        public double Ring_HookLength_Bottom {
            get => (double)GetValue(Ring_HookLength_BottomProperty);
            set => SetValue(Ring_HookLength_BottomProperty, value, true, true);
        }

        /// <summary>
        /// 螺母承重
        /// </summary>
        public double Nut_Weight {
            get {
                // The nut product is matched by Nut_ElementId in the same way the sling is
                // matched.
                var productEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault((p) => p.Fs != null && p.Fs.Id == Nut_ElementId);
                if (productEnt == null) return 0;
                // A missing or unparsable ColumnValue8 yields 0, which makes the nut check fail.
                // double.TryParse uses the current culture.
                if (double.TryParse(productEnt.ProductInfo.ColumnValue8, out double load)) return load;
                else return 0;
            }
        }
        /// <summary>
        /// 螺母验算结果
        /// </summary>
        public string Nut_WeightCalc {
            get {
                return (Nut_Weight * Hoist_Count).IsGreaterThan(Weight * Nut_AdjustRatio) ? "验算通过" : "验算不通过";
            }
        }
        /// <summary>
        /// 螺母验算信息
        /// </summary>
        public string Nut_WeightCalcInfo {
            get {
                return (Nut_Weight * Hoist_Count).IsGreaterThan(Weight * Nut_AdjustRatio) ? Nut_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Nut_AdjustRatio + "    验算通过"
                    : Nut_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Nut_AdjustRatio + "    验算不通过";
            }
        }

        /// <summary>
        /// 螺母调整系数
        /// </summary>
        public double Nut_AdjustRatio {
            get => (double)GetValue(Nut_AdjustRatioProperty);
            set => SetValue(Nut_AdjustRatioProperty, value, true, true);
        }
        /// <summary>
        /// 螺母Id
        /// </summary>
        public override ElementId Nut_ElementId {
            get => (ElementId)GetValue(Nut_ElementIdProperty);
            set {
                // A null is ignored while the current id still resolves to an element in the
                // document. Otherwise null is stored as InvalidElementId.
                if (value == null && Fs.Document.GetElement(Nut_ElementId) != null) return;
                SetValue(Nut_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, true, true);
            }
        }

        /// <summary>
        /// 吊索承重
        /// </summary>
        public double Sling_Weight {
            get {
                var productEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault((p) => p.Fs != null && p.Fs.Id == Sling_ElementId);
                if (productEnt == null) return 0;
                // The sling capacity is read from ColumnValue10, while the lifting distances use
                // ColumnValue6 of the same row.
                if (double.TryParse(productEnt.ProductInfo.ColumnValue10, out double load)) return load;
                else return 0;
            }
        }
        /// <summary>
        /// 吊索验算结果
        /// </summary>
        public string Sling_WeightCalc {
            get {
                return (Sling_Weight * Hoist_Count).IsGreaterThan(Weight * Sling_AdjustRatio) ? "验算通过" : "验算不通过";
            }
        }
        /// <summary>
        /// 吊索验算信息
        /// </summary>
        public string Sling_WeightCalcInfo {
            get {
                return (Sling_Weight * Hoist_Count).IsGreaterThan(Weight * Sling_AdjustRatio) ? Sling_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Sling_AdjustRatio + "    验算通过"
                    : Sling_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Sling_AdjustRatio + "    验算不通过";
            }
        }
        /// <summary>
        /// 吊索调整系数
        /// </summary>
        public double Sling_AdjustRatio {
            get => (double)GetValue(Sling_AdjustRatioProperty);
            set => SetValue(Sling_AdjustRatioProperty, value, true, true);
        }
        /// <summary>
        /// 吊索Id
        /// </summary>
        public override ElementId Sling_ElementId {
            get => (ElementId)GetValue(Sling_ElementIdProperty);
            set {
                // This is the same null guard as Nut_ElementId: an id that still resolves is not
                // cleared by a null.
                if (value == null && Fs.Document.GetElement(Sling_ElementId) != null) return;
                WantToModify(() => {
                    SetValue(Sling_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, true, true);
                    var productEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault((p) => p.Fs != null && p.Fs.Id == Sling_ElementId);
                    if (productEnt != null)
                    {
                        // Unlike the Hoist_Type setter, the distances are copied whatever
                        // Hoist_Type is.
                        SetValue(Hoist_QrLeftProperty, Convert.ToDouble(productEnt.ProductInfo.ColumnValue6), false, false);
                        SetValue(Hoist_QrRightProperty, Convert.ToDouble(productEnt.ProductInfo.ColumnValue6), false, false);
                    }
                    // Sling_Weight and Sling_WeightCalc have no stored value, so their change is
                    // announced here after the id changes.
                    OnPropertyChanged("Sling_Weight");
                    OnPropertyChanged("Sling_WeightCalc");
                });
            }
        }

        /// <summary>
        /// 左套筒类型
        /// </summary>
        public string Left_Sleeve_Type {
            get => (string)GetValue(Left_Sleeve_TypeProperty);
            set {
                // As with the other sleeve types below, null or empty input leaves the stored type
                // unchanged.
                if (!string.IsNullOrEmpty(value)) SetValue(Left_Sleeve_TypeProperty, value, true, true);
            }
        }
        /// <summary>
        /// 左上套筒类型
        /// </summary>
        public string Left_Sleeve_Type_Up {
            get => (string)GetValue(Left_Sleeve_Type_UpProperty);
            set {
                if (!string.IsNullOrEmpty(value)) SetValue(Left_Sleeve_Type_UpProperty, value, true, true);
            }
        }
        /// <summary>
        /// 右套筒类型
        /// </summary>
        public string Right_Sleeve_Type {
            get => (string)GetValue(Right_Sleeve_TypeProperty);
            set {
                if (!string.IsNullOrEmpty(value)) SetValue(Right_Sleeve_TypeProperty, value, true, true);
            }
        }
        /// <summary>
        /// 右上套筒类型
        /// </summary>
        public string Right_Sleeve_Type_Up {
            get => (string)GetValue(Right_Sleeve_Type_UpProperty);
            set {
                if (!string.IsNullOrEmpty(value)) SetValue(Right_Sleeve_Type_UpProperty, value, true, true);
            }
        }
    }
}
