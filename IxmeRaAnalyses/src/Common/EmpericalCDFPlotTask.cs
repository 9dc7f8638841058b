using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// The empirical distribution function of each of the parent's samples (CDFPlot), with the
    /// Dvoretzky-Kiefer-Wolfowitz confidence band when a confidence level is given.
    /// </summary>
    public class EmpericalCDFPlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        /// <summary>
        /// The ribbon's CDF gallery: the function as a line, or with its confidence band (95%).
        /// Default is Line.
        /// </summary>
        public enum GalleryIds
        {
            Default,
            Line,
            Band,
            CDF = Line,
        }

        public enum Types
        {
            CDF,
        }

        [PersistMember("Type")]
        private Types _type;

        [PersistMember("ConfidenceLevel")]
        private ConfidenceLevel _confidenceLevel = ConfidenceLevel.NaN;

        public Types Type
        {
            get { return _type; }
            set { SetOption(ref _type, value); }
        }

        /// <summary>
        /// The level of the confidence band; unspecified for none.
        /// </summary>
        public ConfidenceLevel ConfidenceLevel
        {
            get { return _confidenceLevel; }
            set { SetOption(ref _confidenceLevel, value); }
        }

        public void ApplyGallery(GalleryIds id)
        {
            ConfidenceLevel = id == GalleryIds.Band ? 0.95 : ConfidenceLevel.NaN;
        }

        /// <summary>
        /// The CDF plot of the parent's samples; null when it has none.
        /// </summary>
        public CDFPlot Plot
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

        protected virtual CDFPlot CreatePlot(IList<Sample> samples, IList<string> labels)
        {
            var plot = new CDFPlot(samples, ConfidenceLevel);
            for (int i = 0; i < samples.Count; ++i)
                plot.EmpericalCDFs[i].Label = labels[i];
            plot.XAxis.Title = samples[0].Quantity.FullName;
            return plot;
        }
    }
}
