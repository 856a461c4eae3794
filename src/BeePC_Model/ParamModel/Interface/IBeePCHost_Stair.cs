/*
 * Stair host with read-only sizes for the stair, first step, end step and steps, a step count, and
 * upper and lower ear widths and types. Getters return hoopings and the vertical, step, edge,
 * hanging point and straight rebars. Others return pin keys, hanging points, drip lines, anti-skid
 * slots, front and top dimensions, and rebar image data.
 */
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    // 楼梯宽度、厚度
    // 首段宽度、高度
    // 末段宽度、高度
    // 梯板宽度、高度
    // 梯板段数
    // 单梯板宽度、高度
    // 耳段宽度1、宽度2、上类型、下类型
    public interface IBeePCHost_Stair : IBeePCHost
    {
        double Stair_Width { get; }
        /// <summary>
        /// 楼梯厚度，试验结果表示的是最大厚度不是回旋板的厚度
        /// </summary>
        double Stair_Thickness { get; }
        double FirstStep_Width { get; }
        double FirstStep_Height { get; }
        double EndStep_Width { get; }
        double EndStep_Height { get; }
        double Steps_Width { get; }
        double Steps_Height { get; }
        /// <summary>
        /// Steps_Count is an int while the sizes are doubles, and the interface does not restrict
        /// it to positive values.
        /// </summary>
        int Steps_Count { get; }
        double Step_Width { get; }
        double Step_Height { get; }
        double Ear_Width1 { get; }
        double Ear_Width2 { get; }
        /// <summary>
        /// Ear settings come as an upper set without a suffix and a lower set ending in _Down, each
        /// made of two widths and an int type.
        /// </summary>
        int Ear_Type { get; }

        double Ear_Width1_Down { get; }
        double Ear_Width2_Down { get; }
        int Ear_Type_Down { get; }

        /// <summary>
        /// Hoopings are typed as BeePCChildEnt_Hooping rather than an IBeePCChild_ interface.
        /// </summary>
        IEnumerable<BeePCChildEnt_Hooping> GetHoopings_Up();
        IEnumerable<BeePCChildEnt_Hooping> GetHoopings_Down();
        IEnumerable<IBeePCChild_Rebar_Vertical_Stair> GetRebars_Vertical();
        IEnumerable<IBeePCChild_Rebar_Step_Stair> GetRebars_Step();
        IEnumerable<IBeePCChild_Rebar_Edge_Stair> GetRebars_Edge();
        IEnumerable<IBeePCChild_Rebar_HangingPoint_Stair> GetRebars_Strong_HangingPoint();
        IEnumerable<IBeePCChild_Rebar> GetRebars_Strong_Straight();
        /// <summary>
        /// Pin keys, MJ1s and MJ2 each have Up and Down forms; MJ2 is one child per end, while the
        /// others are sequences.
        /// </summary>
        IEnumerable<IBeePCChild_PinKey_Stair> GetRebars_PinKey_Up();
        IEnumerable<IBeePCChild_PinKey_Stair> GetRebars_PinKey_Down();
        IEnumerable<IBeePCChild_HangingPoint> GetMJ1s_Up();
        IEnumerable<IBeePCChild_HangingPoint> GetMJ1s_Down();
        IBeePCChild_HangingPoint GetMJ2_Up();
        IBeePCChild_HangingPoint GetMJ2_Down();
        IEnumerable<IBeePCChild_DripLine_Stair> GetDripLines();
        IEnumerable<IBeePCChild_AntiSkidSlot_Stair> GetAntiSkidSlots();
        /// <summary>
        /// Both dimension getters take an int showMode, as the column host's front dimension getter
        /// does.
        /// </summary>
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromFront(int showMode);
        IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop(int showMode);

        /// <summary>
        /// Rebar image data uses a type from PCDataModel.DetailTable, not one of the IBeePCChild_
        /// contracts.
        /// </summary>
        IEnumerable<PCDataModel.DetailTable.StairsRebarImageData> GetRebarImageInfos();
    }
}
