/*
 * Describes three stair anti-skid slots as left-edge point pairs. The first slot uses the two
 * given points unchanged. The second and third are shifted along X by fixed widths and gaps, and
 * their ends are pulled inward by the two distances. Width1, Width2 and Height are fixed
 * constants, so the caller supplies only positions and insets.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_AntiSkidSlot_Stair : BeePCChildEnt_Base_HaveID, IBeePCChild_AntiSkidSlot_Stair
    {
        public override BeePCChildModeEnum BeePCChildModeEnum { get => BeePCChildModeEnum.AntiSkidSlot; }

        public XYZ XYZ_Dottom_Left1 { get; private set; }

        public XYZ XYZ_Top_Left1 { get; private set; }

        public XYZ XYZ_Dottom_Left2 { get; private set; }

        public XYZ XYZ_Top_Left2 { get; private set; }

        public XYZ XYZ_Dottom_Left3 { get; private set; }

        public XYZ XYZ_Top_Left3 { get; private set; }

        public double Width1 { get => 9; }

        public double Width2 { get => 6; }

        public double Height { get => 6; }

        public double Distance_ToBottom { get; }

        public double Distance_ToTop { get; }

        public BeePCChildEnt_AntiSkidSlot_Stair(IBeePCHost host, XYZ xyz1, XYZ xyz2, double distance_ToBottom, double distance_ToTop) : base(host)
        {
            // These are assigned before the points below because the slot 2 and 3 offsets read
            // these properties; if assigned afterwards they would still be 0 when the offsets are
            // computed.
            Distance_ToBottom = distance_ToBottom;
            Distance_ToTop = distance_ToTop;

            XYZ_Dottom_Left1 = xyz1;
            XYZ_Top_Left1 = xyz2;

            // Slot 2 starts 9 + 15 + 9 = 33 along X from slot 1. Its bottom moves up by
            // Distance_ToBottom and its top (next line) moves down by Distance_ToTop.
            XYZ_Dottom_Left2 = xyz1 + new XYZ(Width1 + 15 + Width1, Distance_ToBottom, 0);
            XYZ_Top_Left2 = xyz2 + new XYZ(Width1 + 15 + Width1, -Distance_ToTop, 0);

            // Slot 3 starts 9 + 15 + 9 + 6 + 15 + 9 = 63 along X from slot 1, with the same inward
            // shifts as slot 2.
            XYZ_Dottom_Left3 = xyz1 + new XYZ(Width1 + 15 + Width1 + Width2 + 15 + Width1, Distance_ToBottom, 0);
            XYZ_Top_Left3 = xyz2 + new XYZ(Width1 + 15 + Width1 + Width2 + 15 + Width1, -Distance_ToTop, 0);
        }
    }
}
