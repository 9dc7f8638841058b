/*
 * Tests the shared analysis tasks (univariate, histogram, normal probability and CDF plots,
 * normality tests and transforms) through a test task that exposes each dataset variable as a
 * sample. Task builds a dataset from columns of numbers, wraps it in a CommonTestController whose
 * single Analysis adopts a SamplesTask, and returns that task. Each test sets options on one
 * sub-task and checks its computed plot, test or transformation, with expected values worked from
 * the fixed samples A and B. One test also registers the controller's type keys, writes the
 * controller to XML storage and restores it against the same dataset, to check that the plot
 * options survive.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxmeRa.Analyses.Common;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Statistics.Normality;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using Xunit;

namespace IxmeRa.Analyses.Tests
{
    // An analysis task as the analyses write one to use the Common tasks: it implements ISamples
    // and nests its own subclass of each Common task.
    public class SamplesTask : Analysis.Task, ISamples
    {
        /// <summary>
        /// Each nested class closes a generic Common task over SamplesTask, so that task reads its
        /// samples and labels through the ISamples members below.
        /// </summary>
        public class UnivariatePlotTask : UnivariatePlotTask<SamplesTask> { }
        public class HistogramPlotTask : HistogramPlotTask<SamplesTask> { }
        public class NormalProbabilityPlotTask : NormalProbabilityPlotTask<SamplesTask> { }
        public class CDFPlotTask : EmpericalCDFPlotTask<SamplesTask> { }
        public class HypothesisTestTask : NormalityHypothesisTestTask<SamplesTask> { }
        public class TransformTask : TransformTask<SamplesTask> { }

        /// <summary>
        /// Only UnivariatePlot carries a PersistMember name, and it is the sub-task the persistence
        /// test expects to come back restored.
        /// </summary>
        [PersistMember("UnivariatePlot")]
        public readonly UnivariatePlotTask UnivariatePlot;
        public readonly HistogramPlotTask Histogram;
        public readonly NormalProbabilityPlotTask NormalPlot;
        public readonly CDFPlotTask CDFPlot;
        public readonly HypothesisTestTask HypothesisTest;
        public readonly TransformTask Transform;

        public SamplesTask()
        {
            // Adopt hands back the sub-task it is given, so each readonly field can be assigned
            // here, once per task.
            UnivariatePlot = Adopt(new UnivariatePlotTask());
            Histogram = Adopt(new HistogramPlotTask());
            NormalPlot = Adopt(new NormalProbabilityPlotTask());
            CDFPlot = Adopt(new CDFPlotTask());
            HypothesisTest = Adopt(new HypothesisTestTask());
            Transform = Adopt(new TransformTask());
        }

        public IList<Sample> Samples
        {
            // A new list is built on each read, with one Sample per dataset variable in order, so
            // with columns A and B the first sample is A.
            get { return Dataset.Variables.Select(variable => new Sample(variable)).ToList(); }
        }

        public IList<string> SampleLabels
        {
            // Fixed labels, so the plots' cells and the CDF curves are named A and B whatever the
            // variables are called.
            get { return new[] { "A", "B" }; }
        }

        public Sample StyleBy
        {
            get { return null; }
        }
    }

    /// <summary>
    /// Storage writes the controller under this name; the persistence test registers the same key
    /// with TypeLookup so the controller can be read back.
    /// </summary>
    [Persist(Name = "CommonTest")]
    public class CommonTestController : AnalysisController
    {
        public CommonTestController(Dataset dataset) : base(dataset)
        {
            // A new controller gets exactly one Analysis, which Task reads back as _Analyses[0].
            AddAnalysis(new Analysis());
        }

        /// <summary>
        /// The storage constructor, which unlike the dataset constructor adds no Analysis of its
        /// own.
        /// </summary>
        protected CommonTestController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Common"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public class Analysis : Analysis<CommonTestController>
        {
            [PersistMember("Task")]
            public readonly SamplesTask Task;

            public Analysis()
            {
                Task = Adopt(new SamplesTask());
            }
        }
    }

    public class CommonTasksTests
    {
        /// <summary>
        /// A's values sum to 270.6, giving a mean of 13.53, and its largest value is 22.7. B's
        /// values lie between 4.6 and 6.2, with a mean of 5.3775.
        /// </summary>
        static readonly double[] A = { 12.1, 13.4, 9.8, 15.2, 11.7, 10.9, 14.8, 12.6, 13.1, 18.9, 11.2, 12.9, 10.4, 13.8, 12.2, 16.5, 11.9, 12.4, 14.1, 22.7 };
        static readonly double[] B = { 5.1, 4.8, 6.2, 5.5, 4.9, 5.0, 5.8, 6.1, 5.3, 4.7, 5.6, 5.2, 5.9, 4.6, 5.4, 6.0, 5.7, 5.05, 5.25, 5.45 };

        // Two variables of 20 cases: the task's two samples.
        static SamplesTask Task(params double[][] columns)
        {
            var dataset = new Dataset("Data");
            // Every column is taken to have the first column's length, which sets N before any
            // variable gets its values.
            dataset.N = columns[0].Length;
            foreach (var column in columns)
            {
                Codings codings = null;
                // Names use the count before the variable is added, so the first column is Y0 and
                // the second Y1; that is why the log quantity's name below ends in Y0.
                var y = dataset.Add(new Variable { Quantity = new Quantity { Name = "Y" + dataset.Variables.Count } });
                // codings starts null for each column. The ratio scale gives the numeric values
                // that the IValues<double> cast below writes case by case.
                y.CreateValues(MeasurementScale.Ratio, ref codings);
                for (int i = 0; i < column.Length; i++)
                    ((IValues<double>)y.Values)[(CursorIndex)i] = column[i];
            }
            // The dataset constructor added one Analysis, and its SamplesTask is returned. The
            // controller stays reachable from the task through task.Analysis._Controller.
            return ((CommonTestController.Analysis)new CommonTestController(dataset)._Analyses[0]).Task;
        }

        [Fact]
        public void UnivariatePlotFromTheSamplesAndItsOptions()
        {
            var task = Task(A, B).UnivariatePlot;
            // The galleries are applied in turn. The asserts below show that the notched box
            // settings remain after the error-bar gallery, and that observation dots are off.
            task.ApplyGallery(UnivariatePlotTask<SamplesTask>.GalleryIds.OutlierBoxNotched);
            task.ApplyGallery(UnivariatePlotTask<SamplesTask>.GalleryIds.MeanErrorbar);
            // Two SDs of A's 3.036289 give 13.53 ± 6.072578, about 7.457 to 19.603.
            task.MeanPlot.SDs = 2;

            var plot = task.Plot;
            Assert.Equal(new[] { "A", "B" }, plot.Cells.Select(cell => cell.Label).ToArray());
            // Cells follow the samples' order, so cell 0 is A.
            var a = plot.Cells[0];
            // No dot plot: the outlier box plot's points (22.7 beyond Q3 + 1.5 IQR) alone are shown.
            Assert.True(a.BoxPlot.IsOutlier);
            Assert.Single(a.BoxPlot.NearOutliers);
            Assert.False(a.DotPlot.ShowObservations);
            // Median CI (Thompson-Savur), n = 20: P(B ≤ 5) = 0.0207 ≤ 0.025 < P(B ≤ 6), so x₍₆₎ to x₍₁₅₎.
            Assert.Equal(11.9, a.BoxPlot.CI.Limits.Lower);
            Assert.Equal(14.1, a.BoxPlot.CI.Limits.Upper);
            // Mean 13.53 ± 2 SD (3.03629).
            var mean = a.MeanPlots.Single();
            Assert.Equal(UnivariatePlot.ErrorbarPlot.DisplayStyles.Limits, mean.DisplayStyle);
            Assert.Equal(13.53 - 2 * 3.036289, mean.Limits.Lower, 5);
            Assert.Equal(13.53 + 2 * 3.036289, mean.Limits.Upper, 5);

            // The plot is kept until an option changes.
            Assert.Same(plot, task.Plot);
            // Changing an option replaces the cached plot, so the next read builds a new one.
            task.BoxPlot.Type = UnivariatePlot.BoxPlot.Types.Quantile;
            Assert.NotSame(plot, task.Plot);
            Assert.True(task.Plot.Cells[0].BoxPlot.IsQuantile);
            // The quantile box plot comes without a dot plot.
            Assert.Null(task.Plot.Cells[0].DotPlot);
            // Assigning a whole new DotPlot sub-task also counts as an option change: the rebuilt
            // plot connects the dots and shows each sample's observations.
            task.DotPlot = new UnivariatePlotTask<SamplesTask>.DotPlotSubTask { ConnectObservations = true };
            Assert.True(task.Plot.ConnectDots);
            Assert.True(task.Plot.Cells[1].DotPlot.ShowObservations);
        }

        [Fact]
        public void UnivariatePlotOptionsArePersisted()
        {
            // Find is called first so that the dictionary TypeLookup builds exists before keys are
            // added. The ContainsKey checks stop a later run in the same process from adding the
            // keys twice.
            TypeLookup.Find("CommonTest");
            if (!TypeLookup.Types.ContainsKey("CommonTest"))
                TypeLookup.AddType("CommonTest", typeof(CommonTestController));
            if (!TypeLookup.Types.ContainsKey("CommonTestController.Analysis"))
                TypeLookup.AddType("CommonTestController.Analysis", typeof(CommonTestController.Analysis));
            var task = Task(A, B);
            // The QuantileBox gallery is the setting the restore is checked against: a quantile
            // box plot and no dot plot.
            task.UnivariatePlot.ApplyGallery(UnivariatePlotTask<SamplesTask>.GalleryIds.QuantileBox);

            var xml = new StringWriter();
            using (var storage = XMLPersistentStorage.Create(xml, "Report", 1))
                storage.Serialize(task.Analysis._Controller);
            AnalysisController restored;
            using (var storage = XMLPersistentStorage.Open(new StringReader(xml.ToString()), "Report"))
                restored = storage.Deserialize<AnalysisController>(task.Dataset);

            var plot = ((CommonTestController.Analysis)restored._Analyses[0]).Task.UnivariatePlot;
            Assert.Equal(UnivariatePlot.BoxPlot.Types.Quantile, plot.BoxPlot.Type);
            Assert.Null(plot.DotPlot);
            // Computing the restored plot shows that the option takes effect, not only that the
            // value was read back.
            Assert.True(plot.Plot.Cells[0].BoxPlot.IsQuantile);
        }

        [Fact]
        public void HistogramNormalAndCDFPlotsFromTheSamples()
        {
            var task = Task(A, B);
            task.Histogram.ApplyGallery(HistogramPlotTask<SamplesTask>.GalleryIds.BarOverlayLine);
            var histogram = task.Histogram.Plot;
            Assert.Equal(new[] { "A", "B" }, histogram.Plots.Select(p => p.Label).ToArray());
            // One set of bins over both samples (4.6 to 22.7).
            Assert.Equal(histogram.Plots[0].Frequencies.Start, histogram.Plots[1].Frequencies.Start);
            // Each case is counted once: 20 in each sample, 40 in all.
            Assert.Equal(40, histogram.Plots.Sum(p => p.Frequencies.N));
            // The overlaid normal curve has A's mean, 270.6 / 20 = 13.53.
            Assert.Equal(13.53, ((Core.Distributions.NormalDistribution)histogram.DistributionPlotOverlays[0].Distribution).Mean, 10);

            task.NormalPlot.ApplyGallery(NormalProbabilityPlotTask<SamplesTask>.GalleryIds.Band);
            var normal = task.NormalPlot.Plot;
            Assert.Equal(2, normal.Plots.Count);
            Assert.True(normal.Plots[0].HasFitCI);
            // Turning off the fit removes both the fit's confidence band and the fitted overlay.
            task.NormalPlot.FitDistribution = false;
            Assert.False(task.NormalPlot.Plot.Plots[0].HasFitCI);
            Assert.False(task.NormalPlot.Plot.Plots[0].OverlayFittedDistribution);

            // Before the Band gallery is applied, sample B's CDF has no confidence band.
            Assert.False(task.CDFPlot.Plot.EmpericalCDFs[1].HasCDFConfidenceBand);
            task.CDFPlot.ApplyGallery(EmpericalCDFPlotTask<SamplesTask>.GalleryIds.Band);
            Assert.Equal("B", task.CDFPlot.Plot.EmpericalCDFs[1].Label);
            Assert.True(task.CDFPlot.Plot.EmpericalCDFs[1].HasCDFConfidenceBand);
        }

        [Fact]
        public void NormalityTestOfEachSample()
        {
            var task = Task(A, B).HypothesisTest;
            task.SignificanceLevel = 0.01;
            // A as the Shapiro-Wilk test (AS R94): W = 0.85178, p = 0.00571 < 0.01.
            var test = Assert.IsType<ShapiroWilkTest>(task.Test);
            Assert.Equal(0.85178, test.W, 5);
            Assert.True(test.IsSignificant);
            // One test per sample, as an array of the test's class (read "as Normality.ShapiroWilkTest[]").
            Assert.IsType<ShapiroWilkTest[]>(task.Tests);
            // B's values are tightly grouped and show no departure from normality at the 0.01
            // level.
            Assert.False(task.Tests[1].IsSignificant);

            task.TestId = NormalityHypothesisTestTask<SamplesTask>.TestIds.KolmogorovSmirnov;
            // Changing TestId replaces the per-sample tests with an array of the chosen test's
            // class.
            Assert.IsType<KolmogorovSmirnovTest[]>(task.Tests);
            Assert.Equal("H0: F = Normal (The distribution is normal) vs H1: F ≠ Normal (The distribution is not normal)", task.Hypotheses.H0H1Interleaved);
        }

        [Fact]
        public void TransformEstimatesItsParameters()
        {
            var task = Task(A, B).Transform;
            // Before any estimate, the Box-Cox transformation already uses λ estimated by maximum
            // likelihood, while the task's Lambda option stays NaN until
            // EstimateTransformParameters fills it in.
            task.Transform = TransformTask<SamplesTask>.Transforms.Power;
            // Box-Cox λ by maximum likelihood on A: −1.87749 (scipy.stats.boxcox_normmax(A, 'mle')).
            var boxCox = Assert.IsType<BoxCoxTransformation>(task.Transformation);
            Assert.Equal(-1.87749, boxCox.Lambda, 4);
            Assert.True(double.IsNaN(task.Lambda));
            task.EstimateTransformParameters();
            Assert.Equal(-1.87749, task.Lambda, 4);
            // Shift comes out 0; every value of A is positive, the smallest being 9.8.
            Assert.Equal(0, task.Shift);

            // The two-stage transformation makes A's skewness and kurtosis 0, and inverts.
            task.Transform = TransformTask<SamplesTask>.Transforms.ExponentialModulus;
            var transformed = task.TransformedSamples[0].Summary;
            Assert.Equal(0, transformed.Skewness, 2);
            Assert.Equal(0, transformed.Kurtosis, 2);
            Assert.Equal(22.7, task.Transformation.Inverse(task.Transformation.Transform(22.7)), 8);

            // The logarithm of a value ≤ 0 is refused.
            task.Transform = TransformTask<SamplesTask>.Transforms.Log;
            task.Base = 10;
            // The base appears as a subscript in the quantity name, which is built from the first
            // variable's name, Y0.
            Assert.Equal("log@sub@10@/sub@ Y0", task.TransformedQuantity.Name);
            // One column {1, 0} gives a one-sample task whose second case is 0.
            var zero = Task(new[] { 1.0, 0 }).Transform;
            zero.Transform = TransformTask<SamplesTask>.Transforms.Log;
            Assert.Throws<PropertyException>(() => zero.Validate());
        }
    }
}
