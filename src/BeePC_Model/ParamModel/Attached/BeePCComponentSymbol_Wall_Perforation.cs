/*
 * Perforation symbol for wall faces: wraps a FamilySymbol through the base class and reports
 * GJType as 侧壁过墙孔.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_Wall_Perforation : BeePCComponentSymbolBase_Perforation
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁过墙孔;

        public BeePCComponentSymbol_Wall_Perforation(FamilySymbol fs) : base(fs)
        {
        }
    }
}
