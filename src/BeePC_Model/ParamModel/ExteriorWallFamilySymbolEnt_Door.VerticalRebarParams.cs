/*
 * Holds the parameter set for a precast wall panel with a door opening: hole geometry, hooping,
 * and horizontal and vertical rebar for the left and right sides. Stored values are read and
 * written through GetValue/SetValue under their own property keys, and derived values are
 * recomputed on every read. The Hole_Location_Right and Hole_Height_Right setters refuse values
 * that would reach the wall height, and the left hole height is expressed through the right height
 * and the two locations. The horizontal bar diameter setters write one diameter onto every bar of
 * every row inside WantToModify, then recompute the first row's distance to the wall edge.
 * RebarVs_X_Left and RebarVs_X_Right lay out vertical bar X positions beside the opening, and the
 * 3a and 3b depth properties branch on how many positions those lists hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Windows;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 送预制墙木门
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door :
        ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region Hole_Left

        /// <summary>
        /// 左侧箍筋定位
        /// </summary>
        public double RebarV_Distance_ToBottom_Left
        {
            // RebarV_3b_Height_Left takes this offset off both the top and the bottom of the wall.
            get { return (double)GetValue(RebarV_Distance_ToBottom_LeftProperty); }
            set { SetValue(RebarV_Distance_ToBottom_LeftProperty, value); }
        }
        /// <summary>
        /// 左侧箍筋间距
        /// </summary>
        public double RebarV_Space_Left
        {
            // Target spacing that RebarVs_X_Left uses to decide how many vertical bars fit in the
            // usable width beside the opening, and how far apart they sit.
            get { return (double)GetValue(RebarV_Space_LeftProperty); }
            set { SetValue(RebarV_Space_LeftProperty, value); }
        }
        /// <summary>
        /// 左侧箍筋直径
        /// </summary>
        public double Hooping_Diameter_Left
        {
            // Left hoop diameter; it feeds the bend radius, the distance to the wall center and
            // every left-side Y depth of the 3a and 3b bars.
            get { return (double)GetValue(Hooping_Diameter_LeftProperty); }
            set { SetValue(Hooping_Diameter_LeftProperty, value); }
        }
        /// <summary>
        /// 左侧箍筋水平段半径
        /// </summary>
        public double HoopingH_TurnRadius_Left
        {
            get
            {
                // When the 2Za diameter is at least four hoop diameters, the radius follows the
                // bar size; below that it falls back to 2.5 hoop diameters. 2Za 20 with hoop 5
                // meets the limit exactly (20 >= 20) and gives 10 + 2.5 = 12.5, while 2Za 16 with
                // hoop 6 (16 < 24) gives 15.
                if (RebarV_2ZaL_Diameter_Left >= 4 * Hooping_Diameter_Left)
                {
                    // At the four-times boundary this equals 2 + 0.5 = 2.5 hoop diameters, so the
                    // two branches meet without a jump.
                    return RebarV_2ZaL_Diameter_Left / 2 + 0.5 * Hooping_Diameter_Left;
                }
                else
                {
                    // This branch ignores the 2Za diameter entirely.
                    return 2.5 * Hooping_Diameter_Left;
                }
            }
        }
        /// <summary>
        /// 左侧箍筋水平段到墙中心距离
        /// </summary>
        public double HoopingH_DistanceToCenter_Left
        {
            get
            {
                // Recomputed from the radius and both diameters on each read. In the first radius
                // branch, R already equals half the 2Za plus half the hoop diameter, so the
                // expression reduces to R: R 12.5, 2Za 20 and hoop 5 give (12.5 × 0.4142 + 10 +
                // 2.5) / 1.4142 ≈ 12.5.
                return (HoopingH_TurnRadius_Left * (Math.Sqrt(2) - 1) + RebarV_2ZaL_Diameter_Left / 2 + Hooping_Diameter_Left / 2) / Math.Sqrt(2);
            }
        }


        #endregion Hole_Left

        #region Hole_Right

        /// <summary>
        /// 右侧箍筋定位
        /// </summary>
        public double RebarV_Distance_ToBottom_Right
        {
            // Right-side counterpart of the left offset; it feeds RebarV_3b_Height_Right.
            get { return (double)GetValue(RebarV_Distance_ToBottom_RightProperty); }
            set { SetValue(RebarV_Distance_ToBottom_RightProperty, value); }
        }
        /// <summary>
        /// 右侧箍筋间距
        /// </summary>
        public double RebarV_Space_Right
        {
            // Spacing target for RebarVs_X_Right.
            get { return (double)GetValue(RebarV_Space_RightProperty); }
            set { SetValue(RebarV_Space_RightProperty, value); }
        }
        /// <summary>
        /// 右侧箍筋直径
        /// </summary>
        public double Hooping_Diameter_Right
        {
            // Right hoop diameter; it feeds the right bend radius and the right 3a and 3b depths.
            get { return (double)GetValue(Hooping_Diameter_RightProperty); }
            set { SetValue(Hooping_Diameter_RightProperty, value); }
        }
        /// <summary>
        /// 右侧箍筋水平段半径
        /// </summary>
        public double HoopingH_TurnRadius_Right
        {
            get
            {
                // Same rule as the left side with right-side inputs: 2Za 25 and hoop 6 (25 >= 24)
                // give 12.5 + 3 = 15.5.
                if (RebarV_2ZaL_Diameter_Right >= 4 * Hooping_Diameter_Right)
                {
                    return RebarV_2ZaL_Diameter_Right / 2 + 0.5 * Hooping_Diameter_Right;
                }
                else
                {
                    return 2.5 * Hooping_Diameter_Right;
                }
            }
        }
        /// <summary>
        /// 右侧箍筋水平段到墙中心距离
        /// </summary>
        public double HoopingH_DistanceToCenter_Right
        {
            get
            {
                // Same formula as the left side. In the 2.5-hoop branch, 2Za 16 with hoop 8 gives
                // R 20 and (20 × 0.4142 + 8 + 4) / 1.4142 ≈ 14.34.
                return (HoopingH_TurnRadius_Right * (Math.Sqrt(2) - 1) + RebarV_2ZaL_Diameter_Right / 2 + Hooping_Diameter_Right / 2) / Math.Sqrt(2);
            }
        }


        #endregion Hole_Right

        #region Hole

        /// <summary>
        /// 洞口2方向
        /// </summary>
        public int Hose_Direction_Left
        {
            // Stored as an integer, and this setter applies no range check.
            get { return (int)GetValue(Hose_Direction_LeftProperty); }
            set { SetValue(Hose_Direction_LeftProperty, value); }
        }
        /// <summary>
        /// 洞口1方向
        /// </summary>
        public int Hose_Direction_Right
        {
            get { return (int)GetValue(Hose_Direction_RightProperty); }
            set { SetValue(Hose_Direction_RightProperty, value); }
        }
        /// <summary>
        /// 洞口中心定位
        /// </summary>
        public double Hole_Location_Left
        {
            // The left location is stored without checks, but Hole_Height_Left and
            // Hole_Height_diff are both computed from it and change with it.
            get { return (double)GetValue(Hole_Location_LeftProperty); }
            set { SetValue(Hole_Location_LeftProperty, value); }
        }
        /// <summary>
        /// 洞口定位
        /// </summary>
        public double Hole_Location_Right
        {
            get { return (double)GetValue(Hole_Location_RightProperty); }
            set
            {
                // Rejects a location that leaves no wall above the opening: wall height minus
                // location minus right hole height must stay above zero. With wall 2800 and hole
                // height 2100, 700 is refused (2800 − 700 − 2100 = 0) and 699 is stored.
                if (Height_Wall - value - Hole_Height_Right <= 0)
                {
                    BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("墙高不得低于洞口高度");
                    // On rejection only the message box is shown and no exception is raised, so
                    // reading the property back returns the previous location.
                    return;
                }
                SetValue(Hole_Location_RightProperty, value);
            }
        }

        /// <summary>
        /// 洞口宽度(中部)
        /// </summary>
        public double Hole_Width_Center
        {
            // Stored as given; this setter does not compare it with the left and right widths or
            // the wall width.
            get { return (double)GetValue(Hole_Width_CenterProperty); }
            set { SetValue(Hole_Width_CenterProperty, value); }
        }
        /// <summary>
        /// 洞口宽度(左)
        /// </summary>
        public double Hole_Width_Left
        {
            get { return (double)GetValue(Hole_Width_LeftProperty); }
            set { SetValue(Hole_Width_LeftProperty, value); }
        }
        /// <summary>
        /// 洞口宽度(右)
        /// </summary>
        public double Hole_Width_Right
        {
            get { return (double)GetValue(Hole_Width_RightProperty); }
            set { SetValue(Hole_Width_RightProperty, value); }
        }

        /// <summary>
        /// 洞口高度(右)
        /// </summary>
        public double Hole_Height_Right
        {
            get { return (double)GetValue(Hole_Height_RightProperty); }
            set
            {
                // Same limit as the location setter, seen from the height side: with wall 2800 and
                // right location 700, a height of 2100 is refused and 2099 is accepted.
                if (Height_Wall - Hole_Location_Right - value <= 0)
                {
                    BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("洞口高度不得超出墙高");
                    return;
                }
                SetValue(Hole_Height_RightProperty, value);
            }
        }
        /// <summary>
        /// 洞口高度(左)
        /// </summary>
        public double Hole_Height_Left
        {
            get
            {
                // The left height is never stored; it is the right height shifted by the
                // difference of the two locations. A right height of 2100 with right location 300
                // and left location 200 reads 2200.
                return Hole_Height_Right + (Hole_Location_Right - Hole_Location_Left);
            }
            set
            {
                // Setting works by difference against the current derived value: with the numbers
                // above, a new left height of 2300 gives dif 100.
                double dif = value - this.Hole_Height_Left;
                // The change lands on Hole_Height_Right and so passes through its wall-height
                // check. If that check refuses the value, the left height stays unchanged as well.
                this.Hole_Height_Right += dif;
            }
        }
        /// <summary>
        /// 洞口偏移量(左)
        /// </summary>
        public double Hole_X1
        {
            // Offset stored as given, with no check against the hole or wall width.
            get { return (double)GetValue(Hole_X1Property); }
            set { SetValue(Hole_X1Property, value); }
        }
        /// <summary>
        /// 洞口偏移量(右)
        /// </summary>
        public double Hole_X2
        {
            get { return (double)GetValue(Hole_X2Property); }
            set { SetValue(Hole_X2Property, value); }
        }

        /// <summary>
        /// 洞口高度差
        /// </summary>
        public double Hole_Height_diff
        {
            // Because the left height is the right height plus (right location − left location),
            // this equals the absolute difference of the two locations; 300 and 200 give 100
            // whatever the heights.
            get { return Math.Abs(Hole_Height_Left - Hole_Height_Right); }
        }

        #endregion Hole

        #region RebarH

        /// <summary>
        /// 1Za排钢筋直径
        /// </summary>
        public double RebarH_1Za_Diameter
        {
            get
            {
                // With no rows the diameter reads as 0 instead of failing.
                if (this.Rebar_Bottom_Rows.Count == 0) { return 0; }
                // The first bar of the first row stands for every row, which the setter keeps in
                // step; the first row must hold at least one bar.
                return Rebar_Bottom_Rows[0].Reber_Bottoms[0].Diameter;
            }
            set
            {
                // Every bar in every row is written within one WantToModify call, through SetValue
                // with both trailing flags false.
                WantToModify(() =>
                {
                    foreach (var row in Rebar_Bottom_Rows)
                    {
                        foreach (var rb in row.Reber_Bottoms)
                        {
                            rb.SetValue(rb.DiameterProperty, value, false, false);
                        }
                    }
                });
                // Called after WantToModify rather than inside it (unlike the 1Zb setter), so the
                // edge distance and row distances follow the new first-bar diameter.
                UpdateRebarBottom0ToEdge();
            }
        }

        /// <summary>
        /// 1Za[0]排钢筋距离 墙体边界距离是动态的
        /// </summary>
        public void UpdateRebarBottom0ToEdge()
        {
            // With no rows, both the edge distance and the per-row recomputation are skipped.
            if (this.Rebar_Bottom_Rows.Count == 0) { return; }
            // The first bar's center sits at the cover, plus the full 1G hoop diameter, plus half
            // the bar: cover 20, hoop 8 and bar 12 give 20 + 8 + 6 = 34.
            var distance = this.Protect_Thickness + HoopingV_1G_Diameter + Rebar_Bottom_Rows[0].Reber_Bottoms[0].Diameter / 2;
            this.SetValue(Rebar_Bottom_0ToEdgeProperty, distance, false, false);
            // Rows are reinitialized only after the new edge distance has been stored.
            foreach (var row in Rebar_Bottom_Rows)
            {
                InitRebar_Bottom_Distance(row);
            }
        }

        /// <summary>
        /// 1Zb排钢筋直径
        /// </summary>
        public double RebarH_1Zb_Diameter
        {
            get
            {
                // Same empty rule as 1Za: with no lumbar rows this reads 0; otherwise the first
                // bar of the first row gives the diameter.
                if (Rebar_Lumbar_Rows.Count == 0) { return 0; }
                return Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter;
            }
            set
            {
                // Writes the diameter to every lumbar bar. Here the edge update runs inside the
                // same WantToModify action.
                WantToModify(() =>
                {
                    foreach (var row in Rebar_Lumbar_Rows)
                    {
                        foreach (var rb in row.Reber_Lumbars)
                        {
                            rb.SetValue(rb.DiameterProperty, value, false, false);
                        }
                    }
                    UpdateRebarLumbar0ToEdge();
                });
            }
        }

        /// <summary>
        /// 1Zb[0]排钢筋距离 墙体边界距离是动态的
        /// </summary>
        public void UpdateRebarLumbar0ToEdge()
        {
            // With no lumbar rows, nothing is stored.
            if (Rebar_Lumbar_Rows.Count == 0) { return; }
            // Same formula as the bottom rows: cover 25, hoop 10 and a lumbar bar of 16 give 25 +
            // 10 + 8 = 43.
            var distance = this.Protect_Thickness + HoopingV_1G_Diameter + Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter / 2;
            // Only the edge distance is stored; unlike UpdateRebarBottom0ToEdge, the rows are not
            // reinitialized here.
            this.SetValue(Rebar_Lumbar_Distance_Row0ToEdgeProperty, distance, false, false);
        }

        #endregion RebarH

        #region HoopingV

        #region 箍筋1个

        /// <summary>
        /// 箍筋1G直径
        /// </summary>
        public double HoopingV_1G_Diameter
        {
            // This value enters both first-row edge distances at full size, and
            // HoopingV_1G_Distance_ToBottom at half size.
            get { return (double)GetValue(HoopingV_1G_DiameterProperty); }
            set { SetValue(HoopingV_1G_DiameterProperty, value); }
        }
        /// <summary>
        /// 箍筋1G间距
        /// </summary>
        public double HoopingV_1G_Space
        {
            get { return (double)GetValue(HoopingV_1G_SpaceProperty); }
            set { SetValue(HoopingV_1G_SpaceProperty, value); }
        }
        /// <summary>
        /// 箍筋1Gb2
        /// </summary>
        public double HoopingV_1G_b2
        {
            get { return (double)GetValue(HoopingV_1G_b2Property); }
            set { SetValue(HoopingV_1G_b2Property, value); }
        }
        /// <summary>
        /// 箍筋1Ga1
        /// </summary>
        public double HoopingV_1G_a1
        {
            get { return (double)GetValue(HoopingV_1G_a1Property); }
            set { SetValue(HoopingV_1G_a1Property, value); }
        }
        /// <summary>
        /// 箍筋1Ga2
        /// </summary>
        public double HoopingV_1G_a2
        {
            get { return (double)GetValue(HoopingV_1G_a2Property); }
            set { SetValue(HoopingV_1G_a2Property, value); }
        }
        /// <summary>
        /// 箍筋1G左侧是否可见
        /// </summary>
        public int HoopingV_1G_Left_IsVisible
        {
            get { return (int)GetValue(HoopingV_1G_Left_IsVisibleProperty); }
            set { SetValue(HoopingV_1G_Left_IsVisibleProperty, value); }
        }
        /// <summary>
        /// 箍筋1G右侧是否可见
        /// </summary>
        public int HoopingV_1G_Right_IsVisible
        {
            get { return (int)GetValue(HoopingV_1G_Right_IsVisibleProperty); }
            set { SetValue(HoopingV_1G_Right_IsVisibleProperty, value); }
        }
        /// <summary>
        /// 箍筋1G左侧个数
        /// </summary>
        public int HoopingV_1G_Left_Count
        {
            get { return (int)GetValue(HoopingV_1G_Left_CountProperty); }
            set { SetValue(HoopingV_1G_Left_CountProperty, value); }
        }
        /// <summary>
        /// 箍筋1G右侧个数
        /// </summary>
        public int HoopingV_1G_Right_Count
        {
            get { return (int)GetValue(HoopingV_1G_Right_CountProperty); }
            set { SetValue(HoopingV_1G_Right_CountProperty, value); }
        }
        /// <summary>
        /// 箍筋1G左侧边界距离
        /// </summary>
        public double HoopingV_1G_Left_Distance_ToEdge
        {
            get { return (double)GetValue(HoopingV_1G_Left_Distance_ToEdgeProperty); }
            set { SetValue(HoopingV_1G_Left_Distance_ToEdgeProperty, value); }
        }
        /// <summary>
        /// 箍筋1G右侧边界距离
        /// </summary>
        public double HoopingV_1G_Right_Distance_ToEdge
        {
            get { return (double)GetValue(HoopingV_1G_Right_Distance_ToEdgeProperty); }
            set { SetValue(HoopingV_1G_Right_Distance_ToEdgeProperty, value); }
        }
        /// <summary>
        /// 箍筋1G左侧间距
        /// </summary>
        public double HoopingV_1G_Left_Space
        {
            get { return (double)GetValue(HoopingV_1G_Left_SpaceProperty); }
            set { SetValue(HoopingV_1G_Left_SpaceProperty, value); }
        }
        /// <summary>
        /// 箍筋1G右侧间距
        /// </summary>
        public double HoopingV_1G_Right_Space
        {
            get { return (double)GetValue(HoopingV_1G_Right_SpaceProperty); }
            set { SetValue(HoopingV_1G_Right_SpaceProperty, value); }
        }
        /// <summary>
        /// 箍筋1G_距离底部
        /// </summary>
        public double HoopingV_1G_Distance_ToBottom
        {
            get
            {
                // Center of the 1G hoop above the bottom: the cover plus half the hoop diameter,
                // so 20 + 8 / 2 = 24.
                return Protect_Thickness + HoopingV_1G_Diameter / 2;
            }
        }



        #endregion 箍筋1个

        #region 拉结筋1L

        /// <summary>
        /// 拉结筋1L直径
        /// </summary>
        public double Lacing_1L_Diameter
        {
            // Stored as given; nothing in these properties derives from it.
            get { return (double)GetValue(Lacing_1L_DiameterProperty); }
            set { SetValue(Lacing_1L_DiameterProperty, value); }
        }
        /// <summary>
        /// 拉结筋1L弯钩长度
        /// </summary>
        public double Lacing_1L_HookLength
        {
            get { return (double)GetValue(Lacing_1L_HookLengthProperty); }
            set { SetValue(Lacing_1L_HookLengthProperty, value); }
        }

        #endregion 拉结筋1L


        #endregion HoopingV

        #region RebarV_3a1

        /// <summary>
        /// 2Z条筋水平x坐标列表(不包括3a1)(包括3a)(左)
        /// </summary>
        public List<double> RebarVs_X_Left
        {
            // Usable width is Width_Left minus the 2Zb offset from the left, the 2Za-to-2Zb gap,
            // the 2Za edge distance and the span of the 2Za group, (count − 1) × spacing. The list
            // is rebuilt on every read. Each X is the base offset (2Zb offset + 2Za-to-2Zb gap)
            // plus a position within that width.
            get
            {
                //洞口左侧可布置宽度
                double widthRebarLeft = Width_Left - RebarV_2ZaL_Distance_To2Zbl_Left
                    - RebarV_2ZbL_Distance_ToLeft_Left - RebarV_2ZaL_Distance_ToEdge_Left
                    - RebarV_2ZaL_Space_Left * (RebarV_2ZaL_Count_Left - 1);
                List<double> result = new List<double>();
                // The 3a edge position goes first, at the base offset itself, only when its flag
                // is exactly 1.
                if (RebarV_3a_Edge_IsVisible_Left == 1)
                {
                    result.Add(RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left);
                }
                // A width of up to one spacing, within the CommonExpand tolerance, takes no
                // further bars, so the list holds at most the 3a entry and may be empty.
                if (widthRebarLeft < RebarV_Space_Left ||
                    CommonExpand.IsAlmostEqualTo(widthRebarLeft, RebarV_Space_Left))
                {
                    //最多只能容纳1个，把边界处设置为0，剩下的去除
                    return result;
                }
                // A width of up to two spacings gets a single bar at its midpoint: width 350 with
                // spacing 200 adds base + 175.
                if (widthRebarLeft < RebarV_Space_Left * 2 ||
                    CommonExpand.IsAlmostEqualTo(widthRebarLeft, RebarV_Space_Left * 2))
                {
                    //最多布置两个，只在中间布置1个，把边界处设置为0，剩下的去除
                    result.Add(RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left + widthRebarLeft / 2);
                    return result;
                }
                // For wider spans, n full spacings fit after one spacing is reserved: width 700
                // with spacing 200 gives n = floor(500 / 200) = 2.
                double commonLumberRows = Math.Floor((widthRebarLeft - RebarV_Space_Left) / RebarV_Space_Left);
                // Remainder after n + 1 spacings, which always lies in [0, spacing): 700 − 3 × 200
                // = 100.
                double lHAfter = widthRebarLeft - (commonLumberRows + 1) * RebarV_Space_Left;
                // A non-zero remainder is merged with one spacing and split into two equal end
                // gaps, (100 + 200) / 2 = 150. The interior keeps full spacing, and each end gap
                // lies between half a spacing and one spacing.
                if (!CommonExpand.IsAlmostEqualTo(lHAfter, 0))//lH4距离不为0，说明存在多余计算空间
                {
                    //将lHA0进行均分，中间补足lHA0使其合起来大于等于默认RebarV_Space_Right
                    lHAfter = (lHAfter + RebarV_Space_Left) / 2;
                }
                // First bar at the left end gap, base + 150 in the example; skipped when the width
                // divides exactly.
                if (!CommonExpand.IsAlmostEqualTo(lHAfter, 0))
                {
                    result.Add(RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left + lHAfter);
                }
                // Interior bars at full spacing from the first. n is a double, so i runs 1 … n −
                // 1; here only i = 1, giving base + 350.
                for (int i = 1; i < commonLumberRows; i++)
                {
                    result.Add(RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left + lHAfter + i * RebarV_Space_Left);
                }
                if (!CommonExpand.IsAlmostEqualTo(lHAfter, 0))
                {
                    // The last bar mirrors the first from the far end of the width: base + 700 −
                    // 150 = base + 550. That gives positions 150, 350, 550, with gaps 150, 200,
                    // 200, 150.
                    result.Add(RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left + widthRebarLeft - lHAfter);
                }
                else
                {
                    // Exact fit: width 600 with spacing 200 gives n = 2 and remainder 0. The loop
                    // adds base + 200 and this line adds base + 400, so neither end of the width
                    // gets a bar.
                    result.Add(RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left + lHAfter + commonLumberRows * RebarV_Space_Left);
                }
                return result;
            }
        }

        /// <summary>
        /// 2Z条筋水平x坐标列表(不包括3a1)(包括3a)(右)
        /// </summary>
        public List<double> RebarVs_X_Right
        {
            // Same layout as the left side, on Width_Right with right-side inputs. Every X is
            // Width_Wall minus the offset, so positions count inward from the right end. The list
            // is reversed before return so X ascends, and the 3a entry, when shown, ends up last.
            get
            {
                //洞口右侧可布置宽度
                double widthRebarRight = Width_Right - RebarV_2ZaL_Distance_To2Zbl_Right
                    - RebarV_2ZbL_Distance_ToLeft_Right - RebarV_2ZaL_Distance_ToEdge_Right
                    - RebarV_2ZaL_Space_Right * (RebarV_2ZaL_Count_Right - 1);

                List<double> result = new List<double>();
                if (RebarV_3a_Edge_IsVisible_Right == 1)
                {
                    // The 3a edge position is Width_Wall minus the base offset, the largest X in
                    // the list.
                    result.Add(Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right - RebarV_2ZaL_Distance_To2Zbl_Right);
                }
                // Returns without reversing; the list holds at most the 3a entry here, so order
                // does not matter.
                if (widthRebarRight < RebarV_Space_Right ||
                    CommonExpand.IsAlmostEqualTo(widthRebarRight, RebarV_Space_Right))
                {
                    //最多只能容纳1个，把边界处设置为0，剩下的去除
                    return result;
                }
                // Middle case: one bar at the mirrored midpoint. With wall 3000, base 100 and
                // width 350 it adds 2725 after 2900, and the reverse puts 2725 first.
                if (widthRebarRight < RebarV_Space_Right * 2 ||
                    CommonExpand.IsAlmostEqualTo(widthRebarRight, RebarV_Space_Right * 2))
                {
                    //最多布置两个，只在中间布置1个，把边界处设置为0，剩下的去除
                    result.Add(Width_Wall - (RebarV_2ZbL_Distance_ToLeft_Right + RebarV_2ZaL_Distance_To2Zbl_Right + widthRebarRight / 2));
                    result.Reverse();
                    return result;
                }
                // Same n and remainder rules as the left side, measured from the right.
                double commonLumberRows = Math.Floor((widthRebarRight - RebarV_Space_Right) / RebarV_Space_Right);
                double lHAfter = widthRebarRight - (commonLumberRows + 1) * RebarV_Space_Right;
                if (!CommonExpand.IsAlmostEqualTo(lHAfter, 0))
                {
                    //将lH5进行均分，中间补足lH5使其合起来大于等于默认RebarV_Space_Right
                    lHAfter = (lHAfter + RebarV_Space_Right) / 2;
                }
                if (!CommonExpand.IsAlmostEqualTo(lHAfter, 0))
                {
                    result.Add(Width_Wall - (RebarV_2ZbL_Distance_ToLeft_Right + RebarV_2ZaL_Distance_To2Zbl_Right + lHAfter));
                }
                for (int i = 1; i < commonLumberRows; i++)
                {

                    // Each interior X lies one spacing further left than the previous one.
                    result.Add(Width_Wall - (RebarV_2ZbL_Distance_ToLeft_Right + RebarV_2ZaL_Distance_To2Zbl_Right + lHAfter + i * RebarV_Space_Right));
                }

                if (!CommonExpand.IsAlmostEqualTo(lHAfter, 0))
                {
                    result.Add(Width_Wall - (RebarV_2ZbL_Distance_ToLeft_Right + RebarV_2ZaL_Distance_To2Zbl_Right + widthRebarRight - lHAfter));
                }
                else
                {
                    // Exact-fit end position, mirrored from Width_Wall like the others.
                    result.Add(Width_Wall - (RebarV_2ZbL_Distance_ToLeft_Right + RebarV_2ZaL_Distance_To2Zbl_Right + lHAfter + commonLumberRows * RebarV_Space_Right));
                }
                // Wall 3000, base 100, width 700 and spacing 200 with 3a shown build 2900, 2750,
                // 2550, 2350, which are returned as 2350, 2550, 2750, 2900.
                result.Reverse();
                return result;
            }
        }

        #endregion RebarV_3a1

        #region 笼子

        #region 笼左

        /// <summary>
        /// 保护层厚度(左侧)
        /// </summary>
        public double Protect_Thickness_Left
        {
            // Left cover; together with the left hoop diameter it starts every left 3a and 3b
            // depth.
            get { return (double)GetValue(Protect_Thickness_LeftProperty); }
            set { SetValue(Protect_Thickness_LeftProperty, value); }
        }
        /// <summary>
        /// 保护层厚度(右侧)
        /// </summary>
        public double Protect_Thickness_Right
        {
            get { return (double)GetValue(Protect_Thickness_RightProperty); }
            set { SetValue(Protect_Thickness_RightProperty, value); }
        }
        /// <summary>
        /// 箍筋类型(左侧)
        /// </summary>
        public int Hooping_Type_Left
        {
            // Integer type code, stored without checks.
            get { return (int)GetValue(Hooping_Type_LeftProperty); }
            set { SetValue(Hooping_Type_LeftProperty, value); }
        }
        /// <summary>
        /// 箍筋类型(右侧)
        /// </summary>
        public int Hooping_Type_Right
        {
            get { return (int)GetValue(Hooping_Type_RightProperty); }
            set { SetValue(Hooping_Type_RightProperty, value); }
        }

        /// <summary>
        /// 竖向钢筋3a直径(左侧)
        /// </summary>
        public double RebarV_3a_Diameter_Left
        {
            // Half of this diameter enters the 3a depth, and the full value enters the comparison
            // that picks the depth branch for both 3a and 3b.
            get { return (double)GetValue(RebarV_3a_Diameter_LeftProperty); }
            set { SetValue(RebarV_3a_Diameter_LeftProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a直径(右侧)
        /// </summary>
        public double RebarV_3a_Diameter_Right
        {
            get { return (double)GetValue(RebarV_3a_Diameter_RightProperty); }
            set { SetValue(RebarV_3a_Diameter_RightProperty, value); }
        }
        /// <summary>
        /// 3a是否在边缘显示(左侧)
        /// </summary>
        public int RebarV_3a_Edge_IsVisible_Left
        {
            // Only the value 1 makes RebarVs_X_Left include the 3a edge position.
            get { return (int)GetValue(RebarV_3a_Edge_IsVisible_LeftProperty); }
            set { SetValue(RebarV_3a_Edge_IsVisible_LeftProperty, value); }
        }
        /// <summary>
        /// 3a是否在边缘显示(右侧)
        /// </summary>
        public int RebarV_3a_Edge_IsVisible_Right
        {
            get { return (int)GetValue(RebarV_3a_Edge_IsVisible_RightProperty); }
            set { SetValue(RebarV_3a_Edge_IsVisible_RightProperty, value); }
        }

        /// <summary>
        /// 竖向钢筋3a顶部长度(左侧)
        /// </summary>
        public double RebarV_3a_LengthTop_Left
        {
            get { return (double)GetValue(RebarV_3a_LengthTop_LeftProperty); }
            set { SetValue(RebarV_3a_LengthTop_LeftProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a顶部长度(右侧)
        /// </summary>
        public double RebarV_3a_LengthTop_Right
        {
            get { return (double)GetValue(RebarV_3a_LengthTop_RightProperty); }
            set { SetValue(RebarV_3a_LengthTop_RightProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a底部长度(左侧)
        /// </summary>
        public double RebarV_3a_LengthBottom_Left
        {
            get { return (double)GetValue(RebarV_3a_LengthBottom_LeftProperty); }
            set { SetValue(RebarV_3a_LengthBottom_LeftProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a底部长度(右侧)
        /// </summary>
        public double RebarV_3a_LengthBottom_Right
        {
            get { return (double)GetValue(RebarV_3a_LengthBottom_RightProperty); }
            set { SetValue(RebarV_3a_LengthBottom_RightProperty, value); }
        }

        /// <summary>
        /// 竖向钢筋3a类型顶部(左侧)
        /// </summary>
        public int RebarV_3a_OutTypeTop_Left
        {
            get { return (int)GetValue(RebarV_3a_OutTypeTop_LeftProperty); }
            set { SetValue(RebarV_3a_OutTypeTop_LeftProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a类型顶部(右侧)
        /// </summary>
        public int RebarV_3a_OutTypeTop_Right
        {
            get { return (int)GetValue(RebarV_3a_OutTypeTop_RightProperty); }
            set { SetValue(RebarV_3a_OutTypeTop_RightProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a类型底部(左侧)
        /// </summary>
        public int RebarV_3a_OutTypeBottom_eft
        {
            // Used as spelled; it reads and writes RebarV_3a_OutTypeBottom_LeftProperty.
            get { return (int)GetValue(RebarV_3a_OutTypeBottom_LeftProperty); }
            set { SetValue(RebarV_3a_OutTypeBottom_LeftProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a类型底部(右侧)
        /// </summary>
        public int RebarV_3a_OutTypeBottom_Right
        {
            get { return (int)GetValue(RebarV_3a_OutTypeBottom_RightProperty); }
            set { SetValue(RebarV_3a_OutTypeBottom_RightProperty, value); }
        }

        /// <summary>
        /// 竖向钢筋3a弯钩长度顶部(左侧)
        /// </summary>
        public double RebarV_3a_HookLengthTop_Left
        {
            get { return (double)GetValue(RebarV_3a_HookLengthTop_LeftProperty); }
            set { SetValue(RebarV_3a_HookLengthTop_LeftProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a弯钩长度顶部(右侧)
        /// </summary>
        public double RebarV_3a_HookLengthTop_Right
        {
            get { return (double)GetValue(RebarV_3a_HookLengthTop_RightProperty); }
            set { SetValue(RebarV_3a_HookLengthTop_RightProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a弯钩长度底部(左侧)
        /// </summary>
        public double RebarV_3a_HookLengthBottom_Left
        {
            get { return (double)GetValue(RebarV_3a_HookLengthBottom_LeftProperty); }
            set { SetValue(RebarV_3a_HookLengthBottom_LeftProperty, value); }
        }
        /// <summary>
        /// 竖向钢筋3a弯钩长度底部(右侧)
        /// </summary>
        public double RebarV_3a_HookLengthBottom_Right
        {
            get { return (double)GetValue(RebarV_3a_HookLengthBottom_RightProperty); }
            set { SetValue(RebarV_3a_HookLengthBottom_RightProperty, value); }
        }

        /// <summary>
        /// 3a筋Y方向到边缘的距离
        /// </summary>
        public double RebarV_3a_Distance_ToEdgeY
        {
            get
            {
                // Each read rebuilds RebarVs_X_Left. With fewer than two positions, the bar sits
                // at cover + hoop + half the left sleeve outside diameter, the same depth the 3b
                // property returns in that case.
                if (RebarVs_X_Left.Count < 2)
                {
                    return Protect_Thickness_Left + Hooping_Diameter_Left + Sleeve_OutSideDiameter_Left1 / 2;
                }
                // If a 3b bar plus a hoop exceeds half of (sleeve outside diameter − 3a diameter),
                // the stacked depth applies; otherwise the sleeve governs. Cover 20, hoop 8,
                // sleeve 44, 3a 20 and 3b 12 give 12 + 8 = 20 > 12, so the stacked branch applies.
                if (RebarV_3b_Diameter_Left + Hooping_Diameter_Left > (Sleeve_OutSideDiameter_Left1 - RebarV_3a_Diameter_Left) / 2)
                {
                    // Stacked depth: cover, hoop, 3b, a second hoop, then half 3a, which is 20 + 8
                    // + 12 + 8 + 10 = 58 with those numbers.
                    return Protect_Thickness_Left + Hooping_Diameter_Left + RebarV_3b_Diameter_Left + Hooping_Diameter_Left + RebarV_3a_Diameter_Left / 2;
                }
                // Sleeve-governed depth: with hoop 6 and 3b 6 (6 + 6 = 12 is not greater than 12),
                // sleeve 44 and cover 20 give 20 + 6 + 22 = 48.
                return Protect_Thickness_Left + Hooping_Diameter_Left + Sleeve_OutSideDiameter_Left1 / 2;
            }
        }

        /// <summary>
        /// 3a筋Y方向到边缘的距离(右侧)
        /// </summary>
        public double RebarV_R3a_Distance_ToEdgeY
        {
            get
            {
                // Right-side copy of the left rule, using RebarVs_X_Right, the right diameters,
                // the right cover and Sleeve_OutSideDiameter_Right1.
                if (RebarVs_X_Right.Count < 2)
                {
                    return Protect_Thickness_Right + Hooping_Diameter_Right + Sleeve_OutSideDiameter_Right1 / 2;
                }
                if (RebarV_3b_Diameter_Right + Hooping_Diameter_Right > (Sleeve_OutSideDiameter_Right1 - RebarV_3a_Diameter_Right) / 2)
                {
                    return Protect_Thickness_Right + Hooping_Diameter_Right + RebarV_3b_Diameter_Right + Hooping_Diameter_Right + RebarV_3a_Diameter_Right / 2;
                }
                return Protect_Thickness_Right + Hooping_Diameter_Right + Sleeve_OutSideDiameter_Right1 / 2;
            }
        }

        /// <summary>
        /// 3b筋直径(左侧)
        /// </summary>
        public double RebarV_3b_Diameter_Left
        {
            get { return (double)GetValue(RebarV_3b_Diameter_LeftProperty); }
            set { SetValue(RebarV_3b_Diameter_LeftProperty, value); }
        }
        /// <summary>
        /// 3b筋直径(右侧)
        /// </summary>
        public double RebarV_3b_Diameter_Right
        {
            get { return (double)GetValue(RebarV_3b_Diameter_RightProperty); }
            set { SetValue(RebarV_3b_Diameter_RightProperty, value); }
        }
        /// <summary>
        /// 3b筋高度(左侧)
        /// </summary>
        public double RebarV_3b_Height_Left
        {
            get
            {
                // The same offset is removed at top and bottom: wall 2800 with offset 50 gives
                // 2700.
                return Height_Wall - 2 * RebarV_Distance_ToBottom_Left;
            }
        }
        /// <summary>
        /// 3b筋高度(右侧)
        /// </summary>
        public double RebarV_3b_Height_Right
        {
            get
            {
                // Right-side version: wall 2800 with offset 60 gives 2680.
                return Height_Wall - 2 * RebarV_Distance_ToBottom_Right;
            }
        }
        /// <summary>
        /// 3b筋Y方向到边缘的距离
        /// </summary>
        public double RebarV_3b_Distance_ToEdgeY
        {
            get
            {
                // With fewer than two positions, 3b takes exactly the 3a depth.
                if (RebarVs_X_Left.Count < 2)
                {
                    return Protect_Thickness_Left + Hooping_Diameter_Left + Sleeve_OutSideDiameter_Left1 / 2;
                }
                // Same test with the same inputs as the 3a depth, so the two properties pick
                // matching branches.
                if (RebarV_3b_Diameter_Left + Hooping_Diameter_Left > (Sleeve_OutSideDiameter_Left1 - RebarV_3a_Diameter_Left) / 2)
                {
                    // With the earlier numbers this gives 20 + 8 + 6 = 34, which is 24 less than
                    // the 3a depth of 58: half 3b + hoop + half 3a.
                    return Protect_Thickness_Left + Hooping_Diameter_Left + RebarV_3b_Diameter_Left / 2;
                }
                // Subtracts the same 3a/2 + hoop + 3b/2 from the sleeve-governed 3a depth, so the
                // gap between 3a and 3b centers matches the stacked branch: 48 − (10 + 6 + 3) =
                // 29.
                return Protect_Thickness_Left + Hooping_Diameter_Left + Sleeve_OutSideDiameter_Left1 / 2 - RebarV_3a_Diameter_Left / 2 - Hooping_Diameter_Left - RebarV_3b_Diameter_Left / 2;
            }
        }

        /// <summary>
        /// 3b筋Y方向到边缘的距离(右侧)
        /// </summary>
        public double RebarV_R3b_Distance_ToEdgeY
        {
            get
            {
                // Right-side copy of the 3b rule, using RebarVs_X_Right and the right-side inputs.
                if (RebarVs_X_Right.Count < 2)
                {
                    return Protect_Thickness_Right + Hooping_Diameter_Right + Sleeve_OutSideDiameter_Right1 / 2;
                }
                if (RebarV_3b_Diameter_Right + Hooping_Diameter_Right > (Sleeve_OutSideDiameter_Right1 - RebarV_3a_Diameter_Right) / 2)
                {
                    return Protect_Thickness_Right + Hooping_Diameter_Right + RebarV_3b_Diameter_Right / 2;
                }
                return Protect_Thickness_Right + Hooping_Diameter_Right + Sleeve_OutSideDiameter_Right1 / 2 - RebarV_3a_Diameter_Right / 2 - Hooping_Diameter_Right - RebarV_3b_Diameter_Right / 2;
            }
        }


        /// <summary>
        /// 2Za数量(左侧)
        /// </summary>
        public int RebarV_2ZaL_Count_Left
        {
            // RebarVs_X_Left takes (count − 1) × spacing off the usable width, so a count of 1
            // removes nothing and a count of 0 adds one spacing back.
            get { return (int)GetValue(RebarV_2ZaL_Count_LeftProperty); }
            set { SetValue(RebarV_2ZaL_Count_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za数量(右侧)
        /// </summary>
        public int RebarV_2ZaL_Count_Right
        {
            get { return (int)GetValue(RebarV_2ZaL_Count_RightProperty); }
            set { SetValue(RebarV_2ZaL_Count_RightProperty, value); }
        }

        /// <summary>
        /// 2Za直径(左侧)
        /// </summary>
        public double RebarV_2ZaL_Diameter_Left
        {
            // Compared against four left hoop diameters to choose the bend-radius branch, and half
            // of it enters the distance to the wall center.
            get { return (double)GetValue(RebarV_2ZaL_Diameter_LeftProperty); }
            set { SetValue(RebarV_2ZaL_Diameter_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za直径(右侧)
        /// </summary>
        public double RebarV_2ZaL_Diameter_Right
        {
            get { return (double)GetValue(RebarV_2ZaL_Diameter_RightProperty); }
            set { SetValue(RebarV_2ZaL_Diameter_RightProperty, value); }
        }
        /// <summary>
        /// 2Za间距(左侧)
        /// </summary>
        public double RebarV_2ZaL_Space_Left
        {
            // Multiplied by (count − 1) to give the span of the 2Za group taken off the usable
            // width.
            get { return (double)GetValue(RebarV_2ZaL_Space_LeftProperty); }
            set { SetValue(RebarV_2ZaL_Space_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za间距(右侧)
        /// </summary>
        public double RebarV_2ZaL_Space_Right
        {
            get { return (double)GetValue(RebarV_2ZaL_Space_RightProperty); }
            set { SetValue(RebarV_2ZaL_Space_RightProperty, value); }
        }
        /// <summary>
        /// 2Za边距(左侧)
        /// </summary>
        public double RebarV_2ZaL_Distance_ToEdge_Left
        {
            get { return (double)GetValue(RebarV_2ZaL_Distance_ToEdge_LeftProperty); }
            set { SetValue(RebarV_2ZaL_Distance_ToEdge_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za边距(右侧)
        /// </summary>
        public double RebarV_2ZaL_Distance_ToEdge_Right
        {
            get { return (double)GetValue(RebarV_2ZaL_Distance_ToEdge_RightProperty); }
            set { SetValue(RebarV_2ZaL_Distance_ToEdge_RightProperty, value); }
        }
        /// <summary>
        /// 2Za_b16a2(左侧)
        /// </summary>
        public double RebarV_2ZaL_Distance_To2Zbl_Left
        {
            // Part of the base offset added to every left X position, and also subtracted from the
            // usable width.
            get { return (double)GetValue(RebarV_2ZaL_Distance_To2Zbl_LeftProperty); }
            set { SetValue(RebarV_2ZaL_Distance_To2Zbl_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za_b16a2(右侧)
        /// </summary>
        public double RebarV_2ZaL_Distance_To2Zbl_Right
        {
            get { return (double)GetValue(RebarV_2ZaL_Distance_To2Zbl_RightProperty); }
            set { SetValue(RebarV_2ZaL_Distance_To2Zbl_RightProperty, value); }
        }
        /// <summary>
        /// 2Za_c_顶部长度(左侧)
        /// </summary>
        public double RebarV_2ZaL_LengthTop_Left
        {
            get { return (double)GetValue(RebarV_2ZaL_LengthTop_LeftProperty); }
            set { SetValue(RebarV_2ZaL_LengthTop_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za_c_顶部长度(右侧)
        /// </summary>
        public double RebarV_2ZaL_LengthTop_Right
        {
            get { return (double)GetValue(RebarV_2ZaL_LengthTop_RightProperty); }
            set { SetValue(RebarV_2ZaL_LengthTop_RightProperty, value); }
        }
        /// <summary>
        /// 2Za_c_底部长度(左侧)
        /// </summary>
        public double RebarV_2ZaL_LengthBottom_Left
        {
            get { return (double)GetValue(RebarV_2ZaL_LengthBottom_LeftProperty); }
            set { SetValue(RebarV_2ZaL_LengthBottom_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za_c_底部长度(右侧)
        /// </summary>
        public double RebarV_2ZaL_LengthBottom_Right
        {
            get { return (double)GetValue(RebarV_2ZaL_LengthBottom_RightProperty); }
            set { SetValue(RebarV_2ZaL_LengthBottom_RightProperty, value); }
        }

        /// <summary>
        /// 2Za类型_顶部(左侧)
        /// </summary>
        public int RebarV_2ZaL_OutTypeTop_Left
        {
            // Integer type code, stored as given.
            get { return (int)GetValue(RebarV_2ZaL_OutTypeTop_LeftProperty); }
            set { SetValue(RebarV_2ZaL_OutTypeTop_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za类型_顶部(右侧)
        /// </summary>
        public int RebarV_2ZaL_OutTypeTop_Right
        {
            get { return (int)GetValue(RebarV_2ZaL_OutTypeTop_RightProperty); }
            set { SetValue(RebarV_2ZaL_OutTypeTop_RightProperty, value); }
        }
        /// <summary>
        /// 2Za类型_底部(左侧)
        /// </summary>
        public int RebarV_2ZaL_OutTypeBottom_Left
        {
            get { return (int)GetValue(RebarV_2ZaL_OutTypeBottom_LeftProperty); }
            set { SetValue(RebarV_2ZaL_OutTypeBottom_LeftProperty, value); }
        }
        /// <summary>
        /// 2Za类型_底部(右侧)
        /// </summary>
        public int RebarV_2ZaL_OutTypeBottom_Right
        {
            get { return (int)GetValue(RebarV_2ZaL_OutTypeBottom_RightProperty); }
            set { SetValue(RebarV_2ZaL_OutTypeBottom_RightProperty, value); }
        }

        /// <summary>
        /// 2Za穿孔弯钩长度(左侧)
        /// </summary>
        public double RebarV_2ZaL_HookLengthTop_Left
        {
            // Hook length, stored as given with no derived use in these properties.
            get { return (double)GetValue(RebarV_2ZaL_HookLengthTop_LeftProperty); }
            set { SetValue(RebarV_2ZaL_HookLengthTop_LeftProperty, value); }
        }

        #endregion 笼左

        #endregion 笼子


    }
}
