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

        /// <summary>
        /// The number of samples measured by both methods.
        /// </summary>
        public int N
        {
            get { return ControllerOf(Analysis).Pairs[0].Length; }
        }

        /// <summary>
        /// Pearson's product-moment correlation r of the two methods.
        /// </summary>
        public double Correlation
        {
            get
            {
                double[][] p = ControllerOf(Analysis).Pairs;
                double mx = p[0].Average(), my = p[1].Average(), sxy = 0, sxx = 0, syy = 0;
                for (int i = 0; i < p[0].Length; ++i)
                {
                    sxy += (p[0][i] - mx) * (p[1][i] - my);
                    sxx += (p[0][i] - mx) * (p[0][i] - mx);
                    syy += (p[1][i] - my) * (p[1][i] - my);
                }
                return sxy / System.Math.Sqrt(sxx * syy);
            }
        }

        public MethodDescriptives Y0Descriptives
        {
            get { return new MethodDescriptives(ControllerOf(Analysis).Y0.ToString(), ControllerOf(Analysis).Pairs[0]); }
        }

        public MethodDescriptives Y1Descriptives
        {
            get { return new MethodDescriptives(ControllerOf(Analysis).Y1.ToString(), ControllerOf(Analysis).Pairs[1]); }
        }

        public MethodDescriptives MeanDescriptives
        {
            get
            {
                double[][] p = ControllerOf(Analysis).Pairs;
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
                MeasuringInterval = new IxmeRa.Stdlib.Maths.Interval(values.Min(), values.Max());
            }

            public string Method { get; private set; }
            public IxmeRa.Stdlib.Maths.Interval MeasuringInterval { get; private set; }
        }

        internal static MethodComparisonAnalysisController ControllerOf(IxmeRa.Analyses.Analysis analysis)
        {
            return ((MethodComparisonAnalysisController.Analysis)analysis).Controller;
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
                        var points = p[0].Select((x, i) => new PointD((x + p[1][i]) / 2, p[1][i] - x)).ToList();
                        var plot = new XYPlot(string.Format("Average of {0} and {1}", c.Y0, c.Y1), string.Format("{0} - {1}", c.Y1, c.Y0));
                        plot.AddXY("Differences", points);
                        var range = new IxmeRa.Stdlib.Maths.Interval(points.Min(q => q.X), points.Max(q => q.X));
                        var loa = ((MethodComparisonAnalysisController.Analysis)Analysis).TasksQuantitative?.DonZFit?.LoA as IxmeRa.Statistics.RelatedSamples.BlandAltmanLoAEstimator;
                        plot.Fits.Add(XYPlot.Fit.Line("Mean difference", points.Average(q => q.Y), 0, range));
                        if (loa != null)
                        {
                            plot.Fits.Add(XYPlot.Fit.Line("Lower LoA", loa.Lower.Estimate, 0, range));
                            plot.Fits.Add(XYPlot.Fit.Line("Upper LoA", loa.Upper.Estimate, 0, range));
                        }
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }

            public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
            }

            public class MountainPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
            }

            public enum XAxes
            {
                X,
                Average,
                Comparative,
            }

            public enum YAxes
            {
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
        /// Y1 against Y0 with the identity line.
        /// </summary>
        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public XYPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        MethodComparisonAnalysisController c = ControllerOf(Analysis);
                        double[][] p = c.Pairs;
                        var plot = new XYPlot(c.Y0.ToString(), c.Y1.ToString());
                        plot.AddXY("Observations", p[0].Select((x, i) => new PointD(x, p[1][i])));
                        plot.IdentityLine = XYPlot.IdentityLineTypes.IdentitySquare;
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
