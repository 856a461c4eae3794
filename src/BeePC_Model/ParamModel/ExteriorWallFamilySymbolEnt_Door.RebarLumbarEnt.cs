/*
 * Supplies the row-level and bar-level parameter entities nested in
 * ExteriorWallFamilySymbolEnt_Door. Each row entity builds a fixed number of child bar entities,
 * two for a lumbar row and six for a bottom row, and re-raises their ParamChanged and
 * ParamChanging events as its own, so listeners on the row see each child edit and can veto it.
 * Each child registers its Revit parameter names with a prefix taken from a static index that the
 * row sets just before building it, so the order in which those statics are assigned decides which
 * element parameters a child reads. A lumbar bar reads its values from the element, then uses the
 * host's anchorage-type list to set up left and right AnchorageTypeSetting objects. Its LinkSet
 * methods then write the chosen anchorage type, length mode, protruding length, hook angle and
 * hook straight length back into the parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;
using System.ComponentModel;
using Autodesk.Revit.UI;

namespace BeePC_Model.ParamModel
{

    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region 腰筋行级Ent
        /// <summary>
        /// 腰筋行级Ent
        /// </summary>
        public class RebarLumbarRowEnt : BaseElementParamEnt
        {


            /// <summary>
            /// Shared by every lumbar row; the constructor joins it with each column number to
            /// build the child prefix, so it must hold the wanted row prefix before a row is
            /// constructed.
            /// </summary>
            public static string StaticRowIndex { get; set; } = "0";

            /// <summary>
            /// Host passed to every child bar. The row-level length setters cast it to
            /// ExteriorWallFamilySymbolEnt, so the host must be of that type for those setters to
            /// work.
            /// </summary>
            public IBeam_Host FamilySymbolEnt { get; set; }

            /// <summary>
            /// Fixed at 2, so each lumbar row always builds exactly two bars; the constructor loop
            /// and the row-level length setters both depend on this count.
            /// </summary>
            public int Rebar_Lumbar_Row_ColumnCount
            {
                get
                {
                    return 2;
                }
            }

            /// <summary>
            /// 腰筋组
            /// </summary>
            public List<RebarLumbarEnt> Reber_Lumbars { get; set; } = new List<RebarLumbarEnt>();

            /// <summary>
            /// Builds the bars in column order, so index 0 is the bar that the row-level length
            /// getters read.
            /// </summary>
            public RebarLumbarRowEnt(Element element, IBeam_Host familySymbolEnt) : base(element)
            {
                FamilySymbolEnt = familySymbolEnt;
                // StaticIndex is string concatenation, not addition: with StaticRowIndex "0" the
                // two bars get prefixes "00" and "01". It is set before each bar is built because
                // the bar's InitPropertyValueDic reads it when it registers parameter names.
                for (int i = 0; i < Rebar_Lumbar_Row_ColumnCount; i++)
                {
                    //1. 创建腰筋
                    RebarLumbarEnt.StaticIndex = StaticRowIndex + i;
                    // Events are attached through Last() right after Add, so each handler pair
                    // belongs to the bar just created.
                    Reber_Lumbars.Add(new RebarLumbarEnt(element, FamilySymbolEnt, this));
                    //2. 注册腰筋参数修改侦测器
                    Reber_Lumbars.Last().ParamChanged += e =>
                    {
                        // Re-raises a bar's change as a change on this row, keeping the bar as the
                        // source, so one subscription on the row covers both bars.
                        OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
                    };
                    //3. 腰筋修改后检查，判断是否超出限制
                    Reber_Lumbars.Last().ParamChanging += e =>
                    {
                        // The row's own ParamChanging result becomes the bar's Cancel flag, so a
                        // veto raised at row level stops the edit on the bar.
                        e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value);
                    };
                }
            }

            /// <summary>
            /// Reads only the first bar and assumes both bars share one value, which the setter
            /// below keeps true.
            /// </summary>
            public double Rebar_OutLineLength_Left
            {
                get { return Reber_Lumbars[0].Left_Length; }
                // Writes the raw value through SetValue, not through the Left_Length property, so
                // the 3 × Diameter hook deduction is not applied here. For example, 300 stays 300
                // even on a bar whose type is 4 or higher.
                set
                {
                    (FamilySymbolEnt as ExteriorWallFamilySymbolEnt).WantToModify(() =>
                    {
                        foreach (var item in Reber_Lumbars)
                        {
                            // Uses the flag pair false,false, unlike the public single-bar
                            // setters, which pass true,true.
                            item.SetValue(item.Left_LengthProperty, value, false, false);
                        }
                    });
                }
            }

            /// <summary>
            /// Right-side counterpart of Rebar_OutLineLength_Left. It reads bar 0 and writes the
            /// same raw value to every bar inside WantToModify.
            /// </summary>
            public double Rebar_OutLineLength_Right
            {
                get { return Reber_Lumbars[0].Right_Length; }
                set
                {
                    (FamilySymbolEnt as ExteriorWallFamilySymbolEnt).WantToModify(() =>
                    {
                        foreach (var item in Reber_Lumbars)
                        {
                            item.SetValue(item.Right_LengthProperty, value, false, false);
                        }
                    });
                }
            }

            private void Rebar_Bottom_ParamChanged(ParamChangedEventArgs e)
            {
                OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
            }
        }
        #endregion

        #region 腰筋Ent
        /// <summary>
        /// 腰筋Ent
        /// </summary>
        public class RebarLumbarEnt : BaseElementParamEnt, BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar
        {

            /// <summary>
            /// Static prefix read by InitPropertyValueDic; the owning row overwrites it before each
            /// construction, so its value after construction belongs to the last bar built.
            /// </summary>
            public static string StaticIndex { get; set; } = "00";

            /// <summary>
            /// Set only at the end of InitPropertyValueDic, always to Lumbar.
            /// </summary>
            public BeamFamilySymbolEnt.BeamRebarTypeENUM BeamRebarType { get; private set; }

            public IBeam_Host FamilySymbolEnt { get; set; }

            public RebarLumbarRowEnt RebarLumbarRowEnt { get; set; }

            #region 钢筋型式Setting
            /// <summary>
            /// Created once in Init and then reused; its selected anchorage entity and
            /// OutLengthMode are the source that LinkSet_Left copies into the left parameters.
            /// </summary>
            public AnchorageTypeSetting Left_AnchorageTypeSetting { get; private set; }

            public RevitParamProperty LeftOutLengthModeProperty { get; private set; }

            /// <summary>
            /// Length mode 0 means the protruding length is computed by LinkSet_Left and
            /// LinkSetOutLength_ByDiameter; other modes leave Left_Length as entered.
            /// </summary>
            public int LeftOutLengthMode
            {
                get { return (int)GetValue(LeftOutLengthModeProperty); }
                set { SetValue(LeftOutLengthModeProperty, value, true, true); }
            }
            /// <summary>
            /// Holds the anchorage type as an int; Init matches it against the integer value of
            /// each AnchorageTypeEnt's AnchorageType.
            /// </summary>
            public RevitParamProperty Left_TypeProperty { get; set; }

            public int Left_Type
            {
                get { return (int)GetValue(Left_TypeProperty); }
                set { SetValue(Left_TypeProperty, value, true, true); }
            }

            public RevitParamProperty Left_Offset_UpProperty { get; private set; }

            public double Left_Offset_Up
            {
                get { return (double)GetValue(Left_Offset_UpProperty); }
                set { SetValue(Left_Offset_UpProperty, value, true, true); }
            }

            public RevitParamProperty Left_Offset_LeftProperty { get; set; }

            public double Left_Offset_Left
            {
                get { return (double)GetValue(Left_Offset_LeftProperty); }
                set { SetValue(Left_Offset_LeftProperty, value, true, true); }
            }

            public RevitParamProperty Left_Length_HookLinerProperty { get; set; }

            public double Left_Length_HookLiner
            {
                get { return (double)GetValue(Left_Length_HookLinerProperty); }
                set { SetValue(Left_Length_HookLinerProperty, value, true, true); }
            }

            public RevitParamProperty Left_Angle_HookProperty { get; set; }

            public double Left_Angle_Hook
            {
                get { return (double)GetValue(Left_Angle_HookProperty); }
                set { SetValue(Left_Angle_HookProperty, value, true, true); }
            }

            public RevitParamProperty Left_LengthProperty { get; set; }

            /// <summary>
            /// The stored value is the length after any hook deduction. The getter returns it
            /// unchanged, so setting 300 can read back smaller.
            /// </summary>
            public double Left_Length
            {
                get { return (double)GetValue(Left_LengthProperty); }
                // For types 4 and above, three diameters are taken off before storing. For
                // example, with Left_Type 5, Diameter 12 and value 300, the stored value is 300 −
                // 36 = 264. Left_Type is read at set time, so set the type before the length.
                set { SetValue(Left_LengthProperty, Left_Type >= 4 ? value - 3 * Diameter : value, true, true); }
            }

            public AnchorageTypeSetting Right_AnchorageTypeSetting { get; private set; }

            public RevitParamProperty RightOutLengthModeProperty { get; private set; }

            public int RightOutLengthMode
            {
                get { return (int)GetValue(RightOutLengthModeProperty); }
                set { SetValue(RightOutLengthModeProperty, value, true, true); }
            }

            public RevitParamProperty Right_TypeProperty { get; set; }

            public int Right_Type
            {
                get { return (int)GetValue(Right_TypeProperty); }
                set { SetValue(Right_TypeProperty, value, true, true); }
            }

            public RevitParamProperty Right_Offset_UpProperty { get; set; }

            public double Right_Offset_Up
            {
                get { return (double)GetValue(Right_Offset_UpProperty); }
                set { SetValue(Right_Offset_UpProperty, value, true, true); }
            }

            public RevitParamProperty Right_Offset_LeftProperty { get; set; }

            public double Right_Offset_Left
            {
                get { return (double)GetValue(Right_Offset_LeftProperty); }
                set { SetValue(Right_Offset_LeftProperty, value, true, true); }
            }

            public RevitParamProperty Right_Length_HookLinerProperty { get; set; }

            public double Right_Length_HookLiner
            {
                get { return (double)GetValue(Right_Length_HookLinerProperty); }
                set { SetValue(Right_Length_HookLinerProperty, value, true, true); }
            }

            public RevitParamProperty Right_Angle_HookProperty { get; set; }

            public double Right_Angle_Hook
            {
                get { return (double)GetValue(Right_Angle_HookProperty); }
                set { SetValue(Right_Angle_HookProperty, value, true, true); }
            }

            public RevitParamProperty Right_LengthProperty { get; set; }

            public double Right_Length
            {
                get { return (double)GetValue(Right_LengthProperty); }
                // Same rule as Left_Length but keyed on Right_Type. For example, with Right_Type
                // 4, Diameter 10 and value 200, the stored value is 170.
                set { SetValue(Right_LengthProperty, Right_Type >= 4 ? value - 3 * Diameter : value, true, true); }
            }

            /// <summary>
            /// Plain fields with no registered parameter, so they are not read from or written to
            /// the element by this class.
            /// </summary>
            public int LeftHookLengthMode { get; set; }

            public int RightHookLengthMode { get; set; }
            #endregion

            #region 钢筋规格Setting
            /// <summary>
            /// Diameter feeds the hook deduction, GetLength_Lumbar and GetHookLength. After it
            /// changes, LinkSetOutLength_ByDiameter brings the mode-0 lengths back in line.
            /// </summary>
            public RevitParamProperty DiameterProperty { get; set; }

            public double Diameter
            {
                get { return (double)GetValue(DiameterProperty); }
                set { SetValue(DiameterProperty, value, true, true); }
            }
            #endregion

            /// <summary>
            /// Host and row are assigned before Init because Init reads AnchorageTypeEnts from the
            /// host.
            /// </summary>
            public RebarLumbarEnt(Element element, IBeam_Host familySymbolEnt, RebarLumbarRowEnt rebarBottomRowEnt) : base(element)
            {
                FamilySymbolEnt = (familySymbolEnt);
                RebarLumbarRowEnt = rebarBottomRowEnt;
                //初始化
                Init();
            }

            /// <summary>
            /// Registers every parameter with the current StaticIndex prefix and then fills
            /// propertyValueDic from the element, so the prefix decides which element parameters
            /// this bar reads.
            /// </summary>
            protected override void InitPropertyValueDic(Element element)
            {
                // Cleared first so a repeat call does not throw on duplicate keys in the Add calls
                // below.
                propertyValueDic.Clear();

                //左钢筋型式
                Left_TypeProperty = RevitParamProperty.Register("Left_Type", typeof(int), StaticIndex + "腰筋末端类型左");
                //左长度模式
                LeftOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("LeftOutLengthMode", StaticIndex + "LeftOutLengthMode", 1);
                //左偏移值向上
                Left_Offset_UpProperty = RevitParamProperty.Register_Double("Left_Offset_Up", StaticIndex + "腰筋左偏移值上", -100000d, 100000d);
                //左偏移值向左
                Left_Offset_LeftProperty = RevitParamProperty.Register_Double("Left_Offset_Left", StaticIndex + "腰筋左偏移值左", -100000d, 100000d);
                //左弯钩平直段长度
                Left_Length_HookLinerProperty = RevitParamProperty.Register("Left_Length_HookLiner", typeof(double), StaticIndex + "腰筋弯勾平直段长度左");
                //左弯钩角度
                Left_Angle_HookProperty = RevitParamProperty.Register("Left_Angle_Hook", typeof(double), StaticIndex + "腰筋弯勾角度左");
                //左突出长度
                Left_LengthProperty = RevitParamProperty.Register("Left_Length", typeof(double), StaticIndex + "腰筋突出长度左");


                //右钢筋型式
                Right_TypeProperty = RevitParamProperty.Register("Right_Type", typeof(int), StaticIndex + "腰筋末端类型右");
                //右长度模式
                RightOutLengthModeProperty = RevitParamProperty.Register_ExpandParam_Int("RightOutLengthMode", StaticIndex + "RightOutLengthMode", 1);
                //右偏移值向上
                Right_Offset_UpProperty = RevitParamProperty.Register_Double("Right_Offset_Up", StaticIndex + "腰筋右偏移值上", -100000d, 100000d);
                //右偏移值向左
                Right_Offset_LeftProperty = RevitParamProperty.Register_Double("Right_Offset_Left", StaticIndex + "腰筋右偏移值左", -100000d, 100000d);
                //右弯钩平直段长度
                Right_Length_HookLinerProperty = RevitParamProperty.Register("Right_Length_HookLiner", typeof(double), StaticIndex + "腰筋弯勾平直段长度右");
                //右弯钩角度
                Right_Angle_HookProperty = RevitParamProperty.Register("Right_Angle_Hook", typeof(double), StaticIndex + "腰筋弯勾角度右");
                //右突出长度
                Right_LengthProperty = RevitParamProperty.Register("Right_Length", typeof(double), StaticIndex + "腰筋突出长度右");







                //直径
                DiameterProperty = RevitParamProperty.Register("Diameter", typeof(double), StaticIndex + "腰筋直径");

                //读项目参数
                foreach (var item in new List<RevitParamProperty>()
                {
                    LeftOutLengthModeProperty,
                    //钢筋左型式
                    Left_Offset_UpProperty,
                    Left_Offset_LeftProperty,
                    Left_Length_HookLinerProperty,
                    Left_Angle_HookProperty,
                    Left_LengthProperty,
                    Left_TypeProperty,

                    RightOutLengthModeProperty,
                    //钢筋右型式
                    Right_Offset_UpProperty,
                    Right_Offset_LeftProperty,
                    Right_Length_HookLinerProperty,
                    Right_Angle_HookProperty,
                    Right_LengthProperty,
                    Right_TypeProperty,
                    //规格
                    DiameterProperty
                })
                {
                    // Each property ends up with exactly one entry; with a null element the entry
                    // holds null.
                    object paramObj = null;

                    if (element == null) paramObj = null;
                    //扩展参数
                    else if(item.IsExpandParam)
                    {
                       // Expand parameters are read as text from schema data stored on the
                       // element, not from a Revit parameter.
                       string value= RevitExpand.ReadSchemaPFromElement(element, item.RevitParamName);
                       // Missing or empty text falls back to the default given at registration,
                       // for example 1 for LeftOutLengthMode.
                       if(string.IsNullOrEmpty(value))
                        {
                            if (item.ValueType == typeof(int)) paramObj = (int)item.DefaultValue;
                            else if (item.ValueType == typeof(double)) paramObj = (double)item.DefaultValue;
                            else if (item.ValueType == typeof(string)) paramObj = (string)item.DefaultValue;
                        }
                        else
                        {
                            // Parsing uses int.Parse or double.Parse, so text that is not a number
                            // throws here and stops initialization.
                            if (item.ValueType == typeof(int)) paramObj = int.Parse(value);
                            else if (item.ValueType == typeof(double)) paramObj = double.Parse(value);
                            else if (item.ValueType == typeof(string)) paramObj = value;
                        }
                    }
                    else if (item.ValueType == typeof(bool)) paramObj = GetParamBool(element, item);
                    else if (item.ValueType == typeof(int)) paramObj = GetParamInt(element, item);
                    else if (item.ValueType == typeof(double)) paramObj = GetParamDouble(element, item);
                    else if (item.ValueType == typeof(string)) paramObj = GetParamString(element, item);
                    else if (item.ValueType == typeof(ElementId)) paramObj = GetParamElementId(element, item);
                    else if (item.ValueType == typeof(Element)) paramObj = GetParamElement(element, item);
                    // Order of this list only sets load order; lookups later go by key.
                    propertyValueDic.Add(item, new RevitParamValue(paramObj));
                }

                //避免属性旧数据中没有
                if (LeftOutLengthMode == -1) SetValue(LeftOutLengthModeProperty, 1, false,false);
                // This line and the one above turn a stored -1 into mode 1, writing with
                // false,false, so an element without a usable stored mode starts in mode 1.
                if (RightOutLengthMode == -1) SetValue(RightOutLengthModeProperty, 1, false,false);

                BeamRebarType = BeamFamilySymbolEnt.BeamRebarTypeENUM.Lumbar;

            }

            /// <summary>
            /// 依据依存族分类信息 初始化参数
            /// </summary>
            private void Init(bool isInit=true)
            {
                // Settings are created only when absent, so the repeated Init calls from Adjust
                // and Update reuse the same objects.
                if (Left_AnchorageTypeSetting == null)
                {
                    Left_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }
                if (Right_AnchorageTypeSetting == null)
                {
                    Right_AnchorageTypeSetting = new AnchorageTypeSetting(this);
                }
                //找到左ENT
                var leftEnt = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (int)p.AnchorageType == Left_Type);

                //找到右ENT
                var rightEnt = FamilySymbolEnt.AnchorageTypeEnts.FirstOrDefault(p => (int)p.AnchorageType == Right_Type);

                //初始化
                List<AnchorageTypeEnt> leftAnchorageTypeEnts = null;
                
                // Both sides use the same candidate list, holding only the Direct anchorage types,
                // even though it is named for the left side. Left and right differ only in the
                // entity matched from their own type.
                leftAnchorageTypeEnts = FamilySymbolEnt.AnchorageTypeEnts.Where(p => p.AnchorageType == AnchorageTypeENUM.Direct).ToList();//中间筋左边限制
                // isInit chooses between Init, used by the constructor and Adjust, and Restore,
                // used by Update. All four calls pass 1 as the last argument.
                if (isInit)
                {
                    Left_AnchorageTypeSetting.Init(leftAnchorageTypeEnts, leftEnt, LeftOutLengthMode, 1);
                    Right_AnchorageTypeSetting.Init(leftAnchorageTypeEnts, rightEnt, RightOutLengthMode, 1);
                }
                else
                {
                    //恢复
                    Left_AnchorageTypeSetting.Restore(leftAnchorageTypeEnts, leftEnt, LeftOutLengthMode,1);
                    // leftEnt and rightEnt come from FirstOrDefault and are null when no anchorage
                    // entity matches the stored type.
                    Right_AnchorageTypeSetting.Restore(leftAnchorageTypeEnts, rightEnt, RightOutLengthMode,1);
                }

            }


            /// <summary>
            /// 调整可能不合适的参数
            /// </summary>
            public void Adjust()
            {

                // Runs the full Init first so the settings hold a selection before LinkSet reads
                // AnchorageTypeEnt_Selected from them.
                Init();

                // Writes the settings' choices back into this bar's parameters, both sides.
                LinkSet();
            }

            /// <summary>
            /// 仅根据分类信息删除提示无效的规格
            /// </summary>
            public void Update()
            {
                // Uses the Restore path of both settings instead of Init, and writes no parameters
                // back.
                Init(false);
            }

            /// <summary>
            /// 依据左侧类型，依次设定右侧类型数据保持一致
            /// </summary>
            public void LinkSetSymmetry()
            {
                // The right setting is updated first with the left selection and mode, then the
                // right parameters are overwritten one by one from the left values.
                Right_AnchorageTypeSetting.SetValue(Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected, Left_AnchorageTypeSetting.OutLengthMode, 1);
                // Right_Type is written through SetValue, so the right side gets the left type
                // without reading its own old type.
                SetValue(Right_TypeProperty, Left_Type,false,false);
                SetValue(RightOutLengthModeProperty, LeftOutLengthMode, false,false);
                SetValue(Right_Angle_HookProperty, Left_Angle_Hook,false,false);
                // Copies the stored left length, which already has any hook deduction applied.
                // Using SetValue instead of the Right_Length setter avoids taking 3 × Diameter off
                // a second time.
                SetValue(Right_LengthProperty, Left_Length,false,false);
                SetValue(Right_Length_HookLinerProperty, Left_Length_HookLiner,false,false);
                SetValue(Right_Offset_LeftProperty, Left_Offset_Left,false,false);
                SetValue(Right_Offset_UpProperty, Left_Offset_Up,false,false);
            }

            /// <summary>
            /// 联动设置参数
            /// </summary>
            public void LinkSet()
            {
                //常规
                LinkSet_Left();
                //常规
                LinkSet_Right();
            }

            /// <summary>
            /// 左侧类型变化时，联动设置参数
            /// </summary>
            public void LinkSet_Left()
            {
                // The type is written first because the angle branch below reads Left_Type, which
                // must reflect the newly selected anchorage type. The selected entity must not be
                // null here.
                SetValue(Left_TypeProperty, (int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType,false,false);
                SetValue(LeftOutLengthModeProperty, Left_AnchorageTypeSetting.OutLengthMode,false, false);

                //所选弹出类型不是用户直接输入时，设定长度
                if(Left_AnchorageTypeSetting.OutLengthMode ==0)
                {
                    // Hook allowance is three diameters for anchorage types 4 and above, otherwise
                    // 0. For example, Diameter 10 and type 5 give 30.
                    var hookLength = ((int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4) ? 3 * Diameter : 0;
                    // Length is the anchorage length for this diameter, the host's
                    // Rebar_Lumbar_Level and Anti, minus the hook allowance. For example, 180 − 30
                    // = 150. It is written only in mode 0.
                    SetValue(Left_LengthProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - hookLength, false, true);
                }

                //所选弹出类型的默认角度
                if (Left_Type == 4)
                {
                    // Types 4, 5 and 6 each set a default angle of 90, 135 and −90 and a hook
                    // straight length from GetHookLength(Diameter).
                    SetValue(Left_Angle_HookProperty, 90.0, false, true);
                    SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                else if (Left_Type == 5)
                {
                    SetValue(Left_Angle_HookProperty, 135.0, false, true);
                    SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                else if (Left_Type == 6)
                {
                    SetValue(Left_Angle_HookProperty, -90.0, false, true);
                    SetValue(Left_Length_HookLinerProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                else
                {
                    // Any other type sets the angle to 0. The hook straight length is left at its
                    // previous value.
                    SetValue(Left_Angle_HookProperty, new double(), false,true);
                }
            }
            /// <summary>
            /// 右侧类型变化时，联动设置参数
            /// </summary>
            public void LinkSet_Right()
            {
                // Same sequence as LinkSet_Left, driven by Right_AnchorageTypeSetting and written
                // to the right-side parameters.
                SetValue(Right_TypeProperty, (int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType,false,false);
                SetValue(RightOutLengthModeProperty, Right_AnchorageTypeSetting.OutLengthMode, false,false);

                //所选弹出类型不是用户直接输入时，设定长度
                if (Right_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    // Uses the same three-diameter allowance as the left side. For example,
                    // Diameter 12 and type 4 give 36.
                    var hookLength = ((int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4) ? 3 * Diameter : 0;
                    SetValue(Right_LengthProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - hookLength, false, true);
                }


                //所选弹出类型的默认角度
                if (Right_Type == 4)
                {
                    // The right side uses the same angle table: 90 for type 4, 135 for type 5 and
                    // −90 for type 6.
                    SetValue(Right_Angle_HookProperty, 90.0, false, true);
                    SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                else if (Right_Type == 5)
                {
                    SetValue(Right_Angle_HookProperty, 135.0, false, true);
                    SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                else if (Right_Type == 6)
                {
                    SetValue(Right_Angle_HookProperty, -90.0, false, true);
                    SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                }
                else
                {
                    // Types below 4 or above 6 get a zero right hook angle.
                    SetValue(Right_Angle_HookProperty, new double(), false, true);
                }
            }

            /// <summary>
            /// 依据直径联动设置钢筋长度等参数
            /// </summary>
            public void LinkSetOutLength_ByDiameter()
            {
                //左长度模式模式
                 if (Left_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    // Recomputes only sides in mode 0 and leaves hook angles unchanged, so a
                    // length entered by the user in another mode survives a diameter change.
                    var hookLength = ((int)Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4) ? 3 * Diameter : 0;
                    SetValue(Left_LengthProperty, Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - hookLength, false, true);

                    //弯勾段处联动弯勾平直段由直径确定
                    if (Left_Type >= 4)
                    {
                        // The hook straight length follows the diameter only for hooked types,
                        // those 4 and above.
                        SetValue(Left_Length_HookLinerProperty,Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }

                //右长度模式模式
                if (Right_AnchorageTypeSetting.OutLengthMode == 0)
                {
                    // The right side repeats the left recomputation, with the allowance based on
                    // the right selected type.
                    var hookLength = ((int)Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType >= 4) ? 3 * Diameter : 0;
                    SetValue(Right_LengthProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetLength_Lumbar(Diameter, FamilySymbolEnt.Rebar_Lumbar_Level, FamilySymbolEnt.Anti) - hookLength, false, true);

                    //弯勾段处联动弯勾平直段由直径确定
                    if (Right_Type >= 4)
                    {
                        SetValue(Right_Length_HookLinerProperty, Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.GetHookLength(Diameter), false, true);
                    }
                }
            }


        }

        #endregion

        #region 底筋行级Ent
        /// <summary>
        /// 底筋行级Ent
        /// </summary>
        public class RebarBottomRowEnt : BaseElementParamEnt
        {

            /// <summary>
            /// A static field rather than a property, and separate from the lumbar row's
            /// StaticRowIndex. It prefixes both this row's own parameter names and its children's
            /// StaticIndex.
            /// </summary>
            public static string StaticRowIndex = "0";

            public IBeam_Host FamilySymbolEnt { get; set; }



            /// <summary>
            /// Column count is read from the element but does not limit how many bars the
            /// constructor builds.
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_ColumnCountProperty { get; set; }

            public int Rebar_Bottom_Row_ColumnCount
            {
                get { return (int)GetValue(Rebar_Bottom_Row_ColumnCountProperty); }
                set { SetValue(Rebar_Bottom_Row_ColumnCountProperty, value, true, true); }
            }

            /// <summary>
            /// Five distance parameters, 01 to 45, are registered alongside the column count and
            /// loaded in the same pass.
            /// </summary>
            public RevitParamProperty Rebar_Bottom_Row_Distance01Property { get; set; }

            public double Rebar_Bottom_Row_Distance01
            {
                get { return (double)GetValue(Rebar_Bottom_Row_Distance01Property); }
                set { SetValue(Rebar_Bottom_Row_Distance01Property, value, true, true); }
            }

            public RevitParamProperty Rebar_Bottom_Row_Distance12Property { get; set; }

            public double Rebar_Bottom_Row_Distance12
            {
                get { return (double)GetValue(Rebar_Bottom_Row_Distance12Property); }
                set { SetValue(Rebar_Bottom_Row_Distance12Property, value, true, true); }
            }

            public RevitParamProperty Rebar_Bottom_Row_Distance23Property { get; set; }

            public double Rebar_Bottom_Row_Distance23
            {
                get { return (double)GetValue(Rebar_Bottom_Row_Distance23Property); }
                set { SetValue(Rebar_Bottom_Row_Distance23Property, value, true, true); }
            }

            public RevitParamProperty Rebar_Bottom_Row_Distance34Property { get; set; }

            public double Rebar_Bottom_Row_Distance34
            {
                get { return (double)GetValue(Rebar_Bottom_Row_Distance34Property); }
                set { SetValue(Rebar_Bottom_Row_Distance34Property, value, true, true); }
            }

            public RevitParamProperty Rebar_Bottom_Row_Distance45Property { get; set; }

            public double Rebar_Bottom_Row_Distance45
            {
                get { return (double)GetValue(Rebar_Bottom_Row_Distance45Property); }
                set { SetValue(Rebar_Bottom_Row_Distance45Property, value, true, true); }
            }

            /// <summary>
            /// Holds six bars, filled by the constructor in index order.
            /// </summary>
            public List<RebarBottomEnt> Reber_Bottoms { get; set; } = new List<RebarBottomEnt>();

            /// <summary>
            /// Always builds six bars, whatever Rebar_Bottom_Row_ColumnCount says.
            /// </summary>
            public RebarBottomRowEnt(Element element, IBeam_Host familySymbolEnt) : base(element)
            {
                FamilySymbolEnt = (familySymbolEnt);
                // With StaticRowIndex "1", the bar prefixes run "10" through "15".
                for (int i = 0; i < 6; i++)
                {
                    //1. 创建底筋
                    RebarBottomEnt.StaticIndex = StaticRowIndex + i;
                    // Each bar's events are wired right after its creation, the same way as in the
                    // lumbar row.
                    Reber_Bottoms.Add(new RebarBottomEnt(element, FamilySymbolEnt, this));
                    //2. 注册底筋参数修改侦测器
                    Reber_Bottoms.Last().ParamChanged += e =>
                    {
                        OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
                    };
                    //3. 底筋修改后检查，判断是否超出限制
                    Reber_Bottoms.Last().ParamChanging += e =>
                    {
                        e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value);
                    };
                }
            }

            /// <summary>
            /// Reads bar 0 as the value for the whole row; the setter writes the same raw value to
            /// all six bars.
            /// </summary>
            public double Rebar_OutLineLength_Left
            {
                get { return Reber_Bottoms[0].Left_Length; }
                // Like the lumbar row, this bypasses the bar's Left_Length setter, so no hook
                // deduction is applied.
                set
                {
                    (FamilySymbolEnt as ExteriorWallFamilySymbolEnt).WantToModify(() =>
                    {
                        foreach (var item in Reber_Bottoms)
                        {
                            item.SetValue(item.Left_LengthProperty, value, false, false);
                        }
                    });
                }
            }

            public double Rebar_OutLineLength_Right
            {
                get { return Reber_Bottoms[0].Right_Length; }
                set
                {
                    (FamilySymbolEnt as ExteriorWallFamilySymbolEnt).WantToModify(() =>
                    {
                        foreach (var item in Reber_Bottoms)
                        {
                            item.SetValue(item.Right_LengthProperty, value, false, false);
                        }
                    });
                }
            }

            /// <summary>
            /// Unlike the lumbar bar, this has no expand-parameter branch: every property is read
            /// as an ordinary element parameter by its value type.
            /// </summary>
            protected override void InitPropertyValueDic(Element element)
            {
                // Cleared first so the Add calls below do not meet keys already in the dictionary.
                propertyValueDic.Clear();

                //数量
                Rebar_Bottom_Row_ColumnCountProperty = RevitParamProperty.Register("Rebar_Bottom_Row_ColumnCount", typeof(int), StaticRowIndex + "底筋列数");
                //间距
                Rebar_Bottom_Row_Distance01Property = RevitParamProperty.Register("Rebar_Bottom_Row_Distance01", typeof(double), StaticRowIndex + "底筋间距01");
                //间距
                Rebar_Bottom_Row_Distance12Property = RevitParamProperty.Register("Rebar_Bottom_Row_Distance12", typeof(double), StaticRowIndex + "底筋间距12");
                //间距
                Rebar_Bottom_Row_Distance23Property = RevitParamProperty.Register("Rebar_Bottom_Row_Distance23", typeof(double), StaticRowIndex + "底筋间距23");
                //间距
                Rebar_Bottom_Row_Distance34Property = RevitParamProperty.Register("Rebar_Bottom_Row_Distance34", typeof(double), StaticRowIndex + "底筋间距34");
                //间距
                Rebar_Bottom_Row_Distance45Property = RevitParamProperty.Register("Rebar_Bottom_Row_Distance45", typeof(double), StaticRowIndex + "底筋间距45");
                //读项目参数
                List<RevitParamProperty> revitParamProperty_Rebars = new List<RevitParamProperty>();

                //间距
                revitParamProperty_Rebars.Add(Rebar_Bottom_Row_Distance01Property);
                //间距
                revitParamProperty_Rebars.Add(Rebar_Bottom_Row_Distance12Property);
                //间距
                revitParamProperty_Rebars.Add(Rebar_Bottom_Row_Distance23Property);
                //间距
                revitParamProperty_Rebars.Add(Rebar_Bottom_Row_Distance34Property);
                //间距
                revitParamProperty_Rebars.Add(Rebar_Bottom_Row_Distance45Property);
                //数量
                revitParamProperty_Rebars.Add(Rebar_Bottom_Row_ColumnCountProperty);

                // A property whose ValueType matches none of the branches gets a null value.
                foreach (var item in revitParamProperty_Rebars)
                {
                    object paramObj = null;
                    // A null element leaves every entry null; the typed getters then cast that
                    // null.
                    if (element == null) paramObj = null;
                    else if (item.ValueType == typeof(bool)) paramObj = GetParamBool(element, item);
                    else if (item.ValueType == typeof(int)) paramObj = GetParamInt(element, item);
                    else if (item.ValueType == typeof(double)) paramObj = GetParamDouble(element, item);
                    else if (item.ValueType == typeof(string)) paramObj = GetParamString(element, item);
                    else if (item.ValueType == typeof(ElementId)) paramObj = GetParamElementId(element, item);
                    else if (item.ValueType == typeof(Element)) paramObj = GetParamElement(element, item);
                    // One entry is added per registered property, six in all.
                    propertyValueDic.Add(item, new RevitParamValue(paramObj));
                }
            }

            /// <summary>
            /// Forwards a child change as this row's change, with the same arguments.
            /// </summary>
            private void Rebar_Bottom_ParamChanged(ParamChangedEventArgs e)
            {
                OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
            }
        }
        #endregion

        #region 底筋Ent
        /// <summary>
        /// 底筋Ent
        /// </summary>
        public partial class RebarBottomEnt : BaseElementParamEnt, BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar
        {

            public string Index { get; set; }

            /// <summary>
            /// Always reports Bottom; it is computed on each read and not stored.
            /// </summary>
            public BeamFamilySymbolEnt.BeamRebarTypeENUM BeamRebarType { get { return BeamFamilySymbolEnt.BeamRebarTypeENUM.Bottom; } }

            public IBeam_Host FamilySymbolEnt { get; set; }

            public RebarBottomRowEnt RebarBottomRowEnt { get; set; }

            /// <summary>
            /// Has a private setter, so it can only be assigned inside this class.
            /// </summary>
            public AnchorageTypeSetting Left_AnchorageTypeSetting { get; private set; }

            public RevitParamProperty LeftOutLengthModeProperty { get; private set; }

        }
        #endregion


    }

}
