/*
 * Models one hole on a host component without storing any values itself. Every position, size,
 * rebar value and info text is read from and written to a parameter on FamilyInstanceEnt, and each
 * parameter is addressed by a RevitParamProperty handle given to the constructor. Reset moves the
 * hole's position and size to a new set of parameters and zeroes the old ones. Delete clears the
 * hole by writing zeros instead of removing anything.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Instance_Hole : BeePCChildEnt_Base_HaveID, IBeePCChild_Instance_Hole
    {
        /// <summary>
        /// Handles that name which parameter on FamilyInstanceEnt holds each value. Reset replaces
        /// only the four position and size handles; the other handles keep the values set by the
        /// constructor.
        /// </summary>
        private RevitParamProperty xProperty;
        private RevitParamProperty yProperty;
        private RevitParamProperty width_HoleProperty;
        private RevitParamProperty height_HoleProperty;

        private RevitParamProperty rebarWidthProperty;
        private RevitParamProperty rebarHeightProperty;
        private RevitParamProperty distance_X_RebarProperty;
        private RevitParamProperty distance_Y_RebarProperty;

        private RevitParamProperty holeInfoProperty;

        public override BeePCChildModeEnum BeePCChildModeEnum
        {
            get { return BeePCChildModeEnum.Instance_Hole; }
        }

        public XYZ XYZ
        {
            get
            {
                // Only X and Y come from parameters, and Z is always 0. The setter likewise
                // ignores value.Z.
                return new XYZ((double)FamilyInstanceEnt.GetValue(xProperty),
                               (double)FamilyInstanceEnt.GetValue(yProperty), 0);
            }
            set
            {
                this.FamilyInstanceEnt.SetValue(xProperty, value.X);
                this.FamilyInstanceEnt.SetValue(yProperty, value.Y);
            }
        }

        public double Width_Hole
        {
            get { return (double)FamilyInstanceEnt.GetValue(width_HoleProperty); }
            set { this.FamilyInstanceEnt.SetValue(width_HoleProperty, value); }
        }
        public double Height_Hole
        {
            get { return (double)FamilyInstanceEnt.GetValue(height_HoleProperty); }
            set { this.FamilyInstanceEnt.SetValue(height_HoleProperty, value); }
        }

        public double Width_Rebar
        {
            get { return (double)FamilyInstanceEnt.GetValue(rebarWidthProperty); }
            set { this.FamilyInstanceEnt.SetValue(rebarWidthProperty, value); }
        }
        public double Height_Rebar
        {
            get { return (double)FamilyInstanceEnt.GetValue(rebarHeightProperty); }
            set { this.FamilyInstanceEnt.SetValue(rebarHeightProperty, value); }
        }
        public double Distance_X_Rebar
        {
            get
            {
                // The rebar distance handles may be null. In that case reading gives 0 and writing
                // is silently dropped.
                if (distance_X_RebarProperty != null)
                {
                    return (double)FamilyInstanceEnt.GetValue(distance_X_RebarProperty);
                }
                return 0;
            }
            set
            {
                if (distance_X_RebarProperty != null)
                {
                    this.FamilyInstanceEnt.SetValue(distance_X_RebarProperty, value);
                }
            }
        }
        public double Distance_Y_Rebar
        {
            get
            {
                if (distance_Y_RebarProperty != null)
                {
                    return (double)FamilyInstanceEnt.GetValue(distance_Y_RebarProperty);
                }
                return 0;
            }
            set
            {
                if (distance_Y_RebarProperty != null)
                {
                    this.FamilyInstanceEnt.SetValue(distance_Y_RebarProperty, value);
                }
            }
        }
        public string HoleInfo
        {
            get
            {
                if (holeInfoProperty != null)
                {
                    return (string)FamilyInstanceEnt.GetValue(holeInfoProperty);
                }
                // Without an info handle the text reads as "0", which is the same value Delete
                // writes.
                return "0";
            }
            set
            {
                if (holeInfoProperty != null)
                {
                    this.FamilyInstanceEnt.SetValue(holeInfoProperty, value);
                }
            }
        }
        /// <summary>
        /// Unlike the other members, IsRect is held on this object only and defaults to true. It is
        /// not backed by any parameter.
        /// </summary>
        public bool IsRect { get; set; } = true;

        /// <summary>
        /// 构件上开洞的索引
        /// </summary>
        public int Index { get; set; }

        public BaseElementParamEnt FamilyInstanceEnt { get; private set; }

        /// <summary>
        /// Only the two rebar distance handles and the info handle are checked for null. The
        /// remaining properties pass their handles straight to GetValue and SetValue.
        /// </summary>
        public BeePCChildEnt_Instance_Hole(IBeePCHost host, BaseElementParamEnt familyInstanceEnt, RevitParamProperty xProperty, RevitParamProperty yProperty, RevitParamProperty widthProperty, RevitParamProperty heightProperty, RevitParamProperty rebarWidthProperty, RevitParamProperty rebarHeightProperty, RevitParamProperty distance_X_RebarProperty, RevitParamProperty distance_Y_RebarProperty, RevitParamProperty holeInfoProperty) : base(host)
        {
            this.FamilyInstanceEnt = familyInstanceEnt;
            this.xProperty = xProperty;
            this.yProperty = yProperty;
            this.width_HoleProperty = widthProperty;
            this.height_HoleProperty = heightProperty;

            this.rebarWidthProperty = rebarWidthProperty;
            this.rebarHeightProperty = rebarHeightProperty;
            this.distance_X_RebarProperty = distance_X_RebarProperty;
            this.distance_Y_RebarProperty = distance_Y_RebarProperty;

            this.holeInfoProperty = holeInfoProperty;
        }

        public void Reset(RevitParamProperty xProperty, RevitParamProperty yProperty, RevitParamProperty widthProperty, RevitParamProperty heightProperty)
        {
            // Each value is read through the current handles before those handles are replaced, so
            // the getters still see the old parameters. Swapping the handles first would make XYZ
            // and Width_Hole read the new, unfilled slots. If a new handle is the same as the old
            // one, the zero written next overwrites the copied value. For example, a width of 0.5
            // is copied over and then set to 0.
            this.FamilyInstanceEnt.SetValue(xProperty, XYZ.X);
            this.FamilyInstanceEnt.SetValue(this.xProperty, 0d);
            this.FamilyInstanceEnt.SetValue(yProperty, XYZ.Y);
            this.FamilyInstanceEnt.SetValue(this.yProperty, 0d);

            this.FamilyInstanceEnt.SetValue(widthProperty, Width_Hole);
            this.FamilyInstanceEnt.SetValue(width_HoleProperty, 0d);
            this.FamilyInstanceEnt.SetValue(heightProperty, Height_Hole);
            this.FamilyInstanceEnt.SetValue(height_HoleProperty, 0d);

            this.xProperty = xProperty;
            this.yProperty = yProperty;
            this.width_HoleProperty = widthProperty;
            this.height_HoleProperty = heightProperty;
        }

        public void Delete()
        {
            // Position and Index are left unchanged. Only sizes, rebar values and the info text
            // are cleared, and the optional slots are skipped by their own setters.
            this.Width_Hole = 0;
            this.Height_Hole = 0;
            this.Width_Rebar = 0;
            this.Height_Rebar = 0;
            this.Distance_X_Rebar = 0;
            this.Distance_Y_Rebar = 0;
            this.HoleInfo = "0";
        }
    }
}
