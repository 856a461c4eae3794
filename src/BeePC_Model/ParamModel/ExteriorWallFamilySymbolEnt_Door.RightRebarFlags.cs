/*
 * Builds rebar annotation flags for the right side and for the outer leaf of a wall with a door
 * opening, and collects the bottom beam bar rows. Each flag pairs a label with a leader anchor
 * point, one or two target points on the bars it marks, parameter names for level and diameter,
 * and the IDs of the related bars. The flag methods call rebar generators only to read geometry
 * and IDs. Several of those calls go through a local wrapper that restores the static ID counter
 * in BeePCChildEnt_Base_HaveID afterwards, so later ID assignment is not shifted. The bottom-row
 * methods instead set that counter to a fixed base for each row before generating.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 构件文件夹 实体定义 门洞
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region 生成Rebar Flag信息
        /// <summary>
        /// Adds flags in a fixed order: 1Za always, 1Zb when ditch bars exist, then one trio. The
        /// trio is labelled 4a/4b/4c when either 3a edge flag equals 1, and 3a/3b/3c otherwise.
        /// Each trio member is added only if its bars exist; the third also needs its own
        /// conditions.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Right()
        {
            List<BeePCChildEnt_RebarFlag> flags = new List<BeePCChildEnt_RebarFlag>(); //当前图层所有Flag          
            int tempId = 1960;
            // Saves the static IDCreator, runs the given action, then writes the saved value back.
            // Bars generated here only to read their lines and IDs therefore do not advance the
            // IDs handed out later.
            var Action = new Action<Action>((action) =>
            {
                tempId = BeePCChildEnt_Base_HaveID.IDCreator;//记录Beam的Flag和钢筋的id顺序

                action.Invoke();

                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            });

            #region 出筋 1Z
            #region 上列筋 1Za Flag
            //1Z-a
            IEnumerable<IBeePCChild_Rebar_Beam> rebarH_1Za = GetRebarHs_1Za();
            List<XYZ> xyz1Zarey = new List<XYZ>();
            // The targets are the start points of the first bottom row of beam bars. This call is
            // not wrapped, so it leaves the shared ID counter set by GetRebars_Bottom0, which
            // starts at 2100.
            foreach (var item in GetRebars_Bottom0())
            {
                xyz1Zarey.Add(item.BeePCLine.XYZ1);
            };
            // The leader anchor sits at X 0 on the -Thickness face, 50 below the beam underside,
            // which is the cube top minus BeamHeight.
            XYZ xyz1ZaleftC = new XYZ(0, -Thickness, this.Cube.ZLength_End - BeamHeight - 50);
            // RelationIds holds a LINQ Select, which is deferred, so the IDs are read when the
            // flag enumerates them, not at this point.
            flags.Add(new BeePCChildEnt_RebarFlag(
                this
                , RebarFlag_DirectionStepModeENUM.VToH
                , "1Za"
                , xyz1ZaleftC
                , xyz1Zarey
                , "Level_1Za"
                , "RebarH_1Za_Diameter")
            { FriendNames = new List<string> { "1Za" }, RelationIds = rebarH_1Za.Select(p => p.ID) });
            #endregion

            //有洞口水平筋 
            var rebarH_RightDitch = GetRebarHs_1Zb();
            var rebarHs_RightDitch_List = rebarH_RightDitch.ToList();
            // When ditch bars exist, at least two are expected, because elements 0 and 1 are read
            // for the two targets.
            if (rebarHs_RightDitch_List.Count > 0)
            {
                #region 上列筋 1Zb Flag
                List<XYZ> xyz1Zbrey = new List<XYZ>();
                xyz1Zbrey.Add(rebarHs_RightDitch_List.ElementAt(0).BeePCLine.XYZ1);
                xyz1Zbrey.Add(rebarHs_RightDitch_List.ElementAt(1).BeePCLine.XYZ1);
                // The leader anchor is placed 100 above the first target, on the -Thickness face.
                XYZ xyz1ZbleftC = new XYZ(0, -Thickness, xyz1Zbrey.First().Z + 100);
                flags.Add(new BeePCChildEnt_RebarFlag(
                          this
                          , RebarFlag_DirectionStepModeENUM.VToH
                          , "1Zb"
                          , xyz1ZbleftC
                          , xyz1Zbrey
                          , "Level_1Zb"
                          , "RebarH_1Zb_Diameter")
                { FriendNames = new List<string> { "1Zb" }, RelationIds = rebarHs_RightDitch_List.Select(p => p.ID) });
                #endregion
            }
             
            #endregion

            #region RebarV_3a
            // Both branches compute the same geometry and differ only in the flag labels.
            if (RebarV_3a_Edge_IsVisible_Left == 1 || RebarV_3a_Edge_IsVisible_Right == 1)
            {
                #region 开洞两侧竖筋 3a Flag
                IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4a = null; //4a
                // The 3f bars are fetched through the wrapper so the ID counter is restored. Their
                // first two bars supply the Y and Z of the two targets.
                Action(() =>
                {
                    rebarH_4a = GetRebarHs_3fs();
                });
                if (rebarH_4a.Count() > 0)
                {
                    List<XYZ> xyzarey = new List<XYZ>();
                    // If Hole_Location_Right is near 0, X is measured from the left side;
                    // otherwise it is measured back from the wall's right end. Both cases step
                    // three 3c spacings back. Example: Width_Left 200, Hole_X1 300,
                    // Hole_Width_Left 100 and spacing 50 give 600 - 150 = 450.
                    var xTemp = (Hole_Location_Right.IsAlmostEqualTo(0) == true) ? Width_Left + Hole_X1 + Hole_Width_Left - RebarV_3c_Space_Right * 3 : Width_Wall - Width_Right - Hole_X2 - RebarV_3c_Space_Right * 3;
                    xyzarey.Add(new XYZ(xTemp, rebarH_4a.First().BeePCLine.XYZ1.Y, rebarH_4a.First().BeePCLine.XYZ1.Z));
                    xyzarey.Add(new XYZ(xTemp, rebarH_4a.ElementAt(1).BeePCLine.XYZ1.Y, rebarH_4a.ElementAt(1).BeePCLine.XYZ1.Z));
                    // The anchor is offset to twice the thickness in Y and sits 100 below the
                    // height Cube.ZLength_Start + Hole_Location_Right.
                    XYZ xyz4aleftC = new XYZ(xyzarey.First().X, -Thickness * 2, Cube.ZLength_Start + Hole_Location_Right - 100);
                    flags.Add(new BeePCChildEnt_RebarFlag(
                              this
                              , RebarFlag_DirectionStepModeENUM.VToH
                              , "4a"
                              , xyz4aleftC
                              , xyzarey
                              , "Level_3f"
                              , "Diameter_3fs")
                    { FriendNames = new List<string> { "4a" }, RelationIds = rebarH_4a.Select(p => p.ID) });
                }
                #endregion

                #region 开洞两侧竖筋 4b
                IEnumerable<IBeePCChild_Rebar> rebarV_4b = null; //4b
                Action(() =>
                {
                    rebarV_4b = GetRebarVs_3cs();
                });
                if (rebarV_4b.Count() > 0)
                {
                    List<XYZ> xyzarey = new List<XYZ>();
                    // Hole_Location_Right near 0 selects the left-side 3c bars, otherwise the
                    // right-side ones. The last two bars of that list give the Y of the two
                    // targets, so the list needs at least two bars.
                    var p_Left_Right = (Hole_Location_Right.IsAlmostEqualTo(0) == true) ? this.GetRebarVs_3c_Left(0) : this.GetRebarVs_3c_Right(0);
                    // The targets sit at X 0, 200 below the hole-location height measured from the
                    // cube start.
                    xyzarey.Add(new XYZ(0, p_Left_Right.ElementAt(p_Left_Right.Count() - 1).BeePCLine.XYZ1.Y, Cube.ZLength_Start + Hole_Location_Right - 200));
                    xyzarey.Add(new XYZ(0, p_Left_Right.ElementAt(p_Left_Right.Count() - 2).BeePCLine.XYZ1.Y, Cube.ZLength_Start + Hole_Location_Right - 200));
                    // The anchor is shifted left by half the 3c spacing, so a spacing of 150 puts
                    // it at X -75, level with the targets.
                    XYZ xyz4bleftC = new XYZ(xyzarey.First().X - RebarV_3c_Space_Right / 2, -Thickness * 2, Cube.ZLength_Start + Hole_Location_Right - 200); //左对齐
                    // Unlike the others, this flag passes a third parameter name, the 3c hook line
                    // length.
                    flags.Add(new BeePCChildEnt_RebarFlag(
                              this
                              , RebarFlag_DirectionStepModeENUM.VToH
                              , "4b"
                              , xyz4bleftC
                              , xyzarey
                              , "Level_3c"
                              , "RebarV_3c_Diameter"
                              , "RebarV_3c_HookLineLength")
                    { FriendNames = new List<string> { "4b" }, RelationIds = rebarV_4b.Select(p => p.ID) });
                }
                #endregion

                #region 开洞两侧水平筋 4c 
                // The flag is made when 3e bars are visible and either both hole locations match
                // and are non-zero, or the left hole width is near 0. Example: locations 2100 and
                // 2100 pass; locations 0 and 0 pass only when Hole_Width_Left is near 0.
                if (RebarH_3e_IsVisible == 1
                    && ((Hole_Location_Left.IsAlmostEqualTo(Hole_Location_Right) == true && !Hole_Location_Left.IsAlmostEqualTo(0)) || Hole_Width_Left.IsAlmostEqualTo(0))
                    )
                {
                    IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4c = null;
                    Action(() =>
                    {
                        rebarH_4c = GetRebarHs_3es();
                    });
                    if (rebarH_4c.Count() > 0)
                    {
                        // The left or right 3e list is chosen by the same Hole_Location_Right
                        // test, and its first two bars give the targets.
                        var p_Left_Right = (Hole_Location_Right.IsAlmostEqualTo(0) == true) ? this.GetRebarHs_3e_Left() : this.GetRebarHs_3e_Right();
                        List<XYZ> xyzarey = new List<XYZ>();
                        xyzarey.Add(new XYZ(0, p_Left_Right.First().BeePCLine.XYZ1.Y, p_Left_Right.First().BeePCLine.XYZ1.Z));
                        // The second target takes its Y from the second bar but its Z from the
                        // first, so both targets lie at one height.
                        xyzarey.Add(new XYZ(0, p_Left_Right.ElementAt(1).BeePCLine.XYZ1.Y, p_Left_Right.First().BeePCLine.XYZ1.Z));
                        // The anchor sits 100 above the targets, at twice the thickness in Y.
                        XYZ xyz4cleftC = new XYZ(xyzarey.First().X, -Thickness * 2, p_Left_Right.First().BeePCLine.XYZ1.Z + 100);
                        flags.Add(new BeePCChildEnt_RebarFlag(
                                  this
                                  , RebarFlag_DirectionStepModeENUM.VToH
                                  , "4c"
                                  , xyz4cleftC
                                  , xyzarey
                                  , "Level_3e"
                                  , "RebarH_3e_Diameter")
                        { FriendNames = new List<string> { "4c" }, RelationIds = rebarH_4c.Select(p => p.ID) });
                    }
                }
                #endregion
            }
            #region 生成3
            else
            {
                #region 开洞两侧沿边竖筋 3a 
                // Same computation as the 4a flag, labelled 3a.
                IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4a = null;
                Action(() =>
                {
                    rebarH_4a = GetRebarHs_3fs();
                });
                if (rebarH_4a.Count() > 0)
                {
                    List<XYZ> xyzarey = new List<XYZ>();
                    var xTemp = (Hole_Location_Right.IsAlmostEqualTo(0) == true) ? Width_Left + Hole_X1 + Hole_Width_Left - RebarV_3c_Space_Right * 3 : Width_Wall - Width_Right - Hole_X2 - RebarV_3c_Space_Right * 3;
                    xyzarey.Add(new XYZ(xTemp, rebarH_4a.First().BeePCLine.XYZ1.Y, rebarH_4a.First().BeePCLine.XYZ1.Z));
                    xyzarey.Add(new XYZ(xTemp, rebarH_4a.ElementAt(1).BeePCLine.XYZ1.Y, rebarH_4a.ElementAt(1).BeePCLine.XYZ1.Z));
                    XYZ xyz3aleftC = new XYZ(xyzarey.First().X, -Thickness * 2, Cube.ZLength_Start + Hole_Location_Right - 100);
                    flags.Add(new BeePCChildEnt_RebarFlag(
                              this
                              , RebarFlag_DirectionStepModeENUM.VToH
                              , "3a"
                              , xyz3aleftC
                              , xyzarey
                              , "Level_3f"
                              , "Diameter_3fs")
                    { FriendNames = new List<string> { "3a" }, RelationIds = rebarH_4a.Select(p => p.ID) });
                }
                #endregion

                #region 开洞两侧沿边竖筋 3b
                IEnumerable<IBeePCChild_Rebar> rebarV_4b = null;
                Action(() =>
                {
                    rebarV_4b = GetRebarVs_3cs();
                });

                if (rebarV_4b.Count() > 0)
                {
                    List<XYZ> xyzarey = new List<XYZ>();
                    // Same side choice and last-two-bar rule as 4b; at least two bars are needed
                    // in the chosen list.
                    var p_Left_Right = (Hole_Location_Right.IsAlmostEqualTo(0) == true) ? this.GetRebarVs_3c_Left(0) : this.GetRebarVs_3c_Right(0);
                    xyzarey.Add(new XYZ(0, p_Left_Right.ElementAt(p_Left_Right.Count() - 1).BeePCLine.XYZ1.Y, Cube.ZLength_Start + Hole_Location_Right - 200));
                    xyzarey.Add(new XYZ(0, p_Left_Right.ElementAt(p_Left_Right.Count() - 2).BeePCLine.XYZ1.Y, Cube.ZLength_Start + Hole_Location_Right - 200));

                    // As with 4b, the anchor is half a 3c spacing left of X 0.
                    XYZ xyz3bleftC = new XYZ(xyzarey.First().X - RebarV_3c_Space_Right / 2, -Thickness * 2, Cube.ZLength_Start + Hole_Location_Right - 200); //左对齐
                    flags.Add(new BeePCChildEnt_RebarFlag(
                              this
                              , RebarFlag_DirectionStepModeENUM.VToH
                              , "3b"
                              , xyz3bleftC
                              , xyzarey
                              , "Level_3c"
                              , "RebarV_3c_Diameter"
                              , "RebarV_3c_HookLineLength")
                    { FriendNames = new List<string> { "3b" }, RelationIds = rebarV_4b.Select(p => p.ID) });
                }
                #endregion

                #region 开洞两侧沿边竖筋 3c
                if (RebarH_3e_IsVisible == 1)
                {

                    // Same condition as 4c, split into two nested tests.
                    if ((Hole_Location_Left.IsAlmostEqualTo(Hole_Location_Right) == true && !Hole_Location_Left.IsAlmostEqualTo(0))
                    || Hole_Width_Left.IsAlmostEqualTo(0))
                    {
                        IEnumerable<IBeePCChild_RebarH_Wall> rebarH_4c = null;
                        Action(() =>
                        {
                            rebarH_4c = GetRebarHs_3es();
                        });
                        if (rebarH_4c.Count() > 0)
                        {
                            var p_Left_Right = (Hole_Location_Right.IsAlmostEqualTo(0) == true) ? this.GetRebarHs_3e_Left() : this.GetRebarHs_3e_Right();
                            List<XYZ> xyzarey = new List<XYZ>();
                            xyzarey.Add(new XYZ(0, p_Left_Right.First().BeePCLine.XYZ1.Y, p_Left_Right.First().BeePCLine.XYZ1.Z));
                            // The second target again reuses the first bar's Z.
                            xyzarey.Add(new XYZ(0, p_Left_Right.ElementAt(1).BeePCLine.XYZ1.Y, p_Left_Right.First().BeePCLine.XYZ1.Z));
                            XYZ xyz3cleftC = new XYZ(xyzarey.First().X, -Thickness * 2, p_Left_Right.First().BeePCLine.XYZ1.Z + 100);
                            flags.Add(new BeePCChildEnt_RebarFlag(
                                      this
                                      , RebarFlag_DirectionStepModeENUM.VToH
                                      , "3c"
                                      , xyz3cleftC
                                      , xyzarey
                                      , "Level_3e"
                                      , "RebarH_3e_Diameter")
                            { FriendNames = new List<string> { "3c" }, RelationIds = rebarH_4c.Select(p => p.ID) });
                        }
                    }
                }
                #endregion
            }
            #endregion
            #endregion
            // Returns the concrete list through the IEnumerable interface.
            return flags;
        }
        #endregion

        #region 生成Rebar Flag信息 外叶墙
        /// <summary>
        /// Returns up to two outer-leaf flags seen from the front: 2 for horizontal bars, then 1
        /// for vertical bars. Each is added only when the wrapped generator returns bars.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront_Outerleaf()
        {
            int tempId = 1980;
            // Same wrapper as in GetRebarFlags_Right: the ID counter is saved before the action
            // and restored after it.
            var Action = new Action<Action>((action) =>
            {
                tempId = BeePCChildEnt_Base_HaveID.IDCreator;//记录ExteriorWall_Right Flag和钢筋的id顺序

                action.Invoke();

                BeePCChildEnt_Base_HaveID.IDCreator = tempId;
            });
            List<BeePCChildEnt_RebarFlag> flags = new List<BeePCChildEnt_RebarFlag>();
            #region 横筋Flag
            {
                //横筋Flag
                IEnumerable<IBeePCChild_Rebar> rebarh = null;
                Action(() =>
                {
                    rebarh = GetOuterleafRebar_Hs();
                });
                //生成横筋Flag
                if (rebarh.Count() > 0)
                {
                    //计算钢筋Flag
                    List<IBeePCChild_Rebar> p_TOP_list = this.GetOuterleafRebar_H_Top();
                    //计算
                    List<XYZ> xyz_left = new List<XYZ>();
                    // Uses the second top horizontal bar (index 1), so the top list needs at least
                    // two bars.
                    BeePCLine line = p_TOP_list.ElementAt(1).BeePCLine;
                    // The target is the midpoint of that bar in X. Example: ends at X 0 and 3000
                    // give 1500.
                    xyz_left.Add(new XYZ((line.XYZ1.X + line.XYZ2.X) / 2, line.XYZ1.Y, line.XYZ1.Z));

                    // The anchor sits 100 right of that midpoint at Y 0, and 100 above the cube
                    // top plus Outerleaf_OutUp.
                    var xyz_left_new = new XYZ((line.XYZ1.X + line.XYZ2.X) / 2 + 100, 0, Cube.ZLength_End + Outerleaf_OutUp + 100);
                    flags.Add(new BeePCChildEnt_RebarFlag(
                                this
                              , RebarFlag_DirectionStepModeENUM.VToH
                              , "2"
                              , xyz_left_new
                              , xyz_left
                              , "Outerleaf_HLevel"
                              , "Outerleaf_HDiameter")
                    { RelationIds = rebarh.Select(p => p.ID) });
                }
            }
            #endregion
            #region 竖筋Flag
            {
                IEnumerable<IBeePCChild_Rebar> rebarv = null;
                Action(() =>
                {
                    rebarv = GetOuterleafRebar_Vs();
                });
                //竖筋Flag
                if (rebarv.Count() > 0)
                {
                    //计算钢筋Flag
                    List<IBeePCChild_Rebar> p_Right_list = this.GetOuterleafRebar_V_Right();
                    //计算
                    List<XYZ> xyz_left = new List<XYZ>();
                    // Uses the second-to-last right vertical bar.
                    BeePCLine lineLast = p_Right_list.ElementAt(p_Right_list.Count() - 2).BeePCLine;
                    // The target is at that bar's mid-height: Z values 0 and 2800 give 1400.
                    xyz_left.Add(new XYZ(lineLast.XYZ1.X, lineLast.XYZ1.Y, (lineLast.XYZ1.Z + lineLast.XYZ2.Z) / 2));

                    // The anchor sits 100 beyond the cube's right end plus Outerleaf_OutRight, and
                    // 100 above the target.
                    var xyz_left_new = new XYZ(Cube.XLength_End + Outerleaf_OutRight + 100, lineLast.XYZ1.Y, (lineLast.XYZ1.Z + lineLast.XYZ2.Z) / 2 + 100);
                    // This flag uses HToV while the horizontal-bar flag uses VToH. Neither
                    // outer-leaf flag sets FriendNames.
                    flags.Add(new BeePCChildEnt_RebarFlag(
                                  this
                                  , RebarFlag_DirectionStepModeENUM.HToV
                                  , "1"
                                  , xyz_left_new
                                  , xyz_left
                                  , "Outerleaf_VLevel"
                                  , "Outerleaf_VDiameter")
                    { RelationIds = rebarv.Select(p => p.ID) });
                }
            }

            #endregion
            return flags;
        }
        #endregion

        #region 门洞 Wall_Rebar
        #region 钢筋库
        #region 梁底部钢筋
        /// <summary>
        /// Concatenates rows 0, 1 and 2 in that order. Each getter resets the ID counter, so
        /// afterwards it holds whatever row 2's step leaves, which is 2300 when there is no third
        /// row.
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottoms()
        {
            var list = new List<IBeePCChild_Rebar_Beam>();

            list.AddRange(this.GetRebars_Bottom0());
            list.AddRange(this.GetRebars_Bottom1());
            list.AddRange(this.GetRebars_Bottom2());

            return list;
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom0()
        {
            // Row 0 IDs start from a fixed base regardless of earlier calls, because the counter
            // is set before the row is generated.
            BeePCChildEnt_Base_HaveID.IDCreator = 2100;
            if (this.Rebar_Bottom_RowCount >= 1)
            {
                return GetRebars_Bottom(this.Rebar_Bottom_Rows[0], this.Rebar_Bottom_Distance_Row0ToBottom);
            }
            // A row beyond Rebar_Bottom_RowCount yields an empty list, while the counter has still
            // been set.
            return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom1()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 2200;
            if (this.Rebar_Bottom_RowCount >= 2)
            {
                // Row heights are cumulative: row 0 distance 40 plus row spacing 50 puts row 1 at
                // 90.
                return GetRebars_Bottom(this.Rebar_Bottom_Rows[1], this.Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Bottom_RowDistance1To0);
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Bottom2()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 2300;
            if (this.Rebar_Bottom_RowCount >= 3)
            {
                // Row 2 adds the 2-to-1 spacing on top of row 1, so 40, 50 and 50 give a height of
                // 140.
                return GetRebars_Bottom(this.Rebar_Bottom_Rows[2], this.Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Bottom_RowDistance1To0 + this.Rebar_Bottom_RowDistance2To1);
            }
            return new List<IBeePCChild_Rebar_Beam>();
        }
        #endregion 
        #endregion
        #endregion
    }
}
