/*
 * Builds the lists of aligned dimension objects that a beam family type shows on its
 * cross-section, one list per side or view. Points lie in a section plane with X fixed at 0: Y
 * runs across the width from -Width/2 to Width/2, and Z runs down from 0 at the top face to
 * -Height at the bottom, with the floor line at -FloorThickness - ModifyHeight. Each method builds
 * a new list from the type's current property values and keeps no state between calls, so the
 * methods can be called in any order. Segment values are computed so that each chain of part
 * dimensions adds up to the overall dimension beside it.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 梁族类型实体 族文件通用宿主 自定义族类型继承
    /// </summary>
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam
    {
        #region Revit尺寸对齐标注回调函数 - 从左侧标注

        /**************************
          *
          *
          *从左侧标注
          *
          *
          *************************/
        /// <summary>
        /// 从左侧标注
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromLeft_KeySlot()
        {
            // A fresh list on every call, so the result always reflects the current Height, Width,
            // slot and cover values.
            List<IBeePCChild_Dimension> ListResult = new List<IBeePCChild_Dimension>();

            // The overall height runs from the bottom corner to the top corner on the +Width/2
            // edge. It uses the numeric argument 0.7, while the part segments that follow use 0.5,
            // and it is tied to HeightProperty.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, Width / 2.0, 0),
                                            0.7, HeightProperty, Height, DimensionTextLocationModeENUM.Left));


            // This segment runs from the bottom up to the floor line. Its value is derived rather
            // than stored, so it gets a property registered with null arguments instead of a named
            // one. With Height 800, FloorThickness 130 and ModifyHeight 0, it shows 670.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                                            0.5, RevitParamProperty.Register(null, typeof(double), null), Height - FloorThickness - ModifyHeight, DimensionTextLocationModeENUM.Left));

            // This segment runs from the top down to the floor line and is paired with the one
            // above it. (Height - FloorThickness - ModifyHeight) + (FloorThickness + ModifyHeight)
            // = Height, so with the same numbers it shows 130, and 670 + 130 = 800.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, 0),
                                            new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                                            0.5, RevitParamProperty.Register(null, typeof(double), null), FloorThickness + ModifyHeight, DimensionTextLocationModeENUM.Left));

            //槽口注释标记
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left),
                                            new XYZ(0, -Width / 2.0, -Height),
                                            0.5, KeySlot_CD_LeftProperty, KeySlot_CD_Left, DimensionTextLocationModeENUM.Right));

            // After the slot's bottom offset KeySlot_CD_Left on the -Width/2 edge, this segment
            // measures the first slot height KeySlot_CH_Left upward from -Height +
            // KeySlot_CD_Left. It can be edited only when KeySlot_IsUserDefine is 1.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left + KeySlot_CH_Left),
                                            new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left),
                                            0.5, KeySlot_CH_LeftProperty, KeySlot_CH_Left, DimensionTextLocationModeENUM.Right) { IsEditable = KeySlot_IsUserDefine == 1 ? true : false });

            // Any count other than 2 falls to the else branch and is drawn as a single slot.
            if (KeySlot_Count_Left == 2)
            {
                // The gap KeySlot_CH_34_Left between the two slots starts where the first slot
                // ends. IsEditable is not set here.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left),
                                                new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left + KeySlot_CH_Left),
                                                0.5, KeySlot_CH_34_LeftProperty, KeySlot_CH_34_Left, DimensionTextLocationModeENUM.Right));

                // The second slot reuses KeySlot_CH_Left, so both slots show the same height. Its
                // editability follows the same KeySlot_IsUserDefine rule as the first slot.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left + KeySlot_CH_Left),
                                                new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left),
                                                0.5, KeySlot_CH_LeftProperty, KeySlot_CH_Left, DimensionTextLocationModeENUM.Right) { IsEditable = KeySlot_IsUserDefine == 1 ? true : false });

                // This is the read-only remainder from the top of the second slot up to the floor
                // line. With Height 800, CD 100, CH 150, CH_34 50, FloorThickness 130 and
                // ModifyHeight 0, it is 800 - 100 - 150 - 130 - 50 - 150 = 220.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left + KeySlot_CH_Left),
                                                new XYZ(0, -Width / 2.0, -FloorThickness - ModifyHeight),
                                                0.5, RevitParamProperty.Register(null, typeof(double), null), Height - KeySlot_CD_Left - KeySlot_CH_Left - FloorThickness - ModifyHeight - KeySlot_CH_34_Left - KeySlot_CH_Left, DimensionTextLocationModeENUM.Right) { IsEditable = false });
            }
            else
            {
                // With one slot, the read-only remainder runs from the top of the first slot to
                // the floor line. With the same numbers it is 800 - 100 - 150 - 130 = 420.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0, -Height + KeySlot_CD_Left + KeySlot_CH_Left),
                                                new XYZ(0, -Width / 2.0, -FloorThickness - ModifyHeight),
                                                0.5, RevitParamProperty.Register(null, typeof(double), null), Height - KeySlot_CD_Left - KeySlot_CH_Left - FloorThickness - ModifyHeight, DimensionTextLocationModeENUM.Right) { IsEditable = false });
            }


            //盖板标记
            if (KeySlot_Type_Left == 1)
            {
                // For cover type 1, the full bottom width is shown read-only from the -Width/2
                // corner to the +Width/2 corner. Any KeySlot_Type_Left other than 1 or 2 adds no
                // bottom cover dimension.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0, -Height),
                                                new XYZ(0, Width / 2.0, -Height),
                                                0.2, RevitParamProperty.Register(null, typeof(double), null), Width, DimensionTextLocationModeENUM.Bottom) { IsEditable = false });
            }

            // Type 2 splits the bottom edge into three parts. On this left variant,
            // KeySlot_CB2_Left is measured from the -Width/2 corner and KeySlot_CB1_Left from the
            // +Width/2 corner.
            if (KeySlot_Type_Left == 2)
            {
                // The middle part is read-only and derived. With Width 300, CB1 50 and CB2 40, it
                // shows 300 - 50 - 40 = 210.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0 + KeySlot_CB2_Left, -Height),
                                                new XYZ(0, Width / 2.0 - KeySlot_CB1_Left, -Height),
                                                0.2, RevitParamProperty.Register(null, typeof(double), null), Width - KeySlot_CB1_Left - KeySlot_CB2_Left, DimensionTextLocationModeENUM.Bottom) { IsEditable = false });

                // The edge part on the -Width/2 side, tied to KeySlot_CB2_LeftProperty.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0 + KeySlot_CB2_Left, -Height),
                                                new XYZ(0, -Width / 2.0, -Height),
                                                0.2, KeySlot_CB2_LeftProperty, KeySlot_CB2_Left, DimensionTextLocationModeENUM.Bottom));

                // The edge part on the +Width/2 side, tied to KeySlot_CB1_LeftProperty. The three
                // parts together span the full Width.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, Width / 2.0 - KeySlot_CB1_Left, -Height),
                                                new XYZ(0, Width / 2.0, -Height),
                                                0.2, KeySlot_CB1_LeftProperty, KeySlot_CB1_Left, DimensionTextLocationModeENUM.Bottom));
            }


            //盖板高度
            if (KeySlot_IsNeed_Top == 1)
            {
                //盖板宽
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -KeySlot_Width_Top / 2.0, 0),
                                                new XYZ(0, KeySlot_Width_Top / 2.0, 0),
                                                0.2, KeySlot_Width_TopProperty, KeySlot_Width_Top, DimensionTextLocationModeENUM.Top) { IsEditable = true, Distance_First = -100 });

                //盖板厚
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, 0, -FloorThickness - ModifyHeight),
                                                new XYZ(0, 0, -FloorThickness - ModifyHeight - KeySlot_Height_Top),
                                                0.2, KeySlot_Height_TopProperty, KeySlot_Height_Top, DimensionTextLocationModeENUM.Right) { IsEditable = true, Distance_First = 0, IsDistance_Second_Percent = false });
                //盖板厚距离
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, KeySlot_Width_Top / 2.0, -FloorThickness - ModifyHeight - KeySlot_Height_Top),
                                                new XYZ(0, KeySlot_Width_Top / 2.0 - KeySlot_Distance_Top, -FloorThickness - ModifyHeight - KeySlot_Height_Top),
                                                0.2, KeySlot_Distance_TopProperty, KeySlot_Distance_Top, DimensionTextLocationModeENUM.Bottom) { IsEditable = true, Distance_First = 0, IsDistance_Second_Percent = false });
            }

            // When KeySlot_IsNeed_Top is 1, the list also holds the top cover plate's width
            // (centred on Y = 0), its thickness below the floor line, and its distance from the
            // right end of that width. These three are set editable, with Distance_First
            // overridden.
            return ListResult;
        }

        #endregion

        #region Revit尺寸对齐标注回调函数 - 从右侧标注
        /**************************
        *
        *
        *从右侧标注
        *
        *
        *************************/
        /// <summary>
        /// 从右侧标注
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight()
        {
            // Plain right-side view: overall height, floor parts, width, and the bottom rebar
            // positions along the bottom edge.
            List<IBeePCChild_Dimension> ListResult = new List<IBeePCChild_Dimension>();

            // The numeric argument for the inner height parts.
            const double dm1 = 0.45;
            // The numeric argument for the overall height, which is larger than dm1.
            const double dm2 = 0.75;

            // The overall height on the +Width/2 edge, tied to HeightProperty.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, Width / 2.0, 0),
                                            dm2, HeightProperty, Height, DimensionTextLocationModeENUM.Right));

            // The read-only span from the bottom up to the floor line, worked the same way as in
            // the left-side method.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                                            dm1, RevitParamProperty.Register(null, typeof(double), null), Height - FloorThickness - ModifyHeight, DimensionTextLocationModeENUM.Right));
            // This segment stops at -FloorThickness, not at the floor line, so that it matches
            // FloorThicknessProperty. Any ModifyHeight is drawn as its own segment below it.
            ListResult.Add(
            new BeePCChildEnt_Dimension(this,
                                        new XYZ(0, Width / 2.0, 0),
                                        new XYZ(0, Width / 2.0, -FloorThickness),
                                        dm1, FloorThicknessProperty, FloorThickness, DimensionTextLocationModeENUM.Right));
            // ModifyHeight values within 0.00328 of zero are treated as zero and get no segment,
            // because the FloorThickness segment already reaches the floor line.
            if (!ModifyHeight.IsAlmostEqualTo(0, 0.00328))
            {
                // This segment fills the gap between -FloorThickness and the floor line. Values
                // below 10, including negative ones, offset the text to the left; all others
                // offset it to the right.
                ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                                            new XYZ(0, Width / 2.0, -FloorThickness),
                                            dm1, ModifyHeightProperty, ModifyHeight, DimensionTextLocationModeENUM.Right) { DimensionTextOffsetMode = ModifyHeight < 10 ? DimensionTextOffsetModeENUM.Left : DimensionTextOffsetModeENUM.Right });
            }


            // The full width along the bottom edge, drawn from the +Width/2 corner to the -Width/2
            // corner and tied to WidthProperty.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, -Width / 2.0, -Height),
                                            0.6, WidthProperty, Width, DimensionTextLocationModeENUM.Bottom));


            // The read-only distance from the -Width/2 corner to the first bottom rebar, using
            // Rebar_Bottom_Distance_Row0ToBottom.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0, -Height),
                                            new XYZ(0, -Width / 2.0 + Rebar_Bottom_Distance_Row0ToBottom, -Height),
                                            0.35, RevitParamProperty.Register(null, typeof(double), null), Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Bottom));

            // The distance from the +Width/2 corner to the centre of the last bar in the first
            // bottom row is the hoop cover, plus half the hoop diameter, plus half that bar's
            // diameter. This needs at least one row and Rebar_Bottom_Row_ColumnCount ≥ 1. With
            // cover 25, hoop 8 and bar 20, it is 25 + 4 + 10 = 39.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, Width / 2.0 - (Hooping_Distance_Bottom + Hooping_Diameter / 2.0 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2.0), -Height),
                                            0.35, RevitParamProperty.Register(null, typeof(double), null), Hooping_Distance_Bottom + Hooping_Diameter / 2.0 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2.0, DimensionTextLocationModeENUM.Bottom));

            // The same last-bar diameter as above, held locally so the middle segment can reuse
            // it.
            double bottom = Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter;
            // The middle span between the two outer rebar offsets. With Width 300, Row0ToBottom 40
            // and the 39 above, it is 300 - 40 - 39 = 221, so the three bottom segments sum to
            // Width.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0 + Rebar_Bottom_Distance_Row0ToBottom, -Height),
                                            new XYZ(0, Width / 2.0 - (Hooping_Distance_Bottom + Hooping_Diameter / 2.0 + bottom / 2.0), -Height),
                                            0.35, RevitParamProperty.Register(null, typeof(double), null), Width - Rebar_Bottom_Distance_Row0ToBottom - (Hooping_Distance_Bottom + Hooping_Diameter / 2.0 + bottom / 2.0), DimensionTextLocationModeENUM.Bottom));
            // Six or seven dimensions, depending on whether the ModifyHeight segment was added.
            return ListResult;
        }

        #endregion

        #region Revit尺寸对齐标注回调函数 - 1#-1' 从右侧标注

        /**************************
         *
         *
         *1#-1' 从右侧标注
         *
         *
         *************************/
        /// <summary>
        /// 1#-1' 从右侧标注
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_Section()
        {
            // The section view starts with two chains on the -Width/2 edge: rebar offset plus
            // remainder up to the floor line, and floor part down from the top. It adds a chain on
            // the +Width/2 edge split at the hoop cover above the bottom. All of these are derived
            // and use the 0.2 or 0.5 arguments.
            List<IBeePCChild_Dimension> ListResult = new List<IBeePCChild_Dimension>()
            {
            new BeePCChildEnt_Dimension(this,
                new XYZ(0, -Width / 2.0, -Height+Rebar_Bottom_Distance_Row0ToBottom),
                new XYZ(0, -Width / 2.0, -FloorThickness - ModifyHeight),
                0.2, RevitParamProperty.Register(null, typeof(double), null), Height - FloorThickness - ModifyHeight- Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Left),
            new BeePCChildEnt_Dimension(this,
                new XYZ(0, -Width / 2.0, -Height+Rebar_Bottom_Distance_Row0ToBottom),
                new XYZ(0, -Width / 2.0, -Height),
                0.2, RevitParamProperty.Register(null, typeof(double), null), Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Left),
             new BeePCChildEnt_Dimension(this,
                new XYZ(0, -Width / 2.0, 0),
                new XYZ(0, -Width / 2.0, -FloorThickness - ModifyHeight),
                0.2, RevitParamProperty.Register(null, typeof(double), null), FloorThickness + ModifyHeight, DimensionTextLocationModeENUM.Left),
             new BeePCChildEnt_Dimension(this,
                new XYZ(0, Width / 2.0, -Height+Hooping_Distance_Bottom),
                new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                0.5, RevitParamProperty.Register(null, typeof(double), null),Height - FloorThickness - ModifyHeight-Hooping_Distance_Bottom, DimensionTextLocationModeENUM.Right),
             new BeePCChildEnt_Dimension(this,
                new XYZ(0, Width / 2.0, -Height+Hooping_Distance_Bottom),
                new XYZ(0, Width / 2.0, -Height),
                0.5, RevitParamProperty.Register(null, typeof(double), null), Hooping_Distance_Bottom, DimensionTextLocationModeENUM.Right)
            };

            // The hoop cover measured down from the top face on the +Width/2 edge, with its text
            // forced to the right offset.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Hooping_Distance_Bottom),
                                            new XYZ(0, Width / 2.0, 0),
                                            0.5, RevitParamProperty.Register(null, typeof(double), null), Hooping_Distance_Bottom, DimensionTextLocationModeENUM.Right) { DimensionTextOffsetMode = DimensionTextOffsetModeENUM.Right });

            // The rest of the floor part below that cover. With FloorThickness 130, ModifyHeight 0
            // and cover 25, it is 130 - 25 = 105, so 25 + 105 matches the floor part.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Hooping_Distance_Bottom),
                                            new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                                            0.5, RevitParamProperty.Register(null, typeof(double), null), FloorThickness + ModifyHeight - Hooping_Distance_Bottom, DimensionTextLocationModeENUM.Right));

            // The overall height drawn top to bottom with the largest argument, 0.8, tied to
            // HeightProperty.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, 0),
                                            new XYZ(0, Width / 2.0, -Height),
                                            0.8, HeightProperty, Height, DimensionTextLocationModeENUM.Right));

            // The full width, tied to WidthProperty, as in the plain right-side view.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, -Width / 2.0, -Height),
                                            0.6, WidthProperty, Width, DimensionTextLocationModeENUM.Bottom));
            // The hoop cover measured in from the +Width/2 corner along the bottom edge.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height),
                                            new XYZ(0, Width / 2.0 - Hooping_Distance_Bottom, -Height),
                                            0.35, RevitParamProperty.Register(null, typeof(double), null), Hooping_Distance_Bottom, DimensionTextLocationModeENUM.Bottom));

            // The same hoop cover measured in from the -Width/2 corner.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0, -Height),
                                            new XYZ(0, -Width / 2.0 + Hooping_Distance_Bottom, -Height),
                                            0.35, RevitParamProperty.Register(null, typeof(double), null), Hooping_Distance_Bottom, DimensionTextLocationModeENUM.Bottom));

            double bottom = Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter;
            // The read-only inner span between the two hoop covers. With Width 300 and cover 25,
            // it is 300 - 2 × 25 = 250, so the three bottom segments sum to Width.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0 + Hooping_Distance_Bottom, -Height),
                                            new XYZ(0, Width / 2.0 - Hooping_Distance_Bottom, -Height),
                                            0.35, RevitParamProperty.Register(null, typeof(double), null), Width - Hooping_Distance_Bottom * 2, DimensionTextLocationModeENUM.Bottom));
            // Eleven dimensions on every call, since no branch here depends on the parameter
            // values.
            return ListResult;

        }
        #endregion
        #region Revit尺寸对齐标注回调函数 - 设置文件升降量标记
        /**************************
       *
       *
       *设置文件升降量标记
       *
       *
       *************************/
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_Setting()
        {
            // A new empty list on each call, so this settings view gets no dimensions from this
            // host.
            return new List<IBeePCChild_Dimension>();
        }
        #endregion
        #region Revit尺寸对齐标注回调函数 - 从右侧标注 槽口侧
        /**************************
        *
        *
        *从右侧标注
        *
        *
        *************************/
        /// <summary>
        /// 从右侧标注
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_KeySlot()
        {
            // This mirrors the left-side slot method with the edges swapped. Overall and floor
            // dimensions sit on the -Width/2 edge, and slot dimensions sit on the +Width/2 edge
            // using the _Right parameters. There is no top cover plate block.
            List<IBeePCChild_Dimension> ListResult = new List<IBeePCChild_Dimension>();


            // The overall height on the -Width/2 edge, tied to HeightProperty.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0, -Height),
                                            new XYZ(0, -Width / 2.0, 0),
                                            0.7, HeightProperty, Height, DimensionTextLocationModeENUM.Left));


            // The read-only span from the bottom up to the floor line. It sums with the next
            // segment to Height.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0, -Height),
                                            new XYZ(0, -Width / 2.0, -FloorThickness - ModifyHeight),
                                            0.5, RevitParamProperty.Register(null, typeof(double), null), Height - FloorThickness - ModifyHeight, DimensionTextLocationModeENUM.Left));

            // The floor part from the top face down to the floor line. With FloorThickness 130 and
            // ModifyHeight 0, it shows 130.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, -Width / 2.0, 0),
                                            new XYZ(0, -Width / 2.0, -FloorThickness - ModifyHeight),
                                            0.5, RevitParamProperty.Register(null, typeof(double), null), FloorThickness + ModifyHeight, DimensionTextLocationModeENUM.Left));


            //槽口
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right),
                                            new XYZ(0, Width / 2.0, -Height),
                                            0.5, KeySlot_CD_RightProperty, KeySlot_CD_Right, DimensionTextLocationModeENUM.Right));

            // After the slot's bottom offset KeySlot_CD_Right on the +Width/2 edge, this segment
            // measures the first slot height. It can be edited only when KeySlot_IsUserDefine is
            // 1.
            ListResult.Add(
                new BeePCChildEnt_Dimension(this,
                                            new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right + KeySlot_CH_Right),
                                            new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right),
                                            0.5, KeySlot_CH_RightProperty, KeySlot_CH_Right, DimensionTextLocationModeENUM.Right) { IsEditable = KeySlot_IsUserDefine == 1 ? true : false });

            // As on the left side, only a count of exactly 2 draws the gap and a second slot.
            if (KeySlot_Count_Right == 2)
            {
                // The gap KeySlot_CH_34_Right above the first slot. IsEditable is not set here.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right),
                                                new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right + KeySlot_CH_Right),
                                                0.5, KeySlot_CH_34_RightProperty, KeySlot_CH_34_Right, DimensionTextLocationModeENUM.Right));

                // The second slot repeats KeySlot_CH_Right and follows the same editability rule.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right + KeySlot_CH_Right),
                                                new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right),
                                                0.5, KeySlot_CH_RightProperty, KeySlot_CH_Right, DimensionTextLocationModeENUM.Right) { IsEditable = KeySlot_IsUserDefine == 1 ? true : false });

                // The read-only remainder up to the floor line. With Height 800, CD 100, CH 150,
                // CH_34 50 and FloorThickness 130, it shows 220.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right + KeySlot_CH_Right),
                                                new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                                                0.5, RevitParamProperty.Register(null, typeof(double), null), Height - KeySlot_CD_Right - KeySlot_CH_Right - FloorThickness - ModifyHeight - KeySlot_CH_34_Right - KeySlot_CH_Right, DimensionTextLocationModeENUM.Right) { IsEditable = false });
            }
            else
            {
                // The single-slot remainder. With the same numbers it shows 800 - 100 - 150 - 130
                // = 420.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, Width / 2.0, -Height + KeySlot_CD_Right + KeySlot_CH_Right),
                                                new XYZ(0, Width / 2.0, -FloorThickness - ModifyHeight),
                                                0.5, RevitParamProperty.Register(null, typeof(double), null), Height - KeySlot_CD_Right - KeySlot_CH_Right - FloorThickness - ModifyHeight, DimensionTextLocationModeENUM.Right) { IsEditable = false });
            }


            //盖板标记
            if (KeySlot_Type_Right == 1)
            {
                // For cover type 1, the full width is shown read-only along the bottom edge.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0, -Height),
                                                new XYZ(0, Width / 2.0, -Height),
                                                0.2, RevitParamProperty.Register(null, typeof(double), null), Width, DimensionTextLocationModeENUM.Bottom) { IsEditable = false });
            }

            // On this right variant the roles are swapped: KeySlot_CB1_Right is measured from the
            // -Width/2 corner and KeySlot_CB2_Right from the +Width/2 corner.
            if (KeySlot_Type_Right == 2)
            {
                // The read-only middle part. With Width 300, CB1 50 and CB2 40, it shows 210.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0 + KeySlot_CB1_Right, -Height),
                                                new XYZ(0, Width / 2.0 - KeySlot_CB2_Right, -Height),
                                                0.2, RevitParamProperty.Register(null, typeof(double), null), Width - KeySlot_CB1_Right - KeySlot_CB2_Right, DimensionTextLocationModeENUM.Bottom) { IsEditable = false });

                // The edge part on the -Width/2 side, tied to KeySlot_CB1_RightProperty.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, -Width / 2.0 + KeySlot_CB1_Right, -Height),
                                                new XYZ(0, -Width / 2.0, -Height),
                                                0.2, KeySlot_CB1_RightProperty, KeySlot_CB1_Right, DimensionTextLocationModeENUM.Bottom));

                // The edge part on the +Width/2 side, tied to KeySlot_CB2_RightProperty.
                ListResult.Add(
                    new BeePCChildEnt_Dimension(this,
                                                new XYZ(0, Width / 2.0 - KeySlot_CB2_Right, -Height),
                                                new XYZ(0, Width / 2.0, -Height),
                                                0.2, KeySlot_CB2_RightProperty, KeySlot_CB2_Right, DimensionTextLocationModeENUM.Bottom));
            }

            // Between six and eleven dimensions, depending on the slot count and cover type.
            return ListResult;

        }
        #endregion
    }
}
