/*
 * Carries the dimension, the kind of change and its Start–End range for a size-change event.
 */
using System;

namespace IxmeRa.Core
{
    public class DimensionSizeChangedEventArgs : EventArgs
    {
        public IDimension Dimension;
        public DimensionChangeTypes ChangeType;
        public int Start;
        public int End;
    }
}
