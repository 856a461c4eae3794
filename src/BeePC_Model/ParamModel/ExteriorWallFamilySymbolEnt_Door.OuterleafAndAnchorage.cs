/*
 * Adds outer leaf, insulation and notch parameters, derived sizes, weight and global anchorage
 * settings for bottom and lumbar rebars to the exterior wall door symbol. Plain parameters read
 * through GetValue and write through SetValue on their parameter objects. Derived sizes are
 * computed from Height_Wall and the offsets on each read, and the settable ones solve back for
 * Height_Wall. The global anchorage members scan the rebar rows: getters return the shared value
 * or "<多种>" when rebars differ. Setters run inside WantToModify, apply the choice to each rebar,
 * call its LinkSet method and raise change notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using System.IO;
using static BeePC_Model.ParamModel.BeamFamilySymbolEnt;
using Newtonsoft.Json;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// The getter unboxes the stored object with an int cast, so the stored value must be a
        /// boxed int and not, for example, a double. Each setter in this file passes true for both
        /// trailing SetValue flags.
        /// </summary>
        public int IsVisible_EdgeTopLacing_Left
        {
            get { return (int)GetValue(IsVisible_EdgeTopLacing_LeftProperty); }
            set { SetValue(IsVisible_EdgeTopLacing_LeftProperty, value, true, true); }
        }

        public int IsVisible_EdgeTopLacing_Right
        {
            get { return (int)GetValue(IsVisible_EdgeTopLacing_RightProperty); }
            set { SetValue(IsVisible_EdgeTopLacing_RightProperty, value, true, true); }
        }

        /// <summary>
        /// Read with a string cast, so the stored value has to be a string or null.
        /// </summary>
        public string ConcreteStrength
        {
            get { return (string)GetValue(ConcreteStrengthProperty); }
            set { SetValue(ConcreteStrengthProperty, value, true, true); }
        }

        /// <summary>
        /// Created on the first read with this wall as owner and cached in anchorageTypeEnts, so
        /// later reads return the same collection. The global anchorage type setters look up the
        /// chosen name in it.
        /// </summary>
        public AnchorageTypeEntCollection AnchorageTypeEnts
        {
            get
            {
                if (anchorageTypeEnts == null)
                {
                    anchorageTypeEnts = new AnchorageTypeEntCollection(this);
                }
                return anchorageTypeEnts;
            }
        }

        #region 重量
        /// <summary>
        /// Overrides the base weight with the stored volumes times a unit weight read from the
        /// project when possible.
        /// </summary>
        public override double Weight
        {
            get
            {
                // The unit weight used when the document has no path or the project lookup fails.
                double Weight_WC = 2.5;
                // An empty PathName means the document has not been saved to a file, and the
                // lookup is skipped.
                if (!string.IsNullOrEmpty(Fs.Document.PathName))
                {
                    try
                    {
                        // The service assembly is loaded by reflection from the current DLL
                        // folder. A DBFactoryService is created with the document, and its
                        // IProjectSet returns the project info entry 容重 as a string, which is
                        // parsed to double. Any exception here is caught with nothing done, so
                        // Weight_WC keeps 2.5.
                        var asm = System.Reflection.Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
                        var t = asm.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { Fs.Document }, null, null);
                        var iprojectset = t.GetType().GetProperty("IProjectSet").GetGetMethod().Invoke(t, null);
                        Weight_WC = double.Parse((iprojectset.GetType().GetMethod("GetProjectInfo").Invoke(iprojectset, new object[] { "容重" }) as string));
                    }
                    catch
                    {
                    }
                }
                // The first two entries of GetVX are summed, divided by 10^9 and multiplied by the
                // unit weight, then rounded to three decimals. For example, 600000000 + 400000000
                // with 2.5 gives 1.0 × 2.5 = 2.5. A null result gives 0.
                var result = GetVX();
                if (result != null)
                {
                    return Math.Round(((result[0] + result[1]) / 1000.0 / 1000 / 1000) * Weight_WC, 3);
                }
                else
                    return 0;
            }
        }
        #endregion

        #region Global_ModelDoor
        /// <summary>
        /// Notch parameters. The a and b widths feed Qikouab_up and Qikouab_down, and the two
        /// heights feed OuterleafHeight.
        /// </summary>
        public double Qikou_Upa
        {
            get { return (double)GetValue(Qikou_UpaProperty); }
            set { SetValue(Qikou_UpaProperty, value, true, true); }
        }
        public double Qikou_Upb
        {
            get { return (double)GetValue(Qikou_UpbProperty); }
            set { SetValue(Qikou_UpbProperty, value, true, true); }
        }
        public double Qikou_Downa
        {
            get { return (double)GetValue(Qikou_DownaProperty); }
            set { SetValue(Qikou_DownaProperty, value, true, true); }
        }
        public double Qikou_Downb
        {
            get { return (double)GetValue(Qikou_DownbProperty); }
            set { SetValue(Qikou_DownbProperty, value, true, true); }
        }
        public double Qikou_HeightUp
        {
            get { return (double)GetValue(Qikou_HeightUpProperty); }
            set { SetValue(Qikou_HeightUpProperty, value, true, true); }
        }
        public double Qikou_HeightDown
        {
            get { return (double)GetValue(Qikou_HeightDownProperty); }
            set { SetValue(Qikou_HeightDownProperty, value, true, true); }
        }
        /// <summary>
        /// OutLeft and OutRight widen the leaf in OuterleafWidth, and OutUp and OutDown raise it in
        /// OuterleafHeight. Changing any of them changes those derived sizes on the next read.
        /// </summary>
        public double Outerleaf_a1
        {
            get { return (double)GetValue(Outerleaf_a1Property); }
            set { SetValue(Outerleaf_a1Property, value, true, true); }
        }
        public double Outerleaf_a2
        {
            get { return (double)GetValue(Outerleaf_a2Property); }
            set { SetValue(Outerleaf_a2Property, value, true, true); }
        }
        public double Outerleaf_b1
        {
            get { return (double)GetValue(Outerleaf_b1Property); }
            set { SetValue(Outerleaf_b1Property, value, true, true); }
        }
        public double Outerleaf_b2
        {
            get { return (double)GetValue(Outerleaf_b2Property); }
            set { SetValue(Outerleaf_b2Property, value, true, true); }
        }
        public double Outerleaf_ProtectThickness
        {
            get { return (double)GetValue(Outerleaf_ProtectThicknessProperty); }
            set { SetValue(Outerleaf_ProtectThicknessProperty, value, true, true); }
        }
        public double Outerleaf_Thickness
        {
            get { return (double)GetValue(Outerleaf_ThicknessProperty); }
            set { SetValue(Outerleaf_ThicknessProperty, value, true, true); }
        }
        public double Outerleaf_OutLeft
        {
            get { return (double)GetValue(Outerleaf_OutLeftProperty); }
            set { SetValue(Outerleaf_OutLeftProperty, value, true, true); }
        }
        public double Outerleaf_OutRight
        {
            get { return (double)GetValue(Outerleaf_OutRightProperty); }
            set { SetValue(Outerleaf_OutRightProperty, value, true, true); }
        }
        public double Outerleaf_OutUp
        {
            get { return (double)GetValue(Outerleaf_OutUpProperty); }
            set { SetValue(Outerleaf_OutUpProperty, value, true, true); }
        }
        public double Outerleaf_OutDown
        {
            get { return (double)GetValue(Outerleaf_OutDownProperty); }
            set { SetValue(Outerleaf_OutDownProperty, value, true, true); }
        }
        /// <summary>
        /// The H and V groups each store a diameter, a level string and a spacing through the same
        /// GetValue and SetValue pattern.
        /// </summary>
        public double Outerleaf_HDiameter
        {
            get { return (double)GetValue(Outerleaf_HDiameterProperty); }
            set { SetValue(Outerleaf_HDiameterProperty, value, true, true); }
        }
        public string Outerleaf_HLevel
        {
            get { return (string)GetValue(Outerleaf_HLevelProperty); }
            set { SetValue(Outerleaf_HLevelProperty, value, true, true); }
        }
        public double Outerleaf_HSpace
        {
            get { return (double)GetValue(Outerleaf_HSpaceProperty); }
            set { SetValue(Outerleaf_HSpaceProperty, value, true, true); }
        }
        public double Outerleaf_VDiameter
        {
            get { return (double)GetValue(Outerleaf_VDiameterProperty); }
            set { SetValue(Outerleaf_VDiameterProperty, value, true, true); }
        }
        public string Outerleaf_VLevel
        {
            get { return (string)GetValue(Outerleaf_VLevelProperty); }
            set { SetValue(Outerleaf_VLevelProperty, value, true, true); }
        }
        public double Outerleaf_VSpace
        {
            get { return (double)GetValue(Outerleaf_VSpaceProperty); }
            set { SetValue(Outerleaf_VSpaceProperty, value, true, true); }
        }

        /// <summary>
        /// KeepWarm_OutLeft and KeepWarm_OutRight are the reference that the _Diff properties
        /// measure the outer leaf offsets against.
        /// </summary>
        public double KeepWarm_OutLeft
        {
            get { return (double)GetValue(KeepWarm_OutLeftProperty); }
            set { SetValue(KeepWarm_OutLeftProperty, value, true, true); }
        }
        public double KeepWarm_OutRight
        {
            get { return (double)GetValue(KeepWarm_OutRightProperty); }
            set { SetValue(KeepWarm_OutRightProperty, value, true, true); }
        }
        public double KeepWarm_OutUp
        {
            get { return (double)GetValue(KeepWarm_OutUpProperty); }
            set { SetValue(KeepWarm_OutUpProperty, value, true, true); }
        }
        public double KeepWarm_OutDown
        {
            get { return (double)GetValue(KeepWarm_OutDownProperty); }
            set { SetValue(KeepWarm_OutDownProperty, value, true, true); }
        }
        public double KeepWarm_Thickness
        {
            get { return (double)GetValue(KeepWarm_ThicknessProperty); }
            set { SetValue(KeepWarm_ThicknessProperty, value, true, true); }
        }
        /// <summary>
        /// For example, Height_Wall 2800, OutUp 20, Qikou_HeightUp 50, OutDown 30 and
        /// Qikou_HeightDown 40 give 2800 + 20 − 50 + 30 + 40 = 2840. The property has no setter, so
        /// it changes through Height_Wall or OuterleafToInHeight.
        /// </summary>
        public double OuterleafHeight
        {
            get
            {
                return (Height_Wall + Outerleaf_OutUp - Qikou_HeightUp + Outerleaf_OutDown + Qikou_HeightDown);
            }
        }
        //②	外叶板宽度：外叶板宽度=墙的临侧边厚度+左侧外叶板向外偏移+右侧外叶板向外偏移
        public double OuterleafWidth
        {
            get
            {
                // For example, a 3000 wall with 20 on each side gives 3040.
                return Width_Wall + Outerleaf_OutLeft + Outerleaf_OutRight;
            }
        }
        //侧面显示墙高
        public double Height_Floor
        {
            // The setter subtracts the same three terms the getter adds, so the two are inverses.
            // With Pedestal_Thickness 20, Height_Modify 0 and Floor_Thickness 130, setting 3000
            // stores Height_Wall 2850, and reading back gives 3000.
            get
            {
                return Height_Wall + Pedestal_Thickness + Height_Modify + Floor_Thickness;
            }
            set
            {
                Height_Wall = value - Pedestal_Thickness - Height_Modify - Floor_Thickness;
            }
        }
        //侧面显示外叶板高度
        public double OuterleafToInHeight
        {
            get
            {
                // This removes the down notch height that OuterleafHeight adds.
                return OuterleafHeight - Qikou_HeightDown;
            }
            // For example, with OutUp 20, OutDown 30 and Qikou_HeightUp 60, setting 2900 stores
            // Height_Wall 2900 + 60 − 20 − 30 = 2910. The getter then gives 2910 + 20 − 60 + 30 =
            // 2900.
            set
            {
                // The setter rebuilds Height_Wall from the value without using Qikou_HeightDown,
                // which the getter removes, so reading the property back returns the assigned value.
                Height_Wall = value + Qikou_HeightUp - Outerleaf_OutUp - Outerleaf_OutDown;
            }
        }
        /// <summary>
        /// Leaf thickness left after both upper notch widths. For example, thickness 60, a 20 and b
        /// 15 give 25.
        /// </summary>
        public double Qikouab_up
        {
            get { return Outerleaf_Thickness - Qikou_Upa - Qikou_Upb; }
        }
        public double Qikouab_down
        {
            get { return Outerleaf_Thickness - Qikou_Downa - Qikou_Downb; }
        }
        /// <summary>
        /// Distance the outer leaf extends past the insulation on the left. Setting it moves
        /// Outerleaf_OutLeft and leaves KeepWarm_OutLeft unchanged, so KeepWarm_OutLeft 10 and
        /// value 15 store 25.
        /// </summary>
        public double Outerleaf_OutLeft_Diff
        {
            get { return Outerleaf_OutLeft - KeepWarm_OutLeft; }
            set
            {
                Outerleaf_OutLeft = KeepWarm_OutLeft + value;
            }
        }
        /// <summary>
        /// Mirror of the left difference. Only Outerleaf_OutRight is written.
        /// </summary>
        public double Outerleaf_OutRight_Diff
        {
            get { return Outerleaf_OutRight - KeepWarm_OutRight; }
            set
            {
                Outerleaf_OutRight = KeepWarm_OutRight + value;
            }
        }
        /// <summary>
        /// Builds a new flat list on each read from the first Rebar_Bottom_RowCount rows and, in
        /// each row, the first Rebar_Bottom_Row_ColumnCount entries of Reber_Bottoms. These counts
        /// must not exceed the lengths of those lists.
        /// </summary>
        public List<IBeamRebar_Bottom_Lumbar> Global_BottomRebars
        {
            get
            {
                var result = new List<IBeamRebar_Bottom_Lumbar>();
                for (int i = 0; i < Rebar_Bottom_RowCount; i++)
                {
                    var row = Rebar_Bottom_Rows[i];
                    for (int j = 0; j < row.Rebar_Bottom_Row_ColumnCount; j++)
                    {
                        var rebar = row.Reber_Bottoms[j];
                        result.Add(rebar);
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Starts at row 1, so row 0 of the lumbar grid is never included. The lumbar setters skip
        /// the same row.
        /// </summary>
        public List<IBeamRebar_Bottom_Lumbar> Global_LumbarRebars
        {
            get
            {
                var result = new List<IBeamRebar_Bottom_Lumbar>();
                for (int i = 1; i < Rebar_Lumbar_RowCount; i++)
                {
                    var row = Rebar_Lumbar_Rows[i];
                    for (int j = 0; j < row.Rebar_Lumbar_Row_ColumnCount; j++)
                    {
                        var rebar = row.Reber_Lumbars[j];
                        result.Add(rebar);
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Union of the anchorage types offered to any bottom rebar on the left, without duplicates
        /// as judged by Contains and in first-seen order. "&lt;多种&gt;" is appended so the list also
        /// holds the mixed value that the single-name getter can return.
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageTypeNames_Left
        {
            get
            {
                var anchorageTypeEnts = new List<AnchorageTypeEnt>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    foreach (var anchorageTypeEnt in rebar.Left_AnchorageTypeSetting.AnchorageTypeEnts)
                    {
                        if (!anchorageTypeEnts.Contains(anchorageTypeEnt))
                        {
                            anchorageTypeEnts.Add(anchorageTypeEnt);
                        }
                    }
                });
                var result = anchorageTypeEnts.Select(p => p.AnchorageTypeName).ToList();
                result.Add("<多种>");
                return result;
            }
        }
        /// <summary>
        /// Same union as the left list, built from each rebar's right setting.
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageTypeNames_Right
        {
            get
            {
                var anchorageTypeEnts = new List<AnchorageTypeEnt>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    foreach (var anchorageTypeEnt in rebar.Right_AnchorageTypeSetting.AnchorageTypeEnts)
                    {
                        if (!anchorageTypeEnts.Contains(anchorageTypeEnt))
                        {
                            anchorageTypeEnts.Add(anchorageTypeEnt);
                        }
                    }
                });
                var result = anchorageTypeEnts.Select(p => p.AnchorageTypeName).ToList();
                result.Add("<多种>");
                return result;
            }
        }
        /// <summary>
        /// Collects the distinct selected left types over the bottom rebars. One shared type
        /// returns its name, and two or more return "&lt;多种&gt;". With no bottom rebars the count
        /// is 0, so "&lt;多种&gt;" is returned too.
        /// </summary>
        public string Global_BottomRebars_AnchorageTypeName_Left
        {
            get
            {
                var anchorageTypeEnts = new List<AnchorageTypeEnt>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!anchorageTypeEnts.Contains(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected))
                    {
                        anchorageTypeEnts.Add(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected);
                    }
                });
                if (anchorageTypeEnts.Count == 1)
                {
                    return anchorageTypeEnts.First().AnchorageTypeName;
                }
                return "<多种>";
            }
            // A null value returns with no change and no notification.
            set
            {
                if (value == null)
                {
                    return;
                }
                // A name with no match in AnchorageTypeEnts only shows a message. A match becomes
                // the left selection of every rebar in every bottom row, not only the rows and
                // columns counted by the getters. LinkSet_Left runs right after each assignment.
                WantToModify(() =>
                {
                    var target = AnchorageTypeEnts.FirstOrDefault(p => p.AnchorageTypeName == value);
                    if (target == null)
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出形式");
                    }
                    else
                    {
                        foreach (var row in Rebar_Bottom_Rows)
                        {
                            row.Reber_Bottoms.ForEach(rebar =>
                            {
                                rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected = target;
                                rebar.LinkSet_Left();
                            });
                        }
                    }
                    // These notifications run even when no match was found, so the name and both
                    // left length-mode members are reread. The selection refresh is called with
                    // only its first flag set, and the lumbar setter sets only the second.
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageTypeName_Left");
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageOutLengthModes_Left");
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageOutLengthMode_Left");
                    OnPropertyChanged_BeamRebar_Selected(true, false, false);
                });
            }
        }
        /// <summary>
        /// Right-hand mirror of the left type name, using Right_AnchorageTypeSetting and
        /// LinkSet_Right.
        /// </summary>
        public string Global_BottomRebars_AnchorageTypeName_Right
        {
            get
            {
                var anchorageTypeEnts = new List<AnchorageTypeEnt>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!anchorageTypeEnts.Contains(rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected))
                    {
                        anchorageTypeEnts.Add(rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected);
                    }
                });
                if (anchorageTypeEnts.Count == 1)
                {
                    return anchorageTypeEnts.First().AnchorageTypeName;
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
                    var target = AnchorageTypeEnts.FirstOrDefault(p => p.AnchorageTypeName == value);
                    if (target == null)
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出形式");
                    }
                    else
                    {
                        foreach (var row in Rebar_Bottom_Rows)
                        {
                            row.Reber_Bottoms.ForEach(rebar =>
                            {
                                rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected = target;
                                rebar.LinkSet_Right();
                            });
                        }
                    }
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageTypeName_Right");
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageOutLengthModes_Right");
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageOutLengthMode_Right");
                    OnPropertyChanged_BeamRebar_Selected(true, false, false);
                });
            }
        }
        /// <summary>
        /// Offers the first out-length name of each rebar's left setting when all rebars agree, or
        /// "规则" when they differ, followed by "自定义" and "&lt;多种&gt;". Each setting needs at least
        /// one name. With no bottom rebars the else branch calls First on an empty list, which
        /// throws InvalidOperationException.
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageOutLengthModes_Left
        {
            get
            {
                var outLengthModes = new List<string>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!outLengthModes.Contains(rebar.Left_AnchorageTypeSetting.OutLengthNames.First()))
                    {
                        outLengthModes.Add(rebar.Left_AnchorageTypeSetting.OutLengthNames.First());
                    }
                });
                if (outLengthModes.Count > 1)
                {
                    return new List<string>() { "规则", "自定义", "<多种>" };
                }
                else
                {
                    return new List<string>() { outLengthModes.First(), "自定义", "<多种>" };
                }
            }
        }
        /// <summary>
        /// Right-hand mirror of the offered left length modes.
        /// </summary>
        public IEnumerable<string> Global_BottomRebars_AnchorageOutLengthModes_Right
        {
            get
            {
                var outLengthModes = new List<string>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!outLengthModes.Contains(rebar.Right_AnchorageTypeSetting.OutLengthNames.First()))
                    {
                        outLengthModes.Add(rebar.Right_AnchorageTypeSetting.OutLengthNames.First());
                    }
                });
                if (outLengthModes.Count > 1)
                {
                    return new List<string>() { "规则", "自定义", "<多种>" };
                }
                else
                {
                    return new List<string>() { outLengthModes.First(), "自定义", "<多种>" };
                }
            }
        }
        /// <summary>
        /// Returns the single mode string when all rebars agree. If they differ, it returns "规则"
        /// unless one of them is "自定义", in which case it returns "&lt;多种&gt;". So two different
        /// rule modes give "规则", while a rule mode mixed with a custom one gives "&lt;多种&gt;".
        /// </summary>
        public string Global_BottomRebars_AnchorageOutLengthMode_Left
        {
            get
            {
                var outLengthModes = new List<string>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!outLengthModes.Contains(rebar.Left_AnchorageTypeSetting.OutLengthModeString))
                    {
                        outLengthModes.Add(rebar.Left_AnchorageTypeSetting.OutLengthModeString);
                    }
                });
                if (outLengthModes.Count > 1)
                {
                    if (!outLengthModes.Contains("自定义"))
                    {
                        return "规则";
                    }
                    return "<多种>";
                }
                else
                {
                    return outLengthModes.First();
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Choosing "<多种>" only shows a message. Any other value sets OutLengthMode to 1
                // for "自定义" and to 0 for everything else, including a rule name, on every rebar of
                // every bottom row, and relinks each one.
                WantToModify(() =>
                {
                    if (value == "<多种>")
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出伸出长度");
                    }
                    else
                    {
                        foreach (var row in Rebar_Bottom_Rows)
                        {
                            row.Reber_Bottoms.ForEach(rebar =>
                            {
                                rebar.Left_AnchorageTypeSetting.OutLengthMode = value == "自定义" ? 1 : 0;
                                rebar.LinkSet_Left();
                            });
                        }
                    }
                    // Only this member and the bottom selection are re-notified. The offered modes
                    // list is not reread here.
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageOutLengthMode_Left");
                    OnPropertyChanged_BeamRebar_Selected(true, false, false);
                });
            }
        }
        /// <summary>
        /// Right-hand mirror of the left length mode, with the same "规则" and "&lt;多种&gt;" rules.
        /// </summary>
        public string Global_BottomRebars_AnchorageOutLengthMode_Right
        {
            get
            {
                var outLengthModes = new List<string>();
                Global_BottomRebars.ForEach(rebar =>
                {
                    if (!outLengthModes.Contains(rebar.Right_AnchorageTypeSetting.OutLengthModeString))
                    {
                        outLengthModes.Add(rebar.Right_AnchorageTypeSetting.OutLengthModeString);
                    }
                });
                if (outLengthModes.Count > 1)
                {
                    if (!outLengthModes.Contains("自定义"))
                    {
                        return "规则";
                    }
                    return "<多种>";
                }
                else
                {
                    return outLengthModes.First();
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // The same mode values as the left setter, written to each rebar's right setting
                // and followed by LinkSet_Right.
                WantToModify(() =>
                {
                    if (value == "<多种>")
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出伸出长度");
                    }
                    else
                    {
                        foreach (var row in Rebar_Bottom_Rows)
                        {
                            row.Reber_Bottoms.ForEach(rebar =>
                            {
                                rebar.Right_AnchorageTypeSetting.OutLengthMode = value == "自定义" ? 1 : 0;
                                rebar.LinkSet_Right();
                            });
                        }
                    }
                    base.OnPropertyChanged("Global_BottomRebars_AnchorageOutLengthMode_Right");
                    OnPropertyChanged_BeamRebar_Selected(true, false, false);
                });
            }
        }
        /// <summary>
        /// Reads Global_LumbarRebars, so the types of lumbar row 0 are left out.
        /// </summary>
        public IEnumerable<string> Global_LumbarRebars_AnchorageTypeNames_Left
        {
            get
            {
                var anchorageTypeEnts = new List<AnchorageTypeEnt>();
                Global_LumbarRebars.ForEach(rebar =>
                {
                    foreach (var anchorageTypeEnt in rebar.Left_AnchorageTypeSetting.AnchorageTypeEnts)
                    {
                        if (!anchorageTypeEnts.Contains(anchorageTypeEnt))
                        {
                            anchorageTypeEnts.Add(anchorageTypeEnt);
                        }
                    }
                });
                var result = anchorageTypeEnts.Select(p => p.AnchorageTypeName).ToList();
                result.Add("<多种>");
                return result;
            }
        }
        public IEnumerable<string> Global_LumbarRebars_AnchorageTypeNames_Right
        {
            get
            {
                var anchorageTypeEnts = new List<AnchorageTypeEnt>();
                Global_LumbarRebars.ForEach(rebar =>
                {
                    foreach (var anchorageTypeEnt in rebar.Right_AnchorageTypeSetting.AnchorageTypeEnts)
                    {
                        if (!anchorageTypeEnts.Contains(anchorageTypeEnt))
                        {
                            anchorageTypeEnts.Add(anchorageTypeEnt);
                        }
                    }
                });
                var result = anchorageTypeEnts.Select(p => p.AnchorageTypeName).ToList();
                result.Add("<多种>");
                return result;
            }
        }
        /// <summary>
        /// Same rule as the bottom name getter over the lumbar rows from index 1 on. An empty set
        /// again gives "&lt;多种&gt;".
        /// </summary>
        public string Global_LumbarRebars_AnchorageTypeName_Left
        {
            get
            {
                var anchorageTypeEnts = new List<AnchorageTypeEnt>();
                Global_LumbarRebars.ForEach(rebar =>
                {
                    if (!anchorageTypeEnts.Contains(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected))
                    {
                        anchorageTypeEnts.Add(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected);
                    }
                });
                if (anchorageTypeEnts.Count == 1)
                {
                    return anchorageTypeEnts.First().AnchorageTypeName;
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
                    var target = AnchorageTypeEnts.FirstOrDefault(p => p.AnchorageTypeName == value);
                    if (target == null)
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出形式");
                    }
                    else
                    {
                        foreach (var row in Rebar_Lumbar_Rows)
                        {
                            // Skips row 0 by its index so the setter matches Global_LumbarRebars.
                            // IndexOf finds the first equal row, so a row object listed twice is
                            // judged by its first position.
                            if (Rebar_Lumbar_Rows.IndexOf(row) == 0)
                            {
                                continue;
                            }
                            row.Reber_Lumbars.ForEach(rebar =>
                            {
                                rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected = target;
                                rebar.LinkSet_Left();
                            });
                        }
                    }
                    // Re-notifies the lumbar name and both lumbar length-mode members, then calls
                    // the selection refresh with only its second flag set.
                    base.OnPropertyChanged("Global_LumbarRebars_AnchorageTypeName_Left");
                    base.OnPropertyChanged("Global_LumbarRebars_AnchorageOutLengthModes_Left");
                    base.OnPropertyChanged("Global_LumbarRebars_AnchorageOutLengthMode_Left");
                    OnPropertyChanged_BeamRebar_Selected(false, true, false);
                });
            }
        }

        #endregion
    }
}
