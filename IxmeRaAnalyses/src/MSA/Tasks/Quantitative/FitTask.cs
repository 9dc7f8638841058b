namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
            [IxmeRa.Stdlib.Persistence.PersistMember("FitType")]
            private FitTypes _fitType;
            public FitTypes FitType { get { return _fitType; } set { SetOption(ref _fitType, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Weight")]
            private Weights _weight;
            public Weights Weight { get { return _weight; } set { SetOption(ref _weight, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("XData")]
            private XDataPoints _xData;
            public XDataPoints XData { get { return _xData; } set { SetOption(ref _xData, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("YData")]
            private YDataPoints _yData;
            public YDataPoints YData { get { return _yData; } set { SetOption(ref _yData, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SignificanceLevel")]
            private IxmeRa.Core.Statistics.Inference.Probability _significanceLevel = 0.05;
            public IxmeRa.Core.Statistics.Inference.Probability SignificanceLevel { get { return _significanceLevel; } set { SetOption(ref _significanceLevel, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SubIntervals")]
            private int _subIntervals = 1;
            public int SubIntervals { get { return _subIntervals; } set { SetOption(ref _subIntervals, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Order")]
            private int _order = 2;
            public int Order { get { return _order; } set { SetOption(ref _order, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ForceThroughOrigin")]
            private bool _forceThroughOrigin;
            public bool ForceThroughOrigin { get { return _forceThroughOrigin; } set { SetOption(ref _forceThroughOrigin, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowLackOfFitANOVA")]
            private bool _showLackOfFitANOVA;
            public bool ShowLackOfFitANOVA { get { return _showLackOfFitANOVA; } set { SetOption(ref _showLackOfFitANOVA, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowParameterEstimates")]
            private bool _showParameterEstimates = true;
            public bool ShowParameterEstimates { get { return _showParameterEstimates; } set { SetOption(ref _showParameterEstimates, value); } }

        public enum FitTypes
        {
            Linear,
            Polynomial,
            LackOfFit,
            StepwisePolynomial,
            LinearThroughOrigin,
            Curvilinear,
            BestPolynomial = StepwisePolynomial,
            StepwiseForwardLoF = LackOfFit,
            LinearPassThroughOrigin = LinearThroughOrigin,
        }

        public enum Weights
        {
            Unweighted,
            Individual,
            VariancePoolOff,
            VarianceFnOff,
            Predicted,
        }

        public enum XDataPoints
        {
            Statistic,
            True,
        }

        public enum YDataPoints
        {
            Individual,
            Mean,
        }
    }
}
