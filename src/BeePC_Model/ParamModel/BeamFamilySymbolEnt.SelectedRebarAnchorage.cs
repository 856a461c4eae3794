/*
 * Each property merges the anchorage settings of many selected rebars into one value that a bound
 * list or selector can show. Getters read Left_ or Right_AnchorageTypeSetting from every rebar in
 * Selected_YG1Rebars or Selected_LumbarRebars, keep distinct values in first-seen order, and
 * return the single shared value, "" when nothing is selected, or a mixed marker ("<多种>", or "规则"
 * for rule modes). Setters run inside WantToModify and write the chosen value to every matching
 * rebar. Each rebar then gets LinkSet_Left or LinkSet_Right, plus LinkSetSymmetry when the group's
 * symmetry flag equals 1. Last, the setters raise change notifications for dependent properties
 * and call OnPropertyChanged_BeamRebar_Global, so bound views read the new state back through the
 * getters.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Documents;

namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt :
        BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>,
        IBeePCHost_Beam,
        IBeePCHost,
        IBeam_Host
    {

        #region 属性

        #region 集合筛选性显示相关属性----锚固伸出形式

        /// <summary>
        /// 获取：水平第一排所选钢筋的通用左端伸出形式名称集
        /// </summary>
        public IEnumerable<string> Selected_YG1Rebars_AnchorageTypeNames_Left
        {
            get
            {
                // Distinct anchorage types offered by any selected rebar. Contains uses the type's
                // own equality, so a type offered by several rebars appears once, at the position
                // where it was first seen.
                var result = new List<AnchorageTypeEnt>();
                // ToList materialises the selection so List.ForEach can walk it. An empty
                // selection leaves result empty.
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        foreach (var ent in rebar.Left_AnchorageTypeSetting.AnchorageTypeEnts)
                        {
                            if (!result.Contains(ent))
                            {
                                result.Add(ent);
                            }
                        }
                    });
                // Names follow the first-seen order of the types. For example, rebars offering {A,
                // B} and {B, C} give A, B, C.
                var a = result.Select(p => p.AnchorageTypeName).ToList();
                // The marker is always appended, even for an empty selection, so the list always
                // holds the string that Selected_YG1Rebars_AnchorageTypeName_Left returns when the
                // selected rebars disagree. The example above ends as A, B, C, <多种>.
                a.Add("<多种>");
                return a;
            }
        }

        /// <summary>
        /// 获取：水平第一排所选钢筋的通用右端伸出形式名称集
        /// </summary>
        public IEnumerable<string> Selected_YG1Rebars_AnchorageTypeNames_Right
        {
            get
            {
                // Same union as the left-end list, built from each rebar's
                // Right_AnchorageTypeSetting.AnchorageTypeEnts.
                var result = new List<AnchorageTypeEnt>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        foreach (var ent in rebar.Right_AnchorageTypeSetting.AnchorageTypeEnts)
                        {
                            if (!result.Contains(ent))
                            {
                                result.Add(ent);
                            }
                        }
                    });
                // Right-end names in first-seen order, followed by the marker that the right name
                // getter returns for mixed selections.
                var a = result.Select(p => p.AnchorageTypeName).ToList();
                a.Add("<多种>");
                return a;
            }
        }

        /// <summary>
        /// 获取并设置：水平第一排所选钢筋的通用左端伸出形式名称
        /// </summary>
        public string Selected_YG1Rebars_AnchorageTypeName_Left
        {
            get
            {
                // Collects the distinct currently selected left types across the selection. Three
                // rebars all set to the same type give one entry.
                var result = new List<AnchorageTypeEnt>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (!result.Contains(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected))
                        {
                            result.Add(rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected);
                        }
                    });
                // No selected rebars gives an empty name rather than the mixed marker.
                if (result.Count == 0) { return ""; }
                else
                {
                    // One distinct type means every selected rebar agrees, so its name is shown.
                    // Two or more distinct types fall through to the mixed marker.
                    if (result.Count == 1)
                    {
                        return result.First().AnchorageTypeName;
                    }
                    else
                    {
                        return "<多种>";
                    }
                }
            }
            set
            {
                // A null value returns at once: nothing is written and no notification is raised.
                if (value == null)
                {
                    return;
                }
                WantToModify(() => {
                    // The name is matched against the class-level AnchorageTypeEnts, not against
                    // each rebar's own offer list. The first entry with an equal name wins.
                    AnchorageTypeEnt target = AnchorageTypeEnts.FirstOrDefault(p => p.AnchorageTypeName == value);
                    // A name with no match, such as the appended "<多种>" when no type bears that
                    // name, only shows the message. Every rebar stays as it was, but the
                    // notifications below still fire, so the selector re-reads the real value.
                    if (target == null)
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出形式");
                    }
                    else
                    {
                        Selected_YG1Rebars
                        .ToList()
                        .ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                            // Order matters: the new type is stored first, so LinkSet_Left and
                            // LinkSetSymmetry work from it.
                            rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected = target;
                            rebar.LinkSet_Left();
                            // With symmetry on (flag equals 1), each rebar's left change is also
                            // carried across through LinkSetSymmetry.
                            if (IsRebar_YG1_Symmetry == 1) { rebar.LinkSetSymmetry(); }
                        });
                    }
                    // A new anchorage type can change the out-length and hook options, so every
                    // left-end dependent property is refreshed, not just the name.
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageTypeName_Left));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthModes_Left));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthMode_Left));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_IsNeedSetHookLength_Left));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengths_Left));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengthMode_Left));
                    // Under symmetry the right-end values may have moved through LinkSetSymmetry,
                    // so the matching right-end properties are refreshed too.
                    if (IsRebar_YG1_Symmetry == 1)
                    {
                        OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageTypeName_Right));
                        OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthModes_Right));
                        OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthMode_Right));
                        OnPropertyChanged(nameof(Selected_YG1Rebars_IsNeedSetHookLength_Right));
                        OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengths_Right));
                        OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengthMode_Right));
                    }
                    // The global refresh asks for the figure view's data grid only. The detail-bar
                    // grid and the shared grid are not flagged.
                    OnPropertyChanged_BeamRebar_Global(isNeedUpdateUI_byDataGridInDetailBar: false, isNeedUpdateUI_byDataGridInBoth: false, isNeedUpdateUI_byDataGridInFigure: true);
                });
                
            }
        }

        /// <summary>
        /// 获取并设置：水平第一排所选钢筋的通用右端伸出形式名称
        /// </summary>
        public string Selected_YG1Rebars_AnchorageTypeName_Right
        {
            get
            {
                var result = new List<AnchorageTypeEnt>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (!result.Contains(rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected))
                        {
                            result.Add(rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected);
                        }
                    });
                if (result.Count == 0) { return ""; }
                else
                {
                    if (result.Count == 1)
                    {
                        return result.First().AnchorageTypeName;
                    }
                    else
                    {
                        return "<多种>";
                    }
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                WantToModify(() => {
                    // Same name lookup as the left setter, against the class-level
                    // AnchorageTypeEnts. An unknown name only shows the message.
                    AnchorageTypeEnt target = AnchorageTypeEnts.FirstOrDefault(p => p.AnchorageTypeName == value);
                    if (target == null)
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出形式");
                    }
                    else
                    {
                        Selected_YG1Rebars
                        .ToList()
                        .ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                            // Stores the right-end type and calls LinkSet_Right. This setter never
                            // calls LinkSetSymmetry and never refreshes left-end properties,
                            // whatever IsRebar_YG1_Symmetry holds.
                            rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected = target;
                            rebar.LinkSet_Right();
                        });
                    }
                    // Right-end dependents are refreshed even when no type matched, so the bound
                    // selector snaps back to the getter's value.
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageTypeName_Right));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthModes_Right));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthMode_Right));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_IsNeedSetHookLength_Right));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengths_Right));
                    OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengthMode_Right));
                    OnPropertyChanged_BeamRebar_Global(isNeedUpdateUI_byDataGridInDetailBar: false, isNeedUpdateUI_byDataGridInBoth: false, isNeedUpdateUI_byDataGridInFigure: true);
                });
                
            }
        }

        /// <summary>
        /// 获取：水平第一排所选钢筋的通用左端伸出伸出长度名称集
        /// </summary>
        public IEnumerable<string> Selected_YG1Rebars_AnchorageOutLengthModes_Left
        {
            get
            {
                // Gathers the first entry of each rebar's left OutLengthNames. Every selected
                // rebar must have at least one name, as First throws on an empty sequence.
                var result = new List<string>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (!result.Contains(rebar.Left_AnchorageTypeSetting.OutLengthNames.First()))
                        {
                            result.Add(rebar.Left_AnchorageTypeSetting.OutLengthNames.First());
                        }
                    });
                // Empty selection gives an empty option list, not just the marker.
                if (result.Count == 0) { return new List<string>(); }
                else
                {
                    // When the rebars' first names differ, the generic "规则" replaces them. For
                    // example, first names X and Y give 规则, 自定义, <多种>.
                    if (result.Count > 1)
                    {
                        return new List<string>() { "规则", "自定义", "<多种>" };
                    }
                    else
                    {
                        // One shared first name keeps its specific text. Three rebars all starting
                        // with X give X, 自定义, <多种>.
                        return new List<string>() { result.First(), "自定义", "<多种>" };
                    }
                }
            }
        }

        /// <summary>
        /// 获取：水平第一排所选钢筋的通用右端伸出伸出长度名称集
        /// </summary>
        public IEnumerable<string> Selected_YG1Rebars_AnchorageOutLengthModes_Right
        {
            get
            {
                // Same as the left-end list, built from the first entry of each rebar's right
                // OutLengthNames.
                var result = new List<string>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (!result.Contains(rebar.Right_AnchorageTypeSetting.OutLengthNames.First()))
                        {
                            result.Add(rebar.Right_AnchorageTypeSetting.OutLengthNames.First());
                        }
                    });
                // Empty selection gives no options. Otherwise the result is three entries: a
                // shared first name or "规则", then "自定义" and "<多种>".
                if (result.Count == 0) { return new List<string>(); }
                else
                {
                    if (result.Count > 1)
                    {
                        return new List<string>() { "规则", "自定义", "<多种>" };
                    }
                    else
                    {
                        return new List<string>() { result.First(), "自定义", "<多种>" };
                    }
                }
            }
        }

        /// <summary>
        /// 获取并设置：水平第一排所选钢筋的通用左端伸出长度名称
        /// </summary>
        public string Selected_YG1Rebars_AnchorageOutLengthMode_Left
        {
            get
            {
                // Collects each rebar's distinct left OutLengthModeString.
                var result = new List<string>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (!result.Contains(rebar.Left_AnchorageTypeSetting.OutLengthModeString))
                        {
                            result.Add(rebar.Left_AnchorageTypeSetting.OutLengthModeString);
                        }
                    });
                if (result.Count == 0) { return ""; }
                else
                {
                    // With several distinct strings, "<多种>" is returned only if one of them is
                    // "自定义". Otherwise "规则" is returned, which matches the first option offered by
                    // the list getter when names differ. For example, {X, Y} gives 规则, and {X,
                    // 自定义} gives <多种>.
                    if (result.Count > 1)
                    {
                        if (result.Contains("自定义"))
                        {
                            return "<多种>";
                        }
                        else
                        {
                            return "规则";
                        }
                    }
                    else
                    {
                        // A single distinct string is returned as is.
                        return result.First();
                    }
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                WantToModify(() => {
                    // The mixed marker cannot be written. The message is shown and no rebar
                    // changes, yet the notifications below still run.
                    if (value == "<多种>")
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出伸出长度");
                    }
                    else
                    {
                        Selected_YG1Rebars
                            .ToList()
                            .ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                                // Only "自定义" maps to mode 1. Any other string, whether "规则" or a
                                // specific rule name from the list, maps to mode 0.
                                rebar.Left_AnchorageTypeSetting.OutLengthMode = value == "自定义" ? 1 : 0;
                                rebar.LinkSet_Left();
                                // With symmetry on, each rebar's left change is also applied
                                // through LinkSetSymmetry, after LinkSet_Left has run.
                                if (IsRebar_YG1_Symmetry == 1) { rebar.LinkSetSymmetry(); }
                            });
                    }
                    // Only the mode properties are refreshed here. The anchorage type, the option
                    // lists and the hook properties are not re-raised.
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthMode_Left));
                    // The right-end mode is re-raised only under symmetry, because only then did
                    // LinkSetSymmetry run.
                    if (IsRebar_YG1_Symmetry == 1)
                    {
                        OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthMode_Right));
                    }
                    // Figure grid refresh only, the same flags as the type setters.
                    OnPropertyChanged_BeamRebar_Global(isNeedUpdateUI_byDataGridInDetailBar: false, isNeedUpdateUI_byDataGridInBoth: false, isNeedUpdateUI_byDataGridInFigure: true);
                });
                
            }
        }

        /// <summary>
        /// 获取并设置：水平第一排所选钢筋的通用右端伸出长度名称
        /// </summary>
        public string Selected_YG1Rebars_AnchorageOutLengthMode_Right
        {
            get
            {
                // Distinct right-end OutLengthModeString values across the selection.
                var result = new List<string>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (!result.Contains(rebar.Right_AnchorageTypeSetting.OutLengthModeString))
                        {
                            result.Add(rebar.Right_AnchorageTypeSetting.OutLengthModeString);
                        }
                    });
                if (result.Count == 0) { return ""; }
                else
                {
                    // Same collapse as the left getter: mixed strings give "<多种>" only when "自定义"
                    // is among them, and "规则" otherwise.
                    if (result.Count > 1)
                    {
                        if (result.Contains("自定义"))
                        {
                            return "<多种>";
                        }
                        else
                        {
                            return "规则";
                        }
                    }
                    else
                    {
                        return result.First();
                    }
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                WantToModify(() => {
                    // Mixed marker rejected with a message, with no change to any rebar.
                    if (value == "<多种>")
                    {
                        BeePCMessageBox.Show("请选择确定的一种伸出伸出长度");
                    }
                    else
                    {
                        Selected_YG1Rebars
                            .ToList()
                            .ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                                // "自定义" gives mode 1 and anything else gives 0, then LinkSet_Right
                                // runs. No symmetry step and no left-end refresh happen here.
                                rebar.Right_AnchorageTypeSetting.OutLengthMode = value == "自定义" ? 1 : 0;
                                rebar.LinkSet_Right();
                            });
                    }
                    // Only the right-end mode is re-raised before the figure grid refresh.
                    OnPropertyChanged(nameof(Selected_YG1Rebars_AnchorageOutLengthMode_Right));
                    OnPropertyChanged_BeamRebar_Global(isNeedUpdateUI_byDataGridInDetailBar: false, isNeedUpdateUI_byDataGridInBoth: false, isNeedUpdateUI_byDataGridInFigure: true);
                });
                
            }
        }

        /// <summary>
        /// 获取：水平第一排所选钢筋的通用左端锚固长度是否需要细化
        /// </summary>
        public bool Selected_YG1Rebars_IsNeedSetHookLength_Left
        {
            get
            {
                // Returns true as soon as one selected rebar's left type is a hook, so a mixed
                // selection counts as needing hook lengths. An empty selection gives false. Each
                // rebar's AnchorageTypeEnt_Selected must be set, since its AnchorageType is read
                // directly.
                foreach (var rebar in Selected_YG1Rebars)
                {
                    // Hook90, Hook90Down and Hook135 are the three hook kinds used by every
                    // hook-length property and setter below.
                    if (rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                        rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                        rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 获取：水平第一排所选钢筋的通用右端锚固长度是否需要细化
        /// </summary>
        public bool Selected_YG1Rebars_IsNeedSetHookLength_Right
        {
            get
            {
                // Right-end twin of the left check: true if any selected rebar's right type is one
                // of the three hook kinds.
                foreach (var rebar in Selected_YG1Rebars)
                {
                    if (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                        rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                        rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// 获取：水平第一排所选钢筋的通用左端锚固长度名称集
        /// </summary>
        public IEnumerable<string> Selected_YG1Rebars_HookLengths_Left
        {
            get
            {
                // Only rebars whose left type is a hook take part. Straight or other anchorages
                // add nothing, even when they are selected.
                var result = new List<string>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                              rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                              rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                        {
                            // Takes the first left HookLengthNames entry of each hooked rebar, so
                            // every hooked rebar needs at least one name.
                            if (!result.Contains(rebar.Left_AnchorageTypeSetting.HookLengthNames.First()))
                            {
                                result.Add(rebar.Left_AnchorageTypeSetting.HookLengthNames.First());
                            }
                        }
                    });
                // No hooked rebar (including an empty selection) gives no options.
                if (result.Count == 0) { return new List<string>(); }
                else
                {
                    // Differing first names collapse to "规则". A single shared name is kept ahead
                    // of "自定义" and "<多种>".
                    if (result.Count > 1)
                    {
                        return new List<string>() { "规则", "自定义", "<多种>" };
                    }
                    else
                    {
                        return new List<string>() { result.First(), "自定义", "<多种>" };
                    }
                }
            }
        }

        /// <summary>
        /// 获取：水平第一排所选钢筋的通用右端锚固长度名称集
        /// </summary>
        public IEnumerable<string> Selected_YG1Rebars_HookLengths_Right
        {
            get
            {
                // Right-end version: only rebars whose right type is a hook supply their first
                // HookLengthNames entry.
                var result = new List<string>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                              rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                              rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                        {
                            if (!result.Contains(rebar.Right_AnchorageTypeSetting.HookLengthNames.First()))
                            {
                                result.Add(rebar.Right_AnchorageTypeSetting.HookLengthNames.First());
                            }
                        }
                    });
                // Same shape as the left list: empty, or three options headed by the shared name
                // or "规则".
                if (result.Count == 0) { return new List<string>(); }
                else
                {
                    if (result.Count > 1)
                    {
                        return new List<string>() { "规则", "自定义", "<多种>" };
                    }
                    else
                    {
                        return new List<string>() { result.First(), "自定义", "<多种>" };
                    }
                }
            }
        }

        /// <summary>
        /// 获取并设置：水平第一排所选钢筋的通用左端锚固长度名称
        /// </summary>
        public string Selected_YG1Rebars_HookLengthMode_Left
        {
            get
            {
                // Reads HookLengthModeString only from rebars with a hooked left end. The rest of
                // the selection does not affect the result.
                var result = new List<string>();
                Selected_YG1Rebars
                    .ToList()
                    .ForEach(rebar => {
                        if (rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                              rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                              rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                        {
                            if (!result.Contains(rebar.Left_AnchorageTypeSetting.HookLengthModeString))
                            {
                                result.Add(rebar.Left_AnchorageTypeSetting.HookLengthModeString);
                            }
                        }
                    });
                // Empty when no selected rebar has a left hook, even if rebars are selected.
                if (result.Count == 0) { return ""; }
                else
                {
                    // Several distinct strings give "<多种>" only when "自定义" is among them,
                    // otherwise "规则". One string is returned unchanged.
                    if (result.Count > 1)
                    {
                        if (result.Contains("自定义"))
                        {
                            return "<多种>";
                        }
                        else
                        {
                            return "规则";
                        }
                    }
                    else
                    {
                        return result.First();
                    }
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                WantToModify(() => {
                    // The mixed marker is refused with a message, and no hook mode is written.
                    if (value == "<多种>")
                    {
                        BeePCMessageBox.Show("请选择确定的一种弯勾平直段长度");
                    }
                    else
                    {
                        Selected_YG1Rebars
                            .ToList()
                            .ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                                // Non-hooked rebars are skipped, so they keep their mode and get
                                // no LinkSet_Left call.
                                if (rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                                       rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                                       rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                                {
                                    // "自定义" gives hook mode 1 and any other value gives 0. After
                                    // that, LinkSet_Left runs, then LinkSetSymmetry when
                                    // IsRebar_YG1_Symmetry is 1.
                                    rebar.Left_AnchorageTypeSetting.HookLengthMode = value == "自定义" ? 1 : 0;
                                    rebar.LinkSet_Left();
                                    if (IsRebar_YG1_Symmetry == 1) { rebar.LinkSetSymmetry(); }
                                }
                            });
                    }
                    // The right-end hook mode is re-raised only under symmetry, because only then
                    // was it possibly changed.
                    OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengthMode_Left));
                    if (IsRebar_YG1_Symmetry == 1)
                    {
                        OnPropertyChanged(nameof(Selected_YG1Rebars_HookLengthMode_Right));
                    }
                    // Unlike the type and out-length setters, this refresh asks for the detail-bar
                    // grid and not the figure grid.
                    OnPropertyChanged_BeamRebar_Global(isNeedUpdateUI_byDataGridInDetailBar: true, isNeedUpdateUI_byDataGridInBoth: false, isNeedUpdateUI_byDataGridInFigure: false);
                });
                
            }
        }

        /// <summary>
        /// 获取并设置：腰筋第一排所选钢筋的通用左端锚固长度名称
        /// </summary>
        public string Selected_LumbarRebars_HookLengthMode_Left
        {
            get
            {
                // Same aggregation as the first-row hook mode, but over Selected_LumbarRebars,
                // counting only rebars with a hooked left end.
                var result = new List<string>();
                Selected_LumbarRebars
                    .ToList()
                    .ForEach(rebar => {
                        if (rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                              rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                              rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                        {
                            if (!result.Contains(rebar.Left_AnchorageTypeSetting.HookLengthModeString))
                            {
                                result.Add(rebar.Left_AnchorageTypeSetting.HookLengthModeString);
                            }
                        }
                    });
                // No hooked lumbar rebar gives an empty string.
                if (result.Count == 0) { return ""; }
                else
                {
                    // Mixed strings give "<多种>" when "自定义" is among them, otherwise "规则". One
                    // shared string is returned as is.
                    if (result.Count > 1)
                    {
                        if (result.Contains("自定义"))
                        {
                            return "<多种>";
                        }
                        else
                        {
                            return "规则";
                        }
                    }
                    else
                    {
                        return result.First();
                    }
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                WantToModify(() => {
                    // The mixed marker is rejected with a message, and the notifications still
                    // fire.
                    if (value == "<多种>")
                    {
                        BeePCMessageBox.Show("请选择确定的一种弯勾平直段长度");
                    }
                    else
                    {
                        Selected_LumbarRebars
                            .ToList()
                            .ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                                // Only lumbar rebars with a hooked left end are written to.
                                if (rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                                       rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                                       rebar.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                                {
                                    // Mode 1 for "自定义" and 0 for anything else, then LinkSet_Left.
                                    // The symmetry step here depends on IsRebar_Lumbar_Symmetry,
                                    // not on the first-row flag.
                                    rebar.Left_AnchorageTypeSetting.HookLengthMode = value == "自定义" ? 1 : 0;
                                    rebar.LinkSet_Left();
                                    if (IsRebar_Lumbar_Symmetry == 1) { rebar.LinkSetSymmetry(); }
                                }
                            });
                    }
                    OnPropertyChanged(nameof(Selected_LumbarRebars_HookLengthMode_Left));
                    // Under lumbar symmetry the right-end hook mode is also re-raised, since
                    // LinkSetSymmetry may have changed it.
                    if (IsRebar_Lumbar_Symmetry == 1)
                    {
                        OnPropertyChanged(nameof(Selected_LumbarRebars_HookLengthMode_Right));
                    }
                    // Detail-bar grid refresh, the same as the first-row hook-mode setter.
                    OnPropertyChanged_BeamRebar_Global(isNeedUpdateUI_byDataGridInDetailBar: true, isNeedUpdateUI_byDataGridInBoth: false, isNeedUpdateUI_byDataGridInFigure: false);
                });

            }
        }

        /// <summary>
        /// 获取并设置：腰筋第一排所选钢筋的通用右端锚固长度名称
        /// </summary>
        public string Selected_LumbarRebars_HookLengthMode_Right
        {
            get
            {
                // Distinct right-end hook mode strings of lumbar rebars whose right type is a
                // hook.
                var result = new List<string>();
                Selected_LumbarRebars
                    .ToList()
                    .ForEach(rebar => {
                        if (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                               rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                               rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                        {
                            if (!result.Contains(rebar.Right_AnchorageTypeSetting.HookLengthModeString))
                            {
                                result.Add(rebar.Right_AnchorageTypeSetting.HookLengthModeString);
                            }
                        }
                    });
                // Empty when no lumbar rebar has a right hook.
                if (result.Count == 0) { return ""; }
                else
                {
                    // Several strings collapse to "<多种>" if "自定义" is present, otherwise "规则". One
                    // string is returned as is.
                    if (result.Count > 1)
                    {
                        if (result.Contains("自定义"))
                        {
                            return "<多种>";
                        }
                        else
                        {
                            return "规则";
                        }
                    }
                    else
                    {
                        return result.First();
                    }
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                WantToModify(() => {
                    // The mixed marker only shows the message.
                    if (value == "<多种>")
                    {
                        BeePCMessageBox.Show("请选择确定的一种弯勾平直段长度");
                    }
                    else
                    {
                        Selected_LumbarRebars
                            .ToList()
                            .ForEach(delegate (IBeamRebar_Bottom_Lumbar rebar) {
                                // Only lumbar rebars with a hooked right end are changed.
                                if (rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                                    rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down ||
                                    rebar.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook135)
                                {
                                    // Unlike the first-row right-end setters, this one also calls
                                    // LinkSetSymmetry when IsRebar_Lumbar_Symmetry is 1, after
                                    // LinkSet_Right.
                                    rebar.Right_AnchorageTypeSetting.HookLengthMode = value == "自定义" ? 1 : 0;
                                    rebar.LinkSet_Right();
                                    if (IsRebar_Lumbar_Symmetry == 1) { rebar.LinkSetSymmetry(); }
                                }
                            });
                    }
                    OnPropertyChanged(nameof(Selected_LumbarRebars_HookLengthMode_Right));
                    // Under lumbar symmetry the left-end hook mode is re-raised as well, mirroring
                    // the left setter.
                    if (IsRebar_Lumbar_Symmetry == 1)
                    {
                        OnPropertyChanged(nameof(Selected_LumbarRebars_HookLengthMode_Left));
                    }
                    // Detail-bar grid refresh only, with the figure and shared grids not flagged.
                    OnPropertyChanged_BeamRebar_Global(isNeedUpdateUI_byDataGridInDetailBar: true, isNeedUpdateUI_byDataGridInBoth: false, isNeedUpdateUI_byDataGridInFigure: false);
                });

            }
        }
        #endregion

        #endregion
    }
}
