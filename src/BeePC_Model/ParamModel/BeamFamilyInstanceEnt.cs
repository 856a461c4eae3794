/*
 * Wraps a placed Revit beam family instance together with its symbol entity, and exposes the
 * instance's cut, hoop, lumbar and key-slot parameters as typed properties. Each property is
 * backed by a static RevitParamProperty created once through Register or Register_Double. Every
 * getter and setter goes through the base class's GetValue and SetValue with that descriptor. The
 * constructor stores the instance and its symbol. The key-slot methods and the Line property then
 * combine symbol dimensions (Width, Height, Length, LeftAside, RightAside) with instance
 * parameters to build key-slot child entities and a bound center line.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 梁构件实体
    /// </summary>
    public class BeamFamilyInstanceEnt : BaseElementParamEnt, IBeePCFamilyInstanceEnt
    {
        /// <summary>
        /// 是否需要切断
        /// </summary>
        public static RevitParamProperty Beam_IsNeedCutProperty = RevitParamProperty.Register("Beam_IsNeedCut", typeof(int), "梁身是否需要切断");
        /// <summary>
        /// 切断水平位置
        /// </summary>
        public static RevitParamProperty Beam_CutPosition_XProperty = RevitParamProperty.Register_Double("Beam_CutPosition_X", "梁身切断横向位置", -10000, 100000);
        /// <summary>
        /// 切断水平宽度
        /// </summary>
        public static RevitParamProperty Beam_CutLength_XProperty = RevitParamProperty.Register_Double("Beam_CutLength_X", "梁身切断宽度", -10000, 100000);
        /// <summary>
        /// 切断水平深度方向位置
        /// </summary>
        public static RevitParamProperty Beam_CutPosition_YProperty = RevitParamProperty.Register_Double("Beam_CutPosition_Y", "梁身切断深度位置", -10000, 100000);
        /// <summary>
        /// 切断水平深度方向宽度
        /// </summary>
        public static RevitParamProperty Beam_CutLength_YProperty = RevitParamProperty.Register_Double("Beam_CutLength_Y", "梁身切断深度", -10000, 100000);
        /// <summary>
        /// 切断竖向位置
        /// </summary>
        public static RevitParamProperty Beam_CutPosition_ZProperty = RevitParamProperty.Register_Double("Beam_CutPosition_Z", "梁身切断竖向位置", -10000, 100000);
        /// <summary>
        /// 切断竖向高度
        /// </summary>
        public static RevitParamProperty Beam_CutLength_ZProperty = RevitParamProperty.Register_Double("Beam_CutLength_Z", "梁身切断高度", -10000, 100000);

        /// <summary>
        /// 是否需要切断
        /// </summary>
        public static RevitParamProperty Beam1_IsNeedCutProperty = RevitParamProperty.Register("Beam1_IsNeedCut", typeof(int), "梁身是否需要切断1");
        /// <summary>
        /// 切断水平位置
        /// </summary>
        public static RevitParamProperty Beam1_CutPosition_XProperty = RevitParamProperty.Register_Double("Beam1_CutPosition_X", "梁身切断横向位置1", -10000, 100000);
        /// <summary>
        /// 切断水平宽度
        /// </summary>
        public static RevitParamProperty Beam1_CutLength_XProperty = RevitParamProperty.Register_Double("Beam1_CutLength_X", "梁身切断宽度1", -10000, 100000);
        /// <summary>
        /// 切断水平深度方向位置
        /// </summary>
        public static RevitParamProperty Beam1_CutPosition_YProperty = RevitParamProperty.Register_Double("Beam1_CutPosition_Y", "梁身切断深度位置1", -10000, 100000);
        /// <summary>
        /// 切断水平深度方向宽度
        /// </summary>
        public static RevitParamProperty Beam1_CutLength_YProperty = RevitParamProperty.Register_Double("Beam1_CutLength_Y", "梁身切断深度1", -10000, 100000);
        /// <summary>
        /// 切断竖向位置
        /// </summary>
        public static RevitParamProperty Beam1_CutPosition_ZProperty = RevitParamProperty.Register_Double("Beam1_CutPosition_Z", "梁身切断竖向位置1", -10000, 100000);
        /// <summary>
        /// 切断竖向高度
        /// </summary>
        public static RevitParamProperty Beam1_CutLength_ZProperty = RevitParamProperty.Register_Double("Beam1_CutLength_Z", "梁身切断高度1", -10000, 100000);

        /// <summary>
        /// 是否需要切断
        /// </summary>
        public static RevitParamProperty Beam2_IsNeedCutProperty = RevitParamProperty.Register("Beam2_IsNeedCut", typeof(int), "梁身是否需要切断2");
        /// <summary>
        /// 切断水平位置
        /// </summary>
        public static RevitParamProperty Beam2_CutPosition_XProperty = RevitParamProperty.Register_Double("Beam2_CutPosition_X", "梁身切断横向位置2", -10000, 100000);
        /// <summary>
        /// 切断水平宽度
        /// </summary>
        public static RevitParamProperty Beam2_CutLength_XProperty = RevitParamProperty.Register_Double("Beam2_CutLength_X", "梁身切断宽度2", -10000, 100000);
        /// <summary>
        /// 切断水平深度方向位置
        /// </summary>
        public static RevitParamProperty Beam2_CutPosition_YProperty = RevitParamProperty.Register_Double("Beam2_CutPosition_Y", "梁身切断深度位置2", -10000, 100000);
        /// <summary>
        /// 切断水平深度方向宽度
        /// </summary>
        public static RevitParamProperty Beam2_CutLength_YProperty = RevitParamProperty.Register_Double("Beam2_CutLength_Y", "梁身切断深度2", -10000, 100000);
        /// <summary>
        /// 切断竖向位置
        /// </summary>
        public static RevitParamProperty Beam2_CutPosition_ZProperty = RevitParamProperty.Register_Double("Beam2_CutPosition_Z", "梁身切断竖向位置2", -10000, 100000);
        /// <summary>
        /// 切断竖向高度
        /// </summary>
        public static RevitParamProperty Beam2_CutLength_ZProperty = RevitParamProperty.Register_Double("Beam2_CutLength_Z", "梁身切断高度2", -10000, 100000);


        /// <summary> 箍筋是否需要切断 </summary>
        public static RevitParamProperty Hooping_IsNeedCutProperty = RevitParamProperty.Register("Hooping_IsNeedCut", typeof(int), "箍筋是否需要切断");
        /// <summary> 箍筋洞口位置 </summary>
        public static RevitParamProperty Hooping_CutPosition_XProperty = RevitParamProperty.Register_Double("Hooping_CutPosition_X", "箍筋洞口位置", -10000, 100000);
        /// <summary> 箍筋洞口宽度 </summary>
        public static RevitParamProperty Hooping_CutLength_XProperty = RevitParamProperty.Register_Double("Hooping_CutLength_X", "箍筋洞口宽度", -10000, 100000);

        /// <summary> 箍筋是否需要切断1 </summary>
        public static RevitParamProperty Hooping1_IsNeedCutProperty = RevitParamProperty.Register("Hooping1_IsNeedCut", typeof(int), "箍筋是否需要切断1");
        /// <summary> 箍筋洞口位置1 </summary>
        public static RevitParamProperty Hooping1_CutPosition_XProperty = RevitParamProperty.Register_Double("Hooping1_CutPosition_X", "箍筋洞口位置1", -10000, 100000);
        /// <summary> 箍筋洞口宽度1 </summary>
        public static RevitParamProperty Hooping1_CutLength_XProperty = RevitParamProperty.Register_Double("Hooping1_CutLength_X", "箍筋洞口宽度1", -10000, 100000);

        /// <summary> 箍筋是否需要切断2 </summary>
        public static RevitParamProperty Hooping2_IsNeedCutProperty = RevitParamProperty.Register("Hooping2_IsNeedCut", typeof(int), "箍筋是否需要切断2");
        /// <summary> 箍筋洞口位置2 </summary>
        public static RevitParamProperty Hooping2_CutPosition_XProperty = RevitParamProperty.Register_Double("Hooping2_CutPosition_X", "箍筋洞口位置2", -10000, 100000);
        /// <summary> 箍筋洞口宽度2 </summary>
        public static RevitParamProperty Hooping2_CutLength_XProperty = RevitParamProperty.Register_Double("Hooping2_CutLength_X", "箍筋洞口宽度2", -10000, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_00_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_00_CutPosition_Start", "腰筋00切断起点位置", -10000, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_00_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_00_CutPosition_End", "腰筋00切断终点位置", -10000, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_01_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_01_CutPosition_Start", "腰筋01切断起点位置", -10101, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_01_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_01_CutPosition_End", "腰筋01切断终点位置", -10101, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_10_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_10_CutPosition_Start", "腰筋10切断起点位置", -11010, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_10_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_10_CutPosition_End", "腰筋10切断终点位置", -11010, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_11_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_11_CutPosition_Start", "腰筋11切断起点位置", -11111, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_11_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_11_CutPosition_End", "腰筋11切断终点位置", -11111, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_20_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_20_CutPosition_Start", "腰筋20切断起点位置", -12020, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_20_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_20_CutPosition_End", "腰筋20切断终点位置", -12020, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_21_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_21_CutPosition_Start", "腰筋21切断起点位置", -12121, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_21_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_21_CutPosition_End", "腰筋21切断终点位置", -12121, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_30_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_30_CutPosition_Start", "腰筋30切断起点位置", -13030, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_30_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_30_CutPosition_End", "腰筋30切断终点位置", -13030, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar_31_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar_31_CutPosition_Start", "腰筋31切断起点位置", -13131, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar_31_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar_31_CutPosition_End", "腰筋31切断终点位置", -13131, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_00_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_00_CutPosition_Start", "腰筋00切断起点位置1", -10000, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_00_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_00_CutPosition_End", "腰筋00切断终点位置1", -10000, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_01_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_01_CutPosition_Start", "腰筋01切断起点位置1", -10101, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_01_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_01_CutPosition_End", "腰筋01切断终点位置1", -10101, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_10_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_10_CutPosition_Start", "腰筋10切断起点位置1", -11010, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_10_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_10_CutPosition_End", "腰筋10切断终点位置1", -11010, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_11_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_11_CutPosition_Start", "腰筋11切断起点位置1", -11111, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_11_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_11_CutPosition_End", "腰筋11切断终点位置1", -11111, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_20_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_20_CutPosition_Start", "腰筋20切断起点位置1", -12020, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_20_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_20_CutPosition_End", "腰筋20切断终点位置1", -12020, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_21_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_21_CutPosition_Start", "腰筋21切断起点位置1", -12121, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_21_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_21_CutPosition_End", "腰筋21切断终点位置1", -12121, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_30_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_30_CutPosition_Start", "腰筋30切断起点位置1", -13030, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_30_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_30_CutPosition_End", "腰筋30切断终点位置1", -13030, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar1_31_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar1_31_CutPosition_Start", "腰筋31切断起点位置1", -13131, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar1_31_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar1_31_CutPosition_End", "腰筋31切断终点位置1", -13131, 100000);


        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_00_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_00_CutPosition_Start", "腰筋00切断起点位置2", -10000, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_00_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_00_CutPosition_End", "腰筋00切断终点位置2", -10000, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_01_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_01_CutPosition_Start", "腰筋01切断起点位置2", -10101, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_01_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_01_CutPosition_End", "腰筋01切断终点位置2", -10101, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_10_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_10_CutPosition_Start", "腰筋10切断起点位置2", -11010, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_10_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_10_CutPosition_End", "腰筋10切断终点位置2", -11010, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_11_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_11_CutPosition_Start", "腰筋11切断起点位置2", -11111, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_11_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_11_CutPosition_End", "腰筋11切断终点位置2", -11111, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_20_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_20_CutPosition_Start", "腰筋20切断起点位置2", -12020, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_20_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_20_CutPosition_End", "腰筋20切断终点位置2", -12020, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_21_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_21_CutPosition_Start", "腰筋21切断起点位置2", -12121, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_21_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_21_CutPosition_End", "腰筋21切断终点位置2", -12121, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_30_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_30_CutPosition_Start", "腰筋30切断起点位置2", -13030, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_30_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_30_CutPosition_End", "腰筋30切断终点位置2", -13030, 100000);

        /// <summary>
        /// 腰筋到截断位置起点
        /// </summary>
        public static RevitParamProperty Lumbar2_31_CutPosition_StartProperty = RevitParamProperty.Register_Double("Lumbar2_31_CutPosition_Start", "腰筋31切断起点位置2", -13131, 100000);
        /// <summary>
        /// 腰筋到截断位置终点
        /// </summary>
        public static RevitParamProperty Lumbar2_31_CutPosition_EndProperty = RevitParamProperty.Register_Double("Lumbar2_31_CutPosition_End", "腰筋31切断终点位置2", -13131, 100000);

        #region 键槽参数
        /// <summary> 左右键槽同时存在，二级键槽同时存在 </summary>
        public static RevitParamProperty KeySlot_IsNeedProperty = RevitParamProperty.Register("KeySlot_IsNeed", typeof(int), "梁身交界处是否需要键槽");
        /// <summary> 左交界处键槽位置 </summary>
        public static RevitParamProperty KeySlot_Position_LeftProperty = RevitParamProperty.Register_Double("KeySlot_Position_Left", "左交界处键槽位置", -10000, 100000);
        /// <summary> 键槽数量 </summary>
        public static RevitParamProperty KeySlot_Count_LeftProperty = RevitParamProperty.Register("KeySlot_Count_Left", typeof(int), "左交界处键槽数");
        /// <summary> 键槽类型 </summary>
        public static RevitParamProperty KeySlot_Type_LeftProperty = RevitParamProperty.Register("KeySlot_Type_Left", typeof(int), "左交界处键槽类型");
        /// <summary> CB边距 </summary>
        public static RevitParamProperty KeySlot_CB_LeftProperty = RevitParamProperty.Register_Double("KeySlot_CB_Left", "左交界处CB", -10000, 100000);
        /// <summary> CD边距 </summary>
        public static RevitParamProperty KeySlot_CD_LeftProperty = RevitParamProperty.Register_Double("KeySlot_CD_Left", "左交界处CD", -10000, 100000);
        /// <summary> CH边距 </summary>
        public static RevitParamProperty KeySlot_CH_LeftProperty = RevitParamProperty.Register_Double("KeySlot_CH_Left", "左交界处CH", -10000, 100000);
        /// <summary> CH-3/4边距 </summary>
        public static RevitParamProperty KeySlot_CH_34_LeftProperty = RevitParamProperty.Register_Double("KeySlot_CH_34_Left", "左交界处CH-34", -10000, 100000);

        /// <summary> 右交界处键槽位置 </summary>
        public static RevitParamProperty KeySlot_Position_RightProperty = RevitParamProperty.Register_Double("KeySlot_Position_Right", "右交界处键槽位置", -10000, 100000);
        /// <summary> 键槽数量 </summary>
        public static RevitParamProperty KeySlot_Count_RightProperty = RevitParamProperty.Register("KeySlot_Count_Right", typeof(int), "右交界处键槽数");
        /// <summary> 键槽类型 </summary>
        public static RevitParamProperty KeySlot_Type_RightProperty = RevitParamProperty.Register("KeySlot_Type_Right", typeof(int), "右交界处键槽类型");
        /// <summary> CB边距 </summary>
        public static RevitParamProperty KeySlot_CB_RightProperty = RevitParamProperty.Register_Double("KeySlot_CB_Right", "右交界处CB", -10000, 100000);
        /// <summary> CD边距 </summary>
        public static RevitParamProperty KeySlot_CD_RightProperty = RevitParamProperty.Register_Double("KeySlot_CD_Right", "右交界处CD", -10000, 100000);
        /// <summary> CH边距 </summary>
        public static RevitParamProperty KeySlot_CH_RightProperty = RevitParamProperty.Register_Double("KeySlot_CH_Right", "右交界处CH", -10000, 100000);
        /// <summary> CH-3/4边距 </summary>
        public static RevitParamProperty KeySlot_CH_34_RightProperty = RevitParamProperty.Register_Double("KeySlot_CH_34_Right", "右交界处CH-34", -10000, 100000);
        #region 键槽参数1
        /// <summary> 左右键槽同时存在，二级键槽同时存在 </summary>
        public static RevitParamProperty KeySlot1_IsNeedProperty = RevitParamProperty.Register("KeySlot1_IsNeed", typeof(int), "梁身交界处是否需要键槽1");
        /// <summary> 左交界处键槽位置 </summary>
        public static RevitParamProperty KeySlot1_Position_LeftProperty = RevitParamProperty.Register_Double("KeySlot1_Position_Left", "左交界处键槽位置1", -10000, 100000);
        /// <summary> 键槽数量 </summary>
        public static RevitParamProperty KeySlot1_Count_LeftProperty = RevitParamProperty.Register("KeySlot1_Count_Left", typeof(int), "左交界处键槽数1");
        /// <summary> 键槽类型 </summary>
        public static RevitParamProperty KeySlot1_Type_LeftProperty = RevitParamProperty.Register("KeySlot1_Type_Left", typeof(int), "左交界处键槽类型1");
        /// <summary> CB边距 </summary>
        public static RevitParamProperty KeySlot1_CB_LeftProperty = RevitParamProperty.Register_Double("KeySlot1_CB_Left", "左交界处CB1", -10000, 100000);
        /// <summary> CD边距 </summary>
        public static RevitParamProperty KeySlot1_CD_LeftProperty = RevitParamProperty.Register_Double("KeySlot1_CD_Left", "左交界处CD1", -10000, 100000);
        /// <summary> CH边距 </summary>
        public static RevitParamProperty KeySlot1_CH_LeftProperty = RevitParamProperty.Register_Double("KeySlot1_CH_Left", "左交界处CH1", -10000, 100000);
        /// <summary> CH-3/4边距 </summary>
        public static RevitParamProperty KeySlot1_CH_34_LeftProperty = RevitParamProperty.Register_Double("KeySlot1_CH_34_Left", "左交界处CH-341", -10000, 100000);

        /// <summary> 右交界处键槽位置 </summary>
        public static RevitParamProperty KeySlot1_Position_RightProperty = RevitParamProperty.Register_Double("KeySlot1_Position_Right", "右交界处键槽位置1", -10000, 100000);
        /// <summary> 键槽数量 </summary>
        public static RevitParamProperty KeySlot1_Count_RightProperty = RevitParamProperty.Register("KeySlot1_Count_Right", typeof(int), "右交界处键槽数1");
        /// <summary> 键槽类型 </summary>
        public static RevitParamProperty KeySlot1_Type_RightProperty = RevitParamProperty.Register("KeySlot1_Type_Right", typeof(int), "右交界处键槽类型1");
        /// <summary> CB边距 </summary>
        public static RevitParamProperty KeySlot1_CB_RightProperty = RevitParamProperty.Register_Double("KeySlot1_CB_Right", "右交界处CB1", -10000, 100000);
        /// <summary> CD边距 </summary>
        public static RevitParamProperty KeySlot1_CD_RightProperty = RevitParamProperty.Register_Double("KeySlot1_CD_Right", "右交界处CD1", -10000, 100000);
        /// <summary> CH边距 </summary>
        public static RevitParamProperty KeySlot1_CH_RightProperty = RevitParamProperty.Register_Double("KeySlot1_CH_Right", "右交界处CH1", -10000, 100000);
        /// <summary> CH-3/4边距 </summary>
        public static RevitParamProperty KeySlot1_CH_34_RightProperty = RevitParamProperty.Register_Double("KeySlot1_CH_34_Right", "右交界处CH-341", -10000, 100000);
        #endregion
        #region 键槽参数2
        /// <summary> 左右键槽同时存在，二级键槽同时存在 </summary>
        public static RevitParamProperty KeySlot2_IsNeedProperty = RevitParamProperty.Register("KeySlot2_IsNeed", typeof(int), "梁身交界处是否需要键槽2");
        /// <summary> 左交界处键槽位置 </summary>
        public static RevitParamProperty KeySlot2_Position_LeftProperty = RevitParamProperty.Register_Double("KeySlot2_Position_Left", "左交界处键槽位置2", -10000, 100000);
        /// <summary> 键槽数量 </summary>
        public static RevitParamProperty KeySlot2_Count_LeftProperty = RevitParamProperty.Register("KeySlot2_Count_Left", typeof(int), "左交界处键槽数2");
        /// <summary> 键槽类型 </summary>
        public static RevitParamProperty KeySlot2_Type_LeftProperty = RevitParamProperty.Register("KeySlot2_Type_Left", typeof(int), "左交界处键槽类型2");
        /// <summary> CB边距 </summary>
        public static RevitParamProperty KeySlot2_CB_LeftProperty = RevitParamProperty.Register_Double("KeySlot2_CB_Left", "左交界处CB2", -10000, 100000);
        /// <summary> CD边距 </summary>
        public static RevitParamProperty KeySlot2_CD_LeftProperty = RevitParamProperty.Register_Double("KeySlot2_CD_Left", "左交界处CD2", -10000, 100000);
        /// <summary> CH边距 </summary>
        public static RevitParamProperty KeySlot2_CH_LeftProperty = RevitParamProperty.Register_Double("KeySlot2_CH_Left", "左交界处CH2", -10000, 100000);
        /// <summary> CH-3/4边距 </summary>
        public static RevitParamProperty KeySlot2_CH_34_LeftProperty = RevitParamProperty.Register_Double("KeySlot2_CH_34_Left", "左交界处CH-342", -10000, 100000);

        /// <summary> 右交界处键槽位置 </summary>
        public static RevitParamProperty KeySlot2_Position_RightProperty = RevitParamProperty.Register_Double("KeySlot2_Position_Right", "右交界处键槽位置2", -10000, 100000);
        /// <summary> 键槽数量 </summary>
        public static RevitParamProperty KeySlot2_Count_RightProperty = RevitParamProperty.Register("KeySlot2_Count_Right", typeof(int), "右交界处键槽数2");
        /// <summary> 键槽类型 </summary>
        public static RevitParamProperty KeySlot2_Type_RightProperty = RevitParamProperty.Register("KeySlot2_Type_Right", typeof(int), "右交界处键槽类型2");
        /// <summary> CB边距 </summary>
        public static RevitParamProperty KeySlot2_CB_RightProperty = RevitParamProperty.Register_Double("KeySlot2_CB_Right", "右交界处CB2", -10000, 100000);
        /// <summary> CD边距 </summary>
        public static RevitParamProperty KeySlot2_CD_RightProperty = RevitParamProperty.Register_Double("KeySlot2_CD_Right", "右交界处CD2", -10000, 100000);
        /// <summary> CH边距 </summary>
        public static RevitParamProperty KeySlot2_CH_RightProperty = RevitParamProperty.Register_Double("KeySlot2_CH_Right", "右交界处CH2", -10000, 100000);
        /// <summary> CH-3/4边距 </summary>
        public static RevitParamProperty KeySlot2_CH_34_RightProperty = RevitParamProperty.Register_Double("KeySlot2_CH_34_Right", "右交界处CH-342", -10000, 100000);
        #endregion
        #endregion

        /// <summary>
        /// 实体族实例
        /// </summary>
        public FamilyInstance Fi { get; private set; }
        /// <summary>
        /// 族类型实体类型
        /// </summary>
        public BeamFamilySymbolEnt FamilySymbolEnt { get; private set; }

        #region 属性
        /// <summary> 是否需要切断 </summary>
        public int Beam_IsNeedCut { get { return (int)GetValue(Beam_IsNeedCutProperty); } set { SetValue(Beam_IsNeedCutProperty, value); } }
        /// <summary> 切断水平位置 </summary>
        public double Beam_CutPosition_X { get { return (double)GetValue(Beam_CutPosition_XProperty); } set { SetValue(Beam_CutPosition_XProperty, value); } }
        /// <summary> 切断水平宽度 </summary>
        public double Beam_CutLength_X { get { return (double)GetValue(Beam_CutLength_XProperty); } set { SetValue(Beam_CutLength_XProperty, value); } }
        /// <summary> 切断水平深度方向位置 </summary>
        public double Beam_CutPosition_Y { get { return (double)GetValue(Beam_CutPosition_YProperty); } set { SetValue(Beam_CutPosition_YProperty, value); } }
        /// <summary> 切断水平深度方向宽度 </summary>
        public double Beam_CutLength_Y { get { return (double)GetValue(Beam_CutLength_YProperty); } set { SetValue(Beam_CutLength_YProperty, value); } }
        /// <summary> 切断竖向位置 </summary>
        public double Beam_CutPosition_Z { get { return (double)GetValue(Beam_CutPosition_ZProperty); } set { SetValue(Beam_CutPosition_ZProperty, value); } }
        /// <summary> 切断竖向高度 </summary>
        public double Beam_CutLength_Z { get { return (double)GetValue(Beam_CutLength_ZProperty); } set { SetValue(Beam_CutLength_ZProperty, value); } }

        /// <summary> 是否需要切断1 </summary>
        public int Beam1_IsNeedCut { get { return (int)GetValue(Beam1_IsNeedCutProperty); } set { SetValue(Beam1_IsNeedCutProperty, value); } }
        /// <summary> 切断水平位置1 </summary>
        public double Beam1_CutPosition_X { get { return (double)GetValue(Beam1_CutPosition_XProperty); } set { SetValue(Beam1_CutPosition_XProperty, value); } }
        /// <summary> 切断水平宽度1 </summary>
        public double Beam1_CutLength_X { get { return (double)GetValue(Beam1_CutLength_XProperty); } set { SetValue(Beam1_CutLength_XProperty, value); } }
        /// <summary> 切断水平深度方向位置1 </summary>
        public double Beam1_CutPosition_Y { get { return (double)GetValue(Beam1_CutPosition_YProperty); } set { SetValue(Beam1_CutPosition_YProperty, value); } }
        /// <summary> 切断水平深度方向宽度1 </summary>
        public double Beam1_CutLength_Y { get { return (double)GetValue(Beam1_CutLength_YProperty); } set { SetValue(Beam1_CutLength_YProperty, value); } }
        /// <summary> 切断竖向位置1 </summary>
        public double Beam1_CutPosition_Z { get { return (double)GetValue(Beam1_CutPosition_ZProperty); } set { SetValue(Beam1_CutPosition_ZProperty, value); } }
        /// <summary> 切断竖向高度1 </summary>
        public double Beam1_CutLength_Z { get { return (double)GetValue(Beam1_CutLength_ZProperty); } set { SetValue(Beam1_CutLength_ZProperty, value); } }

        /// <summary> 是否需要切断2 </summary>
        public int Beam2_IsNeedCut { get { return (int)GetValue(Beam2_IsNeedCutProperty); } set { SetValue(Beam2_IsNeedCutProperty, value); } }
        /// <summary> 切断水平位置2 </summary>
        public double Beam2_CutPosition_X { get { return (double)GetValue(Beam2_CutPosition_XProperty); } set { SetValue(Beam2_CutPosition_XProperty, value); } }
        /// <summary> 切断水平宽度2 </summary>
        public double Beam2_CutLength_X { get { return (double)GetValue(Beam2_CutLength_XProperty); } set { SetValue(Beam2_CutLength_XProperty, value); } }
        /// <summary> 切断水平深度方向位置2 </summary>
        public double Beam2_CutPosition_Y { get { return (double)GetValue(Beam2_CutPosition_YProperty); } set { SetValue(Beam2_CutPosition_YProperty, value); } }
        /// <summary> 切断水平深度方向宽度2 </summary>
        public double Beam2_CutLength_Y { get { return (double)GetValue(Beam2_CutLength_YProperty); } set { SetValue(Beam2_CutLength_YProperty, value); } }
        /// <summary> 切断竖向位置2 </summary>
        public double Beam2_CutPosition_Z { get { return (double)GetValue(Beam2_CutPosition_ZProperty); } set { SetValue(Beam2_CutPosition_ZProperty, value); } }
        /// <summary> 切断竖向高度2 </summary>
        public double Beam2_CutLength_Z { get { return (double)GetValue(Beam2_CutLength_ZProperty); } set { SetValue(Beam2_CutLength_ZProperty, value); } }


        /// <summary> 箍筋是否需要切断 </summary>
        public int Hooping_IsNeedCut { get { return (int)GetValue(Hooping_IsNeedCutProperty); } set { SetValue(Hooping_IsNeedCutProperty, value); } }
        /// <summary> 箍筋切断位置 </summary>
        public double Hooping_CutPosition_X { get { return (double)GetValue(Hooping_CutPosition_XProperty); } set { SetValue(Hooping_CutPosition_XProperty, value); } }
        /// <summary> 箍筋切断长度 </summary>
        public double Hooping_CutLength_X { get { return (double)GetValue(Hooping_CutLength_XProperty); } set { SetValue(Hooping_CutLength_XProperty, value); } }

        /// <summary> 箍筋是否需要切断1 </summary>
        public int Hooping1_IsNeedCut { get { return (int)GetValue(Hooping1_IsNeedCutProperty); } set { SetValue(Hooping1_IsNeedCutProperty, value); } }
        /// <summary> 箍筋切断位置1 </summary>
        public double Hooping1_CutPosition_X { get { return (double)GetValue(Hooping1_CutPosition_XProperty); } set { SetValue(Hooping1_CutPosition_XProperty, value); } }
        /// <summary> 箍筋切断长度1 </summary>
        public double Hooping1_CutLength_X { get { return (double)GetValue(Hooping1_CutLength_XProperty); } set { SetValue(Hooping1_CutLength_XProperty, value); } }

        /// <summary> 箍筋是否需要切断2 </summary>
        public int Hooping2_IsNeedCut { get { return (int)GetValue(Hooping2_IsNeedCutProperty); } set { SetValue(Hooping2_IsNeedCutProperty, value); } }
        /// <summary> 箍筋切断位置2 </summary>
        public double Hooping2_CutPosition_X { get { return (double)GetValue(Hooping2_CutPosition_XProperty); } set { SetValue(Hooping2_CutPosition_XProperty, value); } }
        /// <summary> 箍筋切断长度2 </summary>
        public double Hooping2_CutLength_X { get { return (double)GetValue(Hooping2_CutLength_XProperty); } set { SetValue(Hooping2_CutLength_XProperty, value); } }

        /// <summary> 00腰筋切断位置(起点) </summary>
        public double Lumbar_00_CutPosition_Start { get { return (double)GetValue(Lumbar_00_CutPosition_StartProperty); } set { SetValue(Lumbar_00_CutPosition_StartProperty, value); } }
        /// <summary> 00腰筋切断位置(终点) </summary>
        public double Lumbar_00_CutPosition_End { get { return (double)GetValue(Lumbar_00_CutPosition_EndProperty); } set { SetValue(Lumbar_00_CutPosition_EndProperty, value); } }

        /// <summary> 01腰筋切断位置(起点) </summary>
        public double Lumbar_01_CutPosition_Start { get { return (double)GetValue(Lumbar_01_CutPosition_StartProperty); } set { SetValue(Lumbar_01_CutPosition_StartProperty, value); } }
        /// <summary> 01腰筋切断位置(终点) </summary>
        public double Lumbar_01_CutPosition_End { get { return (double)GetValue(Lumbar_01_CutPosition_EndProperty); } set { SetValue(Lumbar_01_CutPosition_EndProperty, value); } }

        /// <summary> 10腰筋切断位置(起点) </summary>
        public double Lumbar_10_CutPosition_Start { get { return (double)GetValue(Lumbar_10_CutPosition_StartProperty); } set { SetValue(Lumbar_10_CutPosition_StartProperty, value); } }
        /// <summary> 10腰筋切断位置(终点) </summary>
        public double Lumbar_10_CutPosition_End { get { return (double)GetValue(Lumbar_10_CutPosition_EndProperty); } set { SetValue(Lumbar_10_CutPosition_EndProperty, value); } }

        /// <summary> 11腰筋切断位置(起点) </summary>
        public double Lumbar_11_CutPosition_Start { get { return (double)GetValue(Lumbar_11_CutPosition_StartProperty); } set { SetValue(Lumbar_11_CutPosition_StartProperty, value); } }
        /// <summary> 11腰筋切断位置(终点) </summary>
        public double Lumbar_11_CutPosition_End { get { return (double)GetValue(Lumbar_11_CutPosition_EndProperty); } set { SetValue(Lumbar_11_CutPosition_EndProperty, value); } }

        /// <summary> 20腰筋切断位置(起点) </summary>
        public double Lumbar_20_CutPosition_Start { get { return (double)GetValue(Lumbar_20_CutPosition_StartProperty); } set { SetValue(Lumbar_20_CutPosition_StartProperty, value); } }
        /// <summary> 20腰筋切断位置(终点) </summary>
        public double Lumbar_20_CutPosition_End { get { return (double)GetValue(Lumbar_20_CutPosition_EndProperty); } set { SetValue(Lumbar_20_CutPosition_EndProperty, value); } }

        /// <summary> 21腰筋切断位置(起点) </summary>
        public double Lumbar_21_CutPosition_Start { get { return (double)GetValue(Lumbar_21_CutPosition_StartProperty); } set { SetValue(Lumbar_21_CutPosition_StartProperty, value); } }
        /// <summary> 21腰筋切断位置(终点) </summary>
        public double Lumbar_21_CutPosition_End { get { return (double)GetValue(Lumbar_21_CutPosition_EndProperty); } set { SetValue(Lumbar_21_CutPosition_EndProperty, value); } }

        /// <summary> 30腰筋切断位置(起点) </summary>
        public double Lumbar_30_CutPosition_Start { get { return (double)GetValue(Lumbar_30_CutPosition_StartProperty); } set { SetValue(Lumbar_30_CutPosition_StartProperty, value); } }
        /// <summary> 30腰筋切断位置(终点) </summary>
        public double Lumbar_30_CutPosition_End { get { return (double)GetValue(Lumbar_30_CutPosition_EndProperty); } set { SetValue(Lumbar_30_CutPosition_EndProperty, value); } }

        /// <summary> 31腰筋切断位置(起点) </summary>
        public double Lumbar_31_CutPosition_Start { get { return (double)GetValue(Lumbar_31_CutPosition_StartProperty); } set { SetValue(Lumbar_31_CutPosition_StartProperty, value); } }
        /// <summary> 31腰筋切断位置(终点) </summary>
        public double Lumbar_31_CutPosition_End { get { return (double)GetValue(Lumbar_31_CutPosition_EndProperty); } set { SetValue(Lumbar_31_CutPosition_EndProperty, value); } }

        /// <summary> 00腰筋切断位置(起点)1 </summary>
        public double Lumbar1_00_CutPosition_Start { get { return (double)GetValue(Lumbar1_00_CutPosition_StartProperty); } set { SetValue(Lumbar1_00_CutPosition_StartProperty, value); } }
        /// <summary> 00腰筋切断位置(终点)1 </summary>
        public double Lumbar1_00_CutPosition_End { get { return (double)GetValue(Lumbar1_00_CutPosition_EndProperty); } set { SetValue(Lumbar1_00_CutPosition_EndProperty, value); } }

        /// <summary> 01腰筋切断位置(起点)1 </summary>
        public double Lumbar1_01_CutPosition_Start { get { return (double)GetValue(Lumbar1_01_CutPosition_StartProperty); } set { SetValue(Lumbar1_01_CutPosition_StartProperty, value); } }
        /// <summary> 01腰筋切断位置(终点)1 </summary>
        public double Lumbar1_01_CutPosition_End { get { return (double)GetValue(Lumbar1_01_CutPosition_EndProperty); } set { SetValue(Lumbar1_01_CutPosition_EndProperty, value); } }

        /// <summary> 10腰筋切断位置(起点)1 </summary>
        public double Lumbar1_10_CutPosition_Start { get { return (double)GetValue(Lumbar1_10_CutPosition_StartProperty); } set { SetValue(Lumbar1_10_CutPosition_StartProperty, value); } }
        /// <summary> 10腰筋切断位置(终点)1 </summary>
        public double Lumbar1_10_CutPosition_End { get { return (double)GetValue(Lumbar1_10_CutPosition_EndProperty); } set { SetValue(Lumbar1_10_CutPosition_EndProperty, value); } }

        /// <summary> 11腰筋切断位置(起点)1 </summary>
        public double Lumbar1_11_CutPosition_Start { get { return (double)GetValue(Lumbar1_11_CutPosition_StartProperty); } set { SetValue(Lumbar1_11_CutPosition_StartProperty, value); } }
        /// <summary> 11腰筋切断位置(终点)1 </summary>
        public double Lumbar1_11_CutPosition_End { get { return (double)GetValue(Lumbar1_11_CutPosition_EndProperty); } set { SetValue(Lumbar1_11_CutPosition_EndProperty, value); } }

        /// <summary> 20腰筋切断位置(起点)1 </summary>
        public double Lumbar1_20_CutPosition_Start { get { return (double)GetValue(Lumbar1_20_CutPosition_StartProperty); } set { SetValue(Lumbar1_20_CutPosition_StartProperty, value); } }
        /// <summary> 20腰筋切断位置(终点)1 </summary>
        public double Lumbar1_20_CutPosition_End { get { return (double)GetValue(Lumbar1_20_CutPosition_EndProperty); } set { SetValue(Lumbar1_20_CutPosition_EndProperty, value); } }

        /// <summary> 21腰筋切断位置(起点)1 </summary>
        public double Lumbar1_21_CutPosition_Start { get { return (double)GetValue(Lumbar1_21_CutPosition_StartProperty); } set { SetValue(Lumbar1_21_CutPosition_StartProperty, value); } }
        /// <summary> 21腰筋切断位置(终点)1 </summary>
        public double Lumbar1_21_CutPosition_End { get { return (double)GetValue(Lumbar1_21_CutPosition_EndProperty); } set { SetValue(Lumbar1_21_CutPosition_EndProperty, value); } }

        /// <summary> 30腰筋切断位置(起点)1 </summary>
        public double Lumbar1_30_CutPosition_Start { get { return (double)GetValue(Lumbar1_30_CutPosition_StartProperty); } set { SetValue(Lumbar1_30_CutPosition_StartProperty, value); } }
        /// <summary> 30腰筋切断位置(终点)1 </summary>
        public double Lumbar1_30_CutPosition_End { get { return (double)GetValue(Lumbar1_30_CutPosition_EndProperty); } set { SetValue(Lumbar1_30_CutPosition_EndProperty, value); } }

        /// <summary> 31腰筋切断位置(起点)1 </summary>
        public double Lumbar1_31_CutPosition_Start { get { return (double)GetValue(Lumbar1_31_CutPosition_StartProperty); } set { SetValue(Lumbar1_31_CutPosition_StartProperty, value); } }
        /// <summary> 31腰筋切断位置(终点)1 </summary>
        public double Lumbar1_31_CutPosition_End { get { return (double)GetValue(Lumbar1_31_CutPosition_EndProperty); } set { SetValue(Lumbar1_31_CutPosition_EndProperty, value); } }


        /// <summary> 00腰筋切断位置(起点)2 </summary>
        public double Lumbar2_00_CutPosition_Start { get { return (double)GetValue(Lumbar2_00_CutPosition_StartProperty); } set { SetValue(Lumbar2_00_CutPosition_StartProperty, value); } }
        /// <summary> 00腰筋切断位置(终点)2 </summary>
        public double Lumbar2_00_CutPosition_End { get { return (double)GetValue(Lumbar2_00_CutPosition_EndProperty); } set { SetValue(Lumbar2_00_CutPosition_EndProperty, value); } }

        /// <summary> 01腰筋切断位置(起点)2 </summary>
        public double Lumbar2_01_CutPosition_Start { get { return (double)GetValue(Lumbar2_01_CutPosition_StartProperty); } set { SetValue(Lumbar2_01_CutPosition_StartProperty, value); } }
        /// <summary> 01腰筋切断位置(终点)2 </summary>
        public double Lumbar2_01_CutPosition_End { get { return (double)GetValue(Lumbar2_01_CutPosition_EndProperty); } set { SetValue(Lumbar2_01_CutPosition_EndProperty, value); } }

        /// <summary> 10腰筋切断位置(起点)2 </summary>
        public double Lumbar2_10_CutPosition_Start { get { return (double)GetValue(Lumbar2_10_CutPosition_StartProperty); } set { SetValue(Lumbar2_10_CutPosition_StartProperty, value); } }
        /// <summary> 10腰筋切断位置(终点)2 </summary>
        public double Lumbar2_10_CutPosition_End { get { return (double)GetValue(Lumbar2_10_CutPosition_EndProperty); } set { SetValue(Lumbar2_10_CutPosition_EndProperty, value); } }

        /// <summary> 11腰筋切断位置(起点)2 </summary>
        public double Lumbar2_11_CutPosition_Start { get { return (double)GetValue(Lumbar2_11_CutPosition_StartProperty); } set { SetValue(Lumbar2_11_CutPosition_StartProperty, value); } }
        /// <summary> 11腰筋切断位置(终点)2 </summary>
        public double Lumbar2_11_CutPosition_End { get { return (double)GetValue(Lumbar2_11_CutPosition_EndProperty); } set { SetValue(Lumbar2_11_CutPosition_EndProperty, value); } }

        /// <summary> 20腰筋切断位置(起点)2 </summary>
        public double Lumbar2_20_CutPosition_Start { get { return (double)GetValue(Lumbar2_20_CutPosition_StartProperty); } set { SetValue(Lumbar2_20_CutPosition_StartProperty, value); } }
        /// <summary> 20腰筋切断位置(终点)2 </summary>
        public double Lumbar2_20_CutPosition_End { get { return (double)GetValue(Lumbar2_20_CutPosition_EndProperty); } set { SetValue(Lumbar2_20_CutPosition_EndProperty, value); } }

        /// <summary> 21腰筋切断位置(起点)2 </summary>
        public double Lumbar2_21_CutPosition_Start { get { return (double)GetValue(Lumbar2_21_CutPosition_StartProperty); } set { SetValue(Lumbar2_21_CutPosition_StartProperty, value); } }
        /// <summary> 21腰筋切断位置(终点)2 </summary>
        public double Lumbar2_21_CutPosition_End { get { return (double)GetValue(Lumbar2_21_CutPosition_EndProperty); } set { SetValue(Lumbar2_21_CutPosition_EndProperty, value); } }

        /// <summary> 30腰筋切断位置(起点)2 </summary>
        public double Lumbar2_30_CutPosition_Start { get { return (double)GetValue(Lumbar2_30_CutPosition_StartProperty); } set { SetValue(Lumbar2_30_CutPosition_StartProperty, value); } }
        /// <summary> 30腰筋切断位置(终点)2 </summary>
        public double Lumbar2_30_CutPosition_End { get { return (double)GetValue(Lumbar2_30_CutPosition_EndProperty); } set { SetValue(Lumbar2_30_CutPosition_EndProperty, value); } }

        /// <summary> 31腰筋切断位置(起点)2 </summary>
        public double Lumbar2_31_CutPosition_Start { get { return (double)GetValue(Lumbar2_31_CutPosition_StartProperty); } set { SetValue(Lumbar2_31_CutPosition_StartProperty, value); } }
        /// <summary> 31腰筋切断位置(终点)2 </summary>
        public double Lumbar2_31_CutPosition_End { get { return (double)GetValue(Lumbar2_31_CutPosition_EndProperty); } set { SetValue(Lumbar2_31_CutPosition_EndProperty, value); } }

        /// <summary> 左右键槽同时存在，二级键槽同时存在 </summary>
        public int KeySlot_IsNeed { get { return (int)GetValue(KeySlot_IsNeedProperty); } set { SetValue(KeySlot_IsNeedProperty, value); } }
        #region 左交界处键槽参数
        /// <summary> 左交界处键槽位置 </summary>
        public double KeySlot_Position_Left { get { return (double)GetValue(KeySlot_Position_LeftProperty); } set { SetValue(KeySlot_Position_LeftProperty, value); } }
        /// <summary> 键槽数量 </summary>
        public int KeySlot_Count_Left { get { return (int)GetValue(KeySlot_Count_LeftProperty); } set { SetValue(KeySlot_Count_LeftProperty, value); } }
        /// <summary> 键槽类型 </summary>
        public int KeySlot_Type_Left { get { return (int)GetValue(KeySlot_Type_LeftProperty); } set { SetValue(KeySlot_Type_LeftProperty, value); } }
        /// <summary>
        /// CB narrows the left slot sideways. In GetKeySlot_Left_Fs, when KeySlot_Type_Left is
        /// anything but 1, both Y ends are pulled in by this amount from plus or minus Width/2.
        /// With Width 200 and CB 30, the slot spans Y -70 to 70. With Type 1 the value is ignored
        /// and the span is -100 to 100. A CB larger than Width/2 makes the start Y greater than the
        /// end Y, because no check limits it.
        /// </summary>
        public double KeySlot_CB_Left { get { return (double)GetValue(KeySlot_CB_LeftProperty); } set { SetValue(KeySlot_CB_LeftProperty, value); } }
        /// <summary>
        /// CD sets how far the bottom of the first left slot sits above -Height: its Z starts at
        /// -Height + CD. With Height 500 and CD 50, the first slot's start point is at Z -450. The
        /// second slot, when present, is stacked on the same base, so changing CD moves both left
        /// slots together.
        /// </summary>
        public double KeySlot_CD_Left { get { return (double)GetValue(KeySlot_CD_LeftProperty); } set { SetValue(KeySlot_CD_LeftProperty, value); } }
        /// <summary>
        /// CH is the Z height of each left slot. The first slot ends at -Height + CD + CH. When
        /// KeySlot_Count_Left is 2, the second slot reuses the same CH for its own height. With
        /// Height 500, CD 50 and CH 100, the first slot runs from Z -450 to -350.
        /// </summary>
        public double KeySlot_CH_Left { get { return (double)GetValue(KeySlot_CH_LeftProperty); } set { SetValue(KeySlot_CH_LeftProperty, value); } }
        /// <summary>
        /// Read only when KeySlot_Count_Left is 2. It is the Z gap between the first left slot's
        /// top and the second slot's bottom. Continuing Height 500, CD 50 and CH 100 with CH_34 40,
        /// the second slot runs from Z -310 to -210.
        /// </summary>
        public double KeySlot_CH_34_Left { get { return (double)GetValue(KeySlot_CH_34_LeftProperty); } set { SetValue(KeySlot_CH_34_LeftProperty, value); } }

        /// <summary> 右交界处键槽位置 </summary>
        public double KeySlot_Position_Right { get { return (double)GetValue(KeySlot_Position_RightProperty); } set { SetValue(KeySlot_Position_RightProperty, value); } }
        /// <summary> 键槽数量 </summary>
        public int KeySlot_Count_Right { get { return (int)GetValue(KeySlot_Count_RightProperty); } set { SetValue(KeySlot_Count_RightProperty, value); } }
        /// <summary> 键槽类型 </summary>
        public int KeySlot_Type_Right { get { return (int)GetValue(KeySlot_Type_RightProperty); } set { SetValue(KeySlot_Type_RightProperty, value); } }
        /// <summary>
        /// Right-side counterpart of KeySlot_CB_Left, read by GetKeySlot_Right_Fs. It is ignored
        /// when KeySlot_Type_Right is 1. Otherwise both Y edges move inward by it: Width 300 with
        /// CB 20 gives Y -130 to 130 instead of -150 to 150.
        /// </summary>
        public double KeySlot_CB_Right { get { return (double)GetValue(KeySlot_CB_RightProperty); } set { SetValue(KeySlot_CB_RightProperty, value); } }
        /// <summary>
        /// Right-side CD. The first right slot's bottom is at -Height + this value, and the second
        /// slot is stacked from that base, so both right slots shift with it. Height 600 and CD 40
        /// put the first bottom at Z -560.
        /// </summary>
        public double KeySlot_CD_Right { get { return (double)GetValue(KeySlot_CD_RightProperty); } set { SetValue(KeySlot_CD_RightProperty, value); } }
        /// <summary>
        /// Right-side CH. It is both the height of the first right slot and, when
        /// KeySlot_Count_Right is 2, the height of the second. Height 600, CD 40 and CH 80 give a
        /// first slot from Z -560 to -480.
        /// </summary>
        public double KeySlot_CH_Right { get { return (double)GetValue(KeySlot_CH_RightProperty); } set { SetValue(KeySlot_CH_RightProperty, value); } }
        /// <summary>
        /// Right-side gap between the two stacked slots, read only when KeySlot_Count_Right is 2.
        /// With the numbers above and CH_34 30, the second slot starts at -480 + 30 = -450 and ends
        /// at -370.
        /// </summary>
        public double KeySlot_CH_34_Right { get { return (double)GetValue(KeySlot_CH_34_RightProperty); } set { SetValue(KeySlot_CH_34_RightProperty, value); } }
        #endregion
        
        #region 左右键槽参数相同，二级键槽1
        /// <summary> 左右键槽同时存在，二级键槽同时存在 </summary>
        public int KeySlot1_IsNeed { get { return (int)GetValue(KeySlot1_IsNeedProperty); } set { SetValue(KeySlot1_IsNeedProperty, value); } }
        #region 左交界处键槽参数
        /// <summary> 左交界处键槽位置 </summary>
        public double KeySlot1_Position_Left { get { return (double)GetValue(KeySlot1_Position_LeftProperty); } set { SetValue(KeySlot1_Position_LeftProperty, value); } }
        /// <summary> 键槽数量 </summary>
        public int KeySlot1_Count_Left { get { return (int)GetValue(KeySlot1_Count_LeftProperty); } set { SetValue(KeySlot1_Count_LeftProperty, value); } }
        /// <summary> 键槽类型 </summary>
        public int KeySlot1_Type_Left { get { return (int)GetValue(KeySlot1_Type_LeftProperty); } set { SetValue(KeySlot1_Type_LeftProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CB_Left, stored under KeySlot1_CB_LeftProperty. Setting
        /// it never changes KeySlot_CB_Left or KeySlot2_CB_Left. The getter casts whatever GetValue
        /// returns to double.
        /// </summary>
        public double KeySlot1_CB_Left { get { return (double)GetValue(KeySlot1_CB_LeftProperty); } set { SetValue(KeySlot1_CB_LeftProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CD_Left, read and written through
        /// KeySlot1_CD_LeftProperty. That descriptor was registered with Register_Double and the
        /// same -10000 and 100000 arguments as the other double descriptors of this key-slot group.
        /// </summary>
        public double KeySlot1_CD_Left { get { return (double)GetValue(KeySlot1_CD_LeftProperty); } set { SetValue(KeySlot1_CD_LeftProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CH_Left. Its own descriptor keeps it independent of the
        /// unsuffixed CH value and of KeySlot2_CH_Left. The setter passes the value to SetValue
        /// unchanged.
        /// </summary>
        public double KeySlot1_CH_Left { get { return (double)GetValue(KeySlot1_CH_LeftProperty); } set { SetValue(KeySlot1_CH_LeftProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CH_34_Left, backed by KeySlot1_CH_34_LeftProperty.
        /// Nothing here checks it against the other KeySlot1 left values.
        /// </summary>
        public double KeySlot1_CH_34_Left { get { return (double)GetValue(KeySlot1_CH_34_LeftProperty); } set { SetValue(KeySlot1_CH_34_LeftProperty, value); } }

        /// <summary> 右交界处键槽位置 </summary>
        public double KeySlot1_Position_Right { get { return (double)GetValue(KeySlot1_Position_RightProperty); } set { SetValue(KeySlot1_Position_RightProperty, value); } }
        /// <summary> 键槽数量 </summary>
        public int KeySlot1_Count_Right { get { return (int)GetValue(KeySlot1_Count_RightProperty); } set { SetValue(KeySlot1_Count_RightProperty, value); } }
        /// <summary> 键槽类型 </summary>
        public int KeySlot1_Type_Right { get { return (int)GetValue(KeySlot1_Type_RightProperty); } set { SetValue(KeySlot1_Type_RightProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CB_Right, kept under its own descriptor so the
        /// right-side KeySlot1 value is independent of the left-side KeySlot1_CB_Left.
        /// </summary>
        public double KeySlot1_CB_Right { get { return (double)GetValue(KeySlot1_CB_RightProperty); } set { SetValue(KeySlot1_CB_RightProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CD_Right. The getter casts GetValue's result to double,
        /// and the setter forwards the value to SetValue without any range check of its own.
        /// </summary>
        public double KeySlot1_CD_Right { get { return (double)GetValue(KeySlot1_CD_RightProperty); } set { SetValue(KeySlot1_CD_RightProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CH_Right, stored through KeySlot1_CH_RightProperty and
        /// separate from both the unsuffixed and the KeySlot2 right heights.
        /// </summary>
        public double KeySlot1_CH_Right { get { return (double)GetValue(KeySlot1_CH_RightProperty); } set { SetValue(KeySlot1_CH_RightProperty, value); } }
        /// <summary>
        /// KeySlot1 counterpart of KeySlot_CH_34_Right, backed by KeySlot1_CH_34_RightProperty.
        /// Like every property in this class, it holds no field of its own.
        /// </summary>
        public double KeySlot1_CH_34_Right { get { return (double)GetValue(KeySlot1_CH_34_RightProperty); } set { SetValue(KeySlot1_CH_34_RightProperty, value); } }
        #endregion
        #endregion

        #region 左右键槽参数相同，二级键槽2
        /// <summary> 左右键槽同时存在，二级键槽同时存在 </summary>
        public int KeySlot2_IsNeed { get { return (int)GetValue(KeySlot2_IsNeedProperty); } set { SetValue(KeySlot2_IsNeedProperty, value); } }
        #region 左交界处键槽参数
        /// <summary> 左交界处键槽位置 </summary>
        public double KeySlot2_Position_Left { get { return (double)GetValue(KeySlot2_Position_LeftProperty); } set { SetValue(KeySlot2_Position_LeftProperty, value); } }
        /// <summary> 键槽数量 </summary>
        public int KeySlot2_Count_Left { get { return (int)GetValue(KeySlot2_Count_LeftProperty); } set { SetValue(KeySlot2_Count_LeftProperty, value); } }
        /// <summary> 键槽类型 </summary>
        public int KeySlot2_Type_Left { get { return (int)GetValue(KeySlot2_Type_LeftProperty); } set { SetValue(KeySlot2_Type_LeftProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CB_Left, stored under KeySlot2_CB_LeftProperty. Writing
        /// it leaves the unsuffixed and KeySlot1 left CB values untouched.
        /// </summary>
        public double KeySlot2_CB_Left { get { return (double)GetValue(KeySlot2_CB_LeftProperty); } set { SetValue(KeySlot2_CB_LeftProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CD_Left. It is read and written only through
        /// KeySlot2_CD_LeftProperty, and the getter casts GetValue's result to double.
        /// </summary>
        public double KeySlot2_CD_Left { get { return (double)GetValue(KeySlot2_CD_LeftProperty); } set { SetValue(KeySlot2_CD_LeftProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CH_Left, with its own descriptor. The setter forwards
        /// the value to SetValue unchanged.
        /// </summary>
        public double KeySlot2_CH_Left { get { return (double)GetValue(KeySlot2_CH_LeftProperty); } set { SetValue(KeySlot2_CH_LeftProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CH_34_Left, backed by KeySlot2_CH_34_LeftProperty and
        /// independent of the other two CH_34 left values.
        /// </summary>
        public double KeySlot2_CH_34_Left { get { return (double)GetValue(KeySlot2_CH_34_LeftProperty); } set { SetValue(KeySlot2_CH_34_LeftProperty, value); } }

        /// <summary> 右交界处键槽位置 </summary>
        public double KeySlot2_Position_Right { get { return (double)GetValue(KeySlot2_Position_RightProperty); } set { SetValue(KeySlot2_Position_RightProperty, value); } }
        /// <summary> 键槽数量 </summary>
        public int KeySlot2_Count_Right { get { return (int)GetValue(KeySlot2_Count_RightProperty); } set { SetValue(KeySlot2_Count_RightProperty, value); } }
        /// <summary> 键槽类型 </summary>
        public int KeySlot2_Type_Right { get { return (int)GetValue(KeySlot2_Type_RightProperty); } set { SetValue(KeySlot2_Type_RightProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CB_Right, stored under KeySlot2_CB_RightProperty and
        /// separate from KeySlot2_CB_Left on the other side.
        /// </summary>
        public double KeySlot2_CB_Right { get { return (double)GetValue(KeySlot2_CB_RightProperty); } set { SetValue(KeySlot2_CB_RightProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CD_Right. It reads and writes through its own
        /// descriptor, with a cast to double on read.
        /// </summary>
        public double KeySlot2_CD_Right { get { return (double)GetValue(KeySlot2_CD_RightProperty); } set { SetValue(KeySlot2_CD_RightProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CH_Right, held under KeySlot2_CH_RightProperty. Setting
        /// it changes no other height value.
        /// </summary>
        public double KeySlot2_CH_Right { get { return (double)GetValue(KeySlot2_CH_RightProperty); } set { SetValue(KeySlot2_CH_RightProperty, value); } }
        /// <summary>
        /// KeySlot2 counterpart of KeySlot_CH_34_Right, backed by KeySlot2_CH_34_RightProperty. The
        /// setter does no check of its own before calling SetValue.
        /// </summary>
        public double KeySlot2_CH_34_Right { get { return (double)GetValue(KeySlot2_CH_34_RightProperty); } set { SetValue(KeySlot2_CH_34_RightProperty, value); } }
        #endregion
        #endregion
        #endregion

        #region 构造函数 + 方法
        /// <summary>
        /// Both arguments are stored as given, with no null check. base(element) runs first, so the
        /// base constructor executes before Fi and FamilySymbolEnt are assigned. A null
        /// beamFamilySymbolEnt is accepted here, but GetKeySlot_Left_Fs, GetKeySlot_Right_Fs and
        /// Line then throw on their first use of FamilySymbolEnt.
        /// </summary>
        public BeamFamilyInstanceEnt(FamilyInstance element, BeamFamilySymbolEnt beamFamilySymbolEnt)
            : base(element)
        {
            // Fi has a private setter, so this is the only place in the shown code that assigns
            // it. Line reads its Location and HandOrientation again on every access.
            this.Fi = element;
            // FamilySymbolEnt supplies Width, Height, Length, LeftAside and RightAside to the
            // key-slot methods. It is also passed into each BeePCChildEnt_KeySlot they create, so
            // every child refers to this same symbol object.
            this.FamilySymbolEnt = beamFamilySymbolEnt;
        }

        /// <summary>
        /// 左交界处键槽子构件数据
        /// </summary>
        public IEnumerable<BeePC_Model.ParamModel.Interface.IBeePCChild_KeySlot> GetKeySlot_Left_Fs()
        {
            // Each call builds a fresh list holding one or two slots. Callers therefore get new
            // child objects every time, and property changes show up only on the next call. This
            // method never reads KeySlot_IsNeed, so the first slot is added whatever that flag
            // holds.
            var instance_childs = new List<ParamModel.Interface.IBeePCChild_KeySlot>();

            // Start point of the first left slot. X is the same for both points and both slots:
            // -LeftAside + KeySlot_Position_Left, so LeftAside 200 and Position 100 give X -100. Y
            // is the full-width edge -Width/2 when KeySlot_Type_Left is 1, otherwise that edge
            // moved inward by CB. Z is the slot bottom, -Height + CD.
            XYZ point_start = new XYZ(-this.FamilySymbolEnt.LeftAside + this.KeySlot_Position_Left,
                    KeySlot_Type_Left == 1
                        ? -FamilySymbolEnt.Width / 2.0
                        : -FamilySymbolEnt.Width / 2.0 + KeySlot_CB_Left,
                    -FamilySymbolEnt.Height + KeySlot_CD_Left);
            // The end point mirrors the start across Y = 0 (+Width/2, or +Width/2 - CB when Type
            // is not 1) and raises Z by CH. The two points are therefore opposite corners of the
            // slot face in the Y-Z plane at one X. Example: Width 200, CB 30, Type 2, Height 500,
            // CD 50 and CH 100, with X -100, give start (-100, -70, -450) and end (-100, 70,
            // -350).
            XYZ point_end = new XYZ(-this.FamilySymbolEnt.LeftAside + this.KeySlot_Position_Left,
                    KeySlot_Type_Left == 1
                        ? FamilySymbolEnt.Width / 2.0
                        : FamilySymbolEnt.Width / 2.0 - KeySlot_CB_Left,
                -FamilySymbolEnt.Height + KeySlot_CD_Left + KeySlot_CH_Left);
            // The integer type is cast straight to KeySlotTypeENUM. C# does no range check on such
            // a cast, so an int with no matching member still passes through. The vector handed to
            // the child for left-side slots is -XYZ.BasisX, that is (-1, 0, 0), the opposite of
            // the one the right side passes.
            instance_childs.Add(new BeePCChildEnt_KeySlot(this.FamilySymbolEnt, point_start, point_end, (ParamModel.Interface.KeySlotTypeENUM)this.KeySlot_Type_Left, -XYZ.BasisX));

            // Only a count of exactly 2 adds the second slot. A count of 0, 1, 3 or any other
            // value keeps just the slot already added, so the result always holds one or two
            // entries.
            if (this.KeySlot_Count_Left == 2)
            {
                // The second slot reuses X and Y from the first and starts at Z -Height + CD + CH
                // + CH_34, which is CH_34 above the first slot's top. With the earlier values and
                // CH_34 40, that is -500 + 50 + 100 + 40 = -310. Reassigning point_start binds the
                // variable to a new XYZ, so the child already created keeps the earlier point
                // object.
                point_start = new XYZ(-this.FamilySymbolEnt.LeftAside + this.KeySlot_Position_Left,
                    KeySlot_Type_Left == 1
                        ? -FamilySymbolEnt.Width / 2.0
                        : -FamilySymbolEnt.Width / 2.0 + KeySlot_CB_Left,
                    
                    -FamilySymbolEnt.Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left);
                // The second end adds CH once more, so both slots are CH tall: -310 + 100 = -210
                // in the example. The top of the second slot therefore lies at -Height + CD + 2*CH
                // + CH_34.
                point_end = new XYZ(-this.FamilySymbolEnt.LeftAside + this.KeySlot_Position_Left,
                    KeySlot_Type_Left == 1
                        ? FamilySymbolEnt.Width / 2.0
                        : FamilySymbolEnt.Width / 2.0 - KeySlot_CB_Left,
                    -FamilySymbolEnt.Height + KeySlot_CD_Left + KeySlot_CH_Left + KeySlot_CH_34_Left
                    + KeySlot_CH_Left);
                // Uses the same type cast and -XYZ.BasisX vector as the first slot, so the two
                // left slots differ only in their Z range.
                instance_childs.Add(new BeePCChildEnt_KeySlot(this.FamilySymbolEnt, point_start, point_end, (ParamModel.Interface.KeySlotTypeENUM)this.KeySlot_Type_Left, -XYZ.BasisX));
            }

            // When CH and CH_34 are non-negative, entries come back bottom to top: index 0 is the
            // lower slot and index 1, if present, is the one above it.
            return instance_childs;
        }

        /// <summary>
        /// 右交界处键槽子构件数据
        /// </summary>
        public IEnumerable<BeePC_Model.ParamModel.Interface.IBeePCChild_KeySlot> GetKeySlot_Right_Fs()
        {
            // Mirror of GetKeySlot_Left_Fs for the right end, reading only the _Right properties.
            // Like the left method, it ignores KeySlot_IsNeed, builds a new list on each call and
            // returns one or two slots.
            var instance_childs = new List<ParamModel.Interface.IBeePCChild_KeySlot>();

            // X is measured back from the right end: Length + RightAside - KeySlot_Position_Right,
            // so a larger position moves the slot toward smaller X. With Length 6000, RightAside
            // 150 and Position 120, X is 6030. Y and Z follow the left-side rules with the Right
            // values: full width when KeySlot_Type_Right is 1, otherwise inset by
            // KeySlot_CB_Right, and the bottom at -Height + KeySlot_CD_Right.
            XYZ point_start = new XYZ(this.FamilySymbolEnt.Length + this.FamilySymbolEnt.RightAside - this.KeySlot_Position_Right,
                    KeySlot_Type_Right == 1
                        ? -FamilySymbolEnt.Width / 2.0
                        : -FamilySymbolEnt.Width / 2.0 + KeySlot_CB_Right,
                    -FamilySymbolEnt.Height + KeySlot_CD_Right);
            // End point at the opposite Y edge and KeySlot_CH_Right higher. With Width 300, Type
            // 1, Height 600, CD 40 and CH 80, CB is ignored: the slot spans Y -150 to 150 and Z
            // -560 to -480, at X 6030 from the previous example.
            XYZ point_end = new XYZ(this.FamilySymbolEnt.Length + this.FamilySymbolEnt.RightAside - this.KeySlot_Position_Right,
                    KeySlot_Type_Right == 1
                        ? FamilySymbolEnt.Width / 2.0
                        : FamilySymbolEnt.Width / 2.0 - KeySlot_CB_Right,
                -FamilySymbolEnt.Height + KeySlot_CD_Right + KeySlot_CH_Right);
            // Passes XYZ.BasisX, (1, 0, 0), where the left side passes its negation. The integer
            // type is cast to KeySlotTypeENUM without a range check, as on the left.
            instance_childs.Add(new BeePCChildEnt_KeySlot(this.FamilySymbolEnt, point_start, point_end, (ParamModel.Interface.KeySlotTypeENUM)this.KeySlot_Type_Right, XYZ.BasisX));

            // As on the left, only a count of exactly 2 adds a second slot. Any other value,
            // including 0, keeps the single slot already in the list.
            if (this.KeySlot_Count_Right == 2)
            {
                // The second right slot keeps the same X and Y, and its bottom sits
                // KeySlot_CH_34_Right above the first slot's top. With the previous numbers and
                // CH_34 30: -600 + 40 + 80 + 30 = -450.
                point_start = new XYZ(this.FamilySymbolEnt.Length + this.FamilySymbolEnt.RightAside - this.KeySlot_Position_Right,
                    KeySlot_Type_Right == 1
                        ? -FamilySymbolEnt.Width / 2.0
                        : -FamilySymbolEnt.Width / 2.0 + KeySlot_CB_Right,

                    -FamilySymbolEnt.Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right);
                // Adds KeySlot_CH_Right again, so the second slot has the same height as the
                // first: -450 + 80 = -370 in the example.
                point_end = new XYZ(this.FamilySymbolEnt.Length + this.FamilySymbolEnt.RightAside - this.KeySlot_Position_Right,
                    KeySlot_Type_Right == 1
                        ? FamilySymbolEnt.Width / 2.0
                        : FamilySymbolEnt.Width / 2.0 - KeySlot_CB_Right,
                    -FamilySymbolEnt.Height + KeySlot_CD_Right + KeySlot_CH_Right + KeySlot_CH_34_Right
                    + KeySlot_CH_Right);
                // The second child uses the same symbol, type cast and +X vector as the first
                // right slot, so the two right slots differ only in Z.
                instance_childs.Add(new BeePCChildEnt_KeySlot(this.FamilySymbolEnt, point_start, point_end, (ParamModel.Interface.KeySlotTypeENUM)this.KeySlot_Type_Right, XYZ.BasisX));
            }
            // Returns the lower slot first, then the upper one when the count is 2 and the height
            // values are non-negative.
            return instance_childs;
        }



        /// <summary>
        /// 梁构件中心线
        /// </summary>
        public Line Line
        {
            // A new Line is built on every read. It therefore reflects the instance's current
            // location and orientation, and repeated reads return distinct objects.
            get
            {
                // The line starts at the instance's location point and runs Length along
                // HandOrientation, after Length passes through ConvertToInternalUnits; the
                // key-slot methods above use symbol values without that call. The cast uses as, so
                // if Location is not a LocationPoint it yields null and .Point throws
                // NullReferenceException. Example: point (0,0,0), HandOrientation (1,0,0) and a
                // converted length of 20 give a line from (0,0,0) to (20,0,0). A zero length makes
                // both ends equal, which CreateBound rejects.
                return Line.CreateBound((Fi.Location as LocationPoint).Point,
                    (Fi.Location as LocationPoint).Point + Fi.HandOrientation * FamilySymbolEnt.Length.ConvertToInternalUnits());
            }
        }
        #endregion
    }
}
