/*
 * Holds the opening reinforcement parameters for the door variant of an exterior wall family
 * symbol: left and right sleeve sizes and positions in two parallel sets, the second with names
 * ending in 1, plus rebar groups 3g, 3d, 3f, 3f1, 3c and 3e, and a block of Level_ strings. Most
 * properties are thin wrappers that read and write a value in the object's store through GetValue
 * and SetValue, each keyed by its matching ...Property field. The properties ending in _Use, and
 * IsDiffHeightOfHole, store nothing. They compute their results on each read from the hole
 * geometry (Hole_Location_*, Hole_Height_*, Hole_Width_*, Hole_X1, Hole_X2) and Protect_Thickness.
 * Two setters write several keys inside one WantToModify call: RebarH_3g_Diameter_All and
 * RebarV_3d_Length_Out.
 */
using Autodesk.Revit.UI;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// 右侧预埋套管外径
        /// </summary>
        public Double Sleeve_OutSideDiameter_Right
        {
            // The getter casts whatever GetValue returns for this key to Double, and the setter
            // passes the value straight to SetValue with no range check. Most properties in this
            // class follow the same pattern, each with its own key.
            get { return (Double)this.GetValue(Sleeve_OutSideDiameter_RightProperty); }
            set { this.SetValue(Sleeve_OutSideDiameter_RightProperty, value); }
        }

        /// <summary>
        /// 左侧洞口高度
        /// </summary>
        public Double Sleeve_Height_Left
        {
            get { return (Double)this.GetValue(Sleeve_Height_LeftProperty); }
            set { this.SetValue(Sleeve_Height_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧洞口高度
        /// </summary>
        public Double Sleeve_Height_Right
        {
            get { return (Double)this.GetValue(Sleeve_Height_RightProperty); }
            set { this.SetValue(Sleeve_Height_RightProperty, value); }
        }

        /// <summary>
        /// 左侧感应距离
        /// </summary>
        public Double Sleeve_Depth_L2_Left
        {
            get { return (Double)this.GetValue(Sleeve_Depth_L2_LeftProperty); }
            set { this.SetValue(Sleeve_Depth_L2_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧感应距离
        /// </summary>
        public Double Sleeve_Depth_L2_Right
        {
            get { return (Double)this.GetValue(Sleeve_Depth_L2_RightProperty); }
            set { this.SetValue(Sleeve_Depth_L2_RightProperty, value); }
        }

        /// <summary>
        /// 左侧预埋套管管径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D1_Left
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D1_LeftProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D1_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧预埋套管管径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D1_Right
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D1_RightProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D1_RightProperty, value); }
        }

        /// <summary>
        /// 左侧预埋套管内径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D2_Left
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D2_LeftProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D2_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧预埋套管内径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D2_Right
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D2_RightProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D2_RightProperty, value); }
        }

        /// <summary>
        /// 反最左侧输入钢筋定位距离到左侧洞口之间的距离
        /// </summary>
        public Double Sleeve_InputPosition_a_Left
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_a_LeftProperty); }
            set { this.SetValue(Sleeve_InputPosition_a_LeftProperty, value); }
        }

        /// <summary>
        /// 左侧输入钢筋定位距离到左侧洞口之间的距离
        /// </summary>
        public Double Sleeve_InputPosition_a_Right
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_a_RightProperty); }
            set { this.SetValue(Sleeve_InputPosition_a_RightProperty, value); }
        }

        /// <summary>
        /// 右侧输入钢筋定位距离到右侧洞口侧边的距离
        /// </summary>
        public Double Sleeve_InputPosition_b_Left
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_b_LeftProperty); }
            set { this.SetValue(Sleeve_InputPosition_b_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧输入钢筋定位距离到右侧洞口侧边的距离
        /// </summary>
        public Double Sleeve_InputPosition_b_Right
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_b_RightProperty); }
            set { this.SetValue(Sleeve_InputPosition_b_RightProperty, value); }
        }

        /// <summary>
        /// 左侧预埋套管外径
        /// </summary>
        public Double Sleeve_OutSideDiameter_Left1
        {
            // The sleeve properties ending in 1 have the same meanings as the set above but use
            // their own ...1 keys. The two sets therefore hold independent values, and nothing in
            // this code copies one set into the other.
            get { return (Double)this.GetValue(Sleeve_OutSideDiameter_Left1Property); }
            set { this.SetValue(Sleeve_OutSideDiameter_Left1Property, value); }
        }

        /// <summary>
        /// 右侧预埋套管外径
        /// </summary>
        public Double Sleeve_OutSideDiameter_Right1
        {
            get { return (Double)this.GetValue(Sleeve_OutSideDiameter_Right1Property); }
            set { this.SetValue(Sleeve_OutSideDiameter_Right1Property, value); }
        }

        /// <summary>
        /// 左侧洞口高度
        /// </summary>
        public Double Sleeve_Height_Left1
        {
            get { return (Double)this.GetValue(Sleeve_Height_Left1Property); }
            set { this.SetValue(Sleeve_Height_Left1Property, value); }
        }

        /// <summary>
        /// 右侧洞口高度
        /// </summary>
        public Double Sleeve_Height_Right1
        {
            get { return (Double)this.GetValue(Sleeve_Height_Right1Property); }
            set { this.SetValue(Sleeve_Height_Right1Property, value); }
        }

        /// <summary>
        /// 左侧感应距离
        /// </summary>
        public Double Sleeve_Depth_L21_Left
        {
            get { return (Double)this.GetValue(Sleeve_Depth_L21_LeftProperty); }
            set { this.SetValue(Sleeve_Depth_L21_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧感应距离
        /// </summary>
        public Double Sleeve_Depth_L21_Right
        {
            get { return (Double)this.GetValue(Sleeve_Depth_L21_RightProperty); }
            set { this.SetValue(Sleeve_Depth_L21_RightProperty, value); }
        }

        /// <summary>
        /// 左侧预埋套管管径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D11_Left
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D11_LeftProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D11_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧预埋套管管径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D11_Right
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D11_RightProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D11_RightProperty, value); }
        }

        /// <summary>
        /// 左侧预埋套管内径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D21_Left
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D21_LeftProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D21_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧预埋套管内径
        /// </summary>
        public Double Sleeve_Rebar_Diameter_D21_Right
        {
            get { return (Double)this.GetValue(Sleeve_Rebar_Diameter_D21_RightProperty); }
            set { this.SetValue(Sleeve_Rebar_Diameter_D21_RightProperty, value); }
        }

        /// <summary>
        /// 反最左侧输入钢筋定位距离到左侧洞口之间的距离
        /// </summary>
        public Double Sleeve_InputPosition_a1_Left
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_a1_LeftProperty); }
            set { this.SetValue(Sleeve_InputPosition_a1_LeftProperty, value); }
        }

        /// <summary>
        /// 左侧输入钢筋定位距离到左侧洞口之间的距离
        /// </summary>
        public Double Sleeve_InputPosition_a1_Right
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_a1_RightProperty); }
            set { this.SetValue(Sleeve_InputPosition_a1_RightProperty, value); }
        }

        /// <summary>
        /// 右侧输入钢筋定位距离到右侧洞口侧边的距离
        /// </summary>
        public Double Sleeve_InputPosition_b1_Left
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_b1_LeftProperty); }
            set { this.SetValue(Sleeve_InputPosition_b1_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧输入钢筋定位距离到右侧洞口侧边的距离
        /// </summary>
        public Double Sleeve_InputPosition_b1_Right
        {
            get { return (Double)this.GetValue(Sleeve_InputPosition_b1_RightProperty); }
            set { this.SetValue(Sleeve_InputPosition_b1_RightProperty, value); }
        }

        /// <summary>
        /// 左侧洞底附加筋位置
        /// </summary>
        public Double RebarH_3gb1_Left
        {
            get { return (Double)this.GetValue(RebarH_3gb1_LeftProperty); }
            set { this.SetValue(RebarH_3gb1_LeftProperty, value); }
        }

        /// <summary>
        /// 左侧立筋横向位置
        /// </summary>
        public Double RebarH_3gb2_Left
        {
            get { return (Double)this.GetValue(RebarH_3gb2_LeftProperty); }
            set { this.SetValue(RebarH_3gb2_LeftProperty, value); }
        }

        /// <summary>
        /// 地面加强筋(左)直径
        /// </summary>
        public Double RebarH_3gLeft_Diameter
        {
            // RebarH_3g_Diameter_All's setter also overwrites this left diameter, together with
            // the middle and right ones. Setting this property directly changes only the left
            // value.
            get { return (Double)this.GetValue(RebarH_3gLeft_DiameterProperty); }
            set { this.SetValue(RebarH_3gLeft_DiameterProperty, value); }
        }

        /// <summary>
        /// 地面加强筋输入到左边外侧长度
        /// </summary>
        public Double RebarH_3gLeft_OutLength_Left
        {
            get { return (Double)this.GetValue(RebarH_3gLeft_OutLength_LeftProperty); }
            set { this.SetValue(RebarH_3gLeft_OutLength_LeftProperty, value); }
        }

        /// <summary>
        /// 地面加强筋输入到左边内侧长度
        /// </summary>
        public Double RebarH_3gLeft_OutLength_Right
        {
            get { return (Double)this.GetValue(RebarH_3gLeft_OutLength_RightProperty); }
            set { this.SetValue(RebarH_3gLeft_OutLength_RightProperty, value); }
        }

        /// <summary>
        /// 横向最左侧钢筋到左侧洞口间距
        /// </summary>
        public Double RebarH_3g_Space_Left
        {
            get { return (Double)this.GetValue(RebarH_3g_Space_LeftProperty); }
            set { this.SetValue(RebarH_3g_Space_LeftProperty, value); }
        }

        /// <summary>
        /// 中间段附加筋位置
        /// </summary>
        public Double RebarH_3gb1
        {
            // This is only the stored value. No derived property in this code adjusts it by hole
            // position, unlike RebarH_3gb2.
            get { return (Double)this.GetValue(RebarH_3gb1Property); }
            set { this.SetValue(RebarH_3gb1Property, value); }
        }

        /// <summary>
        /// 中间段立筋横向位置
        /// </summary>
        public Double RebarH_3gb2
        {
            // This is the raw offset. RebarH_3gb2_Use adds it to the higher of the two hole bottom
            // locations, so read that property when an absolute position is needed.
            get { return (Double)this.GetValue(RebarH_3gb2Property); }
            set { this.SetValue(RebarH_3gb2Property, value); }
        }

        /// <summary>
        /// 中间段立筋横向位置
        /// </summary>
        public Double RebarH_3gb2_Use
        {
            // Takes the larger of Hole_Location_Left and Hole_Location_Right and adds RebarH_3gb2
            // to it. For example, left 900, right 600 and offset 100 give 900 + 100 = 1000. On a
            // tie both branches give the same sum, and if both locations are zero the result is
            // the raw offset.
            get { return Hole_Location_Left > Hole_Location_Right ? Hole_Location_Left + RebarH_3gb2 : Hole_Location_Right + RebarH_3gb2; }
        }

        /// <summary>
        /// 地面加强筋直径
        /// </summary>
        public Double RebarH_3g_Diameter
        {
            get { return (Double)this.GetValue(RebarH_3g_DiameterProperty); }
            set { this.SetValue(RebarH_3g_DiameterProperty, value); }
        }

        /// <summary>
        /// 地面加强筋输入到左边外侧长度
        /// </summary>
        public Double RebarH_3g_OutLength_Left
        {
            get { return (Double)this.GetValue(RebarH_3g_OutLength_LeftProperty); }
            set { this.SetValue(RebarH_3g_OutLength_LeftProperty, value); }
        }

        /// <summary>
        /// 地面加强筋输入到左边内侧长度
        /// </summary>
        public Double RebarH_3g_OutLength_Right
        {
            get { return (Double)this.GetValue(RebarH_3g_OutLength_RightProperty); }
            set { this.SetValue(RebarH_3g_OutLength_RightProperty, value); }
        }

        /// <summary>
        /// 横向钢筋间距
        /// </summary>
        public Double RebarH_3g_Space
        {
            get { return (Double)this.GetValue(RebarH_3g_SpaceProperty); }
            set { this.SetValue(RebarH_3g_SpaceProperty, value); }
        }

        /// <summary>
        /// 右侧洞底附加筋位置
        /// </summary>
        public Double RebarH_3gb1_Right
        {
            get { return (Double)this.GetValue(RebarH_3gb1_RightProperty); }
            set { this.SetValue(RebarH_3gb1_RightProperty, value); }
        }

        /// <summary>
        /// 右侧立筋横向位置
        /// </summary>
        public Double RebarH_3gb2_Right
        {
            get { return (Double)this.GetValue(RebarH_3gb2_RightProperty); }
            set { this.SetValue(RebarH_3gb2_RightProperty, value); }
        }

        /// <summary>
        /// 地面加强筋(右)直径
        /// </summary>
        public Double RebarH_3gRight_Diameter
        {
            // RebarH_3g_Diameter_All's setter also overwrites this right diameter. Assigning it
            // directly leaves the middle and left diameters as they were.
            get { return (Double)this.GetValue(RebarH_3gRight_DiameterProperty); }
            set { this.SetValue(RebarH_3gRight_DiameterProperty, value); }
        }

        /// <summary>
        /// 地面加强筋输入到左边外侧长度
        /// </summary>
        public Double RebarH_3gRight_OutLength_Left
        {
            get { return (Double)this.GetValue(RebarH_3gRight_OutLength_LeftProperty); }
            set { this.SetValue(RebarH_3gRight_OutLength_LeftProperty, value); }
        }

        /// <summary>
        /// 地面加强筋输入到左边内侧长度
        /// </summary>
        public Double RebarH_3gRight_OutLength_Right
        {
            get { return (Double)this.GetValue(RebarH_3gRight_OutLength_RightProperty); }
            set { this.SetValue(RebarH_3gRight_OutLength_RightProperty, value); }
        }

        /// <summary>
        /// 横向最右侧钢筋到右侧洞口间距
        /// </summary>
        public Double RebarH_3g_Space_Right
        {
            get { return (Double)this.GetValue(RebarH_3g_Space_RightProperty); }
            set { this.SetValue(RebarH_3g_Space_RightProperty, value); }
        }

        /// <summary>
        /// 3号筋所有直径
        /// </summary>
        public Double RebarH_3g_Diameter_All
        {
            get
            {
                // The getter reports only the middle diameter. If the left or right diameter has
                // been set on its own afterwards, this value no longer describes all three.
                return RebarH_3g_Diameter;
            }
            set
            {
                // All three diameter keys are written inside one WantToModify call, so the group
                // is set as a unit instead of through three separate property setters. The
                // four-argument SetValue overload is used here rather than the two-argument one
                // used elsewhere.
                this.WantToModify(() => {
                    SetValue(RebarH_3g_DiameterProperty, value, false, false);
                    SetValue(RebarH_3gLeft_DiameterProperty, value, false, false);
                    SetValue(RebarH_3gRight_DiameterProperty, value, false, false);
                });
            }
        }

        /// <summary>
        /// 3级竖向钢筋直径
        /// </summary>
        public Double RebarV_3d_Diameter
        {
            // This diameter is stored on its own. Nothing in this code ties it to the 3g, 3c or 3e
            // diameters.
            get { return (Double)this.GetValue(RebarV_3d_DiameterProperty); }
            set { this.SetValue(RebarV_3d_DiameterProperty, value); }
        }

        /// <summary>
        /// 3级竖向钢筋间距
        /// </summary>
        public Double RebarV_3d_Space
        {
            // This spacing is a plain stored value with no check in this code. How it is applied
            // to lay out bars is decided outside these properties.
            get { return (Double)this.GetValue(RebarV_3d_SpaceProperty); }
            set { this.SetValue(RebarV_3d_SpaceProperty, value); }
        }

        /// <summary>
        /// 3级竖向钢筋长度
        /// </summary>
        public Double RebarV_3d_Length
        {
            // RebarV_3d_Length_Out's setter also writes this key. Assigning the length directly
            // leaves RebarV_3d_Length_Out unchanged, so the two can stop matching that formula.
            get { return (Double)this.GetValue(RebarV_3d_LengthProperty); }
            set { this.SetValue(RebarV_3d_LengthProperty, value); }
        }

        /// <summary>
        /// 3级竖向钢筋超出长度
        /// </summary>
        public Double RebarV_3d_Length_Out
        {
            // The getter returns the stored overhang. The setter stores that overhang and also
            // derives and stores the total bar length from the right hole's geometry.
            get { return (Double)this.GetValue(RebarV_3d_Length_OutProperty); }
            set
            {
                // The length is worked out once, at assignment, from the current right-side hole
                // values. For example, an overhang of 300, Hole_Location_Right 900,
                // Hole_Height_Right 2100 and Protect_Thickness 20 give 300 + 900 + 2100 - 20 =
                // 3280. Changing the hole fields later does not recompute it, and the left hole
                // plays no part.
                Double result = value + this.Hole_Location_Right + this.Hole_Height_Right - this.Protect_Thickness;
                // The overhang and the derived length are written together in one WantToModify
                // call, with the same four-argument SetValue overload that RebarH_3g_Diameter_All
                // uses.
                this.WantToModify(() => {
                    SetValue(RebarV_3d_Length_OutProperty, value, false, false);
                    SetValue(RebarV_3d_LengthProperty, result, false, false);
                });
            }
        }

        /// <summary>
        /// 左侧主筋均分距离
        /// </summary>
        public Double RebarV_3da1_Left
        {
            // This stored value is not derived from hole geometry in this code. The _Left,
            // unsuffixed and _Right 3da values are independent keys.
            get { return (Double)this.GetValue(RebarV_3da1_LeftProperty); }
            set { this.SetValue(RebarV_3da1_LeftProperty, value); }
        }

        /// <summary>
        /// 左侧洞口到最后一根钢筋的距离
        /// </summary>
        public Double RebarV_3da2_Left
        {
            get { return (Double)this.GetValue(RebarV_3da2_LeftProperty); }
            set { this.SetValue(RebarV_3da2_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧主筋均分距离
        /// </summary>
        public Double RebarV_3da1
        {
            // The summary of this unsuffixed property reads the same as RebarV_3da1_Right's, but
            // the two use different keys and can hold different values.
            get { return (Double)this.GetValue(RebarV_3da1Property); }
            set { this.SetValue(RebarV_3da1Property, value); }
        }

        /// <summary>
        /// 右侧洞口到最后一根钢筋的距离
        /// </summary>
        public Double RebarV_3da2
        {
            get { return (Double)this.GetValue(RebarV_3da2Property); }
            set { this.SetValue(RebarV_3da2Property, value); }
        }

        /// <summary>
        /// 右侧主筋均分距离
        /// </summary>
        public Double RebarV_3da1_Right
        {
            get { return (Double)this.GetValue(RebarV_3da1_RightProperty); }
            set { this.SetValue(RebarV_3da1_RightProperty, value); }
        }

        /// <summary>
        /// 右侧洞口到最后一根钢筋的距离
        /// </summary>
        public Double RebarV_3da2_Right
        {
            get { return (Double)this.GetValue(RebarV_3da2_RightProperty); }
            set { this.SetValue(RebarV_3da2_RightProperty, value); }
        }

        /// <summary>
        /// 是否左右洞底不平
        /// </summary>
        public Boolean IsDiffHeightOfHole
        {
            get
            {
                // Returns true only when both hole bottom locations are positive and
                // IsAlmostEqualTo reports them as different. For example, left 900 and right 600
                // give true. Left 0 and right 600 give false, because a side at zero counts as
                // having no raised bottom. Left 900 and right 900 also give false. Every 3f1 _Use
                // property branches on this result.
                if (Hole_Location_Left > 0 && Hole_Location_Right > 0 && !Hole_Location_Left.IsAlmostEqualTo(Hole_Location_Right))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        ///  底部筋直径
        /// </summary>
        public Double RebarH_3f_Diameter
        {
            get { return (Double)this.GetValue(RebarH_3f_DiameterProperty); }
            set { this.SetValue(RebarH_3f_DiameterProperty, value); }
        }

        /// <summary>
        /// 左侧往两边直距
        /// </summary>
        public Double RebarH_3f_OutLength_Left
        {
            // This is the raw value. RebarH_3f_OutLength_Left_Use returns it only when the left
            // hole is raised or has no width.
            get { return (Double)this.GetValue(RebarH_3f_OutLength_LeftProperty); }
            set { this.SetValue(RebarH_3f_OutLength_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧往两边直距
        /// </summary>
        public Double RebarH_3f_OutLength_Right
        {
            // This is the raw value. RebarH_3f_OutLength_Right_Use returns it only when the right
            // hole is raised or has no width.
            get { return (Double)this.GetValue(RebarH_3f_OutLength_RightProperty); }
            set { this.SetValue(RebarH_3f_OutLength_RightProperty, value); }
        }

        /// <summary>
        /// 与屋面的距离
        /// </summary>
        public Double RebarH_3f_toTop
        {
            get { return (Double)this.GetValue(RebarH_3f_toTopProperty); }
            set { this.SetValue(RebarH_3f_toTopProperty, value); }
        }

        /// <summary>
        /// 左侧往两边直距
        /// </summary>
        public Double RebarH_3f_OutLength_Left_Use
        {
            get
            {
                // The stored left length applies when the left hole bottom is above zero, or when
                // the left hole's width is almost zero. Otherwise the left hole reaches the floor
                // and the length is derived from its width.
                if (Hole_Location_Left > 0 || Hole_Width_Left.IsAlmostEqualTo(0))
                {
                    return RebarH_3f_OutLength_Left;
                }
                else
                {
                    // Gives a negative value equal to the left hole width plus cover. For example,
                    // width 500 and Protect_Thickness 20 give -520. The stored
                    // RebarH_3f_OutLength_Left is ignored in this case.
                    return -Hole_Width_Left - this.Protect_Thickness;
                }
            }
        }

        /// <summary>
        /// 右侧往两边直距
        /// </summary>
        public Double RebarH_3f_OutLength_Right_Use
        {
            get
            {
                // This is the same rule as the left side, applied to Hole_Location_Right and
                // Hole_Width_Right.
                if (Hole_Location_Right > 0 || Hole_Width_Right.IsAlmostEqualTo(0))
                {
                    return RebarH_3f_OutLength_Right;
                }
                else
                {
                    // For example, a right hole width of 600 and Protect_Thickness 20 give -620,
                    // whatever RebarH_3f_OutLength_Right holds.
                    return -Hole_Width_Right - this.Protect_Thickness;
                }
            }
        }

        /// <summary>
        /// 与地面的距离
        /// </summary>
        public Double RebarH_3f_toBottom
        {
            get { return (Double)this.GetValue(RebarH_3f_toBottomProperty); }
            set { this.SetValue(RebarH_3f_toBottomProperty, value); }
        }

        /// <summary>
        /// 底部筋间距
        /// </summary>
        public Double RebarH_3f_Space
        {
            get { return (Double)this.GetValue(RebarH_3f_SpaceProperty); }
            set { this.SetValue(RebarH_3f_SpaceProperty, value); }
        }

        /// <summary>
        /// 倒挂筋直径
        /// </summary>
        public Double RebarH_3f1_Diameter
        {
            get { return (Double)this.GetValue(RebarH_3f1_DiameterProperty); }
            set { this.SetValue(RebarH_3f1_DiameterProperty, value); }
        }

        /// <summary>
        /// 倒挂筋间距
        /// </summary>
        public Double RebarH_3f1_Space
        {
            // This is a plain stored spacing for the 3f1 bars. None of the 3f1 _Use properties
            // reads it.
            get { return (Double)this.GetValue(RebarH_3f1_SpaceProperty); }
            set { this.SetValue(RebarH_3f1_SpaceProperty, value); }
        }

        /// <summary>
        /// 与屋面的间距
        /// </summary>
        public Double RebarH_3f1b1
        {
            // This is the raw offset. RebarH_3f1b1_Use returns it as is when the hole bottoms are
            // level, and adds a hole height to it when they differ.
            get { return (Double)this.GetValue(RebarH_3f1b1Property); }
            set { this.SetValue(RebarH_3f1b1Property, value); }
        }

        /// <summary>
        /// 与洞口的间距
        /// </summary>
        public Double RebarH_3f1b2
        {
            // This is the raw offset. RebarH_3f1b2_Use adds the lower hole's bottom location to it
            // when the hole bottoms differ.
            get { return (Double)this.GetValue(RebarH_3f1b2Property); }
            set { this.SetValue(RebarH_3f1b2Property, value); }
        }

        /// <summary>
        /// 左侧直距
        /// </summary>
        public Double RebarH_3f1_OutLength_Left
        {
            // This is the raw left length. RebarH_3f1_OutLength_Left_Use uses it only when the
            // hole bottoms differ.
            get { return (Double)this.GetValue(RebarH_3f1_OutLength_LeftProperty); }
            set { this.SetValue(RebarH_3f1_OutLength_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧直距
        /// </summary>
        public Double RebarH_3f1_OutLength_Right
        {
            // This is the raw right length. RebarH_3f1_OutLength_Right_Use uses it only when the
            // hole bottoms differ.
            get { return (Double)this.GetValue(RebarH_3f1_OutLength_RightProperty); }
            set { this.SetValue(RebarH_3f1_OutLength_RightProperty, value); }
        }

        /// <summary>
        /// The result depends on IsDiffHeightOfHole. When both hole bottoms are raised to different
        /// heights, the offset is measured on top of a hole height; otherwise the stored
        /// RebarH_3f1b1 is returned as is.
        /// </summary>
        public Double RebarH_3f1b1_Use
        {
            get
            {
                if (IsDiffHeightOfHole)
                {
                    // Inside this branch the two locations are not almost equal, so the side with
                    // the greater Hole_Location supplies its Hole_Height. For example, left
                    // location 900 with left height 1200 and RebarH_3f1b1 100 give 1300.
                    if (Hole_Location_Left > Hole_Location_Right)
                        return this.Hole_Height_Left + RebarH_3f1b1;
                    else
                        return this.Hole_Height_Right + RebarH_3f1b1;
                }
                else
                    return RebarH_3f1b1;
            }
        }

        /// <summary>
        /// This mirrors RebarH_3f1b1_Use, but offsets from the lower hole's bottom location instead
        /// of adding a hole height.
        /// </summary>
        public Double RebarH_3f1b2_Use
        {
            get
            {
                if (IsDiffHeightOfHole)
                {
                    // The side with the smaller Hole_Location is the one used. For example, left
                    // 900, right 600 and RebarH_3f1b2 50 give 600 + 50 = 650.
                    if (Hole_Location_Left > Hole_Location_Right)
                        return Hole_Location_Right + RebarH_3f1b2;
                    else
                        return Hole_Location_Left + RebarH_3f1b2;
                }
                else
                    return RebarH_3f1b2;
            }
        }

        /// <summary>
        /// When the hole bottoms are level or not both raised, the result is always
        /// -Protect_Thickness and the stored left length is ignored. Only uneven bottoms bring the
        /// stored value into play.
        /// </summary>
        public Double RebarH_3f1_OutLength_Left_Use
        {
            get
            {
                if (IsDiffHeightOfHole)
                {
                    // If the left bottom is the higher one, the stored left length is returned
                    // unchanged. Otherwise Hole_X1 and the left hole width are subtracted from it.
                    // For example, stored 200, Hole_X1 300 and width 500 give 200 - 300 - 500 =
                    // -600.
                    if (Hole_Location_Left > Hole_Location_Right)
                        return RebarH_3f1_OutLength_Left;
                    else
                        return (RebarH_3f1_OutLength_Left) - this.Hole_X1 - this.Hole_Width_Left;
                }
                else
                {
                    return -this.Protect_Thickness;
                }
            }
        }

        /// <summary>
        /// This mirrors RebarH_3f1_OutLength_Left_Use with the roles swapped. Hole_X2 and the right
        /// hole width are subtracted when the left bottom is higher, and the stored value is
        /// returned unchanged when the right bottom is higher.
        /// </summary>
        public Double RebarH_3f1_OutLength_Right_Use
        {
            get
            {
                if (IsDiffHeightOfHole)
                {
                    if (Hole_Location_Left > Hole_Location_Right)
                        return RebarH_3f1_OutLength_Right - this.Hole_X2 - this.Hole_Width_Right;
                    else
                        return RebarH_3f1_OutLength_Right;
                }
                else
                {
                    // This matches the left side: with level or unraised bottoms the result is
                    // -Protect_Thickness, whatever RebarH_3f1_OutLength_Right holds.
                    return -this.Protect_Thickness;
                }
            }
        }

        /// <summary>
        /// 左侧呈"门"字形分布距离
        /// </summary>
        public Double RebarV_3ca1_Left
        {
            get { return (Double)this.GetValue(RebarV_3ca1_LeftProperty); }
            set { this.SetValue(RebarV_3ca1_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧呈"门"字形分布距离
        /// </summary>
        public Double RebarV_3ca1_Right
        {
            get { return (Double)this.GetValue(RebarV_3ca1_RightProperty); }
            set { this.SetValue(RebarV_3ca1_RightProperty, value); }
        }

        /// <summary>
        /// 左侧端0-A1'做弯折
        /// </summary>
        public Double RebarV_3ca2_Left
        {
            get { return (Double)this.GetValue(RebarV_3ca2_LeftProperty); }
            set { this.SetValue(RebarV_3ca2_LeftProperty, value); }
        }

        /// <summary>
        /// 右侧端0-A1'做弯折
        /// </summary>
        public Double RebarV_3ca2_Right
        {
            get { return (Double)this.GetValue(RebarV_3ca2_RightProperty); }
            set { this.SetValue(RebarV_3ca2_RightProperty, value); }
        }

        /// <summary>
        /// 1号钢筋回弯宽度
        /// </summary>
        public Double RebarV_3c_HookLineLength
        {
            // This is a stored width with no derivation here. It is independent of the 3c spacing
            // and diameter values.
            get { return (Double)this.GetValue(RebarV_3c_HookLineLengthProperty); }
            set { this.SetValue(RebarV_3c_HookLineLengthProperty, value); }
        }

        /// <summary>
        /// 1号钢筋直径
        /// </summary>
        public Double RebarV_3c_Diameter
        {
            get { return (Double)this.GetValue(RebarV_3c_DiameterProperty); }
            set { this.SetValue(RebarV_3c_DiameterProperty, value); }
        }

        /// <summary>
        /// 1号钢筋左侧间距
        /// </summary>
        public Double RebarV_3c_Space_Left
        {
            get { return (Double)this.GetValue(RebarV_3c_Space_LeftProperty); }
            set { this.SetValue(RebarV_3c_Space_LeftProperty, value); }
        }

        /// <summary>
        /// 1号钢筋右侧间距
        /// </summary>
        public Double RebarV_3c_Space_Right
        {
            get { return (Double)this.GetValue(RebarV_3c_Space_RightProperty); }
            set { this.SetValue(RebarV_3c_Space_RightProperty, value); }
        }

        /// <summary>
        /// 4号钢筋输入到左边外侧长度
        /// </summary>
        public Double RebarH_3eLeft_Outlength_Left
        {
            // The four 3e length properties are plain stored values. Unlike the 3f lengths, they
            // have no _Use counterparts adjusting them by hole geometry.
            get { return (Double)this.GetValue(RebarH_3eLeft_Outlength_LeftProperty); }
            set { this.SetValue(RebarH_3eLeft_Outlength_LeftProperty, value); }
        }

        /// <summary>
        /// 4号钢筋输入到左边内侧长度
        /// </summary>
        public Double RebarH_3eLeft_Outlength_Right
        {
            get { return (Double)this.GetValue(RebarH_3eLeft_Outlength_RightProperty); }
            set { this.SetValue(RebarH_3eLeft_Outlength_RightProperty, value); }
        }

        /// <summary>
        /// 左侧斜筋输入到右边外侧长度
        /// </summary>
        public Double RebarH_3eRight_Outlength_Left
        {
            get { return (Double)this.GetValue(RebarH_3eRight_Outlength_LeftProperty); }
            set { this.SetValue(RebarH_3eRight_Outlength_LeftProperty, value); }
        }

        /// <summary>
        /// 左侧斜筋输入到右边内侧长度
        /// </summary>
        public Double RebarH_3eRight_Outlength_Right
        {
            get { return (Double)this.GetValue(RebarH_3eRight_Outlength_RightProperty); }
            set { this.SetValue(RebarH_3eRight_Outlength_RightProperty, value); }
        }

        /// <summary>
        ///4号钢筋直径
        /// </summary>
        public Double RebarH_3e_Diameter
        {
            get { return (Double)this.GetValue(RebarH_3e_DiameterProperty); }
            set { this.SetValue(RebarH_3e_DiameterProperty, value); }
        }

        /// <summary>
        /// 4号钢筋左侧距离
        /// </summary>
        public Double RebarH_3e_Location_Left
        {
            get { return (Double)this.GetValue(RebarH_3e_Location_LeftProperty); }
            set { this.SetValue(RebarH_3e_Location_LeftProperty, value); }
        }

        /// <summary>
        /// 4号钢筋右侧距离
        /// </summary>
        public Double RebarH_3e_Location_Right
        {
            get { return (Double)this.GetValue(RebarH_3e_Location_RightProperty); }
            set { this.SetValue(RebarH_3e_Location_RightProperty, value); }
        }

        /// <summary>
        /// The value is stored as an Int32 rather than a Boolean, and the getter casts it to Int32.
        /// This code does not restrict which values are allowed.
        /// </summary>
        public Int32 RebarH_3e_IsVisible
        {
            get { return (Int32)this.GetValue(RebarH_3e_IsVisibleProperty); }
            set { this.SetValue(RebarH_3e_IsVisibleProperty, value); }
        }

        /// <summary>
        /// Each Level_ property and the two Rebar_..._Level properties hold strings read by casting
        /// to String. This code places no constraint on their content and does not link them to the
        /// numeric rebar parameters.
        /// </summary>
        public String Level_3a
        {
            get { return (String)this.GetValue(Level_3aProperty); }
            set { this.SetValue(Level_3aProperty, value); }
        }

        public String Level_3b
        {
            get { return (String)this.GetValue(Level_3bProperty); }
            set { this.SetValue(Level_3bProperty, value); }
        }

        public String Level_3c
        {
            get { return (String)this.GetValue(Level_3cProperty); }
            set { this.SetValue(Level_3cProperty, value); }
        }

        public String Level_2ZaL
        {
            get { return (String)this.GetValue(Level_2ZaLProperty); }
            set { this.SetValue(Level_2ZaLProperty, value); }
        }

        public String Level_2ZaR
        {
            get { return (String)this.GetValue(Level_2ZaRProperty); }
            set { this.SetValue(Level_2ZaRProperty, value); }
        }

        public String Level_2Zb
        {
            get { return (String)this.GetValue(Level_2ZbProperty); }
            set { this.SetValue(Level_2ZbProperty, value); }
        }

        public String Level_3d
        {
            get { return (String)this.GetValue(Level_3dProperty); }
            set { this.SetValue(Level_3dProperty, value); }
        }

        public String Level_3e
        {
            get { return (String)this.GetValue(Level_3eProperty); }
            set { this.SetValue(Level_3eProperty, value); }
        }

        public String Level_3f
        {
            get { return (String)this.GetValue(Level_3fProperty); }
            set { this.SetValue(Level_3fProperty, value); }
        }

        public String Level_3g
        {
            get { return (String)this.GetValue(Level_3gProperty); }
            set { this.SetValue(Level_3gProperty, value); }
        }

        public String Level_2GaL
        {
            get { return (String)this.GetValue(Level_2GaLProperty); }
            set { this.SetValue(Level_2GaLProperty, value); }
        }

        public String Level_2GaR
        {
            get { return (String)this.GetValue(Level_2GaRProperty); }
            set { this.SetValue(Level_2GaRProperty, value); }
        }

        public String Level_2GbL
        {
            get { return (String)this.GetValue(Level_2GbLProperty); }
            set { this.SetValue(Level_2GbLProperty, value); }
        }

        public String Level_2GbR
        {
            get { return (String)this.GetValue(Level_2GbRProperty); }
            set { this.SetValue(Level_2GbRProperty, value); }
        }

        public String Level_2GcL
        {
            get { return (String)this.GetValue(Level_2GcLProperty); }
            set { this.SetValue(Level_2GcLProperty, value); }
        }

        public String Level_2GcR
        {
            get { return (String)this.GetValue(Level_2GcRProperty); }
            set { this.SetValue(Level_2GcRProperty, value); }
        }

        public String Level_2GdL
        {
            get { return (String)this.GetValue(Level_2GdLProperty); }
            set { this.SetValue(Level_2GdLProperty, value); }
        }

        public String Level_2GdR
        {
            get { return (String)this.GetValue(Level_2GdRProperty); }
            set { this.SetValue(Level_2GdRProperty, value); }
        }

        public String Level_2LaL
        {
            get { return (String)this.GetValue(Level_2LaLProperty); }
            set { this.SetValue(Level_2LaLProperty, value); }
        }

        public String Level_2LaR
        {
            get { return (String)this.GetValue(Level_2LaRProperty); }
            set { this.SetValue(Level_2LaRProperty, value); }
        }

        public String Level_2LbL
        {
            get { return (String)this.GetValue(Level_2LbLProperty); }
            set { this.SetValue(Level_2LbLProperty, value); }
        }

        public String Level_2LbR
        {
            get { return (String)this.GetValue(Level_2LbRProperty); }
            set { this.SetValue(Level_2LbRProperty, value); }
        }

        public String Level_2LcL
        {
            get { return (String)this.GetValue(Level_2LcLProperty); }
            set { this.SetValue(Level_2LcLProperty, value); }
        }

        public String Level_2LcR
        {
            get { return (String)this.GetValue(Level_2LcRProperty); }
            set { this.SetValue(Level_2LcRProperty, value); }
        }

        public String Level_3Lc
        {
            get { return (String)this.GetValue(Level_3LcProperty); }
            set { this.SetValue(Level_3LcProperty, value); }
        }

        public String Level_3Lb
        {
            get { return (String)this.GetValue(Level_3LbProperty); }
            set { this.SetValue(Level_3LbProperty, value); }
        }

        public String Level_3La
        {
            get { return (String)this.GetValue(Level_3LaProperty); }
            set { this.SetValue(Level_3LaProperty, value); }
        }

        public String Level_1Zb
        {
            get { return (String)this.GetValue(Level_1ZbProperty); }
            set { this.SetValue(Level_1ZbProperty, value); }
        }

        public String Level_1Za
        {
            get { return (String)this.GetValue(Level_1ZaProperty); }
            set { this.SetValue(Level_1ZaProperty, value); }
        }

        public String Level_1G
        {
            get { return (String)this.GetValue(Level_1GProperty); }
            set { this.SetValue(Level_1GProperty, value); }
        }

        public String Level_1L
        {
            get { return (String)this.GetValue(Level_1LProperty); }
            set { this.SetValue(Level_1LProperty, value); }
        }

        /// <summary>
        /// This is a string like the other Level_ properties. Nothing in this code derives it from
        /// the Hole_ dimensions used by the _Use properties.
        /// </summary>
        public String Level_Hole
        {
            get { return (String)this.GetValue(Level_HoleProperty); }
            set { this.SetValue(Level_HoleProperty, value); }
        }

        /// <summary>
        /// This is a stored string read by a cast to String. No property in this code reads or
        /// updates it.
        /// </summary>
        public String Rebar_Bottom_Level
        {
            get { return (String)this.GetValue(Rebar_Bottom_LevelProperty); }
            set { this.SetValue(Rebar_Bottom_LevelProperty, value); }
        }

        public String Rebar_Lumbar_Level
        {
            get { return (String)this.GetValue(Rebar_Lumbar_LevelProperty); }
            set { this.SetValue(Rebar_Lumbar_LevelProperty, value); }
        }
    }
}
