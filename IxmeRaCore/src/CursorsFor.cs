/*
 * Runs the wrapped iterator once per cursor in a fixed sequence, narrowing each run by the
 * incoming filter cursor, and yields the results in sequence order. When the filter has a
 * hierarchy, it is first converted into a hierarchy that merges its dimensions with the
 * sequence's. These merged hierarchies are cached per pair in a static table, and converters are
 * kept in static fields reused across calls. DropCached resets all of these.
 */
using System.Collections.Generic;

using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
    public class CursorsFor : CursorIterator
    {
        #region Private Fields

        private readonly IEnumerable<Cursor> _cursors;
        /// <summary>
        /// Passed by ref into Convert, Get and Combine, which can replace them. Being static, they
        /// are shared by every instance.
        /// </summary>
        private static CursorIndex.Converter converter = null;
        private static CursorIndex.Converter converter2 = null;
        private static CursorIndex.Converter converter3 = null;
        private readonly static Dictionary<Hierarchy, Dictionary<Hierarchy, Hierarchy>> 
            _hierarchyCombined = new Dictionary<Hierarchy, Dictionary<Hierarchy, Hierarchy>>();

        #endregion

        #region Constructors

        internal CursorsFor(ICursors iterator, Hierarchy h, IEnumerable<Cursor> cursors) : base(iterator, h)
        {
            _cursors = cursors;
        }

        #endregion

        #region Public Methods

        public override IEnumerable<Cursor> Iterate(Cursor _filter)
        {
            // A filter with no hierarchy is used as is. Otherwise it is converted into the
            // combined hierarchy, so that Combine can merge it with each sequence cursor.
            var filterCursor = _filter.Hierarchy == null ? _filter : _filter.Convert(CombineHierarchies(_filter), ref converter, true);
            
            foreach (var cursor in _cursors)
            {
                var qCursor = cursor;

                if (_filter.Hierarchy != null)
                {
                    converter3 = CursorIndex.Converter.Get(_filter.Hierarchy, cursor.Hierarchy, ref converter3, false);
                    // Skips a sequence cursor when converting the filter's index onto it changes
                    // that index. If no conversion exists between the two hierarchies, the cursor
                    // is kept.
                    if (converter3.CanConvert && converter3.Convert(_filter.Index, cursor.Index) != cursor.Index)
                        continue;

                    qCursor = filterCursor.Combine(cursor, ref converter2);
                }

                foreach (var q in _cursorsBase.Iterate(qCursor))
                {
                    yield return q;
                }
            }
        }

        private Hierarchy CombineHierarchies(Cursor _filter)
        {
            // If this yields null, the filter's own hierarchy is returned unchanged.
            var hierarchy = _cursors.SingleValue(cursor => cursor.Hierarchy);

            if (hierarchy == null)
            {
                return _filter.Hierarchy;
            }

            Dictionary<Hierarchy, Hierarchy> hierarchies;
            if (!_hierarchyCombined.TryGetValue(_filter.Hierarchy, out hierarchies))
            {
                _hierarchyCombined.Add(_filter.Hierarchy, hierarchies = new Dictionary<Hierarchy, Hierarchy>());
            }

            Hierarchy combined;
            if (!hierarchies.TryGetValue(hierarchy, out combined))
            {
                // The result joins the filter's dimensions with the sequence's dimensions, with
                // Unique applied. It is built once per pair of hierarchies and reused afterwards.
                hierarchies.Add(hierarchy, combined = new Hierarchy
                                                           {
                                                               _filter.Hierarchy.Dimensions.CombineWith(
                                                                   new IEnumerable<IDimension>[]
                                                                       {hierarchy.Dimensions})
                                                                      .Unique()
                                                           });
            }
            
            return combined;
        }

        #endregion

        /// <summary>
        /// Clears the static converters and the combined-hierarchy table, so the next Iterate call
        /// rebuilds them.
        /// </summary>
        internal static void DropCached()
        {
            converter3 = null;
            converter2 = null;
            converter = null;
            _hierarchyCombined.Clear();
        }
    }
}
