/*
 * Adds the hoisting, lifting-ring, nut, sling, key-slot, groove, vertical-rebar and hooping
 * properties of a wall family symbol without openings, in the form the editing UI binds to. Stored
 * values go through GetValue and SetValue with the class's property keys. Derived values such as
 * the Hoist_n_X gaps, the weight checks and the Fact heights are computed from those stored values
 * on every read. Most setters run inside WantToModify and change several stored distances
 * together. Each setter reads the current values before overwriting them, so the order of its
 * SetValue calls decides the result. When Hoist_IsAssignCore is nonzero, the right-hand hanging
 * distances follow the left-hand ones relative to Hoist_Core_Left and Hoist_Core_Right.
 */
namespace BeePC_Model.ParamModel
{
    using Autodesk.Revit.DB;
    using BeePC_ResourceLibrary.CommonLibrary;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class WallFamilySymbolEnt_UnHole : WallFamilySymbolEnt, IBeePCHost_Wall_UnHole
    {
        /// <summary>
        /// Two-point layout, leftmost distance. With Hoist_IsAssignCore at 0 it only stores the
        /// left distance. Otherwise it moves the right point so both points sit the same distance
        /// inside their cores.
        /// </summary>
        public double Hoist_2_A
        {
            get
            {
                return Distance_HangingPoint_Left;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_LeftProperty, value, true, true);
                    }
                    else if(CommonExpand.IsGreaterThan(Hoist_Core_Left,value) || CommonExpand.IsGreaterThan(Hoist_Core_Right, Hoist_Core_Right - (Hoist_Core_Left - value)))
                    {
                        // Example: Hoist_Core_Left 1000, Hoist_Core_Right 1200, value 300. Left
                        // becomes 300 and Right becomes 1200 - (1000 - 300) = 500. Hoist_2_B and
                        // Hoist_2_C then both read 700.
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_LeftProperty, value, false, false);
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_RightProperty, Hoist_Core_Right - (Hoist_Core_Left - value), false, false);
                    }
                    else
                    {
                        // The rejected input is not stored, so the bound field shows the old value
                        // again on its next read.
                        BeePCMessageBox.Show("输入值过大");
                    }
                });
            }
        }
        /// <summary>
        /// Gap between the left hanging point and the left core. This gap and Hoist_2_C are
        /// read-only and follow the stored distances.
        /// </summary>
        public double Hoist_2_B
        {
            get
            {
                return Hoist_Core_Left - Distance_HangingPoint_Left;
            }
        }
        public double Hoist_2_C
        {
            get
            {
                return Hoist_Core_Right - Distance_HangingPoint_Right;
            }
        }
        /// <summary>
        /// Input only takes effect when Hoist_IsAssignCore is 0. With cores assigned, the right
        /// distance is driven by Hoist_2_A.
        /// </summary>
        public double Hoist_2_D
        {
            get
            {
                return Distance_HangingPoint_Right;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_RightProperty, value, false, false);
                    }
                });
            }
        }





        /// <summary>
        /// Three-point layout, leftmost distance. The combined Distance_HangingPoint_Left +
        /// Distance_HangingPoint_Left1 fixes the middle point. Moving the first point keeps that
        /// middle point where it is.
        /// </summary>
        public double Hoist_3_A
        {
            get
            {
                return Distance_HangingPoint_Left;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // The value must stay left of the middle point. Left1 is computed before
                        // Left is overwritten because it needs the old Left. Example: Left 200,
                        // Left1 800, value 300 gives Left1 700 and Left 300, and the sum stays
                        // 1000. Out-of-range input is dropped without a message.
                        if (CommonExpand.IsLessThan(value, Distance_HangingPoint_Left + Distance_HangingPoint_Left1))
                        {
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_LeftProperty, value, false, false);
                        }
                    }
                    else
                    {
                        // With cores assigned, the same shift applies and the right point is set
                        // to mirror the left point's offset from its core.
                        if(CommonExpand.IsGreaterThan(Hoist_Core_Left, value) || CommonExpand.IsGreaterThan(Hoist_Core_Right, Hoist_Core_Right - (Hoist_Core_Left - value)))
                        {
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_LeftProperty, value, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_RightProperty, Hoist_Core_Right - (Hoist_Core_Left - value), false, false);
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
            get
            {
                // Reports whichever is smaller: the first point's gap to the left core, or the
                // spacing to the middle point.
                return Math.Min(Hoist_Core_Left - Distance_HangingPoint_Left, Distance_HangingPoint_Left1);
            }
            set
            {
                // With cores assigned and the value below Hoist_Core_Left, the middle point stays
                // put and the first point absorbs the change. Left is updated first, while it can
                // still read the old Left1.
                if (Hoist_IsAssignCore == 0)
                {
                    SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, value, false, false);
                }
                else
                {
                    if (CommonExpand.IsGreaterThan(Hoist_Core_Left, value))
                    {
                        // Example: Left 200, Left1 800, value 600 gives Left 400 and Left1 600.
                        // Right becomes Hoist_Core_Right - 600.
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_LeftProperty, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, value, false, false);
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_RightProperty, Hoist_Core_Right - value, false, false);
                    }
                    else
                    {
                        BeePCMessageBox.Show("输入值过大");
                    }
                }
            }
        }
        /// <summary>
        /// Distance between the middle point and the left core. It is taken as an absolute value,
        /// so it reads the same whichever side of the core the middle point lies on.
        /// </summary>
        public double Hoist_3_C
        {
            get
            {
                return Math.Abs(Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - Hoist_Core_Left);
            }
        }
        /// <summary>
        /// Smaller of the right point's gap to its core and the span between the middle and right
        /// points, with L minus the three stored distances giving that span.
        /// </summary>
        public double Hoist_3_D
        {
            get
            {
                return Math.Min(Hoist_Core_Right - Distance_HangingPoint_Right, L - Distance_HangingPoint_Left - Distance_HangingPoint_Left1- Distance_HangingPoint_Right);
            }
            set
            {
                // Both branches solve for Left1 so that Left + Left1 + value + Right equals L. The
                // input therefore moves the middle point, and the outer distances stay fixed.
                if (Hoist_IsAssignCore == 0)
                {
                    SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, L - Distance_HangingPoint_Left - value - Distance_HangingPoint_Right, false, false);
                }
                else
                {
                    SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, L - Distance_HangingPoint_Left - value - Distance_HangingPoint_Right, false, false);
                }
            }
        }
        /// <summary>
        /// Input only takes effect when Hoist_IsAssignCore is 0.
        /// </summary>
        public double Hoist_3_E
        {
            get
            {
                return Distance_HangingPoint_Right;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_RightProperty, value, false, false);
                    }
                });
            }
        }




        /// <summary>
        /// Four-point layout, leftmost distance. Without cores it moves only the first point and
        /// keeps Left + Left1 fixed. With cores it shifts the whole pattern symmetrically.
        /// </summary>
        public double Hoist_4_A
        {
            get
            {
                return Distance_HangingPoint_Left;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // The value must stay left of the second point, and Left1 is recomputed
                        // before Left changes. Out-of-range input is dropped without a message.
                        if (CommonExpand.IsLessThan(value, Distance_HangingPoint_Left + Distance_HangingPoint_Left1))
                        {
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_LeftProperty, value, false, false);
                        }
                    }
                    else
                    {
                        if (CommonExpand.IsGreaterThan(Hoist_Core_Left, value) || CommonExpand.IsGreaterThan(Hoist_Core_Right, Hoist_Core_Right - (Hoist_Core_Left - value)))
                        {
                            // The shift is taken from the old Left before anything is written.
                            // Left1 and Right1 shrink by it and Right grows by it, so both inner
                            // points stay fixed. Example: Left 200, Left1 800, Right 200, Right1
                            // 800, value 300 gives adj 100, then 300, 700, 700, 300.
                            var adj = value- Distance_HangingPoint_Left;
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_LeftProperty, value, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, Distance_HangingPoint_Left1 - adj, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Right1Property, Distance_HangingPoint_Right1 - adj, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_RightProperty, Distance_HangingPoint_Right + adj, false, false);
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
        /// Spacing between the outer and inner point on each side. With cores assigned, one input
        /// sets both sides.
        /// </summary>
        public double Hoist_4_B
        {
            get
            {
                return Distance_HangingPoint_Left1;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // The inner left point must stay left of Hoist_Core_Left. Example: Left
                        // 200, Hoist_Core_Left 1000 accepts any value below 800.
                        if (CommonExpand.IsLessThan(value + Distance_HangingPoint_Left, Hoist_Core_Left))
                        {
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, value, false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                    else
                    {
                        // Both sides are checked against their own cores before either side is
                        // written, so a value too large for one side changes neither.
                        if (CommonExpand.IsLessThan(value + Distance_HangingPoint_Left, Hoist_Core_Left) && CommonExpand.IsLessThan(value + Distance_HangingPoint_Right, Hoist_Core_Right))
                        {
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Left1Property, value, false, false);
                            SetValue(WallFamilySymbolEnt_UnHole.Distance_HangingPoint_Right1Property, value, false, false);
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
        /// Gap from the inner left point to the left core. Hoist_4_D is the right-hand counterpart.
        /// </summary>
        public double Hoist_4_C
        {
            get
            {
                return Hoist_Core_Left - Distance_HangingPoint_Left-Distance_HangingPoint_Left1;
            }
        }
        public double Hoist_4_D
        {
            get
            {
                return Hoist_Core_Right - Distance_HangingPoint_Right - Distance_HangingPoint_Right1;
            }
        }
        /// <summary>
        /// Input only takes effect when Hoist_IsAssignCore is 0. With cores assigned, Right1
        /// follows Hoist_4_B.
        /// </summary>
        public double Hoist_4_E
        {
            get
            {
                return Distance_HangingPoint_Right1;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        SetValue(Distance_HangingPoint_Right1Property, value, false, false);
                    }
                });
            }
        }
        public double Hoist_4_F
        {
            get
            {
                return Distance_HangingPoint_Right;
            }
            set
            {
                WantToModify(() => {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // Keeps Right + Right1 fixed so the inner right point stays put. Right1 is
                        // written first because it needs the old Right.
                        SetValue(Distance_HangingPoint_Right1Property, Distance_HangingPoint_Right+Distance_HangingPoint_Right1 - value,false, false);
                        SetValue(Distance_HangingPoint_RightProperty, value, false, false);
                    }
                });
            }
        }








        public double Ring_Weight
        {
            get
            {
                // Matches the ring table entry whose diameter equals Ring_Diameter within
                // CommonExpand.DoubleDifValue. With no match the weight is 0, and every weight
                // check then fails.
                var e = RingEnts.FirstOrDefault(p => CommonExpand.IsAlmostEqualTo(p.Diameter, Ring_Diameter, CommonExpand.DoubleDifValue));
                if (e == null)
                    return 0;

                // Only the exact string "HPB300" selects the HPB300 load. Any other grade,
                // including a null one, falls through to Load_Q235B.
                if (Ring_SelectedLevel == "HPB300")
                    return e.Load_HPB300;
                else
                    return e.Load_Q235B;
            }
        }
        public string Ring_WeightCalc
        {
            get
            {
                // Passes only when Ring_Weight × DDCount exceeds Weight × Ring_AdjustRatio under
                // CommonExpand.IsGreaterThan. Example: 2.5 × 4 = 10 against 8 × 1.2 = 9.6 passes.
                // Equal sides fail.
                if (CommonExpand.IsGreaterThan(Ring_Weight * DDCount, Weight * Ring_AdjustRatio))
                {
                    return "验算通过";
                }
                else
                {
                    return "验算不通过";
                }
            }
        }
        public string Ring_WeightCalcInfo
        {
            get
            {
                // Same test as Ring_WeightCalc, returned with its operands written out for
                // display.
                if (CommonExpand.IsGreaterThan(Ring_Weight * DDCount, Weight * Ring_AdjustRatio))
                {
                    return Ring_Weight + "*"+ DDCount + ">"+ Weight + "*" + Ring_AdjustRatio + "    验算通过";
                }
                else
                {
                    return Ring_Weight + "*" + DDCount + "<" + Weight + "*" + Ring_AdjustRatio + "    验算不通过";
                }
            }
        }
        /// <summary>
        /// Grades offered for the current diameter: a grade appears only if its load in the matched
        /// entry is nonzero. The list is empty when no entry matches Ring_Diameter.
        /// </summary>
        public IEnumerable<string> Ring_Levels
        {
            get
            {
                var rtn = new List<string>();
                var e = RingEnts.FirstOrDefault(p => CommonExpand.IsAlmostEqualTo(p.Diameter, Ring_Diameter, CommonExpand.DoubleDifValue));
                if (e == null)
                    return rtn;

                if (!CommonExpand.IsAlmostEqualTo(e.Load_HPB300, 0))
                {
                    rtn.Add("HPB300");
                }
                if (!CommonExpand.IsAlmostEqualTo(e.Load_Q235B, 0))
                {
                    rtn.Add("Q235B");
                }

                return rtn;
            }
        }
        public IEnumerable<double> Ring_Diameters
        {
            get
            {
                // Lazily projects the ring table, so each enumeration reflects the current
                // contents of RingEnts.
                return RingEnts.Select(p => p.Diameter);
            }
        }
        public int Ring_SelectedType
        {
            get
            {
                return (int)GetValue(Ring_SelectedTypeProperty);
            }
            set
            {
                SetValue(Ring_SelectedTypeProperty, value, true, true);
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
                // Null or empty input is ignored, so clearing the grade selection keeps the
                // previously stored grade.
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(Ring_SelectedLevelProperty, value, true, true);
                }
            }
        }
        public double Ring_AdjustRatio
        {
            get
            {
                return (double)GetValue(Ring_AdjustRatioProperty);
            }
            set
            {
                SetValue(Ring_AdjustRatioProperty, value, true, true);
            }
        }
        /// <summary>
        /// 吊环直径
        /// </summary>
        public double Ring_Diameter
        {
            get
            {
                return (double)GetValue(Ring_DiameterProperty);
            }
            set
            {
                SetValue(Ring_DiameterProperty, value, true, true);
            }
        }
        public double Ring_Length_H
        {
            get
            {
                return (double)GetValue(Ring_Length_HProperty);
            }
            set
            {
                SetValue(Ring_Length_HProperty, value, true, true);
            }
        }
        public double Ring_Height_Top
        {
            get
            {
                return (double)GetValue(Ring_Height_TopProperty);
            }
            set
            {
                SetValue(Ring_Height_TopProperty, value, true, true);
            }
        }
        public double Ring_TurnDiameter
        {
            get
            {
                return (double)GetValue(Ring_TurnDiameterProperty);
            }
            set
            {
                SetValue(Ring_TurnDiameterProperty, value, true, true);
            }
        }
        public double Ring_Height_Bottom
        {
            get
            {
                return (double)GetValue(Ring_Height_BottomProperty);
            }
            set
            {
                SetValue(Ring_Height_BottomProperty, value, true, true);
            }
        }
        public double Ring_TurnDiameter_Bottom
        {
            get
            {
                return (double)GetValue(Ring_TurnDiameter_BottomProperty);
            }
            set
            {
                SetValue(Ring_TurnDiameter_BottomProperty, value, true, true);
            }
        }
        public double Ring_HookLength_Bottom
        {
            get
            {
                return (double)GetValue(Ring_HookLength_BottomProperty);
            }
            set
            {
                SetValue(Ring_HookLength_BottomProperty, value, true, true);
            }
        }







        public double Nut_Weight
        {
            get
            {
                // Finds the hoisting product whose family symbol id equals Nut_ElementId. Entries
                // with no symbol are skipped.
                var HoistProductEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Nut_ElementId);
                if (HoistProductEnt == null)
                    return 0;

                // ColumnValue8 is parsed with double.TryParse under the current culture. A missing
                // product or unparsable text gives weight 0.
                if (double.TryParse(HoistProductEnt.ProductInfo.ColumnValue8, out var rtn))
                {
                    return rtn;
                }
                return 0;
            }
        }
        public string Nut_WeightCalc
        {
            get
            {
                // Same rule as the ring check: Nut_Weight × DDCount must exceed Weight ×
                // Nut_AdjustRatio.
                if (CommonExpand.IsGreaterThan(Nut_Weight * DDCount, Weight * Nut_AdjustRatio))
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
                if (CommonExpand.IsGreaterThan(Nut_Weight * DDCount, Weight * Nut_AdjustRatio))
                {
                    return Nut_Weight + "*" + DDCount + ">" + Weight + "*" + Nut_AdjustRatio + "    验算通过";
                }
                else
                {
                    return Nut_Weight + "*" + DDCount + "<" + Weight + "*" + Nut_AdjustRatio + "    验算不通过";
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
                SetValue(Nut_AdjustRatioProperty, value, true, true);
            }
        }
        public override ElementId Nut_ElementId
        {
            get
            {
                return (ElementId)GetValue(Nut_ElementIdProperty);
            }
            set
            {
                // A null assignment is ignored while the stored id still resolves to an element in
                // the document. Otherwise null is stored as ElementId.InvalidElementId.
                if (value == null && Fs.Document.GetElement(Nut_ElementId) != null)
                {
                    return;
                }
                SetValue(Nut_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, true, true);
            }
        }


        /// <summary>
        /// 吊钩重量+吊钩与吊环之间卸扣重量+主钢丝绳重量（1件）
        /// </summary>
        public double Sling_Weight
        {
            get
            {
                // Same lookup as Nut_Weight, keyed by Sling_ElementId and reading ColumnValue10.
                var HoistProductEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                if (HoistProductEnt == null)
                    return 0;

                if (double.TryParse(HoistProductEnt.ProductInfo.ColumnValue10, out var rtn))
                {
                    return rtn;
                }
                return 0;
            }
        }
        public string Sling_WeightCalc
        {
            get
            {
                if (CommonExpand.IsGreaterThan(Sling_Weight * DDCount, Weight * Sling_AdjustRatio))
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
                if (CommonExpand.IsGreaterThan(Sling_Weight * DDCount, Weight * Sling_AdjustRatio))
                {
                    return Sling_Weight + "*" + DDCount + ">" + Weight + "*" + Sling_AdjustRatio + "    验算通过";
                }
                else
                {
                    return Sling_Weight + "*" + DDCount + "<" + Weight + "*" + Sling_AdjustRatio + "    验算不通过";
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
                SetValue(Sling_AdjustRatioProperty, value, true, true);
            }
        }
        public override ElementId Sling_ElementId
        {
            get
            {
                return (ElementId)GetValue(Sling_ElementIdProperty);
            }
            set
            {
                // Same null handling as Nut_ElementId. A null is kept out only while the current
                // sling still exists in the document.
                if (value == null && Fs.Document.GetElement(Sling_ElementId) != null)
                {
                    return;
                }
                WantToModify(() => {
                    SetValue(Sling_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, true, true);


                    // The lookup runs after the new id is stored, so it finds the newly chosen
                    // product. That product's ColumnValue6 is copied into both Hoist_QrLeft and
                    // Hoist_QrRight.
                    var HoistProductEnt = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                    if (HoistProductEnt != null)
                    {
                        //本单位卸扣直径
                        SetValue(Hoist_QrLeftProperty, Convert.ToDouble(HoistProductEnt.ProductInfo.ColumnValue6), false, false);
                        SetValue(Hoist_QrRightProperty, Convert.ToDouble(HoistProductEnt.ProductInfo.ColumnValue6), false, false);
                    }



                    // These notifications make bound views re-read the weight and check result for
                    // the new sling.
                    OnPropertyChanged(nameof(Sling_Weight));
                    OnPropertyChanged(nameof(Sling_WeightCalc));
                });
            }
        }




        /// <summary>
        /// 0 否  1是
        /// </summary>
        public int IsKeySlot
        {
            get
            {
                return (int)GetValue(IsKeySlotProperty);
            }
            set
            {
                SetValue(IsKeySlotProperty, value, true, true);
                // The flag is stored before the check. Enabling it when DisLeft3C or DisRight3C is
                // below 50 only shows a warning and does not undo the change.
                if (value == 1)
                {
                    if (DisLeft3C < 50 || DisRight3C < 50)
                    {
                        BeePCMessageBox.Show("键槽端第一列纵筋宜调整为距边50，避免端部拉筋伸入键槽内");
                    }
                }
            }
        }
        /// <summary>
        /// 与墙体厚度的差值
        /// </summary>
        public double KeySlotThicknessDif
        {
            get
            {
                return (double)GetValue(KeySlotThicknessDifProperty);
            }
            set
            {
                SetValue(KeySlotThicknessDifProperty, value, true, true);
            }
        }
        /// <summary>
        /// 槽端高度
        /// </summary>
        public double KeySlotWidth
        {
            get
            {
                return (double)GetValue(KeySlotWidthProperty);
            }
            set
            {
                SetValue(KeySlotWidthProperty, value, true, true);
            }
        }
        /// <summary>
        /// 槽口高度
        /// </summary>
        public double KeySlotHeight
        {
            get
            {
                return (double)GetValue(KeySlotHeightProperty);
            }
            set
            {
                SetValue(KeySlotHeightProperty, value, true, true);
            }
        }
        /// <summary>
        /// 对应面板高度
        /// </summary>
        public double KeySlotStepDis
        {
            get
            {
                return (double)GetValue(KeySlotStepDisProperty);
            }
            set
            {
                SetValue(KeySlotStepDisProperty, value, true, true);
            }
        }
        /// <summary>
        /// 距底高度
        /// </summary>
        public double KeySlotDisBottom
        {
            get
            {
                return (double)GetValue(KeySlotDisBottomProperty);
            }
            set
            {
                SetValue(KeySlotDisBottomProperty, value, true, true);
            }
        }
        /// <summary>
        /// 槽端宽度
        /// </summary>
        public double KeySlotDepth
        {
            get
            {
                return (double)GetValue(KeySlotDepthProperty);
            }
            set
            {
                SetValue(KeySlotDepthProperty, value, true, true);
            }
        }
        /// <summary>
        /// 是否通槽
        /// </summary>
        public int IsThroughKeySlot
        {
            get
            {
                return (int)GetValue(IsThroughKeySlotProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // Switching the through-slot flag overwrites KeySlotWidth. Example: Thickness
                    // 200 gives 400 for a through slot and 100 otherwise.
                    SetValue(IsThroughKeySlotProperty, value, false, false);
                    if (value == 1)
                    {
                        SetValue(KeySlotWidthProperty, Thickness * 2, false, false);
                    }
                    else
                    {
                        SetValue(KeySlotWidthProperty, Thickness / 2, false, false);
                    }
                });
            }
        }


        /// <summary>
        /// 面板高度
        /// </summary>
        public double FactStepDis
        {
            // Shown as the stored step distance minus the slot height. The setter adds the height
            // back. Example: KeySlotHeight 40 with an input of 160 stores 200. Changing
            // KeySlotHeight later shifts this displayed value while the stored one stays fixed.
            get => KeySlotStepDis - KeySlotHeight;
            set
            {
                WantToModify(() =>
                {
                    SetValue(KeySlotStepDisProperty, value + KeySlotHeight, false, false);
                });
            }
        }
        /// <summary>
        /// 距底高度
        /// </summary>
        public double FactBottomDis
        {
            // Shown as the stored bottom distance minus half the slot height. Example:
            // KeySlotHeight 40 with an input of 100 stores 120.
            get => KeySlotDisBottom - KeySlotHeight / 2;
            set
            {
                WantToModify(() =>
                {
                    SetValue(KeySlotDisBottomProperty, value + KeySlotHeight / 2, false, false);
                });
            }
        }








        /// <summary>
        /// 0 全平整  1凹槽  2前凸  3 后凸
        /// </summary>
        public int IsRoughFace
        {
            get
            {
                return (int)GetValue(IsRoughFaceProperty);
            }
            set
            {
                SetValue(IsRoughFaceProperty, value, true, true);
            }
        }
        public double LeftGrooveThickness
        {
            get
            {
                return (double)GetValue(LeftGrooveThicknessProperty);
            }
            set
            {
                // Setting the left groove thickness also sets the right one first. LeftGrooveWidth
                // does the same for the widths.
                RightGrooveThickness = value;
                SetValue(LeftGrooveThicknessProperty, value, true, true);
            }
        }
        public double LeftGrooveWidth
        {
            get
            {
                return (double)GetValue(LeftGrooveWidthProperty);
            }
            set
            {
                RightGrooveWidth = value;
                SetValue(LeftGrooveWidthProperty, value, true, true);
            }
        }
        public double RightGrooveThickness
        {
            get
            {
                return (double)GetValue(RightGrooveThicknessProperty);
            }
            set
            {
                SetValue(RightGrooveThicknessProperty, value, true, true);
            }
        }
        public double RightGrooveWidth
        {
            get
            {
                return (double)GetValue(RightGrooveWidthProperty);
            }
            set
            {
                SetValue(RightGrooveWidthProperty, value, true, true);
            }
        }
        public double GrooveThickness
        {
            get
            {
                // Reads the left-side value as the common value. The setter writes the left side,
                // which also writes the right, then writes the right again.
                return LeftGrooveThickness;
            }
            set
            {
                LeftGrooveThickness = value;
                RightGrooveThickness = value;
                SetValue(null, value, true, true);
            }
        }
        public double GrooveWidth
        {
            get => LeftGrooveWidth;
            set
            {
                LeftGrooveWidth = value;
                RightGrooveWidth = value;
                SetValue(null, value, true, true);
            }
        }
        public int WallTopType
        {
            get
            {
                return (int)GetValue(WallTopTypeProperty);
            }
            set
            {
                SetValue(WallTopTypeProperty, value, true, true);
            }
        }
        /// <summary>
        /// 3a竖向钢筋顶层弯折锚固
        /// </summary>
        public double RebarV_OutLength
        {
            get
            {
                // Only WallTopType 0 reports an extension. For any other top type the reading is
                // 0, so the setter's before value is 0 there.
                if (WallTopType != 0)
                {
                    return 0;
                }
                return Rebar_VerticalOut_3a_Top;
            }
            set
            {
                // The old combined value is captured first, and each stored length is then shifted
                // by the difference. Example: WallTopType 0, top 300, input 350 gives top 350 and
                // adds 50 to the bottom length.
                WantToModify(() =>
                {
                    var val = value;
                    var before = RebarV_OutLength;
                    SetRebarV_OutLength_Top(val, before);
                    SetRebarV_OutLength_Bottom(val, before);
                });
            }
        }
        public double RebarV_OutLength_Top
        {
            get
            {
                // Adds 2.5 × Rebar_Diameter_3a when RebarV_3a_Top1_OutType is nonzero. Example:
                // top 300, diameter 10 reads 325.
                return Rebar_VerticalOut_3a_Top + (RebarV_3a_Top1_OutType == 0 ? 0 : Rebar_Diameter_3a * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    // The before value includes the 2.5d allowance, so the displayed value ends up
                    // equal to the input. Example: 325 shown, input 400, stored top goes from 300
                    // to 375.
                    var val = value;
                    var before = RebarV_OutLength_Top;
                    SetRebarV_OutLength_Top(val, before);
                });
            }
        }
        public double RebarV_OutLength_Bottom
        {
            get
            {
                return Rebar_VerticalOut_3a_Bottom + (RebarV_3a_Top2_OutType == 0 ? 0 : Rebar_Diameter_3a * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    var val = value;
                    var before = RebarV_OutLength_Bottom;
                    SetRebarV_OutLength_Bottom(val, before);
                });
            }
        }
        private void SetRebarV_OutLength_Top(double val, double beforeval)
        {
            // Shifts the stored top length by (val - beforeval), so the same delta holds whichever
            // displayed form beforeval came from.
            SetValue(WallFamilySymbolEnt_UnHole.VerticalOut3aTopProperty, Rebar_VerticalOut_3a_Top - beforeval + val, false, false);
            // For WallTopType 1, the bottom length is shifted by the difference from its own
            // displayed value. The bottom extension then also reads val.
            if (WallTopType == 1)
            {
                beforeval = RebarV_OutLength_Bottom;
                SetValue(WallFamilySymbolEnt_UnHole.VerticalOut3aBottomProperty, Rebar_VerticalOut_3a_Bottom - beforeval + val, false, false);
            }
        }
        private void SetRebarV_OutLength_Bottom(double val, double beforeval)
        {
            SetValue(WallFamilySymbolEnt_UnHole.VerticalOut3aBottomProperty, Rebar_VerticalOut_3a_Bottom - beforeval + val, false, false);
        }

        public string HookLength_RebarV_Bottom_Locked
        {
            get
            {
                // Display-only text of the locked relation in multiples of d. The setter discards
                // its input.
                return Relation_HookLength_RebarV_Bottom + "d";
            }
            set
            {
            }
        }
        /// <summary>
        /// 钢筋深入本圈梁
        /// </summary>
        public int IsLock_HookLength_RebarV_Bottom
        {
            get
            {
                return (int)GetValue(IsLock_HookLength_RebarV_BottomProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, value, true, true);
                    // Locking writes the hook straight part as (relation - 3) × d. Example: d 10,
                    // relation 12 stores 90, and HookLength_RebarV_Bottom then reads 120, which is
                    // 12d.
                    if (value == 1)
                    {
                        SetValue(RebarV_3a_Top2_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Bottom - 3), false, false);
                    }
                });
            }
        }
        public double HookLength_RebarV_Bottom
        {
            get
            {
                // Shown length is the stored straight part plus 3 × Rebar_Diameter_3a.
                return RebarV_3a_Top2_HookLength + 3 * Rebar_Diameter_3a;
            }
            set
            {
                WantToModify(() =>
                {
                    // Inputs at or below 3d would leave a zero or negative straight part, so they
                    // only show a message and nothing is stored.
                    if (CommonExpand.IsLessThanEqualTo(value, 3 * Rebar_Diameter_3a))
                    {
                        BeePCMessageBox.Show("该长度需要大于3d");
                    }
                    else
                    {
                        SetValue(RebarV_3a_Top2_HookLengthProperty, (value - 3 * Rebar_Diameter_3a), false, false);
                    }
                });
            }
        }








        public string HookLength_RebarV_Top_Locked
        {
            get
            {
                // Top-bar counterpart of HookLength_RebarV_Bottom_Locked, built from
                // Relation_HookLength_RebarV_Top.
                return Relation_HookLength_RebarV_Top + "d";
            }
            set
            {
            }
        }
        /// <summary>
        /// 钢筋深入本圈梁
        /// </summary>
        public int IsLock_HookLength_RebarV_Top
        {
            get
            {
                return (int)GetValue(IsLock_HookLength_RebarV_TopProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    SetValue(IsLock_HookLength_RebarV_TopProperty, value, true, true);
                    if (value == 1)
                    {
                        // Same locked rule as the bottom hook, applied to
                        // RebarV_3a_Top1_HookLength.
                        SetValue(RebarV_3a_Top1_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Top - 3), false, false);
                    }
                });
            }
        }
        public double HookLength_RebarV_Top
        {
            get
            {
                // Same 3d split as the bottom hook. The setter rejects inputs of 3d or less in the
                // same way.
                return RebarV_3a_Top1_HookLength + 3 * Rebar_Diameter_3a;
            }
            set
            {
                WantToModify(() =>
                {
                    if (CommonExpand.IsLessThanEqualTo(value, 3 * Rebar_Diameter_3a))
                    {
                        BeePCMessageBox.Show("该长度需要大于3d");
                    }
                    else
                    {
                        SetValue(RebarV_3a_Top1_HookLengthProperty, (value - 3 * Rebar_Diameter_3a), false, false);
                    }
                });
            }
        }






        /// <summary>
        /// 类型
        /// </summary>
        public int Hooping_Type_Left
        {
            get
            {
                return (int)GetValue(Hooping_Type_LeftProperty);
            }
            set
            {
                SetValue(Hooping_Type_LeftProperty, value, true, true);
            }
        }
        public string Hooping_TypeStr_Left
        {
            // Hooping_Type_Left is 1-based, so type 1 maps to the first entry of Hooping_Types.
            get => Hooping_Types[Hooping_Type_Left - 1];
            set
            {
                // A string not in Hooping_Types gives IndexOf -1, so type 0 is stored.
                Hooping_Type_Left = Hooping_Types.IndexOf(value) + 1;
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public int Hooping_Type_Right
        {
            get
            {
                return (int)GetValue(Hooping_Type_RightProperty);
            }
            set
            {
                SetValue(Hooping_Type_RightProperty, value, true, true);
            }
        }
        public string Hooping_TypeStr_Right
        {
            // Same 1-based mapping as the left side.
            get => Hooping_Types[Hooping_Type_Right - 1];
            set
            {
                Hooping_Type_Right = Hooping_Types.IndexOf(value) + 1;
            }
        }








        /// <summary>
        /// 类型
        /// </summary>
        public int HoopingH_OutType_Left
        {
            get
            {
                return (int)GetValue(HoopingH_OutType_LeftProperty);
            }
            set
            {
                SetValue(HoopingH_OutType_LeftProperty, value, true, true);
            }
        }
        public string HoopingH_OutTypeStr_Left
        {
            // HoopingH_OutType_Left is a zero-based index into HoopingH_OutTypes, unlike the
            // 1-based Hooping_Type values.
            get => HoopingH_OutTypes[HoopingH_OutType_Left];
            set
            {
                // Strings not in the list are ignored, so an unknown entry leaves the stored type
                // unchanged.
                if (HoopingH_OutTypes.IndexOf(value) == -1)
                    return;

                HoopingH_OutType_Left = HoopingH_OutTypes.IndexOf(value);
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public int HoopingH_OutType_Right
        {
            get
            {
                return (int)GetValue(HoopingH_OutType_RightProperty);
            }
            set
            {
                SetValue(HoopingH_OutType_RightProperty, value, true, true);
            }
        }
        public string HoopingH_OutTypeStr_Right
        {
            // Same zero-based mapping and unknown-string handling as the left side.
            get => HoopingH_OutTypes[HoopingH_OutType_Right];
            set
            {
                if (HoopingH_OutTypes.IndexOf(value) == -1)
                    return;

                HoopingH_OutType_Right = HoopingH_OutTypes.IndexOf(value);
            }
        }
    }
}
