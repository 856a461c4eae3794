/*
 * Collects the types of one Revit family that match a single balcony kind: an integer balcony-type
 * value and, for slab balconies, whether the truss-row count is positive. The constructor only
 * stores the two criteria. Init walks the family's type ids once, wraps each matching type through
 * CreateSymbolEnt, adds it and selects the first.
 */
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 阳台板族：一个族的族类型按阳台类型和有无桁架分为叠合板式、全预制板式、全预制梁式
    /// </summary>
    public class BalconyFloorFamilyEnt : BeePCFamilyEnt<BalconyFloorFamilySymbolEnt>
    {
        /// <summary>
        /// 阳台类型（族类型参数“阳台类型”）：1 板式，2 梁式
        /// </summary>
        public int BalconyFloorType { get; private set; }

        /// <summary>
        /// 有无桁架（族类型参数“桁架排数”大于0）：1 有，0 无
        /// </summary>
        public int TrussExists { get; private set; }

        public BalconyFloorFamilyEnt(Document doc, Family family, int balconyFloorType, int trussExists) : base(doc, family)
        {
            BalconyFloorType = balconyFloorType;
            TrussExists = trussExists;
        }

        /// <summary>
        /// 族类型是否属于本族实体
        /// </summary>
        public bool IsMatching(FamilySymbol fs)
        {
            Parameter balconyType = fs.GetParameters(BalconyFloorFamilySymbolEnt.BalconyTypeProperty.RevitParamName).FirstOrDefault();
            // A type without the balcony-type parameter never matches.
            if (balconyType == null || balconyType.AsInteger() != BalconyFloorType)
            {
                return false;
            }
            // Beam balconies are one kind with or without trusses, as in their name (YTB-L).
            if (BalconyFloorType == 2)
            {
                return true;
            }
            Parameter trussRows = fs.GetParameters(BalconyFloorFamilySymbolEnt.TrussRowsProperty.RevitParamName).FirstOrDefault();
            // A missing truss-row parameter counts as no truss: 3 rows give 1, while 0 rows or no
            // parameter give 0.
            int trussExists = (trussRows != null && trussRows.AsInteger() > 0) ? 1 : 0;
            return trussExists == TrussExists;
        }

        public override void Init()
        {
            // IsInited turns every later call into a no-op.
            if (IsInited)
            {
                return;
            }
            if (Family != null)
            {
                // The foreach casts each element to FamilySymbol.
                foreach (FamilySymbol fs in Family.GetFamilySymbolIds().Select(p => doc.GetElement(p)))
                {
                    if (IsMatching(fs))
                    {
                        Add(CreateSymbolEnt(fs));
                    }
                }
            }
            // With a null Family or no matching type, SelectedEnt becomes null.
            SelectedEnt = this.FirstOrDefault();
            IsInited = true;
        }

        public override BalconyFloorFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            return new BalconyFloorFamilySymbolEnt(fs, this);
        }
    }
}
