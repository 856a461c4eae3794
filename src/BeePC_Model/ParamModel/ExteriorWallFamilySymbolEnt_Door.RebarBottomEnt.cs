/*
 * Models the bottom rebar of an exterior wall door host as a set of Revit parameters, one group
 * per bar end, and keeps those parameters consistent with a chosen anchorage type.
 * InitPropertyValueDic registers every parameter under a name prefixed by the shared StaticIndex.
 * It then fills propertyValueDic from the element's parameters, from schema text read by
 * RevitExpand, or with null. The typed properties read and write through GetValue and SetValue.
 * Init builds the two AnchorageTypeSetting objects from the host's anchorage list and the stored
 * end types, and the LinkSet methods write the chosen settings back into the length, hook angle
 * and hook straight-length parameters. RebarCompareX orders rebar children by the X of their
 * line's first point, within a tolerance.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using static BeePC_Model.ParamModel.BeamFamilySymbolEnt;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region 底筋

        /// <summary>
        /// 底筋工程实例排
        /// </summary>
        public partial class RebarBottomEnt : BaseElementParamEnt, IBeamRebar_Bottom_Lumbar
        {
            /// <summary>
            /// Shared by every instance. InitPropertyValueDic prepends it to each Revit parameter
            /// name, so with the default "00" the left end type is looked up as "00底筋末端类型左".
            /// Changing it affects every instance whose dictionary is built afterwards.
            /// </summary>
            public static string StaticIndex { get; set; } = "00";

            #region 左侧配置

            /// <summary>
            /// 左侧长度调整模式：0 长度 1 参数
            /// </summary>
            public int LeftOutLengthMode
            { get => GetValue<int>(LeftOutLengthModeProperty); set => SetValue(LeftOutLengthModeProperty, value); }

            /// <summary>
            /// 左侧弯钩类型
            /// </summary>
            public RevitParamProperty Left_TypeProperty { get; private set; }

            /// <summary>
            /// 左侧弯钩类型
            /// </summary>
            public int Left_Type
            { get => GetValue<int>(Left_TypeProperty); set => SetValue(Left_TypeProperty, value); }

            /// <summary>
            /// 左侧偏移值 上
            /// </summary>
            public RevitParamProperty Left_Offset_UpProperty { get; private set; }

            /// <summary>
            /// 左侧偏移值 上
            /// </summary>
            public double Left_Offset_Up
            { get => GetValue<double>(Left_Offset_UpProperty); set => SetValue(Left_Offset_UpProperty, value); }

            /// <summary>
            /// 左侧偏移值 左
            /// </summary>
            public RevitParamProperty Left_Offset_LeftProperty { get; set; }

            /// <summary>
            /// 左侧偏移值 左
            /// </summary>
            public double Left_Offset_Left
            { get => GetValue<double>(Left_Offset_LeftProperty); set => SetValue(Left_Offset_LeftProperty, value); }

            /// <summary>
            /// 弯勾平直段长度 左
            /// </summary>
            public RevitParamProperty Left_Length_HookLinerProperty { get; set; }

            /// <summary>
            /// 弯勾平直段长度 左
            /// </summary>
            public double Left_Length_HookLiner
            { get => GetValue<double>(Left_Length_HookLinerProperty); set => SetValue(Left_Length_HookLinerProperty, value); }

            /// <summary>
            /// 弯钩角度 左
            /// </summary>
            public RevitParamProperty Left_Angle_HookProperty { get; set; }

            /// <summary>
            /// 弯钩角度 左
            /// </summary>
            public double Left_Angle_Hook
            { get => GetValue<double>(Left_Angle_HookProperty); set => SetValue(Left_Angle_HookProperty, value); }

            /// <summary>
            /// 左侧长度参数
            /// </summary>
            public RevitParamProperty Left_LengthProperty { get; set; }

            /// <summary>
            /// 左侧长度
            /// </summary>
            public double Left_Length
            {
                // Returns the stored value as it is. No 3 * Diameter is added back, so the getter
                // gives exactly what the setter stored.
                get => GetValue<double>(Left_LengthProperty);
                // When Left_Type is 4 or higher, 3 * Diameter is subtracted before storing: with
                // Diameter 20 and Left_Type 5, assigning 500 stores 440. LinkSet_Left and
                // LinkSetOutLength_ByDiameter write Left_LengthProperty directly and do their own
                // subtraction, so the deduction is not applied twice.
                set => SetValue(Left_LengthProperty, Left_Type >= 4 ? value - 3 * Diameter : value);
            }

            /// <summary>
            /// Created by Init when null, then re-initialised or restored in place. LinkSet_Right,
            /// LinkSetSymmetry and LinkSetOutLength_ByDiameter read its AnchorageTypeEnt_Selected
            /// and OutLengthMode.
            /// </summary>
            public AnchorageTypeSetting Right_AnchorageTypeSetting { get; private set; }

            /// <summary>
            /// 右侧长度调整模式：0 长度 1 参数
            /// </summary>
            public RevitParamProperty RightOutLengthModeProperty { get; private set; }

            /// <summary>
            /// 右侧长度调整模式：0 长度 1 参数
            /// </summary>
            public int RightOutLengthMode
            { get => GetValue<int>(RightOutLengthModeProperty); set => SetValue(RightOutLengthModeProperty, value); }

            /// <summary>
            /// 右侧弯钩类型
            /// </summary>
            public RevitParamProperty Right_TypeProperty { get; private set; }

            /// <summary>
            /// 右侧弯钩类型
            /// </summary>
            public int Right_Type
            { get => GetValue<int>(Right_TypeProperty); set => SetValue(Right_TypeProperty, value); }

            /// <summary>
            /// 右侧偏移值 上
            /// </summary>
            public RevitParamProperty Right_Offset_UpProperty { get; set; }

            /// <summary>
            /// 右侧偏移值 上
            /// </summary>
            public double Right_Offset_Up
            { get => GetValue<double>(Right_Offset_UpProperty); set => SetValue(Right_Offset_UpProperty, value); }

            /// <summary>
            /// 右侧偏移值 左
            /// </summary>
            public RevitParamProperty Right_Offset_LeftProperty { get; set; }

            /// <summary>
            /// 右侧偏移值 左
            /// </summary>
            public double Right_Offset_Left
            { get => GetValue<double>(Right_Offset_LeftProperty); set => SetValue(Right_Offset_LeftProperty, value); }

            /// <summary>
            /// 弯勾平直段长度 右
            /// </summary>
            public RevitParamProperty Right_Length_HookLinerProperty { get; set; }

            /// <summary>
            /// 弯勾平直段长度 右
            /// </summary>
            public double Right_Length_HookLiner
            { get => GetValue<double>(Right_Length_HookLinerProperty); set => SetValue(Right_Length_HookLinerProperty, value); }

            /// <summary>
            /// 弯钩角度 右
            /// </summary>
            public RevitParamProperty Right_Angle_HookProperty { get; set; }

            /// <summary>
            /// 弯钩角度 右
            /// </summary>
            public double Right_Angle_Hook
            { get => GetValue<double>(Right_Angle_HookProperty); set => SetValue(Right_Angle_HookProperty, value); }

            /// <summary>
            /// 右侧长度参数
            /// </summary>
            public RevitParamProperty Right_LengthProperty { get; set; }

            /// <summary>
            /// 右侧长度
            /// </summary>
            public double Right_Length
            {
                // Returns the stored value unchanged, just as Left_Length does.
                get => GetValue<double>(Right_LengthProperty);
                // Same rule as the left side, keyed on Right_Type: with Diameter 16 and Right_Type
                // 4, assigning 300 stores 252.
                set => SetValue(Right_LengthProperty, Right_Type >= 4 ? value - 3 * Diameter : value);
            }

            #endregion

            /// <summary>
            /// 左侧弯勾长度调整模式 目前不用
            /// </summary>
            public int LeftHookLengthMode { get; set; }

            /// <summary>
            /// 右侧弯勾长度调整模式 目前不用
            /// </summary>
            public int RightHookLengthMode { get; set; }

            /// <summary>
            /// Registered in InitPropertyValueDic with the bounds 1 and 100000.
            /// </summary>
            public RevitParamProperty DiameterProperty { get; set; }

            /// <summary>
            /// Both length setters read this value at the moment of assignment, so a later change
            /// of diameter does not revise lengths already stored. LinkSetOutLength_ByDiameter
            /// recomputes them.
            /// </summary>
            public double Diameter
            { get => GetValue<double>(DiameterProperty); set => SetValue(DiameterProperty, value); }

            /// <summary>
            /// Ties the bar to its host symbol and row, then prepares both end anchorage settings.
            /// </summary>
            public RebarBottomEnt(Element element, IBeam_Host familySymbolEnt, RebarBottomRowEnt rebarBottomRowEnt) : base(element)
            {
                // Must be assigned before Init, which reads FamilySymbolEnt.AnchorageTypeEnts. The
                // LinkSet methods also read Rebar_Bottom_Level and Anti from it.
                this.FamilySymbolEnt = familySymbolEnt;
                this.RebarBottomRowEnt = rebarBottomRowEnt;

                // Init(true) creates both anchorage settings and initialises them from the stored
                // end types rather than restoring them.
                Init(true);
            }

            /// <summary>
            /// Rebuilds propertyValueDic from scratch. Clearing it first lets the loop below call
            /// Add once per property without meeting entries left from an earlier call.
            /// </summary>
            protected override void InitPropertyValueDic(Element element)
            {
                propertyValueDic.Clear();

                //左侧
                Left_TypeProperty = RevitParamProperty.Register(nameof(Left_Type), typeof(Int32),
                  StaticIndex + "底筋末端类型左");

                // Registered through Register_ExpandParam_Int. When IsExpandParam holds for it,
                // the loop reads it as text with RevitExpand.ReadSchemaPFromElement instead of as
                // an element parameter.
                LeftOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("LeftOutLengthMode", StaticIndex + "LeftOutLengthMode", 1);

                // The offsets pass -100000 and 100000 as bounds.
                Left_Offset_UpProperty = RevitParamProperty.Register_Double(nameof(Left_Offset_Up), StaticIndex + "底筋左偏移值上", -100000, 100000);
                Left_Offset_LeftProperty = RevitParamProperty.Register_Double(nameof(Left_Offset_Left), StaticIndex + "底筋左偏移值左", -100000, 100000);

                Left_Length_HookLinerProperty = RevitParamProperty.Register(nameof(Left_Length_HookLiner), typeof(double),
                 StaticIndex + "底筋弯勾平直段长度左");
                Left_Angle_HookProperty = RevitParamProperty.Register(nameof(Left_Angle_Hook), typeof(double),
                 StaticIndex + "底筋弯勾角度左");
                // The protrusion length has a lower bound of -10000, not the -100000 used for the
                // offsets.
                Left_LengthProperty = RevitParamProperty.Register_Double(nameof(Left_Length), StaticIndex + "底筋突出长度左", -10000, 100000);

                //右侧
                Right_TypeProperty = RevitParamProperty.Register(nameof(Left_Type), typeof(Int32),
                 StaticIndex + "底筋末端类型右");

                RightOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("RightOutLengthMode", StaticIndex + "RightOutLengthMode", 1);

                Right_Offset_UpProperty = RevitParamProperty.Register_Double(nameof(Right_Offset_Up), StaticIndex + "底筋右偏移值上", -100000, 100000);
                Right_Offset_LeftProperty = RevitParamProperty.Register_Double(nameof(Right_Offset_Left), StaticIndex + "底筋右偏移值左", -100000, 100000);

                Right_Length_HookLinerProperty = RevitParamProperty.Register(nameof(Right_Length_HookLiner), typeof(double),
                  StaticIndex + "底筋弯勾平直段长度右");
                Right_Angle_HookProperty = RevitParamProperty.Register(nameof(Right_Angle_Hook), typeof(double),
                  StaticIndex + "底筋弯勾角度右");
                Right_LengthProperty = RevitParamProperty.Register_Double(nameof(Right_Length), StaticIndex + "底筋突出长度右", -10000, 100000);
                // The diameter's lower bound is 1.
                DiameterProperty = RevitParamProperty.Register_Double(nameof(Diameter), StaticIndex + "底筋直径", 1, 100000);

                // Only properties in this list get an entry in propertyValueDic, because only the
                // loop below adds entries. The list order sets only the order of insertion.
                List<RevitParamProperty> propertyCheckList = new List<RevitParamProperty>
                {
                    Left_TypeProperty,
                    LeftOutLengthModeProperty,
                    Left_Offset_UpProperty,
                    Left_Offset_LeftProperty,             
                    Left_Length_HookLinerProperty,
                    Left_Angle_HookProperty,
                    Left_LengthProperty,

                    Right_TypeProperty,
                    RightOutLengthModeProperty,
                    Right_Offset_UpProperty,
                    Right_Offset_LeftProperty,                   
                    Right_Length_HookLinerProperty,
                    Right_Angle_HookProperty,
                    Right_LengthProperty,

                    DiameterProperty,
                };

                // 遍历属性  并填值
                foreach (var param in propertyCheckList)
                {
                    // Starts as null, so a null element, or a ValueType that no branch handles, is
                    // stored as a RevitParamValue holding null.
                    object value = null;

                    //element为null
                    if (element == null)
                    {
                        // With no element, every property holds null, including the type and mode
                        // integers.
                        value = null;
                    }
                    //非null
                    else
                    {
                        //扩展参数
                        if (param.IsExpandParam)
                        {
                            // An empty or missing string falls back to the property's
                            // DefaultValue.
                            string valueStr = RevitExpand.ReadSchemaPFromElement(element, param.RevitParamName);
                            if (string.IsNullOrEmpty(valueStr))
                            {
                                if (param.ValueType == typeof(Int32))
                                {
                                    // These are unboxing casts, so DefaultValue must be boxed as
                                    // exactly that type. A null value or a different boxed type
                                    // throws.
                                    value = (Int32)param.DefaultValue;
                                }
                                else if (param.ValueType == typeof(double))
                                {
                                    value = (double)param.DefaultValue;
                                }
                                else if (param.ValueType == typeof(String))
                                {
                                    value = (String)param.DefaultValue;
                                }
                            }
                            else
                            {
                                if (param.ValueType == typeof(Int32))
                                {
                                    // int.Parse and double.Parse throw FormatException on text
                                    // that is not a number, and double.Parse follows the current
                                    // culture's decimal separator.
                                    value = int.Parse(valueStr);
                                }
                                else if (param.ValueType == typeof(double))
                                {
                                    value = double.Parse(valueStr);
                                }
                                else if (param.ValueType == typeof(String))
                                {
                                    value = valueStr;
                                }
                            }
                        }
                        else
                        {
                            //如果为 bool
                            if (param.ValueType == typeof(bool))
                            {
                                // Ordinary parameters use the typed readers. Only bool, Int32,
                                // double, String, ElementId and Element are handled.
                                value = GetParamBool(element, param);
                            }
                            //如果为 Int32
                            else if (param.ValueType == typeof(Int32))
                            {
                                value = GetParamInt(element, param);
                            }
                            //如果为 double
                            else if (param.ValueType == typeof(double))
                            {
                                value = GetParamDouble(element, param);
                            }
                            //如果为 String
                            else if (param.ValueType == typeof(String))
                            {
                                value = GetParamString(element, param);
                            }
                            //如果为 ElementId
                            else if (param.ValueType == typeof(ElementId))
                            {
                                value = GetParamElementId(element, param);
                            }
                            //如果为 Element
                            else if (param.ValueType == typeof(Element))
                            {
                                value = GetParamElement(element, param);
                            }
                        }
                    }

                    //添加
                    propertyValueDic.Add(param, new RevitParamValue(value));
                }

                // This check reads LeftOutLengthMode, whose entry the loop has just added, so it
                // must stay after the loop. A stored -1 is replaced by 1, the parameter mode.
                if (LeftOutLengthMode == -1)
                {
                    SetValue(LeftOutLengthModeProperty, 1, false, false);
                }

                // The same -1 to 1 rule is applied to the right end.
                if (RightOutLengthMode == -1)
                {
                    SetValue(RightOutLengthModeProperty, 1, false, false);
                }
            }

            /// <summary>
            /// Shared by the constructor, Adjust and Update. isInit chooses between a fresh
            /// initialisation of the two settings and a restore from the stored parameters.
            /// </summary>
            private void Init(bool isInit = true)
            {
                // Each setting is created only once, when still null, so later calls reuse the
                // same objects.
                if (Left_AnchorageTypeSetting == null)
                {
                    Left_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }

                if (Right_AnchorageTypeSetting == null)
                {
                    Right_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }

                // FirstOrDefault yields null when no entry's AnchorageType, cast to int, equals
                // the stored Left_Type. That null is passed on to Init or Restore.
                AnchorageTypeEnt anchorageTypeEnt_Left = this.FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (Int32)p.AnchorageType == this.Left_Type);
                AnchorageTypeEnt anchorageTypeEnt_Right = this.FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (Int32)p.AnchorageType == this.Right_Type);

                // Only None, Hook90, Hook90Down and AnchorHead are offered as choices. The lookups
                // above search the full list, so the current entry may lie outside this subset.
                List<AnchorageTypeEnt> AnchorageTypeEnts = this.FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.None || p.AnchorageType == AnchorageTypeENUM.Hook90
                 || p.AnchorageType == AnchorageTypeENUM.Hook90Down || p.AnchorageType == AnchorageTypeENUM.AnchorHead).ToList();

                // Both branches pass the same arguments: the offered list, the current entry, the
                // stored out-length mode and the fixed value 1.
                if (isInit)
                {
                    Left_AnchorageTypeSetting.Init(AnchorageTypeEnts, anchorageTypeEnt_Left, this.LeftOutLengthMode, 1);
                    Right_AnchorageTypeSetting.Init(AnchorageTypeEnts, anchorageTypeEnt_Right, this.RightOutLengthMode, 1);
                }
                else
                {
                    Left_AnchorageTypeSetting.Restore(AnchorageTypeEnts, anchorageTypeEnt_Left, this.LeftOutLengthMode, 1);
                    Right_AnchorageTypeSetting.Restore(AnchorageTypeEnts, anchorageTypeEnt_Right, this.RightOutLengthMode, 1);
                }

            }

            /// <summary>
            /// 调配，重置
            /// </summary>
            public void Adjust()
            {
                // Resets both settings and then writes their selections back into the parameters.
                // The order matters because LinkSet reads the settings that Init has just
                // reinitialised.
                Init(true);
                LinkSet();
            }

            public void Update()
            {
                // Restores the settings from the stored parameters and writes nothing back, unlike
                // Adjust.
                Init(false);
            }

            /// <summary>
            /// 左右关联（镜像）
            /// </summary>
            public void LinkSetSymmetry()
            {
                //设置右侧
                this.Right_AnchorageTypeSetting.SetValue(this.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected, this.Left_AnchorageTypeSetting.OutLengthMode, 1);

                // Writes go through SetValue on the property, not through the Right_Length setter.
                // The left length, which already has any 3 * Diameter deducted, is therefore
                // copied unchanged. Diameter is not copied because both ends share it.
                this.SetValue(this.Right_TypeProperty, this.Left_Type, false, false);
                this.SetValue(this.RightOutLengthModeProperty, this.LeftOutLengthMode, false, false);

                this.SetValue(this.Right_Angle_HookProperty, this.Left_Angle_Hook, false, false);
                this.SetValue(this.Right_LengthProperty, this.Left_Length, false, false);
                this.SetValue(this.Right_Length_HookLinerProperty, this.Left_Length_HookLiner, false, false);
                this.SetValue(this.Right_Offset_LeftProperty, this.Left_Offset_Left, false, false);
                this.SetValue(this.Right_Offset_UpProperty, this.Left_Offset_Up, false, false);
            }

            /// <summary>
            /// 设置联动
            /// </summary>
            public void LinkSet()
            {
                // The two sides write only their own properties and do not read each other's, so
                // running left before right does not change the result.
                LinkSet_Left();
                LinkSet_Right();
            }

            /// <summary>
            /// 设置联动
            /// </summary>
            public void LinkSet_Left()
            {
                // Left_Type is read back by the branch below, so this write must stay ahead of it.
                SetValue(Left_TypeProperty, (Int32)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType, false, false);
                SetValue(LeftOutLengthModeProperty, Left_AnchorageTypeSetting.OutLengthMode, false, false);

                // Only mode 0, the length mode, recomputes the protrusion length; mode 1 keeps the
                // stored value. For example, if GetLength_Bottom returns 600 with Diameter 20 and
                // the selected type's value is 4 or more, 600 - 60 = 540 is stored.
                if (Left_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    double L_3d = (Int32)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType
                      >= 4 ? 3 * this.Diameter : 0;
                    SetValue(Left_LengthProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                     this.Diameter, this.FamilySymbolEnt.Rebar_Bottom_Level, this.FamilySymbolEnt.Anti) - L_3d, false);
                }

                // Types 4, 5 and 6 set the hook angle to 90, 135 and -90 degrees and refresh the
                // hook straight length from GetHookLength. Any other type sets the angle to 0 and
                // leaves the straight length as it was.
                if (Left_Type == 4)
                {
                    SetValue(Left_Angle_HookProperty, 90d, false);
                    SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(this.Diameter), false);
                }
                else if (Left_Type == 5)
                {
                    SetValue(Left_Angle_HookProperty, 135d, false);
                    SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(this.Diameter), false);
                }
                else if (Left_Type == 6)
                {
                    SetValue(Left_Angle_HookProperty, -90d, false);
                    SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(this.Diameter), false);
                }
                else
                {
                    SetValue(Left_Angle_HookProperty, 0d, false);
                }
            }

            /// <summary>
            /// 设置联动
            /// </summary>
            public void LinkSet_Right()
            {
                // Mirrors LinkSet_Left for the right end. It reads Right_AnchorageTypeSetting and
                // writes only right-side properties.
                SetValue(Right_TypeProperty, (Int32)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType, false, false);
                SetValue(RightOutLengthModeProperty, Right_AnchorageTypeSetting.OutLengthMode, false, false);

                // As on the left, the length is recomputed only in mode 0, less 3 * Diameter for
                // types 4 and up.
                if (Right_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    double L_3d = (Int32)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType
                      >= 4 ? 3 * this.Diameter : 0;
                    SetValue(Right_LengthProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                         this.Diameter, this.FamilySymbolEnt.Rebar_Bottom_Level, this.FamilySymbolEnt.Anti) - L_3d, false);
                }

                // Same mapping as the left: 4 gives 90, 5 gives 135, 6 gives -90, and anything
                // else gives 0 with the straight length untouched.
                if (Right_Type == 4)
                {
                    SetValue(Right_Angle_HookProperty, 90d, false);
                    SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(this.Diameter), false);
                }
                else if (Right_Type == 5)
                {
                    SetValue(Right_Angle_HookProperty, 135d, false);
                    SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(this.Diameter), false);
                }
                else if (Right_Type == 6)
                {
                    SetValue(Right_Angle_HookProperty, -90d, false);
                    SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(this.Diameter), false);
                }
                else
                {
                    SetValue(Right_Angle_HookProperty, 0d, false);
                }
            }

            /// <summary>
            /// 设置选型支座长度
            /// </summary>
            public void LinkSetOutLength_ByDiameter()
            {
                // Recomputes only the ends in length mode 0. The hook straight length is refreshed
                // when the end type is 4 or higher, while hook angles and end types stay as they
                // are.
                if (Left_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    // L_3d follows the selected anchorage type, while the check below reads the
                    // stored Left_Type. The two agree once LinkSet_Left has written the type.
                    double L_3d = (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? 3 * this.Diameter : 0;
                    SetValue(Left_LengthProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                         Diameter, FamilySymbolEnt.Rebar_Bottom_Level, FamilySymbolEnt.Anti) - L_3d, false);

                    if (Left_Type >= 4)
                    {
                        SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false);
                    }
                }

                // The right end gets the same recomputation, independent of the left end's mode.
                if (Right_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    double L_3d = (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? 3 * this.Diameter : 0;

                    SetValue(Right_LengthProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                        Diameter, FamilySymbolEnt.Rebar_Bottom_Level, FamilySymbolEnt.Anti) - L_3d, false);

                    if (Right_Type >= 4)
                    {
                        SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Rebar排序 左往右
    /// </summary>
    class RebarCompareX : IComparer<IBeePCChild_Rebar>
    {
        /// <summary>
        /// Compares only the X of each rebar's first line point. Within the 0.00328 tolerance two
        /// bars count as equal: X values 1.000 and 1.002 return 0, while 1.000 against 1.010
        /// returns -1 when IsLessThan reports the first as smaller.
        /// </summary>
        public int Compare(IBeePCChild_Rebar x, IBeePCChild_Rebar y)
        {
            if (x.BeePCLine.XYZ1.X.IsAlmostEqualTo(y.BeePCLine.XYZ1.X, 0.00328))
            {
                return 0;
            }
            else
            {
                // Reached only when IsAlmostEqualTo has judged the X values apart, so any pair not
                // reported as less is placed after.
                if (x.BeePCLine.XYZ1.X.IsLessThan(y.BeePCLine.XYZ1.X, 0.00328))
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }
    }
}
