using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Pareto.Tasks.Categorical
{
    /// <summary>
    /// The Pareto plots and tables: the categories (as CategoriesTask groups them) in the Pareto
    /// order, by count largest first (equal counts in Y's category order, a locked category
    /// last), each with its count, its share of the total and the cumulative share up to it.
    /// Y alone: one plot and the frequency table. By factor: one plot per stratum (each in its
    /// own order, or all in the key plot's), the crosstab of the strata by the categories (in
    /// the overall or key order) and one crosstab per stratum. Descriptive only: no inference.
    /// </summary>
    public class ParetoPlotTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The ribbon's gallery items: the single chart (Gallery1), the comparative chart in a
        /// matrix (3) and More... (Pareto).
        /// </summary>
        public enum GalleryIds
        {
            Pareto,
            Gallery1,
            GalleryMatrix = 3,
            Default = Pareto,
        }

        public enum Layouts
        {
            Flow,
            Matrix,
        }

        /// <summary>
        /// Bars of the counts, or bars with the cumulative line (the pane's conditions name these
        /// Percent and Events).
        /// </summary>
        public enum Types
        {
            Bar,
            BarAndLine,
            Percent = Bar,
            Events = BarAndLine,
        }

        [PersistMember("Type")]
        private Types _type = Types.BarAndLine;

        [PersistMember("PrimaryAxis")]
        private FrequencyPlot.AxisTypes _primaryAxis = FrequencyPlot.AxisTypes.Count;

        [PersistMember("SecondaryAxis")]
        private bool _secondaryAxis = true;

        [PersistMember("LockAxes")]
        private bool _lockAxes = true;

        [PersistMember("LabelFrequency")]
        private bool _labelFrequency;

        [PersistMember("LabelCumulativeFrequency")]
        private bool _labelCumulativeFrequency;

        [PersistMember("VaryBarColor")]
        private bool _varyBarColor;

        [PersistMember("ShowLegend")]
        private bool _showLegend;

        [PersistMember("Layout")]
        private Layouts _layout;

        [PersistMember("ShowContingencyTable")]
        private bool _showContingencyTable;

        public Types Type
        {
            get { return _type; }
            set { SetOption(ref _type, value); }
        }

        /// <summary>
        /// Counts or percents on the left axis.
        /// </summary>
        public FrequencyPlot.AxisTypes PrimaryAxis
        {
            get { return _primaryAxis; }
            set { SetOption(ref _primaryAxis, value); }
        }

        /// <summary>
        /// The cumulative percent axis on the right (with the line).
        /// </summary>
        public bool SecondaryAxis
        {
            get { return _secondaryAxis; }
            set { SetOption(ref _secondaryAxis, value); }
        }

        /// <summary>
        /// The left axis ends at the total, level with 100% on the right axis.
        /// </summary>
        public bool LockAxes
        {
            get { return _lockAxes; }
            set { SetOption(ref _lockAxes, value); }
        }

        public bool LabelFrequency
        {
            get { return _labelFrequency; }
            set { SetOption(ref _labelFrequency, value); }
        }

        public bool LabelCumulativeFrequency
        {
            get { return _labelCumulativeFrequency; }
            set { SetOption(ref _labelCumulativeFrequency, value); }
        }

        public bool VaryBarColor
        {
            get { return _varyBarColor; }
            set { SetOption(ref _varyBarColor, value); }
        }

        public bool ShowLegend
        {
            get { return _showLegend; }
            set { SetOption(ref _showLegend, value); }
        }

        public Layouts Layout
        {
            get { return _layout; }
            set { SetOption(ref _layout, value); }
        }

        /// <summary>
        /// The frequency table (Y alone) or the crosstabs (by factor).
        /// </summary>
        public bool ShowContingencyTable
        {
            get { return _showContingencyTable; }
            set { SetOption(ref _showContingencyTable, value); }
        }

        #region Results

        /// <summary>
        /// A row of the frequency table: a category's count, share and cumulative share (none
        /// on the total).
        /// </summary>
        public class FrequencyRow
        {
            public string Name;
            public double N;
            public double Proportion;
            public double? CumulativeFrequency;
        }

        /// <summary>
        /// A crosstab cell's cumulative share of its row (the report reads it as N).
        /// </summary>
        public class Cumulative
        {
            public double N;
        }

        /// <summary>
        /// A stratum (X: its levels) with its own crosstab.
        /// </summary>
        public class Stratum
        {
            public string X;
            public ContingencyTable ContingencyTable;
            public Cumulative[,] ContingencyTableCumulative;
        }

        /// <summary>
        /// Y alone: the Pareto plot of all the data.
        /// </summary>
        public FrequencyPlot Plot
        {
            get { return Cached(() => CreatePlot(Results.Overall)); }
        }

        public List<FrequencyRow> FrequencyTable
        {
            get
            {
                return Cached(() =>
                {
                    ContingencyTable table = Results.Overall;
                    double cumulative = 0;
                    return table.ColumnTotals.Select(t => new FrequencyRow
                    {
                        Name = t.ToString(),
                        N = t.N,
                        Proportion = t.ProportionOfTotal,
                        CumulativeFrequency = cumulative += t.ProportionOfTotal
                    }).ToList();
                });
            }
        }

        public FrequencyRow FrequencyTableTotal
        {
            get { return new FrequencyRow { Name = "Total", N = Results.Overall.N, Proportion = 1 }; }
        }

        /// <summary>
        /// By factor, the strata's plots: a list (Flow, strata without cases left out), or rows
        /// by X2 level of plots by X level (Matrix, null where a stratum has no cases).
        /// </summary>
        public object Plots
        {
            get
            {
                return Cached(() =>
                {
                    ParetoCounts counts = Results.Counts;
                    var plots = Enumerable.Range(0, counts.Strata).Select(s => Results.Strata[s] == null ? null : CreatePlot(Results.Strata[s])).ToList();
                    if (Layout == Layouts.Flow)
                        return (object)plots.Where(p => p != null).ToList();
                    int nx = counts.XLevels == null ? 1 : counts.XLevels.Count;
                    return Enumerable.Range(0, counts.Strata / nx).Select(i2 => plots.Skip(i2 * nx).Take(nx).ToList()).ToList();
                });
            }
        }

        /// <summary>
        /// By factor, the strata with cases by the categories in the overall (or key) order.
        /// </summary>
        public ContingencyTable ContingencyTable
        {
            get { return Results.ByStratum; }
        }

        public Cumulative[,] ContingencyTableCumulative
        {
            get { return Cached(() => CumulativeOfRows(Results.ByStratum)); }
        }

        public List<Stratum> ContingencyTablesIndividual
        {
            get
            {
                return Cached(() => Enumerable.Range(0, Results.Counts.Strata).Where(s => Results.Strata[s] != null).Select(s => new Stratum
                {
                    X = Results.Counts.StratumLabel(s),
                    ContingencyTable = Results.Strata[s],
                    ContingencyTableCumulative = CumulativeOfRows(Results.Strata[s])
                }).ToList());
            }
        }

        private class Tables
        {
            public ParetoCounts Counts;
            public ContingencyTable Overall, ByStratum;
            /// <summary>
            /// One-way, by stratum; null for a stratum without cases.
            /// </summary>
            public ContingencyTable[] Strata;
        }

        private Tables Results
        {
            get { return Cached(Compute); }
        }

        private Tables Compute()
        {
            var analysis = (CategoricalAnalysis)Owner;
            ParetoCounts counts = analysis.Counts;
            CategoriesTask categories = analysis.Categories;
            List<CategoryGroup> groups = categories != null ? categories.Groups(counts) : CategoriesTask.Singletons(counts);
            int last = categories != null ? categories.LastGroup(groups, counts) : -1;
            Coding[] levels = Levels(groups, counts, categories != null && categories.CombinedCategories.CustomStyles);
            string y = analysis.Controller.Y.Quantity.Name;

            // n[s, g]: the cases of stratum s in group g.
            var n = new double[counts.Strata, groups.Count];
            for (int s = 0; s < counts.Strata; s++)
                for (int g = 0; g < groups.Count; g++)
                    n[s, g] = groups[g].Members.Sum(j => counts.Counts[s, j]);
            double[] overall = Enumerable.Range(0, groups.Count).Select(g => Enumerable.Range(0, counts.Strata).Sum(s => n[s, g])).ToArray();
            int key = analysis.KeyStratum;
            int[] keyOrder = analysis.KeyPlot ? CategoriesTask.ParetoOrder(key < 0 ? overall : Row(n, key), last) : null;
            int[] overallOrder = keyOrder ?? CategoriesTask.ParetoOrder(overall, last);

            var tables = new Tables { Counts = counts, Strata = new ContingencyTable[counts.Strata] };
            tables.Overall = Table(new[] { overall }, null, levels, overallOrder, null, y);
            for (int s = 0; s < counts.Strata; s++)
            {
                double[] row = Row(n, s);
                if (row.Sum() > 0)
                    tables.Strata[s] = Table(new[] { row }, null, levels, keyOrder ?? CategoriesTask.ParetoOrder(row, last), null, counts.StratumLabel(s));
            }
            int[] strata = Enumerable.Range(0, counts.Strata).Where(s => tables.Strata[s] != null).ToArray();
            var rows = new Dimension<string>();
            rows.Add(strata.Select(counts.StratumLabel));
            tables.ByStratum = Table(strata.Select(s => Row(n, s)).ToArray(), rows, levels, overallOrder, analysis.Controller.Model.XNames, y);
            return tables;
        }

        private static double[] Row(double[,] n, int s)
        {
            return Enumerable.Range(0, n.GetLength(1)).Select(g => n[s, g]).ToArray();
        }

        /// <summary>
        /// The table of rows[r][g] with the groups' columns in the given order.
        /// </summary>
        private static ContingencyTable Table(double[][] rows, Dimension rowLevels, Coding[] levels, int[] order, string rowLabel, string columnLabel)
        {
            var counts = new double[rows.Length, order.Length];
            var columns = new Dimension<Coding>(columnLabel);
            for (int k = 0; k < order.Length; k++)
            {
                columns.Add(levels[order[k]]);
                for (int r = 0; r < rows.Length; r++)
                    counts[r, k] = rows[r][order[k]];
            }
            return new ContingencyTable(counts, rowLevels, columns, rowLabel, columnLabel);
        }

        /// <summary>
        /// The groups as codings (a category keeps its own, with its colour; a combined group
        /// gets its name), in codings of their own whose custom styles are the groups' colours
        /// (with CustomStyles) or Y's.
        /// </summary>
        private static Coding[] Levels(List<CategoryGroup> groups, ParetoCounts counts, bool customStyles)
        {
            var own = counts.Categories.Count == 0 ? null : counts.Categories.GetLevel(0) as Coding;
            var codings = new Codings { AutoSort = false, HasCustomStyles = customStyles || own != null && own.Codings != null && own.Codings.HasCustomStyles };
            return groups.Select(g =>
            {
                object level = counts.Categories.GetLevel(g.Members[0]);
                Coding coding = g.Label == null && level is Coding ? ((Coding)level).Clone() : new Coding();
                if (g.Label != null || !(level is Coding))
                {
                    string name = g.Label ?? level.ToString();
                    while (codings.Find(name) != null || counts.Categories.Cast<object>().Any(l => l.ToString() == name && g.Members.Count > 1))
                        name += " (combined)";
                    coding.Name = name;
                }
                if (g.Style != null)
                    coding.Style = g.Style;
                codings.Add(coding);
                return coding;
            }).ToArray();
        }

        private FrequencyPlot CreatePlot(ContingencyTable table)
        {
            bool line = Type == Types.BarAndLine;
            var plot = new FrequencyPlot(table, FrequencyPlot.Styles.Column, PrimaryAxis)
            {
                OverlayCumulative = line,
                ShowFrequencyLabel = LabelFrequency,
                ShowCumulativeFrequencyLabel = line && LabelCumulativeFrequency,
                ShowSecondaryCumulativeAxis = line && SecondaryAxis,
                LockCumulativeToFrequency = line && SecondaryAxis && LockAxes,
                VaryColor = VaryBarColor,
                UseLegendForColor = VaryBarColor && ShowLegend,
                LegendQuantity = ((CategoricalAnalysis)Owner).Controller.Y.Quantity.Name,
                ShowLegend = VaryBarColor && ShowLegend
            };
            plot.UpdateAxes();
            return plot;
        }

        /// <summary>
        /// Each cell's share of its row summed over the columns up to it.
        /// </summary>
        private static Cumulative[,] CumulativeOfRows(ContingencyTable table)
        {
            var cumulative = new Cumulative[table.Rows, table.Columns];
            for (int i = 0; i < table.Rows; i++)
            {
                double sum = 0;
                for (int j = 0; j < table.Columns; j++)
                    cumulative[i, j] = new Cumulative { N = (sum += table[i, j].N) / table.Row(i).N };
            }
            return cumulative;
        }

        #endregion
    }
}
