/*
 * Builds the parameter catalogue for a wall symbol with a door opening: each public static field
 * is set once from a `RevitParamProperty` factory call. Each call takes a key string and, for most
 * entries, a Chinese display label. Some calls add a value type or range constants from
 * `ParamConst`. Regions group the entries as wall geometry, laid-out details (seismic grade,
 * grooves, key slots, lifting, sleeves, rebar per side), rebar grades, materials, and generation
 * options, and most rebar groups appear as left and right twins. Within this part the initializers
 * run in textual order when the type is first initialized; the language leaves their order
 * relative to other parts of the partial class unspecified.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region || RP

        #region + 墙基本信息(墙身类型，层高,板厚，调节高度,长，宽，厚)

        /// <summary>
        /// Register_Int stores the wall body type as an integer code, not as text. The key
        /// "WallBodyType" equals the field name minus its Property suffix, and every registration
        /// in this file follows that rule, so a field can be found from a key by appending
        /// Property.
        /// </summary>
        public static RevitParamProperty WallBodyTypeProperty = RevitParamProperty.Register_Int("WallBodyType", "墙身类型");
        /// <summary>
        /// Storey height H is its own double parameter. Nothing in this file combines it with slab
        /// thickness ha or the adjustment height, so any clear height built from these three is
        /// worked out where they are read.
        /// </summary>
        public static RevitParamProperty Height_AllProperty = RevitParamProperty.Register_Double("Height_All", "层高H");
        /// <summary>
        /// Slab thickness ha is a plain double with no range argument, so nothing in this
        /// registration limits its value, unlike the groove and Qr entries further down.
        /// </summary>
        public static RevitParamProperty Height_FloorProperty = RevitParamProperty.Register_Double("Height_Floor", "板厚ha");
        /// <summary>
        /// The adjustment height keeps the △ symbol in its label. Its key "Height_Modify" is the
        /// plain identifier to use when looking it up.
        /// </summary>
        public static RevitParamProperty Height_ModifyProperty = RevitParamProperty.Register_Double("Height_Modify", "调节高度△");
        /// <summary>
        /// The bedding-mortar thickness is another unbounded double, kept apart from the storey and
        /// slab heights rather than folded into either.
        /// </summary>
        public static RevitParamProperty Height_PedestalProperty = RevitParamProperty.Register_Double("Height_Pedestal", "座浆厚度");
        /// <summary>
        /// Wall thickness is a plain double here. The key-slot thickness difference and the groove
        /// thicknesses are separate parameters and do not refer back to it in this file.
        /// </summary>
        public static RevitParamProperty ThicknessProperty = RevitParamProperty.Register_Double("Thickness", "墙厚");
        /// <summary>
        /// `Width_Left` and `Width_Right` are the only geometry entries in this group given a third
        /// argument, `ParamConst.Range_Double_MinValue_0`. Adding range checks to thickness or
        /// height would mean passing a range argument to those calls as well.
        /// </summary>
        public static RevitParamProperty Width_LeftProperty = RevitParamProperty.Register_Double("Width_Left", "D1", ParamConst.Range_Double_MinValue_0);
        /// <summary>
        /// The right-hand label is the left label with 右 in front. That prefix marks right-side
        /// twins throughout this file, while the key marks the side with "Right" or an R, depending
        /// on the group.
        /// </summary>
        public static RevitParamProperty Width_RightProperty = RevitParamProperty.Register_Double("Width_Right", "右D1", ParamConst.Range_Double_MinValue_0);
        /// <summary>
        /// Door width and door height are independent doubles. The 1Za bar row below is labelled as
        /// measured from the door top, so its position is related to `Height_Door` by label.
        /// </summary>
        public static RevitParamProperty Width_DoorProperty = RevitParamProperty.Register_Double("Width_Door", "门宽");
        /// <summary>
        /// Door height has no range argument, the same as door width. Neither value is checked
        /// against storey height H in this file.
        /// </summary>
        public static RevitParamProperty Height_DoorProperty = RevitParamProperty.Register_Double("Height_Door", "门高");
        /// <summary>
        /// Cover thickness is one double for the whole symbol. No side split exists for it, unlike
        /// most rebar dimensions that follow.
        /// </summary>
        public static RevitParamProperty Thickness_MaskantProperty = RevitParamProperty.Register_Double("Thickness_Maskant", "保护层厚度");
        #endregion

        #region + 展开布置

        #region >> 抗震等级
        /// <summary>
        /// The seismic grade uses the general Register overload with `typeof(string)`, so it holds
        /// text, not a number. Sleeve choices and rebar grades are declared the same way, and
        /// `typeof(ElementId)` is used for type and material references.
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register("AseismaticLevel", typeof(string), "抗震等级");
        /// <summary>
        /// Visibility switches here are registered as Int rather than bool, so visibility travels
        /// as an integer. The left field (suffix L) and right field (suffix R) are separate and can
        /// differ.
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2LbLProperty = RevitParamProperty.Register_Int("AseismaticLevel_IsVisible_2LbL", "抗震等级拉筋可见性");
        /// <summary>
        /// This is the right-side twin of the tie-bar visibility above, keyed with an R suffix and
        /// labelled with a 右 prefix.
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2LbRProperty = RevitParamProperty.Register_Int("AseismaticLevel_IsVisible_2LbR", "右抗震等级拉筋可见性");

        /// <summary>
        /// The 2GaL/2GaR visibility pair is independent of the _Top pair that follows. This file
        /// defines four separate integers, and none of them is derived from another.
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2GaLProperty = RevitParamProperty.Register_Int("AseismaticLevel_IsVisible_2GaL", "2GaL可见性");
        /// <summary>
        /// This is the right 2Ga visibility, keyed with an R suffix. Its label keeps "2GaL" after
        /// the 右 prefix.
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2GaRProperty = RevitParamProperty.Register_Int("AseismaticLevel_IsVisible_2GaR", "右2GaL可见性");

        /// <summary>
        /// The upper pair (_Top) controls the top 2GaL visibility separately from the pair above.
        /// The two levels can be switched on and off independently.
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2GaL_TopProperty = RevitParamProperty.Register_Int("AseismaticLevel_IsVisible_2GaL_Top", "上部2GaL可见性");
        /// <summary>
        /// This is the right-hand counterpart of the upper 2GaL visibility, following the same L/R
        /// suffix naming as its neighbours.
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2GaR_TopProperty = RevitParamProperty.Register_Int("AseismaticLevel_IsVisible_2GaR_Top", "右上部2GaL可见性");
        #endregion

        /// <summary>
        /// Every `Register_ExpandParam_*` call in this file passes only a key and no display label,
        /// unlike the `Register_Int`, `Register_Double` and `Register` calls, which all pass a
        /// label as their second argument.
        /// </summary>
        public static RevitParamProperty ConcreteStrengthProperty = RevitParamProperty.Register_ExpandParam_String("ConcreteStrength");

        #region >> 左凹槽
        /// <summary>
        /// The left groove thickness and width both pass `ParamConst.Range_Double_MinValue2` and
        /// `ParamConst.Range_Double_MaxValue2`. The right groove, the Qr values and the 1Za/1Zb
        /// hook straight lengths share the same pair, so changing either constant affects all of
        /// them together.
        /// </summary>
        public static RevitParamProperty LeftGrooveThicknessProperty = RevitParamProperty.Register_Double("LeftGrooveThickness", "左凹槽厚", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        /// <summary>
        /// The groove width shares the same two range constants as the groove thickness above, so
        /// both dimensions of the left groove are bounded alike.
        /// </summary>
        public static RevitParamProperty LeftGrooveWidthProperty = RevitParamProperty.Register_Double("LeftGrooveWidth", "左凹槽宽", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        #endregion

        #region >> 右凹槽
        /// <summary>
        /// The right groove repeats the left groove's keys with Right in place of Left and uses
        /// identical range constants. Keeping the same constants keeps the two sides symmetric.
        /// </summary>
        public static RevitParamProperty RightGrooveThicknessProperty = RevitParamProperty.Register_Double("RightGrooveThickness", "右凹槽厚", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        /// <summary>
        /// This is the right groove width; its range arguments match `LeftGrooveWidth` exactly.
        /// </summary>
        public static RevitParamProperty RightGrooveWidthProperty = RevitParamProperty.Register_Double("RightGrooveWidth", "右凹槽宽", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        #endregion

        #region >> 键槽

        /// <summary>
        /// Whether a key slot is needed is an integer flag. The key-slot dimensions below are
        /// doubles with no range arguments, so nothing here ties them to this flag.
        /// </summary>
        public static RevitParamProperty KeySlot_IsNeedProperty = RevitParamProperty.Register_Int("KeySlot_IsNeed", "是否需要键槽");
        /// <summary>
        /// Key-slot width and height are single values shared by both ends. Only the distance from
        /// the bottom is split into left and right below.
        /// </summary>
        public static RevitParamProperty KeySlot_WidthProperty = RevitParamProperty.Register_Double("KeySlot_Width", "键槽宽");
        public static RevitParamProperty KeySlot_HeightProperty = RevitParamProperty.Register_Double("KeySlot_Height", "键槽高");
        /// <summary>
        /// The spacing between key slots is stored once, separately from the slot width, so the
        /// pitch is not derived from the width.
        /// </summary>
        public static RevitParamProperty KeySlot_DistanceProperty = RevitParamProperty.Register_Double("KeySlot_Distance", "键槽间距");
        /// <summary>
        /// The thickness difference of the key slot is its own double, separate from
        /// `KeySlot_Depth` and from the wall thickness.
        /// </summary>
        public static RevitParamProperty KeySlot_ThicknessDiffProperty = RevitParamProperty.Register_Double("KeySlot_ThicknessDiff", "键槽差厚");
        /// <summary>
        /// The distance from the bottom is held separately for the left and right sides, so the
        /// first slot can start at a different height at each end.
        /// </summary>
        public static RevitParamProperty KeySlot_Distance_ToBottom_LeftProperty = RevitParamProperty.Register_Double("KeySlot_Distance_ToBottom_Left", "键槽距底左");
        public static RevitParamProperty KeySlot_Distance_ToBottom_RightProperty = RevitParamProperty.Register_Double("KeySlot_Distance_ToBottom_Right", "键槽距底右");
        /// <summary>
        /// The label for the key-slot depth is only "t", so the key "KeySlot_Depth" is the more
        /// descriptive name for this value.
        /// </summary>
        public static RevitParamProperty KeySlot_DepthProperty = RevitParamProperty.Register_Double("KeySlot_Depth", "t");
        #endregion

        /// <summary>
        /// The rough-face option is an unlabelled integer expand param sitting between the key-slot
        /// and lifting regions.
        /// </summary>
        public static RevitParamProperty IsRoughFaceProperty = RevitParamProperty.Register_ExpandParam_Int("IsRoughFace");

        #region >> 吊钉

        /// <summary>
        /// The Qr values for the left and right use the same Min/Max range pair as the grooves and
        /// the hook straight lengths.
        /// </summary>
        public static RevitParamProperty Hoist_QrLeftProperty = RevitParamProperty.Register_Double("Hoist_QrLeft", "Qr左", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        public static RevitParamProperty Hoist_QrRightProperty = RevitParamProperty.Register_Double("Hoist_QrRight", "Qr右", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        /// <summary>
        /// The number of lifting points and the lifting point type are integers. Four position
        /// doubles follow, two measured from the left and two from the right.
        /// </summary>
        public static RevitParamProperty Hoist_CountProperty = RevitParamProperty.Register_Int("Hoist_Count", "吊点数");
        /// <summary>
        /// The lifting point type is an integer code. The nut and lifting-anchor family types are
        /// chosen separately through ElementId registrations below.
        /// </summary>
        public static RevitParamProperty Hoist_TypeProperty = RevitParamProperty.Register_Int("Hoist_Type", "吊点类型");
        /// <summary>
        /// Left positions 1 and 2 and right positions 1 and 2 are four independent doubles. The
        /// code shown does not tie them to `Hoist_Count`, so which ones apply is decided where they
        /// are read.
        /// </summary>
        public static RevitParamProperty Hoist_Distance1_ToLeftProperty = RevitParamProperty.Register_Double("Hoist_Distance1_ToLeft", "吊点位置左");
        public static RevitParamProperty Hoist_Distance2_ToLeftProperty = RevitParamProperty.Register_Double("Hoist_Distance2_ToLeft", "吊点位置左2");
        public static RevitParamProperty Hoist_Distance1_ToRightProperty = RevitParamProperty.Register_Double("Hoist_Distance1_ToRight", "吊点位置右");
        public static RevitParamProperty Hoist_Distance2_ToRightProperty = RevitParamProperty.Register_Double("Hoist_Distance2_ToRight", "吊点位置右2");
        /// <summary>
        /// This switch is an unlabelled integer expand param, kept apart from the labelled
        /// lifting-point dimensions above.
        /// </summary>
        public static RevitParamProperty Hoist_IsAssignCoreProperty = RevitParamProperty.Register_ExpandParam_Int("Hoist_IsAssignCore");

        #endregion

        #region >> 吊环
        /// <summary>
        /// The lifting-ring choice (integer type, string level, double adjust ratio) is held in
        /// unlabelled expand params. The ring's diameter and bend dimensions are labelled doubles.
        /// </summary>
        public static RevitParamProperty Ring_SelectedTypeProperty = RevitParamProperty.Register_ExpandParam_Int("Ring_SelectedType");
        public static RevitParamProperty Ring_SelectedLevelProperty = RevitParamProperty.Register_ExpandParam_String("Ring_SelectedLevel");
        public static RevitParamProperty Ring_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Ring_AdjustRatio");
        /// <summary>
        /// The ring diameter is a labelled double. The length under `Ring_Length_H` is an
        /// unlabelled expand param instead, so the two are registered differently despite sitting
        /// side by side.
        /// </summary>
        public static RevitParamProperty Ring_DiameterProperty = RevitParamProperty.Register_Double("Ring_Diameter", "吊环直径");
        public static RevitParamProperty Ring_Length_HProperty = RevitParamProperty.Register_ExpandParam_Double("Ring_Length_H");
        /// <summary>
        /// The ring's top height and inner bend diameter describe the upper part of the ring. The
        /// bottom height, bottom turn diameter and bottom hook straight length describe the lower
        /// part.
        /// </summary>
        public static RevitParamProperty Ring_Height_TopProperty = RevitParamProperty.Register_Double("Ring_Height_Top", "吊环上部高度");
        public static RevitParamProperty Ring_TurnDiameterProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter", "吊环弯折内径");
        /// <summary>
        /// The lower-part dimensions of the ring have no range arguments, unlike the 1Za/1Zb hook
        /// straight lengths, which pass the Min/Max pair.
        /// </summary>
        public static RevitParamProperty Ring_Height_BottomProperty = RevitParamProperty.Register_Double("Ring_Height_Bottom", "吊环下部高度");
        public static RevitParamProperty Ring_TurnDiameter_BottomProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter_Bottom", "吊环下部转弯直径");
        public static RevitParamProperty Ring_HookLength_BottomProperty = RevitParamProperty.Register_Double("Ring_HookLength_Bottom", "吊环下部弯勾平直段长度");
        /// <summary>
        /// The nut and the lifting anchor each pair an unlabelled adjust ratio with an
        /// ElementId-typed registration labelled nut type or lifting-anchor type, so the chosen
        /// family type is referenced by element id rather than by name.
        /// </summary>
        public static RevitParamProperty Nut_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Nut_AdjustRatio");
        public static RevitParamProperty Nut_ElementIdProperty = RevitParamProperty.Register("Nut_ElementId", typeof(ElementId), "螺母类型");
        /// <summary>
        /// The lifting-anchor ratio and the anchor type follow the same pairing as the nut fields
        /// above.
        /// </summary>
        public static RevitParamProperty Sling_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Sling_AdjustRatio");
        public static RevitParamProperty Sling_ElementIdProperty = RevitParamProperty.Register("Sling_ElementId", typeof(ElementId), "吊钉类型");
        #endregion

        #region >> 套筒、安装孔、软管
        /// <summary>
        /// Sleeve choices are strings, one for the lower layer and one for the upper layer (Up) on
        /// each side. The wall body has its own pair further down.
        /// </summary>
        public static RevitParamProperty Left_Sleeve_TypeProperty = RevitParamProperty.Register("Left_Sleeve_Type", typeof(string), "套筒选型");
        public static RevitParamProperty Left_Sleeve_Type_UpProperty = RevitParamProperty.Register("Left_Sleeve_Type_Up", typeof(string), "上层套筒选型");
        /// <summary>
        /// The right-side sleeve choices repeat the left keys with Right; their labels carry the 右
        /// prefix.
        /// </summary>
        public static RevitParamProperty Right_Sleeve_TypeProperty = RevitParamProperty.Register("Right_Sleeve_Type", typeof(string), "右套筒选型");
        public static RevitParamProperty Right_Sleeve_Type_UpProperty = RevitParamProperty.Register("Right_Sleeve_Type_Up", typeof(string), "右上层套筒选型");


        /// <summary>
        /// The wall-body sleeve choice and its upper layer are a third string pair alongside the
        /// left and right ones.
        /// </summary>
        public static RevitParamProperty Body_Sleeve_TypeProperty = RevitParamProperty.Register("Body_Sleeve_Type", typeof(string), "墙身套筒选型");
        public static RevitParamProperty Body_Sleeve_Type_UpProperty = RevitParamProperty.Register("Body_Sleeve_Type_Up", typeof(string), "墙身上层套筒选型");


        /// <summary>
        /// `Sleeve_Type` is an unlabelled string expand param, registered separately from the six
        /// labelled sleeve choices above.
        /// </summary>
        public static RevitParamProperty Sleeve_TypeProperty = RevitParamProperty.Register_ExpandParam_String("Sleeve_Type");
        #endregion

        #region >> 钢筋可见性

        #region 纵梁


        /// <summary>
        /// On the left side the vertical bars' distance to the bottom, their spacing and the
        /// hooping diameter are plain doubles. The right side repeats all three with Right keys.
        /// </summary>
        public static RevitParamProperty RebarV_Distance_ToBottom_LeftProperty = RevitParamProperty.Register_Double("RebarV_Distance_ToBottom_Left", "纵筋距底");
        public static RevitParamProperty RebarV_Distance_LeftProperty = RevitParamProperty.Register_Double("RebarV_Distance_Left", "纵筋间距左");
        /// <summary>
        /// `Hooping_Diameter_Left` gives the hooping diameter per side. The 1G hooping further down
        /// has its own `HoopingV_1G_Diameter`.
        /// </summary>
        public static RevitParamProperty Hooping_Diameter_LeftProperty = RevitParamProperty.Register_Double("Hooping_Diameter_Left", "箍筋直径");

        /// <summary>
        /// These are the right-side equivalents of the three left values above.
        /// </summary>
        public static RevitParamProperty RebarV_Distance_ToBottom_RightProperty = RevitParamProperty.Register_Double("RebarV_Distance_ToBottom_Right", "右纵筋距底");
        public static RevitParamProperty RebarV_Distance_RightProperty = RevitParamProperty.Register_Double("RebarV_Distance_Right", "右纵筋间距左");
        public static RevitParamProperty Hooping_Diameter_RightProperty = RevitParamProperty.Register_Double("Hooping_Diameter_Right", "右箍筋直径");
        #endregion

        /// <summary>
        /// Hose direction is an integer code per side, so the two hoses can point differently.
        /// </summary>
        public static RevitParamProperty Hose_Direction_LeftProperty = RevitParamProperty.Register_Int("Hose_Direction_Left", "软管方向");
        public static RevitParamProperty Hose_Direction_RightProperty = RevitParamProperty.Register_Int("Hose_Direction_Right", "右软管方向");

        #region 连梁

        #region 1排钢筋
        /// <summary>
        /// The 1Za row groups diameter, bar count, edge distance, distance from the door top, b2
        /// per side, hook direction per side and hook straight length per side.
        /// </summary>
        public static RevitParamProperty RebarH_1Za_DiameterProperty = RevitParamProperty.Register_Double("RebarH_1Za_Diameter", "1Za直径");
        /// <summary>
        /// The 1Za bar count is an integer, while its spacing-related positions are doubles. The
        /// code here does not compute the count from any length.
        /// </summary>
        public static RevitParamProperty RebarH_1Za_CountProperty = RevitParamProperty.Register_Int("RebarH_1Za_Count", "1Za数");
        public static RevitParamProperty RebarH_1Za_Distance_ToEdgeProperty = RevitParamProperty.Register_Double("RebarH_1Za_Distance_ToEdge", "1Za距边");
        public static RevitParamProperty RebarH_1Za_Distance_ToBottomProperty = RevitParamProperty.Register_Double("RebarH_1Za_Distance_ToBottom", "1Za距门顶");
        /// <summary>
        /// b2 is kept separately for the left and right ends of 1Za. The names are used as they
        /// stand.
        /// </summary>
        public static RevitParamProperty RebarH_1Za_b2_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Za_b2_Left", "1Za-b2左");
        public static RevitParamProperty RebarH_1Za_b2_RightProperty = RevitParamProperty.Register_Double("RebarH_1Za_b2_Right", "1Za-b2右");
        /// <summary>
        /// The hook direction at each end of 1Za is an integer code. It pairs with the hook
        /// straight-length doubles below, which carry the shared Min/Max range.
        /// </summary>
        public static RevitParamProperty RebarH_1Za_Type_LeftProperty = RevitParamProperty.Register_Int("RebarH_1Za_Type_Left", "1Za左侧弯勾方向");
        public static RevitParamProperty RebarH_1Za_Type_RightProperty = RevitParamProperty.Register_Int("RebarH_1Za_Type_Right", "1Za右侧弯勾方向");
        /// <summary>
        /// These hook straight lengths pass both `Range_Double_MinValue2` and
        /// `Range_Double_MaxValue2`, the same pair used for the grooves and Qr.
        /// </summary>
        public static RevitParamProperty RebarH_1Za_HookLength_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Za_HookLength_Left", "1Za弯勾平直段长度左", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        public static RevitParamProperty RebarH_1Za_HookLength_RightProperty = RevitParamProperty.Register_Double("RebarH_1Za_HookLength_Right", "1Za弯勾平直段长度右", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        #endregion

        #region 2排钢筋
        /// <summary>
        /// The 1Zb row has diameter, distance from the top and spacing. Unlike 1Za it has no count
        /// field, so its bar count is not stored here.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_DiameterProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Diameter", "1Zb直径");
        public static RevitParamProperty RebarH_1Zb_Distance_ToTopProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Distance_ToTop", "1Zb距顶");
        public static RevitParamProperty RebarH_1Zb_DistanceProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Distance", "1Zb间距");

        /// <summary>
        /// The hook direction at each end of 1Zb is an integer. These are the general 1Zb values,
        /// overridden by the Last and Top sets below.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_Type_LeftProperty = RevitParamProperty.Register_Int("RebarH_1Zb_Type_Left", "1Zb左侧弯勾方向");
        public static RevitParamProperty RebarH_1Zb_Type_RightProperty = RevitParamProperty.Register_Int("RebarH_1Zb_Type_Right", "1Zb右侧弯勾方向");

        /// <summary>
        /// The 1Zb b2 and hook straight-length values follow the same left/right split and range
        /// constants as 1Za.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_b2_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Zb_b2_Left", "1Zb-b2左");
        public static RevitParamProperty RebarH_1Zb_b2_RightProperty = RevitParamProperty.Register_Double("RebarH_1Zb_b2_Right", "1Zb-b2右");
        public static RevitParamProperty RebarH_1Zb_HookLength_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Zb_HookLength_Left", "1Zb弯勾平直段长度左", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        public static RevitParamProperty RebarH_1Zb_HookLength_RightProperty = RevitParamProperty.Register_Double("RebarH_1Zb_HookLength_Right", "1Zb弯勾平直段长度右", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);

        /// <summary>
        /// The last 1Zb bar has its own hook direction, b2 and hook straight length per side, so it
        /// can be bent differently from the general 1Zb bars.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_Last_Type_LeftProperty = RevitParamProperty.Register_Int("RebarH_1Zb_Last_Type_Left", "1Zb最后一根左侧弯勾方向");
        public static RevitParamProperty RebarH_1Zb_Last_Type_RightProperty = RevitParamProperty.Register_Int("RebarH_1Zb_Last_Type_Right", "1Zb最后一根右侧弯勾方向");

        /// <summary>
        /// The last-bar b2 and hook lengths mirror the general 1Zb set, and the hook lengths keep
        /// the same Min/Max range.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_Last_b2_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Last_b2_Left", "1Zb最后一根-b2左");
        public static RevitParamProperty RebarH_1Zb_Last_b2_RightProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Last_b2_Right", "1Zb最后一根-b2右");
        public static RevitParamProperty RebarH_1Zb_Last_HookLength_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Last_HookLength_Left", "1Zb最后一根弯勾平直段长度左", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        public static RevitParamProperty RebarH_1Zb_Last_HookLength_RightProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Last_HookLength_Right", "1Zb最后一根弯勾平直段长度右", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        /// <summary>
        /// The top 1Zb bar is a third independent set of hook direction, b2 and hook straight
        /// length per side, distinct from both the general and last-bar values.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_Top_Type_LeftProperty = RevitParamProperty.Register_Int("RebarH_1Zb_Top_Type_Left", "顶部1Zb左侧弯勾方向");
        public static RevitParamProperty RebarH_1Zb_Top_Type_RightProperty = RevitParamProperty.Register_Int("RebarH_1Zb_Top_Type_Right", "顶部1Zb右侧弯勾方向");
        /// <summary>
        /// The top-bar b2 values per side are doubles without range arguments, while the top-bar
        /// hook lengths that follow carry the Min/Max pair.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_Top_b2_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Top_b2_Left", "顶部1Zb-b2左");
        public static RevitParamProperty RebarH_1Zb_Top_b2_RightProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Top_b2_Right", "顶部1Zb-b2右");
        public static RevitParamProperty RebarH_1Zb_Top_HookLength_LeftProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Top_HookLength_Left", "顶部1Zb弯勾平直段长度左", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);
        public static RevitParamProperty RebarH_1Zb_Top_HookLength_RightProperty = RevitParamProperty.Register_Double("RebarH_1Zb_Top_HookLength_Right", "顶部1Zb弯勾平直段长度右", ParamConst.Range_Double_MinValue2, ParamConst.Range_Double_MaxValue2);

        /// <summary>
        /// The last 1Zb bar's visibility is a single integer for both sides, unlike its per-side
        /// shape values above.
        /// </summary>
        public static RevitParamProperty RebarH_1Zb_LastVisibleProperty = RevitParamProperty.Register_Int("RebarH_1Zb_LastVisible", "1Zb最后一根可见性");
        #endregion
        #endregion

        #region 箍筋

        /// <summary>
        /// 1G has a shared diameter, spacing, edge distance and b2. It then gets per-side
        /// visibility, count, edge distance and spacing, so each side can override the layout.
        /// </summary>
        public static RevitParamProperty HoopingV_1G_DiameterProperty = RevitParamProperty.Register_Double("HoopingV_1G_Diameter", "1G直径");
        public static RevitParamProperty HoopingV_1G_DistanceProperty = RevitParamProperty.Register_Double("HoopingV_1G_Distance", "1G间距");
        public static RevitParamProperty HoopingV_1G_Distance_ToLeftProperty = RevitParamProperty.Register_Double("HoopingV_1G_Distance_ToLeft", "1G距边");
        /// <summary>
        /// 1G b2 is one value for both sides, unlike 1Za and 1Zb, which keep b2 per side.
        /// </summary>
        public static RevitParamProperty HoopingV_1G_b2Property = RevitParamProperty.Register_Double("HoopingV_1G_b2", "1G-b2");

        /// <summary>
        /// The 1G visibility per side is an integer switch, independent on left and right.
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_IsVisibleProperty = RevitParamProperty.Register_Int("HoopingV_1G_Left_IsVisible", "左1G可见性");
        public static RevitParamProperty HoopingV_1G_Right_IsVisibleProperty = RevitParamProperty.Register_Int("HoopingV_1G_Right_IsVisible", "右1G可见性");

        /// <summary>
        /// The 1G count per side is an integer, so the two sides can carry different numbers of 1G
        /// bars.
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_CountProperty = RevitParamProperty.Register_Int("HoopingV_1G_Left_Count", "左1G数");
        public static RevitParamProperty HoopingV_1G_Right_CountProperty = RevitParamProperty.Register_Int("HoopingV_1G_Right_Count", "右1G数");

        /// <summary>
        /// The per-side 1G edge distance and spacing pass only `Range_Double_MinValue2`, without
        /// the `MaxValue2` that accompanies it elsewhere in this file.
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_Distance_ToEdgeProperty = RevitParamProperty.Register_Double("HoopingV_1G_Left_Distance_ToEdge", "左1G距边", ParamConst.Range_Double_MinValue2);
        public static RevitParamProperty HoopingV_1G_Right_Distance_ToEdgeProperty = RevitParamProperty.Register_Double("HoopingV_1G_Right_Distance_ToEdge", "右1G距边", ParamConst.Range_Double_MinValue2);
        /// <summary>
        /// The per-side 1G spacing sits beside the shared `HoopingV_1G_Distance`. Both exist, and
        /// this file does not say which one wins.
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_DistanceProperty = RevitParamProperty.Register_Double("HoopingV_1G_Left_Distance", "左1G间距", ParamConst.Range_Double_MinValue2);
        public static RevitParamProperty HoopingV_1G_Right_DistanceProperty = RevitParamProperty.Register_Double("HoopingV_1G_Right_Distance", "右1G间距", ParamConst.Range_Double_MinValue2);
        #endregion

        #region 拉筋
        /// <summary>
        /// 1L has a single diameter and hook straight length for both sides; only the count is
        /// split left and right.
        /// </summary>
        public static RevitParamProperty Lacing_1L_DiameterProperty = RevitParamProperty.Register_Double("Lacing_1L_Diameter", "1L直径");
        public static RevitParamProperty Lacing_1L_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_1L_HookLength", "1L弯勾平直段长度");

        /// <summary>
        /// The left and right 1L counts are integers, the only per-side values in the 1L group.
        /// </summary>
        public static RevitParamProperty Lacing_1L_Left_CountProperty = RevitParamProperty.Register_Int("Lacing_1L_Left_Count", "左1L数");
        public static RevitParamProperty Lacing_1L_Right_CountProperty = RevitParamProperty.Register_Int("Lacing_1L_Right_Count", "右1L数");
        #endregion


        #endregion

        #endregion

        #region + 钢筋布置

        #region >> 墙梁纵筋布置

        #region 左
        /// <summary> 箍筋类型（下纵梁调整类型）
        /// </summary>
        public static RevitParamProperty Hooping_Type_LeftProperty = RevitParamProperty.Register_Int("Hooping_Type_Left", "箍筋类型");

        #region 下纵梁
        /// <summary>
        /// The lower longitudinal 3a bars have a diameter, an edge-bar visibility integer, top and
        /// bottom lengths, and top and bottom hook directions and hook lengths. None of them pass a
        /// range argument.
        /// </summary>
        public static RevitParamProperty RebarV_3a_DiameterProperty = RevitParamProperty.Register_Double("RebarV_3a_Diameter", "3a直径");
        public static RevitParamProperty RebarV_3a_Edge_IsVisibleProperty = RevitParamProperty.Register_Int("RebarV_3a_Edge_IsVisible", "边缘钢筋可见性");
        /// <summary>
        /// The 3a length above and the length below are separate doubles, so the bar's extension
        /// can differ at each end.
        /// </summary>
        public static RevitParamProperty RebarV_3a_Top_HeightProperty = RevitParamProperty.Register_Double("RebarV_3a_Top_Height", "3a钢筋长度上");
        public static RevitParamProperty RebarV_3a_Bottom_HeightProperty = RevitParamProperty.Register_Double("RebarV_3a_Bottom_Height", "3a钢筋长度下");
        /// <summary>
        /// The hook direction at each end of 3a is an integer code, matched with the hook
        /// straight-length doubles that follow.
        /// </summary>
        public static RevitParamProperty RebarV_3a_Top_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_3a_Top_OutType", "3a弯勾方向上");
        public static RevitParamProperty RebarV_3a_Bottom_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_3a_Bottom_OutType", "3a弯勾方向下");
        public static RevitParamProperty RebarV_3a_Top_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_3a_Top_HookLength", "3a弯勾平直段长度上");
        public static RevitParamProperty RebarV_3a_Bottom_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_3a_Bottom_HookLength", "3a弯勾平直段长度下");

        /// <summary>
        /// 3b has only a diameter here; no length or hook fields exist for it in this file.
        /// </summary>
        public static RevitParamProperty RebarV_3b_DiameterProperty = RevitParamProperty.Register_Double("RebarV_3b_Diameter", "3b直径");
        #endregion

        #region 上纵梁
        /// <summary>
        /// The upper 2ZaL group has a count, diameter, spacing, distance to the opening, distance
        /// to 2ZbL, and lengths and hooks at each end.
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_CountProperty = RevitParamProperty.Register_Int("RebarV_2ZaL_Count", "2ZaL数");
        public static RevitParamProperty RebarV_2ZaL_DiameterProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Diameter", "2ZaL直径");
        public static RevitParamProperty RebarV_2ZaL_DistanceProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Distance", "2ZaL间距");
        /// <summary>
        /// The distance to the opening and the distance to 2ZbL place the 2ZaL bars relative to two
        /// different references.
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Distance_ToRightProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Distance_ToRight", "2ZaL距口");
        public static RevitParamProperty RebarV_2ZaL_Distance_To2ZblProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Distance_To2Zbl", "2ZaL距2ZbL");
        /// <summary>
        /// The 2ZaL lengths and hooks at each end use the same top/bottom split as 3a above.
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Top_HeightProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Top_Height", "2ZaL钢筋长度上");
        public static RevitParamProperty RebarV_2ZaL_Bottom_HeightProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Bottom_Height", "2ZaL钢筋长度下");
        public static RevitParamProperty RebarV_2ZaL_Top_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_2ZaL_Top_OutType", "2ZaL弯勾方向上");
        public static RevitParamProperty RebarV_2ZaL_Bottom_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_2ZaL_Bottom_OutType", "2ZaL弯勾方向下");
        public static RevitParamProperty RebarV_2ZaL_Top_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Top_HookLength", "2ZaL弯勾平直段长度上");
        public static RevitParamProperty RebarV_2ZaL_Bottom_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_2ZaL_Bottom_HookLength", "2ZaL弯勾平直段长度下");


        /// <summary>
        /// 2ZbL has a diameter, a distance from the left and an integer visibility for the edge
        /// bar.
        /// </summary>
        public static RevitParamProperty RebarV_2ZbL_DiameterProperty = RevitParamProperty.Register_Double("RebarV_2ZbL_Diameter", "2ZbL直径");
        public static RevitParamProperty RebarV_2ZbL_Distance_ToLeftProperty = RevitParamProperty.Register_Double("RebarV_2ZbL_Distance_ToLeft", "2ZbL距左");
        public static RevitParamProperty RebarV_2ZbL_IsVisibleProperty = RevitParamProperty.Register_Int("RebarV_2ZbL_IsVisible", "边缘2ZbL可见性");
        #endregion
        #endregion

        #region 右

        #region 箍筋类型（下纵梁调整类型）
        /// <summary>
        /// This integer is the right-side hooping type, counterpart to `Hooping_Type_Left`; it
        /// carries the 右 label.
        /// </summary>
        public static RevitParamProperty Hooping_Type_RightProperty = RevitParamProperty.Register_Int("Hooping_Type_Right", "右箍筋类型");
        #endregion

        #region 右下纵梁
        /// <summary>
        /// The right lower longitudinal group repeats the 3a keys with an R prefix (R3a) rather
        /// than a Right suffix.
        /// </summary>
        public static RevitParamProperty RebarV_R3a_DiameterProperty = RevitParamProperty.Register_Double("RebarV_R3a_Diameter", "右3a直径");
        public static RevitParamProperty RebarV_R3a_Edge_IsVisibleProperty = RevitParamProperty.Register_Int("RebarV_R3a_Edge_IsVisible", "右边缘钢筋可见性");
        /// <summary>
        /// The right 3a lengths and hooks at each end mirror the left set, again without range
        /// arguments.
        /// </summary>
        public static RevitParamProperty RebarV_R3a_Top_HeightProperty = RevitParamProperty.Register_Double("RebarV_R3a_Top_Height", "右3a钢筋长度上");
        public static RevitParamProperty RebarV_R3a_Bottom_HeightProperty = RevitParamProperty.Register_Double("RebarV_R3a_Bottom_Height", "右3a钢筋长度下");
        public static RevitParamProperty RebarV_R3a_Top_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_R3a_Top_OutType", " 右3a弯勾方向上");
        public static RevitParamProperty RebarV_R3a_Bottom_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_R3a_Bottom_OutType", " 右3a弯勾方向下");
        public static RevitParamProperty RebarV_R3a_Top_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_R3a_Top_HookLength", "右3a弯勾平直段长度上");
        public static RevitParamProperty RebarV_R3a_Bottom_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_R3a_Bottom_HookLength", "右3a弯勾平直段长度下");

        /// <summary>
        /// The right 3b has only a diameter, matching the left 3b.
        /// </summary>
        public static RevitParamProperty RebarV_R3b_DiameterProperty = RevitParamProperty.Register_Double("RebarV_R3b_Diameter", "右3b直径");
        #endregion

        #region 右上纵梁
        /// <summary>
        /// The right upper group repeats 2ZaL as R2ZaL and keeps the L inside the name. Its keys
        /// for distance to opening and distance to 2ZbL mirror the left ones.
        /// </summary>
        public static RevitParamProperty RebarV_R2ZaL_CountProperty = RevitParamProperty.Register_Int("RebarV_R2ZaL_Count", "右2ZaL数");
        public static RevitParamProperty RebarV_R2ZaL_DiameterProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Diameter", "右2ZaL直径");
        public static RevitParamProperty RebarV_R2ZaL_DistanceProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Distance", "右2ZaL间距");
        public static RevitParamProperty RebarV_R2ZaL_Distance_ToRightProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Distance_ToRight", "右2ZaL距口");
        public static RevitParamProperty RebarV_R2ZaL_Distance_To2ZblProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Distance_To2Zbl", "右2ZaL距2ZbL");
        /// <summary>
        /// The right 2ZaL lengths and hooks mirror the left group one for one.
        /// </summary>
        public static RevitParamProperty RebarV_R2ZaL_Top_HeightProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Top_Height", "右2ZaL钢筋长度上");
        public static RevitParamProperty RebarV_R2ZaL_Bottom_HeightProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Bottom_Height", "右2ZaL钢筋长度下");
        public static RevitParamProperty RebarV_R2ZaL_Top_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_R2ZaL_Top_OutType", " 右2ZaL弯勾方向上");
        public static RevitParamProperty RebarV_R2ZaL_Bottom_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_R2ZaL_Bottom_OutType", " 右2ZaL弯勾方向下");
        public static RevitParamProperty RebarV_R2ZaL_Top_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Top_HookLength", "右2ZaL弯勾平直段长度上");
        public static RevitParamProperty RebarV_R2ZaL_Bottom_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_R2ZaL_Bottom_HookLength", "右2ZaL弯勾平直段长度下");

        /// <summary>
        /// The right 2ZbL diameter, distance from the left and visibility repeat the left 2ZbL keys
        /// with an R prefix.
        /// </summary>
        public static RevitParamProperty RebarV_R2ZbL_DiameterProperty = RevitParamProperty.Register_Double("RebarV_R2ZbL_Diameter", "右2ZbL直径");
        public static RevitParamProperty RebarV_R2ZbL_Distance_ToLeftProperty = RevitParamProperty.Register_Double("RebarV_R2ZbL_Distance_ToLeft", "右2ZbL距左");
        public static RevitParamProperty RebarV_R2ZbL_IsVisibleProperty = RevitParamProperty.Register_Int("RebarV_R2ZbL_IsVisible", "右边缘2ZbL可见性");

        #endregion


        #endregion

        #endregion

        #region >> 墙梁水平筋布置(宽梁、非连梁)

        #region 左

        #region 2道
        /// <summary>
        /// The two-row horizontal layout has 2GcL from the bottom with spacing, b2, hook length and
        /// last-bar visibility. 2GbL is placed from 2GcL, and 2GdL from 2GbL and from the top.
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Distance_ToBottomProperty = RevitParamProperty.Register_Double("HoopingH_2GcL_Distance_ToBottom", "2GcL距底");
        /// <summary>
        /// The 2GcL spacing passes `Range_Double_MinValue_0`, the only range-checked value among
        /// the left horizontal hooping fields.
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_DistanceProperty = RevitParamProperty.Register_Double("HoopingH_2GcL_Distance", "2GcL间距", ParamConst.Range_Double_MinValue_0);
        public static RevitParamProperty HoopingH_2GcL_b2Property = RevitParamProperty.Register_Double("HoopingH_2GcL_b2", "2GcL-b2");
        public static RevitParamProperty HoopingH_2GcL_HookLengthProperty = RevitParamProperty.Register_Double("HoopingH_2GcL_HookLength", "2GcL弯勾平直段长度");
        /// <summary>
        /// The last-bar visibility for 2GcL is an integer. Its label reads only as 2GcL visibility,
        /// so the key shows it applies to the last bar.
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_IsLastVisibleProperty = RevitParamProperty.Register_Int("HoopingH_2GcL_IsLastVisible", "2GcL可见性");



        /// <summary>
        /// The 2GbL label marks its position as a distance from 2GcL, so moving 2GcL shifts where
        /// 2GbL is measured from.
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_Distance_To2GcLProperty = RevitParamProperty.Register_Double("HoopingH_2GbL_Distance_To2GcL", "2GbL距2GcL");
        public static RevitParamProperty HoopingH_2GbL_DistanceProperty = RevitParamProperty.Register_Double("HoopingH_2GbL_Distance", "2GbL间距");
        public static RevitParamProperty HoopingH_2GbL_b2Property = RevitParamProperty.Register_Double("HoopingH_2GbL_b2", "2GbL-b2");
        public static RevitParamProperty HoopingH_2GbL_HookLengthProperty = RevitParamProperty.Register_Double("HoopingH_2GbL_HookLength", "2GbL弯勾平直段长度");

        /// <summary>
        /// 2GdL is labelled as measured from 2GbL and also from the top, so by label the three rows
        /// chain from 2GcL to 2GbL to 2GdL.
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Distance_To2GbLProperty = RevitParamProperty.Register_Double("HoopingH_2GdL_Distance_To2GbL", "2GdL距2GbL");
        public static RevitParamProperty HoopingH_2GdL_Distance_ToTopProperty = RevitParamProperty.Register_Double("HoopingH_2GdL_Distance_ToTop", "2GdL距顶");
        public static RevitParamProperty HoopingH_2GdL_HookLengthProperty = RevitParamProperty.Register_Double("HoopingH_2GdL_HookLength", "2GdL弯勾平直段长度");
        /// <summary>
        /// The 2GdL hooping type and whether it extends out are integer codes, followed by an
        /// integer visibility for its last bar.
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_TypeProperty = RevitParamProperty.Register_Int("HoopingH_2GdL_Type", "2GdL箍筋类型");
        public static RevitParamProperty HoopingH_2GdL_IsOutProperty = RevitParamProperty.Register_Int("HoopingH_2GdL_IsOut", "2GdL是否伸出去");
        public static RevitParamProperty HoopingH_2GdL_Last_IsVisibleProperty = RevitParamProperty.Register_Int("HoopingH_2GdL_Last_IsVisible", "2GdL最后一根可见性");
        #endregion

        #region 1道
        /// <summary>
        /// The single-row layout needs only the 2GaL distance to the bottom and its spacing, with
        /// no b2 or hook fields.
        /// </summary>
        public static RevitParamProperty HoopingH_2GaL_Distance_ToBottomProperty = RevitParamProperty.Register_Double("HoopingH_2GaL_Distance_ToBottom", "2GaL距底");
        public static RevitParamProperty HoopingH_2GaL_DistanceProperty = RevitParamProperty.Register_Double("HoopingH_2GaL_Distance", "2GaL间距");
        #endregion
        #endregion

        #region 拉筋
        /// <summary>
        /// The left 2LcL, 2LbL and 2LaL ties each have a diameter and a hook straight length, with
        /// no counts or positions stored here.
        /// </summary>
        public static RevitParamProperty Lacing_2LcL_DiameterProperty = RevitParamProperty.Register_Double("Lacing_2LcL_Diameter", "2LcL直径");
        public static RevitParamProperty Lacing_2LcL_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_2LcL_HookLength", "2LcL弯勾平直段长度");
        public static RevitParamProperty Lacing_2LbL_DiameterProperty = RevitParamProperty.Register_Double("Lacing_2LbL_Diameter", "2LbL直径");
        public static RevitParamProperty Lacing_2LbL_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_2LbL_HookLength", "2LbL弯勾平直段长度");
        public static RevitParamProperty Lacing_2LaL_DiameterProperty = RevitParamProperty.Register_Double("Lacing_2LaL_Diameter", "2LaL直径");
        public static RevitParamProperty Lacing_2LaL_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_2LaL_HookLength", "2LaL弯勾平直段长度");

        /// <summary>
        /// The 3Lc, 3Lb and 3La ties follow the same diameter-plus-hook-length pattern. Their right
        /// twins below carry an R prefix.
        /// </summary>
        public static RevitParamProperty Lacing_3Lc_DiameterProperty = RevitParamProperty.Register_Double("Lacing_3Lc_Diameter", "3Lc直径");
        public static RevitParamProperty Lacing_3Lc_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_3Lc_HookLength", "3Lc弯勾平直段长度");
        public static RevitParamProperty Lacing_3Lb_DiameterProperty = RevitParamProperty.Register_Double("Lacing_3Lb_Diameter", "3Lb直径");
        public static RevitParamProperty Lacing_3Lb_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_3Lb_HookLength", "3Lb弯勾平直段长度");
        public static RevitParamProperty Lacing_3La_DiameterProperty = RevitParamProperty.Register_Double("Lacing_3La_Diameter", "3La直径");
        public static RevitParamProperty Lacing_3La_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_3La_HookLength", "3La弯勾平直段长度");
        #endregion

        #region 套筒

        /// <summary>
        /// The lower left sleeve has outer diameter d, height L, threaded hole depth L2,
        /// threaded-end bar diameter d1 and grout-end bar diameter d2, each a separate double.
        /// </summary>
        public static RevitParamProperty Left_Sleeve_OutSideDiameterProperty = RevitParamProperty.Register_Double("Left_Sleeve_OutSideDiameter", "套筒外径d");
        public static RevitParamProperty Left_Sleeve_HeightProperty = RevitParamProperty.Register_Double("Left_Sleeve_Height", "套筒高度L");
        public static RevitParamProperty Left_Sleeve_Depth_L2Property = RevitParamProperty.Register_Double("Left_Sleeve_Depth_L2", "套筒内螺纹孔深度L2");
        public static RevitParamProperty Left_Sleeve_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("Left_Sleeve_Rebar_Diameter_Up", "套筒螺纹端连接钢筋直径d1");
        public static RevitParamProperty Left_Sleeve_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("Left_Sleeve_Rebar_Diameter_Down", "套筒灌浆端连接钢筋直径d2");

        /// <summary>
        /// Grout-hole positions a and b on the lower left sleeve complete the set of dimension
        /// letters used in the sleeve labels.
        /// </summary>
        public static RevitParamProperty Left_Sleeve_InputPosition_BottomProperty = RevitParamProperty.Register_Double("Left_Sleeve_InputPosition_Bottom", "套筒灌浆孔位置a");
        public static RevitParamProperty Left_Sleeve_InputPosition_TopProperty = RevitParamProperty.Register_Double("Left_Sleeve_InputPosition_Top", "套筒灌浆孔位置b");







        //上层套筒参数！
        public static RevitParamProperty Left_Sleeve1_OutSideDiameterProperty = RevitParamProperty.Register_Double("Left_Sleeve1_OutSideDiameter", "套筒外径d1");
        /// <summary>
        /// Upper-layer keys insert a 1 after Sleeve, and the labels append 1 to each symbol (L1,
        /// L21, d11, d21, a1, b1). The outer diameter is labelled d1, the same symbol the lower
        /// sleeve uses for its threaded-end bar, so use the key, not the symbol.
        /// </summary>
        public static RevitParamProperty Left_Sleeve1_HeightProperty = RevitParamProperty.Register_Double("Left_Sleeve1_Height", "套筒高度L1");
        public static RevitParamProperty Left_Sleeve1_Depth_L2Property = RevitParamProperty.Register_Double("Left_Sleeve1_Depth_L2", "套筒内螺纹孔深度L21");
        public static RevitParamProperty Left_Sleeve1_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("Left_Sleeve1_Rebar_Diameter_Up", "套筒螺纹端连接钢筋直径d11");
        public static RevitParamProperty Left_Sleeve1_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("Left_Sleeve1_Rebar_Diameter_Down", "套筒灌浆端连接钢筋直径d21");

        /// <summary>
        /// The upper sleeve's grout-hole positions a1 and b1 mirror a and b on the lower sleeve.
        /// </summary>
        public static RevitParamProperty Left_Sleeve1_InputPosition_BottomProperty = RevitParamProperty.Register_Double("Left_Sleeve1_InputPosition_Bottom", "套筒灌浆孔位置a1");
        public static RevitParamProperty Left_Sleeve1_InputPosition_TopProperty = RevitParamProperty.Register_Double("Left_Sleeve1_InputPosition_Top", "套筒灌浆孔位置b1");
        #endregion
        #endregion

        #region 右

        #region 右2道
        /// <summary>
        /// The right two-row layout repeats 2GcL, 2GbL and 2GdL with an R prefix. The R2GcL spacing
        /// again passes `Range_Double_MinValue_0`.
        /// </summary>
        public static RevitParamProperty HoopingH_R2GcL_Distance_ToBottomProperty = RevitParamProperty.Register_Double("HoopingH_R2GcL_Distance_ToBottom", "右2GcL距底");
        public static RevitParamProperty HoopingH_R2GcL_DistanceProperty = RevitParamProperty.Register_Double("HoopingH_R2GcL_Distance", "右2GcL间距", ParamConst.Range_Double_MinValue_0);
        public static RevitParamProperty HoopingH_R2GcL_b2Property = RevitParamProperty.Register_Double("HoopingH_R2GcL_b2", "右2GcL-b2");
        public static RevitParamProperty HoopingH_R2GcL_HookLengthProperty = RevitParamProperty.Register_Double("HoopingH_R2GcL_HookLength", "右2GcL弯勾平直段长度");
        public static RevitParamProperty HoopingH_R2GcL_IsLastVisibleProperty = RevitParamProperty.Register_Int("HoopingH_R2GcL_IsLastVisible", "右2GcL可见性");


        /// <summary>
        /// The right 2GbL is also labelled as measured from 2GcL, with the key keeping "To2GcL" and
        /// no R.
        /// </summary>
        public static RevitParamProperty HoopingH_R2GbL_Distance_To2GcLProperty = RevitParamProperty.Register_Double("HoopingH_R2GbL_Distance_To2GcL", "右2GbL距2GcL");
        public static RevitParamProperty HoopingH_R2GbL_DistanceProperty = RevitParamProperty.Register_Double("HoopingH_R2GbL_Distance", "右2GbL间距");
        public static RevitParamProperty HoopingH_R2GbL_b2Property = RevitParamProperty.Register_Double("HoopingH_R2GbL_b2", "右2GbL-b2");
        public static RevitParamProperty HoopingH_R2GbL_HookLengthProperty = RevitParamProperty.Register_Double("HoopingH_R2GbL_HookLength", "右2GbL弯勾平直段长度");

        /// <summary>
        /// The right 2GdL keeps "To2GbL" in its key and mirrors the left type, extend-out and
        /// last-bar visibility integers.
        /// </summary>
        public static RevitParamProperty HoopingH_R2GdL_Distance_To2GbLProperty = RevitParamProperty.Register_Double("HoopingH_R2GdL_Distance_To2GbL", "右2GdL距2GbL");
        public static RevitParamProperty HoopingH_R2GdL_Distance_ToTopProperty = RevitParamProperty.Register_Double("HoopingH_R2GdL_Distance_ToTop", "右2GdL距顶");
        public static RevitParamProperty HoopingH_R2GdL_HookLengthProperty = RevitParamProperty.Register_Double("HoopingH_R2GdL_HookLength", "右2GdL弯勾平直段长度");
        public static RevitParamProperty HoopingH_R2GdL_TypeProperty = RevitParamProperty.Register_Int("HoopingH_R2GdL_Type", "右2GdL箍筋类型");
        public static RevitParamProperty HoopingH_R2GdL_IsOutProperty = RevitParamProperty.Register_Int("HoopingH_R2GdL_IsOut", "右2GdL是否伸出去");
        public static RevitParamProperty HoopingH_R2GdL_Last_IsVisibleProperty = RevitParamProperty.Register_Int("HoopingH_R2GdL_Last_IsVisible", "右2GdL最后一根可见性");
        #endregion

        #region 右1道

        /// <summary>
        /// The right single-row layout has only the R2GaL distance to the bottom and its spacing,
        /// as on the left.
        /// </summary>
        public static RevitParamProperty HoopingH_R2GaL_Distance_ToBottomProperty = RevitParamProperty.Register_Double("HoopingH_R2GaL_Distance_ToBottom", "右2GaL距底");
        public static RevitParamProperty HoopingH_R2GaL_DistanceProperty = RevitParamProperty.Register_Double("HoopingH_R2GaL_Distance", "右2GaL间距");
        #endregion

        #region 右 拉筋

        /// <summary>
        /// The right 2L ties (R2LcL, R2LbL, R2LaL) each have a diameter and a hook straight length.
        /// </summary>
        public static RevitParamProperty Lacing_R2LcL_DiameterProperty = RevitParamProperty.Register_Double("Lacing_R2LcL_Diameter", "右2LcL直径");
        public static RevitParamProperty Lacing_R2LcL_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_R2LcL_HookLength", "右2LcL弯勾平直段长度");
        public static RevitParamProperty Lacing_R2LbL_DiameterProperty = RevitParamProperty.Register_Double("Lacing_R2LbL_Diameter", "右2LbL直径");
        public static RevitParamProperty Lacing_R2LbL_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_R2LbL_HookLength", "右2LbL弯勾平直段长度");
        public static RevitParamProperty Lacing_R2LaL_DiameterProperty = RevitParamProperty.Register_Double("Lacing_R2LaL_Diameter", "右2LaL直径");
        public static RevitParamProperty Lacing_R2LaL_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_R2LaL_HookLength", "右2LaL弯勾平直段长度");

        /// <summary>
        /// The right 3L ties carry the R prefix in their keys, while the grade entries further down
        /// have a single 3Lc/3Lb/3La grade shared by both sides.
        /// </summary>
        public static RevitParamProperty Lacing_R3Lc_DiameterProperty = RevitParamProperty.Register_Double("Lacing_R3Lc_Diameter", "右3Lc直径");
        public static RevitParamProperty Lacing_R3Lc_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_R3Lc_HookLength", "右3Lc弯勾平直段长度");
        public static RevitParamProperty Lacing_R3Lb_DiameterProperty = RevitParamProperty.Register_Double("Lacing_R3Lb_Diameter", "右3Lb直径");
        public static RevitParamProperty Lacing_R3Lb_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_R3Lb_HookLength", "右3Lb弯勾平直段长度");
        public static RevitParamProperty Lacing_R3La_DiameterProperty = RevitParamProperty.Register_Double("Lacing_R3La_Diameter", "右3La直径");
        public static RevitParamProperty Lacing_R3La_HookLengthProperty = RevitParamProperty.Register_Double("Lacing_R3La_HookLength", "右3La弯勾平直段长度");
        #endregion

        #region 右套筒

        /// <summary>
        /// The lower right sleeve dimensions repeat the left ones with Right in the key and the 右
        /// prefix in the label.
        /// </summary>
        public static RevitParamProperty Right_Sleeve_OutSideDiameterProperty = RevitParamProperty.Register_Double("Right_Sleeve_OutSideDiameter", "右套筒外径d");
        public static RevitParamProperty Right_Sleeve_HeightProperty = RevitParamProperty.Register_Double("Right_Sleeve_Height", "右套筒高度L");
        public static RevitParamProperty Right_Sleeve_Depth_L2Property = RevitParamProperty.Register_Double("Right_Sleeve_Depth_L2", "右套筒内螺纹孔深度L2");
        public static RevitParamProperty Right_Sleeve_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("Right_Sleeve_Rebar_Diameter_Up", "右套筒螺纹端连接钢筋直径d1");
        public static RevitParamProperty Right_Sleeve_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("Right_Sleeve_Rebar_Diameter_Down", "右套筒灌浆端连接钢筋直径d2");

        public static RevitParamProperty Right_Sleeve_InputPosition_BottomProperty = RevitParamProperty.Register_Double("Right_Sleeve_InputPosition_Bottom", "右套筒灌浆孔位置a");
        public static RevitParamProperty Right_Sleeve_InputPosition_TopProperty = RevitParamProperty.Register_Double("Right_Sleeve_InputPosition_Top", "右套筒灌浆孔位置b");



        //上层套筒参数！
        public static RevitParamProperty Right_Sleeve1_OutSideDiameterProperty = RevitParamProperty.Register_Double("Right_Sleeve1_OutSideDiameter", "右套筒外径d1");
        /// <summary>
        /// The upper right sleeve dimensions mirror the left upper set, using the same 1-suffixed
        /// symbols.
        /// </summary>
        public static RevitParamProperty Right_Sleeve1_HeightProperty = RevitParamProperty.Register_Double("Right_Sleeve1_Height", "右套筒高度L1");
        public static RevitParamProperty Right_Sleeve1_Depth_L2Property = RevitParamProperty.Register_Double("Right_Sleeve1_Depth_L2", "右套筒内螺纹孔深度L21");
        public static RevitParamProperty Right_Sleeve1_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("Right_Sleeve1_Rebar_Diameter_Up", "右套筒螺纹端连接钢筋直径d11");
        public static RevitParamProperty Right_Sleeve1_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("Right_Sleeve1_Rebar_Diameter_Down", "右套筒灌浆端连接钢筋直径d21");

        public static RevitParamProperty Right_Sleeve1_InputPosition_BottomProperty = RevitParamProperty.Register_Double("Right_Sleeve1_InputPosition_Bottom", "右套筒灌浆孔位置a1");
        public static RevitParamProperty Right_Sleeve1_InputPosition_TopProperty = RevitParamProperty.Register_Double("Right_Sleeve1_InputPosition_Top", "右套筒灌浆孔位置b1");
        #endregion
        #endregion

        #region >> 钢筋等级

        #region 墙梁纵筋等级
        /// <summary>
        /// Grades are strings. Longitudinal bars 3a and 3b each have one grade for both sides.
        /// </summary>
        public static RevitParamProperty Level_3aProperty = RevitParamProperty.Register("Level_3a", typeof(string), "3a钢筋等级");
        public static RevitParamProperty Level_3bProperty = RevitParamProperty.Register("Level_3b", typeof(string), "3b钢筋等级");

        /// <summary>
        /// The 3c grade is registered beside 3a and 3b; no 3c dimension field is declared in this
        /// part.
        /// </summary>
        public static RevitParamProperty Level_3cProperty = RevitParamProperty.Register("Level_3c", typeof(string), "3c钢筋等级");


        /// <summary>
        /// Grade keys mark the side with an L or R suffix (2ZaL, 2ZaR), while geometry keys use an
        /// R prefix (RebarV_R2ZaL_*). Matching a right-side grade to its dimensions means mapping
        /// suffix R to prefix R.
        /// </summary>
        public static RevitParamProperty Level_2ZaLProperty = RevitParamProperty.Register("Level_2ZaL", typeof(string), "2ZaL钢筋等级");
        public static RevitParamProperty Level_2ZaRProperty = RevitParamProperty.Register("Level_2ZaR", typeof(string), "2ZaR钢筋等级");
        #endregion

        #region 横向钢筋等级
        /// <summary>
        /// The transverse grades 3d, 3e and 3f are single strings with no side pair.
        /// </summary>
        public static RevitParamProperty Level_3dProperty = RevitParamProperty.Register("Level_3d", typeof(string), "3d钢筋等级");
        public static RevitParamProperty Level_3eProperty = RevitParamProperty.Register("Level_3e", typeof(string), "3e钢筋等级");
        public static RevitParamProperty Level_3fProperty = RevitParamProperty.Register("Level_3f", typeof(string), "3f钢筋等级");


        /// <summary>
        /// 2Ga, 2Gb and 2Gc grades each come as L/R string pairs, following the suffix convention.
        /// </summary>
        public static RevitParamProperty Level_2GaLProperty = RevitParamProperty.Register("Level_2GaL", typeof(string), "2GaL钢筋等级");
        public static RevitParamProperty Level_2GaRProperty = RevitParamProperty.Register("Level_2GaR", typeof(string), "2GaR钢筋等级");


        public static RevitParamProperty Level_2GbLProperty = RevitParamProperty.Register("Level_2GbL", typeof(string), "2GbL钢筋等级");
        public static RevitParamProperty Level_2GbRProperty = RevitParamProperty.Register("Level_2GbR", typeof(string), "2GbR钢筋等级");

        public static RevitParamProperty Level_2GcLProperty = RevitParamProperty.Register("Level_2GcL", typeof(string), "2GcL钢筋等级");
        public static RevitParamProperty Level_2GcRProperty = RevitParamProperty.Register("Level_2GcR", typeof(string), "2GcR钢筋等级");
        #endregion

        #region 拉筋等级
        /// <summary>
        /// The 2Gd grade pair sits in the tie-bar grade region, although its dimension fields are
        /// in the horizontal hooping region.
        /// </summary>
        public static RevitParamProperty Level_2GdLProperty = RevitParamProperty.Register("Level_2GdL", typeof(string), "2GdL钢筋等级");
        public static RevitParamProperty Level_2GdRProperty = RevitParamProperty.Register("Level_2GdR", typeof(string), "2GdR钢筋等级");

        /// <summary>
        /// The 2La, 2Lb and 2Lc grades are L/R string pairs, one per side.
        /// </summary>
        public static RevitParamProperty Level_2LaLProperty = RevitParamProperty.Register("Level_2LaL", typeof(string), "2LaL钢筋等级");
        public static RevitParamProperty Level_2LaRProperty = RevitParamProperty.Register("Level_2LaR", typeof(string), "2LaR钢筋等级");

        public static RevitParamProperty Level_2LbLProperty = RevitParamProperty.Register("Level_2LbL", typeof(string), "2LbL钢筋等级");
        public static RevitParamProperty Level_2LbRProperty = RevitParamProperty.Register("Level_2LbR", typeof(string), "2LbR钢筋等级");


        public static RevitParamProperty Level_2LcLProperty = RevitParamProperty.Register("Level_2LcL", typeof(string), "2LcL钢筋等级");
        public static RevitParamProperty Level_2LcRProperty = RevitParamProperty.Register("Level_2LcR", typeof(string), "2LcR钢筋等级");

        /// <summary>
        /// 3Lc, 3Lb and 3La each have a single grade, although their dimensions exist for both
        /// sides (Lacing_3L* and Lacing_R3L*). One grade therefore covers both sides.
        /// </summary>
        public static RevitParamProperty Level_3LcProperty = RevitParamProperty.Register("Level_3Lc", typeof(string), "3Lc钢筋等级");
        public static RevitParamProperty Level_3LbProperty = RevitParamProperty.Register("Level_3Lb", typeof(string), "3Lb钢筋等级");
        public static RevitParamProperty Level_3LaProperty = RevitParamProperty.Register("Level_3La", typeof(string), "3La钢筋等级");
        #endregion


        #region 连梁纵筋等级
        /// <summary>
        /// The coupling-beam longitudinal grades for 1Zb and 1Za are single strings, matching the
        /// single diameter each bar type has.
        /// </summary>
        public static RevitParamProperty Level_1ZbProperty = RevitParamProperty.Register("Level_1Zb", typeof(string), "1Zb钢筋等级");
        public static RevitParamProperty Level_1ZaProperty = RevitParamProperty.Register("Level_1Za", typeof(string), "1Za钢筋等级");
        #endregion

        #region 箍筋、拉筋等级
        /// <summary>
        /// The hooping 1G and tie 1L grades are single strings shared by both sides.
        /// </summary>
        public static RevitParamProperty Level_1GProperty = RevitParamProperty.Register("Level_1G", typeof(string), "1G钢筋等级");
        public static RevitParamProperty Level_1LProperty = RevitParamProperty.Register("Level_1L", typeof(string), "1L钢筋等级");

        #endregion

        #endregion

        #region >> 钢筋材质
        /// <summary>
        /// Materials are ElementId references. The wall, 1G and 1L each have one material for the
        /// whole symbol.
        /// </summary>
        public static RevitParamProperty Material_WallProperty = RevitParamProperty.Register("Material_Wall", typeof(ElementId), "墙材质");
        public static RevitParamProperty Material_1GProperty = RevitParamProperty.Register("Material_1G", typeof(ElementId), "1G材质");
        public static RevitParamProperty Material_1LProperty = RevitParamProperty.Register("Material_1L", typeof(ElementId), "1L材质");

        #region 左筋材质
        /// <summary>
        /// The left hooping, tie, vertical bar and hose materials are four separate ElementIds, so
        /// each bar family can take its own material.
        /// </summary>
        public static RevitParamProperty Material_Hooping_LeftProperty = RevitParamProperty.Register("Material_Hooping_Left", typeof(ElementId), "箍筋材质");
        public static RevitParamProperty Material_Lacing_LeftProperty = RevitParamProperty.Register("Material_Lacing_Left", typeof(ElementId), "拉筋材质");
        public static RevitParamProperty Material_RebarV_LeftProperty = RevitParamProperty.Register("Material_RebarV_Left", typeof(ElementId), "纵筋材质");
        public static RevitParamProperty Material_Hose_LeftProperty = RevitParamProperty.Register("Material_Hose_Left", typeof(ElementId), "软管材质");
        #endregion

        #region 右筋材质
        /// <summary>
        /// The right-side materials repeat the four left ones with Right in the key.
        /// </summary>
        public static RevitParamProperty Material_Hooping_RightProperty = RevitParamProperty.Register("Material_Hooping_Right", typeof(ElementId), "右箍筋材质");
        public static RevitParamProperty Material_Lacing_RightProperty = RevitParamProperty.Register("Material_Lacing_Right", typeof(ElementId), "右拉筋材质");
        public static RevitParamProperty Material_RebarV_RightProperty = RevitParamProperty.Register("Material_RebarV_Right", typeof(ElementId), "右纵筋材质");
        public static RevitParamProperty Material_Hose_RightProperty = RevitParamProperty.Register("Material_Hose_Right", typeof(ElementId), "右软管材质");
        #endregion

        #region 连梁材质
        /// <summary>
        /// One ElementId sets the material of the coupling-beam longitudinal bars, shared by 1Za
        /// and 1Zb.
        /// </summary>
        public static RevitParamProperty Material_RebarHProperty = RevitParamProperty.Register("Material_RebarH", typeof(ElementId), "连梁纵筋材质");
        #endregion
        #endregion

        #endregion

        #region + 生成选项

        #region >> 墙身
        /// <summary>
        /// The wall top type is an unlabelled integer expand param among the generation options.
        /// </summary>
        public static RevitParamProperty WallTopTypeProperty = RevitParamProperty.Register_ExpandParam_Int("WallTopType");
        #endregion

        #region >> 箍筋类型
        /// <summary>
        /// The horizontal hooping extension type is an unlabelled integer per side, separate from
        /// the `HoopingH_2GdL_IsOut` integers above.
        /// </summary>
        public static RevitParamProperty HoopingH_OutType_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("HoopingH_OutType_Left");
        public static RevitParamProperty HoopingH_OutType_RightProperty = RevitParamProperty.Register_ExpandParam_Int("HoopingH_OutType_Right");
        #endregion

        #region >> 键槽
        /// <summary>
        /// Whether the key slot runs through is an unlabelled integer option, separate from
        /// `KeySlot_IsNeed`.
        /// </summary>
        public static RevitParamProperty KeySlot_IsThroughProperty = RevitParamProperty.Register_ExpandParam_Int("KeySlot_IsThrough");


        #endregion

        #region 收筋设置
        /// <summary>
        /// Five unlabelled integer lock switches (vertical bar bottom and top, hooping, lacing,
        /// lacing1) are held as integers rather than bools.
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_RebarV_BottomProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_RebarV_Bottom");
        public static RevitParamProperty IsLock_HookLength_RebarV_TopProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_RebarV_Top");
        public static RevitParamProperty IsLock_HookLength_HoopingProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_Hooping");
        public static RevitParamProperty IsLock_HookLength_LacingProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_Lacing");
        public static RevitParamProperty IsLock_HookLength_Lacing1Property = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_Lacing1");
        #endregion
        #endregion
        #endregion
    }
}
