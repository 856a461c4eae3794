using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 阳台板 FamilySymbol实体类
    /// </summary>
    public partial class BalconyFloorFamilySymbolEnt : BeePC_Model.ParamModel.Base.BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>,
        Interface.IBeePCHost_BalconyFloor, Interface.IBeePCHost
    {
        #region TrussRebarCodeEnt - 桁架钢筋型号实体类

        /// <summary>
        /// 桁架钢筋型号实体类
        /// </summary>
        public class TrussRebarCodeEnt
        {
            /// <summary>
            /// 构造
            /// </summary>
            public TrussRebarCodeEnt()
            {
            }

            /// <summary>
            /// 构造, 从另一个实体实例进行克隆
            /// </summary>
            /// <param name="ent">用于克隆的实体</param>
            public TrussRebarCodeEnt(TrussRebarCodeEnt ent)
            {
                // Copies the same seven values that ToString writes and FromString reads, so a
                // clone produces the same string as its source.
                this.CodeName = ent.CodeName;
                this.TrussHeight = ent.TrussHeight;
                this.TrussWidth = ent.TrussWidth;
                this.TrussXianSpace = ent.TrussXianSpace;
                this.ShangXuanRebarDiameter = ent.ShangXuanRebarDiameter;
                this.XiaXuanRebarDiameter = ent.XiaXuanRebarDiameter;
                this.FuRebarDiameter = ent.FuRebarDiameter;
            }

            /// <summary>
            /// 设置杭架钢筋型号编号
            /// </summary>
            public string CodeName { get; set; }

            /// <summary>
            /// 桁架高度（mm）
            /// </summary>
            public double TrussHeight { get; set; }

            /// <summary>
            /// 桁架宽度（mm）
            /// </summary>
            public double TrussWidth { get; set; } = 80;

            /// <summary>
            /// 桁架弦间距（mm）
            /// </summary>
            public double TrussXianSpace { get; set; } = 100;

            /// <summary>
            /// 设置上弦钢筋直径
            /// </summary>
            public double ShangXuanRebarDiameter { get; set; }

            /// <summary>
            /// 设置下弦钢筋直径
            /// </summary>
            public double XiaXuanRebarDiameter { get; set; }

            /// <summary>
            /// 设置腹筋直径
            /// </summary>
            public double FuRebarDiameter { get; set; }

            /// <summary>
            /// 重写基类的方法。由指定类型的对象调用时，返回此实例的数值型表示形式。
            /// </summary>
            /// <returns>此实例的数值型表示形式字符串</returns>
            public override string ToString()
            {
                // Writes the seven values in a fixed order, separated by commas, with doubles
                // formatted by the current culture; e.g. code "A", height 80, width 80, chord
                // spacing 100 and diameters 8, 8, 6 give "A,80,80,100,8,8,6", which FromString
                // reads back in the same order.
                return CodeName + "," + TrussHeight + "," + TrussWidth + "," + TrussXianSpace + "," +
                    ShangXuanRebarDiameter + "," + XiaXuanRebarDiameter + "," + FuRebarDiameter;
            }

            /// <summary>
            /// 根据字符串值进行初始化
            /// </summary>
            /// <param name="value">字符串值（1,80,20,7,8,6）</param>
            public void FromString(string value)
            {
                // Splits on every comma with no trimming; an empty CodeName still counts as a
                // part, so ",80,80,100,8,8,6" yields seven parts.
                string[] values = value.Split(',');
                // Only a string with exactly seven parts, the layout ToString produces, is
                // applied; any other count returns without changing any property.
                if (values.Length == 7)
                {
                    CodeName = values[0];
                    TrussHeight = Convert.ToDouble(values[1]);
                    TrussWidth = Convert.ToDouble(values[2]);
                    TrussXianSpace = Convert.ToDouble(values[3]);
                    ShangXuanRebarDiameter = Convert.ToDouble(values[4]);
                    XiaXuanRebarDiameter = Convert.ToDouble(values[5]);
                    FuRebarDiameter = Convert.ToDouble(values[6]);
                }
            }
        }
        #endregion TrussRebarCodeEnt

        #region RebarEdgebanding - 阳台板边钢筋实体

        /// <summary>
        /// 阳台板边钢筋实体
        /// </summary>
        public class RebarEdgebanding
        {
            /// <summary>
            /// 构造
            /// </summary>
            public RebarEdgebanding(Element element, BalconyFloorFamilySymbolEnt familySymbolEnt)
            {
                // Stored first; GetDistance_Edge and UpdateOutLength read the symbol's widths and
                // length through it.
                this.FamilySymbolEnt = familySymbolEnt;

                //阳台左边钢筋组位置默认值为"左"
                RebarEdgebandingGroup.StaticGroupName = "左";
                // StaticGroupName is static, so one value is shared by every
                // RebarEdgebandingGroup; each assignment sits right before the matching
                // constructor so the group built next sees "左", "" or "右", and after this
                // constructor the static is left holding "右".
                this.EdgebandingLeft = new RebarEdgebandingGroup(element, familySymbolEnt);

                //阳台边钢筋组位置默认值为空
                RebarEdgebandingGroup.StaticGroupName = "";
                this.Edgebanding = new RebarEdgebandingGroup(element, familySymbolEnt);

                //阳台右边钢筋组位置默认值为"右"
                RebarEdgebandingGroup.StaticGroupName = "右";
                this.EdgebandingRight = new RebarEdgebandingGroup(element, familySymbolEnt);
            }

            /// <summary>
            /// 阳台板 FamilySymbol实体类
            /// </summary>
            public BalconyFloorFamilySymbolEnt FamilySymbolEnt { get; private set; }

            /// <summary>
            /// 左边钢筋
            /// </summary>
            public RebarEdgebandingGroup EdgebandingLeft { get; private set; }

            /// <summary>
            /// 边钢筋
            /// </summary>
            public RebarEdgebandingGroup Edgebanding { get; private set; }

            /// <summary>
            /// 右边钢筋
            /// </summary>
            public RebarEdgebandingGroup EdgebandingRight { get; private set; }

            /// <summary>
            /// 获取边钢筋距离外边的距离
            /// </summary>
            /// <param name="edgebandingGroup">钢筋组（边钢筋，左边钢筋或右边钢筋）</param>
            /// <param name="edgebanding">某一边钢筋</param>
            /// <returns>边钢筋距离外边的距离(mm)</returns>
            public double GetDistance_Edge(RebarEdgebandingGroup edgebandingGroup, RebarEdgebandingEnt edgebanding)
            {
                // Groups are told apart by == against the stored instances; any group equal to
                // neither the left nor the right one, including the middle group or a group from
                // another RebarEdgebanding, takes the last branch.
                if (edgebandingGroup == EdgebandingLeft)
                {
                    // Left group: no offset is added to the group's own distance.
                    return edgebandingGroup.GetDistance_Edge(edgebanding);
                }
                else if (edgebandingGroup == EdgebandingRight)
                {
                    // Right group: offset by BalconyWidth minus EdgebandingWidthRight; e.g. width
                    // 1200, right band 200 and a group distance of 30 give 1200 - 200 + 30 = 1030
                    // mm.
                    return FamilySymbolEnt.BalconyWidth - FamilySymbolEnt.EdgebandingWidthRight + edgebandingGroup.GetDistance_Edge(edgebanding);
                }
                else
                {
                    // Middle group: offset by BalconyLength minus EdgebandingWidth instead; e.g.
                    // length 3000, band 250 and a group distance of 40 give 2790 mm.
                    return FamilySymbolEnt.BalconyLength - FamilySymbolEnt.EdgebandingWidth + edgebandingGroup.GetDistance_Edge(edgebanding);
                }
            }

            /// <summary>
            /// 获取边钢筋的高度（可推动的底面）
            /// </summary>
            /// <param name="edgebandingGroup">钢筋组（边钢筋，左边钢筋或右边钢筋）</param>
            /// <param name="edgebanding">某一边钢筋</param>
            /// <returns>边钢筋高度(mm)</returns>
            public double GetEdgebanding_Height(RebarEdgebandingGroup edgebandingGroup, RebarEdgebandingEnt edgebanding)
            {
                // No offset is added here: unlike GetDistance_Edge, the height depends only on the
                // group's own values.
                return edgebandingGroup.GetEdgebanding_Height(edgebanding);
            }

            /// <summary>
            /// 更新外伸长度
            /// </summary>
            public void UpdateOutLength()
            {
                // Left and right groups both receive 0 and the symbol's EdgebandingWidth, while
                // the middle group receives the left and right band widths; how each pair is used
                // is decided inside the group's UpdateOutLength.
                this.EdgebandingLeft.UpdateOutLength(0, FamilySymbolEnt.EdgebandingWidth);
                this.Edgebanding.UpdateOutLength(FamilySymbolEnt.EdgebandingWidthLeft, FamilySymbolEnt.EdgebandingWidthRight);
                this.EdgebandingRight.UpdateOutLength(0, FamilySymbolEnt.EdgebandingWidth);
            }


            /// <summary>
            /// 注册钢筋
            /// </summary>
            /// <param name="balcony">阳台对象</param>
            public void RegistEdgebanging(BalconyFloorFamilySymbolEnt balcony)
            {
                // Each ParamChanging handler stores the symbol's OnParamChanging result in
                // e.Cancel, so the symbol can veto a change coming from any of the three groups;
                // each ParamChanged handler passes source, property, value and refresh flag on
                // unchanged. The handlers capture the balcony argument, not FamilySymbolEnt, and
                // every call adds another set, so calling this twice delivers each event twice.
                this.EdgebandingLeft.ParamChanging += (e) => { e.Cancel = balcony.OnParamChanging(e.Source, e.RevitParamProperty, e.Value); };
                this.EdgebandingLeft.ParamChanged += (e) => { balcony.OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh); };
                this.Edgebanding.ParamChanging += (e) => { e.Cancel = balcony.OnParamChanging(e.Source, e.RevitParamProperty, e.Value); };
                this.Edgebanding.ParamChanged += (e) => { balcony.OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh); };
                this.EdgebandingRight.ParamChanging += (e) => { e.Cancel = balcony.OnParamChanging(e.Source, e.RevitParamProperty, e.Value); };
                this.EdgebandingRight.ParamChanged += (e) => { balcony.OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh); };
            }
        }
        #endregion RebarEdgebanding - 阳台板边钢筋实体

        #region RebarEdgebandingGroup - 阳台板边钢筋组实体类

        /// <summary>
        /// 阳台板边钢筋组实体类
        /// </summary>
        public partial class RebarEdgebandingGroup : BeePC_Model.ParamModel.Base.BaseElementParamEnt
        {
            /// <summary>
            /// Gives each row property an order number; RowsChanged picks the next property to add
            /// by a value equal to the current total row count, and ReplaceItem finds a property's
            /// successor by value + 1.
            /// </summary>
            private Dictionary<RevitParamProperty, int> _sortrule = new Dictionary<RevitParamProperty, int>(); //排序规则
            /// <summary>
            /// The three section lists hold the active row properties for top, middle and bottom; a
            /// property's position in its list is its order within the section, and the combined
            /// count is what RowsChanged writes as the total row count.
            /// </summary>
            private List<RevitParamProperty> _toprows = new List<RevitParamProperty>(); //上排钢筋
            private List<RevitParamProperty> _midrows = new List<RevitParamProperty>(); //中排钢筋
            private List<RevitParamProperty> _bottomrows = new List<RevitParamProperty>(); //下排钢筋
            /// <summary>
            /// Maps each row property to its bars; indexes 0 and 1 are read everywhere, and the
            /// section lists and RowsChanged index this dictionary directly, so a property placed
            /// in a section list without an entry here throws KeyNotFoundException.
            /// </summary>
            private Dictionary<RevitParamProperty, RebarEdgebandingEnt[]> _rowToEdge = new Dictionary<RevitParamProperty, RebarEdgebandingEnt[]>(); //每排钢筋的实体

            /// <summary>
            /// 构造
            /// </summary>
            public RebarEdgebandingGroup(Element element, BalconyFloorFamilySymbolEnt familySymbolEnt)
                : base(element)
            {
                // Assigned before Init and InitGroup run, so both can reach the symbol during
                // construction.
                this.FamilySymbolEnt = familySymbolEnt;

                //初始化参数
                this.Init(element);

                //初始化钢筋组
                this.InitGroup();
            }

            /// <summary>
            /// 静态的钢筋组的组名
            /// </summary>
            public static string StaticGroupName { get; set; }

            /// <summary>
            /// 钢筋组名
            /// </summary>
            public string GroupName { get; set; }

            /// <summary>
            /// 钢筋组英文名
            /// </summary>
            public string EnglishGroupName
            {
                get
                {
                    // The middle group's empty name, null or any other text falls to default and
                    // maps to an empty English name.
                    switch (this.GroupName)
                    {
                        case "左":
                            return "Left";
                        case "右":
                            return "Right";
                        default:
                            return "";
                    }
                }
            }

            /// <summary>
            /// 钢筋组英文名
            /// </summary>
            public string _EnglishGroupName
            {
                get
                {
                    // Adds the underscore only when there is an English name: "左" gives "_Left",
                    // "右" gives "_Right", and the middle group gives "".
                    if (this.EnglishGroupName != "")
                    {
                        return "_" + this.EnglishGroupName;
                    }
                    return "";
                }
            }

            /// <summary>
            /// 阳台板 FamilySymbol实体类
            /// </summary>
            public BalconyFloorFamilySymbolEnt FamilySymbolEnt { get; set; }

            /// <summary>
            /// FamilySymbol参数属性 - 第一排与第二排钢筋间距
            /// </summary>
            public RevitParamProperty EdgebandingSpace_12Property { get; set; }

            /// <summary>
            /// 第一排与第二排钢筋间距
            /// </summary>
            public double EdgebandingSpace_12
            {
                // Every value property below reads by casting GetValue's result for its
                // RevitParamProperty and writes through SetValue with both flags true; RowsChanged
                // writes row counts and row values with both flags false instead.
                get { return (double)this.GetValue(this.EdgebandingSpace_12Property); }
                set { this.SetValue(this.EdgebandingSpace_12Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第二排与第三排钢筋间距
            /// </summary>
            public RevitParamProperty EdgebandingSpace_23Property { get; set; }

            /// <summary>
            /// 第二排与第三排钢筋间距
            /// </summary>
            public double EdgebandingSpace_23
            {
                get { return (double)this.GetValue(this.EdgebandingSpace_23Property); }
                set { this.SetValue(this.EdgebandingSpace_23Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第三排与第四排钢筋间距
            /// </summary>
            public RevitParamProperty EdgebandingSpace_34Property { get; set; }

            /// <summary>
            /// 第三排与第四排钢筋间距
            /// </summary>
            public double EdgebandingSpace_34
            {
                get { return (double)this.GetValue(this.EdgebandingSpace_34Property); }
                set { this.SetValue(this.EdgebandingSpace_34Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第四排与第五排钢筋间距
            /// </summary>
            public RevitParamProperty EdgebandingSpace_45Property { get; set; }

            /// <summary>
            /// 第四排与第五排钢筋间距
            /// </summary>
            public double EdgebandingSpace_45
            {
                get { return (double)this.GetValue(this.EdgebandingSpace_45Property); }
                set { this.SetValue(this.EdgebandingSpace_45Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第五排与第六排钢筋间距
            /// </summary>
            public RevitParamProperty EdgebandingSpace_56Property { get; set; }

            /// <summary>
            /// 第五排与第六排钢筋间距
            /// </summary>
            public double EdgebandingSpace_56
            {
                get { return (double)this.GetValue(this.EdgebandingSpace_56Property); }
                set { this.SetValue(this.EdgebandingSpace_56Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第六排与第七排钢筋间距
            /// </summary>
            public RevitParamProperty EdgebandingSpace_67Property { get; set; }

            /// <summary>
            /// 第六排与第七排钢筋间距
            /// </summary>
            public double EdgebandingSpace_67
            {
                get { return (double)this.GetValue(this.EdgebandingSpace_67Property); }
                set { this.SetValue(this.EdgebandingSpace_67Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 梁高
            /// </summary>
            public RevitParamProperty BeamHeightProperty { get; set; }

            /// <summary>
            /// 梁高
            /// </summary>
            public double BeamHeight
            {
                get { return (double)this.GetValue(this.BeamHeightProperty); }
                set { this.SetValue(this.BeamHeightProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 边钢筋排数
            /// </summary>
            public RevitParamProperty EdgebandingRebarRowsProperty { get; set; }

            /// <summary>
            /// 边钢筋排数
            /// </summary>
            public int EdgebandingRebarRows
            {
                // Total rows across the three sections; EdgebandingList chooses its bars from this
                // value, and RowsChanged rewrites it as the sum of the three section list counts.
                get { return (int)this.GetValue(this.EdgebandingRebarRowsProperty); }
                set { this.SetValue(this.EdgebandingRebarRowsProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 顶部边钢筋排数
            /// </summary>
            public RevitParamProperty EdgebandingRebarRowsTopProperty { get; set; }

            /// <summary>
            /// 顶部边钢筋排数
            /// </summary>
            public int EdgebandingRebarRowsTop
            {
                // RowsChanged writes a smaller value back here when it runs out of row properties
                // while adding top rows; the middle and bottom counts are handled the same way.
                get { return (int)this.GetValue(this.EdgebandingRebarRowsTopProperty); }
                set { this.SetValue(this.EdgebandingRebarRowsTopProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 中部边钢筋排数
            /// </summary>
            public RevitParamProperty EdgebandingRebarRowsMidProperty { get; set; }

            /// <summary>
            /// 中部边钢筋排数
            /// </summary>
            public int EdgebandingRebarRowsMid
            {
                get { return (int)this.GetValue(this.EdgebandingRebarRowsMidProperty); }
                set { this.SetValue(this.EdgebandingRebarRowsMidProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 底部边钢筋排数
            /// </summary>
            public RevitParamProperty EdgebandingRebarRowsBottomProperty { get; set; }

            /// <summary>
            /// 底部边钢筋排数
            /// </summary>
            public int EdgebandingRebarRowsBottom
            {
                get { return (int)this.GetValue(this.EdgebandingRebarRowsBottomProperty); }
                set { this.SetValue(this.EdgebandingRebarRowsBottomProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 顶部边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebarUpGroupProperty { get; set; }

            /// <summary>
            /// 顶部边钢筋分组号
            /// </summary>
            public int EdgebandingRebarUpGroup
            {
                get { return (int)this.GetValue(this.EdgebandingRebarUpGroupProperty); }
                set { this.SetValue(this.EdgebandingRebarUpGroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第一排边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebar0GroupProperty { get; set; }

            /// <summary>
            /// 第一排边钢筋分组号
            /// </summary>
            public int EdgebandingRebar0Group
            {
                get { return (int)this.GetValue(this.EdgebandingRebar0GroupProperty); }
                set { this.SetValue(this.EdgebandingRebar0GroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第二排边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebar1GroupProperty { get; set; }

            /// <summary>
            /// 第二排边钢筋分组号
            /// </summary>
            public int EdgebandingRebar1Group
            {
                get { return (int)this.GetValue(this.EdgebandingRebar1GroupProperty); }
                set { this.SetValue(this.EdgebandingRebar1GroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第三排边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebar2GroupProperty { get; set; }

            /// <summary>
            /// 第三排边钢筋分组号
            /// </summary>
            public int EdgebandingRebar2Group
            {
                get { return (int)this.GetValue(this.EdgebandingRebar2GroupProperty); }
                set { this.SetValue(this.EdgebandingRebar2GroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第四排边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebar3GroupProperty { get; set; }

            /// <summary>
            /// 第四排边钢筋分组号
            /// </summary>
            public int EdgebandingRebar3Group
            {
                get { return (int)this.GetValue(this.EdgebandingRebar3GroupProperty); }
                set { this.SetValue(this.EdgebandingRebar3GroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第五排边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebar4GroupProperty { get; set; }

            /// <summary>
            /// 第五排边钢筋分组号
            /// </summary>
            public int EdgebandingRebar4Group
            {
                get { return (int)this.GetValue(this.EdgebandingRebar4GroupProperty); }
                set { this.SetValue(this.EdgebandingRebar4GroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第六排边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebar5GroupProperty { get; set; }

            /// <summary>
            /// 第六排边钢筋分组号
            /// </summary>
            public int EdgebandingRebar5Group
            {
                get { return (int)this.GetValue(this.EdgebandingRebar5GroupProperty); }
                set { this.SetValue(this.EdgebandingRebar5GroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第七排边钢筋分组号
            /// </summary>
            public RevitParamProperty EdgebandingRebar6GroupProperty { get; set; }

            /// <summary>
            /// 第七排边钢筋分组号
            /// </summary>
            public int EdgebandingRebar6Group
            {
                get { return (int)this.GetValue(this.EdgebandingRebar6GroupProperty); }
                set { this.SetValue(this.EdgebandingRebar6GroupProperty, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第一排1号边钢筋与第二排的间距
            /// </summary>
            public RevitParamProperty EdgebandingSpace20Property { get; set; }

            /// <summary>
            /// 第一排1号边钢筋与第二排的间距
            /// </summary>
            public double EdgebandingSpace20
            {
                get { return (double)this.GetValue(this.EdgebandingSpace20Property); }
                set { this.SetValue(this.EdgebandingSpace20Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 第一排1号边钢筋距离边的距离
            /// </summary>
            public RevitParamProperty EdgebandingDistance20Property { get; set; }

            /// <summary>
            /// 第一排1号边钢筋距离边的距离
            /// </summary>
            public double EdgebandingDistance20
            {
                get { return (double)this.GetValue(this.EdgebandingDistance20Property); }
                set { this.SetValue(this.EdgebandingDistance20Property, value, true, true); }
            }

            /// <summary>
            /// FamilySymbol参数属性 - 顶部边钢筋距离边的距离
            /// </summary>
            public RevitParamProperty EdgebandingDistanceUpProperty { get; set; }

            /// <summary>
            /// 顶部边钢筋距离边的距离
            /// </summary>
            public double EdgebandingDistanceUp
            {
                get { return (double)this.GetValue(this.EdgebandingDistanceUpProperty); }
                set { this.SetValue(this.EdgebandingDistanceUpProperty, value, true, true); }
            }

            /// <summary>
            /// 第一排边钢筋根据对墙边侧和边侧的距离，计算得到的顶部边钢筋与边钢筋的横向偏移差
            /// </summary>
            public double EdgebandingDiff_Up
            {
                // With d = HoopingDiameter and D = the EdgebandingUp0 diameter the value is
                // (2.5d(√2 − 1) + d/2 + D/2) / √2; e.g. d 8 and D 12 give 8.284 + 4 + 6 = 18.284,
                // which divided by √2 is about 12.93 mm.
                get { return (FamilySymbolEnt.HoopingDiameter * 2.5 * (Math.Sqrt(2) - 1) + FamilySymbolEnt.HoopingDiameter / 2 + EdgebandingUp0.EdgebandingDiameter / 2) / Math.Sqrt(2); }
            }

            /// <summary>
            /// 第一排边钢筋根据对墙边侧和边侧的距离，计算得到的第一排边钢筋与边钢筋的横向偏移差
            /// </summary>
            public double EdgebandingDiff
            {
                // Same formula with Edgebanding00's diameter, so the three Diff values differ only
                // through the three bars' diameters.
                get { return (FamilySymbolEnt.HoopingDiameter * 2.5 * (Math.Sqrt(2) - 1) + FamilySymbolEnt.HoopingDiameter / 2 + Edgebanding00.EdgebandingDiameter / 2) / Math.Sqrt(2); }
            }

            /// <summary>
            /// 第一排边钢筋根据对墙边侧和边侧的距离，计算得到的底部边钢筋与边钢筋的横向偏移差
            /// </summary>
            public double EdgebandingDiff_Down
            {
                // Same formula with Edgebanding10's diameter.
                get { return (FamilySymbolEnt.HoopingDiameter * 2.5 * (Math.Sqrt(2) - 1) + FamilySymbolEnt.HoopingDiameter / 2 + Edgebanding10.EdgebandingDiameter / 2) / Math.Sqrt(2); }
            }

            /// <summary>
            /// 顶部边钢筋与边钢筋的间距
            /// </summary>
            public double EdgebandingSpace_12_Real
            {
                get
                {
                    // BalconyType 2 takes the spacing stored on the symbol for this group's side,
                    // chosen by GroupName; any other type uses this group's own
                    // EdgebandingSpace_12 parameter. GetEdgebanding_Height subtracts the result
                    // for the Up bars.
                    switch (this.FamilySymbolEnt.BalconyType)
                    {
                        case 2: //老式样式
                            switch (this.GroupName)
                            {
                                case "左":
                                    return FamilySymbolEnt.EdgebandingSpace_12_RealLeft_LS;
                                case "右":
                                    return FamilySymbolEnt.EdgebandingSpace_12_RealRight_LS;
                                default:
                                    return FamilySymbolEnt.EdgebandingSpace_12_Real_LS;
                            }
                        default: //新式样式
                            return this.EdgebandingSpace_12;
                    }
                }
            }

            /// <summary>
            /// 边钢筋列表
            /// </summary>
            public List<RebarEdgebandingEnt> EdgebandingList
            {
                get
                {
                    List<RebarEdgebandingEnt> edgebandinglist = new List<RebarEdgebandingEnt>();
                    // Each count from 2 to 8 adds two bars per extra row in a fixed order: rows 0
                    // and 1 first, then Up0/Up1 for the third row, then rows 2 to 6; e.g. 4 rows
                    // give eight bars ending in Edgebanding20 and Edgebanding21. A count outside
                    // 2–8 matches no case and returns an empty list.
                    switch (this.EdgebandingRebarRows)
                    {
                        case 2:
                            edgebandinglist.AddRange(new RebarEdgebandingEnt[] { this.Edgebanding00, this.Edgebanding01, this.Edgebanding10, this.Edgebanding11 });
                            break;
                        case 3:
                            edgebandinglist.AddRange(new RebarEdgebandingEnt[] { this.Edgebanding00, this.Edgebanding01, this.Edgebanding10, this.Edgebanding11, this.EdgebandingUp0, this.EdgebandingUp1 });
                            break;
                        case 4:
                            edgebandinglist.AddRange(new RebarEdgebandingEnt[] { this.Edgebanding00, this.Edgebanding01, this.Edgebanding10, this.Edgebanding11, this.EdgebandingUp0, this.EdgebandingUp1, this.Edgebanding20, this.Edgebanding21 });
                            break;
                        case 5:
                            edgebandinglist.AddRange(new RebarEdgebandingEnt[] { this.Edgebanding00, this.Edgebanding01, this.Edgebanding10, this.Edgebanding11, this.EdgebandingUp0, this.EdgebandingUp1, this.Edgebanding20, this.Edgebanding21, this.Edgebanding30, this.Edgebanding31 });
                            break;
                        case 6:
                            edgebandinglist.AddRange(new RebarEdgebandingEnt[] { this.Edgebanding00, this.Edgebanding01, this.Edgebanding10, this.Edgebanding11, this.EdgebandingUp0, this.EdgebandingUp1, this.Edgebanding20, this.Edgebanding21, this.Edgebanding30, this.Edgebanding31, this.Edgebanding40, this.Edgebanding41 });
                            break;
                        case 7:
                            edgebandinglist.AddRange(new RebarEdgebandingEnt[] { this.Edgebanding00, this.Edgebanding01, this.Edgebanding10, this.Edgebanding11, this.EdgebandingUp0, this.EdgebandingUp1, this.Edgebanding20, this.Edgebanding21, this.Edgebanding30, this.Edgebanding31, this.Edgebanding40, this.Edgebanding41, this.Edgebanding50, this.Edgebanding51 });
                            break;
                        case 8:
                            edgebandinglist.AddRange(new RebarEdgebandingEnt[] { this.Edgebanding00, this.Edgebanding01, this.Edgebanding10, this.Edgebanding11, this.EdgebandingUp0, this.EdgebandingUp1, this.Edgebanding20, this.Edgebanding21, this.Edgebanding30, this.Edgebanding31, this.Edgebanding40, this.Edgebanding41, this.Edgebanding50, this.Edgebanding51, this.Edgebanding60, this.Edgebanding61 });
                            break;
                    }
                    return edgebandinglist;
                }
            }

            /// <summary>
            /// 顶部边钢筋列表
            /// </summary>
            public List<RebarEdgebandingEnt> TopEdgebandingList
            {
                get
                {
                    List<RebarEdgebandingEnt> edgebandinglist = new List<RebarEdgebandingEnt>();
                    // Concatenates the bar arrays of the top-row properties in list order; a new
                    // list is built on each read, so adding to or removing from it does not change
                    // the rows, though the bars in it are the group's own objects.
                    foreach (var item in this._toprows)
                    {
                        edgebandinglist.AddRange(this._rowToEdge[item]);
                    }
                    return edgebandinglist;
                }
            }

            /// <summary>
            /// 中部边钢筋列表
            /// </summary>
            public List<RebarEdgebandingEnt> MidEdgebandingList
            {
                get
                {
                    List<RebarEdgebandingEnt> edgebandinglist = new List<RebarEdgebandingEnt>();
                    // Same as TopEdgebandingList for the middle rows; empty when no middle rows
                    // are active.
                    foreach (var item in this._midrows)
                    {
                        edgebandinglist.AddRange(this._rowToEdge[item]);
                    }
                    return edgebandinglist;
                }
            }

            /// <summary>
            /// 底部边钢筋列表
            /// </summary>
            public List<RebarEdgebandingEnt> BottomEdgebandingList
            {
                get
                {
                    List<RebarEdgebandingEnt> edgebandinglist = new List<RebarEdgebandingEnt>();
                    // Same as TopEdgebandingList for the bottom rows.
                    foreach (var item in this._bottomrows)
                    {
                        edgebandinglist.AddRange(this._rowToEdge[item]);
                    }
                    return edgebandinglist;
                }
            }

            /// <summary>
            /// 默认边钢筋列表
            /// </summary>
            public List<RebarEdgebandingEnt> DefaultEdgebandingList
            {
                get
                {
                    List<RebarEdgebandingEnt> edgebandinglist = new List<RebarEdgebandingEnt>();
                    // Rows 0 and 1 are always default; BalconyType 2 also counts the Up pair, so
                    // for that type OtherEdgebandingList never contains Up0 or Up1.
                    edgebandinglist.Add(Edgebanding00);
                    edgebandinglist.Add(Edgebanding01);
                    edgebandinglist.Add(Edgebanding10);
                    edgebandinglist.Add(Edgebanding11);
                    if (this.FamilySymbolEnt.BalconyType == 2)
                    {
                        edgebandinglist.Add(EdgebandingUp0);
                        edgebandinglist.Add(EdgebandingUp1);
                    }
                    return edgebandinglist;
                }
            }

            /// <summary>
            ///其他边钢筋列表
            /// </summary>
            public List<RebarEdgebandingEnt> OtherEdgebandingList
            {
                get
                {
                    // Built once before the loop so the default set is not rebuilt for each bar.
                    List<RebarEdgebandingEnt> defaultlist = this.DefaultEdgebandingList;

                    List<RebarEdgebandingEnt> list = new List<RebarEdgebandingEnt>();
                    foreach (var item in this.EdgebandingList)
                    {
                        // Membership is tested with List.Contains; e.g. 4 rows and a type other
                        // than 2 give Up0, Up1, Edgebanding20, Edgebanding21, while type 2 gives
                        // only Edgebanding20 and Edgebanding21. Fewer than 2 or more than 8 rows
                        // give an empty result.
                        if (!defaultlist.Contains(item))
                        {
                            list.Add(item);
                        }
                    }

                    return list;
                }
            }

            /// <summary>
            /// 获取
            /// </summary>
            /// <param name="edgebanding"></param>
            /// <returns></returns>
            public double GetDistance_Edge(RebarEdgebandingEnt edgebanding)
            {
                // Returns the group-local distance only; RebarEdgebanding.GetDistance_Edge adds
                // the right or middle group's offset to it.
                return this.GetEdge(edgebanding);
            }

            /// <summary>
            /// 获取高度的差
            /// </summary>
            /// <returns></returns>
            public double GetEdgebandingHeightDiff()
            {
                // Picks the symbol's height difference for this group's side;
                // GetEdgebanding_Height subtracts it for Edgebanding00 and Edgebanding01.
                switch (this.GroupName)
                {
                    case "左":
                        return this.FamilySymbolEnt.EdgebandingHeightLeft_Diff;
                    case "右":
                        return this.FamilySymbolEnt.EdgebandingHeightRight_Diff;
                    default:
                        return this.FamilySymbolEnt.EdgebandingHeight_Diff;
                }
            }

            /// <summary>
            /// 获取边钢筋的高度（可推动的底面）
            /// </summary>
            /// <param name="edgebanding">某一边钢筋</param>
            public double GetEdgebanding_Height(RebarEdgebandingEnt edgebanding)
            {
                // Row 1 (Edgebanding10/11) sits at the bottom height itself; each other bar is the
                // bottom height minus one value, e.g. bottom 300 and EdgebandingSpace_23 of 50 put
                // Edgebanding20 at 250. Each subtraction uses a single spacing, not a running sum
                // of the spacings below it.
                if (edgebanding == this.Edgebanding10 || edgebanding == this.Edgebanding11)
                {
                    return this.Get_bottomHeight();
                }
                if (edgebanding == this.Edgebanding00 || edgebanding == this.Edgebanding01)
                {
                    // Row 0 is lowered by the side-specific height difference instead of a spacing
                    // parameter.
                    return this.Get_bottomHeight() - this.GetEdgebandingHeightDiff();
                }
                if (edgebanding == this.Edgebanding20 || edgebanding == this.Edgebanding21)
                {
                    return this.Get_bottomHeight() - this.EdgebandingSpace_23;
                }
                if (edgebanding == this.Edgebanding30 || edgebanding == this.Edgebanding31)
                {
                    return this.Get_bottomHeight() - this.EdgebandingSpace_34;
                }
                if (edgebanding == this.Edgebanding40 || edgebanding == this.Edgebanding41)
                {
                    return this.Get_bottomHeight() - this.EdgebandingSpace_45;
                }
                if (edgebanding == this.Edgebanding50 || edgebanding == this.Edgebanding51)
                {
                    return this.Get_bottomHeight() - this.EdgebandingSpace_56;
                }
                if (edgebanding == this.Edgebanding60 || edgebanding == this.Edgebanding61)
                {
                    return this.Get_bottomHeight() - this.EdgebandingSpace_67;
                }
                if (edgebanding == this.EdgebandingUp0 || edgebanding == this.EdgebandingUp1)
                {
                    // Up bars use EdgebandingSpace_12_Real, which depends on BalconyType.
                    return this.Get_bottomHeight() - this.EdgebandingSpace_12_Real;
                }
                // A bar that matches none of this group's bars, including null or a bar from
                // another group, gives 0.
                return 0;
            }

            /// <summary>
            /// 上下排设置变动后
            /// </summary>
            public void RowsChanged()
            {
            }

            #region 排数变化值改变时

            /// <summary>
            /// 排列规则变动
            /// </summary>
            /// <param name="rows"></param>
            /// <param name="rowscount"></param>
            private void RowsChanged(List<RevitParamProperty> rows, int rowscount)
            {
                // Shrinking: properties are removed from the end of the list, highest index first,
                // and each removed one is handed to ReplaceItem with the other two sections, which
                // moves the later rows back one place.
                if (rows.Count > rowscount)
                {
                    for (int index = rows.Count - 1; index >= rowscount; index--)
                    {
                        var item = rows[index];
                        rows.RemoveAt(index);
                        if (rows == _toprows)
                        {
                            // A property leaving the top is offered to the middle (section 2) and
                            // then the bottom (section 3); the value passed is its own sort value,
                            // and ReplaceItem looks for the property after it.
                            ReplaceItem(_midrows, _bottomrows, item, _sortrule[item], 2, 3);
                        }
                        if (rows == _midrows)
                        {
                            // Leaving the middle: offered to the top (1) then the bottom (3).
                            ReplaceItem(_toprows, _bottomrows, item, _sortrule[item], 1, 3);
                        }
                        if (rows == _bottomrows)
                        {
                            // Leaving the bottom: offered to the top (1) then the middle (2).
                            ReplaceItem(_toprows, _midrows, item, _sortrule[item], 1, 2);
                        }
                    }
                }
                else if (rows.Count < rowscount)
                {
                    // Returns the property whose sort value equals index, or null when none has
                    // it; if two shared a value, dictionary enumeration order would decide which
                    // is returned.
                    Func<int, RevitParamProperty> GetProperty = delegate (int index)
                    {
                        foreach (var item in this._sortrule)
                        {
                            if (item.Value == index)
                            {
                                return item.Key;
                            }
                        }
                        return null;
                    };

                    // The next property to add is the one whose sort value equals the number of
                    // rows already placed; e.g. top 1, middle 0, bottom 1 give 2, so raising the
                    // middle count to 2 adds the properties with sort values 2 and 3.
                    int index1 = _toprows.Count + _midrows.Count + _bottomrows.Count;
                    for (int index = rows.Count; index < rowscount; index++)
                    {
                        var property = GetProperty(index1);

                        if (property == null)
                        {
                            // No property has this sort value: adding stops early, and the section
                            // count written back below is smaller than requested.
                            break;
                        }

                        // A newly added row takes its two bars' settings from the section's first
                        // row; when the section was empty (index 0) there is no source and the
                        // first row keeps its own bars.
                        if (index != 0)
                        {
                            this._rowToEdge[property][0].CopyFrom(this._rowToEdge[rows[0]][0]);
                            this._rowToEdge[property][1].CopyFrom(this._rowToEdge[rows[0]][1]);
                        }

                        rows.Add(property);

                        index1++;
                    }

                    // Only the changed section's count is written back, and only when it differs
                    // from the stored value, i.e. after an early stop.
                    if (rows == _toprows && rows.Count != this.EdgebandingRebarRowsTop)
                    {
                        this.SetValue(this.EdgebandingRebarRowsTopProperty, rows.Count, false, false);
                    }
                    if (rows == _midrows && rows.Count != this.EdgebandingRebarRowsMid)
                    {
                        this.SetValue(this.EdgebandingRebarRowsMidProperty, rows.Count, false, false);
                    }
                    if (rows == _bottomrows && rows.Count != this.EdgebandingRebarRowsBottom)
                    {
                        this.SetValue(this.EdgebandingRebarRowsBottomProperty, rows.Count, false, false);
                    }
                }

                // Runs after either branch and also when the count did not change, so the total
                // row parameter ends equal to the three list counts combined.
                this.SetValue(this.EdgebandingRebarRowsProperty, _toprows.Count + _midrows.Count + _bottomrows.Count, false, false);
            }

            /// <summary>
            /// 替换替换项（已弃用）
            /// </summary>
            /// <param name="rows">替换的集合，如果索引处元素已经存在。则会将元素置为空，到另外两个集合中进行处理</param>
            /// <param name="item"></param>
            [Obsolete("弃用，因同时删除多行是，未按顺序删除，建议使用ReplaceItem(List<RevitParamProperty> rows1, List<RevitParamProperty> rows2, RevitParamProperty item, int index, int rownum1 = 0, int rownum2 = 0)")]
            private void ReplaceItem(List<RevitParamProperty> rows, RevitParamProperty item, int goupindex = 0)
            {
                for (int i = rows.Count, i2 = 0; i2 < i; i2++)
                {
                    int ruleValue_Old = this._sortrule[rows[i2]];
                    int ruleValue_New = this._sortrule[item];
                    if (ruleValue_Old > ruleValue_New)
                    {
                        var old = rows[i2];

                        this.SetValue(old, 0, false, false);

                        rows.RemoveAt(i2);

                        this._rowToEdge[item][0].CopyFrom(this._rowToEdge[old][0]);
                        this._rowToEdge[item][1].CopyFrom(this._rowToEdge[old][1]);

                        rows.Insert(i2, item);
                        this.SetValue(item, goupindex, false, false);

                        item = old;
                    }
                }
            }

            /// <summary>
            /// Places item in whichever of rows1 or rows2 holds its successor in sort order, then
            /// repeats with the displaced property; rownum1 and rownum2 are the section numbers
            /// written for each list, and RowsChanged passes them explicitly each time (1 top, 2
            /// middle, 3 bottom).
            /// </summary>
            private void ReplaceItem(List<RevitParamProperty> rows1, List<RevitParamProperty> rows2, RevitParamProperty item, int index, int rownum1 = 0, int rownum2 = 0)
            {
                // Tries rows1 first and rows2 only when rows1 holds no property with sort value
                // index + 1.
                RevitParamProperty item_new = ReplaceItem(rows1, item, index, rownum1);
                if (item_new == null)
                {
                    item_new = ReplaceItem(rows2, item, index, rownum2);
                }
                // The displaced property then moves into the next slot (index + 1). Example: top
                // [A0, B1], middle [C2], bottom [D3] with the top count lowered to 1: B replaces C
                // in the middle, C replaces D in the bottom, and nothing has sort value 4, so the
                // chain stops; D stays out of every list with value 0, and the total falls from 4
                // to 3.
                if (item_new != null)
                {
                    index++;
                    this.ReplaceItem(rows1, rows2, item_new, index, rownum1, rownum2);
                }
            }

            /// <summary>
            /// 替换替换项
            /// </summary>
            /// <param name="rows">替换的集合，如果索引处元素已经存在。则会将元素置为空，到另外两个集合中进行处理</param>
            /// <param name="item"></param>
            private RevitParamProperty ReplaceItem(List<RevitParamProperty> rows, RevitParamProperty item, int index, int rownum)
            {
                RevitParamProperty item2 = null;
                // The count is read once; the list length stays the same because removal and
                // insertion happen at the same position right before break.
                for (int i = rows.Count, i2 = 0; i2 < i; i2++)
                {
                    RevitParamProperty pro = rows[i2];
                    int ruleValue_Old = this._sortrule[pro];
                    // Looks for the property that follows item in sort order (index + 1); only the
                    // first such property is replaced.
                    if (ruleValue_Old == index + 1)
                    {
                        item2 = pro;

                        // The displaced property's value is set to 0 as it leaves the list; item
                        // then takes its position and is given rownum.
                        this.SetValue(item2, 0, false, false);

                        rows.RemoveAt(i2);

                        // CopyFrom is applied from the displaced property's two bars to item's two
                        // bars, so the bar settings stay with the slot while the property moves.
                        this._rowToEdge[item][0].CopyFrom(this._rowToEdge[item2][0]);
                        this._rowToEdge[item][1].CopyFrom(this._rowToEdge[item2][1]);

                        rows.Insert(i2, item);
                        this.SetValue(item, rownum, false, false);

                        break;
                    }
                }
                // Returns the displaced property, or null when no property in the list had the
                // next sort value, which ends the chain in the two-list overload.
                return item2;
            }
            #endregion
        }
        #endregion RebarEdgebandingGroup - 阳台板边钢筋组实体类
    }
}
