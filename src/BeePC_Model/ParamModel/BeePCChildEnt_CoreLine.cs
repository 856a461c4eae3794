/*
 * Child entity of a host that holds one Revit point, reported under the CoreLine mode so readers
 * can tell it apart from other child kinds.
 */
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_CoreLine : BeePCChildEnt_Base, IBeePCChild_CoreLine, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.CoreLine;

        public Autodesk.Revit.DB.XYZ XYZ { get; private set; }

        public BeePCChildEnt_CoreLine(IBeePCHost host, Autodesk.Revit.DB.XYZ xyz) : base(host)
        {
            XYZ = xyz;
        }
    }
}
