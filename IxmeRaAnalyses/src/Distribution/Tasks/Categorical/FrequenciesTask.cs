/*
 * Counts Y's categories into a contingency table, and derives the frequency-table rows and the
 * plots from that table. Table is built inside Cached and is sorted by frequency unless SortBy is
 * Natural; Frequencies and each plot's Plot read that same table, so rows and bars share one
 * order. FrequencyPlotTask serves both the bar plot and the whole-to-part plot, and maps its Style
 * onto the library plot's style and flags. The gallery and default-create methods create a plot
 * subtask only when it is absent.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using CoreFrequencies = IxmeRa.Core.Statistics.Frequencies;

namespace IxmeRa.Analyses.Distribution.Tasks.Categorical
{
    /// <summary>
    /// The counts of Y's categories (each case counted once, or by its frequency): the frequency
    /// table with the relative and cumulative frequencies in the chosen order, the frequency (bar)
    /// plot and the whole-to-part plot (pie or one stacked bar).
    /// </summary>
    public class FrequenciesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FrequencyPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// Only three values exist: StackedBar is another name for Stacked.
            /// </summary>
            public enum Styles
            {
                Pie,
                Stacked,
                Bar,
                StackedBar = Stacked,
            }

            [PersistMember("Type")]
            private IxmeRa.Statistics.Plots.FrequencyPlot.AxisTypes _type;

            /// <summary>
            /// Defaults to Bar, while CreateDefaultWholeToPartFrequencyPlot starts its plot as Pie.
            /// </summary>
            [PersistMember("Style")]
            private Styles _style = Styles.Bar;

            [PersistMember("LabelFrequencies")]
            private bool _labelFrequencies;

            [PersistMember("ShowCumulativeFrequency")]
            private bool _showCumulativeFrequency;

            [PersistMember("VaryFrequencyPlotColor")]
            private bool _varyFrequencyPlotColor;

            /// <summary>
            /// Frequencies, relative frequencies or percents on the axis.
            /// </summary>
            public IxmeRa.Statistics.Plots.FrequencyPlot.AxisTypes Type { get { return _type; } set { SetOption(ref _type, value); } }
            public Styles Style { get { return _style; } set { SetOption(ref _style, value); } }
            public bool LabelFrequencies { get { return _labelFrequencies; } set { SetOption(ref _labelFrequencies, value); } }
            public bool ShowCumulativeFrequency { get { return _showCumulativeFrequency; } set { SetOption(ref _showCumulativeFrequency, value); } }
            public bool VaryFrequencyPlotColor { get { return _varyFrequencyPlotColor; } set { SetOption(ref _varyFrequencyPlotColor, value); } }

            public IxmeRa.Statistics.Plots.FrequencyPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        // Parent is cast to FrequenciesTask, so the plot draws the owning task's
                        // Table and order.
                        var frequencies = (FrequenciesTask)Parent;
                        // Pie maps to the library's pie style, and both Stacked and Bar map to
                        // columns; Stacked also sets IsSingleStackedBar. The cumulative overlay
                        // applies only to Bar, and colors always vary for Pie and Stacked.
                        var plot = new IxmeRa.Statistics.Plots.FrequencyPlot(frequencies.Table, Style == Styles.Pie ? IxmeRa.Statistics.Plots.FrequencyPlot.Styles.Pie : IxmeRa.Statistics.Plots.FrequencyPlot.Styles.Column, Type)
                        {
                            IsSingleStackedBar = Style == Styles.Stacked,
                            ShowFrequencyLabel = LabelFrequencies,
                            OverlayCumulative = ShowCumulativeFrequency && Style == Styles.Bar,
                            VaryColor = VaryFrequencyPlotColor || Style != Styles.Bar,
                            LegendQuantity = frequencies.Table.ColumnLabel
                        };
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }
        }

        /// <summary>
        /// Three distinct values; the other names are aliases, and Default is Bar.
        /// </summary>
        public enum GalleryIds
        {
            Bar,
            BarStacked100,
            Pie,
            Frequency = Bar,
            RelativeFrequenciesStacked = BarStacked100,
            RelativeFrequenciesPie = Pie,
            Default = Bar,
        }

        public enum SortBys
        {
            Natural,
            Ascending,
            Descending,
        }

        /// <summary>
        /// A row of the frequency table.
        /// </summary>
        public class Row
        {
            public string Name { get; internal set; }
            public double Frequency { get; internal set; }
            public double RelativeFrequency { get; internal set; }
            public double CumulativeFrequency { get; internal set; }
            public double CumulativeRelativeFrequency { get; internal set; }
        }

        [PersistMember("FrequencyPlot")]
        private FrequencyPlotTask _frequencyPlot;

        [PersistMember("WholeToPartFrequencyPlot")]
        private FrequencyPlotTask _wholeToPartFrequencyPlot;

        [PersistMember("ShowFrequencyTable")]
        private bool _showFrequencyTable;

        /// <summary>
        /// The frequency and relative-frequency columns default to shown, while the table itself
        /// defaults to hidden.
        /// </summary>
        [PersistMember("ShowFrequency")]
        private bool _showFrequency = true;

        [PersistMember("ShowRelativeFrequency")]
        private bool _showRelativeFrequency = true;

        [PersistMember("ShowCumulativeFrequency")]
        private bool _showCumulativeFrequency;

        [PersistMember("ShowCumulativeRelativeFrequency")]
        private bool _showCumulativeRelativeFrequency;

        [PersistMember("RelativeFrequencyFormat")]
        private Format _relativeFrequencyFormat = Format.Proportion;

        /// <summary>
        /// Defaults to the enum's first member, Natural, which leaves the table unsorted.
        /// </summary>
        [PersistMember("SortBy")]
        private SortBys _sortBy;

        [PersistMember("ShowAdvancedOptions")]
        private bool _showAdvancedOptions;

        public FrequencyPlotTask FrequencyPlot { get { return _frequencyPlot; } set { SetOption(ref _frequencyPlot, value); } }
        public FrequencyPlotTask WholeToPartFrequencyPlot { get { return _wholeToPartFrequencyPlot; } set { SetOption(ref _wholeToPartFrequencyPlot, value); } }
        public bool ShowFrequencyTable { get { return _showFrequencyTable; } set { SetOption(ref _showFrequencyTable, value); } }
        public bool ShowFrequency { get { return _showFrequency; } set { SetOption(ref _showFrequency, value); } }
        public bool ShowRelativeFrequency { get { return _showRelativeFrequency; } set { SetOption(ref _showRelativeFrequency, value); } }
        public bool ShowCumulativeFrequency { get { return _showCumulativeFrequency; } set { SetOption(ref _showCumulativeFrequency, value); } }
        public bool ShowCumulativeRelativeFrequency { get { return _showCumulativeRelativeFrequency; } set { SetOption(ref _showCumulativeRelativeFrequency, value); } }
        public Format RelativeFrequencyFormat { get { return _relativeFrequencyFormat; } set { SetOption(ref _relativeFrequencyFormat, value); } }
        public SortBys SortBy { get { return _sortBy; } set { SetOption(ref _sortBy, value); } }
        public bool ShowAdvancedOptions { get { return _showAdvancedOptions; } set { SetOption(ref _showAdvancedOptions, value); } }

        public void CustomizeOptions()
        {
            // Each call flips the flag, so two calls restore the previous state.
            ShowAdvancedOptions = !ShowAdvancedOptions;
        }

        /// <summary>
        /// The ribbon's frequency gallery: the bar chart, or the whole-to-part chart as one
        /// stacked bar or a pie.
        /// </summary>
        public void CreateFrequencyPlot(GalleryIds id)
        {
            // Bar, and its aliases Frequency and Default, create the bar plot only when absent.
            // Any other id creates the whole-to-part plot when absent, then always overwrites its
            // style and axis, discarding earlier choices for that plot.
            if (id == GalleryIds.Bar)
                CreateDefaultFrequencyPlot();
            else
            {
                CreateDefaultWholeToPartFrequencyPlot();
                WholeToPartFrequencyPlot.Style = id == GalleryIds.Pie ? FrequencyPlotTask.Styles.Pie : FrequencyPlotTask.Styles.Stacked;
                // The whole-to-part plot is set to show relative frequencies as percents.
                WholeToPartFrequencyPlot.Type = IxmeRa.Statistics.Plots.FrequencyPlot.AxisTypes.RelativeFrequencyPercent;
            }
        }

        public void CreateDefaultFrequencyPlot()
        {
            if (FrequencyPlot == null)
                FrequencyPlot = new FrequencyPlotTask();
        }

        public void CreateDefaultWholeToPartFrequencyPlot()
        {
            if (WholeToPartFrequencyPlot == null)
                WholeToPartFrequencyPlot = new FrequencyPlotTask { Style = FrequencyPlotTask.Styles.Pie };
        }

        #region Results

        /// <summary>
        /// Y's categories counted, in the SortBy order.
        /// </summary>
        public ContingencyTable Table
        {
            get
            {
                return Cached(() =>
                {
                    // Casts the owning analysis to the distribution analysis and counts its Y.
                    var table = new ContingencyTable(((DistributionAnalysisController.Analysis)Analysis).Y);
                    if (SortBy != SortBys.Natural)
                        table.SortColumns(SortBy == SortBys.Ascending ? CoreFrequencies.SortBys.AscendingFrequency : CoreFrequencies.SortBys.DescendingFrequency);
                    return table;
                });
            }
        }

        public double N
        {
            get { return Table.N; }
        }

        public List<Row> Frequencies
        {
            get
            {
                return Cached(() =>
                {
                    // cumulative is declared inside the lambda, so each rebuild starts again from
                    // 0.
                    double cumulative = 0;
                    double n = Table.N;
                    // Rows follow Table.ColumnTotals order. Select runs in order as ToList forces
                    // it, so cumulative grows row by row. Example: counts 3, 5, 2 with n = 10 give
                    // cumulative 3, 8, 10, relative 0.3, 0.5, 0.2 and cumulative relative 0.3,
                    // 0.8, 1.0.
                    return Table.ColumnTotals.Select(t => new Row
                    {
                        Name = t.ToString(),
                        Frequency = t.N,
                        RelativeFrequency = t.N / n,
                        CumulativeFrequency = cumulative += t.N,
                        CumulativeRelativeFrequency = cumulative / n
                    }).ToList();
                });
            }
        }

        #endregion
    }
}
