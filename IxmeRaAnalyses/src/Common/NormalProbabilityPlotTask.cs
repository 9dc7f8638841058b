using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// Normal probability (Q-Q) plot of each of the parent's samples (NormalProbabilityPlot): the
    /// sorted values against Blom's normal scores, with the fitted normal as a line and, when a
    /// confidence level is given, its pointwise band.
    /// </summary>
    public class NormalProbabilityPlotTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        /// <summary>
        /// The ribbon's normal plot gallery: the points with the fitted normal as a line, or with
        /// its 95% confidence band. Default is Line.
        /// </summary>
        public enum GalleryIds
        {
            Default,
            Line,
            Band,
            QQ_NormalFit = Line,
        }

        public enum Types
        {
            QQ,
        }

        [PersistMember("Type")]
        private Types _type;

        [PersistMember("ConfidenceLevel")]
        private ConfidenceLevel _confidenceLevel = ConfidenceLevel.NaN;

        [PersistMember("FitDistribution")]
        private bool _fitDistribution = true;

        [PersistMember("LabelObservations")]
        private bool _labelObservations;

        public Types Type
        {
            get { return _type; }
            set { SetOption(ref _type, value); }
        }

        /// <summary>
        /// The level of the fitted line's confidence band; unspecified for none.
        /// </summary>
        public ConfidenceLevel ConfidenceLevel
        {
            get { return _confidenceLevel; }
            set { SetOption(ref _confidenceLevel, value); }
        }

        /// <summary>
        /// Draw the normal distribution with the sample's mean and SD as a line.
        /// </summary>
        public bool FitDistribution
        {
            get { return _fitDistribution; }
            set { SetOption(ref _fitDistribution, value); }
        }

        public bool LabelObservations
        {
            get { return _labelObservations; }
            set { SetOption(ref _labelObservations, value); }
        }

        public void ApplyGallery(GalleryIds id)
        {
            FitDistribution = true;
            ConfidenceLevel = id == GalleryIds.Band ? 0.95 : ConfidenceLevel.NaN;
        }

        /// <summary>
        /// The normal plot of the parent's samples; null when it has none.
        /// </summary>
        public NormalProbabilityPlot Plot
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

        protected virtual NormalProbabilityPlot CreatePlot(IList<Sample> samples, IList<string> labels, Sample styleBy)
        {
            var plot = new NormalProbabilityPlot(samples, FitDistribution ? ConfidenceLevel : ConfidenceLevel.NaN)
            {
                LabelObservations = LabelObservations
            };
            if (styleBy != null)
                plot.SetStyles(styleBy);
            for (int i = 0; i < samples.Count; ++i)
            {
                plot.Plots[i].Label = labels[i];
                plot.Plots[i].OverlayFittedDistribution = FitDistribution;
                plot.Plots[i].Labels = SampleSource.CaseLabels(this, samples[i]);
            }
            plot.XAxis.Title = samples[0].Quantity.FullName;
            return plot;
        }
    }
}
