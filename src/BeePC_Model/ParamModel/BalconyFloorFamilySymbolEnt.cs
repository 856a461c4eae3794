/*
 * Exposes the parameters of a balcony slab family type as typed properties, each reading and
 * writing a named parameter slot through the base class's GetValue and SetValue. Most setters
 * store one value. A few setters are coupled and hand a group of writes to WantToModify as one
 * delegate. In them, a length change shifts the rebar lengths by the same amount, the main rebar
 * material fans out to fourteen material slots, a diameter change recomputes locked hook lengths,
 * and side rebar distances and spacing are copied to the top rebar while RebarLinkChecked is 1.
 * Angle properties do not store what the caller passes: GetRebarRealAngle turns a shown angle into
 * a stored one and GetRebarShowAngle turns it back. The coupled setters read other properties
 * inside their delegates, so their effect depends on the values of BalconyType, TrussRows,
 * FlangingType, RebarLinkChecked and the hook lock flags at the moment of the write.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 阳台板类型的族类型实体
    /// </summary>
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>,
        IBeePCHost_BalconyFloor
    {
        /// <summary>
        /// These first six fields start at the type default of 0 for ints and 0.0 for doubles.
        /// </summary>
        private int _fittingType;
        private int _componentload;
        private int _loadAbility;
        private int _checkPass;
        private double _trussedge_left;
        private double _trussedge_right;
        /// <summary>
        /// This field and the four below it are initialised to 1 rather than 0, so a new instance
        /// starts with them at 1.
        /// </summary>
        private int _rebarLinkChecked = 1;
        private int _fittingCount = 1;
        private int _ringChecked = 1;
        private int _ringCount = 1;
        private int _ringcoefficient = 1;

        /// <summary>
        /// 抗震等级枚举
        /// </summary>
        public List<string> AseismaticLevels { get; } = new List<string>
        { "一级抗震", "二级抗震", "三级抗震", "四级抗震", "非抗震" };

        /// <summary>
        /// 默认细部钢筋弯钩长为弯钩直径的12倍（12 d）
        /// </summary>
        public int Relation_RebarHookLine12 { get; } = 12;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的5倍（5 d）
        /// </summary>
        public int Relation_RebarHookLine5 { get; } = 5;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的10倍（10 d）
        /// </summary>
        public int Relation_RebarHookLine10 { get; } = 10;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的75倍，此为最大值（75 d）
        /// </summary>
        public int Relation_RebarHookLineMax { get; } = 75;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的12倍（12 d）
        /// </summary>
        public int Relation_RebarLocked12 { get; } = 12;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的5倍（5 d）
        /// </summary>
        public int Relation_RebarLocked5 { get; } = 5;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的10倍（10 d）
        /// </summary>
        public int Relation_RebarLocked10 { get; } = 10;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的15倍（15 d)
        /// </summary>
        public int Relation_RebarLocked15 { get; } = 15;

        /// <summary>
        /// 钢筋弯钩长为弯钩直径的40倍（40 d)
        /// </summary>
        public int Relation_RebarLocked40 { get; } = 40;

        private string columnNameSuffix = "";

        #region "拉筋列表,拉筋集的成员"

        private TrussRebarCodeEnt selectedTrussRebarCodeEnt;

        /// <summary>
        /// 生成构造函数
        /// </summary>
        /// <param name="fs">族类型</param>
        /// <param name="familyEnt">族类型的宿主族的BeePC_Model实体实例</param>
        public BalconyFloorFamilySymbolEnt(FamilySymbol fs, BalconyFloorFamilyEnt familyEnt) : base(fs, familyEnt)
        {
        }

        #region "通用参数"
        /// <summary>
        /// 阳台类型
        /// </summary>
        public int BalconyType
        {
            // The value is unboxed with a direct cast, so a null slot or a boxed value of another
            // numeric type throws instead of converting; the same holds for every int and double
            // getter in this class.
            get { return (int)GetValue(BalconyTypeProperty); }
            // Plain setters pass only the slot and the value to SetValue, while the coupled
            // setters below pass two extra false arguments inside a WantToModify delegate.
            set { SetValue(BalconyTypeProperty, value); }
        }

        /// <summary>
        /// 混泥土强度
        /// </summary>
        public string BalconyConcreteStrength
        {
            // Casting to string is a reference conversion, so a null slot comes back as null here
            // instead of throwing.
            get { return (string)GetValue(BalconyConcreteStrengthProperty); }
            set { SetValue(BalconyConcreteStrengthProperty, value); }
        }

        /// <summary>
        /// 阳台板宽度
        /// </summary>        
        public double BalconyWidth
        {
            get { return (double)GetValue(BalconyWidthProperty); }
            // Unlike its neighbours, this single write goes through WantToModify and the
            // four-argument SetValue, the same path the coupled setters use.
            set { WantToModify(() => { SetValue(BalconyWidthProperty, value, false, false); }); }
        }

        /// <summary>
        /// 阳台板长度
        /// </summary>
        public double BalconyLength
        {
            get { return (double)GetValue(BalconyLengthProperty); }
            set
            {
                // The length and every value it drags along are handed to WantToModify together in
                // one delegate, not written as separate property sets.
                WantToModify(() =>
                {
                    // The difference is taken before the new length is stored, so it is measured
                    // against the old length; for example, going from 1200 to 1500 gives c = 300.
                    double c = value - BalconyLength;
                    SetValue(BalconyLengthProperty, value, false, false);
                    // Each rebar length is shifted by the same difference rather than recomputed,
                    // so any gap set between slab and rebar length is kept; with c = 300 a top
                    // rebar of 1100 becomes 1400, and a negative c shortens all six alike.
                    SetValue(Rebar1LengthProperty, (double)(Rebar1Length + c), false, false);
                    SetValue(Rebar3LengthProperty, (double)(Rebar3Length + c), false, false);
                    SetValue(Rebar1Length_LeftProperty, (double)(Rebar1Length_Left + c), false, false);
                    SetValue(Rebar1Length_RightProperty, (double)(Rebar1Length_Right + c), false, false);
                    SetValue(Rebar3Length_LeftProperty, (double)(Rebar3Length_Left + c), false, false);
                    SetValue(Rebar3Length_RightProperty, (double)(Rebar3Length_Right + c), false, false);
                    // The Q1 edge distances follow the length only when BalconyType is 2 or
                    // TrussRows is 0; in every other case they keep whatever was set.
                    if (BalconyType == 2 || TrussRows == 0)
                    {
                        // BalconyLength is read after the write above, so the chosen pair receives
                        // the new length: FlangingType 1 moves both right distances, 2 moves both
                        // left distances, and any other value leaves all four alone.
                        if (FlangingType == 1)
                        {
                            SetValue(Q1RightTopProperty, BalconyLength, false, false);
                            SetValue(Q1RightBottomProperty, BalconyLength, false, false);
                        }    
                        else if (FlangingType == 2)
                        {
                            SetValue(Q1LeftTopProperty, BalconyLength, false, false);
                            SetValue(Q1LeftBottomProperty, BalconyLength, false, false);
                        }                      
                    }
                });
            }
        }

        /// <summary>
        /// 阳台板厚
        /// </summary>
        public double BalconyThickness
        {
            get { return (double)GetValue(BalconyThicknessProperty); }
            set { SetValue(BalconyThicknessProperty, value); }
        }

        /// <summary>
        /// 阳台板留边筋距离（左上方)
        /// </summary>
        public double Q1LeftTop
        {
            // The BalconyLength setter can overwrite this slot with the slab length when
            // FlangingType is 2, so a direct edit here may not survive a later length change.
            get { return (double)GetValue(Q1LeftTopProperty); }
            set { SetValue(Q1LeftTopProperty, value); }
        }

        /// <summary>
        /// 阳台板留边筋距离（右上方)
        /// </summary>
        public double Q1RightTop
        {
            // Overwritten with the slab length by the BalconyLength setter when FlangingType is 1
            // and BalconyType is 2 or TrussRows is 0; the same applies to Q1RightBottom.
            get { return (double)GetValue(Q1RightTopProperty); }
            set { SetValue(Q1RightTopProperty, value); }
        }

        /// <summary>
        /// 阳台板留边筋距离（左下方)
        /// </summary>
        public double Q1LeftBottom
        {
            get { return (double)GetValue(Q1LeftBottomProperty); }
            set { SetValue(Q1LeftBottomProperty, value); }
        }

        /// <summary>
        /// 阳台板留边筋距离（右下方)
        /// </summary>
        public double Q1RightBottom
        {
            get { return (double)GetValue(Q1RightBottomProperty); }
            set { SetValue(Q1RightBottomProperty, value); }
        }
        /// <summary>
        /// 阳台板侧筋距离
        /// </summary>
        public double Q2
        {
            get { return (double)GetValue(Q2Property); }
            // After Q2 is stored, a change notification is raised for Q2_Reverse too, so anything
            // observing that name re-reads it each time Q2 is set.
            set { SetValue(Q2Property, value); OnPropertyChanged("Q2_Reverse"); }
        }

        /// <summary>
        /// 阳台板侧筋距离
        /// </summary>
        public double Q3
        {
            get { return (double)GetValue(Q3Property); }
            // Same pairing as Q2: setting Q3 also raises a notification for Q3_Reverse.
            set { SetValue(Q3Property, value); OnPropertyChanged("Q3_Reverse"); }
        }

        /// <summary>
        /// 阳台板锚固筋长度
        /// </summary>
        public double Q5
        {
            get { return (double)GetValue(Q5Property); }
            set { SetValue(Q5Property, value); }
        }

        /// <summary>
        /// 阳台板锚固筋长度
        /// </summary>
        public double Q6
        {
            get { return (double)GetValue(Q6Property); }
            set { SetValue(Q6Property, value); }
        }

        /// <summary>
        /// 阳台顶镶边板左边的宽度
        /// </summary>
        public double TopEdgebandingLeft
        {
            get { return (double)GetValue(TopEdgebandingLeftProperty); }
            set { SetValue(TopEdgebandingLeftProperty, value); }
        }

        /// <summary>
        /// 阳台顶镶边板右边的宽度
        /// </summary>
        public double TopEdgebandingRight
        {
            get { return (double)GetValue(TopEdgebandingRightProperty); }
            set { SetValue(TopEdgebandingRightProperty, value); }
        }

        /// <summary>
        /// 阳台底镶边板左边的宽度
        /// </summary>
        public double BottomEdgebandingLeft
        {
            get { return (double)GetValue(BottomEdgebandingLeftProperty); }
            set { SetValue(BottomEdgebandingLeftProperty, value); }
        }

        /// <summary>
        /// 阳台底镶边板右边的宽度
        /// </summary>
        public double BottomEdgebandingRight
        {
            get { return (double)GetValue(BottomEdgebandingRightProperty); }
            set { SetValue(BottomEdgebandingRightProperty, value); }
        }

        /// <summary>
        /// 阳台框梁宽度，与临边距离为框"梁"外边至外墙皮的距离
        /// </summary>
        public double EdgebandingWidth
        {
            get { return (double)GetValue(EdgebandingWidthProperty); }
            set { SetValue(EdgebandingWidthProperty, value); }
        }

        /// <summary>
        /// 阳台框梁宽度（左），与临边距离为框"梁"外边至外墙皮的距离
        /// </summary>
        public double EdgebandingWidthLeft
        {
            get { return (double)GetValue(EdgebandingWidthLeftProperty); }
            set { SetValue(EdgebandingWidthLeftProperty, value); }
        }
        /// <summary>
        /// 阳台框梁宽度（右），与临边距离为框"梁"外边至外墙皮的距离
        /// </summary>
        public double EdgebandingWidthRight
        {
            get { return (double)GetValue(EdgebandingWidthRightProperty); }
            set { SetValue(EdgebandingWidthRightProperty, value); }
        }

        /// <summary>
        /// 阳台框梁高度
        ///  与临边距离为框“梁”上边至阳台板上边
        /// </summary>
        public double EdgebandingHeight
        {
            get { return (double)GetValue(EdgebandingHeightProperty); }
            set { SetValue(EdgebandingHeightProperty, value); }
        }

        /// <summary>
        /// 阳台边顶面梁宽
        /// </summary>
        public double BeamWidth
        {
            get { return (double)GetValue(BeamWidthProperty); }
            set { SetValue(BeamWidthProperty, value); }
        }

        /// <summary>
        /// 构造柱至阳台边的距离（左边）
        /// </summary>
        public double FloorEdgeLeft
        {
            get { return (double)GetValue(FloorEdgeLeftProperty); }
            set { SetValue(FloorEdgeLeftProperty, value); }
        }

        /// <summary>
        /// 构造柱至阳台边的距离(右边)
        /// </summary>
        public double FloorEdgeRight
        {
            get { return (double)GetValue(FloorEdgeRightProperty); }
            set { SetValue(FloorEdgeRightProperty, value); }
        }

        /// <summary>
        /// 防护墙板厚
        /// </summary>
        public double ProtectBoardThickness
        {
            get { return (double)GetValue(ProtectBoardThicknessProperty); }
            set { SetValue(ProtectBoardThicknessProperty, value); }
        }

        /// <summary>
        /// 构造柱宽度
        /// </summary>
        public double ProtectBeamThickness
        {
            get { return (double)GetValue(ProtectBeamThicknessProperty); }
            set { SetValue(ProtectBeamThicknessProperty, value); }
        }

        /// <summary>
        /// 栏板墙身厚度
        /// </summary>
        public double PouringThickness
        {
            get { return (double)GetValue(PouringThicknessProperty); }
            set { SetValue(PouringThicknessProperty, value); }
        }

        /// <summary>
        /// 滴水线边的距离
        /// </summary>
        public double DriplineEdge
        {
            get { return (double)GetValue(DriplineEdgeProperty); }
            set { SetValue(DriplineEdgeProperty, value); }
        }


        /// <summary>
        /// 阳台板混泥土材质
        /// </summary>
        public ElementId Balcony_Material
        {
            // ElementId is a reference type, so this cast passes a null slot through as null,
            // where the numeric getters would throw.
            get { return (ElementId)GetValue(Balcony_MaterialProperty); }
            set { SetValue(Balcony_MaterialProperty, value); }
        }

        /// <summary>
        /// 阳台板方向角度
        /// </summary>
        public double DirectionAngle
        {
            // The direction angle is stored as given; unlike the rebar angles below, it is not
            // mapped through GetRebarRealAngle.
            get { return (double)GetValue(DirectionAngleProperty); }
            set { SetValue(DirectionAngleProperty, value); }
        }
        #endregion

        #region "钢筋参数"

        /// <summary>
        /// 钢筋材质(主)
        /// </summary>
        public ElementId Rebar_Material
        {
            get
            {
                // The getter reports only the first rebar material, so after a direct edit to any
                // of the other thirteen slots it no longer describes them all.
                return Rebar1_Material;
            }
            set
            {
                // One value fans out to fourteen slots: the four rebar groups, three for each side
                // edge band, three for the top and bottom edge band, and the tie bars, all written
                // in one delegate.
                WantToModify(
                    () =>
                    {
                        SetValue(Rebar1_MaterialProperty, value, false, false);
                        SetValue(Rebar2_MaterialProperty, value, false, false);
                        SetValue(Rebar3_MaterialProperty, value, false, false);
                        SetValue(Rebar4_MaterialProperty, value, false, false);

                        SetValue(Edgebaning_Right_MT_MaterialProperty, value, false, false);
                        SetValue(Edgebaning_Right_Rebar_MaterialProperty, value, false, false);
                        SetValue(Edgebaning_Right_MJ_MaterialProperty, value, false, false);

                        SetValue(Edgebaning_Left_MT_MaterialProperty, value, false, false);
                        SetValue(Edgebaning_Left_Rebar_MaterialProperty, value, false, false);
                        SetValue(Edgebaning_Left_MJ_MaterialProperty, value, false, false);

                        SetValue(Edgebaning_MT_MaterialProperty, value, false, false);
                        SetValue(Edgebaning_Rebar_MaterialProperty, value, false, false);
                        SetValue(Edgebaning_MJ_MaterialProperty, value, false, false);

                        SetValue(Hooping_MaterialProperty, value, false, false);

                    }
                );
            }
        }

        /// <summary>
        /// 钢筋1材质
        /// </summary>
        public ElementId Rebar1_Material
        {
            get { return (ElementId)GetValue(Rebar1_MaterialProperty); }
            // Setting this slot alone leaves the other thirteen material slots untouched; only
            // Rebar_Material writes them together.
            set { SetValue(Rebar1_MaterialProperty, value); }
        }

        /// <summary>
        /// 钢筋2材质
        /// </summary>
        public ElementId Rebar2_Material
        {
            get { return (ElementId)GetValue(Rebar2_MaterialProperty); }
            set { SetValue(Rebar2_MaterialProperty, value); }
        }

        /// <summary>
        /// 钢筋3材质
        /// </summary>
        public ElementId Rebar3_Material
        {
            get { return (ElementId)GetValue(Rebar3_MaterialProperty); }
            set { SetValue(Rebar3_MaterialProperty, value); }
        }

        /// <summary>
        /// 钢筋4材质
        /// </summary>
        public ElementId Rebar4_Material
        {
            get { return (ElementId)GetValue(Rebar4_MaterialProperty); }
            set { SetValue(Rebar4_MaterialProperty, value); }
        }

        /// <summary>
        /// 右侧阳台钢筋混泥土材质
        /// </summary>
        public ElementId Edgebaning_Right_MT_Material
        {
            get { return (ElementId)GetValue(Edgebaning_Right_MT_MaterialProperty); }
            set { SetValue(Edgebaning_Right_MT_MaterialProperty, value); }
        }

        /// <summary>
        /// 右侧阳台钢筋材质
        /// </summary>
        public ElementId Edgebaning_Right_Rebar_Material
        {
            get { return (ElementId)GetValue(Edgebaning_Right_Rebar_MaterialProperty); }
            set { SetValue(Edgebaning_Right_Rebar_MaterialProperty, value); }
        }

        /// <summary>
        ///右侧阳台模具类型 
        /// </summary>
        public ElementId Edgebaning_Right_MJ_Material
        {
            get { return (ElementId)GetValue(Edgebaning_Right_MJ_MaterialProperty); }
            set { SetValue(Edgebaning_Right_MJ_MaterialProperty, value); }
        }

        /// <summary>
        /// 左侧阳台钢筋混泥土材质
        /// </summary>
        public ElementId Edgebaning_Left_MT_Material
        {
            get { return (ElementId)GetValue(Edgebaning_Left_MT_MaterialProperty); }
            set { SetValue(Edgebaning_Left_MT_MaterialProperty, value); }
        }

        /// <summary>
        /// 左侧阳台钢筋材质
        /// </summary>
        public ElementId Edgebaning_Left_Rebar_Material
        {
            get { return (ElementId)GetValue(Edgebaning_Left_Rebar_MaterialProperty); }
            set { SetValue(Edgebaning_Left_Rebar_MaterialProperty, value); }
        }

        /// <summary>
        ///左侧阳台模具类型 
        /// </summary>
        public ElementId Edgebaning_Left_MJ_Material
        {
            get { return (ElementId)GetValue(Edgebaning_Left_MJ_MaterialProperty); }
            set { SetValue(Edgebaning_Left_MJ_MaterialProperty, value); }
        }

        /// <summary>
        /// 顶、底阳台
        /// 钢筋混泥土材质
        /// </summary>
        public ElementId Edgebaning_MT_Material
        {
            get { return (ElementId)GetValue(Edgebaning_MT_MaterialProperty); }
            set { SetValue(Edgebaning_MT_MaterialProperty, value); }
        }

        /// <summary>
        /// 顶、底阳台钢筋材质
        /// </summary>
        public ElementId Edgebaning_Rebar_Material
        {
            get { return (ElementId)GetValue(Edgebaning_Rebar_MaterialProperty); }
            set { SetValue(Edgebaning_Rebar_MaterialProperty, value); }
        }

        /// <summary>
        ///顶、底阳台模具类型 
        /// </summary>
        public ElementId Edgebaning_MJ_Material
        {
            get { return (ElementId)GetValue(Edgebaning_MJ_MaterialProperty); }
            set { SetValue(Edgebaning_MJ_MaterialProperty, value); }
        }

        /// <summary>
        /// 拉筋材质
        /// </summary>
        public ElementId Hooping_Material
        {
            get { return (ElementId)GetValue(Hooping_MaterialProperty); }
            set { SetValue(Hooping_MaterialProperty, value); }
        }
        #endregion

        #region "阳台板顶部钢筋"

        /// <summary>
        /// 旋转钢筋显示角度的计算方法
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        private double GetRebarRealAngle(double angle)
        {
            // Maps a shown angle to a stored one by tolerance comparison on exactly two inputs:
            // -90 becomes 180 and 90 becomes 0.
            if(angle.IsAlmostEqualTo(-90d))
            {
                return 180;
            }
            else if(angle.IsAlmostEqualTo(90))
            {
                return 0;
            }
            else
            {
                // Every other input, including 0, 45 or 270, becomes 90, so the mapping loses
                // information: any angle not near ±90 is stored as 90 and reads back as 0.
                return 90;
            }       
        }


        /// <summary>
        /// 角度修改计算
        /// </summary>
        /// <param name="angle"></param>
        /// <returns></returns>
        private double GetRebarShowAngle(double angle)
        {
            // This reverses GetRebarRealAngle for its three outputs: stored 180 shows as -90,
            // stored 0 shows as 90, and anything else, including the 90 written for other inputs,
            // shows as 0.
            if (angle.IsAlmostEqualTo(180d))
            {
                return -90;
            }
            else if (angle.IsAlmostEqualTo(0))
            {
                return 90;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 左边钢筋是否可见
        /// </summary>
        public int RebarVisible_Left
        {
            // An int flag; nothing here limits it to 0 or 1.
            get { return (int)GetValue(RebarVisible_LeftProperty); }
            set { SetValue(RebarVisible_LeftProperty, value); }
        }
        /// <summary>
        /// 右边钢筋是否可见
        /// </summary>
        public int RebarVisible_Right
        {
            get { return (int)GetValue(RebarVisible_RightProperty); }
            set { SetValue(RebarVisible_RightProperty, value); }
        }


        /// <summary>
        /// 顶部钢筋直径
        /// </summary>
        public double Rebar1Diameter
        {
            get { return (double)GetValue(Rebar1DiameterProperty); }
            set
            {
                WantToModify(() =>
                {
                    // The diameter is stored first, so the hook update and the line-length call
                    // below both run after the new diameter is in its slot.
                    SetValue(Rebar1DiameterProperty, value, false, false);
                    // With the left hook lock at 1, the hook length follows the diameter at 12 d;
                    // for example, a diameter of 10 gives 120. With the lock at any other value,
                    // the hook keeps its previous length.
                    if (Rebar1HookLineLocked_Left == 1)
                        SetValue(Rebar1HookLineLengthProperty, Relation_RebarHookLine12 * value, false, false);
                    // The property's own name is passed to the shared line-length routine, and the
                    // call runs whether or not the hook was updated.
                    RebarLineLengthSetting_DiameterLocked(nameof(Rebar1Diameter));
                }
                );
            }
        }

        /// <summary>
        /// 顶部钢筋与柱截面中心连线偏转角度（左侧)
        /// </summary>
        public double Rebar1Angle
        {
            // The slot holds the converted angle; for example, a caller writing -90 stores 180,
            // and this getter turns 180 back into -90.
            get { return GetRebarShowAngle((double)GetValue(Rebar1AngleProperty)); }
            // Angle writes use the two-argument SetValue directly rather than a WantToModify
            // delegate.
            set { SetValue(Rebar1AngleProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 顶部钢筋与柱截面中心连线偏转角度（左侧)
        /// </summary>
        public double Rebar1AngleUp
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar1AngleUpProperty)); }
            set { SetValue(Rebar1AngleUpProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 顶部钢筋与柱截面中心连线偏转角度（左侧左钢筋)
        /// </summary>
        public double Rebar1Angle_Left
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar1Angle_LeftProperty)); }
            // This follows the same round trip as Rebar1Angle: only -90 and 90 read back as
            // written, and any other input reads back as 0.
            set { SetValue(Rebar1Angle_LeftProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 顶部钢筋与柱截面中心连线偏转角度（左侧左钢筋)
        /// </summary>
        public double Rebar1AngleUp_Left
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar1AngleUp_LeftProperty)); }
            set { SetValue(Rebar1AngleUp_LeftProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 顶部钢筋与柱截面中心连线偏转角度（左侧右钢筋)
        /// </summary>
        public double Rebar1Angle_Right
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar1Angle_RightProperty)); }
            set { SetValue(Rebar1Angle_RightProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 顶部钢筋与柱截面中心连线偏转角度（右侧右钢筋)
        /// </summary>
        public double Rebar1AngleUp_Right
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar1AngleUp_RightProperty)); }
            set { SetValue(Rebar1AngleUp_RightProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 顶部(上)钢筋距离阳台板左侧构造柱的距离
        /// </summary>
        public double Rebar1DistanceLeft
        {
            get { return (double)GetValue(Rebar1DistanceLeftProperty); }
            // A direct write here goes one way: Rebar3DistanceLeft copies into this slot while
            // linked, but nothing here copies back to the side rebar.
            set { SetValue(Rebar1DistanceLeftProperty, value); }
        }

        /// <summary>
        /// 顶部(上)钢筋距离阳台板左侧构造柱的距离1
        /// </summary>
        public double Rebar1DistanceLeft1
        {
            get { return (double)GetValue(Rebar1DistanceLeftProperty1); }
            // Written by Rebar3DistanceLeft1 as well whenever RebarLinkChecked is 1.
            set { SetValue(Rebar1DistanceLeftProperty1, value); }
        }

        /// <summary>
        /// 顶部(上)钢筋距离阳台板右侧构造柱的距离
        /// </summary>
        public double Rebar1DistanceRight
        {
            get { return (double)GetValue(Rebar1DistanceRightProperty); }
            set { SetValue(Rebar1DistanceRightProperty, value); }
        }

        /// <summary>
        /// 顶部(上)钢筋距离阳台板右侧构造柱的距离
        /// </summary>
        public double Rebar1DistanceRight2
        {
            get { return (double)GetValue(Rebar1DistanceRightProperty2); }
            // Written by Rebar3DistanceRight2 as well whenever RebarLinkChecked is 1.
            set { SetValue(Rebar1DistanceRightProperty2, value); }
        }

        /// <summary>
        /// 顶部(上)钢筋距离阳台板左侧构造柱的距离
        /// </summary>
        public double Rebar1DistanceLeft2
        {
            get { return (double)GetValue(Rebar1DistanceLeftProperty2); }
            set { SetValue(Rebar1DistanceLeftProperty2, value); }
        }

        /// <summary>
        /// 顶部(上)钢筋距离阳台板右侧构造柱的距离
        /// </summary>
        public double Rebar1DistanceRight1
        {
            get { return (double)GetValue(Rebar1DistanceRightProperty1); }
            set { SetValue(Rebar1DistanceRightProperty1, value); }
        }

        /// <summary>
        /// 顶部(上)钢筋间距
        /// </summary>
        public double Rebar1Space
        {
            get { return (double)GetValue(Rebar1SpaceProperty); }
            // Rebar3Space also writes this slot while RebarLinkChecked is 1, so an edit here can
            // be replaced by the next side spacing edit.
            set { SetValue(Rebar1SpaceProperty, value); }
        }

        /// <summary>
        /// 顶部钢筋长度
        /// </summary>
        public double Rebar1Length
        {
            get { return (double)GetValue(Rebar1LengthProperty); }
            // Besides direct writes, the BalconyLength setter shifts this length by the change in
            // slab length.
            set { SetValue(Rebar1LengthProperty, value); }
        }

        /// <summary>
        /// 顶部钢筋长度左
        /// </summary>
        public double Rebar1Length_Left
        {
            get { return (double)GetValue(Rebar1Length_LeftProperty); }
            // The left and right top lengths are shifted by the BalconyLength setter in the same
            // way as the main one.
            set { SetValue(Rebar1Length_LeftProperty, value); }
        }

        /// <summary>
        /// 顶部钢筋长度右
        /// </summary>
        public double Rebar1Length_Right
        {
            get { return (double)GetValue(Rebar1Length_RightProperty); }
            set { SetValue(Rebar1Length_RightProperty, value); }
        }

        /// <summary>
        /// 旋转后钢筋水平段长度
        /// </summary>
        public double Rebar1LineLength
        {
            get { return (double)GetValue(Rebar1LineLengthProperty); }
            set { SetValue(Rebar1LineLengthProperty, value); }
        }

        /// <summary>
        /// 顶部钢筋弯钩长度
        /// </summary>
        public double Rebar1HookLineLength
        {
            get { return (double)GetValue(Rebar1HookLineLengthProperty); }
            // Rebar1Diameter overwrites this with 12 times the diameter whenever the left hook
            // lock is 1, so a manual value here lasts only until the next diameter change under
            // that lock.
            set { SetValue(Rebar1HookLineLengthProperty, value); }
        }

        /// <summary>
        /// 旋转后钢筋水平段长度左
        /// </summary>
        public double Rebar1LineLength_Left
        {
            get { return (double)GetValue(Rebar1LineLength_LeftProperty); }
            set { SetValue(Rebar1LineLength_LeftProperty, value); }
        }

        /// <summary>
        /// 顶部钢筋弯钩长度左
        /// </summary>
        public double Rebar1HookLineLength_Left
        {
            get { return (double)GetValue(Rebar1HookLineLength_LeftProperty); }
            // Rebar1Diameter leaves this slot as it is; its locked update writes only
            // Rebar1HookLineLength.
            set { SetValue(Rebar1HookLineLength_LeftProperty, value); }
        }

        /// <summary>
        /// 旋转后钢筋水平段长度右
        /// </summary>
        public double Rebar1LineLength_Right
        {
            get { return (double)GetValue(Rebar1LineLength_RightProperty); }
            set { SetValue(Rebar1LineLength_RightProperty, value); }
        }

        /// <summary>
        /// 顶部钢筋弯钩长度右
        /// </summary>
        public double Rebar1HookLineLength_Right
        {
            get { return (double)GetValue(Rebar1HookLineLength_RightProperty); }
            set { SetValue(Rebar1HookLineLength_RightProperty, value); }
        }

        #endregion

        #region "阳台板底板钢筋1,2"
        /// <summary>
        /// 底板左，右钢筋直径
        /// </summary>
        public double Rebar2Diameter
        {
            get { return (double)GetValue(Rebar2DiameterProperty); }
            set
            {
                WantToModify(() =>
                {
                    // Both diameter slots receive the same value, so Rebar2Diameter1 follows this
                    // setter, while writing Rebar2Diameter1 directly does not flow back.
                    SetValue(Rebar2DiameterProperty, value, false, false);

                    SetValue(Rebar2DiameterProperty1, value, false, false);


                    // The left and right hooks are locked separately; for example, with only the
                    // right lock at 1 and a diameter of 8, the right hook becomes 96 and the left
                    // keeps its value.
                    if (Rebar2HookLineLocked_Left == 1)
                        SetValue(Rebar2HookLineLeftLengthProperty, Relation_RebarHookLine12 * value, false, false);
                    if (Rebar2HookLineLocked_Right == 1)
                        SetValue(Rebar2HookLineRightLengthProperty, Relation_RebarHookLine12 * value, false, false);
                    // Runs after both hook updates and is passed this property's name.
                    RebarLineLengthSetting_DiameterLocked(nameof(Rebar2Diameter));
                }
                );
            }
        }

        /// <summary>
        /// 底板左，右钢筋直径1
        /// </summary>
        public double Rebar2Diameter1
        {
            get { return (double)GetValue(Rebar2DiameterProperty1); }
            // A direct write here can make the two bottom diameters differ until Rebar2Diameter is
            // set again.
            set { SetValue(Rebar2DiameterProperty1, value); }
        }

        /// <summary>
        /// 底板左，右钢筋与柱截面中心连线偏转角度
        /// </summary>
        public double Rebar2Angle
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar2AngleProperty)); }
            // Stored through GetRebarRealAngle, so only -90 and 90 keep their meaning when read
            // back.
            set { SetValue(Rebar2AngleProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 底板左，右钢筋与柱截面中心连线偏转角度
        /// </summary>
        public double Rebar2Angle1
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar2AngleProperty1)); }
            set { SetValue(Rebar2AngleProperty1, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 底筋上排，距离阳台板左侧构造柱的距离
        /// </summary>
        public double Rebar2DistanceUp1
        {
            get { return (double)GetValue(Rebar2DistanceUpProperty1); }
            set { SetValue(Rebar2DistanceUpProperty1, value); }
        }

        /// <summary>
        ///底筋上排，距离阳台板右侧构造柱的距离
        /// </summary>
        public double Rebar2DistanceUp2
        {
            get { return (double)GetValue(Rebar2DistanceUpProperty2); }
            set { SetValue(Rebar2DistanceUpProperty2, value); }
        }

        /// <summary>
        /// 底筋上排，距离阳台板底筋下排的距离
        /// </summary>
        public double Rebar2DistanceDown
        {
            get { return (double)GetValue(Rebar2DistanceDownProperty); }
            set { SetValue(Rebar2DistanceDownProperty, value); }
        }

        /// <summary>
        /// 阳台板底钢筋间距
        /// </summary>
        public double Rebar2Space
        {
            get { return (double)GetValue(Rebar2SpaceProperty); }
            set { SetValue(Rebar2SpaceProperty, value); }
        }

        /// <summary>
        /// 旋转后阳台板底筋水平段长度（右）
        /// </summary>
        public double Rebar2LineLeftLength
        {
            get { return (double)GetValue(Rebar2LineLeftLengthProperty); }
            set { SetValue(Rebar2LineLeftLengthProperty, value); }
        }

        /// <summary>
        /// 旋转后阳台板底筋水平段长度（右）
        /// </summary>
        public double Rebar2LineRightLength
        {
            get { return (double)GetValue(Rebar2LineRightLengthProperty); }
            set { SetValue(Rebar2LineRightLengthProperty, value); }
        }

        /// <summary>
        /// 旋转后阳台板底筋水平段长度（左）
        /// </summary>
        public double Rebar2LineLeftLength1
        {
            get { return (double)GetValue(Rebar2LineLeftLengthProperty1); }
            set { SetValue(Rebar2LineLeftLengthProperty1, value); }
        }

        /// <summary>
        /// 旋转后阳台板底筋水平段长度（左）
        /// </summary>
        public double Rebar2LineRightLength1
        {
            get { return (double)GetValue(Rebar2LineRightLengthProperty1); }
            set { SetValue(Rebar2LineRightLengthProperty1, value); }
        }

        /// <summary>
        /// 阳台底板弯钩长度（右）
        /// </summary>
        public double Rebar2HookLineLeftLength
        {
            get { return (double)GetValue(Rebar2HookLineLeftLengthProperty); }
            // Set to 12 times the diameter by Rebar2Diameter whenever Rebar2HookLineLocked_Left is
            // 1.
            set { SetValue(Rebar2HookLineLeftLengthProperty, value); }
        }

        /// <summary>
        /// 阳台底板弯钩长度（右）
        /// </summary>
        public double Rebar2HookLineRightLength
        {
            get { return (double)GetValue(Rebar2HookLineRightLengthProperty); }
            // Set to 12 times the diameter by Rebar2Diameter whenever Rebar2HookLineLocked_Right
            // is 1.
            set { SetValue(Rebar2HookLineRightLengthProperty, value); }
        }

        /// <summary>
        /// 阳台底板弯钩长度（左）
        /// </summary>
        public double Rebar2HookLineLeftLength1
        {
            get { return (double)GetValue(Rebar2HookLineLeftLengthProperty1); }
            // Rebar2Diameter does not update the suffixed hook slots; it writes only the
            // unsuffixed left and right ones.
            set { SetValue(Rebar2HookLineLeftLengthProperty1, value); }
        }

        /// <summary>
        /// 阳台底板弯钩长度（左）
        /// </summary>
        public double Rebar2HookLineRightLength1
        {
            get { return (double)GetValue(Rebar2HookLineRightLengthProperty1); }
            set { SetValue(Rebar2HookLineRightLengthProperty1, value); }
        }
        #endregion

        #region "阳台板侧边钢筋3"
        /// <summary>
        /// 侧边钢筋直径
        /// </summary>
        public double Rebar3Diameter
        {
            get { return (double)GetValue(Rebar3DiameterProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar3DiameterProperty, value, false, false);
                    // Both conditions must hold: the hook follows at 12 d only for BalconyType 1
                    // with the left lock at 1, and for any other balcony type the hook keeps its
                    // value even when locked.
                    if (BalconyType == 1 && Rebar3HookLineLocked_Left == 1)
                        SetValue(Rebar3HookLineLengthProperty, Relation_RebarHookLine12 * value, false, false);
                    // Called on every diameter change, whatever the balcony type.
                    RebarLineLengthSetting_DiameterLocked(nameof(Rebar3Diameter));
                }
                );
            }
        }

        /// <summary>
        /// 侧边钢筋与柱截面中心连线偏转角度
        /// </summary>
        public double Rebar3Angle
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar3AngleProperty)); }
            // Like the other rebar angles, this stores the GetRebarRealAngle form and reads back
            // through GetRebarShowAngle.
            set { SetValue(Rebar3AngleProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 侧边钢筋与柱截面中心连线偏转角度
        /// </summary>
        public double Rebar3AngleUp
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar3AngleUpProperty)); }
            set { SetValue(Rebar3AngleUpProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 侧边钢筋与柱截面中心连线偏转角度(左)
        /// </summary>
        public double Rebar3Angle_Left
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar3Angle_LeftProperty)); }
            set { SetValue(Rebar3Angle_LeftProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 侧边钢筋与柱截面中心连线偏转角度(左)
        /// </summary>
        public double Rebar3AngleUp_Left
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar3AngleUp_LeftProperty)); }
            set { SetValue(Rebar3AngleUp_LeftProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 侧边钢筋与柱截面中心连线偏转角度(右)
        /// </summary>
        public double Rebar3Angle_Right
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar3Angle_RightProperty)); }
            set { SetValue(Rebar3Angle_RightProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 侧边钢筋与柱截面中心连线偏转角度(右)
        /// </summary>
        public double Rebar3AngleUp_Right
        {
            get { return GetRebarShowAngle((double)GetValue(Rebar3AngleUp_RightProperty)); }
            set { SetValue(Rebar3AngleUp_RightProperty, GetRebarRealAngle(value)); }
        }

        /// <summary>
        /// 侧边钢筋距离阳台板右侧的距离
        /// </summary>
        public double Rebar3DistanceRight
        {
            get { return (double)GetValue(Rebar3DistanceRightProperty); }
            set
            {
                WantToModify(() =>
                {
                    // The side distance is stored first. Then, only while RebarLinkChecked is 1,
                    // the same value is copied to the matching top rebar distance, so the top and
                    // side rows line up.
                    SetValue(Rebar3DistanceRightProperty, value, false, false);
                    if (RebarLinkChecked == 1) SetValue(Rebar1DistanceRightProperty, value, false, false);
                });
            }
        }

        /// <summary>
        /// 侧边钢筋距离阳台板左侧构造柱的距离
        /// </summary>
        public double Rebar3DistanceLeft
        {
            get { return (double)GetValue(Rebar3DistanceLeftProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar3DistanceLeftProperty, value, false, false);
                    // Copies into Rebar1DistanceLeft while RebarLinkChecked is 1; with the flag at
                    // 0, the top value is left as it was.
                    if (RebarLinkChecked == 1) SetValue(Rebar1DistanceLeftProperty, value, false, false);
                });
            }
        }

        /// <summary>
        /// 侧边第二排钢筋距离阳台板右侧的距离
        /// </summary>
        public double Rebar3DistanceRight1
        {
            get { return (double)GetValue(Rebar3DistanceRightProperty1); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar3DistanceRightProperty1, value, false, false);
                    // The second row maps to Rebar1DistanceRight1 under the same link flag.
                    if (RebarLinkChecked == 1) SetValue(Rebar1DistanceRightProperty1, value, false, false);
                });
            }
        }

        /// <summary>
        /// 侧边第二排钢筋距离阳台板左侧构造柱的距离
        /// </summary>
        public double Rebar3DistanceLeft1
        {
            get { return (double)GetValue(Rebar3DistanceLeftProperty1); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar3DistanceLeftProperty1, value, false, false);
                    // The second row maps to Rebar1DistanceLeft1 under the same link flag.
                    if (RebarLinkChecked == 1) SetValue(Rebar1DistanceLeftProperty1, value, false, false);
                });
            }
        }

        /// <summary>
        /// 钢筋距离阳台板右侧的距离（侧边第二排(底)）
        /// </summary>
        public double Rebar3DistanceRight2
        {
            get { return (double)GetValue(Rebar3DistanceRightProperty2); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar3DistanceRightProperty2, value, false, false);
                    // The bottom row maps to Rebar1DistanceRight2 under the same link flag.
                    if (RebarLinkChecked == 1) SetValue(Rebar1DistanceRightProperty2, value, false, false);
                });
            }
        }

        /// <summary>
        /// 钢筋距离阳台板左侧构造柱的距离（侧边第二排(底)）
        /// </summary>
        public double Rebar3DistanceLeft2
        {
            get { return (double)GetValue(Rebar3DistanceLeftProperty2); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Rebar3DistanceLeftProperty2, value, false, false);
                    // The bottom row maps to Rebar1DistanceLeft2 under the same link flag.
                    if (RebarLinkChecked == 1) SetValue(Rebar1DistanceLeftProperty2, value, false, false);
                });
            }
        }

        /// <summary>
        /// 阳台侧边钢筋长度
        /// </summary>
        public double Rebar3Length
        {
            get { return (double)GetValue(Rebar3LengthProperty); }
            // The BalconyLength setter shifts this length by the same difference it applies to the
            // top rebar lengths.
            set { SetValue(Rebar3LengthProperty, value); }
        }

        /// <summary>
        /// 左侧筋长度
        /// </summary>
        public double Rebar3Length_Left
        {
            get { return (double)GetValue(Rebar3Length_LeftProperty); }
            // The left and right side lengths are shifted by BalconyLength changes as well.
            set { SetValue(Rebar3Length_LeftProperty, value); }
        }
        /// <summary>
        /// 右侧筋长度
        /// </summary>
        public double Rebar3Length_Right
        {
            get { return (double)GetValue(Rebar3Length_RightProperty); }
            set { SetValue(Rebar3Length_RightProperty, value); }
        }
        /// <summary>
        /// 侧边钢筋间距
        /// </summary>
        public double Rebar3Space
        {
            get { return (double)GetValue(Rebar3SpaceProperty); }
            set
            {
                WantToModify(() =>
                {
                    // The spacing is copied to Rebar1Space only while RebarLinkChecked is 1; with
                    // the flag at 0, the top spacing is left as set.
                    SetValue(Rebar3SpaceProperty, value, false, false);
                    if (RebarLinkChecked == 1) SetValue(Rebar1SpaceProperty, value, false, false);
                });
            }
        }
        #endregion

        #endregion
    }
}
