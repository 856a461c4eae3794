/*
 * Reacts to a changed beam parameter by dispatching on the parameter's name and updating the
 * values that depend on it. The changed entity arrives as the event source, either this symbol or
 * one of its bottom, lumbar or row rebar children. The checks are independent ifs run in sequence,
 * so one name can fire several blocks; Height, for example, refreshes the lumbar heights, both key
 * slots and the weight. Some branches ask the user before copying a value to the selected rebars
 * or to rebars in the same row. Every call ends by reapplying rebar symmetry and refreshing the
 * beam name.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BeePC_Model.ParamModel.Interface;
using Exception = System.Exception;
using Point = System.Windows.Point;

namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam
    {
        #region 属性改变

        /// <summary>
        /// Entry point for every parameter change. Branch order matters where names overlap:
        /// Rebar_Bottom_RowCount recomputes the lumbar heights, then the bottom spacing, then the
        /// column count, in that order.
        /// </summary>
        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            // Anchorage values depend on beam type, torsion type and concrete strength, so they
            // are recomputed before the global and selected rebar views are notified. That way the
            // views show the adjusted values.
            if (e.RevitParamProperty.ParamName == "BeamType" || e.RevitParamProperty.ParamName == "TorsionType" || e.RevitParamProperty.ParamName == "ConcreteStrength")
            {
                AdjustAnchorageValue();
                OnPropertyChanged_BeamRebar_Global(true, true, true);
                OnPropertyChanged_BeamRebar_Selected(true, true, true);
            }

            //弯钩长度模式
            if (e.RevitParamProperty.ParamName == "LeftOutLengthMode" ||
                e.RevitParamProperty.ParamName == "RightOutLengthMode" ||
                e.RevitParamProperty.ParamName == "LeftHookLengthMode" ||
                e.RevitParamProperty.ParamName == "RightHookLengthMode")
            {
                // A left-side mode change relinks only the left end of the source rebar, and a
                // right-side change only the right end. Both views are then refreshed once.
                if (e.RevitParamProperty.ParamName == "LeftOutLengthMode" ||
                e.RevitParamProperty.ParamName == "LeftHookLengthMode")
                {
                    (e.Source as IBeamRebar_Bottom_Lumbar).LinkSet_Left();
                }
                if (e.RevitParamProperty.ParamName == "RightOutLengthMode" ||
                    e.RevitParamProperty.ParamName == "RightHookLengthMode")
                {
                    (e.Source as IBeamRebar_Bottom_Lumbar).LinkSet_Right();
                }
                OnPropertyChanged_BeamRebar_Global(true, true, true);
                OnPropertyChanged_BeamRebar_Selected(true, true, true);
            }

            //等级改变
            if (e.RevitParamProperty.ParamName == "Rebar_Bottom_Level" || e.RevitParamProperty.ParamName == "AseismaticLevel")
            {
                // AseismaticLevel matches both this block and the next, so a change to it relinks
                // every bottom rebar and also updates every lumbar rebar.
                foreach (RebarBottomRowEnt c in Rebar_Bottom_Rows)
                {
                    c.Reber_Bottoms.ForEach(p =>
                    {
                        p.LinkSet();
                    });
                }
            }

            // Lumbar rebars are refreshed through Update, not LinkSet as the bottom rebars are.
            if (e.RevitParamProperty.ParamName == "Rebar_Lumbar_Level" || e.RevitParamProperty.ParamName == "AseismaticLevel")
            {
                foreach (RebarLumbarRowEnt c in Rebar_Lumbar_Rows)
                {
                    c.Reber_Lumbars.ForEach(p =>
                    {
                        p.Update();
                    });
                }
            }

            // A new bottom-rebar diameter first reflows the spacing around that rebar, then
            // recomputes its out length from the diameter. The global diameter summary is notified
            // last.
            if (e.RevitParamProperty.ParamName == "Diameter" && e.Source is RebarBottomEnt)
            {
                LinkSetRebar_Bottoms_Distance(e.Source as RebarBottomEnt);
                (e.Source as RebarBottomEnt).LinkSetOutLength_ByDiameter();
                OnPropertyChanged("Rebar_Bottom_Diameter_Global");
            }
            if (e.RevitParamProperty.ParamName == "Diameter" && e.Source is RebarLumbarEnt)
            {
                (e.Source as RebarLumbarEnt).LinkSetOutLength_ByDiameter();
                OnPropertyChanged("Rebar_Lumbar_Diameter_Global");
            }

            // Warns when a lumbar offset is nonzero but smaller than 5, comparing within a
            // tolerance of 0.00328. An offset of -3 becomes 3, which is below 5 and not zero, so
            // the warning shows. An offset of 0 counts as no offset and passes silently.
            if (e.RevitParamProperty.ParamName.Contains("Offset") && e.Source is RebarLumbarEnt)
            {
                double num = Math.Abs((double)(e.Source as RebarLumbarEnt).GetValue(e.RevitParamProperty));
                if (num.IsLessThan(5, 0.00328) 
                    && !num.IsAlmostEqualTo(0, 0.00328))
                {
                    BeePCMessageBox.Show("避筋距离太小可能会导致弯折太小不能生成");
                }
            }

            // The bottom-rebar check is the same, but the threshold is 10.
            if (e.RevitParamProperty.ParamName.Contains("Offset") && e.Source is RebarBottomEnt)
            {
                double num = Math.Abs((double)(e.Source as RebarBottomEnt).GetValue(e.RevitParamProperty));
                if (num.IsLessThan(10, 0.00328)
                    && !num.IsAlmostEqualTo(0, 0.00328))
                {
                    BeePCMessageBox.Show("避筋距离太小可能会导致弯折太小不能生成");
                }
            }

            // Editing a rebar's end length offers to copy it to the other rebars in the same row
            // that share its diameter. Each of the four cases (left or right, bottom or lumbar)
            // goes to its matching helper.
            if (e.RevitParamProperty.ParamName == "Left_Length" && e.Source is RebarBottomEnt)
            {
                LinkSetLeftOutLength(e.Source as RebarBottomEnt);
            }
            if (e.RevitParamProperty.ParamName == "Right_Length" && e.Source is RebarBottomEnt)
            {
                LinkSetRightOutLength(e.Source as RebarBottomEnt);
            }
            if (e.RevitParamProperty.ParamName == "Left_Length" && e.Source is RebarLumbarEnt)
            {
                LinkSetLeftOutLength(e.Source as RebarLumbarEnt);
            }
            if (e.RevitParamProperty.ParamName == "Right_Length" && e.Source is RebarLumbarEnt)
            {
                LinkSetRightOutLength(e.Source as RebarLumbarEnt);
            }

            //同方位修改直钩的端头长度
            if (e.RevitParamProperty.ParamName == "Left_Length_HookLiner" && 
                e.Source is RebarBottomEnt && Selected_BottomRebars.Count() > 1 &&
                BeePCMessageBox.ShowQuestion("是否需要同时修改所有选中的底筋？") == System.Windows.Forms.DialogResult.Yes)
            {
                // Reached only when more than one bottom rebar is selected and the user answers
                // Yes. The source's left hook liner length is copied only to selected rebars whose
                // left anchorage is Hook90 or Hook90Down; the others keep their value.
                Selected_BottomRebars.ToList().ForEach(p =>
                {
                    if (p.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                    p.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)
                    {
                        (p as RebarBottomEnt).SetValue((p as RebarBottomEnt).Left_Length_HookLinerProperty, 
                            (e.Source as RebarBottomEnt).Left_Length_HookLiner);
                    }
                });
            }
            //同方位修改直钩的端头长度
            if (e.RevitParamProperty.ParamName == "Right_Length_HookLiner" &&
               e.Source is RebarBottomEnt && Selected_BottomRebars.Count() > 1 &&
               BeePCMessageBox.ShowQuestion("是否需要同时修改所有选中的底筋？") == System.Windows.Forms.DialogResult.Yes)
            {
                // Right-end counterpart of the block above; the filter uses each rebar's right
                // anchorage type.
                Selected_BottomRebars.ToList().ForEach(p =>
                {
                    if (p.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                    p.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)
                    {
                        (p as RebarBottomEnt).SetValue((p as RebarBottomEnt).Right_Length_HookLinerProperty, 
                            (e.Source as RebarBottomEnt).Right_Length_HookLiner);
                    }
                });
            }
            //同方位修改直钩的端头长度
            if (e.RevitParamProperty.ParamName == "Left_Length_HookLiner" &&
                e.Source is RebarLumbarEnt && (e.Source as RebarLumbarEnt).BeamRebarType== BeamRebarTypeENUM.Lumbar 
                && Selected_LumbarRebars.Count() > 1 &&
                BeePCMessageBox.ShowQuestion("是否需要同时修改所有选中的腰筋？") == System.Windows.Forms.DialogResult.Yes)
            {
                // Runs only when the source is a Lumbar-type rebar. The type test applies to the
                // source alone: every selected lumbar rebar is filtered only by its left anchorage
                // type.
                Selected_LumbarRebars.ToList().ForEach(p =>
                {
                    if (p.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                    p.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)
                    {
                        (p as RebarLumbarEnt).SetValue((p as RebarLumbarEnt).Left_Length_HookLinerProperty, 
                            (e.Source as RebarLumbarEnt).Left_Length_HookLiner);
                    }
                });
            }
            //同方位修改直钩的端头长度
            if (e.RevitParamProperty.ParamName == "Right_Length_HookLiner" &&
               e.Source is RebarLumbarEnt && (e.Source as RebarLumbarEnt).BeamRebarType == BeamRebarTypeENUM.Lumbar &&
               Selected_LumbarRebars.Count() > 1 &&
               BeePCMessageBox.ShowQuestion("是否需要同时修改所有选中的腰筋？") == System.Windows.Forms.DialogResult.Yes)
            {
                // Right-end counterpart for a Lumbar-type source, with the same selection and the
                // same anchorage filter.
                Selected_LumbarRebars.ToList().ForEach(p =>
                {
                    if (p.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                    p.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)
                    {
                        (p as RebarLumbarEnt).SetValue((p as RebarLumbarEnt).Right_Length_HookLinerProperty,
                            (e.Source as RebarLumbarEnt).Right_Length_HookLiner);
                    }
                });
            }

            //同方位修改直钩的端头长度
            if (e.RevitParamProperty.ParamName == "Left_Length_HookLiner" &&
                e.Source is RebarLumbarEnt && (e.Source as RebarLumbarEnt).BeamRebarType == BeamRebarTypeENUM.YG1 
                && Selected_LumbarRebars.Count() > 1 &&
                BeePCMessageBox.ShowQuestion("是否需要同时修改所有选中的YG1？") == System.Windows.Forms.DialogResult.Yes)
            {
                // Same copy for a YG1-type source. It uses the same Selected_LumbarRebars set as
                // the Lumbar case and differs only in the prompt.
                Selected_LumbarRebars.ToList().ForEach(p =>
                {
                    if (p.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                    p.Left_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)
                    {
                        (p as RebarLumbarEnt).SetValue((p as RebarLumbarEnt).Left_Length_HookLinerProperty,
                            (e.Source as RebarLumbarEnt).Left_Length_HookLiner);
                    }
                });
            }
            //同方位修改直钩的端头长度
            if (e.RevitParamProperty.ParamName == "Right_Length_HookLiner" &&
               e.Source is RebarLumbarEnt && (e.Source as RebarLumbarEnt).BeamRebarType == BeamRebarTypeENUM.YG1 
               && Selected_LumbarRebars.Count() > 1 &&
               BeePCMessageBox.ShowQuestion("是否需要同时修改所有选中的YG1？") == System.Windows.Forms.DialogResult.Yes)
            {
                // Right-end counterpart for a YG1-type source.
                Selected_LumbarRebars.ToList().ForEach(p =>
                {
                    if (p.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90 ||
                    p.Right_AnchorageTypeSetting.AnchorageTypeEnt_Selected.AnchorageType == AnchorageTypeENUM.Hook90Down)
                    {
                        (p as RebarLumbarEnt).SetValue((p as RebarLumbarEnt).Right_Length_HookLinerProperty,
                            (e.Source as RebarLumbarEnt).Right_Length_HookLiner);
                    }
                });
            }

            // Lumbar row heights depend on the rule flag, the bottom row layout, the overall
            // height, the floor thickness and ModifyHeight, so any of these recomputes them.
            if (e.RevitParamProperty.ParamName == "IsLumbarRule" ||
                e.RevitParamProperty.ParamName == "Rebar_Bottom_RowDistance" ||
                e.RevitParamProperty.ParamName == "Rebar_Bottom_RowCount" ||
                e.RevitParamProperty.ParamName == "Height" ||
                e.RevitParamProperty.ParamName == "FloorThickness" ||
                e.RevitParamProperty.ParamName == "ModifyHeight")
            {
                LinkSetRebar_Lumbar_Height();
            }

            if (e.RevitParamProperty.ParamName == "Lacing_Level" ||
                e.RevitParamProperty.ParamName == "Lacing_Diameter" ||
                e.RevitParamProperty.ParamName == "Hooping_Level" ||
                e.RevitParamProperty.ParamName == "Hooping_Diameter")
            {
                // Hook liner lengths are recomputed when the level or diameter of the lacing or
                // hooping bars changes.
                LinkSetHookLiner();
            }

            if (e.RevitParamProperty.ParamName == "Hooping_Branch_Length" ||
               e.RevitParamProperty.ParamName == "Lacing_Length_HookLiner")
            {
                // The same recompute runs when the branch length or the lacing hook liner length
                // changes.
                LinkSetHookLiner();
            }

            if (e.RevitParamProperty.ParamName == "Width" ||
                e.RevitParamProperty.ParamName == "Rebar_Bottom_Row_ColumnCount" ||
                e.RevitParamProperty.ParamName == "Rebar_Bottom_RowCount" ||
                e.RevitParamProperty.ParamName == "MaskantThinkness")
            {
                // Recomputes the bottom-rebar spacing across the whole beam when the width, the
                // column or row counts, or MaskantThinkness change.
                LinkSetRebar_Bottoms_Distance();
            }

            if (e.RevitParamProperty.ParamName.Contains("Rebar_Bottom_Row_Distance"))
            {
                // A row's own distance parameter reflows only that row. The row and the changed
                // property are passed so the helper knows which distance was edited.
                LinkSetRebar_Bottoms_Distance(e.Source as RebarBottomRowEnt, e.RevitParamProperty);
            }

            if (e.RevitParamProperty.ParamName == "KeySlotCountJudgeValue" ||
                e.RevitParamProperty.ParamName == "Height" ||
                e.RevitParamProperty.ParamName == "KeySlot_CD" ||
                e.RevitParamProperty.ParamName == "KeySlot_IsUserDefine")
            {
                // The left slot reacts to KeySlot_CD and the right slot to KeySlot_CD_Right; both
                // react to the judge value, Height and the user-define flag. The flag passed in is
                // true only when Height or KeySlotCountJudgeValue changed.
                LinkSetKeySlot_Left(e.RevitParamProperty.ParamName == "Height" ||
                    e.RevitParamProperty.ParamName == "KeySlotCountJudgeValue");
            }

            if (e.RevitParamProperty.ParamName == "KeySlotCountJudgeValue" ||
                e.RevitParamProperty.ParamName == "Height" ||
                e.RevitParamProperty.ParamName == "KeySlot_CD_Right" ||
                e.RevitParamProperty.ParamName == "KeySlot_IsUserDefine")
            {
                LinkSetKeySlot_Right(e.RevitParamProperty.ParamName == "Height" ||
                    e.RevitParamProperty.ParamName == "KeySlotCountJudgeValue");
            }

            if (e.RevitParamProperty.ParamName == "Hooping_Branch_Type" ||
                e.RevitParamProperty.ParamName == "TorsionType")
            {
                // Branch length type depends on both the branch type and the torsion type.
                LinkSetHooping_Branch_LengthType();
            }

            if (e.RevitParamProperty.ParamName == "Hooping_Branch_LengthType")
            {
                // The branch length is derived from its length type, so changing the type
                // recomputes the length.
                LinkSetHooping_Branch_Length();
            }

            if (e.RevitParamProperty.ParamName == "Rebar_Bottom_Material")
            {
                // Keeps the bottom rebar's out material in step with its main material.
                LinkSetRebar_Bottom_OutMaterial();
            }

            if (e.RevitParamProperty.ParamName == "Hooping_1_Material")
            {
                // Propagates the first hooping material to the hooping bars that follow it.
                LinkSetHooping_Material();
            }

            if (e.RevitParamProperty.ParamName == "HangingPoint_Count" ||
                e.RevitParamProperty.ParamName == "Length")
            {
                // Hanging point spacing depends on both the number of points and the beam length.
                LinkSetHangingPoint_Distance();
            }

            if (e.RevitParamProperty.ParamName == "Rebar_Bottom_RowCount")
            {
                // A change in the row count resizes the per-row column counts.
                LinkSetRebar_Bottom_Row_ColumnCount();
            }

            if (e.RevitParamProperty.ParamName == "KeySlot_IsNeed_Top")
            {
                // A value of 0 turns the top key slot off by zeroing its width, height and
                // distance. Any other value restores defaults of 100 wide, 50 high and distance 0.
                if (KeySlot_IsNeed_Top == 0)
                {
                    SetValue(KeySlot_Width_TopProperty, 0.0, false);
                    SetValue(KeySlot_Height_TopProperty, 0.0, false);
                    SetValue(KeySlot_Distance_TopProperty, 0.0, false);
                }
                else
                {
                    SetValue(KeySlot_Width_TopProperty, 100.0, false);
                    SetValue(KeySlot_Height_TopProperty, 50.0, false);
                    SetValue(KeySlot_Distance_TopProperty, 0.0, false);
                }
            }

            if (e.RevitParamProperty.ParamName == "Hooping_Branch_Count")
            {
                // With 3 branches the first test fails and the second passes, so only the right
                // Distance4 resets to 20. With 2 or fewer branches both reset.
                if (Hooping_Branch_Count <= 2)
                {
                    SetValue(Hooping_Branch_Distance4_LeftProperty, 20.0, false);
                }
                if (Hooping_Branch_Count <= 3)
                {
                    SetValue(Hooping_Branch_Distance4_RightProperty, 20.0, false);
                }
            }

            // Applies only when IsLumbarRule is 0. The clear height is split evenly by the lumbar
            // row count, and the result goes to all four gap properties whatever the count.
            // Example: Height 700, FloorThickness 130, ModifyHeight 0, top and bottom row offsets
            // of 50, and 2 bottom rows 50 apart give detla = 700-130-0-50-50-25 = 445. With 2
            // lumbar rows that is 222.5, which rounds to 222.
            if (e.RevitParamProperty.ParamName == "Rebar_Lumbar_RowCount" && IsLumbarRule == 0)
            {
                var detla = Height - FloorThickness - ModifyHeight - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Bottom_Distance_Row0ToBottom -
                        (Rebar_Bottom_RowCount - 1) * Rebar_Bottom_RowDistance / 2;

                SetValue(Rebar_Lumbar_Distance_Row1To0Property, Math.Round(detla / Rebar_Lumbar_RowCount), false);
                SetValue(Rebar_Lumbar_Distance_Row2To1Property, Math.Round(detla / Rebar_Lumbar_RowCount), false);
                SetValue(Rebar_Lumbar_Distance_Row3To2Property, Math.Round(detla / Rebar_Lumbar_RowCount), false);
                SetValue(Rebar_Lumbar_Distance_Row4To3Property, Math.Round(detla / Rebar_Lumbar_RowCount), false);
            }

            if (e.RevitParamProperty.ParamName == "Ring_SelectedType")
            {
                // Rebuilds the rings field from the values allowed by the family parameter looked
                // up by name, keeping only nested family type references. First throws if the
                // symbol has no such parameter.
                rings = Fs.Family.GetFamilyTypeParameterValues(Fs.GetParameters("吊环类型").First().Id)
                    .Select(p => Fs.Document.GetElement(p)).Where(p => p is NestedFamilyTypeReference).
                    Select(p => p as NestedFamilyTypeReference);

                // Ring_SelectedType 1 selects the first ring family and any other value the
                // second. If no matching family is found, Ring_ElementId is left unchanged.
                var ring = rings.FirstOrDefault(p => p.FamilyName == (Ring_SelectedType == 1 ? "吊环-1" : "吊环-2"));
                if (ring != null)
                {
                    SetValue(Ring_ElementIdProperty, ring.Id, false);
                }

            }

            if (e.RevitParamProperty.ParamName == "Ring_Diameter" ||
                e.RevitParamProperty.ParamName == "Ring_SelectedLevel" ||
                e.RevitParamProperty.ParamName == "Ring_AdjustRatio" ||
                e.RevitParamProperty.ParamName == HangingPoint_CountProperty.ParamName)
            {
                if (e.RevitParamProperty.ParamName == "Ring_Diameter")
                {
                    // The level list is notified first so that Ring_Levels reflects the new
                    // diameter. If the current level is no longer offered, it falls back to the
                    // first entry, and First throws on an empty list.
                    OnPropertyChanged("Ring_Levels");
                    if (!Ring_Levels.Contains(Ring_SelectedLevel))
                    {
                        SetValue(Ring_SelectedLevelProperty, Ring_Levels.First(), false);
                    }
                    OnPropertyChanged("Ring_SelectedLevel");
                }

                // Ring weight values are refreshed for a diameter, level, ratio or hanging point
                // count change.
                OnPropertyChanged("Ring_Weight");
                OnPropertyChanged("Ring_WeightCalc");
            }

            if (e.RevitParamProperty.ParamName == "Nut_ElementId" ||
                e.RevitParamProperty.ParamName == "Nut_AdjustRatio" ||
                e.RevitParamProperty.ParamName == HangingPoint_CountProperty.ParamName)
            {
                // Nut weights depend on the chosen nut, its ratio and the number of hanging
                // points.
                OnPropertyChanged("Nut_Weight");
                OnPropertyChanged("Nut_WeightCalc");
            }


            if (e.RevitParamProperty.ParamName == "Sling_ElementId" ||
                e.RevitParamProperty.ParamName == "Sling_AdjustRatio" ||
                e.RevitParamProperty.ParamName == HangingPoint_CountProperty.ParamName)
            {
                // Sling weights depend on the same three inputs for the sling.
                OnPropertyChanged("Sling_Weight");
                OnPropertyChanged("Sling_WeightCalc");
            }

            if (e.RevitParamProperty.ParamName == "Width" ||
                e.RevitParamProperty.ParamName == "Height" ||
                e.RevitParamProperty.ParamName == "Length" ||
                e.RevitParamProperty.ParamName == "LeftAside" ||
                e.RevitParamProperty.ParamName == "RightAside")
            {
                // Geometry changes the beam weight, so the ring, nut and sling calc values are
                // refreshed along with it.
                OnPropertyChanged("Weight");

                OnPropertyChanged("Ring_WeightCalc");
                OnPropertyChanged("Nut_WeightCalc");
                OnPropertyChanged("Sling_WeightCalc");
            }

            // Runs after every change, whatever the parameter name, so symmetric rebars and the
            // beam name never lag behind an edit.
            LinkSetSymmetry();
            LinkSetBeamName();
        }


        /// <summary>
        /// Each symmetry flag is applied independently. YG1 rebars live in lumbar row 0 and
        /// ordinary lumbar rebars in rows 1 and up, so the YG1 branch indexes row 0 directly and
        /// needs at least one lumbar row.
        /// </summary>
        private void LinkSetSymmetry()
        {
            if (IsRebar_Bottom_Symmetry == 1)
            {
                foreach (var row in Rebar_Bottom_Rows)
                {
                    foreach (RebarBottomEnt item in row.Reber_Bottoms)
                    {
                        item.LinkSetSymmetry();
                    }
                }
            }

            if (IsRebar_YG1_Symmetry == 1)
            {
                foreach (RebarLumbarEnt item in Rebar_Lumbar_Rows[0].Reber_Lumbars) 
                {
                    item.LinkSetSymmetry();
                }
            }

            if (IsRebar_Lumbar_Symmetry == 1)
            {
                //腰筋
                for (int i = 1; i < Rebar_Lumbar_Rows.Count; i++)
                {
                    foreach (RebarLumbarEnt item in Rebar_Lumbar_Rows[i].Reber_Lumbars)
                    {
                        item.LinkSetSymmetry();
                    }
                }
            }
        }


        /// <summary>
        /// Candidates are the other lumbar rebars in the same row whose diameter matches within
        /// 0.00328 and whose LeftOutLengthMode is 1. The user is asked only when at least one
        /// candidate exists, and on Yes each one receives the source's Left_Length.
        /// </summary>
        private void LinkSetLeftOutLength(RebarLumbarEnt rebar)
        {
            var rebars = rebar.RebarLumbarRowEnt.Reber_Lumbars.Where(p => p != rebar && p.Diameter.IsAlmostEqualTo(rebar.Diameter, 0.00328)
            && p.LeftOutLengthMode == 1)
            .ToList();
            if(rebars.Count>0&&BeePCMessageBox.ShowQuestion("是否需要同时修改同一行相同直径的钢筋？") == System.Windows.Forms.DialogResult.Yes)
            {
                rebars.ForEach(p =>
                {
                    p.SetValue(p.Left_LengthProperty, rebar.Left_Length, false, true);
                });
            }
        }

        /// <summary>
        /// Right-end counterpart for lumbar rebars, filtered on RightOutLengthMode and copying
        /// Right_Length.
        /// </summary>
        private void LinkSetRightOutLength(RebarLumbarEnt rebar)
        {
            var rebars = rebar.RebarLumbarRowEnt.Reber_Lumbars.Where(p => p != rebar && p.Diameter.IsAlmostEqualTo(rebar.Diameter, 0.00328)
            && p.RightOutLengthMode == 1)
            .ToList();
            if (rebars.Count > 0 && BeePCMessageBox.ShowQuestion("是否需要同时修改同一行相同直径的钢筋？") == System.Windows.Forms.DialogResult.Yes)
            {
                rebars.ForEach(p =>
                {
                    p.SetValue(p.Right_LengthProperty, rebar.Right_Length, false, true);
                });
            }
        }

        /// <summary>
        /// Bottom-rebar counterpart, searching the source's bottom row with the same diameter and
        /// mode-1 filter.
        /// </summary>
        private void LinkSetLeftOutLength(RebarBottomEnt rebar)
        {
            var rebars = rebar.RebarBottomRowEnt.Reber_Bottoms.Where(p => p != rebar && p.Diameter.IsAlmostEqualTo(rebar.Diameter, 0.00328)
            && p.LeftOutLengthMode == 1)
            .ToList();
            if (rebars.Count > 0 && BeePCMessageBox.ShowQuestion("是否需要同时修改同一行相同直径的钢筋？") == System.Windows.Forms.DialogResult.Yes)
            {
                rebars.ForEach(p =>
                {
                    p.SetValue(p.Left_LengthProperty, rebar.Left_Length, false, true);
                });
            }
        }
        #endregion
    }
}
