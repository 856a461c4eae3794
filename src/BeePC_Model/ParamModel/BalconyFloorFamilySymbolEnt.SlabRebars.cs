/*
 * Turns the symbol's dimension and reinforcement properties into child element objects: one for
 * the slab body, one for its front outline, and lists of rebar lines for bar layers 1, 3 and 2.
 * Layers 1 and 3 each have an evenly spaced run plus up to four individually placed side bars.
 * Layer 2 runs crosswise, with two end bars, spaced middle bars and a closing bar. Each rebar
 * method first writes its own base value into the static BeePCChildEnt_Base_HaveID.IDCreator,
 * before any rebar is constructed. In the side-bar and main-bar methods, type only decides which
 * of the built bars are returned.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor, IBeePCHost
    {

        /// <summary>
        /// 准备空调板图元参数
        /// </summary>
        /// <returns>空调板图元参数</returns>
        public IBeePCChild_BalconyCement GetBalconyFloor()
        {
            // Copies the symbol's current property values straight into the body element. The only
            // values read from elsewhere are the three beam heights, taken from the left, right
            // and middle entries of Edgebanding. Q1LeftTop and its siblings are passed on as
            // LeftQ1_Up, LeftQ1_Down and so on, so the element sees them under different names.
            BeePCChildEnt_BalconyCement c = new BeePCChildEnt_BalconyCement(this)
            {
                Cube = Cube,
                BalconyWidth = BalconyWidth,
                BalconyLength = BalconyLength,
                BalconyType = BalconyType,
                FlangingType = FlangingType,
                TrussRows = TrussRows,
                BalconyThickness = BalconyThickness,
                PouringThickness = PouringThickness,

                LeftQ1_Up = Q1LeftTop,
                LeftQ1_Down = Q1LeftBottom,
                RightQ1_Up = Q1RightTop,
                RightQ1_Down = Q1RightBottom,
                Q2 = Q2,
                Q3 = Q3,
                Q5 = Q5,
                Q6 = Q6,
                TopEdgebandingLeft = TopEdgebandingLeft,
                TopEdgebandingRight = TopEdgebandingRight,
                BottomEdgebandingLeft = BottomEdgebandingLeft,
                BottomEdgebandingRight = BottomEdgebandingRight,
                EdgebandingWidth = EdgebandingWidth,
                EdgebandingWidthLeft = EdgebandingWidthLeft,
                EdgebandingWidthRight = EdgebandingWidthRight,
                EdgebandingHeight = EdgebandingHeight,

                LeftBeamHeight = Edgebanding.EdgebandingLeft.BeamHeight,
                RightBeamHeight = Edgebanding.EdgebandingRight.BeamHeight,
                BeamHeight = Edgebanding.Edgebanding.BeamHeight,
                BeamWidth = BeamWidth,

                FloorEdgeLeft = FloorEdgeLeft,
                FloorEdgeRight = FloorEdgeRight


            };
            return c;
        }

        /// <summary>
        /// 准备空调板立面图元参数
        /// </summary>
        /// <param name="inborderDashed">内侧封边虚线</param>
        /// <param name="istopview">是否为顶视图</param>
        /// <returns>空调板图元参数</returns>
        public IBeePCChild_BalconyCement_Front GetBalconyFloor_Front(bool inborderDashed, bool istopview)
        {
            // Each side-dependent value comes from the top set when istopview is true and from the
            // bottom set otherwise. For the bottom view, both beam widths fall back to the single
            // BeamWidth.
            var left_q1 = istopview ? Q1LeftTop : Q1LeftBottom;
            var right_q1 = istopview ? Q1RightTop : Q1RightBottom;
            var left_edgewidth = istopview ? TopEdgebandingLeft : BottomEdgebandingLeft;
            var right_edgewidth = istopview ? TopEdgebandingRight : BottomEdgebandingRight;
            var left_beamwidth = istopview ? EdgebandingWidthLeft : BeamWidth;
            var right_beamwidth = istopview ? EdgebandingWidthRight : BeamWidth;

            // When the left Q1 reaches the full BalconyLength, the outline starts inside the left
            // edge band, at its width; otherwise it starts at x = 0. The start y uses the Top Q1
            // values whatever istopview is: the right one for FlangingType 2 and the left one for
            // any other type. Example: BalconyLength 600, left Q1 600 and left band 50 give start
            // x 50, while left Q1 400 gives 0.
            XYZ _startPoint = new XYZ(left_q1 >= BalconyLength ? left_edgewidth : 0, FlangingType == 2 ? -Q1RightTop : -Q1LeftTop, Cube.ZLength_End);
            // Mirrors the start rule on the right side: a right Q1 of at least BalconyLength pulls
            // the end x in from BalconyWidth by the right band width. The end y is the far edge at
            // -BalconyLength.
            XYZ _endPoint = new XYZ(right_q1 >= BalconyLength ? BalconyWidth - right_edgewidth : BalconyWidth, -BalconyLength, Cube.ZLength_End);
            // The inner outline differs from the outer one only where Q1 is short. There it is
            // inset by the beam width instead of sitting on the slab edge. The inner end y is also
            // raised by EdgebandingWidth from the far edge.
            XYZ _innerstartPoint = new XYZ(left_q1 >= BalconyLength ? left_edgewidth : left_beamwidth, FlangingType == 2 ? -Q1RightTop : -Q1LeftTop, Cube.ZLength_End);
            XYZ _innerendPoint = new XYZ(right_q1 >= BalconyLength ? BalconyWidth - right_edgewidth : BalconyWidth - right_beamwidth, -BalconyLength + EdgebandingWidth, Cube.ZLength_End);

            //BCC_梁体立面
            BeePCChild_BalconyCement_Front ent_balconyFront = new BeePCChild_BalconyCement_Front(this, _startPoint, _endPoint, _innerstartPoint, _innerendPoint, FlangingType, inborderDashed);

            return ent_balconyFront;
        }
        /// <summary>
        /// 准备桁架筋1图元参数
        /// </summary>
        /// <returns>桁架筋1图元参数</returns>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_1(int type = 0)
        {
            // Writes the shared static IDCreator before any rebar is constructed. Each rebar
            // method writes its own base (50, 100, 90, 140, 150), so the value the constructors
            // see depends on which method ran last.
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            List<IBeePCChild_BalconyRebar> list_rebars = new List<IBeePCChild_BalconyRebar>();

            var xstart = Rebar1DistanceLeft;
            // Bars run along y. Each starts Rebar1LineLength before the inner face of the far edge
            // band (-BalconyLength + EdgebandingWidth) and is Rebar1Length long, and the same
            // Rebar1LineLength is later passed as StartOutLength.
            var ystart = -BalconyLength + EdgebandingWidth - Rebar1LineLength;
            // The depth computed next puts the bar centre ProtectBoardThickness plus half of
            // Rebar1Diameter below the z = -Q2 level.
            var yend = ystart + Rebar1Length;

            //注意原本z量的负方向是指向板外的，所以应该加个负号
            var zoffset = -ProtectBoardThickness - Rebar1Diameter / 2 - Q2;


            // The run spans from Rebar1DistanceLeft to xend. The bar at xend itself is always
            // added after the loop, so the loop only places the bars before it.
            double xend = BalconyWidth - Rebar1DistanceRight;
            // The loop ends only through the break, or at once when the first position is already
            // at or past xend; in that case the list holds just the closing bar at xend.
            while (xstart < xend)
            {
                bool breakflag = false;
                // When a full step would reach or pass xend, the last spaced bar is moved to
                // halfway between the previous bar and xend, so no gap exceeds one space. Example:
                // xend 900, start 100 and space 250 give bars at 100, 350 and 600, then 750
                // instead of 850, then 900 after the loop.
                if (xstart + Rebar1Space >= xend)
                {
                    // If the very first step already overshoots, the halfway point is taken from
                    // one space before the start, so no bar lands at Rebar1DistanceLeft. Example:
                    // start 100, xend 200 and space 250 give -150 + 350 / 2 = 25, then 200.
                    xstart -= Rebar1Space;
                    xstart += (xend - xstart) / 2;
                    breakflag = true;
                }
                // A start hook exists when Rebar1Angle is not within 0.00328 of 0, and an end hook
                // when Rebar1AngleUp is not. Each direction code is 1 for about 90, 2 for about
                // -90 and 0 for any other angle. Both hooks use Rebar1HookLineLength.
                var r = new BeePCChildEnt_BalconyRebar(this,
                    new XYZ(xstart, ystart, zoffset),
                    new XYZ(xstart, yend, zoffset),
                    Rebar1Diameter,
                    !Rebar1Angle.IsAlmostEqualTo(0, 0.00328), !Rebar1AngleUp.IsAlmostEqualTo(0, 0.00328),
                    Rebar1HookLineLength,
                    Rebar1HookLineLength,
                    Rebar1Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1Angle.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                    Rebar1AngleUp.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1AngleUp.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0)
                    )
                {
                    // StartOutLength matches the amount ystart was moved back from the band face,
                    // while EndOutLength comes separately from Rebar1OutLength.
                    StartOutLength = Rebar1LineLength,
                    EndOutLength = Rebar1OutLength,
                };
                list_rebars.Add(r);
                xstart = xstart + Rebar1Space;
                if (breakflag)
                {
                    break;
                }
            }

            // The closing bar sits exactly at xend, with the same hooks and out lengths as the
            // spaced bars, so it is present even when the loop placed none.
            var r1 = new BeePCChildEnt_BalconyRebar(this, new XYZ(xend, ystart, zoffset), new XYZ(xend, yend, zoffset), Rebar1Diameter,
                !Rebar1Angle.IsAlmostEqualTo(0, 0.00328), !Rebar1AngleUp.IsAlmostEqualTo(0, 0.00328), Rebar1HookLineLength, Rebar1HookLineLength,
                Rebar1Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1Angle.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                Rebar1AngleUp.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1AngleUp.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0))
            {
                StartOutLength = Rebar1LineLength,
                EndOutLength = Rebar1OutLength,

            };
            list_rebars.Add(r1);

            return list_rebars;
        }
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_3(int type = 0)
        {
            // Lays out bar layer 3 with the same spacing and halving scheme as GetRebars_1, using
            // IDCreator base 100.
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            List<IBeePCChild_BalconyRebar> list_rebars = new List<IBeePCChild_BalconyRebar>();
            var xstart = Rebar3DistanceLeft;
            var ystart = -BalconyLength + EdgebandingWidth - Rebar3LineLength;
            var yend = ystart + Rebar3Length;
            // Bar 3 sits near the other face. Starting from z = -BalconyThickness, it rises by the
            // cover, a full Rebar4Diameter and half of Rebar3Diameter, then shifts by -Q2 like bar
            // 1. Example: thickness 120, cover 15, Rebar4 8, Rebar3 10 and Q2 0 give -120 + 15 + 8
            // + 5 = -92.
            var zoffset = -BalconyThickness + ProtectBoardThickness + Rebar4Diameter + Rebar3Diameter / 2 - Q2;
            double xend = BalconyWidth - Rebar3DistanceRight;
            while (xstart < xend)
            {
                bool breakflag = false;
                if (xstart + Rebar3Space >= xend)
                {
                    xstart -= Rebar3Space;
                    xstart += (xend - xstart) / 2;
                    breakflag = true;
                }
                // Bar 3 gets only a start hook, decided and oriented by Rebar3Angle with the same
                // 0.00328 tolerance. The end hook is off, with zero length and direction 0.
                var r = new BeePCChildEnt_BalconyRebar(this,
                    new XYZ(xstart, ystart, zoffset),
                    new XYZ(xstart, yend, zoffset),
                    Rebar3Diameter,
                    !Rebar3Angle.IsAlmostEqualTo(0, 0.00328),
                    false,
                    Rebar3HookLineLength,
                    0,
                    Rebar3Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar3Angle.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                    0
                    )
                {
                    StartOutLength = Rebar3LineLength,
                    EndOutLength = Rebar3OutLength,
                };
                list_rebars.Add(r);
                xstart = xstart + Rebar3Space;
                if (breakflag)
                {
                    break;
                }
            }
            // The closing bar recomputes BalconyWidth - Rebar3DistanceRight, which equals xend.
            var r1 = new BeePCChildEnt_BalconyRebar(this, new XYZ(BalconyWidth - Rebar3DistanceRight, ystart, zoffset), new XYZ(BalconyWidth - Rebar3DistanceRight, yend, zoffset),
                Rebar3Diameter,
                !Rebar3Angle.IsAlmostEqualTo(0, 0.00328),
                false,
                Rebar3HookLineLength,
                0,
                Rebar3Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar3Angle.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                0)
            {
                StartOutLength = Rebar3LineLength,
                EndOutLength = Rebar3OutLength,

            };

            list_rebars.Add(r1);

            return list_rebars;
        }
        /// <summary>
        /// 准备桁架筋1左右侧图元参数
        /// </summary>
        /// <param name="type">0：准备全部图元；1：准备除右侧之外的图元；2：准备除左侧之外的图元；</param>
        /// <returns>桁架筋1左右侧图元参数</returns>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_1LR(int type = 0)
        {
            // Side bars are placed one by one rather than spaced: up to two measured from
            // Cube.XLength_Start on the left and two from Cube.XLength_End on the right. Each is
            // built only when its visibility flag equals 1.
            BeePCChildEnt_Base_HaveID.IDCreator = 90;
            List<IBeePCChild_BalconyRebar> list_rebars = new List<IBeePCChild_BalconyRebar>();

            // y uses the left-side line and bar lengths. The depth matches the spaced bar 1 run.
            var ystart = -BalconyLength + EdgebandingWidth - Rebar1LineLength_Left;
            var yend = ystart + Rebar1Length_Left;
            //注意原本z量的负方向是指向板外的，所以应该加个负号
            var zoffset = -ProtectBoardThickness - Rebar1Diameter / 2 - Q2;

            if (Rebar1VisibleLeft1 == 1)
            {
                var xoffset = Cube.XLength_Start + Rebar1DistanceLeft1;
                var r1 = new BeePCChildEnt_BalconyRebar(this,
                   new XYZ(xoffset, ystart, zoffset),
                   new XYZ(xoffset, yend, zoffset),
                   Rebar1Diameter,
                   !Rebar1Angle_Left.IsAlmostEqualTo(0, 0.00328),
                   !Rebar1AngleUp_Left.IsAlmostEqualTo(0, 0.00328),
                   Rebar1HookLineLength_Left,
                   Rebar1HookLineLength_Left,
                   Rebar1Angle_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1Angle_Left.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   Rebar1AngleUp_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1AngleUp_Left.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0))
                {
                    StartOutLength = Rebar1LineLength_Left,
                    EndOutLength = Rebar1OutLength1,
                };
                // The bar is built even when type 2 leaves it out; type only decides whether it is
                // added to the result.
                if (type != 2)
                {
                    list_rebars.Add(r1);
                }
            }
            if (Rebar1VisibleLeft2 == 1)
            {
                var xoffset = Cube.XLength_Start + Rebar1DistanceLeft2;
                var r2 = new BeePCChildEnt_BalconyRebar(this,
                   new XYZ(xoffset, ystart, zoffset),
                   new XYZ(xoffset, yend, zoffset),
                   Rebar1Diameter,
                   !Rebar1Angle_Left.IsAlmostEqualTo(0, 0.00328),
                   !Rebar1AngleUp_Left.IsAlmostEqualTo(0, 0.00328),
                   Rebar1HookLineLength_Left,
                   Rebar1HookLineLength_Left,
                   Rebar1Angle_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1Angle_Left.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   Rebar1AngleUp_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1AngleUp_Left.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0))
                {
                    StartOutLength = Rebar1LineLength_Left,
                    EndOutLength = Rebar1OutLength1,
                };
                if (type != 2)
                {
                    list_rebars.Add(r2);
                }
            }

            // Only ystart is recomputed from the right-side line length. yend keeps the value
            // derived from Rebar1Length_Left, so right bars end at the same y as left bars, and
            // their length shifts by the difference in line lengths.
            ystart = -BalconyLength + EdgebandingWidth - Rebar1LineLength_Right;
            if (Rebar1VisibleRight1 == 1)
            {
                // Right bars are measured inward from Cube.XLength_End. They use the right angle
                // and hook values but the same Rebar1OutLength1 at the end.
                var xoffset = Cube.XLength_End - Rebar1DistanceRight1;
                var r3 = new BeePCChildEnt_BalconyRebar(this,
                    new XYZ(xoffset, ystart, zoffset),
                   new XYZ(xoffset, yend, zoffset),
                   Rebar1Diameter,
                   !Rebar1Angle_Right.IsAlmostEqualTo(0, 0.00328),
                   !Rebar1AngleUp_Right.IsAlmostEqualTo(0, 0.00328),
                   Rebar1HookLineLength_Right,
                   Rebar1HookLineLength_Right,
                   Rebar1Angle_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1Angle_Right.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   Rebar1AngleUp_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1AngleUp_Right.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0))
                {
                    StartOutLength = Rebar1LineLength_Right,
                    EndOutLength = Rebar1OutLength1,
                };
                // type 1 keeps the right bars out of the result, mirroring what type 2 does for
                // the left ones.
                if (type != 1)
                {
                    list_rebars.Add(r3);
                }
            }
            if (Rebar1VisibleRight2 == 1)
            {
                var xoffset = Cube.XLength_End - Rebar1DistanceRight2;
                var r4 = new BeePCChildEnt_BalconyRebar(this, new XYZ(xoffset, ystart, zoffset), new XYZ(xoffset, yend, zoffset), Rebar1Diameter,
                    !Rebar1Angle_Right.IsAlmostEqualTo(0, 0.00328),
                   !Rebar1AngleUp_Right.IsAlmostEqualTo(0, 0.00328),
                   Rebar1HookLineLength_Right,
                   Rebar1HookLineLength_Right,
                   Rebar1Angle_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1Angle_Right.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   Rebar1AngleUp_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar1AngleUp_Right.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0))
                {
                    StartOutLength = Rebar1LineLength_Right,
                    EndOutLength = Rebar1OutLength1,
                };
                if (type != 1)
                {
                    list_rebars.Add(r4);
                }
            }

            return list_rebars;
        }
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_3LR(int type = 0)
        {
            // Lays out the layer 3 side bars like GetRebars_1LR, with IDCreator base 140, the bar
            // 3 depth, start hooks only and Rebar3OutLength on both sides.
            BeePCChildEnt_Base_HaveID.IDCreator = 140;
            List<IBeePCChild_BalconyRebar> list_rebars = new List<IBeePCChild_BalconyRebar>();

            var ystart = -BalconyLength + EdgebandingWidth - Rebar3LineLength_Left;
            var yend = ystart + Rebar3Length_Left;
            var zoffset = -BalconyThickness + ProtectBoardThickness + Rebar4Diameter + Rebar3Diameter / 2 - Q2;

            if (Rebar3VisibleLeft1 == 1)
            {
                var xoffset = Cube.XLength_Start + Rebar3DistanceLeft1;
                var r1 = new BeePCChildEnt_BalconyRebar(this,
                   new XYZ(xoffset, ystart, zoffset),
                   new XYZ(xoffset, yend, zoffset),
                   Rebar3Diameter,
                   !Rebar3Angle_Left.IsAlmostEqualTo(0, 0.00328),
                   false,
                   Rebar3HookLineLength_Left,
                   0.0,
                   Rebar3Angle_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar3Angle_Left.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   0)
                {
                    StartOutLength = Rebar3LineLength_Left,
                    EndOutLength = Rebar3OutLength,
                };
                if (type != 2)
                {
                    list_rebars.Add(r1);
                }
            }
            if (Rebar3VisibleLeft2 == 1)
            {
                var xoffset = Cube.XLength_Start + Rebar3DistanceLeft2;
                var r2 = new BeePCChildEnt_BalconyRebar(this,
                   new XYZ(xoffset, ystart, zoffset),
                   new XYZ(xoffset, yend, zoffset),
                   Rebar3Diameter,
                   !Rebar3Angle_Left.IsAlmostEqualTo(0, 0.00328),
                   false,
                   Rebar3HookLineLength_Left,
                   0.0,
                   Rebar3Angle_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar3Angle_Left.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   0)
                {
                    StartOutLength = Rebar3LineLength_Left,
                    EndOutLength = Rebar3OutLength,
                };
                if (type != 2)
                {
                    list_rebars.Add(r2);
                }
            }

            // As in GetRebars_1LR, the right bars get a new ystart but keep the left-side yend.
            ystart = -BalconyLength + EdgebandingWidth - Rebar3LineLength_Right;
            if (Rebar3VisibleRight1 == 1)
            {
                var xoffset = Cube.XLength_End - Rebar3DistanceRight1;
                var r3 = new BeePCChildEnt_BalconyRebar(this,
                    new XYZ(xoffset, ystart, zoffset),
                   new XYZ(xoffset, yend, zoffset),
                   Rebar3Diameter,
                   !Rebar3Angle_Right.IsAlmostEqualTo(0, 0.00328),
                   false,
                   Rebar3HookLineLength_Right,
                   0.0,
                   Rebar3Angle_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar3Angle_Right.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   0)
                {
                    StartOutLength = Rebar3LineLength_Right,
                    EndOutLength = Rebar3OutLength,
                };
                if (type != 1)
                {
                    list_rebars.Add(r3);
                }
            }
            if (Rebar3VisibleRight2 == 1)
            {
                var xoffset = Cube.XLength_End - Rebar3DistanceRight2;
                var r4 = new BeePCChildEnt_BalconyRebar(this, new XYZ(xoffset, ystart, zoffset), new XYZ(xoffset, yend, zoffset),
                   Rebar3Diameter,
                   !Rebar3Angle_Right.IsAlmostEqualTo(0, 0.00328),
                   false,
                   Rebar3HookLineLength_Right,
                   0.0,
                   Rebar3Angle_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : (Rebar3Angle_Right.IsAlmostEqualTo(-90, 0.00328) ? 2 : 0),
                   0)
                {
                    StartOutLength = Rebar3LineLength_Right,
                    EndOutLength = Rebar3OutLength,
                };
                if (type != 1)
                {
                    list_rebars.Add(r4);
                }
            }

            return list_rebars;
        }
        /// <summary>
        /// 准备主筋2图元参数
        /// </summary>
        /// <param name="type">0：准备全部图元；1：准备除中间主筋之外的图元；2：准备除两端主筋之外的图元；</param>
        /// <returns>主筋2图元参数</returns>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_2(int type = 0)
        {

            // IDCreator is set before the visibility check, so it changes even when Rebar2Visible
            // is 0 and an empty list comes back.
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<IBeePCChild_BalconyRebar> list_rebars = new List<IBeePCChild_BalconyRebar>();
            if (Rebar2Visible == 0)
            {
                return list_rebars;
            }
            // Main bars run along x and are stepped along y. xstart holds a positive distance from
            // the y = 0 edge, and each bar is placed at y = -xstart.
            var xstart = Rebar2DistanceUp1;
            // The two end bars span from Rebar2LineLeftLength1 outside the left band face to
            // Rebar2LineRightLength1 outside the right one. The middle and closing bars use the
            // lengths without the 1 suffix.
            var xstart_left = Cube.XLength_Start + EdgebandingWidthLeft - Rebar2LineLeftLength1;
            var xstart_right = Cube.XLength_End - EdgebandingWidthRight + Rebar2LineRightLength1;
            var xend_left = Cube.XLength_Start + EdgebandingWidthLeft - Rebar2LineLeftLength;
            var xend_right = Cube.XLength_End - EdgebandingWidthRight + Rebar2LineRightLength;

            // The depth stacks this layer directly under bar 1: cover plus a full Rebar1Diameter
            // plus half of Rebar2Diameter below z = -Q2.
            var zoffset = -ProtectBoardThickness - Rebar1Diameter - Rebar2Diameter / 2 - Q2;
            // yend is the distance of the closing bar: the far band face less Rebar2DistanceDown.
            var yend = BalconyLength - EdgebandingWidth - Rebar2DistanceDown;

            // For FlangingType 2, every bar reports the _All lengths as its out lengths. Otherwise
            // each group reports the same line lengths that extend its ends.
            double leftOut = FlangingType == 2 ? Rebar2LeftLength_All : Rebar2LineLeftLength1;
            double rightOut = FlangingType == 2 ? Rebar2RightLength_All : Rebar2LineRightLength1;
            double leftOut2 = FlangingType == 2 ? Rebar2LeftLength_All : Rebar2LineLeftLength;
            double rightOut2 = FlangingType == 2 ? Rebar2RightLength_All : Rebar2LineRightLength;

            // If Rebar2DistanceUp1 is already at or past yend, the body never runs. Neither end
            // bar is then created, and only the closing bar at yend can be returned.
            while (xstart < yend)
            {
                // The first pass matches Rebar2DistanceUp1 and emits the two end bars instead of a
                // spaced bar. Later passes step by Rebar2Space from that distance.
                if (xstart.IsAlmostEqualTo(Rebar2DistanceUp1, 0.00328))
                {
                    #region LeftEnd
                    // Rebar2NoHooking1 sets the hooks: 0 hooks both ends, 2 only the start, 1 only
                    // the end, and any other value none. The direction code is 1 when Rebar2Angle1
                    // is about 90 and 2 for every other angle, with no 0 case.
                    var l1 = new BeePCChildEnt_BalconyRebar(this,
                            new XYZ(xstart_left, -xstart, zoffset),
                            new XYZ(xstart_right, -xstart, zoffset),
                            Rebar2Diameter1,
                            Rebar2NoHooking1 == 0 || Rebar2NoHooking1 == 2,
                            Rebar2NoHooking1 == 0 || Rebar2NoHooking1 == 1,
                            Rebar2HookLineLeftLength1,
                            Rebar2HookLineRightLength1,
                            Rebar2Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                            Rebar2Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2
                            )
                    {
                        StartOutLength = leftOut,
                        EndOutLength = rightOut,
                    };
                    if (type != 2 && Rebar2Visible1 == 1)
                    {
                        list_rebars.Add(l1);
                    }
                    #endregion

                    #region RightEnd
                    // The second end bar takes the same parameters as the first but sits at the
                    // fixed distance Rebar2DistanceUp2, outside the spacing loop. It is filtered
                    // by its own visibility flag.
                    var l2 = new BeePCChildEnt_BalconyRebar(this,
                            new XYZ(xstart_left, -Rebar2DistanceUp2, zoffset),
                            new XYZ(xstart_right, -Rebar2DistanceUp2, zoffset),
                            Rebar2Diameter1,
                            Rebar2NoHooking1 == 0 || Rebar2NoHooking1 == 2,
                            Rebar2NoHooking1 == 0 || Rebar2NoHooking1 == 1,
                            Rebar2HookLineLeftLength1,
                            Rebar2HookLineRightLength1,
                            Rebar2Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                            Rebar2Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2
                            )
                    {
                        StartOutLength = leftOut,
                        EndOutLength = rightOut,
                    };
                    if (type != 2 && Rebar2Visible2 == 1)
                    {
                        list_rebars.Add(l2);
                    }
                    #endregion
                }
                else
                {
                    bool breakflag = false;
                    // Applies the same halving as the bar 1 run, to distances. Example:
                    // DistanceUp1 50, space 200, yend 560 give end bars first and a bar at 250;
                    // 450 would reach 650, so a bar goes at 250 + (560 - 250) / 2 = 405, then the
                    // closing bar at 560.
                    if (xstart + Rebar2Space >= yend)
                    {
                        xstart -= Rebar2Space;
                        xstart += (yend - xstart) / 2;
                        breakflag = true;
                    }
                    var r = new BeePCChildEnt_BalconyRebar(this,
                                new XYZ(xend_left, -xstart, zoffset),
                                new XYZ(xend_right, -xstart, zoffset),
                                Rebar2Diameter,
                                Rebar2NoHooking == 0 || Rebar2NoHooking == 2,
                                Rebar2NoHooking == 0 || Rebar2NoHooking == 1,
                                Rebar2HookLineLeftLength,
                                Rebar2HookLineRightLength,
                                Rebar2Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                                Rebar2Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2
                                )
                    {
                        StartOutLength = leftOut2,
                        EndOutLength = rightOut2,
                    };
                    // type 1 leaves out the middle bars, the closing one included, while type 2
                    // leaves out only the end bars.
                    if (type != 1)
                    {
                        list_rebars.Add(r);
                    }

                    if (breakflag)
                    {
                        break;
                    }
                }
                // The break skips this step, so the step is applied only when another pass
                // follows.
                xstart = xstart + Rebar2Space;
            }
            // The closing bar at yend uses the middle-bar parameters and is always built; only the
            // type filter decides whether it is returned.
            var r1 = new BeePCChildEnt_BalconyRebar(this,
                        new XYZ(xend_left, -yend, zoffset),
                        new XYZ(xend_right, -yend, zoffset),
                        Rebar2Diameter,
                        Rebar2NoHooking == 0 || Rebar2NoHooking == 2,
                        Rebar2NoHooking == 0 || Rebar2NoHooking == 1,
                        Rebar2HookLineLeftLength,
                        Rebar2HookLineRightLength,
                        Rebar2Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                        Rebar2Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2
                        )
            {
                StartOutLength = leftOut2,
                EndOutLength = rightOut2,
            };
            if (type != 1)
            {
                list_rebars.Add(r1);
            }
            return list_rebars;
        }
    }
}
