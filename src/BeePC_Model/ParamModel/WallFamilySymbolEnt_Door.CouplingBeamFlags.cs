/*
 * Builds the two rebar flag markers for the right side of a door wall, one for the 1Za horizontal
 * bars and one for the 1Zb bars. Each flag gathers the start points of its bars, places an anchor
 * point on the back face, names its level and diameter parameters, and keeps the bar IDs.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;
using System.Linq;
using System;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region 右侧边的标记

        /// <summary>
        /// 右侧边的标记 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Right()
        {
            var RebarFlags = new List<BeePCChildEnt_RebarFlag>();
            // The static counter is shared by every BeePCChildEnt_Base_HaveID and is reset to 200
            // on each call.
            BeePCChildEnt_Base_HaveID.IDCreator = 200;

            var Hs1 = this.GetRebarHs_1Za();
            var PList_1Za = new List<XYZ>();
            foreach (var item in Hs1)
            {
                PList_1Za.Add(item.BeePCLine.XYZ1);
            }
            // With Height_All 3000 and Height_Door 2100, the anchor sits at z = -900.
            var p1 = new XYZ(0, -Thickness, -Height_All + Height_Door);
            RebarFlags.Add(new BeePCChildEnt_RebarFlag(this,
                RebarFlag_DirectionStepModeENUM.VToH, "1Za",
                p1, PList_1Za, "Level_1Za", "RebarH_1Za_Diameter", null, null, null)
            {
                FriendNames = new List<string>() { "1Za" },
                RelationIds = Hs1.Select(p => p.ID)
            });
            {
                List<IBeePCChild_RebarH_Wall> Hs1_0 = GetRebarHs_1Zb().ToList();
                var PList_1Zb = new List<XYZ>();
                for (int i = 0; i < Hs1_0.Count(); i++)
                {
                    PList_1Zb.Add(Hs1_0[i].BeePCLine.XYZ1);
                }
                // The anchor is 100 above the start of the last 1Zb bar; an empty list makes index
                // -1 throw.
                var p2 = new XYZ(0, -Thickness, Hs1_0[Hs1_0.Count() - 1].BeePCLine.XYZ1.Z + 100);
                RebarFlags.Add(new BeePCChildEnt_RebarFlag(this,
                    RebarFlag_DirectionStepModeENUM.VToH, "1Zb",
                    p2, PList_1Zb, "Level_1Zb", "RebarH_1Zb_Diameter", null, null, null)
                {
                    FriendNames = new List<string>() { "1Zb" },
                    RelationIds = Hs1_0.Select(p => p.ID)
                });
                // The list always holds exactly two flags here.
                return RebarFlags;
            }
        }

        #endregion
    }
}
