/*
 * Declares the read-only contract for a wall host with a door, built on IBeePCHost_Wall. It has no
 * keep-warm or outer-leaf layers, and adds a body type plus door and overall heights. Right-side
 * getters mostly mark the side with an R prefix instead of a _Right suffix, so names do not mirror
 * the left set directly.
 */
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    public interface IBeePCHost_Wall_Door : IBeePCHost_Wall
    {
        /// <summary>
        /// An int selector whose allowed values the interface does not fix.
        /// </summary>
        int WallBodyType { get; }
        double Thickness { get; }
        double GrooveWidth { get; }
        double GrooveThickness { get; }
        double Width_Left { get; }
        double Width_Right { get; }
        /// <summary>
        /// Door width sits between Width_Left and Width_Right. Height_All and Height_Wall are
        /// separate values, so callers must pick the one they mean.
        /// </summary>
        double Width_Door { get; }
        double Height_Door { get; }
        double Height_All { get; }
        double Height_Wall { get; }
        int IsRoughFace { get; }
        double HoopingH_b2_Left { get; }
        /// <summary>
        /// 1Za and 1Zb are typed as horizontal wall rebars here, unlike the beam rebar type on the
        /// exterior door host.
        /// </summary>
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_1Za();
        IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_1Zb();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G();
        IEnumerable<IBeePCChild_Lacing> GetLacings_1L();
        //左侧
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_Left();
        /// <summary>
        /// The left getters take no type selector, unlike the hoop getters on the exterior door
        /// host.
        /// </summary>
        IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Left();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Left();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZaL();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZbL();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3a();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3b();
        /// <summary>
        /// GetHoopingHs_Left takes no parameter here, so code moved from the exterior door host
        /// must drop the type argument.
        /// </summary>
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Left();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GcL();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GbL();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL();
        IEnumerable<IBeePCChild_Lacing> GetLacings_Left();
        //右侧配筋
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_Right();
        IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Right();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Right();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R2ZaL();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R2ZbL();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R3a();
        IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R3b();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Right();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GcL();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GbL();
        IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GdL();
        IEnumerable<IBeePCChild_Lacing> GetLacings_Right();

        IEnumerable<IBeePCChild_Hoist> GetHoists();
        IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Left();
        IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Right();
        IBeePCChild_StructureLevel GetStructureLevel_Top();
        IBeePCChild_StructureLevel GetStructureLevel_Bottom();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromFront(int showMode);
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromTop();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromLeft();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRight();
        IEnumerable<IBeePCChild_Dimension> GetDimensions_FromRightSection();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Front();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Top();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Right();


        /// <summary>
        /// The 3a distance settings come as a parameter-set child per side, not as plain
        /// properties.
        /// </summary>
        IBeePCChild_ParamSet GetDistanceParam_3a_Left();
        IBeePCChild_ParamSet GetDistanceParam_3a_Right();
        /// <summary>
        /// As on the exterior host, the element type is IBeePCChild_HaveID, so mixed child kinds
        /// need type checks.
        /// </summary>
        IEnumerable<IBeePCChild_HaveID> GetRebars_All();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All();
        IBeePCChild_CoreLine GetCoreLine();
        /// <summary>
        /// Visibility control objects are exposed only for 2GdL and 1Zb, each as a single object.
        /// </summary>
        IBeePCChild_IsVisibleControl GetIsVisibleControl_2GdL();
        IBeePCChild_IsVisibleControl GetIsVisibleControl_1Zb();





    }
}
