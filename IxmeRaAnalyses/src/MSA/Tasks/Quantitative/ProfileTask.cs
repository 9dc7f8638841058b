/*
 * Fits a precision profile, which is a set of variance functions over a measurement-system study's
 * per-level variance components, and plots it. ProfileTask owns a FitTask and a
 * PrecisionProfilePlotTask. FitTask.Fitted computes variance components for each level with
 * replicates and fits up to three VarianceFunction curves: repeatability, intermediate and
 * within-laboratory. ParameterEstimates, LoQ, VarianceFn and the plot all read that result. The
 * plot task's Show flags decide which components Fitted fits, not only which are drawn, so
 * changing them changes the fit. A failed fit is carried as text in VarianceFunctions.Error, and
 * readers then return an empty list, NaN or null.
 */
using System;
using System.Collections.Generic;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class ProfileTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Both sub-tasks are adopted here; Fitted and CreatePlot later cast their Parent to
        /// ProfileTask to reach each other.
        /// </summary>
        public ProfileTask()
        {
            Adopt(_fit);
            Adopt(_precisionProfilePlot);
        }

            [IxmeRa.Stdlib.Persistence.PersistMember("Fit")]
            private FitTask _fit = new FitTask();
            public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("PrecisionProfilePlot")]
            private PrecisionProfilePlotTask _precisionProfilePlot = new PrecisionProfilePlotTask();
            public PrecisionProfilePlotTask PrecisionProfilePlot { get { return _precisionProfilePlot; } set { SetOption(ref _precisionProfilePlot, value); } }

        public class DecisionLevel
        {
        }

        public class DecisionLevelList
        {
        }

        /// <summary>
        /// Holds the fit options and everything derived from Fitted; Type picks one model shape,
        /// used for all three components at once.
        /// </summary>
        public class FitTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
            private Types _type;
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("DecisionLevels")]
            private DecisionLevelList _decisionLevels = new DecisionLevelList();
            public DecisionLevelList DecisionLevels { get { return _decisionLevels; } set { SetOption(ref _decisionLevels, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("PredictVariance")]
            private bool _predictVariance;
            public bool PredictVariance { get { return _predictVariance; } set { SetOption(ref _predictVariance, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("A")]
            private double _a = double.NaN;
            public double A { get { return _a; } set { SetOption(ref _a, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("B")]
            private double _b = double.NaN;
            public double B { get { return _b; } set { SetOption(ref _b, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("C")]
            private double _c = double.NaN;
            public double C { get { return _c; } set { SetOption(ref _c, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("J")]
            private double _j = double.NaN;
            public double J { get { return _j; } set { SetOption(ref _j, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("InversePredictAt")]
            private double _inversePredictAt = double.NaN;
            public double InversePredictAt { get { return _inversePredictAt; } set { SetOption(ref _inversePredictAt, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("InversePredict")]
            private bool _inversePredict;
            public bool InversePredict { get { return _inversePredict; } set { SetOption(ref _inversePredict, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Extrapolate")]
            private bool _extrapolate;
            public bool Extrapolate { get { return _extrapolate; } set { SetOption(ref _extrapolate, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ConstrainParameters")]
            private bool _constrainParameters;
            public bool ConstrainParameters { get { return _constrainParameters; } set { SetOption(ref _constrainParameters, value); } }

            /// <summary>
            /// Both come from VarianceFunction's tables indexed by model kind. So Power and
            /// T2parameters share one name and formula, as do the three TPower types.
            /// </summary>
            public string ModelName { get { return VarianceFunction.Name(Type); } }
            public string ModelFormula { get { return VarianceFunction.Formula(Type); } }

            /// <summary>
            /// The profile predicted from: the outermost component's function (the last fitted).
            /// </summary>
            public string VarianceFnName { get { return Fitted.Names[Fitted.Names.Count - 1]; } }

            /// <summary>
            /// Why the variance functions could not be fitted (null when they were).
            /// </summary>
            public string VarianceFnError { get { return Fitted.Error; } }

            /// <summary>
            /// Null rather than a partial result when Error is set, so callers can test this
            /// property alone.
            /// </summary>
            public VarianceFunctions VarianceFn { get { return Fitted.Error == null ? Fitted : null; } }

            /// <summary>
            /// One row per parameter name of Type, in the same order as VarianceFunction.Parameters
            /// (for TPower: β1, β2, J). Estimate1–3 hold repeatability, intermediate and
            /// within-laboratory. An unfitted component gives NaN, and a fit error gives an empty
            /// list.
            /// </summary>
            public List<Parameter> ParameterEstimates
            {
                get
                {
                    VarianceFunctions f = Fitted;
                    var parameters = new List<Parameter>();
                    if (f.Error != null)
                        return parameters;
                    string[] names = VarianceFunction.ParameterNames(Type);
                    for (int j = 0; j < names.Length; j++)
                        parameters.Add(new Parameter
                        {
                            Name = names[j],
                            Estimate1 = f.VarianceFn1 == null ? double.NaN : f.VarianceFn1.Parameters[j],
                            Estimate2 = f.VarianceFn2 == null ? double.NaN : f.VarianceFn2.Parameters[j],
                            Estimate3 = f.VarianceFn3 == null ? double.NaN : f.VarianceFn3.Parameters[j],
                        });
                    return parameters;
                }
            }

            /// <summary>
            /// The value (U) at which the profile's CV is InversePredictAt (a fraction, or a
            /// percentage when above 1): within the levels' range, or beyond it (a tenth of the
            /// lowest to ten times the highest) with Extrapolate; NaN when not reached.
            /// </summary>
            public double LoQ
            {
                get
                {
                    // Only the outermost fitted component (Last) is inverted; NaN comes back when
                    // fitting failed or no target is set.
                    VarianceFunction fn = Fitted.Error == null ? Fitted.Last : null;
                    if (fn == null || double.IsNaN(InversePredictAt))
                        return double.NaN;
                    // Example: InversePredictAt 10 means a target CV of 0.10, while 0.10 is used
                    // as it is; exactly 1 stays a fraction, a CV of 100 %.
                    double target = InversePredictAt > 1 ? InversePredictAt / 100 : InversePredictAt;
                    // With Extrapolate and levels spanning 2 to 50, the search runs from 0.2 to
                    // 500.
                    double lo = Extrapolate ? fn.Umin / 10 : fn.Umin, hi = Extrapolate ? fn.Umax * 10 : fn.Umax;
                    // f is zero where the fitted SD divided by U equals the target CV, so a sign
                    // change of f between two grid points brackets a solution.
                    Func<double, double> f = u => Math.Sqrt(fn.Variance(u)) / u - target;
                    // The lowest U on a log grid where the CV crosses the target, then bisection.
                    const int steps = 200;
                    double previous = lo;
                    for (int i = 1; i <= steps; i++)
                    {
                        // The grid is geometric when lo is positive: lo 1 and hi 100 give points
                        // 100^(i/200), reaching 10 at i = 100. A zero or negative lo falls back to
                        // even linear steps.
                        double u = lo > 0 ? lo * Math.Pow(hi / lo, (double)i / steps) : lo + (hi - lo) * i / steps;
                        // The first sign change from the low end wins, so a U-shaped CV profile
                        // crossing the target twice returns the lower crossing.
                        if (Math.Sign(f(previous)) != Math.Sign(f(u)))
                        {
                            double a = previous, b = u;
                            // A hundred halvings shrink the bracket by 2^100, beyond double
                            // precision, so the loop runs to its count with no convergence test.
                            for (int k = 0; k < 100; k++)
                            {
                                double m = (a + b) / 2;
                                // Keeps the half whose ends still differ in sign.
                                if (Math.Sign(f(m)) == Math.Sign(f(a)))
                                    a = m;
                                else
                                    b = m;
                            }
                            return (a + b) / 2;
                        }
                        previous = u;
                    }
                    // No sign change anywhere on the grid means the target CV is not reached
                    // within the searched range.
                    return double.NaN;
                }
            }

            public List<Prediction> Predicted { get { return new List<Prediction>(); } }
            public bool PredictC5C95 { get { return false; } }
            public Prediction C5 { get { return null; } }
            public Prediction C50 { get { return null; } }
            public Prediction C95 { get { return null; } }

            /// <summary>
            /// The variance functions of the repeatability, the intermediate precision (2 or more
            /// factors) and the within-laboratory precision fitted to the levels' variance components
            /// (their estimates with their DF; Satterthwaite's for sums) by maximum likelihood:
            /// df·s²/σ²(U) ~ χ²(df) at each level, U its mean, −log L = Σ df/2·(ln σ²(U) + s²/σ²(U))
            /// (constant terms left out), minimised by Nelder-Mead (the precision profile of Sadler's
            /// variance function program).
            /// </summary>
            internal VarianceFunctions Fitted
            {
                get
                {
                    // Built through Cached, and read by ParameterEstimates, LoQ, VarianceFn and
                    // CreatePlot.
                    return Cached(() =>
                    {
                        var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                        // Null factors become empty names, so VarianceComponents still gets one
                        // name per factor position.
                        string[] names = Array.ConvertAll(c.Factors, x => x == null ? "" : x.ToString());
                        var levels = new List<PrecisionTask.VarianceComponents>();
                        // Only levels with two or more results count, since one result gives no
                        // within-level variance.
                        foreach (MeasurementData level in MeasurementData.Levels(c))
                            if (level.Y.Count > 1)
                                levels.Add(new PrecisionTask.VarianceComponents(level.Level, level.Y, level.Keys, names,
                                    PrecisionTask.ParameterEstimateTask.ComputationMethods.Satterthwaite, 0.95, IxmeRa.Core.Statistics.Inference.Bounds.Both));
                        var f = new VarianceFunctions { Levels = levels };
                        int k = VarianceFunction.ParameterNames(Type).Length;
                        // A model needs more levels than parameters: the quadratic (3) needs at
                        // least 4 levels with replicates, the constant (1) at least 2. Levels is
                        // set on f before this check, so CreatePlot can still show the estimates
                        // without curves.
                        if (levels.Count <= k)
                        {
                            f.Error = string.Format("The {0} variance function needs more than {1} levels with replicates.", ModelName, k);
                            return f;
                        }
                        var plot = ((ProfileTask)Parent).PrecisionProfilePlot;
                        // A level lacking the component gets NaN variance and NaN DF, which
                        // VarianceFunction drops because NaN > 0 is false.
                        Func<Func<PrecisionTask.VarianceComponents, PrecisionTask.Component>, VarianceFunction> fit = component =>
                            new VarianceFunction(Type, levels.ConvertAll(l => l.Mean), levels.ConvertAll(l => component(l) == null ? double.NaN : component(l).Variance.Estimate),
                                levels.ConvertAll(l => component(l) == null ? double.NaN : component(l).DF));
                        // The plot's Show flags choose what is fitted, and with no plot task every
                        // component is fitted. The defaults (ShowTotal only) fit just the
                        // within-laboratory function.
                        f.VarianceFn1 = plot == null || plot.ShowWithin ? fit(l => l.Error) : null;
                        // Intermediate precision exists only with two or more factors.
                        f.VarianceFn2 = c.Factors.Length > 1 && (plot == null || plot.ShowWithinFactorA) ? fit(l => l.Intermediate) : null;
                        f.VarianceFn3 = plot == null || plot.ShowTotal ? fit(l => l.Total) : null;
                        f.Names.Add("Repeatability");
                        if (f.VarianceFn2 != null)
                            f.Names.Add("Intermediate");
                        f.Names.Add("Within-laboratory");
                        // Prefers within-laboratory, then intermediate, then repeatability; LoQ
                        // inverts this one.
                        f.Last = f.VarianceFn3 ?? f.VarianceFn2 ?? f.VarianceFn1;
                        // All Show flags off leaves nothing fitted, which is reported as an error.
                        if (f.Last == null)
                            f.Error = "Choose the precision components to profile.";
                        return f;
                    });
                }
            }

            /// <summary>
            /// Result of one fit. Levels is always set, Error when the fit was refused or empty.
            /// VarianceFn1–3 are repeatability, intermediate and within-laboratory, and any of them
            /// may be null.
            /// </summary>
            public class VarianceFunctions
            {
                public string Error;
                internal VarianceFunction Last;
                internal List<PrecisionTask.VarianceComponents> Levels;
                internal readonly List<string> Names = new List<string>();
                public VarianceFunction VarianceFn1 { get; internal set; }
                public VarianceFunction VarianceFn2 { get; internal set; }
                public VarianceFunction VarianceFn3 { get; internal set; }
            }

            public class Parameter
            {
                public string Name { get; internal set; }
                public double Estimate1 { get; internal set; }
                public double Estimate2 { get; internal set; }
                public double Estimate3 { get; internal set; }
            }

            public class Prediction
            {
                public string Id { get; internal set; }
                public double U { get; internal set; }
                public double Variance { get; internal set; }
                public double SD { get; internal set; }
                public double CV { get; internal set; }
            }

            /// <summary>
            /// VarianceFunction.Kinds maps these onto seven model shapes, and several values share
            /// one shape.
            /// </summary>
            public enum Types
            {
                Exponential,
                Power,
                Polynomial,
                // The report's name of the quadratic (polynomial) variance function.
                QuadraticModel = Polynomial,
                Constant,
                Constant_CV,
                Mixed_2Term,
                T2parameters,
                TPower,
                TPowerAlt,
                TPowerUShaped,
            }
        }

        /// <summary>
        /// Chooses the plotted units and the components to show. FitTask.Fitted reads the same Show
        /// flags, so they also decide what is fitted.
        /// </summary>
        public class PrecisionProfilePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
            private Types _type;
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ScaleXAxisLogarithmic")]
            private bool _scaleXAxisLogarithmic;
            public bool ScaleXAxisLogarithmic { get { return _scaleXAxisLogarithmic; } set { SetOption(ref _scaleXAxisLogarithmic, value); } }

            /// <summary>
            /// Within-laboratory is shown, and therefore fitted, by default; the other two
            /// components start off.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("ShowTotal")]
            private bool _showTotal = true;
            public bool ShowTotal { get { return _showTotal; } set { SetOption(ref _showTotal, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowWithin")]
            private bool _showWithin;
            public bool ShowWithin { get { return _showWithin; } set { SetOption(ref _showWithin, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowWithinFactorA")]
            private bool _showWithinFactorA;
            public bool ShowWithinFactorA { get { return _showWithinFactorA; } set { SetOption(ref _showWithinFactorA, value); } }

            /// <summary>
            /// The precision profile in the units Type names (the SD with TwoUp; Plot2 the CV then):
            /// the chosen components' estimates at the levels' means and their fitted variance
            /// functions.
            /// </summary>
            public IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot Plot
            {
                get
                {
                    // Variance and CV map directly, while StandardDeviation and TwoUp both fall
                    // through to SD units.
                    return Cached(() => CreatePlot(Type == Types.Variance ? IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot.Units.Variance
                        : Type == Types.CoefficientOfVariation ? IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot.Units.CoefficientOfVariation
                        : IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot.Units.StandardDeviation));
                }
            }

            public IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot Plot2
            {
                // Only TwoUp has a second, CV chart; every other Type gives null.
                get { return Type == Types.TwoUp ? Cached(() => CreatePlot(IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot.Units.CoefficientOfVariation)) : null; }
            }

            private IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot CreatePlot(IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot.Units units)
            {
                var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                var profile = Parent as ProfileTask;
                // Each early exit returns null, meaning no plot.
                if (profile == null || profile.Fit == null || c.Y == null)
                    return null;
                FitTask.VarianceFunctions f = profile.Fit.Fitted;
                // Levels is empty when no level has replicates. After a refused fit it still holds
                // the estimates, which then plot as points only.
                if (f.Levels == null || f.Levels.Count == 0)
                    return null;
                // The first Y variable's text is passed to the plot.
                var plot = new IxmeRa.Analyses.MSA.Plots.PrecisionProfilePlot(c.Y[0].ToString(), units, ScaleXAxisLogarithmic);
                var style = IxmeRa.Statistics.PlotStyle.Current == null ? null : IxmeRa.Statistics.PlotStyle.Current.PrecisionPlotStyle;
                var u = f.Levels.ConvertAll(l => l.Mean);
                // add draws one component: its estimated variances at the level means, and the
                // fitted curve over that function's own Umin..Umax. A null function gives points
                // with no curve and a 0..0 range.
                Action<string, bool, Func<PrecisionTask.VarianceComponents, PrecisionTask.Component>, VarianceFunction, IxmeRa.Statistics.PlotStyle._DotLineStyle> add = (label, show, component, fn, dotLine) =>
                {
                    if (show)
                        plot.AddComponent(label, u, f.Levels.ConvertAll(l => component(l) == null ? double.NaN : component(l).Variance.Estimate),
                            fn == null ? null : (Func<double, double>)fn.Variance, fn == null ? 0 : fn.Umin, fn == null ? 0 : fn.Umax, dotLine);
                };
                add("Repeatability", ShowWithin, l => l.Error, f.VarianceFn1, style == null ? null : style.Style1);
                // Same two-factor condition as in Fitted, so Intermediate never appears with a
                // single factor.
                add("Intermediate", ShowWithinFactorA && c.Factors.Length > 1, l => l.Intermediate, f.VarianceFn2, style == null ? null : style.Style2);
                add("Within-laboratory", ShowTotal, l => l.Total, f.VarianceFn3, style == null ? null : style.Style3);
                // When the three calls added nothing (every Show flag off), XYs is empty and no
                // plot is returned.
                if (plot.XYs.Count == 0)
                    return null;
                plot.UpdateAxes();
                return plot;
            }

            public enum Types
            {
                Variance,
                StandardDeviation,
                CoefficientOfVariation,
                StandardDeviationAndCoefficientOfVariation,
                // The report's name of the SD and CV side by side.
                TwoUp = StandardDeviationAndCoefficientOfVariation,
            }
        }
    }
}
