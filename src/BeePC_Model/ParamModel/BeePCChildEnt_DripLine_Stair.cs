/*
 * Holds a stair drip line as four points plus a width and a height, all stored exactly as passed,
 * and reports itself as a DripLine child of its host.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_DripLine_Stair : BeePCChildEnt_Base_HaveID, IBeePCChild_DripLine_Stair
    {
        public override BeePCChildModeEnum BeePCChildModeEnum { get => BeePCChildModeEnum.DripLine; }

        public XYZ XYZ1 { get; private set; }

        public XYZ XYZ2 { get; private set; }

        public XYZ XYZ3 { get; private set; }

        public XYZ XYZ4 { get; private set; }

        public double Width { get; private set; }

        public double Height { get; private set; }

        /// <summary>
        /// No check relates the points to each other or to width and height; keeping them
        /// consistent is up to the caller.
        /// </summary>
        public BeePCChildEnt_DripLine_Stair(IBeePCHost host, XYZ xyz1, XYZ xyz2, XYZ xyz3, XYZ xyz4,
            double width, double height) : base(host)
        {
            XYZ1 = xyz1;
            XYZ2 = xyz2;
            XYZ3 = xyz3;
            XYZ4 = xyz4;
            Width = width;
            Height = height;
        }
    }
}
