/*
 * Stores an ordered list of cursor positions under one Hierarchy, with duplicates allowed, as bare
 * CursorIndex values. A Cursor is rebuilt from that Hierarchy whenever a position is read or
 * enumerated. Positions are appended through the Add overloads and reordered by the Sort
 * overloads. Intersect combines two maps, and callers read the positions through ICursors.Iterate
 * and enumeration. The untyped Sort finds the element type of an IValues by reflection and
 * dispatches to SortGeneric, which compares the values found at each stored position.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.Core
{
    /// <summary>
    /// A cursormap is a list of cursor that can be created apriori and reused. It relies on the hierarchy implied by the supplied Hierarchy.
    /// </summary>
    public class CursorMap : ICursors, IEnumerable<Cursor>
    {
        /// <summary>
        /// Preallocated for 1024 entries; the list grows past that as needed.
        /// </summary>
        private readonly List<CursorIndex> _cursors = new List<CursorIndex>() { Capacity = 1024 };

        public CursorMap(Hierarchy h)
        {
            Hierarchy = h;
        }

        #region Hierarchy implementation

        public Hierarchy Hierarchy { get; private set; }

        #endregion

        public CursorMap Map { get { return this; } }

        public int Count { get { return _cursors.Count; } }

        public Cursor this[int i]
        {
            get { return new Cursor(Hierarchy, _cursors[i]); }
            set
            {
                // Only the index is stored, so a cursor from another hierarchy would be read under
                // this one; the assert rejects it.
                Verify.Assert(value.Hierarchy == Hierarchy);
                _cursors[i] = value.Index;
            }
        }

        public Cursor GetCursor(int i) { return this[i]; }

        /// <summary>
        /// Returns the intersecting (AND) set of two cursor maps.
        /// </summary>
        public static CursorMap Intersect(CursorMap cm1, CursorMap cm2)
        {
            Verify.Assert(cm1.Hierarchy == cm2.Hierarchy);
            // Each map becomes one bit per position, which collapses duplicates, and the result
            // lists shared positions in ascending order. Example: {5, 2, 2} and {2, 7} give {2}.
            var ba1 = cm1.ToBitArray();
            var ba2 = cm2.ToBitArray();
            var cm = new CursorMap(cm1.Hierarchy);
            for (int i = 0; i < ba1.Length; i++) if (ba1[i] && ba2[i]) cm.Add((CursorIndex)i);
            return cm;
        }

        private BitArray ToBitArray()
        {
            // One bit per encoded position. An index outside 0 to TotalLevels - 1 makes the
            // BitArray indexer throw ArgumentOutOfRangeException.
            var ba = new BitArray(Hierarchy.TotalLevels);
            foreach (CursorIndex ci in _cursors) ba[ci] = true;
            return ba;
        }

        public void Add(CursorIndex ci)
        {
            // Duplicates and order are kept as added.
            _cursors.Add(ci);
        }

        public void Add(Cursor ci)
        {
            Add(ci.Index);
        }

        public void Add(IEnumerable<CursorIndex> alci)
        {
            foreach (CursorIndex ci in alci) Add(ci);
        }

        public void Add(IEnumerable<int> alci)
        {
            foreach (int i in alci) Add((CursorIndex)i);
        }

        public void Add(IEnumerable<Cursor> alci)
        {
            foreach (Cursor ci in alci) Add(ci);
        }

        public void Add(params CursorIndex[] alci)
        {
            for (int i = 0, l = alci.Length; i < l; i++)
                _cursors.Add(alci[i]);
        }

        public void Add(params Cursor[] alci)
        {
            for (int i = 0, l = alci.Length; i < l; i++)
                _cursors.Add(alci[i].Index);
        }

        public void Clear()
        {
            _cursors.Clear();
        }

        public void Remove(int i)
        {
            // Removes by list position, not by cursor index value.
            _cursors.RemoveAt(i);
        }

        public void Sort(Comparison<CursorIndex> compare)
        {
            // List.Sort is not stable, so cursors with equal keys may change their relative order.
            _cursors.Sort(compare);
        }

        private static MethodInfo sortGenericMethod;

        public void Sort<T>(IValues<T> values)
        {
            SortGeneric(values);
        }

        private void SortGeneric<T>(IValues<T> values)
        {
            Comparer<T> _comparer = Comparer<T>.Default;
            // With the same hierarchy, values are read by raw index. Otherwise each index is
            // wrapped in a Cursor of this map's hierarchy so the values can translate it.
            if (Hierarchy == values.Hierarchy)
                Sort((a, b) => { T a1 = values[a], b1 = values[b]; return _comparer.Compare(a1, b1); });
            else
                Sort((a, b) => { T a1 = values[new Cursor(Hierarchy, a)], b1 = values[new Cursor(Hierarchy, b)]; return _comparer.Compare(a1, b1); });
        }

        public void Sort(IValues values)
        {
            // The private MethodInfo is looked up once and kept in a static field.
            if (sortGenericMethod == null)
                sortGenericMethod = typeof(CursorMap).GetMethod("SortGeneric", BindingFlags.Instance | BindingFlags.NonPublic);
            // Finds the element type through the IValues<T> interface, so that SortGeneric
            // compares typed values rather than objects. If no such interface exists, the values'
            // element Type is used as T.
            Type valuesInterface = values.GetType().GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IValues<>));
            MethodInfo g = sortGenericMethod.MakeGenericMethod(valuesInterface != null ? valuesInterface.GetGenericArguments()[0] : values.Type);
            g.Invoke(this, new object[] { values });
        }

        #region ICursors Members

        public IEnumerable<Cursor> Iterate(Cursor c)
        {
            // The argument is ignored; every stored cursor is returned.
            return this;
        }

        #endregion

        #region IEnumerable<Cursor> Members

        public IEnumerator<Cursor> GetEnumerator()
        {
            // Lazy: adding or removing entries while enumerating makes the List enumerator throw
            // InvalidOperationException.
            foreach (CursorIndex ci in _cursors)
                yield return new Cursor(Hierarchy, ci);
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
