/*
 * Holds the single persisted option of the empirical CDF comparison: the plot sub-task that draws
 * every group's empirical distribution function together.
 */
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    /// <summary>
    /// The groups' empirical distribution functions on one plot.
    /// </summary>
    public class EmpericalCDFTask : QuantitativeTask
    {
        public class CDFPlotTask : IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.EmpericalCDFTask>
        {
        }

        [PersistMember("CDFPlot")]
        private CDFPlotTask _cdfPlot;

        public CDFPlotTask CDFPlot
        {
            get { return _cdfPlot; }
            set { SetOption(ref _cdfPlot, value); }
        }
    }
}
