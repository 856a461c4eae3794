/*
 * Describes a drip line placed at one point on a balcony floor host, with a default cross-section
 * and a left or right direction.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;


namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Dripline : BeePCChildEnt_Base_HaveID, IBeePCChild_Dripline
    {
        /// <summary>
        /// The constructor does not touch the 15, 3 and 11.3 defaults, so they stay until a caller
        /// sets them.
        /// </summary>
        public double BottomWidth { get; set; } = 15;

        public double TopOffset { get; set; } = 3;

        public double Height { get; set; } = 11.3;

        /// <summary>
        /// 方向0往左1往右
        /// </summary>
        public int Direction { get; set; } = 1;

        public XYZ Location { get; set; }

        public BeePCChildEnt_Dripline(IBeePCHost_BalconyFloor beepchost, XYZ loc, int direction = 1) : base(beepchost)
        {
            Location = loc;
            Direction = direction;
        }

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.DripLine;
    }
}
