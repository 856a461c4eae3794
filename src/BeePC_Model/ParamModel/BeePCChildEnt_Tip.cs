/*
 * Tip child holding a text, an origin point and X and Y offsets, all set once by the constructor,
 * which takes the text before the origin.
 */
using BeePC_Model.ParamModel.Interface;
using System;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Tip : BeePCChildEnt_Base, IBeePCChild_Tip, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Tip;

        public Autodesk.Revit.DB.XYZ Origin { get; private set; }
        public String Text { get; private set; }

        /// <summary>
        /// The offsets are stored as given, as separate values alongside Origin; the constructor
        /// does not add them to it.
        /// </summary>
        public Double Offset_X { get; private set; }
        public Double Offset_Y { get; private set; }

        public BeePCChildEnt_Tip(IBeePCHost host, String text, Autodesk.Revit.DB.XYZ origin, Double offset_X, Double offset_Y) : base(host)
        {
            Text = text;
            Origin = origin;
            Offset_X = offset_X;
            Offset_Y = offset_Y;
        }
    }
}
