/*
 * Models a horizontal wall rebar whose line and diameter are stored here, while its end types and
 * lengths live on the wall host. The constructor keeps one descriptor per value. Each getter or
 * setter forwards its descriptor to the host's GetValue or SetValue, bound at run time. The
 * exposed lengths are then derived from the end type and the diameter.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 水平筋
    /// </summary>
    public class BeePCChildEnt_RebarH_Wall : BeePCChildEnt_Base_HaveID, IBeePCChild_RebarH_Wall
    {
        /// <summary>
        /// This is the same object passed to the base, held as dynamic so that GetValue and
        /// SetValue are resolved at run time. If the host lacks such members, the call throws when
        /// it is first made.
        /// </summary>
        private dynamic wallhost;
        private RevitParamProperty leftTypeProperty;
        private RevitParamProperty rightTypeProperty;
        private RevitParamProperty length_LeftProperty;
        private RevitParamProperty length_RightProperty;
        private RevitParamProperty hookLength_LeftProperty;
        private RevitParamProperty hookLength_RightProperty;

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

        public BeePCLine BeePCLine { get; private set; }

        public double Diameter { get; private set; }

        public int LeftType
        {
            get
            {
                // A missing descriptor reads as type 0. Otherwise the host's value must be a boxed
                // int for the cast.
                if (leftTypeProperty != null)
                {
                    return (int)this.GetValue(leftTypeProperty);
                }
                return 0;
            }
            set
            {
                SetValue(leftTypeProperty, value);
            }
        }

        public int RightType
        {
            get
            {
                if (rightTypeProperty != null)
                {
                    return (int)this.GetValue(rightTypeProperty);
                }
                return 0;
            }
            set
            {
                SetValue(rightTypeProperty, value);
            }
        }

        //插筋消筋-左

        public double Length_Left
        {
            get
            {
                // Unlike the type getters, there is no descriptor check here, and the host's
                // result must unbox to double.
                return (double)GetValue(length_LeftProperty);
            }
            set
            {
                SetValue(length_LeftProperty, value);
            }
        }

        public double Length_Right
        {
            get
            {
                return (double)GetValue(length_RightProperty);
            }
            set
            {
                SetValue(length_RightProperty, value);
            }
        }

        public double HookLength_Left
        {
            get
            {
                return (double)GetValue(hookLength_LeftProperty);
            }
        }
        public double HookLength_Right
        {
            get
            {
                return (double)GetValue(hookLength_RightProperty);
            }
        }
        public double OutLength_Left
        {
            get
            {
                // Any nonzero type adds 2.5 diameters: Length_Left 300 with Diameter 10 gives 325,
                // while type 0 returns 300 unchanged.
                if (LeftType != 0)
                {
                    return this.Length_Left + 2.5 * Diameter;
                }
                else
                {
                    return this.Length_Left;
                }
            }
        }
        public double OutLength_Right
        {
            get
            {
                // This follows the same rule as the left end, using RightType and Length_Right.
                if (RightType != 0)
                {
                    return this.Length_Right + 2.5 * Diameter;
                }
                else
                {
                    return this.Length_Right;
                }
            }
        }


        private object GetValue(RevitParamProperty revitProperty)
        {
            // Returns null when there is no host; the callers cast the result directly.
            if (wallhost != null)
            {
                return wallhost.GetValue(revitProperty);
            }
            return null;
        }

        private void SetValue(RevitParamProperty revitProperty, object val)
        {
            // A write is dropped silently when either the host or the descriptor is null.
            if (wallhost != null && revitProperty != null)
            {
                wallhost.SetValue(revitProperty, val);
            }
        }

        public BeePCChildEnt_RebarH_Wall(IBeePCHost_Wall host, double diameter, XYZ xyz1, XYZ xyz2,
            RevitParamProperty leftTypeProperty, RevitParamProperty rightTypeProperty,
            RevitParamProperty length_LeftProperty, RevitParamProperty length_RightProperty,
            RevitParamProperty hookLength_LeftProperty, RevitParamProperty hookLength_RightProperty) : base(host)
        {
            // The six descriptors are stored as given, and values are read from the host on every
            // access, not cached here.
            this.wallhost = host;
            this.Diameter = diameter;
            this.BeePCLine = new BeePCLine(xyz1, xyz2);
            this.leftTypeProperty = leftTypeProperty;
            this.rightTypeProperty = rightTypeProperty;
            this.length_LeftProperty = length_LeftProperty;
            this.length_RightProperty = length_RightProperty;
            this.hookLength_LeftProperty = hookLength_LeftProperty;
            this.hookLength_RightProperty = hookLength_RightProperty;
        }
    }
}
