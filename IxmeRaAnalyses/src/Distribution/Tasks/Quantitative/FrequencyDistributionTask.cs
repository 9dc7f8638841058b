using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using CoreFrequencies = IxmeRa.Core.Statistics.Frequencies;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    /// <summary>
    /// Y's values counted in classes of equal width: the frequency table (Frequencies) and the
    /// histogram over the same classes.
    /// </summary>
    public class FrequencyDistributionTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples, IxmeRa.Analyses.Common.IHistogramBins
    {
        /// <summary>
        /// The frequency table: per class its frequency, relative frequency, density (relative
        /// frequency / width) and the cumulative ones, each column shown by its option. The
        /// classes are chosen (Classes) or, until they are, 010's Frequencies.ChooseBest.
        /// </summary>
        public class FrequencyDistributionSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Classes")]
            private CoreFrequencies.BinSpec? _classes;

            [PersistMember("ShowFrequencyTable")]
            private bool _showFrequencyTable = true;

            [PersistMember("ShowFrequency")]
            private bool _showFrequency = true;

            [PersistMember("ShowRelativeFrequency")]
            private bool _showRelativeFrequency = true;

            [PersistMember("ShowFrequencyDensity")]
            private bool _showFrequencyDensity;

            [PersistMember("ShowCumulativeFrequency")]
            private bool _showCumulativeFrequency;

            [PersistMember("ShowCumulativeRelativeFrequency")]
            private bool _showCumulativeRelativeFrequency = true;

            [PersistMember("RelativeFrequencyFormat")]
            private Format _relativeFrequencyFormat = Format.Proportion;

            [PersistMember("ShowAdvancedOptions")]
            private bool _showAdvancedOptions;

            /// <summary>
            /// The classes: start, width and count; the best for Y until a start and width are chosen
            /// (the pane writes back the no-Y classes it reads, NaN start and width).
            /// </summary>
            public CoreFrequencies.BinSpec Classes
            {
                get { return _classes?.Width > 0 && !double.IsNaN(_classes.Value.Start) ? _classes.Value : Cached(() => YSamples.Of(this).Controller.Y == null ? new CoreFrequencies.BinSpec(double.NaN, double.NaN, 0) : CoreFrequencies.ChooseBest(Sample)); }
                set { SetOption(ref _classes, value); }
            }

            public bool ShowFrequencyTable { get { return _showFrequencyTable; } set { SetOption(ref _showFrequencyTable, value); } }
            public bool ShowFrequency { get { return _showFrequency; } set { SetOption(ref _showFrequency, value); } }
            public bool ShowRelativeFrequency { get { return _showRelativeFrequency; } set { SetOption(ref _showRelativeFrequency, value); } }
            public bool ShowFrequencyDensity { get { return _showFrequencyDensity; } set { SetOption(ref _showFrequencyDensity, value); } }
            public bool ShowCumulativeFrequency { get { return _showCumulativeFrequency; } set { SetOption(ref _showCumulativeFrequency, value); } }
            public bool ShowCumulativeRelativeFrequency { get { return _showCumulativeRelativeFrequency; } set { SetOption(ref _showCumulativeRelativeFrequency, value); } }
            public bool ShowAdvancedOptions { get { return _showAdvancedOptions; } set { SetOption(ref _showAdvancedOptions, value); } }

            /// <summary>
            /// Relative frequencies as proportions or percents.
            /// </summary>
            public Format RelativeFrequencyFormat
            {
                get { return _relativeFrequencyFormat; }
                set { SetOption(ref _relativeFrequencyFormat, value); }
            }

            public void CustomizeOptions()
            {
                ShowAdvancedOptions = !ShowAdvancedOptions;
            }

            /// <summary>
            /// Suggest Classes: the classes Frequencies.ChooseBest picks for the data.
            /// </summary>
            public void DetermineBestBins()
            {
                Classes = CoreFrequencies.ChooseBest(Sample);
            }

            /// <summary>
            /// The classes from the variable's scale (Frequencies.FromScale).
            /// </summary>
            public void UseScaleForBins()
            {
                Classes = CoreFrequencies.FromScale(Sample);
            }

            private Sample Sample
            {
                get { return YSamples.Of(this).Y; }
            }

            public CoreFrequencies Frequencies
            {
                get { return Cached(() => new CoreFrequencies(Sample, Classes)); }
            }
        }

        public class HistogramPlotTask : IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>
        {
        }

        [PersistMember("Frequencies")]
        private FrequencyDistributionSubTask _frequencies;

        [PersistMember("Histogram")]
        private HistogramPlotTask _histogram;

        public FrequencyDistributionTask()
        {
            Frequencies = new FrequencyDistributionSubTask();
        }

        public FrequencyDistributionSubTask Frequencies
        {
            get { return _frequencies; }
            set { SetOption(ref _frequencies, value); }
        }

        public HistogramPlotTask Histogram
        {
            get { return _histogram; }
            set { SetOption(ref _histogram, value); }
        }

        CoreFrequencies.BinSpec IxmeRa.Analyses.Common.IHistogramBins.Bins
        {
            get { return Frequencies != null ? Frequencies.Classes : CoreFrequencies.ChooseBest(YSamples.Of(this).Y); }
        }

        public IList<Sample> Samples
        {
            get { return YSamples.Samples(this); }
        }

        public IList<string> SampleLabels
        {
            get { return null; }
        }

        public Sample StyleBy
        {
            get { return null; }
        }
    }
}
