/*
 * Builds the rebar label flags for the top of the door-opening grid wall and returns them as one
 * list. Each of the two outer edges is labelled either as a 3c/3b/3a group or as a single 2Zb
 * group, depending on WallBodyType. The 2Za bars at each door side are labelled in two halves.
 * Every group of vertical bars is fetched inside ResetID, so the fetch does not advance the shared
 * BeePCChildEnt_Base_HaveID.IDCreator counter. Each flag takes the XYZ1 point of each of its bars
 * as a leader point and is given the names of a level property and a diameter property.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 门洞口网格式墙体人防
    /// </summary>
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        /// <summary>
        /// 顶部钢筋标识
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Top()
        {
            int tempId = 800;
            // Saves the static IDCreator, runs the action, then writes the saved value back, so
            // the counter ends where it started. The starting value of tempId is overwritten
            // before it is read. If the action throws, the restore does not run.
            Action<Action> ResetID = (Action action) =>
            {
                tempId = BeePCChildEnt_Base_HaveID.IDCreator;
                action.Invoke();
                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            };

            bool isHavel3c = false; //3c钢筋是否有
            bool isHaver3c = false; //R3c钢筋是否有


            // Body types 1, 2 and 5 give the left edge its 3c group. Any other value, 0 included,
            // falls to the 2ZbL branch below.
            if (WallBodyType == 1 || WallBodyType == 2 || WallBodyType == 5)
            {
                isHavel3c = true;
            }
            // Types 1, 3 and 6 do the same for the right edge. So type 1 has both groups, and type
            // 4, for example, has neither.
            if (WallBodyType == 1 || WallBodyType == 3 || WallBodyType == 6)
            {
                isHaver3c = true;
            }


            // The left edge label sits one and a half b2 widths left of the wall origin. For
            // example, HoopingH_b2_Left 200 gives x = -200 / 2 * 3 = -300.
            double x_3c_l = -HoopingH_b2_Left / 2 * 3;
            // This mirrors the left position past the far end. Width_Wall 3000 and
            // HoopingH_b2_Right 200 give 3000 + 300 = 3300.
            double x_R3c_r = Width_Wall + HoopingH_b2_Right / 2 * 3;


            // Flags are appended in a fixed order: left edge, left 2ZaL halves, right edge, then
            // right 2ZaR halves.
            List<BeePCChildEnt_RebarFlag> rebarFlags = new List<BeePCChildEnt_RebarFlag>();

            if (isHavel3c)
            {
                IEnumerable<IBeePCChild_RebarV_Wall> rebarV_3c = null;
                ResetID(() =>
                {
                    rebarV_3c = GetRebarVs_2ZbL();
                });
                // A group whose sequence is empty adds no flag.
                if (rebarV_3c.Count() > 0)
                {
                    List<XYZ> lineXYZs = new List<XYZ>();
                    foreach (var item in rebarV_3c)
                    {
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                    }
                    XYZ labelXYZ = new XYZ(x_3c_l, Thickness, 0);
                    // One horizontal-to-vertical flag covers the whole 3c group, labelled at the
                    // edge position at +Thickness. Its relations are the IDs of all its bars. Its
                    // bars come from GetRebarVs_2ZbL, the same fetch the 2ZbL branch uses; only
                    // the label text differs.
                    rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "3c", labelXYZ, lineXYZs, nameof(Level_3c), nameof(Diameter_3c)) { FriendNames = new List<string>() { "3c" }, RelationIds = rebarV_3c.Select(p => p.ID) });
                }




                List<IBeePCChild_RebarV_Wall> rebarV_3b = null;
                ResetID(() =>
                {
                    rebarV_3b = GetRebarVs_3b().ToList();
                });
                if (rebarV_3b.Count() > 0)
                {
                    foreach (var item in rebarV_3b)
                    {
                        List<XYZ> lineXYZs = new List<XYZ>();
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                        // Each 3b bar gets its own flag, placed half a left bar spacing to its
                        // right. The label side alternates by list position: index 0 at
                        // +Thickness, 1 at -Thickness, 2 at +Thickness and so on. IndexOf returns
                        // the first equal item, so the position comes from list order.
                        XYZ labelXYZ = new XYZ(item.BeePCLine.XYZ1.X + RebarV_Distance_Left / 2, rebarV_3b.IndexOf(item) % 2 == 0 ? Thickness : -Thickness, 0);
                        // Every per-bar flag still carries the IDs of the whole 3b group as its
                        // relations.
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3b", labelXYZ, lineXYZs, nameof(Level_3b), nameof(Diameter_3b)) { FriendNames = new List<string>() { "3b" }, RelationIds = rebarV_3b.Select(p => p.ID) });
                    }
                }

                List<IBeePCChild_RebarV_Wall> rebarV_3a = null;
                ResetID(() =>
                {
                    rebarV_3a = GetRebarVs_3a().ToList();
                });
                if (rebarV_3a.Count() > 0)
                {
                    foreach (var item in rebarV_3a)
                    {
                        List<XYZ> lineXYZs = new List<XYZ>();
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                        // 3a alternates the other way from 3b, starting with index 0 at
                        // -Thickness. So bars at the same index of the two groups are labelled on
                        // opposite sides.
                        XYZ labelXYZ = new XYZ(item.BeePCLine.XYZ1.X + RebarV_Distance_Left / 2, rebarV_3a.IndexOf(item) % 2 == 0 ? -Thickness : Thickness, 0);
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3a", labelXYZ, lineXYZs, nameof(Level_3a), nameof(Diameter_3a)) { FriendNames = new List<string>() { "3a" }, RelationIds = rebarV_3a.Select(p => p.ID) });
                    }
                }
            }
            else
            {

                IEnumerable<IBeePCChild_RebarV_Wall> rebarV_2ZbL = null;
                ResetID(() =>
                {
                    rebarV_2ZbL = GetRebarVs_2ZbL();
                });
                if (rebarV_2ZbL.Count() > 0)
                {
                    List<XYZ> lineXYZs = new List<XYZ>();
                    foreach (var item in rebarV_2ZbL)
                    {
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                    }
                    {
                        XYZ labelXYZ = new XYZ(x_3c_l, Thickness, 0);
                        // When the left edge has no 3c group, its bars are labelled once as 2ZbL,
                        // still with the 3c level and diameter names.
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "2ZbL", labelXYZ, lineXYZs, nameof(Level_3c), nameof(Diameter_3c)) { FriendNames = new List<string>() { "2ZbL" }, RelationIds = rebarV_2ZbL.Select(p => p.ID) });
                    }

                }
            }



            List<IBeePCChild_RebarV_Wall> rebarV_2ZaL = null;
            ResetID(() =>
            {
                rebarV_2ZaL = GetRebarVs_2ZaL().ToList();
            });
            if (rebarV_2ZaL.Count() > 0)
            {
                {
                    List<XYZ> lineXYZs = new List<XYZ>();
                    // The 2ZaL bars are split at Count / 2 using integer division. For example,
                    // five bars put indices 0 and 1 in this first half and 2 to 4 in the second.
                    // With a single bar the first half is empty, and its flag is still added with
                    // no leader points.
                    foreach (var item in rebarV_2ZaL.Where(p=> rebarV_2ZaL.IndexOf(p) < rebarV_2ZaL.Count / 2))
                    {
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                    }
                    {
                        // Both halves are labelled at the left door jamb x = Width_Left, the first
                        // half at -Thickness and the second at +Thickness.
                        XYZ labelXYZ = new XYZ(Width_Left, -Thickness, 0);
                        // RelationIds holds a deferred LINQ query over the list, so it is
                        // evaluated each time it is read.
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "2ZaL", labelXYZ, lineXYZs, nameof(Level_2ZaL), nameof(RebarV_2ZaL_Diameter)) { FriendNames = new List<string>() { "2ZaL" }, RelationIds = rebarV_2ZaL.Where(p => rebarV_2ZaL.IndexOf(p) < rebarV_2ZaL.Count / 2).Select(p => p.ID) });

                    }
                    {
                        List<XYZ> lineXYZs2 = new List<XYZ>();
                        foreach (var item in rebarV_2ZaL.Where(p => rebarV_2ZaL.IndexOf(p) >= rebarV_2ZaL.Count / 2))
                        {
                            lineXYZs2.Add(item.BeePCLine.XYZ1);
                        }
                        {
                            XYZ labelXYZ = new XYZ(Width_Left, Thickness, 0);
                            rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "2ZaL", labelXYZ, lineXYZs2, nameof(Level_2ZaL), nameof(RebarV_2ZaL_Diameter)) { FriendNames = new List<string>() { "2ZaL" }, RelationIds = rebarV_2ZaL.Where(p => rebarV_2ZaL.IndexOf(p) >= rebarV_2ZaL.Count / 2).Select(p => p.ID) });

                        }
                    }
                }
            }



            // The right edge repeats the left edge logic, using its own R fetches and the x_R3c_r
            // label position. The flag text stays 3c.
            if (isHaver3c)
            {
                IEnumerable<IBeePCChild_RebarV_Wall> rebarV_3c = null;
                ResetID(() =>
                {
                    rebarV_3c = GetRebarVs_R2ZbL();
                });
                if (rebarV_3c.Count() > 0)
                {
                    List<XYZ> lineXYZs = new List<XYZ>();
                    foreach (var item in rebarV_3c)
                    {
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                    }
                    XYZ labelXYZ = new XYZ(x_R3c_r, Thickness, 0);
                    rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "3c", labelXYZ, lineXYZs, nameof(Level_3c), nameof(Diameter_3c)) { FriendNames = new List<string>() { "3c" }, RelationIds = rebarV_3c.Select(p => p.ID) });
                }




                List<IBeePCChild_RebarV_Wall> rebarV_3b = null;
                ResetID(() =>
                {
                    rebarV_3b = GetRebarVs_R3b().ToList();
                    // Reversing inside ResetID makes index 0 the last bar returned by
                    // GetRebarVs_R3b, so the side alternation starts from that end.
                    rebarV_3b.Reverse();
                });
                if (rebarV_3b.Count() > 0)
                {
                    foreach (var item in rebarV_3b)
                    {
                        List<XYZ> lineXYZs = new List<XYZ>();
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                        // Right-side labels sit half of RebarV_Distance_Left to the left of each
                        // bar, mirroring the left-side offset. The left spacing is used here as
                        // well.
                        XYZ labelXYZ = new XYZ(item.BeePCLine.XYZ1.X - RebarV_Distance_Left / 2, rebarV_3b.IndexOf(item) % 2 == 0 ? Thickness : -Thickness, 0);
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3b", labelXYZ, lineXYZs, nameof(Level_3b), nameof(Diameter_3b)) { FriendNames = new List<string>() { "3b" }, RelationIds = rebarV_3b.Select(p => p.ID) });
                    }
                }

                List<IBeePCChild_RebarV_Wall> rebarV_3a = null;
                ResetID(() =>
                {
                    rebarV_3a = GetRebarVs_R3a().ToList();
                    // The R3a bars are reversed as for R3b and keep 3a's opposite alternation,
                    // with index 0 at -Thickness.
                    rebarV_3a.Reverse();
                });
                if (rebarV_3a.Count() > 0)
                {
                    foreach (var item in rebarV_3a)
                    {
                        List<XYZ> lineXYZs = new List<XYZ>();
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                        XYZ labelXYZ = new XYZ(item.BeePCLine.XYZ1.X - RebarV_Distance_Left / 2, rebarV_3a.IndexOf(item) % 2 == 0 ? -Thickness : Thickness, 0);
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3a", labelXYZ, lineXYZs, nameof(Level_3a), nameof(Diameter_3a)) { FriendNames = new List<string>() { "3a" }, RelationIds = rebarV_3a.Select(p => p.ID) });
                    }
                }
            }
            else
            {
                IEnumerable<IBeePCChild_RebarV_Wall> rebarV_2ZbR = null;
                ResetID(() =>
                {
                    rebarV_2ZbR = GetRebarVs_R2ZbL();
                });
                if (rebarV_2ZbR.Count() > 0)
                {
                    List<XYZ> lineXYZs = new List<XYZ>();
                    foreach (var item in rebarV_2ZbR)
                    {
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                    }
                    {
                        XYZ labelXYZ = new XYZ(x_R3c_r, Thickness, 0);
                        // Without a right 3c group, the R2ZbL bars are labelled once as 2ZbR at
                        // the same right edge position.
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "2ZbR", labelXYZ, lineXYZs, nameof(Level_3c), nameof(Diameter_3c)) { FriendNames = new List<string>() { "2ZbR" }, RelationIds = rebarV_2ZbR.Select(p => p.ID) });

                    }
                }
            }




            List<IBeePCChild_RebarV_Wall> rebarV_2ZaR = null;
            ResetID(() =>
            {
                rebarV_2ZaR = GetRebarVs_R2ZaL().ToList();
            });
            if (rebarV_2ZaR.Count() > 0)
            {
                {
                    List<XYZ> lineXYZs = new List<XYZ>();
                    foreach (var item in rebarV_2ZaR.Where(p => rebarV_2ZaR.IndexOf(p) < rebarV_2ZaR.Count / 2))
                    {
                        lineXYZs.Add(item.BeePCLine.XYZ1);
                    }
                    {
                        // The right 2Za bars are split like 2ZaL and labelled at the right jamb x
                        // = Width_Left + Width_Door. For example, 600 + 900 = 1500, with the first
                        // half at -Thickness and the second at +Thickness.
                        XYZ labelXYZ = new XYZ(Width_Left + Width_Door, -Thickness, 0);
                        rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "2ZaR", labelXYZ, lineXYZs, nameof(Level_2ZaR), nameof(RebarV_R2ZaL_Diameter)) { FriendNames = new List<string>() { "2ZaR" }, RelationIds = rebarV_2ZaR.Where(p => rebarV_2ZaR.IndexOf(p) < rebarV_2ZaR.Count / 2).Select(p => p.ID) });
                    }
                    {
                        List<XYZ> lineXYZs2 = new List<XYZ>();
                        foreach (var item in rebarV_2ZaR.Where(p => rebarV_2ZaR.IndexOf(p) >= rebarV_2ZaR.Count / 2))
                        {
                            lineXYZs2.Add(item.BeePCLine.XYZ1);
                        }
                        {
                            XYZ labelXYZ = new XYZ(Width_Left + Width_Door, Thickness, 0);
                            rebarFlags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "2ZaR", labelXYZ, lineXYZs2, nameof(Level_2ZaR), nameof(RebarV_R2ZaL_Diameter)) { FriendNames = new List<string>() { "2ZaR" }, RelationIds = rebarV_2ZaR.Where(p => rebarV_2ZaR.IndexOf(p) >= rebarV_2ZaR.Count / 2).Select(p => p.ID) });
                        }

                    }
                }
            }


            // The result is empty when no group has any bars.
            return rebarFlags;
        }
    }
}
