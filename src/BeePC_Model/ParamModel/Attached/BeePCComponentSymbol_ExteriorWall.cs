/*
 * Concrete exterior-wall attached-part types: each class fixes only the GJType code written onto
 * placed instances and takes all placement and parameter logic from its base. The first seven
 * reuse the horizontal hole, perforation, nut, box, piping and hand-hole bases. The last five
 * share BeePCComponentSymbolBase_Part_Horizontal, so they are placed by direction code and
 * rotation angle.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 外墙附属构件族类型。与内墙同名族（洞口、对穿孔、螺母、线盒、配管、手孔）用内墙的基类和部件类型
    /// </summary>
    public class BeePCComponentSymbol_ExteriorWall_Hole_Round : BeePCComponentSymbolBase_Hole_Round_Horizontal
    {
        /// <summary>
        /// CreateInstance stores this enum value's integer, as text, in the placed instance's
        /// GJType entry, so switching to another enum member changes the saved code.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.侧壁预留孔;

        public BeePCComponentSymbol_ExteriorWall_Hole_Round(FamilySymbol fs) : base(fs)
        {
        }
    }

    public class BeePCComponentSymbol_ExteriorWall_Hole_Rect : BeePCComponentSymbolBase_Hole_Rect_Horizontal
    {
        /// <summary>
        /// Differs from the round hole only in base class and code.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.侧壁预留洞口;

        public BeePCComponentSymbol_ExteriorWall_Hole_Rect(FamilySymbol fs) : base(fs)
        {
        }
    }

    public class BeePCComponentSymbol_ExteriorWall_Perforation : BeePCComponentSymbolBase_Perforation
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁过墙孔;

        public BeePCComponentSymbol_ExteriorWall_Perforation(FamilySymbol fs) : base(fs)
        {
        }
    }

    public class BeePCComponentSymbol_ExteriorWall_Nut : BeePCComponentSymbolBase_Nut_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁螺母;

        public BeePCComponentSymbol_ExteriorWall_Nut(FamilySymbol fs) : base(fs)
        {
        }
    }

    public class BeePCComponentSymbol_ExteriorWall_Box_Horizontal : BeePCComponentSymbolBase_Box_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁线盒;

        public BeePCComponentSymbol_ExteriorWall_Box_Horizontal(FamilySymbol fs) : base(fs)
        {
        }
    }

    public class BeePCComponentSymbol_ExteriorWall_Piping : BeePCComponentSymbolBase_Piping_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁穿线管;

        public BeePCComponentSymbol_ExteriorWall_Piping(FamilySymbol fs) : base(fs)
        {
        }
    }

    public class BeePCComponentSymbol_ExteriorWall_HandHole : BeePCComponentSymbolBase_HandHole_Horizontal
    {
        public override GJTypeEume GJType => GJTypeEume.侧壁手孔;

        public BeePCComponentSymbol_ExteriorWall_HandHole(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// 轻质填充材料（模塑聚苯板）
    /// </summary>
    public class BeePCComponentSymbol_ExteriorWall_Filler : BeePCComponentSymbolBase_Part_Horizontal
    {
        /// <summary>
        /// When no instance exists, placement uses that base's defaults: direction code 2 (the
        /// local -Y face) and angle 0.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.轻质填充材料;

        public BeePCComponentSymbol_ExteriorWall_Filler(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// 保温拉结件
    /// </summary>
    public class BeePCComponentSymbol_ExteriorWall_PullingPiece : BeePCComponentSymbolBase_Part_Horizontal
    {
        /// <summary>
        /// Same placement and defaults as the filler; only the GJType code differs.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.保温拉结件;

        public BeePCComponentSymbol_ExteriorWall_PullingPiece(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// 防腐木砖
    /// </summary>
    public class BeePCComponentSymbol_ExteriorWall_Antiseptic : BeePCComponentSymbolBase_Part_Horizontal
    {
        /// <summary>
        /// Placement is the same as the other Part_Horizontal types in this file.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.防腐木砖;

        public BeePCComponentSymbol_ExteriorWall_Antiseptic(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// 灌浆出浆口
    /// </summary>
    public class BeePCComponentSymbol_ExteriorWall_Slurry : BeePCComponentSymbolBase_Part_Horizontal
    {
        /// <summary>
        /// Only the code written to the instance sets this apart from the filler.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.灌浆出浆口;

        public BeePCComponentSymbol_ExteriorWall_Slurry(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// 限位盲孔
    /// </summary>
    public class BeePCComponentSymbol_ExteriorWall_XWMK : BeePCComponentSymbolBase_Part_Horizontal
    {
        /// <summary>
        /// Placed by direction code and angle like the four types above.
        /// </summary>
        public override GJTypeEume GJType => GJTypeEume.限位盲孔;

        public BeePCComponentSymbol_ExteriorWall_XWMK(FamilySymbol fs) : base(fs)
        {
        }
    }
}
