using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Stdlib.Collections
{
    /// <summary>
    /// An ordered list that keeps an index from item to position, so IndexOf and Contains do not
    /// scan the list. The items live in _list, which derived classes may persist and replace; the
    /// index is rebuilt once a restore has finished. Every insertion and removal goes through
    /// InsertInternal and RemoveInternal, so a derived class can keep its own lookups in step.
    /// </summary>
    /// <remarks>
    /// Value types and strings are indexed by value. Other reference types are indexed by
    /// identity, because their Equals and GetHashCode may follow state that changes while they
    /// are in the list; a lookup that misses the index then falls back to a scan using Equals.
    /// </remarks>
    public class IndexedList<T> : IList<T>, IList, IIndexedCollection<T>, PersistentStorage.IPostRestore
    {
        protected List<T> _list = new List<T>();

        static readonly bool _indexByValue = typeof(T).IsValueType || typeof(T) == typeof(string);

        // Item to the position of its first occurrence; null while it has to be rebuilt.
        Dictionary<T, int> _index;
        int _suspendReindex;

        public IndexedList()
        {
        }

        #region Access

        public int Count
        {
            get { return _list.Count; }
        }

        public T this[int i]
        {
            get { return _list[i]; }
            set
            {
                // Replacing is a removal followed by an insertion at the same place, so derived
                // classes see both.
                RemoveInternal(_list[i]);
                InsertInternal(value, i);
            }
        }

        public int IndexOf(T item)
        {
            int i;
            if (item != null && EnsureIndex())
            {
                if (_index.TryGetValue(item, out i))
                    return i;
                if (_indexByValue)
                    return -1;
            }
            return _list.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>
        /// True when every one of items is in the list (so also for none).
        /// </summary>
        public bool ContainsAll(IEnumerable<T> items)
        {
            foreach (var item in items)
                if (!Contains(item))
                    return false;
            return true;
        }

        /// <summary>
        /// The first item that matches, or default(T).
        /// </summary>
        public T Find(Predicate<T> match)
        {
            return _list.Find(match);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        public override string ToString()
        {
            return StringHelpers.MakeList(_list, (T v) => v == null ? "" : v.ToString());
        }

        #endregion

        #region Changes

        public void Add(T item)
        {
            InsertInternal(item, -1);
        }

        public void Add(IEnumerable<T> items)
        {
            if (items == null)
                return;
            using (SuspendReindex())
                foreach (var item in items)
                    Add(item);
        }

        public void Insert(int index, T item)
        {
            InsertInternal(item, index);
        }

        public bool Remove(T item)
        {
            return RemoveInternal(item);
        }

        public void RemoveAt(int index)
        {
            RemoveInternal(_list[index]);
        }

        /// <summary>
        /// Removes the items one by one, last first, so derived classes see each removal.
        /// </summary>
        public void Clear()
        {
            for (int i = _list.Count - 1; i >= 0; i--)
                RemoveInternal(_list[i]);
        }

        /// <summary>
        /// Sorts with DefaultComparer.
        /// </summary>
        public void Sort()
        {
            Sort(DefaultComparer);
        }

        public void Sort(IComparer<T> comparer)
        {
            // List.Sort is not stable; items that compare equal keep their relative order here.
            var order = new List<KeyValuePair<int, T>>();
            for (int i = 0; i < _list.Count; i++)
                order.Add(new KeyValuePair<int, T>(i, _list[i]));
            order.Sort((a, b) =>
            {
                int c = comparer.Compare(a.Value, b.Value);
                return c != 0 ? c : a.Key.CompareTo(b.Key);
            });
            for (int i = 0; i < order.Count; i++)
                _list[i] = order[i].Value;
            Reindex();
        }

        protected virtual IComparer<T> DefaultComparer
        {
            get { return Comparer<T>.Default; }
        }

        /// <summary>
        /// Inserts item at i, or appends it when i is -1. Returns false when nothing was
        /// inserted.
        /// </summary>
        protected virtual bool InsertInternal(T item, int i)
        {
            if (i == -1 || i == _list.Count)
            {
                _list.Add(item);
                // An append leaves every other position as it was, so the index only gains the
                // new item (unless an equal one is already in it).
                if (_index != null && item != null && !_index.ContainsKey(item))
                    _index.Add(item, _list.Count - 1);
            }
            else
            {
                _list.Insert(i, item);
                Reindex();
            }
            return true;
        }

        /// <summary>
        /// Removes the first occurrence of item. Returns false when it is not in the list.
        /// </summary>
        protected virtual bool RemoveInternal(T item)
        {
            int i = IndexOf(item);
            if (i < 0)
                return false;
            _list.RemoveAt(i);
            int iIndexed;
            // Removing the last item moves no other, so only its own entry goes.
            if (i == _list.Count && _index != null && item != null && _index.TryGetValue(item, out iIndexed) && iIndexed == i)
                _index.Remove(item);
            else
                Reindex();
            return true;
        }

        #endregion

        #region Index

        /// <summary>
        /// Until the returned object is disposed, changes do not rebuild the index, and lookups
        /// scan the list instead; the index is rebuilt once, when the outermost suspension ends.
        /// </summary>
        public IDisposable SuspendReindex()
        {
            if (_suspendReindex++ == 0)
                _index = null;
            return new Disposable(() =>
            {
                if (--_suspendReindex == 0)
                    Reindex();
            });
        }

        /// <summary>
        /// Rebuilds the index; called when something an item is indexed by has changed.
        /// </summary>
        public void ReindexItems()
        {
            Reindex();
        }

        protected void Reindex()
        {
            _index = null;
            EnsureIndex();
        }

        bool EnsureIndex()
        {
            if (_suspendReindex > 0)
                return false;
            if (_index == null)
            {
                var index = new Dictionary<T, int>(_indexByValue ? EqualityComparer<T>.Default : IdentityComparer.Instance);
                for (int i = 0; i < _list.Count; i++)
                    if (_list[i] != null && !index.ContainsKey(_list[i]))
                        index.Add(_list[i], i);
                _index = index;
            }
            return true;
        }

        sealed class IdentityComparer : IEqualityComparer<T>
        {
            public static readonly IdentityComparer Instance = new IdentityComparer();

            public bool Equals(T x, T y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(T obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        /// <summary>
        /// Called once a restore has set _list; the index is rebuilt from it.
        /// </summary>
        protected virtual void OnRestored()
        {
            Reindex();
        }

        void PersistentStorage.IPostRestore.OnRestored(PersistentStorage persistentStorage)
        {
            OnRestored();
        }

        #endregion

        #region ICollection<T>, IList

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        int IList.Add(object value)
        {
            Add((T)value);
            return IndexOf((T)value);
        }

        bool IList.Contains(object value)
        {
            return value is T && Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            return value is T ? IndexOf((T)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        void IList.Remove(object value)
        {
            if (value is T)
                Remove((T)value);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_list).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)_list).SyncRoot; }
        }

        #endregion
    }
}
