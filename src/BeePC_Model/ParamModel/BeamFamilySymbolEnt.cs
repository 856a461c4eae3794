/*
 * Wraps a Revit FamilySymbol for a beam as an editable parameter model, adding two grids of rebar
 * rows (bottom and lumbar), four flags kept in the type's extended data, and a type name built
 * from the beam's geometry plus a J-number suffix. Most lifecycle hooks here walk
 * Rebar_Bottom_Rows and then Rebar_Lumbar_Rows, visiting each row before the rebars inside it.
 * Reads, writes, defaults, history, paste and change checks therefore cover the whole grid in one
 * fixed order; several of these hooks call the base hook first. The Global_* properties flatten
 * the counted bottom rebars into one list and collapse their per-side anchorage settings into a
 * single value, showing "<多种>" when they disagree. Their setters push a chosen value to every
 * bottom rebar inside WantToModify and then raise change notifications so bound views re-read.
 * Lumbar row 0 is treated as the YG1 row, and the rows after it as the lumbar rebars.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam, IBeam_Host
    {
        /// <summary>
        /// 梁是否为集中标注
        /// </summary>
        private int isLumbarRule;

        /// <summary>
        /// 底筋是否为对称配筋
        /// </summary>
        private int isRebar_Bottom_Symmetry;

        /// <summary>
        /// 贯筋是否为对称配筋
        /// </summary>
        private int isRebar_YG1_Symmetry;

        /// <summary>
        /// 梁中间集中标注的筋是否为对称配筋
        /// </summary>
        private int isRebar_Lumbar_Symmetry;

        /// <summary>
        /// 伸出形式
        /// </summary>
        private AnchorageTypeEntCollection anchorageTypeEnts;

        /// <summary>
        /// 箍筋分支的长度方式
        /// </summary>
        private int hooping_Branch_LengthType;

        private IEnumerable<Autodesk.Revit.DB.NestedFamilyTypeReference> rings;

        /// <summary>
        /// 抗震等级数组:一级抗震，二级抗震，三级抗震，四级抗震，非抗震
        /// </summary>
        public List<string> AseismaticLevels { get; } = new List<string>() { "一级抗震", "二级抗震", "三级抗震", "四级抗震", "非抗震" };

        /// <summary>
        /// 选择的梁底筋
        /// </summary>
        public IEnumerable<IBeamRebar_Bottom_Lumbar> Selected_BottomRebars { get; private set; } = new List<IBeamRebar_Bottom_Lumbar>();

        /// <summary>
        /// 选择的中间集中标注筋
        /// </summary>
        public IEnumerable<IBeamRebar_Bottom_Lumbar> Selected_LumbarRebars { get; private set; } = new List<IBeamRebar_Bottom_Lumbar>();

        /// <summary>
        /// 选择的-YG1筋
        /// </summary>
        public IEnumerable<IBeamRebar_Bottom_Lumbar> Selected_YG1Rebars { get; private set; } = new List<IBeamRebar_Bottom_Lumbar>();

        /// <summary>
        /// “梁两侧配置侧面构造筋”的名称集合。［非受扭，受扭］
        /// </summary>
        public List<string> TorsionTypeNames { get; } = new List<string>() { "非受扭", "受扭" };

        #region 梁属性Getter&Setter

        /// <summary>
        /// 底筋各行
        /// </summary>
        public List<RebarBottomRowEnt> Rebar_Bottom_Rows { get; set; } = new List<RebarBottomRowEnt>();

        /// <summary>
        /// 中间集中标注筋各行
        /// </summary>
        public List<RebarLumbarRowEnt> Rebar_Lumbar_Rows { get; set; } = new List<RebarLumbarRowEnt>();

        private int keySlot_IsUserDefine = 1;

        /// <summary>
        /// Setter stores the flag and reports it through OnParamChanged as an Int parameter. Unlike
        /// the three symmetry flags below, it passes no third argument.
        /// OnWriteParamValues_FamilySymbol also writes this value as text into the symbol's
        /// extended data.
        /// </summary>
        public int IsLumbarRule
        {
            get { return isLumbarRule; }
            set
            {
                isLumbarRule = value;
                OnParamChanged(RevitParamProperty.Register_Int("IsLumbarRule"), value);
            }
        }

        /// <summary>
        /// 底筋是否为对称配筋
        /// </summary>
        public int IsRebar_Bottom_Symmetry
        {
            get { return isRebar_Bottom_Symmetry; }
            set
            {
                // When this holds 1, the left-side Global_* setters also call LinkSetSymmetry on
                // each bottom rebar and refresh the right-side bindings. Any other value leaves
                // the two sides independent.
                isRebar_Bottom_Symmetry = value;
                OnParamChanged(RevitParamProperty.Register_Int("IsRebar_Bottom_Symmetry"), value, false);
            }
        }

        /// <summary>
        /// “-YG1”筋是否为对称配筋
        /// </summary>
        public int IsRebar_YG1_Symmetry
        {
            get { return isRebar_YG1_Symmetry; }
            set
            {
                // Stored and reported like IsRebar_Bottom_Symmetry. In the code here it is read
                // only when OnWriteParamValues_FamilySymbol writes it as text into the symbol's
                // extended data.
                isRebar_YG1_Symmetry = value;
                OnParamChanged(RevitParamProperty.Register_Int("IsRebar_YG1_Symmetry"), value, false);
            }
        }

        /// <summary>
        /// 梁中间集中标注的筋是否为对称配筋
        /// </summary>
        public int IsRebar_Lumbar_Symmetry
        {
            get { return isRebar_Lumbar_Symmetry; }
            set
            {
                // Stored and reported like the other symmetry flags. In the code here it is read
                // only when writing the symbol's extended data.
                isRebar_Lumbar_Symmetry = value;
                OnParamChanged(RevitParamProperty.Register_Int("IsRebar_Lumbar_Symmetry"), value, false);
            }
        }

        /// <summary>
        /// 根据梁构造自动给出的前缀
        /// </summary>
        public string BeamNamePrefix
        {
            get
            {
                // Builds prefix, total length, '/', width/10 and height/10 run together, then the
                // parenthesised (height - floor thickness - modify height)/10 and a trailing dash.
                // For example, BeamType 30003, Length 5000, both asides 200, Width 250, Height
                // 600, FloorThickness 120 and ModifyHeight 0 give "KL-5400/2560(48)-".
                var nameStr = new System.Text.StringBuilder();
                // Only the codes 30003 and 30002 get a letter prefix. Any other BeamType starts
                // the name directly with the length figure.
                if (BeamType == 30003)
                {
                    nameStr.Append("KL-");
                }
                else if (BeamType == 30002)
                {
                    nameStr.Append("L-");
                }
                // The int casts truncate rather than round, so a total of 5400.9 contributes
                // "5400" and a width of 259 contributes "25".
                nameStr.Append((int)(Length + LeftAside + RightAside));
                nameStr.Append('/');
                nameStr.Append((int)(Width / 10));
                nameStr.Append((int)(Height / 10));
                nameStr.Append('(');
                // The bracketed figure is the height left after subtracting FloorThickness and
                // ModifyHeight, scaled the same way as width and height.
                nameStr.Append((int)((Height - FloorThickness - ModifyHeight) / 10));
                nameStr.Append(")-");
                return nameStr.ToString();
            }
        }

        /// <summary>
        /// 根据梁配筋文件自动给出的后缀，如（J03）
        /// </summary>
        public string BeamNameSuffix
        {
            get
            {
                // Stays empty unless OnInit_FamilySymbol finds a J-number in the symbol name. In
                // that case GetName appends it after the prefix.
                return _beamNameSuffix;
            }
            private set
            {
                _beamNameSuffix = value;
            }
        }
        private string _beamNameSuffix = "";

        /// <summary>
        /// 梁键槽值判断数
        /// </summary>
        public double KeySlotCountJudgeValue
        {
            // Backed by the base class's GetValue/SetValue store rather than a field, so reads and
            // writes go through KeySlotCountJudgeValueProperty.
            get { return (double)GetValue(KeySlotCountJudgeValueProperty); }
            set { SetValue(KeySlotCountJudgeValueProperty, value); }
        }

        /// <summary>
        /// 获取抗震等级
        /// </summary>
        public string AseismaticLevel
        {
            // Holds one of the AseismaticLevels strings. OnInit_FamilySymbol replaces the stored
            // value "-1" with "三级抗震".
            get { return (string)GetValue(AseismaticLevelProperty); }
            set { SetValue(AseismaticLevelProperty, value); }
        }

        /// <summary>
        /// 抗震等级序号（一级~四级为1~4，其余为1）
        /// </summary>
        public int Anti
        {
            get
            {
                // Exact string comparison against the AseismaticLevels entries: "一级抗震" gives 1
                // through "四级抗震" gives 4. "非抗震", null or any unlisted text falls through to 1.
                if (AseismaticLevel == "一级抗震")
                {
                    return 1;
                }
                if (AseismaticLevel == "二级抗震")
                {
                    return 2;
                }
                if (AseismaticLevel == "三级抗震")
                {
                    return 3;
                }
                if (AseismaticLevel == "四级抗震")
                {
                    return 4;
                }
                return 1;
            }
        }

        /// <summary>
        /// 伸出形式集合
        /// </summary>
        public AnchorageTypeEntCollection AnchorageTypeEnts
        {
            get
            {
                // Created on first access with this symbol as its owner. Later reads return the
                // same collection, which the anchorage-type setters search by name.
                if (anchorageTypeEnts == null)
                {
                    anchorageTypeEnts = new AnchorageTypeEntCollection(this);
                }
                return anchorageTypeEnts;
            }
        }

        /// <summary>
        /// 所有有效的底筋
        /// </summary>
        public List<IBeamRebar_Bottom_Lumbar> Global_BottomRebars
        {
            get
            {
                var rebars = new List<IBeamRebar_Bottom_Lumbar>();
                // Only the first Rebar_Bottom_RowCount rows and, within each, the first
                // Rebar_Bottom_Row_ColumnCount rebars are collected. Entries beyond those counts
                // stay in the lists but are left out here. The counts must not exceed the list
                // lengths, or the indexer throws.
                for (int i = 0; i < Rebar_Bottom_RowCount; i++)
                {
                    RebarBottomRowEnt bottomRow = Rebar_Bottom_Rows[i];
                    for (int j = 0; j < bottomRow.Rebar_Bottom_Row_ColumnCount; j++)
                    {
                        RebarBottomEnt bottom = bottomRow.Reber_Bottoms[j];
                        rebars.Add(bottom);
                    }
                }
                return rebars;
            }
        }

        /// <summary>
        /// 所有有效的中间集中标注筋（不含第一行的YG1筋）
        /// </summary>
        public List<IBeamRebar_Bottom_Lumbar> Global_LumbarRebars
        {
            get
            {
                var rebars = new List<IBeamRebar_Bottom_Lumbar>();
                // Starts at index 1 because row 0 is reported separately by Global_YG1Rebars. Rows
                // from 1 up to Rebar_Lumbar_RowCount are collected, each limited by its own column
                // count.
                for (int i = 1; i < Rebar_Lumbar_RowCount; i++)
                {
                    RebarLumbarRowEnt lumbarRow = Rebar_Lumbar_Rows[i];
                    for (int j = 0; j < lumbarRow.Rebar_Lumbar_Row_ColumnCount; j++)
                    {
                        RebarLumbarEnt lumbar = lumbarRow.Reber_Lumbars[j];
                        rebars.Add(lumbar);
                    }
                }
                return rebars;
            }
        }

        /// <summary>
        /// 所有有效的YG1筋（第一行）
        /// </summary>
        public List<IBeamRebar_Bottom_Lumbar> Global_YG1Rebars
        {
            get
            {
                var rebars = new List<IBeamRebar_Bottom_Lumbar>();
                // Requires at least one lumbar row; an empty Rebar_Lumbar_Rows makes this index
                // throw. Row 0 is bounded only by its column count, not by Rebar_Lumbar_RowCount.
                RebarLumbarRowEnt lumbarRow = Rebar_Lumbar_Rows[0];
                for (int j = 0; j < lumbarRow.Rebar_Lumbar_Row_ColumnCount; j++)
                {
                    RebarLumbarEnt lumbar = lumbarRow.Reber_Lumbars[j];
                    rebars.Add(lumbar);
                }
                return rebars;
            }
        }

        /// <summary>
        /// 底筋左侧伸出形式名称选项
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageTypeNames_Left
        {
            get
            {
                var list = new List<AnchorageTypeEnt>();
                // Gathers the union of anchorage types offered to the left side of every counted
                // bottom rebar. List.Contains drops entries that compare equal, so each type
                // appears once, in first-seen order.
                Global_BottomRebars.ForEach(rebar =>
                {
                    foreach (AnchorageTypeEnt anchorageType in rebar.Left_AnchorageTypeSetting.AnchorageTypeEnts)
                    {
                        if (!list.Contains(anchorageType))
                        {
                            list.Add(anchorageType);
                        }
                    }
                });
                List<string> names = list.Select(p => p.AnchorageTypeName).ToList();
                // "<多种>" is appended so that the combined value from
                // Global_BottomRebars_AnchorageTypeName_Left, which can be "<多种>", always matches
                // an option.
                names.Add("<多种>");
                return names;
            }
        }

        /// <summary>
        /// 底筋右侧伸出形式名称选项
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageTypeNames_Right
        {
            get
            {
                var list = new List<AnchorageTypeEnt>();
                // Same union as the left-side options, taken from each rebar's
                // Right_AnchorageTypeSetting.
                Global_BottomRebars.ForEach(rebar =>
                {
                    foreach (AnchorageTypeEnt anchorageType in rebar.Right_AnchorageTypeSetting.AnchorageTypeEnts)
                    {
                        if (!list.Contains(anchorageType))
                        {
                            list.Add(anchorageType);
                        }
                    }
                });
                List<string> names = list.Select(p => p.AnchorageTypeName).ToList();
                names.Add("<多种>");
                return names;
            }
        }

        /// <summary>
        /// 底筋左侧伸出形式名称（不一致时为&lt;多种&gt;）
        /// </summary>
        public string Global_BottomRebars_AnchorageTypeName_Left
        {
            get
            {
                // Collects the distinct selected left anchorage types. Exactly one distinct entry
                // returns its name. Two or more, or none when no rebar is counted, return "<多种>".
                var list = new List<AnchorageTypeEnt>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!list.Contains(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected))
                    {
                        list.Add(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected);
                    }
                });
                if (list.Count == 1)
                {
                    return list.First().AnchorageTypeName;
                }
                return "<多种>";
            }
            set
            {
                // A null value is ignored before WantToModify is entered, so nothing is changed
                // and no notification is raised.
                if (value == null)
                {
                    return;
                }
                WantToModify(() =>
                {
                    // Looks the name up in this symbol's own AnchorageTypeEnts. "<多种>" finds
                    // nothing unless an entry carries that name, so choosing it only shows the
                    // message and leaves every rebar as it was.
                    AnchorageTypeEnt target = AnchorageTypeEnts.FirstOrDefault(p => p.AnchorageTypeName == value);
                    if (target == null)
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出形式");
                    }
                    else
                    {
                        // Walks every Reber_Bottoms entry of every row, not only the rebars
                        // counted by Global_BottomRebars, so rebars beyond the row and column
                        // counts also receive the new type.
                        foreach (RebarBottomRowEnt bottomRow in Rebar_Bottom_Rows)
                        {
                            bottomRow.Reber_Bottoms.ForEach(rebar =>
                            {
                                rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected = target;
                                // LinkSet_Left runs after the selection is assigned, so it sees
                                // the new anchorage type.
                                rebar.LinkSet_Left();
                                // With symmetric bottom bars, LinkSetSymmetry follows the
                                // left-side update so the right side tracks it.
                                if (IsRebar_Bottom_Symmetry == 1)
                                {
                                    rebar.LinkSetSymmetry();
                                }
                            });
                        }
                    }
                    // These notifications are raised even when no target was found, so bound views
                    // re-read the getters and display the real, unchanged state again.
                    base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageTypeName_Left));
                    base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthModes_Left));
                    base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthMode_Left));
                    // Right-side bindings are refreshed only when symmetry may have changed them
                    // through LinkSetSymmetry.
                    if (IsRebar_Bottom_Symmetry == 1)
                    {
                        base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageTypeName_Right));
                        base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthModes_Right));
                        base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthMode_Right));
                    }
                    OnPropertyChanged_BeamRebar_Selected(true, false, false);
                });
            }
        }

        /// <summary>
        /// 底筋右侧伸出形式名称（不一致时为&lt;多种&gt;）
        /// </summary>
        public string Global_BottomRebars_AnchorageTypeName_Right
        {
            // Mirrors the left getter using each rebar's Right_AnchorageTypeSetting selection.
            get
            {
                var list = new List<AnchorageTypeEnt>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!list.Contains(rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected))
                    {
                        list.Add(rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected);
                    }
                });
                if (list.Count == 1)
                {
                    return list.First().AnchorageTypeName;
                }
                return "<多种>";
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                WantToModify(() =>
                {
                    AnchorageTypeEnt target = AnchorageTypeEnts.FirstOrDefault(p => p.AnchorageTypeName == value);
                    if (target == null)
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出形式");
                    }
                    else
                    {
                        foreach (RebarBottomRowEnt bottomRow in Rebar_Bottom_Rows)
                        {
                            bottomRow.Reber_Bottoms.ForEach(rebar =>
                            {
                                // The right-side setter never mirrors onto the left, even when
                                // IsRebar_Bottom_Symmetry is 1. Only left-side edits propagate
                                // through LinkSetSymmetry.
                                rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected = target;
                                rebar.LinkSet_Right();
                            });
                        }
                    }
                    base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageTypeName_Right));
                    base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthModes_Right));
                    base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthMode_Right));
                    OnPropertyChanged_BeamRebar_Selected(true, false, false);
                });
            }
        }

        /// <summary>
        /// 底筋左侧伸出长度方式选项
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageOutLengthModes_Left
        {
            get
            {
                var list = new List<string>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    // Uses only the first entry of each rebar's OutLengthNames, which must hold at
                    // least one name or First throws.
                    string outLengthName = rebar.Left_AnchorageTypeSetting.OutLengthNames.First();
                    if (!list.Contains(outLengthName))
                    {
                        list.Add(outLengthName);
                    }
                });
                // If the counted rebars report different first names, the generic "规则" takes the
                // first slot. If they all agree on, say, one name N, the options become N, "自定义",
                // "<多种>". With no counted rebars, list.First throws.
                if (list.Count > 1)
                {
                    return new List<string>() { "规则", "自定义", "<多种>" };
                }
                return new List<string>() { list.First(), "自定义", "<多种>" };
            }
        }

        /// <summary>
        /// 底筋右侧伸出长度方式选项
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageOutLengthModes_Right
        {
            get
            {
                var list = new List<string>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    // Same derivation as the left-side options, from each rebar's
                    // Right_AnchorageTypeSetting.
                    string outLengthName = rebar.Right_AnchorageTypeSetting.OutLengthNames.First();
                    if (!list.Contains(outLengthName))
                    {
                        list.Add(outLengthName);
                    }
                });
                if (list.Count > 1)
                {
                    return new List<string>() { "规则", "自定义", "<多种>" };
                }
                return new List<string>() { list.First(), "自定义", "<多种>" };
            }
        }

        /// <summary>
        /// 底筋左侧伸出长度方式（不一致时：含自定义为&lt;多种&gt;，否则为规则）
        /// </summary>
        public string Global_BottomRebars_AnchorageOutLengthMode_Left
        {
            // Collapses every counted rebar's left OutLengthModeString through
            // GetGlobalOutLengthMode.
            get { return GetGlobalOutLengthMode(Global_BottomRebars.Select(p => p.Left_AnchorageTypeSetting.OutLengthModeString)); }
            set
            {
                SetGlobalOutLengthMode(value, rebar =>
                {
                    // Only the exact text "自定义" maps to mode 1. Every other accepted value, such
                    // as "规则" or a rule name shown in the options, maps to 0.
                    rebar.Left_AnchorageTypeSetting.OutLengthMode = value == "自定义" ? 1 : 0;
                    rebar.LinkSet_Left();
                    if (IsRebar_Bottom_Symmetry == 1)
                    {
                        rebar.LinkSetSymmetry();
                    }
                });
                // Raised after SetGlobalOutLengthMode returns, including when "<多种>" was rejected,
                // so the bound view re-reads the real combined mode.
                base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthMode_Left));
                if (IsRebar_Bottom_Symmetry == 1)
                {
                    base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthMode_Right));
                }
            }
        }

        /// <summary>
        /// 底筋右侧伸出长度方式
        /// </summary>
        public string Global_BottomRebars_AnchorageOutLengthMode_Right
        {
            // Right-side counterpart of the left getter.
            get { return GetGlobalOutLengthMode(Global_BottomRebars.Select(p => p.Right_AnchorageTypeSetting.OutLengthModeString)); }
            set
            {
                SetGlobalOutLengthMode(value, rebar =>
                {
                    // No LinkSetSymmetry call here, so right-side mode edits do not flow back to
                    // the left.
                    rebar.Right_AnchorageTypeSetting.OutLengthMode = value == "自定义" ? 1 : 0;
                    rebar.LinkSet_Right();
                });
                base.OnPropertyChanged(nameof(Global_BottomRebars_AnchorageOutLengthMode_Right));
            }
        }

        /// <summary>
        /// Reduces per-rebar mode strings to one display value. For example, {"规则","规则"} gives
        /// "规则", {"规则","自定义"} gives "&lt;多种&gt;", and two different non-custom strings give "规则".
        /// An empty sequence makes list.First throw.
        /// </summary>
        private static string GetGlobalOutLengthMode(IEnumerable<string> modes)
        {
            List<string> list = modes.Distinct().ToList();
            if (list.Count > 1)
            {
                return list.Contains("自定义") ? "<多种>" : "规则";
            }
            return list.First();
        }

        /// <summary>
        /// 对所有底筋设置伸出长度方式；&lt;多种&gt; 不是确定的方式，只提示
        /// </summary>
        private void SetGlobalOutLengthMode(string value, Action<RebarBottomEnt> setRebar)
        {
            if (value == null)
            {
                return;
            }
            // The check for "<多种>" happens inside WantToModify, so the message is shown within the
            // same modification wrapper as a real change.
            WantToModify(() =>
            {
                if (value == "<多种>")
                {
                    BeePCMessageBox.Show("请选择确定的一种伸出伸出长度");
                }
                else
                {
                    // Applies setRebar to every bottom rebar in every row, beyond the counted ones
                    // as well, matching the anchorage-type setters.
                    foreach (RebarBottomRowEnt bottomRow in Rebar_Bottom_Rows)
                    {
                        bottomRow.Reber_Bottoms.ForEach(setRebar);
                    }
                }
                // The selected-rebar notification is raised whether or not anything was changed.
                OnPropertyChanged_BeamRebar_Selected(true, false, false);
            });
        }
        #endregion

        #region ctr

        /// <summary>
        /// ctr
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="familyEnt"></param>
        public BeamFamilySymbolEnt(FamilySymbol fs, BeamFamilyEnt familyEnt) : base(fs, familyEnt)
        {
            ShowMode = 1;
        }
        #endregion

        #region 族类型模板样式

        /// <summary>
        /// 判断是否为匹配 类型模板
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        public bool IsSameTo(BeamFamilySymbolEnt ent)
        {
            // Compares the template ent's key/value pairs against this symbol's propertyValueDic,
            // skipping width, length and height so that templates match regardless of those
            // dimensions.
            foreach (var pair in ent.GetKeyValues())
            {
                if (pair.Key == "梁宽" || pair.Key == "梁长" || pair.Key == "梁高")
                {
                    continue;
                }
                // For each template key, the first entry whose RevitParamName equals the key
                // decides the outcome: equal values break to the next key, and unequal values
                // return false at once. Keys with no matching entry are ignored.
                foreach (var pair2 in propertyValueDic)
                {
                    if (pair2.Key.RevitParamName == pair.Key)
                    {
                        if (pair2.Value.Value.Equals(pair.Value))
                        {
                            break;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            // Row-level and rebar-level pairs of the template are also checked against this
            // symbol's own propertyValueDic, using the same first-match rule.
            for (int i = 0; i < ent.Rebar_Bottom_Rows.Count; i++)
            {
                foreach (var pair3 in ent.Rebar_Bottom_Rows[i].GetKeyValues())
                {
                    foreach (var pair4 in propertyValueDic)
                    {
                        if (pair4.Key.RevitParamName == pair3.Key)
                        {
                            if (pair4.Value.Value.Equals(pair3.Value))
                            {
                                break;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }

                for (int j = 0; j < ent.Rebar_Bottom_Rows[i].Reber_Bottoms.Count; j++)
                {
                    foreach (var pair5 in ent.Rebar_Bottom_Rows[i].Reber_Bottoms[j].GetKeyValues())
                    {
                        foreach (var pair6 in propertyValueDic)
                        {
                            // Rebar-level keys are matched against ParamName, while type-level and
                            // row-level keys above are matched against RevitParamName.
                            if (pair6.Key.ParamName == pair5.Key)
                            {
                                if (pair6.Value.Value.Equals(pair5.Value))
                                {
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
            }
            // Reached only when no compared key held a different value, so a template sharing no
            // keys also counts as a match.
            return true;
        }
        #endregion

        #region 襻筋样式
        /// <summary>
        /// 襻筋名称
        /// </summary>
        public List<RingEnt> RingEnts { get; set; } = new List<RingEnt>();
        #endregion

        /// <summary>
        /// Joins the computed prefix and the J-number suffix, for example "KL-5400/2560(48)-" plus
        /// "J03" gives "KL-5400/2560(48)-J03".
        /// </summary>
        protected override string GetName() => this.BeamNamePrefix + this.BeamNameSuffix;

        /// <summary>
        /// Builds the bottom and lumbar rebar grids, key slot, hooping and hoist data, in that
        /// order, before the aseismatic level and name are settled.
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            InitRebar_Bottom();
            InitRebar_Lumbar();
            InitKeySlot();
            //襻筋初始化
            InitHooping();
            //吊筋初始化
            InitHoist();
            // The stored text "-1" is replaced by "三级抗震" through SetValue with both extra flags
            // passed as false.
            if (this.AseismaticLevel == "-1")
            {
                SetValue(AseismaticLevelProperty, "三级抗震", false, false);
            }
            // Looks for "J" followed by exactly two digits anywhere in the symbol name. A name
            // containing "J03" yields the suffix "J03". With no match, LinkSetBeamName is called
            // instead.
            var regex = new System.Text.RegularExpressions.Regex(@"J\d\d");
            var match = regex.Match(this.Fs.Name);
            if (match.Success)
            {
                this.BeamNameSuffix = match.Value;
            }
            else
            {
                LinkSetBeamName();
            }
        }

        protected override void OnAdjustToRule_AfterInit()
        {
            // The base adjustment runs first. Hooping, rebar levels, column counts, anchorage
            // values and the hook liner are then adjusted in this order, and extended data is read
            // last.
            base.OnAdjustToRule_AfterInit();
            //襻筋调整
            AdjustHooping();
            //层级调整
            AdjustRebar_Level();
            //调整列数
            AdjustRebar_Bottom_Row_ColumnCount();
            AdjustAnchorageValue();
            LinkSetHookLiner();
            //获取扩展数据
            InitExpandData();
        }

        protected override void OnReloadPropertyDefaultValues_FamilySymbol(Element element)
        {
            // After the base reload, each row and every rebar within it reload their defaults from
            // the same element, bottom rows first.
            base.OnReloadPropertyDefaultValues_FamilySymbol(element);
            //读取底筋默认值
            foreach (RebarBottomRowEnt bottomRow in this.Rebar_Bottom_Rows)
            {
                bottomRow.ReloadPropertyDefaultValues(element);
                foreach (RebarBottomEnt bottom in bottomRow.Reber_Bottoms)
                {
                    bottom.ReloadPropertyDefaultValues(element);
                }
            }

            //读取集中镜像筋默认值
            foreach (RebarLumbarRowEnt lumbarRow in this.Rebar_Lumbar_Rows)
            {
                lumbarRow.ReloadPropertyDefaultValues(element);
                foreach (RebarLumbarEnt lumbar in lumbarRow.Reber_Lumbars)
                {
                    lumbar.ReloadPropertyDefaultValues(element);
                }
            }
        }

        protected override void OnWriteParamValues_FamilySymbol()
        {//更改族类型和非族类型参数值。
            // Base parameters are written first. Each row and its rebars then write to the same
            // FamilySymbol, bottom rows before lumbar rows.
            base.OnWriteParamValues_FamilySymbol();
            //写入底筋相关参数
            foreach (RebarBottomRowEnt bottomRow in this.Rebar_Bottom_Rows)
            {
                bottomRow.WriteParamValues(this.Fs);
                foreach (RebarBottomEnt bottom in bottomRow.Reber_Bottoms)
                {
                    bottom.WriteParamValues(this.Fs);
                }
            }

            //写入集中镜像筋相关参数
            foreach (RebarLumbarRowEnt lumbarRow in this.Rebar_Lumbar_Rows)
            {
                lumbarRow.WriteParamValues(this.Fs);
                foreach (RebarLumbarEnt lumbar in lumbarRow.Reber_Lumbars)
                {
                    lumbar.WriteParamValues(this.Fs);
                }
            }
            //写入扩展数据
            RevitExpand.WriteSchemaPToElment(this.Fs, nameof(IsLumbarRule), this.IsLumbarRule.ToString());
            // The four flags are stored as their integer text under their property names in the
            // symbol's extended data.
            RevitExpand.WriteSchemaPToElment(this.Fs, nameof(IsRebar_Bottom_Symmetry), this.IsRebar_Bottom_Symmetry.ToString());
            RevitExpand.WriteSchemaPToElment(this.Fs, nameof(IsRebar_YG1_Symmetry), this.IsRebar_YG1_Symmetry.ToString());
            RevitExpand.WriteSchemaPToElment(this.Fs, nameof(IsRebar_Lumbar_Symmetry), this.IsRebar_Lumbar_Symmetry.ToString());
        }

        protected override bool OnJudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // Stops at the first row or rebar that reports a change, bottom grid before lumbar
            // grid. Returns false only when none of them does.
            foreach (RebarBottomRowEnt bottomRow in Rebar_Bottom_Rows)
            {
                if (bottomRow.JudgeIsChanged())
                {
                    return true;
                }
                foreach (RebarBottomEnt bottom in bottomRow.Reber_Bottoms)
                {
                    if (bottom.JudgeIsChanged())
                    {
                        return true;
                    }
                }
            }

            foreach (RebarLumbarRowEnt lumbarRow in Rebar_Lumbar_Rows)
            {
                if (lumbarRow.JudgeIsChanged())
                {
                    return true;
                }
                foreach (RebarLumbarEnt lumbar in lumbarRow.Reber_Lumbars)
                {
                    if (lumbar.JudgeIsChanged())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnSetDefaultValues_FamilySymbol()
        {
            // After every row and rebar takes its default values, UpdateAnchorageValue runs last
            // so the anchorage values are derived from the new defaults.
            base.OnSetDefaultValues_FamilySymbol();
            foreach (RebarBottomRowEnt bottomRow in Rebar_Bottom_Rows)
            {
                bottomRow.SetDefaultValues();
                foreach (RebarBottomEnt bottom in bottomRow.Reber_Bottoms)
                {
                    bottom.SetDefaultValues();
                }
            }
            foreach (RebarLumbarRowEnt lumbarRow in Rebar_Lumbar_Rows)
            {
                lumbarRow.SetDefaultValues();
                foreach (RebarLumbarEnt lumbar in lumbarRow.Reber_Lumbars)
                {
                    lumbar.SetDefaultValues();
                }
            }

            //伸出长度值判断
            UpdateAnchorageValue();
        }

        protected override void OnRestoreToDefaultValues_FamilySymbol()
        {
            // Every row and rebar is restored first. The Update calls below then run in a second
            // pass, so no rebar's Update runs while another row or rebar still holds unrestored
            // values.
            base.OnRestoreToDefaultValues_FamilySymbol();
            foreach (RebarBottomRowEnt bottomRow in Rebar_Bottom_Rows)
            {
                bottomRow.RestoreToDefaultValues();
                foreach (RebarBottomEnt bottom in bottomRow.Reber_Bottoms)
                {
                    bottom.RestoreToDefaultValues();
                }
            }
            foreach (RebarLumbarRowEnt lumbarRow in Rebar_Lumbar_Rows)
            {
                lumbarRow.RestoreToDefaultValues();
                foreach (RebarLumbarEnt lumbar in lumbarRow.Reber_Lumbars)
                {
                    lumbar.RestoreToDefaultValues();
                }
            }

            Rebar_Bottom_Rows.ForEach(p =>
            {
                p.Reber_Bottoms.ForEach(rebar => rebar.Update());
            });
            Rebar_Lumbar_Rows.ForEach(p =>
            {
                p.Reber_Lumbars.ForEach(rebar => rebar.Update());
            });
        }

        protected override IEnumerable<KeyValuePair<string, object>> OnGetValues_FamilySymbol()
        {
            // Flattens pairs into one list in a fixed order: each bottom row followed by its
            // rebars, then each lumbar row followed by its rebars.
            var pairs = new List<KeyValuePair<string, object>>();
            foreach (var bottomRow in Rebar_Bottom_Rows)
            {
                pairs.AddRange(bottomRow.GetKeyValues());
                foreach (var bottom in bottomRow.Reber_Bottoms)
                {
                    pairs.AddRange(bottom.GetKeyValues());
                }
            }
            foreach (var lumbarRow in Rebar_Lumbar_Rows)
            {
                pairs.AddRange(lumbarRow.GetKeyValues());
                foreach (var lumbar in lumbarRow.Reber_Lumbars)
                {
                    pairs.AddRange(lumbar.GetKeyValues());
                }
            }
            return pairs;
        }

        protected override void OnPasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // The whole pair set is handed to every row and every rebar, bottom grid first, then
            // lumbar grid.
            for (int i = 0; i < this.Rebar_Bottom_Rows.Count; i++)
            {
                this.Rebar_Bottom_Rows[i].PasteValues(pairs);
                for (int j = 0; j < this.Rebar_Bottom_Rows[i].Reber_Bottoms.Count; j++)
                {
                    this.Rebar_Bottom_Rows[i].Reber_Bottoms[j].PasteValues(pairs);
                }
            }
            for (int i = 0; i < this.Rebar_Lumbar_Rows.Count; i++)
            {
                this.Rebar_Lumbar_Rows[i].PasteValues(pairs);
                for (int j = 0; j < this.Rebar_Lumbar_Rows[i].Reber_Lumbars.Count; j++)
                {
                    this.Rebar_Lumbar_Rows[i].Reber_Lumbars[j].PasteValues(pairs);
                }
            }
        }

        protected override Dictionary<RevitParamProperty, RevitParamValue> OnGetKeyValueDic_FamilySymbol()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so every row and rebar
            // must contribute keys that are unique across both grids.
            var pairs = new Dictionary<RevitParamProperty, RevitParamValue>();
            foreach (var bottomRow in Rebar_Bottom_Rows)
            {
                foreach (var pair1 in bottomRow.GetKeyValueDic())
                {
                    pairs.Add(pair1.Key, pair1.Value);
                }
                foreach (var bottom in bottomRow.Reber_Bottoms)
                {
                    foreach (var pair2 in bottom.GetKeyValueDic())
                    {
                        pairs.Add(pair2.Key, pair2.Value);
                    }
                }
            }
            foreach (var lumbarRow in Rebar_Lumbar_Rows)
            {
                foreach (var pair4 in lumbarRow.GetKeyValueDic())
                {
                    pairs.Add(pair4.Key, pair4.Value);
                }
                foreach (var lumbar in lumbarRow.Reber_Lumbars)
                {
                    foreach (var pair3 in lumbar.GetKeyValueDic())
                    {
                        pairs.Add(pair3.Key, pair3.Value);
                    }
                }
            }
            return pairs;
        }

        protected override bool OnIsSimilarTo_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // Returns false at the first row or rebar that is not similar to the pairs. Returns
            // true only when all agree, including when both row lists are empty.
            for (int i = 0; i < this.Rebar_Bottom_Rows.Count; i++)
            {
                if (!this.Rebar_Bottom_Rows[i].IsSimilarTo(pairs))
                {
                    return false;
                }
                for (int j = 0; j < this.Rebar_Bottom_Rows[i].Reber_Bottoms.Count; j++)
                {
                    if (!this.Rebar_Bottom_Rows[i].Reber_Bottoms[j].IsSimilarTo(pairs))
                    {
                        return false;
                    }
                }
            }
            for (int i = 0; i < this.Rebar_Lumbar_Rows.Count; i++)
            {
                if (!this.Rebar_Lumbar_Rows[i].IsSimilarTo(pairs))
                {
                    return false;
                }
                for (int j = 0; j < this.Rebar_Lumbar_Rows[i].Reber_Lumbars.Count; j++)
                {
                    if (!this.Rebar_Lumbar_Rows[i].Reber_Lumbars[j].IsSimilarTo(pairs))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        protected override IEnumerable<KeyValuePair<string, object>> OnSaveHistory_FamilySymbol()
        {
            // Same traversal order as OnGetValues_FamilySymbol, but collects each part's history
            // pairs instead of its current values.
            var pairs = new List<KeyValuePair<string, object>>();
            foreach (var bottomRow in Rebar_Bottom_Rows)
            {
                pairs.AddRange(bottomRow.GetHistoryKeyValues());
                foreach (var bottom in bottomRow.Reber_Bottoms)
                {
                    pairs.AddRange(bottom.GetHistoryKeyValues());
                }
            }
            foreach (var lumbarRow in Rebar_Lumbar_Rows)
            {
                pairs.AddRange(lumbarRow.GetHistoryKeyValues());
                foreach (var lumbar in lumbarRow.Reber_Lumbars)
                {
                    pairs.AddRange(lumbar.GetHistoryKeyValues());
                }
            }
            return pairs;
        }

        protected override void OnRevokeHistory_FamilySymbol()
        {
            // After the base hook reverts the history, UpdateAnchorageValue runs so the anchorage
            // values are derived again from the reverted settings.
            base.OnRevokeHistory_FamilySymbol();
            UpdateAnchorageValue();
        }
    }
}
