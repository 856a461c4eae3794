/*
 * Holds the edge rebar of a stair as four upper points, three lower points and one diameter. All
 * of them are stored exactly as passed and cannot be changed afterwards. No geometry is derived
 * here, so the caller must give the points in order along the bar.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Rebar_Edge_Stair : BeePCChildEnt_Base_HaveID, IBeePCChild_Rebar_Edge_Stair
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

        public XYZ Up1 { get; private set; }

        public XYZ Up2 { get; private set; }

        public XYZ Up3 { get; private set; }

        public XYZ Up4 { get; private set; }

        public XYZ Down1 { get; private set; }

        public XYZ Down2 { get; private set; }

        public XYZ Down3 { get; private set; }

        public double Diameter { get; private set; }

        public BeePCChildEnt_Rebar_Edge_Stair(IBeePCHost host, XYZ up1, XYZ up2, XYZ up3, XYZ up4, XYZ down1, XYZ down2, XYZ down3, double diameter) : base(host)
        {
            Up1 = up1;
            Up2 = up2;
            Up3 = up3;
            Up4 = up4;
            Down1 = down1;
            Down2 = down2;
            Down3 = down3;
            Diameter = diameter;
        }
    }
}
