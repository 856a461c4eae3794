/*
 * Declares the read-only contract for an exterior wall host without openings, built on
 * IBeePCHost_Wall. It has the same keep-warm and outer-leaf thickness and edge-offset properties
 * as the door variant, but has no side widths or hole properties. Getters mostly return List, so
 * callers get indexable collections.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外围墙组合构件（无洞口）
    /// </summary>
    public interface IBeePCHost_ExteriorWall_UnHole : IBeePCHost_Wall
    {
        ExteriorWallFamilyInstanceEnt FamilyInstanceEnt { get; }
        double GrooveWidth { get; }
        double GrooveThickness { get; }
        /// <summary>
        /// TopDis1 and TopDis2 appear only on this host, not on either door host.
        /// </summary>
        double TopDis1 { get; }
        double TopDis2 { get; }
        int IsRoughFace { get; }
        double HoopingH_b2_Left { get; }
        double Thickness { get; }
        double KeepWarm_Thickness { get; }
        double Outerleaf_Thickness { get; }
        double KeepWarm_OutLeft { get; }
        double KeepWarm_OutRight { get; }
        double KeepWarm_OutUp { get; }
        double KeepWarm_OutDown { get; }

        double Outerleaf_OutLeft { get; }
        double Outerleaf_OutRight { get; }
        double Outerleaf_OutUp { get; }
        double Outerleaf_OutDown { get; }

        IBeePCChild_ExteriorWallBoard GetExteriorWallBoard();
        List<IBeePCChild_Rebar> GetOuterleafReabr_H();
        List<IBeePCChild_Rebar> GetOuterleafReabr_V();
        /// <summary>
        /// 3A returns wall vertical rebars, while the plain, F and B 3B getters return the general
        /// rebar type.
        /// </summary>
        List<IBeePCChild_RebarV_Wall> GetVerticalRaber_3A();
        List<IBeePCChild_Rebar> GetVerticalRaber_3B();
        List<IBeePCChild_Rebar> GetFVerticalRaber_3B();
        List<IBeePCChild_Rebar> GetBVerticalRaber_3B();
        /// <summary>
        /// The horizontal 3D, 3F and 3E getters return IBeePCChild_Hooping_Ex, not the
        /// IBeePCChild_Hooping_Wall used by the door hosts.
        /// </summary>
        List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3D();
        List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3F_S();
        IEnumerable<IBeePCChild_Hoist> GetHoists();
        List<IBeePCChild_Rebar> GetHorizontalRaber_3C();
        List<IBeePCChild_Lacing> GetLacingRaber3Lb();
        List<IBeePCChild_Lacing> GetLacingRaber3La();
        List<IBeePCChild_Lacing> GetLacingRaber3Lc();
        List<IBeePCChild_Hooping_Ex> GetHorizontalRaber_3E_S();
        List<IBeePCChild_TaoTong_Wall> GetTaoTongS();

        List<IBeePCChild_Dimension> GetFrontDimension();
        List<IBeePCChild_Dimension> GetFrontPjDimension();
        List<IBeePCChild_Dimension> GetFrontPjDimension_Outerleaf();
        List<IBeePCChild_Dimension> GetFushiDimension();
        List<IBeePCChild_Dimension> GetRightDimension();
        List<IBeePCChild_KeySlot> GetLeftKeySolts();
        List<IBeePCChild_KeySlot> GetRightKeySolts();
        /// <summary>
        /// The levels come back as a single list instead of the separate top and bottom getters on
        /// the door hosts.
        /// </summary>
        List<IBeePCChild_StructureLevel> GetStructureLevels();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront_Outerleaf();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromTop();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All();

        IEnumerable<IBeePCChild_TipEx> Get_TipExs();
        IBeePCChild_CoreLine GetCoreLine();
        /// <summary>
        /// Only this host exposes rebar button children.
        /// </summary>
        IEnumerable<IBeePCChild_Button> GetRebarButton();


    }
}
