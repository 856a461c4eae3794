/*
 * Key-slot child of a host, bounded by Min and Max points with a facing Normal and a slot type.
 * The bounds are fixed at construction, while the type, normal, depth, angle and Tag stay
 * settable.
 */
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_KeySlot : BeePCChildEnt_Base, IBeePCChild_KeySlot, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.KeySlot;

        public KeySlotTypeENUM KeySlotType { get; set; }
        /// <summary>
        /// Depth and Angle are not constructor arguments, so every slot starts at 30 until a caller
        /// overrides them.
        /// </summary>
        public double Depth { get; set; } = 30;
        public double Angle { get; set; } = 30;

        public Autodesk.Revit.DB.XYZ Normal { get; set; }
        public Autodesk.Revit.DB.XYZ Min { get; private set; }
        public Autodesk.Revit.DB.XYZ Max { get; private set; }
        public object Tag { get; set; }

        public BeePCChildEnt_KeySlot(IBeePCHost host, Autodesk.Revit.DB.XYZ min, Autodesk.Revit.DB.XYZ max, KeySlotTypeENUM keySlotType, Autodesk.Revit.DB.XYZ normal) : base(host)
        {
            this.Min = min;
            this.Max = max;
            this.KeySlotType = keySlotType;
            this.Normal = normal;
        }
    }
}
