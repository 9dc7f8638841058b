/*
 * Holds the normality options of a quantitative task: a normal probability plot and a normality
 * test. Each is a persisted subtask that stays null until created and changes through SetOption.
 */
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    /// <summary>
    /// The normality of each group: normal probability plots and a normality test per group.
    /// </summary>
    public class NormalityTask : QuantitativeTask
    {
        /// <summary>
        /// These empty subclasses close the generic Common tasks over NormalityTask.
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask>
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask>
        {
        }

        [PersistMember("NormalPlot")]
        private NormalProbabilityPlotTask _normalPlot;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public NormalProbabilityPlotTask NormalPlot
        {
            get { return _normalPlot; }
            set { SetOption(ref _normalPlot, value); }
        }

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }
    }
}
