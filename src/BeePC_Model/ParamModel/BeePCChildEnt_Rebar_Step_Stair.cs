/*
 * Computes the points and length of a stair-step rebar from an origin, a diameter, an angle, and
 * the stair thickness, cover, offsets and width. Directions come from rotating -Z and X about -Y
 * by the angle. The bar spans half the clear width (stairWidth - 2*cover - diameter)/2 on each
 * side along Y. For example, width 1200, cover 20 and diameter 10 give 575 on each side.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Rebar_Step_Stair : BeePCChildEnt_Base_HaveID, IBeePCChild_Rebar_Step_Stair
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

        public XYZ Origin { get; private set; }

        public XYZ Min { get; private set; }

        public XYZ Max { get; private set; }

        public XYZ Min1 { get; private set; }

        public XYZ Max1 { get; private set; }

        public double Diameter { get; private set; }

        public double Angle { get; private set; }

        public double Length { get; private set; }

        public BeePCChildEnt_Rebar_Step_Stair(IBeePCHost host, XYZ origin, double diameter, double angle, double stairThickness, double maskantThinkness, double upDis, double downDis, double stairWidth) : base(host)
        {
            Origin = origin;
            Diameter = diameter;
            Angle = angle;

            // y1 is the downward direction tilted by the stair angle, and the depths below are
            // measured along it.
            var y1 = Transform.CreateRotation(-XYZ.BasisY, angle).OfPoint(-XYZ.BasisZ);
            Max = Origin + y1 * (maskantThinkness + upDis + Diameter / 2) + XYZ.BasisY * (stairWidth - maskantThinkness * 2 - Diameter) / 2;
            Min = Origin + y1 * (maskantThinkness + upDis + stairThickness - 10 - 2 * maskantThinkness) - XYZ.BasisY * (stairWidth - maskantThinkness * 2 - Diameter) / 2;
            // This is the difference of the Min and Max depths along y1, less 2.5 diameters, which
            // reduces to stairThickness - 10 - 2*cover - 3*diameter. For example, 200, cover 20
            // and diameter 10 give 120.
            Length = maskantThinkness + upDis + stairThickness - 10 - 2 * maskantThinkness - (maskantThinkness + upDis + Diameter / 2) - 2.5 * Diameter;

            var y2 = Transform.CreateRotation(-XYZ.BasisY, angle).OfPoint(XYZ.BasisX);
            // Min1 and Max1 are shifted one diameter along the tilted X direction, and their sides
            // along Y are the reverse of Min and Max.
            Min1 = Origin + y2 * (Diameter) + y1 * (stairThickness - maskantThinkness - downDis - (Diameter / 2)) - XYZ.BasisY * (stairWidth - maskantThinkness * 2 - Diameter) / 2;
            Max1 = Origin + y2 * (Diameter) + y1 * (stairThickness - maskantThinkness - downDis - (stairThickness - 10 - 2 * maskantThinkness)) + XYZ.BasisY * (stairWidth - maskantThinkness * 2 - Diameter) / 2;
        }
    }
}
