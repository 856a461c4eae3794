/*
 * Exposes a floor's direction flag as a DirectionFlagModeENUM that is kept in a host angle
 * parameter rather than in a field. Reading the mode converts the stored angle to a direction, and
 * setting it converts the direction back to an angle and writes it through the host. The host must
 * be a Base.BaseElementParamEnt. If it is not, the `as` cast yields null and every read or write
 * throws NullReferenceException. The flag position is always the origin.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Flag_Direction_Floor : BeePCChildEnt_Base, IBeePCChild_Flag_Direction
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Flag_Direction;

        public BeePCXYZ BeePCXYZ { get; private set; }

        private RevitParamProperty _angle = null;

        public DirectionFlagModeENUM DirectionFlagMode
        {
            get
            {
                // The angle is compared within tolerance, not exactly. Left is 0, Up is 90, Right
                // is 180 and Down is 270, so a stored 270.0000001 still reads as Down.
                var angle = (double)GetValue(_angle);
                if (angle.IsAlmostEqualTo(0))
                    return DirectionFlagModeENUM.Left;
                else if (angle.IsAlmostEqualTo(270))
                    return DirectionFlagModeENUM.Down;
                else if (angle.IsAlmostEqualTo(180))
                    return DirectionFlagModeENUM.Right;
                else if (angle.IsAlmostEqualTo(90))
                    return DirectionFlagModeENUM.Up;
                // Any other angle, such as 45, falls back to Left, so reading the mode does not
                // always give back the stored angle.
                return DirectionFlagModeENUM.Left;
            }
            set
            {
                // An enum value not matched by the switch keeps this 0 and is written as Left.
                var angle = 0.0;
                switch (value)
                {
                    case DirectionFlagModeENUM.Left:
                        angle = 0;
                        break;
                    case DirectionFlagModeENUM.Down:
                        angle = 270;
                        break;
                    case DirectionFlagModeENUM.Right:
                        angle = 180;
                        break;
                    case DirectionFlagModeENUM.Up:
                        angle = 90;
                        break;
                }
                SetValue(_angle, angle);
            }
        }

        private FloorFamilySymbolEnt floorFamilySymbolEnt;

        /// <summary>
        /// Chains to the angle-property constructor using
        /// FloorFamilySymbolEnt.DirectionAngleProperty, then keeps the family symbol entity.
        /// </summary>
        public BeePCChildEnt_Flag_Direction_Floor(IBeePCHost host, FloorFamilySymbolEnt ent) : this(host, FloorFamilySymbolEnt.DirectionAngleProperty)
        {
            floorFamilySymbolEnt = ent;
        }

        public BeePCChildEnt_Flag_Direction_Floor(IBeePCHost host, RevitParamProperty angleProperty) : base(host)
        {
            BeePCXYZ = new BeePCXYZ(XYZ.Zero);
            _angle = angleProperty;
        }

        private object GetValue(RevitParamProperty property)
        {
            // The value comes back boxed, and the getter unboxes it as double, so the parameter
            // must hold a double.
            return (BeePCHost as Base.BaseElementParamEnt).GetValue(property);
        }

        private void SetValue(RevitParamProperty property, object value)
        {
            (BeePCHost as Base.BaseElementParamEnt).SetValue(property, value, true, true);
        }
    }
}
