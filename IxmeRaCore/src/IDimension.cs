/*
 * Declares the contracts for a dimension: a counted set of levels that belongs to a hierarchy,
 * maps values to indexes, and raises SizeChanged. A second contract gives a level count per cursor
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxmeRa.Stdlib;

namespace IxmeRa.Core
{
    public interface IAsyncDimension
    {
        Hierarchy HierarchyRequired { get; }

        int GetLevels(CursorIndex ci);
    }

    public interface IDimension
    {
        int Count { get; }

        Hierarchy Hierarchy { get; }

        object GetLevel(int i);

        IEnumerable<int> IndexesOf(IEnumerable values);

        IDimension ToDimension(params int[] i);

        event EventHandler<DimensionSizeChangedEventArgs> SizeChanged;
    }
	
}
