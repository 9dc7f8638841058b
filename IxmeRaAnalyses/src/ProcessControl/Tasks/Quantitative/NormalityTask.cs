/*
 * Tests the process variable for normality phase by phase. It binds the common normality test and
 * normal probability plot tasks to this class. This class supplies their samples, one per phase,
 * read from the analysis's ProcessData.
 */
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    /// <summary>
    /// The normality of the process variable, phase by phase: the normal probability plot and a
    /// test (Shapiro-Wilk, Anderson-Darling), the Common tasks.
    /// </summary>
    public class NormalityTask : IxmeRa.Analyses.Analysis.Task, IxmeRa.Analyses.Common.ISamples
    {
        public class HypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.NormalityTask>
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.NormalityTask>
        {
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("NormalPlot")]
        private NormalProbabilityPlotTask _normalPlot;

        public NormalityTask()
        {
            // Both subtasks are created up front, so neither property is null on a new task.
            HypothesisTest = new HypothesisTestTask();
            NormalPlot = new NormalProbabilityPlotTask();
        }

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

        /// <summary>
        /// The cast assumes the analysis is a ProcessControlAnalysisController.Analysis.
        /// </summary>
        public IList<Sample> Samples
        {
            get { return ((ProcessControlAnalysisController.Analysis)Analysis).Data.Samples; }
        }

        public IList<string> SampleLabels
        {
            // Always null, so the common tasks get no phase labels from here.
            get { return null; }
        }

        public Sample StyleBy { get { return null; } }
    }
}
