/*
 * Holds a vertical wall rebar as a straight line with a diameter, an exposure type, a hook length
 * and an exposed length. The constructor sets all of these; the anchorage type and the hook flags
 * are not set by it.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 竖向筋
    /// </summary>
    public class BeePCChildEnt_RebarV_Wall : BeePCChildEnt_Base_HaveID, IBeePCChild_RebarV_Wall
    {
        private IBeePCHost_Wall host;

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

        public BeePCLine BeePCLine { get; private set; }

        public double Diameter { get; private set; }

        public int OutType { get; set; }

        /// <summary>
        /// 两端锚固方式,0直锚,1端头平直,2端头弯折且平直,3端头弯折
        /// </summary>
        public int BothendsType { get; set; }

        public double HookLength { get; set; }

        public double OutLength { get; set; }

        public bool IsHook1
        {
            get;
            private set;
        }

        public bool IsHook2
        {
            get;
            private set;
        }

        

        /// <summary>
        /// The exposed length defaults to 0. BothendsType starts at 0, the straight anchorage in
        /// its listed codes, and IsHook1 and IsHook2 stay false.
        /// </summary>
        public BeePCChildEnt_RebarV_Wall(IBeePCHost_Wall host, double diameter, XYZ xyz1, XYZ xyz2, int outType, double hookLength, double outLength = 0) : base(host)
        {
            this.host = host;
            this.Diameter = diameter;
            this.BeePCLine = new BeePCLine(xyz1, xyz2);
            this.OutType = outType;
            this.HookLength = hookLength;
            this.OutLength = outLength;
        }
    }
}
