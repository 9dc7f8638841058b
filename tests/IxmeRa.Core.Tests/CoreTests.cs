/*
 * Exercises the core statistics model on an eight-case dataset that the constructor builds: a
 * Weight ratio variable with one missing value and a Group nominal variable. Cases are reached
 * through cursors of the dataset's hierarchy. Valid and GroupIs build the usual selections, and
 * Indexes turns any selection into case positions so that the expected sets can be written as
 * integer arrays. xUnit creates a new instance for each test, so every test starts from the
 * freshly built dataset, even the tests that grow, shrink or rescale it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Core.Resampling;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using CholeskyFactorization = IxmeRa.Stdlib.Numerical.CholeskyFactorization;
using Xunit;

namespace IxmeRa.Core.Tests
{
    /// <summary>
    /// A dataset built as a source builds one: variables added to the dataset, their values
    /// created for their scale, then N set and the values written. Weight (ratio) has a missing
    /// value at case 2; Group (nominal) codes A, B and C.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// Valid cases are 0, 1 and 3 to 7; their weights sum to 38.2, the total the summary tests
        /// divide by 7.
        /// </summary>
        static readonly double[] weights = { 5.1, 4.8, double.NaN, 6.0, 5.5, 6.2, 4.9, 5.7 };
        /// <summary>
        /// Among the valid cases A holds 0 and 5, B holds 1, 4 and 7, and C holds 3 and 6; case 2
        /// is A but has no weight.
        /// </summary>
        static readonly string[] groups = { "A", "B", "A", "C", "B", "A", "C", "B" };

        readonly Dataset ds = new Dataset("Trial");
        readonly Variable weight, group;

        public CoreTests()
        {
            Codings codings = null;
            weight = ds.Add(new Variable { Quantity = new Quantity { Name = "Weight" } });
            weight.CreateValues(MeasurementScale.Ratio, ref codings);
            group = ds.Add(new Variable { Quantity = new Quantity { Name = "Group" } });
            // Reset before the second call, which takes codings by ref, so the group variable is
            // not handed whatever the weight's call left there.
            codings = null;
            group.CreateValues(MeasurementScale.Nominal, ref codings);

            ds.N = weights.Length;
            for (int i = 0; i < weights.Length; i++)
            {
                ((IValues<double>)weight.Values)[(CursorIndex)i] = weights[i];
                ((IValues<Coding>)group.Values)[(CursorIndex)i] = group.Values.Codings.ParseCategory(groups[i], true);
            }
        }

        /// <summary>
        /// Shorthand for reading weights by index or cursor as doubles, where missing reads as NaN.
        /// </summary>
        IValues<double> W { get { return (IValues<double>)weight.Values; } }

        /// <summary>
        /// Reduces any cursor sequence to plain case positions so assertions can compare int
        /// arrays.
        /// </summary>
        static int[] Indexes(IEnumerable<Cursor> cursors)
        {
            return cursors.Select(c => c.Index.Index).ToArray();
        }

        /// <summary>
        /// Gathers the cases whose weight is missing into a Cases set and excludes them from all
        /// cases; with this data only case 2 is left out.
        /// </summary>
        ICursors Valid()
        {
            var missing = new Cases(ds.Hierarchy);
            missing.Add(ds.Hierarchy.Cursors.Where(c => weight.Values.IsMissing(c)));
            return ds.Hierarchy.Cursors.Exclude(missing);
        }

        /// <summary>
        /// A filter with a single Equal condition on Group; for A it selects cases 0, 2 and 5.
        /// </summary>
        Filter GroupIs(string name)
        {
            var filter = new Filter(ds);
            filter.Conditions.Add(new Filter.Condition { Variable = group, Operator = Filter.Condition.Operators.Equal, Value = name });
            return filter;
        }

        [Fact]
        public void DatasetFindsVariablesAndResizesTheirValues()
        {
            Assert.Same(weight, ds["Weight"]);
            Assert.Same(group, ds[1]);
            Assert.Same(ds, weight.Dataset);
            Assert.Throws<ArgumentException>(() => ds.Add(weight));

            // Growing initialises the new cases as missing and keeps the others.
            ds.N = 10;
            // Cases 8 and 9 are new: Weight reads NaN and Group reads a null coding.
            Assert.True(double.IsNaN(W[(CursorIndex)9]));
            Assert.Null(((IValues<Coding>)group.Values)[(CursorIndex)9]);
            Assert.Equal(5.7, W[(CursorIndex)7]);

            // Removing cases compacts the values and renumbers the excluded cases after them.
            weight.ExcludedCases.Add((CursorIndex)4);
            // Removing 0, 3 and 9 leaves 7 cases; case 4, excluded above, had two removed cases
            // before it and so becomes case 2.
            ds.RemoveCases(new[] { new Cursor(ds.Hierarchy, 0), new Cursor(ds.Hierarchy, 3), new Cursor(ds.Hierarchy, 9) });
            Assert.Equal(7, ds.N);
            Assert.Equal(new[] { 4.8, double.NaN, 5.5, 6.2, 4.9, 5.7, double.NaN }, W.ToArray());
            // Old case 1, a B, is now first.
            Assert.Equal("B", ((IValues<Coding>)group.Values)[(CursorIndex)0].Name);
            Assert.Equal(new[] { 2 }, Indexes(weight.ExcludedCases));

            // Removing a variable drops it, and its role as the case labels.
            ds.Labels = group;
            // Labels pointed at group, so removing the variable clears Labels as well.
            Assert.True(ds.Remove(group));
            Assert.Null(ds.Labels);
            Assert.Null(group.Dataset);
            Assert.Null(ds["Group"]);
        }

        [Fact]
        public void GrowingKeepsAVariableWhoseValuesWereNeverUsed()
        {
            Codings codings = null;
            var height = ds.Add(new Variable { Quantity = new Quantity { Name = "Height" } });
            height.CreateValues(MeasurementScale.Ratio, ref codings);
            // Height was never written, yet growing still extends its values with missing entries.
            ds.N = 10;
            Assert.True(double.IsNaN(((IValues<double>)height.Values)[(CursorIndex)9]));
        }

        [Fact]
        public void CursorsSelectCasesByWhereIncludeExcludeAndFilter()
        {
            var all = ds.Hierarchy.Cursors;
            Assert.Equal(new[] { 0, 1, 3, 4, 5, 6, 7 }, Indexes(Valid()));
            Assert.Equal(new[] { 0, 2, 5 }, Indexes(all.Include(GroupIs("A"))));
            Assert.Equal(new[] { 1, 3, 4, 6, 7 }, Indexes(all.Exclude(GroupIs("A"))));
            // Weights 6.0, 5.5, 6.2 and 5.7 at cases 3, 4, 5 and 7 pass; Where runs on Valid, so
            // the NaN at case 2 is never compared.
            Assert.Equal(new[] { 3, 4, 5, 7 }, Indexes(Valid().Where(c => W[c] >= 5.5)));
            // Include with several sets needs every one of them; IncludeAny just one.
            var missing = new Cases(ds.Hierarchy);
            missing.Add((CursorIndex)2);
            // A holds 0, 2 and 5, the set holds 2, and only 2 is in both.
            Assert.Equal(new[] { 2 }, Indexes(all.Include(GroupIs("A"), missing)));
            // A gives 0, 2 and 5, and C gives 3 and 6.
            Assert.Equal(new[] { 0, 2, 3, 5, 6 }, Indexes(all.IncludeAny(GroupIs("A"), GroupIs("C"))));

            // A numeric condition compares numbers, and a missing value meets none.
            var heavy = new Filter(ds);
            // Value is text, read as a number for the ratio variable: weights above 5.5 are at
            // cases 3, 5 and 7, and the NotEqual condition then drops case 3, which is C.
            heavy.Conditions.Add(new Filter.Condition { Variable = weight, Operator = Filter.Condition.Operators.Greater, Value = "5.5" });
            heavy.Conditions.Add(new Filter.Condition { Variable = group, Operator = Filter.Condition.Operators.NotEqual, Value = "C" });
            Assert.Equal(new[] { 5, 7 }, Indexes(heavy));
            Assert.Equal("Weight>5.5 AND Group<>C", heavy.Description);
        }

        [Fact]
        public void ACursorMapSortsByValuesOfAnUnstatedType()
        {
            var order = new CursorMap(ds.Hierarchy) { Valid() };
            // The values are passed without their double type; the valid weights in ascending
            // order, 4.8, 4.9, 5.1, 5.5, 5.7, 6.0, 6.2, sit at cases 1, 6, 0, 4, 7, 3, 5.
            order.Sort(weight.Values);
            Assert.Equal(new[] { 1, 6, 0, 4, 7, 3, 5 }, Indexes(order));
        }

        [Fact]
        public void FrequenciesOfTheBaseCasesRepeatTheMappedCells()
        {
            // The cases grouped by Group; the cursors run over the cells and their cases in a
            // hierarchy of their own, so only the mapping leads back to the cases.
            var mapping = new Mapping(new Hierarchy { group.Values.ToDimension(ds.Hierarchy.Cursors) }, ds.Hierarchy.Cursors, group.Values);
            var cells = new Hierarchy { mapping.WithinCellHierarchy.Dimensions };
            // One count per base case, summing to 1+2+1+1+1+3+1+1 = 11.
            var counts = new Values<double>(ds.Hierarchy, new double[] { 1, 2, 1, 1, 1, 3, 1, 1 });
            // Each cursor is repeated as many times as its case's count, so 11 items come out.
            Assert.Equal(11, cells.Cursors.WithFrequencies(counts, mapping).Count());
        }

        [Fact]
        public void FrequenciesCountCodingsOfTheSelectedCases()
        {
            // Case 2 is excluded, so A counts 2, B counts 3 and C counts 2.
            var frequencies = new Frequencies(group.Values.For(Valid()));
            Assert.True(frequencies.IsDiscrete);
            Assert.Equal(7, frequencies.N);
            Assert.Equal(new[] { "A", "B", "C" }, frequencies.Select(bin => bin.Coding.Name).ToArray());
            Assert.Equal(new[] { 2.0, 3.0, 2.0 }, frequencies.Select(bin => bin.Frequency).ToArray());

            // Start 4.5, width 0.5, 4 bins, each holding its lower bound: [4.5, 5) has 4.8 and
            // 4.9, [5, 5.5) has 5.1, [5.5, 6) has 5.5 and 5.7, and [6, 6.5) has 6.0 and 6.2.
            var histogram = new Frequencies(weight.Values.For(Valid()), 4.5, 0.5, 4);
            Assert.Equal(new[] { 2.0, 1.0, 2.0, 2.0 }, histogram.Select(bin => bin.Frequency).ToArray());
        }

        [Fact]
        public void BinsHoldNoValueBelowTheirStart()
        {
            // 4.8 and 4.9 lie below 5, as values above the end, in no bin: 5.1 | 5.5 5.7 | 6.0 6.2, N 5.
            var fixedBins = new Frequencies(weight.Values.For(Valid()), 5, 0.5, 3);
            Assert.Equal(new[] { 1.0, 2.0, 2.0, 5.0 }, fixedBins.Select(bin => bin.Frequency).Concat(new[] { fixedBins.N }).ToArray());
            // Rounded to 14 figures, the start for -299.8 - 0.1 would be -299.9, above it; chosen bins start a unit lower.
            double min = -299.8 - 0.1, max = -296, k = 40;
            // min, max and k are passed by ref and may be rewritten; the returned width is 0.1,
            // and min moves down to -300.
            Assert.Equal(0.1, Frequencies.DetermineBins(ref min, ref max, ref k));
            Assert.Equal(-300, min);
        }

        [Fact]
        public void SummaryOfTheValidCases()
        {
            var summary = weight.Values.For(Valid()).Summary;
            Assert.Equal(7, summary.N);
            Assert.Equal(38.2 / 7, summary.Mean, 12);
            var ss = weights.Where(x => !double.IsNaN(x)).Sum(x => (x - 38.2 / 7) * (x - 38.2 / 7));
            // The standard deviation divides the sum of squares by n - 1 = 6.
            Assert.Equal(Math.Sqrt(ss / 6), summary.SD, 12);
            // Median-unbiased quantiles of 4.8 4.9 5.1 5.5 5.7 6.0 6.2.
            Assert.Equal(5.5, summary.Median, 12);
            // The median-unbiased position p(n + 1/3) + 1/3 with n = 7 and p = 0.25 is 2 1/6, a
            // sixth of the way from the 2nd value 4.9 to the 3rd value 5.1.
            Assert.Equal(4.9 + (5.1 - 4.9) / 6, summary.Q1, 12);
            // For p = 0.75 the position is 5 5/6, five sixths of the way from the 5th value 5.7 to
            // the 6th value 6.0.
            Assert.Equal(5.7 + (6.0 - 5.7) * 5 / 6, summary.Q3, 12);
            Assert.Equal(4.8, summary.Minimum, 12);
        }

        [Fact]
        public void HelpersBuildSamplesOnATemporaryDataset()
        {
            // (2 + 4 + 9) / 3 = 5.
            var numbers = DatasetHelpers.CreateSample(2, 4, 9);
            Assert.Equal(5, numbers.Summary.Mean, 12);

            Coding low = new Coding { Name = "low", Value = 1 }, high = new Coding { Name = "high", Value = 2 };
            var ordinal = DatasetHelpers.CreateSampleOrdinal(high, low, high);
            // The codings come back in the order they were given, not sorted by their values.
            Assert.Equal(new[] { high, low, high }, ordinal.CodingIterator.ToArray());
        }

        [Fact]
        public void ErrorPathsOfEmptyVariablesAndWrongScales()
        {
            // A variable with no cases gives no statistics rather than failing.
            var empty = new Dataset("Empty");
            Codings codings = null;
            var v = empty.Add(new Variable { Quantity = new Quantity { Name = "X" } });
            v.CreateValues(MeasurementScale.Ratio, ref codings);
            var summary = new Sample(v).Summary;
            Assert.Equal(0, summary.N);
            Assert.True(double.IsNaN(summary.Mean));
            Assert.True(double.IsNaN(summary.Median));

            // Quantiles need at least an ordinal scale; a nominal variable is refused.
            var nominal = group.Values.For(Valid());
            // Group is nominal, so asking it for a median throws.
            Assert.Throws<InvalidOperationException>(() => new Quantile(nominal, 0.5));

            // A frequency variable must hold counts.
            weight.Scale = MeasurementScale.Absolute;
            Assert.Throws<Observation.InvalidValueException>(() => weight.CheckObservationsAreCounts());

            // Distribution parameters are checked before use.
            Assert.Throws<ArgumentOutOfRangeException>(() => new BetaDistribution(-1, 2));
            Assert.Throws<NotFiniteNumberException>(() => new GammaDistribution(2, double.NaN));
        }

        [Fact]
        public void JackknifeOfTheMeanGivesTheClassicStandardError()
        {
            var x = weights.Where(d => !double.IsNaN(d)).ToList();
            var jackknife = new Jackknife(x, xs => xs.Average());
            var summary = weight.Values.For(Valid()).Summary;
            // The mean is linear in the data, so the leave-one-out estimate reproduces SD /
            // sqrt(n) exactly, with no bias.
            Assert.Equal(summary.MeanSE, jackknife.Variance.SE, 12);
            Assert.Equal(0, jackknife.Variance.Bias, 12);
        }

        [Fact]
        public void FrequencyWeightsCountAPairThatManyTimes()
        {
            // Weights 2 1 1 as x 1 1 2 3, y 2 2 4 5: means 1.75, 3.25; SPxy 4.25, SSx 2.75, SSy 6.75 over 4 - 1.
            var m = new BivariateSampleProductMoment(new[] { 1.0, 2, 3 }, new[] { 2.0, 4, 5 }, new[] { 2.0, 1, 1 });
            // The weights total 4, so each sum is divided by 4 - 1 = 3.
            Assert.Equal(4.25 / 3, m.Covariance, 12);
            Assert.Equal(2.75 / 3, m.V[0, 0], 12);
            Assert.Equal(6.75 / 3, m.V[1, 1], 12);
        }

        // The tests below call into the native maths library.

        [Fact]
        public void TTestOfGroupB()
        {
            // Three cases, so t has 2 degrees of freedom, whose CDF is 0.5 + t / (2 sqrt(2 + t^2)).
            var summary = weight.Values.For(Valid().Include(GroupIs("B"))).Summary;
            // B's cases 1, 4 and 7 all have weights: 4.8, 5.5 and 5.7.
            Assert.Equal(3, summary.N);
            var test = new TTest(summary.Mean, summary.MeanSE, summary.N - 1, H1.TwoTailedNotEqual, 5.0);
            var t = (summary.Mean - 5.0) / summary.MeanSE;
            Assert.Equal(t, test.t, 12);
            // The two-tailed p is 2(1 - CDF(|t|)), which the 2-df CDF reduces to 1 - |t| / sqrt(2
            // + t²).
            Assert.Equal(1 - Math.Abs(t) / Math.Sqrt(2 + t * t), test.p.p, 6);
        }

        [Fact]
        public void ChiSquaredTestOfEqualGroupSizes()
        {
            // Three groups, so X2 has 2 degrees of freedom, whose upper tail is exp(-x / 2).
            var frequencies = new Frequencies(group.Values.For(Valid()));
            // The even-split count per group, used both as the reference and as the denominator of
            // each squared deviation.
            var expected = frequencies.N / frequencies.Count;
            var x2 = frequencies.Sum(bin => (bin.Frequency - expected) * (bin.Frequency - expected) / expected);
            // The degrees of freedom are the number of bins minus one; only a large X2 counts
            // against equal sizes, hence the upper tail.
            var test = new X2Test(x2, frequencies.Count - 1, H1.OneTailedGreaterThan);
            Assert.Equal(Math.Exp(-x2 / 2), test.p.p, 6);
        }

        [Fact]
        public void BootstrapWithAFixedSeedRepeats()
        {
            var sample = weight.Values.For(Valid());
            // Seed 17 is used twice and seed 18 once: equal seeds have to reproduce the 200
            // resampled means, and a different seed has to change them.
            var first = new Bootstrap(sample, 200, s => s.Summary.Mean, 17);
            var again = new Bootstrap(sample, 200, s => s.Summary.Mean, 17);
            var other = new Bootstrap(sample, 200, s => s.Summary.Mean, 18);
            Assert.Equal(first.Resampled, again.Resampled);
            Assert.NotEqual(first.Resampled, other.Resampled);
            // A mean of resampled weights cannot leave the sample's range of 4.8 to 6.2.
            Assert.All(first.Resampled, m => Assert.InRange(m, 4.8, 6.2));
            Assert.InRange(first.Mean(), sample.Summary.Mean - 0.15, sample.Summary.Mean + 0.15);
        }

        [Fact]
        public void CholeskyFactorizationSolves()
        {
            var a = new Matrix(new double[,] { { 4, 2, 2 }, { 2, 5, 3 }, { 2, 3, 6 } });
            var cholesky = new CholeskyFactorization(a);
            // Only the lower triangle of A is read as L; the loop rebuilds L Lᵀ entry by entry,
            // treating entries above the diagonal as zero.
            var l = cholesky.A;
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++)
                {
                    double sum = 0;
                    for (int k = 0; k < 3; k++)
                        sum += (k <= r ? l[r, k] : 0) * (k <= c ? l[c, k] : 0);
                    Assert.Equal(a[r, c], sum, 10);
                }
            // The right side is a times (1, 1, 1), the row sums 8, 10 and 11, so the solution is
            // all ones; rounding to 10 places absorbs floating-point error.
            var x = cholesky.Solve(new ColumnVector(new double[] { 8, 10, 11 }));
            Assert.Equal(new[] { 1.0, 1.0, 1.0 }, new[] { x[0], x[1], x[2] }.Select(d => Math.Round(d, 10)).ToArray());
        }

        [Fact]
        public void TwoSidedNormalQuantiles()
        {
            // Bounds.Two splits 0.05 between both tails, 0.025 each, which gives ±1.959964.
            var interval = NormalDistribution.Standard.Quantiles(new Probability(0.05), Bounds.Two);
            Assert.Equal(-1.959964, interval.a, 5);
            Assert.Equal(1.959964, interval.b, 5);
        }
    }
}
