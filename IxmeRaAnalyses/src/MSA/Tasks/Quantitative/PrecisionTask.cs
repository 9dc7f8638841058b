using System;
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Statistics.FitModel.RandomEffects;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    /// <summary>
    /// Precision (CLSI EP05/EP15 style): the variance components of Y by the ANOVA (method of
    /// moments) estimators of the nested random-effects model (e.g. run within day), for each
    /// level of By: repeatability (within-run, the error), the between components, and
    /// within-laboratory (their sum); see VarianceComponents.
    /// </summary>
    public class PrecisionTask : IxmeRa.Analyses.Analysis.Task
    {
        public PrecisionTask()
        {
            Adopt(_parameterEstimate);
        }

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
                    string[] names = Array.ConvertAll(c.Factors, f => f == null ? "" : f.ToString());
                    var levels = new List<VarianceComponents>();
                    foreach (MeasurementData level in MeasurementData.Levels(c))
                        levels.Add(new VarianceComponents(level.Level, level.Y, level.Keys, names, ParameterEstimate.ComputationMethod,
                            ParameterEstimate.ConfidenceLevelIndividual, ParameterEstimate.ConfidenceBounds.Bounds));
                    if (HypothesisTest != null)
                    {
                        // Claimed (or allowable) SDs: Goal for the repeatability, Goal2 for the
                        // within-laboratory precision.
                        IxmeRa.Analyses.Common.GoalSpecification goals = HypothesisTest.HypothesesIndex == 1 ? Allowable : Hypothesized;
                        foreach (VarianceComponents level in levels)
                        {
                            level.Error.Test = ComponentTest.Create(level.Error, goals.Goal == null ? double.NaN : goals.Goal.Value, HypothesisTest);
                            level.Total.Test = ComponentTest.Create(level.Total, goals.Goal2 == null ? double.NaN : goals.Goal2.Value, HypothesisTest);
                        }
                    }
                    return levels;
                });
            }
        }

        internal void Validate()
        {
            IxmeRa.Analyses.Common.GoalSpecification goals = HypothesisTest == null ? null : HypothesisTest.HypothesesIndex == 1 ? Allowable : Hypothesized;
            if (goals != null && (goals.Goal == null || double.IsNaN(goals.Goal.Value)) && (goals.Goal2 == null || double.IsNaN(goals.Goal2.Value)))
                throw new PropertyException(Controller, "Y", new Exception(HypothesisTest.HypothesesIndex == 1 ? "Enter the allowable repeatability and/or within-laboratory SD to test against." : "Enter the claimed repeatability and/or within-laboratory SD to test against."));
            foreach (VarianceComponents level in Levels)
            {
                if (!(level.Error.DF >= 1))
                    throw new PropertyException(Controller, "Y", new Exception(string.Format("Level {0} has too few observations to estimate the repeatability (at least 2 replicates in a run are needed).", level.Level)));
                foreach (Effect effect in level.ANOVA.Effects)
                    if (!(effect.DF >= 1))
                        throw new PropertyException(Controller, "X", new Exception(string.Format("Level {0}: '{1}' needs at least 2 levels (within a level of the factor it is nested in) to estimate its variance component.", level.Level, effect.Name)));
            }
        }

        /// <summary>
        /// Random-effects ANOVA of a level's results in the fully nested model y = μ + A + B(A) +
        /// C(B) + error (0 to 3 factors, outermost first; balanced or not). Sums of squares are the
        /// sequential (Type I) ones, SS_j = Σ n_g (ȳ_g − ȳ_parent)² over the groups g of factor j;
        /// the expected mean squares E(MS_i) = σ²_e + Σ_{j≥i} k_ij σ²_j with
        /// k_ij = (Σ_g n_g²/N_G(i) − Σ_g n_g²/N_G(i−1)) / df_i over the groups g of factor j, N_G(i)
        /// the size of g's enclosing group of factor i (Searle, Casella and McCulloch 1992, 4.6);
        /// the components are the ANOVA (method of moments) estimates, negatives set to 0 (CLSI
        /// EP05-A3). Intervals: exact chi-square for the repeatability; for the others Satterthwaite's,
        /// or the MLS ones (Graybill-Wang for sums, Ting et al. for differences of mean squares).
        /// </summary>
        public class VarianceComponents
        {
            public VarianceComponents(string level, IList<double> y, IList<string[]> keys, string[] factors,
                ParameterEstimateTask.ComputationMethods method, ConfidenceLevel confidenceLevel, Bounds bounds)
            {
                Level = level;
                int m = factors.Length;
                N = y.Count;
                // Groups of each depth j (0: all; m: the cells): size, sum, enclosing group.
                var groups = new List<Dictionary<string, double[]>>();
                var cellOf = new string[N][];
                for (int j = 0; j <= m; j++)
                    groups.Add(new Dictionary<string, double[]>());
                for (int i = 0; i < N; i++)
                {
                    cellOf[i] = new string[m + 1];
                    for (int j = 0; j <= m; j++)
                    {
                        string key = string.Join("\u0001", keys[i], 0, j);
                        cellOf[i][j] = key;
                        double[] g;
                        if (!groups[j].TryGetValue(key, out g))
                            groups[j][key] = g = new double[2];
                        g[0]++;
                        g[1] += y[i];
                    }
                }
                Mean = N > 0 ? groups[0][""][1] / N : double.NaN;
                Func<string, int, string> parent = (key, j) => j == 0 ? "" : string.Join("\u0001", key.Split('\u0001'), 0, j);
                double[] ss = new double[m + 1], df = new double[m + 1], ms = new double[m + 1];
                for (int j = 1; j <= m; j++)
                {
                    foreach (KeyValuePair<string, double[]> g in groups[j])
                    {
                        double[] p = groups[j - 1][parent(g.Key, j - 1)];
                        double d = g.Value[1] / g.Value[0] - p[1] / p[0];
                        ss[j - 1] += g.Value[0] * d * d;
                    }
                    df[j - 1] = groups[j].Count - groups[j - 1].Count;
                }
                for (int i = 0; i < N; i++)
                {
                    double[] cell = groups[m][cellOf[i][m]];
                    double d = y[i] - cell[1] / cell[0];
                    ss[m] += d * d;
                }
                df[m] = N - groups[m].Count;
                for (int j = 0; j <= m; j++)
                    ms[j] = ss[j] / df[j];
                // k[i, j]: the coefficient of factor j's component in factor i's expected mean square.
                var k = new double[m, m];
                for (int i = 1; i <= m; i++)
                    for (int j = i; j <= m; j++)
                    {
                        double inner = 0, outer = 0;
                        foreach (KeyValuePair<string, double[]> g in groups[j])
                        {
                            inner += g.Value[0] * g.Value[0] / groups[i][parent(g.Key, i)][0];
                            outer += g.Value[0] * g.Value[0] / groups[i - 1][parent(g.Key, i - 1)][0];
                        }
                        k[i - 1, j - 1] = (inner - outer) / df[i - 1];
                    }
                // Each component as a combination of the mean squares (back substitution).
                var coefficients = new double[m + 1][];
                coefficients[m] = new double[m + 1];
                coefficients[m][m] = 1;
                for (int j = m - 1; j >= 0; j--)
                {
                    var c = new double[m + 1];
                    c[j] = 1 / k[j, j];
                    c[m] -= 1 / k[j, j];
                    for (int l = j + 1; l < m; l++)
                        for (int q = 0; q <= m; q++)
                            c[q] -= k[j, l] / k[j, j] * coefficients[l][q];
                    coefficients[j] = c;
                }
                Func<double[], List<VarianceComponentEstimator.MeanSquare>> terms = c =>
                {
                    var t = new List<VarianceComponentEstimator.MeanSquare>();
                    double max = 0;
                    foreach (double x in c)
                        max = Math.Max(max, Math.Abs(x));
                    for (int q = 0; q <= m; q++)
                        if (Math.Abs(c[q]) > 1e-12 * max && df[q] > 0)
                            t.Add(new VarianceComponentEstimator.MeanSquare(c[q], ms[q], df[q]));
                    return t;
                };
                Func<double[], VarianceComponentEstimator> estimate = c =>
                {
                    List<VarianceComponentEstimator.MeanSquare> t = terms(c);
                    if (method == ParameterEstimateTask.ComputationMethods.Satterthwaite)
                        return new SatterthwaiteVarianceComponentEstimator(t, confidenceLevel, bounds);
                    return t.TrueForAll(x => x.C >= 0) ? (VarianceComponentEstimator)new GWVarianceComponentEstimator(t, confidenceLevel, bounds)
                        : new TBGJLVarianceComponentEstimator(t, confidenceLevel, bounds);
                };

                Error = new Component("Repeatability", new ExactVarianceComponentEstimator(1, ms[m], df[m], confidenceLevel, bounds), Mean);
                Components = new List<Component>();
                var total = (double[])coefficients[m].Clone();
                var intermediate = (double[])coefficients[m].Clone();
                for (int j = m - 1; j >= 0; j--)
                {
                    if (!(df[j] > 0))
                        continue;
                    var component = new Component("Between-" + factors[j].ToLowerInvariant(), estimate(coefficients[j]), Mean);
                    Components.Add(component);
                    if (component.Variance.Estimate > 0)
                        for (int q = 0; q <= m; q++)
                        {
                            total[q] += coefficients[j][q];
                            if (j > 0)
                                intermediate[q] += coefficients[j][q];
                        }
                }
                Total = new Component("Within-laboratory", m == 0 ? new ExactVarianceComponentEstimator(1, ms[m], df[m], confidenceLevel, bounds) : estimate(total), Mean);
                if (m > 1)
                    Intermediate = new Component("Intermediate", estimate(intermediate), Mean);
                foreach (Component component in AllComponents)
                    component.ProportionOfTotal = Total.Variance.Estimate > 0 ? component.Variance.Estimate / Total.Variance.Estimate : double.NaN;

                var effects = new List<Effect>();
                for (int j = 0; j <= m; j++)
                {
                    string ems = "σ²(Error)";
                    for (int l = m - 1; l >= j && j < m; l--)
                        ems += " + " + k[j, l].ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) + " σ²(" + factors[l] + ")";
                    effects.Add(new Effect(j == m ? "Error" : factors[j], ss[j], df[j], ms[j], ems));
                }
                bool balanced = true;
                for (int j = 1; j <= m; j++)
                    foreach (KeyValuePair<string, double[]> g in groups[j])
                        balanced &= g.Value[0] * groups[j].Count == N;
                ANOVA = new AnalysisOfVariance { Effects = effects, IsBalanced = balanced };
            }

            public string Level { get; private set; }
            public string LevelHeader { get { return Level; } }
            public string RowLabel { get { return Level; } }
            public int N { get; private set; }
            public double Mean { get; private set; }
            public Component Error { get; private set; }
            /// <summary>
            /// The between components, innermost factor first (e.g. between-run, between-day).
            /// </summary>
            public List<Component> Components { get; private set; }
            /// <summary>
            /// With 2 or more factors: the repeatability and the components within the outermost factor.
            /// </summary>
            public Component Intermediate { get; private set; }
            public Component Total { get; private set; }
            public AnalysisOfVariance ANOVA { get; private set; }

            private IEnumerable<Component> AllComponents
            {
                get
                {
                    yield return Error;
                    foreach (Component component in Components)
                        yield return component;
                    if (Intermediate != null)
                        yield return Intermediate;
                    yield return Total;
                }
            }
        }

        public class AnalysisOfVariance
        {
            public List<Effect> Effects { get; internal set; }
            public bool IsBalanced { get; internal set; }
        }

        /// <summary>
        /// A row of the nested ANOVA: its sum of squares (sequential), DF, mean square and expected mean square.
        /// </summary>
        public class Effect
        {
            public Effect(string name, double ss, double df, double ms, string ems)
            {
                Name = name;
                SS = ss;
                DF = df;
                MS = ms;
                EMS = ems;
            }

            public string Name { get; private set; }
            public double SS { get; private set; }
            public double DF { get; private set; }
            public double MS { get; private set; }
            public string EMS { get; private set; }
        }

        /// <summary>
        /// A variance component (negative estimates set to 0) with its SD and CV and their intervals.
        /// </summary>
        public class Component
        {
            public Component(string name, VarianceComponentEstimator estimator, double mean)
            {
                Name = name;
                Estimator = estimator;
                DF = estimator.DF;
                double variance = Math.Max(0, estimator.Estimate);
                double lower = estimator.CI.LowerLimit, upper = estimator.CI.UpperLimit;
                ConfidenceLevel level = estimator.CI.ConfidenceLevel;
                Variance = new IxmeRa.Core.Statistics.Inference.Estimator(variance, estimator.CI);
                SD = new IxmeRa.Core.Statistics.Inference.Estimator(Math.Sqrt(variance), new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(Math.Sqrt(lower), Math.Sqrt(upper))));
                CV = new IxmeRa.Core.Statistics.Inference.Estimator(SD.Estimate / mean, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(Math.Sqrt(lower) / mean, Math.Sqrt(upper) / mean)));
            }

            public string Name { get; private set; }
            public string RowLabel { get { return Name; } }
            public double DF { get; private set; }
            /// <summary>
            /// The test of the component's SD against the claimed (or allowable) one; null untested.
            /// </summary>
            public ComponentTest Test { get; internal set; }
            public VarianceComponentEstimator Estimator { get; private set; }
            public double ProportionOfTotal { get; internal set; }
            public IxmeRa.Core.Statistics.Inference.Estimator Variance { get; private set; }
            public IxmeRa.Core.Statistics.Inference.Estimator SD { get; private set; }
            public IxmeRa.Core.Statistics.Inference.Estimator CV { get; private set; }
        }

        /// <summary>
        /// The verification of a claimed imprecision (CLSI EP15-A3): X² = DF·s²/σ0² against χ²(DF),
        /// or F = s²/σ0² against F(DF, ∞), DF the component's (Satterthwaite's for sums). Hypotheses
        /// 0: H1 σ &gt; σ0 (the claim is not met; upper tail); 1: H1 σ &lt; σa (within the allowable;
        /// lower tail).
        /// </summary>
        public class ComponentTest
        {
            internal static ComponentTest Create(Component component, double sd, HypothesisTestTask task)
            {
                if (double.IsNaN(sd) || !(sd > 0) || !(component.DF > 0))
                    return null;
                H1 h1 = task.HypothesesIndex == 1 ? H1.OneTailedLessThan : H1.OneTailedGreaterThan;
                double ratio = component.Variance.Estimate / (sd * sd);
                return new ComponentTest
                {
                    HypothesizedValue = sd,
                    HypothesizedSD = sd,
                    Test = task.TestId == TestIds.F ? (HypothesisTest)new FTest(ratio, component.DF, IxmeRa.Core.Distributions.DegreesOfFreedom.Infinity, h1)
                        : new X2Test(component.DF * ratio, component.DF, h1),
                };
            }

            public double HypothesizedValue { get; private set; }
            public double HypothesizedSD { get; private set; }
            public HypothesisTest Test { get; private set; }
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
        /// The test of the imprecision against a hypothesized SD (chi-square or F; see ComponentTest).
        /// IsSignificant, one value for the whole report, stays null: each row has its own p.
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.TestIds>
        {
            [PersistMember("ShowDetail")]
            private bool _showDetail;

            [PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;

            public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }
            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }

            public override IList<IxmeRa.Analyses.Hypotheses> HypothesesList
            {
                get
                {
                    return new[]
                    {
                        new IxmeRa.Analyses.Hypotheses(H1.OneTailedGreaterThan, "σ ≤ σ0", "σ > σ0", "the claimed imprecision is met", "the imprecision exceeds the claim"),
                        new IxmeRa.Analyses.Hypotheses(H1.OneTailedLessThan, "σ ≥ σa", "σ < σa", "the imprecision is not within the allowable", "the imprecision is within the allowable"),
                    };
                }
            }

            public Probability SignificanceLevelIndividual
            {
                get
                {
                    int m = BiasTask.LevelCount(Analysis);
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
                    int m = BiasTask.LevelCount(Analysis);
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
