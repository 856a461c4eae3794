/*
 * Exposes the door wall type's parameters as typed properties over backing slots read with
 * GetValue and written with SetValue, and keeps related slots consistent when one summary value
 * changes. Simple properties write one slot. Summary properties such as Material_Hooping,
 * HoopingH_b2, RebarV_OutLength and HookLength_RebarV_Bottom spread one value over the left, right
 * and secondary bar groups inside a WantToModify callback, using the four-argument SetValue with
 * two false flags. Several getters read only the left-side slot, so they reflect the right side
 * only while both sides were last written together. Derived writes read current diameters, types
 * or old lengths first, so those inputs must be set before the summary value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using Newtonsoft.Json;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Windows;
using System.Windows.Controls;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region 层高

        /// <summary>
        /// Each Level_ property is a plain string wrapper over its own backing slot, with no
        /// parsing, conversion or range check on either side.
        /// </summary>
        public string Level_2LaR
        {
            get { return (string)GetValue(Level_2LaRProperty); }
            set
            {
                SetValue(Level_2LaRProperty, value);
            }
        }

        public string Level_2LbL
        {
            get { return (string)GetValue(Level_2LbLProperty); }
            set
            {
                SetValue(Level_2LbLProperty, value);
            }
        }

        public string Level_2LbR
        {
            get { return (string)GetValue(Level_2LbRProperty); }
            set
            {
                SetValue(Level_2LbRProperty, value);
            }
        }

        public string Level_2LcL
        {
            get { return (string)GetValue(Level_2LcLProperty); }
            set
            {
                SetValue(Level_2LcLProperty, value);
            }
        }

        public string Level_2LcR
        {
            get { return (string)GetValue(Level_2LcRProperty); }
            set
            {
                SetValue(Level_2LcRProperty, value);
            }
        }


        public string Level_3Lc
        {
            get { return (string)GetValue(Level_3LcProperty); }
            set
            {
                SetValue(Level_3LcProperty, value);
            }
        }

        public string Level_3Lb
        {
            get { return (string)GetValue(Level_3LbProperty); }
            set
            {
                SetValue(Level_3LbProperty, value);
            }
        }

        public string Level_3La
        {
            get { return (string)GetValue(Level_3LaProperty); }
            set
            {
                SetValue(Level_3LaProperty, value);
            }
        }


        public string Level_1Zb
        {
            get { return (string)GetValue(Level_1ZbProperty); }
            set
            {
                SetValue(Level_1ZbProperty, value);
            }
        }

        public string Level_1Za
        {
            get { return (string)GetValue(Level_1ZaProperty); }
            set
            {
                SetValue(Level_1ZaProperty, value);
            }
        }

        public string Level_1G
        {
            get { return (string)GetValue(Level_1GProperty); }
            set
            {
                SetValue(Level_1GProperty, value);
            }
        }

        public string Level_1L
        {
            get { return (string)GetValue(Level_1LProperty); }
            set
            {
                SetValue(Level_1LProperty, value);
            }
        }
        #endregion

        #region 材质
        /// <summary>
        /// Each material setter stores a null assignment as ElementId.InvalidElementId rather than
        /// null, so the getter's cast returns that sentinel after a null write.
        /// </summary>
        public ElementId Material_Wall
        {
            get { return (ElementId)GetValue(Material_WallProperty); }
            set
            {
                SetValue(Material_WallProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_1G
        {
            get { return (ElementId)GetValue(Material_1GProperty); }
            set
            {
                SetValue(Material_1GProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_1L
        {
            get { return (ElementId)GetValue(Material_1LProperty); }
            set
            {
                SetValue(Material_1LProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }


        public ElementId Material_Hooping_Left
        {
            get { return (ElementId)GetValue(Material_Hooping_LeftProperty); }
            set
            {
                SetValue(Material_Hooping_LeftProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_Lacing_Left
        {
            get { return (ElementId)GetValue(Material_Lacing_LeftProperty); }
            set
            {
                SetValue(Material_Lacing_LeftProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_RebarV_Left
        {
            get { return (ElementId)GetValue(Material_RebarV_LeftProperty); }
            set
            {
                SetValue(Material_RebarV_LeftProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_Hose_Left
        {
            get { return (ElementId)GetValue(Material_Hose_LeftProperty); }
            set
            {
                SetValue(Material_Hose_LeftProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_Hooping_Right
        {
            get { return (ElementId)GetValue(Material_Hooping_RightProperty); }
            set
            {
                SetValue(Material_Hooping_RightProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_Lacing_Right
        {
            get { return (ElementId)GetValue(Material_Lacing_RightProperty); }
            set
            {
                SetValue(Material_Lacing_RightProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_RebarV_Right
        {
            get { return (ElementId)GetValue(Material_RebarV_RightProperty); }
            set
            {
                SetValue(Material_RebarV_RightProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_Hose_Right
        {
            get { return (ElementId)GetValue(Material_Hose_RightProperty); }
            set
            {
                SetValue(Material_Hose_RightProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        public ElementId Material_RebarH
        {
            get { return (ElementId)GetValue(Material_RebarHProperty); }
            set
            {
                SetValue(Material_RebarHProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// The getter reports only the left hooping material, so a differing right value set
        /// through Material_Hooping_Right is not visible here. The setter writes left, right and 1G
        /// together so that all three match afterwards.
        /// </summary>
        public ElementId Material_Hooping
        {
            get
            {
                /// 将左侧值作为最终值
                return Material_Hooping_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    /// 改变从侧和右侧的值改变
                    SetValue(Material_Hooping_LeftProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                    SetValue(Material_Hooping_RightProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                    SetValue(Material_1GProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                });
            }
        }

        /// <summary>
        /// Same pattern as Material_Hooping: reads the left lacing slot and writes left, right and
        /// the 1L material in one WantToModify block.
        /// </summary>
        public ElementId Material_Lacing
        {
            get
            {
                /// 将左侧值作为最终值
                return Material_Lacing_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    /// 改变从侧和右侧的值改变
                    SetValue(Material_Lacing_LeftProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                    SetValue(Material_Lacing_RightProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                    SetValue(Material_1LProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                });
            }
        }

        /// <summary>
        /// Reads the left vertical-bar material and writes it to the left and right vertical slots
        /// and the horizontal-bar slot, so one assignment sets vertical and horizontal bars alike.
        /// </summary>
        public ElementId Material_Rebar
        {
            get
            {
                /// 将左侧值作为最终值
                return Material_RebarV_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    /// 改变从侧和右侧的值改变
                    SetValue(Material_RebarV_LeftProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                    SetValue(Material_RebarV_RightProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                    SetValue(Material_RebarHProperty, value == null ? ElementId.InvalidElementId : value, false, false);
                });
            }
        }


        #endregion

        /// <summary>
        /// 墙体顶部类型（门上、门、窗上)
        /// </summary>
        public int WallTopType
        {
            // Stored as a bare int with no range check; the meaning of each value is not enforced
            // here.
            get { return (int)GetValue(WallTopTypeProperty); }
            set { SetValue(WallTopTypeProperty, value); }
        }


        #region 箍筋
        /// <summary>
        /// 箍筋类型 左侧
        /// </summary>
        public int Hooping_TypeInt_Left
        {
            // Reads the left hooping type slot directly, so it reflects values written by this
            // setter or anywhere else that writes Hooping_Type_LeftProperty.
            get { return this.Hooping_Type_Left; }
            set
            {
                WantToModify(() =>
                {
                    // The type is stored first because the later half-diameter check reads
                    // Hooping_Type_Left, and this order lets it see the new type if that property
                    // reads this same slot.
                    SetValue(Hooping_Type_LeftProperty, value, false, false);
                    // When the 2GdL row is marked out (1) it follows the left hooping type; any
                    // other flag value resets the 2GdL type to 1 whatever type was chosen.
                    if (this.HoopingH_2GdL_IsOut == 1)
                    {
                        /// 同步
                        SetValue(HoopingH_2GdL_TypeProperty, value, false, false);
                    }
                    else
                    {
                        SetValue(HoopingH_2GdL_TypeProperty, 1, false, false);
                    }
                    // 210 is the fallback anchorage length. If GetLength_LaE throws for any reason
                    // the exception is swallowed and the b2 lengths below are computed from 210
                    // instead.
                    double la = 210;
                    try
                    {

                        la = AnchorageLengthUtils.Instance.GetLength_LaE(this.Level_Hooping, this.ConcreteStrength,
                                                                    this.Diameter_Hooping, this.Anti);
                    }
                    catch
                    {

                    }

                    // Type 3 hoops take no half-diameter deduction. For other types half the left
                    // diameter is subtracted, so b2 is stored to the bar's centre line rather than
                    // its edge.
                    double dHalf = Hooping_Type_Left==3 ?0 : this.Hooping_Diameter_Left / 2;
                    // OutType 0 to 3 picks the factor 0.6, 0.8, 1 or 1.2 on la plus 10, matching
                    // the first four HoopingH_OutTypes labels. Example: la 210, diameter 8, type
                    // 1, OutType 1 gives 0.8*210 + 10 - 4 = 174 for both 2GcL and 2GbL. OutType 4
                    // (custom) or any other value leaves both b2 slots unchanged.
                    if (HoopingH_OutType_Left == 0)
                    {
                        SetValue(HoopingH_2GcL_b2Property, 0.6 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_2GbL_b2Property, 0.6 * la + 10 - dHalf, false, false);
                    }
                    else if (HoopingH_OutType_Left == 1)
                    {
                        SetValue(HoopingH_2GcL_b2Property, 0.8 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_2GbL_b2Property, 0.8 * la + 10 - dHalf, false, false);
                    }
                    else if (HoopingH_OutType_Left == 2)
                    {
                        SetValue(HoopingH_2GcL_b2Property, 1 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_2GbL_b2Property, 1 * la + 10 - dHalf, false, false);
                    }
                    else if (HoopingH_OutType_Left == 3)
                    {
                        SetValue(HoopingH_2GcL_b2Property, 1.2 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_2GbL_b2Property, 1.2 * la + 10 - dHalf, false, false);
                    }
                });
            }
        }

        /// <summary>
        /// 箍筋类型 右侧
        /// </summary>
        public int Hooping_TypeInt_Right
        {
            // Right-side mirror of Hooping_TypeInt_Left; it writes only the R-prefixed slots and
            // reads the right diameter, but uses the same shared level, strength, diameter and
            // Anti inputs for the anchorage length.
            get { return this.Hooping_Type_Right; }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Hooping_Type_RightProperty, value, false, false);
                    // Same rule as the left side: the R2GdL type follows the hooping type only
                    // while its out flag is 1, otherwise it is reset to 1.
                    if (this.HoopingH_R2GdL_IsOut == 1)
                    {
                        /// 同步
                        SetValue(HoopingH_R2GdL_TypeProperty, value, false, false);
                    }
                    else
                    {
                        SetValue(HoopingH_R2GdL_TypeProperty, 1, false, false);
                    }

                    // Falls back to 210 if the anchorage lookup throws, exactly as on the left
                    // side.
                    double la = 210;
                    try
                    {
                        la = AnchorageLengthUtils.Instance.GetLength_LaE(this.Level_Hooping, this.ConcreteStrength,
                                                                    this.Diameter_Hooping, this.Anti);
                    }
                    catch
                    {

                    }
                        
                    // Type 3 on the right takes no half-diameter deduction; other types subtract
                    // half of Hooping_Diameter_Right.
                    double dHalf = Hooping_Type_Right == 3 ? 0 : this.Hooping_Diameter_Right / 2;

                    // Same factor table as the left side, applied to the R2GcL and R2GbL b2 slots;
                    // OutType 4 (custom) leaves them as they are.
                    if (HoopingH_OutType_Right == 0)
                    {
                        SetValue(HoopingH_R2GcL_b2Property, 0.6 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_R2GbL_b2Property, 0.6 * la + 10 - dHalf, false, false);
                    }
                    else if (HoopingH_OutType_Right == 1)
                    {
                        SetValue(HoopingH_R2GcL_b2Property, 0.8 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_R2GbL_b2Property, 0.8 * la + 10 - dHalf, false, false);
                    }
                    else if (HoopingH_OutType_Right == 2)
                    {
                        SetValue(HoopingH_R2GcL_b2Property, 1 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_R2GbL_b2Property, 1 * la + 10 - dHalf, false, false);
                    }
                    else if (HoopingH_OutType_Right == 3)
                    {
                        SetValue(HoopingH_R2GcL_b2Property, 1.2 * la + 10 - dHalf, false, false);
                        SetValue(HoopingH_R2GbL_b2Property, 1.2 * la + 10 - dHalf, false, false);
                    }
                });
            }
        }


        /// <summary>
        /// Maps the 1-based stored type to a label: type 1 is Hooping_Types[0]. The setter stores
        /// IndexOf plus one, so a label not in Hooping_Types stores 0.
        /// </summary>
        public string Hooping_TypeStr_Left
        {
            get
            {
                // A stored type of 0 would index -1 here, so the getter needs the type to be at
                // least 1.
                return Hooping_Types[this.Hooping_TypeInt_Left - 1];
            }
            set
            {
                this.Hooping_TypeInt_Left = Hooping_Types.IndexOf(value) + 1;
            }
        }

        /// <summary>
        /// Right-side counterpart of Hooping_TypeStr_Left, with the same 1-based mapping through
        /// Hooping_TypeInt_Right, so setting it also reruns the right-side b2 calculation.
        /// </summary>
        public string Hooping_TypeStr_Right
        {
            get
            {
                return Hooping_Types[this.Hooping_TypeInt_Right - 1];
            }
            set
            {
                this.Hooping_TypeInt_Right = Hooping_Types.IndexOf(value) + 1;
            }
        }

        /// <summary>
        /// The count is derived only from the left 2GcL last-row flag; the right flag is not
        /// consulted, so the two are expected to be set together through this setter.
        /// </summary>
        public int Sleeve_HoopingH_Count
        {
            get
            {
                /// 1 是被选中的
                if (HoopingH_2GcL_IsLastVisible == 1)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
            set
            {
                WantToModify(() =>
                {
                    // A count of 1 hides the last sleeve hoop row on both sides and zeroes its
                    // distance. Any other value, not only 2, shows the row on both sides.
                    if (value == 1)
                    {
                        SetValue(HoopingH_2GcL_IsLastVisibleProperty, 0, false, false);
                        SetValue(HoopingH_2GcL_DistanceProperty, 0d, false, false);

                        SetValue(HoopingH_R2GcL_IsLastVisibleProperty, 0, false, false);
                        SetValue(HoopingH_R2GcL_DistanceProperty, 0d, false, false);
                    }
                    else
                    {
                        SetValue(HoopingH_2GcL_IsLastVisibleProperty, 1, false, false);
                        // The distance is the space left above the row's distance to the bottom,
                        // capped at 50. Example: sleeve height 120, distance to bottom 80 gives
                        // min(40, 50) = 40; a sleeve height of 200 gives 50.
                        SetValue(HoopingH_2GcL_DistanceProperty, Math.Min(Left_Sleeve_Height - this.HoopingH_2GcL_Distance_ToBottom, 50d), false, false);

                        SetValue(HoopingH_R2GcL_IsLastVisibleProperty, 1, false, false);
                        // The right side uses its own sleeve height and distance to bottom, so the
                        // two sides can get different distances.
                        SetValue(HoopingH_R2GcL_DistanceProperty, Math.Min(Right_Sleeve_Height - this.HoopingH_R2GcL_Distance_ToBottom, 50d), false, false);
                    }
                });
            }
        }
        #region 套筒横向箍筋123
        /// <summary>
        /// Unlike the hooping type setters, this uses the two-argument SetValue outside
        /// WantToModify and does not itself recompute the b2 lengths.
        /// </summary>
        public int HoopingH_OutType_Left
        {
            get { return (int)GetValue(HoopingH_OutType_LeftProperty); }
            set
            {
                /// 数值不需要设置成对
                SetValue(HoopingH_OutType_LeftProperty, value);
            }
        }
        public int HoopingH_OutType_Right
        {
            get { return (int)GetValue(HoopingH_OutType_RightProperty); }
            set
            {
                /// 数值不需要设置成对
                SetValue(HoopingH_OutType_RightProperty, value);
            }
        }

        public string HoopingH_OutTypeStr_Left
        {
            // The stored index selects the label directly, so it must be within 0 to 4, the five
            // entries HoopingH_OutTypes always returns.
            get { return HoopingH_OutTypes[this.HoopingH_OutType_Left]; }
            set
            {
                // Labels not found in the current list are ignored and the stored index stays as
                // it was.
                if (HoopingH_OutTypes.IndexOf(value) == -1)
                    return;
                this.HoopingH_OutType_Left = HoopingH_OutTypes.IndexOf(value);
            }
        }
        /// <summary>
        /// Same lookup as the left side. Both label lists share one order, so a stored index keeps
        /// its factor when the aseismic level switches between la and laE wording.
        /// </summary>
        public string HoopingH_OutTypeStr_Right
        {
            get { return HoopingH_OutTypes[this.HoopingH_OutType_Right]; }
            set
            {
                if (HoopingH_OutTypes.IndexOf(value) == -1)
                    return;
                this.HoopingH_OutType_Right = HoopingH_OutTypes.IndexOf(value);
            }
        }

        /// <summary>
        /// A new list is built on every read, and only the wording changes with AseismaticLevel
        /// ("四级抗震" or "非抗震" get la, other levels laE). The b2 calculation in the hooping type
        /// setters calls GetLength_LaE in both cases.
        /// </summary>
        public List<string> HoopingH_OutTypes
        {
            get
            {
                /// 注意这里是laE
                if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                {
                    return new List<string>()
                {
                    "0.6la+10",
                    "0.8la+10",
                    "la+10",
                    "1.2la+10",
                    "自定义",
                };
                }
                else
                {
                    return new List<string>()
                {
                    "0.6laE+10",
                    "0.8laE+10",
                    "laE+10",
                    "1.2laE+10",
                    "自定义",
                };
                }
            }
        }

        public System.Windows.Visibility HoopingH_OutTypeVisible_Left
        {
            get
            {
                // The left out-type control is hidden only for wall body type 6; every other type
                // shows it.
                if (this.WallBodyType == 6)
                    return System.Windows.Visibility.Collapsed;
                else
                    return System.Windows.Visibility.Visible;
            }
        }
        public System.Windows.Visibility HoopingH_OutTypeVisible_Right
        {
            get
            {
                // The right out-type control is hidden only for wall body type 5.
                if (this.WallBodyType == 5)
                    return System.Windows.Visibility.Collapsed;
                else
                    return System.Windows.Visibility.Visible;
            }
        }


        /// <summary>
        /// Adds the half-diameter back onto the stored left 2GcL b2, reversing the deduction made
        /// when it was written. Example: stored 176 with an 8 mm type-1 hoop reads as 180.
        /// </summary>
        public double HoopingH_b2
        {
            get
            {
                return this.HoopingH_2GcL_b2 + (Hooping_Type_Left == 3 ? 0 : Hooping_Diameter_Left / 2);
            }
            set
            {
                // Writes all four b2 slots from one value, each side deducting its own half
                // diameter. Example: value 180, left type 1 with diameter 8 and right type 3
                // stores 176 on the left and 180 on the right.
                WantToModify(() =>
                {
                    double dHalfLeft = Hooping_Type_Left == 3 ? 0 : this.Hooping_Diameter_Left / 2;
                    double dHalfRight = Hooping_Type_Right == 3 ? 0 : this.Hooping_Diameter_Right / 2;
                    SetValue(HoopingH_2GcL_b2Property, value - dHalfLeft, false, false);
                    SetValue(HoopingH_2GbL_b2Property, value - dHalfLeft, false, false);
                    SetValue(HoopingH_R2GcL_b2Property, value - dHalfRight, false, false);
                    SetValue(HoopingH_R2GbL_b2Property, value - dHalfRight, false, false);
                });
            }
        }

        /// <summary>
        /// Left-only version of HoopingH_b2: reads 2GcL plus the left half-diameter and writes 2GcL
        /// and 2GbL, leaving the right slots untouched.
        /// </summary>
        public double HoopingH_b2_Left
        {
            get
            {
                return this.HoopingH_2GcL_b2 + (Hooping_Type_Left == 3 ? 0 : Hooping_Diameter_Left / 2);
            }
            set
            {
                WantToModify(() =>
                {
                    double dHalfLeft = Hooping_Type_Left == 3 ? 0 : this.Hooping_Diameter_Left / 2;
                    SetValue(HoopingH_2GcL_b2Property, value - dHalfLeft, false, false);
                    SetValue(HoopingH_2GbL_b2Property, value - dHalfLeft, false, false);
                });
            }
        }
        /// <summary>
        /// Right-only version: reads R2GcL plus the right half-diameter and writes R2GcL and R2GbL.
        /// </summary>
        public double HoopingH_b2_Right
        {
            get
            {
                return this.HoopingH_R2GcL_b2 + (Hooping_Type_Right == 3 ? 0 : Hooping_Diameter_Right / 2);
            }
            set
            {
                WantToModify(() =>
                {
                    double dHalfRight = Hooping_Type_Right == 3 ? 0 : this.Hooping_Diameter_Right / 2;
                    SetValue(HoopingH_R2GcL_b2Property, value - dHalfRight, false, false);
                    SetValue(HoopingH_R2GbL_b2Property, value - dHalfRight, false, false);
                });
            }
        }

        #endregion

        #endregion

        #region 键槽

        /// <summary>
        /// 插筋是否通透水平筋
        /// </summary>
        public int KeySlot_IsThrough
        {
            get { return (int)GetValue(KeySlot_IsThroughProperty); }
            // Stored as a bare int with no range check or linked updates.
            set { SetValue(KeySlot_IsThroughProperty, value); }
        }
        #endregion

        #region 竖向钢筋
        public int RebarV_2ZbL_R2ZbL_IsVisible
        {
            // Body types 2 and 4 report the right-side flag, and every other type reports the
            // left-side flag.
            get
            {
                if (this.WallBodyType == 2 || this.WallBodyType == 4)
                {
                    return this.RebarV_R2ZbL_IsVisible;
                }
                else if (this.WallBodyType == 3 || this.WallBodyType == 4)
                {
                    return this.RebarV_2ZbL_IsVisible;
                }
                return RebarV_2ZbL_IsVisible;
            }
            set
            {
                WantToModify(() =>
                {
                    // Body types 2 and 4 edit the right-side flag and width. Type 3 edits the left
                    // side. Any other body type leaves every slot unchanged.
                    if (this.WallBodyType == 2 || this.WallBodyType == 4)
                    {
                        /// 右侧
                        SetValue(RebarV_R2ZbL_IsVisibleProperty, value, false, false);
                        if (value == 1)
                        {
                            // With the 2ZbL bar shown, the right width is edge distance plus
                            // (count - 1) spacings plus the 2ZbL offset and its distance to the
                            // last bar.
                            SetValue(Width_RightProperty, this.RebarV_R2ZaL_Distance_ToRight + (this.RebarV_R2ZaL_Count - 1) * this.RebarV_R2ZaL_Distance + this.RebarV_R2ZbL_Distance_ToLeft + this.RebarV_R2ZaL_Distance_To2Zbl, false, false);
                            if (this.WallBodyType == 4)
                            {
                                SetValue(Hose_Direction_LeftProperty, 32, false, false);
                            }
                            else
                            {
                                SetValue(Hose_Direction_LeftProperty, 32, false, false);
                            }
                            // When the flag is 1 both hose directions become 32. When it is 0 the
                            // right hose becomes 41 and the left becomes 41 only for type 4.
                            SetValue(Hose_Direction_RightProperty, 32, false, false);
                        }
                        else
                        {
                            // With it hidden, the edge distance is counted at both ends. Example:
                            // edge 50, count 3, spacing 200 gives 50 + 2*200 + 50 = 500.
                            SetValue(Width_RightProperty, this.RebarV_R2ZaL_Distance_ToRight + (this.RebarV_R2ZaL_Count - 1) * this.RebarV_R2ZaL_Distance + this.RebarV_R2ZaL_Distance_ToRight, false, false);
                            if (this.WallBodyType == 4)
                            {
                                SetValue(Hose_Direction_LeftProperty, 41, false, false);
                            }
                            else
                            {
                                SetValue(Hose_Direction_LeftProperty, 32, false, false);
                            }
                            SetValue(Hose_Direction_RightProperty, 41, false, false);
                        }
                    }
                    else if (this.WallBodyType == 3 || this.WallBodyType == 4)
                    {
                        SetValue(RebarV_2ZbL_IsVisibleProperty, value, false, false);
                        if (value == 1)
                        {
                            // Left-side counterpart of the right-width formula, using the 2ZaL
                            // spacing, count and edge distance and the 2ZbL offsets.
                            SetValue(Width_LeftProperty, this.RebarV_2ZaL_Distance_ToRight + (this.RebarV_2ZaL_Count - 1) * this.RebarV_2ZaL_Distance + this.RebarV_2ZbL_Distance_ToLeft + this.RebarV_2ZaL_Distance_To2Zbl, false, false);
                            SetValue(Hose_Direction_LeftProperty, 32, false, false);
                            if (this.WallBodyType == 4)
                            {
                                SetValue(Hose_Direction_RightProperty, 32, false, false);
                            }
                            else
                            {
                                SetValue(Hose_Direction_RightProperty, 32, false, false);
                            }
                        }
                        else
                        {
                            SetValue(Width_LeftProperty, this.RebarV_2ZaL_Distance_ToRight + (this.RebarV_2ZaL_Count - 1) * this.RebarV_2ZaL_Distance + this.RebarV_2ZaL_Distance_ToRight, false, false);
                            // Hiding the left 2ZbL bar turns the left hose to 41 while the right
                            // hose gets 41 only for type 4, otherwise 32.
                            SetValue(Hose_Direction_LeftProperty, 41, false, false);
                            if (this.WallBodyType == 4)
                            {
                                SetValue(Hose_Direction_RightProperty, 41, false, false);
                            }
                            else
                            {
                                SetValue(Hose_Direction_RightProperty, 32, false, false);
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 竖向钢筋下端伸出 详见19G101-1 p79 p80
        /// </summary>
        public double RebarV_OutLength
        {
            get
            {
                // Out length is the 2ZaL bottom height above the wall height plus the sleeve
                // height minus the L2 sleeve depth, plus 2.5 bar diameters when the bottom out
                // type is not 0. Example: bottom 3300, wall 3000, sleeve 250 and depth 50 give
                // 500, or 540 with a 16 mm bar and a non-zero out type.
                return this.RebarV_2ZaL_Bottom_Height - this.Height_Wall + (this.Left_Sleeve_Height - this.Left_Sleeve_Depth_L2) +
                    (this.RebarV_2ZaL_Bottom_OutType == 0 ? 0 : this.RebarV_2ZaL_Diameter * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    {
                        // The old length is captured before any write because the getter depends
                        // on RebarV_2ZaL_Bottom_Height, which changes on the next line.
                        double heightOld = this.RebarV_OutLength;
                        // Every bottom and top height of the four bar groups moves by the same
                        // delta (value - old), so the getter then returns value. Example: old 300,
                        // new 350 raises all eight heights by 50.
                        SetValue(RebarV_2ZaL_Bottom_HeightProperty, RebarV_2ZaL_Bottom_Height - heightOld + value, false, false);
                        SetValue(RebarV_2ZaL_Top_HeightProperty, RebarV_2ZaL_Top_Height - heightOld + value, false, false);

                        SetValue(RebarV_3a_Bottom_HeightProperty, RebarV_3a_Bottom_Height - heightOld + value, false, false);
                        SetValue(RebarV_3a_Top_HeightProperty, RebarV_3a_Top_Height - heightOld + value, false, false);

                        SetValue(RebarV_R2ZaL_Bottom_HeightProperty, RebarV_R2ZaL_Bottom_Height - heightOld + value, false, false);
                        SetValue(RebarV_R2ZaL_Top_HeightProperty, RebarV_R2ZaL_Top_Height - heightOld + value, false, false);

                        SetValue(RebarV_R3a_Bottom_HeightProperty, RebarV_R3a_Bottom_Height - heightOld + value, false, false);
                        SetValue(RebarV_R3a_Top_HeightProperty, RebarV_R3a_Top_Height - heightOld + value, false, false);
                    }
                });
            }
        }

        /// <summary>
        /// 竖向钢筋上端伸出 详见19G101-1 p79 p80
        /// </summary>
        public double RebarV_OutLength_Top
        {
            get
            {
                // Same formula as the bottom out length but built from the 2ZaL top height and the
                // top out type.
                return this.RebarV_2ZaL_Top_Height - this.Height_Wall + (this.Left_Sleeve_Height - this.Left_Sleeve_Depth_L2) +
                    (this.RebarV_2ZaL_Top_OutType == 0 ? 0 : this.RebarV_2ZaL_Diameter * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    {
                        // Only top heights move here, by the delta measured on the top out length.
                        double heightOld = this.RebarV_OutLength_Top;
                        SetValue(RebarV_2ZaL_Top_HeightProperty, RebarV_2ZaL_Top_Height - heightOld + value, false, false);

                        SetValue(RebarV_3a_Top_HeightProperty, RebarV_3a_Top_Height - heightOld + value, false, false);

                        SetValue(RebarV_R2ZaL_Top_HeightProperty, RebarV_R2ZaL_Top_Height - heightOld + value, false, false);

                        SetValue(RebarV_R3a_Top_HeightProperty, RebarV_R3a_Top_Height - heightOld + value, false, false);

                        // For body type 1 the bottom is then moved as well, by its own delta, so
                        // the bottom out length also equals value afterwards.
                        if (this.WallBodyType == 1)
                        {
                            // The bottom delta is taken from RebarV_OutLength_Bottom, not the top
                            // delta, because the two ends may have differed before this call.
                            heightOld = this.RebarV_OutLength_Bottom;
                            SetValue(RebarV_2ZaL_Bottom_HeightProperty, RebarV_2ZaL_Bottom_Height - heightOld + value, false, false);

                            SetValue(RebarV_3a_Bottom_HeightProperty, RebarV_3a_Bottom_Height - heightOld + value, false, false);

                            SetValue(RebarV_R2ZaL_Bottom_HeightProperty, RebarV_R2ZaL_Bottom_Height - heightOld + value, false, false);

                            SetValue(RebarV_R3a_Bottom_HeightProperty, RebarV_R3a_Bottom_Height - heightOld + value, false, false);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 竖向钢筋下端伸出 详见19G101-1 p79 p80
        /// </summary>
        public double RebarV_OutLength_Bottom
        {
            get
            {
                // Same formula as RebarV_OutLength; the two properties differ only in their
                // setters.
                return this.RebarV_2ZaL_Bottom_Height - this.Height_Wall + (this.Left_Sleeve_Height - this.Left_Sleeve_Depth_L2) +
                    (this.RebarV_2ZaL_Bottom_OutType == 0 ? 0 : this.RebarV_2ZaL_Diameter * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    // Shifts only the bottom heights of the four bar groups by the delta, leaving
                    // top heights where they were.
                    double heightOld = this.RebarV_OutLength_Bottom;
                    SetValue(RebarV_2ZaL_Bottom_HeightProperty, RebarV_2ZaL_Bottom_Height - heightOld + value, false, false);
                    SetValue(RebarV_3a_Bottom_HeightProperty, RebarV_3a_Bottom_Height - heightOld + value, false, false);
                    SetValue(RebarV_R2ZaL_Bottom_HeightProperty, RebarV_R2ZaL_Bottom_Height - heightOld + value, false, false);
                    SetValue(RebarV_R3a_Bottom_HeightProperty, RebarV_R3a_Bottom_Height - heightOld + value, false, false);
                });
            }
        }


        public string HookLength_RebarV_Bottom_Locked
        {
            // Shows the lock ratio as text such as "12d". The setter discards any assignment, so
            // the value can change only through Relation_HookLength_RebarV_Bottom.
            get { return this.Relation_HookLength_RebarV_Bottom + "d"; }
            set { return; }
        }

        /// <summary>
        /// 竖向钢筋底部弯折长度 详见19G101-1 p79 p80
        /// </summary>
        public int IsLock_HookLength_RebarV_Bottom
        {
            get { return (int)GetValue(IsLock_HookLength_RebarV_BottomProperty); }
            set
            {
                WantToModify(() =>
                {
                    // The lock flag uses the two-argument SetValue, while the hook lengths below
                    // use the four-argument form like other linked writes.
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, value);
                    if (value == 1)
                    {
                        // Locking sets each group's stored hook length to its own diameter times
                        // (ratio - 3). The public length then reads ratio times d. Example: ratio
                        // 12, diameter 16 stores 144 and reads 192. Unlocking leaves the stored
                        // lengths as they are.
                        SetValue(RebarV_2ZaL_Bottom_HookLengthProperty, RebarV_2ZaL_Diameter * (Relation_HookLength_RebarV_Bottom - 3), false, false);
                        SetValue(RebarV_3a_Bottom_HookLengthProperty, RebarV_3a_Diameter * (Relation_HookLength_RebarV_Bottom - 3), false, false);

                        SetValue(RebarV_R2ZaL_Bottom_HookLengthProperty, RebarV_R2ZaL_Diameter * (Relation_HookLength_RebarV_Bottom - 3), false, false);
                        SetValue(RebarV_R3a_Bottom_HookLengthProperty, RebarV_R3a_Diameter * (Relation_HookLength_RebarV_Bottom - 3), false, false);
                    }
                });
            }
        }

        /// <summary>
        /// 竖向钢筋底部弯折长度 详见19G101-1 p79 p80
        /// </summary>
        public double HookLength_RebarV_Bottom
        {
            get
            {
                // The stored hook length excludes 3 bar diameters. The getter adds them back using
                // the 2ZaL group's diameter only.
                return this.RebarV_2ZaL_Bottom_HookLength + 3 * this.RebarV_2ZaL_Diameter;
            }
            set
            {
                WantToModify(() =>
                {
                    // Values not greater than 3d of the 2ZaL bar, within the given tolerance, show
                    // a message and return before any slot is written.
                    if (value.IsLessThanEqualTo(3 * RebarV_2ZaL_Diameter, 0.00328))
                    {
                        BeePCMessageBox.Show("该长度需要大于3d");
                        return;
                    }
                    // Each group subtracts 3 times its own diameter, so all groups share the same
                    // total hook length. Example: value 200 stores 152 for a 16 mm bar and 164 for
                    // a 12 mm bar.
                    SetValue(RebarV_2ZaL_Bottom_HookLengthProperty, value - 3 * this.RebarV_2ZaL_Diameter, false, false);
                    SetValue(RebarV_3a_Bottom_HookLengthProperty, value - 3 * this.RebarV_3a_Diameter, false, false);

                    SetValue(RebarV_R2ZaL_Bottom_HookLengthProperty, value - 3 * this.RebarV_R2ZaL_Diameter, false, false);
                    SetValue(RebarV_R3a_Bottom_HookLengthProperty, value - 3 * this.RebarV_R3a_Diameter, false, false);
                });
            }
        }


        public string HookLength_RebarV_Top_Locked
        {
            // Read-only text of the top lock ratio plus "d"; assignments are ignored.
            get { return this.Relation_HookLength_RebarV_Top + "d"; }
            set { return; }
        }
        /// <summary>
        /// 竖向钢筋顶端弯折长度 详见19G101-1 p79 p80
        /// </summary>
        public int IsLock_HookLength_RebarV_Top
        {
            get { return (int)GetValue(IsLock_HookLength_RebarV_TopProperty); }
            set
            {
                WantToModify(() =>
                {
                    // Locking the top hook applies diameter times (ratio - 3) to each group's top
                    // hook length, mirroring the bottom lock; unlocking changes nothing else.
                    SetValue(IsLock_HookLength_RebarV_TopProperty, value);
                    if (value == 1)
                    {
                        SetValue(RebarV_2ZaL_Top_HookLengthProperty, RebarV_2ZaL_Diameter * (Relation_HookLength_RebarV_Top - 3), false, false);
                        SetValue(RebarV_3a_Top_HookLengthProperty, RebarV_3a_Diameter * (Relation_HookLength_RebarV_Top - 3), false, false);

                        SetValue(RebarV_R2ZaL_Top_HookLengthProperty, RebarV_R2ZaL_Diameter * (Relation_HookLength_RebarV_Top - 3), false, false);
                        SetValue(RebarV_R3a_Top_HookLengthProperty, RebarV_R3a_Diameter * (Relation_HookLength_RebarV_Top - 3), false, false);
                    }
                });
            }
        }

        /// <summary>
        /// 竖向钢筋顶端弯折长度 详见19G101-1 p79 p80
        /// </summary>
        public double HookLength_RebarV_Top
        {
            get
            {
                // Adds 3 times the 2ZaL diameter back onto the stored top hook length.
                return this.RebarV_2ZaL_Top_HookLength + 3 * this.RebarV_2ZaL_Diameter;
            }
            set
            {
                WantToModify(() =>
                {
                    // Rejects lengths not greater than 3d with the same message as the bottom hook
                    // and writes nothing.
                    if (value.IsLessThanEqualTo(3 * RebarV_2ZaL_Diameter, 0.00328))
                    {
                        BeePCMessageBox.Show("该长度需要大于3d");
                        return;
                    }
                    // Each group's top hook stores value minus 3 times its own diameter, so the
                    // totals match across groups of different diameters.
                    SetValue(RebarV_2ZaL_Top_HookLengthProperty, value - 3 * this.RebarV_2ZaL_Diameter, false, false);
                    SetValue(RebarV_3a_Top_HookLengthProperty, value - 3 * this.RebarV_3a_Diameter, false, false);

                    SetValue(RebarV_R2ZaL_Top_HookLengthProperty, value - 3 * this.RebarV_R2ZaL_Diameter, false, false);
                    SetValue(RebarV_R3a_Top_HookLengthProperty, value - 3 * this.RebarV_R3a_Diameter, false, false);
                });
            }
        }
        #endregion

        /// <summary>
        /// Builds a new two-entry list on every read: "不伸出" (not extended) at index 0 and "伸出"
        /// (extended) at index 1, so the list order defines the index a selection maps to.
        /// </summary>
        public List<string> BeamRebarOutTypes
        {
            get
            {
                var outTypes = new List<string>() {
                    "不伸出",
                    "伸出",
                }; return outTypes;
            }
        }

    }
}
