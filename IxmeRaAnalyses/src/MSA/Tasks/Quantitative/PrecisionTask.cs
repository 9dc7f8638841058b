using System;
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    /// <summary>
    /// Precision (CLSI EP05/EP15 style): the variance components of Y by the ANOVA (method of
    /// moments) estimators of the one-way random-effects model y = mu + run + error, for each
    /// level of By: repeatability (within-run, the error), between-run, and within-laboratory
    /// (their sum). Confidence intervals: exact chi-square for repeatability, Satterthwaite's
    /// approximate degrees of freedom for the others.
    /// </summary>
    public class PrecisionTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate = new ParameterEstimateTask() { Estimator = Estimators.SD };

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("Terminology")]
        private Terminologies _terminology = Terminologies.Withinlaboratory;

        [PersistMember("ShowAbbreviatedComponents")]
        private bool _showAbbreviatedComponents;

        [PersistMember("ShowDetailedComponents")]
        private bool _showDetailedComponents = true;

        [PersistMember("ShowANOVA")]
        private bool _showANOVA;


        public ParameterEstimateTask ParameterEstimate { get { return _parameterEstimate; } set { SetOption(ref _parameterEstimate, value); } }
        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }
        public Terminologies Terminology { get { return _terminology; } set { SetOption(ref _terminology, value); } }
        public bool ShowAbbreviatedComponents { get { return _showAbbreviatedComponents; } set { SetOption(ref _showAbbreviatedComponents, value); } }
        public bool ShowDetailedComponents { get { return _showDetailedComponents; } set { SetOption(ref _showDetailedComponents, value); } }
        public bool ShowANOVA { get { return _showANOVA; } set { SetOption(ref _showANOVA, value); } }
        /// <summary>
        /// The hypothesized (claimed) imprecision the test compares with.
        /// </summary>
        public IxmeRa.Analyses.Common.GoalSpecification Hypothesized { get { return _hypothesized; } }

        private readonly IxmeRa.Analyses.Common.GoalSpecification _hypothesized = new IxmeRa.Analyses.Common.GoalSpecification();

        /// <summary>
        /// The allowable imprecision (performance requirement).
        /// </summary>
        public IxmeRa.Analyses.Common.GoalSpecification Allowable { get { return _allowable; } }

        private readonly IxmeRa.Analyses.Common.GoalSpecification _allowable = new IxmeRa.Analyses.Common.GoalSpecification();

        public string InnermostVarianceComponentName { get { return "Repeatability"; } }
        public string IntermediateVarianceComponentName { get { return "Between-run"; } }
        public string OutermostVarianceComponentName { get { return "Within-laboratory"; } }

        private MeasurementSystemAnalysisController Controller
        {
            get { return ((MeasurementSystemAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// The variance components per level of By (one level, all the data, without By).
        /// </summary>
        public List<VarianceComponents> Levels
        {
            get
            {
                return Cached(() =>
                {
                    MeasurementSystemAnalysisController c = Controller;
                    Variable[] factors = c.Factors;
                    Variable run = factors.Length == 0 ? null : factors[factors.Length - 1];
                    var levels = new List<VarianceComponents>();
                    Dimension byLevels = c.By == null ? null : new Sample(c.By).Groups;
                    int nBy = byLevels == null ? 1 : byLevels.Count;
                    Dimension runLevels = run == null ? null : new Sample(run).Groups;
                    var y = (IValues<double>)c.Y.Values;
                    for (int b = 0; b < nBy; b++)
                    {
                        var groups = new Dictionary<int, List<double>>();
                        foreach (Cursor cursor in c.Y.Dataset.Hierarchy.Cursors)
                        {
                            if (c.Y.Values.IsMissing(cursor) || double.IsNaN(y[cursor]))
                                continue;
                            if (byLevels != null && (c.By.Values.IsMissing(cursor) || byLevels.IndexOf(c.By.Values, cursor) != b))
                                continue;
                            int g = 0;
                            if (run != null)
                            {
                                if (run.Values.IsMissing(cursor))
                                    continue;
                                g = runLevels.IndexOf(run.Values, cursor);
                            }
                            if (!groups.ContainsKey(g))
                                groups[g] = new List<double>();
                            groups[g].Add(y[cursor]);
                        }
                        var data = new List<double[]>();
                        foreach (List<double> g in groups.Values)
                            data.Add(g.ToArray());
                        levels.Add(new VarianceComponents(byLevels == null ? "All" : Convert.ToString(byLevels.GetLevel(b)), data, run != null, ParameterEstimate.ConfidenceLevelIndividual, ParameterEstimate.ConfidenceBounds.Bounds));
                    }
                    return levels;
                });
            }
        }

        internal void Validate()
        {
            foreach (VarianceComponents level in Levels)
            {
                if (level.Error.DF < 1)
                    throw new PropertyException(Controller, "Y", new Exception(string.Format("Level {0} has too few observations to estimate the repeatability (at least 2 replicates in a run are needed).", level.Level)));
            }
        }

        /// <summary>
        /// One-way random-effects ANOVA of a level's results grouped by run (or of all the results
        /// as one group without a run factor).
        /// </summary>
        public class VarianceComponents
        {
            public VarianceComponents(string level, IList<double[]> runs, bool byRun, ConfidenceLevel confidenceLevel, Bounds bounds)
            {
                Level = level;
                int k = runs.Count;
                double sum = 0, sumN2 = 0;
                foreach (double[] r in runs)
                {
                    N += r.Length;
                    sumN2 += (double)r.Length * r.Length;
                    foreach (double v in r)
                        sum += v;
                }
                Mean = sum / N;
                double ssWithin = 0, ssBetween = 0;
                foreach (double[] r in runs)
                {
                    double m = 0;
                    foreach (double v in r)
                        m += v;
                    m /= r.Length;
                    foreach (double v in r)
                        ssWithin += (v - m) * (v - m);
                    ssBetween += r.Length * (m - Mean) * (m - Mean);
                }
                double dfWithin = N - k, dfBetween = k - 1;
                double msWithin = ssWithin / dfWithin;
                Components = new List<Component>();
                if (!byRun || k < 2)
                {
                    Error = new Component("Repeatability", msWithin, dfWithin, Mean, confidenceLevel, bounds);
                    Total = new Component("Within-laboratory", msWithin, dfWithin, Mean, confidenceLevel, bounds);
                }
                else
                {
                    double msBetween = ssBetween / dfBetween;
                    // n0: the effective number of replicates per run (equal to n when balanced).
                    double n0 = (N - sumN2 / N) / dfBetween;
                    double between = Math.Max(0, (msBetween - msWithin) / n0);
                    double total = msWithin + between;
                    // Satterthwaite: the df of a linear combination of mean squares.
                    double a = msBetween / n0, bw = msWithin / n0, c = (n0 - 1) * msWithin / n0;
                    double dfRun = between > 0 ? between * between / (a * a / dfBetween + bw * bw / dfWithin) : double.NaN;
                    double dfTotal = total * total / (a * a / dfBetween + c * c / dfWithin);
                    Error = new Component("Repeatability", msWithin, dfWithin, Mean, confidenceLevel, bounds);
                    Components.Add(new Component("Between-run", between, dfRun, Mean, confidenceLevel, bounds));
                    Total = new Component("Within-laboratory", total, dfTotal, Mean, confidenceLevel, bounds);
                }
                foreach (Component component in AllComponents)
                    component.ProportionOfTotal = Total.Variance.Estimate > 0 ? component.Variance.Estimate / Total.Variance.Estimate : double.NaN;
            }

            public string Level { get; private set; }
            public string LevelHeader { get { return Level; } }
            public int N { get; private set; }
            public double Mean { get; private set; }
            public Component Error { get; private set; }
            public List<Component> Components { get; private set; }
            public Component Total { get; private set; }

            private IEnumerable<Component> AllComponents
            {
                get
                {
                    yield return Error;
                    foreach (Component component in Components)
                        yield return component;
                    yield return Total;
                }
            }
        }

        /// <summary>
        /// A variance component with its SD and CV; the CI from variance*df/chi-square(df).
        /// </summary>
        public class Component
        {
            public Component(string name, double variance, double df, double mean, ConfidenceLevel confidenceLevel, Bounds bounds)
            {
                Name = name;
                DF = df;
                double lower = double.NaN, upper = double.NaN;
                if (df > 0 && !double.IsInfinity(df))
                {
                    var x2 = new IxmeRa.Core.Distributions.ChiSquaredDistribution(df);
                    double alpha = 1 - confidenceLevel.Level;
                    double aLower = bounds == Bounds.Both ? alpha / 2 : bounds == Bounds.Lower ? alpha : 0;
                    double aUpper = bounds == Bounds.Both ? alpha / 2 : bounds == Bounds.Upper ? alpha : 0;
                    lower = aLower > 0 ? df * variance / x2.InverseCCDF(aLower) : 0;
                    upper = aUpper > 0 ? df * variance / x2.InverseCDF(aUpper) : double.PositiveInfinity;
                }
                Variance = new Estimator(variance, new ConfidenceInterval(confidenceLevel, new IxmeRa.Stdlib.Maths.Interval(lower, upper)));
                SD = new Estimator(Math.Sqrt(variance), new ConfidenceInterval(confidenceLevel, new IxmeRa.Stdlib.Maths.Interval(Math.Sqrt(lower), Math.Sqrt(upper))));
                CV = new Estimator(SD.Estimate / mean, new ConfidenceInterval(confidenceLevel, new IxmeRa.Stdlib.Maths.Interval(Math.Sqrt(lower) / mean, Math.Sqrt(upper) / mean)));
            }

            public string Name { get; private set; }
            public double DF { get; private set; }
            public double ProportionOfTotal { get; internal set; }
            public Estimator Variance { get; private set; }
            public Estimator SD { get; private set; }
            public Estimator CV { get; private set; }
        }

        public enum Estimators
        {
            Variance,
            StandardDeviation,
            CoefficientOfVariation,
            SD = StandardDeviation,
            CV = CoefficientOfVariation,
        }

        /// <summary>
        /// The test of the imprecision against a hypothesized SD (chi-square or F). Its options only:
        /// the test itself is not computed yet (IsSignificant stays null).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.TestIds>
        {
            [PersistMember("ShowDetail")]
            private bool _showDetail;

            [PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;

            public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }
            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }

            public Probability SignificanceLevelIndividual
            {
                get
                {
                    var controller = ((MeasurementSystemAnalysisController.Analysis)Analysis)?.Controller;
                    int m = controller == null || controller.By == null ? 1 : new Sample(controller.By).Groups.Count;
                    return BonferroniCorrection && m > 1 ? new Probability(SignificanceLevel / m) : SignificanceLevel;
                }
            }

            public bool? IsSignificant { get { return null; } }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.Estimators, IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask.ComputationMethods>
        {
            [PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;

            [PersistMember("ComputationMethodE")]
            private ComputationMethodsE _computationMethodE;

            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }
            public ComputationMethodsE ComputationMethodE { get { return _computationMethodE; } set { SetOption(ref _computationMethodE, value); } }

            /// <summary>
            /// The level of each level's intervals: Bonferroni-adjusted for the number of levels of By
            /// when asked for.
            /// </summary>
            public ConfidenceLevel ConfidenceLevelIndividual
            {
                get
                {
                    var controller = ((MeasurementSystemAnalysisController.Analysis)Analysis)?.Controller;
                    int m = controller == null || controller.By == null ? 1 : new Sample(controller.By).Groups.Count;
                    return BonferroniCorrection && m > 1 ? ConfidenceLevel.BonferroniAdjustment(m) : ConfidenceLevel;
                }
            }

            public enum ComputationMethods
            {
                Default,
                Jp,
                // The report's names: Satterthwaite's df (the default, computed here) and the
                // modified large-sample (MLS) intervals.
                Satterthwaite = Default,
                MLS = Jp,
            }

            public enum ComputationMethodsE
            {
                Exact,
            }
        }

        public enum Terminologies
        {
            Variance,
            Standard,
            Withinlaboratory,
            IterationStudy,
            X,
            R,
            // The report's name of the reproducibility/repeatability wording.
            ReproducibilityRepeatability = R,
        }

        public enum TestIds
        {
            ChiSquare,
            F,
            X2 = ChiSquare,
        }
    }
}
