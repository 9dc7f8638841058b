/*
 * Plots and tests the pairwise differences of two measurements. DifferencePlotTask draws each
 * subject's difference against the pair's mean from the parent's Differences and Model, with
 * optional lines for zero difference and for a mean-difference estimate and its interval. The
 * histogram, the normal probability plot and the normality test are shared generic subtasks. They
 * read the data through ISamples, where Samples holds the single difference sample or nothing.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs.Tasks.Quantitative
{
    /// <summary>
    /// The differences of the pairs (two measurements): the difference plot (difference against
    /// mean of each pair), their histogram and normal plot and a test of their normality, which
    /// the paired t test assumes.
    /// </summary>
    public class DifferencesTask : QuantitativeTask, Common.ISamples
    {
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                DifferenceAgainstMean,
            }

            [PersistMember("Type")]
            private Types _type;

            [PersistMember("ShowIdentity")]
            private bool _showIdentity = true;

            [PersistMember("ShowReferenceBand")]
            private bool _showReferenceBand;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            /// <summary>
            /// The line of no difference (0).
            /// </summary>
            public bool ShowIdentity
            {
                get { return _showIdentity; }
                set { SetOption(ref _showIdentity, value); }
            }

            /// <summary>
            /// The mean difference and its t interval as lines (as the location estimate shows it).
            /// </summary>
            public bool ShowReferenceBand
            {
                get { return _showReferenceBand; }
                set { SetOption(ref _showReferenceBand, value); }
            }

            /// <summary>
            /// Each pair's difference x₀ − x₁ against its mean (x₀ + x₁)/2; null without two
            /// measurements.
            /// </summary>
            public XYPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        var task = (DifferencesTask)Parent;
                        var d = task.Differences;
                        // Without differences there is no plot.
                        if (d == null || d.Length == 0)
                            return null;
                        var model = task.Model;
                        var c = task.Tasks.Comparison;
                        // x₀ is the measurement the comparison puts first, so its values line up
                        // with the sign of d.
                        var x0 = model.Values[c.Reversed ? 1 : 0];
                        // Since d = x₀ − x₁, x₀ − d/2 is the pair's mean: x₀ = 10 and x₁ = 6 give
                        // d = 4 and mean 8.
                        var means = x0.Select((v, i) => v - d[i] / 2).ToArray();
                        var plot = new XYPlot("Mean of " + c.X0 + " and " + c.X1, "Difference " + c);
                        plot.AddXY(c.ToString(), means.Select((m, i) => new PointD(m, d[i])));
                        // Lines span only the observed means, from the smallest to the largest.
                        var range = new Interval(means.Min(), means.Max());
                        if (ShowIdentity)
                            plot.Fits.Add(XYPlot.Fit.Line("No difference", 0, 0, range));
                        var estimate = task.Tasks.Location == null ? null : task.Tasks.Location.ParameterEstimate;
                        // Lines are drawn when the band is switched on, or when the location
                        // estimate is set to show on this plot and has a result.
                        if (ShowReferenceBand || estimate != null && estimate.ShowEstimateOnDifferencePlot && estimate.Estimate != null)
                        {
                            // The location task's estimate is used when it is shown here;
                            // otherwise a two-sided 95% mean-difference interval is computed,
                            // which needs at least two differences, so a single pair draws no
                            // estimate lines.
                            var e = estimate != null && estimate.ShowEstimateOnDifferencePlot && estimate.Estimate != null
                                ? estimate.Estimate
                                : d.Length > 1 ? new IxmeRa.Statistics.RelatedSamples.MeanDifferenceEstimator(d, 0.95, IxmeRa.Core.Statistics.Inference.Bounds.Both) : null;
                            if (e != null)
                            {
                                plot.Fits.Add(XYPlot.Fit.Line("Estimate", e.Estimate, 0, range));
                                // Infinite or NaN limits, such as the open side of a one-sided
                                // interval, are skipped so that only finite lines are drawn.
                                foreach (double limit in new[] { e.CI.LowerLimit, e.CI.UpperLimit }.Where(v => !double.IsInfinity(v) && !double.IsNaN(v)))
                                    plot.Fits.Add(XYPlot.Fit.Line(e.CI.ConfidenceLevel + " CI", limit, 0, range));
                            }
                        }
                        // Axes are updated last, after the points and every line are in.
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }
        }

        /// <summary>
        /// The ribbon's difference plot gallery: the plot alone, or with the histogram and normal
        /// plot of the differences (3-up; also the ribbon's Differences button).
        /// </summary>
        public enum GalleryIds
        {
            DifferencePlot,
            DifferencePlot3Up,
            A,
            Parametric,
            /// <summary>
            /// Difference and Default alias DifferencePlot, so a stored value reads back as the
            /// plain difference plot.
            /// </summary>
            Difference = DifferencePlot,
            Default = DifferencePlot,
        }

        public class HistogramPlotTask : IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask>
        {
        }

        public class NormalHypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask>
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask>
        {
        }

        [PersistMember("DifferencePlot")]
        private DifferencePlotTask _differencePlot;

        [PersistMember("Histogram")]
        private HistogramPlotTask _histogram;

        [PersistMember("NormalPlot")]
        private NormalProbabilityPlotTask _normalPlot;

        [PersistMember("NormalityHypothesisTest")]
        private NormalHypothesisTestTask _normalityHypothesisTest;

        public DifferencePlotTask DifferencePlot
        {
            get { return _differencePlot; }
            set { SetOption(ref _differencePlot, value); }
        }

        public HistogramPlotTask Histogram
        {
            get { return _histogram; }
            set { SetOption(ref _histogram, value); }
        }

        public NormalProbabilityPlotTask NormalPlot
        {
            get { return _normalPlot; }
            set { SetOption(ref _normalPlot, value); }
        }

        public NormalHypothesisTestTask NormalityHypothesisTest
        {
            get { return _normalityHypothesisTest; }
            set { SetOption(ref _normalityHypothesisTest, value); }
        }

        public IList<Sample> Samples
        {
            // The histogram, normal plot and normality test see only this one difference sample;
            // without it they get an empty list.
            get { return DifferenceSample == null ? new Sample[0] : new[] { DifferenceSample }; }
        }

        public IList<string> SampleLabels
        {
            // No labels for the lone difference sample.
            get { return null; }
        }

        public Sample StyleBy
        {
            get { return null; }
        }
    }
}
