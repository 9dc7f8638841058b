/*
 * Encodes a position in a Hierarchy as one mixed-radix integer: dimension i holds a level below
 * h[i].Levels and adds level × h[i].LevelsBeneath to the total. Get and Set read and replace
 * single digits by division and modulo, and Cursor and CursorMap do all their per-dimension work
 * through them. The nested Converter translates indices between hierarchies by matching
 * dimensions. It can also follow each hierarchy's Mapping chain to a base hierarchy. Converters
 * are cached in the source hierarchy's _hierarchyConverters dictionary, and DropCached empties
 * every dictionary that received one. Set and Combine mutate the struct they are called on, so the
 * change persists only when they are called on a variable or field.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.Core
{
    /// <summary>
    /// CursorIndex
    /// </summary>
    [DebuggerDisplay("CursorIndex {Index}")]
    public struct CursorIndex : IEquatable<CursorIndex>
    {
        /// <summary>
        /// Index 0. Convert returns it when either hierarchy is null, and a null-hierarchy Cursor
        /// holding it reads as "All".
        /// </summary>
        public static readonly CursorIndex None = new CursorIndex(0);
        /// <summary>
        /// -1 cannot come from any encoding, because every digit contributes a non-negative amount.
        /// </summary>
        public static readonly CursorIndex Invalid = new CursorIndex(-1);

        private int _index;
        /// <summary>
        /// Shared converter cache for the two-argument Convert. Converter.Get replaces it whenever
        /// a different hierarchy pair is requested.
        /// </summary>
        private static Converter converterMapping;

        public CursorIndex(int i)
        {
            _index = i;
        }

        public CursorIndex(IList<int> ai, Hierarchy h)
        {
            _index = 0;
            // Only the first h.Count entries of ai are read, so a longer list is accepted.
            // Example: LevelsBeneath 4 and 1 with levels [2, 3] give 2 × 4 + 3 × 1 = 11.
            for (int i = h.Count - 1; i >= 0; i--)
            {
                Verify.Assert(ai[i] >= 0 && ai[i] < h[i].Levels);
                _index += ai[i] * h[i].LevelsBeneath;
            }
        }

        public CursorIndex(Hierarchy h, params int[] al)
        {
            _index = 0;
            // Unlike the list overload, the array must hold exactly one level per dimension.
            Verify.Assert(al.Length == h.Count);
            for (int i = h.Count - 1; i >= 0; i--)
            {
                Verify.Assert(al[i] >= 0 && al[i] < h[i].Levels);
                _index += al[i] * h[i].LevelsBeneath;
            }
        }

        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        public int Index
        {
            get { return _index; }
            private set { _index = value; }
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="CursorIndex"/> to <see cref="System.Int32"/>.
        /// </summary>
        /// <param name="ci">The ci.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator int(CursorIndex ci)
        {
            return ci.Index;
        }

        public static implicit operator CursorIndex(int i)
        {
            return new CursorIndex(i);
        }

        /// <summary>
        /// Returns the index of dimension, within the specified Hierarchy.
        /// </summary>
        public int Get(Hierarchy h, int i)
        {
            var hd = h[i];
            // Division drops the lower digits and the modulo drops the higher ones. Example: index
            // 11 with LevelsBeneath 4 and Levels 3 gives 11 / 4 = 2, then 2 % 3 = 2. A hierarchy
            // with TotalLevels 0 yields 0 without dividing.
            return h.TotalLevels == 0 ? 0 : Index / hd.LevelsBeneath % hd.Levels;
        }

        /// <summary>
        /// Sets the specified level to the specified value.
        /// </summary>
        public void Set(Hierarchy h, int i, int value)
        {
            // Nothing is written for a hierarchy with no levels.
            if (h.TotalLevels > 0)
            {
                Verify.Assert(value >= 0 && value < h[i].Levels);
                var hd = h[i];
                // Keeps the part above this digit (Index - Index % the entry's TotalLevels) and
                // the part below it (Index % LevelsBeneath), and puts value × LevelsBeneath in
                // between. Example with TotalLevels 12 and LevelsBeneath 4: index 9 and value 0
                // give 9 - 9 + 0 + 1 = 1.
                Index = Index - Index % hd.TotalLevels + value * hd.LevelsBeneath + Index % hd.LevelsBeneath;
            }
        }

        /// <summary>
        /// Converts this index from one hierarchy to another.
        /// </summary>
        /// <param name="hTo">To.</param>
        /// <param name="hFrom">From.</param>
        /// <param name="_converter">The cached converter. Note that it can be null.</param>
        /// <returns>
        /// The converted CursorIndex.
        /// </returns>
        public CursorIndex Convert(Hierarchy hTo, Hierarchy hFrom, ref Converter _converter, bool allowRemapping = true)
        {
            // returns CursorIndex.None if hFrom is null or hTo is null
            if (hFrom == null || hTo == null) return CursorIndex.None;
            // A matching pair needs no converter and returns the index unchanged.
            if (hTo == hFrom) return this;
            // Get fills _converter as a side effect. The assert checks only that some dimension is
            // shared or that the hierarchies coincide after mapping.
            Verify.Assert(Converter.Get(hFrom, hTo, ref _converter, allowRemapping).CanConvert);
            // Dimensions of hTo with no source counterpart come out at level 0.
            return _converter.Convert(this);
        }

        public CursorIndex Convert(Hierarchy hTo, Hierarchy hFrom)
        {
            return Convert(hTo, hFrom, ref converterMapping);
        }

        public void Decompose(int[] ai, Hierarchy hDest, Hierarchy hSource, ref Converter converterCached)
        {
            Verify.Assert(hDest.Count <= ai.Length);
            // For a single hierarchy, ai[i] receives dimension i's level. Otherwise the converter
            // writes only the target positions it can fill and leaves the other entries of ai
            // untouched.
            if (hDest == hSource)
                for (int i = hSource.Count - 1; i >= 0; i--) ai[i] = Get(hSource, i);
            else
                Converter.Get(hSource, hDest, ref converterCached).Decompose(ai, this);
        }


        public CursorIndex Combine(Hierarchy hDest, Hierarchy hSource, CursorIndex ci, ref Converter converterCached)
        {
            // The same hierarchy copies ci outright. Otherwise ci's shared dimensions overwrite
            // those digits of this index while the other digits keep their current levels. A null
            // source leaves this index unchanged.
            if (hDest == hSource)
                Index = ci.Index;
            else if (hSource != null)
                Index = (int)Converter.Get(hSource, hDest, ref converterCached).Convert(ci, this);
            return this;
        }

        public static bool operator ==(CursorIndex ci1, CursorIndex ci2)
        {
            return ci1.Index == ci2.Index;
        }

        public static bool operator !=(CursorIndex ci1, CursorIndex ci2)
        {
            return !(ci1 == ci2);
        }

        public bool Equals(CursorIndex other)
        {
            return other.Index == Index;
        }

        public override bool Equals(object obj)
        {
            // Only a boxed CursorIndex compares equal; a boxed int with the same value does not.
            return obj != null && obj.GetType() == typeof(CursorIndex) ? ((CursorIndex)obj).Index == Index : false;
        }

        public override int GetHashCode()
        {
            // The encoded integer is its own hash, which agrees with equality by Index.
            return _index;
        }

        /// <summary>
        /// Converts cursor indexes from one hierarchy to another, following hierarchy mappings where allowed.
        /// </summary>
        public class Converter
        {
            /// <summary>
            /// Holds one lazily built converter for each mapping step that Remap walks, from a
            /// hierarchy into its mapping's within-cell hierarchy. It is null when no mapping was
            /// followed.
            /// </summary>
            private Converter[] MappingConverters;
            public readonly Hierarchy HierarchyFrom;
            /// <summary>
            /// The hierarchy in the Mapping chain whose dimensions are actually read. For
            /// pass-through it is the one equal to HierarchyTo; otherwise it is the earliest one
            /// sharing the most dimensions with it.
            /// </summary>
            public readonly Hierarchy HierarchyFromAfterMapping;
            public readonly Hierarchy HierarchyTo;
            private readonly HierarchyDimensionConversion[] _dimensionConverters;
            private readonly bool _passThrough;

            /// <summary>
            /// Every per-hierarchy dictionary that gained a converter, so DropCached can clear all
            /// of them.
            /// </summary>
            private static HashSet<Dictionary<Hierarchy, Converter>> _modified = new HashSet<Dictionary<Hierarchy, Converter>>();

            private Converter(Hierarchy hFrom, Hierarchy hTo, bool allowRemapping = true)
            {
                HierarchyFrom = HierarchyFromAfterMapping = hFrom;
                HierarchyTo = hTo;
                List<HierarchyDimensionConversion> best = null;
                Hierarchy bestHierarchy = null;
                int mappings = 0;
                while (true)
                {
                    // Reaching a hierarchy equal to the target means the remapped index can be
                    // returned as it is.
                    if (HierarchyFromAfterMapping.Equals(hTo))
                    {
                        _passThrough = true;
                        break;
                    }
                    var conversions = new List<HierarchyDimensionConversion>();
                    for (int i = 0; i < HierarchyFromAfterMapping.Count; i++)
                    {
                        int indexTo = hTo.IndexOf(HierarchyFromAfterMapping[i].Dimension);
                        if (indexTo >= 0)
                            conversions.Add(new HierarchyDimensionConversion { IndexFrom = i, IndexTo = indexTo });
                    }
                    // Strictly greater, so on a tie the hierarchy nearer hFrom is kept. Example:
                    // hFrom shares 1 dimension, its base shares 2 and the next base 2; the first
                    // base wins.
                    if (best == null || conversions.Count > best.Count)
                    {
                        best = conversions;
                        bestHierarchy = HierarchyFromAfterMapping;
                    }
                    if (!allowRemapping || HierarchyFromAfterMapping.Mapping == null)
                        break;
                    // Counts every step walked, including steps past the hierarchy finally chosen.
                    mappings++;
                    HierarchyFromAfterMapping = HierarchyFromAfterMapping.Mapping.HierarchyBase;
                }
                if (!_passThrough)
                {
                    HierarchyFromAfterMapping = bestHierarchy;
                    // Null when no dimension is shared, which makes CanConvert false.
                    _dimensionConverters = best.Count > 0 ? best.ToArray() : null;
                    // Starts as all ones, then clears bit i for each target dimension the chosen
                    // source contains. Example: with three target dimensions and a source holding
                    // 0 and 2, bit 1 and every bit from 3 up stay set.
                    UnspecifiedDimensions = ulong.MaxValue;
                    for (int i = 0; i < hTo.Count; i++)
                        if (HierarchyFromAfterMapping.Contains(hTo[i].Dimension))
                            UnspecifiedDimensions &= ~(1ul << i);
                }
                MappingConverters = mappings == 0 ? null : new Converter[mappings];
            }

            public ulong UnspecifiedDimensions { get; private set; }

            public static Converter Get(Hierarchy hFrom, Hierarchy hTo, ref Converter converterCached, bool allowRemapping = true)
            {
                // Fast path: the caller's cached converter already covers this exact pair.
                if (converterCached != null && converterCached.HierarchyTo == hTo && converterCached.HierarchyFrom == hFrom)
                    return converterCached;
                // The dictionary is keyed by target alone, so a pair's converter is built with the
                // allowRemapping value of the first request for it.
                if (!hFrom._hierarchyConverters.TryGetValue(hTo, out converterCached))
                {
                    hFrom._hierarchyConverters.Add(hTo, converterCached = new Converter(hFrom, hTo, allowRemapping));
                    _modified.Add(hFrom._hierarchyConverters);
                }
                return converterCached;
            }

            public static Converter Get(Hierarchy hFrom, Hierarchy hTo)
            {
                Converter converter = null;
                return Get(hFrom, hTo, ref converter);
            }

            public bool CanConvert
            {
                get { return _dimensionConverters != null || _passThrough; }
            }

            public bool ToContainsAllFrom
            {
                // True when every dimension of the post-mapping source has a place in the target.
                get { return _passThrough || _dimensionConverters != null && HierarchyFromAfterMapping.Count == _dimensionConverters.Length; }
            }

            public bool FromContainsAllTo
            {
                // True when every target dimension is filled from the source, so no digit keeps
                // the level it started with.
                get { return _passThrough || _dimensionConverters != null && HierarchyTo.Count == _dimensionConverters.Length; }
            }

            public CursorIndex Convert(CursorIndex from, CursorIndex ci)
            {
                Verify.Assert(CanConvert);
                // Moves the source index along the Mapping chain to HierarchyFromAfterMapping; h
                // is that hierarchy.
                Hierarchy h = Remap(ref from);
                if (_passThrough) return from;
                // Copies each shared dimension's level into its target position in ci. Target
                // digits without a source keep ci's levels, which is what lets Combine preserve
                // them.
                for (int i = _dimensionConverters.Length - 1; i >= 0; i--)
                    ci.Set(HierarchyTo, _dimensionConverters[i].IndexTo, from.Get(h, _dimensionConverters[i].IndexFrom));
                return ci;
            }

            public CursorIndex Convert(CursorIndex from)
            {
                // Starting from 0 puts unmatched target dimensions at level 0.
                return Convert(from, (CursorIndex)0);
            }

            public Cursor ConvertToCursor(CursorIndex from)
            {
                return new Cursor(HierarchyTo, Convert(from, (CursorIndex)0));
            }

            public void Decompose(int[] ai, CursorIndex ci)
            {
                // Does nothing when no dimension is shared.
                if (CanConvert)
                {
                    Hierarchy h = Remap(ref ci);
                    // Pass-through copies every dimension position for position; otherwise only
                    // matched dimensions are written, at their target positions.
                    int count = _passThrough ? h.Count : _dimensionConverters.Length;
                    for (int i = count - 1; i >= 0; i--)
                        ai[_passThrough ? i : _dimensionConverters[i].IndexTo] = ci.Get(h, _passThrough ? i : _dimensionConverters[i].IndexFrom);
                }
            }

            private Hierarchy Remap(ref CursorIndex ci)
            {
                Hierarchy h = HierarchyFrom;
                int i = 0;
                // Each step re-expresses the index in the mapping's within-cell hierarchy, applies
                // the mapping, and moves to its base hierarchy, until the chosen hierarchy is
                // reached.
                while (h != HierarchyFromAfterMapping)
                {
                    if (MappingConverters != null)
                    {
                        if (MappingConverters[i] == null)
                            MappingConverters[i] = Get(h, h.Mapping.WithinCellHierarchy);
                        ci = MappingConverters[i++].Convert(ci);
                    }
                    else
                        Verify.Assert(h == h.Mapping.WithinCellHierarchy);
                    ci = h.Mapping.Map(ci);
                    h = h.Mapping.HierarchyBase;
                }
                return h;
            }

            internal static void DropCached()
            {
                // Empties every cached dictionary so that later Get calls rebuild converters.
                // Converters already held in callers' ref variables are not reached.
                foreach (Dictionary<Hierarchy, Converter> converters in _modified)
                    converters.Clear();
                _modified.Clear();
            }

            private class HierarchyDimensionConversion
            {
                public int IndexFrom;
                public int IndexTo;
            }
        }
    }
}
