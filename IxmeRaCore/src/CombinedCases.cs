/*
 * Merges several ICases into one set, answering membership and enumeration by asking each stored
 * member in the order they were added. Null members are never stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core {
	[DebuggerDisplay("CombinedCases: {ToString()}")]
	public class CombinedCases : ICases {
		public override string ToString () {
			return StringHelpers.MakeList (this, cursor => cursor.ToString (), "; ");
		}

		private readonly List<ICases> Cases = new List<ICases> ();

		public void Add (ICases cases) {
			if (cases != null) {
				Cases.Add (cases);
			}
		}

		/// <summary>
		/// Each element goes through the single Add, so null elements are skipped, but a null
		/// sequence itself makes the foreach throw.
		/// </summary>
		public void Add (IEnumerable<ICases> cases) {
			foreach (ICases casesIter2 in cases) {
				Add (casesIter2);
			}
		}

		public int Count {
			get {
				return Cases.Count;
			}
		}

		/// <summary>
		/// Indexes members, not cursors, just as Count counts members.
		/// </summary>
		public ICases this [int i] {
			get {
				return Cases [i];
			}
		}

		public bool IsEmpty {
			get {
				return CollectionHelpers.AllMatch (Cases, cases => cases.IsEmpty);
			}
		}

		/// <summary>
		/// Returns on the first member that contains the cursor.
		/// </summary>
		public bool Contains (Cursor cc) {
			foreach (ICases cases in Cases) {
				if (cases != null && cases.Contains (cc)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Yields each member's cursors in turn and does not drop a cursor that several members
		/// share, so it can appear more than once.
		/// </summary>
		public IEnumerator<Cursor> GetEnumerator () {
			foreach (ICases casesIter in Cases) {
				foreach (Cursor cursorIter in casesIter) {
					yield return cursorIter;
				}
			}
		}

		IEnumerator IEnumerable.GetEnumerator () {
			return GetEnumerator ();
		}
	}
}
