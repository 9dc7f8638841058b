// The Common tasks (UnivariatePlotTask, HistogramPlotTask, EmpericalCDFPlotTask,
// NormalProbabilityPlotTask, NormalityHypothesisTestTask, TransformTask) are written once for every
// analysis. An analysis nests its own subclass of each, closed over its task T, e.g.
//
//     public class DescriptivesTask : Analysis.Task, Common.ISamples
//     {
//         public class UnivariatePlotTask : Common.UnivariatePlotTask<DescriptivesTask> { }
//         [PersistMember("UnivariatePlot")] private UnivariatePlotTask _univariatePlot;
//         public UnivariatePlotTask UnivariatePlot { get { return _univariatePlot; } set { SetOption(ref _univariatePlot, value); } }
//         ...
//     }
//
// THE CONTRACT. The part that holds a Common task (its parent, T) implements Common.ISamples:
//   IList<Sample> Samples      one sample per cell / group / phase, without missing values; empty
//                              when there is nothing to show (the plots are then null, hidden);
//   IList<string> SampleLabels the cell / legend label of each sample, or null for the quantity name;
//   Sample StyleBy             a categorical sample over the same cases colouring the points, or null.
// A HistogramPlotTask's parent may also implement IHistogramBins (BinSpec Bins) to set the bins;
// otherwise 010's Frequencies.ChooseBest bins all the samples' values together. A TransformTask
// estimates its parameters on Samples[0]. Nothing else is required: the options are the Common
// task's own (persisted, SetOption), its results are cached until an option or the data changes,
// and case labels come from the dataset (Dataset.Labels, else the sample's variable).
//
// The generic parameter carries no constraint: 003 names every closed type (e.g.
// UnivariatePlotTask<Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds), so a
// constraint would stop 003 compiling until every analysis implements ISamples. The parent is
// checked when a result is first read: a parent without ISamples throws InvalidOperationException.
//
// What the analysis does: create the task (new X.UnivariatePlotTask()), assign it to its option
// property (SetOption adopts it) and call ApplyGallery(id) for its ribbon's Create* action (the
// task pane's check boxes create it with all parts off); its report reads "<Task>.Plot" (and the
// test task's "Test" / "Tests"). To draw more on a plot, override CreatePlot and add to base's plot;
// to draw the identity line / reference band, override IdentityLine / ReferenceBand.
// TransformTask is an Analysis.Task (held by an analysis group such as ProcessVariableAnalysis);
// the others are sub-tasks. Declare the member holding a Common task with the subclass' own type:
// the closed generic sub-tasks (BoxPlotPlotSubTask...) have no TypeLookup name, so they persist
// only where the member's declared type is the object's type, as here.

using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// Box, dot and mean plots of the parent's samples, one cell each (UnivariatePlot). Each part is
    /// an option holding its sub-task, null when it is not drawn.
    /// </summary>
    public class UnivariatePlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        public class BoxPlotPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Type")]
            private UnivariatePlot.BoxPlot.Types _type = UnivariatePlot.BoxPlot.Types.Outlier;

            [PersistMember("ConfidenceLevel")]
            private ConfidenceLevel _confidenceLevel = ConfidenceLevel.NaN;

            [PersistMember("LabelPossibleOutliers")]
            private bool _labelPossibleOutliers;

            public UnivariatePlot.BoxPlot.Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            /// <summary>
            /// The level of the median's confidence interval drawn as a notch; unspecified for none.
            /// </summary>
            public ConfidenceLevel ConfidenceLevel
            {
                get { return _confidenceLevel; }
                set { SetOption(ref _confidenceLevel, value); }
            }

            public bool LabelPossibleOutliers
            {
                get { return _labelPossibleOutliers; }
                set { SetOption(ref _labelPossibleOutliers, value); }
            }

            /// <summary>
            /// The distribution-free interval of the median (OneSample.MedianEstimator's).
            /// </summary>
            internal static ConfidenceInterval MedianCI(Sample sample, ConfidenceLevel level)
            {
                return new IxmeRa.Statistics.OneSample.MedianEstimator(sample.Iterator.Where(v => !double.IsNaN(v)).ToArray(), level, IxmeRa.Core.Statistics.Inference.Bounds.Both).CI;
            }
        }

        public class DotPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Layout")]
            private UnivariatePlot.DotPlot.Layouts _layout = UnivariatePlot.DotPlot.Layouts.Jitter;

            [PersistMember("LabelObservations")]
            private bool _labelObservations;

            [PersistMember("ConnectObservations")]
            private bool _connectObservations;

            public UnivariatePlot.DotPlot.Layouts Layout
            {
                get { return _layout; }
                set { SetOption(ref _layout, value); }
            }

            public bool LabelObservations
            {
                get { return _labelObservations; }
                set { SetOption(ref _labelObservations, value); }
            }

            /// <summary>
            /// Join the k-th observations of the cells (paired data).
            /// </summary>
            public bool ConnectObservations
            {
                get { return _connectObservations; }
                set { SetOption(ref _connectObservations, value); }
            }
        }

        /// <summary>
        /// The ribbon's univariate plot gallery: a dot plot, a mean plot of a style or a box plot of
        /// a type (ApplyGallery); Blank items fill the gallery's grid and set nothing.
        /// </summary>
        public enum GalleryIds
        {
            Default,
            Blank,
            Dot,
            MeanDot,
            MeanLine,
            MeanDiamond,
            MeanErrorbar,
            MeanBand,
            Box,
            BoxNotched,
            OutlierBox,
            OutlierBoxNotched,
            QuantileBox,
        }

        /// <summary>
        /// The mean with an interval: ± SDs standard deviations, ± 1 standard error, or the t-based
        /// confidence interval mean ± t(1 − α/2, n − 1)·SE.
        /// </summary>
        public class MeanPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                SD,
                SE,
                CI,
            }

            public enum Styles
            {
                Dot,
                Line,
                Diamond,
                Errorbar,
                Band,
                BarSquare,
                BarCapped,
            }

            [PersistMember("Type")]
            private Types _type = Types.SD;

            [PersistMember("ConfidenceLevel")]
            private ConfidenceLevel _confidenceLevel = 0.95;

            [PersistMember("SDs")]
            private int _sds = 1;

            [PersistMember("Style")]
            private Styles _style = Styles.Errorbar;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            /// <summary>
            /// The level of the interval when Type is CI.
            /// </summary>
            public ConfidenceLevel ConfidenceLevel
            {
                get { return _confidenceLevel; }
                set { SetOption(ref _confidenceLevel, value); }
            }

            /// <summary>
            /// The number of standard deviations when Type is SD.
            /// </summary>
            public int SDs
            {
                get { return _sds; }
                set { SetOption(ref _sds, value); }
            }

            public Styles Style
            {
                get { return _style; }
                set { SetOption(ref _style, value); }
            }

            internal UnivariatePlot.ErrorbarPlot Create(Sample sample)
            {
                var summary = sample.Summary;
                double mean = summary.Mean, half;
                string label;
                switch (Type)
                {
                    case Types.SD:
                        half = SDs * summary.SD;
                        label = string.Format("Mean ± {0} SD", SDs);
                        break;
                    case Types.SE:
                        half = summary.MeanSE;
                        label = "Mean ± SE";
                        break;
                    default:
                        half = summary.N > 1 && ConfidenceLevel.IsSpecified
                            ? new TDistribution(summary.N - 1).InverseCDF(1 - (1 - ConfidenceLevel.Level) / 2) * summary.MeanSE
                            : double.NaN;
                        label = string.Format("Mean {0} CI", ConfidenceLevel);
                        break;
                }

                var plot = new UnivariatePlot.ErrorbarPlot(label, mean, new Interval(mean - half, mean + half), DisplayStyle(Style));
                if (Type == Types.SD)
                    plot.ErrorBarLineStyle = PlotStyle.Current?.Univariate.MeanSD;
                return plot;
            }

            /// <summary>
            /// Dot: the mean as a marker; Line: a line across it; Errorbar: marker and error bar;
            /// Diamond / BarSquare: a diamond widest at the mean reaching the limits; Band /
            /// BarCapped: lines across the mean and at the limits.
            /// </summary>
            static UnivariatePlot.ErrorbarPlot.DisplayStyles DisplayStyle(Styles style)
            {
                switch (style)
                {
                    case Styles.Dot: return UnivariatePlot.ErrorbarPlot.DisplayStyles.Both;
                    case Styles.Line: return UnivariatePlot.ErrorbarPlot.DisplayStyles.Value;
                    case Styles.Errorbar: return UnivariatePlot.ErrorbarPlot.DisplayStyles.Limits;
                    case Styles.Diamond:
                    case Styles.BarSquare: return UnivariatePlot.ErrorbarPlot.DisplayStyles.BarSquare;
                    default: return UnivariatePlot.ErrorbarPlot.DisplayStyles.BarCapped;
                }
            }
        }

        [PersistMember("BoxPlot")]
        private BoxPlotPlotSubTask _boxPlot;

        [PersistMember("DotPlot")]
        private DotPlotSubTask _dotPlot;

        [PersistMember("MeanPlot")]
        private MeanPlotSubTask _meanPlot;

        [PersistMember("ShowIdentityLine")]
        private bool _showIdentityLine;

        [PersistMember("ShowReferenceBand")]
        private bool _showReferenceBand;

        [PersistMember("ConnectMeans")]
        private bool _connectMeans;

        [PersistMember("ConnectMedians")]
        private bool _connectMedians;

        public BoxPlotPlotSubTask BoxPlot
        {
            get { return _boxPlot; }
            set { SetOption(ref _boxPlot, value); }
        }

        public DotPlotSubTask DotPlot
        {
            get { return _dotPlot; }
            set { SetOption(ref _dotPlot, value); }
        }

        public MeanPlotSubTask MeanPlot
        {
            get { return _meanPlot; }
            set { SetOption(ref _meanPlot, value); }
        }

        public bool ShowIdentityLine
        {
            get { return _showIdentityLine; }
            set { SetOption(ref _showIdentityLine, value); }
        }

        public bool ShowReferenceBand
        {
            get { return _showReferenceBand; }
            set { SetOption(ref _showReferenceBand, value); }
        }

        /// <summary>
        /// Join the cells' means (or medians) with a line.
        /// </summary>
        public bool ConnectMeans
        {
            get { return _connectMeans; }
            set { SetOption(ref _connectMeans, value); }
        }

        public bool ConnectMedians
        {
            get { return _connectMedians; }
            set { SetOption(ref _connectMedians, value); }
        }

        /// <summary>
        /// Sets the part a gallery item names, keeping the others: Dot adds the dot plot, Mean*
        /// the mean plot in that style, *Box the box plot of that type (Notched: with the median's
        /// 95% CI). Default gives a dot plot with an outlier box plot.
        /// </summary>
        public void ApplyGallery(GalleryIds id)
        {
            switch (id)
            {
                case GalleryIds.Blank:
                    return;
                case GalleryIds.Default:
                    DotPlot = DotPlot ?? new DotPlotSubTask();
                    SetBoxPlot(UnivariatePlot.BoxPlot.Types.Outlier, false);
                    return;
                case GalleryIds.Dot:
                    DotPlot = DotPlot ?? new DotPlotSubTask();
                    return;
                case GalleryIds.Box:
                    SetBoxPlot(UnivariatePlot.BoxPlot.Types.Skeletal, false);
                    return;
                case GalleryIds.BoxNotched:
                    SetBoxPlot(UnivariatePlot.BoxPlot.Types.Skeletal, true);
                    return;
                case GalleryIds.OutlierBox:
                    SetBoxPlot(UnivariatePlot.BoxPlot.Types.Outlier, false);
                    return;
                case GalleryIds.OutlierBoxNotched:
                    SetBoxPlot(UnivariatePlot.BoxPlot.Types.Outlier, true);
                    return;
                case GalleryIds.QuantileBox:
                    SetBoxPlot(UnivariatePlot.BoxPlot.Types.Quantile, false);
                    return;
            }

            MeanPlot = MeanPlot ?? new MeanPlotSubTask();
            MeanPlot.Style = id == GalleryIds.MeanDot ? MeanPlotSubTask.Styles.Dot
                : id == GalleryIds.MeanLine ? MeanPlotSubTask.Styles.Line
                : id == GalleryIds.MeanDiamond ? MeanPlotSubTask.Styles.Diamond
                : id == GalleryIds.MeanErrorbar ? MeanPlotSubTask.Styles.Errorbar
                : MeanPlotSubTask.Styles.Band;
        }

        void SetBoxPlot(UnivariatePlot.BoxPlot.Types type, bool notched)
        {
            BoxPlot = BoxPlot ?? new BoxPlotPlotSubTask();
            BoxPlot.Type = type;
            BoxPlot.ConfidenceLevel = notched ? 0.95 : ConfidenceLevel.NaN;
        }

        /// <summary>
        /// The plot of the parent's samples; null when it has none.
        /// </summary>
        public UnivariatePlot Plot
        {
            get
            {
                return Cached(() =>
                {
                    var source = SampleSource.Of(this);
                    var labels = Enumerable.Range(0, source.Samples.Count).Select(i => SampleSource.Label(source, i)).ToList();
                    return source.Samples.Count == 0 ? null : CreatePlot(source.Samples, labels, source.StyleBy);
                });
            }
        }

        /// <summary>
        /// The line the identity line option draws (e.g. at a test's hypothesized value); none
        /// unless the analysis' task gives one.
        /// </summary>
        protected virtual UnivariatePlot.ReferenceLine IdentityLine
        {
            get { return null; }
        }

        /// <summary>
        /// The band the reference band option shades (e.g. an equivalence interval); none unless the
        /// analysis' task gives one.
        /// </summary>
        protected virtual UnivariatePlot.ReferenceBand ReferenceBand
        {
            get { return null; }
        }

        /// <summary>
        /// A cell per sample with the parts the options hold. Without a dot plot, an outlier box
        /// plot still shows its outliers as points.
        /// </summary>
        protected virtual UnivariatePlot CreatePlot(IList<Sample> samples, IList<string> labels, Sample styleBy)
        {
            var plot = new UnivariatePlot(new Sample[0]);
            if (styleBy != null)
                plot.SetStyles(styleBy);
            for (int i = 0; i < samples.Count; ++i)
            {
                var cell = plot.AddCell(labels[i], samples[i]);
                cell.BoxPlot = null;
                if (BoxPlot != null)
                {
                    cell.BoxPlot = new UnivariatePlot.BoxPlot(samples[i], BoxPlot.Type);
                    if (BoxPlot.ConfidenceLevel.IsSpecified)
                        cell.BoxPlot.CI = BoxPlotPlotSubTask.MedianCI(samples[i], BoxPlot.ConfidenceLevel);
                }

                if (DotPlot != null || (BoxPlot != null && BoxPlot.Type == UnivariatePlot.BoxPlot.Types.Outlier))
                {
                    cell.DotPlot.ShowObservations = DotPlot != null;
                    cell.DotPlot.Layout = DotPlot != null ? DotPlot.Layout : UnivariatePlot.DotPlot.Layouts.Align;
                    cell.DotPlot.LabelObservations = DotPlot != null && DotPlot.LabelObservations;
                    cell.DotPlot.LabelPossibleOutliers = BoxPlot != null && BoxPlot.LabelPossibleOutliers;
                    cell.DotPlot.Labels = SampleSource.CaseLabels(this, samples[i]);
                }
                else
                    cell.DotPlot = null;

                if (MeanPlot != null)
                    cell.MeanPlots.Add(MeanPlot.Create(samples[i]));
            }

            plot.ConnectDots = DotPlot != null && DotPlot.ConnectObservations;
            if (ConnectMeans)
                plot.Summaries.Add(new UnivariatePlot.SummaryOverlay("Means", Centres(samples, s => s.Summary.Mean))
                {
                    LineStyle = PlotStyle.Current?.Univariate.Mean.Line,
                    PointStyle = PlotStyle.Current?.Univariate.Mean.Dot
                });
            if (ConnectMedians)
                plot.Summaries.Add(new UnivariatePlot.SummaryOverlay("Medians", Centres(samples, s => s.Summary.Median))
                {
                    LineStyle = PlotStyle.Current?.Univariate.Median.Line,
                    PointStyle = PlotStyle.Current?.Univariate.Median.Dot
                });

            var line = ShowIdentityLine ? IdentityLine : null;
            if (line != null)
                plot.ReferenceLines.Add(line);
            var band = ShowReferenceBand ? ReferenceBand : null;
            if (band != null)
                plot.ReferenceBands.Add(band);

            plot.UpdateAxes();
            plot.XAxis.Title = samples[0].Quantity.FullName;
            return plot;
        }

        /// <summary>
        /// A statistic of each cell at the cell's centre line.
        /// </summary>
        static IEnumerable<PointD> Centres(IList<Sample> samples, System.Func<Sample, double> statistic)
        {
            return samples.Select((sample, i) => new PointD(statistic(sample), i + 0.5)).ToList();
        }
    }
}
