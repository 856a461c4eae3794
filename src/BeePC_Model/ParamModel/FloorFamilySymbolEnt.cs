/*
 * Holds the parameters of a precast floor slab family type, including rebar grades and spacings,
 * truss bar positions and lifting points, and keeps values derived from them in step. SetPickInfo
 * takes width, span and thicknesses from a picked element and recomputes the truss main bar count.
 * OnInit_FamilySymbol fills every parameter still holding the -1 sentinel with a default, and it
 * also classifies the truss spacing mode. The paste, restore and revoke hooks share one sequence:
 * sync the matching truss code entity, rebuild Points_Auto from Points_AutoString, rerun
 * UpdateLevel1/UpdateLevel2 inside WantToModify, then call CalcTruss_Hollow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using Newtonsoft.Json;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 楼板类
    /// </summary>
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>, IBeePCHost_Floor
    {
        /// <summary>
        /// Backing field for the current pick. IsCanRepalaceFloor reads it, so the setter announces
        /// a change on that property.
        /// </summary>
        private PickInfo currentPickInfo;
        /// <summary>
        /// 当前检查项
        /// </summary>
        public PickInfo CurrentPickInfo
        {
            get { return currentPickInfo; }
            set
            {
                currentPickInfo = value;
                // The change is raised under the name of the derived flag, because
                // IsCanRepalaceFloor compares this pick's width and span with the current ones.
                OnPropertyChanged("IsCanRepalaceFloor");
            }
        }
        /// <summary>
        /// 设置选择信息
        /// </summary>
        /// <param name="pickInfo"></param>
        public void SetPickInfo(PickInfo pickInfo)
        {
            // Assigned before the modification block, because every step inside the lambda reads
            // CurrentPickInfo.
            CurrentPickInfo = pickInfo;
            // Every parameter write below, including the recomputed truss count and the SetTruss
            // call, runs inside this single WantToModify block.
            WantToModify(() =>
            {
                SetValue(ActualWidthProperty, CurrentPickInfo.Width, false);
                SetValue(ActualSpanProperty, CurrentPickInfo.Span, false);

                // NaN means the pick carries no thickness, and the existing YZThickness is then
                // left unchanged. The same rule applies to DHThickness below.
                if (!double.IsNaN(CurrentPickInfo.YZThickness))
                {
                    SetValue(YZThicknessProperty, CurrentPickInfo.YZThickness, false);
                }

                if (!double.IsNaN(CurrentPickInfo.DHThickness))
                {
                    SetValue(DHThicknessProperty, CurrentPickInfo.DHThickness, false);
                }

                // The truss count is derived from the spacing mode. Mode 4 is the one
                // OnInit_FamilySymbol sets when gaps are whole multiples of Level2_Distance, and
                // it first re-derives both edge distances. Every other mode uses the stored edges.
                int isDistanceEquel2 = this.IsDistanceEquel;
                int truss_Count2 = this.Truss_Count;
                if (isDistanceEquel2 != 4)
                {
                    // One truss per started 600 of inner width, plus one. Example: ActualWidth
                    // 1200 with edges 150 and 150 gives (1200-300)/600 = 1.5, ceiling 2, so 3
                    // trusses.
                    truss_Count2 = (int)Math.Ceiling((this.ActualWidth - this.Truss_Distance1Down - this.Truss_Distance1Up) / 600) + 1;
                }
                //如果是平均间距主筋数
                else if (isDistanceEquel2 == 4)
                {
                    // Counts the Level2_Distance steps between B1 and the top gap, minus one, and
                    // this bounds the searches below. Example: width 1200, Level4_Distance_Top 50,
                    // B1 100, Level2_Distance 200 gives 1050/200 = 5.25, ceiling 6, so 5.
                    double level2Count = Math.Ceiling((ActualWidth - Level4_Distance_Top - B1) / Level2_Distance) - 1;//第2道前固定距离的间距个数
                    Func<double, bool> checkDis = (double dis) =>
                    {
                        // An edge distance is accepted only in the closed range 200 to 300.
                        if (dis >= 200 && dis <= 300) return true;
                        return false;
                    };
                    // Returns initValue() unless it is NaN. Only then does it fall back to
                    // distance rounded to whole Level2_Distance multiples, at least one, minus
                    // minusDis. Both callers pass NaN and 0, so the fallback is reached only if
                    // their lambda yields NaN.
                    Func<Func<double>, double, double, double> calcDis = (Func<double> initValue, double distance, double minusDis) =>
                    {
                        double retValue = initValue();
                        if (double.IsNaN(retValue))
                        {
                            int weishu = (int)Math.Round(distance / Level2_Distance, MidpointRounding.AwayFromZero);
                            return (weishu <= 0 ? 1 : weishu) * Level2_Distance - minusDis;
                        }
                        return retValue;
                    };
                    //第一道主筋的下边距
                    this.Truss_Distance1Down = calcDis(() =>
                    {
                        // Starts from B1. Only when B1 is below 200 does it add whole
                        // Level2_Distance steps, i from 1 to level2Count-1, until a value falls in
                        // 200..300. Example: B1 100 with step 200 gives 300 at i = 1. Values above
                        // 300, or cases with no hit, keep B1.
                        double retDis = this.B1;
                        if (!checkDis(retDis) && retDis < 200)
                        {
                            for (int i = 1; i < level2Count; i++)
                            {
                                if (checkDis(B1 + i * Level2_Distance))
                                {
                                    retDis = B1 + i * Level2_Distance;
                                    break;
                                }
                            }
                        }
                        return retDis;
                    }, double.NaN, 0);
                    //第一道主筋的上边距
                    double up1 = this.ActualWidth - Level2_Distance * (Math.Ceiling((ActualWidth - Level4_Distance_Top - B1) / Level2_Distance) - 1) - B1;//第2道前固定距离的间距个数
                    // up1 is the width left after B1 and level2Count steps, and it is lifted into
                    // 200..300 by the same search. Example: 1200 - 200*5 - 100 = 100, which
                    // becomes 300 at i = 1.
                    this.Truss_Distance1Up = calcDis(() =>
                    {
                        double retDis = up1;
                        if (!checkDis(retDis) && retDis < 200)
                        {
                            for (int i = 1; i < level2Count; i++)
                            {
                                if (checkDis(up1 + i * Level2_Distance))
                                {
                                    retDis = up1 + i * Level2_Distance;
                                    break;
                                }
                            }
                        }
                        return retDis;
                    }, double.NaN, 0);
                    // Recounts with the adjusted edges. Example: 1200 - 300 - 300 = 600 gives
                    // 600/600 = 1, plus one, so 2 trusses.
                    truss_Count2 = (int)Math.Ceiling((this.ActualWidth - this.Truss_Distance1Up - this.Truss_Distance1Down) / 600) + 1;
                }
                //如果桁架主筋个数总计超过了6个
                if (truss_Count2 > 6)
                {
                    // Capped at six, the largest count for which the Truss_Distance2/3 Up/Down
                    // parameters are checked here and in OnIsSimilarTo.
                    truss_Count2 = 6;
                }
                // The computed count is stored before SetTruss, so the layout step sees the new
                // value.
                SetValue(Truss_CountProperty, truss_Count2, false);//自动计算主筋数
                // Lays the trusses out again for the new count, then reapplies the handler for the
                // current IsRule_TrussDistanceH value.
                SetTruss(true);
                OnIsRule_TrussDistanceHChanged(IsRule_TrussDistanceH);
            });
            // Raised again after the block, because the block rewrote ActualWidth and ActualSpan,
            // which the flag compares against the pick.
            OnPropertyChanged("IsCanRepalaceFloor");
        }
        /// <summary>
        /// 是否能进行典型替换
        /// </summary>
        public bool IsCanRepalaceFloor
        {
            get
            {
                var p = CurrentPickInfo;
                // True only when there is a pick with an ElementId and its Width and Span equal
                // ActualWidth and ActualSpan exactly, as plain double equality. Right after
                // SetPickInfo copies them in, they match until one side changes.
                return p != null && p.ElementId != null && p.Width == ActualWidth && p.Span == ActualSpan;
            }
        }
        /// <summary>
        /// 获取楼板名称
        /// </summary>
        /// <returns></returns>
        protected override string GetName()
        {
            // Builds the short type name: a prefix by FloorType, then thickness digits, span and
            // width digits, then a construction code and an optional CiGeMa suffix.
            StringBuilder sName = new StringBuilder();
            // Straight and oblique two-way slabs share the DBS1 prefix. DBD and DBSa get no
            // trailing dash, so the thickness digits follow directly, as in "DBD67-".
            if (FloorType == (int)FloorTypes.DB2_Straight || FloorType == (int)FloorTypes.DB2_Oblique)
            {
                sName.Append("DBS1-");
            }
            else if (FloorType == (int)FloorTypes.DB3)
            {
                sName.Append("DBS2-");
            }
            else if (FloorType == (int)FloorTypes.DBD)
            {
                sName.Append("DBD");
            }
            else if (FloorType == (int)FloorTypes.DBSa)
            {
                sName.Append("DBSa");
            }
            // Each thickness is truncated to tens and the two are joined without a separator.
            // Example: 60 and 70 give "67-".
            sName.Append((int)(YZThickness / 10) + "" + (int)(DHThickness / 10) + "-");
            // Span and width are truncated to hundreds and concatenated. Example: MarkSpan 3000
            // and MarkWidth 1200 give "3012-".
            sName.Append((int)(MarkSpan / 100) + "" + (int)(MarkWidth / 100) + "-");
            // Rounded Level1 and Level2 diameter and spacing joined with dashes. Example: 8, 200,
            // 8, 200 give "8-200-8-200", the lookup key for the code dictionaries.
            string baseCode = ((int)Math.Round(Level1_Diameter)) + "-" + ((int)Math.Round(Level1_Distance)) + "-" + ((int)Math.Round(Level2_Diameter)) + "-" + ((int)Math.Round(Level2_Distance));
            // DBD uses the single-slab dictionary. Types strictly between DBD and MaXP use the
            // double-slab one. When neither holds the key, the trailing dash added after span and
            // width is removed, so DB3 with no code ends as "DBS2-67-3012".
            if (FloorType == (int)FloorTypes.DBD && FloorViewModel.SingleFloorCodeDic.ContainsKey(baseCode))
            {
                sName.Append(FloorViewModel.SingleFloorCodeDic[baseCode]);
            }
            else if (FloorType > (int)FloorTypes.DBD && FloorType < (int)FloorTypes.MaXP && FloorViewModel.DoubleFloorCodeDic.ContainsKey(baseCode))
            {
                sName.Append(FloorViewModel.DoubleFloorCodeDic[baseCode]);
            }
            else
            {
                //没有找到构造代码的时候，将默认的截断掉
                sName.Remove(sName.Length - 1, 1);
            }
            // Any Level1_CiGeMa1 not within 0.001 of zero is appended, rounded, after another
            // dash. Example: 5.0 gives "-5".
            if (!Level1_CiGeMa1.IsAlmostEqualTo(0, 0.001))
            {
                sName.Append("-" + (int)Math.Round(Level1_CiGeMa1));
            }
            return sName.ToString();
        }
        /// <summary>
        /// “包含跨度宽度”的全称
        /// </summary>
        public string FullName
        {
            get
            {
                // Long name with the span and width themselves. Each of the four prefixes ends in
                // a dash, span and width are truncated to int and joined with "*". Example: DBD,
                // 3000.6 and 1200 give "DBD-3000*1200". Other FloorType values get no prefix.
                StringBuilder sName = new StringBuilder();
                if (FloorType == (int)FloorTypes.DB2_Straight || FloorType == (int)FloorTypes.DB2_Oblique)
                {
                    sName.Append("DBS1-");
                }
                else if (FloorType == (int)FloorTypes.DB3)
                {
                    sName.Append("DBS2-");
                }
                else if (FloorType == (int)FloorTypes.DBD)
                {
                    sName.Append("DBD-");
                }
                else if (FloorType == (int)FloorTypes.DBSa)
                {
                    sName.Append("DBSa-");
                }
                sName.Append((int)this.ActualSpan);
                sName.Append("*");
                sName.Append((int)this.ActualWidth);
                return sName.ToString();
            }
        }
        #region 下拉列表数据集
        /// <summary>
        /// 楼板类型
        /// </summary>
        public List<string> FloorTypeNames { get; } = new List<string>() { "单向板", "双向板(直筋)" };

        /// <summary>
        /// 是否抗震
        /// </summary>
        public List<string> AseismaticLevels { get; } = new List<string>() { "一级抗震", "二级抗震", "三级抗震", "四级抗震", "非抗震" };
        /// <summary>
        /// Visibility code for the 3rd main bar. It starts at 4 and is set to 0..3 only when the
        /// Level1/Level3 left-right flags match one of the four patterns in
        /// OnAdjustToRule_AfterInit or OnRestoreToDefaultValues_FamilySymbol.
        /// </summary>
        private int level3_Visible = 4;
        /// <summary>
        /// 第3道主筋钢筋级数设置
        /// </summary>
        public List<string> Level3_Settings { get; } = new List<string>() { "<随1#筋>", "C6" };
        /// <summary>
        /// Visibility code for the 4th main bar, derived the same way from the Level2 down/up and
        /// Level4 bottom/top flags. It starts at 4.
        /// </summary>
        private int level4_Visible = 4;
        /// <summary>
        /// 钢筋级数代号与牌号的对应关系
        /// </summary>
        public readonly Dictionary<string, string> RebarLevelDic = new Dictionary<string, string>() { { "A", "HPB300" }, { "B", "HRB335" }, { "C", "HRB400" }, { "D", "HRB500" }, { "E", "CRB550" }, };
        /// <summary>
        /// 第4道主筋钢筋级数设置
        /// </summary>
        public List<string> Level4_Settings { get; } = new List<string>() { "<随2#筋>", "C6" };
        /// <summary>
        /// 楼板吊筋弯钩方式
        /// </summary>
        public List<Tuple<string, int>> HookAngleTypes { get; } = new List<Tuple<string, int>>()
        {
             new Tuple<string, int>("无弯钩",0),
             new Tuple<string, int>("90°弯钩",1),
             new Tuple<string, int>("135°弯钩",2),
        };
        /// <summary>
        /// 楼板吊筋弯钩长度
        /// </summary>
        public List<Tuple<string, int>> HookLengthTypes { get; } = new List<Tuple<string, int>>()
        {
             new Tuple<string, int>("5d",0),
             new Tuple<string, int>("12d",1),
             new Tuple<string, int>("自定义",2),
        };
        /// <summary>
        /// 自动生成的楼板吊点
        /// </summary>
        public List<PointEntTemp> Points_Auto { get; set; } = new List<PointEntTemp>();
        /// <summary>
        /// 是否对称(点位置：距边)
        /// </summary>
        bool isSymmetrical = true;
        #endregion
        #region beePCChildEntTrussDic字典和移动控件的对应关系
        /// <summary>
        /// Public, mutable lookup from an integer key to a MoveEvent. It starts empty.
        /// </summary>
        public Dictionary<int, MoveEvent> beePCChildEntTrussDic = new Dictionary<int, MoveEvent>();
        #endregion
        /// <summary>
        /// Preview counts default to 2 points and 4 rings. OnInit_FamilySymbol overwrites only the
        /// one matching the current Point_Type with PointCount.
        /// </summary>
        private int preview_PointCount = 2;
        private int preview_RingCount = 4;
        #region 构造函数
        /// <summary>
        /// Without a family entity the base receives null. Otherwise the setup matches the second
        /// constructor: floor plan show mode, the three level setters, then the descriptions.
        /// </summary>
        public FloorFamilySymbolEnt(FamilySymbol fs) : base(fs, null)
        {
            this.ShowMode = (int)PlanShowMode.Floor;
            SetLevel1Level();
            SetLevel2Level();
            SetLevel3Level();
            // All four seam offset properties share one description text.
            Level1_DUpProperty.Description = "拼缝定位线距离";
            Level1_DDownProperty.Description = "拼缝定位线距离";
            Level2_DLeftProperty.Description = "拼缝定位线距离";
            Level2_DRightProperty.Description = "拼缝定位线距离";
        }

        /// <summary>
        /// Same setup as the first constructor, but the given FloorFamilyEnt is passed on to the
        /// base.
        /// </summary>
        public FloorFamilySymbolEnt(FamilySymbol fs, FloorFamilyEnt familyEnt) : base(fs, familyEnt)
        {
            this.ShowMode = (int)PlanShowMode.Floor;
            SetLevel1Level();
            SetLevel2Level();
            SetLevel3Level();
            Level1_DUpProperty.Description = "拼缝定位线距离";
            Level1_DDownProperty.Description = "拼缝定位线距离";
            Level2_DLeftProperty.Description = "拼缝定位线距离";
            Level2_DRightProperty.Description = "拼缝定位线距离";
        }
        #endregion
        /// <summary>
        /// 根据构件类型判断哪些参数需要更改
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            // Order matters. Hook lengths come first, then Level1/Level2 in one modification
            // block, then the -1 sentinels are replaced, the spacing mode is classified, InitTruss
            // runs before the truss rule defaults, and CalcTruss_Hollow runs last, once all values
            // are in place.
            InitHookLenght();
            WantToModify(() =>
            {
                this.InitLevel1();
                this.InitLevel2();
            });
            //点预留洞口位置
            if (this.Point_LocationMode == -1)
            {
                // Point_IsReadOnly is read from the element schema. An empty or null string gives
                // mode 0, anything else goes through int.Parse, which throws on non-numeric text.
                string pho = RevitExpand.ReadSchemaPFromElement(this.Fs, "Point_IsReadOnly");
                if (string.IsNullOrEmpty(pho))
                {
                    SetValue(Point_LocationModeProperty, 0, false);
                }
                else
                {
                    SetValue(Point_LocationModeProperty, int.Parse(pho), false);
                }
            }
            //点预留洞口距离左侧支座
            if (PointDistanceToLeft.IsAlmostEqualTo(-1, 0.00328))
            {
                // The 0.00328 tolerance used throughout detects the -1 sentinel. An unset distance
                // to the left support defaults to 400.
                SetValue(PointDistanceToLeftProperty, 400d, false);
            }
            // PointCount seeds the preview of the active point type only. Handle rings go to
            // preview_RingCount, and every other type goes to preview_PointCount.
            if (Point_Type == (int)PointTypes.HandleRing)
            {
                this.preview_RingCount = this.PointCount;
            }
            else
            {
                this.preview_PointCount = this.PointCount;
            }
            //抗震等级
            if (this.AseismaticLevel == "-1")
            {
                // The default is the last entry of AseismaticLevels.
                SetValue(AseismaticLevelProperty, "非抗震", false);
            }
            //第1道主筋的钢筋级数设置
            if (this.Level1_Level == "-1")
            {
                // An unset Level1 grade sets HRB400 on the main grade and on its a..d variants
                // together.
                SetValue(Level1_LevelProperty, "HRB400", false);
                SetValue(Level1_Level_aProperty, "HRB400", false);
                SetValue(Level1_Level_bProperty, "HRB400", false);
                SetValue(Level1_Level_cProperty, "HRB400", false);
                SetValue(Level1_Level_dProperty, "HRB400", false);
            }
            //第2道主筋的钢筋级数设置
            if (this.Level2_Level == "-1")
            {
                SetValue(Level2_LevelProperty, "HRB400", false);
                SetValue(Level2_Level_aProperty, "HRB400", false);
                SetValue(Level2_Level_bProperty, "HRB400", false);
                SetValue(Level2_Level_cProperty, "HRB400", false);
                SetValue(Level2_Level_dProperty, "HRB400", false);
            }
            //第3道主筋的钢筋级数设置
            if (this.Level3_Level == "-1")
            {
                SetValue(Level3_LevelProperty, "HRB400", false);
                SetValue(Level3_Level_aProperty, "HRB400", false);
            }
            //第4道主筋的钢筋级数设置
            if (this.Level4_Level == "-1")
            {
                SetValue(Level4_LevelProperty, "HRB400", false);
                SetValue(Level4_Level_aProperty, "HRB400", false);
            }
            if (this.Level3_Setting == "-1")
            {
                // When the 3rd bar's grade and diameter equal the 1st bar's, the "follow 1#" entry
                // is chosen. Otherwise a code is built from RebarLevelDic's letter plus the
                // diameter, for example HRB400 and 8 giving "C8". A grade missing from the
                // dictionary yields an empty string.
                if (this.Level3_Level == this.Level1_Level && this.Level3_Diameter.IsAlmostEqualTo(this.Level1_Diameter, 0.00328))
                {
                    SetValue(Level3_SettingProperty, this.Level3_Settings[0], false);
                }
                else
                {
                    string level3 = "";
                    foreach (var st in RebarLevelDic)
                    {
                        if (st.Value == this.Level3_Level.ToString())
                        {
                            level3 = st.Key + this.Level3_Diameter;
                            break;
                        }
                    }
                    SetValue(Level3_SettingProperty, level3, false);
                }
            }
            if (this.Level4_Setting == "-1")
            {
                // Same rule for the 4th bar against the 2nd. Example: HRB400 with diameter 6
                // against a different 2nd bar gives "C6".
                if (this.Level4_Level == this.Level2_Level && this.Level4_Diameter.IsAlmostEqualTo(this.Level2_Diameter, 0.00328))
                {
                    SetValue(Level4_SettingProperty, this.Level4_Settings[0], false);
                }
                else
                {
                    string level4 = "";
                    foreach (var st in RebarLevelDic)
                    {
                        if (st.Value == this.Level4_Level.ToString())
                        {
                            level4 = st.Key + this.Level4_Diameter;
                            break;
                        }
                    }
                    SetValue(Level4_SettingProperty, level4, false);
                }
            }
            //桁架主筋
            var K = this.ActualWidth - this.Truss_Distance1Down - this.Truss_Distance1Up;
            // K is the span between the two outermost trusses. The classifiers run in order: equal
            // split gives 0, near-equal on a 5 grid gives 3, multiples of Level2_Distance give 4,
            // and anything else gives 1. The first match wins.
            if (this.IsDistanceEquel == -1)
            {
                //平均间距a为：根据数量和跨度得出模糊的等分间距
                Func<bool> fun1 = () =>
                {
                    // Checks that the inner distances equal K split into Truss_Count-1 gaps.
                    // Example: count 4 and K 900 need 2Down and 2Up both at 300. Counts outside
                    // 3..6 return false.
                    if (this.Truss_Count == 3)
                    {
                        if (this.Truss_Distance2Down.IsAlmostEqualTo(K / 2, 0.00328))
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 4)
                    {
                        if (this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance2Up, 0.00328) && this.Truss_Distance2Down.IsAlmostEqualTo(K / 3, 0.00328))
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 5)
                    {
                        if (this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance2Up, 0.00328) && this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance3Down, 0.00328) && this.Truss_Distance2Down.IsAlmostEqualTo(K / 4, 0.00328))
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 6)
                    {
                        if (this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance2Up, 0.00328) && this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance3Down, 0.00328) && this.Truss_Distance3Down.IsAlmostEqualTo(this.Truss_Distance3Up, 0.00328) && this.Truss_Distance2Down.IsAlmostEqualTo(K / 5, 0.00328))
                        {
                            return true;
                        }
                    }
                    return false;
                };
                //平均间距b为：根据数量和间距取近似钢筋间距
                Func<bool> fun2 = () =>
                {
                    // The tolerance is a*2 = 10, and Truss_Distance2Down must be a multiple of 5.
                    // Example: count 3, K 610, 2Down 305 gives |305-305| = 0, which is true. Count
                    // 2 only compares 2Down with 2Up.
                    int a = 5;
                    if (this.Truss_Distance2Down % 5 != 0)
                    {
                        return false;
                    }
                    if (this.Truss_Count == 2 && Math.Abs(this.Truss_Distance2Down - this.Truss_Distance2Up) <= a * 2)
                    {
                        return true;
                    }
                    if (this.Truss_Count == 3)
                    {
                        if (Math.Abs(this.Truss_Distance2Down - (K - this.Truss_Distance2Down)) <= a * 2)
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 4)
                    {
                        if (this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance2Up, 0.00328) && Math.Abs((K - this.Truss_Distance2Down * 2) - this.Truss_Distance2Down) <= a * 2)
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 5)
                    {
                        if (this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance2Up, 0.00328) && this.Truss_Distance2Down % 5 == 0 && this.Truss_Distance3Down % 5 == 0 && Math.Abs((K - this.Truss_Distance2Down * 2) - this.Truss_Distance3Down - this.Truss_Distance2Down) <= a * 2)
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 6)
                    {
                        if (this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance2Up, 0.00328) && this.Truss_Distance2Down.IsAlmostEqualTo(this.Truss_Distance3Down, 0.00328) && this.Truss_Distance3Down.IsAlmostEqualTo(this.Truss_Distance3Up, 0.00328) && this.Truss_Distance2Down.IsAlmostEqualTo(K / 4, 0.00328))
                        {
                            return true;
                        }
                    }
                    return false;
                };
                //平均间距d为：根据数量和间距取钢筋间距L2
                Func<bool> func3 = () =>
                {
                    // Each gap and the remainder of K must be exact double multiples of
                    // Level2_Distance. Example: count 3, step 200, K 800, 2Down 400 gives mode 4.
                    // A step of 0 gives NaN remainders, which fail.
                    if (this.Truss_Count == 3)
                    {
                        if (this.Truss_Distance2Down % this.Level2_Distance == 0 && (K - this.Truss_Distance2Down) % this.Level2_Distance == 0)
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 4)
                    {
                        if (this.Truss_Distance2Down % this.Level2_Distance == 0 && this.Truss_Distance2Up % this.Level2_Distance == 0 && (K - this.Truss_Distance2Down - this.Truss_Distance2Up) % this.Level2_Distance == 0)
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 5)
                    {
                        if (this.Truss_Distance2Down % this.Level2_Distance == 0 && this.Truss_Distance2Up % this.Level2_Distance == 0 && this.Truss_Distance3Down % this.Level2_Distance == 0 && (K - this.Truss_Distance2Down - this.Truss_Distance2Up - this.Truss_Distance3Down) % this.Level2_Distance == 0)
                        {
                            return true;
                        }
                    }
                    else if (this.Truss_Count == 6)
                    {
                        if (this.Truss_Distance2Down % this.Level2_Distance == 0 && this.Truss_Distance2Up % this.Level2_Distance == 0 && this.Truss_Distance3Down % this.Level2_Distance == 0 && this.Truss_Distance3Up % this.Level2_Distance == 0 && (K - this.Truss_Distance2Down - this.Truss_Distance2Up - this.Truss_Distance3Down - this.Truss_Distance3Up) % this.Level2_Distance == 0)
                        {
                            return true;
                        }
                    }
                    return false;
                };

                // Because fun1 is tested first, a spacing that is both exactly equal and a
                // multiple of Level2_Distance gets mode 0, not 4.
                if (fun1())
                {
                    SetValue(IsDistanceEquelProperty, 0, false);
                }
                else if (fun2())
                {
                    SetValue(IsDistanceEquelProperty, 3, false);
                }
                else if (func3())
                {
                    SetValue(IsDistanceEquelProperty, 4, false);
                }
                else
                {
                    SetValue(IsDistanceEquelProperty, 1, false);
                }
            }
            if (this.PointMultiple == -1)
            {
                // Unset lifting point parameters default to multiple 5, grade HRB400, diameter
                // 8.00 and length 280.
                SetValue(PointMultipleProperty, 5, false);
            }
            if (this.PointStrongRebar_Level == "-1")
            {
                SetValue(PointStrongRebar_LevelProperty, "HRB400", false);
            }
            if (this.PointStrongRebar_Diameter.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(PointStrongRebar_DiameterProperty, 8.00, false);
            }
            if (PointStrongRebar_Length.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(PointStrongRebar_LengthProperty, 280d, false);
            }
            // InitTruss runs before the truss rule flag and the left/right distances are
            // defaulted. The left/right defaults copy Truss_Distance_Left2/Right2, and the rule
            // distance defaults to 50.
            this.InitTruss();
            if (this.IsRule_TrussDistanceH == -1)
            {
                SetValue(IsRule_TrussDistanceHProperty, 1, false);
            }
            if (this.Truss_Distance_Left.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(Truss_Distance_LeftProperty, this.Truss_Distance_Left2, false);
            }
            if (this.Truss_Distance_Right.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(Truss_Distance_RightProperty, this.Truss_Distance_Right2, false);
            }
            if (this.Truss_Distance_Rule.IsAlmostEqualTo(-1, 0.00328))
            {
                SetValue(Truss_Distance_RuleProperty, 50d, false);
            }
            //根据复用的字符串，快速重建自动点集合
            if (this.Points_AutoString == "-1")
            {
                // The sentinel becomes an empty string, so nothing is parsed. Otherwise records
                // split on '|' into int,double,double,int, so "1,100,200,0|1,300,200,0" adds two
                // points. A malformed record ends the loop and leaves earlier points added,
                // because the exception is swallowed.
                SetValue(Points_AutoStringProperty, "", false);
            }
            else if (!string.IsNullOrEmpty(this.Points_AutoString))
            {
                try
                {
                    string[] autoStrs = this.Points_AutoString.Split('|');
                    foreach (var p in autoStrs)
                    {
                        var pp = p.Split(',');
                        this.Points_Auto.Add(new PointEntTemp(this, int.Parse(pp[0]), double.Parse(pp[1]), double.Parse(pp[2]), int.Parse(pp[3])));
                    }
                }
                catch
                {
                }
            }
            if (C1.IsAlmostEqualTo(-1, 0.00328))
            {
                // Unset C1 and C2 become zero through their property setters, not SetValue.
                C1 = 0.00;
            }
            if (C2.IsAlmostEqualTo(-1, 0.00328))
            {
                C2 = 0.00;
            }
            // Runs after every default above, so the hollow calculation sees the final truss
            // values.
            CalcTruss_Hollow();
        }

        /// <summary>
        /// 设置初始值之后
        /// </summary>
        protected override void OnSetDefaultValues_FamilySymbol()
        {
            // After the base applies defaults, the hollow values are recomputed from them.
            base.OnSetDefaultValues_FamilySymbol();
            this.CalcTruss_Hollow();

        }
        /// <summary>
        /// The truss code entry whose CodeName equals Truss_Refer. The paste, restore and revoke
        /// hooks refresh it, and it stays null when no entry matches, in which case the copy is
        /// skipped.
        /// </summary>
        TrussRebarCodeEnt selectedTrussRebarCodeEnt;
        /// <summary>
        /// 按规则显示之后
        /// </summary>
        protected override void OnAdjustToRule_AfterInit()
        {
            // Maps the visibility flags to codes. For the 3rd bar: both Level1 on and both Level3
            // off gives 0, the reverse gives 1, Level1 right with Level3 left gives 2, and the
            // mirror gives 3. Any other mix keeps the old value. InitTrussLocation then runs with
            // the adjusted values.
            base.OnAdjustToRule_AfterInit();
            //第3道主筋可见性
            if (this.Level1_Visible_Left == 1 && this.Level1_Visible_Right == 1 && this.Level3_Visible_Left == 0 && this.Level3_Visible_Right == 0)
            {
                this.level3_Visible = 0;
            }
            else if (this.Level1_Visible_Left == 0 && this.Level1_Visible_Right == 0 && this.Level3_Visible_Left == 1 && this.Level3_Visible_Right == 1)
            {
                this.level3_Visible = 1;
            }
            else if (this.Level1_Visible_Left == 0 && this.Level1_Visible_Right == 1 && this.Level3_Visible_Left == 1 && this.Level3_Visible_Right == 0)
            {
                this.level3_Visible = 2;
            }
            else if (this.Level1_Visible_Left == 1 && this.Level1_Visible_Right == 0 && this.Level3_Visible_Left == 0 && this.Level3_Visible_Right == 1)
            {
                this.level3_Visible = 3;
            }
            //第4道主筋可见性
            if (this.Level2_Visible_Down == 1 && this.Level2_Visible_Up == 1 && this.Level4_Visible_Bottom == 0 && this.Level4_Visible_Top == 0)
            {
                this.level4_Visible = 0;
            }
            else if (this.Level2_Visible_Down == 0 && this.Level2_Visible_Up == 0 && this.Level4_Visible_Bottom == 1 && this.Level4_Visible_Top == 1)
            {
                this.level4_Visible = 1;
            }
            else if (this.Level2_Visible_Down == 0 && this.Level2_Visible_Up == 1 && this.Level4_Visible_Bottom == 1 && this.Level4_Visible_Top == 0)
            {
                // For the 4th bar the one-sided codes follow the Level2 side: Level2 up with
                // Level4 bottom is 3, and Level2 down with Level4 top is 2.
                this.level4_Visible = 3;
            }
            else if (this.Level2_Visible_Down == 1 && this.Level2_Visible_Up == 0 && this.Level4_Visible_Bottom == 0 && this.Level4_Visible_Top == 1)
            {
                this.level4_Visible = 2;
            }
            this.InitTrussLocation();
        }
        /// <summary>
        /// 粘贴参数后
        /// </summary>
        protected override void OnPasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // The base runs first, so the truss properties copied below already hold the pasted
            // values.
            base.OnPasteValues_FamilySymbol(pairs);


            // Copies spacing, width, height and the three diameters onto the matching code entry,
            // keeping it in step with this type.
            selectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == this.Truss_Refer);
            if (selectedTrussRebarCodeEnt != null)
            {
                selectedTrussRebarCodeEnt.TrussXianSpace = this.TrussXianSpace;
                selectedTrussRebarCodeEnt.TrussWidth = this.TrussWidth;
                selectedTrussRebarCodeEnt.TrussHeight = this.TrussHeight;
                selectedTrussRebarCodeEnt.FuRebarDiameter = this.TrussFuRebarDiameter;
                selectedTrussRebarCodeEnt.ShangXuanRebarDiameter = this.TrussRebarDiameter_Top;
                selectedTrussRebarCodeEnt.XiaXuanRebarDiameter = this.TrussRebarDiameter_Bottom;
            }
            //重新生成点集合
            if (!string.IsNullOrEmpty(this.Points_AutoString))
            {
                // Cleared before rebuilding so the points are not duplicated. Parsing follows the
                // same record format and failure behavior as in OnInit_FamilySymbol.
                this.Points_Auto.Clear();
                try
                {
                    string[] autoStrs = this.Points_AutoString.Split('|');
                    foreach (var p in autoStrs)
                    {
                        var pp = p.Split(',');
                        this.Points_Auto.Add(new PointEntTemp(this, int.Parse(pp[0]), double.Parse(pp[1]), double.Parse(pp[2]), int.Parse(pp[3])));

                    }
                }
                catch
                {
                }
            }
            // Pasted values go through UpdateLevel1/UpdateLevel2, where first-time initialisation
            // uses InitLevel1/InitLevel2, and the hollow values are recalculated last.
            this.WantToModify(() =>
            {
                this.UpdateLevel1();
                this.UpdateLevel2();

            });
            this.CalcTruss_Hollow();
        }
        /// <summary>
        /// 还原参数之后
        /// </summary>
        protected override void OnRestoreToDefaultValues_FamilySymbol()
        {
            // Same sequence as pasting, plus the level3/level4 visibility mapping from
            // OnAdjustToRule_AfterInit. InitTrussLocation is not called here.
            base.OnRestoreToDefaultValues_FamilySymbol();

            selectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == this.Truss_Refer);
            if (selectedTrussRebarCodeEnt != null)
            {
                selectedTrussRebarCodeEnt.TrussXianSpace = this.TrussXianSpace;
                selectedTrussRebarCodeEnt.TrussWidth = this.TrussWidth;
                selectedTrussRebarCodeEnt.TrussHeight = this.TrussHeight;
                selectedTrussRebarCodeEnt.FuRebarDiameter = this.TrussFuRebarDiameter;
                selectedTrussRebarCodeEnt.ShangXuanRebarDiameter = this.TrussRebarDiameter_Top;
                selectedTrussRebarCodeEnt.XiaXuanRebarDiameter = this.TrussRebarDiameter_Bottom;
            }

            //重新生成点集合
            if (!string.IsNullOrEmpty(this.Points_AutoString))
            {
                this.Points_Auto.Clear();
                try
                {
                    string[] autoStrs = this.Points_AutoString.Split('|');
                    foreach (var p in autoStrs)
                    {
                        var pp = p.Split(',');
                        this.Points_Auto.Add(new PointEntTemp(this, int.Parse(pp[0]), double.Parse(pp[1]), double.Parse(pp[2]), int.Parse(pp[3])));

                    }
                }
                catch
                {
                }
            }
            //第3道主筋可见性
            if (this.Level1_Visible_Left == 1 && this.Level1_Visible_Right == 1 && this.Level3_Visible_Left == 0 && this.Level3_Visible_Right == 0)
            {
                this.level3_Visible = 0;
            }
            else if (this.Level1_Visible_Left == 0 && this.Level1_Visible_Right == 0 && this.Level3_Visible_Left == 1 && this.Level3_Visible_Right == 1)
            {
                this.level3_Visible = 1;
            }
            else if (this.Level1_Visible_Left == 0 && this.Level1_Visible_Right == 1 && this.Level3_Visible_Left == 1 && this.Level3_Visible_Right == 0)
            {
                this.level3_Visible = 2;
            }
            else if (this.Level1_Visible_Left == 1 && this.Level1_Visible_Right == 0 && this.Level3_Visible_Left == 0 && this.Level3_Visible_Right == 1)
            {
                this.level3_Visible = 3;
            }
            //第4道主筋可见性
            if (this.Level2_Visible_Down == 1 && this.Level2_Visible_Up == 1 && this.Level4_Visible_Bottom == 0 && this.Level4_Visible_Top == 0)
            {
                this.level4_Visible = 0;
            }
            else if (this.Level2_Visible_Down == 0 && this.Level2_Visible_Up == 0 && this.Level4_Visible_Bottom == 1 && this.Level4_Visible_Top == 1)
            {
                this.level4_Visible = 1;
            }
            else if (this.Level2_Visible_Down == 0 && this.Level2_Visible_Up == 1 && this.Level4_Visible_Bottom == 1 && this.Level4_Visible_Top == 0)
            {
                this.level4_Visible = 3;
            }
            else if (this.Level2_Visible_Down == 1 && this.Level2_Visible_Up == 0 && this.Level4_Visible_Bottom == 0 && this.Level4_Visible_Top == 1)
            {
                this.level4_Visible = 2;
            }
            this.WantToModify(() =>
            {
                this.UpdateLevel1();
                this.UpdateLevel2();

            });
            this.CalcTruss_Hollow();
        }
        /// <summary>
        /// 撤销历史参数值
        /// </summary>
        protected override void OnRevokeHistory_FamilySymbol()
        {
            // Undo follows the paste sequence: base first, then truss code sync, point rebuild,
            // level update and hollow recalculation.
            base.OnRevokeHistory_FamilySymbol();

            selectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == this.Truss_Refer);
            if (selectedTrussRebarCodeEnt != null)
            {
                selectedTrussRebarCodeEnt.TrussXianSpace = this.TrussXianSpace;
                selectedTrussRebarCodeEnt.TrussWidth = this.TrussWidth;
                selectedTrussRebarCodeEnt.TrussHeight = this.TrussHeight;
                selectedTrussRebarCodeEnt.FuRebarDiameter = this.TrussFuRebarDiameter;
                selectedTrussRebarCodeEnt.ShangXuanRebarDiameter = this.TrussRebarDiameter_Top;
                selectedTrussRebarCodeEnt.XiaXuanRebarDiameter = this.TrussRebarDiameter_Bottom;
            }

            //重新生成点集合
            if (!string.IsNullOrEmpty(this.Points_AutoString))
            {
                this.Points_Auto.Clear();
                try
                {
                    string[] autoStrs = this.Points_AutoString.Split('|');
                    foreach (var p in autoStrs)
                    {
                        var pp = p.Split(',');
                        this.Points_Auto.Add(new PointEntTemp(this, int.Parse(pp[0]), double.Parse(pp[1]), double.Parse(pp[2]), int.Parse(pp[3])));

                    }
                }
                catch
                {
                }
            }
            this.WantToModify(() =>
            {
                this.UpdateLevel1();
                this.UpdateLevel2();

            });
            this.CalcTruss_Hollow();
        }
        /// <summary>
        /// 自定义相似性
        /// </summary>
        protected override bool OnIsSimilarTo(KeyValuePair<RevitParamProperty, RevitParamValue> ori, KeyValuePair<string, object> dst)
        {
            //没有主筋的参数不做重置限制
            if ((ori.Key.RevitParamName == Truss_Distance3UpProperty.RevitParamName && this.Truss_Count < 6) ||
                (ori.Key.RevitParamName == Truss_Distance3DownProperty.RevitParamName && this.Truss_Count < 5) ||
                (ori.Key.RevitParamName == Truss_Distance2UpProperty.RevitParamName && this.Truss_Count < 4) ||
                (ori.Key.RevitParamName == Truss_Distance2DownProperty.RevitParamName && this.Truss_Count < 3))
            {
                // Distances for trusses beyond the current count count as similar whatever their
                // values. Example: with Truss_Count 4 the 3Up and 3Down parameters are skipped,
                // while 2Up and 2Down still go to the base comparison.
                return true;
            }
            return base.OnIsSimilarTo(ori, dst);
        }
        /// <summary>
        /// 写入参数值
        /// </summary>
        protected override void OnWriteParamValues_FamilySymbol()
        {
            // The base writes the parameter values first, then WriteTrussCode writes the truss
            // code entries.
            base.OnWriteParamValues_FamilySymbol();

            //写入桁架构造信息
            WriteTrussCode(TrussRebarCodeEnts);
        }
    }
}
