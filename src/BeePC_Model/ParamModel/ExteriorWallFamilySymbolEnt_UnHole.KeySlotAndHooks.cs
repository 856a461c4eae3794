/*
 * Holds the parameters of an exterior wall panel without door or window openings: key slots, side
 * grooves, outer-leaf vertical bar extensions and hooks, tie bars, sleeve bar hooks and tongue
 * sizes. Each property reads a stored value with GetValue and writes it with SetValue. Many
 * properties show a derived figure: the getter adds an offset (half a slot height, 3d, 2.5d, half
 * a bar diameter) to the stored value, and the setter removes that offset again. Setters that
 * touch several stored values run them inside WantToModify, so left/right, 3D/3E and 3La/3Lb/3Lc
 * values change together. Lock flags reset hook lengths to a multiple of the bar diameter.
 * OnPC_ParamChanging recomputes H when the pedestal thickness changes, and it vetoes tongue sizes
 * that do not fit the outer leaf.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.TextFormatting;
using Autodesk.Revit.DB.Structure;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙非门窗洞
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_UnHole: ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        #region 是否需要键槽
        /// <summary>
        /// A value of 1 turns key slots on. The value is stored first. If DisLeft3C or DisRight3C
        /// is then under 50, a warning asks for the first longitudinal bar column at the slot end
        /// to sit 50 from the edge. The new value is kept either way.
        /// </summary>
        public int IsKeySlot
        {
            get { return (int)GetValue(IsKeySlotProperty); }
            set
            {
                SetValue(IsKeySlotProperty, value,true,true);
                if (value==1)
                {
                    if (DisLeft3C<50||DisRight3C<50)
                    {
                        BeePCMessageBox.Show("键槽端第一列纵筋宜调整为距边50，避免端部拉筋伸入键槽内");
                    }
                }

            }
        }

        #region 键槽厚度差
        public double KeySlotThicknessDif
        {
            get { return (double)GetValue(SlotThicknessDifProperty); }
            set { SetValue(SlotThicknessDifProperty, value,true,true); }
        }
        #endregion


        #region 键槽宽
        public double KeySlotWidth
        {
            get { return (double)GetValue(SlotWidthProperty); }
            set { SetValue(SlotWidthProperty, value,true,true); }
        }
        #endregion

        #region 键槽高
        public double KeySlotHeight
        {
            get { return (double)GetValue(SlotHeightProperty); }
            set { SetValue(SlotHeightProperty, value,true,true); }
        }
        #endregion

        #region 竖向键槽间距

        public double KeySlotStepDis
        {
            get { return (double)GetValue(KeySlotStepDisProperty); }
            set { SetValue(KeySlotStepDisProperty, value, true, true); }
        }
        #endregion
        #region b3 竖向顶部单个键槽中心距板顶高度距离
        public double KeySlotDisBottom
        {
            get { return (double)GetValue(KeySlotDisBottomProperty); }
            set { SetValue(KeySlotDisBottomProperty, value,true,true); }
        }
        #endregion
        #region 键槽深度
        public double KeySlotDepth
        {
            get { return (double)GetValue(KeySlotDepthProperty); }
            set { SetValue(KeySlotDepthProperty, value,true,true); }
        }
        #endregion
        #region 竖向键槽实际问距

        /// <summary>
        /// The gap between adjacent vertical key slots. KeySlotStepDis is stored as gap plus slot
        /// height. Example: a step of 300 with a height of 100 shows 200, and setting 250 stores
        /// 350.
        /// </summary>
        public double FactStepDis
        {
            get { return KeySlotStepDis-KeySlotHeight; }
            set
            {
                WantToModify(() =>
                {
                    // Uses the slot height as it is now, so changing KeySlotHeight later changes
                    // the shown gap, not the stored step.
                    SetValue(KeySlotStepDisProperty, value+KeySlotHeight);
                });
            }
        }
        #endregion

        #region 竖向键槽 实际距板最下端距离
        /// <summary>
        /// The distance from the bottom of the panel to the lower edge of the slot.
        /// KeySlotDisBottom is stored at the slot centre, so half the height is taken off. Example:
        /// 500 with a height of 100 shows 450, and setting 400 stores 450.
        /// </summary>
        public double FactBottomDis
        {
            get { return KeySlotDisBottom - KeySlotHeight/2; }
            set
            {
                WantToModify(() =>
                {
                    SetValue(KeySlotDisBottomProperty, value + KeySlotHeight/2);
                });
            }
        }
        #endregion


        #region 键槽通长
        /// <summary>
        /// A value of 1 makes the slot run through and also resets its width. The flag and the
        /// width are written in one WantToModify block, so they change together.
        /// </summary>
        public int IsThroughKeySlot
        {
            get { return (int)GetValue(IsThroughProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(IsThroughProperty, value);
                    // Width follows the wall thickness. For a thickness of 200, a through slot
                    // gets a width of 400 and any other value gets 100.
                    if (value == 1)
                    {
                        SetValue(SlotWidthProperty, Thickness*2);
                    }
                    else
                    {
                        SetValue(SlotWidthProperty, Thickness / 2);
                    }
                });
               
            }
        }
        #endregion
        #endregion
        #region 粗糙面
        public int IsRoughFace
        {
            get { return (int)GetValue(IsRoughFaceProperty); }
            set { SetValue(IsRoughFaceProperty, value, true, true); }
        }
        #endregion

        /// <summary>
        /// 左侧第1排距离边b
        /// </summary>
        public double LeftGrooveThickness
        {
            get { return (double)GetValue(LeftGrooveThicknessProperty); }
            set
            {
                // The right side is assigned first through its own setter, so the left value is
                // mirrored to the right. RightGrooveThickness does not write back, so the two
                // setters do not loop.
                RightGrooveThickness = value;
                SetValue(LeftGrooveThicknessProperty, value, true, true);
            }
        }
        /// <summary>
        /// 两侧竖向槽口1-2间距
        /// </summary>
        public double LeftGrooveWidth
        {
            get { return (double)GetValue(LeftGrooveWidthProperty); }
            set
            {
                // Mirrors the value to the right side in the same way as LeftGrooveThickness.
                // RightGrooveWidth only stores its own value.
                RightGrooveWidth = value;
                SetValue(LeftGrooveWidthProperty, value, true, true);
            }
        }
        /// <summary>
        /// 右侧第1排距离边b m
        /// </summary>
        public double RightGrooveThickness
        {
            get { return (double)GetValue(RightGrooveThicknessProperty); }
            set { SetValue(RightGrooveThicknessProperty, value, true, true); }
        }
        /// <summary>
        /// 两侧竖向槽口1-2间距
        /// </summary>
        public double RightGrooveWidth
        {
            get { return (double)GetValue(RightGrooveWidthProperty); }
            set { SetValue(RightGrooveWidthProperty, value, true, true); }
        }
        /// <summary>
        /// 左侧第1排距离边b 
        /// </summary>
        public double GrooveThickness
        {
            // Reads the left value only and treats the two sides as equal. The setter writes both
            // stored values directly, without going through the per-side setters.
            get { return LeftGrooveThickness; }
            set
            {
                WantToModify(() =>
                {
                    SetValue(LeftGrooveThicknessProperty, value);
                    SetValue(RightGrooveThicknessProperty, value);
                });
            }
        }
        /// <summary>
        /// 两侧竖向槽口1-2间距 
        /// </summary>
        public double GrooveWidth
        {
            // Same pattern as GrooveThickness: reads the left width and writes both sides.
            get { return LeftGrooveWidth; }
            set
            {
                WantToModify(() =>
                {
                    SetValue(LeftGrooveWidthProperty, value);
                    SetValue(RightGrooveWidthProperty, value);
                });
            }
        }

        #region 墙顶类型
        public int WallTopType
        {
            get { return (int)GetValue(WallTopTypeProperty); }
            set { SetValue(WallTopTypeProperty, value,true,true); }
        }
        #endregion

        #region 外叶竖筋 顶部预留长度
        public double RebarV_OutLength
        {
            get
            {
                // Only wall top type 0 reports the top extension; any other type shows 0.
                if (WallTopType == 0)
                {
                    return Rebar_VerticalOut_3a_Top;
                }
                else
                {
                    return 0 ;
                }
            }
            set
            {
                 // Applies the same change to both the top and bottom stored extensions. Example:
                 // WallTopType 0, top 100, bottom 80, set to 150 gives top 150 and bottom 130.
                 // With another top type the previous value reads 0, so both stored values grow by
                 // the full new value.
                 WantToModify(() => { 
                var before = RebarV_OutLength;
                SetRebarV_OutLength_Top(value, before);
                SetRebarV_OutLength_Bottom(value, before);
                 });
                 
            }
        }

        public double RebarV_OutLength_Top
        {
            get
            {
                // When the top hook out type is not 0, 2.5 bar diameters are added. Example:
                // stored 100, d = 10, type 1 shows 125.
                return Rebar_VerticalOut_3a_Top+(RebarV_3a_Top1_OutType== 0 ? 0 : Rebar_Diameter_3a* 2.5);
                
            }
            set
            {
                WantToModify(() =>
                { 
                    // The previous shown value is captured before writing, so only the difference
                    // reaches the stored value. Setting 140 in the example above stores 115 and
                    // shows 140 again.
                    var before = RebarV_OutLength_Top;
                SetRebarV_OutLength_Top(value, before);
                });
            }
        }

        public double RebarV_OutLength_Bottom
        {
            get
            {
                // The bottom counterpart reads the Top2 out type, while the top reads the Top1 out
                // type.
                return Rebar_VerticalOut_3a_Bottom + (RebarV_3a_Top2_OutType == 0 ? 0 : Rebar_Diameter_3a * 2.5);
            }
            set 
            {
                WantToModify(() => {
                    var before = RebarV_OutLength_Bottom;
                SetRebarV_OutLength_Bottom(value, before);
                });
            }
        }
        /// <summary>
        /// Shifts the stored top extension by the difference between the new and previous shown
        /// values. Any offset added by the getter therefore stays out of the stored number.
        /// </summary>
        private void SetRebarV_OutLength_Top(double val,double beforeval)
        {
            SetValue(Rebar_VerticalOut_3aTopProperty, Rebar_VerticalOut_3a_Top-beforeval+val);
        }
        /// <summary>
        /// Same difference rule for the stored bottom extension.
        /// </summary>
        private void SetRebarV_OutLength_Bottom(double val, double beforeval)
        {
            SetValue(Rebar_VerticalOut_3aBottomProperty, Rebar_VerticalOut_3a_Bottom -beforeval+  val);
        }
        #endregion Rebar_VerticalOut_3a_Top

        #region 外叶竖筋 下出头弯钩长度
        public string HookLength_RebarV_Bottom_Locked
        {
            // Display text such as "10d" built from the relation factor. The setter ignores
            // writes.
            get { return Relation_HookLength_RebarV_Bottom + "d"; }
            set
            {
            }
        }


        /// <summary>
        /// Storing 1 locks the bottom hook to the relation factor. The stored Top2 hook holds the
        /// length minus 3d, so d × (factor − 3) is stored. Example: factor 10, d = 8 stores 56, and
        /// HookLength_RebarV_Bottom then shows 80.
        /// </summary>
        public int IsLock_HookLength_RebarV_Bottom
        {
            get { return (int)GetValue(IsLock_HookLength_RebarV_BottomProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, value, true, true);
                    if (value == 1)
                    {
                        SetValue(RebarV_3a_Top2_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Bottom - 3));
                    }
                });
            }
        }

        public double HookLength_RebarV_Bottom
        {
            // Shown length is the stored Top2 hook plus 3d.
            get { return RebarV_3a_Top2_HookLength + 3 * Rebar_Diameter_3a; }
            set
            {
                WantToModify(()=> { 
                // Lengths of 3d or less show a message. The return leaves the lambda before
                // anything is stored.
                if (value.IsLessThanEqualTo(3 * Rebar_Diameter_3a))
                {
                    BeePCMessageBox.Show("该长度需要大于3d");
                    return;
                }
                SetValue(RebarV_3a_Top2_HookLengthProperty, value - 3 * Rebar_Diameter_3a);
                });
            }
        }
        #endregion

        #region 外叶竖筋 上出头弯钩长度
        public string HookLength_RebarV_Top_Locked
        {
            get { return Relation_HookLength_RebarV_Top + "d"; }
            set
            {
            }
        }

        /// <summary>
        /// Top counterpart of the bottom lock, writing the Top1 hook with the same d × (factor − 3)
        /// rule.
        /// </summary>
        public int IsLock_HookLength_RebarV_Top
        {
            get { return (int)GetValue(IsLock_HookLength_RebarV_TopProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(IsLock_HookLength_RebarV_TopProperty, value, true, true);
                    if (value == 1)
                    {
                        SetValue(RebarV_3a_Top1_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Top - 3));
                    }
                });
            }
        }

        public double HookLength_RebarV_Top
        {
            // Shown length is the stored Top1 hook plus 3d. Values of 3d or less are refused as
            // for the bottom hook.
            get { return RebarV_3a_Top1_HookLength + 3 * Rebar_Diameter_3a; }
            set
            {
                WantToModify(() =>
                {
                    if (value.IsLessThanEqualTo(3 * Rebar_Diameter_3a))
                    {
                        BeePCMessageBox.Show("该长度需要大于3d");
                        return;
                    }
                    SetValue(RebarV_3a_Top1_HookLengthProperty, value - 3 * Rebar_Diameter_3a);
                });
            }
        }
        #endregion

        #region 拉筋 左端弯钩类型
        public int Hooping_Type_Left
        {
            get { return (int)GetValue(Hooping_Type_LeftProperty); }
            set { SetValue(Hooping_Type_LeftProperty, value, true, true); }
        }

        /// <summary>
        /// The hook type is one-based: type 1 maps to Hooping_Types[0]. The setter adds 1 to the
        /// list index.
        /// </summary>
        public string Hooping_TypeStr_Left
        {
            get { return Hooping_Types[Hooping_Type_Left - 1]; }
            set { Hooping_Type_Left = Hooping_Types.IndexOf(value) + 1; }
        }
        #endregion

        #region 拉筋 右端弯钩类型
        public int Hooping_Type_Right
        {
            get { return (int)GetValue(Hooping_Type_RightProperty); }
            set { SetValue(Hooping_Type_RightProperty, value, true, true); }
        }

        public string Hooping_TypeStr_Right
        {
            get { return Hooping_Types[Hooping_Type_Right - 1]; }
            set { Hooping_Type_Right = Hooping_Types.IndexOf(value) + 1; }
        }
        #endregion

        #region 右端出弯钩方式
        public int HoopingH_OutType_Left
        {
            get { return (int)GetValue(HoopingH_OutType_LeftProperty); }
            set { SetValue(HoopingH_OutType_LeftProperty, value, true, true); }
        }

        public string HoopingH_OutTypeStr_Left
        {
            // The out type is zero-based, unlike the hook type above. Strings not in the list are
            // ignored by the setter, and the stored value stays as it was.
            get { return HoopingH_OutTypes[HoopingH_OutType_Left]; }
            set
            {
                if (HoopingH_OutTypes.IndexOf(value) == -1)
                {
                    return;
                }
                HoopingH_OutType_Left = HoopingH_OutTypes.IndexOf(value);
            }
        }

        public int HoopingH_OutType_Right
        {
            get { return (int)GetValue(HoopingH_OutType_RightProperty); }
            set { SetValue(HoopingH_OutType_RightProperty, value, true, true); }
        }

        public string HoopingH_OutTypeStr_Right
        {
            get { return HoopingH_OutTypes[HoopingH_OutType_Right]; }
            set
            {
                if (HoopingH_OutTypes.IndexOf(value) == -1)
                {
                    return;
                }
                HoopingH_OutType_Right = HoopingH_OutTypes.IndexOf(value);
            }
        }
        #endregion

        #region 右端出弯钩类型
        /// <summary>
        /// A new list is built on each read. Both lists have the same five entries in the same
        /// order, with 自定义 last, so a stored index keeps its meaning when AseismaticLevel switches
        /// between the la and laE forms.
        /// </summary>
        public List<string> HoopingH_OutTypes { get {
            if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
            {
                return new List<string>()
                        {
                            "0.6la+10",
                            "0.8la+10",
                            "la+10",
                            "1.2la+10",
                            "自定义"
                        };
            }
            return new List<string>()
                        {
                            "0.6laE+10",
                            "0.8laE+10",
                            "laE+10",
                            "1.2laE+10",
                            "自定义"
                        };
        } }
        #endregion

        #region 拉筋 左右端伸出距表面距离

        /// <summary>
        /// The shown distance adds half the 3d bar diameter unless the left hook type is 3. The
        /// getter uses the left side only.
        /// </summary>
        public double HoopingH_b2
        {
            get { return Rebar_3DB2_Length_Left + (Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2); }
            set
            {
                WantToModify(() =>
                {
                    // The 3D offset follows the left hook type and the 3E offset follows the right
                    // hook type. Example: d = 8, both types 1, setting 40 stores 36 in all four
                    // values.
                    double dtmp = Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2;
                    double dtmp_ = Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2;
                    SetValue(Rebar_3DB2_Length_LeftProperty, value - dtmp);
                    SetValue(Rebar_3DB2_Length_RightProperty, value - dtmp);
                    SetValue(Rebar_3EB2_Length_LeftProperty, value - dtmp_);
                    SetValue(Rebar_3EB2_Length_RightProperty, value - dtmp_);
                });
            }
        }
        public double HoopingH_b2_Left
        {
            get { return Rebar_3DB2_Length_Left + (Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2); }
            set { WantToModify(()=> {
                // Writes the 3D left and 3E left values with the same offset taken from the left
                // hook type.
                double dtmp = Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2;
                SetValue(Rebar_3DB2_Length_LeftProperty, value - dtmp);   
                //共用参数                 
                SetValue(Rebar_3EB2_Length_LeftProperty, value - dtmp);
                    }); }
        }

        
        public double HoopingH_b2_Right
        {
            get { return Rebar_3DB2_Length_Right + (Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2); }
            set
            {
                WantToModify(()=> {
                // Right counterpart, using the right hook type for both the 3D and 3E right
                // values.
                double dtmp = Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2;
                SetValue(Rebar_3DB2_Length_RightProperty, value - dtmp); 
                //共用参数
                SetValue(Rebar_3EB2_Length_RightProperty, value - dtmp);
                    });
            }
        }
        #endregion

        #region 混凝土的抗压
        
        public string ConcreteStrength
        {
            get { return (string)GetValue(ConcreteStrengthProperty); }
            set { SetValue(ConcreteStrengthProperty, value, true, true); }
        }
        #endregion

        #region 套筒拉筋连续个数
        public int Sleeve_HoopingH_Count
        {
            // Reads and writes Rebar3eCount under another name.
            get { return Rebar3eCount; }
            set
            {
                WantToModify(()=> { 

                    SetValue(Rebar3eCountProperty, value);
                });
            }
        }
        #endregion

        #region 拉筋 左右端 弯钩长度参数
        /// <summary>
        /// 拉筋 弯钩长度  左
        /// </summary>
        public string HookLength_Hooping_Locked
        {
            get { return Relation_HookLength_Hooping + "d"; }
            set
            {
            }
        }

        /// <summary>
        /// 拉筋 弯钩长度  左
        /// </summary>
        public int IsLock_HookLength_Hooping 
        {
            get { return (int)GetValue(IsLock_HookLength_HoopingProperty); }
            set
            {
                WantToModify(()=> { 
                    // Locking sets both tie hooks to the full Rebar_Diameter_H × factor, with no
                    // 3d deduction. Example: d = 6, factor 10 gives 60 on each side.
                    SetValue(IsLock_HookLength_HoopingProperty, value, true, true);
                    if (value == 1)
                    {
                        SetValue(HookLength_Hooping_LeftProperty, Rebar_Diameter_H * Relation_HookLength_Hooping);
                        SetValue(HookLength_Hooping_RightProperty, Rebar_Diameter_H * Relation_HookLength_Hooping);
                    }
                });
            }
        }

        /// <summary>
        /// 拉筋 弯钩长度  左(右默认)
        /// </summary>
        public double HookLength_Hooping
        {
            // Reads the left hook and writes the same value to both sides.
            get { return HookLength_Hooping_Left; }
            set
            {
                WantToModify(() => { 
                SetValue(HookLength_Hooping_LeftProperty, value);
                SetValue(HookLength_Hooping_RightProperty, value);
                });
            }
        }
        #endregion

        #region 套筒 钢筋 弯钩长度 (3a 3b)
        public string HookLength_Lacing_Locked
        {
            get { return Relation_HookLength_Lacing + "d"; }
            set
            {
            }
        }

        public int IsLock_HookLength_Lacing
        {
            get { return (int)GetValue(IsLock_HookLength_LacingProperty); }
            set
            {
                WantToModify(()=> { 
                    // Locking sets all three sleeve bar hooks, 3La, 3Lb and 3Lc, to
                    // Rebar_Diameter_LJ × factor.
                    SetValue(IsLock_HookLength_LacingProperty, value, true, true);
                    if (value == 1)
                    {
                        SetValue(HookLength_3LaProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing);
                        SetValue(HookLength_3LbProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing);
                        SetValue(HookLength_3LcProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing);
                    }
                });
            }
        }


        public double HookLength_Lacing
        {
            // Reads 3La and writes the same value to all three hooks.
            get { return HookLength_3La; }
            set
            {
                WantToModify(()=> { 
                SetValue(HookLength_3LaProperty, value);
                SetValue(HookLength_3LbProperty, value);
                SetValue(HookLength_3LcProperty, value);
                });
            }
        }

        #endregion


        /// <summary>
        /// Checks changes before they are stored. The incoming value is e.Value, and setting
        /// e.Cancel stops the change.
        /// </summary>
        protected override void OnPC_ParamChanging(ParamChangingEventArgs e)
        {
            if (e.RevitParamProperty.ParamName== "PedestalThickness")
            {
                // H is rebuilt from the incoming pedestal thickness. Example: TopDis1 20, TopDis2
                // 30, H_Actual 2800 and a new thickness of 50 give 2900.
                SetValue(HProperty, TopDis1 + TopDis2+ H_Actual + (double)e.Value);
            }
            //企口尺寸
            #region 企口尺寸
            if (e.RevitParamProperty.ParamName == Qikou_UpaProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_UpbProperty.ParamName 
                || e.RevitParamProperty.ParamName == Qikou_DownaProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_DownbProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_HeightUpProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_HeightDownProperty.ParamName)
            {
                if (e.RevitParamProperty.ParamName == Qikou_UpaProperty.ParamName)//a3_1 上左出口
                {
                    // Rule for each tongue pair: a + b may not exceed Outerleaf_Thickness, and may
                    // equal it only if the matching tongue height is not 0. Example: thickness 60,
                    // Upb 20: an Upa of 50 is cancelled, and an Upa of 40 is cancelled only when
                    // HeightUp is 0.
                    if ((double)e.Value + Qikou_Upb > Outerleaf_Thickness
                        || ((double)e.Value + Qikou_Upb == Outerleaf_Thickness && Qikou_HeightUp == 0))
                        e.Cancel = true;

                }
                if (e.RevitParamProperty.ParamName == Qikou_UpbProperty.ParamName)//a3_2 上右出口
                {
                    if ((double)e.Value + Qikou_Upa > Outerleaf_Thickness
                        || ((double)e.Value + Qikou_Upa == Outerleaf_Thickness && Qikou_HeightUp == 0))
                        e.Cancel = true;
                }
                if (e.RevitParamProperty.ParamName == Qikou_DownaProperty.ParamName)//a3_3 下左出口
                {
                    if ((double)e.Value + Qikou_Downb > Outerleaf_Thickness
                        || ((double)e.Value + Qikou_Downb == Outerleaf_Thickness && Qikou_HeightDown == 0))
                        e.Cancel = true;
                }
                if (e.RevitParamProperty.ParamName == Qikou_DownbProperty.ParamName)//a3_4 下右出口
                {
                    if ((double)e.Value + Qikou_Downa > Outerleaf_Thickness
                        || ((double)e.Value + Qikou_Downa == Outerleaf_Thickness && Qikou_HeightDown == 0))
                        e.Cancel = true;
                }
               
                // The same rule seen from the height side: a height of 0 is refused while the
                // upper pair already fills the outer leaf.
                if (e.RevitParamProperty.ParamName == Qikou_HeightUpProperty.ParamName
                  && Qikou_Upa + Qikou_Upb == Outerleaf_Thickness && (double)e.Value==0)//a3_6上部企口高度
                {
                    e.Cancel = true;
                }
                if (e.RevitParamProperty.ParamName == Qikou_HeightDownProperty.ParamName
                   && Qikou_Downa + Qikou_Downb == Outerleaf_Thickness &&  (double)e.Value==0)//a3_7下部企口高度
                    e.Cancel = true;

                // One message covers every cancelled tongue check above.
                if (e.Cancel)
                {
                    BeePCMessageBox.Show("企口a + 企口b 不得大于外叶板厚度(等于0时企口高不得为0)");
                    e.Cancel = true;
                }
            }
            #endregion
        }
    }
}
