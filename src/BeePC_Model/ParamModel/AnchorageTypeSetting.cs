/*
 * Holds the anchorage choice for one end of a bottom or lumbar bar, and builds the two-item option
 * lists a view shows for the length modes. Init checks the selection against the allowed forms,
 * and Restore takes saved values as they are. SetValue copies another end's choice without
 * changing the allowed list. The rule label depends on the bar's BeamRebarType: bottom bars use
 * the bottom-bar rule name, and all other bars use the lumbar name.
 */
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 一根纵筋一端的伸出设置：可选的伸出形式、选中的形式，以及伸出长度、弯钩长度的取值方式（0 按规则，1 自定义）
    /// </summary>
    public class AnchorageTypeSetting
    {
        private readonly BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar rebar;

        public AnchorageTypeSetting(BeamFamilySymbolEnt.IBeamRebar_Bottom_Lumbar rebar)
        {
            this.rebar = rebar;
        }

        /// <summary>
        /// 可选的伸出形式
        /// </summary>
        public List<AnchorageTypeEnt> AnchorageTypeEnts { get; private set; } = new List<AnchorageTypeEnt>();

        public AnchorageTypeEnt AnchorageTypeEnt_Selected { get; set; }

        /// <summary>
        /// 伸出长度取值方式：0 按规则，1 自定义
        /// </summary>
        public int OutLengthMode { get; set; }

        /// <summary>
        /// 弯钩长度取值方式：0 按规则，1 自定义
        /// </summary>
        public int HookLengthMode { get; set; }

        /// <summary>
        /// 伸出长度取值方式的名称：按规则时为规则名（底筋按底筋规则，其余按腰筋规则），自定义
        /// </summary>
        public List<string> OutLengthNames
        {
            get
            {
                // With no selection, the first entry is the placeholder label. The list is rebuilt
                // on every read.
                string rule = AnchorageTypeEnt_Selected == null ? "规则"
                    : rebar.BeamRebarType == BeamFamilySymbolEnt.BeamRebarTypeENUM.Bottom ? AnchorageTypeEnt_Selected.OutLengthName_Bottom : AnchorageTypeEnt_Selected.OutLengthName_Lumbar;
                return new List<string> { rule, "自定义" };
            }
        }

        /// <summary>
        /// 弯钩长度取值方式的名称：规则名，自定义
        /// </summary>
        public List<string> HookLengthNames => new List<string> { AnchorageTypeEnt_Selected == null ? "规则" : AnchorageTypeEnt_Selected.HookLengthName, "自定义" };

        /// <summary>
        /// Any mode other than 0 maps to index 1, so values such as 2 or -1 show as custom instead
        /// of going out of range.
        /// </summary>
        public string OutLengthModeString => OutLengthNames[OutLengthMode == 0 ? 0 : 1];

        public string HookLengthModeString => HookLengthNames[HookLengthMode == 0 ? 0 : 1];

        /// <summary>
        /// 按可选形式初始化：选中的形式不在可选之列（或为空）时取第一个可选形式
        /// </summary>
        public void Init(List<AnchorageTypeEnt> anchorageTypeEnts, AnchorageTypeEnt selected, int outLengthMode, int hookLengthMode)
        {
            AnchorageTypeEnts = anchorageTypeEnts;
            // Contains compares references, because AnchorageTypeEnt does not override Equals. An
            // equal-looking entry from another collection is therefore replaced by the first
            // option. An empty list leaves the selection null, so both name lists show the
            // placeholder label.
            AnchorageTypeEnt_Selected = selected != null && anchorageTypeEnts.Contains(selected) ? selected : anchorageTypeEnts.FirstOrDefault();
            OutLengthMode = outLengthMode;
            HookLengthMode = hookLengthMode;
        }

        /// <summary>
        /// 按保存的参数恢复，不做调整
        /// </summary>
        public void Restore(List<AnchorageTypeEnt> anchorageTypeEnts, AnchorageTypeEnt selected, int outLengthMode, int hookLengthMode)
        {
            AnchorageTypeEnts = anchorageTypeEnts;
            // Here selected may be null, or may not be in the list.
            AnchorageTypeEnt_Selected = selected;
            OutLengthMode = outLengthMode;
            HookLengthMode = hookLengthMode;
        }

        /// <summary>
        /// 复制另一端的设置
        /// </summary>
        public void SetValue(AnchorageTypeEnt selected, int outLengthMode, int hookLengthMode)
        {
            // The allowed list is left unchanged, so the copied selection may not be one of this
            // end's options.
            AnchorageTypeEnt_Selected = selected;
            OutLengthMode = outLengthMode;
            HookLengthMode = hookLengthMode;
        }
    }
}
