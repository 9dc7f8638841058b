/*
 * Passes through, in their original order, only the wrapped iterator's cursors that match the
 * inherited case test. With no cases, nothing matches, so nothing is yielded.
 */
using System.Collections.Generic;

using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
    public class CursorsInclude : CursorsFilter
    {
        #region Constructors

        internal CursorsInclude(ICursors iterator, Hierarchy h, ICases[] cases, bool matchAll)
            : base(iterator, h, cases, matchAll)
        {
        }

        #endregion

        #region Public Methods

        public override IEnumerable<Cursor> Iterate(Cursor c)
        {
            foreach (var d in _cursorsBase.Iterate(c))
            {
                if (Matches(d))
                {
                    yield return d;
                }
            }
        }

        #endregion
    }
}
