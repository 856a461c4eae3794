/*
 * Declares the read-only contract for an exterior wall host with a door opening, built on
 * IBeePCHost_Wall, so implementers must also supply that interface's members. Callers read size,
 * thickness, side-offset and flag properties, then use getter methods to pull child objects: the
 * board, holes, lines, rebars, hoops, lacings, sleeves, key slots, dimensions, rebar flags,
 * levels, hoists, the core line and tips. Most getters come in Left and Right pairs, some also in
 * Center and aggregate forms, and many take an int type that defaults to 0. The interface has no
 * setters and requires no order of calls.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    public interface IBeePCHost_ExteriorWall_Door : IBeePCHost_Wall
    {
        #region constraint
        /// <summary>
        /// Typed as ExteriorWallFamilyInstanceEnt, the same type the no-hole exterior host exposes
        /// under the same name.
        /// </summary>
        ExteriorWallFamilyInstanceEnt FamilyInstanceEnt { get; }
        /// <summary>
        /// These are ints, not bools, so implementers and callers must agree on which values mean
        /// checked; the interface sets no range.
        /// </summary>
        int LeftPartChecked { get; }
        int RightPartChecked { get; }
        double BeamHeight { get; }
        double HoopingH_b2_Left { get; }
        double GrooveWidth { get; }
        double GrooveThickness { get; }
        double Thickness { get; }
        double KeepWarm_Thickness { get; }
        double Outerleaf_Thickness { get; }
        /// <summary>
        /// Each layer gets one value per edge (left, right, up, down) as separate properties, so a
        /// caller handling all four edges must read all four.
        /// </summary>
        double KeepWarm_OutLeft { get; }
        double KeepWarm_OutRight { get; }
        double KeepWarm_OutUp { get; }
        double KeepWarm_OutDown { get; }

        double Outerleaf_OutLeft { get; }
        double Outerleaf_OutRight { get; }
        double Outerleaf_OutUp { get; }
        double Outerleaf_OutDown { get; }

        double Width_Left { get; }
        double Width_Right { get; }

        /// <summary>
        /// An int flag like the side checks; the interface sets no allowed values.
        /// </summary>
        int IsRoughFace { get; }

        /// <summary>
        /// Hole position and width come per side, like Width_Left and Width_Right, so a two-sided
        /// caller reads both members of each pair.
        /// </summary>
        double Hole_Location_Left { get; }
        double Hole_Location_Right { get; }

        double Hole_Width_Left { get; }
        double Hole_Width_Right { get; }
        #endregion

        IBeePCChild_ExteriorWallBoard GetExteriorWallBoard();
        IEnumerable<IBeePCChild_Hole> GetHoles();
        /// <summary>
        /// The C# default for type is fixed at the call site from the declared type. Calls through
        /// this interface get 0 even if an implementing class declares a different default.
        /// </summary>
        IEnumerable<IBeePCChild_Line> GetLines(int type = 0);
        /// <summary>
        /// The radius default of 5 carries no unit here and follows the same call-site default rule
        /// as type.
        /// </summary>
        IEnumerable<IBeePCChild_Line> GetExteriorWallDashLines(int type = 0, double radius = 5);

        /// <summary>
        /// Here 1Za and 1Zb are typed as beam rebars, while IBeePCHost_Wall_Door uses RebarH_Wall
        /// under the same names, so code serving both hosts cannot share one element type.
        /// </summary>
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebarHs_1Za();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebarHs_1Zb();
        /// <summary>
        /// The 1G hoops come as a whole set and as Left, Center and Right subsets with no type
        /// parameter.
        /// </summary>
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G_Left();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G_Center();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G_Right();
        IEnumerable<IBeePCChild_Lacing> GetLacings_1L();

        IEnumerable<IBeePCChild_Lacing> GetLacings_Hole(int type = 0);

        #region 左侧
        /// <summary>
        /// These left-side getters match the _Right getters that follow one to one, so a change to
        /// one side's member usually needs the matching change on the other.
        /// </summary>
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_Left();
        IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Left();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Left();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZaL_Left();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZbL_Left();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3a_Left();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3b_Left();
        /// <summary>
        /// Of the side hoop getters, only GetHoopingHs_Left and GetHoopingHs_Right take the type
        /// selector.
        /// </summary>
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Left(int type = 0);
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GcL_Left();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GbL_Left();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL_Left();
        IEnumerable<IBeePCChild_Lacing> GetLacings_Left();

        IEnumerable<IBeePCChild_Sleeve> GetSleeves_Right();
        IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Right();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Right();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZaL_Right();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZbL_Right();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3a_Right();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3b_Right();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Right(int type = 0);
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GcL_Right();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GbL_Right();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL_Right();
        IEnumerable<IBeePCChild_Lacing> GetLacings_Right();
        #endregion

        //洞口顶底加筋
        IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g();
        /// <summary>
        /// The side and center 3g getters take a type that defaults to 0, while the aggregate
        /// GetRebarHs_3g takes none.
        /// </summary>
        IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g_Left(int type = 0);
        IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g_Right(int type = 0);
        IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g_Center(int type = 0);

        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d_Left(int type = 0);
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d_Right(int type = 0);
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d_Center(int type = 0);
        #region
        //洞口下洞边加筋
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3fs();
        /// <summary>
        /// 3f and 3f1 take a type selector, while the aggregate GetRebarHs_3fs does not.
        /// </summary>
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3f(int type = 0);
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3f1(int type = 0);

        //洞口上洞边加筋
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3cs();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3c_Left(int type = 0);
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3c_Right(int type = 0);

        //两侧
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3es();
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3e_Left();
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3e_Right();

        #endregion
        /// <summary>
        /// The outer-leaf getters return List rather than IEnumerable, so callers get an indexable,
        /// changeable list. Each direction has an aggregate plus Top, Bottom, Left, Right and
        /// Center getters.
        /// </summary>
        List<IBeePCChild_Rebar> GetOuterleafRebar_Hs();
        List<IBeePCChild_Rebar> GetOuterleafRebar_H_Top();
        List<IBeePCChild_Rebar> GetOuterleafRebar_H_Bottom();
        List<IBeePCChild_Rebar> GetOuterleafRebar_H_Left();
        List<IBeePCChild_Rebar> GetOuterleafRebar_H_Right();
        List<IBeePCChild_Rebar> GetOuterleafRebar_H_Center();
        List<IBeePCChild_Rebar> GetOuterleafRebar_Vs();
        List<IBeePCChild_Rebar> GetOuterleafRebar_V_Top();
        List<IBeePCChild_Rebar> GetOuterleafRebar_V_Bottom();
        List<IBeePCChild_Rebar> GetOuterleafRebar_V_Left();
        List<IBeePCChild_Rebar> GetOuterleafRebar_V_Right();
        List<IBeePCChild_Rebar> GetOuterleafRebar_V_Center();
        IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Left();
        IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Right();
        /// <summary>
        /// showMode has no default, unlike the type parameters elsewhere, so every front-dimension
        /// call must pass it.
        /// </summary>
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromFront(int showMode);
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromTop();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromLeft();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRight();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRightSection();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromFrontOuterleaf();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Front();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Top();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Right();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront_Outerleaf();

        /// <summary>
        /// Bottom rebars have an aggregate plus indexed getters 0 to 2. Lumbar rebars have an
        /// aggregate plus 0 to 7.
        /// </summary>
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottoms();

        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom0();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom1();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom2();

        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbars();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar0();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar1();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar2();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar3();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar4();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar5();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar6();
        IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar7();
        /// <summary>
        /// The top and bottom levels come as single objects, whereas the no-hole exterior host
        /// returns one list of levels.
        /// </summary>
        IBeePCChild_StructureLevel GetStructureLevel_Top();
        IBeePCChild_StructureLevel GetStructureLevel_Bottom();
        IEnumerable<IBeePCChild_Hoist> GetHoists();
        IBeePCChild_CoreLine GetCoreLine();
        IEnumerable<IBeePCChild_TipEx> Get_TipExs();
        /// <summary>
        /// The element type is the broad IBeePCChild_HaveID, so this sequence can mix child kinds.
        /// Callers that need a specific rebar type must test or cast.
        /// </summary>
        IEnumerable<IBeePCChild_HaveID> GetRebars_All();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All();
    }
}
