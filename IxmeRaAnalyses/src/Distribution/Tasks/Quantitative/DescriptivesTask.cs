/*
 * Reports the descriptive statistics of a quantitative Y and supplies the samples for its
 * univariate plot. The persisted Show flags and options pass through SetOption when set. The plain
 * statistics forward on every read to the Summary of YSamples.Of(this).Y. The mean and median
 * estimators and the quantile list are memoized with Cached from YSamples.Values(this) and the
 * chosen confidence levels or quantile set. The ISamples members hand out the same YSamples data
 * to the plot subtask.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    /// <summary>
    /// The descriptive statistics of Y (010's Summary over the values without missing ones) in
    /// three tables, each column shown by its Show* option: the moments (N, sum, mean with its
    /// t-based CI and SE, geometric and harmonic means, SD, CV, variance, skewness and excess
    /// kurtosis with the small-sample adjustments (Joanes &amp; Gill's G1 and G2), mean absolute
    /// deviation), the median and quartiles (minimum, quartiles by linear interpolation, median
    /// with its Thompson-Savur CI, maximum, IQR, range, median absolute deviation, mode) and a
    /// predefined set of quantiles; and the univariate (box / dot / mean) plot.
    /// </summary>
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        /// <summary>
        /// Its type argument is this class, which provides the samples through its ISamples
        /// members.
        /// </summary>
        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>
        {
        }

        [PersistMember("UnivariatePlot")]
        private UnivariatePlotTask _univariatePlot;

        /// <summary>
        /// Of the Show flags below, only mean, mean CI, SD, skewness, kurtosis, minimum, Q1,
        /// median, Q3 and maximum start true; the rest, including ShowMoments, ShowMedianQuartiles
        /// and ShowQuantiles, start false.
        /// </summary>
        [PersistMember("ShowMoments")]
        private bool _showMoments;

        [PersistMember("ShowSum")]
        private bool _showSum;

        [PersistMember("ShowMean")]
        private bool _showMean = true;

        [PersistMember("ShowMeanCI")]
        private bool _showMeanCI = true;

        [PersistMember("ShowMeanSE")]
        private bool _showMeanSE;

        [PersistMember("ShowGeometricMean")]
        private bool _showGeometricMean;

        [PersistMember("ShowHarmonicMean")]
        private bool _showHarmonicMean;

        [PersistMember("ShowSD")]
        private bool _showSD = true;

        [PersistMember("ShowCV")]
        private bool _showCV;

        [PersistMember("ShowVariance")]
        private bool _showVariance;

        [PersistMember("ShowSkewness")]
        private bool _showSkewness = true;

        [PersistMember("ShowKurtosis")]
        private bool _showKurtosis = true;

        [PersistMember("ShowMeanAD")]
        private bool _showMeanAD;

        [PersistMember("ShowMedianQuartiles")]
        private bool _showMedianQuartiles;

        [PersistMember("ShowMinimum")]
        private bool _showMinimum = true;

        [PersistMember("ShowQ1")]
        private bool _showQ1 = true;

        [PersistMember("ShowMedian")]
        private bool _showMedian = true;

        [PersistMember("ShowMedianCI")]
        private bool _showMedianCI;

        [PersistMember("ShowQ3")]
        private bool _showQ3 = true;

        [PersistMember("ShowMaximum")]
        private bool _showMaximum = true;

        [PersistMember("ShowIQR")]
        private bool _showIQR;

        [PersistMember("ShowRange")]
        private bool _showRange;

        [PersistMember("ShowMedianAD")]
        private bool _showMedianAD;

        [PersistMember("ShowMode")]
        private bool _showMode;

        [PersistMember("ShowQuantiles")]
        private bool _showQuantiles;

        /// <summary>
        /// The mean and median intervals each have their own level, and both start at 0.95.
        /// </summary>
        [PersistMember("MeanConfidenceLevel")]
        private ConfidenceLevel _meanConfidenceLevel = 0.95;

        [PersistMember("MedianConfidenceLevel")]
        private ConfidenceLevel _medianConfidenceLevel = 0.95;

        /// <summary>
        /// Quantile set used for DescriptivesQuantiles; deciles until changed.
        /// </summary>
        [PersistMember("Quantiles")]
        private IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles _quantiles = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Deciles;

        [PersistMember("ShowAdvancedOptions")]
        private bool _showAdvancedOptions;

        public UnivariatePlotTask UnivariatePlot
        {
            get { return _univariatePlot; }
            set { SetOption(ref _univariatePlot, value); }
        }

        /// <summary>
        /// Each setter goes through SetOption like the other options; the getters only return the
        /// field.
        /// </summary>
        public bool ShowMoments { get { return _showMoments; } set { SetOption(ref _showMoments, value); } }
        public bool ShowSum { get { return _showSum; } set { SetOption(ref _showSum, value); } }
        public bool ShowMean { get { return _showMean; } set { SetOption(ref _showMean, value); } }
        public bool ShowMeanCI { get { return _showMeanCI; } set { SetOption(ref _showMeanCI, value); } }
        public bool ShowMeanSE { get { return _showMeanSE; } set { SetOption(ref _showMeanSE, value); } }
        public bool ShowGeometricMean { get { return _showGeometricMean; } set { SetOption(ref _showGeometricMean, value); } }
        public bool ShowHarmonicMean { get { return _showHarmonicMean; } set { SetOption(ref _showHarmonicMean, value); } }
        public bool ShowSD { get { return _showSD; } set { SetOption(ref _showSD, value); } }
        public bool ShowCV { get { return _showCV; } set { SetOption(ref _showCV, value); } }
        public bool ShowVariance { get { return _showVariance; } set { SetOption(ref _showVariance, value); } }
        public bool ShowSkewness { get { return _showSkewness; } set { SetOption(ref _showSkewness, value); } }
        public bool ShowKurtosis { get { return _showKurtosis; } set { SetOption(ref _showKurtosis, value); } }
        public bool ShowMeanAD { get { return _showMeanAD; } set { SetOption(ref _showMeanAD, value); } }
        public bool ShowMedianQuartiles { get { return _showMedianQuartiles; } set { SetOption(ref _showMedianQuartiles, value); } }
        public bool ShowMinimum { get { return _showMinimum; } set { SetOption(ref _showMinimum, value); } }
        public bool ShowQ1 { get { return _showQ1; } set { SetOption(ref _showQ1, value); } }
        public bool ShowMedian { get { return _showMedian; } set { SetOption(ref _showMedian, value); } }
        public bool ShowMedianCI { get { return _showMedianCI; } set { SetOption(ref _showMedianCI, value); } }
        public bool ShowQ3 { get { return _showQ3; } set { SetOption(ref _showQ3, value); } }
        public bool ShowMaximum { get { return _showMaximum; } set { SetOption(ref _showMaximum, value); } }
        public bool ShowIQR { get { return _showIQR; } set { SetOption(ref _showIQR, value); } }
        public bool ShowRange { get { return _showRange; } set { SetOption(ref _showRange, value); } }
        public bool ShowMedianAD { get { return _showMedianAD; } set { SetOption(ref _showMedianAD, value); } }
        public bool ShowMode { get { return _showMode; } set { SetOption(ref _showMode, value); } }
        public bool ShowQuantiles { get { return _showQuantiles; } set { SetOption(ref _showQuantiles, value); } }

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

        public IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles Quantiles
        {
            get { return _quantiles; }
            set { SetOption(ref _quantiles, value); }
        }

        public bool ShowAdvancedOptions
        {
            get { return _showAdvancedOptions; }
            set { SetOption(ref _showAdvancedOptions, value); }
        }

        /// <summary>
        /// The pane's Customize... item: the options of each table.
        /// </summary>
        public void CustomizeOptions()
        {
            // Each call flips the flag, so calling this twice restores the previous display.
            ShowAdvancedOptions = !ShowAdvancedOptions;
        }

        #region Results

        private Summary Summary
        {
            // The Summary is looked up anew on each access and is not cached here, so every
            // statistic from N to Mode, and CV, reflects the current Y sample.
            get { return YSamples.Of(this).Y.Summary; }
        }

        public double N { get { return Summary.N; } }
        public double Sum { get { return Summary.Sum; } }
        public double Mean { get { return Summary.Mean; } }
        public double GeometricMean { get { return Summary.GeometricMean; } }
        public double HarmonicMean { get { return Summary.HarmonicMean; } }
        public double SD { get { return Summary.SD; } }
        public double Variance { get { return Summary.Variance; } }
        public double Skewness { get { return Summary.Skewness; } }
        public double Kurtosis { get { return Summary.Kurtosis; } }
        public double MeanAD { get { return Summary.MeanAD; } }
        public double Minimum { get { return Summary.Minimum; } }
        public double Q1 { get { return Summary.Q1; } }
        public double Median { get { return Summary.Median; } }
        public double Q3 { get { return Summary.Q3; } }
        public double Maximum { get { return Summary.Maximum; } }
        public double IQR { get { return Summary.IQR; } }
        public double Range { get { return Summary.Range; } }
        public double MedianAD { get { return Summary.MedianAD; } }
        public double Mode { get { return Summary.Mode; } }

        /// <summary>
        /// SD / mean, for data on a ratio scale (a true zero) only; NaN otherwise.
        /// </summary>
        public double CV
        {
            get { return Summary.CV; }
        }

        /// <summary>
        /// The mean with its t-based confidence interval; its SE is the report's "SE.SE".
        /// </summary>
        public MeanEstimator MeanEstimator
        {
            // Two-sided interval (Bounds.Both) at MeanConfidenceLevel, built from the sample
            // values and then memoized.
            get { return Cached(() => new MeanEstimator(YSamples.Values(this), MeanConfidenceLevel, Bounds.Both)); }
        }

        public MeanEstimator SE
        {
            // Returns the same estimator instance rather than a number, so anything bound to SE
            // reaches that estimator's own members.
            get { return MeanEstimator; }
        }

        public MedianEstimator MedianEstimator
        {
            // Built like the mean estimator, but at MedianConfidenceLevel and with both bounds.
            get { return Cached(() => new MedianEstimator(YSamples.Values(this), MedianConfidenceLevel, Bounds.Both)); }
        }

        public List<Quantile> DescriptivesQuantiles
        {
            // The chosen predefined set is evaluated on the Y sample, and its Quantile list is
            // what is returned and memoized.
            get { return Cached(() => new IxmeRa.Core.Statistics.Quantiles(Quantiles, YSamples.Of(this).Y).Quantile); }
        }

        #endregion

        #region ISamples

        public IList<Sample> Samples
        {
            // The plot subtask draws its data from here, through the same YSamples helper that the
            // statistics use.
            get { return YSamples.Samples(this); }
        }

        public IList<string> SampleLabels
        {
            // No labels are given for the samples.
            get { return null; }
        }

        public Sample StyleBy
        {
            // Passes on whatever YSamples supplies for styling.
            get { return YSamples.StyleBy(this); }
        }

        #endregion
    }
}
