/*
 * Counts nested suppressions of an event and raises the event once when they end. Supress returns
 * a PreventEvent that raises DisableCount. While the count is above zero, RaiseEvent only marks
 * the event as pending. The disposal that brings the count back to zero raises the pending event,
 * unless that scope was created with blockEvents.
 */
using System;
using IxmeRa.Stdlib.Debugging;

namespace IxmeRa.Stdlib.UI
{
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
            // Only the scope that reaches zero decides. Example: an outer Supress(true) around an
            // inner Supress(): the inner disposal leaves the count at 1 and does nothing, and the
            // outer disposal reaches 0 but is blocking, so nothing is raised.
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

    /// <summary>
    /// an event that can be held back while suppressed and raised once the suppression ends
    /// </summary>
    public class DisablableEvent : ICanPreventEvents
    {
        /// <summary>
        /// Set by RaiseEvent during suppression. It stays set after a blocking scope ends, so the
        /// next non-blocking scope that reaches zero raises the event.
        /// </summary>
        bool fRaiseEvent = false;
        private voidmethod EventHandler;

        public DisablableEvent(voidmethod _EventHandler)
        {
            this.EventHandler = _EventHandler;
        }

        int ICanPreventEvents.DisableCount
        {
            get
            {
                return iDisableCount;
            }
            set
            { iDisableCount = value; }
        }
        int iDisableCount = 0;

        /// <summary>
        /// disable events
        /// </summary>
        /// <returns></returns>
        public PreventEvent Supress()
        {
            return this.Supress( false);
        }

        public PreventEvent Supress(bool blockEvents)
        {
            return new PreventEvent(this, blockEvents);
        }

        void ICanPreventEvents.RaisePendingEvent()
        {
            if (fRaiseEvent)
                this.RaiseEvent();
        }

        public void RaiseEvent()
        {
            if (iDisableCount == 0)
            {
                // The pending flag is cleared before the handler runs.
                fRaiseEvent = false;
                this.EventHandler();
            }
            else
            {
                fRaiseEvent = true;
            }
        }
    }
}
