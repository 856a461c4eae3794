/*
 * Child entity that marks a face of a host at one Revit location, set once by the constructor and
 * reported under the FaceSign mode.
 */
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_FaceSign : BeePCChildEnt_Base, IBeePCChild_FaceSign, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.FaceSign;

        public Autodesk.Revit.DB.XYZ Location { get; private set; }

        public BeePCChildEnt_FaceSign(IBeePCHost host, Autodesk.Revit.DB.XYZ loc) : base(host)
        {
            Location = loc;
        }
    }
}
