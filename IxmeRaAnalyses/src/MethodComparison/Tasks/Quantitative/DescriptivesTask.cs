/*
 * Builds the descriptive output of a quantitative method comparison from the controller's Pairs,
 * where Pairs[0] holds the Y0 values and Pairs[1] the Y1 values, matched by index. The task
 * reports the sample count, Pearson's r and each method's range, and owns optional sub-tasks for
 * the difference plot (with its histogram and mountain plot), the scatter plot and repeatability.
 * Each plot is built inside Cached from the current pairs. The difference and scatter plots also
 * read the analysis's DonZFit and YonXFit tasks to draw bias and limit lines or a fitted line.
 * ControllerOf, SampleOf and Difference are shared with the D-on-Z fit task.
 */
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("DifferencePlot")]
        private DifferencePlotTask _differencePlot;

        [PersistMember("ScatterPlot")]
        private ScatterPlotTask _scatterPlot;

        [PersistMember("RepeatabilityPlot")]
        private RepeatabilityPlotTask _repeatabilityPlot;

        /// <summary>
        /// On by default, so Correlation is computed unless the user turns it off.
        /// </summary>
        [PersistMember("ShowCorrelation")]
        private bool _showCorrelation = true;

        /// <summary>
        /// Defaults to 0.95, assigned from a double into ConfidenceLevel.
        /// </summary>
        [PersistMember("RepeatabilityCoefficient")]
        private IxmeRa.Core.Statistics.Inference.ConfidenceLevel _repeatabilityCoefficient = 0.95;

        public DifferencePlotTask DifferencePlot
        {
            get { return _differencePlot; }
            set { SetOption(ref _differencePlot, value); }
        }

        public ScatterPlotTask ScatterPlot
        {
            get { return _scatterPlot; }
            set { SetOption(ref _scatterPlot, value); }
        }

        public RepeatabilityPlotTask RepeatabilityPlot
        {
            get { return _repeatabilityPlot; }
            set { SetOption(ref _repeatabilityPlot, value); }
        }

        public bool ShowCorrelation
        {
            get { return _showCorrelation; }
            set { SetOption(ref _showCorrelation, value); }
        }

        /// <summary>
        /// The level of the repeatability coefficient (CR); replicates are not read yet, so the
        /// precision rows stay hidden.
        /// </summary>
        public IxmeRa.Core.Statistics.Inference.ConfidenceLevel RepeatabilityCoefficient
        {
            get { return _repeatabilityCoefficient; }
            set { SetOption(ref _repeatabilityCoefficient, value); }
        }

        public bool ShowRepeatability
        {
            get { return false; }
        }

        public bool ShowRepeatabilitySD
        {
            get { return false; }
        }

        public bool ShowRepeatabilityCV
        {
            get { return false; }
        }

        /// <summary>
        /// The number of samples measured by both methods.
        /// </summary>
        public int N
        {
            // Counts the Y0 column; the rest of the task pairs Y1 with Y0 by index, so both
            // columns are taken to have this length.
            get { return ControllerOf(Analysis).Pairs[0].Length; }
        }

        /// <summary>
        /// Pearson's product-moment correlation r of the two methods.
        /// </summary>
        public double? Correlation
        {
            get
            {
                // Returns null instead of a value so the row is hidden when correlation is
                // switched off.
                if (!ShowCorrelation)
                    return null;
                double[][] p = ControllerOf(Analysis).Pairs;
                return IxmeRa.Statistics.Multivariate.Correlation.CorrelationCoefficient.PearsonR(p[0], p[1]);
            }
        }

        public MethodDescriptives Y0Descriptives
        {
            get { return new MethodDescriptives(ControllerOf(Analysis).Method0.ToString(), ControllerOf(Analysis).Pairs[0]); }
        }

        public MethodDescriptives Y1Descriptives
        {
            get { return new MethodDescriptives(ControllerOf(Analysis).Method1.ToString(), ControllerOf(Analysis).Pairs[1]); }
        }

        public MethodDescriptives MeanDescriptives
        {
            get
            {
                double[][] p = ControllerOf(Analysis).Pairs;
                // Averages each pair element by element, e.g. Y0 = 10 and Y1 = 12 give 11; the
                // range of these averages becomes the "Average" row.
                return new MethodDescriptives("Average", p[0].Select((x, i) => (x + p[1][i]) / 2).ToArray());
            }
        }

        /// <summary>
        /// A method's row of the descriptives: its name and the range of its values.
        /// </summary>
        public class MethodDescriptives
        {
            public MethodDescriptives(string method, double[] values)
            {
                Method = method;
                // The interval runs from the smallest to the largest value; with no values, LINQ
                // Min throws InvalidOperationException.
                MeasuringInterval = new IxmeRa.Stdlib.Maths.Interval(values.Min(), values.Max());
            }

            public string Method { get; private set; }
            public IxmeRa.Stdlib.Maths.Interval MeasuringInterval { get; private set; }
        }

        internal static MethodComparisonAnalysisController ControllerOf(IxmeRa.Analyses.Analysis analysis)
        {
            // The analysis must be a MethodComparisonAnalysisController.Analysis; any other type
            // makes the cast throw.
            return ((MethodComparisonAnalysisController.Analysis)analysis).Controller;
        }

        /// <summary>
        /// Values computed from the methods (differences, residuals) as a sample of a dataset of
        /// their own, for the histograms.
        /// </summary>
        internal static Sample SampleOf(string name, double[] values)
        {
            // Passes one name, a default Quantity and one value array, and keeps element [0], the
            // single sample that results.
            return ComparePairs.PairedModel.Create(new[] { name }, new Quantity(), new[] { values })[0];
        }

        /// <summary>
        /// The Bland-Altman difference plot: Y1 − Y0 against the average of the two methods
        /// (Bland & Altman 1986), with the mean difference and, when the differences are fitted, the
        /// limits of agreement as horizontal lines.
        /// </summary>
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Histogram")]
            private HistogramPlotTask _histogram;

            [PersistMember("MountainPlot")]
            private MountainPlotTask _mountainPlot;

            /// <summary>
            /// New difference plots default to the average on X and the plain difference Y1 − Y0 on
            /// Y.
            /// </summary>
            [PersistMember("XAxis")]
            private XAxes _xAxis = XAxes.Average;

            [PersistMember("YAxis")]
            private YAxes _yAxis = YAxes.Difference;

            /// <summary>
            /// ShowLoA gates only the limit lines; the bias, median or mean line is drawn either
            /// way.
            /// </summary>
            [PersistMember("ShowLoA")]
            private bool _showLoA = true;

            [PersistMember("ShowFit")]
            private bool _showFit;

            [PersistMember("Extrapolate")]
            private bool _extrapolate;

            [PersistMember("FitConfidenceLevel")]
            private IxmeRa.Core.Statistics.Inference.ConfidenceLevel _fitConfidenceLevel = 0.95;

            [PersistMember("ShowLabels")]
            private bool _showLabels;

            [PersistMember("Label")]
            private LabelPoints _label;

            [PersistMember("ScaleXAxisLogarithmic")]
            private bool _scaleXAxisLogarithmic;

            [PersistMember("ScaleYAxisMinMaxSame")]
            private bool _scaleYAxisMinMaxSame;

            [PersistMember("ShowAllowableDifference")]
            private bool _showAllowableDifference;

            /// <summary>
            /// Drawn: the differences (Y1 − Y0, ratios or relative differences) against the average or
            /// X, with the limits of agreement when they are of the same differences (ShowLoA); the
            /// other Y axes and plot options are kept for the pane, not drawn yet.
            /// </summary>
            public XAxes XAxis { get { return _xAxis; } set { SetOption(ref _xAxis, value); } }
            /// <summary>
            /// YAxis picks both the plotted values, through Difference, and the Y title; poa, rer
            /// and cr take the default branch and plot Y1 − Y0.
            /// </summary>
            public YAxes YAxis { get { return _yAxis; } set { SetOption(ref _yAxis, value); } }
            public bool ShowLoA { get { return _showLoA; } set { SetOption(ref _showLoA, value); } }
            public bool ShowFit { get { return _showFit; } set { SetOption(ref _showFit, value); } }
            public bool Extrapolate { get { return _extrapolate; } set { SetOption(ref _extrapolate, value); } }
            public IxmeRa.Core.Statistics.Inference.ConfidenceLevel FitConfidenceLevel { get { return _fitConfidenceLevel; } set { SetOption(ref _fitConfidenceLevel, value); } }
            public bool ShowLabels { get { return _showLabels; } set { SetOption(ref _showLabels, value); } }
            public LabelPoints Label { get { return _label; } set { SetOption(ref _label, value); } }
            public bool ScaleXAxisLogarithmic { get { return _scaleXAxisLogarithmic; } set { SetOption(ref _scaleXAxisLogarithmic, value); } }
            public bool ScaleYAxisMinMaxSame { get { return _scaleYAxisMinMaxSame; } set { SetOption(ref _scaleYAxisMinMaxSame, value); } }
            public bool ShowAllowableDifference { get { return _showAllowableDifference; } set { SetOption(ref _showAllowableDifference, value); } }

            public HistogramPlotTask Histogram
            {
                get { return _histogram; }
                set { SetOption(ref _histogram, value); }
            }

            public MountainPlotTask MountainPlot
            {
                get { return _mountainPlot; }
                set { SetOption(ref _mountainPlot, value); }
            }

            public XYPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        MethodComparisonAnalysisController c = ControllerOf(Analysis);
                        double[][] p = c.Pairs;
                        bool againstX = XAxis == XAxes.X || XAxis == XAxes.Comparative;
                        // Each point is (Y0 or the pair average, the difference the axis asks
                        // for); e.g. Y0 = 10 and Y1 = 12 give X = 11 against the average and Y =
                        // 2, 1.2 or 2/11 ≈ 0.18 for difference, ratio or relative difference.
                        var points = p[0].Select((x, i) => new PointD(againstX ? x : (x + p[1][i]) / 2, Difference(YAxis, x, p[1][i]))).ToList();
                        // The format arguments are Method1 then Method0, so "{0} - {1}" reads as
                        // Y1 − Y0.
                        string title = YAxis == YAxes.Ratio ? "{0} / {1}" : YAxis == YAxes.RelativeDifference ? "({0} - {1}) / average" : "{0} - {1}";
                        var plot = new XYPlot(againstX ? c.Method0.ToString() : string.Format("Average of {0} and {1}", c.Method0, c.Method1), string.Format(title, c.Method1, c.Method0));
                        plot.AddXY("Differences", points);
                        // The horizontal lines span the plotted X values; at least one pair is
                        // needed because Min and Max throw on an empty list.
                        var range = new IxmeRa.Stdlib.Maths.Interval(points.Min(q => q.X), points.Max(q => q.X));
                        // The null-conditional leaves fit null when the analysis has no
                        // quantitative tasks, and the mean-difference branch then applies.
                        var fit = ((MethodComparisonAnalysisController.Analysis)Analysis).TasksQuantitative?.DonZFit;
                        object loa = fit?.LoA;
                        var regression = loa as IxmeRa.Statistics.RelatedSamples.BlandAltmanLoARegress;
                        // The fit's limits are discarded when it fitted a different quantity from
                        // the one plotted; poa, rer and cr count as Difference. For example, a fit
                        // of ratios with a plot of differences draws only the plot's own mean
                        // difference, with no limits.
                        if (fit != null && fit.D != (YAxis == YAxes.Ratio || YAxis == YAxes.RelativeDifference ? YAxis : YAxes.Difference))
                            loa = regression = null;
                        var parametric = loa as IxmeRa.Statistics.RelatedSamples.BlandAltmanLoAEstimator;
                        var quantiles = loa as IxmeRa.Statistics.RelatedSamples.NonParametricLoAEstimator;
                        // Regression lines are drawn only when the fit's Z and the plot's X agree:
                        // fit Z equal to X requires a plot against Y0, and any other fit Z
                        // requires a plot against the average. A mismatched regression falls to
                        // the last branch, where parametric is null, so only the mean difference
                        // appears.
                        if (regression != null && (fit.Z == XAxes.X) == againstX)
                        {
                            // The bias and limits are lines in Z: a + b Z ∓ z (c0 + c1 Z).
                            double b0 = regression.Bias(0), b1 = regression.Bias(1) - b0;
                            plot.Fits.Add(XYPlot.Fit.Line("Bias", b0, b1, range));
                            if (ShowLoA)
                            {
                                // Each limit line is likewise rebuilt from its values at Z = 0 and
                                // Z = 1.
                                plot.Fits.Add(XYPlot.Fit.Line("Lower LoA", regression.Lower(0), regression.Lower(1) - regression.Lower(0), range));
                                plot.Fits.Add(XYPlot.Fit.Line("Upper LoA", regression.Upper(0), regression.Upper(1) - regression.Upper(0), range));
                            }
                        }
                        else if (quantiles != null)
                        {
                            // Quantile limits are flat lines at the median difference and at the
                            // lower and upper quantile estimates.
                            plot.Fits.Add(XYPlot.Fit.Line("Median difference", quantiles.MedianDifference.Estimate, 0, range));
                            if (ShowLoA)
                            {
                                plot.Fits.Add(XYPlot.Fit.Line("Lower LoA", quantiles.Lower.Estimate, 0, range));
                                plot.Fits.Add(XYPlot.Fit.Line("Upper LoA", quantiles.Upper.Estimate, 0, range));
                            }
                        }
                        else
                        {
                            // The mean is taken from the plotted Y values, so it follows the
                            // chosen axis even when no fit is available.
                            plot.Fits.Add(XYPlot.Fit.Line("Mean difference", points.Average(q => q.Y), 0, range));
                            if (parametric != null && ShowLoA)
                            {
                                plot.Fits.Add(XYPlot.Fit.Line("Lower LoA", parametric.Lower.Estimate, 0, range));
                                plot.Fits.Add(XYPlot.Fit.Line("Upper LoA", parametric.Upper.Estimate, 0, range));
                            }
                        }
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }

            /// <summary>
            /// A pair's difference as the axis has it: Y1 − Y0, Y1 / Y0 or (Y1 − Y0) / average; the
            /// other axes are the difference.
            /// </summary>
            internal static double Difference(YAxes axis, double x, double y)
            {
                switch (axis)
                {
                    case YAxes.Ratio:
                        // The ratio has no guard, so Y0 = 0 yields infinity or NaN in double
                        // arithmetic.
                        return y / x;
                    case YAxes.RelativeDifference:
                        // The relative difference divides by the pair average; e.g. 10 and 12 give
                        // 2 / 11 ≈ 0.18, and a zero average gives infinity or NaN.
                        return (y - x) / ((x + y) / 2);
                    default:
                        return y - x;
                }
            }

            /// <summary>
            /// The histogram of the differences Y1 − Y0.
            /// </summary>
            public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
                public Histogram Plot
                {
                    get
                    {
                        return Cached(() =>
                        {
                            MethodComparisonAnalysisController c = ControllerOf(Analysis);
                            double[][] p = c.Pairs;
                            // The histogram always bins the raw Y1 − Y0 values, whatever YAxis the
                            // difference plot uses.
                            return new Histogram(SampleOf(string.Format("{0} - {1}", c.Method1, c.Method0), p[1].Select((y, i) => y - p[0][i]).ToArray()));
                        });
                    }
                }
            }

            /// <summary>
            /// The mountain plot (folded empirical CDF; Krouwer & Monti 1995): each difference
            /// Y1 − Y0 against its percentile i/(n + 1), folded above 50% to 100% minus it.
            /// </summary>
            public class MountainPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
                public XYPlot Plot
                {
                    get
                    {
                        return Cached(() =>
                        {
                            MethodComparisonAnalysisController c = ControllerOf(Analysis);
                            double[][] p = c.Pairs;
                            // Differences are sorted ascending so that index i gives each
                            // difference's rank.
                            double[] d = p[1].Select((y, i) => y - p[0][i]).OrderBy(v => v).ToArray();
                            var plot = new XYPlot(string.Format("{0} - {1}", c.Method1, c.Method0), "Folded percentile");
                            plot.AddXY("Differences", d.Select((v, i) =>
                            {
                                // The percentile is rank over n + 1, so it never reaches 0 or 1;
                                // with three differences the values are 0.25, 0.5 and 0.75.
                                double q = (i + 1.0) / (d.Length + 1);
                                // Values above one half fold to 1 − q, so those three points plot
                                // at 0.25, 0.5 and 0.25 and form a peak at the median.
                                return new PointD(v, q <= 0.5 ? q : 1 - q);
                            }));
                            plot.UpdateAxes();
                            return plot;
                        });
                    }
                }
            }

            public enum XAxes
            {
                /// <summary>
                /// Against X and Comparative, the plot's X is Y0; the fit task's Z uses Y0 only for
                /// X and otherwise uses the average.
                /// </summary>
                X,
                Average,
                Comparative,
            }

            public enum YAxes
            {
                /// <summary>
                /// Only Ratio and RelativeDifference change what Difference computes; every other
                /// value falls back to Y1 − Y0.
                /// </summary>
                Difference,
                RelativeDifference,
                Ratio,
                poa,
                rer,
                cr,
            }
        }

        public enum LabelPoints
        {
            LabelPointsAdjacent,
            LabelPointsStacked,
        }

        public class RepeatabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class RepeabilityPlot
            {
            }
        }

        /// <summary>
        /// Y1 against Y0 with the identity line and (ShowFit) the fitted line of Y on X.
        /// </summary>
        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// The identity line is on by default, while the fitted line must be switched on.
            /// </summary>
            [PersistMember("ShowIdentity")]
            private bool _showIdentity = true;

            [PersistMember("ShowFit")]
            private bool _showFit;

            [PersistMember("Extrapolate")]
            private bool _extrapolate;

            [PersistMember("ShowLabels")]
            private bool _showLabels;

            [PersistMember("Label")]
            private LabelPoints _label;

            [PersistMember("ShowAllowableDifference")]
            private bool _showAllowableDifference;

            [PersistMember("AllowableDifferenceAround")]
            private AllowableDifferenceCentres _allowableDifferenceAround;

            public bool ShowIdentity { get { return _showIdentity; } set { SetOption(ref _showIdentity, value); } }
            public bool ShowFit { get { return _showFit; } set { SetOption(ref _showFit, value); } }
            public bool Extrapolate { get { return _extrapolate; } set { SetOption(ref _extrapolate, value); } }
            public bool ShowLabels { get { return _showLabels; } set { SetOption(ref _showLabels, value); } }
            public LabelPoints Label { get { return _label; } set { SetOption(ref _label, value); } }
            public bool ShowAllowableDifference { get { return _showAllowableDifference; } set { SetOption(ref _showAllowableDifference, value); } }
            public AllowableDifferenceCentres AllowableDifferenceAround { get { return _allowableDifferenceAround; } set { SetOption(ref _allowableDifferenceAround, value); } }

            public XYPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        MethodComparisonAnalysisController c = ControllerOf(Analysis);
                        double[][] p = c.Pairs;
                        var plot = new XYPlot(c.Method0.ToString(), c.Method1.ToString());
                        // Each observation is plotted as (Y0, Y1) from the same index of the two
                        // columns.
                        plot.AddXY("Observations", p[0].Select((x, i) => new PointD(x, p[1][i])));
                        if (ShowIdentity)
                            plot.IdentityLine = XYPlot.IdentityLineTypes.IdentitySquare;
                        var fit = ((MethodComparisonAnalysisController.Analysis)Analysis).TasksQuantitative?.YonXFit;
                        IxmeRa.Statistics.FitModel.DemingFit.Parameter intercept, slope;
                        // The fitted line appears only when ShowFit is set, a Y-on-X fit exists
                        // and Parameters succeeds. Its intercept and slope estimates are drawn
                        // across the observed range of Y0.
                        if (ShowFit && fit != null && fit.Parameters(out intercept, out slope))
                            plot.Fits.Add(XYPlot.Fit.Line(fit.ModelEquation, intercept.Estimate.Estimate, slope.Estimate.Estimate, new IxmeRa.Stdlib.Maths.Interval(p[0].Min(), p[0].Max())));
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }

            public enum AllowableDifferenceCentres
            {
                Identity,
                Fit,
            }
        }
    }
}
