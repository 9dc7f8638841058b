/*
 * Computes the descriptive tables and plots of a quantitative correlation analysis from the
 * CorrelationModel held by the owning QuantitativeAnalysis. Each result property checks its Show
 * flag and returns null when it is off. Otherwise it builds its value inside Cached, from the
 * model's Samples or from PairOf(i, j) for each pair of variables. The nested
 * ScatterPlotWithHistogramsTask reaches the same model through its Parent, so the owner must be a
 * QuantitativeAnalysis for any of them to work. CorrelationCell and Coefficient carry the per-pair
 * results of the correlation table.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Multivariate.Correlation;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    /// <summary>
    /// The descriptives of the variables: the scatter plot (matrix) with histograms, N, each
    /// variable's summary, the covariance matrix (n - 1 divisor) and the correlation matrix of
    /// Pearson's r, Spearman's rs and Kendall's tau-b (by pair, on the listwise or pairwise cases).
    /// </summary>
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Later names alias earlier ones. ScatterPlotOnly is 0, HistogramsOnly is 1, and Default
        /// is 2, the same value as ScatterPlotHistogramsEllipse. Numbering then continues from
        /// Default, so QuantitativeDataSets is 3 and Minimal is 4.
        /// </summary>
        public enum GalleryIds
        {
            ScatterPlot,
            ScatterPlotHistograms,
            ScatterPlotHistogramsEllipse,
            ScatterPlotOnly = ScatterPlot,
            HistogramsOnly = ScatterPlotHistograms,
            Default = ScatterPlotHistogramsEllipse,
            QuantitativeDataSets,
            Minimal,
        }

        /// <summary>
        /// These defaults hold until a saved value or a setter replaces them: univariate
        /// descriptives and Pearson are on; covariance, rank correlation and the heatmap are off.
        /// </summary>
        [PersistMember("ShowUnivariateDescriptives")]
        private bool _showUnivariateDescriptives = true;

        [PersistMember("ShowCovariance")]
        private bool _showCovariance;

        [PersistMember("ShowProductMomentCorrelation")]
        private bool _showProductMomentCorrelation = true;

        [PersistMember("ShowRankCorrelation")]
        private bool _showRankCorrelation;

        [PersistMember("ShowHeatmap")]
        private bool _showHeatmap;

        [PersistMember("ScatterPlot")]
        private ScatterPlotWithHistogramsTask _scatterPlot;

        public bool ShowUnivariateDescriptives
        {
            get { return _showUnivariateDescriptives; }
            set { SetOption(ref _showUnivariateDescriptives, value); }
        }

        public bool ShowCovariance
        {
            get { return _showCovariance; }
            set { SetOption(ref _showCovariance, value); }
        }

        public bool ShowProductMomentCorrelation
        {
            get { return _showProductMomentCorrelation; }
            set { SetOption(ref _showProductMomentCorrelation, value); }
        }

        public bool ShowRankCorrelation
        {
            get { return _showRankCorrelation; }
            set { SetOption(ref _showRankCorrelation, value); }
        }

        public bool ShowHeatmap
        {
            get { return _showHeatmap; }
            set { SetOption(ref _showHeatmap, value); }
        }

        public ScatterPlotWithHistogramsTask ScatterPlot
        {
            get { return _scatterPlot; }
            set { SetOption(ref _scatterPlot, value); }
        }

        /// <summary>
        /// Owner is cast on every read, so an owner of any other type throws InvalidCastException.
        /// The nested scatter-plot task also reads the model through this property.
        /// </summary>
        internal CorrelationModel Model
        {
            get { return ((QuantitativeAnalysis)Owner).Model; }
        }

        /// <summary>
        /// The cases with every value (listwise).
        /// </summary>
        public int N
        {
            get { return Model.N; }
        }

        public List<VariableDescriptives> DescriptivesByVariable
        {
            get
            {
                // There is one entry per model variable, in model order. Under pairwise exclusion,
                // each summary comes from a Sample built from that variable alone, so counts can
                // differ by variable. Otherwise it uses the model's sample at the variable's
                // index, found with IndexOf.
                return Cached(() => Model.Variables.Select(v => new VariableDescriptives(v, ((QuantitativeAnalysis)Owner).ExcludeMethod == IxmeRa.Statistics.MultivariateModel.ExcludeMethods.Pairwise ? new Sample(v) : Model.Samples[Model.Variables.IndexOf(v)])).ToList());
            }
        }

        /// <summary>
        /// Sxy / (n - 1) of each pair (the variances on the diagonal).
        /// </summary>
        public double[,] CovarianceMatrix
        {
            get
            {
                // This check comes before Cached, so with the option off nothing is computed and
                // the table gets null.
                if (!ShowCovariance)
                    return null;
                return Cached(() =>
                {
                    int k = Model.Variables.Count;
                    var m = new double[k, k];
                    for (int i = 0; i < k; i++)
                        for (int j = 0; j < k; j++)
                        {
                            double[] x, y;
                            // On the diagonal, x and y are the same array, so the covariance is
                            // the variance. For {1, 2, 3} the mean is 2 and Sxx = 2, which the n -
                            // 1 divisor turns into 1.
                            if (i == j)
                                x = y = CorrelationModel.Values(Model.Samples[i]);
                            else
                            {
                                // Off the diagonal, the aligned X and Y arrays come from the
                                // model's pair. Both (i, j) and (j, i) are computed, each from its
                                // own PairOf call.
                                var pair = Model.PairOf(i, j);
                                x = pair.X;
                                y = pair.Y;
                            }
                            m[i, j] = new BivariateSampleProductMoment(x, y, null).Covariance;
                        }
                    return m;
                });
            }
        }

        public CorrelationCell[,] CorrelationMatrix
        {
            get
            {
                // Returns null only when both the Pearson and the rank options are off. Pearson is
                // computed in every off-diagonal cell even when only rank correlations are asked
                // for.
                if (!ShowProductMomentCorrelation && !ShowRankCorrelation)
                    return null;
                return Cached(() =>
                {
                    int k = Model.Variables.Count;
                    var m = new CorrelationCell[k, k];
                    for (int i = 0; i < k; i++)
                        for (int j = 0; j < k; j++)
                            m[i, j] = i == j ? CorrelationCell.Diagonal : new CorrelationCell(Model.PairOf(i, j), ShowRankCorrelation);
                    return m;
                });
            }
        }

        public class VariableDescriptives
        {
            internal VariableDescriptives(Variable variable, Sample sample)
            {
                Quantity = variable.Values.Quantity;
                Descriptives = sample.Summary;
            }

            public Quantity Quantity { get; private set; }

            public Summary Descriptives { get; private set; }
        }

        /// <summary>
        /// A cell of the correlation matrix: Pearson, Spearman and Kendall (each with Correlation).
        /// </summary>
        public class CorrelationCell
        {
            /// <summary>
            /// Shared by every diagonal cell of every matrix. Its coefficients cannot be
            /// reassigned, because the setters are private.
            /// </summary>
            internal static readonly CorrelationCell Diagonal = new CorrelationCell();

            private CorrelationCell()
            {
                Pearson = Spearman = Kendall = new Coefficient(1.0);
            }

            internal CorrelationCell(CorrelationModel.Pair pair, bool rank)
            {
                Pearson = new Coefficient(CorrelationCoefficient.PearsonR(pair.X, pair.Y));
                // Spearman and Kendall stay null unless rank correlation is asked for and the pair
                // has at least 3 cases. A 2-case pair gets Pearson only, so readers must allow for
                // null in these two properties.
                if (rank && pair.X.Length >= 3)
                {
                    // Spearman's rs is computed as Pearson's r of the two mid-rank vectors.
                    Spearman = new Coefficient(CorrelationCoefficient.PearsonR(CorrelationCoefficient.MidRanks(pair.X), CorrelationCoefficient.MidRanks(pair.Y)));
                    // Only the point estimate is kept. The 0.95 level and the two-sided bounds go
                    // to the constructor, but no interval is read here.
                    Kendall = new Coefficient(new KendallCorrelationCoefficient(pair.X, pair.Y, 0.95, Bounds.Both).Estimate);
                }
            }

            public Coefficient Pearson { get; private set; }

            public Coefficient Spearman { get; private set; }

            public Coefficient Kendall { get; private set; }
        }

        public class Coefficient
        {
            internal Coefficient(double r)
            {
                Correlation = r;
            }

            public double Correlation { get; private set; }
        }

        /// <summary>
        /// The scatter plot of Y by X (or the matrix of every pair of the Ys, row variable by column
        /// variable) with the histograms of the variables along the edges.
        /// </summary>
        public class ScatterPlotWithHistogramsTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// Only Edges makes HistogramsX and HistogramsY return histograms; Diagonal makes both
            /// null.
            /// </summary>
            public enum HistogramLayouts
            {
                Edges,
                Diagonal,
            }

            /// <summary>
            /// Read only in MatrixPlots. The default is LowerTriangular, the first value.
            /// </summary>
            public enum MatrixForms
            {
                LowerTriangular,
                UpperTriangular,
                Full,
            }

            [PersistMember("MatrixForm")]
            private MatrixForms _matrixForm;

            [PersistMember("VaryColorSymbol")]
            private bool _varyColorSymbol;

            [PersistMember("LabelObservations")]
            private bool _labelObservations;

            [PersistMember("ShowMean")]
            private bool _showMean;

            /// <summary>
            /// Starts at NaN through ConfidenceLevel's conversion from double.
            /// </summary>
            [PersistMember("DensityConfidenceLevel")]
            private ConfidenceLevel _densityConfidenceLevel = double.NaN;

            [PersistMember("ShowHistograms")]
            private bool _showHistograms = true;

            [PersistMember("ShowScatterPlot")]
            private bool _showScatterPlot = true;

            [PersistMember("HistogramLayout")]
            private HistogramLayouts _histogramLayout;

            public MatrixForms MatrixForm
            {
                get { return _matrixForm; }
                set { SetOption(ref _matrixForm, value); }
            }

            public bool VaryColorSymbol
            {
                get { return _varyColorSymbol; }
                set { SetOption(ref _varyColorSymbol, value); }
            }

            public bool LabelObservations
            {
                get { return _labelObservations; }
                set { SetOption(ref _labelObservations, value); }
            }

            public bool ShowMean
            {
                get { return _showMean; }
                set { SetOption(ref _showMean, value); }
            }

            public ConfidenceLevel DensityConfidenceLevel
            {
                get { return _densityConfidenceLevel; }
                set { SetOption(ref _densityConfidenceLevel, value); }
            }

            public bool ShowHistograms
            {
                get { return _showHistograms; }
                set { SetOption(ref _showHistograms, value); }
            }

            public bool ShowScatterPlot
            {
                get { return _showScatterPlot; }
                set { SetOption(ref _showScatterPlot, value); }
            }

            public HistogramLayouts HistogramLayout
            {
                get { return _histogramLayout; }
                set { SetOption(ref _histogramLayout, value); }
            }

            /// <summary>
            /// Goes through the parent DescriptivesTask, so the parent's cast of its owner applies
            /// here too.
            /// </summary>
            private CorrelationModel Model
            {
                get { return ((DescriptivesTask)Parent).Model; }
            }

            /// <summary>
            /// Rows of plots: row i the Y variable i, column j the X variable j (the single X-Y
            /// pair: one plot of Y by X); the matrix form leaves out the other triangle and the
            /// diagonal.
            /// </summary>
            public List<List<XYPlot>> MatrixPlots
            {
                get
                {
                    // With the scatter plot off there are no plots at all, not even the single X-Y
                    // plot.
                    if (!ShowScatterPlot)
                        return null;
                    return Cached(() =>
                    {
                        CorrelationModel m = Model;
                        // Exactly two variables in a simple X-Y analysis give a one-by-one grid,
                        // with the first variable on the x axis and the second on the y axis.
                        if (m.Variables.Count == 2 && ((QuantitativeAnalysis)Parent.Owner).IsSimpleXY)
                            return new List<List<XYPlot>> { new List<XYPlot> { Plot(m, 0, 1) } };
                        int k = m.Variables.Count;
                        // Cell [i][j] plots variable j on x against variable i on y. Since &&
                        // binds before ||, a cell is null when it is on the diagonal, or above it
                        // (j > i) in the lower form, or below it (j < i) in the upper form. For k
                        // = 3 in the lower form, row 0 is all null, row 1 holds only (x 0, y 1),
                        // and row 2 holds (x 0, y 2) and (x 1, y 2).
                        return Enumerable.Range(0, k).Select(i => Enumerable.Range(0, k).Select(j =>
                            i == j || MatrixForm == MatrixForms.LowerTriangular && j > i || MatrixForm == MatrixForms.UpperTriangular && j < i ? null : Plot(m, j, i)).ToList()).ToList();
                    });
                }
            }

            private static XYPlot Plot(CorrelationModel m, int x, int y)
            {
                // x and y are 0-based indices into the model's Samples.
                return new XYPlot(m.Samples[x], m.Samples[y]);
            }

            public List<Histogram> HistogramsX
            {
                // The x-edge histogram is of the first variable. Hidden histograms or the Diagonal
                // layout give null.
                get { return ShowHistograms && HistogramLayout == HistogramLayouts.Edges ? Cached(() => new List<Histogram> { new Histogram(Model.Samples[0]) }) : null; }
            }

            public List<Histogram> HistogramsY
            {
                // The y-edge histogram is of the last variable, which with two variables is the
                // second.
                get { return ShowHistograms && HistogramLayout == HistogramLayouts.Edges ? Cached(() => new List<Histogram> { new Histogram(Model.Samples[Model.Variables.Count - 1]) }) : null; }
            }
        }
    }
}
