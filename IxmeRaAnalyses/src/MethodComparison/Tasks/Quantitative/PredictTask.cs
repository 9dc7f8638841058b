using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    /// <summary>
    /// The prediction of Y at decision levels (comparability): its options for the pane; the
    /// predictions are not written yet.
    /// </summary>
    public class PredictTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("ShowMean")]
        private bool _showMean = true;

        [PersistMember("ShowIndividual")]
        private bool _showIndividual;

        [PersistMember("MeanConfidenceLevel")]
        private ConfidenceLevel _meanConfidenceLevel = new ConfidenceLevel(0.95);

        [PersistMember("IndividualConfidenceLevel")]
        private ConfidenceLevel _individualConfidenceLevel = new ConfidenceLevel(0.95);

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public bool ShowMean { get { return _showMean; } set { SetOption(ref _showMean, value); } }
        public bool ShowIndividual { get { return _showIndividual; } set { SetOption(ref _showIndividual, value); } }
        public ConfidenceLevel MeanConfidenceLevel { get { return _meanConfidenceLevel; } set { SetOption(ref _meanConfidenceLevel, value); } }
        public ConfidenceLevel IndividualConfidenceLevel { get { return _individualConfidenceLevel; } set { SetOption(ref _individualConfidenceLevel, value); } }
        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.PredictTask.TestIds>
        {
            [PersistMember("ShowDetail")]
            private bool _showDetail;

            public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }
        }

        public enum TestIds
        {
            StudentsT,
        }
    }
}
