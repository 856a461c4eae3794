/*
 * Adds derived and linked parameters to the balcony-floor family symbol, built on properties read
 * and written through GetValue and SetValue. Read-only geometry values chain into one another:
 * HoopingHeight draws on EdgebandingHeight_Diff, which draws on EdgebandingHeightLeft_Diff, which
 * in turn uses d and weizhi or HoopingHeightLeft, so changing one base value moves the whole
 * chain. Writable derived properties turn a shown value into stored ones by adding or removing
 * edge widths, Q offsets or line lengths. Many of them write inside WantToModify, often copying
 * one value to several stored properties or edgebanding groups. Choosing a truss code entry copies
 * its name and dimensions into the truss properties, and editing a truss dimension writes back
 * into the selected entry.
 */
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.ObjectModel;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 阳台板类族类型信息实体类
    /// </summary>
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {
        /// <summary>
        /// 桁架筋上旋钢筋直径
        /// </summary>
        public double TrussRebarDiameter_Top
        {
            get { return (double)GetValue(TrussRebarDiameter_TopProperty); }
            set
            {
                // When a code entry is selected, the new top chord diameter is also stored on that
                // entry, so the entry keeps matching the symbol. With no entry selected, only this
                // property changes.
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.ShangXuanRebarDiameter = value;
                }

                SetValue(TrussRebarDiameter_TopProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架筋下旋钢筋直径
        /// </summary>
        public double TrussRebarDiameter_Bottom
        {
            get { return (double)GetValue(TrussRebarDiameter_BottomProperty); }
            set
            {
                // Same write-back as the top diameter, here into the entry's bottom chord
                // diameter.
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.XiaXuanRebarDiameter = value;
                }

                SetValue(TrussRebarDiameter_BottomProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架筋伏直径
        /// </summary>
        public double TrussFuRebarDiameter
        {
            get { return (double)GetValue(TrussFuRebarDiameterProperty); }
            set
            {
                // Copied into FuRebarDiameter of the selected entry when one exists, then stored
                // on the symbol.
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.FuRebarDiameter = value;
                }
                SetValue(TrussFuRebarDiameterProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架高
        /// </summary>
        public double TrussHeight
        {
            get { return (double)GetValue(TrussHeightProperty); }
            set
            {
                // Truss height follows the same rule: the selected entry is updated first, then
                // the symbol's own value.
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.TrussHeight = value;
                }
                SetValue(TrussHeightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架宽
        /// </summary>
        public double TrussWidth
        {
            get { return (double)GetValue(TrussWidthProperty); }
            set
            {
                // Truss width is mirrored into the selected entry in the same way.
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.TrussWidth = value;
                }
                SetValue(TrussWidthProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架筋弦间距
        /// </summary>
        public double TrussXianSpace
        {
            get { return (double)GetValue(TrussXianSpaceProperty); }
            set
            {
                // Chord spacing is mirrored into the selected entry in the same way.
                if (SelectedTrussRebarCodeEnt != null)
                {
                    SelectedTrussRebarCodeEnt.TrussXianSpace = value;
                }
                SetValue(TrussXianSpaceProperty, value, true, true);
            }
        }

        /// <summary>
        /// 是否替换桁架筋钢筋---0 or 1
        /// </summary>
        public int TrussReplaceRebarChecked
        {
            get { return (int)GetValue(TrussReplaceRebarCheckedProperty); }
            set { SetValue(TrussReplaceRebarCheckedProperty, value, true, true); }
        }

        /// <summary>
        /// 桁架筋型号选中的实体
        /// </summary>
        public TrussRebarCodeEnt SelectedTrussRebarCodeEnt
        {
            get
            {
                return this.selectedTrussRebarCodeEnt;
            }
            set
            {
                // A null assignment is ignored. The previous entry stays selected and no change is
                // raised, so this setter can never clear the selection.
                if (value != null)
                {
                    this.selectedTrussRebarCodeEnt = value;
                    // The code name and six dimensions are written with SetValue directly, not
                    // through the truss properties, so their write-back into the entry does not
                    // run. All seven writes happen inside one WantToModify call.
                    WantToModify(() =>
                    {
                        this.SetValue(Truss_ReferProperty, value.CodeName, false);
                        this.SetValue(TrussRebarDiameter_TopProperty, value.ShangXuanRebarDiameter, false);
                        this.SetValue(TrussRebarDiameter_BottomProperty, value.XiaXuanRebarDiameter, false);
                        this.SetValue(TrussFuRebarDiameterProperty, value.FuRebarDiameter, false);
                        this.SetValue(TrussXianSpaceProperty, value.TrussXianSpace, false);
                        this.SetValue(TrussHeightProperty, value.TrussHeight, false);
                        this.SetValue(TrussWidthProperty, value.TrussWidth, false);
                    });
                    // Raised by hand because the backing field is assigned directly rather than
                    // through SetValue.
                    OnPropertyChanged("SelectedTrussRebarCodeEnt");
                }
            }
        }

        /// <summary>
        /// 桁架筋型号实体
        /// </summary>
        public ObservableCollection<TrussRebarCodeEnt> TrussRebarCodeEnts { get; private set; }

        /// <summary>
        /// 阳台类型(板为1，梁为2, 梯形板为3)
        /// </summary>
        public int BalconyTypeEx
        {
            // Derived from two stored values. BalconyType 2 gives 2 whatever TrussRows is.
            // Otherwise TrussRows 0 gives 1, and any other row count, negative ones included,
            // gives 3. For example, BalconyType 1 with TrussRows 2 yields 3.
            get
            {
                if (this.BalconyType == 2)
                {
                    return 2;
                }
                else if (this.TrussRows == 0)
                {
                    return 1;
                }
                else
                {
                    return 3;
                }
            }
        }

        /// <summary>
        /// 板厚中左或板厚中右
        /// </summary>
        public double Q1_Top
        {
            // Reads the right value only when FlangingType is 2. Any other FlangingType, 1 and 0
            // included, reads the left value.
            get
            {
                if (this.FlangingType == 2)
                {
                    return this.Q1RightTop;
                }
                else
                {
                    return this.Q1LeftTop;
                }
            }
            set
            {
                // FlangingType decides which sides are written: 1 writes only the left, 2 only the
                // right, and any other value both. When BalconyType is 1, the matching bottom
                // values get the same number, so FlangingType 0 with BalconyType 1 leaves all four
                // Q1 values equal.
                WantToModify(() =>
                {
                    if (this.FlangingType != 2)
                    {
                        this.SetValue(Q1LeftTopProperty, value, false);
                    }

                    if (this.FlangingType != 1)
                    {
                        this.SetValue(Q1RightTopProperty, value, false);
                    }

                    if (this.BalconyType == 1)
                    {
                        if (this.FlangingType != 2)
                        {
                            this.SetValue(Q1LeftBottomProperty, value, false);
                        }

                        if (this.FlangingType != 1)
                        {
                            this.SetValue(Q1RightBottomProperty, value, false);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 阳台宽—无编剪
        /// </summary>
        public double BalconyWidthWidthoutEdge
        {
            get
            {
                // Example: BalconyWidth 3000 with top edge spacings 200 and 150 gives 2650. The
                // setter adds the two spacings back, so assigning 2650 restores 3000. Only
                // BalconyWidth is changed by the setter, never the spacings.
                return this.BalconyWidth - this.TopEdgebandingLeft - this.TopEdgebandingRight;
            }
            set
            {
                this.BalconyWidth = value + this.TopEdgebandingLeft + this.TopEdgebandingRight;
            }
        }

        /// <summary>
        /// 阳台封边上护筋
        /// </summary>
        public double EdgebandingProtectThickness
        {
            get
            {
                // BalconyType 1 uses the board cover thickness; every other BalconyType value uses
                // the beam cover thickness.
                if (BalconyType == 1)
                {
                    return ProtectBoardThickness;
                }
                return ProtectBeamThickness;
            }
        }

        /// <summary>
        /// 左封边外侧大径，右封边内侧大径
        /// </summary>
        public double b
        {
            get
            {
                // Half of the middle group's Edgebanding00 diameter plus half of the left group's;
                // diameters 12 and 16 give 6 + 8 = 14.
                return Edgebanding.Edgebanding.Edgebanding00.EdgebandingDiameter / 2 + Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingDiameter / 2;
            }
        }

        /// <summary>
        /// 梁高Hb2--封边间距2
        /// </summary>
        public double d
        {
            get
            {
                // For BalconyType 2 the result is EdgebandingHeight plus a; for every other type
                // it is a plus Q6. Both branches include a, so the left group's EdgebandingDiff
                // shifts d.
                if (BalconyType == 2)
                {
                    return EdgebandingHeight + a;
                }
                return a + Q6;
            }
        }

        /// <summary>
        /// 封紧左详图箍筋靠边间距2
        /// </summary>
        public double a
        {
            get
            {
                // Cover thickness plus half the hoop diameter plus the left group's
                // EdgebandingDiff. Cover 25, hoop 8 and diff 10 give 25 + 4 + 10 = 39.
                return EdgebandingProtectThickness + HoopingDiameter / 2 + Edgebanding.EdgebandingLeft.EdgebandingDiff;
            }
        }

        /// <summary>
        /// 封紧右详图箍筋靠边间距2
        /// </summary>
        public double a1
        {
            get
            {
                // Same sum as a, but with the middle group's EdgebandingDiff in place of the left
                // group's.
                return EdgebandingProtectThickness + HoopingDiameter / 2 + Edgebanding.Edgebanding.EdgebandingDiff;
            }
        }

        /// <summary>
        /// 边梁变截面A-1_S
        /// </summary>
        public double a11
        {
            get
            {
                return EdgebandingProtectThickness + HoopingDiameter / 2 + Edgebanding.EdgebandingLeft.EdgebandingDiff;
            }
        }

        /// <summary>
        /// 上部筋文字间距
        /// </summary>
        public double HoopingSpace_Up
        {
            get
            {
                // Twice the base spacing, so 100 becomes 200. It is read-only and follows
                // HoopingSpace whenever that changes.
                return HoopingSpace * 2;
            }
        }

        /// <summary>
        /// 上部筋文字左间距
        /// </summary>
        public double HoopingSpace_Up_Left
        {
            get
            {
                // Doubles the left spacing in the same way; the right variant below doubles
                // HoopingSpace_Right.
                return HoopingSpace_Left * 2;
            }
        }

        /// <summary>
        /// 上部筋文字右间距
        /// </summary>
        public double HoopingSpace_Up_Right
        {
            get
            {
                return HoopingSpace_Right * 2;
            }
        }

        /// <summary>
        /// 上封边与下封边高度净差
        /// </summary>
        public double EdgebandingHeight_Diff
        {
            get
            {
                // Starts from the left net difference, then removes b and half of each
                // Edgebanding10 diameter from the middle and left groups. The result shrinks as
                // any of those four bar diameters grows.
                return EdgebandingHeightLeft_Diff - b - Edgebanding.Edgebanding.Edgebanding10.EdgebandingDiameter / 2 - Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingDiameter / 2;
            }
        }

        /// <summary>
        /// 左右上封边与下封边高度净差
        /// </summary>
        public double EdgebandingHeightLeft_Diff
        {
            get
            {
                double hbUp = Edgebanding.EdgebandingLeft.BeamHeight;
                // For BalconyType 1 the value is the left group's beam height plus
                // EdgebandingHeight, minus d and weizhi. Since d is then a + Q6, Q6 enters here.
                // Other types instead subtract the left group's EdgebandingDiff and
                // EdgebandingDiff_Down from HoopingHeightLeft.
                if (BalconyType == 1)
                {
                    return hbUp + EdgebandingHeight - d - weizhi;
                }
                return HoopingHeightLeft - Edgebanding.EdgebandingLeft.EdgebandingDiff - Edgebanding.EdgebandingLeft.EdgebandingDiff_Down;
            }
        }

        public double EdgebandingHeightRight_Diff
        {
            get
            {
                double hbUp = Edgebanding.EdgebandingRight.BeamHeight;
                // Right-side counterpart: the same two branches with the right group's beam
                // height, HoopingHeightRight and the right group's offsets.
                if (BalconyType == 1)
                {
                    return hbUp + EdgebandingHeight - d - weizhi;
                }
                return HoopingHeightRight - Edgebanding.EdgebandingRight.EdgebandingDiff - Edgebanding.EdgebandingRight.EdgebandingDiff_Down;
            }
        }

        /// <summary>
        /// 封上箍筋长度
        /// </summary>
        public double HoopingHeight
        {
            get
            {
                // Adds the middle group's EdgebandingDiff and EdgebandingDiff_Down onto the net
                // difference. That difference itself depends on EdgebandingHeightLeft_Diff, b and
                // the Edgebanding10 diameters.
                return EdgebandingHeight_Diff + Edgebanding.Edgebanding.EdgebandingDiff + Edgebanding.Edgebanding.EdgebandingDiff_Down;
            }
        }

        public double HoopingHeightLeft
        {
            get
            {
                // For BalconyType 2 the hoop spans the real beam height less cover on both faces
                // and one hoop diameter, for example 400 − 2 × 25 − 8 = 342. Other types also add
                // EdgebandingHeight and subtract Q5.
                if (BalconyType == 2)
                {
                    return BeamHeight_Real - EdgebandingProtectThickness * 2 - HoopingDiameter;
                }
                return BeamHeight_Real + EdgebandingHeight - Q5 - EdgebandingProtectThickness * 2 - HoopingDiameter;
            }
        }

        public double HoopingHeightRight
        {
            get
            {
                if (BalconyType == 2)
                {
                    return BeamHeight_Real - EdgebandingProtectThickness * 2 - HoopingDiameter;
                }
                return BeamHeight_Real + EdgebandingHeight - Q5 - EdgebandingProtectThickness * 2 - HoopingDiameter;
            }
        }

        public double EdgebandingSpace_12_RealLeft_LS
        {
            get
            {
                // For types other than 1, HoopingHeightUp_Left subtracts HoopingHeightLeft, so the
                // two cancel. The result then reduces to left beam height + EdgebandingHeight − 2
                // × cover − hoop diameter − Q5 − left EdgebandingDiff − left EdgebandingDiff_Up.
                // For BalconyType 1, the fixed 10 is added instead.
                return HoopingHeightLeft - Edgebanding.EdgebandingLeft.EdgebandingDiff - Edgebanding.EdgebandingLeft.EdgebandingDiff_Up + HoopingHeightUp_Left;
            }
        }

        public double EdgebandingSpace_12_Real_LS
        {
            get
            {
                // Turns the centre-line span into a net gap by removing half of four bar
                // diameters: EdgebandingUp0 and Edgebanding10 of both the left and the middle
                // groups.
                return EdgebandingSpace_12_RealLeft_LS - Edgebanding.EdgebandingLeft.EdgebandingUp0.EdgebandingDiameter / 2 - Edgebanding.Edgebanding.EdgebandingUp0.EdgebandingDiameter / 2 - Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingDiameter / 2 - Edgebanding.Edgebanding.Edgebanding10.EdgebandingDiameter / 2;
            }
        }

        public double EdgebandingSpace_12_RealRight_LS
        {
            get
            {
                // Right-side counterpart of the left span, using HoopingHeightRight, the right
                // group's offsets and HoopingHeightUp_Right.
                return HoopingHeightRight - Edgebanding.EdgebandingRight.EdgebandingDiff - Edgebanding.EdgebandingRight.EdgebandingDiff_Up + HoopingHeightUp_Right;
            }
        }

        /// <summary>
        /// 外边梁到内边梁高差上定位
        /// </summary>
        public double weizhi
        {
            get
            {
                // Cover thickness plus half the hoop diameter plus the left group's
                // EdgebandingDiff. It is subtracted in the BalconyType 1 branch of both
                // height-difference properties.
                return EdgebandingProtectThickness + HoopingDiameter / 2 + Edgebanding.EdgebandingLeft.EdgebandingDiff;
            }
        }

        /// <summary>
        /// 封边上箍靠边间距1114-1-1
        /// </summary>
        public double HoopingLocationUp_LeftRight
        {
            get
            {
                // Cover thickness plus Q5 plus half the hoop diameter; HoopingLocationUp builds on
                // this value.
                return EdgebandingProtectThickness + Q5 + HoopingDiameter / 2;
            }
        }

        /// <summary>
        /// 封边上箍靠边间距1114-1-3
        /// </summary>
        public double HoopingLocationUp
        {
            get
            {
                // Adds the left group's upper offset and half of both EdgebandingUp0 diameters,
                // then removes the middle group's upper offset, so equal left and middle upper
                // offsets cancel.
                return HoopingLocationUp_LeftRight + Edgebanding.EdgebandingLeft.EdgebandingDiff_Up + Edgebanding.EdgebandingLeft.EdgebandingUp0.EdgebandingDiameter / 2 + Edgebanding.Edgebanding.EdgebandingUp0.EdgebandingDiameter / 2 - Edgebanding.Edgebanding.EdgebandingDiff_Up;
            }
        }

        /// <summary>
        /// 封边上箍靠边间距1114-1-4
        /// </summary>
        public double HoopingHeightUp
        {
            get
            {
                // BalconyType 1 gets the fixed value 10 and skips the formula; the left and right
                // variants use the same shortcut.
                if (BalconyType == 1)
                {
                    return 10;
                }
                // Otherwise the net span, less the net height difference, less the gap between the
                // middle group's EdgebandingDiff and EdgebandingDiff_Up.
                return EdgebandingSpace_12_Real_LS - EdgebandingHeight_Diff - (Edgebanding.Edgebanding.EdgebandingDiff - Edgebanding.Edgebanding.EdgebandingDiff_Up);
            }
        }

        /// <summary>
        /// 左封边上箍靠边间距1114-2-4
        /// </summary>
        public double HoopingHeightUp_Left
        {
            get
            {
                if (BalconyType == 1)
                {
                    return 10;
                }
                // Subtracting HoopingHeightLeft leaves the part of the available height that the
                // left hoop does not take; EdgebandingSpace_12_RealLeft_LS adds the hoop height
                // back.
                return Edgebanding.EdgebandingLeft.BeamHeight + EdgebandingHeight - EdgebandingProtectThickness * 2 - HoopingDiameter - Q5 - HoopingHeightLeft;
            }
        }

        /// <summary>
        /// 右封边上箍靠边间距1114-3-4
        /// </summary>
        public double HoopingHeightUp_Right
        {
            get
            {
                if (BalconyType == 1)
                {
                    return 10;
                }
                // Right-side counterpart using the right group's beam height and
                // HoopingHeightRight.
                return Edgebanding.EdgebandingRight.BeamHeight + EdgebandingHeight - EdgebandingProtectThickness * 2 - HoopingDiameter - Q5 - HoopingHeightRight;
            }
        }

        /// <summary>
        /// 上左封边间距
        /// </summary>
        public double EdgebandingDistance_Left
        {
            get { return this.TopEdgebandingLeft; }
            set
            {
                WantToModify(() =>
                {
                    // BalconyType 2 moves only the top spacing. Other types keep top and bottom
                    // spacing equal by writing both. The getter reports the top value either way.
                    if (this.BalconyType == 2)
                    {
                        this.SetValue(TopEdgebandingLeftProperty, value, false);
                    }
                    else
                    {
                        this.SetValue(TopEdgebandingLeftProperty, value, false);
                        this.SetValue(BottomEdgebandingLeftProperty, value, false);
                    }

                    // EdgebandingRebarSetting runs after the spacing values are written, inside
                    // the same WantToModify call.
                    this.EdgebandingRebarSetting("EdgebandingDistance");
                });
            }
        }

        /// <summary>
        /// 上右封边间距
        /// </summary>
        public double EdgebandingDistance_Right
        {
            get { return this.TopEdgebandingRight; }
            set
            {
                WantToModify(() =>
                {
                    // Same rule as the left side: the bottom spacing follows the top one unless
                    // BalconyType is 2.
                    if (this.BalconyType == 2)
                    {
                        this.SetValue(TopEdgebandingRightProperty, value, false);
                    }
                    else
                    {
                        this.SetValue(TopEdgebandingRightProperty, value, false);
                        this.SetValue(BottomEdgebandingRightProperty, value, false);
                    }

                    this.EdgebandingRebarSetting("EdgebandingDistance");
                });
            }
        }

        /// <summary>
        /// 封边钢筋下上间的高度
        /// </summary>
        /// <param name="edgebandingGroup"></param>
        /// <returns></returns>
        public double GetEdgebanding1011Height(RebarEdgebandingGroup edgebandingGroup)
        {
            // A group with a non-empty GroupName gets cover + its own EdgebandingDiff_Down + half
            // the hoop diameter. A group with an empty GroupName also gets half of the left
            // group's and half of its own Edgebanding10 diameter. A null group throws when
            // GroupName is read. A null GroupName compares unequal to the empty string and takes
            // the first branch.
            if (edgebandingGroup.GroupName != "")
            {
                return EdgebandingProtectThickness + edgebandingGroup.EdgebandingDiff_Down + HoopingDiameter / 2;
            }
            else
            {
                return EdgebandingProtectThickness + edgebandingGroup.EdgebandingDiff_Down + HoopingDiameter / 2 + Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingDiameter / 2 + edgebandingGroup.Edgebanding10.EdgebandingDiameter / 2;
            }
        }

        /// <summary>
        /// 桁架筋定位标高
        /// </summary>
        public double TrussLocationZ
        {
            get
            {
                // Example: thickness 130, Q2 20, cover 15, Rebar4Diameter 8, bottom chord 8, truss
                // height 70, top chord 10. With TrussUpMove other than 1: 130 + 20 − 15 − 8 + 8 −
                // 70 + 5 = 70. With TrussUpMove 1 the bottom chord is subtracted, giving 54.
                return BalconyThickness + Q2 - ProtectBoardThickness - Rebar4Diameter + (TrussUpMove == 1 ? -TrussRebarDiameter_Bottom : TrussRebarDiameter_Bottom) - TrussHeight + TrussRebarDiameter_Top / 2;
            }
        }

        /// <summary>
        /// 1号左端外侧至封边左外侧
        /// </summary>
        public double Rebar1Distance_Left
        {
            // FlangingType 2 measures from the top edge spacing; any other value measures from
            // EdgebandingWidthLeft. For example, Rebar1DistanceLeft 250 with EdgebandingWidthLeft
            // 200 shows 50. The setter adds the same width back, so values round-trip while
            // FlangingType stays the same.
            get { return this.FlangingType == 2 ? this.Rebar1DistanceLeft - this.TopEdgebandingLeft : this.Rebar1DistanceLeft - this.EdgebandingWidthLeft; }
            set
            {
                if (this.FlangingType == 2)
                {
                    this.Rebar1DistanceLeft = value + this.TopEdgebandingLeft;
                }
                else
                {
                    this.Rebar1DistanceLeft = value + this.EdgebandingWidthLeft;
                }
            }
        }

        /// <summary>
        /// 1号右端外侧至封边右外侧
        /// </summary>
        public double Rebar1Distance_Right
        {
            // On the right side the top edge spacing is used when FlangingType is 1, mirroring the
            // left side's test for 2.
            get { return this.FlangingType == 1 ? this.Rebar1DistanceRight - this.TopEdgebandingRight : this.Rebar1DistanceRight - this.EdgebandingWidthRight; }
            set
            {
                if (this.FlangingType == 1)
                {
                    this.Rebar1DistanceRight = value + this.TopEdgebandingRight;
                }
                else
                {
                    this.Rebar1DistanceRight = value + this.EdgebandingWidthRight;
                }
            }
        }

        /// <summary>
        /// 3号左端外侧至封边左外侧
        /// </summary>
        public double Rebar3Distance_Left
        {
            // Same conversion as Rebar1Distance_Left, applied to Rebar3DistanceLeft.
            get { return this.FlangingType == 2 ? this.Rebar3DistanceLeft - this.TopEdgebandingLeft : this.Rebar3DistanceLeft - this.EdgebandingWidthLeft; }
            set
            {
                if (this.FlangingType == 2)
                {
                    this.Rebar3DistanceLeft = value + this.TopEdgebandingLeft;
                }
                else
                {
                    this.Rebar3DistanceLeft = value + this.EdgebandingWidthLeft;
                }
            }
        }

        /// <summary>
        /// 3号右端外侧至封边右外侧
        /// </summary>
        public double Rebar3Distance_Right
        {
            // Same conversion as Rebar1Distance_Right, applied to Rebar3DistanceRight.
            get { return this.FlangingType == 1 ? this.Rebar3DistanceRight - this.TopEdgebandingRight : this.Rebar3DistanceRight - this.EdgebandingWidthRight; }
            set
            {
                if (this.FlangingType == 1)
                {
                    this.Rebar3DistanceRight = value + this.TopEdgebandingRight;
                }
                else
                {
                    this.Rebar3DistanceRight = value + this.EdgebandingWidthRight;
                }
            }
        }

        /// <summary>
        /// 封边间距—阳台梁
        /// </summary>
        public double HoopingDistance_Left_Beam
        {
            // For FlangingType 2 the stored edge distance is shown unchanged. Otherwise
            // EdgebandingWidthLeft is removed, and the setter adds it back.
            get { return this.FlangingType == 2 ? this.HoopingEdgeLeft : this.HoopingEdgeLeft - this.EdgebandingWidthLeft; }
            set
            {
                if (this.FlangingType == 2)
                {
                    this.HoopingEdgeLeft = value;
                }
                else
                {
                    this.HoopingEdgeLeft = value + this.EdgebandingWidthLeft;
                }
            }
        }

        /// <summary>
        /// 封边件距—阳台梁
        /// </summary>
        public double HoopingDistance_Right_Beam
        {
            // The right side passes the value through unchanged when FlangingType is 1.
            get { return this.FlangingType == 1 ? this.HoopingEdgeRight : this.HoopingEdgeRight - this.EdgebandingWidthRight; }
            set
            {
                if (this.FlangingType == 1)
                {
                    this.HoopingEdgeRight = value;
                }
                else
                {
                    this.HoopingEdgeRight = value + this.EdgebandingWidthRight;
                }
            }
        }

        /// <summary>
        /// 阳台梁高(梁高Hb2+板厚-阳台板底高H11)
        /// </summary>
        public double EdgebandingHeight_Q2
        {
            // Example: EdgebandingHeight 450 with Q2 20 shows 430. Assigning 430 goes through the
            // EdgebandingHeight setter and stores 450.
            get { return EdgebandingHeight - Q2; }
            set { EdgebandingHeight = value + Q2; }
        }

        /// <summary>
        /// 梁高
        /// </summary>
        public double BeamHeight
        {
            // Reported from the left group only; the setter keeps all three groups equal.
            get => Edgebanding.EdgebandingLeft.BeamHeight;
            set
            {
                WantToModify(() =>
                {
                    // The left, middle and right groups get the same height, so reading any of
                    // them afterwards gives this value.
                    this.Edgebanding.EdgebandingLeft.SetValue(this.Edgebanding.EdgebandingLeft.BeamHeightProperty, value, false);
                    this.Edgebanding.Edgebanding.SetValue(this.Edgebanding.Edgebanding.BeamHeightProperty, value, false);
                    this.Edgebanding.EdgebandingRight.SetValue(this.Edgebanding.EdgebandingRight.BeamHeightProperty, value, false);
                    //键槽参数重置
                    this.KeySlotSetting("BeamHeight");
                });
            }
        }

        /// <summary>
        /// 实际梁高
        /// </summary>
        public double BeamHeight_Real
        {
            // For BalconyType 2 the offset Q2 − Q3 is applied, so BeamHeight 400, Q2 20 and Q3 50
            // give 370. The setter removes the same offset and assigns through BeamHeight, so all
            // three groups and KeySlotSetting are updated. Other types pass the value through.
            get { return this.BeamHeight + (this.BalconyType == 2 ? this.Q2 - this.Q3 : 0); }
            set { this.BeamHeight = value - (this.BalconyType == 2 ? this.Q2 - this.Q3 : 0); }
        }

        /// <summary>
        /// 实际封边高度
        /// </summary>
        public double EdgebandingHeight_Real
        {
            // Uses the opposite offset, Q3 − Q2. For BalconyType 2, raising Q3 lowers
            // BeamHeight_Real and raises this value by the same amount.
            get { return this.EdgebandingHeight + (this.BalconyType == 2 ? this.Q3 - this.Q2 : 0); }
            set { this.EdgebandingHeight = value - (this.BalconyType == 2 ? this.Q3 - this.Q2 : 0); }
        }

        /// <summary>
        /// 封边上箍上下侧边距
        /// </summary>
        public double HoopingEdgeUp
        {
            // Reported from the left value; the setter writes left and right together so they stay
            // equal.
            get => HoopingEdgeUpLeft;
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(HoopingEdgeUpLeftProperty, value, false);
                    this.SetValue(HoopingEdgeUpRightProperty, value, false);
                });
            }
        }

        /// <summary>
        /// 封边上箍下下侧边距
        /// </summary>
        public double HoopingEdgeDown
        {
            // Same pairing as HoopingEdgeUp, applied to the lower left and right edge distances.
            get => HoopingEdgeDownLeft;
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(HoopingEdgeDownLeftProperty, value, false);
                    this.SetValue(HoopingEdgeDownRightProperty, value, false);
                });
            }
        }

        /// <summary>
        ///  3号筋长度里侧线段长
        /// </summary>
        public double Rebar3InLength
        {
            get
            {
                return Rebar3LineLength;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar3InLength(value);
                });
            }
        }

        private void SetRebar3InLength(double value)
        {
            double offsetLength = value - this.Rebar3InLength;
            double newLineLength = value;
            this.SetValue(Rebar3LineLengthProperty, newLineLength, false);
            // Only the combined Rebar3Length is shifted; the left and right totals are not changed
            // here.
            this.SetValue(Rebar3LengthProperty, Rebar3Length + offsetLength, false);
        }

        /// <summary>
        /// 3号筋长度外侧出头长
        /// </summary>
        public double Rebar3OutLength
        {
            get
            {
                //总长-红色线段长度-红色线到BeamLength的间隙长度
                return Rebar3Length - Rebar3LineLength - (BalconyLength - EdgebandingWidth);
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar3OutLength(value);
                });
            }
        }

        private void SetRebar3OutLength(double value)
        {
            this.SetValue(Rebar3LengthProperty, value + Rebar3LineLength + BalconyLength - EdgebandingWidth, false);
            // The left and right totals, each built from its own line length, are updated only
            // when BalconyTypeEx is not 3, that is for BalconyType 2 or zero truss rows.
            if (BalconyTypeEx != 3)
            {
                this.SetValue(Rebar3Length_LeftProperty, value + Rebar3LineLength_Left + BalconyLength - EdgebandingWidth, false);
                this.SetValue(Rebar3Length_RightProperty, value + Rebar3LineLength_Right + BalconyLength - EdgebandingWidth, false);
            }
        }

        /// <summary>
        ///  1号筋长度外侧出头长
        /// </summary>
        public double Rebar1OutLength
        {
            get
            {
                //总长-红色线段长度-红色线到BeamLength的间隙长度
                return Rebar1Length - Rebar1LineLength - (BalconyLength - EdgebandingWidth);
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar1OutLength(value);
                });
            }
        }

        private void SetRebar1OutLength(double value)
        {
            this.SetValue(Rebar1LengthProperty, value + Rebar1LineLength + BalconyLength - EdgebandingWidth, false);

            // This test is true exactly when BalconyTypeEx is not 3, matching the test in
            // SetRebar3OutLength.
            if (this.BalconyType == 2 || this.TrussRows == 0)
            {
                this.SetValue(Rebar1Length_LeftProperty, value + Rebar1LineLength_Left + BalconyLength - EdgebandingWidth, false);
                this.SetValue(Rebar1Length_RightProperty, value + Rebar1LineLength_Right + BalconyLength - EdgebandingWidth, false);
            }
        }

        /// <summary>
        /// 1号筋长度外侧出头左长
        /// </summary>
        public double Rebar1OutLength1
        {
            get
            {
                // An up-angle within 0.00328 of zero counts as flat. A non-flat bar adds 3 ×
                // Rebar1Diameter to the shown length, so a diameter of 10 adds 30.
                if (CommonExpand.IsAlmostEqualTo(Rebar1AngleUp_Left, 0, 0.00328))
                {
                    //总长-红色线段长度-红色线到BeamLength的间隙长度
                    return Rebar1Length_Left - Rebar1LineLength_Left - (BalconyLength - EdgebandingWidth);
                }
                else
                {
                    //总长-红色线段长度-红色线到BeamLength的间隙长度
                    return Rebar1Length_Left - Rebar1LineLength_Left - (BalconyLength - EdgebandingWidth) + 3 * Rebar1Diameter;
                }
            }
            set
            {
                double newValue = value;
                // The setter removes the same 3 × Rebar1Diameter before storing. A shown 130 with
                // a non-flat angle and diameter 10 stores an out length of 100.
                if (!CommonExpand.IsAlmostEqualTo(Rebar1AngleUp_Left, 0, 0.00328))
                {
                    newValue = newValue - 3 * Rebar1Diameter;
                }

                this.SetRebar1OutLength1(newValue);
            }
        }

        private void SetRebar1OutLength1(double value)
        {
            // The left and right totals take the same out length, but each adds its own line
            // length; the getter reads only the left side.
            this.SetValue(Rebar1Length_LeftProperty, value + Rebar1LineLength_Left + BalconyLength - EdgebandingWidth, false);
            this.SetValue(Rebar1Length_RightProperty, value + Rebar1LineLength_Right + BalconyLength - EdgebandingWidth, false);
        }

        /// <summary>
        /// 1号筋长度贯通长
        /// </summary>
        public double Rebar1Length_Other
        {
            get
            {
                //总长-红色线段长度
                return Rebar1Length - Rebar1LineLength;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar1Length_Other(value);
                });
            }
        }

        private void SetRebar1Length_Other(double value)
        {
            // Inverse of Rebar1Length − Rebar1LineLength; only Rebar1Length changes.
            this.SetValue(Rebar1LengthProperty, value + Rebar1LineLength, false);
        }

        /// <summary>
        /// 2号筋左下长
        /// </summary>
        public double Rebar2LeftLength_All
        {
            get
            {
                // Example: Rebar2LineLeftLength 350 with EdgebandingWidthLeft 200 shows 150, and
                // assigning 150 stores 350.
                return Rebar2LineLeftLength - EdgebandingWidthLeft;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar2LeftLength_All(value);
                });
            }
        }

        private void SetRebar2LeftLength_All(double value)
        {
            // The main property and its ...1 counterpart get the same widened value, so they are
            // equal after this setter runs.
            double newValue = value + EdgebandingWidthLeft;
            this.SetValue(Rebar2LineLeftLengthProperty, newValue, false);
            this.SetValue(Rebar2LineLeftLengthProperty1, newValue, false);
        }

        /// <summary>
        /// 2号筋右下长
        /// </summary>
        public double Rebar2RightLength_All
        {
            get
            {
                // Right counterpart: EdgebandingWidthRight is removed here and added back by the
                // setter.
                return Rebar2LineRightLength - EdgebandingWidthRight;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar2RightLength_All(value);
                });
            }
        }

        private void SetRebar2RightLength_All(double value)
        {
            // Same pairing as the left side, widened by EdgebandingWidthRight.
            double newValue = value + EdgebandingWidthRight;
            this.SetValue(Rebar2LineRightLengthProperty, newValue, false);
            this.SetValue(Rebar2LineRightLengthProperty1, newValue, false);
        }

        /// <summary>
        /// 4号筋左下长
        /// </summary>
        public double Rebar4LeftLength_All
        {
            get
            {
                // This takes off the left edge width, as the setter does, so values round-trip.
                return Rebar4LineLeftLength - EdgebandingWidthLeft;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar4LeftLength_All(value);
                });
            }
        }

        private void SetRebar4LeftLength_All(double value)
        {
            // Both Rebar4 left line-length properties get the same widened value.
            double newValue = value + EdgebandingWidthLeft;
            this.SetValue(Rebar4LineLeftLengthProperty, newValue, false);
            this.SetValue(Rebar4LineLeftLengthProperty1, newValue, false);
        }

        /// <summary>
        /// 4号筋右下长
        /// </summary>
        public double Rebar4RightLength_All
        {
            get
            {
                return Rebar4LineRightLength - EdgebandingWidthRight;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar4RightLength_All(value);
                });
            }
        }

        private void SetRebar4RightLength_All(double value)
        {
            // Both Rebar4 right line-length properties get the value widened by
            // EdgebandingWidthRight.
            double newValue = value + EdgebandingWidthRight;
            this.SetValue(Rebar4LineRightLengthProperty, newValue, false);
            this.SetValue(Rebar4LineRightLengthProperty1, newValue, false);
        }

        /// <summary>
        /// 4号筋左下长--Q6
        /// </summary>
        public double Rebar4LeftLength_AllQ6
        {
            get
            {
                // Unlike Rebar4LeftLength_All, this variant neither removes nor adds
                // EdgebandingWidthLeft, so it shows and stores the raw line length.
                return Rebar4LineLeftLength;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar4LeftLength_AllQ6(value);
                });
            }
        }

        private void SetRebar4LeftLength_AllQ6(double value)
        {
            double newValue = value;
            // The same raw value goes to both left line-length properties.
            this.SetValue(Rebar4LineLeftLengthProperty, newValue, false);
            this.SetValue(Rebar4LineLeftLengthProperty1, newValue, false);
        }

        /// <summary>
        /// 4号筋右下长--Q6
        /// </summary>
        public double Rebar4RightLength_AllQ6
        {
            get
            {
                return Rebar4LineRightLength;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar4RightLength_AllQ6(value);
                });
            }
        }

        private void SetRebar4RightLength_AllQ6(double value)
        {
            double newValue = value;
            // The same raw value goes to both right line-length properties.
            this.SetValue(Rebar4LineRightLengthProperty, newValue, false);
            this.SetValue(Rebar4LineRightLengthProperty1, newValue, false);
        }

        /// <summary>
        /// 5号筋长边
        /// </summary>
        public double Rebar5OutLength
        {
            get
            {
                // Read from the left group's Edgebanding00 only.
                return Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingOutLength_LU;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar5OutLength(value);
                });
            }
        }

        private void SetRebar5OutLength(double value)
        {
            // The value is copied to Edgebanding00 and Edgebanding01 of the left and right groups.
            // The middle group is not touched here; the Rebar9 properties set its out lengths.
            this.Edgebanding.EdgebandingLeft.Edgebanding00.SetValue(this.Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingOutLength_LUProperty, value, false);
            this.Edgebanding.EdgebandingLeft.Edgebanding01.SetValue(this.Edgebanding.EdgebandingLeft.Edgebanding01.EdgebandingOutLength_LUProperty, value, false);
            this.Edgebanding.EdgebandingRight.Edgebanding00.SetValue(this.Edgebanding.EdgebandingRight.Edgebanding00.EdgebandingOutLength_LUProperty, value, false);
            this.Edgebanding.EdgebandingRight.Edgebanding01.SetValue(this.Edgebanding.EdgebandingRight.Edgebanding01.EdgebandingOutLength_LUProperty, value, false);
        }

        /// <summary>
        /// 6号筋长边
        /// </summary>
        public double Rebar6OutLength
        {
            get
            {
                // Read from the left group's Edgebanding10 only.
                return Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingOutLength_LU;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar6OutLength(value);
                });
            }
        }

        private void SetRebar6OutLength(double value)
        {
            // Same spread as for the number 5 bars, but to Edgebanding10 and Edgebanding11 of the
            // left and right groups.
            this.Edgebanding.EdgebandingLeft.Edgebanding10.SetValue(this.Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingOutLength_LUProperty, value, false);
            this.Edgebanding.EdgebandingLeft.Edgebanding11.SetValue(this.Edgebanding.EdgebandingLeft.Edgebanding11.EdgebandingOutLength_LUProperty, value, false);
            this.Edgebanding.EdgebandingRight.Edgebanding10.SetValue(this.Edgebanding.EdgebandingRight.Edgebanding10.EdgebandingOutLength_LUProperty, value, false);
            this.Edgebanding.EdgebandingRight.Edgebanding11.SetValue(this.Edgebanding.EdgebandingRight.Edgebanding11.EdgebandingOutLength_LUProperty, value, false);
        }

        /// <summary>
        /// 9号筋左长边
        /// </summary>
        public double Rebar9OutLength_Left
        {
            get
            {
                // Taken from the middle group's Edgebanding00 EdgebandingOutLength_LU, less
                // EdgebandingWidthLeft.
                return Edgebanding.Edgebanding.Edgebanding00.EdgebandingOutLength_LU - EdgebandingWidthLeft;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar9OutLength_Left(value);
                });
            }
        }

        private void SetRebar9OutLength_Left(double value)
        {
            // Adds EdgebandingWidthLeft back and writes to Edgebanding00 and Edgebanding01 of the
            // middle group only.
            double newValue = value + EdgebandingWidthLeft;
            this.Edgebanding.Edgebanding.Edgebanding00.SetValue(this.Edgebanding.Edgebanding.Edgebanding00.EdgebandingOutLength_LUProperty, newValue, false);
            this.Edgebanding.Edgebanding.Edgebanding01.SetValue(this.Edgebanding.Edgebanding.Edgebanding01.EdgebandingOutLength_LUProperty, newValue, false);
        }

        /// <summary>
        /// 9号筋右长边
        /// </summary>
        public double Rebar9OutLength_Right
        {
            get
            {
                // The right side uses EdgebandingOutLength_RD of the same middle-group bar, less
                // EdgebandingWidthRight.
                return Edgebanding.Edgebanding.Edgebanding00.EdgebandingOutLength_RD - EdgebandingWidthRight;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar9OutLength_Right(value);
                });
            }
        }

        private void SetRebar9OutLength_Right(double value)
        {
            // Adds EdgebandingWidthRight back and writes the RD length of both middle-group bars.
            double newValue = value + EdgebandingWidthRight;
            this.Edgebanding.Edgebanding.Edgebanding00.SetValue(this.Edgebanding.Edgebanding.Edgebanding00.EdgebandingOutLength_RDProperty, newValue, false);
            this.Edgebanding.Edgebanding.Edgebanding01.SetValue(this.Edgebanding.Edgebanding.Edgebanding01.EdgebandingOutLength_RDProperty, newValue, false);
        }

        /// <summary>
        ///  1号左端内侧至封边左内侧
        /// </summary>
        public double Rebar1Left2
        {
            get
            {
                // Measured inward from the top left edge spacing. TopEdgebandingLeft 200 with
                // Rebar1DistanceLeft2 50 shows 150, and assigning 150 stores 50. A value larger
                // than the spacing stores a negative distance.
                return TopEdgebandingLeft - Rebar1DistanceLeft2;
            }
            set
            {
                Rebar1DistanceLeft2 = TopEdgebandingLeft - value;
            }
        }

        /// <summary>
        ///  1号右端内侧至封边右内侧
        /// </summary>
        public double Rebar1Right2
        {
            get
            {
                // Same inward measure from the top right edge spacing.
                return TopEdgebandingRight - Rebar1DistanceRight2;
            }
            set
            {
                Rebar1DistanceRight2 = TopEdgebandingRight - value;
            }
        }

        /// <summary>
        /// 3号左端内侧至封边左内侧
        /// </summary>
        public double Rebar3Left2
        {
            get
            {
                // Same inward measure for the number 3 bar on the left.
                return TopEdgebandingLeft - Rebar3DistanceLeft2;
            }
            set
            {
                Rebar3DistanceLeft2 = TopEdgebandingLeft - value;
            }
        }

        /// <summary>
        /// 3号右端内侧至封边右内侧
        /// </summary>
        public double Rebar3Right2
        {
            get
            {
                // Same inward measure for the number 3 bar on the right.
                return TopEdgebandingRight - Rebar3DistanceRight2;
            }
            set
            {
                Rebar3DistanceRight2 = TopEdgebandingRight - value;
            }
        }

        /// <summary>
        /// 阳台梁1号左侧根数(0 or 1 or 2)
        /// </summary>
        public int Rebar1LeftColumns
        {
            get
            {
                // The second flag wins: Rebar1VisibleLeft2 equal to 1 reports 2 even when the
                // first flag is 0. Otherwise the first flag decides between 1 and 0.
                if (Rebar1VisibleLeft2 == 1)
                {
                    return 2;
                }
                else if (Rebar1VisibleLeft1 == 1)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar1LeftColumns(value);
                });
            }
        }

        private void SetRebar1LeftColumns(int value)
        {
            // Value 0 clears both flags, 1 sets the first and clears the second, and 2 or more
            // sets both. A negative value sets the first and clears the second, so it reads back
            // as 1; 3 reads back as 2.
            if (value == 0)
            {
                this.SetValue(Rebar1VisibleLeftProperty1, 0, false);
                this.SetValue(Rebar1VisibleLeftProperty2, 0, false);
            }
            else
            {
                this.SetValue(Rebar1VisibleLeftProperty1, 1, false);
            }

            if (value > 1)
            {
                this.SetValue(Rebar1VisibleLeftProperty2, 1, false);
            }
            else
            {
                this.SetValue(Rebar1VisibleLeftProperty2, 0, false);
            }
        }

        /// <summary>
        /// 阳台梁1号右侧根数(0 or 1 or 2)
        /// </summary>
        public int Rebar1RightColumns
        {
            get
            {
                // Same priority rule as the left side, using the right visibility flags.
                if (Rebar1VisibleRight2 == 1)
                {
                    return 2;
                }
                else if (Rebar1VisibleRight1 == 1)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetRebar1RightColumns(value);
                });
            }
        }

        private void SetRebar1RightColumns(int value)
        {
            // Same mapping as SetRebar1LeftColumns, applied to the right visibility flags.
            if (value == 0)
            {
                this.SetValue(Rebar1VisibleRightProperty1, 0, false);
                this.SetValue(Rebar1VisibleRightProperty2, 0, false);
            }
            else
            {
                this.SetValue(Rebar1VisibleRightProperty1, 1, false);
            }

            if (value > 1)
            {
                this.SetValue(Rebar1VisibleRightProperty2, 1, false);
            }
            else
            {
                this.SetValue(Rebar1VisibleRightProperty2, 0, false);
            }
        }
    }
}
