/*
 * Represents a segment of a host from Start to End, both fixed at construction and read-only
 * afterwards, reported under the Default child mode.
 */
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_Line : BeePCChildEnt_Base_HaveID, IBeePCChild_Line
    {
        #region -- 构造函数 --

        public BeePCChildEnt_Line(IBeePCHost host, XYZ start, XYZ end):base(host)
        {
            Start = start;
            End = end;
        }

        #endregion

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Default;

        #region -- 基础参数 --
        public XYZ Start { get; private set; }
        public XYZ End { get; private set; }

        #endregion
    }
}
