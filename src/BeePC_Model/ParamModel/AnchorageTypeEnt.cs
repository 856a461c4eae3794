/*
 * Describes one bar-end anchorage form for a beam: its display name, text names for its length
 * rules, and the matching numeric lengths in mm. The host supplies concrete strength and torsion
 * type, and AnchorageLengthUtils supplies laE. The name properties and the Get methods repeat the
 * same case split, so changing one rule means changing both.
 */
using BeePC_ResourceLibrary.CommonLibrary;
using System;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 纵筋末端伸出形式（GB 50010-2010 第 8.3.3 条）：名称、伸出长度与弯钩平直段长度的规则。长度单位 mm
    /// </summary>
    public class AnchorageTypeEnt
    {
        /// <summary>
        /// The shared host is read on every call, so later changes to its TorsionType or
        /// ConcreteStrength change the results of this object.
        /// </summary>
        private readonly IBeam_Host host;

        public AnchorageTypeEnt(IBeam_Host host, AnchorageTypeENUM anchorageType)
        {
            this.host = host;
            AnchorageType = anchorageType;
        }

        public AnchorageTypeENUM AnchorageType { get; }

        /// <summary>
        /// 伸出形式名称
        /// </summary>
        public string AnchorageTypeName
        {
            get
            {
                switch (AnchorageType)
                {
                    case AnchorageTypeENUM.Direct: return "直接出筋式";
                    case AnchorageTypeENUM.RebarHead: return "末端一侧贴焊锚筋";
                    case AnchorageTypeENUM.RebarHead2: return "末端两侧贴焊锚筋";
                    case AnchorageTypeENUM.AnchorHead: return "末端带螺栓锚头";
                    case AnchorageTypeENUM.Hook90: return "末端带90度弯钩";
                    case AnchorageTypeENUM.Hook135: return "末端带135度弯钩";
                    case AnchorageTypeENUM.Hook90Down: return "末端带90度弯钩（向下）";
                    // Null, and any value not listed above, fall through to the no-extension name.
                    default: return "不伸出";
                }
            }
        }

        /// <summary>
        /// 是否弯钩或机械锚固（锚固长度取 0.6 倍）
        /// </summary>
        private bool IsMechanical => AnchorageType != AnchorageTypeENUM.Direct && AnchorageType != AnchorageTypeENUM.Null;

        /// <summary>
        /// 底筋伸出长度规则名称
        /// </summary>
        public string OutLengthName_Bottom => AnchorageType == AnchorageTypeENUM.Null ? "0" : IsMechanical ? "0.6laE" : "laE";

        /// <summary>
        /// 腰筋伸出长度规则名称：构造腰筋 15d，抗扭腰筋同底筋
        /// </summary>
        public string OutLengthName_Lumbar => host.TorsionType == 1 || AnchorageType == AnchorageTypeENUM.Null ? OutLengthName_Bottom : "15d";

        /// <summary>
        /// 弯钩平直段长度规则名称
        /// </summary>
        public string HookLengthName
        {
            get
            {
                switch (AnchorageType)
                {
                    case AnchorageTypeENUM.Hook90:
                    case AnchorageTypeENUM.Hook90Down:
                        return "12d";
                    case AnchorageTypeENUM.Hook135:
                        return "5d";
                    default:
                        return "0";
                }
            }
        }

        /// <summary>
        /// 底筋伸出长度：直锚为 laE，弯钩及机械锚固为 0.6laE（取整），不伸出为 0
        /// </summary>
        public double GetLength_Bottom(double diameter, string rebarLevel, int anti)
        {
            if (AnchorageType == AnchorageTypeENUM.Null)
                return 0;
            // Example: a laE of 503 for a Hook90 end gives Math.Ceiling(301.8) = 302. For Direct,
            // the 503 is returned without rounding.
            double laE = AnchorageLengthUtils.Instance.GetLength_LaE(rebarLevel, host.ConcreteStrength, diameter, anti);
            return IsMechanical ? Math.Ceiling(0.6 * laE) : laE;
        }

        /// <summary>
        /// 腰筋伸出长度：构造腰筋（不考虑受扭）为 15d，抗扭腰筋同底筋，不伸出为 0
        /// </summary>
        public double GetLength_Lumbar(double diameter, string rebarLevel, int anti)
        {
            // A TorsionType of 1 makes the lumbar bar follow the bottom-bar rule, and Null also
            // goes through GetLength_Bottom, which returns 0. Otherwise a 12 mm bar gives 180 mm,
            // whatever the anchorage form and rebar level.
            if (host.TorsionType == 1 || AnchorageType == AnchorageTypeENUM.Null)
                return GetLength_Bottom(diameter, rebarLevel, anti);
            return 15 * diameter;
        }

        /// <summary>
        /// 弯钩平直段长度：90° 弯钩 12d，135° 弯钩 5d，其余为 0
        /// </summary>
        public double GetHookLength(double diameter)
        {
            // Example: d=16 gives 192 for either 90° hook and 80 for the 135° hook. These cases
            // must stay in step with HookLengthName.
            switch (AnchorageType)
            {
                case AnchorageTypeENUM.Hook90:
                case AnchorageTypeENUM.Hook90Down:
                    return 12 * diameter;
                case AnchorageTypeENUM.Hook135:
                    return 5 * diameter;
                default:
                    return 0;
            }
        }
    }
}
