/*
 * Holds the parameters of a beam family symbol. Most properties are typed views over registered
 * property values read and written through the base GetValue and SetValue, while the XmlIgnore
 * ones are computed from those values or kept in plain fields. Derived geometry runs through
 * Hooping_Distance_Bottom, which feeds Hooping_Height, Hooping_Width and the first-row offsets of
 * bottom and lumbar bars. Edits that spread over many bars run inside one WantToModify action and
 * then raise change notifications so bound views re-read the summaries. These edits are the YG1
 * right hook-length mode and the global bottom and lumbar diameters. The summary getters reduce
 * per-bar values to one shared value, or to an empty string, a multi-value string or NaN when the
 * bars have none or disagree.
 */
namespace BeePC_Model.ParamModel
{
    using BeePC_Model.ParamModel.Base;
    using BeePC_Model.ParamModel.Interface;
    using BeePC_ResourceLibrary.CommonLibrary;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;

    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam, IBeePCHost, IBeam_Host
    {
        #region YG1
        /// <summary>
        /// Reduces the right-end hook-length mode of the selected YG1 bars to one display string,
        /// and on set pushes a single mode back onto those bars. Only bars whose selected right
        /// anchorage is Hook90, Hook90Down or Hook135 take part. Bars with any other anchorage
        /// neither affect the summary nor get changed.
        /// </summary>
        public string Selected_YG1Rebars_HookLengthMode_Right
        {
            get
            {
                // Collects each distinct HookLengthModeString among the hooked right ends. The
                // Contains check keeps duplicates out, so three bars all in one mode yield a
                // one-element list.
                List<string> src = new List<string>();
                // ToList builds a list from Selected_YG1Rebars so that List.ForEach can be used;
                // the bars themselves are the same objects, so the writes in the setter reach
                // them.
                Enumerable.ToList<IBeamRebar_Bottom_Lumbar>(this.Selected_YG1Rebars).ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                    if (((rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90) || (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)) || (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135))
                    {
                        if (!src.Contains(rebar.Right_AnchorageTypeSetting.HookLengthModeString))
                        {
                            src.Add(rebar.Right_AnchorageTypeSetting.HookLengthModeString);
                        }
                    }
                });
                // No selected bar has a hooked right end, which includes having no selected bars
                // at all, so there is no mode to show and an empty string is returned.
                if (src.Count == 0)
                {
                    return "";
                }
                // Several distinct modes were found. If "自定义" is among them the result is "<多种>";
                // otherwise the fixed string "规则" is returned. For example, modes {"规则", "自定义"}
                // give "<多种>".
                if (src.Count > 1)
                {
                    if (src.Contains("自定义"))
                    {
                        return "<多种>";
                    }
                    return "规则";
                }
                // Exactly one distinct mode was found, and it is returned as it stands.
                return Enumerable.First<string>(src);
            }
            set
            {
                // A null assignment is dropped without any notification or WantToModify call.
                if (value != null)
                {
                    // The whole edit runs as one WantToModify action. The notifications at its end
                    // are raised even when the "<多种>" branch changed nothing, so a view bound to
                    // this property re-reads the unchanged summary.
                    this.WantToModify(delegate {
                        // The multi-value string cannot be applied to bars, so the user is asked
                        // to choose one mode and no bar is touched.
                        if (value == "<多种>")
                        {
                            BeePCMessageBox.Show("请选择确定的一种弯勾平直段长度");
                        }
                        else
                        {
                            // The same hook-type filter as the getter applies, so a bar skipped by
                            // the summary is also skipped here.
                            Enumerable.ToList<IBeamRebar_Bottom_Lumbar>(this.Selected_YG1Rebars).ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                                if (((rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90) || (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)) || (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135))
                                {
                                    int hookLengthMode;
                                    // Maps the string to a mode: "自定义" becomes 1, and every other
                                    // string, including "规则" and an empty string, becomes 0. The
                                    // same value goes to every hooked right end, whatever mode
                                    // each bar had before.
                                    if (value == "自定义")
                                    {
                                        hookLengthMode = 1;
                                    }
                                    else
                                    {
                                        hookLengthMode = 0;
                                    }
                                    rebar.Right_AnchorageTypeSetting.HookLengthMode = hookLengthMode;
                                    // The right end is relinked through LinkSet_Right, and it is
                                    // mirrored across the beam only when symmetry is on (value 1).
                                    rebar.LinkSet_Right();
                                    if (this.IsRebar_YG1_Symmetry == 1)
                                    {
                                        rebar.LinkSetSymmetry();
                                    }
                                }
                            });
                        }
                        // Re-announces this summary after the bars changed. The left summary is
                        // re-announced only under the same symmetry condition that ran
                        // LinkSetSymmetry.
                        base.OnPropertyChanged("Selected_YG1Rebars_HookLengthMode_Right");
                        if (this.IsRebar_YG1_Symmetry == 1)
                        {
                            base.OnPropertyChanged("Selected_YG1Rebars_HookLengthMode_Left");
                        }
                        // The flags (true, false, false) still pass the any-flag test in
                        // OnPropertyChanged_BeamRebar_Global, so both row lists are re-announced
                        // along with the five Global names.
                        this.OnPropertyChanged_BeamRebar_Global(true, false, false);
                    });
                }
            }
        }

        /// <summary>
        /// Raises change notifications for the Selected_* anchorage summaries, one block per bar
        /// group. Each true flag adds 14 names: type names, out-length modes, hook-length need,
        /// hook lengths and hook-length mode, in list and single form, left and right. The defaults
        /// raise all three groups. The names are plain strings, so renaming a property also needs
        /// the matching string changed here for that property to keep being announced.
        /// </summary>
        public void OnPropertyChanged_BeamRebar_Selected(bool isBottom = true, bool isLumbar = true, bool isYG1 = true)
        {
            if (isBottom)
            {
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageTypeNames_Left");
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageTypeNames_Right");
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageTypeName_Left");
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageTypeName_Right");
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageOutLengthModes_Left");
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageOutLengthModes_Right");
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageOutLengthMode_Left");
                base.OnPropertyChanged("Selected_BottomRebars_AnchorageOutLengthMode_Right");
                base.OnPropertyChanged("Selected_BottomRebars_IsNeedSetHookLength_Left");
                base.OnPropertyChanged("Selected_BottomRebars_IsNeedSetHookLength_Right");
                base.OnPropertyChanged("Selected_BottomRebars_HookLengths_Left");
                base.OnPropertyChanged("Selected_BottomRebars_HookLengths_Right");
                base.OnPropertyChanged("Selected_BottomRebars_HookLengthMode_Left");
                base.OnPropertyChanged("Selected_BottomRebars_HookLengthMode_Right");
            }
            if (isLumbar)
            {
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageTypeNames_Left");
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageTypeNames_Right");
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageTypeName_Left");
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageTypeName_Right");
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageOutLengthModes_Left");
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageOutLengthModes_Right");
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageOutLengthMode_Left");
                base.OnPropertyChanged("Selected_LumbarRebars_AnchorageOutLengthMode_Right");
                base.OnPropertyChanged("Selected_LumbarRebars_IsNeedSetHookLength_Left");
                base.OnPropertyChanged("Selected_LumbarRebars_IsNeedSetHookLength_Right");
                base.OnPropertyChanged("Selected_LumbarRebars_HookLengths_Left");
                base.OnPropertyChanged("Selected_LumbarRebars_HookLengths_Right");
                base.OnPropertyChanged("Selected_LumbarRebars_HookLengthMode_Left");
                base.OnPropertyChanged("Selected_LumbarRebars_HookLengthMode_Right");
            }
            if (isYG1)
            {
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageTypeNames_Left");
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageTypeNames_Right");
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageTypeName_Left");
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageTypeName_Right");
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageOutLengthModes_Left");
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageOutLengthModes_Right");
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageOutLengthMode_Left");
                base.OnPropertyChanged("Selected_YG1Rebars_AnchorageOutLengthMode_Right");
                base.OnPropertyChanged("Selected_YG1Rebars_IsNeedSetHookLength_Left");
                base.OnPropertyChanged("Selected_YG1Rebars_IsNeedSetHookLength_Right");
                base.OnPropertyChanged("Selected_YG1Rebars_HookLengths_Left");
                base.OnPropertyChanged("Selected_YG1Rebars_HookLengths_Right");
                base.OnPropertyChanged("Selected_YG1Rebars_HookLengthMode_Left");
                base.OnPropertyChanged("Selected_YG1Rebars_HookLengthMode_Right");
            }
        }

        /// <summary>
        /// Raises change notifications for the Global_* anchorage properties of all bottom bars.
        /// The flags name the dialog grids that must re-read the bars (detail bar, both, figure);
        /// those grids are bound to Rebar_Bottom_Rows and Rebar_Lumbar_Rows, so any requested grid
        /// refresh re-announces both row lists.
        /// </summary>
        public void OnPropertyChanged_BeamRebar_Global(bool isNeedUpdateUI_byDataGridInDetailBar = true, bool isNeedUpdateUI_byDataGridInBoth = true, bool isNeedUpdateUI_byDataGridInFigure = true)
        {
            // These five Global names are raised on every call, whatever the flags are.
            base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageTypeNames_Left));
            base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageTypeNames_Right));
            base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageTypeName_Left));
            base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageTypeName_Right));
            base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthModes_Left));
            // Any one true flag is enough. Only a call with all three flags false skips the two
            // row-list notifications.
            if (isNeedUpdateUI_byDataGridInDetailBar || isNeedUpdateUI_byDataGridInBoth || isNeedUpdateUI_byDataGridInFigure)
            {
                base.OnPropertyChanged(nameof(Rebar_Bottom_Rows));
                base.OnPropertyChanged(nameof(Rebar_Lumbar_Rows));
            }
        }

        #endregion

        #region 全局直径

        /// <summary>
        /// 底筋统一直径(不一致时为NaN)
        /// </summary>
        [XmlIgnore]
        public double Rebar_Bottom_Diameter_Global
        {
            // Gathers the distinct diameters of the bottom bars, treating two values as equal when
            // IsAlmostEqualTo holds within 0.00328. One distinct value is returned as is, while
            // none or several give NaN. For example, bars of 20, 20 and 25 leave two entries and
            // so give NaN, and no rows at all also give NaN.
            get
            {
                List<double> diameters = new List<double>();
                // The loop bounds come from Rebar_Bottom_RowCount and each row's
                // Rebar_Bottom_Row_ColumnCount, not from the collection sizes. Those counts must
                // not exceed the rows and bars actually present in Rebar_Bottom_Rows, or the
                // indexers fail.
                for (int i = 0; i < this.Rebar_Bottom_RowCount; i++)
                {
                    for (int j = 0; j < this.Rebar_Bottom_Rows[i].Rebar_Bottom_Row_ColumnCount; j++)
                    {
                        double diameter = this.Rebar_Bottom_Rows[i].Reber_Bottoms[j].Diameter;
                        // Each diameter is compared against every value collected so far. In a
                        // cluster of near-equal diameters, the first one met is the one kept and
                        // later returned.
                        if (!diameters.Any(p => CommonExpand.IsAlmostEqualTo(p, diameter, 0.00328)))
                        {
                            diameters.Add(diameter);
                        }
                    }
                }
                if (diameters.Count == 1)
                {
                    return diameters.First();
                }
                return double.NaN;
            }
            set
            {
                // NaN, the value the getter reports for mixed diameters, is ignored. Writing the
                // displayed mixed state back therefore leaves every bar as it is.
                if (!double.IsNaN(value))
                {
                    this.LinkSetDiameter_Rebar_Bottom(value);
                }
            }
        }

        /// <summary>
        /// Applies one diameter to every bar in every bottom row within a single WantToModify
        /// action, then has each bar recompute its spacing and out length from the new diameter.
        /// Unlike the getter, it walks the full collections rather than the stored counts.
        /// </summary>
        private void LinkSetDiameter_Rebar_Bottom(double value)
        {
            this.WantToModify(delegate {
                // The global diameter notification is raised at the start of the action, before
                // any bar's diameter is written.
                base.OnPropertyChanged("Rebar_Bottom_Diameter_Global");
                foreach (RebarBottomRowEnt row in this.Rebar_Bottom_Rows)
                {
                    foreach (RebarBottomEnt rebar in row.Reber_Bottoms)
                    {
                        // SetValue is called here with both trailing flags false, unlike the true,
                        // true used by the plain property setters in this file. The per-bar
                        // follow-up calls come straight after it.
                        rebar.SetValue(rebar.DiameterProperty, value, false, false);
                        // For each bar, the spacing is relinked before its out length is
                        // recomputed. Only bottom bars have this spacing step;
                        // LinkSetDiameter_Rebar_Lumbar has none.
                        this.LinkSetRebar_Bottoms_Distance(rebar);
                        rebar.LinkSetOutLength_ByDiameter();
                    }
                }
            });
        }

        /// <summary>
        /// 腰筋统一直径(不一致时为NaN)
        /// </summary>
        [XmlIgnore]
        public double Rebar_Lumbar_Diameter_Global
        {
            // Uses the same reduction as Rebar_Bottom_Diameter_Global with the same 0.00328
            // tolerance. The outer bound is Rebar_Lumbar_RowCount, but the inner bound is each
            // row's actual Reber_Lumbars count. A single distinct diameter is returned; none or
            // several give NaN.
            get
            {
                List<double> diameters = new List<double>();
                for (int i = 0; i < this.Rebar_Lumbar_RowCount; i++)
                {
                    for (int j = 0; j < this.Rebar_Lumbar_Rows[i].Reber_Lumbars.Count; j++)
                    {
                        double diameter = this.Rebar_Lumbar_Rows[i].Reber_Lumbars[j].Diameter;
                        if (!diameters.Any(p => CommonExpand.IsAlmostEqualTo(p, diameter, 0.00328)))
                        {
                            diameters.Add(diameter);
                        }
                    }
                }
                if (diameters.Count == 1)
                {
                    return diameters.First();
                }
                return double.NaN;
            }
            set
            {
                // NaN writes are ignored, as for the bottom bars, so the mixed state cannot be
                // pushed onto the lumbar bars.
                if (!double.IsNaN(value))
                {
                    this.LinkSetDiameter_Rebar_Lumbar(value);
                }
            }
        }

        /// <summary>
        /// Writes one diameter to every lumbar bar in all rows and recomputes each bar's out
        /// length, within one WantToModify action. The global notification is raised before the
        /// loop, and no spacing step follows each write.
        /// </summary>
        private void LinkSetDiameter_Rebar_Lumbar(double value)
        {
            this.WantToModify(delegate {
                base.OnPropertyChanged("Rebar_Lumbar_Diameter_Global");
                foreach (RebarLumbarRowEnt row in this.Rebar_Lumbar_Rows)
                {
                    foreach (RebarLumbarEnt rebar in row.Reber_Lumbars)
                    {
                        rebar.SetValue(rebar.DiameterProperty, value, false, false);
                        rebar.LinkSetOutLength_ByDiameter();
                    }
                }
            });
        }

        #endregion

        #region 梁属性

        #region 梁属性

        /// <summary>
        /// 梁类型
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int BeamType
        {
            get
            {
                // The stored object is cast to int, so BeamTypeProperty must hold an int. The
                // setter writes through SetValue with both flags true, the pattern most
                // XmlArrayItem properties in this file follow.
                return (int)base.GetValue(BeamTypeProperty);
            }
            set
            {
                base.SetValue(BeamTypeProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Width
        {
            get
            {
                return (double)base.GetValue(WidthProperty);
            }
            set
            {
                base.SetValue(WidthProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 长度(边到边长度:=两边柱子内皮之间长度)
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Length
        {
            get
            {
                // Length is added to LeftAside and RightAside to form the third factor of Weight.
                return (double)base.GetValue(LengthProperty);
            }
            set
            {
                base.SetValue(LengthProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 高度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Height
        {
            get
            {
                // Height feeds Hooping_Height. Reduced by FloorThickness and ModifyHeight, it also
                // forms the second factor of Weight.
                return (double)base.GetValue(HeightProperty);
            }
            set
            {
                base.SetValue(HeightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 左悬挑
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double LeftAside
        {
            get
            {
                return (double)base.GetValue(LeftAsideProperty);
            }
            set
            {
                base.SetValue(LeftAsideProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 右悬挑
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double RightAside
        {
            get
            {
                return (double)base.GetValue(RightAsideProperty);
            }
            set
            {
                base.SetValue(RightAsideProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 楼板厚度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double FloorThickness
        {
            get
            {
                // Subtracted from Height, together with ModifyHeight, in the Weight formula.
                return (double)base.GetValue(FloorThicknessProperty);
            }
            set
            {
                base.SetValue(FloorThicknessProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 修改高度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double ModifyHeight
        {
            get
            {
                return (double)base.GetValue(ModifyHeightProperty);
            }
            set
            {
                base.SetValue(ModifyHeightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 抗扭类型
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int TorsionType
        {
            get
            {
                return (int)base.GetValue(TorsionTypeProperty);
            }
            set
            {
                base.SetValue(TorsionTypeProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 抗扭筋类型字符串
        /// </summary>
        [XmlIgnore]
        public string TorsionTypeName
        {
            get
            {
                // TorsionType is used as an index into TorsionTypeNames, so it must be a valid
                // position in that list when this getter runs.
                return TorsionTypeNames[this.TorsionType];
            }
            set
            {
                // The name's position in TorsionTypeNames becomes TorsionType. IndexOf yields -1
                // for a name not in the list, and that value is stored as it is.
                TorsionType = TorsionTypeNames.IndexOf(value);
            }
        }
        /// <summary>
        /// 混凝土强度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public string ConcreteStrength
        {
            get
            {
                return (string)base.GetValue(ConcreteStrengthProperty);
            }
            set
            {
                base.SetValue(ConcreteStrengthProperty, value, true, true); //string
            }
        }
        /// <summary>
        /// 重量kg
        /// </summary>
        [XmlIgnore]
        public double Weight
        {
            get
            {
                // 2.5 is the 容重 used when the document has no path name or when any step of the
                // lookup below fails.
                double 容重 = 2.5;
                // The lookup is only attempted when the document reached through Fs has a
                // non-empty PathName.
                if (!string.IsNullOrEmpty(this.Fs.Document.PathName))
                {
                    try
                    {
                        // The service assembly is loaded from RelatePathManager.CurrentDllPath on
                        // every read of Weight. DBFactoryService is then created through
                        // reflection with the document as its single constructor argument.
                        string path = Path.Combine(RelatePathManager.CurrentDllPath,@"BeePC_Service.dll");
                        Assembly assembly = Assembly.LoadFrom(path);
                        object obj_DBFactoryService = assembly.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[]
                        {
                        this.Fs.Document
                        }, null, null);
                        // The IProjectSet property of the service is read through its getter, and
                        // GetProjectInfo is then called on that object with the key "容重".
                        object obj_IProjectSet = obj_DBFactoryService.GetType().GetProperty("IProjectSet").GetGetMethod().Invoke(obj_DBFactoryService, null);
                        // The result is parsed as a double. A missing assembly, type or member, a
                        // null or non-string result, or an unparsable string all end in the empty
                        // catch, which leaves 容重 at 2.5.
                        容重 = double.Parse(obj_IProjectSet.GetType().GetMethod("GetProjectInfo").Invoke(obj_IProjectSet,new object[] { "容重"}) as string);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Each dimension is divided by 1000 and the product is rounded to three decimals.
                // For example, Width 300, Height 600, FloorThickness 120, ModifyHeight 0, Length
                // 6000, no overhangs and 容重 2.5 give 0.3 × 0.48 × 6 × 2.5 = 2.16.
                return Math.Round(this.Width / 1000.0 * (this.Height - this.FloorThickness - this.ModifyHeight) / 1000.0 * (this.Length + this.LeftAside + this.RightAside) / 1000.0 * 容重, 3);
            }
        }

        #endregion

        #region 箍筋配制

        /// <summary>
        /// 自左柱皮箍筋距离
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_DistanceToLeft
        {
            get
            {
                // Also the starting offset that Hooping_Encryption_Distance_Left_Actual subtracts
                // before rounding and adds back afterwards.
                return (double)base.GetValue(Hooping_DistanceToLeftProperty);
            }
            set
            {
                base.SetValue(Hooping_DistanceToLeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 自右柱皮箍筋距离
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_DistanceToRight
        {
            get
            {
                return (double)base.GetValue(Hooping_DistanceToRightProperty);
            }
            set
            {
                base.SetValue(Hooping_DistanceToRightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋加密长度左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Encryption_Length_Left
        {
            get
            {
                return (double)base.GetValue(Hooping_Encryption_Length_LeftProperty);
            }
            set
            {
                base.SetValue(Hooping_Encryption_Length_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋加密间距左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Encryption_Distance_Left
        {
            get
            {
                // Used in half steps by Hooping_Encryption_Distance_Left_Actual and exposed halved
                // through Hooping_Encryption_Distance_Left_Half.
                return (double)base.GetValue(Hooping_Encryption_Distance_LeftProperty);
            }
            set
            {
                base.SetValue(Hooping_Encryption_Distance_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋加密长度右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Encryption_Length_Right
        {
            get
            {
                return (double)base.GetValue(Hooping_Encryption_Length_RightProperty);
            }
            set
            {
                base.SetValue(Hooping_Encryption_Length_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋加密间距右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Encryption_Distance_Right
        {
            get
            {
                return (double)base.GetValue(Hooping_Encryption_Distance_RightProperty);
            }
            set
            {
                base.SetValue(Hooping_Encryption_Distance_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋非加密间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Encryption_Distance_Un
        {
            get
            {
                return (double)base.GetValue(Hooping_Encryption_Distance_UnProperty);
            }
            set
            {
                base.SetValue(Hooping_Encryption_Distance_UnProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋间距(布置范围内的箍筋间距)
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Distance
        {
            get
            {
                return (double)base.GetValue(Hooping_DistanceProperty);
            }
            set
            {
                base.SetValue(Hooping_DistanceProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋标号
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public string Hooping_Level
        {
            get
            {
                return (string)base.GetValue(Hooping_LevelProperty);
            }
            set
            {
                base.SetValue(Hooping_LevelProperty, value, true, true); //string
            }
        }
        /// <summary>
        /// 箍筋直径
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Diameter
        {
            get
            {
                // Enters Hooping_Distance_Bottom at half its value and the first-row offsets again
                // at half. A change of 2 therefore moves Rebar_Bottom_Distance_Row0ToBottom by 2.
                return (double)base.GetValue(Hooping_DiameterProperty);
            }
            set
            {
                base.SetValue(Hooping_DiameterProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋长度高
        /// </summary>
        [XmlIgnore]
        public double Hooping_Height
        {
            get
            {
                // Takes Hooping_Distance_Bottom off both top and bottom. For example, Height 600,
                // Hooping_Diameter 8 and MaskantThinkness 20 give 600 − 2 × 24 = 552.
                return this.Height - this.Hooping_Distance_Bottom * 2.0;
            }
        }
        /// <summary>
        /// 箍筋长度宽
        /// </summary>
        [XmlIgnore]
        public double Hooping_Width
        {
            get
            {
                // Takes the same offset off both sides. With Width 300 and the values above, the
                // result is 300 − 48 = 252.
                return this.Width - this.Hooping_Distance_Bottom * 2.0;
            }
        }
        /// <summary>
        /// 箍筋加密间距实际左
        /// </summary>
        [XmlIgnore]
        public double Hooping_Encryption_Distance_Left_Actual
        {
            get
            {
                // Rounds the left encryption length, measured from Hooping_DistanceToLeft, up to a
                // whole number of half-spacing steps. For example, a length of 920 with a distance
                // of 50 and a spacing of 100 gives (920 − 50) / 50 = 17.4, then ceiling 18, then
                // 18 × 50 + 50 = 950. A length of 900 is already aligned and stays 900.
                return (int)Math.Ceiling((this.Hooping_Encryption_Length_Left - this.Hooping_DistanceToLeft) / (this.Hooping_Encryption_Distance_Left / 2.0)) * (this.Hooping_Encryption_Distance_Left / 2.0) + this.Hooping_DistanceToLeft;
            }
        }
        /// <summary>
        /// 箍筋加密间距实际右
        /// </summary>
        [XmlIgnore]
        public double Hooping_Encryption_Distance_Right_Actual
        {
            get
            {
                // Applies the same rounding on the right, using Hooping_Encryption_Length_Right,
                // Hooping_DistanceToRight and half of Hooping_Encryption_Distance_Right.
                return (int)Math.Ceiling((this.Hooping_Encryption_Length_Right - this.Hooping_DistanceToRight) / (this.Hooping_Encryption_Distance_Right / 2.0)) * (this.Hooping_Encryption_Distance_Right / 2.0) + this.Hooping_DistanceToRight;
            }
        }
        /// <summary>
        /// 保护层厚度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double MaskantThinkness
        {
            get
            {
                // Added to half of Hooping_Diameter in Hooping_Distance_Bottom, so changing it
                // shifts the hooping size and every first-row offset built on that value.
                return (double)base.GetValue(MaskantThinknessProperty);
            }
            set
            {
                base.SetValue(MaskantThinknessProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 箍筋加密方式
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int Hooping_Encryption_Type
        {
            get
            {
                return (int)base.GetValue(Hooping_Encryption_TypeProperty);
            }
            set
            {
                base.SetValue(Hooping_Encryption_TypeProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 箍筋支数(第二~第五肢)
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int Hooping_Branch_Count
        {
            get
            {
                return (int)base.GetValue(Hooping_Branch_CountProperty);
            }
            set
            {
                base.SetValue(Hooping_Branch_CountProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 第三肢方向(第三肢方向)
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int Hooping_Branch3_Direction
        {
            get
            {
                return (int)base.GetValue(Hooping_Branch3_DirectionProperty);
            }
            set
            {
                base.SetValue(Hooping_Branch3_DirectionProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 箍筋支数加密(第二~第五肢)
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int Hooping_Encryption_Branch_Type
        {
            get
            {
                return (int)base.GetValue(Hooping_Encryption_Branch_TypeProperty);
            }
            set
            {
                base.SetValue(Hooping_Encryption_Branch_TypeProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 箍筋支数非加密(第二~第五肢)
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int Hooping_UnEncryption_Branch_Type
        {
            get
            {
                return (int)base.GetValue(Hooping_UnEncryption_Branch_TypeProperty);
            }
            set
            {
                base.SetValue(Hooping_UnEncryption_Branch_TypeProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 第二五肢长度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Branch_Length
        {
            get
            {
                return (double)base.GetValue(Hooping_Branch_LengthProperty);
            }
            set
            {
                base.SetValue(Hooping_Branch_LengthProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 第三肢与侧面间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Branch_Distance3
        {
            get
            {
                return (double)base.GetValue(Hooping_Branch_Distance3Property);
            }
            set
            {
                base.SetValue(Hooping_Branch_Distance3Property, value, true, true); //double
            }
        }
        /// <summary>
        /// 左第四肢距侧间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Branch_Distance4_Left
        {
            get
            {
                return (double)base.GetValue(Hooping_Branch_Distance4_LeftProperty);
            }
            set
            {
                base.SetValue(Hooping_Branch_Distance4_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 右第四肢距侧间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hooping_Branch_Distance4_Right
        {
            get
            {
                return (double)base.GetValue(Hooping_Branch_Distance4_RightProperty);
            }
            set
            {
                base.SetValue(Hooping_Branch_Distance4_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 内箍2N长度类型(第四肢)
        /// </summary>
        [XmlIgnore]
        public int Hooping_Branch_LengthType
        {
            get
            {
                // Unlike the registered properties above, this value lives in the
                // hooping_Branch_LengthType field. Each set reports it through OnParamChanged with
                // a property registered under the same name, typed int and with no default.
                return this.hooping_Branch_LengthType;
            }
            set
            {
                hooping_Branch_LengthType = value;
                OnParamChanged(RevitParamProperty.Register("Hooping_Branch_LengthType", typeof(int), null), value, false);
            }
        }
        /// <summary>
        /// 内箍2N长度类型修改情况列表(第四肢)
        /// </summary>
        [XmlIgnore]
        public List<string> Hooping_Branch_LengthTypes
        {
            get
            {
                // A new two-item list is built on every read, so changes made to a returned list
                // are gone on the next read.
                return new List<string>
                {
                    "135度5d",
                    "135度max(10d,75)"
                };
            }
        }
        /// <summary>
        /// 钢筋间距_箍筋箍筋到底部间距(也可以用到侧面)
        /// </summary>
        [XmlIgnore]
        public double Hooping_Distance_Bottom
        {
            get
            {
                // Half of Hooping_Diameter plus MaskantThinkness; for example, 8 and 20 give 24.
                // Hooping_Height, Hooping_Width and both first-row offsets start from this value.
                return this.Hooping_Diameter / 2.0 + this.MaskantThinkness;
            }
        }
        /// <summary>
        /// 空模型展示使用的Half
        /// </summary>
        [XmlIgnore]
        public double Hooping_Encryption_Distance_Left_Half
        {
            get
            {
                // Half of the stored left encryption spacing. Writing 50 stores 100, so the value
                // round-trips through the setter exactly.
                return this.Hooping_Encryption_Distance_Left / 2.0;
            }
            set
            {
                this.Hooping_Encryption_Distance_Left = value * 2.0;
            }
        }
        /// <summary>
        /// 空模型展示使用的Half
        /// </summary>
        [XmlIgnore]
        public double Hooping_Encryption_Distance_Right_Half
        {
            get
            {
                // Same halving for the right spacing. A read after writing value v returns v
                // again.
                return this.Hooping_Encryption_Distance_Right / 2.0;
            }
            set
            {
                this.Hooping_Encryption_Distance_Right = value * 2.0;
            }
        }

        #endregion

        #region 底筋配制

        /// <summary>
        /// 底筋标号
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public string Rebar_Bottom_Level
        {
            get
            {
                return (string)base.GetValue(Rebar_Bottom_LevelProperty);
            }
            set
            {
                base.SetValue(Rebar_Bottom_LevelProperty, value, true, true); //string
            }
        }
        /// <summary>
        /// 底筋排数
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int Rebar_Bottom_RowCount
        {
            get
            {
                // Also the outer loop bound of Rebar_Bottom_Diameter_Global, so it must not exceed
                // the number of rows in Rebar_Bottom_Rows.
                return (int)base.GetValue(Rebar_Bottom_RowCountProperty);
            }
            set
            {
                base.SetValue(Rebar_Bottom_RowCountProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 底筋排距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Rebar_Bottom_RowDistance
        {
            get
            {
                return (double)base.GetValue(Rebar_Bottom_RowDistanceProperty);
            }
            set
            {
                base.SetValue(Rebar_Bottom_RowDistanceProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 第1排底筋到底部的距离
        /// </summary>
        [XmlIgnore]
        public double Rebar_Bottom_Distance_Row0ToBottom
        {
            get
            {
                // Needs row 0 to exist and to hold at least one bar, or the indexer or First
                // throws. For example, Hooping_Distance_Bottom 24, Hooping_Diameter 8 and a first
                // bar of 20 give 24 + 4 + 10 = 38.
                return this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2.0 + Enumerable.First<RebarBottomEnt>(this.Rebar_Bottom_Rows[0].Reber_Bottoms).Diameter / 2.0;
            }
        }

        #endregion

        #region 腰筋配制

        /// <summary>
        /// 腰筋标号
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public string Rebar_Lumbar_Level
        {
            get
            {
                return (string)base.GetValue(Rebar_Lumbar_LevelProperty);
            }
            set
            {
                base.SetValue(Rebar_Lumbar_LevelProperty, value, true, true); //string
            }
        }
        /// <summary>
        /// 腰筋排数
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int Rebar_Lumbar_RowCount
        {
            get
            {
                // The outer loop bound of Rebar_Lumbar_Diameter_Global, so it must not exceed the
                // number of rows in Rebar_Lumbar_Rows.
                return (int)base.GetValue(Rebar_Lumbar_RowCountProperty);
            }
            set
            {
                base.SetValue(Rebar_Lumbar_RowCountProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 第1排腰筋到顶部的间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Rebar_Lumbar_Distance_Row0ToTop
        {
            get
            {
                return (double)base.GetValue(Rebar_Lumbar_Distance_Row0ToTopProperty);
            }
            set
            {
                base.SetValue(Rebar_Lumbar_Distance_Row0ToTopProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 第2排腰筋相对第1排腰筋的间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Rebar_Lumbar_Distance_Row1To0
        {
            get
            {
                return (double)base.GetValue(Rebar_Lumbar_Distance_Row1To0Property);
            }
            set
            {
                base.SetValue(Rebar_Lumbar_Distance_Row1To0Property, value, true, true); //double
            }
        }
        /// <summary>
        /// 第3排腰筋相对第2排腰筋的间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Rebar_Lumbar_Distance_Row2To1
        {
            get
            {
                return (double)base.GetValue(Rebar_Lumbar_Distance_Row2To1Property);
            }
            set
            {
                base.SetValue(Rebar_Lumbar_Distance_Row2To1Property, value, true, true); //double
            }
        }
        /// <summary>
        /// 第4排腰筋相对第3排腰筋的间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Rebar_Lumbar_Distance_Row3To2
        {
            get
            {
                return (double)base.GetValue(Rebar_Lumbar_Distance_Row3To2Property);
            }
            set
            {
                base.SetValue(Rebar_Lumbar_Distance_Row3To2Property, value, true, true); //double
            }
        }
        /// <summary>
        /// 第5排腰筋相对第4排腰筋的间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Rebar_Lumbar_Distance_Row4To3
        {
            get
            {
                return (double)base.GetValue(Rebar_Lumbar_Distance_Row4To3Property);
            }
            set
            {
                base.SetValue(Rebar_Lumbar_Distance_Row4To3Property, value, true, true); //double
            }
        }
        /// <summary>
        /// 第1排腰筋到侧面的距离
        /// </summary>
        [XmlIgnore]
        public double Rebar_Lumbar_Distance_Row0ToLeft
        {
            get
            {
                // Same build-up as the bottom offset, using the first lumbar bar of row 0, which
                // must exist. For example, 24, 8 and a 12 bar give 24 + 4 + 6 = 34.
                return this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2.0 + Enumerable.First<RebarLumbarEnt>(this.Rebar_Lumbar_Rows[0].Reber_Lumbars).Diameter / 2.0;
            }
        }

        #endregion

        #region 拉筋配制

        /// <summary>
        /// 拉筋直径
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Lacing_Diameter
        {
            get
            {
                return (double)base.GetValue(Lacing_DiameterProperty);
            }
            set
            {
                base.SetValue(Lacing_DiameterProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 拉筋标号
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public string Lacing_Level
        {
            get
            {
                return (string)base.GetValue(Lacing_LevelProperty);
            }
            set
            {
                base.SetValue(Lacing_LevelProperty, value, true, true); //string
            }
        }
        /// <summary>
        /// 拉筋钩间距
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Lacing_Length_HookLiner
        {
            get
            {
                return (double)base.GetValue(Lacing_Length_HookLinerProperty);
            }
            set
            {
                base.SetValue(Lacing_Length_HookLinerProperty, value, true, true); //double
            }
        }

        #endregion

        #region 键槽配制

        /// <summary>
        /// 键槽类型
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int KeySlot_Type
        {
            get
            {
                // Reports a shared type only when both ends agree. Left 2 and right 3 give 0, and
                // that result looks the same as both ends actually being 0.
                if (this.KeySlot_Type_Left != this.KeySlot_Type_Right)
                {
                    return 0;
                }
                else
                {
                    return this.KeySlot_Type_Left;
                }
            }
            set
            {
                // One assignment sets both ends. The left write passes both trailing flags false,
                // and only the right write passes true, true.
                base.SetValue(KeySlot_Type_LeftProperty, value, false, false);
                base.SetValue(KeySlot_Type_RightProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 键槽类型左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int KeySlot_Type_Left
        {
            get
            {
                // Read by KeySlot_Type together with KeySlot_Type_Right, so a change here alone
                // can make KeySlot_Type report 0.
                return (int)base.GetValue(KeySlot_Type_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_Type_LeftProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 键槽个数左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int KeySlot_Count_Left
        {
            get
            {
                return (int)base.GetValue(KeySlot_Count_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_Count_LeftProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 键槽底部距底面左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CD_Left
        {
            get
            {
                return (double)base.GetValue(KeySlot_CD_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_CD_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽顶部距底面左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CH_Left
        {
            get
            {
                return (double)base.GetValue(KeySlot_CH_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_CH_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽3\4点高左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CH_34_Left
        {
            get
            {
                return (double)base.GetValue(KeySlot_CH_34_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_CH_34_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽开始距柱皮距离左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CB1_Left
        {
            get
            {
                return (double)base.GetValue(KeySlot_CB1_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_CB1_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽间距左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CB2_Left
        {
            get
            {
                return (double)base.GetValue(KeySlot_CB2_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_CB2_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽深度左
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_Depth_Left
        {
            get
            {
                return (double)base.GetValue(KeySlot_Depth_LeftProperty);
            }
            set
            {
                base.SetValue(KeySlot_Depth_LeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽类型右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int KeySlot_Type_Right
        {
            get
            {
                // The other half of the comparison in KeySlot_Type, and also written by its
                // setter.
                return (int)base.GetValue(KeySlot_Type_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_Type_RightProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 键槽个数右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int KeySlot_Count_Right
        {
            get
            {
                return (int)base.GetValue(KeySlot_Count_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_Count_RightProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 键槽底部距底面右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CD_Right
        {
            get
            {
                return (double)base.GetValue(KeySlot_CD_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_CD_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽顶部距底面右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CH_Right
        {
            get
            {
                return (double)base.GetValue(KeySlot_CH_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_CH_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽3\4点高右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CH_34_Right
        {
            get
            {
                return (double)base.GetValue(KeySlot_CH_34_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_CH_34_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽开始距柱皮距离右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CB1_Right
        {
            get
            {
                return (double)base.GetValue(KeySlot_CB1_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_CB1_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽间距右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_CB2_Right
        {
            get
            {
                return (double)base.GetValue(KeySlot_CB2_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_CB2_RightProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 键槽深度右
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_Depth_Right
        {
            get
            {
                return (double)base.GetValue(KeySlot_Depth_RightProperty);
            }
            set
            {
                base.SetValue(KeySlot_Depth_RightProperty, value, true, true); //double
            }
        }

        /// <summary>
        /// 键槽: 是否使用自定义模式
        /// </summary>
        [XmlIgnore]
        public int KeySlot_IsUserDefine
        {
            get
            {
                // Kept in the keySlot_IsUserDefine field rather than a registered property. Each
                // set reports it through OnParamChanged with a freshly registered int property,
                // the same way as Hooping_Branch_LengthType. Being XmlIgnore, it is left out of
                // XML serialization.
                return this.keySlot_IsUserDefine;
            }
            set
            {
                this.keySlot_IsUserDefine = value;
                OnParamChanged(RevitParamProperty.Register("KeySlot_IsUserDefine", typeof(int), null), value, false);
            }
        }

        /// <summary>
        /// 顶部键槽: 是否需要
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public int KeySlot_IsNeed_Top
        {
            get
            {
                // An int flag stored like the other registered properties; its values are not
                // interpreted anywhere in this file.
                return (int)base.GetValue(KeySlot_IsNeed_TopProperty);
            }
            set
            {
                base.SetValue(KeySlot_IsNeed_TopProperty, value, true, true); //int
            }
        }
        /// <summary>
        /// 顶部键槽: 宽度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_Width_Top
        {
            get
            {
                return (double)base.GetValue(KeySlot_Width_TopProperty);
            }
            set
            {
                base.SetValue(KeySlot_Width_TopProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 顶部键槽: 高度
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_Height_Top
        {
            get
            {
                return (double)base.GetValue(KeySlot_Height_TopProperty);
            }
            set
            {
                base.SetValue(KeySlot_Height_TopProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 顶部键槽: 离侧面距离
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double KeySlot_Distance_Top
        {
            get
            {
                return (double)base.GetValue(KeySlot_Distance_TopProperty);
            }
            set
            {
                base.SetValue(KeySlot_Distance_TopProperty, value, true, true); //double
            }
        }
        #endregion

        #region 吊筋配制

        /// <summary>
        /// 左吊筋位置
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hoist_QrLeft
        {
            get
            {
                // A plain typed wrapper. The right position, Hoist_QrRight, is stored
                // independently, and no code here keeps the two positions in step.
                return (double)base.GetValue(Hoist_QrLeftProperty);
            }
            set
            {
                base.SetValue(Hoist_QrLeftProperty, value, true, true); //double
            }
        }
        /// <summary>
        /// 右吊筋位置
        /// </summary>
        [XmlArrayItem("DataRowView")]
        public double Hoist_QrRight
        {
            get
            {
                return (double)base.GetValue(Hoist_QrRightProperty);
            }
            set
            {
                base.SetValue(Hoist_QrRightProperty, value, true, true); //double
            }
        }
        #endregion

        #endregion

        #region 吊点相关参数

        /// <summary>
        /// Unlike its neighbours, this property carries no XML attribute, so XmlSerializer handles
        /// it as an ordinary public member. Its value still lives in HangingPoint_CountProperty and
        /// is written with both flags true.
        /// </summary>
        public int HangingPoint_Count
        {
            get
            {
                return (int)base.GetValue(HangingPoint_CountProperty);
            }
            set
            {
                base.SetValue(HangingPoint_CountProperty, value, true, true); //int
            }
        }

        #endregion

    }
}
