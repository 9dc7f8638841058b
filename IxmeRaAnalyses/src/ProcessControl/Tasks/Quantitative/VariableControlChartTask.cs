/*
 * Estimates each phase's mean and short-term sigma and feeds them to three chart subtasks.
 * Estimate chooses the sigma method from the Shewhart settings: Levey-Jennings, moving ranges, S
 * or R. PhaseParameterValues caches the list Parameters builds from Estimate, and ParametersOf
 * looks a phase up by its index. ShewhartTask and MovingAverageTask turn the subgroups into
 * ControlChartData series, pairing each point with its centre and the sigma of its statistic.
 * CUSUMPlotTask accumulates standardised sums and draws them itself. Validate rejects a NaN or
 * nonpositive sigma in any phase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Statistics.ProcessControl;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    /// <summary>
    /// The control charts of a process variable: the Shewhart charts, the moving average (UWMA,
    /// EWMA) and CUSUM charts, on the subgroups (individual observations) of each phase, with the
    /// process parameters: the mean Σnᵢx̄ᵢ/Σnᵢ and the short-term sigma the Shewhart chart's type
    /// implies (ASTM Manual on Presentation of Data and Control Chart Analysis; Montgomery,
    /// Introduction to Statistical Quality Control 6.2-6.4): individuals MR̄/d2(w) of the moving
    /// ranges of w (Span) consecutive observations (with MMR the median moving range over
    /// d4 = √2·z₀.₇₅, for w = 2), or the overall SD on a Levey-Jennings chart; S charts the mean of
    /// sᵢ/c4(nᵢ); other subgroup charts the mean of Rᵢ/d2(nᵢ) (R̄/d2 and s̄/c4 with a constant size).
    /// </summary>
    public class VariableControlChartTask : ControlTaskBase
    {
        [PersistMember("ShewhartPlot")]
        private ShewhartTask _shewhartPlot;

        [PersistMember("MAPlot")]
        private MovingAverageTask _maPlot;

        [PersistMember("CUSUMPlot")]
        private CUSUMPlotTask _cusumPlot;

        public ShewhartTask ShewhartPlot
        {
            get { return _shewhartPlot; }
            set { SetOption(ref _shewhartPlot, value); }
        }

        public MovingAverageTask MAPlot
        {
            get { return _maPlot; }
            set { SetOption(ref _maPlot, value); }
        }

        public CUSUMPlotTask CUSUMPlot
        {
            get { return _cusumPlot; }
            set { SetOption(ref _cusumPlot, value); }
        }

        /// <summary>
        /// The signals of every chart, in time order.
        /// </summary>
        public List<BrokenRule> BrokenRules
        {
            // Only the Shewhart chart contributes; null when that chart is off.
            get { return ShewhartPlot == null ? null : ShewhartPlot.BrokenRules; }
        }

        internal override List<ProcessParameters> PhaseParameterValues
        {
            // Built by Parameters from Estimate, which maps a list of subgroups to one
            // ProcessParameters. ParametersOf indexes the result by Phase.Index.
            get { return Cached(() => Parameters(Estimate)); }
        }

        ShewhartTask.Types SigmaType
        {
            // Without a Shewhart chart the sigma method follows the model: range-based for
            // subgrouped data, moving ranges for individual observations.
            get { return ShewhartPlot == null ? (TheAnalysis.Controller.ModelType == ProcessControlAnalysisController.ModelTypes.Subgroups ? ShewhartTask.Types.XbarR : ShewhartTask.Types.IMR) : ShewhartPlot.Type; }
        }

        ProcessParameters Estimate(List<Subgroup> subgroups)
        {
            // Pooled over all observations, so subgroups [1, 2, 3] and [4, 5] give 15/5 = 3, not
            // the mean of means 3.25. With no subgroups, 0.0/0 gives NaN.
            var p = new ProcessParameters { MeanType = "Estimate", Mean = subgroups.Sum(s => s.Values.Sum()) / subgroups.Sum(s => s.Values.Length) };
            ShewhartTask.Types type = SigmaType;
            // Levey-Jennings takes precedence over every chart type.
            if (ShewhartPlot != null && ShewhartPlot.LeveyJennings)
            {
                double[] all = subgroups.SelectMany(s => s.Values).ToArray();
                p.Sigma = new IxmeRa.Core.Statistics.SampleMoments(all).SD;
                p.SigmaType = "SD";
            }
            else if (ShewhartTask.IsIndividualsType(type) || subgroups.All(s => s.Values.Length == 1))
            {
                // Moving ranges are also used when every subgroup has one value, whatever the
                // chart type. The span is at least 2, and exactly 2 without a Shewhart chart.
                int w = ShewhartPlot == null ? 2 : Math.Max(2, ShewhartPlot.Span);
                // For one-value subgroups each mean is the observation itself.
                double[] x = subgroups.Select(s => s.Mean).ToArray();
                // Windows end at i = w − 1 … n − 1, so n points give n − w + 1 ranges (5 points
                // with w = 3 give three). Fewer than w points give none.
                double[] mr = Enumerable.Range(w - 1, Math.Max(0, x.Length - w + 1)).Select(i => MovingRange(x, i, w)).ToArray();
                if (ShewhartPlot != null && ShewhartPlot.MMR && w == 2)
                {
                    // The median of the sorted ranges is divided by √2·Φ⁻¹(0.75) ≈ 1.414 × 0.674 ≈
                    // 0.954. This applies only to w = 2, so MMR with a longer span falls through
                    // to MR/d2.
                    p.Sigma = new IxmeRa.Core.Statistics.Quantile(mr.OrderBy(v => v).ToArray(), 0.5).Value / (Math.Sqrt(2) * NormalDistribution.Standard.InverseCDF(0.75));
                    p.SigmaType = "Median MR/d4";
                }
                else
                {
                    // No ranges gives NaN, which Validate rejects. For x = [5, 7, 4] and w = 2 the
                    // ranges are 2 and 3, so MR̄ = 2.5 before the division.
                    p.Sigma = mr.Length == 0 ? double.NaN : mr.Average() / ControlChartConstants.d2(w);
                    p.SigmaType = "MR/d2";
                }
            }
            else if (type == ShewhartTask.Types.XbarS || type == ShewhartTask.Types.S)
            {
                // Subgroups of one value are skipped, and each other subgroup counts once whatever
                // its size. If none is left, DefaultIfEmpty gives NaN.
                p.Sigma = subgroups.Where(s => s.Values.Length > 1).Select(s => s.SD / ControlChartConstants.c4(s.Values.Length)).DefaultIfEmpty(double.NaN).Average();
                p.SigmaType = "S/c4";
            }
            else
            {
                // Reached by XbarR, Xbar and R. One-value subgroups are skipped as in the S
                // branch.
                p.Sigma = subgroups.Where(s => s.Values.Length > 1).Select(s => s.Range / ControlChartConstants.d2(s.Values.Length)).DefaultIfEmpty(double.NaN).Average();
                p.SigmaType = "R/d2";
            }
            return p;
        }

        internal static double MovingRange(double[] x, int i, int w)
        {
            // Takes x[i − w + 1] through x[i], so the caller must keep w − 1 ≤ i < x.Length. For x
            // = [5, 7, 4], i = 2 and w = 3 the range is 7 − 4 = 3.
            var window = Enumerable.Range(i - w + 1, w).Select(j => x[j]).ToList();
            return window.Max() - window.Min();
        }

        internal ProcessParameters ParametersOf(Phase phase)
        {
            // Relies on PhaseParameterValues being ordered by Phase.Index.
            return PhaseParameterValues[phase.Index];
        }

        internal string XTitle
        {
            get
            {
                var c = TheAnalysis.Controller;
                // Uses the identifying variable's quantity name when there is one, else a generic
                // label by model type.
                return c.Id != null ? c.Id.Quantity.FullName : c.ModelType == ProcessControlAnalysisController.ModelTypes.Subgroups ? "Subgroup" : "Observation";
            }
        }

        public void Validate()
        {
            // Constant data give zero ranges and so a zero sigma, which this rejects like NaN. The
            // error is raised on the controller's Y property.
            if (PhaseParameterValues.Any(p => double.IsNaN(p.Sigma) || p.Sigma <= 0))
                throw new IxmeRa.Stdlib.PropertyException(TheAnalysis.Controller, "Y", new Exception(
                    TheAnalysis.Controller.ModelType == ProcessControlAnalysisController.ModelTypes.Subgroups
                        ? "The process sigma cannot be estimated: each phase needs subgroups of 2 or more observations that vary."
                        : "The process sigma cannot be estimated: each phase needs 2 or more observations that vary."));
        }

        /// <summary>
        /// The Shewhart charts: the subgroup mean with R or S, the individuals with the moving range,
        /// or one of them alone, each point at centre ± K·σ of its statistic (Montgomery 6.2-6.4):
        /// x̄: μ ± Kσ/√n; R: d2σ ± Kd3σ; S: c4σ ± Kσ√(1 − c4²); I: μ ± Kσ; MR: d2(w)σ ± Kd3(w)σ; lower
        /// limits of R, S and MR not below 0 (at K = 3: the A2, D3, D4, A3, B3, B4 limits). With a
        /// pair of charts the location chart is ControlChartSigma2 and the dispersion chart
        /// ControlChartSigma; a single chart is ControlChart.
        /// </summary>
        public class ShewhartTask : ShewhartTaskBase
        {
            public enum ObservationsStyles
            {
                Dot,
                HighLow,
                Box,
            }

            /// <summary>
            /// The chart types; the other names are the ribbons' and the task pane's.
            /// </summary>
            public enum Types
            {
                XbarR,
                XbarS,
                Xbar,
                R,
                S,
                IMR,
                I,
                MR,
                MovingAverage,
                XBar = Xbar,
                IndividualMovingRange = IMR,
                Individual = I,
                MovingRange = MR,
                Movingrange = XbarS,
                Range = R,
                StandardDeviation = S,
                Median = XbarR,
                Cusum = S,
                Wma = IMR,
                Ewma = I,
                Atewma = MR,
                ChangedLimits = XbarR,
                Standardized = XbarS,
                IR = Xbar,
                IX = R,
                RollingStandardDevation = I,
                RollingVariance = MR,
                Xbar_R = XbarR,
                Xbar_S = XbarS,
                I_MR = IMR,
            }

            /// <summary>
            /// IMR by default. Span and MMR matter only for moving-range sigma and charts.
            /// </summary>
            [PersistMember("Type")]
            private Types _type = Types.IMR;

            [PersistMember("Span")]
            private int _span = 2;

            [PersistMember("MMR")]
            private bool _mmr;

            [PersistMember("ShowObservations")]
            private bool _showObservations;

            [PersistMember("IndividualObservationsStyle")]
            private ObservationsStyles _individualObservationsStyle;

            [PersistMember("LeveyJennings")]
            private bool _leveyJennings;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            /// <summary>
            /// The number of consecutive observations in a moving range.
            /// </summary>
            public int Span
            {
                get { return _span; }
                set { SetOption(ref _span, value); }
            }

            public bool MMR
            {
                get { return _mmr; }
                set { SetOption(ref _mmr, value); }
            }

            public bool ShowObservations
            {
                get { return _showObservations; }
                set { SetOption(ref _showObservations, value); }
            }

            public ObservationsStyles IndividualObservationsStyle
            {
                get { return _individualObservationsStyle; }
                set { SetOption(ref _individualObservationsStyle, value); }
            }

            /// <summary>
            /// A Levey-Jennings chart: limits from the overall SD of the observations.
            /// </summary>
            public bool LeveyJennings
            {
                get { return _leveyJennings; }
                set { SetOption(ref _leveyJennings, value); }
            }

            /// <summary>
            /// True for XbarR, XbarS, Xbar, R and S.
            /// </summary>
            public bool IsSubgroupChart
            {
                get { return !IsIndividualsType(Type); }
            }

            internal static bool IsIndividualsType(Types type)
            {
                // MovingAverage counts as an individuals type here, which makes Estimate use
                // moving ranges for it.
                return type == Types.IMR || type == Types.I || type == Types.MR || type == Types.MovingAverage;
            }

            VariableControlChartTask Control
            {
                get { return (VariableControlChartTask)Parent; }
            }

            internal override string XTitle
            {
                get { return Control.XTitle; }
            }

            internal override IList<ControlChartData> Charts
            {
                get
                {
                    return Cached(() =>
                    {
                        var charts = new List<ControlChartData>();
                        List<Subgroup> subgroups = Control.Data.Subgroups;
                        double m = LimitMultiplier;
                        // Series are appended location first, then dispersion, the order
                        // ControlChartSigma2 and ControlChartSigma rely on.
                        bool location = Type == Types.XbarR || Type == Types.XbarS || Type == Types.Xbar || Type == Types.IMR || Type == Types.I;
                        bool individuals = IsIndividualsType(Type);
                        if (location)
                        {
                            var chart = new ControlChartData(individuals ? "Individual" : "Mean");
                            foreach (Subgroup s in subgroups)
                            {
                                ProcessParameters p = Control.ParametersOf(s.Phase);
                                // Passes σ/√n as the spread of the mean; with σ = 2 and n = 4 that
                                // is 1. Individuals have n = 1, so their spread is σ itself.
                                chart.Add(s, s.Values.Length, s.Mean, p.Mean, p.Sigma / Math.Sqrt(s.Values.Length), m);
                            }
                            charts.Add(chart);
                        }
                        if (Type == Types.XbarR || Type == Types.R)
                        {
                            var chart = new ControlChartData("Range");
                            foreach (Subgroup s in subgroups)
                            {
                                int n = s.Values.Length;
                                double sigma = Control.ParametersOf(s.Phase).Sigma;
                                // A one-value subgroup has no range, so its point is NaN. The
                                // trailing 0 is the floor for the lower limit.
                                chart.Add(s, n, n > 1 ? s.Range : double.NaN, ControlChartConstants.d2(n) * sigma, ControlChartConstants.d3(n) * sigma, m, 0);
                            }
                            charts.Add(chart);
                        }
                        if (Type == Types.XbarS || Type == Types.S)
                        {
                            var chart = new ControlChartData("Standard deviation");
                            foreach (Subgroup s in subgroups)
                            {
                                int n = s.Values.Length;
                                double c4 = ControlChartConstants.c4(n), sigma = Control.ParametersOf(s.Phase).Sigma;
                                // Centre c4·σ and spread σ·√(1 − c4²), both from this subgroup's
                                // size, so the limits vary with n.
                                chart.Add(s, n, s.SD, c4 * sigma, sigma * Math.Sqrt(1 - c4 * c4), m, 0);
                            }
                            charts.Add(chart);
                        }
                        if (Type == Types.IMR || Type == Types.MR)
                        {
                            var chart = new ControlChartData("Moving range");
                            // Clamped as in Estimate, so Span values below 2 act as 2.
                            int w = Math.Max(2, Span);
                            // Grouping by phase keeps windows from crossing phase boundaries. The
                            // first w − 1 points of each phase get NaN.
                            foreach (var phase in subgroups.GroupBy(s => s.Phase))
                            {
                                double[] x = phase.Select(s => s.Mean).ToArray();
                                double sigma = Control.ParametersOf(phase.Key).Sigma;
                                int i = 0;
                                foreach (Subgroup s in phase)
                                {
                                    // Passes w, not the subgroup size, as the point's size.
                                    chart.Add(s, w, i >= w - 1 ? MovingRange(x, i, w) : double.NaN, ControlChartConstants.d2(w) * sigma, ControlChartConstants.d3(w) * sigma, m, 0);
                                    i++;
                                }
                            }
                            charts.Add(chart);
                        }
                        // Apply runs on the finished series before they are returned.
                        Apply(charts);
                        return charts;
                    });
                }
            }

            public LinePlot ControlChartSigma2
            {
                // Non-null only for the paired types, where index 0 is the location series.
                get { return Charts.Count == 2 ? PlotOf(0) : null; }
            }

            public LinePlot ControlChartSigma
            {
                get { return Charts.Count == 2 ? PlotOf(1) : null; }
            }

            public LinePlot ControlChart
            {
                // Non-null only when exactly one series was built.
                get { return Charts.Count == 1 ? PlotOf(0) : null; }
            }
        }

        /// <summary>
        /// Moving average charts of the subgroup means (individual observations), phase by phase
        /// from the phase's μ and σ (Montgomery 9.2-9.3): UWMA, the mean Mᵢ of the last min(i, Span)
        /// points, limits μ ± L·√(Σσⱼ²)/k; EWMA zᵢ = λx̄ᵢ + (1 − λ)zᵢ₋₁ from z₀ = μ, limits
        /// μ ± L·σᵢ√(λ/(2 − λ)·(1 − (1 − λ)²ⁱ)), with the fast initial response headstart (Lucas and
        /// Saccucci 1990) multiplying the limits' width by 1 − (1 − f)^(1 + a(i − 1)).
        /// </summary>
        public class MovingAverageTask : ShewhartTaskBase
        {
            public enum Types
            {
                Unweighted,
                ExponentiallyWeighted,
                Simple = Unweighted,
                Uniform = Unweighted,
                XmR = Unweighted,
                Exponential = ExponentiallyWeighted,
                XmR_mR = ExponentiallyWeighted,
                MAF = ExponentiallyWeighted,
            }

            /// <summary>
            /// Defaults to Unweighted, the first member.
            /// </summary>
            [PersistMember("Type")]
            private Types _type;

            [PersistMember("Span")]
            private int _span = 3;

            [PersistMember("Lambda")]
            private double _lambda = 0.2;

            [PersistMember("Headstart")]
            private bool _headstart;

            [PersistMember("a")]
            private double _a = 0.3;

            [PersistMember("f")]
            private double _f = 0.5;

            [PersistMember("L")]
            private double _l = 3;

            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }
            public int Span { get { return _span; } set { SetOption(ref _span, value); } }
            public double Lambda { get { return _lambda; } set { SetOption(ref _lambda, value); } }
            public bool Headstart { get { return _headstart; } set { SetOption(ref _headstart, value); } }
            public double a { get { return _a; } set { SetOption(ref _a, value); } }
            public double f { get { return _f; } set { SetOption(ref _f, value); } }
            public double L { get { return _l; } set { SetOption(ref _l, value); } }

            VariableControlChartTask Control
            {
                get { return (VariableControlChartTask)Parent; }
            }

            internal override string XTitle
            {
                get { return Control.XTitle; }
            }

            string Statistic
            {
                get { return Type == Types.ExponentiallyWeighted ? "EWMA" : "UWMA"; }
            }

            internal override IList<ControlChartData> Charts
            {
                get
                {
                    return Cached(() =>
                    {
                        var chart = new ControlChartData(Statistic);
                        foreach (var phase in Control.Data.Subgroups.GroupBy(s => s.Phase))
                        {
                            ProcessParameters p = Control.ParametersOf(phase.Key);
                            List<Subgroup> subgroups = phase.ToList();
                            // The EWMA starts at the phase mean and restarts for each phase.
                            double z = p.Mean;
                            for (int i = 0; i < subgroups.Count; i++)
                            {
                                Subgroup s = subgroups[i];
                                double y, sigma;
                                if (Type == Types.ExponentiallyWeighted)
                                {
                                    // With λ = 0.2, μ = 10 and x̄ = 15 the first value is 0.2·15 +
                                    // 0.8·10 = 11.
                                    z = Lambda * s.Mean + (1 - Lambda) * z;
                                    y = z;
                                    // i is zero-based, hence the exponent 2(i + 1). At i = 0 with
                                    // λ = 0.2 the factor is √(0.2/1.8 · 0.36) = 0.2, tending to
                                    // √(1/9) ≈ 0.333 as i grows.
                                    sigma = p.Sigma / Math.Sqrt(s.Values.Length) * Math.Sqrt(Lambda / (2 - Lambda) * (1 - Math.Pow(1 - Lambda, 2 * (i + 1))));
                                }
                                else
                                {
                                    // The last min(i + 1, Span) subgroups of this phase; with Span
                                    // 3 and i = 1, only the first two.
                                    var window = subgroups.Skip(Math.Max(0, i - Span + 1)).Take(Math.Min(i + 1, Span)).ToList();
                                    y = window.Average(w => w.Mean);
                                    // √(Σσ²/nⱼ)/k: σ = 2 with three subgroups of four gives √3/3 ≈
                                    // 0.577.
                                    sigma = Math.Sqrt(window.Sum(w => p.Sigma * p.Sigma / w.Values.Length)) / window.Count;
                                }
                                // At the first point the factor is f (0.5 by default, halving the
                                // width). With a = 0.3 it reaches 1 − 0.5⁴ = 0.9375 at i = 10.
                                if (Headstart)
                                    sigma *= 1 - Math.Pow(1 - f, 1 + a * i);
                                // The multiplier here is L, not the LimitMultiplier the Shewhart
                                // charts use.
                                chart.Add(s, s.Values.Length, y, p.Mean, sigma, L);
                            }
                        }
                        var charts = new List<ControlChartData> { chart };
                        Apply(charts);
                        return charts;
                    });
                }
            }

            public LinePlot ControlChart
            {
                get { return PlotOf(0); }
            }

            public override System.Collections.IList ProcessControlStatistics
            {
                // Names the single plotted statistic, EWMA or UWMA.
                get { return new[] { new { Statistic } }; }
            }
        }

        /// <summary>
        /// The tabular CUSUM of the standardised subgroup means zᵢ = (x̄ᵢ − μ)/(σ/√nᵢ) (Montgomery
        /// 9.1): Cᵢ⁺ = max(0, zᵢ − k + Cᵢ₋₁⁺), Cᵢ⁻ = max(0, −zᵢ − k + Cᵢ₋₁⁻), from the headstart
        /// HeadstartH (else 0), signalling above the decision interval h; after a signal the sum
        /// starts again with ResetAfterSignal. Plotted in σ/√nᵢ units (standardised) or the data's.
        /// </summary>
        public class CUSUMPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                OneSided,
            }

            [PersistMember("Type")]
            private Types _type;

            [PersistMember("K")]
            private double _k = 0.5;

            /// <summary>
            /// The decision interval in standardised units, drawn as ±H.
            /// </summary>
            [PersistMember("H")]
            private double _h = 5;

            [PersistMember("Headstart")]
            private bool _headstart;

            [PersistMember("HeadstartH")]
            private double _headstartH = 2.5;

            [PersistMember("ShowStandardizedPlot")]
            private bool _showStandardizedPlot = true;

            [PersistMember("ResetAfterSignal")]
            private bool _resetAfterSignal;

            [PersistMember("Style")]
            private ControlPlotLineStyles _style = ControlPlotLineStyles.PointsAndLines;

            [PersistMember("Label")]
            private ControlPlotPointLabels _label;

            [PersistMember("ShowLabels")]
            private bool _showLabels;

            [PersistMember("VaryColorSymbol")]
            private bool _varyColorSymbol;

            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }
            public double K { get { return _k; } set { SetOption(ref _k, value); } }
            public double H { get { return _h; } set { SetOption(ref _h, value); } }
            public bool Headstart { get { return _headstart; } set { SetOption(ref _headstart, value); } }
            public double HeadstartH { get { return _headstartH; } set { SetOption(ref _headstartH, value); } }
            public bool ShowStandardizedPlot { get { return _showStandardizedPlot; } set { SetOption(ref _showStandardizedPlot, value); } }
            public bool ResetAfterSignal { get { return _resetAfterSignal; } set { SetOption(ref _resetAfterSignal, value); } }
            public ControlPlotLineStyles Style { get { return _style; } set { SetOption(ref _style, value); } }
            public ControlPlotPointLabels Label { get { return _label; } set { SetOption(ref _label, value); } }
            public bool ShowLabels { get { return _showLabels; } set { SetOption(ref _showLabels, value); } }
            public bool VaryColorSymbol { get { return _varyColorSymbol; } set { SetOption(ref _varyColorSymbol, value); } }

            VariableControlChartTask Control
            {
                get { return (VariableControlChartTask)Parent; }
            }

            /// <summary>
            /// C⁺ and C⁻ at each subgroup, in σ/√nᵢ units.
            /// </summary>
            public double[][] Sums
            {
                get
                {
                    return Cached(() =>
                    {
                        List<Subgroup> subgroups = Control.Data.Subgroups;
                        var upper = new double[subgroups.Count];
                        var lower = new double[subgroups.Count];
                        // Both sums start at HeadstartH when Headstart is on, else 0.
                        double start = Headstart ? HeadstartH : 0, cu = start, cl = start;
                        Phase phase = null;
                        for (int i = 0; i < subgroups.Count; i++)
                        {
                            Subgroup s = subgroups[i];
                            // A change of Phase object restarts the sums, so subgroups must be
                            // listed phase by phase to get one run per phase.
                            if (s.Phase != phase)
                            {
                                cu = cl = start;
                                phase = s.Phase;
                            }
                            ProcessParameters p = Control.ParametersOf(s.Phase);
                            // x̄ = 12, μ = 10, σ = 2 and n = 4 give z = 2.
                            double z = (s.Mean - p.Mean) / (p.Sigma / Math.Sqrt(s.Values.Length));
                            // With K = 0.5 and a previous sum of 0, that z gives C⁺ = 1.5 and C⁻ =
                            // max(0, −2.5) = 0. Both are stored before any reset.
                            upper[i] = cu = Math.Max(0, z - K + cu);
                            lower[i] = cl = Math.Max(0, -z - K + cl);
                            // The signalling point keeps its sum; the next point starts again from
                            // the start value.
                            if (ResetAfterSignal && (cu > H || cl > H))
                                cu = cl = start;
                        }
                        // Upper sums are at index 0 and lower sums at index 1; ControlChart reads
                        // them in that order.
                        return new[] { upper, lower };
                    });
                }
            }

            public LinePlot ControlChart
            {
                get
                {
                    return Cached(() =>
                    {
                        List<Subgroup> subgroups = Control.Data.Subgroups;
                        // In data units each point and the ±H lines scale by that subgroup's σ/√n,
                        // so the lines step where the subgroup size or phase changes.
                        Func<int, double> unit = i => ShowStandardizedPlot ? 1 : Control.ParametersOf(subgroups[i].Phase).Sigma / Math.Sqrt(subgroups[i].Values.Length);
                        var plot = new LinePlot(subgroups.Select(s => s.Label), Control.XTitle, ShowStandardizedPlot ? "Standardized CUSUM" : "CUSUM");
                        plot.AddLine("C+", Sums[0].Select((c, i) => c * unit(i)));
                        // C⁻ is drawn below zero, mirroring C⁺.
                        plot.AddLine("C-", Sums[1].Select((c, i) => -c * unit(i)));
                        plot.AddLine("H", subgroups.Select((s, i) => H * unit(i))).PointStyle = PointStyle.None;
                        plot.AddLine("-H", subgroups.Select((s, i) => -H * unit(i))).PointStyle = PointStyle.None;
                        return plot;
                    });
                }
            }

            public System.Collections.IList ProcessControlStatistics
            {
                // Names the two plotted sums.
                get { return new[] { new { Statistic = "C+" }, new { Statistic = "C-" } }; }
            }
        }
    }
}
