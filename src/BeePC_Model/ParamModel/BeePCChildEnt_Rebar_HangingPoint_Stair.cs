/*
 * Builds the five points of a stair hanging-point bar from an origin, a stair line, a diameter and
 * an angle in radians. XYZ2 and XYZ4 are where the line meets the vertical and the X-direction
 * lines through the origin. XYZ3 is the origin itself, and the two ends extend beyond XYZ2 and
 * XYZ4 along the line.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Rebar_HangingPoint_Stair : BeePCChildEnt_Base_HaveID, IBeePCChild_Rebar_HangingPoint_Stair
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

        public XYZ XYZ1 { get; private set; }

        public XYZ XYZ2 { get; private set; }

        public XYZ XYZ3 { get; private set; }

        public XYZ XYZ4 { get; private set; }

        public XYZ XYZ5 { get; private set; }

        public double Diameter { get; private set; }

        /// <summary>
        /// The initializer runs before the constructor body, so the end formulas already see 100.
        /// </summary>
        public double ExpandLength { get; private set; } = 100;

        public BeePCChildEnt_Rebar_HangingPoint_Stair(IBeePCHost host, XYZ origin, Line line, double diameter, double angle) : base(host)
        {
            Diameter = diameter;

            XYZ2 = line.Intersect_BeePC(Line.CreateUnbound(origin, XYZ.BasisZ));
            XYZ3 = origin;
            XYZ4 = line.Intersect_BeePC(Line.CreateUnbound(origin, XYZ.BasisX));
            // For an angle of pi/2 the tangent term is tan(0)=0, so XYZ1 sits 100 back from XYZ2.
            XYZ1 = XYZ2 - line.Direction * (2.5 * diameter * Math.Tan((Math.PI / 2 - angle) / 2) + ExpandLength);
            // The tangent argument simplifies to angle/2. With angle pi/2 and diameter 10 the
            // extension is 2.5*10*1+100 = 125 past XYZ4.
            XYZ5 = XYZ4 + line.Direction * (2.5 * diameter * Math.Tan(Math.PI / 2 - (Math.PI - angle) / 2) + ExpandLength);

        }
    }
}
