/*
 * Yields, in their original order, the wrapped iterator's cursors for which Condition returns
 * true. Condition is called once per cursor, only as the sequence is enumerated.
 */
using System;
using System.Collections.Generic;

namespace IxmeRa.Core
{
    public class CursorsWhere : CursorIterator
    {
        #region Public Fields

        public readonly Predicate<Cursor> Condition;

        #endregion

        #region Constructors

        internal CursorsWhere(ICursors iterator, Hierarchy h, Predicate<Cursor> pred) : base(iterator, h)
        {
            Condition = pred;
        }

        #endregion

        #region Public Methods

        public override IEnumerable<Cursor> Iterate(Cursor c)
        {
            foreach (var cursor in _cursorsBase.Iterate(c))
            {
                if (Condition(cursor))
                    yield return cursor;
            }
        }

        #endregion
    }
}
