using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.Common;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    /// <summary>
    /// The prediction at decision levels (comparability, CLSI EP09 style): at each level X* of
    /// the Goals' LevelGoals, the predicted Y* = a + b X* of the fitted line and the bias Y* − X*,
    /// SE from the fit's covariance of (a, b), intervals with t on n − 2 DF; Student's t test of
    /// no bias or the TOST of equivalence within the allowable difference. Without a Y on X fit,
    /// the D on Z fit's difference at the level.
    /// </summary>
    public class PredictTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("ShowMean")]
        private bool _showMean = true;

        [PersistMember("ShowIndividual")]
        private bool _showIndividual;

        [PersistMember("MeanConfidenceLevel")]
        private ConfidenceLevel _meanConfidenceLevel = new ConfidenceLevel(0.95);

        [PersistMember("IndividualConfidenceLevel")]
        private ConfidenceLevel _individualConfidenceLevel = new ConfidenceLevel(0.95);

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public bool ShowMean { get { return _showMean; } set { SetOption(ref _showMean, value); } }
        public bool ShowIndividual { get { return _showIndividual; } set { SetOption(ref _showIndividual, value); } }
        public ConfidenceLevel MeanConfidenceLevel { get { return _meanConfidenceLevel; } set { SetOption(ref _meanConfidenceLevel, value); } }
        public ConfidenceLevel IndividualConfidenceLevel { get { return _individualConfidenceLevel; } set { SetOption(ref _individualConfidenceLevel, value); } }
        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

        private QuantitativeAnalysis Tasks
        {
            get { return ((MethodComparisonAnalysisController.Analysis)Analysis).TasksQuantitative; }
        }

        /// <summary>
        /// The report tables' "Quantity.Format": the test method's (Y) quantity.
        /// </summary>
        public IxmeRa.Core.Quantity Quantity
        {
            get { var y = DescriptivesTask.ControllerOf(Analysis).Method1; return y == null ? null : y.Quantity; }
        }

        /// <summary>
        /// The levels X* (the Goals' LevelGoals with a level given).
        /// </summary>
        private List<LevelGoal> Levels
        {
            get { return Tasks.Goals.LevelGoals.Where(l => l != null && !double.IsNaN(l.Level)).ToList(); }
        }

        internal void Validate()
        {
            if (Levels.Count == 0)
                throw new PropertyException(Tasks, "Goals", new Exception("Enter the decision levels (X*) to predict at."));
            if (Tasks.YonXFit == null && Tasks.DonZFit == null)
                throw new PropertyException(Tasks, "PredictY", new Exception("Predicting at decision levels needs a fit of Y on X (or of D on Z)."));
            if (Tasks.YonXFit == null && Tasks.DonZFit.D != DescriptivesTask.DifferencePlotTask.YAxes.Difference)
                throw new PropertyException(Tasks, "PredictY", new Exception("Predicting at decision levels from the fit of D on Z needs D = Y − X: choose Difference, or fit Y on X."));
            if (HypothesisTest != null && HypothesisTest.HypothesesIndex == 1)
                foreach (LevelGoal level in Levels)
                    if (!(Allowable(level) > 0))
                        throw new PropertyException(Tasks, "Goals", new Exception(string.Format("Enter the allowable difference at {0} to test equivalence against.", level.Level)));
        }

        /// <summary>
        /// The allowable difference at a level: the pane's "Each level" (interval) takes the
        /// level's own goal; "Across measuring interval" (change) the common goal's value, or the
        /// larger of its absolute part and its relative part times |X*|; "Not specified"
        /// (tolerance) none (NaN).
        /// </summary>
        internal double Allowable(LevelGoal level)
        {
            GoalSpecification goals = Tasks.Goals;
            if (goals.Type == GoalTypes.interval)
                return level.GoalValue;
            return goals.Type != GoalTypes.change ? double.NaN : MSA.Tasks.Quantitative.DifferenceEstimate.Allowable(goals, level.Level);
        }

        /// <summary>
        /// A row per level.
        /// </summary>
        public IList<PredictedY> PredictedYs
        {
            get
            {
                QuantitativeAnalysis tasks = Tasks;
                var rows = new List<PredictedY>();
                foreach (LevelGoal level in Levels)
                {
                    double x = level.Level, estimate, se, df, syx = double.NaN;
                    if (tasks.YonXFit != null)
                    {
                        // Var(a + b X*) = Var a + 2 X* Cov(a, b) + X*² Var b.
                        DemingFit.Parameter a, b;
                        if (!tasks.YonXFit.Parameters(out a, out b))
                            return null;
                        double[,] c = tasks.YonXFit.Covariance;
                        estimate = a.Estimate.Estimate + b.Estimate.Estimate * x;
                        se = c == null ? double.NaN : Math.Sqrt(c[0, 0] + 2 * x * c[0, 1] + x * x * c[1, 1]);
                        df = DescriptivesTask.ControllerOf(Analysis).Pairs[0].Length - 2;
                        syx = tasks.YonXFit.Syx;
                    }
                    else
                    {
                        // D on Z: least squares for a linear mean function, else the mean difference.
                        double[] z = tasks.DonZFit.ZValues, d = tasks.DonZFit.Differences;
                        if (tasks.DonZFit.MeanFunction == DonZFitTask.RelationshipTypes.Linear)
                        {
                            var fit = new SimpleLSFit(z, d, false, MeanConfidenceLevel);
                            double[,] c = fit.Covariance;
                            estimate = fit.Intercept.Estimate.Estimate + fit.Slope.Estimate.Estimate * x;
                            se = Math.Sqrt(c[0, 0] + 2 * x * c[0, 1] + x * x * c[1, 1]);
                            df = d.Length - 2;
                        }
                        else
                        {
                            estimate = d.Average();
                            se = Math.Sqrt(d.Sum(v => (v - estimate) * (v - estimate)) / (d.Length - 1) / d.Length);
                            df = d.Length - 1;
                        }
                        estimate += x;
                    }
                    rows.Add(new PredictedY(this, level, estimate, se, df, syx));
                }
                return rows;
            }
        }

        /// <summary>
        /// The prediction at a level X*: Y* (Mean) with its interval and the individual PI
        /// (t √(SE² + Sy.x²), Sy.x the vertical residual SD; for Deming an approximation), the bias Y* − X* (Value, Difference), relative to X*, against the
        /// allowable difference, and its test.
        /// </summary>
        public class PredictedY
        {
            internal PredictedY(PredictTask task, LevelGoal level, double mean, double se, double df, double syx)
            {
                Level = string.IsNullOrEmpty(level.ID) ? level.Level.ToString() : level.ID;
                X = level.Level;
                Mean = mean;
                double bias = mean - X;
                MeanCI = Interval(task.MeanConfidenceLevel, mean, se, df);
                PI = Interval(task.IndividualConfidenceLevel, mean, Math.Sqrt(se * se + syx * syx), df);
                Value = new Estimator(bias, Interval(task.MeanConfidenceLevel, bias, se, df));
                ValuePI = Interval(task.IndividualConfidenceLevel, bias, Math.Sqrt(se * se + syx * syx), df);
                Difference = new DemingFit.ParameterEstimator(bias, se, Value.CI);
                RelativeDifference = new Estimator(X == 0 ? double.NaN : bias / X, null);
                AllowableValue = task.Allowable(level);
                // The plainest reading of "performance requirement not met": |bias| above the allowable.
                IsAllowableDifferenceExceeded = Math.Abs(bias) > AllowableValue;
                HypothesisTestTask test = task.HypothesisTest;
                if (test != null && !double.IsNaN(se) && df >= 1)
                {
                    if (test.HypothesesIndex == 1)
                        Test = AllowableValue > 0 ? new TOSTTest(bias, se, df, AllowableValue) : null;
                    else
                        Test = new TTest(bias, se, df, H1.TwoTailedNotEqual, 0);
                    HypothesisTest = new Significance(Test != null && Test.p.IsSignificant(test.SignificanceLevel), test);
                }
            }

            private static ConfidenceInterval Interval(ConfidenceLevel level, double estimate, double se, double df)
            {
                if (level == null || !level.IsSpecified || double.IsNaN(se) || !(df >= 1))
                    return null;
                double t = new TDistribution(df).InverseCDF(1 - level.Alpha / 2);
                return new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(estimate - t * se, estimate + t * se));
            }

            public string Level { get; private set; }
            public double X { get; private set; }
            public double Mean { get; private set; }
            public ConfidenceInterval MeanCI { get; private set; }
            public ConfidenceInterval PI { get; private set; }
            public Estimator Value { get; private set; }
            public ConfidenceInterval ValuePI { get; private set; }
            public DemingFit.ParameterEstimator Difference { get; private set; }
            public Estimator RelativeDifference { get; private set; }
            public double AllowableValue { get; private set; }
            public bool IsAllowableDifferenceExceeded { get; private set; }
            public IxmeRa.Core.Statistics.Inference.HypothesisTest Test { get; private set; }
            public Significance HypothesisTest { get; private set; }
        }

        /// <summary>
        /// The row's outcome for the report's "HypothesisTest.*" paths.
        /// </summary>
        public class Significance
        {
            internal Significance(bool significant, HypothesisTestTask test)
            {
                IsSignificant = significant;
                SignificanceLevel = test.SignificanceLevel;
                Hypotheses = test.Hypotheses;
                HypothesesIndex = test.HypothesesIndex;
                ShowDetail = test.ShowDetail;
            }

            public bool IsSignificant { get; private set; }
            public Probability SignificanceLevel { get; private set; }
            public Hypotheses Hypotheses { get; private set; }
            public int HypothesesIndex { get; private set; }
            public bool ShowDetail { get; private set; }
        }

        /// <summary>
        /// Student's t test of no bias at X* (equality) or the two one-sided tests of a bias within
        /// ± the allowable difference (equivalence; p the larger of the two).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.PredictTask.TestIds>
        {
            [PersistMember("ShowDetail")]
            private bool _showDetail;

            public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    return new[]
                    {
                        new Hypotheses(H1.TwoTailedNotEqual, "Y* − X* = 0", "Y* − X* ≠ 0", "no difference between the methods", "the methods differ"),
                        new Hypotheses(H1.TwoTailedNotEqual, "|Y* − X*| ≥ δ", "|Y* − X*| < δ", "the difference is not within the allowable difference δ", "the difference is within the allowable difference δ")
                    };
                }
            }
        }

        public enum TestIds
        {
            StudentsT,
        }
    }
}
