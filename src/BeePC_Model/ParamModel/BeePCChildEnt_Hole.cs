/*
 * Holds a door or window opening of a host as two XYZ corner points, Min and Max, set once in the
 * constructor. It reports itself under the ExteriorWall child mode.
 */
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;


namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 门窗口对象
    /// </summary>
    public class BeePCChildEnt_Hole : BeePCChildEnt_Base_HaveID, IBeePCChild_Hole
    {

        #region -- 构造函数 --

        public BeePCChildEnt_Hole(IBeePCHost host, XYZ min, XYZ max) : base(host)
        {
            BeePCHost = host;
            Max = max;
            Min = min;
        }

        #endregion

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.ExteriorWall;

        #region -- 基础参数 --
        public XYZ Max { get; private set; }
        public XYZ Min { get; private set; }

        #endregion
    }
}
