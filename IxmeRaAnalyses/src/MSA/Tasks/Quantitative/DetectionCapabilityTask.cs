/*
 * Estimates detection capability from results at known assigned values: Materials puts levels
 * assigned 0 into the blank material and the other assigned levels into separate non-blank
 * materials. LoBTask turns the sorted blank results into a limit of blank. LoDTask adds a multiple
 * of the non-blank materials' pooled SD to that limit, and DecisionPlotTask draws both groups as
 * histograms with the two limits marked. The subtasks reach this task through Parent: LoD reads
 * the LoB estimate, and the plot reads both limits. Validate checks the options and the data and
 * throws a PropertyException naming the field to change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    /// <summary>
    /// Needs an analysis of type MeasurementSystemAnalysisController.Analysis, which Validate and
    /// every subtask cast to.
    /// </summary>
    public class DetectionCapabilityTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// DecisionPlotTask and LoDTask read this task through Parent, so the subtask instances
        /// created with the fields are adopted here.
        /// </summary>
        public DetectionCapabilityTask()
        {
            Adopt(_loB);
            Adopt(_loD);
            Adopt(_decisionPlot);
        }

            /// <summary>
            /// Each subtask field is created at construction and persisted under its name; the
            /// setter replaces it through SetOption.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("LoB")]
            private LoBTask _loB = new LoBTask();
            public LoBTask LoB { get { return _loB; } set { SetOption(ref _loB, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("LoD")]
            private LoDTask _loD = new LoDTask();
            public LoDTask LoD { get { return _loD; } set { SetOption(ref _loD, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("DecisionPlot")]
            private DecisionPlotTask _decisionPlot = new DecisionPlotTask();
            public DecisionPlotTask DecisionPlot { get { return _decisionPlot; } set { SetOption(ref _decisionPlot, value); } }

        /// <summary>
        /// The decision plot: histograms of the blank and the low-level (non-blank) results over
        /// the same bins (overlaid, not mirrored), with the LoB and the LoD as lines.
        /// </summary>
        public class DecisionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public IxmeRa.Statistics.Plots.Histogram BiHistogram
            {
                get
                {
                    return Cached(() =>
                    {
                        var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                        // A parent of another type gives null here, and then the plot is null.
                        var task = Parent as DetectionCapabilityTask;
                        List<double> blank;
                        List<List<double>> nonBlank;
                        Materials(Analysis, out blank, out nonBlank);
                        List<double> low = nonBlank.SelectMany(x => x).ToList();
                        // The plot is null when there are fewer than two results in all or no
                        // DetectionCapabilityTask parent; either group may be empty, and an empty
                        // group is left out of the samples.
                        if (task == null || blank.Count + low.Count < 2)
                            return null;
                        var samples = new List<IxmeRa.Core.Sample>();
                        if (blank.Count > 0)
                            samples.Add(SampleOf("Blank", blank));
                        if (low.Count > 0)
                            samples.Add(SampleOf("Low level", low));
                        // The bins are chosen from the blank and low-level results together, so
                        // both histograms share one set of bins.
                        var bins = IxmeRa.Core.Statistics.Frequencies.ChooseBest(SampleOf(c.Y[0].ToString(), blank.Concat(low).ToList()));
                        var plot = new IxmeRa.Statistics.Plots.Histogram(samples, bins, IxmeRa.Statistics.Plots.Histogram.Types.Frequency);
                        plot.XAxis.Title = c.Y[0].ToString();
                        var styles = IxmeRa.Statistics.PlotStyle.Current == null ? null : IxmeRa.Statistics.PlotStyle.Current.DecisionThresholdPlot;
                        // Both limits come from the sibling subtasks through the parent; a NaN
                        // limit was not computed and gets no line.
                        double lob = task.LoB.LoB.Estimate, lod = task.LoD.LoD;
                        // Starts from the bins' span, from start to start + width·count; e.g.
                        // start 0, width 0.5 and 8 bins give 0 to 4, and an LoD of 4.6 widens the
                        // axis to 0–4.6.
                        var limits = new List<double> { bins.Start, bins.Start + bins.Width * bins.Count };
                        if (!double.IsNaN(lob))
                        {
                            plot.ReferenceLines.Add(new IxmeRa.Statistics.Plots.Plot.ReferenceLine("LoB", IxmeRa.Statistics.Plots.Plot.PlotOnAxis.XAxis, lob) { LineStyle = styles == null ? null : styles.LoB });
                            limits.Add(lob);
                        }
                        if (!double.IsNaN(lod))
                        {
                            plot.ReferenceLines.Add(new IxmeRa.Statistics.Plots.Plot.ReferenceLine("LoD", IxmeRa.Statistics.Plots.Plot.PlotOnAxis.XAxis, lod) { LineStyle = styles == null ? null : styles.LoD });
                            limits.Add(lod);
                        }
                        plot.XAxis.SetScale(limits.Min(), limits.Max());
                        return plot;
                    });
                }
            }

            /// <summary>
            /// Results as a sample of a dataset of their own.
            /// </summary>
            private static IxmeRa.Core.Sample SampleOf(string name, List<double> values)
            {
                // Hands an array copy of the values to the SampleOf of the method-comparison
                // Descriptives task.
                return MethodComparison.Tasks.Quantitative.DescriptivesTask.SampleOf(name, values.ToArray());
            }
        }

        /// <summary>
        /// The pane's items: Normal quantile (0), Quantile (1), Known value (2); its conditions name
        /// 0 HarmonicMean (the normal quantile's method) and 2 Simple (the known value's field).
        /// </summary>
        public enum LoBEstimators
        {
            NormalQuantile,
            Quantile,
            KnownValue,
            /// <summary>
            /// These aliases share the underlying values of NormalQuantile and KnownValue, so a
            /// comparison against either name gives the same result.
            /// </summary>
            HarmonicMean = NormalQuantile,
            Simple = KnownValue,
        }

        /// <summary>
        /// The blank material's results (levels of By assigned 0) and the non-blank ones (the other
        /// levels with an assigned value).
        /// </summary>
        internal static void Materials(IxmeRa.Analyses.Analysis analysis, out List<double> blank, out List<List<double>> nonBlank)
        {
            blank = new List<double>();
            nonBlank = new List<List<double>>();
            foreach (MeasurementData level in MeasurementData.Levels(((MeasurementSystemAnalysisController.Analysis)analysis).Controller))
            {
                // An assigned value of exactly 0 marks blank material, even for an empty level,
                // which adds nothing; NaN never equals 0, and the second test keeps NaN levels and
                // empty levels out of the non-blank list. Each non-blank level stays a separate
                // list so LoD can pool per material.
                if (level.AssignedValue == 0)
                    blank.AddRange(level.Y);
                else if (!double.IsNaN(level.AssignedValue) && level.Y.Count > 0)
                    nonBlank.Add(level.Y);
            }
        }

        /// <summary>
        /// The checks run in order and the first that fails throws; the PropertyException names By
        /// (By2 when By is set) for missing data and Y for option problems.
        /// </summary>
        internal void Validate()
        {
            var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
            // The known-value estimator needs no blank results; the other estimators need at least
            // 2.
            if (LoB.Estimator != LoBEstimators.KnownValue && LoB.N < 2)
                throw new PropertyException(c, c.By == null ? "By" : "By2", new Exception("The limit of blank needs at least 2 results of blank material: a level of By with the assigned value 0 (By2, or By holding the known values)."));
            if (LoB.Estimator == LoBEstimators.KnownValue && double.IsNaN(LoB.KnownLoB))
                throw new PropertyException(c, "Y", new Exception("Enter the known limit of blank."));
            // && binds tighter than ||, so this throws when the normal-quantile LoB uses a
            // non-Level SD, or whenever the LoD SD estimator is not Level, whatever the LoB
            // estimator is.
            if (LoB.Estimator == LoBEstimators.NormalQuantile && LoB.SDEstimator != LoBTask.SDEstimators.Level || LoD.SDEstimator != LoDTask.SDEstimators.Level)
                throw new PropertyException(c, "Y", new Exception("Detection limits from the precision profile are not available: use the SD of the blank and of the non-blank material."));
            // L − J is the pooled SD's degrees of freedom; e.g. three materials of one result each
            // give 3 − 3 = 0 and throw, and passing keeps c_p's divisor at 0.75 or more.
            if (LoD.N - LoD.Materials < 1)
                throw new PropertyException(c, c.By == null ? "By" : "By2", new Exception("The limit of detection needs replicate results of low-level (non-blank) material: levels of By with a non-zero assigned value."));
        }

        public class LoBTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Estimator")]
            private LoBEstimators _estimator;
            public LoBEstimators Estimator { get { return _estimator; } set { SetOption(ref _estimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SDEstimator")]
            private SDEstimators _sDEstimator;
            public SDEstimators SDEstimator { get { return _sDEstimator; } set { SetOption(ref _sDEstimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Alpha")]
            private IxmeRa.Core.Statistics.Inference.Probability _alpha = 0.05;
            public IxmeRa.Core.Statistics.Inference.Probability Alpha { get { return _alpha; } set { SetOption(ref _alpha, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("KnownLoB")]
            private double _knownLoB = double.NaN;
            public double KnownLoB { get { return _knownLoB; } set { SetOption(ref _knownLoB, value); } }

            /// <summary>
            /// The blank results are sorted ascending once inside the cache; N, Mean, SD and the
            /// quantile all read this list.
            /// </summary>
            private List<double> Blank
            {
                get
                {
                    return Cached(() =>
                    {
                        List<double> blank;
                        List<List<double>> nonBlank;
                        Materials(Analysis, out blank, out nonBlank);
                        blank.Sort();
                        return blank;
                    });
                }
            }

            public int N { get { return Blank.Count; } }
            /// <summary>
            /// Returns NaN with no blank results instead of the exception Average would throw.
            /// </summary>
            public double Mean { get { return Blank.Count == 0 ? double.NaN : Blank.Average(); } }
            public double SD { get { return new IxmeRa.Core.Statistics.SampleMoments(Blank).SD; } }

            /// <summary>
            /// The limit of blank (critical value L_C), CLSI EP17-A2: Normal quantile, the blank
            /// results' mean + z(1 − α)·SD (e.g. 1.645 SD for α = 5%); Quantile (non-parametric), the
            /// blank results' value at rank 0.5 + N(1 − α), interpolated between the ranks around it;
            /// Known value, KnownLoB. From the precision profile: not computed (NaN).
            /// </summary>
            public IxmeRa.Core.Statistics.Inference.Estimator LoB
            {
                get
                {
                    // The value stays NaN when the quantile estimator has no blank results or the
                    // normal quantile uses a precision-profile SD. E.g. normal quantile with blank
                    // mean 0.2, SD 0.1 and α = 0.05: 0.2 + 1.645·0.1 = 0.3645.
                    double lob = double.NaN;
                    if (Estimator == LoBEstimators.KnownValue)
                        lob = KnownLoB;
                    else if (Estimator == LoBEstimators.Quantile && N > 0)
                        lob = new IxmeRa.Core.Statistics.Quantile(Blank, 1 - Alpha.Value, IxmeRa.Core.Statistics.Quantile.ComputationMethod.LinearInterpolationEDFKnot).Value;
                    else if (Estimator == LoBEstimators.NormalQuantile && SDEstimator == SDEstimators.Level)
                        lob = Mean + IxmeRa.Core.Distributions.NormalDistribution.Standard.InverseCDF(1 - Alpha.Value) * SD;
                    return new IxmeRa.Core.Statistics.Inference.Estimator(lob, null);
                }
            }

            /// <summary>
            /// The pane's items: Blank material (0), Precision profile function at the blank
            /// material value (2), Extrapolate the precision profile function to 0 (1).
            /// </summary>
            public enum SDEstimators
            {
                Level,
                ExtrapolateVarianceFunction,
                VarianceFunction,
            }
        }

        /// <summary>
        /// L_D = L_C + z(1 − β)σ, the pane's only estimator.
        /// </summary>
        public enum LoDEstimators
        {
            NormalQuantile,
        }

        public class LoDTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Estimator")]
            private LoDEstimators _estimator;
            public LoDEstimators Estimator { get { return _estimator; } set { SetOption(ref _estimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SDEstimator")]
            private SDEstimators _sDEstimator;
            public SDEstimators SDEstimator { get { return _sDEstimator; } set { SetOption(ref _sDEstimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Beta")]
            private IxmeRa.Core.Statistics.Inference.Probability _beta = 0.05;
            public IxmeRa.Core.Statistics.Inference.Probability Beta { get { return _beta; } set { SetOption(ref _beta, value); } }

            /// <summary>
            /// Each element holds one non-blank material's results: one list per level with a
            /// non-zero assigned value.
            /// </summary>
            private List<List<double>> NonBlank
            {
                get
                {
                    return Cached(() =>
                    {
                        List<double> blank;
                        List<List<double>> nonBlank;
                        Materials(Analysis, out blank, out nonBlank);
                        return nonBlank;
                    });
                }
            }

            /// <summary>
            /// The number of non-blank results (L) and materials (J).
            /// </summary>
            public int N { get { return NonBlank.Sum(m => m.Count); } }
            public int Materials { get { return NonBlank.Count; } }

            /// <summary>
            /// The pooled SD of the non-blank materials, √(Σ(n_j − 1)s_j² / Σ(n_j − 1)).
            /// </summary>
            public double SD
            {
                get
                {
                    // Materials with a single result add no degrees of freedom and are skipped.
                    // E.g. materials of 3 and 4 results with sums of squares 0.02 and 0.03: df = 2
                    // + 3 = 5 and SD = √(0.05/5) = 0.1; with no degrees of freedom the SD is NaN.
                    double ss = 0, df = 0;
                    foreach (List<double> m in NonBlank)
                        if (m.Count > 1)
                        {
                            ss += new IxmeRa.Core.Statistics.SampleMoments(m).SS;
                            df += m.Count - 1;
                        }
                    return df > 0 ? Math.Sqrt(ss / df) : double.NaN;
                }
            }

            /// <summary>
            /// The limit of detection, CLSI EP17-A2 (parametric): LoB + c_p·SD_L with
            /// c_p = z(1 − β) / (1 − 1/(4(L − J))), SD_L the pooled SD of the non-blank materials.
            /// From the precision profile: not computed (NaN).
            /// </summary>
            public double LoD
            {
                get
                {
                    // This is the same data guard as in Validate, so c_p is never formed with L −
                    // J = 0.
                    if (SDEstimator != SDEstimators.Level || N - Materials < 1)
                        return double.NaN;
                    // The cast assumes the parent is a DetectionCapabilityTask; a NaN LoB makes
                    // the LoD NaN too.
                    var task = (DetectionCapabilityTask)Parent;
                    // E.g. β = 0.05, L = 7 and J = 2: z = 1.645, the divisor is 1 − 1/20 = 0.95,
                    // and c_p ≈ 1.7316; with LoB 0.3645 and SD 0.1 the LoD is about 0.5377.
                    double cp = IxmeRa.Core.Distributions.NormalDistribution.Standard.InverseCDF(1 - Beta.Value) / (1 - 1.0 / (4 * (N - Materials)));
                    return task.LoB.LoB.Estimate + cp * SD;
                }
            }

            /// <summary>
            /// The pane's items: Pooled SD of non-blank material (0), searching the variance
            /// function (1).
            /// </summary>
            public enum SDEstimators
            {
                Level,
                VarianceFunction,
            }
        }
    }
}
