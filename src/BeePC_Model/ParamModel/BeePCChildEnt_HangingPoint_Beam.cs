/*
 * Describes a hanging point on a beam: an origin, a diameter, a type code and a base box given by
 * min and max. From that box it derives six shifted copies, three on each side along X. IsLeft
 * defaults to true and is the only member that can be changed after construction.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_HangingPoint_Beam : BeePCChildEnt_Base_HaveID, IBeePCChild_HangingPoint_Beam
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.HangingPoint;

        public XYZ Origin { get; private set; }
        public XYZ Min_Left1 { get; private set; }
        public XYZ Max_Left1 { get; private set; }
        public XYZ Min_Left2 { get; private set; }
        public XYZ Max_Left2 { get; private set; }
        public XYZ Min_Left3 { get; private set; }
        public XYZ Max_Left3 { get; private set; }


        public XYZ Min_Right1 { get; private set; }
        public XYZ Max_Right1 { get; private set; }
        public XYZ Min_Right2 { get; private set; }
        public XYZ Max_Right2 { get; private set; }
        public XYZ Min_Right3 { get; private set; }
        public XYZ Max_Right3 { get; private set; }


        public double Diameter { get; private set; }
        public int HangingPointType { get; private set; }

        public bool IsLeft { get; set; } = true;

        /// <summary>
        /// The left and right boxes are min and max shifted by 50, 150 and 250 along global X, in
        /// the model's own units. For example, min (0,0,0) gives Min_Left2 (-150,0,0) and
        /// Min_Right3 (250,0,0). The unshifted min and max are not stored.
        /// </summary>
        public BeePCChildEnt_HangingPoint_Beam(IBeePCHost host, XYZ origin, XYZ min, XYZ max, double diameter, int hangingPointType) : base(host)
        {
            Origin = origin;
            Min_Left1 = min - XYZ.BasisX * 50;
            Max_Left1 = max - XYZ.BasisX * 50;
            Min_Left2 = min - XYZ.BasisX * 150;
            Max_Left2 = max - XYZ.BasisX * 150;
            Min_Left3 = min - XYZ.BasisX * 250;
            Max_Left3 = max - XYZ.BasisX * 250;

            Min_Right1 = min + XYZ.BasisX * 50;
            Max_Right1 = max + XYZ.BasisX * 50;
            Min_Right2 = min + XYZ.BasisX * 150;
            Max_Right2 = max + XYZ.BasisX * 150;
            Min_Right3 = min + XYZ.BasisX * 250;
            Max_Right3 = max + XYZ.BasisX * 250;


            Diameter = diameter;
            HangingPointType = hangingPointType;
        }
    }
}
