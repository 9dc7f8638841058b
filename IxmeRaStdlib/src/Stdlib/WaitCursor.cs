using System;
using System.Windows.Forms;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Shows the wait cursor until disposed, then puts back the cursor that was showing.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        readonly Cursor _previous;

        WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public static WaitCursor Show()
        {
            return new WaitCursor();
        }

        public void Dispose()
        {
            Cursor.Current = _previous;
        }
    }
}
