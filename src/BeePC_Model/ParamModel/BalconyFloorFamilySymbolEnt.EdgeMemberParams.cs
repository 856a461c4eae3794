/*
 * Maps the flat, UI-facing parameters of a balcony floor family type onto the rebar objects held
 * under Edgebanding. There are three members: a centre one (Edgebanding.Edgebanding) and left and
 * right ones (EdgebandingLeft, EdgebandingRight), each with mid, bottom and top rebar lists. Most
 * rebar getters read one representative rebar (Edgebanding00, Edgebanding10 or EdgebandingUp0),
 * while the setters push the value onto every rebar in the matching list. Most setters run their
 * writes as a delegate handed to WantToModify, and many branch on BalconyType, where 1 and 2
 * enable different angle and hook-length fields. Row setters store a count and then call
 * RowsChanged. Diameter setters recompute hook lengths from Relation_RebarHookLine12 when the
 * matching lock flag is 1.
 */
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using Newtonsoft.Json.Linq;
using RebarEdgebandingEnt = BeePC_Model.ParamModel.BalconyFloorFamilySymbolEnt.RebarEdgebandingEnt;
using System;
using System.Collections.Generic;
using System.Linq;
namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 通用;阳台板,族类型
    /// </summary>
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {
        /// <summary>
        /// 钢筋10:按类型设置左右角度及外伸长度
        /// </summary>
        private void ChangedRebar10(int type)
        {
            // Sets the end angles and projecting lengths of rebars 10 and 11 at both ends. For
            // each end the angle step must run before the length step, because the length reads
            // the angle back from Edgebanding10. Three diameters are subtracted only when that
            // angle is not about 0.
            RebarEdgebandingEnt rebar = null;
            double outlength;
            // Angles are rewritten only for BalconyType 1. For other types the length below uses
            // whatever left angle Edgebanding10 already holds.
            if (BalconyType == 1)
            {
                // type 2 gives a straight left end (0); any other value gives a 90 degree bend.
                // The same angle goes to both rebar 10 and rebar 11.
                double angleleft = type != 2 ? 90 : 0;
                rebar = Edgebanding.Edgebanding.Edgebanding10;
                rebar.SetValue(rebar.EdgebandingAngle_LUProperty, angleleft);
                rebar = Edgebanding.Edgebanding.Edgebanding11;
                rebar.SetValue(rebar.EdgebandingAngle_LUProperty, angleleft);
            }
            rebar = Edgebanding.Edgebanding.Edgebanding10;
            // Worked example: width 200, bottom 20, protection 15, diameter 10 and angle 90 give
            // 200-20-15-30 = 135. With angle 0 the three-diameter deduction is dropped and the
            // result is 165. The figure comes from Edgebanding10 alone and is copied to
            // Edgebanding11, so rebar 11's own diameter and angle do not affect it.
            outlength = EdgebandingWidthLeft - BottomEdgebandingLeft - EdgebandingProtectThickness - (CommonExpand.IsAlmostEqualTo(rebar.EdgebandingAngle_LU, 0d) ? 0d : rebar.EdgebandingDiameter * 3d);
            rebar.SetValue(rebar.EdgebandingOutLength_LUProperty, outlength);
            rebar = Edgebanding.Edgebanding.Edgebanding11;
            rebar.SetValue(rebar.EdgebandingOutLength_LUProperty, outlength);
            if (BalconyType == 1)
            {
                // Mirror of the left case: type 1 straightens the right end. Types 1 and 2
                // therefore never straighten the same end, and any other value bends both ends.
                double angleright = type != 1 ? 90 : 0;
                rebar = Edgebanding.Edgebanding.Edgebanding10;
                rebar.SetValue(rebar.EdgebandingAngle_RDProperty, angleright);
                rebar = Edgebanding.Edgebanding.Edgebanding11;
                rebar.SetValue(rebar.EdgebandingAngle_RDProperty, angleright);
            }
            rebar = Edgebanding.Edgebanding.Edgebanding10;
            // Same formula as the left end, using the right-hand width, the right bottom cover and
            // the RD angle. It is again computed on Edgebanding10 and copied to Edgebanding11.
            outlength = EdgebandingWidthRight - BottomEdgebandingRight - EdgebandingProtectThickness - (CommonExpand.IsAlmostEqualTo(rebar.EdgebandingAngle_RD, 0d) ? 0d : rebar.EdgebandingDiameter * 3d);
            rebar.SetValue(rebar.EdgebandingOutLength_RDProperty, outlength);
            rebar = Edgebanding.Edgebanding.Edgebanding11;
            rebar.SetValue(rebar.EdgebandingOutLength_RDProperty, outlength);
        }

        #region 所有参数
        #region 通用参数

        /// <summary>
        /// 滴水线形式
        /// </summary>
        public int DripLineType
        {
            get
            {
                return (int)GetValue(DripLineTypeProperty);
            }
            set
            {
                // The type is stored before the edge distance is chosen. Type 1 pins the drip line
                // edge to 25; every other value copies EdgebandingWidthLeft as it stands at this
                // moment. A later width change is therefore not carried over by this setter.
                WantToModify(() =>
                {
                    SetValue(DripLineTypeProperty, value);
                    if (value == 1)
                        SetValue(DriplineEdgeProperty, 25d);
                    else
                        SetValue(DriplineEdgeProperty, EdgebandingWidthLeft);
                });
            }
        }

        /// <summary>
        /// （预制）设置修改面
        /// </summary>
        [ServiceProperty(EnumServiceProperty.IsNotGetValueFromSelectionType)]
        [NotNeedSerialize]
        public new int FaceChecked
        {
            get
            {
                return (int)GetValue(FaceCheckedProperty);
            }
            set
            {
                // Declared with new, so it hides the base member when accessed through this type.
                // The value goes through the four-argument SetValue overload with both extra flags
                // true, not through WantToModify.
                SetValue(FaceCheckedProperty, value, true, true);
            }
        }

        /// <summary>
        /// 桁架类梁类:手动布置桁架
        /// </summary>
        public int ManualTrussSettingChecked
        {
            get
            {
                return (int)GetValue(ManualTrussSettingCheckedProperty);
            }
            set
            {
                // Turning manual placement off (0) resets all six projected truss thicknesses,
                // three per side, to the current TrussEdge_Left and TrussEdge_Right. Any other
                // value only stores the flag and keeps the existing thicknesses.
                WantToModify(() =>
                {
                    SetValue(ManualTrussSettingCheckedProperty, value);
                    if (value == 0)
                    {
                        SetValue(TrussProjectThicknessLeft1Property, TrussEdge_Left);
                        SetValue(TrussProjectThicknessLeft2Property, TrussEdge_Left);
                        SetValue(TrussProjectThicknessLeft3Property, TrussEdge_Left);
                        SetValue(TrussProjectThicknessRight1Property, TrussEdge_Right);
                        SetValue(TrussProjectThicknessRight2Property, TrussEdge_Right);
                        SetValue(TrussProjectThicknessRight3Property, TrussEdge_Right);
                    }
                });
            }
        }

        /// <summary>
        /// 锚栓槽深度类型
        /// </summary>
        public int KeySlotHeightType
        {
            get
            {
                return (int)GetValue(KeySlotHeightTypeProperty);
            }
            set
            {
                // Stored straight through the four-argument SetValue with no follow-on updates, as
                // are AseismaticLevel and the two Yaojin level properties below.
                SetValue(KeySlotHeightTypeProperty, value, true, true);
            }
        }

        /// <summary>
        /// 抗震等级
        /// </summary>
        public string AseismaticLevel
        {
            get
            {
                return (string)GetValue(AseismaticLevelProperty);
            }
            set
            {
                SetValue(AseismaticLevelProperty, value, true, true);
            }
        }

        /// <summary>
        /// 腰筋等级（左右）
        /// </summary>
        public string YaojinLevel_LR
        {
            get
            {
                return (string)GetValue(YaojinLevel_LRProperty);
            }
            set
            {
                SetValue(YaojinLevel_LRProperty, value, true, true);
            }
        }

        /// <summary>
        /// 腰筋等级（中间）
        /// </summary>
        public string YaojinLevel_C
        {
            get
            {
                return (string)GetValue(YaojinLevel_CProperty);
            }
            set
            {
                SetValue(YaojinLevel_CProperty, value, true, true);
            }
        }


        /// <summary>
        /// 边缘构件排数
        /// </summary>
        public List<int> RowsItems
        {
            // A new list is built on each read, so editing the returned list cannot change the
            // options. BalconyType 2 offers 0 to 4 (five choices); any other type offers 0 to 6
            // (seven choices).
            get
            {
                // 1+[2(边构件)+1(调整号+1)＋1(中间一排)]=5(最小排)，每增加一排加2
                if (BalconyType == 2)
                {
                    // 括号的第二个1(调整号+1)不见了，2挑梁构件是3排
                    return new List<int> { 0, 1, 2, 3, 4 };
                }
                else
                    return new List<int> { 0, 1, 2, 3, 4, 5, 6 };
            }
        }
        /// <summary>
        /// 左右排数 =界面排数-挑梁2/非挑梁3
        /// 排数Index值对应 = 界面值-1
        /// </summary>
        public int RebarRow_LR
        {
            get
            {
                // The UI row value is the stored row count minus an offset of 3 for BalconyType 2
                // and 2 otherwise; for example, a stored count of 5 on type 1 reads as 3. Only one
                // side is read: the left member, unless FlangingType is 2, in which case the right
                // member.
                int offtypenumber = BalconyType == 2 ? 3 : 2;
                var item = FlangingType != 2 ? Edgebanding.EdgebandingLeft : Edgebanding.EdgebandingRight;
                return item.EdgebandingRebarRows - offtypenumber;
            }
            set
            {
                // Both sides receive the same stored count, value plus offset, so the getter reads
                // back the value whichever side it picks. For example, setting 3 on type 2 stores
                // 6 on both members.
                WantToModify(() =>
                {
                    int offtypenumber = BalconyType == 2 ? 3 : 2;
                    int rebarindex = value + offtypenumber;
                    Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingRebarRowsProperty, rebarindex);
                    Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingRebarRowsProperty, rebarindex);
                });

                //界面值即钢筋的调整号+1，非挑梁是2是因为底部跟顶部的钢筋都固定是2排；挑梁底部和横跨翼缘筋加顶部固定是3排。
                EdgebandingRebarSetting_Other();

                // This notice is raised last, outside WantToModify and after
                // EdgebandingRebarSetting_Other, because Diameter_LR is read from the same side
                // member's rebar list.
                OnPropertyChanged("Diameter_LR");//变更直径
            }
        }
        /// <summary>
        /// 中间排数 =界面排数-挑梁2/非挑梁3
        /// 排数Index值对应 = 界面值-1
        /// </summary>
        public int RebarRow_C
        {
            get
            {
                // Same offset rule as RebarRow_LR, but read from the centre member only, with no
                // FlangingType choice.
                int offtypenumber = BalconyType == 2 ? 3 : 2;
                return Edgebanding.Edgebanding.EdgebandingRebarRows - offtypenumber;
            }
            set
            {
                WantToModify(() =>
                {
                    // Only the centre member is written; the side members keep their own row
                    // counts.
                    int offtypenumber = BalconyType == 2 ? 3 : 2;
                    int rebarindex = value + offtypenumber;
                    Edgebanding.Edgebanding.SetValue(Edgebanding.Edgebanding.EdgebandingRebarRowsProperty, rebarindex);
                });

                //界面值即钢筋的调整号+1，非挑梁是2是因为底部跟顶部的钢筋都固定是2排；挑梁跟横跨翼缘筋的底部顶部都是3排。
                EdgebandingRebarSetting_Other();

                // As with the side rows, the Diameter_C notice is raised after the setter's other
                // work and outside WantToModify.
                OnPropertyChanged("Diameter_C");//变更直径
            }
        }
        /// <summary>
        /// 左右侧直径
        /// </summary>
        public double Diameter_LR
        {
            get
            {
                // The rebar reported sits at index 6 for BalconyType 2 and index 4 otherwise. A
                // list with no entry at that index yields 0 instead of throwing; a five-entry list
                // on type 2 is one such case. FlangingType picks the side the same way as in
                // RebarRow_LR.
                int rebarindex = BalconyType == 2 ? 6 : 4;
                var item = FlangingType != 2 ? Edgebanding.EdgebandingLeft : Edgebanding.EdgebandingRight;
                var list = item.EdgebandingList;
                if (list.Count <= rebarindex)
                    return 0d;
                else
                    return list[rebarindex].EdgebandingDiameter;
            }
            set
            {
                WantToModify(() =>
                {
                    // Every rebar from that index to the end of both side lists gets the new
                    // diameter, and entries before the index are left alone. If a list is too
                    // short, its loop does nothing.
                    int rebarindex = BalconyType == 2 ? 6 : 4;
                    var itemleft = Edgebanding.EdgebandingLeft;//横跨翼缘筋
                    var listleft = itemleft.EdgebandingList;
                    for (int i = rebarindex; i < listleft.Count; i++)
                    {
                        var rebarleft = listleft[i];
                        rebarleft.SetValue(rebarleft.EdgebandingDiameterProperty, value);
                    }
                    var itemright = Edgebanding.EdgebandingRight;//横跨翼缘筋
                    var listright = itemright.EdgebandingList;
                    for (int i = rebarindex; i < listright.Count; i++)
                    {
                        var rebarright = listright[i];
                        rebarright.SetValue(rebarright.EdgebandingDiameterProperty, value);
                    }
                    // Called inside the same WantToModify delegate after both lists are updated,
                    // passing this property's name as its argument.
                    EdgebandingRebarSpaceSetting("Diameter_LR");//空值设置界面
                });
            }
        }
        /// <summary>
        /// 中间直径
        /// </summary>
        public double Diameter_C
        {
            get
            {
                // Centre-member counterpart of Diameter_LR, with the same index rule and the same
                // 0 result for a short list.
                int rebarindex = BalconyType == 2 ? 6 : 4;
                var list = Edgebanding.Edgebanding.EdgebandingList;
                if (list.Count <= rebarindex)
                    return 0d;
                else
                    return list[rebarindex].EdgebandingDiameter;
            }
            set
            {
                WantToModify(() =>
                {
                    // Only the centre list is updated; the itemleft and listleft names here refer
                    // to the centre member, not the left one.
                    int rebarindex = BalconyType == 2 ? 6 : 4;
                    var itemleft = Edgebanding.Edgebanding;//横跨翼缘筋
                    var listleft = itemleft.EdgebandingList;
                    for (int i = rebarindex; i < listleft.Count; i++)
                    {
                        var rebarleft = listleft[i];
                        rebarleft.SetValue(rebarleft.EdgebandingDiameterProperty, value);
                    }
                    EdgebandingRebarSpaceSetting("Diameter_C");//空值设置界面
                });
            }
        }


        #endregion

        #region 钢筋9：中间钢筋号
        /// <summary>
        /// 钢筋9直径
        /// </summary>
        public double Rebar9Diameter
        {
            get
            {
                // Rebar 9 values are read from the centre member's Edgebanding00 but written to
                // every entry of its MidEdgebandingList.
                return (double)Edgebanding.Edgebanding.Edgebanding00.GetValue(Edgebanding.Edgebanding.Edgebanding00.EdgebandingDiameterProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // The hook length is worked out once before the loop; with a factor of 12 and
                    // a diameter of 10 it is 120. Each end is overwritten only while its lock flag
                    // is 1, so an unlocked end keeps its entered length.
                    double hooklinelen = Relation_RebarHookLine12 * value;
                    var list = Edgebanding.Edgebanding.MidEdgebandingList;
                    foreach (var rebarspace in list)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                        if (Rebar9HookLineLocked_Left == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, hooklinelen);
                        if (Rebar9HookLineLocked_Right == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, hooklinelen);
                    }
                    // Runs after every mid rebar has its new diameter and hook lengths, so the
                    // follow-up works on the updated values.
                    RebarLineLengthSetting_DiameterLocked("EdgebandingDiameter");//钢筋号界面值设置:直径锁定12倍
                });
            }
        }
        /// <summary>
        /// 钢筋9左侧角度
        /// </summary>
        public double Rebar9Angle_Left
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding00.GetValue(Edgebanding.Edgebanding.Edgebanding00.EdgebandingAngle_LUProperty);
            }
            set
            {
                // The rebar 9 angle and hook-length setters apply to every mid rebar with no
                // BalconyType check, unlike the rebar 10 setters below.
                WantToModify(() =>
                {
                    var list = Edgebanding.Edgebanding.MidEdgebandingList;
                    foreach (var rebarspace in list)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingAngle_LUProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋9右侧角度
        /// </summary>
        public double Rebar9Angle_Right
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding00.GetValue(Edgebanding.Edgebanding.Edgebanding00.EdgebandingAngle_RDProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    var list = Edgebanding.Edgebanding.MidEdgebandingList;
                    foreach (var rebarspace in list)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingAngle_RDProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋9左侧弯折长
        /// </summary>
        public double Rebar9HookLine_Left
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding00.GetValue(Edgebanding.Edgebanding.Edgebanding00.EdgebandingHookLineLength_LUProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    var list = Edgebanding.Edgebanding.MidEdgebandingList;
                    foreach (var rebarspace in list)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋9右侧弯折长
        /// </summary>
        public double Rebar9HookLine_Right
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding00.GetValue(Edgebanding.Edgebanding.Edgebanding00.EdgebandingHookLineLength_RDProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    var list = Edgebanding.Edgebanding.MidEdgebandingList;
                    foreach (var rebarspace in list)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋9排数
        /// </summary>
        public int Rebar9_Row
        {
            get
            {
                // The count is read straight from the centre member's mid-row property, with no UI
                // offset such as RebarRow_C applies.
                return Edgebanding.Edgebanding.EdgebandingRebarRowsMid;
            }
            set
            {
                WantToModify(() =>
                {
                    // RowsChanged is called after the count is stored, so it works from the new
                    // mid row count.
                    Edgebanding.Edgebanding.SetValue(Edgebanding.Edgebanding.EdgebandingRebarRowsMidProperty, value);
                    Edgebanding.Edgebanding.RowsChanged();
                });
            }
        }

        #endregion

        #region 钢筋10：底部钢筋

        /// <summary>
        /// 钢筋10直径
        /// </summary>
        public double Rebar10Diameter
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding10.GetValue(Edgebanding.Edgebanding.Edgebanding10.EdgebandingDiameterProperty);
            }
            set
            {
                // The diameter goes to every bottom rebar for any balcony type. Hook lengths
                // follow factor times diameter only on BalconyType 1; on other types they stay as
                // they are even when locked.
                WantToModify(() =>
                {
                    double hooklinelen = Relation_RebarHookLine12 * value;
                    var list = Edgebanding.Edgebanding.BottomEdgebandingList;
                    foreach (var rebarspace in list)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                        if (BalconyType == 1)
                        {
                            if (Rebar10HookLineLocked_Left == 1)
                                rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, hooklinelen);
                            if (Rebar10HookLineLocked_Right == 1)
                                rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, hooklinelen);
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋10排数
        /// </summary>
        public int Rebar10_Row
        {
            get
            {
                return Edgebanding.Edgebanding.EdgebandingRebarRowsBottom;
            }
            set
            {
                WantToModify(() =>
                {
                    // Same store-then-RowsChanged order as Rebar9_Row, here for the bottom row
                    // count.
                    Edgebanding.Edgebanding.SetValue(Edgebanding.Edgebanding.EdgebandingRebarRowsBottomProperty, value);
                    Edgebanding.Edgebanding.RowsChanged();
                });
            }
        }

        /// <summary>
        /// 钢筋10左侧角度
        /// </summary>
        public double Rebar10Angle_Left
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding10.GetValue(Edgebanding.Edgebanding.Edgebanding10.EdgebandingAngle_LUProperty);
            }
            set
            {
                // For any BalconyType other than 1 the value is dropped, while the getter still
                // reports whatever Edgebanding10 holds. A set on another type therefore does not
                // read back.
                WantToModify(() =>
                {
                    if (BalconyType == 1)
                    {
                        var list = Edgebanding.Edgebanding.BottomEdgebandingList;
                        foreach (var rebarspace in list)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_LUProperty, value);
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋10右侧角度
        /// </summary>
        public double Rebar10Angle_Right
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding10.GetValue(Edgebanding.Edgebanding.Edgebanding10.EdgebandingAngle_RDProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    if (BalconyType == 1)
                    {
                        var list = Edgebanding.Edgebanding.BottomEdgebandingList;
                        foreach (var rebarspace in list)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_RDProperty, value);
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋10左侧弯折长
        /// </summary>
        public double Rebar10HookLine_Left
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding10.GetValue(Edgebanding.Edgebanding.Edgebanding10.EdgebandingHookLineLength_LUProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // Hook lengths of rebar 10 follow the same rule: they are written to every
                    // bottom rebar only on BalconyType 1.
                    if (BalconyType == 1)
                    {
                        var list = Edgebanding.Edgebanding.BottomEdgebandingList;
                        foreach (var rebarspace in list)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, value);
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋10右侧弯折长
        /// </summary>
        public double Rebar10HookLine_Right
        {
            get
            {
                return (double)Edgebanding.Edgebanding.Edgebanding10.GetValue(Edgebanding.Edgebanding.Edgebanding10.EdgebandingHookLineLength_RDProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    if (BalconyType == 1)
                    {
                        var list = Edgebanding.Edgebanding.BottomEdgebandingList;
                        foreach (var rebarspace in list)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, value);
                        }
                    }
                });
            }
        }

        #endregion

        #region 钢筋12：顶部钢筋

        /// <summary>
        /// 钢筋12直径
        /// </summary>
        public double Rebar12Diameter
        {
            get
            {
                return (double)Edgebanding.Edgebanding.EdgebandingUp0.GetValue(Edgebanding.Edgebanding.EdgebandingUp0.EdgebandingDiameterProperty);
            }
            set
            {
                // Top rebar diameter has no lock flag, so no hook length is recomputed here, and
                // every top rebar is updated for any type.
                WantToModify(() =>
                {
                    var list = Edgebanding.Edgebanding.TopEdgebandingList;
                    foreach (var rebarspace in list)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋12排数
        /// </summary>
        public int Rebar12_Row
        {
            get
            {
                return Edgebanding.Edgebanding.EdgebandingRebarRowsTop;
            }
            set
            {
                WantToModify(() =>
                {
                    // Top row count of the centre member; RowsChanged follows the store, as in the
                    // other row setters.
                    Edgebanding.Edgebanding.SetValue(Edgebanding.Edgebanding.EdgebandingRebarRowsTopProperty, value);
                    Edgebanding.Edgebanding.RowsChanged();
                });
            }
        }

        #endregion

        #region 钢筋5：左右侧钢筋

        /// <summary>
        /// 钢筋5直径：中间只有1个钢筋号
        /// </summary>
        public double Rebar5Diameter
        {
            get
            {
                // Rebar 5 is read from the left member's Edgebanding00 only, but written to the
                // mid lists of both side members. Its Left properties act on the RD end of each
                // rebar and its Right properties on the LU end.
                return (double)Edgebanding.EdgebandingLeft.Edgebanding00.GetValue(Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingDiameterProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // The RD hook follows factor times diameter whenever Rebar5HookLineLocked_Left
                    // is 1. The LU hook follows Rebar5HookLineLocked_Right only on BalconyType 2.
                    double hooklinelen = Relation_RebarHookLine12 * value;
                    var listleft = Edgebanding.EdgebandingLeft.MidEdgebandingList;
                    foreach (var rebarspace in listleft)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                        if (Rebar5HookLineLocked_Left == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, hooklinelen);
                        if (BalconyType == 2 && Rebar5HookLineLocked_Right == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, hooklinelen);
                    }
                    var listright = Edgebanding.EdgebandingRight.MidEdgebandingList;
                    foreach (var rebarspace in listright)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                        if (Rebar5HookLineLocked_Left == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, hooklinelen);
                        if (BalconyType == 2 && Rebar5HookLineLocked_Right == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, hooklinelen);
                    }
                    RebarLineLengthSetting_DiameterLocked("EdgebandingDiameter");//钢筋号界面值设置:直径锁定12倍
                });
            }
        }
        /// <summary>
        /// 钢筋5左侧角度
        /// </summary>
        public double Rebar5Angle_Left
        {
            get
            {
                return (double)Edgebanding.EdgebandingLeft.Edgebanding00.GetValue(Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingAngle_RDProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // There is no BalconyType check here, so the RD angle of both sides' mid
                    // rebars changes on every type. The LU angle in Rebar5Angle_Right is written
                    // only on type 2.
                    var listleft = Edgebanding.EdgebandingLeft.MidEdgebandingList;
                    foreach (var rebarspace in listleft)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingAngle_RDProperty, value);
                    }
                    var listright = Edgebanding.EdgebandingRight.MidEdgebandingList;
                    foreach (var rebarspace in listright)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingAngle_RDProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋5右侧角度
        /// </summary>
        public double Rebar5Angle_Right
        {
            get
            {
                return (double)Edgebanding.EdgebandingLeft.Edgebanding00.GetValue(Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingAngle_LUProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // On any type other than 2 this delegate writes nothing.
                    if (BalconyType == 2)//挑耳板设置
                    {
                        var listleft = Edgebanding.EdgebandingLeft.MidEdgebandingList;
                        foreach (var rebarspace in listleft)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_LUProperty, value);
                        }
                        var listright = Edgebanding.EdgebandingRight.MidEdgebandingList;
                        foreach (var rebarspace in listright)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_LUProperty, value);
                        }
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋5右侧角度:外部，0=360
        /// </summary>
        public double Rebar5Angle_Right_Ex
        {
            get
            {
                // End type 3 on the LU end is shown as 360. Any other end type falls back to
                // Rebar5Angle_Right, so angle 0 with end type 0 reads as 0.
                int endtype = (int)Edgebanding.EdgebandingLeft.Edgebanding00.GetValue(Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingEndType_LUProperty);
                if (endtype == 3)
                    return 360d;
                return Rebar5Angle_Right;
            }
            set
            {
                // The type check sits outside WantToModify here, so on types other than 2 no
                // delegate is handed to it at all.
                if (BalconyType == 2)//挑耳板设置
                {
                    WantToModify(() =>
                    {
                        double angle = value;
                        int endtype = 0;
                        // A value within tolerance of 360 is stored as angle 0 with end type 3,
                        // which the getter turns back into 360. Any other value, such as 90, is
                        // stored as given with end type reset to 0.
                        if (CommonExpand.IsAlmostEqualTo(value, 360))
                        {
                            angle = 0;
                            endtype = 3;
                        }
                        var listleft = Edgebanding.EdgebandingLeft.MidEdgebandingList;
                        foreach (var rebarspace in listleft)
                        {
                            // On each rebar of both side members, the end type is written before
                            // the angle.
                            rebarspace.SetValue(rebarspace.EdgebandingEndType_LUProperty, endtype);
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_LUProperty, angle);
                        }
                        var listright = Edgebanding.EdgebandingRight.MidEdgebandingList;
                        foreach (var rebarspace in listright)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingEndType_LUProperty, endtype);
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_LUProperty, angle);
                        }
                    });
                }
            }
        }
        /// <summary>
        /// 钢筋5左侧弯折长
        /// </summary>
        public double Rebar5HookLine_Left
        {
            get
            {
                return (double)Edgebanding.EdgebandingLeft.Edgebanding00.GetValue(Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingHookLineLength_RDProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    var listleft = Edgebanding.EdgebandingLeft.MidEdgebandingList;
                    foreach (var rebarspace in listleft)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, value);
                    }
                    var listright = Edgebanding.EdgebandingRight.MidEdgebandingList;
                    foreach (var rebarspace in listright)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋5右侧弯折长
        /// </summary>
        public double Rebar5HookLine_Right
        {
            get
            {
                return (double)Edgebanding.EdgebandingLeft.Edgebanding00.GetValue(Edgebanding.EdgebandingLeft.Edgebanding00.EdgebandingHookLineLength_LUProperty);
            }
            set
            {
                // LU hook lengths of rebar 5 are set only on BalconyType 2, matching the type 2
                // gate in Rebar5Diameter's lock handling.
                if (BalconyType == 2)//挑耳板设置
                {
                    WantToModify(() =>
                    {
                        var listleft = Edgebanding.EdgebandingLeft.MidEdgebandingList;
                        foreach (var rebarspace in listleft)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, value);
                        }
                        var listright = Edgebanding.EdgebandingRight.MidEdgebandingList;
                        foreach (var rebarspace in listright)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_LUProperty, value);
                        }
                    });
                }
            }
        }
        /// <summary>
        /// 钢筋5排数
        /// </summary>
        public int Rebar5_Row
        {
            get
            {
                return Edgebanding.EdgebandingLeft.EdgebandingRebarRowsMid;
            }
            set
            {
                WantToModify(() =>
                {
                    // Each side stores the count and then calls its own RowsChanged, left before
                    // right. Each call therefore sees its own member's new mid count.
                    Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingRebarRowsMidProperty, value);
                    Edgebanding.EdgebandingLeft.RowsChanged();
                    Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingRebarRowsMidProperty, value);
                    Edgebanding.EdgebandingRight.RowsChanged();
                });
            }
        }

        #endregion

        #region 钢筋6：左右侧底部钢筋


        /// <summary>
        /// 钢筋6直径
        /// </summary>
        public double Rebar6Diameter
        {
            get
            {
                // Rebar 6 is read from the left member's Edgebanding10 and written to both sides'
                // bottom lists. As with rebar 5, its Left properties act on the RD end.
                return (double)Edgebanding.EdgebandingLeft.Edgebanding10.GetValue(Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingDiameterProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // Both sides use Rebar6HookLineLocked_Left to decide whether the RD hook
                    // follows factor times diameter, and only on BalconyType 1.
                    double hooklinelen = Relation_RebarHookLine12 * value;
                    var listleft = Edgebanding.EdgebandingLeft.BottomEdgebandingList;
                    foreach (var rebarspace in listleft)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                        if (BalconyType == 1 && Rebar6HookLineLocked_Left == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, hooklinelen);
                    }
                    var listright = Edgebanding.EdgebandingRight.BottomEdgebandingList;
                    foreach (var rebarspace in listright)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                        if (BalconyType == 1 && Rebar6HookLineLocked_Left == 1)
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, hooklinelen);
                    }
                    RebarLineLengthSetting_DiameterLocked("EdgebandingDiameter");//钢筋号界面值设置:直径锁定12倍
                });
            }
        }
        /// <summary>
        /// 钢筋6排数
        /// </summary>
        public int Rebar6_Row
        {
            get
            {
                return Edgebanding.EdgebandingLeft.EdgebandingRebarRowsBottom;
            }
            set
            {
                WantToModify(() =>
                {
                    Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingRebarRowsBottomProperty, value);
                    Edgebanding.EdgebandingLeft.RowsChanged();
                    Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingRebarRowsBottomProperty, value);
                    Edgebanding.EdgebandingRight.RowsChanged();
                });
            }
        }
        /// <summary>
        /// 钢筋6左侧角度
        /// </summary>
        public double Rebar6Angle_Left
        {
            get
            {
                return (double)Edgebanding.EdgebandingLeft.Edgebanding10.GetValue(Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingAngle_RDProperty);
            }
            set
            {
                // The type gate sits outside WantToModify; on types other than 1 nothing is
                // written. Rebar6HookLine_Left below uses the same gate.
                if (BalconyType == 1)
                {
                    WantToModify(() =>
                    {
                        var listleft = Edgebanding.EdgebandingLeft.BottomEdgebandingList;
                        foreach (var rebarspace in listleft)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_RDProperty, value);
                        }
                        var listright = Edgebanding.EdgebandingRight.BottomEdgebandingList;
                        foreach (var rebarspace in listright)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingAngle_RDProperty, value);
                        }
                    });
                }
            }
        }
        /// <summary>
        /// 钢筋6左侧弯折长
        /// </summary>
        public double Rebar6HookLine_Left
        {
            get
            {
                return (double)Edgebanding.EdgebandingLeft.Edgebanding10.GetValue(Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingHookLineLength_RDProperty);
            }
            set
            {
                if (BalconyType == 1)
                {
                    WantToModify(() =>
                    {
                        var listleft = Edgebanding.EdgebandingLeft.BottomEdgebandingList;
                        foreach (var rebarspace in listleft)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, value);
                        }
                        var listright = Edgebanding.EdgebandingRight.BottomEdgebandingList;
                        foreach (var rebarspace in listright)
                        {
                            rebarspace.SetValue(rebarspace.EdgebandingHookLineLength_RDProperty, value);
                        }
                    });
                }
            }
        }

        #endregion

        #region 钢筋8：左右侧顶部钢筋


        /// <summary>
        /// 钢筋8直径
        /// </summary>
        public double Rebar8Diameter
        {
            get
            {
                // Read from the left member's EdgebandingUp0 and written to both sides' top lists,
                // with no hook recomputation.
                return (double)Edgebanding.EdgebandingLeft.EdgebandingUp0.GetValue(Edgebanding.EdgebandingLeft.EdgebandingUp0.EdgebandingDiameterProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    var listleft = Edgebanding.EdgebandingLeft.TopEdgebandingList;
                    foreach (var rebarspace in listleft)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                    }
                    var listright = Edgebanding.EdgebandingRight.TopEdgebandingList;
                    foreach (var rebarspace in listright)
                    {
                        rebarspace.SetValue(rebarspace.EdgebandingDiameterProperty, value);
                    }
                });
            }
        }
        /// <summary>
        /// 钢筋8排数
        /// </summary>
        public int Rebar8_Row
        {
            get
            {
                return Edgebanding.EdgebandingLeft.EdgebandingRebarRowsTop;
            }
            set
            {
                WantToModify(() =>
                {
                    // Same per-side store-then-RowsChanged order as Rebar5_Row, here for the top
                    // row count.
                    Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingRebarRowsTopProperty, value);
                    Edgebanding.EdgebandingLeft.RowsChanged();
                    Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingRebarRowsTopProperty, value);
                    Edgebanding.EdgebandingRight.RowsChanged();
                });
            }
        }
        #endregion
        #region 参数关系
        #region 钢筋1:水平横向

        /// <summary>
        /// 钢筋1左侧弯折长:钢筋1,左右侧弯折长一样
        /// </summary>
        public int Rebar1HookLineLocked_Left
        {
            get
            {
                return (int)GetValue(Rebar1HookLineLocked_LeftProperty);
            }
            set
            {
                // Locking (1) sets the single shared hook length to factor times the current
                // Rebar1Diameter; a factor of 12 and a diameter of 8 give 96. Unlocking (0) only
                // stores the flag and keeps the length.
                WantToModify(() =>
                {
                    SetValue(Rebar1HookLineLocked_LeftProperty, value);
                    if (value == 1)
                        SetValue(Rebar1HookLineLengthProperty, Relation_RebarHookLine12 * Rebar1Diameter);
                });
            }
        }

        #endregion
        #region 钢筋3:受力筋

        /// <summary>
        /// 钢筋3左侧弯折长:钢筋3,左右侧弯折长一样
        /// </summary>
        public int Rebar3HookLineLocked_Left
        {
            get
            {
                return (int)GetValue(Rebar3HookLineLocked_LeftProperty);
            }
            set
            {
                // The flag is always stored, but the length is recomputed only when locking on
                // BalconyType 1. On other types locking changes nothing else.
                WantToModify(() =>
                {
                    SetValue(Rebar3HookLineLocked_LeftProperty, value);
                    if (BalconyType == 1 && value == 1)
                        SetValue(Rebar3HookLineLengthProperty, Relation_RebarHookLine12 * Rebar3Diameter);
                });
            }
        }

        #endregion
        #region 钢筋2:抗震腰筋

        /// <summary>
        /// 钢筋2方向腰筋(水平)左侧弯折长：锁定
        /// </summary>
        public int Rebar2HookLineLocked_Left
        {
            get
            {
                return (int)GetValue(Rebar2HookLineLocked_LeftProperty);
            }
            set
            {
                // Locking recomputes only the left hook length of rebar 2 from Rebar2Diameter;
                // this setter leaves any right-hand length untouched.
                WantToModify(() =>
                {
                    SetValue(Rebar2HookLineLocked_LeftProperty, value);
                    if (value == 1)
                        SetValue(Rebar2HookLineLeftLengthProperty, Relation_RebarHookLine12 * Rebar2Diameter);
                });
            }
        }

        #endregion

        #endregion
        #endregion
    }
}
