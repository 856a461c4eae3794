/*
 * Wraps a family symbol with the BeePCComponentSymbolBase_Sling_FromTop behavior and reports
 * GJTypeEume.BalconyFloor_Sling as its type.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_BalconyFloor_Sling : BeePCComponentSymbolBase_Sling_FromTop
    {
        public override GJTypeEume GJType { get => GJTypeEume.BalconyFloor_Sling; }

        public BeePCComponentSymbol_BalconyFloor_Sling(FamilySymbol fs) : base(fs)
        {
        }
    }
}
