/*
 * Computes and exposes the accuracy measures of one or two binary tests against the true state.
 * The persisted fields hold the interval methods, the confidence levels and the show flags.
 * Descriptives reads them together with the owning QualitativeAnalysis's per-test counts and prior
 * probability, and builds one TestDescriptives per test, each with a DiagnosticAccuracy, a 2x2
 * table and an optional mosaic plot. The show flags do not change what is computed:
 * TestDescriptives holds every measure and returns null from a getter whose flag is off.
 * Prevalence, ContingencyTable and TestDescriptivesList.MosaicPlot all read the first test's
 * entry.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.DiagnosticPerformance.Tasks;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Diagnostic;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance.Qualitative
{
    /// <summary>
    /// A binary test against the true state: its 2x2 table (and mosaic plot), the true and false
    /// positive and negative proportions with Wilson or exact intervals, Youden's index, the
    /// likelihood ratios and the diagnostic odds ratio with Miettinen-Nurminen intervals, the
    /// predictive values with Mercaldo-Wald intervals at the prior probability. Descriptives holds
    /// one element per test (Y, and Y2 when paired).
    /// </summary>
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// WilsonScore and BinomialExact share their values with ScoreWilson and ExactCP, so either
        /// name selects the same method; Descriptives maps ExactCP to Clopper-Pearson and every
        /// other value to Wilson.
        /// </summary>
        public enum ComputationMethods
        {
            ExactCP,
            ScoreWilson,
            WilsonScore = ScoreWilson,
            BinomialExact = ExactCP,
        }

        /// <summary>
        /// This enum and the two below each have a single member, so each field's default is that
        /// member; Descriptives does not read these three choices.
        /// </summary>
        public enum ComputationMethodsLikelihoodRatio
        {
            MiettinenNurminenScore,
        }

        public enum ComputationMethodsOddsRatio
        {
            MiettinenNurminenScore,
        }

        public enum ComputationMethodsPredictiveValue
        {
            MW_Logit,
        }

        public class MosaicPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        /// <summary>
        /// Starts at Wilson; the three method fields after it start at their enum's default, its
        /// only member.
        /// </summary>
        [PersistMember("ComputationMethod")]
        private ComputationMethods _computationMethod = ComputationMethods.ScoreWilson;

        [PersistMember("ComputationMethodLikelihoodRatio")]
        private ComputationMethodsLikelihoodRatio _computationMethodLikelihoodRatio;

        [PersistMember("ComputationMethodOddsRatio")]
        private ComputationMethodsOddsRatio _computationMethodOddsRatio;

        [PersistMember("ComputationMethodPredictiveValue")]
        private ComputationMethodsPredictiveValue _computationMethodPredictiveValue;

        /// <summary>
        /// Each level defaults to 0.95 and goes to its own measure: this one to the proportions,
        /// the next three to the likelihood ratios, the odds ratio and the predictive values, in
        /// that order of DiagnosticAccuracy's arguments.
        /// </summary>
        [PersistMember("ConfidenceLevel")]
        private ConfidenceLevel _confidenceLevel = 0.95;

        [PersistMember("ConfidenceLevelLikelihoodRatio")]
        private ConfidenceLevel _confidenceLevelLikelihoodRatio = 0.95;

        [PersistMember("ConfidenceLevelOddsRatio")]
        private ConfidenceLevel _confidenceLevelOddsRatio = 0.95;

        [PersistMember("ConfidenceLevelPredictiveValue")]
        private ConfidenceLevel _confidenceLevelPredictiveValue = 0.95;

        /// <summary>
        /// Null means no mosaic plot; Descriptives builds a plot per test only when this is set.
        /// </summary>
        [PersistMember("MosaicPlot")]
        private MosaicPlotTask _mosaicPlot;

        /// <summary>
        /// The show flags default to false and are read when TestDescriptives' getters run, not
        /// when Descriptives is built.
        /// </summary>
        [PersistMember("ShowContingencyTable")]
        private bool _showContingencyTable;

        [PersistMember("ShowSensitivitySpecificity")]
        private bool _showSensitivitySpecificity;

        [PersistMember("ShowLikelihoodRatio")]
        private bool _showLikelihoodRatio;

        [PersistMember("ShowOddsRatio")]
        private bool _showOddsRatio;

        [PersistMember("ShowPredictiveValue")]
        private bool _showPredictiveValue;

        [PersistMember("ShowYoudenJ")]
        private bool _showYoudenJ;

        public ComputationMethods ComputationMethod
        {
            get { return _computationMethod; }
            set { SetOption(ref _computationMethod, value); }
        }

        public ComputationMethodsLikelihoodRatio ComputationMethodLikelihoodRatio
        {
            get { return _computationMethodLikelihoodRatio; }
            set { SetOption(ref _computationMethodLikelihoodRatio, value); }
        }

        public ComputationMethodsOddsRatio ComputationMethodOddsRatio
        {
            get { return _computationMethodOddsRatio; }
            set { SetOption(ref _computationMethodOddsRatio, value); }
        }

        public ComputationMethodsPredictiveValue ComputationMethodPredictiveValue
        {
            get { return _computationMethodPredictiveValue; }
            set { SetOption(ref _computationMethodPredictiveValue, value); }
        }

        public ConfidenceLevel ConfidenceLevel
        {
            get { return _confidenceLevel; }
            set { SetOption(ref _confidenceLevel, value); }
        }

        public ConfidenceLevel ConfidenceLevelLikelihoodRatio
        {
            get { return _confidenceLevelLikelihoodRatio; }
            set { SetOption(ref _confidenceLevelLikelihoodRatio, value); }
        }

        public ConfidenceLevel ConfidenceLevelOddsRatio
        {
            get { return _confidenceLevelOddsRatio; }
            set { SetOption(ref _confidenceLevelOddsRatio, value); }
        }

        public ConfidenceLevel ConfidenceLevelPredictiveValue
        {
            get { return _confidenceLevelPredictiveValue; }
            set { SetOption(ref _confidenceLevelPredictiveValue, value); }
        }

        /// <summary>
        /// The pane's mosaic plot check box (the task); the report reads the plot through
        /// Descriptives.
        /// </summary>
        public MosaicPlotTask MosaicPlot
        {
            get { return _mosaicPlot; }
            set { SetOption(ref _mosaicPlot, value); }
        }

        internal bool ShowMosaicPlot
        {
            get { return MosaicPlot != null; }
            // Turning the plot on keeps an existing task instead of replacing it, and turning it
            // off sets null; either way the change goes through MosaicPlot's SetOption.
            set { MosaicPlot = value ? MosaicPlot ?? new MosaicPlotTask() : null; }
        }

        public bool ShowContingencyTable
        {
            get { return _showContingencyTable; }
            set { SetOption(ref _showContingencyTable, value); }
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

        public bool ShowOddsRatio
        {
            get { return _showOddsRatio; }
            set { SetOption(ref _showOddsRatio, value); }
        }

        public bool ShowPredictiveValue
        {
            get { return _showPredictiveValue; }
            set { SetOption(ref _showPredictiveValue, value); }
        }

        public bool ShowYoudenJ
        {
            get { return _showYoudenJ; }
            set { SetOption(ref _showYoudenJ, value); }
        }

        internal QualitativeAnalysis Qualitative
        {
            // The owner must be a QualitativeAnalysis; any other owner makes this cast throw
            // InvalidCastException.
            get { return (QualitativeAnalysis)Owner; }
        }

        /// <summary>
        /// The prevalence of the predictive values: the prior probability, else the sample's.
        /// </summary>
        public double Prevalence
        {
            // Reads the first test's value, so it needs at least one test in Qualitative.Tests.
            get { return Descriptives[0].Prevalence; }
        }

        /// <summary>
        /// The first test's table: test result (rows) by true state (columns), weighted by the
        /// frequency.
        /// </summary>
        public StateTable ContingencyTable
        {
            get { return Descriptives[0].ContingencyTable; }
        }

        /// <summary>
        /// Per test, its measures.
        /// </summary>
        public TestDescriptivesList Descriptives
        {
            get
            {
                // Each test of the owner becomes one TestDescriptives, in the order of
                // Qualitative.Tests; the list is produced through Cached.
                return Cached(() => new TestDescriptivesList(Qualitative.Tests.Select(t =>
                {
                    var c = ((DiagnosticPerformanceAnalysisController.Analysis)Analysis).Controller;
                    // Only the four counts, the owner's prior probability and this task's method
                    // and levels go into the accuracy, so two tests with the same counts get the
                    // same measures.
                    var accuracy = new DiagnosticAccuracy(t.TP, t.FP, t.FN, t.TN, Qualitative.PriorProbability, ConfidenceLevel,
                        ComputationMethod == ComputationMethods.ExactCP ? RateEstimator.Methods.ClopperPearson : RateEstimator.Methods.Wilson,
                        ConfidenceLevelLikelihoodRatio, ConfidenceLevelOddsRatio, ConfidenceLevelPredictiveValue);
                    var state = new Sample(c.TrueState).Groups;
                    int positive = c.PositiveLevel;
                    var rows = new Dimension<string> { "Positive", "Negative" };
                    // Column 0 is the positive state and column 1 the other: with states 0 and 1
                    // and positive level 1, the columns are "1" then "0". The expression 1 -
                    // positive names the other state only because there are two states, which
                    // Validate requires.
                    var columns = new Dimension<string> { state.GetLevel(positive).ToString(), state.GetLevel(1 - positive).ToString() };
                    // Rows are test results and columns true states: with TP 40, FP 10, FN 5 and
                    // TN 45, the Positive row reads 40, 10 and the Negative row 5, 45.
                    var table = new ContingencyTable(new[,] { { t.TP, t.FP }, { t.FN, t.TN } }, rows, columns, t.Name, c.TrueState.ToString());
                    // The same table feeds both the StateTable and the mosaic plot; the plot is
                    // null unless the mosaic plot task is on.
                    return new TestDescriptives(this, t.Name, accuracy, new StateTable(table, t.Variable.Quantity, c.TrueState.Quantity), MosaicPlot == null ? null : new MosaicPlot(table));
                })));
            }
        }

        /// <summary>
        /// The tests' measures; the mosaic plot the report's chart reads is the first test's.
        /// </summary>
        public class TestDescriptivesList : List<TestDescriptives>
        {
            internal TestDescriptivesList(IEnumerable<TestDescriptives> tests) : base(tests)
            {
            }

            public MosaicPlot MosaicPlot
            {
                // Returns only the first test's plot; with paired tests, Y2's plot is reached
                // through its own element.
                get { return this[0].MosaicPlot; }
            }
        }

        /// <summary>
        /// One test's measures, the names the report reads; a measure not shown is null.
        /// </summary>
        public class TestDescriptives
        {
            readonly DescriptivesTask _task;
            /// <summary>
            /// Holds every measure whatever the flags; the getters below decide what the report
            /// sees.
            /// </summary>
            readonly DiagnosticAccuracy _accuracy;

            internal TestDescriptives(DescriptivesTask task, string test, DiagnosticAccuracy accuracy, StateTable table, MosaicPlot plot)
            {
                _task = task;
                Test = test;
                _accuracy = accuracy;
                ContingencyTable = table;
                MosaicPlot = plot;
            }

            public string Test { get; private set; }
            public DiagnosticAccuracy Accuracy
            {
                get { return _task.ShowSensitivitySpecificity ? _accuracy : null; }
            }

            public double Prevalence
            {
                // No flag gates this, so DescriptivesTask.Prevalence is available even when the
                // predictive values are hidden.
                get { return _accuracy.Prevalence; }
            }
            public StateTable ContingencyTable { get; private set; }
            public MosaicPlot MosaicPlot { get; private set; }

            public DiagnosticAccuracy.YoudenIndex J
            {
                // Returns null when ShowYoudenJ is off, as the likelihood ratio, odds ratio and
                // predictive value getters do with their own flags.
                get { return _task.ShowYoudenJ ? _accuracy.J : null; }
            }

            public DiagnosticAccuracy.LikelihoodRatios LikelihoodRatio
            {
                get { return _task.ShowLikelihoodRatio ? _accuracy.LR : null; }
            }

            public Estimator OddsRatio
            {
                get { return _task.ShowOddsRatio ? _accuracy.OR : null; }
            }

            public DiagnosticAccuracy.PredictiveValues PredictiveValue
            {
                get { return _task.ShowPredictiveValue ? _accuracy.PV : null; }
            }

            /// <summary>
            /// The predictive values at each of the prior probabilities (PriorProbabilitiesOut).
            /// </summary>
            public IList<DiagnosticAccuracy.PredictiveValues> PredictiveValues
            {
                get
                {
                    var levels = _task.Qualitative.PriorProbabilities;
                    // Non-null only when predictive values are shown and the owner has several
                    // prior probabilities; it then holds one entry per prior probability, in their
                    // order, each from PredictiveValuesAt with that level's value.
                    return _task.ShowPredictiveValue && _task.Qualitative.HasMultiplePriorProbabilities ? levels.Select(l => _accuracy.PredictiveValuesAt(l.Value)).ToList() : null;
                }
            }
        }
    }
}
