/*
 * Extends the wall host contract for a wall without openings. It adds section sizes such as
 * thickness, groove and top distances, a rough-face flag and a hooping height. Getters return each
 * group of children: vertical and horizontal rebars by group code, lacing bars, sleeves, several
 * dimension sets, left and right key slots, structure levels, rebar flags, the core line and rebar
 * buttons.
 */
using System.Collections.Generic;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public interface IBeePCHost_Wall_UnHole : IBeePCHost_Wall
    {
        double Thickness { get; }
        double GrooveWidth { get; }
        double GrooveThickness { get; }
        double TopDis1 { get; }
        double TopDis2 { get; }
        int IsRoughFace { get; }
        double HoopingH_b2_Left { get; }



        List<IBeePCChild_RebarV_Wall> GetVerticalRaber_3A();
        /// <summary>
        /// The 3B group is offered as one combined list and also as separate F and B lists.
        /// </summary>
        List<IBeePCChild_Rebar> GetVerticalRaber_3B();
        List<IBeePCChild_Rebar> GetFVerticalRaber_3B();
        List<IBeePCChild_Rebar> GetBVerticalRaber_3B();
        List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3D();
        List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3E();
        /// <summary>
        /// Hoists, rebar flags and buttons come back as IEnumerable rather than List, so callers
        /// cannot index them directly.
        /// </summary>
        IEnumerable<IBeePCChild_Hoist> GetHoists();
        List<IBeePCChild_Rebar> GetHorizontalRaber_3C();
        List<IBeePCChild_Lacing> GetLacingRaber3Lb();
        List<IBeePCChild_Lacing> GetLacingRaber3La();
        List<IBeePCChild_Lacing> GetLacingRaber3Lc();
        List<IBeePCChild_Hooping_Wall> GetHorizontalRaber_3F();
        List<IBeePCChild_TaoTong_Wall> GetTaoTongS();
        List<IBeePCChild_Dimension> GetFrontDimension();
        List<IBeePCChild_Dimension> GetFrontPjDimension();
        List<IBeePCChild_Dimension> GetFushiDimension();
        List<IBeePCChild_Dimension> GetLeftDimension();
        List<IBeePCChild_KeySlot> GetLeftKeySolts();
        List<IBeePCChild_KeySlot> GetRightKeySolts();
        List<IBeePCChild_StructureLevel> GetStructureLevels();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromTop();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All();
        IBeePCChild_CoreLine GetCoreLine();
        IEnumerable<IBeePCChild_Button> GetRebarButton();
    }
}
