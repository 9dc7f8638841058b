/*
 * Summarises the two methods' categorical results from the controller's AgreementCounts: the
 * contingency table, an agreement plot of it, and one agreement proportion with a confidence
 * interval per category. The display switches, the measure, the confidence level and the interval
 * method are persisted options changed through SetOption. Each derived result is wrapped in
 * Cached. The agreement plot is a separate sub-task that is present only when set.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Statistics.OneSample;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Qualitative
{
    /// <summary>
    /// The two methods' categorical results: the contingency table (comparative method Y0 as
    /// rows, test method Y1 as columns), the agreement plot, and the agreement proportion of each
    /// category with its Wilson score or Clopper-Pearson exact interval.
    /// </summary>
    public class FrequenciesTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The table, its frequencies and the per-category agreement show by default; relative
        /// frequencies do not.
        /// </summary>
        [PersistMember("ShowContingencyTable")]
        private bool _showContingencyTable = true;

        [PersistMember("ShowFrequency")]
        private bool _showFrequency = true;

        [PersistMember("ShowRelativeFrequency")]
        private bool _showRelativeFrequency;

        [PersistMember("ShowAgreement")]
        private bool _showAgreement = true;

        /// <summary>
        /// Defaults to POverM, the first value, so agreement is n_ii over the row total unless
        /// changed.
        /// </summary>
        [PersistMember("AgreementMeasure")]
        private AgreementMeasures _agreementMeasure;

        [PersistMember("ConfidenceLevel")]
        private ConfidenceLevel _confidenceLevel = 0.95;

        /// <summary>
        /// Wilson intervals at a 95% level by default.
        /// </summary>
        [PersistMember("ComputationMethod")]
        private ComputationMethods _computationMethod = ComputationMethods.Wilson;

        [PersistMember("AgreementPlot")]
        private AgreementPlotTask _agreementPlot;

        public bool ShowContingencyTable { get { return _showContingencyTable; } set { SetOption(ref _showContingencyTable, value); } }
        public bool ShowFrequency { get { return _showFrequency; } set { SetOption(ref _showFrequency, value); } }
        public bool ShowRelativeFrequency { get { return _showRelativeFrequency; } set { SetOption(ref _showRelativeFrequency, value); } }
        public bool ShowAgreement { get { return _showAgreement; } set { SetOption(ref _showAgreement, value); } }
        public AgreementMeasures AgreementMeasure { get { return _agreementMeasure; } set { SetOption(ref _agreementMeasure, value); } }
        public ConfidenceLevel ConfidenceLevel { get { return _confidenceLevel; } set { SetOption(ref _confidenceLevel, value); } }
        public ComputationMethods ComputationMethod { get { return _computationMethod; } set { SetOption(ref _computationMethod, value); } }
        public AgreementPlotTask AgreementPlot { get { return _agreementPlot; } set { SetOption(ref _agreementPlot, value); } }

        public ContingencyTable ContingencyTable
        {
            // Controller.Counts builds a new AgreementCounts on every read, so the table is taken
            // inside Cached.
            get { return Cached(() => ((MethodComparisonAnalysisController.Analysis)Analysis).Controller.Counts.Table); }
        }

        /// <summary>
        /// Each category's agreement: P_i = n_ii / n_i+ (the share of the comparative method's
        /// category i that the test method agrees with; for a binary result the positive and negative
        /// percent agreement, PPA/NPA) or the specific agreement P_i = 2 n_ii / (n_i+ + n_+i) (Dice).
        /// Its interval is the binomial one of that ratio, Wilson's score or Clopper-Pearson's exact.
        /// </summary>
        public IList<CategoryAgreement> Agreement
        {
            get
            {
                return Cached(() =>
                {
                    var counts = ((MethodComparisonAnalysisController.Analysis)Analysis).Controller.Counts;
                    var rows = new List<CategoryAgreement>();
                    for (int i = 0; i < counts.Levels.Count; ++i)
                    {
                        // The row and column totals come from the table for the same level i,
                        // because rows and columns share one level order.
                        double nii = counts.Counts[i, i], row = counts.Table.Row(i).N, column = counts.Table.Column(i).N;
                        // With nii = 7, a row total of 9 and a column total of 8, POverM gives 7/9
                        // ≈ 0.78 and the Dice measure gives 14/17 ≈ 0.82.
                        double x = AgreementMeasure == AgreementMeasures.POverM ? nii : 2 * nii, n = AgreementMeasure == AgreementMeasures.POverM ? row : row + column;
                        // Any method other than Wilson, that is ClopperPearson, gives the exact
                        // interval; these intervals always have both bounds.
                        Estimator e = ComputationMethod == ComputationMethods.Wilson
                            ? (Estimator)new ProportionEstimatorWilson(x, n, ConfidenceLevel, Bounds.Both)
                            : new ProportionEstimatorExact(x, n, ConfidenceLevel, Bounds.Both);
                        rows.Add(new CategoryAgreement(counts.Levels[i], e));
                    }
                    return rows;
                });
            }
        }

        /// <summary>
        /// Pairs a level's text with its estimator; both are set once in the constructor.
        /// </summary>
        public class CategoryAgreement
        {
            public CategoryAgreement(string name, Estimator agreement)
            {
                Name = name;
                Agreement = agreement;
            }

            public string Name { get; private set; }
            public Estimator Agreement { get; private set; }
        }

        public enum AgreementMeasures
        {
            POverM,
            POverMM,
            /// <summary>
            /// X and DiceHarmonicAverage are aliases with the same values as the two measures.
            /// </summary>
            X = POverM,
            DiceHarmonicAverage = POverMM,
        }

        /// <summary>
        /// Bangdiwala's agreement plot of the table; PartialAgreement off-diagonal bands, weighted
        /// quadratically.
        /// </summary>
        public class AgreementPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Layout")]
            private Layouts _layout;

            [PersistMember("PartialAgreement")]
            private int _partialAgreement;

            public Layouts Layout { get { return _layout; } set { SetOption(ref _layout, value); } }
            public int PartialAgreement { get { return _partialAgreement; } set { SetOption(ref _partialAgreement, value); } }

            public IxmeRa.Statistics.Plots.AgreementPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        var table = ((MethodComparisonAnalysisController.Analysis)Analysis).Controller.Counts.Table;
                        // k is the smaller table dimension, and b is PartialAgreement clamped to
                        // the range 0 to k-1: with k = 3, a setting of 5 gives b = 2 and a
                        // negative setting gives 0.
                        int k = System.Math.Min(table.Rows, table.Columns), b = System.Math.Max(0, System.Math.Min(PartialAgreement, k - 1));
                        // The band count passed is b + 1, so b = 0 still passes 1 and b = 2 passes
                        // 3; the last argument is fixed at 2.
                        return new IxmeRa.Statistics.Plots.AgreementPlot(table, IxmeRa.Statistics.Plots.AgreementPlot.LevelWeights(k, b + 1, 2));
                    });
                }
            }

            public enum Layouts
            {
                RowsUpColumnsAcross,
                RowsDownColumnsAcross,
                ColumnsUpRowsAcross,
                ColumnsDownRowsAcross,
            }
        }

        public enum ComputationMethods
        {
            ClopperPearson,
            Wilson,
            /// <summary>
            /// ClopperPearson has value 0, and each alias shares its target's value.
            /// </summary>
            BinomialExact = ClopperPearson,
            WilsonScore = Wilson,
        }
    }
}
