/*
 * Thin balcony-floor subclasses of four shared component symbol bases. Each passes its
 * FamilySymbol to the base constructor and overrides only GJType, so the base behaviour stays and
 * only the reported component type changes.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// Created by BalconyFloorAttachedCreator for each symbol of the box family, as are the two
    /// hole types and the part type below.
    /// </summary>
    public class BeePCComponentSymbol_BalconyFloor_Box : BeePCComponentSymbolBase_Box
    {
        public override GJTypeEume GJType => GJTypeEume.BalconyFloor_Attached_VBox;

        public BeePCComponentSymbol_BalconyFloor_Box(FamilySymbol fs)
            : base(fs)
        {

        }
    }

    public class BeePCComponentSymbol_BalconyFloor_Hole_Rect : BeePCComponentSymbolBase_Hole_Rect
    {
        public override GJTypeEume GJType => GJTypeEume.BalconyFloor_Attached_VHole_Rect;

        public BeePCComponentSymbol_BalconyFloor_Hole_Rect(FamilySymbol fs)
            : base(fs)
        {
        }
    }
    public class BeePCComponentSymbol_BalconyFloor_Hole_Round : BeePCComponentSymbolBase_Hole_Round
    {
        public override GJTypeEume GJType => GJTypeEume.BalconyFloor_Attached_VHole_Round;

        public BeePCComponentSymbol_BalconyFloor_Hole_Round(FamilySymbol fs)
            : base(fs)
        {
        }
    }
    public class BeePCComponentSymbol_BalconyFloor_Part_FromTop : BeePCComponentSymbolBase_Part_FromTop
    {
        public override GJTypeEume GJType => GJTypeEume.BalconyFloor_Attached_VPart_FromTop;

        public BeePCComponentSymbol_BalconyFloor_Part_FromTop(FamilySymbol fs)
            : base(fs)
        {
        }
    }
}
