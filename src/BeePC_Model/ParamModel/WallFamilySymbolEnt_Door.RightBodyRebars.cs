/*
 * Builds the reinforcement children of a door wall: lacing bars tied to the left-side hoopings,
 * and sleeves, vertical bars and horizontal hoopings to the right of the door. Each getter returns
 * a new list of child entities placed from the host's dimension properties, with X along the wall,
 * Y across the thickness centred on zero, and a base Z of -Height_All + Height_Pedestal. Before
 * building, each getter sets the shared static BeePCChildEnt_Base_HaveID.IDCreator to its own
 * base. Getters that call another getter set this value after that call. Several groups take their
 * positions from other groups: the R2ZaL bars stand on the right sleeves, the R3a bars on the
 * Sleeve1 positions, and the 2GdL hoopings are measured from the R2GbL hoopings. Right-side
 * getters return empty lists when WallBodyType is 5, and the lacing getters do so when it is 6.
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
    /// 墙(含门)类族实体
    /// </summary>
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        /// <summary>
        /// 获取拉结筋3La
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3La()
        {
            // The left 2GbL and 2GdL hoopings are joined and then reversed, so the spacing walk
            // below runs in this list order; it does not sort by Z, and gaps are taken as absolute
            // Min.Z differences between neighbours.
            var hoopingHs = GetHoopingHs_2GbL().ToList();
            hoopingHs.AddRange(GetHoopingHs_2GdL());
            hoopingHs.Reverse();

            // = = =

            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            // A wall of body type 6 returns this list empty, and so does a wall with fewer than
            // two entries in RebarVs_X_Left, because the column loop below then never runs.
            List<BeePCChildEnt_Lacing> result = new List<BeePCChildEnt_Lacing>();

            // 翼墙时不生成拉结筋
            if (WallBodyType == 6)
                return result;

            // 竖筋索引
            List<double> xList = RebarVs_X_Left;

            // 两面钢筋延拉结筋方向的坐标
            double leftY = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge
                - HoopingH_DistanceToCenter_Left
                - (xList.Count <= 1 ? 0 : RebarV_3b_Diameter)
                - Hooping_Diameter_Left / 2
                - Lacing_3La_Diameter / 2;
            // leftY and rightY are the Y coordinates of the lacing ends on each face. Each starts
            // at that face's 2ZaL bar line and moves outward by the hooping offset, half a hooping
            // diameter and half a lacing diameter. Only leftY also subtracts RebarV_3b_Diameter
            // when there are two or more vertical bar positions.
            double rightY = Thickness / 2 - RebarV_2ZaL_Distance_ToEdge
                + HoopingH_DistanceToCenter_Left
                + Hooping_Diameter_Left / 2
                + Lacing_3La_Diameter / 2;

            // 拉结筋垂直方向布置间距计数
            double height = 400;

            // height starts at 400, so the first hooping always becomes a lacing row: any positive
            // gap to the next hooping pushes the total past 400, and a lone hooping matches 400
            // exactly. After a row is placed, height restarts from 0 and adds gaps until the next
            // gap would pass 400. Example with gaps of 150: rows at i = 0, 2, 4, each 300 apart.
            // All comparisons use a tolerance of 0.00328.
            for (int i = 0; i < hoopingHs.Count; i++)
            {
                IBeePCChild_Hooping_Wall currentHooping = hoopingHs[i];
                if (i != 0)
                    height += Math.Abs(hoopingHs[i].Min.Z - hoopingHs[i - 1].Min.Z);

                // 未超过垂直布置间距
                if (height.IsLessThanEqualTo(400, 0.00328))
                {
                    // 不是最后一个箍筋，且再扩大一段距离将超出间距，则布置拉结筋并重置总距离
                    // || 是最后一个箍筋，且正好达到距离要求，则布置拉结筋并重置总距离
                    if ((i != hoopingHs.Count - 1
                        && (height + Math.Abs(hoopingHs[i + 1].Min.Z - hoopingHs[i].Min.Z)).IsGreaterThan(400, 0.00328))
                        || (i == hoopingHs.Count - 1 && height.IsAlmostEqualTo(400, 0.00328)))
                    {
                        // 横筋索引
                        double width = 600; // 不必要增长的距离，用于遍历
                        // width is seeded so that it equals exactly 600 at j = 1, which means the
                        // bar at index 1 (not index 0) always gets a lacing. Width then restarts
                        // and adds gaps until the next gap would pass 600, or until the last bar
                        // lands exactly on 600. Example with X = 0, 200, 400, 600, 800: lacings at
                        // 200 and 800.
                        if (xList.Count >= 2)
                            width = 600 - Math.Abs(xList[1] - xList[0]);
                        for (int j = 1; j < xList.Count; j++)
                        {
                            width += Math.Abs(xList[j] - xList[j - 1]);
                            // 未超过水平布置间距
                            if (width.IsLessThanEqualTo(600, 0.00328))
                            {
                                // 不是最后一个竖筋，且再扩大一段距离将超出间距，则布置拉结筋并重置总距离
                                // || 是最后一个竖筋，且正好达到距离要求，则布置拉结筋并重置总距离
                                if ((j != xList.Count - 1
                                    && (width + Math.Abs(xList[j + 1] - xList[j])).IsGreaterThan(600, 0.00328))
                                    || (j == xList.Count - 1 && width.IsAlmostEqualTo(600, 0.00328)))
                                {
                                    // 要布置拉结筋的位置：此时当i小于箍筋个数时，设置箍筋底所在的位置。
                                    double rebarX = xList[j] - RebarV_3a_Diameter / 2 - Lacing_3La_Diameter / 2;
                                    // rebarX sits half a 3a bar diameter plus half a lacing
                                    // diameter toward smaller X from the vertical bar, so the two
                                    // lie side by side. rebarZ rests the lacing on top of the
                                    // hooping. Example: Min.Z 500, hooping diameter 10 and lacing
                                    // diameter 6 give Z 508.
                                    double rebarZ = currentHooping.Min.Z
                                        + currentHooping.Diameter / 2 + Lacing_3La_Diameter / 2;
                                    // Both ends are pulled inward from leftY and rightY by 2.5
                                    // lacing diameters each.
                                    result.Add(new BeePCChildEnt_Lacing((IBeePCHost)this,
                                        new XYZ(rebarX, leftY + Lacing_3La_Diameter * 2.5, rebarZ),
                                        new XYZ(rebarX, rightY - Lacing_3La_Diameter * 2.5, rebarZ),
                                        Lacing_3La_Diameter, Lacing_3La_HookLength, false));
                                    width = 0;
                                }
                            }
                        }
                        height = 0;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取拉结筋2LaL
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LaL()
        {
            // The 2GbL, 2GdL and bottom 2GdL hoopings each get a full row of lacings. The 2GaL
            // hoopings are kept in a separate list because each of them gets only one lacing, at
            // the second sleeve.
            var hoopingHs = GetHoopingHs_2GbL().ToList();
            hoopingHs.AddRange(GetHoopingHs_2GdL());
            hoopingHs.AddRange(GetHoopingHs_2GdL_Bottom());
            var hoopingHs_2GaLs = GetHoopingHs_2GaL().ToList();
            // Lacing X positions are read from the left sleeves by index. This list must hold at
            // least RebarV_2ZaL_Count - 1 entries, and at least two when any 2GaL hooping exists;
            // otherwise indexing throws ArgumentOutOfRangeException.
            var sleeves = GetSleeves_Left().ToList();

            // = = =

            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            List<BeePCChildEnt_Lacing> result = new List<BeePCChildEnt_Lacing>();

            // 翼墙时不生成拉结筋
            if (WallBodyType == 6)
                return result;

            // 两面钢筋延拉结筋方向的坐标
            double leftY = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge 
                - HoopingH_DistanceToCenter_Left
                - Hooping_Diameter_Left / 2
                - Lacing_2LaL_Diameter / 2;
            // Unlike GetLacings_3La, neither side here accounts for RebarV_3b_Diameter. Both ends
            // sit half a hooping diameter plus half a lacing diameter outside the hooping offset
            // from the 2ZaL bar line.
            double rightY = Thickness / 2 - RebarV_2ZaL_Distance_ToEdge 
                + HoopingH_DistanceToCenter_Left
                + Hooping_Diameter_Left / 2
                + Lacing_2LaL_Diameter / 2;

            foreach (IBeePCChild_Hooping_Wall hoopingH_2GbL in hoopingHs)
            {
                // Each hooping gets RebarV_2ZaL_Count - 1 lacings, one beside each sleeve except
                // the one at index RebarV_2ZaL_Count - 1. A count of 0 or 1 gives none. Example:
                // count 4 with 10 hoopings gives 30 lacings.
                for (int i = 0; i < RebarV_2ZaL_Count - 1; i++)
                {
                    // X is half a 2ZaL bar diameter plus half a lacing diameter toward smaller X
                    // from the sleeve origin. Z rests the lacing on the hooping, as in
                    // GetLacings_3La.
                    double pointX = sleeves[i].Origin.X - RebarV_2ZaL_Diameter / 2 - Lacing_2LaL_Diameter / 2;                    
                    double pointZ = hoopingH_2GbL.Min.Z + hoopingH_2GbL.Diameter / 2 + Lacing_2LaL_Diameter / 2;
                    result.Add(new BeePCChildEnt_Lacing((IBeePCHost)this,
                        new XYZ(pointX, leftY + Lacing_2LaL_Diameter * 2.5, pointZ),
                        new XYZ(pointX, rightY - Lacing_2LaL_Diameter * 2.5, pointZ),
                        Lacing_2LaL_Diameter, Lacing_2LaL_HookLength, false));
                }
            }
            foreach (IBeePCChild_Hooping_Wall hoopingH_2GaL in hoopingHs_2GaLs)
            {
                // Every 2GaL hooping gets a single lacing, placed beside the sleeve at index 1.
                double pointX = sleeves[1].Origin.X - RebarV_2ZaL_Diameter / 2 - Lacing_2LaL_Diameter / 2;
                double pointZ = hoopingH_2GaL.Min.Z + hoopingH_2GaL.Diameter / 2 + Lacing_2LaL_Diameter / 2;
                result.Add(new BeePCChildEnt_Lacing((IBeePCHost)this,
                    new XYZ(pointX, leftY + Lacing_2LaL_Diameter * 2.5, pointZ),
                    new XYZ(pointX, rightY - Lacing_2LaL_Diameter * 2.5, pointZ),
                    Lacing_2LaL_Diameter, Lacing_2LaL_HookLength, false));
            }        
            return result;
        }

        /// <summary>
        /// 右侧套筒
        /// </summary>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_Right()
        {
            // Sleeves are built in two passes, first on the -Y face and then on the +Y face, each
            // from the highest index down. The list therefore holds 2 × RebarV_R2ZaL_Count
            // sleeves, in descending X on each face. GetRebarVs_R2ZaL uses the same X, Y and order
            // for its bars.
            List<BeePCChildEnt_Sleeve> result = new List<BeePCChildEnt_Sleeve>();

            // 当翼墙时不生成套筒
            if (WallBodyType == 5)
                return result;

            // Example: Width_Left 1000, Width_Door 900, RebarV_R2ZaL_Distance_ToRight 50, spacing
            // 200 and count 3 give X = 2350, 2150, 1950. Every sleeve sits at the base Z.
            for (int i = RebarV_R2ZaL_Count - 1; i >= 0; i--)
            {
                // 套筒距离右端的偏移距离+总偏移距离+套筒直径的偏移距离
                double pX = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + (i) * RebarV_R2ZaL_Distance;
                // 套筒距离左端的偏移距离+基础偏移距离
                double pY = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge;
                // 墙顶底偏移距离+墙体层高-墙第一层高
                double pZ = -Height_All + Height_Pedestal;
                result.Add(new BeePCChildEnt_Sleeve(this,
                    new XYZ(pX, pY, pZ), Right_Sleeve_OutSideDiameter, Right_Sleeve_Height));
            }
            // Same X sequence as the first pass, mirrored onto the +Y face.
            for (int i = RebarV_R2ZaL_Count - 1; i >= 0; i--)
            {
                // 套筒距离右端的偏移距离+总偏移距离+套筒直径的偏移距离
                double pX = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + (i) * RebarV_R2ZaL_Distance;
                // 套筒距离左端的偏移距离+基础偏移距离
                double pY = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge;
                // 墙顶底偏移距离+墙体层高-墙第一层高
                double pZ = -Height_All + Height_Pedestal;
                result.Add(new BeePCChildEnt_Sleeve(this,
                    new XYZ(pX, pY, pZ), Right_Sleeve_OutSideDiameter, Right_Sleeve_Height));
            }
            return result;
        }

        /// <summary>
        /// 右侧4a钢筋上下套筒
        /// </summary>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Right()
        {
            // One sleeve is built per X in RebarVs_X_Right, alternating faces counted from the end
            // of the list. The last X takes the -Y face, the one before it the +Y face, and so on.
            // Example with four X values: indexes 0 to 3 map to +Y, -Y, +Y, -Y.
            List<BeePCChildEnt_Sleeve> result = new List<BeePCChildEnt_Sleeve>();

            // 当翼墙时不生成套筒
            if (WallBodyType == 5)
                return result;

            // 竖筋索引
            List<double> xList = RebarVs_X_Right;

            foreach (var x in xList)
            {
                // IndexOf returns the first match, so repeated X values all take the face of their
                // first occurrence and can place several sleeves at one point.
                double y = (xList.Count - 1 - xList.IndexOf(x)) % 2 == 0 ?
                    -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge
                    : Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge;
                double z = -Height_All + Height_Pedestal;
                result.Add(new BeePCChildEnt_Sleeve(this,
                    new XYZ(x, y, z), Right_Sleeve1_OutSideDiameter, Right_Sleeve1_Height));
            }
            return result;
        }

        /// <summary>
        /// 获取2zaR&2zb&3a竖筋
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Right()
        {
            // Concatenates the four right-side bar groups in a fixed order. Each getter resets
            // IDCreator to its own base (300, 350, 400, 450) before building its group.
            List<IBeePCChild_RebarV_Wall> result = new List<IBeePCChild_RebarV_Wall>();
            result.AddRange(GetRebarVs_R2ZaL());
            result.AddRange(GetRebarVs_R2ZbL());
            result.AddRange(GetRebarVs_R3a());
            result.AddRange(GetRebarVs_R3b());
            return result;
        }

        /// <summary>
        /// 获取2zaR(门右侧)竖筋
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R2ZaL()
        {
            // ID base 300 is also used by GetHoopingHs_R2GcL and GetLacings_2LaL.
            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            List<BeePCChildEnt_RebarV_Wall> result = new List<BeePCChildEnt_RebarV_Wall>();

            // 当翼墙时不生成2zaL
            if (WallBodyType == 5)
                return result;

            // The first pass builds the -Y face bars with the Bottom height, out type and hook
            // length. Each bar stands at a sleeve from GetSleeves_Right and starts at the sleeve Z
            // plus Right_Sleeve_Height minus Right_Sleeve_Depth_L2.
            for (int i = RebarV_R2ZaL_Count - 1; i >= 0; i--)
            {
                // 竖筋距离左端的偏移距离+总偏移距离+竖筋直径的偏移距离
                double pX = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + (i) * RebarV_R2ZaL_Distance;
                // 竖筋距离左端的偏移距离+基础偏移距离
                double pY = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge;
                // 墙顶底偏移距离+墙体层高-墙第一层高+墙套筒层高
                double pZ = -Height_All + Height_Pedestal + Right_Sleeve_Height - Right_Sleeve_Depth_L2;
                // The last argument is RebarV_OutLength_Bottom, shortened by 2.5 ×
                // RebarV_2ZaL_Diameter whenever the out type is nonzero. Example: 300 with out
                // type 1 and diameter 16 gives 260; with out type 0 it stays 300.
                result.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_R2ZaL_Diameter,
                    new XYZ(pX, pY, pZ),
                    new XYZ(pX, pY, pZ + RebarV_R2ZaL_Bottom_Height),
                    RebarV_R2ZaL_Bottom_OutType, RebarV_R2ZaL_Bottom_HookLength,
                    RebarV_OutLength_Bottom - (RebarV_R2ZaL_Bottom_OutType != 0 ? RebarV_2ZaL_Diameter * 2.5 : 0)));
            }
            // The second pass mirrors the first on the +Y face, using the Top height, out type and
            // hook length with RebarV_OutLength_Top.
            for (int i = RebarV_R2ZaL_Count - 1; i >= 0; i--)
            {
                // 竖筋距离左端的偏移距离+总偏移距离+竖筋直径的偏移距离
                double pX = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + (i) * RebarV_R2ZaL_Distance;
                // 竖筋距离左端的偏移距离+基础偏移距离
                double pY = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge;
                // 墙顶底偏移距离+墙体层高-墙第一层高+墙套筒层高
                double pZ = -Height_All + Height_Pedestal + Right_Sleeve_Height - Right_Sleeve_Depth_L2;
                result.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_R2ZaL_Diameter,
                    new XYZ(pX, pY, pZ),
                    new XYZ(pX, pY, pZ + RebarV_R2ZaL_Top_Height),
                    RebarV_R2ZaL_Top_OutType, RebarV_R2ZaL_Top_HookLength,
                    RebarV_OutLength_Top - (RebarV_R2ZaL_Top_OutType != 0 ? RebarV_2ZaL_Diameter * 2.5 : 0)));
            }
            return result;
        }

        /// <summary>
        /// 获取2zbR(门右侧靠墙边的两根)竖筋
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R2ZbL()
        {
            // ID base 350 is shared with GetHoopingHs_R2GbL.
            BeePCChildEnt_Base_HaveID.IDCreator = 350;
            List<BeePCChildEnt_RebarV_Wall> result = new List<BeePCChildEnt_RebarV_Wall>();

            // 当翼墙时不生成C类筋
            if (WallBodyType == 5)
                return result;

            // 控制显示参数，当为否，则不显示
            if (RebarV_R2ZbL_IsVisible == 0)
                return result;

            // 打开部分宽度
            double width = Width_Wall - RebarV_R2ZbL_Distance_ToLeft;
            // 两面钢筋分别在墙体垂直方向距离
            double retain = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge;
            // Builds two bars at the same X, Width_Wall - RebarV_R2ZbL_Distance_ToLeft, one on
            // each face. Both start RebarV_Distance_ToBottom_Right above the base Z, are
            // RebarV_R2ZbL_Height tall, and are passed zero for out type, hook length and out
            // length.
            double protect = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge;
            // 两面钢筋距离第一个墙模基准面高度
            double height = -Height_All + Height_Pedestal + RebarV_Distance_ToBottom_Right;
            result.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_R2ZbL_Diameter,
                new XYZ(width, retain, height),
                new XYZ(width, retain, height + RebarV_R2ZbL_Height),
                0, 0, 0));
            result.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_R2ZbL_Diameter,
                new XYZ(width, protect, height),
                new XYZ(width, protect, height + RebarV_R2ZbL_Height),
                0, 0, 0));
            return result;
        }

        /// <summary>
        /// 获取3ai(门右侧上方水平方向的)竖筋
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R3a()
        {
            // ID base 400 is also used by GetHoopingHs_R2GdL.
            BeePCChildEnt_Base_HaveID.IDCreator = 400;
            List<BeePCChildEnt_RebarV_Wall> result = new List<BeePCChildEnt_RebarV_Wall>();

            // 当翼墙时不生成C类筋
            if (WallBodyType == 5)
                return result;

            // 竖筋索引
            List<double> xList = RebarVs_X_Right;

            // Each bar pairs with a sleeve from GetSleeve1s_Right: it has the same X and the same
            // face parity, and starts at the sleeve Z plus Right_Sleeve1_Height minus
            // Right_Sleeve1_Depth_L2.
            foreach (var x in xList)
            {
                // 分别在两面墙
                double y = (xList.Count - 1 - xList.IndexOf(x)) % 2 == 0 ?
                    -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge
                    : Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge;
                // The same parity selects the parameter set. Bars with an even Count - 1 - index
                // (the -Y face, including the last X) take the Bottom height, out type, hook
                // length and out length; odd ones take the Top set. Out length loses 2.5 ×
                // RebarV_R3a_Diameter when the chosen out type is nonzero, and repeated X values
                // follow the IndexOf rule.
                double height = (xList.Count - 1 - xList.IndexOf(x)) % 2 == 0 ?
                    RebarV_R3a_Bottom_Height
                    : RebarV_R3a_Top_Height;
                // 墙顶底偏移距离+墙体层高-墙第一层高+墙套筒层高
                double z = -Height_All + Height_Pedestal + Right_Sleeve1_Height - Right_Sleeve1_Depth_L2;
                result.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3a_Diameter,
                    new XYZ(x, y, z),
                    new XYZ(x, y, z + height),
                    (xList.Count - 1 - xList.IndexOf(x)) % 2 == 0 ?
                    RebarV_R3a_Bottom_OutType : RebarV_R3a_Top_OutType,
                    (xList.Count - 1 - xList.IndexOf(x)) % 2 == 0 ?
                    RebarV_R3a_Bottom_HookLength : RebarV_R3a_Top_HookLength,
                    (xList.Count - 1 - xList.IndexOf(x)) % 2 == 0 ?
                    RebarV_OutLength_Bottom - (RebarV_R3a_Bottom_OutType != 0 ? RebarV_R3a_Diameter * 2.5 : 0) :
                    RebarV_OutLength_Top - (RebarV_R3a_Top_OutType != 0 ? RebarV_R3a_Diameter * 2.5 : 0)));
            }
            return result;
        }

        /// <summary>
        /// 获取3bi(门右侧上方过箍筋2GcL的)竖筋
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_R3b()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 450;
            List<BeePCChildEnt_RebarV_Wall> result = new List<BeePCChildEnt_RebarV_Wall>();

            // 当翼墙时不生成C类筋
            if (WallBodyType == 5)
                return result;

            // 竖筋索引
            List<double> xList = RebarVs_X_Right;

            // 分别偏移距离和重叠距离
            double retain = xList.Count == 1 ?
                // 单行3a不与箍筋连接，故直接指向钢筋
                -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge :
                -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge
                    - HoopingH_R2GcL_DistanceToCenter
                    + Hooping_Diameter_Right / 2
                    - RebarV_R3b_Diameter / 2;
            // With a single X, each bar lies on its face's 2ZaL bar line. With more X values,
            // retain is the -Y bar line minus HoopingH_R2GcL_DistanceToCenter, plus half a right
            // hooping diameter, minus half a 3b diameter; protect mirrors this on the +Y face.
            double protect = xList.Count == 1 ?
                // 单行3a不与箍筋连接，故直接指向钢筋
                Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge :
                Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge
                    + HoopingH_R2GcL_DistanceToCenter
                    - Hooping_Diameter_Right / 2
                    + RebarV_R3b_Diameter / 2;

            // The face parity is the reverse of GetRebarVs_R3a: an even Count - 1 - index gets the
            // +Y value here, so each 3b bar sits on the opposite face from the 3a bar at the same
            // X. Its length reuses RebarV_R2ZbL_Height.
            foreach (var x in xList)
            {
                // 分别在两面墙
                double y = (xList.Count - 1 - xList.IndexOf(x)) % 2 == 0 ?
                    protect
                    : retain;
                // 墙顶底偏移距离+墙体层高-墙第一层高
                double z = -Height_All + Height_Pedestal + RebarV_Distance_ToBottom_Right;
                result.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_R3b_Diameter,
                    new XYZ(x, y, z),
                    new XYZ(x, y, z + RebarV_R2ZbL_Height),
                    0, 0, 0));
            }
            return result;
        }

        /// <summary>
        /// 获取箍筋类型族实体
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Right()
        {
            // Concatenates five hooping groups. R2GdL and R2GdL_Bottom each call
            // GetHoopingHs_R2GbL again internally, then set their own ID base afterwards.
            List<IBeePCChild_Hooping_Wall> result = new List<IBeePCChild_Hooping_Wall>();
            result.AddRange(GetHoopingHs_R2GcL());
            result.AddRange(GetHoopingHs_R2GbL());
            result.AddRange(GetHoopingHs_R2GdL());
            result.AddRange(GetHoopingHs_R2GdL_Bottom());
            result.AddRange(GetHoopingHs_R2GaL());
            return result;
        }

        /// <summary>
        /// 获取2GcL箍筋类型族实体
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GcL()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            List<BeePCChildEnt_Hooping_Wall> result = new List<BeePCChildEnt_Hooping_Wall>();

            // 当翼墙时不生成箍筋
            if (WallBodyType == 5)
                return result;

            // 竖筋索引
            List<double> xList = RebarVs_X_Right;

            // 转弯半径
            double turnRadius = HoopingH_R2GcL_TurnRadius;
            // 长度，方向向右
            double width = Width_Wall + HoopingH_R2GcL_b2;
            // 左偏移距离
            double left = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight - HoopingH_R2GcL_DistanceToCenter;
            // 两面箍筋分别在墙体垂直方向距离，且靠近中轴线的偏移距离
            double retain = xList.Count > 1 ? -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge
                    - HoopingH_DistanceToCenter_Right - RebarV_R3b_Diameter - Hooping_Diameter_Right
                : -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge - HoopingH_R2GcL_DistanceToCenter;
            // With several X positions, retain moves outward from the bar line by
            // HoopingH_DistanceToCenter_Right plus one 3b diameter and one hooping diameter,
            // leaving room for the 3b bars. With a single X it uses
            // HoopingH_R2GcL_DistanceToCenter instead. protect mirrors retain on the +Y face.
            double protect = xList.Count > 1 ? Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge
                    + HoopingH_DistanceToCenter_Right + RebarV_R3b_Diameter + Hooping_Diameter_Right
                 : Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge + HoopingH_R2GcL_DistanceToCenter;
            // 距离下方钢筋的距离
            double height = -Height_All + Height_Pedestal + HoopingH_R2GcL_Distance_ToBottom;

            // The hooping spans from the first R2ZaL bar X minus HoopingH_R2GcL_DistanceToCenter
            // to Width_Wall + HoopingH_R2GcL_b2, at a single Z. It uses its own turn radius,
            // whereas the other hoopings use 2.5 hooping diameters.
            result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, turnRadius,
                new XYZ(left, retain, height),
                new XYZ(width, protect, height),
                Hooping_Type_Right, 2, HoopingH_R2GcL_HookLength));
            // A second 2GcL hooping is added HoopingH_R2GcL_Distance higher only when
            // HoopingH_R2GcL_IsLastVisible is 1.
            if (HoopingH_R2GcL_IsLastVisible == 1)
                result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, turnRadius,
                    new XYZ(left, retain, height + HoopingH_R2GcL_Distance),
                    new XYZ(width, protect, height + HoopingH_R2GcL_Distance),
                    Hooping_Type_Right, 2, HoopingH_R2GcL_HookLength));
            return result;
        }

        /// <summary>
        /// 获取2GbL箍筋类型族实体
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GbL()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 350;
            List<BeePCChildEnt_Hooping_Wall> result = new List<BeePCChildEnt_Hooping_Wall>();

            // 当翼墙时不生成箍筋
            if (WallBodyType == 5)
                return result;

            // count + 1 hoopings are placed at HoopingH_R2GbL_Distance spacing within Height_Door.
            // Example: door 2100, offsets 50 and 100, spacing 200 give (2100 - 150) / 200 = 9.75,
            // floored to 9, so 10 hoopings at +150, +350, …, +1950 above the base Z. A negative
            // count yields none.
            double count = Math.Floor(
                (Height_Door - HoopingH_R2GcL_Distance_ToBottom - HoopingH_R2GbL_Distance_To2GcL)
                / HoopingH_R2GbL_Distance);

            // 长度，方向向右
            double width = Width_Wall + HoopingH_R2GcL_b2;
            // 左偏移距离
            double left = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight - HoopingH_DistanceToCenter_Right;
            // 两面箍筋分别在墙体垂直方向距离，且靠近中轴线的偏移距离
            double retain = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge
                - HoopingH_DistanceToCenter_Right;
            double protect = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge
                 + HoopingH_DistanceToCenter_Right;

            // With a positive spacing, Z rises with i, so the last entry is the highest.
            // GetHoopingHs_R2GdL relies on Last(), and GetHoopingHs_R2GdL_Bottom relies on the
            // first three entries.
            for (int i = 0; i <= count; i++)
            {
                // 距离下方钢筋的距离
                double height = -Height_All + Height_Pedestal + HoopingH_R2GcL_Distance_ToBottom
                + HoopingH_R2GbL_Distance_To2GcL + (i) * HoopingH_R2GbL_Distance;
                result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5,
                    new XYZ(left, retain, height),
                    new XYZ(width, protect, height),
                    Hooping_Type_Right, 2, HoopingH_R2GbL_HookLength));
            }
            return result;
        }

        /// <summary>
        /// 获取2GdL箍筋类型族实体
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GdL()
        {
            // R2GbL is fetched before the ID base is set to 400, because its own IDCreator
            // assignment would otherwise replace that value. Its last hooping anchors every 2GdL
            // position and must exist, since Last() throws InvalidOperationException on an empty
            // sequence.
            var hoopingHs_L = GetHoopingHs_R2GbL();

            BeePCChildEnt_Base_HaveID.IDCreator = 400;
            List<BeePCChildEnt_Hooping_Wall> result = new List<BeePCChildEnt_Hooping_Wall>();

            // 当翼墙时不生成箍筋
            if (WallBodyType == 5)
                return result;

            // height is the absolute vertical span from the first 2GdL hooping, which sits
            // HoopingH_R2GdL_Distance_To2GbL above the last 2GbL, up to the top hooping at pZ1.
            double height = Math.Abs(hoopingHs_L.Last().Min.Z +
               Height_Modify + Height_Floor + HoopingH_R2GdL_Distance_ToTop + HoopingH_R2GdL_Distance_To2GbL);

            // 可布置2GbL的高度
            double count = Math.Floor(height / HoopingH_R2GbL_Distance);

            // 除去2GbL高度剩余的可布置高度
            double heightLocal = height - count * HoopingH_R2GbL_Distance;

            // 当第一个箍筋距离第一个箍筋大于一倍的2GbL间距时，将其均分
            if (!heightLocal.IsAlmostEqualTo(0, 0.00328))
            {
                // A nonzero remainder is merged with the last full gap and split in two. With no
                // remainder, count still drops by one because the top hooping at pZ1 takes the
                // last slot. Example: span 1000, spacing 300 give count 3 and remainder 100, so
                // count becomes 2 and heightLocal 200. Hoopings go at +0, +300, +600, an extra at
                // +800, and the top at +1000.
                count -= 1;
                heightLocal = (heightLocal + HoopingH_R2GbL_Distance) / 2;
            }
            else
            {
                count -= 1;
            }

            // 长度，方向向右
            double width = HoopingH_R2GdL_IsOut==1?
                Width_Wall + HoopingH_R2GcL_b2: Width_Wall - RebarV_R2ZbL_Distance_ToLeft
                + (HoopingH_TurnRadius_Right - Math.Sqrt(Math.Pow(
                HoopingH_TurnRadius_Right - Hooping_Diameter_Right / 2 - RebarV_R2ZbL_Diameter / 2, 2) -
                Math.Pow(HoopingH_TurnRadius_Right - HoopingH_DistanceToCenter_Right, 2)));
            // 左偏移距离
            double left = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight - HoopingH_DistanceToCenter_Right;
            // 两面箍筋分别在墙体垂直方向距离，且靠近中轴线的偏移距离
            double retain = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge
                - HoopingH_DistanceToCenter_Right;
            double protect = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge
                 + HoopingH_DistanceToCenter_Right;

            // With HoopingH_R2GdL_IsOut at 1, the hooping reaches Width_Wall + HoopingH_R2GcL_b2.
            // Otherwise it ends at the 2ZbL bar X plus the turn radius minus a Pythagorean term;
            // Math.Sqrt returns NaN if that term's argument is negative. If the 2ZbL bars are
            // hidden and IsOut is 0, the end moves to HoopingH_DistanceToCenter_Right past the
            // last R2ZaL bar X.
            if (RebarV_R2ZbL_IsVisible == 0 && HoopingH_R2GdL_IsOut == 0)
                width = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + HoopingH_DistanceToCenter_Right + (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance;

            // Regular hoopings at HoopingH_R2GbL_Distance spacing, starting at the first 2GdL
            // position.
            for (int i = 0; i <= count; i++)
            {
                // 距离下方钢筋的距离
                double pZ = hoopingHs_L.Last().Min.Z + HoopingH_R2GdL_Distance_To2GbL + i * HoopingH_R2GbL_Distance;
                result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5,
                    new XYZ(left, retain, pZ),
                    new XYZ(width, protect, pZ),
                    HoopingH_R2GdL_Type, 2, HoopingH_R2GdL_HookLength));
            }
            // 除去2GbL高度剩余的可布置高度
            if (!heightLocal.IsAlmostEqualTo(0, 0.00328) && HoopingH_R2GdL_Last_IsVisible == 1)
            {
                // The extra hooping sits heightLocal above the last regular one. It is added only
                // when there was a remainder and HoopingH_R2GdL_Last_IsVisible is 1.
                double heightL = hoopingHs_L.Last().Min.Z + HoopingH_R2GdL_Distance_To2GbL + count * HoopingH_R2GbL_Distance + heightLocal;
                result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5,
                    new XYZ(left, retain, heightL),
                    new XYZ(width, protect, heightL),
                    HoopingH_R2GdL_Type, 2, HoopingH_R2GdL_HookLength));
            }

            // The top hooping is always added, HoopingH_R2GdL_Distance_ToTop below -Height_Modify
            // - Height_Floor, regardless of count.
            double pZ1 = -Height_Modify - Height_Floor - HoopingH_R2GdL_Distance_ToTop;
            result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5,
                    new XYZ(left, retain, pZ1),
                    new XYZ(width, protect, pZ1),
                    HoopingH_R2GdL_Type, 2, HoopingH_R2GdL_HookLength));
            return result;
        }

        /// <summary>
        /// 7.获取2GdL(底部)箍筋类型族实体
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GdL_Bottom()
        {
            // At least three R2GbL hoopings are required, or ElementAt throws
            // ArgumentOutOfRangeException. They are fetched before the ID base is set to 450.
            var hoopingHs_L = GetHoopingHs_R2GbL();

            BeePCChildEnt_Base_HaveID.IDCreator = 450;
            List<BeePCChildEnt_Hooping_Wall> result = new List<BeePCChildEnt_Hooping_Wall>();

            // 当翼墙时不生成箍筋
            if (WallBodyType == 5)
                return result;


            // 距离下方钢筋的距离
            double pZ1 = (hoopingHs_L.ElementAt(0).Min.Z + hoopingHs_L.ElementAt(1).Min.Z) / 2;
            // Each bottom hooping sits midway between two neighbouring 2GbL hoopings. Example: Z
            // values of 150, 350 and 550 give 250 and 450.
            double pZ11 = (hoopingHs_L.ElementAt(1).Min.Z + hoopingHs_L.ElementAt(2).Min.Z) / 2;

            // 长度，方向向右
            double width = Width_Wall - RebarV_R2ZbL_Distance_ToLeft
                + (HoopingH_TurnRadius_Right - Math.Sqrt(Math.Pow(
                HoopingH_TurnRadius_Right - Hooping_Diameter_Right / 2 - RebarV_R2ZbL_Diameter / 2, 2) -
                Math.Pow(HoopingH_TurnRadius_Right - HoopingH_DistanceToCenter_Right, 2)));
            // 左偏移距离
            double left = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight - HoopingH_DistanceToCenter_Right;
            // 两面箍筋分别在墙体垂直方向距离，且靠近中轴线的偏移距离
            double retain = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge
                - HoopingH_DistanceToCenter_Right;
            double protect = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge
                 + HoopingH_DistanceToCenter_Right;

            // The end X uses the same non-out formula as GetHoopingHs_R2GdL, but there is no IsOut
            // option. Hiding the 2ZbL bars alone moves the end to HoopingH_DistanceToCenter_Right
            // past the last R2ZaL bar.
            if (RebarV_R2ZbL_IsVisible == 0)
                width = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + HoopingH_DistanceToCenter_Right + (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance;

            // Unlike the other hooping groups, the type, the following integer and the hook length
            // are fixed at 1, 1 and 0 instead of being read from properties.
            result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5,
                    new XYZ(left, retain, pZ1),
                    new XYZ(width, protect, pZ1),
                    1, 1, 0));
            result.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5,
                    new XYZ(left, retain, pZ11),
                    new XYZ(width, protect, pZ11),
                    1, 1, 0));
            return result;
        }
    }
}
