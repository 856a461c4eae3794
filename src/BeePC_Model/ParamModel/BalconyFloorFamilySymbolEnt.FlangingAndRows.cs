/*
 * Adds derived view properties to the balcony-floor family type, along with the cascade that runs
 * when the flanging type changes. Column and row counts are stored as pairs of visibility flags. A
 * getter reads a pair back as 0, 1 or 2, and a private setter writes it. When a bar row count
 * moves between 1 and 2, the two end distances are also swapped. Several other properties are
 * differences, sums or negations of stored values, so writing one moves a single stored value and
 * leaves its partner fixed. Setting FlangingType rewrites hook settings and visibility flags, then
 * calls the ChangedXxx helpers in a fixed order, because later helpers read edge distances and
 * hook settings that earlier steps have just written.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System.Data;
using Newtonsoft.Json;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    //阳台板-族类型
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {
        #region 属性
        #region 非持久化属性
        //非持久化属性
        //牛腿左列数
        public Int32 Rebar3LeftColumns
        {
            get
            {
                // The second flag wins: if the second left flag is 1 the count is 2 whatever the
                // first says, otherwise the first flag gives 1 or 0.
                return this.Rebar3VisibleLeft2 == 1 ? 2 : this.Rebar3VisibleLeft1 == 1 ? 1 : 0;
            }
            set
            {
                // When RebarLinkChecked is 1, the same count is also applied to the Rebar1 left
                // columns inside the same WantToModify call. Any other value leaves Rebar1
                // untouched.
                this.WantToModify(() =>
                {
                    this.SetRebar3LeftColumns(value);
                    if (this.RebarLinkChecked == 1) this.SetRebar1LeftColumns(value);//阳台板-板顶筋两端向下弯折联动牛腿
                });
            }
        }

        /// <summary>
        /// Encodes a count into the two flags: 0 clears both, 1 sets the first and clears the
        /// second, 2 or more sets both. A negative value counts as nonzero, so it reads back as 1,
        /// and any count above 2 reads back as 2.
        /// </summary>
        private void SetRebar3LeftColumns(Int32 value)
        {
            if (value == 0)
            {
                this.SetValue(Rebar3VisibleLeftProperty1, 0);
                this.SetValue(Rebar3VisibleLeftProperty2, 0);
            }
            else this.SetValue(Rebar3VisibleLeftProperty1, 1);

            if (value > 1) this.SetValue(Rebar3VisibleLeftProperty2, 1);
            else this.SetValue(Rebar3VisibleLeftProperty2, 0);
        }

        //牛腿右列数
        public Int32 Rebar3RightColumns
        {
            get
            {
                return this.Rebar3VisibleRight2 == 1 ? 2 : this.Rebar3VisibleRight1 == 1 ? 1 : 0;
            }
            set
            {
                this.WantToModify(() =>
                {
                    this.SetRebar3RightColumns(value);
                    if (this.RebarLinkChecked == 1) this.SetRebar1RightColumns(value);//阳台板-板顶筋两端向下弯折联动牛腿
                });
            }
        }

        /// <summary>
        /// Same encoding as SetRebar3LeftColumns, applied to the right-side flags.
        /// </summary>
        private void SetRebar3RightColumns(Int32 value)
        {
            if (value == 0)
            {
                this.SetValue(Rebar3VisibleRightProperty1, 0);
                this.SetValue(Rebar3VisibleRightProperty2, 0);
            }
            else this.SetValue(Rebar3VisibleRightProperty1, 1);

            if (value > 1) this.SetValue(Rebar3VisibleRightProperty2, 1);
            else this.SetValue(Rebar3VisibleRightProperty2, 0);
        }

        //板顶筋-距端头距离_差值（行距）
        public Double Rebar2DistanceUp_Diff
        {
            get
            {
                // Row spacing is taken as the first distance minus the second. The setter keeps
                // Rebar2DistanceUp2 and moves Rebar2DistanceUp1, e.g. with Up2 = 50, setting 100
                // makes Up1 = 150.
                return this.Rebar2DistanceUp1 - this.Rebar2DistanceUp2;
            }
            set
            {
                this.Rebar2DistanceUp1 = this.Rebar2DistanceUp2 + value;
            }
        }

        //板底筋-距端头距离_差值
        public Double Rebar4DistanceUp_Diff
        {
            get
            {
                // Same difference rule for the bottom bars: the setter moves Rebar4DistanceUp1 and
                // keeps Rebar4DistanceUp2.
                return this.Rebar4DistanceUp1 - this.Rebar4DistanceUp2;
            }
            set
            {
                this.Rebar4DistanceUp1 = this.Rebar4DistanceUp2 + value;
            }
        }

        //板顶筋行数
        public Int32 Rebar2Rows
        {
            get
            {
                // Same two-flag decoding as the Rebar3 column counts.
                return this.Rebar2Visible2 == 1 ? 2 : this.Rebar2Visible1 == 1 ? 1 : 0;
            }
            set
            {
                // This setter has no link of its own. The top rows follow the bottom rows only
                // through the Rebar4Rows setter when RebarLinkChecked is 1.
                this.WantToModify(() =>
                {
                    this.SetRebar2Rows(value);
                });
            }
        }

        private void SetRebar2Rows(Int32 value)
        {
            // The old count must be read before the flags are written, because the getter derives
            // it from those same flags, and ChangedRebar2Edge needs both the old and the new
            // count.
            var old = this.Rebar2Rows;
            if (value == 0)
            {
                this.SetValue(Rebar2VisibleProperty1, 0);
                this.SetValue(Rebar2VisibleProperty2, 0);
            }
            else this.SetValue(Rebar2VisibleProperty1, 1);

            if (value > 1) this.SetValue(Rebar2VisibleProperty2, 1);
            else this.SetValue(Rebar2VisibleProperty2, 0);

            this.ChangedRebar2Edge(old, value);
        }

        //板底筋行数
        public Int32 Rebar4Rows
        {
            get
            {
                return this.Rebar4Visible2 == 1 ? 2 : this.Rebar4Visible1 == 1 ? 1 : 0;
            }
            set
            {
                this.WantToModify(() =>
                {
                    this.SetRebar4Rows(value);

                    // The linked top-bar update runs after the bottom-bar one and calls the
                    // private setter directly. It performs its own 1↔2 distance swap but does not
                    // open a second WantToModify call.
                    if (this.RebarLinkChecked == 1) this.SetRebar2Rows(value);
                });
            }
        }

        private void SetRebar4Rows(Int32 value)
        {
            // As in SetRebar2Rows, the old count has to be captured before the flags change.
            var old = this.Rebar4Rows;
            if (value == 0)
            {
                this.SetValue(Rebar4VisibleProperty1, 0);
                this.SetValue(Rebar4VisibleProperty2, 0);
            }
            else this.SetValue(Rebar4VisibleProperty1, 1);

            if (value > 1) this.SetValue(Rebar4VisibleProperty2, 1);
            else this.SetValue(Rebar4VisibleProperty2, 0);

            this.ChangedRebar4Edge(old, value);
        }

        //摆布形式改变后，板顶筋-距端头距离联动设置
        private void ChangedRebar2Edge(Int32 oldval, Int32 newval)
        {
            // Swaps the two end distances only when the count moves between 1 and 2 in either
            // direction. Moves to or from 0, and unchanged counts, leave them alone. E.g. Up1 =
            // 50, Up2 = 120 going from 1 to 2 rows becomes Up1 = 120, Up2 = 50, so
            // Rebar2DistanceUp_Diff flips from −70 to 70.
            if ((oldval == 1 && newval == 2) || (oldval == 2 && newval == 1))
            {
                // The first distance is held in temp because it is overwritten before it is copied
                // into the second slot.
                var temp = this.Rebar2DistanceUp1;
                this.SetValue(Rebar2DistanceUpProperty1, this.Rebar2DistanceUp2);
                this.SetValue(Rebar2DistanceUpProperty2, temp);
            }
        }

        //摆布形式改变后，板底筋-距端头距离联动设置
        private void ChangedRebar4Edge(Int32 oldval, Int32 newval)
        {
            // Same 1↔2 swap as ChangedRebar2Edge, applied to the bottom-bar distances.
            if ((oldval == 1 && newval == 2) || (oldval == 2 && newval == 1))
            {
                var temp = this.Rebar4DistanceUp1;
                this.SetValue(Rebar4DistanceUpProperty1, this.Rebar4DistanceUp2);
                this.SetValue(Rebar4DistanceUpProperty2, temp);
            }
        }

        #region 底板侧投影图左右尺寸标注方向开关值
        //悬挑板才存在这种情况
        private Boolean DimSideDirection
        {
            get
            {
                // Returns true for BalconyType 1 with at least one truss row, or for any
                // FlangingType other than 2. It is false only for FlangingType 2 outside that
                // truss case.
                if ((this.BalconyType == 1 && this.TrussRows > 0) || this.FlangingType != 2)
                    return true;
                return false;
            }
        }
        #endregion

        //阳台板-板顶筋两端向下弯折联动牛腿参数
        public Int32 RebarLinkChecked
        {
            // The value lives in a plain field rather than going through SetValue, and the setter
            // raises OnParamChanged instead of OnPropertyChanged. The Rebar3 column and Rebar4 row
            // setters compare it with 1, so any other value turns the links off.
            get { return _rebarLinkChecked; }
            set
            {
                _rebarLinkChecked = value;
                this.OnParamChanged();
            }
        }

        //东侧预制板Q2取反值
        public Double Q2_Reverse
        {
            // Sign-flipped view of Q2: reading gives −Q2, and writing 30 stores Q2 = −30.
            get { return -this.Q2; }
            set { this.Q2 = -value; }
        }

        //西侧预制板Q3取反值
        public Double Q3_Reverse
        {
            // Same sign flip as Q2_Reverse, applied to Q3.
            get { return -this.Q3; }
            set { this.Q3 = -value; }
        }

        //接缝类型
        public Int32 FittingType
        {
            // This and the following Int32 properties down to LoadAbility keep their values in
            // private fields outside SetValue. Each setter raises OnPropertyChanged with its own
            // name, even when the value does not change.
            get { return _fittingType; }
            set
            {
                _fittingType = value;
                this.OnPropertyChanged("FittingType");
            }
        }

        //U形钢筋形态
        public Int32 FittingCount
        {
            get { return _fittingCount; }
            set
            {
                _fittingCount = value;
                this.OnPropertyChanged("FittingCount");
            }
        }

        //连续拉结筋
        public Int32 RingChecked
        {
            get { return _ringChecked; }
            set
            {
                _ringChecked = value;
                this.OnPropertyChanged("RingChecked");
            }
        }

        //连续拉结筋数量
        public Int32 RingCount
        {
            get { return _ringCount; }
            set
            {
                _ringCount = value;
                this.OnPropertyChanged("RingCount");
            }
        }

        //手算配筋安全系数
        public Int32 Componentload
        {
            get { return _componentload; }
            set
            {
                _componentload = value;
                this.OnPropertyChanged("Componentload");
            }
        }

        //拉结环个数
        public Int32 RingCoefficient
        {
            get { return _ringcoefficient; }
            set
            {
                _ringcoefficient = value;
                this.OnPropertyChanged("RingCoefficient");
            }
        }

        //强度
        public Int32 LoadAbility
        {
            get { return _loadAbility; }
            set
            {
                _loadAbility = value;
                this.OnPropertyChanged("LoadAbility");
            }
        }

        //验算用
        public String CheckPass
        {
            // Read-only text rebuilt on every read by wrapping _checkPass in parentheses and
            // appending the suffix. There is no setter, so the text changes only when that field
            // does.
            get { return "(" + this._checkPass + ")验算通过"; }
        }

        #region 板底厚度
        //计算非预制阳台板厚度，板厚 - 现浇厚，两个值都是公开（可以修改）；预制板也支持手动修改板底厚度
        public Double FloorBottomThickness
        {
            get
            {
                // Derived as BalconyThickness minus PouringThickness. The setter keeps the pouring
                // thickness and moves the total, e.g. pouring 60 and setting 70 makes
                // BalconyThickness 130.
                return this.BalconyThickness - this.PouringThickness;
            }
            set
            {
                this.BalconyThickness = this.PouringThickness + value;//预制板+现浇板 = 板厚
                base.OnPropertyChanged("FloorBottomThickness");
            }
        }
        #endregion

        #region 板底现浇厚度
        public Double FloorPourThickness
        {
            get
            {
                return this.PouringThickness;
            }
            set
            {
                // The total moves by the same delta as the pouring thickness, so the bottom
                // thickness (total minus pouring) stays fixed. E.g. total 130, pouring 60, new
                // value 80: delta 20, total 150, bottom still 70.
                this.WantToModify(() =>
                {
                    // The delta must be taken here, before PouringThickness is overwritten on the
                    // next line.
                    Double temp = value - this.PouringThickness;
                    this.SetValue(PouringThicknessProperty, value);//板底现浇厚度
                    this.SetValue(BalconyThicknessProperty, this.BalconyThickness + temp);//板厚
                });
                // The change event fires after WantToModify returns and names only
                // FloorPourThickness.
                base.OnPropertyChanged("FloorPourThickness");
            }
        }
        #endregion

        #endregion

        #region 持久化属性
        //边缘组合封闭带宽度
        public Double EdgebandingWidthAll
        {
            set
            {
                // For BalconyType 2, a width below twice CB plus 10 shows a message and returns
                // before anything is written. E.g. CB = 30 rejects any value under 70.
                if (this.BalconyType == 2)
                {
                    if (value < this.CB * 2 + 10)
                    {
                        BeePCMessageBox.Show("梁宽过小，导致键槽无法正确显示!");
                        return;
                    }
                }
                this.WantToModify(() =>
                {
                    // The drip-line edge follows the width only while DripLineType is 0.
                    if (this.DripLineType == 0)
                        SetValue(DriplineEdgeProperty, value);
                    // The old width is read before the overwrite because the outer length settings
                    // for BalconyType 2 need both the old and the new width.
                    var old = this.EdgebandingWidth;
                    var newvalue = value;
                    // The same value goes to the general, left and right edge widths and to the
                    // beam width, so the follow-up settings below see all four as equal.
                    this.SetValue(EdgebandingWidthProperty, value);
                    this.SetValue(EdgebandingWidthLeftProperty, value);
                    this.SetValue(EdgebandingWidthRightProperty, value);
                    this.SetValue(BeamWidthProperty, value);
                    // The follow-up settings run only after all the widths are written, and each
                    // one receives the name of the parameter that changed.
                    this.RebarLineLengthSetting_In("EdgebandingWidth");
                    if (this.BalconyType == 2)
                    {
                        this.RebarLineLengthSetting_Out("Rebar", old, newvalue);
                        this.RebarLineLengthSetting_Out("Edgebanding", old, newvalue);
                    }
                    EdgebandingRebarSetting("EdgebandingWidth");
                    Rebar13Setting_LR("EdgebandingWidth");
                    Rebar24Setting("EdgebandingWidth");

                });
            }
            get
            {
                // The getter returns the general width property only, not the left or right width.
                return (Double)GetValue(EdgebandingWidthProperty);
            }
        }

        #region 桁架-板边至桁架外皮距离
        public Double TrussEdge_Left
        {
            get { return _trussedge_left; }
            set
            {
                // In manual truss mode (ManualTrussSettingChecked equal to 1) the value is ignored
                // completely: the field, the three thicknesses and the change event are all left
                // untouched.
                if (this.ManualTrussSettingChecked == 1) return;//处于手动模式

                // The field is what the getter returns. The three left truss projection
                // thicknesses are written to the same value but are not read back here.
                _trussedge_left = value;
                this.WantToModify(() =>
                {
                    this.SetValue(TrussProjectThicknessLeft1Property, value);
                    this.SetValue(TrussProjectThicknessLeft2Property, value);
                    this.SetValue(TrussProjectThicknessLeft3Property, value);
                });
                base.OnPropertyChanged("TrussEdge_Left");
            }
        }

        public Double TrussEdge_Right
        {
            get { return _trussedge_right; }
            set
            {
                // Mirrors TrussEdge_Left: it is skipped in manual mode and otherwise writes the
                // field and the three right thicknesses.
                if (this.ManualTrussSettingChecked == 1) return;//处于手动模式

                _trussedge_right = value;
                this.WantToModify(() =>
                {
                    this.SetValue(TrussProjectThicknessRight1Property, value);
                    this.SetValue(TrussProjectThicknessRight2Property, value);
                    this.SetValue(TrussProjectThicknessRight3Property, value);
                });
                base.OnPropertyChanged("TrussEdge_Right");
            }
        }
        #endregion

        #region 桁架-挑出板外长度
        public Double TrussOut
        {
            get
            {
                // Reads back only the first left out-length, while the setter writes the same
                // value to all six left and right out-lengths.
                return TrussOutLengthLeft1;
            }
            set
            {

                this.WantToModify(() =>
                {
                    this.SetValue(TrussOutLengthLeft1Property, value);
                    this.SetValue(TrussOutLengthLeft2Property, value);
                    this.SetValue(TrussOutLengthLeft3Property, value);
                    this.SetValue(TrussOutLengthRight1Property, value);
                    this.SetValue(TrussOutLengthRight2Property, value);
                    this.SetValue(TrussOutLengthRight3Property, value);
                });
                base.OnPropertyChanged("TrussOut");
            }
        }
        #endregion

        #region 挑沿类型
        public Int32 FlangingType
        {
            get { return (Int32)this.GetValue(FlangingTypeProperty); }
            set
            {
                // For BalconyType 1 with any truss rows, the change is dropped silently and none
                // of the cascades below run.
                if (this.BalconyType == 1 && this.TrussRows != 0) return;

                this.WantToModify(() =>
                {
                    this.SetValue(FlangingTypeProperty, value);
                    // Maps the flanging type to the top-bar hook setting: 0 → 0, 1 → 2, and 2 or
                    // any other value → 1.
                    var rebar2setting = value == 0 ? 0 : value == 1 ? 2 : 1;
                    this.SetValue(Rebar2NoHookingProperty, rebar2setting);
                    // Bottom bars get 3 for BalconyType 2. Other balcony types copy the top-bar
                    // mapping.
                    this.SetValue(Rebar4NoHookingProperty, this.BalconyType == 2 ? 3 : rebar2setting);
                    if (this.BalconyType == 2)
                    {
                        // For BalconyType 2 the second hook set copies the first set through the
                        // Rebar2NoHooking and Rebar4NoHooking properties.
                        this.SetValue(Rebar2NoHooking1Property, this.Rebar2NoHooking);
                        this.SetValue(Rebar4NoHooking1Property, this.Rebar4NoHooking);
                    }
                    else
                    {
                        // Otherwise the second top-bar set uses the swapped mapping 0 → 0, 2 → 1,
                        // others → 2, and the second bottom-bar set is fixed at 3.
                        var rebar1setting = value == 0 ? 0 : value == 2 ? 1 : 2;
                        this.SetValue(Rebar2NoHooking1Property, rebar1setting);
                        this.SetValue(Rebar4NoHooking1Property, 3);
                    }
                    // The left rebar is hidden only for type 2 and the right rebar only for type
                    // 1. Type 0 shows both.
                    this.SetValue(RebarVisible_LeftProperty, value == 2 ? 0 : 1);
                    this.SetValue(RebarVisible_RightProperty, value == 1 ? 0 : 1);
                    // Order matters here. ChangedEdgebandingDistance writes the top edge distances
                    // that ResetRebar9 (through ChangedRebar9) and ChangedRebar12 subtract.
                    // ChangedRebar24 resets lengths from the hook settings written above.
                    this.ChangedQ1();
                    this.UpdateLocked24(true);
                    this.ChangedEdgebandingDistance();
                    this.ChangedRebar13LR();
                    this.ChangedRebar13();
                    this.ChangedRebar9();
                    this.ChangedRebar24();
                    this.ChangedRebar12();
                    this.ChangedRebar10(value);
                    this.Rebar13Setting_LR("FlangingType");
                    this.Rebar24Setting("FlangingType");
                    this.EdgebandingRebarSetting_Other();
                });

            }
        }

        #region 子函数
        /// <summary>
        /// Each length is the edge width minus the protective thickness, minus three bar diameters
        /// unless the hook setting exempts that side. A setting of 1 or 3 exempts the left, and 2
        /// or 3 the right. E.g. width 200, protection 20, diameter 8, setting 0: 200 − 20 − 24 =
        /// 156 on both sides; with setting 3 both are 180.
        /// </summary>
        private void ResetRebar2()
        {
            double newvalue = this.EdgebandingWidthLeft - this.EdgebandingProtectThickness - (this.Rebar2NoHooking == 1 || this.Rebar2NoHooking == 3 ? 0 : this.Rebar2Diameter * 3);
            this.SetValue(Rebar2LineLeftLengthProperty, newvalue);

            newvalue = this.EdgebandingWidthLeft - this.EdgebandingProtectThickness - (this.Rebar2NoHooking1 == 1 || this.Rebar2NoHooking1 == 3 ? 0 : this.Rebar2Diameter1 * 3);
            this.SetValue(Rebar2LineLeftLengthProperty1, newvalue);

            newvalue = this.EdgebandingWidthRight - this.EdgebandingProtectThickness - (this.Rebar2NoHooking == 2 || this.Rebar2NoHooking == 3 ? 0 : this.Rebar2Diameter * 3);
            this.SetValue(Rebar2LineRightLengthProperty, newvalue);

            newvalue = this.EdgebandingWidthRight - this.EdgebandingProtectThickness - (this.Rebar2NoHooking1 == 2 || this.Rebar2NoHooking1 == 3 ? 0 : this.Rebar2Diameter1 * 3);
            this.SetValue(Rebar2LineRightLengthProperty1, newvalue);
        }

        /// <summary>
        /// Same rule as ResetRebar2, using the Rebar4 hook settings and diameters.
        /// </summary>
        private void ResetRebar4()
        {
            var newvalue = this.EdgebandingWidthLeft - this.EdgebandingProtectThickness - (this.Rebar4NoHooking == 1 || this.Rebar4NoHooking == 3 ? 0 : this.Rebar4Diameter * 3);
            this.SetValue(Rebar4LineLeftLengthProperty, newvalue);

            newvalue = this.EdgebandingWidthLeft - this.EdgebandingProtectThickness - (this.Rebar4NoHooking1 == 1 || this.Rebar4NoHooking1 == 3 ? 0 : this.Rebar4Diameter1 * 3);
            this.SetValue(Rebar4LineLeftLengthProperty1, newvalue);

            newvalue = this.EdgebandingWidthRight - this.EdgebandingProtectThickness - (this.Rebar4NoHooking == 2 || this.Rebar4NoHooking == 3 ? 0 : this.Rebar4Diameter * 3);
            this.SetValue(Rebar4LineRightLengthProperty, newvalue);

            newvalue = this.EdgebandingWidthRight - this.EdgebandingProtectThickness - (this.Rebar4NoHooking1 == 2 || this.Rebar4NoHooking1 == 3 ? 0 : this.Rebar4Diameter1 * 3);
            this.SetValue(Rebar4LineRightLengthProperty1, newvalue);
        }

        /// <summary>
        /// Type 0 rebuilds both sides. Type 2 and type 1 mark the left and the right side,
        /// respectively, as the side that receives the passed value. Edge-banding entries 00 and 01
        /// always receive identical angles and lengths.
        /// </summary>
        private void ResetRebar9(Int32 type = 0, Double value = -1)
        {
            //先判断桁架条件
            if (this.BalconyType == 1 && this.TrussRows > 0) return;

            RebarEdgebandingEnt eden = null;
            // The left (LU) angle is 0 only for type 2, and the right (RD) angle is 0 only for
            // type 1. Otherwise the angle is −90.
            Double newangle = type != 2 ? -90 : 0;
            eden = Edgebanding.Edgebanding.Edgebanding00;
            eden.SetValue(eden.EdgebandingAngle_LUProperty, newangle);
            eden = Edgebanding.Edgebanding.Edgebanding01;
            eden.SetValue(eden.EdgebandingAngle_LUProperty, newangle);

            newangle = type != 1 ? -90 : 0;
            eden = Edgebanding.Edgebanding.Edgebanding00;
            eden.SetValue(eden.EdgebandingAngle_RDProperty, newangle);
            eden = Edgebanding.Edgebanding.Edgebanding01;
            eden.SetValue(eden.EdgebandingAngle_RDProperty, newangle);

            if (this.BalconyType == 2)
            {
                if (type == 2 || type == 0)
                {
                    eden = Edgebanding.Edgebanding.Edgebanding00;
                    // Type 0 derives the length from the width as in ResetRebar2, dropping the
                    // three diameters when the angle just written is 0. Type 2 takes the passed
                    // value unchanged. The length is computed once and copied to entry 01.
                    var newlength = type == 0 ? this.EdgebandingWidthLeft - this.EdgebandingProtectThickness - (eden.EdgebandingAngle_LU.IsAlmostEqualTo(0) ? 0 : eden.EdgebandingDiameter * 3) : value;
                    eden.SetValue(eden.EdgebandingOutLength_LUProperty, newlength);
                    eden = Edgebanding.Edgebanding.Edgebanding01;
                    eden.SetValue(eden.EdgebandingOutLength_LUProperty, newlength);
                }
                if (type == 1 || type == 0)
                {
                    // Right side: same rule, with type 1 selecting the passed value.
                    eden = Edgebanding.Edgebanding.Edgebanding00;
                    var newlength = type == 0 ? this.EdgebandingWidthRight - this.EdgebandingProtectThickness - (eden.EdgebandingAngle_RD.IsAlmostEqualTo(0) ? 0 : eden.EdgebandingDiameter * 3) : value;
                    eden.SetValue(eden.EdgebandingOutLength_RDProperty, newlength);
                    eden = Edgebanding.Edgebanding.Edgebanding01;
                    eden.SetValue(eden.EdgebandingOutLength_RDProperty, newlength);
                }
            }
            else
            {
                // For other balcony types the type and value only affect the angles. Both lengths
                // subtract the top edge distance as well, and the angle and diameter are read from
                // entry 01, which eden still holds after the angle step.
                var newlength = this.EdgebandingWidthLeft - this.TopEdgebandingLeft - this.EdgebandingProtectThickness - (eden.EdgebandingAngle_LU.IsAlmostEqualTo(0) ? 0 : eden.EdgebandingDiameter * 3);
                eden = Edgebanding.Edgebanding.Edgebanding00;
                eden.SetValue(eden.EdgebandingOutLength_LUProperty, newlength);
                eden = Edgebanding.Edgebanding.Edgebanding01;
                eden.SetValue(eden.EdgebandingOutLength_LUProperty, newlength);

                newlength = this.EdgebandingWidthRight - this.TopEdgebandingRight - this.EdgebandingProtectThickness - (eden.EdgebandingAngle_RD.IsAlmostEqualTo(0) ? 0 : eden.EdgebandingDiameter * 3);
                eden = Edgebanding.Edgebanding.Edgebanding00;
                eden.SetValue(eden.EdgebandingOutLength_RDProperty, newlength);
                eden = Edgebanding.Edgebanding.Edgebanding01;
                eden.SetValue(eden.EdgebandingOutLength_RDProperty, newlength);
            }
        }

        private void ChangedRebar13LR()
        {
            // Skipped for BalconyType 1 with truss rows, matching the guard in the FlangingType
            // setter.
            if (this.BalconyType == 1 && this.TrussRows > 0) return;

            // For BalconyType 2, type 0 hides all eight Rebar1/Rebar3 column flags, type 1 keeps
            // only the first right column, and type 2 keeps only the first left column. Other
            // balcony types show all eight. Flanging values outside 0–2 change nothing.
            if (this.FlangingType == 0)
            {
                var temp = this.BalconyType == 2 ? 0 : 1;
                this.SetValue(Rebar1VisibleLeftProperty1, temp);
                this.SetValue(Rebar1VisibleLeftProperty2, temp);
                this.SetValue(Rebar3VisibleLeftProperty1, temp);
                this.SetValue(Rebar3VisibleLeftProperty2, temp);

                this.SetValue(Rebar1VisibleRightProperty1, temp);
                this.SetValue(Rebar1VisibleRightProperty2, temp);
                this.SetValue(Rebar3VisibleRightProperty1, temp);
                this.SetValue(Rebar3VisibleRightProperty2, temp);
            }
            else if (this.FlangingType == 1)
            {
                var left = this.BalconyType == 2 ? 0 : 1;

                this.SetValue(Rebar1VisibleLeftProperty1, left);
                this.SetValue(Rebar1VisibleLeftProperty2, left);
                this.SetValue(Rebar3VisibleLeftProperty1, left);
                this.SetValue(Rebar3VisibleLeftProperty2, left);

                this.SetValue(Rebar1VisibleRightProperty1, 1);
                this.SetValue(Rebar1VisibleRightProperty2, left);
                this.SetValue(Rebar3VisibleRightProperty1, 1);
                this.SetValue(Rebar3VisibleRightProperty2, left);
                if (this.BalconyType == 2)
                {
                    // For BalconyType 2 the first right column kept under type 1 also gets its
                    // first distance set to 30.
                    this.SetValue(Rebar1DistanceRightProperty1, 30d);
                    this.SetValue(Rebar3DistanceRightProperty1, 30d);
                }
            }
            else if (this.FlangingType == 2)
            {
                var right = this.BalconyType == 2 ? 0 : 1;

                this.SetValue(Rebar1VisibleLeftProperty1, 1);
                this.SetValue(Rebar1VisibleLeftProperty2, right);
                this.SetValue(Rebar3VisibleLeftProperty1, 1);
                this.SetValue(Rebar3VisibleLeftProperty2, right);

                this.SetValue(Rebar1VisibleRightProperty1, right);
                this.SetValue(Rebar1VisibleRightProperty2, right);
                this.SetValue(Rebar3VisibleRightProperty1, right);
                this.SetValue(Rebar3VisibleRightProperty2, right);
                if (this.BalconyType == 2)
                {
                    // For BalconyType 2 the first left column kept under type 2 also gets its
                    // first distance set to 30.
                    this.SetValue(Rebar1DistanceLeftProperty1, 30d);
                    this.SetValue(Rebar3DistanceLeftProperty1, 30d);
                }
            }
        }

        private void ChangedRebar13()
        {
            // Only BalconyType 2 is handled. All four distances are 300, except that the right
            // side gets 200 for type 1 and the left side gets 200 for type 2.
            if (this.BalconyType != 2) return;

            if (this.FlangingType == 0)
            {
                this.SetValue(Rebar1DistanceLeftProperty, 300d);
                this.SetValue(Rebar1DistanceRightProperty, 300d);
                this.SetValue(Rebar3DistanceLeftProperty, 300d);
                this.SetValue(Rebar3DistanceRightProperty, 300d);
            }
            else if (this.FlangingType == 1)
            {
                this.SetValue(Rebar1DistanceLeftProperty, 300d);
                this.SetValue(Rebar1DistanceRightProperty, 200d);
                this.SetValue(Rebar3DistanceLeftProperty, 300d);
                this.SetValue(Rebar3DistanceRightProperty, 200d);
            }
            else if (this.FlangingType == 2)
            {
                this.SetValue(Rebar1DistanceLeftProperty, 200d);
                this.SetValue(Rebar1DistanceRightProperty, 300d);
                this.SetValue(Rebar3DistanceLeftProperty, 200d);
                this.SetValue(Rebar3DistanceRightProperty, 300d);
            }
        }

        private void ChangedRebar24()
        {
            // Top-bar lengths are reset for BalconyType 2 or when there are no truss rows.
            // Bottom-bar lengths are reset only for BalconyType 1 without truss rows. The branches
            // below then overwrite some of these reset lengths.
            if (this.BalconyType == 2 || this.TrussRows == 0)
                this.ResetRebar2();
            if (this.BalconyType == 1 && this.TrussRows == 0)
                this.ResetRebar4();
            if (this.FlangingType == 0)
            {
                if (this.BalconyType == 2)
                {
                    // For BalconyType 2 the bottom lengths on both sides become 100, even for
                    // flanging type 0.
                    Double defaultvalue = 100;
                    this.SetValue(Rebar4LineLeftLengthProperty, defaultvalue);
                    this.SetValue(Rebar4LineRightLengthProperty, defaultvalue);

                    this.SetValue(Rebar4LineLeftLengthProperty1, defaultvalue);
                    this.SetValue(Rebar4LineRightLengthProperty1, defaultvalue);
                }
            }
            else if (this.FlangingType == 1)
            {
                if (this.BalconyType == 2)
                {
                    Double defaultvalue = 100;
                    this.SetValue(Rebar4LineLeftLengthProperty, defaultvalue);
                    this.SetValue(Rebar4LineLeftLengthProperty1, defaultvalue);

                    // The right top and bottom lengths become 100 plus the right width, e.g. a
                    // width of 200 gives 300.
                    defaultvalue = 100 + this.EdgebandingWidthRight;
                    this.SetValue(Rebar2LineRightLengthProperty, defaultvalue);
                    this.SetValue(Rebar2LineRightLengthProperty1, defaultvalue);

                    this.SetValue(Rebar4LineRightLengthProperty, defaultvalue);
                    this.SetValue(Rebar4LineRightLengthProperty1, defaultvalue);
                }
                else if (this.BalconyType == 1 && this.TrussRows == 0)
                {
                    // For BalconyType 1 without trusses, the right bottom length is
                    // Relation_RebarLocked12 times the bottom diameter plus the right width. The
                    // right top length is Get11LaValue of the top-bar grade and diameter plus the
                    // right width.
                    var defaultvalue = this.Relation_RebarLocked12 * this.Rebar4Diameter + this.EdgebandingWidthRight;
                    this.SetValue(Rebar4LineRightLengthProperty, defaultvalue);
                    this.SetValue(Rebar4LineRightLengthProperty1, defaultvalue);

                    defaultvalue = this.Get11LaValue(this.Rebar2Level, this.Rebar2Diameter) + this.EdgebandingWidthRight;
                    this.SetValue(Rebar2LineRightLengthProperty, defaultvalue);
                    this.SetValue(Rebar2LineRightLengthProperty1, defaultvalue);
                }
            }
            else if (this.FlangingType == 2)
            {
                if (this.BalconyType == 2)
                {
                    // Mirror of flanging type 1, with left and right swapped.
                    Double defaultvalue = 100;
                    this.SetValue(Rebar4LineRightLengthProperty, defaultvalue);
                    this.SetValue(Rebar4LineRightLengthProperty1, defaultvalue);

                    defaultvalue = 100 + this.EdgebandingWidthLeft;
                    this.SetValue(Rebar2LineLeftLengthProperty, defaultvalue);
                    this.SetValue(Rebar2LineLeftLengthProperty1, defaultvalue);

                    this.SetValue(Rebar4LineLeftLengthProperty, defaultvalue);
                    this.SetValue(Rebar4LineLeftLengthProperty1, defaultvalue);
                }
                else if (this.BalconyType == 1 && this.TrussRows == 0)
                {
                    var defaultvalue = this.Relation_RebarLocked12 * this.Rebar4Diameter + this.EdgebandingWidthLeft;
                    this.SetValue(Rebar4LineLeftLengthProperty, defaultvalue);
                    this.SetValue(Rebar4LineLeftLengthProperty1, defaultvalue);

                    defaultvalue = this.Get11LaValue(this.Rebar2Level, this.Rebar2Diameter) + this.EdgebandingWidthLeft;
                    this.SetValue(Rebar2LineLeftLengthProperty, defaultvalue);
                    this.SetValue(Rebar2LineLeftLengthProperty1, defaultvalue);
                }
            }
        }

        private void ChangedRebar9()
        {
            // Both sides are first rebuilt with type 0. Flanging type 1 or 2 then overrides one
            // side with Get11LaValue of the Rebar9 grade and diameter plus that side's width.
            this.ResetRebar9();
            var one = Edgebanding.Edgebanding.Edgebanding00;
            // other is computed from the diameter of entry 00. The lock flag becomes 1 only when
            // the overridden side's out-length matches it within tolerance.
            var other = this.Get11LaValue(this.Rebar9Level, one.EdgebandingDiameter);
            int t = 0;
            if (FlangingType == 1)
            {
                ResetRebar9(1, this.Get11LaValue(Rebar9Level, Rebar9Diameter) + EdgebandingWidthRight);
                t = Rebar9OutLength_Right.IsAlmostEqualTo(other) ? 1 : 0;
            }
            else if (this.FlangingType == 2)
            {
                ResetRebar9(2, this.Get11LaValue(Rebar9Level, Rebar9Diameter) + EdgebandingWidthLeft);
                t = Rebar9OutLength_Left.IsAlmostEqualTo(other) ? 1 : 0;
            }
            // The lock flag is always written, and it stays 0 for flanging type 0 and whenever the
            // match fails.
            this.SetValue(Rebar9Locked_LRProperty, t);
        }

        private void ChangedEdgebandingDistance()
        {
            // special is 50 for BalconyType 2 and 160 otherwise. The top distance gets special on
            // the right for type 1 and on the left for type 2, with 0 on the other side. Only
            // BalconyType 1 writes the bottom distances the same way. Other flanging values write
            // nothing.
            Double special = this.BalconyType == 2 ? 50 : 160;
            if (this.FlangingType == 0)
            {
                this.SetValue(TopEdgebandingLeftProperty, 0d);
                this.SetValue(TopEdgebandingRightProperty, 0d);
                if (this.BalconyType == 1)
                {
                    this.SetValue(BottomEdgebandingLeftProperty, 0d);
                    this.SetValue(BottomEdgebandingRightProperty, 0d);
                }
            }
            else if(this.FlangingType == 1)
            {
                this.SetValue(TopEdgebandingLeftProperty, 0d);
                this.SetValue(TopEdgebandingRightProperty, special);
                if (this.BalconyType == 1)
                {
                    this.SetValue(BottomEdgebandingLeftProperty, 0d);
                    this.SetValue(BottomEdgebandingRightProperty, special);
                }
            }
            else if (this.FlangingType == 2)
            {
                this.SetValue(TopEdgebandingLeftProperty, special);
                this.SetValue(TopEdgebandingRightProperty, 0d);
                if (this.BalconyType == 1)
                {
                    this.SetValue(BottomEdgebandingLeftProperty, special);
                    this.SetValue(BottomEdgebandingRightProperty, 0d);
                }
            }
        }

        private void ChangedQ1()
        {
            // On the side picked by the flanging type (left for 2, right for 1), top and bottom
            // both get BalconyLength. Elsewhere the top gets special and the bottom gets special,
            // or 0 for BalconyType 2. E.g. BalconyType 2, type 1, length 1500: left top 50, left
            // bottom 0, right top and bottom 1500.
            Double special = this.BalconyType == 2 ? 50 : 160;
            var lefttop = this.FlangingType == 2 ? this.BalconyLength : special;
            var leftbottom = this.FlangingType == 2 ? this.BalconyLength : this.BalconyType == 2 ? 0 : special;
            this.SetValue(Q1LeftTopProperty, lefttop);
            this.SetValue(Q1LeftBottomProperty, leftbottom);

            var righttop = this.FlangingType == 1 ? this.BalconyLength : special;
            var rightbottom = this.FlangingType == 1 ? this.BalconyLength : this.BalconyType == 2 ? 0 : special;
            this.SetValue(Q1RightTopProperty, righttop);
            this.SetValue(Q1RightBottomProperty, rightbottom);
        }

        private void ChangedRebar12()
        {
            // Only BalconyType 2 is handled. Both upper entries get width minus top edge distance
            // minus protective thickness, with no hook deduction, so ChangedEdgebandingDistance
            // must run first. E.g. width 200, distance 50, protection 20 gives 130.
            if (this.BalconyType != 2) return;

            var eden = Edgebanding.Edgebanding;
            var value = this.EdgebandingWidthLeft - this.TopEdgebandingLeft - this.EdgebandingProtectThickness;
            eden.EdgebandingUp0.SetValue(eden.EdgebandingUp0.EdgebandingOutLength_LUProperty, value);
            eden.EdgebandingUp1.SetValue(eden.EdgebandingUp1.EdgebandingOutLength_LUProperty, value);

            value = this.EdgebandingWidthRight - this.TopEdgebandingRight - this.EdgebandingProtectThickness;
            eden.EdgebandingUp0.SetValue(eden.EdgebandingUp0.EdgebandingOutLength_RDProperty, value);
            eden.EdgebandingUp1.SetValue(eden.EdgebandingUp1.EdgebandingOutLength_RDProperty, value);
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
