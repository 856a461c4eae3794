/*
 * Holds a column key slot as a Min–Max box with a depth and a distance, reporting the KeySlot
 * mode. It derives from the base without an ID, unlike most sibling children.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_KeyPlot_Column : BeePCChildEnt_Base, IBeePCChild_KeySlot_Column
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.KeySlot;

        public XYZ Min { get; private set; }

        public XYZ Max { get; private set; }

        /// <summary>
        /// Defaults to pointing down along Z. Unlike the other properties it is publicly settable,
        /// so callers can change the direction after construction.
        /// </summary>
        public XYZ Normal { get; set; } = -XYZ.BasisZ;

        public double Depth { get; private set; }

        public double Distance { get; private set; }

        public BeePCChildEnt_KeyPlot_Column(IBeePCHost host, XYZ min, XYZ max, double depth, double distance) : base(host)
        {
            Min = min;
            Max = max;
            Depth = depth;
            Distance = distance;
        }
    }
}
