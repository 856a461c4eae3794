/*
 * Holds the hoisting and rebar-layout parameters of a column family type, each read and written
 * through GetValue and SetValue on a property store. InitHoist fills the in-memory ring table and
 * replaces -1 placeholders with derived or default values; until it runs, Ring_Weight, Ring_Levels
 * and Ring_Diameters find no table entries. The hoist checks multiply a per-point capacity by
 * Hoist_Count and compare the result with Weight times an adjust ratio. Ring capacity comes from
 * the ring table, while nut and sling figures come from the view model's HoistProductEnts, matched
 * by element id. The other Init methods derive UI selector fields from stored dimensions, and
 * OnPC_ParamChanging can veto edits to B, H and hooping values, showing a message box when it
 * does.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_ResourceLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 柱子族类型参数模型
    /// </summary>
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column
    {
        #region 族类型参数
        /// <summary>
        /// 第二个吊点到左侧（起吊组件内部距离）
        /// </summary>
        public double Hoist_Distance_ToLeft2
        {
            get
            {
                return (double)GetValue(Hoist_Distance_ToLeft2Property);
            }
            set
            {
                SetValue(Hoist_Distance_ToLeft2Property, value);
            }
        }
        #region 绑吊环程序数据
        /// <summary>
        /// 第二个吊点到底部（起吊组件内部距离）
        /// </summary>
        public double Hoist_Distance_ToBottom2
        {
            get
            {
                return (double)GetValue(Hoist_Distance_ToBottom2Property);
            }
            set
            {
                SetValue(Hoist_Distance_ToBottom2Property, value);
            }
        }
        /// <summary>
        /// 第二个吊点角度（起吊组件内部距离）
        /// </summary>
        public double Hoist_Angle2
        {
            get
            {
                return (double)GetValue(Hoist_Angle2Property);
            }
            set
            {
                SetValue(Hoist_Angle2Property, value);
            }
        }
        /// <summary>
        /// 起吊组件偏转角度
        /// </summary>
        public bool Hoist_IsRotated
        {
            get
            {
                // Only Hoist_Angle1 is tested, so a value such as 45 also reads as rotated.
                return !Hoist_Angle1.IsAlmostEqualTo(0);
            }
            set
            {
                // Both angles are written together inside one WantToModify action, so the two
                // hoist points always end up at the same angle, either 90 or 0.
                WantToModify(new Action(() =>
                {
                    if (value)
                    {
                        SetValue(Hoist_Angle1Property, 90d, false, false);
                        SetValue(Hoist_Angle2Property, 90d, false, false);
                    }
                    else
                    {
                        SetValue(Hoist_Angle1Property, 0d, false, false);
                        SetValue(Hoist_Angle2Property, 0d, false, false);
                    }
                }));
            }
        }

        /// <summary>
        /// Holds -1 until InitHoist classifies the two hoist points into a layout type from 1 to 4.
        /// </summary>
        public int Hoist_LayoutType
        {
            get
            {
                return (int)GetValue(Hoist_LayoutTypeProperty);
            }
            set
            {
                SetValue(Hoist_LayoutTypeProperty, value);
            }
        }
        /// <summary>
        /// Must run before any ring property is read, because it fills RingEnts, and Ring_Levels in
        /// turn depends on that table.
        /// </summary>
        public void InitHoist()
        {
            if (Hoist_LayoutType == -1)
            {
                // The four tests below run in sequence without else branches, so a later match
                // overwrites an earlier one. If both points coincide, tests 3 and 4 both match and
                // type 4 is kept. Type 1 matches when both points sit at H/2 from the bottom with
                // different left offsets.
                if (Hoist_Distance_ToBottom1.IsAlmostEqualTo(H / 2) && Hoist_Distance_ToBottom2.IsAlmostEqualTo(H / 2) && !Hoist_Distance_ToLeft1.IsAlmostEqualTo(Hoist_Distance_ToLeft2))
                {
                    SetValue(Hoist_LayoutTypeProperty, 1, false, false);
                }
                // Type 2 is the mirror of type 1: both points sit at B/2 from the left with
                // different bottom offsets.
                if (Hoist_Distance_ToLeft1.IsAlmostEqualTo(B / 2) && Hoist_Distance_ToLeft2.IsAlmostEqualTo(B / 2) && !Hoist_Distance_ToBottom1.IsAlmostEqualTo(Hoist_Distance_ToBottom2))
                {
                    SetValue(Hoist_LayoutTypeProperty, 2, false, false);
                }
                // Type 3 matches when each point has the same ratio of left offset to its distance
                // from the top.
                if ((Hoist_Distance_ToLeft1 / (H - Hoist_Distance_ToBottom1)).IsAlmostEqualTo(Hoist_Distance_ToLeft2 / (H - Hoist_Distance_ToBottom2)))
                {
                    SetValue(Hoist_LayoutTypeProperty, 3, false, false);
                }
                // Type 4 matches when each point has the same ratio of left offset to bottom
                // offset. For example, 100/200 and 150/300 both give 0.5, so the points are
                // classified as type 4.
                if ((Hoist_Distance_ToLeft1 / Hoist_Distance_ToBottom1).IsAlmostEqualTo(Hoist_Distance_ToLeft2 / Hoist_Distance_ToBottom2))
                {
                    SetValue(Hoist_LayoutTypeProperty, 4, false, false);
                }
            }

            // Every table value is divided by 10, so the first entry stores 6.54/10 = 0.654.
            double c = 10d;
            RingEnts.Add(new RingEnt(8, 6.54 / c, 0));
            RingEnts.Add(new RingEnt(10, 10.21 / c, 0));
            RingEnts.Add(new RingEnt(12, 14.71 / c, 0));
            RingEnts.Add(new RingEnt(14, 20.02 / c, 0));
            // The third argument is 0 for diameters 8 to 14 and nonzero from 16 upward.
            // Ring_Levels therefore offers a second level only for the larger diameters.
            RingEnts.Add(new RingEnt(16, 26.15 / c, 20.11 / c));
            RingEnts.Add(new RingEnt(18, 33.09 / c, 25.45 / c));
            RingEnts.Add(new RingEnt(20, 40.85 / c, 31.43 / c));
            RingEnts.Add(new RingEnt(22, 49.43 / c, 38.03 / c));
            RingEnts.Add(new RingEnt(25, 63.83 / c, 49.1 / c));

            if (Ring_SelectedType == -1)
            {
                // Takes the first parameter named 吊环类型 on Fs; First() throws if Fs has no such
                // parameter. The query stored in rings is deferred, so the family's values are
                // read each time rings is enumerated.
                rings = Fs.Family.GetFamilyTypeParameterValues(Fs.GetParameters("吊环类型").First().Id).Select(p => Fs.Document.GetElement(p)).Where(p => p is NestedFamilyTypeReference).Select(p => p as NestedFamilyTypeReference);
                var first = rings.FirstOrDefault(p => p.Id == Ring_ElementId);
                if (first != null)
                {
                    // Only the family name 吊环-1 maps to 1; any other nested family name maps to 2.
                    // If no type matches Ring_ElementId, the value stays -1.
                    SetValue(Ring_SelectedTypeProperty, first.FamilyName == "吊环-1" ? 1 : 2, false, false);
                }
            }

            if (Ring_SelectedLevel == "-1")
            {
                // Depends on the ring table filled above. If no entry matches Ring_Diameter,
                // FirstOrDefault yields null. That null is stored directly, bypassing the null
                // guard in the Ring_SelectedLevel setter.
                SetValue(Ring_SelectedLevelProperty, Ring_Levels.FirstOrDefault(), false, false);
            }
            if (Ring_AdjustRatio.IsAlmostEqualTo(-1))
            {
                // A ratio of -1 means the value has not been set yet, and it is replaced with a
                // neutral factor of 1. The nut and sling ratios below get the same treatment.
                SetValue(Ring_AdjustRatioProperty, 1d, false, false);
            }
            if (Nut_AdjustRatio.IsAlmostEqualTo(-1))
            {
                SetValue(Nut_AdjustRatioProperty, 1d, false, false);
            }
            if (Sling_AdjustRatio.IsAlmostEqualTo(-1))
            {
                SetValue(Sling_AdjustRatioProperty, 1d, false, false);
            }
        }

        /// <summary>
        /// Acts only when Hoist_Type is 1. It copies the matched sling product's ColumnValue6 into
        /// Hoist_Qr, the same step the Sling_ElementId setter performs when the sling changes.
        /// </summary>
        public override  void AdjustHoist()
        {
            if (Hoist_Type == 1)
            {
                var ent = FamilyEnt.ColumnViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs?.Id == Sling_ElementId);
                if (ent != null)
                {
                    WantToModify(new Action(() =>
                    {
                        SetValue(Hoist_QrProperty, Convert.ToDouble(ent.ProductInfo.ColumnValue6), false, false);
                    }));
                }
            }
        }

        /// <summary>
        /// Returns the check summary that matches the hoist type: 1 and 4 use the sling, 2 the ring
        /// and 3 the nut. Any other type yields an empty string.
        /// </summary>
        public string GetHoistInfo()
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

        /// <summary>
        /// 吊环重量
        /// </summary>
        public double Ring_Weight
        {
            get
            {
                // Looks up the table entry whose diameter nearly equals Ring_Diameter. A diameter
                // missing from the table gives a capacity of 0, and such a ring then fails the
                // check for any positive load.
                var ring = RingEnts.FirstOrDefault(p => p.Diameter.IsAlmostEqualTo(Ring_Diameter));
                if (ring == null)
                {
                    return 0;
                }
                else
                {
                    // Only the exact text HPB300 selects the first load. Every other level,
                    // including -1 or null, selects the Q235B load.
                    if (Ring_SelectedLevel == "HPB300")
                    {
                        return ring.Load_HPB300;
                    }
                    else
                    {
                        return ring.Load_Q235B;
                    }
                }
            }
        }
        /// <summary>
        /// 吊环验算
        /// </summary>
        public string Ring_WeightCalc
        {
            get
            {
                // Passes when the combined ring capacity exceeds the adjusted weight. For example,
                // 2.615 × 4 = 10.46 is greater than 8 × 1.2 = 9.6, so the check passes.
                if ((Ring_Weight*Hoist_Count).IsGreaterThan(Weight * Ring_AdjustRatio))
                {
                    return "验算通过";
                }
                else
                {
                    return "验算不通过";
                }
            }
        }
        /// <summary>
        /// 吊环验算信息
        /// </summary>
        public string Ring_WeightCalcInfo
        {
            get
            {
                if ((Ring_Weight*Hoist_Count).IsGreaterThan(Weight * Ring_AdjustRatio))
                {
                    // Builds the formula text from the same comparison, for example "2.615*4>8*1.2
                    // 验算通过". The numbers use the default double-to-string formatting.
                    return Ring_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Ring_AdjustRatio + "    验算通过";
                }
                else
                {
                    return Ring_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Ring_AdjustRatio + "    验算不通过";
                }
            }
        }

        /// <summary>
        /// 材料等级-集合
        /// </summary>
        public IEnumerable<string> Ring_Levels
        {
            get
            {
                // A level is listed only when its table load is nonzero, so diameters 8 to 14
                // yield HPB300 alone. A diameter not in the table yields an empty list.
                var list = new List<string>();
                var ring = RingEnts.FirstOrDefault(p => p.Diameter.IsAlmostEqualTo(Ring_Diameter));
                if (ring == null)
                {
                    return list;
                }
                if (!ring.Load_HPB300.IsAlmostEqualTo(0))
                {
                    list.Add("HPB300");
                }
                if (!ring.Load_Q235B.IsAlmostEqualTo(0))
                {
                    list.Add("Q235B");
                }
                return list;
            }
        }

        public IEnumerable<double> Ring_Diameters
        {
            get
            {
                // Lists the table diameters in insertion order. The list is empty until InitHoist
                // has run.
                return RingEnts.Select(p => p.Diameter);
            }
        }

        /// <summary>
        /// 吊环类型：1是吊环-1；2是其他吊环
        /// </summary>
        public int Ring_SelectedType
        {
            get
            {
                return (int)GetValue(Ring_SelectedTypeProperty);
            }
            set
            {
                SetValue(Ring_SelectedTypeProperty, value);
            }
        }

        public string Ring_SelectedLevel
        {
            get
            {
                return (string)GetValue(Ring_SelectedLevelProperty);
            }
            set
            {
                // Null or empty input is silently ignored, so the previous level stays in place.
                if (!String.IsNullOrEmpty(value))
                {
                    SetValue(Ring_SelectedLevelProperty, value);
                }
            }
        }
        /// <summary>
        /// 吊环-调整系数_改写Hoist-系数
        /// </summary>
        public double Ring_AdjustRatio
        {
            get
            {
                return (double)GetValue(Ring_AdjustRatioProperty);
            }
            set
            {
                SetValue(Ring_AdjustRatioProperty, value);
            }
        }
        /// <summary>
        /// 吊环-公称直径
        /// </summary>
        public double Ring_Diameter
        {
            get
            {
                return (double)GetValue(Ring_DiameterProperty);
            }
            set
            {
                 SetValue(Ring_DiameterProperty, value);

            }
        }
        /// <summary>
        /// 吊环-吊环肢长_h
        /// </summary>
        public double Ring_Length_H
        {
            get
            {
                return (double)GetValue(Ring_Length_HProperty);
            }
            set
            {
                 SetValue(Ring_Length_HProperty, value);
            }
        }
        /// <summary>
        /// 吊环-吊环高度（上部）
        /// </summary>
        public double Ring_Height_Top
        {
            get
            {
                return (double)GetValue(Ring_Height_TopProperty);
            }
            set
            {
                 SetValue(Ring_Height_TopProperty, value);
            }
        }
        /// <summary>
        /// 吊环-吊环高度（下部）
        /// </summary>
        public double Ring_Height_Bottom
        {
            get
            {
                return (double)GetValue(Ring_Height_BottomProperty);
            }
            set
            {
                 SetValue(Ring_Height_BottomProperty, value);
            }
        }
        /// <summary>
        /// 吊环-底部转弯直径
        /// </summary>
        public double Ring_TurnDiameter_Bottom
        {
            get
            {
                return (double)GetValue(Ring_TurnDiameter_BottomProperty);
            }
            set
            {
                 SetValue(Ring_TurnDiameter_BottomProperty, value);
            }
        }
        /// <summary>
        /// 吊环-底部弯钩长l
        /// </summary>
        public double Ring_HookLength_Bottom
        {
            get
            {
                return (double)GetValue(Ring_HookLength_BottomProperty);
            }
            set
            {
                 SetValue(Ring_HookLength_BottomProperty, value);
            }
        }
        /// <summary>
        /// 吊环-中部转弯直径
        /// </summary>
        public double Ring_TurnDiameter
        {
            get
            {
                return (double)GetValue(Ring_TurnDiameterProperty);
            }
            set
            {
                 SetValue(Ring_TurnDiameterProperty, value);
            }
        }
        /// <summary>
        /// 吊环-吊环类型
        /// </summary>
        public ElementId Ring_ElementId
        {
            get
            {
                return (ElementId)GetValue(Ring_ElementIdProperty);
            }
            set
            {
                 // Null is stored as InvalidElementId, so readers always get an ElementId object.
                 SetValue(Ring_ElementIdProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public double Nut_Weight
        {
            get
            {
                // Finds the nut product whose family symbol id equals Nut_ElementId. Entries with
                // a null Fs are skipped by the null-conditional comparison.
                var ent = FamilyEnt.ColumnViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs?.Id == Nut_ElementId);
                if (ent == null)
                {
                    return 0;
                }
                double weight;
                // ColumnValue8 is parsed with the current culture. Text that fails to parse gives
                // a weight of 0, the same result as a missing product.
                if (Double.TryParse(ent.ProductInfo.ColumnValue8, out weight))
                {
                    return weight;
                }
                else
                {
                    return 0;
                }
            }
        }

        public string Nut_WeightCalc
        {
            get
            {
                // Uses the same pass rule as the ring check, but with the nut capacity and
                // Nut_AdjustRatio.
                if ((Nut_Weight * Hoist_Count).IsGreaterThan(Weight * Nut_AdjustRatio))
                {
                    return "验算通过";
                }
                else
                {
                    return "验算不通过";
                }
            }
        }
        public string Nut_WeightCalcInfo
        {
            get
            {
                if ((Nut_Weight*Hoist_Count).IsGreaterThan(Weight * Nut_AdjustRatio))
                {
                    return Nut_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Nut_AdjustRatio + "    验算通过";
                }
                else
                {
                    return Nut_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Nut_AdjustRatio + "    验算不通过";
                }
            }
        }

        public double Nut_AdjustRatio
        {
            get
            {
                return (double)GetValue(Nut_AdjustRatioProperty);
            }
            set
            {
                 SetValue(Nut_AdjustRatioProperty, value);
            }
        }

        public ElementId Nut_ElementId
        {
            get
            {
                return (ElementId)GetValue(Nut_ElementIdProperty);
            }
            set
            {
                // Clearing the nut is refused while the current id still resolves to an element in
                // Fs.Document. Otherwise null is stored as InvalidElementId.
                if (value == null && Fs.Document.GetElement(Nut_ElementId) != null)
                {
                    return;
                }
                SetValue(Nut_ElementIdProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public double Sling_Weight
        {
            get
            {
                // Same lookup as for the nut, but keyed on Sling_ElementId and parsed from
                // ColumnValue10.
                var ent = FamilyEnt.ColumnViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs?.Id == Sling_ElementId);
                if (ent == null)
                {
                    return 0;
                }
                double weight;
                if (Double.TryParse(ent.ProductInfo.ColumnValue10, out weight))
                {
                    return weight;
                }
                else
                {
                    return 0;
                }
            }
        }
        public string Sling_WeightCalc
        {
            get
            {
                // Uses the same pass rule as the ring check, but with the sling capacity and
                // Sling_AdjustRatio.
                if ((Sling_Weight*Hoist_Count).IsGreaterThan(Weight * Sling_AdjustRatio))
                {
                    return "验算通过";
                }
                else
                {
                    return "验算不通过";
                }
            }
        }

        public string Sling_WeightCalcInfo
        {
            get
            {
                if ((Sling_Weight*Hoist_Count).IsGreaterThan(Weight * Sling_AdjustRatio))
                {
                    return Sling_Weight + "*" + Hoist_Count + ">" + Weight + "*" + Sling_AdjustRatio + "    验算通过";
                }
                else
                {
                    return Sling_Weight + "*" + Hoist_Count + "<" + Weight + "*" + Sling_AdjustRatio + "    验算不通过";
                }
            }
        }

        public double Sling_AdjustRatio
        {
            get
            {
                return (double)GetValue(Sling_AdjustRatioProperty);
            }
            set
            {
                 SetValue(Sling_AdjustRatioProperty, value);
            }
        }

        public ElementId Sling_ElementId
        {
            get
            {
                return (ElementId)GetValue(Sling_ElementIdProperty);
            }
            set
            {
                // Uses the same null guard as Nut_ElementId: a null assignment is ignored while
                // the current sling element still exists.
                if (value == null && Fs.Document.GetElement(Sling_ElementId) != null)
                {
                    return;
                }
                WantToModify(new Action(() =>
                {
                    SetValue(Sling_ElementIdProperty, value == null ? ElementId.InvalidElementId : value);
                    // This line re-reads Sling_ElementId after the store above, so the lookup uses
                    // the newly stored id. That makes the matching Hoist_Qr update follow the new
                    // selection in the same action.
                    var ent = FamilyEnt.ColumnViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs?.Id == Sling_ElementId);
                    if (ent != null)
                    {
                        SetValue(Hoist_QrProperty, Convert.ToDouble(ent.ProductInfo.ColumnValue6), false, false);
                    }
                    //相关属性值发生改变， 重新绑定触发更改
                    OnPropertyChanged(nameof(Sling_Weight));
                    // Sling_Weight and Sling_WeightCalc are computed with no backing property of
                    // their own. Bound views learn of the new values only through these explicit
                    // notifications.
                    OnPropertyChanged(nameof(Sling_WeightCalc));
                }));
            }
        }
        #endregion
        /// <summary>
        /// 第1根箍筋距柱底(WPF界面用)
        /// </summary>
        public double User_Corner_Hooping_Sleeve_Distance_1ToBottom
        {
            get
            {
                // When the bottom single hoop is shown, the UI value excludes its offset. For
                // example, with a stored value of 120 and SingleToBottom of 50, the UI shows 70.
                // Setting 80 then stores 130, so a read after a write returns the same figure.
                if (Corner_Hooping_IsBottomVisible == 1)
                {
                    return Corner_Hooping_Sleeve_Distance_1ToBottom - Corner_Hooping_Sleeve_Distance_SingleToBottom;
                }
                else
                {
                    return Corner_Hooping_Sleeve_Distance_1ToBottom;
                }
            }
            set
            {
                if (Corner_Hooping_IsBottomVisible == 1)
                {
                    Corner_Hooping_Sleeve_Distance_1ToBottom = value + Corner_Hooping_Sleeve_Distance_SingleToBottom;
                }
                else
                {
                    Corner_Hooping_Sleeve_Distance_1ToBottom = value;
                }
            }
        }

        /// <summary>
        /// Writes the rebar_AlignmentType field directly rather than going through SetValue. Type 0
        /// means all three edge distances are equal.
        /// </summary>
        public void InitRebar_AlignmentType()
        {
            if (Corner_DistanceToEdge.IsAlmostEqualTo(B_DistanceToEdge) && Corner_DistanceToEdge.IsAlmostEqualTo(H_DistanceToEdge))
            {
                rebar_AlignmentType = 0;
                return;
            }
            // Type 1 means each side's edge distance is the corner's distance reduced by half the
            // outer-diameter difference. For example, corner 60 with outer diameter 40 and side
            // outer diameter 30 gives a side distance of 60 − 5 = 55. Any other combination falls
            // through to type 2.
            if (B_DistanceToEdge.IsAlmostEqualTo(Corner_DistanceToEdge - ((Corner_Sleeve_OutSideDiameter - B_Sleeve_OutSideDiameter) / 2)) && H_DistanceToEdge.IsAlmostEqualTo(Corner_DistanceToEdge - ((Corner_Sleeve_OutSideDiameter - H_Sleeve_OutSideDiameter) / 2)))
            {
                rebar_AlignmentType = 1;
                return;
            }
            rebar_AlignmentType = 2;
        }

        public void InitHooping_HookLengthType()
        {
            // Type 0 is a hook length of 5 × the hoop diameter. Type 1 is the larger of 10 × the
            // diameter and 75: diameter 8 gives 80, while diameter 6 gives 75. Any other length is
            // type 2. The two targets can never coincide for a positive diameter.
            if (Corner_Hooping_HookLength.IsAlmostEqualTo(5 * Hooping_Diameter))
            {
                hooping_HookLengthType = 0;
                return;
            }
            if (Corner_Hooping_HookLength.IsAlmostEqualTo(Math.Max(10 * Hooping_Diameter, 75)))
            {
                hooping_HookLengthType = 1;
                return;
            }
            hooping_HookLengthType = 2;
        }

        public void InitBH_HoopingCompositeType()
        {
            //根据箍筋肢的数量与水平锚接筋的绘制情况来判断箍筋类型
            int b = 2;
            // Each side starts at 2 legs, adds 1 when its lacing bar is visible and adds 2 per
            // extra hoop. For example, visible lacing with 1 hoop gives 5.
            // IsNeedCancel_BH_HoopingCompositeType parses these strings back and subtracts 2.
            int h = 2;
            if (B_Lacing_IsVisible == 1)
            {
                b++;
            }
            b += B_Hooping_Count * 2;
            if (H_Lacing_IsVisible == 1)
            {
                h++;
            }
            h += H_Hooping_Count * 2;
            b_HoopingCompositeType = b.ToString();
            h_HoopingCompositeType = h.ToString();
        }

        public void InitIsTopColumn()
        {
            // Reads the raw stored value instead of going through a typed property and compares it
            // with the boxed int -1. The column is marked top (1) only when all three L1 depths
            // are equal; otherwise it is marked 0.
            if (propertyValueDic[IsTopColumnProperty].Value.Equals(-1))
            {
                if (Corner_Depth_L1.IsAlmostEqualTo(B_Depth_L1) && Corner_Depth_L1.IsAlmostEqualTo(H_Depth_L1))
                {
                    SetValue(IsTopColumnProperty, 1, false, false);
                }
                else
                {
                    SetValue(IsTopColumnProperty, 0, false, false);
                }
            }
        }

        public void InitIsAllEncryption()
        {
            // Follows the same sentinel pattern as InitIsTopColumn. The value is 1 only when the
            // down, un and up spacings are all equal, and 0 otherwise.
            if (propertyValueDic[IsAllEncryptionProperty].Value.Equals(-1))
            {
                if (Corner_Hooping_Rebar_Distance_EncryptionDown.IsAlmostEqualTo(Corner_Hooping_Rebar_Distance_EncryptionUn) && Corner_Hooping_Rebar_Distance_EncryptionDown.IsAlmostEqualTo(Corner_Hooping_Rebar_Distance_EncryptionUp))
                {
                    SetValue(IsAllEncryptionProperty, 1, false, false);
                }
                else
                {
                    SetValue(IsAllEncryptionProperty, 0, false, false);
                }
            }
        }

        public void InitRebar_Depth_L1_Calc()
        {

        }


        #endregion

        #region 参数值改变前的事件

        /// <summary>
        /// Each branch assigns e.Cancel for its own parameter name. Because one parameter has one
        /// name, at most one branch decides the result.
        /// </summary>
        protected override void OnPC_ParamChanging(ParamChangingEventArgs e)
        {
            if (e.RevitParamProperty.ParamName == nameof(B))
            {
                e.Cancel = IsNeedCancel_B((double)e.Value);
            }
            if (e.RevitParamProperty.ParamName == nameof(H))
            {
                e.Cancel = IsNeedCancel_H((double)e.Value);
            }

            // Matches on the registered property's ParamName rather than on nameof.
            if (e.RevitParamProperty.ParamName == Corner_Hooping_Rebar_Distance_ToBottomProperty.ParamName)
            {
                e.Cancel = IsNeedCancel_Corner_Hooping_Rebar_Distance_ToBottom((double)e.Value);
            }
            if (e.RevitParamProperty.ParamName == nameof(Corner_Hooping_Sleeve_Count))
            {
                // Accepts only counts from 2 through 6. Anything outside that range shows a
                // message and cancels the change.
                if ((int)e.Value < 2 || (int)e.Value > 6)
                {
                    BeePCMessageBox.Show("套筒处的箍筋需为≥2且≤6的正整数");
                    e.Cancel = true;
                }
            }
        }

        private bool IsNeedCancel_Corner_Hooping_Rebar_Distance_ToBottom(double value)
        {
            // Values slightly above 50 but within the near-equality tolerance are still accepted.
            if (value > 50 && !value.IsAlmostEqualTo(50))
            {
                BeePCMessageBox.Show("套筒上第一根箍筋距套筒不可大于50");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 箍筋复合类型取消判断
        /// </summary>
        /// <returns></returns>
        private bool IsNeedCancel_BH_HoopingCompositeType(int b_Rebar_Count, int h_Rebar_Count)
        {
            // int.Parse throws if either stored composite-type string is not an integer.
            int b = int.Parse(b_HoopingCompositeType) - 2;
            int h = int.Parse(h_HoopingCompositeType) - 2;
            if (b > b_Rebar_Count || h > h_Rebar_Count)
            {
                BeePCMessageBox.Show("当前纵筋数量不支持该种箍筋复合形式");
                // After a refusal, the display-string binding is refreshed so the UI reverts to
                // the stored composite type.
                OnPropertyChanged("BH_HoopingCompositeTypeString");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否需要取消B边命令
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsNeedCancel_B(double value)
        {
            // The minimum width is twice the corner edge distance plus the rebar count plus 1. For
            // example, edge distance 40 with 3 bars needs 84, so a width of 80 is refused.
            if (value < Corner_DistanceToEdge * 2 + B_Rebar_Count + 1)
            {
                BeePCMessageBox.Show("当前柱宽B设置值，不满足B边纵筋间距要求");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否需要取消H边命令
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsNeedCancel_H(double value)
        {
            // Applies the same rule to H using H_Rebar_Count: with edge distance 40 and 4 bars,
            // the height must be at least 85.
            if (value < Corner_DistanceToEdge * 2 + H_Rebar_Count + 1)
            {
                BeePCMessageBox.Show("当前柱高H设置值，不满足H边纵筋间距要求");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否需要取消整套筋属性更改命令
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsNeedCancel_Rebar_Diameter(double value)
        {
            return false;
        }



        #endregion

    }
}
