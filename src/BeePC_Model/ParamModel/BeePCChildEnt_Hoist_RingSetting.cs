/*
 * Hoist child that exposes a lifting ring's parameters, and optionally its strengthening rebar, as
 * live views over a BaseElementParamEnt. Nothing is cached: each getter calls ent.GetValue and
 * each setter calls ent.SetValue with the RevitParamProperty stored for it. Both constructors
 * build a BeePCRingEnt over the same ent for the ring's dimensions. They differ only in how the
 * ring type is held: a fixed Int32, or a parameter that is read and written. StrongRebarData stays
 * null until SetStrongRebar is called. That method builds a BeePCRingStrongRebarEnt, which listens
 * to ent.ParamChanged and forwards changes of its four parameters to ParamChangedAction.
 */
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Hoist_RingSetting : BeePCChildEnt_Base, IBeePCChild_Hoist_RingSetting, IBeePCChild
    {
        /// <summary>
        /// Returns the same Hoist mode as BeePCChildEnt_Hoist, so the mode alone does not tell the
        /// two kinds apart.
        /// </summary>
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Hoist;

        /// <summary>
        /// One shared parameter store. It is handed to BeePCRingEnt and, through SetStrongRebar, to
        /// BeePCRingStrongRebarEnt, so all three read and write the same values.
        /// </summary>
        private BaseElementParamEnt ent;

        public BeePCRingEnt Data { get; private set; }                //吊环数据
        public BeePCRingStrongRebarEnt StrongRebarData { get; private set; }      //加强筋数据

        /// <summary>
        /// Set once by the chosen constructor: true for the overload taking an Int32 type, false
        /// for the one taking a parameter property.
        /// </summary>
        public bool IsRing_SelectedTypeEnsure { get; private set; }           //是否固定吊环类型

        /// <summary>
        /// Holds the fixed type only when IsRing_SelectedTypeEnsure is true; it stays 0 otherwise.
        /// </summary>
        private int ring_SelectedType;
        public int Ring_SelectedType                                     //吊环类型
        {
            get
            {
                // A fixed type returns the stored number; otherwise the type parameter is read
                // from ent and unboxed, so that parameter must hold an Int32.
                if (IsRing_SelectedTypeEnsure) return ring_SelectedType;
                else return (Int32)ent.GetValue(this.ring_SelectedTypeProperty);
            }
            set
            {
                // With a fixed type, assignments are dropped without notice, so the type given to
                // the constructor cannot change later.
                if (!IsRing_SelectedTypeEnsure) ent.SetValue(this.ring_SelectedTypeProperty, value, true, true);
            }
        }
        /// <summary>
        /// Stays null when the fixed-type constructor is used; the checks on
        /// IsRing_SelectedTypeEnsure keep it from being used in that case.
        /// </summary>
        private RevitParamProperty ring_SelectedTypeProperty;

        public bool IsNeedStrongRebar { get; private set; }                   //是否需要加强筋
        public bool IsInXAsix { get; set; }                                   //是否放置在X方向

        /// <summary>
        /// Typed accessors for the ring's geometry. Each one pairs a stored RevitParamProperty with
        /// the shared ent, and each getter unboxes to Double, so every backing parameter must hold
        /// a double.
        /// </summary>
        public class BeePCRingEnt
        {
            private BaseElementParamEnt ent;
            private RevitParamProperty diameterProperty;
            private RevitParamProperty length_HProperty;
            private RevitParamProperty height_TopProperty;
            private RevitParamProperty height_BottomProperty;
            private RevitParamProperty turnDiameterProperty;
            private RevitParamProperty turnDiameter_BottomProperty;
            private RevitParamProperty hookLength_BottomProperty;

            public double Diameter                                     //吊环直径
            {
                get => (Double)ent.GetValue(diameterProperty); set => ent.SetValue(diameterProperty, value, true, true);
            }
            public double Length_H                                     //吊环长度
            {
                get => (Double)ent.GetValue(length_HProperty); set => ent.SetValue(length_HProperty, value, true, true);
            }

            public double Height_Top                                   //顶部高度
            {
                get => (Double)ent.GetValue(height_TopProperty);
                set => ent.SetValue(height_TopProperty, value, true, true);
            }
            public double Height_Bottom                                //底部高度
            {
                get => (Double)ent.GetValue(height_BottomProperty);
                set => ent.SetValue(height_BottomProperty, value, true, true);
            }

            public double TurnDiameter                                 //顶部弯折半径
            {
                get => (Double)ent.GetValue(turnDiameterProperty); set => ent.SetValue(turnDiameterProperty, value, true, true);
            }
            public double TurnDiameter_Bottom                          //底部弯折半径
            {
                get => (Double)ent.GetValue(turnDiameter_BottomProperty); set => ent.SetValue(turnDiameter_BottomProperty, value, true, true);
            }
            public double HookLength_Bottom                            //底部光滑段钩子
            {
                get => (Double)ent.GetValue(hookLength_BottomProperty); set => ent.SetValue(hookLength_BottomProperty, value, true, true);
            }

            public BeePCRingEnt(BaseElementParamEnt ent, RevitParamProperty diameterProperty, RevitParamProperty length_HProperty, RevitParamProperty height_TopProperty, RevitParamProperty height_BottomProperty, RevitParamProperty turnDiameterProperty, RevitParamProperty turnDiameter_BottomProperty, RevitParamProperty hookLength_BottomProperty)
            {
                this.ent = ent;
                this.diameterProperty = diameterProperty;
                this.length_HProperty = length_HProperty;
                this.height_TopProperty = height_TopProperty;
                this.height_BottomProperty = height_BottomProperty;
                this.turnDiameterProperty = turnDiameterProperty;
                this.turnDiameter_BottomProperty = turnDiameter_BottomProperty;
                this.hookLength_BottomProperty = hookLength_BottomProperty;
            }
        }
        /// <summary>
        /// Typed accessors for the strengthening rebar over the same shared ent, plus a callback
        /// that fires whenever one of its own four parameters changes.
        /// </summary>
        public class BeePCRingStrongRebarEnt
        {
            private BaseElementParamEnt ent;
            private RevitParamProperty diameterProperty;
            private RevitParamProperty distanceProperty;
            private RevitParamProperty levelProperty;
            private RevitParamProperty isVisibleProperty;

            /// <summary>
            /// A fixed list of grade strings offered for Level; the Level setter writes any string
            /// it is given without consulting this list.
            /// </summary>
            public List<String> Levels { get; } = new List<string>() { "HPB300", "HRB335", "HRB400", "HRB500" ,"CRB550"};

            public double Diameter                                      //加强筋直径
            {
                get => (Double)ent.GetValue(diameterProperty);
                set => ent.SetValue(diameterProperty, value, true, true);
            }
            public double Distance                                      //加强筋间隔
            {
                get => (Double)ent.GetValue(distanceProperty);
                set => ent.SetValue(distanceProperty, value, true, true);
            }
            public String Level                                         //加强筋等级
            {
                get => (String)ent.GetValue(levelProperty);
                set => ent.SetValue(levelProperty, value, true, true);
            }

            /// <summary>
            /// An integer flag that is read by unboxing, so the backing parameter must hold an
            /// Int32 rather than a bool.
            /// </summary>
            public Int32 IsVisible                                      //是否可见
            {
                get => (Int32)ent.GetValue(isVisibleProperty);
                set => ent.SetValue(isVisibleProperty, value, true, true);
            }

            /// <summary>
            /// Derived on every read rather than stored: 300 plus six bar diameters, in Diameter's
            /// units. For example, a Diameter of 12 gives 300 + 72 = 372.
            /// </summary>
            public Double Length => 300 + Diameter * 6;

            //加强筋参数改变时，需要触发的事件
            public Action ParamChangedAction { get; set; }

            public BeePCRingStrongRebarEnt(BaseElementParamEnt ent, RevitParamProperty diameterProperty, RevitParamProperty distanceProperty, RevitParamProperty levelProperty, RevitParamProperty isVisibleProperty)
            {
                this.ent = ent;
                this.diameterProperty = diameterProperty;
                this.distanceProperty = distanceProperty;
                this.levelProperty = levelProperty;
                this.isVisibleProperty = isVisibleProperty;
                // Subscribes as soon as the object is built; the lambda captures this instance, so
                // ent keeps it reachable for as long as the subscription stands.
                this.ent.ParamChanged += (e) =>
                {
                    // Only the four properties given to this instance trigger the callback;
                    // changes to any other parameter of ent are ignored, and nothing happens while
                    // ParamChangedAction is unassigned.
                    if (e.RevitParamProperty == this.diameterProperty ||
                    e.RevitParamProperty == this.distanceProperty ||
                    e.RevitParamProperty == this.levelProperty ||
                    e.RevitParamProperty == this.isVisibleProperty)
                    {
                        ParamChangedAction?.Invoke();
                    }
                };
            }
        }

        /// <summary>
        /// 设置是否需要加强筋
        /// </summary>
        /// <param name="diameterProperty"></param>
        /// <param name="distanceProperty"></param>
        /// <param name="levelProperty"></param>
        /// <param name="isVisibleProperty"></param>
        public void SetStrongRebar(RevitParamProperty diameterProperty, RevitParamProperty distanceProperty, RevitParamProperty levelProperty, RevitParamProperty isVisibleProperty)
        {
            // Each call replaces StrongRebarData with a fresh instance, but any earlier instance
            // stays subscribed to ent.ParamChanged.
            IsNeedStrongRebar = true;
            StrongRebarData = new BeePCRingStrongRebarEnt(ent, diameterProperty, distanceProperty, levelProperty, isVisibleProperty);
        }

        /// <summary>
        /// Use this overload when the ring type lives in a parameter, so Ring_SelectedType reads
        /// and writes it through ent.
        /// </summary>
        public BeePCChildEnt_Hoist_RingSetting(IBeePCHost host, BaseElementParamEnt ent, RevitParamProperty ring_SelectedTypeProperty, RevitParamProperty diameterProperty, RevitParamProperty length_HProperty, RevitParamProperty height_TopProperty, RevitParamProperty height_BottomProperty, RevitParamProperty turnDiameterProperty, RevitParamProperty turnDiameter_BottomProperty, RevitParamProperty hookLength_BottomProperty) : base(host)
        {
            this.IsRing_SelectedTypeEnsure = false;
            this.ent = ent;
            this.ring_SelectedTypeProperty = ring_SelectedTypeProperty;
            Data = new BeePCRingEnt(this.ent, diameterProperty, length_HProperty, height_TopProperty, height_BottomProperty, turnDiameterProperty, turnDiameter_BottomProperty, hookLength_BottomProperty);
        }
        /// <summary>
        /// Use this overload when the ring type is fixed; the type parameter property is left null
        /// and Ring_SelectedType ignores assignments.
        /// </summary>
        public BeePCChildEnt_Hoist_RingSetting(IBeePCHost host, BaseElementParamEnt ent, Int32 ring_SelectedType, RevitParamProperty diameterProperty, RevitParamProperty length_HProperty, RevitParamProperty height_TopProperty, RevitParamProperty height_BottomProperty, RevitParamProperty turnDiameterProperty, RevitParamProperty turnDiameter_BottomProperty, RevitParamProperty hookLength_BottomProperty) : base(host)
        {
            this.IsRing_SelectedTypeEnsure = true;
            this.ent = ent;
            this.ring_SelectedType = ring_SelectedType;
            Data = new BeePCRingEnt(this.ent, diameterProperty, length_HProperty, height_TopProperty, height_BottomProperty, turnDiameterProperty, turnDiameter_BottomProperty, hookLength_BottomProperty);
        }
    }
}
