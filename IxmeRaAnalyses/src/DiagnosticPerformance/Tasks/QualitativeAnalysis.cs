/*
 * Builds the 2x2 counts for one or two binary diagnostic tests against the controller's true
 * state, and holds the options and subtasks that present them. Tests turns the controller's
 * variables into BinaryTest objects: with independent Ys and an X, it makes one test of Y for each
 * of the first two groups of X; otherwise it makes Y, plus Y2 when the model pairs Ys. Each
 * BinaryTest calls a case positive by the cut-off when its variable is quantitative, or by the
 * chosen positive level otherwise, and adds case weights into TP, FP, FN and TN. Validate reads
 * Tests after checking cut-offs, so a quantitative test without a cut-off is reported before any
 * counting. The Create, Compare and Test actions create a missing subtask and keep an existing
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.DiagnosticPerformance.Qualitative;
using IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance.Tasks
{
    /// <summary>
    /// The accuracy of binary tests (the analysis' dynamic member QualitativeAnalysis): a test is
    /// positive at its positive level (YPositiveGroup) or, quantitative, by its cut-off
    /// (YCutOffCriteria); Y2 likewise. Descriptives: the 2x2 table and its measures; Comparisons:
    /// the tests' sensitivities and specificities compared.
    /// </summary>
    public class QualitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        /// <summary>
        /// A quantitative test is positive where its value compares with Value by Operator.
        /// </summary>
        public class CutOffCriteria : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// Chooses which side of Value is positive, and whether Value itself is; IsPositive
            /// sends LessThanOrEqual through its default branch.
            /// </summary>
            public enum Operators
            {
                GreaterThan,
                GreaterThanOrEqual,
                LessThan,
                LessThanOrEqual,
            }

            /// <summary>
            /// Defaults to ≥, so a value equal to the cut-off counts as positive unless the
            /// operator is changed.
            /// </summary>
            [PersistMember("Operator")]
            private Operators _operator = Operators.GreaterThanOrEqual;

            /// <summary>
            /// NaN means no cut-off has been given yet; Validate rejects a quantitative test whose
            /// cut-off is still NaN.
            /// </summary>
            [PersistMember("Value")]
            private double _value = double.NaN;

            public Operators Operator
            {
                get { return _operator; }
                set { SetOption(ref _operator, value); }
            }

            public double Value
            {
                get { return _value; }
                set { SetOption(ref _value, value); }
            }

            /// <summary>
            /// Every comparison with NaN is false, so an unset cut-off makes every case negative.
            /// Example: with ≥ 10, x = 10 is positive; with &gt; 10, the same x is negative.
            /// </summary>
            public bool IsPositive(double x)
            {
                switch (Operator)
                {
                    case Operators.GreaterThan: return x > Value;
                    case Operators.GreaterThanOrEqual: return x >= Value;
                    case Operators.LessThan: return x < Value;
                    // Catches LessThanOrEqual and any value outside the four named members.
                    default: return x <= Value;
                }
            }

            public override string ToString()
            {
                // Gives display text such as "≥ 10"; an unset cut-off shows as "≥ NaN".
                return (Operator == Operators.GreaterThan ? ">" : Operator == Operators.GreaterThanOrEqual ? "≥" : Operator == Operators.LessThan ? "<" : "≤") + " " + Value;
            }
        }

        /// <summary>
        /// One prior probability in the list that MorePriorProbabilities starts, named by its ID.
        /// </summary>
        [Persist]
        public class PriorProbabilityLevel
        {
            [PersistMember("ID")]
            public string ID { get; set; }

            [PersistMember("Value")]
            public Probability Value { get; set; }
        }

        [Persist]
        public class PriorProbabilityLevelList : List<PriorProbabilityLevel>
        {
        }

        [PersistMember("Descriptives")]
        private DescriptivesTask _descriptives;

        [PersistMember("Comparisons")]
        private ComparisonsTask _comparisons;

        /// <summary>
        /// Both cut-off subtasks exist from construction, so YCutOffCriteria and Y2CutOffCriteria
        /// are not null unless a setter assigns null.
        /// </summary>
        [PersistMember("YCutOffCriteria")]
        private CutOffCriteria _yCutOffCriteria = new CutOffCriteria();

        [PersistMember("Y2CutOffCriteria")]
        private CutOffCriteria _y2CutOffCriteria = new CutOffCriteria();

        /// <summary>
        /// Keeps the level's text rather than the level object; YPositiveGroup and BinaryTest find
        /// the level by matching that text.
        /// </summary>
        [PersistMember("YPositiveGroup")]
        private string _yPositiveGroup;

        [PersistMember("Y2PositiveGroup")]
        private string _y2PositiveGroup;

        /// <summary>
        /// NaN means unspecified.
        /// </summary>
        [PersistMember("PriorProbability")]
        private Probability _priorProbability = Probability.NaN;

        /// <summary>
        /// Null or empty means only the single PriorProbability applies; see
        /// HasMultiplePriorProbabilities.
        /// </summary>
        [PersistMember("PriorProbabilities")]
        private PriorProbabilityLevelList _priorProbabilities;

        /// <summary>
        /// Adopts the two cut-off subtasks that the field initializers created.
        /// </summary>
        public QualitativeAnalysis()
        {
            Adopt(_yCutOffCriteria);
            Adopt(_y2CutOffCriteria);
        }

        public DescriptivesTask Descriptives
        {
            get { return _descriptives; }
            set { SetOption(ref _descriptives, value); }
        }

        public ComparisonsTask Comparisons
        {
            get { return _comparisons; }
            set { SetOption(ref _comparisons, value); }
        }

        public CutOffCriteria YCutOffCriteria
        {
            get { return _yCutOffCriteria; }
            set { SetOption(ref _yCutOffCriteria, value); }
        }

        public CutOffCriteria Y2CutOffCriteria
        {
            get { return _y2CutOffCriteria; }
            set { SetOption(ref _y2CutOffCriteria, value); }
        }

        /// <summary>
        /// Casts the owning analysis to the diagnostic-performance type; a reference cast to any
        /// other analysis type throws InvalidCastException.
        /// </summary>
        DiagnosticPerformanceAnalysisController Controller
        {
            get { return ((DiagnosticPerformanceAnalysisController.Analysis)Analysis).Controller; }
        }

        public bool HasYCutOffCriteria
        {
            // True only when Y is set and quantitative, which is exactly when BinaryTest uses a
            // cut-off instead of a positive level.
            get { return Controller?.Y != null && Controller.Y.IsCompatible(AllowedMeasurementScales.Quantitative); }
        }

        /// <summary>
        /// The level of Y that is a positive test; by default its last.
        /// </summary>
        public object YPositiveGroup
        {
            // Returns the level object, but the setter stores its ToString text, so a level is
            // kept only as its text.
            get { return Level(Controller?.Y, _yPositiveGroup); }
            set { SetOption(ref _yPositiveGroup, value?.ToString()); }
        }

        public object Y2PositiveGroup
        {
            get { return Level(Controller?.Y2, _y2PositiveGroup); }
            set { SetOption(ref _y2PositiveGroup, value?.ToString()); }
        }

        public IList<object> AvailableYGroups
        {
            // An empty array when Y is unset; otherwise a new list of Y's groups on each read.
            get { return Controller?.Y == null ? new object[0] : new Sample(Controller.Y).Groups.ToList(); }
        }

        public IList<object> AvailableY2Groups
        {
            get { return Controller?.Y2 == null ? new object[0] : new Sample(Controller.Y2).Groups.ToList(); }
        }

        /// <summary>
        /// Returns the first level whose text equals name. When name is null or matches none, it
        /// returns the last level, and it returns null for a null variable or one with no levels.
        /// Example: levels "no", "yes" and name null give "yes".
        /// </summary>
        static object Level(Variable variable, string name)
        {
            if (variable == null)
                return null;
            var levels = new Sample(variable).Groups;
            for (int i = 0; i < levels.Count; i++)
                if (levels.GetLevel(i).ToString() == name)
                    return levels.GetLevel(i);
            return levels.Count == 0 ? null : levels.GetLevel(levels.Count - 1);
        }

        /// <summary>
        /// The prevalence of the predictive values; unspecified: the sample's.
        /// </summary>
        public Probability PriorProbability
        {
            get { return _priorProbability; }
            set { SetOption(ref _priorProbability, value); }
        }

        public PriorProbabilityLevelList PriorProbabilities
        {
            get { return _priorProbabilities; }
            set { SetOption(ref _priorProbabilities, value); }
        }

        /// <summary>
        /// The same list object as PriorProbabilities, exposed without a setter.
        /// </summary>
        public PriorProbabilityLevelList PriorProbabilitiesOut
        {
            get { return PriorProbabilities; }
        }

        public bool HasMultiplePriorProbabilities
        {
            // True for a list with one or more entries, including the single entry that
            // MorePriorProbabilities creates.
            get { return PriorProbabilities != null && PriorProbabilities.Count > 0; }
        }

        /// <summary>
        /// The pane's "More" button: a list of prior probabilities, starting with the one given.
        /// </summary>
        public void MorePriorProbabilities()
        {
            // Replaces any earlier list. Its single entry takes the given prior probability, or
            // 0.5 when none is given.
            var list = new PriorProbabilityLevelList();
            list.Add(new PriorProbabilityLevel { ID = "1", Value = PriorProbability.IsSpecified ? PriorProbability : (Probability)0.5 });
            PriorProbabilities = list;
        }

        /// <summary>
        /// Per test, its positive (true) or negative (false) result in each counted case: cases
        /// with the test, the true state and the frequency present. Y and, by pairs, Y2.
        /// </summary>
        internal IList<BinaryTest> Tests
        {
            get
            {
                return Cached(() =>
                {
                    // The lambda reads the controller again each time Cached runs it.
                    var c = Controller;
                    // Independent Ys with a grouping X: Y is tested separately within each group
                    // of X, and every test uses Y's cut-off and positive level.
                    if (c.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.IndependentYs && c.X != null)
                    {
                        // Y in each of the first two groups of X.
                        var groups = new Sample(c.X).Groups;
                        // Math.Min gives two tests for two or more groups, one for one group and
                        // none for no groups. The include filter keeps cases whose X is present,
                        // not excluded and in group g, and each test is named like "Y (level)".
                        return Enumerable.Range(0, Math.Min(2, groups.Count)).Select(g => new BinaryTest(c, c.Y, YCutOffCriteria, _yPositiveGroup,
                            x => !c.X.Values.IsMissing(x) && !c.X.ExcludedCases.Contains(x) && groups.IndexOf(c.X.Values, x) == g, string.Format("{0} ({1})", c.Y, groups.GetLevel(g)))).ToList();
                    }
                    // Without that split, Y is the first test, and Y2 is added only in the paired
                    // model when Y2 is set, so the list has one or two entries.
                    var tests = new List<BinaryTest> { new BinaryTest(c, c.Y, YCutOffCriteria, _yPositiveGroup, null, c.Y.ToString()) };
                    if (c.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.PairedYs && c.Y2 != null)
                        tests.Add(new BinaryTest(c, c.Y2, Y2CutOffCriteria, _y2PositiveGroup, null, c.Y2.ToString()));
                    return tests;
                });
            }
        }

        /// <summary>
        /// Throws a PropertyException naming the option to change. It checks cut-offs first, then
        /// whether each test has both positive and negative true-state weight.
        /// </summary>
        internal void Validate()
        {
            var c = Controller;
            // Y2 is checked only in the paired model; otherwise its slot is null and skipped.
            foreach (var variable in new[] { c.Y, c.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.PairedYs ? c.Y2 : null })
                if (variable != null && variable.IsCompatible(AllowedMeasurementScales.Quantitative) && double.IsNaN((variable == c.Y ? YCutOffCriteria : Y2CutOffCriteria).Value))
                    throw new PropertyException(this, variable == c.Y ? "YCutOffCriteria" : "Y2CutOffCriteria", new Exception(string.Format("Give the cut-off at which the quantitative test '{0}' is positive.", variable)));
            // Reading Tests computes the counts. Example: TP = 0 and FN = 0 give Diseased = 0, and
            // the exception reports that weight alongside NonDiseased.
            foreach (var test in Tests)
                if (test.Diseased == 0 || test.NonDiseased == 0)
                    throw new PropertyException(c, "TrueState", new Exception(string.Format("The true state '{0}' needs positive and negative cases; it has {1} and {2}.", c.TrueState, test.Diseased, test.NonDiseased)));
        }

        /// <summary>
        /// Creates and assigns the descriptives only when absent, so display flags set earlier are
        /// kept.
        /// </summary>
        DescriptivesTask EnsureDescriptives()
        {
            return Descriptives ?? (Descriptives = new DescriptivesTask());
        }

        public void CreateMosaicPlot()
        {
            EnsureDescriptives().ShowMosaicPlot = true;
        }

        public void CreateSensitivitySpecificityTable()
        {
            EnsureDescriptives().ShowSensitivitySpecificity = true;
        }

        public void CreateLikelihoodRatioTable()
        {
            EnsureDescriptives().ShowLikelihoodRatio = true;
        }

        public void CreatePredictiveValueTable()
        {
            EnsureDescriptives().ShowPredictiveValue = true;
        }

        public void Compare()
        {
            // An existing comparison and its parameter estimate are kept; only missing parts are
            // created.
            Comparisons = Comparisons ?? new ComparisonsTask();
            Comparisons.ParameterEstimate = Comparisons.ParameterEstimate ?? new ComparisonsTask.ParameterEstimateTask();
        }

        /// <summary>
        /// hypotheses is 0 for equality, 1 for equivalence and 2 for non-inferiority, as passed by
        /// the public methods. A new test starts as McNemar–Mosteller exact for paired Ys or Fisher
        /// exact otherwise. Any nonzero index switches it to the score test, and for equality an
        /// existing test keeps its TestId.
        /// </summary>
        void Test(int hypotheses)
        {
            Compare();
            if (Comparisons.HypothesisTest == null)
                Comparisons.HypothesisTest = new ComparisonsTask.HypothesisTestTask
                {
                    TestId = Controller.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.PairedYs ? ComparisonsTask.TestIds.McNemarMostellerExact : ComparisonsTask.TestIds.FisherExact
                };
            Comparisons.HypothesisTest.HypothesesIndex = hypotheses;
            if (hypotheses != 0)
                Comparisons.HypothesisTest.TestId = ComparisonsTask.TestIds.Score; // the exact tests are of equality only
        }

        public void TestEquality()
        {
            Test(0);
        }

        public void TestEquivalence()
        {
            Test(1);
        }

        public void TestNonInferiority()
        {
            Test(2);
        }

        public void RemoveFrequenciesTask()
        {
            // Setting the task to null removes the descriptives and every display choice in it.
            Descriptives = null;
        }

        public void RemoveComparisonTask()
        {
            Comparisons = null;
        }

        /// <summary>
        /// The contingency table with sensitivity and specificity.
        /// </summary>
        public void ResetDefaultTasks()
        {
            // Drops the comparisons, and replaces rather than updates the descriptives, so earlier
            // display flags are lost.
            Comparisons = null;
            Descriptives = new DescriptivesTask { ShowContingencyTable = true, ShowSensitivitySpecificity = true };
        }

        /// <summary>
        /// A binary test's result and the true state of the counted cases, and its 2x2 counts.
        /// </summary>
        internal class BinaryTest
        {
            public readonly Variable Variable;
            public readonly string Name;
            /// <summary>
            /// Weighted counts: test positive and truly positive (TP), test positive and truly
            /// negative (FP), test negative and truly positive (FN), both negative (TN). They are
            /// sums of case weights, not numbers of cases.
            /// </summary>
            public readonly double TP, FP, FN, TN;
            /// <summary>
            /// Per counted case: test positive, truly positive, weight.
            /// </summary>
            public readonly List<Tuple<Cursor, bool, bool, double>> Cases = new List<Tuple<Cursor, bool, bool, double>>();

            /// <summary>
            /// Counts a case only when it is not excluded from y, the true state or the frequency,
            /// has y and true state present, passes include (null accepts all) and has a weight
            /// that is not NaN. The weight is 1 without a frequency variable.
            /// </summary>
            public BinaryTest(DiagnosticPerformanceAnalysisController c, Variable y, CutOffCriteria cutOff, string positiveGroup, Func<Cursor, bool> include, string name)
            {
                Variable = y;
                Name = name;
                bool quantitative = y.IsCompatible(AllowedMeasurementScales.Quantitative);
                var levels = new Sample(y).Groups;
                // The positive level defaults to the last one. A level whose text matches
                // positiveGroup overrides it, and with repeated texts the last match wins, unlike
                // Level, which takes the first.
                int positive = levels.Count - 1;
                for (int i = 0; i < levels.Count; i++)
                    if (levels.GetLevel(i).ToString() == positiveGroup)
                        positive = i;
                var states = new Sample(c.TrueState).Groups;
                // The controller's PositiveLevel is compared with the true state's level index for
                // each case.
                int statePositive = c.PositiveLevel;
                var weights = c.Frequency == null ? null : (IValues<double>)c.Frequency.Values;
                foreach (Cursor x in c.Dataset.Hierarchy.Cursors.ExcludeAny(y.ExcludedCases, c.TrueState.ExcludedCases, c.Frequency?.ExcludedCases))
                {
                    if (y.Values.IsMissing(x) || c.TrueState.Values.IsMissing(x) || include != null && !include(x))
                        continue;
                    double w = weights == null ? 1 : weights[x];
                    if (double.IsNaN(w))
                        continue;
                    // A quantitative y reads its double value and applies the cut-off; otherwise
                    // the case's level index is compared with the chosen positive index.
                    bool testPositive = quantitative ? cutOff.IsPositive(((IValues<double>)y.Values)[x]) : levels.IndexOf(y.Values, x) == positive;
                    bool truePositive = states.IndexOf(c.TrueState.Values, x) == statePositive;
                    Cases.Add(Tuple.Create(x, testPositive, truePositive, w));
                    // Each case adds its weight to exactly one cell. Example: weight 2 on a case
                    // with a positive test and a negative true state adds 2 to FP.
                    if (testPositive && truePositive) TP += w;
                    else if (testPositive) FP += w;
                    else if (truePositive) FN += w;
                    else TN += w;
                }
            }

            public double Diseased
            {
                // Total weight of truly positive cases, whatever the test says.
                get { return TP + FN; }
            }

            public double NonDiseased
            {
                // Total weight of truly negative cases.
                get { return FP + TN; }
            }
        }
    }
}
