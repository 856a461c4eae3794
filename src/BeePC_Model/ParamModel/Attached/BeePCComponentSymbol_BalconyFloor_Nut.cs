/*
 * Wraps a family symbol with the BeePCComponentSymbolBase_Nut_FromTop behavior and reports
 * GJTypeEume.BalconyFloor_Nut as its type.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_BalconyFloor_Nut : BeePCComponentSymbolBase_Nut_FromTop
    {
        public override GJTypeEume GJType { get => GJTypeEume.BalconyFloor_Nut; }

        public BeePCComponentSymbol_BalconyFloor_Nut(FamilySymbol fs) : base(fs)
        {
        }
    }
}
