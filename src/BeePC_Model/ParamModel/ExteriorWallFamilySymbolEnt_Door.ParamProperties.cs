using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door, IBeePCHost_Wall, IBeePCHost, IBeam_Host
    {
        #region General//常规

        /// <summary>
        /// 墙高hq
        /// </summary>
        public static RevitParamProperty Height_WallProperty = RevitParamProperty.Register_Double(nameof(Height_Wall), "墙高hq", 1, 100000);
        /// <summary>
        /// 板厚
        /// </summary>
        public static RevitParamProperty Floor_ThicknessProperty = RevitParamProperty.Register_Double(nameof(Floor_Thickness), "板厚", -100000, 100000);
        /// <summary>
        /// 调节高度△
        /// </summary>
        public static RevitParamProperty Height_ModifyProperty = RevitParamProperty.Register_Double(nameof(Height_Modify), "调节高度△", -100000, 100000);
        /// <summary>
        /// 座浆厚度
        /// </summary>
        public static RevitParamProperty Pedestal_ThicknessProperty = RevitParamProperty.Register_Double(nameof(Pedestal_Thickness), "座浆厚度", 1, 100000);
        /// <summary>
        /// 墙厚
        /// </summary>
        public static RevitParamProperty ThicknessProperty = RevitParamProperty.Register_Double(nameof(Thickness), "墙厚", 1, 100000);

        /// <summary>
        /// D1
        /// </summary>
        public static RevitParamProperty Width_LeftProperty = RevitParamProperty.Register_Double(nameof(Width_Left), "D1", 0, 100000);
        /// <summary>
        /// D2
        /// </summary>
        public static RevitParamProperty Width_RightProperty = RevitParamProperty.Register_Double(nameof(Width_Right), "D2", 0, 100000);
        /// <summary>
        /// Qr左
        /// </summary>
        public static RevitParamProperty Qr_LeftProperty = RevitParamProperty.Register_Double(nameof(Qr_Left), "Qr左", 0, 100000);
        /// <summary>
        /// Qr右
        /// </summary>
        public static RevitParamProperty Qr_RightProperty = RevitParamProperty.Register_Double(nameof(Qr_Right), "Qr右", 0, 100000);
        /// <summary>
        /// 保护层厚度
        /// </summary>
        public static RevitParamProperty Protect_ThicknessProperty = RevitParamProperty.Register_Double(nameof(Protect_Thickness), "保护层厚度", 1, 100000);

        /// <summary>
        /// 抗震等级
        /// </summary>
        public static RevitParamProperty AseismaticLevelProperty = RevitParamProperty.Register_ExpandParam_String(nameof(AseismaticLevel), "抗震等级", "-1");
        /// <summary>
        /// (左)抗震等级拉筋可见性
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2LbLProperty = RevitParamProperty.Register_Int(nameof(AseismaticLevel_IsVisible_2LbL), "(左)抗震等级拉筋可见性");
        /// <summary>
        /// (右)抗震等级拉筋可见性
        /// </summary>
        public static RevitParamProperty AseismaticLevel_IsVisible_2LbRProperty = RevitParamProperty.Register_Int(nameof(AseismaticLevel_IsVisible_2LbR), "(右)抗震等级拉筋可见性");
        /// <summary>
        /// (左)2GaL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GaL_LeftProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GaL_Left), "(左)2GaL可见性");
        /// <summary>
        /// (右)2GaL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GaL_RightProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GaL_Right), "(右)2GaL可见性");
        /// <summary>
        /// (左)2GcL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GcL_LeftProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GcL_Left), "(左)2GcL可见性");
        /// <summary>
        /// (右)2GcL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GcL_RightProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GcL_Right), "(右)2GcL可见性");
        /// <summary>
        /// (左)上部2GaL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GaLTop_LeftProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GaLTop_Left), "(左)上部2GaL可见性");
        /// <summary>
        /// (右)上部2GaL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GaLTop_RightProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GaLTop_Right), "(右)上部2GaL可见性");
        /// <summary>
        /// (左)2GdL最后一根可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GdLast_LeftProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GdLast_Left), "(左)2GdL最后一根可见性");
        /// <summary>
        /// (右)2GdL最后一根可见性
        /// </summary>
        public static RevitParamProperty IsVisible_2GdLast_RightProperty = RevitParamProperty.Register_Int(nameof(IsVisible_2GdLast_Right), "(右)2GdL最后一根可见性");

        /// <summary>
        /// (左)边缘2ZbL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_Edge2ZbL_LeftProperty = RevitParamProperty.Register_Int(nameof(IsVisible_Edge2ZbL_Left), "(左)边缘2ZbL可见性");
        /// <summary>
        /// (右)边缘2ZbL可见性
        /// </summary>
        public static RevitParamProperty IsVisible_Edge2ZbL_RightProperty = RevitParamProperty.Register_Int(nameof(IsVisible_Edge2ZbL_Right), "(右)边缘2ZbL可见性");

        /// <summary>
        /// (左)边缘顶部拉筋可见性
        /// </summary>
        public static RevitParamProperty IsVisible_EdgeTopLacing_LeftProperty = RevitParamProperty.Register_Int(nameof(IsVisible_EdgeTopLacing_Left), "(左)边缘顶部拉筋可见性");
        /// <summary>
        /// (右)边缘顶部拉筋可见性
        /// </summary>
        public static RevitParamProperty IsVisible_EdgeTopLacing_RightProperty = RevitParamProperty.Register_Int(nameof(IsVisible_EdgeTopLacing_Right), "(右)边缘顶部拉筋可见性");
        /// <summary>
        /// 混凝土强度
        /// </summary>
        public static RevitParamProperty ConcreteStrengthProperty = RevitParamProperty.Register_ExpandParam_String(nameof(ConcreteStrength), null, "-1");
        #endregion


        #region Qikou//企口
        /// <summary>
        /// 企口上a
        /// </summary>
        public static RevitParamProperty Qikou_UpaProperty = RevitParamProperty.Register_Double(nameof(Qikou_Upa), "企口上a", 1, 100000);
        /// <summary>
        /// 企口上b
        /// </summary>
        public static RevitParamProperty Qikou_UpbProperty = RevitParamProperty.Register_Double(nameof(Qikou_Upb), "企口上b", 1, 100000);
        /// <summary>
        /// 企口下a
        /// </summary>
        public static RevitParamProperty Qikou_DownaProperty = RevitParamProperty.Register_Double(nameof(Qikou_Downa), "企口下a", 1, 100000);
        /// <summary>
        /// 企口下b
        /// </summary>
        public static RevitParamProperty Qikou_DownbProperty = RevitParamProperty.Register_Double(nameof(Qikou_Downb), "企口下b", 1, 100000);

        /// <summary>
        /// 企口高度上
        /// </summary>
        public static RevitParamProperty Qikou_HeightUpProperty = RevitParamProperty.Register(nameof(Qikou_HeightUp), typeof(double), "企口高度上");
        /// <summary>
        /// 企口高度下
        /// </summary>
        public static RevitParamProperty Qikou_HeightDownProperty = RevitParamProperty.Register(nameof(Qikou_HeightDown), typeof(double), "企口高度下");

        #endregion

        #region Outerleaf//外叶板
        /// <summary>
        /// 外叶板钢筋a1
        /// </summary>
        public static RevitParamProperty Outerleaf_a1Property = RevitParamProperty.Register(nameof(Outerleaf_a1), typeof(double), "外叶板钢筋a1");
        /// <summary>
        /// 外叶板钢筋a2
        /// </summary>
        public static RevitParamProperty Outerleaf_a2Property = RevitParamProperty.Register(nameof(Outerleaf_a2), typeof(double), "外叶板钢筋a2");
        /// <summary>
        /// 外叶板钢筋b1
        /// </summary>
        public static RevitParamProperty Outerleaf_b1Property = RevitParamProperty.Register(nameof(Outerleaf_b1), typeof(double), "外叶板钢筋b1");
        /// <summary>
        /// 外叶板钢筋b2
        /// </summary>
        public static RevitParamProperty Outerleaf_b2Property = RevitParamProperty.Register(nameof(Outerleaf_b2), typeof(double), "外叶板钢筋b2");
        /// <summary>
        /// 外叶板钢筋保护层厚度
        /// </summary>
        public static RevitParamProperty Outerleaf_ProtectThicknessProperty = RevitParamProperty.Register(nameof(Outerleaf_ProtectThickness), typeof(double), "外叶板钢筋保护层厚度");
        /// <summary>
        /// 外叶板厚度
        /// </summary>
        public static RevitParamProperty Outerleaf_ThicknessProperty = RevitParamProperty.Register(nameof(Outerleaf_Thickness), typeof(double), "外叶板厚度");
        /// <summary>
        /// 外叶板左突出
        /// </summary>
        public static RevitParamProperty Outerleaf_OutLeftProperty = RevitParamProperty.Register(nameof(Outerleaf_OutLeft), typeof(double), "外叶板左突出");
        /// <summary>
        /// 外叶板右突出
        /// </summary>
        public static RevitParamProperty Outerleaf_OutRightProperty = RevitParamProperty.Register(nameof(Outerleaf_OutRight), typeof(double), "外叶板右突出");
        /// <summary>
        /// 外叶板上突出
        /// </summary>
        public static RevitParamProperty Outerleaf_OutUpProperty = RevitParamProperty.Register(nameof(Outerleaf_OutUp), typeof(double), "外叶板上突出");
        /// <summary>
        /// 外叶板下突出
        /// </summary>
        public static RevitParamProperty Outerleaf_OutDownProperty = RevitParamProperty.Register(nameof(Outerleaf_OutDown), typeof(double), "外叶板下突出");
        /// <summary>
        /// 外叶板水平筋直径
        /// </summary>
        public static RevitParamProperty Outerleaf_HDiameterProperty = RevitParamProperty.Register(nameof(Outerleaf_HDiameter), typeof(double), "外叶板水平筋直径");
        /// <summary>
        /// 外叶板水平筋钢筋等级
        /// </summary>
        public static RevitParamProperty Outerleaf_HLevelProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Outerleaf_HLevel), "水平筋钢筋等级", "-1");
        /// <summary>
        /// 外叶板水平筋间距
        /// </summary>
        public static RevitParamProperty Outerleaf_HSpaceProperty = RevitParamProperty.Register(nameof(Outerleaf_HSpace), typeof(double), "外叶板水平筋间距");
        /// <summary>
        /// 外叶板竖向筋直径
        /// </summary>
        public static RevitParamProperty Outerleaf_VDiameterProperty = RevitParamProperty.Register(nameof(Outerleaf_VDiameter), typeof(double), "外叶板竖向筋直径");
        /// <summary>
        /// 外叶板竖向筋钢筋等级
        /// </summary>
        public static RevitParamProperty Outerleaf_VLevelProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Outerleaf_VLevel), "竖向筋钢筋等级", "-1");
        /// <summary>
        /// 外叶板竖向筋间距
        /// </summary>
        public static RevitParamProperty Outerleaf_VSpaceProperty = RevitParamProperty.Register(nameof(Outerleaf_VSpace), typeof(double), "外叶板竖向筋间距");


        /// <summary>
        /// 保温层突出长度左
        /// </summary>
        public static RevitParamProperty KeepWarm_OutLeftProperty = RevitParamProperty.Register(nameof(KeepWarm_OutLeft), typeof(double), "保温层突出长度左");
        /// <summary>
        /// 保温层突出长度右
        /// </summary>
        public static RevitParamProperty KeepWarm_OutRightProperty = RevitParamProperty.Register(nameof(KeepWarm_OutRight), typeof(double), "保温层突出长度右");
        /// <summary>
        /// 保温层上突出
        /// </summary>
        public static RevitParamProperty KeepWarm_OutUpProperty = RevitParamProperty.Register(nameof(KeepWarm_OutUp), typeof(double), "保温层上突出");
        /// <summary>
        /// 保温层下突出
        /// </summary>
        public static RevitParamProperty KeepWarm_OutDownProperty = RevitParamProperty.Register(nameof(KeepWarm_OutDown), typeof(double), "保温层下突出");
        /// <summary>
        /// 保温层厚度
        /// </summary>
        public static RevitParamProperty KeepWarm_ThicknessProperty = RevitParamProperty.Register(nameof(KeepWarm_Thickness), typeof(double), "保温层厚度");


        #endregion

        #region Bottom/腰底筋

        /// <summary>
        /// 底筋排数
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_RowCountProperty = RevitParamProperty.Register(nameof(Rebar_Bottom_RowCount), typeof(int), "底筋排数");
        /// <summary>
        /// 底筋高差01
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_RowDistance1To0Property = RevitParamProperty.Register_Double(nameof(Rebar_Bottom_RowDistance1To0), "底筋高差01", 1, 100000);
        /// <summary>
        /// 底筋高差12
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_RowDistance2To1Property = RevitParamProperty.Register_Double(nameof(Rebar_Bottom_RowDistance2To1), "底筋高差12", 1, 100000);
        /// <summary>
        /// 底筋距底
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_Distance_Row0ToBottomProperty = RevitParamProperty.Register_Double(nameof(Rebar_Bottom_Distance_Row0ToBottom), "底筋距底", 1, 100000);
        /// <summary>
        /// 底筋位置
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_0ToEdgeProperty = RevitParamProperty.Register_Double(nameof(Rebar_Bottom_0ToEdge), "底筋位置", 1, 100000);

        /// <summary>
        /// 腰筋排数
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_RowCountProperty = RevitParamProperty.Register_Int(nameof(Rebar_Lumbar_RowCount), "腰筋排数");
        /// <summary>
        /// 腰筋距顶
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row0ToTopProperty = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row0ToTop), "腰筋距顶", 1, 100000);
        /// <summary>
        /// 腰筋间距01
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row1To0Property = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row1To0), "腰筋间距01", 1, 100000);
        /// <summary>
        /// 腰筋间距12
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row2To1Property = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row2To1), "腰筋间距12", 1, 100000);
        /// <summary>
        /// 腰筋间距23
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row3To2Property = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row3To2), "腰筋间距23", 1, 100000);
        /// <summary>
        /// 腰筋间距34
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row4To3Property = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row4To3), "腰筋间距34", 1, 100000);
        /// <summary>
        /// 腰筋间距45
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row5To4Property = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row5To4), "腰筋间距45", 1, 100000);
        /// <summary>
        /// 腰筋间距56
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row6To5Property = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row6To5), "腰筋间距56", 1, 100000);
        /// <summary>
        /// 腰筋间距67
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row7To6Property = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row7To6), "腰筋间距67", 1, 100000);

        /// <summary>
        /// 腰筋位置
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_Distance_Row0ToEdgeProperty = RevitParamProperty.Register_Double(nameof(Rebar_Lumbar_Distance_Row0ToEdge), "腰筋位置", 1, 100000);

        #endregion

        #region LeftGroove/左凹槽

        /// <summary>
        /// 左凹槽厚
        /// </summary>
        public static RevitParamProperty LeftGrooveThicknessProperty = RevitParamProperty.Register_Double(nameof(LeftGrooveThickness), "左凹槽厚", -100000, 100000);
        /// <summary>
        /// 左凹槽宽
        /// </summary>
        public static RevitParamProperty LeftGrooveWidthProperty = RevitParamProperty.Register_Double(nameof(LeftGrooveWidth), "左凹槽宽", -100000, 100000);


        #endregion

        #region RightGroove/右凹槽

        /// <summary>
        /// 右凹槽厚
        /// </summary>
        public static RevitParamProperty RightGrooveThicknessProperty = RevitParamProperty.Register_Double(nameof(RightGrooveThickness), "右凹槽厚", -100000, 100000);
        /// <summary>
        /// 右凹槽宽
        /// </summary>
        public static RevitParamProperty RightGrooveWidthProperty = RevitParamProperty.Register_Double(nameof(RightGrooveWidth), "右凹槽宽", -100000, 100000);

        #endregion

        #region KeySlot/键槽

        /// <summary>
        /// 是否需要键槽
        /// </summary>
        public static RevitParamProperty KeySlot_IsNeedProperty = RevitParamProperty.Register_Int(nameof(KeySlot_IsNeed), "是否需要键槽");
        /// <summary>
        /// 键槽宽
        /// </summary>
        public static RevitParamProperty KeySlot_WidthProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Width), "键槽宽", 1, 100000);
        /// <summary>
        /// 键槽高
        /// </summary>
        public static RevitParamProperty KeySlot_HeightProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Height), "键槽高", 1, 100000);
        /// <summary>
        /// 键槽间距
        /// </summary>
        public static RevitParamProperty KeySlot_SpaceProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Space), "键槽间距", 1, 100000);
        /// <summary>
        /// 键槽差厚
        /// </summary>
        public static RevitParamProperty KeySlot_ThicknessDiffProperty = RevitParamProperty.Register_Double(nameof(KeySlot_ThicknessDiff), "键槽差厚", 1, 100000);
        /// <summary>
        /// t
        /// </summary>
        public static RevitParamProperty KeySlot_DepthProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Depth), "t", 1, 100000);
        /// <summary>
        /// 键槽宽右
        /// </summary>
        public static RevitParamProperty KeySlot_Width_RightProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Width_Right), "键槽宽右", 1, 100000);
        /// <summary>
        /// 键槽高右
        /// </summary>
        public static RevitParamProperty KeySlot_Height_RightProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Height_Right), "键槽高右", 1, 100000);
        /// <summary>
        /// 键槽间距右
        /// </summary>
        public static RevitParamProperty KeySlot_Space_RightProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Space_Right), "键槽间距右", 1, 100000);
        /// <summary>
        /// 键槽差厚右
        /// </summary>
        public static RevitParamProperty KeySlot_ThicknessDiff_RightProperty = RevitParamProperty.Register_Double(nameof(KeySlot_ThicknessDiff_Right), "键槽差厚右", 1, 100000);
        /// <summary>
        /// 键槽距底左
        /// </summary>
        public static RevitParamProperty KeySlot_Distance_ToBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Distance_ToBottom_Left), "键槽距底左", 1, 100000);
        /// <summary>
        /// 键槽距底右
        /// </summary>
        public static RevitParamProperty KeySlot_Distance_ToBottom_RightProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Distance_ToBottom_Right), "键槽距底右", 1, 100000);
        /// <summary>
        /// t右
        /// </summary>
        public static RevitParamProperty KeySlot_Depth_RightProperty = RevitParamProperty.Register_Double(nameof(KeySlot_Depth_Right), "t右", 1, 100000);


        #endregion

        #region Hoist/吊装

        /// <summary>
        /// 是否粗糙面
        /// </summary>
        public static RevitParamProperty IsRoughFaceProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(IsRoughFace), null, -1);
        /// <summary>
        /// Qr左
        /// </summary>
        public static RevitParamProperty Hoist_QrLeftProperty = RevitParamProperty.Register_Double(nameof(Hoist_QrLeft), "Qr左", -100000, 100000);
        /// <summary>
        /// Qr右
        /// </summary>
        public static RevitParamProperty Hoist_QrRightProperty = RevitParamProperty.Register_Double(nameof(Hoist_QrRight), "Qr右", -100000, 100000);
        /// <summary>
        /// 吊点数
        /// </summary>
        public static RevitParamProperty Hoist_CountProperty = RevitParamProperty.Register_Int(nameof(Hoist_Count), "吊点数");
        /// <summary>
        /// 吊点类型
        /// </summary>
        public static RevitParamProperty Hoist_TypeProperty = RevitParamProperty.Register_Int(nameof(Hoist_Type), "吊点类型");
        /// <summary>
        /// 吊点距边
        /// </summary>
        public static RevitParamProperty HangingPointEdgeProperty = RevitParamProperty.Register(nameof(HangingPointEdge), typeof(double), "吊点距边");
        /// <summary>
        /// 吊点位置左
        /// </summary>
        public static RevitParamProperty Hoist_Distance1_ToLeftProperty = RevitParamProperty.Register_Double(nameof(Hoist_Distance1_ToLeft), "吊点位置左", 1, 100000);
        /// <summary>
        /// 吊点位置左2
        /// </summary>
        public static RevitParamProperty Hoist_Distance2_ToLeftProperty = RevitParamProperty.Register_Double(nameof(Hoist_Distance2_ToLeft), "吊点位置左2", 1, 100000);
        /// <summary>
        /// 吊点位置右
        /// </summary>
        public static RevitParamProperty Hoist_Distance1_ToRightProperty = RevitParamProperty.Register_Double(nameof(Hoist_Distance1_ToRight), "吊点位置右", 1, 100000);
        /// <summary>
        /// 吊点位置右2
        /// </summary>
        public static RevitParamProperty Hoist_Distance2_ToRightProperty = RevitParamProperty.Register_Double(nameof(Hoist_Distance2_ToRight), "吊点位置右2", 1, 100000);
        /// <summary>
        /// 吊点的栈位置
        /// </summary>
        public static RevitParamProperty Hoist_IsAssignCoreProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(Hoist_IsAssignCore), null, -1);

        /// <summary>
        /// 吊环类型
        /// </summary>
        public static RevitParamProperty Ring_SelectedTypeProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(Ring_SelectedType), null, -1);

        /// <summary>
        /// 吊环型号
        /// </summary>
        public static RevitParamProperty Ring_SelectedLevelProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Ring_SelectedLevel), null, "-1");

        /// <summary>
        /// 吊环调节系数
        /// </summary>
        public static RevitParamProperty Ring_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double(nameof(Ring_AdjustRatio), -100000, 100000, -1);

        /// <summary>
        /// 吊环直径（d）
        /// </summary>
        public static RevitParamProperty Ring_DiameterProperty = RevitParamProperty.Register_Double(nameof(Ring_Diameter), "吊环直径", 1, 100000);

        /// <summary>
        /// 吊环长度（H）
        /// </summary>
        public static RevitParamProperty Ring_Length_HProperty = RevitParamProperty.Register_ExpandParam_Double(nameof(Ring_Length_H), -100000, 100000, -1);

        /// <summary>
        /// 吊环上部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_TopProperty = RevitParamProperty.Register_Double(nameof(Ring_Height_Top), "吊环上部高度", 1, 100000);

        /// <summary>
        /// 吊环弯折内径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameterProperty = RevitParamProperty.Register_Double(nameof(Ring_TurnDiameter), "吊环弯折内径", 1, 100000);

        /// <summary>
        /// 吊环下部高度
        /// </summary>
        public static RevitParamProperty Ring_Height_BottomProperty = RevitParamProperty.Register_Double(nameof(Ring_Height_Bottom), "吊环下部高度", 1, 100000);

        /// <summary>
        /// 吊环下部转弯直径
        /// </summary>
        public static RevitParamProperty Ring_TurnDiameter_BottomProperty = RevitParamProperty.Register_Double(nameof(Ring_TurnDiameter_Bottom), "吊环下部转弯直径", 1, 100000);

        /// <summary>
        /// 吊环下部弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Ring_HookLength_BottomProperty = RevitParamProperty.Register_Double(nameof(Ring_HookLength_Bottom), "吊环下部弯勾平直段长度", 1, 100000);

        /// <summary>
        /// 螺母调节系数
        /// </summary>
        public static RevitParamProperty Nut_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double(nameof(Nut_AdjustRatio), -100000, 100000, -1);

        /// <summary>
        /// 螺母类型
        /// </summary>
        public static RevitParamProperty Nut_ElementIdProperty = RevitParamProperty.Register(nameof(Nut_ElementId), typeof(ElementId), "螺母类型");

        /// <summary>
        /// 吊钉调节系数
        /// </summary>
        public static RevitParamProperty Sling_AdjustRatioProperty = RevitParamProperty.Register_ExpandParam_Double(nameof(Sling_AdjustRatio), -100000, 100000, -1);

        /// <summary>
        /// 吊钉类型
        /// </summary>
        public static RevitParamProperty Sling_ElementIdProperty = RevitParamProperty.Register(nameof(Sling_ElementId), typeof(ElementId), "吊钉类型");


        //套筒的几个值
        /// <summary>
        /// 套筒选型
        /// </summary>
        public static RevitParamProperty Left_Sleeve_TypeProperty = RevitParamProperty.Register(nameof(Left_Sleeve_Type), typeof(string), "套筒选型");
        /// <summary>
        /// 上层套筒选型
        /// </summary>
        public static RevitParamProperty Left_Sleeve_Type_UpProperty = RevitParamProperty.Register(nameof(Left_Sleeve_Type_Up), typeof(string), "上层套筒选型");
        /// <summary>
        /// 右套筒选型
        /// </summary>
        public static RevitParamProperty Right_Sleeve_TypeProperty = RevitParamProperty.Register(nameof(Right_Sleeve_Type), typeof(string), "右套筒选型");
        /// <summary>
        /// 右上层套筒选型
        /// </summary>
        public static RevitParamProperty Right_Sleeve_Type_UpProperty = RevitParamProperty.Register(nameof(Right_Sleeve_Type_Up), typeof(string), "右上层套筒选型");
        /// <summary>
        /// 墙身套筒选型
        /// </summary>
        public static RevitParamProperty Body_Sleeve_TypeProperty = RevitParamProperty.Register(nameof(Body_Sleeve_Type), typeof(string), "墙身套筒选型");
        /// <summary>
        /// 墙身上层套筒选型
        /// </summary>
        public static RevitParamProperty Body_Sleeve_Type_UpProperty = RevitParamProperty.Register(nameof(Body_Sleeve_Type_Up), typeof(string), "墙身上层套筒选型");
        #endregion

        #region Sleeve/墙身钢筋

        /// <summary>
        /// 墙身套筒选型
        /// </summary>
        public static RevitParamProperty Sleeve_TypeProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Sleeve_Type), null, "-1");

        /// <summary>
        /// (左)纵筋距底
        /// </summary>
        public static RevitParamProperty RebarV_Distance_ToBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_Distance_ToBottom_Left), "(左)纵筋距底", 1, 100000);
        /// <summary>
        /// (左)纵筋间距左
        /// </summary>
        public static RevitParamProperty RebarV_Space_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_Space_Left), "(左)纵筋间距左", 1, 100000);
        /// <summary>
        /// (左)箍筋直径
        /// </summary>
        public static RevitParamProperty Hooping_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Hooping_Diameter_Left), "(左)箍筋直径", 1, 100000);


        /// <summary>
        /// (右)纵筋距底
        /// </summary>
        public static RevitParamProperty RebarV_Distance_ToBottom_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_Distance_ToBottom_Right), "(右)纵筋距底", 1, 100000);
        /// <summary>
        /// (右)纵筋间距左
        /// </summary>
        public static RevitParamProperty RebarV_Space_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_Space_Right), "(右)纵筋间距左", 1, 100000);
        /// <summary>
        /// (右)箍筋直径
        /// </summary>
        public static RevitParamProperty Hooping_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(Hooping_Diameter_Right), "(右)箍筋直径", 1, 100000);

        /// <summary>
        /// (左)软管方向
        /// </summary>
        public static RevitParamProperty Hose_Direction_LeftProperty = RevitParamProperty.Register_Int(nameof(Hose_Direction_Left), "(左)软管方向");
        /// <summary>
        /// (右)软管方向
        /// </summary>
        public static RevitParamProperty Hose_Direction_RightProperty = RevitParamProperty.Register_Int(nameof(Hose_Direction_Right), "(右)软管方向");

        #endregion

        #region Hole/墙洞


        /// <summary>
        /// 洞口位置左
        /// </summary>
        public static RevitParamProperty Hole_Location_LeftProperty = RevitParamProperty.Register_Double(nameof(Hole_Location_Left), "洞口位置左", 0, 100000);
        /// <summary>
        /// 洞口位置右
        /// </summary>
        public static RevitParamProperty Hole_Location_RightProperty = RevitParamProperty.Register_Double(nameof(Hole_Location_Right), "洞口位置右", 0, 100000);
        /// <summary>
        /// 洞间墙宽
        /// </summary>
        public static RevitParamProperty Hole_Width_CenterProperty = RevitParamProperty.Register_Double(nameof(Hole_Width_Center), "洞间墙宽", 1, 100000);
        /// <summary>
        /// 洞口宽度左
        /// </summary>
        public static RevitParamProperty Hole_Width_LeftProperty = RevitParamProperty.Register_Double(nameof(Hole_Width_Left), "洞口宽度左", 0, 100000);
        /// <summary>
        /// 洞口宽度右
        /// </summary>
        public static RevitParamProperty Hole_Width_RightProperty = RevitParamProperty.Register_Double(nameof(Hole_Width_Right), "洞口宽度右", 0, 100000);
        /// <summary>
        /// 洞口高度右
        /// </summary>
        public static RevitParamProperty Hole_Height_RightProperty = RevitParamProperty.Register_Double(nameof(Hole_Height_Right), "洞口高度右", 1, 100000);

        /// <summary>
        /// X1
        /// </summary>
        public static RevitParamProperty Hole_X1Property = RevitParamProperty.Register_Double(nameof(Hole_X1), "X1", 0, 100000);
        /// <summary>
        /// X2
        /// </summary>
        public static RevitParamProperty Hole_X2Property = RevitParamProperty.Register_Double(nameof(Hole_X2), "X2", 0, 100000);
        #endregion

        #region HoopingV/竖向箍筋

        /// <summary>
        /// 1G直径
        /// </summary>
        public static RevitParamProperty HoopingV_1G_DiameterProperty = RevitParamProperty.Register_Double(nameof(HoopingV_1G_Diameter), "1G直径", 1, 100000);
        /// <summary>
        /// 1G间距
        /// </summary>
        public static RevitParamProperty HoopingV_1G_SpaceProperty = RevitParamProperty.Register_Double(nameof(HoopingV_1G_Space), "1G间距", 1, 100000);
        /// <summary>
        /// 1Gb2
        /// </summary>
        public static RevitParamProperty HoopingV_1G_b2Property = RevitParamProperty.Register_Double(nameof(HoopingV_1G_b2), "1Gb2", 1, 100000);
        /// <summary>
        /// 1Ga1
        /// </summary>
        public static RevitParamProperty HoopingV_1G_a1Property = RevitParamProperty.Register_Double(nameof(HoopingV_1G_a1), "1Ga1", 1, 100000);
        /// <summary>
        /// 1Ga2
        /// </summary>
        public static RevitParamProperty HoopingV_1G_a2Property = RevitParamProperty.Register_Double(nameof(HoopingV_1G_a2), "1Ga2", 1, 100000);
        /// <summary>
        /// 左1G可见性
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_IsVisibleProperty = RevitParamProperty.Register_Int(nameof(HoopingV_1G_Left_IsVisible), "左1G可见性");
        /// <summary>
        /// 右1G可见性
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Right_IsVisibleProperty = RevitParamProperty.Register_Int(nameof(HoopingV_1G_Right_IsVisible), "右1G可见性");

        /// <summary>
        /// 洞边(左)根数
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_CountProperty = RevitParamProperty.Register_Int(nameof(HoopingV_1G_Left_Count), "左1G根数");
        /// <summary>
        /// 洞边(右)根数
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Right_CountProperty = RevitParamProperty.Register_Int(nameof(HoopingV_1G_Right_Count), "右1G根数");
        /// <summary>
        /// 洞边(左)距边距离
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_Distance_ToEdgeProperty = RevitParamProperty.Register_Double(nameof(HoopingV_1G_Left_Distance_ToEdge), "左1Ga1", -100000, 100000);
        /// <summary>
        /// 洞边(右)距边距离
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Right_Distance_ToEdgeProperty = RevitParamProperty.Register_Double(nameof(HoopingV_1G_Right_Distance_ToEdge), "右1Ga1", -100000, 100000);
        /// <summary>
        /// 洞边(左)箍筋间距
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Left_SpaceProperty = RevitParamProperty.Register_Double(nameof(HoopingV_1G_Left_Space), "左1G间距", -100000, 100000);
        /// <summary>
        /// 洞边(右)箍筋间距
        /// </summary>
        public static RevitParamProperty HoopingV_1G_Right_SpaceProperty = RevitParamProperty.Register_Double(nameof(HoopingV_1G_Right_Space), "右1G间距", -100000, 100000);
        #endregion

        #region Lacing/拉筋
        /// <summary>
        /// 1L直径
        /// </summary>
        public static RevitParamProperty Lacing_1L_DiameterProperty = RevitParamProperty.Register_Double(nameof(Lacing_1L_Diameter), "1L直径", 1, 100000);
        /// <summary>
        /// 1L弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_1L_HookLengthProperty = RevitParamProperty.Register_Double(nameof(Lacing_1L_HookLength), "1L弯勾平直段长度", 1, 100000);


        /// <summary>
        /// 左边保护层厚度
        /// </summary>
        public static RevitParamProperty Protect_Thickness_LeftProperty = RevitParamProperty.Register_Double(nameof(Protect_Thickness_Left), "(左)保护层厚度", 1, 100000);
        /// <summary>
        /// 右边保护层厚度
        /// </summary>
        public static RevitParamProperty Protect_Thickness_RightProperty = RevitParamProperty.Register_Double(nameof(Protect_Thickness_Right), "(右)保护层厚度", 1, 100000);

        #endregion

        #region RebarV/竖向钢筋


        /// <summary>
        /// (左)箍筋类型
        /// </summary>
        public static RevitParamProperty Hooping_Type_LeftProperty = RevitParamProperty.Register_Int(nameof(Hooping_Type_Left), "(左)箍筋类型");
        /// <summary>
        /// (右)箍筋类型
        /// </summary>
        public static RevitParamProperty Hooping_Type_RightProperty = RevitParamProperty.Register_Int(nameof(Hooping_Type_Right), "(右)箍筋类型");

        /// <summary>
        /// (左)3a直径
        /// </summary>
        public static RevitParamProperty RebarV_3a_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_Diameter_Left), "(左)3a直径", 1, 100000);
        /// <summary>
        /// (右)3a直径
        /// </summary>
        public static RevitParamProperty RebarV_3a_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_Diameter_Right), "(右)3a直径", 1, 100000);


        /// <summary>
        /// (左)边缘钢筋可见性
        /// </summary>
        public static RevitParamProperty RebarV_3a_Edge_IsVisible_LeftProperty = RevitParamProperty.Register_Int(nameof(RebarV_3a_Edge_IsVisible_Left), "(左)边缘钢筋可见性");
        /// <summary>
        /// (右)边缘钢筋可见性
        /// </summary>
        public static RevitParamProperty RebarV_3a_Edge_IsVisible_RightProperty = RevitParamProperty.Register_Int(nameof(RebarV_3a_Edge_IsVisible_Right), "(右)边缘钢筋可见性");

        /// <summary>
        /// (左)3a钢筋长度上
        /// </summary>
        public static RevitParamProperty RebarV_3a_LengthTop_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_LengthTop_Left), "(左)3a钢筋长度上", 1, 100000);
        /// <summary>
        /// (右)3a钢筋长度上
        /// </summary>
        public static RevitParamProperty RebarV_3a_LengthTop_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_LengthTop_Right), "(右)3a钢筋长度上", 1, 100000);

        /// <summary>
        /// (左)3a钢筋长度下
        /// </summary>
        public static RevitParamProperty RebarV_3a_LengthBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_LengthBottom_Left), "(左)3a钢筋长度下", 1, 100000);
        /// <summary>
        /// (右)3a钢筋长度下
        /// </summary>
        public static RevitParamProperty RebarV_3a_LengthBottom_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_LengthBottom_Right), "(右)3a钢筋长度下", 1, 100000);

        /// <summary>
        /// (左)3a弯勾方向上
        /// </summary>
        public static RevitParamProperty RebarV_3a_OutTypeTop_LeftProperty = RevitParamProperty.Register_Int(nameof(RebarV_3a_OutTypeTop_Left), "(左)3a弯勾方向上");
        /// <summary>
        /// (右)3a弯勾方向上
        /// </summary>
        public static RevitParamProperty RebarV_3a_OutTypeTop_RightProperty = RevitParamProperty.Register_Int(nameof(RebarV_3a_OutTypeTop_Right), "(右)3a弯勾方向上");

        /// <summary>
        /// (左)3a弯勾方向下
        /// </summary>
        public static RevitParamProperty RebarV_3a_OutTypeBottom_LeftProperty = RevitParamProperty.Register_Int("RebarV_3a_OutTypeBottom_eft", "(左)3a弯勾方向下");
        /// <summary>
        /// (右)3a弯勾方向下
        /// </summary>
        public static RevitParamProperty RebarV_3a_OutTypeBottom_RightProperty = RevitParamProperty.Register_Int(nameof(RebarV_3a_OutTypeBottom_Right), "(右)3a弯勾方向下");

        /// <summary>
        /// (左)3a弯勾平直段长度上
        /// </summary>
        public static RevitParamProperty RebarV_3a_HookLengthTop_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_HookLengthTop_Left), "(左)3a弯勾平直段长度上", 1, 100000);

        /// <summary>
        /// (右)3a弯勾平直段长度上
        /// </summary>
        public static RevitParamProperty RebarV_3a_HookLengthTop_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_HookLengthTop_Right), "(右)3a弯勾平直段长度上", 1, 100000);

        /// <summary>
        /// (左)3a弯勾平直段长度下
        /// </summary>
        public static RevitParamProperty RebarV_3a_HookLengthBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_HookLengthBottom_Left), "(左)3a弯勾平直段长度下", 1, 100000);
        /// <summary>
        /// (右)3a弯勾平直段长度下
        /// </summary>
        public static RevitParamProperty RebarV_3a_HookLengthBottom_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3a_HookLengthBottom_Right), "(右)3a弯勾平直段长度下", 1, 100000);


        /// <summary>
        /// (左)3b直径
        /// </summary>
        public static RevitParamProperty RebarV_3b_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3b_Diameter_Left), "(左)3b直径", 1, 100000);
        /// <summary>
        /// (右)3b直径
        /// </summary>
        public static RevitParamProperty RebarV_3b_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3b_Diameter_Right), "(右)3b直径", 1, 100000);




        /// <summary>
        /// (左)2ZaL数
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Count_LeftProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZaL_Count_Left), "(左)2ZaL数");
        /// <summary>
        /// (右)2ZaL数
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Count_RightProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZaL_Count_Right), "(右)2ZaL数");


        /// <summary>
        /// (左)2ZaL直径
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Diameter_Left), "(左)2ZaL直径", 1, 100000);
        /// <summary>
        /// (右)2ZaL直径
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Diameter_Right), "(右)2ZaL直径", 1, 100000);

        /// <summary>
        /// (左)2ZaL间距
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Space_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Space_Left), "(左)2ZaL间距", 1, 100000);
        /// <summary>
        /// (右)2ZaL间距
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Space_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Space_Right), "(右)2ZaL间距", 1, 100000);

        /// <summary>
        /// (左)2ZaL距口
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Distance_ToEdge_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Distance_ToEdge_Left), "(左)2ZaL距口", 1, 100000);
        /// <summary>
        /// (右)2ZaL距口
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Distance_ToEdge_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Distance_ToEdge_Right), "(右)2ZaL距口", 1, 100000);

        /// <summary>
        /// (左)2ZaL距2ZbL
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Distance_To2Zbl_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Distance_To2Zbl_Left), "(左)2ZaL距2ZbL", 1, 100000);
        /// <summary>
        /// (右)2ZaL距2ZbL
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_Distance_To2Zbl_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_Distance_To2Zbl_Right), "(右)2ZaL距2ZbL", 1, 100000);

        /// <summary>
        /// (左)2ZaL钢筋长度上
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_LengthTop_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_LengthTop_Left), "(左)2ZaL钢筋长度上", 1, 100000);
        /// <summary>
        /// (右)2ZaL钢筋长度上
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_LengthTop_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_LengthTop_Right), "(右)2ZaL钢筋长度上", 1, 100000);

        /// <summary>
        /// (左)2ZaL钢筋长度下
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_LengthBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_LengthBottom_Left), "(左)2ZaL钢筋长度下", 1, 100000);
        /// <summary>
        /// (右)2ZaL钢筋长度下
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_LengthBottom_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_LengthBottom_Right), "(右)2ZaL钢筋长度下", 1, 100000);

        /// <summary>
        /// (左)2ZaL弯勾方向上
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_OutTypeTop_LeftProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZaL_OutTypeTop_Left), "(左)2ZaL弯勾方向上");
        /// <summary>
        /// (右)2ZaL弯勾方向上
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_OutTypeTop_RightProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZaL_OutTypeTop_Right), "(右)2ZaL弯勾方向上");

        /// <summary>
        /// (左)2ZaL弯勾方向下
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_OutTypeBottom_LeftProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZaL_OutTypeBottom_Left), "(左)2ZaL弯勾方向下");
        /// <summary>
        /// (右)2ZaL弯勾方向下
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_OutTypeBottom_RightProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZaL_OutTypeBottom_Right), "(右)2ZaL弯勾方向下");

        /// <summary>
        /// (左)2ZaL弯勾平直段长度上
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_HookLengthTop_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_HookLengthTop_Left), "(左)2ZaL弯勾平直段长度上", 1, 100000);

        /// <summary>
        /// (右)2ZaL弯勾平直段长度上
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_HookLengthTop_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_HookLengthTop_Right), "(右)2ZaL弯勾平直段长度上", 1, 100000);

        /// <summary>
        /// (左)2ZaL弯勾平直段长度下
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_HookLengthBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_HookLengthBottom_Left), "(左)2ZaL弯勾平直段长度下", 1, 100000);
        /// <summary>
        /// (右)2ZaL弯勾平直段长度下
        /// </summary>
        public static RevitParamProperty RebarV_2ZaL_HookLengthBottom_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZaL_HookLengthBottom_Right), "(右)2ZaL弯勾平直段长度下", 1, 100000);


        /// <summary>
        /// (左)2ZbL直径
        /// </summary>
        public static RevitParamProperty RebarV_2ZbL_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZbL_Diameter_Left), "(左)2ZbL直径", 1, 100000);
        /// <summary>
        /// (右)2ZbL直径
        /// </summary>
        public static RevitParamProperty RebarV_2ZbL_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZbL_Diameter_Right), "(右)2ZbL直径", 1, 100000);

        /// <summary>
        /// (左)2ZbL距左
        /// </summary>
        public static RevitParamProperty RebarV_2ZbL_Distance_ToLeft_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZbL_Distance_ToLeft_Left), "(左)2ZbL距左", 1, 100000);
        /// <summary>
        /// (右)2ZbL距左
        /// </summary>
        public static RevitParamProperty RebarV_2ZbL_Distance_ToLeft_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_2ZbL_Distance_ToLeft_Right), "(右)2ZbL距左", 1, 100000);

        /// <summary>
        /// (左)边缘2ZbL可见性
        /// </summary>
        public static RevitParamProperty RebarV_2ZbL_IsVisible_LeftProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZbL_IsVisible_Left), "(左)边缘2ZbL可见性");
        /// <summary>
        /// (右)边缘2ZbL可见性
        /// </summary>
        public static RevitParamProperty RebarV_2ZbL_IsVisible_RightProperty = RevitParamProperty.Register_Int(nameof(RebarV_2ZbL_IsVisible_Right), "(右)边缘2ZbL可见性");
        #endregion

        #region HoopingH/横向箍筋


        /// <summary>
        /// (左)2GcL距底
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Distance_ToBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Distance_ToBottom_Left), "(左)2GcL距底", 1, 100000);
        /// <summary>
        /// (右)2GcL距底
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Distance_ToBottom_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Distance_ToBottom_Right), "(右)2GcL距底", 1, 100000);

        /// <summary>
        /// (左)2GcL数
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Count_LeftProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GcL_Count_Left), "(左)2GcL数");
        /// <summary>
        /// (右)2GcL数
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Count_RightProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GcL_Count_Right), "(右)2GcL数");

        /// <summary>
        /// (左)2GcL间距
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Space_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Space_Left), "(左)2GcL间距", 0, 100000);
        /// <summary>
        /// (右)2GcL间距
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Space_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Space_Right), "(右)2GcL间距", 0, 100000);
        /// <summary>
        /// (左)2GcL间距1
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Space_Left1Property = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Space_Left1), "(左)2GcL间距1", 0, 100000);
        /// <summary>
        /// (右)2GcL间距1
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Space_Right1Property = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Space_Right1), "(右)2GcL间距1", 0, 100000);
        /// <summary>
        /// (左)2GcL间距2
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Space_Left2Property = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Space_Left2), "(左)2GcL间距2", 0, 100000);
        /// <summary>
        /// (右)2GcL间距2
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_Space_Right2Property = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_Space_Right2), "(右)2GcL间距2", 0, 100000);

        /// <summary>
        /// (左)2GcL-b2
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_b2_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_b2_Left), "(左)2GcL-b2", 1, 100000);
        /// <summary>
        /// (右)2GcL-b2
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_b2_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_b2_Right), "(右)2GcL-b2", 1, 100000);


        /// <summary>
        /// (左)2GcL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_HookLength_Left), "(左)2GcL弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)2GcL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HoopingH_2GcL_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GcL_HookLength_Right), "(右)2GcL弯勾平直段长度", 1, 100000);


        /// <summary>
        /// (左)2GbL距2GcL
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_Distance_To2GcL_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_Distance_To2GcL_Left), "(左)2GbL距2GcL", 1, 100000);
        /// <summary>
        /// (右)2GbL距2GcL
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_Distance_To2GcL_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_Distance_To2GcL_Right), "(右)2GbL距2GcL", 1, 100000);
        /// <summary>
        /// (左)2GbL间距
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_Space_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_Space_Left), "(左)2GbL间距", 1, 100000);
        /// <summary>
        /// (右)2GbL间距
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_Space_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_Space_Right), "(右)2GbL间距", 1, 100000);
        /// <summary>
        /// (左)2GbL-b2
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_b2_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_b2_Left), "(左)2GbL-b2", 1, 100000);
        /// <summary>
        /// (右)2GbL-b2
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_b2_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_b2_Right), "(右)2GbL-b2", 1, 100000);

        /// <summary>
        /// (左)2GbL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_HookLength_Left), "(左)2GbL弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)2GbL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HoopingH_2GbL_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GbL_HookLength_Right), "(右)2GbL弯勾平直段长度", 1, 100000);

        /// <summary>
        /// (左)2GdL距2GbL
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Distance_To2GbL_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GdL_Distance_To2GbL_Left), "(左)2GdL距2GbL", 1, 100000);
        /// <summary>
        /// (右)2GdL距2GbL
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Distance_To2GbL_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GdL_Distance_To2GbL_Right), "(右)2GdL距2GbL", 1, 100000);
        /// <summary>
        /// (左)2GdL距顶
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Distance_ToTop_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GdL_Distance_ToTop_Left), "(左)2GdL距顶", 1, 100000);
        /// <summary>
        /// (右)2GdL距顶
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Distance_ToTop_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GdL_Distance_ToTop_Right), "(右)2GdL距顶", 1, 100000);
        /// <summary>
        /// (左)2GdL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GdL_HookLength_Left), "(左)2GdL弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)2GdL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GdL_HookLength_Right), "(右)2GdL弯勾平直段长度", 1, 100000);

        /// <summary>
        /// (左)2GdL箍筋类型
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Type_LeftProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GdL_Type_Left), "(左)2GdL箍筋类型");
        /// <summary>
        /// (右)2GdL箍筋类型
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Type_RightProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GdL_Type_Right), "(右)2GdL箍筋类型");
        /// <summary>
        /// (左)2GdL是否伸出去
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_IsOut_LeftProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GdL_IsOut_Left), "(左)2GdL是否伸出去");
        /// <summary>
        /// (右)2GdL是否伸出去
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_IsOut_RightProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GdL_IsOut_Right), "(右)2GdL是否伸出去");

        /// <summary>
        /// (左)2GdL最后一根可见性
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Last_IsVisible_LeftProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GdL_Last_IsVisible_Left), "(左)2GdL最后一根可见性");
        /// <summary>
        /// (右)2GdL最后一根可见性
        /// </summary>
        public static RevitParamProperty HoopingH_2GdL_Last_IsVisible_RightProperty = RevitParamProperty.Register_Int(nameof(HoopingH_2GdL_Last_IsVisible_Right), "(右)2GdL最后一根可见性");


        // 2Ga钢筋
        /// <summary>
        /// (左)2GaL距底
        /// </summary>
        public static RevitParamProperty HoopingH_2GaL_Distance_ToBottom_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GaL_Distance_ToBottom_Left), "(左)2GaL距底", 1, 100000);
        /// <summary>
        /// (右)2GaL距底
        /// </summary>
        public static RevitParamProperty HoopingH_2GaL_Distance_ToBottom_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GaL_Distance_ToBottom_Right), "(右)2GaL距底", 1, 100000);
        /// <summary>
        /// (左)2GaL间距
        /// </summary>
        public static RevitParamProperty HoopingH_2GaL_Space_LeftProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GaL_Space_Left), "(左)2GaL间距", 1, 100000);
        /// <summary>
        /// (右)2GaL间距
        /// </summary>
        public static RevitParamProperty HoopingH_2GaL_Space_RightProperty = RevitParamProperty.Register_Double(nameof(HoopingH_2GaL_Space_Right), "(右)2GaL间距", 1, 100000);
        #endregion

        #region Lacing/边缘构件钢筋

        /// <summary>
        /// (左)2LcL直径
        /// </summary>
        public static RevitParamProperty Lacing_2LcL_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LcL_Diameter_Left), "(左)2LcL直径", 1, 100000);
        /// <summary>
        /// (右)2LcL直径
        /// </summary>
        public static RevitParamProperty Lacing_2LcL_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LcL_Diameter_Right), "(右)2LcL直径", 1, 100000);
        /// <summary>
        /// (左)2LcL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_2LcL_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LcL_HookLength_Left), "(左)2LcL弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)2LcL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_2LcL_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LcL_HookLength_Right), "(右)2LcL弯勾平直段长度", 1, 100000);

        /// <summary>
        /// (左)2LbL直径
        /// </summary>
        public static RevitParamProperty Lacing_2LbL_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LbL_Diameter_Left), "(左)2LbL直径", 1, 100000);
        /// <summary>
        /// (右)2LbL直径
        /// </summary>
        public static RevitParamProperty Lacing_2LbL_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LbL_Diameter_Right), "(右)2LbL直径", 1, 100000);
        /// <summary>
        /// (左)2LbL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_2LbL_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LbL_HookLength_Left), "(左)2LbL弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)2LbL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_2LbL_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LbL_HookLength_Right), "(右)2LbL弯勾平直段长度", 1, 100000);


        /// <summary>
        /// (左)2LaL直径
        /// </summary>
        public static RevitParamProperty Lacing_2LaL_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LaL_Diameter_Left), "(左)2LaL直径", 1, 100000);
        /// <summary>
        /// (右)2LaL直径
        /// </summary>
        public static RevitParamProperty Lacing_2LaL_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LaL_Diameter_Right), "(右)2LaL直径", 1, 100000);
        /// <summary>
        /// (左)2LaL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_2LaL_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LaL_HookLength_Left), "(左)2LaL弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)2LaL弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_2LaL_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_2LaL_HookLength_Right), "(右)2LaL弯勾平直段长度", 1, 100000);

        /// <summary>
        /// (左)3Lc直径
        /// </summary>
        public static RevitParamProperty Lacing_3Lc_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lc_Diameter_Left), "(左)3Lc直径", 1, 100000);
        /// <summary>
        /// (右)3Lc直径
        /// </summary>
        public static RevitParamProperty Lacing_3Lc_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lc_Diameter_Right), "(右)3Lc直径", 1, 100000);
        /// <summary>
        /// (左)3Lc弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_3Lc_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lc_HookLength_Left), "(左)3Lc弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)3Lc弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_3Lc_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lc_HookLength_Right), "(右)3Lc弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (左)3Lb直径
        /// </summary>
        public static RevitParamProperty Lacing_3Lb_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lb_Diameter_Left), "(左)3Lb直径", 1, 100000);
        /// <summary>
        /// (右)3Lb直径
        /// </summary>
        public static RevitParamProperty Lacing_3Lb_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lb_Diameter_Right), "(右)3Lb直径", 1, 100000);
        /// <summary>
        /// (左)3Lb弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_3Lb_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lb_HookLength_Left), "(左)3Lb弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)3Lb弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_3Lb_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_3Lb_HookLength_Right), "(右)3Lb弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (左)3La直径
        /// </summary>
        public static RevitParamProperty Lacing_3La_Diameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_3La_Diameter_Left), "(左)3La直径", 1, 100000);
        /// <summary>
        /// (右)3La直径
        /// </summary>
        public static RevitParamProperty Lacing_3La_Diameter_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_3La_Diameter_Right), "(右)3La直径", 1, 100000);
        /// <summary>
        /// (左)3La弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_3La_HookLength_LeftProperty = RevitParamProperty.Register_Double(nameof(Lacing_3La_HookLength_Left), "(左)3La弯勾平直段长度", 1, 100000);
        /// <summary>
        /// (右)3La弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_3La_HookLength_RightProperty = RevitParamProperty.Register_Double(nameof(Lacing_3La_HookLength_Right), "(右)3La弯勾平直段长度", 1, 100000);

        #endregion

        #region LacingHole/墙洞拉筋

        /// <summary>
        /// 洞下拉筋弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_HoleDown_HookLengthProperty = RevitParamProperty.Register_Double(nameof(Lacing_HoleDown_HookLength), "洞下拉筋弯勾平直段长度", 1, 100000);
        /// <summary>
        /// 洞下拉筋直径
        /// </summary>
        public static RevitParamProperty Lacing_HoleDown_DiameterProperty = RevitParamProperty.Register_Double(nameof(Lacing_HoleDown_Diameter), "洞下拉筋直径", 1, 100000);

        /// <summary>
        /// 洞间墙拉筋弯勾平直段长度
        /// </summary>
        public static RevitParamProperty Lacing_Hole_HookLengthProperty = RevitParamProperty.Register_Double(nameof(Lacing_Hole_HookLength), "洞间墙拉筋弯勾平直段长度", 1, 100000);
        /// <summary>
        /// 洞间墙拉筋直径
        /// </summary>
        public static RevitParamProperty Lacing_Hole_DiameterProperty = RevitParamProperty.Register_Double(nameof(Lacing_Hole_Diameter), "洞间墙拉筋直径", 1, 100000);
        #endregion

        #region Sleeve/套筒

        /// <summary>
        /// (左)套筒外径d
        /// </summary>
        public static RevitParamProperty Sleeve_OutSideDiameter_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_OutSideDiameter_Left), "(左)套筒外径d", 1, 100000);
        /// <summary>
        /// (右)套筒外径d
        /// </summary>
        public static RevitParamProperty Sleeve_OutSideDiameter_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_OutSideDiameter_Right), "(右)套筒外径d", 1, 100000);
        /// <summary>
        /// (左)套筒高度L
        /// </summary>
        public static RevitParamProperty Sleeve_Height_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Height_Left), "(左)套筒高度L", 1, 100000);
        /// <summary>
        /// (右)套筒高度L
        /// </summary>
        public static RevitParamProperty Sleeve_Height_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Height_Right), "(右)套筒高度L", 1, 100000);
        /// <summary>
        /// (左)套筒内螺纹孔深度L2
        /// </summary>
        public static RevitParamProperty Sleeve_Depth_L2_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Depth_L2_Left), "(左)套筒内螺纹孔深度L2", 1, 100000);
        /// <summary>
        /// (右)套筒内螺纹孔深度L2
        /// </summary>
        public static RevitParamProperty Sleeve_Depth_L2_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Depth_L2_Right), "(右)套筒内螺纹孔深度L2", 1, 100000);
        /// <summary>
        /// (左)套筒螺纹端连接钢筋直径d1
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D1_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D1_Left), "(左)套筒螺纹端连接钢筋直径d1", 1, 100000);
        /// <summary>
        /// (右)套筒螺纹端连接钢筋直径d1
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D1_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D1_Right), "(右)套筒螺纹端连接钢筋直径d1", 1, 100000);
        /// <summary>
        /// (左)套筒灌浆端连接钢筋直径d2
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D2_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D2_Left), "(左)套筒灌浆端连接钢筋直径d2", 1, 100000);
        /// <summary>
        /// (右)套筒灌浆端连接钢筋直径d2
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D2_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D2_Right), "(右)套筒灌浆端连接钢筋直径d2", 1, 100000);
        /// <summary>
        /// (左)套筒灌浆孔位置a
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_a_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_a_Left), "(左)套筒灌浆孔位置a", 1, 100000);
        /// <summary>
        /// (右)套筒灌浆孔位置a
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_a_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_a_Right), "(右)套筒灌浆孔位置a", 1, 100000);
        /// <summary>
        /// (左)套筒灌浆孔位置b
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_b_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_b_Left), "(左)套筒灌浆孔位置b", 1, 100000);
        /// <summary>
        /// (右)套筒灌浆孔位置b
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_b_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_b_Right), "(右)套筒灌浆孔位置b", 1, 100000);


        /// <summary>
        /// (左)套筒外径d1
        /// </summary>
        public static RevitParamProperty Sleeve_OutSideDiameter_Left1Property = RevitParamProperty.Register_Double(nameof(Sleeve_OutSideDiameter_Left1), "(左)套筒外径d1", 1, 100000);
        /// <summary>
        /// (右)套筒外径d1
        /// </summary>
        public static RevitParamProperty Sleeve_OutSideDiameter_Right1Property = RevitParamProperty.Register_Double(nameof(Sleeve_OutSideDiameter_Right1), "(右)套筒外径d1", 1, 100000);
        /// <summary>
        /// (左)套筒高度L1
        /// </summary>
        public static RevitParamProperty Sleeve_Height_Left1Property = RevitParamProperty.Register_Double(nameof(Sleeve_Height_Left1), "(左)套筒高度L1", 1, 100000);
        /// <summary>
        /// (右)套筒高度L1
        /// </summary>
        public static RevitParamProperty Sleeve_Height_Right1Property = RevitParamProperty.Register_Double(nameof(Sleeve_Height_Right1), "(右)套筒高度L1", 1, 100000);
        /// <summary>
        /// (左)套筒内螺纹孔深度L21
        /// </summary>
        public static RevitParamProperty Sleeve_Depth_L21_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Depth_L21_Left), "(左)套筒内螺纹孔深度L21", 1, 100000);
        /// <summary>
        /// (右)套筒内螺纹孔深度L21
        /// </summary>
        public static RevitParamProperty Sleeve_Depth_L21_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Depth_L21_Right), "(右)套筒内螺纹孔深度L21", 1, 100000);
        /// <summary>
        /// (左)套筒螺纹端连接钢筋直径d11
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D11_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D11_Left), "(左)套筒螺纹端连接钢筋直径d11", 1, 100000);
        /// <summary>
        /// (右)套筒螺纹端连接钢筋直径d11
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D11_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D11_Right), "(右)套筒螺纹端连接钢筋直径d11", 1, 100000);
        /// <summary>
        /// (左)套筒灌浆端连接钢筋直径d21
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D21_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D21_Left), "(左)套筒灌浆端连接钢筋直径d21", 1, 100000);
        /// <summary>
        /// (右)套筒灌浆端连接钢筋直径d21
        /// </summary>
        public static RevitParamProperty Sleeve_Rebar_Diameter_D21_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_Rebar_Diameter_D21_Right), "(右)套筒灌浆端连接钢筋直径d21", 1, 100000);
        /// <summary>
        /// (左)套筒灌浆孔位置a1
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_a1_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_a1_Left), "(左)套筒灌浆孔位置a1", 1, 100000);
        /// <summary>
        /// (右)套筒灌浆孔位置a1
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_a1_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_a1_Right), "(右)套筒灌浆孔位置a1", 1, 100000);
        /// <summary>
        /// (左)套筒灌浆孔位置b1
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_b1_LeftProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_b1_Left), "(左)套筒灌浆孔位置b1", 1, 100000);
        /// <summary>
        /// (右)套筒灌浆孔位置b1
        /// </summary>
        public static RevitParamProperty Sleeve_InputPosition_b1_RightProperty = RevitParamProperty.Register_Double(nameof(Sleeve_InputPosition_b1_Right), "(右)套筒灌浆孔位置b1", 1, 100000);
        #endregion

        #region RebarH/横向钢筋

        /// <summary>
        /// 3gb1左
        /// </summary>
        public static RevitParamProperty RebarH_3gb1_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gb1_Left), "3gb1左", 1, 100000);
        /// <summary>
        /// 3gb2左
        /// </summary>
        public static RevitParamProperty RebarH_3gb2_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gb2_Left), "3gb2左", 1, 100000);
        /// <summary>
        /// 3g左直径
        /// </summary>
        public static RevitParamProperty RebarH_3gLeft_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gLeft_Diameter), "3g左直径", 1, 100000);



        /// <summary>
        /// 3g左突出长度左
        /// </summary>
        public static RevitParamProperty RebarH_3gLeft_OutLength_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gLeft_OutLength_Left), "3g左突出长度左", 1, 100000);
        /// <summary>
        /// 3g左突出长度右
        /// </summary>
        public static RevitParamProperty RebarH_3gLeft_OutLength_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gLeft_OutLength_Right), "3g左突出长度右", 1, 100000);

        /// <summary>
        /// 3g间距左
        /// </summary>
        public static RevitParamProperty RebarH_3g_Space_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3g_Space_Left), "3g间距左", 1, 100000);

        /// <summary>
        /// 3gb1
        /// </summary>
        public static RevitParamProperty RebarH_3gb1Property = RevitParamProperty.Register_Double(nameof(RebarH_3gb1), "3gb1", 1, 100000);
        /// <summary>
        /// 3gb2
        /// </summary>
        public static RevitParamProperty RebarH_3gb2Property = RevitParamProperty.Register_Double(nameof(RebarH_3gb2), "3gb2", 1, 100000);
        /// <summary>
        /// 3g直径
        /// </summary>
        public static RevitParamProperty RebarH_3g_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarH_3g_Diameter), "3g直径", 1, 100000);
        /// <summary>
        /// 3g突出长度左
        /// </summary>
        public static RevitParamProperty RebarH_3g_OutLength_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3g_OutLength_Left), "3g突出长度左", 1, 100000);
        /// <summary>
        /// 3g突出长度右
        /// </summary>
        public static RevitParamProperty RebarH_3g_OutLength_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3g_OutLength_Right), "3g突出长度右", 1, 100000);
        /// <summary>
        /// 3g间距
        /// </summary>
        public static RevitParamProperty RebarH_3g_SpaceProperty = RevitParamProperty.Register_Double(nameof(RebarH_3g_Space), "3g间距", 1, 100000);

        /// <summary>
        /// 3gb1右
        /// </summary>
        public static RevitParamProperty RebarH_3gb1_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gb1_Right), "3gb1右", 1, 100000);
        /// <summary>
        /// 3gb2右
        /// </summary>
        public static RevitParamProperty RebarH_3gb2_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gb2_Right), "3gb2右", 1, 100000);
        /// <summary>
        /// 3g右直径
        /// </summary>
        public static RevitParamProperty RebarH_3gRight_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gRight_Diameter), "3g右直径", 1, 100000);



        /// <summary>
        /// 3g右突出长度左
        /// </summary>
        public static RevitParamProperty RebarH_3gRight_OutLength_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gRight_OutLength_Left), "3g右突出长度左", 1, 100000);
        /// <summary>
        /// 3g右突出长度右
        /// </summary>
        public static RevitParamProperty RebarH_3gRight_OutLength_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3gRight_OutLength_Right), "3g右突出长度右", 1, 100000);


        /// <summary>
        /// 3g间距右
        /// </summary>
        public static RevitParamProperty RebarH_3g_Space_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3g_Space_Right), "3g间距右", 1, 100000);

        //3d
        /// <summary>
        /// 3d直径
        /// </summary>
        public static RevitParamProperty RebarV_3d_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarV_3d_Diameter), "3d直径", 1, 100000);
        /// <summary>
        /// 3d间距
        /// </summary>
        public static RevitParamProperty RebarV_3d_SpaceProperty = RevitParamProperty.Register_Double(nameof(RebarV_3d_Space), "3d间距", 1, 100000);
        /// <summary>
        /// 3d钢筋长度
        /// </summary>
        public static RevitParamProperty RebarV_3d_LengthProperty = RevitParamProperty.Register_Double(nameof(RebarV_3d_Length), "3d钢筋长度", -100000, 100000);
        /// <summary>
        /// 3d钢筋长度
        /// </summary>
        public static RevitParamProperty RebarV_3d_Length_OutProperty = RevitParamProperty.Register_ExpandParam_Double(nameof(RebarV_3d_Length_Out), -100000, 100000, -1);

        /// <summary>
        /// 3da1左
        /// </summary>
        public static RevitParamProperty RebarV_3da1_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3da1_Left), "3da1左", 1, 100000);
        /// <summary>
        /// 3da2左
        /// </summary>
        public static RevitParamProperty RebarV_3da2_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3da2_Left), "3da2左", 1, 100000);
        /// <summary>
        /// 3da1
        /// </summary>
        public static RevitParamProperty RebarV_3da1Property = RevitParamProperty.Register_Double(nameof(RebarV_3da1), "3da1", 1, 100000);
        /// <summary>
        /// 3da2
        /// </summary>
        public static RevitParamProperty RebarV_3da2Property = RevitParamProperty.Register_Double(nameof(RebarV_3da2), "3da2", 1, 100000);
        /// <summary>
        /// 3da1右
        /// </summary>
        public static RevitParamProperty RebarV_3da1_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3da1_Right), "3da1右", 1, 100000);
        /// <summary>
        /// 3da2右
        /// </summary>
        public static RevitParamProperty RebarV_3da2_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3da2_Right), "3da2右", 1, 100000);


        /// <summary>
        /// 3f直径
        /// </summary>
        public static RevitParamProperty RebarH_3f_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f_Diameter), "3f直径", 1, 100000);
        /// <summary>
        /// 3f突出长度左
        /// </summary>
        public static RevitParamProperty RebarH_3f_OutLength_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f_OutLength_Left), "3f突出长度左", 1, 100000);
        /// <summary>
        /// 3f突出长度右
        /// </summary>
        public static RevitParamProperty RebarH_3f_OutLength_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f_OutLength_Right), "3f突出长度右", 1, 100000);
        /// <summary>
        /// 3f距首洞口距离
        /// </summary>
        public static RevitParamProperty RebarH_3f_toTopProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f_toTop), "3f距洞", 1, 100000);
        /// <summary>
        /// 3f距底距离
        /// </summary>
        public static RevitParamProperty RebarH_3f_toBottomProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f_toBottom), "3f距底", 1, 100000);
        /// <summary>
        /// 3f间距
        /// </summary>
        public static RevitParamProperty RebarH_3f_SpaceProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f_Space), "3f间距", 1, 100000);

        /// <summary>
        /// 3f-1直径
        /// </summary>
        public static RevitParamProperty RebarH_3f1_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f1_Diameter), "3f-1直径", 1, 100000);
        /// <summary>
        /// 3f-1间距
        /// </summary>
        public static RevitParamProperty RebarH_3f1_SpaceProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f1_Space), "3f-1间距", 1, 100000);
        /// <summary>
        /// 3f-1b1
        /// </summary>
        public static RevitParamProperty RebarH_3f1b1Property = RevitParamProperty.Register_Double(nameof(RebarH_3f1b1), "3f-1b1", 1, 100000);
        /// <summary>
        /// 3f-1b2
        /// </summary>
        public static RevitParamProperty RebarH_3f1b2Property = RevitParamProperty.Register_Double(nameof(RebarH_3f1b2), "3f-1b2", 1, 100000);
        /// <summary>
        /// 3f-1突出长度左
        /// </summary>
        public static RevitParamProperty RebarH_3f1_OutLength_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f1_OutLength_Left), "3f-1突出长度左", 1, 100000);
        /// <summary>
        /// 3f-1突出长度右
        /// </summary>
        public static RevitParamProperty RebarH_3f1_OutLength_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3f1_OutLength_Right), "3f-1突出长度右", 1, 100000);


        /// <summary>
        /// 3ca1左
        /// </summary>
        public static RevitParamProperty RebarV_3ca1_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3ca1_Left), "3ca1左", 1, 100000);

        /// <summary>
        /// 3ca1右
        /// </summary>
        public static RevitParamProperty RebarV_3ca1_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3ca1_Right), "3ca1右", 1, 100000);
        /// <summary>
        /// 3ca2左
        /// </summary>
        public static RevitParamProperty RebarV_3ca2_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3ca2_Left), "3ca2左", 1, 100000);

        /// <summary>
        /// 3ca2右
        /// </summary>
        public static RevitParamProperty RebarV_3ca2_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3ca2_Right), "3ca2右", 1, 100000);

        /// <summary>
        /// 3c平直段长度
        /// </summary>
        public static RevitParamProperty RebarV_3c_HookLineLengthProperty = RevitParamProperty.Register_Double(nameof(RebarV_3c_HookLineLength), "3c平直段长度", 1, 100000);
        /// <summary>
        /// 3c直径
        /// </summary>
        public static RevitParamProperty RebarV_3c_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarV_3c_Diameter), "3c直径", 1, 100000);

        /// <summary>
        /// 3c间距左
        /// </summary>
        public static RevitParamProperty RebarV_3c_Space_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarV_3c_Space_Left), "3c间距左", 1, 100000);
        /// <summary>
        /// 3c间距右
        /// </summary>
        public static RevitParamProperty RebarV_3c_Space_RightProperty = RevitParamProperty.Register_Double(nameof(RebarV_3c_Space_Right), "3c间距右", 1, 100000);


        /// <summary>
        /// 3e左突出长度左
        /// </summary>
        public static RevitParamProperty RebarH_3eLeft_Outlength_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3eLeft_Outlength_Left), "3e左突出长度左", 1, 100000);
        /// <summary>
        /// 3e左突出长度右
        /// </summary>
        public static RevitParamProperty RebarH_3eLeft_Outlength_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3eLeft_Outlength_Right), "3e左突出长度右", 1, 100000);


        /// <summary>
        /// 3e右突出长度左
        /// </summary>
        public static RevitParamProperty RebarH_3eRight_Outlength_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3eRight_Outlength_Left), "3e右突出长度左", 1, 100000);
        /// <summary>
        /// 3e右突出长度右
        /// </summary>
        public static RevitParamProperty RebarH_3eRight_Outlength_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3eRight_Outlength_Right), "3e右突出长度右", 1, 100000);

        /// <summary>
        /// 3e直径
        /// </summary>
        public static RevitParamProperty RebarH_3e_DiameterProperty = RevitParamProperty.Register_Double(nameof(RebarH_3e_Diameter), "3e直径", 1, 100000);
        /// <summary>
        /// 3e竖向位置左
        /// </summary>
        public static RevitParamProperty RebarH_3e_Location_LeftProperty = RevitParamProperty.Register_Double(nameof(RebarH_3e_Location_Left), "3e竖向位置左", 1, 100000);
        /// <summary>
        /// 3e竖向位置右
        /// </summary>
        public static RevitParamProperty RebarH_3e_Location_RightProperty = RevitParamProperty.Register_Double(nameof(RebarH_3e_Location_Right), "3e竖向位置右", 1, 100000);
        /// <summary>
        /// 是否需要3e
        /// </summary>
        public static RevitParamProperty RebarH_3e_IsVisibleProperty = RevitParamProperty.Register_Int(nameof(RebarH_3e_IsVisible), "是否需要3e");
        #endregion

        #region Level/钢筋等级


        /// <summary>
        /// 3a钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3aProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3a), "3a钢筋等级", "-1");
        /// <summary>
        /// 3b钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3bProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3b), "3b钢筋等级", "-1");
        /// <summary>
        /// 3c钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3cProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3c), "3c钢筋等级", "-1");
        /// <summary>
        /// 2ZaL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2ZaLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2ZaL), "2ZaL钢筋等级", "-1");
        /// <summary>
        /// 2ZaR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2ZaRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2ZaR), "2ZaR钢筋等级", "-1");
        /// <summary>
        /// 2Zb钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2ZbProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2Zb), "2Zb钢筋等级", "-1");


        /// <summary>
        /// 3d钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3dProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3d), "3d钢筋等级", "-1");
        /// <summary>
        /// 3e钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3eProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3e), "3e钢筋等级", "-1");
        /// <summary>
        /// 3f钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3fProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3f), "3f钢筋等级", "-1");
        /// <summary>
        /// 3g钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3gProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3g), "3g钢筋等级", "-1");

        /// <summary>
        /// 2GaL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GaLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GaL), "2GaL钢筋等级", "-1");
        /// <summary>
        /// 2GaR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GaRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GaR), "2GaR钢筋等级", "-1");
        /// <summary>
        /// 2GbL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GbLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GbL), "2GbL钢筋等级", "-1");
        /// <summary>
        /// 2GbR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GbRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GbR), "2GbR钢筋等级", "-1");
        /// <summary>
        /// 2GcL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GcLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GcL), "2GcL钢筋等级", "-1");
        /// <summary>
        /// 2GcR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GcRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GcR), "2GcR钢筋等级", "-1");
        /// <summary>
        /// 2GdL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GdLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GdL), "2GdL钢筋等级", "-1");
        /// <summary>
        /// 2GdR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2GdRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2GdR), "2GdR钢筋等级", "-1");


        /// <summary>
        /// 2LaL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2LaLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2LaL), "2LaL钢筋等级", "-1");
        /// <summary>
        /// 2LaR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2LaRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2LaR), "2LaR钢筋等级", "-1");
        /// <summary>
        /// 2LbL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2LbLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2LbL), "2LbL钢筋等级", "-1");
        /// <summary>
        /// 2LbR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2LbRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2LbR), "2LbR钢筋等级", "-1");
        /// <summary>
        /// 2LcL钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2LcLProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2LcL), "2LcL钢筋等级", "-1");
        /// <summary>
        /// 2LcR钢筋等级
        /// </summary>
        public static RevitParamProperty Level_2LcRProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_2LcR), "2LcR钢筋等级", "-1");
        /// <summary>
        /// 3Lc钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3LcProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3Lc), "3Lc钢筋等级", "-1");
        /// <summary>
        /// 3Lb钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3LbProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3Lb), "3Lb钢筋等级", "-1");
        /// <summary>
        /// 3La钢筋等级
        /// </summary>
        public static RevitParamProperty Level_3LaProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_3La), "3La钢筋等级", "-1");


        /// <summary>
        /// 1Zb钢筋等级
        /// </summary>
        public static RevitParamProperty Level_1ZbProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_1Zb), "1Zb钢筋等级", "-1");
        /// <summary>
        /// 1Za钢筋等级
        /// </summary>
        public static RevitParamProperty Level_1ZaProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_1Za), "1Za钢筋等级", "-1");

        /// <summary>
        /// 1G钢筋等级
        /// </summary>
        public static RevitParamProperty Level_1GProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_1G), "1G钢筋等级", "-1");
        /// <summary>
        /// 1L钢筋等级
        /// </summary>
        public static RevitParamProperty Level_1LProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_1L), "1L钢筋等级", "-1");


        /// <summary>
        /// 洞拉筋钢筋等级
        /// </summary>
        public static RevitParamProperty Level_HoleProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Level_Hole), "洞拉筋钢筋等级", "-1");


        /// <summary>
        /// 底筋钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Bottom_LevelProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Rebar_Bottom_Level), "底筋钢筋等级", "-1");
        /// <summary>
        /// 腰筋钢筋等级
        /// </summary>
        public static RevitParamProperty Rebar_Lumbar_LevelProperty = RevitParamProperty.Register_ExpandParam_String(nameof(Rebar_Lumbar_Level), "腰筋钢筋等级", "-1");
        #endregion

        #region Material/材质

        /// <summary>
        /// 墙材质
        /// </summary>
        public static RevitParamProperty Material_WallProperty = RevitParamProperty.Register(nameof(Material_Wall), typeof(ElementId), "墙材质");
        /// <summary>
        /// 1G材质
        /// </summary>
        public static RevitParamProperty Material_1GProperty = RevitParamProperty.Register(nameof(Material_1G), typeof(ElementId), "1G材质");
        /// <summary>
        /// 1L材质
        /// </summary>
        public static RevitParamProperty Material_1LProperty = RevitParamProperty.Register(nameof(Material_1L), typeof(ElementId), "1L材质");


        /// <summary>
        /// (左)箍筋材质
        /// </summary>
        public static RevitParamProperty Material_Hooping_LeftProperty = RevitParamProperty.Register(nameof(Material_Hooping_Left), typeof(ElementId), "(左)箍筋材质");
        /// <summary>
        /// (左)拉筋材质
        /// </summary>
        public static RevitParamProperty Material_Lacing_LeftProperty = RevitParamProperty.Register(nameof(Material_Lacing_Left), typeof(ElementId), "(左)拉筋材质");
        /// <summary>
        /// (左)纵筋材质
        /// </summary>
        public static RevitParamProperty Material_RebarV_LeftProperty = RevitParamProperty.Register(nameof(Material_RebarV_Left), typeof(ElementId), "(左)纵筋材质");
        /// <summary>
        /// (左)软管材质
        /// </summary>
        public static RevitParamProperty Material_Hose_LeftProperty = RevitParamProperty.Register(nameof(Material_Hose_Left), typeof(ElementId), "(左)软管材质");
        /// <summary>
        /// (右)箍筋材质
        /// </summary>
        public static RevitParamProperty Material_Hooping_RightProperty = RevitParamProperty.Register(nameof(Material_Hooping_Right), typeof(ElementId), "(右)箍筋材质");
        /// <summary>
        /// (右)拉筋材质
        /// </summary>
        public static RevitParamProperty Material_Lacing_RightProperty = RevitParamProperty.Register(nameof(Material_Lacing_Right), typeof(ElementId), "(右)拉筋材质");
        /// <summary>
        /// (右)纵筋材质
        /// </summary>
        public static RevitParamProperty Material_RebarV_RightProperty = RevitParamProperty.Register(nameof(Material_RebarV_Right), typeof(ElementId), "(右)纵筋材质");
        /// <summary>
        /// (右)软管材质
        /// </summary>
        public static RevitParamProperty Material_Hose_RightProperty = RevitParamProperty.Register(nameof(Material_Hose_Right), typeof(ElementId), "(右)软管材质");



        /// <summary>
        /// 连梁纵筋材质
        /// </summary>
        public static RevitParamProperty Material_RebarHProperty = RevitParamProperty.Register(nameof(Material_RebarH), typeof(ElementId), "连梁纵筋材质");
        /// <summary>
        /// 外叶板材质
        /// </summary>
        public static RevitParamProperty Outerleaf_MaterialProperty = RevitParamProperty.Register(nameof(Outerleaf_Material), typeof(ElementId), "外叶板材质");
        /// <summary>
        /// 外叶板水平筋材质
        /// </summary>
        public static RevitParamProperty OuterleafHRebar_MaterialProperty = RevitParamProperty.Register(nameof(OuterleafHRebar_Material), typeof(ElementId), "外叶板水平筋材质");
        /// <summary>
        /// 外叶板竖向筋材质
        /// </summary>
        public static RevitParamProperty OuterleafVRebar_MaterialProperty = RevitParamProperty.Register(nameof(OuterleafVRebar_Material), typeof(ElementId), "外叶板竖向筋材质");

        /// <summary>
        /// 保温层材质
        /// </summary>
        public static RevitParamProperty KeepWarm_MaterialProperty = RevitParamProperty.Register(nameof(KeepWarm_Material), typeof(ElementId), "保温层材质");

        #endregion


        #region Check/勾选


        /// <summary>
        /// 左侧墙身
        /// </summary>
        public static RevitParamProperty LeftWallbodyCheckedProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(LeftWallbodyChecked), "左侧墙身", -1);
        /// <summary>
        /// 右侧墙身
        /// </summary>
        public static RevitParamProperty RightWallbodyCheckedProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(RightWallbodyChecked), "右侧墙身", -1);
        /// <summary>
        /// 左侧边缘构件
        /// </summary>
        public static RevitParamProperty LeftPartCheckedProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(LeftPartChecked), "左侧边缘构件", -1);
        /// <summary>
        /// 右侧边缘构件
        /// </summary>
        public static RevitParamProperty RightPartCheckedProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(RightPartChecked), "右侧边缘构件", -1);
        /// <summary>
        /// 左填充墙
        /// </summary>
        public static RevitParamProperty LeftWindowallCheckedProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(LeftWindowallChecked), "左填充墙", -1);
        /// <summary>
        /// 右填充墙
        /// </summary>
        public static RevitParamProperty RightWindowallCheckedProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(RightWindowallChecked), "右填充墙", -1);
        /// <summary>
        /// 是否弧形梁钢筋
        /// </summary>
        public static RevitParamProperty BeamReabr_IsCurveProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(BeamReabr_IsCurve), "右填充墙", -1);



        #endregion

        #region Choice/选择 

        /// <summary>
        /// 墙顶样式
        /// </summary>
        public static RevitParamProperty WallTopTypeProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(WallTopType), null, -1);
        /// <summary>
        /// 左样式
        /// </summary>
        public static RevitParamProperty HoopingH_OutType_LeftProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(HoopingH_OutType_Left), null, -1);
        /// <summary>
        /// 右样式
        /// </summary>
        public static RevitParamProperty HoopingH_OutType_RightProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(HoopingH_OutType_Right), null, -1);

        /// <summary>
        /// 键槽贯穿
        /// </summary>
        public static RevitParamProperty KeySlot_IsThroughProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(KeySlot_IsThrough), null, -1);
        #endregion



        /// <summary>
        /// 是否锁定墙身纵筋底部弯勾平直段长度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_RebarV_BottomProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(IsLock_HookLength_RebarV_Bottom), null, -1);
        /// <summary>
        /// 是否锁定墙身纵筋顶部弯勾平直段长度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_RebarV_TopProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(IsLock_HookLength_RebarV_Top), null, -1);
        /// <summary>
        /// 是否锁定箍筋弯勾平直段长度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_HoopingProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(IsLock_HookLength_Hooping), null, -1);
        /// <summary>
        /// 是否锁定拉筋弯勾平直段长度
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_LacingProperty = RevitParamProperty.Register_ExpandParam_Int(nameof(IsLock_HookLength_Lacing), null, -1);
        /// <summary>
        /// 是否锁定拉筋弯勾平直段长度1
        /// </summary>
        public static RevitParamProperty IsLock_HookLength_Lacing1Property = RevitParamProperty.Register_ExpandParam_Int(nameof(IsLock_HookLength_Lacing1), null, -1);


    }
}
