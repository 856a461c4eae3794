/*
 * Collects the parameter values for one split composite floor slab and hands them out as Revit
 * parameter name/value pairs. Each property marked with FloorSplitTransferAttribute maps to the
 * parameter name held in that attribute. GetKeyValuePairs reads every marked property by
 * reflection, so a newly marked property joins the output with no other change. The Set methods
 * fill the groups and depend on call order: SetType comes first, because FloorType picks
 * SetLevel1's branches and ActualWidth and ActualSpan feed SetTruss and SetHangingPoint. SetLevel2
 * and SetLevel4 must come before SetTruss with rule 4, which reads B1, Level2_Distance and
 * Level4_Distance_Top, and SetLevel1 and SetLevel2 must come before SetHookLength.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 叠合板分割数据项
    /// </summary>
    public class FloorSplitTransferEnt
    {
        /// <summary>
        /// 板类型
        /// </summary>
        [FloorSplitTransferAttribute("板类型")]
        public int FloorType { get; set; }

        /// <summary>
        /// 保护层厚度
        /// </summary>
        [FloorSplitTransferAttribute("1#钢筋保护层c")]
        public double ProtectedThickness { get; set; } = 15;

        /// <summary>
        /// 板跨
        /// </summary>
        [FloorSplitTransferAttribute("L0")]
        public double ActualSpan { get; set; }

        /// <summary>
        /// 板宽
        /// </summary>
        [FloorSplitTransferAttribute("板宽")]
        public double ActualWidth { get; set; }

        /// <summary>
        /// 预制板厚
        /// </summary>
        [FloorSplitTransferAttribute("预制板厚")]
        public double YZThickness { get; set; }

        /// <summary>
        /// 叠合板厚
        /// </summary>
        [FloorSplitTransferAttribute("叠合板厚")]
        public double DHThickness { get; set; }

        /// <summary>
        /// 板材质
        /// </summary>
        [FloorSplitTransferAttribute("板材质")]
        public ElementId FloorMaterial { get; set; }

        /// <summary>
        /// 安装方向角度
        /// </summary>
        [FloorSplitTransferAttribute("安装方向角度")]
        public double DirectionAngle { get; set; }

        #region 1#筋

        /// <summary>
        /// a1
        /// </summary>
        [FloorSplitTransferAttribute("a1")]
        public double A1 { get; set; }

        /// <summary>
        /// Y向分布筋间距
        /// </summary>
        [FloorSplitTransferAttribute("Y向分布筋间距")]
        public double Level1_Distance { get; set; }

        /// <summary>
        /// 1#钢筋直径
        /// </summary>
        [FloorSplitTransferAttribute("1#钢筋直径")]
        public double Level1_Diameter { get; set; }

        /// <summary>
        /// 1#钢筋材质
        /// </summary>
        [FloorSplitTransferAttribute("1#钢筋材质")]
        public ElementId Level1_Material { get; set; }

        /// <summary>
        /// 1#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("1#钢筋等级")]
        public string Level1_Level { get; set; }

        /// <summary>
        /// 1a#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("1a#钢筋等级")]
        public string Level1_Level_a { get { return Level1_Level; } }

        /// <summary>
        /// 1b#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("1b#钢筋等级")]
        public string Level1_Level_b { get { return Level1_Level; } }

        /// <summary>
        /// 1c#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("1c#钢筋等级")]
        public string Level1_Level_c { get { return Level1_Level; } }

        /// <summary>
        /// 1d#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("1d#钢筋等级")]
        public string Level1_Level_d { get { return Level1_Level; } }

        /// <summary>
        /// 1#筋可见性左
        /// </summary>
        [FloorSplitTransferAttribute("1#筋可见性左")]
        public int Level1_Visible_Left { get; set; }

        /// <summary>
        /// 1#筋可见性右
        /// </summary>
        [FloorSplitTransferAttribute("1#筋可见性右")]
        public int Level1_Visible_Right { get; set; }

        /// <summary>
        /// 1#筋最后一根可见性
        /// </summary>
        [FloorSplitTransferAttribute("1#筋最后一根可见性")]
        public int Level1_Visible_Last { get; set; } = 1;

        /// <summary>
        /// 单向板参数l1
        /// </summary>
        [FloorSplitTransferAttribute("单向板参数l1")]
        public double Level1_SUp { get; set; }

        /// <summary>
        /// 单向板参数l2
        /// </summary>
        [FloorSplitTransferAttribute("单向板参数l2")]
        public double Level1_SDown { get; set; }

        /// <summary>
        /// 双向边板参数l1
        /// </summary>
        [FloorSplitTransferAttribute("双向边板参数l1")]
        public double Level1_DUp { get; set; }

        /// <summary>
        /// 双向边板参数l2
        /// </summary>
        [FloorSplitTransferAttribute("双向边板参数l2")]
        public double Level1_DDown { get; set; }

        /// <summary>
        /// δ1
        /// </summary>
        [FloorSplitTransferAttribute("δ1")]
        public double Level1_CiGeMa1 { get; set; }

        /// <summary>
        /// δ2
        /// </summary>
        [FloorSplitTransferAttribute("δ2")]
        public double Level1_CiGeMa2 { get; set; }

        #endregion

        #region 3#筋

        /// <summary>
        /// 3#钢筋材质
        /// </summary>
        [FloorSplitTransferAttribute("3#钢筋材质")]
        public ElementId Level3_Material { get; set; }

        /// <summary>
        /// 3#钢筋直径
        /// </summary>
        [FloorSplitTransferAttribute("3#钢筋直径")]
        public double Level3_Diameter { get; set; }

        /// <summary>
        /// 3#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("3#钢筋等级")]
        public string Level3_Level { get; set; }

        /// <summary>
        /// 3a#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("3a#钢筋等级")]
        public string Level3_Level_a { get { return Level3_Level; } }

        /// <summary>
        /// 3#筋可见性左
        /// </summary>
        [FloorSplitTransferAttribute("3#筋可见性左")]
        public int Level3_Visible_Left { get; set; }

        /// <summary>
        /// 3#筋可见性右
        /// </summary>
        [FloorSplitTransferAttribute("3#筋可见性右")]
        public int Level3_Visible_Right { get; set; }

        /// <summary>
        /// 3筋距板边左
        /// </summary>
        [FloorSplitTransferAttribute("3#筋距板边左")]
        public double Level3_Distance_Left { get; set; }

        /// <summary>
        /// 3筋距板边右
        /// </summary>
        [FloorSplitTransferAttribute("3#筋距板边右")]
        public double Level3_Distance_Right { get; set; }

        #endregion

        #region 2#筋

        /// <summary>
        /// b1
        /// </summary>
        [FloorSplitTransferAttribute("b1")]
        public double B1 { get; set; }

        /// <summary>
        /// X向分布筋间距
        /// </summary>
        [FloorSplitTransferAttribute("X向分布筋间距")]
        public double Level2_Distance { get; set; }

        /// <summary>
        /// 2#钢筋直径
        /// </summary>
        [FloorSplitTransferAttribute("2#钢筋直径")]
        public double Level2_Diameter { get; set; }

        /// <summary>
        /// 2#钢筋材质
        /// </summary>
        [FloorSplitTransferAttribute("2#钢筋材质")]
        public ElementId Level2_Material { get; set; }

        /// <summary>
        /// 2#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("2#钢筋等级")]
        public string Level2_Level { get; set; }

        /// <summary>
        /// 2a#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("2a#钢筋等级")]
        public string Level2_Level_a { get { return Level2_Level; } }

        /// <summary>
        /// 2b#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("2b#钢筋等级")]
        public string Level2_Level_b { get { return Level2_Level; } }

        /// <summary>
        /// 2c#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("2c#钢筋等级")]
        public string Level2_Level_c { get { return Level2_Level; } }

        /// <summary>
        /// 2d#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("2d#钢筋等级")]
        public string Level2_Level_d { get { return Level2_Level; } }

        /// <summary>
        /// 2#筋类型
        /// </summary>
        [FloorSplitTransferAttribute("2#筋类型")]
        public int Level2_Type { get; set; }

        /// <summary>
        /// 2#筋可见性上
        /// </summary>
        [FloorSplitTransferAttribute("2#筋可见性上")]
        public int Level2_Visible_Up { get; set; } = 1;

        /// <summary>
        /// 2#筋可见性下
        /// </summary>
        [FloorSplitTransferAttribute("2#筋可见性下")]
        public int Level2_Visible_Down { get; set; } = 1;

        /// <summary>
        /// 2#单向板参数l1
        /// </summary>
        [FloorSplitTransferAttribute("2#单向板参数l1")]
        public double Level2_SLeft { get; set; }

        /// <summary>
        /// 2#单向板参数l2
        /// </summary>
        [FloorSplitTransferAttribute("2#单向板参数l2")]
        public double Level2_SRight { get; set; }

        /// <summary>
        /// 2#双向板参数l1
        /// </summary>
        [FloorSplitTransferAttribute("2#双向板参数l1")]
        public double Level2_DLeft { get; set; }

        /// <summary>
        /// 2#双向板参数l2
        /// </summary>
        [FloorSplitTransferAttribute("2#双向板参数l2")]
        public double Level2_DRight { get; set; }

        /// <summary>
        /// 2#δ1
        /// </summary>
        [FloorSplitTransferAttribute("2#δ1")]
        public double Level2_CiGeMa1 { get; set; }

        /// <summary>
        /// 2#δ2
        /// </summary>
        [FloorSplitTransferAttribute("2#δ2")]
        public double Level2_CiGeMa2 { get; set; }

        /// <summary>
        /// 是否需要最后一根2#筋
        /// </summary>
        [FloorSplitTransferAttribute("是否需要最后一根2#筋")]
        public int Level2_Last_IsVisible { get; set; } = 1;

        #endregion

        #region 4#筋

        /// <summary>
        /// 4#钢筋材质
        /// </summary>
        [FloorSplitTransferAttribute("4#钢筋材质")]
        public ElementId Level4_Material { get; set; }

        /// <summary>
        /// 4#筋直径
        /// </summary>
        [FloorSplitTransferAttribute("4#筋直径")]
        public double Level4_Diameter { get; set; }

        /// <summary>
        /// 4#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("4#钢筋等级")]
        public string Level4_Level { get; set; }

        /// <summary>
        /// 4a#钢筋等级
        /// </summary>
        [FloorSplitTransferAttribute("4a#钢筋等级")]
        public string Level4_Level_a { get { return Level4_Level; } }

        /// <summary>
        /// 4#筋可见性上
        /// </summary>
        [FloorSplitTransferAttribute("4#筋可见性上")]
        public int Level4_Visible_Top { get; set; }

        /// <summary>
        /// 4#筋可见性下
        /// </summary>
        [FloorSplitTransferAttribute("4#筋可见性下")]
        public int Level4_Visible_Bottom { get; set; }

        /// <summary>
        /// 4#筋距上
        /// </summary>
        [FloorSplitTransferAttribute("4#筋距上")]
        public double Level4_Distance_Top { get; set; }

        /// <summary>
        /// 4#筋距下
        /// </summary>
        [FloorSplitTransferAttribute("4#筋距下")]
        public double Level4_Distance_Bottom { get; set; }

        /// <summary>
        /// 4#钢筋等级直径
        /// </summary>
        [FloorSplitTransferAttribute("4#钢筋等级直径")]
        public string Level4_LevelDiameter { get; set; }
        #endregion

        #region 桁架筋

        /// <summary>
        /// 桁架材质
        /// </summary>
        [FloorSplitTransferAttribute("桁架材质")]
        public ElementId Truss_Material { get; set; }

        /// <summary>
        /// 弦筋等级
        /// </summary>
        [FloorSplitTransferAttribute("弦筋等级")]
        public string XuanRebarLevel { get; set; }

        /// <summary>
        /// 腹筋等级
        /// </summary>
        [FloorSplitTransferAttribute("腹筋等级")]
        public string FuRebarLevel { get; set; }

        /// <summary>
        /// 桁架类型
        /// </summary>
        [FloorSplitTransferAttribute("桁架类型")]
        public string Truss_Refer { get; set; }

        /// <summary>
        /// Truss_Distance_Left
        /// </summary>
        [FloorSplitTransferAttribute("Truss_Distance_Left")]
        public double Truss_Distance_Left { get; set; }

        /// <summary>
        /// 保护层厚度1
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度左1")]
        public double Truss_Distance_Left1 { get; set; }

        /// <summary>
        /// 保护层厚度2
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度左2")]
        public double Truss_Distance_Left2 { get; set; }

        /// <summary>
        /// 保护层厚度3
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度左3")]
        public double Truss_Distance_Left3 { get; set; }

        /// <summary>
        /// 保护层厚度4
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度左4")]
        public double Truss_Distance_Left4 { get; set; }

        /// <summary>
        /// 保护层厚度5
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度左5")]
        public double Truss_Distance_Left5 { get; set; }

        /// <summary>
        /// 保护层厚度6
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度左6")]
        public double Truss_Distance_Left6 { get; set; }

        /// <summary>
        /// Truss_Distance_Right
        /// </summary>
        [FloorSplitTransferAttribute("Truss_Distance_Right")]
        public double Truss_Distance_Right { get; set; }

        /// <summary>
        /// 保护层厚度1
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度右1")]
        public double Truss_Distance_Right1 { get; set; }

        /// <summary>
        /// 保护层厚度2
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度右2")]
        public double Truss_Distance_Right2 { get; set; }

        /// <summary>
        /// 保护层厚度3
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度右3")]
        public double Truss_Distance_Right3 { get; set; }

        /// <summary>
        /// 保护层厚度4
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度右4")]
        public double Truss_Distance_Right4 { get; set; }

        /// <summary>
        /// 保护层厚度5
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度右5")]
        public double Truss_Distance_Right5 { get; set; }

        /// <summary>
        /// 保护层厚度6
        /// </summary>
        [FloorSplitTransferAttribute("桁架保护层厚度右6")]
        public double Truss_Distance_Right6 { get; set; }

        /// <summary>
        /// 桁架个数
        /// </summary>
        [FloorSplitTransferAttribute("桁架钢筋数")]
        public int Truss_Count { get; set; }

        /// <summary>
        /// Truss_Distance1Down
        /// </summary>
        [FloorSplitTransferAttribute("第一根桁架的位置距离下")]
        public double Truss_Distance1Down { get; set; }

        /// <summary>
        /// 第2根桁架
        /// </summary>
        [FloorSplitTransferAttribute("第二根桁架与第一根桁架的距离下")]
        public double Truss_Distance2Down { get; set; }

        /// <summary>
        /// 第3根桁架
        /// </summary>
        [FloorSplitTransferAttribute("第三根桁架与第二根桁架的距离下")]
        public double Truss_Distance3Down { get; set; }

        /// <summary>
        /// 第3根桁架
        /// </summary>
        [FloorSplitTransferAttribute("第三根桁架与第二根桁架的距离上")]
        public double Truss_Distance3Up { get; set; }

        /// <summary>
        /// 第1根桁架
        /// </summary>
        [FloorSplitTransferAttribute("第一根桁架的位置距离上")]
        public double Truss_Distance1Up { get; set; }

        /// <summary>
        /// 第2根桁架
        /// </summary>
        [FloorSplitTransferAttribute("第二根桁架与第一根桁架的距离上")]
        public double Truss_Distance2Up { get; set; }

        /// <summary>
        /// 桁架是否替换2#钢筋
        /// </summary>
        [FloorSplitTransferAttribute("桁架是否替换2#钢筋")]
        public int IsTrussReplaceLevel2 { get; set; }
        /// <summary>
        /// 桁架范围内替换
        /// </summary>
        [FloorSplitTransferAttribute("是否范围内替换")]
        public int IsTrussRangeReplaceLecel2 { get; set; }
        /// <summary>
        /// 桁架是否下移
        /// </summary>
        [FloorSplitTransferAttribute("桁架是否下移")]
        public int IsTrussMoveDown { get; set; }

        /// <summary>
        /// 是否等距离布置
        /// </summary>
        [FloorSplitTransferAttribute("IsDistanceEquel")]
        public int IsDistanceEquel { get; set; }

        /// <summary>
        /// 桁架是否满足600宽
        /// </summary>
        [FloorSplitTransferAttribute("IsRule_TrussDistanceH")]
        public int IsRule_TrussDistanceH { get; set; }

        /// <summary>
        /// 桁架与板边的距离值
        /// </summary>
        [FloorSplitTransferAttribute("Truss_Distance_Rule")]
        public double Truss_Distance_Rule { get; set; }
        #endregion

        #region 吊点筋

        /// <summary>
        /// 一般吊环or运输吊环
        /// </summary>
        [FloorSplitTransferAttribute("吊点类型")]
        public int Point_Type { get; set; }

        /// <summary>
        /// 吊点数
        /// </summary>
        [FloorSplitTransferAttribute("吊点数")]
        public int PointCount { get; set; }

        /// <summary>
        /// Point_LocationMode
        /// </summary>
        [FloorSplitTransferAttribute("Point_LocationMode")]
        public int Point_LocationMode { get; set; }

        /// <summary>
        /// 吊环距离板上
        /// </summary>
        [FloorSplitTransferAttribute("吊环距离板上")]
        public double Ring_DistanceToUp { get; set; }

        /// <summary>
        /// 吊环距离板下
        /// </summary>
        [FloorSplitTransferAttribute("吊环距离板下")]
        public double Ring_DistanceToDown { get; set; }

        /// <summary>
        /// 吊环距离板左
        /// </summary>
        [FloorSplitTransferAttribute("吊环距离板左")]
        public double Ring_DistanceToLeft { get; set; }

        /// <summary>
        /// 吊环距离板右
        /// </summary>
        [FloorSplitTransferAttribute("吊环距离板右")]
        public double Ring_DistanceToRight { get; set; }

        #endregion

        #region 弯勾筋 

        /// <summary>
        /// 弯勾筋左
        /// </summary>
        [FloorSplitTransferAttribute("弯勾平直段长度左")]
        public double HookLength_Left { get; set; }

        /// <summary>
        /// 弯勾筋右
        /// </summary>
        [FloorSplitTransferAttribute("弯勾平直段长度右")]
        public double HookLength_Right { get; set; }

        /// <summary>
        /// 弯勾筋上
        /// </summary>
        [FloorSplitTransferAttribute("弯勾平直段长度上")]
        public double HookLength_Top { get; set; }

        /// <summary>
        /// 弯勾筋下
        /// </summary>
        [FloorSplitTransferAttribute("弯勾平直段长度下")]
        public double HookLength_Bottom { get; set; }

        /// <summary>
        /// 1#筋上端弯勾平直段设置
        /// </summary>
        [FloorSplitTransferAttribute("1#筋上端弯勾平直段设置")]
        public int HookLengthType_Top { get; set; }

        /// <summary>
        /// 1#筋下端弯勾平直段设置
        /// </summary>
        [FloorSplitTransferAttribute("1#筋下端弯勾平直段设置")]
        public int HookLengthType_Bottom { get; set; }

        /// <summary>
        /// 2#筋左端弯勾平直段设置
        /// </summary>
        [FloorSplitTransferAttribute("2#筋左端弯勾平直段设置")]
        public int HookLengthType_Left { get; set; }

        /// <summary>
        /// 2#筋右端弯勾平直段设置
        /// </summary>
        [FloorSplitTransferAttribute("2#筋右端弯勾平直段设置")]
        public int HookLengthType_Right { get; set; }

        #endregion

        /// <summary>
        /// 实例信息
        /// </summary>
        public List<Tuple<XYZ, double>> InstanceInfos { get; set; } = new List<Tuple<XYZ, double>>();

        /// <summary>
        /// 特殊线宽度
        /// </summary>
        public double AddPFDWLineWidth { get; private set; }

        /// <summary>
        /// 桁架高度
        /// </summary>
        [FloorSplitTransferAttribute("桁架高度")]
        public double TrussHeight { get; set; }

        /// <summary>
        /// 桁架宽度
        /// </summary>
        [FloorSplitTransferAttribute("桁架宽度")]
        public double TrussWidth { get; set; } = 80;

        /// <summary>
        /// 桁架弦筋间距
        /// </summary>
        [FloorSplitTransferAttribute("桁架弦间距b")]
        public double TrussXianSpace { get; set; } = 100;

        /// <summary>
        /// 桁架上弦筋直径
        /// </summary>
        [FloorSplitTransferAttribute("桁架上弦钢筋直径")]
        public double ShangXuanRebarDiameter { get; set; }

        /// <summary>
        /// 桁架下弦筋直径
        /// </summary>
        [FloorSplitTransferAttribute("桁架下弦钢筋直径")]
        public double XiaXuanRebarDiameter { get; set; }

        /// <summary>
        /// 桁架腹杆直径
        /// </summary>
        [FloorSplitTransferAttribute("桁架腹杆直径")]
        public double FuRebarDiameter { get; set; }

        /// <summary>
        /// 桁架弦筋级别
        /// </summary>
        [FloorSplitTransferAttribute("XuanRebarLevel")]
        public string TrussXuanLevel { get; set; }

        /// <summary>
        /// 桁架腹筋等级
        /// </summary>
        [FloorSplitTransferAttribute("FuRebarLevel")]
        public string TrussFuLevel { get; set; }

        /// <summary>
        /// AddPFDWLineWidth has a private setter, so this argument is the only way to choose it;
        /// with the default 5, a halved outstand of 400 becomes 400 / 2 + 5 = 205 in SetLevel1 and
        /// SetLevel2.
        /// </summary>
        public FloorSplitTransferEnt(double addpfdwWidth = 5)
        {
            this.AddPFDWLineWidth = addpfdwWidth;
        }

        /// <summary>
        /// Stores the slab type, span, width, thicknesses, material and cover; later Set methods
        /// read FloorType, ActualWidth and ActualSpan from here, so this call has to come before
        /// them.
        /// </summary>
        public void SetType(int floorType, double actualSpan, double actualWidth, double yzThickness, double dhThickness, ElementId floorMaterial, double protectThickness)
        {
            this.FloorType = floorType;
            this.ActualSpan = actualSpan;
            this.ActualWidth = actualWidth;
            this.YZThickness = yzThickness;
            this.DHThickness = dhThickness;
            this.FloorMaterial = floorMaterial;
            // Overwrites the default cover of 15 with the caller's value, even when that value is
            // 0.
            this.ProtectedThickness = protectThickness;
        }

        /// <summary>
        /// Stores the 1# bar data and derives the top (Up) and bottom (Down) outstand parameters
        /// from FloorType. Each end keeps the full outstand in its S field, while the D field gets
        /// either the same value or half of it plus AddPFDWLineWidth. The δ field is set only in
        /// the halved case, to the outstand minus (35 × diameter + 10). For a FloorType outside 0
        /// to 4, none of the S, D or δ fields are written, so they keep earlier values.
        /// </summary>
        public void SetLevel1(ElementId level1_Material, string level1_Level,
            double level1_Diameter, double a1, double level1_Distance,
            double level1_UpOut, double level1_DownOut)
        {
            this.Level1_Material = level1_Material;
            this.Level1_Level = level1_Level;
            this.Level1_Diameter = level1_Diameter;
            this.A1 = a1;
            this.Level1_Distance = level1_Distance;
            // Top end: types 0, 4 and 2 copy the outstand unchanged, and types 1 and 3 halve it.
            if (this.FloorType == 0 || this.FloorType == 4)
            {
                this.Level1_SUp = level1_UpOut;
                this.Level1_DUp = level1_UpOut;
            }
            else if (this.FloorType == 1 || this.FloorType == 3)
            {
                this.Level1_SUp = level1_UpOut;
                // Example with the default width 5, outstand 400 and diameter 8: Level1_DUp = 205,
                // and on the next line Level1_CiGeMa1 = 400 − (35 × 8 + 10) = 110; nothing clamps
                // a negative result.
                this.Level1_DUp = level1_UpOut / 2 + this.AddPFDWLineWidth;
                this.Level1_CiGeMa1 = level1_UpOut - (35 * this.Level1_Diameter + 10);
            }
            else if (this.FloorType == 2)
            {
                this.Level1_SUp = level1_UpOut;
                this.Level1_DUp = level1_UpOut;
            }
            // The bottom end groups the types differently: 0, 4 and 1 copy, while 2 and 3 halve.
            // So type 3 halves both ends, and types 0 and 4 halve neither.
            if (this.FloorType == 0 || this.FloorType == 4)
            {
                this.Level1_SDown = level1_DownOut;
                this.Level1_DDown = level1_DownOut;
            }
            else if (this.FloorType == 1)
            {
                this.Level1_SDown = level1_DownOut;
                this.Level1_DDown = level1_DownOut;
            }
            else if (this.FloorType == 2 || this.FloorType == 3)
            {
                this.Level1_SDown = level1_DownOut;
                // Same rule as the top end: outstand 300 and diameter 10 with width 5 give DDown =
                // 155, and CiGeMa2 = 300 − 360 = −60.
                this.Level1_DDown = level1_DownOut / 2 + this.AddPFDWLineWidth;
                this.Level1_CiGeMa2 = level1_DownOut - (35 * this.Level1_Diameter + 10);
            }
        }

        /// <summary>
        /// Chooses between 1# bars and 3# bars at the left and right slab edges; the two visibility
        /// pairs always take opposite values, one pair 1 and the other 0. Material, grade, diameter
        /// and edge distance are stored even when isHasLevel3 is false.
        /// </summary>
        public void SetLevel3(bool isHasLevel3, ElementId level3_Material, string level3_Level,
            double level3_Diameter, double level3_DistanceToEdge)
        {
            if (isHasLevel3)
            {
                this.Level1_Visible_Left = this.Level1_Visible_Right = 0;
                this.Level3_Visible_Left = this.Level3_Visible_Right = 1;
            }
            else
            {
                this.Level1_Visible_Left = this.Level1_Visible_Right = 1;
                this.Level3_Visible_Left = this.Level3_Visible_Right = 0;
            }
            this.Level3_Material = level3_Material;
            this.Level3_Level = level3_Level;
            this.Level3_Diameter = level3_Diameter;
            // One edge distance serves both sides, so left and right cannot differ through this
            // method.
            this.Level3_Distance_Left = this.Level3_Distance_Right = level3_DistanceToEdge;
        }

        /// <summary>
        /// Stores the 2# bar data. Level2_Type plays the role here that FloorType plays in
        /// SetLevel1, deciding for the left and right ends whether the D field is a copy of the
        /// outstand or half of it plus AddPFDWLineWidth. δ is set only when the value is halved,
        /// and a Level2_Type outside 0 to 3 writes none of the S, D or δ fields.
        /// </summary>
        public void SetLevel2(ElementId level2_Material, string level2_Level,
            double level2_Diameter, double b1, double level2_Distance,
            int level2_Type, double level2_LeftOut, double level2_RightOut)
        {
            this.Level2_Material = level2_Material;
            this.Level2_Level = level2_Level;
            this.Level2_Diameter = level2_Diameter;
            this.B1 = b1;
            this.Level2_Distance = level2_Distance;
            this.Level2_Type = level2_Type;
            // Left end: types 0 and 2 copy the outstand, and types 1 and 3 halve it.
            if (this.Level2_Type == 0)
            {
                this.Level2_SLeft = level2_LeftOut;
                this.Level2_DLeft = level2_LeftOut;
            }
            else if (this.Level2_Type == 1 || this.Level2_Type == 3)
            {
                this.Level2_SLeft = level2_LeftOut;
                this.Level2_DLeft = level2_LeftOut / 2 + this.AddPFDWLineWidth;
                this.Level2_CiGeMa1 = level2_LeftOut - (35 * this.Level2_Diameter + 10);
            }
            else if (this.Level2_Type == 2)
            {
                this.Level2_SLeft = level2_LeftOut;
                this.Level2_DLeft = level2_LeftOut;
            }

            // Right end: types 0 and 1 copy the outstand, and types 2 and 3 halve it, so type 3
            // halves both ends.
            if (this.Level2_Type == 0)
            {
                this.Level2_SRight = level2_RightOut;
                this.Level2_DRight = level2_RightOut;
            }
            else if (this.Level2_Type == 1)
            {
                this.Level2_SRight = level2_RightOut;
                this.Level2_DRight = level2_RightOut;
            }
            else if (this.Level2_Type == 2 || this.Level2_Type == 3)
            {
                this.Level2_SRight = level2_RightOut;
                this.Level2_DRight = level2_RightOut / 2 + this.AddPFDWLineWidth;
                // With outstand 500, diameter 8 and width 5: DRight = 500 / 2 + 5 = 255, and
                // CiGeMa2 = 500 − (280 + 10) = 210.
                this.Level2_CiGeMa2 = level2_RightOut - (35 * this.Level2_Diameter + 10);
            }
        }

        /// <summary>
        /// Works like SetLevel3 for the top and bottom edges: when isHasLevel4 is true, 4# bars
        /// take the place of 2# bars there, and the two visibility pairs always end up opposite.
        /// SetTruss with rule 4 later reads the Level4_Distance_Top written here, so this method
        /// must run first.
        /// </summary>
        public void SetLevel4(bool isHasLevel4, ElementId level4_Material, string level4_Level, double level4_Diameter, double level4_DistanceToEdge, string level4_LevelDiameter)
        {
            if (isHasLevel4)
            {
                this.Level2_Visible_Up = this.Level2_Visible_Down = 0;
                this.Level4_Visible_Top = this.Level4_Visible_Bottom = 1;
            }
            else
            {
                this.Level2_Visible_Up = this.Level2_Visible_Down = 1;
                this.Level4_Visible_Top = this.Level4_Visible_Bottom = 0;
            }
            this.Level4_LevelDiameter = level4_LevelDiameter;
            this.Level4_Material = level4_Material;
            this.Level4_Level = level4_Level;
            this.Level4_Diameter = level4_Diameter;
            // A single distance is used for both top and bottom.
            this.Level4_Distance_Top = this.Level4_Distance_Bottom = level4_DistanceToEdge;
        }

        /// <summary>
        /// Stores the truss bar settings. For trussRules 3 or 4 it also computes the number of
        /// trusses (capped at 6) and the gaps between them across ActualWidth. Distance1Down and
        /// Distance1Up hold the first truss's offset from each edge, and the Distance2/3 Down/Up
        /// fields hold the gaps between successive trusses counted from each side. For any other
        /// trussRules value, Truss_Count and all those distance fields keep whatever they held
        /// before.
        /// </summary>
        public void SetTruss(ElementId truss_Material,
            string xuanRebarLevel, string fuRebarLevel, string code,
            Document doc, double truss_DistanceToLeft, double truss_DistanceToRight,
            int isTrussReplaceLevel2, int isTrussRangeReplaceLecel2, int isTrussMoveDown, double b1, double trussDistance2Edge, int trussRules, int trussCountAbandon, int trussEdgeChecked, double trussEdgeMin, double trussEdgeMax)
        {
            this.Truss_Material = truss_Material;
            this.XuanRebarLevel = xuanRebarLevel;
            this.FuRebarLevel = fuRebarLevel;
            this.Truss_Refer = code;
            this.IsTrussReplaceLevel2 = isTrussReplaceLevel2;
            this.IsTrussRangeReplaceLecel2 = isTrussRangeReplaceLecel2;
            this.IsTrussMoveDown = isTrussMoveDown;

            // trussRules is published as IsDistanceEquel whatever its value, before the branches
            // below use it.
            this.IsDistanceEquel = trussRules;
            // Checked 1 maps to 1 and 0 maps to 2; any other value leaves IsRule_TrussDistanceH
            // unchanged, which is 0 on a fresh object.
            if (trussEdgeChecked == 1)
            {
                this.IsRule_TrussDistanceH = 1;
            }
            else if (trussEdgeChecked == 0)
            {
                this.IsRule_TrussDistanceH = 2;
            }
            // The left offset and its six numbered copies always share one value; the next line
            // does the same for the right.
            this.Truss_Distance_Left = this.Truss_Distance_Left1 = this.Truss_Distance_Left2 = this.Truss_Distance_Left3 = this.Truss_Distance_Left4 = this.Truss_Distance_Left5 = this.Truss_Distance_Left6 = truss_DistanceToLeft;
            this.Truss_Distance_Right = this.Truss_Distance_Right1 = this.Truss_Distance_Right2 = this.Truss_Distance_Right3 = this.Truss_Distance_Right4 = this.Truss_Distance_Right5 = this.Truss_Distance_Right6 = truss_DistanceToRight;
            // Only the minimum edge distance is kept here.
            this.Truss_Distance_Rule = trussEdgeMin;
            int truss_Count = 2;
            // Splits a total distance evenly over Truss_Count − 1 gaps and writes the gap fields
            // that exist for that count. With 2 trusses the whole distance goes to Distance2Down;
            // 3 or 4 set Distance2Down and Distance2Up; 5 adds Distance3Down; 6 adds Distance3Up.
            // It reads Truss_Count, so the count must be assigned first, and a count below 2 or
            // above 6 writes nothing.
            Action<double> set123 = (distance) =>
            {
                // Example: a distance of 1600 with 4 trusses gives dd = 533.33…, which rule 4 then
                // snaps to multiples of the 2# spacing.
                var dd = distance / (this.Truss_Count - 1);
                if (this.Truss_Count == 2)
                {
                    this.Truss_Distance2Down = distance;
                }
                // This starts a separate if chain, but a count of 2 matches none of its branches,
                // so the value just written is kept.
                if (this.Truss_Count == 3)
                {
                    this.Truss_Distance2Down = this.Truss_Distance2Up = dd;
                }
                else if (this.Truss_Count == 4)
                {
                    this.Truss_Distance2Down = this.Truss_Distance2Up = dd;
                }
                else if (this.Truss_Count == 5)
                {
                    this.Truss_Distance2Down = this.Truss_Distance2Up = this.Truss_Distance3Down = dd;
                }
                else if (this.Truss_Count == 6)
                {
                    this.Truss_Distance2Down = this.Truss_Distance2Up = this.Truss_Distance3Down = this.Truss_Distance3Up = dd;
                }
            };

            // Rule-3 spacing: places the first truss trussDistance2Edge from both edges and shares
            // the rest of the width equally, rounded to a multiple of 5. With only 2 trusses the
            // gap fields keep their previous values.
            Action setDistance = () =>
            {
                // In rule 3 both edge offsets are the same fixed value and do not depend on the 2#
                // bar layout that rule 4 uses.
                Truss_Distance1Down = Truss_Distance1Up = trussDistance2Edge;
                if (this.Truss_Count >= 3)
                {
                    // Width left between the two outer trusses, e.g. 2000 − 150 − 150 = 1700.
                    var leftHasLen = this.ActualWidth - this.Truss_Distance1Down - this.Truss_Distance1Up;
                    var desire = 5;
                    var averLen = leftHasLen / (this.Truss_Count - 1);
                    // An exact multiple of 5 is used as is: width 2400 with edge 150 and 5 trusses
                    // gives 2100 / 4 = 525 for every gap field.
                    if (averLen % desire == 0)
                    {
                        if (this.Truss_Count == 3)
                        {
                            this.Truss_Distance2Down = averLen;
                        }
                        else if (this.Truss_Count == 4)
                        {
                            this.Truss_Distance2Down = averLen;
                            this.Truss_Distance2Up = averLen;
                        }
                        else if (this.Truss_Count == 5)
                        {
                            this.Truss_Distance2Down = averLen;
                            this.Truss_Distance2Up = averLen;
                            this.Truss_Distance3Down = averLen;
                        }
                        else if (this.Truss_Count == 6)
                        {
                            this.Truss_Distance2Down = averLen;
                            this.Truss_Distance2Up = averLen;
                            this.Truss_Distance3Down = averLen;
                            this.Truss_Distance3Up = averLen;
                        }
                    }
                    else
                    {
                        // Remainder against 5, computed in floating point because averLen is a
                        // double.
                        var dis5 = averLen % desire;
                        // Rounds to the nearest multiple of 5, with a remainder of exactly 2.5
                        // going down: 1700 / 3 = 566.67 has remainder 1.67 and becomes 565.
                        averLen += (dis5 <= desire / 2d ? (-dis5) : (desire - dis5));
                        if (this.Truss_Count == 3)
                        {
                            this.Truss_Distance2Down = averLen;
                        }
                        else if (this.Truss_Count == 4)
                        {
                            this.Truss_Distance2Down = averLen;
                            this.Truss_Distance2Up = averLen;
                        }
                        else if (this.Truss_Count == 5)
                        {
                            this.Truss_Distance2Down = averLen;
                            this.Truss_Distance2Up = averLen;
                            // For 5 trusses, the leftover width minus four rounded gaps is
                            // checked. Only a difference of exactly +10 or −10 moves Distance3Down
                            // by 5 in the same direction. Example: a remaining width of 2110 gives
                            // 527.5, rounded down to 525, and 2110 − 4 × 525 = 10, so
                            // Distance3Down becomes 530 and 2110 − 525 − 525 − 530 = 530.
                            if (leftHasLen - averLen * 4 == desire * 2)
                            {
                                this.Truss_Distance3Down = averLen + desire;
                            }
                            else if (leftHasLen - averLen * 4 == -desire * 2)
                            {
                                this.Truss_Distance3Down = averLen - desire;
                            }
                            else
                            {
                                this.Truss_Distance3Down = averLen;
                            }
                        }
                        else if (this.Truss_Count == 6)
                        {
                            // For 6 trusses all four gap fields take the rounded average, with no
                            // correction.
                            this.Truss_Distance2Down = averLen;
                            this.Truss_Distance2Up = averLen;
                            this.Truss_Distance3Down = averLen;
                            this.Truss_Distance3Up = averLen;
                        }
                    }
                }
            };

            // Rule 3: count = ceil((width − 2 × edge) / 600) + 1, capped at 6; width 2000 with
            // edge 150 gives ceil(1700 / 600) + 1 = 4.
            if (trussRules == 3)
            {
                truss_Count = (int)(Math.Ceiling((this.ActualWidth - trussDistance2Edge * 2) / 600) + 1);
                if (truss_Count > 6)
                {
                    truss_Count = 6;
                }
                this.Truss_Count = truss_Count;
                // Runs only after Truss_Count is assigned, because setDistance branches on it.
                setDistance();
            }
            else if (trussRules == 4)
            {            
                // Number of 2# bar positions, used below as the search limit: width 2000,
                // Level4_Distance_Top 50, B1 50 and spacing 200 give ceil(1900 / 200) − 1 = 9.
                double level2Count = Math.Ceiling((this.ActualWidth - this.Level4_Distance_Top - this.B1) / this.Level2_Distance) - 1;
                // True only for offsets from 200 to 300 inclusive, the band in which the edge
                // offsets below are accepted.
                var checkDis = new Func<double, bool>((double dis) =>
                {
                    if (dis >= 200 && dis <= 300)
                    {
                        return true;
                    }
                    return false;
                });
                // Returns initValue's result unless it is NaN. On NaN it rounds distance to a
                // whole number of 2# spacings, at least one, and subtracts minusDis. Example:
                // 533.33 with spacing 200 is 2.67 spacings, rounded to 3, giving 600.
                var getValue = new Func<Func<double>, double, double,double>((initValue, distance, minusDis) =>
                {
                    var result = initValue.Invoke();
                    if (double.IsNaN(result))
                    {
                        // Halfway cases round away from zero, so 2.5 spacings becomes 3; a
                        // distance under half a spacing would round to 0 and is raised to 1.
                        var tim = (int)Math.Round(distance / this.Level2_Distance, MidpointRounding.AwayFromZero);
                        return (tim <= 0 ? 1 : tim) * this.Level2_Distance - minusDis;
                    }
                    return result;
                });
                // 下方距离
                this.Truss_Distance1Down = getValue(() =>
                {
                    // The bottom offset starts at B1 and, when below 200, climbs in 2# spacings
                    // for at most level2Count − 1 steps until it lands in 200 to 300; B1 50 with
                    // spacing 200 becomes 250. Values above 300, and values that never reach the
                    // band, stay unchanged. The NaN fallback of getValue is reached here only if
                    // B1 itself is NaN.
                    var v = this.B1;
                    if (!checkDis(v) && v < 200)
                    {
                        // The bound is level2Count, so with few 2# positions the search can end
                        // before reaching the band.
                        for (int i = 1; i < level2Count; i++)
                        {
                            if (checkDis(this.B1 + i * this.Level2_Distance))
                            {
                                v = this.B1 + i * this.Level2_Distance;
                                break;
                            }
                        }
                    }
                    return v;
                }, double.NaN, 0);
                // 上方距离
                var up1 = this.ActualWidth - this.Level2_Distance * (Math.Ceiling((this.ActualWidth - this.Level4_Distance_Top - this.B1) / this.Level2_Distance) - 1) - this.B1;
                // up1, on the line above, is the gap left at the top edge after B1 and level2Count
                // spacings: 2000 − 200 × 9 − 50 = 150. It is stepped like the bottom offset, but
                // 150 jumps to 350, 550 and so on without entering 200 to 300, so Distance1Up
                // stays 150.
                this.Truss_Distance1Up = getValue(() =>
                {
                    var v = up1;
                    if (!checkDis(v) && v < 200)
                    {
                        for (int i = 1; i < level2Count; i++)
                        {
                            if (checkDis(up1 + i * this.Level2_Distance))
                            {
                                v = up1 + i * this.Level2_Distance;
                                break;
                            }
                        }
                    }
                    return v;
                }, double.NaN, 0);
                // 桁架钢筋数
                truss_Count = (int)(Math.Ceiling((this.ActualWidth - this.Truss_Distance1Up - this.Truss_Distance1Down) / 600) + 1);
                // The count on the line above uses the width between the two edge offsets: 2000 −
                // 150 − 250 = 1600 gives ceil(2.67) + 1 = 4 trusses, and any result over 6 is cut
                // to 6.
                if (truss_Count > 6)
                {
                    truss_Count = 6;
                }
                this.Truss_Count = truss_Count;
                // Spreads that 1600 evenly first, giving 533.33 per gap for 4 trusses; the steps
                // below then snap each gap to the 2# spacing.
                set123(this.ActualWidth - this.Truss_Distance1Up - this.Truss_Distance1Down);
                if (truss_Count >= 3)
                {
                    // The lambda returns NaN, so getValue always takes its rounding path and the
                    // gap becomes a multiple of Level2_Distance; 533.33 becomes 600 for spacing
                    // 200. With 2 trusses none of these run, and Distance2Down keeps the unrounded
                    // full distance.
                    this.Truss_Distance2Down = getValue(() => { return double.NaN; }, this.Truss_Distance2Down, 0);
                }
                if (truss_Count >= 4)
                {
                    this.Truss_Distance2Up = getValue(() => { return double.NaN; }, this.Truss_Distance2Up, 0);
                }
                if (truss_Count >= 5)
                {
                    // The second gap from the bottom is snapped cumulatively: twice the even gap
                    // is rounded to whole spacings, and the already snapped first gap is
                    // subtracted. Example: even gap 400 with spacing 250 snaps the first gap to
                    // 500, then round(800 / 250) = 3 gives 750 − 500 = 250.
                    this.Truss_Distance3Down = getValue(() => { return double.NaN; }, this.Truss_Distance3Down * 2, this.Truss_Distance2Down);
                }
                if (truss_Count >= 6)
                {
                    // Same cumulative snapping from the top side, measured against the already
                    // snapped Distance2Up.
                    this.Truss_Distance3Up = getValue(() => { return double.NaN; }, this.Truss_Distance3Up * 2, this.Truss_Distance2Up);
                }
            }
        }

        /// <summary>
        /// Stores the truss section data exactly as given; nothing is derived or checked, and it
        /// reads none of the other groups.
        /// </summary>
        public void SetTrussCode(double trussheight, double trusswidth, double trusssapce, double shangXuanDiameter, double xiaXuanDiameter, double fuDiameter, string xuanlevel, string fulevel)
        {
            this.TrussHeight = trussheight;
            this.TrussWidth = trusswidth;
            this.TrussXianSpace = trusssapce;
            this.ShangXuanRebarDiameter = shangXuanDiameter;
            this.XiaXuanRebarDiameter = xiaXuanDiameter;
            this.FuRebarDiameter = fuDiameter;
            this.TrussXuanLevel = xuanlevel;
            this.TrussFuLevel = fulevel;
        }

        /// <summary>
        /// Stores the lifting point settings and derives the ring offsets from the slab size, so
        /// SetType must run first.
        /// </summary>
        public void SetHangingPoint(int point_Type, int pointCount)
        {
            // The location mode is reset to 0 on every call.
            this.Point_LocationMode = 0;
            this.Point_Type = point_Type;
            // Point type 1 takes the count as given; any other type doubles it, so 2 becomes 4.
            this.PointCount = this.Point_Type == 1 ? pointCount : (pointCount * 2);
            // The offset is a fifth of the width, rounded, then cut down to a multiple of 10 by
            // subtracting its remainder: width 2370 gives 474 − 4 = 470. Math.Round here uses
            // banker's rounding, so 472.5 rounds to 472.
            this.Ring_DistanceToDown = this.Ring_DistanceToUp = Math.Round(this.ActualWidth / 5) - Math.Round(this.ActualWidth / 5) % 10;
            // Same rule applied to the span: span 3850 gives 770, already a multiple of 10, so the
            // result is 770.
            this.Ring_DistanceToLeft = this.Ring_DistanceToRight = Math.Round(this.ActualSpan / 5) - Math.Round(this.ActualSpan / 5) % 10;
        }

        /// <summary>
        /// Sets the hook straight lengths and type codes for all four ends. Top and bottom use the
        /// 1# diameter and left and right use the 2# diameter, so SetLevel1 and SetLevel2 must run
        /// first; a diameter still at 0 gives a length of 0.
        /// </summary>
        public void SetHookLength(int isUser_HookLength, int hookLength_Multiple, double hookLength)
        {
            if (isUser_HookLength == 0)
            {
                // Multiples 5 and 12 get type codes 0 and 1; diameter 8 with multiple 12 gives top
                // and bottom lengths of 96.
                if (hookLength_Multiple == 5)
                {
                    this.HookLengthType_Left = this.HookLengthType_Right = this.HookLengthType_Top = this.HookLengthType_Bottom = 0;
                    this.HookLength_Top = this.HookLength_Bottom = this.Level1_Diameter * 5;
                    this.HookLength_Left = this.HookLength_Right = this.Level2_Diameter * 5;
                }
                else if (hookLength_Multiple == 12)
                {
                    this.HookLengthType_Left = this.HookLengthType_Right = this.HookLengthType_Top = this.HookLengthType_Bottom = 1;
                    this.HookLength_Top = this.HookLength_Bottom = this.Level1_Diameter * 12;
                    this.HookLength_Left = this.HookLength_Right = this.Level2_Diameter * 12;
                }
                else
                {
                    // Any other multiple gets type code 2 but still scales by the diameter, e.g.
                    // 10 × 8 = 80.
                    this.HookLengthType_Left = this.HookLengthType_Right = this.HookLengthType_Top = this.HookLengthType_Bottom = 2;
                    this.HookLength_Top = this.HookLength_Bottom = this.Level1_Diameter * hookLength_Multiple;
                    this.HookLength_Left = this.HookLength_Right = this.Level2_Diameter * hookLength_Multiple;
                }
            }
            else
            {
                // A user-given length also uses type code 2 and is applied unchanged to all four
                // ends, ignoring both diameters and the multiple.
                this.HookLengthType_Left = this.HookLengthType_Right = this.HookLengthType_Top = this.HookLengthType_Bottom = 2;
                this.HookLength_Bottom = this.HookLength_Top = this.HookLength_Left = this.HookLength_Right = hookLength;
            }
        }

        /// <summary>
        /// 设置实例信息需要处理成mm单位的数据
        /// </summary>
        /// <param name="location"></param>
        /// <param name="angle"></param>
        public void SetInstanceInfo(XYZ location, double angle)
        {
            // Appends rather than replaces, so repeated calls add up; InstanceInfos has no
            // FloorSplitTransferAttribute and is not part of GetKeyValuePairs.
            this.InstanceInfos.Add(new Tuple<XYZ, double>(location, angle));
        }

        /// <summary>
        /// Builds the parameter list by reflection over the public properties, one pair for each
        /// property marked with FloorSplitTransferAttribute. Each pair is keyed by the attribute's
        /// RevitParamName and holds the current getter value boxed as object. Unmarked properties
        /// such as InstanceInfos and AddPFDWLineWidth are left out, while read-only aliases such as
        /// Level1_Level_a are included and repeat their source grade under another name. ElementId
        /// and string properties that were never set come back as null.
        /// </summary>
        public IEnumerable<KeyValuePair<string, object>> GetKeyValuePairs()
        {
            List<KeyValuePair<string, object>> kMaps = new List<KeyValuePair<string, object>>();
            Type type = this.GetType();
            foreach (var prop in type.GetProperties())
            {
                // Only the first matching attribute is used, and attributes inherited from base
                // members count because of the true argument.
                var displayAttribute = prop.GetCustomAttributes(true).FirstOrDefault(p => p is FloorSplitTransferAttribute) as FloorSplitTransferAttribute;
                if (displayAttribute != null)
                {
                    // The getter runs at the time of this call, so the pairs hold a snapshot;
                    // later Set calls do not change an already returned list.
                    kMaps.Add(new KeyValuePair<string, object>(displayAttribute.RevitParamName, prop.GetMethod.Invoke(this, null)));
                }
            }
            return kMaps;
        }
    }
}
