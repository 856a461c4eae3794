/*
 * Ties a loaded column family to the ColumnViewModel that owns it. It builds one
 * ColumnFamilySymbolEnt per family symbol through CreateSymbolEnt. ColumnTypeName always returns
 * the same fixed label.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 柱族
    /// </summary>
    public class ColumnFamilyEnt : BeePCFamilyEnt<ColumnFamilySymbolEnt>
    {
        public string ColumnTypeName
        {
            get
            {
                return "框架柱";
            }
        }

        public ColumnViewModel ColumnViewModel { get; private set; }

        public ColumnFamilyEnt(Document doc, Family family, ColumnViewModel columnViewModel) : base(doc, family)
        {
            ColumnViewModel = columnViewModel;
        }

        public override ColumnFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            // Each symbol wrapper gets this family entry as its owner.
            return new ColumnFamilySymbolEnt(fs, this);
        }
    }
}
