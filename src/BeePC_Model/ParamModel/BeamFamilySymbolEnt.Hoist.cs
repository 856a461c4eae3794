/*
 * Adds the hoisting side of the beam family symbol, plus material, rebar-row, key-slot and stirrup
 * setup. Each property reads and writes its value through GetValue/SetValue with a registered
 * property descriptor. Capacity checks for the ring, hook block and sling multiply a per-point
 * value by HangingPoint_Count and compare it with Weight times an adjust ratio. Hook-block and
 * sling values come from the entry in FamilyEnt.BeamViewModel.HoistProductEnts whose Fs.Id matches
 * Nut_ElementId or Sling_ElementId. InitHoist fills RingEnts and replaces -1 sentinels with
 * defaults, so the ring lookups find no entry and give 0 or an empty list until it has run.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;

using System.Linq;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam, IBeam_Host
    {
        #region 吊装
        /// <summary>
        /// 吊装点类型
        /// </summary>
        public int HangingPoint_Type
        {
            set
            {
                // Runs the store and the follow-up lift-capacity copy inside one WantToModify
                // callback, so both happen as one modification step.
                WantToModify(() =>
                {
                    // Unlike the other setters in this file, this call passes neither
                    // checkParamChanging nor isToLink. The condition below reads the property
                    // back, so it tests whatever value was just stored.
                    SetValue(HangingPoint_TypeProperty, value);//设置当前绑定的值


                    //如果吊装点类型为吊钩，则设置左右吊点为吊钩块上的额定起重量
                    if (HangingPoint_Type == 1)
                    {
                        // Matches the hoist product by the sling's element id even though the
                        // chosen type is the hook type. Entries whose Fs is null are skipped. If
                        // nothing matches, the stored Qr values are left unchanged.
                        var her = FamilyEnt.BeamViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                        if (her != null)
                        {
                            SetValue(BeamFamilySymbolEnt.Hoist_QrLeftProperty, Convert.ToDouble(her.ProductInfo.ColumnValue6));
                            SetValue(BeamFamilySymbolEnt.Hoist_QrRightProperty, Convert.ToDouble(her.ProductInfo.ColumnValue6));

                        }
                    }

                });


            }
            get
            {
                return (int)GetValue(HangingPoint_TypeProperty);
            }
        }

        /// <summary>
        /// 左侧吊点1距X=0处的距离
        /// </summary>
        public double HangingPoint_Distance_Left1
        {
            set
            {
                // The four distance setters share this pattern: they store the value with
                // checkParamChanging and isToLink both set.
                SetValue(HangingPoint_Distance_Left1Property, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                // The hard cast throws InvalidCastException if the stored object is not a double.
                // Every typed getter in this file works this way.
                return (double)GetValue(HangingPoint_Distance_Left1Property);
            }
        }


        /// <summary>
        /// 左侧吊点2距吊点1的距离
        /// </summary>
        public double HangingPoint_Distance_Left2
        {
            set
            {
                SetValue(HangingPoint_Distance_Left2Property, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(HangingPoint_Distance_Left2Property);
            }
        }


        /// <summary>
        /// 右侧吊点1距X=0处的距离
        /// </summary>
        public double HangingPoint_Distance_Right1
        {
            set
            {
                SetValue(HangingPoint_Distance_Right1Property, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(HangingPoint_Distance_Right1Property);
            }
        }


        /// <summary>
        /// 右侧吊点2距吊点1的距离
        /// </summary>
        public double HangingPoint_Distance_Right2
        {
            set
            {
                SetValue(HangingPoint_Distance_Right2Property, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(HangingPoint_Distance_Right2Property);
            }
        }
        #endregion

        #region 吊环
        /// <summary>
        /// 初始化吊环
        /// </summary>
        public void InitHoist()
        {
            // Every literal load below is divided by r, so 6.54 is stored as 0.654 and 26.15 as
            // 2.615. Entries are appended and never cleared, and lookups use FirstOrDefault, so
            // the first entry with a matching diameter wins.
            var r = 10d;
            // A zero load argument makes that level absent for the diameter. Diameters 8 to 14
            // carry one zero, so Ring_Levels returns a single level for them.
            RingEnts.Add(new RingEnt(8, 6.54 / r, 0));
            RingEnts.Add(new RingEnt(10, 10.21 / r, 0));
            RingEnts.Add(new RingEnt(12, 14.71 / r, 0));
            RingEnts.Add(new RingEnt(14, 20.02 / r, 0));
            RingEnts.Add(new RingEnt(16, 26.15 / r, 20.11 / r));
            RingEnts.Add(new RingEnt(18, 33.09 / r, 25.45 / r));
            RingEnts.Add(new RingEnt(20, 40.85 / r, 31.43 / r));
            RingEnts.Add(new RingEnt(22, 49.43 / r, 38.03 / r));
            RingEnts.Add(new RingEnt(25, 63.83 / r, 49.1 / r));

            // -1 marks a ring type that has not been chosen yet. Only in that case is the type
            // derived from the family's nested types.
            if (Ring_SelectedType == -1)
            {
                // First() throws InvalidOperationException if the symbol has no "吊环类型" parameter.
                // The result is a deferred LINQ query, so it is evaluated again each time rings is
                // enumerated.
                rings = Fs.Family.GetFamilyTypeParameterValues(Fs.GetParameters("吊环类型").First().Id)
                    .Select(p => Fs.Document.GetElement(p))
                    .Where(p => p is NestedFamilyTypeReference)
                    .Select(p => p as NestedFamilyTypeReference);

                // If no nested type has the current Ring_ElementId, Ring_SelectedType keeps its
                // -1.
                var ring = rings.FirstOrDefault(p => p.Id == Ring_ElementId);
                if (ring != null)
                {
                    // Only the family name "吊环-1" maps to 1. Any other matched family name maps to
                    // 2.
                    SetValue(Ring_SelectedTypeProperty, ring.FamilyName == "吊环-1" ? 1 : 2);
                }
            }


            //初始化吊环等级
            if (Ring_SelectedLevel == "-1")
            {
                // Ring_Levels depends on Ring_Diameter, so the default is the first level that has
                // a nonzero load for the current diameter. With no matching diameter the list is
                // empty, FirstOrDefault gives null, and SetValue is called directly, so the
                // setter's empty-string guard does not apply.
                SetValue(Ring_SelectedLevelProperty, Ring_Levels.FirstOrDefault());
            }

            //初始化吊环钢筋等级
            if (RingStrongRebar_SelectedLevel == "-1")
            {
                // The rebar level is seeded from the same ring-level list, so its default follows
                // Ring_Diameter too.
                SetValue(RingStrongRebar_SelectedLevelProperty, Ring_Levels.FirstOrDefault());
            }




            //初始化吊环调整系数、吊钩调整系数、吊钩块调整系数
            if (CommonExpand.IsAlmostEqualTo(Ring_AdjustRatio, -1))
            {
                // An adjust ratio of -1 means unset. All three ratios default to 1, which makes
                // the checks compare capacity against the bare Weight.
                SetValue(Ring_AdjustRatioProperty, 1d);
            }
            if (CommonExpand.IsAlmostEqualTo(Nut_AdjustRatio, -1))
            {
                SetValue(Nut_AdjustRatioProperty, 1d);
            }
            if (CommonExpand.IsAlmostEqualTo(Sling_AdjustRatio, -1))
            {
                SetValue(Sling_AdjustRatioProperty, 1d);
            }

        }

        /// <summary>
        /// Re-applies the sling's ColumnValue6 to both Qr properties, but only when
        /// HangingPoint_Type is 1 and a hoist product matches Sling_ElementId. With no match,
        /// nothing is modified.
        /// </summary>
        public override void AdjustHoist()
        {
            if (HangingPoint_Type == 1)
            {
                var her = FamilyEnt.BeamViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);


                if (her != null)
                {
                    WantToModify(() =>
                    {

                        SetValue(BeamFamilySymbolEnt.Hoist_QrLeftProperty, Convert.ToDouble(her.ProductInfo.ColumnValue6));
                        SetValue(BeamFamilySymbolEnt.Hoist_QrRightProperty, Convert.ToDouble(her.ProductInfo.ColumnValue6));

                    });
                }

            }
        }

        /// <summary>
        /// 获取吊装计算配件信息
        /// </summary>
        /// <returns></returns>
        public string GetHoistInfo()
        {
            // Picks which check text to return from the hanging point type.
            if (HangingPoint_Type == 1)
            {
                return Sling_WeightCalcInfo;
            }
            else if (HangingPoint_Type == 2)
            {
                return Ring_WeightCalcInfo;
            }
            else if (HangingPoint_Type == 3)
            {
                return Nut_WeightCalcInfo;
            }
            else if (HangingPoint_Type == 4)
            {
                // Type 4 also uses the sling check, the same as type 1.
                return Sling_WeightCalcInfo;
            }
            // Any type other than 1 to 4 gives an empty string, not a check result.
            return "";
        }

        /// <summary>
        /// 吊环重量
        /// </summary>
        public double Ring_Weight
        {
            get
            {
                // Ring_Diameter must match a RingEnts diameter within CommonExpand's tolerance.
                // Otherwise the weight is 0, and every ring check then fails for a positive Weight
                // times ratio.
                var re = RingEnts.FirstOrDefault(p => CommonExpand.IsAlmostEqualTo(p.Diameter, Ring_Diameter));
                if (re == null)
                {
                    return 0;
                }
                // Only the exact string "HPB300" selects that load. Any other level, including
                // null or "-1", falls through to the Q235B load.
                if (Ring_SelectedLevel == "HPB300")
                {
                    return re.Load_HPB300;
                }
                return re.Load_Q235B;
            }
        }

        public string Ring_WeightCalc
        {
            get
            {
                // Example: Ring_Weight 2.615 with 4 hanging points gives 10.46. Against Weight 8
                // and ratio 1 (8), the check passes. With Weight 12 it fails.
                if (CommonExpand.IsGreaterThan(Ring_Weight * HangingPoint_Count, Weight * Ring_AdjustRatio))
                {
                    return "验算通过";
                }
                return "验算不通过";


            }
        }

        public string Ring_WeightCalcInfo
        {
            get
            {
                if (CommonExpand.IsGreaterThan(Ring_Weight * HangingPoint_Count, Weight * Ring_AdjustRatio))
                {
                    return $"{Ring_Weight}*{HangingPoint_Count}>{Weight}*{Ring_AdjustRatio}    验算通过";
                }
                // Every case where IsGreaterThan is false reaches this text, and it prints "<"
                // even when the two sides are equal.
                return $"{Ring_Weight}*{HangingPoint_Count}<{Weight}*{Ring_AdjustRatio}    验算不通过";


            }
        }


        /// <summary>
        /// 吊环等级集合
        /// </summary>
        public IEnumerable<string> Ring_Levels
        {
            get
            {
                var list = new List<string>();
                // Returns an empty list when no ring entry matches the current diameter. The UI
                // and the InitHoist defaults then have no level to offer.
                var ringEnt = RingEnts.FirstOrDefault(p => CommonExpand.IsAlmostEqualTo(p.Diameter, Ring_Diameter));
                if (ringEnt == null)
                {
                    return list;
                }
                // A level is offered only when its load for this diameter is nonzero. The order is
                // HPB300 first, then Q235B.
                if (!CommonExpand.IsAlmostEqualTo(ringEnt.Load_HPB300, 0))
                {
                    list.Add("HPB300");
                }
                if (!CommonExpand.IsAlmostEqualTo(ringEnt.Load_Q235B, 0))
                {
                    list.Add("Q235B");
                }

                return list;
            }

        }


        /// <summary>
        /// 吊环直径集合
        /// </summary>
        public IEnumerable<double> Ring_Diameters
        {
            get
            {
                // Yields the diameters in the order InitHoist added them, duplicates included if
                // InitHoist ran more than once.
                return RingEnts.Select(p => p.Diameter);
            }
        }

        /// <summary>
        /// 吊环类型
        /// </summary>
        public int Ring_SelectedType
        {
            set
            {
                SetValue(Ring_SelectedTypeProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (int)GetValue(Ring_SelectedTypeProperty);
            }
        }

        /// <summary>
        /// 吊环等级
        /// </summary>
        public string Ring_SelectedLevel
        {
            set
            {
                // Null or empty levels are ignored, so the stored level keeps its previous value.
                if (!string.IsNullOrEmpty(value))
                {

                    SetValue(Ring_SelectedLevelProperty, value, checkParamChanging: true, isToLink: true);
                }

            }
            get
            {
                return (string)GetValue(Ring_SelectedLevelProperty);
            }
        }


        /// <summary>
        /// 吊环调整系数
        /// </summary>
        public double Ring_AdjustRatio
        {
            set
            {
                SetValue(Ring_AdjustRatioProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_AdjustRatioProperty);
            }
        }

        /// <summary>
        /// 吊环直径
        /// </summary>
        public double Ring_Diameter
        {
            set
            {
                SetValue(Ring_DiameterProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_DiameterProperty);
            }
        }

        /// <summary>
        /// 直段长度
        /// </summary>
        public double Ring_Length_H
        {
            set
            {
                SetValue(Ring_Length_HProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_Length_HProperty);
            }
        }

        /// <summary>
        /// 吊环上侧高度
        /// </summary>
        public double Ring_Height_Top
        {
            set
            {
                SetValue(Ring_Height_TopProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_Height_TopProperty);
            }
        }

        /// <summary>
        /// 吊环下侧高度
        /// </summary>
        public double Ring_Height_Bottom
        {
            set
            {
                SetValue(Ring_Height_BottomProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_Height_BottomProperty);
            }
        }

        /// <summary>
        /// 吊环下侧弯曲直径
        /// </summary>
        public double Ring_TurnDiameter_Bottom
        {
            set
            {
                SetValue(Ring_TurnDiameter_BottomProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_TurnDiameter_BottomProperty);
            }
        }

        /// <summary>
        /// 吊环下侧弯曲长度
        /// </summary>
        public double Ring_HookLength_Bottom
        {
            set
            {
                SetValue(Ring_HookLength_BottomProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_HookLength_BottomProperty);
            }
        }


        /// <summary>
        /// 吊环弯曲直径
        /// </summary>
        public double Ring_TurnDiameter
        {
            set
            {
                SetValue(Ring_TurnDiameterProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Ring_TurnDiameterProperty);
            }
        }


        /// <summary>
        /// 吊环
        /// </summary>
        public ElementId Ring_ElementId
        {
            set
            {
                // A null id is stored as ElementId.InvalidElementId, so the getter never returns
                // null from this setter.
                SetValue(Ring_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Ring_ElementIdProperty);
            }
        }


        /// <summary>
        /// 吊环钢筋等级
        /// </summary>
        public string RingStrongRebar_SelectedLevel
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    SetValue(RingStrongRebar_SelectedLevelProperty, value, checkParamChanging: true, isToLink: true);
                }

            }
            get
            {
                return (string)GetValue(RingStrongRebar_SelectedLevelProperty);
            }
        }


        /// <summary>
        /// 吊环钢筋直径
        /// </summary>
        public double RingStrongRebar_Diameter
        {
            set
            {
                SetValue(RingStrongRebar_DiameterProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(RingStrongRebar_DiameterProperty);
            }
        }


        /// <summary>
        /// 加强筋距吊环钢筋端部距离
        /// </summary>
        public double RingStrongRebar_Distance
        {
            set
            {
                SetValue(RingStrongRebar_DistanceProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(RingStrongRebar_DistanceProperty);
            }
        }


        /// <summary>
        /// 是否可见
        /// </summary>
        public int RingStrongRebar_IsVisible
        {
            set
            {
                SetValue(RingStrongRebar_IsVisibleProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (int)GetValue(RingStrongRebar_IsVisibleProperty);
            }
        }


        /// <summary>
        /// 加强筋长度
        /// </summary>
        public double RingStrongRebar_Length
        {
            get
            {
                // Example: a rebar diameter of 10 gives 300 + 60 = 360.
                return 300 + RingStrongRebar_Diameter * 6;
            }
        }


        #endregion

        #region 吊钩块
        /// <summary>
        /// 吊钩块重量
        /// </summary>
        public double Nut_Weight
        {
            get
            {
                // Looks up the hook-block product by Nut_ElementId. Entries with a null Fs are
                // skipped.
                var her = FamilyEnt.BeamViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Nut_ElementId);
                if (her == null)
                {
                    return 0;
                }

                double result;
                // A missing or unparseable ColumnValue8 yields 0 instead of throwing. Parsing
                // follows the current culture.
                if (double.TryParse(her.ProductInfo.ColumnValue8, out result))
                {
                    return result;
                }

                return 0;
            }
        }

        public string Nut_WeightCalc
        {
            get
            {
                // Uses the same rule as the ring check: Nut_Weight times HangingPoint_Count must
                // be greater than Weight times Nut_AdjustRatio.
                if (CommonExpand.IsGreaterThan(Nut_Weight * HangingPoint_Count, Weight * Nut_AdjustRatio))
                {
                    return "验算通过";
                }
                return "验算不通过";


            }
        }

        public string Nut_WeightCalcInfo
        {
            get
            {
                if (CommonExpand.IsGreaterThan(Nut_Weight * HangingPoint_Count, Weight * Nut_AdjustRatio))
                {
                    return $"{Nut_Weight}*{HangingPoint_Count}>{Weight}*{Nut_AdjustRatio}    验算通过";
                }
                return $"{Nut_Weight}*{HangingPoint_Count}<{Weight}*{Nut_AdjustRatio}    验算不通过";


            }
        }

        /// <summary>
        /// 吊钩块调整系数
        /// </summary>
        public double Nut_AdjustRatio
        {
            set
            {
                SetValue(Nut_AdjustRatioProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Nut_AdjustRatioProperty);
            }
        }


        /// <summary>
        /// 吊钩块基础族实例
        /// </summary>
        public ElementId Nut_ElementId
        {
            set
            {
                // A null value is dropped while the current id still resolves to an element in the
                // symbol's document. Null is stored, as InvalidElementId, only when the current id
                // no longer resolves.
                if (value == null && Fs.Document.GetElement(Nut_ElementId) != null)
                {
                    return;
                }
                // Non-null ids are stored unchanged, and null becomes InvalidElementId, matching
                // the other id setters.
                SetValue(Nut_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Nut_ElementIdProperty);
            }
        }
        #endregion

        #region 吊索

        /// <summary>
        /// 吊索重量
        /// </summary>
        public double Sling_Weight
        {
            get
            {
                var her = FamilyEnt.BeamViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                if (her == null)
                {
                    return 0;
                }

                double result;
                if (double.TryParse(her.ProductInfo.ColumnValue10, out result))
                {
                    return result;
                }

                return 0;
            }
        }

        public string Sling_WeightCalc
        {
            get
            {
                if (CommonExpand.IsGreaterThan(Sling_Weight * HangingPoint_Count, Weight * Sling_AdjustRatio))
                {
                    return "验算通过";
                }
                return "验算不通过";


            }
        }

        public string Sling_WeightCalcInfo
        {
            get
            {
                if (CommonExpand.IsGreaterThan(Sling_Weight * HangingPoint_Count, Weight * Sling_AdjustRatio))
                {
                    return $"{Sling_Weight}*{HangingPoint_Count}>{Weight}*{Sling_AdjustRatio}    验算通过";
                }
                return $"{Sling_Weight}*{HangingPoint_Count}<{Weight}*{Sling_AdjustRatio}    验算不通过";


            }
        }


        /// <summary>
        /// 吊索调整系数
        /// </summary>
        public double Sling_AdjustRatio
        {
            set
            {
                SetValue(Sling_AdjustRatioProperty, value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (double)GetValue(Sling_AdjustRatioProperty);
            }
        }


        /// <summary>
        /// 吊索基础族实例
        /// </summary>
        public ElementId Sling_ElementId
        {
            set
            {
                // Applies the same null guard as Nut_ElementId: null is ignored while the current
                // sling id still resolves in the document.
                if (value == null && Fs.Document.GetElement(Sling_ElementId) != null)
                {
                    return;
                }
                // Storing the id, updating Qr and raising notifications all happen inside one
                // WantToModify call.
                WantToModify(() =>
                {
                    SetValue(Sling_ElementIdProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);

                    // Reads Sling_ElementId back, so the lookup uses the id just stored,
                    // InvalidElementId included, which matches no product.
                    var her = FamilyEnt.BeamViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);


                    if (her != null)
                    {

                        // Unlike the HangingPoint_Type setter and AdjustHoist, this copies
                        // ColumnValue6 into both Qr properties whatever the hanging point type is.
                        SetValue(BeamFamilySymbolEnt.Hoist_QrLeftProperty, Convert.ToDouble(her.ProductInfo.ColumnValue6));
                        SetValue(BeamFamilySymbolEnt.Hoist_QrRightProperty, Convert.ToDouble(her.ProductInfo.ColumnValue6));


                    }
                    // Sling_Weight and Sling_WeightCalc are computed getters with no stored value
                    // of their own, so bindings learn of the change only through these explicit
                    // notifications.
                    OnPropertyChanged("Sling_Weight");
                    OnPropertyChanged("Sling_WeightCalc");

                });


            }
            get
            {
                return (ElementId)GetValue(Sling_ElementIdProperty);
            }
        }

        #endregion

        #region 梁材质
        /// <summary>
        /// 梁混凝土材质
        /// </summary>
        public ElementId Beam_Material
        {
            set
            {
                // All material setters follow this rule: a null id is stored as
                // ElementId.InvalidElementId, and the value is passed with checkParamChanging and
                // isToLink.
                SetValue(Beam_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Beam_MaterialProperty);
            }
        }

        /// <summary>
        /// 梁腰侧筋材质
        /// </summary>
        public ElementId Rebar_Lumbar_Material
        {
            set
            {
                SetValue(Rebar_Lumbar_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Rebar_Lumbar_MaterialProperty);
            }
        }
        /// <summary>
        /// 梁底部筋材质
        /// </summary>
        public ElementId Rebar_Bottom_Material
        {
            set
            {
                SetValue(Rebar_Bottom_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Rebar_Bottom_MaterialProperty);
            }
        }

        /// <summary>
        /// 梁箍筋材质
        /// </summary>
        public ElementId Hooping_1_Material
        {
            set
            {
                SetValue(Hooping_1_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Hooping_1_MaterialProperty);
            }
        }

        /// <summary>
        /// 箍筋加密区材质
        /// </summary>
        public ElementId Hooping_2_Material
        {
            set
            {
                SetValue(Hooping_2_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Hooping_2_MaterialProperty);
            }
        }

        /// <summary>
        /// 箍筋加密区材质
        /// </summary>
        public ElementId Hooping_3_Material
        {
            set
            {
                SetValue(Hooping_3_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Hooping_3_MaterialProperty);
            }
        }

        /// <summary>
        /// 箍筋拉筋材质
        /// </summary>
        public ElementId Hooping_Wire_Material
        {
            set
            {
                SetValue(Hooping_Wire_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Hooping_Wire_MaterialProperty);
            }
        }

        /// <summary>
        /// 梁底筋箍筋外弯头材质
        /// </summary>
        public ElementId Rebar_Bottom_OutHead_Material
        {
            set
            {
                SetValue(Rebar_Bottom_OutHead_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Rebar_Bottom_OutHead_MaterialProperty);
            }
        }


        /// <summary>
        /// 梁底筋外弯头部分材质
        /// </summary>
        public ElementId Rebar_Bottom_OutRebar_Material
        {
            set
            {
                SetValue(Rebar_Bottom_OutRebar_MaterialProperty, value == null ? ElementId.InvalidElementId : value, checkParamChanging: true, isToLink: true);
            }
            get
            {
                return (ElementId)GetValue(Rebar_Bottom_OutRebar_MaterialProperty);
            }
        }

        #endregion

        #region 加筋钢筋

        /// <summary>
        /// 梁底部钢筋行初始化
        /// </summary>
        private void InitRebar_Bottom()
        {

            // StaticRowIndex is static, and each assignment comes just before one construction.
            // The rows are built while it holds "0", "1", "2" and "3" in turn, so this order must
            // be kept.
            RebarBottomRowEnt.StaticRowIndex = "0";
            Rebar_Bottom_Rows.Add(new RebarBottomRowEnt(Fs, this));
            RebarBottomRowEnt.StaticRowIndex = "1";
            Rebar_Bottom_Rows.Add(new RebarBottomRowEnt(Fs, this));
            RebarBottomRowEnt.StaticRowIndex = "2";
            Rebar_Bottom_Rows.Add(new RebarBottomRowEnt(Fs, this));
            RebarBottomRowEnt.StaticRowIndex = "3";
            Rebar_Bottom_Rows.Add(new RebarBottomRowEnt(Fs, this));

            foreach (var t in Rebar_Bottom_Rows)
            {
                // Adds a forwarding handler to the existing delegate, null or not. A row's pending
                // change is cancelled exactly when this symbol's OnParamChanging returns true.
                t.ParamChanging = (t.ParamChanging + (e =>
                {
                    e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value);

                })) as Action<ParamChangingEventArgs>;

                // Passes each row's completed change, with its refresh flag, on to this symbol's
                // OnParamChanged. Row edits therefore go through the same change handling as the
                // symbol's own properties.
                t.ParamChanged = (t.ParamChanged + (e =>
                {
                    OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
                })) as Action<ParamChangedEventArgs>;
            }
        }

        /// <summary>
        /// 初始化底部行钢筋间距
        /// </summary>
        /// <param name="row"></param>
        private void InitRebar_Bottom_Distance(RebarBottomRowEnt row)
        {
            // Nine gap properties, one between each pair of adjacent columns from 0-1 to 8-9, so a
            // row may have at most ten columns before the index goes out of range.
            var properties = new List<RevitParamProperty>
            {
                row.Rebar_Bottom_Row_Distance01Property,
                row.Rebar_Bottom_Row_Distance12Property,
                row.Rebar_Bottom_Row_Distance23Property,
                row.Rebar_Bottom_Row_Distance34Property,
                row.Rebar_Bottom_Row_Distance45Property,
                row.Rebar_Bottom_Row_Distance56Property,
                row.Rebar_Bottom_Row_Distance67Property,
                row.Rebar_Bottom_Row_Distance78Property,
                row.Rebar_Bottom_Row_Distance89Property
            };

            // This offset comes first and is subtracted from Width to form the target total.
            var distance = Rebar_Bottom_Distance_Row0ToBottom;//第一根钢筋距离梁底部距离
            // Reads the diameter of the last column's rebar, so the row needs at least one column.
            // With zero columns the index is -1 and the call throws.
            var h = Hooping_Distance_Bottom + Hooping_Diameter / 2 + row.Reber_Bottoms.ToList()[row.Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2;//底部钢筋底边到梁底的距离
            // Example: Width 300, distance 40 and h = 25 + 8/2 + 20/2 = 39 give a target total of
            // 221.
            var spacing = Width - distance - h;//间距理应为的值
            var lastSpacing = 0d;//当前已有间距
            // Sums the ColumnCount - 1 existing gaps. A one-column row sums nothing, so
            // lastSpacing stays 0.
            for (int i = 0; i < row.Rebar_Bottom_Row_ColumnCount - 1; i++)
            {
                lastSpacing += (double)row.GetValue(properties[i]);
            }
            // Gaps are rewritten only when their sum differs from the target. Gaps that already
            // add up, even unevenly, are kept.
            if (!CommonExpand.IsAlmostEqualTo(lastSpacing, spacing))
            {
                // Example: a target of 221 across 5 columns gives 4 gaps of 55.25. With one column
                // the division gives infinity, but the loop below runs zero times, so nothing is
                // written.
                var newSpacing = spacing / (row.Rebar_Bottom_Row_ColumnCount - 1);
                for (int i = 0; i < row.Rebar_Bottom_Row_ColumnCount - 1; i++)
                {
                    row.SetValue(properties[i], newSpacing);//均分布钢筋调整梁间距
                }
            }
        }

        /// <summary>
        /// 梁腰侧筋行初始化
        /// </summary>
        private void InitRebar_Lumbar()
        {
            // Same pattern as the bottom rows: the static index is set before each of the five
            // constructions, from "腰筋0" to "腰筋4", so the order matters.
            RebarLumbarRowEnt.StaticRowIndex = "腰筋0";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "腰筋1";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "腰筋2";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "腰筋3";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "腰筋4";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));


            foreach (var t in Rebar_Lumbar_Rows)
            {
                // Side-rebar rows forward their changing and changed events to this symbol exactly
                // as the bottom rows do.
                t.ParamChanging = (t.ParamChanging + (e =>
                {
                    e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value);
                }
                )) as Action<ParamChangingEventArgs>;

                t.ParamChanged = (t.ParamChanged + (e =>
                {
                    OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);

                })) as Action<ParamChangedEventArgs>;
            }

        }

        #endregion

        #region 键槽
        /// <summary>
        /// 初始化键槽
        /// </summary>
        private void InitKeySlot()
        {
            // -1 means unset, and the threshold then defaults to 650.
            if (CommonExpand.IsAlmostEqualTo(KeySlotCountJudgeValue, -1))
            {
                SetValue(KeySlotCountJudgeValueProperty, 650d);
            }


            // Example: Height 700, FloorThickness 130 and ModifyHeight 0 give 570. That is at most
            // 650, so with one left key slot and KeySlot_CD_Left 30, the flag is cleared when
            // KeySlot_CH_Left equals (570 - 30 + 17) / 2 = 278.5.
            var keySlot_H = Height - FloorThickness - ModifyHeight;
            //如果当前自定义高度小于等于判断值，且键槽数量为1，且键槽的高是考虑键槽深度的均分值，则认为用户未修改过
            if (keySlot_H < KeySlotCountJudgeValue || CommonExpand.IsAlmostEqualTo(keySlot_H, KeySlotCountJudgeValue))
            {

                // Only the left-side count and height are checked. The right side does not affect
                // the flag.
                if (KeySlot_Count_Left == 1 && CommonExpand.IsAlmostEqualTo(KeySlot_CH_Left, (keySlot_H - KeySlot_CD_Left + 17) / 2))
                {
                    keySlot_IsUserDefine = 0;
                }
            }
            //如果当前自定义高度大于判断值，且键槽数量为2，且键槽的高是考虑键槽深度的均分值，则认为用户未修改过
            if (keySlot_H > KeySlotCountJudgeValue && !CommonExpand.IsAlmostEqualTo(keySlot_H, KeySlotCountJudgeValue) && KeySlot_Count_Left == 2 && CommonExpand.IsAlmostEqualTo(KeySlot_CH_Left, (keySlot_H - KeySlot_CD_Left + 51) / 4))
            {
                // Example: a key-slot height of 750 is above 650, so with two left slots and a
                // depth of 30 the flag is cleared when KeySlot_CH_Left equals (750 - 30 + 51) / 4
                // = 192.75. When neither branch matches, keySlot_IsUserDefine keeps its previous
                // value and is never set to nonzero here.
                keySlot_IsUserDefine = 0;
            }
        }
        #endregion

        #region 箍筋
        /// <summary>
        /// 初始化箍筋
        /// </summary>
        private void InitHooping()
        {



            // Branch length type 1 is chosen for BeamType 30003, or for 30002 only when
            // TorsionType is 1. Every other combination gets 0.
            if (BeamType == 30003 || (BeamType == 30002 && TorsionType == 1))
            {
                hooping_Branch_LengthType = 1;
            }
            else
            {
                hooping_Branch_LengthType = 0;
            }
        }
        /// <summary>
        /// 调整箍筋
        /// </summary>
        private void AdjustHooping()
        {


            // Stirrup adjustment consists only of re-linking the branch length, which should see
            // the hooping_Branch_Length_Type that InitHooping set.
            LinkSetHooping_Branch_Length();
        }
        #endregion
    }
}
