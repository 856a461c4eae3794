/*
 * Holds a column hose as a set of curves with a diameter, a start diameter and a family symbol
 * entry, reporting itself as a Hose child. IsCanTurn starts true, and the constructor leaves it
 * and HostDirectionType untouched.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hose_Column : BeePCChildEnt_Base_HaveID, IBeePCChild_Hose_Column
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Hose;

        public BeePC_BaseModel.BeePCCurves Curves { get; private set; }

        public double Diameter { get; private set; }

        public double StartDiameter { get; private set; }

        public bool IsCanTurn { get; private set; } = true;

        public Column_HostDirectionTypeENUM HostDirectionType { get; private set; }

        public ColumnFamilySymbolEnt.HoseEnt Ent { get; private set; }

        /// <summary>
        /// Curves and ent are stored as references, so later changes to those objects show through
        /// this child.
        /// </summary>
        public BeePCChildEnt_Hose_Column(IBeePCHost host, BeePC_BaseModel.BeePCCurves curves, double diameter, ColumnFamilySymbolEnt.HoseEnt ent, double startDiameter) : base(host)
        {
            Curves = curves;
            Diameter = diameter;
            StartDiameter = startDiameter;
            Ent = ent;
        }
    }
}
