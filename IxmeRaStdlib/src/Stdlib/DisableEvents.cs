/*
 * Holds back a callback while suppressed. Each PreventEvent raises the owner's disable count when
 * built and lowers it on Dispose. RaiseEvent runs the handler only at count zero and otherwise
 * marks it pending. Only the scope that brings the count back to zero replays a pending call, so
 * nested scopes fire the handler at most once.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.UI;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// an event that can be held back while suppressed and raised once the suppression ends
	/// </summary>
	public class DisablableEvent : ICanPreventEvents
	{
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
				fRaiseEvent = false;
				this.EventHandler();
			}
			else
			{
				fRaiseEvent = true;
			}
		}
	}
	public class PreventEvent : IDisposable
	{
		ICanPreventEvents cpe;
		bool _blockEvents;

		internal PreventEvent(ICanPreventEvents _cpe, bool blockEvents )
		{
			this.cpe = _cpe;
			++cpe.DisableCount;
			this._blockEvents = blockEvents;
		}
		public void Dispose()
		{
			ICanPreventEvents a = cpe;
			// With blockEvents true the pending flag stays set, so a later non-blocking scope that
			// reaches zero still raises it.
			if (--a.DisableCount == 0 && !_blockEvents)
			{
				cpe.RaisePendingEvent();
			}
		}

		public static PreventEvent On(ICanPreventEvents cpe, bool blockEvents)
		{
			return new PreventEvent(cpe, blockEvents);
		}
	}

}
