/*
 * Builds the annotation children that a floor family symbol exposes: position lines, a direction
 * flag, two visibility-control markers, rebar flags and two check boxes. Each one is placed at Z =
 * 0 in the symbol's local XY plane, using the symbol's own dimension properties. Several switches
 * on the integer codes FloorType and Level2_Type decide which lines are added and which vertical
 * offsets are used; codes outside the listed cases add nothing or leave an offset at zero.
 * GetRebarFlags_All runs the top builder and then the front builder, and each of these first
 * resets the shared static BeePCChildEnt_Base_HaveID.IDCreator. The check-box callbacks write new
 * values back into the symbol through WantToModify and SetValue.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 叠合板族模型
    /// </summary>
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>, IBeePCHost_Floor, IBeePCHost
    {
        #region 构件输出信息
        /// <summary>
        /// 获取定位线
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_PositionLine> GetPositionLines()
        {
            // Every line here is either horizontal (constant Y) or vertical (constant X). A
            // FloorType or Level2_Type outside 1 to 3 adds nothing, so the returned list can be
            // empty.
            List<IBeePCChild_PositionLine> poss = new List<IBeePCChild_PositionLine>();
            //一层构件过梁线
            switch (FloorType)
            {
                // Case 1 adds one horizontal line above the width and case 2 adds one below it;
                // case 3 adds both. For example, with ActualSpan 3000, Level2_LeftOut 100,
                // Level2_RightOut 150, ActualWidth 1200 and Level1_DUp 50, case 1 draws from
                // (-100, 1250) to (3150, 1250).
                case 1:
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ(-Level2_LeftOut, (ActualWidth + Level1_DUp), 0), new XYZ((ActualSpan + Level2_RightOut), (ActualWidth + Level1_DUp), 0)));
                    break;
                case 2:
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ(-Level2_LeftOut, (-Level1_DDown), 0), new XYZ((ActualSpan + Level2_RightOut), (-Level1_DDown), 0)));
                    break;
                case 3:
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ(-Level2_LeftOut, (ActualWidth + Level1_DUp), 0), new XYZ((ActualSpan + Level2_RightOut), (ActualWidth + Level1_DUp), 0)));
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ(-Level2_LeftOut, (-Level1_DDown), 0), new XYZ((ActualSpan + Level2_RightOut), (-Level1_DDown), 0)));
                    break;
            }

            //二层构件替代模型线
            switch (Level2_Type)
            {
                // These vertical lines span Y from -Level1_DownOut to ActualWidth + Level1_UpOut.
                // Case 1 sits at X = -Level2_DLeft, case 2 at X = ActualSpan + Level2_DRight, and
                // case 3 adds both.
                case 1:
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ(-Level2_DLeft, (ActualWidth + Level1_UpOut), 0), new XYZ(-Level2_DLeft, (-Level1_DownOut), 0)));
                    break;
                case 2:
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ((ActualSpan + Level2_DRight), (ActualWidth + Level1_UpOut), 0), new XYZ((ActualSpan + Level2_DRight), (-Level1_DownOut), 0)));
                    break;
                case 3:
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ(-Level2_DLeft, (ActualWidth + Level1_UpOut), 0), new XYZ(-Level2_DLeft, (-Level1_DownOut), 0)));
                    poss.Add(new BeePCChildEnt_PositionLine(this, new XYZ((ActualSpan + Level2_DRight), (ActualWidth + Level1_UpOut), 0), new XYZ((ActualSpan + Level2_DRight), (-Level1_DownOut), 0)));
                    break;
            }
            // When both codes are 3, the list holds four lines: two horizontal and two vertical.
            return poss;
        }

        /// <summary>
        /// 获取多钢筋方向标记
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_Flag_Direction GetFlag_Direction()
        {
            // The symbol is passed as both constructor arguments.
            return new BeePCChildEnt_Flag_Direction_Floor(this, this);
        }
        #endregion

        #region IsVisible控制
        /// <summary>
        /// 获取上册可见性控制
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_IsVisibleControl GetIsVisibleControl_Level2()
        {
            // The marker sits 550 to the right of ActualSpan + Level2_RightOut, at Y = ActualWidth
            // - B2.
            return new BeePCChildEnt_IsVisibleControl(this, this, Level2_Last_IsVisibleProperty, new XYZ(ActualSpan + Level2_RightOut + 550, (ActualWidth - B2), 0));
        }

        /// <summary>
        /// 获取下册Level1_Visible_Last
        /// </summary>
        /// <returns></returns>
        public IBeePCChild_IsVisibleControl GetIsVisibleControl_Level1()
        {
            double _offset_y = 0;
            // For FloorType 0, 1 and 4, a negative value is clamped to 0. For FloorType 2 and 3,
            // Level1_DDownOut is used as it is. Any other code keeps the offset at 0.
            switch (FloorType)
            {
                case 0:
                    var _offset1 = Level1_SDown > 0 ? Level1_SDown : 0;
                    _offset_y = _offset1;
                    break;
                case 1:
                    var _offset3 = Level1_DDown > 0 ? Level1_DDown : 0;
                    _offset_y = _offset3;
                    break;
                case 2:
                    var _offset5 = Level1_DDownOut;
                    _offset_y = _offset5;
                    break;
                case 3:
                    var _offset7 = Level1_DDownOut;
                    _offset_y = _offset7;
                    break;
                case 4:
                    var _offset9 = Level1_DDown > 0 ? Level1_DDown : 0;
                    _offset_y = _offset9;
                    break;
            }

            // The marker is placed 250 below the negated offset. For example, FloorType 1 with
            // Level1_DDown 80 gives Y = -330, and with Level1_DDown -30 it gives Y = -250; X is
            // ActualSpan - A2.
            return new BeePCChildEnt_IsVisibleControl(this, this, Level1_Visible_LastProperty, new XYZ(ActualSpan - A2, -_offset_y - 250, 0));
        }
        #endregion

        #region 标识线模型

        /// <summary>
        /// 获取立面方向钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromFront()
        {
            // The shared static counter is reset to its base before anything could be created. No
            // flags are built here, so the result is always an empty list.
            BeePCChildEnt_Base_HaveID.IDCreator = 15000;
            List<IBeePCChild_RebarFlag> flags = new List<IBeePCChild_RebarFlag>();
            return flags;
        }

        /// <summary>
        /// 获取SS方向钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_FromTop()
        {
            // This base of 16000 is separate from the front builder's 15000. The counter is
            // static, so it is shared by every child entity.
            BeePCChildEnt_Base_HaveID.IDCreator = 16000;
            List<IBeePCChild_RebarFlag> flags = new List<IBeePCChild_RebarFlag>();

            #region SS方向钢筋

            // If there are at least two level-1 rebars, the second one is chosen; with one rebar
            // the first is used, and with none the value is null. For example, three rebars give
            // index 1.
            var _Level1_Rebars = GetLevel1Rebars().ToList();
            var _Level1_Rebar = _Level1_Rebars.FirstOrDefault();

            if (_Level1_Rebars.Count() >= 2)
            {
                _Level1_Rebar = _Level1_Rebars[1];
            }

            if (_Level1_Rebar != null)
            {
                // The list has one point, so the averages are simply that point's coordinates. The
                // label goes 200 above the chosen rebar's XYZ2.
                var xyzs = new List<XYZ>()
                {
                    { _Level1_Rebar.BeePCLine.XYZ2 },
                };
                // RelationIds ties the flag to the ID of every level-1 rebar, not only to the one
                // used for placement.
                flags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "1#", new XYZ(xyzs.Average(xyz => xyz.X), xyzs.Average(xyz => xyz.Y) + 200, 0), xyzs,
                    "Rebar_Level_1#", "Rebar_Diameter_1#")
                { RelationIds = _Level1_Rebars.Select(item => item.ID) });
            }
            #endregion

            #region DD下方向钢筋
            var _Level2_Rebars = GetLevel2Rebars().ToList();
            // If there are at least two level-2 rebars, the second-to-last one is chosen;
            // otherwise the last one is used. For example, five rebars give index 3.
            var _Level2_Rebar = _Level2_Rebars.LastOrDefault();

            if (_Level2_Rebars.Count() >= 2)
            {
                _Level2_Rebar = _Level2_Rebars[_Level2_Rebars.Count() - 2];
            }

            if (_Level2_Rebar != null)
            {
                var xyzs = new List<XYZ>()
                {
                  { _Level2_Rebar.BeePCLine.XYZ1 },
                };
                // The label is placed 200 to the left of the chosen rebar's XYZ1.
                flags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "2#", new XYZ(xyzs.Average(xyz => xyz.X) - 200, xyzs.Average(xyz => xyz.Y), 0), xyzs,
                    "Rebar_Level_2#", "Rebar_Diameter_2#")
                { RelationIds = _Level2_Rebars.Select(item => item.ID) });
            }
            #endregion

            #region CD水平方向钢筋
            var _Level3_Rebars = GetLevel3Rebars().ToList();
            var _Level3_Rebar = _Level3_Rebars.FirstOrDefault();

            if (_Level3_Rebar != null)
            {
                // The first level-3 rebar is always used, with no count check. The pointer goes
                // 300 above its XYZ1.
                var xyzs = new List<XYZ>()
                {
                    new XYZ(_Level3_Rebar.BeePCLine.XYZ1.X,_Level3_Rebar.BeePCLine.XYZ1.Y+300,0),
                };
                var _us = new XYZ(xyzs.Average(xyz => xyz.X), xyzs.Average(xyz => xyz.Y), 0);
                // The label moves 200 away from the span's midline. For example, with ActualSpan
                // 3000, a point at X 2000 moves to 2200; a point exactly at 1500 counts as the
                // left half and moves to 1300.
                if (_us.X > ActualSpan / 2)
                    _us = new XYZ(_us.X + 200, _us.Y, 0);
                else
                    _us = new XYZ(_us.X - 200, _us.Y, 0);
                flags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.VToH, "3#", _us, xyzs,
                    "Rebar_Level_3#", "Rebar_Diameter_3#")
                { RelationIds = _Level3_Rebars.Select(item => item.ID) });
            }
            #endregion

            #region SC右侧方向钢筋
            var _Level4_Rebars = GetLevel4Rebars().ToList();
            var _Level4_Rebar = _Level4_Rebars.LastOrDefault();

            if (_Level4_Rebar != null)
            {
                // The last level-4 rebar is used, and the pointer is taken 200 to the left of its
                // XYZ2.
                var xyzs = new List<XYZ>()
                {
                    new XYZ(_Level4_Rebar.BeePCLine.XYZ2.X-200,_Level4_Rebar.BeePCLine.XYZ2.Y,0),
                };
                var _rs = new XYZ(xyzs.Average(xyz => xyz.X), xyzs.Average(xyz => xyz.Y), 0);
                // The label moves 150 away from half the width. For example, with ActualWidth
                // 1200, a point at Y 400 moves down to 250.
                if (_rs.Y > ActualWidth / 2)
                    _rs = new XYZ(_rs.X, _rs.Y + 150, 0);
                else
                    _rs = new XYZ(_rs.X, _rs.Y - 150, 0);
                flags.Add(new BeePCChildEnt_RebarFlag(this, RebarFlag_DirectionStepModeENUM.HToV, "4#", _rs, xyzs,
                    "Rebar_Level_4#", "Rebar_Diameter_4#")
                { RelationIds = _Level4_Rebars.Select(item => item.ID) });
            }
            #endregion

            // The cast holds because all four flags above are created as BeePCChildEnt_RebarFlag.
            // Every returned flag is marked as not settable.
            flags.ForEach(item =>
            {
                (item as BeePCChildEnt_RebarFlag).Settable = false;
            });
            return flags;
        }

        /// <summary>
        /// 多钢筋标识
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarFlag> GetRebarFlags_All()
        {
            List<IBeePCChild_RebarFlag> flags = new List<IBeePCChild_RebarFlag>();
            // The top flags come first. The front builder then resets the counter to 15000 and
            // adds no flags.
            flags.AddRange(GetRebarFlags_FromTop());
            flags.AddRange(GetRebarFlags_FromFront());
            return flags;
        }
        #endregion

        /// <summary>
        /// 复选框
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_CheckBox> GetCheckoutBox()
        {
            var _Checks = new List<IBeePCChild_CheckBox>();

            // This matches the offset switch in GetIsVisibleControl_Level1, except that case 4
            // subtracts 100. For example, Level1_DDown 80 gives -20, and a negative Level1_DDown
            // clamps to 0 and gives -100.
            double _offsetY = 0;
            switch (FloorType)
            {
                case 0:
                    var _offset1 = Level1_SDown > 0 ? Level1_SDown : 0;
                    _offsetY = _offset1;
                    break;
                case 1:
                    var _offset3 = Level1_DDown > 0 ? Level1_DDown : 0;
                    _offsetY = _offset3;
                    break;
                case 2:
                    var _offset5 = Level1_DDownOut;
                    _offsetY = _offset5;
                    break;
                case 3:
                    var _offset7 = Level1_DDownOut;
                    _offsetY = _offset7;
                    break;
                case 4:
                    var _offset9 = Level1_DDown > 0 ? Level1_DDown : 0;
                    _offsetY = _offset9 - 100;
                    break;
            }

            // IsChecked is an exact double comparison of A1 and A2.
            _Checks.Add(new BeePCChild_CheckBox(this, "1#筋两端等分")
            {
                Vertical = false,
                IsChecked = A1 == A2,
                OffsetY = _offsetY,
                Checked = (IsCheck) =>
                {
                    // Only checking the box acts; unchecking it changes nothing.
                    if (IsCheck)
                    {
                        // A1 and A2 are read before WantToModify, so the mean uses the values from
                        // the moment of the click. For example, A1 100 and A2 300 set A1 to 200;
                        // A2 is not written.
                        var _l = A1;
                        var _r = A2;
                        WantToModify(() =>
                        {
                            SetValue(A1Property, (_l + _r) / 2);
                        });
                    }
                }
            });

            // This box differs from the first in Vertical = true and in working on B1 and B2; it
            // uses the same OffsetY.
            _Checks.Add(new BeePCChild_CheckBox(this, "2#筋两端等分")
            {
                Vertical = true,
                IsChecked = B1 == B2,
                OffsetY = _offsetY,
                Checked = (IsCheck) =>
                {
                    if (IsCheck)
                    {
                        var _l = B1;
                        var _r = B2;
                        WantToModify(() =>
                        {
                            // B1 is set to the mean of B1 and B2, and SetTruss(false) runs inside
                            // the same WantToModify call.
                            SetValue(B1Property, (_l + _r) / 2);
                            SetTruss(false);
                        });
                    }
                }
            });
            return _Checks;
        }

        /// <summary>
        /// A null instance returns null instead of an entity. Otherwise the new entity is bound to
        /// this symbol.
        /// </summary>
        public override FloorFamilyInstanceEnt GreateFamilyInstanceEnt(FamilyInstance fi)
        {
            if (fi == null)
                return null;
            return new FloorFamilyInstanceEnt(fi, this);
        }
    }
}
