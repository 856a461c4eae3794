/*
 * Extends the balcony slab family symbol with lock flags for rebar hooks and rebar extensions,
 * edge-band spacing accessors and the name code. Each lock setter runs inside WantToModify; when
 * the value is 1 it recomputes a length from a relation constant times a diameter, or from the
 * anchorage length La. The result goes either to this object's properties or to the edge-band
 * items. BalconyType and FlangingType decide which length is touched, and any value other than 1
 * only stores the flags. The spacing accessors turn cumulative offsets into per-gap values, and
 * ColumnNamePrefix builds the name from type, size and height.
 */
#region Using

using System;
using System.Text;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

#endregion

namespace BeePC_Model.ParamModel
{
    //阳台板FamilySymbol
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>,
        IBeePCHost_BalconyFloor
    {
        #region ==属性及方法==
        /*
         属性及方法 
         凡是属性改变后 需要在改变中执行相关操作的 均需要定义属性参不写入构件属性 且需要写入构件且做了监听的属性，且其显示状态需要被记录
         * */

        public int Rebar2HookLineLocked_Right
        {
            // The flag is read back with an unboxing cast, so the stored value must be a boxed
            // int; only the value 1 triggers the length updates in the setters below.
            get { return (int)GetValue(Rebar2HookLineLocked_RightProperty); }
            set
            {
                // The flag is stored first, and the hook length is overwritten only when the lock
                // turns on; any other value keeps whatever length is already there. The length is
                // Relation_RebarHookLine12 times Rebar2Diameter as read at this moment, and this
                // setter does not recompute it if the diameter changes later.
                WantToModify(() =>
                {
                    SetValue(Rebar2HookLineLocked_RightProperty, value);
                    //勾长照料
                    if (value == 1)
                    {
                        SetValue(Rebar2HookLineRightLengthProperty, Relation_RebarHookLine12 * Rebar2Diameter);
                    }
                });
            }
        }

        public int Rebar4HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar4HookLineLocked_LeftProperty); }
            set
            {
                // Unlike the Rebar2 hook lock, the length is written only when BalconyType is 1;
                // for any other balcony type the flag is stored and the left hook length stays
                // unchanged.
                WantToModify(() =>
                {
                    SetValue(Rebar4HookLineLocked_LeftProperty, value);
                    if (BalconyType == 1 && value == 1)
                    {
                        SetValue(Rebar4HookLineLeftLengthProperty, Relation_RebarHookLine12 * Rebar4Diameter);
                    }
                });
            }
        }

        public int Rebar4HookLineLocked_Right
        {
            get { return (int)GetValue(Rebar4HookLineLocked_RightProperty); }
            set
            {
                // Same rule as the left side: only BalconyType 1 updates
                // Rebar4HookLineRightLength.
                WantToModify(() =>
                {
                    SetValue(Rebar4HookLineLocked_RightProperty, value);
                    if (BalconyType == 1 && value == 1)
                    {
                        SetValue(Rebar4HookLineRightLengthProperty, Relation_RebarHookLine12 * Rebar4Diameter);
                    }
                });
            }
        }

        public int Rebar5HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar5HookLineLocked_LeftProperty); }
            set
            {
                // Rebar5 has no hook length of its own here. Turning the lock on pushes
                // Relation_RebarHookLine12 × Rebar5Diameter into the RD hook length of every
                // middle item on both the left and the right edge band, for any BalconyType. An
                // empty list just leaves nothing to update.
                WantToModify(() =>
                {
                    SetValue(Rebar5HookLineLocked_LeftProperty, value);
                    if (value == 1)
                    {
                        foreach (var item in Edgebanding.EdgebandingLeft.MidEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_RDProperty, Relation_RebarHookLine12 * Rebar5Diameter);
                        }
                        foreach (var item in Edgebanding.EdgebandingRight.MidEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_RDProperty, Relation_RebarHookLine12 * Rebar5Diameter);
                        }
                    }
                });
            }
        }

        public int Rebar5HookLineLocked_Right
        {
            get { return (int)GetValue(Rebar5HookLineLocked_RightProperty); }
            set
            {
                // The right lock writes the LU hook length of the same middle items, and only when
                // BalconyType is 2. The two ends of one item can therefore come from the two
                // Rebar5 locks.
                WantToModify(() =>
                {
                    SetValue(Rebar5HookLineLocked_RightProperty, value);
                    if (BalconyType == 2 && value == 1)
                    {
                        foreach (var item in Edgebanding.EdgebandingLeft.MidEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_LUProperty, Relation_RebarHookLine12 * Rebar5Diameter);
                        }
                        foreach (var item in Edgebanding.EdgebandingRight.MidEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_LUProperty, Relation_RebarHookLine12 * Rebar5Diameter);
                        }
                    }
                });
            }
        }

        public int Rebar6HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar6HookLineLocked_LeftProperty); }
            set
            {
                // Targets the bottom items of both side bands rather than the middle ones, and
                // only for BalconyType 1.
                WantToModify(() =>
                {
                    SetValue(Rebar6HookLineLocked_LeftProperty, value);
                    if (BalconyType == 1 && value == 1)
                    {
                        foreach (var item in Edgebanding.EdgebandingLeft.BottomEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_RDProperty, Relation_RebarHookLine12 * Rebar6Diameter);
                        }
                        foreach (var item in Edgebanding.EdgebandingRight.BottomEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_RDProperty, Relation_RebarHookLine12 * Rebar6Diameter);
                        }
                    }
                });
            }
        }

        public int Rebar7HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar7HookLineLocked_LeftProperty); }
            set
            {
                // Rebar7 and Rebar11 share one lock. Each setter writes both flags through
                // SetValue rather than through the partner property, so the pair stays equal
                // without the two setters calling each other.
                WantToModify(() =>
                {
                    SetValue(Rebar7HookLineLocked_LeftProperty, value);
                    SetValue(Rebar11HookLineLocked_LeftProperty, value);
                    if (BalconyType == 2 && value == 1)
                    {
                        // The hooping hook length is the larger of Relation_RebarHookLine10 ×
                        // HoopingDiameter and Relation_RebarHookLineMax; when the product is not
                        // greater, the constant is used.
                        var length = Relation_RebarHookLine10 * HoopingDiameter;
                        var length1 = length > Relation_RebarHookLineMax ? length : Relation_RebarHookLineMax;
                        SetValue(HoopingHookLineLengthProperty, length1);
                    }
                });
            }
        }

        public int Rebar8HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar8HookLineLocked_LeftProperty); }
            set
            {
                // For BalconyType 1, Rebar8 and Rebar12 each set HoopingHookLineLength from
                // Relation_RebarHookLine5, while Rebar7 and Rebar11 set it for BalconyType 2. Each
                // balcony type therefore has its own rule for this one shared property.
                WantToModify(() =>
                {
                    SetValue(Rebar8HookLineLocked_LeftProperty, value);
                    if (BalconyType == 1 && value == 1)
                    {
                        SetValue(HoopingHookLineLengthProperty, Relation_RebarHookLine5 * HoopingDiameter);
                    }
                });
            }
        }
        public int Rebar9HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar9HookLineLocked_LeftProperty); }
            set
            {
                // Rebar9 writes into the items of the central Edgebanding.Edgebanding band, not
                // the left or right bands; the left lock sets their LU hook length, for every
                // BalconyType.
                WantToModify(() =>
                {
                    SetValue(Rebar9HookLineLocked_LeftProperty, value);
                    if (value == 1)
                    {
                        foreach (var item in Edgebanding.Edgebanding.MidEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_LUProperty, Relation_RebarHookLine12 * Rebar9Diameter);
                        }
                    }
                });
            }
        }

        public int Rebar9HookLineLocked_Right
        {
            get { return (int)GetValue(Rebar9HookLineLocked_RightProperty); }
            set
            {
                // The right lock sets the RD hook length of the same middle items, also without a
                // BalconyType check.
                WantToModify(() =>
                {
                    SetValue(Rebar9HookLineLocked_RightProperty, value);
                    if (value == 1)
                    {
                        foreach (var item in Edgebanding.Edgebanding.MidEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_RDProperty, Relation_RebarHookLine12 * Rebar9Diameter);
                        }
                    }
                });
            }
        }

        public int Rebar10HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar10HookLineLocked_LeftProperty); }
            set
            {
                // Rebar10 acts on the bottom items of the central band, only for BalconyType 1;
                // the left lock fills LU.
                WantToModify(() =>
                {
                    SetValue(Rebar10HookLineLocked_LeftProperty, value);
                    if (BalconyType == 1 && value == 1)
                    {
                        foreach (var item in Edgebanding.Edgebanding.BottomEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_LUProperty, Relation_RebarHookLine12 * Rebar10Diameter);
                        }
                    }
                });
            }
        }
        public int Rebar10HookLineLocked_Right
        {
            get { return (int)GetValue(Rebar10HookLineLocked_RightProperty); }
            set
            {
                // The right lock fills RD of the same bottom items under the same BalconyType 1
                // condition.
                WantToModify(() =>
                {
                    SetValue(Rebar10HookLineLocked_RightProperty, value);
                    if (BalconyType == 1 && value == 1)
                    {
                        foreach (var item in Edgebanding.Edgebanding.BottomEdgebandingList)
                        {
                            item.SetValue(item.EdgebandingHookLineLength_RDProperty, Relation_RebarHookLine12 * Rebar10Diameter);
                        }
                    }
                });
            }
        }
        public int Rebar11HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar11HookLineLocked_LeftProperty); }
            set
            {
                // Mirror of Rebar7HookLineLocked_Left: it writes both flags and, for BalconyType
                // 2, the same hooping length, so turning on either one gives the same state.
                WantToModify(() =>
                {
                    SetValue(Rebar11HookLineLocked_LeftProperty, value);
                    SetValue(Rebar7HookLineLocked_LeftProperty, value);
                    if (BalconyType == 2 && value == 1)
                    {
                        var length = Relation_RebarHookLine10 * HoopingDiameter;
                        var length1 = length > Relation_RebarHookLineMax ? length : Relation_RebarHookLineMax;
                        SetValue(HoopingHookLineLengthProperty, length1);
                    }
                });
            }
        }
        public int Rebar12HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar12HookLineLocked_LeftProperty); }
            set
            {
                // Follows the BalconyType 1 rule of Rebar8HookLineLocked_Left but keeps its own
                // flag; the two flags are not linked.
                WantToModify(() =>
                {
                    SetValue(Rebar12HookLineLocked_LeftProperty, value);
                    if (BalconyType == 1 && value == 1)
                    {
                        SetValue(HoopingHookLineLengthProperty, Relation_RebarHookLine5 * HoopingDiameter);
                    }
                });
            }
        }

        public int Rebar13HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar13HookLineLocked_LeftProperty); }
            set
            {
                // Rebar13 and Rebar14 are linked the same way as Rebar7 and Rebar11. They drive
                // HoopingHookLineLength_Up from Relation_RebarHookLine5 × HoopingDiameter, and
                // only for BalconyType 2.
                WantToModify(() =>
                {
                    SetValue(Rebar13HookLineLocked_LeftProperty, value);
                    SetValue(Rebar14HookLineLocked_LeftProperty, value);
                    if (BalconyType == 2 && value == 1)
                    {
                        SetValue(HoopingHookLineLength_UpProperty, Relation_RebarHookLine5 * HoopingDiameter);
                    }
                });
            }
        }
        public int Rebar14HookLineLocked_Left
        {
            get { return (int)GetValue(Rebar14HookLineLocked_LeftProperty); }
            set
            {
                // Mirror of Rebar13HookLineLocked_Left: both flags and the upper hooping length
                // end up the same, whichever of the two is set.
                WantToModify(() =>
                {
                    SetValue(Rebar14HookLineLocked_LeftProperty, value);
                    SetValue(Rebar13HookLineLocked_LeftProperty, value);
                    if (BalconyType == 2 && value == 1)
                    {
                        SetValue(HoopingHookLineLength_UpProperty, Relation_RebarHookLine5 * HoopingDiameter);
                    }
                });
            }
        }
        /// <summary>
        /// Fixed display labels for the lock rules; unlike LockedRebar1la below, they read no
        /// state.
        /// </summary>
        public string Locked5d
        {
            get { return "5d"; }
        }

        public string Locked15d
        {
            get { return "15d"; }
        }
        public string Locked12d
        {
            get { return "12d"; }
        }
        public string Locked40d
        {
            get { return "40d"; }
        }
        public string Locked11la
        {
            get { return "1.1xLa"; }
        }

        public double Get11LaValue(string rebarLevel, double diameter)
        {
            // Returns 1.1 times the anchorage length La that AnchorageLengthUtils gives for the
            // grade, BalconyConcreteStrength and diameter; for example, La 500 gives 550. Any
            // exception from the lookup is swallowed and 310 is returned, so callers always get a
            // number but cannot tell the fallback from a real result.
            try
            {
                return AnchorageLengthUtils.Instance.GetLength_La(rebarLevel,
                                                           BalconyConcreteStrength,
                                                           diameter) * 1.1;
            }
            catch (Exception)
            {
                return 310;
            }

        }
        public string LockedRebar1la
        {
            get
            {
                // The label follows Rebar1AngleUp_Left. An angle within 0.00328 of zero shows
                // 1.1xLa and any other angle shows La, using the same test that picks the branch
                // in GetReabr1LaValue.
                if (CommonExpand.IsAlmostEqualTo(Rebar1AngleUp_Left, 0.0, 0.00328))
                {
                    return "1.1xLa";
                }
                else
                {
                    return "La";
                }
            }
        }

        public double GetReabr1LaValue()
        {
            try
            {
                // Uses Rebar1's own grade and diameter. With La 700 and Rebar1Diameter 10, a zero
                // angle gives 700 × 1.1 = 770 and a non-zero angle gives 700 − 3 × 10 = 670; a
                // lookup exception gives 310 in both cases.
                var val = AnchorageLengthUtils.Instance.GetLength_La(Rebar1Level,
                                                             BalconyConcreteStrength,
                                                             Rebar1Diameter);
                return CommonExpand.IsAlmostEqualTo(Rebar1AngleUp_Left, 0.0, 0.00328) ? (val * 1.1)
                    : (val - 3 * Rebar1Diameter);
            }
            catch (Exception)
            {
                return 310;
            }
        }
        public int Rebar1Locked_Top
        {
            get { return (int)GetValue(Rebar1Locked_TopProperty); }
            set
            {
                // The length is recomputed before the flag is stored, the reverse of the order in
                // the hook-lock setters; a value other than 1 only stores the flag.
                WantToModify(() =>
                {
                    if (value == 1)
                    {
                        SetRebar1Locked_Top();
                    }
                    SetValue(Rebar1Locked_TopProperty, value);
                });
            }
        }
        private void SetRebar1Locked_Top()
        {
            // BalconyType 2 sets the outer extension of both Rebar1 and Rebar3 to
            // Relation_RebarLocked5 times each bar's diameter. Other types depend on TrussRows.
            // With no truss rows, Rebar1's outer length comes from GetReabr1LaValue. Otherwise
            // SetRebar1Length_Other receives Relation_RebarLocked40 × Rebar1Diameter, and Rebar3
            // is not touched.
            if (BalconyType == 2)
            {
                SetRebar1OutLength(Relation_RebarLocked5 * Rebar1Diameter);
                SetRebar3OutLength(Relation_RebarLocked5 * Rebar3Diameter);
            }
            else
            {
                if (TrussRows == 0)
                {
                    SetRebar1OutLength(GetReabr1LaValue());
                }
                else
                {
                    //单肋二肋
                    SetRebar1Length_Other(Relation_RebarLocked40 * Rebar1Diameter);
                }
            }
        }


        public int Rebar1Locked_Top1
        {
            get { return (int)GetValue(Rebar1Locked_TopProperty1); }
            set
            {
                // A second Rebar1 top lock with its own flag property. It always uses
                // GetReabr1LaValue through SetRebar1OutLength1 and does not check BalconyType or
                // TrussRows.
                WantToModify(() =>
                {
                    if (value == 1)
                    {
                        SetRebar1OutLength1(GetReabr1LaValue());
                    }
                    SetValue(Rebar1Locked_TopProperty1, value);
                });
            }
        }
        public int Rebar3Locked_Top
        {
            get { return (int)GetValue(Rebar3Locked_TopProperty); }
            set
            {
                WantToModify(() =>
                {
                    // Turning this lock on sets Rebar3's outer length to Relation_RebarLocked12 ×
                    // Rebar3Diameter for every BalconyType; for BalconyType 2, Rebar1's top lock
                    // can also overwrite the same length.
                    if (value == 1)
                    {
                        SetRebar3Locked_Top();
                    }
                    SetValue(Rebar3Locked_TopProperty, value);
                });
            }
        }
        private void SetRebar3Locked_Top()
        {
            SetRebar3OutLength(Relation_RebarLocked12 * Rebar3Diameter);
        }
        public int Rebar3Locked_Bottom
        {
            get { return (int)GetValue(Rebar3Locked_BottomProperty); }
            set
            {
                WantToModify(() =>
                {
                    // The bottom lock drives Rebar3's inner length, Relation_RebarLocked5 ×
                    // Rebar3Diameter, independently of the top lock.
                    if (value == 1)
                    {
                        SetRebar3Locked_Bottom();
                    }
                    SetValue(Rebar3Locked_BottomProperty, value);
                });
            }
        }
        private void SetRebar3Locked_Bottom()
        {
            SetRebar3InLength(Relation_RebarLocked5 * Rebar3Diameter);
        }
        public int Rebar2Locked_LR
        {
            get { return (int)GetValue(Rebar2Locked_LRProperty); }
            set
            {
                WantToModify(() =>
                {
                    if (value == 1)
                    {
                        SetRebar2Locked_LR();
                    }
                    SetValue(Rebar2Locked_LRProperty, value);
                });
            }
        }
        private void SetRebar2Locked_LR()
        {
            // Only the flanged side is extended. FlangingType 1 updates the right-side lengths, 2
            // the left-side ones, and any other value such as 0 changes nothing. For BalconyType
            // 2, both Rebar2 and Rebar4 get Relation_RebarLocked5 times their diameters. For other
            // types only Rebar2 changes, taking 1.1 × La from Get11LaValue.
            if (BalconyType == 2)
            {
                if (FlangingType == 1)
                {
                    //①筋右外侧 伸出长度 = 5 × ①筋直径
                    //②筋右外侧 伸出长度 = 5 × ②筋直径
                    SetRebar2RightLength_All(Relation_RebarLocked5 * Rebar2Diameter);
                    SetRebar4RightLength_All(Relation_RebarLocked5 * Rebar4Diameter);
                }
                else if (FlangingType == 2)
                {
                    //①筋左外侧 伸出长度 = 5 × ①筋直径
                    //②筋左外侧 伸出长度 = 5 × ②筋直径
                    SetRebar2LeftLength_All(Relation_RebarLocked5 * Rebar2Diameter);
                    SetRebar4LeftLength_All(Relation_RebarLocked5 * Rebar4Diameter);
                }
            }
            else
            {
                if (FlangingType == 1)
                {
                    SetRebar2RightLength_All(Get11LaValue(Rebar2Level, Rebar2Diameter));
                }
                else if (FlangingType == 2)
                {
                    SetRebar2LeftLength_All(Get11LaValue(Rebar2Level, Rebar2Diameter));
                }
            }
        }

        public int Rebar4Locked_LR
        {
            get { return (int)GetValue(Rebar4Locked_LRProperty); }
            set
            {
                WantToModify(() =>
                {
                    if (value == 1)
                    {
                        SetRebar4Locked_LR();
                    }
                    SetValue(Rebar4Locked_LRProperty, value);
                });
            }
        }
        private void SetRebar4Locked_LR()
        {
            // For BalconyType 2 this goes through the Q6 setters, and the side choice differs from
            // SetRebar2Locked_LR: FlangingType 0 sets both sides, 1 sets the left, and any other
            // value the right. Other types follow the Rebar2 pattern (right for 1, left for 2,
            // nothing otherwise) with Relation_RebarLocked12 × Rebar4Diameter.
            if (BalconyType == 2)
            {
                if (FlangingType == 0)
                {
                    SetRebar4LeftLength_AllQ6(Relation_RebarLocked5 * Rebar4Diameter);
                    SetRebar4RightLength_AllQ6(Relation_RebarLocked5 * Rebar4Diameter);
                }
                else if (FlangingType == 1)
                {
                    SetRebar4LeftLength_AllQ6(Relation_RebarLocked5 * Rebar4Diameter);
                }
                else
                {
                    SetRebar4RightLength_AllQ6(Relation_RebarLocked5 * Rebar4Diameter);
                }
            }
            else
            {
                if (FlangingType == 1)
                {
                    SetRebar4RightLength_All(Relation_RebarLocked12 * Rebar4Diameter);
                }
                else if (FlangingType == 2)
                {
                    SetRebar4LeftLength_All(Relation_RebarLocked12 * Rebar4Diameter);
                }
            }
        }
        public int Rebar5Locked_Top
        {
            get { return (int)GetValue(Rebar5Locked_TopProperty); }
            set
            {
                WantToModify(() =>
                {
                    if (value == 1)
                    {
                        SetRebar5Locked_Top();
                    }
                    SetValue(Rebar5Locked_TopProperty, value);
                });
            }
        }
        private void SetRebar5Locked_Top()
        {
            // Rebar5's outer length becomes 1.1 × La for Rebar5's grade and diameter, or 310 if
            // the lookup throws.
            SetRebar5OutLength(Get11LaValue(Rebar5Level, Rebar5Diameter));
        }

        public int Rebar6Locked_Top
        {
            get { return (int)GetValue(Rebar6Locked_TopProperty); }
            set
            {
                WantToModify(() =>
                {
                    if (value == 1)
                    {
                        SetRebar6Locked_Top();
                    }
                    SetValue(Rebar6Locked_TopProperty, value);
                });
            }
        }
        private void SetRebar6Locked_Top()
        {
            // The diameter in the product comes from Edgebanding10 of the left edge band, not from
            // a Rebar6 diameter, so changing that edge-band bar changes the next lock result.
            SetRebar6OutLength(Relation_RebarLocked15 * Edgebanding.EdgebandingLeft.Edgebanding10.EdgebandingDiameter);
        }

        public int Rebar9Locked_LR
        {
            get { return (int)GetValue(Rebar9Locked_LRProperty); }
            set
            {
                WantToModify(() =>
                {
                    if (value == 1)
                    {
                        SetRebar9Locked_LR();
                    }
                    SetValue(Rebar9Locked_LRProperty, value);
                });
            }
        }
        private void SetRebar9Locked_LR()
        {
            // Nothing happens without flanging. Otherwise the extra length is 1.1 × La plus the
            // edge-band width on the flanged side. For example, La 400 with FlangingType 1 and
            // EdgebandingWidthRight 200 gives 440 + 200 = 640, which ResetRebar9 receives together
            // with the flanging type.
            if (FlangingType != 0)
            {
                var lengthExtra = Get11LaValue(Rebar9Level, Rebar9Diameter) + (FlangingType == 1 ? EdgebandingWidthRight : EdgebandingWidthLeft);
                ResetRebar9(FlangingType, lengthExtra);
            }
        }

        public double Edgebaning_1
        {
            // The central band keeps its spacing as cumulative offsets (_12, _23, _34 and so on),
            // and these properties expose the gap between consecutive offsets; Edgebaning_1 is the
            // first offset itself.
            get { return Edgebanding.Edgebanding.EdgebandingSpace_12; }
            set { Edgebanding.Edgebanding.EdgebandingSpace_12 = value; }
        }

        public double Edgebaning_2
        {
            // For BalconyType 2 the _23 offset is used directly as the second gap; otherwise the
            // gap is its difference from _12. For example, in type 1 with _12 = 100 and _23 = 250
            // the getter gives 150, and setting 150 writes 250 back.
            get { return BalconyType == 2 ? Edgebanding.Edgebanding.EdgebandingSpace_23 : Edgebanding.Edgebanding.EdgebandingSpace_23 - Edgebanding.Edgebanding.EdgebandingSpace_12; }
            set
            {
                var val = BalconyType == 2 ? value : value + Edgebanding.Edgebanding.EdgebandingSpace_12;
                Edgebanding.Edgebanding.EdgebandingSpace_23 = val;
            }
        }

        public double Edgebaning_3
        {
            // Setting a gap moves only its own end offset, not the later ones, so the next gap
            // shrinks or grows by the same amount. With _34 = 400 and _45 = 550, raising
            // Edgebaning_3 by 50 makes _34 = 450, and Edgebaning_4 drops from 150 to 100.
            get { return Edgebanding.Edgebanding.EdgebandingSpace_34 - Edgebanding.Edgebanding.EdgebandingSpace_23; }
            set { Edgebanding.Edgebanding.EdgebandingSpace_34 = value + Edgebanding.Edgebanding.EdgebandingSpace_23; }
        }

        public double Edgebaning_4
        {
            // Same difference-of-offsets rule as Edgebaning_3, one pair further along;
            // Edgebaning_5 and Edgebaning_6 continue it to _67.
            get { return Edgebanding.Edgebanding.EdgebandingSpace_45 - Edgebanding.Edgebanding.EdgebandingSpace_34; }
            set { Edgebanding.Edgebanding.EdgebandingSpace_45 = value + Edgebanding.Edgebanding.EdgebandingSpace_34; }
        }

        public double Edgebaning_5
        {
            get { return Edgebanding.Edgebanding.EdgebandingSpace_56 - Edgebanding.Edgebanding.EdgebandingSpace_45; }
            set { Edgebanding.Edgebanding.EdgebandingSpace_56 = value + Edgebanding.Edgebanding.EdgebandingSpace_45; }
        }

        public double Edgebaning_6
        {
            get { return Edgebanding.Edgebanding.EdgebandingSpace_67 - Edgebanding.Edgebanding.EdgebandingSpace_56; }
            set { Edgebanding.Edgebanding.EdgebandingSpace_67 = value + Edgebanding.Edgebanding.EdgebandingSpace_56; }
        }

        //封边左右间距
        public double EdgebaningLR_1
        {
            // The LR getters read only the left band, while the setters write both the left and
            // right bands through SetValue with two extra true arguments. Reading back therefore
            // reflects the left band alone.
            get { return Edgebanding.EdgebandingLeft.EdgebandingSpace_12; }
            set
            {
                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingSpace_12Property, value, true, true);
                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingSpace_12Property, value, true, true);
            }
        }

        public double EdgebaningLR_2
        {
            get { return BalconyType == 2 ? Edgebanding.EdgebandingLeft.EdgebandingSpace_23 : Edgebanding.EdgebandingLeft.EdgebandingSpace_23 - Edgebanding.EdgebandingLeft.EdgebandingSpace_12; }
            set
            {
                // Same BalconyType 2 special case as Edgebaning_2. The offset is computed from the
                // left band's _12 and written unchanged to both bands.
                var val = BalconyType == 2 ? value : value + Edgebanding.EdgebandingLeft.EdgebandingSpace_12;
                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingSpace_23Property, val, true, true);
                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingSpace_23Property, val, true, true);
            }
        }

        public double EdgebaningLR_3
        {
            get { return Edgebanding.EdgebandingLeft.EdgebandingSpace_34 - Edgebanding.EdgebandingLeft.EdgebandingSpace_23; }
            set
            {
                // Each band's new offset adds the gap to that band's own previous offset.
                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingSpace_34Property, value + Edgebanding.EdgebandingLeft.EdgebandingSpace_23, true, true);
                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingSpace_34Property, value + Edgebanding.EdgebandingRight.EdgebandingSpace_23, true, true);
            }
        }

        public double EdgebaningLR_4
        {
            get { return Edgebanding.EdgebandingLeft.EdgebandingSpace_45 - Edgebanding.EdgebandingLeft.EdgebandingSpace_34; }
            set
            {
                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingSpace_45Property, value + Edgebanding.EdgebandingLeft.EdgebandingSpace_34, true, true);
                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingSpace_45Property, value + Edgebanding.EdgebandingRight.EdgebandingSpace_34, true, true);
            }
        }

        public double EdgebaningLR_5
        {
            get { return Edgebanding.EdgebandingLeft.EdgebandingSpace_56 - Edgebanding.EdgebandingLeft.EdgebandingSpace_45; }
            set
            {
                // Here both bands get the gap added to the left band's _45 offset; EdgebaningLR_6
                // does the same with _56.
                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingSpace_56Property, value + Edgebanding.EdgebandingLeft.EdgebandingSpace_45, true, true);
                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingSpace_56Property, value + Edgebanding.EdgebandingLeft.EdgebandingSpace_45, true, true);
            }
        }

        public double EdgebaningLR_6
        {
            get { return Edgebanding.EdgebandingLeft.EdgebandingSpace_67 - Edgebanding.EdgebandingLeft.EdgebandingSpace_56; }
            set
            {
                Edgebanding.EdgebandingLeft.SetValue(Edgebanding.EdgebandingLeft.EdgebandingSpace_67Property, value + Edgebanding.EdgebandingLeft.EdgebandingSpace_56, true, true);
                Edgebanding.EdgebandingRight.SetValue(Edgebanding.EdgebandingRight.EdgebandingSpace_67Property, value + Edgebanding.EdgebandingLeft.EdgebandingSpace_56, true, true);
            }
        }
        private void UpdateRebar2LineLength()
        {
            // Sets Rebar2's straight lengths inside the edge bands. The left side is computed
            // unless FlangingType is 2 and the right side unless it is 1, so FlangingType 0
            // updates both. Each length is the band width minus EdgebandingProtectThickness, minus
            // a further 3 × Rebar2Diameter when Rebar2NoHooking is 0 or 2 (left) or 0 or 1
            // (right). For example, width 300, protect thickness 20 and diameter 10 give 250 or
            // 280.
            if (FlangingType != 2)
            {
                var length = 0.0;
                if (Rebar2NoHooking == 0 || Rebar2NoHooking == 2)
                {
                    length = EdgebandingWidthLeft - EdgebandingProtectThickness - 3 * Rebar2Diameter;
                }
                else
                {
                    length = EdgebandingWidthLeft - EdgebandingProtectThickness;
                }
                // The plain property and its Property1 copy receive the same value, so the two
                // stay equal.
                SetValue(Rebar2LineLeftLengthProperty, length);
                SetValue(Rebar2LineLeftLengthProperty1, length);
            }
            if (FlangingType != 1)
            {
                var length = 0.0;
                if (Rebar2NoHooking == 0 || Rebar2NoHooking == 1)
                {
                    length = EdgebandingWidthRight - EdgebandingProtectThickness - 3 * Rebar2Diameter;
                }
                else
                {
                    length = EdgebandingWidthRight - EdgebandingProtectThickness;
                }
                SetValue(Rebar2LineRightLengthProperty, length);
                SetValue(Rebar2LineRightLengthProperty1, length);
            }
        }

        private void UpdateRebar4LineLength()
        {
            // Same rules as UpdateRebar2LineLength, using Rebar4NoHooking and Rebar4Diameter.
            if (FlangingType != 2)
            {
                var length = 0.0;
                if (Rebar4NoHooking == 0 || Rebar4NoHooking == 2)
                {
                    length = EdgebandingWidthLeft - EdgebandingProtectThickness - 3 * Rebar4Diameter;
                }
                else
                {
                    length = EdgebandingWidthLeft - EdgebandingProtectThickness;
                }
                SetValue(Rebar4LineLeftLengthProperty, length);
                SetValue(Rebar4LineLeftLengthProperty1, length);
            }
            if (FlangingType != 1)
            {
                var length = 0.0;
                if (Rebar4NoHooking == 0 || Rebar4NoHooking == 1)
                {
                    length = EdgebandingWidthRight - EdgebandingProtectThickness - 3 * Rebar4Diameter;
                }
                else
                {
                    length = EdgebandingWidthRight - EdgebandingProtectThickness;
                }
                SetValue(Rebar4LineRightLengthProperty, length);
                SetValue(Rebar4LineRightLengthProperty1, length);
            }
        }

        protected override string GetName()
        {
            // The name is the generated prefix followed by the stored suffix; string concatenation
            // treats a null suffix as empty.
            return ColumnNamePrefix + ColumnNameSuffix;
        }

        public string ColumnNamePrefix
        {
            get
            {
                var sb = new StringBuilder();

                sb.Append("YTB");
                // The type letter comes from FamilyEnt.BalconyFloorType and FamilyEnt.TrussExists,
                // not from this symbol's BalconyType. Type 2 gives -L; a positive TrussExists
                // gives -D- with no flanging digit; otherwise -B is used. Both -L and -B are
                // followed by FlangingType + 1 and a dash.
                if (FamilyEnt.BalconyFloorType == 2)
                {
                    sb.Append("-L");
                    sb.Append(((FlangingType + 1).ToString() + "-"));
                }
                else
                {
                    if (FamilyEnt.TrussExists > 0)
                    {
                        sb.Append("-D-");
                    }
                    else
                    {
                        sb.Append("-B");
                        sb.Append(((FlangingType + 1).ToString() + "-"));
                    }
                }

                // Dimensions are divided by 100 and truncated, not rounded; length and width are
                // not padded, while the height is padded to two digits. For example,
                // BalconyFloorType 1, no truss, FlangingType 0, length 1550, width 1200, edge-band
                // height 400 and beam height 0 give YTB-B1-1512-04.
                sb.Append((int)(BalconyLength / 100));
                sb.Append((int)(BalconyWidth / 100));
                sb.Append("-");
                sb.Append(((int)((EdgebandingHeight + BeamHeight) / 100)).ToString("00"));
                return sb.ToString();
            }
        }

        public string ColumnNameSuffix
        {
            // Backed by columnNameSuffix and settable only inside the class; GetName reads it on
            // every call, so a change shows up in the next name.
            get { return columnNameSuffix; }
            private set { columnNameSuffix = value; }
        }

        #endregion
    }
}
