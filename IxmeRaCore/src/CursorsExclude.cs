/*
 * Passes through, in their original order, the wrapped iterator's cursors that fail the inherited
 * case test. With no cases, Matches is always false, so every cursor passes.
 */
using System.Collections.Generic;

using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
    public class CursorsExclude : CursorsFilter
    {
        #region Constructors

        internal CursorsExclude(ICursors iterator, Hierarchy h, ICases[] cases, bool matchAll)
            : base(iterator, h, cases, matchAll)
        {
        }

        #endregion

        #region Public Methods

        public override IEnumerable<Cursor> Iterate(Cursor c)
        {
            foreach (var d in _cursorsBase.Iterate(c))
            {
                if (!Matches(d))
                {
                    yield return d;
                }
            }
        }

        #endregion
    }
}
