/*
 * Wraps a beam family's bottom-bar parameters as typed properties backed by a parameter-value
 * dictionary, and keeps each bar end's type, hook angle, extension length and hook length
 * consistent with a per-end anchorage setting. InitPropertyValueDic registers seventeen parameters
 * and loads their values from the Revit element or from its schema storage. The constructor then
 * stores the owning family and row before Init builds the two AnchorageTypeSetting objects from
 * the family's anchorage table. LinkSet_Left and LinkSet_Right write a setting's choice back into
 * the parameters, computing lengths from the diameter whenever a mode is 0, and LinkSetSymmetry
 * copies the left end onto the right. The file also declares the rebar-kind enum and the interface
 * that these bars implement.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Linq;


namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt
    {
        #region 梁底筋实体
        public partial class RebarBottomEnt : BaseElementParamEnt, IBeamRebar_Bottom_Lumbar
        {/*定义*/
            #region 属性
            /// <summary>
            /// Prefix placed in front of every Revit parameter name registered in
            /// InitPropertyValueDic, so the default "00" plus "钢筋直径" gives "00钢筋直径". Being static,
            /// one value is shared by every instance, and it is read only when the names are
            /// registered, so changing it later does not rename properties that are already
            /// registered.
            /// </summary>
            public static string StaticIndex { get; set; } = "00";

            #region 属性：底筋L形属性
            /// <summary>
            /// 底左偏移值左
            /// </summary>
            public RevitParamProperty Left_Offset_LeftProperty { get; set; }
            /// <summary>
            /// Like the other typed properties, it reads through GetValue and casts, so the
            /// dictionary entry must hold a boxed double. An entry left null by
            /// InitPropertyValueDic, for example when the element was null, makes the cast throw.
            /// </summary>
            public double Left_Offset_Left
            {
                get { return (double)GetValue(Left_Offset_LeftProperty); }
                // The public setters pass true for both SetValue flags, while the linking methods
                // below pass false for one or both. Writing through a property and writing through
                // SetValue directly are therefore not interchangeable.
                set { SetValue(Left_Offset_LeftProperty, value, true, true); }
            }

            /// <summary>
            /// 底筋勾长左
            /// </summary>
            public RevitParamProperty Left_Length_HookLinerProperty { get; set; }
            public double Left_Length_HookLiner
            {
                get { return (double)GetValue(Left_Length_HookLinerProperty); }
                set { SetValue(Left_Length_HookLinerProperty, value, true, true); }
            }

            /// <summary>
            /// 底筋弯曲角度左，当底筋左端点为锚固时，此属性无效
            /// </summary>
            public RevitParamProperty Left_Angle_HookProperty { get; set; }
            public double Left_Angle_Hook
            {
                get { return (double)GetValue(Left_Angle_HookProperty); }
                set { SetValue(Left_Angle_HookProperty, value, true, true); }
            }
            /// <summary>
            /// 底筋位置线左
            /// </summary>
            public RevitParamProperty Left_LengthProperty { get; set; }
            /// <summary>
            /// 底筋位置线长度左
            /// </summary>
            public double Left_Length
            {
                get { return (double)GetValue(Left_LengthProperty); }
                // When the left end type is 4 or above, the value stored is the given value less
                // three diameters. With Diameter 20 and a value of 500 the stored value is 440,
                // and the getter returns 440 unchanged. LinkSet_Left applies the same deduction
                // when it computes the length itself.
                set { SetValue(Left_LengthProperty, Left_Type >= 4 ? value - 3 * Diameter : value, true, true); }
            }
            #endregion

            #region 属性：弯脚类型
            /// <summary>
            /// 底筋右端点锚固类型设置
            /// </summary>
            public AnchorageTypeSetting Right_AnchorageTypeSetting { get; private set; }
            /// <summary>
            /// 底筋右伸出长度模式
            /// </summary>
            public RevitParamProperty RightOutLengthModeProperty { get; private set; }
            /// <summary>
            /// 底筋右伸出长度模式
            /// </summary>
            public int RightOutLengthMode
            {
                // With mode 0, LinkSet_Right and LinkSetOutLength_ByDiameter recompute
                // Right_Length from the anchorage table; any other mode leaves the length as it
                // was set. InitPropertyValueDic turns a stored -1 into 1.
                get { return (int)GetValue(RightOutLengthModeProperty); }
                set { SetValue(RightOutLengthModeProperty, value, true, true); }
            }
            /// <summary>
            /// 底筋右弯勾长度模式
            /// </summary>
            public RevitParamProperty RightHookLengthModeProperty { get; private set; }
            /// <summary>
            /// 底筋右弯勾长度模式
            /// </summary>
            public int RightHookLengthMode
            {
                // Same convention for the hook: with mode 0 the right hook straight length is
                // recomputed from GetHookLength(Diameter), and otherwise it is left alone.
                get { return (int)GetValue(RightHookLengthModeProperty); }
                set { SetValue(RightHookLengthModeProperty, value, true, true); }
            }
            /// <summary>
            /// 底筋右端点弯勾类型
            /// </summary>
            public RevitParamProperty Right_TypeProperty { get; private set; }
            /// <summary>
            /// 底筋右端点弯勾类型
            /// </summary>
            public int Right_Type
            {
                // Integer value of the selected anchorage type. Init finds the matching
                // AnchorageTypeEnts entry by this number, LinkSet_Right chooses the hook angle
                // from it, and the Right_Length setter deducts three diameters when it is 4 or
                // above.
                get { return (int)GetValue(Right_TypeProperty); }
                set { SetValue(Right_TypeProperty, value, true, true); }
            }
            /// <summary>
            /// 右偏移值上
            /// </summary>
            public RevitParamProperty Right_Offset_UpProperty { get; set; }
            /// <summary>
            /// 右偏移值上
            /// </summary>
            public double Right_Offset_Up
            {
                get { return (double)GetValue(Right_Offset_UpProperty); }
                set { SetValue(Right_Offset_UpProperty, value, true, true); }
            }
            /// <summary>
            /// 底右偏移值左
            /// </summary>
            public RevitParamProperty Right_Offset_LeftProperty { get; set; }
            public double Right_Offset_Left
            {
                get { return (double)GetValue(Right_Offset_LeftProperty); }
                set { SetValue(Right_Offset_LeftProperty, value, true, true); }
            }
            /// <summary>
            /// 右勾长
            /// </summary>
            public RevitParamProperty Right_Length_HookLinerProperty { get; set; }
            public double Right_Length_HookLiner
            {
                get { return (double)GetValue(Right_Length_HookLinerProperty); }
                set { SetValue(Right_Length_HookLinerProperty, value, true, true); }
            }
            /// <summary>
            /// 右弯勾角度
            /// </summary>
            public RevitParamProperty Right_Angle_HookProperty { get; set; }
            public double Right_Angle_Hook
            {
                get { return (double)GetValue(Right_Angle_HookProperty); }
                set { SetValue(Right_Angle_HookProperty, value, true, true); }
            }
            /// <summary>
            /// 右目标位置线
            /// </summary>
            public RevitParamProperty Right_LengthProperty { get; set; }
            /// <summary>
            /// 右伸出长
            /// </summary>
            public double Right_Length
            {
                get { return (double)GetValue(Right_LengthProperty); }
                // Same three-diameter deduction as Left_Length, keyed on Right_Type instead of
                // Left_Type.
                set { SetValue(Right_LengthProperty, Right_Type >= 4 ? value - 3 * Diameter : value, true, true); }
            }
            #endregion

            /// <summary>
            /// 钢筋直径属性
            /// </summary>
            public RevitParamProperty DiameterProperty { get; set; }
            public double Diameter
            {
                get { return (double)GetValue(DiameterProperty); }
                set
                {
                    // Changing the diameter does not recompute the dependent lengths by itself;
                    // LinkSetOutLength_ByDiameter does that for ends whose modes are 0.
                    SetValue(DiameterProperty, value, true, true);
                }
            }
            #endregion
            /// <summary>
            /// Creates each anchorage setting only when it is absent, so repeated calls reuse the
            /// same objects. Because it reads the type and mode parameters through GetValue, the
            /// property dictionary must already be filled. isInit chooses between the settings'
            /// Init and Restore, and both receive the full entry list, the matched entry and the
            /// current out-length and hook-length modes.
            /// </summary>
            private void Init(bool isInit = true)
            {
                if (Left_AnchorageTypeSetting == null)
                {
                    Left_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }
                if (Right_AnchorageTypeSetting == null)
                {
                    Right_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }
                // FirstOrDefault matches the stored type number against each entry's AnchorageType
                // cast to int, and yields null when no entry has that number; the null is then
                // passed on as the selected entry.
                var ent_Left = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p =>
                    (int)p.AnchorageType == Left_Type);
                var ent_Right = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p =>
                    (int)p.AnchorageType == Right_Type);
                // ToList builds one list, and the same list object is handed to both ends.
                var entList = FamilySymbolEnt.AnchorageTypeEnts.ToList();
                if (isInit)
                {
                    Left_AnchorageTypeSetting.Init(entList,
                        ent_Left, LeftOutLengthMode, LeftHookLengthMode);
                    Right_AnchorageTypeSetting.Init(entList,
                        ent_Right, RightOutLengthMode, RightHookLengthMode);
                }
                else
                {
                    Left_AnchorageTypeSetting.Restore(entList,
                         ent_Left, LeftOutLengthMode, LeftHookLengthMode);
                    Right_AnchorageTypeSetting.Restore(entList,
                        ent_Right, RightOutLengthMode, RightHookLengthMode);
                }
            }

            /// <summary>
            /// 在族参数面板修改BeeL_LengthMode_I后，用以根据参数更新相关底筋L形参数值
            /// </summary>
            public void Adjust()
            {
                // Init(true) rebuilds both settings from the current parameters, then LinkSet
                // writes the resolved type, modes, lengths and angles back. The order matters
                // because LinkSet reads AnchorageTypeEnt_Selected from the settings that Init has
                // just prepared.
                Init(true);
                LinkSet();
            }
            /// <summary>
            /// 在族参数面板修改左AnchorageType后，用以根据参数更新相关底筋L形参数值
            /// </summary>
            public void Update()
            {
                // Calls Restore on the existing settings only and writes nothing back to the
                // parameters.
                Init(false);
            }

            #region 构造函数
            /// <summary>
            /// FamilySymbolEnt and RebarBottomRowEnt are assigned before Init, because Init reads
            /// FamilySymbolEnt.AnchorageTypeEnts and would otherwise dereference an unset owner.
            /// </summary>
            public RebarBottomEnt(Element element, BeamFamilySymbolEnt familySymbolEnt, RebarBottomRowEnt rebarBottomRowEnt) : base(element)
            {
                FamilySymbolEnt = familySymbolEnt;
                RebarBottomRowEnt = rebarBottomRowEnt;
                Init(true);
            }
            #endregion

            /// <summary>
            /// The right setting receives the left's selected entry and modes. Then the right type,
            /// both modes, angle, length, hook length and both offsets are overwritten with the
            /// left values. Right_Length is written through SetValue and not through its setter, so
            /// the left value is copied as stored with no second deduction: a Left_Length of 440 on
            /// a type-4 end stays 440 on the right.
            /// </summary>
            public void LinkSetSymmetry()
            {
                Right_AnchorageTypeSetting.SetValue(
                    Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected,
                    Left_AnchorageTypeSetting.OutLengthMode,
                    Left_AnchorageTypeSetting.HookLengthMode);
                SetValue(Right_TypeProperty, Left_Type, false, false);
                SetValue(RightOutLengthModeProperty, LeftOutLengthMode, false, false);
                SetValue(RightHookLengthModeProperty, LeftHookLengthMode, false, false);
                SetValue(Right_Angle_HookProperty, Left_Angle_Hook, false, false);
                SetValue(Right_LengthProperty, Left_Length, false, false);
                SetValue(Right_Length_HookLinerProperty, Left_Length_HookLiner, false, false);
                SetValue(Right_Offset_LeftProperty, Left_Offset_Left, false, false);
                SetValue(Right_Offset_UpProperty, Left_Offset_Up, false, false);
            }

            /// <summary>
            /// 参照弯脚设置表，用以联动底筋L形其他相关参数
            /// </summary>
            public void LinkSet()
            {
                LinkSet_Left();
                LinkSet_Right();
            }

            /// <summary>
            /// 参照弯脚设置表，用以联动底筋L_左其他相关参数
            /// </summary>
            public void LinkSet_Left()
            {
                // The type is written first because the branch further down reads Left_Type back
                // through GetValue, and it must see the type just taken from the setting.
                SetValue(Left_TypeProperty, (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType, false, false);
                SetValue(LeftOutLengthModeProperty, Left_AnchorageTypeSetting.OutLengthMode, false, false);
                SetValue(LeftHookLengthModeProperty, Left_AnchorageTypeSetting.HookLengthMode, false, false);
                // With out-length mode 0, Left_Length becomes the table's bottom length for this
                // diameter, the family's Rebar_Bottom_Level and Anti, less three diameters for
                // types 4 and above. If GetLength_Bottom returns 600 with Diameter 20, a type-5
                // end gets 600 − 60 = 540, and a type-2 end gets 600.
                if (Left_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    double len = (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? (3 * Diameter) : 0;
                    SetValue(Left_LengthProperty,
                        Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                        Diameter, FamilySymbolEnt.Rebar_Bottom_Level, FamilySymbolEnt.Anti) - len, false, true);
                }
                // Types 4, 5 and 6 set the hook angle to 90, 135 and -90 degrees, and with hook
                // mode 0 they also set the hook length from GetHookLength(Diameter). Every other
                // type sets the angle to 0 and leaves the hook length untouched.
                if (Left_Type == 4)
                {
                    SetValue(Left_Angle_HookProperty, 90d, false, true);
                    if (Left_AnchorageTypeSetting.HookLengthMode == 0)
                    {
                        SetValue(Left_Length_HookLinerProperty,
                            Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }
                else if (Left_Type == 5)
                {
                    SetValue(Left_Angle_HookProperty, 135d, false, true);
                    if (Left_AnchorageTypeSetting.HookLengthMode == 0)
                    {
                        SetValue(Left_Length_HookLinerProperty,
                            Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }
                else if (Left_Type == 6)
                {
                    SetValue(Left_Angle_HookProperty, -90d, false, true);
                    if (Left_AnchorageTypeSetting.HookLengthMode == 0)
                    {
                        SetValue(Left_Length_HookLinerProperty,
                            Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }
                else
                {
                    // Non-hook types reach this branch, and the angle is forced to 0 whatever it
                    // was before.
                    SetValue(Left_Angle_HookProperty, 0d, false, true);
                }
            }
            /// <summary>
            /// 参照弯脚设置表，用以联动底筋L_右其他相关参数
            /// </summary>
            public void LinkSet_Right()
            {
                // The right end goes through the same steps as LinkSet_Left, using the right
                // setting and the right-end parameters.
                SetValue(Right_TypeProperty, (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType, false, false);
                SetValue(RightOutLengthModeProperty, Right_AnchorageTypeSetting.OutLengthMode, false, false);
                SetValue(RightHookLengthModeProperty, Right_AnchorageTypeSetting.HookLengthMode, false, false);
                if (Right_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    double len = (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ? (3 * Diameter) : 0;
                    SetValue(Right_LengthProperty,
                        Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                        Diameter, FamilySymbolEnt.Rebar_Bottom_Level, FamilySymbolEnt.Anti) - len, false, true);
                }
                if (Right_Type == 4)
                {
                    SetValue(Right_Angle_HookProperty, 90d, false, true);
                    if (Right_AnchorageTypeSetting.HookLengthMode == 0)
                    {
                        SetValue(Right_Length_HookLinerProperty,
                            Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }
                else if (Right_Type == 5)
                {
                    SetValue(Right_Angle_HookProperty, 135d, false, true);
                    if (Right_AnchorageTypeSetting.HookLengthMode == 0)
                    {
                        SetValue(Right_Length_HookLinerProperty,
                            Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }
                else if (Right_Type == 6)
                {
                    SetValue(Right_Angle_HookProperty, -90d, false, true);
                    if (Right_AnchorageTypeSetting.HookLengthMode == 0)
                    {
                        SetValue(Right_Length_HookLinerProperty,
                            Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }
                else
                {
                    SetValue(Right_Angle_HookProperty, 0d, false, true);
                }
            }
            #region 联动修改钢筋其他参数
            /// <summary>
            /// 修改Diameter后，联动修改伸出长度、弯勾长度
            /// </summary>
            public void LinkSetOutLength_ByDiameter()
            {
                // Recomputes only the values that depend on Diameter, and only for ends whose mode
                // is 0, with the same three-diameter deduction as LinkSet_Left. Unlike LinkSet,
                // the hook length is recomputed whenever the hook mode is 0, whatever the end
                // type. No type, mode or angle is written here.
                if (Left_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    double len = (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ?
                        (3 * Diameter) : 0;
                    SetValue(Left_LengthProperty,
                       Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                       Diameter, FamilySymbolEnt.Rebar_Bottom_Level, FamilySymbolEnt.Anti) - len, false, true);
                }
                if (Left_AnchorageTypeSetting.HookLengthMode == 0)
                {
                    SetValue(Left_Length_HookLinerProperty,
                        Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                // The right end repeats the left-end computation with the right setting, so a
                // diameter change updates both ends in one call.
                if (Right_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    double len = (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4 ?
                                   (3 * Diameter) : 0;
                    SetValue(Right_LengthProperty,
                        Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Bottom(
                        Diameter, FamilySymbolEnt.Rebar_Bottom_Level, FamilySymbolEnt.Anti) - len, false, true);
                }
                if (Right_AnchorageTypeSetting.HookLengthMode == 0)
                {
                    SetValue(Right_Length_HookLinerProperty,
                        Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
            }
            #endregion

            #region 重写元素基础父类中的方法
            /// <summary>
            /// 数据初始化函数
            /// </summary>
            protected override void InitPropertyValueDic(Element element)
            {
                /*清空属性-参数值列表*/
                this.propertyValueDic.Clear();
                /*注册参数名*/
                //[左]
                this.Left_TypeProperty = RevitParamProperty.Register("Left_Type", typeof(int), StaticIndex + "底筋末端类型左");
                // The dictionary was cleared just above and every property is registered again, so
                // each call starts fresh. The two mode properties on each side are registered as
                // expand parameters, which the loop below reads from schema storage instead of
                // from family parameters.
                this.LeftOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("LeftOutLengthMode", StaticIndex + "LeftOutLengthMode", 1);
                this.LeftHookLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("LeftHookLengthMode", StaticIndex + "LeftHookLengthMode", 1);
                this.Left_Offset_UpProperty = RevitParamProperty.Register_Double("Left_Offset_Up", StaticIndex + "上偏移值左", -100000d, 100000d);
                this.Left_Offset_LeftProperty = RevitParamProperty.Register_Double("Left_Offset_Left", StaticIndex + "左偏移值左", -100000d, 100000d);
                this.Left_Length_HookLinerProperty = RevitParamProperty.Register_Double("Left_Length_HookLiner", StaticIndex + "弯勾平直段长度左", 1d, 100000d);
                this.Left_Angle_HookProperty = RevitParamProperty.Register("Left_Angle_Hook", typeof(double), StaticIndex + "弯勾角度左");
                this.Left_LengthProperty = RevitParamProperty.Register_Double("Left_Length", StaticIndex + "突出长度左", -10000d, 100000d);
                //[右]
                this.Right_TypeProperty = RevitParamProperty.Register("Left_Type", typeof(int), StaticIndex + "底筋末端类型右");
                this.RightOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("RightOutLengthMode", StaticIndex + "RightOutLengthMode", 1);
                this.RightHookLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("RightHookLengthMode", StaticIndex + "RightHookLengthMode", 1);
                this.Right_Offset_UpProperty = RevitParamProperty.Register_Double("Right_Offset_Up", StaticIndex + "上偏移值右", -100000d, 100000d);
                this.Right_Offset_LeftProperty = RevitParamProperty.Register_Double("Right_Offset_Left", StaticIndex + "左偏移值右", -100000d, 100000d);
                this.Right_Length_HookLinerProperty = RevitParamProperty.Register_Double("Right_Length_HookLiner", StaticIndex + "弯勾平直段长度右", 1d, 100000d);
                this.Right_Angle_HookProperty = RevitParamProperty.Register("Right_Angle_Hook", typeof(double), StaticIndex + "弯勾角度右");
                this.Right_LengthProperty = RevitParamProperty.Register_Double("Right_Length", StaticIndex + "突出长度右", -10000d, 100000d);
                //[钢筋直径]
                this.DiameterProperty = RevitParamProperty.Register_Double("Diameter", StaticIndex + "钢筋直径", 1d, 100000d);
                /*获取RevitParamProperty对象列表*/
                var rppList = new System.Collections.Generic.List<RevitParamProperty>()
                {
                    this.Left_TypeProperty,this.LeftOutLengthModeProperty,this.LeftHookLengthModeProperty,
                    this.Left_Offset_UpProperty,this.Left_Offset_LeftProperty,this.Left_Length_HookLinerProperty,
                    this.Left_Angle_HookProperty,this.Left_LengthProperty,
                    this.Right_TypeProperty,this.RightOutLengthModeProperty,this.RightHookLengthModeProperty,
                    this.Right_Offset_UpProperty,this.Right_Offset_LeftProperty,this.Right_Length_HookLinerProperty,
                    this.Right_Angle_HookProperty,this.Right_LengthProperty,this.DiameterProperty,
                };
                /*遍历、添加字典*/
                foreach (RevitParamProperty rp in rppList)
                {
                    /*单次值定义*/
                    object objV = null;
                    /*检查是否含有*/
                    if (element == null) { objV = null; }
                    /*判断类型，获取实参值*/
                    else if (rp.IsExpandParam)//如果为临时定义的参数,不考虑其他类型
                    {
                        // Looks up the element's schema string under the parameter's Revit name,
                        // which carries the StaticIndex prefix.
                        var schemaValueStr = RevitExpand.ReadSchemaPFromElement(element, rp.RevitParamName);
                        if (string.IsNullOrEmpty(schemaValueStr))
                        {
                            // A null or empty schema string falls back to the property's
                            // DefaultValue, cast to the declared value type.
                            if (rp.ValueType == typeof(int)) { objV = (int)rp.DefaultValue; }
                            else if (rp.ValueType == typeof(double)) { objV = (double)rp.DefaultValue; }
                            else if (rp.ValueType == typeof(string)) { objV = (string)rp.DefaultValue; }
                        }
                        else
                        {
                            // int.Parse and double.Parse use the current culture and throw on text
                            // they cannot parse, so a malformed stored string stops the whole
                            // load.
                            if (rp.ValueType == typeof(int)) { objV = int.Parse(schemaValueStr); }
                            else if (rp.ValueType == typeof(double)) { objV = double.Parse(schemaValueStr); }
                            else if (rp.ValueType == typeof(string)) { objV = schemaValueStr; }
                        }
                    }
                    else if (rp.ValueType == typeof(bool)) { objV = this.GetParamBool(element, rp); }
                    else if (rp.ValueType == typeof(int)) { objV = this.GetParamInt(element, rp); }
                    else if (rp.ValueType == typeof(double)) { objV = this.GetParamDouble(element, rp); }
                    else if (rp.ValueType == typeof(string)) { objV = this.GetParamString(element, rp); }
                    else if (rp.ValueType == typeof(ElementId)) { objV = this.GetParamElementId(element, rp); }
                    else if (rp.ValueType == typeof(Element)) { objV = this.GetParamElement(element, rp); }

                    // Every registered property gets an entry even when objV stays null, which
                    // happens when element is null. A typed getter on such an entry then fails at
                    // its cast.
                    this.propertyValueDic.Add(rp, new RevitParamValue(objV));
                }

                /*初始化模式属性*/
                if (LeftOutLengthMode == -1) { SetValue(LeftOutLengthModeProperty, 1, false, false); }
                // Together with the left out-length check just above, a stored -1 in any of the
                // four mode properties is replaced by 1 before Init passes the modes to the
                // settings. These writes pass false for both SetValue flags.
                if (RightOutLengthMode == -1) { SetValue(RightOutLengthModeProperty, 1, false, false); }
                if (LeftHookLengthMode == -1) { SetValue(LeftHookLengthModeProperty, 1, false, false); }
                if (RightHookLengthMode == -1) { SetValue(RightHookLengthModeProperty, 1, false, false); }
            }
            #endregion
        }
        #endregion

        #region 底筋接口
        /// <summary>
        /// Tags which kind of bar an IBeamRebar_Bottom_Lumbar implementation is, read through its
        /// BeamRebarType property.
        /// </summary>
        public enum BeamRebarTypeENUM
        {
            Bottom,
            Lumbar,
            YG1,
        }
        /// <summary>
        /// Contract for a bar with two configurable ends: the owning family, one anchorage setting
        /// per end, the diameter, and for each end its type, out-length mode, extension length,
        /// hook-length mode and hook straight length. It also includes the methods that write the
        /// settings back into those parameters.
        /// </summary>
        public interface IBeamRebar_Bottom_Lumbar
        {
            BeamRebarTypeENUM BeamRebarType { get; }
            /// <summary>
            /// 钢筋所属梁族
            /// </summary>
            IBeam_Host FamilySymbolEnt { get; set; }

            /// <summary>
            /// 底筋左端点弯脚设置
            /// </summary>
            AnchorageTypeSetting Left_AnchorageTypeSetting { get; }
            /// <summary>
            /// 底筋右端点弯脚设置
            /// </summary>
            AnchorageTypeSetting Right_AnchorageTypeSetting { get; }
            /// <summary>
            /// 钢筋直径
            /// </summary>
            double Diameter { get; set; }

            /// <summary>
            /// 底筋左伸出模式
            /// </summary>
            int LeftOutLengthMode { get; set; }
            /// <summary>
            /// 底筋左弯勾类型
            /// </summary>
            int Left_Type { get; set; }
            /// <summary>
            /// 里皮左
            /// </summary>
            double Left_Length { get; set; }
            /// <summary>
            /// 底筋右伸出模式
            /// </summary>
            int RightOutLengthMode { get; set; }
            /// <summary>
            /// 底筋右弯勾类型
            /// </summary>
            int Right_Type { get; set; }
            /// <summary>
            /// 里皮右
            /// </summary>
            double Right_Length { get; set; }

            /// <summary>
            /// 底筋左弯勾长度模式
            /// </summary>
            int LeftHookLengthMode { get; set; }
            /// <summary>
            /// 底筋勾长左
            /// </summary>
            double Left_Length_HookLiner { get; set; }
            /// <summary>
            /// 底筋右弯勾长度模式
            /// </summary>
            int RightHookLengthMode { get; set; }
            /// <summary>
            /// 底筋勾长右
            /// </summary>
            double Right_Length_HookLiner { get; set; }

            /// <summary>
            /// In RebarBottomEnt, LinkSet runs LinkSet_Left and then LinkSet_Right, and
            /// LinkSetSymmetry copies the left end onto the right rather than recomputing it.
            /// </summary>
            void LinkSet();
            void LinkSet_Left();
            void LinkSet_Right();
            void LinkSetSymmetry();
        }

        #endregion
    }
}
