/*
 * Stores a beam's main line as a BeePCLine built from two points, together with a turn point and a
 * side flag. All three are fixed at construction.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_MainBeamLine : BeePCChildEnt_Base, IBeePCChild_MainBeamLine
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Beam_MainLine;

        public BeePCLine BeePCLine { get; private set; }

        public XYZ TurnXYZ { get; private set; }

        public bool IsLeft { get; private set; }

        public BeePCChildEnt_MainBeamLine(IBeePCHost host, XYZ xyz1, XYZ xyz2, XYZ turnXYZ, bool isLeft) : base(host)
        {
            BeePCLine = new BeePCLine(xyz1, xyz2);
            TurnXYZ = turnXYZ;
            IsLeft = isLeft;
        }
    }
}
