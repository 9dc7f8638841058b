/*
 * Builds Y's summary tables for the groups: one row per group, a pooled row, an overall summary
 * and a matrix of chosen quantiles, plus the persisted options that decide which columns show.
 * DescriptivesByGroup reads PooledSecondCentralMoment first, then builds a GroupDescriptives for
 * each sample. Each row reads SEBasedOn and the two confidence levels back from this task to
 * choose its standard error, degrees of freedom and intervals. Results are wrapped in Cached and
 * come from Model, Samples and Groups. The median interval comes from the box plot sub-task's
 * MedianCI, so the table and the plot share that computation.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    /// <summary>
    /// The groups' descriptive statistics (a row per group: moments with the mean's t interval,
    /// quantiles with the median's distribution-free interval) and their univariate plot. With
    /// SEBasedOn Pooled the means' SE and interval use the pooled variance s_p² = Σ(nᵢ − 1)sᵢ²/(N − k)
    /// on N − k DF (SE = s_p/√nᵢ), as the one-way ANOVA does; Individual uses each group's own sᵢ.
    /// </summary>
    public class DescriptivesTask : QuantitativeTask
    {
        /// <summary>
        /// The SE basis of the mean column. PooledSD and IndividualSD carry the same values as
        /// Pooled and Individual, so either name gives the same option.
        /// </summary>
        public enum SEBasedOns
        {
            Pooled,
            Individual,
            PooledSD = Pooled,
            IndividualSD = Individual,
        }

        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>
        {
        }

        /// <summary>
        /// A row of the tables: one group's statistics.
        /// </summary>
        public class GroupDescriptives
        {
            internal GroupDescriptives(string name, Sample sample, DescriptivesTask task, double pooledVariance, double pooledDF)
            {
                Name = name;
                Descriptives = sample.Summary;
                double n = Descriptives.N;
                bool pooled = task.SEBasedOn == SEBasedOns.Pooled;
                // Pooled divides the pooled variance by this group's n. For example, groups
                // {1,2,3} and {4,6} give s_p² = (2 + 2)/3 = 4/3, so the first group's SE is √(4/3
                // / 3) ≈ 0.667. Individual uses the summary's own MeanSE.
                SE = pooled ? System.Math.Sqrt(pooledVariance / n) : Descriptives.MeanSE;
                // DescriptivesByGroup passes the pooled DF as N − k. Individual uses n − 1, which
                // is 0 for a one-case group.
                double df = pooled ? pooledDF : n - 1;
                var level = task.MeanConfidenceLevel;
                // Two-sided t quantiles at the level's alpha. When DF is not positive or the level
                // is unspecified, both quantiles are NaN, so the interval below is NaN at both
                // ends instead of throwing.
                var q = df > 0 && level.IsSpecified ? new TDistribution(df).Quantiles(level.Alpha, Bounds.Both) : new Interval(double.NaN, double.NaN);
                // The bounds are mean + q.a·SE and mean + q.b·SE. For example, mean 2 with SE
                // 0.667 on 3 DF at 95% gives about 2 ± 3.182·0.667.
                MeanEstimator = new Estimator(Descriptives.Mean, new ConfidenceInterval(level, new Interval(Descriptives.Mean + q.a * SE, Descriptives.Mean + q.b * SE)));
                // The median's interval reuses the box plot sub-task's MedianCI on this same
                // sample at MedianConfidenceLevel, so the table and the plot agree.
                MedianEstimator = new Estimator(Descriptives.Median, Common.UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask.MedianCI(sample, task.MedianConfidenceLevel));
            }

            public string Name { get; private set; }
            public Summary Descriptives { get; private set; }
            public Estimator MeanEstimator { get; private set; }
            public Estimator MedianEstimator { get; private set; }
            public double SE { get; private set; }

            public double Variance
            {
                get { return Descriptives.Variance; }
            }

            public double SD
            {
                get { return Descriptives.SD; }
            }
        }

        /// <summary>
        /// The pooled row: the pooled variance and SD, with N the cases of every group.
        /// </summary>
        public class PooledDescriptives
        {
            /// <summary>
            /// Wraps N in Descriptives.N, so the pooled row exposes its count under the same member
            /// path as a group row's Summary.
            /// </summary>
            public class Count
            {
                public double N { get; internal set; }
            }

            public Count Descriptives { get; internal set; }
            public double Variance { get; internal set; }

            /// <summary>
            /// Derived from Variance on each read, so a NaN variance gives a NaN SD.
            /// </summary>
            public double SD
            {
                get { return System.Math.Sqrt(Variance); }
            }
        }

        [PersistMember("ShowMoments")]
        private bool _showMoments;

        [PersistMember("ShowMedianQuartiles")]
        private bool _showMedianQuartiles;

        [PersistMember("ShowAdvancedOptions")]
        private bool _showAdvancedOptions;

        /// <summary>
        /// Among the column options, the mean with its SE and interval, the SD, the median, the
        /// minimum, the maximum and both quartiles start shown; the others start hidden.
        /// </summary>
        [PersistMember("ShowMean")]
        private bool _showMean = true;

        [PersistMember("ShowMeanCI")]
        private bool _showMeanCI = true;

        [PersistMember("ShowMeanSE")]
        private bool _showMeanSE = true;

        [PersistMember("ShowVariance")]
        private bool _showVariance;

        [PersistMember("ShowSD")]
        private bool _showSD = true;

        [PersistMember("ShowCV")]
        private bool _showCV;

        [PersistMember("ShowSkewness")]
        private bool _showSkewness;

        [PersistMember("ShowKurtosis")]
        private bool _showKurtosis;

        [PersistMember("ShowMedian")]
        private bool _showMedian = true;

        [PersistMember("ShowMedianCI")]
        private bool _showMedianCI;

        [PersistMember("ShowMinimum")]
        private bool _showMinimum = true;

        [PersistMember("ShowMaximum")]
        private bool _showMaximum = true;

        [PersistMember("ShowRange")]
        private bool _showRange;

        [PersistMember("ShowQ1")]
        private bool _showQ1 = true;

        [PersistMember("ShowQ3")]
        private bool _showQ3 = true;

        [PersistMember("ShowIQR")]
        private bool _showIQR;

        [PersistMember("ShowQuantiles")]
        private bool _showQuantiles;

        /// <summary>
        /// Individual by default, so each group's mean interval uses its own SD until Pooled is
        /// chosen.
        /// </summary>
        [PersistMember("SEBasedOn")]
        private SEBasedOns _seBasedOn = SEBasedOns.Individual;

        [PersistMember("MeanConfidenceLevel")]
        private ConfidenceLevel _meanConfidenceLevel = 0.95;

        [PersistMember("MedianConfidenceLevel")]
        private ConfidenceLevel _medianConfidenceLevel = 0.95;

        [PersistMember("Quantiles")]
        private Quantiles.PreDefinedQuantiles _quantiles = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Q02_5Q97_5;

        [PersistMember("UnivariatePlot")]
        private UnivariatePlotTask _univariatePlot;

        public bool ShowMoments
        {
            get { return _showMoments; }
            set { SetOption(ref _showMoments, value); }
        }

        public bool ShowMedianQuartiles
        {
            get { return _showMedianQuartiles; }
            set { SetOption(ref _showMedianQuartiles, value); }
        }

        public bool ShowAdvancedOptions
        {
            get { return _showAdvancedOptions; }
            set { SetOption(ref _showAdvancedOptions, value); }
        }

        public bool ShowMean
        {
            get { return _showMean; }
            set { SetOption(ref _showMean, value); }
        }

        public bool ShowMeanCI
        {
            get { return _showMeanCI; }
            set { SetOption(ref _showMeanCI, value); }
        }

        public bool ShowMeanSE
        {
            get { return _showMeanSE; }
            set { SetOption(ref _showMeanSE, value); }
        }

        public bool ShowVariance
        {
            get { return _showVariance; }
            set { SetOption(ref _showVariance, value); }
        }

        public bool ShowSD
        {
            get { return _showSD; }
            set { SetOption(ref _showSD, value); }
        }

        public bool ShowCV
        {
            get { return _showCV; }
            set { SetOption(ref _showCV, value); }
        }

        public bool ShowSkewness
        {
            get { return _showSkewness; }
            set { SetOption(ref _showSkewness, value); }
        }

        public bool ShowKurtosis
        {
            get { return _showKurtosis; }
            set { SetOption(ref _showKurtosis, value); }
        }

        public bool ShowMedian
        {
            get { return _showMedian; }
            set { SetOption(ref _showMedian, value); }
        }

        public bool ShowMedianCI
        {
            get { return _showMedianCI; }
            set { SetOption(ref _showMedianCI, value); }
        }

        public bool ShowMinimum
        {
            get { return _showMinimum; }
            set { SetOption(ref _showMinimum, value); }
        }

        public bool ShowMaximum
        {
            get { return _showMaximum; }
            set { SetOption(ref _showMaximum, value); }
        }

        public bool ShowRange
        {
            get { return _showRange; }
            set { SetOption(ref _showRange, value); }
        }

        public bool ShowQ1
        {
            get { return _showQ1; }
            set { SetOption(ref _showQ1, value); }
        }

        public bool ShowQ3
        {
            get { return _showQ3; }
            set { SetOption(ref _showQ3, value); }
        }

        public bool ShowIQR
        {
            get { return _showIQR; }
            set { SetOption(ref _showIQR, value); }
        }

        public bool ShowQuantiles
        {
            get { return _showQuantiles; }
            set { SetOption(ref _showQuantiles, value); }
        }

        public SEBasedOns SEBasedOn
        {
            get { return _seBasedOn; }
            set { SetOption(ref _seBasedOn, value); }
        }

        public ConfidenceLevel MeanConfidenceLevel
        {
            get { return _meanConfidenceLevel; }
            set { SetOption(ref _meanConfidenceLevel, value); }
        }

        public ConfidenceLevel MedianConfidenceLevel
        {
            get { return _medianConfidenceLevel; }
            set { SetOption(ref _medianConfidenceLevel, value); }
        }

        public Quantiles.PreDefinedQuantiles Quantiles
        {
            get { return _quantiles; }
            set { SetOption(ref _quantiles, value); }
        }

        public UnivariatePlotTask UnivariatePlot
        {
            get { return _univariatePlot; }
            set { SetOption(ref _univariatePlot, value); }
        }

        /// <summary>
        /// The pane's Customize... item: the options of each table.
        /// </summary>
        public void CustomizeOptions()
        {
            // Toggles rather than sets, so a second call hides the advanced options again.
            ShowAdvancedOptions = !ShowAdvancedOptions;
        }

        #region Results

        /// <summary>
        /// Y over every group together (the N of the analysis).
        /// </summary>
        public Summary Descriptives
        {
            // Null while there is no Model; otherwise the summary of Y over the cases of every
            // group taken together.
            get { return Cached(() => Model == null ? null : Model.Grouped.Summary); }
        }

        public IList<GroupDescriptives> DescriptivesByGroup
        {
            get
            {
                return Cached(() =>
                {
                    // Read before the rows are built because every row needs the pooled variance
                    // and the DF N − k, where k is the number of samples.
                    var pooled = PooledSecondCentralMoment;
                    // Rows pair Model.Names[i] with Samples[i] by index, so both lists must share
                    // the group order.
                    return Samples.Select((s, i) => new GroupDescriptives(Model.Names[i], s, this, pooled.Variance, pooled.Descriptives.N - Samples.Count)).ToList();
                });
            }
        }

        public PooledDescriptives PooledSecondCentralMoment
        {
            get
            {
                // N sums the lengths of Groups, and the variance comes from PooledVariance on the
                // same arrays.
                return Cached(() => new PooledDescriptives
                {
                    Descriptives = new PooledDescriptives.Count { N = Groups.Sum(g => g.Length) },
                    Variance = PooledVariance(Groups)
                });
            }
        }

        /// <summary>
        /// Returns the sum over groups of Σ(v − mean)², divided by Σ(nᵢ − 1). Only groups with more
        /// than one value are used. With no such group the DF is 0 and the result is NaN. For
        /// example, {1,2,3} and {4,6} give (2 + 2)/(2 + 1) = 4/3.
        /// </summary>
        internal static double PooledVariance(IList<double[]> groups)
        {
            double ss = 0, df = 0;
            foreach (var g in groups.Where(g => g.Length > 1))
            {
                double mean = g.Average();
                ss += g.Sum(v => (v - mean) * (v - mean));
                df += g.Length - 1;
            }
            return df > 0 ? ss / df : double.NaN;
        }

        /// <summary>
        /// The chosen quantiles of each group: [group, quantile].
        /// </summary>
        public double[,] QuantileMatrix
        {
            get
            {
                // Delegates to the shared SampleSource helper. Rows follow the order of Samples,
                // and columns follow the preset chosen in Quantiles.
                return Cached(() => Common.SampleSource.QuantileMatrix(Samples, Quantiles));
            }
        }

        public IList<string> QuantileNames
        {
            // The labels come from the preset's probabilities computed on the first sample,
            // formatted as percents with at most one decimal (0.025 becomes 2.5%). The list is
            // empty when there are no samples.
            get { return Samples.Count == 0 ? new string[0] : new IxmeRa.Core.Statistics.Quantiles(Quantiles, Samples[0]).Quantile.Select(q => q.p.ToString("0.#%")).ToList(); }
        }

        #endregion
    }
}
