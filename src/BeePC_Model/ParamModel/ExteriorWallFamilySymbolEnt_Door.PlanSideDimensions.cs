/*
 * Builds the dimension annotations for a door-type exterior wall in two views, both as methods of
 * a partial class implementing IBeePCHost_ExteriorWall_Door. GetDimensions_FromTop places every
 * point at Z = 0 and measures along X and Y from the Cube extents, while GetDimensions_FromRight
 * places every point at X = 0 and measures along Y and Z. Each call only reads the instance's
 * properties and returns a new list, so the two methods need no call order and share no state.
 * Chained dimensions are built by starting each segment at the end point of the one before it.
 */
namespace BeePC_Model.ParamModel
{
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using BeePC_BaseModel;
    using BeePC_Model.ParamModel.Interface;
    using BeePC_ResourceLibrary;

    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region IBeePCHost/IBeePCHost_ExteriorWall_Door
        /// <summary>
        /// Each entry pairs a start and end point with a numeric argument, a parameter property (a
        /// static property, a named Register_Double, or Register_Double(null) for totals), the
        /// value to display and an optional text side.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromTop()
        {
            // 定义集合
            var List_Dimensions_Param = new List<IBeePCChild_Dimension>();
            // 槽口厚度
            var param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0 + this.Cube.XLength_Start, this.Cube.YLength_Start + 0, 0), new XYZ(0 + this.Cube.XLength_Start, this.Cube.YLength_Start + this.GrooveThickness, 0), 0.1, RevitParamProperty.Register_Double("GrooveThickness"), this.GrooveThickness);
            // Groove thickness runs along Y on the left cube edge, from YLength_Start up by
            // GrooveThickness.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // 挂点距离墙边界
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_Start - this.Outerleaf_OutLeft, this.Cube.YLength_Start + 0, 0), new XYZ(this.Cube.XLength_Start - this.Outerleaf_OutLeft, this.Cube.YLength_Start + this.HangingPointEdge_Diff, 0), 0.5, RevitParamProperty.Register_Double("HangingPointEdge_Diff"), this.HangingPointEdge_Diff);
            // The hanging-point distance is drawn on a line moved left of the cube by
            // Outerleaf_OutLeft, so it lines up with the outer leaf's left edge.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Continues the same line from the end of HangingPointEdge_Diff to the outer face at
            // YLength_End + KeepWarm_Thickness + Outerleaf_Thickness; its displayed value is
            // HangingPointEdge plus both layer thicknesses, with no named parameter.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_Start - this.Outerleaf_OutLeft, this.Cube.YLength_Start + this.HangingPointEdge_Diff, 0), new XYZ(this.Cube.XLength_Start - this.Outerleaf_OutLeft, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), 0.5, RevitParamProperty.Register_Double(null), this.HangingPointEdge + this.KeepWarm_Thickness + this.Outerleaf_Thickness);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // 槽口宽度
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_Start + 0, this.Cube.YLength_Start, 0), new XYZ(this.Cube.XLength_Start + this.GrooveWidth, this.Cube.YLength_Start, 0), 0.3, RevitParamProperty.Register_Double("GrooveWidth"), this.GrooveWidth, DimensionTextLocationModeENUM.Bottom);
            // Groove width runs along X on the YLength_Start edge, with its text placed below.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // 墙厚
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_End + this.Cube.XPositive, this.Cube.YLength_Start + 0, 0), new XYZ(this.Cube.XLength_End + this.Cube.XPositive, this.Cube.YLength_Start + this.Thickness, 0), 0.3, ThicknessProperty, this.Thickness, DimensionTextLocationModeENUM.Right);
            // Wall thickness opens a chain on the right side at X = XLength_End + XPositive,
            // starting from YLength_Start.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // 下部保温层厚度
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_End + this.Cube.XPositive, this.Cube.YLength_Start + this.Thickness, 0), new XYZ(this.Cube.XLength_End + this.Cube.XPositive, this.Cube.YLength_Start + this.Thickness + this.KeepWarm_Thickness, 0), 0.3, KeepWarm_ThicknessProperty, this.KeepWarm_Thickness, DimensionTextLocationModeENUM.Right);
            // The insulation layer starts where the wall thickness ended, e.g. Thickness 200 and
            // KeepWarm_Thickness 50 give Y from +200 to +250.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // 防护面层厚度
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_End + this.Cube.XPositive, this.Cube.YLength_Start + this.Thickness + this.KeepWarm_Thickness, 0), new XYZ(this.Cube.XLength_End + this.Cube.XPositive, this.Cube.YLength_Start + this.Thickness + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), 0.3, Outerleaf_ThicknessProperty, this.Outerleaf_Thickness, DimensionTextLocationModeENUM.Right);
            // The outer leaf continues the chain; with Outerleaf_Thickness 60 the example spans
            // +250 to +310, the outer face used by the dimensions below.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // 防护面层向左外扩
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_Start - this.Outerleaf_OutLeft, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), new XYZ(this.Cube.XLength_Start + 0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), 0.3, Outerleaf_OutLeftProperty, this.Outerleaf_OutLeft, DimensionTextLocationModeENUM.Top);
            // The next four dimensions all lie on the outer face line; this one covers the leaf's
            // extension past XLength_Start.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // The middle segment spans the cube's X extent and shows Width_Wall through an unnamed
            // property.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_Start + 0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), new XYZ(this.Cube.XLength_End + 0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), 0.3, RevitParamProperty.Register_Double(null), this.Width_Wall, DimensionTextLocationModeENUM.Top);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // The right extension starts at XLength_End and runs Outerleaf_OutRight further.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_End + 0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), new XYZ(this.Cube.XLength_End + this.Outerleaf_OutRight, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), 0.3, Outerleaf_OutRightProperty, this.Outerleaf_OutRight, DimensionTextLocationModeENUM.Top);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // The overall width spans both extensions, e.g. Width_Wall 3000, OutLeft 50, OutRight
            // 60 show 3110; it passes 0.5 where its three parts pass 0.3.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_Start - this.Outerleaf_OutLeft, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), new XYZ(this.Cube.XLength_End + this.Outerleaf_OutRight, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, 0), 0.5, RevitParamProperty.Register_Double(null), this.Width_Wall + this.Outerleaf_OutLeft + this.Outerleaf_OutRight, DimensionTextLocationModeENUM.Top);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // 下部保温层向左外扩
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_Start - this.KeepWarm_OutLeft, this.Cube.YLength_End + 0, 0), new XYZ(this.Cube.XLength_Start + 0, this.Cube.YLength_End + 0, 0), 0.7, KeepWarm_OutLeftProperty, this.KeepWarm_OutLeft, DimensionTextLocationModeENUM.Bottom);
            // Insulation extensions sit on the YLength_End line rather than the outer face,
            // measured outward from each cube end.
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Mirrors the left insulation extension from XLength_End by KeepWarm_OutRight.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(this.Cube.XLength_End + 0, this.Cube.YLength_End + 0, 0), new XYZ(this.Cube.XLength_End + this.KeepWarm_OutRight, this.Cube.YLength_End + 0, 0), 0.7, KeepWarm_OutRightProperty, this.KeepWarm_OutRight, DimensionTextLocationModeENUM.Bottom);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);


            // 返回集合
            return List_Dimensions_Param;
        }

        /// <summary>
        /// Works in the Y–Z plane; some sets of dimensions depend on WallTopType, KeySlot_IsNeed,
        /// KeySlot_IsThrough and LeftPartChecked.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRight()
        {
            // 定义集合
            var List_Dimensions_Param = new List<IBeePCChild_Dimension>();
            // The bottom groove set shares one height, ZLength_Start - (Qikou_HeightDown +
            // Outerleaf_OutDown); Qikou_Downb is measured from the outer leaf's inner face
            // (YLength_End + KeepWarm_Thickness).
            var param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness, this.Cube.ZLength_Start - (this.Qikou_HeightDown + this.Outerleaf_OutDown)), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Qikou_Downb, this.Cube.ZLength_Start - (this.Qikou_HeightDown + this.Outerleaf_OutDown)), 0.3, Qikou_DownbProperty, this.Qikou_Downb, DimensionTextLocationModeENUM.Bottom)
            {
                // This text offset mode is set in the initializer; Qikou_Downa below uses the
                // opposite mode.
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left
            };
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Qikou_Downa is measured inward from the outer face, so its end point has the smaller
            // Y.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_Start - (this.Qikou_HeightDown + this.Outerleaf_OutDown)), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness - this.Qikou_Downa, this.Cube.ZLength_Start - (this.Qikou_HeightDown + this.Outerleaf_OutDown)), 0.3, Qikou_DownaProperty, this.Qikou_Downa, DimensionTextLocationModeENUM.Bottom)
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right
            };
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Spans from the end of Qikou_Downb to the end of Qikou_Downa at the same height and
            // shows Qikouab_down with no named parameter.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Qikou_Downb, this.Cube.ZLength_Start - (this.Qikou_HeightDown + this.Outerleaf_OutDown)), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness - this.Qikou_Downa, this.Cube.ZLength_Start - (this.Qikou_HeightDown + this.Outerleaf_OutDown)), 0.3, RevitParamProperty.Register_Double(null), this.Qikouab_down, DimensionTextLocationModeENUM.Bottom);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Drawn at the insulation's outer face, downward from ZLength_End + BanThickness by
            // KeepwarmOutLength_Topdiff.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End, this.Cube.ZLength_End + this.BanThickness), new XYZ(0, this.Cube.YLength_End, this.Cube.ZLength_End + this.BanThickness - this.KeepwarmOutLength_Topdiff), 0.05, RevitParamProperty.Register_Double("KeepwarmOutLength_Topdiff"), this.KeepwarmOutLength_Topdiff, DimensionTextLocationModeENUM.Left);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // The top groove set mirrors the bottom one at ZLength_End + Outerleaf_OutUp, with
            // Qikou_Upa from the inner face; here the inner-face dimension gets Right rather than
            // Left.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness, this.Cube.ZLength_End + this.Outerleaf_OutUp), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Qikou_Upa, this.Cube.ZLength_End + this.Outerleaf_OutUp), 0.5, Qikou_UpaProperty, this.Qikou_Upa, DimensionTextLocationModeENUM.Top)
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right
            };
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Qikou_Upb is measured inward from the outer face and takes the Left offset.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_End + this.Outerleaf_OutUp), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness - this.Qikou_Upb, this.Cube.ZLength_End + this.Outerleaf_OutUp), 0.5, Qikou_UpbProperty, this.Qikou_Upb, DimensionTextLocationModeENUM.Top)
            {
                DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Left
            };
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Fills the span between the ends of Qikou_Upa and Qikou_Upb and shows Qikouab_up.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Qikou_Upa, this.Cube.ZLength_End + this.Outerleaf_OutUp), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness - this.Qikou_Upb, this.Cube.ZLength_End + this.Outerleaf_OutUp), 0.5, RevitParamProperty.Register_Double(null), this.Qikouab_up, DimensionTextLocationModeENUM.Top);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // A vertical chain on the outer face starts at the leaf top, e.g. ZLength_End 3000 and
            // Outerleaf_OutUp 20 with Qikou_HeightUp 30 gives Z from 3020 to 2990.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_End + this.Outerleaf_OutUp), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_End + this.Outerleaf_OutUp - this.Qikou_HeightUp), 0.3, Qikou_HeightUpProperty, this.Qikou_HeightUp, DimensionTextLocationModeENUM.Right);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Continues from the end of Qikou_HeightUp down to the leaf bottom at ZLength_Start -
            // Outerleaf_OutDown (e.g. 2990 to -10 when ZLength_Start is 0 and OutDown 10).
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_End + this.Outerleaf_OutUp - this.Qikou_HeightUp), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_Start - this.Outerleaf_OutDown), 0.3, RevitParamProperty.Register_Double("OuterleafToInHeight"), this.OuterleafToInHeight, DimensionTextLocationModeENUM.Right);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Ends the chain, measuring Qikou_HeightDown further down from the leaf bottom.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_Start - this.Outerleaf_OutDown), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_Start - this.Outerleaf_OutDown - this.Qikou_HeightDown), 0.3, Qikou_HeightDownProperty, this.Qikou_HeightDown, DimensionTextLocationModeENUM.Right);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Measured on the outer face downward from ZLength_End + BanThickness by
            // OuterleafOutLength_Topdiff.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_End + this.BanThickness), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness, this.Cube.ZLength_End + this.BanThickness - this.OuterleafOutLength_Topdiff), 0.1, RevitParamProperty.Register_Double("OuterleafOutLength_Topdiff"), this.OuterleafOutLength_Topdiff, DimensionTextLocationModeENUM.Right);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Moved 250 outward in Y beyond the outer face so the total leaf height runs beside
            // the chain, from the leaf top to the leaf bottom, showing OuterleafHeight.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness + 250, this.Cube.ZLength_End + this.Outerleaf_OutUp), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness + 250, this.Cube.ZLength_Start - this.Outerleaf_OutDown), 0.3, RevitParamProperty.Register_Double(null), this.OuterleafHeight, DimensionTextLocationModeENUM.Right);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            // Shares the outward line with the total height; measures from ZLength_Start down by
            // Pedestal_Thickness.
            param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness + 250, this.Cube.ZLength_Start), new XYZ(0, this.Cube.YLength_End + this.KeepWarm_Thickness + this.Outerleaf_Thickness + 250, this.Cube.ZLength_Start - this.Pedestal_Thickness), 0.3, Pedestal_ThicknessProperty, this.Pedestal_Thickness, DimensionTextLocationModeENUM.Right);
            List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);

            // WallTopType 0 shows the single RebarV_OutLength; any other value shows
            // RebarV_OutLength_Top, and type 3 adds RebarV_OutLength_Bottom.
            if(this.WallTopType == 0)
            {
                // Starts at Y = 0, Z = -BanThickness and ends RebarV_OutLength higher, since
                // subtracting BasisZ times (BanThickness - RebarV_OutLength) lands at
                // -BanThickness + RebarV_OutLength.
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * this.BanThickness, XYZ.Zero - XYZ.BasisZ * (this.BanThickness - this.RebarV_OutLength), 0.2, RevitParamProperty.Register_Double("RebarV_OutLength"), this.RebarV_OutLength, DimensionTextLocationModeENUM.Left);
                param_ENT_Basic_Child_Dimension.Prefix = "";
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            }
            else
            {
                // Same start point as the type 0 case, rising by RebarV_OutLength_Top.
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisZ * this.BanThickness, XYZ.Zero - XYZ.BasisZ * (this.BanThickness - this.RebarV_OutLength_Top), 0.7, RevitParamProperty.Register_Double("RebarV_OutLength_Top"), this.RebarV_OutLength_Top, DimensionTextLocationModeENUM.Left);
                param_ENT_Basic_Child_Dimension.Prefix = "";
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
                if(this.WallTopType == 3)
                {
                    // Uses the same Z rule as the top length but is moved to Y = YLength_Start.
                    param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, this.Cube.YLength_Start, 0) - XYZ.BasisZ * this.BanThickness, new XYZ(0, this.Cube.YLength_Start, 0) - XYZ.BasisZ * (this.BanThickness - this.RebarV_OutLength_Bottom), 0.3, RevitParamProperty.Register_Double("RebarV_OutLength_Bottom"), this.RebarV_OutLength_Bottom, DimensionTextLocationModeENUM.Left);
                    param_ENT_Basic_Child_Dimension.Prefix = "";
                    List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
                }
            }

            // 钥匙口宽度
            if (this.KeySlot_IsNeed == 1 && this.KeySlot_IsThrough == 0)
            {
                // LeftPartChecked equal to 1 selects the left key-slot properties and values; any
                // other value selects the _Right variants.
                var param_KeySlot_WidthBasicParam = this.LeftPartChecked == 1 ? ExteriorWallFamilySymbolEnt_Door.KeySlot_WidthProperty : ExteriorWallFamilySymbolEnt_Door.KeySlot_Width_RightProperty;
                var param_KeySlot_Width = this.LeftPartChecked == 1 ? this.KeySlot_Width : this.KeySlot_Width_Right;
                // The width is centred on Y = 0 at ZLength_Start, e.g. a width of 100 runs from Y
                // = 50 to Y = -50.
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, param_KeySlot_Width / 2, this.Cube.ZLength_Start), new XYZ(0, -param_KeySlot_Width / 2, this.Cube.ZLength_Start), 0.3, param_KeySlot_WidthBasicParam, param_KeySlot_Width, DimensionTextLocationModeENUM.Bottom);
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            }
            // 钥匙口下边距离洞边
            if (this.KeySlot_IsNeed == 1)
            {
                // Unlike the width above, this vertical chain is added whether or not the slot is
                // through.
                var param_FactBottomDis_Name = this.LeftPartChecked == 1 ? "FactBottomDis" : "FactBottomDis_Right";
                var param_FactBottomDis = this.LeftPartChecked == 1 ? this.FactBottomDis : this.FactBottomDis_Right;
                // The chain lies at Y = -Thickness/2 and starts at Z = -(Height_Floor -
                // Pedestal_Thickness), e.g. -2900 for 3000 and 100; FactBottomDis 200 moves it up
                // to -2700.
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2 - XYZ.BasisZ * (this.Height_Floor - this.Pedestal_Thickness), XYZ.Zero - XYZ.BasisY * this.Thickness / 2 - XYZ.BasisZ * (this.Height_Floor - param_FactBottomDis - this.Pedestal_Thickness), 0.1, RevitParamProperty.Register_Double(param_FactBottomDis_Name), param_FactBottomDis);
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
                var param_KeySlot_HeightBasicParam = this.LeftPartChecked == 1 ? ExteriorWallFamilySymbolEnt_Door.KeySlot_HeightProperty : ExteriorWallFamilySymbolEnt_Door.KeySlot_Height_RightProperty;
                var param_KeySlot_Height = this.LeftPartChecked == 1 ? this.KeySlot_Height : this.KeySlot_Height_Right;
                // Slot height continues from the end of FactBottomDis; with height 150 the example
                // goes from -2700 to -2550.
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2 - XYZ.BasisZ * (this.Height_Floor - param_FactBottomDis - this.Pedestal_Thickness), XYZ.Zero - XYZ.BasisY * this.Thickness / 2 - XYZ.BasisZ * (this.Height_Floor - param_KeySlot_Height - param_FactBottomDis - this.Pedestal_Thickness), 0.1, param_KeySlot_HeightBasicParam, param_KeySlot_Height);
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
                var param_FactStepDis_Name = this.LeftPartChecked == 1 ? "FactStepDis" : "FactStepDis_Right";
                var param_FactStepDis = this.LeftPartChecked == 1 ? this.FactStepDis : this.FactStepDis_Right;
                // The slot height cancels in the end point, so the geometric span is KeySlot_Space
                // minus the slot height (space 500 gives -2550 to -2200, 350 long), while the
                // shown value is FactStepDis.
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, XYZ.Zero - XYZ.BasisY * this.Thickness / 2 - XYZ.BasisZ * (this.Height_Floor - param_KeySlot_Height - param_FactBottomDis - this.Pedestal_Thickness), XYZ.Zero - XYZ.BasisY * this.Thickness / 2 - XYZ.BasisZ * (this.Height_Floor - param_KeySlot_Height - param_FactBottomDis - this.KeySlot_Space + param_KeySlot_Height - this.Pedestal_Thickness), 0.1, RevitParamProperty.Register_Double(param_FactStepDis_Name), param_FactStepDis);
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
            }

            // Hook dimensions appear only for positive WallTopType values.
            if(this.WallTopType > 0)
            {
                // Bottom hook is drawn at Z = ZLength_End + RebarV_OutLength_Bottom, from Y =
                // -Thickness/2 + RebarV_2ZaL_Distance_ToEdgeY + RebarV_2ZaL_Diameter_Left/2 back
                // toward -Y by HookLength_RebarV_Bottom.
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Thickness / 2 + this.RebarV_2ZaL_Distance_ToEdgeY + this.RebarV_2ZaL_Diameter_Left / 2 - this.HookLength_RebarV_Bottom, this.Cube.ZLength_End + this.RebarV_OutLength_Bottom), new XYZ(0, -this.Thickness / 2 + this.RebarV_2ZaL_Distance_ToEdgeY + this.RebarV_2ZaL_Diameter_Left / 2, this.Cube.ZLength_End + this.RebarV_OutLength_Bottom), 0.2, RevitParamProperty.Register_Double("HookLength_RebarV_Bottom"), this.HookLength_RebarV_Bottom, DimensionTextLocationModeENUM.Top);
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
                // Last() is the dimension just added, so SetLock applies to the bottom hook only.
                List_Dimensions_Param.Last().SetLock("IsLock_HookLength_RebarV_Bottom", "HookLength_RebarV_Bottom", "HookLength_RebarV_Bottom_Locked");
                // Type 1 anchors at Thickness/2 - Distance_ToEdgeY - Diameter/2 with the hook
                // toward +Y; other types anchor at +Diameter/2 with the hook toward -Y (Thickness
                // 200, distance 30, diameter 12 give 64 or 76).
                param_ENT_Basic_Child_Dimension = new BeePCChildEnt_Dimension(this, new XYZ(0, +this.Thickness / 2 - this.RebarV_2ZaL_Distance_ToEdgeY + (this.WallTopType == 1 ? -this.RebarV_2ZaL_Diameter_Left / 2 + this.HookLength_RebarV_Top : this.RebarV_2ZaL_Diameter_Left / 2 - this.HookLength_RebarV_Top), this.Cube.ZLength_End + this.RebarV_OutLength_Top), new XYZ(0, +this.Thickness / 2 - this.RebarV_2ZaL_Distance_ToEdgeY + (this.WallTopType == 1 ? -this.RebarV_2ZaL_Diameter_Left / 2 : this.RebarV_2ZaL_Diameter_Left / 2), this.Cube.ZLength_End + this.RebarV_OutLength_Top), this.WallTopType == 1 ? 0.2 : 0.4, RevitParamProperty.Register_Double("HookLength_RebarV_Top"), this.HookLength_RebarV_Top, DimensionTextLocationModeENUM.Top);
                List_Dimensions_Param.Add(param_ENT_Basic_Child_Dimension);
                // Called right after the Add so it attaches to the top hook dimension.
                List_Dimensions_Param.Last().SetLock("IsLock_HookLength_RebarV_Top", "HookLength_RebarV_Top", "HookLength_RebarV_Top_Locked");
            }



            // 返回集合
            return List_Dimensions_Param;
        }
        #endregion
    }
}
