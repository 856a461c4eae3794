/*
 * Builds the wall's right-view dimensions and several of its rebar children (horizontal hoops,
 * straight bars, sleeves and tie bars) from the parameters of this wall type. Every point is
 * computed from the host's cube bounds, thicknesses and rebar settings, so changing one parameter
 * moves every dimension or bar that uses it. The rebar getters set the shared static
 * BeePCChildEnt_Base_HaveID.IDCreator to a fixed start value before building children.
 * GetLacingRaber3Lb rebuilds the 3C bars and 3D hoops, then places its ties from their positions.
 * GetTaoTongS places one sleeve on each bar that GetVerticalRaber_3A returns.
 */
using System.Collections.Generic;
using System.Linq;
using BeePC_Model.ParamModel.Interface;

using Autodesk.Revit.DB;
using Transaction = Autodesk.Revit.DB.Transaction;
using Line = Autodesk.Revit.DB.Line;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        #region 层二----显示块

        /// <summary>
        /// 获取右视图标注
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_Dimension> GetRightDimension()
        {

            // Dimensions are appended in a fixed order, so callers get them in the order the
            // regions below appear.
            List<IBeePCChild_Dimension> B_返回值 = new List<IBeePCChild_Dimension>();

            // One variable is reused for every dimension; each assignment makes a new object
            // before it is added.
            IBeePCChild_Dimension B_单个标注;
            //启口长度

            #region 标注外叶启口距底
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness, Cube.ZLength_Start - Qikou_HeightDown - Outerleaf_OutDown)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Qikou_Downb, Cube.ZLength_Start - Qikou_HeightDown - Outerleaf_OutDown), 0.3
            , Qikou_DownbProperty, Qikou_Downb, DimensionTextLocationModeENUM.Bottom)
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left
            };
            // Runs along Y from the outer face of the insulation by Qikou_Downb, at the Z of the
            // bottom rebate (ZLength_Start - Qikou_HeightDown - Outerleaf_OutDown).
            B_返回值.Add(B_单个标注);
            #endregion
            #region 标注墙体启口距底
            // Shares the same Z as the previous dimension but starts at the far face of the outer
            // leaf and runs back by Qikou_Downa, so the two measure in from opposite faces, with
            // text offset left and right.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_Start - Qikou_HeightDown - Outerleaf_OutDown)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Qikou_Downa, Cube.ZLength_Start - Qikou_HeightDown - Outerleaf_OutDown), 0.3
            , Qikou_DownaProperty, Qikou_Downa, DimensionTextLocationModeENUM.Bottom)
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right
            };
            B_返回值.Add(B_单个标注);
            #endregion
            #region 额外标注--外叶启口距内叶启口
            // Fills the gap between the two ends above; its drawn length is Outerleaf_Thickness -
            // Qikou_Downa - Qikou_Downb (for example 60 - 20 - 15 = 25). It shows Qikouab_down and
            // uses a fresh property from Register_Double() with no name.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Qikou_Downb, Cube.ZLength_Start - Qikou_HeightDown - Outerleaf_OutDown)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Qikou_Downa, Cube.ZLength_Start - Qikou_HeightDown - Outerleaf_OutDown), 0.3
            , RevitParamProperty.Register_Double(), Qikouab_down, DimensionTextLocationModeENUM.Bottom);
            B_返回值.Add(B_单个标注);
            #endregion

            #region 标注保温层外侧两端间距
            // Vertical, at Y = YLength_End, measured down from ZLength_End + BanThickness by
            // KeepwarmOutLength_Topdiff.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End, Cube.ZLength_End + BanThickness)
              , new XYZ(0, Cube.YLength_End, Cube.ZLength_End + BanThickness - KeepwarmOutLength_Topdiff), 0.05
              , RevitParamProperty.Register_Double(nameof(KeepwarmOutLength_Topdiff)), KeepwarmOutLength_Topdiff, DimensionTextLocationModeENUM.Left);
            B_返回值.Add(B_单个标注);
            #endregion
            #region 标注墙体启口距顶
            // Top counterpart of the bottom rebate dimensions: same Y layout, at Z = ZLength_End +
            // Outerleaf_OutUp.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness, Cube.ZLength_End + Outerleaf_OutUp)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Qikou_Upa, Cube.ZLength_End + Outerleaf_OutUp), 0.5
            , Qikou_UpaProperty, Qikou_Upa, DimensionTextLocationModeENUM.Top)
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right
            };
            B_返回值.Add(B_单个标注);
            #endregion
            #region 标注外叶启口距顶
            // Measured back from the outer-leaf face by Qikou_Upb, so it meets the Qikou_Upa
            // dimension from the other side.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End + Outerleaf_OutUp)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Qikou_Upb, Cube.ZLength_End + Outerleaf_OutUp), 0.5
            , Qikou_UpbProperty, Qikou_Upb, DimensionTextLocationModeENUM.Top)
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left
            };
            B_返回值.Add(B_单个标注);
            #endregion
            #region 额外标注----墙体启口两侧间距
            // Spans from the end of Qikou_Upa to the end of Qikou_Upb, a length of
            // Outerleaf_Thickness - Qikou_Upa - Qikou_Upb, and shows Qikouab_up.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Qikou_Upa, Cube.ZLength_End + Outerleaf_OutUp)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Qikou_Upb, Cube.ZLength_End + Outerleaf_OutUp), 0.5
            , RevitParamProperty.Register_Double(), Qikouab_up, DimensionTextLocationModeENUM.Top);
            B_返回值.Add(B_单个标注);
            #endregion
            #region 外叶启口夹高
            // First of a vertical chain on the outer-leaf face: from the top edge (ZLength_End +
            // Outerleaf_OutUp) down by Qikou_HeightUp.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End + Outerleaf_OutUp)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp), 0.3
            , Qikou_HeightUpProperty, Qikou_HeightUp, DimensionTextLocationModeENUM.Right);
            B_返回值.Add(B_单个标注);
            #endregion
            #region 额外标注----外叶启口顶至内叶墙体底的高度
            // Continues the chain from where the Qikou_HeightUp span ends down to ZLength_Start -
            // Outerleaf_OutDown, and shows OuterleafToInHeight.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_Start - Outerleaf_OutDown), 0.3
            , RevitParamProperty.Register_Double(nameof(OuterleafToInHeight)), OuterleafToInHeight, DimensionTextLocationModeENUM.Right);
            B_返回值.Add(B_单个标注);
            #endregion
            #region 额外标注----外叶启口距底
            // Both ends are offset by -Outerleaf_OutDown, so the span drawn matches
            // Qikou_HeightDown.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_Start - Outerleaf_OutDown)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_Start - Outerleaf_OutDown - Qikou_HeightDown), 0.3
            , Qikou_HeightDownProperty, Qikou_HeightDown, DimensionTextLocationModeENUM.Right);
            // With the two dimensions before it, this closes the vertical chain down to the bottom
            // of the lower rebate.
            B_返回值.Add(B_单个标注);
            #endregion
            #region 额外标注----外叶底部至顶部距离
            #region 外叶长度
            // Same start Z as the insulation dimension (ZLength_End + BanThickness), but on the
            // outer-leaf face, and measured down by OuterleafOutLength_Topdiff.
            B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End + BanThickness)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End + BanThickness - OuterleafOutLength_Topdiff), 0.1
            , RevitParamProperty.Register_Double(nameof(OuterleafOutLength_Topdiff)), OuterleafOutLength_Topdiff, DimensionTextLocationModeENUM.Right);
            B_返回值.Add(B_单个标注);
            #endregion
            #region 外叶全长
            // Shifted 250 further out in Y than the outer-leaf face so it sits outside the chain.
            // It spans (ZLength_End - ZLength_Start) + Outerleaf_OutUp + Outerleaf_OutDown and
            // shows OuterleafHeight.
            B_单个标注 = new BeePCChildEnt_Dimension(this
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness + 250, Cube.ZLength_End + Outerleaf_OutUp)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness + 250, Cube.ZLength_Start - Outerleaf_OutDown), 0.3
            , RevitParamProperty.Register_Double(), OuterleafHeight, DimensionTextLocationModeENUM.Right);
            B_返回值.Add(B_单个标注);
            #endregion
            #region 承台高度
            // On the same offset line as the full-height dimension, running from ZLength_Start
            // down by PedestalThickness.
            B_单个标注 = new BeePCChildEnt_Dimension(this
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness + 250, Cube.ZLength_Start)
            , new XYZ(0, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness + 250, Cube.ZLength_Start - PedestalThickness), 0.3
            , PedestalThicknessProperty, PedestalThickness, DimensionTextLocationModeENUM.Right);
            B_返回值.Add(B_单个标注);
            #endregion
            #endregion
            #region 标注顶部肢长
            //标注顶部肢长（在型白板基础上增加J钢筋标注）
            if (WallTopType == 0)
            {
                // Wall top type 0 gives a single dimension at Y = 0 from Z = -BanThickness, with
                // RebarV_OutLength as its length and no prefix.
                B_单个标注 = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * (BanThickness)
                , XYZ.Zero - XYZ.BasisZ * (BanThickness - RebarV_OutLength), 0.2
                , RevitParamProperty.Register_Double(nameof(RebarV_OutLength)), RebarV_OutLength, DimensionTextLocationModeENUM.Left) { Prefix = "" };
                B_返回值.Add(B_单个标注);
            }
            else
            {


                // Any other top type uses RebarV_OutLength_Top for the same dimension at Y = 0.
                B_单个标注 = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * (BanThickness)
                    , XYZ.Zero - XYZ.BasisZ * (BanThickness - RebarV_OutLength_Top), 0.7
                    , RevitParamProperty.Register_Double(nameof(RebarV_OutLength_Top)), RebarV_OutLength_Top, DimensionTextLocationModeENUM.Left) { Prefix = "" };
                B_返回值.Add(B_单个标注);
                // Only type 3 adds a second dimension, at Y = Cube.YLength_Start with
                // RebarV_OutLength_Bottom, so this region yields two dimensions for type 3 and one
                // for every other type.
                if (WallTopType == 3)
                {
                    B_单个标注 = new BeePCChildEnt_Dimension(this, new XYZ(0, Cube.YLength_Start, 0) - XYZ.BasisZ * (BanThickness)
                                        , new XYZ(0, Cube.YLength_Start, 0) - XYZ.BasisZ * (BanThickness - RebarV_OutLength_Bottom), 0.3
                    , RevitParamProperty.Register_Double(nameof(RebarV_OutLength_Bottom)), RebarV_OutLength_Bottom, DimensionTextLocationModeENUM.Left) { Prefix = "" };
                    B_返回值.Add(B_单个标注);
                }
            }
            #endregion
            #region 标注空调孔标高

            // The slot width is shown only for a slot that does not pass through (IsKeySlot 1,
            // IsThroughKeySlot 0).
            if (IsKeySlot == 1 && IsThroughKeySlot == 0)
            {
                // Centred on Y = 0 at Z = -H; a KeySlotWidth of 200 runs from Y = -100 to Y = 100.
                B_单个标注 = new BeePCChildEnt_Dimension(this
              , XYZ.Zero - XYZ.BasisY * (KeySlotWidth / 2) - XYZ.BasisZ * H
              , XYZ.Zero + XYZ.BasisY * (KeySlotWidth / 2) - XYZ.BasisZ * H, 0.25, SlotWidthProperty, KeySlotWidth, DimensionTextLocationModeENUM.Bottom);
                B_返回值.Add(B_单个标注);
            }

            #endregion
            #region 标注承台展示(需要修改底部承台注释)
            // Three chained vertical dimensions at Y = -Thickness/2, each starting where the
            // previous one ends, going up from Z = -(H - PedestalThickness).
            if (IsKeySlot == 1)
            {
                #region 孔的高度
                // FactBottomDis is measured from the top of the pedestal.
                B_单个标注 = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisY * (Thickness / 2) - XYZ.BasisZ * (H - PedestalThickness)
                    , XYZ.Zero - XYZ.BasisY * (Thickness / 2) - XYZ.BasisZ * (H - FactBottomDis - PedestalThickness), 0.1
                    , RevitParamProperty.Register_Double(nameof(FactBottomDis)), FactBottomDis, DimensionTextLocationModeENUM.Left)
                { };
                B_返回值.Add(B_单个标注);
                #endregion
                #region 承台高度
                // Stacks KeySlotHeight on top of FactBottomDis.
                B_单个标注 = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisY * (Thickness / 2) - XYZ.BasisZ * (H - FactBottomDis - PedestalThickness)
                    , XYZ.Zero - XYZ.BasisY * (Thickness / 2) - XYZ.BasisZ * (H - KeySlotHeight - FactBottomDis - PedestalThickness), 0.1
                    , SlotHeightProperty, KeySlotHeight, DimensionTextLocationModeENUM.Left);
                B_返回值.Add(B_单个标注);
                #endregion
                #region 台肩长度
                // The KeySlotHeight terms in the end point cancel, so the drawn span is
                // KeySlotStepDis - KeySlotHeight (for example 300 - 100 = 200), but the text shows
                // FactStepDis.
                B_单个标注 = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisY * (Thickness / 2) - XYZ.BasisZ * (H - KeySlotHeight - FactBottomDis - PedestalThickness)
                    , XYZ.Zero - XYZ.BasisY * (Thickness / 2) - XYZ.BasisZ * (H - KeySlotHeight - FactBottomDis - KeySlotStepDis + KeySlotHeight - PedestalThickness), 0.1
                    , RevitParamProperty.Register_Double(nameof(FactStepDis)), FactStepDis, DimensionTextLocationModeENUM.Left);
                B_返回值.Add(B_单个标注);
                #endregion
            }

            #endregion
            #region 标注V钢筋深度
            // Hook dimensions exist only for top types above 0, matching the branch that uses
            // RebarV_OutLength_Top and RebarV_OutLength_Bottom.
            if (WallTopType > 0)
            {
                // Bottom hook: horizontal at Z = -TopDis1 - TopDis2 + RebarV_OutLength_Bottom,
                // ending at the outer edge of the 3a bar (-Thickness/2 + Rebar_Position_3a + half
                // its diameter) and reaching back by HookLength_RebarV_Bottom.
                B_单个标注 = new BeePCChildEnt_Dimension(this,
                    new XYZ(0, -Thickness / 2 + Rebar_Position_3a + Rebar_Diameter_3a / 2 - HookLength_RebarV_Bottom,
                    -TopDis1 - TopDis2 + RebarV_OutLength_Bottom),
                    new XYZ(0, -Thickness / 2 + Rebar_Position_3a + Rebar_Diameter_3a / 2,
                    -TopDis1 - TopDis2 + RebarV_OutLength_Bottom), 0.2,
                    RevitParamProperty.Register_Double(nameof(HookLength_RebarV_Bottom)), HookLength_RebarV_Bottom, DimensionTextLocationModeENUM.Top);
                B_返回值.Add(B_单个标注);
                // Last() is the dimension added on the previous line, so SetLock gets its three
                // parameter names in this order: lock flag, value, locked value.
                B_返回值.Last().SetLock("IsLock_HookLength_RebarV_Bottom", "HookLength_RebarV_Bottom", "HookLength_RebarV_Bottom_Locked");
                // Top hook on the opposite face. For type 1 it reaches toward +Y from the bar's
                // inner edge. For other types it reaches toward -Y from the outer edge, with a
                // different fourth argument (0.2 or 0.4).
                B_单个标注 = new BeePCChildEnt_Dimension(this,
                    new XYZ(0, Thickness / 2 - Rebar_Position_3a + (WallTopType == 1 ? -Rebar_Diameter_3a / 2 + HookLength_RebarV_Top : Rebar_Diameter_3a / 2 - HookLength_RebarV_Top),
                    -TopDis1 - TopDis2 + RebarV_OutLength_Top),
                    new XYZ(0, Thickness / 2 - Rebar_Position_3a + (WallTopType == 1 ? -Rebar_Diameter_3a / 2 : Rebar_Diameter_3a / 2),
                    -TopDis1 - TopDis2 + RebarV_OutLength_Top), WallTopType == 1 ? 0.2 : 0.4,
                    RevitParamProperty.Register_Double(nameof(HookLength_RebarV_Top)), HookLength_RebarV_Top, DimensionTextLocationModeENUM.Top);
                B_返回值.Add(B_单个标注);
                // As above, Last() must be the top-hook dimension just added.
                B_返回值.Last().SetLock("IsLock_HookLength_RebarV_Top", "HookLength_RebarV_Top", "HookLength_RebarV_Top_Locked");
            }
            #endregion

            // The list is new on each call, so callers may change it without affecting later
            // calls.
            return B_返回值;
        }

        #endregion

        #region 层二----Rebar块
        /// <summary>
        /// 水平钢筋（三E号箍筋）(实体生成失败，撤销掉此分量用的ID)
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3E_S()
        {
            // Sets the shared static counter to 300 before either hoop is built.
            BeePCChildEnt_Base_HaveID.IDCreator = 300;

            List<IBeePCChild_Hooping_Ex> B_返回值 = new List<IBeePCChild_Hooping_Ex>();

            XYZ BaseP = XYZ.Zero;
            // Lower-left corner of the first hoop: lowered by H less the pedestal, bottom cover
            // and the 3d-to-3e distance; centred in Y on half Rebar_Dis3e_a2; started 2.5 bar
            // diameters inside DisLeft3C.
            BaseP = BaseP - XYZ.BasisZ * (H - PedestalThickness - Rebar_Dis_3e_Bottom - Dis3dto3e) - XYZ.BasisY * Rebar_Dis3e_a2 / 2 + XYZ.BasisX * (DisLeft3C - 2.5 * Rebar_Diameter_3e);
            // Raises the first hoop by half the 3d spacing.
            BaseP += XYZ.BasisZ * Rebar_Dis_3d / 2;
            // The width adds 5 diameters, i.e. 2.5 past each side. With L 3000, DisLeft3C and
            // DisRight3C 100 and diameter 10, X runs from 75 to 2925.
            XYZ Max = BaseP + XYZ.BasisX * (L - DisLeft3C - DisRight3C + 5 * Rebar_Diameter_3e) + XYZ.BasisY * (Rebar_Dis3e_a2);

            // The bend argument is 2.5 times the diameter, matching the X overhang used for the
            // corners.
            BeePCChildEnt_Hooping_Ex B_单个构件 = new BeePCChildEnt_Hooping_Ex(this, Rebar_Diameter_3e, Rebar_Diameter_3e * 2.5, BaseP, Max, 1, 1, 0);

            B_返回值.Add(B_单个构件);
            /*多个箍筋*/

            BaseP += XYZ.BasisZ * Rebar_Dis_3d;
            // Max is derived from BaseP, so it has to be recomputed after BaseP moves up by
            // Rebar_Dis_3d; reusing the old Max would give a wrong box.
            Max = BaseP + XYZ.BasisX * (L - DisLeft3C - DisRight3C + 5 * Rebar_Diameter_3e) + XYZ.BasisY * (Rebar_Dis3e_a2);
            B_单个构件 = new BeePCChildEnt_Hooping_Ex(this, Rebar_Diameter_3e, Rebar_Diameter_3e * 2.5, BaseP, Max, 1, 1, 0);

            B_返回值.Add(B_单个构件);

            // Always returns exactly two hoops.
            return B_返回值;
        }

        #region 水平钢筋（三F号箍筋）(实体生成失败，撤销掉此分量用的ID)
        public List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3F_S()
        {
            // Counter base for the 3F hoops is 250.
            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            List<IBeePCChild_Hooping_Ex> 返回值 = new List<IBeePCChild_Hooping_Ex>();

            XYZ BaseP = XYZ.Zero;

            // Lowered by H less the pedestal and bottom cover, centred in Y on Rebar_dis3e_a2_1,
            // and shifted left by Rebar_3DB2_Length_Left.
            BaseP = BaseP - XYZ.BasisZ * (H - PedestalThickness - Rebar_Dis_3e_Bottom) - XYZ.BasisY * Rebar_dis3e_a2_1 / 2 - XYZ.BasisX * Rebar_3DB2_Length_Left;
            // Every hoop here is built by the same helper with the same width and diameter; only
            // the base point changes.
            IBeePCChild_Hooping_Ex B_单个构件 = GetSingleHoopingRebarEx(BaseP, Rebar_dis3e_a2_1, Rebar_Diameter_3e);
            返回值.Add(B_单个构件);

            // Each extra hoop is offset from the first base point by its own distance, not from
            // the hoop before it.
            if (Rebar3eCount > 1)
            {
                // Second hoop, Dis3eto3e above the first.
                XYZ P2 = BaseP + XYZ.BasisZ * Dis3eto3e;

                B_单个构件 = GetSingleHoopingRebarEx(P2, Rebar_dis3e_a2_1, Rebar_Diameter_3e);
                返回值.Add(B_单个构件);
            }
            // Third hoop uses Dis3eto3e1.
            if (Rebar3eCount > 2)
            {
                XYZ P2 = BaseP + XYZ.BasisZ * Dis3eto3e1;

                B_单个构件 = GetSingleHoopingRebarEx(P2, Rebar_dis3e_a2_1, Rebar_Diameter_3e);
                返回值.Add(B_单个构件);
            }
            // Fourth hoop uses Dis3eto3e2; a Rebar3eCount above 4 still gives four hoops.
            if (Rebar3eCount > 3)
            {
                XYZ P2 = BaseP + XYZ.BasisZ * Dis3eto3e2;

                B_单个构件 = GetSingleHoopingRebarEx(P2, Rebar_dis3e_a2_1, Rebar_Diameter_3e);
                返回值.Add(B_单个构件);
            }
            // A Rebar3eCount of 0 or 1 still returns the single first hoop.
            return 返回值;
        }
        #endregion
        #region 套筒
        public List<IBeePCChild_TaoTong_Wall> GetTaoTongS()
        {
            // One sleeve per vertical 3A bar; if there are no bars, the list is empty.
            List<IBeePCChild_TaoTong_Wall> B_返回值 = new List<IBeePCChild_TaoTong_Wall>();

            foreach (IBeePCChild_RebarV_Wall ceng1ins in GetVerticalRaber_3A())
            {

                //套筒插入点
                XYZ location = ceng1ins.BeePCLine.XYZ1 - XYZ.BasisZ * (Sleeve_Height - Sleeve_Depth_L2) - XYZ.BasisX * (Sleeve_OutSideDiameter) / 2;
                // The box is centred in X on the bar start XYZ1. It runs from Sleeve_Height -
                // Sleeve_Depth_L2 below that point to Sleeve_Depth_L2 above it.
                XYZ MaxP = location + XYZ.BasisZ * (Sleeve_Height) + XYZ.BasisX * (Sleeve_OutSideDiameter);
                IBeePCChild_TaoTong_Wall B_单个构件 = new BeePCChildEnt_TaoTong_Wall(this, location, MaxP);
                B_返回值.Add(B_单个构件);

            }

            return B_返回值;
        }
        #endregion
        /// <summary>
        /// 水平钢筋（三C号筋）(支持跨模型自动重建)
        /// 实体生成安排(31)
        /// </summary>
        /// <returns></returns>

        public List<IBeePCChild_Rebar> GetHorizontalRaber_3C()
        {
            // Counter base for the 3C bars is 150.
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<IBeePCChild_Rebar> B_返回值 = new List<IBeePCChild_Rebar>();

            XYZ point1 = Cube.Location;

            // Half the bar spacing, so the two bars at each end straddle Y = 0 of the cube
            // location.
            double dis = Rebar_dis3c / 2;

            //在钢筋三C比3D高的位置方向则 -双托梁高度
            XYZ BaseP = point1.Add(-XYZ.BasisY * dis + XYZ.BasisX * DisLeft3C + XYZ.BasisZ * (-TopDis1 - TopDis2 - (H_Actual - Rebar_3CL - RebarDisXAxisToBottom)));

            // Each bar runs straight down by Rebar_3CL from its base point.
            XYZ e1 = BaseP - XYZ.BasisZ * Rebar_3CL;

            // The first bar (index 0) sits at the left X position, on the -Y side.
            BeePCChildEnt_Rebar A_粉1方向左下 = new BeePCChildEnt_Rebar(this, Rebar_Diameter_3c, BaseP, e1, false, false);
            B_返回值.Add(A_粉1方向左下);

            // Index 1 is on the +Y side at the same X.
            BaseP += XYZ.BasisY * Rebar_dis3c;

            e1 = BaseP - XYZ.BasisZ * Rebar_3CL;

            A_粉1方向左下 = new BeePCChildEnt_Rebar(this, Rebar_Diameter_3c, BaseP, e1, false, false);
            B_返回值.Add(A_粉1方向左下);

            // Moves to the right end, L - DisLeft3C - DisRight3C further along X; index 2 stays on
            // +Y.
            BaseP += XYZ.BasisX * (L - DisLeft3C - DisRight3C);

            e1 = BaseP - XYZ.BasisZ * Rebar_3CL;

            A_粉1方向左下 = new BeePCChildEnt_Rebar(this, Rebar_Diameter_3c, BaseP, e1, false, false);
            B_返回值.Add(A_粉1方向左下);

            // Index 3 is at the right end on -Y. GetLacingRaber3Lb reads indexes 0 and 3 as its
            // left and right bars.
            BaseP -= XYZ.BasisY * Rebar_dis3c;

            e1 = BaseP - XYZ.BasisZ * Rebar_3CL;

            A_粉1方向左下 = new BeePCChildEnt_Rebar(this, Rebar_Diameter_3c, BaseP, e1, false, false);
            B_返回值.Add(A_粉1方向左下);

            // Always four bars.
            return B_返回值;
        }

        /// <summary>
        /// 拉钩钢筋（三Lb号筋）(支持跨模型自动重建)
        /// 实体生成安排(51)
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_Lacing> GetLacingRaber3Lb()
        {

            // The base is set after GetHorizontalRaber_3C and GetHorizontalRaber_3D run, since
            // those calls set their own bases, so the tie bars built after them begin at 400.
            List<IBeePCChild_Lacing> B_返回值 = new List<IBeePCChild_Lacing>();

            List<IBeePCChild_Rebar> Rebar_3C = this.GetHorizontalRaber_3C();
            // Rebar_3D must be non-empty, since only hoop 0 sets the Y range and the starting Z.
            List<IBeePCChild_Hooping_Ex> Rebar_3D = this.GetHorizontalRaber_3D();
            BeePCChildEnt_Base_HaveID.IDCreator = 400;

            // Inset from hoop 0's outer face by two tie diameters; with Min.Y -100, hoop diameter
            // 10 and tie diameter 6, minY is -93.
            double minY = Rebar_3D[0].Min.Y - Rebar_Diameter_3d / 2 + Rebar_Diameter_3Lb * 2;

            double maxY = Rebar_3D[0].Max.Y + Rebar_Diameter_3d / 2 - Rebar_Diameter_3Lb * 2;

            // The sum of the two radii, so a tie centre sits just on top of the hoop bar (5 + 3 =
            // 8 in the example).
            double depth = Rebar_Diameter_3d / 2 + Rebar_Diameter_3Lb / 2;

            // Just outside the left 3C bar by the sum of both radii. Only the X of P1 and P2 is
            // read in the loop; Z comes from each hoop.
            XYZ P1 = new XYZ(Rebar_3C[0].BeePCLine.XYZ1.X - Rebar_Diameter_3c / 2 - Rebar_Diameter_3Lb / 2, 0, Rebar_3D[0].Min.Z + depth);

            XYZ P2 = new XYZ(Rebar_3C[3].BeePCLine.XYZ1.X + Rebar_Diameter_3c / 2 + Rebar_Diameter_3Lb / 2, 0, Rebar_3D[0].Min.Z + depth);

            // Two ties per hoop, so the count is twice the 3D hoop count.
            foreach (var item in Rebar_3D)
            {
                XYZ P2_1 = new XYZ(P1.X, minY, item.Min.Z + depth);
                XYZ P2_2 = new XYZ(P1.X, maxY, item.Min.Z + depth);
                // Left tie, with its last flag false and a hook argument of 5 tie diameters.
                BeePCChildEnt_Lacing myLab = new BeePCChildEnt_Lacing(this, P2_1, P2_2, Rebar_Diameter_3Lb, 5 * Rebar_Diameter_3Lb, false);
                B_返回值.Add(myLab);

                P2_1 = new XYZ(P2.X, minY, item.Min.Z + depth);
                P2_2 = new XYZ(P2.X, maxY, item.Min.Z + depth);
                // Right tie at P2.X, the same as the left one but with the last flag true.
                myLab = new BeePCChildEnt_Lacing(this, P2_1, P2_2, Rebar_Diameter_3Lb, 5 * Rebar_Diameter_3Lb, true);
                B_返回值.Add(myLab);
            }

            return B_返回值;
        }
        #endregion
    }
}
