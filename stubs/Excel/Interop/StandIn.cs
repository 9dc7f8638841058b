// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. This file holds what the stand-in's
// objects share: properties that take arguments, errors and event connection points.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// A COM property that takes arguments, read as X[a, b] the way callers index it (Missing or
	/// null stands for an argument left out).
	/// </summary>
	public sealed class IndexedProperty<T>
	{
		readonly Func<object[], T> _get;
		readonly Action<object[], T> _set;

		internal IndexedProperty(Func<object[], T> get, Action<object[], T> set = null)
		{
			_get = get;
			_set = set;
		}

		public T this[object Index1, object Index2 = null, object Index3 = null, object Index4 = null, object Index5 = null]
		{
			get { return _get(new[] { Index1, Index2, Index3, Index4, Index5 }); }
			set
			{
				if (_set == null)
					throw StandIn.Error("The property is read-only.");
				_set(new[] { Index1, Index2, Index3, Index4, Index5 }, value);
			}
		}
	}

	internal static class StandIn
	{
		// The HRESULT Excel returns for a call it refuses.
		const int ExcelError = unchecked((int)0x800A03EC);

		internal static COMException Error(string message)
		{
			return new COMException(message, ExcelError);
		}

		internal static bool IsMissing(object o)
		{
			return o == null || o is Missing;
		}

		internal static T Arg<T>(object o, T defaultValue)
		{
			return IsMissing(o) ? defaultValue : (T)Convert.ChangeType(o, typeof(T));
		}
	}

	/// <summary>
	/// The event connection points of an Excel object. A sink is advised for an event interface (by
	/// its IID, as IConnectionPointContainer.FindConnectionPoint gives it) and events are called on
	/// it by name through that interface, as COM dispatches them. As in Excel, an exception thrown by
	/// a sink goes no further than the sink.
	/// </summary>
	internal sealed class ConnectionPoints : IConnectionPointContainer
	{
		readonly Dictionary<Guid, ConnectionPoint> _points = new Dictionary<Guid, ConnectionPoint>();

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			ConnectionPoint point;
			if (!_points.TryGetValue(riid, out point))
				_points.Add(riid, point = new ConnectionPoint(this, riid));
			ppCP = point;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new COMException("Not implemented", unchecked((int)0x80004001));
		}

		/// <summary>Calls the event on every sink whose event interface has it; returns the arguments as the sinks left them.</summary>
		internal object[] Fire(string eventName, params object[] args)
		{
			foreach (var point in _points.Values.ToList())
				point.Fire(eventName, args);
			return args;
		}

		sealed class ConnectionPoint : IConnectionPoint
		{
			readonly ConnectionPoints _container;
			readonly Guid _iid;
			readonly Dictionary<int, object> _sinks = new Dictionary<int, object>();
			int _nextCookie = 1;

			public ConnectionPoint(ConnectionPoints container, Guid iid)
			{
				_container = container;
				_iid = iid;
			}

			Type EventInterface(object sink)
			{
				return sink.GetType().GetInterfaces().FirstOrDefault(i => i.GUID == _iid);
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				// CONNECT_E_CANNOTCONNECT: the sink does not implement the event interface.
				if (pUnkSink == null || EventInterface(pUnkSink) == null)
					throw new COMException("The sink does not implement the event interface.", unchecked((int)0x80040202));
				pdwCookie = _nextCookie++;
				_sinks.Add(pdwCookie, pUnkSink);
			}

			public void Unadvise(int dwCookie)
			{
				// CONNECT_E_NOCONNECTION
				if (!_sinks.Remove(dwCookie))
					throw new COMException("No such connection.", unchecked((int)0x80040200));
			}

			public void GetConnectionInterface(out Guid pIID)
			{
				pIID = _iid;
			}

			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
			{
				ppCPC = _container;
			}

			public void EnumConnections(out IEnumConnections ppEnum)
			{
				throw new COMException("Not implemented", unchecked((int)0x80004001));
			}

			internal void Fire(string eventName, object[] args)
			{
				foreach (var sink in _sinks.Values.ToList())
				{
					var method = EventInterface(sink)?.GetMethod(eventName);
					if (method == null)
						continue;
					try
					{
						method.Invoke(sink, args);
					}
					catch (TargetInvocationException e)
					{
						Trace.WriteLine("Excel stand-in: event " + eventName + " sink failed: " + e.InnerException);
					}
				}
			}
		}
	}
}
