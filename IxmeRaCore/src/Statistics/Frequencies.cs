/*
 * Builds a histogram or category table from a sample and counts how many observations fall in each
 * bin. For numeric data, each Bin holds one edge, and a closing Bin at the end holds the upper end
 * of the last bin, so Count is one less than Bins.Count. For categories, each Bin holds a Coding
 * and Count equals Bins.Count. The constructors first lay out the bins (fixed width, automatic,
 * custom edges or codings), then Tally fills in Frequency and N; the automatic constructor sorts
 * last. Bins are linked through PreviousBin and NextBin, and Contains, End and the cumulative
 * figures all rely on those links.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics
{
	public class Frequencies : IEnumerable<Frequencies.Bin>
	{
		public enum SortBys
		{
			Natural,
			Alphabetical,
			DescendingFrequency,
			AscendingFrequency
		}

		public readonly List<Bin> Bins = new List<Bin>();
		public readonly bool IsDiscrete;

		/// <summary>
		/// Upper limit on the number of bins chosen automatically, and also the cap when the
		/// sqrt(n) fallback is used.
		/// </summary>
		const int maxK = 40;

		const double RelativeRounding = 1e-12;
		/// <summary>
		/// Serves as both the absolute floor and the relative factor in DifferOnlyByRounding, and
		/// as the near-zero test in ChooseBest.
		/// </summary>
		const double AbsoluteRounding = 1e-12;

		/// <summary>
		/// Set only by the non-continuous branch of Tally, to the sample's Groups; null otherwise.
		/// </summary>
		IDimension _x;
		/// <summary>
		/// Set by Tally and null for the constructors that take no sample, so Format then falls
		/// back to Format.None and Bin.IterateObservations cannot run.
		/// </summary>
		Sample _sample;

		/// <summary>
		/// Lays out one bin per element of frequencies, copies the counts in order and sums them
		/// into N; no sample is attached. Example: start 0, width 5 and counts {2, 3} give bins 0–5
		/// and 5–10 with N = 5.
		/// </summary>
		public Frequencies(double start, double width, IEnumerable<int> frequencies)
		{
			SetFixed(start, width, CollectionHelpers.Count(frequencies));
			int i = 0;
			foreach (int frequency in frequencies)
			{
				this[i].Frequency = frequency;
				N += frequency;
				++i;
			}
		}

		public Frequencies(double start, double width, int bins)
		{
			SetFixed(start, width, bins);
		}

		public Frequencies(Sample sample, BinSpec bins)
		{
			SetFixed(bins.Start, bins.Width, bins.Count);
			Tally(sample);
		}

		/// <summary>
		/// IsDiscrete must be set before SetAuto, which uses it to choose between codings and
		/// numeric edges. Sort runs after Tally because the frequency orders need the counts.
		/// </summary>
		public Frequencies(Sample sample, SortBys sortBy)
		{
			IsDiscrete = sample.Scale.IsCategorical();
			SetAuto(sample);
			Tally(sample);
			Sort(sortBy);
		}

		public Frequencies(Sample sample) : this(sample, SortBys.Natural)
		{
		}

		public Frequencies(Sample sample, double start, double width, int numberOfBins)
		{
			SetFixed(start, width, numberOfBins);
			Tally(sample);
		}

		public Frequencies(Sample sample, IEnumerable<double> boundaries)
		{
			SetCustom(boundaries);
			Tally(sample);
		}

		/// <summary>
		/// Makes one bin per coding, in the given order; codings in the sample that match none of
		/// them are not counted.
		/// </summary>
		public Frequencies(Sample sample, IEnumerable<Coding> codings)
		{
			IsDiscrete = true;
			BinWidth = double.NaN;
			foreach (Coding coding in codings)
				AddBin(coding);
			Tally(sample);
		}

		public double N
		{
			get;
			private set;
		}

		public double Start
		{
			get
			{
				// NaN for categories, and also when there are too few edges for Count to be
				// positive.
				return IsDiscrete || Count <= 0 ? double.NaN : this[0].Start;
			}
		}

		public double End
		{
			get
			{
				// Bins[Count] is the closing edge, which the enumerator skips.
				return IsDiscrete || Count <= 0 ? double.NaN : Bins[Count].Start;
			}
		}

		public int Count
		{
			get
			{
				// Leaves out the closing edge for numeric bins; with no edges at all this is -1.
				return Bins.Count - (IsDiscrete ? 0 : 1);
			}
		}

		public double BinWidth
		{
			get;
			private set;
		}

		public Format Format { get { return _sample?.Quantity.Format ?? Format.None; } }

		public Bin this[int i]
		{
			get
			{
				return Bins[i];
			}
		}

		public Bin this[Coding c]
		{
			get
			{
				// Matches by reference, so an equal but distinct Coding object is not found;
				// returns null when no bin matches.
				return Bins.Find(bin => ReferenceEquals(bin.Coding, c));
			}
		}

		/// <summary>
		/// Scans the real bins in order. NaN and infinities return null, as does any value below
		/// the first edge or above the last.
		/// </summary>
		public Bin Find(double d)
		{
			if (Maths.IsFinite(d))
				foreach (Bin bin in this)
					if (bin.Contains(d))
						return bin;
			return null;
		}

		public IEnumerator<Bin> GetEnumerator()
		{
			for (int i = 0; i < Count; ++i)
				yield return Bins[i];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Picks a rounded step of 1, 2, 5 or 10 times a power of ten for splitting [l, u] into
		/// about n cells, and widens l and u outward to multiples of that step. l, u and n are
		/// overwritten with the new bounds and cell count, and the step is returned.
		/// </summary>
		public static double R_pretty0(ref double l, ref double u, ref double n, double nMinimum,
			double shrink_sml, double unitHighBias, double unit5Bias, int eps_correction)
		{
			const double eps = 1e-7;
			const double doubleEpsilon = 2.220446049250313e-16;
			double d = u - l, c, small, f, unit;

			bool degenerateRange;
			// A zero-width range at zero, or a range narrower than a few ulps scaled by the
			// magnitude, counts as degenerate; the cell size then comes from the magnitude rather
			// than the width.
			if (d == 0 && u == 0)
			{
				c = 1;
				degenerateRange = true;
			}
			else
			{
				c = Maths.Max(Maths.Abs(l), Maths.Abs(u));
				f = 1 + (unit5Bias >= 1.5 * unitHighBias + 0.5 ?
						1 / (1 + unitHighBias) :
						1.5 / (1 + unit5Bias));
				degenerateRange = (d < c * f * Math.Max(1, n) * doubleEpsilon * 3);
			}

			if (degenerateRange)
			{
				// Large magnitudes are damped before shrinking: for example, c = 200 becomes 29,
				// which shrink_sml then scales and nMinimum divides.
				if (c > 10)
					c = 9 + c / 10;
				c *= shrink_sml;
				if (nMinimum > 1)
					c /= nMinimum;
			}
			else
			{
				// In the normal case the cell size is the width divided by the requested count.
				c = d;
				if (n > 1)
					c /= n;
			}

			if (c < double.NegativeInfinity)
				c = double.NegativeInfinity;
			else if (c * 10 > double.MaxValue)
				c = 1.7976931348623158E+307;

			// small is the power of ten at or below c; for example, c = 3.2 gives 1.
			small = Maths.Pow(10, Math.Floor(Math.Log10(c)));
			unit = small;
			// Steps up to 2, 5 and then 10 times small while the next candidate overshoots c by
			// less than the bias times the current candidate's undershoot. With c = 3.2,
			// unitHighBias 1.5 and unit5Bias 2.75: 2 is taken (its overshoot is negative), 5 is
			// taken since 1.8 < 2.75 × 1.2, and 10 is rejected, so unit = 5.
			if ((f = 2 * small) - c < unitHighBias * (c - unit))
			{
				unit = f;
				if ((f = 5 * small) - c < unit5Bias * (c - unit))
				{
					unit = f;
					if ((f = 10 * small) - c < unitHighBias * (c - unit))
						unit = f;
				}
			}

			// eps lets a bound lying a hair past a multiple of unit snap to that multiple instead
			// of adding an extra cell.
			var ll = Math.Floor(l / unit + eps);
			var uu = Math.Ceiling(u / unit - eps);

			if (eps_correction != 0 && (eps_correction > 1 || !degenerateRange))
			{
				if (l != 0)
					l *= 1 - doubleEpsilon;
				else
					l = double.MaxValue;
				if (u != 0)
					u *= 1 + doubleEpsilon;
				else
					u = double.Epsilon;
			}

			// Ensures the grid covers the bounds, possibly after they were nudged: ll·unit ≤ l and
			// uu·unit ≥ u.
			while (ll * unit > l)
				--ll;
			while (uu * unit < u)
				++uu;
			// Adding 0.5 before truncating rounds the cell count to the nearest integer.
			double ni = (int)(0.5 + uu - ll);
			// With too few cells, the shortfall is split between both ends; the odd extra cell
			// goes below when ll is non-negative and above otherwise.
			if (ni < nMinimum)
			{
				ni = nMinimum - ni;
				if (ll >= 0)
				{
					uu += Math.Floor(ni / 2);
					ll -= Math.Floor(ni / 2) + (ni % 2);
				}
				else
				{
					ll -= Math.Floor(ni / 2);
					uu += Math.Floor(ni / 2) + (ni % 2);
				}
				ni = nMinimum;
			}

			n = ni;
			l = ll * unit;
			u = uu * unit;

			// n is recomputed from the final bounds, so it can exceed the requested count.
			n = Math.Round((u - l) / unit);
			return unit;
		}

		/// <summary>
		/// Returns the width of [min, max] as a double. When the difference compares greater than
		/// its forced double value, the next double above it is returned instead, so the range is
		/// not understated.
		/// </summary>
		public static double RoundRange(double min, double max)
		{
			var range1 = Maths.ForceCastToDouble(max - min);
			var range2 = IEEE754.NextAfter(max - min, double.PositiveInfinity);
			return (max - min > range1) ? range2 : range1;
		}

		/// <summary>
		/// Sets a rounded unit of about range / k, then snaps the minimum down to a multiple of
		/// that unit, one unit lower when the rounding lifts it above the minimum. k grows until
		/// the last edge lies strictly above the maximum, and the maximum becomes that edge.
		/// RoundSF at 14 digits keeps the edges free of binary noise.
		/// </summary>
		public static double DetermineBins(ref double minimum, ref double maximum, ref double k)
		{
			var units = Maths.RoundUpUnits(RoundRange(minimum, maximum) / k);
			var start = Maths.RoundSF(Maths.RoundDown(minimum / units) * units, 14);
			// The first bin takes no value below its start, so the start may not lie above the minimum.
			minimum = start > minimum ? Maths.RoundSF(start - units, 14) : start;
			k = Maths.RoundUp(RoundRange(minimum, maximum) / units);
			// Example: with minimum 0, units 10, maximum 40 and k = 4, the edge 40 is not above
			// 40, so k becomes 5 and the maximum becomes 50.
			while (maximum >= Maths.RoundSF(minimum + Maths.RoundSF(k * units, 14), 14))
				++k;
			maximum = Maths.RoundSF(minimum + Maths.RoundSF(k * units, 14), 14);
			return units;
		}

		public static BinSpec ChooseBest(Sample sample)
		{
			// An empty sample gives a spec with NaN start and width and no bins.
			if (sample.Summary.N == 0)
				return new BinSpec(double.NaN, double.NaN, 0);
			// When all values are equal within rounding, a single bin is used. Its width u is a
			// power of ten taken from the minimum's magnitude (1 when the minimum is near zero),
			// and its start is derived from a point a quarter width below the minimum.
			if (DifferOnlyByRounding(sample.Summary.Minimum, sample.Summary.Maximum))
			{
				var s = Math.Abs(sample.Summary.Minimum) <= AbsoluteRounding ? 0 : Math.Abs(sample.Summary.Minimum);
				var u = Maths.RoundSF(Maths.Pow(10, s == 0 ?
					0 : Maths.RoundDown(Math.Log10(s), 1)), 14);
				return new BinSpec(Maths.RoundDown(sample.Summary.Minimum - u * .25, u / 2), u, 1);
			}

			var minimum = sample.Summary.Minimum;
			var maximum = sample.Summary.Maximum;
			// k is only a first guess; DetermineBins rewrites minimum, maximum and k into rounded
			// edges that cover the data.
			double k = ChooseNumberOfBins(sample, maximum, minimum);

			var units = DetermineBins(ref minimum, ref maximum, ref k);
			return new BinSpec(minimum, units, (int)k);
		}

		static bool DifferOnlyByRounding(double min, double max)
		{
			// Example: when min and max are near 1e6 the tolerance is 1e-6; near 0 the floor of
			// 1e-12 applies.
			return max - min <= Math.Max(AbsoluteRounding, AbsoluteRounding * Math.Max(Math.Abs(min), Math.Abs(max)));
		}

		static int ChooseNumberOfBins(Sample sample, double maximum, double minimum)
		{
			double n = sample.Summary.N;
			// The width comes from the interquartile range scaled by n^(-1/3). The SD-based width
			// replaces it when the IQR gives zero or a non-finite value, as when the middle half
			// of the data is constant.
			double width = 2 * sample.Summary.IQR * Math.Pow(n, -1.0 / 3.0);
			if (!Maths.IsFinite(width) || width == 0)
				width = 3.5 * sample.Summary.SD * Math.Pow(n, -1.0 / 3.0);

			// Example: n = 1000 and IQR 2 give a width of 0.4, so a range of 10 asks for 25 bins.
			// An infinite width falls back to sqrt(n) bins, and the result is clamped to 1..maxK.
			double k = Maths.Bound(Maths.IsInfinity(width) ?
					Math.Min(Maths.RoundUp(Math.Sqrt(n)), maxK) :
					Maths.RoundUp(RoundRange(minimum, maximum) / width), 1, maxK);
			return (int)k;
		}

		public static BinSpec FromScale(Sample sample, Sample sample1 = null)
		{
			// sample1 can widen whichever data limit is not suggested, and it must share the same
			// Quantity object.
			Verify.Assert(sample1 == null || ReferenceEquals(sample1.Quantity, sample.Quantity));

			bool hasSuggestedMin = !double.IsNaN(sample.Quantity.SuggestedMin);
			bool hasSuggestedMax = !double.IsNaN(sample.Quantity.SuggestedMax);
			bool hasSuggestedStep = !double.IsNaN(sample.Quantity.SuggestedUnits);

			// Accepts exactly one suggested limit, or both limits together with a step.
			Verify.Assert(
				(hasSuggestedMin && !hasSuggestedMax) ||
				(hasSuggestedMax && !hasSuggestedMin) ||
				(hasSuggestedMin && hasSuggestedMax && hasSuggestedStep));
			if (hasSuggestedMin && hasSuggestedMax && hasSuggestedStep)
			{
				// With both limits and a step, the bin count is the span divided by the step,
				// which must come out whole.
				double c = Maths.RoundSF(
					(sample.Quantity.SuggestedMax - sample.Quantity.SuggestedMin) /
					sample.Quantity.SuggestedUnits, 14);
				Verify.Assert(Maths.IsInteger(c));
				return new BinSpec(sample.Quantity.SuggestedMin,
					sample.Quantity.SuggestedUnits, (int)c);
			}

			var minimum = hasSuggestedMin ? sample.Quantity.SuggestedMin : (sample1 == null ?
				sample.Summary.Minimum : Math.Min(sample.Summary.Minimum, sample1.Summary.Minimum));

			var maximum = hasSuggestedMax ? sample.Quantity.SuggestedMax : (sample1 == null ?
				sample.Summary.Maximum : Math.Max(sample.Summary.Maximum, sample1.Summary.Maximum));

			double u;
			if (!double.IsNaN(sample.Quantity.SuggestedUnits))
			{
				u = sample.Quantity.SuggestedUnits;
			}
			else
			{
				u = Maths.RoundUpUnits(RoundRange(minimum, maximum)
					/ ChooseNumberOfBins(sample, maximum, minimum));
			}

			// With only a maximum suggested, the bins are anchored at the maximum and run
			// downward. Example: maximum 100, step 10 and data minimum 37 give a span of 63,
			// needing 7 bins, so the start is 30.
			var k = Maths.RoundUp(RoundRange(minimum, maximum) / u);
			return (hasSuggestedMin) ? new BinSpec(minimum, u, (int)k) : new BinSpec(Maths.RoundSF(
				maximum - k * u, 14), u, (int)k);
		}

		void SetAuto(Sample sample)
		{
			// Numeric samples get automatic equal-width edges; categorical samples get one bin per
			// group level, in level order.
			if (!IsDiscrete)
			{
				var n = ChooseBest(sample);
				SetFixed(n.Start, n.Width, n.Count);
			}
			else
			{
				BinWidth = double.NaN;
				Bins.Clear();

				for (var i = 0; i < sample.Groups.Count; ++i)
					AddBin((Coding)sample.Groups.GetLevel(i));
			}
		}

		void SetFixed(double start, double binWidth, int numberOfBins)
		{
			BinWidth = binWidth;
			Bins.Clear();

			// Creates numberOfBins + 1 edges, the last one closing the final bin. Each edge is
			// computed from start rather than by adding widths, and is rounded to 14 significant
			// digits, so 0 + 3 × 0.1 gives 0.3 rather than 0.30000000000000004.
			for (int i = 0; i <= numberOfBins; ++i)
				AddBin(Maths.RoundSF(start + Maths.RoundSF(i * BinWidth, 14), 14));
		}

		void SetCustom(IEnumerable<double> bins)
		{
			BinWidth = double.NaN;
			Bins.Clear();
			// A null sequence leaves no edges, so Count becomes -1.
			if (bins != null)
				foreach (var limit in bins)
					AddCustomBin(limit);
		}

		void AddCustomBin(double limit)
		{
			// Edges must rise strictly; a limit equal to or below the previous one throws.
			if (Bins.Count > 0 && limit <= Bins[Bins.Count - 1].Start)
				throw new ArgumentException(string.Format("The histogram bin limit {0} cannot be less than the preceeding bin limit of {1}", limit, Bins[Bins.Count - 1]));

			AddBin(limit);
		}

		void AddBin(double limit)
		{
			// Each new bin links itself after the current last bin.
			Bins.Add(new Bin(this, limit, Bins.Count == 0 ? null : Bins[Bins.Count - 1]));
		}

		void AddBin(Coding coding)
		{
			Bins.Add(new Bin(this, coding, Bins.Count == 0 ? null : Bins[Bins.Count - 1]));
		}

		void Tally(Sample sample)
		{
			_sample = sample;
			// Counting starts from freshly built bins. Only values that land in a bin add to N, so
			// values outside the edges, NaN values and unknown codes leave N below the sample
			// size.
			N = 0;

			if (sample.Scale.IsContinuous())
			{
				foreach (double x in sample.Iterator)
					Increment(Find(x));
			}
			else
			{
				Dictionary<Coding, Bin> codingToBin = new Dictionary<Coding, Bin>();
				// Each bin's coding must be distinct, since Dictionary.Add throws on a repeated
				// key.
				foreach (var bin in Bins)
					codingToBin.Add(bin.Coding, bin);
				foreach (Coding coding in sample.CodingIterator)
				{
					Bin bin;
					if (codingToBin.TryGetValue(coding, out bin))
						Increment(bin);
				}
				_x = sample.Groups;
			}
		}

		public IDimension Dimension => _x;

		void Increment(Bin b)
		{
			if (b != null)
			{
				++b.Frequency;
				++N;
			}
		}

		public void Sort(SortBys sortBy)
		{
			// Numeric bins, and Natural order, are left as built.
			if (IsDiscrete && sortBy != SortBys.Natural)
			{
				// This copy is sorted by coding. List.Sort is not stable, so ties in the main sort
				// fall back to each bin's position in this copy.
				var order = new List<Bin>(Bins);
				order.Sort((bin1, bin2) => bin1.Coding.CompareTo(bin2.Coding));
				Bins.Sort((bin1, bin2) =>
				{
					// Alphabetical order compares Describe case-insensitively.
					var i = sortBy == SortBys.DescendingFrequency ?
						bin2.Frequency.CompareTo(bin1.Frequency) :
						(sortBy == SortBys.AscendingFrequency ?
							bin1.Frequency.CompareTo(bin2.Frequency) :
							string.Compare(bin1.Describe, bin2.Describe, true));
					if (i == 0)
						i = order.IndexOf(bin1) - order.IndexOf(bin2);
					return i;
				});
				// The links are rebuilt so that CumulativeFrequency and Contains follow the new
				// order.
				for (int i = 0; i < Bins.Count; ++i)
				{
					Bins[i].PreviousBin = i > 0 ? Bins[i - 1] : null;
					Bins[i].NextBin = i < Bins.Count - 1 ? Bins[i + 1] : null;
				}
			}
		}

		public struct BinSpec
		{
			public double Start;
			public double Width;
			public int Count;

			public BinSpec(double start, double width, int c)
			{
				Start = start;
				Width = width;
				Count = c;
			}

			/// <summary>
			/// True when the sample has values and either the spec has no bins or the minimum or
			/// maximum falls outside [Start, End]; an empty sample is never outside.
			/// </summary>
			public bool HasObservationsOutside(Sample sample)
			{
				return !(Count > 0 && sample.Summary.Minimum >= Start
					&& sample.Summary.Maximum <= End || sample.Summary.N == 0);
			}

			public double End
			{
				// Uses the same rounding as the last edge in SetFixed, so it equals End for bins
				// built from this spec.
				get { return Maths.RoundSF(Start + Maths.RoundSF(Count * Width, 14), 14); }
			}
		}

		[DebuggerDisplay("Bin {Describe} (Frequency={Frequency})")]
		public class Bin
		{
			internal Bin(Frequencies bins, double start, Bin previousBin)
			{
				Bins = bins;
				Start = start;
				PreviousBin = previousBin;
				if (previousBin != null)
					previousBin.NextBin = this;
			}

			internal Bin(Frequencies bins, Coding coding, Bin previousBin)
			{
				Bins = bins;
				Start = double.NaN;
				Coding = coding;
				PreviousBin = previousBin;
				if (previousBin != null)
					previousBin.NextBin = this;
			}

			public override string ToString()
			{
				return Describe;
			}

			/// <summary>
			/// Needs a tallied sample. Walks every observation and yields the cursors whose values
			/// this bin contains, by the same edge rule as Contains.
			/// </summary>
			public IEnumerable<Cursor> IterateObservations()
			{
				var iter = Bins._sample.Iterator;
				using (var cursors = iter.Cursors.GetEnumerator())
				{
					while (cursors.MoveNext())
					{
						var cursor = cursors.Current;
						if (Contains(iter[cursor]))
							yield return cursor;
					}
				}
			}

			/// <summary>
			/// Neighbours in list order; for the last numeric bin, NextBin is the closing edge,
			/// whose own NextBin is null.
			/// </summary>
			internal Bin NextBin, PreviousBin;
			internal Frequencies Bins;

			public bool Contains(double d)
			{
				// The lower edge is inclusive. The upper edge is exclusive, except for the last
				// real bin (whose NextBin is the closing edge) and the closing edge itself.
				// Example: with edges 0, 10 and 20, the value 10 falls in the second bin and 20 is
				// still counted there.
				if (d >= Start)
					return NextBin == null || NextBin.NextBin == null ? d <= End : d < End;
				return false;
			}

			public double Frequency
			{
				get;
				internal set;
			}

			/// <summary>
			/// N is the total tallied, so when N = 0 this is NaN.
			/// </summary>
			public double RelativeFrequency { get { return Frequency / Bins.N; } }

			/// <summary>
			/// For category bins Start is NaN, so Width and Density are NaN.
			/// </summary>
			public double Density { get { return Frequency / Bins.N / Width; } }
			public double CumulativeFrequency
			{
				get
				{
					// Recurses back through PreviousBin, so it follows the current sort order and
					// takes one step per earlier bin.
					return PreviousBin == null ? Frequency : PreviousBin.CumulativeFrequency + Frequency;
				}
			}

			public double CumulativeRelativeFrequency
			{
				get { return CumulativeFrequency / Bins.N; }
			}

			public double CumulativeDensity
			{
				get { return CumulativeFrequency / Bins.N; }
			}

			public double SE
			{
				get
				{
					double rF = RelativeFrequency;
					// Binomial standard error of the proportion; for example, p = 0.2 and N = 100
					// give 0.04.
					return Math.Sqrt(rF * (1 - rF) / Bins.N);
				}
			}

			public double Start
			{
				get;
				private set;
			}

			public double Mid
			{
                get { return Start + Width / 2; }
			}

			public double End
			{
				// The closing edge has no successor, so its End equals its Start and its Width is
				// 0.
				get { return NextBin == null ? Start : NextBin.Start; }
			}

			public double Width
			{
				get
				{
					return End - Start;
				}
			}

			public Coding Coding
			{
				get;
				internal set;
			}

			public string Describe
			{
				get
				{
					// Numeric bins print as ≥start to <end with 14 significant digits, using ≤ for
					// the last real bin to match Contains.
					if (Coding == null)
						return string.Format("≥{0:g14} to {2}{1:g14}", Start, End, NextBin?.NextBin == null ? "≤" : "<");
					return Coding.ToString();
				}
			}
		}
	}
}
