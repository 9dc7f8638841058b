using System;
using System.Collections;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
    public interface IValuesEvents
    {
        void OnScaleChanged(IValues values);
    }

    public enum MeasurementScale
    {
        /// <summary>
        /// The values are in increasing order of information, so Ratio &gt; Interval. Comparisons
        /// on the numeric order depend on this.
        /// </summary>
        None = 0, Nominal = 1, Ordinal = 2, Interval = 3, Ratio = 4, Absolute = 5,
        /// <summary>
        /// Not applicable. It sorts below None, so no scale test counts it as ordinal or above.
        /// </summary>
        NA = -1,
        /// <summary>
        /// Counts: the absolute scale, shown with the count icon.
        /// </summary>
        Count = Absolute,
        /// <summary>
        /// The names the worksheet dataset source (002) uses: Undefined, a column whose scale is
        /// not set yet, read as text (None); Continuous, the scale inferred for a column of numbers,
        /// claiming no true zero (Interval); Custom, the other numeric scale, set by the user and
        /// never inferred (Ratio); Qualitative, a column of counts (Absolute).
        /// </summary>
        Undefined = None, Continuous = Interval, Custom = Ratio, Qualitative = Absolute
    }
    
    public partial interface IValues
    {
        EventHandlers<IValuesEvents> Events { get; }

        Quantity Quantity { get; set; }

        MeasurementScale Scale { get; set; }

        Type Type { get; }

        IComparer Order { get; }

        Codings Codings { get; }

        object this[CursorIndex ci] { get; set; }

        object this[Cursor ci] { get; set; }

        bool IsMissing(Cursor ci);

        void Copy(int from, int to);

        /// <summary>
        /// This sets the value at ci from level i of the given dimension.
        /// </summary>
        void Set(CursorIndex ci, IDimension dimension, int i);

        void Remove(RemoveIndexMap removeMap);

        /// <summary>
        /// By default a new dimension is created and sorted. If into is given, that dimension is
        /// filled instead.
        /// </summary>
        Dimension ToDimension(ICursors cursors, Dimension into = null, bool sort = true, string tag = null);
        
        IEnumerable CreateIterator(ICursors cursors);

        Hierarchy Hierarchy { get; }
    }

    public interface IStackedValues : IValues
    {
        IDimension ValuesDimension { get; }
    }
    
    
}
