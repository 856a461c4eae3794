/*
 * Declares the parameter descriptors for a balcony floor family symbol as public static
 * RevitParamProperty fields, each built by one factory call on RevitParamProperty. Every call
 * receives a registered parameter name and a display label, and either a value type (int, double,
 * string or Revit ElementId) or a typed helper variant. The descriptors cover slab size and
 * concrete, edge banding and offsets, material slots, the ① to ④ bars and stirrups, rebar grades,
 * truss settings, and a block of expand-style integer and string settings. C# runs static field
 * initializers within one file in textual order during type initialization, so every call here has
 * finished before any of these fields is first read. This part of the partial class holds no
 * instance members or methods.
 */
using Autodesk.Revit.DB;


using BeePC_Model.ParamModel.Base;


using Newtonsoft.Json;

using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {
        #region 静态类
        /// <summary>
        /// Most fields here pass Register the field name without its Property suffix, so this one
        /// registers "BalconyType". The value type is int, so the balcony type is held as a numeric
        /// code. Which codes are valid is not set in this file. Where a field name and its
        /// registered string differ in form, the string passed to Register is the name actually
        /// registered.
        /// </summary>
        public static RevitParamProperty BalconyTypeProperty = RevitParamProperty.Register("BalconyType", typeof(int), "阳台类型");
        /// <summary>
        /// Concrete strength is typed string, unlike the double dimensions around it, so a strength
        /// grade is kept as text rather than as a number.
        /// </summary>
        public static RevitParamProperty BalconyConcreteStrengthProperty = RevitParamProperty.Register("BalconyConcreteStrength", typeof(string), "混凝土强度");
        /// <summary>
        /// Width, length and thickness are three separate double registrations. No unit is fixed
        /// here, and nothing in this file links the three values or checks them against each other.
        /// </summary>
        public static RevitParamProperty BalconyWidthProperty = RevitParamProperty.Register("BalconyWidth", typeof(double), "阳台宽度b0");
        public static RevitParamProperty BalconyLengthProperty = RevitParamProperty.Register("BalconyLength", typeof(double), "阳台长度L");
        public static RevitParamProperty BalconyThicknessProperty = RevitParamProperty.Register("BalconyThickness", typeof(double), "阳台板厚BH");
        /// <summary>
        /// The four corner δ1 entries go through Register_Double instead of Register. They pass a
        /// name, a label and the two numbers 0 and 100000, and they give no Type argument. The
        /// helper's name stands in for the double type that the plain calls spell out.
        /// </summary>
        public static RevitParamProperty Q1LeftTopProperty = RevitParamProperty.Register_Double("Q1LeftTop", "左上δ1", 0, 100000);
        public static RevitParamProperty Q1RightTopProperty = RevitParamProperty.Register_Double("Q1RightTop", "右上δ1", 0, 100000);
        public static RevitParamProperty Q1LeftBottomProperty = RevitParamProperty.Register_Double("Q1LeftBottom", "左下δ1", 0, 100000);
        public static RevitParamProperty Q1RightBottomProperty = RevitParamProperty.Register_Double("Q1RightBottom", "右下δ1", 0, 100000);
        /// <summary>
        /// δ2 and δ3 use the same Register_Double helper with the same two numeric arguments as the
        /// four corner δ1 entries above.
        /// </summary>
        public static RevitParamProperty Q2Property = RevitParamProperty.Register_Double("Q2", "δ2", 0, 100000);
        public static RevitParamProperty Q3Property = RevitParamProperty.Register_Double("Q3", "δ3", 0, 100000);
        /// <summary>
        /// δ5 and δ6 go through plain Register with typeof(double). They receive none of the two
        /// extra numeric arguments that the δ1 to δ3 entries pass, even though their value type is
        /// the same.
        /// </summary>
        public static RevitParamProperty Q5Property = RevitParamProperty.Register("Q5", typeof(double), "δ5");
        public static RevitParamProperty Q6Property = RevitParamProperty.Register("Q6", typeof(double), "δ6");


        /// <summary>
        /// The edge banding offsets form a two-by-two set, top or bottom by left or right. Each is
        /// its own double registration, so changing one never moves another.
        /// </summary>
        public static RevitParamProperty TopEdgebandingLeftProperty = RevitParamProperty.Register("TopEdgebandingLeft", typeof(double), "上封边距左");
        public static RevitParamProperty TopEdgebandingRightProperty = RevitParamProperty.Register("TopEdgebandingRight", typeof(double), "上封边距右");
        public static RevitParamProperty BottomEdgebandingLeftProperty = RevitParamProperty.Register("BottomEdgebandingLeft", typeof(double), "下封边距左");
        public static RevitParamProperty BottomEdgebandingRightProperty = RevitParamProperty.Register("BottomEdgebandingRight", typeof(double), "下封边距右");
        /// <summary>
        /// One overall banding width is registered here, and the next two lines register separate
        /// left and right widths. All three are independent descriptors, and nothing in this file
        /// derives one from the others.
        /// </summary>
        public static RevitParamProperty EdgebandingWidthProperty = RevitParamProperty.Register("EdgebandingWidth", typeof(double), "封边宽度FW1");
        public static RevitParamProperty EdgebandingWidthLeftProperty = RevitParamProperty.Register("EdgebandingWidthLeft", typeof(double), "封边宽度左");
        public static RevitParamProperty EdgebandingWidthRightProperty = RevitParamProperty.Register("EdgebandingWidthRight", typeof(double), "封边宽度右");
        /// <summary>
        /// Edge banding height is a single double with no left or right split, unlike the widths
        /// just above.
        /// </summary>
        public static RevitParamProperty EdgebandingHeightProperty = RevitParamProperty.Register("EdgebandingHeight", typeof(double), "封边高度");


        /// <summary>
        /// The cantilever beam width is registered as a double and stands alone. No other entry in
        /// this file depends on it.
        /// </summary>
        public static RevitParamProperty BeamWidthProperty = RevitParamProperty.Register("BeamWidth", typeof(double), "悬挑梁梁宽");
        /// <summary>
        /// Slab edge distances come as a left and right pair of doubles, following the same
        /// side-split pattern as the banding offsets.
        /// </summary>
        public static RevitParamProperty FloorEdgeLeftProperty = RevitParamProperty.Register("FloorEdgeLeft", typeof(double), "板边距左");
        public static RevitParamProperty FloorEdgeRightProperty = RevitParamProperty.Register("FloorEdgeRight", typeof(double), "板边距右");
        /// <summary>
        /// Slab cover and beam cover are kept as two separate doubles, so each can hold a different
        /// thickness.
        /// </summary>
        public static RevitParamProperty ProtectBoardThicknessProperty = RevitParamProperty.Register("ProtectBoardThickness", typeof(double), "板保护层厚度");
        public static RevitParamProperty ProtectBeamThicknessProperty = RevitParamProperty.Register("ProtectBeamThickness", typeof(double), "梁保护层厚度");
        /// <summary>
        /// The cast-in-place slab thickness is its own double and is registered apart from the
        /// overall slab thickness BH above.
        /// </summary>
        public static RevitParamProperty PouringThicknessProperty = RevitParamProperty.Register("PouringThickness", typeof(double), "现浇板厚");
        /// <summary>
        /// The drip line edge distance is a single double with no side variants.
        /// </summary>
        public static RevitParamProperty DriplineEdgeProperty = RevitParamProperty.Register("DriplineEdge", typeof(double), "滴水线距边");


        /// <summary>
        /// Material slots are typed ElementId from Autodesk.Revit.DB, which is why that namespace
        /// is imported. A material is held as the id of an element in the Revit document, not as a
        /// name string.
        /// </summary>
        public static RevitParamProperty Balcony_MaterialProperty = RevitParamProperty.Register("Balcony_Material", typeof(ElementId), "混凝土材质");
        /// <summary>
        /// The install direction angle goes through Register_Double with the same 0 and 100000
        /// arguments as the δ entries, not through plain Register with typeof(double).
        /// </summary>
        public static RevitParamProperty DirectionAngleProperty = RevitParamProperty.Register_Double("DirectionAngle", "安装方向角度", 0, 100000);

        /// <summary>
        /// The string passed to Register here is "Rebar_Material1", with the digit at the end. The
        /// next three material fields use "Rebar2_Material" and similar, with the digit after
        /// "Rebar". Code that matches parameters by the registered string must use this exact text.
        /// </summary>
        public static RevitParamProperty Rebar1_MaterialProperty = RevitParamProperty.Register("Rebar_Material1", typeof(ElementId), "①#筋材质");
        public static RevitParamProperty Rebar2_MaterialProperty = RevitParamProperty.Register("Rebar2_Material", typeof(ElementId), "②#筋材质");
        public static RevitParamProperty Rebar3_MaterialProperty = RevitParamProperty.Register("Rebar3_Material", typeof(ElementId), "③#筋材质");
        public static RevitParamProperty Rebar4_MaterialProperty = RevitParamProperty.Register("Rebar4_Material", typeof(ElementId), "④#筋材质");
        /// <summary>
        /// Edge banding materials come in three kinds, each split into right and left, followed by
        /// three entries with no side. That makes nine ElementId slots. The spelling "Edgebaning"
        /// is part of every registered string and must be kept as written.
        /// </summary>
        public static RevitParamProperty Edgebaning_Right_MT_MaterialProperty = RevitParamProperty.Register("Edgebaning_Right_MT_Material", typeof(ElementId), "封边右螺栓锚头材质");
        public static RevitParamProperty Edgebaning_Right_Rebar_MaterialProperty = RevitParamProperty.Register("Edgebaning_Right_Rebar_Material", typeof(ElementId), "封边右钢筋材质");
        public static RevitParamProperty Edgebaning_Right_MJ_MaterialProperty = RevitParamProperty.Register("Edgebaning_Right_MJ_Material", typeof(ElementId), "封边右锚筋材质");
        public static RevitParamProperty Edgebaning_Left_MT_MaterialProperty = RevitParamProperty.Register("Edgebaning_Left_MT_Material", typeof(ElementId), "封边左螺栓锚头材质");
        public static RevitParamProperty Edgebaning_Left_Rebar_MaterialProperty = RevitParamProperty.Register("Edgebaning_Left_Rebar_Material", typeof(ElementId), "封边左钢筋材质");
        public static RevitParamProperty Edgebaning_Left_MJ_MaterialProperty = RevitParamProperty.Register("Edgebaning_Left_MJ_Material", typeof(ElementId), "封边左锚筋材质");
        public static RevitParamProperty Edgebaning_MT_MaterialProperty = RevitParamProperty.Register("Edgebaning_MT_Material", typeof(ElementId), "封边螺栓锚头材质");
        public static RevitParamProperty Edgebaning_Rebar_MaterialProperty = RevitParamProperty.Register("Edgebaning_Rebar_Material", typeof(ElementId), "封边钢筋材质");
        public static RevitParamProperty Edgebaning_MJ_MaterialProperty = RevitParamProperty.Register("Edgebaning_MJ_Material", typeof(ElementId), "封边锚筋材质");
        /// <summary>
        /// The stirrup material is one ElementId slot and is not split by side, unlike the edge
        /// banding materials above.
        /// </summary>
        public static RevitParamProperty Hooping_MaterialProperty = RevitParamProperty.Register("Hooping_Material", typeof(ElementId), "箍筋材质");


        /// <summary>
        /// Rebar visibility for left and right is typed int rather than bool. A visibility flag is
        /// therefore an integer value, and this file does not restrict which values are allowed.
        /// </summary>
        public static RevitParamProperty RebarVisible_LeftProperty = RevitParamProperty.Register("RebarVisible_Left", typeof(int), "钢筋可见性左");
        public static RevitParamProperty RebarVisible_RightProperty = RevitParamProperty.Register("RebarVisible_Right", typeof(int), "钢筋可见性右");
        /// <summary>
        /// The ① bar group starts here with diameter, a general angle and an upper angle. The lines
        /// that follow add left and right versions of both angles as separate doubles.
        /// </summary>
        public static RevitParamProperty Rebar1DiameterProperty = RevitParamProperty.Register("Rebar1Diameter", typeof(double), "①#筋直径");
        public static RevitParamProperty Rebar1AngleProperty = RevitParamProperty.Register("Rebar1Angle", typeof(double), "①#筋角度");
        public static RevitParamProperty Rebar1AngleUpProperty = RevitParamProperty.Register("Rebar1AngleUp", typeof(double), "①#筋角度上");

        

        /// <summary>
        /// The side-specific ① angles are registered in addition to the general ones above. All are
        /// independent, so setting a side angle leaves the general angle unchanged.
        /// </summary>
        public static RevitParamProperty Rebar1Angle_LeftProperty = RevitParamProperty.Register("Rebar1Angle_Left", typeof(double), "①#筋角度左");
        public static RevitParamProperty Rebar1AngleUp_LeftProperty = RevitParamProperty.Register("Rebar1AngleUp_Left", typeof(double), "①#筋角度左上");
        public static RevitParamProperty Rebar1Angle_RightProperty = RevitParamProperty.Register("Rebar1Angle_Right", typeof(double), "①#筋角度右");
        public static RevitParamProperty Rebar1AngleUp_RightProperty = RevitParamProperty.Register("Rebar1AngleUp_Right", typeof(double), "①#筋角度右上");
        /// <summary>
        /// The ① bar distances come as a plain left and right pair plus numbered variants. The
        /// number sits after Property in the field name but at the end of the registered string.
        /// For example, Rebar1DistanceLeftProperty1 registers "Rebar1DistanceLeft1".
        /// </summary>
        public static RevitParamProperty Rebar1DistanceLeftProperty = RevitParamProperty.Register("Rebar1DistanceLeft", typeof(double), "①#筋距左");
        public static RevitParamProperty Rebar1DistanceRightProperty = RevitParamProperty.Register("Rebar1DistanceRight", typeof(double), "①#筋距右");
        public static RevitParamProperty Rebar1DistanceLeftProperty1 = RevitParamProperty.Register("Rebar1DistanceLeft1", typeof(double), "①#筋距左1");
        /// <summary>
        /// These fields are declared in the order Left1, Right2, Left2, Right1. Which parameter
        /// each field addresses depends only on its own registered string, never on its place in
        /// the list.
        /// </summary>
        public static RevitParamProperty Rebar1DistanceRightProperty2 = RevitParamProperty.Register("Rebar1DistanceRight2", typeof(double), "①#筋距右2");
        public static RevitParamProperty Rebar1DistanceLeftProperty2 = RevitParamProperty.Register("Rebar1DistanceLeft2", typeof(double), "①#筋距左2");
        public static RevitParamProperty Rebar1DistanceRightProperty1 = RevitParamProperty.Register("Rebar1DistanceRight1", typeof(double), "①#筋距右1");
        /// <summary>
        /// Spacing and total length for the ① bar come first. Left and right length variants
        /// follow, each a separate double.
        /// </summary>
        public static RevitParamProperty Rebar1SpaceProperty = RevitParamProperty.Register("Rebar1Space", typeof(double), "①#筋间距");
        public static RevitParamProperty Rebar1LengthProperty = RevitParamProperty.Register("Rebar1Length", typeof(double), "①#筋长度");
        public static RevitParamProperty Rebar1Length_LeftProperty = RevitParamProperty.Register("Rebar1Length_Left", typeof(double), "①#筋长度左");
        public static RevitParamProperty Rebar1Length_RightProperty = RevitParamProperty.Register("Rebar1Length_Right", typeof(double), "①#筋长度右");
        /// <summary>
        /// Straight length and hook straight length are registered for the ① bar as a whole and
        /// again for each side. That gives six doubles, none derived from another here.
        /// </summary>
        public static RevitParamProperty Rebar1LineLengthProperty = RevitParamProperty.Register("Rebar1LineLength", typeof(double), "①#筋平直段长度");
        public static RevitParamProperty Rebar1HookLineLengthProperty = RevitParamProperty.Register("Rebar1HookLineLength", typeof(double), "①#筋弯勾平直段长度");
        public static RevitParamProperty Rebar1LineLength_LeftProperty = RevitParamProperty.Register("Rebar1LineLength_Left", typeof(double), "①#筋平直段长度左");
        public static RevitParamProperty Rebar1HookLineLength_LeftProperty = RevitParamProperty.Register("Rebar1HookLineLength_Left", typeof(double), "①#筋弯勾平直段长度左");
        public static RevitParamProperty Rebar1LineLength_RightProperty = RevitParamProperty.Register("Rebar1LineLength_Right", typeof(double), "①#筋平直段长度右");
        public static RevitParamProperty Rebar1HookLineLength_RightProperty = RevitParamProperty.Register("Rebar1HookLineLength_Right", typeof(double), "①#筋弯勾平直段长度右");
        /// <summary>
        /// The ② bar group has a second diameter slot ("Rebar2Diameter1"). Unlike ①, it uses
        /// distances measured up and down instead of left and right.
        /// </summary>
        public static RevitParamProperty Rebar2DiameterProperty = RevitParamProperty.Register("Rebar2Diameter", typeof(double), "②#筋直径");
        public static RevitParamProperty Rebar2DiameterProperty1 = RevitParamProperty.Register("Rebar2Diameter1", typeof(double), "②#筋直径1");
        public static RevitParamProperty Rebar2AngleProperty = RevitParamProperty.Register("Rebar2Angle", typeof(double), "②#筋角度");

        /// <summary>
        /// The second ② angle follows the numbered-field pattern: the field ends in Property1 and
        /// registers "Rebar2Angle1".
        /// </summary>
        public static RevitParamProperty Rebar2AngleProperty1 = RevitParamProperty.Register("Rebar2Angle1", typeof(double), "②#筋角度1");
        /// <summary>
        /// Two numbered upper distances and one lower distance are registered for the ② bar. There
        /// is only a single lower distance, so there is no DistanceDown1 or DistanceDown2.
        /// </summary>
        public static RevitParamProperty Rebar2DistanceUpProperty1 = RevitParamProperty.Register("Rebar2DistanceUp1", typeof(double), "②#筋距上1");
        public static RevitParamProperty Rebar2DistanceUpProperty2 = RevitParamProperty.Register("Rebar2DistanceUp2", typeof(double), "②#筋距上2");
        public static RevitParamProperty Rebar2DistanceDownProperty = RevitParamProperty.Register("Rebar2DistanceDown", typeof(double), "②#筋距下");
        public static RevitParamProperty Rebar2SpaceProperty = RevitParamProperty.Register("Rebar2Space", typeof(double), "②#筋间距");
        /// <summary>
        /// The ② straight lengths are named by side, as LineLeft and LineRight, rather than with
        /// the ① style "_Left" suffix. Each also has a numbered copy whose digit appears at the end
        /// of the registered string.
        /// </summary>
        public static RevitParamProperty Rebar2LineLeftLengthProperty = RevitParamProperty.Register("Rebar2LineLeftLength", typeof(double), "②#筋平直段长度左");
        public static RevitParamProperty Rebar2LineRightLengthProperty = RevitParamProperty.Register("Rebar2LineRightLength", typeof(double), "②#筋平直段长度右");
        public static RevitParamProperty Rebar2LineLeftLengthProperty1 = RevitParamProperty.Register("Rebar2LineLeftLength1", typeof(double), "②#筋平直段长度左1");
        public static RevitParamProperty Rebar2LineRightLengthProperty1 = RevitParamProperty.Register("Rebar2LineRightLength1", typeof(double), "②#筋平直段长度右1");
        /// <summary>
        /// The ② hook straight lengths mirror the straight lengths just above: left and right, each
        /// with a numbered copy. That gives four independent doubles.
        /// </summary>
        public static RevitParamProperty Rebar2HookLineLeftLengthProperty = RevitParamProperty.Register("Rebar2HookLineLeftLength", typeof(double), "②#筋弯勾平直段长度左");
        public static RevitParamProperty Rebar2HookLineRightLengthProperty = RevitParamProperty.Register("Rebar2HookLineRightLength", typeof(double), "②#筋弯勾平直段长度右");
        public static RevitParamProperty Rebar2HookLineLeftLengthProperty1 = RevitParamProperty.Register("Rebar2HookLineLeftLength1", typeof(double), "②#筋弯勾平直段长度左1");
        public static RevitParamProperty Rebar2HookLineRightLengthProperty1 = RevitParamProperty.Register("Rebar2HookLineRightLength1", typeof(double), "②#筋弯勾平直段长度右1");
        /// <summary>
        /// The ③ bar group follows the ① layout: diameter, general and upper angles with side
        /// variants, side distances with numbered copies, lengths, spacing, and straight and hook
        /// lengths.
        /// </summary>
        public static RevitParamProperty Rebar3DiameterProperty = RevitParamProperty.Register("Rebar3Diameter", typeof(double), "③#筋直径");
        public static RevitParamProperty Rebar3AngleProperty = RevitParamProperty.Register("Rebar3Angle", typeof(double), "③#筋角度");
        public static RevitParamProperty Rebar3AngleUpProperty = RevitParamProperty.Register("Rebar3AngleUp", typeof(double), "③#筋角度上");
        public static RevitParamProperty Rebar3Angle_LeftProperty = RevitParamProperty.Register("Rebar3Angle_Left", typeof(double), "③#筋角度左");
        public static RevitParamProperty Rebar3AngleUp_LeftProperty = RevitParamProperty.Register("Rebar3AngleUp_Left", typeof(double), "③#筋角度左上");
        public static RevitParamProperty Rebar3Angle_RightProperty = RevitParamProperty.Register("Rebar3Angle_Right", typeof(double), "③#筋角度右");
        public static RevitParamProperty Rebar3AngleUp_RightProperty = RevitParamProperty.Register("Rebar3AngleUp_Right", typeof(double), "③#筋角度右上");
        /// <summary>
        /// The ③ distances list right before left, the reverse of the ① block. The order of
        /// declaration has no effect, since each field carries its own name string.
        /// </summary>
        public static RevitParamProperty Rebar3DistanceRightProperty = RevitParamProperty.Register("Rebar3DistanceRight", typeof(double), "③#筋距右");
        public static RevitParamProperty Rebar3DistanceLeftProperty = RevitParamProperty.Register("Rebar3DistanceLeft", typeof(double), "③#筋距左");
        public static RevitParamProperty Rebar3DistanceRightProperty1 = RevitParamProperty.Register("Rebar3DistanceRight1", typeof(double), "③#筋距右1");
        public static RevitParamProperty Rebar3DistanceLeftProperty1 = RevitParamProperty.Register("Rebar3DistanceLeft1", typeof(double), "③#筋距左1");
        public static RevitParamProperty Rebar3DistanceRightProperty2 = RevitParamProperty.Register("Rebar3DistanceRight2", typeof(double), "③#筋距右2");
        public static RevitParamProperty Rebar3DistanceLeftProperty2 = RevitParamProperty.Register("Rebar3DistanceLeft2", typeof(double), "③#筋距左2");
        public static RevitParamProperty Rebar3LengthProperty = RevitParamProperty.Register("Rebar3Length", typeof(double), "③#筋长度");
        public static RevitParamProperty Rebar3Length_LeftProperty = RevitParamProperty.Register("Rebar3Length_Left", typeof(double), "③#筋长度左");
        public static RevitParamProperty Rebar3Length_RightProperty = RevitParamProperty.Register("Rebar3Length_Right", typeof(double), "③#筋长度右");
        public static RevitParamProperty Rebar3SpaceProperty = RevitParamProperty.Register("Rebar3Space", typeof(double), "③#筋间距");
        public static RevitParamProperty Rebar3LineLengthProperty = RevitParamProperty.Register("Rebar3LineLength", typeof(double), "③#筋平直段长度");
        public static RevitParamProperty Rebar3LineLength_LeftProperty = RevitParamProperty.Register("Rebar3LineLength_Left", typeof(double), "③#筋平直段长度左");
        public static RevitParamProperty Rebar3LineLength_RightProperty = RevitParamProperty.Register("Rebar3LineLength_Right", typeof(double), "③#筋平直段长度右");
        public static RevitParamProperty Rebar3HookLineLengthProperty = RevitParamProperty.Register("Rebar3HookLineLength", typeof(double), "③#筋弯勾平直段长度");
        public static RevitParamProperty Rebar3HookLineLength_LeftProperty = RevitParamProperty.Register("Rebar3HookLineLength_Left", typeof(double), "③#筋弯勾平直段长度左");
        public static RevitParamProperty Rebar3HookLineLength_RightProperty = RevitParamProperty.Register("Rebar3HookLineLength_Right", typeof(double), "③#筋弯勾平直段长度右");
        /// <summary>
        /// The ④ bar group matches the ② group field for field: two diameters, two angles, numbered
        /// upper distances, one lower distance, spacing, and numbered side straight and hook
        /// lengths.
        /// </summary>
        public static RevitParamProperty Rebar4DiameterProperty = RevitParamProperty.Register("Rebar4Diameter", typeof(double), "④#筋直径");
        public static RevitParamProperty Rebar4DiameterProperty1 = RevitParamProperty.Register("Rebar4Diameter1", typeof(double), "④#筋直径1");
        public static RevitParamProperty Rebar4AngleProperty = RevitParamProperty.Register("Rebar4Angle", typeof(double), "④#筋角度");
        public static RevitParamProperty Rebar4AngleProperty1 = RevitParamProperty.Register("Rebar4Angle1", typeof(double), "④#筋角度1");
        public static RevitParamProperty Rebar4DistanceUpProperty1 = RevitParamProperty.Register("Rebar4DistanceUp1", typeof(double), "④#筋距上1");
        public static RevitParamProperty Rebar4DistanceUpProperty2 = RevitParamProperty.Register("Rebar4DistanceUp2", typeof(double), "④#筋距上2");
        public static RevitParamProperty Rebar4DistanceDownProperty = RevitParamProperty.Register("Rebar4DistanceDown", typeof(double), "④#筋距下");
        public static RevitParamProperty Rebar4SpaceProperty = RevitParamProperty.Register("Rebar4Space", typeof(double), "④#筋间距");
        public static RevitParamProperty Rebar4LineLeftLengthProperty = RevitParamProperty.Register("Rebar4LineLeftLength", typeof(double), "④#筋平直段长度左");
        public static RevitParamProperty Rebar4LineRightLengthProperty = RevitParamProperty.Register("Rebar4LineRightLength", typeof(double), "④#筋平直段长度右");
        public static RevitParamProperty Rebar4LineLeftLengthProperty1 = RevitParamProperty.Register("Rebar4LineLeftLength1", typeof(double), "④#筋平直段长度左1");
        public static RevitParamProperty Rebar4LineRightLengthProperty1 = RevitParamProperty.Register("Rebar4LineRightLength1", typeof(double), "④#筋平直段长度右1");
        public static RevitParamProperty Rebar4HookLineLeftLengthProperty = RevitParamProperty.Register("Rebar4HookLineLeftLength", typeof(double), "④#筋弯勾平直段长度左");
        public static RevitParamProperty Rebar4HookLineRightLengthProperty = RevitParamProperty.Register("Rebar4HookLineRightLength", typeof(double), "④#筋弯勾平直段长度右");
        public static RevitParamProperty Rebar4HookLineLeftLengthProperty1 = RevitParamProperty.Register("Rebar4HookLineLeftLength1", typeof(double), "④#筋弯勾平直段长度左1");
        public static RevitParamProperty Rebar4HookLineRightLengthProperty1 = RevitParamProperty.Register("Rebar4HookLineRightLength1", typeof(double), "④#筋弯勾平直段长度右1");
        /// <summary>
        /// Stirrup diameter and hook straight length are registered, plus a separate hook length
        /// for the upper stirrups. All three are doubles.
        /// </summary>
        public static RevitParamProperty HoopingDiameterProperty = RevitParamProperty.Register("HoopingDiameter", typeof(double), "箍筋直径");
        public static RevitParamProperty HoopingHookLineLengthProperty = RevitParamProperty.Register("HoopingHookLineLength", typeof(double), "箍筋弯勾平直段长度");
        public static RevitParamProperty HoopingHookLineLength_UpProperty = RevitParamProperty.Register("HoopingHookLineLength_Up", typeof(double), "上部箍筋弯勾平直段长度");
        /// <summary>
        /// The ① visibility flags come in numbered left and right pairs typed int. The field digit
        /// again ends up at the end of the registered string, for example "Rebar1VisibleRight1".
        /// </summary>
        public static RevitParamProperty Rebar1VisibleRightProperty1 = RevitParamProperty.Register("Rebar1VisibleRight1", typeof(int), "①#钢筋可见性右1");
        public static RevitParamProperty Rebar1VisibleLeftProperty1 = RevitParamProperty.Register("Rebar1VisibleLeft1", typeof(int), "①#钢筋可见性左1");
        public static RevitParamProperty Rebar1VisibleRightProperty2 = RevitParamProperty.Register("Rebar1VisibleRight2", typeof(int), "①#钢筋可见性右2");
        public static RevitParamProperty Rebar1VisibleLeftProperty2 = RevitParamProperty.Register("Rebar1VisibleLeft2", typeof(int), "①#钢筋可见性左2");
        /// <summary>
        /// The ② and ④ visibility labels begin with "2#" and "4#" rather than the circled digits
        /// used elsewhere. Labels are passed to Register exactly as written, so the display text
        /// differs between these groups.
        /// </summary>
        public static RevitParamProperty Rebar2VisibleProperty = RevitParamProperty.Register("Rebar2Visible", typeof(int), "2#筋可见性");
        public static RevitParamProperty Rebar2VisibleProperty1 = RevitParamProperty.Register("Rebar2Visible1", typeof(int), "2#筋可见性1");
        public static RevitParamProperty Rebar2VisibleProperty2 = RevitParamProperty.Register("Rebar2Visible2", typeof(int), "2#筋可见性2");
        public static RevitParamProperty Rebar4VisibleProperty1 = RevitParamProperty.Register("Rebar4Visible1", typeof(int), "4#筋可见性1");
        public static RevitParamProperty Rebar4VisibleProperty2 = RevitParamProperty.Register("Rebar4Visible2", typeof(int), "4#筋可见性2");
        /// <summary>
        /// Here the field name puts the digit before Property ("Rebar2NoHooking1Property"), unlike
        /// most numbered fields. The registered string is still "Rebar2NoHooking1". The value is an
        /// int whose allowed codes are not set in this file.
        /// </summary>
        public static RevitParamProperty Rebar2NoHookingProperty = RevitParamProperty.Register("Rebar2NoHooking", typeof(int), "②#筋哪端不需要弯勾");
        public static RevitParamProperty Rebar2NoHooking1Property = RevitParamProperty.Register("Rebar2NoHooking1", typeof(int), "②#筋哪端不需要弯勾1");
        /// <summary>
        /// The ③ visibility flags copy the ① numbered left and right pattern and are typed int.
        /// </summary>
        public static RevitParamProperty Rebar3VisibleLeftProperty1 = RevitParamProperty.Register("Rebar3VisibleLeft1", typeof(int), "③#钢筋可见性左1");
        public static RevitParamProperty Rebar3VisibleRightProperty1 = RevitParamProperty.Register("Rebar3VisibleRight1", typeof(int), "③#钢筋可见性右1");
        public static RevitParamProperty Rebar3VisibleLeftProperty2 = RevitParamProperty.Register("Rebar3VisibleLeft2", typeof(int), "③#钢筋可见性左2");
        public static RevitParamProperty Rebar3VisibleRightProperty2 = RevitParamProperty.Register("Rebar3VisibleRight2", typeof(int), "③#钢筋可见性右2");
        /// <summary>
        /// The ④ no-hook selectors are built the same way as the ② pair, including the
        /// digit-before-Property field name on the second one.
        /// </summary>
        public static RevitParamProperty Rebar4NoHookingProperty = RevitParamProperty.Register("Rebar4NoHooking", typeof(int), "④#筋哪端不需要弯勾");
        public static RevitParamProperty Rebar4NoHooking1Property = RevitParamProperty.Register("Rebar4NoHooking1", typeof(int), "④#筋哪端不需要弯勾1");
        /// <summary>
        /// Stirrup edge distances cover upper and lower by right and left, plus a plain right and
        /// left pair. That makes six separate doubles.
        /// </summary>
        public static RevitParamProperty HoopingEdgeUpRightProperty = RevitParamProperty.Register("HoopingEdgeUpRight", typeof(double), "箍筋距上右");
        public static RevitParamProperty HoopingEdgeUpLeftProperty = RevitParamProperty.Register("HoopingEdgeUpLeft", typeof(double), "箍筋距上左");
        public static RevitParamProperty HoopingEdgeDownRightProperty = RevitParamProperty.Register("HoopingEdgeDownRight", typeof(double), "箍筋距下右");
        public static RevitParamProperty HoopingEdgeDownLeftProperty = RevitParamProperty.Register("HoopingEdgeDownLeft", typeof(double), "箍筋距下左");
        public static RevitParamProperty HoopingEdgeRightProperty = RevitParamProperty.Register("HoopingEdgeRight", typeof(double), "箍筋距右");
        public static RevitParamProperty HoopingEdgeLeftProperty = RevitParamProperty.Register("HoopingEdgeLeft", typeof(double), "箍筋距左");
        /// <summary>
        /// Stirrup spacing has one general value and left and right values. Nothing here makes the
        /// side values default to the general one.
        /// </summary>
        public static RevitParamProperty HoopingSpaceProperty = RevitParamProperty.Register("HoopingSpace", typeof(double), "箍筋间距");
        public static RevitParamProperty HoopingSpace_LeftProperty = RevitParamProperty.Register("HoopingSpace_Left", typeof(double), "箍筋间距左");
        public static RevitParamProperty HoopingSpace_RightProperty = RevitParamProperty.Register("HoopingSpace_Right", typeof(double), "箍筋间距右");

        /// <summary>
        /// Rebar grades are typed string and run from 1 through 14. In this file, diameters, angles
        /// and lengths are registered only for the ① to ④ groups.
        /// </summary>
        public static RevitParamProperty Rebar1LevelProperty = RevitParamProperty.Register("Rebar1Level", typeof(string), "1#钢筋等级");
        public static RevitParamProperty Rebar2LevelProperty = RevitParamProperty.Register("Rebar2Level", typeof(string), "2#钢筋等级");
        public static RevitParamProperty Rebar3LevelProperty = RevitParamProperty.Register("Rebar3Level", typeof(string), "3#钢筋等级");
        public static RevitParamProperty Rebar4LevelProperty = RevitParamProperty.Register("Rebar4Level", typeof(string), "4#钢筋等级");

        /// <summary>
        /// Grades 5 through 14 are registered in the same way as 1 through 4: a string type and a
        /// label built from the number and "#".
        /// </summary>
        public static RevitParamProperty Rebar5LevelProperty = RevitParamProperty.Register("Rebar5Level", typeof(string), "5#钢筋等级");
        public static RevitParamProperty Rebar6LevelProperty = RevitParamProperty.Register("Rebar6Level", typeof(string), "6#钢筋等级");
        public static RevitParamProperty Rebar7LevelProperty  = RevitParamProperty.Register("Rebar7Level", typeof(string), "7#钢筋等级");
        public static RevitParamProperty Rebar8LevelProperty = RevitParamProperty.Register("Rebar8Level", typeof(string), "8#钢筋等级");
        public static RevitParamProperty Rebar9LevelProperty = RevitParamProperty.Register("Rebar9Level", typeof(string), "9#钢筋等级");
        public static RevitParamProperty Rebar10LevelProperty = RevitParamProperty.Register("Rebar10Level", typeof(string), "10#钢筋等级");
        public static RevitParamProperty Rebar11LevelProperty = RevitParamProperty.Register("Rebar11Level", typeof(string), "11#钢筋等级");
        public static RevitParamProperty Rebar12LevelProperty = RevitParamProperty.Register("Rebar12Level", typeof(string), "12#钢筋等级");
        public static RevitParamProperty Rebar13LevelProperty = RevitParamProperty.Register("Rebar13Level", typeof(string), "13#钢筋等级");
        public static RevitParamProperty Rebar14LevelProperty = RevitParamProperty.Register("Rebar14Level", typeof(string), "14#钢筋等级");


        /// <summary>
        /// The truss row count is an int. The truss move-up setting is also an int even though its
        /// label is a yes-or-no question, so that flag is stored as an integer.
        /// </summary>
        public static RevitParamProperty TrussRowsProperty = RevitParamProperty.Register("TrussRows", typeof(int), "桁架排数");
        public static RevitParamProperty TrussUpMoveProperty = RevitParamProperty.Register("TrussUpMove", typeof(int), "桁架是否上移");
        /// <summary>
        /// Three numbered truss positions are registered. They match the three numbered right and
        /// left cover and projection entries that follow.
        /// </summary>
        public static RevitParamProperty TrussLocation1Property = RevitParamProperty.Register("TrussLocation1", typeof(double), "桁架位置1");
        public static RevitParamProperty TrussLocation2Property = RevitParamProperty.Register("TrussLocation2", typeof(double), "桁架位置2");
        public static RevitParamProperty TrussLocation3Property = RevitParamProperty.Register("TrussLocation3", typeof(double), "桁架位置3");
        /// <summary>
        /// Truss cover thickness has right 1 to 3 and left 1 to 3, six doubles in all, numbered
        /// like the truss positions.
        /// </summary>
        public static RevitParamProperty TrussProjectThicknessRight1Property = RevitParamProperty.Register("TrussProjectThicknessRight1", typeof(double), "桁架保护层厚度右1");
        public static RevitParamProperty TrussProjectThicknessRight2Property = RevitParamProperty.Register("TrussProjectThicknessRight2", typeof(double), "桁架保护层厚度右2");
        public static RevitParamProperty TrussProjectThicknessRight3Property = RevitParamProperty.Register("TrussProjectThicknessRight3", typeof(double), "桁架保护层厚度右3");
        public static RevitParamProperty TrussProjectThicknessLeft1Property = RevitParamProperty.Register("TrussProjectThicknessLeft1", typeof(double), "桁架保护层厚度左1");
        public static RevitParamProperty TrussProjectThicknessLeft2Property = RevitParamProperty.Register("TrussProjectThicknessLeft2", typeof(double), "桁架保护层厚度左2");
        public static RevitParamProperty TrussProjectThicknessLeft3Property = RevitParamProperty.Register("TrussProjectThicknessLeft3", typeof(double), "桁架保护层厚度左3");
        /// <summary>
        /// Truss projection length uses the same right and left 1 to 3 numbering as the cover
        /// entries.
        /// </summary>
        public static RevitParamProperty TrussOutLengthRight1Property = RevitParamProperty.Register("TrussOutLengthRight1", typeof(double), "桁架突出长度右1");
        public static RevitParamProperty TrussOutLengthRight2Property = RevitParamProperty.Register("TrussOutLengthRight2", typeof(double), "桁架突出长度右2");
        public static RevitParamProperty TrussOutLengthRight3Property = RevitParamProperty.Register("TrussOutLengthRight3", typeof(double), "桁架突出长度右3");
        public static RevitParamProperty TrussOutLengthLeft1Property = RevitParamProperty.Register("TrussOutLengthLeft1", typeof(double), "桁架突出长度左1");
        public static RevitParamProperty TrussOutLengthLeft2Property = RevitParamProperty.Register("TrussOutLengthLeft2", typeof(double), "桁架突出长度左2");
        public static RevitParamProperty TrussOutLengthLeft3Property = RevitParamProperty.Register("TrussOutLengthLeft3", typeof(double), "桁架突出长度左3");
        public static RevitParamProperty CBProperty = RevitParamProperty.Register("CB", typeof(double), "CB");
        public static RevitParamProperty CDProperty = RevitParamProperty.Register("CD", typeof(double), "CD");
        public static RevitParamProperty CHProperty = RevitParamProperty.Register("CH", typeof(double), "CH");
        /// <summary>
        /// Key slot type and whether a key slot is needed are both typed int. The second holds a
        /// yes-or-no setting as an integer.
        /// </summary>
        public static RevitParamProperty KeySlotTypeProperty = RevitParamProperty.Register("KeySlotType", typeof(int), "键槽类型");
        public static RevitParamProperty KeySlotVisibleProperty = RevitParamProperty.Register("KeySlotVisible", typeof(int), "是否需要键槽");
        /// <summary>
        /// The truss material is one more ElementId slot and follows the same pattern as the
        /// concrete and rebar materials.
        /// </summary>
        public static RevitParamProperty Truss_MaterialProperty = RevitParamProperty.Register("Truss_Material", typeof(ElementId), "桁架材质");


        /// <summary>
        /// Register_ExpandParam_String takes a name, a label and the string "-1", and no Type
        /// argument. The truss type entry supplies a label, but the two entries after it pass null.
        /// </summary>
        public static RevitParamProperty Truss_ReferProperty = RevitParamProperty.Register_ExpandParam_String("Truss_Refer", "桁架类型", "-1");
        public static RevitParamProperty XuanRebarLevelProperty = RevitParamProperty.Register_ExpandParam_String("XuanRebarLevel", null, "-1");
        public static RevitParamProperty FuRebarLevelProperty = RevitParamProperty.Register_ExpandParam_String("FuRebarLevel", null, "-1");
        /// <summary>
        /// Truss chord and web diameters are registered with plain Register and typeof(double), not
        /// with the ExpandParam helpers used by the entries just above.
        /// </summary>
        public static RevitParamProperty TrussRebarDiameter_TopProperty = RevitParamProperty.Register("TrussRebarDiameter_Top", typeof(double), "桁架上弦钢筋直径");
        public static RevitParamProperty TrussRebarDiameter_BottomProperty = RevitParamProperty.Register("TrussRebarDiameter_Bottom", typeof(double), "桁架下弦钢筋直径");
        public static RevitParamProperty TrussFuRebarDiameterProperty = RevitParamProperty.Register("TrussFuRebarDiameter", typeof(double), "桁架腹杆直径");
        /// <summary>
        /// Truss height, width and the chord spacing b are three independent doubles.
        /// </summary>
        public static RevitParamProperty TrussHeightProperty = RevitParamProperty.Register("TrussHeight", typeof(double), "桁架高度");
        public static RevitParamProperty TrussWidthProperty = RevitParamProperty.Register("TrussWidth", typeof(double), "桁架宽度");
        public static RevitParamProperty TrussXianSpaceProperty = RevitParamProperty.Register("TrussXianSpace", typeof(double), "桁架弦间距b");
        /// <summary>
        /// The checkbox for the truss replacing the ④ bar is typed int, the same as the other flags
        /// in this file.
        /// </summary>
        public static RevitParamProperty TrussReplaceRebarCheckedProperty = RevitParamProperty.Register("TrussReplaceRebarChecked", typeof(int), "桁架是否替代④#筋");

        /// <summary>
        /// These five settings use Register_ExpandParam_Int with a null label and the int -1. This
        /// is the integer counterpart of the string helper, which passes "-1" as text.
        /// </summary>
        public static RevitParamProperty FlangingTypeProperty = RevitParamProperty.Register_ExpandParam_Int("FlangingType", null, -1);
        public static RevitParamProperty DripLineTypeProperty = RevitParamProperty.Register_ExpandParam_Int("DripLineType",null, -1);
        public static RevitParamProperty FaceCheckedProperty = RevitParamProperty.Register_ExpandParam_Int("FaceChecked",null, -1);
        public static RevitParamProperty ManualTrussSettingCheckedProperty = RevitParamProperty.Register_ExpandParam_Int("ManualTrussSettingChecked", null, -1);
        public static RevitParamProperty KeySlotHeightTypeProperty = RevitParamProperty.Register_ExpandParam_Int("KeySlotHeightType", null, -1);

        /// <summary>
        /// The seismic level passes a null label, while the two Yaojin grade entries pass labels.
        /// All three use the string ExpandParam helper with "-1".
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register_ExpandParam_String("AseismaticLevel", null, "-1");
        public static RevitParamProperty YaojinLevel_LRProperty = RevitParamProperty.Register_ExpandParam_String("YaojinLevel_LR", "悬挑边腰筋等级", "-1");
        public static RevitParamProperty YaojinLevel_CProperty = RevitParamProperty.Register_ExpandParam_String("YaojinLevel_C", "封口边腰筋等级", "-1");

        // 各钢筋弯勾刚性约束左右
        public static RevitParamProperty Rebar1HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar1HookLineLocked_Left", null, -1);
        /// <summary>
        /// The hook lock block declares 19 fields, each built with Register_ExpandParam_Int, a null
        /// label and -1. Left locks cover bars 1 through 14, and right locks cover only bars 2, 4,
        /// 5, 9 and 10. The order of declaration is irrelevant.
        /// </summary>
        public static RevitParamProperty Rebar3HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar3HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar2HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar2HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar2HookLineLocked_RightProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar2HookLineLocked_Right", null, -1);
        public static RevitParamProperty Rebar4HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar4HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar4HookLineLocked_RightProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar4HookLineLocked_Right", null, -1);
        public static RevitParamProperty Rebar5HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar5HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar5HookLineLocked_RightProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar5HookLineLocked_Right", null, -1);
        public static RevitParamProperty Rebar6HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar6HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar7HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar7HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar8HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar8HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar9HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar9HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar9HookLineLocked_RightProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar9HookLineLocked_Right", null, -1);
        public static RevitParamProperty Rebar10HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar10HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar10HookLineLocked_RightProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar10HookLineLocked_Right", null, -1);
        public static RevitParamProperty Rebar11HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar11HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar12HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar12HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar13HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar13HookLineLocked_Left", null, -1);
        public static RevitParamProperty Rebar14HookLineLocked_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar14HookLineLocked_Left", null, -1);

        /// <summary>
        /// The ① top lock has a numbered copy. The field ends in Property1 and registers
        /// "Rebar1Locked_Top1".
        /// </summary>
        public static RevitParamProperty Rebar1Locked_TopProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar1Locked_Top", null, -1);
        public static RevitParamProperty Rebar1Locked_TopProperty1 = RevitParamProperty.Register_ExpandParam_Int("Rebar1Locked_Top1", null, -1);

        /// <summary>
        /// The ③ bar is the only one here with separate top and bottom locks. Both use the same int
        /// helper and -1 argument.
        /// </summary>
        public static RevitParamProperty Rebar3Locked_TopProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar3Locked_Top", null, -1);
        public static RevitParamProperty Rebar3Locked_BottomProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar3Locked_Bottom", null, -1);

        /// <summary>
        /// The LR locks exist for bars 2, 4 and 9, and the top locks for bars 5 and 6. Each is an
        /// independent int expand parameter with a null label and -1.
        /// </summary>
        public static RevitParamProperty Rebar2Locked_LRProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar2Locked_LR", null, -1);
        public static RevitParamProperty Rebar4Locked_LRProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar4Locked_LR", null, -1);
        public static RevitParamProperty Rebar5Locked_TopProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar5Locked_Top", null, -1);
        public static RevitParamProperty Rebar6Locked_TopProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar6Locked_Top", null, -1);
        public static RevitParamProperty Rebar9Locked_LRProperty = RevitParamProperty.Register_ExpandParam_Int("Rebar9Locked_LR", null, -1);

        #endregion
    }
}
