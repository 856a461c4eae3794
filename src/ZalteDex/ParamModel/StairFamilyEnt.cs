using Autodesk.Revit.DB;
using ZalteDex.ParamModel.Base;

namespace ZalteDex.ParamModel
{
    /// <summary>
    /// Family wrapper for the stair family; each of its types is wrapped as a StairFamilySymbolEnt
    /// that keeps a link back to this family.
    /// </summary>
    public class StairFamilyEnt: RalneNixFamilyEnt<StairFamilySymbolEnt>
    {
        public string StairTypeName { get { return "楼梯"; } }

        public StairFamilyEnt(Document doc, Family family) : base(doc, family)
        {
            
        }

        public override StairFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            return new StairFamilySymbolEnt(fs, this);
        }
    }
}
