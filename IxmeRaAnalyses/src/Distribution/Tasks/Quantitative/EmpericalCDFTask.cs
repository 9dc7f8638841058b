/*
 * Hands Y to the shared ECDF plot subtask as the single sample of ISamples, or no sample when no Y
 * is chosen. The plot option stays null until it is created.
 */
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    /// <summary>
    /// The empirical cumulative distribution function of Y (Common.EmpericalCDFPlotTask).
    /// </summary>
    public class EmpericalCDFTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        public class CDFPlotTask : IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>
        {
        }

        [PersistMember("CDFPlot")]
        private CDFPlotTask _cdfPlot;

        public CDFPlotTask CDFPlot
        {
            get { return _cdfPlot; }
            set { SetOption(ref _cdfPlot, value); }
        }

        public IList<Sample> Samples
        {
            get { return YSamples.Samples(this); }
        }

        /// <summary>
        /// With one sample there are no labels to give, and StyleBy is always null here, unlike in
        /// NormalityTask.
        /// </summary>
        public IList<string> SampleLabels
        {
            get { return null; }
        }

        public Sample StyleBy
        {
            get { return null; }
        }
    }
}
