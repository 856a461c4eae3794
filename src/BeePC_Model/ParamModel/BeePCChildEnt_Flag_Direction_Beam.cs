/*
 * Holds a direction flag for a beam host: a position, wrapped in BeePCXYZ when constructed, and a
 * DirectionFlagMode that is a plain stored value.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Flag_Direction_Beam : BeePCChildEnt_Base, IBeePCChild_Flag_Direction
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Flag_Direction;

        public BeePCXYZ BeePCXYZ { get; private set; }

        public DirectionFlagModeENUM DirectionFlagMode { get; set; }

        /// <summary>
        /// The direction is kept only in this object and is never written back to the host.
        /// </summary>
        public BeePCChildEnt_Flag_Direction_Beam(IBeePCHost host, XYZ xyz, DirectionFlagModeENUM directionFlagMode) : base(host)
        {
            BeePCXYZ = new BeePCXYZ(xyz);
            DirectionFlagMode = directionFlagMode;
        }
    }
}
