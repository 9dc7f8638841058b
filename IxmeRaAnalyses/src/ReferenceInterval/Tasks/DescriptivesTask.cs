/*
 * Presents the distribution of the analysed variable Y for a reference interval analysis. A task
 * holds persisted display options and child tasks for a histogram and a univariate plot, and it
 * reads summaries from the owning ReferenceIntervalAnalysis. Each sample comes from that analysis
 * on demand: Sample is Y without its missing or excluded cases, and TransformedSample exists when
 * a transformation is chosen. So these classes store options and class bounds, not data. The
 * histogram child reaches the analysis through Analysis, and the outer task goes through Owner.
 * When the analysis or Y is absent, both give null summaries, empty sample lists or null plots.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    /// <summary>
    /// The distribution of Y: its univariate plot and histogram and its moments and quartiles, as
    /// measured (DescriptivesUntransformed) and, with a transformation, transformed (Descriptives).
    /// The univariate plot shows Y as analysed (transformed when there is a transformation).
    /// </summary>
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        /// <summary>
        /// The histogram of Y over its classes (Classes: chosen, from the quantity's scale or the best
        /// for the data).
        /// </summary>
        public class FrequencyDistributionTask : IxmeRa.Analyses.Analysis.SubTask, IxmeRa.Analyses.Common.ISamples, IxmeRa.Analyses.Common.IHistogramBins
        {
            /// <summary>
            /// The histogram of Y as measured (Plot) and transformed (TransformedPlot).
            /// ShowReferenceInterval, ShowTransferredReferenceInterval and ConfidenceLevel are the pane's
            /// options for marking the limits, which the histogram plot does not draw.
            /// </summary>
            public class HistogramPlotTask : IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.ReferenceInterval.Tasks.DescriptivesTask.FrequencyDistributionTask>
            {
                [PersistMember("ShowReferenceInterval")]
                private bool _showReferenceInterval;

                [PersistMember("ShowTransferredReferenceInterval")]
                private bool _showTransferredReferenceInterval;

                /// <summary>
                /// Starts as ConfidenceLevel.NaN, so no level is set until the pane chooses one.
                /// </summary>
                [PersistMember("ConfidenceLevel")]
                private IxmeRa.Core.Statistics.Inference.ConfidenceLevel _confidenceLevel = IxmeRa.Core.Statistics.Inference.ConfidenceLevel.NaN;

                public bool ShowReferenceInterval
                {
                    get { return _showReferenceInterval; }
                    set { SetOption(ref _showReferenceInterval, value); }
                }

                public bool ShowTransferredReferenceInterval
                {
                    get { return _showTransferredReferenceInterval; }
                    set { SetOption(ref _showTransferredReferenceInterval, value); }
                }

                public IxmeRa.Core.Statistics.Inference.ConfidenceLevel ConfidenceLevel
                {
                    get { return _confidenceLevel; }
                    set { SetOption(ref _confidenceLevel, value); }
                }

                /// <summary>
                /// The histogram of the transformed Y over the best bins for it; null without a
                /// transformation.
                /// </summary>
                public IxmeRa.Statistics.Plots.Histogram TransformedPlot
                {
                    get
                    {
                        return Cached(() =>
                        {
                            // The explicit cast requires any non-null Analysis to be a
                            // ReferenceIntervalAnalysisController.Analysis. A null Analysis, a
                            // null ReferenceIntervalAnalysis or no transformation each end in a
                            // null plot.
                            var tasks = Analysis == null ? null : ((ReferenceIntervalAnalysisController.Analysis)Analysis).ReferenceIntervalAnalysis;
                            var sample = tasks == null ? null : tasks.TransformedSample;
                            if (sample == null)
                                return null;
                            // Bins come from Frequencies.ChooseBest on the transformed values, not
                            // from Classes. Classes is derived from Y as measured, so its bins
                            // would not match transformed values. Histogram type, style and data
                            // labels follow this task's own options.
                            var plot = new IxmeRa.Statistics.Plots.Histogram(new[] { sample }, Frequencies.ChooseBest(sample), Type) { Style = Style, ShowDataLabels = LabelFrequencies };
                            plot.Plots[0].Label = sample.Quantity.FullName;
                            // A normal curve fitted to the transformed sample is overlaid only
                            // when FitDistribution is on.
                            if (FitDistribution)
                                plot.DistributionPlotOverlays.Add(IxmeRa.Statistics.Plots.Histogram.DistributionPlot.Normal(sample));
                            plot.XAxis.Title = sample.Quantity.FullName;
                            return plot;
                        });
                    }
                }
            }

            [PersistMember("Histogram")]
            private HistogramPlotTask _histogram;

            /// <summary>
            /// NaN start, NaN width and count 0 mean no classes have been chosen, so Classes falls
            /// back to the best bins for the current data.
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
            /// The classes chosen; until some are, the best for Y (Frequencies.ChooseBest).
            /// </summary>
            public Frequencies.BinSpec Classes
            {
                get
                {
                    // Stored classes are used only when all three fields are usable. For example,
                    // start 10, width 2, count 5 is returned as is, while width 0 or count 0 falls
                    // through to the data.
                    if (!double.IsNaN(_start) && _width > 0 && _count > 0)
                        return new Frequencies.BinSpec(_start, _width, _count);
                    var sample = Tasks == null ? null : Tasks.Sample;
                    // Without a sample, a spec of NaN start, NaN width and zero count stands for
                    // no classes instead of null.
                    return sample == null ? new Frequencies.BinSpec(double.NaN, double.NaN, 0) : Frequencies.ChooseBest(sample);
                }
                set
                {
                    // Unchanged classes raise no notification. A NaN start or width never equals
                    // itself, so a spec holding NaN always takes the write path.
                    if (value.Start == _start && value.Width == _width && value.Count == _count)
                        return;
                    // Once a spec with a start, a positive width and a positive count is stored,
                    // the getter stops following the data. Later changes to Y keep these classes
                    // until new ones are set.
                    _start = value.Start;
                    _width = value.Width;
                    _count = value.Count;
                    // The three fields bypass SetOption, so the property change is raised here by
                    // hand, followed by OptionChanged.
                    OnPropertyChanged("Classes");
                    OptionChanged();
                }
            }

            /// <summary>
            /// Reaches the analysis through Analysis with an explicit cast, unlike the outer task's
            /// Tasks, which uses Owner; null when there is no Analysis.
            /// </summary>
            ReferenceIntervalAnalysis Tasks
            {
                get { return Analysis == null ? null : ((ReferenceIntervalAnalysisController.Analysis)Analysis).ReferenceIntervalAnalysis; }
            }

            /// <summary>
            /// The best classes for Y's values.
            /// </summary>
            public void DetermineBestBins()
            {
                // Stores the best classes for the current Y, which pins them (see the setter);
                // does nothing without a sample.
                if (Tasks != null && Tasks.Sample != null)
                    Classes = Frequencies.ChooseBest(Tasks.Sample);
            }

            /// <summary>
            /// The classes of Y's quantity's suggested scale.
            /// </summary>
            public void UseScaleForBins()
            {
                // Also pins the classes, here to the quantity's scale; does nothing without a
                // sample.
                if (Tasks != null && Tasks.Sample != null)
                    Classes = Frequencies.FromScale(Tasks.Sample);
            }

            Frequencies.BinSpec IxmeRa.Analyses.Common.IHistogramBins.Bins
            {
                get { return Classes; }
            }

            IList<Sample> IxmeRa.Analyses.Common.ISamples.Samples
            {
                // The histogram's sample is Y as measured, never transformed, so it matches
                // Classes. Returns an empty list, not null, when there is no sample.
                get { return Tasks == null || Tasks.Sample == null ? new List<Sample>() : new List<Sample> { Tasks.Sample }; }
            }

            /// <summary>
            /// No per-sample labels and no styling variable for the histogram.
            /// </summary>
            IList<string> IxmeRa.Analyses.Common.ISamples.SampleLabels
            {
                get { return null; }
            }

            Sample IxmeRa.Analyses.Common.ISamples.StyleBy
            {
                get { return null; }
            }
        }

        /// <summary>
        /// Adds nothing to the common univariate plot task; it fixes DescriptivesTask as the owner,
        /// whose ISamples gives the plot its sample.
        /// </summary>
        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ReferenceInterval.Tasks.DescriptivesTask>
        {
        }

        [PersistMember("FrequencyDistribution")]
        private FrequencyDistributionTask _frequencyDistribution;

        [PersistMember("UnivariatePlot")]
        private UnivariatePlotTask _univariatePlot;

        [PersistMember("ShowMoments")]
        private bool _showMoments;

        [PersistMember("ShowMedianQuartiles")]
        private bool _showMedianQuartiles;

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

        /// <summary>
        /// Null when the owner is not a ReferenceIntervalAnalysis, since as yields null instead of
        /// throwing.
        /// </summary>
        ReferenceIntervalAnalysis Tasks
        {
            get { return Owner as ReferenceIntervalAnalysis; }
        }

        /// <summary>
        /// The summary of Y as measured.
        /// </summary>
        public Summary DescriptivesUntransformed
        {
            // Summary of Y without its missing and excluded cases; null without an analysis or Y.
            get { return Tasks == null || Tasks.Sample == null ? null : Tasks.Sample.Summary; }
        }

        /// <summary>
        /// The summary of Y transformed; null without a transformation.
        /// </summary>
        public Summary Descriptives
        {
            get { return Tasks == null || Tasks.TransformedSample == null ? null : Tasks.TransformedSample.Summary; }
        }

        IList<Sample> IxmeRa.Analyses.Common.ISamples.Samples
        {
            // The univariate plot's sample is WorkingSample: Y transformed when a transformation
            // is set, Y otherwise. The histogram's Samples, by contrast, is always untransformed.
            get { return Tasks == null || Tasks.WorkingSample == null ? new List<Sample>() : new List<Sample> { Tasks.WorkingSample }; }
        }

        IList<string> IxmeRa.Analyses.Common.ISamples.SampleLabels
        {
            get { return null; }
        }

        Sample IxmeRa.Analyses.Common.ISamples.StyleBy
        {
            get { return null; }
        }
    }
}
