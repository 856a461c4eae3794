/*
 * Maps rebar IDs picked on screen to the beam's three selected-rebar lists and then raises the
 * selection refresh.
 */
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt
    {
        /// <summary>
        /// 按画面上点选的钢筋 ID 设定选中的底筋、腰筋和 YG1 筋，并通知界面刷新
        /// </summary>
        /// <param name="ids">选中钢筋子对象的 ID</param>
        public void SetSelected_BeamRebars(List<int> ids)
        {
            // Bottom and lumbar children are merged, and only beam-rebar children with a Rebar
            // whose ID is in ids are kept. Distinct drops a rebar reached through more than one
            // child.
            List<IBeamRebar_Bottom_Lumbar> rebars = GetRebars_Bottoms().Concat(GetRebars_Lumbars())
                .OfType<BeePCChildEnt_Rebar_Beam>()
                .Where(p => p.Rebar != null && ids.Contains(p.ID))
                .Select(p => p.Rebar)
                .Distinct()
                .ToList();
            Selected_BottomRebars = rebars.Where(p => p.BeamRebarType == BeamRebarTypeENUM.Bottom).ToList();
            Selected_LumbarRebars = rebars.Where(p => p.BeamRebarType == BeamRebarTypeENUM.Lumbar).ToList();
            Selected_YG1Rebars = rebars.Where(p => p.BeamRebarType == BeamRebarTypeENUM.YG1).ToList();
            OnPropertyChanged_BeamRebar_Selected();
        }
    }
}
