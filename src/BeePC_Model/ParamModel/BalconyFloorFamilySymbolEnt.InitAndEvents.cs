/*
 * Sets up and maintains the rebar parameters of a balcony floor symbol. On init it builds the
 * edgebanding rebar helper, writes defaults for parameters still holding the -1 "not set" marker,
 * and sets lock flags: 1 when a rebar length already equals its rule value within tolerance, 0
 * otherwise. InitTruss runs last. Later, OnPC_ParamChanging can cancel an edit before it is
 * applied, and OnPC_ParamChanged passes the changed parameter name through a fixed chain of
 * setters. Each setter acts only on the names it watches and re-applies rule values only where the
 * lock flag from init is 1.
 */
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Xml.Serialization;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor, IBeePCHost
    {
        /// <summary>
        /// Each block below acts only while its parameter still holds -1, so running init again
        /// keeps values and lock flags that are already set. Edgebanding has to be built first
        /// because the Rebar5, Rebar6 and Rebar9 lock checks read its groups.
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            #region 准备工作
            this.Edgebanding = new RebarEdgebanding(this.Fs, this);

            // The helper gets this symbol both in its constructor and through RegistEdgebanging.
            // The Rebar5, Rebar6 and Rebar9 lock checks below read lengths from its left, right
            // and middle groups, so this has to run before them.
            this.Edgebanding.RegistEdgebanging(this);

            // The truss edge fields are read here, before the defaults and InitTruss run.
            _trussedge_left = TrussProjectThicknessLeft1;
            _trussedge_right = TrussProjectThicknessRight1;


            //一次性设置
            {
                // String parameters use "-1" and integer parameters use -1 as the unset marker.
                // Rebar grade parameters default to "HRB400" and the truss reference defaults to
                // "B80".
                if (XuanRebarLevel == "-1")
                {
                    this.SetValue(XuanRebarLevelProperty, "HRB400", false);
                }

                if (FuRebarLevel == "-1")
                {
                    this.SetValue(FuRebarLevelProperty, "HRB400", false);
                }

                if (YaojinLevel_LR == "-1")
                {
                    this.SetValue(YaojinLevel_LRProperty, "HRB400", false);
                }

                if (YaojinLevel_C == "-1")
                {
                    this.SetValue(YaojinLevel_CProperty, "HRB400", false);
                }

                if (Truss_Refer == "-1")
                {
                    this.SetValue(Truss_ReferProperty, "B80", false);
                }

                if (DripLineType == -1)
                {
                    // The comparison is strict: DriplineEdge 30 with EdgebandingWidthLeft 20 gives
                    // type 0, while 20 against 20 gives type 1.
                    int value = DriplineEdge > EdgebandingWidthLeft ? 0 : 1;
                    this.SetValue(DripLineTypeProperty, value, false);
                }

                if (FaceChecked == -1)
                {
                    this.SetValue(FaceCheckedProperty, 0, false);
                }

                if (ManualTrussSettingChecked == -1)
                {
                    this.SetValue(ManualTrussSettingCheckedProperty, 0, false);
                }

                if (FlangingType == -1)
                {
                    this.SetValue(FlangingTypeProperty, 0, false);
                }

                if (KeySlotHeightType == -1)
                {
                    this.SetValue(KeySlotHeightTypeProperty, 1, false);
                }

                // The seismic level defaults to the non-seismic text value.
                if (AseismaticLevel == "-1")
                {
                    this.SetValue(AseismaticLevelProperty, "非抗震", false);
                }

                // BalconyType 2 is never locked. Because && binds tighter than ||, the condition
                // means (OutLength ≈ La and no truss rows) or (Length_Other ≈
                // Relation_RebarLocked40 × diameter and truss rows > 0). So which length is tested
                // depends on TrussRows. For example, with factor k and diameter 10, Length_Other
                // locks only if it is within tolerance of 10k.
                if (Rebar1Locked_Top == -1)
                {
                    if (BalconyType == 2)
                    {
                        Rebar1Locked_Top = 0;
                    }
                    else if (this.Rebar1OutLength.IsAlmostEqualTo(GetReabr1LaValue(), 0.00328) && TrussRows == 0 ||
                        (this.Rebar1Length_Other).IsAlmostEqualTo((double)Relation_RebarLocked40 * Rebar1Diameter, 0.00328) && TrussRows > 0)
                    {
                        Rebar1Locked_Top = 1;
                    }
                    else
                    {
                        Rebar1Locked_Top = 0;
                    }
                }

                // This flag is evaluated only for BalconyType 1 with trusses. In every other case
                // it stays -1, which later checks for == 1 treat as unlocked.
                if (Rebar1Locked_Top1 == -1 && BalconyType == 1 && TrussRows > 0)
                {
                    if (this.Rebar1OutLength1.IsAlmostEqualTo(GetReabr1LaValue(), 0.00328))
                    {
                        Rebar1Locked_Top1 = 1;
                    }
                    else
                    {
                        Rebar1Locked_Top1 = 0;
                    }
                }

                // Rebar3 locks when its out length matches Relation_RebarLocked12 ×
                // Rebar3Diameter. BalconyType 2 is forced to unlocked.
                if (Rebar3Locked_Top == -1)
                {
                    if (BalconyType == 2)
                    {
                        Rebar3Locked_Top = 0;
                    }
                    else if ((this.Rebar3OutLength).IsAlmostEqualTo((double)Relation_RebarLocked12 * Rebar3Diameter, 0.00328))
                    {
                        Rebar3Locked_Top = 1;
                    }
                    else
                    {
                        Rebar3Locked_Top = 0;
                    }
                }

                // The bottom lock of Rebar3 is never derived from a length and always starts
                // unlocked.
                if (Rebar3Locked_Bottom == -1)
                {
                    Rebar3Locked_Bottom = 0;
                }

                // This call passes no reset, so it only fills the Rebar2 and Rebar4 flags that are
                // still -1.
                UpdateLocked24();

                if (Rebar5Locked_Top == -1)
                {
                    // FlangingType 1 tests the left group and any other value tests the right
                    // group. Only Edgebanding00's LU length is compared with the anchorage value
                    // for Rebar5's level and diameter.
                    if (((FlangingType == 1? Edgebanding.EdgebandingLeft : Edgebanding.EdgebandingRight).Edgebanding00.EdgebandingOutLength_LU).IsAlmostEqualTo(Get11LaValue(Rebar5Level, Rebar5Diameter), 0.00328))
                    {
                        Rebar5Locked_Top = 1;
                    }
                    else
                    {
                        Rebar5Locked_Top = 0;
                    }
                }

                if (Rebar6Locked_Top == -1)
                {
                    // This uses the same left/right selection as Rebar5, but it tests
                    // Edgebanding10 against Relation_RebarLocked15 times that entry's own
                    // diameter.
                    var edgebandingGroup = FlangingType == 1? Edgebanding.EdgebandingLeft : Edgebanding.EdgebandingRight;

                    if (edgebandingGroup.Edgebanding10.EdgebandingOutLength_LU.IsAlmostEqualTo((double)Relation_RebarLocked15 * edgebandingGroup.Edgebanding10.EdgebandingDiameter, 0.00328))
                    {
                        Rebar6Locked_Top = 1;
                    }
                    else
                    {
                        Rebar6Locked_Top = 0;
                    }
                }

                if (Rebar9Locked_LR == -1)
                {
                    // Rebar9 is tested on the middle group, Edgebanding.Edgebanding, against the
                    // anchorage value for Rebar9's level and diameter.
                    if (Edgebanding.Edgebanding.Edgebanding00.EdgebandingOutLength_LU.IsAlmostEqualTo(Get11LaValue(Rebar9Level, Rebar9Diameter), 0.00328))
                    {
                        Rebar9Locked_LR = 1;
                    }
                    else
                    {
                        Rebar9Locked_LR = 0;
                    }
                }

                // The hook-line locks below share one pattern: 1 when the hook length is within
                // tolerance of a factor times the bar diameter, else 0. A lock guarded by a
                // BalconyType condition stays -1 for the other type.
                if (Rebar1HookLineLocked_Left == -1)
                {
                    double value = (double)Relation_RebarHookLine12 *Rebar1Diameter;

                    if (this.Rebar1HookLineLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar1HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar1HookLineLocked_Left = 0;
                    }
                }

                if (Rebar3HookLineLocked_Left == -1 && BalconyType == 1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar3Diameter;
                    //聚合架上层筋

                    if (this.Rebar3HookLineLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar3HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar3HookLineLocked_Left = 0;
                    }
                }

                //负筋
                if (Rebar2HookLineLocked_Left == -1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar2Diameter;
                    
                    if (this.Rebar2HookLineLeftLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar2HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar2HookLineLocked_Left = 0;
                    }
                }

                //负筋
                if (Rebar2HookLineLocked_Right == -1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar2Diameter;
                    
                    if (this.Rebar2HookLineRightLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar2HookLineLocked_Right = 1;
                    }
                    else
                    {
                        Rebar2HookLineLocked_Right = 0;
                    }
                }

                //负筋
                if (Rebar4HookLineLocked_Left == -1 && BalconyType == 1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar4Diameter;
                    
                    if (this.Rebar4HookLineLeftLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar4HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar4HookLineLocked_Left = 0;
                    }
                }

                //负筋
                if (Rebar4HookLineLocked_Right == -1 && BalconyType == 1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar4Diameter;
                    
                    if (this.Rebar4HookLineRightLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar4HookLineLocked_Right = 1;
                    }
                    else
                    {
                        Rebar4HookLineLocked_Right = 0;
                    }
                }

                //悬板负筋
                if (Rebar5HookLineLocked_Left == -1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar5Diameter;
                    
                    if (this.Rebar5HookLine_Left.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar5HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar5HookLineLocked_Left = 0;
                    }
                }

                //悬板负筋
                if (Rebar5HookLineLocked_Right == -1 && BalconyType == 2)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar5Diameter;
                    
                    if (this.Rebar5HookLine_Right.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar5HookLineLocked_Right = 1;
                    }
                    else
                    {
                        Rebar5HookLineLocked_Right = 0;
                    }
                }

                //悬板负筋
                if (Rebar6HookLineLocked_Left == -1 && BalconyType == 1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar6Diameter;
                    
                    if (Rebar6HookLine_Left.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar6HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar6HookLineLocked_Left = 0;
                    }
                }

                // The target is the larger of Relation_RebarHookLine10 × HoopingDiameter and
                // Relation_RebarHookLineMax. For example, a product of 50 with a max of 75 targets
                // 75, while a product of 100 targets 100.
                if (Rebar7HookLineLocked_Left == -1 && BalconyType == 2)
                {
                    var value1 = (double)(Relation_RebarHookLine10 * HoopingDiameter);
                    double value2 = value1 > (double)Relation_RebarHookLineMax? value1 : (double)Relation_RebarHookLineMax;

                    if (HoopingHookLineLength.IsAlmostEqualTo(value2, 0.00328))
                    {
                        Rebar7HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar7HookLineLocked_Left = 0;
                    }
                }

                // Rebar7, Rebar8, Rebar11 and Rebar12 all compare the same HoopingHookLineLength,
                // each against its own formula and BalconyType. Two of them can therefore both
                // lock for the same length.
                if (Rebar8HookLineLocked_Left == -1 && BalconyType == 1)
                {
                    double value = (double)(Relation_RebarHookLine5 * HoopingDiameter);
                    
                    if (HoopingHookLineLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar8HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar8HookLineLocked_Left = 0;
                    }
                }

                if (Rebar9HookLineLocked_Left == -1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar9Diameter;
                    
                    if (Rebar9HookLine_Left.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar9HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar9HookLineLocked_Left = 0;
                    }
                }

                if (Rebar9HookLineLocked_Right == -1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar9Diameter;
                    
                    if (Rebar9HookLine_Right.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar9HookLineLocked_Right = 1;
                    }
                    else
                    {
                        Rebar9HookLineLocked_Right = 0;
                    }
                }

                if (Rebar10HookLineLocked_Left == -1 && BalconyType == 1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar10Diameter;
                    
                    if (Rebar10HookLine_Left.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar10HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar10HookLineLocked_Left = 0;
                    }
                }

                if (Rebar10HookLineLocked_Right == -1 && BalconyType == 1)
                {
                    double value = (double)Relation_RebarHookLine12 * Rebar10Diameter;
                    
                    if (Rebar10HookLine_Right.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar10HookLineLocked_Right = 1;
                    }
                    else
                    {
                        Rebar10HookLineLocked_Right = 0;
                    }
                }
                //扶手
                if (Rebar11HookLineLocked_Left == -1 && BalconyType == 2)
                {
                    double value = (double)(Relation_RebarHookLine10 * HoopingDiameter);
                    
                    if (HoopingHookLineLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar11HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar11HookLineLocked_Left = 0;
                    }
                }
                if (Rebar12HookLineLocked_Left == -1 && BalconyType == 1)
                {
                    double value = (double)(Relation_RebarHookLine5 * HoopingDiameter);

                    if (HoopingHookLineLength.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar12HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar12HookLineLocked_Left = 0;
                    }
                }
                //扶手双筋
                if (Rebar13HookLineLocked_Left == -1 && BalconyType == 2)
                {
                    // Rebar13 and Rebar14 use the same formula on HoopingHookLineLength_Up, so
                    // with the same inputs they always get the same flag.
                    double value = (double)(Relation_RebarHookLine5 * HoopingDiameter);
                    
                    if (HoopingHookLineLength_Up.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar13HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar13HookLineLocked_Left = 0;
                    }
                }
                //扶手双筋
                if (Rebar14HookLineLocked_Left == -1 && BalconyType == 2)
                {
                    double value = (double)(Relation_RebarHookLine5 * HoopingDiameter);
                    
                    if (HoopingHookLineLength_Up.IsAlmostEqualTo(value, 0.00328))
                    {
                        Rebar14HookLineLocked_Left = 1;
                    }
                    else
                    {
                        Rebar14HookLineLocked_Left = 0;
                    }
                }
            }

            #endregion

            // Trusses are initialised only after every default and lock flag has been written.
            InitTruss();
        }

        /// <summary>
        /// This runs when the concrete strength changes, or when called with an empty name to force
        /// it. It rewrites only the lengths whose lock flag is 1, using fresh values from
        /// GetReabr1LaValue or Get11LaValue. Flags of 0 or -1 leave the lengths untouched.
        /// </summary>
        private void UpdateLockedLA(string name)
        {
            if (name == nameof(this.BalconyConcreteStrength) || name == "")
            {
                // Which Rebar1 length is kept in step depends on TrussRows, matching the two
                // branches used to set the locks at init.
                if (BalconyType == 1 && TrussRows == 0)
                {
                    if (Rebar1Locked_Top == 1)
                    {
                        SetRebar1OutLength(GetReabr1LaValue());
                    }
                }

                if (BalconyType == 1 && TrussRows > 0)
                {
                    if (Rebar1Locked_Top1 == 1)
                    {
                        SetRebar1OutLength1(GetReabr1LaValue());
                    }
                }

                if (BalconyType == 1)
                {
                    if (Rebar2Locked_LR == 1)
                    {
                        SetRebar2Locked_LR();
                    }
                }

                if(Rebar5Locked_Top == 1)
                {
                    RebarEdgebandingEnt ent;
                    // Init decided the Rebar5 lock from one side's Edgebanding00 only, but a
                    // locked Rebar5 here rewrites the LU length of entries 00 and 01 in both the
                    // left and right groups. Each entry uses its own diameter with Rebar5Level.
                    ent = Edgebanding.EdgebandingLeft.Edgebanding00; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar5Level, ent.EdgebandingDiameter), true, true);
                    ent = Edgebanding.EdgebandingLeft.Edgebanding01; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar5Level, ent.EdgebandingDiameter), true, true);
                    ent = Edgebanding.EdgebandingRight.Edgebanding00; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar5Level, ent.EdgebandingDiameter), true, true);
                    ent = Edgebanding.EdgebandingRight.Edgebanding01; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar5Level, ent.EdgebandingDiameter), true, true);
                }

                if (Rebar9Locked_LR == 1)
                {
                    RebarEdgebandingEnt ent;
                    // A locked Rebar9 rewrites all four entries of the middle group, each with its
                    // own diameter and Rebar9Level.
                    ent = Edgebanding.Edgebanding.Edgebanding00; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar9Level, ent.EdgebandingDiameter), true, true);
                    ent = Edgebanding.Edgebanding.Edgebanding01; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar9Level, ent.EdgebandingDiameter), true, true);
                    ent = Edgebanding.Edgebanding.Edgebanding10; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar9Level, ent.EdgebandingDiameter), true, true);
                    ent = Edgebanding.Edgebanding.Edgebanding11; ent.SetValue(ent.EdgebandingOutLength_LUProperty, Get11LaValue(Rebar9Level, ent.EdgebandingDiameter), true, true);
                }
            }
        }

        /// <summary>
        /// Without reset, this only fills flags still at -1. With reset = true it re-derives both
        /// the Rebar2 and Rebar4 flags from the current lengths. FlangingType 1 compares the right
        /// totals and every other value compares the left totals.
        /// </summary>
        private void UpdateLocked24(bool reset = false)
        {
            if (Rebar2Locked_LR == -1 || reset)
            {
                if (BalconyType == 2)
                {
                    Rebar2Locked_LR = 0;
                }
                else if ((FlangingType == 1 ? Rebar2RightLength_All : Rebar2LeftLength_All).IsAlmostEqualTo(Get11LaValue(Rebar2Level, Rebar2Diameter), 0.00328))
                {
                    Rebar2Locked_LR = 1;
                }
                else
                {
                    Rebar2Locked_LR = 0;
                }

            }

            if (Rebar4Locked_LR == -1 || reset)
            {
                if (BalconyType == 2)
                {
                    Rebar4Locked_LR = 0;
                    // The return leaves the method as soon as Rebar4 is set to unlocked for
                    // BalconyType 2. Rebar2 has already been handled above it.
                    return;
                }

                // Rebar4 locks against Relation_RebarLocked12 × Rebar4Diameter rather than an
                // anchorage lookup.
                if ((FlangingType == 1 ? Rebar4RightLength_All : Rebar4LeftLength_All).IsAlmostEqualTo(Relation_RebarLocked12 * Rebar4Diameter, 0.00328))
                {
                    Rebar4Locked_LR = 1;
                }
                else
                {
                    Rebar4Locked_LR = 0;
                }
            }
        }

        /// <summary>
        /// Writes the "1" variants of the Rebar2 and Rebar4 angle and hooking parameters according
        /// to BalconyTypeEx. Any other value of BalconyTypeEx changes none of them, but
        /// Rebar24Setting still runs at the end.
        /// </summary>
        private void BalconyTypeSetting()
        {
            switch (BalconyTypeEx)
            {
                case 1:
                    this.SetValue(Rebar2AngleProperty1, this.GetRebarRealAngle(-90), false);

                    // Maps FlangingType to a hooking code: 0 gives 0, 2 gives 1, and any other
                    // value, such as 1, gives 2.
                    int value1 = FlangingType == 0 ? 0 : FlangingType == 2 ? 1 : 2;
                    this.SetValue(Rebar2NoHooking1Property, value1, false);

                    this.SetValue(Rebar4NoHooking1Property, 3, false);
                    break;
                case 2:
                    // Case 2 copies the user angles through GetRebarRealAngle, and copies
                    // Rebar4NoHooking unchanged, into the "1" variants.
                    this.SetValue(Rebar2AngleProperty1, this.GetRebarRealAngle(Rebar2Angle), false);
                    this.SetValue(Rebar4AngleProperty1, this.GetRebarRealAngle(Rebar4Angle), false);
                    this.SetValue(Rebar4NoHooking1Property, Rebar4NoHooking, false);
                    break;
                //悬板
                case 3:
                    this.SetValue(Rebar4NoHooking1Property, 3, false);
                    break;
            }
            // Rebar24Setting is called as if FlangingType had changed, so it re-evaluates with the
            // values just written.
            Rebar24Setting(nameof(FlangingType));
        }
        #region 事件方法区域

        /// <summary>
        /// Setting e.Cancel rejects the new value before it is applied. The checks are separate
        /// ifs, but each matches a different name, so at most one applies per edit.
        /// </summary>
        protected override void OnPC_ParamChanging(ParamChangingEventArgs e)
        {
            // For example, with BeamWidth 200 the check rejects CB 95 (95×2+10 = 200) and accepts
            // 94 (198).
            if (e.RevitParamProperty.ParamName == "CB")
                if (Convert.ToDouble(e.Value) * 2.0 + 10.0 >= this.BeamWidth)
                {
                    BeePCMessageBox.Show("设置的值过大");
                    e.Cancel = true;
                }
            // Q2 is validated only for BalconyType 2. A value equal to Q3 passes, because only a
            // value strictly below Q3 is rejected.
            if (e.RevitParamProperty.ParamName == "Q2")
            {
                if (BalconyType == 2)
                {
                    if (Convert.ToDouble(e.Value) < Q3)
                    {
                        BeePCMessageBox.Show("板标高偏移值必须大于梁标高偏移值");
                        e.Cancel = true;
                    }
                }
            }

            // Q3 is checked for every balcony type and is rejected only when strictly above Q2. So
            // Q3 equal to Q2 is allowed.
            if (e.RevitParamProperty.ParamName == "Q3")
            {
                if (Convert.ToDouble(e.Value) > Q2)
                {
                    BeePCMessageBox.Show("梁标高偏移值必须小于板标高偏移值");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The base handler runs first. Each setter then receives the same parameter name and
        /// ignores names it does not watch. Later setters see what earlier ones wrote: a
        /// Rebar1Diameter change, for example, first recomputes Rebar1LineLength and then
        /// re-applies the locked Rebar1 length.
        /// </summary>
        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            base.OnPC_ParamChanged(e);

            #region 标高参数
            KeySlotSetting(e.RevitParamProperty.ParamName);
            #endregion
            //出筋增量
            #region 长度增量
            RebarLineLengthSetting_In(e.RevitParamProperty.ParamName);
            #endregion

            #region 自动设置
            EdgebandingRebarSpaceSetting(e.RevitParamProperty.ParamName);
            RebarLineLengthSetting_DiameterLocked(e.RevitParamProperty.ParamName);
            Rebar24Setting(e.RevitParamProperty.ParamName);
            EdgebandingRebarSetting(e.RevitParamProperty.ParamName);
            UpdateLockedLA(e.RevitParamProperty.ParamName);
            Rebar13Setting_LR(e.RevitParamProperty.ParamName);
            #endregion

            // The left hooping space is copied to the right one way only. Editing
            // HoopingSpace_Right does not copy anything back here.
            if (e.RevitParamProperty.ParamName == "HoopingSpace_Left")
            {
                this.SetValue(HoopingSpace_RightProperty, HoopingSpace_Left, false);
            }
        }

        /// <summary>
        /// 标高参数
        /// </summary>
        /// <param name="name"></param>
        private void KeySlotSetting(string name)
        {
            // CH is recalculated only for key slot height type 2. The sum is converted to an
            // integer, rounded if it has a fraction, before halving. For example, 300 − 50 + 20 =
            // 270 gives CH 135.
            if (name == nameof(this.KeySlotHeightType) || name == nameof(this.CD) || name == nameof(this.BeamHeight))
            {
                if (KeySlotHeightType == 2)
                {
                    this.SetValue(CHProperty, Convert.ToInt32(BeamHeight_Real - CD + KeySlot_d) / 2.0, false);
                }
            }
        }

        /// <summary>
        /// 出筋增量
        /// </summary>
        private void RebarLineLengthSetting_In(string name)
        {
            // && binds tighter than ||, so protect-thickness changes count only for the matching
            // balcony type: beam for type 2, board for type 1. Width and diameter changes always
            // count.
            if (name == nameof(this.Rebar1Angle) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1 ||
                name == nameof(this.EdgebandingWidth) ||
                name == nameof(this.Rebar1Diameter))
            {
                double value;
                // With a straight end (angle ≈ 0) the length is width − protect thickness.
                // Otherwise three diameters are subtracted as well: width 200, protect 20 and
                // diameter 10 give 180 when straight and 150 when bent.
                if (this.Rebar1Angle.IsAlmostEqualTo(0, 0.00328))
                {
                    value = (double)(this.EdgebandingWidth - this.EdgebandingProtectThickness); //(封边宽 - AJ)
                }
                else
                {
                    value = (double)(this.EdgebandingWidth - this.EdgebandingProtectThickness) - (double)(3 * this.Rebar1Diameter);
                }

                this.SetValue(Rebar1LineLengthProperty, value, false);
            }

            if (name == nameof(this.Rebar3Angle) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1 ||
                name == nameof(this.EdgebandingWidth) ||
                name == nameof(this.Rebar3Diameter))
            {
                // Rebar3's line length is written only for BalconyType 1, even when its trigger
                // names fire for type 2.
                if (BalconyType == 1)
                {
                    double value;
                    if (this.Rebar3Angle.IsAlmostEqualTo(0, 0.00328))
                    {
                        value = (double)(this.EdgebandingWidth - this.EdgebandingProtectThickness); //(封边宽 - AJ)
                    }
                    else
                    {
                        value = (double)(this.EdgebandingWidth - this.EdgebandingProtectThickness) - (double)(3 * this.Rebar3Diameter);
                    }

                    this.SetValue(Rebar3LineLengthProperty, value, false);
                }
            }

            if (name == nameof(this.Rebar2NoHooking) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1 ||
                name == nameof(this.EdgebandingWidth) ||
                name == nameof(this.Rebar2Diameter) ||
                name == nameof(this.FlangingType)
                )
            {
                UpdateRebar2LineLength();
            }

            if (name == nameof(this.Rebar4NoHooking) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1 ||
                name == nameof(this.EdgebandingWidth) ||
                name == nameof(this.Rebar4Diameter) ||
                name == nameof(this.FlangingType)
                )
            {
                UpdateRebar4LineLength();
            }

            //封边筋长
            if (name == nameof(this.EdgebandingWidth) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1)
            {
                //左
                {
                    // In the middle group, LU follows EdgebandingWidthLeft unless FlangingType is
                    // 2, and RD follows EdgebandingWidthRight unless FlangingType is 1. So type 0
                    // updates both ends.
                    foreach (var item in Edgebanding.Edgebanding.DefaultEdgebandingList)
                    {
                        if (FlangingType != 2)
                        {
                            item.SetValue(item.EdgebandingOutLength_LUProperty, this.EdgebandingWidthLeft - this.EdgebandingProtectThickness - (item.EdgebandingAngle_LU.IsAlmostEqualTo(0, 0.00328) ? 0.0 : item.EdgebandingDiameter * 3.0), false);
                        }

                        if (FlangingType != 1)
                        {
                            item.SetValue(item.EdgebandingOutLength_RDProperty, this.EdgebandingWidthRight - this.EdgebandingProtectThickness - (item.EdgebandingAngle_RD.IsAlmostEqualTo(0, 0.00328) ? 0.0 : item.EdgebandingDiameter * 3.0), false);
                        }
                    }

                    // The left and right groups only have their RD ends recomputed, and these use
                    // the middle EdgebandingWidth, not the side widths.
                    foreach (var item in Edgebanding.EdgebandingLeft.DefaultEdgebandingList)
                    {
                        item.SetValue(item.EdgebandingOutLength_RDProperty, this.EdgebandingWidth - this.EdgebandingProtectThickness - (item.EdgebandingAngle_RD.IsAlmostEqualTo(0, 0.00328) ? 0.0 : item.EdgebandingDiameter * 3.0), false);
                    }

                    foreach (var item in Edgebanding.EdgebandingRight.DefaultEdgebandingList)
                    {
                        item.SetValue(item.EdgebandingOutLength_RDProperty, this.EdgebandingWidth - this.EdgebandingProtectThickness - (item.EdgebandingAngle_RD.IsAlmostEqualTo(0, 0.00328) ? 0.0 : item.EdgebandingDiameter * 3.0), false);
                    }
                }
            }
        }

        /// <summary>
        /// 出筋增量
        /// </summary>
        /// <param name="name"></param>
        private void RebarLineLengthSetting_Out(string name, double oldEdgebandingWidth, double newEdgebandingWidth)
        {
            // Shifts existing lengths by the change in width instead of recomputing them. For
            // example, widening from 200 to 250 gives dix 50: a right Rebar2 length of 300 becomes
            // 350 and Rebar3Length of 1000 becomes 950.
            double dix = newEdgebandingWidth - oldEdgebandingWidth;

            //主筋1、悬板2、4
            if (name == "Rebar")
            {
                // FlangingType 1 shifts the right-side Rebar2 and Rebar4 lengths and FlangingType
                // 2 shifts the left-side ones. Any other value shifts neither, but Rebar3Length is
                // still reduced by dix.
                if (FlangingType == 1)
                {
                    this.SetValue(Rebar2LineRightLengthProperty, Rebar2LineRightLength + dix, false);
                    this.SetValue(Rebar2LineRightLengthProperty1, Rebar2LineRightLength1 + dix, false);

                    this.SetValue(Rebar4LineRightLengthProperty, Rebar4LineRightLength + dix, false);
                    this.SetValue(Rebar4LineRightLengthProperty1, Rebar4LineRightLength1 + dix, false);
                }
                else if (FlangingType == 2)
                {
                    this.SetValue(Rebar2LineLeftLengthProperty, Rebar2LineLeftLength + dix, false);
                    this.SetValue(Rebar2LineLeftLengthProperty1, Rebar2LineLeftLength1 + dix, false);

                    this.SetValue(Rebar4LineLeftLengthProperty, Rebar4LineLeftLength + dix, false);
                    this.SetValue(Rebar4LineLeftLengthProperty1, Rebar4LineLeftLength1 + dix, false);
                }

                //聚合架
                this.SetValue(Rebar3LengthProperty, Rebar3Length - dix, false);
            }

            //封边筋3
            if (name == "Edgebanding")
            {
                foreach (var item in Edgebanding.Edgebanding.DefaultEdgebandingList)
                {
                    // Here FlangingType 2 shifts the LU end and FlangingType 1 shifts the RD end
                    // of each middle-group entry. Other values leave the entries unchanged.
                    if (FlangingType == 2)
                    {
                        item.SetValue(item.EdgebandingOutLength_LUProperty, item.EdgebandingOutLength_LU + dix, false);
                    }
                    else if (FlangingType == 1)
                    {
                        item.SetValue(item.EdgebandingOutLength_RDProperty, item.EdgebandingOutLength_RD + dix, false);
                    }
                }
            }
        }

        /// <summary>
        /// 自动设置封边筋
        /// </summary>
        /// <param name="name"></param>
        private void EdgebandingRebarSpaceSetting(string name)
        {
            // The name "EdgebandingRebar" triggers all three groups at once. Diameter_C triggers
            // only the middle group, and Diameter_LR only the left and right groups.
            if (name == nameof(this.EdgebandingWidth) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1 ||
                name == nameof(this.HoopingDiameter) ||
                name == nameof(this.Diameter_C) ||
                name == "EdgebandingRebar"
                )
            {
                // Space20 = (width − 2 × protect) − 2 × hooping diameter − Edgebanding20's
                // diameter. For example, 200 − 40 − 16 − 12 = 132. The distance is computed from
                // GetDistance_Edge after the space has been written.
                double dis = (double)(this.EdgebandingWidth - this.EdgebandingProtectThickness * 2.0) - (double)(this.HoopingDiameter * 2.0) - (double)(Edgebanding.Edgebanding.Edgebanding20.EdgebandingDiameter);
                Edgebanding.Edgebanding.SetValue(Edgebanding.Edgebanding.EdgebandingSpace20Property, dis, false);

                Edgebanding.Edgebanding.SetValue(Edgebanding.Edgebanding.EdgebandingDistance20Property, Edgebanding.Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding.Edgebanding20), false);
                // The Up distance is refreshed only for BalconyType 1. For type 2 it keeps its
                // earlier value.
                if (BalconyType == 1)
                {
                    Edgebanding.Edgebanding.SetValue(Edgebanding.Edgebanding.EdgebandingDistanceUpProperty, Edgebanding.Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding.EdgebandingUp0), false);
                }
            }

            if (name == nameof(this.EdgebandingWidthLeft) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1 ||
                name == nameof(this.HoopingDiameter) ||
                name == nameof(this.Diameter_LR) ||
                name == "EdgebandingRebar"
                )
            {
                double dis = (double)(this.EdgebandingWidthLeft - this.EdgebandingProtectThickness * 2.0) - (double)(this.HoopingDiameter * 2.0) - (double)(Edgebanding.EdgebandingLeft.Edgebanding20.EdgebandingDiameter);
                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingSpace20Property, dis, false);

                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingDistance20Property, Edgebanding.EdgebandingLeft.GetDistance_Edge(Edgebanding.EdgebandingLeft.Edgebanding20), false);
                if (BalconyType == 1)
                {
                    Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingDistanceUpProperty, Edgebanding.EdgebandingLeft.GetDistance_Edge(Edgebanding.EdgebandingLeft.EdgebandingUp0), false);
                }
            }

            if (name == nameof(this.EdgebandingWidthRight) ||
                name == nameof(this.ProtectBeamThickness) && BalconyType == 2 ||
                name == nameof(this.ProtectBoardThickness) && BalconyType == 1 ||
                name == nameof(this.HoopingDiameter) ||
                name == nameof(this.Diameter_LR) ||
                name == "EdgebandingRebar"
                )
            {
                double dis = (double)(this.EdgebandingWidthRight - this.EdgebandingProtectThickness * 2.0) - (double)(this.HoopingDiameter * 2.0) - (double)(Edgebanding.EdgebandingRight.Edgebanding20.EdgebandingDiameter);
                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingSpace20Property, dis, false);

                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingDistance20Property, Edgebanding.EdgebandingRight.GetDistance_Edge(Edgebanding.EdgebandingRight.Edgebanding20), false);
                if (BalconyType == 1)
                {
                    Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingDistanceUpProperty, Edgebanding.EdgebandingRight.GetDistance_Edge(Edgebanding.EdgebandingRight.EdgebandingUp0), false);
                }
            }
        }

        /// <summary>
        /// 钢筋锁定
        /// </summary>
        /// <param name="name"></param>
        private void RebarLineLengthSetting_DiameterLocked(string name)
        {
            // After a diameter change, only rebars whose lock flag is 1 get their rule length
            // re-applied through their SetRebarNLocked_* method. Unlocked rebars keep the lengths
            // already set.
            if (name == nameof(this.Rebar1Diameter))
            {
                if (Rebar1Locked_Top == 1)
                {
                    this.SetRebar1Locked_Top();
                }
            }
            if (name == nameof(this.Rebar2Diameter))
            {
                if (Rebar2Locked_LR == 1)
                {
                    this.SetRebar2Locked_LR();
                }
            }
            // A Rebar3 diameter change can re-apply both the top lock and the bottom lock
            // independently.
            if (name == nameof(this.Rebar3Diameter))
            {
                if (Rebar3Locked_Top == 1)
                {
                    this.SetRebar3Locked_Top();
                }

                if (Rebar3Locked_Bottom == 1)
                {
                    this.SetRebar3Locked_Bottom();
                }
            }
            if (name == nameof(this.Rebar4Diameter))
            {
                if (Rebar4Locked_LR == 1)
                {
                    this.SetRebar4Locked_LR();
                }
            }

            // One shared "EdgebandingDiameter" name covers the Rebar5, Rebar6 and Rebar9 locks. It
            // does not say which group's diameter changed, so every locked one among them is
            // re-applied.
            if (name == "EdgebandingDiameter")
            {
                if (Rebar5Locked_Top == 1)
                {
                    this.SetRebar5Locked_Top();
                }

                if (Rebar6Locked_Top == 1)
                {
                    this.SetRebar6Locked_Top();
                }

                if(Rebar9Locked_LR == 1)
                {
                    this.SetRebar9Locked_LR();
                }
            }
        }
        #endregion
    }
}
