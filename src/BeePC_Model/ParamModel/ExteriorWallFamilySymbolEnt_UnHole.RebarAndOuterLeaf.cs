/*
 * Holds the rebar, outer-leaf, insulation, sleeve and material settings of a wall type as
 * properties over the shared GetValue/SetValue store. Simple properties read and write one stored
 * value each. Grouped setters such as Rebar_Diameter_LJ and Rebar_Level_H write several stored
 * values inside one WantToModify call. Derived properties compute from other properties and invert
 * their formula when assigned. The 3e/3d spacing properties expose gaps between cumulative
 * distances, and changing one gap shifts every distance above it. Sleeve selection filters the
 * wall view model's product list by rebar diameter and sleeve type, then the LinkSet methods copy
 * the chosen product's dimensions into stored values.
 */
using Autodesk.Revit.DB;
using System;
using System.Linq;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.ObjectModel;
using Autodesk.Revit.DB.Structure;
using BeePC_ResourceLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙族类型（非洞口）
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        #region 钢筋3la属性

        /// <summary>
        /// Reads back the 3La diameter and writes the same diameter to 3La, 3Lb and 3Lc together in
        /// one WantToModify call. The batch writes pass false, false to SetValue, unlike the
        /// single-value setters in this class, which pass true, true.
        /// </summary>
        public double Rebar_Diameter_LJ
        {
            get { return this.Rebar_Diameter_3La; }
            set { WantToModify(() =>
                {
                    SetValue(Rebar_Diameter_3LaProperty, value, false, false);
                    SetValue(Rebar_Diameter_3LbProperty, value, false, false);
                    SetValue(Rebar_Diameter_3LcProperty, value, false, false);
                    // By this point Rebar_Diameter_LJ already returns the new diameter, because
                    // its getter reads the 3La value written just above. For example, with
                    // diameter 8 and Relation_HookLength_Lacing of 10, each hook length becomes
                    // 80. When the lock value is anything other than 1, the hook lengths keep
                    // their stored values.
                    if (IsLock_HookLength_Lacing == 1)
                    {
                        // While the lacing hook lock is on, hook lengths follow the diameter
                        // times Relation_HookLength_Lacing.
                        SetValue(HookLength_3LaProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                        SetValue(HookLength_3LbProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                        SetValue(HookLength_3LcProperty, Rebar_Diameter_LJ * Relation_HookLength_Lacing, false, false);
                    }
                }
                );
            }
        }

        /// <summary>
        /// Each Rebar_Level_* property below is a single stored string; its setter writes only its
        /// own key with the true, true flags.
        /// </summary>
        public string Rebar_Level_3a
        {
            get { return (string)GetValue(Rebar_Level_3aProperty); }
            set { SetValue(Rebar_Level_3aProperty, value, true, true); }
        }

        public string Rebar_Level_3b
        {
            get { return (string)GetValue(Rebar_Level_3bProperty); }
            set { SetValue(Rebar_Level_3bProperty, value, true, true); }
        }

        public string Rebar_Level_3c
        {
            get { return (string)GetValue(Rebar_Level_3cProperty); }
            set { SetValue(Rebar_Level_3cProperty, value, true, true); }
        }

        public string Rebar_Level_3d
        {
            get { return (string)GetValue(Rebar_Level_3dProperty); }
            set { SetValue(Rebar_Level_3dProperty, value, true, true); }
        }

        public string Rebar_Level_3e
        {
            get { return (string)GetValue(Rebar_Level_3eProperty); }
            set { SetValue(Rebar_Level_3eProperty, value, true, true); }
        }

        public string Rebar_Level_3f
        {
            get { return (string)GetValue(Rebar_Level_3fProperty); }
            set { SetValue(Rebar_Level_3fProperty, value, true, true); }
        }

        public string Rebar_Level_3la
        {
            get { return (string)GetValue(Rebar_Level_3laProperty); }
            set { SetValue(Rebar_Level_3laProperty, value, true, true); }
        }

        public string Rebar_Level_3lb
        {
            get { return (string)GetValue(Rebar_Level_3lbProperty); }
            set { SetValue(Rebar_Level_3lbProperty, value, true, true); }
        }

        /// <summary>
        /// The getter reports only the 3la level. The setter writes one value to 3la, 3lb and 3lc,
        /// so all three lacing levels stay equal after a write through this property.
        /// </summary>
        public string Rebar_Level_LJ
        {
            get { return this.Rebar_Level_3la; }
            set
            { WantToModify(() =>
                {
                    SetValue(Rebar_Level_3laProperty, value, false, false);
                    SetValue(Rebar_Level_3lbProperty, value, false, false);
                    SetValue(Rebar_Level_3lcProperty, value, false, false);
                }
                );
            }
        }

        /// <summary>
        /// Mirrors Rebar_Level_LJ for the 3d, 3e and 3f levels; the getter reports the 3d level.
        /// </summary>
        public string Rebar_Level_H
        {
            get { return this.Rebar_Level_3d; }
            set
            { WantToModify(() =>
               {
                   SetValue(Rebar_Level_3dProperty, value, false, false);
                   SetValue(Rebar_Level_3eProperty, value, false, false);
                   SetValue(Rebar_Level_3fProperty, value, false, false);
               }
                );
            }
        }

        /// <summary>
        /// Left and right 3DB2 lengths are stored independently; nothing in this class ties one to
        /// the other.
        /// </summary>
        public double Rebar_3DB2_Length_Left
        {
            get { return (double)GetValue(Rebar_3DB2_Length_LeftProperty); }
            set { SetValue(Rebar_3DB2_Length_LeftProperty, value, true, true); }
        }

        public double Rebar_3DB2_Length_Right
        {
            get { return (double)GetValue(Rebar_3DB2_Length_RightProperty); }
            set { SetValue(Rebar_3DB2_Length_RightProperty, value, true, true); }
        }


        public string Rebar_Level_3lc
        {
            get { return (string)GetValue(Rebar_Level_3lcProperty); }
            set { SetValue(Rebar_Level_3lcProperty, value, true, true); }
        }

        #endregion

        #region 钢筋3d3e属性

        /// <summary>
        /// 与底部距离
        /// </summary>
        public double Rebar_Dis_3f
        {
            // Has no storage of its own: it reports Rebar_Dis_3d. Assigning it only raises a
            // change notification for this name and keeps nothing.
            get { return Rebar_Dis_3d; }
            set { this.OnPropertyChanged("Rebar_Dis_3f"); }
        }

        /// <summary>
        /// 竖向钢筋3e3d之间的间距
        /// </summary>
        public double Rebar_Dis_3d_3e
        {
            get { return (double)GetValue(Rebar_Dis_3d_3eProperty); }
            set { SetValue(Rebar_Dis_3d_3eProperty, value, true, true); }
        }

        /// <summary>
        /// Expresses the distance from the top of the sleeve to the first 3d bar as Rebar_Dis_3d_3e
        /// + Rebar_Dis_3e_Bottom − Sleeve_Height. The setter solves for Rebar_Dis_3d_3e. For
        /// example, with sleeve height 200, bottom distance 20 and a value of 30, the setter stores
        /// 210, and the getter then returns 210 + 20 − 200 = 30.
        /// </summary>
        public double RebarDisFirst3dToSleeve
        {
            get { return Rebar_Dis_3d_3e + Rebar_Dis_3e_Bottom - this.Sleeve_Height; }
            set { Rebar_Dis_3d_3e = this.Sleeve_Height - Rebar_Dis_3e_Bottom + value; }
        }

        #endregion

        #region 钢筋3e3d属性
        /// <summary>
        /// 距两端距离
        /// </summary>
        public double Rebar_Dis_3c_LeftRight
        {
            // Always returns 50. Assigning it raises a change notification and stores nothing.
            // Rebar_VerticalOut_3e and Rebar_VerticalOut_3b below work the same way with a fixed
            // −15.
            get { return 50; }
            set { this.OnPropertyChanged("Rebar_Dis_3c_LeftRight"); }
        }

        /// <summary>
        /// 上部(向下内延)
        /// </summary>
        public double Rebar_VerticalOut_3e
        {
            get { return -15; }
            set { this.OnPropertyChanged("Rebar_VerticalOut_3e"); }
        }

        /// <summary>
        /// 底部(向上内延)
        /// </summary>
        public double Rebar_VerticalOut_3b
        {
            get { return -15; }
            set { this.OnPropertyChanged("Rebar_VerticalOut_3b"); }
        }

        /// <summary>
        /// 向内延
        /// </summary>
        public double Rebar_HorizontalOut_3d
        {
            // Computes the offset from the bar's own diameter: a 3d diameter of 10 gives 200 + 5 =
            // 205. The setter only re-raises the notification so that views re-read the value.
            get { return 200 + Rebar_Diameter_3d / 2; }
            set { this.OnPropertyChanged("Rebar_HorizontalOut_3d"); }
        }

        /// <summary>
        /// 向内延
        /// </summary>
        public double Rebar_HorizontalOut_3e
        {
            get { return 200 + Rebar_Diameter_3e / 2; }
            set { this.OnPropertyChanged("Rebar_HorizontalOut_3e"); }
        }


        /// <summary>
        /// 向内延
        /// </summary>
        public double Rebar_HorizontalOut_3f
        {
            // Same pattern with a −25 base: a 3f diameter of 8 gives −25 + 4 = −21.
            get { return -25 + Rebar_Diameter_3f / 2; }
            set { this.OnPropertyChanged("Rebar_HorizontalOut_3f"); }
        }


        /// <summary>
        /// Computed like RebarDisFirst3dToSleeve, but over Dis3dto3e instead of Rebar_Dis_3d_3e.
        /// </summary>
        public double Rebar_First3dtoSleeve
        {
            get { return this.Dis3dto3e + Rebar_Dis_3e_Bottom - Sleeve_Height; }
            set
            {
                // The setter accepts only values from 0 to 50; 0.00328 is passed as the extra
                // argument to both comparisons. Inside that range it stores Dis3dto3e = value +
                // Sleeve_Height − Rebar_Dis_3e_Bottom, so the getter returns the assigned value.
                // Outside it, a warning is shown and Dis3dto3e is left unchanged.
                if (value.IsLessThanEqualTo(50, 0.00328) && value.IsGreaterThanEqualTo(0, 0.00328))
                {
                    this.Dis3dto3e = value + this.Sleeve_Height - Rebar_Dis_3e_Bottom;
                }
                else
                {
                    BeePCMessageBox.ShowWarning("套筒上第一根箍筋距套筒不可大于50");
                }
            }
        }

        /// <summary>
        /// Gives the gap between the 3d distance and the highest 3e distance in use. Rebar3eCount
        /// selects that distance: 1 uses no 3e distance, 2 uses Dis3eto3e, 3 uses Dis3eto3e1, and
        /// any other count, including 0, uses Dis3eto3e2.
        /// </summary>
        public double Rebar_3dto3e_diff
        {
            get
            {
                if (Rebar3eCount == 1) return Dis3dto3e;
                else if (Rebar3eCount == 2) return Dis3dto3e - Dis3eto3e;
                else if (Rebar3eCount == 3) return Dis3dto3e - Dis3eto3e1;
                else return Dis3dto3e - Dis3eto3e2;
            }
            set
            {
                // Turns the new gap into a delta against the current gap and passes index 5. Index
                // 5 passes none of the index checks, so only Dis3dto3e moves. For example, with
                // count 2, Dis3dto3e 300 and Dis3eto3e 100, the gap is 200; setting 250 gives a
                // delta of 50, Dis3dto3e becomes 350, and the gap reads 250.
                var diffval = value - this.Rebar_3dto3e_diff;
                Rebar_3eSpaceChanged(5, diffval);
            }
        }

        /// <summary>
        /// The first 3e gap is Dis3eto3e itself. Setting it passes index 2, which shifts Dis3eto3e,
        /// Dis3eto3e1, Dis3eto3e2 and Dis3dto3e by the same delta, so the gaps above it keep their
        /// sizes.
        /// </summary>
        public double Rebar_3eto3e_diff
        {
            get { return Dis3eto3e; }
            set
            {
                var diffval = value - this.Rebar_3eto3e_diff;
                Rebar_3eSpaceChanged(2, diffval);
            }
        }

        /// <summary>
        /// The gap between the first and second 3e distances. Index 3 shifts Dis3eto3e1, Dis3eto3e2
        /// and Dis3dto3e. For example, with e=100, e1=250, e2=400 and 3d=600, setting this gap from
        /// 150 to 170 gives e1=270, e2=420 and 3d=620.
        /// </summary>
        public double Rebar_3eto3e1_diff
        {
            get { return Dis3eto3e1 - Dis3eto3e; }
            set
            {
                var diffval = value - this.Rebar_3eto3e1_diff;
                Rebar_3eSpaceChanged(3, diffval);
            }
        }

        /// <summary>
        /// The gap between the second and third 3e distances. Index 4 moves only Dis3eto3e2 and
        /// Dis3dto3e.
        /// </summary>
        public double Rebar_3eto3e2_diff
        {
            get { return Dis3eto3e2 - Dis3eto3e1; }
            set
            {
                var diffval = value - this.Rebar_3eto3e2_diff;
                Rebar_3eSpaceChanged(4, diffval);
            }
        }

        /// <summary>
        /// The Dis values are cumulative, so a lower index shifts more of them. Every call moves
        /// Dis3dto3e by diffval, which keeps the 3d bar above the 3e bars. Each write reads the
        /// value's current getter before adding diffval. These writes are not wrapped in
        /// WantToModify.
        /// </summary>
        private void Rebar_3eSpaceChanged(int index, double diffval)
        {
            if (index <= 2) this.SetValue(Dis3eto3eProperty, Dis3eto3e + diffval, false, false);
            if (index <= 3) this.SetValue(Dis3eto3e1Property, Dis3eto3e1 + diffval, false, false);
            if (index <= 4) this.SetValue(Dis3eto3e2Property, Dis3eto3e2 + diffval, false, false);
            this.SetValue(Dis3dto3eProperty, Dis3dto3e + diffval, false, false);
        }
        #endregion

        #region 钢筋3a属性

        public double Sleeve3AExpendLength
        {
            // Measures the 3a top extension beyond BanThickness. The setter adds BanThickness
            // back, so a value of 40 with BanThickness 60 stores 100.
            get { return this.Rebar_VerticalOut_3a_Top - BanThickness; }
            set { this.Rebar_VerticalOut_3a_Top = BanThickness + value; }
        }
        #endregion

        #region 钢筋3c属性
        #region 底部粉色钢筋
        public double Rebar_3CL
        {
            get { return (double)GetValue(Rebar_3CLProperty); }
            set { SetValue(Rebar_3CLProperty, value, true, true); }
        }
        #endregion
        #endregion

        #region 公式计算属性
        public double Rebar_Dis3e_a2
        {
            // Subtracts two 3b diameters, one 3d diameter and one 3e diameter from
            // Rebar_dis3e_a2_1. For example, 162 − 2×8 − 10 − 8 = 128.
            get { return Rebar_dis3e_a2_1 - Rebar_Diameter_3b * 2 - Rebar_Diameter_3d - Rebar_Diameter_3e; }
        }

        public double Rebar_dis3e_a2_1
        {
            // Wall thickness minus cover on both faces minus one 3e diameter: thickness 200, cover
            // 15 and diameter 8 give 200 − 30 − 8 = 162.
            get { return Thickness - ProtectiveLayerThickness * 2 - Rebar_Diameter_3e; }
        }

        public double Rebar_dis3c
        {
            // Subtracts the 3c and 3d diameters from Rebar_Dis3e_a2. Continuing the example, 128 −
            // 6 − 10 = 112.
            get { return Rebar_Dis3e_a2 - Rebar_Diameter_3c - Rebar_Diameter_3d; }
        }

        public double Length3d
        {
            // Starts from the wall height and removes the pedestal, both top distances and the top
            // 3d distance. It then removes a block made of the constant 120, the 3e bottom
            // distance and twice Rebar_Dis_3d.
            get { return H - PedestalThickness - TopDis2 - TopDis1 - Rebar_Dis_3d_top - (120 + Rebar_Dis_3e_Bottom + Rebar_Dis_3d * 2); }
        }

        public int Brace3laRowCount { get; private set; }
        public int Brace3laColCount { get; private set; }
        #endregion

        #region 气垫内容

        #region 墙自身

        /// <summary>
        /// The Qikou, Outerleaf and KeepWarm values below are single stored entries read through
        /// GetValue with a cast and written with the true, true flags. The derived outer-leaf
        /// formulas further down build on them.
        /// </summary>
        public double Qikou_Upa
        {
            get { return (double)GetValue(Qikou_UpaProperty); }
            set { SetValue(Qikou_UpaProperty, value, true, true); }
        }
        public double Qikou_Upb
        {
            get { return (double)GetValue(Qikou_UpbProperty); }
            set { SetValue(Qikou_UpbProperty, value, true, true); }
        }
        public double Qikou_Downa
        {
            get { return (double)GetValue(Qikou_DownaProperty); }
            set { SetValue(Qikou_DownaProperty, value, true, true); }
        }
        public double Qikou_Downb
        {
            get { return (double)GetValue(Qikou_DownbProperty); }
            set { SetValue(Qikou_DownbProperty, value, true, true); }
        }
        public double Qikou_HeightUp
        {
            get { return (double)GetValue(Qikou_HeightUpProperty); }
            set { SetValue(Qikou_HeightUpProperty, value, true, true); }
        }
        public double Qikou_HeightDown
        {
            get { return (double)GetValue(Qikou_HeightDownProperty); }
            set { SetValue(Qikou_HeightDownProperty, value, true, true); }
        }

        #endregion

        #region 外叶墙
        /// <summary>
        /// Outer-leaf dimensions. The Out* extensions feed OuterleafHeight and OuterleafWidth, and
        /// OutLeft/OutRight are also reachable as offsets from the insulation extensions.
        /// </summary>
        public double Outerleaf_a1
        {
            get { return (double)GetValue(Outerleaf_a1Property); }
            set { SetValue(Outerleaf_a1Property, value, true, true); }
        }
        public double Outerleaf_a2
        {
            get { return (double)GetValue(Outerleaf_a2Property); }
            set { SetValue(Outerleaf_a2Property, value, true, true); }
        }
        public double Outerleaf_b1
        {
            get { return (double)GetValue(Outerleaf_b1Property); }
            set { SetValue(Outerleaf_b1Property, value, true, true); }
        }
        public double Outerleaf_b2
        {
            get { return (double)GetValue(Outerleaf_b2Property); }
            set { SetValue(Outerleaf_b2Property, value, true, true); }
        }
        public double Outerleaf_ProtectThickness
        {
            get { return (double)GetValue(Outerleaf_ProtectThicknessProperty); }
            set { SetValue(Outerleaf_ProtectThicknessProperty, value, true, true); }
        }
        public double Outerleaf_Thickness
        {
            get { return (double)GetValue(Outerleaf_ThicknessProperty); }
            set { SetValue(Outerleaf_ThicknessProperty, value, true, true); }
        }
        public double Outerleaf_OutLeft
        {
            get { return (double)GetValue(Outerleaf_OutLeftProperty); }
            set { SetValue(Outerleaf_OutLeftProperty, value, true, true); }
        }
        public double Outerleaf_OutRight
        {
            get { return (double)GetValue(Outerleaf_OutRightProperty); }
            set { SetValue(Outerleaf_OutRightProperty, value, true, true); }
        }
        public double Outerleaf_OutUp
        {
            get { return (double)GetValue(Outerleaf_OutUpProperty); }
            set { SetValue(Outerleaf_OutUpProperty, value, true, true); }
        }
        public double Outerleaf_OutDown
        {
            get { return (double)GetValue(Outerleaf_OutDownProperty); }
            set { SetValue(Outerleaf_OutDownProperty, value, true, true); }
        }

        /// <summary>
        /// Horizontal and vertical outer-leaf bar settings, each with its own diameter, level
        /// string and spacing.
        /// </summary>
        public double Outerleaf_HDiameter
        {
            get { return (double)GetValue(Outerleaf_HDiameterProperty); }
            set { SetValue(Outerleaf_HDiameterProperty, value, true, true); }
        }
        public string Outerleaf_HLevel
        {
            get { return (string)GetValue(Outerleaf_HLevelProperty); }
            set { SetValue(Outerleaf_HLevelProperty, value, true, true); }
        }
        public double Outerleaf_HSpace
        {
            get { return (double)GetValue(Outerleaf_HSpaceProperty); }
            set { SetValue(Outerleaf_HSpaceProperty, value, true, true); }
        }
        public double Outerleaf_VDiameter
        {
            get { return (double)GetValue(Outerleaf_VDiameterProperty); }
            set { SetValue(Outerleaf_VDiameterProperty, value, true, true); }
        }
        public string Outerleaf_VLevel
        {
            get { return (string)GetValue(Outerleaf_VLevelProperty); }
            set { SetValue(Outerleaf_VLevelProperty, value, true, true); }
        }
        public double Outerleaf_VSpace
        {
            get { return (double)GetValue(Outerleaf_VSpaceProperty); }
            set { SetValue(Outerleaf_VSpaceProperty, value, true, true); }
        }
        #endregion

        #region 无外保温板

        /// <summary>
        /// Insulation-board extensions and thickness. KeepWarm_OutLeft and KeepWarm_OutRight serve
        /// as the reference for the Outerleaf_*_Diff properties.
        /// </summary>
        public double KeepWarm_OutLeft
        {
            get { return (double)GetValue(KeepWarm_OutLeftProperty); }
            set { SetValue(KeepWarm_OutLeftProperty, value, true, true); }
        }
        public double KeepWarm_OutRight
        {
            get { return (double)GetValue(KeepWarm_OutRightProperty); }
            set { SetValue(KeepWarm_OutRightProperty, value, true, true); }
        }
        public double KeepWarm_OutUp
        {
            get { return (double)GetValue(KeepWarm_OutUpProperty); }
            set { SetValue(KeepWarm_OutUpProperty, value, true, true); }
        }
        public double KeepWarm_OutDown
        {
            get { return (double)GetValue(KeepWarm_OutDownProperty); }
            set { SetValue(KeepWarm_OutDownProperty, value, true, true); }
        }
        public double KeepWarm_Thickness
        {
            get { return (double)GetValue(KeepWarm_ThicknessProperty); }
            set { SetValue(KeepWarm_ThicknessProperty, value, true, true); }
        }
        #endregion

        #region 计算公式
        public double OuterleafHeight
        {
            // Adds the upper and lower outer-leaf extensions to H_Actual. OuterleafWidth does the
            // same with L and the left and right extensions.
            get { return H_Actual + Outerleaf_OutUp + Outerleaf_OutDown; }
        }
        public double OuterleafWidth
        {
            get { return L + Outerleaf_OutLeft + Outerleaf_OutRight; }
        }

        public double OuterleafToInHeight
        {
            get { return OuterleafHeight - Qikou_HeightUp; }
            // Solves OuterleafHeight − Qikou_HeightUp for H_Actual. For example, with value 2800,
            // HeightUp 20, OutUp 30 and OutDown 10, H_Actual becomes 2780. The height is then
            // 2820, and 2820 − 20 reads back as 2800.
            set { H_Actual = value + Qikou_HeightUp - Outerleaf_OutUp - Outerleaf_OutDown; }
        }

        public double Qikouab_up
        {
            // The part of the outer-leaf thickness left after the upper a and b values;
            // Qikouab_down does the same with the lower pair.
            get { return Outerleaf_Thickness - Qikou_Upa - Qikou_Upb; }
        }

        public double Qikouab_down
        {
            get { return Outerleaf_Thickness - Qikou_Downa - Qikou_Downb; }
        }

        /// <summary>
        /// 左边长宽差值
        /// </summary>
        public double Outerleaf_OutLeft_Diff
        {
            // Reports the outer-leaf left extension relative to the insulation extension. The
            // setter keeps KeepWarm_OutLeft fixed and moves Outerleaf_OutLeft.
            get { return this.Outerleaf_OutLeft - KeepWarm_OutLeft; }
            set { this.Outerleaf_OutLeft = KeepWarm_OutLeft + value; }
        }
        /// <summary>
        /// 右边长宽差值
        /// </summary>
        public double Outerleaf_OutRight_Diff
        {
            // Same rule on the right side.
            get { return this.Outerleaf_OutRight - KeepWarm_OutRight; }
            set { this.Outerleaf_OutRight = KeepWarm_OutRight + value; }
        }
        #endregion

        #endregion

        #region 套筒信息

        #region 墙底部

        #region 基础属性

        /// <summary>
        /// Null or empty assignments are ignored, so the stored type name keeps its previous value.
        /// Clearing it to an empty string goes through SetValue directly, as the sleeve methods
        /// below do.
        /// </summary>
        public string Selected_Sleeve_Type
        {
            get
            {
                return (string)GetValue(Selected_Sleeve_TypeProperty);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    SetValue(Selected_Sleeve_TypeProperty, value, true, true);
            }
        }

        /// <summary>
        /// Sleeve dimensions. LinkSet_SleeveProduct overwrites these from the selected product, and
        /// Sleeve_Height also appears in the Rebar_First3dtoSleeve and RebarDisFirst3dToSleeve
        /// formulas.
        /// </summary>
        public double Sleeve_OutSideDiameter
        {
            get { return (double)GetValue(Sleeve_OutSideDiameterProperty); }
            set { SetValue(Sleeve_OutSideDiameterProperty, value, true, true); }
        }
        public double Sleeve_Height
        {
            get { return (double)GetValue(Sleeve_HeightProperty); }
            set { SetValue(Sleeve_HeightProperty, value, true, true); }
        }
        /// <summary>
        /// 下部深度
        /// </summary>
        public double Sleeve_Depth_L2
        {
            get { return (double)GetValue(Sleeve_Depth_L2Property); }
            set { SetValue(Sleeve_Depth_L2Property, value, true, true); }
        }

        /// <summary>
        /// 下部直径
        /// </summary>
        public double Sleeve_Rebar_Diameter_Up
        {
            get { return (double)GetValue(Sleeve_Rebar_Diameter_UpProperty); }
            set { SetValue(Sleeve_Rebar_Diameter_UpProperty, value, true, true); }
        }
        /// <summary>
        /// 套筒中直径
        /// </summary>
        public double Sleeve_Rebar_Diameter_Down
        {
            get { return (double)GetValue(Sleeve_Rebar_Diameter_DownProperty); }
            set { SetValue(Sleeve_Rebar_Diameter_DownProperty, value, true, true); }
        }
        /// <summary>
        /// 底部进口区
        /// </summary>
        public double Sleeve_InputPosition_Bottom
        {
            get { return (double)GetValue(Sleeve_InputPosition_BottomProperty); }
            set { SetValue(Sleeve_InputPosition_BottomProperty, value, true, true); }
        }
        /// <summary>
        /// 顶部出口区
        /// </summary>
        public double Sleeve_InputPosition_Top
        {
            get { return (double)GetValue(Sleeve_InputPosition_TopProperty); }
            set { SetValue(Sleeve_InputPosition_TopProperty, value, true, true); }
        }

        /// <summary>
        /// The sleeve type string compared against the two grout-type literals in
        /// SleeveProductEnts_Up and ResetSleeveProduct.
        /// </summary>
        public string Sleeve_Type
        {
            get { return (string)GetValue(Sleeve_TypeProperty); }
            set { SetValue(Sleeve_TypeProperty, value, true, true); }
        }

        #endregion

        /// <summary>
        /// Each read clears and refills the same backing collection, so bound views keep one
        /// instance, and raising a change notification for this name re-runs the filter. The search
        /// text is "⌀" followed by the Sleeve_Rebar_Diameter_Up number, for example "⌀16". A
        /// product needs that text in SelProductInfo.ColumnValue2 and a name containing
        /// Sleeve_Type; a null Sleeve_Type leaves the list empty.
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts
        {
            get
            {
                sleeveProductEnts.Clear();
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + this.Sleeve_Rebar_Diameter_Up) && this.Sleeve_Type != null && p.Name.Contains(this.Sleeve_Type)))
                {
                    sleeveProductEnts.Add(item);
                }
                return sleeveProductEnts;
            }
        }

        public ObservableCollection<SleeveProductEnt> SleeveProductEnts_Up
        {
            get
            {
                sleeveProductEnts_Up.Clear();
                // Matching depends on Sleeve_Type. For "半灌浆" the diameter text must appear in
                // ProductInfo.ColumnValue3 and in the name; for "全灌浆" it must appear in
                // ProductInfo.ColumnValue2 and in the name. Any other Sleeve_Type yields an empty
                // list.
                foreach (var item in FamilyEnt.WallViewModel.SleeveProductEnts.Where(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + this.Sleeve_Rebar_Diameter_Up) && p.Name.Contains("半灌浆") && this.Sleeve_Type == "半灌浆") || (p.ProductInfo.ColumnValue2.Contains("⌀" + this.Sleeve_Rebar_Diameter_Up) && p.Name.Contains("全灌浆") && this.Sleeve_Type == "全灌浆")))
                {
                    sleeveProductEnts_Up.Add(item);
                }
                return sleeveProductEnts_Up;
            }
        }

        public SleeveProductEnt Selected_SleeveProduct { get; set; }

        public string Selected_Sleeve_Type_Up
        {
            get
            {
                return (string)GetValue(Selected_Sleeve_Type_UpProperty);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    SetValue(Selected_Sleeve_Type_UpProperty, value, true, true);
            }
        }

        public SleeveProductEnt Selected_SleeveProduct_Up { get; set; }

        #region 公共属性设置

        /// <summary>
        /// Inside one WantToModify call, refreshes both product lists and resolves each selected
        /// product by exact name against the full product list, not the filtered one. A name with
        /// no matching product is stored as an empty string. Both type names are then re-announced.
        /// </summary>
        public void InitSleeveProductEnt()
        {
            this.WantToModify(() =>
            {
                this.OnPropertyChanged("SleeveProductEnts");
                this.OnPropertyChanged("SleeveProductEnts_Up");
                this.Selected_SleeveProduct = this.FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type);
                this.Selected_SleeveProduct_Up = this.FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type_Up);
                if (this.Selected_SleeveProduct == null) this.SetValue(Selected_Sleeve_TypeProperty, this.Selected_SleeveProduct == null ? "" : this.Selected_SleeveProduct.Name, false, false);
                if (this.Selected_SleeveProduct_Up == null) this.SetValue(Selected_Sleeve_Type_UpProperty, this.Selected_SleeveProduct_Up == null ? "" : this.Selected_SleeveProduct_Up.Name, false, false);
                this.OnPropertyChanged("Selected_Sleeve_Type");
                this.OnPropertyChanged("Selected_Sleeve_Type_Up");
            });
        }

        public override void AdjustSleeve()
        {
            this.OnPropertyChanged("SleeveProductEnts");
            this.OnPropertyChanged("SleeveProductEnts_Up");

            // Resolves the lower sleeve by exact name. If the stored name finds no product, the
            // first product whose SelProductInfo.ColumnValue2 contains the diameter text replaces
            // it through the public setter; when none matches, the name is cleared. An empty name
            // takes the else branch and leaves Selected_SleeveProduct null.
            var dbsleeve = this.FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type);
            if (dbsleeve == null && !string.IsNullOrEmpty(this.Selected_Sleeve_Type))
            {
                var tempsleeve = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + this.Sleeve_Rebar_Diameter_Up));
                if (tempsleeve != null)
                {
                    this.Selected_Sleeve_Type = tempsleeve.Name;
                }
                else
                {
                    this.SetValue(Selected_Sleeve_TypeProperty, "", true, true);
                }
            }
            else
            {
                this.Selected_SleeveProduct = dbsleeve;
            }
            var upsleeve = this.FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.Name == this.Selected_Sleeve_Type_Up);
            // Attempts an upper fallback only when a previous upper product exists and WallTopType
            // is non-zero. The fallback picks the first product with the same
            // SelProductInfo.ColumnValue2 as that previous product. Otherwise the name lookup
            // result, possibly null, becomes the selection.
            if (upsleeve == null && this.Selected_SleeveProduct_Up != null && this.WallTopType != 0)
            {
                var tempsleeve = FamilyEnt.WallViewModel.SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2 == this.Selected_SleeveProduct_Up.SelProductInfo.ColumnValue2);
                if (tempsleeve != null)
                {
                    this.Selected_Sleeve_Type_Up = tempsleeve.Name;
                }
                else
                {
                    this.SetValue(Selected_Sleeve_Type_UpProperty, "", true, true);
                }
            }
            else
            {
                this.Selected_SleeveProduct_Up = upsleeve;
            }
            // Both LinkSet calls run inside one WantToModify call. The upper sleeve dimensions are
            // copied only when WallTopType is 0; for other top types the upper selection is kept
            // but not applied.
            this.WantToModify(() =>
            {
                this.LinkSet_SleeveProduct();
                if (this.WallTopType == 0) this.LinkSet_SleeveProduct_Up();
            });
            this.OnPropertyChanged("Selected_Sleeve_Type");
            this.OnPropertyChanged("Selected_Sleeve_Type_Up");
        }

        /// <summary>
        /// 按照墙底下的钢筋（3adiameter）重置套筒数据
        /// </summary>
        public void ResetSleeveProduct()
        {
            // Reading SleeveProductEnts here refills the filtered list first, so the pick honours
            // both diameter and type. It then takes the first entry whose text holds the diameter.
            // Without a match the type becomes an empty string, and LinkSet_SleeveProduct returns
            // without changing any dimension.
            this.Selected_SleeveProduct = SleeveProductEnts.FirstOrDefault(p => p.SelProductInfo.ColumnValue2.Contains("⌀" + this.Sleeve_Rebar_Diameter_Up));
            this.SetValue(Selected_Sleeve_TypeProperty, Selected_SleeveProduct == null ? "" : Selected_SleeveProduct.Name, false, false);
            this.OnPropertyChanged("Selected_Sleeve_Type");
            LinkSet_SleeveProduct();

            // Uses the same column rules as SleeveProductEnts_Up, chosen by Sleeve_Type, then
            // applies the upper product in the same sequence as the lower one. This method does
            // not check WallTopType.
            this.Selected_SleeveProduct_Up = SleeveProductEnts_Up.FirstOrDefault(p => (p.ProductInfo.ColumnValue3.Contains("⌀" + this.Sleeve_Rebar_Diameter_Up) && this.Sleeve_Type == "半灌浆") || (p.ProductInfo.ColumnValue2.Contains("⌀" + this.Sleeve_Rebar_Diameter_Up) && this.Sleeve_Type == "全灌浆"));
            this.SetValue(Selected_Sleeve_Type_UpProperty, Selected_SleeveProduct_Up == null ? "" : Selected_SleeveProduct_Up.Name, false, false);
            this.OnPropertyChanged("Selected_Sleeve_Type_Up");
            LinkSet_SleeveProduct_Up();
        }

        /// <summary>
        /// Does nothing without a selected product.
        /// </summary>
        public void LinkSet_SleeveProduct()
        {
            if (this.Selected_SleeveProduct == null) return;
            // Must run before Sleeve_Height is overwritten two lines down, because it reads the
            // old height. Moving Dis3dto3e by the height difference keeps Rebar_First3dtoSleeve
            // unchanged: an old height of 200 and a new height of 230 add 30 to Dis3dto3e. The
            // remaining lines copy the product's diameters, height, upper depth and inlet/outlet
            // positions.
            this.SetValue(Dis3dto3eProperty, this.Dis3dto3e + (this.Selected_SleeveProduct.Height - this.Sleeve_Height), false, false);
            this.SetValue(Sleeve_Rebar_Diameter_DownProperty, this.Selected_SleeveProduct.Diameter_Down, false, false);
            this.SetValue(Sleeve_OutSideDiameterProperty, this.Selected_SleeveProduct.Diameter_OutSide, false, false);
            this.SetValue(Sleeve_HeightProperty, this.Selected_SleeveProduct.Height, false, false);
            this.SetValue(Sleeve_Depth_L2Property, this.Selected_SleeveProduct.Height_Up, false, false);
            this.SetValue(Sleeve_InputPosition_BottomProperty, this.Selected_SleeveProduct.Position_In, false, false);
            this.SetValue(Sleeve_InputPosition_TopProperty, this.Selected_SleeveProduct.Position_Out, false, false);
        }
        public void LinkSet_SleeveProduct_Up()
        {
            // Sets the 3a top and bottom extensions to the same sum: the product's Height_Down
            // plus TopDis1, TopDis2 and PedestalThickness. For example, 100 + 20 + 30 + 50 = 200.
            if (this.Selected_SleeveProduct_Up == null) return;
            this.SetValue(Rebar_VerticalOut_3aTopProperty, this.Selected_SleeveProduct_Up.Height_Down + this.TopDis1 + this.TopDis2 + this.PedestalThickness, false, false);
            this.SetValue(Rebar_VerticalOut_3aBottomProperty, this.Selected_SleeveProduct_Up.Height_Down + this.TopDis1 + this.TopDis2+ this.PedestalThickness, false, false);
        }

        #endregion
        #endregion

        #endregion

        #region 原材料

        #region 墙

        /// <summary>
        /// A null assignment is stored as ElementId.InvalidElementId, so a value written through
        /// this setter never reads back as null. The six rebar material properties below follow the
        /// same rule.
        /// </summary>
        public ElementId Wall_Material
        {
            get { return (ElementId)GetValue(Wall_MaterialProperty); }
            set { SetValue(Wall_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }

        #endregion
        #region 钢筋

        public ElementId Rebar3a_Material
        {
            get { return (ElementId)GetValue(Rebar3a_MaterialProperty); }
            set { SetValue(Rebar3a_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }

        public ElementId Rebar3b_Material
        {
            get { return (ElementId)GetValue(Rebar3b_MaterialProperty); }
            set { SetValue(Rebar3b_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }

        public ElementId Rebar3c_Material
        {
            get { return (ElementId)GetValue(Rebar3c_MaterialProperty); }
            set { SetValue(Rebar3c_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }

        public ElementId Rebar3d_Material
        {
            get { return (ElementId)GetValue(Rebar3d_MaterialProperty); }
            set { SetValue(Rebar3d_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        public ElementId Rebar3e_Material
        {
            get { return (ElementId)GetValue(Rebar3e_MaterialProperty); }
            set { SetValue(Rebar3e_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }
        public ElementId Rebar3f_Material
        {
            get { return (ElementId)GetValue(Rebar3f_MaterialProperty); }
            set { SetValue(Rebar3f_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true); }
        }

        #endregion
        #endregion
    }
}
