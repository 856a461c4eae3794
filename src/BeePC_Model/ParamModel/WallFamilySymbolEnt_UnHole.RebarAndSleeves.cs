/*
 * Stores and derives the reinforcement, sleeve, material and lifting-point parameters of a wall
 * without openings, as one part of a partial class. Most properties are thin wrappers over
 * GetValue/SetValue on registered property keys. Others are formulas over those values, or fixed
 * values whose setters only raise a change notification. The sleeve members filter products from
 * FamilyEnt.WallViewModel.SleeveProductEnts by bar diameter and grout type and resolve the chosen
 * product by name. LinkSet_SleeveProduct and LinkSet_SleeveProduct_Up then copy the product's
 * dimensions into the sleeve and spacing values. Type_HangingPoint drives Hoist_Type, and for type
 * 1 the left and right lifting elevations are copied from the matching hoist product.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 非开洞墙
    /// </summary>
    public partial class WallFamilySymbolEnt_UnHole : WallFamilySymbolEnt, IBeePCHost_Wall_UnHole
    {
        #region 3d
        /// <summary>
        /// 水平筋3d下方个数
        /// </summary>
        public string Rebar_Level_3d
        {
            // The cast assumes the stored value is a string; a stored value of any other type
            // throws InvalidCastException.
            get { return (string)GetValue(Rebar_Level_3dProperty); }
            set
            {
                // Single-edge counts are written with both flags true, whereas the grouped setters
                // Rebar_Level_LJ and Rebar_Level_H write the same keys with both flags false.
                SetValue(Rebar_Level_3dProperty, value, true, true);
            }
        }

        #endregion

        #region 3e
        /// <summary>
        /// 水平筋3e左侧个数
        /// </summary>
        public string Rebar_Level_3e
        {
            get { return (string)GetValue(Rebar_Level_3eProperty); }
            set
            {
                SetValue(Rebar_Level_3eProperty, value, true, true);
            }
        }
        #endregion

        #region 3f
        /// <summary>
        /// 水平筋3f右下侧个数
        /// </summary>
        public string Rebar_Level_3f
        {
            get { return (string)GetValue(Rebar_Level_3fProperty); }
            set
            {
                SetValue(Rebar_Level_3fProperty, value, true, true);
            }
        }
        #endregion

        #region 3la
        /// <summary>
        /// 水平筋3la左侧个数
        /// </summary>
        public string Rebar_Level_3la
        {
            get { return (string)GetValue(Rebar_Level_3laProperty); }
            set
            {
                SetValue(Rebar_Level_3laProperty, value, true, true);
            }
        }
        #endregion

        #region 3lb
        /// <summary>
        /// 水平筋3lb右侧个数
        /// </summary>
        public string Rebar_Level_3lb
        {
            get { return (string)GetValue(Rebar_Level_3lbProperty); }
            set
            {
                SetValue(Rebar_Level_3lbProperty, value, true, true);
            }
        }
        #endregion

        #region LJ钢筋
        /// <summary>
        /// 水平筋LJ钢筋个数
        /// </summary>
        [ParamModelMark]
        public string Rebar_Level_LJ
        {
            get
            {
                // Reading reports only the 3la count, so if 3lb or 3lc were later set on their
                // own, this value no longer describes them.
                return Rebar_Level_3la;
            }
            set
            {
                // One assignment copies the same count to 3la, 3lb and 3lc. All three writes are
                // grouped in a single WantToModify delegate, and each uses both flags false.
                WantToModify(() =>
                {
                    SetValue(Rebar_Level_3laProperty, value, false, false);
                    SetValue(Rebar_Level_3lbProperty, value, false, false);
                    SetValue(Rebar_Level_3lcProperty, value, false, false);
                });
            }
        }
        #endregion

        #region H钢筋
        /// <summary>
        /// 水平筋H钢筋个数
        /// </summary>
        [ParamModelMark]
        public string Rebar_Level_H
        {
            get
            {
                // Mirrors Rebar_Level_LJ: the getter reads the 3d count alone, while the setter
                // fans out to 3d, 3e and 3f.
                return Rebar_Level_3d;
            }
            set
            {
                // For example, assigning "4" stores "4" under the 3d, 3e and 3f keys, all inside
                // one WantToModify call.
                WantToModify(() =>
                {
                    SetValue(Rebar_Level_3dProperty, value, false, false);
                    SetValue(Rebar_Level_3eProperty, value, false, false);
                    SetValue(Rebar_Level_3fProperty, value, false, false);
                });
            }
        }
        #endregion

        #region 3db左右
        /// <summary>
        /// 水平筋3db左侧
        /// </summary>
        public double Rebar_3DB2_Length_Left
        {
            get { return (double)GetValue(Rebar_3DB2_Length_LeftProperty); }
            set
            {
                // This SetValue overload takes no flags, unlike the count setters above.
                SetValue(Rebar_3DB2_Length_LeftProperty, value);
            }
        }
        /// <summary>
        /// 水平筋3db右侧
        /// </summary>
        public double Rebar_3DB2_Length_Right
        {
            get { return (double)GetValue(Rebar_3DB2_Length_RightProperty); }
            set
            {
                SetValue(Rebar_3DB2_Length_RightProperty, value);
            }
        }


        #endregion

        #region 3lc
        /// <summary>
        /// 水平筋3lc钢筋个数
        /// </summary>
        public string Rebar_Level_3lc
        {
            get { return (string)GetValue(Rebar_Level_3lcProperty); }
            set
            {
                SetValue(Rebar_Level_3lcProperty, value, true, true);
            }
        }
        #endregion

        #region 3f垂直-上下间距
        /// <summary>
        /// 垂直筋3f垂直-上下间距
        /// </summary>
        public double Rebar_Dis_3f
        {
            // Has no storage of its own. The value read is always Rebar_Dis_3d, and the setter
            // ignores the assigned value and only raises a notification for this name.
            get { return Rebar_Dis_3d; }
            set
            {
                OnPropertyChanged("Rebar_Dis_3f");
            }
        }
        #endregion

        #region 3d-3e间距
        /// <summary>
        /// 垂直-3d-3e间距
        /// </summary>
        public double Rebar_Dis_3d_3e
        {
            get { return (double)GetValue(Rebar_Dis_3d_3eProperty); }//flaw2019.4.21  Property  Dis3d_3e
            set
            {
                SetValue(Rebar_Dis_3d_3eProperty, value);
            }
        }
        /// <summary>
        /// 垂直筋距离3d第一个箍筋到套筒
        /// </summary>
        public double RebarDisFirst3dToSleeve
        {
            // Example: with a 3d-3e spacing of 300, a sleeve height of 320 and a 3e bottom
            // distance of 50, the result is 300 + 50 - 320 = 30, the inverse of the setter.
            get { return Rebar_Dis_3d_3e + Rebar_Dis_3e_Bottom - Sleeve_Height; }//Sleeve_Height是套筒高度   Rebar_Dis_3e_Bottom是3e底距
            set
            {
                // Solves the getter's formula for Rebar_Dis_3d_3e, so reading back returns the
                // assigned value as long as Sleeve_Height and Rebar_Dis_3e_Bottom stay unchanged.
                // This pair works on Rebar_Dis_3d_3e, whereas Rebar_First3dtoSleeve below works on
                // Dis3dto3e.
                Rebar_Dis_3d_3e = (Sleeve_Height - Rebar_Dis_3e_Bottom) + value;
                
            }
        }
        #endregion

        #region 3c-左右间距
        /// <summary>
        /// 垂直-3c-左右间距
        /// </summary>
        public double Rebar_Dis_3c_LeftRight
        {
            // Always 50. Assignments are discarded and only raise a change notification, as in the
            // other fixed offsets that follow.
            get { return 50; }//flaw2019.4.21  Property 左右间距 dis3c
            set
            {
                OnPropertyChanged("Rebar_Dis_3c_LeftRight");
            }
        }
        #endregion

        #region 3e垂直外挑
        /// <summary>
        /// 垂直筋3e垂直外挑
        /// </summary>
        public double Rebar_VerticalOut_3e
        {
            // Always -15 whatever is assigned. Rebar_VerticalOut_3b below returns the same fixed
            // value.
            get { return -15; }//flaw2019.4.21  Property 上下外挑 dis3e
            set
            {
                OnPropertyChanged("Rebar_VerticalOut_3e");
            }
        }
        #endregion

        #region 3b垂直外挑
        /// <summary>
        /// 垂直筋3b垂直外挑
        /// </summary>
        public double Rebar_VerticalOut_3b
        {
            get { return -15; }
            set
            {
                OnPropertyChanged("Rebar_VerticalOut_3b");
            }
        }
        #endregion

        #region 3d水平外挑
        /// <summary>
        /// 垂直筋3d水平外挑
        /// </summary>
        public double Rebar_HorizontalOut_3d
        {
            // Adds half the bar diameter to a fixed 200. For example, a 3d diameter of 10 gives
            // 200 + 5 = 205.
            get { return 200 + Rebar_Diameter_3d/2; }//flaw2019.4.21  Property 左右外挑 left +200
            set
            {
                OnPropertyChanged("Rebar_HorizontalOut_3d");
            }
        }
        #endregion

        #region 3e水平外挑
        /// <summary>
        /// 垂直筋3e水平外挑
        /// </summary>
        public double Rebar_HorizontalOut_3e
        {
            get { return 200 + Rebar_Diameter_3e/2; }//flaw2019.4.21  Property 左右外挑 left +200
            set
            {
                OnPropertyChanged("Rebar_HorizontalOut_3e");
            }
        }
        #endregion

        #region 3f水平外挑
        /// <summary>
        /// 垂直筋3f水平外挑
        /// </summary>
        public double Rebar_HorizontalOut_3f
        {
            // Starts from -25 and adds half the 3f diameter. A diameter of 10 gives -25 + 5 = -20.
            get { return -25+Rebar_Diameter_3f / 2; }//flaw2019.4.21  Property 左右外挑right-25
            set
            {
                OnPropertyChanged("Rebar_HorizontalOut_3f");
            }
        }
        #endregion

        #region 第一根3d箍筋到套筒间距
        /// <summary>
        /// 第一根3d箍筋到套筒间距 = 3d第一根箍筋到3e间距 + 3e底距 - 套筒高度(大于等于0，小于等于50)
        /// </summary>
        public double Rebar_First3dtoSleeve
        {
            // Reads Dis3dto3e, a different stored value from the Rebar_Dis_3d_3e used by
            // RebarDisFirst3dToSleeve, so the two near-identical formulas can disagree.
            get { return Dis3dto3e + Rebar_Dis_3e_Bottom - Sleeve_Height; }//flaw2019.4.21  Property 第一根箍筋到套筒的距离 = 3d-3e间距 + 3e底距 - 套筒高度
            set
            {
                #region 判断区间值 value==((0,50))

                // Accepts only values from 0 to 50, using CommonExpand comparisons that take
                // 0.00328 as a third argument. Anything outside that range stores nothing.
                if (CommonExpand.IsLessThanEqualTo(value, 50, 0.00328) && CommonExpand.IsGreaterThanEqualTo(value, 0, 0.00328))//flaw2019.4.22 [0, 50]
                {
                    // Inverts the getter. For example, a value of 30 with a sleeve height of 320
                    // and a 3e bottom distance of 50 stores Dis3dto3e = 30 + 320 - 50 = 300.
                    Dis3dto3e = value + Sleeve_Height - Rebar_Dis_3e_Bottom;
                }
                else
                {
                    // On rejection the user gets a warning and Dis3dto3e keeps its previous value.
                    // Bindings therefore read back the old distance.
                    BeePCMessageBox.ShowWarning("套筒上第一根箍筋距套筒不可大于50");
                }
                #endregion
            }
        }
        #endregion

        #region 3d-3e第一道间距，3d-3e钢筋间距，3d-3e钢筋与3e-3e钢筋同步在P2界面上
        /// <summary>
        /// 3d-3e第一道间距
        /// </summary>
        public double Rebar_3dto3e_diff
        {
            get
            {
                // Dis3eto3e, Dis3eto3e1 and Dis3eto3e2 are cumulative distances, so the first 3d
                // gap is Dis3dto3e minus the last 3e distance in use. For example, with 2 bars,
                // Dis3dto3e = 400 and Dis3eto3e = 100, this returns 300.
                if (Rebar3eCount == 1)
                    return Dis3dto3e;
                else if (Rebar3eCount == 2)
                    return Dis3dto3e - Dis3eto3e;
                else if (Rebar3eCount == 3)
                    return Dis3dto3e - Dis3eto3e1;
                // Any count other than 1, 2 or 3, including 0 or more than 4, falls through to
                // subtracting the third cumulative distance.
                return Dis3dto3e - Dis3eto3e2;
            }
            set
            {
                // The delta is taken from the current getter before any write. Index 5 passes
                // every 3e check, so only Dis3dto3e moves. For example, changing 300 to 350 adds
                // 50 to Dis3dto3e.
                var diffval = value - Rebar_3dto3e_diff;
                Rebar_3eSpaceChanged(5, diffval);
            }
        }
        /// <summary>
        /// 3e-3e第一道间距
        /// </summary>
        public double Rebar_3eto3e_diff
        {
            // This first gap equals the first cumulative distance itself. The setter below passes
            // index 2, which shifts every cumulative distance after it as well.
            get { return Dis3eto3e; }
            set
            {
                var diffval = value - Rebar_3eto3e_diff;
                Rebar_3eSpaceChanged(2, diffval);
            }
        }
        /// <summary>
        /// 3e-3e第二道间距
        /// </summary>
        public double Rebar_3eto3e1_diff
        {
            // Each later gap is the difference of two adjacent cumulative distances, so editing
            // one gap must move every later distance to keep the other gaps intact.
            get { return Dis3eto3e1 - Dis3eto3e; }
            set
            {
                var diffval = value - Rebar_3eto3e1_diff;
                Rebar_3eSpaceChanged(3, diffval);
            }
        }
        /// <summary>
        /// 3e-3e第三道间距
        /// </summary>
        public double Rebar_3eto3e2_diff
        {
            // The last 3e-3e gap. Index 4 shifts Dis3eto3e2 and Dis3dto3e only.
            get { return Dis3eto3e2 - Dis3eto3e1; }
            set
            {
                var diffval = value - Rebar_3eto3e2_diff;
                Rebar_3eSpaceChanged(4, diffval);
            }
        }
        /// <summary>
        /// 3d-3e第一道间距变动，后面道次平均增减
        /// </summary>
        /// <param name="index">变动的Index</param>
        /// <param name="diffval">变动的值</param>
        private void Rebar_3eSpaceChanged(int index, double diffval)
        {
            // Each test uses <= rather than ==, so the distance at the edited index and all
            // distances after it shift by the same delta. For example, with 100/250/400/600 and
            // the second gap raised from 150 to 170 (index 3), the values become 100/270/420/620.
            // The gaps stay 100, 170, 150 and 200.
            if (index <= 2)
                SetValue(Dis3eto3eProperty, Dis3eto3e + diffval, false, false);
            if (index <= 3)
                SetValue(Dis3eto3e1Property, Dis3eto3e1 + diffval, false, false);
            if (index <= 4)
                SetValue(Dis3eto3e2Property, Dis3eto3e2 + diffval, false, false);
            // Dis3dto3e is shifted for every index, because it sits after all the 3e distances.
            // Each write reads the property's own current value, so the order of these writes does
            // not change the result.
            SetValue(Dis3dto3eProperty, Dis3dto3e + diffval, false, false);
        }
        #endregion

        #region 3d到墙底间距=3d距离墙顶间距(Dis3dto3e) - 3e-3e第一道间距(Dis3eto3e)、同步到P2界面
        /// <summary>
        /// 3d到墙底间距 = 3d-3e间距 - 3e-3e第一道间距（仅当第二道3e可见时扣除）
        /// </summary>
        public double Rebar_3d_Bottom_3e_Calc
        {
            // The first 3e-3e spacing is subtracted only when Second3EVisible is exactly 1. For
            // example, Dis3dto3e = 400 and Dis3eto3e = 100 give 300 when it is visible and 400
            // otherwise.
            get { return Dis3dto3e - (Second3EVisible == 1 ? Dis3eto3e : 0); }
            // Adds back exactly what the getter subtracts, so assigning a value and reading it
            // again round-trips while Second3EVisible and Dis3eto3e are unchanged.
            set { SetValue(Dis3dto3eProperty, value + (Second3EVisible == 1 ? Dis3eto3e : 0), true, true); }
        }
        #endregion

        #region 3a加长=套筒上方预制段高度（方式等同于3b）
        /// <summary>
        /// 水平筋3a加长 = 套筒上方预制段高度
        /// </summary>
        public double Sleeve3AExpendLength
        {
            // A view of Rebar_VerticalOut_3a_Top measured from BanThickness rather than a stored
            // value.
            get { return Rebar_VerticalOut_3a_Top - BanThickness; }
            set
            {
                // For example, with BanThickness 130, assigning 200 stores 330 in
                // Rebar_VerticalOut_3a_Top.
                Rebar_VerticalOut_3a_Top = BanThickness + value;
            }
        }
        #endregion

        #region 3cl钢筋、3cl钢筋个数
        /// <summary>
        /// 补强筋3cl钢筋
        /// </summary>
        public double Rebar_3CL
        {
            get { return (double)GetValue(Rebar_3CLProperty); }
            set
            {
                SetValue(Rebar_3CLProperty, value);

            }
        }
        #endregion

        #region 带C后缀的值
        /// <summary>
        /// 钢筋实际间距_钢筋3e和钢筋3C@Text
        /// </summary>
        public double Rebar_Dis3e_a2
        {
            // Removes two 3b diameters plus one 3d and one 3e diameter from the layer span. For
            // example, a span of 160 with 3b = 8, 3d = 10 and 3e = 10 gives 160 - 16 - 10 - 10 =
            // 124.
            get { return Rebar_dis3e_a2_1 - Rebar_Diameter_3b * 2 - Rebar_Diameter_3d - Rebar_Diameter_3e; }
        }
        /// <summary>
        /// 钢筋间距 = 墙厚 - 保护层厚度(外侧) - 保护层厚度(内侧；原点之侧) - 钢筋3d钢筋直径
        /// </summary>
        public double Rebar_dis3e_a2_1
        {
            // Both cover layers are taken as ProtectiveLayerThickness. For example, thickness 200,
            // cover 15 and 3d diameter 10 give 200 - 30 - 10 = 160.
            get { return Thickness - ProtectiveLayerThickness * 2 - Rebar_Diameter_3d; }
        }

        /// <summary>
        /// 3cl延长形长度 = 钢筋实际间距 - 钢筋3c钢筋直径 - 钢筋3d钢筋直径
        /// </summary>
        public double Rebar_dis3c
        {
            // Subtracts the 3d diameter again, on top of the 3d diameters already removed in the
            // two formulas above. Continuing the example, 124 - 8 (3c) - 10 (3d) = 106.
            get { return Rebar_Dis3e_a2 - Rebar_Diameter_3c - Rebar_Diameter_3d; }
        }

        /// <summary>
        /// 墙高 - 沉台厚度 - 留洞顶部距离2 - 留洞顶部距离1 - 钢筋3d顶距 - (120 + 钢筋3e底距 + 2倍钢筋3d上下间距)
        /// </summary>
        public double Length3d
        {
            // Example: H 2900, PedestalThickness 50, TopDis2 130, TopDis1 20, top distance 50, 3e
            // bottom 20 and Rebar_Dis_3d 200 give 2900 - 250 - (120 + 20 + 400) = 2110.
            get { return H - PedestalThickness - TopDis2 - TopDis1 - Rebar_Dis_3d_top - (120 + Rebar_Dis_3e_Bottom + Rebar_Dis_3d * 2); }
        }

        /// <summary>
        /// 加强筋3la行数
        /// </summary>
        public int Brace3laRowCount { get; private set; }

        /// <summary>
        /// 加强筋3la列数
        /// </summary>
        public int Brace3laColCount { get; private set; }
        #endregion

        #region 套筒型号
        /// <summary>
        /// 下部套筒型号
        /// </summary>
        public string Selected_Sleeve_Type
        {
            get { return (string)GetValue(Selected_Sleeve_TypeProperty); }
            set
            {
                // Null or empty input is ignored and the previous type is kept. Clearing the type
                // therefore goes straight through SetValue in the sleeve methods below.
                if (!String.IsNullOrEmpty(value))
                    SetValue(Selected_Sleeve_TypeProperty, value, true, true);
            }
        }

        /// <summary>
        /// 上部套筒型号
        /// </summary>
        public string Selected_Sleeve_Type_Up
        {
            get { return (string)GetValue(Selected_Sleeve_Type_UpProperty); }
            set
            {
                if (!String.IsNullOrEmpty(value))
                    SetValue(Selected_Sleeve_Type_UpProperty, value, true, true);
            }
        }
        /// <summary>
        /// 套筒外径 / 半灌浆套筒外径
        /// </summary>
        public double Sleeve_OutSideDiameter
        {
            get { return (double)GetValue(Sleeve_OutSideDiameterProperty); }//flaw2019.4.21 Property
            set
            {
                SetValue(Sleeve_OutSideDiameterProperty, value);
            }
        }
        /// <summary>
        /// 套筒高度 / 半灌浆套筒高度
        /// </summary>
        public double Sleeve_Height
        {
            get => (double)GetValue(Sleeve_HeightProperty);
            set
            {
                SetValue(Sleeve_HeightProperty, value);
            }
        }

        /// <summary>
        /// 半灌浆套筒下方预制段高度 / 套筒下方预制段高度 = L2
        /// </summary>
        public double Sleeve_Depth_L2
        {
            get { return (double)GetValue(Sleeve_Depth_L2Property); }
            set
            {
                SetValue(Sleeve_Depth_L2Property, value);
            }
        }

        /// <summary>
        /// 钢筋d上直径
        /// </summary>
        public double Sleeve_Rebar_Diameter_Up
        {
            get { return (double)GetValue(Sleeve_Rebar_Diameter_UpProperty); }
            set
            {
                SetValue(Sleeve_Rebar_Diameter_UpProperty, value);
            }
        }

        /// <summary>
        /// 钢筋d下直径
        /// </summary>
        public double Sleeve_Rebar_Diameter_Down
        {
            get { return (double)GetValue(Sleeve_Rebar_Diameter_DownProperty); }
            set
            {
                SetValue(Sleeve_Rebar_Diameter_DownProperty, value);
            }
        }

        /// <summary>
        /// 插入钢筋位置：套筒下部
        /// </summary>
        public double Sleeve_InputPosition_Bottom
        {
            get { return (double)GetValue(Sleeve_InputPosition_BottomProperty); }
            set
            {
                SetValue(Sleeve_InputPosition_BottomProperty, value);
            }
        }

        /// <summary>
        /// 插入钢筋位置：套筒上部
        /// </summary>
        public double Sleeve_InputPosition_Top
        {
            get { return (double)GetValue(Sleeve_InputPosition_TopProperty); }
            set
            {
                SetValue(Sleeve_InputPosition_TopProperty, value);
            }
        }

        /// <summary>
        /// 套筒类型  半灌浆套筒   全灌浆套筒
        /// </summary>
        public string Sleeve_Type
        {
            get => (string)GetValue(Sleeve_TypeProperty);
            set
            {
                SetValue(Sleeve_TypeProperty, value, true, true);
            }
        }

        /// <summary>
        /// 半灌浆套筒/全灌浆套筒产品信息
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts
        {
            get
            {
                // The same collection instance is cleared and refilled on every read, so bound
                // views see a Clear followed by Adds rather than a new object.
                sleeveProductEnts.Clear();
                // Keeps products whose SelProductInfo.ColumnValue2 contains "⌀" followed by the
                // upper bar diameter as text (16 gives "⌀16") and whose name contains Sleeve_Type.
                // The list is always empty while Sleeve_Type is null.
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + Sleeve_Rebar_Diameter_Up) && Sleeve_Type != null && p.Name.Contains(Sleeve_Type)))
                {
                    sleeveProductEnts.Add(item);
                }
                return sleeveProductEnts;
            }
        }

        /// <summary>
        /// 套筒产品信息集合
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Up
        {
            get
            {
                sleeveProductEnts_Up.Clear();
                // Because && binds tighter than ||, these are two alternatives. Half-grout
                // products are matched on ProductInfo.ColumnValue3 and full-grout products on
                // ColumnValue2. Any other Sleeve_Type leaves the list empty.
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => p.ProductInfo.ColumnValue3.Contains("⌀" + Sleeve_Rebar_Diameter_Up) && p.Name.Contains("半灌浆") && Sleeve_Type == "半灌浆"
                || p.ProductInfo.ColumnValue2.Contains("⌀" + Sleeve_Rebar_Diameter_Up) && p.Name.Contains("全灌浆") && Sleeve_Type == "全灌浆"))
                {
                    sleeveProductEnts_Up.Add(item);
                }
                return sleeveProductEnts_Up;
            }
        }

        /// <summary>
        /// 选择的套筒产品信息
        /// </summary>
        public SleeveProductEnt Selected_SleeveProduct { get; set; }

        /// <summary>
        /// 选择的上部套筒产品信息
        /// </summary>
        public SleeveProductEnt Selected_SleeveProduct_Up { get; set; }

        /// <summary>
        /// 初始化下部或上部套筒产品信息
        /// </summary>
        public void InitSleeveProductEnt()
        {
            // Refreshes both filtered lists, then resolves each selected product by exact name
            // against the full, unfiltered product list.
            WantToModify(() =>
            {
                OnPropertyChanged("SleeveProductEnts");
                OnPropertyChanged("SleeveProductEnts_Up");
                Selected_SleeveProduct = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type);
                Selected_SleeveProduct_Up = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type_Up);
                // A name with no matching product is cleared silently (both flags false). Inside
                // this branch the ternary always yields the empty string.
                if (Selected_SleeveProduct == null)
                {
                    SetValue(Selected_Sleeve_TypeProperty, Selected_SleeveProduct == null ? "" : Selected_SleeveProduct.Name, false, false);
                }
                if (Selected_SleeveProduct_Up == null)
                {
                    SetValue(Selected_Sleeve_Type_UpProperty, Selected_SleeveProduct_Up == null ? "" : Selected_SleeveProduct_Up.Name, false, false);
                }
                OnPropertyChanged("Selected_Sleeve_Type");
                OnPropertyChanged("Selected_Sleeve_Type_Up");
            });
        }

        /// <summary>
        /// 点击墙体洞口修改，调用
        /// </summary>
        public override void AdjustSleeve()
        {
            // Raising these notifications makes bindings re-run the filtered getters, which
            // rebuild both lists before the names are re-resolved.
            OnPropertyChanged("SleeveProductEnts");
            OnPropertyChanged("SleeveProductEnts_Up");
            var product = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type);
            // Only a non-empty name with no product match triggers the fallback. It picks the
            // first product whose SelProductInfo.ColumnValue2 equals "⌀" plus the upper diameter
            // exactly, not by substring.
            if (product == null && !String.IsNullOrEmpty(this.Selected_Sleeve_Type))
            {
                // The fallback goes through the public setter (flags true). With no candidate, the
                // name is cleared with the plain SetValue overload.
                var productOp = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == "⌀" + Sleeve_Rebar_Diameter_Up);
                if (productOp != null)
                    Selected_Sleeve_Type = productOp.Name;
                else
                    SetValue(Selected_Sleeve_TypeProperty, "");
            }
            else
            {
                // Reached when the name matches a product, or when the name is empty, in which
                // case product is null and the selection is cleared.
                Selected_SleeveProduct = product;
            }
            var productUp = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type_Up);
            // The upper sleeve is re-matched only when a previous upper product exists and
            // WallTopType is not 0. It then looks for a product with the same
            // SelProductInfo.ColumnValue2 as the old one.
            if (productUp == null && Selected_SleeveProduct_Up != null && WallTopType != 0)
            {
                var productUpOp = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == Selected_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (productUpOp != null)
                    Selected_Sleeve_Type_Up = productUpOp.Name;
                else
                    SetValue(Selected_Sleeve_Type_UpProperty, "");
            }
            else
            {
                Selected_SleeveProduct_Up = productUp;
            }

            // The lower product data is always copied, but the upper data only when WallTopType is
            // 0.
            WantToModify(() =>
            {
                LinkSet_SleeveProduct();
                if (WallTopType == 0)
                    LinkSet_SleeveProduct_Up();
            });
            OnPropertyChanged("Selected_Sleeve_Type");
            OnPropertyChanged("Selected_Sleeve_Type_Up");

        }

        /// <summary>
        /// 重设套筒产品信息
        /// </summary>
        public void ResetSleeveProduct()
        {
            // Unlike AdjustSleeve, this ignores the current names and picks the first entry of
            // each filtered list. The name is then written silently and announced with an explicit
            // notification.
            Selected_SleeveProduct = SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + Sleeve_Rebar_Diameter_Up));
            SetValue(Selected_Sleeve_TypeProperty, Selected_SleeveProduct == null ? "" : Selected_SleeveProduct.Name, false, false);
            OnPropertyChanged("Selected_Sleeve_Type");
            LinkSet_SleeveProduct();
            // Repeats the grout-type rule of SleeveProductEnts_Up on an already filtered list. It
            // runs after LinkSet_SleeveProduct, and when that list is empty the upper name becomes
            // the empty string.
            Selected_SleeveProduct_Up = SleeveProductEnts_Up.FirstOrDefault(p => p.ProductInfo.ColumnValue3.Contains("⌀" + Sleeve_Rebar_Diameter_Up) && Sleeve_Type == "半灌浆" || p.ProductInfo.ColumnValue2.Contains("⌀" + Sleeve_Rebar_Diameter_Up) && Sleeve_Type == "全灌浆");
            SetValue(Selected_Sleeve_Type_UpProperty, Selected_SleeveProduct_Up == null ? "" : Selected_SleeveProduct_Up.Name, false, false);
            OnPropertyChanged("Selected_Sleeve_Type_Up");
            LinkSet_SleeveProduct_Up();
        }

        /// <summary>
        /// 链接套筒产品数据
        /// </summary>
        public void LinkSet_SleeveProduct()
        {
            // With no selected product nothing is copied, and the previous sleeve values remain.
            if (this.Selected_SleeveProduct == null)
                return;
            // Must run before Sleeve_Height is overwritten below, because it uses the old height.
            // For example, a height going from 320 to 350 adds 30 to Dis3dto3e, so
            // Rebar_First3dtoSleeve keeps its value.
            SetValue(Dis3dto3eProperty, Dis3dto3e + (Selected_SleeveProduct.Height - Sleeve_Height), false, false);//套筒中连接数据的处理，控制整体套筒高度不变，修改3d上的距离。
            SetValue(Sleeve_Rebar_Diameter_DownProperty, Selected_SleeveProduct.Diameter_Down, false, false);
            SetValue(Sleeve_OutSideDiameterProperty, Selected_SleeveProduct.Diameter_OutSide, false, false);
            // Sleeve_Depth_L2 takes the product's Height_Up, while the insert positions take
            // Position_In and Position_Out.
            SetValue(Sleeve_HeightProperty, Selected_SleeveProduct.Height, false, false);
            SetValue(Sleeve_Depth_L2Property, Selected_SleeveProduct.Height_Up, false, false);
            SetValue(Sleeve_InputPosition_BottomProperty, Selected_SleeveProduct.Position_In, false, false);
            SetValue(Sleeve_InputPosition_TopProperty, Selected_SleeveProduct.Position_Out, false, false);
        }

        /// <summary>
        /// 链接上套筒产品数据
        /// </summary>
        public void LinkSet_SleeveProduct_Up()
        {
            if (this.Selected_SleeveProduct_Up == null)
                return;
            // Top and bottom 3a extensions get the same value. For example, Height_Down 150,
            // TopDis1 20, TopDis2 130 and PedestalThickness 50 give 350 for both.
            SetValue(VerticalOut3aTopProperty, Selected_SleeveProduct_Up.Height_Down + TopDis1 + TopDis2 + PedestalThickness, false, false);
            SetValue(VerticalOut3aBottomProperty, Selected_SleeveProduct_Up.Height_Down + TopDis1 + TopDis2 + PedestalThickness, false, false);
        }
        #endregion

        #region 材质
        /// <summary>
        /// 墙体材质
        /// </summary>
        public ElementId Wall_Material
        {
            get { return (ElementId)GetValue(Wall_MaterialProperty); }
            // A null id is stored as ElementId.InvalidElementId, so after any assignment the
            // getter returns a non-null id. Every material property below follows this rule.
            set { SetValue(Wall_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        /// <summary>
        /// 水平筋3a材质
        /// </summary>
        public ElementId Rebar3a_Material
        {
            get { return (ElementId)GetValue(Rebar3a_MaterialProperty); }
            set { SetValue(Rebar3a_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        /// <summary>
        /// 水平筋3b材质
        /// </summary>
        public ElementId Rebar3b_Material
        {
            get { return (ElementId)GetValue(Rebar3b_MaterialProperty); }
            set { SetValue(Rebar3b_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        /// <summary>
        /// 水平筋3c材质
        /// </summary>
        public ElementId Rebar3c_Material
        {
            get { return (ElementId)GetValue(Rebar3c_MaterialProperty); }
            set { SetValue(Rebar3c_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }

        }
        /// <summary>
        /// 水平筋3d材质
        /// </summary>
        public ElementId Rebar3d_Material
        {
            get { return (ElementId)GetValue(Rebar3d_MaterialProperty); }
            set { SetValue(Rebar3d_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        /// <summary>
        /// 水平筋3e材质
        /// </summary>
        public ElementId Rebar3e_Material
        {
            get { return (ElementId)GetValue(Rebar3e_MaterialProperty); }
            set { SetValue(Rebar3e_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }

        }
        /// <summary>
        /// 水平筋3f材质
        /// </summary>
        public ElementId Rebar3f_Material
        {
            get { return (ElementId)GetValue(Rebar3f_MaterialProperty); }
            set { SetValue(Rebar3f_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }

        }

        /// <summary>
        /// 水平筋3la材质
        /// </summary>
        public ElementId Rebar3La_Material
        {
            get { return (ElementId)GetValue(Rebar3La_MaterialProperty); }
            set { SetValue(Rebar3La_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }

        }
        /// <summary>
        /// 水平筋3lb材质
        /// </summary>
        public ElementId Rebar3Lb_Material
        {
            get { return (ElementId)GetValue(Rebar3Lb_MaterialProperty); }
            set { SetValue(Rebar3Lb_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }

        }
        /// <summary>
        /// 水平筋3lc材质
        /// </summary>
        public ElementId Rebar3Lc_Material
        {
            get { return (ElementId)GetValue(Rebar3Lc_MaterialProperty); }
            set { SetValue(Rebar3Lc_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }

        }
        #endregion

        #region 吊点信息
        /// <summary>
        /// 左吊点标高
        /// </summary>
        public double Hoist_QrLeft
        {
            get { return (double)GetValue(Hoist_QrLeftProperty); }
            set
            {
                // This overload passes a single flag, unlike the two-flag calls used elsewhere.
                SetValue(Hoist_QrLeftProperty, value, true);

            }
        }
        /// <summary>
        /// 右吊点标高
        /// </summary>
        public double Hoist_QrRight
        {
            get { return (double)GetValue(Hoist_QrRightProperty); }
            set
            {
                SetValue(Hoist_QrRightProperty, value, true);
            }
        }

        /// <summary>
        /// 吊装类型，取吊点类型
        /// </summary>
        public override int Hoist_Type { get => Type_HangingPoint; set { } }

        /// <summary>
        /// 吊点类型：只有两种：吊钉和吊环
        /// </summary>
        [Flaw("HangingPoint", "吊点", "吊点", "AddType({吊钉:1,吊环:2})", Model.FlawType.WPF_Label_PatternU)]
        [ParamModelMark]
        [ParamModelBinding("PMType4", true,"","TypeIndex")]
        public int Type_HangingPoint
        {
            get { return (int)GetValue(Type_HangingPointProperty); }

            set
            {
                WantToModify(() =>
                {
                    // The new type is stored before the check below, so Hoist_Type, which reads
                    // Type_HangingPoint, already sees the assigned value.
                    SetValue(Type_HangingPointProperty, value, true, true);
                    // Only type 1 copies elevations. Other types leave Hoist_QrLeft and
                    // Hoist_QrRight as they were.
                    if (Hoist_Type == 1)
                    {
   
                        // Finds the hoist product whose family symbol id equals Sling_ElementId.
                        // Entries without a symbol are skipped rather than dereferenced.
                        var fs = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                        if (fs != null)
                        {
                            SetValue(Hoist_QrLeftProperty, Convert.ToDouble(fs.ProductInfo.ColumnValue6), false, false);
                            SetValue(Hoist_QrRightProperty, Convert.ToDouble(fs.ProductInfo.ColumnValue6), false, false);
                        }
                    }
                    
                });
            }
        }


        #region 对上老暗柱幕墙过滤参数值

        [Flaw("DouZNumber", "斗轴个数", "", "AddType({1个:1,2个:2})", Model.FlawType.WPF_Label_PatternU)]
        [ParamModelMark]
        public int DDCount
        {
            // The Flaw attribute maps its labels to the values 1 and 2.
            get => (int)GetValue(DDCountProperty);
            set
            {
                SetValue(DDCountProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// 初始化吊点
        /// </summary>
        public void InitHoist()
        {
            // Each call appends nine more entries to RingEnts, so calling this twice duplicates
            // the table.
            double divValue = 10;
            // The second and third arguments are divided by divValue. For example, 6.54 becomes
            // 0.654.
            RingEnts.Add(new RingEnt(8, 6.54 / divValue, 0));
            RingEnts.Add(new RingEnt(10, 10.21 / divValue, 0));
            RingEnts.Add(new RingEnt(12, 14.71 / divValue, 0));
            RingEnts.Add(new RingEnt(14, 20.02 / divValue, 0));
            // From this entry on the third argument is non-zero. The four entries above pass 0.
            RingEnts.Add(new RingEnt(16, 26.15 / divValue, 20.11 / divValue));
            RingEnts.Add(new RingEnt(18, 33.09 / divValue, 25.45 / divValue));
            RingEnts.Add(new RingEnt(20, 40.85 / divValue, 31.43 / divValue));
            RingEnts.Add(new RingEnt(22, 49.43 / divValue, 38.03 / divValue));
            RingEnts.Add(new RingEnt(25, 63.83 / divValue, 49.10 / divValue));
            // A value of -1 marks an unset field and is replaced with a default. Fields that are
            // already set keep their values.
            if (Ring_SelectedType == -1)
            {
                SetValue(Ring_SelectedTypeProperty, 1, false, false);
            }
            // Defaults to the first entry of Ring_Levels, which is null when that sequence is
            // empty.
            if (Ring_SelectedLevel == "-1")
            {
                SetValue(Ring_SelectedLevelProperty, Ring_Levels.FirstOrDefault(), false, false);
            }
            // -1 is detected with a tolerance comparison because the ratios are doubles. Each
            // unset ratio defaults to 1.
            if (CommonExpand.IsAlmostEqualTo(Ring_AdjustRatio, -1, 0.00328))
            {
                SetValue(Ring_AdjustRatioProperty, 1d, false, false);
            }
            if (CommonExpand.IsAlmostEqualTo(Nut_AdjustRatio, -1, 0.00328))
            {
                SetValue(Nut_AdjustRatioProperty, 1d, false, false);
            }
            if (CommonExpand.IsAlmostEqualTo(Sling_AdjustRatio, -1, 0.00328))
            {
                SetValue(Sling_AdjustRatioProperty, 1d, false, false);
            }
        }

        /// <summary>
        /// 调整吊点 - 吊钉类型时按所选吊钉产品设置左右吊点标高
        /// </summary>
        public override void AdjustHoist()
        {
            #region 吊装类型徽标注释
            //吊装类型：1,吊钉
            //吊装类型：2,吊环
            //吊装类型：3,螺母
            //吊装类型：4,第三方吊钉
            #endregion
            if (Hoist_Type == 1)
            {
                // The same lookup and copy as the Type_HangingPoint setter, but without storing a
                // new type. Only the two elevation writes go inside WantToModify.
                var fs = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                if (fs != null)
                {
                    WantToModify(() =>
                    {
                        SetValue(Hoist_QrLeftProperty, Convert.ToDouble(fs.ProductInfo.ColumnValue6), false, false);
                        SetValue(Hoist_QrRightProperty, Convert.ToDouble(fs.ProductInfo.ColumnValue6), false, false);
                    });
                }




            }

        }

        /// <summary>
        /// 获取吊装信息
        /// </summary>
        /// <returns></returns>
        public override string GetHoistInfo()
        {
            // Types 1 and 4 both return the sling weight text, type 2 the ring text and type 3 the
            // nut text.
            if (Hoist_Type == 1)
            {
                return Sling_WeightCalcInfo;
            }
            else if (Hoist_Type == 2)
            {
                return Ring_WeightCalcInfo;
            }
            else if (Hoist_Type == 3)
            {
                return Nut_WeightCalcInfo;
            }
            else if (Hoist_Type == 4)
            {
                return Sling_WeightCalcInfo;
            }
            // Any other hoist type, including 0, yields an empty string rather than null.
            return "";
        } 
        #endregion

        #region 吊点参考距离边缘值
        /// <summary>
        /// 吊点参考左距离
        /// </summary>
        public double Distance_HangingPoint_Left
        {
            // A plain stored value with no derivation. The other three reference distances follow
            // the same pattern.
            get => (double)GetValue(Distance_HangingPoint_LeftProperty);
            set => SetValue(Distance_HangingPoint_LeftProperty, value);
        }
        /// <summary>
        /// 吊点参考右距离
        /// </summary>
        public double Distance_HangingPoint_Right
        {
            get => (double)GetValue(Distance_HangingPoint_RightProperty);
            set => SetValue(Distance_HangingPoint_RightProperty, value);
        }
        /// <summary>
        /// 吊点参考左距离2
        /// </summary>
        public double Distance_HangingPoint_Left1
        {
            get => (double)GetValue(Distance_HangingPoint_Left1Property);
            set => SetValue(Distance_HangingPoint_Left1Property, value);
        }
        /// <summary>
        /// 吊点参考右距离2
        /// </summary>
        public double Distance_HangingPoint_Right1
        {
            get => (double)GetValue(Distance_HangingPoint_Right1Property);
            set => SetValue(Distance_HangingPoint_Right1Property, value);
        }
        /// <summary>
        /// 是否指定轴
        /// </summary>
        public int Hoist_IsAssignCore { get => (int)GetValue(Hoist_IsAssignCoreProperty); set => SetValue(Hoist_IsAssignCoreProperty, value); }
        /// <summary>
        /// 核心筒轴线距离
        /// </summary>
        public double Hoist_Core_a1 { get => L / 2; }
        /// <summary>
        /// 左核心筒轴线距离
        /// </summary>
        public double Hoist_Core_Left { get => L / 2; }
        /// <summary>
        /// 右核心筒轴线距离
        /// </summary>
        public double Hoist_Core_Right { get => L / 2; }






        #endregion
    }
}
