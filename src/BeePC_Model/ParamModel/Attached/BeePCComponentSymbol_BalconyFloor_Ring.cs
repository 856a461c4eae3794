/*
 * Wraps a family symbol with the BeePCComponentSymbolBase_Ring_FromTop behavior and reports
 * GJTypeEume.BalconyFloor_Ring as its type.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_BalconyFloor_Ring : BeePCComponentSymbolBase_Ring_FromTop
    {
        public override GJTypeEume GJType { get => GJTypeEume.BalconyFloor_Ring; }

        public BeePCComponentSymbol_BalconyFloor_Ring(FamilySymbol fs) : base(fs)
        {
        }
    }
}
