/*
 * Structural-level child holding an elevation and its display text, both fixed at construction and
 * reported under the StructureLevel mode.
 */
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_StructureLevel : BeePCChildEnt_Base, IBeePCChild_StructureLevel, IBeePCChild
    {
        public override Interface.BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.StructureLevel;

        public double Elevation { get; private set; }
        public string LevelText { get; private set; }

        public BeePCChildEnt_StructureLevel(Interface.IBeePCHost host, double elevation, string text) : base(host)
        {
            Elevation = elevation;
            LevelText = text;
        }
    }
}
