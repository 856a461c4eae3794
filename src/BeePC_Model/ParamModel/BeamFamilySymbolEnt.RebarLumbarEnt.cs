/*
 * Loads, normalises and links the rebar parameters of a beam family type: the side (lumbar) bars
 * with an anchorage at each end, and the rows of bottom bars with their column spacings. Each
 * nested entity registers RevitParamProperty entries whose Revit names start with a static index
 * string. It then fills propertyValueDic from the element, or with nulls when there is no element.
 * For the side bars, Init builds the candidate anchorage list from the host's TorsionType and
 * BeamType and hands it to the two AnchorageTypeSetting objects. LinkSet then writes the chosen
 * type, modes, outstanding length and hook geometry back into the parameters, while a bottom row
 * creates ten bottom-bar entities and re-raises their change events as its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;
using static BeePC_Model.ParamModel.BeamFamilySymbolEnt;
using Newtonsoft.Json;
using static BeePC_Model.ParamModel.BeamFamilySymbolEnt.RebarLumbarEnt;
using static BeePC_Model.ParamModel.BeamFamilySymbolEnt.RebarBottomRowEnt;

namespace BeePC_Model.ParamModel {
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam, IBeam_Host {
        #region IBeePCHost_Beam

        #region 梁筋信息——腰筋

        public partial class RebarLumbarEnt : BaseElementParamEnt, IBeamRebar_Bottom_Lumbar {
            /// <summary>
            /// 腰筋00、01、02
            /// </summary>
            public static string StaticIndex {get;set;} = "腰筋00";

            /// <summary>
            /// Rebuilds the parameter table from scratch. Every Revit name is StaticIndex plus a
            /// suffix, so with the default "腰筋00" the left end type is read from "腰筋00末端类型左".
            /// StaticIndex is static and is read at the moment this runs, so it must already hold
            /// this bar's index. Changing it later does not rename the properties of an instance
            /// that already exists.
            /// </summary>
            protected override void InitPropertyValueDic(Element element) {
                // Cleared first so the Add calls in the loop below always start from an empty
                // table, even when this method runs again on the same instance.
                this.propertyValueDic.Clear();

                //参数注册
                this.Left_TypeProperty = RevitParamProperty.Register(nameof(Left_Type), typeof(int), StaticIndex + "末端类型左");
                // The four mode properties are expand parameters. They are read through
                // RevitExpand.ReadSchemaPFromElement rather than the GetParam helpers, under
                // StaticIndex plus the property name, e.g. "腰筋00LeftOutLengthMode".
                this.LeftOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(LeftOutLengthMode), StaticIndex + nameof(LeftOutLengthMode), 1);
                this.LeftHookLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(LeftHookLengthMode), StaticIndex + nameof(LeftHookLengthMode), 1);
                // Offsets are registered with bounds of -100000 to 100000. The straight hook
                // segment lengths below are registered with a lower bound of 1 instead.
                this.Left_Offset_UpProperty = RevitParamProperty.Register_Double(nameof(Left_Offset_Up), StaticIndex + "上偏移值左", -100000, 100000);
                this.Left_Offset_LeftProperty = RevitParamProperty.Register_Double(nameof(Left_Offset_Left), StaticIndex + "左偏移值左", -100000, 100000);
                this.Left_Length_HookLinerProperty = RevitParamProperty.Register_Double(nameof(Left_Length_HookLiner), StaticIndex + "弯勾平直段长度左", 1, 100000);
                // Angle and outstanding length are registered without bounds; LinkSet_Left
                // overwrites them when the end's modes are 0.
                this.Left_Angle_HookProperty = RevitParamProperty.Register(nameof(Left_Angle_Hook), typeof(double), StaticIndex + "弯勾角度左");
                this.Left_LengthProperty = RevitParamProperty.Register(nameof(Left_Length), typeof(double), StaticIndex + "突出长度左");

                this.Right_TypeProperty = RevitParamProperty.Register(nameof(Right_Type), typeof(int), StaticIndex + "末端类型右");
                this.RightOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(RightOutLengthMode), StaticIndex + nameof(RightOutLengthMode), 1);
                this.RightHookLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(RightHookLengthMode), StaticIndex + nameof(RightHookLengthMode), 1);
                this.Right_Offset_UpProperty = RevitParamProperty.Register_Double(nameof(Right_Offset_Up), StaticIndex + "上偏移值右", -100000, 100000);
                this.Right_Offset_LeftProperty = RevitParamProperty.Register_Double(nameof(Right_Offset_Left), StaticIndex + "左偏移值右", -100000, 100000);
                this.Right_Length_HookLinerProperty = RevitParamProperty.Register_Double(nameof(Right_Length_HookLiner), StaticIndex + "弯勾平直段长度右", 1, 100000);
                this.Right_Angle_HookProperty = RevitParamProperty.Register(nameof(Right_Angle_Hook), typeof(double), StaticIndex + "弯勾角度右");
                this.Right_LengthProperty = RevitParamProperty.Register(nameof(Right_Length), typeof(double), StaticIndex + "突出长度右");

                // One diameter serves both ends and feeds every derived length in LinkSet_Left,
                // LinkSet_Right and LinkSetOutLength_ByDiameter.
                this.DiameterProperty = RevitParamProperty.Register(nameof(Diameter), typeof(double), StaticIndex + "钢筋直径");


                // All seventeen registered properties are loaded in one pass; the order of this
                // list only decides the order in which entries are added to the table.
                foreach (var property in new List<RevitParamProperty> {
                LeftOutLengthModeProperty ,
                LeftHookLengthModeProperty,
                Left_Offset_UpProperty,
                Left_Offset_LeftProperty,
                Left_Length_HookLinerProperty,
                Left_Angle_HookProperty,
                Left_LengthProperty,
                Left_TypeProperty,

                RightOutLengthModeProperty ,
                RightHookLengthModeProperty,
                Right_Offset_UpProperty,
                Right_Offset_LeftProperty,
                Right_Length_HookLinerProperty,
                Right_Angle_HookProperty,
                Right_LengthProperty,
                Right_TypeProperty,

                DiameterProperty
                }) {
                    object value = null;
                    // Without an element every entry is still added, holding null, so the table
                    // has the same keys whether or not an element was given.
                    if (element == null) {
                        value = null;
                    } else {
                        // Expand values come back as text. An empty or null result falls back to
                        // the property's registered default, cast to its type. Otherwise the text
                        // is parsed, so non-numeric text makes int.Parse or double.Parse throw.
                        if (property.IsExpandParam) {
                            var result = RevitExpand.ReadSchemaPFromElement(element, property.RevitParamName);
                            if (string.IsNullOrEmpty(result)) {
                                if (property.ValueType == typeof(int)) {
                                    value = (int)property.DefaultValue;
                                } else if (property.ValueType == typeof(double)) {
                                    value = (double)property.DefaultValue;
                                } else if (property.ValueType == typeof(string)) {
                                    value = (string)property.DefaultValue;
                                }
                            } else {
                                if (property.ValueType == typeof(int)) {
                                    value = int.Parse(result);
                                } else if (property.ValueType == typeof(double)) {
                                    value = double.Parse(result);
                                } else if (property.ValueType == typeof(string)) {
                                    value = result;
                                }
                            }
                        } else if (property.ValueType == typeof(bool)) {
                            value = GetParamBool(element, property);
                        } else if (property.ValueType == typeof(int)) {
                            value = GetParamInt(element, property);
                        } else if (property.ValueType == typeof(double)) {
                            value = GetParamDouble(element, property);
                        } else if (property.ValueType == typeof(string)) {
                            value = GetParamString(element, property);
                        } else if (property.ValueType == typeof(ElementId)) {
                            value = GetParamElementId(element, property);
                        } else if (property.ValueType == typeof(Element)) {
                            value = GetParamElement(element, property);
                        }
                    }
                    // Each value is wrapped in a RevitParamValue keyed by its property, which is
                    // the table GetValue and SetValue work against.
                    this.propertyValueDic.Add(property, new RevitParamValue(value));
                }

                // A stored mode of -1 is replaced by 1 before Init hands the modes to the
                // settings, e.g. schema text "-1" ends up as 1. LinkSet only computes lengths for
                // a mode of 0. These corrections are written with both SetValue flags false.
                if (LeftOutLengthMode == -1) {
                    this.SetValue(LeftOutLengthModeProperty, 1, false, false);
                }
                if (RightOutLengthMode == -1) {
                    this.SetValue(RightOutLengthModeProperty, 1, false, false);
                }
                if (LeftHookLengthMode == -1) {
                    this.SetValue(LeftHookLengthModeProperty, 1, false, false);
                }
                if (RightHookLengthMode == -1) {
                    this.SetValue(RightHookLengthModeProperty, 1, false, false);
                }
                // The rebar kind follows from the index string. The default "腰筋00", or any index
                // containing "腰筋0", gives YG1, while e.g. "腰筋10" gives Lumbar. Init chooses its
                // candidate lists from this value.
                if (StaticIndex.Contains("腰筋0")) {
                    this.BeamRebarType = BeamRebarTypeENUM.YG1;
                } else {
                    this.BeamRebarType = BeamRebarTypeENUM.Lumbar;
                }
            }

            /// <summary>
            /// Prepares both end settings from the current parameter values. The current selection
            /// is the first host anchorage whose AnchorageType, cast to int, equals Left_Type or
            /// Right_Type, or null if none matches. isInit chooses AnchorageTypeSetting.Init, used
            /// by Adjust, or Restore, used by Update. A BeamRebarType other than YG1 or Lumbar only
            /// gets the settings created.
            /// </summary>
            private void Init(bool isInit = true) {
                // Settings are created once and reused, so later calls only re-initialise or
                // restore the same two objects.
                if (Left_AnchorageTypeSetting == null) {
                    Left_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }
                if (Right_AnchorageTypeSetting == null) {
                    Right_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }

                if (BeamRebarType == BeamRebarTypeENUM.YG1) {
                    // Selections are looked up in the host's full AnchorageTypeEnts, not in the
                    // filtered candidate list built below.
                    var left = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (int)p.AnchorageType == Left_Type);
                    var right = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (int)p.AnchorageType == Right_Type);

                    // One filtered list serves both ends: the right setting receives exactly the
                    // same candidates as the left.
                    List<AnchorageTypeEnt> leftAnchorageEnts = null;
                    // Only the host's TorsionType and BeamType codes decide the list. This case
                    // offers Direct, Hook90, Hook90Down and AnchorHead; the next offers only
                    // Direct and Hook90.
                    if (FamilySymbolEnt.TorsionType == 1 && FamilySymbolEnt.BeamType == 30003) {//梁侧面筋  抗扭，梁配筋生成抗扭筋+侧面筋
                        leftAnchorageEnts = FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.Direct || p.AnchorageType == AnchorageTypeENUM.Hook90 || p.AnchorageType == AnchorageTypeENUM.Hook90Down || p.AnchorageType == AnchorageTypeENUM.AnchorHead).ToList();
                    } else if (FamilySymbolEnt.TorsionType == 1 && FamilySymbolEnt.BeamType == 30002) {//抗扭  梁配筋生成抗扭筋+侧面筋
                        leftAnchorageEnts = FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.Direct || p.AnchorageType == AnchorageTypeENUM.Hook90).ToList();
                    } else {
                        // Outside the two torsion cases, YG1 bars are offered a straight end or no
                        // anchorage (Null).
                        leftAnchorageEnts = FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.Direct || p.AnchorageType == AnchorageTypeENUM.Null).ToList();
                    }
                    // Both ends are handled the same way in one call, so their settings reflect
                    // the same parameter snapshot read in InitPropertyValueDic.
                    if (isInit) {
                        this.Left_AnchorageTypeSetting.Init(leftAnchorageEnts, left, LeftOutLengthMode, LeftHookLengthMode);
                        this.Right_AnchorageTypeSetting.Init(leftAnchorageEnts, right, RightOutLengthMode, RightHookLengthMode);
                    } else {
                        this.Left_AnchorageTypeSetting.Restore(leftAnchorageEnts, left, LeftOutLengthMode, LeftHookLengthMode);
                        this.Right_AnchorageTypeSetting.Restore(leftAnchorageEnts, right, RightOutLengthMode, RightHookLengthMode);
                    }
                } else if (BeamRebarType == BeamRebarTypeENUM.Lumbar) {
                    var leftLumbarAnchorageEnt = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (int)p.AnchorageType == Left_Type);
                    var rightLumbarAnchorageEnt = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (int)p.AnchorageType == this.Right_Type);

                    // Lumbar bars use the same lookup, but with narrower lists than YG1.
                    // Hook90Down is not offered in the first torsion case, and only Direct is
                    // offered outside the torsion cases.
                    List<AnchorageTypeEnt> leftAnchorageEnts = null;
                    if (FamilySymbolEnt.TorsionType == 1 && FamilySymbolEnt.BeamType == 30003) {//抗扭
                        leftAnchorageEnts = FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.Direct || p.AnchorageType == AnchorageTypeENUM.Hook90 || p.AnchorageType == AnchorageTypeENUM.AnchorHead).ToList();
                    } else if (FamilySymbolEnt.TorsionType == 1 && FamilySymbolEnt.BeamType == 30002) {
                        leftAnchorageEnts = FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.Direct || p.AnchorageType == AnchorageTypeENUM.Hook90).ToList();
                    } else {
                        leftAnchorageEnts = FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.Direct).ToList();
                    }
                    // As for YG1, the same candidate list goes to both ends, paired with each
                    // end's own selection and modes.
                    if (isInit) {
                        this.Left_AnchorageTypeSetting.Init(leftAnchorageEnts, leftLumbarAnchorageEnt, LeftOutLengthMode, LeftHookLengthMode);
                        this.Right_AnchorageTypeSetting.Init(leftAnchorageEnts, rightLumbarAnchorageEnt, RightOutLengthMode, RightHookLengthMode);
                    } else {
                        this.Left_AnchorageTypeSetting.Restore(leftAnchorageEnts, leftLumbarAnchorageEnt, LeftOutLengthMode, LeftHookLengthMode);
                        this.Right_AnchorageTypeSetting.Restore(leftAnchorageEnts, rightLumbarAnchorageEnt, RightOutLengthMode, RightHookLengthMode);
                    }
                }
            }

            /// <summary>
            /// 根据长度调整锚固类型
            /// </summary>
            public void Adjust() {
                // Init must run first so the settings exist and hold fresh candidates and
                // selections. LinkSet then reads those selections, so reversing the order would
                // write from stale settings, or from none on a first call.
                this.Init();
                LinkSet();
            }

            public void Update() {
                // Restores the settings from the stored parameters without calling LinkSet, so no
                // parameter values are rewritten.
                this.Init(false);
            }

            /// <summary>
            /// Mirrors the left end onto the right. The right setting takes the left's selected
            /// anchorage and modes, then each right parameter gets its left counterpart's value.
            /// Values are copied rather than recomputed, and Diameter is left as it is because both
            /// ends share it.
            /// </summary>
            public void LinkSetSymmetry() {
                this.Right_AnchorageTypeSetting.SetValue(Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected, Left_AnchorageTypeSetting.OutLengthMode, Left_AnchorageTypeSetting.HookLengthMode);
                // The setting above was updated directly, and these writes bring the right
                // parameters into line with it, all with both flags false.
                this.SetValue(Right_TypeProperty, Left_Type, false, false);
                this.SetValue(RightOutLengthModeProperty, LeftOutLengthMode, false, false);
                this.SetValue(RightHookLengthModeProperty, LeftHookLengthMode, false, false);
                this.SetValue(Right_Angle_HookProperty, Left_Angle_Hook, false, false);
                this.SetValue(Right_LengthProperty, Left_Length, false, false);
                this.SetValue(Right_Length_HookLinerProperty, Left_Length_HookLiner, false, false);
                this.SetValue(Right_Offset_LeftProperty, Left_Offset_Left, false, false);
                this.SetValue(Right_Offset_UpProperty, Left_Offset_Up, false, false);
            }

            /// <summary>
            /// Left is written before right. The two halves share no state besides Diameter and the
            /// host's Rebar_Lumbar_Level and Anti values.
            /// </summary>
            public void LinkSet() {
                this.LinkSet_Left();
                this.LinkSet_Right();
            }

            /// <summary>
            /// Pushes the left setting into the parameters. Type and modes are written first
            /// because the hook branch below reads Left_Type back from the table.
            /// AnchorageTypeEnt_Selected must be set, or reading its AnchorageType throws a
            /// NullReferenceException.
            /// </summary>
            public void LinkSet_Left() {
                this.SetValue(Left_TypeProperty, (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType, false, false);
                this.SetValue(LeftOutLengthModeProperty, Left_AnchorageTypeSetting.OutLengthMode, false, false);
                this.SetValue(LeftHookLengthModeProperty, Left_AnchorageTypeSetting.HookLengthMode, false, false);
                //末端与外露长
                if (Left_AnchorageTypeSetting.OutLengthMode == 0) {
                    // Worked example: with Diameter 20 and a selected anchorage whose value is 4
                    // or more, axiLength is 60. If GetLength_Lumbar returns 300, the stored
                    // Left_Length is 240; for values below 4 the full 300 is stored. When
                    // OutLengthMode is not 0, the existing length is kept.
                    double axiLength = (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? 3 * Diameter : 0;//标注点到末梢长度
                    this.SetValue(Left_LengthProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - axiLength, false, true);
                }
                //弯勾设置
                if (Left_Type == 4) {
                    this.SetValue(Left_Angle_HookProperty, 90d, false, true);
                    if (Left_AnchorageTypeSetting.HookLengthMode == 0) {
                        this.SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                } else if (Left_Type == 5) {
                    this.SetValue(Left_Angle_HookProperty, 135d, false, true);
                    if (Left_AnchorageTypeSetting.HookLengthMode == 0) {
                        this.SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                } else if (Left_Type == 6) {
                    this.SetValue(Left_Angle_HookProperty, -90d, false, true);
                    if (Left_AnchorageTypeSetting.HookLengthMode == 0) {
                        this.SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                } else {
                    this.SetValue(Left_Angle_HookProperty, 0d, false, true);
                }
            }

            /// <summary>
            /// Same steps as LinkSet_Left, applied to the right setting and right properties; both
            /// ends take Diameter, Rebar_Lumbar_Level and Anti from the same sources.
            /// </summary>
            public void LinkSet_Right() {
                this.SetValue(Right_TypeProperty, (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType, false, false);
                this.SetValue(RightOutLengthModeProperty, Right_AnchorageTypeSetting.OutLengthMode, false, false);
                this.SetValue(RightHookLengthModeProperty, Right_AnchorageTypeSetting.HookLengthMode, false, false);
                //末端与外露长
                if (Right_AnchorageTypeSetting.OutLengthMode == 0) {
                    // The 3 × Diameter deduction applies to anchorage values 4 and above, exactly
                    // as on the left.
                    double axiLength = (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? 3 * Diameter : 0;//标注点到末梢长度
                    this.SetValue(Right_LengthProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - axiLength, false, true);
                }
                //弯勾设置
                if (Right_Type == 4) {
                    this.SetValue(Right_Angle_HookProperty, 90d, false, true);
                    if (Right_AnchorageTypeSetting.HookLengthMode == 0) {
                        this.SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                } else if (Right_Type == 5) {
                    this.SetValue(Right_Angle_HookProperty, 135d, false, true);
                    if (Right_AnchorageTypeSetting.HookLengthMode == 0) {
                        this.SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                } else if (Right_Type == 6) {
                    this.SetValue(Right_Angle_HookProperty, -90d, false, true);
                    if (Right_AnchorageTypeSetting.HookLengthMode == 0) {
                        this.SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                } else {
                    this.SetValue(Right_Angle_HookProperty, 0d, false, true);
                }
            }

            /// <summary>
            /// 根据钢筋直径重新设置外露长度与弯钩长度
            /// </summary>
            public void LinkSetOutLength_ByDiameter() {
                //末端与外露长
                if (Left_AnchorageTypeSetting.OutLengthMode == 0) {
                    // Recomputes only the automatic lengths after a diameter change, leaving
                    // types, modes and angles alone. Unlike LinkSet_Left, the hook segment is
                    // recomputed whenever the hook mode is 0, whatever the end type. Both settings
                    // need a selected anchorage, so Adjust or Init must have run.
                    double axiLength = (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? 3 * Diameter : 0;//标注点到末梢长度
                    SetValue(Left_LengthProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - axiLength, false, true);
                }
                if (Left_AnchorageTypeSetting.HookLengthMode == 0) {
                    this.SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                if (Right_AnchorageTypeSetting.OutLengthMode == 0) {
                    // E.g. going from Diameter 16 to 20 on an end whose anchorage value is 4 or
                    // more raises the deduction from 48 to 60. That deduction is then subtracted
                    // from the new GetLength_Lumbar result.
                    double axiLength = (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? 3 * Diameter : 0;//标注点到末梢长度
                    SetValue(Right_LengthProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - axiLength, false, true);
                }
                if (Right_AnchorageTypeSetting.HookLengthMode == 0) {
                    this.SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
            }

        }
        #endregion

        #region 梁筋信息——底筋行
        /// <summary>
        /// 梁底筋信息
        /// </summary>
        public class RebarBottomRowEnt : BaseElementParamEnt {
            /// <summary>
            /// Row prefix for the Revit names of this row and of its ten bars. It must be set
            /// before a row is built, since both the constructor and InitPropertyValueDic read it.
            /// </summary>
            public static string StaticRowIndex = "0";

            /// <summary>
            /// Assigned in the constructor only after base(element) has returned, so anything run
            /// from the base constructor sees it as null.
            /// </summary>
            public BeamFamilySymbolEnt FamilySymbolEnt { get; set; }

            /// <summary>
            /// @@>0、1、2——某行之间梁底筋列数
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_ColumnCountProperty { get; set; }
            /// <summary>
            /// 某行之间梁底筋列数
            /// </summary>
            public int Rebar_Bottom_Row_ColumnCount {
                // The getter unboxes the stored object to int, so an entry left null because there
                // was no element makes it throw. The setter passes true for both flags.
                get { return (int)this.GetValue(this.Rebar_Bottom_Row_ColumnCountProperty); }
                set { this.SetValue(Rebar_Bottom_Row_ColumnCountProperty, value, true, true); }
            }


            /// <summary>
            ///@@>0、1、2——某行距梁左边第一列梁底筋的距离
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance01Property { get; set; }
            /// <summary>
            /// 某行距梁左边第一列梁底筋的距离
            /// </summary>
            public double Rebar_Bottom_Row_Distance01 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance01Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance01Property, value, true, true); }
            }




            //列与列间距
            /// <summary>
            /// @@>0、1、2、3——第几行第一到第二列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance12Property { get; set; }
            /// <summary>
            /// 第几行第一到第二列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance12 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance12Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance12Property, value, true, true); }
            }

            /// <summary>
            /// @@>0、1、2、3——第几行第二到第三列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance23Property { get; set; }
            /// <summary>
            /// 第几行第二到第三列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance23 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance23Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance23Property, value, true, true); }
            }

            /// <summary>
            /// @@>0、1、2、3——第几行第三到第四列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance34Property { get; set; }
            /// <summary>
            /// 第几行第三到第四列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance34 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance34Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance34Property, value, true, true); }
            }

            /// <summary>
            /// @@>0、1、2、3——第几行第四到第五列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance45Property { get; set; }
            /// <summary>
            /// 第几行第四到第五列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance45 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance45Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance45Property, value, true, true); }
            }

            /// <summary>
            /// @@>0、1、2、3——第几行第五到第六列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance56Property { get; set; }
            /// <summary>
            /// 第几行第五到第六列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance56 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance56Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance56Property, value, true, true); }
            }

            /// <summary>
            /// @@>0、1、2、3——第几行第六到第七列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance67Property { get; set; }
            /// <summary>
            /// 第几行第六到第七列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance67 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance67Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance67Property, value, true, true); }
            }

            /// <summary>
            /// @@>0、1、2、3——第几行第七到第八列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance78Property { get; set; }
            /// <summary>
            /// 第几行第七到第八列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance78 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance78Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance78Property, value, true, true); }
            }

            /// <summary>
            /// @@>0、1、2、3——第几行第八到第九列梁底筋间距
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance89Property { get; set; }
            /// <summary>
            /// 第几行第八到第九列梁底筋间距
            /// </summary>
            public double Rebar_Bottom_Row_Distance89 {
                get { return (double)this.GetValue(this.Rebar_Bottom_Row_Distance89Property); }
                set { this.SetValue(Rebar_Bottom_Row_Distance89Property, value, true, true); }
            }

            /// <summary>
            /// Filled by the constructor with ten bars, at positions 0 to 9 in creation order.
            /// </summary>
            public List<RebarBottomEnt> Reber_Bottoms { get; set; } = new List<RebarBottomEnt>();

            /// <summary>
            /// Each bar's index is the row prefix plus the column digit, e.g. row "1" gives "10" to
            /// "19". The static RebarBottomEnt.StaticIndex is overwritten on each pass, so after
            /// construction it holds the last bar's index.
            /// </summary>
            public RebarBottomRowEnt(Element element, BeamFamilySymbolEnt familySymbolEnt) : base(element) {
                this.FamilySymbolEnt = familySymbolEnt;
                for (int i = 0; i < 10; i++) {
                    RebarBottomEnt.StaticIndex = StaticRowIndex + i;
                    Reber_Bottoms.Add(new RebarBottomEnt(element, this.FamilySymbolEnt, this));
                    // Bar changes are re-raised as changes of this row with the same source,
                    // property, value and refresh flag, so one listener on the row hears all ten
                    // bars.
                    Reber_Bottoms.Last().ParamChanged += e => this.OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
                    // A bar's pending change is cancelled when the row's OnParamChanging returns
                    // true, so row-level handling can veto edits to a single bar.
                    Reber_Bottoms.Last().ParamChanging += e => e.Cancel = this.OnParamChanging(e.Source, e.RevitParamProperty, e.Value);
                }
            }

            /// <summary>
            /// Names follow StaticRowIndex, e.g. row "0" reads "0底筋列数" and "0底筋间距12". There is no
            /// expand branch here, so every value comes from the typed readers, or is null when
            /// there is no element.
            /// </summary>
            protected override void InitPropertyValueDic(Element element) {
                this.propertyValueDic.Clear();

                //参数注册
                this.Rebar_Bottom_Row_ColumnCountProperty = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_ColumnCount), typeof(int), StaticRowIndex + "底筋列数");
                this.Rebar_Bottom_Row_Distance01Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance01), typeof(double), StaticRowIndex + "底筋间距01");
                this.Rebar_Bottom_Row_Distance12Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance12), typeof(double), StaticRowIndex + "底筋间距12");
                this.Rebar_Bottom_Row_Distance23Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance23), typeof(double), StaticRowIndex + "底筋间距23");
                this.Rebar_Bottom_Row_Distance34Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance34), typeof(double), StaticRowIndex + "底筋间距34");
                this.Rebar_Bottom_Row_Distance45Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance45), typeof(double), StaticRowIndex + "底筋间距45");
                this.Rebar_Bottom_Row_Distance56Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance56), typeof(double), StaticRowIndex + "底筋间距56");
                this.Rebar_Bottom_Row_Distance67Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance67), typeof(double), StaticRowIndex + "底筋间距67");
                this.Rebar_Bottom_Row_Distance78Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance78), typeof(double), StaticRowIndex + "底筋间距78");
                this.Rebar_Bottom_Row_Distance89Property = RevitParamProperty.Register(nameof(Rebar_Bottom_Row_Distance89), typeof(double), StaticRowIndex + "底筋间距89");

                // Column count is loaded last; the order only affects insertion into the table,
                // not the values read.
                foreach (var property in new List<RevitParamProperty> {
                Rebar_Bottom_Row_Distance01Property,
                Rebar_Bottom_Row_Distance12Property,
                Rebar_Bottom_Row_Distance23Property,
                Rebar_Bottom_Row_Distance34Property,
                Rebar_Bottom_Row_Distance45Property,
                Rebar_Bottom_Row_Distance56Property,
                Rebar_Bottom_Row_Distance67Property,
                Rebar_Bottom_Row_Distance78Property,
                Rebar_Bottom_Row_Distance89Property,
                Rebar_Bottom_Row_ColumnCountProperty}) {
                    object value = null;
                    if (element == null) {
                        value = null;
                    } else {
                        if (property.ValueType == typeof(bool)) {
                            value = GetParamBool(element, property);
                        } else if (property.ValueType == typeof(int)) {
                            value = GetParamInt(element, property);
                        } else if (property.ValueType == typeof(double)) {
                            value = GetParamDouble(element, property);
                        } else if (property.ValueType == typeof(string)) {
                            value = GetParamString(element, property);
                        } else if (property.ValueType == typeof(ElementId)) {
                            value = GetParamElementId(element, property);
                        } else if (property.ValueType == typeof(Element)) {
                            value = GetParamElement(element, property);
                        }
                    }
                    this.propertyValueDic.Add(property, new RevitParamValue(value));
                }
            }

            /// <summary>
            /// Performs the same forwarding as the ParamChanged lambda attached in the constructor.
            /// </summary>
            private void Rebar_Bottom_ParamChanged(ParamChangedEventArgs e) {
                this.OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
            }
        }

        #endregion

        #region 梁筋信息——底筋
        /// <summary>
        /// 梁底筋
        /// </summary>
        public partial class RebarBottomEnt : BaseElementParamEnt, IBeamRebar_Bottom_Lumbar {
            public string Index { get; set; }

            /// <summary>
            /// 钢筋类型：底筋
            /// </summary>
            public BeamRebarTypeENUM BeamRebarType {
                // Fixed value: every RebarBottomEnt reports Bottom, unlike the side bars, whose
                // kind is taken from StaticIndex.
                get { return BeamRebarTypeENUM.Bottom; }
            }

            /// <summary>
            /// Typed as the IBeam_Host interface, so only interface members are reachable through
            /// it.
            /// </summary>
            public IBeam_Host FamilySymbolEnt { get; set; }

            /// <summary>
            /// 所在底筋行
            /// </summary>
            public RebarBottomRowEnt RebarBottomRowEnt { get; set; }

            /// <summary>
            /// The private setter means the setting can only be assigned from within the class.
            /// </summary>
            public AnchorageTypeSetting Left_AnchorageTypeSetting { get; private set; }

            /// <summary>
            /// 左侧外露设置方式
            /// </summary>
            public RevitParamProperty LeftOutLengthModeProperty { get; private set; }
            /// <summary>
            /// 左侧外露设置方式
            /// </summary>
            public int LeftOutLengthMode {
                // Unboxes the stored object to int, so a null entry makes the getter throw. Writes
                // go through SetValue with both flags true.
                get { return (int)this.GetValue(this.LeftOutLengthModeProperty); }
                set { this.SetValue(LeftOutLengthModeProperty, value, true, true); }
            }

            /// <summary>
            /// 左侧弯折设置方式
            /// </summary>
            public RevitParamProperty LeftHookLengthModeProperty { get; private set; }
            /// <summary>
            /// 左侧弯折设置方式
            /// </summary>
            public int LeftHookLengthMode {
                get { return (int)this.GetValue(this.LeftHookLengthModeProperty); }
                set { this.SetValue(LeftHookLengthModeProperty, value, true, true); }
            }

            /// <summary>
            /// 端部类型左
            /// </summary>
            public RevitParamProperty Left_TypeProperty { get; private set; }
            /// <summary>
            /// 端部类型左
            /// </summary>
            public int Left_Type {
                // Stored as an int, with the same unboxing rule as the mode getters above.
                get { return (int)this.GetValue(this.Left_TypeProperty); }
                set { this.SetValue(Left_TypeProperty, value, true, true); }
            }

            /// <summary>
            /// 上偏移值左
            /// </summary>
            public RevitParamProperty Left_Offset_UpProperty { get; private set; }
            /// <summary>
            /// 上偏移值左
            /// </summary>
            public double Left_Offset_Up {
                // A double unbox: a null entry throws here just as it does in the int getters.
                get { return (double)this.GetValue(this.Left_Offset_UpProperty); }
                set { this.SetValue(Left_Offset_UpProperty, value, true, true); }
            }
        }
        #endregion
        #endregion
    }
}
