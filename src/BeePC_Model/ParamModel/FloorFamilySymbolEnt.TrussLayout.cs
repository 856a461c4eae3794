/*
 * Holds the truss-layout settings of a floor family symbol and recomputes the truss spacing
 * whenever a layout setting changes. Each distance is stored through GetValue/SetValue on a
 * property key. The layout setters wrap their work in WantToModify and then call SetTruss, which
 * picks a rule from IsDistanceEquel: mirror the bottom-side distances onto the top side, split the
 * centre span into equal gaps, snap the gap to a multiple of 5, or step single distances by
 * Level2_Distance. The stepping rule reads beePCChildEntTrussDic, a map from truss ID to MoveEvent
 * that FloorFamilySymbolEnt_autoMove marks before calling SetTruss and resets afterwards. After
 * the layout, SetTruss snaps automatic points onto trusses and always ends with CalcTruss_Hollow.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 板携带实体的属性
    /// </summary>
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>, IBeePCHost_Floor
    {
        #region 自动调用方法

        /// <summary>
        /// 上桁架距离
        /// </summary>
        public double Truss_Distance2Up
        {
            get
            {
                return (double)this.GetValue(Truss_Distance2UpProperty);
            }
            set
            {
                this.SetValue(Truss_Distance2UpProperty, value);
            }
        }

        /// <summary>
        /// 等间距
        /// </summary>
        public int IsTrussReplaceLevel2
        {
            get
            {
                return (int)this.GetValue(IsTrussReplaceLevel2Property);
            }
            set
            {
                // Stores the flag first and then reruns CalcTruss_Hollow, so the hollow data is
                // derived from the new value rather than the old one.
                WantToModify(() =>
                {
                    this.SetValue(IsTrussReplaceLevel2Property, value, false);
                    CalcTruss_Hollow();
                });
            }
        }

        /// <summary>
        /// 桁条下移
        /// </summary>
        public int IsTrussMoveDown
        {
            get
            {
                return (int)this.GetValue(IsTrussMoveDownProperty);
            }
            set
            {
                this.SetValue(IsTrussMoveDownProperty, value);
            }
        }

        /// <summary>
        /// True exactly when IsTrussReplaceRangeLevel2 is false; it has no setter and raises no
        /// change notification of its own.
        /// </summary>
        public bool IsCanTrussReplaceLevel2 { get { return !IsTrussReplaceRangeLevel2; } }
        public bool IsSymmetrical
        {
            get
            {
                return isSymmetrical;
            }
            set
            {
                // The backing field must be updated before SetTruss(false), because SetTruss reads
                // IsSymmetrical to decide whether to mirror the bottom distances. The notification
                // is raised only after the layout has been recomputed.
                WantToModify(() =>
                {
                    isSymmetrical = value;
                    SetTruss(false);
                    OnPropertyChanged(nameof(IsSymmetrical));
                });
            }
        }

        /// <summary>
        /// 是否等间距排列
        /// </summary>
        public int IsDistanceEquel
        {
            get
            {
                return (int)this.GetValue(IsDistanceEquelProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // Removes every truss ID and its pending MoveEvent before the layout mode
                    // changes.
                    beePCChildEntTrussDic.Clear();
                    this.SetValue(IsDistanceEquelProperty, value, false);
                    // The new mode is read back through the getter, so SetValue has to come first.
                    // The modular forced-move mode also forces IsTrussReplaceLevel2 to 1, written
                    // directly so that property's setter, with its own CalcTruss_Hollow call, does
                    // not run here.
                    if (IsDistanceEquel == (int)TrussLayType.强制移动_模块化)
                        this.SetValue(IsTrussReplaceLevel2Property, 1, false);
                    SetTruss(false);
                    OnPropertyChanged(nameof(IsDistanceEquel));
                });
            }
        }

        /// <summary>
        /// 是否计算Truss的值
        /// </summary>
        /// <param name="distanceEquel">当设置成等间距后会用到，true表示设置成等间距，false表示取消等间距</param>
        public void SetTruss(bool distanceEquel = false)
        {
            // Fetched before any distance changes; the automatic-point step near the end fetches
            // the trusses again so points are matched against the updated positions.
            var trusses = this.GetTrusses();
            //取消等间距后改变的参数
            System.Action actionUnDistanceEquel = () =>
            {
                //两边是对称的
                if (IsSymmetrical)
                {
                    //第二根桁条与最后一根应该是一致的
                    this.SetValue(Truss_Distance1UpProperty, Truss_Distance1Down, false);
                    // When symmetric, each top-side distance is given the value of its bottom-side
                    // counterpart (1, 2 and 3), so the layout mirrors across the width. When not
                    // symmetric, nothing is changed.
                    this.SetValue(Truss_Distance2UpProperty, Truss_Distance2Down, false);
                    this.SetValue(Truss_Distance3UpProperty, Truss_Distance3Down, false);
                }
            };
            //改为等间距后改变的参数
            System.Action actionDistanceEquel = () =>
            {
                //两边是对称的
                if (IsSymmetrical)
                {
                    //最后一根应该与第二根一致
                    this.SetValue(Truss_Distance1UpProperty, Truss_Distance1Down, false);
                }
                // The centre span between the first and last trusses is ActualWidth -
                // Truss_Distance1Down - Truss_Distance1Up, split into Truss_Count - 1 equal gaps.
                // For example, width 3000 with both end distances 300 and 4 trusses gives 2400 / 3
                // = 800 for Truss_Distance2Down and Truss_Distance2Up. Counts outside 3 to 6 leave
                // the inner distances as they were.
                if (Truss_Count == 3)
                {
                    // With 3 trusses, both second distances get half the span; they are the two
                    // gaps on either side of the single middle truss.
                    double distanceCenter = ActualWidth - Truss_Distance1Down - Truss_Distance1Up;
                    this.SetValue(Truss_Distance2DownProperty, distanceCenter / 2, false);
                    this.SetValue(Truss_Distance2UpProperty, distanceCenter / 2, false);
                }
                else if (Truss_Count == 4)
                {
                    double distanceCenter = ActualWidth - Truss_Distance1Down - Truss_Distance1Up;
                    this.SetValue(Truss_Distance2DownProperty, distanceCenter / 3, false);
                    this.SetValue(Truss_Distance2UpProperty, distanceCenter / 3, false);
                }
                else if (Truss_Count == 5)
                {
                    // With 5 trusses there are four gaps but only three are written here; the
                    // fourth is whatever remains of the span. With 6 trusses, four of the five
                    // gaps are written in the same way.
                    double distanceCenter = ActualWidth - Truss_Distance1Down - Truss_Distance1Up;
                    this.SetValue(Truss_Distance2DownProperty, distanceCenter / 4, false);
                    this.SetValue(Truss_Distance2UpProperty, distanceCenter / 4, false);
                    this.SetValue(Truss_Distance3DownProperty, distanceCenter / 4, false);
                }
                else if (Truss_Count == 6)
                {
                    double distanceCenter = ActualWidth - Truss_Distance1Down - Truss_Distance1Up;
                    this.SetValue(Truss_Distance2DownProperty, distanceCenter / 5, false);
                    this.SetValue(Truss_Distance2UpProperty, distanceCenter / 5, false);
                    this.SetValue(Truss_Distance3DownProperty, distanceCenter / 5, false);
                    this.SetValue(Truss_Distance3UpProperty, distanceCenter / 5, false);
                }
            };
            //强制移动时
            System.Action ForceMove = () =>
            {
                // Forced movement starts from the symmetric mirror, so Truss_Distance1Up already
                // matches Truss_Distance1Down when the span is measured below.
                actionUnDistanceEquel();

                if (Truss_Count >= 3)
                {
                    double distanceCenter = ActualWidth - Truss_Distance1Down - Truss_Distance1Up;
                    int alignment = 5;
                    // The ideal equal gap is the centre span divided by Truss_Count - 1. It is
                    // then snapped to a multiple of alignment (5).
                    double averageValue = distanceCenter / (Truss_Count - 1);
                    // The % operator on doubles gives the fractional remainder. A gap that is
                    // already an exact multiple of 5 falls back to plain equal spacing.
                    if (averageValue % alignment == 0)
                    {
                        actionDistanceEquel();
                        return;
                    }
                    else
                    {
                        double offset = averageValue % alignment;
                        // Rounds to the nearest multiple of 5, with a remainder of exactly 2.5
                        // rounding down. For example, span 2410 with 4 trusses gives 803.33,
                        // offset 3.33, and becomes 805; span 2430 with 5 trusses gives 607.5,
                        // offset 2.5, and becomes 605.
                        averageValue = averageValue + ((offset <= alignment / 2d) ? -offset : (alignment - offset));
                    }
                    // Only the gaps that are stored are set; the last gap absorbs whatever
                    // rounding left over. With 3 trusses that remainder sits in the gap next to
                    // the top.
                    if (Truss_Count == 3)
                    {
                        this.SetValue(Truss_Distance2DownProperty, averageValue, false);
                        return;
                    }
                    else if (Truss_Count == 4)
                    {
                        this.SetValue(Truss_Distance2DownProperty, averageValue, false);
                        this.SetValue(Truss_Distance2UpProperty, averageValue, false);
                        return;
                    }
                    else if (Truss_Count == 5)
                    {
                        this.SetValue(Truss_Distance2DownProperty, averageValue, false);
                        this.SetValue(Truss_Distance2UpProperty, averageValue, false);
                        // When the rounded gaps undershoot or overshoot the span by exactly two
                        // steps of 5, the difference goes into Truss_Distance3Down. For example,
                        // span 2430 gives 605 × 4 = 2420, leaving 10, so Truss_Distance3Down
                        // becomes 610 and the uncovered gap is also 610.
                        if (distanceCenter - averageValue * 4 == alignment * 2)
                        {
                            this.SetValue(Truss_Distance3DownProperty, averageValue + alignment, false);
                        }
                        else if (distanceCenter - averageValue * 4 == -alignment * 2)
                        {
                            this.SetValue(Truss_Distance3DownProperty, averageValue - alignment, false);
                        }
                        else
                        {
                            this.SetValue(Truss_Distance3DownProperty, averageValue, false);
                        }
                        return;
                    }
                    else if (Truss_Count == 6)
                    {
                        this.SetValue(Truss_Distance2DownProperty, averageValue, false);
                        this.SetValue(Truss_Distance2UpProperty, averageValue, false);
                        this.SetValue(Truss_Distance3DownProperty, averageValue, false);
                        this.SetValue(Truss_Distance3UpProperty, averageValue, false);
                        return;
                    }
                }
                else
                {
                    // With fewer than 3 trusses there is no inner gap to set, so only the
                    // symmetric mirror from actionDistanceEquel takes effect.
                    actionDistanceEquel();
                }
            };
            //取消等间距模式 左右桁条对称 改变桁条数量不改变桁条位置
            if (this.IsDistanceEquel == (int)TrussLayType.可移动)
            {
                // In the freely movable mode, the caller's distanceEquel argument chooses between
                // equal spacing and merely mirroring the sides.
                if (distanceEquel)
                    actionDistanceEquel();
                else
                    actionUnDistanceEquel();
            }
            //等间距模式 左右桁条对称 改变桁条数量会改变桁条位置
            if (this.IsDistanceEquel == (int)TrussLayType.强制等间距)
            {
                // This mode recomputes equal gaps on every call, so changing the truss count moves
                // the trusses.
                actionDistanceEquel();
            }
            //强制移动 左右桁条对称 与独立间距线及孔冲突
            if (this.IsDistanceEquel == (int)TrussLayType.强制移动)
            {
                // Forced movement snaps the equal gap to multiples of 5 instead of using it
                // exactly.
                ForceMove();
            }
            //强制移动-模块化 左右桁条对称 桁条根数为4根时与第二点列无关
            if (this.IsDistanceEquel == (int)TrussLayType.强制移动_模块化)
            {
                // fnMove computes one candidate distance for a single property from its MoveEvent
                // and writes it only if canChange agrees. isReverse flips the direction of a step,
                // so for the top-side distances passed with true, UP subtracts Level2_Distance
                // instead of adding it. NONE keeps the current value, so nothing is written.
                Action<MoveEvent, RevitParamProperty, bool, Func<double, double>, Func<MoveEvent, double, bool>> fnMove = (upDown, param, isReverse, initialValue, canChange) =>
                {
                    var distance = (double)this.GetValue(param);
                    double newValue = distance;
                    switch (upDown)
                    {
                        // INIT asks the supplied initialValue function for a start value. If that
                        // function returns NaN, the distance is snapped to the nearest multiple of
                        // Level2_Distance, with at least one multiple. For example, with
                        // Level2_Distance 300, distance 700 gives 2.33, rounds to 2, and becomes
                        // 600, while distance 100 rounds to 0 and is raised to 300.
                        case MoveEvent.INIT:
                            double initValue = initialValue(distance);
                            if (double.IsNaN(initValue))
                            {
                                var beishu = (int)Math.Round(distance / Level2_Distance, MidpointRounding.AwayFromZero);
                                newValue = (beishu <= 0 ? 1 : beishu) * Level2_Distance;
                            }
                            else
                            {
                                newValue = initValue;
                            }
                            break;
                        case MoveEvent.UP:
                            newValue = distance + (isReverse ? -Level2_Distance : Level2_Distance);
                            break;
                        case MoveEvent.DOWN:
                            newValue = distance + (isReverse ? Level2_Distance : -Level2_Distance);
                            break;
                    }
                    // A change of no more than 0.00328 counts as no change. canChange may itself
                    // write this or a neighbouring property and still return false; such
                    // corrective writes are kept even though newValue is discarded.
                    if (!distance.IsAlmostEqualTo(newValue, 0.00328) && canChange(upDown, newValue))
                    {
                        this.SetValue(param, newValue, false);
                    }
                };

                // Marks are looked up by key arithmetic from the first key. The lookups rely on
                // the keys being a consecutive run, so first + count - 1 is the last key. That key
                // drives Truss_Distance1Down, and the keys below it drive 1Up, 2Down, 2Up, 3Down
                // and 3Up in turn.
                var fDistanceFirst = (int)beePCChildEntTrussDic.Keys.First();
                var fDistance = beePCChildEntTrussDic.Count;

                // Number of whole Level2_Distance modules that fit between B1 and
                // Level4_Distance_Top, minus one. For example, width 3000, B1 200,
                // Level4_Distance_Top 200 and Level2_Distance 300 give ceil(2600 / 300) - 1 = 8.
                int level2Count =(int) Math.Ceiling((ActualWidth - B1 - Level4_Distance_Top) / Level2_Distance)-1;
                MoveEvent moveEvent = MoveEvent.NONE;
                Func<double, bool> checkDis = (dis) =>
                {
                    // Accepts end distances from 200 to 300, bounds included.
                    if (200 <= dis && dis <= 300)
                    {
                        return true;
                    }
                    return false;
                };
                //以下为动态变量
                //最后一根往上移
                if (Truss_Count >= 2)
                {
                    moveEvent = beePCChildEntTrussDic[fDistanceFirst + fDistance - 2];
                    // Top end distance left after B1 and level2Count modules. With the numbers
                    // above, 3000 - 200 - 8 × 300 = 400.
                    var up1 = ActualWidth - B1 - Level2_Distance * level2Count;
                    fnMove(moveEvent, Truss_Distance1UpProperty, true, (value) =>
                    {
                        //如果偏移量没在200-300范围则偏移一个模数 直到在范围内  
                        double newValue = up1;
                        // Only a start value below 200 is stepped up one module at a time, trying
                        // at most level2Count - 1 steps, until it lands in 200–300. For example,
                        // up1 100 with modules of 150 stops at 250.
                        if (!checkDis(newValue)&&newValue<200)
                        {
                            for (int i = 1; i < level2Count; i++)
                            {
                                if (checkDis(up1 + i * Level2_Distance))
                                {
                                    newValue = up1 + i * Level2_Distance;
                                    break;
                                }
                            }
                        }
                        // A value still out of range, whether the stepping failed or the start was
                        // above 300, is pushed up by one module. The 400 above becomes 700.
                        if(newValue == up1&&!checkDis(up1))
                        {
                            newValue = up1 + Level2_Distance;
                        }

                        return newValue;
                    }, (upDown, distance) =>
                    {
                        //计算能否修改事件
                        if (upDown != MoveEvent.NONE)
                        {
                            //修改前如果偏移低于100 则先往下移动一个模数
                            bool isLower = distance < 100;
                            // A top end distance below 100 is reset to up1 and the move is
                            // refused.
                            if (isLower)
                            {
                                this.SetValue(Truss_Distance1UpProperty, up1, false);
                            }
                            //修改过如果偏移越界则往回移
                            bool isOut = ActualWidth - Truss_Distance1Down - distance < Level2_Distance;
                            // If the new top distance would leave less than one module beside the
                            // bottom end distance, it is pulled back by one module and the move is
                            // refused.
                            if (isOut)
                            {                               
                                this.SetValue(Truss_Distance1UpProperty, distance- Level2_Distance, false);
                            }        
                            if (isLower|| isOut)
                            {
                                return false;
                            }

                            // With 3 trusses, the move must still leave at least one module for
                            // the gap beside the top end distance.
                            if (Truss_Count == 3)
                            {
                                if (ActualWidth - Truss_Distance1Down - Truss_Distance2Down - distance < Level2_Distance)
                                    return false;
                            }
                            else if (Truss_Count >= 4)
                            {
                                //倒数第二根下移 最后一根上移
                                if (upDown == MoveEvent.DOWN)
                                {
                                    // With 4 or more trusses, the second top gap changes by one
                                    // module in the opposite direction, so the truss beyond it
                                    // keeps its position. Shrinking is allowed only while that gap
                                    // is at least two modules, so it never drops below one module.
                                    if (Truss_Distance2Up >= Level2_Distance * 2)
                                    {
                                        this.SetValue(Truss_Distance2UpProperty, Truss_Distance2Up - Level2_Distance, false);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else if (upDown == MoveEvent.UP)
                                {
                                    if (!isOut)
                                    {
                                        this.SetValue(Truss_Distance2UpProperty, Truss_Distance2Up + Level2_Distance, false);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        return true;
                    });
                    ///第一根往下移
                    moveEvent = beePCChildEntTrussDic[fDistanceFirst + fDistance - 1];
                    fnMove(moveEvent, Truss_Distance1DownProperty, false, (value) =>
                    {
                        // The bottom end distance starts at B1, and only a B1 below 200 is stepped
                        // up by modules into the 200–300 range. Unlike the top side, an
                        // out-of-range result is kept as it is.
                        double newValue = B1;
                        if (!checkDis(newValue) && newValue < 200)
                        {
                            for (int i = 1; i < level2Count; i++)
                            {
                                if (checkDis(B1 + i * Level2_Distance))
                                {
                                    newValue = B1 + i * Level2_Distance;
                                    break;
                                }
                            }
                        }            
                        return newValue;
                    }, (upDown, newValue) =>
                    {
                        if (upDown != MoveEvent.NONE)
                        {
                            //修改前如果偏移越界则往回移
                            bool isOut = ActualWidth - Truss_Distance1Up - newValue < Level2_Distance;
                            if (isOut)
                            {
                                this.SetValue(Truss_Distance1DownProperty, newValue - Level2_Distance, false);
                            }
                            //修改过如果偏移低于第二区域 则往下移动一个模数
                            bool isLower = newValue < B1;
                            if (isLower)
                            {
                                this.SetValue(Truss_Distance1DownProperty, B1, false);
                            }
                            if (isOut || isLower)
                            {
                                return false;
                            }

                            if (Truss_Count >= 3)
                            {
                                //第一根向上移动
                                if (upDown == MoveEvent.UP)
                                {
                                    // With 3 or more trusses, Truss_Distance2Down changes by one
                                    // module in the opposite direction, so the second truss stays
                                    // put. Shrinking is allowed only while that gap is at least
                                    // two modules.
                                    if (Truss_Distance2Down >= Level2_Distance * 2)
                                    {
                                        this.SetValue(Truss_Distance2DownProperty, Truss_Distance2Down - Level2_Distance, false);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                //第一根向下移动
                                else if (upDown == MoveEvent.DOWN)
                                {
                                    if (!isLower)
                                    {
                                        this.SetValue(Truss_Distance2DownProperty, Truss_Distance2Down + Level2_Distance, false);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        return true;
                    });
                }
                // Average inner gap, computed after both end distances have possibly moved, and
                // used as the target for the INIT values of the inner gaps below.
                var average = (ActualWidth - Truss_Distance1Up - Truss_Distance1Down) / (Truss_Count - 1);
                if (Truss_Count >= 3)
                {
                    //如果是下方桁条上下移动 则桁条从倒数第二根开始
                    //并且即时对称 最后一根的值也与第二根不一致
                    moveEvent = beePCChildEntTrussDic[fDistanceFirst + fDistance - 3];
                    // INIT always rounds the average gap to whole modules, half away from zero.
                    // For example, average 800 with modules of 300 gives 2.67, rounds to 3, and
                    // becomes 900.
                    fnMove(moveEvent, Truss_Distance2DownProperty, false, (value) =>
                    {
                        //一定按照模数计算
                        return Math.Round(average / Level2_Distance, 0, MidpointRounding.AwayFromZero) * Level2_Distance;
                    }, (upDown, distance) =>
                    {
                        // Runs even for NONE, and a gap shorter than one module is raised to
                        // exactly one module and refused.
                        bool isLower = distance < Level2_Distance;
                        if (isLower)
                        {
                            this.SetValue(Truss_Distance2DownProperty, Level2_Distance, false);
                        }
                        if (isLower)
                        {
                            return false;
                        }
                        //计算能否修改事件
                        if (Truss_Count == 3)
                        {
                            // With 3 trusses, the remaining top-side gap must stay at least one
                            // module. With 4 trusses, the same check on the middle gap applies
                            // only to UP moves.
                            if (ActualWidth - Truss_Distance1Down - Truss_Distance1Up - distance < Level2_Distance)
                                return false;
                        }
                        else if (Truss_Count == 4)
                        {
                            if (upDown == MoveEvent.UP && ActualWidth - Truss_Distance1Down - Truss_Distance1Up - Truss_Distance2Up - distance < Level2_Distance)
                                return false;
                        }
                        else if (Truss_Count >= 5)
                        {
                            if (upDown == MoveEvent.UP)
                            {
                                // With 5 or more trusses, Truss_Distance3Down is adjusted by one
                                // module against the direction of the move, to keep the next truss
                                // in place. An UP move is refused if that would shrink it below
                                // one module.
                                if (Truss_Distance3Down >= Level2_Distance * 2)
                                {
                                    this.SetValue(Truss_Distance3DownProperty, Truss_Distance3Down - Level2_Distance, false);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (upDown == MoveEvent.DOWN)
                            {
                                if (Truss_Distance2Down >= Level2_Distance * 2)
                                {
                                    this.SetValue(Truss_Distance3DownProperty, Truss_Distance3Down + Level2_Distance, false);
                                }
                            }
                        }
                        return true;
                    });
                }
                if (Truss_Count >= 4)
                {
                    //如果是上方桁条上下移动 又是从第一根开始
                    //同上 各间距一致
                    moveEvent = beePCChildEntTrussDic[fDistanceFirst + fDistance - 4];

                    // The second top gap follows the same whole-module INIT as
                    // Truss_Distance2Down, measured from the top side with isReverse set.
                    fnMove(moveEvent, Truss_Distance2UpProperty, true, (value) =>
                    {
                        //一定按照模数计算
                        return Math.Round(average / Level2_Distance, 0, MidpointRounding.AwayFromZero) * Level2_Distance;
                    }, (upDown, distance) =>
                    {
                        //最后一根往下移，倒数前两根的间距即时改变 则以下两种情况需要注意
                        //只有4根桁条最小移动距离为一个孔间距 否则远端区域孔重叠
                        if (distance < Level2_Distance)
                        {
                            return false;
                        }
                        // With 4 trusses, the middle gap left after all stored distances must stay
                        // at least one module. With 5 trusses, the same holds for DOWN moves,
                        // which widen the top gap.
                        if (Truss_Count == 4 && ActualWidth - Truss_Distance1Down - Truss_Distance2Down - Truss_Distance1Up - distance < Level2_Distance)
                        {
                            return false;
                        }
                        //只有5根桁条最小移动距离为一个孔间距 否则远端区域孔重叠
                        if (Truss_Count == 5 && upDown == MoveEvent.DOWN && ActualWidth - Truss_Distance1Down - Truss_Distance2Down - Truss_Distance3Down - Truss_Distance1Up - distance < Level2_Distance)
                        {
                            return false;
                        }
                        // With 6 trusses, Truss_Distance3Up is adjusted by one module against the
                        // move so the truss beyond it stays put. Each direction is refused when
                        // the gap being shrunk is under two modules.
                        if (Truss_Count == 6)
                        {
                            if (upDown == MoveEvent.UP)
                            {
                                if (Truss_Distance2Up >= Level2_Distance * 2)
                                {
                                    this.SetValue(Truss_Distance3UpProperty, Truss_Distance3Up + Level2_Distance, false);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (upDown == MoveEvent.DOWN)
                            {
                                if (Truss_Distance3Up >= Level2_Distance * 2)
                                {
                                    this.SetValue(Truss_Distance3UpProperty, Truss_Distance3Up - Level2_Distance, false);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        return true;
                    });
                }
                if (Truss_Count >= 5)
                {
                    //如果是下方桁条上下移动 又是从第一根开始 对称 
                    //下方桁条最后两根的值一致
                    moveEvent = beePCChildEntTrussDic[fDistanceFirst + fDistance - 5];
                    // INIT makes the first two bottom gaps together a whole number of modules
                    // close to two average gaps. For example, average 800, modules of 300 and
                    // Truss_Distance2Down 900 give round(5.33) × 300 - 900 = 600.
                    fnMove(moveEvent, Truss_Distance3DownProperty, false, (value) =>
                    {
                        //一定按照模数计算
                        return Math.Round(average * 2 / Level2_Distance, 0, MidpointRounding.AwayFromZero) * Level2_Distance - Truss_Distance2Down;
                    }, (upDown, distance) =>
                    {
                        if (upDown != MoveEvent.NONE)
                        {
                            if (distance < Level2_Distance)
                            {
                                return false;
                            }
                            ///下方桁条最后两根间距必然一致，所以有限制条件：上下桁数量为5时，上下桁条中间不足放下两根桁条
                            if (Truss_Count == 5)
                            {
                                // With 5 trusses, the uncovered gap between the bottom and top
                                // groups must stay at least one module. With 6 trusses, this is
                                // checked only for UP moves.
                                if (ActualWidth - Truss_Distance1Down - Truss_Distance2Down - Truss_Distance2Up - Truss_Distance1Up - distance < Level2_Distance)
                                    return false;
                            }
                            else if (Truss_Count == 6)
                            {
                                if (upDown == MoveEvent.UP)
                                {
                                    if (ActualWidth - Truss_Distance1Down - Truss_Distance2Down - Truss_Distance3Up - Truss_Distance2Up - Truss_Distance1Up - distance < Level2_Distance)
                                        return false;
                                }
                            }
                        }
                        return true;
                    });
                }
                if (Truss_Count >= 6)
                {
                    //如果是下方桁条上下移动 又是从第一根开始 对称 下方桁条最后两根的值一致
                    moveEvent = beePCChildEntTrussDic[fDistanceFirst + fDistance - 6];
                    // The third top gap mirrors the Truss_Distance3Down rule, with
                    // Truss_Distance2Up subtracted from two rounded average gaps. A DOWN move must
                    // leave the uncovered middle gap at least one module.
                    fnMove(moveEvent, Truss_Distance3UpProperty, true, (value) =>
                    {
                        //一定按照模数计算
                        return Math.Round(average * 2 / Level2_Distance, 0, MidpointRounding.AwayFromZero) * Level2_Distance - Truss_Distance2Up;
                    }, (upDown, distance) =>
                    {
                        if (upDown != MoveEvent.NONE)
                        {
                            if (distance < Level2_Distance)
                            {
                                return false;
                            }
                            if (upDown == MoveEvent.DOWN)
                            {
                                //限制同上 上方桁条最后两根间距也一致
                                if (ActualWidth - Truss_Distance1Down - Truss_Distance2Down - Truss_Distance3Down - Truss_Distance2Up - Truss_Distance1Up - distance < Level2_Distance)
                                    return false;
                            }
                        }
                        return true;
                    });
                }
            }

            // In automatic point mode, each automatic point is reattached to a truss after the
            // layout so it follows the moved trusses.
            if (Point_LocationMode == (int)CalcHoleType.自动)
            {
                trusses = this.GetTrusses();

                //取一个最近的桁条
                Func<PointEntTemp, IBeePCChild_Truss> GetNearestTruss = (point) =>
                {
                    double leastDis = double.MaxValue;
                    IBeePCChild_Truss nearestTruss = null;
                    // A point that already records a TrussId stays with that truss if it still
                    // exists. Otherwise the truss whose line start Y is closest to the point's
                    // DistanceToBottom is used.
                    if (point.TrussId.HasValue)
                    {
                        nearestTruss = trusses.FirstOrDefault(item => item.ID == point.TrussId.GetValueOrDefault());
                    }
                    if (nearestTruss == null)
                    {
                        foreach (var item in trusses)
                        {
                            double dis = Math.Abs((item.BeePCLine.XYZ1.Y - point.DistanceToBottom));
                            // A truss replaces the current best only if it is closer by more than
                            // the 0.00328 tolerance, so near-ties keep the earlier truss.
                            if (dis.IsLessThan(leastDis, 0.00328))
                            {
                                nearestTruss = item;
                                leastDis = dis;
                            }
                        }
                    }

                    return nearestTruss;
                };

                Points_Auto.ToList().ForEach(item =>
                {
                    var truss = GetNearestTruss(item);
                    // The point takes the truss's exact Y as its DistanceToBottom and stores the
                    // truss ID, so the next layout change finds it by ID.
                    item.DistanceToBottom = truss.BeePCLine.XYZ1.Y;
                    item.TrussId = truss.ID;
                });
                // Called after all points are updated, so it sees the final point values.
                Transform_PointAutoString();
            }
            // Reached by every layout mode, so hollow data is recomputed whenever spacing is
            // recalculated.
            CalcTruss_Hollow();
        }

        /// <summary>
        /// 激活强筋区 改变翻转边
        /// </summary>
        public int IsShowPointStrongRebar
        {
            get
            {
                return (int)this.GetValue(IsShowPointStrongRebarProperty);
            }
            set
            {
                this.SetValue(IsShowPointStrongRebarProperty, value);
                // The int property changes, so the bool view bound to it is notified as well.
                OnPropertyChanged(nameof(ShowPointStrongRebar));
            }
        }

        /// <summary>
        /// 显示强筋区
        /// </summary>
        public bool ShowPointStrongRebar
        {
            get
            {
                return IsShowPointStrongRebar == 1 ? true : false;
            }
            set
            {
                // Goes through the int property, so the stored value and the notification both
                // come from that setter.
                IsShowPointStrongRebar = value ? 1 : 0;
                OnPropertyChanged(nameof(ShowPointStrongRebar));
            }
        }

        /// <summary>
        /// Handles a request to move one truss up or down. The request applies only in the modular
        /// forced-move mode, the only branch of SetTruss that reads the MoveEvent marks.
        /// </summary>
        private void FloorFamilySymbolEnt_autoMove(BeePCChildEnt_Truss beePCChildEnt, bool up)
        {
            WantToModify(() =>
            {
                Action CleanUpDown = () =>
                {
                    // Builds a new dictionary with the same truss IDs, all set to NONE.
                    this.beePCChildEntTrussDic = (from x in this.beePCChildEntTrussDic select x).ToDictionary(x => x.Key, x => MoveEvent.NONE);
                };

                // Trusses whose ID is not in the map are ignored, and the layout is not recomputed
                // for them.
                if (this.beePCChildEntTrussDic.Keys.Contains(beePCChildEnt.ID))
                {
                    // Clearing before marking leaves exactly one UP or DOWN entry for SetTruss to
                    // act on. Clearing again afterwards keeps later SetTruss calls from repeating
                    // the step.
                    CleanUpDown();
                    if (up)
                    {
                        this.beePCChildEntTrussDic[beePCChildEnt.ID] = MoveEvent.UP;
                    }
                    else
                    {
                        this.beePCChildEntTrussDic[beePCChildEnt.ID] = MoveEvent.DOWN;
                    }
                    SetTruss();
                    CleanUpDown();
                }
            });
        }
        /// <summary>
        /// 桁条围板边距1
        /// </summary>
        public double Truss_Distance_Left1
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Left1Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Left1Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距2
        /// </summary>
        public double Truss_Distance_Left2
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Left2Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Left2Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距3
        /// </summary>
        public double Truss_Distance_Left3
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Left3Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Left3Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距4
        /// </summary>
        public double Truss_Distance_Left4
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Left4Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Left4Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距5
        /// </summary>
        public double Truss_Distance_Left5
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Left5Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Left5Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距6
        /// </summary>
        public double Truss_Distance_Left6
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Left6Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Left6Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距1
        /// </summary>
        public double Truss_Distance_Right1
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Right1Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Right1Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距2
        /// </summary>
        public double Truss_Distance_Right2
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Right2Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Right2Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距3
        /// </summary>
        public double Truss_Distance_Right3
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Right3Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Right3Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距4
        /// </summary>
        public double Truss_Distance_Right4
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Right4Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Right4Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距5
        /// </summary>
        public double Truss_Distance_Right5
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Right5Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Right5Property, value);
            }
        }

        /// <summary>
        /// 桁条围板边距6
        /// </summary>
        public double Truss_Distance_Right6
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_Right6Property);
            }
            set
            {
                this.SetValue(Truss_Distance_Right6Property, value);
            }
        }

        /// <summary>
        /// 是否使用统一桁条边距 0:分别输入 1：左共用 2：左右共用 ,其余1-4种可用Truss_Distance_Left来取代
        /// </summary>
        public int IsRule_TrussDistanceH
        {
            get
            {
                return (int)this.GetValue(IsRule_TrussDistanceHProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    OnIsRule_TrussDistanceHChanged(value);
                });
            }

        }

        /// <summary>
        /// 修改使用统一桁条边距触发事件
        /// </summary>
        private void OnIsRule_TrussDistanceHChanged(int value)
        {
            // The rule is stored before the copies, so later reads see the new mode even if the
            // shared value is rejected.
            this.SetValue(IsRule_TrussDistanceHProperty, value);
            ///使用左共享参数
            if (value == 1)
            {
                // Rule 1 copies the shared left distance into all six per-truss left values, but
                // only when it is positive and not within 0.00328 of zero. Otherwise it shows a
                // message and leaves them unchanged.
                if (Truss_Distance_Left > 0 && !Truss_Distance_Left.IsAlmostEqualTo(0, 0.00328))
                {
                    this.SetValue(Truss_Distance_Left1Property, Truss_Distance_Left);
                    this.SetValue(Truss_Distance_Left2Property, Truss_Distance_Left);
                    this.SetValue(Truss_Distance_Left3Property, Truss_Distance_Left);
                    this.SetValue(Truss_Distance_Left4Property, Truss_Distance_Left);
                    this.SetValue(Truss_Distance_Left5Property, Truss_Distance_Left);
                    this.SetValue(Truss_Distance_Left6Property, Truss_Distance_Left);
                }
                else
                {
                    BeePCMessageBox.Show("输入值需大于0");
                }
                OnPropertyChanged(nameof(Truss_Distance_Left));
                // Inside this branch value is 1, so the shared right distance is copied into all
                // six right values as well. This copy is checked only against zero, not for sign.
                if (value > 0)
                {
                    if (!Truss_Distance_Right.IsAlmostEqualTo(0, 0.00328))
                    {
                        this.SetValue(Truss_Distance_Right1Property, Truss_Distance_Right);
                        this.SetValue(Truss_Distance_Right2Property, Truss_Distance_Right);
                        this.SetValue(Truss_Distance_Right3Property, Truss_Distance_Right);
                        this.SetValue(Truss_Distance_Right4Property, Truss_Distance_Right);
                        this.SetValue(Truss_Distance_Right5Property, Truss_Distance_Right);
                        this.SetValue(Truss_Distance_Right6Property, Truss_Distance_Right);
                    }
                    else
                    {
                        BeePCMessageBox.Show("输入值需大于0");
                    }
                    OnPropertyChanged(nameof(Truss_Distance_Right));
                }
            }
            //使用对称
            else if (value == 2)
            {
                // Rule 2 hands the work to SetTrussDistanceRule, and rule 0 only stores the value.
                SetTrussDistanceRule();
            }
            OnPropertyChanged(nameof(IsRule_TrussDistanceH));
        }
        /// <summary>
        /// 桁条围板边距
        /// </summary>
        public double Truss_Distance_Left
        {
            get
            {
                return (double)this.GetValue(Truss_Distance_LeftProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // Accepts only values that are positive and not within 0.00328 of zero. An
                    // accepted value replaces the shared left distance and all six per-truss left
                    // values together.
                    if (value > 0 && !value.IsAlmostEqualTo(0, 0.00328))
                    {
                        this.SetValue(Truss_Distance_LeftProperty, value);
                        this.SetValue(Truss_Distance_Left1Property, value);
                        this.SetValue(Truss_Distance_Left2Property, value);
                        this.SetValue(Truss_Distance_Left3Property, value);
                        this.SetValue(Truss_Distance_Left4Property, value);
                        this.SetValue(Truss_Distance_Left5Property, value);
                        this.SetValue(Truss_Distance_Left6Property, value);
                    }
                    else
                    {
                        BeePCMessageBox.Show("输入值需大于0");
                    }
                    // Raised on rejection too, so a bound view re-reads the unchanged stored
                    // value.
                    OnPropertyChanged(nameof(Truss_Distance_Left));
                });
            }
        }
    }
    #endregion
}
