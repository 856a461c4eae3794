/*
 * Declares this exterior wall family symbol entity's parameter descriptors as public static
 * RevitParamProperty fields. Each is built by a RevitParamProperty registration helper from a
 * string name plus a value type or numeric bounds, and most also get a Chinese display label. The
 * groups cover wall geometry, rebar groups with their diameters, grades and materials, 企口 edges,
 * outer leaf and insulation layers, sleeves, hoisting points, key slots and grooves. C# runs these
 * static initializers once, in the order written, when the type is first initialized, so
 * registration follows file order. The using directive supplies ElementId for the material and
 * type descriptors.
 */
using Autodesk.Revit.DB;
namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        /// <summary>
        /// The first argument is the registered name; it is independent of the field identifier, so
        /// renaming a field never changes it, and any lookup by string must use the quoted value.
        /// The last argument here is the display label for storey height H.
        /// </summary>
        public static RevitParamProperty HProperty = RevitParamProperty.Register("H", typeof(double), "层高H");
        /// <summary>
        /// TopDis1 and TopDis2 carry the labels slab thickness ha and adjustment height △, which
        /// are the only clues in this class to what the two doubles hold.
        /// </summary>
        public static RevitParamProperty TopDis1Property = RevitParamProperty.Register("TopDis1", typeof(double), "楼板厚ha");
        public static RevitParamProperty TopDis2Property = RevitParamProperty.Register("TopDis2", typeof(double), "调节高度△");
        public static RevitParamProperty ThicknessProperty = RevitParamProperty.Register("Thickness", typeof(double), "墙厚");
        /// <summary>
        /// Register_Int takes just a name and a label, with no Type argument. Rebar3eCount and
        /// Second3EVisible below get integer types through Register with typeof(int) instead, so
        /// both forms are in use for integers here.
        /// </summary>
        public static RevitParamProperty RebarRemoveCheckedProperty = RevitParamProperty.Register_Int("RebarRemoveChecked", "等分处是否需要少一根");

        /// <summary>
        /// Register_Double adds lower and upper bounds after the label. Here they are -100000 to
        /// 100000, so a negative bedding-mortar thickness falls inside the declared range, unlike
        /// the 1 to 100000 bounds on hook lengths and sleeve sizes.
        /// </summary>
        public static RevitParamProperty PedestalThicknessProperty = RevitParamProperty.Register_Double("PedestalThickness", "座浆厚度", -100000, 100000);
        public static RevitParamProperty LProperty = RevitParamProperty.Register("L", typeof(double), "墙长L");
        public static RevitParamProperty SurplusValueProperty = RevitParamProperty.Register("SurplusValue", typeof(double), "剩余值");
        /// <summary>
        /// The expand-param string form passes null in the label slot and ends with the string
        /// "-1". AseismaticLevel, Sleeve_Type, Ring_SelectedLevel and ConcreteStrength all use this
        /// same null and "-1" pair.
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register_ExpandParam_String("AseismaticLevel", null, "-1");

        //3a
        public static RevitParamProperty Rebar_VerticalOut_3aTopProperty = RevitParamProperty.Register("Rebar_VerticalOut_3a_Top", typeof(double), "3a突出长度2");
        public static RevitParamProperty Rebar_VerticalOut_3aBottomProperty = RevitParamProperty.Register("Rebar_VerticalOut_3a_Bottom", typeof(double), "3a突出长度1");
        /// <summary>
        /// Field identifiers and registered names differ here. RebarV_3a_Top1_OutTypeProperty
        /// registers "RebarV_3a_Top_OutType" (hook direction 2), and RebarV_3a_Top2_OutTypeProperty
        /// registers "RebarV_3a_Bottom_OutType" (hook direction 1). Matching by string sees Top and
        /// Bottom, not Top1 and Top2.
        /// </summary>
        public static RevitParamProperty RebarV_3a_Top1_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_3a_Top_OutType", "3a弯勾方向2");
        public static RevitParamProperty RebarV_3a_Top2_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_3a_Bottom_OutType", "3a弯勾方向1");

        /// <summary>
        /// These two hook straight-segment lengths are bounded 1 to 100000, so zero lies outside
        /// their declared range. Their registered names keep Top1 and Top2, unlike the two
        /// direction descriptors above.
        /// </summary>
        public static RevitParamProperty RebarV_3a_Top1_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_3a_Top1_HookLength", "3a弯勾平直段长度1", 1, 100000);
        public static RevitParamProperty RebarV_3a_Top2_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_3a_Top2_HookLength", "3a弯勾平直段长度2", 1, 100000);

        //3f
        public static RevitParamProperty Rebar_3f_Cut_TopProperty = RevitParamProperty.Register("Rebar_3f_Cut_Top", typeof(double), "3f缩长上");
        public static RevitParamProperty Rebar_3f_Cut_BottomProperty = RevitParamProperty.Register("Rebar_3f_Cut_Bottom", typeof(double), "3f缩长下");
        //箍筋开口箍
        public static RevitParamProperty HookLength_Hooping_LeftProperty = RevitParamProperty.Register("HookLength_Hooping_Left", typeof(double), "箍筋开口箍弯勾平直段长度左");
        public static RevitParamProperty HookLength_Hooping_RightProperty = RevitParamProperty.Register("HookLength_Hooping_Right", typeof(double), "箍筋开口箍弯勾平直段长度右");

        //  3La
        public static RevitParamProperty HookLength_3LaProperty = RevitParamProperty.Register("HookLength_3La", typeof(double), "3La弯勾平直段长度");
        public static RevitParamProperty HookLength_3LbProperty = RevitParamProperty.Register("HookLength_3Lb", typeof(double), "3Lb弯勾平直段长度");
        public static RevitParamProperty HookLength_3LcProperty = RevitParamProperty.Register("HookLength_3Lc", typeof(double), "3Lc弯勾平直段长度");
        /// <summary>
        /// The 3e spacing values are doubles. The count and second-bar visibility that follow are
        /// ints declared through Register with typeof(int).
        /// </summary>
        public static RevitParamProperty Dis3eto3eProperty = RevitParamProperty.Register("Dis3eto3e", typeof(double), "3e距离3e");
        public static RevitParamProperty Rebar_3EB2_Length_LeftProperty = RevitParamProperty.Register("Rebar_3EB2_Length_Left", typeof(double), "3e-b2左");
        public static RevitParamProperty Rebar_3EB2_Length_RightProperty = RevitParamProperty.Register("Rebar_3EB2_Length_Right", typeof(double), "3e-b2右");
        public static RevitParamProperty Rebar3eCountProperty = RevitParamProperty.Register("Rebar3eCount", typeof(int), "3e根数");//3e数量
        public static RevitParamProperty Second3EVisibleProperty = RevitParamProperty.Register("Second3EVisible", typeof(int), "第二根3e可见性");
        public static RevitParamProperty Rebar_Dis_3e_BottomProperty = RevitParamProperty.Register("Rebar_Dis_3e_Bottom", typeof(double), "3e距底");//3e距底
        /// <summary>
        /// Dis3dto3e and Rebar_Dis_3d_3e further down register different names but carry the
        /// identical label "3d距3e", so the label alone cannot tell them apart.
        /// </summary>
        public static RevitParamProperty Dis3dto3eProperty = RevitParamProperty.Register("Dis3dto3e", typeof(double), "3d距3e");
        public static RevitParamProperty Dis3eto3e1Property = RevitParamProperty.Register("Dis3eto3e1", typeof(double), "3e距3e1");
        public static RevitParamProperty Dis3eto3e2Property = RevitParamProperty.Register("Dis3eto3e2", typeof(double), "3e距3e2");
        public static RevitParamProperty DisLeft3CProperty = RevitParamProperty.Register("DisLeft3C", typeof(double), "3c距墙左");
        public static RevitParamProperty DisRight3CProperty = RevitParamProperty.Register("DisRight3C", typeof(double), "3c距墙右");
        /// <summary>
        /// The label states that the value is the 3La column count minus one, not the count itself.
        /// </summary>
        public static RevitParamProperty LacingRebar_VerticalCountProperty = RevitParamProperty.Register("LacingRebar_VerticalCount", typeof(int), "3La列数-1");
        public static RevitParamProperty EncryptedHeightProperty = RevitParamProperty.Register("EncryptedHeight", typeof(double), "加密区高度");
        /// <summary>
        /// The registered names copy the field spellings exactly, including the mix of underscored
        /// Rebar_Dis_YAxis and unseparated RebarDisXAxisToBottom, so string lookups must keep each
        /// spelling.
        /// </summary>
        public static RevitParamProperty Rebar_Dis_YAxisProperty = RevitParamProperty.Register("Rebar_Dis_YAxis", typeof(double), "纵筋间距");
        public static RevitParamProperty RebarDisXAxisToBottomProperty = RevitParamProperty.Register("RebarDisXAxisToBottom", typeof(double), "纵筋距底");
        public static RevitParamProperty Rebar_Dis_3dProperty = RevitParamProperty.Register("Rebar_Dis_3d", typeof(double), "3d间距");
        public static RevitParamProperty Rebar_Dis_3d_topProperty = RevitParamProperty.Register("Rebar_Dis_3d_top", typeof(double), "3d距顶");
        public static RevitParamProperty ProtectiveLayerProperty = RevitParamProperty.Register("ProtectiveLayer", typeof(double), "保护层厚度");
        /// <summary>
        /// These eight diameter descriptors, one each for 3b, 3c, 3d, 3e, 3f, 3La, 3Lb and 3Lc, are
        /// typed double.
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3bProperty = RevitParamProperty.Register("Rebar_Diameter_3b", typeof(double), "3b直径");
        public static RevitParamProperty Rebar_Diameter_3cProperty = RevitParamProperty.Register("Rebar_Diameter_3c", typeof(double), "3c直径");
        public static RevitParamProperty Rebar_Diameter_3dProperty = RevitParamProperty.Register("Rebar_Diameter_3d", typeof(double), "3d直径");
        public static RevitParamProperty Rebar_Diameter_3eProperty = RevitParamProperty.Register("Rebar_Diameter_3e", typeof(double), "3e直径");
        public static RevitParamProperty Rebar_Diameter_3fProperty = RevitParamProperty.Register("Rebar_Diameter_3f", typeof(double), "3f直径");
        public static RevitParamProperty Rebar_Diameter_3LaProperty = RevitParamProperty.Register("Rebar_Diameter_3La", typeof(double), "3La直径");
        public static RevitParamProperty Rebar_Diameter_3LbProperty = RevitParamProperty.Register("Rebar_Diameter_3Lb", typeof(double), "3Lb直径");
        public static RevitParamProperty Rebar_Diameter_3LcProperty = RevitParamProperty.Register("Rebar_Diameter_3Lc", typeof(double), "3Lc直径");

        /// <summary>
        /// Grades are typed string. The registered names use lowercase la, lb and lc, while the
        /// diameter and material names use La, Lb and Lc, so a case-sensitive comparison treats
        /// these as distinct spellings.
        /// </summary>
        public static RevitParamProperty Rebar_Level_3aProperty = RevitParamProperty.Register("Rebar_Level_3a", typeof(string), "3a钢筋等级");
        public static RevitParamProperty Rebar_Level_3bProperty = RevitParamProperty.Register("Rebar_Level_3b", typeof(string), "3b钢筋等级");
        public static RevitParamProperty Rebar_Level_3cProperty = RevitParamProperty.Register("Rebar_Level_3c", typeof(string), "3c钢筋等级");
        public static RevitParamProperty Rebar_Level_3dProperty = RevitParamProperty.Register("Rebar_Level_3d", typeof(string), "3d钢筋等级");
        public static RevitParamProperty Rebar_Level_3eProperty = RevitParamProperty.Register("Rebar_Level_3e", typeof(string), "3e钢筋等级");
        public static RevitParamProperty Rebar_Level_3fProperty = RevitParamProperty.Register("Rebar_Level_3f", typeof(string), "3f钢筋等级");
        public static RevitParamProperty Rebar_Level_3laProperty = RevitParamProperty.Register("Rebar_Level_3la", typeof(string), "3La钢筋等级");
        public static RevitParamProperty Rebar_Level_3lbProperty = RevitParamProperty.Register("Rebar_Level_3lb", typeof(string), "3Lb钢筋等级");
        /// <summary>
        /// The 3d-b2 left and right lengths sit among the grade descriptors. Their position only
        /// affects initialization order, not their type or name.
        /// </summary>
        public static RevitParamProperty Rebar_3DB2_Length_LeftProperty = RevitParamProperty.Register("Rebar_3DB2_Length_Left", typeof(double), "3d-b2左");
        public static RevitParamProperty Rebar_3DB2_Length_RightProperty = RevitParamProperty.Register("Rebar_3DB2_Length_Right", typeof(double), "3d-b2右");
        public static RevitParamProperty Rebar_Level_3lcProperty = RevitParamProperty.Register("Rebar_Level_3lc", typeof(string), "3Lc钢筋等级");

        /// <summary>
        /// This registers "Rebar_Dis_3d_3e", a second double whose label matches Dis3dto3e above.
        /// Code picking one of the two must use the registered name.
        /// </summary>
        public static RevitParamProperty Rebar_Dis_3d_3eProperty = RevitParamProperty.Register("Rebar_Dis_3d_3e", typeof(double), "3d距3e");
        public static RevitParamProperty Rebar_3CLProperty = RevitParamProperty.Register("Rebar_3CL", typeof(double), "3c钢筋长度");
        /// <summary>
        /// The upper and lower 企口 widths a and b are bounded 1 to 100000, but the 企口 heights two
        /// lines down use plain Register with no bounds.
        /// </summary>
        public static RevitParamProperty Qikou_UpaProperty = RevitParamProperty.Register_Double("Qikou_Upa", "企口上a", 1, 100000);
        public static RevitParamProperty Qikou_UpbProperty = RevitParamProperty.Register_Double("Qikou_Upb", "企口上b", 1, 100000);
        public static RevitParamProperty Qikou_DownaProperty = RevitParamProperty.Register_Double("Qikou_Downa", "企口下a", 1, 100000);
        public static RevitParamProperty Qikou_DownbProperty = RevitParamProperty.Register_Double("Qikou_Downb", "企口下b", 1, 100000);
        public static RevitParamProperty Qikou_HeightUpProperty = RevitParamProperty.Register("Qikou_HeightUp", typeof(double), "企口高度上");
        public static RevitParamProperty Qikou_HeightDownProperty = RevitParamProperty.Register("Qikou_HeightDown", typeof(double), "企口高度下");

        /// <summary>
        /// The outer leaf group covers its a and b dimensions, cover, thickness, protrusions on
        /// four sides, and the diameter, grade and spacing for horizontal and vertical bars. The
        /// grades are strings and the rest are doubles.
        /// </summary>
        public static RevitParamProperty Outerleaf_a1Property = RevitParamProperty.Register("Outerleaf_a1", typeof(double), "外叶板a1");
        public static RevitParamProperty Outerleaf_a2Property = RevitParamProperty.Register("Outerleaf_a2", typeof(double), "外叶板a2");
        public static RevitParamProperty Outerleaf_b1Property = RevitParamProperty.Register("Outerleaf_b1", typeof(double), "外叶板b1");
        public static RevitParamProperty Outerleaf_b2Property = RevitParamProperty.Register("Outerleaf_b2", typeof(double), "外叶板b2");
        public static RevitParamProperty Outerleaf_ProtectThicknessProperty = RevitParamProperty.Register("Outerleaf_ProtectThickness", typeof(double), "外叶板保护层厚度");
        public static RevitParamProperty Outerleaf_ThicknessProperty = RevitParamProperty.Register("Outerleaf_Thickness", typeof(double), "外叶板厚度");
        public static RevitParamProperty Outerleaf_OutLeftProperty = RevitParamProperty.Register("Outerleaf_OutLeft", typeof(double), "外叶板左突出");
        public static RevitParamProperty Outerleaf_OutRightProperty = RevitParamProperty.Register("Outerleaf_OutRight", typeof(double), "外叶板右突出");
        public static RevitParamProperty Outerleaf_OutUpProperty = RevitParamProperty.Register("Outerleaf_OutUp", typeof(double), "外叶板上突出");
        public static RevitParamProperty Outerleaf_OutDownProperty = RevitParamProperty.Register("Outerleaf_OutDown", typeof(double), "外叶板下突出");
        public static RevitParamProperty Outerleaf_HDiameterProperty = RevitParamProperty.Register("Outerleaf_HDiameter", typeof(double), "外叶板水平筋直径");
        /// <summary>
        /// This grade label drops the outer-leaf prefix its neighbours carry, although the
        /// registered name Outerleaf_HLevel keeps it. The vertical grade below it does the same.
        /// </summary>
        public static RevitParamProperty Outerleaf_HLevelProperty = RevitParamProperty.Register("Outerleaf_HLevel", typeof(string), "水平筋钢筋等级");
        public static RevitParamProperty Outerleaf_HSpaceProperty = RevitParamProperty.Register("Outerleaf_HSpace", typeof(double), "外叶板水平筋间距");
        public static RevitParamProperty Outerleaf_VDiameterProperty = RevitParamProperty.Register("Outerleaf_VDiameter", typeof(double), "外叶板竖向筋直径");
        public static RevitParamProperty Outerleaf_VLevelProperty = RevitParamProperty.Register("Outerleaf_VLevel", typeof(string), "竖向筋钢筋等级");
        public static RevitParamProperty Outerleaf_VSpaceProperty = RevitParamProperty.Register("Outerleaf_VSpace", typeof(double), "外叶板竖向筋间距");
        /// <summary>
        /// The insulation layer protrusions and thickness mirror the outer leaf protrusion set.
        /// They are doubles with no bounds passed.
        /// </summary>
        public static RevitParamProperty KeepWarm_OutLeftProperty = RevitParamProperty.Register("KeepWarm_OutLeft", typeof(double), "保温层左突出");
        public static RevitParamProperty KeepWarm_OutRightProperty = RevitParamProperty.Register("KeepWarm_OutRight", typeof(double), "保温层右突出");
        public static RevitParamProperty KeepWarm_OutUpProperty = RevitParamProperty.Register("KeepWarm_OutUp", typeof(double), "保温层上突出");
        public static RevitParamProperty KeepWarm_OutDownProperty = RevitParamProperty.Register("KeepWarm_OutDown", typeof(double), "保温层下突出");
        public static RevitParamProperty KeepWarm_ThicknessProperty = RevitParamProperty.Register("KeepWarm_Thickness", typeof(double), "保温层厚度");

        //套筒属性
        public static RevitParamProperty Selected_Sleeve_TypeProperty = RevitParamProperty.Register("Selected_Sleeve_Type", typeof(string), "套筒选型");
        public static RevitParamProperty Selected_Sleeve_Type_UpProperty = RevitParamProperty.Register("Selected_Sleeve_Type_Up", typeof(string), "上层套筒选型");
        public static RevitParamProperty Sleeve_OutSideDiameterProperty = RevitParamProperty.Register_Double("Sleeve_OutSideDiameter", "套筒外径d", 1, 100000);
        public static RevitParamProperty Sleeve_HeightProperty = RevitParamProperty.Register("Sleeve_Height", typeof(double), "套筒高度L");
        public static RevitParamProperty Sleeve_Depth_L2Property = RevitParamProperty.Register_Double("Sleeve_Depth_L2", "内螺纹孔深度L2", 1, 100000);
        /// <summary>
        /// These are the bar diameters for the threaded end (d1) and the grout end (d2).
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("Sleeve_Rebar_Diameter_Up", "螺纹端连接钢筋直径d1", 1, 100000);
        public static RevitParamProperty Sleeve_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("Sleeve_Rebar_Diameter_Down", "灌浆端连接钢筋直径d2", 1, 100000);
        /// <summary>
        /// Grout port positions a and b, bounded like the other sleeve sizes.
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_BottomProperty = RevitParamProperty.Register_Double("Sleeve_InputPosition_Bottom", "灌浆孔位置a", 1, 100000);
        public static RevitParamProperty Sleeve_InputPosition_TopProperty = RevitParamProperty.Register_Double("Sleeve_InputPosition_Top", "灌浆孔位置b", 1, 100000);
        /// <summary>
        /// Sleeve_Type is an expand-param string registered separately from the labelled
        /// Selected_Sleeve_Type string above.
        /// </summary>
        public static RevitParamProperty Sleeve_TypeProperty = RevitParamProperty.Register_ExpandParam_String("Sleeve_Type", null, "-1");

        //材质
        public static RevitParamProperty Wall_MaterialProperty = RevitParamProperty.Register("Wall_Material", typeof(ElementId), "墙体材质");
        public static RevitParamProperty Rebar3a_MaterialProperty = RevitParamProperty.Register("Rebar3a_Material", typeof(ElementId), "3a材质");
        public static RevitParamProperty Rebar3b_MaterialProperty = RevitParamProperty.Register("Rebar3b_Material", typeof(ElementId), "3b材质");
        public static RevitParamProperty Rebar3c_MaterialProperty = RevitParamProperty.Register("Rebar3c_Material", typeof(ElementId), "3c材质");
        public static RevitParamProperty Rebar3d_MaterialProperty = RevitParamProperty.Register("Rebar3d_Material", typeof(ElementId), "3d材质");
        public static RevitParamProperty Rebar3e_MaterialProperty = RevitParamProperty.Register("Rebar3e_Material", typeof(ElementId), "3e材质");
        public static RevitParamProperty Rebar3f_MaterialProperty = RevitParamProperty.Register("Rebar3f_Material", typeof(ElementId), "3f材质");
        public static RevitParamProperty Rebar3La_MaterialProperty = RevitParamProperty.Register("Rebar3La_Material", typeof(ElementId), "3La材质");
        public static RevitParamProperty Rebar3Lb_MaterialProperty = RevitParamProperty.Register("Rebar3Lb_Material", typeof(ElementId), "3Lb材质");
        public static RevitParamProperty Rebar3Lc_MaterialProperty = RevitParamProperty.Register("Rebar3Lc_Material", typeof(ElementId), "3Lc材质");
        public static RevitParamProperty Outerleaf_MaterialProperty = RevitParamProperty.Register("Outerleaf_Material", typeof(ElementId), "外叶板材质");
        public static RevitParamProperty OuterleafHRebar_MaterialProperty = RevitParamProperty.Register("OuterleafHRebar_Material", typeof(ElementId), "外叶板水平筋材质");
        public static RevitParamProperty OuterleafVRebar_MaterialProperty = RevitParamProperty.Register("OuterleafVRebar_Material", typeof(ElementId), "外叶板竖向筋材质");
        public static RevitParamProperty KeepWarm_MaterialProperty = RevitParamProperty.Register("KeepWarm_Material", typeof(ElementId), "保温层材质");

        //吊点相关参数
        public static RevitParamProperty Hoist_QrLeftProperty = RevitParamProperty.Register_Double("Hoist_QrLeft", "Qr左", -100000, 100000);
        public static RevitParamProperty Hoist_QrRightProperty = RevitParamProperty.Register_Double("Hoist_QrRight", "Qr右", -100000, 100000);
        /// <summary>
        /// The field HangingPointProperty registers "Type_HangingPoint" with typeof(int). DDCount,
        /// on the next line, is an int registered through Register_Int instead.
        /// </summary>
        public static RevitParamProperty HangingPointProperty = RevitParamProperty.Register("Type_HangingPoint", typeof(int), "吊点类型");
        public static RevitParamProperty DDCountProperty = RevitParamProperty.Register_Int("DDCount", "吊点数");
        public static RevitParamProperty HangingPointEdgeProperty = RevitParamProperty.Register("HangingPointEdge", typeof(double), "吊点距边");
        /// <summary>
        /// The field identifiers differ from the registered names. HangingPointLeftProperty
        /// registers "Distance_HangingPoint_Left", and the fields ending in Property1 register
        /// names ending in 1 while their labels end in 2.
        /// </summary>
        public static RevitParamProperty HangingPointLeftProperty = RevitParamProperty.Register("Distance_HangingPoint_Left", typeof(double), "吊钉位置左");
        public static RevitParamProperty HangingPointRightProperty = RevitParamProperty.Register("Distance_HangingPoint_Right", typeof(double), "吊钉位置右");
        public static RevitParamProperty HangingPointLeftProperty1 = RevitParamProperty.Register("Distance_HangingPoint_Left1", typeof(double), "吊钉位置左2");
        public static RevitParamProperty HangingPointRightProperty1 = RevitParamProperty.Register("Distance_HangingPoint_Right1", typeof(double), "吊钉位置右2");
        /// <summary>
        /// Expand-param ints end with the integer -1, not the string "-1" used by the expand-param
        /// string form.
        /// </summary>
        public static RevitParamProperty Hoist_IsAssignCoreProperty = RevitParamProperty.Register_ExpandParam_Int("Hoist_IsAssignCore", null, -1);
        public static RevitParamProperty Ring_SelectedTypeProperty = RevitParamProperty.Register_ExpandParam_Int("Ring_SelectedType", null, -1);
        public static RevitParamProperty Ring_SelectedLevelProperty = RevitParamProperty.Register_ExpandParam_String("Ring_SelectedLevel", null, "-1");
        /// <summary>
        /// Register_ExpandParam_Double has no label slot and takes the bounds before the trailing
        /// -1, unlike the int and string expand forms, which pass null. Ring_Length_H,
        /// Nut_AdjustRatio and Sling_AdjustRatio use the same -100000 to 100000 bounds.
        /// </summary>
        public static RevitParamProperty Ring_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Ring_AdjustRatio", -100000, 100000, -1);
        /// <summary>
        /// Ring diameter, bend inner diameters, heights and bottom hook length are bounded 1 to
        /// 100000. Ring_Length_H between them is an expand-param double instead.
        /// </summary>
        public static RevitParamProperty Ring_DiameterProperty = RevitParamProperty.Register_Double("Ring_Diameter", "吊环直径", 1, 100000);
        public static RevitParamProperty Ring_Length_HProperty = RevitParamProperty.Register_ExpandParam_Double("Ring_Length_H", -100000, 100000, -1);
        public static RevitParamProperty Ring_Height_TopProperty = RevitParamProperty.Register_Double("Ring_Height_Top", "吊环上部高度", 1, 100000);
        public static RevitParamProperty Ring_TurnDiameterProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter", "吊环弯折内径", 1, 100000);
        public static RevitParamProperty Ring_Height_BottomProperty = RevitParamProperty.Register_Double("Ring_Height_Bottom", "吊环下部高度", 1, 100000);
        public static RevitParamProperty Ring_TurnDiameter_BottomProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter_Bottom", "吊环下部转弯直径", 1, 100000);
        public static RevitParamProperty Ring_HookLength_BottomProperty = RevitParamProperty.Register_Double("Ring_HookLength_Bottom", "吊环下部弯勾平直段长度", 1, 100000);
        public static RevitParamProperty Nut_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Nut_AdjustRatio", -100000, 100000, -1);
        /// <summary>
        /// Nut type and sling type are ElementId values, and each follows an expand-param adjust
        /// ratio declared just before it.
        /// </summary>
        public static RevitParamProperty Nut_ElementIdProperty = RevitParamProperty.Register("Nut_ElementId", typeof(ElementId), "螺母类型");
        public static RevitParamProperty Sling_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Sling_AdjustRatio", -100000, 100000, -1);
        public static RevitParamProperty Sling_ElementIdProperty = RevitParamProperty.Register("Sling_ElementId", typeof(ElementId), "吊钉类型");
        //新键槽
        public static RevitParamProperty IsKeySlotProperty = RevitParamProperty.Register_Int("IsKeySlot", "是否需要键槽");
        /// <summary>
        /// These field names drop the Key prefix that the registered names keep:
        /// SlotThicknessDifProperty registers "KeySlotThicknessDif", and likewise for KeySlotWidth
        /// and KeySlotHeight.
        /// </summary>
        public static RevitParamProperty SlotThicknessDifProperty = RevitParamProperty.Register_Double("KeySlotThicknessDif", "键槽厚差", -100000, 100000);
        public static RevitParamProperty SlotWidthProperty = RevitParamProperty.Register_Double("KeySlotWidth", "键槽宽", -100000, 100000);
        public static RevitParamProperty SlotHeightProperty = RevitParamProperty.Register_Double("KeySlotHeight", "键槽高", -100000, 100000);
        public static RevitParamProperty KeySlotStepDisProperty = RevitParamProperty.Register_Double("KeySlotStepDis", "键槽间距", -100000, 100000);
        public static RevitParamProperty KeySlotDisBottomProperty = RevitParamProperty.Register_Double("KeySlotDisBottom", "键槽距底", -100000, 100000);
        /// <summary>
        /// The depth label is just "t", while the registered name is KeySlotDepth.
        /// </summary>
        public static RevitParamProperty KeySlotDepthProperty = RevitParamProperty.Register_Double("KeySlotDepth", "t", -100000, 100000);
        /// <summary>
        /// IsThroughProperty registers "IsThroughKeySlot". Both it and IsRoughFace are expand-param
        /// ints ending in -1.
        /// </summary>
        public static RevitParamProperty IsThroughProperty = RevitParamProperty.Register_ExpandParam_Int("IsThroughKeySlot", null, -1);
        public static RevitParamProperty IsRoughFaceProperty = RevitParamProperty.Register_ExpandParam_Int("IsRoughFace", null, -1);
        //新凹槽
        public static RevitParamProperty LeftGrooveThicknessProperty = RevitParamProperty.Register_Double("LeftGrooveThickness", "左凹槽厚", -100000, 100000);
        public static RevitParamProperty LeftGrooveWidthProperty = RevitParamProperty.Register_Double("LeftGrooveWidth", "左凹槽宽", -100000, 100000);
        public static RevitParamProperty RightGrooveThicknessProperty = RevitParamProperty.Register_Double("RightGrooveThickness", "右凹槽厚", -100000, 100000);
        public static RevitParamProperty RightGrooveWidthProperty = RevitParamProperty.Register_Double("RightGrooveWidth", "右凹槽宽", -100000, 100000);
        /// <summary>
        /// WallTopType and the two vertical-bar hook-length lock flags are expand-param ints with
        /// the trailing -1.
        /// </summary>
        public static RevitParamProperty WallTopTypeProperty = RevitParamProperty.Register_ExpandParam_Int("WallTopType", null, -1);
        public static RevitParamProperty IsLock_HookLength_RebarV_BottomProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_RebarV_Bottom", null, -1);
        public static RevitParamProperty IsLock_HookLength_RebarV_TopProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_RebarV_Top", null, -1);

        /// <summary>
        /// The left and right stirrup types use Register_Int with labels. The direction flags after
        /// them are expand-param ints with no label.
        /// </summary>
        public static RevitParamProperty Hooping_Type_LeftProperty = RevitParamProperty.Register_Int("Hooping_Type_Left", "箍筋类型左");
        public static RevitParamProperty Hooping_Type_RightProperty = RevitParamProperty.Register_Int("Hooping_Type_Right", "箍筋类型右");
        public static RevitParamProperty HoopingH_OutType_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("HoopingH_OutType_Left", null, -1);
        public static RevitParamProperty HoopingH_OutType_RightProperty = RevitParamProperty.Register_ExpandParam_Int("HoopingH_OutType_Right", null, -1);
        /// <summary>
        /// ConcreteStrength is an expand-param string with null and "-1". The two lock flags that
        /// follow, for stirrup and lacing hook lengths, are expand-param ints.
        /// </summary>
        public static RevitParamProperty ConcreteStrengthProperty = RevitParamProperty.Register_ExpandParam_String("ConcreteStrength", null, "-1");
        public static RevitParamProperty IsLock_HookLength_HoopingProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_Hooping", null, -1);
        public static RevitParamProperty IsLock_HookLength_LacingProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_Lacing", null, -1);

    }
}
