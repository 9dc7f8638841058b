/*
 * Holds the display options for the categorical comparison's contingency table and builds its bar
 * plot. The table is not computed here: the task and its plot subtask both read it from the owning
 * CategoricalAnalysis, so they yield null until that analysis has one. Every option setter goes
 * through SetOption. The plot subtask takes its parent's table, transposes it when bars are
 * arranged by Y, and wraps it in a FrequencyPlot configured from its own options.
 */
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Categorical
{
    /// <summary>
    /// The joint and conditional frequencies of X by Y: the contingency table (counts and the
    /// proportions of the total, of each row, of each column, with the margins) and its bar plot.
    /// </summary>
    public class FrequenciesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FrequencyPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Bys
            {
                X,
                Y,
            }

            public enum Distributions
            {
                Joint,
                ConditionalY,
                ConditionalX,
                /// <summary>
                /// These aliases share their values with ConditionalY and ConditionalX, so either
                /// name selects and persists the same choice.
                /// </summary>
                ConditionalYgivenX = ConditionalY,
                ConditionalXgivenY = ConditionalX,
            }

            public enum Styles
            {
                Clustered,
                Stacked,
            }

            [PersistMember("Type")]
            private IxmeRa.Statistics.Plots.FrequencyPlot.AxisTypes _type = IxmeRa.Statistics.Plots.FrequencyPlot.AxisTypes.Frequency;

            [PersistMember("Style")]
            private Styles _style;

            [PersistMember("Distribution")]
            private Distributions _distribution = Distributions.ConditionalY;

            [PersistMember("By")]
            private Bys _by;

            [PersistMember("LabelFrequencies")]
            private bool _labelFrequencies;

            public IxmeRa.Statistics.Plots.FrequencyPlot.AxisTypes Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            public Styles Style
            {
                get { return _style; }
                set { SetOption(ref _style, value); }
            }

            public Distributions Distribution
            {
                get { return _distribution; }
                set { SetOption(ref _distribution, value); }
            }

            public Bys By
            {
                get { return _by; }
                set { SetOption(ref _by, value); }
            }

            public bool LabelFrequencies
            {
                get { return _labelFrequencies; }
                set { SetOption(ref _labelFrequencies, value); }
            }

            /// <summary>
            /// Bars of Y's categories clustered or stacked within the groups of X (or of X's
            /// groups within Y's categories with By Y); null without the variables.
            /// </summary>
            public IxmeRa.Statistics.Plots.FrequencyPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        // Read from the parent FrequenciesTask, which takes it from the owning
                        // analysis; a missing table gives a null plot.
                        var table = ((FrequenciesTask)Parent).Table;
                        if (table == null)
                            return null;
                        if (By == Bys.Y)
                            table = Transposed(table);
                        // Always a column plot. Stacked style turns on the single stacked bar, and
                        // LabelFrequencies turns on the frequency labels.
                        var plot = new IxmeRa.Statistics.Plots.FrequencyPlot(table, IxmeRa.Statistics.Plots.FrequencyPlot.Styles.Column, Type)
                        {
                            IsSingleStackedBar = Style == Styles.Stacked,
                            ShowFrequencyLabel = LabelFrequencies
                        };
                        // Runs after the initializer has set the stacking and label flags.
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }

            internal static ContingencyTable Transposed(ContingencyTable table)
            {
                // Swaps rows and columns of the counts. For example, a 2-group by 3-category table
                // becomes a 3 × 2 array, and cell [j, i] takes the count of cell (i, j).
                var counts = new double[table.Columns, table.Rows];
                for (int i = 0; i < table.Rows; ++i)
                    for (int j = 0; j < table.Columns; ++j)
                        counts[j, i] = table[i, j].N;
                // The dimensions and labels are swapped along with the counts, so the new rows
                // carry the old column labels and the new columns the old row labels.
                return new ContingencyTable(counts, table.ColumnTotals.Totals.Dimension, table.RowTotals.Totals.Dimension, table.ColumnLabel, table.RowLabel);
            }
        }

        public enum GalleryIds
        {
            ClusteredBar,
            StackedBar,
            /// <summary>
            /// An alias of ClusteredBar.
            /// </summary>
            Default = ClusteredBar,
        }

        [PersistMember("FrequencyPlot")]
        private FrequencyPlotTask _frequencyPlot;

        [PersistMember("ShowContingencyTable")]
        private bool _showContingencyTable;

        [PersistMember("ShowFrequency")]
        private bool _showFrequency = true;

        [PersistMember("ShowRelativeToTotal")]
        private bool _showRelativeToTotal;

        [PersistMember("ShowRelativeToRow")]
        private bool _showRelativeToRow = true;

        [PersistMember("ShowRelativeToColumn")]
        private bool _showRelativeToColumn;

        [PersistMember("ShowRowMarginal")]
        private bool _showRowMarginal = true;

        [PersistMember("ShowColumnMarginal")]
        private bool _showColumnMarginal = true;

        [PersistMember("ShowAdvancedOptions")]
        private bool _showAdvancedOptions;

        [PersistMember("RelativeFrequencyFormat")]
        private Format _relativeFrequencyFormat = new Format { SimpleFormat = SimpleFormat.NumberPercentage };

        public FrequencyPlotTask FrequencyPlot
        {
            get { return _frequencyPlot; }
            set { SetOption(ref _frequencyPlot, value); }
        }

        public bool ShowContingencyTable
        {
            get { return _showContingencyTable; }
            set { SetOption(ref _showContingencyTable, value); }
        }

        public bool ShowFrequency
        {
            get { return _showFrequency; }
            set { SetOption(ref _showFrequency, value); }
        }

        public bool ShowRelativeToTotal
        {
            get { return _showRelativeToTotal; }
            set { SetOption(ref _showRelativeToTotal, value); }
        }

        public bool ShowRelativeToRow
        {
            get { return _showRelativeToRow; }
            set { SetOption(ref _showRelativeToRow, value); }
        }

        public bool ShowRelativeToColumn
        {
            get { return _showRelativeToColumn; }
            set { SetOption(ref _showRelativeToColumn, value); }
        }

        public bool ShowRowMarginal
        {
            get { return _showRowMarginal; }
            set { SetOption(ref _showRowMarginal, value); }
        }

        public bool ShowColumnMarginal
        {
            get { return _showColumnMarginal; }
            set { SetOption(ref _showColumnMarginal, value); }
        }

        public bool ShowAdvancedOptions
        {
            get { return _showAdvancedOptions; }
            set { SetOption(ref _showAdvancedOptions, value); }
        }

        /// <summary>
        /// The relative frequencies as proportions or percentages.
        /// </summary>
        public Format RelativeFrequencyFormat
        {
            get { return _relativeFrequencyFormat; }
            set { SetOption(ref _relativeFrequencyFormat, value); }
        }

        /// <summary>
        /// The pane's Customize... item: the table's options.
        /// </summary>
        public void CustomizeOptions()
        {
            // Toggles the setting, so a second call hides the options again.
            ShowAdvancedOptions = !ShowAdvancedOptions;
        }

        internal ContingencyTable Table
        {
            // Null when there is no owner; otherwise the owner is cast to CategoricalAnalysis.
            get { return ((CategoricalAnalysis)Owner)?.ContingencyTable; }
        }

        /// <summary>
        /// X's groups (rows) by Y's categories (columns).
        /// </summary>
        public ContingencyTable ContingencyTable
        {
            get { return Table; }
        }

        /// <summary>
        /// The cases counted.
        /// </summary>
        public double N
        {
            // NaN rather than zero when there is no table, so a missing table can be told apart
            // from an empty one.
            get { return Table == null ? double.NaN : Table.N; }
        }
    }
}
