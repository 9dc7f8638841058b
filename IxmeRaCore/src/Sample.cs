/*
 * Wraps a variable's values together with the cursors that select its cases, and serves them as
 * typed iterators and lazily computed statistics. Iterators, groups, ranks and summaries are each
 * built on first use and cached in their fields. A container, when present, is asked for groups
 * and ranks before they are derived from the values. For categorical data the double iterator
 * yields each case's group index, found through Groups and the group-index iterator.
 * InvalidateSummaryStatistics drops only the statistics caches, and setting Groups drops only the
 * group-index iterator.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

using IxmeRa.Core.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.Core
{
    /// <summary>
    /// Sample
    /// </summary>
    public sealed class Sample
    {
        public readonly ISampleContainer Container;

        private Quantity _quantity;
        public readonly IValues Values;
        public readonly ICursors Cursors;
        internal Dimension _groups;
        /// <summary>
        /// Built in the constructor for continuous scales and on first read for categorical ones;
        /// for other scales it stays null.
        /// </summary>
        private Iterator<double> _iterator;
        private IEnumerable _untypedIterator;
        private Iterator<Coding> _codingIterator;
        private Iterator<string> _stringIterator;
        private Iterator<int> _groupIndexIterator;
        private Iterator<double> _ranksIterator;
        public readonly ICases MissingCases;
        public readonly ICases ExcludedCases;

        private Summary _summary;
        private SampleFirstMoment _rankSummary;
        private Frequencies _frequencies;

        public Sample(IValues values)
            : this(values, values.Hierarchy.Cursors, null, null, null)
        {
        }

        public Sample(IValues values, ICursors cursors)
            : this(values, cursors, null, null, null)
        {
        }

        /// <summary>
        /// Passed to ToDimension, so it only matters if set before Groups is first derived.
        /// </summary>
        public bool SortGroups = true;

        public Sample(IValues values, ICursors cursors, ICases missingCases, ICases excludedCases, ISampleContainer container)
        {
            Container = container;
            Cursors = cursors;
            MissingCases = missingCases;
            ExcludedCases = excludedCases;
            Values = values;
            _quantity = values.Quantity;

            // Continuous data iterates the stored values directly; categorical data gets its
            // iterator later from group indices.
            if (values.Scale.IsContinuous())
                _iterator = values.Iterate<double>(cursors);
        }

        public interface ISampleContainer
        {
            Dimension Groups(Sample s);

            Iterator<double> Ranks(Sample s);
        }

        public static implicit operator Iterator<double>(Sample y) { return y.Iterator; }
        public static implicit operator Sample(Iterator<double> y) { return new Sample(y.Values, y.Cursors); }

        public static implicit operator Sample(Iterator<Coding> y) { return new Sample(y.Values, y.Cursors); }

        /// <summary>
        /// Yields null when Iterator is null, since casting null succeeds.
        /// </summary>
        public static implicit operator IValues<double>(Sample y) { return (IValues<double>)y.Iterator; }

        /// <summary>
        /// The variable's values at its dataset's cases, but for those excluded (Include / Exclude).
        /// </summary>
        public Sample(Variable var)
            : this(var.Values, var.ExcludedCases.Count == 0 ? (ICursors)var.Dataset.Hierarchy.Cursors : var.Dataset.Hierarchy.Cursors.Where(c => !var.ExcludedCases.Contains(c)), null, var.ExcludedCases, null)
        {
        }

        public Sample For(ICursors cursors)
        {
            return new Sample(Values, cursors);
        }

        public override string ToString()
        {
            return Quantity.FullName;
        }

        public Quantity Quantity
        {
            get { return _quantity; }
            set
            {
                // Rejects null, because ToString and the string iterators read from the quantity.
                Verify.Argument(value != null);
                _quantity = value;
            }
        }

        /// <summary>
        /// Gets the data's level of measurement
        /// </summary>
        /// <value>
        /// The scale.
        /// </value>
        public MeasurementScale Scale
        {
            get { return Values.Scale; }
        }

        public Hierarchy Hierarchy
        {
            get { return Cursors.Hierarchy; }
        }

        /// <summary>
        /// Gets the groups.
        /// </summary>
        /// <value>
        /// The groups.
        /// </value>
        public Dimension Groups
        {
            get { return _groups ?? (_groups = DetermineGroups()); }
            set
            {
                // Replacing the dimension discards the group-index iterator, so the next read maps
                // cases against the new groups; assigning an equal value keeps it.
                if (_groups != value)
                {
                    _groups = value;
                    _groupIndexIterator = null;
                }
            }
        }

        private Dimension DetermineGroups()
        {
            var groups = Container != null ? Container.Groups(this) : null;
            // Falls back to deriving the groups from the values at this sample's cursors, named
            // after the quantity.
            return groups ?? Values.ToDimension(Cursors, null, SortGroups, (Values == null) ? null : Values.Quantity.Name);
        }

        /// <summary>
        /// Gets the iterator; for categorical data it iterates the group indices.
        /// </summary>
        /// <value>
        /// The iterator.
        /// </value>
        public Iterator<double> Iterator
        {
            // For categorical data the values are a dynamic view over GroupIndex, so each case
            // reads as its group's index as a double.
            get
            { return _iterator ?? (Values.Scale.IsCategorical() ? (_iterator = new DynamicValues<double>(Hierarchy, GroupIndex).Iterate<double>(Cursors)) : null); }
        }

        public IEnumerable UntypedIterator
        {
            get { return _untypedIterator ?? (_untypedIterator = Values.Iterate(Cursors)); }
        }

        /// <summary>
        /// Gets the coding iterator, or null if the data for this iterator is not categorical.
        /// </summary>
        /// <value>
        /// The iterator.
        /// </value>
        public Iterator<Coding> CodingIterator
        {
            get
            { return _codingIterator ?? (Values.Scale.IsCategorical() ? (_codingIterator = new Iterator<Coding>((IValues<Coding>)Values, Cursors)) : null); }
        }

        /// <summary>
        /// Formats each value with the Quantity's Format.
        /// </summary>
        public Iterator<string> IteratorAsString
        { get { return _stringIterator ?? (_stringIterator = new DynamicValues<string>(Values.Hierarchy, c => Values[c].ToString(Quantity.Format)).Iterate<string>(Cursors)); } }

        public Iterator<int> GroupIndexIterator
        {
            get
            {
                // Each case maps to the position of its value within Groups.
                return _groupIndexIterator ?? (_groupIndexIterator = new Values<int>(Hierarchy, c => Groups.IndexOf(Values, c)).Iterate<int>(Cursors));
            }
        }

        public IEnumerable<string> LabelIterator
        {
            get
            {
                // Not cached: each enumeration walks the cursors again and formats with the
                // current Quantity.Format.
                foreach (Cursor c in Cursors)
                {
                    yield return Values[c].ToString(Quantity.Format);
                }
            }
        }

        /// <summary>
        /// Gets the rank iterator.
        /// </summary>
        /// <value>
        /// The rank iterator.
        /// </value>
        public Iterator<double> Ranks
        {
            get { return _ranksIterator ?? (_ranksIterator = DetermineRanks()); }
        }

        private Iterator<double> DetermineRanks()
        {
            var f = (Container != null) ? Container.Ranks(this) : null;
            // The fallback ranks the values, read as doubles, at this sample's cursors.
            return f ?? Functions.Rank(((IValues<double>)Values).Iterate<double>(Cursors));
        }



        /// <summary>
        /// Gets the summary.
        /// </summary>
        /// <value>
        /// The summary.
        /// </value>
        public Summary Summary
        {
            get { return _summary ?? (_summary = new Summary(this)); }
        }

        public SampleFirstMoment RankSummary
        {
            get { return _rankSummary ?? (_rankSummary = new SampleFirstMoment(Ranks)); }
        }

        public Frequencies Frequencies
        {
            get { return _frequencies ?? (_frequencies = new Frequencies(this)); }
            set { _frequencies = value; }
        }

        public void InvalidateSummaryStatistics()
        {
            // Iterators and groups stay cached; only the three statistics are rebuilt on their
            // next access.
            _summary = null;
            _rankSummary = null;
            _frequencies = null;
        }

        private double GroupIndex(Cursor c)
        {
            // Goes through the GroupIndexIterator property on each call, so after Groups changes,
            // the rebuilt iterator is the one consulted.
            return GroupIndexIterator.Values[c];
        }
    }
}
