/*
 * Represents a position line on its host, kept as a BeePCLine built from the two given points.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_PositionLine : BeePCChildEnt_Base, IBeePCChild_PositionLine
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.PositionLine;


        public BeePCLine BeePCLine { get; private set; }

        /// <summary>
        /// The line cannot be replaced after construction because its setter is private.
        /// </summary>
        public BeePCChildEnt_PositionLine(IBeePCHost host, XYZ xyz1, XYZ xyz2) : base(host)
        {
            BeePCLine = new BeePCLine(xyz1, xyz2);
        }
    }
}
