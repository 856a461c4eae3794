/*
 * Holds a vertical stair rebar as either an upper bar of two points or a lower bar of three
 * points, each with its own diameter. The constructor used decides which, and IsUp records the
 * choice. The members of the other variant stay null or 0, so callers must check IsUp before
 * reading points.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Security.Policy;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Rebar_Vertical_Stair : BeePCChildEnt_Base_HaveID, IBeePCChild_Rebar_Vertical_Stair
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

        public XYZ Up1 { get; private set; }

        public XYZ Up2 { get; private set; }

        public double Up_Diameter { get; private set; }

        public XYZ Down1 { get; private set; }

        public XYZ Down2 { get; private set; }

        public XYZ Down3 { get; private set; }

        public double Down_Diameter { get; private set; }

        public bool IsUp { get; private set; }

        /// <summary>
        /// The two constructors are told apart by the number of XYZ arguments: two for the upper
        /// bar, three for the lower.
        /// </summary>
        public BeePCChildEnt_Rebar_Vertical_Stair(IBeePCHost host, XYZ up1, XYZ up2, double up_Diameter) : base(host)
        {
            Up1 = up1;
            Up2 = up2;
            Up_Diameter = up_Diameter;

            IsUp = true;
        }

        public BeePCChildEnt_Rebar_Vertical_Stair(IBeePCHost host, XYZ down1, XYZ down2, XYZ down3, double down_Diameter) : base(host)
        {
            Down1 = down1;
            Down2 = down2;
            Down3 = down3;
            Down_Diameter = down_Diameter;

            IsUp = false;
        }

    }
}
