/*
 * Builds the dimension lines for a column's cross-section in three drawings (sleeve section,
 * embedded-part front view and key plate view), and starts hose layout for the column symbol. Each
 * dimension method works in a frame centred on the section, with B along X and H along Y at z 0.
 * Each returns a new list of BeePCChildEnt_Dimension objects, each holding two end points, an
 * offset from the outline, a property, a value and a text side. Overall sizes and directly driven
 * sizes pass their own property. The leftover pieces of a chain pass
 * RevitParamProperty.Register_Double() with a value computed from the other sizes. LayoutHoses
 * hands the symbol to a HoseLayoutManager, checks that there are enough exit places, then runs the
 * layout, showing any failure in a message box.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using static BeePC_Model.ParamModel.Interface.IBeePCHost;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 柱上
    /// </summary>
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column
    {
        #region 标注线相关
        /// <summary>
        /// 剖视图--标注线
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_Sleeve()
        {
            // The list holds the concrete type but is returned as IEnumerable of the interface.
            // This compiles through IEnumerable covariance, because BeePCChildEnt_Dimension
            // implements IBeePCChild_Dimension.
            List<BeePCChildEnt_Dimension> li = new List<BeePCChildEnt_Dimension>();

            // Section edges relative to its centre: for B = 0.6 and H = 0.4 the outline spans x
            // from -0.3 to 0.3 and y from -0.2 to 0.2.
            double left = -B / 2, right = B / 2, top = H / 2, bottom = -H / 2, z = 0;
            // The overall width and height use the larger offsets (0.4), so they sit outside the
            // masking-layer dimensions, which use 0.3.
            double offset_top = 0.3, offset_top2 = 0.4;
            // Both masking dimensions start at the top-left corner and are Thinkness_Maskant long:
            // the first runs right along the top edge, the second runs down the left edge.
            double offset_right = 0.3, offset_right2 = 0.4;
            //宽度
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(left, bottom, z), new XYZ(right, bottom, z),
                                                   offset_top2, BProperty, B, DimensionTextLocationModeENUM.Bottom));
            // 柱高
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(right, top, z), new XYZ(right, bottom, z),
                                                   offset_right2, HProperty, H, DimensionTextLocationModeENUM.Right));

            // 遮蔽层厚度
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(left, top, z), new XYZ(left + Thinkness_Maskant, top, z),
                                                   offset_top, Thinkness_MaskantProperty, Thinkness_Maskant, DimensionTextLocationModeENUM.Top));

            // 遮蔽层高度
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(left, top, z), new XYZ(left, top - Thinkness_Maskant, z),
                                                   offset_right, Thinkness_MaskantProperty, Thinkness_Maskant, DimensionTextLocationModeENUM.Left));

            return li;
        }

        /// <summary>
        /// 预埋件(预埋套筒)正视图--标注线
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_Hanging()
        {
            List<BeePCChildEnt_Dimension> li = new List<BeePCChildEnt_Dimension>();

            double left = -B / 2, right = B / 2, top = H / 2, bottom = -H / 2, z = 0;
            // Outer chains here use 0.5 and inner chains 0.3, so the overall width and height sit
            // beyond the hoist and plate pieces.
            double offset_top = 0.3, offset_top2 = 0.5;
            double offset_right = 0.3, offset_right2 = 0.5;
            // The top plate chain is drawn only when KeyPlot_IsNeed_Top equals exactly 1; it
            // splits the top edge into three pieces around the plate, which is centred on x = 0.
            if (KeyPlot_IsNeed_Top == 1)
            {
                // Left margin from the section corner to the plate's left edge: with B = 0.6 and
                // KeyPlot_Width_Top = 0.2 it is 0.3 - 0.1 = 0.2. It is computed from B and the
                // plate width and marked not editable.
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(left, top, z), new XYZ(-KeyPlot_Width_Top / 2, top, z),
                                               offset_top2, RevitParamProperty.Register_Double(), B / 2 - KeyPlot_Width_Top / 2, DimensionTextLocationModeENUM.Top) { IsEditable = false });

                // The right margin has the same value as the left one, because the plate is placed
                // symmetric about x = 0.
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(KeyPlot_Width_Top / 2, top, z), new XYZ(right, top, z),
                                               offset_top2, RevitParamProperty.Register_Double(), B / 2 - KeyPlot_Width_Top / 2, DimensionTextLocationModeENUM.Top) { IsEditable = false });

                // Only this middle piece carries the plate width's own property and stays
                // editable; together the three pieces add up to B.
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(-KeyPlot_Width_Top / 2, top, z), new XYZ(KeyPlot_Width_Top / 2, top, z),
                                               offset_top2, KeyPlot_Width_TopProperty, KeyPlot_Width_Top, DimensionTextLocationModeENUM.Top));
            }

            // 柱高
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(right, top, z), new XYZ(right, bottom, z),
                                                   offset_right2, HProperty, H, DimensionTextLocationModeENUM.Right));




            // The top plate's height chain on the right uses the inner offset, so it lies between
            // the outline and the overall H dimension. It is centred on y = 0.
            if (KeyPlot_IsNeed_Top == 1)
            {
                // 钢板顶模高
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(right, -KeyPlot_Height_Top / 2, z), new XYZ(right, KeyPlot_Height_Top / 2, z),
                                               offset_right, KeyPlot_Height_TopProperty, KeyPlot_Height_Top, DimensionTextLocationModeENUM.Right));

                // Gap from the plate's lower edge down to the section bottom: with H = 0.4 and
                // KeyPlot_Height_Top = 0.1 it is 0.2 - 0.05 = 0.15. The gap above the plate
                // mirrors it.
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(right, -KeyPlot_Height_Top / 2, z), new XYZ(right, -H / 2, z),
                                               offset_right, RevitParamProperty.Register_Double(), H / 2 - KeyPlot_Height_Top / 2, DimensionTextLocationModeENUM.Right));

                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(right, KeyPlot_Height_Top / 2, z), new XYZ(right, H / 2, z),
                                               offset_right, RevitParamProperty.Register_Double(), H / 2 - KeyPlot_Height_Top / 2, DimensionTextLocationModeENUM.Right));
            }

            // 宽度
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(left, bottom, z), new XYZ(right, bottom, z),
                                                   offset_top2, BProperty, B, DimensionTextLocationModeENUM.Bottom));


            // For any layout type other than 2, lifting points are dimensioned along the bottom
            // edge by their distances from the left side. Type 2 dimensions them along the right
            // edge by their distances from the bottom.
            if (Hoist_LayoutType != 2)
            {
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(left, bottom, z), new XYZ(left + Hoist_Distance_ToLeft1, bottom, z),
                                               offset_top, Hoist_Distance_ToLeft1Property, Hoist_Distance_ToLeft1, DimensionTextLocationModeENUM.Bottom));

                // This piece is drawn from the right corner back to the second point, so its value
                // is B minus Hoist_Distance_ToLeft2. With B = 0.6, ToLeft1 = 0.1 and ToLeft2 =
                // 0.45, the chain reads 0.1, 0.35 and 0.15.
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(right, bottom, z), new XYZ(left + Hoist_Distance_ToLeft2, bottom, z),
                                               offset_top, RevitParamProperty.Register_Double(), B - Hoist_Distance_ToLeft2, DimensionTextLocationModeENUM.Bottom));

                // Math.Abs keeps the middle value positive when the second distance is smaller
                // than the first.
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(left + Hoist_Distance_ToLeft1, bottom, z), new XYZ(left + Hoist_Distance_ToLeft2, bottom, z),
                                               offset_top, RevitParamProperty.Register_Double(), Math.Abs(Hoist_Distance_ToLeft2 - Hoist_Distance_ToLeft1), DimensionTextLocationModeENUM.Bottom));
            }
            else
            {
                li.Add(new BeePCChildEnt_Dimension(this,
                                    new XYZ(right, bottom, z), new XYZ(right, bottom + Hoist_Distance_ToBottom1, z),
                                           offset_right, Hoist_Distance_ToBottom1Property, Hoist_Distance_ToBottom1, DimensionTextLocationModeENUM.Right));

                // This piece is measured from the top corner down to the second point, with value
                // H minus Hoist_Distance_ToBottom2. With H = 0.4, ToBottom1 = 0.1 and ToBottom2 =
                // 0.3, the chain reads 0.1, 0.2 and 0.1.
                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(right, top, z), new XYZ(right, bottom + Hoist_Distance_ToBottom2, z),
                                               offset_right, RevitParamProperty.Register_Double(), H - Hoist_Distance_ToBottom2, DimensionTextLocationModeENUM.Right));

                li.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(right, bottom + Hoist_Distance_ToBottom1, z), new XYZ(right, bottom + Hoist_Distance_ToBottom2, z),
                                               offset_right, RevitParamProperty.Register_Double(), Math.Abs(Hoist_Distance_ToBottom2 - Hoist_Distance_ToBottom1), DimensionTextLocationModeENUM.Right));
            }


            return li;
        }

        /// <summary>
        /// Key plate view: a plate height chain on the right and a plate width chain along the
        /// bottom, both centred on the section, plus one vent dimension on the left edge.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_KeyPlot()
        {

            List<BeePCChildEnt_Dimension> li = new List<BeePCChildEnt_Dimension>();

            double left = -B / 2, right = B / 2, top = H / 2, bottom = -H / 2, z = 0;
            double offset_top = 0.3, offset_top2 = 0.5;
            double offset_right = 0.5, offset_right2 = 0.5;
            // 钢板高
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(right, -KeyPlot_Height / 2, z), new XYZ(right, KeyPlot_Height / 2, z),
                                                   offset_right, KeyPlot_HeightProperty, KeyPlot_Height, DimensionTextLocationModeENUM.Right));

            // The margins below and above the plate each equal H/2 - KeyPlot_Height/2, so for H =
            // 0.4 and KeyPlot_Height = 0.2 both are 0.1.
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(right, -KeyPlot_Height / 2, z), new XYZ(right, -H / 2, z),
                                                   offset_right, RevitParamProperty.Register_Double(), H / 2 - KeyPlot_Height / 2, DimensionTextLocationModeENUM.Right));

            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(right, KeyPlot_Height / 2, z), new XYZ(right, H / 2, z),
                                                   offset_right, RevitParamProperty.Register_Double(), H / 2 - KeyPlot_Height / 2, DimensionTextLocationModeENUM.Right));


            // The bottom margins are computed from B and KeyPlot_Width and are not editable; only
            // the middle piece carries KeyPlot_WidthProperty.
            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(left, bottom, z), new XYZ(-KeyPlot_Width / 2, bottom, z),
                                                   offset_top2, RevitParamProperty.Register_Double(), B / 2 - KeyPlot_Width / 2, DimensionTextLocationModeENUM.Bottom) { IsEditable = false });

            li.Add(new BeePCChildEnt_Dimension(this,
                                            new XYZ(KeyPlot_Width / 2, bottom, z), new XYZ(right, bottom, z),
                                                   offset_top2, RevitParamProperty.Register_Double(), B / 2 - KeyPlot_Width / 2, DimensionTextLocationModeENUM.Bottom) { IsEditable = false });

            li.Add(new BeePCChildEnt_Dimension(this,
                                    new XYZ(-KeyPlot_Width / 2, bottom, z), new XYZ(KeyPlot_Width / 2, bottom, z),
                                           offset_top2, KeyPlot_WidthProperty, KeyPlot_Width, DimensionTextLocationModeENUM.Bottom));

            // The vent dimension starts at the bottom-left corner and runs up the left edge by
            // Vent_DistanceToLeft, with its text on the left.
            li.Add(new BeePCChildEnt_Dimension(this,
                                       new XYZ(left, bottom, z), new XYZ(left, bottom + Vent_DistanceToLeft, z),
                                              offset_right, Vent_DistanceToLeftProperty, Vent_DistanceToLeft, DimensionTextLocationModeENUM.Left));

            return li;
        }
        #endregion

        #region 软管布置

        /// <param name="hose_ExitType">0-自动指示，1-推荐第一尔、2-推荐第二尔</param>
        public void LayoutHoses(int hose_ExitType)
        {
            // Exceptions from the steps inside are caught and shown as their full text instead of
            // being passed to the caller.
            try
            {
                var layout = new HoseLayoutManager();

                // Both Init calls take the same exit type that Do gets later, and the counts below
                // are read only after both have run.
                layout.InitHoseEnts(this, hose_ExitType);
                layout.InitLayoutEnts(this, hose_ExitType);

                // When more exits are needed than there are places, the message reports both
                // counts and the method returns before Do, so nothing is laid out. Equal counts go
                // ahead.
                if (layout.NeedCount > layout.MaxCount)
                {
                    BeePCMessageBox.Show($"自由布置软管失败：没有足够空间放置软管出口\r\n当前需要{layout.NeedCount}个,但只有{layout.MaxCount}个"); return;
                }

                // Do runs only after the count check passes.
                layout.Do(this, hose_ExitType);
            }
            catch (Exception ex)
            {
                BeePCMessageBox.Show(ex.ToString());
            }
        }
        #endregion
    }
}
