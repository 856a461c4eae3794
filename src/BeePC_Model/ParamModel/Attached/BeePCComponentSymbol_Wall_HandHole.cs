/*
 * Horizontal hand-hole symbol for wall faces: wraps a FamilySymbol through the base class and
 * reports GJType as 侧壁手孔.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_Wall_HandHole : BeePCComponentSymbolBase_HandHole_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁手孔;

        public BeePCComponentSymbol_Wall_HandHole(FamilySymbol fs) : base(fs)
        {
        }
    }
}
