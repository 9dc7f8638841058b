/*
 * Persists the display options of the paired contingency table and its frequency plot, and exposes
 * read-only views of the counts. The counts are not computed here: PairedCounts is read from the
 * owning Compare Pairs analysis's Categorical part. N, PairedContingencyTable and the nested plot
 * all derive from it. The nested FrequencyPlotTask builds a column frequency plot from the paired
 * table, using the Compare Groups task's Transposed helper when By is Y.
 */
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using FreqPlot = IxmeRa.Statistics.Plots.FrequencyPlot;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs.Tasks.Categorical
{
    /// <summary>
    /// The paired contingency table of two categorical measurements (counts and proportions of the
    /// total) and its frequency plot.
    /// </summary>
    public class FrequenciesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FrequencyPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// X plots the paired table as it is; Y swaps its rows and columns before plotting.
            /// </summary>
            public enum Bys
            {
                X,
                Y,
            }

            public enum Distributions
            {
                Marginal,
            }

            /// <summary>
            /// Persisted with the other plot options; Plot passes FreqPlot.Styles.Column to the
            /// plot itself.
            /// </summary>
            public enum Styles
            {
                Clustered,
                Stacked,
            }

            [PersistMember("By")]
            private Bys _by;

            [PersistMember("Distribution")]
            private Distributions _distribution;

            [PersistMember("LabelFrequencies")]
            private bool _labelFrequencies;

            [PersistMember("Style")]
            private Styles _style;

            [PersistMember("Type")]
            private FreqPlot.AxisTypes _type;

            public Bys By
            {
                get { return _by; }
                set { SetOption(ref _by, value); }
            }

            public Distributions Distribution
            {
                get { return _distribution; }
                set { SetOption(ref _distribution, value); }
            }

            public bool LabelFrequencies
            {
                get { return _labelFrequencies; }
                set { SetOption(ref _labelFrequencies, value); }
            }

            public Styles Style
            {
                get { return _style; }
                set { SetOption(ref _style, value); }
            }

            /// <summary>
            /// The units of the frequency axis.
            /// </summary>
            public FreqPlot.AxisTypes Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            /// <summary>
            /// The frequencies of the second measurement's categories by the first's (X) or the
            /// transposed table (Y); null without a paired table.
            /// </summary>
            public FreqPlot Plot
            {
                get
                {
                    // Built through Cached, so the plot and its axes are recomputed only when the
                    // cached value is rebuilt rather than on every read.
                    return Cached(() =>
                    {
                        var counts = ((FrequenciesTask)Parent).PairedCounts;
                        // Table is null unless there are exactly two measurements, so three or
                        // more measurements give no plot.
                        if (counts == null || counts.Table == null)
                            return null;
                        var table = counts.Table;
                        if (By == Bys.Y)
                            table = CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask.Transposed(table);
                        // Type sets the units of the frequency axis, for example counts or
                        // proportions.
                        var plot = new FreqPlot(table, FreqPlot.Styles.Column, Type);
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }
        }

        /// <summary>
        /// The ribbon's frequency plot gallery (its More... button passes A).
        /// </summary>
        public enum GalleryIds
        {
            /// <summary>
            /// FrequencyPlotClustered and Default equal Clustered, and FrequencyPlotStacked equals
            /// StackedBarPlot, so those names give the same values as their targets.
            /// </summary>
            Clustered,
            StackedBarPlot,
            A,
            Frequencies,
            FrequencyPlotClustered = Clustered,
            FrequencyPlotStacked = StackedBarPlot,
            Default = Clustered,
        }

        /// <summary>
        /// Not initialized, so FrequencyPlot is null until a plot task is assigned.
        /// </summary>
        [PersistMember("FrequencyPlot")]
        private FrequencyPlotTask _frequencyPlot;

        [PersistMember("ShowContingencyTable")]
        private bool _showContingencyTable;

        /// <summary>
        /// Counts and proportions are both shown by default, the proportions in Format.Proportion.
        /// </summary>
        [PersistMember("ShowFrequency")]
        private bool _showFrequency = true;

        [PersistMember("ShowRelativeFrequency")]
        private bool _showRelativeFrequency = true;

        [PersistMember("RelativeFrequencyFormat")]
        private Format _relativeFrequencyFormat = Format.Proportion;

        [PersistMember("ShowAdvancedOptions")]
        private bool _showAdvancedOptions;

        public FrequencyPlotTask FrequencyPlot { get { return _frequencyPlot; } set { SetOption(ref _frequencyPlot, value); } }
        public bool ShowContingencyTable { get { return _showContingencyTable; } set { SetOption(ref _showContingencyTable, value); } }
        public bool ShowFrequency { get { return _showFrequency; } set { SetOption(ref _showFrequency, value); } }
        public bool ShowRelativeFrequency { get { return _showRelativeFrequency; } set { SetOption(ref _showRelativeFrequency, value); } }
        public Format RelativeFrequencyFormat { get { return _relativeFrequencyFormat; } set { SetOption(ref _relativeFrequencyFormat, value); } }
        public bool ShowAdvancedOptions { get { return _showAdvancedOptions; } set { SetOption(ref _showAdvancedOptions, value); } }

        /// <summary>
        /// Each call flips the advanced options between shown and hidden.
        /// </summary>
        public void CustomizeOptions()
        {
            ShowAdvancedOptions = !ShowAdvancedOptions;
        }

        internal PairedCounts PairedCounts
        {
            // The null-conditional gives null when the task has no owning analysis yet; the cast
            // expects a Compare Pairs analysis.
            get { return ((ComparePairsAnalysisController.Analysis)Analysis)?.Categorical.Counts; }
        }

        /// <summary>
        /// The number of subjects with every measurement.
        /// </summary>
        public double N
        {
            // Zero without counts; otherwise the number of complete subjects, as a double.
            get { return PairedCounts == null ? 0 : PairedCounts.N; }
        }

        /// <summary>
        /// The paired table of two measurements; null otherwise.
        /// </summary>
        public ContingencyTable PairedContingencyTable
        {
            // Null without counts, and also when the counts cover more than two measurements,
            // since only a pair gets a table.
            get { return PairedCounts == null ? null : PairedCounts.Table; }
        }

        /// <summary>
        /// The table shown when the measurements are not a pair: none here, the paired table
        /// always being the one shown.
        /// </summary>
        public ContingencyTable ContingencyTable
        {
            get { return null; }
        }
    }
}
