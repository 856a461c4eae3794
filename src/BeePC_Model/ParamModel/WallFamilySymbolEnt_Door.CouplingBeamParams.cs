/*
 * Holds the rebar parameters of a door wall's edge, centre and sleeve areas as properties of this
 * partial class. Most properties only read and write a registered property key through GetValue
 * and SetValue, so every value lives in that shared store. The computed getters read from the
 * store each time they are called, so they always reflect the current values: bend radii, offsets
 * to the bend centre, bar heights, edge offsets and the left vertical-bar layout. Some setters
 * also write dependent values inside one WantToModify call, such as hook lengths that follow a
 * diameter, or the Last and Top types that follow a main type.
 */
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 墙体的族Model
    /// </summary>
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region 钢套管中心位置的箍筋，按照墙体形式

        /// <summary>
        /// 左侧横向中心的与水平面形成45°角的箍筋弯曲到箍筋的圆心距离
        /// </summary>
        public double HoopingH_DistanceToCenter_Left
        {
            // Works from the left bend radius and adds half the left centre-bar diameter and half
            // the left hoop diameter, then divides by √2. The right-side twin below does the same
            // with the right-side values.
            get
            {
                // R·(√2−1) is the gap between a radius-R arc and the corner of its 45° bend.
                // Adding the two half-diameters and dividing by √2 projects the sum onto one axis.
                // For example, R = 20, bar 20 and hoop 8 give (8.284 + 10 + 4) / 1.414 ≈ 15.76.
                return (HoopingH_TurnRadius_Left * (Math.Sqrt(2d) - 1d) + RebarV_2ZaL_Diameter / 2d + Hooping_Diameter_Left / 2d) / Math.Sqrt(2d);
            }
        }

        /// <summary>
        /// 右侧竖向中心筋距离墙体底面距离
        /// </summary>
        public double RebarV_Distance_ToBottom_Right { get { return (double)GetValue(RebarV_Distance_ToBottom_RightProperty); } set { SetValue(RebarV_Distance_ToBottom_RightProperty, value); } }
        /// <summary>
        /// 右侧竖向中心筋距离
        /// </summary>
        public double RebarV_Distance_Right { get { return (double)GetValue(RebarV_Distance_RightProperty); } set { SetValue(RebarV_Distance_RightProperty, value); } }
        /// <summary>
        /// 右侧支箍直径
        /// </summary>
        public double Hooping_Diameter_Right { get { return (double)GetValue(Hooping_Diameter_RightProperty); } set { SetValue(Hooping_Diameter_RightProperty, value); } }
        /// <summary>
        /// 右侧横向中心筋的与水平面形成45°角的支箍的曲率半径
        /// = (右侧竖向中心筋直径<4*箍筋直径) ? (2.5*箍筋直径) ：(右侧竖向中心筋直径/2+0.5*箍筋直径)
        /// </summary>
        public double HoopingH_TurnRadius_Right
        {
            // Picks the bend radius from the right centre-bar diameter compared with four times
            // the right hoop diameter. A thin bar gets a fixed radius that depends only on the
            // hoop. A thick bar gets a radius that wraps around the bar.
            get
            {

                // The test is strict, so a bar exactly four hoop diameters wide goes to the else
                // branch. For example, bar 32 and hoop 8 give 16 + 4 = 20, the same value as 2.5 ×
                // 8, so the two branches meet at that point.
                if (RebarV_R2ZaL_Diameter < 4 * Hooping_Diameter_Right)
                {
                    // Bar 20, hoop 8: 20 < 32, so the radius is 2.5 × 8 = 20.
                    return 2.5d * this.Hooping_Diameter_Right;
                }
                    
                else
                {
                    // Bar 40, hoop 8: 40 ≥ 32, so the radius is 40 / 2 + 0.5 × 8 = 24.
                    return this.RebarV_R2ZaL_Diameter / 2d + 0.5d * this.Hooping_Diameter_Right;
                }
                    
            }
        }
        /// <summary>
        /// 右侧横向中心的与水平面形成45°角的箍筋弯曲到箍筋的圆心距离
        /// </summary>
        public double HoopingH_DistanceToCenter_Right
        {
            // Depends on HoopingH_TurnRadius_Right, so changing either the right centre-bar
            // diameter or the right hoop diameter moves this value through both terms.
            get
            {
                // With R = 20, bar 20 and hoop 8: 20 × 0.4142 ≈ 8.28, plus 10, plus 4, gives
                // 22.28. Dividing by √2 gives about 15.76.
                return (HoopingH_TurnRadius_Right * (Math.Sqrt(2d) - 1d) + RebarV_R2ZaL_Diameter / 2d + Hooping_Diameter_Right / 2d) / Math.Sqrt(2d);
            }
        }

        /// <summary>
        /// 左边水肌子方向(0:右开，1：左开)
        /// </summary>
        public Int32 Hose_Direction_Left { get { return (Int32)GetValue(Hose_Direction_LeftProperty); } set { SetValue(Hose_Direction_LeftProperty, value); } }
        /// <summary>
        /// 右边水肌子方向(0:右开，1：左开)
        /// </summary>
        public Int32 Hose_Direction_Right { get { return (Int32)GetValue(Hose_Direction_RightProperty); } set { SetValue(Hose_Direction_RightProperty, value); } }
        #endregion

        #region 墙体边缘横筋，Model

        /// <summary>
        /// 墙体边缘横筋1▽-直径
        /// </summary>
        public double RebarH_1Za_Diameter
        {
            // Reads only the stored diameter. The dependent values below are written by the setter
            // and are not recomputed on read.
            get { return (double)GetValue(RebarH_1Za_DiameterProperty); }
            // Setting the diameter also resets both hook lengths and the distance to the edge. Any
            // value set on those before this call is overwritten.
            set
            {
                // All four writes happen inside one WantToModify call, so the diameter and the
                // values derived from it are applied together.
                WantToModify(() =>
                {
                    // This must stay the first write. The edge-distance line below reads
                    // RebarH_1Za_Diameter back from the store, not from value.
                    SetValue(RebarH_1Za_DiameterProperty, value, false, false);
                    // Each hook length is twelve bar diameters. A 10 diameter gives 120 on the
                    // left.
                    SetValue(RebarH_1Za_HookLength_LeftProperty, value * 12d, false, false);
                    // The right hook uses the same twelve-diameter rule as the left, so the two
                    // sides start out equal after every diameter change.
                    SetValue(RebarH_1Za_HookLength_RightProperty, value * 12d, false, false);
                    // Cover, plus the full vertical hoop diameter, plus half this bar gives its
                    // centre line. For example, cover 20, hoop 8 and bar 10 give 20 + 8 + 5 = 33.
                    // Changing HoopingV_1G_Diameter later does not update this value; only a new
                    // diameter set here does.
                    SetValue(RebarH_1Za_Distance_ToEdgeProperty, Thickness_Maskant + HoopingV_1G_Diameter + RebarH_1Za_Diameter / 2d, false, false);

                });
            }
        }

        /// <summary>
        /// 墙体边缘横筋1▽-道数
        /// </summary>
        public int RebarH_1Za_Count { get { return (int)GetValue(RebarH_1Za_CountProperty); } set { SetValue(RebarH_1Za_CountProperty, value); } }
        /// <summary>
        /// 墙体边缘横筋1▽-距离边支箍距离
        /// </summary>
        public double RebarH_1Za_Distance_ToEdge { get { return (double)GetValue(RebarH_1Za_Distance_ToEdgeProperty); } set { SetValue(RebarH_1Za_Distance_ToEdgeProperty, value); } }
        /// <summary>
        /// 墙体边缘横筋1▽-距离最上部距离
        /// </summary>
        public double RebarH_1Za_Distance_ToBottom { get { return (double)GetValue(RebarH_1Za_Distance_ToBottomProperty); } set { SetValue(RebarH_1Za_Distance_ToBottomProperty, value); } }

        /// <summary>
        /// 【左】墙体边缘横筋1▽-上弯b2
        /// </summary>
        public double RebarH_1Za_b2_Left { get { return (double)GetValue(RebarH_1Za_b2_LeftProperty); } set { SetValue(RebarH_1Za_b2_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体边缘横筋1▽-上弯b2
        /// </summary>
        public double RebarH_1Za_b2_Right { get { return (double)GetValue(RebarH_1Za_b2_RightProperty); } set { SetValue(RebarH_1Za_b2_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体边缘横筋1▽-类型
        /// </summary>
        public int RebarH_1Za_Type_Left { get { return (int)GetValue(RebarH_1Za_Type_LeftProperty); } set { SetValue(RebarH_1Za_Type_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体边缘横筋1▽-类型
        /// </summary>
        public int RebarH_1Za_Type_Right { get { return (int)GetValue(RebarH_1Za_Type_RightProperty); } set { SetValue(RebarH_1Za_Type_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体边缘横筋1▽-上弯长度
        /// </summary>
        public double RebarH_1Za_HookLength_Left { get { return (double)GetValue(RebarH_1Za_HookLength_LeftProperty); } set { SetValue(RebarH_1Za_HookLength_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体边缘横筋1▽-上弯长度
        /// </summary>
        public double RebarH_1Za_HookLength_Right { get { return (double)GetValue(RebarH_1Za_HookLength_RightProperty); } set { SetValue(RebarH_1Za_HookLength_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体边缘横筋1▽-类型（大写）
        /// </summary>
        public string RebarH_1Za_OutType_Left
        {
            // Turns the stored integer type into its label by using it as an index into
            // RebarH_OutTypes. The int and string views therefore depend on the order of that
            // list.
            get
            {
                // The index comes straight from RebarH_1Za_Type_Left with no range check, so it
                // must be a valid position in RebarH_OutTypes.
                return RebarH_OutTypes[RebarH_1Za_Type_Left];
            }
            // Stores the position of the label in RebarH_OutTypes. It goes through the int
            // property's setter, not through a WantToModify block.
            set { RebarH_1Za_Type_Left = RebarH_OutTypes.IndexOf(value); }
        }
        /// <summary>
        /// 【右】墙体边缘横筋1▽-类型（大写）
        /// </summary>
        public string RebarH_1Za_OutType_Right
        {
            // Mirrors the left label property for the right-side type.
            get
            {
                // Reads the right type as an index into the same RebarH_OutTypes list that the
                // left side uses.
                return RebarH_OutTypes[RebarH_1Za_Type_Right];
            }
            // The right label is turned back into a list position and stored as
            // RebarH_1Za_Type_Right.
            set { RebarH_1Za_Type_Right = RebarH_OutTypes.IndexOf(value); }
        }

        /// <summary>
        /// 墙体-里部边缘横筋2▽-直径
        /// </summary>
        public double RebarH_1Zb_Diameter
        {
            // Reads only the stored diameter. The six hook lengths are separate stored values that
            // the setter refreshes.
            get { return (double)GetValue(RebarH_1Zb_DiameterProperty); }
            // Setting this diameter rewrites the normal, Last and Top hook lengths on both sides.
            set
            {
                // All seven writes share one WantToModify call.
                WantToModify(() =>
                {
                    // The diameter uses the two-argument SetValue overload, while the derived hook
                    // lengths below pass the extra false, false arguments.
                    SetValue(RebarH_1Zb_DiameterProperty, value);
                    // Twelve diameters again: a 12 diameter gives a 144 hook length for the normal
                    // left bar.
                    SetValue(RebarH_1Zb_HookLength_LeftProperty, value * 12d, false, false);
                    SetValue(RebarH_1Zb_HookLength_RightProperty, value * 12d, false, false);
                    // The Last bar's hooks follow the diameter too, whether or not
                    // RebarH_1Zb_LastVisible shows that bar.
                    SetValue(RebarH_1Zb_Last_HookLength_LeftProperty, value * 12d, false, false);
                    SetValue(RebarH_1Zb_Last_HookLength_RightProperty, value * 12d, false, false);
                    // The Top bar's hooks are also reset, so all six hook lengths are equal right
                    // after a diameter change.
                    SetValue(RebarH_1Zb_Top_HookLength_LeftProperty, value * 12d, false, false);
                    SetValue(RebarH_1Zb_Top_HookLength_RightProperty, value * 12d, false, false);

                });
            }
        }

        /// <summary>
        /// 墙体-里部边缘横筋2▽-距离顶部距离
        /// </summary>
        public double RebarH_1Zb_Distance_ToTop { get { return (double)GetValue(RebarH_1Zb_Distance_ToTopProperty); } set { SetValue(RebarH_1Zb_Distance_ToTopProperty, value); } }
        /// <summary>
        /// 墙体-里部边缘横筋2▽-距离
        /// </summary>
        public double RebarH_1Zb_Distance { get { return (double)GetValue(RebarH_1Zb_DistanceProperty); } set { SetValue(RebarH_1Zb_DistanceProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-类型
        /// </summary>
        public int RebarH_1Zb_Type_Left { get { return (int)GetValue(RebarH_1Zb_Type_LeftProperty); } set { SetValue(RebarH_1Zb_Type_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-类型
        /// </summary>
        public int RebarH_1Zb_Type_Right { get { return (int)GetValue(RebarH_1Zb_Type_RightProperty); } set { SetValue(RebarH_1Zb_Type_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-弯折长度a
        /// </summary>
        public double RebarH_1Zb_b2_Left { get { return (double)GetValue(RebarH_1Zb_b2_LeftProperty); } set { SetValue(RebarH_1Zb_b2_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-弯折长度a
        /// </summary>
        public double RebarH_1Zb_b2_Right { get { return (double)GetValue(RebarH_1Zb_b2_RightProperty); } set { SetValue(RebarH_1Zb_b2_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-上弯长度
        /// </summary>
        public double RebarH_1Zb_HookLength_Left { get { return (double)GetValue(RebarH_1Zb_HookLength_LeftProperty); } set { SetValue(RebarH_1Zb_HookLength_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-上弯长度
        /// </summary>
        public double RebarH_1Zb_HookLength_Right { get { return (double)GetValue(RebarH_1Zb_HookLength_RightProperty); } set { SetValue(RebarH_1Zb_HookLength_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-最后一根类型
        /// </summary>
        public int RebarH_1Zb_Last_Type_Left { get { return (int)GetValue(RebarH_1Zb_Last_Type_LeftProperty); } set { SetValue(RebarH_1Zb_Last_Type_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-最后一根类型
        /// </summary>
        public int RebarH_1Zb_Last_Type_Right { get { return (int)GetValue(RebarH_1Zb_Last_Type_RightProperty); } set { SetValue(RebarH_1Zb_Last_Type_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-最后一根弯折长度b2
        /// </summary>
        public double RebarH_1Zb_Last_b2_Left { get { return (double)GetValue(RebarH_1Zb_Last_b2_LeftProperty); } set { SetValue(RebarH_1Zb_Last_b2_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-最后一根弯折长度b2
        /// </summary>
        public double RebarH_1Zb_Last_b2_Right { get { return (double)GetValue(RebarH_1Zb_Last_b2_RightProperty); } set { SetValue(RebarH_1Zb_Last_b2_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-最后一根上弯长度
        /// </summary>
        public double RebarH_1Zb_Last_HookLength_Left { get { return (double)GetValue(RebarH_1Zb_Last_HookLength_LeftProperty); } set { SetValue(RebarH_1Zb_Last_HookLength_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-最后一根上弯长度
        /// </summary>
        public double RebarH_1Zb_Last_HookLength_Right { get { return (double)GetValue(RebarH_1Zb_Last_HookLength_RightProperty); } set { SetValue(RebarH_1Zb_Last_HookLength_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-最上部一个类型
        /// </summary>
        public int RebarH_1Zb_Top_Type_Left { get { return (int)GetValue(RebarH_1Zb_Top_Type_LeftProperty); } set { SetValue(RebarH_1Zb_Top_Type_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-最上部一个类型
        /// </summary>
        public int RebarH_1Zb_Top_Type_Right { get { return (int)GetValue(RebarH_1Zb_Top_Type_RightProperty); } set { SetValue(RebarH_1Zb_Top_Type_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-最上部一个弯折长度b2
        /// </summary>
        public double RebarH_1Zb_Top_b2_Left { get { return (double)GetValue(RebarH_1Zb_Top_b2_LeftProperty); } set { SetValue(RebarH_1Zb_Top_b2_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-最上部一个弯折长度b2
        /// </summary>
        public double RebarH_1Zb_Top_b2_Right { get { return (double)GetValue(RebarH_1Zb_Top_b2_RightProperty); } set { SetValue(RebarH_1Zb_Top_b2_RightProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-最上部一个弯折长度上弯成钩长度
        /// </summary>
        public double RebarH_1Zb_Top_HookLength_Left { get { return (double)GetValue(RebarH_1Zb_Top_HookLength_LeftProperty); } set { SetValue(RebarH_1Zb_Top_HookLength_LeftProperty, value); } }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-最上部一个弯折长度上弯成钩长度
        /// </summary>
        public double RebarH_1Zb_Top_HookLength_Right { get { return (double)GetValue(RebarH_1Zb_Top_HookLength_RightProperty); } set { SetValue(RebarH_1Zb_Top_HookLength_RightProperty, value); } }
        /// <summary>
        /// 墙体-里部边缘横筋2▽-是否显示最后一根
        /// </summary>
        public Int32 RebarH_1Zb_LastVisible { get { return (Int32)GetValue(RebarH_1Zb_LastVisibleProperty); } set { SetValue(RebarH_1Zb_LastVisibleProperty, value); } }
        /// <summary>
        /// 【左】墙体-里部边缘横筋2▽-类型（大写）
        /// </summary>
        public string RebarH_1Zb_OutType_Left
        {
            // Reports only the main left type. The Last and Top types may differ if they were set
            // on their own.
            get
            {
                // Uses RebarH_1Zb_Type_Left as an index into RebarH_OutTypes.
                return RebarH_OutTypes[RebarH_1Zb_Type_Left];
            }
            // One label sets all three left types: the main type, the Last type and the Top type.
            set
            {
                // The three writes share one WantToModify call, so the three left types change
                // together.
                WantToModify(() =>
                {
                    // IndexOf is evaluated again for each of the three writes. All three store the
                    // same position because the list is not changed in between.
                    SetValue(RebarH_1Zb_Type_LeftProperty, RebarH_OutTypes.IndexOf(value), false, false);
                    SetValue(RebarH_1Zb_Last_Type_LeftProperty, RebarH_OutTypes.IndexOf(value), false, false);
                    SetValue(RebarH_1Zb_Top_Type_LeftProperty, RebarH_OutTypes.IndexOf(value), false, false);
                });
            }
        }
        /// <summary>
        /// 【右】墙体-里部边缘横筋2▽-类型（大写）
        /// </summary>
        public string RebarH_1Zb_OutType_Right
        {
            // The right-side twin of RebarH_1Zb_OutType_Left. It reads only the main right type.
            get
            {
                // Uses RebarH_1Zb_Type_Right as an index into RebarH_OutTypes.
                return RebarH_OutTypes[RebarH_1Zb_Type_Right];
            }
            // One label sets the main, Last and Top types on the right.
            set
            {
                // The three right-side writes share one WantToModify call.
                WantToModify(() =>
                {
                    // Each of the three writes stores the same list position of the label.
                    SetValue(RebarH_1Zb_Type_RightProperty, RebarH_OutTypes.IndexOf(value), false, false);
                    SetValue(RebarH_1Zb_Last_Type_RightProperty, RebarH_OutTypes.IndexOf(value), false, false);
                    SetValue(RebarH_1Zb_Top_Type_RightProperty, RebarH_OutTypes.IndexOf(value), false, false);
                });
            }
        }
        #endregion

        #region 墙体边缘竖向支箍筋，钩住横筋1，Model
        /// <summary>
        /// 墙体边缘竖向支箍筋-直径
        /// </summary>
        public double HoopingV_1G_Diameter { get { return (double)GetValue(HoopingV_1G_DiameterProperty); } set { SetValue(HoopingV_1G_DiameterProperty, value); } }
        /// <summary>
        /// 墙体边缘竖向支箍筋-距离
        /// </summary>
        public double HoopingV_1G_Distance { get { return (double)GetValue(HoopingV_1G_DistanceProperty); } set { SetValue(HoopingV_1G_DistanceProperty, value); } }
        /// <summary>
        /// 墙体边缘竖向支箍筋-距离左侧距离
        /// </summary>
        public double HoopingV_1G_Distance_ToLeft { get { return (double)GetValue(HoopingV_1G_Distance_ToLeftProperty); } set { SetValue(HoopingV_1G_Distance_ToLeftProperty, value); } }
        /// <summary>
        /// 墙体边缘竖向支箍筋-b2弯折
        /// </summary>
        public double HoopingV_1G_b2 { get { return (double)GetValue(HoopingV_1G_b2Property); } set { SetValue(HoopingV_1G_b2Property, value); } }
        /// <summary>
        /// 墙体边缘竖向支箍筋-是否显示左侧
        /// </summary>
        public Int32 HoopingV_1G_Left_IsVisible { get { return (Int32)GetValue(HoopingV_1G_Left_IsVisibleProperty); } set { SetValue(HoopingV_1G_Left_IsVisibleProperty, value); } }
        /// <summary>
        /// 墙体边缘竖向支箍筋-是否显示右侧
        /// </summary>
        public Int32 HoopingV_1G_Right_IsVisible { get { return (Int32)GetValue(HoopingV_1G_Right_IsVisibleProperty); } set { SetValue(HoopingV_1G_Right_IsVisibleProperty, value); } }
        /// <summary>
        /// 【左】墙体边缘竖向支箍筋-数量
        /// </summary>
        public Int32 HoopingV_1G_Left_Count { get { return (Int32)GetValue(HoopingV_1G_Left_CountProperty); } set { SetValue(HoopingV_1G_Left_CountProperty, value); } }
        /// <summary>
        /// 【右】墙体边缘竖向支箍筋-数量
        /// </summary>
        public Int32 HoopingV_1G_Right_Count { get { return (Int32)GetValue(HoopingV_1G_Right_CountProperty); } set { SetValue(HoopingV_1G_Right_CountProperty, value); } }
        /// <summary>
        /// 【左】墙体边缘竖向支箍筋-距离左侧距离
        /// </summary>
        public double HoopingV_1G_Left_Distance_ToEdge { get { return (double)GetValue(HoopingV_1G_Left_Distance_ToEdgeProperty); } set { SetValue(HoopingV_1G_Left_Distance_ToEdgeProperty, value); } }
        /// <summary>
        /// 【右】墙体边缘竖向支箍筋-距离右侧距离
        /// </summary>
        public double HoopingV_1G_Right_Distance_ToEdge { get { return (double)GetValue(HoopingV_1G_Right_Distance_ToEdgeProperty); } set { SetValue(HoopingV_1G_Right_Distance_ToEdgeProperty, value); } }
        /// <summary>
        /// 【左】墙体边缘竖向支箍筋-中间距离
        /// </summary>
        public double HoopingV_1G_Left_Distance { get { return (double)GetValue(HoopingV_1G_Left_DistanceProperty); } set { SetValue(HoopingV_1G_Left_DistanceProperty, value); } }
        /// <summary>
        /// 【右】墙体边缘竖向支箍筋-中间距离
        /// </summary>
        public double HoopingV_1G_Right_Distance { get { return (double)GetValue(HoopingV_1G_Right_DistanceProperty); } set { SetValue(HoopingV_1G_Right_DistanceProperty, value); } }

        /// <summary>
        /// 墙体边缘竖向支箍筋-距离最下边距离
        /// </summary>
        public double HoopingV_1G_Distance_ToBottom
        {
            // Cover plus half the hoop diameter gives the hoop's centre line above the bottom.
            // Cover 20 and diameter 8 give 24. It is computed on every read and cannot be set.
            get { return this.Thickness_Maskant + this.HoopingV_1G_Diameter / 2; }
        }
        #endregion

        #region 墙体边缘拉结筋
        /// <summary>
        /// 墙体边缘拉结筋-直径
        /// </summary>
        public double Lacing_1L_Diameter { get { return (double)GetValue(Lacing_1L_DiameterProperty); } set { SetValue(Lacing_1L_DiameterProperty, value); } }
        /// <summary>
        /// 墙体边缘拉结筋-上弯长度
        /// </summary>
        public double Lacing_1L_HookLength { get { return (double)GetValue(Lacing_1L_HookLengthProperty); } set { SetValue(Lacing_1L_HookLengthProperty, value); } }
        /// <summary>
        /// 【左】墙体边缘拉结筋-数量
        /// </summary>
        public Int32 Lacing_1L_Left_Count { get { return (Int32)GetValue(Lacing_1L_Left_CountProperty); } set { SetValue(Lacing_1L_Left_CountProperty, value); } }
        /// <summary>
        /// 【右】墙体边缘拉结筋-数量
        /// </summary>
        public Int32 Lacing_1L_Right_Count { get { return (Int32)GetValue(Lacing_1L_Right_CountProperty); } set { SetValue(Lacing_1L_Right_CountProperty, value); } }
        #endregion

        #region 墙体边缘竖筋

        /// <summary>
        /// 【左】竖向中心筋的原点（Vector2D最下方，X表示中心轴线的X、Y表示墙体的Y）
        /// </summary>
        public List<double> RebarVs_X_Left
        {
            // Builds a new list on every read that holds the X positions of the left vertical
            // bars. Every position is measured from RebarV_2ZbL_Distance_ToLeft +
            // RebarV_2ZaL_Distance_To2Zbl. Bars are spaced RebarV_Distance_Left apart across the
            // remaining width, and any leftover width is split equally between the two ends.
            get
            {
                // The usable width is Width_Left minus the two left offsets, minus the gap to the
                // right bars, minus the span taken by the RebarV_2ZaL group, which is its spacing
                // times (count − 1). For example, with Width_Left 1600, offsets 100 and 50, gap
                // 150 and two bars 200 apart: 1600 − 100 − 50 − 150 − 200 = 1100.
                var new_width_left = Width_Left - RebarV_2ZaL_Distance_To2Zbl - RebarV_2ZbL_Distance_ToLeft - RebarV_2ZaL_Distance_ToRight - RebarV_2ZaL_Distance * (RebarV_2ZaL_Count - 1);//(d3)
                                                                                                                                                                                          //边侧是否布筋
                List<double> data = new List<double>();
                // The edge bar is optional. When it is shown it sits first, at the base offset
                // itself, ahead of any spaced bars.
                if (RebarV_3a_Edge_IsVisible == 1)
                {
                    // The base offset is RebarV_2ZbL_Distance_ToLeft plus
                    // RebarV_2ZaL_Distance_To2Zbl. It is added to every position in this list.
                    data.Add(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl);
                }

                //< =x && !=x+-0.5mm space
                if (new_width_left < this.RebarV_Distance_Left || new_width_left.IsAlmostEqualTo(this.RebarV_Distance_Left, 0.00328))
                {
                    // A width no larger than one spacing holds no middle bar, so only the optional
                    // edge bar is returned. For example, width 150 with spacing 200 returns an
                    // empty list when the edge bar is hidden.
                    return data;
                }
                else if (new_width_left < this.RebarV_Distance_Left * 2 || new_width_left.IsAlmostEqualTo(this.RebarV_Distance_Left * 2, 0.00328))
                {
                    // A width up to two spacings gets a single bar at its midpoint. Width 300 with
                    // spacing 200 puts one bar at base + 150.
                    data.Add(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl + new_width_left / 2);
                    // Returns early, so the spacing arithmetic below only runs for widths above
                    // two spacings.
                    return data;
                }
                //同时做布筋边距，最首和最后均需要空出来
                //多出来的部分
                //中心筋加上2根最边上的 每根占用左右两侧部分
                var n = Math.Floor((new_width_left - this.RebarV_Distance_Left) / this.RebarV_Distance_Left);

                //平均余量
                var x = new_width_left - (n + 1) * this.RebarV_Distance_Left;
                //不是倍数的时候，均匀布筋
                if (!x.IsAlmostEqualTo(0, 0.00328))
                {
                    // When the width is not an exact multiple, the leftover plus one spacing is
                    // split equally as the two end gaps. For example, width 1100 and spacing 200
                    // give n = floor(900 / 200) = 4 and a remainder of 1100 − 1000 = 100, so x =
                    // (100 + 200) / 2 = 150.
                    x = (x + this.RebarV_Distance_Left) / 2;
                }

                //最前的一根
                if (!x.IsAlmostEqualTo(0, 0.00328))
                {
                    // The first bar sits x in from the start. For an exact multiple x stays near
                    // zero and this bar is skipped, because the loop and the else branch below
                    // cover that case.
                    data.Add(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl + x);
                }

                // Adds the inner bars i = 1 … n−1, each one spacing after the last. When n is 1
                // the loop adds nothing.
                for (int i = 1; i < n; i++)
                {
                    // In the 1100 / 200 example this adds base + 350, 550 and 750.
                    data.Add(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl + x + i * this.RebarV_Distance_Left);
                }

                //最后
                if (!x.IsAlmostEqualTo(0, 0.00328))
                {
                    // The last bar is placed x in from the far end, so both end gaps equal x. In
                    // the example this is 1100 − 150 = 950, which is one spacing after 750.
                    data.Add(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl + new_width_left - x);
                }
                else
                {
                    // For an exact multiple, x is near zero and the last bar lands at n spacings.
                    // For example, width 1000 and spacing 200 give n = 4 and bars at 200, 400, 600
                    // and 800, with no bar at the start or the end.
                    data.Add(RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl + x + n * this.RebarV_Distance_Left);
                }

                // The list keeps insertion order: the edge bar first if shown, then the bars from
                // left to right.
                return data;
            }
        }

        /// <summary>
        /// 左侧支箍方向(0:左开，1：右开)
        /// </summary>
        public Int32 Hooping_Type_Left { get { return (Int32)GetValue(Hooping_Type_LeftProperty); } set { SetValue(Hooping_Type_LeftProperty, value); } }

        /// <summary>
        /// 中心筋①-a-直径
        /// </summary>
        public double RebarV_3a_Diameter { get { return (double)GetValue(RebarV_3a_DiameterProperty); } set { SetValue(RebarV_3a_DiameterProperty, value); } }
        /// <summary>
        /// 中心筋①-a-边侧是否布筋
        /// </summary>
        public Int32 RebarV_3a_Edge_IsVisible { get { return (Int32)GetValue(RebarV_3a_Edge_IsVisibleProperty); } set { SetValue(RebarV_3a_Edge_IsVisibleProperty, value); } }
        /// <summary>
        /// 中心筋①-a-最上部横向筋下侧与中心筋弯曲终点距离
        /// </summary>
        public double RebarV_3a_Top_Height { get { return (double)GetValue(RebarV_3a_Top_HeightProperty); } set { SetValue(RebarV_3a_Top_HeightProperty, value); } }
        /// <summary>
        /// 中心筋①-a-最下部横向筋上侧与中心筋弯曲终点距离
        /// </summary>
        public double RebarV_3a_Bottom_Height { get { return (double)GetValue(RebarV_3a_Bottom_HeightProperty); } set { SetValue(RebarV_3a_Bottom_HeightProperty, value); } }
        /// <summary>
        /// 中心筋①-a-最上部开口类型
        /// </summary>
        public Int32 RebarV_3a_Top_OutType { get { return (Int32)GetValue(RebarV_3a_Top_OutTypeProperty); } set { SetValue(RebarV_3a_Top_OutTypeProperty, value); } }
        /// <summary>
        /// 中心筋①-a-最下部开口类型
        /// </summary>
        public Int32 RebarV_3a_Bottom_OutType { get { return (Int32)GetValue(RebarV_3a_Bottom_OutTypeProperty); } set { SetValue(RebarV_3a_Bottom_OutTypeProperty, value); } }
        /// <summary>
        /// 中心筋①-a-最上部弯曲长度
        /// </summary>
        public double RebarV_3a_Top_HookLength { get { return (double)GetValue(RebarV_3a_Top_HookLengthProperty); } set { SetValue(RebarV_3a_Top_HookLengthProperty, value); } }
        /// <summary>
        /// 中心筋①-a-最下部弯曲长度
        /// </summary>
        public double RebarV_3a_Bottom_HookLength { get { return (double)GetValue(RebarV_3a_Bottom_HookLengthProperty); } set { SetValue(RebarV_3a_Bottom_HookLengthProperty, value); } }

        /// <summary>
        /// 左侧中心筋①-b-直径
        /// </summary>
        public double RebarV_3b_Diameter
        {
            // Reads the stored left ①-b diameter. Unlike the RebarH diameters, nothing else is
            // derived from it when it is set.
            get { return (double)GetValue(RebarV_3b_DiameterProperty); }
            // Sets only the diameter itself.
            set { SetValue(RebarV_3b_DiameterProperty, value); }
        }
        /// <summary>
        /// 左侧中心筋①-b-长度
        /// </summary>
        public double RebarV_3b_Height
        {
            // Subtracts the bottom offset twice, which keeps the same offset at the top. A wall
            // 3000 high with a left bottom offset of 50 gives a bar 2900 long. This is recomputed
            // on every read.
            get { return this.Height_Wall - 2d * this.RebarV_Distance_ToBottom_Left; }
        }


        /// <summary>
        /// 中心筋②-左侧中心筋根数
        /// </summary>
        public Int32 RebarV_2ZaL_Count { get { return (Int32)GetValue(RebarV_2ZaL_CountProperty); } set { SetValue(RebarV_2ZaL_CountProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋直径
        /// </summary>
        public double RebarV_2ZaL_Diameter { get { return (double)GetValue(RebarV_2ZaL_DiameterProperty); } set { SetValue(RebarV_2ZaL_DiameterProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋距离
        /// </summary>
        public double RebarV_2ZaL_Distance { get { return (double)GetValue(RebarV_2ZaL_DistanceProperty); } set { SetValue(RebarV_2ZaL_DistanceProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋最右侧距离右侧中心筋距离
        /// </summary>
        public double RebarV_2ZaL_Distance_ToRight { get { return (double)GetValue(RebarV_2ZaL_Distance_ToRightProperty); } set { SetValue(RebarV_2ZaL_Distance_ToRightProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋最左侧距离左侧中心筋①距离
        /// </summary>
        public double RebarV_2ZaL_Distance_To2Zbl { get { return (double)GetValue(RebarV_2ZaL_Distance_To2ZblProperty); } set { SetValue(RebarV_2ZaL_Distance_To2ZblProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋②-最上部横向筋下侧与中心筋弯曲终点距离
        /// </summary>
        public double RebarV_2ZaL_Top_Height { get { return (double)GetValue(RebarV_2ZaL_Top_HeightProperty); } set { SetValue(RebarV_2ZaL_Top_HeightProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋②-最下部横向筋上侧与中心筋弯曲终点距离
        /// </summary>
        public double RebarV_2ZaL_Bottom_Height { get { return (double)GetValue(RebarV_2ZaL_Bottom_HeightProperty); } set { SetValue(RebarV_2ZaL_Bottom_HeightProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋②-最上部开口类型
        /// </summary>
        public Int32 RebarV_2ZaL_Top_OutType { get { return (Int32)GetValue(RebarV_2ZaL_Top_OutTypeProperty); } set { SetValue(RebarV_2ZaL_Top_OutTypeProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋②-最下部开口类型
        /// </summary>
        public Int32 RebarV_2ZaL_Bottom_OutType { get { return (Int32)GetValue(RebarV_2ZaL_Bottom_OutTypeProperty); } set { SetValue(RebarV_2ZaL_Bottom_OutTypeProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋②-最上部弯曲长度
        /// </summary>
        public double RebarV_2ZaL_Top_HookLength { get { return (double)GetValue(RebarV_2ZaL_Top_HookLengthProperty); } set { SetValue(RebarV_2ZaL_Top_HookLengthProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋②-最下部弯曲长度
        /// </summary>
        public double RebarV_2ZaL_Bottom_HookLength { get { return (double)GetValue(RebarV_2ZaL_Bottom_HookLengthProperty); } set { SetValue(RebarV_2ZaL_Bottom_HookLengthProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧中心筋距离边缘距离
        /// </summary>
        public double RebarV_2ZaL_Distance_ToEdge { get { return RebarH_1Za_Distance_ToEdge + RebarH_1Za_Diameter / 2 + Math.Max(RebarV_2ZaL_Diameter / 2, RebarV_3a_Diameter / 2); } }

        /// <summary>
        /// 中心筋②-左侧边缘部①直径
        /// </summary>
        public double RebarV_2ZbL_Diameter { get { return (double)GetValue(RebarV_2ZbL_DiameterProperty); } set { SetValue(RebarV_2ZbL_DiameterProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧边缘部①左侧距离
        /// </summary>
        public double RebarV_2ZbL_Distance_ToLeft { get { return (double)GetValue(RebarV_2ZbL_Distance_ToLeftProperty); } set { SetValue(RebarV_2ZbL_Distance_ToLeftProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧边缘部①是否显示
        /// </summary>
        public Int32 RebarV_2ZbL_IsVisible { get { return (Int32)GetValue(RebarV_2ZbL_IsVisibleProperty); } set { SetValue(RebarV_2ZbL_IsVisibleProperty, value); } }
        /// <summary>
        /// 中心筋②-左侧边缘）部①长度
        /// </summary>
        public double RebarV_2ZbL_Height
        {
            // Uses the same formula as RebarV_3b_Height, also based on the left bottom offset.
            // Wall 3000 and offset 50 give 2900.
            get { return this.Height_Wall - 2d * this.RebarV_Distance_ToBottom_Left; }
        }
        #endregion

        #region 钢套管中心位置的箍筋，按照墙体形式
        /// <summary>
        /// 中心位置箍筋②-距离底部距离
        /// </summary>
        public double HoopingH_2GcL_Distance_ToBottom { get { return (double)GetValue(HoopingH_2GcL_Distance_ToBottomProperty); } set { SetValue(HoopingH_2GcL_Distance_ToBottomProperty, value); } }
        /// <summary>
        /// 中心位置箍筋②-距离
        /// </summary>
        public double HoopingH_2GcL_Distance { get { return (double)GetValue(HoopingH_2GcL_DistanceProperty); } set { SetValue(HoopingH_2GcL_DistanceProperty, value); } }
        /// <summary>
        /// 中心位置箍筋②-b2
        /// </summary>
        public double HoopingH_2GcL_b2 { get { return (double)GetValue(HoopingH_2GcL_b2Property); } set { SetValue(HoopingH_2GcL_b2Property, value); } }
        /// <summary>
        /// 中心位置箍筋②-筋上弯长度
        /// </summary>
        public double HoopingH_2GcL_HookLength { get { return (double)GetValue(HoopingH_2GcL_HookLengthProperty); } set { SetValue(HoopingH_2GcL_HookLengthProperty, value); } }
        /// <summary>
        /// 中心位置箍筋②-筋最后是否显示
        /// </summary>
        public Int32 HoopingH_2GcL_IsLastVisible { get { return (Int32)GetValue(HoopingH_2GcL_IsLastVisibleProperty); } set { SetValue(HoopingH_2GcL_IsLastVisibleProperty, value); } }

        /// <summary>
        /// 左侧横向中心筋的与水平面形成45°角的支箍的曲率半径
        /// = 钢直衬管外径<4*箍筋直径 ? 2.5*箍筋直径 : 钢直衬管外径/2+0.5*箍筋直径
        /// </summary>
        public double HoopingH_2GcL_TurnRadius
        {
            // Chooses the bend radius from the left sleeve's outside diameter compared with four
            // times the left hoop diameter, the same rule the right centre-bar radius uses.
            get
            {

                // The test is strict, so a sleeve exactly 4 × hoop wide takes the else branch.
                // Sleeve 60 and hoop 8: 60 ≥ 32, so the radius is 30 + 4 = 34. Sleeve 24 and hoop
                // 8 give 2.5 × 8 = 20.
                if (this.Left_Sleeve_OutSideDiameter < 4 * this.Hooping_Diameter_Left)
                    return 2.5d * this.Hooping_Diameter_Left;
                else
                    return this.Left_Sleeve_OutSideDiameter / 2d + 0.5d * this.Hooping_Diameter_Left;
            }
        }

        /// <summary>
        /// 左侧横向中心的与水平面形成45°角的箍筋弯曲到箍筋的圆心距离
        /// </summary>
        public double HoopingH_2GcL_DistanceToCenter
        {
            // Combines HoopingH_2GcL_TurnRadius with the sleeve radius and half the hoop, using
            // the same 45° formula as the centre-bar versions above.
            get
            {
                // With sleeve 60 and hoop 8, so R = 34: 34 × 0.4142 ≈ 14.08, plus 30, plus 4,
                // gives 48.08. Dividing by √2 gives about 34.0.
                return (HoopingH_2GcL_TurnRadius * (Math.Sqrt(2d) - 1d) + Left_Sleeve_OutSideDiameter / 2d + Hooping_Diameter_Left / 2d) / Math.Sqrt(2d);
            }
        }
        #endregion

        #region 钢套管布置的外侧主箍筋，按照墙体形式

        /// <summary>
        /// 左侧主箍筋②-右侧距离
        /// </summary>
        public double HoopingH_2GbL_Distance_To2GcL { get { return (double)GetValue(HoopingH_2GbL_Distance_To2GcLProperty); } set { SetValue(HoopingH_2GbL_Distance_To2GcLProperty, value); } }

        /// <summary>
        /// 左侧主箍筋②- 距离主箍筋离②外侧距离
        /// </summary>
        public double HoopingH_2GbL_Distance_To2GcL2
        {
            // Shows the stored distance minus the 2GcL hoop spacing. Stored 150 with spacing 100
            // reads as 50, and changing HoopingH_2GcL_Distance shifts this value without touching
            // the stored one.
            get { return this.HoopingH_2GbL_Distance_To2GcL - this.HoopingH_2GcL_Distance; }
            // Writes back through the stored property, so reading this value after setting it
            // returns what was set, as long as the spacing has not changed in between.
            set
            {
                // Setting 60 while the 2GcL spacing is 100 stores 160 in
                // HoopingH_2GbL_Distance_To2GcL.
                this.HoopingH_2GbL_Distance_To2GcL = value + this.HoopingH_2GcL_Distance;
            }
        }

        /// <summary>
        /// 左侧主箍筋②-距离
        /// </summary>
        public double HoopingH_2GbL_Distance { get { return (double)GetValue(HoopingH_2GbL_DistanceProperty); } set { SetValue(HoopingH_2GbL_DistanceProperty, value); } }

        /// <summary>
        /// 左侧主箍筋②-b2
        /// </summary>
        public double HoopingH_2GbL_b2 { get { return (double)GetValue(HoopingH_2GbL_b2Property); } set { SetValue(HoopingH_2GbL_b2Property, value); } }

        /// <summary>
        /// 左侧主箍筋②-上弯长度
        /// </summary>
        public double HoopingH_2GbL_HookLength { get { return (double)GetValue(HoopingH_2GbL_HookLengthProperty); } set { SetValue(HoopingH_2GbL_HookLengthProperty, value); } }

        /// <summary>
        /// 左侧主箍筋②-距离主箍筋离②外侧距离
        /// </summary>
        public double HoopingH_2GbL_Distance_User
        {
            // Shows half of the stored spacing. A stored 150 reads as 75.
            get { return this.HoopingH_2GbL_Distance / 2; }
            // Doubles the value on write, so setting 75 stores 150. An odd user value produces a
            // fractional-free stored double only because the type is double.
            set { this.HoopingH_2GbL_Distance = value * 2; }
        }

        #endregion

        #region 钢套管布置的内侧主箍筋，按照墙体形式
        /// <summary>
        /// 左侧主箍筋①-②距离
        /// </summary>
        public double HoopingH_2GdL_Distance_To2GbL { get { return (double)GetValue(HoopingH_2GdL_Distance_To2GbLProperty); } set { SetValue(HoopingH_2GdL_Distance_To2GbLProperty, value); } }
        /// <summary>
        /// 左侧主箍筋①-距离顶部距离
        /// </summary>
        public double HoopingH_2GdL_Distance_ToTop { get { return (double)GetValue(HoopingH_2GdL_Distance_ToTopProperty); } set { SetValue(HoopingH_2GdL_Distance_ToTopProperty, value); } }
        /// <summary>
        /// 左侧主箍筋①-上弯长度
        /// </summary>
        public double HoopingH_2GdL_HookLength { get { return (double)GetValue(HoopingH_2GdL_HookLengthProperty); } set { SetValue(HoopingH_2GdL_HookLengthProperty, value); } }
        /// <summary>
        /// 左侧主箍筋①-类型
        /// </summary>
        public Int32 HoopingH_2GdL_Type { get { return (Int32)GetValue(HoopingH_2GdL_TypeProperty); } set { SetValue(HoopingH_2GdL_TypeProperty, value); } }
        /// <summary>
        /// 左侧主箍筋①-是否超出标段左侧边距
        /// </summary>
        public Int32 HoopingH_2GdL_IsOut { get { return (Int32)GetValue(HoopingH_2GdL_IsOutProperty); } set { SetValue(HoopingH_2GdL_IsOutProperty, value); } }
        /// <summary>
        /// 左侧主箍筋①-最后是否显示
        /// </summary>
        public Int32 HoopingH_2GdL_Last_IsVisible { get { return (Int32)GetValue(HoopingH_2GdL_Last_IsVisibleProperty); } set { SetValue(HoopingH_2GdL_Last_IsVisibleProperty, value); } }
        #endregion
    }
}
