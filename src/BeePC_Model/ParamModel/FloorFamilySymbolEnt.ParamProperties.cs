/*
 * Registers the floor-slab type's parameters as public static RevitParamProperty fields and
 * defines small nested helper types for picking, lifting points and truss codes. Each field is
 * created by one RevitParamProperty registration call, and within this file those calls run in
 * declaration order when the type initializes. The fields are shared by every
 * FloorFamilySymbolEnt, and since none is readonly, assigning one replaces it for all of them. The
 * nested types carry no Revit state of their own: PickInfo is a plain holder, PointEntTemp
 * forwards to its owning symbol, and TrussRebarCodeEnt converts to and from a seven-field comma
 * string. MoveEvent is a four-value enum.
 */
#region NameSpaces

using System;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
#endregion

namespace BeePC_Model.ParamModel
{
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>, IBeePCHost_Floor
    {
        #region 板参数

        /// <summary>
        /// Each Register_Double call in this file passes a name, a Chinese text and two numbers;
        /// these two pass 1 and 100000, like most slab and bar-diameter fields. Compare the numeric
        /// pair with the neighbouring lines before copying a call into another group, because the
        /// pairs differ between groups.
        /// </summary>
        public static RevitParamProperty ActualWidthProperty = RevitParamProperty.Register_Double("ActualWidth", "板宽", 1, 100000d);
        public static RevitParamProperty ActualSpanProperty = RevitParamProperty.Register_Double("ActualSpan", "L0", 1, 100000d);

        public static RevitParamProperty A1Property = RevitParamProperty.Register_Double("A1", "a1", 1, 100000d);
        /// <summary>
        /// A1EqualsA2 and B1EqualsB2 use Register_ExpandParam_Int with a null text and 1 as the
        /// last argument. Most later Register_ExpandParam_Int calls pass -1 there, so these two
        /// differ from them.
        /// </summary>
        public static RevitParamProperty A1EqualsA2Property = RevitParamProperty.Register_ExpandParam_Int("A1EqualsA2", null, 1);
        public static RevitParamProperty B1Property = RevitParamProperty.Register_Double("B1", "b1", 1, 100000d);
        public static RevitParamProperty B1EqualsB2Property = RevitParamProperty.Register_ExpandParam_Int("B1EqualsB2", null, 1);


        /// <summary>
        /// DirectionAngle is the only field in this region that passes 0 rather than 1 as the first
        /// number.
        /// </summary>
        public static RevitParamProperty DirectionAngleProperty = RevitParamProperty.Register_Double("DirectionAngle", "安装方向角度", 0, 100000d);
        /// <summary>
        /// Every Register_ExpandParam_String call in this file passes the string "-1" as its last
        /// argument. That value is a string, not the number -1, so code comparing these parameters
        /// must compare text.
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register_ExpandParam_String("AseismaticLevel", null, "-1");
        public static RevitParamProperty YZThicknessProperty = RevitParamProperty.Register_Double("YZThickness", "预制板厚", 1, 100000d);

        public static RevitParamProperty DHThicknessProperty = RevitParamProperty.Register_Double("DHThickness", "叠合板厚", 1, 100000d);

        /// <summary>
        /// Register with a System.Type argument takes no numeric pair, so ProtectedThickness is
        /// registered as a double without the two numbers that the Register_Double lines around it
        /// pass.
        /// </summary>
        public static RevitParamProperty ProtectedThicknessProperty = RevitParamProperty.Register("ProtectedThickness", typeof(double), "1#钢筋保护层c");

        public static RevitParamProperty StrengthProperty = RevitParamProperty.Register("Strength", typeof(string), "混凝土强度");

        /// <summary>
        /// ElementId is the Revit API's element identifier type. FloorMaterial, every
        /// LevelN_Material field and Truss_Material are registered with typeof(ElementId) rather
        /// than a numeric type.
        /// </summary>
        public static RevitParamProperty FloorMaterialProperty = RevitParamProperty.Register("FloorMaterial", typeof(ElementId), "板材质");

        #endregion

        #region 1#钢筋参数
        /// <summary>
        /// The 1# group follows a pattern that the 2# group repeats: an ElementId material, a
        /// diameter via Register_Double, a string level, a spacing, lettered string fields and int
        /// visibility flags.
        /// </summary>
        public static RevitParamProperty Level1_MaterialProperty = RevitParamProperty.Register("Level1_Material", typeof(ElementId), "1#钢筋材质");
        public static RevitParamProperty Level1_DiameterProperty = RevitParamProperty.Register_Double("Level1_Diameter", "1#钢筋直径", 1, 100000d);
        public static RevitParamProperty Level1_LevelProperty = RevitParamProperty.Register_ExpandParam_String("Level1_Level", null, "-1");
        /// <summary>
        /// Level1_Distance and Level2_Distance pass 50d and 500, a much narrower numeric pair than
        /// the 1 and 100000 used by their neighbours.
        /// </summary>
        public static RevitParamProperty Level1_DistanceProperty = RevitParamProperty.Register_Double("Level1_Distance", "Y向分布筋间距", 50d, 500);
        /// <summary>
        /// The lettered Level1_Level_* fields use the same Register_ExpandParam_String form as
        /// Level1_Level, with a null text and "-1".
        /// </summary>
        public static RevitParamProperty Level1_Level_aProperty = RevitParamProperty.Register_ExpandParam_String("Level1_Level_a", null, "-1");
        public static RevitParamProperty Level1_Level_bProperty = RevitParamProperty.Register_ExpandParam_String("Level1_Level_b", null, "-1");
        public static RevitParamProperty Level1_Level_cProperty = RevitParamProperty.Register_ExpandParam_String("Level1_Level_c", null, "-1");
        public static RevitParamProperty Level1_Level_dProperty = RevitParamProperty.Register_ExpandParam_String("Level1_Level_c", null, "-1");


        /// <summary>
        /// The visibility fields are registered through the general Register overload with
        /// typeof(int), not through Register_Int or Register_ExpandParam_Int.
        /// </summary>
        public static RevitParamProperty Level1_Visible_LeftProperty = RevitParamProperty.Register("Level1_Visible_Left", typeof(int), "1#筋可见性左");
        public static RevitParamProperty Level1_Visible_RightProperty = RevitParamProperty.Register("Level1_Visible_Right", typeof(int), "1#筋可见性右");
        public static RevitParamProperty Level1_Visible_LastProperty = RevitParamProperty.Register("Level1_Visible_Last", typeof(int), "1#筋最后一根可见性");

        #endregion

        #region 2#钢筋参数

        /// <summary>
        /// The 2# group mirrors the 1# group field for field. The differences are its Up/Down
        /// visibility flags instead of Left/Right, and a single last-bar flag.
        /// </summary>
        public static RevitParamProperty Level2_MaterialProperty = RevitParamProperty.Register("Level2_Material", typeof(ElementId), "2#钢筋材质");
        public static RevitParamProperty Level2_DiameterProperty = RevitParamProperty.Register_Double("Level2_Diameter", "2#钢筋直径", 1, 100000d);
        public static RevitParamProperty Level2_LevelProperty = RevitParamProperty.Register_ExpandParam_String("Level2_Level", null, "-1");
        public static RevitParamProperty Level2_DistanceProperty = RevitParamProperty.Register_Double("Level2_Distance", "X向分布筋间距", 50d, 500);
        public static RevitParamProperty Level2_Level_aProperty = RevitParamProperty.Register_ExpandParam_String("Level2_Level_a", null, "-1");
        public static RevitParamProperty Level2_Level_bProperty = RevitParamProperty.Register_ExpandParam_String("Level2_Level_b", null, "-1");
        public static RevitParamProperty Level2_Level_cProperty = RevitParamProperty.Register_ExpandParam_String("Level2_Level_c", null, "-1");
        public static RevitParamProperty Level2_Level_dProperty = RevitParamProperty.Register_ExpandParam_String("Level2_Level_c", null, "-1");



        /// <summary>
        /// Like the 1# visibility flags, these three are plain typeof(int) registrations with a
        /// Chinese text and no numbers.
        /// </summary>
        public static RevitParamProperty Level2_Visible_UpProperty = RevitParamProperty.Register("Level2_Visible_Up", typeof(int), "2#筋可见性上");
        public static RevitParamProperty Level2_Visible_DownProperty = RevitParamProperty.Register("Level2_Visible_Down", typeof(int), "2#筋可见性下");
        public static RevitParamProperty Level2_Last_IsVisibleProperty = RevitParamProperty.Register("Level2_Last_IsVisible", typeof(int), "是否需要最后一根2#筋");
        #endregion

        #region 3#钢筋参数

        /// <summary>
        /// The 3# group has a single lettered level field, left and right visibility flags, edge
        /// distances and a Setting string.
        /// </summary>
        public static RevitParamProperty Level3_MaterialProperty = RevitParamProperty.Register("Level3_Material", typeof(ElementId), "3#钢筋材质");
        public static RevitParamProperty Level3_DiameterProperty = RevitParamProperty.Register_Double("Level3_Diameter", "3#钢筋直径", 1, 100000d);
        public static RevitParamProperty Level3_LevelProperty = RevitParamProperty.Register_ExpandParam_String("Level3_Level", null, "-1");
        public static RevitParamProperty Level3_Level_aProperty = RevitParamProperty.Register_ExpandParam_String("Level3_Level_a", null, "-1");
        public static RevitParamProperty Level3_Visible_LeftProperty = RevitParamProperty.Register("Level3_Visible_Left", typeof(int), "3#筋可见性左");
        public static RevitParamProperty Level3_Visible_RightProperty = RevitParamProperty.Register("Level3_Visible_Right", typeof(int), "3#筋可见性右");

        /// <summary>
        /// Level3_Distance_Left and Level3_Distance_Right pass 1 and 100000, the same pair as the
        /// 3# diameter.
        /// </summary>
        public static RevitParamProperty Level3_Distance_LeftProperty = RevitParamProperty.Register_Double("Level3_Distance_Left", "3#筋距板边左", 1, 100000d);
        public static RevitParamProperty Level3_Distance_RightProperty = RevitParamProperty.Register_Double("Level3_Distance_Right", "3#筋距板边右", 1, 100000d);

        /// <summary>
        /// Level3_Setting is a Register_ExpandParam_String call with a non-null Chinese text,
        /// unlike Level3_Level and Level3_Level_a, which pass null. Level4_Setting repeats this
        /// form.
        /// </summary>
        public static RevitParamProperty Level3_SettingProperty = RevitParamProperty.Register_ExpandParam_String("Level3_Setting", "3#钢筋等级直径", "-1");

        #endregion

        #region 4#钢筋参数

        /// <summary>
        /// The 4# group repeats the 3# layout, but its visibility and distance fields are named
        /// Top/Bottom instead of Left/Right.
        /// </summary>
        public static RevitParamProperty Level4_MaterialProperty = RevitParamProperty.Register("Level4_Material", typeof(ElementId), "4#钢筋材质");
        public static RevitParamProperty Level4_DiameterProperty = RevitParamProperty.Register_Double("Level4_Diameter", "4#筋直径", 1, 100000d);
        public static RevitParamProperty Level4_LevelProperty = RevitParamProperty.Register_ExpandParam_String("Level4_Level", null, "-1");
        public static RevitParamProperty Level4_Level_aProperty = RevitParamProperty.Register_ExpandParam_String("Level4_Level_a", null, "-1");
        public static RevitParamProperty Level4_Visible_TopProperty = RevitParamProperty.Register("Level4_Visible_Top", typeof(int), "4#筋可见性上");
        public static RevitParamProperty Level4_Visible_BottomProperty = RevitParamProperty.Register("Level4_Visible_Bottom", typeof(int), "4#筋可见性下");

        public static RevitParamProperty Level4_Distance_TopProperty = RevitParamProperty.Register_Double("Level4_Distance_Top", "4#筋距上", 1, 100000d);
        public static RevitParamProperty Level4_Distance_BottomProperty = RevitParamProperty.Register_Double("Level4_Distance_Bottom", "4#筋距下", 1, 100000d);

        public static RevitParamProperty Level4_SettingProperty = RevitParamProperty.Register_ExpandParam_String("Level4_Setting", "4#钢筋等级直径", "-1");

        #endregion

        #region 1#钢筋高级参数

        /// <summary>
        /// The hook-angle type fields use Register_ExpandParam_Int with a Chinese text and -1. In
        /// contrast, the hook angles below use Register_Double with the symmetric pair -100000 and
        /// 100000.
        /// </summary>
        public static RevitParamProperty Level1_HookAngleType_UpProperty = RevitParamProperty.Register_ExpandParam_Int("Level1_HookAngleType_Up", "1#筋上端弯勾设置", -1);
        public static RevitParamProperty Level1_HookAngleType_DownProperty = RevitParamProperty.Register_ExpandParam_Int("Level1_HookAngleType_Down", "1#筋下端弯勾设置", -1);

        /// <summary>
        /// The -100000 and 100000 pair is also passed by the 1#/2# one-way and two-way fields, the
        /// CiGeMa fields and the ring fields in the regions below.
        /// </summary>
        public static RevitParamProperty Level1_HookAngle_UpProperty = RevitParamProperty.Register_Double("Level1_HookAngle_Up", "1#筋弯勾角度上", -100000, 100000);
        public static RevitParamProperty Level1_HookAngle_DownProperty = RevitParamProperty.Register_Double("Level1_HookAngle_Down", "1#筋弯勾角度下", -100000, 100000);

        /// <summary>
        /// FloorType sits inside the 1# advanced region but is a plain typeof(int) registration,
        /// not an ExpandParam one.
        /// </summary>
        public static RevitParamProperty FloorTypeProperty = RevitParamProperty.Register("FloorType", typeof(int), "板类型");

        #region 单向板

        /// <summary>
        /// Level1_SUp/SDown here and Level1_DUp/DDown below are the 1# pairs. Their 2# counterparts
        /// use Left/Right suffixes instead of Up/Down.
        /// </summary>
        public static RevitParamProperty Level1_SUpProperty = RevitParamProperty.Register_Double("Level1_SUp", "单向板参数l1", -100000, 100000);
        public static RevitParamProperty Level1_SDownProperty = RevitParamProperty.Register_Double("Level1_SDown", "单向板参数l2", -100000, 100000);

        #endregion

        #region 双向板

        public static RevitParamProperty Level1_DUpProperty = RevitParamProperty.Register_Double("Level1_DUp", "双向边板参数l1", -100000, 100000);
        public static RevitParamProperty Level1_DDownProperty = RevitParamProperty.Register_Double("Level1_DDown", "双向边板参数l2", -100000, 100000);


        /// <summary>
        /// Level1_CiGeMa1 and Level1_CiGeMa2 are registered with the Greek texts δ1 and δ2.
        /// Level2_CiGeMa1 and Level2_CiGeMa2 prefix those texts with 2#.
        /// </summary>
        public static RevitParamProperty Level1_CiGeMa1Property = RevitParamProperty.Register_Double("Level1_CiGeMa1", "δ1", -100000, 100000);
        public static RevitParamProperty Level1_CiGeMa2Property = RevitParamProperty.Register_Double("Level1_CiGeMa2", "δ2", -100000, 100000);

        #endregion
        #endregion

        #region 2#钢筋高级参数

        /// <summary>
        /// These are the 2# counterparts of the 1# hook-angle type and hook-angle fields, with
        /// Left/Right in place of Up/Down.
        /// </summary>
        public static RevitParamProperty Level2_HookAngleType_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Level2_HookAngleType_Left", "2#筋左端弯勾设置", -1);
        public static RevitParamProperty Level2_HookAngleType_RightProperty = RevitParamProperty.Register_ExpandParam_Int("Level2_HookAngleType_Right", "2#筋右端弯勾设置", -1);

        public static RevitParamProperty Level2_HookAngle_LeftProperty = RevitParamProperty.Register_Double("Level2_HookAngle_Left", "2#筋弯勾角度左", -100000, 100000);
        public static RevitParamProperty Level2_HookAngle_RightProperty = RevitParamProperty.Register_Double("Level2_HookAngle_Right", "2#筋弯勾角度右", -100000, 100000);

        /// <summary>
        /// Register_Int takes only a name and a Chinese text and no numbers.
        /// IsTrussReplaceRangeLevel2 is the only other field registered through it.
        /// </summary>
        public static RevitParamProperty Level2_TypeProperty = RevitParamProperty.Register_Int("Level2_Type", "2#筋类型");


        /// <summary>
        /// Level2_SLeft/SRight and Level2_DLeft/DRight repeat the 1# one-way and two-way pairs with
        /// 2#-prefixed texts.
        /// </summary>
        public static RevitParamProperty Level2_SLeftProperty = RevitParamProperty.Register_Double("Level2_SLeft", "2#单向板参数l1", -100000, 100000);
        public static RevitParamProperty Level2_SRightProperty = RevitParamProperty.Register_Double("Level2_SRight", "2#单向板参数l2", -100000, 100000);


        public static RevitParamProperty Level2_DLeftProperty = RevitParamProperty.Register_Double("Level2_DLeft", "2#双向板参数l1", -100000, 100000);
        public static RevitParamProperty Level2_DRightProperty = RevitParamProperty.Register_Double("Level2_DRight", "2#双向板参数l2", -100000, 100000);

        public static RevitParamProperty Level2_CiGeMa1Property = RevitParamProperty.Register_Double("Level2_CiGeMa1", "2#δ1", -100000, 100000);
        public static RevitParamProperty Level2_CiGeMa2Property = RevitParamProperty.Register_Double("Level2_CiGeMa2", "2#δ2", -100000, 100000);



        #endregion

        #region 弯勾平直段长度

        /// <summary>
        /// The four hook-length sides are Left, Right, Top and Bottom, each with 1 and 100000. The
        /// HookLengthType_* fields below are set per side.
        /// </summary>
        public static RevitParamProperty HookLength_LeftProperty = RevitParamProperty.Register_Double("HookLength_Left", "弯勾平直段长度左", 1, 100000);
        public static RevitParamProperty HookLength_RightProperty = RevitParamProperty.Register_Double("HookLength_Right", "弯勾平直段长度右", 1, 100000);
        public static RevitParamProperty HookLength_TopProperty = RevitParamProperty.Register_Double("HookLength_Top", "弯勾平直段长度上", 1, 100000);
        public static RevitParamProperty HookLength_BottomProperty = RevitParamProperty.Register_Double("HookLength_Bottom", "弯勾平直段长度下", 1, 100000);


        /// <summary>
        /// Going by their texts, the Top/Bottom types belong to the 1# bar and the Left/Right types
        /// to the 2# bar. All four pass -1.
        /// </summary>
        public static RevitParamProperty HookLengthType_TopProperty = RevitParamProperty.Register_ExpandParam_Int("HookLengthType_Top", "1#筋上端弯勾平直段设置", -1);
        public static RevitParamProperty HookLengthType_BottomProperty = RevitParamProperty.Register_ExpandParam_Int("HookLengthType_Bottom", "1#筋下端弯勾平直段设置", -1);
        public static RevitParamProperty HookLengthType_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("HookLengthType_Left", "2#筋左端弯勾平直段设置", -1);
        public static RevitParamProperty HookLengthType_RightProperty = RevitParamProperty.Register_ExpandParam_Int("HookLengthType_Right", "2#筋右端弯勾平直段设置", -1);

        #endregion

        #region 吊点
        /// <summary>
        /// Point_Type and PointCount are plain typeof(int) registrations. PointMultiple and
        /// Point_LocationMode use Register_ExpandParam_Int with null and -1.
        /// </summary>
        public static RevitParamProperty Point_TypeProperty = RevitParamProperty.Register("Point_Type", typeof(int), "吊点类型");

        public static RevitParamProperty PointCountProperty = RevitParamProperty.Register("PointCount", typeof(int), "吊点数");

        public static RevitParamProperty PointMultipleProperty = RevitParamProperty.Register_ExpandParam_Int("PointMultiple", null, -1);

        /// <summary>
        /// Register_ExpandParam_Double takes a name and three numbers and no text. Here it receives
        /// -100000d, 100000d and -1d, as do PointStrongRebar_Diameter, PointStrongRebar_Length and
        /// the three Truss_Distance_* expand fields.
        /// </summary>
        public static RevitParamProperty PointDistanceToLeftProperty = RevitParamProperty.Register_ExpandParam_Double("PointDistanceToLeft", -100000d, 100000d, -1d);

        public static RevitParamProperty Point_LocationModeProperty = RevitParamProperty.Register_ExpandParam_Int("Point_LocationMode", null, -1);

        /// <summary>
        /// Points_AutoString is held as a string registered with "-1".
        /// </summary>
        public static RevitParamProperty Points_AutoStringProperty = RevitParamProperty.Register_ExpandParam_String("Points_AutoString", null, "-1");

        public static RevitParamProperty PointStrongRebar_DiameterProperty = RevitParamProperty.Register_ExpandParam_Double("PointStrongRebar_Diameter", -100000d, 100000d, -1d);
        public static RevitParamProperty PointStrongRebar_LevelProperty = RevitParamProperty.Register_ExpandParam_String("PointStrongRebar_Level", null, "-1");
        public static RevitParamProperty PointStrongRebar_LengthProperty = RevitParamProperty.Register_ExpandParam_Double("PointStrongRebar_Length", -100000d, 100000d, -1d);
        #endregion

        #region 吊环


        /// <summary>
        /// The ring fields all use Register_Double with -100000 and 100000, including
        /// Ring_Diameter, whereas the bar diameters use 1 and 100000.
        /// </summary>
        public static RevitParamProperty Ring_DistanceToUpProperty = RevitParamProperty.Register_Double("Ring_DistanceToUp", "吊环距离板上", -100000, 100000);
        public static RevitParamProperty Ring_DistanceToDownProperty = RevitParamProperty.Register_Double("Ring_DistanceToDown", "吊环距离板下", -100000, 100000);
        public static RevitParamProperty Ring_DistanceToLeftProperty = RevitParamProperty.Register_Double("Ring_DistanceToLeft", "吊环距离板左", -100000, 100000);
        public static RevitParamProperty Ring_DistanceToRightProperty = RevitParamProperty.Register_Double("Ring_DistanceToRight", "吊环距离板右", -100000, 100000);
        public static RevitParamProperty Ring_DistanceToLeft_MiddleProperty = RevitParamProperty.Register_Double("Ring_DistanceToLeft_Middle", "吊环间距", -100000, 100000);
        public static RevitParamProperty Ring_DistanceToUp_MiddleProperty = RevitParamProperty.Register_Double("Ring_DistanceToUp_Middle", "吊环距边", -100000, 100000);

        public static RevitParamProperty Ring_DiameterProperty = RevitParamProperty.Register_Double("Ring_Diameter", "吊环直径", -100000, 100000);
        #endregion

        #region 桁架
        /// <summary>
        /// The six hollow fields are split into three UP and three Down. Each passes 0 and 100000,
        /// allowing 0 where most length fields pass 1.
        /// </summary>
        public static RevitParamProperty Truss_Hollow1UPProperty = RevitParamProperty.Register_Double("Truss_Hollow1UP", "桁架空心上1", 0, 100000);
        public static RevitParamProperty Truss_Hollow2UPProperty = RevitParamProperty.Register_Double("Truss_Hollow2UP", "桁架空心上2", 0, 100000);
        public static RevitParamProperty Truss_Hollow3UPProperty = RevitParamProperty.Register_Double("Truss_Hollow3UP", "桁架空心上3", 0, 100000);

        public static RevitParamProperty Truss_Hollow1DownProperty = RevitParamProperty.Register_Double("Truss_Hollow1Down", "桁架空心下1", 0, 100000);
        public static RevitParamProperty Truss_Hollow2DownProperty = RevitParamProperty.Register_Double("Truss_Hollow2Down", "桁架空心下2", 0, 100000);
        public static RevitParamProperty Truss_Hollow3DownProperty = RevitParamProperty.Register_Double("Truss_Hollow3Down", "桁架空心下3", 0, 100000);

        /// <summary>
        /// IsTrussReplaceRangeLevel2 uses Register_Int, whereas IsTrussReplaceLevel2 further down
        /// uses the general Register with typeof(int).
        /// </summary>
        public static RevitParamProperty IsTrussReplaceRangeLevel2Property = RevitParamProperty.Register_Int("IsTrussReplaceRangeLevel2", "是否范围内替换");



        #region 单向板

        /// <summary>
        /// Going by their texts, Truss_Distance1Down and Truss_Distance1Up give the first truss's
        /// position, and the 2 and 3 fields each give a distance from the truss before.
        /// </summary>
        public static RevitParamProperty Truss_CountProperty = RevitParamProperty.Register("Truss_Count", typeof(int), "桁架钢筋数");
        public static RevitParamProperty Truss_Distance1DownProperty = RevitParamProperty.Register_Double("Truss_Distance1Down", "第一根桁架的位置距离下", 1, 100000);
        public static RevitParamProperty Truss_Distance2DownProperty = RevitParamProperty.Register_Double("Truss_Distance2Down", "第二根桁架与第一根桁架的距离下", 1, 100000);
        public static RevitParamProperty Truss_Distance3DownProperty = RevitParamProperty.Register_Double("Truss_Distance3Down", "第三根桁架与第二根桁架的距离下", 1, 100000);
        public static RevitParamProperty Truss_Distance3UpProperty = RevitParamProperty.Register_Double("Truss_Distance3Up", "第三根桁架与第二根桁架的距离上", 1, 100000);
        public static RevitParamProperty Truss_Distance1UpProperty = RevitParamProperty.Register_Double("Truss_Distance1Up", "第一根桁架的位置距离上", 1, 100000);
        public static RevitParamProperty Truss_Distance2UpProperty = RevitParamProperty.Register_Double("Truss_Distance2Up", "第二根桁架与第一根桁架的距离上", 1, 100000);

        /// <summary>
        /// IsTrussReplaceLevel2 and IsTrussMoveDown are typeof(int) flags registered with Chinese
        /// texts.
        /// </summary>
        public static RevitParamProperty IsTrussReplaceLevel2Property = RevitParamProperty.Register("IsTrussReplaceLevel2", typeof(int), "桁架是否替换2#钢筋");
        public static RevitParamProperty IsTrussMoveDownProperty = RevitParamProperty.Register("IsTrussMoveDown", typeof(int), "桁架是否下移");

        #endregion

        #region 间距 边距
        /// <summary>
        /// IsDistanceEquel uses Register_ExpandParam_Int with null and -1.
        /// </summary>
        public static RevitParamProperty IsDistanceEquelProperty = RevitParamProperty.Register_ExpandParam_Int("IsDistanceEquel", null, -1);
        #endregion

        #region 选择提示
        /// <summary>
        /// The first argument of this registration is a Chinese text rather than an English name
        /// matching the field. Any lookup by registered name must therefore use that text.
        /// </summary>
        public static RevitParamProperty IsSelectPromptProperty = RevitParamProperty.Register_ExpandParam_Int("拾取提示", null, -1);
        #endregion

        #region 强撑钢筋
        /// <summary>
        /// 是否显示强筋
        /// </summary>
        public static RevitParamProperty IsShowPointStrongRebarProperty = RevitParamProperty.Register_ExpandParam_Int("IsShowPointStrongRebar", null, 1);
        #endregion

        #region 桁架距离
        /// <summary>
        /// The truss distances come as six numbered fields per side, Left1 to Left6 and Right1 to
        /// Right6, each with 1 and 100000.
        /// </summary>
        public static RevitParamProperty  Truss_Distance_Left1Property = RevitParamProperty.Register_Double("Truss_Distance_Left1", "桁架保护层厚度左1", 1, 100000);
        public static RevitParamProperty Truss_Distance_Left2Property = RevitParamProperty.Register_Double("Truss_Distance_Left2", "桁架保护层厚度左2", 1, 100000);
        public static RevitParamProperty Truss_Distance_Left3Property = RevitParamProperty.Register_Double("Truss_Distance_Left3", "桁架保护层厚度左3", 1, 100000);
        public static RevitParamProperty Truss_Distance_Left4Property = RevitParamProperty.Register_Double("Truss_Distance_Left4", "桁架保护层厚度左4", 1, 100000);
        public static RevitParamProperty Truss_Distance_Left5Property = RevitParamProperty.Register_Double("Truss_Distance_Left5", "桁架保护层厚度左5", 1, 100000);
        public static RevitParamProperty Truss_Distance_Left6Property = RevitParamProperty.Register_Double("Truss_Distance_Left6", "桁架保护层厚度左6", 1, 100000);

        public static RevitParamProperty Truss_Distance_Right1Property = RevitParamProperty.Register_Double("Truss_Distance_Right1", "桁架保护层厚度右1", 1, 100000);
        public static RevitParamProperty Truss_Distance_Right2Property = RevitParamProperty.Register_Double("Truss_Distance_Right2", "桁架保护层厚度右2", 1, 100000);
        public static RevitParamProperty Truss_Distance_Right3Property = RevitParamProperty.Register_Double("Truss_Distance_Right3", "桁架保护层厚度右3", 1, 100000);
        public static RevitParamProperty Truss_Distance_Right4Property = RevitParamProperty.Register_Double("Truss_Distance_Right4", "桁架保护层厚度右4", 1, 100000);
        public static RevitParamProperty Truss_Distance_Right5Property = RevitParamProperty.Register_Double("Truss_Distance_Right5", "桁架保护层厚度右5", 1, 100000);
        public static RevitParamProperty Truss_Distance_Right6Property = RevitParamProperty.Register_Double("Truss_Distance_Right6", "桁架保护层厚度右6", 1, 100000);

        /// <summary>
        /// IsRule_TrussDistanceH is an int expand field with -1. Truss_Distance_Left,
        /// Truss_Distance_Right and Truss_Distance_Rule below are double expand fields passing
        /// -100000d, 100000d and -1d.
        /// </summary>
        public static RevitParamProperty IsRule_TrussDistanceHProperty = RevitParamProperty.Register_ExpandParam_Int("IsRule_TrussDistanceH", null, -1);

        public static RevitParamProperty Truss_Distance_LeftProperty = RevitParamProperty.Register_ExpandParam_Double("Truss_Distance_Left", -100000d, 100000d, -1d);
        public static RevitParamProperty Truss_Distance_RightProperty = RevitParamProperty.Register_ExpandParam_Double("Truss_Distance_Right", -100000d, 100000d, -1d);

        public static RevitParamProperty Truss_Distance_RuleProperty = RevitParamProperty.Register_ExpandParam_Double("Truss_Distance_Rule", -100000d, 100000d, -1d);

        #endregion
        /// <summary>
        /// IsTrussBottom_ChordOut passes a Chinese text and 0, one of the few
        /// Register_ExpandParam_Int calls here whose last argument is not -1 or 1.
        /// </summary>
        public static RevitParamProperty IsTrussBottom_ChordOutProperty = RevitParamProperty.Register_ExpandParam_Int("IsTrussBottom_ChordOut","桁架下弦筋突出",0);

        /// <summary>
        /// C1 and C2 use Register_ExpandParam_Double with 0d, 100000d and -1d. They differ from the
        /// other double expand fields only in the first number.
        /// </summary>
        public static RevitParamProperty C1Property = RevitParamProperty.Register_ExpandParam_Double("C1", 0d, 100000d, -1d);
        public static RevitParamProperty Truss_Bottom_Chord_Left1Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Left1", "下弦筋突出长度左1", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Left2Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Left2", "下弦筋突出长度左2", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Left3Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Left3", "下弦筋突出长度左3", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Left4Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Left4", "下弦筋突出长度左4", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Left5Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Left5", "下弦筋突出长度左5", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Left6Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Left6", "下弦筋突出长度左6", 0, 100000);
        public static RevitParamProperty C2Property = RevitParamProperty.Register_ExpandParam_Double("C2", 0d, 100000d, -1d);
        public static RevitParamProperty Truss_Bottom_Chord_Right1Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Right1", "下弦筋突出长度右1", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Right2Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Right2", "下弦筋突出长度右2", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Right3Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Right3", "下弦筋突出长度右3", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Right4Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Right4", "下弦筋突出长度右4", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Right5Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Right5", "下弦筋突出长度右5", 0, 100000);
        public static RevitParamProperty Truss_Bottom_Chord_Right6Property = RevitParamProperty.Register_Double("Truss_Bottom_Chord_Right6", "下弦筋突出长度右6", 0, 100000);

        /// <summary>
        /// Truss_Material is registered with typeof(ElementId) like the slab and bar materials.
        /// </summary>
        public static RevitParamProperty Truss_MaterialProperty = RevitParamProperty.Register("Truss_Material",typeof(ElementId),"桁架材质");

        /// <summary>
        /// Truss_Refer uses Register_ExpandParam_String with a Chinese text and "-1".
        /// </summary>
        public static RevitParamProperty Truss_ReferProperty = RevitParamProperty.Register_ExpandParam_String("Truss_Refer", "桁架类型", "-1");

        /// <summary>
        /// 玄筋等级
        /// </summary>
        public static RevitParamProperty XuanRebarLevelProperty = RevitParamProperty.Register_ExpandParam_String("XuanRebarLevel", null, "-1");
        /// <summary>
        /// 腹筋等级
        /// </summary>
        public static RevitParamProperty FuRebarLevelProperty = RevitParamProperty.Register_ExpandParam_String("FuRebarLevel", null, "-1");

        /// <summary>
        /// 桁架上弦钢筋直径
        /// </summary>
        public static RevitParamProperty TrussRebarDiameter_TopProperty = RevitParamProperty.Register("TrussRebarDiameter_Top", typeof(double), "桁架上弦钢筋直径");
        /// <summary>
        /// 桁架下弦钢筋直径
        /// </summary>
        public static RevitParamProperty TrussRebarDiameter_BottomProperty = RevitParamProperty.Register("TrussRebarDiameter_Bottom", typeof(double), "桁架下弦钢筋直径");
        /// <summary>
        /// 桁架腹杆直径
        /// </summary>
        public static RevitParamProperty TrussFuRebarDiameterProperty = RevitParamProperty.Register("TrussFuRebarDiameter", typeof(double), "桁架腹杆直径");

        /// <summary>
        /// TrussHeight, TrussWidth and TrussXianSpace share names with properties of the nested
        /// TrussRebarCodeEnt. Here they are registered through the general Register overload with
        /// typeof(double) and no numbers.
        /// </summary>
        public static RevitParamProperty TrussHeightProperty = RevitParamProperty.Register ("TrussHeight", typeof(double), "桁架高度");
        public static RevitParamProperty TrussWidthProperty = RevitParamProperty.Register("TrussWidth", typeof(double), "桁架宽度");

        public static RevitParamProperty TrussXianSpaceProperty = RevitParamProperty.Register("TrussXianSpace", typeof(double), "桁架弦间距b");
        #endregion

        #region 保存至FiltEnt

        /// <summary>
        /// PickInfo is a settable holder with no constructor. ElementId and Location are reference
        /// types and stay null until assigned; the doubles start at 0.
        /// </summary>
        public class PickInfo
        {
            public ElementId ElementId { get; set; }
            public double Width { get; set; }
            public double Span { get; set; }
            public double YZThickness { get; set; }
            public double DHThickness { get; set; }
            public XYZ Location { get; set; }
            public double Radian { get; set; }
        }


        #endregion

        /// <summary>
        /// PointEntTemp pairs an id and two distances with an optional truss id, and keeps a
        /// reference to the FloorFamilySymbolEnt that owns it.
        /// </summary>
        public class PointEntTemp
        {
            /// <summary>
            /// The implicit values run Up1 = 0 through Down3 = 5, matching the numbers in the
            /// trailing comments. Values 0 to 2 begin with Up and 3 to 5 with Down, so inserting or
            /// reordering a member shifts every later value and makes those comments wrong.
            /// </summary>
            public enum LocationTypeENUM
            {
                Up1, //上沿左边距左 0
                Up2, //上沿第一根桁架距左 1
                Up3, //上沿居中 2
                Down1,//下沿左边距左 3
                Down2, //下沿第一根桁架距左 4
                Down3,//下沿居中 5
            }

            /// <summary>
            /// The constructor only stores its arguments; sistanceToBottom goes into
            /// DistanceToBottom. No argument is checked, so a null ent is accepted.
            /// </summary>
            public PointEntTemp(FloorFamilySymbolEnt ent, int id, double distanceToLeft, double sistanceToBottom, int? trussId)
            {
                FloorFamilySymbolEnt = ent;
                Id = id;
                DistanceToLeft = distanceToLeft;
                DistanceToBottom = sistanceToBottom;
                TrussId = trussId;
            }

            public FloorFamilySymbolEnt FloorFamilySymbolEnt { get; set; }

            public int Id { get; set; }

            /// <summary>
            /// TrussId is nullable, so a point need not be tied to a truss. ToString then leaves
            /// the last field empty.
            /// </summary>
            public int? TrussId { get; set; }


            public double DistanceToLeft { get; set; }

            public double DistanceToBottom { get; set; }

            /// <summary>
            /// This forwards to the owning symbol's Transform_PointAutoString. The ?. operator
            /// makes it do nothing when FloorFamilySymbolEnt is null.
            /// </summary>
            public void Transform_PointAutoString()
            {
                FloorFamilySymbolEnt?.Transform_PointAutoString();
            }

            /// <summary>
            /// The fields are joined with commas in the order Id, DistanceToLeft, DistanceToBottom,
            /// TrussId, and the doubles are formatted with the current culture. For example, Id 3,
            /// 150, 200.5 and TrussId null give "3,150,200.5,".
            /// </summary>
            public override string ToString()
            {
                return Id + "," + DistanceToLeft + "," + DistanceToBottom + "," + TrussId;
            }
        }

        #region 桁架类型
        /// <summary>
        /// TrussRebarCodeEnt holds a code name, three truss sizes and three bar diameters. It
        /// converts to and from a seven-part comma string.
        /// </summary>
        public class TrussRebarCodeEnt
        {
            public string CodeName { get; set; }
            public double TrussHeight { get; set; }
            /// <summary>
            /// A new instance starts with TrussWidth at 80 and TrussXianSpace at 100. FromString
            /// keeps these values when its input is rejected.
            /// </summary>
            public double TrussWidth { get; set; } = 80;
            public double TrussXianSpace { get; set; } = 100;
            public double ShangXuanRebarDiameter { get; set; }
            public double XiaXuanRebarDiameter { get; set; }
            public double FuRebarDiameter { get; set; }

            #region 方法
            /// <summary>
            /// The output lists CodeName followed by the six numbers. For example, "T1" with 70,
            /// 80, 100, 8, 6 and 4 gives "T1,70,80,100,8,6,4", which FromString splits back into
            /// seven parts.
            /// </summary>
            public override string ToString()
            {
                return CodeName + "," + TrussHeight + "," + TrussWidth + "," + TrussXianSpace + "," + ShangXuanRebarDiameter + "," + XiaXuanRebarDiameter + "," + FuRebarDiameter;
            }

            /// <summary>
            /// FromString reads the seven fields in the same order ToString writes them. A null
            /// value throws on Split, and an empty string yields one part and changes nothing.
            /// </summary>
            public void FromString(string value)
            {
                string[] ss = value.Split(new char[] { ',' });
                // Any part count other than seven, such as a CodeName containing a comma, leaves
                // every property unchanged without signalling it.
                if (ss.Length == 7)
                {
                    CodeName = ss[0];
                    TrussHeight = Convert.ToDouble(ss[1]);
                    TrussWidth = Convert.ToDouble(ss[2]);
                    TrussXianSpace = Convert.ToDouble(ss[3]);
                    ShangXuanRebarDiameter = Convert.ToDouble(ss[4]);
                    XiaXuanRebarDiameter = Convert.ToDouble(ss[5]);
                    FuRebarDiameter = Convert.ToDouble(ss[6]);
                }
            }
            #endregion

            /// <summary>
            /// The parameterless constructor leaves the defaults: a null CodeName, 0 for height and
            /// diameters, 80 for TrussWidth and 100 for TrussXianSpace.
            /// </summary>
            public TrussRebarCodeEnt()
            {

            }

            /// <summary>
            /// The copy constructor copies all seven properties from ent, and a null ent throws
            /// NullReferenceException. CodeName is a string, so the copy shares that immutable
            /// value.
            /// </summary>
            public TrussRebarCodeEnt(FloorFamilySymbolEnt.TrussRebarCodeEnt ent)
            {
                CodeName = ent.CodeName;
                TrussHeight = ent.TrussHeight;
                TrussWidth = ent.TrussWidth;
                TrussXianSpace = ent.TrussXianSpace;
                ShangXuanRebarDiameter = ent.ShangXuanRebarDiameter;
                XiaXuanRebarDiameter = ent.XiaXuanRebarDiameter;
                FuRebarDiameter = ent.FuRebarDiameter;
            }
        }

        /// <summary>
        /// MoveEvent has four members with implicit values UP = 0, DOWN = 1, NONE = 2 and INIT = 3.
        /// </summary>
        public enum MoveEvent { UP, DOWN, NONE, INIT }
        #endregion
    }

}
