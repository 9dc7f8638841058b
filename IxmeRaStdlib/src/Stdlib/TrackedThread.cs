using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Stdlib {
	public class TrackedThread {
		static bool _addExecutingThread=true;
		static readonly List<Thread> _all = new List<Thread>();
		public readonly Thread Thread;
		
		public TrackedThread(string name, ThreadStart ts) {
			lock (_all) {
			// We can only figure out who started the app when the first tracked thread is started
			if (_addExecutingThread) {
				_addExecutingThread = false;
				_all.AddOnce(Thread.CurrentThread);
				}
				
			// Threads that have finished are pruned here so the list does not grow without bound.
			CleanUpUnused();
			
			Thread = new Thread(ts) { Name=name };
			// Not yet started, but it counts as tracked at once; CleanUpUnused removes only threads
			// that have run and finished, so it stays tracked until then.
			_all.Add(Thread);
			}
			}

		public bool IsBackground {
			get { return Thread.IsBackground; }
			set { Thread.IsBackground = value; }
			}
			
		public static IEnumerable<Thread> IterateAll() {
			Thread[] snapshot;
			lock (_all) {
				CleanUpUnused();
				snapshot = _all.ToArray();
				}
			
			// A snapshot taken under the lock is enumerated, so creating a tracked thread
			// meanwhile does not affect it.
			foreach (var t in snapshot)
				yield return t;
			}
			
		static void CleanUpUnused() {
			_all.RemoveAll(t => !t.IsAlive && (t.ThreadState & ThreadState.Unstarted) == 0);
			}

		public void Start() 	{			Thread.Start();		}
		public void Abort() 	{			Thread.Abort();		}
		public bool Join(TimeSpan ts) { return Thread.Join(ts);	}
		public void Join() 		{			Thread.Join();		}
		}
	}
