/*
 * Floor host exposing the family instance, a floor type and read-only rebar settings per level and
 * side. These settings cover out lengths, hook length types, hook lengths and multiples, plus
 * settable hook angles and a protection thickness. Getters return four rebar levels, trusses,
 * hanging points, dimensions and position lines. Further getters return a direction flag, two
 * visibility controls, rebar flags and check boxes.
 */
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCHost_Floor : IBeePCHost
    {
        FloorFamilyInstanceEnt FamilyInstanceEnt { get; }
        int FloorType { get; }
        double Level1_UpOut { get; }
        double Level1_DownOut { get; }
        int Level2_Type { get; }
        double Level2_LeftOut { get; }
        double Level2_RightOut { get; }
        /// <summary>
        /// Each hook setting exists for all four sides, Left, Right, Top and Bottom, as an int
        /// type, a double length and an int multiple.
        /// </summary>
        int HookLengthType_Left { get; }
        int HookLengthType_Right { get; }
        int HookLengthType_Top { get; }
        int HookLengthType_Bottom { get; }
        double HookLength_Left { get; }
        double HookLength_Right { get; }
        double HookLength_Top { get; }
        double HookLength_Bottom { get; }

        int HookLength_Multiple_Top { get; }
        int HookLength_Multiple_Bottom { get; }
        int HookLength_Multiple_Left { get; }
        int HookLength_Multiple_Right { get; }

        /// <summary>
        /// The four hook angles are the only settable members; level 1 uses Up and Down, and level
        /// 2 uses Left and Right, as the Level1 and Level2 out lengths do.
        /// </summary>
        double Level1_HookAngle_Up { get; set; }
        double Level1_HookAngle_Down { get; set; }
        double Level2_HookAngle_Left { get; set; }
        double Level2_HookAngle_Right { get; set; }

        /// <summary>
        /// 保护层的厚度
        /// </summary>
        double ProtectedThickness { get; }

        IEnumerable<IBeePCChild_Rebar> GetLevel1Rebars();
        IEnumerable<IBeePCChild_Rebar> GetLevel2Rebars();
        IEnumerable<IBeePCChild_Rebar> GetLevel3Rebars();
        IEnumerable<IBeePCChild_Rebar> GetLevel4Rebars();

        IEnumerable<IBeePCChild_Truss> GetTrusses();
        IEnumerable<IBeePCChild_HangingPoint_Floor> GetHangingPoints();

        /// <summary>
        /// GetDimensions needs an explicit isAssign flag, as it has no default value.
        /// </summary>
        IEnumerable<IBeePCChild_Dimension> GetDimensions(bool isAssign);

        IEnumerable<IBeePCChild_PositionLine> GetPositionLines();

        IBeePCChild_Flag_Direction GetFlag_Direction();

        IBeePCChild_IsVisibleControl GetIsVisibleControl_Level2();
        IBeePCChild_IsVisibleControl GetIsVisibleControl_Level1();

        /// <summary>
        /// Rebar flags are offered from the front, from the top and all together; each is an
        /// IBeePCChild_RebarFlag whose RebarFlag_DirectionStepMode is HToV or VToH.
        /// </summary>
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront();

        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromTop();
        IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All();

        IEnumerable<IBeePCChild_CheckBox> GetCheckoutBox();
    }
}
