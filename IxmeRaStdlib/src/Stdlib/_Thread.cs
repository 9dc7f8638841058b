using System;
using System.Threading;
using System.Collections.Generic;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// Enhanced thread class wrapping a <see cref="System.Threading.Thread"/> and keeping a list of the live threads.
	/// <br/>Known issue: The list only holds threads created with _Thread and the thread that created the first one - if a thread is created elsewhere it will not be referenced.
	/// </summary>
	public class _Thread
	{
		/// <summary>
		/// Underlying thread object.
		/// </summary>
		public readonly Thread Thread;
		
		/// <summary>
		/// Only the first construction adds the calling thread to the list; later creators are not
		/// added.
		/// </summary>
		private static bool _addExecutingThread = true;
		/// <summary>
		/// This static list is shared between threads; every access locks on the list itself.
		/// </summary>
		private static readonly List<Thread> _all = new List<Thread>();
		/// <summary>
		/// Thread constructor. Takes a name.
		/// </summary>
		/// <param name="name">The name to call the new thread</param>
		/// <param name="ts">The <see cref="ThreadStart"/> to use.</param>
		public _Thread(string name, ThreadStart ts)
		{
			lock (_all)
			{
			if (_addExecutingThread)
			{
				_addExecutingThread = false;
				CollectionHelpers.AddOnce(_all, Thread.CurrentThread);
			}
			// Threads that are not yet started also have IsAlive false; the cleanup keeps them, so an
			// unstarted _Thread stays tracked.
			CleanUpUnused();

			
			Thread = new Thread(ts){Name = name };
			_all.Add(Thread);
			}
		}
		
		/// <summary>
		/// Property for determining if thread is running in the background.
		/// </summary>
		public bool IsBackground
		{
			get
			{
				return Thread.IsBackground;
			}
			
			set
			{
				Thread.IsBackground = value;
			}
		}
		
		/// <summary>
		/// Iterator for gettings IEnumerable of all threads.
		/// </summary>
		/// <returns>IEnumerable thread</returns>
		public static IEnumerable<Thread> IterateAll()
		{
			List<Thread> snapshot;
			lock (_all)
			{
				CleanUpUnused();
				snapshot = new List<Thread>(_all);
			}
			// Callers enumerate a copy taken under the lock, so later changes to the list do not affect them.
			foreach (var t in snapshot)
				yield return t;
		}
		
		private static void CleanUpUnused()
		{
			_all.RemoveAll(t => !t.IsAlive && (t.ThreadState & ThreadState.Unstarted) == 0);
		}
		
		/// <summary>
		/// Start the underlying thread.
		/// </summary>
		public void Start()
		{
			Thread.Start();
		}

		/// <summary>
		/// Abort the underlying thread.
		/// </summary>
		public void Abort()
		{
			Thread.Abort();
		}
		
		/// <summary>
		/// Blocks the calling thread until the underlying thread terminates or the time elapses.
		/// </summary>
		/// <param name="ts">length of time to wait for the thread to terminate.</param>
		/// <returns>true if the thread has terminated</returns>
		public bool Join(TimeSpan ts)
		{
			return Thread.Join(ts);
		}

		/// <summary>
		/// Blocks the calling thread until the underlying thread terminates.
		/// </summary>
		public void Join()
		{
			Thread.Join();
		}
	}
}
