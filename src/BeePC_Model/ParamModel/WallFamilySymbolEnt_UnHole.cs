/*
 * Holds the parameters of a precast wall family type without openings and turns them into derived
 * rebar, sizing, weight and lifting values. The base constructor receives the Revit family symbol.
 * After it loads, OnInit_FamilySymbol replaces parameters still holding the -1 sentinel with
 * defaults or with choices read back from stored geometry, then sets up hoisting, and
 * OnAdjustToRule_AfterInit later prepares sleeve products. Properties read and write a shared
 * value store through GetValue and SetValue, and several setters write linked values together
 * inside WantToModify. Before changes are applied, OnJudgeIsChnaged_FamilySymbol rejects missing
 * sleeve or embedded-part selections by throwing.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_UnHole : WallFamilySymbolEnt, IBeePCHost_Wall_UnHole
    {
        /// <summary>
        /// Anti maps the first four entries to 1 through 4, and 非抗震 falls to 1. IniExpendProperty
        /// uses the La lookup for the last two entries and the LaE lookup for the rest.
        /// </summary>
        public override List<string> AseismaticLevels { get; } = new List<string>
        {
            "一级抗震","二级抗震","三级抗震","四级抗震","非抗震"
        };
        IEnumerable<NestedFamilyTypeReference> rings;
        /// <summary>
        /// Entry 0, 半灌浆, is the default IniExpendProperty writes when Sleeve_Type still holds "-1".
        /// </summary>
        public List<string> Sleeve_Types { get; } = new List<string> 
        { 
            "半灌浆","全灌浆"
        };
        ObservableCollection<SleeveProductEnt> sleeveProductEnts = new ObservableCollection<SleeveProductEnt>();
        ObservableCollection<SleeveProductEnt> sleeveProductEnts_Up = new ObservableCollection<SleeveProductEnt>();
        /// <summary>
        /// 环筋
        /// </summary>
        public List<RingEnt> RingEnts { get; set; } = new List<RingEnt>();

        /// <summary>
        /// 竖向钢筋（H形竖向筋）下端箍筋处弯钩长度 = 12 * d
        /// </summary>
        public int Relation_HookLength_RebarV_Bottom { get; } = 12;
        /// <summary>
        /// 竖向钢筋（H形竖向筋）上端箍筋处弯钩长度 = 12 * d
        /// </summary>
        public int Relation_HookLength_RebarV_Top { get; } = 12;
        public List<string> Hooping_Types { get; } = new List<string>
        {
            "封闭箍","135度","直筋"
        };
        public List<int> Sleeve_HoopingH_Counts { get; } = new List<int>  { 1, 2, 3, 4 };
        /// <summary>
        /// 拉筋长度 = 5 * d
        /// </summary>
        public int Relation_HookLength_Hooping { get; } = 5;
        /// <summary>
        /// 水平筋图号3La、3Lb、3Lc弯折段长度 = 5 * d
        /// </summary>
        public int Relation_HookLength_Lacing { get; } = 5;

        /// <summary>
        /// Only passes its arguments to the base class. Defaults are filled later in
        /// OnInit_FamilySymbol, so properties can still hold -1 sentinels right after construction.
        /// </summary>
        public WallFamilySymbolEnt_UnHole(FamilySymbol fs, WallFamilyEnt familyEnt) : base (fs, familyEnt) { }

        /// <summary>
        /// 外墙名称前缀
        /// </summary>
        public override string WallNamePrefix
        {
            get
            {
                // Builds "NQ-", then the wall length and height in hundreds, each truncated by the
                // int cast, then a dash. L 3000 and H 2950 give "NQ-3029-".
                StringBuilder sb = new StringBuilder();
                sb.Append($"NQ-");
                sb.Append($"{(int)(L / 100d)}");
                sb.Append($"{(int)(H / 100d)}");
                sb.Append("-");
                return sb.ToString();
            }
        }

        /// <summary>
        /// 初始化族类型对象后的回调
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            // The base callback runs first so that loaded values are in place before sentinels are
            // replaced. Hoisting is set up last, after IniExpendProperty has filled
            // Hoist_IsAssignCore.
            base.OnInit_FamilySymbol();
            IniExpendProperty();
            InitHoist();//初始化吊装系统
        }

        /// <summary>
        /// 应用体系主数据成功后的回调
        /// </summary>
        protected override void OnAdjustToRule_AfterInit()
        {
            base.OnAdjustToRule_AfterInit();
            // Sleeve products are prepared only after the base callback has applied the rule data.
            InitSleeveProductEnt();
        }

        /// <summary>
        ///判断内部是否更改
        /// </summary>
        protected override bool OnJudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // Only the Apply check validates anything. Any other check type falls straight through
            // to return false.
            if (judgeIsChnagedType == JudgeIsChnagedTypeENUM.Apply)
            {
                // Missing selections are gathered into one message, so a single exception names
                // all of them.
                var message = "";
                if (string.IsNullOrEmpty(Selected_Sleeve_Type))
                    message = message + $"    套筒选型\r\n";
                // The upper sleeve is required only when WallTopType is 0. Other top types skip
                // this check.
                if (string.IsNullOrEmpty(Selected_Sleeve_Type_Up) && WallTopType == 0)
                    message = message + $"    上层套筒选型\r\n";
                if (message != "")
                {
                    message = message + "需要以上参数设置后才可使用";
                    throw new Exception(message);
                }

                // Hoist type 3 needs the chosen nut, and type 2 the chosen sling, to match by
                // element id a hoist product with a family symbol in the wall view model's list.
                // Other hoist types pass unchecked.
                if (Hoist_Type == 3 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Nut_ElementId) == null)
                {
                    message = "当前内埋式螺母未在预埋件选型中，需重新选择";
                    throw new Exception(message);
                }
                if (Hoist_Type == 2 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId) == null)
                {
                    message = "当前吊钉未在预埋件选型中，需重新选择";
                    throw new Exception(message);
                }
            }
            // Returns false on every path that does not throw, so the check never reports an
            // internal change and acts only as a gate.
            return false;
        }

        /// <summary>
        /// 初始化扩展属性
        /// </summary>
        private void IniExpendProperty()
        {
            // A "-1" or -1 value marks a parameter that was never set. Each block below replaces
            // that sentinel and leaves set values alone. AseismaticLevel and ConcreteStrength are
            // filled first because the anchorage lookups further down read them.
            if (AseismaticLevel == "-1")
            {
                this.SetValue(AseismaticLevelProperty, "三级抗震", false, false);
            }

            // IsRoughFace defaults to 1, while IsKeySlot and ConcreteStrength below default to 0
            // and C30.
            if (IsRoughFace == -1)
            {
                this.SetValue(IsRoughFaceProperty, 1, false, false);
            }

            if (IsKeySlot == -1)
            {
                this.SetValue(IsKeySlotProperty, 0, false, false);
            }

            if (ConcreteStrength == "-1")
            {
                this.SetValue(ConcreteStrengthProperty, "C30", false, false);
            }

            if (HoopingH_OutType_Left == -1)
            {
                // 210 is the fallback anchorage length. The empty catch leaves La at 210 whenever
                // the lookup throws.
                double La = 210;
                try
                {
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        La = AnchorageLengthUtils.Instance.GetLength_La(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H);
                    }
                    else
                    {
                        La = AnchorageLengthUtils.Instance.GetLength_LaE(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H, Anti);
                    }
                }
                catch { }
                // b1 is zero for hooping type 3 and half the 3d diameter otherwise, and it is
                // subtracted from every candidate below.
                double b1 = Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2d;
                // Classifies the stored b2 as 0.6, 0.8, 1.0 or 1.2 × La + 10 − b1, giving indexes
                // 0 to 3, or 4 when none match. With La 210 and b1 4, the candidates are 132, 174,
                // 216 and 258.
                if (HoopingH_b2_Left.IsAlmostEqualTo(0.6 * La + 10d - b1))
                    this.SetValue(HoopingH_OutType_LeftProperty, 0, false, false);
                else if (HoopingH_b2_Left.IsAlmostEqualTo(0.8 * La + 10d - b1))
                    this.SetValue(HoopingH_OutType_LeftProperty, 1, false, false);
                else if (HoopingH_b2_Left.IsAlmostEqualTo(La + 10d - b1))
                    this.SetValue(HoopingH_OutType_LeftProperty, 2, false, false);
                else if (HoopingH_b2_Left.IsAlmostEqualTo(1.2 * La + 10d - b1))
                    this.SetValue(HoopingH_OutType_LeftProperty, 3, false, false);
                else
                    this.SetValue(HoopingH_OutType_LeftProperty, 4, false, false);
            }
            // Same classification for the right side, with b1 taken from the right hooping type.
            if (HoopingH_OutType_Right == -1)
            {
                double La = 210;
                try
                {
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        La = AnchorageLengthUtils.Instance.GetLength_La(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H);
                    }
                    else
                    {
                        La = AnchorageLengthUtils.Instance.GetLength_LaE(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H, Anti);
                    }
                }
                catch { }
                double b1 = Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2d;
                
                if (HoopingH_b2_Right.IsAlmostEqualTo(0.6 * La + 10d - b1))
                    this.SetValue(HoopingH_OutType_RightProperty, 0, false, false);
                else if (HoopingH_b2_Right.IsAlmostEqualTo(0.8 * La + 10d - b1))
                    this.SetValue(HoopingH_OutType_RightProperty, 1, false, false);
                else if (HoopingH_b2_Right.IsAlmostEqualTo(La + 10d - b1))
                    this.SetValue(HoopingH_OutType_RightProperty, 2, false, false);
                else if (HoopingH_b2_Right.IsAlmostEqualTo(1.2 * La + 10d - b1))
                    this.SetValue(HoopingH_OutType_RightProperty, 3, false, false);
                else
                    this.SetValue(HoopingH_OutType_RightProperty, 4, false, false);
            }
            // Sets 1 only when the hanging point distances equal the values derived from the core
            // positions for 2, 3 or 4 lifting points; any other count or a mismatch gives 0. With
            // DDCount 2, Hoist_Core_Left 500 and Hoist_Core_a1 100, Distance_HangingPoint_Left
            // must be round(500 − 60) = 440. For 3 points the factor is 0.7, and for 4 it is 0.8,
            // with inner points offset by 0.2 × a1.
            if (Hoist_IsAssignCore == -1)
            {
                if (DDCount == 2
                    && Distance_HangingPoint_Left.IsAlmostEqualTo(Math.Round(Hoist_Core_Left - 0.6 * Hoist_Core_a1))
                    && Distance_HangingPoint_Right.IsAlmostEqualTo(Math.Round(Hoist_Core_Right - 0.6 * Hoist_Core_a1))
                    )
                {
                    this.SetValue(Hoist_IsAssignCoreProperty, 1, false, false);
                }
                else if (DDCount == 3
                    && Distance_HangingPoint_Left.IsAlmostEqualTo(Math.Round(Hoist_Core_Left - 0.7 * Hoist_Core_a1))
                    && Distance_HangingPoint_Right.IsAlmostEqualTo(Math.Round(Hoist_Core_Right - 0.7 * Hoist_Core_a1))
                    && Distance_HangingPoint_Left1.IsAlmostEqualTo(Math.Round(Hoist_Core_Left - Distance_HangingPoint_Left))
                    )
                {
                    this.SetValue(Hoist_IsAssignCoreProperty, 1, false, false);
                }

                else if (DDCount == 4
                    && Distance_HangingPoint_Left.IsAlmostEqualTo(Math.Round(Hoist_Core_Left - 0.8 * Hoist_Core_a1))
                    && Distance_HangingPoint_Right.IsAlmostEqualTo(Math.Round(Hoist_Core_Right - 0.8 * Hoist_Core_a1))
                    && Distance_HangingPoint_Left1.IsAlmostEqualTo(Math.Round(Hoist_Core_Left - 0.2 * Hoist_Core_a1 - Distance_HangingPoint_Left))
                    && Distance_HangingPoint_Right1.IsAlmostEqualTo(Math.Round(Hoist_Core_Right - 0.2 * Hoist_Core_a1 - Distance_HangingPoint_Right))
                    )
                {
                    this.SetValue(Hoist_IsAssignCoreProperty, 1, false, false);
                }
                else
                {
                    this.SetValue(Hoist_IsAssignCoreProperty, 0, false, false);
                }
            }

            // Reads the stored object directly rather than through a typed property. Equals(-1) is
            // true only when the stored value is a boxed int -1.
            if (this.propertyValueDic[IsThroughKeySlotProperty].Value.Equals(-1))
            {
                this.SetValue(IsThroughKeySlotProperty, 0, false, false);
            }

            // Derives the top type from the two out types. (1,1) gives 2, (2,2) gives 3 and (1,2)
            // gives 1. Any other pair, including (2,1), gives 0, the type that requires an upper
            // sleeve selection.
            if (WallTopType == -1)
            {
                if (RebarV_3a_Top1_OutType== 1 && RebarV_3a_Top2_OutType == 1)//间甩
                {
                    this.SetValue(WallTopTypeProperty, 2, false, false);
                }
                else if (RebarV_3a_Top1_OutType == 2 && RebarV_3a_Top2_OutType == 2)//内等高
                {
                    this.SetValue(WallTopTypeProperty, 3, false, false);
                }
                else if (RebarV_3a_Top1_OutType == 1 && RebarV_3a_Top2_OutType == 2)//内外错
                {
                    this.SetValue(WallTopTypeProperty, 1, false, false);
                }
                else
                {
                    this.SetValue(WallTopTypeProperty, 0, false, false);
                }
            }

            // A lock of 1 means the hook lengths follow the diameter. It is set only if both hooks
            // already equal Rebar_Diameter_H × 5, such as 40 for an 8 mm bar, so stored custom
            // lengths stay unlocked.
            if (IsLock_HookLength_Hooping == - 1)
            {
                if (HookLength_Hooping_Left.IsAlmostEqualTo(Rebar_Diameter_H * Relation_HookLength_Hooping)
                    && HookLength_Hooping_Right.IsAlmostEqualTo(Rebar_Diameter_H * Relation_HookLength_Hooping))
                {
                    this.SetValue(IsLock_HookLength_HoopingProperty, 1, false, false);
                }
                else
                {
                    this.SetValue(IsLock_HookLength_HoopingProperty, 0, false, false);
                }
            }
            // All three bend lengths must equal Rebar_Diameter_LJ × 5 for the lacing lock to be
            // set. A single custom length leaves it at 0.
            if (IsLock_HookLength_Lacing == -1)
            {
                if (HookLength_3La.IsAlmostEqualTo(Rebar_Diameter_LJ * Relation_HookLength_Lacing)
                    && HookLength_3Lb.IsAlmostEqualTo(Rebar_Diameter_LJ * Relation_HookLength_Lacing)
                    && HookLength_3Lc.IsAlmostEqualTo(Rebar_Diameter_LJ * Relation_HookLength_Lacing))
                {
                    this.SetValue(IsLock_HookLength_LacingProperty, 1, false, false);
                }
                else
                {
                    this.SetValue(IsLock_HookLength_LacingProperty, 0, false, false);
                }
            }
            // The test uses (12 − 3) × d: for a 16 mm bar, the hook must be 144 to lock. The
            // bottom lock checks RebarV_3a_Top2_HookLength, and the top lock below checks
            // RebarV_3a_Top1_HookLength.
            if (IsLock_HookLength_RebarV_Bottom == -1)
            {
                if (RebarV_3a_Top2_HookLength.IsAlmostEqualTo(Rebar_Diameter_3a * (Relation_HookLength_RebarV_Bottom - 3)))
                {
                    this.SetValue(IsLock_HookLength_RebarV_BottomProperty, 1, false, false);
                }
                else
                {
                    this.SetValue(IsLock_HookLength_RebarV_BottomProperty, 0, false, false);
                }
            }
            if (IsLock_HookLength_RebarV_Top == -1)
            {
                if (RebarV_3a_Top1_HookLength.IsAlmostEqualTo(Rebar_Diameter_3a * (Relation_HookLength_RebarV_Top - 3)))
                {
                    this.SetValue(IsLock_HookLength_RebarV_TopProperty, 1, false, false);
                }
                else
                {
                    this.SetValue(IsLock_HookLength_RebarV_TopProperty, 0, false, false);
                }
            }

            if (Sleeve_Type == "-1")
            {
                this.SetValue(Sleeve_TypeProperty, Sleeve_Types[0], false, false);
            }
        }

        /// <summary>
        /// 整墙标高（默认值为 0）
        /// </summary>
        public double H
        {
            // Each typed property unboxes the stored object, so the store must hold a double here
            // or the cast throws.
            get { return (double)GetValue(cgProperty); }
            set { SetValue(cgProperty, value); }
        }
        /// <summary>
        /// 内叶板顶部至墙顶部距离
        /// </summary>
        public double TopDis1
        {
            get { return (double)GetValue(wdis1Property); }
            set { SetValue(wdis1Property, value); }
        }
        /// <summary>
        /// 外叶板顶部至墙顶部距离
        /// </summary>
        public double TopDis2
        {
            get { return (double)GetValue(wdis2Property); }
            set { SetValue(wdis2Property, value); }
        }
        /// <summary>
        /// 墙板厚度
        /// </summary>
        public double Thickness
        {
            get { return (double)GetValue(thicknessProperty); }
            set { SetValue(thicknessProperty, value); }
        }
        /// <summary>
        /// 墙身高度 = H – 墙顶高度
        /// </summary>
        public double Hq
        {
            // With H 3000, TopDis1 60, TopDis2 40 and PedestalThickness 20, the wall body height
            // is 2880.
            get { return H - TopDis1 - TopDis2 - PedestalThickness; }
            set 
            {
                WantToModify(() =>
                {
                    // Setting Hq keeps the top distances and the pedestal and moves H instead. H
                    // is written first, so the Hq read on the next line already reflects the new
                    // value. Rebar_3CL then becomes Hq minus twice RebarDisXAxisToBottom, for
                    // example 2880 − 2 × 50 = 2780.
                    SetValue(cgProperty, TopDis2 + TopDis1 + value + PedestalThickness, false, false);
                    SetValue(Rebar_3CLProperty, Hq - RebarDisXAxisToBottom * 2d, false, false);
                });
                
            }
        }
        /// <summary>
        /// 钢筋布置的起点到下部的距离
        /// </summary>
        public double BottomDis
        {
            // Fixed at 20. The setter ignores the value and only raises a change notification.
            get { return 20d; }
            set { OnPropertyChanged("BottomDis"); }
        }
        /// <summary>
        /// 墙底部底座厚度
        /// </summary>
        public double PedestalThickness
        {
            get { return (double)GetValue(PedestalThicknessProperty); }
            set { SetValue(PedestalThicknessProperty, value); }
        }
        /// <summary>
        /// 连接套套筒埋深 =31d +10， 对应螺母埋深尺寸
        /// </summary>
        public double Nutdepth 
        {  
            // Read-only alias of Sleeve_Depth_L2.
            get {  return Sleeve_Depth_L2; } 
        }
        /// <summary>
        /// 整墙长度（默认值为 0）
        /// </summary>
        public double L
        {
            get { return (double)GetValue(LengthProperty); }
            set { SetValue(LengthProperty, value); }
        }
        /// <summary>
        /// 轴网内间距的个数：个数通用计算如下：（整墙长度l – 3C/2*2） / 竖向钢筋间距向下取整
        /// </summary>
        public int N3a
        {
            get
            {
                // Counts whole bar spacings in the length between the two 3C edge distances, with
                // the int cast truncating. With L 3000, edges of 50 each and spacing 200, distance
                // 2900 gives 14 with residue 100, so 14 is returned.
                var distance = L - (DisLeft3C + DisRight3C);
                var count = (int)(distance / Rebar_Dis_YAxis);
                var residue = distance - count * Rebar_Dis_YAxis;

                // When vertical chipping is on and the spacing fits exactly, one interval is
                // dropped: spacing 290 over 2900 gives 10, returned as 9. A zero spacing makes the
                // division infinite, which leaves the count meaningless.
                if (RebarRemoveChecked == 1 && residue.IsAlmostEqualTo(0))
                {
                    return count - 1;
                }
                else
                {
                    return count;
                }
                
            }
        }
        /// <summary>
        /// A1 = （整墙长度L - (N3a-1)*竖向钢筋间距 - 左右3C边距）/2
        /// </summary>
        public double A1
        {
            // Splits the leftover length evenly between both ends. For the 14-interval example,
            // (3000 − 13 × 200 − 100) / 2 = 150. With spacing 290 and N3a 9, (3000 − 8 × 290 −
            // 100) / 2 = 290.
            get { return (L - (N3a - 1) * Rebar_Dis_YAxis - (DisLeft3C + DisRight3C)) / 2d; }
        }
        /// <summary>
        /// 套筒承载力剩余值
        /// </summary>
        public double SurplusValue { get; private set; }
        /// <summary>
        /// 墙板厚度
        /// </summary>
        public double BanThickness 
        {
            // Sums only the two top distances; PedestalThickness is not part of it.
            get { return TopDis2 + TopDis1; }
            set {
                WantToModify(() =>
                {
                    // TopDis2 is kept and TopDis1 takes the rest: with TopDis2 40, setting 150
                    // stores 110. H is unchanged, so Hq shrinks or grows by the same amount before
                    // Rebar_3CL is recomputed from it.
                    SetValue(wdis1Property, value - TopDis2, false, false);
                    SetValue(Rebar_3CLProperty, Hq - RebarDisXAxisToBottom * 2d, false, false);
                    if (WallTopType == 0)
                    {
                        // Upper sleeve products are relinked only for top type 0, the one case
                        // where an upper sleeve selection is required.
                        LinkSet_SleeveProduct_Up();
                    }
                });
                
            }
        }

        /// <summary>
        /// 抗震等级
        /// </summary>
        public override string AseismaticLevel
        {
            get { return (string)GetValue(AseismaticLevelProperty); }
            set { SetValue(AseismaticLevelProperty, value); }
        }

        /// <summary>
        /// 抗震等级所对应的数字
        /// </summary>
        public int Anti
        {
            get
            {
                if (AseismaticLevel == "一级抗震")
                {
                    return 1;
                }
                else if (AseismaticLevel == "二级抗震")
                {
                    return 2;
                }
                else if (AseismaticLevel == "三级抗震")
                {
                    return 3;
                }
                else if (AseismaticLevel == "四级抗震")
                {
                    return 4;
                }
                // Reached for 非抗震 and for any unlisted text, including the "-1" sentinel.
                return 1;
            }
        }

        /// <summary>
        /// 竖向剔凿
        /// </summary>
        public int RebarRemoveChecked
        {
            get { return (int)GetValue(RebarRemoveCheckedProperty); }
            set { SetValue(RebarRemoveCheckedProperty, value); }
        }

        public override double Weight
        {
            get
            {
                // 2.5 is the unit weight used when the document has no saved path or the lookup
                // fails in any way. The empty catch swallows load, reflection and parse errors
                // alike.
                double d1 = 2.5;
                if (!string.IsNullOrEmpty(Fs.Document.PathName))
                {
                    try
                    {
                        // The service assembly is loaded from the current DLL folder and queried
                        // through reflection. Its DBFactoryService is built with the document, and
                        // the GetProjectInfo method of its IProjectSet property returns the 容重
                        // entry as text.
                        var assembly = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
                        var obj = assembly.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { Fs.Document }, null, null);
                        var dataApp = obj.GetType().GetProperty("IProjectSet").GetGetMethod().Invoke(obj, null);
                        var result = dataApp.GetType().GetMethod("GetProjectInfo").Invoke(dataApp, new object[] { "容重" }) as string;
                        // double.Parse uses the current culture, so the stored text must match its
                        // decimal separator, or the exception leaves the default in place.
                        d1 = double.Parse(result);

                    }
                    catch
                    {

                    }
                }
                // Each dimension is divided by 1000 before multiplying by the unit weight, and the
                // result is rounded to three places. Hq 2880, L 3000, Thickness 200 and 2.5 give
                // 2.88 × 3 × 0.2 × 2.5 = 4.32.
                return Math.Round(Hq / 1000d * L / 1000d * Thickness / 1000 * d1, 3);
            }
        }
        /// <summary>
        /// 内叶板竖向钢筋(H形竖向筋)上端甩出长度
        /// </summary>
        public double Rebar_VerticalOut_3a_Top
        {
            get { return (double)GetValue(VerticalOut3aTopProperty); }
            set { SetValue(VerticalOut3aTopProperty, value); }
        }
        /// <summary>
        /// 内叶板竖向钢筋(H形竖向筋)下端甩出长度
        /// </summary>
        public double Rebar_VerticalOut_3a_Bottom
        {
            get { return (double)GetValue(VerticalOut3aBottomProperty); }
            set { SetValue(VerticalOut3aBottomProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋（H形竖向筋）顶部甩筋方式
        /// </summary>
        public int RebarV_3a_Top1_OutType
        {
            // Top1 stores the top out type and Top2 the bottom one. IniExpendProperty reads both
            // to derive WallTopType.
            get { return (int)GetValue(RebarV_3a_Top_OutTypeProperty); }
            set { SetValue(RebarV_3a_Top_OutTypeProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋（H形竖向筋）底部甩筋方式
        /// </summary>
        public int RebarV_3a_Top2_OutType
        {
            get { return (int)GetValue(RebarV_3a_Bottom_OutTypeProperty); }
            set { SetValue(RebarV_3a_Bottom_OutTypeProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋（H形竖向筋）顶部端部方向弯钩长度
        /// </summary>
        public double RebarV_3a_Top1_HookLength
        {
            get { return (double)GetValue(RebarV_3a_Top1_HookLengthProperty); }
            set { SetValue(RebarV_3a_Top1_HookLengthProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋（H形竖向筋）底部端部方向弯钩长度
        /// </summary>
        public double RebarV_3a_Top2_HookLength
        {
            get { return (double)GetValue(RebarV_3a_Top2_HookLengthProperty); }
            set { SetValue(RebarV_3a_Top2_HookLengthProperty, value); }
        }
        /// <summary>
        /// 内叶板非连接处竖向钢筋上部预留长度
        /// </summary>
        public double Rebar_3f_Cut_Top
        {
            get { return (double)GetValue(Rebar_3f_Cut_TopProperty); }
            set { SetValue(Rebar_3f_Cut_TopProperty, value); }
        }
        /// <summary>
        /// 内叶板非连接处竖向钢筋下部预留长度
        /// </summary>
        public double Rebar_3f_Cut_Bottom
        {
            get { return (double)GetValue(Rebar_3f_Cut_BottomProperty); }
            set { SetValue(Rebar_3f_Cut_BottomProperty, value); }
        }
        /// <summary>
        /// 内叶板非连接处竖向钢筋上部预留长度 + 保护层厚度
        /// </summary>
        public double Rebar_3f_Cut_Top_Calc 
        {
            // Adds the cover to the stored reserve length, and the setter subtracts it back. With
            // cover 15, setting 60 stores 45, and reading returns 60 again.
            get { return Rebar_3f_Cut_Top + ProtectiveLayerThickness; }
            set { SetValue(Rebar_3f_Cut_TopProperty, value - ProtectiveLayerThickness); }
        }
        /// <summary>
        /// 内叶板非连接处竖向钢筋下部预留长度 + 保护层厚度
        /// </summary>
        public double Rebar_3f_Cut_Bottom_Calc 
        {
            // Same cover round trip as the top value, applied to the bottom reserve length.
            get { return Rebar_3f_Cut_Bottom + ProtectiveLayerThickness; }
            set { SetValue(Rebar_3f_Cut_BottomProperty, value - ProtectiveLayerThickness); }
        }
        /// <summary>
        /// 内叶板水平钢筋（U形水平筋）左端弯钩长度
        /// </summary>
        public double HookLength_Hooping_Left
        {
            // Rebar_Diameter_H overwrites this hook and the right hook with d × 5 whenever the
            // hooping lock is 1.
            get { return (double)GetValue(HookLength_Hooping_LeftProperty); }
            set { SetValue(HookLength_Hooping_LeftProperty, value); }
        }
        /// <summary>
        /// 内叶板水平钢筋（U形水平筋）右端端部弯钩长度
        /// </summary>
        public double HookLength_Hooping_Right
        {
            get { return (double)GetValue(HookLength_Hooping_RightProperty); }
            set { SetValue(HookLength_Hooping_RightProperty, value); }
        }
        /// <summary>
        /// 内叶板组合钢筋小弯折段长度
        /// </summary>
        public double HookLength_3La
        {
            // Rebar_Diameter_LJ resets 3La, 3Lb and 3Lc together whenever the lacing lock is 1.
            get { return (double)GetValue(HookLength_3LaProperty); }
            set { SetValue(HookLength_3LaProperty, value); }
        }
        /// <summary>
        /// 内叶板组合钢筋大弯折段长度
        /// </summary>
        public double HookLength_3Lb
        {
            get { return (double)GetValue(HookLength_3LbProperty); }
            set { SetValue(HookLength_3LbProperty, value); }
        }
        /// <summary>
        /// 内叶板组合钢筋小弯折段长度
        /// </summary>
        public double HookLength_3Lc
        {
            get { return (double)GetValue(HookLength_3LcProperty); }
            set { SetValue(HookLength_3LcProperty, value); }
        }
        /// <summary>
        /// 图号3d和3e的间距
        /// </summary>
        public double Dis3dto3e
        {
            get { return (double)GetValue(Dis3dto3eProperty); }
            set { SetValue(Dis3dto3eProperty, value); }
        }
        /// <summary>
        /// 两个图号3e之间的间距
        /// </summary>
        public double Dis3eto3e
        {
            get { return (double)GetValue(Dis3eto3eProperty); }
            set { SetValue(Dis3eto3eProperty, value); }
        }
        /// <summary>
        /// 左至两个图号3e之间的间距
        /// </summary>
        public double Dis3eto3e1
        {
            get { return (double)GetValue(Dis3eto3e1Property); }
            set { SetValue(Dis3eto3e1Property, value); }
        }
        /// <summary>
        /// 右至两个图号3e之间的间距
        /// </summary>
        public double Dis3eto3e2
        {
            get { return (double)GetValue(Dis3eto3e2Property); }
            set { SetValue(Dis3eto3e2Property, value); }
        }
        /// <summary>
        /// 3EB2分布筋左端切赔段长度
        /// </summary>
        public double Rebar_3EB2_Length_Left
        {
            get { return (double)GetValue(Rebar3EB2_Left); }
            set { SetValue(Rebar3EB2_Left, value); }
        }
        /// <summary>
        /// 3EB2分布筋右端切赔段长度
        /// </summary>
        public double Rebar_3EB2_Length_Right
        {
            get { return (double)GetValue(Rebar3EB2_Right); }
            set { SetValue(Rebar3EB2_Right, value); }
        }
        /// <summary>
        /// EC水平筋根数
        /// </summary>
        public int Rebar3eCount
        {
            get { return (int)GetValue(Rebar3eCountProperty); }
            set { SetValue(Rebar3eCountProperty, value); }
        }
        /// <summary>
        /// EC水平筋第二组是否布置
        /// </summary>
        public int Second3EVisible
        {
            get { return (int)GetValue(Second3EVisibleProperty); }
            set { SetValue(Second3EVisibleProperty, value); }
        }
        /// <summary>
        /// 第一组EC水平筋起始位置钢筋底部至结构底部
        /// </summary>
        public double Rebar_Dis_3e_Bottom
        {
            get { return (double)GetValue(DisBottom3EProperty); }
            set { SetValue(DisBottom3EProperty, value); }
        }
        /// <summary>
        /// 左侧3C分布筋距离结构左边距离
        /// </summary>
        public double DisLeft3C
        {
            get { return (double)GetValue(DisLeft3CProperty); }
            set { SetValue(DisLeft3CProperty, value); }
        }
        /// <summary>
        /// 右侧3C分布筋距离结构左边距离
        /// </summary>
        public double DisRight3C
        {
            get { return (double)GetValue(DisRight3CProperty); }
            set { SetValue(DisRight3CProperty, value); }
        }
        /// <summary>
        /// 拉筋垂直间距
        /// </summary>
        public int LacingRebar_VerticalCount
        { 
            get { return (int)GetValue(VerticalProperty); }
            set { SetValue(VerticalProperty, value); }
        }
        /// <summary>
        /// 加密区高度
        /// </summary>
        public double EncryptedHeight
        {
            get { return (double)GetValue(EncryptedHeightProperty); }
            set { SetValue(EncryptedHeightProperty, value); }
        }
        /// <summary>
        /// X轴上钢筋间距
        /// </summary>
        public double Rebar_Dis_YAxis
        {
            // This spacing drives N3a and A1 and is also read and written through
            // Rebar_Dis_YHalfAxis.
            get { return (double)GetValue(RebarDisYAxisProperty); }
            set { SetValue(RebarDisYAxisProperty, value); }
        }
        /// <summary>
        /// X轴距离最下部钢筋间距
        /// </summary>
        public double RebarDisXAxisToBottom
        {
            get { return (double)GetValue(RebarDisXAxisToBottomProperty); }
            set { SetValue(RebarDisXAxisToBottomProperty, value); }
        }
        /// <summary>
        /// 構件接縫內豎向鋼筋的間距
        /// </summary>
        public double Rebar_Dis_YHalfAxis { get => Rebar_Dis_YAxis; set => Rebar_Dis_YAxis = value; }
        /// <summary>
        /// 拉筋直径与3d的间距
        /// </summary>
        public double Rebar_Dis_3d
        {
            get { return (double)GetValue(RebarDis3dProperty); }
            set { SetValue(RebarDis3dProperty, value); }
        }
        /// <summary>
        /// 拉筋头直径与3d的间距
        /// </summary>
        public double Rebar_Dis_3d_top
        {
            get { return (double)GetValue(RebarDis3dTopProperty); }
            set { SetValue(RebarDis3dTopProperty, value); }
        }
        /// <summary>
        /// 内叶板-HF竖向钢筋直径
        /// </summary>
        public double Rebar_Diameter_3a
        {
            // Shares storage with the upper sleeve rebar diameter, so changing either one changes
            // both. The vertical hook lock tests also read it.
            get { return (double)GetValue(Sleeve_Rebar_Diameter_UpProperty); }
            set { SetValue(Sleeve_Rebar_Diameter_UpProperty, value); }
        }
        /// <summary>
        /// 拉筋左头位置距离主筋外表面距离
        /// </summary>
        public double Rebar_Position_3a
        {
            // Stacks half of 3a, the 3b position, the full 3d diameter and half of 3b. With 3a 16,
            // 3d 8, 3b 10 and a 3b position of 28, the result is 8 + 28 + 8 + 5 = 49.
            get { return Rebar_Diameter_3a / 2d + Rebar_Position_3b + Rebar_Diameter_3d + Rebar_Diameter_3b / 2d; }
        }
        /// <summary>
        /// 图号3b的位置
        /// </summary>
        public double Rebar_Position_3b
        {
            // Adds the cover, the 3e diameter and half of 3b: cover 15, 3e 8 and 3b 10 give 28.
            get { return ProtectiveLayerThickness + Rebar_Diameter_3e + Rebar_Diameter_3b / 2d; }
        }
        /// <summary>
        /// 保护层厚度
        /// </summary>
        public double ProtectiveLayerThickness
        {
            get { return (double)GetValue(ProtectiveLayerThicknessProperty); }
            set { SetValue(ProtectiveLayerThicknessProperty, value); }
        }
        /// <summary>
        /// 拉筋-U外部钢筋直径
        /// </summary>
        public double Rebar_Diameter_3b
        {
            get { return (double)GetValue(Rebar_Diameter_3bProperty); }
            set { SetValue(Rebar_Diameter_3bProperty, value); }
        }
        /// <summary>
        /// 水平钢筋vc直径
        /// </summary>
        public double Rebar_Diameter_3c
        {
            get { return (double)GetValue(Rebar_Diameter_3cProperty); }
            set { SetValue(Rebar_Diameter_3cProperty, value); }
        }
        /// <summary>
        /// 拉筋直径
        /// </summary>
        public double Rebar_Diameter_3d
        {
            get { return (double)GetValue(Rebar_Diameter_3dProperty); }
            set { SetValue(Rebar_Diameter_3dProperty, value); }
        }
        /// <summary>
        /// 水平钢筋EC直径
        /// </summary>
        public double Rebar_Diameter_3e
        {
            get { return (double)GetValue(Rebar_Diameter_3eProperty); }
            set { SetValue(Rebar_Diameter_3eProperty, value); }
        }
        /// <summary>
        /// 预留孔洞补强筋直径
        /// </summary>
        public double Rebar_Diameter_3f
        {
            get { return (double)GetValue(Rebar_Diameter_3fProperty); }
            set { SetValue(Rebar_Diameter_3fProperty, value); }
        }
        /// <summary>
        /// H形拉筋直径
        /// </summary>
        public double Rebar_Diameter_H
        {
            // Reads 3d only. The setter keeps 3d, 3e and 3f equal, so one value moves both
            // Rebar_Position_3b and Rebar_Position_3a.
            get { return Rebar_Diameter_3d; }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar_Diameter_3dProperty, value, false, false);
                    SetValue(Rebar_Diameter_3eProperty, value, false, false);
                    SetValue(Rebar_Diameter_3fProperty, value, false, false);
                    // The hook lengths are recomputed only when the hook length lock is set.
                    // Because 3d is already written at this point, the new value is used: 8 × 5 =
                    // 40.
                    if (IsLock_HookLength_Hooping == 1)
                    {
                        SetValue(HookLength_Hooping_LeftProperty, Rebar_Diameter_H * Relation_HookLength_Hooping, false, false);
                        SetValue(HookLength_Hooping_RightProperty, Rebar_Diameter_H * Relation_HookLength_Hooping, false, false);
                    }
                });
            }
        }
        /// <summary>
        /// LJ组合拉筋小弯折段长度处夹筋直径
        /// </summary>
        public double Rebar_Diameter_3La
        {
            get { return (double)GetValue(Rebar_Diameter_3LaProperty); }
            set { SetValue(Rebar_Diameter_3LaProperty, value); }
        }
        /// <summary>
        /// LJ组合拉筋大弯折段长度处夹筋直径
        /// </summary>
        public double Rebar_Diameter_3Lb
        {
            get { return (double)GetValue(Rebar_Diameter_3LbProperty); }
            set { SetValue(Rebar_Diameter_3LbProperty, value); }
        }
        /// <summary>
        /// LJ组合拉筋小弯折段长度处夹筋直径
        /// </summary>
        public double Rebar_Diameter_3Lc
        {
            get { return (double)GetValue(Rebar_Diameter_3LcProperty); }
            set { SetValue(Rebar_Diameter_3LcProperty, value); }
        }
        /// <summary>
        /// LJ组合拉筋直径
        /// </summary>
        public double Rebar_Diameter_LJ
        {
            // Reads 3La only. The setter writes the same diameter to 3La, 3Lb and 3Lc, so any of
            // them could serve here.
            get { return Rebar_Diameter_3La; }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar_Diameter_3LaProperty, value, false, false);
                    SetValue(Rebar_Diameter_3LbProperty, value, false, false);
                    SetValue(Rebar_Diameter_3LcProperty, value, false, false);
                    // As with the H tie, the bend lengths are reset only when the lacing hook lock
                    // is set, and they use the diameter just stored.
                    if (IsLock_HookLength_Lacing == 1)
                    {
                        SetValue(HookLength_3LaProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                        SetValue(HookLength_3LbProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                        SetValue(HookLength_3LcProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                    }
                });
                
            }
        }

        /// <summary>
        /// 内叶板-HF竖向钢筋间强度等级
        /// </summary>
        public string Rebar_Level_3a
        {
            // The anchorage lookups in IniExpendProperty read Rebar_Level_H, not these per-bar
            // strength grades.
            get { return (string)GetValue(Rebar_Level_3aProperty); }
            set { SetValue(Rebar_Level_3aProperty, value); }
        }
        /// <summary>
        /// 拉筋-U外部钢筋强度等级
        /// </summary>
        public string Rebar_Level_3b
        {
            get { return (string)GetValue(Rebar_Level_3bProperty); }
            set { SetValue(Rebar_Level_3bProperty, value); }
        }
        /// <summary>
        /// 水平钢筋vc级别笋
        /// </summary>
        public string Rebar_Level_3c
        {
            get { return (string)GetValue(Rebar_Level_3cProperty); }
            set { SetValue(Rebar_Level_3cProperty, value); }
        }
    }
}
