/*
 * Dimensions are ordered sets of levels. The abstract Dimension gives untyped access by position
 * and enumeration, and Dimension<T> keeps typed levels in an IndexedSet so a level maps to its
 * position and back. Each dimension lazily builds a one-dimension Hierarchy containing itself.
 * Levels change only through Add, Clear and Sort on Dimension<T>, and SizeChanged here has empty
 * accessors, so handlers added to it are dropped and never run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
    [DebuggerDisplay("Dimension {ToString()}")]
    public abstract class Dimension : IDimension, IEnumerable<object>
    {
        public string Tag;
        private Hierarchy _hier;
        
        public abstract int Count { get; }

        public abstract Dimension Copy();
        public abstract IDimension ToDimension(int[] i);
        
        public abstract object GetLevel(int i);
        public abstract int IndexOf(IValues _values, Cursor ci);
        public abstract IEnumerable<int> IndexesOf(IEnumerable values);
    
        public override string ToString()
        {
            return Tag ?? base.ToString();
        }

        public event EventHandler<DimensionSizeChangedEventArgs> SizeChanged
        {
            add { }
            remove { }
        }

        public Hierarchy Hierarchy
        {
            // Built on the first read and stored in _hier, so later reads return the same
            // Hierarchy object.
            get { return _hier ?? (_hier = new Hierarchy { this }); }
        }

        /// <summary>
        /// Yields boxed levels by position from 0 to Count-1 through GetLevel; Dimension&lt;T&gt;
        /// hides this with a typed enumerator.
        /// </summary>
        public IEnumerator<object> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return GetLevel(i);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Dimension<T> : Dimension, IEnumerable<T>
    {
        private readonly IndexedSet<T> _levels = new IndexedSet<T>();
        private readonly IComparer<T> _comparer;

        /// <summary>
        /// Chains to the comparer constructor with null, so a dimension made this way sorts with
        /// Comparer&lt;T&gt;.Default.
        /// </summary>
        public Dimension(string tag = null) : this((IComparer<T>)null)
        {
            Tag = tag;
        }

        public Dimension(IComparer<T> comparer)
        {
            _comparer = comparer ?? Comparer<T>.Default;
        }

        public override string ToString()
        {
            return Tag ?? _levels.ToString();
        }

        /// <summary>
        /// Builds a new dimension with the same comparer, holding the levels at the given positions
        /// in array order; for example, ai {2, 0} gives [this[2], this[0]]. Tag is not carried
        /// over.
        /// </summary>
        public override IDimension ToDimension(int[] ai)
        {
            var d = new Dimension<T>(_comparer);

            foreach (var i in ai)
                d.Add(this[i]);

            return d;
        }

        public override int Count { get { return _levels.Count; } }

        public void Add(T t)
        {
            _levels.Add(t);
        }

        public void Add(IEnumerable<T> at)
        {
            if (at == null)
                return;

            // Reindexing is suspended for the whole batch, and the using block ends the suspension
            // even if an Add throws partway.
            using (_levels.SuspendReindex())
            {
                foreach (var t in at)
                    Add(t);
            }
        }

        public void Add(params T[] at)
        {
            // The cast selects the IEnumerable<T> overload, so the batch path with suspended
            // reindexing is used instead of this method calling itself.
            Add((IEnumerable<T>)at);
        }

        public void Sort()
        {
            _levels.Sort(_comparer);
        }

        public bool Contains(T i)
        {
            return _levels.Contains(i);
        }

        public void Clear()
        {
            _levels.Clear();
        }

        public T this[int i]
        {
            get { return _levels[i]; }
        }

        public int this[T value]
        {
            get { return _levels.IndexOf(value); }
        }

        public override object GetLevel(int i)
        {
            return _levels[i];
        }

        /// <summary>
        /// Casts the untyped values to IValues&lt;T&gt;, reads the value at the cursor and returns
        /// that value's position; values of another element type throw InvalidCastException at the
        /// cast.
        /// </summary>
        public override int IndexOf(IValues _values, Cursor ci)
        {
            var values = (IValues<T>)_values;
            return IndexOf(values[ci]);
        }

        public int IndexOf(T val)
        {
            return _levels.IndexOf(val);
        }

        /// <summary>
        /// Lazy iterator: nothing runs until enumeration. A typed sequence is read directly, and
        /// any other sequence has each element cast to T in the foreach.
        /// </summary>
        public override IEnumerable<int> IndexesOf(IEnumerable values)
        {
            if (values is IEnumerable<T>)
                foreach (var @value in (IEnumerable<T>)values) 
                    yield return this.IndexOf(@value);
            
            else
                foreach (T @value in values)
                    yield return this.IndexOf(@value);
        }

        public override Dimension Copy()
        {
            // The collection initializer passes this to Add(IEnumerable<T>), copying every level
            // in order into a dimension with the same comparer; Tag is not copied.
            return new Dimension<T>(_comparer) {this};
        }

        public new IEnumerator<T> GetEnumerator()
        {
            return _levels.GetEnumerator();
        }
    }
}
