/*
 * Shared base for the include and exclude filters. It holds a list of cases and a flag that
 * decides whether a cursor must be contained in all of the cases or in any one of them.
 */
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
    public abstract class CursorsFilter : CursorIterator
    {
        #region Protected Fields

        protected ICases[] _cases;

        #endregion

        #region Protected Fields

        protected bool _matchAll;

        #endregion

        #region Constructors

        protected CursorsFilter(ICursors iterator, Hierarchy h, ICases[] cases, bool matchAll) : base(iterator, h)
        {
            // Null entries are dropped here, so Matches can call Contains on each case without
            // checking it.
            _cases = cases.Filter((cases1 => cases1 != null)).ToArray();
            _matchAll = matchAll;
        }

        #endregion

        #region Protected Methods

        protected bool Matches(Cursor cursor)
        {
            if (_matchAll)
            {
                foreach (var f in _cases)
                {
                    if (!f.Contains(cursor))
                    {
                        return false;
                    }
                }
                // An empty case list matches nothing, even in match-all mode, instead of vacuously
                // matching every cursor.
                return _cases.Length != 0;
            }
            else
            {
                foreach (var f in _cases)
                {
                    if (f.Contains(cursor))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion
    }
}
