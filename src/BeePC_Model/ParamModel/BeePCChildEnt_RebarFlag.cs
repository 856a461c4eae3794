/*
 * Rebar marker child built on the ID-carrying base, holding one end point, a list of start points,
 * a text and a direction-step mode. For grade, diameter and the optional hook length and lock
 * state, it stores the names of host properties rather than the values themselves.
 */
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_RebarFlag : BeePCChildEnt_Base_HaveID, IBeePCChild_RebarFlag, IBeePCChild_HaveID, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.RebarFlag;

        //IBeePCChild_HaveID
        public IEnumerable<string> FriendNames { get; set; } = new List<String>();
        public IEnumerable<int> RelationIds { get; set; } = new List<Int32>();

        public RebarFlag_DirectionStepModeENUM RebarFlag_DirectionStepMode { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Defaults to true and is not touched by the constructor.
        /// </summary>
        public bool Settable { get; set; } = true;

        //钢筋标识相关
        public String LevelParamName { get; set; }
        public String DiameterParamName { get; set; }
        public String HookLengthParamName { get; set; }
        public String HookLength_LockedParamName { get; set; }
        public String IsLocked_HookLengthParamName { get; set; }

        public Autodesk.Revit.DB.XYZ XYZ_End { get; set; }
        public List<Autodesk.Revit.DB.XYZ> XYZ_Starts { get; set; }

        /// <summary>
        /// The three hook-related names default to null, leaving hook length and locking unset for
        /// markers that do not need them. The xyz_Starts list is stored by reference, so later
        /// changes to the caller's list show up here.
        /// </summary>
        public BeePCChildEnt_RebarFlag(IBeePCHost host, RebarFlag_DirectionStepModeENUM mode, String text, Autodesk.Revit.DB.XYZ xyz_End, List<Autodesk.Revit.DB.XYZ> xyz_Starts, string levelParamName, string diameterParamName, string hookLengthParamName = null, string hookLength_LockedParamName = null, string isLocked_HookLengthParamName = null) : base(host)
        {
            RebarFlag_DirectionStepMode = mode;
            Text = text;

            LevelParamName = levelParamName;
            DiameterParamName = diameterParamName;
            HookLengthParamName = hookLengthParamName;
            HookLength_LockedParamName = hookLength_LockedParamName;
            IsLocked_HookLengthParamName = isLocked_HookLengthParamName;

            XYZ_End = xyz_End;
            XYZ_Starts = xyz_Starts;
        }
    }
}
