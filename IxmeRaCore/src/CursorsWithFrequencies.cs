using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
    /// <summary>
    /// Repeats each case of the base sequence as many times as its frequency value says.
    /// </summary>
    public class CursorsWithFrequencies : CursorIterator
    {
        public readonly IValues<double> Frequencies;
        public readonly Mapping Mapping;

        internal CursorsWithFrequencies(ICursors iterator, IValues<double> frequencies, Mapping mapping) : base(iterator, iterator.Hierarchy)
        {
            // Frequencies must lie within the cursor hierarchy, or within the mapping's base
            // hierarchy when a mapping is given.
            Verify.Assert(mapping == null ? Hierarchy.ContainsAll(frequencies.Hierarchy) : mapping.HierarchyBase.ContainsAll(frequencies.Hierarchy));
            Frequencies = frequencies;

            Mapping = mapping;
        }

        public override IEnumerable<Cursor> Iterate(Cursor c)
        {
            CursorIndex.Converter converter = null, converterMapping = null;
            foreach (var ciBase in _cursorsBase.Iterate(c))
            {
                // One converter is shared by ref across every case of this pass. With a mapping,
                // the case is first mapped into the mapping's base hierarchy, where the
                // frequencies lie.
                var ciFreq = (Mapping == null ? ciBase : new Cursor(Mapping.HierarchyBase, Mapping.Map(ciBase.ConvertIndexTo(Mapping.WithinCellHierarchy, ref converterMapping)))).ConvertIndexTo(Frequencies.Hierarchy, ref converter);
                // This is a double. A value of 2.5 yields the case three times, because 2.5, 1.5
                // and 0.5 all pass the test. Zero or a negative value never yields it.
                var additionalLoops = Frequencies[ciFreq];

                while (additionalLoops-- > 0)
                {
                    yield return ciBase;
                }
            }
        }
    }
}
