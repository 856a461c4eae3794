/*
 * Ties a visibility switch shown at a fixed point to an element parameter. IsVisible reads and
 * writes that parameter on the given entity and keeps no copy of its own.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_IsVisibleControl : BeePCChildEnt_Base, IBeePCChild_IsVisibleControl
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.IsVisibleControl;

        public XYZ XYZ { get; private set; }

        public int IsVisible
        {
            // The boxed value must be an int, or the unboxing cast throws.
            get => (int)ent.GetValue(isVisibleProperty);
            set => ent.SetValue(isVisibleProperty, value, true, true);
        }

        private RevitParamProperty isVisibleProperty;
        private BaseElementParamEnt ent;

        public BeePCChildEnt_IsVisibleControl(IBeePCHost host, BaseElementParamEnt ent, RevitParamProperty isVisibleProperty, XYZ xyz) : base(host)
        {
            this.ent = ent;
            this.isVisibleProperty = isVisibleProperty;
            XYZ = xyz;
        }
    }
}
