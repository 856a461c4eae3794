/*
 * Builds the hoist points, the two end main-beam lines and the section dimensions for a beam
 * family type, and hands them out through the host interfaces the class implements. Each method
 * reads the type's current parameter values and turns them into child entities placed in local
 * coordinates: x runs along the beam from 0 to Length, y runs across the width centred on 0, and z
 * goes down from the top at 0 to the bottom at -Height. No method keeps state or caches anything.
 * Every call builds new lists from the values at that moment, so results reflect parameter edits
 * only when the methods are called again.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 梁族类型
    /// </summary>
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam, IBeePCHost, IBeam_Host
    {
        /// <summary>
        /// 获取吊点
        /// </summary>
        public IEnumerable<IBeePCChild_Hoist> GetHoists()
        {
            // Points are appended in the order left1, left2, right2, right1, so the list runs
            // along x from left to right. A HangingPoint_Count below 2 gives an empty list, and
            // any count above 4 is handled as 4.
            var result = new List<BeePCChildEnt_Hoist>();

            object childsetting = null;
            // For the ReBar type, one ring setting is built here and that same instance goes to
            // every point, because the branches below replace childsetting only for Nut and Sling.
            // For any other type value, childsetting stays null.
            if (this.HangingPoint_Type == (int)HoistTypeEnum.ReBar)
            {
                var rs = new BeePCChildEnt_Hoist_RingSetting(this, this, Ring_SelectedTypeProperty, Ring_DiameterProperty, Ring_Length_HProperty, Ring_Height_TopProperty, Ring_Height_BottomProperty, Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty) { IsInXAsix = true };
                // The strong-rebar parameters are attached before the setting is shared, so every
                // ReBar point carries them.
                rs.SetStrongRebar(RingStrongRebar_DiameterProperty, RingStrongRebar_DistanceProperty, RingStrongRebar_SelectedLevelProperty, RingStrongRebar_IsVisibleProperty);
                childsetting = rs;
            }

            if (this.HangingPoint_Count >= 2)
            {
                // Each hoist point lies at y = 0 and z = -FloorThickness - ModifyHeight. For
                // example, LeftAside 100, HangingPoint_Distance_Left1 300, FloorThickness 120 and
                // ModifyHeight 30 give the point (200, 0, -150).
                XYZ hp = new XYZ(-this.LeftAside + this.HangingPoint_Distance_Left1, 0, -this.FloorThickness - this.ModifyHeight);
                if (this.HangingPoint_Type == (int)HoistTypeEnum.Nut)
                {
                    // Nut and Sling settings are created anew for each point from the symbol
                    // looked up by the stored element id. The `as` cast yields null if that
                    // element is not a FamilySymbol.
                    childsetting = new BeePCChildEnt_Hoist_NutSetting(Fs.Document.GetElement(Nut_ElementId) as FamilySymbol, 0, 0, true);
                }
                else if (this.HangingPoint_Type == (int)HoistTypeEnum.Sling)
                {
                    childsetting = new BeePCChildEnt_Hoist_SlingSetting(Fs.Document.GetElement(Sling_ElementId) as FamilySymbol, 0, 0, true);
                }
                result.Add(new BeePCChildEnt_Hoist(this, (HoistTypeEnum)this.HangingPoint_Type, hp, childsetting));
            }

            if (this.HangingPoint_Count >= 3)
            {
                // The second left point is measured from the first by HangingPoint_Distance_Left2.
                // With the numbers above and Left2 = 500, x becomes 700.
                XYZ hp = new XYZ(-this.LeftAside + this.HangingPoint_Distance_Left1 + this.HangingPoint_Distance_Left2, 0, -this.FloorThickness - this.ModifyHeight);
                if (this.HangingPoint_Type == (int)HoistTypeEnum.Nut)
                {
                    childsetting = new BeePCChildEnt_Hoist_NutSetting(Fs.Document.GetElement(Nut_ElementId) as FamilySymbol, 0, 0, true);
                }
                else if (this.HangingPoint_Type == (int)HoistTypeEnum.Sling)
                {
                    childsetting = new BeePCChildEnt_Hoist_SlingSetting(Fs.Document.GetElement(Sling_ElementId) as FamilySymbol, 0, 0, true);
                }
                result.Add(new BeePCChildEnt_Hoist(this, (HoistTypeEnum)this.HangingPoint_Type, hp, childsetting));
            }
            if (this.HangingPoint_Count >= 4)
            {
                // Right-side points are measured back from Length + RightAside. For example,
                // Length 6000, RightAside 100, Right1 300 and Right2 500 put this point at x =
                // 5300. The right-side settings pass 180 where the left-side ones pass 0.
                XYZ hp = new XYZ(this.Length + this.RightAside - this.HangingPoint_Distance_Right1 - this.HangingPoint_Distance_Right2, 0, -this.FloorThickness - this.ModifyHeight);
                if (this.HangingPoint_Type == (int)HoistTypeEnum.Nut)
                {
                    childsetting = new BeePCChildEnt_Hoist_NutSetting(Fs.Document.GetElement(Nut_ElementId) as FamilySymbol, 0, 180, true);
                }
                else if (this.HangingPoint_Type == (int)HoistTypeEnum.Sling)
                {
                    childsetting = new BeePCChildEnt_Hoist_SlingSetting(Fs.Document.GetElement(Sling_ElementId) as FamilySymbol, 0, 180, true);
                }
                result.Add(new BeePCChildEnt_Hoist(this, (HoistTypeEnum)this.HangingPoint_Type, hp, childsetting));
            }
            if (this.HangingPoint_Count >= 2)
            {
                // This is the outermost right point: with the numbers above, x = 6000 + 100 - 300
                // = 5800. It is added last, so the list ends at the right end. Its condition
                // matches the first block, so points always come in pairs from both ends.
                XYZ hp = new XYZ(this.Length + this.RightAside - this.HangingPoint_Distance_Right1, 0, -this.FloorThickness - this.ModifyHeight);
                if (this.HangingPoint_Type == (int)HoistTypeEnum.Nut)
                {
                    childsetting = new BeePCChildEnt_Hoist_NutSetting(Fs.Document.GetElement(Nut_ElementId) as FamilySymbol, 0, 180, true);
                }
                else if (this.HangingPoint_Type == (int)HoistTypeEnum.Sling)
                {
                    childsetting = new BeePCChildEnt_Hoist_SlingSetting(Fs.Document.GetElement(Sling_ElementId) as FamilySymbol, 0, 180, true);
                }
                result.Add(new BeePCChildEnt_Hoist(this, (HoistTypeEnum)this.HangingPoint_Type, hp, childsetting));
            }
            return result;
        }

        ///<inheritdoc/>
        public IEnumerable<IBeePCChild_MainBeamLine> GetBeam_MainLines()
        {
            // Two lines are returned: one in the section plane x = 0 and one at x = Length. Each
            // line is given three points, and the last argument is true only for the start line.
            // All points are pushed out by offsetEnd = Width / 2. For example, with Width 200 the
            // start line gets (0, 200, -Height - 100), (0, -200, 100) and (0, 150, 50).
            var lines = new List<IBeePCChild_MainBeamLine>();
            //拆分单根梁时需要对的缩增长度
            var offsetEnd = this.Width / 2;
            //起始端主梁线
            lines.Add(new BeePCChildEnt_MainBeamLine(this, new XYZ(0, this.Width / 2 + offsetEnd, -this.Height - offsetEnd), new XYZ(0, -this.Width / 2 - offsetEnd, offsetEnd), new XYZ(0, this.Width / 2 + offsetEnd / 2, offsetEnd / 2), true));

            //截止端主梁线
            lines.Add(new BeePCChildEnt_MainBeamLine(this, new XYZ(this.Length, this.Width / 2 + offsetEnd, -this.Height - offsetEnd), new XYZ(this.Length, -this.Width / 2 - offsetEnd, offsetEnd), new XYZ(this.Length, this.Width / 2 + offsetEnd / 2, offsetEnd / 2), false));

            return lines;
        }

        ///<inheritdoc/>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromLeft()
        {
            // Dimensions for the end section at x = 0. A vertical chain runs along the face y =
            // Width / 2, with part dimensions at text position 0.45 and the overall height at
            // 0.75. A horizontal chain follows along the bottom edge z = -Height.
            var dims = new List<IBeePCChild_Dimension>();
            //额定值
            double uniTextLocationL1 = 0.45;
            //额定值
            double uniTextLocationL2 = 0.75;

            //主尺寸线
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, -this.Height), new XYZ(0, this.Width / 2, 0), uniTextLocationL2, HeightProperty, this.Height, DimensionTextLocationModeENUM.Left));

            //高度梁底
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, -this.Height), new XYZ(0, this.Width / 2, -this.FloorThickness - this.ModifyHeight), uniTextLocationL1, RevitParamProperty.Register(null, typeof(double), null), this.Height - this.FloorThickness - this.ModifyHeight, DimensionTextLocationModeENUM.Left));

            //板厚
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, 0), new XYZ(0, this.Width / 2, -this.FloorThickness), uniTextLocationL1, FloorThicknessProperty, this.FloorThickness, DimensionTextLocationModeENUM.Left));

            //左上高度
            if (!this.ModifyHeight.IsAlmostEqualTo(0, 0.00328))
            {
                // The ModifyHeight segment spans from z = -FloorThickness - ModifyHeight up to z =
                // -FloorThickness. It is added only when ModifyHeight differs from 0 by more than
                // 0.00328. Values below 10 switch the text to the NearRange offset mode. Derived
                // spans such as the beam-bottom part above have no parameter of their own, so they
                // pass a property registered on the spot instead of one like HeightProperty.
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, -this.FloorThickness - this.ModifyHeight), new XYZ(0, this.Width / 2, -this.FloorThickness), uniTextLocationL1, ModifyHeightProperty, this.ModifyHeight, DimensionTextLocationModeENUM.Left) { DimensionTextOffsetMode = this.ModifyHeight < 10 ? DimensionTextOffsetModeENUM.NearRange : DimensionTextOffsetModeENUM.Default });
            }

            //梁宽
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, -this.Height), new XYZ(0, -this.Width / 2, -this.Height), 0.6, WidthProperty, this.Width, DimensionTextLocationModeENUM.Bottom));
            //钢筋偏移第一行钢筋距边缘钢筋
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height), new XYZ(0, -this.Width / 2 + Rebar_Bottom_Distance_Row0ToBottom, -this.Height), 0.35, RevitParamProperty.Register(null, typeof(double), null), Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Bottom));
            //距右圆半径尺寸
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, -this.Height), new XYZ(0, this.Width / 2 - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2), -this.Height), 0.35, RevitParamProperty.Register(null, typeof(double), null), this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2, DimensionTextLocationModeENUM.Bottom));

            //距底终点第一排钢筋距离
            var diameter = Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter;
            // The three bottom dimensions chain across the full width. The first runs from y =
            // -Width / 2 over Rebar_Bottom_Distance_Row0ToBottom. The last covers, from y = Width
            // / 2, Hooping_Distance_Bottom + Hooping_Diameter / 2 + half the diameter of the last
            // bar in row 0. This middle one takes the rest. For example, Width 300, Row0ToBottom
            // 40, hooping distance 25, hooping diameter 8 and bar diameter 20 give 25 + 4 + 10 =
            // 39 on that side and 300 - 40 - 39 = 221 here. Both this method and the next one
            // require Rebar_Bottom_Rows[0] to exist with Rebar_Bottom_Row_ColumnCount bars.
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2 + Rebar_Bottom_Distance_Row0ToBottom, -this.Height), new XYZ(0, this.Width / 2 - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + diameter / 2), -this.Height), 0.35, RevitParamProperty.Register(null, typeof(double), null), this.Width - Rebar_Bottom_Distance_Row0ToBottom - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + diameter / 2), DimensionTextLocationModeENUM.Bottom));




            return dims;
        }

        ///<inheritdoc/>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromLeft_Setting()
        {
            // Builds the same bottom chain as GetDimension_FromLeft, with the width text moved out
            // to 0.7. It then adds a vertical chain on the opposite face y = -Width / 2, covering
            // the overall height, the slab split and the rebar row positions.
            var dims = new List<IBeePCChild_Dimension>();

            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, -this.Height), new XYZ(0, -this.Width / 2, -this.Height), 0.7, WidthProperty, this.Width, DimensionTextLocationModeENUM.Bottom));
            //钢筋偏移第一行钢筋距边缘钢筋
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height), new XYZ(0, -this.Width / 2 + Rebar_Bottom_Distance_Row0ToBottom, -this.Height), 0.35, RevitParamProperty.Register(null, typeof(double), null), Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Bottom));
            //距右圆半径尺寸
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, this.Width / 2, -this.Height), new XYZ(0, this.Width / 2 - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2), -this.Height), 0.35, RevitParamProperty.Register(null, typeof(double), null), this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2, DimensionTextLocationModeENUM.Bottom));
            //距底终点第一排钢筋距离
            var diameter = Rebar_Bottom_Rows[0].Reber_Bottoms[Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter;
            // The middle bottom segment is computed exactly as in GetDimension_FromLeft, so the
            // three bottom values again add up to Width.
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2 + Rebar_Bottom_Distance_Row0ToBottom, -this.Height), new XYZ(0, this.Width / 2 - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + diameter / 2), -this.Height), 0.35, RevitParamProperty.Register(null, typeof(double), null), this.Width - Rebar_Bottom_Distance_Row0ToBottom - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + diameter / 2), DimensionTextLocationModeENUM.Bottom));



            //额定值
            double uniTextLocationL1 = 0.15;
            // The text positions form three tiers. L1 (0.15) is for rebar row spacings, L2 (0.45)
            // for the beam-bottom part and the slab plus ModifyHeight, and L3 (0.75) for the
            // overall height.
            double uniTextLocationL2 = 0.45;
            double uniTextLocationL3 = 0.75;

            // The overall height is shown here but marked not editable.
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height), new XYZ(0, -this.Width / 2, 0), uniTextLocationL3, HeightProperty, this.Height, DimensionTextLocationModeENUM.Right) { IsEditable = false });
            //梁底
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height), new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight), uniTextLocationL2, RevitParamProperty.Register(null, typeof(double), null), this.Height - this.FloorThickness - this.ModifyHeight, DimensionTextLocationModeENUM.Right));
            //板厚
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, 0), new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight), uniTextLocationL2, RevitParamProperty.Register(null, typeof(double), null), this.FloorThickness + this.ModifyHeight, DimensionTextLocationModeENUM.Right));




            // The bottom rebar chain climbs from z = -Height: first Row0ToBottom, then one
            // Rebar_Bottom_RowDistance for each further row, up to four rows. A larger
            // Rebar_Bottom_RowCount adds no more segments. For example, Height 600, Row0ToBottom
            // 40, RowDistance 50 and RowCount 3 give the segments -600 to -560, -560 to -510 and
            // -510 to -460.
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height), new XYZ(0, -this.Width / 2, -this.Height + Rebar_Bottom_Distance_Row0ToBottom), uniTextLocationL1, RevitParamProperty.Register(null, typeof(double), null), Rebar_Bottom_Distance_Row0ToBottom, DimensionTextLocationModeENUM.Right));
            if (this.Rebar_Bottom_RowCount >= 2)
            {
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height + Rebar_Bottom_Distance_Row0ToBottom), new XYZ(0, -this.Width / 2, -this.Height + Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Bottom_RowDistance), uniTextLocationL1, Rebar_Bottom_RowDistanceProperty, Rebar_Bottom_RowDistance, DimensionTextLocationModeENUM.Right));
            }

            if (this.Rebar_Bottom_RowCount >= 3)
            {
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height + Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Bottom_RowDistance), new XYZ(0, -this.Width / 2, -this.Height + Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Bottom_RowDistance * 2), uniTextLocationL1, Rebar_Bottom_RowDistanceProperty, Rebar_Bottom_RowDistance, DimensionTextLocationModeENUM.Right));
            }

            if (this.Rebar_Bottom_RowCount >= 4)
            {
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.Height + Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Bottom_RowDistance * 2), new XYZ(0, -this.Width / 2, -this.Height + this.Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Bottom_RowDistance * 3), uniTextLocationL1, Rebar_Bottom_RowDistanceProperty, Rebar_Bottom_RowDistance, DimensionTextLocationModeENUM.Right));
            }






            // The lumbar chain goes downward from z = -FloorThickness - ModifyHeight, and each row
            // starts where the previous segment ended. For example, FloorThickness 120,
            // ModifyHeight 0, Row0ToTop 50 and Row1To0 100 give -120 to -170, then -170 to -270.
            // Every lumbar segment can be edited only while IsLumbarRule equals 0.
            dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight), new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop), uniTextLocationL1, Rebar_Lumbar_Distance_Row0ToTopProperty, this.Rebar_Lumbar_Distance_Row0ToTop, DimensionTextLocationModeENUM.Right) { IsEditable = this.IsLumbarRule == 0 });


            // Each extra lumbar row adds one segment with its own distance parameter, Row1To0
            // through Row4To3, rather than a shared spacing.
            if (this.Rebar_Lumbar_RowCount >= 2)
            {
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop), new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop - this.Rebar_Lumbar_Distance_Row1To0), uniTextLocationL1, Rebar_Lumbar_Distance_Row1To0Property, this.Rebar_Lumbar_Distance_Row1To0, DimensionTextLocationModeENUM.Right) { IsEditable = this.IsLumbarRule == 0 });
            }

            if (this.Rebar_Lumbar_RowCount >= 3)
            {
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop - this.Rebar_Lumbar_Distance_Row1To0), new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop - this.Rebar_Lumbar_Distance_Row1To0 - this.Rebar_Lumbar_Distance_Row2To1), uniTextLocationL1, Rebar_Lumbar_Distance_Row2To1Property, this.Rebar_Lumbar_Distance_Row2To1, DimensionTextLocationModeENUM.Right) { IsEditable = this.IsLumbarRule == 0 });
            }
            if (this.Rebar_Lumbar_RowCount >= 4)
            {
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop - this.Rebar_Lumbar_Distance_Row1To0 - this.Rebar_Lumbar_Distance_Row2To1), new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop - this.Rebar_Lumbar_Distance_Row1To0 - this.Rebar_Lumbar_Distance_Row2To1 - this.Rebar_Lumbar_Distance_Row3To2), uniTextLocationL1, Rebar_Lumbar_Distance_Row3To2Property, this.Rebar_Lumbar_Distance_Row3To2, DimensionTextLocationModeENUM.Right) { IsEditable = this.IsLumbarRule == 0 });
            }
            if (this.Rebar_Lumbar_RowCount >= 5)
            {
                // This fifth row is the last one handled. A Rebar_Lumbar_RowCount above 5 adds no
                // further segments.
                dims.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop - this.Rebar_Lumbar_Distance_Row1To0 - this.Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2), new XYZ(0, -this.Width / 2, -this.FloorThickness - this.ModifyHeight - this.Rebar_Lumbar_Distance_Row0ToTop - this.Rebar_Lumbar_Distance_Row1To0 - this.Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 - Rebar_Lumbar_Distance_Row4To3), uniTextLocationL1, Rebar_Lumbar_Distance_Row4To3Property, this.Rebar_Lumbar_Distance_Row4To3, DimensionTextLocationModeENUM.Right) { IsEditable = this.IsLumbarRule == 0 });
            }

            return dims;
        }
    }
}
