/*
 * Exposes the balcony floor symbol's rebar, hooping, truss and key slot parameters as properties,
 * each stored through GetValue/SetValue against a matching backing property. Most setters pass the
 * value straight through, but the Rebar4 diameter, distance and spacing setters and the hooping
 * diameter setter run inside WantToModify. Those setters also write linked values, such as hook
 * lengths derived from the diameter or the matching Rebar2 values, using the four-argument
 * SetValue with false, false. A list of truss codes is shared between InitTruss, which loads it
 * from the element schema string "TrussRebarCode" or from a built-in table, and the Truss_Refer
 * setter, which looks up or appends entries. InitTruss must run before Truss_Refer is set, because
 * the setter reads TrussRebarCodeEnts, and WriteTrussCode stores the list back as one ';'-joined
 * string.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {

        /// <summary>
        /// Plain pass-through, like most properties below: the value goes to the two-argument
        /// SetValue with no linked updates. The _Left and _Right variants have their own backing
        /// properties and are not kept in step with this one here.
        /// </summary>
        public double Rebar3LineLength
        {
            get { return (double)GetValue(Rebar3LineLengthProperty); }
            set { SetValue(Rebar3LineLengthProperty, value); }
        }
        public double Rebar3LineLength_Left
        {
            get { return (double)GetValue(Rebar3LineLength_LeftProperty); }
            set { SetValue(Rebar3LineLength_LeftProperty, value); }
        }
        public double Rebar3LineLength_Right
        {
            get { return (double)GetValue(Rebar3LineLength_RightProperty); }
            set { SetValue(Rebar3LineLength_RightProperty, value); }
        }
        public double Rebar3HookLineLength
        {
            get { return (double)GetValue(Rebar3HookLineLengthProperty); }
            set { SetValue(Rebar3HookLineLengthProperty, value); }
        }
        public double Rebar3HookLineLength_Left
        {
            get { return (double)GetValue(Rebar3HookLineLength_LeftProperty); }
            set { SetValue(Rebar3HookLineLength_LeftProperty, value); }
        }
        public double Rebar3HookLineLength_Right
        {
            get { return (double)GetValue(Rebar3HookLineLength_RightProperty); }
            set { SetValue(Rebar3HookLineLength_RightProperty, value); }
        }



        /// <summary>
        /// Stores the new diameter in both Rebar4 diameter backing values, so Rebar4Diameter1 reads
        /// the same number. For BalconyType 1 it also rewrites each locked tie hook length as
        /// Relation_RebarHookLine12 times the diameter. For example, a factor of 10 and a diameter
        /// of 8 give a hook length of 80.
        /// </summary>
        public double Rebar4Diameter
        {
            get { return (double)GetValue(Rebar4DiameterProperty); }
            set
            {
                // All of the writes below run as one WantToModify action, using the four-argument
                // SetValue instead of the plain two-argument overload.
                WantToModify(() =>
                {
                    SetValue(Rebar4DiameterProperty, value, false, false);
                    SetValue(Rebar4DiameterProperty1, value, false, false);
                    //钢筋-拉筋设置联动（联动类型特设）
                    if (BalconyType == 1)
                    {
                        // Each side is checked on its own, so only the locked side (flag equal to
                        // 1) follows the diameter; an unlocked side keeps its current hook length.
                        if (Rebar4HookLineLocked_Left == 1)
                        {
                            SetValue(Rebar4HookLineLeftLengthProperty, Relation_RebarHookLine12 * value, false, false);
                        }
                        if (Rebar4HookLineLocked_Right == 1)
                        {
                            SetValue(Rebar4HookLineRightLengthProperty, Relation_RebarHookLine12 * value, false, false);
                        }
                    }
                    // This runs for every BalconyType, not only type 1, and only after the new
                    // diameter and any hook lengths are stored, so it sees the updated values.
                    this.RebarLineLengthSetting_DiameterLocked("Rebar4Diameter");

                });

            }
        }
        /// <summary>
        /// Setting this writes only the second backing value. Only the Rebar4Diameter setter writes
        /// both values, so assigning here leaves Rebar4Diameter unchanged.
        /// </summary>
        public double Rebar4Diameter1
        {
            get { return (double)GetValue(Rebar4DiameterProperty1); }
            set { SetValue(Rebar4DiameterProperty1, value); }
        }
        /// <summary>
        /// The stored value and the exposed value differ. The getter passes the stored angle
        /// through GetRebarShowAngle, and the setter converts the incoming value with
        /// GetRebarRealAngle before storing it.
        /// </summary>
        public double Rebar4Angle
        {
            get
            {
                return GetRebarShowAngle((double)GetValue(Rebar4AngleProperty));
            }
            set { SetValue(Rebar4AngleProperty, GetRebarRealAngle(value)); }
        }
        /// <summary>
        /// Uses the same show/real angle conversion as Rebar4Angle, but on the separate Property1
        /// backing value.
        /// </summary>
        public double Rebar4Angle1
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar4AngleProperty1)); }
            set { SetValue(Rebar4AngleProperty1, GetRebarRealAngle(value)); }
        }
        /// <summary>
        /// When RebarLinkChecked is 1, the value is also copied to the matching Rebar2 upper
        /// distance. The copy goes one way only: in this code, writing Rebar4 updates Rebar2, never
        /// the reverse.
        /// </summary>
        public double Rebar4DistanceUp1
        {
            get { return (double)GetValue(Rebar4DistanceUpProperty1); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar4DistanceUpProperty1, value, false, false); if (RebarLinkChecked == 1) { SetValue(Rebar2DistanceUpProperty1, value, false, false); }
                });

            }
        }
        /// <summary>
        /// Same linking rule as Rebar4DistanceUp1, applied to the second upper distance.
        /// </summary>
        public double Rebar4DistanceUp2
        {
            get { return (double)GetValue(Rebar4DistanceUpProperty2); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar4DistanceUpProperty2, value, false, false); if (RebarLinkChecked == 1) { SetValue(Rebar2DistanceUpProperty2, value, false, false); }
                });

            }
        }
        /// <summary>
        /// The lower distance follows the same rule: it is mirrored into Rebar2's lower distance
        /// only while RebarLinkChecked is 1.
        /// </summary>
        public double Rebar4DistanceDown
        {
            get { return (double)GetValue(Rebar4DistanceDownProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar4DistanceDownProperty, value, false, false); if (RebarLinkChecked == 1) { SetValue(Rebar2DistanceDownProperty, value, false, false); }
                });
            }
        }
        /// <summary>
        /// Spacing is mirrored into Rebar2's spacing under the same RebarLinkChecked == 1
        /// condition. Any other flag value leaves Rebar2 untouched.
        /// </summary>
        public double Rebar4Space
        {
            get { return (double)GetValue(Rebar4SpaceProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar4SpaceProperty, value, false, false);
                    if (RebarLinkChecked == 1)
                    {
                        SetValue(Rebar2SpaceProperty, value, false, false);
                    }
                });

            }
        }
        /// <summary>
        /// The left and right line lengths and their "1" variants are plain pass-throughs, each
        /// with its own backing property. No linking applies to them here.
        /// </summary>
        public double Rebar4LineLeftLength
        {
            get { return (double)GetValue(Rebar4LineLeftLengthProperty); }
            set { SetValue(Rebar4LineLeftLengthProperty, value); }
        }
        public double Rebar4LineRightLength
        {
            get { return (double)GetValue(Rebar4LineRightLengthProperty); }
            set { SetValue(Rebar4LineRightLengthProperty, value); }
        }
        public double Rebar4LineLeftLength1
        {
            get { return (double)GetValue(Rebar4LineLeftLengthProperty1); }
            set { SetValue(Rebar4LineLeftLengthProperty1, value); }
        }
        public double Rebar4LineRightLength1
        {
            get { return (double)GetValue(Rebar4LineRightLengthProperty1); }
            set { SetValue(Rebar4LineRightLengthProperty1, value); }
        }
        /// <summary>
        /// The Rebar4 diameter setter can overwrite these hook lengths when BalconyType is 1 and
        /// the matching side is locked. A value assigned here lasts only until the next diameter
        /// change.
        /// </summary>
        public double Rebar4HookLineLeftLength
        {
            get { return (double)GetValue(Rebar4HookLineLeftLengthProperty); }
            set { SetValue(Rebar4HookLineLeftLengthProperty, value); }
        }
        public double Rebar4HookLineRightLength
        {
            get { return (double)GetValue(Rebar4HookLineRightLengthProperty); }
            set { SetValue(Rebar4HookLineRightLengthProperty, value); }
        }
        public double Rebar4HookLineLeftLength1
        {
            get { return (double)GetValue(Rebar4HookLineLeftLengthProperty1); }
            set { SetValue(Rebar4HookLineLeftLengthProperty1, value); }
        }
        public double Rebar4HookLineRightLength1
        {
            get { return (double)GetValue(Rebar4HookLineRightLengthProperty1); }
            set { SetValue(Rebar4HookLineRightLengthProperty1, value); }
        }



        /// <summary>
        /// Stores the hooping diameter, then recomputes hook lengths that depend on it, according
        /// to BalconyType. Type 2 can update both the upper and the main hook length, type 1 only
        /// the main one, and any other type only the diameter.
        /// </summary>
        public double HoopingDiameter
        {
            get { return (double)GetValue(HoopingDiameterProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(HoopingDiameterProperty, value, false, false);
                    //箍筋-栏板环筋设置联动
                    if (BalconyType == 2)
                    {
                        // Both branches write the same value, so in effect the upper hook length
                        // follows the diameter when either the Rebar13 or the Rebar14 left lock is
                        // 1.
                        if (Rebar13HookLineLocked_Left == 1)
                        {
                            SetValue(HoopingHookLineLength_UpProperty, Relation_RebarHookLine5 * value, false, false);
                        }
                        else if (Rebar14HookLineLocked_Left == 1)
                        {
                            SetValue(HoopingHookLineLength_UpProperty, Relation_RebarHookLine5 * value, false, false);
                        }


                        // The main hook length is Relation_RebarHookLine10 times the diameter, but
                        // never less than Relation_RebarHookLineMax. For example, with a factor of
                        // 10, a diameter of 6 and a floor of 75, the product 60 is replaced by 75;
                        // with a diameter of 10, the product 100 is kept.
                        if (Rebar7HookLineLocked_Left == 1)
                        {
                            var HookLineValue5 = Relation_RebarHookLine10 * value;
                            // When the product equals Relation_RebarHookLineMax, the comparison
                            // falls to the Max value, which is the same number.
                            var HookLineValue5_Max = HookLineValue5 > Relation_RebarHookLineMax ? HookLineValue5 : Relation_RebarHookLineMax;
                            SetValue(HoopingHookLineLengthProperty, HookLineValue5_Max, false, false);
                        }
                        else if (Rebar11HookLineLocked_Left == 1)
                        {
                            var HookLineValue5 = Relation_RebarHookLine10 * value;
                            var HookLineValue5_Max = HookLineValue5 > Relation_RebarHookLineMax ? HookLineValue5 : Relation_RebarHookLineMax;
                            SetValue(HoopingHookLineLengthProperty, HookLineValue5_Max, false, false);
                        }
                    }
                    else if (BalconyType == 1)
                    {
                        // For BalconyType 1 the locks checked are Rebar8 and Rebar12 instead of
                        // Rebar7 and Rebar11. The upper hook length is not touched in this branch.
                        if (Rebar8HookLineLocked_Left == 1)
                        {
                            var HookLineValue5 = Relation_RebarHookLine10 * value;
                            var HookLineValue5_Max = HookLineValue5 > Relation_RebarHookLineMax ? HookLineValue5 : Relation_RebarHookLineMax;
                            SetValue(HoopingHookLineLengthProperty, HookLineValue5_Max, false, false);
                        }
                        else if (Rebar12HookLineLocked_Left == 1)
                        {
                            var HookLineValue5 = Relation_RebarHookLine10 * value;
                            var HookLineValue5_Max = HookLineValue5 > Relation_RebarHookLineMax ? HookLineValue5 : Relation_RebarHookLineMax;
                            SetValue(HoopingHookLineLengthProperty, HookLineValue5_Max, false, false);
                        }
                    }
                });

            }
        }
        /// <summary>
        /// Assignments here are plain writes, but the HoopingDiameter setter overwrites this value
        /// whenever its lock conditions hold.
        /// </summary>
        public double HoopingHookLineLength
        {
            get { return (double)GetValue(HoopingHookLineLengthProperty); }
            set { SetValue(HoopingHookLineLengthProperty, value); }
        }
        public double HoopingHookLineLength_Up
        {
            get { return (double)GetValue(HoopingHookLineLength_UpProperty); }
            set { SetValue(HoopingHookLineLength_UpProperty, value); }
        }



        /// <summary>
        /// The integer switches from here on are stored exactly as given. This code does no range
        /// check on them.
        /// </summary>
        public int Rebar1VisibleRight1
        {
            get { return (int)GetValue(Rebar1VisibleRightProperty1); }
            set { SetValue(Rebar1VisibleRightProperty1, value); }
        }
        public int Rebar1VisibleLeft1
        {
            get { return (int)GetValue(Rebar1VisibleLeftProperty1); }
            set { SetValue(Rebar1VisibleLeftProperty1, value); }
        }
        public int Rebar1VisibleRight2
        {
            get { return (int)GetValue(Rebar1VisibleRightProperty2); }
            set { SetValue(Rebar1VisibleRightProperty2, value); }
        }
        public int Rebar1VisibleLeft2
        {
            get { return (int)GetValue(Rebar1VisibleLeftProperty2); }
            set { SetValue(Rebar1VisibleLeftProperty2, value); }
        }
        public int Rebar2Visible
        {
            get { return (int)GetValue(Rebar2VisibleProperty); }
            set { SetValue(Rebar2VisibleProperty, value); }
        }
        public int Rebar2Visible1
        {
            get { return (int)GetValue(Rebar2VisibleProperty1); }
            set { SetValue(Rebar2VisibleProperty1, value); }
        }
        public int Rebar2Visible2
        {
            get { return (int)GetValue(Rebar2VisibleProperty2); }
            set { SetValue(Rebar2VisibleProperty2, value); }
        }
        public int Rebar4Visible1
        {
            get { return (int)GetValue(Rebar4VisibleProperty1); }
            set { SetValue(Rebar4VisibleProperty1, value); }
        }
        public int Rebar4Visible2
        {
            get { return (int)GetValue(Rebar4VisibleProperty2); }
            set { SetValue(Rebar4VisibleProperty2, value); }
        }
        public int Rebar2NoHooking
        {
            get { return (int)GetValue(Rebar2NoHookingProperty); }
            set { SetValue(Rebar2NoHookingProperty, value); }
        }
        public int Rebar2NoHooking1
        {
            get { return (int)GetValue(Rebar2NoHooking1Property); }
            set { SetValue(Rebar2NoHooking1Property, value); }
        }
        public int Rebar3VisibleLeft1
        {
            get { return (int)GetValue(Rebar3VisibleLeftProperty1); }
            set { SetValue(Rebar3VisibleLeftProperty1, value); }
        }
        public int Rebar3VisibleRight1
        {
            get { return (int)GetValue(Rebar3VisibleRightProperty1); }
            set { SetValue(Rebar3VisibleRightProperty1, value); }
        }
        public int Rebar3VisibleLeft2
        {
            get { return (int)GetValue(Rebar3VisibleLeftProperty2); }
            set { SetValue(Rebar3VisibleLeftProperty2, value); }
        }
        public int Rebar3VisibleRight2
        {
            get { return (int)GetValue(Rebar3VisibleRightProperty2); }
            set { SetValue(Rebar3VisibleRightProperty2, value); }
        }
        public int Rebar4NoHooking
        {
            get { return (int)GetValue(Rebar4NoHookingProperty); }
            set { SetValue(Rebar4NoHookingProperty, value); }
        }
        public int Rebar4NoHooking1
        {
            get { return (int)GetValue(Rebar4NoHooking1Property); }
            set { SetValue(Rebar4NoHooking1Property, value); }
        }
        /// <summary>
        /// The hooping edge distances and spacings (overall, left and right) are independent
        /// pass-throughs. None of them is recalculated from another value in this code.
        /// </summary>
        public double HoopingEdgeUpRight
        {
            get { return (double)GetValue(HoopingEdgeUpRightProperty); }
            set { SetValue(HoopingEdgeUpRightProperty, value); }
        }
        public double HoopingEdgeUpLeft
        {
            get { return (double)GetValue(HoopingEdgeUpLeftProperty); }
            set { SetValue(HoopingEdgeUpLeftProperty, value); }
        }
        public double HoopingEdgeDownRight
        {
            get { return (double)GetValue(HoopingEdgeDownRightProperty); }
            set { SetValue(HoopingEdgeDownRightProperty, value); }
        }
        public double HoopingEdgeDownLeft
        {
            get { return (double)GetValue(HoopingEdgeDownLeftProperty); }
            set { SetValue(HoopingEdgeDownLeftProperty, value); }
        }
        public double HoopingEdgeRight
        {
            get { return (double)GetValue(HoopingEdgeRightProperty); }
            set { SetValue(HoopingEdgeRightProperty, value); }
        }
        public double HoopingEdgeLeft
        {
            get { return (double)GetValue(HoopingEdgeLeftProperty); }
            set { SetValue(HoopingEdgeLeftProperty, value); }
        }
        public double HoopingSpace
        {
            get { return (double)GetValue(HoopingSpaceProperty); }
            set { SetValue(HoopingSpaceProperty, value); }
        }
        public double HoopingSpace_Left
        {
            get { return (double)GetValue(HoopingSpace_LeftProperty); }
            set { SetValue(HoopingSpace_LeftProperty, value); }
        }
        public double HoopingSpace_Right
        {
            get { return (double)GetValue(HoopingSpace_RightProperty); }
            set { SetValue(HoopingSpace_RightProperty, value); }
        }


        /// <summary>
        /// The bar level strings for Rebar1 to Rebar14 are stored unchanged. This code does no null
        /// or format check on them.
        /// </summary>
        public string Rebar1Level
        {
            get { return (string)GetValue(Rebar1LevelProperty); }
            set { SetValue(Rebar1LevelProperty, value); }
        }
        public string Rebar2Level
        {
            get { return (string)GetValue(Rebar2LevelProperty); }
            set { SetValue(Rebar2LevelProperty, value); }
        }
        public string Rebar3Level
        {
            get { return (string)GetValue(Rebar3LevelProperty); }
            set { SetValue(Rebar3LevelProperty, value); }
        }
        public string Rebar4Level
        {
            get { return (string)GetValue(Rebar4LevelProperty); }
            set { SetValue(Rebar4LevelProperty, value); }
        }
        public string Rebar5Level
        {
            get { return (string)GetValue(Rebar5LevelProperty); }
            set { SetValue(Rebar5LevelProperty, value); }
        }
        public string Rebar6Level
        {
            get { return (string)GetValue(Rebar6LevelProperty); }
            set { SetValue(Rebar6LevelProperty, value); }
        }
        public string Rebar7Level
        {
            get { return (string)GetValue(Rebar7LevelProperty); }
            set { SetValue(Rebar7LevelProperty, value); }
        }
        public string Rebar8Level
        {
            get { return (string)GetValue(Rebar8LevelProperty); }
            set { SetValue(Rebar8LevelProperty, value); }
        }
        public string Rebar9Level
        {
            get { return (string)GetValue(Rebar9LevelProperty); }
            set { SetValue(Rebar9LevelProperty, value); }
        }
        public string Rebar10Level
        {
            get { return (string)GetValue(Rebar10LevelProperty); }
            set { SetValue(Rebar10LevelProperty, value); }
        }
        public string Rebar11Level
        {
            get { return (string)GetValue(Rebar11LevelProperty); }
            set { SetValue(Rebar11LevelProperty, value); }
        }
        public string Rebar12Level
        {
            get { return (string)GetValue(Rebar12LevelProperty); }
            set { SetValue(Rebar12LevelProperty, value); }
        }
        public string Rebar13Level
        {
            get { return (string)GetValue(Rebar13LevelProperty); }
            set { SetValue(Rebar13LevelProperty, value); }
        }
        public string Rebar14Level
        {
            get { return (string)GetValue(Rebar14LevelProperty); }
            set { SetValue(Rebar14LevelProperty, value); }
        }

        /// <summary>
        /// The truss row count and offsets are stored as ints. The location, projection thickness
        /// and out-length values come in sets indexed 1 to 3 per side, each with its own backing
        /// property.
        /// </summary>
        public int TrussRows
        {
            get { return (int)GetValue(TrussRowsProperty); }
            set { SetValue(TrussRowsProperty, value); }
        }
        public int TrussUpMove
        {
            get { return (int)GetValue(TrussUpMoveProperty); }
            set { SetValue(TrussUpMoveProperty, value); }
        }
        public double TrussLocation1
        {
            get { return (double)GetValue(TrussLocation1Property); }
            set { SetValue(TrussLocation1Property, value); }
        }
        public double TrussLocation2
        {
            get { return (double)GetValue(TrussLocation2Property); }
            set { SetValue(TrussLocation2Property, value); }
        }
        public double TrussLocation3
        {
            get { return (double)GetValue(TrussLocation3Property); }
            set { SetValue(TrussLocation3Property, value); }
        }
        public double TrussProjectThicknessRight1
        {
            get { return (double)GetValue(TrussProjectThicknessRight1Property); }
            set { SetValue(TrussProjectThicknessRight1Property, value); }
        }
        public double TrussProjectThicknessRight2
        {
            get { return (double)GetValue(TrussProjectThicknessRight2Property); }
            set { SetValue(TrussProjectThicknessRight2Property, value); }
        }
        public double TrussProjectThicknessRight3
        {
            get { return (double)GetValue(TrussProjectThicknessRight3Property); }
            set { SetValue(TrussProjectThicknessRight3Property, value); }
        }
        public double TrussProjectThicknessLeft1
        {
            get { return (double)GetValue(TrussProjectThicknessLeft1Property); }
            set { SetValue(TrussProjectThicknessLeft1Property, value); }
        }
        public double TrussProjectThicknessLeft2
        {
            get { return (double)GetValue(TrussProjectThicknessLeft2Property); }
            set { SetValue(TrussProjectThicknessLeft2Property, value); }
        }
        public double TrussProjectThicknessLeft3
        {
            get { return (double)GetValue(TrussProjectThicknessLeft3Property); }
            set { SetValue(TrussProjectThicknessLeft3Property, value); }
        }
        public double TrussOutLengthRight1
        {
            get { return (double)GetValue(TrussOutLengthRight1Property); }
            set { SetValue(TrussOutLengthRight1Property, value); }
        }
        public double TrussOutLengthRight2
        {
            get { return (double)GetValue(TrussOutLengthRight2Property); }
            set { SetValue(TrussOutLengthRight2Property, value); }
        }
        public double TrussOutLengthRight3
        {
            get { return (double)GetValue(TrussOutLengthRight3Property); }
            set { SetValue(TrussOutLengthRight3Property, value); }
        }
        public double TrussOutLengthLeft1
        {
            get { return (double)GetValue(TrussOutLengthLeft1Property); }
            set { SetValue(TrussOutLengthLeft1Property, value); }
        }
        public double TrussOutLengthLeft2
        {
            get { return (double)GetValue(TrussOutLengthLeft2Property); }
            set { SetValue(TrussOutLengthLeft2Property, value); }
        }
        public double TrussOutLengthLeft3
        {
            get { return (double)GetValue(TrussOutLengthLeft3Property); }
            set { SetValue(TrussOutLengthLeft3Property, value); }
        }
        /// <summary>
        /// Pass-through value. CW reads it, so changing it changes CW as well.
        /// </summary>
        public double CB
        {
            get { return (double)GetValue(CBProperty); }
            set { SetValue(CBProperty, value); }
        }
        public double CD
        {
            get { return (double)GetValue(CDProperty); }
            set { SetValue(CDProperty, value); }
        }
        public double CH
        {
            get { return (double)GetValue(CHProperty); }
            set { SetValue(CHProperty, value); }
        }


        /// <summary>
        /// 钥匙槽类型
        /// </summary>
        public int KeySlotType
        {
            get { return (int)GetValue(KeySlotTypeProperty); }
            set { SetValue(KeySlotTypeProperty, value); }
        }
        /// <summary>
        /// 钥匙槽可见性
        /// </summary>
        public int KeySlotVisible
        {
            get { return (int)GetValue(KeySlotVisibleProperty); }
            set { SetValue(KeySlotVisibleProperty, value); }
        }

        /// <summary>
        /// Computed value with no backing store. It ignores every other parameter and always equals
        /// 30·tan(π/6), about 17.32.
        /// </summary>
        public double KeySlot_d
        {
            get
            {
                return 30 * Math.Tan(Math.PI / 6);
            }
        }

        /// <summary>
        /// Computed on each read with no clamping. For example, an EdgebandingWidthRight of 200
        /// with a CB of 20 gives 160, and a CB above half the width gives a negative result.
        /// </summary>
        public double CW
        {
            get
            {
                return EdgebandingWidthRight - 2 * CB;
            }
        }

        /// <summary>
        /// The key slot location and width properties and the two SpaceValue properties are
        /// read-only. Each returns 0 whatever the current state is.
        /// </summary>
        public int KeySlotLocation_Right
        {
            get
            {
                return 0;
            }
        }
        public int KeySlotLocation_Right1
        {
            get
            {
                return 0;
            }
        }
        public int KeySlotLocation_Left
        {
            get
            {
                return 0;
            }
        }
        public int KeySlotLocation_Left1
        {
            get
            {
                return 0;
            }
        }
        public int KeySlotWidth
        {
            get
            {
                return 0;
            }
        }

        public int SpaceValue
        {
            get
            {
                return 0;
            }
        }
        public int SpaceValue1
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Fills TrussRebarCodeEnts, then selects the entry named by Truss_Refer. The built-in
        /// table is used only when ReadTrussCode returns null, meaning nothing is stored. A
        /// non-empty stored list is used as it is, even if it is short.
        /// </summary>
        private void InitTruss()
        {
            TrussRebarCodeEnts = ReadTrussCode();

            if (TrussRebarCodeEnts == null)
            {
                // The fallback has 16 entries: series A and B with heights 70 to 140 in steps of
                // 10. Top bars are 8 in A and 10 in B; bottom bars are 8 and web bars 6 in both.
                // TrussXianSpace and TrussWidth are not set, so they keep the defaults of
                // TrussRebarCodeEnt. This table is not written back here.
                TrussRebarCodeEnts = new ObservableCollection<TrussRebarCodeEnt>();
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A70", TrussHeight = 70, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A80", TrussHeight = 80, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A90", TrussHeight = 90, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A100", TrussHeight = 100, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A110", TrussHeight = 110, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A120", TrussHeight = 120, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A130", TrussHeight = 130, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "A140", TrussHeight = 140, ShangXuanRebarDiameter = 8, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B70", TrussHeight = 70, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B80", TrussHeight = 80, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B90", TrussHeight = 90, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B100", TrussHeight = 100, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B110", TrussHeight = 110, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B120", TrussHeight = 120, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B130", TrussHeight = 130, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
                TrussRebarCodeEnts.Add(new TrussRebarCodeEnt { CodeName = "B140", TrussHeight = 140, ShangXuanRebarDiameter = 10, XiaXuanRebarDiameter = 8, FuRebarDiameter = 6 });
            }

            // The first entry with a matching CodeName wins. If none matches, the selection
            // becomes null; unlike the Truss_Refer setter, this path adds no entry.
            SelectedTrussRebarCodeEnt = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == Truss_Refer);
        }
        /// <summary>
        /// Reads the "TrussRebarCode" schema string through Fs, splits it on ';' and parses each
        /// piece with FromString. Every piece becomes an entry, including an empty one produced by
        /// a trailing or doubled ';'.
        /// </summary>
        private ObservableCollection<TrussRebarCodeEnt> ReadTrussCode()
        {
            var code = Fs.ReadSchemaPFromElement("TrussRebarCode");
            if (!string.IsNullOrWhiteSpace(code))
            {
                ObservableCollection<TrussRebarCodeEnt> codes = new ObservableCollection<TrussRebarCodeEnt>();
                foreach (var t in code.Split(';'))
                {
                    TrussRebarCodeEnt trustcodeent = new TrussRebarCodeEnt();
                    trustcodeent.FromString(t);
                    codes.Add(trustcodeent);
                }
                return codes;
            }
            // Returning null instead of an empty collection tells InitTruss that nothing is
            // stored, which triggers the built-in table.
            return null;
        }
        /// <summary>
        /// string.Join calls each entry's ToString and joins the results with ';', the separator
        /// that ReadTrussCode splits on. A null list writes nothing. An empty list writes an empty
        /// string, which ReadTrussCode reads back as nothing stored, so InitTruss falls back to the
        /// built-in table.
        /// </summary>
        private void WriteTrussCode(ObservableCollection<TrussRebarCodeEnt> trusslist)
        {
            if (trusslist == null) return;
            var code = string.Join(";", trusslist);
            Fs.WriteSchemaPToElment("TrussRebarCode", code, false);
        }
        /// <summary>
        /// Stores the truss material as an ElementId, unchanged.
        /// </summary>
        public ElementId Truss_Material
        {
            get { return (ElementId)GetValue(Truss_MaterialProperty); }
            set { SetValue(Truss_MaterialProperty, value); }
        }
        /// <summary>
        /// The getter reads Truss_ReferProperty, while the setter works through the code list. It
        /// needs TrussRebarCodeEnts to be non-null, so InitTruss must have run first, because
        /// FirstOrDefault on a null source throws.
        /// </summary>
        public string Truss_Refer
        {
            get { return (string)GetValue(Truss_ReferProperty); }
            set
            {
                // If the name is missing, a new entry is built from the current truss height, bar
                // diameters, spacing and width, and appended. For example, setting "C100" when it
                // is not in the list adds an entry named "C100", so later lookups find it.
                // Appended entries reach the schema only when WriteTrussCode is called.
                var v = TrussRebarCodeEnts.FirstOrDefault(p => p.CodeName == value);
                if (v == null)
                {
                    v = new TrussRebarCodeEnt { CodeName = value, TrussHeight = TrussHeight, ShangXuanRebarDiameter = TrussRebarDiameter_Top, XiaXuanRebarDiameter = TrussRebarDiameter_Bottom, FuRebarDiameter = TrussFuRebarDiameter, TrussXianSpace = TrussXianSpace, TrussWidth = TrussWidth };
                    TrussRebarCodeEnts.Add(v);

                }
                // The found or newly added entry becomes the selection in both cases. This setter
                // never clears the selection.
                SelectedTrussRebarCodeEnt = v;
            }
        }


        /// <summary>
        /// The bar level strings for the truss bars are stored unchanged, with no validation.
        /// </summary>
        public string XuanRebarLevel
        {
            get { return (string)GetValue(XuanRebarLevelProperty); }
            set { SetValue(XuanRebarLevelProperty, value); }
        }
        public string FuRebarLevel
        {
            get { return (string)GetValue(FuRebarLevelProperty); }
            set { SetValue(FuRebarLevelProperty, value); }
        }
    }
}
