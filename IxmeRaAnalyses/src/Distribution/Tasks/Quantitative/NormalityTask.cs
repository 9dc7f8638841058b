/*
 * Gives the shared normality-test and normal-probability-plot subtasks their single sample, Y,
 * through ISamples. Each subtask stays null until it is created.
 */
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    /// <summary>
    /// Is Y normal: the normal probability plot and a test of normality (the Common tasks).
    /// </summary>
    public class NormalityTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        public class HypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>
        {
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("NormalPlot")]
        private NormalProbabilityPlotTask _normalPlot;

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }

        public NormalProbabilityPlotTask NormalPlot
        {
            get { return _normalPlot; }
            set { SetOption(ref _normalPlot, value); }
        }

        public IList<Sample> Samples
        {
            // An empty list when no Y is chosen, so the subtasks see no samples rather than null.
            get { return YSamples.Samples(this); }
        }

        public IList<string> SampleLabels
        {
            get { return null; }
        }

        /// <summary>
        /// Unlike in the CDF task, StyleBy is passed on: the subtasks get the StyleBy sample, or
        /// null unless the pane shows one.
        /// </summary>
        public Sample StyleBy
        {
            get { return YSamples.StyleBy(this); }
        }
    }
}
