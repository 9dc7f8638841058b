/*
 * Translates each cursor from the wrapped iterator into the mapping's base hierarchy and drops any
 * whose mapped index is CursorIndex.Invalid. The wrapped iterator's hierarchy must equal the
 * mapping's within-cell hierarchy, which the constructor asserts.
 */
using System.Collections.Generic;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
    public class CursorsRemap : CursorIterator
    {
        #region Private Fields

        private readonly IMapping _mapping;

        #endregion

        #region Constructors

        internal CursorsRemap(ICursors iterator, IMapping mapping)
            : base(iterator, mapping.HierarchyBase)
        {
            Verify.Assert(iterator.Hierarchy == mapping.WithinCellHierarchy);

            _mapping = mapping;
        }

        #endregion

        #region Public Methods

        public override IEnumerable<Cursor> Iterate(Cursor c)
        {
            // A single v is created once, and its Index is overwritten for each source cursor
            // before it is yielded.
            var v = new Cursor(Hierarchy, 0);

            foreach (var cursor in _cursorsBase.Iterate(c))
            {
                v.Index = _mapping.Map(cursor.Index);
                if (v.Index != CursorIndex.Invalid)
                {
                    yield return v;
                }
            }
        }

        #endregion
    }
}
