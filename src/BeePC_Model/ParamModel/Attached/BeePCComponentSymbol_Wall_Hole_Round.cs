/*
 * Round horizontal hole symbol for wall faces: wraps a FamilySymbol through the base class and
 * reports GJType as 侧壁预留孔.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_Wall_Hole_Round : BeePCComponentSymbolBase_Hole_Round_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁预留孔;

        public BeePCComponentSymbol_Wall_Hole_Round(FamilySymbol fs) : base(fs)
        {
        }

    }
}
