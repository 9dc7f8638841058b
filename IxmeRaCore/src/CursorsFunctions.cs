/*
 * Extension methods that build chains of cursor iterators: each call wraps the given ICursors as
 * the source of a new iterator object, so calls can be chained one after another. Include,
 * Exclude, For and Where also pass the source's own Hierarchy to the new iterator. Remap,
 * WithFrequencies, Combine and ConvertTo pass only their own arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
    public static class CursorsFunctions
    {
        /// <summary>
        /// Include and IncludeAny build the same CursorsInclude and differ only in the final flag,
        /// which is true here and false in IncludeAny; Exclude and ExcludeAny pair up the same way.
        /// </summary>
        public static CursorsInclude Include(this ICursors cursors, params ICases[] cases)
        {
            return new CursorsInclude(cursors, cursors.Hierarchy, cases, true);
        }

        public static CursorsInclude IncludeAny(this ICursors cursors, params ICases[] cases)
        {
            return new CursorsInclude(cursors, cursors.Hierarchy, cases, false);
        }

        public static CursorsExclude Exclude(this ICursors cursors, params ICases[] cases)
        {
            return new CursorsExclude(cursors, cursors.Hierarchy, cases, true);
        }

        public static CursorsExclude ExcludeAny(this ICursors cursors, params ICases[] cases)
        {
            return new CursorsExclude(cursors, cursors.Hierarchy, cases, false);
        }

        public static CursorsRemap Remap(this ICursors cursors, IMapping mapping)
        {
            return new CursorsRemap(cursors, mapping);
        }
 
        /// <summary>
        /// Passes a null mapping, so CursorsWithFrequencies asserts that the source's own hierarchy
        /// contains the frequencies' hierarchy and reads frequencies without mapping each case
        /// first.
        /// </summary>
        public static CursorsWithFrequencies WithFrequencies(this ICursors cursors, IValues<double> frequencies)
        {
            return WithFrequencies(cursors, frequencies, null);
        }

        public static CursorsWithFrequencies WithFrequencies(this ICursors cursors, IValues<double> frequencies, Mapping mapping)
        {
            return new CursorsWithFrequencies(cursors, frequencies, mapping);
        }

        public static CursorsFor For(this ICursors cursors, IEnumerable<Cursor> iterate)
        {
            return new CursorsFor(cursors, cursors.Hierarchy, iterate);
        }

        public static CursorsFor For(this ICursors cursors, params Cursor[] iterate)
        {
            return new CursorsFor(cursors, cursors.Hierarchy, iterate);
        }

        /// <summary>
        /// Builds one Cursor on the source's hierarchy from the index and defers to the params
        /// overload, so exactly that one cursor is iterated.
        /// </summary>
        public static CursorsFor For(this ICursors cursors, CursorIndex ci)
        {
            return For(cursors, new[] {new Cursor(cursors.Hierarchy, ci)});
        }

        /// <summary>
        /// The lambda passed to CollectionHelpers.Select turns each index into a Cursor on the
        /// source's hierarchy; the int overload below does the same with plain ints.
        /// </summary>
        public static CursorsFor For(this ICursors cursors, IEnumerable<CursorIndex> iterate)
        {
            return new CursorsFor(cursors, cursors.Hierarchy, CollectionHelpers.Select<CursorIndex, Cursor>(iterate, ci => new Cursor(cursors.Hierarchy, ci)));
        }

        public static CursorsFor For(this ICursors cursors, IEnumerable<int> iterate)
        {
            return new CursorsFor(cursors, cursors.Hierarchy, CollectionHelpers.Select<int, Cursor>(iterate, ci => new Cursor(cursors.Hierarchy, ci)));
        }

        public static CursorsWhere Where(this ICursors cursors, Predicate<Cursor> pred)
        {
            return new CursorsWhere(cursors, cursors.Hierarchy, pred);
        }

        public static CursorsCombine Combine(this ICursors cursors, Cursor ciDefault)
        {
            return new CursorsCombine(cursors, ciDefault);
        }

        /// <summary>
        /// Unlike For or Where, which reuse the source's hierarchy, this passes the target
        /// hierarchy h to the new iterator.
        /// </summary>
        public static CursorsConvert ConvertTo(this ICursors cursors, Hierarchy h)
        {
            return new CursorsConvert(cursors, h);
        }
    }
}
