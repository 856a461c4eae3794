/*
 * Holds one balcony rebar as a straight path between two points, plus its diameter, optional start
 * and end hooks with their extension lengths, and an integer exposure type for each end.
 * Everything except the exposed lengths, the turn radius and the type fields is fixed at
 * construction.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;

using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_BalconyRebar : BeePCChildEnt_Base_HaveID, IBeePCChild_BalconyRebar
    {

        public BeePCChildEnt_BalconyRebar(IBeePCHost_BalconyFloor beepchost, XYZ xyz1, XYZ xyz2, double diameter, bool startHook = false, bool endHook = false, double startHookLen = 0, double endHookLen = 0,int startoutype=1,int endoutype=0) : base(beepchost)
        {
            BeePCLine = new BeePCLine(xyz1, xyz2);
            Diameter = diameter;
            // The radius comes from the diameter, so a 10 bar gets 25; the public setter can
            // replace it later.
            TurnRadius = diameter * 2.5;     //弯曲半径等于直径的2.5倍
            HasStartHook = startHook;
            HasEndHook = endHook;
            // Hook lengths default to 0 and are kept even when the matching hook flag is false.
            // The exposed lengths are not set here and stay 0 until assigned.
            StartHookLineLength = startHookLen;
            EndHookLineLength = endHookLen;
            // The defaults differ by end: start type 1 and end type 0. A caller that passes
            // neither gets different types at the two ends.
            StartOutType = startoutype;
            EndOutType = endoutype;
        }

        #region 基本参数（路径，直径，起点外露类型、终点外露类型，弯钩半径）

        /// <summary>
        /// 路径
        /// </summary>
        public BeePCLine BeePCLine { get; private set; }
        /// <summary>
        /// 直径
        /// </summary>
        public double Diameter { get; private set; }
        /// <summary>
        /// 弯钩半径
        /// </summary>
        public double TurnRadius { get; set; }
        #endregion

        #region 筋结构参数（起点类型、终点类型，起点弯钩，终点弯钩）
        
        /// <summary>
        /// 有无起点弯钩
        /// </summary>
        public bool HasStartHook { get; private set; }
        /// <summary>
        /// 有无末端弯钩
        /// </summary>
        public bool HasEndHook { get; private set; }
        /// <summary>
        /// 起点外露长度
        /// </summary>
        public double StartOutLength { get; set; }
        /// <summary>
        /// 终点外露长度
        /// </summary>
        public double EndOutLength { get; set; }
        /// <summary>
        /// 起点弯钩延长线长度
        /// </summary>
        public double StartHookLineLength { get; private set; }
        /// <summary>
        /// 终点弯钩延长线长度
        /// </summary>
        public double EndHookLineLength { get; private set; }

        public int StartOutType { get; set; }
        public int EndOutType { get; set; }
        #endregion

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Rebar;

    }
}
