/*
 * Keeps the many stored parameters of an unholed wall family symbol consistent with each other,
 * and turns them into hoist and rebar geometry. Wrapper properties read one stored value and write
 * several related ones together inside WantToModify. The two change hooks react to one parameter
 * name at a time and recompute the values that depend on it. Examples are hoop extension lengths
 * from the anchorage length, top-type presets, hoist point distances, derived material choices and
 * weight notifications. The Get methods then read the settled values to place hoists, vertical
 * 3a/3b bars and horizontal 3d hoops, and each one resets the shared
 * BeePCChildEnt_Base_HaveID.IDCreator counter before it builds its items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_UnHole:WallFamilySymbolEnt,IBeePCHost_Wall_UnHole
    {

        #region 参数重定义

        /// <summary>
        /// 上箍筋水平长度可选项
        /// </summary>
        public List<string> HoopingH_OutTypes
        {
            get
            {
                // Fourth-grade seismic and non-seismic walls offer la-based labels, and every
                // other level offers laE-based ones. The first four entries follow the factors
                // 0.6, 0.8, 1.0 and 1.2 that OnPC_ParamChanged applies for out types 0 to 3.
                if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                {
                    return new List<string> { "0.6la+10", "0.8la+10", "la+10", "1.2la+10", "自定义" };
                }
                return new List<string> { "0.6laE+10", "0.8laE+10", "laE+10", "1.2laE+10", "自定义" };
            }
        }

        /// <summary>
        /// 上部水平箍筋头部锚固
        /// </summary>
        public double HoopingH_b2
        {
            get
            {
                // A hook type of 3 adds nothing, and any other type adds half the 3d diameter to
                // the stored left length. For example, a stored 500 with a diameter of 10 reads as
                // 505.
                double lengthl = (Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2);

                return Rebar_3DB2_Length_Left + lengthl;
            }
            set
            {
                // Both sides receive the same value, and each side subtracts its own
                // half-diameter. For example, 505 with left type 3, right type 1 and diameter 10
                // stores 505 on the left and 500 on the right. The Rebar3EB2 pair gets the same
                // numbers so the 3e bars follow the 3d bars.
                WantToModify(() =>
                {
                    double lengthl = (Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2);
                    double lengthr = (Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2);

                    SetValue(Rebar_3DB2_Length_LeftProperty, value - lengthl, false, false);
                    SetValue(Rebar_3DB2_Length_RightProperty, value - lengthr, false, false);
                    SetValue(Rebar3EB2_Left, value - lengthl, false, false);
                    SetValue(Rebar3EB2_Right, value - lengthr, false, false);

                });
            }
        }

        /// <summary>
        /// Left-only form of HoopingH_b2: the getter adds the hook allowance and the setter removes
        /// it again, so writing back what was read leaves the stored value unchanged.
        /// </summary>
        public double HoopingH_b2_Left
        {
            get
            {
                double length = (Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2);
                
                return Rebar_3DB2_Length_Left + length;
            }
            set
            {
                WantToModify(() =>
                {
                    double length = (Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2);
                 
                    SetValue(Rebar_3DB2_Length_LeftProperty, value - length, false, false);
                    SetValue(Rebar3EB2_Left, value - length, false, false);
                    
                });
            }
        }

        /// <summary>
        /// Right-only counterpart of HoopingH_b2_Left, using the right hook type for the
        /// half-diameter allowance.
        /// </summary>
        public double HoopingH_b2_Right
        {
            get
            {
                double length = (Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2);

                return Rebar_3DB2_Length_Right + length;
            }
            set
            {
                WantToModify(() =>
                {
                    double length = (Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2);
                   
                    SetValue(Rebar_3DB2_Length_RightProperty, value - length, false, false);
                    SetValue(Rebar3EB2_Right, value - length, false, false);

                });
            }
        }

        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        public string ConcreteStrength
        {
            get { return (string)GetValue(ConcreteStrengthProperty); }
            // ConcreteStrength is one of the triggers in OnPC_ParamChanged, so setting it
            // recomputes the hoop extension lengths from a fresh la/laE.
            set { SetValue(ConcreteStrengthProperty, value, true, true); }
        }

        /// <summary>
        /// 套筒处水平箍筋数量
        /// </summary>
        public int Sleeve_HoopingH_Count
        {
            get
            {
                // Exposes the stored 3e count under a sleeve-oriented name, and writes go back to
                // the same stored value.
                return Rebar3eCount;
            }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar3eCountProperty, value, false, false);
                });
            }
        }
        #region 箍筋

        /// <summary>
        /// 箍筋锚固
        /// </summary>
        public string HookLength_Hooping_Locked
        {
            // The text is built from the relation factor followed by "d", so a factor of 10 shows
            // "10d". The setter ignores its input.
            get { return Relation_HookLength_Hooping + "d"; }
            set { }
        }


        /// <summary>
        /// 锁定箍筋锚固
        /// </summary>
        public int IsLock_HookLength_Hooping
        {
            get
            {
                return (int)GetValue(IsLock_HookLength_HoopingProperty);
            }
            set
            {
                // The lock flag is stored first. Only a value of 1 then overwrites both hook
                // lengths with Rebar_Diameter_H times the relation factor, for example 8 × 10 =
                // 80. Unlocking keeps the existing lengths.
                WantToModify(() =>
                {
                    SetValue(IsLock_HookLength_HoopingProperty, value, true, true);
                    if (value == 1)
                    {
                        SetValue(HookLength_Hooping_LeftProperty, Rebar_Diameter_H * Relation_HookLength_Hooping, false, false);
                        SetValue(HookLength_Hooping_RightProperty, Rebar_Diameter_H * Relation_HookLength_Hooping, false, false);
                    }

                });
            }
        }

        /// <summary>
        /// 箍筋锚固
        /// </summary>
        public double HookLength_Hooping
        {
            get
            {
                // Reports only the left hook length, and the setter writes one value to both
                // sides.
                return HookLength_Hooping_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    SetValue(HookLength_Hooping_LeftProperty, value, false, false);
                    SetValue(HookLength_Hooping_RightProperty, value, false, false);

                });
            }
        }

        #endregion

        #region 拉结筋

        /// <summary>
        /// 拉结筋锚固
        /// </summary>
        public string HookLength_Lacing_Locked
        {
            // Display text of the lacing relation factor with a "d" suffix. Writes are ignored.
            get { return Relation_HookLength_Lacing + "d"; }
            set { }
        }

        /// <summary>
        /// 锁定拉结筋锚固
        /// </summary>
        public int IsLock_HookLength_Lacing
        {
            get
            {
                return (int)GetValue(IsLock_HookLength_LacingProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // Setting the lock to 1 sets all three lacing hook lengths (3La, 3Lb, 3Lc) to
                    // Rebar_Diameter_LJ times the relation factor. Any other value only stores the
                    // flag.
                    SetValue(IsLock_HookLength_LacingProperty, value, true, true);
                    if (value == 1)
                    {
                        SetValue(HookLength_3LaProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                        SetValue(HookLength_3LbProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                        SetValue(HookLength_3LcProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                    }
                });
            }
        }

        /// <summary>
        /// 拉结筋锚固
        /// </summary>
        public double HookLength_Lacing
        {
            get
            {
                // Reads only 3La, and the setter writes the same value to 3La, 3Lb and 3Lc.
                return HookLength_3La;
            }
            set
            {
                WantToModify(() =>
                {
                    SetValue(HookLength_3LaProperty, value, false, false);
                    SetValue(HookLength_3LbProperty, value, false, false);
                    SetValue(HookLength_3LcProperty, value, false, false);

                });
            }
        }


        #endregion

        protected override void OnPC_ParamChanging(ParamChangingEventArgs e)
        {
            // This runs while PedestalThickness is changing, so cg is built from the incoming
            // e.Value rather than from the PedestalThickness property.
            if (e.RevitParamProperty.ParamName == "PedestalThickness")
            {
                //第三类墙皮板厚度
                SetValue(cgProperty, TopDis1 + TopDis2 + Hq + (double)e.Value, false, false);
            }
        }

        protected override void OnPC_ParamChanged(ParamChangedEventArgs e)
        {
            #region 自动计算键槽斜度

            // Keeps the key slot thickness difference at depth × tan 30°, so a depth of 20 gives
            // about 11.55.
            if (e.RevitParamProperty.ParamName == KeySlotDepthProperty.ParamName)
            {
                SetValue(KeySlotThicknessDifProperty,
                    KeySlotDepth * Math.Tan(Math.PI / 6), false, false);
            }

            #endregion

            #region 上下箍筋自动变化

            // Any of these six parameters can change la or which extension factor applies, so each
            // one triggers a recomputation of both hoop extensions.
            if (e.RevitParamProperty.ParamName == HoopingH_OutType_LeftProperty.ParamName
                    || e.RevitParamProperty.ParamName == Hooping_Type_LeftProperty.ParamName
                    || e.RevitParamProperty.ParamName == HoopingH_OutType_RightProperty.ParamName
                    || e.RevitParamProperty.ParamName == Hooping_Type_RightProperty.ParamName
                    || e.RevitParamProperty.ParamName == ConcreteStrengthProperty.ParamName
                    || e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
            {
                // A new seismic level switches the option labels between la and laE, so the lists
                // and the selected label texts are re-announced.
                if (e.RevitParamProperty.ParamName == AseismaticLevelProperty.ParamName)
                {
                    OnPropertyChanged("HoopingH_OutTypes");
                    OnPropertyChanged("HoopingH_OutTypeStr_Left");
                    OnPropertyChanged("HoopingH_OutTypeStr_Right");
                }
                // If the anchorage lookup throws, the exception is swallowed and the default of
                // 210 is used.
                double la = 210;
                try
                {
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        la = BeePC_ResourceLibrary.CommonLibrary.AnchorageLengthUtils.Instance.GetLength_La(Rebar_Level_H,
                            ConcreteStrength, Rebar_Diameter_H);
                    }
                    else
                    {
                        la = BeePC_ResourceLibrary.CommonLibrary.AnchorageLengthUtils.Instance.GetLength_LaE(Rebar_Level_H,
                            ConcreteStrength, Rebar_Diameter_H, Anti);
                    }
                }
                catch
                {
                }

                // The left extension is factor × la + 10 minus the hook allowance. For example, la
                // 300, out type 1 and diameter 10 with a non-3 hook give 240 + 10 − 5 = 245, which
                // HoopingH_b2_Left reads back as 250. Out types other than 0 to 3 leave the
                // lengths as they are.
                double lengthl = (Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2);
                if (HoopingH_OutType_Left == 0)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, 0.60 * la + 10 - lengthl, false, false);
                    SetValue(Rebar3EB2_Left, 0.60 * la + 10 - lengthl, false, false);
                    
                }
                else if (HoopingH_OutType_Left == 1)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, 0.8 * la + 10 - lengthl, false, false);
                    SetValue(Rebar3EB2_Left, 0.8 * la + 10 - lengthl, false, false);
                   
                }
                else if (HoopingH_OutType_Left == 2)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, la + 10 - lengthl, false, false);
                    SetValue(Rebar3EB2_Left, la + 10 - lengthl, false, false);
                    
                }
                else if (HoopingH_OutType_Left == 3)
                {
                    SetValue(Rebar_3DB2_Length_LeftProperty, 1.2 * la + 10 - lengthl, false, false);
                    SetValue(Rebar3EB2_Left, 1.2 * la + 10 - lengthl, false, false);
                    
                }

                // The right side uses the same formula with the right hook type and right out
                // type.
                double lengthr = (Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2);
                if (HoopingH_OutType_Right == 0)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, 0.60 * la + 10 - lengthr, false, false);
                    SetValue(Rebar3EB2_Right, 0.60 * la + 10 - lengthr, false, false);
                    
                }
                else if (HoopingH_OutType_Right == 1)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, 0.8 * la + 10 - lengthr, false, false);
                    SetValue(Rebar3EB2_Right, 0.8 * la + 10 - lengthr, false, false);
                    
                }
                else if (HoopingH_OutType_Right == 2)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, la + 10 - lengthr, false, false);
                    SetValue(Rebar3EB2_Right, la + 10 - lengthr, false, false);
                    
                }
                else if (HoopingH_OutType_Right == 3)
                {
                    SetValue(Rebar_3DB2_Length_RightProperty, 1.2 * la + 10 - lengthr, false, false);
                    SetValue(Rebar3EB2_Right, 1.2 * la + 10 - lengthr, false, false);
                    
                }
            }

            // Each top type presets wdis1, wdis2 and cg. For type 0 with H 3000 and TopDis1 +
            // TopDis2 = 200, dis is 70 and cg becomes 2930. Types 1 to 3 use 250 in place of 130.
            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName)
            {
                if (WallTopType == 0)
                {
                    //现浇
                    double dis = TopDis1 + TopDis2 - 130;
                    SetValue(wdis1Property, 130d, false, false);
                    SetValue(wdis2Property, 0d, false, false);
                    SetValue(cgProperty, H - dis, false, false);

                    //3a情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 0, false, false);
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 0, false, false);


                    //3e处预制套筒
                    this.LinkSet_SleeveProduct_Up();
                    SetValue(VerticalOut3aTopProperty, 278d, false, false);
                    SetValue(VerticalOut3aBottomProperty, 278d, false, false);


                }
                else if (WallTopType == 1)
                {
                    //预制三明治
                    double dis = TopDis1 + TopDis2 - 250;
                    SetValue(wdis1Property, 250d, false, false);
                    SetValue(wdis2Property, 0d, false, false);
                    SetValue(cgProperty, H - dis, false,false);

                    //3a情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 1, false, false);
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 2, false, false);

                    // For a 3a diameter of 12 this gives 227 − 30 = 197 for both outs.
                    SetValue(VerticalOut3aTopProperty, 227 - 2.5 * Rebar_Diameter_3a, false, false);
                    SetValue(VerticalOut3aBottomProperty, 227 - 2.5 * Rebar_Diameter_3a, false, false);
                }
                else if (WallTopType == 2)
                {
                    //预制双钢筋
                    double dis = TopDis1 + TopDis2 - 250;
                    SetValue(wdis1Property, 250d, false, false);
                    SetValue(wdis2Property, 0d, false, false);
                    SetValue(cgProperty, H - dis, false, false);

                    //3a情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 1, false, false);
                    // Type 2 sets no vertical out lengths, so the earlier values are kept.
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 1, false, false);
                }
                else if (WallTopType == 3)
                {
                    //预制弯折钢筋
                    double dis = TopDis1 + TopDis2 - 250;
                    SetValue(wdis1Property, 250d, false, false);
                    SetValue(wdis2Property, 0d, false, false);
                    SetValue(cgProperty, H - dis, false, false);

                    //3a情况
                    SetValue(RebarV_3a_Top_OutTypeProperty, 2, false, false);
                    SetValue(RebarV_3a_Bottom_OutTypeProperty, 2, false, false);

                    SetValue(VerticalOut3aTopProperty, 227 - 2.5 * Rebar_Diameter_3a, false, false);
                    // Type 3 gives the bottom out a smaller base (184) than the top out (227).
                    SetValue(VerticalOut3aBottomProperty, 184 - 2.5 * Rebar_Diameter_3a, false, false);
                }
                // Every precast top type locks both vertical hook lengths and sets them to
                // diameter × (relation − 3). For example, diameter 12 and relation 15 give 144.
                if (WallTopType != 0)
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, 1, false, false);
                    SetValue(RebarV_3a_Top2_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Bottom - 3), false, false);
                    SetValue(IsLock_HookLength_RebarV_TopProperty, 1, false, false);
                    SetValue(RebarV_3a_Top1_HookLengthProperty, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Top - 3), false, false);
                }
            }

            // The 3a material is copied to 3b and 3c. The 3d and 3La blocks below copy their
            // material to their sibling bars in the same way.
            if (e.RevitParamProperty.ParamName == Rebar3a_MaterialProperty.ParamName)
            {
                SetValue(Rebar3b_MaterialProperty, Rebar3a_Material, false, false);
                SetValue(Rebar3c_MaterialProperty, Rebar3a_Material, false, false);

            }

            if (e.RevitParamProperty.ParamName == Rebar3d_MaterialProperty.ParamName)
            {
                SetValue(Rebar3e_MaterialProperty, Rebar3d_Material, false, false);
                SetValue(Rebar3f_MaterialProperty, Rebar3d_Material, false, false);
            }

            if (e.RevitParamProperty.ParamName == Rebar3La_MaterialProperty.ParamName)
            {
                SetValue(Rebar3Lb_MaterialProperty, Rebar3La_Material, false, false);
                SetValue(Rebar3Lc_MaterialProperty, Rebar3La_Material, false, false);
            }

            #endregion

            #region 吊点变化
            // Hoist distances are recomputed only when Hoist_IsAssignCore is 1, and only for 2, 3
            // or 4 points. Any other count leaves them untouched.
            if (e.RevitParamProperty.ParamName == Hoist_IsAssignCoreProperty.ParamName
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName
                || e.RevitParamProperty.ParamName == LengthProperty.ParamName
                || e.RevitParamProperty.ParamName == cgProperty.ParamName
                || e.RevitParamProperty.ParamName == wdis1Property.ParamName
                || e.RevitParamProperty.ParamName == wdis2Property.ParamName
                )
            {
                if (Hoist_IsAssignCore == 1)
                {
                    if (DDCount == 2)
                    {
                        // For 2 points with core left 1200 and a1 500, the left distance becomes
                        // round(1200 − 300) = 900.
                        SetValue(Distance_HangingPoint_LeftProperty, Math.Round(Hoist_Core_Left - 0.6 * Hoist_Core_a1), false, false);
                        SetValue(Distance_HangingPoint_RightProperty, Math.Round(Hoist_Core_Right - 0.6 * Hoist_Core_a1), false, false);

                    }
                    else if (DDCount == 3)
                    {
                        SetValue(Distance_HangingPoint_LeftProperty, Math.Round(Hoist_Core_Left - 0.7 * Hoist_Core_a1), false, false);
                        SetValue(Distance_HangingPoint_RightProperty, Math.Round(Hoist_Core_Right - 0.7 * Hoist_Core_a1), false, false);
                        // Left1 reads Distance_HangingPoint_Left, which was just written above, so
                        // these two calls must keep this order.
                        SetValue(Distance_HangingPoint_Left1Property, Math.Round(Hoist_Core_Left - Distance_HangingPoint_Left), false, false);


                    }
                    else if (DDCount == 4)
                    {
                        SetValue(Distance_HangingPoint_LeftProperty, Math.Round(Hoist_Core_Left - 0.8 * Hoist_Core_a1), false, false);
                        SetValue(Distance_HangingPoint_RightProperty, Math.Round(Hoist_Core_Right - 0.8 * Hoist_Core_a1), false, false);
                        // For 4 points with core left 1200 and a1 500, the left distance is 800
                        // and Left1 is 1200 − 100 − 800 = 300.
                        SetValue(Distance_HangingPoint_Left1Property, Math.Round(Hoist_Core_Left - 0.2 * Hoist_Core_a1 - Distance_HangingPoint_Left), false, false);
                        SetValue(Distance_HangingPoint_Right1Property, Math.Round(Hoist_Core_Right - 0.2 * Hoist_Core_a1 - Distance_HangingPoint_Right), false, false);
                    }
                }
            }
            #endregion

            #region 属性改变联动
            if (e.RevitParamProperty.ParamName == "Ring_Diameter" ||
                e.RevitParamProperty.ParamName == "Ring_SelectedLevel" ||
                e.RevitParamProperty.ParamName == "Ring_AdjustRatio"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName)
            {
                if (e.RevitParamProperty.ParamName == "Ring_Diameter")
                {
                    OnPropertyChanged("Ring_Levels");
                    // A new diameter can remove the selected level from the available list, so the
                    // selection falls back to the first level. First throws if the list is empty.
                    if (!Ring_Levels.Contains(Ring_SelectedLevel))
                    {
                        SetValue(Ring_SelectedLevelProperty, Ring_Levels.First(), false, false);

                    }
                    OnPropertyChanged("Ring_SelectedLevel");

                }
                OnPropertyChanged("Ring_Weight");
                OnPropertyChanged("Ring_WeightCalc");
            }

            if (e.RevitParamProperty.ParamName == "Nut_ElementId" ||
                e.RevitParamProperty.ParamName == "Nut_AdjustRatio"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName)
            {
                OnPropertyChanged("Nut_Weight");
                OnPropertyChanged("Nut_WeightCalc");
            }

            if (e.RevitParamProperty.ParamName == "Sling_ElementId" ||
                e.RevitParamProperty.ParamName == "Sling_AdjustRatio"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName)
            {
                OnPropertyChanged("Sling_Weight");
                OnPropertyChanged("Sling_WeightCalc");
            }

            // Dimension or point-count changes alter the panel weight, so the weight and the
            // per-part lifting calculations are re-announced.
            if (
                e.RevitParamProperty.ParamName == "L" ||
                e.RevitParamProperty.ParamName == "H" ||
                e.RevitParamProperty.ParamName == "BottomDis" ||
                e.RevitParamProperty.ParamName == "TopDis1" ||
                e.RevitParamProperty.ParamName == "TopDis2" ||
                e.RevitParamProperty.ParamName == "Thickness"
                || e.RevitParamProperty.ParamName == DDCountProperty.ParamName
                )
            {
                OnPropertyChanged("Weight");

                OnPropertyChanged("Ring_WeightCalc");
                OnPropertyChanged("Nut_WeightCalc");
                OnPropertyChanged("Sling_WeightCalc");
            }

            #endregion

            if (e.RevitParamProperty.ParamName == cgProperty.ParamName
                || e.RevitParamProperty.ParamName == ProtectiveLayerThicknessProperty.ParamName
                || e.RevitParamProperty.ParamName == wdis1Property.ParamName
                )
            {
                // The cover is copied into RebarDisXAxisToBottom before Rebar_3CL reads it. For
                // example, Hq 2800 and cover 20 give 2760.
                SetValue(RebarDisXAxisToBottomProperty, ProtectiveLayerThickness, true, true);
                SetValue(Rebar_3CLProperty, Hq - RebarDisXAxisToBottom * 2, true, true);
            }

            if (e.RevitParamProperty.ParamName == WallTopTypeProperty.ParamName)
            {
                // Only top type 0 keeps an upper sleeve selection, and every other type clears it.
                if (WallTopType != 0)
                {
                    SetValue(Selected_Sleeve_Type_UpProperty, "", false, false);
                }
            }

            if (e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                OnPropertyChanged("SleeveProductEnts");
                OnPropertyChanged("SleeveProductEnts_Up");
            }

            if (e.RevitParamProperty.ParamName == "Sleeve_Rebar_Diameter_Up"
                || e.RevitParamProperty.ParamName == "Sleeve_Type")
            {
                ResetSleeveProduct();
            }

            if (e.RevitParamProperty.ParamName == "Selected_Sleeve_Type")
            {
                // FirstOrDefault yields null when no product has the selected name, and
                // LinkSet_SleeveProduct is called either way.
                Selected_SleeveProduct =
                SleeveProductEnts.FirstOrDefault(p => p.Name == Selected_Sleeve_Type);

                LinkSet_SleeveProduct();
            }


            if (e.RevitParamProperty.ParamName == "Selected_Sleeve_Type_Up")
            {
                Selected_SleeveProduct_Up =
                SleeveProductEnts_Up.FirstOrDefault(p => p.Name == Selected_Sleeve_Type_Up);

                LinkSet_SleeveProduct_Up();
            }
            // Runs after every parameter change, whether or not any branch above matched.
            LinkSetName();


        }



        #endregion

        public override BeePCHostModeEnum BeePCHostMode
        {
            get
            {
                return BeePCHostModeEnum.ExteriorWall;
            }
        }

        /// <summary>
        /// The arguments pair 0 to L along X, ±Thickness/2 along Y, and PedestalThickness − H to
        /// −(TopDis1 + TopDis2) along Z. ZPositive carries the top distance sum.
        /// </summary>
        public override BeePCCube Cube
        {
            get
            {
                return new BeePCCube(0, -Thickness / 2, PedestalThickness - H, L, Thickness / 2,
                    -TopDis1 - TopDis2) { ZPositive = TopDis1 + TopDis2 };
            }
        }

        /// <summary>
        /// 获取吊点、镜像埋件和行走轮的列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hoist> GetHoists()
        {
            List<IBeePCChild_Hoist> hoists = new List<IBeePCChild_Hoist>();


            // Hoist_Type 1 selects nails and 2 selects rings. Any other value falls back to cap
            // nuts.
            HoistTypeEnum hoistType = HoistTypeEnum.CapNut;
            if (Hoist_Type == 1)
            {
                hoistType = HoistTypeEnum.HangNail;
            }
            else if (Hoist_Type == 2)
            {
                hoistType = HoistTypeEnum.HangRing;
            }

            object ringSetting = null;
            if (hoistType == HoistTypeEnum.HangRing)
            {
                // Ring settings are built only for rings, and the single instance is shared by
                // every hoist in the list.
                ringSetting = new BeePCChildEnt_Hoist_RingSetting(this, this, Ring_SelectedTypeProperty, Ring_DiameterProperty, Ring_Length_HProperty,
                    Ring_Height_TopProperty, Ring_Height_BottomProperty, Ring_TurnDiameterProperty,
                    Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty)
                { IsInXAsix = true };
            }

            // Hoists sit TopDis1 + TopDis2 below the cube location and are added left to right.
            // The outer two are always present, so any DDCount yields at least two. With L 6000
            // and both distances 900, they land at X 900 and 5100.
            hoists.Add(new BeePCChildEnt_Hoist(this, hoistType, Cube.Location -
            XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * Distance_HangingPoint_Left, ringSetting));

            if (DDCount >= 3)
            {
                hoists.Add(new BeePCChildEnt_Hoist(this, hoistType, Cube.Location -
                XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * (Distance_HangingPoint_Left + Distance_HangingPoint_Left1), ringSetting));
            }

            // Only DDCount 4 adds the inner right point at L − Right1 − Right.
            if (DDCount == 4)
            {
                hoists.Add(new BeePCChildEnt_Hoist(this, hoistType, Cube.Location -
                XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * (L - Distance_HangingPoint_Right1 - Distance_HangingPoint_Right), ringSetting));
            }

            hoists.Add(new BeePCChildEnt_Hoist(this, hoistType, Cube.Location -
            XYZ.BasisZ * (TopDis1 + TopDis2) + XYZ.BasisX * (L - Distance_HangingPoint_Right), ringSetting));

            return hoists;
        }

        public List<IBeePCChild_RebarV_Wall> GetVerticalRaber_3A()
        {
            // Bars start at the left offset DisLeft3C + A1 on the −yOut face, at the
            // sleeve-adjusted height above the pedestal.
            BeePCChildEnt_Base_HaveID.IDCreator = 50;

            List<IBeePCChild_RebarV_Wall> rebarV_Walls =
                new List<IBeePCChild_RebarV_Wall>();

            var bottom = H;
            var sleeveHeight = Sleeve_Height;
            var sleeveL2 = Sleeve_Depth_L2;
            var pedestalThickness = PedestalThickness;
            var topDis1 = TopDis1;
            var topDis2 = TopDis2;

            var cubeLocation = Cube.Location;
            var yOut = Thickness / 2 - Rebar_Position_3a;


            XYZ xyz = cubeLocation.Add(-XYZ.BasisY * yOut + XYZ.BasisX * (DisLeft3C + A1) + XYZ.BasisZ * (-bottom + pedestalThickness + sleeveHeight - sleeveL2));

            int c = 1;
            //竖直筋
            for (int i = 0; i < N3a; i++)
            {
                // The added terms cancel the start height, so each end lands at cube Z + out
                // length − (TopDis1 + TopDis2). Even-index bars use the bottom out and odd-index
                // bars use the top out.
                var xyz2 = xyz + XYZ.BasisZ * ((i % 2 == 0 ? Rebar_VerticalOut_3a_Bottom : Rebar_VerticalOut_3a_Top) + bottom - sleeveHeight + sleeveL2 - pedestalThickness - topDis1 - topDis2);

                // The outward length is shortened by 2.5 × diameter whenever the out type is
                // nonzero. For example, 278 with type 1 and diameter 12 gives 248.
                BeePCChildEnt_RebarV_Wall r = new BeePCChildEnt_RebarV_Wall(
                        this, Rebar_Diameter_3a,
                        xyz, xyz2, i % 2 == 0 ? RebarV_3a_Top2_OutType : RebarV_3a_Top1_OutType,
                        i % 2 == 0 ? RebarV_3a_Top2_HookLength : RebarV_3a_Top1_HookLength,
                        (i % 2 == 0 ? RebarV_OutLength_Bottom : RebarV_OutLength_Top) - ((i % 2 == 0 ? RebarV_3a_Top2_OutType : RebarV_3a_Top1_OutType) != 0 ? Rebar_Diameter_3a * 2.5 : 0));
                rebarV_Walls.Add(r);
                // The sign c alternates, so bars zigzag between −yOut and +yOut faces (for example
                // −80, +80, −80) while stepping Rebar_Dis_YAxis along X.
                xyz = xyz + XYZ.BasisY * (c) * yOut * 2 + XYZ.BasisX * Rebar_Dis_YAxis;
                c = -c;
            }

            return rebarV_Walls;
        }

        public List<IBeePCChild_Rebar> GetVerticalRaber_3B()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 100;

            List<IBeePCChild_Rebar> rebars = new List<IBeePCChild_Rebar>();
            // Each 3b bar is derived from the matching 3a bar, so the count and X spacing follow
            // N3a.
            var rebarVWalls = GetVerticalRaber_3A();

            var yPosition = Thickness - Rebar_Position_3a - Rebar_Position_3b;

            XYZ yController = XYZ.BasisY;
            for (int i = 0; i < rebarVWalls.Count; i++)
            {
                var rebarV_3a_wall = rebarVWalls[i];

                // The Y shift alternates sign starting at +Y to move each bar toward the opposite
                // face. Z is then replaced with fixed cover-based heights instead of the 3a ends.
                var xyz = rebarV_3a_wall.BeePCLine.XYZ1 + yController * yPosition;
                xyz = new XYZ(xyz.X, xyz.Y, -H + PedestalThickness + RebarDisXAxisToBottom);

                var xyz2 = rebarV_3a_wall.BeePCLine.XYZ2 + yController * yPosition;
                xyz2 = new XYZ(xyz2.X, xyz2.Y, -(TopDis1 + TopDis2 + RebarDisXAxisToBottom));

                var rebar = new BeePCChildEnt_Rebar(this, Rebar_Diameter_3b, xyz, xyz2, false, false);
                yController = -yController;

                rebars.Add(rebar);
            }


            return rebars;
        }

        public List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3D()
        {

            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<IBeePCChild_Hooping_Ex> rebarH_3d = new List<IBeePCChild_Hooping_Ex>();

            IBeePCChild_Hooping_Ex ent = null;

            var disYL = Rebar_Dis3e_a2;
            XYZ xyz = XYZ.Zero;
            // The first hoop is placed relative to XYZ.Zero, not the cube location. It sits at the
            // sleeve hoop offset above the pedestal, centred on Y, and starts
            // Rebar_3DB2_Length_Left left of the wall.
            xyz = XYZ.Zero - XYZ.BasisZ * (H - PedestalThickness - Rebar_Dis_3e_Bottom - Dis3dto3e)
                            - XYZ.BasisY * disYL / 2
                            - XYZ.BasisX * Rebar_3DB2_Length_Left;
            ent = GetSingleHoopingRebarEx(xyz, disYL, Rebar_Diameter_3d);
            rebarH_3d.Add(ent);


            // Remaining height to fill with hoops between the first hoop and the top cover.
            var height = H - PedestalThickness - Rebar_Dis_3e_Bottom - Dis3dto3e - TopDis1 - TopDis2 - Rebar_Dis_3d_top;

            var heightCopy = 0.0;
            var dis = Rebar_Dis_3d;
            int i = 0;
            // Full spacing is used until less than two spacings remain, and then the remainder is
            // split into two equal gaps. For example, height 1000 and spacing 200 give hoops at
            // 200, 400, 600, 800, 900 and 1000, with SurplusValue 100. A height of zero or less
            // gives only the first hoop.
            while (heightCopy < height)
            {
                i++;
                if (height - heightCopy < dis * 2)
                {
                    dis = (height - heightCopy) / 2;
                    SurplusValue = dis;
                    xyz += XYZ.BasisZ * (dis * 1);
                    ent = GetSingleHoopingRebarEx(xyz, disYL, Rebar_Diameter_3d);
                    rebarH_3d.Add(ent);


                    xyz += XYZ.BasisZ * (dis * 1);
                    ent = GetSingleHoopingRebarEx(xyz, disYL, Rebar_Diameter_3d);
                    rebarH_3d.Add(ent);

                    heightCopy += dis * 2;
                }
                else
                {
                    heightCopy += dis;
                    xyz += XYZ.BasisZ * (dis * 1);

                    ent = GetSingleHoopingRebarEx(xyz, disYL, Rebar_Diameter_3d);
                    rebarH_3d.Add(ent);
                }
            }

            return rebarH_3d;
        }

        private IBeePCChild_Hooping_Ex GetSingleHoopingRebarEx(XYZ minxyz, double disYL, double rebarDiameter)
        {

            // The hoop spans L plus both extensions along X and disYL along Y, at the same height.
            // The second constructor argument is 2.5 × diameter, and the hook length is the left
            // hooping value.
            XYZ maxxyz = minxyz + XYZ.BasisX * (Rebar_3DB2_Length_Left + Rebar_3DB2_Length_Right + L) + XYZ.BasisY * disYL;

            return new BeePCChildEnt_Hooping_Ex(this, rebarDiameter
                , rebarDiameter * 2.5, minxyz, maxxyz, Hooping_Type_Left, Hooping_Type_Right, HookLength_Hooping);
        }

    }
}
