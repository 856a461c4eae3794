/*
 * Horizontal piping symbol for wall faces: wraps a FamilySymbol through the base class and reports
 * GJType as 侧壁穿线管.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_Wall_Piping : BeePCComponentSymbolBase_Piping_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁穿线管;

        public BeePCComponentSymbol_Wall_Piping(FamilySymbol fs) : base(fs)
        {
        }
    }
}
