/*
 * Wraps a stair Revit family as a family entity whose symbols are built as StairFamilySymbolEnt
 * objects.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;

namespace BeePC_Model.ParamModel
{
    public class StairFamilyEnt: BeePCFamilyEnt<StairFamilySymbolEnt>
    {
        public string StairTypeName { get { return "楼梯"; } }

        public StairFamilyEnt(Document doc, Family family) : base(doc, family)
        {
            
        }

        public override StairFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            // Passes this entity as the owner, so each symbol entity refers back to its family.
            return new StairFamilySymbolEnt(fs, this);
        }
    }
}
