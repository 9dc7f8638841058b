using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class TruenessTask : IxmeRa.Analyses.Analysis.Task
    {
            public IxmeRa.Analyses.Common.GoalSpecification Allowable { get { return _allowable; } }
            private readonly IxmeRa.Analyses.Common.GoalSpecification _allowable = new IxmeRa.Analyses.Common.GoalSpecification();

            [IxmeRa.Stdlib.Persistence.PersistMember("ParameterEstimate")]
            private BiasTask.ParameterEstimateTask _parameterEstimate = new BiasTask.ParameterEstimateTask();
            public BiasTask.ParameterEstimateTask ParameterEstimate { get { return _parameterEstimate; } set { SetOption(ref _parameterEstimate, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("DifferencePlot")]
            private BiasTask.DifferencePlotTask _differencePlot;
            public BiasTask.DifferencePlotTask DifferencePlot { get { return _differencePlot; } set { SetOption(ref _differencePlot, value); } }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;
            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowDetail")]
            private bool _showDetail;
            public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("TestId")]
            private BiasTask.TestIds _testId;
            public BiasTask.TestIds TestId { get { return _testId; } set { SetOption(ref _testId, value); } }

        }
    }
}
