/*
 * Horizontal box symbol for wall faces: wraps a FamilySymbol through the base class and reports
 * GJType as 侧壁线盒.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_Wall_Box_Horizontal : BeePCComponentSymbolBase_Box_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁线盒;

        public BeePCComponentSymbol_Wall_Box_Horizontal(FamilySymbol fs) : base(fs)
        {
        }
    }
}
