using Autodesk.Revit.DB;
using RalneNix_BaseModel.Enum;
using ZalteDex.ParamModel.Base;
using ZalteDex.ParamModel.Interface;
using RalneNix_ResourceLibrary.CommonLibrary;
using RalneNix_ResourceLibrary.RevitLibrary;

namespace ZalteDex.ParamModel
{
    /// <summary>
    /// 柱族
    /// </summary>
    public class ColumnFamilyEnt : RalneNixFamilyEnt<ColumnFamilySymbolEnt>
    {
        public string ColumnTypeName
        {
            get
            {
                // A fixed type name that does not depend on the loaded family.
                return "框架柱";
            }
        }

        public ColumnViewModel ColumnViewModel { get; private set; }

        public ColumnFamilyEnt(Document doc, Family family, ColumnViewModel columnViewModel) : base(doc, family)
        {
            ColumnViewModel = columnViewModel;
        }

        /// <summary>
        /// Each symbol entity keeps a back-reference to this family entity.
        /// </summary>
        public override ColumnFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            return new ColumnFamilySymbolEnt(fs, this);
        }
    }
}
