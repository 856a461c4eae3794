/*
 * Carries a proposed dimension change before it applies; handlers can set Cancel or replace Value,
 * while OldValue stays as given at construction.
 */
using System;

namespace BeePC_Model.CaltenoUIModel
{
    public class DimensionDataChangingEventArgs : EventArgs
    {
        public DimensionDataChangingEventArgs(bool cancel, double val, double oldVal)
        {
            this.Cancel = cancel;
            this.Value = val;
            this.OldValue = oldVal;
        }

        public bool Cancel
        {
            get;
            set;
        }

        public double Value
        {
            get;
            set;
        }
        public double OldValue
        {
            get;
            private set;
        }
    }
}
