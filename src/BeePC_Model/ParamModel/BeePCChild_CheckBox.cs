/*
 * A checkbox item with fixed text, a layout offset and orientation, a check state and a callback.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System;

namespace BeePC_Model.ParamModel
{
    public class BeePCChild_CheckBox : BeePCChildEnt_Base, IBeePCChild_CheckBox
    {
        public BeePCChild_CheckBox(IBeePCHost host, string text) : base(host)
        {
            Text = text;
        }

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.CheckBox;

        public string Text { get; private set; }

        public double OffsetY { get; set; }

        public bool Vertical { get; set; }

        public Action<bool> Checked { get; set; }

        /// <summary>
        /// Setting this does not invoke Checked. The two are independent here, and callers must
        /// raise the callback themselves.
        /// </summary>
        public bool IsChecked { get; set; }
    }
}
