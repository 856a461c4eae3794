/*
 * Carries a dimension's new and previous value after a change; handlers may overwrite Value, while
 * OldValue stays fixed from construction.
 */
using System;

namespace BeePC_Model.CaltenoUIModel
{
    public class DimensionDataChangedEventArgs : EventArgs
    {
        public DimensionDataChangedEventArgs(double val, double oldVal)
        {
            this.Value = val;
            this.OldValue = oldVal;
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
