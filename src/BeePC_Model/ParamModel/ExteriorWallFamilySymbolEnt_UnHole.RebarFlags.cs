/*
 * Builds the dimension-style rebar labels ("flags") for an exterior wall panel without openings,
 * along with its core line, edge tips, a rebar button and the hoist ring settings. Each flag
 * method calls a rebar generator of this class through a helper that saves the shared static
 * BeePCChildEnt_Base_HaveID.IDCreator counter and restores it afterwards. Generating bars only for
 * labelling therefore leaves that counter as it was. Each flag then gets a label position, one or
 * more arrow target points taken from a chosen bar, and the names of the wall parameters it edits.
 * GetRebarFlags_All concatenates the top, front and outer-leaf sets in that order.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole, IBeePCHost_Wall, IBeePCHost
    {
        /// <summary>
        /// Builds the front-view flags for the hoop groups 3d, 3f and 3e and the lacing groups 3La,
        /// 3Lb and 3Lc. Each group is generated and labelled separately, and a group that yields no
        /// bars adds no flag. All six flags use the VToH mode and edit the horizontal level,
        /// diameter and hook-length parameters. The three hoop flags share one FriendNames set and
        /// the three lacing flags share another.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront()
        {
            int tempId = 0;
            // Wraps a generator call so that IDCreator is read before the call and written back
            // after it. Any IDs the call hands out are handed out again later, so the bars made
            // here are never counted against the model's real children.
            Action<Action> db = delegate (Action action)
            {
                tempId = BeePCChildEnt_Base_HaveID.IDCreator;
                action.Invoke();
                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            };
            List<BeePCChildEnt_RebarFlag> list = new List<BeePCChildEnt_RebarFlag>();
            {
                IEnumerable<IBeePCChild_Hooping_Ex> hooping_3d = null;
                db(delegate
                {
                    hooping_3d = GetHorizontalRaber_3D();
                });
                // An empty hoop group is skipped, so no flag points at nothing.
                if (hooping_3d.Count<IBeePCChild_Hooping_Ex>() > 0)
                {
                    List<XYZ> list2 = new List<XYZ>();
                    // The label points at the second-to-last hoop, or the only one when just one
                    // exists.
                    IBeePCChild_Hooping_Ex beePCChild_Hooping_Ex = hooping_3d.ElementAt(Math.Max(0, hooping_3d.Count<IBeePCChild_Hooping_Ex>() - 2));
                    // The arrow hits the hoop halfway along the left length, at the hoop's lowest
                    // Z. For example, Rebar_3DB2_Length_Left 400 puts the arrow at X -200.
                    list2.Add(new XYZ((-Rebar_3DB2_Length_Left / 2.0), 0.0, beePCChild_Hooping_Ex.Min.Z));
                    // The label sits 50 beyond the left length, which gives X -450 for a length of
                    // 400. It is raised by half of Rebar_Dis_3d above the hoop.
                    XYZ xyz = new XYZ((-Rebar_3DB2_Length_Left - 50.0), 0.0, beePCChild_Hooping_Ex.Min.Z + Rebar_Dis_3d / 2.0);
                    // The string arguments name the parameters this flag edits: level, diameter,
                    // hook length, locked hook length and the lock switch. RelationIds ties the
                    // flag to every hoop in the group, not only to the one the arrow points at.
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3d", xyz, list2, "Rebar_Level_H", "Rebar_Diameter_H", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                    {
                        FriendNames = new List<string>
                    {
                        "3d",
                        "3e",
                        "3f"
                    },
                        RelationIds = hooping_3d.Select((IBeePCChild_Hooping_Ex p) => p.ID)
                    });
                }
            }
            {
                IEnumerable<IBeePCChild_Hooping_Ex> hooping_3f = null;
                db(delegate
                {
                    hooping_3f = GetHorizontalRaber_3F_S();
                });
                if (hooping_3f.Count<IBeePCChild_Hooping_Ex>() > 0)
                {
                    List<XYZ> list3 = new List<XYZ>();
                    // Unlike 3d, the 3f flag draws one arrow target per hoop, each on the left at
                    // X = -Rebar_3DB2_Length_Left/2.
                    foreach (IBeePCChild_Hooping_Ex beePCChild_Hooping_Ex2 in hooping_3f)
                    {
                        list3.Add(new XYZ((-Rebar_3DB2_Length_Left / 2.0), 0.0, beePCChild_Hooping_Ex2.Min.Z));
                    }
                    // The label is anchored on the first hoop and raised a quarter of
                    // Rebar_Dis_3d. This keeps it apart from the 3d label, which is raised half of
                    // that spacing.
                    XYZ xyz2 = new XYZ((-Rebar_3DB2_Length_Left - 50.0), 0.0, hooping_3f.ElementAt(0).Min.Z + Rebar_Dis_3d / 4.0);
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3f", xyz2, list3, "Rebar_Level_H", "Rebar_Diameter_H", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                    {
                        FriendNames = new List<string>
                    {
                        "3d",
                        "3e",
                        "3f"
                    },
                        RelationIds = hooping_3f.Select((IBeePCChild_Hooping_Ex p) => p.ID)
                    });
                }
            }
            {
                IEnumerable<IBeePCChild_Hooping_Ex> hooping_3e = null;
                db(delegate
                {
                    hooping_3e = GetHorizontalRaber_3E_S();
                });
                if (hooping_3e.Count<IBeePCChild_Hooping_Ex>() > 0)
                {
                    List<XYZ> list4 = new List<XYZ>();
                    foreach (IBeePCChild_Hooping_Ex beePCChild_Hooping_Ex3 in hooping_3e)
                    {
                        list4.Add(new XYZ((Rebar_3DB2_Length_Left / 2.0), 0.0, beePCChild_Hooping_Ex3.Min.Z));
                    }
                    XYZ xyz3 = new XYZ((-Rebar_3DB2_Length_Left - 50.0), 0.0, hooping_3e.First<IBeePCChild_Hooping_Ex>().Min.Z + Rebar_Dis_3d / 4.0);
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3e", xyz3, list4, "Rebar_Level_H", "Rebar_Diameter_H", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                    {
                        FriendNames = new List<string>
                    {
                        "3d",
                        "3e",
                        "3f"
                    },
                        RelationIds = hooping_3e.Select((IBeePCChild_Hooping_Ex p) => p.ID)
                    });
                }
            }
            {
                IEnumerable<IBeePCChild_Lacing> lacing_3La = null;
                db(delegate
                {
                    lacing_3La = GetLacingRaber3La();
                });
                if (lacing_3La.Count<IBeePCChild_Lacing>() > 0)
                {
                    List<XYZ> list5 = new List<XYZ>();
                    // Takes the lacing at a quarter of the count using integer division. A count
                    // of 8 gives index 2, and any count below 4 gives index 0.
                    IBeePCChild_Lacing beePCChild_Lacing = lacing_3La.ElementAt(lacing_3La.Count<IBeePCChild_Lacing>() / 4);
                    // The target is offset from XYZ1 by two thirds of EndLength, toward -X when
                    // Direction is 1 and toward +X otherwise, and the same amount downward.
                    // EndLength 90 gives an offset of ±60 in X and -60 in Z.
                    list5.Add(beePCChild_Lacing.XYZ1 + new XYZ((beePCChild_Lacing.Direction == 1) ? (-beePCChild_Lacing.EndLength * 2.0 / 3.0) : (beePCChild_Lacing.EndLength * 2.0 / 3.0), 0.0, -beePCChild_Lacing.EndLength * 2.0 / 3.0));
                    // Only the 3La label is placed relative to the chosen lacing itself. It sits
                    // two thirds of Rebar_Dis_YAxis to the side and 100 below.
                    XYZ xyz4 = beePCChild_Lacing.XYZ1 + new XYZ(Rebar_Dis_YAxis * 2.0 / 3.0, 0.0, -100.0);
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3La", xyz4, list5, "Rebar_Level_LJ", "Rebar_Diameter_LJ", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                    {
                        FriendNames = new List<string>
                    {
                        "3La",
                        "3Lb",
                        "3Lc"
                    },
                        RelationIds = lacing_3La.Select((IBeePCChild_Lacing p) => p.ID)
                    });
                }
            }
            {
                IEnumerable<IBeePCChild_Lacing> lacing_3Lb = null;
                db(delegate
                {
                    lacing_3Lb = GetLacingRaber3Lb();
                });
                if (lacing_3Lb.Count<IBeePCChild_Lacing>() > 0)
                {
                    List<XYZ> list6 = new List<XYZ>();
                    // Picks the sixth lacing from the end. With fewer than six 3Lb lacings the
                    // first one is used.
                    IBeePCChild_Lacing beePCChild_Lacing2 = lacing_3Lb.ElementAt(Math.Max(0, lacing_3Lb.Count<IBeePCChild_Lacing>() - 6));
                    list6.Add(beePCChild_Lacing2.XYZ1 + new XYZ((beePCChild_Lacing2.Direction == 1) ? (-beePCChild_Lacing2.EndLength * 2.0 / 3.0) : (beePCChild_Lacing2.EndLength * 2.0 / 3.0), 0.0, -beePCChild_Lacing2.EndLength * 2.0 / 3.0));
                    // The 3Lb label shares the left column at X = -Rebar_3DB2_Length_Left - 50 and
                    // is raised a quarter of Rebar_Dis_3d above the lacing's XYZ1.
                    XYZ xyz5 = new XYZ((-Rebar_3DB2_Length_Left - 50.0), 0.0, beePCChild_Lacing2.XYZ1.Z + Rebar_Dis_3d / 4.0);
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3Lb", xyz5, list6, "Rebar_Level_LJ", "Rebar_Diameter_LJ", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                    {
                        FriendNames = new List<string>
                    {
                        "3La",
                        "3Lb",
                        "3Lc"
                    },
                        RelationIds = lacing_3Lb.Select((IBeePCChild_Lacing p) => p.ID)
                    });
                }
            }
            {
                IEnumerable<IBeePCChild_Lacing> lacing_3Lc = null;
                db(delegate
                {
                    lacing_3Lc = GetLacingRaber3Lc();
                });
                if (lacing_3Lc.Count<IBeePCChild_Lacing>() > 0)
                {
                    List<XYZ> list7 = new List<XYZ>();
                    IBeePCChild_Lacing beePCChild_Lacing3 = lacing_3Lc.ElementAt(0);
                    list7.Add(beePCChild_Lacing3.XYZ1 + new XYZ((beePCChild_Lacing3.Direction == 1) ? (-beePCChild_Lacing3.EndLength * 2.0 / 3.0) : (beePCChild_Lacing3.EndLength * 2.0 / 3.0), 0.0, -beePCChild_Lacing3.EndLength * 2.0 / 3.0));
                    XYZ xyz6 = new XYZ((-Rebar_3DB2_Length_Left - 50.0), 0.0, beePCChild_Lacing3.XYZ1.Z - 50.0);
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3Lc", xyz6, list7, "Rebar_Level_LJ", "Rebar_Diameter_LJ", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                    {
                        FriendNames = new List<string>
                    {
                        "3La",
                        "3Lb",
                        "3Lc"
                    },
                        RelationIds = lacing_3Lc.Select((IBeePCChild_Lacing p) => p.ID)
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the top-view flags for the vertical groups 3a and 3b and the horizontal group 3c.
        /// The 3a and 3b groups get one flag per bar at each end of the group, while 3c gets a
        /// single flag. None of these flags has hook-length parameters, so those three arguments
        /// are null.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromTop()
        {
            int tempId = 0;
            Action<Action> db = delegate (Action action)
            {
                tempId = BeePCChildEnt_Base_HaveID.IDCreator;
                action.Invoke();
                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            };
            List<BeePCChildEnt_RebarFlag> list = new List<BeePCChildEnt_RebarFlag>();
            // Sets the 3c label X to one and a half times HoopingH_b2_Left on the negative side.
            // For example, 200 gives -300.
            double x2 = -HoopingH_b2_Left / 2.0 * 3.0;
            {
                List<IBeePCChild_RebarV_Wall> rebarV_3a = null;
                db(delegate
                {
                    // The result is materialised into a list so that IndexOf can give each bar's
                    // position inside the loop.
                    rebarV_3a = GetVerticalRaber_3A().ToList<IBeePCChild_RebarV_Wall>();
                });
                if (rebarV_3a.Count<IBeePCChild_RebarV_Wall>() > 0)
                {
                    foreach (IBeePCChild_RebarV_Wall beePCChild_RebarV_Wall in rebarV_3a)
                    {
                        // Keeps only the first two and the last two bars. With 6 bars, indices 0,
                        // 1, 4 and 5 are kept. With 3 bars, all three pass because index 2 is
                        // greater than Count - 3, which is 0.
                        if (rebarV_3a.IndexOf(beePCChild_RebarV_Wall) < 2 || rebarV_3a.IndexOf(beePCChild_RebarV_Wall) > rebarV_3a.Count - 3)
                        {
                            List<XYZ> list2 = new List<XYZ>();
                            list2.Add(beePCChild_RebarV_Wall.BeePCLine.XYZ1);
                            // Labels alternate between wall faces by index: even indices go to
                            // -Thickness and odd indices to +Thickness. Each label is shifted half
                            // of Rebar_Dis_YAxis along X from the bar.
                            XYZ xyz = new XYZ((beePCChild_RebarV_Wall.BeePCLine.XYZ1.X + Rebar_Dis_YAxis / 2.0), ((rebarV_3a.IndexOf(beePCChild_RebarV_Wall) % 2 == 0) ? (-Thickness) : Thickness), 0.0);
                            list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3a", xyz, list2, "Rebar_Level_3a", "Rebar_Diameter_3a", null, null, null)
                            {
                                FriendNames = new List<string>
                            {
                                "3a"
                            },
                                RelationIds = rebarV_3a.Select((IBeePCChild_RebarV_Wall p) => p.ID)
                            });
                        }
                    }
                }
            }
            {
                IList<IBeePCChild_Rebar> rebarV_3b = null;
                db(delegate
                {
                    rebarV_3b = GetVerticalRaber_3B().ToList<IBeePCChild_Rebar>();
                });
                if (rebarV_3b.Count<IBeePCChild_Rebar>() > 0)
                {
                    foreach (IBeePCChild_Rebar beePCChild_Rebar in rebarV_3b)
                    {
                        if (rebarV_3b.IndexOf(beePCChild_Rebar) < 2 || rebarV_3b.IndexOf(beePCChild_Rebar) > rebarV_3b.Count - 3)
                        {
                            List<XYZ> list3 = new List<XYZ>();
                            list3.Add(beePCChild_Rebar.BeePCLine.XYZ1);
                            // 3b uses the opposite face parity from 3a, with even indices at
                            // +Thickness. This keeps the labels of the two groups on opposite
                            // faces.
                            XYZ xyz2 = new XYZ((beePCChild_Rebar.BeePCLine.XYZ1.X + Rebar_Dis_YAxis / 2.0), ((rebarV_3b.IndexOf(beePCChild_Rebar) % 2 == 0) ? Thickness : (-Thickness)), 0.0);
                            list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3b", xyz2, list3, "Rebar_Level_3b", "Rebar_Diameter_3b", null, null, null)
                            {
                                FriendNames = new List<string>
                            {
                                "3b"
                            },
                                RelationIds = rebarV_3b.Select((IBeePCChild_Rebar p) => p.ID)
                            });
                        }
                    }
                }
            }
            {
                IEnumerable<IBeePCChild_Rebar> rebarV_3c = null;
                db(delegate
                {
                    rebarV_3c = GetHorizontalRaber_3C();
                });
                // The 3c flag reads ElementAt(0) and ElementAt(1), so it needs at least two bars
                // in the group. Its two arrows hit the XYZ2 end of each bar, flattened to Z 0 for
                // the plan view.
                if (rebarV_3c.Count<IBeePCChild_Rebar>() > 0)
                {
                    List<XYZ> list4 = new List<XYZ>();
                    IBeePCChild_Rebar beePCChild_Rebar2 = rebarV_3c.ElementAt(0);
                    list4.Add(new XYZ(beePCChild_Rebar2.BeePCLine.XYZ2.X, beePCChild_Rebar2.BeePCLine.XYZ2.Y, (0.0)));
                    beePCChild_Rebar2 = rebarV_3c.ElementAt(1);
                    list4.Add(new XYZ(beePCChild_Rebar2.BeePCLine.XYZ2.X, beePCChild_Rebar2.BeePCLine.XYZ2.Y, (0.0)));
                    // The label sits at the computed x2, on the +Thickness face.
                    XYZ xyz3 = new XYZ(x2, Thickness, (0.0));
                    // 3c is the only top-view flag that uses the HToV mode.
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "3c", xyz3, list4, "Rebar_Level_3c", "Rebar_Diameter_3c", null, null, null)
                    {
                        FriendNames = new List<string>
                    {
                        "3c"
                    },
                        RelationIds = rebarV_3c.Select((IBeePCChild_Rebar p) => p.ID)
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the two outer-leaf flags: "2" for the horizontal bars and "1" for the vertical
        /// bars. Neither flag sets FriendNames, so each stands alone.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront_Outerleaf()
        {
            int tempId = 0;
            Action<Action> db = delegate (Action action)
            {
                tempId = BeePCChildEnt_Base_HaveID.IDCreator;
                action.Invoke();
                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            };
            List<BeePCChildEnt_RebarFlag> list = new List<BeePCChildEnt_RebarFlag>();
            {
                IEnumerable<IBeePCChild_Rebar> rebarh = null;
                db(delegate
                {
                    rebarh = GetOuterleafReabr_H();
                });
                if (rebarh.Count<IBeePCChild_Rebar>() > 0)
                {
                    List<XYZ> list2 = new List<XYZ>();
                    // Reads the second horizontal bar, so the group needs at least two bars. The
                    // arrow hits that bar at the X midpoint of its line.
                    BeePCLine beePCLine = rebarh.ElementAt(1).BeePCLine;
                    list2.Add(new XYZ((beePCLine.XYZ1.X + beePCLine.XYZ2.X) / 2.0, beePCLine.XYZ1.Y, beePCLine.XYZ1.Z));
                    // The label is 100 to the right of that midpoint and 100 above the panel top
                    // plus Outerleaf_OutUp.
                    XYZ xyz = new XYZ((beePCLine.XYZ1.X + beePCLine.XYZ2.X) / 2.0 + 100.0, 0.0, Cube.ZLength_End + Outerleaf_OutUp + 100.0);
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "2", xyz, list2, "Outerleaf_HLevel", "Outerleaf_HDiameter", null, null, null)
                    {
                        RelationIds = rebarh.Select((IBeePCChild_Rebar p) => p.ID)
                    });
                }
            }
            {
                IEnumerable<IBeePCChild_Rebar> rebarv = null;
                db(delegate
                {
                    rebarv = GetOuterleafReabr_V();
                });
                if (rebarv.Count<IBeePCChild_Rebar>() > 0)
                {
                    List<XYZ> list3 = new List<XYZ>();
                    // Uses the second-to-last vertical bar, or the only one when just one exists.
                    // The arrow hits that bar at its Z midpoint.
                    BeePCLine beePCLine2 = rebarv.ElementAt(Math.Max(0, rebarv.Count<IBeePCChild_Rebar>() - 2)).BeePCLine;
                    list3.Add(new XYZ(beePCLine2.XYZ1.X, beePCLine2.XYZ1.Y, (beePCLine2.XYZ1.Z + beePCLine2.XYZ2.Z) / 2.0));
                    // The label sits 100 outside the panel's right edge plus Outerleaf_OutRight,
                    // and 100 above the arrow. For example, a bar spanning Z 0 to 3000 has its
                    // arrow at 1500 and its label at 1600.
                    XYZ xyz2 = new XYZ(Cube.XLength_End + Outerleaf_OutRight + 100.0, beePCLine2.XYZ1.Y, (beePCLine2.XYZ1.Z + beePCLine2.XYZ2.Z) / 2.0 + 100.0);
                    // The vertical-bar flag uses HToV, while the horizontal-bar flag above uses
                    // VToH.
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "1", xyz2, list3, "Outerleaf_VLevel", "Outerleaf_VDiameter", null, null, null)
                    {
                        RelationIds = rebarv.Select((IBeePCChild_Rebar p) => p.ID)
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Combines the flags in a fixed order: top view first, then front view, then outer leaf.
        /// Each call regenerates its bars under the ID-restoring helper.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All()
        {
            List<IBeePCChild_RebarFlag> list = new List<IBeePCChild_RebarFlag>();
            list.AddRange(GetRebarFlags_FromTop());
            list.AddRange(GetRebarFlags_FromFront());
            list.AddRange(GetRebarFlags_FromFront_Outerleaf());
            return list;
        }

        /// <summary>
        /// Places the core line at X = Hoist_Core_Left and Y 0, at the vertical centre of H_Actual
        /// measured down from the top offsets.
        /// </summary>
        public IBeePCChild_CoreLine GetCoreLine()
        {
            // The Z is -TopDis1 - TopDis2 - H_Actual/2. For example, TopDis1 130, TopDis2 20 and
            // H_Actual 3000 give -1650.
            return new BeePCChildEnt_CoreLine(this, new XYZ(Hoist_Core_Left, 0.0, -TopDis1 - TopDis2 - H_Actual / 2.0));
        }

        /// <summary>
        /// Returns four tips around the panel outline. Two tips "1" are centred in X, 150 below
        /// ZLength_Start and 250 above ZLength_End. Two tips "2" are centred in Z, 300 outside the
        /// left edge and 300 outside the right edge. All four use a zero vector and 0.0.
        /// </summary>
        public IEnumerable<IBeePCChild_TipEx> Get_TipExs()
        {
            return new List<IBeePCChild_TipEx>
            {
                new BeePCChildEnt_TipEx(this, new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2.0, 0.0, Cube.ZLength_Start - 150.0), "1", new System.Windows.Vector(0.0, 0.0), 0.0, 1),
                new BeePCChildEnt_TipEx(this, new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2.0, 0.0, Cube.ZLength_End + 250.0), "1", new System.Windows.Vector(0.0, 0.0), 0.0, 1),
                new BeePCChildEnt_TipEx(this, new XYZ(Cube.XLength_Start - 300.0, 0.0, (Cube.ZLength_End + Cube.ZLength_Start) / 2.0), "2", new System.Windows.Vector(0.0, 0.0), 0.0, 4),
                new BeePCChildEnt_TipEx(this, new XYZ(Cube.XLength_End + 300.0, 0.0, (Cube.ZLength_End + Cube.ZLength_Start) / 2.0), "2", new System.Windows.Vector(0.0, 0.0), 0.0, 4)
            };
        }

        /// <summary>
        /// Returns a single decrement button bound to RebarRemoveCheckedProperty. It is placed 200
        /// inside the right edge, on the YLength_End face and 400 below ZLength_Start.
        /// </summary>
        public IEnumerable<IBeePCChild_Button> GetRebarButton()
        {
            return new List<IBeePCChild_Button>
            {
                new BeePCChildEnt_Button_Dec(this, RebarRemoveCheckedProperty, new XYZ(Cube.XLength_End - 200.0, Cube.YLength_End, Cube.ZLength_Start - 400.0))
                {
                    // With MaxNum 1, the value can step by at most one. The tooltip asks whether
                    // one bar fewer is needed where the spacing is divided equally.
                    MaxNum = 1,
                    Tip = "等分处是否需要少一根"
                }
            };
        }

        /// <summary>
        /// Passes this wall as both host arguments, together with the ring property descriptors for
        /// diameter, horizontal length, top and bottom heights, both turn diameters and the bottom
        /// hook length.
        /// </summary>
        public override IBeePCChild_Hoist_RingSetting GetHoist_RingSetting()
        {
            return new BeePCChildEnt_Hoist_RingSetting(this, this, 1, Ring_DiameterProperty, Ring_Length_HProperty, Ring_Height_TopProperty, Ring_Height_BottomProperty, Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty);
        }
    }
}
