/*
 * Pairs a Hierarchy with a CursorIndex so that one integer position can be read and written per
 * dimension, shown as text, and converted to other hierarchies. The indexers pass this cursor's
 * Hierarchy to CursorIndex.Get and Set. Conversion and combination go through CursorIndex and its
 * cached Converter. A null Hierarchy marks the sentinels: All holds index None (0) and Invalid
 * holds -1. Index is a mutable field, so SetLevel, Combine and the setters change the cursor in
 * place and return a copy of the result.
 */
#region Using Directives

using System;
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.Core
{
    [DebuggerDisplay("Cursor {ToStringDebug()}")]
    public struct Cursor : IEquatable<Cursor>
    {
        /// <summary>
        /// Left at its default value: a null Hierarchy and index 0, which equals CursorIndex.None,
        /// so ToString prints "All".
        /// </summary>
        public static readonly Cursor All;
        public static readonly Cursor Invalid = new Cursor(null, CursorIndex.Invalid);

        /// <summary>
        /// Not readonly, because the indexer setter and Combine call mutating CursorIndex methods
        /// on this field; on a readonly field those calls would act on a defensive copy.
        /// </summary>
        public CursorIndex Index;
        public readonly Hierarchy Hierarchy;

        public Cursor(Hierarchy h, CursorIndex ci)
        {
            Hierarchy = h;
            Index = ci;
        }

        public Cursor(Hierarchy h, int i)
            : this(h, new CursorIndex(i))
        {
        }

        public Cursor(Hierarchy h, params int[] al)
            : this(h, new CursorIndex(h, al))
        {
        }

        public Cursor(int[] al, Hierarchy h)
            : this(h, new CursorIndex(al, h))
        {
        }

        public bool Equals(Cursor other)
        {
            // Two cursors match only when both the hierarchy (compared with ==) and the encoded
            // index match, so the same index under different hierarchies is unequal.
            return Hierarchy == other.Hierarchy && Index == other.Index;
        }

        public static bool operator ==(Cursor c1, Cursor c2)
        {
            return c1.Equals(c2);
        }

        public static bool operator !=(Cursor c1, Cursor c2)
        {
            return !(c1 == c2);
        }

        public override string ToString()
        {
            if (Hierarchy == null)
                return Index == CursorIndex.None ? "All" : "Invalid";
            {
                // Lambdas inside a struct cannot capture this, so the cursor is copied into a
                // local first.
                var c = this;
                // Entries whose dimension is a Dimension print their level object; other entries
                // print the raw level number.
                return
                    Hierarchy.MakeList(o =>
                        o.Dimension is Dimension ? c.Level((Dimension)o.Dimension).ToString() : c[o.Dimension].ToString());
            }
        }

        public string Describe()
        {
            if (Hierarchy == null) return "";
            {
                var c = this;
                // Dimension entries give their level text and other entries give an empty item.
                // The level of the first non-Dimension entry, plus one, is appended after a comma,
                // so level 4 shows as 5.
                return Hierarchy.MakeList(o => o.Dimension is Dimension
                    ? c.Level((Dimension)o.Dimension).ToString()
                    : "").Append(", ", (c[Hierarchy.Find(o => !(o.Dimension is Dimension)).Dimension] + 1).ToString());
            }
        }

        private string ToStringDebug()
        {
            if (Hierarchy == null)
                return Index == CursorIndex.None ? "All" : "Invalid";
            {
                var c = this;
                return
                    Hierarchy.MakeList(o =>
                        string.Format("{0}={1}", o.Dimension,
                            o.Dimension is Dimension ? c.Level((Dimension)o.Dimension) : c[o.Dimension]));
            }
        }

        public int this[int i]
        {
            get { return Index.Get(Hierarchy, i); }
            set { Index.Set(Hierarchy, i, value); }
        }

        public int this[IDimension d]
        {
            // Unlike the setter, the getter does not assert that d belongs to the hierarchy.
            get { return this[Hierarchy.IndexOf(d)]; }
            set
            {
                Verify.Assert(Hierarchy.Contains(d));
                this[Hierarchy.IndexOf(d)] = value;
            }
        }

        public object Level(int i)
        {
            // The cast throws InvalidCastException if entry i's dimension is not a Dimension.
            return ((Dimension)Hierarchy[i].Dimension).GetLevel(this[i]);
        }

        public Cursor SetLevel(int i, int level)
        {
            // Mutates this cursor and returns a copy, so a second chained call acts on that copy,
            // not on the original.
            this[i] = level;
            return this;
        }

        public object Level(Dimension d)
        {
            return d.GetLevel(this[d]);
        }

        public T Level<T>(Dimension<T> d)
        {
            return d[this[d]];
        }

        public Cursor Combine(Cursor c, ref CursorIndex.Converter converterCached)
        {
            // Overwrites the dimensions this hierarchy shares with c's hierarchy and leaves the
            // other digits of the index as they are.
            Index.Combine(Hierarchy, c.Hierarchy, c.Index, ref converterCached);
            return this;
        }

        public Cursor Convert(Hierarchy hTo, ref CursorIndex.Converter converterCached, bool allowRemapping = true)
        {
            return new Cursor(hTo, ConvertIndexTo(hTo, ref converterCached, allowRemapping));
        }

        /// <summary>
        /// Converts the cursor index of this cursor to the cursor index associated with the specified Hierarchy.
        /// </summary>
        /// <param name="hTo">The hierarchy to convert to.</param>
        /// <returns>returns the converted CursorIndex</returns>
        public CursorIndex ConvertIndexTo(Hierarchy hTo)
        {
            // The same hierarchy returns the index unchanged; otherwise CursorIndex.Convert uses
            // its shared static converter cache.
            return (hTo == Hierarchy) ? Index : Index.Convert(hTo, Hierarchy);
        }

        /// <summary>
        /// Converts the cursor index of this cursor to the cursor index associated with the specified Hierarchy.
        /// </summary>
        /// <param name="hTo">The hierarchy to convert to.</param>
        /// <returns>returns the converted CursorIndex</returns>
        public CursorIndex ConvertIndexTo(Hierarchy hTo, ref CursorIndex.Converter converterMapping, bool allowRemapping = true)
        {
            return (hTo == Hierarchy) ? Index : Index.Convert(hTo, Hierarchy, ref converterMapping, allowRemapping);
        }
    }
}
