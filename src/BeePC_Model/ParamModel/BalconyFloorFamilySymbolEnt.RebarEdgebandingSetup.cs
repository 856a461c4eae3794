/*
 * Models the edge-banding rebars of a balcony family type in two layers. A single rebar keeps its
 * offsets, hook, out length, diameter and end types as Revit parameters. A group holds sixteen of
 * these: rows 0 to 6 with two columns each, plus an upper pair. The group's Init builds the rebars
 * one at a time, setting the shared static StaticIndexName and StaticRebarType just before each
 * constructor copies them. InitPropertyValueDic reads the group's spacings, beam height and row
 * assignments from the element, with the assignments stored as extended schema data that default
 * to -1. InitGroup fills unset values, maps row descriptors to rebar pairs, forwards the rebars'
 * change events, and splits the rows into sorted top, middle and bottom lists that the
 * edge-distance helpers read.
 */
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 阳台模型类
    /// </summary>
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor, IBeePCHost
    {
        /// <summary>
        /// 阳台封边钢筋类
        /// </summary>
       public partial class RebarEdgebandingEnt : BaseElementParamEnt
        {
            #region 构造函数
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="element">若无，则传入null</param>
            public RebarEdgebandingEnt(Element element,BalconyFloorFamilySymbolEnt familySymbolEnt) : base(element)
            {
                // UpdateOutLength reads EdgebandingProtectThickness from this owner, so a rebar
                // built with null here throws NullReferenceException there.
                FamilySymbolEnt = familySymbolEnt;
                // IndexName and RebarType are snapshots of the statics taken at construction.
                // RebarEdgebandingGroup.Init changes StaticIndexName before each new rebar, so
                // each instance keeps its own name (for example 左00, then 左01), and later changes
                // to the statics never reach it.
                IndexName = StaticIndexName;
                RebarType = StaticRebarType;
            }
            #endregion

            /// <summary>
            /// 钢筋名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 钢筋ID
            /// </summary>
            public int ID { get; set; }
            /// <summary>
            /// 索引名称，用于参数赋予时，确定上下左右唯一。
            /// </summary>
            public string IndexName { get; private set; } = "右00";

            /// <summary>
            /// 钢筋类型
            /// </summary>
            /// <remarks>
            /// 分左右和上下两个方向
            /// ==1：左右方向
            /// ！=1：上下方向
            /// </remarks>
            public int RebarType { get; private set; } = 1;

            /// <summary>
            /// 所属于模型
            /// </summary>
            public BalconyFloorFamilySymbolEnt FamilySymbolEnt { get; set; }

            /// <summary>
            /// 下一根钢筋的索引名称，所在组在构造每根钢筋前设定，构造函数复制到 IndexName
            /// </summary>
            public static string StaticIndexName { get; set; } = "右00";

            /// <summary>
            /// 下一根钢筋的钢筋类型（1 左右方向，其余上下方向），构造函数复制到 RebarType
            /// </summary>
            public static int StaticRebarType { get; set; } = 1;

            /// <summary>
            /// 复制另一根钢筋的全部参数值（按各自的 XxxProperty 一一对应）
            /// </summary>
            public void CopyFrom(RebarEdgebandingEnt ent)
            {
                // Reflection over the public properties of RebarEdgebandingEnt whose type is
                // RevitParamProperty picks up every XxxProperty descriptor. Name, ID, IndexName
                // and RebarType are not of that type, so they are not copied.
                foreach (PropertyInfo info in typeof(RebarEdgebandingEnt).GetProperties().Where(p => p.PropertyType == typeof(RevitParamProperty)))
                {
                    // The descriptor is read from each object separately, so values are paired by
                    // property name even when the two rebars hold different descriptor objects.
                    // Passing false twice matches how UpdateOutLength writes its values.
                    SetValue((RevitParamProperty)info.GetValue(this), ent.GetValue((RevitParamProperty)info.GetValue(ent)), false, false);
                }
            }

            /// <summary>
            /// 左或上方向名称
            /// </summary>
            private string LU_DirectionName
            {
                get
                {
                    // Reads the static StaticRebarType, which holds the value set for the most
                    // recently built rebar, not this instance's RebarType. A value of 1 yields 左,
                    // and any other value yields 上.
                    if (StaticRebarType != 1) return "上";
                    return "左";
                }
            }

            /// <summary>
            /// 右或下方向名称
            /// </summary>
            private string RD_DirectionName
            {
                get
                {
                    // Uses the same static test as LU_DirectionName: 1 yields 右, and any other
                    // value yields 下.
                    if (StaticRebarType != 1) return "下";
                    return "右";
                }
            }
            #region 参数属性
            #region 左上方向参数
            /// <summary>
            /// 上左偏移量
            /// </summary>
            public RevitParamProperty EdgebandingUpOffset_RDProperty { get; set; }
            /// <summary>
            /// 上左偏移量
            /// </summary>
            public double EdgebandingUpOffset_RD
            {
                get
                {
                    // The cast unboxes, so the stored value must be a boxed double; a boxed int or
                    // a null from GetValue throws here. The other double accessors in this class
                    // follow the same pattern.
                    return (double)GetValue(EdgebandingUpOffset_RDProperty);
                }
                // Uses the two-argument SetValue, while UpdateOutLength and CopyFrom pass two
                // extra false flags.
                set { SetValue(EdgebandingUpOffset_RDProperty, value); }
            }
            /// <summary>
            /// 上下偏移量
            /// </summary>
            public RevitParamProperty EdgebandingUpOffset_LUProperty { get; set; }
            /// <summary>
            /// 上下偏移量
            /// </summary>
            public double EdgebandingUpOffset_LU
            {
                get
                {
                    return (double)GetValue(EdgebandingUpOffset_LUProperty);
                }
                set { SetValue(EdgebandingUpOffset_LUProperty, value); }
            }

            /// <summary>
            /// 左右偏移量
            /// </summary>
            public RevitParamProperty EdgebandingLeftOffset_RDProperty { get; set; }
            /// <summary>
            /// 左右偏移量
            /// </summary>
            public double EdgebandingLeftOffset_RD
            {
                get
                {
                    return (double)GetValue(EdgebandingLeftOffset_RDProperty);
                }
                set { SetValue(EdgebandingLeftOffset_RDProperty, value); }
            }
            /// <summary>
            /// 左右偏移量
            /// </summary>
            public RevitParamProperty EdgebandingLeftOffset_LUProperty { get; set; }
            /// <summary>
            /// 左右偏移量
            /// </summary>
            public double EdgebandingLeftOffset_LU
            {
                get
                {
                    return (double)GetValue(EdgebandingLeftOffset_LUProperty);
                }
                set { SetValue(EdgebandingLeftOffset_LUProperty, value); }
            }
            #endregion
            #region 下右方向参数
            /// <summary>
            /// 弯钩长度
            /// </summary>
            public RevitParamProperty EdgebandingHookLineLength_RDProperty { get; set; }
            /// <summary>
            /// 弯钩长度
            /// </summary>
            public double EdgebandingHookLineLength_RD
            {
                get
                {
                    return (double)GetValue(EdgebandingHookLineLength_RDProperty);
                }
                set { SetValue(EdgebandingHookLineLength_RDProperty, value); }
            }
            /// <summary>
            /// 弯钩长度
            /// </summary>
            public RevitParamProperty EdgebandingHookLineLength_LUProperty { get; set; }
            /// <summary>
            /// 弯钩长度
            /// </summary>
            public double EdgebandingHookLineLength_LU
            {
                get
                {
                    return (double)GetValue(EdgebandingHookLineLength_LUProperty);
                }
                set { SetValue(EdgebandingHookLineLength_LUProperty, value); }
            }
            /// <summary>
            /// 弯钩角度
            /// </summary>
            public RevitParamProperty EdgebandingAngle_RDProperty { get; set; }
            /// <summary>
            /// 弯钩角度
            /// </summary>
            public double EdgebandingAngle_RD
            {
                get
                {
                    return (double)GetValue(EdgebandingAngle_RDProperty);
                }
                set { SetValue(EdgebandingAngle_RDProperty, value); }
            }
            /// <summary>
            /// 弯钩角度
            /// </summary>
            public RevitParamProperty EdgebandingAngle_LUProperty { get; set; }
            /// <summary>
            /// 弯钩角度
            /// </summary>
            public double EdgebandingAngle_LU
            {
                get
                {
                    return (double)GetValue(EdgebandingAngle_LUProperty);
                }
                set { SetValue(EdgebandingAngle_LUProperty, value); }
            }
            /// <summary>
            /// 左右外伸长度
            /// </summary>
            public RevitParamProperty EdgebandingOutLength_RDProperty { get; set; }
            /// <summary>
            /// 左右外伸长度
            /// </summary>
            public double EdgebandingOutLength_RD
            {
                get
                {
                    return (double)GetValue(EdgebandingOutLength_RDProperty);
                }
                set { SetValue(EdgebandingOutLength_RDProperty, value); }
            }
            /// <summary>
            /// 上下外伸长度
            /// </summary>
            public RevitParamProperty EdgebandingOutLength_LUProperty { get; set; }
            /// <summary>
            /// 上下外伸长度
            /// </summary>
            public double EdgebandingOutLength_LU
            {
                get
                {
                    return (double)GetValue(EdgebandingOutLength_LUProperty);
                }
                set { SetValue(EdgebandingOutLength_LUProperty, value); }
            }

            /// <summary>
            /// 钢筋直径
            /// </summary>
            public RevitParamProperty EdgebandingDiameterProperty { get; set; }
            /// <summary>
            /// 钢筋直径
            /// </summary>
            public double EdgebandingDiameter
            {
                get
                {
                    return (double)GetValue(EdgebandingDiameterProperty);
                }
                set { SetValue(EdgebandingDiameterProperty, value); }
            }
            #endregion
            /// <summary>
            /// 端部样式 上或左
            /// </summary>
            public RevitParamProperty EdgebandingEndType_LUProperty { get; set; }
            /// <summary>
            /// 端部样式 上或左
            /// </summary>
            public int EdgebandingEndType_LU
            {
                get {
                    // When this rebar has no LU end-type descriptor, the getter reports 0 and the
                    // setter drops the write instead of passing null on to GetValue or SetValue.
                    if (EdgebandingEndType_LUProperty == null) return 0;
                    return (int)GetValue(EdgebandingEndType_LUProperty);
                }
                set {
                    if (EdgebandingEndType_LUProperty == null) return;
                    SetValue(EdgebandingEndType_LUProperty, value); }
            }

            /// <summary>
            /// 端部样式 下或右
            /// </summary>
            public RevitParamProperty EdgebandingEndType_RDProperty { get; set; }
            /// <summary>
            /// 端部样式 下或右
            /// </summary>
            public int EdgebandingEndType_RD
            {
                get
                {
                    // Both RD accessors test EdgebandingEndType_LUProperty, not
                    // EdgebandingEndType_RDProperty. As a result, the RD end type reads 0 and
                    // ignores writes whenever the LU descriptor is null.
                    if (EdgebandingEndType_LUProperty == null) return 0;
                    return (int)GetValue(EdgebandingEndType_RDProperty);
                }
                set
                {
                    if (EdgebandingEndType_LUProperty == null) return;
                    SetValue(EdgebandingEndType_RDProperty, value);
                }
            }

            #endregion

            /// <summary>
            /// 根据封边主筋长度
            /// </summary>
            public void UpdateOutLength(double edgebaningWidth_LU, double edgebaningWidth_RD)
            {
                //right & down
                double value = edgebaningWidth_RD - FamilySymbolEnt.EdgebandingProtectThickness;
                // Out length is the protruding width less the owner's cover: a width of 200 with
                // EdgebandingProtectThickness 20 gives 180. The right or down side is written for
                // every rebar type.
                SetValue(EdgebandingOutLength_RDProperty, value,false,false);

                //left & up
                if (RebarType == 1)
                {
                    // Only left-right rebars (RebarType 1) also get a left-side out length.
                    // Up-down rebars keep whatever EdgebandingOutLength_LU they already hold.
                    value = edgebaningWidth_LU - FamilySymbolEnt.EdgebandingProtectThickness;
                    SetValue(EdgebandingOutLength_LUProperty, value, false, false);
                }
            }

        }
       /// <summary>
       /// 封边钢筋组
       /// </summary>
       public partial class RebarEdgebandingGroup : BaseElementParamEnt
        {
            public void UpdateOutLength(double edgebaningWidth_LU, double edgebaningWidth_RD)
            {
                // All sixteen rebars receive the same pair of widths, and each one decides from
                // its own RebarType whether its LU side changes.
                this.Edgebanding00.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding01.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding10.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding11.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding20.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding21.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding30.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding31.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding40.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding41.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding50.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding51.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding60.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.Edgebanding61.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.EdgebandingUp0.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
                this.EdgebandingUp1.UpdateOutLength(edgebaningWidth_LU, edgebaningWidth_RD);
            }
            /// <summary>
            /// 0行0列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding00 { get; private set; }

            /// <summary>
            /// 0行1列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding01 { get; private set; }

            /// <summary>
            /// 1行0列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding10 { get; private set; }

            /// <summary>
            /// 1行1列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding11 { get; private set; }

            /// <summary>
            /// 2行0列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding20 { get; private set; }

            /// <summary>
            /// 2行1列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding21 { get; private set; }

            /// <summary>
            /// 3行0列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding30 { get; private set; }

            /// <summary>
            /// 3行1列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding31 { get; private set; }

            /// <summary>
            /// 4行0列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding40 { get; private set; }

            /// <summary>
            /// 4行1列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding41 { get; private set; }

            /// <summary>
            /// 5行0列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding50 { get; private set; }

            /// <summary>
            /// 5行1列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding51 { get; private set; }

            /// <summary>
            /// 6行0列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding60 { get; private set; }

            /// <summary>
            /// 6行1列钢筋
            /// </summary>
            public RebarEdgebandingEnt Edgebanding61 { get; private set; }

            /// <summary>
            /// 上部钢筋0列钢筋
            /// </summary>
            public RebarEdgebandingEnt EdgebandingUp0 { get; private set; }

            /// <summary>
            /// 上部钢筋1列钢筋
            /// </summary>
            public RebarEdgebandingEnt EdgebandingUp1 { get; private set; }

            /// <summary>
            /// Registers the group-level descriptors afresh on each call, embedding the current
            /// StaticGroupName in each Revit parameter name. StaticGroupName must therefore hold
            /// this group's name before this runs. With 左, for example, the first spacing reads the
            /// parameter 封边左钢筋间距12.
            /// </summary>
            protected override void InitPropertyValueDic(Element element)
            {
                // Clearing first means the dictionary holds only values read in this call, keyed
                // by the descriptors just registered.
                propertyValueDic.Clear();

                EdgebandingSpace_12Property = RevitParamProperty.Register("EdgebandingSpace_12", typeof(double), "封边" + StaticGroupName + "钢筋间距12");
                EdgebandingSpace_23Property = RevitParamProperty.Register("EdgebandingSpace_23", typeof(double), "封边" + StaticGroupName + "钢筋间距23");
                EdgebandingSpace_34Property = RevitParamProperty.Register("EdgebandingSpace_34", typeof(double), "封边" + StaticGroupName + "钢筋间距34");
                EdgebandingSpace_45Property = RevitParamProperty.Register("EdgebandingSpace_45", typeof(double), "封边" + StaticGroupName + "钢筋间距45");
                EdgebandingSpace_56Property = RevitParamProperty.Register("EdgebandingSpace_56", typeof(double), "封边" + StaticGroupName + "钢筋间距56");
                EdgebandingSpace_67Property = RevitParamProperty.Register("EdgebandingSpace_67", typeof(double), "封边" + StaticGroupName + "钢筋间距67");
                BeamHeightProperty = RevitParamProperty.Register("BeamHeight", typeof(double), StaticGroupName + "悬挑梁梁高");
                EdgebandingRebarRowsProperty = RevitParamProperty.Register("EdgebandingRebarRows", typeof(Int32), "封边" + StaticGroupName + "钢筋排数");
                EdgebandingSpace20Property = RevitParamProperty.Register("EdgebandingSpace20", typeof(double), "封边" + StaticGroupName + "20钢筋间距");
                EdgebandingDistance20Property = RevitParamProperty.Register("EdgebandingDistance20", typeof(double), "封边" + StaticGroupName + "20钢筋距边");
                EdgebandingDistanceUpProperty = RevitParamProperty.Register("EdgebandingDistance20", typeof(double), "封边" + StaticGroupName + "上部钢筋距边");
                // Row assignments live in extended schema data under English keys built from
                // _EnglishGroupName, with -1 as the registered default. InitGroup treats -1 as
                // unset and replaces it.
                EdgebandingRebarRowsTopProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebarRowsTop" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebarRowsMidProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebarRowsMid" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebarRowsBottomProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebarRowsBottom" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebarUpGroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebarUpGroup" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebar0GroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebar0Group" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebar1GroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebar1Group" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebar2GroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebar2Group" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebar3GroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebar3Group" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebar4GroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebar4Group" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebar5GroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebar5Group" + this._EnglishGroupName, null, defaultValue: -1);
                EdgebandingRebar6GroupProperty = RevitParamProperty.Register_ExpandParam_Int("EdgebandingRebar6Group" + this._EnglishGroupName, null, defaultValue: -1);


                // Only the descriptors in this list get an entry in propertyValueDic; the entries
                // are keyed by descriptor, so list order does not affect lookups.
                foreach (var item in new List<RevitParamProperty>()
                {
                   EdgebandingSpace_12Property,
                   EdgebandingSpace_23Property,
                   EdgebandingSpace_34Property,
                   EdgebandingSpace_45Property,
                   EdgebandingSpace_56Property,
                   EdgebandingSpace_67Property,
                   BeamHeightProperty,
                   EdgebandingRebarRowsProperty,
                   EdgebandingRebarRowsTopProperty,
                   EdgebandingRebarRowsMidProperty,
                   EdgebandingRebarRowsBottomProperty,
                   EdgebandingRebarUpGroupProperty,
                   EdgebandingRebar0GroupProperty,
                   EdgebandingRebar1GroupProperty,
                   EdgebandingRebar2GroupProperty,
                   EdgebandingRebar3GroupProperty,
                   EdgebandingRebar4GroupProperty,
                   EdgebandingRebar5GroupProperty,
                   EdgebandingRebar6GroupProperty,
                   EdgebandingSpace20Property,
                   EdgebandingDistance20Property,
                   EdgebandingDistanceUpProperty
            })
                {
                    object obj = null;
                    if (element == null)
                    {
                        obj = null;//使用默认值
                    }
                    else
                    {
                        if (item.IsExpandParam)
                        {
                            // Extended parameters are read as text from the element's schema data
                            // rather than from a Revit Parameter.
                            var str = BeePC_ResourceLibrary.RevitLibrary.RevitExpand.ReadSchemaPFromElement(element, item.RevitParamName);
                            // Missing or empty text falls back to -1 in the descriptor's type, the
                            // same unset marker as the registered default.
                            if (string.IsNullOrEmpty(str))
                            {
                                //使用默认值
                                if (item.ValueType == typeof(int))
                                {
                                    obj = -1;
                                }
                                else if (item.ValueType == typeof(double))
                                {
                                    obj = -1d;
                                }
                                else if (item.ValueType == typeof(string))
                                {
                                    obj = "-1";
                                }

                            }
                            else
                            {
                                if (item.ValueType == typeof(int))
                                {
                                    // int.Parse and double.Parse throw FormatException on text
                                    // that is not a number, and double.Parse follows the current
                                    // culture's decimal separator.
                                    obj = int.Parse(str);
                                }
                                else if (item.ValueType == typeof(double))
                                {
                                    obj = double.Parse(str);
                                }
                                else if (item.ValueType == typeof(string))
                                {
                                    obj = str;
                                }
                            }
                        }
                        else if (item.ValueType == typeof(bool))
                        {
                            // Ordinary parameters go through a typed helper chosen by ValueType. A
                            // type outside these six branches leaves obj null.
                            obj = GetParamBool(element, item);
                        }
                        else if (item.ValueType == typeof(int))
                        {
                            obj = GetParamInt(element, item);
                        }
                        else if (item.ValueType == typeof(double))
                        {
                            obj = GetParamDouble(element, item);
                        }
                        else if (item.ValueType == typeof(string))
                        {
                            obj = GetParamString(element, item);
                        }
                        else if (item.ValueType == typeof(ElementId))
                        {
                            obj = GetParamElementId(element, item);
                        }
                        else if (item.ValueType == typeof(Element))
                        {
                            obj = GetParamElement(element, item);
                        }

                    }
                    // Every listed descriptor gets an entry, holding null when there is no element
                    // or when no type branch matched.
                    propertyValueDic.Add(item, new RevitParamValue(obj));
                }

            }

            /// <summary>
            /// 挑出钢筋宽度
            /// </summary>
            /// <returns></returns>
            private double EdgebandingWidth()
            {
                // Picks the width by group name: 左 uses EdgebandingWidthLeft, 右 uses
                // EdgebandingWidthRight, and any other name uses the shared EdgebandingWidth.
                double s = 0;
                if (this.GroupName == "左")
                    s = FamilySymbolEnt.EdgebandingWidthLeft;
                else if (this.GroupName == "右")
                    s = FamilySymbolEnt.EdgebandingWidthRight;
                else
                    s =  FamilySymbolEnt.EdgebandingWidth;
                return s;
            }

            /// <summary>
            /// 指定钢筋到边缘的距离
            /// </summary>
            /// <param name="edgebanding">钢筋</param>
            /// <returns></returns>
            private double GetEdge(RebarEdgebandingEnt edgebanding)
            {
                // A rebar outside every row of _rowToEdge has distance 0. This covers every rebar
                // until InitGroup fills the map.
                RevitParamProperty row = GetRowProperty(edgebanding);
                if (row == null)
                    return 0;
                // Compares references against index 0 of the row's pair. The column-0 rebar is
                // measured from its own edge, and the other is measured from the opposite edge.
                if (this._rowToEdge[row][0] == edgebanding)
                {
                    return GetEdge0(row, edgebanding);
                }
                else
                {
                    return GetEdge1(row, edgebanding);
                }
            }

            /// <summary>
            /// 计算到0边缘的距离
            /// </summary>
            /// <param name="row"></param>
            /// <param name="edgebanding"></param>
            /// <returns></returns>
            private double GetEdge0(RevitParamProperty row, RebarEdgebandingEnt edgebanding)
            {
                // Rebars in DefaultEdgebandingList sit at cover plus row diff plus half the
                // hooping diameter. All others sit inside the hoop at cover plus hoop diameter
                // plus half their own diameter; for example, cover 20, hoop 8 and bar 12 give 20 +
                // 8 + 6 = 34.
                if (this.DefaultEdgebandingList.Contains(edgebanding))
                {
                    double diff = 0;
                    // Rows in the top list use EdgebandingDiff_Up and middle rows use
                    // EdgebandingDiff. Bottom rows, and rows in no list, use EdgebandingDiff_Down.
                    if (this._toprows.Contains(row))
                        diff = this.EdgebandingDiff_Up;
                    else if (this._midrows.Contains(row))
                        diff = this.EdgebandingDiff;
                    else
                        diff = this.EdgebandingDiff_Down;
                    return FamilySymbolEnt.EdgebandingProtectThickness + diff + FamilySymbolEnt.HoopingDiameter / 2;
                }
                else
                {
                    return FamilySymbolEnt.EdgebandingProtectThickness + FamilySymbolEnt.HoopingDiameter + edgebanding.EdgebandingDiameter / 2;
                }
            }

            /// <summary>
            /// 计算到1边缘的距离
            /// </summary>
            /// <param name="row"></param>
            /// <param name="edgebanding"></param>
            /// <returns></returns>
            private double GetEdge1(RevitParamProperty row, RebarEdgebandingEnt edgebanding)
            {
                // Column 1 mirrors column 0 across the group width: a width of 200 and a column-0
                // distance of 34 give 166. The column-0 formula here uses the column-1 rebar's own
                // diameter.
                return this.EdgebandingWidth() - GetEdge0(row, edgebanding);
            }

            /// <summary>
            /// 指定钢筋所属的行属性
            /// </summary>
            /// <param name="edgebanding"></param>
            /// <returns></returns>
            private RevitParamProperty GetRowProperty(RebarEdgebandingEnt edgebanding)
            {
                // Scans the row pairs in turn and returns the first row containing the rebar. Null
                // means the rebar is in no row.
                foreach (var kv in _rowToEdge)
                {
                    if (kv.Value.Contains(edgebanding))
                        return kv.Key;
                }
                return null;
            }

            /// <summary>
            /// 指定钢筋所属的列索引(0或1)
            /// </summary>
            /// <param name="edgebanding"></param>
            /// <returns></returns>
            private int GetColumn(RebarEdgebandingEnt edgebanding)
            {
                // A rebar found in no row reports column 0.
                RevitParamProperty row = GetRowProperty(edgebanding);
                if (row == null)
                    return 0;
                if (this._rowToEdge[row][0] == edgebanding)
                    return 0;
                else
                    return 1;
            }

            /// <summary>
            /// 获取总共高度减去0行1列，1行1列，2行1列，3行1列的主筋直径
            /// </summary>
            /// <returns>总长度</returns>
            private double Get_bottomHeight()
            {
                // Subtracts the owning symbol's GetEdgebanding1011Height for this group from this
                // group's BeamHeight.
                return BeamHeight - FamilySymbolEnt.GetEdgebanding1011Height(this);
            }

            /// <summary>
            /// Order matters here because each rebar copies StaticIndexName and StaticRebarType
            /// when it is built, so each assignment must come before its own new. When this
            /// returns, the statics still hold this group's last values.
            /// </summary>
            private void Init(Element element)
            {
                this.GroupName = StaticGroupName;
                // An empty group name builds left-right rebars (type 1), and any named group
                // builds up-down rebars (type 2). LU_DirectionName and RD_DirectionName read this
                // same static for every rebar.
                RebarEdgebandingEnt.StaticRebarType = StaticGroupName == "" ? 1 : 2;
                // Index names join the group name with row and column digits; for example, group 左
                // gives 左00 for row 0, column 0.
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "00";
                this.Edgebanding00 = new RebarEdgebandingEnt(element,FamilySymbolEnt) { Name = "Edgebanding00" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "01";
                this.Edgebanding01 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding01" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "10";
                this.Edgebanding10 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding10" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "11";
                this.Edgebanding11 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding11" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "20";
                this.Edgebanding20 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding20" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "21";
                this.Edgebanding21 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding21" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "30";
                this.Edgebanding30 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding30" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "31";
                this.Edgebanding31 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding31" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "40";
                this.Edgebanding40 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding40" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "41";
                this.Edgebanding41 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding41" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "50";
                this.Edgebanding50 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding50" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "51";
                this.Edgebanding51 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding51" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "60";
                this.Edgebanding60 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding60" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "61";
                this.Edgebanding61 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "Edgebanding61" };
                // The upper pair's index names use 上部钢筋 followed by the column digit, in place of
                // a row digit.
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "上部钢筋0";
                this.EdgebandingUp0 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "EdgebandingUp0" };
                RebarEdgebandingEnt.StaticIndexName = StaticGroupName + "上部钢筋1";
                this.EdgebandingUp1 = new RebarEdgebandingEnt(element, FamilySymbolEnt) { Name = "EdgebandingUp1" };
            }

            /// <summary>
            /// Requires Init and InitPropertyValueDic to have run first, because it reads the
            /// row-assignment values and places the rebar properties into pairs. A second call
            /// would add duplicate keys to the _sortrule dictionary and throw ArgumentException.
            /// </summary>
            private void InitGroup()
            {
                #region 为组设定默认值
                // A value of -1 means unset. RowsTop defaults to 1 for BalconyType 2 and to 0
                // otherwise, while RowsMid and RowsBottom default to 1.
                if (this.EdgebandingRebarRowsTop == -1)
                {
                    if (FamilySymbolEnt.BalconyType == 2)
                    {
                        this.SetValue(EdgebandingRebarRowsTopProperty, 1, false, false);
                    }
                    else
                    {
                        this.SetValue(EdgebandingRebarRowsTopProperty, 0, false, false);
                    }
                }
                if (this.EdgebandingRebarRowsMid == -1)
                {
                    this.SetValue(EdgebandingRebarRowsMidProperty, 1, false, false);
                }
                if (this.EdgebandingRebarRowsBottom == -1)
                {
                    this.SetValue(EdgebandingRebarRowsBottomProperty, 1, false, false);
                }
                // Default bucket per row: the upper pair goes in 1 (top), row 0 in 2 (middle) and
                // row 1 in 3 (bottom). Rows 2 to 6 get 0, which the bucketing below puts in no
                // list.
                if (this.EdgebandingRebarUpGroup == -1)
                {
                    this.SetValue(EdgebandingRebarUpGroupProperty, 1, false, false);
                }
                if (this.EdgebandingRebar0Group == -1)
                {
                    this.SetValue(EdgebandingRebar0GroupProperty, 2, false, false);
                }
                if (this.EdgebandingRebar1Group == -1)
                {
                    this.SetValue(EdgebandingRebar1GroupProperty, 3, false, false);
                }
                if (this.EdgebandingRebar2Group == -1)
                {
                    this.SetValue(EdgebandingRebar2GroupProperty, 0, false, false);
                }
                if (this.EdgebandingRebar3Group == -1)
                {
                    this.SetValue(EdgebandingRebar3GroupProperty, 0, false, false);
                }
                if (this.EdgebandingRebar4Group == -1)
                {
                    this.SetValue(EdgebandingRebar4GroupProperty, 0, false, false);
                }
                if (this.EdgebandingRebar5Group == -1)
                {
                    this.SetValue(EdgebandingRebar5GroupProperty, 0, false, false);
                }
                if (this.EdgebandingRebar6Group == -1)
                {
                    this.SetValue(EdgebandingRebar6GroupProperty, 0, false, false);
                }
                #endregion
                #region 添加排序规则
                // Fixed sort ranks: row 0, row 1, the upper pair, then rows 2 to 6. The upper pair
                // therefore sorts between rows 1 and 2 when they share a bucket.
                this._sortrule.Add(EdgebandingRebar0GroupProperty, 0);
                this._sortrule.Add(EdgebandingRebar1GroupProperty, 1);
                this._sortrule.Add(EdgebandingRebarUpGroupProperty, 2);
                this._sortrule.Add(EdgebandingRebar2GroupProperty, 3);
                this._sortrule.Add(EdgebandingRebar3GroupProperty, 4);
                this._sortrule.Add(EdgebandingRebar4GroupProperty, 5);
                this._sortrule.Add(EdgebandingRebar5GroupProperty, 6);
                this._sortrule.Add(EdgebandingRebar6GroupProperty, 7);
                #endregion
                #region 为每行绑定列
                // Each row descriptor maps to its pair with column 0 first, and GetEdge and
                // GetColumn depend on that position.
                this._rowToEdge.Add(EdgebandingRebar0GroupProperty, new RebarEdgebandingEnt[] { Edgebanding00, Edgebanding01 });
                this._rowToEdge.Add(EdgebandingRebar1GroupProperty, new RebarEdgebandingEnt[] { Edgebanding10, Edgebanding11 });
                this._rowToEdge.Add(EdgebandingRebarUpGroupProperty, new RebarEdgebandingEnt[] { EdgebandingUp0, EdgebandingUp1 });
                this._rowToEdge.Add(EdgebandingRebar2GroupProperty, new RebarEdgebandingEnt[] { Edgebanding20, Edgebanding21 });
                this._rowToEdge.Add(EdgebandingRebar3GroupProperty, new RebarEdgebandingEnt[] { Edgebanding30, Edgebanding31 });
                this._rowToEdge.Add(EdgebandingRebar4GroupProperty, new RebarEdgebandingEnt[] { Edgebanding40, Edgebanding41 });
                this._rowToEdge.Add(EdgebandingRebar5GroupProperty, new RebarEdgebandingEnt[] { Edgebanding50, Edgebanding51 });
                this._rowToEdge.Add(EdgebandingRebar6GroupProperty, new RebarEdgebandingEnt[] { Edgebanding60, Edgebanding61 });
                #endregion
                #region 参数变化事件绑定
                foreach (var kv in _rowToEdge)
                {
                    foreach (var item in kv.Value)
                    {
                        // All sixteen rebars forward their changes to the group. ParamChanging's
                        // Cancel takes the result of OnParamChanging, so the group can veto a
                        // rebar's change, and ParamChanged passes the refresh flag through.
                        item.ParamChanging += (e) => { e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value); };
                        item.ParamChanged += (e) => { OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh); };
                    }
                }
                #endregion
                #region 参数行排序
                foreach (var kv in this._sortrule)
                {
                    // The cast unboxes the stored int. A value of 1 puts the row in the top list,
                    // 2 in the middle list and 3 in the bottom list; 0 or any other value puts it
                    // in none.
                    var rv = (int)this.GetValue(kv.Key);
                    if (rv == 1)
                        this._toprows.Add(kv.Key);
                    else if (rv == 2)
                        this._midrows.Add(kv.Key);
                    else if (rv == 3)
                        this._bottomrows.Add(kv.Key);
                }
                // Dictionary enumeration order is not guaranteed, so each list is sorted by rank
                // afterwards. If rows 0 and 2 both hold 2, for example, the middle list becomes
                // row 0 then row 2.
                var ge = new GroupCompare(this._sortrule);
                this._toprows.Sort(ge);
                this._midrows.Sort(ge);
                this._bottomrows.Sort(ge);

                #endregion
                // Runs only after all three lists are filled and sorted.
                this.RowsChanged();
            }

        }

        /// <summary>
        /// 参数行比较器
        /// </summary>
        public class GroupCompare : IComparer<RevitParamProperty>
        {
            /// <summary>
            /// Holds the group's own dictionary rather than a copy, so ranks added there later are
            /// seen here too.
            /// </summary>
            private Dictionary<RevitParamProperty, int> _sortrule;
            public GroupCompare(Dictionary<RevitParamProperty, int> sortrule)
            {
                this._sortrule = sortrule;
            }

            public int Compare(RevitParamProperty x, RevitParamProperty y)
            {
                // Descriptors without a rank get int.MaxValue and sort last. With ranks 0 to 7,
                // the subtraction stays within int range, since 0 − int.MaxValue is −int.MaxValue.
                var x1 = this._sortrule.ContainsKey(x) ? this._sortrule[x] : int.MaxValue;
                var y1 = this._sortrule.ContainsKey(y) ? this._sortrule[y] : int.MaxValue;
                return x1 - y1;
            }
        }
    }
}
