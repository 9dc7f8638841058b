using System;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Runs an action when disposed, so a using block can undo a change on the way out. The
    /// action runs once however often Dispose is called.
    /// </summary>
    public class Disposable : IDisposable
    {
        Action _onDispose;

        public Disposable(Action onDispose)
        {
            _onDispose = onDispose;
        }

        public void Dispose()
        {
            Action onDispose = _onDispose;
            _onDispose = null;
            if (onDispose != null)
                onDispose();
        }
    }
}
