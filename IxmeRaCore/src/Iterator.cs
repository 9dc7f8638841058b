/*
 * Reads and writes a value set through a chosen set of cursors, or every cursor of the values'
 * hierarchy when none is given. Positional access and Count use a cursor map built lazily from
 * those cursors, and Sorted yields a second iterator whose map is ordered by the values.
 */
using System.Collections;
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
    public class Iterator<T> : IEnumerable<T>
    {
        public Iterator(Variable var, ICursors cursors) : this((IValues<T>)var.Values, cursors) { }
		public Iterator(IValues<T> values, ICursors cursors)
		{
			this.Values = values;
			// A CursorMap passed in is reused directly, so no map is built later.
			_cursors = cursors ?? values.Hierarchy.Cursors;
			_cm = cursors as CursorMap;
		}
		public Iterator(IValues<T> values) : this(values, null) { }
		
		public static implicit operator IValues<T>(Iterator<T> a)
		{
			return a.Values;
		}
		
		public readonly IValues<T> Values;
		
		public Iterator<T> Iterate(ICursors cursors) { return new Iterator<T>(Values, cursors); }
		
		public T this[int i] {
			get {
				return Values[CursorMap[i]];
			}
			set {
				Values[CursorMap[i]] = value;
			}
		}

		public T this[Cursor c] {
			get {
				// The cursor may belong to another hierarchy, so its index is converted into the
				// values' hierarchy first.
				return Values[c.ConvertIndexTo(Values.Hierarchy)];
			}
			set {
				Values[c.ConvertIndexTo(Values.Hierarchy)] = value;
			}
		}
		
		public int Count {
			get	{ return this.CursorMap.Count; }
		}
		
		protected ICursors _cursors;
		public IEnumerator<T> GetEnumerator()
		{
			foreach(Cursor c in _cursors) yield return Values[c];
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public ICursors Cursors { get	{ return _cursors; } }
		public Hierarchy Hierarchy { get { return _cursors.Hierarchy; } }
		
		protected CursorMap _cm;
		public CursorMap CursorMap {
			// Once built, the map replaces the stored cursors, so later enumeration walks the map
			// too.
			get	{ if(_cm == null) { _cm = _cursors.Map; _cursors = _cm; } return _cm; }
		}
		
		Iterator<T> _acessorSorted = null;
		public Iterator<T> Sorted {
			get {
				if(IsSorted) return this;
				
				if(_acessorSorted == null)
				{
					// The ordering is computed on the first request and kept for later calls.
					var order = new CursorMap(Cursors.Hierarchy) { Cursors };
					order.Sort(Values);
					
					_acessorSorted = new Iterator<T>(Values, order) { IsSorted = true };
				}
				
				return _acessorSorted;
			}
		}
		
		public bool IsSorted { get; set; }
    }
}
