/*
 * Pairs one Revit family instance of a composite slab with its family type entity. The base class
 * is built from that same instance, and ApplyAdjust writes the held instance parameter values back
 * onto it through WriteParamValues.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 叠合板构件实体
    /// </summary>
    public class FloorFamilyInstanceEnt : BaseElementParamEnt, IBeePCFamilyInstanceEnt
    {
        /// <summary>
        /// 叠合板实例
        /// </summary>
        public FamilyInstance Fi { get; private set; }
        /// <summary>
        /// 叠合板族类型实体
        /// </summary>
        public FloorFamilySymbolEnt FamilySymbolEnt { get; private set; }

        public FloorFamilyInstanceEnt(FamilyInstance fi, FloorFamilySymbolEnt familySymbolEnt) : base(fi)
        {
            Fi = fi;
            FamilySymbolEnt = familySymbolEnt;
        }

        /// <summary>
        /// 实例参数的调整写入叠合板实例
        /// </summary>
        public void ApplyAdjust()
        {
            WriteParamValues(Fi);
        }
    }
}
