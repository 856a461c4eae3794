/*
 * Hoist child of a host holding an origin, a hoist type and an untyped Data payload, all fixed by
 * the constructor. Note that its constructor takes the type before the origin.
 */
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hoist : BeePCChildEnt_Base, IBeePCChild_Hoist, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Hoist;

        public Autodesk.Revit.DB.XYZ Origin { get; private set; }
        public HoistTypeEnum HoistType { get; private set; }

        public object Data { get; private set; }

        public BeePCChildEnt_Hoist(IBeePCHost host, HoistTypeEnum hoistType, Autodesk.Revit.DB.XYZ origin, object data) : base(host)
        {
            Origin = origin;
            HoistType = hoistType;
            Data = data;
        }
    }
}
