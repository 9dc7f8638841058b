using System;

namespace IxmeRa.Stdlib.UI
{
    /// <summary>
    /// Nesting scope: each instance increments the shared disable count, and only the outermost
    /// Dispose can raise the pending event.
    /// </summary>
    public class PreventEvent : IDisposable
    {
        private readonly ICanPreventEvents cpe;
        bool _blockEvents = false;

        internal PreventEvent(ICanPreventEvents _cpe, bool blockEvents)
        {
            cpe = _cpe;
            cpe.DisableCount += 1;
            _blockEvents = blockEvents;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // With blockEvents set, reaching zero still leaves the pending event unraised.
            if (--cpe.DisableCount == 0 && !_blockEvents)
            {
                cpe.RaisePendingEvent();
            }
        }

        #endregion

        public static PreventEvent On(ICanPreventEvents cpe, bool blockEvents)
        {
            // block events will never issue the pending event
            return new PreventEvent(cpe, blockEvents);
        }
    }
}
