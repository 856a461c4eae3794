/*
 * Builds the child components of a door-type exterior wall: the vertical bars of the outer leaf,
 * key slots on the two end faces, hoisting points, two structure level markers and a core line.
 * Each vertical-bar method first sets a fixed starting value on the shared static IDCreator. It
 * then hands a filter to GetOuterleafRebarV, which lays out every candidate bar position across
 * the outer-leaf width and lets the filter keep, shorten or drop each one. All geometry comes from
 * the class's Cube bounds and its parameter properties, as they stand when each method is called.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 门型外墙
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door, IBeam_Host
    {
        #region 外链式层保温钢筋
        /// <summary>
        /// Bars that stand under an opening: a bar whose X falls in the left or right opening's
        /// band keeps its bottom end and has its top cut to just below that opening's location
        /// height. Bars outside both bands are dropped.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_V_Bottom()
        {
            // Sets the shared static IDCreator to this group's fixed base before any bar is
            // created; the other groups use 1550, 1600 and 1650.
            BeePCChildEnt_Base_HaveID.IDCreator = 1500;
            return GetOuterleafRebarV((xyz1, xyz2) =>
            {
                #region 洞口左侧
                //当不等于0，而且在洞口左侧位置，且在高度未截取前
                if ((!CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0d, 0.00328))
                   && (xyz1.X >= Cube.XLength_Start + Width_Left + Hole_X1 - Outerleaf_VDiameter / 2 - Outerleaf_ProtectThickness
                    && xyz1.X <= Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Outerleaf_VDiameter / 2 + Outerleaf_ProtectThickness)
                    && !CommonExpand.IsAlmostEqualTo(Hole_Location_Left, 0d, 0.00328))
                {
                    // The band is the opening's X range widened on each side by half a bar
                    // diameter plus the cover. It applies only when the width and location height
                    // are not zero within the tolerance, and the top is lowered to the location
                    // height minus the cover.
                    return new XYZ[] { xyz1, new XYZ(xyz2.X, xyz2.Y, Cube.ZLength_Start + Hole_Location_Left - Outerleaf_ProtectThickness) };
                }
                #endregion

                #region 洞口右侧
                else if ((!CommonExpand.IsAlmostEqualTo(Hole_Width_Right, 0d, 0.00328))
                    && (xyz1.X <= Cube.XLength_End - Width_Right - Hole_X2 + Outerleaf_VDiameter / 2 + Outerleaf_ProtectThickness
                    && xyz1.X >= Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right - Outerleaf_VDiameter / 2 - Outerleaf_ProtectThickness)
                    && !CommonExpand.IsAlmostEqualTo(Hole_Location_Right, 0d, 0.00328))
                {
                    // As on the left, the right opening's band needs a non-zero width and a
                    // non-zero location height.
                    return new XYZ[] { xyz1, new XYZ(xyz2.X, xyz2.Y, Cube.ZLength_Start + Hole_Location_Right - Outerleaf_ProtectThickness) };
                }
                #endregion
                else
                    return null;
            });
        }

        public List<IBeePCChild_Rebar> GetOuterleafRebar_V_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1550;
            return GetOuterleafRebarV((xyz1, xyz2) =>
            {
                // Keeps full-height bars strictly left of the left opening's left edge, less half
                // the horizontal bar diameter and the cover; every other position is dropped.
                if (xyz1.X < Cube.XLength_Start + Width_Left + Hole_X1 - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                    return new XYZ[] { xyz1, xyz2 };
                else
                    return null;
            });
        }

        public List<IBeePCChild_Rebar> GetOuterleafRebar_V_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1600;
            return GetOuterleafRebarV((xyz1, xyz2) =>
            {
                // Mirror of the left group: keeps full-height bars strictly right of the right
                // opening's edge plus half the horizontal bar diameter and the cover.
                if (xyz1.X > Cube.XLength_End - Width_Right - Hole_X2 + Outerleaf_HDiameter / 2 + Outerleaf_ProtectThickness)
                    return new XYZ[] { xyz1, xyz2 };
                else
                    return null;
            });
        }

        public List<IBeePCChild_Rebar> GetOuterleafRebar_V_Center()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1650;
            return GetOuterleafRebarV((xyz1, xyz2) =>
            {

                // No centre bars are produced unless all three opening widths are non-zero.
                if (CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0d, 0.00328)
                   || CommonExpand.IsAlmostEqualTo(Hole_Width_Right, 0d, 0.00328)
                   || CommonExpand.IsAlmostEqualTo(Hole_Width_Center, 0d, 0.00328))
                {
                    return null;
                }
                // Keeps full-height bars strictly between the left opening's right edge and the
                // right opening's left edge, each moved inward by half the horizontal bar diameter
                // plus the cover.
                if (xyz1.X > Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Outerleaf_HDiameter / 2 + Outerleaf_ProtectThickness
                    && xyz1.X < Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                    return new XYZ[] { xyz1, xyz2 };
                else
                    return null;
            });
        }

        /// <summary>
        /// 外鏈接式层保温钢筋
        /// </summary>
        /// <param name="ChangedPoints">改变的点</param>
        /// <returns></returns>
        private List<IBeePCChild_Rebar> GetOuterleafRebarV(Func<XYZ, XYZ, XYZ[]> ChangedPoints)
        {
            // Lays out candidate X positions at Outerleaf_VSpace from xleft, plus a closing bar at
            // the right end, and passes each position's bottom and top points to ChangedPoints. A
            // null return skips the bar; otherwise the two returned points become the bar ends.
            var result = new List<IBeePCChild_Rebar>();
            #region 中间部分数量
            double newWidth = OuterleafWidth - Outerleaf_b1 - Outerleaf_b2;
            // Number of whole spaces in the span left between the end offsets b1 and b2; the
            // remainder is handled below.
            double middle = Math.Floor(newWidth / Outerleaf_VSpace);
            double middleLeft = newWidth - middle * Outerleaf_VSpace;
            if (!middleLeft.IsAlmostEqualTo(0d, 0.00328))
            {
                // With a remainder, the last full space is merged with it and split into two equal
                // gaps. Example: span 1000 and space 300 give middle 3 and remainder 100, then
                // middle 2 and middleLeft 200. Bars then sit at offsets 0, 300, 600 and 800 before
                // the closing bar, which lands at 1000 when the right end is one span from xleft.
                if (middle > 0)
                {
                    middle -= 1;
                    middleLeft = (middleLeft + Outerleaf_VSpace) / 2;
                }
                else
                {
                    // A span shorter than one space gets no extra bar, leaving just the bar at
                    // xleft and the closing bar.
                    middleLeft = 0d;
                }
            }
            else
            {
                // When the span divides evenly, the last full space ends at the bar at the right
                // end, so the loop stops one space before it.
                middle -= 1;
            }
            #endregion
            #region Z方向长度
            // Bars run from below the wall bottom, by the downward extension and Qikou_HeightDown,
            // to above the top by the upward extension, with each end kept inside by the cover
            // thickness.
            double zdown = Cube.ZLength_Start - Outerleaf_OutDown - Qikou_HeightDown + Outerleaf_ProtectThickness;
            double zup = Cube.ZLength_End + Outerleaf_OutUp - Outerleaf_ProtectThickness;
            #endregion
            #region Y方向长度
            // All bars lie in one plane: past the insulation and outer leaf from the cube's Y end,
            // moved back by half a bar diameter.
            var y = Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Outerleaf_VDiameter / 2;
            #endregion
            // First bar position: the outer leaf's left edge (cube start less the left extension)
            // plus the b1 offset.
            double xleft = Cube.XLength_Start - Outerleaf_OutLeft + Outerleaf_b1;
            // With a zero span, middle ends at -1, so this loop places nothing and only the
            // closing bar remains.
            for (int i = 0; i <= middle; i++)
            {
                double x = xleft + i * Outerleaf_VSpace;
                var points = ChangedPoints(new XYZ(x, y, zdown), new XYZ(x, y, zup));
                if (points != null)
                {
                    result.Add(new BeePCChildEnt_Rebar(this, Outerleaf_VDiameter, points[0], points[1], false, false));
                }
            }
            // The extra bar sits middleLeft past the last loop bar, splitting the merged final gap
            // in two.
            if (!CommonExpand.IsAlmostEqualTo(middleLeft, 0d, 0.00328))
            {
                var x = xleft + middle * Outerleaf_VSpace + middleLeft;
                var points = ChangedPoints(new XYZ(x, y, zdown), new XYZ(x, y, zup));
                if (points != null)
                {
                    result.Add(new BeePCChildEnt_Rebar(this, Outerleaf_VDiameter, points[0], points[1], false, false));
                }
            }
            #region 最后一根
            {
                // The closing bar is always offered to the filter at the right edge less b2,
                // whatever the spacing.
                var x = Cube.XLength_End + Outerleaf_OutRight - Outerleaf_b2;
                var points = ChangedPoints(new XYZ(x, y, zdown), new XYZ(x, y, zup));
                if (points != null)
                {
                    result.Add(new BeePCChildEnt_Rebar(this, Outerleaf_VDiameter, points[0], points[1], false, false));
                }
            }
            #endregion
            return result;
        }
        #endregion

        #region 键槽
        /// <summary>
        /// 得到左侧的键槽
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Left()
        {
            var result = new List<BeePCChildEnt_KeySlot>();
            #region 不需要
            // When key slots are not needed an empty list is returned.
            if (KeySlot_IsNeed == 0)
            {
                return result;
            }
            // With LeftPartChecked equal to 1, slots run along the whole wall height from the cube
            // bottom; otherwise they run only along the beam band at the top of the cube.
            double height = LeftPartChecked == 1 ? Height_Wall : BeamHeight;

            double startHeight = LeftPartChecked == 1 ? Cube.ZLength_Start : Cube.ZLength_End - BeamHeight;

            // Index of the highest slot whose top stays at least 50 below the band top. Example:
            // height 2800, bottom distance 200, slot height 100 and space 500 give floor(2500 /
            // 500) = 5. That yields six slots centred from 200 to 2700 above the start, the last
            // ending at 2750. A negative value yields no slots.
            double middle = Math.Floor((height - KeySlot_Distance_ToBottom_Left - KeySlot_Height / 2 - 50) / KeySlot_Space);
            #endregion
            for (int i = 0; i <= middle; i++)
            {
                double z = startHeight + KeySlot_Distance_ToBottom_Left + KeySlot_Space * i;
                // Each slot is a box centred on Y 0 on the left end face at X 0, facing -X, with
                // its bevel angle taken from the depth over the thickness difference.
                result.Add(new BeePCChildEnt_KeySlot(this,
                    new XYZ(0, -KeySlot_Width / 2, z - KeySlot_Height / 2),
                    new XYZ(0, KeySlot_Width / 2, z + KeySlot_Height / 2),
                    KeySlot_IsThrough == 1 ? KeySlotTypeENUM.Through : KeySlotTypeENUM.HoleNoThrough,
                    -XYZ.BasisX) { Depth = KeySlot_Depth, Angle = Math.Atan(KeySlot_Depth / KeySlot_ThicknessDiff) });
            }
            return result;
        }

        /// <summary>
        /// 得到右侧的键槽
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Right()
        {
            var result = new List<BeePCChildEnt_KeySlot>();
            #region 不需要
            if (KeySlot_IsNeed == 0)
            {
                return result;
            }
            // Same layout as the left side, driven by RightPartChecked and the _Right parameters,
            // except for the through flag, which both sides share.
            double height = RightPartChecked == 1 ? Height_Wall : BeamHeight;

            double startHeight = RightPartChecked == 1 ? Cube.ZLength_Start : Cube.ZLength_End - BeamHeight;

            double middle = Math.Floor((height - KeySlot_Distance_ToBottom_Right - KeySlot_Height_Right / 2 - 50) / KeySlot_Space_Right);
            #endregion
            for (int i = 0; i <= middle; i++)
            {
                double z = startHeight + KeySlot_Distance_ToBottom_Right + KeySlot_Space_Right * i;
                // Right slots sit on the face at X equal to Width_Wall and face +X.
                result.Add(new BeePCChildEnt_KeySlot(this,
                    new XYZ(Width_Wall, -KeySlot_Width_Right / 2, z - KeySlot_Height_Right / 2),
                    new XYZ(Width_Wall, KeySlot_Width_Right / 2, z + KeySlot_Height_Right / 2),
                    KeySlot_IsThrough == 1 ? KeySlotTypeENUM.Through : KeySlotTypeENUM.HoleNoThrough,
                    XYZ.BasisX) { Depth = KeySlot_Depth_Right, Angle = Math.Atan(KeySlot_Depth_Right / KeySlot_ThicknessDiff_Right) });
            }
            return result;
        }
        #endregion

        #region 吊装
        /// <summary>
        /// 得到吊装
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hoist> GetHoists()
        {
            List<BeePCChildEnt_Hoist> result = new List<BeePCChildEnt_Hoist>();
            
            // Hoist_Type 1 selects nails, 2 rings, and any other value cap nuts.
            var type = HoistTypeEnum.CapNut;
            if (Hoist_Type == 1)
            {
                type = HoistTypeEnum.HangNail;
            }
            else if (Hoist_Type == 2)
            {
                type = HoistTypeEnum.HangRing;
            }
            object setting = null;
            if (type == HoistTypeEnum.HangRing)
            {
                // Only rings get a setting, built from the ring properties and oriented along X;
                // other types pass null. The one setting object is shared by every hoist.
                setting = new BeePCChildEnt_Hoist_RingSetting(this, this,
                          Ring_SelectedTypeProperty,
                          Ring_DiameterProperty,
                          Ring_Length_HProperty,
                          Ring_Height_TopProperty,
                          Ring_Height_BottomProperty,
                          Ring_TurnDiameterProperty,
                          Ring_TurnDiameter_BottomProperty,
                          Ring_HookLength_BottomProperty)
                { IsInXAsix=true};
            }
            // All hoists share one Y, offset from the cube's Y start, and one Z, below zero by the
            // height modification and floor thickness. The first sits Hoist_Distance1_ToLeft from
            // the left end.
            result.Add(new BeePCChildEnt_Hoist(this, type, new XYZ(Hoist_Distance1_ToLeft, 
                Cube.YLength_Start + HangingPointEdge_Diff, -Height_Modify - Floor_Thickness),setting));
            // A count of 3 or more adds a second point further in from the left, and exactly 4
            // also adds one in from the right. Counts below 3 still give two points, and counts
            // above 4 give three.
            if (Hoist_Count >= 3)
            {
                result.Add(new BeePCChildEnt_Hoist(this, type, new XYZ(Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft,
                Cube.YLength_Start + HangingPointEdge_Diff, -Height_Modify - Floor_Thickness), setting));
            }
            if (Hoist_Count == 4)
            {
                result.Add(new BeePCChildEnt_Hoist(this, type, new XYZ(Width_Wall - Hoist_Distance1_ToRight - Hoist_Distance2_ToRight,
                Cube.YLength_Start + HangingPointEdge_Diff, -Height_Modify - Floor_Thickness),setting));
            }
            // The last point always sits Hoist_Distance1_ToRight from the right end; list order is
            // left, inner left, inner right, right.
            result.Add(new BeePCChildEnt_Hoist(this, type, new XYZ(Width_Wall - Hoist_Distance1_ToRight,
                Cube.YLength_Start + HangingPointEdge_Diff, -Height_Modify - Floor_Thickness), setting));
            return result;
        }
        #endregion

        #region 拉模
        public IBeePCChild_StructureLevel GetStructureLevel_Top()
        {
            // Top level marker at elevation 0.
            return new BeePCChildEnt_StructureLevel(this, 0d, "Hi结构板顶标高");
        }

        public IBeePCChild_StructureLevel GetStructureLevel_Bottom()
        {
            // Lower level marker one floor height below the top marker.
            return new BeePCChildEnt_StructureLevel(this, -Height_Floor, "Hi-1结构板顶标高");
        }
        #endregion

        #region 核心层定位线
        public IBeePCChild_CoreLine GetCoreLine()
        {
            // Core line point at Hoist_Core_Left in X, placed half the wall height below the hoist
            // Z level.
            return new BeePCChildEnt_CoreLine(this, new XYZ(Hoist_Core_Left, 0, -Height_Modify - Floor_Thickness - Height_Wall / 2));
        }
        #endregion

    }
}
