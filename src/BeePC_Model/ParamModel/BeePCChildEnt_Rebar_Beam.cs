/*
 * Carries the data for one beam rebar: diameter, end-hook types, end lengths and angles, points,
 * linked parameters, a type and a family-symbol rebar record. Only the diameter and the two out
 * types are set by the constructor. Every other member starts at null or 0 and is filled in later
 * through its public setter, so readers must allow for unset values.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Rebar_Beam : BeePCChildEnt_Base_HaveID, IBeePCChild_Rebar_Beam
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar_Beam;

        public BeePCLine BeePCLine { get; set; }

        /// <summary>
        /// Fixed at construction. DiameterParam is a separate settable link and does not change
        /// this value.
        /// </summary>
        public double Diameter { get; private set; }

        public BeePCXYZ BeePCXYZ1 { get; set; }

        public BeePCXYZ BeePCXYZ1_Out { get; set; }

        public BeePCXYZ BeePCXYZ2 { get; set; }

        public BeePCXYZ BeePCXYZ2_Out { get; set; }

        /// <summary>
        /// LeftOutType and RightOutType can still be changed after construction even though the
        /// constructor sets them.
        /// </summary>
        public int LeftOutType { get; set; }

        public int RightOutType { get; set; }

        public double LeftOut_Length { get; set; }

        public double RightOut_Length { get; set; }

        public double LeftOut_Angle { get; set; }

        public double RightOut_Angle { get; set; }

        public double LeftLineOut_Length { get; set; }

        public double RightLineOut_Length { get; set; }

        public BeePC_Param DiameterParam { get; set; }

        public BeePC_Param Left_Offset_UpParam { get; set; }

        public BeePC_Param Right_Offset_UpParam { get; set; }

        public BeePC_Param Left_Offset_LeftParam { get; set; }

        public BeePC_Param Right_Offset_LeftParam { get; set; }

        public BeePC_Param LeftOut_AngleParam { get; set; }

        public BeePC_Param RightOut_AngleParam { get; set; }

        public BeePC_Param LeftOut_LineLengthParam { get; set; }

        public BeePC_Param RightOut_LineLengthParam { get; set; }

        public Rebar_Beam_TypeENUM Rebar_Beam_Type { get; set; }

        public BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar Rebar { get; set; }

        public BeePCChildEnt_Rebar_Beam(IBeePCHost host, double diameter, int leftOutType, int rightOutType) : base(host)
        {
            Diameter = diameter;
            LeftOutType = leftOutType;
            RightOutType = rightOutType;
        }
    }
}
