/*
 * Defines the beam rebar kinds and the contract for one beam rebar child. The child carries its
 * kind, diameter and line, and two end points, each with an out point. Each end has its own out
 * type, length and angle, backed by BeePC_Param objects. The child also exposes the rebar symbol
 * entry it comes from.
 */
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    public enum Rebar_Beam_TypeENUM
    {
        Bottom = 0,  // 下筋
        Lumbar = 1,  //腰筋
        YG1 = 2, // 梁筋
        /// <summary>
        /// 梁的写法：YJ 同 Lumbar（腰筋），DL 同 YG1
        /// </summary>
        YJ = Lumbar,
        /// <summary>
        /// Because the aliases reuse the values 1 and 2, comparing a Lumbar value with YJ gives
        /// true, a switch can label each value only once, and ToString may return either name.
        /// </summary>
        DL = YG1
    }
    public interface IBeePCChild_Rebar_Beam:IBeePCChild_HaveID
    {
        Rebar_Beam_TypeENUM Rebar_Beam_Type { get; }
        double Diameter { get; }
        BeePCLine BeePCLine { get; }

        /// <summary>
        /// 扁框的外伸开始位置
        /// </summary>
        BeePCXYZ BeePCXYZ1 { get; }
        BeePCXYZ BeePCXYZ1_Out { get; }
        BeePCXYZ BeePCXYZ2 { get; }
        BeePCXYZ BeePCXYZ2_Out { get; }

        /// <summary>
        /// Out types are plain ints; this interface declares no fixed set of allowed values for
        /// them.
        /// </summary>
        int LeftOutType { get; }
        int RightOutType { get; }

        double LeftOut_Length { get; }
        double RightOut_Length { get; }

        double LeftOut_Angle { get; }
        double RightOut_Angle { get; }


        #region 参数
        BeePC_Param DiameterParam { get; }
        BeePC_Param Left_Offset_UpParam { get; }
        BeePC_Param Right_Offset_UpParam { get; }
        BeePC_Param Left_Offset_LeftParam { get; }
        BeePC_Param Right_Offset_LeftParam { get; }

        BeePC_Param LeftOut_AngleParam { get; }
        BeePC_Param RightOut_AngleParam { get; }

        BeePC_Param LeftOut_LineLengthParam { get; }
        BeePC_Param RightOut_LineLengthParam { get; }
        #endregion

        /// <summary>
        /// 有钩，无钩，腰筋T1
        /// </summary>
        BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar Rebar { get; }
    }
}
