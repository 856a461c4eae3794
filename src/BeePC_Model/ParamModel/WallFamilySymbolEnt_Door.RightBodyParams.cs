/*
 * Holds the parameters of a wall-with-door family symbol for its sleeves, tie bars, hoops,
 * right-wall vertical bars and a set of level labels, and derives a few layout values from them.
 * Nearly every member is a pass-through: the getter casts GetValue of the matching ...Property key
 * and the setter hands the value to SetValue, so the state lives in that shared store rather than
 * in fields. The read-only members (RebarVs_X_Right, the two bar heights,
 * RebarV_R2ZaL_Distance_ToEdge, the hoop turn radius and centre distance) recompute on every read,
 * so their inputs only need to be set before the read. RebarVs_X_Right spreads intermediate
 * vertical bars across the right wall's free width at a fixed spacing and returns their positions
 * measured back from Width_Wall.
 */
using System;
using System.Collections.Generic;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 墙入口类型族符号实体(连梁)
    /// </summary>
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {

        #region 左侧套筒参数
        /// <summary>
        /// 左侧套筒 套筒下侧距离墙底距离 L1(mm)
        /// </summary>
        public double HoopingH_2GaL_Distance_ToBottom
        {
            // Like every plain property here, the getter casts the value stored under its own
            // ...Property key and the setter writes it back to that key, so whatever was last set
            // through either path is what the other returns.
            get { return (double)GetValue(HoopingH_2GaL_Distance_ToBottomProperty); }
            set { SetValue(HoopingH_2GaL_Distance_ToBottomProperty, value); }
        }

        /// <summary>
        /// 左侧套筒 套筒间距 (mm)
        /// </summary>
        public double HoopingH_2GaL_Distance
        {
            // Pairs with HoopingH_2GaL_Distance_ToBottom above; none of the computed getters below
            // read either value, so changing them moves no derived result in this class.
            get { return (double)GetValue(HoopingH_2GaL_DistanceProperty); }
            set { SetValue(HoopingH_2GaL_DistanceProperty, value); }
        }

        /// <summary>
        /// 连系筋 直径(mm)
        /// </summary>
        public double Lacing_2LcL_Diameter
        {
            // The six tie-bar groups (2LcL, 2LbL, 2LaL, 3Lc, 3Lb, 3La) share identical doc text,
            // so only the group code in each name tells which diameter belongs with which hook
            // length.
            get { return (double)GetValue(Lacing_2LcL_DiameterProperty); }
            set { SetValue(Lacing_2LcL_DiameterProperty, value); }
        }
        /// <summary>
        /// 连系筋 弯钩长度(mm)
        /// </summary>
        public double Lacing_2LcL_HookLength
        {
            get { return (double)GetValue(Lacing_2LcL_HookLengthProperty); }
            set { SetValue(Lacing_2LcL_HookLengthProperty, value); }
        }

        /// <summary>
        /// 连系筋 直径(mm)
        /// </summary>
        public double Lacing_2LbL_Diameter
        {
            // Same diameter-and-hook pair as the 2LcL group above, kept under its own 2LbL keys.
            get { return (double)GetValue(Lacing_2LbL_DiameterProperty); }
            set { SetValue(Lacing_2LbL_DiameterProperty, value); }
        }
        /// <summary>
        /// 连系筋 弯钩长度(mm)
        /// </summary>
        public double Lacing_2LbL_HookLength
        {
            get { return (double)GetValue(Lacing_2LbL_HookLengthProperty); }
            set { SetValue(Lacing_2LbL_HookLengthProperty, value); }
        }

        /// <summary>
        /// 连系筋 直径(mm)
        /// </summary>
        public double Lacing_2LaL_Diameter
        {
            get { return (double)GetValue(Lacing_2LaL_DiameterProperty); }
            set { SetValue(Lacing_2LaL_DiameterProperty, value); }
        }
        /// <summary>
        /// 连系筋 弯钩长度(mm)
        /// </summary>
        public double Lacing_2LaL_HookLength
        {
            get { return (double)GetValue(Lacing_2LaL_HookLengthProperty); }
            set { SetValue(Lacing_2LaL_HookLengthProperty, value); }
        }

        /// <summary>
        /// 连系筋 直径(mm)
        /// </summary>
        public double Lacing_3Lc_Diameter
        {
            get { return (double)GetValue(Lacing_3Lc_DiameterProperty); }
            set { SetValue(Lacing_3Lc_DiameterProperty, value); }
        }
        /// <summary>
        /// 连系筋 弯钩长度(mm)
        /// </summary>
        public double Lacing_3Lc_HookLength
        {
            get { return (double)GetValue(Lacing_3Lc_HookLengthProperty); }
            set { SetValue(Lacing_3Lc_HookLengthProperty, value); }
        }

        /// <summary>
        /// 连系筋 直径(mm)
        /// </summary>
        public double Lacing_3Lb_Diameter
        {
            get { return (double)GetValue(Lacing_3Lb_DiameterProperty); }
            set { SetValue(Lacing_3Lb_DiameterProperty, value); }
        }
        /// <summary>
        /// 连系筋 弯钩长度(mm)
        /// </summary>
        public double Lacing_3Lb_HookLength
        {
            get { return (double)GetValue(Lacing_3Lb_HookLengthProperty); }
            set { SetValue(Lacing_3Lb_HookLengthProperty, value); }
        }

        /// <summary>
        /// 连系筋 直径(mm)
        /// </summary>
        public double Lacing_3La_Diameter
        {
            get { return (double)GetValue(Lacing_3La_DiameterProperty); }
            set { SetValue(Lacing_3La_DiameterProperty, value); }
        }
        /// <summary>
        /// 连系筋 弯钩长度(mm)
        /// </summary>
        public double Lacing_3La_HookLength
        {
            get { return (double)GetValue(Lacing_3La_HookLengthProperty); }
            set { SetValue(Lacing_3La_HookLengthProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 一 外直径(mm)
        /// </summary>
        public double Left_Sleeve_OutSideDiameter
        {
            // Sleeve 一 maps to the Left_Sleeve_* names and sleeve 二 to Left_Sleeve1_*. Of all
            // these, only Left_Sleeve_OutSideDiameter is read by a computed getter:
            // HoopingH_R2GcL_TurnRadius and, through it, HoopingH_R2GcL_DistanceToCenter.
            get { return (double)GetValue(Left_Sleeve_OutSideDiameterProperty); }
            set { SetValue(Left_Sleeve_OutSideDiameterProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 一 高(mm)
        /// </summary>
        public double Left_Sleeve_Height
        {
            get { return (double)GetValue(Left_Sleeve_HeightProperty); }
            set { SetValue(Left_Sleeve_HeightProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 一 距离内钢筋距离L2(mm)
        /// </summary>
        public double Left_Sleeve_Depth_L2
        {
            get { return (double)GetValue(Left_Sleeve_Depth_L2Property); }
            set { SetValue(Left_Sleeve_Depth_L2Property, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 一 上钢筋直径(mm)
        /// </summary>
        public double Left_Sleeve_Rebar_Diameter_Up
        {
            // Upper and lower bar diameters are separate values, and nothing here ties either of
            // them to the sleeve's outer diameter.
            get { return (double)GetValue(Left_Sleeve_Rebar_Diameter_UpProperty); }
            set { SetValue(Left_Sleeve_Rebar_Diameter_UpProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 一 下钢筋直径(mm)
        /// </summary>
        public double Left_Sleeve_Rebar_Diameter_Down
        {
            get { return (double)GetValue(Left_Sleeve_Rebar_Diameter_DownProperty); }
            set { SetValue(Left_Sleeve_Rebar_Diameter_DownProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 一 进浆口位置 底距离(mm)
        /// </summary>
        public double Left_Sleeve_InputPosition_Bottom
        {
            // The grout inlet is located by two values, one measured from the bottom and one from
            // the top, stored independently of each other and of Left_Sleeve_Height.
            get { return (double)GetValue(Left_Sleeve_InputPosition_BottomProperty); }
            set { SetValue(Left_Sleeve_InputPosition_BottomProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 一 进浆口位置 顶距离(mm)
        /// </summary>
        public double Left_Sleeve_InputPosition_Top
        {
            get { return (double)GetValue(Left_Sleeve_InputPosition_TopProperty); }
            set { SetValue(Left_Sleeve_InputPosition_TopProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 二 外直径(mm)
        /// </summary>
        public double Left_Sleeve1_OutSideDiameter
        {
            // Second left sleeve, with the same fields as the first under the Left_Sleeve1 keys;
            // no computed getter below reads it.
            get { return (double)GetValue(Left_Sleeve1_OutSideDiameterProperty); }
            set { SetValue(Left_Sleeve1_OutSideDiameterProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 二 高(mm)
        /// </summary>
        public double Left_Sleeve1_Height
        {
            get { return (double)GetValue(Left_Sleeve1_HeightProperty); }
            set { SetValue(Left_Sleeve1_HeightProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 二 距离内钢筋距离L2(mm)
        /// </summary>
        public double Left_Sleeve1_Depth_L2
        {
            get { return (double)GetValue(Left_Sleeve1_Depth_L2Property); }
            set { SetValue(Left_Sleeve1_Depth_L2Property, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 二 上钢筋直径(mm)
        /// </summary>
        public double Left_Sleeve1_Rebar_Diameter_Up
        {
            get { return (double)GetValue(Left_Sleeve1_Rebar_Diameter_UpProperty); }
            set { SetValue(Left_Sleeve1_Rebar_Diameter_UpProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 二 下钢筋直径(mm)
        /// </summary>
        public double Left_Sleeve1_Rebar_Diameter_Down
        {
            get { return (double)GetValue(Left_Sleeve1_Rebar_Diameter_DownProperty); }
            set { SetValue(Left_Sleeve1_Rebar_Diameter_DownProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 二 进浆口位置 底距离(mm)
        /// </summary>
        public double Left_Sleeve1_InputPosition_Bottom
        {
            get { return (double)GetValue(Left_Sleeve1_InputPosition_BottomProperty); }
            set { SetValue(Left_Sleeve1_InputPosition_BottomProperty, value); }
        }

        /// <summary>
        /// 左侧灌浆套筒 二 进浆口位置 顶距离(mm)
        /// </summary>
        public double Left_Sleeve1_InputPosition_Top
        {
            get { return (double)GetValue(Left_Sleeve1_InputPosition_TopProperty); }
            set { SetValue(Left_Sleeve1_InputPosition_TopProperty, value); }
        }
        #endregion

        #region 右侧主筋参数
        /// <summary>
        /// 右侧墙主筋 横向所有距离(mm)
        /// </summary>
        public List<double> RebarVs_X_Right
        {
            // Recomputed on every read and returned as a new List, so editing the returned list
            // changes no stored value; a caller that needs it several times can keep one copy.
            get
            {
                // uncutLen is the part of Width_Right left for intermediate bars after removing
                // the gap to the 2Zb bar, the 2Zb bar's left offset, the ZaL right offset and the
                // span of the ZaL group, which is Count−1 spacings. Example: Width_Right 1200,
                // To2Zbl 50, ToLeft 40, ToRight 60, ZaL spacing 100, Count 3 gives
                // 1200−50−40−60−200 = 850.
                var uncutLen = Width_Right - RebarV_R2ZaL_Distance_To2Zbl - RebarV_R2ZbL_Distance_ToLeft - RebarV_R2ZaL_Distance_ToRight -
                    RebarV_R2ZaL_Distance * (RebarV_R2ZaL_Count - 1);
                // Positions are appended as Width_Wall minus a growing offset from the base ToLeft
                // + To2Zbl, so they are in descending order until the final Reverse.
                var result = new List<double>();
                // Only the exact value 1 adds the edge bar. It sits at offset 0, i.e. Width_Wall −
                // ToLeft − To2Zbl, the largest value, so after reversal it ends up last.
                if (RebarV_R3a_Edge_IsVisible == 1)
                {
                    result.Add(Width_Wall - RebarV_R2ZbL_Distance_ToLeft - RebarV_R2ZaL_Distance_To2Zbl);
                }
                // A free width no longer than one spacing, with equality judged by
                // IsAlmostEqualTo, gets no intermediate bars. The list then holds only the edge
                // bar or is empty, so no reversal is needed. A negative uncutLen also returns
                // here.
                if (uncutLen < RebarV_Distance_Right || uncutLen.IsAlmostEqualTo(RebarV_Distance_Right))
                {
                    return result;
                }
                // Between one and two spacings a single bar goes at the midpoint: uncutLen 300
                // with spacing 200 gives offset 150, leaving two gaps of 150.
                if (uncutLen < RebarV_Distance_Right * 2 || uncutLen.IsAlmostEqualTo(RebarV_Distance_Right * 2))
                {
                    result.Add(Width_Wall - (RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZaL_Distance_To2Zbl + uncutLen / 2));
                    // Reversing puts the midpoint bar before the edge bar, giving the same
                    // ascending order as the main branch.
                    result.Reverse();
                    return result;
                }
                #region 中部新算法
                // cutCount equals floor(uncutLen/spacing) − 1. With uncutLen 850 and spacing 200,
                // floor(650/200) = 3.
                var cutCount = Math.Floor((uncutLen - RebarV_Distance_Right) / RebarV_Distance_Right);
                // This remainder equals uncutLen modulo the spacing, so it lies in [0, spacing):
                // 850 − 4×200 = 50.
                var spaceDistance = uncutLen - (cutCount + 1) * RebarV_Distance_Right;
                if (!spaceDistance.IsAlmostEqualTo(0))
                {
                    // A nonzero remainder is merged with one spacing and halved so the two end
                    // gaps match: (50+200)/2 = 125, giving offsets 125, 325, 525, 725 and gaps
                    // 125, 200, 200, 200, 125, which sum to 850.
                    spaceDistance = (spaceDistance + RebarV_Distance_Right) / 2;
                }
                // After averaging, spaceDistance lies between half a spacing and one spacing, so
                // this test is true exactly when the one above was; on an exact fit no bar is
                // placed at offset 0.
                if (!spaceDistance.IsAlmostEqualTo(0))
                {
                    result.Add(Width_Wall - (RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZaL_Distance_To2Zbl + spaceDistance));
                }
                // Adds cutCount − 1 interior bars one spacing apart, starting one spacing past the
                // first bar; with cutCount 3 that is i = 1 and 2.
                for (var i = 1; i < cutCount; i++)
                {
                    result.Add(Width_Wall - (RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZaL_Distance_To2Zbl + spaceDistance + i * RebarV_Distance_Right));
                }
                // In the remainder case the last bar mirrors the first at uncutLen −
                // spaceDistance, so both end gaps equal spaceDistance.
                if (!spaceDistance.IsAlmostEqualTo(0))
                {
                    result.Add(Width_Wall - (RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZaL_Distance_To2Zbl + uncutLen - spaceDistance));
                }
                else
                {
                    // On an exact fit spaceDistance is about zero and the last bar falls at
                    // cutCount × spacing: uncutLen 800 with spacing 200 gives cutCount 3 and
                    // offsets 200, 400, 600, every gap 200.
                    result.Add(Width_Wall - (RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZaL_Distance_To2Zbl + spaceDistance + cutCount * RebarV_Distance_Right));
                }
                #endregion
                // Turns the descending values into ascending positions; the edge bar, when added,
                // ends up last.
                result.Reverse();
                return result;
            }
        }

        /// <summary>
        /// 右侧墙 顶部箍筋参数 类型 0全箍1U形筋(Hooping_Type_Right)
        /// </summary>
        public int Hooping_Type_Right
        {
            // Kept as an int code rather than a bool or enum; none of the computed getters below
            // branch on it.
            get { return (int)GetValue(Hooping_Type_RightProperty); }
            set { SetValue(Hooping_Type_RightProperty, value); }
        }

        /// <summary>
        /// 右侧墙 箍筋 拉筋 直径(mm)
        /// </summary>
        public double RebarV_R3a_Diameter
        {
            // Read by RebarV_R2ZaL_Distance_ToEdge, where half of it is compared with half the ZaL
            // diameter and the larger half is used.
            get { return (double)GetValue(RebarV_R3a_DiameterProperty); }
            set { SetValue(RebarV_R3a_DiameterProperty, value); }
        }

        /// <summary>
        /// 右侧墙 是否底边显示边筋 0不显示1显示
        /// </summary>
        public int RebarV_R3a_Edge_IsVisible
        {
            // Only RebarVs_X_Right reads this, and only the value 1 adds the edge position; 0 and
            // every other value leave it out.
            get { return (int)GetValue(RebarV_R3a_Edge_IsVisibleProperty); }
            set { SetValue(RebarV_R3a_Edge_IsVisibleProperty, value); }
        }

        /// <summary>
        /// 右侧墙 顶部 外伸长度(mm)
        /// </summary>
        public double RebarV_R3a_Top_Height
        {
            get { return (double)GetValue(RebarV_R3a_Top_HeightProperty); }
            set { SetValue(RebarV_R3a_Top_HeightProperty, value); }
        }
        /// <summary>
        /// 右侧墙 底部 外伸长度(mm)
        /// </summary>
        public double RebarV_R3a_Bottom_Height
        {
            get { return (double)GetValue(RebarV_R3a_Bottom_HeightProperty); }
            set { SetValue(RebarV_R3a_Bottom_HeightProperty, value); }
        }

        /// <summary>
        /// 右侧墙 顶部 类型 0无弯勾1弯勾
        /// </summary>
        public int RebarV_R3a_Top_OutType
        {
            // The top and bottom out-type codes are separate properties, so each end's type and
            // hook length are set on their own.
            get { return (int)GetValue(RebarV_R3a_Top_OutTypeProperty); }
            set { SetValue(RebarV_R3a_Top_OutTypeProperty, value); }
        }
        /// <summary>
        /// 右侧墙 底部 类型 0无弯勾1弯勾
        /// </summary>
        public int RebarV_R3a_Bottom_OutType
        {
            get { return (int)GetValue(RebarV_R3a_Bottom_OutTypeProperty); }
            set { SetValue(RebarV_R3a_Bottom_OutTypeProperty, value); }
        }

        /// <summary>
        /// 右侧墙 顶部 弯勾 外伸长度(mm)
        /// </summary>
        public double RebarV_R3a_Top_HookLength
        {
            // The hook lengths are stored whatever the matching out type is; nothing here clears
            // them when the type is 0.
            get { return (double)GetValue(RebarV_R3a_Top_HookLengthProperty); }
            set { SetValue(RebarV_R3a_Top_HookLengthProperty, value); }
        }
        /// <summary>
        /// 右侧墙 底部 弯勾 外伸长度(mm)
        /// </summary>
        public double RebarV_R3a_Bottom_HookLength
        {
            get { return (double)GetValue(RebarV_R3a_Bottom_HookLengthProperty); }
            set { SetValue(RebarV_R3a_Bottom_HookLengthProperty, value); }
        }
        #endregion

        #region 右侧左侧钢筋参数
        /// <summary>
        /// 右侧墙 竖向 直径(mm)
        /// </summary>
        public double RebarV_R3b_Diameter
        {
            get { return (double)GetValue(RebarV_R3b_DiameterProperty); }
            set { SetValue(RebarV_R3b_DiameterProperty, value); }
        }

        /// <summary>
        /// 右侧墙 竖向钢筋 长度(mm)
        /// </summary>
        public double RebarV_R3b_Height
        {
            // Read-only: RebarV_Distance_ToBottom_Left is taken off both ends. Height_Wall 2800
            // with a distance of 20 gives 2800 − 40 = 2760.
            get { return Height_Wall - 2 * RebarV_Distance_ToBottom_Left; }
        }

        /// <summary>
        /// 右侧(2Za主筋剖面矩形数量)
        /// </summary>
        public int RebarV_R2ZaL_Count
        {
            // RebarVs_X_Right removes Count − 1 ZaL spacings from the free width: Count 1 removes
            // none, and Count 4 at spacing 100 removes 300.
            get { return (int)GetValue(RebarV_R2ZaL_CountProperty); }
            set { SetValue(RebarV_R2ZaL_CountProperty, value); }
        }
        /// <summary>
        /// 右侧墙 竖向左侧 直径(mm)
        /// </summary>
        public double RebarV_R2ZaL_Diameter
        {
            // Also feeds RebarV_R2ZaL_Distance_ToEdge, where half of it competes with half of
            // RebarV_R3a_Diameter.
            get { return (double)GetValue(RebarV_R2ZaL_DiameterProperty); }
            set { SetValue(RebarV_R2ZaL_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧墙 竖向左侧 间距(mm)
        /// </summary>
        public double RebarV_R2ZaL_Distance
        {
            get { return (double)GetValue(RebarV_R2ZaL_DistanceProperty); }
            set { SetValue(RebarV_R2ZaL_DistanceProperty, value); }
        }
        /// <summary>
        /// 右侧3a竖向主筋 右侧间距(mm)
        /// </summary>
        public double RebarV_R2ZaL_Distance_ToRight
        {
            // Subtracted once from Width_Right in RebarVs_X_Right; unlike To2Zbl and ZbL_ToLeft it
            // is not part of the base offset of the returned positions.
            get { return (double)GetValue(RebarV_R2ZaL_Distance_ToRightProperty); }
            set { SetValue(RebarV_R2ZaL_Distance_ToRightProperty, value); }
        }
        /// <summary>
        /// 右侧 [3a,3b)竖向主筋之间距离(mm)
        /// </summary>
        public double RebarV_R2ZaL_Distance_To2Zbl
        {
            // Used twice in RebarVs_X_Right: subtracted from Width_Right for the free width, and
            // added to ZbL_ToLeft to form the base offset that every returned position is measured
            // from.
            get { return (double)GetValue(RebarV_R2ZaL_Distance_To2ZblProperty); }
            set { SetValue(RebarV_R2ZaL_Distance_To2ZblProperty, value); }
        }
        /// <summary>
        /// 右侧竖向左侧 顶部 高度
        /// </summary>
        public double RebarV_R2ZaL_Top_Height
        {
            get { return (double)GetValue(RebarV_R2ZaL_Top_HeightProperty); }
            set { SetValue(RebarV_R2ZaL_Top_HeightProperty, value); }
        }
        /// <summary>
        /// 右侧竖向左侧 底部 高度
        /// </summary>
        public double RebarV_R2ZaL_Bottom_Height
        {
            get { return (double)GetValue(RebarV_R2ZaL_Bottom_HeightProperty); }
            set { SetValue(RebarV_R2ZaL_Bottom_HeightProperty, value); }
        }
        /// <summary>
        /// 右侧竖向左侧 顶部 类型 0无弯钩1弯钩
        /// </summary>
        public int RebarV_R2ZaL_Top_OutType
        {
            get { return (int)GetValue(RebarV_R2ZaL_Top_OutTypeProperty); }
            set { SetValue(RebarV_R2ZaL_Top_OutTypeProperty, value); }
        }
        /// <summary>
        /// 右侧竖向左侧 底部 类型 0无弯钩1弯钩
        /// </summary>
        public int RebarV_R2ZaL_Bottom_OutType
        {
            get { return (int)GetValue(RebarV_R2ZaL_Bottom_OutTypeProperty); }
            set { SetValue(RebarV_R2ZaL_Bottom_OutTypeProperty, value); }
        }
        /// <summary>
        /// 右侧竖向左侧 顶部 弯钩 高度
        /// </summary>
        public double RebarV_R2ZaL_Top_HookLength
        {
            get { return (double)GetValue(RebarV_R2ZaL_Top_HookLengthProperty); }
            set { SetValue(RebarV_R2ZaL_Top_HookLengthProperty, value); }
        }
        /// <summary>
        /// 右侧竖向左侧 底部 弯钩 高度
        /// </summary>
        public double RebarV_R2ZaL_Bottom_HookLength
        {
            get { return (double)GetValue(RebarV_R2ZaL_Bottom_HookLengthProperty); }
            set { SetValue(RebarV_R2ZaL_Bottom_HookLengthProperty, value); }
        }
        /// <summary>
        /// 右侧 [3a,3b)竖向左侧(Zal)距离边缘距离(mm)
        /// </summary>
        public double RebarV_R2ZaL_Distance_ToEdge
        {
            get
            {
                // Adds the distance to the 1Za bar, half its diameter, and half of whichever is
                // thicker, the ZaL bar or the R3a bar. Example: distance 20, 1Za diameter 10, ZaL
                // 16, R3a 12 gives 20 + 5 + 8 = 33.
                return RebarH_1Za_Distance_ToEdge + RebarH_1Za_Diameter / 2 + Math.Max(RebarV_R2ZaL_Diameter / 2, RebarV_R3a_Diameter / 2);
            }
        }


        /// <summary>
        /// 右侧3b竖向主筋左侧(Zbl)直径(mm)
        /// </summary>
        public double RebarV_R2ZbL_Diameter
        {
            get { return (double)GetValue(RebarV_R2ZbL_DiameterProperty); }
            set { SetValue(RebarV_R2ZbL_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧3b竖向主筋左侧 左侧间距(mm)
        /// </summary>
        public double RebarV_R2ZbL_Distance_ToLeft
        {
            // Used in RebarVs_X_Right both to shrink the free width and as part of the base
            // offset.
            get { return (double)GetValue(RebarV_R2ZbL_Distance_ToLeftProperty); }
            set { SetValue(RebarV_R2ZbL_Distance_ToLeftProperty, value); }
        }
        /// <summary>
        /// 右侧3b竖向主筋左侧 是否可见 0不可见 1可见
        /// </summary>
        public int RebarV_R2ZbL_IsVisible
        {
            // RebarVs_X_Right does not read this flag, so hiding the 2Zb bar leaves the computed
            // positions unchanged.
            get { return (int)GetValue(RebarV_R2ZbL_IsVisibleProperty); }
            set { SetValue(RebarV_R2ZbL_IsVisibleProperty, value); }
        }
        /// <summary>
        /// 右侧3b竖向主筋左侧 钢筋长度(mm)
        /// </summary>
        public double RebarV_R2ZbL_Height
        {
            // Same formula as RebarV_R3b_Height, so the two report the same length for the same
            // inputs.
            get { return Height_Wall - 2 * RebarV_Distance_ToBottom_Left; }
        }
        #endregion

        #region 右侧套筒布置参数
        /// <summary>
        /// 右侧墙 箍筋Gcl 底部距离左侧墙底 距离L1(mm)
        /// </summary>
        public double HoopingH_R2GcL_Distance_ToBottom
        {
            // The right wall's hoop distances, spacings, widths and hook lengths are independent
            // stored values; only the turn radius and centre distance below are derived.
            get { return (double)GetValue(HoopingH_R2GcL_Distance_ToBottomProperty); }
            set { SetValue(HoopingH_R2GcL_Distance_ToBottomProperty, value); }
        }

        /// <summary>
        /// 右侧墙 箍筋Gcl 间距(mm)
        /// </summary>
        public double HoopingH_R2GcL_Distance
        {
            get { return (double)GetValue(HoopingH_R2GcL_DistanceProperty); }
            set { SetValue(HoopingH_R2GcL_DistanceProperty, value); }
        }

        /// <summary>
        /// 右侧墙 箍筋 钢筋宽 L2(mm)
        /// </summary>
        public double HoopingH_R2GcL_b2
        {
            get { return (double)GetValue(HoopingH_R2GcL_b2Property); }
            set { SetValue(HoopingH_R2GcL_b2Property, value); }
        }

        /// <summary>
        /// 右侧墙 箍筋 下部弯钩伸出投影长度l(mm)
        /// </summary>
        public double HoopingH_R2GcL_HookLength
        {
            get { return (double)GetValue(HoopingH_R2GcL_HookLengthProperty); }
            set { SetValue(HoopingH_R2GcL_HookLengthProperty, value); }
        }

        /// <summary>
        /// 右侧墙 灌浆套筒 是否最后一个U筋可见
        /// </summary>
        public int HoopingH_R2GcL_IsLastVisible
        {
            // Int flag like the other visibility codes; no computed getter below reads it.
            get { return (int)GetValue(HoopingH_R2GcL_IsLastVisibleProperty); }
            set { SetValue(HoopingH_R2GcL_IsLastVisibleProperty, value); }
        }

        /// <summary>
        /// 右侧墙 箍筋上部拐角弧度 (mm)
        /// </summary>
        public double HoopingH_R2GcL_TurnRadius
        {
            get
            {
                // The turn radius follows the left sleeve's outer diameter and
                // Hooping_Diameter_Left, not Right_Sleeve_OutSideDiameter. Below four hoop
                // diameters a fixed 2.5 diameters is used: hoop 8 with sleeve 30 gives 20.
                if (Left_Sleeve_OutSideDiameter < 4 * Hooping_Diameter_Left)
                {
                    return  2.5 * Hooping_Diameter_Left;
                }

                // Otherwise the radius wraps the sleeve: half its diameter plus half a hoop
                // diameter, so sleeve 40 with hoop 8 gives 24. At exactly four diameters both
                // branches give 2.5 diameters, so the value has no jump at the switch.
                return Left_Sleeve_OutSideDiameter / 2 + 0.5 * Hooping_Diameter_Left;
            }
        }

        /// <summary>
        /// 右侧墙 灌浆套筒 箍筋到钢筋中心线距离 (mm)
        /// </summary>
        public double HoopingH_R2GcL_DistanceToCenter
        {
            get
            {
                // Adds R(√2 − 1) to the sleeve and hoop half-diameters and divides by √2, which is
                // the same as multiplying by cos 45°. With R 24, sleeve 40, hoop 8: (9.94 + 20 +
                // 4)/1.414 ≈ 24.0; with R 20, sleeve 30: (8.28 + 15 + 4)/1.414 ≈ 19.3. Because it
                // reads TurnRadius, it follows the same branch.
                return (HoopingH_R2GcL_TurnRadius * (Math.Sqrt(2) - 1) + Left_Sleeve_OutSideDiameter / 2 + Hooping_Diameter_Left / 2) / Math.Sqrt(2);
            }
        }

        /// <summary>
        /// 右侧墙【箍筋Gbl】到Gcl之间的距离(mm)
        /// </summary>
        public double HoopingH_R2GbL_Distance_To2GcL
        {
            // The gaps between the Gc, Gb and Gd hoops are kept only as these separate distances;
            // no total or end position is computed from them here.
            get { return (double)GetValue(HoopingH_R2GbL_Distance_To2GcLProperty); }
            set { SetValue(HoopingH_R2GbL_Distance_To2GcLProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋Gbl 间距(mm)
        /// </summary>
        public double HoopingH_R2GbL_Distance
        {
            get { return (double)GetValue(HoopingH_R2GbL_DistanceProperty); }
            set { SetValue(HoopingH_R2GbL_DistanceProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋Gbl 钢筋宽 L2(mm)
        /// </summary>
        public double HoopingH_R2GbL_b2
        {
            get { return (double)GetValue(HoopingH_R2GbL_b2Property); }
            set { SetValue(HoopingH_R2GbL_b2Property, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋  HoopingH_R2GbL_HookLength 下部弯钩 伸出长度(mm)
        /// </summary>
        public double HoopingH_R2GbL_HookLength
        {
            get { return (double)GetValue(HoopingH_R2GbL_HookLengthProperty); }
            set { SetValue(HoopingH_R2GbL_HookLengthProperty, value); }
        }
        /// <summary>
        /// 右侧墙【箍筋Gdl】到[HoopingH_R2GbL]之间的距离(mm)
        /// </summary>
        public double HoopingH_R2GdL_Distance_To2GbL
        {
            get { return (double)GetValue(HoopingH_R2GdL_Distance_To2GbLProperty); }
            set { SetValue(HoopingH_R2GdL_Distance_To2GbLProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋[HoopingH_R2GdL]距离顶部 距离L1(mm)(弯钩不计)
        /// </summary>
        public double HoopingH_R2GdL_Distance_ToTop
        {
            get { return (double)GetValue(HoopingH_R2GdL_Distance_ToTopProperty); }
            set { SetValue(HoopingH_R2GdL_Distance_ToTopProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋[HoopingH_R2GdL] 上(HoopingH_R2GdL_Type=1)下(HoopingH_R2GdL_Type=0)弯钩 伸出长度(mm)
        /// </summary>
        public double HoopingH_R2GdL_HookLength
        {
            get { return (double)GetValue(HoopingH_R2GdL_HookLengthProperty); }
            set { SetValue(HoopingH_R2GdL_HookLengthProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋[HoopingH_R2GdL] 上 还是 弯钩为下弯钩 0为下 1为上
        /// </summary>
        public int HoopingH_R2GdL_Type
        {
            // HoopingH_R2GdL_HookLength is stored without regard to this code, so changing the
            // type leaves the stored length as it was.
            get { return (int)GetValue(HoopingH_R2GdL_TypeProperty); }
            set { SetValue(HoopingH_R2GdL_TypeProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋[HoopingH_R2GdL]水平上下视角中其中一个是否外伸 外伸为1 不外伸为0
        /// </summary>
        public int HoopingH_R2GdL_IsOut
        {
            get { return (int)GetValue(HoopingH_R2GdL_IsOutProperty); }
            set { SetValue(HoopingH_R2GdL_IsOutProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋[HoopingH_R2GdL] 是否最后一排可见 1为可见 0为不可见
        /// </summary>
        public int HoopingH_R2GdL_Last_IsVisible
        {
            get { return (int)GetValue(HoopingH_R2GdL_Last_IsVisibleProperty); }
            set { SetValue(HoopingH_R2GdL_Last_IsVisibleProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋【Gal】距离底部 距离L1(mm)(弯钩长度不计)
        /// </summary>
        public double HoopingH_R2GaL_Distance_ToBottom
        {
            get { return (double)GetValue(HoopingH_R2GaL_Distance_ToBottomProperty); }
            set { SetValue(HoopingH_R2GaL_Distance_ToBottomProperty, value); }
        }
        /// <summary>
        /// 右侧墙 箍筋【Gal】之间的距离(mm)
        /// </summary>
        public double HoopingH_R2GaL_Distance
        {
            get { return (double)GetValue(HoopingH_R2GaL_DistanceProperty); }
            set { SetValue(HoopingH_R2GaL_DistanceProperty, value); }
        }
        #endregion

        #region 右侧连接钢筋参数 
        /// <summary>
        /// 右侧墙 连系筋左 直径(mm)
        /// </summary>
        public double Lacing_R2LcL_Diameter
        {
            // The R2 groups (LcL, LbL, LaL) form the left-hand tie-bar set and the R3 groups (Lc,
            // Lb, La) the right-hand set, each with its own diameter and hook length; none is read
            // by a computed getter below.
            get { return (double)GetValue(Lacing_R2LcL_DiameterProperty); }
            set { SetValue(Lacing_R2LcL_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧墙 连系筋左 钩长(mm)
        /// </summary>
        public double Lacing_R2LcL_HookLength
        {
            get { return (double)GetValue(Lacing_R2LcL_HookLengthProperty); }
            set { SetValue(Lacing_R2LcL_HookLengthProperty, value); }
        }

        /// <summary>
        /// 右侧墙 连系筋左 直径(mm)
        /// </summary>
        public double Lacing_R2LbL_Diameter
        {
            get { return (double)GetValue(Lacing_R2LbL_DiameterProperty); }
            set { SetValue(Lacing_R2LbL_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧墙 连系筋左 钩长(mm)
        /// </summary>
        public double Lacing_R2LbL_HookLength
        {
            get { return (double)GetValue(Lacing_R2LbL_HookLengthProperty); }
            set { SetValue(Lacing_R2LbL_HookLengthProperty, value); }
        }

        /// <summary>
        /// 右侧墙 连系筋左 直径(mm)
        /// </summary>
        public double Lacing_R2LaL_Diameter
        {
            get { return (double)GetValue(Lacing_R2LaL_DiameterProperty); }
            set { SetValue(Lacing_R2LaL_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧墙 连系筋左 钩长(mm)
        /// </summary>
        public double Lacing_R2LaL_HookLength
        {
            get { return (double)GetValue(Lacing_R2LaL_HookLengthProperty); }
            set { SetValue(Lacing_R2LaL_HookLengthProperty, value); }
        }

        /// <summary>
        /// 右侧墙 连系筋右 直径(mm)
        /// </summary>
        public double Lacing_R3Lc_Diameter
        {
            get { return (double)GetValue(Lacing_R3Lc_DiameterProperty); }
            set { SetValue(Lacing_R3Lc_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧墙 连系筋右 钩长(mm)
        /// </summary>
        public double Lacing_R3Lc_HookLength
        {
            get { return (double)GetValue(Lacing_R3Lc_HookLengthProperty); }
            set { SetValue(Lacing_R3Lc_HookLengthProperty, value); }
        }

        /// <summary>
        /// 右侧墙 连系筋右 直径(mm)
        /// </summary>
        public double Lacing_R3Lb_Diameter
        {
            get { return (double)GetValue(Lacing_R3Lb_DiameterProperty); }
            set { SetValue(Lacing_R3Lb_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧墙 连系筋右 钩长(mm)
        /// </summary>
        public double Lacing_R3Lb_HookLength
        {
            get { return (double)GetValue(Lacing_R3Lb_HookLengthProperty); }
            set { SetValue(Lacing_R3Lb_HookLengthProperty, value); }
        }

        /// <summary>
        /// 右侧墙 连系筋右 直径(mm)
        /// </summary>
        public double Lacing_R3La_Diameter
        {
            get { return (double)GetValue(Lacing_R3La_DiameterProperty); }
            set { SetValue(Lacing_R3La_DiameterProperty, value); }
        }
        /// <summary>
        /// 右侧墙 连系筋右 钩长(mm)
        /// </summary>
        public double Lacing_R3La_HookLength
        {
            get { return (double)GetValue(Lacing_R3La_HookLengthProperty); }
            set { SetValue(Lacing_R3La_HookLengthProperty, value); }
        }
        #endregion

        #region 右侧套筒参数
        /// <summary>
        /// 右侧灌浆套筒 一 外直径(mm)
        /// </summary>
        public double Right_Sleeve_OutSideDiameter
        {
            // The right sleeves mirror the left set field for field under the Right_Sleeve_* and
            // Right_Sleeve1_* keys; no getter here reads them, including the right wall's hoop
            // turn radius.
            get { return (double)GetValue(Right_Sleeve_OutSideDiameterProperty); }
            set { SetValue(Right_Sleeve_OutSideDiameterProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 一 高(mm)
        /// </summary>
        public double Right_Sleeve_Height
        {
            get { return (double)GetValue(Right_Sleeve_HeightProperty); }
            set { SetValue(Right_Sleeve_HeightProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 一 距离内钢筋距离L2(mm)
        /// </summary>
        public double Right_Sleeve_Depth_L2
        {
            get { return (double)GetValue(Right_Sleeve_Depth_L2Property); }
            set { SetValue(Right_Sleeve_Depth_L2Property, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 一 上钢筋直径(mm)
        /// </summary>
        public double Right_Sleeve_Rebar_Diameter_Up
        {
            get { return (double)GetValue(Right_Sleeve_Rebar_Diameter_UpProperty); }
            set { SetValue(Right_Sleeve_Rebar_Diameter_UpProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 一 下钢筋直径(mm)
        /// </summary>
        public double Right_Sleeve_Rebar_Diameter_Down
        {
            get { return (double)GetValue(Right_Sleeve_Rebar_Diameter_DownProperty); }
            set { SetValue(Right_Sleeve_Rebar_Diameter_DownProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 一 进浆口位置 底距离(mm)
        /// </summary>
        public double Right_Sleeve_InputPosition_Bottom
        {
            get { return (double)GetValue(Right_Sleeve_InputPosition_BottomProperty); }
            set { SetValue(Right_Sleeve_InputPosition_BottomProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 一 进浆口位置 顶距离(mm)
        /// </summary>
        public double Right_Sleeve_InputPosition_Top
        {
            get { return (double)GetValue(Right_Sleeve_InputPosition_TopProperty); }
            set { SetValue(Right_Sleeve_InputPosition_TopProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 二 外直径(mm)
        /// </summary>
        public double Right_Sleeve1_OutSideDiameter
        {
            get { return (double)GetValue(Right_Sleeve1_OutSideDiameterProperty); }
            set { SetValue(Right_Sleeve1_OutSideDiameterProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 二 高(mm)
        /// </summary>
        public double Right_Sleeve1_Height
        {
            get { return (double)GetValue(Right_Sleeve1_HeightProperty); }
            set { SetValue(Right_Sleeve1_HeightProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 二 距离内钢筋距离L2(mm)
        /// </summary>
        public double Right_Sleeve1_Depth_L2
        {
            get { return (double)GetValue(Right_Sleeve1_Depth_L2Property); }
            set { SetValue(Right_Sleeve1_Depth_L2Property, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 二 上钢筋直径(mm)
        /// </summary>
        public double Right_Sleeve1_Rebar_Diameter_Up
        {
            get { return (double)GetValue(Right_Sleeve1_Rebar_Diameter_UpProperty); }
            set { SetValue(Right_Sleeve1_Rebar_Diameter_UpProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 二 下钢筋直径(mm)
        /// </summary>
        public double Right_Sleeve1_Rebar_Diameter_Down
        {
            get { return (double)GetValue(Right_Sleeve1_Rebar_Diameter_DownProperty); }
            set { SetValue(Right_Sleeve1_Rebar_Diameter_DownProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 二 进浆口位置 底距离(mm)
        /// </summary>
        public double Right_Sleeve1_InputPosition_Bottom
        {
            get { return (double)GetValue(Right_Sleeve1_InputPosition_BottomProperty); }
            set { SetValue(Right_Sleeve1_InputPosition_BottomProperty, value); }
        }

        /// <summary>
        /// 右侧灌浆套筒 二 进浆口位置 顶距离(mm)
        /// </summary>
        public double Right_Sleeve1_InputPosition_Top
        {
            get { return (double)GetValue(Right_Sleeve1_InputPosition_TopProperty); }
            set { SetValue(Right_Sleeve1_InputPosition_TopProperty, value); }
        }

        /// <summary>
        /// 右侧墙梁 顶梁标高
        /// </summary>
        public string Level_3a
        {
            // Levels are held as strings and returned as set; nothing here parses or compares
            // them, so their format is left to whoever sets and reads them.
            get => (string)GetValue(Level_3aProperty);
            set => SetValue(Level_3aProperty, value);
        }
        /// <summary>
        /// 右侧墙梁 底梁标高
        /// </summary>
        public string Level_3b
        {
            get => (string)GetValue(Level_3bProperty);
            set => SetValue(Level_3bProperty, value);
        }
        /// <summary>
        /// 右侧墙梁 主筋标高
        /// </summary>
        public string Level_3c
        {
            get => (string)GetValue(Level_3cProperty);
            set => SetValue(Level_3cProperty, value);
        }
        /// <summary>
        /// 右侧墙梁 左侧主筋标高
        /// </summary>
        public string Level_2ZaL
        {
            get => (string)GetValue(Level_2ZaLProperty);
            set => SetValue(Level_2ZaLProperty, value);
        }
        /// <summary>
        /// 右侧墙梁 右侧主筋标高
        /// </summary>
        public string Level_2ZaR
        {
            get => (string)GetValue(Level_2ZaRProperty);
            set => SetValue(Level_2ZaRProperty, value);
        }
        /// <summary>
        /// 右侧墙梁 拉筋标高
        /// </summary>
        public string Level_3d
        {
            get => (string)GetValue(Level_3dProperty);
            set => SetValue(Level_3dProperty, value);
        }
        /// <summary>
        /// 右侧墙梁 竖向左侧标高
        /// </summary>
        public string Level_3e
        {
            get => (string)GetValue(Level_3eProperty);
            set => SetValue(Level_3eProperty, value);
        }
        /// <summary>
        /// 右侧墙梁 竖向右侧标高
        /// </summary>
        public string Level_3f
        {
            get => (string)GetValue(Level_3fProperty);
            set => SetValue(Level_3fProperty, value);
        }
        /// <summary>
        /// 左侧墙身 左侧套筒标高
        /// </summary>
        public string Level_2GaL
        {
            // The Level_2* members follow the same string pass-through pattern, one per bar group
            // named in the key (Ga, Gb, Gc, Gd with L and R, and La).
            get => (string)GetValue(Level_2GaLProperty);
            set => SetValue(Level_2GaLProperty, value);
        }
        /// <summary>
        /// 左侧墙身 右侧套筒标高
        /// </summary>
        public string Level_2GaR
        {
            get => (string)GetValue(Level_2GaRProperty);
            set => SetValue(Level_2GaRProperty, value);
        }
        /// <summary>
        /// 左侧墙身 左侧箍筋标高
        /// </summary>
        public string Level_2GbL
        {
            get => (string)GetValue(Level_2GbLProperty);
            set => SetValue(Level_2GbLProperty, value);
        }
        /// <summary>
        /// 左侧墙身 右侧箍筋标高
        /// </summary>
        public string Level_2GbR
        {
            get => (string)GetValue(Level_2GbRProperty);
            set => SetValue(Level_2GbRProperty, value);
        }
        /// <summary>
        /// 左侧墙身 左侧U籍标高
        /// </summary>
        public string Level_2GcL
        {
            get => (string)GetValue(Level_2GcLProperty);
            set => SetValue(Level_2GcLProperty, value);
        }
        /// <summary>
        /// 左侧墙身 右侧U籍标高
        /// </summary>
        public string Level_2GcR
        {
            get => (string)GetValue(Level_2GcRProperty);
            set => SetValue(Level_2GcRProperty, value);
        }
        /// <summary>
        /// 左侧墙身 左侧端部箍筋标高
        /// </summary>
        public string Level_2GdL
        {
            get => (string)GetValue(Level_2GdLProperty);
            set => SetValue(Level_2GdLProperty, value);
        }
        /// <summary>
        /// 左侧墙身 右侧端部箍筋标高
        /// </summary>
        public string Level_2GdR
        {
            get => (string)GetValue(Level_2GdRProperty);
            set => SetValue(Level_2GdRProperty, value);
        }
        /// <summary>
        /// 左侧墙身 竖向标高
        /// </summary>
        public string Level_2LaL
        {
            get => (string)GetValue(Level_2LaLProperty);
            set => SetValue(Level_2LaLProperty, value);
        }
        #endregion
    }
}
