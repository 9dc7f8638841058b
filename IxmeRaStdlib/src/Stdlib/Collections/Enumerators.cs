using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib.Collections
{
    /// <summary>
    /// Provides enhanced enumeration capabilities for existing .NET collections and enumerables.
    /// Also provides functions for analyzing other code elements such as ICollection and List.
    /// </summary>
    public static class Enumerators
    {
        /// <summary>
        /// Provides access to the System.Collections.Generic.IEnumerable generic type.
        /// </summary>
        public static readonly Type _typeEnumerable = typeof(System.Collections.Generic.IEnumerable<int>).GetGenericTypeDefinition();

        /// <summary>
        /// Provides access to the System.Collections.Generic.List generic type.
        /// </summary>
        public static readonly Type _typeGenericList = typeof(System.Collections.Generic.List<int>).GetGenericTypeDefinition();

        /// <summary>
        /// Provides access to the System.ComponentModel.BindingList generic type.
        /// </summary>
        public static readonly Type _typeGenericBindingList = typeof(System.ComponentModel.BindingList<int>).GetGenericTypeDefinition();

        /// <summary>
        /// Description of a contiguous sequence of values which are equal to each other.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public struct Run<T>
        {
            /// <summary>
            /// Describes the shared value of the sequence.
            /// </summary>
            public T Value;

            /// <summary>
            /// Indicates the number of items in the sequence.
            /// </summary>
            public int Count;
        }

        /// <summary>
        /// Runs an IEnumerable and generates a stream of Run structures indicating all sequences
        /// of contiguous items which have the same value.
        /// </summary>
        /// <typeparam name="T">Param is typed as IEquatable on purpose. Using any inequality operator on
        /// a value type will cause boxing. Also, the basic .Equals wound up showing some very strange behavior.</typeparam>
        /// <param name="ie"></param>
        /// <returns></returns>
        public static IEnumerable<Run<T>> IterateRuns<T>(this IEnumerable<T> ie)
            where T : IEquatable<T>
        {
            // Stays true only while no element has been seen, so an empty input yields no runs at
            // all.
            bool first = true;

            Run<T> run = new Run<T>();

            foreach (var v in ie)
            {
                if (first)      // special case for first value
                {
                    run.Value = v;
                    run.Count = 1;
                    first = false;
                    continue;
                }

                // IEquatable<T>.Equals is called on v, so a null reference-type element here
                // throws NullReferenceException.
                if (v.Equals(run.Value))        // in-run value
                {
                    ++run.Count;
                    continue;
                }

                // found a change in value from the run, so yield
                // and start a new run

                yield return run;
                // Reusing the struct is fine because yield return handed out a copy; e.g. 1,1,2
                // gives (1,2) then starts (2,1).
                run.Value = v;
                run.Count = 1;
            }

            // yield the last run, if any element was seen
            if (!first)
                yield return run;
        }

        public static Type GetArrayElementType(Type t)
        {
            // Precondition: t must be a List<T>, BindingList<T> or array, because the lookup below
            // assumes one of those shapes.
            Verify.Assert(IsListType(t));

            // For arrays the element type comes from the array itself, since arrays carry no
            // generic arguments; int[] gives int, List<string> gives string.
            return t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
        }

        /// <summary>
        /// Checks if the given type maps to a List &lt;T> or a .NET array.
        /// Useful for determining how to process a certain data type within a serializer / property exporter/importer,
        /// etc. 
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static bool IsListType(Type t)
        {
            // Only the exact List<> and BindingList<> definitions match; subclasses and other
            // IList<T> types return false here.
            if (t.IsGenericType && t.GetGenericTypeDefinition() is Type genType)
                return genType == _typeGenericList || genType == _typeGenericBindingList;

            // Any array counts, including multidimensional ones.
            return t.IsArray;
        }

        /// <summary>
        /// Uses the generic Type given and determines if it matches the IEnumerable (of T) generic System.Type. This can assist developers
        /// in determining how to process objects of a given type.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static bool IsEnumerableType(this Type t)
        {
            // True only for the IEnumerable<> type itself, not for types that implement it;
            // SupportsEnumeration checks interfaces for that.
            return t.IsGenericType && t.GetGenericTypeDefinition() == _typeEnumerable;
        }

        /// <summary>
        /// Class type analyzer used to determine if a given class provides Generic Enumeration of items.
        /// If so, it returns the toplevel generic type argument for the given type.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Type SupportsEnumeration(this Type t)
        {
            // special case for string, because IEnumerable<char> is ambiguous with .Net's string format stuff.
            if (t == typeof(string))
                return null;

            // Returns the argument of the first IEnumerable<> interface found, so a type
            // implementing several gets whichever GetInterfaces lists first, and that order is not
            // fixed.
            foreach (Type tInterface in t.GetInterfaces())
                if (tInterface.IsEnumerableType())
                    return tInterface.GetGenericArguments()[0];       // return generic type of our enumerable class

            // Null means the type implements no generic IEnumerable<>, or is string.
            return null;
        }

        public static IEnumerable<int> Range(int startInclusive, int endExclusive)
        {
            // Empty when endExclusive <= startInclusive; Range(2, 5) yields 2, 3, 4.
            for (int i = startInclusive; i < endExclusive; ++i)
                yield return i;
        }

        public struct ValueWithIndex<T>
        {
            public int Index;
            public T Value;
        }

        /// <summary>
        /// Iterates the given enumeration and provides additional information on current iteration.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ie"></param>
        /// <returns></returns>
        public static IEnumerable<ValueWithIndex<T>> IterateWithIndex<T>(this IEnumerable<T> ie)
        {
            // Indices are zero-based and count the items actually yielded.
            int i = 0;

            foreach (var v in ie)
                yield return new ValueWithIndex<T>() { Index = i++, Value = v };
        }

        /// <summary>
        /// Same as the Generic version, but untyped. Item.Value will be providing an object. Useful
        /// if a given Collection or enumeration supports IEnumerable (non-Generic) but does not support
        /// IEnumerable&lt;T>.  For example, ControlCollection won't work with the generic version, but 
        /// it does work with the non-generic (IEnumerable base) version.
        /// </summary>
        /// <param name="ie"></param>
        /// <returns></returns>
        public static IEnumerable<ValueWithIndex<object>> IterateWithIndex(this IEnumerable ie)
        {
            // Items are boxed to object, so value types lose their static type here.
            int i = 0;

            foreach (object v in ie)
                yield return new ValueWithIndex<object>() { Index = i++, Value = v };
        }

        /// <summary>
        /// Starts iteration over the given enumeration at the given existing item and
        /// goes through the rest of the enumeration.  If the item is not found, or if
        /// the given enumeration is empty, iteration simply doesn't yield any
        /// items.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ie"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static IEnumerable<T> StartAt<T>(this IEnumerable<T> ie, T item)
            where T : class
        {
            // The matching item is never yielded; iteration begins with the element after it, and
            // everything up to the match is skipped.
            var eFound = false;
            foreach (var v in ie)
            {
                if (eFound)
                    yield return v;
                else if (item == v)     // cannot use .Equals since item type T can be null
                    eFound = true;
            }
        }
    }
}
