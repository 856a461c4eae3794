/*
 * Keeps a balcony-floor family type's derived rebar values in step with the parameters they depend
 * on, and extends the base family-symbol life cycle to cover its edge-banding parts and truss
 * rebar codes. The private setters take the name of a changed parameter and rewrite only the left
 * and right angles, straight lengths and hook lengths that depend on it. FlangingType picks which
 * side, left for 2 and right for 1, gets the fixed flanging values. Each life-cycle override walks
 * the left, middle and right edge-banding groups in that order, handling each group before the
 * items in its EdgebandingList. After defaults are restored, values are pasted or history is
 * revoked, the truss code whose CodeName matches Truss_Refer is looked up again and given the
 * current truss values. The bounding cube and the direction flag give the host's extent and its
 * reference line.
 */
using System.Collections.Generic;
using System.Linq;
using BeePC_ResourceLibrary;
using Autodesk.Revit.UI;
using BeePC_BaseModel;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>,


      IBeePCHost_BalconyFloor
        

    {
        #region 内部
        /// <summary>
        /// Recomputes rebar 2 and rebar 4 angles and lengths after the parameter called name has
        /// changed; with BalconyTypeEx 3 nothing here is rewritten.
        /// </summary>
        private void Rebar24Setting(string name)
        {
            if (BalconyTypeEx == 3)
            {
                return;
            }

            // Rebar 2 takes the real angle of what Rebar2Angle now holds, except for the slab
            // kind (BalconyTypeEx 1), which keeps -90 as BalconyTypeSetting sets it. Only the
            // change of Rebar2Angle triggers the rewrite.
            if (name == "Rebar2Angle")
            {
                SetValue(Rebar2AngleProperty1, GetRebarRealAngle(BalconyTypeEx == 1 ? -90 : Rebar2Angle), false, false);
            }

            if (name == "Rebar4Angle")
            {
                // Rebar 4 always takes the real angle of Rebar4Angle, with no per-type override.
                SetValue(Rebar4AngleProperty1, GetRebarRealAngle(Rebar4Angle), false, false);
            }

            // The length rules below run only for BalconyType 1; other types keep whatever rebar 2
            // and 4 lengths they already hold.
            if (BalconyType == 1)
            {
                if (name == "EdgebandingWidth" ||
                    name == "Rebar1Diameter" ||
                    name == "Rebar2Diameter" ||
                    name == "FlangingType" ||
                    name == "BalconyThickness" || (name == "ProtectBeamThickness" && BalconyType == 2) ||
                    name == "ProtectBoardThickness")
                {
                    // Left side is written unless FlangingType is 2, right side unless it is 1, so
                    // any other FlangingType value updates both sides.
                    if (FlangingType != 2)
                    {
                        // Straight length is the edge width less its cover, less three bar
                        // diameters when the bar is bent. Example: width 200, cover 20,
                        // Rebar2Diameter 8 and a non-zero Rebar2Angle1 give 200 - 20 - 24 = 156;
                        // with angle 0 it is 180.
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - (Rebar2Angle1 == 0 ? 0 : 3 * Rebar2Diameter);
                        SetValue(Rebar2LineLeftLengthProperty1, linerebarvalue1, false, false);

                        // Hook length fits the bar inside the slab depth, less cover on both
                        // faces, one rebar 1 diameter and three rebar 2 diameters. Example:
                        // thickness 120, cover 15, Rebar1Diameter 10, Rebar2Diameter 8 give 120 -
                        // 30 - 10 - 24 = 56.
                        linerebarvalue1 = BalconyThickness - ProtectBoardThickness * 2 - Rebar1Diameter - 3 * Rebar2Diameter;
                        SetValue(Rebar2HookLineLeftLengthProperty1, linerebarvalue1, false, false);
                    }
                    if (FlangingType != 1)
                    {
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - (Rebar2Angle1 == 0 ? 0 : 3 * Rebar2Diameter);
                        SetValue(Rebar2LineRightLengthProperty1, linerebarvalue1, false, false);

                        linerebarvalue1 = BalconyThickness - ProtectBoardThickness * 2 - Rebar1Diameter - 3 * Rebar2Diameter;
                        SetValue(Rebar2HookLineRightLengthProperty1, linerebarvalue1, false, false);
                    }
                }
                if (name == "EdgebandingWidth" ||
                   name == "Rebar4Diameter" ||
                    name == "FlangingType" ||
                   name == "BalconyThickness" || (name == "ProtectBeamThickness" && BalconyType == 2) ||
                   name == "ProtectBoardThickness")
                {
                    if (FlangingType != 2)
                    {
                        // Rebar 4 uses a fixed 20 deduction in place of a diameter-based bend
                        // allowance: width 200 and cover 20 give 160.
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - 20;
                       SetValue(Rebar4LineLeftLengthProperty1, linerebarvalue1, false, false);
                    }

                    if (FlangingType != 1)
                    {
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - 20;
                       SetValue(Rebar4LineRightLengthProperty1, linerebarvalue1, false, false);
                    }
                }
            }

        }
        /// <summary>
        /// When an edge-banding size, edge distance or the cover that applies to the current
        /// BalconyType changes, re-derives the main rebars and then the edge rebars, in that order.
        /// </summary>
        private void EdgebandingRebarSetting(string name)
        {
            if (
                    name == "EdgebandingWidth" ||
                    name == "EdgebandingDistance" ||
                    name == "TopEdgebandingLeft" ||
                    name == "TopEdgebandingRight" ||
                    name == "BottomEdgebandingLeft" ||
                    name == "BottomEdgebandingRight" ||
                    ((name == "ProtectBeamThickness") && BalconyType == 2) ||
                    (name == "ProtectBoardThickness" && BalconyType == 1)
                )
            {
                #region 修改钢筋

                #region 主筋
                // Rebars 12 and 10 are refreshed for every BalconyType; rebar 10 also takes the
                // current FlangingType.
                ChangedRebar12();
                ChangedRebar10(FlangingType);

                if (BalconyType == 1)
                {
                    ChangedRebar9();
                }
                #endregion

                #region 边筋
                // Edge rebars come after the main rebars and also end with a spacing update.
                EdgebandingRebarSetting_Other();
                #endregion

                #endregion
            }
        }

        /// <summary>
        /// Recomputes the left and right copies of rebars 1 and 3 (angles, straight lengths, hook
        /// lengths and upward angles) after the parameter called name has changed.
        /// </summary>
        private void Rebar13Setting_LR(string name)
        {
            #region 连接钢筋

            if (name == "Rebar1Angle" || name == "FlangingType")
            {
                // A flanged side drops the user angle: rebar 1 is fixed to -90 on the left when
                // FlangingType is 2 and on the right when it is 1.
                if (FlangingType != 2)
                {
                    SetValue(Rebar1Angle_LeftProperty, GetRebarRealAngle(Rebar1Angle), false, false);
                }
                else
                {
                    SetValue(Rebar1Angle_LeftProperty, GetRebarRealAngle(-90), false, false);
                }

                if (FlangingType != 1)
                {
                    SetValue(Rebar1Angle_RightProperty, GetRebarRealAngle(Rebar1Angle), false, false);
                }
                else
                {
                    SetValue(Rebar1Angle_RightProperty, GetRebarRealAngle(-90), false, false);
                }
            }

            if (name == "Rebar3Angle" || name == "FlangingType")
            {

                // Rebar 3 follows the same side rule but is fixed to 0 on the flanged side.
                if (FlangingType != 2)
                {
                    SetValue(Rebar3Angle_LeftProperty, GetRebarRealAngle(Rebar3Angle), false, false);
                }
                else
                {
                    SetValue(Rebar3Angle_LeftProperty, GetRebarRealAngle(0), false, false);
                }

                if (FlangingType != 1)
                {
                    SetValue(Rebar3Angle_RightProperty, GetRebarRealAngle(Rebar3Angle), false, false);
                }
                else
                {
                    SetValue(Rebar3Angle_RightProperty, GetRebarRealAngle(0), false, false);
                }
            }

            // The angle blocks above run first in the same call, so on a FlangingType change the
            // side angles are written before these lengths are worked out.
            if (name == "EdgebandingWidth" ||
                name == "Rebar1Diameter" ||
                name == "FlangingType" ||
                    ((name == "ProtectBeamThickness") && BalconyType == 2) ||
                    (name == "ProtectBoardThickness" && BalconyType == 1)
                )
            {
                // Each side tests its own angle: a side at angle 0 gets no three-diameter bend
                // allowance. Example: width 200, cover 20, Rebar1Diameter 10 give 170 for a bent
                // side and 180 for a straight one.
                var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - (Rebar1Angle_Left == 0 ? 0 : 3 * Rebar1Diameter);
                SetValue(Rebar1LineLength_LeftProperty, linerebarvalue1, false, false);
                linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - (Rebar1Angle_Right == 0 ? 0 : 3 * Rebar1Diameter);
                SetValue(Rebar1LineLength_RightProperty, linerebarvalue1, false, false);

                // The outward length is reapplied after the line lengths so it is rebuilt from the
                // current Rebar1OutLength.
                SetRebar1OutLength1(Rebar1OutLength);
            }

            if (name == "EdgebandingWidth" ||
                name == "Rebar3Diameter" ||
                name == "FlangingType" ||
                    ((name == "ProtectBeamThickness") && BalconyType == 2) ||
                    (name == "ProtectBoardThickness" && BalconyType == 1)
                )
            {
                // For BalconyType 2 the left line length is copied from Rebar3LineLength as given,
                // and the right side is not written in this block.
                if(BalconyType==2)
                {
                    SetValue(Rebar3LineLength_LeftProperty, Rebar3LineLength, false, false);
                }
                else
                {
                    if (FlangingType != 2)
                    {
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - (Rebar3Angle_Left == 0 ? 0 : 3 * Rebar3Diameter);
                        SetValue(Rebar3LineLength_LeftProperty, linerebarvalue1, false, false);
                    }
                    else
                    {
                        // On the flanged side rebar 3 takes the same fixed 20 deduction used for
                        // rebar 4, not the diameter-based bend allowance.
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - 20;
                        SetValue(Rebar3LineLength_LeftProperty, linerebarvalue1, false, false);
                    }

                    if (FlangingType != 1)
                    {
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - (Rebar3Angle_Right == 0 ? 0 : 3 * Rebar3Diameter);
                        SetValue(Rebar3LineLength_RightProperty, linerebarvalue1, false, false);
                    }
                    else
                    {
                        var linerebarvalue1 = EdgebandingWidth - EdgebandingProtectThickness - 20;
                        SetValue(Rebar3LineLength_RightProperty, linerebarvalue1, false, false);
                    }
                }



                // Rebar 3's outward length is reapplied after its line lengths, as is done for
                // rebar 1.
                SetRebar3OutLength(Rebar3OutLength);
            }

            if (name == "Rebar1Diameter" ||
                name == "FlangingType" ||
                name == "ProtectBoardThickness" ||
                name == "BalconyThickness")
            {
                // On the flanged side, except for BalconyType 2, the hook spans the slab depth
                // less both covers and three diameters (120 - 30 - 30 = 60 for thickness 120,
                // cover 15, diameter 10); otherwise it is Relation_RebarHookLine12 times the
                // diameter.
                var linerebarvalue1 = FlangingType == 2 && BalconyType != 2 ?
                    BalconyThickness - ProtectBoardThickness * 2 - 3 * Rebar1Diameter :
                    Relation_RebarHookLine12 * Rebar1Diameter;
                SetValue(Rebar1HookLineLength_LeftProperty, linerebarvalue1, false, false);
                linerebarvalue1 = FlangingType == 1 && BalconyType != 2 ?
                   BalconyThickness - ProtectBoardThickness * 2 - 3 * Rebar1Diameter :
                    Relation_RebarHookLine12 * Rebar1Diameter;
                SetValue(Rebar1HookLineLength_RightProperty, linerebarvalue1, false, false);
            }

            // Outside BalconyTypeEx 3 one shared upward angle drives both sides; inside it the
            // left values are edited directly and copied to the right.
            if (BalconyTypeEx != 3)
            {
                if (name == "Rebar1AngleUp")
                {
                    SetValue(Rebar1AngleUp_LeftProperty, GetRebarRealAngle(Rebar1AngleUp), false, false);
                    SetValue(Rebar1AngleUp_RightProperty, GetRebarRealAngle(Rebar1AngleUp), false, false);
                }
            }
            else
            {
                if (name == "Rebar1AngleUp_Left")
                {
                    SetValue(Rebar1AngleUp_RightProperty, GetRebarRealAngle(Rebar1AngleUp_Left), false, false);
                }
                if (name == "Rebar1HookLineLength_Left")
                {
                    SetValue(Rebar1HookLineLength_RightProperty, Rebar1HookLineLength_Left, false, false);
                }
                // With BalconyTypeEx 3 this call runs on every change, whatever name holds.
                UpdateLockedLA("");
            }


            // Rebar 3's upward angle is mirrored to both sides for every BalconyTypeEx.
            if (name == "Rebar3AngleUp")
            {
                SetValue(Rebar3AngleUp_LeftProperty, GetRebarRealAngle(Rebar3AngleUp), false, false);
                SetValue(Rebar3AngleUp_RightProperty, GetRebarRealAngle(Rebar3AngleUp), false, false);
            }




            #endregion
        }
        /// <summary>
        /// Sets the outward lengths of the extra edge bars in the three edge-banding groups, then
        /// refreshes edge-bar spacing.
        /// </summary>
        private void EdgebandingRebarSetting_Other()
        {
            // Only BalconyType 1 recomputes these lengths; the spacing call at the end runs for
            // every type.
            if (BalconyType == 1)
            {
                foreach (var item in Edgebanding.Edgebanding.OtherEdgebandingList)
                {
                    // Middle-group bars reach from the left edge width, less the top edge-banding
                    // when the left side is flanged (FlangingType 2), less cover and a
                    // three-diameter bend allowance when the bar's angle is not about zero.
                    var outLength = EdgebandingWidthLeft - (FlangingType == 2 ? TopEdgebandingLeft : 0) - EdgebandingProtectThickness - (item.EdgebandingAngle_LU.IsAlmostEqualTo(0) ? 0 : 3 * item.EdgebandingDiameter);
                    item.SetValue(item.EdgebandingOutLength_LUProperty, outLength, false, false);

                    // The right end mirrors the left, taking off the top right edge-banding when
                    // FlangingType is 1.
                    outLength = EdgebandingWidthRight - (FlangingType == 1 ? TopEdgebandingRight : 0) - EdgebandingProtectThickness - (item.EdgebandingAngle_RD.IsAlmostEqualTo(0) ? 0 : 3 * item.EdgebandingDiameter);
                    item.SetValue(item.EdgebandingOutLength_RDProperty, outLength, false, false);
                }

                // The left group's bars are set only when the left side is not flanged.
                if (FlangingType != 2)
                {
                    foreach (var item in Edgebanding.EdgebandingLeft.OtherEdgebandingList)
                    {
                        var outLength = EdgebandingWidth - EdgebandingProtectThickness - (item.EdgebandingAngle_RD.IsAlmostEqualTo(0) ? 0 : 3 * item.EdgebandingDiameter);
                        item.SetValue(item.EdgebandingOutLength_RDProperty, outLength, false, false);

                        // The LU end gets a negative length, the cover plus any bend allowance.
                        // Example: cover 20, diameter 8, bent bar gives -(20 + 24) = -44.
                        outLength = -(EdgebandingProtectThickness + (item.EdgebandingAngle_LU.IsAlmostEqualTo(0) ? 0 : 3 * item.EdgebandingDiameter));
                        item.SetValue(item.EdgebandingOutLength_LUProperty, outLength, false, false);
                    }
                }

                if (FlangingType != 1)
                {
                    foreach (var item in Edgebanding.EdgebandingRight.OtherEdgebandingList)
                    {
                        var outLength = EdgebandingWidth - EdgebandingProtectThickness - (item.EdgebandingAngle_RD.IsAlmostEqualTo(0) ? 0 : 3 * item.EdgebandingDiameter);
                        item.SetValue(item.EdgebandingOutLength_RDProperty, outLength, false, false);

                        outLength = -(EdgebandingProtectThickness + (item.EdgebandingAngle_LU.IsAlmostEqualTo(0) ? 0 : 3 * item.EdgebandingDiameter));
                        item.SetValue(item.EdgebandingOutLength_LUProperty, outLength, false, false);
                    }
                }
            }

            // Spacing is refreshed after the lengths so it works on the updated bars.
            EdgebandingRebarSpaceSetting("EdgebandingRebar");
        }
        #endregion

        #region 重写方法

        /// <summary>
        /// Runs the base rule adjustment first, then applies this host's balcony-type settings on
        /// top of it.
        /// </summary>
        protected override void OnAdjustToRule_AfterInit()
        {
            base.OnAdjustToRule_AfterInit();
            BalconyTypeSetting();
        }

        /// <summary>
        /// [Override]重新加载默认值
        /// </summary>
        protected override void OnReloadPropertyDefaultValues_FamilySymbol(Element element)
        {
            // The base symbol reloads first; then each group and each of its items reloads from
            // the same element.
            base.OnReloadPropertyDefaultValues_FamilySymbol(element);
            Edgebanding.EdgebandingLeft.ReloadPropertyDefaultValues(element);
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                item.ReloadPropertyDefaultValues(element);
            }
            Edgebanding.Edgebanding.ReloadPropertyDefaultValues(element);
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                item.ReloadPropertyDefaultValues(element);
            }
            Edgebanding.EdgebandingRight.ReloadPropertyDefaultValues(element);
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                item.ReloadPropertyDefaultValues(element);
            }

        }

        /// <summary>
        /// [Override]写入参数
        /// </summary>
        protected override void OnWriteParamValues_FamilySymbol()
        {
            // Base parameters are written to Fs first, then every edge-banding part, then the
            // truss rebar codes last.
            base.OnWriteParamValues_FamilySymbol();
            Edgebanding.EdgebandingLeft.WriteParamValues(Fs);
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                item.WriteParamValues(Fs);
            }
            Edgebanding.Edgebanding.WriteParamValues(Fs);
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                item.WriteParamValues(Fs);
            }
            Edgebanding.EdgebandingRight.WriteParamValues(Fs);
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                item.WriteParamValues(Fs);
            }

            WriteTrussCode(TrussRebarCodeEnts);
        }

        /// <summary>
        /// [Override]判断是否有修改
        /// </summary>
        protected override bool OnJudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // Reports a change as soon as any group or any of its items reports one; false is
            // returned only when none do.
            if (Edgebanding.EdgebandingLeft.JudgeIsChanged())
            {
                return true;
            }
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                if (item.JudgeIsChanged())
                {
                    return true;
                }
            }
            if (Edgebanding.Edgebanding.JudgeIsChanged())
            {
                return true;
            }
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                if (item.JudgeIsChanged())
                {
                    return true;
                }
            }
            if (Edgebanding.EdgebandingRight.JudgeIsChanged())
            {
                return true;
            }
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                if (item.JudgeIsChanged())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// [Override]设置默认值
        /// </summary>
        protected override void OnSetDefaultValues_FamilySymbol()
        {
            // Defaults are set on the base symbol and then on every edge-banding group and item in
            // the shared left, middle, right order.
            base.OnSetDefaultValues_FamilySymbol();
            Edgebanding.EdgebandingLeft.SetDefaultValues();
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                item.SetDefaultValues();
            }
            Edgebanding.Edgebanding.SetDefaultValues();
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                item.SetDefaultValues();
            }
            Edgebanding.EdgebandingRight.SetDefaultValues();
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                item.SetDefaultValues();
            }
        }

        /// <summary>
        /// [Override]恢复默认值
        /// </summary>
        protected override void OnRestoreToDefaultValues_FamilySymbol()
        {
            base.OnRestoreToDefaultValues_FamilySymbol();
            Edgebanding.EdgebandingLeft.RestoreToDefaultValues();
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                item.RestoreToDefaultValues();
            }
            Edgebanding.Edgebanding.RestoreToDefaultValues();
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                item.RestoreToDefaultValues();
            }
            Edgebanding.EdgebandingRight.RestoreToDefaultValues();
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                item.RestoreToDefaultValues();
            }

            // Restoring can change Truss_Refer, so the selected truss code is looked up again;
            // when no CodeName matches, selectedTrussRebarCodeEnt becomes null and nothing is
            // copied into it.
            selectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == this.Truss_Refer);
            if (selectedTrussRebarCodeEnt != null)
            {
                selectedTrussRebarCodeEnt.TrussXianSpace = TrussXianSpace;
                selectedTrussRebarCodeEnt.TrussWidth = TrussWidth;
                selectedTrussRebarCodeEnt.TrussHeight = TrussHeight;
                selectedTrussRebarCodeEnt.FuRebarDiameter = TrussFuRebarDiameter;
                selectedTrussRebarCodeEnt.ShangXuanRebarDiameter = TrussRebarDiameter_Top;
                selectedTrussRebarCodeEnt.XiaXuanRebarDiameter = TrussRebarDiameter_Bottom;
            }
        }

        /// <summary>
        /// [Override]复值实体处理
        /// </summary>
        protected override void OnCopyFS_FamilySymbol(IBeePCFamilySymbolEnt ent)
        {
            // Truss codes are replaced only when the source is also a balcony-floor symbol; for
            // any other source type the current list is left as it is.
            base.OnCopyFS_FamilySymbol(ent);
            var slab = ent as BalconyFloorFamilySymbolEnt;
            if (slab != null)
            {
                TrussRebarCodeEnts.Clear();
                foreach (var item in slab.TrussRebarCodeEnts)
                {
                    // Each source entry is passed to the TrussRebarCodeEnt constructor, so this
                    // list holds new objects and not the source's own instances.
                    TrussRebarCodeEnts.Add(new TrussRebarCodeEnt(item));
                }
            }
        }

        /// <summary>
        /// [Override]获取数据
        /// </summary>
        protected override IEnumerable<KeyValuePair<string, object>> OnGetValues_FamilySymbol()
        {
            // Collects key-value pairs from every edge-banding group and item in the same left,
            // middle, right order used by the other overrides.
            List<KeyValuePair<string, object>> pairs = new List<KeyValuePair<string, object>>();
            pairs.AddRange(Edgebanding.EdgebandingLeft.GetKeyValues());
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                pairs.AddRange(item.GetKeyValues());
            }
            pairs.AddRange(Edgebanding.Edgebanding.GetKeyValues());
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                pairs.AddRange(item.GetKeyValues());
            }
            pairs.AddRange(Edgebanding.EdgebandingRight.GetKeyValues());
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                pairs.AddRange(item.GetKeyValues());
            }
            return pairs;
        }

        /// <summary>
        /// [Override]设置数据
        /// </summary>
        protected override void OnPasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // The whole pair sequence is handed to every group and item, each in the fixed order.
            Edgebanding.EdgebandingLeft.PasteValues(pairs);
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                item.PasteValues(pairs);
            }
            Edgebanding.Edgebanding.PasteValues(pairs);
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                item.PasteValues(pairs);
            }
            Edgebanding.EdgebandingRight.PasteValues(pairs);
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                item.PasteValues(pairs);
            }

            // Pasting may change Truss_Refer or the truss values, so the matching truss code is
            // found again and synced; with no match it is left null.
            selectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == this.Truss_Refer);
            if (selectedTrussRebarCodeEnt != null)
            {
                selectedTrussRebarCodeEnt.TrussXianSpace = TrussXianSpace;
                selectedTrussRebarCodeEnt.TrussWidth = TrussWidth;
                selectedTrussRebarCodeEnt.TrussHeight = TrussHeight;
                selectedTrussRebarCodeEnt.FuRebarDiameter = TrussFuRebarDiameter;
                selectedTrussRebarCodeEnt.ShangXuanRebarDiameter = TrussRebarDiameter_Top;
                selectedTrussRebarCodeEnt.XiaXuanRebarDiameter = TrussRebarDiameter_Bottom;
            }

        }

        /// <summary>
        /// [Override]获取属性字典
        /// </summary>
        protected override Dictionary<RevitParamProperty, RevitParamValue> OnGetKeyValueDic_FamilySymbol()
        {
            //生成字典
            Dictionary<RevitParamProperty, RevitParamValue> revitParamValueDic = new Dictionary<RevitParamProperty, RevitParamValue>();

            // Dictionary.Add throws if two parts return the same RevitParamProperty key, so the
            // keys across all groups and items must not overlap.
            foreach (var item in Edgebanding.EdgebandingLeft.GetKeyValueDic())
            {
                revitParamValueDic.Add(item.Key, item.Value);
            }
            foreach (var i in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                foreach (var item in i.GetKeyValueDic())
                {
                    revitParamValueDic.Add(item.Key, item.Value);
                }
            }

            foreach (var item in Edgebanding.Edgebanding.GetKeyValueDic())
            {
                revitParamValueDic.Add(item.Key, item.Value);
            }
            foreach (var i in Edgebanding.Edgebanding.EdgebandingList)
            {
                foreach (var item in i.GetKeyValueDic())
                {
                    revitParamValueDic.Add(item.Key, item.Value);
                }
            }

            foreach (var item in Edgebanding.EdgebandingRight.GetKeyValueDic())
            {
                revitParamValueDic.Add(item.Key, item.Value);
            }
            foreach (var i in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                foreach (var item in i.GetKeyValueDic())
                {
                    revitParamValueDic.Add(item.Key, item.Value);
                }
            }
            return revitParamValueDic;
        }

        /// <summary>
        /// [Override]判断与参数列表类似
        /// </summary>
        protected override bool OnIsSimilarTo_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // The symbol counts as similar only if every group and every item is similar; the
            // first mismatch returns false.
            if (!Edgebanding.EdgebandingLeft.IsSimilarTo(pairs))
            {
                return false;
            }
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                if (!item.IsSimilarTo(pairs))
                {
                    return false;
                }
            }
            if (!Edgebanding.Edgebanding.IsSimilarTo(pairs))
            {
                return false;
            }
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                if (!item.IsSimilarTo(pairs))
                {
                    return false;
                }
            }
            if (!Edgebanding.EdgebandingRight.IsSimilarTo(pairs))
            {
                return false;
            }
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                if (!item.IsSimilarTo(pairs))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// [Override]保存历史纪录
        /// </summary>
        protected override IEnumerable<KeyValuePair<string, object>> OnSaveHistory_FamilySymbol()
        {
            // History pairs are gathered in the same group-then-items order as
            // OnGetValues_FamilySymbol.
            List<KeyValuePair<string, object>> pairs = new List<KeyValuePair<string, object>>();
            pairs.AddRange(Edgebanding.EdgebandingLeft.GetHistoryKeyValues());
            foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
            {
                pairs.AddRange(item.GetHistoryKeyValues());
            }
            pairs.AddRange(Edgebanding.Edgebanding.GetHistoryKeyValues());
            foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
            {
                pairs.AddRange(item.GetHistoryKeyValues());
            }
            pairs.AddRange(Edgebanding.EdgebandingRight.GetHistoryKeyValues());
            foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
            {
                pairs.AddRange(item.GetHistoryKeyValues());
            }
            return pairs;
        }

        /// <summary>
        /// [Override]撤销历史记录
        /// </summary>
        protected override void OnRevokeHistory_FamilySymbol()
        {
            // After the base undo restores the stored values, the selected truss code is looked up
            // again by Truss_Refer and given those values.
            base.OnRevokeHistory_FamilySymbol();

            selectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == this.Truss_Refer);
            if (selectedTrussRebarCodeEnt != null)
            {
                selectedTrussRebarCodeEnt.TrussXianSpace = TrussXianSpace;
                selectedTrussRebarCodeEnt.TrussWidth = TrussWidth;
                selectedTrussRebarCodeEnt.TrussHeight = TrussHeight;
                selectedTrussRebarCodeEnt.FuRebarDiameter = TrussFuRebarDiameter;
                selectedTrussRebarCodeEnt.ShangXuanRebarDiameter = TrussRebarDiameter_Top;
                selectedTrussRebarCodeEnt.XiaXuanRebarDiameter = TrussRebarDiameter_Bottom;
            }
        }



        #endregion



        #region 基础属性
        /// <summary>
        /// Every instance of this type reports the balcony-floor host mode.
        /// </summary>
        public override BeePCHostModeEnum BeePCHostMode
        {
            get
            {
                return BeePCHostModeEnum.BalconyFloor;
            }
        }
        #endregion

        #region 外围
        /// <summary>
        /// Builds a new cube on each read from the current sizes; the gap between the sixth and
        /// third arguments is EdgebandingHeight plus the left beam height, whatever Q2 is.
        /// </summary>
        public override BeePCCube Cube
        {
            get
            {
                return new BeePCCube(
                    0,
                    0 - BalconyLength,
                    0 - (Edgebanding.EdgebandingLeft.BeamHeight + Q2),
                    BalconyWidth,
                    0,
                    EdgebandingHeight - Q2)
                {
                    XNegative = GetMaxOutLength(0),
                    XPositive = GetMaxOutLength(2),
                    YPositive = GetMaxOutLength(1),
                };
            }
        }
        /// <summary>
        /// 获取当前宿主构件应该定位到的最大钢筋起点
        /// </summary>
        /// <returns></returns>
        private double GetMaxOutLength(int type)
        {
            // Starting from 0 means the result is never negative, even when every candidate length
            // is.
            double oulLength = 0;
            if (type == 0)
            {
                // The left extension applies only when the left side is flanged (FlangingType 2);
                // otherwise it is 0.
                if (FlangingType != 2)
                {
                    return 0;
                }
                foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
                {
                    if (item.EdgebandingOutLength_LU > oulLength)
                    {
                        oulLength = item.EdgebandingOutLength_LU;
                    }
                }
                // Rebar length is measured past the left edge width. Example: Rebar2LineLeftLength
                // 300 and EdgebandingWidthLeft 200 give 100.
                if (Rebar2LineLeftLength - EdgebandingWidthLeft > oulLength)
                {
                    oulLength = Rebar2LineLeftLength - EdgebandingWidthLeft;
                }
                if (Rebar4LineLeftLength - EdgebandingWidthLeft > oulLength)
                {
                    oulLength = Rebar4LineLeftLength - EdgebandingWidthLeft;
                }
            }
            else if (type == 1)
            {
                // The type 1 extension takes the largest outward length of the left and right
                // groups' bars and rebars 1 and 3, whatever the FlangingType.
                foreach (var item in Edgebanding.EdgebandingLeft.EdgebandingList)
                {
                    if (item.EdgebandingOutLength_LU > oulLength)
                    {
                        oulLength = item.EdgebandingOutLength_LU;
                    }
                }
                foreach (var item in Edgebanding.EdgebandingRight.EdgebandingList)
                {
                    if (item.EdgebandingOutLength_LU > oulLength)
                    {
                        oulLength = item.EdgebandingOutLength_LU;
                    }
                }
                if (Rebar1OutLength > oulLength)
                {
                    oulLength = Rebar1OutLength;
                }
                if (Rebar3OutLength > oulLength)
                {
                    oulLength = Rebar3OutLength;
                }
                if (Rebar1OutLength1 > oulLength)
                {
                    oulLength = Rebar1OutLength1;
                }

            }
            else if (type == 2)
            {
                // The right extension applies only when FlangingType is 1, and it uses the RD ends
                // of the middle group's bars.
                if (FlangingType != 1)
                {
                    return 0;
                }
                foreach (var item in Edgebanding.Edgebanding.EdgebandingList)
                {
                    if (item.EdgebandingOutLength_RD > oulLength)
                    {
                        oulLength = item.EdgebandingOutLength_RD;
                    }
                }
                if (Rebar2LineRightLength - EdgebandingWidthRight > oulLength)
                {
                    oulLength = Rebar2LineRightLength - EdgebandingWidthRight;
                }
                if (Rebar4LineRightLength - EdgebandingWidthRight > oulLength)
                {
                    oulLength = Rebar4LineRightLength - EdgebandingWidthRight;
                }
            }
            // Any type other than 0, 1 or 2 falls through and returns 0.
            return oulLength;
        }
        #endregion

        #region 接口方法

        /// <summary>
        /// 应该定位位置到的参考点，对于阳台板来说应该是方向线的位置，用该方法来获取
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_Flag_Direction GetFlag_Direction()
        {
            // Builds a new direction flag on each call from this host and its
            // DirectionAngleProperty.
            return new BeePCChildEnt_Flag_Direction_Floor(this, DirectionAngleProperty);
        }

        #endregion
    }
}
