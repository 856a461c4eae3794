/*
 * Holds a wall hoop's bar diameter, bend radius, bounding Min–Max box, end length and two integer
 * type codes, and reports itself as a Hooping child.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hooping_Wall : BeePCChildEnt_Base_HaveID, IBeePCChild_Hooping_Wall
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Hooping;

        public XYZ Min { get; private set; }

        public XYZ Max { get; private set; }

        public double Diameter { get; private set; }

        public double TurnRadius { get; private set; }

        public int CloseType { get; private set; }

        public int OpeningType { get; private set; }

        public double EndLength { get; private set; }

        /// <summary>
        /// The parameter order differs from the property order: the diameter and radius come first
        /// and the end length comes last. The integer codes are stored without validation.
        /// </summary>
        public BeePCChildEnt_Hooping_Wall(IBeePCHost host, double diameter, double turnRadius, XYZ min, XYZ max, int closeType, int openingType, double endLength) : base(host)
        {
            Diameter = diameter;
            TurnRadius = turnRadius;
            Min = min;
            Max = max;
            EndLength = endLength;
            CloseType = closeType;
            OpeningType = openingType;
        }
    }
}
