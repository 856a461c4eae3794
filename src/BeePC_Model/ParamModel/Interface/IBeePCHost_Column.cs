/*
 * Column host with three int switches and three SleeveProductEnt values. Getters split sleeves,
 * rebars, hoopings and lacings by position and also return hoses, key slots, a vent, hoists, top
 * and bottom levels and dimensions. LayoutHoses is the only member that returns nothing.
 */
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 方执
    /// </summary>
    public interface IBeePCHost_Column : IBeePCHost
    {
        /// <summary>
        /// These switches are ints, not bools, so callers compare them with numbers, and the
        /// interface rejects no value.
        /// </summary>
        int Rough_IsVisible { get; }
        int AnchorHead_IsVisible { get; }
        int KeyPlot_IsNeed_Top { get; }
        /// <summary>
        /// The B, H and Corner prefixes recur through the sleeve, rebar, hooping and lacing getters
        /// below, and each prefix has its own SleeveProductEnt here.
        /// </summary>
        SleeveProductEnt B_SleeveProduct { get; }
        SleeveProductEnt H_SleeveProduct { get; }
        SleeveProductEnt Corner_SleeveProduct { get; }
        IBeePCChild_Hoist_RingSetting GetHoist_RingSetting();
        /// <summary>
        /// Sleeves and rebars come in matching getter pairs for Corner, B_Top, B_Bottom, H_Left and
        /// H_Right, plus suffix-free GetSleeves and GetRebars.
        /// </summary>
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_Corner();
        IEnumerable<IBeePCChild_Rebar> GetRebars_Corner();
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_B_Top();
        IEnumerable<IBeePCChild_Rebar> GetRebars_B_Top();
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_B_Bottom();
        IEnumerable<IBeePCChild_Rebar> GetRebars_B_Bottom();
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_H_Left();
        IEnumerable<IBeePCChild_Rebar> GetRebars_H_Left();
        IEnumerable<IBeePCChild_Sleeve> GetSleeves_H_Right();
        IEnumerable<IBeePCChild_Rebar> GetRebars_H_Right();
        IEnumerable<IBeePCChild_Sleeve> GetSleeves();
        IEnumerable<IBeePCChild_Rebar> GetRebars();

        // =============== 箍筋 ==================
        IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_Corner_Sleeve();
        IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_Corner_Rebar();

        /// <summary>
        /// Hoopings exist for Corner, B and H, each in Sleeve and Rebar forms, while the lacings
        /// below have only B and H.
        /// </summary>
        IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_B_Sleeve();
        IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_B_Rebar();

        IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_H_Sleeve();
        IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_H_Rebar();
        // ================ 拉结筋 ==================
        IEnumerable<IBeePCChild_Lacing_Column> GetLacings_B_Sleeve();
        IEnumerable<IBeePCChild_Lacing_Column> GetLacings_B_Rebar();

        IEnumerable<IBeePCChild_Lacing_Column> GetLacings_H_Sleeve();
        IEnumerable<IBeePCChild_Lacing_Column> GetLacings_H_Rebar();
        // 引出软管
        IEnumerable<IBeePCChild_Hose_Column> GetHoses();

        /// <summary>
        /// Both key slot getters return one IBeePCChild_KeySlot_Column each, not a sequence.
        /// </summary>
        IBeePCChild_KeySlot_Column GetKeySlot();
        IBeePCChild_KeySlot_Column GetKeySlot_Top();
        IBeePCChild_Vent GetVent();
        IEnumerable<IBeePCChild_Hoist> GetHoists();

        IBeePCChild_StructureLevel GetStructureLevel_Top();
        IBeePCChild_StructureLevel GetStructureLevel_Bottom();

        // 正视图尺寸标注
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront(int showMode);
        /// <summary>
        /// Among the dimension getters only the front one takes showMode; this one and the top ones
        /// take no arguments.
        /// </summary>
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight();

        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_Rebar();
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_Sleeve();

        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_KeyPlot();

        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_Hanging();

        /// <summary>
        /// LayoutHoses is void and takes an int exit type with no declared range, so any effect it
        /// has must be observed through other members.
        /// </summary>
        void LayoutHoses(int hose_ExitType);
    }
}
