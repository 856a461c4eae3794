/*
 * Horizontal nut symbol for wall faces, tagged 侧壁螺母, which extends the base symbol's parameter
 * list with nine more parameters read from the family by name.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_Wall_Nut : BeePCComponentSymbolBase_Nut_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁螺母;

        public BeePCComponentSymbol_Wall_Nut(FamilySymbol fs) : base(fs)
        {
            // These run after the base constructor, so they follow the base entries in
            // SymbolParams; a name the family lacks makes FirstOrDefault add null.
            SymbolParams.Add(Fs.GetParameters("ΦD").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("RD").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("锚固筋dbr").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("锚固筋Φds").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋L").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋Φdbr").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋Φds").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("斜拉筋角度").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("是否需要斜拉筋").FirstOrDefault());
        }
    }
}
