/*
 * Declares the parameter set of a column family type as static RevitParamProperty fields. The set
 * covers flag-like ints and strings, section and cover sizes, and rebar grades and materials. It
 * also covers sleeve and rebar dimensions for the corner bars and for the bars on the b side and
 * the h side, hoop and tie spacing, key slots, vents and hoisting parts. Each field is initialised
 * once, in declaration order, when the class is first initialised, and because the fields are
 * static every instance shares the same handles. A nested HoseEnt class instead keeps its handles
 * per instance, so each hose object carries its own set and reads and writes values through its
 * element-parameter base class.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using Newtonsoft.Json;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 柱族实体类型
    /// </summary>
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>,
        IBeePCHost_Column
    {
        #region 参数
        #region int


        /// <summary>
        /// 是否全加密
        /// </summary>
        public static RevitParamProperty IsAllEncryptionProperty = RevitParamProperty.Register_ExpandParam_Int("IsAllEncryption", null, -1);

        /// <summary>
        /// 是否是顶层柱
        /// </summary>
        public static RevitParamProperty IsTopColumnProperty = RevitParamProperty.Register_ExpandParam_Int("IsTopColumn", null, -1);

        /// <summary>
        /// 套筒形式
        /// </summary>
        public static RevitParamProperty Sleeve_TypeProperty = RevitParamProperty.Register_ExpandParam_String("Sleeve_Type", null, "-1");
        /// <summary>
        /// 抗震等级
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register_ExpandParam_String("AseismaticLevel", null, "-1");

        #endregion

        #region double


        /// <summary>
        /// 柱宽B
        /// </summary>
        public static RevitParamProperty BProperty = RevitParamProperty.Register_Double("B", "柱宽B", 1, 100000);

        /// <summary>
        /// 柱高H
        /// </summary>
        public static RevitParamProperty HProperty = RevitParamProperty.Register_Double("H", "柱高H", 1, 100000);

        /// <summary>
        /// 生成的柱身高度
        /// </summary>
        public static RevitParamProperty ColumnHeightProperty = RevitParamProperty.Register_Double("ColumnHeight", "柱高", 1, 100000);

        /// <summary>
        /// 生成的梁高
        /// </summary>
        public static RevitParamProperty BeamHeightProperty = RevitParamProperty.Register_Double("BeamHeight", "梁高", 1, 100000);

        /// <summary>
        /// 保护层厚度
        /// </summary>
        public static RevitParamProperty Thinkness_MaskantProperty = RevitParamProperty.Register_Double("Thinkness_Maskant", "保护层厚度", 1, 100000);

        /// <summary>
        /// 座浆厚度
        /// </summary>
        public static RevitParamProperty Thinkness_PedestalProperty = RevitParamProperty.Register_Double("Thinkness_Pedestal", "座浆厚度", 1, 100000);


        #region 通用钢筋
        /// <summary>
        /// 角筋钢筋等级
        /// </summary>
        public static RevitParamProperty Level_CornerProperty = RevitParamProperty.Register("Level_Corner", typeof(string), "角筋钢筋等级");
        /// <summary>
        /// b边一侧纵筋钢筋等级
        /// </summary>
        public static RevitParamProperty Level_BProperty = RevitParamProperty.Register("Level_B", typeof(string), "b边一侧纵筋钢筋等级");
        /// <summary>
        /// h边一侧纵筋钢筋等级
        /// </summary>
        public static RevitParamProperty Level_HProperty = RevitParamProperty.Register("Level_H", typeof(string), "h边一侧纵筋钢筋等级");
        /// <summary>
        /// 拉筋钢筋等级
        /// </summary>
        public static RevitParamProperty Level_LacingProperty = RevitParamProperty.Register("Level_Lacing", typeof(string), "拉筋钢筋等级");
        /// <summary>
        /// 箍筋钢筋等级
        /// </summary>
        public static RevitParamProperty Level_HoopingProperty = RevitParamProperty.Register("Level_Hooping", typeof(string), "箍筋钢筋等级");

        #endregion
        #region 材质
        /// <summary>
        /// 柱身材质
        /// </summary>
        public static RevitParamProperty Material_ColumnProperty = RevitParamProperty.Register("Material_Column", typeof(ElementId), "柱身材质");
        /// <summary>
        /// 角筋材质
        /// </summary>
        public static RevitParamProperty Material_CornerProperty = RevitParamProperty.Register("Material_Corner", typeof(ElementId), "角筋材质");
        /// <summary>
        /// b边一侧钢筋材质
        /// </summary>
        public static RevitParamProperty Material_BProperty = RevitParamProperty.Register("Material_B", typeof(ElementId), "b边一侧钢筋材质");
        /// <summary>
        /// h边一侧钢筋材质
        /// </summary>
        public static RevitParamProperty Material_HProperty = RevitParamProperty.Register("Material_H", typeof(ElementId), "h边一侧钢筋材质");
        /// <summary>
        /// 箍筋材质
        /// </summary>
        public static RevitParamProperty Material_HoopingProperty = RevitParamProperty.Register("Material_Hooping", typeof(ElementId), "箍筋材质");
        /// <summary>
        /// 拉筋材质
        /// </summary>
        public static RevitParamProperty Material_LacingProperty = RevitParamProperty.Register("Material_Lacing", typeof(ElementId), "拉筋材质");
        #endregion

        /// <summary>
        /// 箍筋直径
        /// </summary>
        public static RevitParamProperty Hooping_DiameterProperty = RevitParamProperty.Register_Double("Hooping_Diameter", "箍筋直径", 1, 100000);

        #region 角筋套筒
        /// <summary>
        /// 角筋套筒外径d
        /// </summary>
        public static RevitParamProperty Corner_Sleeve_OutSideDiameterProperty = RevitParamProperty.Register_Double("Corner_Sleeve_OutSideDiameter", "角筋套筒外径d", 1, 100000);

        /// <summary>
        /// 角筋套筒高度L
        /// </summary>
        public static RevitParamProperty Corner_Sleeve_HeightProperty = RevitParamProperty.Register_Double("Corner_Sleeve_Height", "角筋套筒高度L", 1, 100000);

        /// <summary>
        /// 角筋钢筋长度
        /// </summary>
        public static RevitParamProperty Corner_Rebar_HeightProperty = RevitParamProperty.Register_Double("Corner_Rebar_Height", "角筋钢筋长度", 1, 100000);

        /// <summary>
        /// 角筋套筒内螺纹孔深度L2
        /// </summary>
        public static RevitParamProperty Corner_Depth_L2Property = RevitParamProperty.Register_Double("Corner_Depth_L2", "角筋套筒内螺纹孔深度L2", 1, 100000);

        /// <summary>
        /// 角筋套筒螺纹端连接钢筋直径d1
        /// </summary>
        public static RevitParamProperty Corner_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("Corner_Rebar_Diameter_Up", "角筋套筒螺纹端连接钢筋直径d1", 1, 100000);

        /// <summary>
        /// 角筋套筒灌浆端连接钢筋直径d2
        /// </summary>
        public static RevitParamProperty Corner_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("Corner_Rebar_Diameter_Down", "角筋套筒灌浆端连接钢筋直径d2", 1, 100000);

        /// <summary>
        /// 角筋套筒出浆口长度
        /// </summary>
        public static RevitParamProperty Corner_Sleeve_OutLengthProperty = RevitParamProperty.Register_Double("Corner_Sleeve_OutLength", "角筋套筒出浆口长度", 1, 100000);


        /// <summary>
        /// 角筋套筒灌浆孔位置a
        /// </summary>
        public static RevitParamProperty Corner_Sleeve_InputPosition_BottomProperty = RevitParamProperty.Register_Double("Corner_Sleeve_InputPosition_Bottom", "角筋套筒灌浆孔位置a", 1, 100000);

        /// <summary>
        /// 角筋套筒灌浆孔位置b
        /// </summary>
        public static RevitParamProperty Corner_Sleeve_InputPosition_TopProperty = RevitParamProperty.Register_Double("Corner_Sleeve_InputPosition_Top", "角筋套筒灌浆孔位置b", 1, 100000);


        /// <summary>
        /// Unlike the L2 depth and grout-hole fields above it, which go through Register_Double
        /// with a label and the numbers 1 and 100000, this field goes through
        /// Register_ExpandParam_Double with no label. It passes -100000d and 100000d and then -1d,
        /// so the lower number is not the 1 used by its neighbours. It is the only corner-sleeve
        /// dimension here without a summary, and the b and h groups below each end with a field
        /// registered the same way.
        /// </summary>
        public static RevitParamProperty Corner_Depth_L1_CalcProperty = RevitParamProperty.Register_ExpandParam_Double("Corner_Depth_L1_Calc", -100000d, 100000d, -1d);

        /// <summary>
        /// 弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Corner_Hooping_HookLengthProperty = RevitParamProperty.Register_Double("Corner_Hooping_HookLength", "弯勾平直段长度", 1, 100000);

        /// <summary>
        /// 套筒处箍筋数
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_CountProperty = RevitParamProperty.Register_Int("Corner_Hooping_Sleeve_Count", "套筒处箍筋数");


        /// <summary>
        /// 底部钢筋可见性
        /// </summary>
        public static RevitParamProperty Corner_Hooping_IsBottomVisibleProperty = RevitParamProperty.Register_Int("Corner_Hooping_IsBottomVisible", "底部钢筋可见性");

        /// <summary>
        /// 底部箍筋位置
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_Distance_SingleToBottomProperty = RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_SingleToBottom", "底部箍筋位置", 1, 100000);

        /// <summary>
        /// 箍筋距套筒底
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_Distance_1ToBottomProperty = RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_1ToBottom", "箍筋距套筒底", 1, 100000);

        /// <summary>
        /// 套筒箍筋距离1
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_Distance_2To1Property = RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_2To1", "套筒箍筋距离1", 1, 100000);

        /// <summary>
        /// 套筒箍筋距离2
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_Distance_3To2Property = RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_3To2", "套筒箍筋距离2", 1, 100000);

        /// <summary>
        /// 套筒箍筋距离3
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_Distance_4To3Property = RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_4To3", "套筒箍筋距离3", 1, 100000);

        /// <summary>
        /// 套筒箍筋距离4
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_Distance_5To4Property = RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_5To4", "套筒箍筋距离4", 1, 100000);

        /// <summary>
        /// 箍筋距套筒顶
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Sleeve_Distance_ToTopProperty = RevitParamProperty.Register_Double("Corner_Hooping_Sleeve_Distance_ToTop", "箍筋距套筒顶", 1, 100000);

        /// <summary>
        /// 箍筋距顶
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Rebar_Distance_ToTopProperty = RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_ToTop", "箍筋距顶", 1, 100000);


        /// <summary>
        /// 箍筋距离套筒顶端
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Rebar_Distance_ToBottomProperty = RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_ToBottom", "箍筋距离套筒顶端", 1, 100000);

        /// <summary>
        /// 加密区间距上
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Rebar_Distance_EncryptionUpProperty = RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_EncryptionUp", "加密区间距上", 1, 100000);

        /// <summary>
        /// 加密区间距下
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Rebar_Distance_EncryptionDownProperty = RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_EncryptionDown", "加密区间距下", 1, 100000);

        /// <summary>
        /// 非加密区间距
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Rebar_Distance_EncryptionUnProperty = RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Distance_EncryptionUn", "非加密区间距", 1, 100000);

        /// <summary>
        /// 加密区高度上
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Rebar_Height_EncryptionUpProperty = RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Height_EncryptionUp", "加密区高度上", 1, 100000);

        /// <summary>
        /// 加密区高度下
        /// </summary>
        public static RevitParamProperty Corner_Hooping_Rebar_Height_EncryptionDownProperty = RevitParamProperty.Register_Double("Corner_Hooping_Rebar_Height_EncryptionDown", "加密区高度下", 1, 100000);
        #endregion

        #region 纵筋水平筋
        /// <summary>
        /// b边一侧中部筋位置
        /// </summary>
        public static RevitParamProperty B_DistanceToEdgeProperty = RevitParamProperty.Register_Double("B_DistanceToEdge", "b边一侧中部筋位置", 1, 100000);

        /// <summary>
        /// b边一侧中部筋数
        /// </summary>
        public static RevitParamProperty B_Rebar_CountProperty = RevitParamProperty.Register_Int("B_Rebar_Count", "b边一侧中部筋数");

        /// <summary>
        /// b边一侧套筒外径d
        /// </summary>
        public static RevitParamProperty B_Sleeve_OutSideDiameterProperty = RevitParamProperty.Register_Double("B_Sleeve_OutSideDiameter", "b边一侧套筒外径d", 1, 100000);

        /// <summary>
        /// b边一侧套筒高度L
        /// </summary>
        public static RevitParamProperty B_Sleeve_HeightProperty = RevitParamProperty.Register_Double("B_Sleeve_Height", "b边一侧套筒高度L", 1, 100000);

        /// <summary>
        /// b边一侧钢筋长度
        /// </summary>
        public static RevitParamProperty B_Rebar_HeightProperty = RevitParamProperty.Register_Double("B_Rebar_Height", "b边一侧钢筋长度", 1, 100000);

        /// <summary>
        /// b边一侧套筒内螺纹孔深度L2
        /// </summary>
        public static RevitParamProperty B_Depth_L2Property = RevitParamProperty.Register_Double("B_Depth_L2", "b边一侧套筒内螺纹孔深度L2", 1, 100000);

        /// <summary>
        /// b边一侧套筒螺纹端连接钢筋直径d1
        /// </summary>
        public static RevitParamProperty B_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("B_Rebar_Diameter_Up", "b边一侧套筒螺纹端连接钢筋直径d1", 1, 100000);

        /// <summary>
        /// b边一侧套筒灌浆端连接钢筋直径d2
        /// </summary>
        public static RevitParamProperty B_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("B_Rebar_Diameter_Down", "b边一侧套筒灌浆端连接钢筋直径d2", 1, 100000);

        /// <summary>
        /// b边一侧套筒出浆口长度
        /// </summary>
        public static RevitParamProperty B_Sleeve_OutLengthProperty = RevitParamProperty.Register_Double("B_Sleeve_OutLength", "b边一侧套筒出浆口长度", 1, 100000);


        /// <summary>
        /// b边一侧套筒灌浆孔位置a
        /// </summary>
        public static RevitParamProperty B_Sleeve_InputPosition_BottomProperty = RevitParamProperty.Register_Double("B_Sleeve_InputPosition_Bottom", "b边一侧套筒灌浆孔位置a", 1, 100000);

        /// <summary>
        /// b边一侧套筒灌浆孔位置b
        /// </summary>
        public static RevitParamProperty B_Sleeve_InputPosition_TopProperty = RevitParamProperty.Register_Double("B_Sleeve_InputPosition_Top", "b边一侧套筒灌浆孔位置b", 1, 100000);


        /// <summary>
        /// This is the b-side counterpart of Corner_Depth_L1_CalcProperty and is registered
        /// identically through the ExpandParam variant with -100000d, 100000d and -1d. Any change
        /// to how the Calc fields are registered should be made to all three, corner, b and h, so
        /// the three groups stay consistent. The B1 to B11 fields that follow pass 0 rather than 1
        /// as their first number, unlike the sleeve fields above.
        /// </summary>
        public static RevitParamProperty B_Depth_L1_CalcProperty = RevitParamProperty.Register_ExpandParam_Double("B_Depth_L1_Calc", -100000d, 100000d, -1d);



        /// <summary>
        /// b1
        /// </summary>
        public static RevitParamProperty B1Property = RevitParamProperty.Register_Double("B1", "b1", 0, 100000);
        /// <summary>
        /// b2
        /// </summary>
        public static RevitParamProperty B2Property = RevitParamProperty.Register_Double("B2", "b2", 0, 100000);
        /// <summary>
        /// b3
        /// </summary>
        public static RevitParamProperty B3Property = RevitParamProperty.Register_Double("B3", "b3", 0, 100000);
        /// <summary>
        /// b4
        /// </summary>
        public static RevitParamProperty B4Property = RevitParamProperty.Register_Double("B4", "b4", 0, 100000);
        /// <summary>
        /// b5
        /// </summary>
        public static RevitParamProperty B5Property = RevitParamProperty.Register_Double("B5", "b5", 0, 100000);
        /// <summary>
        /// b6
        /// </summary>
        public static RevitParamProperty B6Property = RevitParamProperty.Register_Double("B6", "b6", 0, 100000);
        /// <summary>
        /// b7
        /// </summary>
        public static RevitParamProperty B7Property = RevitParamProperty.Register_Double("B7", "b7", 0, 100000);
        /// <summary>
        /// b8
        /// </summary>
        public static RevitParamProperty B8Property = RevitParamProperty.Register_Double("B8", "b8", 0, 100000);
        /// <summary>
        /// b9
        /// </summary>
        public static RevitParamProperty B9Property = RevitParamProperty.Register_Double("B9", "b9", 0, 100000);
        /// <summary>
        /// b10
        /// </summary>
        public static RevitParamProperty B10Property = RevitParamProperty.Register_Double("B10", "b10", 0, 100000);
        /// <summary>
        /// b11
        /// </summary>
        public static RevitParamProperty B11Property = RevitParamProperty.Register_Double("B11", "b11", 0, 100000);


        /// <summary>
        /// b边一侧中部箍筋数
        /// </summary>
        public static RevitParamProperty B_Hooping_CountProperty = RevitParamProperty.Register_Int("B_Hooping_Count", "b边一侧中部箍筋数");

        /// <summary>
        /// b侧第一根箍筋位置
        /// </summary>
        public static RevitParamProperty B_Hooping_Distance_1ToLeft_SleeveProperty = RevitParamProperty.Register_Double("B_Hooping_Distance_1ToLeft_Sleeve", "b侧第一根箍筋位置", 1, 100000);

        /// <summary>
        /// b侧第二根箍筋与第一根箍筋的距离
        /// </summary>
        public static RevitParamProperty B_Hooping_Distance_2To1Property = RevitParamProperty.Register_Double("B_Hooping_Distance_2To1", "b侧第二根箍筋与第一根箍筋的距离", 1, 100000);

        /// <summary>
        /// b侧第三根箍筋与第二根箍筋的距离
        /// </summary>
        public static RevitParamProperty B_Hooping_Distance_3To2Property = RevitParamProperty.Register_Double("B_Hooping_Distance_3To2", "b侧第三根箍筋与第二根箍筋的距离", 1, 100000);

        /// <summary>
        /// b边一侧箍筋宽度1
        /// </summary>
        public static RevitParamProperty B_Hooping_Sleeve_Width_1Property = RevitParamProperty.Register_Double("B_Hooping_Sleeve_Width_1", "b边一侧箍筋宽度1", 1, 100000);

        /// <summary>
        /// b边一侧箍筋宽度2
        /// </summary>
        public static RevitParamProperty B_Hooping_Sleeve_Width_2Property = RevitParamProperty.Register_Double("B_Hooping_Sleeve_Width_2", "b边一侧箍筋宽度2", 1, 100000);

        /// <summary>
        /// b边一侧箍筋宽度3
        /// </summary>
        public static RevitParamProperty B_Hooping_Sleeve_Width_3Property = RevitParamProperty.Register_Double("B_Hooping_Sleeve_Width_3", "b边一侧箍筋宽度3", 1, 100000);

        /// <summary>
        /// b边一侧拉筋可见性
        /// </summary>
        public static RevitParamProperty B_Lacing_IsVisibleProperty = RevitParamProperty.Register_Int("B_Lacing_IsVisible", "b边一侧拉筋可见性");

        /// <summary>
        /// b边一侧拉筋位置
        /// </summary>
        public static RevitParamProperty B_Lacing_Distance_ToLeft_SleeveProperty = RevitParamProperty.Register_Double("B_Lacing_Distance_ToLeft_Sleeve", "b边一侧拉筋位置", 1, 100000);


        /// <summary>
        /// h边一侧中部筋位置
        /// </summary>
        public static RevitParamProperty H_DistanceToEdgeProperty = RevitParamProperty.Register_Double("H_DistanceToEdge", "h边一侧中部筋位置", 1, 100000);

        /// <summary>
        /// h边一侧中部筋数
        /// </summary>
        public static RevitParamProperty H_Rebar_CountProperty = RevitParamProperty.Register_Int("H_Rebar_Count", "h边一侧中部筋数");

        /// <summary>
        /// h边一侧套筒外径d
        /// </summary>
        public static RevitParamProperty H_Sleeve_OutSideDiameterProperty = RevitParamProperty.Register_Double("H_Sleeve_OutSideDiameter", "h边一侧套筒外径d", 1, 100000);

        /// <summary>
        /// h边一侧套筒高度L
        /// </summary>
        public static RevitParamProperty H_Sleeve_HeightProperty = RevitParamProperty.Register_Double("H_Sleeve_Height", "h边一侧套筒高度L", 1, 100000);

        /// <summary>
        /// h边一侧钢筋长度
        /// </summary>
        public static RevitParamProperty H_Rebar_HeightProperty = RevitParamProperty.Register_Double("H_Rebar_Height", "h边一侧钢筋长度", 1, 100000);

        /// <summary>
        /// h边一侧套筒内螺纹孔深度L2
        /// </summary>
        public static RevitParamProperty H_Depth_L2Property = RevitParamProperty.Register_Double("H_Depth_L2", "h边一侧套筒内螺纹孔深度L2", 1, 100000);

        /// <summary>
        /// h边一侧套筒螺纹端连接钢筋直径d1
        /// </summary>
        public static RevitParamProperty H_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("H_Rebar_Diameter_Up", "h边一侧套筒螺纹端连接钢筋直径d1", 1, 100000);

        /// <summary>
        /// h边一侧套筒灌浆端连接钢筋直径d2
        /// </summary>
        public static RevitParamProperty H_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("H_Rebar_Diameter_Down", "h边一侧套筒灌浆端连接钢筋直径d2", 1, 100000);

        /// <summary>
        /// h边一侧套筒出浆口长度
        /// </summary>
        public static RevitParamProperty H_Sleeve_OutLengthProperty = RevitParamProperty.Register_Double("H_Sleeve_OutLength", "h边一侧套筒出浆口长度", 1, 100000);


        /// <summary>
        /// h边一侧套筒灌浆孔位置a
        /// </summary>
        public static RevitParamProperty H_Sleeve_InputPosition_BottomProperty = RevitParamProperty.Register_Double("H_Sleeve_InputPosition_Bottom", "h边一侧套筒灌浆孔位置a", 1, 100000);

        /// <summary>
        /// h边一侧套筒灌浆孔位置b
        /// </summary>
        public static RevitParamProperty H_Sleeve_InputPosition_TopProperty = RevitParamProperty.Register_Double("H_Sleeve_InputPosition_Top", "h边一侧套筒灌浆孔位置b", 1, 100000);


        /// <summary>
        /// This is the h-side counterpart of the corner and b-side Calc fields, registered the same
        /// way with no label, -100000d, 100000d and -1d. The H1 to H11 fields that follow mirror B1
        /// to B11 and also pass 0 as their first number.
        /// </summary>
        public static RevitParamProperty H_Depth_L1_CalcProperty = RevitParamProperty.Register_ExpandParam_Double("H_Depth_L1_Calc", -100000d, 100000d, -1d);



        /// <summary>
        /// h1
        /// </summary>
        public static RevitParamProperty H1Property = RevitParamProperty.Register_Double("H1", "h1", 0, 100000);
        /// <summary>
        /// h2
        /// </summary>
        public static RevitParamProperty H2Property = RevitParamProperty.Register_Double("H2", "h2", 0, 100000);
        /// <summary>
        /// h3
        /// </summary>
        public static RevitParamProperty H3Property = RevitParamProperty.Register_Double("H3", "h3", 0, 100000);
        /// <summary>
        /// h4
        /// </summary>
        public static RevitParamProperty H4Property = RevitParamProperty.Register_Double("H4", "h4", 0, 100000);
        /// <summary>
        /// h5
        /// </summary>
        public static RevitParamProperty H5Property = RevitParamProperty.Register_Double("H5", "h5", 0, 100000);
        /// <summary>
        /// h6
        /// </summary>
        public static RevitParamProperty H6Property = RevitParamProperty.Register_Double("H6", "h6", 0, 100000);
        /// <summary>
        /// h7
        /// </summary>
        public static RevitParamProperty H7Property = RevitParamProperty.Register_Double("H7", "h7", 0, 100000);
        /// <summary>
        /// h8
        /// </summary>
        public static RevitParamProperty H8Property = RevitParamProperty.Register_Double("H8", "h8", 0, 100000);
        /// <summary>
        /// h9
        /// </summary>
        public static RevitParamProperty H9Property = RevitParamProperty.Register_Double("H9", "h9", 0, 100000);
        /// <summary>
        /// h10
        /// </summary>
        public static RevitParamProperty H10Property = RevitParamProperty.Register_Double("H10", "h10", 0, 100000);
        /// <summary>
        /// h11
        /// </summary>
        public static RevitParamProperty H11Property = RevitParamProperty.Register_Double("H11", "h11", 0, 100000);

        /// <summary>
        /// h边一侧中部箍筋数
        /// </summary>
        public static RevitParamProperty H_Hooping_CountProperty = RevitParamProperty.Register_Int("H_Hooping_Count", "h边一侧中部箍筋数");

        /// <summary>
        /// h侧第一根箍筋位置
        /// </summary>
        public static RevitParamProperty H_Hooping_Distance_1ToLeft_SleeveProperty = RevitParamProperty.Register_Double("H_Hooping_Distance_1ToLeft_Sleeve", "h侧第一根箍筋位置", 1, 100000);

        /// <summary>
        /// h侧第二根箍筋与第一根箍筋的距离
        /// </summary>
        public static RevitParamProperty H_Hooping_Distance_2To1Property = RevitParamProperty.Register_Double("H_Hooping_Distance_2To1", "h侧第二根箍筋与第一根箍筋的距离", 1, 100000);

        /// <summary>
        /// h侧第三根箍筋与第二根箍筋的距离
        /// </summary>
        public static RevitParamProperty H_Hooping_Distance_3To2Property = RevitParamProperty.Register_Double("H_Hooping_Distance_3To2", "h侧第三根箍筋与第二根箍筋的距离", 1, 100000);

        /// <summary>
        /// h边一侧箍筋高度1
        /// </summary>
        public static RevitParamProperty H_Hooping_Sleeve_Width_1Property = RevitParamProperty.Register_Double("H_Hooping_Sleeve_Width_1", "h边一侧箍筋高度1", 1, 100000);

        /// <summary>
        /// h边一侧箍筋高度2
        /// </summary>
        public static RevitParamProperty H_Hooping_Sleeve_Width_2Property = RevitParamProperty.Register_Double("H_Hooping_Sleeve_Width_2", "h边一侧箍筋高度2", 1, 100000);

        /// <summary>
        /// h边一侧箍筋高度3
        /// </summary>
        public static RevitParamProperty H_Hooping_Sleeve_Width_3Property = RevitParamProperty.Register_Double("H_Hooping_Sleeve_Width_3", "h边一侧箍筋高度3", 1, 100000);

        /// <summary>
        /// h边一侧拉筋可见性
        /// </summary>
        public static RevitParamProperty H_Lacing_IsVisibleProperty = RevitParamProperty.Register_Int("H_Lacing_IsVisible", "h边一侧拉筋可见性");

        /// <summary>
        /// h边一侧拉筋位置
        /// </summary>
        public static RevitParamProperty H_Lacing_Distance_ToLeft_SleeveProperty = RevitParamProperty.Register_Double("H_Lacing_Distance_ToLeft_Sleeve", "h边一侧拉筋位置", 1, 100000);
        #endregion

        #region 键槽
        /// <summary>
        /// 键槽厚度
        /// </summary>
        public static RevitParamProperty KeyPlot_DepthProperty = RevitParamProperty.Register_Double("KeyPlot_Depth", "键槽厚度", 1, 100000);

        /// <summary>
        /// 键槽宽差
        /// </summary>
        public static RevitParamProperty KeyPlot_DistanceProperty = RevitParamProperty.Register_Double("KeyPlot_Distance", "键槽宽差", 1, 100000);

        /// <summary>
        /// 键槽宽度
        /// </summary>
        public static RevitParamProperty KeyPlot_WidthProperty = RevitParamProperty.Register_Double("KeyPlot_Width", "键槽宽度", 1, 100000);

        /// <summary>
        /// 键槽高度
        /// </summary>
        public static RevitParamProperty KeyPlot_HeightProperty = RevitParamProperty.Register_Double("KeyPlot_Height", "键槽高度", 1, 100000);

        /// <summary>
        /// 是否需要上键槽
        /// </summary>
        public static RevitParamProperty KeyPlot_IsNeed_TopProperty = RevitParamProperty.Register_Int("KeyPlot_IsNeed_Top", "是否需要上键槽");

        /// <summary>
        /// 上键槽厚度
        /// </summary>
        public static RevitParamProperty KeyPlot_Depth_TopProperty = RevitParamProperty.Register_Double("KeyPlot_Depth_Top", "上键槽厚度", 1, 100000);

        /// <summary>
        /// 上键槽宽差
        /// </summary>
        public static RevitParamProperty KeyPlot_Distance_TopProperty = RevitParamProperty.Register_Double("KeyPlot_Distance_Top", "上键槽宽差", 1, 100000);

        /// <summary>
        /// 上键槽宽度
        /// </summary>
        public static RevitParamProperty KeyPlot_Width_TopProperty = RevitParamProperty.Register_Double("KeyPlot_Width_Top", "上键槽宽度", 1, 100000);

        /// <summary>
        /// 上键槽高度
        /// </summary>
        public static RevitParamProperty KeyPlot_Height_TopProperty = RevitParamProperty.Register_Double("KeyPlot_Height_Top", "上键槽高度", 1, 100000);

        #endregion

        #region 排气孔

        /// <summary>
        /// 排气孔方向
        /// </summary>
        public static RevitParamProperty Vent_DirectionProperty = RevitParamProperty.Register_Int("Vent_Direction", "排气孔方向");


        /// <summary>
        /// 排气孔高度
        /// </summary>
        public static RevitParamProperty Vent_HeightProperty = RevitParamProperty.Register_Double("Vent_Height", "排气孔高度", 1, 100000);

        /// <summary>
        /// 排气孔前后位置
        /// </summary>
        public static RevitParamProperty Vent_DistanceToLeftProperty = RevitParamProperty.Register_Double("Vent_DistanceToLeft", "排气孔前后位置", 1, 100000);


        /// <summary>
        /// 排气孔转弯半径
        /// </summary>
        public static RevitParamProperty Vent_TurnRadiusProperty = RevitParamProperty.Register_Double("Vent_TurnRadius", "排气孔转弯半径", 1, 100000);


        /// <summary>
        /// 排气孔外径
        /// </summary>
        public static RevitParamProperty Vent_OutSideDiameterProperty = RevitParamProperty.Register_Double("Vent_OutSideDiameter", "排气孔外径", 1, 100000);


        #endregion
        /// <summary>
        /// 是否有粗糙面
        /// </summary>
        public static RevitParamProperty Rough_IsVisibleProperty = RevitParamProperty.Register_Int("Rough_IsVisible", "是否有粗糙面");

        /// <summary>
        /// 是否需要螺栓锚头
        /// </summary>
        public static RevitParamProperty AnchorHead_IsVisibleProperty = RevitParamProperty.Register_Int("AnchorHead_IsVisible", "是否需要螺栓锚头");


        /// <summary>
        /// b边套筒选型
        /// </summary>
        public static RevitParamProperty B_Sleeve_TypeProperty = RevitParamProperty.Register("B_Sleeve_Type", typeof(string), "b边套筒选型");

        /// <summary>
        /// 上层b边套筒选型
        /// </summary>
        public static RevitParamProperty B_Sleeve_Type_UpProperty = RevitParamProperty.Register("B_Sleeve_Type_Up", typeof(string), "上层b边套筒选型");


        /// <summary>
        /// h边套筒选型
        /// </summary>
        public static RevitParamProperty H_Sleeve_TypeProperty = RevitParamProperty.Register("H_Sleeve_Type", typeof(string), "h边套筒选型");

        /// <summary>
        /// 上层h边套筒选型
        /// </summary>
        public static RevitParamProperty H_Sleeve_Type_UpProperty = RevitParamProperty.Register("H_Sleeve_Type_Up", typeof(string), "上层h边套筒选型");


        /// <summary>
        /// 角筋套筒选型
        /// </summary>
        public static RevitParamProperty Corner_Sleeve_TypeProperty = RevitParamProperty.Register("Corner_Sleeve_Type", typeof(string), "角筋套筒选型");


        /// <summary>
        /// 上层角筋套筒选型
        /// </summary>
        public static RevitParamProperty Corner_Sleeve_Type_UpProperty = RevitParamProperty.Register("Corner_Sleeve_Type_Up", typeof(string), "上层角筋套筒选型");

        #endregion

        #region 吊点
        /// <summary>
        /// Qr
        /// </summary>
        public static RevitParamProperty Hoist_QrProperty = RevitParamProperty.Register_Double("Hoist_Qr", "Qr", -100000d, 100000d);

        /// <summary>
        /// 吊点类型
        /// </summary>
        public static RevitParamProperty Hoist_TypeProperty = RevitParamProperty.Register_Int("Hoist_Type", "吊点类型");


        #region 角度模式

        /// <summary>
        /// 吊环距左1
        /// </summary>
        public static RevitParamProperty Hoist_Distance_ToLeft1Property = RevitParamProperty.Register_Double("Hoist_Distance_ToLeft1", "吊环距左1", 1, 100000);

        /// <summary>
        /// 吊环距下1
        /// </summary>
        public static RevitParamProperty Hoist_Distance_ToBottom1Property = RevitParamProperty.Register_Double("Hoist_Distance_ToBottom1", "吊环距下1", 1, 100000);

        /// <summary>
        /// 吊件角度1
        /// </summary>
        public static RevitParamProperty Hoist_Angle1Property = RevitParamProperty.Register_Double("Hoist_Angle1", "吊件角度1", 0, 100000);


        /// <summary>
        /// 吊环距左2
        /// </summary>
        public static RevitParamProperty Hoist_Distance_ToLeft2Property = RevitParamProperty.Register_Double("Hoist_Distance_ToLeft2", "吊环距左2", 1, 100000);

        /// <summary>
        /// 吊环距下2
        /// </summary>
        public static RevitParamProperty Hoist_Distance_ToBottom2Property = RevitParamProperty.Register_Double("Hoist_Distance_ToBottom2", "吊环距下2", 1, 100000);

        /// <summary>
        /// 吊件角度2
        /// </summary>
        public static RevitParamProperty Hoist_Angle2Property = RevitParamProperty.Register_Double("Hoist_Angle2", "吊件角度2", 0, 100000);

        #endregion

        #region 布置方式

        /// <summary>
        /// 吊点布置方式
        /// </summary>
        public static RevitParamProperty Hoist_LayoutTypeProperty = RevitParamProperty.Register_ExpandParam_Int("Hoist_LayoutType", null, -1);


        #endregion
        #region 吊环


        /// <summary>
        /// 吊环类型
        /// </summary>
        public static RevitParamProperty Ring_SelectedTypeProperty = RevitParamProperty.Register_ExpandParam_Int("Ring_SelectedType", null, -1);
     

        /// <summary>
        /// 材质等级
        /// </summary>
        public static RevitParamProperty Ring_SelectedLevelProperty = RevitParamProperty.Register_ExpandParam_String("Ring_SelectedLevel", null, "-1");
      
        /// <summary>
        /// 吊环调整系数
        /// </summary>
        public static RevitParamProperty Ring_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Ring_AdjustRatio", -100000d, 100000d, -1d);
      

        /// <summary>
        /// 吊环直径
        /// </summary>
        public static RevitParamProperty Ring_DiameterProperty = RevitParamProperty.Register_Double("Ring_Diameter", "吊环直径", 1, 100000);

        /// <summary>
        /// 吊环水平段长度
        /// </summary>
        public static RevitParamProperty Ring_Length_HProperty = RevitParamProperty.Register_Double("Ring_Length_H", "吊环水平段长度", 1, 100000);

        /// <summary>
        /// 吊环上部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_TopProperty = RevitParamProperty.Register_Double("Ring_Height_Top", "吊环上部高度", 1, 100000);

        /// <summary>
        /// 吊环下部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_BottomProperty = RevitParamProperty.Register_Double("Ring_Height_Bottom", "吊环下部高度", 1, 100000);

        /// <summary>
        /// 吊环下部转弯直径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameter_BottomProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter_Bottom", "吊环下部转弯直径", 1, 100000);

        /// <summary>
        /// 吊环下部弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Ring_HookLength_BottomProperty = RevitParamProperty.Register_Double("Ring_HookLength_Bottom", "吊环下部弯勾平直段长度", 1, 100000);

        /// <summary>
        /// 吊环弯折内径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameterProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter", "吊环弯折内径", 1, 100000);


        /// <summary>
        /// 吊环类型
        /// </summary>
        public static RevitParamProperty Ring_ElementIdProperty = RevitParamProperty.Register("Ring_ElementId", typeof(ElementId), "吊环类型");


        #endregion
        #region 螺母


        /// <summary>
        /// 螺母调整系数
        /// </summary>
        public static RevitParamProperty Nut_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Nut_AdjustRatio", -100000d, 100000d, -1d);

        /// <summary>
        /// 螺母类型
        /// </summary>
        public static RevitParamProperty Nut_ElementIdProperty = RevitParamProperty.Register("Nut_ElementId", typeof(ElementId), "螺母类型");

        #endregion
        #region 吊钉


        /// <summary>
        /// 吊钉调整系数
        /// </summary>
        public static RevitParamProperty Sling_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Sling_AdjustRatio", -100000d, 100000d, -1d);

       
        /// <summary>
        /// 吊钉类型
        /// </summary>
        public static RevitParamProperty Sling_ElementIdProperty = RevitParamProperty.Register("Sling_ElementId", typeof(ElementId), "吊钉类型");

        #endregion
        #endregion
        #endregion

        #region 附加实体枚举
        /// <summary>
        /// 软管实体
        /// </summary>
        public partial class HoseEnt : BaseElementParamEnt
        {
            /// <summary>
            /// This is a back-reference to the column type entity that owns this hose. Only HoseEnt
            /// code can assign it, and the constructor below assigns it once.
            /// </summary>
            public ColumnFamilySymbolEnt ColumnFamilySymbolEnt { get; private set; }

            /// <summary>
            /// 前缀
            /// </summary>
            public static string Prefix { get; set; }

            /// <summary>
            /// 后缀
            /// </summary>
            public static string Suffix { get; set; }

            /// <summary>
            /// 段1的长度
            /// </summary>
            public RevitParamProperty Length_FirstProperty { get; set; }
            /// <summary>
            /// This property reads and writes through whatever RevitParamProperty is currently held
            /// in Length_FirstProperty. That handle is an instance auto-property with no
            /// initialiser, so it is null until something assigns it. Using Length_First before the
            /// handle is set passes null to GetValue or SetValue.
            /// </summary>
            public double Length_First
            {
                // The value GetValue returns is cast to double here. The handle assigned to
                // Length_FirstProperty must therefore yield a value that this cast accepts.
                get { return (double)this.GetValue(Length_FirstProperty); }
                // This call goes through base, so it always reaches the BaseElementParamEnt
                // implementation of SetValue and bypasses any SetValue declared in HoseEnt itself.
                // Every setter in this class passes the same two true flags after the value.
                set { base.SetValue(Length_FirstProperty, value, true, true); }
            }


            /// <summary>
            /// 段2的长度
            /// </summary>
            public RevitParamProperty Length_SecondProperty { get; set; }
            /// <summary>
            /// This property works like Length_First but uses its own handle,
            /// Length_SecondProperty. Assigning one handle does not set the other, so each of the
            /// two segment lengths needs its own handle before use.
            /// </summary>
            public double Length_Second
            {
                // This getter uses the same double cast as Length_First, so Length_SecondProperty
                // must point at a parameter whose value the cast accepts.
                get { return (double)this.GetValue(Length_SecondProperty); }
                // This call writes through the base implementation with the same true, true flags
                // as the other setters. Changing those flags here alone would make this property
                // behave differently from its siblings.
                set { base.SetValue(Length_SecondProperty, value, true, true); }
            }

            /// <summary>
            /// 转折角度
            /// </summary>
            public RevitParamProperty AngleProperty { get; set; }
            /// <summary>
            /// The angle is stored and returned as a double with no unit conversion in this
            /// accessor. Whatever unit the parameter behind AngleProperty uses passes through
            /// unchanged in both directions.
            /// </summary>
            public double Angle
            {
                // This getter reads through AngleProperty and casts the result to double.
                get { return (double)this.GetValue(AngleProperty); }
                // The value written is the raw double the caller supplies. Nothing here clamps it
                // or converts it before it reaches the base SetValue.
                set { base.SetValue(AngleProperty, value, true, true); }
            }


            /// <summary>
            /// 第一转角的转弯半径
            /// </summary>
            public RevitParamProperty TurnRadiusProperty { get; set; }
            /// <summary>
            /// This property reads and writes through TurnRadiusProperty, a handle kept per
            /// instance. It is independent of the static Vent_TurnRadiusProperty registered on the
            /// outer class.
            /// </summary>
            public double TurnRadius
            {
                // This getter casts to double, like the other length-type accessors in HoseEnt.
                get { return (double)this.GetValue(TurnRadiusProperty); }
                // This setter writes through the base class with the shared true, true flags.
                set { base.SetValue(TurnRadiusProperty, value, true, true); }
            }

            /// <summary>
            /// 弯曲方向
            /// </summary>
            public RevitParamProperty DirectionProperty { get; set; }
            /// <summary>
            /// Direction is one of three int-valued accessors in HoseEnt, along with IsNeedTurn and
            /// TurnType. The handle given to DirectionProperty must yield a value that the int cast
            /// accepts.
            /// </summary>
            public int Direction
            {
                // The cast here is to int, not double. Pointing DirectionProperty at a handle
                // whose value the int cast rejects makes this getter fail.
                get { return (int)this.GetValue(DirectionProperty); }
                // The int value is handed to SetValue unchanged, with the same two true flags used
                // by every other setter.
                set { base.SetValue(DirectionProperty, value, true, true); }
            }

            /// <summary>
            /// 是否需要拐角
            /// </summary>
            public RevitParamProperty IsNeedTurnProperty { get; set; }
            /// <summary>
            /// IsNeedTurn is an int, not a bool. Callers compare or assign integer values, and
            /// nothing here restricts them to 0 and 1.
            /// </summary>
            public int IsNeedTurn
            {
                // This getter reads through IsNeedTurnProperty and casts to int. Nothing here
                // checks it against TurnType or the two turn positions, so those accessors can be
                // read or written whatever IsNeedTurn holds.
                get { return (int)this.GetValue(IsNeedTurnProperty); }
                // This setter writes through the base class with the shared flags and does not
                // touch TurnType, TurnPosition1 or TurnPosition2.
                set { base.SetValue(IsNeedTurnProperty, value, true, true); }
            }

            /// <summary>
            /// 拐角类型
            /// </summary>
            public RevitParamProperty TurnTypeProperty { get; set; }
            /// <summary>
            /// TurnType is another int-valued accessor. Its handle is assigned separately from
            /// IsNeedTurnProperty and has no link to it in this code.
            /// </summary>
            public int TurnType
            {
                // This getter casts the value read through TurnTypeProperty to int.
                get { return (int)this.GetValue(TurnTypeProperty); }
                // This setter stores the int through the base SetValue with the same true, true
                // flags.
                set { base.SetValue(TurnTypeProperty, value, true, true); }
            }

            /// <summary>
            /// 拐角位置1
            /// </summary>
            public RevitParamProperty TurnPosition1Property { get; set; }
            /// <summary>
            /// TurnPosition1 and TurnPosition2 use two separate handles. Nothing in these accessors
            /// orders the two positions or checks them against Length_First or Length_Second.
            /// </summary>
            public double TurnPosition1
            {
                // This getter reads through TurnPosition1Property and casts to double.
                get { return (double)this.GetValue(TurnPosition1Property); }
                // This setter writes the raw double through the base class. For example, assigning
                // 150 stores 150 without comparing it with TurnPosition2.
                set { base.SetValue(TurnPosition1Property, value, true, true); }
            }

            /// <summary>
            /// 拐角位置2
            /// </summary>
            public RevitParamProperty TurnPosition2Property { get; set; }
            /// <summary>
            /// TurnPosition2 is the second position, using its own handle TurnPosition2Property.
            /// </summary>
            public double TurnPosition2
            {
                // This getter casts to double, like TurnPosition1.
                get { return (double)this.GetValue(TurnPosition2Property); }
                // This setter writes through the base SetValue with the same flags as every other
                // HoseEnt setter.
                set { base.SetValue(TurnPosition2Property, value, true, true); }
            }


            /// <summary>
            /// 法线方向
            /// </summary>
            public XYZ Normal { get; private set; }

            /// <summary>
            /// 起点
            /// </summary>
            public XYZ StartVector { get; private set; }

            /// <summary>
            /// 该软管的位置类型
            /// </summary>
            public Column_HostDirectionTypeENUM HostDirectionType { get; private set; }



            /// <summary>
            /// 是否在右侧
            /// </summary>
            public bool IsRight { get; set; }

            /// <summary>
            /// 是否在下侧
            /// </summary>
            public bool IsBottom { get; set; }

            /// <summary>
            /// 是否在左侧
            /// </summary>
            public bool IsLeft { get; set; }

            /// <summary>
            /// 是否在上侧
            /// </summary>
            public bool IsTop { get; set; }

            /// <summary>
            /// The constructor passes the element to BaseElementParamEnt and records the owning
            /// column type. It assigns none of the nine per-instance handle properties, so all nine
            /// stay null until set from outside. It also does not set Normal, StartVector,
            /// HostDirectionType or the four side flags, which keep their default values until
            /// other code sets them.
            /// </summary>
            public HoseEnt(Element element, ColumnFamilySymbolEnt columnFamilySymbolEnt) : base(element)
            {
                // The owner is stored with no null check, so a null argument leaves
                // ColumnFamilySymbolEnt null for the life of this hose.
                this.ColumnFamilySymbolEnt = columnFamilySymbolEnt;
            }
        }
        #endregion
    }
}
