/*
 * Carries one hooping child of a host: the bar diameter and turn radius, the end points Min and
 * Max with an integer type for each, and the end hook length. All of these are fixed at
 * construction, and the child reports itself under the Hooping mode.
 */
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hooping_Ex : BeePCChildEnt_Base_HaveID, IBeePCChild_Hooping_Ex
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Hooping;

        public XYZ Min { get; private set; }
        public XYZ Max { get; private set; }

        public double Diameter { get; private set; }
        public double TurnRadius { get; private set; }

        public int MinType { get; private set; }
        public int MaxType { get; private set; }

        public double EndHookLength { get; private set; }

        public BeePCChildEnt_Hooping_Ex(IBeePCHost host, double diameter,double turnRadius, XYZ min, XYZ max, int minType, int maxType, double endLength) : base(host)
        {
            Diameter = diameter;
            TurnRadius = turnRadius;
            Min = min;
            Max = max;
            EndHookLength = endLength;
            MinType = minType;
            MaxType = maxType;
        }



    }
}
