using System;

using System.Runtime.InteropServices.ComTypes;

namespace IxmeRa.Stdlib.COM
{
	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/EventSink/class' />
	public class EventSink
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/EventSink/Connection/class' />
		public struct Connection : IDisposable
		{
			/// <summary>
			/// Holds what Dispose needs to undo the Advise: the connection point and the cookie it
			/// returned.
			/// </summary>
			IConnectionPoint icp;
			int dwCookie;

			internal Connection(IConnectionPoint _icp, int _dwCookie)
			{
				icp = _icp;
				dwCookie = _dwCookie;
			}

			/// <include file='../IxmeRa-CodeDoc.xml' path='doc/EventSink/Connection/Dispose/method' />
			public void Dispose()
			{
				// Clearing icp makes a repeated Dispose on this copy do nothing; since this is a
				// struct, other copies keep icp and still call Unadvise.
				if (icp != null)
				{
					icp.Unadvise(dwCookie);
					icp = null;
				}
			}
		}

		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/EventSink/Connect/method' />
		public static Connection Connect(IConnectionPointContainer eventsink, Type tInterface, object handler)
		{
			// get the connection point using the guid of our event interface
			IConnectionPoint icp = GetConnectionPoint(eventsink, tInterface);
			int dwCookie;

			// advise the excel object to send our events to me by hooking in to the connection point
			icp.Advise(handler, out dwCookie);

			return new Connection(icp, dwCookie);
		}

		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/EventSink/GetConnectionPoint/method' />
		public static IConnectionPoint GetConnectionPoint(IConnectionPointContainer eventsink,
			Type tInterface)
		{
			// get the connection point using the guid of our event interface
			Guid iidEventSource = GUID.GetInterfaceGUID(tInterface);
			IConnectionPoint icp;
			// Throws COMException when the container has no connection point for that IID.
			eventsink.FindConnectionPoint(ref iidEventSource, out icp);
			return icp;
		}


    }
}
