/*
 * Describes the first curve's values split by true state and, on request, every curve's threshold
 * table, all read from the DiagnosticModel of the owning RocAnalysis. Samples gives the first
 * curve's negative then positive values, and SampleLabels gives the matching level names.
 * FrequencyDistributionTask takes both from the parent instead of holding its own. The histogram's
 * classes are stored as three persisted numbers. Until those numbers form a usable spec, the
 * classes are chosen from the first curve's Y on each read. Descriptives builds a TestCutoffs per
 * curve only when at least one Show* option is on.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Statistics.Diagnostic;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance.ROC
{
    /// <summary>
    /// The test's values in the negative and the positive cases (histogram and univariate plot,
    /// one sample each) and, with any of the Show* options, the table of the 2x2 measures at every
    /// threshold of each test (Descriptives: one element per test).
    /// </summary>
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task, Common.ISamples
    {
        /// <summary>
        /// The histogram of the test in the negative and positive cases over the same classes.
        /// </summary>
        public class FrequencyDistributionTask : IxmeRa.Analyses.Analysis.SubTask, Common.ISamples, Common.IHistogramBins
        {
            /// <summary>
            /// Adds a decision-threshold switch to the shared histogram plot subtask.
            /// </summary>
            public class HistogramPlotTask : Common.HistogramPlotTask<FrequencyDistributionTask>
            {
                [PersistMember("ShowDecisionThreshold")]
                private bool _showDecisionThreshold;

                public bool ShowDecisionThreshold
                {
                    get { return _showDecisionThreshold; }
                    set { SetOption(ref _showDecisionThreshold, value); }
                }
            }

            [PersistMember("Histogram")]
            private HistogramPlotTask _histogram;

            /// <summary>
            /// NaN start, NaN width and zero count mean no classes have been chosen, so Classes
            /// picks them automatically.
            /// </summary>
            [PersistMember("ClassesStart")]
            private double _start = double.NaN;

            [PersistMember("ClassesWidth")]
            private double _width = double.NaN;

            [PersistMember("ClassesCount")]
            private int _count;

            public HistogramPlotTask Histogram
            {
                get { return _histogram; }
                set { SetOption(ref _histogram, value); }
            }

            /// <summary>
            /// The classes chosen; until some are, the best for the test's values (Frequencies.ChooseBest).
            /// </summary>
            public Frequencies.BinSpec Classes
            {
                get
                {
                    // Stored classes count only when all three are usable, e.g. start 0, width
                    // 0.5, count 10 is used as is, while width 0 or count 0 falls back to
                    // automatic choice.
                    if (!double.IsNaN(_start) && _width > 0 && _count > 0)
                        return new Frequencies.BinSpec(_start, _width, _count);
                    var y = Y;
                    // No data gives an empty spec (NaN, NaN, 0) rather than null.
                    return y == null ? new Frequencies.BinSpec(double.NaN, double.NaN, 0) : Frequencies.ChooseBest(y);
                }
                set
                {
                    // Does nothing when the spec is unchanged; since NaN never equals NaN, a spec
                    // with a NaN start always counts as a change.
                    if (value.Start == _start && value.Width == _width && value.Count == _count)
                        return;
                    // All three fields are written before any notice, so the property notice and
                    // OptionChanged see the complete new spec.
                    _start = value.Start;
                    _width = value.Width;
                    _count = value.Count;
                    OnPropertyChanged("Classes");
                    OptionChanged();
                }
            }

            /// <summary>
            /// Explicit interface member, so code reading IHistogramBins gets the same Classes.
            /// </summary>
            Frequencies.BinSpec Common.IHistogramBins.Bins
            {
                get { return Classes; }
            }

            /// <summary>
            /// The first test's values in the cases counted.
            /// </summary>
            Sample Y
            {
                get
                {
                    // A missing parent, analysis or model, or a model with no curves, gives null,
                    // and then no automatic classes.
                    var model = ((DescriptivesTask)Parent)?.Roc?.Model;
                    return model == null || model.Curves.Count == 0 ? null : model.Curves[0].Y;
                }
            }

            public void DetermineBestBins()
            {
                // Writes ChooseBest's spec into the stored fields, so afterwards Classes no longer
                // follows Y.
                if (Y != null)
                    Classes = Frequencies.ChooseBest(Y);
            }

            /// <summary>
            /// The classes of the test's quantity's suggested scale.
            /// </summary>
            public void UseScaleForBins()
            {
                // Like DetermineBestBins but taken from the quantity's scale; nothing happens
                // without data.
                if (Y != null)
                    Classes = Frequencies.FromScale(Y);
            }

            public IList<Sample> Samples
            {
                // Taken from the parent, so the histogram counts the same two samples the parent
                // reports.
                get { return ((DescriptivesTask)Parent).Samples; }
            }

            public IList<string> SampleLabels
            {
                get { return ((DescriptivesTask)Parent).SampleLabels; }
            }

            public Sample StyleBy
            {
                // No sample is used to style the points.
                get { return null; }
            }
        }

        public class UnivariatePlotTask : Common.UnivariatePlotTask<DescriptivesTask>
        {
        }

        [PersistMember("FrequencyDistribution")]
        private FrequencyDistributionTask _frequencyDistribution;

        [PersistMember("UnivariatePlot")]
        private UnivariatePlotTask _univariatePlot;

        [PersistMember("ShowCounts")]
        private bool _showCounts;

        [PersistMember("ShowSensitivitySpecificity")]
        private bool _showSensitivitySpecificity;

        [PersistMember("ShowLikelihoodRatio")]
        private bool _showLikelihoodRatio;

        [PersistMember("ShowPredictiveValue")]
        private bool _showPredictiveValue;

        [PersistMember("ShowOddsRatio")]
        private bool _showOddsRatio;

        [PersistMember("ShowYoudenJ")]
        private bool _showYoudenJ;

        public FrequencyDistributionTask FrequencyDistribution
        {
            get { return _frequencyDistribution; }
            set { SetOption(ref _frequencyDistribution, value); }
        }

        public UnivariatePlotTask UnivariatePlot
        {
            get { return _univariatePlot; }
            set { SetOption(ref _univariatePlot, value); }
        }

        public bool ShowCounts
        {
            get { return _showCounts; }
            set { SetOption(ref _showCounts, value); }
        }

        public bool ShowSensitivitySpecificity
        {
            get { return _showSensitivitySpecificity; }
            set { SetOption(ref _showSensitivitySpecificity, value); }
        }

        public bool ShowLikelihoodRatio
        {
            get { return _showLikelihoodRatio; }
            set { SetOption(ref _showLikelihoodRatio, value); }
        }

        public bool ShowPredictiveValue
        {
            get { return _showPredictiveValue; }
            set { SetOption(ref _showPredictiveValue, value); }
        }

        public bool ShowOddsRatio
        {
            get { return _showOddsRatio; }
            set { SetOption(ref _showOddsRatio, value); }
        }

        public bool ShowYoudenJ
        {
            get { return _showYoudenJ; }
            set { SetOption(ref _showYoudenJ, value); }
        }

        internal Tasks.RocAnalysis Roc
        {
            get { return (Tasks.RocAnalysis)Owner; }
        }

        /// <summary>
        /// The first test's values in the negative, then the positive cases.
        /// </summary>
        public IList<Sample> Samples
        {
            get
            {
                var model = Roc.Model;
                // Negative first, then positive, matching the order of SampleLabels; with no model
                // there are no samples.
                return model == null ? new Sample[0] : new[] { model.Curves[0].Negative, model.Curves[0].Positive };
            }
        }

        public IList<string> SampleLabels
        {
            get
            {
                var model = Roc.Model;
                // 1 - positive is the other of the two levels, e.g. PositiveLevel 1 gives level
                // 0's label, then level 1's.
                int positive = model.PositiveLevel;
                return new[] { model.Levels.GetLevel(1 - positive).ToString(), model.Levels.GetLevel(positive).ToString() };
            }
        }

        public Sample StyleBy
        {
            get { return null; }
        }

        /// <summary>
        /// Per test, its curve and its table by threshold; null (hidden) when no measure is shown.
        /// </summary>
        public IList<TestCutoffs> Descriptives
        {
            get
            {
                // Checked before Cached, so with every option off nothing is computed and the
                // result is null.
                if (!(ShowCounts || ShowSensitivitySpecificity || ShowLikelihoodRatio || ShowPredictiveValue || ShowOddsRatio || ShowYoudenJ))
                    return null;
                // Cutoffs gets the analysis's prevalence here, whereas the ROC plot passes NaN.
                return Cached(() => Roc.Model.Curves.Select(c => new TestCutoffs(c, c.Cutoffs(Roc.Prevalence))).ToList());
            }
        }

        /// <summary>
        /// Pairs a curve with its accuracy measures at each threshold.
        /// </summary>
        public class TestCutoffs
        {
            internal TestCutoffs(DiagnosticModel.Curve curve, IList<DiagnosticAccuracy> cutoffs)
            {
                Curve = curve;
                Cutoffs = cutoffs;
            }

            public DiagnosticModel.Curve Curve { get; private set; }
            public IList<DiagnosticAccuracy> Cutoffs { get; private set; }
        }
    }
}
