/*
 * Describes a hanging point on a floor: a position plus settable type, orientation, ring diameter,
 * a drawing flag and a family-symbol point record. Only the position is fixed at construction.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_HangingPoint_Floor : BeePCChildEnt_Base_HaveID, IBeePCChild_HangingPoint_Floor
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.HangingPoint;

        public BeePCXYZ BeePCXYZ { get; private set; }

        public HangingPointTypeENUM HangingPointType { get; set; }

        /// <summary>
        /// Defaults to vertical until a caller says otherwise.
        /// </summary>
        public bool IsVertical { get; set; } = true;

        public double Ring_Diameter { get; set; }

        public bool DrawStrengthRaber { get; set; }

        public FloorFamilySymbolEnt.PointEntTemp PointEnt { get; set; }

        public BeePCChildEnt_HangingPoint_Floor(IBeePCHost host, XYZ xyz) : base(host)
        {
            BeePCXYZ = new BeePCXYZ(xyz);
        }
    }
}
