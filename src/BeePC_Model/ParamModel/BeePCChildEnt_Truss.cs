/*
 * Describes a truss along a line: its section sizes and bar diameters, with defaults of 80 wide,
 * 80 high, 8 and 6 bars and a 200 step, plus a location type and end values. The AutoMove event
 * lets subscribers handle a requested move up or down. The six-argument constructor chains to the
 * four-argument one with zero side distances and then sets the out lengths and protection
 * thicknesses, so each truss uses either distances or out/protect values.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Truss : BeePCChildEnt_Base_HaveID, IBeePCChild_Truss
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Truss;

        public double TrussWidth { get; set; } = 80;

        public double TrussHeight { get; set; } = 80;

        public double TrussRebarDiameter_Top { get; set; } = 8;

        public double TrussRebarDiameter_Bottom { get; set; } = 8;

        public double TrussFuRebarDiameter { get; set; } = 6;

        public double TrussStepLength { get; set; } = 200;

        public TrussLocationType TrussLocationType { get; set; } = TrussLocationType.Unknow;

        public BeePCLine BeePCLine { get; private set; }
        public double OutLength_Left { get; set; }
        public double OutLength_Right { get; set; }
        public double ProtectThickness_Left { get; private set; }
        public double ProtectThickness_Right { get; private set; }

        public double Distance_Left { get; private set; }

        public double Distance_Right { get; private set; }

        public bool Selectable { get; set; }
        public delegate void AutoMove(BeePCChildEnt_Truss beePCChildEnt, bool up);
        public event AutoMove autoMove;

        /// <summary>
        /// Raises autoMove with this truss and the direction. It does nothing when there are no
        /// subscribers.
        /// </summary>
        public void DoAutoMove(bool up)
        {
            autoMove?.Invoke(this, up);
        }

        public BeePCChildEnt_Truss(IBeePCHost host, XYZ xyz1, XYZ xyz2, double left, double right) : base(host)
        {
            BeePCLine = new BeePCLine(xyz1, xyz2);
            Distance_Left = left;
            Distance_Right = right;
        }

        /// <summary>
        /// Distance_Left and Distance_Right are fixed at 0 by the chained call.
        /// </summary>
        public BeePCChildEnt_Truss(IBeePCHost host, XYZ xyz1, XYZ xyz2, double out_left, double out_right, double protect_left, double protect_right) : this(host, xyz1, xyz2, 0, 0)
        {
            OutLength_Left = out_left;
            OutLength_Right = out_right;
            ProtectThickness_Left = protect_left;
            ProtectThickness_Right = protect_right;
        }
    }
}
