/*
 * Models one precast column family type in Revit. Its dimension, rebar, sleeve, hooping, level and
 * material values are exposed as properties that read and write through GetValue/SetValue. It
 * hooks into the base class lifecycle: init, reload, write, change check, defaults, copy/paste and
 * history. Each hook that calls the base does so first, then repeats the step for every entry in
 * Hoses. Init replaces "-1" values with defaults and picks a name suffix from the type name.
 * Before Apply, the change check throws one exception listing every sleeve selection still
 * missing, or naming a hoist product that is not among the selectable ones.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace BeePC_Model.ParamModel
{
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column
    {
        #region 常数
        private IEnumerable<NestedFamilyTypeReference> rings;
        /// <summary>
        /// Starts empty and is filled only during init, from a "J" plus two digits match in the
        /// type name. The display name is the prefix plus this value.
        /// </summary>
        private string columnNameSuffix = "";
        /// <summary>
        /// The default 2 is outside the 0/1 range that Rebar_AlignmentTypeString maps, so the
        /// string reads empty until an Init call sets it.
        /// </summary>
        private int rebar_AlignmentType = 2;
        /// <summary>
        /// The default 2 is outside the 0/1 range that Hooping_HookLengthTypeString maps, so the
        /// string reads empty until an Init call sets it.
        /// </summary>
        private int hooping_HookLengthType = 2;

        /// <summary>
        /// Choices for B_/H_HoopingCompositeType. On restore the value is rebuilt as Hooping_Count
        /// * 2 + Lacing_IsVisible + 2, so count 1 with lacing 1 gives "5", and count 3 with lacing
        /// 1 gives "9".
        /// </summary>
        public List<string> HoopingCompositeTypes { get; } = new System.Collections.Generic.List<string> { "2", "3", "4", "5", "6", "7", "8", "9" };
        /// <summary>
        /// "-1" means no composite type has been derived yet. Restore and the Init/Updata paths
        /// overwrite it.
        /// </summary>
        private string b_HoopingCompositeType = "-1";
        private string h_HoopingCompositeType = "-1";
        /// <summary>
        /// Half-grouted or fully grouted sleeve. Init writes "半灌浆" when the stored value is still
        /// "-1".
        /// </summary>
        public List<string> Sleeve_Types { get; } = new List<string>() { "半灌浆", "全灌浆" };
        /// <summary>
        /// Seismic grades one to four plus non-seismic. Init defaults to "三级抗震" when the stored
        /// value is "-1".
        /// </summary>
        public List<string> AseismaticLevels { get; } = new List<string>() { "一级抗震", "二级抗震", "三级抗震", "四级抗震", "非抗震" };

        /// <summary>
        /// Fixed at 20 and has no setter.
        /// </summary>
        public double Hose_Diameter { get; } = 20;

        public List<HoseEnt> Hoses_B_Bottom { get; set; } = new List<HoseEnt>();
        public List<HoseEnt> Hoses_B_Top { get; set; } = new List<HoseEnt>();
        public List<HoseEnt> Hoses_H_Left { get; set; } = new List<HoseEnt>();
        public List<HoseEnt> Hoses_H_Right { get; set; } = new List<HoseEnt>();

        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_B = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_B_Up = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_H = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_H_Up = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Corner = new ObservableCollection<SleeveProductEnt>();
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Corner_Up = new ObservableCollection<SleeveProductEnt>();

        private int Hoist_Count = 2;
        #endregion

        public ColumnFamilySymbolEnt(FamilySymbol fs, ColumnFamilyEnt familyEnt) : base(fs, familyEnt)
        {
            // Runs after the base constructor has taken the FamilySymbol and the family entity.
            ShowMode = 1;
        }
        public List<RingEnt> RingEnts { get; set; } = new List<RingEnt>();

        /// <summary>
        /// Always reports Column, whatever the stored parameter values.
        /// </summary>
        public override BeePCHostModeEnum BeePCHostMode { get => BeePCHostModeEnum.Column; }
        protected override string GetName()
        {
            // Example: a prefix of "KZ-3000/5050-" with the suffix "J03" gives "KZ-3000/5050-J03".
            return ColumnNamePrefix + ColumnNameSuffix;
        }
        /// <summary>
        /// Each value is truncated by an int cast, and B/10 and H/10 are joined with no separator.
        /// ColumnHeight 3000, B 600 and H 455 give "KZ-3000/6045-". A B of 605 also yields "60".
        /// </summary>
        public string ColumnNamePrefix
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append("KZ-");
                sb.Append((int)ColumnHeight);
                sb.Append('/');
                sb.Append((int)(B / 10));
                sb.Append((int)(H / 10));
                sb.Append("-");

                return sb.ToString();


            }
        }
        public string ColumnNameSuffix
        {
            get => columnNameSuffix;
            // Private, so only this class sets the suffix, and only during init.
            private set
            {
                columnNameSuffix = value;
            }
        }
        /// <summary>
        /// Returns false as soon as one of ent's pairs has a matching RevitParamName here with an
        /// unequal value. The column height, B and H keys are skipped, and so are pairs with no
        /// matching key. The comparison is object.Equals on boxed values, so 3.0 (double) and 3
        /// (int) count as different.
        /// </summary>
        public bool IsSameTo(ColumnFamilySymbolEnt ent)
        {
            foreach (var pair in ent.GetKeyValues())
            {
                if (pair.Key != "柱高" && pair.Key != "柱宽B" && pair.Key != "柱高H")
                {
                    foreach (var kpair in propertyValueDic)
                    {
                        if (kpair.Key.RevitParamName == pair.Key)
                        {
                            if (kpair.Value.Value.Equals(pair.Value))
                            {
                                // Leaves only the inner search. The outer loop then moves on to
                                // ent's next pair.
                                break;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        #region 初始化

        /// <summary>
        /// The Init calls run before the "-1" checks, and the L1 values are filled last because
        /// they read the rebar, sleeve, L2, beam and pedestal values already in place. Defaults are
        /// written with both SetValue flags false, unlike the property setters, which pass true,
        /// true.
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            InitHoses();

            InitRebar_AlignmentType();
            InitHooping_HookLengthType();
            InitBH_HoopingCompositeType();

            InitIsTopColumn();
            InitIsAllEncryption();
            InitRebar_Depth_L1_Calc();
            InitHoist();
            if (AseismaticLevel == "-1")
            {
                SetValue(AseismaticLevelProperty, "三级抗震", false, false);
            }
            if (Sleeve_Type == "-1")
            {
                SetValue(Sleeve_TypeProperty, "半灌浆", false, false);
            }
            if (Corner_Depth_L1_Calc.IsAlmostEqualTo(-1))
            {
                // L1_Calc = Rebar_Height - (ColumnHeight - Sleeve_Height + Depth_L2 + BeamHeight +
                // Pedestal). With rebar 4000, column 3000, sleeve 250, L2 20, beam 600 and
                // pedestal 20: 4000 - 3390 = 610.
                SetValue(Corner_Depth_L1_CalcProperty, Corner_Rebar_Height - (ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + Thinkness_Pedestal), false, false);
            }
            if (B_Depth_L1_Calc.IsAlmostEqualTo(-1))
            {
                // Same formula as the corner value, using the B-side rebar height, sleeve height
                // and L2.
                SetValue(B_Depth_L1_CalcProperty, B_Rebar_Height - (ColumnHeight - B_Sleeve_Height + B_Depth_L2 + BeamHeight + Thinkness_Pedestal), false, false);
            }
            if (H_Depth_L1_Calc.IsAlmostEqualTo(-1))
            {
                // Same formula as the corner value, using the H-side rebar height, sleeve height
                // and L2.
                SetValue(H_Depth_L1_CalcProperty, H_Rebar_Height - (ColumnHeight - H_Sleeve_Height + H_Depth_L2 + BeamHeight + Thinkness_Pedestal), false, false);
            }
            // Takes the first "J" followed by two digits anywhere in the type name, so
            // "KZ-3000/6045-J03" sets the suffix to "J03". Without a match, LinkSetBeamName is
            // called instead.
            Regex regex = new Regex(@"J\d\d");
            var match = regex.Match(Fs.Name);
            if (match.Success)
            {
                ColumnNameSuffix = match.Value;
            }
            else
            {
                LinkSetBeamName();
            }
        }

        protected override void OnAdjustToRule_AfterInit()
        {
            base.OnAdjustToRule_AfterInit();
            // Runs after the base adjustment, so the sleeve products are built from the values as
            // adjusted.
            InitSleeveProductEnt();
        }
        #endregion

        #region 重新加载默认值
        protected override void OnReloadPropertyDefaultValues_FamilySymbol(Element element)
        {
            base.OnReloadPropertyDefaultValues_FamilySymbol(element);

            // Every hose reloads its defaults from the same element passed to the base.
            Hoses.ForEach(p => p.ReloadPropertyDefaultValues(element));
        }
        #endregion

        #region 写入参数/判断是否改变
        protected override void OnWriteParamValues_FamilySymbol()
        {
            base.OnWriteParamValues_FamilySymbol();
            Hoses.ForEach(
                p =>
                {
                    // Each hose writes its own parameters into the same FamilySymbol after the
                    // base has written.
                    p.WriteParamValues(Fs);
                });
        }
        protected override bool OnJudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // The validation below runs only for Apply. Other modes go straight to the hose change
            // check.
            if (judgeIsChnagedType == JudgeIsChnagedTypeENUM.Apply)
            {
                var str = "";
                if (string.IsNullOrEmpty(B_Sleeve_Type))
                {
                    str += "    B边套筒选型\r\n";
                }
                // Upper-layer sleeve choices are required only when IsTopColumn is 0. The same
                // holds for the H and corner upper checks.
                if (string.IsNullOrEmpty(B_Sleeve_Type_Up) && IsTopColumn == 0)
                {
                    str += "    上层B边套筒选型\r\n";
                }
                if (string.IsNullOrEmpty(H_Sleeve_Type))
                {
                    str += "    H边套筒选型\r\n";
                }
                if (string.IsNullOrEmpty(H_Sleeve_Type_Up) && IsTopColumn == 0)
                {
                    str += "    上层H边套筒选型\r\n";
                }
                if (string.IsNullOrEmpty(Corner_Sleeve_Type))
                {
                    str += "    角筋套筒选型\r\n";
                }
                if (string.IsNullOrEmpty(Corner_Sleeve_Type_Up) && IsTopColumn == 0)
                {
                    str += "    上层角筋套筒选型\r\n";
                }
                // All missing items go into one message, so the user sees every unset selection at
                // once rather than only the first.
                if (str != "")
                {
                    str += "需要以上参数设置后才可使用";
                    throw new Exception(str);
                }
                // Hoist type 3 needs the nut ElementId to match the Fs.Id of one of the view
                // model's hoist products. Entries with a null Fs are ignored.
                if (Hoist_Type == 3 && FamilyEnt.ColumnViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Nut_ElementId) == null)
                {
                    str = "当前内埋式螺母未在预埋件选型中，需重新选择";
                    throw new Exception(str);
                }
                // Hoist type 2 applies the same membership check to the sling ElementId.
                if (Hoist_Type == 2 && FamilyEnt.ColumnViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId) == null)
                {
                    str = "当前吊钉未在预埋件选型中，需重新选择";
                    throw new Exception(str);
                }
            }
            // Returns true on the first hose reporting a change. It returns false when no hose has
            // changed, including when Hoses is empty.
            foreach (var item in Hoses)
            {
                if (item.JudgeIsChanged())
                {
                    return true;
                }
            }
            return false;
        }
        protected override void OnSetDefaultValues_FamilySymbol()
        {
            base.OnSetDefaultValues_FamilySymbol();
            // Base defaults are set first, then each hose sets its own.
            Hoses.ForEach(p => p.SetDefaultValues());
        }
        protected override void OnRestoreToDefaultValues_FamilySymbol()
        {
            base.OnRestoreToDefaultValues_FamilySymbol();
            Hoses.ForEach(p => p.RestoreToDefaultValues());

            // Writes the backing fields directly, so OnParamChanged is not raised. The two
            // OnPropertyChanged calls below refresh bindings instead. Example: B_Hooping_Count 2
            // with B_Lacing_IsVisible 0 gives "6".
            b_HoopingCompositeType = (this.B_Hooping_Count * 2 + this.B_Lacing_IsVisible + 2).ToString();
            h_HoopingCompositeType = (this.H_Hooping_Count * 2 + this.H_Lacing_IsVisible + 2).ToString();
            OnPropertyChanged(nameof(B_HoopingCompositeType));
            OnPropertyChanged(nameof(H_HoopingCompositeType));

        }
        #endregion

        #region 获取/复制值
        protected override IEnumerable<KeyValuePair<string, object>> OnGetValues_FamilySymbol()
        {

            // Only hose values are returned, concatenated in Hoses order.
            var list = new List<KeyValuePair<string, object>>();
            foreach (var hose in Hoses)
            {
                list.AddRange(hose.GetKeyValues());
            }
            return list;
        }
        protected override void OnPasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // Every hose receives the whole pair set. Updata then re-derives the alignment, hook
            // length and composite values from the pasted state.
            for(int i=0;i< Hoses.Count;i++)
            {
                Hoses[i].PasteValues(pairs);
            }
            Updata();
        }

        protected override Dictionary<RevitParamProperty, RevitParamValue> OnGetKeyValueDic_FamilySymbol()
        {
            var dic = new Dictionary<RevitParamProperty, RevitParamValue>();
            foreach (var item in Hoses)
            {
                foreach (var p in item.GetKeyValueDic())
                {
                    // Dictionary.Add throws ArgumentException if two hoses return the same key.
                    dic.Add(p.Key, p.Value);
                }
            }
            return dic;
        }
        protected override bool OnIsSimilarTo_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // All hoses must be similar. An empty Hoses list yields true.
            for(int i=0;i<Hoses.Count;i++)
            {
                if (!Hoses[i].IsSimilarTo(pairs))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 历史操作
        protected override IEnumerable<KeyValuePair<string, object>> OnSaveHistory_FamilySymbol()
        {
            var list = new List<KeyValuePair<string, object>>();
            foreach (var hose in Hoses)
            {
                // History entries come from each hose's history pairs, in Hoses order.
                list.AddRange(hose.GetHistoryKeyValues());
            }
            return list;
        }
        protected override void OnRevokeHistory_FamilySymbol()
        {
            // Undo only re-derives the local values and refreshes the hoses.
            Updata();
        }
        #endregion

        private void Updata()
        {
            // Shared by paste and undo. It rebuilds the three values kept in private fields, then
            // lets each hose update.
            InitRebar_AlignmentType();
            InitHooping_HookLengthType();
            InitBH_HoopingCompositeType();

            Hoses.ForEach(p => p.Update());
        }
        #region 信息属性（定位/数值/渲染）
        #region 信息属性（定位）
        public int Rebar_AlignmentType
        {
            get => rebar_AlignmentType;
            set
            {
                rebar_AlignmentType = value;
                // The value is kept in a private field rather than GetValue/SetValue, and
                // OnParamChanged is raised as an int parameter with its display name.
                OnParamChanged(RevitParamProperty.Register_Int(nameof(Rebar_AlignmentType), "钢筋对齐类型"), value, true);

            }
        }
        public string Rebar_AlignmentTypeString
        {
            get
            {
                // Index 0 is center alignment and 1 is edge alignment. Any other stored value,
                // including the initial 2 or -1, reads as an empty string.
                if (Rebar_AlignmentType == 1 || Rebar_AlignmentType == 0)
                {
                    return Rebar_AlignmentTypes[Rebar_AlignmentType];
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Text not in the list stores -1, which the getter then shows as an empty string.
                Rebar_AlignmentType = Rebar_AlignmentTypes.IndexOf(value);
            }
        }
        public List<string> Rebar_AlignmentTypes
        {
            get
            {
                // A new list is built on every read.
                return new List<string>() { "中心对齐", "边缘对齐" };
            }
        }
        public int Hooping_HookLengthType
        {
            get => hooping_HookLengthType;
            set
            {
                hooping_HookLengthType = value;
                // Registered as an int parameter without a display name, unlike
                // Rebar_AlignmentType.
                OnParamChanged(RevitParamProperty.Register_Int(nameof(Hooping_HookLengthType)), value, true);

            }
        }
        public string Hooping_HookLengthTypeString
        {
            get
            {
                // 0 maps to "135度5d" and 1 to "135度max(10d,75)". Other values read as an empty
                // string.
                if (this.Hooping_HookLengthType == 0 || hooping_HookLengthType == 1)
                {
                    return this.Hooping_HookLengthTypes[this.hooping_HookLengthType];
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Unknown text stores -1, which reads back as an empty string.
                this.Hooping_HookLengthType = this.Hooping_HookLengthTypes.IndexOf(value);
            }
        }
        public List<string> Hooping_HookLengthTypes
        {
            get
            {
                return new List<string>() { "135度5d", "135度max(10d,75)" };
            }
        }

        public int IsAllEncryption
        {
            get => (int)GetValue(IsAllEncryptionProperty);
            set => SetValue(IsAllEncryptionProperty, value, true, true);
        }
        /// <summary>
        /// 0 makes the Apply check require the upper-layer sleeve types. 1 switches the
        /// Corner_Depth_L1_Calc setter to recompute the B and H rebar heights.
        /// </summary>
        public int IsTopColumn
        {
            get => (int)GetValue(IsTopColumnProperty);
            set => SetValue(IsTopColumnProperty, value, true, true);
        }
        /// <summary>
        /// The value is held as a string from HoopingCompositeTypes but is reported through an
        /// int-registered parameter.
        /// </summary>
        public string B_HoopingCompositeType
        {
            get => b_HoopingCompositeType;
            set
            {
                b_HoopingCompositeType = value;
                this.OnParamChanged(RevitParamProperty.Register_Int(nameof(B_HoopingCompositeType)), value, true);
            }
        }
        public string H_HoopingCompositeType
        {
            get => h_HoopingCompositeType;
            set
            {
                h_HoopingCompositeType = value;
                this.OnParamChanged(RevitParamProperty.Register_Int(nameof(H_HoopingCompositeType)), value, true);
            }
        }
        public string Sleeve_Type { get => (string)GetValue(Sleeve_TypeProperty); set => SetValue(Sleeve_TypeProperty, value, true, true); }
        public string AseismaticLevel { get => (string)GetValue(AseismaticLevelProperty); set => SetValue(AseismaticLevelProperty, value, true, true); }

        #endregion
        #region 信息属性（数值）
        /// <summary>
        /// Weight divides B, H and ColumnHeight by 1000 each before multiplying.
        /// </summary>
        public double B { get => (double)GetValue(BProperty); set => SetValue(BProperty, value, true, true); }
        public double H { get => (double)GetValue(HProperty); set => SetValue(HProperty, value, true, true); }
        public double ColumnHeight { get => (double)GetValue(ColumnHeightProperty); set => SetValue(ColumnHeightProperty, value, true, true); }
        public double BeamHeight { get => (double)GetValue(BeamHeightProperty); set => SetValue(BeamHeightProperty, value, true, true); }
        public double Thinkness_Maskant { get => (double)GetValue(Thinkness_MaskantProperty); set => SetValue(Thinkness_MaskantProperty, value, true, true); }
        public double Thinkness_Pedestal { get => (double)GetValue(Thinkness_PedestalProperty); set => SetValue(Thinkness_PedestalProperty, value, true, true); }
        /// <summary>
        /// Volume of B × H × ColumnHeight, each divided by 1000, times a unit weight, rounded to
        /// three decimals. B 500, H 500 and height 3000 with the default 2.5 give 0.5 × 0.5 × 3 ×
        /// 2.5 = 1.875.
        /// </summary>
        public double Weight
        {
            get
            {
                var obj = 2.5;
                // An unsaved document has an empty PathName, and then the lookup is skipped so the
                // value stays 2.5.
                if (!string.IsNullOrEmpty(Fs.Document.PathName))
                {
                    try
                    {
                        // Loads BeePC_Service.dll beside the current assembly by reflection and
                        // builds DBFactoryService with the document. It then reads the project
                        // value "容重" through IProjectSet.GetProjectInfo.
                        Assembly ass = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
                        var entObj = ass.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { Fs.Document }, null, null);
                        var iS = entObj.GetType().GetProperty("IProjectSet").GetGetMethod().Invoke(entObj, null);
                        obj = double.Parse((iS.GetType().GetMethod("GetProjectInfo").Invoke(iS, new object[] { "容重" })) as string);
                    }
                    catch
                    {
                    }
                }

                return Math.Round((B / 1000) * (H / 1000) * (ColumnHeight / 1000) * obj, 3);
            }
        }

        /// <summary>
        /// Combines BeamHeight, Corner_Depth_L1_Calc and the pedestal thickness. The setter inverts
        /// this: setting 1300 with L1_Calc 610 and pedestal 20 stores BeamHeight 670.
        /// </summary>
        public double BeamHeight_Calc
        {
            get
            {
                return BeamHeight + (Corner_Depth_L1_Calc + Thinkness_Pedestal);
            }
            set
            {
                SetValue(BeamHeightProperty, value - (Corner_Depth_L1_Calc + Thinkness_Pedestal), true, true);
            }
        }

        #region 控制性标高

        /// <summary>
        /// Control levels are stored as strings.
        /// </summary>
        public string Level_Corner { get => (string)GetValue(Level_CornerProperty); set => SetValue(Level_CornerProperty, value, true, true); }
        public string Level_B { get => (string)GetValue(Level_BProperty); set => SetValue(Level_BProperty, value, true, true); }
        public string Level_H { get => (string)GetValue(Level_HProperty); set => SetValue(Level_HProperty, value, true, true); }
        public string Level_Lacing { get => (string)GetValue(Level_LacingProperty); set => SetValue(Level_LacingProperty, value, true, true); }
        public string Level_Hooping { get => (string)GetValue(Level_HoopingProperty); set => SetValue(Level_HoopingProperty, value, true, true); }
        #endregion
        #endregion
        #region 信息属性（渲染）
        /// <summary>
        /// A null input is stored as InvalidElementId, so the getter does not return null because
        /// of this setter. The same holds for the five material properties below.
        /// </summary>
        public ElementId Material_Column { get => (ElementId)GetValue(Material_ColumnProperty); set => SetValue(Material_ColumnProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        public ElementId Material_Corner { get => (ElementId)GetValue(Material_CornerProperty); set => SetValue(Material_CornerProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        public ElementId Material_B { get => (ElementId)GetValue(Material_BProperty); set => SetValue(Material_BProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        public ElementId Material_H { get => (ElementId)GetValue(Material_HProperty); set => SetValue(Material_HProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        public ElementId Material_Hooping { get => (ElementId)GetValue(Material_HoopingProperty); set => SetValue(Material_HoopingProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        public ElementId Material_Lacing { get => (ElementId)GetValue(Material_LacingProperty); set => SetValue(Material_LacingProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        #region 箍筋

        /// <summary>
        /// The hooping bar diameter. Corner_DistanceToEdge adds half of it twice.
        /// </summary>
        public double Hooping_Diameter { get => (double)GetValue(Hooping_DiameterProperty); set => SetValue(Hooping_DiameterProperty, value, true, true); }
        #endregion
        #region 角筋
        public double Corner_Sleeve_OutSideDiameter { get => (double)GetValue(Corner_Sleeve_OutSideDiameterProperty); set => SetValue(Corner_Sleeve_OutSideDiameterProperty, value, true, true); }
        public double Corner_Sleeve_Height { get => (double)GetValue(Corner_Sleeve_HeightProperty); set => SetValue(Corner_Sleeve_HeightProperty, value, true, true); }
        public double Corner_Rebar_Height { get => (double)GetValue(Corner_Rebar_HeightProperty); set => SetValue(Corner_Rebar_HeightProperty, value, true, true); }
        public double Corner_Depth_L2 { get => (double)GetValue(Corner_Depth_L2Property); set => SetValue(Corner_Depth_L2Property, value, true, true); }
        public double Corner_Rebar_Diameter_Up { get => (double)GetValue(Corner_Rebar_Diameter_UpProperty); set => SetValue(Corner_Rebar_Diameter_UpProperty, value, true, true); }
        public double Corner_Rebar_Diameter_Down { get => (double)GetValue(Corner_Rebar_Diameter_DownProperty); set => SetValue(Corner_Rebar_Diameter_DownProperty, value, true, true); }
        public double Corner_Sleeve_OutLength { get => (double)GetValue(Corner_Sleeve_OutLengthProperty); set => SetValue(Corner_Sleeve_OutLengthProperty, value, true, true); }
        public double Corner_Sleeve_InputPosition_Bottom { get => (double)GetValue(Corner_Sleeve_InputPosition_BottomProperty); set => SetValue(Corner_Sleeve_InputPosition_BottomProperty, value, true, true); }
        public double Corner_Sleeve_InputPosition_Top { get => (double)GetValue(Corner_Sleeve_InputPosition_TopProperty); set => SetValue(Corner_Sleeve_InputPosition_TopProperty, value, true, true); }

        /// <summary>
        /// ((cover + d/2 + turn) × √2 - turn + d/2 + sleeve OD/2) / √2. Cover 30, hooping d 10,
        /// turn diameter 20 and sleeve OD 40 give (77.78 - 20 + 5 + 20) / 1.414 ≈ 58.54.
        /// </summary>
        public double Corner_DistanceToEdge { get => ((Thinkness_Maskant + Hooping_Diameter / 2 + Corner_Hooping_Sleeve_TurnDiameter) * Math.Pow(2, 0.5) - Corner_Hooping_Sleeve_TurnDiameter + Hooping_Diameter / 2 + Corner_Sleeve_OutSideDiameter / 2) / Math.Pow(2, 0.5); }
        /// <summary>
        /// Computed live from the other values. Unlike the stored Corner_Depth_L1_Calc, it leaves
        /// out BeamHeight and the pedestal.
        /// </summary>
        public double Corner_Depth_L1 { get => Corner_Rebar_Height - (ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2); }
        public double Corner_Depth_L1_Calc
        {
            get => (double)GetValue(Corner_Depth_L1_CalcProperty);
            // The writes below happen inside WantToModify and use SetValue with both flags false.
            set
            {
                WantToModify(() =>
                {
                    // Stores the input minus the pedestal thickness. Setting 630 with pedestal 20
                    // stores 610.
                    SetValue(Corner_Depth_L1_CalcProperty, value - Thinkness_Pedestal, false, false);
                    // Uses the unadjusted input plus the pedestal. Column 3000, sleeve 250, L2 20,
                    // beam 600, input 630 and pedestal 20 give 4020.
                    SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + value + Thinkness_Pedestal, false, false);
                    if (IsTopColumn == 1)
                    {
                        // For a top column the corner rebar height is rewritten without the
                        // pedestal: 4000 in the same example.
                        SetValue(Corner_Rebar_HeightProperty, ColumnHeight - Corner_Sleeve_Height + Corner_Depth_L2 + BeamHeight + value, false, false);
                        // The B-side bar follows the corner bar, shifted by the sleeve height and
                        // L2 differences. Corner 4000, corner sleeve 250, B sleeve 230 and both L2
                        // at 20 give 4020. The H side on the next line works the same way.
                        SetValue(B_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - B_Sleeve_Height) - (Corner_Depth_L2 - B_Depth_L2), false, false);
                        SetValue(H_Rebar_HeightProperty, Corner_Rebar_Height + (Corner_Sleeve_Height - H_Sleeve_Height) - (Corner_Depth_L2 - H_Depth_L2), false, false);
                    }
                });
            }
        }
        public double Corner_Hooping_HookLength { get => (double)GetValue(Corner_Hooping_HookLengthProperty); set => SetValue(Corner_Hooping_HookLengthProperty, value, true, true); }

        /// <summary>
        /// Corner hooping sleeve layout: a count, a bottom-visibility flag, a single-to-bottom
        /// distance, the distance from the first to the bottom, gaps 2To1 through 5To4, and a
        /// distance to the top.
        /// </summary>
        public int Corner_Hooping_Sleeve_Count { get => (int)GetValue(Corner_Hooping_Sleeve_CountProperty); set => SetValue(Corner_Hooping_Sleeve_CountProperty, value, true, true); }
        public int Corner_Hooping_IsBottomVisible { get => (int)GetValue(Corner_Hooping_IsBottomVisibleProperty); set => SetValue(Corner_Hooping_IsBottomVisibleProperty, value, true, true); }
        public double Corner_Hooping_Sleeve_Distance_SingleToBottom { get => (double)GetValue(Corner_Hooping_Sleeve_Distance_SingleToBottomProperty); set => SetValue(Corner_Hooping_Sleeve_Distance_SingleToBottomProperty, value, true, true); }
        public double Corner_Hooping_Sleeve_Distance_1ToBottom { get => (double)GetValue(Corner_Hooping_Sleeve_Distance_1ToBottomProperty); set => SetValue(Corner_Hooping_Sleeve_Distance_1ToBottomProperty, value, true, true); }
        public double Corner_Hooping_Sleeve_Distance_2To1 { get => (double)GetValue(Corner_Hooping_Sleeve_Distance_2To1Property); set => SetValue(Corner_Hooping_Sleeve_Distance_2To1Property, value, true, true); }
        public double Corner_Hooping_Sleeve_Distance_3To2 { get => (double)GetValue(Corner_Hooping_Sleeve_Distance_3To2Property); set => SetValue(Corner_Hooping_Sleeve_Distance_3To2Property, value, true, true); }
        public double Corner_Hooping_Sleeve_Distance_4To3 { get => (double)GetValue(Corner_Hooping_Sleeve_Distance_4To3Property); set => SetValue(Corner_Hooping_Sleeve_Distance_4To3Property, value, true, true); }
        public double Corner_Hooping_Sleeve_Distance_5To4 { get => (double)GetValue(Corner_Hooping_Sleeve_Distance_5To4Property); set => SetValue(Corner_Hooping_Sleeve_Distance_5To4Property, value, true, true); }
        public double Corner_Hooping_Sleeve_Distance_ToTop { get => (double)GetValue(Corner_Hooping_Sleeve_Distance_ToTopProperty); set => SetValue(Corner_Hooping_Sleeve_Distance_ToTopProperty, value, true, true); }
        #endregion
        #endregion
        #endregion
    }

}
