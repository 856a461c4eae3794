/*
 * Registers the beam family symbol's parameter set as static RevitParamProperty descriptors. Each
 * one has a Revit parameter name and a display label, and they are grouped into dimensions,
 * stirrups, bottom and waist rebar, key slots, hoisting, accessories and materials. The
 * double-typed ones also carry a lower and upper bound, such as 1 to 100000. The nested
 * RebarLumbarRowEnt models one waist-rebar row and builds two RebarLumbarEnt children, handing
 * each a tag through static string fields assigned just before each construction, so rows and
 * children are built one at a time. Each child's change events are relayed through its row, and
 * the child exposes typed getters and setters over GetValue and SetValue, with length setters that
 * subtract three diameters for anchorage types of 4 and above.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 梁族元件（总类）
    /// </summary>
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam, IBeePCHost, IBeam_Host
    {
        #region 扩展参数
        /// <summary>
        /// 键槽数量判断值——长度大于该值认为是两个键槽
        /// </summary>
        public static RevitParamProperty KeySlotCountJudgeValueProperty
            = RevitParamProperty.Register_ExpandParam_Double("KeySlotCountJudgeValue", -100000d, 100000d, -1d);

        /// <summary>
        /// 选中的抗震等级
        /// 若为null，则级别显示为动态
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty
            = RevitParamProperty.Register_ExpandParam_String("AseismaticLevel", null, "-1");
        #endregion

        #region 尺寸
        /// <summary>
        /// 梁类型
        /// 0    普通梁
        /// 1    吊装梁(带尾部钢筋及吊点)
        /// 2    吊装梁(带尾部钢筋及吊环)
        /// -1    空梁
        /// </summary>
        public static RevitParamProperty BeamTypeProperty
            = RevitParamProperty.Register("BeamType", typeof(int), "梁类型");

        /// <summary>
        /// 梁宽
        /// </summary>
        public static RevitParamProperty WidthProperty
            = RevitParamProperty.Register_Double("Width", "梁宽", 1, 100000);
        /// <summary>
        /// 梁长
        /// </summary>
        public static RevitParamProperty LengthProperty
            = RevitParamProperty.Register_Double("Length", "梁长", 1, 100000);
        /// <summary>
        /// 梁高
        /// </summary>
        public static RevitParamProperty HeightProperty
            = RevitParamProperty.Register_Double("Height", "梁高", 1, 100000);
        /// <summary>
        /// 左搁
        /// </summary>
        public static RevitParamProperty LeftAsideProperty
            = RevitParamProperty.Register_Double("LeftAside", "L左搁", 0, 100000);
        /// <summary>
        /// 右搁
        /// </summary>
        public static RevitParamProperty RightAsideProperty
            = RevitParamProperty.Register_Double("RightAside", "L右搁", 0, 100000);
        /// <summary>
        /// 板厚
        /// </summary>
        public static RevitParamProperty FloorThicknessProperty
            = RevitParamProperty.Register_Double("FloorThickness", "板厚", 0, 100000);
        /// <summary>
        /// 调节高度
        /// </summary>
        public static RevitParamProperty ModifyHeightProperty
            = RevitParamProperty.Register_Double("ModifyHeight", "调节高度△", 0, 100000);
        #endregion

        #region 通用参数
        /// <summary>
        /// 受扭类型
        /// 0  L
        /// 1  J
        /// </summary>
        public static RevitParamProperty TorsionTypeProperty
            = RevitParamProperty.Register("TorsionType", typeof(int), "受扭类型");
        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        public static RevitParamProperty ConcreteStrengthProperty
            = RevitParamProperty.Register("ConcreteStrength", typeof(string), "混凝土强度");
        #endregion

        #region 箍筋参数
        /// <summary>
        /// 箍筋距左
        /// </summary>
        public static RevitParamProperty Hooping_DistanceToLeftProperty
            = RevitParamProperty.Register_Double("Hooping_DistanceToLeft", "箍筋距左", 0, 100000);
        /// <summary>
        /// 箍筋距右
        /// </summary>
        public static RevitParamProperty Hooping_DistanceToRightProperty
            = RevitParamProperty.Register_Double("Hooping_DistanceToRight", "箍筋距右", 0, 100000);
        /// <summary>
        /// 加密区长度左
        /// </summary>
        public static RevitParamProperty Hooping_Encryption_Length_LeftProperty
            = RevitParamProperty.Register_Double("Hooping_Encryption_Length_Left", "加密区长度左", 0, 100000);

        /// <summary>
        /// 加密区间距左
        /// </summary>
        public static RevitParamProperty Hooping_Encryption_Distance_LeftProperty
            = RevitParamProperty.Register_Double("Hooping_Encryption_Distance_Left", "加密区间距左", 1, 100000);
        /// <summary>
        /// 加密区长度右
        /// </summary>
        public static RevitParamProperty Hooping_Encryption_Length_RightProperty
            = RevitParamProperty.Register_Double("Hooping_Encryption_Length_Right", "加密区长度右", 0, 100000);

        /// <summary>
        /// 加密区间距右
        /// </summary>
        public static RevitParamProperty Hooping_Encryption_Distance_RightProperty
            = RevitParamProperty.Register_Double("Hooping_Encryption_Distance_Right", "加密区间距右", 1, 100000);
        /// <summary>
        /// 非加密区间距
        /// </summary>
        public static RevitParamProperty Hooping_Encryption_Distance_UnProperty
            = RevitParamProperty.Register_Double("Hooping_Encryption_Distance_Un", "非加密区间距", 1, 100000);
        /// <summary>
        /// 箍筋间距（加密区）
        /// </summary>
        public static RevitParamProperty Hooping_DistanceProperty
            = RevitParamProperty.Register_Double("Hooping_Distance", "间距", 1, 100000);
        /// <summary>
        /// 箍筋钢筋等级
        /// </summary>
        public static RevitParamProperty Hooping_LevelProperty
            = RevitParamProperty.Register("Hooping_Level", typeof(string), "箍筋钢筋等级");
        /// <summary>
        /// 箍筋直径
        /// </summary>
        public static RevitParamProperty Hooping_DiameterProperty
            = RevitParamProperty.Register_Double("Hooping_Diameter", "箍筋直径", 1, 100000);
        /// <summary>
        /// 保护层厚度
        /// </summary>
        public static RevitParamProperty MaskantThinknessProperty
            = RevitParamProperty.Register_Double("MaskantThinkness", "保护层厚度", 1, 100000);
        /// <summary>
        /// 加密区类型
        /// 0  经典I构造加密
        /// 1  4件式
        /// 5  2件式
        /// 7  3件式
        /// </summary>
        public static RevitParamProperty Hooping_Encryption_TypeProperty
            = RevitParamProperty.Register("Hooping_Encryption_Type", typeof(int), "加密区类型");

        /// <summary>
        /// 肢箍数
        /// -1  三肢箍
        /// 2 ~ 9  多肢箍
        /// </summary>
        public static RevitParamProperty Hooping_Branch_CountProperty
            = RevitParamProperty.Register("Hooping_Branch_Count", typeof(int), "肢箍数");
        /// <summary>
        /// 三肢箍朝向
        /// 0 -> 居中
        /// 1 -> 朝左
        /// 2 -> 朝右
        /// </summary>
        public static RevitParamProperty Hooping_Branch3_DirectionProperty
            = RevitParamProperty.Register("Hooping_Branch3_Direction", typeof(int), "三肢箍朝向");
        /// <summary>
        /// 加密区样式
        /// 0  经典I构造
        /// 1  经典II构造
        /// 2  方形
        /// 3  双箍
        /// </summary>
        public static RevitParamProperty Hooping_Encryption_Branch_TypeProperty
            = RevitParamProperty.Register("Hooping_Encryption_Branch_Type", typeof(int), "加密区封闭形式");
        /// <summary>
        /// 非加密区样式
        /// 0  经典I构造
        /// 1  经典II构造
        /// 2  方形
        /// 3  双箍
        /// </summary>
        public static RevitParamProperty Hooping_UnEncryption_Branch_TypeProperty
            = RevitParamProperty.Register("Hooping_UnEncryption_Branch_Type", typeof(int), "非加密区封闭形式");
        /// <summary>
        /// 箍筋弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Hooping_Branch_LengthProperty
            = RevitParamProperty.Register_Double("Hooping_Branch_Length", "箍筋弯勾平直段长度", 1, 100000);
        /// <summary>
        /// 拉筋水平位置1
        /// </summary>
        public static RevitParamProperty Hooping_Branch_Distance3Property
            = RevitParamProperty.Register_Double("Hooping_Branch_Distance3", "拉筋水平位置1", 0, 100000);
        /// <summary>
        /// 宽度差左
        /// </summary>
        public static RevitParamProperty Hooping_Branch_Distance4_LeftProperty
            = RevitParamProperty.Register_Double("Hooping_Branch_Distance4_Left", "宽度差左", 0, 100000);
        /// <summary>
        /// 宽度差右
        /// </summary>
        public static RevitParamProperty Hooping_Branch_Distance4_RightProperty
            = RevitParamProperty.Register_Double("Hooping_Branch_Distance4_Right", "宽度差右", 0, 100000);
        #endregion

        #region 底筋
        /// <summary>
        /// 底筋钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_LevelProperty
            = RevitParamProperty.Register("Rebar_Bottom_Level", typeof(string), "底筋钢筋等级");
        /// <summary>
        /// 底筋排数
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_RowCountProperty
            = RevitParamProperty.Register("Rebar_Bottom_RowCount", typeof(int), "排数");
        /// <summary>
        /// 底筋高差
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_RowDistanceProperty
            = RevitParamProperty.Register_Double("Rebar_Bottom_RowDistance", "底筋高差", 1, 100000);

        #region 腰筋行（左右一对腰筋）参数
        /// <summary>
        /// 腰筋钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_LevelProperty
            = RevitParamProperty.Register("Rebar_Lumbar_Level", typeof(string), "腰筋钢筋等级");
        /// <summary>
        /// 腰筋排数
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_RowCountProperty
            = RevitParamProperty.Register_Int("Rebar_Lumbar_RowCount", "腰筋排数");
        /// <summary>
        /// 上部钢筋位置
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row0ToTopProperty
            = RevitParamProperty.Register_Double("Rebar_Lumbar_Distance_Row0ToTop", "上部钢筋位置", 1, 100000);
        /// <summary>
        /// 腰筋间距01
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row1To0Property
            = RevitParamProperty.Register_Double("Rebar_Lumbar_Distance_Row1To0", "腰筋间距01", 1, 100000);
        /// <summary>
        /// 腰筋间距12
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row2To1Property
            = RevitParamProperty.Register_Double("Rebar_Lumbar_Distance_Row2To1", "腰筋间距12", 1, 100000);
        /// <summary>
        /// 腰筋间距23
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row3To2Property
            = RevitParamProperty.Register_Double("Rebar_Lumbar_Distance_Row3To2", "腰筋间距23", 1, 100000);
        /// <summary>
        /// 腰筋间距34
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row4To3Property
            = RevitParamProperty.Register_Double("Rebar_Lumbar_Distance_Row4To3", "腰筋间距34", 1, 100000);
        /// <summary>
        /// 拉筋直径
        /// </summary>
        public static RevitParamProperty Lacing_DiameterProperty
            = RevitParamProperty.Register_Double("Lacing_Diameter", "拉筋直径", 1, 100000);
        /// <summary>
        /// 拉筋钢筋等级
        /// </summary>
        public static RevitParamProperty Lacing_LevelProperty
            = RevitParamProperty.Register("Lacing_Level", typeof(string), "拉筋钢筋等级");
        /// <summary>
        /// 拉筋弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_Length_HookLinerProperty
            = RevitParamProperty.Register_Double("Lacing_Length_HookLiner", "拉筋弯勾平直段长度", 1, 100000);

        #endregion
        #endregion

        #region 键槽
        #region 左键槽
        /// <summary>
        /// 左键槽类型
        /// 0  左无键槽
        /// 1  带竖向钢筋
        /// 2  不带竖向钢筋
        /// </summary>
        public static RevitParamProperty KeySlot_Type_LeftProperty
            = RevitParamProperty.Register("KeySlot_Type_Left", typeof(int), "键槽类型");
        /// <summary>
        /// 左键槽数
        /// 1  一个左键槽
        /// 2  两个左键槽
        /// </summary>
        public static RevitParamProperty KeySlot_Count_LeftProperty
            = RevitParamProperty.Register("KeySlot_Count_Left", typeof(int), "键槽数");
        /// <summary>
        /// CD
        /// </summary>
        public static RevitParamProperty KeySlot_CD_LeftProperty
            = RevitParamProperty.Register("KeySlot_CD_Left", typeof(double), "CD");
        /// <summary>
        /// CH
        /// </summary>
        public static RevitParamProperty KeySlot_CH_LeftProperty
            = RevitParamProperty.Register_Double("KeySlot_CH_Left", "CH", 35, 100000);
        /// <summary>
        /// CH-34
        /// </summary>
        public static RevitParamProperty KeySlot_CH_34_LeftProperty
            = RevitParamProperty.Register("KeySlot_CH_34_Left", typeof(double), "CH-34");
        /// <summary>
        /// CB1
        /// </summary>
        public static RevitParamProperty KeySlot_CB1_LeftProperty
            = RevitParamProperty.Register_Double("KeySlot_CB1_Left", "CB1左", 0, 100000);
        /// <summary>
        /// CB2
        /// </summary>
        public static RevitParamProperty KeySlot_CB2_LeftProperty
            = RevitParamProperty.Register_Double("KeySlot_CB2_Left", "CB2左", 0, 100000);
        /// <summary>
        /// 键槽深度
        /// </summary>
        public static RevitParamProperty KeySlot_Depth_LeftProperty
            = RevitParamProperty.Register_Double("KeySlot_Depth_Left", "键槽深度左", 0, 100000);
        #endregion
        #region 右键槽
        /// <summary>
        /// 右键槽类型
        /// 0  右无键槽
        /// 1  带竖向钢筋
        /// 2  不带竖向钢筋
        /// </summary>
        public static RevitParamProperty KeySlot_Type_RightProperty
            = RevitParamProperty.Register("KeySlot_Type_Right", typeof(int), "键槽类型右");
        /// <summary>
        /// 右键槽数
        /// 1  一个右键槽
        /// 2  两个右键槽
        /// </summary>
        public static RevitParamProperty KeySlot_Count_RightProperty
            = RevitParamProperty.Register("KeySlot_Count_Right", typeof(int), "键槽数右");
        /// <summary>
        /// CD
        /// </summary>
        public static RevitParamProperty KeySlot_CD_RightProperty
            = RevitParamProperty.Register("KeySlot_CD_Right", typeof(double), "CD右");
        /// <summary>
        /// CH
        /// </summary>
        public static RevitParamProperty KeySlot_CH_RightProperty
            = RevitParamProperty.Register_Double("KeySlot_CH_Right", "CH右", 35, 100000);
        /// <summary>
        /// CH-34
        /// </summary>
        public static RevitParamProperty KeySlot_CH_34_RightProperty
            = RevitParamProperty.Register("KeySlot_CH_34_Right", typeof(double), "CH-34右");
        /// <summary>
        /// CB1
        /// </summary>
        public static RevitParamProperty KeySlot_CB1_RightProperty
            = RevitParamProperty.Register_Double("KeySlot_CB1_Right", "CB1右", 0, 100000);
        /// <summary>
        /// CB2
        /// </summary>
        public static RevitParamProperty KeySlot_CB2_RightProperty
            = RevitParamProperty.Register_Double("KeySlot_CB2_Right", "CB2右", 0, 100000);
        /// <summary>
        /// 键槽深度
        /// </summary>
        public static RevitParamProperty KeySlot_Depth_RightProperty
            = RevitParamProperty.Register_Double("KeySlot_Depth_Right", "键槽深度右", 0, 100000);
        #endregion
        #region 上键槽
        /// <summary>
        /// 是否需要上键槽
        /// 0 不需要
        /// 1 需要
        /// </summary>
        public static RevitParamProperty KeySlot_IsNeed_TopProperty
            = RevitParamProperty.Register("KeySlot_IsNeed_Top", typeof(int), "是否需要上键槽");
        /// <summary>
        /// 宽度
        /// </summary>
        public static RevitParamProperty KeySlot_Width_TopProperty
            = RevitParamProperty.Register_Double("KeySlot_Width_Top", "上键槽宽度", 0, 100000);
        /// <summary>
        /// 高度
        /// </summary>
        public static RevitParamProperty KeySlot_Height_TopProperty
            = RevitParamProperty.Register_Double("KeySlot_Height_Top", "上键槽高度", 0, 100000);
        /// <summary>
        /// 宽差
        /// </summary>
        public static RevitParamProperty KeySlot_Distance_TopProperty
            = RevitParamProperty.Register_Double("KeySlot_Distance_Top", "上键槽宽差", 0, 100000);
        #endregion
        #endregion

        #region 吊装参数
        /// <summary>
        /// Qr左
        /// </summary>
        public static RevitParamProperty Hoist_QrLeftProperty
            = RevitParamProperty.Register_Double("Hoist_QrLeft", "Qr左", -100000, 100000);

        /// <summary>
        /// Qr右
        /// </summary>
        public static RevitParamProperty Hoist_QrRightProperty
            = RevitParamProperty.Register_Double("Hoist_QrRight", "Qr右", -100000, 100000);
        /// <summary>
        /// 吊点数
        ///  1 - 一吊点
        ///  2 - 两吊点
        ///  3 - 三吊点
        ///  4 - 四吊点
        ///  5 - 五吊点
        /// </summary>
        public static RevitParamProperty HangingPoint_CountProperty
            = RevitParamProperty.Register_Int("HangingPoint_Count", "吊点数");
        /// <summary>
        /// 吊点类型
        ///  1 - 吊钉
        ///  2 - 吊环
        /// </summary>
        public static RevitParamProperty HangingPoint_TypeProperty
            = RevitParamProperty.Register_Int("HangingPoint_Type", "吊点类型");
        /// <summary>
        /// 双吊点左侧第一个吊点，单吊点为中心
        /// </summary>
        public static RevitParamProperty HangingPoint_Distance_Left1Property
            = RevitParamProperty.Register_Double("HangingPoint_Distance_Left1", "吊点位置左1", 250, 100000);
        /// <summary>
        /// 吊点位置左2
        /// </summary>
        public static RevitParamProperty HangingPoint_Distance_Left2Property
            = RevitParamProperty.Register_Double("HangingPoint_Distance_Left2", "吊点位置左2", 250, 100000);
        /// <summary>
        /// 双吊点右侧第一个吊点
        /// </summary>
        public static RevitParamProperty HangingPoint_Distance_Right1Property
            = RevitParamProperty.Register_Double("HangingPoint_Distance_Right1", "吊点位置右1", 250, 100000);
        /// <summary>
        /// 吊点位置右2
        /// </summary>
        public static RevitParamProperty HangingPoint_Distance_Right2Property
            = RevitParamProperty.Register_Double("HangingPoint_Distance_Right2", "吊点位置右2", 250, 100000);
        #endregion

        #region 配件
        #region 吊环
        /// <summary>
        /// 选中的吊环孔径
        /// 若为-1，则孔径显示为动态
        /// </summary>
        public static RevitParamProperty Ring_SelectedTypeProperty
            = RevitParamProperty.Register_ExpandParam_Int("Ring_SelectedType", null, -1);
        /// <summary>
        /// 选中的吊环钢筋等级key字符串
        /// 若为null，则级别显示为动态
        /// </summary>
        public static RevitParamProperty Ring_SelectedLevelProperty
            = RevitParamProperty.Register_ExpandParam_String("Ring_SelectedLevel", null, "-1");
        /// <summary>
        /// 吊环微调系数
        /// 若为-1，则吊环微调为动态
        /// </summary>
        public static RevitParamProperty Ring_AdjustRatioProperty
            = RevitParamProperty.Register_ExpandParam_Double("Ring_AdjustRatio", -100000, 100000, -1);
        /// <summary>
        /// 吊环直径
        /// </summary>
        public static RevitParamProperty Ring_DiameterProperty
            = RevitParamProperty.Register_Double("Ring_Diameter", "吊环直径", 1, 100000);

        /// <summary>
        /// 吊环水平段长度
        /// </summary>
        public static RevitParamProperty Ring_Length_HProperty
            = RevitParamProperty.Register_Double("Ring_Length_H", "吊环水平段长度", 1, 100000);

        /// <summary>
        /// 吊环上部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_TopProperty
            = RevitParamProperty.Register_Double("Ring_Height_Top", "吊环上部高度", 1, 100000);

        /// <summary>
        /// 吊环下部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_BottomProperty
            = RevitParamProperty.Register_Double("Ring_Height_Bottom", "吊环下部高度", 1, 100000);

        /// <summary>
        /// 吊环下部转弯直径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameter_BottomProperty
            = RevitParamProperty.Register_Double("Ring_TurnDiameter_Bottom", "吊环下部转弯直径", 1, 100000);

        /// <summary>
        /// 吊环下部弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Ring_HookLength_BottomProperty
            = RevitParamProperty.Register_Double("Ring_HookLength_Bottom", "吊环下部弯勾平直段长度", 1, 100000);

        /// <summary>
        /// 吊环弯折内径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameterProperty
            = RevitParamProperty.Register_Double("Ring_TurnDiameter", "吊环弯折内径", 1, 100000);

        /// <summary>
        /// 吊环类型ID
        /// </summary>
        public static RevitParamProperty Ring_ElementIdProperty
            = RevitParamProperty.Register("Ring_ElementId", typeof(ElementId), "吊环类型");
        #endregion

        #region 吊环加强筋
        /// <summary>
        /// 选中的吊环加强筋钢筋等级
        /// 若为null，则级别显示为动态
        /// </summary>
        public static RevitParamProperty RingStrongRebar_SelectedLevelProperty
            = RevitParamProperty.Register_ExpandParam_String("RingStrongRebar_SelectedLevel", null, "-1");
        /// <summary>
        /// 吊环加强筋直径
        /// </summary>
        public static RevitParamProperty RingStrongRebar_DiameterProperty
            = RevitParamProperty.Register_Double("RingStrongRebar_Diameter", "吊环加强筋直径", 1, 100000);
        /// <summary>
        /// 吊环加强筋间距
        /// </summary>
        public static RevitParamProperty RingStrongRebar_DistanceProperty
            = RevitParamProperty.Register_Double("RingStrongRebar_Distance", "吊环加强筋间距", 1, 100000);
        /// <summary>
        /// 吊环加强筋可见性
        /// </summary>
        public static RevitParamProperty RingStrongRebar_IsVisibleProperty
            = RevitParamProperty.Register_Int("RingStrongRebar_IsVisible", "吊点加强筋可见性");
        #endregion

        #region 螺母
        /// <summary>
        /// 螺母微调系数
        /// 若为-1，则螺母微调为动态
        /// </summary>
        public static RevitParamProperty Nut_AdjustRatioProperty
            = RevitParamProperty.Register_ExpandParam_Double("Nut_AdjustRatio", -100000, 100000, -1);
        /// <summary>
        /// Nut type parameter, stored as an ElementId under the Revit name Nut_ElementId. It uses
        /// the plain Register overload with only a name, a value type and a label, so unlike the
        /// Register_Double entries it gives no numeric range, the same as the other ElementId
        /// entries below.
        /// </summary>
        public static RevitParamProperty Nut_ElementIdProperty
            = RevitParamProperty.Register("Nut_ElementId", typeof(ElementId), "螺母类型");
        #endregion

        #region 吊钉
        /// <summary>
        /// 吊钉微调系数
        /// 若为-1，则吊钉微调为动态
        /// </summary>
        public static RevitParamProperty Sling_AdjustRatioProperty
            = RevitParamProperty.Register_ExpandParam_Double("Sling_AdjustRatio", -100000, 100000, -1);
        /// <summary>
        /// 吊钉类型ID
        /// </summary>
        public static RevitParamProperty Sling_ElementIdProperty
            = RevitParamProperty.Register("Sling_ElementId", typeof(ElementId), "吊钉类型");
        #endregion
        #endregion

        //材质
        public static RevitParamProperty Beam_MaterialProperty
            = RevitParamProperty.Register("Beam_Material", typeof(ElementId), "梁身材质");
        /// <summary>
        /// Waist-rebar material, an ElementId parameter. Like every material entry here, it uses
        /// the three-argument Register with ElementId as the value type and a display label, but no
        /// range.
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_MaterialProperty
            = RevitParamProperty.Register("Rebar_Lumbar_Material", typeof(ElementId), "腰筋材质");
        /// <summary>
        /// Bottom-rebar material, registered the same way as the waist-rebar material under its own
        /// Revit name, Rebar_Bottom_Material.
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_MaterialProperty
            = RevitParamProperty.Register("Rebar_Bottom_Material", typeof(ElementId), "底筋材质");
        /// <summary>
        /// Material for the first stirrup form, whose label names a welded closed stirrup. The
        /// suffix 1 separates it from the Hooping_2 and Hooping_3 entries below, each of which has
        /// its own label.
        /// </summary>
        public static RevitParamProperty Hooping_1_MaterialProperty
            = RevitParamProperty.Register("Hooping_1_Material", typeof(ElementId), "焊接封闭箍材质");
        /// <summary>
        /// Material for the second stirrup form, labelled as a combined closed stirrup.
        /// </summary>
        public static RevitParamProperty Hooping_2_MaterialProperty
            = RevitParamProperty.Register("Hooping_2_Material", typeof(ElementId), "组合封闭箍材质");
        /// <summary>
        /// Material for the third stirrup form, labelled simply as a closed stirrup.
        /// </summary>
        public static RevitParamProperty Hooping_3_MaterialProperty
            = RevitParamProperty.Register("Hooping_3_Material", typeof(ElementId), "封闭箍材质");
        /// <summary>
        /// Tie-bar material. The Revit name says Wire, while the label reads 拉筋, the same term the
        /// Lacing_* parameter labels above use.
        /// </summary>
        public static RevitParamProperty Hooping_Wire_MaterialProperty
            = RevitParamProperty.Register("Hooping_Wire_Material", typeof(ElementId), "拉筋材质");

        /// <summary>
        /// Material of the bolt anchor head that the label attaches to the bottom rebar's
        /// projecting end.
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_OutHead_MaterialProperty
            = RevitParamProperty.Register("Rebar_Bottom_OutHead_Material", typeof(ElementId), "螺栓锚头材质");
        /// <summary>
        /// Material of the anchor bar, registered under the Rebar_Bottom_OutRebar name next to the
        /// anchor-head entry.
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_OutRebar_MaterialProperty
            = RevitParamProperty.Register("Rebar_Bottom_OutRebar_Material", typeof(ElementId), "锚筋材质");

        /// <summary>
        /// 腰筋排参数实体类型
        /// 包含一个腰筋排的左右腰筋
        /// </summary>
        public class RebarLumbarRowEnt : BaseElementParamEnt
        {
            /// <summary>
            /// Owning beam symbol. It is assigned first in the constructor because the loop hands
            /// it to every child RebarLumbarEnt, which would otherwise receive null.
            /// </summary>
            public BeamFamilySymbolEnt FamilySymbolEnt { get; set; }
            /// <summary>
            /// 静态字段——记录构造该实体的行数
            /// </summary>
            public static string StaticRowIndex { get; set; } = "腰筋0";
            /// <summary>
            /// 腰筋行数（左右一共两列）
            /// </summary>
            public int Rebar_Lumbar_Row_ColumnCount => 2;
            /// <summary>
            /// Holds the row's children in construction order, so index 0 is the first column and
            /// index 1 the second. The constructor adds exactly Rebar_Lumbar_Row_ColumnCount
            /// entries (2), but the public setter lets the whole list be replaced afterwards.
            /// </summary>
            public List<RebarLumbarEnt> Reber_Lumbars { get; set; } = new List<RebarLumbarEnt>();
            /// <summary>
            /// Builds one waist-rebar row from the Revit element. It stores the owning symbol, then
            /// creates the two children, tags each with StaticRowIndex plus its column number, and
            /// subscribes to their change events. StaticRowIndex is read on each pass, so the row
            /// tag has to be assigned before the row is constructed.
            /// </summary>
            public RebarLumbarRowEnt(Element element, BeamFamilySymbolEnt familySymbolEnt) : base(element)
            {
                this.FamilySymbolEnt = familySymbolEnt;
                // Runs twice, once per column, because the expression-bodied count property always
                // returns 2.
                for (int i = 0; i < this.Rebar_Lumbar_Row_ColumnCount; i++)
                {
                    // String concatenation appends the column number to the row tag: with the
                    // default tag 腰筋0, the children get 腰筋00 and 腰筋01. The static is overwritten
                    // on every pass and holds the last value, 腰筋01, after the loop, which is why
                    // it is assigned right before each child is constructed.
                    RebarLumbarEnt.StaticIndex = StaticRowIndex + i;
                    // Passes the element, the owning symbol and this row, so each child can reach
                    // both its host symbol and its row.
                    Reber_Lumbars.Add(new RebarLumbarEnt(element, FamilySymbolEnt, this));
                    // Last() is the child just added. Its ParamChanged is re-raised through this
                    // row's OnParamChanged with the same source, property, value and refresh flag,
                    // so the source still identifies the child that changed.
                    Reber_Lumbars.Last().ParamChanged += (e) => OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
                    // The child's pending change is cancelled when this row's OnParamChanging
                    // returns true, which gives row-level handlers a veto over each child edit.
                    // The assignment replaces whatever an earlier handler left in Cancel on the
                    // same event args.
                    Reber_Lumbars.Last().ParamChanging += (e) => { e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value); };
                }
            }

            /// <summary>
            /// Relays a child's ParamChanged event to this row's listeners, forwarding the same
            /// four values as the inline handler attached in the constructor.
            /// </summary>
            private void Rebar_Bottom_ParamChanged(ParamChangedEventArgs e)
            {
                OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh);
            }
        }

        /// <summary>
        /// 腰筋实体类型
        /// </summary>
        public partial class RebarLumbarEnt : BaseElementParamEnt, IBeamRebar_Bottom_Lumbar
        {
            /// <summary>
            /// Rebar kind exposed for IBeamRebar_Bottom_Lumbar. The private setter means only code
            /// inside RebarLumbarEnt can assign it.
            /// </summary>
            public BeamRebarTypeENUM BeamRebarType { get; private set; }
            /// <summary>
            /// (IBeamUrciform_Host)梁族实体servicesEnt.GetFamilySymbolEnt<BeamFamilySymbolEnt>()===》FamilySymbolEnt
            /// </summary>
            public IBeam_Host FamilySymbolEnt { get; set; }
            /// <summary>
            /// 腰筋行实体
            /// </summary>
            public BeamFamilySymbolEnt.RebarLumbarRowEnt RebarLumbarRowEnt { get; set; }

            /// <summary>
            /// 左出头类型参数实体
            /// </summary>
            public AnchorageTypeSetting Left_AnchorageTypeSetting { get; private set; }
            /// <summary>
            /// 左侧外出长度模式参数
            /// </summary>
            /// <value>The left out length mode property.</value>
            public RevitParamProperty LeftOutLengthModeProperty { get; private set; }
            /// <summary>
            /// Left out-length mode as an int. Both directions go through the base class's GetValue
            /// and SetValue with this instance's own descriptor rather than a backing field.
            /// </summary>
            public int LeftOutLengthMode
            {
                // The (int) cast needs the stored value to be an int. If GetValue hands back a
                // boxed value of another type, such as a double, the unbox throws
                // InvalidCastException.
                get => (int)this.GetValue(LeftOutLengthModeProperty);
                // Writes through the instance property LeftOutLengthModeProperty rather than a
                // static descriptor, so each child resolves its own descriptor.
                set => this.SetValue(this.LeftOutLengthModeProperty, value);
            }
            /// <summary>
            /// 左侧弯勾长度模式参数
            /// </summary>
            public RevitParamProperty LeftHookLengthModeProperty { get; private set; }
            /// <summary>
            /// Left hook-length mode, the same int wrapper pattern as LeftOutLengthMode, over
            /// LeftHookLengthModeProperty.
            /// </summary>
            public int LeftHookLengthMode
            {
                get => (int)this.GetValue(LeftHookLengthModeProperty);
                set => this.SetValue(this.LeftHookLengthModeProperty, value);
            }
            /// <summary>
            /// 左出头类型参数
            /// </summary>
            public RevitParamProperty Left_TypeProperty { get; set; }
            /// <summary>
            /// Left anchorage type. Left_Length's setter reads it, so a value of 4 or more changes
            /// how a later length write is stored.
            /// </summary>
            public int Left_Type
            {
                get => (int)GetValue(Left_TypeProperty);
                // When changing both values, write Left_Type before Left_Length, because the
                // length setter bases its adjustment on the type current at that moment.
                set => SetValue(Left_TypeProperty, value);
            }
            /// <summary>
            /// 左上向参数
            /// </summary>
            public RevitParamProperty Left_Offset_UpProperty { get; private set; }
            /// <summary>
            /// Upward offset at the left end, read and written as a double through
            /// Left_Offset_UpProperty. That descriptor's setter is private, unlike
            /// Left_Offset_LeftProperty's.
            /// </summary>
            public double Left_Offset_Up
            {
                // The (double) cast expects a stored double; a boxed int would fail to unbox here.
                get => (double)GetValue(Left_Offset_UpProperty);
                set => SetValue(Left_Offset_UpProperty, value);
            }

            /// <summary>
            /// 左左偏参数
            /// </summary>
            public RevitParamProperty Left_Offset_LeftProperty { get; set; }
            /// <summary>
            /// Leftward offset at the left end, wrapped the same way over Left_Offset_LeftProperty.
            /// </summary>
            public double Left_Offset_Left
            {
                get => (double)GetValue(Left_Offset_LeftProperty);
                set => SetValue(Left_Offset_LeftProperty, value);
            }

            /// <summary>
            /// 左弯勾直段参数
            /// </summary>
            public RevitParamProperty Left_Length_HookLinerProperty { get; set; }
            /// <summary>
            /// Straight segment length of the left hook, passed through unchanged in both
            /// directions.
            /// </summary>
            public double Left_Length_HookLiner
            {
                get => (double)GetValue(Left_Length_HookLinerProperty);
                set => SetValue(Left_Length_HookLinerProperty, value);
            }
            /// <summary>
            /// 左角度参数
            /// </summary>
            public RevitParamProperty Left_Angle_HookProperty { get; set; }
            /// <summary>
            /// Hook angle at the left end. The value passes through unchanged in both directions,
            /// with no unit conversion in this wrapper.
            /// </summary>
            public double Left_Angle_Hook
            {
                get => (double)GetValue(Left_Angle_HookProperty);
                set => SetValue(Left_Angle_HookProperty, value);
            }
            /// <summary>
            /// 左长参数
            /// </summary>
            public RevitParamProperty Left_LengthProperty { get; set; }
            /// <summary>
            /// Left length. Only the setter adjusts the value; the getter returns whatever is
            /// stored.
            /// </summary>
            public double Left_Length
            {
                get => (double)GetValue(Left_LengthProperty);
                // For anchorage types 4 and up, the stored value is the given length minus three
                // diameters. Writing 400 with Diameter 12 stores 400 - 36 = 364, and reading
                // Left_Length then returns 364. Types below 4 store the value unchanged. Diameter
                // is read at write time, so set it first.
                set => SetValue(Left_LengthProperty, Left_Type >= 4 ? value - 3 * Diameter : value);
            }
            /// <summary>
            /// 右出头类型参数实体
            /// </summary>
            public AnchorageTypeSetting Right_AnchorageTypeSetting { get; private set; }
            /// <summary>
            /// 右侧外出长度模式参数
            /// </summary>
            public RevitParamProperty RightOutLengthModeProperty { get; private set; }
            /// <summary>
            /// Right-end counterpart of LeftOutLengthMode, reading and writing
            /// RightOutLengthModeProperty with the same int cast.
            /// </summary>
            public int RightOutLengthMode
            {
                get => (int)this.GetValue(RightOutLengthModeProperty);
                set => this.SetValue(this.RightOutLengthModeProperty, value);
            }
            /// <summary>
            /// 右侧弯勾长度模式参数
            /// </summary>
            public RevitParamProperty RightHookLengthModeProperty { get; private set; }
            /// <summary>
            /// Right hook-length mode, using the same pattern over RightHookLengthModeProperty.
            /// </summary>
            public int RightHookLengthMode
            {
                get => (int)this.GetValue(RightHookLengthModeProperty);
                set => this.SetValue(this.RightHookLengthModeProperty, value);
            }
            /// <summary>
            /// 右出头类型参数
            /// </summary>
            public RevitParamProperty Right_TypeProperty { get; set; }
            /// <summary>
            /// Right anchorage type. Right_Length's setter consults it exactly as Left_Length
            /// consults Left_Type.
            /// </summary>
            public int Right_Type
            {
                get => (int)GetValue(Right_TypeProperty);
                set => SetValue(Right_TypeProperty, value);
            }
            /// <summary>
            /// 右上向参数
            /// </summary>
            public RevitParamProperty Right_Offset_UpProperty { get; set; }
            /// <summary>
            /// Upward offset at the right end. Unlike the left one, its descriptor has a public
            /// setter.
            /// </summary>
            public double Right_Offset_Up
            {
                get => (double)GetValue(Right_Offset_UpProperty);
                set => SetValue(Right_Offset_UpProperty, value);
            }

            /// <summary>
            /// 右左偏参数
            /// </summary>
            public RevitParamProperty Right_Offset_LeftProperty { get; set; }
            /// <summary>
            /// Leftward offset applied at the right end, wrapping Right_Offset_LeftProperty.
            /// </summary>
            public double Right_Offset_Left
            {
                get => (double)GetValue(Right_Offset_LeftProperty);
                set => SetValue(Right_Offset_LeftProperty, value);
            }

            /// <summary>
            /// 右弯勾直段参数
            /// </summary>
            public RevitParamProperty Right_Length_HookLinerProperty { get; set; }
            /// <summary>
            /// Straight segment length of the right hook, passed through unchanged.
            /// </summary>
            public double Right_Length_HookLiner
            {
                get => (double)GetValue(Right_Length_HookLinerProperty);
                set => SetValue(Right_Length_HookLinerProperty, value);
            }
            /// <summary>
            /// 右角度参数
            /// </summary>
            public RevitParamProperty Right_Angle_HookProperty { get; set; }
            /// <summary>
            /// Hook angle at the right end, passed through unchanged.
            /// </summary>
            public double Right_Angle_Hook
            {
                get => (double)GetValue(Right_Angle_HookProperty);
                set => SetValue(Right_Angle_HookProperty, value);
            }

            /// <summary>
            /// 右长参数
            /// </summary>
            public RevitParamProperty Right_LengthProperty { get; set; }
            /// <summary>
            /// Right length, stored as written except when Right_Type is 4 or more.
            /// </summary>
            public double Right_Length
            {
                get => (double)GetValue(Right_LengthProperty);
                // Mirrors Left_Length: with Right_Type 5 and Diameter 10, writing 300 stores 300 -
                // 30 = 270. Right_Type and Diameter are both read when the value is written, so
                // both should already hold their final values.
                set => SetValue(Right_LengthProperty, Right_Type >= 4 ? value - 3 * Diameter : value);
            }
            /// <summary>
            /// 直径参数
            /// </summary>
            public RevitParamProperty DiameterProperty { get; set; }
            /// <summary>
            /// Bar diameter. Both length setters multiply it by 3, so it feeds into the stored
            /// Left_Length and Right_Length whenever their anchorage type is 4 or more.
            /// </summary>
            public double Diameter
            {
                get => (double)GetValue(DiameterProperty);
                set => SetValue(DiameterProperty, value);
            }

            /// <summary>
            /// Builds one waist bar for a row. It stores the host symbol, through its IBeam_Host
            /// view, and the owning row, then calls Init.
            /// </summary>
            public RebarLumbarEnt(Element element, BeamFamilySymbolEnt familySymbolEnt, BeamFamilySymbolEnt.RebarLumbarRowEnt rebarBottomRowEnt) : base(element)
            {
                // The BeamFamilySymbolEnt is kept in the IBeam_Host-typed property, so later code
                // through this property sees only the interface members.
                this.FamilySymbolEnt = familySymbolEnt;
                this.RebarLumbarRowEnt = rebarBottomRowEnt;
                // Init runs last, after both references are assigned. Calling it earlier would run
                // it while FamilySymbolEnt and RebarLumbarRowEnt are still null.
                Init();
            }
        }
    }
}
