/*
 * Pairs a placed balcony-slab instance with its type entity; the base constructor reads all
 * registered parameters from the instance.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 阳台板构件实体
    /// </summary>
    public class BalconyFloorFamilyInstanceEnt : BaseElementParamEnt, IBeePCFamilyInstanceEnt
    {
        /// <summary>
        /// 阳台板实例
        /// </summary>
        public FamilyInstance Fi { get; private set; }
        /// <summary>
        /// 阳台板族类型实体
        /// </summary>
        public BalconyFloorFamilySymbolEnt FamilySymbolEnt { get; private set; }

        /// <summary>
        /// The base reads parameters before Fi and FamilySymbolEnt are assigned, so an override
        /// called during that read sees them as null.
        /// </summary>
        public BalconyFloorFamilyInstanceEnt(FamilyInstance fi, BalconyFloorFamilySymbolEnt familySymbolEnt) : base(fi)
        {
            Fi = fi;
            FamilySymbolEnt = familySymbolEnt;
        }
    }
}
