namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class DetectionCapabilityTask : IxmeRa.Analyses.Analysis.Task
    {
            [IxmeRa.Stdlib.Persistence.PersistMember("LoB")]
            private LoBTask _loB = new LoBTask();
            public LoBTask LoB { get { return _loB; } set { SetOption(ref _loB, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("LoD")]
            private LoDTask _loD = new LoDTask();
            public LoDTask LoD { get { return _loD; } set { SetOption(ref _loD, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("DecisionPlot")]
            private DecisionPlotTask _decisionPlot;
            public DecisionPlotTask DecisionPlot { get { return _decisionPlot; } set { SetOption(ref _decisionPlot, value); } }

        public class DecisionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public enum LoBEstimators
        {
            HarmonicMean,
            Simple,
        }

        public class LoBTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Estimator")]
            private LoBEstimators _estimator;
            public LoBEstimators Estimator { get { return _estimator; } set { SetOption(ref _estimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SDEstimator")]
            private SDEstimators _sDEstimator;
            public SDEstimators SDEstimator { get { return _sDEstimator; } set { SetOption(ref _sDEstimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Alpha")]
            private IxmeRa.Core.Statistics.Inference.Probability _alpha = 0.05;
            public IxmeRa.Core.Statistics.Inference.Probability Alpha { get { return _alpha; } set { SetOption(ref _alpha, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("KnownLoB")]
            private double _knownLoB = double.NaN;
            public double KnownLoB { get { return _knownLoB; } set { SetOption(ref _knownLoB, value); } }

            public enum SDEstimators
            {
            }
        }

        public enum LoDEstimators
        {
        }

        public class LoDTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Estimator")]
            private LoDEstimators _estimator;
            public LoDEstimators Estimator { get { return _estimator; } set { SetOption(ref _estimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SDEstimator")]
            private SDEstimators _sDEstimator;
            public SDEstimators SDEstimator { get { return _sDEstimator; } set { SetOption(ref _sDEstimator, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Beta")]
            private IxmeRa.Core.Statistics.Inference.Probability _beta = 0.05;
            public IxmeRa.Core.Statistics.Inference.Probability Beta { get { return _beta; } set { SetOption(ref _beta, value); } }

            public enum SDEstimators
            {
            }
        }
    }
}
