/*
 * Declares, as static fields of this partial wall class, the named parameters of the unholed wall
 * model, and a few methods that turn model values into helper objects. Each
 * RevitParamProperty.Register call ties a parameter name to a value type (double, int, string or
 * Revit ElementId) and a label. Register_Double also passes two numeric limits, such as 1 and
 * 100000 or -100000 and 100000, and the Register_ExpandParam_* variants take only a name plus, for
 * doubles, limits and a trailing value. The fields are grouped by rebar family (3a to 3Lc),
 * sleeve, material, hoisting, key slot and groove settings. At the end, GetRebarFlags_FromTop
 * builds 3a, 3b and 3c rebars with the static IDCreator value saved and restored around each
 * build, then places label flags beside chosen bars, and GetRebarFlags_All appends the front-view
 * flags to these.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    #region 系统模型
    /// <summary>
    /// 无洞墙模型(系统模型)
    /// </summary>
    public partial class WallFamilySymbolEnt_UnHole : WallFamilySymbolEnt, IBeePCHost_Wall_UnHole
    {
        #region 通用参数
        /// <summary>
        /// 层高H
        /// </summary>
        public static RevitParamProperty cgProperty = RevitParamProperty.Register("H", typeof(double), "层高H");

        /// <summary>
        /// 楼板厚ha
        /// </summary>
        public static RevitParamProperty wdis1Property = RevitParamProperty.Register("TopDis1", typeof(double), "楼板厚ha");

        /// <summary>
        /// 调节高度△
        /// </summary>
        public static RevitParamProperty wdis2Property = RevitParamProperty.Register("TopDis2", typeof(double), "调节高度△");

        /// <summary>
        /// 墙厚
        /// </summary>
        public static RevitParamProperty thicknessProperty = RevitParamProperty.Register("Thickness", typeof(double), "墙厚");

        /// <summary>
        /// 座浆厚度
        /// </summary>
        public static RevitParamProperty PedestalThicknessProperty = RevitParamProperty.Register_Double("PedestalThickness", "座浆厚度", -100000d, 100000d);

        /// <summary>
        /// 墙长L
        /// </summary>
        public static RevitParamProperty LengthProperty = RevitParamProperty.Register("L", typeof(double), "墙长L");


        /// <summary>
        /// 剩余值
        /// </summary>
        public static RevitParamProperty surplusProperty = RevitParamProperty.Register("SurplusValue", typeof(double), "剩余值");
        #endregion
        #region 抗震等级
        /// <summary>
        /// 抗震等级
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register_ExpandParam_String("AseismaticLevel");
        #endregion
        #region 纵筋 3B

        /// <summary>
        /// 等分处是否需要少一根
        /// </summary>
        public static RevitParamProperty RebarRemoveCheckedProperty = RevitParamProperty.Register_Int("RebarRemoveChecked", "等分处是否需要少一根");

        #endregion
        #region 水平筋 3A

        /// <summary>
        /// 3a突出长度2
        /// </summary>
        public static RevitParamProperty VerticalOut3aTopProperty = RevitParamProperty.Register("Rebar_VerticalOut_3a_Top", typeof(double), "3a突出长度2");

        /// <summary>
        /// 3a突出长度1
        /// </summary>
        public static RevitParamProperty VerticalOut3aBottomProperty = RevitParamProperty.Register("Rebar_VerticalOut_3a_Bottom", typeof(double), "3a突出长度1");

        /// <summary>
        /// 3a弯勾方向2
        /// </summary>
        public static RevitParamProperty RebarV_3a_Top_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_3a_Top_OutType", "3a弯勾方向2");

        /// <summary>
        /// 3a弯勾方向1
        /// </summary>
        public static RevitParamProperty RebarV_3a_Bottom_OutTypeProperty = RevitParamProperty.Register_Int("RebarV_3a_Bottom_OutType", "3a弯勾方向1");

        /// <summary>
        /// 3a弯勾平直段长度1
        /// </summary>
        public static RevitParamProperty RebarV_3a_Top1_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_3a_Top1_HookLength", "3a弯勾平直段长度1", 1d, 100000d);

        /// <summary>
        /// 3a弯勾平直段长度2
        /// </summary>
        public static RevitParamProperty RebarV_3a_Top2_HookLengthProperty = RevitParamProperty.Register_Double("RebarV_3a_Top2_HookLength", "3a弯勾平直段长度2", 1d, 100000d);
        #endregion
        #region Rebar 3f
        /// <summary>
        /// 3f缩长上
        /// </summary>
        public static RevitParamProperty Rebar_3f_Cut_TopProperty = RevitParamProperty.Register("Rebar_3f_Cut_Top", typeof(double), "3f缩长上");

        /// <summary>
        /// 3f缩长下
        /// </summary>
        public static RevitParamProperty Rebar_3f_Cut_BottomProperty = RevitParamProperty.Register("Rebar_3f_Cut_Bottom", typeof(double), "3f缩长下");

        #endregion
        #region 箍筋 3aE2 
        /// <summary>
        /// 箍筋开口箍弯勾平直段长度左
        /// </summary>
        public static RevitParamProperty HookLength_Hooping_LeftProperty = RevitParamProperty.Register("HookLength_Hooping_Left", typeof(double), "箍筋开口箍弯勾平直段长度左");

        /// <summary>
        /// 箍筋开口箍弯勾平直段长度右
        /// </summary>
        public static RevitParamProperty HookLength_Hooping_RightProperty = RevitParamProperty.Register("HookLength_Hooping_Right", typeof(double), "箍筋开口箍弯勾平直段长度右");


        /// <summary>
        /// 3La弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HookLength_3LaProperty = RevitParamProperty.Register("HookLength_3La", typeof(double), "3La弯勾平直段长度");

        /// <summary>
        /// 3Lb弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HookLength_3LbProperty = RevitParamProperty.Register("HookLength_3Lb", typeof(double), "3Lb弯勾平直段长度");

        /// <summary>
        /// 3Lc弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HookLength_3LcProperty = RevitParamProperty.Register("HookLength_3Lc", typeof(double), "3Lc弯勾平直段长度");

        #endregion
        #region 纵向拉筋 3B2
        #region 暗柱

        /// <summary>
        /// 3d距3e
        /// </summary>
        public static RevitParamProperty Dis3dto3eProperty = RevitParamProperty.Register("Dis3dto3e", typeof(double), "3d距3e");

        /// <summary>
        /// 3e距离3e
        /// </summary>
        public static RevitParamProperty Dis3eto3eProperty = RevitParamProperty.Register("Dis3eto3e", typeof(double), "3e距离3e");
        #endregion

        #region 墙身-拉筋1（3B-4)

        /// <summary>
        /// 3e距3e1
        /// </summary>
        public static RevitParamProperty Dis3eto3e1Property = RevitParamProperty.Register("Dis3eto3e1", typeof(double), "3e距3e1");

        /// <summary>
        /// 3e距3e2
        /// </summary>
        public static RevitParamProperty Dis3eto3e2Property = RevitParamProperty.Register("Dis3eto3e2", typeof(double), "3e距3e2");

        /// <summary>
        /// 3e-b2左
        /// </summary>
        public static RevitParamProperty Rebar3EB2_Left = RevitParamProperty.Register("Rebar_3EB2_Length_Left", typeof(double), "3e-b2左");

        /// <summary>
        /// 3e-b2右
        /// </summary>
        public static RevitParamProperty Rebar3EB2_Right = RevitParamProperty.Register("Rebar_3EB2_Length_Right", typeof(double), "3e-b2右");
        /// <summary>
        /// 3e根数
        /// </summary>
        public static RevitParamProperty Rebar3eCountProperty = RevitParamProperty.Register("Rebar3eCount", typeof(int), "3e根数");

        /// <summary>
        /// 第二根3e可见性
        /// </summary>
        public static RevitParamProperty Second3EVisibleProperty = RevitParamProperty.Register("Second3EVisible", typeof(int), "第二根3e可见性");
        /// <summary>
        /// 3e距底
        /// </summary>
        public static RevitParamProperty DisBottom3EProperty = RevitParamProperty.Register("Rebar_Dis_3e_Bottom", typeof(double), "3e距底");

        #endregion

        #region 墙身-拉筋2（3C)

        /// <summary>
        /// 3c距墙左
        /// </summary>
        public static RevitParamProperty DisLeft3CProperty = RevitParamProperty.Register("DisLeft3C", typeof(double), "3c距墙左");

        /// <summary>
        /// 3c距墙右
        /// </summary>
        public static RevitParamProperty DisRight3CProperty = RevitParamProperty.Register("DisRight3C", typeof(double), "3c距墙右");
        #endregion

        #region 纵筋附加筋 3La Lb Lc

        /// <summary>
        /// 3La列数-1
        /// </summary>
        public static RevitParamProperty VerticalProperty = RevitParamProperty.Register("LacingRebar_VerticalCount", typeof(int), "3La列数-1");
        #endregion

        #endregion
        #region 纵筋水平筋箍筋拉筋 3d 3e 3f 3La 3Lb 3Lc
        /// <summary>
        /// 加密区高度
        /// </summary>
        public static RevitParamProperty EncryptedHeightProperty = RevitParamProperty.Register("EncryptedHeight", typeof(double), "加密区高度");

        /// <summary>
        /// 纵筋间距
        /// </summary>
        public static RevitParamProperty RebarDisYAxisProperty = RevitParamProperty.Register("Rebar_Dis_YAxis", typeof(double), "纵筋间距");
        /// <summary>
        /// 纵筋距底
        /// </summary>
        public static RevitParamProperty RebarDisXAxisToBottomProperty = RevitParamProperty.Register("RebarDisXAxisToBottom", typeof(double), "纵筋距底");

        /// <summary>
        /// 3d间距
        /// </summary>
        public static RevitParamProperty RebarDis3dProperty = RevitParamProperty.Register("Rebar_Dis_3d", typeof(double), "3d间距");

        /// <summary>
        /// 3d距顶
        /// </summary>
        public static RevitParamProperty RebarDis3dTopProperty = RevitParamProperty.Register("Rebar_Dis_3d_top", typeof(double), "3d距顶");

        /// <summary>
        /// 保护层厚度
        /// </summary>
        public static RevitParamProperty ProtectiveLayerThicknessProperty = RevitParamProperty.Register("ProtectiveLayerThickness", typeof(double), "保护层厚度");

        /// <summary>
        /// 3b直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3bProperty = RevitParamProperty.Register("Rebar_Diameter_3b", typeof(double), "3b直径");

        /// <summary>
        /// 3c直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3cProperty = RevitParamProperty.Register("Rebar_Diameter_3c", typeof(double), "3c直径");

        /// <summary>
        /// 3d直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3dProperty = RevitParamProperty.Register("Rebar_Diameter_3d", typeof(double), "3d直径");

        /// <summary>
        /// 3e直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3eProperty = RevitParamProperty.Register("Rebar_Diameter_3e", typeof(double), "3e直径");

        /// <summary>
        /// 3f直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3fProperty = RevitParamProperty.Register("Rebar_Diameter_3f", typeof(double), "3f直径");

        /// <summary>
        /// 3La直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3LaProperty = RevitParamProperty.Register("Rebar_Diameter_3La", typeof(double), "3La直径");


        /// <summary>
        /// 3Lb直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3LbProperty = RevitParamProperty.Register("Rebar_Diameter_3Lb", typeof(double), "3Lb直径");

        /// <summary>
        /// 3Lc直径
        /// </summary>
        public static RevitParamProperty Rebar_Diameter_3LcProperty = RevitParamProperty.Register("Rebar_Diameter_3Lc", typeof(double), "3Lc直径");


        /// <summary>
        /// 3a钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3aProperty = RevitParamProperty.Register("Rebar_Level_3a", typeof(string), "3a钢筋等级");

        /// <summary>
        /// 3b钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3bProperty = RevitParamProperty.Register("Rebar_Level_3b", typeof(string), "3b钢筋等级");

        /// <summary>
        /// 3c钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3cProperty = RevitParamProperty.Register("Rebar_Level_3c", typeof(string), "3c钢筋等级");

        /// <summary>
        /// 3d钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3dProperty = RevitParamProperty.Register("Rebar_Level_3d", typeof(string), "3d钢筋等级");

        /// <summary>
        /// 3e钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3eProperty = RevitParamProperty.Register("Rebar_Level_3e", typeof(string), "3e钢筋等级");

        /// <summary>
        /// 3f钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3fProperty = RevitParamProperty.Register("Rebar_Level_3f", typeof(string), "3f钢筋等级");

        /// <summary>
        /// 3La钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3laProperty = RevitParamProperty.Register("Rebar_Level_3la", typeof(string), "3La钢筋等级");

        /// <summary>
        /// 3Lb钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3lbProperty = RevitParamProperty.Register("Rebar_Level_3lb", typeof(string), "3Lb钢筋等级");


        /// <summary>
        /// 3d-b2左
        /// </summary>
        public static RevitParamProperty Rebar_3DB2_Length_LeftProperty = RevitParamProperty.Register("Rebar_3DB2_Length_Left", typeof(double), "3d-b2左");

        /// <summary>
        /// 3d-b2右
        /// </summary>
        public static RevitParamProperty Rebar_3DB2_Length_RightProperty = RevitParamProperty.Register("Rebar_3DB2_Length_Right", typeof(double), "3d-b2右");


        /// <summary>
        /// 3Lc钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Level_3lcProperty = RevitParamProperty.Register("Rebar_Level_3lc", typeof(string), "3Lc钢筋等级");

        /// <summary>
        /// 3d距3e
        /// </summary>
        public static RevitParamProperty Rebar_Dis_3d_3eProperty = RevitParamProperty.Register("Rebar_Dis_3d_3e", typeof(double), "3d距3e");

        /// <summary>
        /// 3c钢筋长度
        /// </summary>
        public static RevitParamProperty Rebar_3CLProperty = RevitParamProperty.Register("Rebar_3CL", typeof(double), "3c钢筋长度");
        /// <summary>
        /// 套筒选型
        /// </summary>
        public static RevitParamProperty Selected_Sleeve_TypeProperty = RevitParamProperty.Register("Selected_Sleeve_Type", typeof(string), "套筒选型");
        /// <summary>
        /// 上层套筒选型
        /// </summary>
        public static RevitParamProperty Selected_Sleeve_Type_UpProperty = RevitParamProperty.Register("Selected_Sleeve_Type_Up", typeof(string), "上层套筒选型");
        /// <summary>
        /// 套筒外径d
        /// </summary>
        public static RevitParamProperty Sleeve_OutSideDiameterProperty = RevitParamProperty.Register_Double("Sleeve_OutSideDiameter", "套筒外径d", 1d, 100000d);
        /// <summary>
        /// 套筒高度L
        /// </summary>
        public static RevitParamProperty Sleeve_HeightProperty = RevitParamProperty.Register("Sleeve_Height", typeof(double), "套筒高度L");
        /// <summary>
        /// 内螺纹孔深度L2
        /// </summary>
        public static RevitParamProperty Sleeve_Depth_L2Property = RevitParamProperty.Register_Double("Sleeve_Depth_L2", "内螺纹孔深度L2", 1d, 100000d);
        /// <summary>
        /// 螺纹端连接钢筋直径d1
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_UpProperty = RevitParamProperty.Register_Double("Sleeve_Rebar_Diameter_Up", "螺纹端连接钢筋直径d1", 1d, 100000d);
        /// <summary>
        /// 灌浆端连接钢筋直径d2
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_DownProperty = RevitParamProperty.Register_Double("Sleeve_Rebar_Diameter_Down", "灌浆端连接钢筋直径d2", 1d, 100000d);
        /// <summary>
        /// 灌浆孔位置a
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_BottomProperty = RevitParamProperty.Register_Double("Sleeve_InputPosition_Bottom", "灌浆孔位置a", 1d, 100000d);
        /// <summary>
        /// 灌浆孔位置b
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_TopProperty = RevitParamProperty.Register_Double("Sleeve_InputPosition_Top", "灌浆孔位置b", 1d, 100000d);
        /// <summary>
        /// 套筒类型
        /// </summary>
        public static RevitParamProperty Sleeve_TypeProperty = RevitParamProperty.Register_ExpandParam_String("Sleeve_Type");

        #endregion

        #region 钢筋混凝土材料

        /// <summary>
        /// 墙体材质
        /// </summary>
        public static RevitParamProperty Wall_MaterialProperty = RevitParamProperty.Register("Wall_Material", typeof(ElementId), "墙体材质");
        /// <summary>
        /// 3a材质
        /// </summary>
        public static RevitParamProperty Rebar3a_MaterialProperty = RevitParamProperty.Register("Rebar3a_Material", typeof(ElementId), "3a材质");
        /// <summary>
        /// 3b材质
        /// </summary>
        public static RevitParamProperty Rebar3b_MaterialProperty = RevitParamProperty.Register("Rebar3b_Material", typeof(ElementId), "3b材质");
        /// <summary>
        /// 3c材质
        /// </summary>
        public static RevitParamProperty Rebar3c_MaterialProperty = RevitParamProperty.Register("Rebar3c_Material", typeof(ElementId), "3c材质");
        /// <summary>
        /// 3d材质
        /// </summary>
        public static RevitParamProperty Rebar3d_MaterialProperty = RevitParamProperty.Register("Rebar3d_Material", typeof(ElementId), "3d材质");
        /// <summary>
        /// 3e材质
        /// </summary>
        public static RevitParamProperty Rebar3e_MaterialProperty = RevitParamProperty.Register("Rebar3e_Material", typeof(ElementId), "3e材质");
        /// <summary>
        /// 3f材质
        /// </summary>
        public static RevitParamProperty Rebar3f_MaterialProperty = RevitParamProperty.Register("Rebar3f_Material", typeof(ElementId), "3f材质");
        /// <summary>
        /// 3La材质
        /// </summary>
        public static RevitParamProperty Rebar3La_MaterialProperty = RevitParamProperty.Register("Rebar3La_Material", typeof(ElementId), "3La材质");
        /// <summary>
        /// 3Lb材质
        /// </summary>
        public static RevitParamProperty Rebar3Lb_MaterialProperty = RevitParamProperty.Register("Rebar3Lb_Material", typeof(ElementId), "3Lb材质");
        /// <summary>
        /// 3Lc材质
        /// </summary>
        public static RevitParamProperty Rebar3Lc_MaterialProperty = RevitParamProperty.Register("Rebar3Lc_Material", typeof(ElementId), "3Lc材质");
        #endregion

        #region 吊装
        #region 吊点1

        /// <summary>
        ///  Qr左
        /// </summary>
        public static RevitParamProperty Hoist_QrLeftProperty = RevitParamProperty.Register_Double("Hoist_QrLeft", "Qr左", -100000d, 100000d);

        /// <summary>
        /// Qr右
        /// </summary>
        public static RevitParamProperty Hoist_QrRightProperty = RevitParamProperty.Register_Double("Hoist_QrRight", "Qr右", -100000d, 100000d);
        /// <summary>
        /// 吊点类型
        /// </summary>
        public static RevitParamProperty Type_HangingPointProperty = RevitParamProperty.Register("Type_HangingPoint", typeof(int), "吊点类型");

        /// <summary>
        /// 吊点数
        /// </summary>
        public static RevitParamProperty DDCountProperty = RevitParamProperty.Register_Int("DDCount", "吊点数");

        /// <summary>
        /// 吊钉位置左
        /// </summary>
        public static RevitParamProperty Distance_HangingPoint_LeftProperty = RevitParamProperty.Register("Distance_HangingPoint_Left", typeof(double), "吊钉位置左");

        /// <summary>
        /// 吊钉位置右
        /// </summary>
        public static RevitParamProperty Distance_HangingPoint_RightProperty = RevitParamProperty.Register("Distance_HangingPoint_Right", typeof(double), "吊钉位置右");

        /// <summary>
        /// 吊钉位置左2
        /// </summary>
        public static RevitParamProperty Distance_HangingPoint_Left1Property = RevitParamProperty.Register("Distance_HangingPoint_Left1", typeof(double), "吊钉位置左2");

        /// <summary>
        /// 吊钉位置右2
        /// </summary>
        public static RevitParamProperty Distance_HangingPoint_Right1Property = RevitParamProperty.Register("Distance_HangingPoint_Right1", typeof(double), "吊钉位置右2");

        /// <summary>
        /// 0不使用1使用
        /// </summary>
        public static RevitParamProperty Hoist_IsAssignCoreProperty = RevitParamProperty.Register_ExpandParam_Int("Hoist_IsAssignCore");

        #endregion 吊点1

        #region 吊环1

        /// <summary>
        /// 吊环类型
        /// </summary>
        public static RevitParamProperty Ring_SelectedTypeProperty = RevitParamProperty.Register_ExpandParam_Int("Ring_SelectedType");

        /// <summary>
        /// 吊环等级
        /// </summary>
        public static RevitParamProperty Ring_SelectedLevelProperty = RevitParamProperty.Register_ExpandParam_String("Ring_SelectedLevel");

        /// <summary>
        /// 调整比例
        /// </summary>
        public static RevitParamProperty Ring_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Ring_AdjustRatio", -100000d, 100000d, -1d);
        /// <summary>
        /// 吊环直径
        /// </summary>
        public static RevitParamProperty Ring_DiameterProperty = RevitParamProperty.Register_Double("Ring_Diameter", "吊环直径", 1d, 100000d);

        /// <summary>
        /// 吊环离墙边
        /// </summary>
        public static RevitParamProperty Ring_Length_HProperty = RevitParamProperty.Register_ExpandParam_Double("Ring_Length_H", -100000d, 100000d, -1d);

        /// <summary>
        /// 吊环上部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_TopProperty = RevitParamProperty.Register_Double("Ring_Height_Top", "吊环上部高度", 1d, 100000d);

        /// <summary>
        /// 吊环弯折内径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameterProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter", "吊环弯折内径", 1d, 100000d);

        /// <summary>
        /// 吊环下部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_BottomProperty = RevitParamProperty.Register_Double("Ring_Height_Bottom", "吊环下部高度", 1d, 100000d);

        /// <summary>
        /// 吊环下部转弯直径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameter_BottomProperty = RevitParamProperty.Register_Double("Ring_TurnDiameter_Bottom", "吊环下部转弯直径", 1d, 100000d);

        /// <summary>
        /// 吊环下部弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Ring_HookLength_BottomProperty = RevitParamProperty.Register_Double("Ring_HookLength_Bottom", "吊环下部弯勾平直段长度", 1d, 100000d);

        #endregion 吊环1

        #region 螺母

        /// <summary>
        /// 螺母在吊钉中的高度
        /// </summary>
        public static RevitParamProperty Nut_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Nut_AdjustRatio", -100000d, 100000d, -1d);

        /// <summary>
        /// 螺母类型
        /// </summary>
        public static RevitParamProperty Nut_ElementIdProperty = RevitParamProperty.Register("Nut_ElementId", typeof(ElementId), "螺母类型");

        /// <summary>
        /// Registered with the same call shape as Nut_AdjustRatioProperty and
        /// Ring_AdjustRatioProperty: the ExpandParam double variant with no display label, limits
        /// of -100000 and 100000, and a trailing -1d argument. Keep the three consistent if one of
        /// them changes.
        /// </summary>
        public static RevitParamProperty Sling_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double("Sling_AdjustRatio", -100000d, 100000d, -1d);

        /// <summary>
        /// 吊钉类型
        /// </summary>
        public static RevitParamProperty Sling_ElementIdProperty = RevitParamProperty.Register("Sling_ElementId", typeof(ElementId), "吊钉类型");

        /// <summary>
        /// 是否需要键槽
        /// </summary>
        public static RevitParamProperty IsKeySlotProperty = RevitParamProperty.Register_Int("IsKeySlot", "是否需要键槽");

        /// <summary>
        /// 键槽厚差
        /// </summary>
        public static RevitParamProperty KeySlotThicknessDifProperty = RevitParamProperty.Register_Double("KeySlotThicknessDif", "键槽厚差", -100000d, 100000d);


        /// <summary>
        /// 键槽宽
        /// </summary>
        public static RevitParamProperty KeySlotWidthProperty = RevitParamProperty.Register_Double("KeySlotWidth", "键槽宽", -100000d, 100000d);


        /// <summary>
        /// 键槽高
        /// </summary>
        public static RevitParamProperty KeySlotHeightProperty = RevitParamProperty.Register_Double("KeySlotHeight", "键槽高", -100000d, 100000d);


        /// <summary>
        /// 键槽间距
        /// </summary>
        public static RevitParamProperty KeySlotStepDisProperty = RevitParamProperty.Register_Double("KeySlotStepDis", "键槽间距", -100000d, 100000d);

        /// <summary>
        /// 键槽距底
        /// </summary>
        public static RevitParamProperty KeySlotDisBottomProperty = RevitParamProperty.Register_Double("KeySlotDisBottom", "键槽距底", -100000d, 100000d);

        /// <summary>
        /// t
        /// </summary>
        public static RevitParamProperty KeySlotDepthProperty = RevitParamProperty.Register_Double("KeySlotDepth", "t", -100000d, 100000d);
        /// <summary>
        /// 是否贯通
        /// </summary>
        public static RevitParamProperty IsThroughKeySlotProperty = RevitParamProperty.Register_ExpandParam_Int("IsThroughKeySlot");

        /// <summary>
        /// 是否剔凿粗糙面
        /// </summary>
        public static RevitParamProperty IsRoughFaceProperty = RevitParamProperty.Register_ExpandParam_Int("IsRoughFace");

        /// <summary>
        /// 左凹槽厚
        /// </summary>
        public static RevitParamProperty LeftGrooveThicknessProperty = RevitParamProperty.Register_Double("LeftGrooveThickness", "左凹槽厚", -100000d, 100000d);


        /// <summary>
        /// 左凹槽宽
        /// </summary>
        public static RevitParamProperty LeftGrooveWidthProperty = RevitParamProperty.Register_Double("LeftGrooveWidth", "左凹槽宽", -100000d, 100000d);

        /// <summary>
        /// 右凹槽厚
        /// </summary>
        public static RevitParamProperty RightGrooveThicknessProperty = RevitParamProperty.Register_Double("RightGrooveThickness", "右凹槽厚", -100000d, 100000d);


        /// <summary>
        /// 右凹槽宽
        /// </summary>
        public static RevitParamProperty RightGrooveWidthProperty = RevitParamProperty.Register_Double("RightGrooveWidth", "右凹槽宽", -100000d, 100000d);

        /// <summary>
        /// 墙顶连接方式(0-现浇 1-预制)
        /// </summary>
        public static RevitParamProperty WallTopTypeProperty = RevitParamProperty.Register_ExpandParam_Int("WallTopType");
        #endregion
        #endregion
        #region 其它专属参数

        #region 锁定水平筋下弯弯勾弯段长度
        /// <summary>
        /// 锁定水平筋下弯弯勾弯段长度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_RebarV_BottomProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_RebarV_Bottom");
        #endregion

        #region 锁定水平筋上弯弯勾弯段长度
        /// <summary>
        /// 锁定水平筋上弯弯勾弯段长度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_RebarV_TopProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_RebarV_Top");
        #endregion

        #region 箍筋左右是否分开
        /// <summary>
        /// 箍筋类型左
        /// </summary>
        public static RevitParamProperty Hooping_Type_LeftProperty = RevitParamProperty.Register_Int("Hooping_Type_Left", "箍筋类型左");

        /// <summary>
        /// 箍筋类型右
        /// </summary>
        public static RevitParamProperty Hooping_Type_RightProperty = RevitParamProperty.Register_Int("Hooping_Type_Right", "箍筋类型右");
        #endregion

        #region 箍筋水平筋开口
        /// <summary>
        /// 箍筋水平筋开口左
        /// </summary>
        public static RevitParamProperty HoopingH_OutType_LeftProperty = RevitParamProperty.Register_ExpandParam_Int("HoopingH_OutType_Left");

        /// <summary>
        /// 箍筋水平筋开口右
        /// </summary>
        public static RevitParamProperty HoopingH_OutType_RightProperty = RevitParamProperty.Register_ExpandParam_Int("HoopingH_OutType_Right");
        #endregion

        #region 混凝土强度等级
        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        public static RevitParamProperty ConcreteStrengthProperty = RevitParamProperty.Register_ExpandParam_String("ConcreteStrength");
        #endregion

        #region 箍筋弯勾平直段弯折角度
        /// <summary>
        /// 箍筋弯勾平直段弯折角度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_HoopingProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_Hooping");
        #endregion

        #region 拉筋弯勾平直段弯折角度

        /// <summary>
        /// 拉筋弯勾平直段弯折角度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_LacingProperty = RevitParamProperty.Register_ExpandParam_Int("IsLock_HookLength_Lacing");

        #endregion

        #endregion

        /// <summary>
        /// Builds the label flags for the top view from three rebar groups. For 3a and 3b, only the
        /// first two and last two bars in each list get a flag, and every flag carries the IDs of
        /// its whole group. For 3c, the whole group shares one flag. All rebars are generated
        /// inside ResetId, so building these flags leaves BeePCChildEnt_Base_HaveID.IDCreator with
        /// the value it had before the call.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromTop()
        {
            // Wraps a rebar build so that whatever the build does to the static
            // BeePCChildEnt_Base_HaveID.IDCreator is undone afterwards. IDs handed out during the
            // build are reused by the next real generation. There is no try/finally, so the
            // restore runs only when the action returns normally.
            var ResetId = new Action<Action>(action =>
            {
                // Saves the counter before the build runs. This must happen first, because the
                // action below may change it.
                var tempId = BeePCChildEnt_Base_HaveID.IDCreator;
                // Runs the rebar generation passed in by the caller. The generated bars keep the
                // IDs they were given, and those IDs end up in the flags' RelationIds.
                action();
                // Puts the saved value back, so later ID assignment continues as if this build had
                // not happened.
                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            });
            // Holds the concrete flag type but is returned as IEnumerable<IBeePCChild_RebarFlag>.
            // This works through the covariance of IEnumerable<out T>.
            var rebarFlags = new List<BeePCChildEnt_RebarFlag>();

            // Horizontal position of the single 3c flag, equal to -1.5 × HoopingH_b2_Left. For
            // example, HoopingH_b2_Left = 200 gives x = -200 / 2 * 3 = -300. Only the 3c flag uses
            // it.
            var x = -HoopingH_b2_Left / 2 * 3;
            // Declared outside the lambda so that ResetId's action can assign it and the code
            // after the call can read it.
            List<IBeePCChild_RebarV_Wall> rebarV_3a = null;
            // ToList forces the 3A generation to run inside ResetId, not later when the list is
            // enumerated. It also gives the Count and IndexOf calls used below.
            ResetId(() => { rebarV_3a = GetVerticalRaber_3A().ToList(); });
            // An empty 3A list adds no 3a flags, and the method moves on to 3b.
            if (rebarV_3a.Count > 0)
            {
                // Visits every 3a bar in list order. Each bar's position comes from IndexOf, which
                // drives both the skip rule and which side of the wall the flag goes on.
                foreach (var m in rebarV_3a)
                {
                    // Skips indices 2 to Count-3, so only the two bars at each end get a flag.
                    // With 6 bars, indices 2 and 3 are skipped and 0, 1, 4 and 5 are flagged. With
                    // 5 bars, only index 2 is skipped. With 4 or fewer bars, Count-3 is below 2,
                    // so every bar is flagged.
                    if (rebarV_3a.IndexOf(m) >= 2 && rebarV_3a.IndexOf(m) <= rebarV_3a.Count - 3)
                    {
                        // Middle bars get no flag of their own. They are still listed in the
                        // RelationIds of the flags at the ends.
                        continue;
                    }
                    // The flag's target points: here, only the start point of the one bar this
                    // flag labels.
                    List<XYZ> xyzs1 = new List<XYZ>();
                    // XYZ1 is used as is, Z included, unlike the 3c target below, which is
                    // projected to Z = 0.
                    xyzs1.Add(m.BeePCLine.XYZ1);
                    // Places the flag half of Rebar_Dis_YAxis to the right of the bar's start, on
                    // the -Thickness side for even indices and the +Thickness side for odd ones,
                    // at Z = 0. For example, bar X = 100, Rebar_Dis_YAxis = 200 and Thickness =
                    // 200 give (200, -200, 0) at index 0 and (200, 200, 0) at index 1.
                    var xyz1 = new XYZ( m.BeePCLine.XYZ1.X+ Rebar_Dis_YAxis / 2, rebarV_3a.IndexOf(m) % 2 == 0 ? -Thickness : Thickness, 0);
                    // A vertical-to-horizontal flag labelled "3a". The level and diameter
                    // parameters are passed by name as strings, so renaming a parameter must also
                    // update these literals.
                    rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3a", xyz1, xyzs1, "Rebar_Level_3a", "Rebar_Diameter_3a")
                    {
                        FriendNames = new List<string>() { "3a" },
                        RelationIds = rebarV_3a.Select(p => p.ID)
                    });

                }
            }
            // Typed as IList so that IndexOf and Count are available, in the same way as the 3a
            // list.
            IList<IBeePCChild_Rebar> rebarV_3b = null;
            // Generates the 3B bars inside ResetId and materializes them, so the build does not
            // change IDCreator.
            ResetId(() => { rebarV_3b = GetVerticalRaber_3B().ToList(); });
            // An empty 3B list adds no 3b flags, and the method goes on to 3c.
            if (rebarV_3b.Count > 0)
            {
                // Same end-only pattern as 3a: each bar's index decides whether it is flagged and
                // on which side.
                foreach (var m in rebarV_3b)
                {
                    // Same skip rule as for 3a. For example, with 8 bars, indices 2 to 5 get no
                    // flag.
                    if (rebarV_3b.IndexOf(m) >= 2 && rebarV_3b.IndexOf(m) <= rebarV_3b.Count - 3)
                    {
                        // Bars in the middle of the list are labelled only through the RelationIds
                        // of the end flags.
                        continue;
                    }
                    // The single target point for this flag: the labelled bar's start point.
                    List<XYZ> xyzs1 = new List<XYZ>();
                    // As with 3a, the bar's XYZ1 is copied with its Z value kept.
                    xyzs1.Add(m.BeePCLine.XYZ1);
                    // The side rule is the reverse of 3a: even indices go to +Thickness and odd
                    // ones to -Thickness. For the same index, a 3a flag and a 3b flag therefore
                    // sit on opposite faces. With X = 100, Rebar_Dis_YAxis = 200 and Thickness =
                    // 200, index 0 gives (200, 200, 0).
                    var xyz1 = new XYZ(m.BeePCLine.XYZ1.X+ Rebar_Dis_YAxis / 2, rebarV_3b.IndexOf(m) % 2 == 0 ? Thickness : -Thickness, 0);
                    // A vertical-to-horizontal flag labelled "3b", tied by string name to the 3b
                    // level and diameter parameters. It relates to every 3b bar ID.
                    rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3b", xyz1, xyzs1, "Rebar_Level_3b", "Rebar_Diameter_3b")
                    {
                        FriendNames = new List<string>() { "3b" },
                        RelationIds = rebarV_3b.Select(p => p.ID)
                    });

                }
            }
            // Declared as IEnumerable because the 3c group only needs a count, its first element
            // and its IDs.
            IEnumerable<IBeePCChild_Rebar> rebarV_3c = null;

            // Takes the 3C result as returned, with no ToList. Count(), ElementAt(0) and the
            // Select below each enumerate what was returned.
            ResetId(() => { rebarV_3c = GetHorizontalRaber_3C(); });
            // If no 3c bars are returned, no 3c flag is added and the list holds only 3a and 3b
            // flags.
            if (rebarV_3c.Count() > 0)
            {
                // The one target point shared by the whole 3c group.
                List<XYZ> xyzs1 = new List<XYZ>();
                // Only the first 3c bar sets the target point. The others are represented through
                // RelationIds.
                var firstRebar = rebarV_3c.ElementAt(0);
                // Uses the first bar's end point (XYZ2) rather than its start, with Z forced to 0
                // so the target lies in the same plane as the flag.
                xyzs1.Add(new XYZ(firstRebar.BeePCLine.XYZ2.X, firstRebar.BeePCLine.XYZ2.Y, 0));
                // The flag sits at the -1.5 × HoopingH_b2_Left offset on the +Thickness side. For
                // example, HoopingH_b2_Left = 200 and Thickness = 200 give (-300, 200, 0).
                var xyz1 = new XYZ(x, Thickness, 0);
                // Unlike the vertical groups, this flag steps horizontal-to-vertical and is the
                // only flag for the 3c group.
                rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "3c", xyz1, xyzs1, "Rebar_Level_3c", "Rebar_Diameter_3c")
                {
                    FriendNames = new List<string>() { "3c" },
                    RelationIds = rebarV_3c.Select(p => p.ID)
                });
            }
            // Flags come back in 3a, 3b, 3c order, each group in list order, with the skipped
            // middle bars absent.
            return rebarFlags;
        }

        /// <summary>
        /// Combines the top-view flags with the front-view flags into one list.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All()
        {
            // A fresh list on each call, so callers can change it without affecting later calls.
            var rtn = new List<IBeePCChild_RebarFlag>();
            // Top-view flags come first. Each call regenerates the rebars under ResetId, as
            // described above.
            rtn.AddRange(GetRebarFlags_FromTop());
            // The front-view flags from GetRebarFlags_FromFront are appended after the top-view
            // ones.
            rtn.AddRange(GetRebarFlags_FromFront());
            // Returns both sets as one list, in that order.
            return rtn;
        }

        /// <summary>
        /// Returns a single core-line child object placed from the hoisting values and the top
        /// offsets.
        /// </summary>
        public IBeePCChild_CoreLine GetCoreLine()
        {
            // Positions the core line at X = Hoist_Core_Left, Y = 0 and Z = -(TopDis1 + TopDis2) -
            // Hq / 2. For example, TopDis1 = 130, TopDis2 = 20 and Hq = 2600 give Z = -150 - 1300
            // = -1450.
            return new BeePCChildEnt_CoreLine(this, new XYZ(Hoist_Core_Left, 0, -TopDis1 - TopDis2 - Hq / 2));
        }

        /// <summary>
        /// Returns a one-element list holding the button bound to RebarRemoveCheckedProperty.
        /// </summary>
        public IEnumerable<IBeePCChild_Button> GetRebarButton()
        {
            // The button is placed relative to the model's Cube: 200 back from the X end, at the Y
            // end, and 400 below the Z start. Changing the Cube extents moves the button with
            // them.
            return new List<IBeePCChild_Button>() {
                new BeePCChildEnt_Button_Dec(this, RebarRemoveCheckedProperty, new XYZ(Cube.XLength_End-200,Cube.YLength_End, Cube.ZLength_Start-400)){
                    // MaxNum caps the value this button works with at 1. The tip reuses the
                    // registered label text of RebarRemoveCheckedProperty.
                    MaxNum = 1,
                    Tip = "等分处是否需要少一根"
                }};
        }
        /// <summary>
        /// Overrides the base wall's ring setting and passes this class's own ring properties.
        /// </summary>
        public override IBeePCChild_Hoist_RingSetting GetHoist_RingSetting()
        {
            // The model is passed twice, followed by the literal 1 and seven ring properties. The
            // properties are given in constructor order (diameter, edge length H, top height,
            // bottom height, bend diameter, bottom bend diameter, bottom hook length), which
            // differs from their declaration order above, so edit the arguments by position, not
            // by field order.
            return new BeePCChildEnt_Hoist_RingSetting(this, this, 1, Ring_DiameterProperty, Ring_Length_HProperty, Ring_Height_TopProperty, Ring_Height_BottomProperty,
                Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty);
        }
    }

    #endregion
}
