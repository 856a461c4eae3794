/*
 * Roughness marker child whose direction flag mode is fixed at construction while its position
 * stays settable.
 */
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Rough : BeePCChildEnt_Base, IBeePCChild_Rough, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rough;

        public Autodesk.Revit.DB.XYZ XYZ { get; set; }
        public DirectionFlagModeENUM DirectionFlagMode { get; private set; }

        public BeePCChildEnt_Rough(IBeePCHost host, DirectionFlagModeENUM directionFlagMode) : base(host)
        {
            // Starts at the origin, so the real position has to be assigned after construction.
            XYZ = Autodesk.Revit.DB.XYZ.Zero;
            DirectionFlagMode = directionFlagMode;
        }
    }
}
