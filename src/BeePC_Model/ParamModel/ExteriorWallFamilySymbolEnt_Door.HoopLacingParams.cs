using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows;


namespace BeePC_Model.ParamModel
{
    /// <summary>
    ///   土建参数之外墙族类型参数   - 门洞边门边
    /// AddHard 嵌套编辑规范，请参考《门联窗联结构施工图标准化设计软件开发任务书》
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region Lacing_2ZaL 横向纵筋2(门边纵筋)

        #region Lacing_2ZaL_HookLengthTop/Bottom_Left/Right 纵筋的右上、右下、左上、左下竖直段长度
#region RebarV_2ZaL_HookLengthTop_Right 楼层梁的纵筋上角部竖直段长度 - 右侧
        [OutputParam("RebarV_2ZaL_HookLengthTop_Right", UnitType.UT_Length)]
        public double RebarV_2ZaL_HookLengthTop_Right
        {
            get
            {
                // The unboxing cast throws InvalidCastException if the stored value is not a boxed
                // double.
                return (double)this.GetValue(RebarV_2ZaL_HookLengthTop_RightProperty);
            }
            set
            {
                this.SetValue(RebarV_2ZaL_HookLengthTop_RightProperty, value, true, true);
            }
        }
        #endregion

        #region RebarV_2ZaL_HookLengthBottom_Left 楼层纵筋右下角部竖直段长度 - 左侧
        [OutputParam("RebarV_2ZaL_HookLengthBottom_Left", UnitType.UT_Length)]
        public double RebarV_2ZaL_HookLengthBottom_Left
        {
            get
            {
                return (double)this.GetValue(RebarV_2ZaL_HookLengthBottom_LeftProperty);
            }
            set
            {
                this.SetValue(RebarV_2ZaL_HookLengthBottom_LeftProperty, value, true, true);
            }
        }

        #endregion

        #region RebarV_2ZaL_HookLengthBottom_Right 纵筋右下角部竖直段长度 - 右侧
        [OutputParam("RebarV_2ZaL_HookLengthBottom_Right", UnitType.UT_Length)]
        public double RebarV_2ZaL_HookLengthBottom_Right
        {
            get
            {
                return (double)this.GetValue(RebarV_2ZaL_HookLengthBottom_RightProperty);
            }
            set
            {
                this.SetValue(RebarV_2ZaL_HookLengthBottom_RightProperty, value, true, true);
            }
        }
        #endregion
        #endregion

        #region HoopingH_X_Radius 内环箍半径
        /// <summary>
        /// The bend radius is taken as twice the left hoop diameter, so a 10 hoop gives 20. The
        /// DistanceToCenter formula below depends on this value.
        /// </summary>
        public double HoopingH_2GdL_Radius
        {
            get
            {
                return 2 * this.Hooping_Diameter_Left;
            }
        }
        /// <summary>
        /// Right-side bend radius, also twice the hoop diameter. It must stay paired with
        /// HoopingH_R2GdL_DistanceToCenter.
        /// </summary>
        public double HoopingH_R2GdL_Radius
        {
            get
            {
                return 2 * this.Hooping_Diameter_Right;
            }
        }
        #endregion

        #region HoopingH_X_DistanceToCenter 内环箍中心线与主体外围箍中心线的距离
        /// <summary>
        /// Offset from the inner hoop centre line to the outer hoop centre line on the left:
        /// (R·(√2−1) + bar diameter/2)/√2 + hoop diameter/2. For example, with a 10 hoop, R = 20
        /// and a 20 bar: (8.28 + 10)/1.414 + 5 ≈ 17.93.
        /// </summary>
        public double HoopingH_2GdL_DistanceToCenter
        {
            get
            {
                return
                   (HoopingH_2GdL_Radius * (Math.Sqrt(2) - 1) +
                     this.RebarV_2ZaL_Diameter_Left / 2.0) / Math.Sqrt(2.0) + 0.5 *
                    this.Hooping_Diameter_Left;
            }
        }
        /// <summary>
        /// Right-side mirror of HoopingH_2GdL_DistanceToCenter. It uses the right hoop diameter,
        /// the right 2ZaL diameter and HoopingH_R2GdL_Radius.
        /// </summary>
        public double HoopingH_R2GdL_DistanceToCenter
        {
            get
            {
                return
                    (HoopingH_R2GdL_Radius * (Math.Sqrt(2) - 1) +
                      this.RebarV_2ZaL_Diameter_Right / 2.0) / Math.Sqrt(2.0) +
                    0.5 * this.Hooping_Diameter_Right;
            }
        }
        #endregion

        #region RebarV_2ZaL_Distance_ToEdgeY 右下=内环箍直径 
        /// <summary>
        /// RebarV_2ZaL_Distance_ToEdgeY   门边竖向构造钢筋 X 到主外筋表边缘距离
        /// 左侧 左侧计算结果包含PPP文档中的 文档默认左侧情况 和 修改门边竖向钢筋(钢筋路) 两种情况
        /// </summary>
        public double RebarV_2ZaL_Distance_ToEdgeY
        {
            // The default layout is used when the 3a edge bar is hidden or when RebarVs_X_Left has
            // fewer than two entries. Otherwise one of the two modified-path formulas applies.
            get
            {
                #region 默认情况
                if (RebarV_3a_Edge_IsVisible_Left == 0 ||
                    RebarVs_X_Left.Count < 2)
                {
                    return this.Protect_Thickness_Left +
                           this.Hooping_Diameter_Left +
                           this.Sleeve_OutSideDiameter_Left1 / 2.0 -
                           RebarV_3a_Diameter_Left / 2.0 -
                           Hooping_Diameter_Left / 2.0 +
                           HoopingH_2GdL_DistanceToCenter;
                }
                #endregion
                #region 修改门边竖向钢筋(钢筋路)
                // The 3b-based formula applies when 3b plus a hoop is wider than half of (sleeve −
                // 3a). For example, with a 40 sleeve and a 20 3a bar the limit is 10, so an 8 3b
                // bar with an 8 hoop (16) takes this branch.
                if (RebarV_3b_Diameter_Left + Hooping_Diameter_Left >
                    (Sleeve_OutSideDiameter_Left1 - RebarV_3a_Diameter_Left) / 2.0)
                {
                    return this.Protect_Thickness_Left +
                    this.Hooping_Diameter_Left +
                    RebarV_3b_Diameter_Left +
                    this.Hooping_Diameter_Left / 2 +
                    HoopingH_DistanceToCenter_Left;
                }
                #endregion
                // In this case 3b plus a hoop fits beside the sleeve, so the position is measured
                // from the sleeve centre with half a hoop of cover.
                return this.Protect_Thickness_Left +
                    this.Hooping_Diameter_Left / 2.0 +
                    this.Sleeve_OutSideDiameter_Left1 / 2.0 -
                    RebarV_3a_Diameter_Left / 2.0 +
                    HoopingH_DistanceToCenter_Left;
            }
        }
        /// <summary>
        /// RebarV_2ZaL_Distance_ToEdgeY   门边竖向构造钢筋 X 到主外筋表边缘距离
        /// 右侧 右侧计算结果包含PPP文档中的 文档默认右侧情况 和 修改门边竖向钢筋(钢筋路) 两种情况
        /// </summary>
        public double RebarV_R2ZaL_Distance_ToEdgeY
        {
            // Right-side mirror of RebarV_2ZaL_Distance_ToEdgeY, with the same default test and
            // the same 3b threshold, using the right-side values.
            get
            {
                #region 默认情况
                if (RebarV_3a_Edge_IsVisible_Right==0||
                    RebarVs_X_Right.Count < 2)
                {
                    return this.Protect_Thickness_Right +
                           this.Hooping_Diameter_Right +
                           this.Sleeve_OutSideDiameter_Right1/2.0 -
                           RebarV_3a_Diameter_Right/2.0 -
                           Hooping_Diameter_Right/2.0 +
                           HoopingH_R2GdL_DistanceToCenter;
                }
                #endregion
                #region 修改门边竖向钢筋(钢筋路)
                // Uses the same threshold as the left side: 3b + hoop is compared with (sleeve −
                // 3a)/2 using the right-side diameters.
                if (RebarV_3b_Diameter_Right + Hooping_Diameter_Right >
                    (Sleeve_OutSideDiameter_Right1 - RebarV_3a_Diameter_Right) / 2.0)
                {
                    return this.Protect_Thickness_Right +
                    this.Hooping_Diameter_Right +
                    RebarV_3b_Diameter_Right +
                    this.Hooping_Diameter_Right / 2 +
                    HoopingH_DistanceToCenter_Right;
                }
                #endregion
                return this.Protect_Thickness_Right +
                    this.Hooping_Diameter_Right / 2.0 +
                    this.Sleeve_OutSideDiameter_Right1 / 2.0 -
                    RebarV_3a_Diameter_Right / 2.0 +
                    HoopingH_DistanceToCenter_Right;
            }
        }
        #endregion

        #endregion

        #region Lacing_2ZbL 横向纵筋3(门宽纵筋)
        #region RebarV_2ZbL_Diameter_Left/Right 横向纵筋3(门宽纵筋) - 左侧/右侧
        [OutputParam("RebarV_2ZbL_Diameter_Left", UnitType.UT_Length)]
        public double RebarV_2ZbL_Diameter_Left
        {
            get
            {
                return (double)this.GetValue(RebarV_2ZbL_Diameter_LeftProperty);
            }
            set
            {
                this.SetValue(RebarV_2ZbL_Diameter_LeftProperty, value, true, true);
            }
        }
        [OutputParam("RebarV_2ZbL_Diameter_Right", UnitType.UT_Length)]
        public double RebarV_2ZbL_Diameter_Right
        {
            get
            {
                return (double)this.GetValue(RebarV_2ZbL_Diameter_RightProperty);
            }
            set
            {
                this.SetValue(RebarV_2ZbL_Diameter_RightProperty, value, true, true);
            }
        }
        #endregion

        #region RebarV_2ZbL_Distance_ToLeft_Left/Right 距上一相同类钢筋间距 - 左侧/右侧
        [OutputParam("RebarV_2ZbL_Distance_ToLeft_Left", UnitType.UT_Length)]
        public double RebarV_2ZbL_Distance_ToLeft_Left
        {
            get
            {
                return (double)GetValue(RebarV_2ZbL_Distance_ToLeft_LeftProperty);
            }
            set
            {
                SetValue(RebarV_2ZbL_Distance_ToLeft_LeftProperty, value, true, true);
            }
        }
        [OutputParam("RebarV_2ZbL_Distance_ToLeft_Right", UnitType.UT_Length)]
        public double RebarV_2ZbL_Distance_ToLeft_Right
        {
            get
            {
                return (double)GetValue(RebarV_2ZbL_Distance_ToLeft_RightProperty);
            }
            set
            {
                SetValue(RebarV_2ZbL_Distance_ToLeft_RightProperty, value, true, true);
            }
        }
        #endregion

        #region RebarV_2ZbL_IsVisible_Left/Right 按钢筋显示标志
        [OutputParam("RebarV_2ZbL_IsVisible_Left", UnitType.UT_Undefined)]
        public int RebarV_2ZbL_IsVisible_Left
        {
            get
            {
                // The cast requires a boxed int. The value is used as a 0/1-style flag.
                return (int)GetValue(RebarV_2ZbL_IsVisible_LeftProperty);
            }
            set
            {
                SetValue(RebarV_2ZbL_IsVisible_LeftProperty, value, true, true);
            }
        }
        [OutputParam("RebarV_2ZbL_IsVisible_Right", UnitType.UT_Undefined)]
        public int RebarV_2ZbL_IsVisible_Right
        {
            get
            {
                return (int)GetValue(RebarV_2ZbL_IsVisible_RightProperty);
            }
            set
            {
                SetValue(RebarV_2ZbL_IsVisible_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// The getter reads only the left side, so it is meaningful only while both sides hold the
        /// same flag. The setter keeps them equal by writing both inside one WantToModify call.
        /// </summary>
        public int RebarV_2ZbL_IsVisible
        {
            get
            {
                //2ZbL状态一样，随便输出一个
                return RebarV_2ZbL_IsVisible_Left;
            }
            set
            {
                WantToModify(() =>
                {
                 // The combined setters pass false for both trailing flags, while the single-side
                 // setters pass true.
                 SetValue(RebarV_2ZbL_IsVisible_LeftProperty, value, false, false);
                 SetValue(RebarV_2ZbL_IsVisible_RightProperty, value, false, false);
                });

            }
        }
        #endregion

        #region RebarV_2ZaL_Distance_ToLeft_Left/Right 距右侧 X 钢筋距离(that - 2zbl) - 左侧/右侧
        /// <summary>
        /// Exposes the 2ZaL distance measured past 2ZbL, which is the stored value plus the 2ZbL
        /// spacing. The setter subtracts the current spacing so that the getter returns exactly the
        /// given value afterwards. For example, with a spacing of 100, setting 350 stores 250.
        /// </summary>
        public double RebarV_2ZaL_Distance_To2Zbl_Left_no2zbl
        {
            get
            {
                return RebarV_2ZaL_Distance_To2Zbl_Left + RebarV_2ZbL_Distance_ToLeft_Left;
            }
            set
            {
                SetValue(RebarV_2ZaL_Distance_To2Zbl_LeftProperty, value - RebarV_2ZbL_Distance_ToLeft_Left, true, true);
            }
        }
        /// <summary>
        /// Right-side version. It subtracts RebarV_2ZbL_Distance_ToLeft_Right before storing.
        /// </summary>
        public double RebarV_2ZaL_Distance_To2Zbl_Right_no2zbl
        {
            get
            {
                return RebarV_2ZaL_Distance_To2Zbl_Right + RebarV_2ZbL_Distance_ToLeft_Right;
            }
            set
            {
                SetValue(RebarV_2ZaL_Distance_To2Zbl_RightProperty, value - RebarV_2ZbL_Distance_ToLeft_Right, true, true);
            }
        }
        #endregion

        #region RebarV_2ZbL_Height 横向纵筋3(门宽纵筋)高度
        /// <summary>
        /// The same edge offset is taken off both the top and the bottom. For example, a 3000 wall
        /// with 50 gives 2900. The result goes negative if the offset is more than half the wall
        /// height.
        /// </summary>
        public double RebarV_2ZbL_Height
        {
            get
            {
                return this.Height_Wall - 2.0 * this.RebarV_Distance_ToBottom_Left;
            }
        }
        /// <summary>
        /// Right-side height, using RebarV_Distance_ToBottom_Right.
        /// </summary>
        public double RebarV_R2ZbL_Height
        {
            get
            {
                return this.Height_Wall - 2.0 * this.RebarV_Distance_ToBottom_Right;
            }
        }
        #endregion

        #endregion

        #region HoopingH_2GcL 门(外突24D,30D百分之25最小面积)
        #region HoopingH_2GcL_Distance_ToBottom_Left/Right 距下边边缘距离 - 左/右侧
        [OutputParam("HoopingH_2GcL_Distance_ToBottom_Left", UnitType.UT_Length)]
        public double HoopingH_2GcL_Distance_ToBottom_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Distance_ToBottom_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Distance_ToBottom_LeftProperty, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GcL_Distance_ToBottom_Right", UnitType.UT_Length)]
        public double HoopingH_2GcL_Distance_ToBottom_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Distance_ToBottom_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Distance_ToBottom_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// Returns the left value on the assumption that both sides are kept equal through this
        /// setter.
        /// </summary>
        public double HoopingH_2GcL_Distance_ToBottom
        {
            get
            {
                //2GcL参数一致，输出左侧作为默认输出
                return HoopingH_2GcL_Distance_ToBottom_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(HoopingH_2GcL_Distance_ToBottom_LeftProperty, value, false, false);
                    this.SetValue(HoopingH_2GcL_Distance_ToBottom_RightProperty, value, false, false);
                });

            }
        }
        #endregion

        #region HoopingH_2GcL_Count_Left/Right 根数 - 左侧/右侧
        [OutputParam("HoopingH_2GcL_Count_Left", UnitType.UT_Undefined)]
        public int HoopingH_2GcL_Count_Left
        {
            get
            {
                // The count selects the branch in HoopingH_2GbL_Distance_To2GcL. Values 1 to 3
                // have their own branches, and any other value falls to the Left2 branch.
                return (int)this.GetValue(HoopingH_2GcL_Count_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Count_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GcL_Count_Right", UnitType.UT_Undefined)]
        public int HoopingH_2GcL_Count_Right
        {
            get
            {
                return (int)this.GetValue(HoopingH_2GcL_Count_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Count_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GcL_Space_Left/Right 门(外突24D,30D百分之25最小面积)Space
        [OutputParam("HoopingH_2GcL_Space_Left", UnitType.UT_Undefined)]
        public double HoopingH_2GcL_Space_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Space_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Space_LeftProperty, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GcL_Space_Right", UnitType.UT_Undefined)]
        public double HoopingH_2GcL_Space_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Space_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Space_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// Cumulative offset of the second stirrup, measured from the same origin as Space_Left and
        /// not from the first stirrup.
        /// </summary>
        [OutputParam("HoopingH_2GcL_Space_Left1", UnitType.UT_Undefined)]
        public double HoopingH_2GcL_Space_Left1
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Space_Left1Property);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Space_Left1Property, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GcL_Space_Right1", UnitType.UT_Undefined)]
        public double HoopingH_2GcL_Space_Right1
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Space_Right1Property);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Space_Right1Property, value, true, true);
            }
        }

        /// <summary>
        /// Cumulative offset of the third stirrup. HoopingH_2GcL_Space2 reads the gap as Left2 −
        /// Left1.
        /// </summary>
        [OutputParam("HoopingH_2GcL_Space_Left2", UnitType.UT_Undefined)]
        public double HoopingH_2GcL_Space_Left2
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Space_Left2Property);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Space_Left2Property, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GcL_Space_Right2", UnitType.UT_Undefined)]
        public double HoopingH_2GcL_Space_Right2
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_Space_Right2Property);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_Space_Right2Property, value, true, true);
            }
        }

        /// <summary>
        /// Returns the left spacing. The right side may differ by a constant offset, because edits
        /// apply a diff to both sides.
        /// </summary>
        public double HoopingH_2GcL_Space
        {
            get
            {
                //2GcL的Space接口统一，默认返回左侧
                return HoopingH_2GcL_Space_Left;
            }
            set
            {
                // The diff is taken from the left value only and then applied to both sides by
                // HoopingH_2GcL_SpaceChanged. For example, with Left = 100 and the value set to
                // 120, every later offset and the 2GbL distance move by 20.
                WantToModify(() =>
                {
                    double val = value - HoopingH_2GcL_Space_Left;
                    HoopingH_2GcL_SpaceChanged(2,val);
                });
            }
        }

        /// <summary>
        /// Gap between the first and second stirrups, derived from the cumulative stored offsets.
        /// For example, with Left = 100 and Left1 = 250, this returns 150.
        /// </summary>
        public double HoopingH_2GcL_Space1
        {
            get
            {
                //2GcL的Space1接口统一，默认返回左侧
                return HoopingH_2GcL_Space_Left1 - HoopingH_2GcL_Space_Left;
            }
            set
            {
                // Setting the gap to 200 when it is 150 gives a diff of 50, so Left1 becomes 300
                // and Left2 moves by 50 as well. Space2 is therefore unchanged.
                WantToModify(() =>
                {
                    double val = value - HoopingH_2GcL_Space1;
                    HoopingH_2GcL_SpaceChanged(3, val);
                });
            }
        }

        /// <summary>
        /// Gap between the second and third stirrups, taken as Left2 − Left1 on the left side.
        /// </summary>
        public double HoopingH_2GcL_Space2
        {
            get
            {
                //2GcL的Space2接口统一，默认返回左侧
                return HoopingH_2GcL_Space_Left2 - HoopingH_2GcL_Space_Left1;
            }
            set
            {
                WantToModify(() =>
                {
                    double val = value - HoopingH_2GcL_Space2;
                    HoopingH_2GcL_SpaceChanged(4, val);
                });
            }
        }

        /// <summary>
        /// Shifts every stored stirrup offset from position index onward by diffval, on both sides.
        /// Index 2 moves Space, Space1, Space2 and the 2GbL distance. Index 3 starts at Space1,
        /// index 4 at Space2, and 5 or more moves only the 2GbL distance. The stored Space_Left1
        /// and Space_Left2 values are cumulative, so moving every later offset by the same amount
        /// keeps the gaps after the edited one unchanged. The right side gets the same diff even
        /// when its values differ from the left, so each side keeps its own offset from the other.
        /// </summary>
        private void HoopingH_2GcL_SpaceChanged(int index,double diffval)
        {
            if (index <= 2)
            {
                SetValue(HoopingH_2GcL_Space_LeftProperty, HoopingH_2GcL_Space_Left + diffval, false, false);
                SetValue(HoopingH_2GcL_Space_RightProperty, HoopingH_2GcL_Space_Right + diffval, false, false);
            }
            if (index <= 3)
            {
                SetValue(HoopingH_2GcL_Space_Left1Property, HoopingH_2GcL_Space_Left1 + diffval, false, false);
                SetValue(HoopingH_2GcL_Space_Right1Property, HoopingH_2GcL_Space_Right1 + diffval, false, false);
            }
            if (index <= 4)
            {
                SetValue(HoopingH_2GcL_Space_Left2Property, HoopingH_2GcL_Space_Left2 + diffval, false, false);
                SetValue(HoopingH_2GcL_Space_Right2Property, HoopingH_2GcL_Space_Right2 + diffval, false, false);
            }
            SetValue(HoopingH_2GbL_Distance_To2GcL_LeftProperty, HoopingH_2GbL_Distance_To2GcL_Left + diffval, false, false);
            SetValue(HoopingH_2GbL_Distance_To2GcL_RightProperty, HoopingH_2GbL_Distance_To2GcL_Right + diffval, false, false);
        }
        #endregion

        #region HoopingH_2GcL_b2_Left/Right B2值 - 左侧/右侧
        [OutputParam("HoopingH_2GcL_b2_Left", UnitType.UT_Length)]
        public double HoopingH_2GcL_b2_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_b2_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_b2_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GcL_b2_Right", UnitType.UT_Length)]
        public double HoopingH_2GcL_b2_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_b2_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_b2_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GcL_HookLength_Left/Right 门左侧/右侧(外突24D,30D百分之25最小面积)弯钩长度
        [OutputParam("HoopingH_2GcL_HookLength_Left", UnitType.UT_Length)]
        public double HoopingH_2GcL_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_HookLength_LeftProperty, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GcL_HookLength_Right", UnitType.UT_Length)]
        public double HoopingH_2GcL_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GcL_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GcL_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GcL_TurnRadius 门(外突24D,30D百分之25最小面积)内环箍半径
        /// <summary>
        /// The bend radius follows the sleeve when the sleeve is at least four hoop diameters, and
        /// is 2.5 hoop diameters otherwise. The two branches meet exactly at sleeve = 4d, because
        /// 4d/2 + d/2 = 2.5d, so the radius never jumps. For example, with d = 8: a 40 sleeve gives
        /// 24 and a 30 sleeve gives 20.
        /// </summary>
        public double HoopingH_2GcL_TurnRadius
        {
            get
            {
                // Uses Sleeve_OutSideDiameter_Left, the stored property further down in this
                // class, and not Sleeve_OutSideDiameter_Left1, which RebarV_2ZaL_Distance_ToEdgeY
                // uses.
                if (this.Sleeve_OutSideDiameter_Left >= 4 * this.Hooping_Diameter_Left)
                {
                    return this.Sleeve_OutSideDiameter_Left / 2.0 + 0.5 * this.Hooping_Diameter_Left;
                }
                else
                {
                    return 2.5 * this.Hooping_Diameter_Left;
                }
            }
        }
        #endregion

        #region HoopingH_2GcL_DistanceToCenter 门(外突24D,30D百分之25最小面积)内环箍中心线与主体外围箍中心线的距离
        /// <summary>
        /// Offset from the inner hoop centre to the outer hoop centre around the sleeve on the
        /// left: (R·(√2−1) + sleeve/2 + hoop/2)/√2. For example, with d = 8, sleeve 40 and R = 24:
        /// (9.94 + 20 + 4)/1.414 ≈ 24.0.
        /// </summary>
        public double HoopingH_2GcL_DistanceToCenter
        {
            get
            {
                return
                   (HoopingH_2GcL_TurnRadius *
                   (Math.Sqrt(2) - 1) + this.Sleeve_OutSideDiameter_Left / 2.0 +
                    Hooping_Diameter_Left / 2.0) / Math.Sqrt(2.0);
            }
        }

        /// <summary>
        /// Right-side mirror of HoopingH_2GcL_TurnRadius, using the same 4d threshold and the same
        /// 2.5d floor.
        /// </summary>
        public double HoopingH_R2GcL_TurnRadius
        {
            get
            {
                if (Sleeve_OutSideDiameter_Right >= 4 * this.Hooping_Diameter_Right)
                {
                    return this.Sleeve_OutSideDiameter_Right / 2 + 0.5 * this.Hooping_Diameter_Right;
                }
                else
                {
                    return 2.5 * this.Hooping_Diameter_Right;
                }
            }
        }

        /// <summary>
        /// Right-side mirror of HoopingH_2GcL_DistanceToCenter, built on HoopingH_R2GcL_TurnRadius.
        /// </summary>
        public double HoopingH_R2GcL_DistanceToCenter
        {
            get
            {
                return
                   (HoopingH_R2GcL_TurnRadius * (Math.Sqrt(2) - 1) + this.Sleeve_OutSideDiameter_Right / 2.0 +
                    Hooping_Diameter_Right / 2.0) / Math.Sqrt(2.0);
            }
        }
        #endregion

        #region HoopingH_2GbL_Distance_To2GcL/X 箍距下一根钢筋距离
        [OutputParam("HoopingH_2GbL_Distance_To2GcL_Left", UnitType.UT_Length)]
        public double HoopingH_2GbL_Distance_To2GcL_Left
        {
            get
            {
                return (double)GetValue(HoopingH_2GbL_Distance_To2GcL_LeftProperty);
            }
            set
            {
                SetValue(HoopingH_2GbL_Distance_To2GcL_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GbL_Distance_To2GcL_Right", UnitType.UT_Length)]
        public double HoopingH_2GbL_Distance_To2GcL_Right
        {
            get
            {
                return (double)GetValue(HoopingH_2GbL_Distance_To2GcL_RightProperty);
            }
            set
            {
                SetValue(HoopingH_2GbL_Distance_To2GcL_RightProperty, value, true, true);
            }
        }
        
        /// <summary>
        /// Distance from the last 2GcL stirrup to 2GbL, found by subtracting the cumulative offset
        /// of the last stirrup from the stored left distance. A count of 1 returns the stored value
        /// as is. Any count other than 1, 2 or 3 (including 0 or a negative count) falls to the
        /// Left2 branch.
        /// </summary>
        public double HoopingH_2GbL_Distance_To2GcL
        {
            get
            {
                //默认按左侧计算结果
                if(HoopingH_2GcL_Count_Left==1)
                {
                   return HoopingH_2GbL_Distance_To2GcL_Left;
                }
                else if(HoopingH_2GcL_Count_Left==2)
                {
                   return  HoopingH_2GbL_Distance_To2GcL_Left - HoopingH_2GcL_Space_Left;
                }
                else if (HoopingH_2GcL_Count_Left == 3)
                {
                    return HoopingH_2GbL_Distance_To2GcL_Left - HoopingH_2GcL_Space_Left1;
                }
                else
                {
                    return HoopingH_2GbL_Distance_To2GcL_Left - HoopingH_2GcL_Space_Left2;
                }
            }
            set
            {
                // Index 5 changes only the stored 2GbL distances. For example, with count 3, a
                // stored value of 500 and Left1 = 250, the getter gives 250; setting 300 adds 50,
                // so the stored value becomes 550.
                WantToModify(() =>
                {
                    double val = value - HoopingH_2GbL_Distance_To2GcL;
                    HoopingH_2GcL_SpaceChanged(5, val);
                });
            }
        }
        #endregion

        #region HoopingH_2GbL_Space_Left/Right 门(外突24D,30D百分之25最小面积)间距
        [OutputParam("HoopingH_2GbL_Space_Left", UnitType.UT_Length)]
        public double HoopingH_2GbL_Space_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GbL_Space_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GbL_Space_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GbL_Space_Right", UnitType.UT_Length)]
        public double HoopingH_2GbL_Space_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GbL_Space_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GbL_Space_RightProperty, value, true, true);
            }
        }
        /// <summary>
        /// Writes the same spacing to both sides in one WantToModify call, so the left-only getter
        /// stays representative.
        /// </summary>
        public double HoopingH_2GbL_Space
        {
            get
            {
                //2GbL参数一致，识别获取返回左侧
                return HoopingH_2GbL_Space_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(HoopingH_2GbL_Space_LeftProperty, value, false, false);
                    this.SetValue(HoopingH_2GbL_Space_RightProperty, value, false, false);
                });
            }
        }
        #endregion

        #region HoopingH_2GbL_b2_Left/Right 门(外突24D,30D百分之25最小面积)b宽度边长
        [OutputParam("HoopingH_2GbL_b2_Left", UnitType.UT_Length)]
        public double HoopingH_2GbL_b2_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GbL_b2_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GbL_b2_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GbL_b2_Right", UnitType.UT_Length)]
        public double HoopingH_2GbL_b2_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GbL_b2_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GbL_b2_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GbL_HookLength_Left/Right 弯钩长度 - 左侧/右侧
        [OutputParam("HoopingH_2GbL_HookLength_Left", UnitType.UT_Length)]
        public double HoopingH_2GbL_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GbL_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GbL_HookLength_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GbL_HookLength_Right", UnitType.UT_Length)]
        public double HoopingH_2GbL_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GbL_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GbL_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GbL_Space_User 箍距门洞边折合间距
        /// <summary>
        /// Halved view of the left 2GbL spacing: a stored value of 200 reads as 100, and the setter
        /// doubles the given value back. Only the left property is written.
        /// </summary>
        public double HoopingH_2GbL_Space_User
        {
            get
            {
                return this.HoopingH_2GbL_Space_Left/2.0;
            }
            set
            {
                SetValue(HoopingH_2GbL_Space_LeftProperty, value * 2.0, true, true);
            }
        }
        #endregion

        #region HoopingH_2GdL_Distance_To2GbL/T 门洞边箍距柱筋主筋距离 左侧及右侧
        [OutputParam("HoopingH_2GdL_Distance_To2GbL_Left", UnitType.UT_Length)]
        public double HoopingH_2GdL_Distance_To2GbL_Left
        {
            get
            {
                return (double)GetValue(HoopingH_2GdL_Distance_To2GbL_LeftProperty);
            }
            set
            {
                SetValue(HoopingH_2GdL_Distance_To2GbL_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GdL_Distance_To2GbL_Right", UnitType.UT_Length)]
        public double HoopingH_2GdL_Distance_To2GbL_Right
        {
            get
            {
                return (double)GetValue(HoopingH_2GdL_Distance_To2GbL_RightProperty);
            }
            set
            {
                SetValue(HoopingH_2GdL_Distance_To2GbL_RightProperty, value, true, true);
            }
        }
        /// <summary>
        /// The getter reads only the left side. The setter writes the left and right values
        /// together.
        /// </summary>
        public double HoopingH_2GdL_Distance_To2GbL
        {
            get
            {
                //2GdL的All相同，默认取左侧出结果
                return HoopingH_2GdL_Distance_To2GbL_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(HoopingH_2GdL_Distance_To2GbL_LeftProperty, value, false, false);
                    this.SetValue(HoopingH_2GdL_Distance_To2GbL_RightProperty, value, false, false);
                });
            }
        }
        #endregion

        #region HoopingH_2GdL_Distance_ToTop_Left/Right 距门洞上边距离 左侧及右侧
        [OutputParam("HoopingH_2GdL_Distance_ToTop_Left", UnitType.UT_Length)]
        public double HoopingH_2GdL_Distance_ToTop_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GdL_Distance_ToTop_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_Distance_ToTop_LeftProperty, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GdL_Distance_ToTop_Right", UnitType.UT_Length)]
        public double HoopingH_2GdL_Distance_ToTop_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GdL_Distance_ToTop_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_Distance_ToTop_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// Same shared pattern as above: the setter writes both sides at once and the getter reads
        /// the left side.
        /// </summary>
        public double HoopingH_2GdL_Distance_ToTop
        {
            get
            {
                //2GdL Dis_ToTop的All相同，默认取左侧出结果
                return HoopingH_2GdL_Distance_ToTop_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(HoopingH_2GdL_Distance_ToTop_LeftProperty, value, false, false);
                    this.SetValue(HoopingH_2GdL_Distance_ToTop_RightProperty, value, false, false);
                });
            }
        }
        #endregion

        #region HoopingH_2GdL_HookLength_Left/Right 弯钩长度 - 左侧/右侧
        [OutputParam("HoopingH_2GdL_HookLength_Left", UnitType.UT_Length)]
        public double HoopingH_2GdL_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GdL_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_HookLength_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GdL_HookLength_Right", UnitType.UT_Length)]
        public double HoopingH_2GdL_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GdL_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GdL_Type_Left/Right 内环箍类型 - 左侧/右侧
        [OutputParam("HoopingH_2GdL_Type_Left", UnitType.UT_Undefined)]
        public int HoopingH_2GdL_Type_Left
        {
            get
            {
                return (int)this.GetValue(HoopingH_2GdL_Type_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_Type_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GdL_Type_Right", UnitType.UT_Undefined)]
        public int HoopingH_2GdL_Type_Right
        {
            get
            {
                return (int)this.GetValue(HoopingH_2GdL_Type_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_Type_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GdL_IsOut_Left/Right 外突与否 - 左侧/右侧
        [OutputParam("HoopingH_2GdL_IsOut_Left", UnitType.UT_Undefined)]
        public int HoopingH_2GdL_IsOut_Left
        {
            get
            {
                return (int)this.GetValue(HoopingH_2GdL_IsOut_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_IsOut_LeftProperty, value, true, true);
            }
        }
        [OutputParam("HoopingH_2GdL_IsOut_Right", UnitType.UT_Undefined)]
        public int HoopingH_2GdL_IsOut_Right
        {
            get
            {
                return (int)this.GetValue(HoopingH_2GdL_IsOut_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_IsOut_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GdL_Last_IsVisible_Left/Right 最后一根内环箍是否显示 - 左侧/右侧
        [OutputParam("HoopingH_2GdL_Last_IsVisible_Left", UnitType.UT_Undefined)]
        public int HoopingH_2GdL_Last_IsVisible_Left
        {
            get
            {
                return (int)this.GetValue(HoopingH_2GdL_Last_IsVisible_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_Last_IsVisible_LeftProperty, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GdL_Last_IsVisible_Right", UnitType.UT_Undefined)]
        public int HoopingH_2GdL_Last_IsVisible_Right
        {
            get
            {
                return (int)this.GetValue(HoopingH_2GdL_Last_IsVisible_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GdL_Last_IsVisible_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GaL_Distance_ToBottom_Left/Right 距下边边缘距离 - 左/右侧
        [OutputParam("HoopingH_2GaL_Distance_ToBottom_Left", UnitType.UT_Length)]
        public double HoopingH_2GaL_Distance_ToBottom_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GaL_Distance_ToBottom_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GaL_Distance_ToBottom_LeftProperty, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GaL_Distance_ToBottom_Right", UnitType.UT_Length)]
        public double HoopingH_2GaL_Distance_ToBottom_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GaL_Distance_ToBottom_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GaL_Distance_ToBottom_RightProperty, value, true, true);
            }
        }
        #endregion

        #region HoopingH_2GaL_Space_Left/Right Space
        [OutputParam("HoopingH_2GaL_Space_Left", UnitType.UT_Length)]
        public double HoopingH_2GaL_Space_Left
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GaL_Space_LeftProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GaL_Space_LeftProperty, value, true, true);
            }
        }

        [OutputParam("HoopingH_2GaL_Space_Right", UnitType.UT_Length)]
        public double HoopingH_2GaL_Space_Right
        {
            get
            {
                return (double)this.GetValue(HoopingH_2GaL_Space_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_2GaL_Space_RightProperty, value, true, true);
            }
        }

        #endregion

        #endregion

        #region Lacing_2LcL (横向构造筋2(门边横筋)Lacing_2LcL(2GcL)，30D与锚固长度)
        #region Lacing_2LcL_Diameter_Left/Right 横向构造筋2(门边横筋)Lacing_2LcL(2GcL)，30D与锚固长度 - 左侧/右侧
        [OutputParam("Lacing_2LcL_Diameter_Left", UnitType.UT_Length)]
        public double Lacing_2LcL_Diameter_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_2LcL_Diameter_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_2LcL_Diameter_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_2LcL_Diameter_Right", UnitType.UT_Length)]
        public double Lacing_2LcL_Diameter_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_2LcL_Diameter_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_2LcL_Diameter_RightProperty, value, true, true);
            }
        }
        #endregion

        #region Lacing_2LcL_HookLength_Left/Right 弯钩长度 - 左侧/右侧
        [OutputParam("Lacing_2LcL_HookLength_Left", UnitType.UT_Length)]
        public double Lacing_2LcL_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_2LcL_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_2LcL_HookLength_LeftProperty, value, true, true);
            }
        }
        [OutputParam("Lacing_2LcL_HookLength_Right", UnitType.UT_Length)]
        public double Lacing_2LcL_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_2LcL_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_2LcL_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion
        #endregion

        #region Lacing_2LbL (横向构造筋1(门边拉筋)30D与锚固长度 2LbL(2GcL)，30D与锚固长度)
        [OutputParam("Lacing_2LbL_Diameter_Left", UnitType.UT_Length)]
        public double Lacing_2LbL_Diameter_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_2LbL_Diameter_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_2LbL_Diameter_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_2LbL_Diameter_Right", UnitType.UT_Length)]
        public double Lacing_2LbL_Diameter_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_2LbL_Diameter_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_2LbL_Diameter_RightProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_2LbL_HookLength_Left", UnitType.UT_Length)]
        public double Lacing_2LbL_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_2LbL_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_2LbL_HookLength_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_2LbL_HookLength_Right", UnitType.UT_Length)]
        public double Lacing_2LbL_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_2LbL_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_2LbL_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion

        #region Lacing_2LaL(横向纵筋1(门边斜筋)) 2LaL_Diameter 直径
        [OutputParam("Lacing_2LaL_Diameter_Left", UnitType.UT_Length)]
        public double Lacing_2LaL_Diameter_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_2LaL_Diameter_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_2LaL_Diameter_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_2LaL_Diameter_Right", UnitType.UT_Length)]
        public double Lacing_2LaL_Diameter_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_2LaL_Diameter_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_2LaL_Diameter_RightProperty, value, true, true);
            }
        }
        #endregion

        #region Lacing_2LaL_HookLength 弯钩长度 左侧和右侧
        [OutputParam("Lacing_2LaL_HookLength_Left", UnitType.UT_Length)]
        public double Lacing_2LaL_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_2LaL_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_2LaL_HookLength_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_2LaL_HookLength_Right", UnitType.UT_Length)]
        public double Lacing_2LaL_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_2LaL_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_2LaL_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion
        
        #region Lacing_3Lc (横向构造筋4(层间拉筋)30D与锚固长度)
        [OutputParam("Lacing_3Lc_Diameter_Left", UnitType.UT_Length)]
        public double Lacing_3Lc_Diameter_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lc_Diameter_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lc_Diameter_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_3Lc_Diameter_Right", UnitType.UT_Length)]
        public double Lacing_3Lc_Diameter_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lc_Diameter_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lc_Diameter_RightProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_3Lc_HookLength_Left", UnitType.UT_Length)]
        public double Lacing_3Lc_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lc_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lc_HookLength_LeftProperty, value, true, true);
            }
        }
        [OutputParam("Lacing_3Lc_HookLength_Right", UnitType.UT_Length)]
        public double Lacing_3Lc_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lc_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lc_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion

        #region Lacing_3Lb (横向构造筋3(门宽拉筋)30D与锚固长度 3Lb_Diameter 直径)
        [OutputParam("Lacing_3Lb_Diameter_Left", UnitType.UT_Length)]
        public double Lacing_3Lb_Diameter_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lb_Diameter_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lb_Diameter_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_3Lb_Diameter_Right", UnitType.UT_Length)]
        public double Lacing_3Lb_Diameter_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lb_Diameter_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lb_Diameter_RightProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_3Lb_HookLength_Left", UnitType.UT_Length)]
        public double Lacing_3Lb_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lb_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lb_HookLength_LeftProperty, value, true, true);
            }
        }
        [OutputParam("Lacing_3Lb_HookLength_Right", UnitType.UT_Length)]
        public double Lacing_3Lb_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_3Lb_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_3Lb_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion

        #region Lacing_3La (横向构造筋5(层间斜筋)30D与锚固长度 3La_Diameter 直径)
        [OutputParam("Lacing_3La_Diameter_Left", UnitType.UT_Length)]
        public double Lacing_3La_Diameter_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_3La_Diameter_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_3La_Diameter_LeftProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_3La_Diameter_Right", UnitType.UT_Length)]
        public double Lacing_3La_Diameter_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_3La_Diameter_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_3La_Diameter_RightProperty, value, true, true);
            }
        }

        [OutputParam("Lacing_3La_HookLength_Left", UnitType.UT_Length)]
        public double Lacing_3La_HookLength_Left
        {
            get
            {
                return (double)this.GetValue(Lacing_3La_HookLength_LeftProperty);
            }
            set
            {
                this.SetValue(Lacing_3La_HookLength_LeftProperty, value, true, true);
            }
        }
        [OutputParam("Lacing_3La_HookLength_Right", UnitType.UT_Length)]
        public double Lacing_3La_HookLength_Right
        {
            get
            {
                return (double)this.GetValue(Lacing_3La_HookLength_RightProperty);
            }
            set
            {
                this.SetValue(Lacing_3La_HookLength_RightProperty, value, true, true);
            }
        }
        #endregion

        #region Lacing_HoleDown_HookLength/Diameter 门洞板下构造筋 弯钩长度及直径
        [OutputParam("Lacing_HoleDown_HookLength", UnitType.UT_Length)]
        public double Lacing_HoleDown_HookLength
        {
            get
            {
                return (double)GetValue(Lacing_HoleDown_HookLengthProperty);
            }
            set
            {
                SetValue(Lacing_HoleDown_HookLengthProperty, value, true, true);
            }
        }
        [OutputParam("Lacing_HoleDown_Diameter", UnitType.UT_Length)]
        public double Lacing_HoleDown_Diameter
        {
            get
            {
                return (double)GetValue(Lacing_HoleDown_DiameterProperty);
            }
            set
            {
                SetValue(Lacing_HoleDown_DiameterProperty, value, true, true);
            }
        }
        #endregion

        #region Lacing_Hole_HookLength/Diameter 门洞构造筋 弯钩长度及直径
        [OutputParam("Lacing_Hole_HookLength", UnitType.UT_Length)]
        public double Lacing_Hole_HookLength
        {
            get
            {
                return (double)GetValue(Lacing_Hole_HookLengthProperty);
            }
            set
            {
                SetValue(Lacing_Hole_HookLengthProperty, value, true, true);
            }
        }
        [OutputParam("Lacing_Hole_Diameter", UnitType.UT_Length)]
        public double Lacing_Hole_Diameter
        {
            get
            {
                return (double)GetValue(Lacing_Hole_DiameterProperty);
            }
            set
            {
                SetValue(Lacing_Hole_DiameterProperty, value, true, true);
            }
        }
        #endregion

        #region Sleeve_OutSideDiameter_Left 门边折减后等效外直径 - 左侧
        /// <summary>
        /// Backs HoopingH_2GcL_TurnRadius and HoopingH_2GcL_DistanceToCenter. Changing it moves
        /// both the bend radius and the offset.
        /// </summary>
        [OutputParam("Sleeve_OutSideDiameter_Left", UnitType.UT_Length)]
        public double Sleeve_OutSideDiameter_Left
        {
            get
            {
                return (double)this.GetValue(Sleeve_OutSideDiameter_LeftProperty);
            }
            set
            {
                this.SetValue(Sleeve_OutSideDiameter_LeftProperty, value, true, true);
            }
        }
        #endregion
    }
}
