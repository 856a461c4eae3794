/*
 * Holds and derives the editable parameters of a precast exterior wall panel type without
 * openings, reading and writing each value through the inherited GetValue/SetValue property store.
 * When the type is initialised, OnInit_FamilySymbol fills any parameter still holding the -1
 * marker with a default or a value inferred from related lengths. It then sets up hoisting, and
 * OnAdjustToRule_AfterInit prepares the sleeve products. Derived properties such as H_Actual, N3a,
 * A1 and Weight are computed on every read from stored values. Setters that must keep several
 * stored values consistent group their writes inside WantToModify. On Apply,
 * OnJudgeIsChnaged_FamilySymbol blocks the change by throwing when a required sleeve selection or
 * the chosen hoist embed is missing.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.IO;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        /// <summary>
        /// Only forwards the family symbol and its family entity to the base constructor; all
        /// parameter defaults are applied later through the overridden initialisation hooks below.
        /// </summary>
        public ExteriorWallFamilySymbolEnt_UnHole(FamilySymbol fs, ExteriorWallFamilyEnt familyEnt) : base(fs, familyEnt)
        {
        }

        /// <summary>
        /// 规格名前缀
        /// </summary>
        public override string WallNamePrefix
        {
            get
            {
                // Builds the type-name prefix from the overall length and the storey height, each
                // truncated to whole hundreds. Example: L 3000 with 20 protrusion on each side
                // gives 3040/100 = 30, and H 2900 gives 29, so the result is "WQ1-3029-".
                StringBuilder strb = new StringBuilder();
                strb.Append("WQ1-");
                strb.Append((int)((L + Outerleaf_OutLeft + Outerleaf_OutRight) / 100));
                strb.Append((int)(H / 100));
                strb.Append("-");
                return strb.ToString();
            }
        }

        /// <summary>
        /// Fixed option list for the seismic grade; these exact strings are compared literally in
        /// Anti and in IniExpendProperty, so renaming one changes which branch is taken.
        /// </summary>
        public override List<string> AseismaticLevels { get; } = new List<string> { "一级抗震", "二级抗震", "三级抗震", "四级抗震", "非抗震" };

        /// <summary>
        /// Two sleeve connection options; the first, "半灌浆", is also the default that
        /// IniExpendProperty writes when Sleeve_Type is unset.
        /// </summary>
        public List<string> Sleeve_Types { get; } = new List<string> { "半灌浆", "全灌浆" };


        /// <summary>
        /// 选择过的下层套筒产品
        /// </summary>
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts = new ObservableCollection<SleeveProductEnt>();

        /// <summary>
        /// 选择过的上层套筒产品
        /// </summary>
        private ObservableCollection<SleeveProductEnt> sleeveProductEnts_Up = new ObservableCollection<SleeveProductEnt>();

        /// <summary>
        /// 对连选型
        /// </summary>
        private IEnumerable<NestedFamilyTypeReference> rings;

        /// <summary>
        /// 初始化族类型
        /// </summary>
        protected override void OnInit_FamilySymbol()
        {
            // Order: base initialisation first, then the -1 defaults in IniExpendProperty, then
            // hoist setup.
            base.OnInit_FamilySymbol();
            IniExpendProperty();
            InitHoist();
        }

        /// <summary>
        /// 规则修正后，初始针对套筒进行处理
        /// </summary>
        protected override void OnAdjustToRule_AfterInit()
        {
            base.OnAdjustToRule_AfterInit();
            // Sleeve product preparation runs only after the base rule adjustment has finished.
            InitSleeveProductEnt();
        }

        /// <summary>
        /// 对已经进行修改的项进行校验，不满足时抛出对应的错误信息
        /// </summary>
        /// <returns></returns>
        protected override bool OnJudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // Only the Apply check validates; any other check type falls straight through to
            // return false.
            if (judgeIsChnagedType == JudgeIsChnagedTypeENUM.Apply)
            {
                //套筒选型判断
                string errorInfo = "";
                if (String.IsNullOrEmpty(Selected_Sleeve_Type))
                {
                    // Missing items are appended one per line so a single exception reports every
                    // missing selection together.
                    errorInfo += "    套筒选型\r\n";
                }
                //上层套筒选型判断
                if (String.IsNullOrEmpty(Selected_Sleeve_Type_Up) && WallTopType == 0)
                {
                    errorInfo += "    上层套筒选型\r\n";
                }
                // The trailing sentence is added only when at least one item is missing, and the
                // exception stops the apply.
                if (errorInfo != "")
                {
                    errorInfo += "需要以上参数设置后才可使用";
                    throw new Exception(errorInfo);
                }
                else
                {
                    //判断内埋螺母是否被删除了？
                    if (Hoist_Type == 3 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Nut_ElementId) == null)
                    {
                        errorInfo = "当前内埋式螺母未在预埋件选型中，需重新选择";
                        throw new Exception(errorInfo);
                    }

                    //判断吊钉是否被删除
                    if (Hoist_Type == 2 && FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId) == null)
                    {
                        errorInfo = "当前吊钉未在预埋件选型中，需重新选择";
                        throw new Exception(errorInfo);
                    }
                }
            }
            // Passing validation still returns false; failure is signalled only by the exceptions
            // above.
            return false;
        }


        /// <summary>
        /// 初始化扩展属性
        /// </summary>
        private void IniExpendProperty()
        {
            //抗震等级
            if (AseismaticLevel == "-1")
            {
                // Every block in this method acts only when the stored value is the -1 (or "-1")
                // marker, so values already set are never overwritten here. Seismic grade and
                // concrete strength are filled first because the rebar out-type block below reads
                // both.
                SetValue(AseismaticLevelProperty, "三级抗震");

            }

            //粗糙面侧向面
            if (IsRoughFace == -1)
            {
                // Rough side face defaults to 1 and the vertical concrete key slot to 0.
                SetValue(IsRoughFaceProperty, 1);
            }

            //混泥土竖向键槽
            if (IsKeySlot == -1)
            {
                SetValue(IsKeySlotProperty, 0);
            }

            //混泥土强度
            if (ConcreteStrength == "-1")
            {
                SetValue(ConcreteStrengthProperty, "C30");
            }

            //水平钢筋外伸类型
            if (HoopingH_OutType_Left == -1)
            {
                // 210 is the fallback anchorage length kept when the table lookup below throws,
                // because the empty catch leaves base_num unchanged.
                double base_num = 210;
                try
                {
                    if (AseismaticLevel == "四级抗震" || AseismaticLevel == "非抗震")
                    {
                        // Grades four and non-seismic use the plain anchorage length La; all other
                        // grades use the seismic LaE, passing the Anti number.
                        base_num = AnchorageLengthUtils.Instance.GetLength_La(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H);
                    }
                    else
                    {
                        base_num = AnchorageLengthUtils.Instance.GetLength_LaE(Rebar_Level_H, ConcreteStrength, Rebar_Diameter_H, Anti);
                    }
                }
                catch { }
                // Half the 3d diameter is deducted unless the hooping type on that side is 3, in
                // which case nothing is deducted.
                double half_hd_left = Hooping_Type_Left == 3 ? 0 : Rebar_Diameter_3d / 2;
                double half_hd_right = Hooping_Type_Right == 3 ? 0 : Rebar_Diameter_3d / 2;
                // The out type is recovered by matching the stored b2 length against 0.6, 0.8, 1.0
                // and 1.2 times the anchorage length plus 10, minus the half diameter. Example:
                // base 210 and diameter 8 give 132, 174, 216 and 258 for types 0 to 3. Any other
                // length gives type 4.
                if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, 0.6 * base_num + 10 - half_hd_left, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 0);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, 0.8 * base_num + 10 - half_hd_left, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 1);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, base_num + 10 - half_hd_left, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 2);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Left, 1.2 * base_num + 10 - half_hd_left, 0.00328))
                {
                    SetValue(HoopingH_OutType_LeftProperty, 3);
                }
                else
                {
                    SetValue(HoopingH_OutType_LeftProperty, 4);
                }


                // The right side repeats the same four candidate lengths using its own hooping
                // type for the half-diameter deduction.
                if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, 0.6 * base_num + 10 - half_hd_right, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 0);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, 0.8 * base_num + 10 - half_hd_right, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 1);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, base_num + 10 - half_hd_right, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 2);
                }
                else if (CommonExpand.IsAlmostEqualTo(HoopingH_b2_Right, 1.2 * base_num + 10 - half_hd_right, 0.00328))
                {
                    SetValue(HoopingH_OutType_RightProperty, 3);
                }
                else
                {
                    SetValue(HoopingH_OutType_RightProperty, 4);
                }

            }

            //吊点是否按重心指定
            if (Hoist_IsAssignCore == -1)
            {
                // The points are marked as placed by centre of gravity only when the stored
                // distances match the rounded core-based formula for the point count. Example with
                // two points: core left 1500 and a1 1000 give 1500 - 600 = 900. Any mismatch, or a
                // count other than 2 or 3, stores 0.
                if (DDCount == 2 &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Left, Math.Round(Hoist_Core_Left - 0.6 * Hoist_Core_a1), 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Right, Math.Round(Hoist_Core_Right - 0.6 * Hoist_Core_a1), 0.00328))
                {
                    SetValue(Hoist_IsAssignCoreProperty, 1);
                }
                else if (DDCount == 3 &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Left, Math.Round(Hoist_Core_Left - 0.7 * Hoist_Core_a1), 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Right, Math.Round(Hoist_Core_Right - 0.7 * Hoist_Core_a1), 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Left1, Math.Round(Hoist_Core_Left - Distance_HangingPoint_Left), 0.00328))
                {
                    SetValue(Hoist_IsAssignCoreProperty, 1);
                }
                else if (DDCount == 3 &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Left, Math.Round(Hoist_Core_Left - 0.8 * Hoist_Core_a1), 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Right, Math.Round(Hoist_Core_Right - 0.8 * Hoist_Core_a1), 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Left1, Math.Round(Hoist_Core_Left - 0.2 * Hoist_Core_a1 - Distance_HangingPoint_Left), 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(Distance_HangingPoint_Right1, Math.Round(Hoist_Core_Right - 0.2 * Hoist_Core_a1 - Distance_HangingPoint_Right), 0.00328))
                {
                    SetValue(Hoist_IsAssignCoreProperty, 1);
                }
                else
                {
                    SetValue(Hoist_IsAssignCoreProperty, 0);
                }
            }

            //是否贯通
            if (propertyValueDic[IsThroughProperty].Value.Equals(-1))
            {
                // This value is read straight from the property dictionary entry and compared with
                // -1 through Equals, rather than through a typed property.
                SetValue(IsThroughProperty, 0);
            }

            //肋系筋形状
            if (WallTopType == -1)
            {
                // The top type is inferred from the pair of top bend types: (1,1) gives 2, (2,2)
                // gives 3, (1,2) gives 1, and anything else gives 0. Type 0 is the case that later
                // requires an upper sleeve and relinks upper sleeve products.
                if (RebarV_3a_Top1_OutType == 1 && RebarV_3a_Top2_OutType == 1)
                    SetValue(WallTopTypeProperty, 2);
                else if (RebarV_3a_Top1_OutType == 2 && RebarV_3a_Top2_OutType == 2)
                    SetValue(WallTopTypeProperty, 3);
                else if (RebarV_3a_Top1_OutType == 1 && RebarV_3a_Top2_OutType == 2)
                    SetValue(WallTopTypeProperty, 1);
                else
                    SetValue(WallTopTypeProperty, 0);
            }

            //箍筋挂钩长度是否锁定
            if (IsLock_HookLength_Hooping == -1)
            {
                // Hook length is treated as locked when both sides equal the hoop diameter times
                // Relation_HookLength_Hooping, e.g. diameter 8 × 5 = 40.
                if (CommonExpand.IsAlmostEqualTo(HookLength_Hooping_Left, Rebar_Diameter_H * Relation_HookLength_Hooping, 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(HookLength_Hooping_Right, Rebar_Diameter_H * Relation_HookLength_Hooping, 0.00328))
                {
                    SetValue(IsLock_HookLength_HoopingProperty, 1);
                }
                else
                {
                    SetValue(IsLock_HookLength_HoopingProperty, 0);
                }
            }

            if (IsLock_HookLength_Lacing == -1)
            {
                // Lacing is locked only when all three hook lengths La, Lb and Lc equal
                // Rebar_Diameter_LJ times Relation_HookLength_Lacing.
                if (CommonExpand.IsAlmostEqualTo(HookLength_3La, Rebar_Diameter_LJ * Relation_HookLength_Lacing, 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(HookLength_3Lb, Rebar_Diameter_LJ * Relation_HookLength_Lacing, 0.00328) &&
                    CommonExpand.IsAlmostEqualTo(HookLength_3Lc, Rebar_Diameter_LJ * Relation_HookLength_Lacing, 0.00328))
                {
                    SetValue(IsLock_HookLength_LacingProperty, 1);
                }
                else
                {
                    SetValue(IsLock_HookLength_LacingProperty, 0);
                }
            }

            if (IsLock_HookLength_RebarV_Bottom == -1)
            {
                // The bottom lock compares the Top2 hook length with the 3a diameter times (12 -
                // 3); e.g. diameter 16 gives 144.
                if (CommonExpand.IsAlmostEqualTo(RebarV_3a_Top2_HookLength, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Bottom - 3), 0.00328))
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty,1);
                }
                else
                {
                    SetValue(IsLock_HookLength_RebarV_BottomProperty, 0);

                }
            }

            if (IsLock_HookLength_RebarV_Top == -1)
            {
                // The top lock applies the same 9× rule to the Top1 hook length using
                // Relation_HookLength_RebarV_Top.
                if (CommonExpand.IsAlmostEqualTo(RebarV_3a_Top1_HookLength, Rebar_Diameter_3a * (Relation_HookLength_RebarV_Top - 3), 0.00328))
                {
                    SetValue(IsLock_HookLength_RebarV_TopProperty, 1);
                }
                else
                {
                    SetValue(IsLock_HookLength_RebarV_TopProperty, 0);

                }
            }

            //判断连接方式是否为半灌浆
            if (Sleeve_Type == "-1")
            {
                SetValue(Sleeve_TypeProperty, "半灌浆");
            }



        }

        /// <summary>
        /// 自己和给出的对象属性是否相同
        /// </summary>
        /// <param name="ent">给出的对象</param>
        /// <returns></returns>
        public override bool IsSameTo(ExteriorWallFamilySymbolEnt ent)
        {
            // Compares the given entity's key/value pairs with this instance's dictionary. The
            // four dimension keys listed below are skipped, so panels differing only in length,
            // storey height or outer-leaf side protrusion can still match.
            foreach (var keyvalue in ent.GetKeyValues())
            {
                if (keyvalue.Key == "墙长L"||
                    keyvalue.Key == "层高H"||
                    keyvalue.Key == "外叶板左突出"||
                    keyvalue.Key == "外叶板右突出")
                {
                    continue;
                }
                // Keys that have no entry with the same RevitParamName in this instance are not
                // compared at all.
                foreach (var ent1 in propertyValueDic)
                {
                    if (ent1.Key.RevitParamName == keyvalue.Key)
                    {
                        // Both values null counts as equal; a null here with a non-null value on
                        // the other side falls through to return false.
                        if (ent1.Value.Value == null && keyvalue.Value == null)
                        {
                            break;
                        }

                        if (ent1.Value.Value != null && ent1.Value.Value.Equals(keyvalue.Value))
                        {
                            break;
                        }
                        // The first differing parameter ends the comparison with false.
                        return false;
                    }
                }
            }
            // Only after every shared parameter matches does the base class apply its own
            // comparison.
            return base.IsSameTo(ent);
        }



        #region <<H>>
        /// <summary>
        /// 层高lH
        /// </summary>
        public double H
        {
            // Storey height; it feeds both the name prefix and H_Actual.
            get { return (double)GetValue(HProperty); }
            set { SetValue(HProperty, value, true, true); }
        }
        #endregion <<H>>

        #region <<TopDis1>>
        /// <summary>
        /// 上侧板的底部距离参照标高
        /// </summary>
        public double TopDis1
        {
            // TopDis1 and TopDis2 together form the top board thickness exposed through
            // BanThickness.
            get { return (double)GetValue(TopDis1Property); }
            set { SetValue(TopDis1Property, value, true, true); }
        }
        #endregion <<TopDis1>>

        #region <<TopDis2>>
        /// <summary>
        /// 下侧板的底部距离参照标高
        /// </summary>
        public double TopDis2
        {
            get { return (double)GetValue(TopDis2Property); }
            set { SetValue(TopDis2Property, value, true, true); }
        }
        #endregion <<TopDis2>>

        #region <<Thickness>>
        /// <summary>
        /// 墙厚
        /// </summary>
        public double Thickness
        {

            get { return (double)GetValue(ThicknessProperty); }
            set
            {
                //计算差值，然后
                double difval = value - Thickness;
                WantToModify(() =>
                {
                    // Thickness and the hanging-point edge are written in one WantToModify call,
                    // and the edge moves by the same difference (edge 100 becomes 150 in the
                    // example). ThicknessChanged runs after both are stored.
                    SetValue(ThicknessProperty, value);
                    //变换协作平面参照点参数
                    SetValue(HangingPointEdgeProperty, HangingPointEdge + difval);
                });
                ThicknessChanged();
            }
        }
        #endregion <<Thickness>>

        #region <<H_Actual>>
        /// <summary>
        /// 层实际高度X
        /// </summary>
        public double H_Actual
        {
            // Derived on every read, e.g. H 2900, TopDis1 60, TopDis2 80 and pedestal 60 give
            // 2700.
            get { return H - TopDis1 - TopDis2 - PedestalThickness; }
            set
            {
                WantToModify(() =>
                {
                    // The storey height is rebuilt from the two top distances, the new actual
                    // height and the pedestal thickness.
                    SetValue(HProperty, TopDis2 + TopDis1 + value + PedestalThickness);
                    // H is written first, so this H_Actual read already reflects the new value.
                    // Example: 2700 minus twice a bottom distance of 50 stores 2600 as the 3CL
                    // length.
                    SetValue(Rebar_3CLProperty, H_Actual - (RebarDisXAxisToBottom) * 2);
                });
            }
        }
        #endregion <<H_Actual>>

        #region <<Bottom>>
        /// <summary>
        /// 层的底部
        /// </summary>
        public double BottomDis
        {
            get
            {
                // Always returns 20 regardless of any stored value.
                return 20;
            }
            set
            {
                // The assigned value is discarded; the setter only raises a change notification.
                OnPropertyChanged("BottomDis");
            }
        }
        #endregion <<Bottom>>

        #region <<RebarRemoveChecked>>
        /// <summary>
        /// 钢筋剔除方式判断
        /// </summary>
        public int RebarRemoveChecked
        {
            // A value of 1 enables the one-bar reduction in N3a when the spacing divides the span
            // exactly.
            get { return (int)GetValue(RebarRemoveCheckedProperty); }
            set { SetValue(RebarRemoveCheckedProperty, value, true, true); }
        }
        #endregion <<RebarRemoveChecked>>

        #region <<PedestalThickness>>
        /// <summary>
        /// 排板基座厚度
        /// </summary>
        public double PedestalThickness
        {
            // Pedestal thickness is subtracted from H when computing H_Actual.
            get { return (double)GetValue(PedestalThicknessProperty); }
            set { SetValue(PedestalThicknessProperty, value, true, true); }
        }
        #endregion <<PedestalThickness>>

        #region <<NutDepth>>
        /// <summary>
        /// 螺母预留深度
        /// </summary>
        public double Nutdepth
        {
            get
            {
                // Read-only and taken directly from Sleeve_Depth_L2; it has no storage of its own.
                return Sleeve_Depth_L2;
            }
        }
        #endregion <<NutDepth>>

        #region <<L>>
        /// <summary>
        /// 墙长L
        /// </summary>
        public double L
        {
            // Wall length; N3a, A1, the name prefix and Weight all read it.
            get { return (double)GetValue(LProperty); }
            set { SetValue(LProperty, value, true, true); }
        }
        #endregion <<L>>

        #region <<N3a>>
        /// <summary>
        /// y轴方向上钢筋个数
        /// </summary>
        public int N3a
        {
            get
            {
                // The span is the wall length minus both 3C edge distances, and the cast truncates
                // the count. Example: 3000 - 300 = 2700 with spacing 200 gives 13 bars and a
                // remainder of 100.
                double sy_L = L - (DisLeft3C + DisRight3C);
                int num3a = (int)(sy_L / Rebar_Dis_YAxis);
                double zc_lx_3a = sy_L - num3a * Rebar_Dis_YAxis;

                //剔除后将少一根钢筋          
                if (RebarRemoveChecked == 1 && CommonExpand.IsAlmostEqualTo(zc_lx_3a, 0, 0.00328))
                {
                    return num3a - 1;
                }
                return num3a;
            }
        }
        #endregion <<N3a>>

        #region <<A1>>
        /// <summary>
        /// 钢筋边距离墙边的距离 A1
        /// </summary>
        public double A1
        {
            // Splits the leftover length equally between both ends. Example: 3000 - 12 × 200 - 300
            // = 300, halved to 150.
            get { return (L - (N3a - 1) * Rebar_Dis_YAxis - (DisLeft3C + DisRight3C)) / 2; }
        }
        #endregion <<A1>>

        #region <<SurplusValue>>
        /// <summary>
        ///剩余值
        /// </summary>
        public double SurplusValue { get; private set; }
        #endregion <<SurplusValue>>

        #region <<BanThickness>>
        /// <summary>
        /// 用于栏杆板厚度整体修改的
        /// </summary>
        public double BanThickness
        {
            get
            {
                // The top board thickness is the sum of the two top distances.
                return TopDis2 + TopDis1;
            }
            set
            {
                WantToModify(() =>
                {
                    // Wrapped in WantToModify so the related values in SetBanThickness are written
                    // together.
                    SetBanThickness(value);
                });
            }
        }
        #endregion <<BanThickness>>

        #region <<SurplusValue>>
        private void SetBanThickness(double val)
        {
            // Only TopDis1 is adjusted so that TopDis1 + TopDis2 equals the new value, e.g. 200
            // with TopDis2 80 stores 120.
            SetValue(TopDis1Property, val - TopDis2);
            // H is not changed here, so H_Actual, and with it the 3CL length, shrinks as the board
            // thickens; this line must follow the TopDis1 write.
            SetValue(Rebar_3CLProperty, H_Actual - (RebarDisXAxisToBottom) * 2);
            // The outer leaf and keep-warm top protrusions are set to the full board thickness.
            SetValue(Outerleaf_OutUpProperty, val);
            SetValue(KeepWarm_OutUpProperty, val);
            //如果是整体式，则对连筋一起进行调整
            //后重排
            if (WallTopType == 0)
            {
                // Only top type 0 relinks the upper sleeve products after the thickness change.
                LinkSet_SleeveProduct_Up();
            }

        }
        #endregion


        #region <<KeepwarmOutLength_Topdiff>>
        /// <summary>
        /// 出筋处L1的长度差值
        /// </summary>
        public double KeepwarmOutLength_Topdiff
        {
            get
            {
                // Example: top distances summing to 200 with KeepWarm_OutUp 150 give 50.
                return TopDis1 + TopDis2 - KeepWarm_OutUp;
            }
            set
            {
                // Inverse of the getter: a difference of 50 with a sum of 200 stores
                // KeepWarm_OutUp 150.
                SetValue(KeepWarm_OutUpProperty, TopDis1 + TopDis2 - value, true, true);
            }

        }
        #endregion <<OuterleafOutLength_Topdiff>>
        #region <<OuterleafOutLength_Topdiff>>
        /// <summary>
        /// 出筋处外叶板厚L2的长度
        /// </summary>
        public double OuterleafOutLength_Topdiff
        {
            get
            {
                // Same relation as above, applied to the outer leaf top protrusion instead of the
                // keep-warm layer.
                return TopDis1 + TopDis2 - Outerleaf_OutUp;
            }
            set
            {
                // Inverse of the getter, so setting the difference stores Outerleaf_OutUp as the
                // sum minus the value.
                SetValue(Outerleaf_OutUpProperty, TopDis1 + TopDis2 - value, true, true);
            }

        }
        #endregion <<OuterleafOutLength_Topdiff>>



        #region <<AseismaticLevel>>
        /// <summary>
        /// 抗震等级
        /// </summary>
        public override string AseismaticLevel
        {
            get
            {
                // Stored as a string, and the grade strings are compared literally elsewhere, so
                // values outside AseismaticLevels reach the fallback branches.
                return (string)GetValue(AseismaticLevelProperty);
            }
            set
            {
                SetValue(AseismaticLevelProperty, value, true, true);
            }
        }
        #endregion <<AseismaticLevel>>

        #region <<Anti>>
        /// <summary>
        /// 抗震数
        /// </summary>
        public int Anti
        {
            get
            {
                // Maps grades one to four to 1–4 for the LaE lookup.
                if (AseismaticLevel == "一级抗震")
                {
                    return 1;
                }
                else if (AseismaticLevel == "二级抗震")
                {
                    return 2;
                }
                else if (AseismaticLevel == "三级抗震")
                {
                    return 3;
                }
                else if (AseismaticLevel == "四级抗震")
                {
                    return 4;
                }
                // Any other string, including "非抗震", yields 1.
                return 1;
            }
        }
        #endregion <<Anti>>

        #region <<Weight>>
        /// <summary>
        /// 墙重量，无特殊情况下不用来做计算
        /// </summary>
        public override double Weight
        {
            get
            {
                // 2.5 is the unit weight kept when the document has no path or any step of the
                // lookup below throws.
                double a = 2.5;
                if (!string.IsNullOrEmpty(Fs.Document.PathName))
                {
                    try
                    {
                        //获取程序加载地址
                        Assembly assembly = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
                        object mysvrice = assembly.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { Fs.Document }, null, null);
                        PropertyInfo propertyInfo = mysvrice.GetType().GetProperty("IProjectSet");
                        MethodInfo methodInfo = propertyInfo.GetGetMethod();
                        object obj = methodInfo.Invoke(mysvrice, null);
                        a = double.Parse(obj.GetType().GetMethod("GetProjectInfo").Invoke(obj, new object[] { "容重" }) as string);
                    }
                    catch { }
                }
                // Each dimension is divided by 1000 and the result rounded to three decimals.
                // Example: body 2.7 × 3.0 × 0.2 = 1.62 plus outer leaf 3.04 × 2.9 × 0.06 =
                // 0.52896, times 2.5 gives 5.372.
                return Math.Round((H_Actual / 1000 * L / 1000 * Thickness / 1000
                    + OuterleafWidth / 1000 * OuterleafHeight / 1000 * Outerleaf_Thickness / 1000) * a, 3);
            }
        }
        #endregion <<Weight>>

        #region <<Rebar_VerticalOut_3a_Top>>
        /// <summary>
        /// 主筋顶部外露长度
        /// </summary>
        public double Rebar_VerticalOut_3a_Top
        {
            get { return (double)GetValue(Rebar_VerticalOut_3aTopProperty); }
            set
            {
                SetValue(Rebar_VerticalOut_3aTopProperty, value, true, true);
            }
        }
        #endregion <<Rebar_VerticalOut_3a_Top>>

        #region <<Rebar_VerticalOut_3a_Bottom>>
        /// <summary>
        /// 主筋底部外露长度
        /// </summary>
        public double Rebar_VerticalOut_3a_Bottom
        {
            get { return (double)GetValue(Rebar_VerticalOut_3aBottomProperty); }
            set
            {
                SetValue(Rebar_VerticalOut_3aBottomProperty, value, true, true);
            }
        }
        #endregion <<Rebar_VerticalOut_3a_Bottom>>

        #region <<RebarV_3a_Top1_OutType>>
        /// <summary>
        /// 纵筋顶部第一跟钢筋弯折类型
        /// </summary>
        public int RebarV_3a_Top1_OutType
        {
            // The Top1 and Top2 bend types are combined in IniExpendProperty to infer WallTopType
            // when it is still unset.
            get { return (int)GetValue(RebarV_3a_Top1_OutTypeProperty); }
            set { SetValue(RebarV_3a_Top1_OutTypeProperty, value, true, true); }
        }
        #endregion <<RebarV_3a_Top1_OutType>>

        #region <<RebarV_3a_Top2_OutType>>
        /// <summary>
        /// 纵筋顶部第二跟钢筋弯折类型
        /// </summary>
        public int RebarV_3a_Top2_OutType
        {
            get { return (int)GetValue(RebarV_3a_Top2_OutTypeProperty); }
            set { SetValue(RebarV_3a_Top2_OutTypeProperty, value, true, true); }
        }
        #endregion <<RebarV_3a_Top2_OutType>>
        #region <<RebarV_3a_Top1_HookLength>>
        /// <summary>
        /// 纵筋顶部第一跟钢筋挂钩长度
        /// </summary>
        public double RebarV_3a_Top1_HookLength
        {
            // Compared with 9 × the 3a diameter to decide the top hook lock.
            get { return (double)GetValue(RebarV_3a_Top1_HookLengthProperty); }
            set { SetValue(RebarV_3a_Top1_HookLengthProperty, value, true, true); }
        }
        #endregion <<RebarV_3a_Top1_HookLength>>

        #region <<RebarV_3a_Top2_HookLength>>
        /// <summary>
        /// 纵筋顶部第二跟钢筋挂钩长度
        /// </summary>
        public double RebarV_3a_Top2_HookLength
        {
            // Compared with 9 × the 3a diameter to decide the bottom hook lock.
            get { return (double)GetValue(RebarV_3a_Top2_HookLengthProperty); }
            set { SetValue(RebarV_3a_Top2_HookLengthProperty, value, true, true); }
        }
        #endregion <<RebarV_3a_Top2_HookLength>>

        #region <<Rebar_3f_Cut_Top>>
        /// <summary>
        /// 顶部钢筋切断
        /// </summary>
        public double Rebar_3f_Cut_Top
        {
            get { return (double)GetValue(Rebar_3f_Cut_TopProperty); }
            set { SetValue(Rebar_3f_Cut_TopProperty, value, true, true); }
        }
        #endregion <<Rebar_3f_Cut_Top>>
        #region <<Rebar_3f_Cut_Bottom>>
        /// <summary>
        ///  底部钢筋切断
        /// </summary>
        public double Rebar_3f_Cut_Bottom
        {
            get { return (double)GetValue(Rebar_3f_Cut_BottomProperty); }
            set { SetValue(Rebar_3f_Cut_BottomProperty, value, true, true); }
        }
        #endregion <<Rebar_3f_Cut_Bottom>>

        /// <summary>
        /// 顶部钢筋切断计算
        /// </summary>
        public double Rebar_3f_Cut_Top_Calc
        {
            // The calculated cut adds the cover thickness, e.g. cut 80 with cover 20 reads 100;
            // the setter subtracts it back.
            get { return Rebar_3f_Cut_Top + ProtectiveLayerThickness; }
            set { Rebar_3f_Cut_Top = value - ProtectiveLayerThickness; }
        }
        /// <summary>
        ///  底部钢筋切断计算
        /// </summary>
        public double Rebar_3f_Cut_Bottom_Calc
        {
            // Same cover offset for the bottom cut: setting 100 with cover 20 stores 80.
            get { return Rebar_3f_Cut_Bottom + ProtectiveLayerThickness; }
            set { Rebar_3f_Cut_Bottom = value - ProtectiveLayerThickness; }
        }

        #region <<HookLength_Hooping_Left>>
        /// <summary>
        /// 箍筋左侧挂钩长度
        /// </summary>
        public double HookLength_Hooping_Left
        {
            // When the hooping hook lock is 1, this value is overwritten by the Rebar_Diameter_H
            // setter.
            get { return (double)GetValue(HookLength_Hooping_LeftProperty); }
            set { SetValue(HookLength_Hooping_LeftProperty, value, true, true); }
        }
        #endregion <<HookLength_Hooping_Left>>

        #region <<HookLength_Hooping_Right>>
        /// <summary>
        /// 箍筋右侧挂钩长度
        /// </summary>
        public double HookLength_Hooping_Right
        {
            get { return (double)GetValue(HookLength_Hooping_RightProperty); }
            set { SetValue(HookLength_Hooping_RightProperty, value, true, true); }
        }
        #endregion <<HookLength_Hooping_Right>>

        #region <<HookLength_3La>>
        /// <summary>
        /// 拉筋挂钩长度La
        /// </summary>
        public double HookLength_3La
        {
            // La, Lb and Lc must all match the lacing multiple for the lacing lock to be inferred
            // as 1.
            get { return (double)GetValue(HookLength_3LaProperty); }
            set { SetValue(HookLength_3LaProperty, value, true, true); }
        }
        #endregion <<HookLength_3La>>

        #region <<HookLength_3Lb>>
        /// <summary>
        /// 拉筋挂钩长度Lb
        /// </summary>
        public double HookLength_3Lb
        {
            get { return (double)GetValue(HookLength_3LbProperty); }
            set { SetValue(HookLength_3LbProperty, value, true, true); }
        }
        #endregion <<HookLength_3Lb>>

        #region <<HookLength_3Lc>>
        /// <summary>
        /// 拉筋挂钩长度Lc
        /// </summary>
        public double HookLength_3Lc
        {
            get { return (double)GetValue(HookLength_3LcProperty); }
            set { SetValue(HookLength_3LcProperty, value, true, true); }
        }
        #endregion <<HookLength_3Lc>>

        #region <<Dis3eto3e>>
        /// <summary>
        /// 与第一跟3e的距离
        /// </summary>
        public double Dis3eto3e
        {
            get { return (double)GetValue(Dis3eto3eProperty); }
            set { SetValue(Dis3eto3eProperty, value, true, true); }
        }
        #endregion <<Dis3eto3e>>

        #region <<Rebar_3EB2_Length_Left>>
        /// <summary>
        /// 左侧3EB2的长度
        /// </summary>
        public double Rebar_3EB2_Length_Left
        {
            get { return (double)GetValue(Rebar_3EB2_Length_LeftProperty); }
            set { SetValue(Rebar_3EB2_Length_LeftProperty, value, true, true); }
        }
        #endregion <<Rebar_3EB2_Length_Left>>

        #region <<Rebar_3EB2_Length_Right>>
        /// <summary>
        /// 右侧3EB2的长度
        /// </summary>
        public double Rebar_3EB2_Length_Right
        {
            get { return (double)GetValue(Rebar_3EB2_Length_RightProperty); }
            set { SetValue(Rebar_3EB2_Length_RightProperty, value, true, true); }
        }
        #endregion <<Rebar_3EB2_Length_Right>>

        #region <<Rebar3eCount>>
        /// <summary>
        /// 3e个数
        /// </summary>
        public int Rebar3eCount
        {
            get { return (int)GetValue(Rebar3eCountProperty); }
            set { SetValue(Rebar3eCountProperty, value, true, true); }
        }
        #endregion <<Rebar3eCount>>

        #region <<Second3EVisible>>
        /// <summary>
        /// 隐藏底部第二根钢筋
        /// </summary>
        public int Second3EVisible
        {
            get { return (int)GetValue(Second3EVisibleProperty); }
            set { SetValue(Second3EVisibleProperty, value, true, true); }
        }
        #endregion <<Second3EVisible>>

        #region <<Rebar_Dis_3e_Bottom>>
        /// <summary>
        /// 与第一行管线底部距离
        /// </summary>
        public double Rebar_Dis_3e_Bottom
        {
            get { return (double)GetValue(Rebar_Dis_3e_BottomProperty); }
            set { SetValue(Rebar_Dis_3e_BottomProperty, value, true, true); }
        }
        #endregion <<Rebar_Dis_3e_Bottom>>

        #region <<Dis3dto3e>>
        /// <summary>
        /// 3d与3e的距离
        /// </summary>
        public double Dis3dto3e
        {
            get { return (double)GetValue(Dis3dto3eProperty); }
            set { SetValue(Dis3dto3eProperty, value, true, true); }
        }
        #endregion <<Dis3dto3e>>

        #region <<Dis3eto3e1>>
        /// <summary>
        /// 左侧第一行管线到左侧3c距离
        /// </summary>
        public double Dis3eto3e1
        {
            get { return (double)GetValue(Dis3eto3e1Property); }
            set { SetValue(Dis3eto3e1Property, value, true, true); }
        }
        #endregion <<Dis3eto3e1>>

        #region <<Dis3eto3e2>>
        /// <summary>
        /// 左侧第二行管线到左侧3c距离
        /// </summary>
        public double Dis3eto3e2
        {
            get { return (double)GetValue(Dis3eto3e2Property); }
            set { SetValue(Dis3eto3e2Property, value, true, true); }
        }
        #endregion <<Dis3eto3e2>>


        #region <<DisLeft3C>>
        /// <summary>
        /// 3C按左侧边距
        /// </summary>
        public double DisLeft3C
        {
            // Both 3C edge distances are subtracted from L in N3a and A1.
            get { return (double)GetValue(DisLeft3CProperty); }
            set { SetValue(DisLeft3CProperty, value, true, true); }
        }
        #endregion <<DisLeft3C>>

        #region <<DisRight3C>>
        /// <summary>
        /// 3C按右侧边距
        /// </summary>
        public double DisRight3C
        {
            get { return (double)GetValue(DisRight3CProperty); }
            set { SetValue(DisRight3CProperty, value, true, true); }
        }
        #endregion <<DisRight3C>>

        #region <<LacingRebar_VerticalCount>>
        /// <summary>
        /// 拉筋竖向数量
        /// </summary>
        public int LacingRebar_VerticalCount
        {
            get { return (int)GetValue(LacingRebar_VerticalCountProperty); }
            set { SetValue(LacingRebar_VerticalCountProperty, value, true, true); }
        }
        #endregion <<LacingRebar_VerticalCount>>

        #region <<EncryptedHeight>>
        /// <summary>
        /// 加密区高度
        /// </summary>
        public double EncryptedHeight
        {
            get { return (double)GetValue(EncryptedHeightProperty); }
            set { SetValue(EncryptedHeightProperty, value, true, true); }
        }
        #endregion <<EncryptedHeight>>

        #region <<Rebar_Dis_YAxis>>
        /// <summary>
        /// 3a y轴间距
        /// </summary>
        public double Rebar_Dis_YAxis
        {
            // Divisor in N3a; a change shifts both the bar count and the end distance A1.
            get { return (double)GetValue(Rebar_Dis_YAxisProperty); }
            set { SetValue(Rebar_Dis_YAxisProperty, value, true, true); }
        }
        #endregion <<Rebar_Dis_YAxis>>

        #region <<RebarDisXAxisToBottom>>
        /// <summary>
        /// 3a x轴横向距底部间距，钢筋高
        /// </summary>
        public double RebarDisXAxisToBottom
        {
            // Subtracted twice from H_Actual whenever H_Actual or BanThickness writes the 3CL
            // length.
            get { return (double)GetValue(RebarDisXAxisToBottomProperty); }
            set { SetValue(RebarDisXAxisToBottomProperty, value, true, true); }
        }
        #endregion <<RebarDisXAxisToBottom>>

        #region <<Rebar_Dis_YHalfAxis>>
        /// <summary>
        /// 3a y轴半间距
        /// </summary>
        public double Rebar_Dis_YHalfAxis
        {
            // Reads and writes Rebar_Dis_YAxis directly with no scaling.
            get { return Rebar_Dis_YAxis; }
            set { Rebar_Dis_YAxis = value; }
        }
        #endregion <<Rebar_Dis_YHalfAxis>>

        #region <<Rebar_Dis_3d>>
        /// <summary>
        /// 3d与3a间距
        /// </summary>
        public double Rebar_Dis_3d
        {
            get { return (double)GetValue(Rebar_Dis_3dProperty); }
            set { SetValue(Rebar_Dis_3dProperty, value, true, true); }
        }
        #endregion <<Rebar_Dis_3d>>
        #region <<Rebar_Dis_3d_top>>
        /// <summary>
        /// 顶部3d距离边距
        /// </summary>
        public double Rebar_Dis_3d_top
        {
            get { return (double)GetValue(Rebar_Dis_3d_topProperty); }
            set { SetValue(Rebar_Dis_3d_topProperty, value, true, true); }
        }
        #endregion <<Rebar_Dis_3d_top>>

        #region <<Rebar_Diameter_3a>>
        /// <summary>
        /// 直径3a
        /// <remarks>纵筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3a
        {
            // Stored in the upper-sleeve rebar diameter slot, so the two share one value.
            get { return (double)GetValue(Sleeve_Rebar_Diameter_UpProperty); }
            set { SetValue(Sleeve_Rebar_Diameter_UpProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_3a>>

        #region <<Rebar_Position_3a>>
        /// <summary>
        /// 3a有效高度，用来计算
        /// </summary>
        public double Rebar_Position_3a
        {
            // Example: 3a 16, Position_3b 33, 3d 8 and 3b 10 give 8 + 33 + 8 + 5 = 54.
            get { return Rebar_Diameter_3a / 2 + Rebar_Position_3b + Rebar_Diameter_3d + Rebar_Diameter_3b / 2; }
        }
        #endregion <<Rebar_Position_3a>>

        #region <<Rebar_Position_3b>>
        /// <summary>
        /// 3b有效高度，用来计算
        /// </summary>
        public double Rebar_Position_3b
        {
            // Example: cover 20, 3e 8 and 3b 10 give 20 + 8 + 5 = 33.
            get { return ProtectiveLayerThickness + Rebar_Diameter_3e + Rebar_Diameter_3b / 2; }
        }
        #endregion <<Rebar_Position_3b>>

        #region <<ProtectiveLayerThickness>>
        /// <summary>
        /// 保护层厚度
        /// </summary>
        public double ProtectiveLayerThickness
        {
            get
            {
                // Cover thickness feeds both position calculations and the two calculated cut
                // lengths.
                return (double)GetValue(ProtectiveLayerProperty);
            }
            set
            {
                SetValue(ProtectiveLayerProperty, value, true, true);
            }
        }
        #endregion <<ProtectiveLayerThickness>>

        #region <<Rebar_Diameter_3b>>
        /// <summary>
        /// 直径3b
        /// <remarks>顶部水平筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3b
        {
            get { return (double)GetValue(Rebar_Diameter_3bProperty); }
            set { SetValue(Rebar_Diameter_3bProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_3b>>

        #region <<Rebar_Diameter_3c>>
        /// <summary>
        /// 直径3c
        /// <remarks>侧边竖筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3c
        {
            get { return (double)GetValue(Rebar_Diameter_3cProperty); }
            set { SetValue(Rebar_Diameter_3cProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_3c>>

        #region <<Rebar_Diameter_3d>>
        /// <summary>
        /// 直径3d
        /// <remarks>各种拉筋水平部分直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3d
        {
            // Rebar_Diameter_H reads this value, and IniExpendProperty deducts half of it from the
            // b2 candidates.
            get { return (double)GetValue(Rebar_Diameter_3dProperty); }
            set { SetValue(Rebar_Diameter_3dProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_3d>>

        #region <<Rebar_Diameter_3e>>
        /// <summary>
        /// 直径3e
        /// <remarks>底部水平筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3e
        {
            get { return (double)GetValue(Rebar_Diameter_3eProperty); }
            set { SetValue(Rebar_Diameter_3eProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_3e>>

        #region <<Rebar_Diameter_3f>>
        /// <summary>
        /// 直径3f
        /// <remarks>洞口筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3f
        {
            get { return (double)GetValue(Rebar_Diameter_3fProperty); }
            set { SetValue(Rebar_Diameter_3fProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_3f>>

        #region <<Rebar_Diameter_H>>
        /// <summary>
        /// 直径H
        /// <remarks>箍筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_H
        {
            // Has no slot of its own; it reads the 3d diameter.
            get { return Rebar_Diameter_3d; }
            set
            {
                WantToModify(() =>
                {
                    // Setting the hoop diameter writes the same value to 3d, 3e and 3f together.
                    SetValue(Rebar_Diameter_3dProperty, value);
                    SetValue(Rebar_Diameter_3eProperty, value);
                    SetValue(Rebar_Diameter_3fProperty, value);
                    if(IsLock_HookLength_Hooping == 1)
                    {
                        // This read returns the 3d value just written, so a locked hook becomes
                        // the new diameter × 5, e.g. 10 gives 50.
                        SetValue(HookLength_Hooping_LeftProperty, Rebar_Diameter_H * Relation_HookLength_Hooping);
                        SetValue(HookLength_Hooping_RightProperty, Rebar_Diameter_H * Relation_HookLength_Hooping);
                    }
                });
            }
        }
        #endregion <<Rebar_Diameter_H>>

        #region <<Rebar_Diameter_LJ>>
        /// <summary>
        /// 直径LJ
        /// <remarks>拉筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3La
        {
            // La, Lb and Lc diameters are stored separately; the lacing lock check uses
            // Rebar_Diameter_LJ instead of these.
            get { return (double)GetValue(Rebar_Diameter_3LaProperty); }
            set { SetValue(Rebar_Diameter_3LaProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_LJ>>

        #region <<Rebar_Diameter_LJ>>
        /// <summary>
        /// 直径LJ
        /// <remarks>拉筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3Lb
        {
            get { return (double)GetValue(Rebar_Diameter_3LbProperty); }
            set { SetValue(Rebar_Diameter_3LbProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_LJ>>
        #region <<Rebar_Diameter_LJ>>
        /// <summary>
        /// 直径LJ
        /// <remarks>拉筋直径</remarks>
        /// </summary>
        public double Rebar_Diameter_3Lc
        {
            get { return (double)GetValue(Rebar_Diameter_3LcProperty); }
            set { SetValue(Rebar_Diameter_3LcProperty, value, true, true); }
        }
        #endregion <<Rebar_Diameter_LJ>>


        #region <<集合>>
        /// <summary>
        /// 不参与任何操作
        /// </summary>
        public List<string> Hooping_Types { get; } = new List<string> { "封闭箍", "135度", "直筋" };
        #endregion <<集合>>

        #region <<用于对话框初始化集合>>
        /// <summary>
        /// 侧边搭接筋个数
        /// </summary>
        public List<int> Sleeve_HoopingH_Counts { get; } = new List<int> { 1, 2, 3, 4 };


        #endregion <<用于对话框初始化集合>>

        #region <<Relation_Counts>>
        /// <summary>
        /// 对连筋集合
        /// </summary>
        public List<RingEnt> RingEnts { get; set; } = new List<RingEnt>();

        /// <summary>
        /// 箍筋挂钩长度与箍筋直径的倍数
        /// </summary>
        public int Relation_HookLength_Hooping { get; } = 5;

        /// <summary>
        /// 拉筋挂钩长度与拉筋直径的倍数
        /// </summary>
        public int Relation_HookLength_Lacing { get; } = 5;

        /// <summary>
        /// 当直径3d为D时，挂钩上部钢筋挂钩长度Lu为D-3
        /// </summary>
        public int Relation_HookLength_RebarV_Bottom { get; } = 12;

        /// <summary>
        /// 当直径3d为D时，挂钩下部钢筋挂钩长度Lu为D-3
        /// </summary>
        public int Relation_HookLength_RebarV_Top { get; } = 12;
        #endregion <<Relation_Counts>>
    }

}
