/*
 * Base for a chain of lazy cursor iterators. Each instance wraps another ICursors kept in
 * _cursorsBase, and a subclass's Iterate pulls cursors from it for a given starting cursor.
 * Enumerating the object directly runs Iterate from Cursor.All.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
    public abstract class CursorIterator : ICursors
    {
        #region Public Properties

        public Hierarchy Hierarchy { get; private set; }
        public CursorMap Map
        {
            // The map is built on first access and cached. It is created over Hierarchy with this
            // iterator added as an entry.
            get { return _cursorMap ?? (_cursorMap = new CursorMap(Hierarchy) {this}); }
        }

        #endregion

        #region Protected Fields

        protected readonly ICursors _cursorsBase;

        #endregion

        #region Private Fields

        private CursorMap _cursorMap;

        #endregion

        #region Constructors

        protected CursorIterator(ICursors cursorsBase, Hierarchy h)
        {
            this.Hierarchy = h;
            _cursorsBase = cursorsBase;
        }

        #endregion

        #region Public Methods

        public IEnumerator<Cursor> GetEnumerator()
        {
            return Iterate(Cursor.All).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public abstract IEnumerable<Cursor> Iterate(Cursor c);

        #endregion
    }
}
