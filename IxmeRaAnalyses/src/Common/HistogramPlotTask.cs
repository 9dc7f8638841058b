using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// Optional part of the contract (see UnivariatePlotTask.cs): the bins a HistogramPlotTask's
    /// parent has chosen (e.g. its frequency table's classes).
    /// </summary>
    public interface IHistogramBins
    {
        Frequencies.BinSpec Bins { get; }
    }

    /// <summary>
    /// Histogram of the parent's samples over the same bins, with the fitted normal overlaid.
    /// </summary>
    public class HistogramPlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        /// <summary>
        /// The ribbon's histogram gallery: bars, bars overlaid with the normal distribution line, or
        /// a frequency polygon. Default is Bar.
        /// </summary>
        public enum GalleryIds
        {
            Default,
            Bar,
            BarOverlayLine,
            Polygon,
        }

        [PersistMember("Type")]
        private Histogram.Types _type = Histogram.Types.Frequency;

        [PersistMember("Style")]
        private Histogram.Styles _style = Histogram.Styles.Bars;

        [PersistMember("FitDistribution")]
        private bool _fitDistribution;

        [PersistMember("LabelFrequencies")]
        private bool _labelFrequencies;

        public Histogram.Types Type
        {
            get { return _type; }
            set { SetOption(ref _type, value); }
        }

        public Histogram.Styles Style
        {
            get { return _style; }
            set { SetOption(ref _style, value); }
        }

        /// <summary>
        /// Overlay the normal distribution with each sample's mean and SD.
        /// </summary>
        public bool FitDistribution
        {
            get { return _fitDistribution; }
            set { SetOption(ref _fitDistribution, value); }
        }

        public bool LabelFrequencies
        {
            get { return _labelFrequencies; }
            set { SetOption(ref _labelFrequencies, value); }
        }

        public void ApplyGallery(GalleryIds id)
        {
            Style = id == GalleryIds.Polygon ? Histogram.Styles.Polygon : Histogram.Styles.Bars;
            FitDistribution = id == GalleryIds.BarOverlayLine;
        }

        /// <summary>
        /// The histogram of the parent's samples; null when it has none.
        /// </summary>
        public Histogram Plot
        {
            get
            {
                return Cached(() =>
                {
                    var source = SampleSource.Of(this);
                    var labels = Enumerable.Range(0, source.Samples.Count).Select(i => SampleSource.Label(source, i)).ToList();
                    return source.Samples.Count == 0 ? null : CreatePlot(source.Samples, labels);
                });
            }
        }

        /// <summary>
        /// Over the parent's bins (IHistogramBins), else over the bins 010's Frequencies.ChooseBest
        /// picks for all the samples' values together.
        /// </summary>
        protected virtual Histogram CreatePlot(IList<Sample> samples, IList<string> labels)
        {
            var parentBins = Owner as IHistogramBins;
            var bins = parentBins != null ? parentBins.Bins
                : Frequencies.ChooseBest(samples.Count == 1 ? samples[0] : DatasetHelpers.CreateSample(samples.SelectMany(s => s.Iterator).ToArray()));
            var plot = new Histogram(samples, bins, Type) { Style = Style, ShowDataLabels = LabelFrequencies };
            for (int i = 0; i < samples.Count; ++i)
            {
                plot.Plots[i].Label = labels[i];
                if (FitDistribution)
                    plot.DistributionPlotOverlays.Add(Histogram.DistributionPlot.Normal(samples[i]));
            }
            plot.XAxis.Title = samples[0].Quantity.FullName;
            return plot;
        }
    }
}
