/*
 * Represents a straight rebar child of a host as one line between two points, with a diameter and
 * a hook flag for each end. Building one takes the next ID from the shared IDCreator.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 直筋：两端点、直径、两端是否有钩
    /// </summary>
    public class BeePCChildEnt_Rebar : BeePCChildEnt_Base_HaveID, IBeePCChild_Rebar
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

        public BeePCLine BeePCLine { get; private set; }

        public bool IsHook1 { get; private set; }

        public bool IsHook2 { get; private set; }

        public double Diameter { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="host">所属主体</param>
        /// <param name="diameter">直径</param>
        /// <param name="xyz1">起点</param>
        /// <param name="xyz2">终点</param>
        /// <param name="isHook1">起点有钩</param>
        /// <param name="isHook2">终点有钩</param>
        public BeePCChildEnt_Rebar(IBeePCHost host, double diameter, XYZ xyz1, XYZ xyz2, bool isHook1 = false, bool isHook2 = false) : base(host)
        {
            Diameter = diameter;
            // The two points are kept only inside the BeePCLine. IsHook1 belongs to the xyz1 end
            // and IsHook2 to the xyz2 end, so swapping the points without swapping the flags moves
            // the hooks.
            BeePCLine = new BeePCLine(xyz1, xyz2);
            IsHook1 = isHook1;
            IsHook2 = isHook2;
        }
    }
}
