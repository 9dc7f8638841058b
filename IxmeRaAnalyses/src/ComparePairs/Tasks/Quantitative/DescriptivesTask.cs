/*
 * Describes each quantitative measurement and the pairwise differences. Persisted Show flags
 * choose which statistics the tables display. The results read the model through QuantitativeTask:
 * each sample becomes one SampleDescriptives row that carries its summary, a t interval for the
 * mean and an interval for the median, each at its own confidence level. The ISamples members hand
 * the same samples to the univariate plot subtask. The quantile matrix and its column names both
 * follow the chosen predefined quantiles.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs.Tasks.Quantitative
{
    /// <summary>
    /// Descriptive statistics of each measurement and of the pairs' differences (moments, median
    /// and quartiles, quantiles), and the univariate plot of the measurements with each subject's
    /// observations connected.
    /// </summary>
    public class DescriptivesTask : QuantitativeTask, Common.ISamples
    {
        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>
        {
        }

        /// <summary>
        /// One row of the tables: a measurement's summary, its mean with the t interval and its
        /// median with the distribution-free interval.
        /// </summary>
        public class SampleDescriptives
        {
            /// <summary>
            /// Builds the whole row at construction, reading the task's confidence levels at that
            /// moment.
            /// </summary>
            internal SampleDescriptives(string name, Sample sample, DescriptivesTask task)
            {
                Name = name;
                Descriptives = sample.Summary;
                double n = Descriptives.N;
                var level = task.MeanConfidenceLevel;
                // The t quantiles use n − 1 degrees of freedom; with one observation or an
                // unspecified level both are NaN, so the interval limits are NaN while the mean
                // itself is kept.
                var q = n > 1 && level.IsSpecified ? new TDistribution(n - 1).Quantiles(level.Alpha, Bounds.Both) : new Interval(double.NaN, double.NaN);
                // The limits are mean + q.a·SE and mean + q.b·SE: with 10 observations at 95%,
                // quantiles of about ±2.262, mean 5 and SE 0.5 give about 3.869 to 6.131.
                MeanEstimator = new Estimator(Descriptives.Mean, new ConfidenceInterval(level, new Interval(Descriptives.Mean + q.a * Descriptives.MeanSE, Descriptives.Mean + q.b * Descriptives.MeanSE)));
                // The median interval reuses the box plot's computation at the separate median
                // level, so its level can differ from the mean's.
                MedianEstimator = new Estimator(Descriptives.Median, Common.UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask.MedianCI(sample, task.MedianConfidenceLevel));
            }

            public string Name { get; private set; }
            public Summary Descriptives { get; private set; }
            public Estimator MeanEstimator { get; private set; }
            public Estimator MedianEstimator { get; private set; }
        }

        [PersistMember("ShowMoments")]
        private bool _showMoments;

        [PersistMember("ShowMedianQuartiles")]
        private bool _showMedianQuartiles;

        [PersistMember("ShowAdvancedOptions")]
        private bool _showAdvancedOptions;

        /// <summary>
        /// On by default: mean, its interval and standard error, SD, median, minimum, maximum, Q1
        /// and Q3; the other statistics start off.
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
        /// Both levels start at 95% and are set independently; the mean's feeds the t interval and
        /// the median's the median interval.
        /// </summary>
        [PersistMember("MeanConfidenceLevel")]
        private ConfidenceLevel _meanConfidenceLevel = 0.95;

        [PersistMember("MedianConfidenceLevel")]
        private ConfidenceLevel _medianConfidenceLevel = 0.95;

        /// <summary>
        /// The predefined set used by both QuantileMatrix and QuantileNames.
        /// </summary>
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
            // Toggles, so a second click hides the options again.
            ShowAdvancedOptions = !ShowAdvancedOptions;
        }

        #region Results

        public IList<Sample> Samples
        {
            // An empty list rather than null without a model, so Count and QuantileNames stay
            // valid.
            get { return Model == null ? new Sample[0] : Model.Samples; }
        }

        public IList<string> SampleLabels
        {
            get { return Model == null ? null : Model.Names; }
        }

        /// <summary>
        /// Null: the plot gets no sample to style its points by.
        /// </summary>
        public Sample StyleBy
        {
            get { return null; }
        }

        /// <summary>
        /// The number of subjects with every measurement.
        /// </summary>
        public double N
        {
            // Zero without a model.
            get { return Model == null ? 0 : Model.N; }
        }

        public IList<SampleDescriptives> DescriptivesByGroup
        {
            // One row per sample, named by the model name at the same position, so Samples and
            // Model.Names must stay aligned; null without a model.
            get { return Cached(() => Model == null ? null : Samples.Select((s, i) => new SampleDescriptives(Model.Names[i], s, this)).ToList()); }
        }

        /// <summary>
        /// The differences' row (two measurements only).
        /// </summary>
        public SampleDescriptives DescriptivesDifferences
        {
            // Named after the difference sample's quantity; null when there is no difference
            // sample.
            get { return Cached(() => DifferenceSample == null ? null : new SampleDescriptives(DifferenceSample.Quantity.Name, DifferenceSample, this)); }
        }

        public double[,] QuantileMatrix
        {
            get
            {
                // Computed over every sample for the chosen predefined quantiles.
                return Cached(() => Common.SampleSource.QuantileMatrix(Samples, Quantiles));
            }
        }

        public IList<string> QuantileNames
        {
            // The names come from the first sample's quantiles, so every sample is taken to share
            // the same probabilities; under the format 0.#%, 0.025 reads 2.5%.
            get { return Samples.Count == 0 ? new string[0] : new IxmeRa.Core.Statistics.Quantiles(Quantiles, Samples[0]).Quantile.Select(q => q.p.ToString("0.#%")).ToList(); }
        }

        #endregion
    }
}
