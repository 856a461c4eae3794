/*
 * Builds the list of front-view rebar flags for this wall symbol. Each flag carries a label,
 * anchor points on rebar geometry and a leader point, and the flags cover the left and right side
 * hoopings and lacings, the 1G and 1L groups, and the rebars and lacings placed from the Hole_
 * parameters. Every block follows the same path. It fetches rebar objects inside report, which
 * puts the static BeePCChildEnt_Base_HaveID.IDCreator back afterwards, and skips the block when
 * the fetch is empty. It then derives anchors and a leader from the fetched geometry and the
 * symbol's size parameters, and appends a BeePCChildEnt_RebarFlag with friend labels and the
 * fetched IDs. Edge visibility values pick "3" or "2" labels on the sides and "4" or "3" labels at
 * the hole, and the HoopingH_2GdL_IsOut values decide which flag receives the 2GdL hoopings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door, IBeePCHost_Wall, IBeePCHost, IBeam_Host
    {
        /// <summary>
        /// 获取说明的集合
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BeePC_Model.ParamModel.Interface.IBeePCChild_RebarFlag> GetRebarFlags_Front()
        {
            // tempId only holds the counter value captured inside report; the initializer is
            // overwritten on the first report call before it is ever read.
            var tempId = 1900;
            // report wraps a single fetch so that any IDs drawn from the shared static IDCreator
            // while building the rebar objects are rolled back. After the call the counter holds
            // the value it had before, so gathering rebars for one flag does not move the counter
            // seen by later code.
            Action<Action> report = (action) =>
                {
                    // The counter has to be captured before action runs, because the fetch inside
                    // the action may advance it.
                    tempId = BeePCChildEnt_Base_HaveID.IDCreator;
                    // The action only assigns the block's local collection; the flag itself is
                    // built after report returns, outside the save-and-restore window.
                    action();
                    // Because each call restores the saved value, two report calls with nothing
                    // between them both start from the same counter value.
                    BeePCChildEnt_Base_HaveID.IDCreator = tempId;
                };
            // One instance of each friend list is shared by all flags in its group: every hooping
            // flag below gets friendNames_Hooping. The labels come in left/right pairs matching
            // the labels the blocks emit.
            var friendNames_Hooping = new List<string>() { "3fL", "3fR", "3eL", "3eR", "3dL", "3dR", "2GaL", "2GaR", "2GcL", "2GcR", "2GdL", "2GdR", "2GbL", "2GbR" };
            // Used by the flags built with the "_Lacing" parameter names: 3Lc, 3Lb, 3La and 2Lb on
            // both sides.
            var friendNames_Lacing1 = new List<string>() { "3LcL", "3LcR", "3LbL", "3LbR", "3LaL", "3LaR", "2LbL", "2LbR" };
            // Used by the 2Lc and 2La flags, which pass the "_Lacing1" parameter names instead.
            var friendNames_Lacing2 = new List<string>() { "2LcL", "2LcR", "2LaL", "2LaR" };
            // Left leaders sit one and a half b2 widths left of X = 0. With HoopingH_b2_Left = 100
            // this gives -100 / 2 * 3 = -150.
            var line_Left_X = -HoopingH_b2_Left / 2 * 3;//左侧引出线X基准
            // Mirror of the left base, measured outward from the wall's far end. Width_Wall = 3000
            // and HoopingH_b2_Right = 100 give 3000 + 150 = 3150.
            var line_Right_X = Width_Wall + HoopingH_b2_Right / 2 * 3;//右侧引出线X基准
            // Flags are appended in the order the blocks run, and that order is what the caller
            // receives.
            var list = new List<BeePCChildEnt_RebarFlag>();
            #region 门
            // The left side takes the "3" labels when either edge value is exactly 1, so a visible
            // right edge alone also switches the left flags; any other pair of values falls to the
            // "2" labels in the else branch.
            if (RebarV_3a_Edge_IsVisible_Left == 1 || RebarV_3a_Edge_IsVisible_Right == 1)
            {
                #region 引出位置 墙角上下两边
                #region 3fL
                // Declared outside braces, unlike the other blocks, so this name is scoped to the
                // whole if-branch.
                IEnumerable<IBeePCChild_Hooping_Wall> hoopings_3f = null;
                report(() =>
                {
                    // 3fL reads the same left 2GcL hoopings and uses the same anchor and leader
                    // formulas as the 2GcL block in the else branch; only the label differs.
                    hoopings_3f = GetHoopingHs_2GcL_Left();
                });
                // Count() on an IEnumerable walks the sequence; an empty result means no 3fL flag
                // is added.
                if (hoopings_3f.Count() > 0)
                {
                    var list_Point = new List<XYZ>();//形成线的所有点
                    foreach (var item in hoopings_3f)
                    {
                        // Each anchor is half a b2 width right of the hooping's Min corner and
                        // keeps its Y and Z. Min.X = 0 with b2 = 100 gives X = 50.
                        list_Point.Add(item.Min + new XYZ(HoopingH_b2_Left / 2, 0, 0));
                    }
                    // The leader rises one and a half times the 2GbL-to-2GcL distance above the
                    // first hooping's Min.Z. For example, Min.Z = 200 and a distance of 80 give Z
                    // = 320.
                    var line_Left = new XYZ(line_Left_X, 0, hoopings_3f.First().Min.Z + HoopingH_2GbL_Distance_To2GcL_Left / 2 * 3);//引出线
                    // VToH is the step mode used for all side flags. The five trailing strings are
                    // the hooping parameter names, and every hooping flag in this method passes
                    // the same five.
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                          "3fL", line_Left, list_Point,
                          "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                    {
                        FriendNames = friendNames_Hooping,
                        RelationIds = hoopings_3f.Select(p => p.ID)
                    });
                }
                #endregion
                #region 3dL
                {
                    // A List is used so the fetch can append a second group and the leader can
                    // index into it.
                    List<IBeePCChild_Hooping_Wall> hoopings_3d = null;
                    report(() =>
                    {
                        // When HoopingH_2GdL_IsOut_Left is 1, the left 2GdL hoopings follow the
                        // 2GbL ones here. When it is 0 they go to 3eL instead, so for the values 0
                        // and 1 each one ends up under exactly one label.
                        hoopings_3d = GetHoopingHs_2GbL_Left().ToList();
                        if (HoopingH_2GdL_IsOut_Left == 1)
                            hoopings_3d.AddRange(GetHoopingHs_2GdL_Left());
                    });
                    if (hoopings_3d.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_3d)
                        {
                            // The X offset adds b2, two rebar distances and half a spacing. With
                            // values 100, 50, 60 and 200 the anchor lands 100 + 50 + 60 + 100 =
                            // 310 right of each Min.
                            list_Point.Add(item.Min + new XYZ(HoopingH_b2_Left + RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left + RebarV_Space_Left / 2, 0, 0));
                        }
                        // Index 3 needs at least four hoopings in the combined list, but the count
                        // check only rules out an empty one. The leader sits half a 2GbL spacing
                        // above the fourth hooping's Min.Z.
                        var line_Left = new XYZ(line_Left_X, 0, hoopings_3d[3].Min.Z + HoopingH_2GbL_Space_Left / 2);//引出线
                        // The RelationIds assigned below are a deferred Select over hoopings_3d,
                        // so the IDs are read whenever the flag enumerates them.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3dL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_3d.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3dL
                #region 3eL
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_3e = null;
                    report(() =>
                    {
                        // The bottom 2GdL hoopings come first, and the left 2GdL group is appended
                        // when IsOut_Left is 0, the complement of the test in 3dL.
                        hoopings_3e = GetHoopingHs_2GdL_Bottom().ToList();
                        if (HoopingH_2GdL_IsOut_Left == 0)
                            hoopings_3e.AddRange(GetHoopingHs_2GdL_Left());
                    });
                    if (hoopings_3e.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_3e)
                        {
                            // The anchor is a 2ZaL distance plus a third of the spacing right of
                            // Min. A distance of 60 and a spacing of 300 give 60 + 100 = 160.
                            list_Point.Add(item.Min + new XYZ(RebarV_2ZaL_Distance_To2Zbl_Left + RebarV_Space_Left / 3, 0, 0));
                        }
                        // Index 1 needs at least two hoopings. The leader sits a quarter of the
                        // 2GbL spacing above the second hooping.
                        var line_Left = new XYZ(line_Left_X, 0, hoopings_3e[1].Min.Z + HoopingH_2GbL_Space_Left / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3eL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_3e.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3eL
                #region 2GaL
                {
                    // Plain IEnumerable here: the collection is only counted, iterated and
                    // projected, never indexed.
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GaL = null;
                    report(() =>
                    {
                        // Both left branches fetch 2GaL with the same anchor formula; they differ
                        // only in the leader X.
                        hoopings_2GaL = GetHoopingHs_2GaL_Left();
                    });
                    if (hoopings_2GaL.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GaL)
                        {
                            // Anchors move half a 2ZaL spacing left from each hooping's Max
                            // corner, keeping Max's Y and Z. Max.X = 800 with a spacing of 200
                            // gives 700.
                            list_Point.Add(item.Max - new XYZ(RebarV_2ZaL_Space_Left / 2, 0, 0));
                        }
                        // The leader sits 50 right of Width_Left at the wall's mid-height above
                        // Cube.ZLength_Start. Height_Wall = 3000 puts it 1500 above the start.
                        var line_Left = new XYZ(Width_Left + 50, 0, Cube.ZLength_Start + Height_Wall / 2);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GaL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GaL.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GaL
                #region 3LcL
                {
                    // This flag collects two groups, so the list is built inside report and then
                    // enlarged there.
                    List<IBeePCChild_Lacing> lacings_3Lc = null;
                    report(() =>
                    {
                        // The 3Lc lacings come first and all left 2LcL lacings follow. The 2LcL
                        // flag further down leaves these out while either edge value is 1, which
                        // is exactly when this branch runs.
                        lacings_3Lc = GetLacings_3Lc().ToList();
                        lacings_3Lc.AddRange(GetLacings_2LcL());
                    });
                    if (lacings_3Lc.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in lacings_3Lc)
                        {
                            // Every left lacing anchor steps two thirds of EndLength right and
                            // down from XYZ1. EndLength = 90 gives an offset of (+60, 0, -60).
                            list_Point.Add(item.XYZ1 + new XYZ(item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));
                        }
                        // The leader is placed at the top of the pedestal, Cube.ZLength_Start +
                        // Pedestal_Thickness.
                        var line_Left = new XYZ(line_Left_X, 0, Cube.ZLength_Start + Pedestal_Thickness);//引出线
                        // Lacing flags pass the "_Lacing" parameter names instead of the hooping
                        // ones.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3LcL", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_3Lc.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3LcL
                #region 3LbL
                {
                    // The label is 3Lb, but the source is the left 2LbL lacings.
                    List<IBeePCChild_Lacing> lacings_3Lb = null;
                    report(() =>
                    {
                        // This is the same source the 2LbL flag in the else branch reads. That
                        // flag anchors one lacing, while this one anchors all of them.
                        lacings_3Lb = GetLacings_2LbL().ToList();
                    });
                    if (lacings_3Lb.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in lacings_3Lb)
                        {
                            // Same two-thirds diagonal offset as the 3LcL anchors.
                            list_Point.Add(item.XYZ1 + new XYZ(item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));
                        }
                        // Index 1 needs at least two lacings. The leader uses a quarter of the
                        // hooping 2GbL spacing above the second lacing's start point.
                        var line_Left = new XYZ(line_Left_X, 0, lacings_3Lb[1].XYZ1.Z + HoopingH_2GbL_Space_Left / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3LbL", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_3Lb.Select(p => p.ID)
                        });
                    }

                }
                #endregion 3LbL
                #region 3LaL
                {
                    // Only one anchor is drawn for this group, but every fetched lacing is related
                    // to the flag.
                    List<IBeePCChild_Lacing> lacings_3La = null;
                    report(() =>
                    {
                        lacings_3La = GetLacings_3La().ToList();
                    });
                    // List.Count property rather than the LINQ Count() used elsewhere; the result
                    // is the same for a list.
                    if (lacings_3La.Count > 0)
                    {
                        // Count / 2 picks the middle lacing, or the upper middle for even counts:
                        // 5 lacings give index 2, and 4 lacings also give index 2.
                        var l = lacings_3La[lacings_3La.Count / 2];
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // Only the middle lacing receives an anchor, using the usual two-thirds
                        // diagonal offset.
                        list_Point.Add(l.XYZ1 + new XYZ(l.EndLength * 2 / 3, 0, -l.EndLength * 2 / 3));
                        // The leader X is 150 right of the first lacing's start, and its Z is one
                        // full EndLength below the middle lacing's start.
                        var line_Left = new XYZ(lacings_3La[0].XYZ1.X + 150, 0, l.XYZ1.Z - l.EndLength);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3LaL", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_3La.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3LaL
                #endregion
            }
            else
            {
                #region 引出位置 墙角上下两边
                #region 2GcL
                {
                    // Counterpart of 3fL when neither edge value is 1; the fetch and geometry
                    // match exactly.
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GcL = null;
                    report(() =>
                    {
                        // Same left 2GcL fetch as 3fL.
                        hoopings_2GcL = GetHoopingHs_2GcL_Left();
                    });
                    if (hoopings_2GcL.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GcL)
                        {
                            // Half a b2 width right of each Min, as in 3fL.
                            list_Point.Add(item.Min + new XYZ(HoopingH_b2_Left / 2, 0, 0));
                        }
                        // The leader sits one and a half 2GbL-to-2GcL distances above the first
                        // hooping.
                        var line_Left = new XYZ(line_Left_X, 0, hoopings_2GcL.First().Min.Z + HoopingH_2GbL_Distance_To2GcL_Left / 2 * 3);//引出线
                        // Labelled 2GcL, and it shares the hooping friend list with 3fL so either
                        // label resolves to the same group.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GcL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GcL.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GcL
                #region 2GdL
                // The left 2GdL hoopings get their own flag only when IsOut_Left is 0. When it is
                // 1 the 2GbL block appends them instead.
                if (HoopingH_2GdL_IsOut_Left == 0)
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdL = null;
                    report(() =>
                    {
                        // Materialized with ToList so the leader can index [0].
                        hoopings_2GdL = GetHoopingHs_2GdL_Left().ToList();
                    });
                    if (hoopings_2GdL.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GdL)
                        {
                            // Each anchor sits a quarter of the hooping's width right of Min.
                            // Min.X = 0 and Max.X = 200 give 50; Math.Abs keeps the step positive
                            // even if Max.X is below Min.X.
                            list_Point.Add(item.Min + new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));
                        }
                        // The leader sits a quarter spacing above the first hooping.
                        var line_Left = new XYZ(line_Left_X, 0, hoopings_2GdL[0].Min.Z + HoopingH_2GbL_Space_Left / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GdL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GdL.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GdL
                #region 2GdL底部
                {
                    // The bottom 2GdL hoopings get their own flag whatever IsOut_Left is. When the
                    // block above also runs, two flags labelled "2GdL" are produced.
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdL = null;
                    report(() =>
                    {
                        // The same bottom getter as in 3eL.
                        hoopings_2GdL = GetHoopingHs_2GdL_Bottom().ToList();
                    });
                    if (hoopings_2GdL.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GdL)
                        {
                            list_Point.Add(item.Min + new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));
                        }
                        // Same quarter-spacing rule as the block above, taken from this list's
                        // first hooping.
                        var line_Left = new XYZ(line_Left_X, 0, hoopings_2GdL[0].Min.Z + HoopingH_2GbL_Space_Left / 4);//引出线
                        // Same label, parameter names and friend list as the left 2GdL flag above.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GdL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GdL.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GdL底部
                #region 2GbL
                {
                    // In the else branch 2GbL plays the role of 3dL, with a different anchor rule.
                    List<IBeePCChild_Hooping_Wall> hoopings_2GbL = null;
                    report(() =>
                    {
                        // When IsOut_Left is 1, the left 2GdL hoopings are appended here after the
                        // 2GbL ones.
                        hoopings_2GbL = GetHoopingHs_2GbL_Left().ToList();
                        // This mirrors 243: with 1 they merge here, with 0 they get their own
                        // flag.
                        if (HoopingH_2GdL_IsOut_Left == 1)
                            hoopings_2GbL.AddRange(GetHoopingHs_2GdL_Left());
                    });
                    if (hoopings_2GbL.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GbL)
                        {
                            // Quarter-width anchor as in the 2GdL blocks, not the spacing sum used
                            // by 3dL.
                            list_Point.Add(item.Min + new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));
                        }
                        // The leader is based on the middle hooping of the combined list: 7
                        // hoopings give index 3.
                        var line_Left = new XYZ(line_Left_X, 0, hoopings_2GbL[hoopings_2GbL.Count / 2].Min.Z + HoopingH_2GbL_Space_Left / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GbL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GbL.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GbL
                #region 2GaL
                {
                    // Left 2GaL in the else branch, with the same fetch as the visible-edge
                    // branch.
                    List<IBeePCChild_Hooping_Wall> hoopings_2GaL = null;
                    report(() =>
                    {
                        // Same anchor as the other 2GaL flag: half a 2ZaL spacing left of each
                        // Max.
                        hoopings_2GaL = GetHoopingHs_2GaL_Left().ToList();
                    });
                    if (hoopings_2GaL.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GaL)
                        {
                            // Anchor identical to the 2GaL block in the if-branch.
                            list_Point.Add(item.Max - new XYZ(RebarV_2ZaL_Space_Left / 2, 0, 0));
                        }
                        // The leader X is Width_Left + Hole_X1 plus a third of Hole_Width_Left,
                        // for example 400 + 600 + 300 = 1300, at wall mid-height.
                        var line_Left = new XYZ(Width_Left + Hole_X1 + Hole_Width_Left / 3, 0, Cube.ZLength_Start + Height_Wall / 2);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GaL", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GaL.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GaL
                #region 2LbL
                {
                    // The left 2LbL lacings get a single anchor here.
                    List<IBeePCChild_Lacing> lacings_2LbL = null;
                    report(() =>
                    {
                        // Same source as 3LbL in the if-branch.
                        lacings_2LbL = GetLacings_2LbL().ToList();
                    });
                    if (lacings_2LbL.Count() > 0)
                    {
                        // The index is (RebarV_2ZaL_Count_Left - 1) * 2 - 1: a count of 3 gives 3
                        // and a count of 2 gives 1. A count of 1 gives -3, so the count must be at
                        // least 2 and the list longer than the index.
                        var l = lacings_2LbL[(RebarV_2ZaL_Count_Left - 1) * 2 - 1];
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // A single anchor on the chosen lacing, two thirds of EndLength right and
                        // down.
                        list_Point.Add(l.XYZ1 + new XYZ(l.EndLength * 2 / 3, 0, -l.EndLength * 2 / 3));
                        // The leader shares the anchor's Z, so the leader runs level from the left
                        // base line.
                        var line_Left = new XYZ(line_Left_X, 0, l.XYZ1.Z - l.EndLength * 2 / 3);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2LbL", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_2LbL.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2LbL
                #endregion
            }
            #region 2LcL
            {
                // Runs after both left branches and uses the "_Lacing1" parameter names with
                // friendNames_Lacing2.
                List<IBeePCChild_Lacing> lacings_2LcL = null;
                report(() =>
                {
                    // The base is the 3Lb lacings, and the left 2LcL group may be appended to it
                    // below.
                    lacings_2LcL = GetLacings_3Lb().ToList();
                    // When either edge is visible, the 2LcL lacings are already listed under
                    // 3LcL above. Adding them only when both are hidden keeps each 2LcL lacing under
                    // one label.
                    if (RebarV_3a_Edge_IsVisible_Left != 1 && RebarV_3a_Edge_IsVisible_Right != 1)
                        lacings_2LcL.AddRange(GetLacings_2LcL());//若KL不存在 则使用全部2LcL
                });
                // With both edges hidden this list may hold both groups; with an edge visible only
                // the 3Lb lacings are here.
                if (lacings_2LcL.Count() > 0)
                {
                    var list_Point = new List<XYZ>();//形成线的所有点
                    foreach (var item in lacings_2LcL)
                    {
                        // Same two-thirds right-and-down offset as the other left lacing anchors.
                        list_Point.Add(item.XYZ1 + new XYZ(item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));
                    }
                    // The leader sits 50 right of Width_Left at pedestal-top height.
                    var line_Left = new XYZ(Width_Left + 50, 0, Cube.ZLength_Start + Pedestal_Thickness);//引出线
                    // Lacing1 parameter names and the Lacing2 friend list mark this as a separate
                    // group from the 3L/2Lb flags.
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                          "2LcL", line_Left, list_Point,
                          "Level_Lacing1", "Diameter_Lacing1", "HookLength_Lacing1", "HookLength_Lacing1_Locked", "IsLock_HookLength_Lacing1")
                    {
                        FriendNames = friendNames_Lacing2,
                        RelationIds = lacings_2LcL.Select(p => p.ID)
                    });
                }
            }
            #endregion 2LcL
            #region 2LaL
            {
                // The left 2LaL lacings get a single anchor.
                List<IBeePCChild_Lacing> lacings_2LaL = null;
                report(() =>
                {
                    // Plain fetch with no merging.
                    lacings_2LaL = GetLacings_2LaL().ToList();
                });
                if (lacings_2LaL.Count() > 0)
                {
                    // Same index rule as 2LbL, so RebarV_2ZaL_Count_Left must be at least 2.
                    var l = lacings_2LaL[(RebarV_2ZaL_Count_Left - 1) * 2 - 1];
                    var list_Point = new List<XYZ>();//形成线的所有点
                    // Subtracting (-2/3 E, 0, 2/3 E) equals adding (2/3 E, 0, -2/3 E), the same
                    // anchor offset as the other left lacings.
                    list_Point.Add(l.XYZ1 - new XYZ(-l.EndLength * 2 / 3, 0, l.EndLength * 2 / 3));
                    // The leader is 50 right of Width_Left, level with the anchor.
                    var line_Left = new XYZ(Width_Left + 50, 0, l.XYZ1.Z - l.EndLength * 2 / 3);//引出线
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                          "2LaL", line_Left, list_Point,
                          "Level_Lacing1", "Diameter_Lacing1", "HookLength_Lacing1", "HookLength_Lacing1_Locked", "IsLock_HookLength_Lacing1")
                    {
                        FriendNames = friendNames_Lacing2,
                        RelationIds = lacings_2LaL.Select(p => p.ID)
                    });
                }
            }
            #endregion 2LaL
            #endregion
            #region 门
            // The right side tests only the right edge value, unlike the left side, which switches
            // on either value.
            if (RebarV_3a_Edge_IsVisible_Right == 1)
            {
                #region 引出位置 墙角上下两边
                #region 3fR
                {
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_3f = null;
                    report(() =>
                    {
                        // Right counterpart of 3fL, reading the right 2GcL hoopings.
                        hoopings_3f = GetHoopingHs_2GcL_Right();
                    });
                    if (hoopings_3f.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_3f)
                        {
                            // The right anchor mirrors the left one by stepping b2/2 left of each
                            // Max. Max.X = 3000 and b2 = 100 give 2950.
                            list_Point.Add(item.Max - new XYZ(HoopingH_b2_Right / 2, 0, 0));
                        }
                        // The leader Z uses the right-side distance in the same 1.5 factor as 3fL.
                        var line_Left = new XYZ(line_Right_X, 0, hoopings_3f.First().Min.Z + HoopingH_2GbL_Distance_To2GcL_Right / 2 * 3);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3fR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_3f.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 3dR
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_3d = null;
                    report(() =>
                    {
                        // Right counterpart of 3dL: 2GbL right, plus right 2GdL when IsOut_Right
                        // is 1.
                        hoopings_3d = GetHoopingHs_2GbL_Right().ToList();
                        // Complements the test in 3eR at 486.
                        if (HoopingH_2GdL_IsOut_Right == 1)
                            hoopings_3d.AddRange(GetHoopingHs_2GdL_Right());
                    });
                    if (hoopings_3d.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_3d)
                        {
                            // The same four-term offset as 3dL, subtracted from Max instead of
                            // added to Min.
                            list_Point.Add(item.Max - new XYZ(HoopingH_b2_Right + RebarV_2ZbL_Distance_ToLeft_Right + RebarV_2ZaL_Distance_To2Zbl_Right + RebarV_Space_Right / 2, 0, 0));
                        }
                        // Index 3 needs at least four hoopings in the combined list.
                        var line_Left = new XYZ(line_Right_X, 0, hoopings_3d[3].Min.Z + HoopingH_2GbL_Space_Right / 2);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3dR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_3d.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3dR
                #region 3eR
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_3e = null;
                    report(() =>
                    {
                        // The bottom-right 2GdL hoopings come first.
                        hoopings_3e = GetHoopingHs_2GdL_Bottom_Right().ToList();
                        // The right 2GdL group joins here when IsOut_Right is 0.
                        if (HoopingH_2GdL_IsOut_Right == 0)
                            hoopings_3e.AddRange(GetHoopingHs_2GdL_Right());
                    });
                    if (hoopings_3e.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_3e)
                        {
                            // Mirror of the 3eL offset: a 2ZaL distance plus a third of the
                            // spacing, left of each Max.
                            list_Point.Add(item.Max - new XYZ(RebarV_2ZaL_Distance_To2Zbl_Right + RebarV_Space_Right / 3, 0, 0));
                        }
                        // Index 1 needs at least two hoopings.
                        var line_Left = new XYZ(line_Right_X, 0, hoopings_3e[1].Min.Z + HoopingH_2GbL_Space_Right / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3eR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_3e.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3eR
                #region 2GaR
                {
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GaR = null;
                    report(() =>
                    {
                        // Right 2GaL hoopings.
                        hoopings_2GaR = GetHoopingHs_2GaL_Right();
                    });
                    if (hoopings_2GaR.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GaR)
                        {
                            // The right anchor steps half a 2ZaL spacing right from Min, mirroring
                            // the left anchor that steps left from Max.
                            list_Point.Add(item.Min + new XYZ(RebarV_2ZaL_Space_Right / 2, 0, 0));
                        }
                        // The leader X is 50 inside Width_Wall - Width_Right, at wall mid-height.
                        var line_Left = new XYZ(Width_Wall - Width_Right - 50, 0, Cube.ZLength_Start + Height_Wall / 2);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GaR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GaR.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GaR
                #region 3LcR
                {
                    List<IBeePCChild_Lacing> lacings_3Lc = null;
                    report(() =>
                    {
                        // The right 3Lc lacings, followed by all right 2LcL lacings.
                        lacings_3Lc = GetLacings_3Lc_Right().ToList();
                        // These are excluded from 2LcR by the right-only test at 771, which
                        // matches the test guarding this branch.
                        lacings_3Lc.AddRange(GetLacings_2LcL_Right());
                    });
                    if (lacings_3Lc.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in lacings_3Lc)
                        {
                            // Mirrored lacing anchor: EndLength = 90 gives (-60, 0, -60).
                            list_Point.Add(item.XYZ1 + new XYZ(-item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));
                        }
                        // The leader sits on the right base line at pedestal-top height.
                        var line_Left = new XYZ(line_Right_X, 0, Cube.ZLength_Start + Pedestal_Thickness);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3LcR", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_3Lc.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3LcR
                #region 3LbR
                {
                    List<IBeePCChild_Lacing> lacings_3Lb = null;
                    report(() =>
                    {
                        // Right 2LbL lacings, labelled 3LbR.
                        lacings_3Lb = GetLacings_2LbL_Right().ToList();
                    });
                    if (lacings_3Lb.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in lacings_3Lb)
                        {
                            // Two thirds of EndLength left and down from each start point.
                            list_Point.Add(item.XYZ1 + new XYZ(-item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));
                        }
                        // Index 1 needs at least two lacings.
                        var line_Left = new XYZ(line_Right_X, 0, lacings_3Lb[1].XYZ1.Z + HoopingH_2GbL_Space_Right / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3LbR", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_3Lb.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3LbR
                #region 3LaR
                {
                    List<IBeePCChild_Lacing> lacings_3La = null;
                    report(() =>
                    {
                        // Right 3La lacings.
                        lacings_3La = GetLacings_3La_Right().ToList();
                    });
                    if (lacings_3La.Count > 0)
                    {
                        // The middle lacing again: Count / 2.
                        var l = lacings_3La[lacings_3La.Count / 2];
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // A single mirrored anchor on the middle lacing.
                        list_Point.Add(l.XYZ1 + new XYZ(-l.EndLength * 2 / 3, 0, -l.EndLength * 2 / 3));
                        // The leader X is 150 left of the first lacing's start, mirroring 3LaL's
                        // +150.
                        var line_Left = new XYZ(lacings_3La.First().XYZ1.X - 150, 0, l.XYZ1.Z - l.EndLength);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3LaR", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_3La.Select(p => p.ID)
                        });
                    }
                }
                #endregion 3LaR
                #endregion
            }
            else
            {
                #region 引出位置 墙角上下两边
                #region 2GcR
                {
                    // Counterpart of 3fR when the right edge value is not 1.
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GcR = null;
                    report(() =>
                    {
                        // Same right 2GcL fetch as 3fR.
                        hoopings_2GcR = GetHoopingHs_2GcL_Right();
                    });
                    if (hoopings_2GcR.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GcR)
                        {
                            // Half a b2 width left of each Max.
                            list_Point.Add(item.Max - new XYZ(HoopingH_b2_Right / 2, 0, 0));
                        }
                        // Same leader Z rule as 3fR.
                        var line_Left = new XYZ(line_Right_X, 0, hoopings_2GcR.First().Min.Z + HoopingH_2GbL_Distance_To2GcL_Right / 2 * 3);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GcR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GcR.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GcR
                #region 2GdR
                // The right 2GdL hoopings get their own flag only when IsOut_Right is 0; with 1
                // they merge into 2GbR at 693.
                if (HoopingH_2GdL_IsOut_Right == 0)
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdR = null;
                    report(() =>
                    {
                        // Materialized for the [0] index below.
                        hoopings_2GdR = GetHoopingHs_2GdL_Right().ToList();
                    });
                    if (hoopings_2GdR.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GdR)
                        {
                            // A quarter of each hooping's width left of its Max.
                            list_Point.Add(item.Max - new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));
                        }
                        // The leader sits a quarter of the right spacing above the first hooping.
                        var line_Left = new XYZ(line_Right_X, 0, hoopings_2GdR[0].Min.Z + HoopingH_2GbL_Space_Right / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GdR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GdR.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GdR
                #region 2GdL底部
                {
                    // Despite the region name, this block emits a "2GdR" flag for the bottom-right
                    // hoopings whatever IsOut_Right is.
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdR = null;
                    report(() =>
                    {
                        // Same bottom-right getter as 3eR.
                        hoopings_2GdR = GetHoopingHs_2GdL_Bottom_Right().ToList();
                    });
                    if (hoopings_2GdR.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GdR)
                        {
                            // Quarter-width anchor from Max, as in the block above.
                            list_Point.Add(item.Max - new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));
                        }
                        // The first hooping of this list sets the leader Z.
                        var line_Left = new XYZ(line_Right_X, 0, hoopings_2GdR[0].Min.Z + HoopingH_2GbL_Space_Right / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GdR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GdR.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GdL底部
                #region 2GbR
                {
                    // Right counterpart of 2GbL.
                    List<IBeePCChild_Hooping_Wall> hoopings_2GbR = null;
                    report(() =>
                    {
                        // When IsOut_Right is 1, the right 2GdL group is appended after the 2GbL
                        // ones.
                        hoopings_2GbR = GetHoopingHs_2GbL_Right().ToList();
                        if (HoopingH_2GdL_IsOut_Right == 1)
                            hoopings_2GbR.AddRange(GetHoopingHs_2GdL_Right());
                    });
                    if (hoopings_2GbR.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GbR)
                        {
                            // Quarter-width anchor from Max.
                            list_Point.Add(item.Max - new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));
                        }
                        // The middle hooping of the combined list sets the leader Z.
                        var line_Left = new XYZ(line_Right_X, 0, hoopings_2GbR[hoopings_2GbR.Count / 2].Min.Z + HoopingH_2GbL_Space_Right / 4);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GbR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GbR.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GbR
                #region 2GaR
                {
                    // Right 2GaL in the else branch.
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GaR = null;
                    report(() =>
                    {
                        // Same fetch and anchor as the if-branch 2GaR.
                        hoopings_2GaR = GetHoopingHs_2GaL_Right();
                    });
                    if (hoopings_2GaR.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in hoopings_2GaR)
                        {
                            // Half a 2ZaL spacing right of each Min.
                            list_Point.Add(item.Min + new XYZ(RebarV_2ZaL_Space_Right / 2, 0, 0));
                        }
                        // The X sits two thirds of Hole_Width_Right left of Width_Wall -
                        // Width_Right - Hole_X2. The Z does not start from Cube.ZLength_Start:
                        // Height_Wall = 3000 and Pedestal_Thickness = 200 give -3000 + 200 + 1500
                        // = -1300.
                        var line_Left = new XYZ(Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right / 3 * 2,
                            0, -Height_Wall + Pedestal_Thickness + Height_Wall / 2);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2GaR", line_Left, list_Point,
                              "Level_Hooping", "Diameter_Hooping", "HookLength_Hooping", "HookLength_Hooping_Locked", "IsLock_HookLength_Hooping")
                        {
                            FriendNames = friendNames_Hooping,
                            RelationIds = hoopings_2GaR.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2GaR
                #region 2LbR
                {
                    List<IBeePCChild_Lacing> lacings_2LbR = null;
                    report(() =>
                    {
                        // Right 2LbL lacings with a single anchor.
                        lacings_2LbR = GetLacings_2LbL_Right().ToList();
                    });
                    if (lacings_2LbR.Count() > 0)
                    {
                        // Same index rule with RebarV_2ZaL_Count_Right, which must be at least 2.
                        var l = lacings_2LbR[(RebarV_2ZaL_Count_Right - 1) * 2 - 1];
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // Subtracting (2/3 E, 0, 2/3 E) moves the anchor left and down, the mirror
                        // of 356.
                        list_Point.Add(l.XYZ1 - new XYZ(l.EndLength * 2 / 3, 0, l.EndLength * 2 / 3));
                        // The leader is level with the anchor on the right base line.
                        var line_Left = new XYZ(line_Right_X, 0, l.XYZ1.Z - l.EndLength * 2 / 3);//引出线
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "2LbR", line_Left, list_Point,
                              "Level_Lacing", "Diameter_Lacing", "HookLength_Lacing", "HookLength_Lacing_Locked", "IsLock_HookLength_Lacing")
                        {
                            FriendNames = friendNames_Lacing1,
                            RelationIds = lacings_2LbR.Select(p => p.ID)
                        });
                    }
                }
                #endregion 2LbR
                #endregion
            }
            #region 2LcR
            {
                List<IBeePCChild_Lacing> lacings_2LcR = null;
                report(() =>
                {
                    // The right 3Lb lacings are the base.
                    lacings_2LcR = GetLacings_3Lb_Right().ToList();
                    // The right 2LcL group is appended only when the right edge value is not 1,
                    // the same condition under which 3LcR did not run.
                    if (RebarV_3a_Edge_IsVisible_Right != 1)
                        lacings_2LcR.AddRange(GetLacings_2LcL_Right());//若KL不存在 则使用全部2LcL
                });
                // Holds the 3Lb group alone or both groups, depending on the test above.
                if (lacings_2LcR.Count() > 0)
                {
                    var list_Point = new List<XYZ>();//形成线的所有点
                    foreach (var item in lacings_2LcR)
                    {
                        // Mirrored two-thirds offset.
                        list_Point.Add(item.XYZ1 + new XYZ(-item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));
                    }
                    // The leader sits 50 inside Width_Wall - Width_Right at pedestal-top height.
                    var line_Left = new XYZ(Width_Wall - Width_Right - 50, 0, Cube.ZLength_Start + Pedestal_Thickness);//引出线
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                          "2LcR", line_Left, list_Point,
                          "Level_Lacing1", "Diameter_Lacing1", "HookLength_Lacing1", "HookLength_Lacing1_Locked", "IsLock_HookLength_Lacing1")
                    {
                        FriendNames = friendNames_Lacing2,
                        RelationIds = lacings_2LcR.Select(p => p.ID)
                    });
                }
            }
            #endregion 2LcR
            #region 2LaR
            {
                List<IBeePCChild_Lacing> lacings_2LaR = null;
                report(() =>
                {
                    // Right 2LaL lacings.
                    lacings_2LaR = GetLacings_2LaL_Right().ToList();
                });
                if (lacings_2LaR.Count() > 0)
                {
                    // Same index rule with the right count.
                    var l = lacings_2LaR[(RebarV_2ZaL_Count_Right - 1) * 2 - 1];
                    var list_Point = new List<XYZ>();//形成线的所有点
                    // Left-and-down anchor: EndLength = 90 gives (-60, 0, -60).
                    list_Point.Add(l.XYZ1 - new XYZ(l.EndLength * 2 / 3, 0, l.EndLength * 2 / 3));
                    // The leader is level with the anchor, 50 inside the right edge.
                    var line_Left = new XYZ(Width_Wall - Width_Right - 50, 0, l.XYZ1.Z - l.EndLength * 2 / 3);//引出线
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                          "2LaR", line_Left, list_Point,
                          "Level_Lacing1", "Diameter_Lacing1", "HookLength_Lacing1", "HookLength_Lacing1_Locked", "IsLock_HookLength_Lacing1")
                    {
                        FriendNames = friendNames_Lacing2,
                        RelationIds = lacings_2LaR.Select(p => p.ID)
                    });
                }
            }
            #endregion 2LaR
            #endregion
            #region 1G
            {
                // 1G runs for every configuration, outside the edge switches.
                IEnumerable<IBeePCChild_Hooping_Wall> hoopings_1G = null;
                report(() =>
                {
                    // Vertical hoopings, related to the flag in full.
                    hoopings_1G = GetHoopingVs_1G();
                });
                if (hoopings_1G.Count() > 0)
                {
                    var list_Point = new List<XYZ>();//形成线的所有点
                    foreach (var item in hoopings_1G)
                    {
                        // Anchors rise half a 1G spacing above each Min; a spacing of 200 adds 100
                        // to Z.
                        list_Point.Add(item.Min + new XYZ(0, 0, HoopingV_1G_Space / 2));
                    }
                    // HToV mode. The leader X is a third of Hole_Width_Right left of Width_Wall -
                    // Width_Right - Hole_X2, and its Z is 50 below Cube.ZLength_End - BeamHeight.
                    var line_Left = new XYZ(Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right / 3,
                        0, Cube.ZLength_End - BeamHeight - 50);//引出线
                    // Only two parameter names are passed. RelationIds below is materialized with
                    // ToList, so the IDs are fixed now rather than read later through a deferred
                    // Select.
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                          "1G", line_Left, list_Point,
                          "Level_1G", "HoopingV_1G_Diameter")
                    {
                        FriendNames = new List<string>() { "1G" },
                        RelationIds = hoopings_1G.Select(p => p.ID).ToList()
                    });
                }
            }
            #endregion 1G
            #region 1L
            {
                List<IBeePCChild_Lacing> lacings_1L = null;
                report(() =>
                {
                    // 1L lacings, with a single anchor.
                    lacings_1L = GetLacings_1L().ToList();
                });
                if (lacings_1L.Count() > 0)
                {
                    var list_Point = new List<XYZ>();//形成线的所有点
                    // The anchor is the middle lacing's start, lowered by the EndLength of
                    // lacings_1L[2], which needs at least three lacings; the count check only
                    // rules out an empty list.
                    list_Point.Add(lacings_1L[lacings_1L.Count / 2].XYZ1 + new XYZ(0, 0, -lacings_1L[2].EndLength));
                    // The leader X is half a 1G spacing right of the anchor, and its Z is a fixed
                    // -50, not measured from Cube.
                    var line_Left = new XYZ(list_Point.First().X + HoopingV_1G_Space / 2,
                        0, -50);//引出线
                    // HToV with two parameter names, like 1G.
                    list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                          "1L", line_Left, list_Point,
                          "Level_1L", "Lacing_1L_Diameter")
                    {
                        FriendNames = new List<string>() { "1L" },
                        RelationIds = lacings_1L.Select(p => p.ID)
                    });
                }
            }
            #endregion 1L
            #region 3d
            // Either edge value equal to 1 gives the "4" labels, and otherwise the "3" labels. The
            // two branches build the same geometry, and only the labels and friend names differ.
            if (RebarV_3a_Edge_IsVisible_Left == 1 || RebarV_3a_Edge_IsVisible_Right == 1)
            {
                #region 4bM
                {
                    IEnumerable<IBeePCChild_RebarV_Wall> rebarV_4bm = null;
                    report(() =>
                    {
                        // All 3d verticals feed RelationIds, while the anchors come from a subset
                        // chosen below.
                        rebarV_4bm = GetRebarVs_3d();
                    });
                    if (rebarV_4bm.Count() > 0)
                    {
                        // A non-zero Hole_Width_Center picks the center set; otherwise Hole_X1
                        // near 0 picks the right set and any other Hole_X1 the left set. This call
                        // runs outside report, so the counter is not saved and restored around it.
                        var rebarFs = (Hole_Width_Center.IsAlmostEqualTo(0) ?
                            (Hole_X1.IsAlmostEqualTo(0) ?
                            GetRebarVs_3d_Right(0) : GetRebarVs_3d_Left(0))
                            : GetRebarVs_3d_Center(0));//获取3d的集合
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in rebarFs)
                        {
                            // Each anchor keeps the rebar's X at a common Z. ZLength_End = 3000,
                            // BeamHeight = 200 and a 3g spacing of 100 give 2600.
                            list_Point.Add(new XYZ(item.BeePCLine.XYZ1.X, 0, Cube.ZLength_End - BeamHeight - RebarH_3g_Space * 2));
                        }
                        // The test is the complement of "center width and Hole_X1 both near 0".
                        // When true, the leader is 100 right of Width_Wall - Width_Right - Hole_X2
                        // - Hole_Width_Right; otherwise it is 100 left of Width_Wall - Width_Right
                        // - Hole_X2. Y is Thickness.
                        var line_Left = new XYZ(
                             !Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ? Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + 100 :
                             Width_Wall - Width_Right - Hole_X2 - 100,
                         Thickness,
                         Cube.ZLength_End - BeamHeight - RebarH_3g_Space * 2);//引出线
                        // The leader Z equals the anchors' Z.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "4bM", line_Left, list_Point,
                              ("Level_3d"), "RebarV_3d_Diameter")
                        {
                            FriendNames = new List<string>() { "4bM" },
                            RelationIds = rebarV_4bm.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 4a
                {
                    IEnumerable<IBeePCChild_Rebar> rebarV_4am = null;
                    report(() =>
                    {
                        // All 3g horizontals are related to the flag.
                        rebarV_4am = GetRebarHs_3g();
                    });
                    if (rebarV_4am.Count() > 0)
                    {
                        // Same three-way choice as for the 3d set.
                        var rebarFs = (Hole_Width_Center.IsAlmostEqualTo(0) ?
                            (Hole_X1.IsAlmostEqualTo(0) ?
                            GetRebarHs_3g_Right(0) : GetRebarHs_3g_Left(0))
                            : GetRebarHs_3g_Center(0));//获取3g的集合
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // The anchor X is one and a half 3g spacings left of Width_Wall -
                        // Width_Right - Hole_X2 - Hole_Width_Right, or right of Width_Wall -
                        // Width_Right - Hole_X2; a spacing of 200 gives 300.
                        var bam_Space =
                            !Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ?
                            Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - RebarH_3g_Space * 3 / 2 :
                            Width_Wall - Width_Right - Hole_X2 + RebarH_3g_Space * 3 / 2;
                        // The Z comes from the middle rebar of the chosen set; ElementAt and
                        // Count() each walk the sequence.
                        list_Point.Add(new XYZ(bam_Space, 0, rebarFs.ElementAt(rebarFs.Count() / 2).BeePCLine.XYZ1.Z));
                        // Y is -Thickness, on the opposite face to 4bM. The Z is three quarters of
                        // a spacing above the anchor: 200 gives +150.
                        var line_Left = new XYZ(
                            !Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ?
                            Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + 100 :
                            Width_Wall - Width_Right - Hole_X2 - 100,
                            -Thickness,
                            list_Point.First().Z + RebarH_3g_Space * 3 / 4);//引出线
                        // Emitted as "4aM", distinct from the "4a" flag built from the 3fs rebars
                        // later.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "4aM", line_Left, list_Point,
                              ("Level_3g"), ("RebarH_3g_Diameter_All"))
                        {
                            FriendNames = new List<string>() { "4aM" },
                            RelationIds = rebarV_4am.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 4LM
                {
                    IEnumerable<IBeePCChild_Lacing> lacing_4lm = null;
                    report(() =>
                    {
                        // GetLacings_Hole(1) supplies both the candidates and the RelationIds.
                        lacing_4lm = GetLacings_Hole(1);
                    });
                    if (lacing_4lm.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // With Width_Wall = 6000, Width_Right = 300, Hole_X2 = 500,
                        // Hole_Width_Right = 900 and a 3d spacing of 150, the window is xmin =
                        // 4000 to xmax = 4300.
                        var xmin = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - RebarV_3d_Space * 2;
                        var xmax = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right;
                        // This is the exact complement of the test used for the leader X below.
                        if (Hole_X1.IsAlmostEqualTo(0) && Hole_Width_Center.IsAlmostEqualTo(0))//没有Hole_Center， 只有Hole_Right
                        {
                            // With the same numbers the window moves to 5200 through 5500.
                            xmin = Width_Wall - Width_Right - Hole_X2;
                            xmax = xmin + RebarV_3d_Space * 2;
                        }
                        // zmin is the upper Z bound and zmax the lower one, as the test below uses
                        // them. Both bounds are taken from Cube.ZLength_End. Example: ZLength_End
                        // - BeamHeight = 2800 and Hole_Height_Right = 2100 give the open interval
                        // 800 to 2700.
                        var zmin = Cube.ZLength_End - BeamHeight - 100;
                        var zmax = Cube.ZLength_End - BeamHeight - Hole_Height_Right + 100;
                        // The first lacing whose start point passes all four bounds wins, and
                        // break stops the search, so at most one anchor is produced.
                        foreach (var item in lacing_4lm)
                        {
                            // The X checks are against xmin and xmax, and the Z checks against the
                            // lower zmax and upper zmin.
                            if (item.XYZ1.X.IsGreaterThan(xmin) &&
                                item.XYZ1.X.IsLessThan(xmax) &&
                                item.XYZ1.Z.IsGreaterThan(zmax) &&
                                item.XYZ1.Z.IsLessThan(zmin))
                            {
                                // The anchor is the lacing's start point itself, with no offset.
                                list_Point.Add(item.XYZ1);
                                break;
                            }
                        }
                        // When no lacing falls inside the window, no flag is added even though
                        // lacings were fetched.
                        if (list_Point.Count > 0)
                        {
                            // Same two-way leader X as 4bM; the Z is 50 above the anchor.
                            var line_Left = new XYZ(!Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ?
                            Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + 100 :
                            Width_Wall - Width_Right - Hole_X2 - 100,
    Thickness, list_Point.First().Z + 50);//引出线
                            // Three parameter names, including the hook length. The friend list
                            // links this flag with "4L".
                            list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                                  "4LM", line_Left, list_Point,
                                  ("Level_Hole"), "Diameter_Hole", "HookLength_Hole")
                            {
                                FriendNames = new List<string>() { "4L", "4LM" },
                                RelationIds = lacing_4lm.Select(p => p.ID)
                            });
                        }
                    }
                }
                #endregion
                #region 4a
                {
                    IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4a = null;
                    report(() =>
                    {
                        // The 3fs horizontals.
                        rebarH_4a = GetRebarHs_3fs();
                    });
                    if (rebarH_4a.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // A Hole_Location_Right near 0 measures from the left hole edge,
                        // Width_Left + Hole_X1 + Hole_Width_Left; otherwise from Width_Wall -
                        // Width_Right - Hole_X2. Either way it steps two 3c spacings left.
                        var bam_Space = Hole_Location_Right.IsAlmostEqualTo(0) ?
                            Width_Left + Hole_X1 + Hole_Width_Left - RebarV_3c_Space_Right * 2 :
                            Width_Wall - Width_Right - Hole_X2 - RebarV_3c_Space_Right * 2;
                        // The single anchor takes the Z of the first 3fs rebar.
                        list_Point.Add(new XYZ(bam_Space, 0, rebarH_4a.First().BeePCLine.XYZ1.Z));
                        // The leader is above the anchor X, 100 above Cube.ZLength_Start plus
                        // whichever hole location the same test picks.
                        var line_Left = new XYZ(list_Point.First().X, Thickness,
                            Cube.ZLength_Start + (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right) + 100);//引出线
                        // HToV mode, unlike the VToH flags before it in this branch.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                              "4a", line_Left, list_Point,
                              ("Level_3f"), ("Diameter_3fs"))
                        {
                            FriendNames = new List<string>() { "4a" },
                            RelationIds = rebarH_4a.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 4b
                {
                    IEnumerable<IBeePCChild_Rebar> rebarV_4b = null;
                    report(() =>
                    {
                        // All 3cs verticals are related to the flag.
                        rebarV_4b = GetRebarVs_3cs();
                    });
                    if (rebarV_4b.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // Chosen by the same Hole_Location_Right test and fetched outside report.
                        // ElementAt(Count() - 2) below needs at least two rebars.
                        var rebarFs = (Hole_Location_Right.IsAlmostEqualTo(0) ? GetRebarVs_3c_Left(0) : GetRebarVs_3c_Right(0));//获取4b集合
                        // The anchor uses the second-to-last rebar's X and sits half a 3f spacing
                        // below the hole location: a location of 2100 and a spacing of 200 give
                        // ZLength_Start + 2000.
                        list_Point.Add(new XYZ(rebarFs.ElementAt(rebarFs.Count() - 2).BeePCLine.XYZ1.X, 0,
                            Cube.ZLength_Start + (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right) - RebarH_3f_Space / 2));
                        // The leader is half a 3c spacing left of the anchor, 100 above the hole
                        // location.
                        var line_Left = new XYZ(list_Point.First().X - RebarV_3c_Space_Right / 2, Thickness,
                            Cube.ZLength_Start + (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right) + 100);//引出线
                        // Three parameter names, the last being the hook line length.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                              "4b", line_Left, list_Point,
                              ("Level_3c"), "RebarV_3c_Diameter", "RebarV_3c_HookLineLength")
                        {
                            FriendNames = new List<string>() { "4b" },
                            RelationIds = rebarV_4b.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 4c
                // Built only when RebarH_3e_IsVisible is exactly 1.
                if (RebarH_3e_IsVisible == 1)
                {
                    IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4c = null;
                    report(() =>
                    {
                        // The 3es horizontals feed RelationIds.
                        rebarH_4c = GetRebarHs_3es();
                    });
                    if (rebarH_4c.Count() > 0)
                    {
                        // The left or right 3e set for the anchor Z, chosen by the
                        // Hole_Location_Right test.
                        var rebarFs = (Hole_Location_Right.IsAlmostEqualTo(0) ? GetRebarHs_3e_Left() : GetRebarHs_3e_Right());//获取4c的集合
                        // The same edge choice as 4a, but four 3c spacings in instead of two.
                        var bam_Space = Hole_Location_Right.IsAlmostEqualTo(0) ?
                            Width_Left + Hole_X1 + Hole_Width_Left - RebarV_3c_Space_Right * 4 :
                            Width_Wall - Width_Right - Hole_X2 - RebarV_3c_Space_Right * 4;
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // The anchor takes the Z of the first rebar in the chosen set.
                        list_Point.Add(new XYZ(bam_Space, 0, rebarFs.First().BeePCLine.XYZ1.Z));
                        // The leader X is the anchor's X, at the hole-location level plus 100.
                        var line_Left = new XYZ(list_Point.First().X,
                            Thickness,
                            Cube.ZLength_Start +
                            (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right)
                            + 100);//引出线
                        // HToV with two parameter names.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                              "4c", line_Left, list_Point,
                              ("Level_3e"), "RebarH_3e_Diameter")
                        {
                            FriendNames = new List<string>() { "4c" },
                            RelationIds = rebarH_4c.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 4L
                {
                    IEnumerable<IBeePCChild_Lacing> lacing_4l = null;
                    report(() =>
                    {
                        // GetLacings_Hole(2), a different set from the 4LM search.
                        lacing_4l = GetLacings_Hole(2);
                    });
                    if (lacing_4l.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // The window starts at Width_Wall - Width_Right - Hole_X2 -
                        // Hole_Width_Right whatever the Hole_X1 and center values are.
                        var xmin = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right;
                        // Three 3c spacings wide: a spacing of 200 gives a 600-wide band.
                        var xmax = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + RebarV_3c_Space_Right * 3;
                        // The upper Z bound is the right hole location above Cube.ZLength_Start,
                        // used even when 4a picked the left location.
                        var zmin = Cube.ZLength_Start + Hole_Location_Right;
                        // The lower bound is three 3f spacings down: a spacing of 150 gives a
                        // 450-high band.
                        var zmax = Cube.ZLength_Start + Hole_Location_Right - RebarH_3f_Space * 3;
                        // The first lacing inside the window is taken, and break ends the search.
                        foreach (var item in lacing_4l)
                        {
                            // Same four-bound test as 4LM, with the bounds built from the
                            // right-hole values above.
                            if (item.XYZ1.X.IsGreaterThan(xmin) &&
                                item.XYZ1.X.IsLessThan(xmax) &&
                                item.XYZ1.Z.IsGreaterThan(zmax) &&
                                item.XYZ1.Z.IsLessThan(zmin))
                            {
                                list_Point.Add(item.XYZ1);
                                break;
                            }
                        }
                        // Without a match, no 4L flag is added.
                        if (list_Point.Count > 0)
                        {
                            //所有间隙都是以左侧为基准 因此需要+间距
                            var line_Left = new XYZ(list_Point.First().X + RebarV_3c_Space_Right / 2,
                                                    Thickness,
                                                    Cube.ZLength_Start + Hole_Location_Right + 100);//引出线
                            // HToV mode, with friend labels linking it to "4LM".
                            list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                                  "4L", line_Left, list_Point,
                                  ("Level_Hole"), "Diameter_Hole", "HookLength_Hole")
                            {
                                FriendNames = new List<string>() { "4L", "4LM" },
                                RelationIds = lacing_4l.Select(p => p.ID)
                            });
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 3bM
                {
                    // Same as 4bM, emitting "3bM" when neither edge value is 1.
                    IEnumerable<IBeePCChild_RebarV_Wall> rebarV_4bm = null;
                    report(() =>
                    {
                        // Relation source identical to 4bM.
                        rebarV_4bm = GetRebarVs_3d();
                    });
                    if (rebarV_4bm.Count() > 0)
                    {
                        // Same three-way set choice, fetched outside report.
                        var rebarFs = (Hole_Width_Center.IsAlmostEqualTo(0) ?
                            (Hole_X1.IsAlmostEqualTo(0) ?
                            GetRebarVs_3d_Right(0) : GetRebarVs_3d_Left(0))
                            : GetRebarVs_3d_Center(0));//获取3d的集合
                        var list_Point = new List<XYZ>();//形成线的所有点
                        foreach (var item in rebarFs)
                        {
                            // Common Z two 3g spacings below ZLength_End - BeamHeight.
                            list_Point.Add(new XYZ(item.BeePCLine.XYZ1.X, 0, Cube.ZLength_End - BeamHeight - RebarH_3g_Space * 2));
                        }
                        // Same two-way leader X as 4bM, with Y = Thickness.
                        var line_Left = new XYZ(
                            !Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ? Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + 100 : Width_Wall - Width_Right - Hole_X2 - 100,
                            Thickness,
                            Cube.ZLength_End - BeamHeight - RebarH_3g_Space * 2);//引出线
                        // The friend list holds only "3bM".
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3bM", line_Left, list_Point,
                              ("Level_3d"), "RebarV_3d_Diameter")
                        {
                            FriendNames = new List<string>() { "3bM" },
                            RelationIds = rebarV_4bm.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 3aM
                {
                    // Same geometry as 4aM under the "3aM" label.
                    IEnumerable<IBeePCChild_Rebar> rebarV_4am = null;
                    report(() =>
                    {
                        // All 3g horizontals are related.
                        rebarV_4am = GetRebarHs_3g();
                    });
                    if (rebarV_4am.Count() > 0)
                    {
                        // Here the left/right choice tests Hole_X1, as do the point and
                        // leader X below.
                        var rebarFs = (Hole_Width_Center.IsAlmostEqualTo(0) ?
                            (Hole_X1.IsAlmostEqualTo(0) ?
                            GetRebarHs_3g_Right(0) : GetRebarHs_3g_Left(0))
                            : GetRebarHs_3g_Center(0));//获取3g的集合
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // The anchor X offsets by one and a half 3g spacings on the side the test
                        // picks.
                        var bam_Space =
                            !Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ?
                            Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - RebarH_3g_Space * 3 / 2 :
                            Width_Wall - Width_Right - Hole_X2 + RebarH_3g_Space * 3 / 2;
                        // The middle rebar of the chosen set gives the Z.
                        list_Point.Add(new XYZ(bam_Space, 0, rebarFs.ElementAt(rebarFs.Count() / 2).BeePCLine.XYZ1.Z));
                        // bam_Space is reused for the leader X, with the same test as the anchor
                        // but offsets of ±100.
                        bam_Space =
                            !Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ?
                            Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + 100 :
                            Width_Wall - Width_Right - Hole_X2 - 100;
                        // Y is -Thickness and Z is three quarters of a spacing above the anchor.
                        var line_Left = new XYZ(bam_Space, -Thickness, list_Point.First().Z + RebarH_3g_Space * 3 / 4);//引出线
                        // Two parameter names, matching 4aM.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                              "3aM", line_Left, list_Point,
                              ("Level_3g"), ("RebarH_3g_Diameter_All"))
                        {
                            FriendNames = new List<string>() { "3aM" },
                            RelationIds = rebarV_4am.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 3LM
                {
                    // Same search as 4LM, emitted as "3LM".
                    IEnumerable<IBeePCChild_Lacing> lacing_3lm = null;
                    report(() =>
                    {
                        // Hole lacing set 1.
                        lacing_3lm = GetLacings_Hole(1);
                    });
                    if (lacing_3lm.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // The default window is two 3d spacings wide, ending at the right hole's
                        // inner edge.
                        var xmin = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - RebarV_3d_Space * 2;
                        var xmax = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right;
                        // With both Hole_X1 and the center width near 0, the window moves to start
                        // at Width_Wall - Width_Right - Hole_X2.
                        if (Hole_X1.IsAlmostEqualTo(0) && Hole_Width_Center.IsAlmostEqualTo(0))//没有Hole_Center， 只有Hole_Right
                        {
                            xmin = Width_Wall - Width_Right - Hole_X2;
                            xmax = xmin + RebarV_3d_Space * 2;
                        }
                        // Upper and lower Z bounds as in 4LM: 100 below ZLength_End - BeamHeight,
                        // and 100 above that level minus Hole_Height_Right.
                        var zmin = Cube.ZLength_End - BeamHeight - 100;
                        var zmax = Cube.ZLength_End - BeamHeight - Hole_Height_Right + 100;
                        // The first match wins and break stops the loop.
                        foreach (var item in lacing_3lm)
                        {
                            if (item.XYZ1.X.IsGreaterThan(xmin) &&
                                item.XYZ1.X.IsLessThan(xmax) &&
                                item.XYZ1.Z.IsGreaterThan(zmax) &&
                                item.XYZ1.Z.IsLessThan(zmin))
                            {
                                list_Point.Add(item.XYZ1);
                                break;
                            }
                        }
                        // No match means no 3LM flag.
                        if (list_Point.Count > 0)
                        {
                            var line_Left = new XYZ(!Hole_Width_Center.IsAlmostEqualTo(0) || !Hole_X1.IsAlmostEqualTo(0) ?
                            Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + 100 :
                            Width_Wall - Width_Right - Hole_X2 - 100,
    Thickness, list_Point.First().Z + 50);//引出线
                            // The friend labels link "3L" and "3LM".
                            list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH,
                                  "3LM", line_Left, list_Point,
                                  ("Level_Hole"), "Diameter_Hole", "HookLength_Hole")
                            {
                                FriendNames = new List<string>() { "3L", "3LM" },
                                RelationIds = lacing_3lm.Select(p => p.ID)
                            });
                        }
                    }
                }
                #endregion
                #region 3a
                {
                    // Same as the "4a" 3fs flag under the "3a" label.
                    IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4a = null;
                    report(() =>
                    {
                        // The 3fs horizontals.
                        rebarH_4a = GetRebarHs_3fs();
                    });
                    if (rebarH_4a.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // Two 3c spacings in from the hole edge that Hole_Location_Right selects.
                        var bam_Space = Hole_Location_Right.IsAlmostEqualTo(0) ?
                            Width_Left + Hole_X1 + Hole_Width_Left - RebarV_3c_Space_Right * 2 :
                            Width_Wall - Width_Right - Hole_X2 - RebarV_3c_Space_Right * 2;
                        // Z of the first 3fs rebar.
                        list_Point.Add(new XYZ(bam_Space, 0, rebarH_4a.First().BeePCLine.XYZ1.Z));
                        var line_Left = new XYZ(list_Point.First().X, Thickness,
                            Cube.ZLength_Start + (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right) + 100);//引出线
                        // HToV mode, with the leader 100 above the selected hole location.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                              "3a", line_Left, list_Point,
                              ("Level_3f"), ("Diameter_3fs"))
                        {
                            FriendNames = new List<string>() { "3a" },
                            RelationIds = rebarH_4a.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 3b
                {
                    // Same as 4b under the "3b" label.
                    IEnumerable<IBeePCChild_Rebar> rebarV_4b = null;
                    report(() =>
                    {
                        rebarV_4b = GetRebarVs_3cs();
                    });
                    if (rebarV_4b.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // Needs at least two rebars for the Count() - 2 index below, and is
                        // fetched outside report.
                        var rebarFs = (Hole_Location_Right.IsAlmostEqualTo(0) ? GetRebarVs_3c_Left(0) : GetRebarVs_3c_Right(0));//获取3b集合
                        // Second-to-last rebar X, half a 3f spacing below the hole location.
                        list_Point.Add(new XYZ(rebarFs.ElementAt(rebarFs.Count() - 2).BeePCLine.XYZ1.X, 0,
                            Cube.ZLength_Start + (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right) - RebarH_3f_Space / 2));
                        // The leader is half a 3c spacing left of the anchor.
                        var line_Left = new XYZ(list_Point.First().X - RebarV_3c_Space_Right / 2, Thickness,
                            Cube.ZLength_Start + (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right) + 100);//引出线
                        // Three parameter names, as in 4b.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                              "3b", line_Left, list_Point,
                              ("Level_3c"), "RebarV_3c_Diameter", "RebarV_3c_HookLineLength")
                        {
                            FriendNames = new List<string>() { "3b" },
                            RelationIds = rebarV_4b.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 3c
                // Only when RebarH_3e_IsVisible is exactly 1, as for 4c.
                if (RebarH_3e_IsVisible == 1)
                {
                    IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4c = null;
                    report(() =>
                    {
                        rebarH_4c = GetRebarHs_3es();
                    });
                    // The 3es horizontals must be non-empty, and the chosen side set must then
                    // have a first element.
                    if (rebarH_4c.Count() > 0)
                    {
                        // Left or right 3e set by the Hole_Location_Right test.
                        var rebarFs = (Hole_Location_Right.IsAlmostEqualTo(0) ? GetRebarHs_3e_Left() : GetRebarHs_3e_Right());//获取3c的集合
                        // Four 3c spacings in from the selected hole edge.
                        var bam_Space = Hole_Location_Right.IsAlmostEqualTo(0) ?
                            Width_Left + Hole_X1 + Hole_Width_Left - RebarV_3c_Space_Right * 4 :
                            Width_Wall - Width_Right - Hole_X2 - RebarV_3c_Space_Right * 4;
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // Z of the first rebar in the chosen set.
                        list_Point.Add(new XYZ(bam_Space, 0, rebarFs.First().BeePCLine.XYZ1.Z));
                        // The leader sits directly above the anchor, 100 above the hole location.
                        var line_Left = new XYZ(list_Point.First().X,
                            Thickness,
                            Cube.ZLength_Start +
                            (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Location_Left : Hole_Location_Right)
                            + 100);//引出线
                        // HToV with two parameter names.
                        list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                              "3c", line_Left, list_Point,
                              ("Level_3e"), "RebarH_3e_Diameter")
                        {
                            FriendNames = new List<string>() { "3c" },
                            RelationIds = rebarH_4c.Select(p => p.ID)
                        });
                    }
                }
                #endregion
                #region 3L
                {
                    // Same as 4L under the "3L" label.
                    IEnumerable<IBeePCChild_Lacing> lacing_4l = null;
                    report(() =>
                    {
                        // Hole lacing set 2.
                        lacing_4l = GetLacings_Hole(2);
                    });
                    if (lacing_4l.Count() > 0)
                    {
                        var list_Point = new List<XYZ>();//形成线的所有点
                        // The window spans three 3c spacings right of Width_Wall - Width_Right -
                        // Hole_X2 - Hole_Width_Right.
                        var xmin = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right;
                        var xmax = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + RebarV_3c_Space_Right * 3;
                        // From the right hole location down three 3f spacings.
                        var zmin = Cube.ZLength_Start + Hole_Location_Right;
                        var zmax = Cube.ZLength_Start + Hole_Location_Right - RebarH_3f_Space * 3;
                        // The first lacing inside the window is used.
                        foreach (var item in lacing_4l)
                        {
                            if (item.XYZ1.X.IsGreaterThan(xmin) &&
                                item.XYZ1.X.IsLessThan(xmax) &&
                                item.XYZ1.Z.IsGreaterThan(zmax) &&
                                item.XYZ1.Z.IsLessThan(zmin))
                            {
                                list_Point.Add(item.XYZ1);
                                break;
                            }
                        }
                        // No match means no 3L flag.
                        if (list_Point.Count > 0)
                        {
                            //所有间隙都是以左侧为基准 因此需要+间距
                            var line_Left = new XYZ(list_Point.First().X + RebarV_3c_Space_Right / 2,
                                                    Thickness,
                                                    Cube.ZLength_Start + Hole_Location_Right + 100);//引出线
                            // The friend labels pair "3L" with "3LM".
                            list.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV,
                                  "3L", line_Left, list_Point,
                                  ("Level_Hole"), "Diameter_Hole", "HookLength_Hole")
                            {
                                FriendNames = new List<string>() { "3L", "3LM" },
                                RelationIds = lacing_4l.Select(p => p.ID)
                            });
                        }
                    }
                }
                #endregion
            }
            #endregion
            // The List is returned through the IEnumerable of the flag interface. The deferred
            // RelationIds selections keep reading the local collections built above.
            return list;
        }
    }
}
