/*
 * Holds a vent as curves with a diameter. It reports the KeySlot mode, the same value as the
 * column key slot, and derives from the base without an ID.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Vent : BeePCChildEnt_Base, IBeePCChild_Vent
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.KeySlot;

        public BeePC_BaseModel.BeePCCurves Curves { get; private set; }

        public double Diameter { get; private set; }
        public BeePCChildEnt_Vent(IBeePCHost host, BeePC_BaseModel.BeePCCurves curves, double diameter):base(host)
        {
            Curves = curves;
            Diameter = diameter;
        }
    }
}
