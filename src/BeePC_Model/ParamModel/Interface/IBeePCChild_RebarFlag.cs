/*
 * Describes a rebar number flag. It holds the flag text, one end point, a list of start points and
 * a direction step mode. It also carries string names of level, diameter and hook length
 * parameters, a visibility switch, and related names and integer ids.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 钢筋起点，钢筋终点，钢筋终点编号方向
    /// </summary>
    public interface IBeePCChild_RebarFlag : IBeePCChild_HaveID
    {
        /// <summary>
        ///  编号方式，编号方向
        /// </summary>
        RebarFlag_DirectionStepModeENUM RebarFlag_DirectionStepMode { get; }
        XYZ XYZ_End { get; }
        string Text { get; }
        /// <summary>
        /// The ParamName members are strings, so they identify parameters by name rather than
        /// holding their numeric values.
        /// </summary>
        string LevelParamName { get; }
        string DiameterParamName { get; }
        
        /// <summary>
        /// 弯钩的参数
        /// </summary>
        string HookLengthParamName { get; }
        string HookLength_LockedParamName { get; }
        string IsLocked_HookLengthParamName { get; }

        /// <summary>
        /// 控制编号是否可见
        /// </summary>
        bool Settable { get; }
        List<XYZ> XYZ_Starts { get; }
        IEnumerable<string> FriendNames { get; }
        IEnumerable<int> RelationIds { get; }
    }
}
