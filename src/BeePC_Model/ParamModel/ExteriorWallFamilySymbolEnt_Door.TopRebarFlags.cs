/*
 * Builds the labelled rebar flags for the top zone of an exterior wall panel with a door opening,
 * as one partial piece of the door entity. GetRebarFlags_Top works through the bar groups in a
 * fixed order: left edge bars, left jamb bars, right edge bars, right jamb bars, then the centre
 * bars. It asks other getters on the same object for each group and turns every non-empty group
 * into a BeePCChildEnt_RebarFlag, which carries a label, a leader point and the anchor points of
 * its bars. Each getter call is wrapped so the shared static BeePCChildEnt_Base_HaveID.IDCreator
 * is put back to its earlier value afterwards. Which labels appear depends on the two edge
 * visibility switches and on whether the centre opening width is non-zero.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙门洞 族实体
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// Returns the flags in the order they are built: left edge, left 2ZaL inner then outer,
        /// right edge, right 2ZaR inner then outer, then the centre pair. The list is empty when
        /// every getter returns no bars. The bars are read only for their XYZ1 start points and
        /// IDs. The returned list is newly created on each call.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Top()
        {

            // The starting value is always overwritten inside action_IdChagne before it is read,
            // so it has no effect on the result.
            int tempId = 1930;

            // Runs a bar getter without letting it consume IDs: it records the current IDCreator,
            // runs the getter, and then writes the recorded value back. Without this, every flag
            // pass would move the shared counter forward. Bars created later would then get
            // different IDs depending on whether flags had been generated first.
            Action<Action> action_IdChagne = (Action action) =>
            {
                tempId = BeePCChildEnt_Base_HaveID.IDCreator;
                action.Invoke();
                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            };
            // The left edge leader sits one and a half times HoopingH_b2_Left outside the panel's
            // left face. For example, HoopingH_b2_Left = 100 gives -100 / 2 * 3 = -150.
            double D1 = -HoopingH_b2_Left / 2 * 3;
            // This mirrors D1 past the right face. For example, Width_Wall = 3000 and
            // HoopingH_b2_Right = 100 give 3000 + 150 = 3150.
            double D2 = Width_Wall + HoopingH_b2_Right / 2 * 3;
            List<BeePCChildEnt_RebarFlag> list_flags = new List<BeePCChildEnt_RebarFlag>();
            // The left edge gets the "3c" group when either edge switch equals 1. In that case the
            // left-only 3b and 3a flags also appear when the left switch itself equals 1.
            // Otherwise the same bars are labelled "2ZbL" instead.
            if (RebarV_3a_Edge_IsVisible_Left == 1
                || RebarV_3a_Edge_IsVisible_Right == 1)
            {
                //第二腰筋最外侧
                IEnumerable<IBeePCChild_RebarV_Wall> rebarsV3c = null;
                // The getter's result is kept as a lazy IEnumerable, so the Count and Select calls
                // below query that same sequence again.
                action_IdChagne(() =>
                {
                    rebarsV3c =
                   GetRebarVs_2ZbL_Left();
                });
            // A single flag covers the whole outermost group. Its anchor list holds the XYZ1 of
            // every bar, and its RelationIds hold every bar's ID.
            if (rebarsV3c.Count() > 0)
            {

                    List<XYZ> list_XYZ3c = new List<XYZ>();
                    foreach (var rebar in rebarsV3c)
                    {
                        list_XYZ3c.Add(rebar.BeePCLine.XYZ1);
                    }
                    // Y = Thickness puts the horizontal-to-vertical leader on the positive face
                    // side, at the D1 offset left of the panel.
                    XYZ flagPoint3c = new XYZ(D1, Thickness, 0);
                    list_flags.Add(new BeePCChildEnt_RebarFlag(
                                          this,
                                          RebarFlag_DirectionStepModeENUM.HToV,
                                          "3c",
                                          flagPoint3c,
                                          list_XYZ3c,
                                          "Level_2Zb",
                                          "Diameter_2Zb")
                    {
                        FriendNames = new List<string> { "3c" },
                        RelationIds = rebarsV3c.Select(p => p.ID)
                    });
                }
                if (RebarV_3a_Edge_IsVisible_Left == 1)
                {
                    // The result is materialised with ToList so that IndexOf can give each bar's
                    // position for the alternating leader side.
                    List<IBeePCChild_RebarV_Wall> rebarsV3b = null;
                    action_IdChagne(() =>
                    {
                        rebarsV3b =
                  GetRebarVs_3b_Left().ToList();
                    });
                // Unlike 3c, each 3b bar gets its own flag with a single anchor point. However,
                // every flag's RelationIds still list the IDs of the whole 3b group.
                if (rebarsV3b.Count() > 0)
                {

                        foreach (var rebarV3b in rebarsV3b)
                        {
                            List<XYZ> list_XYZ3b = new List<XYZ>();
                            list_XYZ3b.Add(rebarV3b.BeePCLine.XYZ1);
                            // The leader is shifted half a left bar spacing to the right of the
                            // bar. Its side alternates with the index: 0 goes to +Thickness, 1 to
                            // -Thickness, 2 to +Thickness, and so on. IndexOf returns the first
                            // equal element, so the side follows the first match.
                            XYZ flag_XYZ3b = new XYZ(rebarV3b.BeePCLine.XYZ1.X + RebarV_Space_Left / 2, (rebarsV3b.IndexOf(rebarV3b) % 2 == 0 ? Thickness : -Thickness), 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                          this,
                                          RebarFlag_DirectionStepModeENUM.VToH,
                                          "3b",
                                          flag_XYZ3b,
                                          list_XYZ3b,
                                          "Level_3b",
                                          "Diameter_3b")
                            {
                                FriendNames = new List<string> { "3b" },
                                RelationIds = rebarsV3b.Select(p => p.ID)
                            });
                        }
                    }
                }
                // This is the same per-bar scheme as 3b, using the 3a getter and its own level and
                // diameter parameter names.
                if (RebarV_3a_Edge_IsVisible_Left == 1)
                {
                    List<IBeePCChild_RebarV_Wall> rebarsV3a = null;
                    action_IdChagne(() =>
                    {
                        rebarsV3a =
                  GetRebarVs_3a_Left().ToList();
                    });
                if (rebarsV3a.Count() > 0)
                {

                        foreach (var rebarV3a in rebarsV3a)
                        {
                            List<XYZ> list_XYZ3a = new List<XYZ>();
                            list_XYZ3a.Add(rebarV3a.BeePCLine.XYZ1);
                            // The sides are the reverse of 3b: index 0 goes to -Thickness and
                            // index 1 to +Thickness. This way a 3a flag and a 3b flag at the same
                            // index point to opposite faces.
                            XYZ flag_XYZ3a = new XYZ(rebarV3a.BeePCLine.XYZ1.X + RebarV_Space_Left / 2, (rebarsV3a.IndexOf(rebarV3a) % 2 == 0 ? -Thickness : Thickness), 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                          this,
                                          RebarFlag_DirectionStepModeENUM.VToH,
                                          "3a",
                                          flag_XYZ3a,
                                          list_XYZ3a,
                                          "Level_3a",
                                          "Diameter_3a")
                            {
                                FriendNames = new List<string> { "3a" },
                                RelationIds = rebarsV3a.Select(p => p.ID)
                            });
                        }
                    }
                }
            }
            else
            {
                //第二腰筋最外侧
                IEnumerable<IBeePCChild_RebarV_Wall> rebarsV2ZbL = null;
                // This is the same GetRebarVs_2ZbL_Left group used for 3c above, labelled "2ZbL"
                // when neither edge switch is on.
                action_IdChagne(() =>
                {
                    rebarsV2ZbL =
                 GetRebarVs_2ZbL_Left();
                });
                //第二腰筋外侧
                if (rebarsV2ZbL.Count() > 0)
                {

                    List<XYZ> list_XYZ = new List<XYZ>();
                    foreach (var rebar in rebarsV2ZbL)
                    {
                        list_XYZ.Add(rebar.BeePCLine.XYZ1);
                    }
                    {
                        // The leader point and parameter names are the same as for 3c. Only the
                        // label and FriendNames differ.
                        XYZ flagPoint = new XYZ(D1, Thickness, 0);
                        list_flags.Add(new BeePCChildEnt_RebarFlag(
                                              this,
                                              RebarFlag_DirectionStepModeENUM.HToV,
                                              "2ZbL",
                                              flagPoint,
                                              list_XYZ,
                                              "Level_2Zb",
                                              "Diameter_2Zb")
                        {
                            FriendNames = new List<string> { "2ZbL" },
                            RelationIds = rebarsV2ZbL.Select(p => p.ID)
                        });
                    }
                }
            }
            //第二左纵筋
            {
                // The left jamb group is always processed, whatever the edge switches are. ToList
                // is needed because the split below uses IndexOf and Count.
                List<IBeePCChild_RebarV_Wall> rebarsV2ZaL = null;
                action_IdChagne(() =>
                {
                    rebarsV2ZaL =
                  GetRebarVs_2ZaL_Left().ToList();
                });
                // The list is split in two by index. The first Count / 2 bars form the inner flag,
                // and the rest form the outer flag. For example, 5 bars give 5 / 2 = 2, so indexes
                // 0 and 1 are inner and 2, 3 and 4 are outer. With 1 bar the inner flag gets no
                // anchor points.
                if (rebarsV2ZaL.Count() > 0)
                {
                    #region 内侧
                    {
                        List<XYZ> list_XYZ = new List<XYZ>();
                        foreach (var rebar in
                            rebarsV2ZaL.Where(p => rebarsV2ZaL.IndexOf(p) < rebarsV2ZaL.Count / 2))
                        {
                            list_XYZ.Add(rebar.BeePCLine.XYZ1);
                        }
                        {
                            // The leader is placed 100 to the right of Width_Left + Hole_X1, on
                            // the -Thickness side for the inner half.
                            XYZ flagPoint = new XYZ(Width_Left + Hole_X1 + 100, -Thickness, 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                                  this,
                                                  RebarFlag_DirectionStepModeENUM.VToH,
                                                  "2ZaL",
                                                  flagPoint,
                                                  list_XYZ,
                                                  "Level_2ZaL",
                                                  "RebarV_2ZaL_Diameter_Left")
                            {
                                FriendNames = new List<string> { "2ZaL" },
                                RelationIds = rebarsV2ZaL.Where(p => rebarsV2ZaL.IndexOf(p) < rebarsV2ZaL.Count / 2).Select(p => p.ID)
                            });
                        }
                        #endregion

                        #region 外侧
                        {
                            List<XYZ> list_XYZ_Out = new List<XYZ>();
                            // The >= test is the complement of the < test above, so each bar lands
                            // in exactly one of the two halves.
                            foreach (var rebar in
                                rebarsV2ZaL.Where(p => rebarsV2ZaL.IndexOf(p) >= rebarsV2ZaL.Count / 2))
                            {
                                list_XYZ_Out.Add(rebar.BeePCLine.XYZ1);
                            }
                            {
                                // This uses the same X as the inner flag but the +Thickness side,
                                // so the two 2ZaL labels sit on opposite faces.
                                XYZ flagPoint = new XYZ(Width_Left + Hole_X1 + 100, Thickness, 0);
                                list_flags.Add(new BeePCChildEnt_RebarFlag(
                                                      this,
                                                      RebarFlag_DirectionStepModeENUM.VToH,
                                                      "2ZaL",
                                                      flagPoint,
                                                      list_XYZ_Out,
                                                      "Level_2ZaL",
                                                      "RebarV_2ZaL_Diameter_Left")
                                {
                                    FriendNames = new List<string> { "2ZaL" },
                                    RelationIds = rebarsV2ZaL.Where(p => rebarsV2ZaL.IndexOf(p) >= rebarsV2ZaL.Count / 2).Select(p => p.ID)
                                });
                            }
                        }
                        #endregion
                    }
                }
            }
            // This is the right edge counterpart of the left edge block. It uses the _Right
            // getters, the right switch and D2 for the outermost group.
            if (RebarV_3a_Edge_IsVisible_Left == 1
                            || RebarV_3a_Edge_IsVisible_Right == 1)
            {
                //第二腰筋最外侧
                IEnumerable<IBeePCChild_RebarV_Wall> rebarsV3c = null;
                action_IdChagne(() =>
                {
                    rebarsV3c =
                   GetRebarVs_2ZbL_Right();
                });
            if (rebarsV3c.Count() > 0)
            {

                    List<XYZ> list_XYZ3c = new List<XYZ>();
                    foreach (var rebar in rebarsV3c)
                    {
                        list_XYZ3c.Add(rebar.BeePCLine.XYZ1);
                    }
                    {
                        // The leader for the right outermost group is at D2, outside the right
                        // face, on the +Thickness side.
                        XYZ flagPoint3c = new XYZ(D2, Thickness, 0);
                        list_flags.Add(new BeePCChildEnt_RebarFlag(
                                              this,
                                              RebarFlag_DirectionStepModeENUM.HToV,
                                              "3c",
                                              flagPoint3c,
                                              list_XYZ3c,
                                              "Level_2Zb",
                                              "Diameter_2Zb")
                        {
                            FriendNames = new List<string> { "3c" },
                            RelationIds = rebarsV3c.Select(p => p.ID)
                        });
                    }
                }
                // On the right, the 3b leaders are offset half a right bar spacing to the left of
                // each bar rather than to the right.
                if (RebarV_3a_Edge_IsVisible_Right == 1)
                {
                    List<IBeePCChild_RebarV_Wall> rebarsV3b = null;
                    action_IdChagne(() =>
                    {
                        rebarsV3b =
                  GetRebarVs_3b_Right().ToList();
                        // The list is reversed before it is numbered, so index 0, the +Thickness
                        // side, is the last bar the getter returned. The alternation therefore
                        // counts from the opposite end to the left side. Reverse runs inside the
                        // wrapped action but only reorders the list.
                        rebarsV3b.Reverse();
                    });
                if (rebarsV3b.Count() > 0)
                {

                        foreach (var rebarV3b in rebarsV3b)
                        {
                            List<XYZ> list_XYZ3b = new List<XYZ>();
                            list_XYZ3b.Add(rebarV3b.BeePCLine.XYZ1);
                            // For example, a bar at X = 2800 with RebarV_Space_Right = 200 gets
                            // its leader at X = 2700.
                            XYZ flag_XYZ3b = new XYZ(rebarV3b.BeePCLine.XYZ1.X - RebarV_Space_Right / 2, (rebarsV3b.IndexOf(rebarV3b) % 2 == 0 ? Thickness : -Thickness), 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                          this,
                                          RebarFlag_DirectionStepModeENUM.VToH,
                                          "3b",
                                          flag_XYZ3b,
                                          list_XYZ3b,
                                          "Level_3b",
                                          "Diameter_3b")
                            {
                                FriendNames = new List<string> { "3b" },
                                RelationIds = rebarsV3b.Select(p => p.ID)
                            });
                        }
                    }
                }
                // This follows the same reversed, per-bar scheme as the right 3b group, with the
                // sides swapped so that index 0 goes to -Thickness.
                if (RebarV_3a_Edge_IsVisible_Right == 1)
                {
                    List<IBeePCChild_RebarV_Wall> rebarsV3a = null;
                    action_IdChagne(() =>
                    {
                        rebarsV3a =
                  GetRebarVs_3a_Right().ToList();
                        // Reversing here keeps the 3a numbering in the same order as the reversed
                        // 3b list above.
                        rebarsV3a.Reverse();
                    });
                if (rebarsV3a.Count() > 0)
                {

                        foreach (var rebarV3a in rebarsV3a)
                        {
                            List<XYZ> list_XYZ3a = new List<XYZ>();
                            list_XYZ3a.Add(rebarV3a.BeePCLine.XYZ1);
                            // The leader is half a right spacing to the left of the bar. Its side
                            // is the opposite of the 3b flag at the same index.
                            XYZ flag_XYZ3a = new XYZ(rebarV3a.BeePCLine.XYZ1.X - RebarV_Space_Right / 2, (rebarsV3a.IndexOf(rebarV3a) % 2 == 0 ? -Thickness : Thickness), 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                          this,
                                          RebarFlag_DirectionStepModeENUM.VToH,
                                          "3a",
                                          flag_XYZ3a,
                                          list_XYZ3a,
                                          "Level_3a",
                                          "Diameter_3a")
                            {
                                FriendNames = new List<string> { "3a" },
                                RelationIds = rebarsV3a.Select(p => p.ID)
                            });
                        }
                    }
                }
            }
            else
            {
                //第二腰筋最外侧
                IEnumerable<IBeePCChild_RebarV_Wall> rebarsV2ZaR = null;
                // When both edge switches are off, the right outermost group from
                // GetRebarVs_2ZbL_Right is labelled "2ZbR".
                action_IdChagne(() =>
                {
                    rebarsV2ZaR =
                 GetRebarVs_2ZbL_Right();
                });
                //第二腰筋外侧
                if (rebarsV2ZaR.Count() > 0)
                {

                    List<XYZ> list_XYZ = new List<XYZ>();
                    foreach (var rebar in rebarsV2ZaR)
                    {
                        list_XYZ.Add(rebar.BeePCLine.XYZ1);
                    }
                    {
                        // This mirrors the 2ZbL flag but uses D2 for X. The level and diameter
                        // parameter names are shared with the left side.
                        XYZ flagPoint = new XYZ(D2, Thickness, 0);
                        list_flags.Add(new BeePCChildEnt_RebarFlag(
                                              this,
                                              RebarFlag_DirectionStepModeENUM.HToV,
                                              "2ZbR",
                                              flagPoint,
                                              list_XYZ,
                                              "Level_2Zb",
                                              "Diameter_2Zb")
                        {
                            FriendNames = new List<string> { "2ZbR" },
                            RelationIds = rebarsV2ZaR.Select(p => p.ID)
                        });
                    }
                }
            }
            //第二右纵筋
            {
                // The right jamb group is always processed, and its two halves are split exactly
                // as on the left side.
                List<IBeePCChild_RebarV_Wall> rebarsV2ZaR = null;
                action_IdChagne(() =>
                {
                    rebarsV2ZaR =
                  GetRebarVs_2ZaL_Right().ToList();
                });
                if (rebarsV2ZaR.Count() > 0)
                {
                    #region 内侧
                    {
                        List<XYZ> list_XYZ = new List<XYZ>();
                        // The first Count / 2 bars by index form the inner flag, and the remaining
                        // bars form the outer flag.
                        foreach (var rebar in
                            rebarsV2ZaR.Where(p => rebarsV2ZaR.IndexOf(p) < rebarsV2ZaR.Count / 2))
                        {
                            list_XYZ.Add(rebar.BeePCLine.XYZ1);
                        }
                        {
                            // This mirrors the left jamb leader X: 100 to the left of Width_Wall -
                            // Width_Right - Hole_X2. For example, 3000 - 300 - 200 - 100 = 2400.
                            XYZ flagPoint = new XYZ(Width_Wall - Width_Right - Hole_X2 - 100, -Thickness, 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                                  this,
                                                  RebarFlag_DirectionStepModeENUM.VToH,
                                                  "2ZaR",
                                                  flagPoint,
                                                  list_XYZ,
                                                  "Level_2ZaR",
                                                  "RebarV_2ZaL_Diameter_Right")
                            {
                                FriendNames = new List<string> { "2ZaR" },
                                RelationIds = rebarsV2ZaR.Where(p => rebarsV2ZaR.IndexOf(p) < rebarsV2ZaR.Count / 2).Select(p => p.ID)
                            });
                        }
                        #endregion
                        #region 外侧
                        {
                            List<XYZ> list_XYZ_Out = new List<XYZ>();
                            foreach (var rebar in
                                rebarsV2ZaR.Where(p => rebarsV2ZaR.IndexOf(p) >= rebarsV2ZaR.Count / 2))
                            {
                                list_XYZ_Out.Add(rebar.BeePCLine.XYZ1);
                            }
                            {
                                // The outer half uses the same X but the +Thickness side.
                                XYZ flagPoint = new XYZ(Width_Wall - Width_Right - Hole_X2 - 100, Thickness, 0);
                                list_flags.Add(new BeePCChildEnt_RebarFlag(
                                                      this,
                                                      RebarFlag_DirectionStepModeENUM.VToH,
                                                      "2ZaR",
                                                      flagPoint,
                                                      list_XYZ_Out,
                                                      "Level_2ZaR",
                                                      "RebarV_2ZaL_Diameter_Right")
                                {
                                    FriendNames = new List<string> { "2ZaR" },
                                    RelationIds = rebarsV2ZaR.Where(p => rebarsV2ZaR.IndexOf(p) >= rebarsV2ZaR.Count / 2).Select(p => p.ID)
                                });
                            }
                        }
                        #endregion
                    }
                }
            }
            // The centre flags appear only when Hole_Width_Center differs from 0 by more than the
            // tolerance. IsAlmostEqualTo compares within 0.00328.
            if (!Hole_Width_Center.IsAlmostEqualTo(0, 0.00328))
            {
                // With an edge switch on, the centre labels are "4bM" and "4aM". Otherwise the
                // same geometry is labelled "3bM" and "3aM".
                if (RebarV_3a_Edge_IsVisible_Left == 1
                || RebarV_3a_Edge_IsVisible_Right == 1)
                {
                    IEnumerable<IBeePCChild_RebarV_Wall> rebarsV4bm = null;
                    action_IdChagne(() =>
                    {
                        rebarsV4bm =
                        GetRebarVs_3d_Center(0);
                    });
                if (rebarsV4bm.Count() > 0)
                {

                        // Only one bar is anchored: the second bar when there are at least two,
                        // otherwise the only one. RelationIds still cover the whole group.
                        List<XYZ> list_XYZ = new List<XYZ> { rebarsV4bm.ElementAt(rebarsV4bm.Count() > 1 ? 1 : 0).BeePCLine.XYZ1 };
                        // The leader is placed directly at the anchored bar's X, on the +Thickness
                        // side.
                        XYZ flag_XYZ = new XYZ(list_XYZ.First().X, Thickness, 0);
                        list_flags.Add(new BeePCChildEnt_RebarFlag(
                                              this,
                                              RebarFlag_DirectionStepModeENUM.HToV,
                                              "4bM",
                                              flag_XYZ,
                                              list_XYZ,
                                              "Level_3d",
                                              "RebarV_3d_Diameter")
                        {
                            FriendNames = new List<string> { "4bM" },
                            RelationIds = rebarsV4bm.Select(p => p.ID)
                        });
                    }
                    // This check repeats the outer condition, so it is always true when reached.
                    if (!Hole_Width_Center.IsAlmostEqualTo(0, 0.00328))
                    {
                        IEnumerable<IBeePCChild_Rebar> rebarsV4am = null;
                        action_IdChagne(() =>
                        {
                            rebarsV4am =
                            GetRebarHs_3g_Center(0);
                        });
                    if (rebarsV4am.Count() > 0)
                    {

                            // The anchor X is the middle of the centre opening: Width_Wall -
                            // Width_Right - Hole_X2 - Hole_Width_Right - Hole_Width_Center / 2.
                            // For example, 3000 - 300 - 200 - 800 - 300 = 1400. The anchor Y is
                            // taken from the first horizontal bar's XYZ1.
                            List<XYZ> list_XYZ = new List<XYZ> {
                            new XYZ(  Width_Wall - Width_Right - Hole_X2 -Hole_Width_Right-  Hole_Width_Center/2,
                            rebarsV4am.ElementAt(0).BeePCLine.XYZ1.Y,0)};
                            // The leader for the horizontal centre group sits on the -Thickness
                            // side, opposite the vertical centre flag.
                            XYZ flag_XYZ = new XYZ(list_XYZ.First().X, -Thickness, 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                                  this,
                                                  RebarFlag_DirectionStepModeENUM.HToV,
                                                  "4aM",
                                                  flag_XYZ,
                                                  list_XYZ,
                                                  "Level_3g",
                                                  "RebarH_3g_Diameter_All")
                            {
                                FriendNames = new List<string> { "4aM" },
                                RelationIds = rebarsV4am.Select(p => p.ID)
                            });
                        }
                    }
                }
                else
                {
                    // This is the same centre vertical flag as above, labelled "3bM" when neither
                    // edge switch is on.
                    IEnumerable<IBeePCChild_RebarV_Wall> rebarsV4bm = null;
                    action_IdChagne(() =>
                    {
                        rebarsV4bm =
                        GetRebarVs_3d_Center(0);
                    });
                if (rebarsV4bm.Count() > 0)
                {
                        // As in the 4bM case, the anchor is the second bar when there are two or
                        // more bars, otherwise the first.
                        List<XYZ> list_XYZ = new List<XYZ> { rebarsV4bm.ElementAt(rebarsV4bm.Count() > 1 ? 1 : 0).BeePCLine.XYZ1 };
                        XYZ flag_XYZ = new XYZ(list_XYZ.First().X, Thickness, 0);
                        list_flags.Add(new BeePCChildEnt_RebarFlag(
                                              this,
                                              RebarFlag_DirectionStepModeENUM.HToV,
                                              "3bM",
                                              flag_XYZ,
                                              list_XYZ,
                                              "Level_3d",
                                              "RebarV_3d_Diameter")
                        {
                            FriendNames = new List<string> { "3bM" },
                            RelationIds = rebarsV4bm.Select(p => p.ID)
                        });
                    }
                    // This repeats the outer Hole_Width_Center check and is always true here.
                    if (!Hole_Width_Center.IsAlmostEqualTo(0, 0.00328))
                    {
                        IEnumerable<IBeePCChild_Rebar> rebarsV4am = null;
                        action_IdChagne(() =>
                        {
                            rebarsV4am =
                            GetRebarHs_3g_Center(0);
                        });
                    if (rebarsV4am.Count() > 0)
                    {

                            // The anchor is at the same mid-opening X and first-bar Y as the 4aM
                            // flag, labelled "3aM".
                            List<XYZ> list_XYZ = new List<XYZ> {
                            new XYZ(Width_Wall - Width_Right - Hole_X2 -Hole_Width_Right-  Hole_Width_Center/2,
                            rebarsV4am.ElementAt(0).BeePCLine.XYZ1.Y,0)};
                            XYZ flag_XYZ = new XYZ(list_XYZ.First().X, -Thickness, 0);
                            list_flags.Add(new BeePCChildEnt_RebarFlag(
                                                  this,
                                                  RebarFlag_DirectionStepModeENUM.HToV,
                                                  "3aM",
                                                  flag_XYZ,
                                                  list_XYZ,
                                                  "Level_3g",
                                                  "RebarH_3g_Diameter_All")
                            {
                                FriendNames = new List<string> { "3aM" },
                                RelationIds = rebarsV4am.Select(p => p.ID)
                            });
                        }
                    }
                }
            }
            // The concrete list is returned as the interface sequence that the method signature
            // requires.
            return list_flags;
        }
    }
}
