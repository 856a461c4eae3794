/*
 * Hanging-point child of a host with a fixed origin and point type. Its facing flag and an untyped
 * Data payload stay settable after construction.
 */
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_HangingPoint : BeePCChildEnt_Base, IBeePCChild_HangingPoint, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.HangingPoint;

        public Autodesk.Revit.DB.XYZ Origin { get; private set; }
        public HangingPointTypeENUM HangingPointType { get; private set; }
        /// <summary>
        /// Defaults to true; the constructor does not set it.
        /// </summary>
        public bool IsUp { get; set; } = true;

        public object Data { get; set; }

        public BeePCChildEnt_HangingPoint(IBeePCHost host, Autodesk.Revit.DB.XYZ origin, HangingPointTypeENUM hangingPointType) : base(host)
        {
            Origin = origin;
            HangingPointType = hangingPointType;
        }
    }
}
