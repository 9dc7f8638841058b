/*
 * Describes the process variable phase by phase. The phase samples come from the analysis's
 * ProcessData, and the nested subtasks read them back through their parent.
 * FrequencyDistributionTask picks one bin layout for the pooled observations of all phases and
 * draws a histogram per phase over it. The univariate plot task is a plain specialisation of the
 * common one, and Descriptives maps each sample to its Summary.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    /// <summary>
    /// The distribution of the process variable, phase by phase: histogram, univariate plot and
    /// descriptives (010's Summary: moments, quartiles).
    /// </summary>
    public class DistributionTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        /// <summary>
        /// The histogram: bins chosen by 010's Frequencies.ChooseBest (AutoDetermineBins), or
        /// the Classes the pane gives (start, width, count; the best ones until given).
        /// </summary>
        public class FrequencyDistributionTask : IxmeRa.Analyses.Analysis.SubTask, IxmeRa.Analyses.Common.ISamples, IxmeRa.Analyses.Common.IHistogramBins
        {
            public class HistogramPlotTask : IxmeRa.Analyses.Common.HistogramPlotTask<FrequencyDistributionTask>
            {
            }

            [PersistMember("Histogram")]
            private HistogramPlotTask _histogram;

            [PersistMember("AutoDetermineBins")]
            private bool _autoDetermineBins = true;

            /// <summary>
            /// Null until classes are stored. A stored layout is used only when AutoDetermineBins
            /// is false and it has at least one class.
            /// </summary>
            [PersistMember("Classes")]
            private Frequencies.BinSpec? _classes;

            /// <summary>
            /// Only the histogram subtask is created here; the other settings keep their field
            /// defaults.
            /// </summary>
            public FrequencyDistributionTask()
            {
                Histogram = new HistogramPlotTask();
            }

            public HistogramPlotTask Histogram
            {
                get { return _histogram; }
                set { SetOption(ref _histogram, value); }
            }

            public bool AutoDetermineBins
            {
                get { return _autoDetermineBins; }
                set { SetOption(ref _autoDetermineBins, value); }
            }

            public Frequencies.BinSpec Classes
            {
                // Returns the stored classes whenever any are stored, even while AutoDetermineBins
                // is on. Otherwise it returns the layout Bins computes, so the pane starts from
                // the best bins.
                get { return _classes ?? Bins; }
                set { SetOption(ref _classes, value); }
            }

            public void DetermineBestBins()
            {
                AutoDetermineBins = true;
            }

            public void UseScaleForBins()
            {
                // Only clears the flag. Until Classes is set with a nonzero count, Bins still
                // falls back to ChooseBest.
                AutoDetermineBins = false;
            }

            DistributionTask Distribution
            {
                get { return (DistributionTask)Parent; }
            }

            public IList<Sample> Samples { get { return Distribution.Samples; } }
            public IList<string> SampleLabels { get { return Distribution.SampleLabels; } }
            public Sample StyleBy { get { return null; } }

            public Frequencies.BinSpec Bins
            {
                // The lifted comparison is false when _classes is null, so null and a zero count
                // both lead to ChooseBest over every phase's values pooled. The layout is
                // recomputed on each read, once per phase in Plots.
                get { return AutoDetermineBins || !(_classes?.Count >= 1) ? Frequencies.ChooseBest(DatasetHelpers.CreateSample(Samples.SelectMany(s => s.Iterator).ToArray())) : _classes.Value; }
            }

            public Histogram Plot
            {
                get { return Histogram == null ? null : Histogram.Plot; }
            }

            /// <summary>
            /// A histogram per phase, over the same bins.
            /// </summary>
            public List<Histogram> Plots
            {
                get
                {
                    if (Histogram == null)
                        return null;
                    var plots = new List<Histogram>();
                    for (int i = 0; i < Samples.Count; i++)
                    {
                        // Each phase gets its own one-sample Histogram but shares Bins, so bars
                        // line up across phases. Type, style and data labels come from the
                        // histogram task.
                        var plot = new Histogram(new[] { Samples[i] }, Bins, Histogram.Type) { Style = Histogram.Style, ShowDataLabels = Histogram.LabelFrequencies };
                        // Assumes SampleLabels, when given, has one entry per sample.
                        plot.Plots[0].Label = SampleLabels == null ? null : SampleLabels[i];
                        if (Histogram.FitDistribution)
                            plot.DistributionPlotOverlays.Add(IxmeRa.Statistics.Plots.Histogram.DistributionPlot.Normal(Samples[i]));
                        plots.Add(plot);
                    }
                    return plots;
                }
            }
        }

        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<DistributionTask>
        {
        }

        [PersistMember("FrequencyDistribution")]
        private FrequencyDistributionTask _frequencyDistribution;

        [PersistMember("UnivariatePlot")]
        private UnivariatePlotTask _univariatePlot;

        [PersistMember("ShowMoments")]
        private bool _showMoments = true;

        [PersistMember("ShowMedianQuartiles")]
        private bool _showMedianQuartiles = true;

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

        internal ProcessData Data
        {
            get { return ((ProcessControlAnalysisController.Analysis)Analysis).Data; }
        }

        public IList<Sample> Samples { get { return Data.Samples; } }

        public IList<string> SampleLabels
        {
            // Returns null rather than a list of nulls when no phase has a label.
            get { return Data.Phases.Any(p => p.Label != null) ? Data.Phases.Select(p => p.Label).ToList() : null; }
        }

        public Sample StyleBy { get { return null; } }

        /// <summary>
        /// The summary of each phase.
        /// </summary>
        public List<Summary> Descriptives
        {
            // One Summary per phase sample, in the order of Samples and SampleLabels, kept through
            // Cached.
            get { return Cached(() => Samples.Select(s => s.Summary).ToList()); }
        }
    }
}
