/*
 * Defines three stair attachment symbol types. Each passes its FamilySymbol to its own base class
 * (rectangular hole, top-face part, horizontal part) and overrides only the GJType it reports.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 楼梯预留洞（顶面矩形洞口）
    /// </summary>
    public class BeePCAttachedSymbol_Stair_Hole : BeePCComponentSymbolBase_Hole_Rect
    {
        public override GJTypeEume GJType => GJTypeEume.预留洞;

        public BeePCAttachedSymbol_Stair_Hole(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// 楼梯顶面预埋件
    /// </summary>
    public class BeePCAttachedSymbol_Stair_Part_FromTop : BeePCComponentSymbolBase_Part_FromTop
    {
        public override GJTypeEume GJType => GJTypeEume.顶面预埋件;

        public BeePCAttachedSymbol_Stair_Part_FromTop(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// 楼梯侧面预埋件
    /// </summary>
    public class BeePCAttachedSymbol_Stair_Part_FromFront : BeePCComponentSymbolBase_Part_Horizontal
    {
        /// <summary>
        /// Front-face parts reuse the horizontal part base but report the side-face type.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.侧面预埋件;

        public BeePCAttachedSymbol_Stair_Part_FromFront(FamilySymbol fs) : base(fs)
        {
        }
    }
}
