using System.Collections;
using System.Collections.Generic;

namespace IxmeRa.Core
{
    /// <summary>
    /// A collection of cursors that point to cases in a dataset.
    /// </summary>
    public interface ICursors : IEnumerable<Cursor>
    {

        /// <summary>
        /// Gets the most specific intersection hierarchy of all the cursors contained.
        /// </summary>
        Hierarchy Hierarchy { get; }

        /// <summary>
        /// Gets a cursor map that serialises indexes corresponding to a cursor.
        /// </summary>
        CursorMap Map { get; }

        /// <summary>
        /// Returns an enumerable collection of cursors that iterate given cursor.
        /// </summary>
        IEnumerable<Cursor> Iterate(Cursor c);
    }
}
