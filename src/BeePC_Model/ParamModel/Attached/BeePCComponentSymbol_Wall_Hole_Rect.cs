/*
 * Rectangular horizontal hole symbol for wall faces: wraps a FamilySymbol through the base class
 * and reports GJType as 侧壁预留洞口.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_Wall_Hole_Rect : BeePCComponentSymbolBase_Hole_Rect_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁预留洞口;

        public BeePCComponentSymbol_Wall_Hole_Rect(FamilySymbol fs) : base(fs)
        {
        }
    }
}
