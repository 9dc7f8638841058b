/*
 * Serves the fit's residuals to a set of optional plot and test subtasks. Values computes raw or
 * standardized residuals from the current fit on each read. Samples wraps them, through Cached, as
 * one dataset sample limited to the fit's cases; the histogram and normal plot read that sample.
 * The residual, sequence and lag plots build scatters through the private Scatter helper. Subtasks
 * reach this task by casting Parent, so they must sit under a ResidualsTask. CreatePlots and the
 * Create test methods add only missing subtasks and keep existing ones.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// The fit's residuals (raw, or standardized e / (s√(1 − h))): their plots against the
    /// predicted Y or X, in case order and against the previous residual, histogram and normal
    /// plot, their normality and autocorrelation tests.
    /// </summary>
    public class ResidualsTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        [PersistMember("ResidualType")]
        private ResidualTypes _residualType;

        [PersistMember("ResidualPlot")]
        private ResidualPlotTask _residualPlot;

        [PersistMember("Histogram")]
        private HistogramPlotTask _histogram;

        [PersistMember("NormalPlot")]
        private NormalProbabilityPlotTask _normalPlot;

        [PersistMember("SequencePlot")]
        private SequencePlotTask _sequencePlot;

        [PersistMember("LagPlot")]
        private LagPlotSubTask _lagPlot;

        [PersistMember("NormalityHypothesisTest")]
        private NormalityHypothesisTestTask _normalityHypothesisTest;

        [PersistMember("AutocorrelationHypothesisTest")]
        private AutocorrelationHypothesisTestTask _autocorrelationHypothesisTest;

        public ResidualTypes ResidualType { get { return _residualType; } set { SetOption(ref _residualType, value); } }
        public ResidualPlotTask ResidualPlot { get { return _residualPlot; } set { SetOption(ref _residualPlot, value); } }
        public HistogramPlotTask Histogram { get { return _histogram; } set { SetOption(ref _histogram, value); } }
        public NormalProbabilityPlotTask NormalPlot { get { return _normalPlot; } set { SetOption(ref _normalPlot, value); } }
        public SequencePlotTask SequencePlot { get { return _sequencePlot; } set { SetOption(ref _sequencePlot, value); } }
        public LagPlotSubTask LagPlot { get { return _lagPlot; } set { SetOption(ref _lagPlot, value); } }
        public NormalityHypothesisTestTask NormalityHypothesisTest { get { return _normalityHypothesisTest; } set { SetOption(ref _normalityHypothesisTest, value); } }
        public AutocorrelationHypothesisTestTask AutocorrelationHypothesisTest { get { return _autocorrelationHypothesisTest; } set { SetOption(ref _autocorrelationHypothesisTest, value); } }

        /// <summary>
        /// The residuals of the fit's cases, in case order (null without a fit).
        /// </summary>
        internal double[] Values
        {
            get
            {
                var fit = LinearAnalysis.Of(this)?.LinearFit;
                // Null when there is no analysis or no fit.
                if (fit == null)
                    return null;
                // Standardized residuals are computed per case i from 0 to N − 1; raw residuals
                // are the fit's own Residuals array, returned directly.
                return ResidualType == ResidualTypes.StdErrResiduals
                    ? Enumerable.Range(0, fit.N).Select(i => fit.StandardizedResidual(i)).ToArray()
                    : fit.Residuals;
            }
        }

        /// <summary>
        /// The axis and quantity title, which follows ResidualType.
        /// </summary>
        internal string Title { get { return ResidualType == ResidualTypes.StdErrResiduals ? "Standardized residual" : "Residual"; } }

        /// <summary>
        /// The residuals as one sample over the fit's cases (for the normality test and plots).
        /// </summary>
        public IList<IxmeRa.Core.Sample> Samples
        {
            get
            {
                // The sample is built inside Cached, with an empty array as the result when there
                // is no fit.
                return Cached(() =>
                {
                    var linear = LinearAnalysis.Of(this);
                    var values = Values;
                    // With no fit the list is empty, which the histogram and normal plot treat as
                    // no plot.
                    if (values == null)
                        return (IList<IxmeRa.Core.Sample>)new IxmeRa.Core.Sample[0];
                    // A set of the fit's cases, for membership tests in the filter below.
                    var cases = new HashSet<IxmeRa.Core.Cursor>(linear.Cases);
                    // The residuals are laid against linear.Cases, with NaN passed as the fill
                    // value and an interval scale.
                    var residuals = new IxmeRa.Core.Values<double>(Dataset.Hierarchy, values, linear.Cases, double.NaN) { Scale = IxmeRa.Core.MeasurementScale.Interval };
                    residuals.Quantity = new IxmeRa.Core.Quantity { Name = Title };
                    // The sample covers only the hierarchy cursors that are among the fit's cases.
                    return new[] { new IxmeRa.Core.Sample(residuals, IxmeRa.Core.CursorsFunctions.Where(Dataset.Hierarchy.Cursors, c => cases.Contains(c))) };
                });
            }
        }

        /// <summary>
        /// No sample labels and no styling sample.
        /// </summary>
        public IList<string> SampleLabels { get { return null; } }
        public IxmeRa.Core.Sample StyleBy { get { return null; } }

        /// <summary>
        /// Pairs x and y by position through Zip, so the longer sequence's extra items are dropped;
        /// the Y axis is titled by Title.
        /// </summary>
        private IxmeRa.Statistics.Plots.XYPlot Scatter(string xTitle, IEnumerable<double> x, IEnumerable<double> y)
        {
            var plot = new IxmeRa.Statistics.Plots.XYPlot(xTitle, Title);
            plot.AddXY(Title, x.Zip(y, (a, b) => new IxmeRa.Stdlib.Geomerty.PointD(a, b)));
            plot.UpdateAxes();
            return plot;
        }

        /// <summary>
        /// The residual plots gallery: Default and Residuals the residual plot; Basic adds the
        /// normal probability plot; Full adds the histogram, the sequence and the lag plots.
        /// </summary>
        public void CreatePlots(GalleryIds galleryId)
        {
            // Every gallery gets the residual plot; subtasks that already exist are kept.
            if (ResidualPlot == null)
                ResidualPlot = new ResidualPlotTask();
            // Default and Residuals stop after the residual plot; Basic and Full add the normal
            // plot.
            if (galleryId == GalleryIds.Basic || galleryId == GalleryIds.Full)
                NormalPlot = NormalPlot ?? new NormalProbabilityPlotTask();
            if (galleryId == GalleryIds.Full)
            {
                Histogram = Histogram ?? new HistogramPlotTask();
                SequencePlot = SequencePlot ?? new SequencePlotTask();
                LagPlot = LagPlot ?? new LagPlotSubTask();
            }
        }

        public void CreateNormalityTest()
        {
            if (NormalityHypothesisTest == null)
                NormalityHypothesisTest = new NormalityHypothesisTestTask();
        }

        public void CreateAutocorrelationTest()
        {
            if (AutocorrelationHypothesisTest == null)
                AutocorrelationHypothesisTest = new AutocorrelationHypothesisTestTask();
        }

        public class AutocorrelationHypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.TestIds>
        {
            [PersistMember("Lag")]
            private int _lag = 1;

            /// <summary>
            /// The residuals' autocorrelation is tested at lags 1 to Lag.
            /// </summary>
            public int Lag { get { return _lag; } set { SetOption(ref _lag, value); } }

            public override IList<Hypotheses> HypothesesList
            {
                // Directional hypotheses on ρ against 0.
                get { return Hypotheses.Directional("ρ", "0"); }
            }

            /// <summary>
            /// The Durbin-Watson test at each lag from 1 to Lag (LinearFit.DurbinWatsonTest).
            /// </summary>
            public List<AutocorrelationTest> Tests
            {
                get
                {
                    var fit = LinearAnalysis.Of(this)?.LinearFit;
                    // Null without a fit or for a Lag outside 1 to N − 1; e.g. with N = 20, lags 1
                    // to 19 are allowed.
                    if (fit == null || Lag < 1 || Lag >= fit.N)
                        return null;
                    // With no hypotheses chosen, the test is two-tailed.
                    H1 h1 = Hypotheses == null ? H1.TwoTailedNotEqual : Hypotheses.H1Direction;
                    // One Durbin-Watson test per lag k from 1 to Lag, all with the same H1 and
                    // significance level.
                    return Enumerable.Range(1, Lag).Select(k => new AutocorrelationTest(new LinearFit.DurbinWatsonTest(fit, k, h1), SignificanceLevel)).ToList();
                }
            }
        }

        public class AutocorrelationTest
        {
            /// <summary>
            /// Captured at construction, so a later change to the task's level shows only after
            /// Tests is read again.
            /// </summary>
            private readonly Probability _alpha;

            internal AutocorrelationTest(LinearFit.DurbinWatsonTest test, Probability alpha)
            {
                Test = test;
                _alpha = alpha;
            }

            public LinearFit.DurbinWatsonTest Test { get; private set; }
            public int Lag { get { return Test.Lag; } }
            public double rho { get { return Test.rho; } }
            public double DW { get { return Test.DW; } }
            public PValue p { get { return Test.p; } }
            /// <summary>
            /// Compares the test's p-value with the captured alpha.
            /// </summary>
            public bool IsSignificant { get { return Test.p.IsSignificant(_alpha); } }
        }

        public enum GalleryIds
        {
            Default,
            Basic,
            Full,
            Residuals,
        }

        public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public IxmeRa.Statistics.Plots.Histogram Plot
            {
                // Uses the single residual sample; returns null when there is none.
                get { var samples = ((ResidualsTask)Parent).Samples; return samples.Count == 0 ? null : new IxmeRa.Statistics.Plots.Histogram(samples[0]); }
            }
        }

        /// <summary>
        /// Each residual against the one before it.
        /// </summary>
        public class LagPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public IxmeRa.Statistics.Plots.XYPlot Plot
            {
                get
                {
                    var task = (ResidualsTask)Parent;
                    var e = task.Values;
                    // Needs at least two residuals; plots e[i] on X against e[i + 1] on Y, so 5
                    // residuals give 4 points, under an X title such as "Lag 1 residual".
                    return e == null || e.Length < 2 ? null : task.Scatter("Lag 1 " + task.Title.ToLower(), e.Take(e.Length - 1), e.Skip(1));
                }
            }
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public IxmeRa.Statistics.Plots.NormalProbabilityPlot Plot
            {
                // The plot's level is fixed at 0.95.
                get { var samples = ((ResidualsTask)Parent).Samples; return samples.Count == 0 ? null : new IxmeRa.Statistics.Plots.NormalProbabilityPlot(samples[0], 0.95); }
            }
        }

        /// <summary>
        /// Everything comes from the shared normality test, typed on ResidualsTask.
        /// </summary>
        public class NormalityHypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask>
        {
        }

        public class ResidualPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Type")]
            private Types _type;

            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            /// <summary>
            /// The residuals against the predicted Y (ResidualYScatterPlot) or against X (Y by one
            /// X; the predicted Y for a model of terms).
            /// </summary>
            public IxmeRa.Statistics.Plots.XYPlot Plot
            {
                get
                {
                    var task = (ResidualsTask)Parent;
                    var linear = LinearAnalysis.Of(this);
                    var e = task.Values;
                    // Returns null without a fit.
                    if (e == null)
                        return null;
                    // The X plot is drawn only when the analysis has raw X; otherwise it falls
                    // back to predicted Y.
                    if (Type == Types.ResidualXScatterPlot && linear.RawX != null)
                        return task.Scatter(linear.Controller.X.ToString(), linear.RawX, e);
                    // Values was non-null, so a fit existed when it was read.
                    return task.Scatter("Predicted " + linear.Controller.Y, linear.LinearFit.Predicted, e);
                }
            }

            public enum Types
            {
                ResidualXScatterPlot,
                ResidualYScatterPlot,
            }
        }

        public enum ResidualTypes
        {
            RawResiduals,
            StdErrResiduals,
            /// <summary>
            /// An alias with the same value as RawResiduals.
            /// </summary>
            Raw = RawResiduals,
        }

        /// <summary>
        /// The residuals in case order.
        /// </summary>
        public class SequencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public IxmeRa.Statistics.Plots.XYPlot Plot
            {
                get
                {
                    var task = (ResidualsTask)Parent;
                    var e = task.Values;
                    // X is the 1-based case position, e.g. 1, 2 and 3 for three residuals.
                    return e == null ? null : task.Scatter("Case order", Enumerable.Range(1, e.Length).Select(i => (double)i), e);
                }
            }
        }

        public enum TestIds
        {
            DurbinWatson,
        }
    }
}
