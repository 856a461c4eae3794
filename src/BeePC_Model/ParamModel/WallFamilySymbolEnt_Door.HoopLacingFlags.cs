/*
 * Builds the rebar-flag annotations for the front view of a door wall. Each flag pairs a label
 * position with one or more pointer points on hooping or lacing entries, and carries the names of
 * the configuration items for level, diameter and hook length. WallBodyType decides whether each
 * side takes the body-wall flag set or the plain set. The 2Lc and 2La flags on each side and the
 * 1G and 1L flags are attempted in every case. Each getter runs inside ActionTempId, which saves
 * and restores the static BeePCChildEnt_Base_HaveID.IDCreator around the call, and any block whose
 * getter yields nothing adds no flag, so the result can be empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        //IBeePCHost_Wall
        #region GetRebarFlags_Front

        //GetRebarFlags_Front
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_Front()
        {
            //RebarFlags
            int tempId0 = WallBodyType*100; //暂存ID
            // Wraps a retrieval: copies the current static IDCreator into tempId0, runs the given
            // action, then writes tempId0 back. Any change the getter makes to IDCreator is
            // undone, so each retrieval below starts from the same counter value and the method
            // leaves the counter as it found it. Only work done while the action runs is covered;
            // if a getter returns a deferred sequence, enumerating it later happens after the
            // counter has been restored.
            Action<Action> ActionTempId =
                (action) =>
                {
                    tempId0 = BeePCChildEnt_Base_HaveID.IDCreator;
                    action();
                    // The restore is not in a finally block, so an exception thrown by the action
                    // propagates with IDCreator left at whatever value the action had set.
                    BeePCChildEnt_Base_HaveID.IDCreator = tempId0;
                };

            // Fourteen names, the L and R variants of seven hooping flags; every hooping flag
            // below except 1G receives this list as its FriendNames.
            List<string> dnames1 = new List<string> { "3fL", "3fR", "3eL", "3eR", "3dL", "3dR", "2GaL", "2GaR", "2GcL", "2GcR", "2GdL", "2GdR", "2GbL", "2GbR" };
            // Eight names shared as FriendNames by the flags that read the Level_Lacing,
            // Diameter_Lacing and HookLength_Lacing items: 3Lc, 3Lb, 3La and 2Lb on each side.
            List<string> dnames2 = new List<string> { "3LcL", "3LcR", "3LbL", "3LbR", "3LaL", "3LaR", "2LbL", "2LbR" };
            // Four names shared by the 2Lc and 2La flags, which are also the only flags that read
            // the Lacing1 configuration items.
            List<string> dnames3 = new List<string> { "2LcL", "2LcR", "2LaL", "2LaR" };

            //主体
            bool isWallBody_Left = false;
            bool isWallBody_Right = false;
            // WallBodyType picks the branch for each side: 1 sets both flags, 2 or 5 sets only the
            // left, 3 or 6 sets only the right, and any other value, such as 4, sets neither, so
            // both sides then take their else branches. Example: WallBodyType 5 gives the left
            // body set (3fL, 3dL, ...) and the right plain set (2GcR, 2GdR, ...).
            if (WallBodyType == 1 || WallBodyType == 2 || WallBodyType == 5) isWallBody_Left = true;//左主体
            if (WallBodyType == 1 || WallBodyType == 3 || WallBodyType == 6) isWallBody_Right = true;//右主体

            // X of the left-side labels, one and a half times HoopingH_b2_Left to the left of X =
            // 0; for example, a HoopingH_b2_Left of 100 gives enX = -150.
            double enX = -HoopingH_b2_Left / 2 * 3;
            // Mirror of enX past Width_Wall: with Width_Wall 3000 and HoopingH_b2_Right 100, enX_R
            // = 3000 + 150 = 3150.
            double enX_R = Width_Wall + HoopingH_b2_Right / 2 * 3;
            //返回实体
            List<BeePCChildEnt_RebarFlag> rebars = new List<BeePCChildEnt_RebarFlag>();

            #region //主体——左边墙

            // Body-wall set for the left side: 3fL, 3dL, 3eL, 2GaL, 3LcL, 3LbL and 3LaL, each
            // added only if its getter returns entries.
            if (isWallBody_Left)//左墙主体，画3，2Ga，2Gb，2Gc
            {
                #region 钢筋标识3f-左

                // Kept as IEnumerable rather than a list, so the later Count(), First() and
                // foreach each enumerate the getter's result again. The Select assigned to
                // RelationIds is deferred too, so it re-reads this sequence whenever RelationIds
                // is enumerated.
                IEnumerable<IBeePCChild_Hooping_Wall> hoopings_3f = null;
                ActionTempId(() =>
                {
                    // The body-side 3fL flag and the non-body 2GcL flag further down use this same
                    // getter and the same placement; only the flag name depends on the branch.
                    hoopings_3f = GetHoopingHs_2GcL();
                });
                // An empty result skips the flag entirely; this guard also keeps First() below
                // from throwing on an empty sequence.
                if (hoopings_3f.Count() > 0)
                {
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    foreach (IBeePCChild_Hooping_Wall item in hoopings_3f)
                    {
                        // One pointer per hooping: its Min moved right by half of
                        // HoopingH_b2_Left, so Min (0, 0, -500) with HoopingH_b2_Left 100 gives
                        // (50, 0, -500).
                        xyzs.Add(item.Min + new XYZ(HoopingH_b2_Left / 2, 0, 0));//横筋近主体墙右突出一半位置
                    }
                    // Label sits at enX, one and a half times HoopingH_2GbL_Distance_To2GcL above
                    // the first hooping's Min.Z; with Min.Z -500 and a distance of 100 this is Z =
                    // -350.
                    XYZ xyz_start = new XYZ(enX, 0, hoopings_3f.First().Min.Z + HoopingH_2GbL_Distance_To2GcL / 2 * 3);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                        "3fL", //"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_Hooping",//配置项名：层数
                        "Diameter_Hooping",//配置项名：直径
                        "HookLength_Hooping",//配置项名：弯钩长度
                        "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                    { FriendNames = dnames1, RelationIds = hoopings_3f.Select(p => p.ID) });
                    #endregion
                }
                #endregion

                #region 钢筋标识3d-左

                {
                    List<IBeePCChild_Hooping_Wall> hoopings_3d = null;
                    ActionTempId(() =>
                    {
                        // 3dL covers two groups in one list, the 2GbL hoopings followed by the
                        // 2GdL ones, so its pointers and RelationIds keep that order.
                        hoopings_3d = GetHoopingHs_2GbL().ToList();
                        hoopings_3d.AddRange(GetHoopingHs_2GdL());
                    });
                    if (hoopings_3d.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_3d)
                        {
                            // Pointer X offset is the sum of HoopingH_b2_Left,
                            // RebarV_2ZbL_Distance_ToLeft, RebarV_2ZaL_Distance_To2Zbl and half of
                            // RebarV_Distance_Left; e.g. 100 + 50 + 150 + 200 / 2 = 400 to the
                            // right of each Min.
                            xyzs.Add(item.Min + new XYZ(HoopingH_b2_Left + RebarV_2ZbL_Distance_ToLeft + RebarV_2ZaL_Distance_To2Zbl + RebarV_Distance_Left / 2, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        // Label height reads the fourth entry, hoopings_3d[3], so the combined
                        // list must hold at least four hoopings. With one to three entries the
                        // Count() > 0 guard passes and this index throws
                        // ArgumentOutOfRangeException.
                        XYZ xyz_start = new XYZ(enX, 0, hoopings_3d[3].Min.Z + HoopingH_2GbL_Distance / 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3dL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_3d.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识3e-左

                {
                    List<IBeePCChild_Hooping_Wall> hoopings_3e = null;
                    ActionTempId(() =>
                    {
                        // 3eL takes only the bottom 2GdL group, which the non-body branch instead
                        // shows as its second 2GdL flag.
                        hoopings_3e = GetHoopingHs_2GdL_Bottom().ToList();
                    });
                    if (hoopings_3e.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_3e)
                        {
                            // Offset is RebarV_2ZaL_Distance_To2Zbl plus a third of
                            // RebarV_Distance_Left, e.g. 150 + 300 / 3 = 250 to the right of each
                            // Min.
                            xyzs.Add(item.Min + new XYZ(RebarV_2ZaL_Distance_To2Zbl + RebarV_Distance_Left / 3, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        // Reads hoopings_3e[1], so at least two bottom hoopings are needed; the
                        // label sits a quarter of HoopingH_2GbL_Distance above the second
                        // hooping's Min.Z.
                        XYZ xyz_start = new XYZ(enX, 0, hoopings_3e[1].Min.Z + HoopingH_2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3eL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_3e.Select(p => p.ID) });
                        #endregion
                    }
                }
                #endregion

                #region 钢筋标识2Ga-左

                {
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GaL = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GaL = GetHoopingHs_2GaL();
                    });
                    if (hoopings_2GaL.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GaL)
                        {
                            // These pointers are measured back from Max rather than forward from
                            // Min: Max.X 900 with RebarV_2ZaL_Distance 200 gives X 800.
                            xyzs.Add(item.Max - new XYZ(RebarV_2ZaL_Distance / 2, 0, 0));//纵筋近左气孔墙右突出一半位置
                        }
                        // The label does not follow the hoopings. X is a third of the way across
                        // the door from Width_Left, and Z is halfway up Height_Wall above the
                        // pedestal. With Width_Left 600, Width_Door 900, Height_All 3000,
                        // Height_Pedestal 200 and Height_Wall 2400, it lands at (900, 0, -1600).
                        XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3, 0, -Height_All + Height_Pedestal + Height_Wall / 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GaL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GaL.Select(p => p.ID) });
                        #endregion
                    }
                }
                #endregion

                #region 钢筋标识3Lc-左

                {
                    List<IBeePCChild_Lacing> lacings_3Lc = null;
                    ActionTempId(() =>
                    {
                        lacings_3Lc = GetLacings_3Lc().ToList();
                        // 3LcL joins the 3Lc lacings with the 2LcL ones. The shared 2LcL block
                        // further down adds GetLacings_2LcL only when isWallBody_Left is false, so
                        // those lacings land in exactly one of the two flags.
                        lacings_3Lc.AddRange(GetLacings_2LcL());
                    });
                    if (lacings_3Lc.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Lacing item in lacings_3Lc)
                        {
                            // Each pointer is the lacing's XYZ1 moved right and down by two thirds
                            // of its EndLength on both axes; EndLength 90 gives +60 in X and -60
                            // in Z.
                            xyzs.Add(item.XYZ1 + new XYZ(item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));//近主体墙右突出一半位置
                        }
                        // Label at enX, two pedestal heights above -Height_All: with Height_All
                        // 3000 and Height_Pedestal 200 that is Z = -2600.
                        XYZ xyz_start = new XYZ(enX, 0, -Height_All + Height_Pedestal * 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3LcL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_3Lc.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识3Lb-左

                {
                    List<IBeePCChild_Lacing> lacings_3Lb = null;
                    ActionTempId(() =>
                    {
                        // In the body branch the 2LbL lacings are labelled 3LbL and every one gets
                        // a pointer; the non-body branch labels the same getter's result 2LbL and
                        // points at a single lacing.
                        lacings_3Lb = GetLacings_2LbL().ToList();
                    });
                    if (lacings_3Lb.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Lacing item in lacings_3Lb)
                        {
                            xyzs.Add(item.XYZ1 + new XYZ(item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));//近主体墙右突出一半位置
                        }
                        // lacings_3Lb[1] is read, so two or more lacings are required; the label
                        // height adds a quarter of HoopingH_2GbL_Distance to the second lacing's
                        // XYZ1.Z.
                        XYZ xyz_start = new XYZ(enX, 0, lacings_3Lb[1].XYZ1.Z + HoopingH_2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3LbL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_3Lb.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识3La-左

                {
                    List<IBeePCChild_Lacing> lacings_3La = null;
                    ActionTempId(() =>
                    {
                        lacings_3La = GetLacings_3La().ToList();
                    });
                    if (lacings_3La.Count > 0)
                    {
                        // Only the middle lacing gets a pointer. Count / 2 is integer division, so
                        // 5 lacings give index 2 and 4 lacings also give index 2. RelationIds
                        // below still lists every lacing.
                        IBeePCChild_Lacing p = lacings_3La[lacings_3La.Count / 2];
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        xyzs.Add(p.XYZ1 + new XYZ(p.EndLength * 2 / 3, 0, -p.EndLength * 2 / 3));//近主体墙右突出一半位置
                        // Label X is 150 to the right of the first lacing's XYZ1.X, and its Z is
                        // one full EndLength below the chosen lacing's XYZ1.
                        XYZ xyz_start = new XYZ(lacings_3La[0].XYZ1.X + 150, 0, p.XYZ1.Z - p.EndLength);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3LaL",//"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_3La.Select(p2 => p2.ID) });
                        #endregion
                    }
                }

                #endregion
            }
            else //非主体墙-左
            {
                #region 钢筋标识2Gc-左

                {
                    // Non-body left side: 2GcL, two flags both named 2GdL, 2GbL, 2GaL and 2LbL
                    // take the place of the body-wall set.
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GcL = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GcL = GetHoopingHs_2GcL();
                    });
                    if (hoopings_2GcL.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GcL)
                        {
                            // Same pointer and label placement as the body-side 3fL flag,
                            // published under the 2GcL name.
                            xyzs.Add(item.Min + new XYZ(HoopingH_b2_Left / 2, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX, 0, hoopings_2GcL.First().Min.Z + HoopingH_2GbL_Distance_To2GcL / 2 * 3);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GcL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GcL.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识2Gd-左
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdL = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GdL = GetHoopingHs_2GdL().ToList();
                    });
                    if (hoopings_2GdL.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GdL)
                        {
                            // Pointer sits a quarter of the hooping's own horizontal extent in
                            // from Min: Min.X 0 and Max.X 800 give X 200. Math.Abs keeps the
                            // offset positive whichever of Min.X and Max.X is larger.
                            xyzs.Add(item.Min + new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        // Label a quarter of HoopingH_2GbL_Distance above the first hooping's
                        // Min.Z.
                        XYZ xyz_start = new XYZ(enX, 0, hoopings_2GdL[0].Min.Z + HoopingH_2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GdL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GdL.Select(p => p.ID) });
                        #endregion
                    }
                }
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdL = null;
                    ActionTempId(() =>
                    {
                        // A second flag, also named 2GdL, is built from the bottom 2GdL group, so
                        // this branch can add two flags with the same name to the result.
                        hoopings_2GdL = GetHoopingHs_2GdL_Bottom().ToList();
                    });
                    if (hoopings_2GdL.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GdL)
                        {
                            xyzs.Add(item.Min + new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX, 0, hoopings_2GdL[0].Min.Z + HoopingH_R2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GdL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GdL.Select(p => p.ID) });
                        #endregion
                    }
                }
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GbL = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GbL = GetHoopingHs_2GbL().ToList();
                    });
                    if (hoopings_2GbL.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GbL)
                        {
                            xyzs.Add(item.Min + new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        // The label is anchored at the middle hooping, so 6 or 7 hoopings both
                        // give index 3, and it is then raised a quarter of HoopingH_2GbL_Distance.
                        XYZ xyz_start = new XYZ(enX, 0, hoopings_2GbL[hoopings_2GbL.Count / 2].Min.Z + HoopingH_2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GbL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GbL.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识2Ga-左

                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GaL = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GaL = GetHoopingHs_2GaL().ToList();
                        // In this branch the bottom 2GdL hoopings are appended to 2GaL, so their
                        // IDs appear both here and in the second 2GdL flag's RelationIds.
                        hoopings_2GaL.AddRange(GetHoopingHs_2GdL_Bottom());
                    });
                    if (hoopings_2GaL.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GaL)
                        {
                            xyzs.Add(item.Max - new XYZ(RebarV_2ZaL_Distance / 2, 0, 0));//纵筋近左气孔墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3, 0, -Height_All + Height_Pedestal + Height_Wall / 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GaL", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GaL.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识2Lb-左

                {
                    List<IBeePCChild_Lacing> lacings_2LbL = null;
                    ActionTempId(() =>
                    {
                        lacings_2LbL = GetLacings_2LbL().ToList();
                    });
                    if (lacings_2LbL.Count() > 0)
                    {
                        // Picks one lacing at index (RebarV_2ZaL_Count - 1) * 2 - 1: a count of 4
                        // gives index 5, the sixth lacing. The count must be 2 or more and the
                        // list must hold at least 2 * RebarV_2ZaL_Count - 2 lacings. Otherwise the
                        // index is out of range and throws, since only emptiness is guarded.
                        IBeePCChild_Lacing p = lacings_2LbL[(RebarV_2ZaL_Count - 1) * 2 - 1];
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        xyzs.Add(p.XYZ1 + new XYZ(p.EndLength * 2 / 3, 0, -p.EndLength * 2 / 3));//近主体墙右突出一半位置
                        // Label stays at enX, two thirds of EndLength below the picked lacing's
                        // XYZ1, the same depth as its pointer.
                        XYZ xyz_start = new XYZ(enX, 0, p.XYZ1.Z - p.EndLength * 2 / 3);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2LbL",//"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_2LbL.Select(p2 => p2.ID) });
                        #endregion
                    }
                }
                #endregion


            }
            #endregion  

            #region //主体——左边墙+非主体

            #region 钢筋标识2Lc-左

            {
                List<IBeePCChild_Lacing> lacings_2LcL = null;
                ActionTempId(() =>
                {
                    lacings_2LcL = GetLacings_3Lb().ToList();
                    // The 2LcL flag always takes the 3Lb lacings. The 2LcL lacings join only on a
                    // non-body left side, because on a body side they already went into 3LcL.
                    if (!isWallBody_Left)
                        lacings_2LcL.AddRange(GetLacings_2LcL());
                });
                if (lacings_2LcL.Count() > 0)
                {
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    foreach (IBeePCChild_Lacing item in lacings_2LcL)
                    {
                        xyzs.Add(item.XYZ1 + new XYZ(item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));//近主体墙右突出一半位置
                    }
                    // Label sits a third of the way across the door, like 2GaL, at the 3LcL label
                    // height: (900, 0, -2600) with the example sizes above.
                    XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3, 0, -Height_All + Height_Pedestal * 2);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.VToH,//编号方向、步进方向
                        "2LcL",//"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_Lacing1",//配置项名：层数
                        "Diameter_Lacing1",//配置项名：直径
                        "HookLength_Lacing1",//配置项名：弯钩长度
                        "HookLength_Lacing1_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        "IsLock_HookLength_Lacing1")//配置项名：是否锁定（可有可无）
                    { FriendNames = dnames3, RelationIds = lacings_2LcL.Select(p => p.ID) });
                    #endregion
                }
            }
            #endregion

            #region 钢筋标识2La-左

            {
                List<IBeePCChild_Lacing> lacings_2LaL = null;
                ActionTempId(() =>
                {
                    lacings_2LaL = GetLacings_2LaL().ToList();
                });
                if (lacings_2LaL.Count() > 0)
                {
                    // Same index rule as 2LbL, driven by the left count RebarV_2ZaL_Count. A count
                    // of 3 gives index 3, so at least four lacings are needed.
                    IBeePCChild_Lacing p = lacings_2LaL[(RebarV_2ZaL_Count - 1) * 2 - 1];
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    // Subtracting (-2/3 EndLength, 0, 2/3 EndLength) moves the point right and
                    // down, the same direction as the additive form used by the other left-side
                    // lacing pointers.
                    xyzs.Add(p.XYZ1 - new XYZ(-p.EndLength * 2 / 3, 0, p.EndLength * 2 / 3));//近主体墙右突出一半位置
                    // Label X is a third of the way across the door, and Z matches the pointer's
                    // depth below XYZ1.
                    XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3, 0, p.XYZ1.Z - p.EndLength * 2 / 3);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                        "2LaL",//"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_Lacing1",//配置项名：层数
                        "Diameter_Lacing1",//配置项名：直径
                        "HookLength_Lacing1",//配置项名：弯钩长度
                        "HookLength_Lacing1_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        "IsLock_HookLength_Lacing1")//配置项名：是否锁定（可有可无）
                    { FriendNames = dnames3, RelationIds = lacings_2LaL.Select(p2 => p2.ID) });
                    #endregion
                }
            }
            #endregion

            #endregion

            #region //主体——右边墙

            // The right body-wall set mirrors the left: 3fR, 3dR, 3eR, 2GaR, 3LcR, 3LbR and 3LaR.
            // Its offsets are taken from Max with X shifts reversed, so pointers move in from the
            // right.
            if (isWallBody_Right)//右墙主体，画3，2Ga，2Gb，2Gc
            {
                #region 钢筋标识3f-右

                IEnumerable<IBeePCChild_Hooping_Wall> hoopings_3f = null;
                ActionTempId(() =>
                {
                    hoopings_3f = GetHoopingHs_R2GcL();
                });
                if (hoopings_3f.Count() > 0)
                {
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    foreach (IBeePCChild_Hooping_Wall item in hoopings_3f)
                    {
                        // Max.X 3000 with HoopingH_b2_Right 100 gives a pointer at X 2950.
                        xyzs.Add(item.Max - new XYZ(HoopingH_b2_Right / 2, 0, 0));//横筋近主体墙右突出一半位置
                    }
                    // Label at enX_R, raised by the right-side HoopingH_R2GbL_Distance_To2GcL the
                    // way 3fL uses the left one.
                    XYZ xyz_start = new XYZ(enX_R, 0, hoopings_3f.First().Min.Z + HoopingH_R2GbL_Distance_To2GcL / 2 * 3);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                        "3fR", //"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_Hooping",//配置项名：层数
                        "Diameter_Hooping",//配置项名：直径
                        "HookLength_Hooping",//配置项名：弯钩长度
                        "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                    { FriendNames = dnames1, RelationIds = hoopings_3f.Select(p => p.ID) });
                    #endregion
                }
                #endregion

                #region 钢筋标识3d-右

                {
                    List<IBeePCChild_Hooping_Wall> hoopings_3d = null;
                    ActionTempId(() =>
                    {
                        hoopings_3d = GetHoopingHs_R2GbL().ToList();
                        // The list holds the R2GbL hoopings followed by the R2GdL ones, and
                        // hoopings_3d[3] below needs at least four entries, as in 3dL.
                        hoopings_3d.AddRange(GetHoopingHs_R2GdL());
                    });
                    if (hoopings_3d.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_3d)
                        {
                            // The offset sum uses the right-side parameters and is subtracted from
                            // Max; e.g. 100 + 50 + 150 + 200 / 2 = 400 to the left of each Max.
                            xyzs.Add(item.Max - new XYZ(HoopingH_b2_Right + RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZaL_Distance_To2Zbl + RebarV_Distance_Right / 2, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX_R, 0, hoopings_3d[3].Min.Z + HoopingH_R2GbL_Distance / 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3dR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_3d.Select(p => p.ID) });
                        #endregion
                    }
                }
                #endregion

                #region 钢筋标识3e-右

                {
                    List<IBeePCChild_Hooping_Wall> hoopings_3e = null;
                    ActionTempId(() =>
                    {
                        hoopings_3e = GetHoopingHs_R2GdL_Bottom().ToList();
                    });
                    if (hoopings_3e.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_3e)
                        {
                            xyzs.Add(item.Max - new XYZ(RebarV_R2ZaL_Distance_To2Zbl + RebarV_Distance_Right / 3, 0, 0));//横筋近主体墙右突出一半位置
                        }
                        // Reads hoopings_3e[1], so at least two bottom hoopings are needed for the
                        // label height.
                        XYZ xyz_start = new XYZ(enX_R, 0, hoopings_3e[1].Min.Z + HoopingH_R2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3eR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_3e.Select(p => p.ID) });
                        #endregion
                    }
                }
                #endregion

                #region 钢筋标识2Ga-右

                {
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GaR = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GaR = GetHoopingHs_R2GaL();
                    });
                    if (hoopings_2GaR.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GaR)
                        {
                            // Pointers start from Min and move right by half of
                            // RebarV_R2ZaL_Distance, the mirror of the left 2GaL pointers, which
                            // are taken back from Max.
                            xyzs.Add(item.Min + new XYZ(RebarV_R2ZaL_Distance / 2, 0, 0));//纵筋近左气孔墙右突出一半位置
                        }
                        // Two thirds of the way across the door: Width_Left 600 and Width_Door 900
                        // give X 1200, at the same Z as 2GaL.
                        XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3 * 2, 0, -Height_All + Height_Pedestal + Height_Wall / 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GaR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GaR.Select(p => p.ID) });
                        #endregion
                    }
                }
                #endregion

                #region 钢筋标识3Lc-右

                {
                    List<IBeePCChild_Lacing> lacings_3Lc = null;
                    ActionTempId(() =>
                    {
                        lacings_3Lc = GetLacings_R3Lc().ToList();
                        // Same split as on the left: the R2LcL lacings appear here only on a right
                        // body side, and the shared 2LcR block adds them otherwise.
                        lacings_3Lc.AddRange(GetLacings_R2LcL());
                    });
                    if (lacings_3Lc.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Lacing item in lacings_3Lc)
                        {
                            // Negative X offset: EndLength 90 moves the pointer 60 left and 60
                            // down.
                            xyzs.Add(item.XYZ1 + new XYZ(-item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));//近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX_R, 0, -Height_All + Height_Pedestal * 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3LcR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_3Lc.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识3Lb-右

                {
                    List<IBeePCChild_Lacing> lacings_3Lb = null;
                    ActionTempId(() =>
                    {
                        lacings_3Lb = GetLacings_R2LbL().ToList();
                    });
                    if (lacings_3Lb.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Lacing item in lacings_3Lb)
                        {
                            xyzs.Add(item.XYZ1 + new XYZ(-item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));//近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX_R, 0, lacings_3Lb[1].XYZ1.Z + HoopingH_2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3LbR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_3Lb.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识3La-右

                {
                    List<IBeePCChild_Lacing> lacings_3La = null;
                    ActionTempId(() =>
                    {
                        lacings_3La = GetLacings_R3La().ToList();
                    });
                    if (lacings_3La.Count > 0)
                    {
                        IBeePCChild_Lacing p = lacings_3La[lacings_3La.Count / 2];
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        xyzs.Add(p.XYZ1 + new XYZ(-p.EndLength * 2 / 3, 0, -p.EndLength * 2 / 3));//近主体墙右突出一半位置
                        // The middle lacing gets the single pointer, and the label sits 150 to the
                        // left of the first lacing's XYZ1.X, one EndLength below the middle one.
                        XYZ xyz_start = new XYZ(lacings_3La.First().XYZ1.X - 150, 0, p.XYZ1.Z - p.EndLength);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "3LaR",//"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_3La.Select(p2 => p2.ID) });
                        #endregion
                    }
                }

                #endregion
            }
            else //非主体墙-右
            {
                #region 钢筋标识2Gc-右

                {
                    // Non-body right side: 2GcR, two flags both named 2GdR, 2GbR, 2GaR and 2LbR.
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GcR = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GcR = GetHoopingHs_R2GcL();
                    });
                    if (hoopings_2GcR.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GcR)
                        {
                            xyzs.Add(item.Max - new XYZ(HoopingH_b2_Right / 2, 0, 0));//纵筋近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX_R, 0, hoopings_2GcR.First().Min.Z + HoopingH_R2GbL_Distance_To2GcL / 2 * 3);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GcR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GcR.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识2Gd-右

                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdR = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GdR = GetHoopingHs_R2GdL().ToList();
                    });
                    if (hoopings_2GdR.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GdR)
                        {
                            // Pointer sits a quarter of the hooping's extent in from Max: Min.X
                            // 2200 and Max.X 3000 give X 2800.
                            xyzs.Add(item.Max - new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));//纵筋近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX_R, 0, hoopings_2GdR[0].Min.Z + HoopingH_R2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GdR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GdR.Select(p => p.ID) });
                        #endregion
                    }
                }
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GdR = null;
                    ActionTempId(() =>
                    {
                        // A second flag, also named 2GdR, comes from the bottom R2GdL group, so
                        // two flags with that name can be added.
                        hoopings_2GdR = GetHoopingHs_R2GdL_Bottom().ToList();
                    });
                    if (hoopings_2GdR.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GdR)
                        {
                            xyzs.Add(item.Max - new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));//纵筋近主体墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(enX_R, 0, hoopings_2GdR[0].Min.Z + HoopingH_R2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GdR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GdR.Select(p => p.ID) });
                        #endregion
                    }
                }
                {
                    List<IBeePCChild_Hooping_Wall> hoopings_2GbR = null;
                    ActionTempId(() =>
                    {
                        hoopings_2GbR = GetHoopingHs_R2GbL().ToList();
                    });
                    if (hoopings_2GbR.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GbR)
                        {
                            xyzs.Add(item.Max - new XYZ(Math.Abs(item.Max.X - item.Min.X) / 4, 0, 0));//纵筋近主体墙右突出一半位置
                        }
                        // The middle hooping, at index Count / 2, anchors the label height.
                        XYZ xyz_start = new XYZ(enX_R, 0, hoopings_2GbR[hoopings_2GbR.Count / 2].Min.Z + HoopingH_R2GbL_Distance / 4);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GbR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GbR.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识2Ga-右

                {
                    IEnumerable<IBeePCChild_Hooping_Wall> hoopings_2GaR = null;
                    ActionTempId(() =>
                    {
                        // Only the R2GaL hoopings are used here; the bottom R2GdL group stays in
                        // its own 2GdR flag.
                        hoopings_2GaR = GetHoopingHs_R2GaL();
                    });
                    if (hoopings_2GaR.Count() > 0)
                    {
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        foreach (IBeePCChild_Hooping_Wall item in hoopings_2GaR)
                        {
                            xyzs.Add(item.Min + new XYZ(RebarV_R2ZaL_Distance / 2, 0, 0));//纵筋近左气孔墙右突出一半位置
                        }
                        XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3 * 2, 0, -Height_All + Height_Pedestal + Height_Wall / 2);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2GaR", //"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Hooping",//配置项名：层数
                            "Diameter_Hooping",//配置项名：直径
                            "HookLength_Hooping",//配置项名：弯钩长度
                            "HookLength_Hooping_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Hooping")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames1, RelationIds = hoopings_2GaR.Select(p => p.ID) });
                        #endregion
                    }
                }

                #endregion

                #region 钢筋标识2Lb-右
                {
                    List<IBeePCChild_Lacing> lacings_2LbR = null;
                    ActionTempId(() =>
                    {
                        lacings_2LbR = GetLacings_R2LbL().ToList();
                    });
                    if (lacings_2LbR.Count() > 0)
                    {
                        // Index (RebarV_R2ZaL_Count - 1) * 2 - 1 follows the same rules as 2LbL: a
                        // count of 4 picks index 5 and needs six lacings.
                        IBeePCChild_Lacing p = lacings_2LbR[(RebarV_R2ZaL_Count - 1) * 2 - 1];
                        #region Param
                        List<XYZ> xyzs = new List<XYZ>();
                        // Subtracting both components moves the pointer left and down by two
                        // thirds of EndLength, mirroring the left side.
                        xyzs.Add(p.XYZ1 - new XYZ(p.EndLength * 2 / 3, 0, p.EndLength * 2 / 3));//近主体墙右突出一半位置
                        XYZ xyz_start = new XYZ(enX_R, 0, p.XYZ1.Z - p.EndLength * 2 / 3);//标识位置
                        //返回实体
                        rebars.Add(new BeePCChildEnt_RebarFlag(this,
                            RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                            "2LbR",//"编号"或aliasNames
                            xyz_start,//坐标
                            xyzs, //坐标列表
                            "Level_Lacing",//配置项名：层数
                            "Diameter_Lacing",//配置项名：直径
                            "HookLength_Lacing",//配置项名：弯钩长度
                            "HookLength_Lacing_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                            "IsLock_HookLength_Lacing")//配置项名：是否锁定（可有可无）
                        { FriendNames = dnames2, RelationIds = lacings_2LbR.Select(p2 => p2.ID) });
                        #endregion
                    }
                }
                #endregion
            }
            #endregion

            #region //主体——右边墙+非主体

            #region 钢筋标识2Lc-右

            {
                List<IBeePCChild_Lacing> lacings_2LcR = null;
                ActionTempId(() =>
                {
                    lacings_2LcR = GetLacings_R3Lb().ToList();
                    // Mirrors the left 2LcL rule: the R3Lb lacings are always included, and the
                    // R2LcL lacings only when the right side is not a body wall.
                    if (!isWallBody_Right)
                        lacings_2LcR.AddRange(GetLacings_R2LcL());
                });
                if (lacings_2LcR.Count() > 0)
                {
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    foreach (IBeePCChild_Lacing item in lacings_2LcR)
                    {
                        xyzs.Add(item.XYZ1 + new XYZ(-item.EndLength * 2 / 3, 0, -item.EndLength * 2 / 3));//近主体墙右突出一半位置
                    }
                    // Two thirds of the way across the door at the lacing label height: (1200, 0,
                    // -2600) with the example sizes.
                    XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3 * 2, 0, -Height_All + Height_Pedestal * 2);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.VToH,//编号方向、步进方向
                        "2LcR",//"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_Lacing1",//配置项名：层数
                        "Diameter_Lacing1",//配置项名：直径
                        "HookLength_Lacing1",//配置项名：弯钩长度
                        "HookLength_Lacing1_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        "IsLock_HookLength_Lacing1")//配置项名：是否锁定（可有可无）
                    { FriendNames = dnames3, RelationIds = lacings_2LcR.Select(p => p.ID) });
                    #endregion
                }
            }
            #endregion

            #region 钢筋标识2La-右

            {
                List<IBeePCChild_Lacing> lacings_2LaR = null;
                ActionTempId(() =>
                {
                    lacings_2LaR = GetLacings_R2LaL().ToList();
                });
                if (lacings_2LaR.Count() > 0)
                {
                    // Indexed by RebarV_R2ZaL_Count: a count of 2 gives index 1 and needs two
                    // lacings, while a count of 1 gives -1 and throws.
                    IBeePCChild_Lacing p = lacings_2LaR[(RebarV_R2ZaL_Count - 1) * 2 - 1];
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    xyzs.Add(p.XYZ1 - new XYZ(p.EndLength * 2 / 3, 0, p.EndLength * 2 / 3));//近主体墙右突出一半位置
                    XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3 * 2, 0, p.XYZ1.Z - p.EndLength * 2 / 3);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.VToH, //编号方向、步进方向
                        "2LaR",//"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_Lacing1",//配置项名：层数
                        "Diameter_Lacing1",//配置项名：直径
                        "HookLength_Lacing1",//配置项名：弯钩长度
                        "HookLength_Lacing1_Locked",//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        "IsLock_HookLength_Lacing1")//配置项名：是否锁定（可有可无）
                    { FriendNames = dnames3, RelationIds = lacings_2LaR.Select(p2 => p2.ID) });
                    #endregion
                }
            }
            #endregion

            #endregion

            #region //1G
            {
                // 1G and 1L are attempted regardless of WallBodyType and are appended after both
                // sides.
                IEnumerable<IBeePCChild_Hooping_Wall> hoopings_1G = null;
                ActionTempId(() =>
                {
                    hoopings_1G = GetHoopingVs_1G();
                });
                if (hoopings_1G.Count() > 0)
                {
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    foreach (IBeePCChild_Hooping_Wall item in hoopings_1G)
                    {
                        // Pointers rise from each hooping's Min by half of HoopingV_1G_Distance:
                        // Min.Z -800 with a distance of 200 gives Z -700.
                        xyzs.Add(item.Min + new XYZ(0, 0, HoopingV_1G_Distance / 2));//纵筋近左气孔墙右突出一半位置
                    }
                    // 1G uses HToV, where every other flag uses VToH, and its label sits 50 below
                    // -Height_All + Height_Door (Height_All 3000 and Height_Door 2100 give Z
                    // -950). Its three hook-length item names are null. Its RelationIds is
                    // materialized with ToList, giving a fixed copy of the IDs rather than a
                    // deferred query.
                    XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3, 0, -Height_All + Height_Door - 50);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.HToV, //编号方向、步进方向
                        "1G", //"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_1G",//配置项名：层数
                        "HoopingV_1G_Diameter",//配置项名：直径
                        null,//配置项名：弯钩长度
                        null,//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        null)//配置项名：是否锁定（可有可无）
                    { FriendNames = new List<string>() { "1G" }, RelationIds = hoopings_1G.Select(p => p.ID).ToList() });
                    #endregion
                }
            }
            #endregion

            #region //1L
            {
                List<IBeePCChild_Lacing> lacings_1L = null;
                ActionTempId(() =>
                {
                    lacings_1L = GetLacings_1L().ToList();
                });
                if (lacings_1L.Count() > 0)
                {
                    #region Param
                    List<XYZ> xyzs = new List<XYZ>();
                    // The single pointer is the middle lacing's XYZ1, lowered by the EndLength of
                    // lacings_1L[2]. Indexing [2] means at least three lacings are needed, even
                    // though only emptiness is checked.
                    xyzs.Add(lacings_1L[lacings_1L.Count / 2].XYZ1 + new XYZ(0, 0, -lacings_1L[2].EndLength));//近主体墙右突出一半位置
                    // Label fixed at Z -50, a third of the way across the door.
                    XYZ xyz_start = new XYZ(Width_Left + Width_Door / 3, 0, -50);//标识位置
                    //返回实体
                    rebars.Add(new BeePCChildEnt_RebarFlag(this,
                        RebarFlag_DirectionStepModeENUM.HToV,//编号方向、步进方向
                        "1L",//"编号"或aliasNames
                        xyz_start,//坐标
                        xyzs, //坐标列表
                        "Level_1L",//配置项名：层数
                        "Lacing_1L_Diameter",//配置项名：直径
                        null,//配置项名：弯钩长度
                        null,//配置项名：弯钩长度-锁定值（Hooping_Click里用）
                        null)//配置项名：是否锁定（可有可无）
                    { FriendNames = new List<string>() { "1L" }, RelationIds = lacings_1L.Select(p => p.ID) });
                    #endregion
                }
            }
            #endregion

            // Flags are returned in build order: left side, left 2Lc and 2La, right side, right
            // 2Lc and 2La, 1G, 1L. The List of BeePCChildEnt_RebarFlag is returned as an
            // IEnumerable of IBeePCChild_RebarFlag through interface covariance, so callers
            // receive the list itself, not a copy.
            return rebars;
        }
        #endregion
    }
}
