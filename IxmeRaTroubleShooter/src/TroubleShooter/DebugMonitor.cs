using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using IxmeRa.TroubleShooter.W32;

namespace IxmeRa.TroubleShooter
{
	/// <summary>
	/// Captures what processes in this session write with OutputDebugString while no debugger is
	/// attached to them, as a debug-output viewer does: Windows copies each string into the shared
	/// DBWIN_BUFFER and signals DBWIN_DATA_READY, and waits for DBWIN_BUFFER_READY before the next.
	/// Start throws when the channel can't be opened, e.g. another monitor already reads it.
	/// </summary>
	public static class DebugMonitor
	{
		public delegate void OnOutputDebugStringHandler(int pid, string text);

		/// <summary>Raised on the monitor's own thread for every string captured.</summary>
		public static event OnOutputDebugStringHandler OnOutputDebugString;

		private const int BufferSize = 4096;

		private static readonly object sync = new object();
		private static IntPtr bufferReady;
		private static IntPtr dataReady;
		private static IntPtr mapping;
		private static IntPtr view;
		private static Thread thread;
		private static volatile bool stopping;

		public static void Start()
		{
			lock (sync)
			{
				if (thread != null)
					return;
				try
				{
					bufferReady = Kernel.CreateEvent(IntPtr.Zero, false, false, "DBWIN_BUFFER_READY");
					if (bufferReady == IntPtr.Zero)
						throw new Win32Exception();
					if (Marshal.GetLastWin32Error() == Kernel.ERROR_ALREADY_EXISTS)
						throw new InvalidOperationException("Another debugger or debug monitor is already capturing debug output.");
					dataReady = Kernel.CreateEvent(IntPtr.Zero, false, false, "DBWIN_DATA_READY");
					if (dataReady == IntPtr.Zero)
						throw new Win32Exception();
					mapping = Kernel.CreateFileMapping(Kernel.INVALID_HANDLE_VALUE, IntPtr.Zero, Kernel.PAGE_READWRITE, 0, BufferSize, "DBWIN_BUFFER");
					if (mapping == IntPtr.Zero)
						throw new Win32Exception();
					view = Kernel.MapViewOfFile(mapping, Kernel.FILE_MAP_READ, 0, 0, new UIntPtr(BufferSize));
					if (view == IntPtr.Zero)
						throw new Win32Exception();
				}
				catch
				{
					Release();
					throw;
				}
				stopping = false;
				thread = new Thread(Capture) { IsBackground = true, Name = "DebugMonitor" };
				thread.Start();
			}
		}

		public static void Stop()
		{
			Thread running;
			lock (sync)
			{
				if (thread == null)
					return;
				stopping = true;
				// The capture loop waits on DBWIN_DATA_READY; signalling it wakes the loop to see
				// the stop.
				Kernel.SetEvent(dataReady);
				running = thread;
				thread = null;
			}
			running.Join();
			Release();
		}

		private static void Capture()
		{
			while (true)
			{
				Kernel.SetEvent(bufferReady);
				if (Kernel.WaitForSingleObject(dataReady, Kernel.INFINITE) != Kernel.WAIT_OBJECT_0 || stopping)
					break;
				// The buffer holds the writer's process id, then its text as a null-terminated ANSI
				// string.
				int pid = Marshal.ReadInt32(view);
				string text = Marshal.PtrToStringAnsi(view + 4);
				var handler = OnOutputDebugString;
				if (handler != null)
					handler(pid, text);
			}
		}

		private static void Release()
		{
			if (view != IntPtr.Zero)
				Kernel.UnmapViewOfFile(view);
			foreach (IntPtr handle in new[] { mapping, dataReady, bufferReady })
				if (handle != IntPtr.Zero)
					Kernel.CloseHandle(handle);
			view = mapping = dataReady = bufferReady = IntPtr.Zero;
		}
	}
}
