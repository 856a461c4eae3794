/*
 * Builds a floor type's child entities, trusses and hanging points, in local coordinates where X
 * runs along ActualSpan, Y across ActualWidth and Z is depth. GetTrusses fills up to six truss
 * slots measured from the top and bottom edges according to Truss_Count, and keeps
 * beePCChildEntTrussDic limited to the IDs of the trusses it just built. GetHangingPoints either
 * reuses stored auto points, places rows of points along the Up1 and Down1 truss lines, or places
 * hang rings near the corners. Both methods write the static BeePCChildEnt_Base_HaveID.IDCreator
 * before creating children, and that counter is shared by every instance.
 */
namespace BeePC_Model.ParamModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;
    using BeePC_Model.ParamModel.Base;
    using BeePC_Model.ParamModel.Interface;
    using Newtonsoft.Json;

    /// <summary>
    /// 楼板类型
    /// </summary>
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>
        , IBeePCHost_Floor
    {
        #region implement IBeePCHost_Floor

        /// <summary>
        /// 获取桁架列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Truss> GetTrusses()
        {
            // IDs are reset on every call, so the same truss slots get the same IDs each time. The
            // move record in beePCChildEntTrussDic depends on this matching across calls.
            BeePCChildEnt_Base_HaveID.IDCreator = 10000;
            ////桁架绘制
            List<IBeePCChild_Truss> trusses = new List<IBeePCChild_Truss>();
            // Z of every truss start point. For example, with DHThickness 60, YZThickness 0,
            // ProtectedThickness 15 and Level1_Diameter 8 it is -37.
            double tran = -DHThickness - YZThickness + ProtectedThickness + Level1_Diameter;
            if (IsTrussMoveDown == 1)
            {
                // Leaving out Level1_Diameter puts every truss lower by that diameter: -45 in the
                // example above.
                tran = -DHThickness - YZThickness + ProtectedThickness;
            }
            // The Up slots are stacked down from the top edge by cumulative distances. With
            // ActualWidth 2400 and Truss_Distance1Up/2Up/3Up of 300/600/500, Up1, Up2 and Up3 sit
            // at Y 2100, 1500 and 1000.
            var stp1 = new XYZ(this.Truss_Distance_Left1, (this.ActualWidth - this.Truss_Distance1Up), tran);
            var stp2 = new XYZ(this.Truss_Distance_Left2, (this.ActualWidth - this.Truss_Distance1Up - this.Truss_Distance2Up), tran);
            var stp3 = new XYZ(this.Truss_Distance_Left3, (this.ActualWidth - this.Truss_Distance1Up - this.Truss_Distance2Up - this.Truss_Distance3Up), tran);
            // The Down slots are stacked up from the bottom edge at Y 0. Slot 4 is Down3, slot 5
            // is Down2 and slot 6 is Down1, so Down1 is at Truss_Distance1Down.
            var stp4 = new XYZ(this.Truss_Distance_Left4, (this.Truss_Distance1Down + this.Truss_Distance2Down + this.Truss_Distance3Down), tran);
            var stp5 = new XYZ(this.Truss_Distance_Left5, (this.Truss_Distance1Down + this.Truss_Distance2Down), tran);
            var stp6 = new XYZ(this.Truss_Distance_Left6, (this.Truss_Distance1Down), tran);
            // Slots are filled from the middle outward. A count of 6 adds Up3, 5 or more adds
            // Down3, 4 or more adds Up2, and 3 or more adds Down2. Up1 and Down1 are always added,
            // so any count below 3 still gives two trusses. The list order is Up3, Down3, Up2,
            // Down2, Up1, Down1 for the slots present.
            if (this.Truss_Count == 6)
            {
                // The end point is the start shifted along X by ActualSpan minus the left and
                // right distances, so the truss stops the right distance short of the far edge.
                // For example, ActualSpan 3000 with left 100 and right 150 runs from X 100 to
                // 2850.
                trusses.Add(new BeePCChildEnt_Truss(this, stp3, stp3.Add(new XYZ((ActualSpan - this.Truss_Distance_Left3 - this.Truss_Distance_Right3), 0, 0)), this.Truss_Distance_Left3, this.Truss_Distance_Right3)//6桁架第3个 
                {//上3
                    TrussLocationType = TrussLocationType.Up3,
                    OutLength_Left = this.Truss_Bottom_Chord_Left3,
                    OutLength_Right = this.Truss_Bottom_Chord_Right3
                });
            }
            if (this.Truss_Count >= 5)
            {
                // Down3 reads the slot-4 fields: Left4, Right4 and Bottom_Chord 4.
                trusses.Add(new BeePCChildEnt_Truss(this, stp4, stp4.Add(new XYZ((ActualSpan - Truss_Distance_Left4 - Truss_Distance_Right4), 0, 0)), this.Truss_Distance_Left4, this.Truss_Distance_Right4)//5,6桁架第4个
                {//下3
                    TrussLocationType = TrussLocationType.Down3,
                    OutLength_Left = this.Truss_Bottom_Chord_Left4,
                    OutLength_Right = this.Truss_Bottom_Chord_Right4
                });
            }
            if (this.Truss_Count >= 4)
            {
                // Up2 reads the slot-2 fields, the same numbering the Up slots use for their Y.
                trusses.Add(new BeePCChildEnt_Truss(this, stp2, stp2.Add(new XYZ((ActualSpan - Truss_Distance_Left2 - this.Truss_Distance_Right2), 0, 0)), this.Truss_Distance_Left2, this.Truss_Distance_Right2)
                {//上2
                    TrussLocationType = TrussLocationType.Up2,
                    OutLength_Left = this.Truss_Bottom_Chord_Left2,
                    OutLength_Right = this.Truss_Bottom_Chord_Right2
                });
            }
            if (this.Truss_Count >= 3)   //4桁架第2个    6桁架第5个
            {
                // Down2 reads the slot-5 fields.
                trusses.Add(new BeePCChildEnt_Truss(this, stp5, stp5.Add(new XYZ((ActualSpan - Truss_Distance_Left5 - Truss_Distance_Right5), 0, 0)), this.Truss_Distance_Left5, this.Truss_Distance_Right5)
                {//下2
                    TrussLocationType = TrussLocationType.Down2,
                    OutLength_Left = this.Truss_Bottom_Chord_Left5,
                    OutLength_Right = this.Truss_Bottom_Chord_Right5
                });
            }
            // Up1 and Down1 sit outside every count check, so every call returns them.
            trusses.Add(new BeePCChildEnt_Truss(this, stp1, stp1.Add(new XYZ((ActualSpan - Truss_Distance_Left1 - Truss_Distance_Right1), 0, 0)), this.Truss_Distance_Left1, this.Truss_Distance_Right1)
            {//上1
                TrussLocationType = TrussLocationType.Up1,
                OutLength_Left = this.Truss_Bottom_Chord_Left1,
                OutLength_Right = this.Truss_Bottom_Chord_Right1
            });
            // Down1 reads the slot-6 fields, and its Y is Truss_Distance1Down.
            trusses.Add(new BeePCChildEnt_Truss(this, stp6, stp6.Add(new XYZ((ActualSpan - Truss_Distance_Left6 - Truss_Distance_Right6), 0, 0)), this.Truss_Distance_Left6, this.Truss_Distance_Right6)
            {//下1
                TrussLocationType = TrussLocationType.Down1,
                OutLength_Left = this.Truss_Bottom_Chord_Left6,
                OutLength_Right = this.Truss_Bottom_Chord_Right6
            });
            // Each cast holds because only BeePCChildEnt_Truss objects were added above.
            trusses.ForEach(item =>
            {
                // When IsDistanceEquel is 4, the freshly built trusses become selectable and each
                // gets this object's autoMove handler attached.
                if (IsDistanceEquel == 4)
                {//桁架是拖拽生成的
                    (item as BeePCChildEnt_Truss).Selectable = true;
                    (item as BeePCChildEnt_Truss).autoMove += FloorFamilySymbolEnt_autoMove;
                }
                //取新增桁架的键值
                if (!beePCChildEntTrussDic.Keys.Contains(item.ID))
                {
                    // An ID seen for the first time starts at MoveEvent.INIT. An ID already
                    // present keeps its stored event, so a recorded move survives rebuilding while
                    // that ID keeps coming back.
                    beePCChildEntTrussDic.Add(item.ID, MoveEvent.INIT);
                }
            });
            //取和临时字典的交集
            if (trusses.Count != beePCChildEntTrussDic.Count)
            {
                // After the loop above, the dictionary holds every current ID plus any left from
                // earlier calls. The counts differ only when such stale keys exist. A new
                // dictionary is built, instead of removing keys in place, because the old one is
                // being enumerated. For example, dropping Truss_Count from 6 to 4 leaves two stale
                // entries, and they are discarded here.
                Dictionary<int, MoveEvent> tempDic = new Dictionary<int, MoveEvent>();
                foreach (KeyValuePair<int, MoveEvent> item in beePCChildEntTrussDic)
                {
                    if (trusses.Select(_item => { return _item.ID; }).Contains(item.Key))
                    {
                        // Surviving IDs carry over their stored MoveEvent unchanged.
                        tempDic.Add(item.Key, item.Value);
                    }
                }
                beePCChildEntTrussDic = tempDic;
            }
            return trusses;
        }
        /// <summary>
        /// 获取吊点列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_HangingPoint_Floor> GetHangingPoints()
        {
            List<IBeePCChild_HangingPoint_Floor> hps = new List<IBeePCChild_HangingPoint_Floor>();
            // A Point_Type of 1 produces lifting points. Any other value produces hang rings in
            // the else branch.
            if (this.Point_Type == 1)
            {
                ////吊点绘制
                //吊点位置拓展
                if (this.Point_LocationMode == 3)
                {
                    // Mode 3 rebuilds points from the stored Points_Auto list using their own left
                    // and bottom distances. IDCreator is set to each item's Id just before the
                    // point is created, and PointEnt keeps the link back to the stored item.
                    foreach (PointEntTemp item in Points_Auto)
                    {
                        BeePCChildEnt_Base_HaveID.IDCreator = item.Id;
                        hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(item.DistanceToLeft
                            , item.DistanceToBottom, 0))
                        {
                            HangingPointType = HangingPointTypeENUM.Point,
                            PointEnt = item
                        });
                    }
                }
                else
                {

                    // By default the two ends of a row mirror PointDistanceToLeft from each edge.
                    // These defaults are used unchanged when Point_LocationMode is 2, or any value
                    // other than 0, 1 or 3.
                    double d = ActualSpan;
                    int m = PointMultiple;
                    double x = PointDistanceToLeft;
                    double y = ActualSpan - PointDistanceToLeft;
                    int i;
                    if (Point_LocationMode == 0)
                    {
                        // Mode 0 rounds d/m to the nearest multiple of 200 counted from
                        // Truss_Distance_Left1, and an exact remainder of 100 rounds up. With d
                        // 6000, m 5 and Left1 100: 1100/200 floors to 5, the remainder is 100, so
                        // i becomes 6 and x is 1300.
                        i = (int)Math.Floor((d / m - Truss_Distance_Left1) / 200);
                        i = (d / m - Truss_Distance_Left1) - 200 * i < 100 ? i : i + 1;
                        x = i * 200 + Truss_Distance_Left1;

                        // The same rounding runs on ActualSpan - Left1 - d/m. In the example that
                        // is 4700, which floors to 23 with remainder 100, so i is 24 and y is
                        // 4900.
                        i = (int)Math.Floor((ActualSpan - Truss_Distance_Left1 - d / m) / 200);
                        i = ActualSpan - Truss_Distance_Left1 - d / m - 200 * i < 100 ? i : i + 1;
                        y = i * 200 + Truss_Distance_Left1;
                    }
                    else if (Point_LocationMode == 1)
                    {
                        // Mode 1 places both ends floor(d/m) in from each edge. For example,
                        // 6000/5 gives x 1200 and y 4800.
                        x = Math.Floor(d / m);
                        y = ActualSpan - Math.Floor(d / m);
                    }

                    // The top row lies on the Up1 truss line, the same Y as stp1. Each row is
                    // added left end, middle points, right end, and the top row comes before the
                    // bottom row.
                    hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x, (ActualWidth - Truss_Distance1Up), 0))
                    {
                        HangingPointType = HangingPointTypeENUM.Point
                    });
                    double x2, x3, x4;
                    //中间的吊点
                    if (PointCount == 3)
                    {
                        // The half gap is rounded down to a multiple of 200. For x 1300 and y 4900
                        // the half is 1800, so x2 is 3100. A gap of 3700 gives a half of 1850,
                        // which trims to 1800.
                        x2 = x + (y - x) / 2 - ((y - x) / 2) % 200;
                        if (Point_LocationMode == 1 || Point_LocationMode == 2)
                        {
                            // Modes 1 and 2 skip the grid and use the exact midpoint.
                            x2 = x + (y - x) / 2;
                        }
                        hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x2, (ActualWidth - Truss_Distance1Up), 0))
                        {
                            HangingPointType = HangingPointTypeENUM.Point
                        });
                    }
                    else if (PointCount == 4)
                    {
                        // The first third is rounded down to a multiple of 200, and the second
                        // point adds the same remainder, so the two stay mirrored about the row's
                        // centre. For a gap of 3300 starting at 0, the third is 1100 with
                        // remainder 100, giving 1000 and 2300.
                        x3 = x + (y - x) / 3 - ((y - x) / 3) % 200;
                        x4 = x + (y - x) / 3 * 2 + ((y - x) / 3) % 200;
                        if (Point_LocationMode == 1 || Point_LocationMode == 2)
                        {
                            x3 = x + (y - x) / 3;
                            x4 = x + (y - x) / 3 * 2;
                        }
                        hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x3, (ActualWidth - Truss_Distance1Up), 0))
                        {
                            HangingPointType = HangingPointTypeENUM.Point
                        });
                        hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x4, (ActualWidth - Truss_Distance1Up), 0))
                        {
                            HangingPointType = HangingPointTypeENUM.Point
                        });
                    }
                    // With a PointCount other than 3 or 4, each row has only its two ends.
                    hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(y, (ActualWidth - Truss_Distance1Up), 0))
                    {
                        HangingPointType = HangingPointTypeENUM.Point
                    });

                    // The bottom row repeats the top-row rules with Truss_Distance_Left6, Down1's
                    // left distance, as the origin of the 200 grid.
                    double a = ActualSpan;
                    int n = PointMultiple;
                    double x5 = PointDistanceToLeft;
                    double x6 = ActualSpan - PointDistanceToLeft;

                    if (Point_LocationMode == 0)
                    {
                        int j = (int)Math.Floor((a / n - Truss_Distance_Left6) / 200);
                        j = (a / n - Truss_Distance_Left6) - 200 * j < 100 ? j : j + 1;
                        x5 = j * 200 + Truss_Distance_Left6;

                        j = (int)Math.Floor((ActualSpan - Truss_Distance_Left6 - a / n) / 200);
                        j = ActualSpan - Truss_Distance_Left6 - a / n - 200 * j < 100 ? j : j + 1;
                        x6 = j * 200 + Truss_Distance_Left6;
                    }
                    else if (Point_LocationMode == 1)
                    {
                        x5 = Math.Floor(a / n);
                        x6 = ActualSpan - Math.Floor(a / n);
                    }

                    // The bottom row lies on the Down1 truss line, matching stp6's Y.
                    hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x5, Truss_Distance1Down, 0))
                    {
                        HangingPointType = HangingPointTypeENUM.Point
                    });
                    //中间的吊点
                    if (PointCount == 3)
                    {
                        // This is the same half-gap rounding as x2, applied to the bottom-row
                        // ends.
                        double x7 = x5 + (x6 - x5) / 2 - ((x6 - x5) / 2) % 200;
                        if (Point_LocationMode == 1 || Point_LocationMode == 2)
                        {
                            x7 = x5 + (x6 - x5) / 2;
                        }
                        hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x7, Truss_Distance1Down, 0))
                        {
                            HangingPointType = HangingPointTypeENUM.Point
                        });

                    }
                    else if (PointCount == 4)
                    {
                        // This is the same mirrored third rounding as x3 and x4.
                        double x8 = x5 + (x6 - x5) / 3 - ((x6 - x5) / 3) % 200;
                        double x9 = x5 + (x6 - x5) / 3 * 2 + ((x6 - x5) / 3) % 200;
                        if (Point_LocationMode == 1 || Point_LocationMode == 2)
                        {
                            x8 = x5 + (x6 - x5) / 3;
                            x9 = x5 + (x6 - x5) / 3 * 2;
                        }
                        hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x8, Truss_Distance1Down, 0))
                        {
                            HangingPointType = HangingPointTypeENUM.Point
                        });
                        hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x9, Truss_Distance1Down, 0))
                        {
                            HangingPointType = HangingPointTypeENUM.Point
                        });
                    }

                    // The bottom row's right end is added last.
                    hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, new XYZ(x6, Truss_Distance1Down, 0))
                    {
                        HangingPointType = HangingPointTypeENUM.Point
                    });
                }
            }
            else
            {
                // Ring IDs are counted from 0, independently of the truss range that starts at
                // 10000.
                BeePCChildEnt_Base_HaveID.IDCreator = 0;
                // Each corner ring is inset from its two nearest edges. _lt and _rt are measured
                // down from the top, and _lb and _rb up from the bottom.
                XYZ _lt = new XYZ(Ring_DistanceToLeft, ActualWidth - Ring_DistanceToUp, 0);
                XYZ _lb = new XYZ(Ring_DistanceToLeft, Ring_DistanceToDown, 0);
                XYZ _rt = new XYZ(ActualSpan - Ring_DistanceToRight, ActualWidth - Ring_DistanceToUp, 0);
                XYZ _rb = new XYZ(ActualSpan - Ring_DistanceToRight, Ring_DistanceToDown, 0);
                // Rings are added in the order _lb, _lm, _rb, _lt, _rm, _rt. IsVertical is false
                // exactly when the trusses were moved down.
                hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, _lb)
                {
                    Ring_Diameter = Ring_Diameter,
                    HangingPointType = HangingPointTypeENUM.HangRing,
                    IsVertical = (this.IsTrussMoveDown == 1) ? false : true
                });
                // A PointCount of 6 adds two middle rings that share the X Ring_DistanceToLeft +
                // Ring_DistanceToLeft_Middle. Any other count yields the four corners only.
                if (this.PointCount == 6)
                {
                    // _lm's Y is measured down from the top edge by Ring_DistanceToUp_Middle.
                    XYZ _lm = new XYZ(Ring_DistanceToLeft + Ring_DistanceToLeft_Middle, ActualWidth - Ring_DistanceToUp_Middle, 0);
                    hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, _lm)
                    {
                        Ring_Diameter = Ring_Diameter,
                        HangingPointType = HangingPointTypeENUM.HangRing,
                        IsVertical = (this.IsTrussMoveDown == 1) ? false : true
                    });
                }
                hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, _rb)
                {
                    Ring_Diameter = Ring_Diameter,
                    HangingPointType = HangingPointTypeENUM.HangRing,
                    IsVertical = (this.IsTrussMoveDown == 1) ? false : true
                });
                hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, _lt)
                {
                    Ring_Diameter = Ring_Diameter,
                    HangingPointType = HangingPointTypeENUM.HangRing,
                    IsVertical = (this.IsTrussMoveDown == 1) ? false : true
                });
                if (this.PointCount == 6)
                {
                    // _rm uses the same Ring_DistanceToUp_Middle but measured up from the bottom
                    // edge, so it mirrors _lm across the width.
                    XYZ _rm = new XYZ(Ring_DistanceToLeft + Ring_DistanceToLeft_Middle, Ring_DistanceToUp_Middle, 0);
                    hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, _rm)
                    {
                        Ring_Diameter = Ring_Diameter,
                        HangingPointType = HangingPointTypeENUM.HangRing,
                        IsVertical = (this.IsTrussMoveDown == 1) ? false : true
                    });
                }
                hps.Add(new BeePCChildEnt_HangingPoint_Floor(this, _rt)
                {
                    Ring_Diameter = Ring_Diameter,
                    HangingPointType = HangingPointTypeENUM.HangRing,
                    IsVertical = (this.IsTrussMoveDown == 1) ? false : true
                });

            }
            // The rebar display flag is copied onto every point or ring. The cast holds because
            // only BeePCChildEnt_HangingPoint_Floor objects were added.
            hps.ToList().ForEach(item => { (item as BeePCChildEnt_HangingPoint_Floor).DrawStrengthRaber = this.ShowPointStrongRebar; });
            return hps;
        }

        #endregion implement IBeePCHost_Floor
    }
}
