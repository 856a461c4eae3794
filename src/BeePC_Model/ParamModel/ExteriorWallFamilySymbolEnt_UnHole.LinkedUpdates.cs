/*
 * Reacts to parameter edits on a precast exterior wall panel without openings, and builds the
 * child geometry used to generate it. OnPC_ParamChanged compares the changed parameter's name
 * against a series of independent groups. Matching groups write derived values back with SetValue
 * or raise OnPropertyChanged for computed properties, and each call finishes with LinkSetName. The
 * Get methods read the current parameter values to place hoist points, the outer wall board, and
 * the 3A, 3B and 3D rebar lines. GetVerticalRaber_3B builds on the 3A lines, and
 * GetHorizontalRaber_3D builds each hoop through GetSingleHoopingRebarEx. The 3D hoop lengths
 * depend on the left and right extension lengths that the change handler last stored.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// BeePC外墙非开洞模块实体类
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_UnHole: ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        #region IBeeHost属性
        /// <summary>
        /// The groups are separate if blocks, not else-if, so one parameter can trigger several of
        /// them; a DDCount change, for example, recomputes hanging points and raises the ring, nut,
        /// sling and weight notifications. Every SetValue here passes false as its third argument
        /// except the two in the vertical rebar Z block.
        /// </summary>
        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            if (e.RevitParamProperty.ParamName == KeySlotDepthProperty.ParamName)
            {
                // The slot thickness difference is the depth times tan 30°, so a depth of 20 gives
                // about 11.55.
                SetValue(SlotThicknessDifProperty, KeySlotDepth * Math.Tan(Math.PI / 6), false);
            }
            #region 横向钢筋外伸长度处理
            if (e.RevitParamProperty.ParamName == HoopingH_OutType_LeftProperty.ParamName
                || e.RevitParamProperty.ParamName == HoopingH_OutType_RightProperty.ParamName
                || e.RevitParamProperty.ParamName == Hooping_Type_LeftProperty.ParamName
                || e.RevitParamProperty.ParamName == Hooping_Type_RightProperty.ParamName
                || e.RevitParamProperty.ParamName == ConcreteStrengthProperty.ParamName
                || e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
            {
                // A seismic level change raises notifications for the extension type list and both
                // display strings before the lengths below are recomputed.
                if (e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
                {
                    OnPropertyChanged("HoopingH_OutTypes");
                    OnPropertyChanged("HoopingH_OutTypeStr_Left");
                    OnPropertyChanged("HoopingH_OutTypeStr_Right");
                }

                // 210 stays as the anchorage length whenever the lookup throws, because the empty
                // catch swallows the exception.
                double L0 = 210.0;
                try
                {
                    // Fourth-grade seismic and non-seismic use the plain La lookup; every other
                    // AseismaticLevel value goes to the seismic LaE lookup, which also takes Anti.
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        L0 = AnchorageLengthUtils.Instance.GetLength_La(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H);
                    }
                    else
                    {
                        L0 = AnchorageLengthUtils.Instance.GetLength_LaE(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H, Anti);
                    }
                }
                catch { }
                double Bend_3DB2 = 0.0;
                double Bend_3EB2 = 0.0;
                // A hooping type of 3 makes the bend deduction zero; any other type deducts half
                // of Rebar_Diameter_3d from each left extension length.
                Bend_3DB2 = Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2;
                // The right bend depends on Hooping_Type_Right, which is in the trigger list
                // above, so changing it alone recomputes these lengths.
                Bend_3EB2 = Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2;
                // Extension type picks a multiple of L0, plus 10, minus the bend: 0 gives 0.6, 1
                // gives 0.8, 2 gives 1.0 and 3 gives 1.2, and the 3DB2 and 3EB2 lengths get the
                // same value. With L0 210, type 1, Hooping_Type_Left 1 and diameter 8, both become
                // 0.8 * 210 + 10 - 4 = 174. A type outside 0 to 3 leaves the stored lengths as
                // they were.
                if (HoopingH_OutType_Left == 0)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, (0.6 * L0 + 10 - Bend_3DB2), false);
                    SetValue(Rebar_3EB2_Length_LeftProperty, (0.6 * L0 + 10 - Bend_3DB2), false);
                }
                else if (HoopingH_OutType_Left == 1)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, (0.8 * L0 + 10 - Bend_3DB2), false);
                    SetValue(Rebar_3EB2_Length_LeftProperty, (0.8 * L0 + 10 - Bend_3DB2), false);
                }
                else if (HoopingH_OutType_Left == 2)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, (1.0 * L0 + 10 - Bend_3DB2), false);
                    SetValue(Rebar_3EB2_Length_LeftProperty, (1.0 * L0 + 10 - Bend_3DB2), false);
                }
                else if (HoopingH_OutType_Left == 3)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, (1.2 * L0 + 10 - Bend_3DB2), false);
                    SetValue(Rebar_3EB2_Length_LeftProperty, (1.2 * L0 + 10 - Bend_3DB2), false);
                }
                // Same mapping for the right side, using Bend_3EB2.
                if (HoopingH_OutType_Right == 0)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, (0.6 * L0 + 10 - Bend_3EB2), false);
                    SetValue(Rebar_3EB2_Length_RightProperty, (0.6 * L0 + 10 - Bend_3EB2), false);
                }
                else if (HoopingH_OutType_Right == 1)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, (0.8 * L0 + 10 - Bend_3EB2), false);
                    SetValue(Rebar_3EB2_Length_RightProperty, (0.8 * L0 + 10 - Bend_3EB2), false);
                }
                else if (HoopingH_OutType_Right == 2)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, (1.0 * L0 + 10 - Bend_3EB2), false);
                    SetValue(Rebar_3EB2_Length_RightProperty, (1.0 * L0 + 10 - Bend_3EB2), false);
                }
                else if (HoopingH_OutType_Right == 3)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, (1.2 * L0 + 10 - Bend_3EB2), false);
                    SetValue(Rebar_3EB2_Length_RightProperty, (1.2 * L0 + 10 - Bend_3EB2), false);
                }
            }
            #endregion
            #region 墙顶部处理
            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName)
            {
                // Types 0 to 3 each set TopDis2 to zero, pass a slab thickness to SetBanThickness
                // and set the out types of both 3a bar groups. Type 0 uses fixed 278 extensions
                // and relinks the upper sleeve. Types 1 and 3 derive the extensions from the 3a
                // diameter, and type 2 leaves the extensions unchanged.
                if (WallTopType == 0)
                {
                    SetValue(TopDis2Property, 0d, false);
                    SetBanThickness(130);
                    SetValue(RebarV_3a_Top1_OutTypeProperty, 0, false);
                    SetValue(RebarV_3a_Top2_OutTypeProperty, 0, false);
                    LinkSet_SleeveProduct_Up();
                    SetValue(Rebar_VerticalOut_3aTopProperty, (278.0), false);
                    SetValue(Rebar_VerticalOut_3aBottomProperty, (278.0), false);
                }
                else if (WallTopType == 1)
                {
                    SetValue(TopDis2Property, 0d, false);
                    SetBanThickness(250);
                    SetValue(RebarV_3a_Top1_OutTypeProperty, 1, false);
                    SetValue(RebarV_3a_Top2_OutTypeProperty, 2, false);
                    // With Rebar_Diameter_3a 10, both extensions become 227 - 25 = 202.
                    SetValue(Rebar_VerticalOut_3aTopProperty, (227.0 - 2.5 * Rebar_Diameter_3a), false);
                    SetValue(Rebar_VerticalOut_3aBottomProperty, (227.0 - 2.5 * Rebar_Diameter_3a), false);
                }
                else if (WallTopType == 2)
                {
                    SetValue(TopDis2Property, 0d, false);
                    SetBanThickness(250);
                    SetValue(RebarV_3a_Top1_OutTypeProperty, 1, false);
                    SetValue(RebarV_3a_Top2_OutTypeProperty, 1, false);
                }
                else if (WallTopType == 3)
                {
                    SetValue(TopDis2Property, 0d, false);
                    SetBanThickness(250);
                    SetValue(RebarV_3a_Top1_OutTypeProperty, 2, false);
                    SetValue(RebarV_3a_Top2_OutTypeProperty, 2, false);
                    SetValue(Rebar_VerticalOut_3aTopProperty, (227.0 - 2.5 * Rebar_Diameter_3a), false);
                    // The bottom extension starts from 184 instead of 227, so with diameter 10 it
                    // is 159 while the top is 202.
                    SetValue(Rebar_VerticalOut_3aBottomProperty, (184.0 - 2.5 * Rebar_Diameter_3a), false);
                }
                // Any non-zero type, including values above 3, locks both hook lengths and sets
                // each to the diameter times its relation value minus 3, for example 10 * (10 - 3)
                // = 70. Rebar_3CL is then taken from H_Actual less the bottom offset and the
                // cover.
                if (WallTopType != 0)
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, 1, false);
                    SetValue(RebarV_3a_Top2_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Bottom - 3), false);
                    SetValue(IsLock_HookLength_RebarV_TopProperty, 1, false);
                    SetValue(RebarV_3a_Top1_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Top - 3), false);
                    SetValue(Rebar_3CLProperty, (H_Actual - RebarDisXAxisToBottom - ProtectiveLayerThickness), false);
                }
            }
            #endregion
            #region 联动修改材料
            // Material links run one way: a 3a change copies to 3b and 3c, but a 3b change alone
            // never touches 3a. The 3d and 3La groups follow the same pattern.
            if (e.RevitParamProperty.ParamName == Rebar3a_MaterialProperty.ParamName)
            {
                SetValue(Rebar3b_MaterialProperty, Rebar3a_Material, false);
                SetValue(Rebar3c_MaterialProperty, Rebar3a_Material, false);
            }
            if (e.RevitParamProperty.ParamName == Rebar3d_MaterialProperty.ParamName)
            {
                SetValue(Rebar3e_MaterialProperty, Rebar3d_Material, false);
                SetValue(Rebar3f_MaterialProperty, Rebar3d_Material, false);
            }
            if (e.RevitParamProperty.ParamName == Rebar3La_MaterialProperty.ParamName)
            {
                SetValue(Rebar3Lb_MaterialProperty, Rebar3La_Material, false);
                SetValue(Rebar3Lc_MaterialProperty, Rebar3La_Material, false);
            }
            #endregion
            #region 吊点计算
            if (e.RevitParamProperty.ParamName == Hoist_IsAssignCoreProperty.ParamName
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName
                || e.RevitParamProperty.ParamName == LProperty.ParamName
                || e.RevitParamProperty.ParamName == HProperty.ParamName
                || e.RevitParamProperty.ParamName == TopDis1Property.ParamName
                || e.RevitParamProperty.ParamName == TopDis2Property.ParamName)
            {
                // Hanging points change only when Hoist_IsAssignCore is 1. The deduction on
                // Hoist_Core_a1 grows with the point count: 0.6 for two, 0.7 for three and 0.8 for
                // four, and other counts write nothing. Hoist_Core_Left 1000 and a1 500 with two
                // points give 700. Math.Round rounds halves to even by default, so 700.5 becomes
                // 700.
                if (Hoist_IsAssignCore == 1)
                {
                    if (DDCount == 2)
                    {
                        SetValue(HangingPointLeftProperty, Math.Round(Hoist_Core_Left - (0.6 * Hoist_Core_a1)), false);
                        SetValue(HangingPointRightProperty, Math.Round(Hoist_Core_Right - (0.6 * Hoist_Core_a1)), false);
                    }
                    else if (DDCount == 3)
                    {
                        SetValue(HangingPointLeftProperty, Math.Round(Hoist_Core_Left - (0.7 * Hoist_Core_a1)), false);
                        SetValue(HangingPointRightProperty, Math.Round(Hoist_Core_Right - (0.7 * Hoist_Core_a1)), false);
                        // Three points add only an extra left value. Four points add an extra
                        // value on both sides, each further reduced by 0.2 times a1.
                        SetValue(HangingPointLeftProperty1, Math.Round(Hoist_Core_Left - Distance_HangingPoint_Left), false);
                    }
                    else if (DDCount == 4)
                    {
                        SetValue(HangingPointLeftProperty, Math.Round(Hoist_Core_Left - (0.8 * Hoist_Core_a1)), false);
                        SetValue(HangingPointRightProperty, Math.Round(Hoist_Core_Right - (0.8 * Hoist_Core_a1)), false);
                        SetValue(HangingPointLeftProperty1, Math.Round(Hoist_Core_Left - (0.2 * Hoist_Core_a1) - Distance_HangingPoint_Left), false);
                        SetValue(HangingPointRightProperty1, Math.Round(Hoist_Core_Right - (0.2 * Hoist_Core_a1) - Distance_HangingPoint_Right), false);
                    }
                }
            }
            if (e.RevitParamProperty.ParamName == "Ring_Diameter"
                || e.RevitParamProperty.ParamName == "Ring_SelectedLevel"
                || e.RevitParamProperty.ParamName == "Ring_AdjustRatio"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName)
            {
                // After Ring_Levels is re-announced, a selected level missing from the list is
                // replaced with the list's first entry, and then the selection itself is
                // re-announced.
                if (e.RevitParamProperty.ParamName == "Ring_Diameter")
                {
                    OnPropertyChanged("Ring_Levels");
                    if (!Ring_Levels.Contains(Ring_SelectedLevel))
                    {
                        SetValue(Ring_SelectedLevelProperty, Ring_Levels.First(), false);
                    }
                    OnPropertyChanged("Ring_SelectedLevel");
                }
                OnPropertyChanged("Ring_Weight");
                OnPropertyChanged("Ring_WeightCalc");
            }
            if (e.RevitParamProperty.ParamName == "Nut_ElementId"
                || e.RevitParamProperty.ParamName == "Nut_AdjustRatio"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName)
            {
                OnPropertyChanged("Nut_Weight");
                OnPropertyChanged("Nut_WeightCalc");
            }
            if (e.RevitParamProperty.ParamName == "Sling_ElementId"
                || e.RevitParamProperty.ParamName == "Sling_AdjustRatio"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName)
            {
                OnPropertyChanged("Sling_Weight");
                OnPropertyChanged("Sling_WeightCalc");
            }

            // These geometry parameters are matched by literal name strings, not by their
            // Property.ParamName. Any of them refreshes Weight and all three calculated hoist
            // weights.
            if (e.RevitParamProperty.ParamName == "L"
                || e.RevitParamProperty.ParamName == "H"
                || e.RevitParamProperty.ParamName == "BottomDis"
                || e.RevitParamProperty.ParamName == "TopDis1"
                || e.RevitParamProperty.ParamName == "TopDis2"
                || e.RevitParamProperty.ParamName == "Thickness"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName)
            {
                OnPropertyChanged("Weight");
                OnPropertyChanged("Ring_WeightCalc");
                OnPropertyChanged("Nut_WeightCalc");
                OnPropertyChanged("Sling_WeightCalc");
            }
            #endregion
            #region 竖向钢筋Z方向位置处理
            // Height or cover changes set the bottom offset of the vertical bars equal to the
            // cover, and then size Rebar_3CL as H_Actual less that offset at both ends; H_Actual
            // 2980 and cover 20 give 2940. The offset is written first because the next line reads
            // it back.
            if (e.RevitParamProperty.ParamName == HProperty.ParamName || e.RevitParamProperty.ParamName == ProtectiveLayerProperty.ParamName)
            {
                SetValue(RebarDisXAxisToBottomProperty, ProtectiveLayerThickness, true, true);
                SetValue(Rebar_3CLProperty, (H_Actual - RebarDisXAxisToBottom * 2), true, true);
            }
            #endregion
            #region 套筒处理
            // This check runs after the wall top block, so a non-zero top type clears the upper
            // sleeve selection after that block has written its values.
            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName
                && WallTopType != 0)
            {
                SetValue(Selected_Sleeve_Type_UpProperty, "", false);
            }
            // Both product lists are re-announced before ResetSleeveProduct runs in the next check
            // for the same parameter.
            if (e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                OnPropertyChanged("SleeveProductEnts");
                OnPropertyChanged("SleeveProductEnts_Up");
            }
            if (e.RevitParamProperty.ParamName == "Sleeve_Rebar_Diameter_Up"
                || e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct();
            }
            if (e.RevitParamProperty.ParamName == "Selected_Sleeve_Type")
            {
                // FirstOrDefault gives null when no product has the selected name, and
                // LinkSet_SleeveProduct is still called after that.
                Selected_SleeveProduct = SleeveProductEnts.FirstOrDefault(p => p.Name == Selected_Sleeve_Type);
                LinkSet_SleeveProduct();
            }
            if (e.RevitParamProperty.ParamName == "Selected_Sleeve_Type_Up")
            {
                Selected_SleeveProduct_Up = SleeveProductEnts_Up.FirstOrDefault(p => p.Name == Selected_Sleeve_Type_Up);
                LinkSet_SleeveProduct_Up();
            }
            #endregion
            #region 更新实例的名称（Name字段）
            // Runs on every parameter change and after all the groups above, so the name sees the
            // values derived during this call.
            LinkSetName();
            #endregion
        }
        /// <summary>
        /// 墙厚发生变化
        /// </summary>
        private void ThicknessChanged()
        {
            // Raises the same four notifications as the geometry name group in OnPC_ParamChanged.
            OnPropertyChanged("Weight");
            OnPropertyChanged("Ring_WeightCalc");
            OnPropertyChanged("Nut_WeightCalc");
            OnPropertyChanged("Sling_WeightCalc");
        }
        #endregion IBeeHost属性
        #region IBeeHost方法
        /// <summary>
        /// BeeHost模式
        /// </summary>
        public override BeePCHostModeEnum BeePCHostMode { get { return BeePCHostModeEnum.Wall; } }
        /// <summary>
        /// BeeCube常规模式包围盒
        /// </summary>
        public override BeePCCube Cube
        {
            get
            {
                // The six arguments pair 0 with L, -Thickness/2 with Thickness/2, and
                // PedestalThickness - H with -(TopDis1 + TopDis2). H 3000, pedestal 20 and zero
                // top distances give Z values of -2980 and 0. The initializer sets the top
                // distances, lower tongue height and outer leaf overhangs as the side extensions.
                BeePCCube XYZ = new BeePCCube(0, -Thickness / 2, PedestalThickness - H, L, Thickness / 2, -TopDis1 - TopDis2)
                {
                    ZPositive = TopDis1 + TopDis2,
                    ZNegative = Qikou_HeightDown,
                    XNegative = Outerleaf_OutLeft,
                    XPositive = Outerleaf_OutRight
                };
                return XYZ;
            }
        }
        /// <summary>
        /// 获取BeeHost的所有子构件-吊装预留洞
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hoist> GetHoists()
        {
            List<IBeePCChild_Hoist> hoists = new List<IBeePCChild_Hoist>();
            // Hoist_Type 1 gives a hang nail and 2 a hang ring; any other value keeps the cap nut
            // default.
            HoistTypeEnum type = HoistTypeEnum.CapNut;
            if (Hoist_Type == 1)
            {
                type = HoistTypeEnum.HangNail;
            }
            else if (Hoist_Type == 2)
            {
                type = HoistTypeEnum.HangRing;
            }
            object paramRingSetting = null;
            if (type == HoistTypeEnum.HangRing)
            {
                // A ring setting is built only for ring hoists, and this one instance is passed to
                // every hoist made in this call; other hoist types get null.
                paramRingSetting = new BeePCChildEnt_Hoist_RingSetting(this, this, Ring_SelectedTypeProperty, Ring_DiameterProperty, Ring_Length_HProperty, Ring_Height_TopProperty, Ring_Height_BottomProperty, Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty) { IsInXAsix = true };
            }

            // Hoists are added left to right, each at Z offset -(TopDis1 + TopDis2) from
            // Cube.Location and at Y YLength_Start plus HangingPointEdge_Diff. DDCount 2 or less
            // gives two hoists, 3 or above 4 gives three, and 4 gives four. With L 4000 and both
            // edge distances 500, the outer two sit at X 500 and 3500.
            hoists.Add(new BeePCChildEnt_Hoist(this, type, Cube.Location - XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * Distance_HangingPoint_Left + XYZ.BasisY * (Cube.YLength_Start + HangingPointEdge_Diff), paramRingSetting));
            if (DDCount >= 3)
            {
                // The inner left point is measured from the left end as Distance_HangingPoint_Left
                // plus Distance_HangingPoint_Left1.
                hoists.Add(new BeePCChildEnt_Hoist(this, type, Cube.Location - XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * (Distance_HangingPoint_Left + Distance_HangingPoint_Left1) + XYZ.BasisY * (Cube.YLength_Start + HangingPointEdge_Diff), paramRingSetting));
            }
            if (DDCount == 4)
            {
                // Mirrors the inner left point, measured back from the right end.
                hoists.Add(new BeePCChildEnt_Hoist(this, type, Cube.Location - XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * (L - Distance_HangingPoint_Right1 - Distance_HangingPoint_Right) + XYZ.BasisY * (Cube.YLength_Start + HangingPointEdge_Diff), paramRingSetting));
            }
            hoists.Add(new BeePCChildEnt_Hoist(this, type, Cube.Location - XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * (L - Distance_HangingPoint_Right) + XYZ.BasisY * (Cube.YLength_Start + HangingPointEdge_Diff), paramRingSetting));

            return hoists;
        }
        /// <summary>
        /// 获取BeeHost的所有子构件-外墙板
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_ExteriorWallBoard GetExteriorWallBoard()
        {
            // Each insulation, outer leaf and tongue value is assigned straight across; nothing is
            // derived here.
            var exWallBoard = new BeePCChild_ExteriorWallBoard(this);
            exWallBoard.KeepWarm_OutLeft = KeepWarm_OutLeft;
            exWallBoard.KeepWarm_OutRight = KeepWarm_OutRight;
            exWallBoard.KeepWarm_OutUp = KeepWarm_OutUp;
            exWallBoard.KeepWarm_OutDown = KeepWarm_OutDown;
            exWallBoard.KeepWarm_Thickness = KeepWarm_Thickness;
            exWallBoard.Outerleaf_OutLeft = Outerleaf_OutLeft;
            exWallBoard.Outerleaf_OutRight = Outerleaf_OutRight;
            exWallBoard.Outerleaf_OutUp = Outerleaf_OutUp;
            exWallBoard.Outerleaf_OutDown = Outerleaf_OutDown;
            exWallBoard.Outerleaf_Thickness = Outerleaf_Thickness;
            exWallBoard.Qikou_Downa = Qikou_Downa;
            exWallBoard.Qikou_Downb = Qikou_Downb;
            exWallBoard.Qikou_Upa = Qikou_Upa;
            exWallBoard.Qikou_Upb = Qikou_Upb;
            exWallBoard.Qikou_HeightUp = Qikou_HeightUp;
            exWallBoard.Qikou_HeightDown = Qikou_HeightDown;
            return exWallBoard;
        }
        #region 3A、3B竖向钢筋
        /// <summary>
        /// 获取BeeHost的所有子构件-竖向钢筋3A线信息（用于生成钢筋）
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_RebarV_Wall> GetVerticalRaber_3A()
        {
            // Each rebar builder sets the static IDCreator to its own base before it creates
            // children: 50 here, 100 for 3B and 200 for 3D.
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            List<IBeePCChild_RebarV_Wall> result = new List<IBeePCChild_RebarV_Wall>();
            XYZ min = Cube.Location;
            // Half the thickness less the 3a position gives the Y distance of the bars from the
            // centre; Thickness 200 and position 30 give ±70.
            double boxW_2 = Thickness / 2d - Rebar_Position_3a;

            XYZ startXYZ_3a = min.Add(-XYZ.BasisY * boxW_2 + XYZ.BasisX * (DisLeft3C + A1) + XYZ.BasisZ * (-H + PedestalThickness + Sleeve_Height - Sleeve_Depth_L2));
            int sFlag = 1;
            for (int r_H_3loop = 0; r_H_3loop < N3a; r_H_3loop++)
            {
                // The start Z terms cancel, so each bar ends at Cube.Location's Z plus its out
                // length minus TopDis1 + TopDis2. Even-indexed bars use the bottom out length with
                // the Top2 out type and hook length; odd-indexed bars use the top out length with
                // Top1.
                XYZ endXYZ_3a = startXYZ_3a + XYZ.BasisZ * ((r_H_3loop % 2 == 0 ? Rebar_VerticalOut_3a_Bottom : Rebar_VerticalOut_3a_Top)
                    + H - Sleeve_Height + Sleeve_Depth_L2 - PedestalThickness - TopDis1 - TopDis2);
                BeePCChildEnt_RebarV_Wall r_H_3;
                r_H_3 = new BeePCChildEnt_RebarV_Wall(this, Rebar_Diameter_3a, startXYZ_3a,
                    endXYZ_3a,
                    r_H_3loop % 2 == 0 ? RebarV_3a_Top2_OutType : RebarV_3a_Top1_OutType,
                    r_H_3loop % 2 == 0 ? RebarV_3a_Top2_HookLength : RebarV_3a_Top1_HookLength,
                    r_H_3loop % 2 == 0 ? RebarV_OutLength_Bottom : RebarV_OutLength_Top);
                result.Add(r_H_3);

                // After each bar, Y jumps the full 2 * boxW_2 and sFlag flips, so the bars zigzag
                // between faces while X advances by Rebar_Dis_YAxis; with ±70 they sit at Y -70,
                // +70, -70 and so on.
                startXYZ_3a += XYZ.BasisY * sFlag * boxW_2 * 2;
                startXYZ_3a += XYZ.BasisX * Rebar_Dis_YAxis;
                sFlag = -sFlag;
            }
            return result;
        }
        /// <summary>
        /// 获取BeeHost的所有子构件-竖向钢筋3B线信息（用于生成钢筋）
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_Rebar> GetVerticalRaber_3B()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            List<IBeePCChild_Rebar> result = new List<IBeePCChild_Rebar>();
            //竖向3A插节点
            List<IBeePCChild_RebarV_Wall> verRebars_3A = GetVerticalRaber_3A();
            //先拿到基础信息
            double boxThickness, r_H_Diameter_3B, rebarPosition_3B;
            boxThickness = Thickness;
            r_H_Diameter_3B = Rebar_Diameter_3b;
            rebarPosition_3B = Rebar_Position_3b;
            // Each 3B bar is shifted from its 3A bar by boxW, alternating +Y and -Y to follow the
            // 3A zigzag, so it lands Rebar_Position_3b inside the opposite face. Thickness 200, 3a
            // at 30 and 3b at 40 give boxW 130, so the first 3A bar at -70 gets a 3B bar at +60.
            double boxW = boxThickness - Rebar_Position_3a - rebarPosition_3B;
            double boxH = H;
            double boxZ = PedestalThickness;
            XYZ dir_Z = XYZ.BasisY;
            for (int i = 0; i < verRebars_3A.Count; i++)
            {
                IBeePCChild_RebarV_Wall rebar3A = verRebars_3A[i];
                XYZ startXYZ_3B = rebar3A.BeePCLine.XYZ1 + dir_Z * boxW;
                // Only X and Y come from the 3A line. Both Z values are replaced with ones not
                // offset by Cube.Location, each kept RebarDisXAxisToBottom from the bottom edge or
                // from the top at -(TopDis1 + TopDis2).
                startXYZ_3B = new XYZ(startXYZ_3B.X, startXYZ_3B.Y, -boxH + boxZ + RebarDisXAxisToBottom); ;
                XYZ endXYZ_3B = rebar3A.BeePCLine.XYZ2 + dir_Z * boxW;
                endXYZ_3B = new XYZ(endXYZ_3B.X, endXYZ_3B.Y, -(TopDis1 + TopDis2 + RebarDisXAxisToBottom)); ;
                BeePCChildEnt_Rebar item_3B;

                item_3B = new BeePCChildEnt_Rebar(this, r_H_Diameter_3B, startXYZ_3B, endXYZ_3B, false, false);
                // Flipping dir_Z matches the sFlag flip in GetVerticalRaber_3A, which alternates
                // the bar faces.
                dir_Z = -dir_Z;
                result.Add(item_3B);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 获取BeeHost的所有子构件-横向钢筋3D线信息（用于生成钢筋）
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3D()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<IBeePCChild_Hooping_Ex> result = new List<IBeePCChild_Hooping_Ex>();
            IBeePCChild_Hooping_Ex rebarT;
            XYZ minXYZ;

            minXYZ = XYZ.Zero;
            // Hoops are placed from the origin, not from Cube.Location. The first hoop sits H -
            // PedestalThickness - Rebar_Dis_3e_Bottom - Dis3dto3e below it, is centred in Y, and
            // starts Rebar_3DB2_Length_Left before X 0.
            minXYZ = minXYZ - XYZ.BasisZ * (H - PedestalThickness - Rebar_Dis_3e_Bottom - Dis3dto3e)
                - XYZ.BasisY * Rebar_Dis3e_a2 / 2
                - XYZ.BasisX * Rebar_3DB2_Length_Left;
            rebarT = GetSingleHoopingRebarEx(minXYZ, Rebar_Dis3e_a2, Rebar_Diameter_3d);
            result.Add(rebarT);

            // loop_Z is the vertical run from the first hoop up to Rebar_Dis_3d_top below the
            // panel top; when it is zero or less, only the first hoop is returned.
            double loop_Z = H - PedestalThickness - Rebar_Dis_3e_Bottom - Dis3dto3e -
                TopDis1 - TopDis2 - Rebar_Dis_3d_top;
            double loop_Current = 0;
            double dis = Rebar_Dis_3d;//普通箍筋间距
            int r_loop = 0;
            while (loop_Current < loop_Z)
            {
                r_loop++;
                // When less than two spacings remain, the rest is split into two equal gaps and
                // the loop ends. A remainder equal to one spacing also takes this branch, so the
                // last hoop always lands exactly at loop_Z and SurplusValue holds the half gap.
                // With loop_Z 1000 and spacing 200, hoops sit at 0, 200, 400, 600, 800, 900 and
                // 1000, seven in all, and SurplusValue is 100. Rebar_Dis_3d must be positive for
                // the loop to advance.
                if ((loop_Z - loop_Current) < dis * 2)
                {
                    dis = (loop_Z - loop_Current) / 2;
                    SurplusValue = dis;
                    minXYZ += XYZ.BasisZ * (dis * 1);
                    rebarT = GetSingleHoopingRebarEx(minXYZ, Rebar_Dis3e_a2, Rebar_Diameter_3d);
                    result.Add(rebarT);
                    minXYZ += XYZ.BasisZ * (dis * 1);
                    rebarT = GetSingleHoopingRebarEx(minXYZ, Rebar_Dis3e_a2, Rebar_Diameter_3d);
                    result.Add(rebarT);
                    loop_Current += dis * 2;
                }
                else
                {
                    loop_Current += dis;
                    minXYZ += XYZ.BasisZ * (dis * 1);
                    rebarT = GetSingleHoopingRebarEx(minXYZ, Rebar_Dis3e_a2, Rebar_Diameter_3d);
                    result.Add(rebarT);
                }
            }

            return result;
        }
        /// <summary>
        /// 获取BeeHost的所有子构件-横向箍筋3D信息（用于生成钢筋）
        /// </summary>
        /// <param name="minxyz"></param>
        /// <param name="disYL"></param>
        /// <param name="rebarDiameter"></param>
        /// <returns></returns>
        private IBeePCChild_Hooping_Ex GetSingleHoopingRebarEx(XYZ minxyz, double disYL, double rebarDiameter)
        {
            // The hoop spans the wall length plus both extensions in X and disYL in Y; L 3000 with
            // 174 on each side gives 3348. 2.5 times the bar diameter is passed as the third
            // argument.
            XYZ max = minxyz + XYZ.BasisX * (Rebar_3DB2_Length_Left + Rebar_3DB2_Length_Right + L) + XYZ.BasisY * disYL;
            BeePCChildEnt_Hooping_Ex r = new BeePCChildEnt_Hooping_Ex(this, rebarDiameter, rebarDiameter * 2.5, minxyz, max, Hooping_Type_Left, Hooping_Type_Right, HookLength_Hooping);
            return r;
        }

        #endregion IBeeHost方法
    }
}
