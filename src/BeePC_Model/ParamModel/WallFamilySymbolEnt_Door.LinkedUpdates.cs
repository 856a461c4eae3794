/*
 * Keeps the parameters of a wall-with-door component consistent. When one parameter changes, it
 * recomputes the parameters that depend on it and raises change notifications for derived display
 * values. The override receives each change event and compares the changed parameter's name
 * against groups of dependent parameters, written either as a property's ParamName or as a literal
 * string. A single change can match several groups, and they run in source order: rebar rise
 * lengths, column widths and edge gaps, key slots, top-type presets, stirrup counts, hoist
 * positions, weights, sleeve products, and height shifts from history. LinkSetName always runs
 * last.
 */
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        /// <summary>
        /// Runs once per parameter change. Each block tests the changed name independently, so one
        /// name can trigger several blocks. For example, Width_Left reaches the edge-gap,
        /// stirrup-count, hoist and weight blocks. Later blocks read the values that earlier blocks
        /// have already written through SetValue.
        /// </summary>
        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            // A change to WallBodyType first runs LinkSet_All. It then also falls through to the
            // edge-member type, hoist and weight blocks further down.
            if (e.RevitParamProperty.ParamName == WallBodyTypeProperty.ParamName)
            {
                LinkSet_All();
            }
            #region 箍筋高起
            // Recomputes the rise lengths of both sides. This happens whenever the left or right
            // rise type, the concrete strength or the seismic level changes, because all four feed
            // the anchorage length la.
            if (e.RevitParamProperty.ParamName == HoopingH_OutType_LeftProperty.ParamName ||
    e.RevitParamProperty.ParamName == HoopingH_OutType_RightProperty.ParamName ||
    e.RevitParamProperty.ParamName == ConcreteStrengthProperty.ParamName ||
    e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
            {
                // Only a seismic level change refreshes the rise-type option list and the left and
                // right label texts. These are raised before the lengths are recomputed.
                if (e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
                {
                    OnPropertyChanged("HoopingH_OutTypes");
                    OnPropertyChanged("HoopingH_OutTypeStr_Left");
                    OnPropertyChanged("HoopingH_OutTypeStr_Right");
                }
                // Starts la at 210. If the anchorage lookup throws, the empty catch keeps 210 and
                // the rise lengths are still computed from it.
                double la = 210;
                try
                {

                    // Seismic levels "四级抗震" and "非抗震" use GetLength_La. Every other level string
                    // uses GetLength_LaE, which also takes Anti.
                    if (this.AseismaticLevel == "四级抗震" || this.AseismaticLevel == "非抗震")
                    {
                        la = AnchorageLengthUtils.Instance.GetLength_La(Level_Hooping, ConcreteStrength, Diameter_Hooping);
                    }
                    else
                    {
                        la = AnchorageLengthUtils.Instance.GetLength_LaE(Level_Hooping, ConcreteStrength, Diameter_Hooping, Anti);
                    }
                }
                catch
                {

                }
                //左侧高起
                double diameterHooping = Hooping_Type_Left != 3 ? Hooping_Diameter_Left / 2.0 : 0;
                // Rise types 0 to 3 scale la by 0.6, 0.8, 1.0 and 1.2, add 10, then subtract half
                // the stirrup diameter. When Hooping_Type_Left is 3, nothing is subtracted.
                // Example: la 400, diameter 8, type 1 gives 0.8*400+10-4 = 326. Any other rise
                // type leaves both values unchanged.
                if (HoopingH_OutType_Left == 0)
                {
                    // The Gc and Gb rise lengths on a side always receive the same value.
                    SetValue(HoopingH_2GcL_b2Property, 0.6 * la + 10 - diameterHooping);
                    SetValue(HoopingH_2GbL_b2Property, 0.6 * la + 10 - diameterHooping);
                }
                else if (HoopingH_OutType_Left == 1)
                {
                    SetValue(HoopingH_2GcL_b2Property, 0.8 * la + 10 - diameterHooping);
                    SetValue(HoopingH_2GbL_b2Property, 0.8 * la + 10 - diameterHooping);
                }
                else if (HoopingH_OutType_Left == 2)
                {
                    SetValue(HoopingH_2GcL_b2Property, la + 10 - diameterHooping);
                    SetValue(HoopingH_2GbL_b2Property, la + 10 - diameterHooping);
                }
                else if (HoopingH_OutType_Left == 3)
                {
                    SetValue(HoopingH_2GcL_b2Property, 1.2 * la + 10 - diameterHooping);
                    SetValue(HoopingH_2GbL_b2Property, 1.2 * la + 10 - diameterHooping);
                }
                //右侧高起
                double diameterHoopingR = Hooping_Type_Right != 3 ? Hooping_Diameter_Right / 2.0 : 0;
                // This mirrors the left-side calculation, using the right stirrup type, diameter
                // and rise type, and writes the R-prefixed properties.
                if (HoopingH_OutType_Right == 0)
                {
                    SetValue(HoopingH_R2GcL_b2Property, 0.6 * la + 10 - diameterHoopingR);
                    SetValue(HoopingH_R2GbL_b2Property, 0.6 * la + 10 - diameterHoopingR);
                }
                else if (HoopingH_OutType_Right == 1)
                {
                    SetValue(HoopingH_R2GcL_b2Property, 0.8 * la + 10 - diameterHoopingR);
                    SetValue(HoopingH_R2GbL_b2Property, 0.8 * la + 10 - diameterHoopingR);
                }
                else if (HoopingH_OutType_Right == 2)
                {
                    SetValue(HoopingH_R2GcL_b2Property, la + 10 - diameterHoopingR);
                    SetValue(HoopingH_R2GbL_b2Property, la + 10 - diameterHoopingR);
                }
                else if (HoopingH_OutType_Right == 3)
                {
                    SetValue(HoopingH_R2GcL_b2Property, 1.2 * la + 10 - diameterHoopingR);
                    SetValue(HoopingH_R2GbL_b2Property, 1.2 * la + 10 - diameterHoopingR);
                }
            }
            #endregion

            #region 暗柱排距
            // Any change to the left hidden-column bar layout rebuilds Width_Left. This only
            // happens for WallBodyType 3 or 4; other body types ignore these edits.
            if (e.RevitParamProperty.ParamName == RebarV_2ZaL_Distance_ToRightProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_2ZaL_CountProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_2ZaL_DistanceProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_2ZbL_Distance_ToLeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_2ZaL_Distance_To2ZblProperty.ParamName)
            {

                if (WallBodyType == 4 || WallBodyType == 3)
                {
                    // With the Zb bars hidden, the width is the bar run plus the same edge gap on
                    // both sides. Example: gap 50, count 3, spacing 150 gives 50 + 2*150 + 50 =
                    // 400. With Zb shown, the second gap is replaced by Zb's gap and the distance
                    // to Zb.
                    if (RebarV_2ZbL_R2ZbL_IsVisible == 0)
                    {
                        SetValue(Width_LeftProperty, RebarV_2ZaL_Distance_ToRight + (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance + RebarV_2ZaL_Distance_ToRight);
                    }
                    else
                    {
                        SetValue(Width_LeftProperty,
                        RebarV_2ZaL_Distance_ToRight + (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance + RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl);
                    }
                }
            }

            if (e.RevitParamProperty.ParamName == RebarV_R2ZaL_Distance_ToRightProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarV_R2ZaL_CountProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarV_R2ZaL_DistanceProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarV_R2ZbL_Distance_ToLeftProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarV_R2ZaL_Distance_To2ZblProperty.ParamName)
            {

                // The right side uses WallBodyType 2 or 4 rather than 3 or 4. Otherwise it follows
                // the left formula with the R-prefixed bar values.
                if (WallBodyType == 4 || WallBodyType == 2)
                {
                    if (RebarV_2ZbL_R2ZbL_IsVisible == 0)
                    {
                        SetValue(Width_RightProperty, RebarV_R2ZaL_Distance_ToRight + (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance + RebarV_R2ZaL_Distance_ToRight);
                    }
                    else
                    {
                        SetValue(Width_RightProperty,
                        RebarV_R2ZaL_Distance_ToRight + (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance + RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZaL_Distance_To2Zbl);
                    }
                }
            }
            #endregion

            #region 暗柱总长
            // This is the inverse of the width formula above. Editing Width_Left solves for the
            // edge gap, so the two blocks must change together to stay consistent.
            if (e.RevitParamProperty.ParamName == Width_LeftProperty.ParamName)
            {
                if (WallBodyType == 4 || WallBodyType == 3)
                {
                    if (RebarV_2ZbL_R2ZbL_IsVisible == 0)
                    {
                        // Hidden Zb splits the leftover width evenly between both edges. Example:
                        // width 400, count 3, spacing 150 gives (400-300)/2 = 50, which the width
                        // formula turns back into 400. A count of 0 makes the run term negative
                        // and widens the gap.
                        SetValue(RebarV_2ZaL_Distance_ToRightProperty, (Width_Left - (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance) / 2.0);
                    }
                    else
                    {
                        SetValue(RebarV_2ZaL_Distance_ToRightProperty,
                         Width_Left - (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance - RebarV_2ZbL_Distance_ToLeft - RebarV_2ZaL_Distance_To2Zbl);
                    }
                }
            }
            if (e.RevitParamProperty.ParamName == Width_RightProperty.ParamName)
            {
                if (WallBodyType == 4 || WallBodyType == 2)
                {
                    if (RebarV_2ZbL_R2ZbL_IsVisible == 0)
                    {
                        // This mirrors the left solve for Width_Right, under the same 2-or-4 body
                        // type rule.
                        SetValue(RebarV_R2ZaL_Distance_ToRightProperty, (Width_Right - (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance) / 2.0);
                    }
                    else
                    {
                        SetValue(RebarV_R2ZaL_Distance_ToRightProperty,
                        Width_Right - (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance - RebarV_R2ZbL_Distance_ToLeft - RebarV_R2ZaL_Distance_To2Zbl);
                    }
                }
            }
            #endregion

            #region 键槽
            // KeySlot_IsThrough equal to 1 sets the slot width to twice Thickness. Any other value
            // sets it to half. Example: thickness 200 gives 400 or 100.
            if (e.RevitParamProperty.ParamName == KeySlot_IsThroughProperty.ParamName)
            {
                if (KeySlot_IsThrough == 1)
                {
                    SetValue(KeySlot_WidthProperty, Thickness * 2.0);
                }
                else
                {
                    SetValue(KeySlot_WidthProperty, Thickness / 2.0);
                }
            }
            #endregion

            #region 边缘构件顶部形式
            // Each top type applies a preset. It replaces Height_Floor and shortens Height_All by
            // the same amount, sets the out type of all eight vertical bar groups, and, except for
            // type 2, shifts their top and bottom heights.
            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName)
            {
                //上端形式为上端无边框柱，默认参数：
                if (WallTopType == 0)
                {

                    //层间净高
                    var flNew = Height_Floor - 130;
                    // flNew must be read before Height_Floor is overwritten. Example: floor 250
                    // and total 3000 give flNew 120, so Height_All becomes 2880 once the floor is
                    // set to 130.
                    SetValue(Height_FloorProperty, 130.ToDbl());
                    //构件总高
                    SetValue(Height_AllProperty, Height_All - flNew);
                    ////伸出情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 0);
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 0);
                    SetValue(RebarV_2ZaL_Top_OutTypeProperty, 0);
                    SetValue(RebarV_2ZaL_Bottom_OutTypeProperty, 0);
                    SetValue(RebarV_R3a_Top_OutTypeProperty, 0);
                    SetValue(RebarV_R3a_Bottom_OutTypeProperty, 0);
                    SetValue(RebarV_R2ZaL_Top_OutTypeProperty, 0);
                    SetValue(RebarV_R2ZaL_Bottom_OutTypeProperty, 0);
                    ////高度
                    var tempVal = RebarV_OutLength_Top;
                    // For top type 0, val is 130 (through ToDbl) plus 148. Both the top and bottom
                    // heights use it.
                    var val = 130.ToDbl() + 148;
                    SetValue(RebarV_2ZaL_Top_HeightProperty, RebarV_2ZaL_Top_Height - tempVal + val);
                    SetValue(RebarV_3a_Top_HeightProperty, RebarV_3a_Top_Height - tempVal + val);
                    SetValue(RebarV_R2ZaL_Top_HeightProperty, RebarV_R2ZaL_Top_Height - tempVal + val);
                    SetValue(RebarV_R3a_Top_HeightProperty, RebarV_R3a_Top_Height - tempVal + val);

                    // Bottom heights are shifted by val minus the captured bottom out length. Top
                    // and bottom are therefore adjusted independently.
                    tempVal = RebarV_OutLength_Bottom;
                    SetValue(RebarV_2ZaL_Bottom_HeightProperty, RebarV_2ZaL_Bottom_Height - tempVal + val);
                    SetValue(RebarV_3a_Bottom_HeightProperty, RebarV_3a_Bottom_Height - tempVal + val);
                    SetValue(RebarV_R2ZaL_Bottom_HeightProperty, RebarV_R2ZaL_Bottom_Height - tempVal + val);
                    SetValue(RebarV_R3a_Bottom_HeightProperty, RebarV_R3a_Bottom_Height - tempVal + val);
                    LinkSet_SleeveProduct_Up_Body();
                    LinkSet_SleeveProduct_Up_Left();
                    LinkSet_SleeveProduct_Up_Right();
                }
                else if (WallTopType == 1)//边框梁上端设有高起平铺封顶
                {
                    //层间净高
                    var flNew = Height_Floor - 250;
                    // Top types 1, 2 and 3 all set Height_Floor to 250 and shorten Height_All by
                    // the old floor minus 250.
                    SetValue(Height_FloorProperty, 250.0);
                    //构件总高
                    SetValue(Height_AllProperty, Height_All - flNew);
                    ////伸出情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 1);
                    // Type 1 gives tops out type 1 and bottoms out type 2, and shifts both ends
                    // toward 227.
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 2);
                    SetValue(RebarV_2ZaL_Top_OutTypeProperty, 1);
                    SetValue(RebarV_2ZaL_Bottom_OutTypeProperty, 2);
                    SetValue(RebarV_R3a_Top_OutTypeProperty, 1);
                    SetValue(RebarV_R3a_Bottom_OutTypeProperty, 2);
                    SetValue(RebarV_R2ZaL_Top_OutTypeProperty, 1);
                    SetValue(RebarV_R2ZaL_Bottom_OutTypeProperty, 2);
                    ////高度
                    var tempVal = RebarV_OutLength_Top;
                    var val = 227.0;
                    SetValue(RebarV_2ZaL_Top_HeightProperty, RebarV_2ZaL_Top_Height - tempVal + val);
                    SetValue(RebarV_3a_Top_HeightProperty, RebarV_3a_Top_Height - tempVal + val);
                    SetValue(RebarV_R2ZaL_Top_HeightProperty, RebarV_R2ZaL_Top_Height - tempVal + val);
                    SetValue(RebarV_R3a_Top_HeightProperty, RebarV_R3a_Top_Height - tempVal + val);

                    tempVal = RebarV_OutLength_Bottom;
                    SetValue(RebarV_2ZaL_Bottom_HeightProperty, RebarV_2ZaL_Bottom_Height - tempVal + val);
                    SetValue(RebarV_3a_Bottom_HeightProperty, RebarV_3a_Bottom_Height - tempVal + val);
                    SetValue(RebarV_R2ZaL_Bottom_HeightProperty, RebarV_R2ZaL_Bottom_Height - tempVal + val);
                    SetValue(RebarV_R3a_Bottom_HeightProperty, RebarV_R3a_Bottom_Height - tempVal + val);
                }
                else if (WallTopType == 2)//上端设有竖向钢筋(带箍筋)
                {
                    //层间净高
                    var flNew = Height_Floor - 250;
                    SetValue(Height_FloorProperty, 250.0);
                    //构件总高
                    SetValue(Height_AllProperty, Height_All - flNew);
                    ////伸出情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 1);
                    // Type 2 sets every out type to 1. It leaves all bar heights as they are.
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 1);
                    SetValue(RebarV_2ZaL_Top_OutTypeProperty, 1);
                    SetValue(RebarV_2ZaL_Bottom_OutTypeProperty, 1);
                    SetValue(RebarV_R3a_Top_OutTypeProperty, 1);
                    SetValue(RebarV_R3a_Bottom_OutTypeProperty, 1);
                    SetValue(RebarV_R2ZaL_Top_OutTypeProperty, 1);
                    SetValue(RebarV_R2ZaL_Bottom_OutTypeProperty, 1);
                }
                else if (WallTopType == 3)//边框梁上端设有高起平铺闭合封顶
                {
                    //层间净高
                    var flNew = Height_Floor - 250;
                    SetValue(Height_FloorProperty, 250.0);
                    //构件总高
                    SetValue(Height_AllProperty, Height_All - flNew);
                    ////伸出情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 2);
                    // Type 3 sets every out type to 2. It shifts tops toward 227, and bottoms
                    // toward 184 after val is reassigned.
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 2);
                    SetValue(RebarV_2ZaL_Top_OutTypeProperty, 2);
                    SetValue(RebarV_2ZaL_Bottom_OutTypeProperty, 2);
                    SetValue(RebarV_R3a_Top_OutTypeProperty, 2);
                    SetValue(RebarV_R3a_Bottom_OutTypeProperty, 2);
                    SetValue(RebarV_R2ZaL_Top_OutTypeProperty, 2);
                    SetValue(RebarV_R2ZaL_Bottom_OutTypeProperty, 2);
                    ////高度
                    var tempVal = RebarV_OutLength_Top;
                    var val = 227.0;
                    SetValue(RebarV_2ZaL_Top_HeightProperty, RebarV_2ZaL_Top_Height - tempVal + val);
                    SetValue(RebarV_3a_Top_HeightProperty, RebarV_3a_Top_Height - tempVal + val);
                    SetValue(RebarV_R2ZaL_Top_HeightProperty, RebarV_R2ZaL_Top_Height - tempVal + val);
                    SetValue(RebarV_R3a_Top_HeightProperty, RebarV_R3a_Top_Height - tempVal + val);

                    tempVal = RebarV_OutLength_Bottom;
                    val = 184.0;
                    SetValue(RebarV_2ZaL_Bottom_HeightProperty, RebarV_2ZaL_Bottom_Height - tempVal + val);
                    SetValue(RebarV_3a_Bottom_HeightProperty, RebarV_3a_Bottom_Height - tempVal + val);
                    SetValue(RebarV_R2ZaL_Bottom_HeightProperty, RebarV_R2ZaL_Bottom_Height - tempVal + val);
                    SetValue(RebarV_R3a_Bottom_HeightProperty, RebarV_R3a_Bottom_Height - tempVal + val);
                }

                // Every top type except 0 locks both hook-length settings. It then sets each bar
                // group's hook to its diameter times the relation minus 3. Example: diameter 12
                // and relation 10 give 12*7 = 84.
                if (WallTopType != 0)
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, 1, true, true);
                    SetValue(RebarV_2ZaL_Bottom_HookLengthProperty, RebarV_2ZaL_Diameter * (Relation_HookLength_RebarV_Bottom - 3));
                    SetValue(RebarV_3a_Bottom_HookLengthProperty, RebarV_3a_Diameter * (Relation_HookLength_RebarV_Bottom - 3));
                    SetValue(RebarV_R2ZaL_Bottom_HookLengthProperty, RebarV_R2ZaL_Diameter * (Relation_HookLength_RebarV_Bottom - 3));
                    SetValue(RebarV_R3a_Bottom_HookLengthProperty, RebarV_R3a_Diameter * (Relation_HookLength_RebarV_Bottom - 3));

                    SetValue(IsLock_HookLength_RebarV_TopProperty, 1, true, true);
                    SetValue(RebarV_2ZaL_Top_HookLengthProperty, RebarV_2ZaL_Diameter * (Relation_HookLength_RebarV_Top - 3));
                    SetValue(RebarV_3a_Top_HookLengthProperty, RebarV_3a_Diameter * (Relation_HookLength_RebarV_Top - 3));
                    SetValue(RebarV_R2ZaL_Top_HookLengthProperty, RebarV_R2ZaL_Diameter * (Relation_HookLength_RebarV_Top - 3));
                    SetValue(RebarV_R3a_Top_HookLengthProperty, RebarV_R3a_Diameter * (Relation_HookLength_RebarV_Top - 3));
                }
            }
            #endregion

            #region 边缘构件类型
            // Changes to body type, top type, widths, stirrup spacing or edge distances, or any of
            // the eight b2 lengths, all re-evaluate stirrup visibility and counts.
            if (e.RevitParamProperty.ParamName == WallBodyTypeProperty.ParamName ||
    e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName ||
    e.RevitParamProperty.ParamName == Width_LeftProperty.ParamName ||
    e.RevitParamProperty.ParamName == Width_RightProperty.ParamName ||
    e.RevitParamProperty.ParamName == HoopingV_1G_Left_DistanceProperty.ParamName ||
    e.RevitParamProperty.ParamName == HoopingV_1G_Left_Distance_ToEdgeProperty.ParamName ||
    e.RevitParamProperty.ParamName == HoopingV_1G_Right_DistanceProperty.ParamName ||
    e.RevitParamProperty.ParamName == HoopingV_1G_Right_Distance_ToEdgeProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Za_b2_LeftProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Zb_b2_LeftProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Zb_Last_b2_LeftProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Zb_Top_b2_LeftProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Za_b2_RightProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Zb_b2_RightProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Zb_Last_b2_RightProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Zb_Top_b2_RightProperty.ParamName)
            {

                // Top type 0 hides both uniform-stirrup sets and skips the count calculation, so
                // the existing counts are kept.
                if (WallTopType == 0)
                {
                    SetValue(HoopingV_1G_Left_IsVisibleProperty, 0);
                    SetValue(HoopingV_1G_Right_IsVisibleProperty, 0);
                }
                else
                {
                    // In the other top types, WallBodyType 6 hides only the left set, 5 hides only
                    // the right set, and any other body type shows both.
                    if (WallBodyType != 6)
                    {
                        SetValue(HoopingV_1G_Left_IsVisibleProperty, 1);
                    }
                    else
                    {
                        SetValue(HoopingV_1G_Left_IsVisibleProperty, 0);
                    }
                    if (WallBodyType != 5)
                    {
                        SetValue(HoopingV_1G_Right_IsVisibleProperty, 1);
                    }
                    else
                    {
                        SetValue(HoopingV_1G_Right_IsVisibleProperty, 0);
                    }


                    //均布箍的个数左边
                    var lengthCalc = Math.Max(RebarH_1Za_b2_Left, RebarH_1Zb_b2_Left);
                    lengthCalc = Math.Max(lengthCalc, RebarH_1Zb_Last_b2_Left);
                    lengthCalc = Math.Max(lengthCalc, RebarH_1Zb_Top_b2_Left);
                    // The covered length is the largest of the four b2 lengths, capped at
                    // Width_Left. Example: 300, 450, 0 and 200 with width 400 give 400.
                    lengthCalc = Math.Min(lengthCalc, Width_Left);
                    // A covered length within 0.00328 of zero gives a count of 0, and no division
                    // is made.
                    if (!lengthCalc.IsAlmostEqualTo(0, 0.00328))
                    {
                        // The count is the length past the edge distance divided by the spacing,
                        // rounded up. Example: (400-50)/100 = 3.5 becomes 4. A length shorter than
                        // the edge distance gives a count of zero or less.
                        SetValue(HoopingV_1G_Left_CountProperty, (int)(Math.Ceiling((lengthCalc - HoopingV_1G_Left_Distance_ToEdge) / HoopingV_1G_Left_Distance)));
                        SetValue(Lacing_1L_Left_CountProperty, Lacing_1L_Left_Count);
                    }
                    else
                    {
                        SetValue(HoopingV_1G_Left_CountProperty, 0);
                        SetValue(Lacing_1L_Left_CountProperty, Lacing_1L_Left_Count);
                    }

                    //均布箍的个数右边
                    var lengthCalcRight = Math.Max(RebarH_1Za_b2_Right, RebarH_1Zb_b2_Right);
                    lengthCalcRight = Math.Max(lengthCalcRight, RebarH_1Zb_Last_b2_Right);
                    lengthCalcRight = Math.Max(lengthCalcRight, RebarH_1Zb_Top_b2_Right);
                    lengthCalcRight = Math.Min(lengthCalcRight, Width_Right);
                    if (!lengthCalcRight.IsAlmostEqualTo(0, 0.00328))
                    {
                        SetValue(HoopingV_1G_Right_CountProperty, (int)(Math.Ceiling((lengthCalcRight - HoopingV_1G_Right_Distance_ToEdge) / HoopingV_1G_Right_Distance)));
                        SetValue(Lacing_1L_Right_CountProperty, Lacing_1L_Right_Count);
                    }
                    else
                    {
                        SetValue(HoopingV_1G_Right_CountProperty, 0);
                        SetValue(Lacing_1L_Right_CountProperty, Lacing_1L_Right_Count);
                    }
                }
            }
            #endregion

            #region 构件角部水平筋
            // The corner horizontal bar sits inside the cover plus the stirrup and half its own
            // diameter. Example: cover 20, stirrup 8 and bar 10 give 33 to the edge, and 20 + 3*8
            // = 44 to the bottom.
            if (e.RevitParamProperty.ParamName == HoopingV_1G_DiameterProperty.ParamName ||
    e.RevitParamProperty.ParamName == RebarH_1Za_DiameterProperty.ParamName ||
    e.RevitParamProperty.ParamName == Thickness_MaskantProperty.ParamName)
            {
                SetValue(RebarH_1Za_Distance_ToEdgeProperty,
                    Thickness_Maskant + HoopingV_1G_Diameter + RebarH_1Za_Diameter / 2.0);
                SetValue(RebarH_1Za_Distance_ToBottomProperty,
                    Thickness_Maskant + HoopingV_1G_Diameter * 3.0);
            }
            #endregion

            #region 键槽
            if (e.RevitParamProperty.ParamName == KeySlot_Distance_ToBottom_RightProperty.ParamName)
            {
                // For WallBodyType below 5, the right key-slot bottom distance is copied to the
                // left. This copy runs in one direction only.
                if (WallBodyType < 5)
                {
                    SetValue(KeySlot_Distance_ToBottom_LeftProperty, KeySlot_Distance_ToBottom_Right);
                }
            }
            if (e.RevitParamProperty.ParamName == KeySlot_DepthProperty.ParamName)
            {
                // The thickness difference is the depth times tan 30°, which is about 0.577.
                // Example: depth 20 gives about 11.55.
                SetValue(KeySlot_ThicknessDiffProperty, KeySlot_Depth * Math.Tan(30 / 180.0 * Math.PI));
            }
            #endregion

            #region 抗震等级底筋个数,水平筋间距
            if (e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
            {
                // Only the exact string "一级抗震" sets the six extra-bar visibility flags to 1. Every
                // other level clears them.
                if (AseismaticLevel == "一级抗震")
                {
                    SetValue(AseismaticLevel_IsVisible_2GaLProperty, 1);
                    SetValue(AseismaticLevel_IsVisible_2GaRProperty, 1);
                    SetValue(AseismaticLevel_IsVisible_2GaL_TopProperty, 1);
                    SetValue(AseismaticLevel_IsVisible_2GaR_TopProperty, 1);
                    SetValue(AseismaticLevel_IsVisible_2LbLProperty, 1);
                    SetValue(AseismaticLevel_IsVisible_2LbRProperty, 1);

                }
                else
                {
                    SetValue(AseismaticLevel_IsVisible_2GaLProperty, 0);
                    SetValue(AseismaticLevel_IsVisible_2GaRProperty, 0);
                    SetValue(AseismaticLevel_IsVisible_2GaL_TopProperty, 0);
                    SetValue(AseismaticLevel_IsVisible_2GaR_TopProperty, 0);
                    SetValue(AseismaticLevel_IsVisible_2LbLProperty, 0);
                    SetValue(AseismaticLevel_IsVisible_2LbRProperty, 0);

                }



            }
            #endregion

            #region 箍筋
            // Each left stirrup spacing or distance edit is copied to its right counterpart.
            // Editing a right-side value directly does not copy back.
            if (e.RevitParamProperty.ParamName == HoopingH_2GbL_DistanceProperty.ParamName)
            {
                SetValue(HoopingH_R2GbL_DistanceProperty, HoopingH_2GbL_Distance);
            }
            if (e.RevitParamProperty.ParamName == HoopingH_2GbL_Distance_To2GcLProperty.ParamName)
            {
                SetValue(HoopingH_R2GbL_Distance_To2GcLProperty, HoopingH_2GbL_Distance_To2GcL);
            }
            if (e.RevitParamProperty.ParamName == HoopingH_2GcL_DistanceProperty.ParamName)
            {
                SetValue(HoopingH_R2GcL_DistanceProperty, HoopingH_2GcL_Distance);
            }
            if (e.RevitParamProperty.ParamName == HoopingH_2GcL_Distance_ToBottomProperty.ParamName)
            {
                SetValue(HoopingH_R2GcL_Distance_ToBottomProperty, HoopingH_2GcL_Distance_ToBottom);
            }
            if (e.RevitParamProperty.ParamName == HoopingH_2GdL_Distance_To2GbLProperty.ParamName)
            {
                SetValue(HoopingH_R2GdL_Distance_To2GbLProperty, HoopingH_2GdL_Distance_To2GbL);
            }
            if (e.RevitParamProperty.ParamName == HoopingH_2GdL_Distance_ToTopProperty.ParamName)
            {
                SetValue(HoopingH_R2GdL_Distance_ToTopProperty, HoopingH_2GdL_Distance_ToTop);
            }
            if (e.RevitParamProperty.ParamName == HoopingH_2GdL_Last_IsVisibleProperty.ParamName)
            {
                SetValue(HoopingH_R2GdL_Last_IsVisibleProperty, HoopingH_2GdL_Last_IsVisible);

            }
            #endregion

            #region 吊钩部分计算
            // The hoist positions are recomputed from the core values only when Hoist_IsAssignCore
            // is 1. Each result is rounded with Math.Round, which by default sends .5 to the
            // nearest even number.
            if (e.RevitParamProperty.ParamName == Hoist_IsAssignCoreProperty.ParamName ||
                (e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName ||
                (e.RevitParamProperty.ParamName == WallBodyTypeProperty.ParamName ||
                (e.RevitParamProperty.ParamName == Width_LeftProperty.ParamName ||
                (e.RevitParamProperty.ParamName == Width_RightProperty.ParamName ||
                (e.RevitParamProperty.ParamName == Width_DoorProperty.ParamName ||
                (e.RevitParamProperty.ParamName == Height_AllProperty.ParamName ||
                e.RevitParamProperty.ParamName == Height_DoorProperty.ParamName)))))))
            {
                if (Hoist_IsAssignCore == 1)
                {
                    if (Hoist_Count == 2)
                    {
                        // Two hoists sit 0.6·a1 inside each core edge. Example: core left 1000 and
                        // a1 500 give 700.
                        SetValue(Hoist_Distance1_ToLeftProperty, Math.Round(Hoist_Core_Left - 0.6 * Hoist_Core_a1));
                        SetValue(Hoist_Distance1_ToRightProperty, Math.Round(Hoist_Core_Right - 0.6 * Hoist_Core_a1));
                    }
                    else if (Hoist_Count == 3)
                    {
                        SetValue(Hoist_Distance1_ToLeftProperty, Math.Round(Hoist_Core_Left - 0.7 * Hoist_Core_a1));
                        SetValue(Hoist_Distance1_ToRightProperty, Math.Round(Hoist_Core_Right - 0.7 * Hoist_Core_a1));
                        // This reads Hoist_Distance1_ToLeft after it was set just above, so it
                        // must stay below that assignment. Example: core 1000 and a1 500 give 650
                        // first, then 350.
                        SetValue(Hoist_Distance2_ToLeftProperty, Math.Round(Hoist_Core_Left - Hoist_Distance1_ToLeft));
                    }
                    else if (Hoist_Count == 4)
                    {
                        SetValue(Hoist_Distance1_ToLeftProperty, Math.Round(Hoist_Core_Left - 0.8 * Hoist_Core_a1));
                        SetValue(Hoist_Distance1_ToRightProperty, Math.Round(Hoist_Core_Right - 0.8 * Hoist_Core_a1));
                        // Four hoists use 0.8·a1 for the outer pair. The inner pair is offset a
                        // further 0.2·a1 from the already rounded outer distances.
                        SetValue(Hoist_Distance2_ToLeftProperty, Math.Round(Hoist_Core_Left - 0.2 * Hoist_Core_a1 - Hoist_Distance1_ToLeft));
                        SetValue(Hoist_Distance2_ToRightProperty, Math.Round(Hoist_Core_Right - 0.2 * Hoist_Core_a1 - Hoist_Distance1_ToRight));
                    }
                }
                // This notification is raised for every matching change, even when no hoist
                // distance was set, such as a count outside 2 to 4 or an unassigned core.
                OnPropertyChanged("");
            }
            #endregion
            #region 吊装

            // Ring, nut and sling names are matched as literal strings. A change to Hoist_Count
            // refreshes all three weight calculations.
            if (e.RevitParamProperty.ParamName == "Ring_Diameter"
                || e.RevitParamProperty.ParamName == "Ring_SelectedLevel"
                || e.RevitParamProperty.ParamName == "Ring_AdjustRatio"
                || e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                if (e.RevitParamProperty.ParamName == "Ring_Diameter")
                {
                    this.OnPropertyChanged("Ring_Levels");
                    // After the diameter changes, the available levels are refreshed first. A
                    // selected level no longer in the list is replaced by the first entry, which
                    // requires Ring_Levels to hold at least one.
                    if (!Ring_Levels.Contains(Ring_SelectedLevel))
                    {
                        SetValue(Ring_SelectedLevelProperty, Ring_Levels.First());
                    }
                    this.OnPropertyChanged("Ring_SelectedLevel");
                }
                this.OnPropertyChanged("Ring_Weight");
                this.OnPropertyChanged("Ring_WeightCalc");
            }
            if (e.RevitParamProperty.ParamName == "Nut_ElementId"
                || e.RevitParamProperty.ParamName == "Nut_AdjustRatio"
                 || e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                this.OnPropertyChanged("Nut_Weight");
                this.OnPropertyChanged("Nut_WeightCalc");

            }
            if (e.RevitParamProperty.ParamName == "Sling_ElementId"
                || e.RevitParamProperty.ParamName == "Sling_AdjustRatio"
                 || e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                this.OnPropertyChanged("Sling_Weight");
                this.OnPropertyChanged("Sling_WeightCalc");
            }
            // Any change to a dimension, body type, thickness or hoist count refreshes the
            // component weight. It also refreshes the three per-hoist weight calculations that
            // depend on it.
            if (e.RevitParamProperty.ParamName == "Width_Left"
                || e.RevitParamProperty.ParamName == "Width_Right"
                || e.RevitParamProperty.ParamName == "Width_Door"
                || e.RevitParamProperty.ParamName == "Height_All"
                || e.RevitParamProperty.ParamName == "Height_Floor"
                || e.RevitParamProperty.ParamName == "Height_Modify"
                || e.RevitParamProperty.ParamName == "Height_Pedestal"
                || e.RevitParamProperty.ParamName == "WallBodyType"
                || e.RevitParamProperty.ParamName == "Thickness"
                 || e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                this.OnPropertyChanged("Weight");
                this.OnPropertyChanged("Ring_WeightCalc");
                this.OnPropertyChanged("Nut_WeightCalc");
                this.OnPropertyChanged("Sling_WeightCalc");
            }
            #endregion
            #region 套筒类型
            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName)
            {
                // Any top type other than 0 clears all three upper sleeve type names to an empty
                // string.
                if (this.WallTopType != 0)
                {
                    this.SetValue(Left_Sleeve_Type_UpProperty, "");
                    this.SetValue(Right_Sleeve_Type_UpProperty, "");
                    this.SetValue(Body_Sleeve_Type_UpProperty, "");
                }
            }
            // A Sleeve_Type change refreshes all six sleeve option lists before the products are
            // reset. The resets below also run for it, so each side is re-chosen from the
            // refreshed lists.
            if (e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                this.OnPropertyChanged("SleeveProductEnts_Left");
                this.OnPropertyChanged("SleeveProductEnts_Left_Up");
                this.OnPropertyChanged("SleeveProductEnts_Right");
                this.OnPropertyChanged("SleeveProductEnts_Right_Up");
                this.OnPropertyChanged("SleeveProductEnts_Body");
                this.OnPropertyChanged("SleeveProductEnts_Body_Up");
                ResetSleeveProduct_Body();
            }
            // The left sleeve product depends on the left Za bar diameter, and the right one on
            // the right Za diameter. Body sleeves depend on both 3a diameters.
            if (e.RevitParamProperty.ParamName == "RebarV_2ZaL_Diameter" || e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct_Left();
            }
            if (e.RevitParamProperty.ParamName == "RebarV_R2ZaL_Diameter" || e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct_Right();
            }
            if (e.RevitParamProperty.ParamName == "RebarV_3a_Diameter"
                || e.RevitParamProperty.ParamName == "RebarV_R3a_Diameter"
                 || e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct_Body();
            }
            if (e.RevitParamProperty.ParamName == "Left_Sleeve_Type")
            {
                // The product is looked up by exact name in the current option list. A name not in
                // the list yields null before the linked values are set.
                Left_SleeveProduct = SleeveProductEnts_Left.FirstOrDefault(p => p.Name == Left_Sleeve_Type);
                LinkSet_SleeveProduct_Left();
            }
            if (e.RevitParamProperty.ParamName == "Right_Sleeve_Type")
            {
                Right_SleeveProduct = SleeveProductEnts_Right.FirstOrDefault(p => p.Name == Right_Sleeve_Type);
                LinkSet_SleeveProduct_Right();
            }
            if (e.RevitParamProperty.ParamName == "Body_Sleeve_Type")
            {
                Body_SleeveProduct = SleeveProductEnts_Body.FirstOrDefault(p => p.Name == Body_Sleeve_Type);
                LinkSet_SleeveProduct_Body();
            }
            if (e.RevitParamProperty.ParamName == "Left_Sleeve_Type_Up")
            {
                Left_SleeveProduct_Up = SleeveProductEnts_Left_Up.FirstOrDefault(p => p.Name == Left_Sleeve_Type_Up);
                LinkSet_SleeveProduct_Up_Left();
            }
            if (e.RevitParamProperty.ParamName == "Right_Sleeve_Type_Up")
            {
                Right_SleeveProduct_Up = SleeveProductEnts_Right_Up.FirstOrDefault(p => p.Name == Right_Sleeve_Type_Up);
                LinkSet_SleeveProduct_Up_Right();
            }
            if (e.RevitParamProperty.ParamName == "Body_Sleeve_Type_Up")
            {
                Body_SleeveProduct_Up = SleeveProductEnts_Body_Up.FirstOrDefault(p => p.Name == Body_Sleeve_Type_Up);
                LinkSet_SleeveProduct_Up_Body();
            }

            // When Height_All changes, every bar height shifts by the change from the last history
            // entry keyed "层高H". If no such entry exists, Last throws, the empty catch swallows
            // it, and no height changes.
            if (e.RevitParamProperty.ParamName == Height_AllProperty.ParamName)
            {
                try
                {
                    double height = (double)historyPairs.Last(p => p.Key == "层高H").Value;
                    SetValue(RebarV_3a_Top_HeightProperty, RebarV_3a_Top_Height + Height_All - height);
                    SetValue(RebarV_3a_Bottom_HeightProperty, RebarV_3a_Bottom_Height + Height_All - height);
                    SetValue(RebarV_R3a_Top_HeightProperty, RebarV_R3a_Top_Height + Height_All - height);
                    SetValue(RebarV_R3a_Bottom_HeightProperty, RebarV_R3a_Bottom_Height + Height_All - height);
                    SetValue(RebarV_2ZaL_Top_HeightProperty, RebarV_2ZaL_Top_Height + Height_All - height);
                    SetValue(RebarV_2ZaL_Bottom_HeightProperty, RebarV_2ZaL_Bottom_Height + Height_All - height);
                    SetValue(RebarV_R2ZaL_Top_HeightProperty, RebarV_R2ZaL_Top_Height + Height_All - height);
                    SetValue(RebarV_R2ZaL_Bottom_HeightProperty, RebarV_R2ZaL_Bottom_Height + Height_All - height);
                }
                catch
                {

                }
            }

            // Runs after every parameter change, whatever blocks matched, so the name is rebuilt
            // from the final values.
            LinkSetName();
            #endregion
        }
    }
}
