using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.UI;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// The listeners of an event interface T. Listeners register themselves with Add (usually
    /// "Events.Add(this)") and are called back through Raise. Listeners are held weakly, so an
    /// object that registers and is then dropped elsewhere does not stay alive, or keep being
    /// called, because of its registration.
    /// </summary>
    /// <remarks>
    /// While suppressed (see Supress) raised events are held back and raised, in order, when the
    /// outermost suppression ends; a suppression opened with blockEvents drops them instead.
    /// </remarks>
    public class EventHandlers<T> : ICanPreventEvents
        where T : class
    {
        readonly List<WeakReference> _handlers = new List<WeakReference>();
        readonly List<Action<T>> _pending = new List<Action<T>>();
        // The calls held back by the suppression that has just ended, until RaisePendingEvent.
        Action<T>[] _released;
        int _disableCount;

        /// <summary>
        /// Registers handler; one already registered is not added again.
        /// </summary>
        public void Add(T handler)
        {
            lock (_handlers)
            {
                if (IndexOf(handler) < 0)
                    _handlers.Add(new WeakReference(handler));
            }
        }

        public void Remove(T handler)
        {
            lock (_handlers)
            {
                int i = IndexOf(handler);
                if (i >= 0)
                    _handlers.RemoveAt(i);
            }
        }

        int IndexOf(T handler)
        {
            for (int i = 0; i < _handlers.Count; i++)
                if (ReferenceEquals(_handlers[i].Target, handler))
                    return i;
            return -1;
        }

        /// <summary>
        /// The live handlers, in the order they were added. The list is taken when iteration
        /// starts, so handlers may add or remove handlers while it runs.
        /// </summary>
        public IEnumerable<T> IterateHandlers()
        {
            var live = new List<T>();
            lock (_handlers)
            {
                for (int i = 0; i < _handlers.Count; i++)
                {
                    var h = _handlers[i].Target as T;
                    if (h != null)
                        live.Add(h);
                    else
                        _handlers.RemoveAt(i--);
                }
            }
            return live;
        }

        /// <summary>
        /// Calls raise for each handler, or holds the call back while events are suppressed.
        /// </summary>
        public void Raise(Action<T> raise)
        {
            if (_disableCount > 0)
            {
                _pending.Add(raise);
                return;
            }
            // Calls held back by a blocking suppression that has ended are never raised.
            _released = null;
            foreach (var h in IterateHandlers())
                raise(h);
        }

        /// <summary>
        /// Suppresses events until the returned object is disposed. With blockEvents, the events
        /// raised meanwhile are dropped; otherwise they are raised when it is disposed.
        /// </summary>
        public PreventEvent Supress(bool blockEvents)
        {
            return new PreventEvent(this, blockEvents);
        }

        int ICanPreventEvents.DisableCount
        {
            get { return _disableCount; }
            set
            {
                _released = null;
                // PreventEvent counts down to 0 and then, unless it blocks events, asks for the
                // held-back calls; a blocking one leaves them in _released, to be dropped.
                if (value == 0 && _disableCount > 0)
                {
                    _released = _pending.ToArray();
                    _pending.Clear();
                }
                _disableCount = value;
            }
        }

        void ICanPreventEvents.RaisePendingEvent()
        {
            var released = _released;
            _released = null;
            if (released != null)
                foreach (var raise in released)
                    foreach (var h in IterateHandlers())
                        raise(h);
        }
    }
}
