/*
 * Reacts to a change in one parameter of an exterior-wall door symbol and brings the parameters
 * that depend on it up to date. OnPC_ParamChanged first runs LinkSet_All and KeyslotLink. It then
 * runs a long chain of separate if-blocks, each keyed on the name of the changed parameter.
 * Several blocks can fire for one name, and they fire in source order. The blocks write derived
 * values through SetValue, raise OnPropertyChanged for computed or list-bound properties, and
 * re-pick sleeve products from their candidate lists. LinkSetName runs last on every change, so it
 * sees the state left by all earlier blocks.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// Dispatches on e.RevitParamProperty.ParamName. Most blocks compare against a dependency
        /// property's ParamName, while some compare against literal names such as "Ring_Diameter".
        /// Renaming a parameter means checking both forms.
        /// </summary>
        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            LinkSet_All();
            KeyslotLink(e);
            // Recomputes the b2 lengths of the left and right horizontal hooping whenever one of
            // the four inputs changes: either out type, the concrete strength or the seismic
            // level.
            if (e.RevitParamProperty.ParamName == HoopingH_OutType_LeftProperty.ParamName ||
               e.RevitParamProperty.ParamName == HoopingH_OutType_RightProperty.ParamName ||
               e.RevitParamProperty.ParamName == ConcreteStrengthProperty.ParamName ||
               e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
            {
                // Only a seismic level change alters the out-type list and the left and right type
                // strings, so only that case re-notifies them before La is recomputed.
                if (e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
                {
                    this.OnPropertyChanged("HoopingH_OutTypes");
                    this.OnPropertyChanged("Hooping_TypeStr_Left");
                    this.OnPropertyChanged("Hooping_TypeStr_Right");
                }
                // If the anchorage lookup below throws, the catch swallows the exception and La
                // keeps this starting value of 210.
                double La = 210;
                try
                {
                    // For the two listed AseismaticLevel strings, La comes from GetLength_La.
                    // Every other level goes to GetLength_LaE, which also takes Anti.
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        La = AnchorageLengthUtils.Instance.GetLength_La
                            (Level_Hooping, ConcreteStrength, Diameter_Hooping);
                    }
                    else
                    {
                        La = AnchorageLengthUtils.Instance.GetLength_LaE
                            (Level_Hooping, ConcreteStrength, Diameter_Hooping,
                            Anti);
                    }
                }
                catch
                {

                }
                // The radius is subtracted from each b2 length. It is half the hooping diameter,
                // or 0 when the hooping type is 3. For example, a left diameter of 8 with type 1
                // gives rLeft = 4.
                double rLeft = Hooping_Type_Left == 3 ? 0 : Hooping_Diameter_Left / 2;
                double rRight = Hooping_Type_Right == 3 ? 0 : Hooping_Diameter_Right / 2;
                // Left b2 is factor * La + 10 - rLeft, with factor 0.6, 0.8, 1.0 or 1.2 for out
                // types 0 to 3. GcL and GbL always get the same value. With La = 400, type 1 and
                // rLeft = 4, the result is 0.8 * 400 + 10 - 4 = 326. An out type outside 0 to 3
                // leaves both lengths unchanged.
                if (HoopingH_OutType_Left == 0)
                {
                    SetValue(HoopingH_2GcL_b2_LeftProperty, 0.6 * La + 10 - rLeft);
                    SetValue(HoopingH_2GbL_b2_LeftProperty, 0.6 * La + 10 - rLeft);
                }
                else if (HoopingH_OutType_Left == 1)
                {
                    SetValue(HoopingH_2GcL_b2_LeftProperty, 0.8 * La + 10 - rLeft);
                    SetValue(HoopingH_2GbL_b2_LeftProperty, 0.8 * La + 10 - rLeft);
                }
                else if (HoopingH_OutType_Left == 2)
                {
                    SetValue(HoopingH_2GcL_b2_LeftProperty, La + 10 - rLeft);
                    SetValue(HoopingH_2GbL_b2_LeftProperty, La + 10 - rLeft);
                }
                else if (HoopingH_OutType_Left == 3)
                {
                    SetValue(HoopingH_2GcL_b2_LeftProperty, 1.2 * La + 10 - rLeft);
                    SetValue(HoopingH_2GbL_b2_LeftProperty, 1.2 * La + 10 - rLeft);
                }

                // The right side mirrors the left, using HoopingH_OutType_Right and rRight for the
                // two right-hand b2 lengths.
                if (HoopingH_OutType_Right == 0)
                {
                    SetValue(HoopingH_2GcL_b2_RightProperty, 0.6 * La + 10 - rRight);
                    SetValue(HoopingH_2GbL_b2_RightProperty, 0.6 * La + 10 - rRight);
                }
                else if (HoopingH_OutType_Right == 1)
                {
                    SetValue(HoopingH_2GcL_b2_RightProperty, 0.8 * La + 10 - rRight);
                    SetValue(HoopingH_2GbL_b2_RightProperty, 0.8 * La + 10 - rRight);
                }
                else if (HoopingH_OutType_Right == 2)
                {
                    SetValue(HoopingH_2GcL_b2_RightProperty, La + 10 - rRight);
                    SetValue(HoopingH_2GbL_b2_RightProperty, La + 10 - rRight);
                }
                else if (HoopingH_OutType_Right == 3)
                {
                    SetValue(HoopingH_2GcL_b2_RightProperty, 1.2 * La + 10 - rRight);
                    SetValue(HoopingH_2GbL_b2_RightProperty, 1.2 * La + 10 - rRight);
                }
            }

            // A through key slot is twice the wall thickness wide and any other slot is half of
            // it, on both sides. For Thickness 200 that gives 400 or 100.
            if (e.RevitParamProperty.ParamName == KeySlot_IsThroughProperty.ParamName)
            {
                if (KeySlot_IsThrough == 1)
                {
                    SetValue(KeySlot_WidthProperty, Thickness * 2);
                    SetValue(KeySlot_Width_RightProperty, Thickness * 2);
                }
                else
                {
                    SetValue(KeySlot_WidthProperty, Thickness / 2);
                    SetValue(KeySlot_Width_RightProperty, Thickness / 2);
                }
            }

            // The wall-top type drives the slab thickness passed to SetBanThickness, the out type
            // of all eight vertical rebar ends (3a and 2ZaL, top and bottom, left and right) and,
            // for types 0, 1 and 3, a shift of their lengths.
            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName)
            {
                // For type 0, each length becomes length - RebarV_OutLength_Top (or _Bottom) +
                // 278. For example, a top length of 3000 with an out length of 300 becomes 3000 -
                // 300 + 278 = 2978.
                if (WallTopType == 0)
                {
                    double h = Floor_Thickness;
                    SetBanThickness(130);

                    SetValue(RebarV_3a_OutTypeTop_LeftProperty, 0);
                    SetValue(RebarV_3a_OutTypeBottom_LeftProperty, 0);
                    SetValue(RebarV_2ZaL_OutTypeTop_LeftProperty, 0);
                    SetValue(RebarV_2ZaL_OutTypeBottom_LeftProperty, 0);
                    SetValue(RebarV_3a_OutTypeTop_RightProperty, 0);
                    SetValue(RebarV_3a_OutTypeBottom_RightProperty, 0);
                    SetValue(RebarV_2ZaL_OutTypeTop_RightProperty, 0);
                    SetValue(RebarV_2ZaL_OutTypeBottom_RightProperty, 0);
                    // The out length is read before any length is written. The top lengths use
                    // RebarV_OutLength_Top, and dif is then reloaded from RebarV_OutLength_Bottom
                    // for the bottom four.
                    double dif = RebarV_OutLength_Top;
                    double add = 278;
                    SetValue(RebarV_2ZaL_LengthTop_LeftProperty, RebarV_2ZaL_LengthTop_Left - dif + add);
                    SetValue(RebarV_3a_LengthTop_LeftProperty, RebarV_3a_LengthTop_Left - dif + add);
                    SetValue(RebarV_2ZaL_LengthTop_RightProperty, RebarV_2ZaL_LengthTop_Right - dif + add);
                    SetValue(RebarV_3a_LengthTop_RightProperty, RebarV_3a_LengthTop_Right - dif + add);
                    dif = RebarV_OutLength_Bottom;
                    SetValue(RebarV_2ZaL_LengthBottom_LeftProperty, RebarV_2ZaL_LengthBottom_Left - dif + add);
                    SetValue(RebarV_3a_LengthBottom_LeftProperty,RebarV_3a_LengthBottom_Left - dif + add);
                    SetValue(RebarV_2ZaL_LengthBottom_RightProperty, RebarV_2ZaL_LengthBottom_Right - dif + add);
                    SetValue(RebarV_3a_LengthBottom_RightProperty, RebarV_3a_LengthBottom_Right - dif + add);
                    // Only type 0 re-links the upper sleeve products here. For the other types,
                    // the WallTopType block further down clears the upper sleeve type names.
                    LinkSet_SleeveProduct_Up_Body();
                    LinkSet_SleeveProduct_Up_Left();
                    LinkSet_SleeveProduct_Up_Right();
                }
                else if (WallTopType == 1)
                {
                    double h = Floor_Thickness;
                    // Type 1 sets top ends to out type 1 and bottom ends to out type 2. It shifts
                    // both top and bottom lengths with the same addend of 227.
                    SetBanThickness(250);
                    SetValue(RebarV_3a_OutTypeTop_LeftProperty, 1);
                    SetValue(RebarV_3a_OutTypeBottom_LeftProperty, 2);
                    SetValue(RebarV_2ZaL_OutTypeTop_LeftProperty, 1);
                    SetValue(RebarV_2ZaL_OutTypeBottom_LeftProperty, 2);
                    SetValue(RebarV_3a_OutTypeTop_RightProperty, 1);
                    SetValue(RebarV_3a_OutTypeBottom_RightProperty, 2);
                    SetValue(RebarV_2ZaL_OutTypeTop_RightProperty, 1);
                    SetValue(RebarV_2ZaL_OutTypeBottom_RightProperty, 2);
                    double dif = RebarV_OutLength_Top;
                    double add = 227;
                    SetValue(RebarV_2ZaL_LengthTop_LeftProperty, RebarV_2ZaL_LengthTop_Left - dif + add);
                    SetValue(RebarV_3a_LengthTop_LeftProperty, RebarV_3a_LengthTop_Left - dif + add);
                    SetValue(RebarV_2ZaL_LengthTop_RightProperty, RebarV_2ZaL_LengthTop_Right - dif + add);
                    SetValue(RebarV_3a_LengthTop_RightProperty, RebarV_3a_LengthTop_Right - dif + add);
                    dif = RebarV_OutLength_Bottom;
                    SetValue(RebarV_2ZaL_LengthBottom_LeftProperty, RebarV_2ZaL_LengthBottom_Left - dif + add);
                    SetValue(RebarV_3a_LengthBottom_LeftProperty,RebarV_3a_LengthBottom_Left - dif + add);
                    SetValue(RebarV_2ZaL_LengthBottom_RightProperty, RebarV_2ZaL_LengthBottom_Right - dif + add);
                    SetValue(RebarV_3a_LengthBottom_RightProperty, RebarV_3a_LengthBottom_Right - dif + add);
                }
                else if (WallTopType == 2)
                {
                    double h = Floor_Thickness;
                    // Type 2 sets every end to out type 1. It leaves the rebar lengths as they
                    // are, unlike types 0, 1 and 3.
                    SetBanThickness(250);
                    SetValue(RebarV_3a_OutTypeTop_LeftProperty, 1);
                    SetValue(RebarV_3a_OutTypeBottom_LeftProperty, 1);
                    SetValue(RebarV_2ZaL_OutTypeTop_LeftProperty, 1);
                    SetValue(RebarV_2ZaL_OutTypeBottom_LeftProperty, 1);
                    SetValue(RebarV_3a_OutTypeTop_RightProperty, 1);
                    SetValue(RebarV_3a_OutTypeBottom_RightProperty, 1);
                    SetValue(RebarV_2ZaL_OutTypeTop_RightProperty, 1);
                    SetValue(RebarV_2ZaL_OutTypeBottom_RightProperty, 1);
                }
                else if (WallTopType == 3)
                {
                    double h = Floor_Thickness;
                    // Type 3 sets every end to out type 2 and shifts the top lengths by 227.
                    SetBanThickness(250);
                    SetValue(RebarV_3a_OutTypeTop_LeftProperty, 2);
                    SetValue(RebarV_3a_OutTypeBottom_LeftProperty, 2);
                    SetValue(RebarV_2ZaL_OutTypeTop_LeftProperty, 2);
                    SetValue(RebarV_2ZaL_OutTypeBottom_LeftProperty, 2);
                    SetValue(RebarV_3a_OutTypeTop_RightProperty, 2);
                    SetValue(RebarV_3a_OutTypeBottom_RightProperty, 2);
                    SetValue(RebarV_2ZaL_OutTypeTop_RightProperty, 2);
                    SetValue(RebarV_2ZaL_OutTypeBottom_RightProperty, 2);

                    double dif = RebarV_OutLength_Top;
                    double add = 227;
                    SetValue(RebarV_2ZaL_LengthTop_LeftProperty, RebarV_2ZaL_LengthTop_Left - dif + add);
                    SetValue(RebarV_3a_LengthTop_LeftProperty, RebarV_3a_LengthTop_Left - dif + add);
                    SetValue(RebarV_2ZaL_LengthTop_RightProperty, RebarV_2ZaL_LengthTop_Right - dif + add);
                    SetValue(RebarV_3a_LengthTop_RightProperty, RebarV_3a_LengthTop_Right - dif + add);
                    dif = RebarV_OutLength_Bottom;
                    // In this branch only, the bottom lengths use a different addend from the top,
                    // so add is reassigned between the two groups.
                    add = 184;
                    SetValue(RebarV_2ZaL_LengthBottom_LeftProperty, RebarV_2ZaL_LengthBottom_Left - dif + add);
                    SetValue(RebarV_3a_LengthBottom_LeftProperty,RebarV_3a_LengthBottom_Left - dif + add);
                    SetValue(RebarV_2ZaL_LengthBottom_RightProperty, RebarV_2ZaL_LengthBottom_Right - dif + add);
                    SetValue(RebarV_3a_LengthBottom_RightProperty, RebarV_3a_LengthBottom_Right - dif + add);
                }
                // For any top type other than 0, the top and bottom hook-lock flags are set and
                // every hook length is rebuilt from its bar diameter.
                if(WallTopType != 0)
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, 1, true, true);
                    // Hook length is bar diameter * (relation - 3). For example, a 16 diameter
                    // with Relation_HookLength_RebarV_Bottom = 15 gives 16 * 12 = 192.
                    SetValue(RebarV_2ZaL_HookLengthBottom_LeftProperty, RebarV_2ZaL_Diameter_Left * (Relation_HookLength_RebarV_Bottom - 3));
                    SetValue(RebarV_3a_HookLengthBottom_LeftProperty,RebarV_3a_Diameter_Left * (Relation_HookLength_RebarV_Bottom - 3));
                    SetValue(RebarV_2ZaL_HookLengthBottom_RightProperty, RebarV_2ZaL_Diameter_Right * (Relation_HookLength_RebarV_Bottom - 3));
                    SetValue(RebarV_3a_HookLengthBottom_RightProperty, RebarV_3a_Diameter_Right * (Relation_HookLength_RebarV_Bottom - 3));

                    SetValue(IsLock_HookLength_RebarV_TopProperty, 1, true, true);
                    SetValue(RebarV_2ZaL_HookLengthTop_LeftProperty, RebarV_2ZaL_Diameter_Left * (Relation_HookLength_RebarV_Top - 3));
                    SetValue(RebarV_3a_HookLengthTop_LeftProperty, RebarV_3a_Diameter_Left * (Relation_HookLength_RebarV_Top - 3));
                    SetValue(RebarV_2ZaL_HookLengthTop_RightProperty, RebarV_2ZaL_Diameter_Right * (Relation_HookLength_RebarV_Top - 3));
                    SetValue(RebarV_3a_HookLengthTop_RightProperty, RebarV_3a_Diameter_Right * (Relation_HookLength_RebarV_Top - 3));
                    // Reset1GCount runs after the hook lengths are written, so it works from the
                    // updated values.
                    Reset1GCount();
                }
                // The left and right 1G vertical hooping are shown (1) only for top type 3 and
                // hidden (0) for every other value.
                int Type = WallTopType == 3 ? 1 : 0;
                SetValue(HoopingV_1G_Left_IsVisibleProperty, Type);
                SetValue(HoopingV_1G_Right_IsVisibleProperty, Type);
            }
            // A change to the edge distance or spacing of either 1G vertical hooping re-runs the
            // same Reset1GCount used by the top-type block.
            if(e.RevitParamProperty.ParamName == HoopingV_1G_Left_Distance_ToEdgeProperty.ParamName ||
                e.RevitParamProperty.ParamName == HoopingV_1G_Right_Distance_ToEdgeProperty.ParamName ||
                e.RevitParamProperty.ParamName == HoopingV_1G_Left_SpaceProperty.ParamName ||
                e.RevitParamProperty.ParamName == HoopingV_1G_Right_SpaceProperty.ParamName)
            {
                Reset1GCount();
            }
            if (e.RevitParamProperty.ParamName == KeySlot_DepthProperty.ParamName)
            {
                // The thickness difference is depth * tan(30 degrees). For example, a depth of 20
                // gives about 11.55.
                SetValue(KeySlot_ThicknessDiffProperty, KeySlot_Depth * Math.Tan(Math.PI / 6));
            }
            if (e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
            {
                // Only the "一级抗震" level shows the 2GaL bars, the top 2GaL bars and the 2LbL and
                // 2LbR items. Any other level hides all six.
                if (AseismaticLevel == "一级抗震")
                {
                    SetValue(IsVisible_2GaL_LeftProperty, 1);
                    SetValue(IsVisible_2GaL_RightProperty, 1);
                    SetValue(IsVisible_2GaLTop_LeftProperty, 1);
                    SetValue(IsVisible_2GaLTop_RightProperty, 1);
                    SetValue(AseismaticLevel_IsVisible_2LbLProperty, 1);
                    SetValue(AseismaticLevel_IsVisible_2LbRProperty, 1);
                }
                else
                {
                    SetValue(IsVisible_2GaL_LeftProperty, 0);
                    SetValue(IsVisible_2GaL_RightProperty, 0);
                    SetValue(IsVisible_2GaLTop_LeftProperty, 0);
                    SetValue(IsVisible_2GaLTop_RightProperty, 0);
                    SetValue(AseismaticLevel_IsVisible_2LbLProperty, 0);
                    SetValue(AseismaticLevel_IsVisible_2LbRProperty, 0);
                }

            }
            // Any change to hoist settings, widths, hole geometry or wall height re-derives the
            // hoist distances. The block then notifies every property.
            if (e.RevitParamProperty.ParamName == Hoist_IsAssignCoreProperty.ParamName ||
               e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName ||
               e.RevitParamProperty.ParamName == Width_LeftProperty.ParamName ||
               e.RevitParamProperty.ParamName == Width_RightProperty.ParamName ||
               e.RevitParamProperty.ParamName == Hole_X1Property.ParamName ||
               e.RevitParamProperty.ParamName == Hole_X2Property.ParamName ||
               e.RevitParamProperty.ParamName == Hole_Width_LeftProperty.ParamName ||
               e.RevitParamProperty.ParamName == Hole_Width_CenterProperty.ParamName ||
               e.RevitParamProperty.ParamName == Hole_Width_RightProperty.ParamName ||
               e.RevitParamProperty.ParamName == Hole_Location_LeftProperty.ParamName ||
               e.RevitParamProperty.ParamName == Hole_Location_RightProperty.ParamName ||
               e.RevitParamProperty.ParamName == Height_WallProperty.ParamName)
            {
                // Distances are only recomputed when Hoist_IsAssignCore is 1. A Hoist_Count other
                // than 2, 3 or 4 leaves them as they were. For count 2, Hoist_Core_Left = 1000 and
                // Hoist_Core_a1 = 500, the distance becomes round(1000 - 0.6 * 500) = 700.
                if (Hoist_IsAssignCore == 1)
                {
                    if (Hoist_Count == 2)
                    {
                        SetValue(Hoist_Distance1_ToLeftProperty,
                            Math.Round(Hoist_Core_Left - 0.6 * Hoist_Core_a1));
                        SetValue(Hoist_Distance1_ToRightProperty,
                            Math.Round(Hoist_Core_Right - 0.6 * Hoist_Core_a1));
                    }
                    else if (Hoist_Count == 3)
                    {
                        SetValue(Hoist_Distance1_ToLeftProperty,
                            Math.Round(Hoist_Core_Left - 0.7 * Hoist_Core_a1));
                        SetValue(Hoist_Distance1_ToRightProperty,
                            Math.Round(Hoist_Core_Right - 0.7 * Hoist_Core_a1));
                        // Hoist_Distance1_ToLeft is read back after the SetValue just above it, so
                        // these two statements must stay in this order. With core 1000 and a1 500,
                        // distance 1 is 650 and distance 2 is round(1000 - 650) = 350.
                        SetValue(Hoist_Distance2_ToLeftProperty,
                            Math.Round(Hoist_Core_Left - Hoist_Distance1_ToLeft));
                    }
                    else if (Hoist_Count == 4)
                    {
                        SetValue(Hoist_Distance1_ToLeftProperty,
                            Math.Round(Hoist_Core_Left - 0.8 * Hoist_Core_a1));
                        SetValue(Hoist_Distance1_ToRightProperty,
                            Math.Round(Hoist_Core_Right - 0.8 * Hoist_Core_a1));
                        // For four hoists, distance 2 is core - 0.2 * a1 - distance 1. With core
                        // 1000 and a1 500, distance 1 is 600 and distance 2 is round(1000 - 100 -
                        // 600) = 300.
                        SetValue(Hoist_Distance2_ToLeftProperty,
                            Math.Round(Hoist_Core_Left - 0.2 * Hoist_Core_a1 - Hoist_Distance1_ToLeft));
                        SetValue(Hoist_Distance2_ToRightProperty,
                            Math.Round(Hoist_Core_Right - 0.2 * Hoist_Core_a1 - Hoist_Distance1_ToRight));
                    }
                }
                // An empty property name in a PropertyChanged notification tells bindings that all
                // properties changed.
                OnPropertyChanged(string.Empty);
            }

            // Ring weight figures depend on the ring diameter, the selected level, the adjust
            // ratio and the hoist count.
            if (e.RevitParamProperty.ParamName == "Ring_Diameter" ||
                e.RevitParamProperty.ParamName == "Ring_SelectedLevel" ||
                e.RevitParamProperty.ParamName == "Ring_AdjustRatio" ||
                e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                // A new diameter can change the list of available levels. If the current selection
                // is no longer in Ring_Levels, the first level is taken instead; First throws if
                // that list is empty.
                if (e.RevitParamProperty.ParamName == "Ring_Diameter")
                {
                    OnPropertyChanged("Ring_Levels");
                    if (!Ring_Levels.Contains(Ring_SelectedLevel))
                    {
                        SetValue(Ring_SelectedLevelProperty, Ring_Levels.First());
                    }
                    OnPropertyChanged("Ring_SelectedLevel");

                }
                OnPropertyChanged("Ring_Weight");
                OnPropertyChanged("Ring_WeightCalc");
            }
            // Nut weights are re-notified when the nut element, its adjust ratio or the hoist
            // count changes.
            if (e.RevitParamProperty.ParamName == "Nut_ElementId" ||
                e.RevitParamProperty.ParamName == "Nut_AdjustRatio" ||
                e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                OnPropertyChanged("Nut_Weight");
                OnPropertyChanged("Nut_WeightCalc");
            }
            // Sling weights follow the same pattern, keyed on the sling element, its adjust ratio
            // and the hoist count.
            if (e.RevitParamProperty.ParamName == "Sling_ElementId" ||
                e.RevitParamProperty.ParamName == "Sling_AdjustRatio" ||
                e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                OnPropertyChanged("Sling_Weight");
                OnPropertyChanged("Sling_WeightCalc");
            }

            // Any change in the wall's overall size, body type or thickness re-notifies the total
            // weight and the three accessory calculations. A change in hoist count does the same.
            if (e.RevitParamProperty.ParamName == "Width_Left" ||
                e.RevitParamProperty.ParamName == "Width_Right" ||
                e.RevitParamProperty.ParamName == "Width_Door" ||
                e.RevitParamProperty.ParamName == "Height_All" ||
                e.RevitParamProperty.ParamName == "Height_Floor" ||
                e.RevitParamProperty.ParamName == "Height_Modify" ||
                e.RevitParamProperty.ParamName == "Height_Pedestal" ||
                e.RevitParamProperty.ParamName == "WallBodyType" ||
                e.RevitParamProperty.ParamName == "Thickness" ||
                e.RevitParamProperty.ParamName == Hoist_CountProperty.ParamName)
            {
                OnPropertyChanged("Weight");
                OnPropertyChanged("Ring_WeightCalc");
                OnPropertyChanged("Nut_WeightCalc");
                OnPropertyChanged("Sling_WeightCalc");
            }

            // This block runs after the top-type block above. For any top type but 0, it empties
            // the three upper sleeve type names, so those choices must be made again.
            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName)
            {
                if(WallTopType != 0)
                {
                    SetValue(Left_Sleeve_Type_UpProperty, "");
                    SetValue(Right_Sleeve_Type_UpProperty, "");
                    SetValue(Body_Sleeve_Type_UpProperty, "");
                }
            }
            // A new sleeve type changes all six candidate lists, so they are re-notified before
            // the body sleeve product is reset.
            if (e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                OnPropertyChanged("SleeveProductEnts_Left");
                OnPropertyChanged("SleeveProductEnts_Left_Up");
                OnPropertyChanged("SleeveProductEnts_Right");
                OnPropertyChanged("SleeveProductEnts_Right_Up");
                OnPropertyChanged("SleeveProductEnts_Body");
                OnPropertyChanged("SleeveProductEnts_Body_Up");
                ResetSleeveProduct_Body();
            }
            // The left sleeve product depends on the left 2ZaL bar diameter and the sleeve type.
            if (e.RevitParamProperty.ParamName == "RebarV_2ZaL_Diameter_Left" ||
                e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct_Left();
            }
            // The right sleeve product depends on the right 2ZaL bar diameter and the sleeve type.
            if (e.RevitParamProperty.ParamName == "RebarV_2ZaL_Diameter_Right" ||
                e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct_Right();
            }
            // The body sleeve product depends on both 3a bar diameters and the sleeve type.
            if (e.RevitParamProperty.ParamName == "RebarV_3a_Diameter_Left" ||
                e.RevitParamProperty.ParamName == "RebarV_3a_Diameter_Right" ||
                e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct_Body();
            }

            if (e.RevitParamProperty.ParamName == "Left_Sleeve_Type")
            {
                // The product is matched by name in the left candidate list. When no name matches,
                // FirstOrDefault yields null, and that null is what LinkSet_SleeveProduct_Left
                // receives.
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



            // The upper sleeve selections work the same way as the lower ones, each looking up its
            // own _Up candidate list by name.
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
            // On a wall-height change, each of the eight vertical rebar lengths is shifted by
            // Height_Wall minus the value in the last history entry keyed "墙高hq". For example,
            // 3000 against a recorded 2800 adds 200 to each.
            if (e.RevitParamProperty.ParamName == Height_WallProperty.ParamName)
            {
                try
                {
                    // Last throws if no entry has that key, and the cast throws if the stored
                    // value is not a boxed double. Either way the empty catch leaves all lengths
                    // unchanged.
                    double hqOld = (double)historyPairs.Last(p => p.Key == "墙高hq").Value;
                    SetValue(RebarV_3a_LengthTop_LeftProperty, RebarV_3a_LengthTop_Left + Height_Wall - hqOld);
                    SetValue(RebarV_3a_LengthBottom_LeftProperty, RebarV_3a_LengthBottom_Left + Height_Wall - hqOld);
                    SetValue(RebarV_3a_LengthTop_RightProperty, RebarV_3a_LengthTop_Right + Height_Wall - hqOld);
                    SetValue(RebarV_3a_LengthBottom_RightProperty, RebarV_3a_LengthBottom_Right + Height_Wall - hqOld);
                    SetValue(RebarV_2ZaL_LengthTop_LeftProperty, RebarV_2ZaL_LengthTop_Left + Height_Wall - hqOld);
                    SetValue(RebarV_2ZaL_LengthBottom_LeftProperty, RebarV_2ZaL_LengthBottom_Left + Height_Wall - hqOld);
                    SetValue(RebarV_2ZaL_LengthTop_RightProperty, RebarV_2ZaL_LengthTop_Right + Height_Wall - hqOld);
                    SetValue(RebarV_2ZaL_LengthBottom_RightProperty, RebarV_2ZaL_LengthBottom_Right + Height_Wall - hqOld);
                }
                catch { }
                
            }
            if (e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
            {
                // The four 2GaL visibility flags are set again from the seismic level: 1 for
                // "一级抗震", otherwise 0.
                int isVisible = 0;
                if (AseismaticLevel == "一级抗震")
                {
                    isVisible = 1;
                }
                SetValue(IsVisible_2GaL_LeftProperty, isVisible);
                SetValue(IsVisible_2GaLTop_LeftProperty, isVisible);
                SetValue(IsVisible_2GaL_RightProperty, isVisible);
                SetValue(IsVisible_2GaLTop_RightProperty, isVisible);
            }
            // A change to the 1G hooping diameter or the general protection thickness updates both
            // the bottom and lumbar edge distances.
            if (e.RevitParamProperty.ParamName == HoopingV_1G_DiameterProperty.ParamName ||
                e.RevitParamProperty.ParamName == Protect_ThicknessProperty.ParamName)
            {
                UpdateRebarBottom0ToEdge();
                UpdateRebarLumbar0ToEdge();
            }
            // A change to any left or right bar diameter, sleeve outside diameter, hooping
            // diameter or protection thickness re-runs UpdateBottomLumbarOffset.
            if (e.RevitParamProperty.ParamName == RebarV_3a_Diameter_LeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_3b_Diameter_LeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_2ZaL_Diameter_LeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == Sleeve_OutSideDiameter_LeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == Sleeve_OutSideDiameter_Left1Property.ParamName ||
                e.RevitParamProperty.ParamName == Hooping_Diameter_LeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == Protect_Thickness_LeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_3a_Diameter_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_3b_Diameter_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == RebarV_2ZaL_Diameter_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == Sleeve_OutSideDiameter_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == Sleeve_OutSideDiameter_Right1Property.ParamName ||
                e.RevitParamProperty.ParamName == Hooping_Diameter_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == Protect_Thickness_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == Protect_ThicknessProperty.ParamName)
            {
                UpdateBottomLumbarOffset();
            }

            if (e.RevitParamProperty.ParamName == Hole_Location_RightProperty.ParamName)
            {
                // When WallType is 1, the right hole location is copied to the left one, unless it
                // is within 0.00328 of zero.
                if (WallType == 1 && !CommonExpand.IsAlmostEqualTo(Hole_Location_Right, 0, 0.00328))
                {
                    SetValue(Hole_Location_LeftProperty, Hole_Location_Right);
                }
            }
            // The 3d bar length follows the right hole and several height inputs, so it is rebuilt
            // when any of these changes.
            if (e.RevitParamProperty.ParamName == Hole_Location_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == Hole_Height_RightProperty.ParamName ||
                e.RevitParamProperty.ParamName == Hole_Location_LeftProperty.ParamName ||
                e.RevitParamProperty.ParamName == Height_WallProperty.ParamName ||
                e.RevitParamProperty.ParamName == Floor_ThicknessProperty.ParamName ||
                e.RevitParamProperty.ParamName == Pedestal_ThicknessProperty.ParamName)
            {
                // The length is out length + hole location + hole height - protection thickness.
                // For example, 100 + 900 + 2100 - 20 = 3080.
                SetValue(RebarV_3d_LengthProperty, RebarV_3d_Length_Out + Hole_Location_Right + Hole_Height_Right - Protect_Thickness);
            }

            // LinkSetName runs for every parameter change, after every conditional block above.
            LinkSetName();
        }

        private void LinkSet_All()
        {
        }

        /// <summary>
        /// Reports this symbol as an exterior-wall host through BeePCHostModeEnum.ExteriorWall.
        /// </summary>
        public override BeePCHostModeEnum BeePCHostMode => BeePCHostModeEnum.ExteriorWall;
    }
}
