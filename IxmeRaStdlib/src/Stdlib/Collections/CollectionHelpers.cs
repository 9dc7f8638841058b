using System;
using System.Collections;
using System.Collections.Generic;

namespace IxmeRa.Stdlib.Collections
{
    /// <summary>
    /// Helpers over arrays, lists and enumerables: matching, searching, projecting and comparing
    /// sequences. Most are extension methods. Several share a name with System.Linq's: on
    /// untyped sequences Count, Any and ToArray lose to Linq's typed ones, and the IList overloads
    /// of Where and Reverse win over Linq's, so files importing both namespaces still bind; the
    /// others (Select, First, Max, typed ToArray and Where) serve files that do not import
    /// System.Linq.
    /// </summary>
    public static class CollectionHelpers
    {
        #region Matching

        /// <summary>
        /// True when at least one item matches; false for an empty sequence.
        /// </summary>
        public static bool AnyMatch<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            foreach (var v in ie)
                if (match(v))
                    return true;
            return false;
        }

        /// <summary>
        /// True when every item matches, so an empty sequence gives true.
        /// </summary>
        public static bool AllMatch<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            foreach (var v in ie)
                if (!match(v))
                    return false;
            return true;
        }

        /// <summary>
        /// True when the sequence yields at least one item.
        /// </summary>
        public static bool Any(this IEnumerable ie)
        {
            var e = ie.GetEnumerator();
            try
            {
                return e.MoveNext();
            }
            finally
            {
                var d = e as IDisposable;
                if (d != null)
                    d.Dispose();
            }
        }

        public static bool Any<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            return AnyMatch(ie, match);
        }

        public static bool Contains<T>(IEnumerable<T> ie, T value)
        {
            return IndexOf(ie, value) >= 0;
        }

        public static bool Contains<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            return AnyMatch(ie, match);
        }

        /// <summary>
        /// Number of items that match.
        /// </summary>
        public static int CountIf<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            int n = 0;
            foreach (var v in ie)
                if (match(v))
                    ++n;
            return n;
        }

        /// <summary>
        /// Number of items that match (the same as CountIf).
        /// </summary>
        public static int Count<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            return CountIf(ie, match);
        }

        /// <summary>
        /// Counts by enumerating, so any sequence can be counted; a collection answers from its
        /// Count without enumerating.
        /// </summary>
        public static int Count(this IEnumerable ie)
        {
            var c = ie as ICollection;
            if (c != null)
                return c.Count;
            int n = 0;
            foreach (var v in ie)
                ++n;
            return n;
        }

        /// <summary>
        /// True when both sequences hold equal items in the same order and are of the same
        /// length. A null sequence counts as empty.
        /// </summary>
        public static bool ContainsSameInSameOrder<T>(this IEnumerable<T> ie, IEnumerable<T> other)
        {
            var comparer = EqualityComparer<T>.Default;
            using (var e1 = (ie ?? new T[0]).GetEnumerator())
            using (var e2 = (other ?? new T[0]).GetEnumerator())
            {
                for (;;)
                {
                    bool f1 = e1.MoveNext(), f2 = e2.MoveNext();
                    if (f1 != f2)
                        return false;
                    if (!f1)
                        return true;
                    if (!comparer.Equals(e1.Current, e2.Current))
                        return false;
                }
            }
        }

        #endregion

        #region Searching

        /// <summary>
        /// The first item that matches, or default(T) when none does.
        /// </summary>
        public static T Find<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            foreach (var v in ie)
                if (match(v))
                    return v;
            return default(T);
        }

        /// <summary>
        /// As Find, for an untyped collection whose items are all of type T.
        /// </summary>
        public static T Find<T>(IEnumerable ie, Func<T, bool> match)
        {
            return Find(ChangeIteratorType<T>(ie), match);
        }

        /// <summary>
        /// Position of the first item equal to value, or -1.
        /// </summary>
        public static int IndexOf<T>(IEnumerable<T> ie, T value)
        {
            var comparer = EqualityComparer<T>.Default;
            return IndexOf(ie, v => comparer.Equals(v, value));
        }

        /// <summary>
        /// Position of the first item that matches, or -1.
        /// </summary>
        public static int IndexOf<T>(IEnumerable<T> ie, Func<T, bool> match)
        {
            int i = 0;
            foreach (var v in ie)
            {
                if (match(v))
                    return i;
                ++i;
            }
            return -1;
        }

        /// <summary>
        /// As IndexOf, for an untyped collection whose items are all of type T.
        /// </summary>
        public static int IndexOf<T>(this IEnumerable ie, Func<T, bool> match)
        {
            return IndexOf(ChangeIteratorType<T>(ie), match);
        }

        /// <summary>
        /// The first item; an empty sequence throws.
        /// </summary>
        public static T First<T>(this IEnumerable<T> ie)
        {
            foreach (var v in ie)
                return v;
            throw new InvalidOperationException("The sequence is empty.");
        }

        /// <summary>
        /// Only the first item is used, any others are ignored; default(T) when empty.
        /// </summary>
        public static T FirstOnly<T>(this IEnumerable<T> ie)
        {
            foreach (var v in ie)
                return v;
            return default(T);
        }

        /// <summary>
        /// Only the last item is used, any others are ignored; default(T) when empty.
        /// </summary>
        public static T LastOnly<T>(this IEnumerable<T> ie)
        {
            T last = default(T);
            foreach (var v in ie)
                last = v;
            return last;
        }

        /// <summary>
        /// The value shared by all items, or defaultValue when the items differ or there are
        /// none. {2, 2} gives 2, {2, 3} and {} give defaultValue.
        /// </summary>
        public static T SingleOrDefault<T>(this IEnumerable<T> ie, T defaultValue)
        {
            var comparer = EqualityComparer<T>.Default;
            bool first = true;
            T single = defaultValue;
            foreach (var v in ie)
            {
                if (first)
                {
                    single = v;
                    first = false;
                }
                else if (!comparer.Equals(single, v))
                    return defaultValue;
            }
            return single;
        }

        /// <summary>
        /// The value fn gives for every item, or default(TResult) when the values differ or there
        /// are no items.
        /// </summary>
        public static TResult SingleValue<T, TResult>(this IEnumerable<T> ie, Func<T, TResult> fn)
        {
            return SingleOrDefault(Select(ie, fn), default(TResult));
        }

        /// <summary>
        /// As SingleValue: the common value of fn over the items, else default(TResult).
        /// </summary>
        public static TResult Single<T, TResult>(this IEnumerable<T> ie, Func<T, TResult> fn)
        {
            return SingleValue(ie, fn);
        }

        /// <summary>
        /// Largest item by Comparer&lt;T&gt;.Default; an empty sequence throws.
        /// </summary>
        public static T Max<T>(this IEnumerable<T> ie)
        {
            var comparer = Comparer<T>.Default;
            bool first = true;
            T max = default(T);
            foreach (var v in ie)
            {
                if (first || comparer.Compare(v, max) > 0)
                    max = v;
                first = false;
            }
            if (first)
                throw new InvalidOperationException("The sequence is empty.");
            return max;
        }

        /// <summary>
        /// Largest of the numbers; int.MinValue when there are none, so an empty selection of
        /// indexes gives a negative maximum.
        /// </summary>
        public static int Max(this IEnumerable<int> ie)
        {
            int max = int.MinValue;
            foreach (var v in ie)
                if (v > max)
                    max = v;
            return max;
        }

        /// <summary>
        /// Smallest of the numbers; int.MaxValue when there are none.
        /// </summary>
        public static int Min(this IEnumerable<int> ie)
        {
            int min = int.MaxValue;
            foreach (var v in ie)
                if (v < min)
                    min = v;
            return min;
        }

        /// <summary>
        /// Items of the first sequence that the second also holds, in the first sequence's order.
        /// </summary>
        public static List<T> Intersect<T>(IEnumerable<T> ie, IEnumerable<T> other)
        {
            var set = new HashSet<T>(other);
            var l = new List<T>();
            foreach (var v in ie)
                if (set.Contains(v))
                    l.Add(v);
            return l;
        }

        #endregion

        #region Projecting and filtering

        public static IEnumerable<TResult> Select<T, TResult>(this IEnumerable<T> ie, Func<T, TResult> fn)
        {
            foreach (var v in ie)
                yield return fn(v);
        }

        /// <summary>
        /// Select over an untyped collection, such as a COM collection or an array seen as
        /// IEnumerable; each item is passed as object.
        /// </summary>
        public static IEnumerable<TResult> Select<TResult>(this IEnumerable ie, Func<object, TResult> fn)
        {
            foreach (var v in ie)
                yield return fn(v);
        }

        public static IEnumerable<TResult> Transform<T, TResult>(this IEnumerable<T> ie, Func<T, TResult> fn)
        {
            return Select(ie, fn);
        }

        public static IEnumerable<T> Where<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            foreach (var v in ie)
                if (match(v))
                    yield return v;
        }

        /// <summary>
        /// Where for lists and arrays; being more specific, it is the one chosen where System.Linq
        /// is imported as well.
        /// </summary>
        public static IEnumerable<T> Where<T>(this IList<T> list, Func<T, bool> match)
        {
            return Where((IEnumerable<T>)list, match);
        }

        /// <summary>
        /// Every item but the one at position index; {a, b, c} without 1 gives {a, c}.
        /// </summary>
        public static IEnumerable<T> Exclude<T>(this IEnumerable<T> ie, int index)
        {
            int i = 0;
            foreach (var v in ie)
                if (i++ != index)
                    yield return v;
        }

        public static IEnumerable<T> Filter<T>(this IEnumerable<T> ie, Func<T, bool> match)
        {
            return Where(ie, match);
        }

        /// <summary>
        /// Casts each item of an untyped sequence to T. A null sequence yields nothing.
        /// </summary>
        public static IEnumerable<T> ChangeIteratorType<T>(this IEnumerable ie)
        {
            if (ie != null)
                foreach (var v in ie)
                    yield return (T)v;
        }

        /// <summary>
        /// Distinct items in the order they first appear.
        /// </summary>
        public static IEnumerable<T> Unique<T>(this IEnumerable<T> ie)
        {
            return Unique(ie, v => v);
        }

        /// <summary>
        /// Distinct values of fn over the items, in the order they first appear.
        /// </summary>
        public static IEnumerable<TResult> Unique<T, TResult>(this IEnumerable<T> ie, Func<T, TResult> fn)
        {
            var seen = new HashSet<TResult>();
            foreach (var v in ie)
            {
                var r = fn(v);
                // HashSet.Add is false for a value already seen, null included.
                if (seen.Add(r))
                    yield return r;
            }
        }

        public static T[] UniqueArray<T>(this IEnumerable<T> ie)
        {
            return ToArray(Unique(ie));
        }

        #endregion

        #region Iterating

        /// <summary>
        /// Integers from startInclusive up to, but not including, endExclusive.
        /// </summary>
        public static IEnumerable<int> For(int startInclusive, int endExclusive)
        {
            for (int i = startInclusive; i < endExclusive; ++i)
                yield return i;
        }

        public static void ForEach<T>(this IEnumerable<T> ie, Action<T> action)
        {
            foreach (var v in ie)
                action(v);
        }

        /// <summary>
        /// Hands the items out through an iterator of its own, so the caller cannot reach or cast
        /// back to the underlying collection.
        /// </summary>
        public static IEnumerable<T> Iterate<T>(this IEnumerable<T> ie)
        {
            foreach (var v in ie)
                yield return v;
        }

        /// <summary>
        /// As Iterate, last item first when reverse is set.
        /// </summary>
        public static IEnumerable<T> Iterate<T>(this IEnumerable<T> ie, bool reverse)
        {
            return reverse ? Reverse(ie) : Iterate(ie);
        }

        /// <summary>
        /// The list's items from last to first; the list itself is left as it is.
        /// </summary>
        public static IEnumerable<T> Reverse<T>(this IList<T> list)
        {
            for (int i = list.Count - 1; i >= 0; --i)
                yield return list[i];
        }

        /// <summary>
        /// The items from last to first.
        /// </summary>
        public static IEnumerable<T> Reverse<T>(this IEnumerable<T> ie)
        {
            return Reverse((IList<T>)new List<T>(ie));
        }

        /// <summary>
        /// The items of ie followed by those of each of the others in turn.
        /// </summary>
        public static IEnumerable<T> CombineWith<T>(this IEnumerable<T> ie, params IEnumerable<T>[] others)
        {
            foreach (var v in ie)
                yield return v;
            foreach (var other in others)
                foreach (var v in other)
                    yield return v;
        }

        /// <summary>
        /// The items of ie followed by the given items.
        /// </summary>
        public static IEnumerable<T> ThenWith<T>(IEnumerable<T> ie, params T[] then)
        {
            return CombineWith(ie, then);
        }

        #endregion

        #region Building and changing collections

        public static T[] ToArray<T>(this IEnumerable<T> ie)
        {
            return new List<T>(ie).ToArray();
        }

        /// <summary>
        /// The items of an untyped sequence, such as an IList, as an object array.
        /// </summary>
        public static object[] ToArray(this IEnumerable ie)
        {
            var l = new List<object>();
            foreach (var v in ie)
                l.Add(v);
            return l.ToArray();
        }

        /// <summary>
        /// Adds item unless the collection already holds it; true when it was added.
        /// </summary>
        public static bool AddOnce<T>(this ICollection<T> collection, T item)
        {
            if (collection.Contains(item))
                return false;
            collection.Add(item);
            return true;
        }

        /// <summary>
        /// Adds every item of items to the collection, in order.
        /// </summary>
        public static void Add<T>(ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var v in items)
                collection.Add(v);
        }

        public static void AddRange<T>(ICollection<T> collection, IEnumerable<T> items)
        {
            Add(collection, items);
        }

        public static void AddAll<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            Add(collection, items);
        }

        /// <summary>
        /// Sets every element of the array to value.
        /// </summary>
        public static void SetAll<T>(this T[] array, T value)
        {
            for (int i = 0; i < array.Length; i++)
                array[i] = value;
        }

        #endregion
    }
}
