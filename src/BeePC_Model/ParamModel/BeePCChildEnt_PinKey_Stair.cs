/*
 * Describes stair pin-key rebar: three pin-key points with up and down diameters, plus two
 * U-shaped bars of five points each, built around an upper and a lower centre. It reports the
 * Rebar mode.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_PinKey_Stair : BeePCChildEnt_Base_HaveID, IBeePCChild_PinKey_Stair
    {
        public override BeePCChildModeEnum BeePCChildModeEnum { get => BeePCChildModeEnum.Rebar; }

        public XYZ XYZ1_PinKey { get; private set; }

        public XYZ XYZ2_PinKey { get; private set; }

        public XYZ XYZ3_PinKey { get; private set; }

        public double Diameter_PinKey_Up { get; private set; }

        public double Diameter_PinKey_Down { get; private set; }

        public XYZ Center_Up { get; private set; }

        public XYZ Center_Down { get; private set; }

        public double Diameter_U { get; private set; }

        public XYZ XYZ1_U_Up { get; private set; }

        public XYZ XYZ2_U_Up { get; private set; }

        public XYZ XYZ3_U_Up { get; private set; }

        public XYZ XYZ4_U_Up { get; private set; }

        public XYZ XYZ5_U_Up { get; private set; }

        public XYZ XYZ1_U_Down { get; private set; }

        public XYZ XYZ2_U_Down { get; private set; }

        public XYZ XYZ3_U_Down { get; private set; }

        public XYZ XYZ4_U_Down { get; private set; }

        public XYZ XYZ5_U_Down { get; private set; }

        public double Diameter_Angle { get; private set; }

        public BeePCChildEnt_PinKey_Stair(IBeePCHost host, XYZ origin, double diameter_PinKey_Up, double diameter_PinKey_Down, double stepHeight,
            XYZ up, XYZ down, double diameter_U, double length_U, double turnRadius_U, bool isUp) : base(host)
        {
            XYZ1_PinKey = origin;
            XYZ2_PinKey = up;
            // The third pin-key point sits stepHeight straight below the origin. The second point
            // is the upper centre itself.
            XYZ3_PinKey = origin - XYZ.BasisZ * stepHeight;

            Diameter_PinKey_Up = diameter_PinKey_Up;
            Diameter_PinKey_Down = diameter_PinKey_Down;

            Center_Up = up;
            Center_Down = down;
            Diameter_U = diameter_U;
            // turnRadius_U is stored under this name and used as the half-spacing of each U.
            Diameter_Angle = turnRadius_U;
            // isUp flips which X direction the U bends toward. Both the upper and lower U use the
            // same direction.
            XYZ xyz = isUp ? -XYZ.BasisX : XYZ.BasisX;
            // Each U runs from a leg end, to the lower corner, to the apex, to the upper corner,
            // to the other leg end. The legs sit at ±Diameter_Angle in Y and extend length_U away
            // from the apex. Example: centre (0,0,0), radius 2, length 10, isUp false gives
            // (-10,-2), (0,-2), (2,0), (0,2), (-10,2).
            XYZ1_U_Up = Center_Up - XYZ.BasisY * Diameter_Angle - xyz * length_U;
            XYZ2_U_Up = Center_Up - XYZ.BasisY * Diameter_Angle;
            XYZ3_U_Up = Center_Up + xyz * Diameter_Angle;
            XYZ4_U_Up = Center_Up + XYZ.BasisY * Diameter_Angle;
            XYZ5_U_Up = Center_Up + XYZ.BasisY * Diameter_Angle - xyz * length_U;
            // The lower U repeats the same five-point shape around Center_Down.
            XYZ1_U_Down = Center_Down - XYZ.BasisY * Diameter_Angle - xyz * length_U;
            XYZ2_U_Down = Center_Down - XYZ.BasisY * Diameter_Angle;
            XYZ3_U_Down = Center_Down + xyz * Diameter_Angle;
            XYZ4_U_Down = Center_Down + XYZ.BasisY * Diameter_Angle;
            XYZ5_U_Down = Center_Down + XYZ.BasisY * Diameter_Angle - xyz * length_U;

        }



    }
}
