namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class ProfileTask : IxmeRa.Analyses.Analysis.Task
    {
            [IxmeRa.Stdlib.Persistence.PersistMember("Fit")]
            private FitTask _fit = new FitTask();
            public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("PrecisionProfilePlot")]
            private PrecisionProfilePlotTask _precisionProfilePlot = new PrecisionProfilePlotTask();
            public PrecisionProfilePlotTask PrecisionProfilePlot { get { return _precisionProfilePlot; } set { SetOption(ref _precisionProfilePlot, value); } }

        public class DecisionLevel
        {
        }

        public class DecisionLevelList
        {
        }

        public class FitTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
            private Types _type;
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("DecisionLevels")]
            private DecisionLevelList _decisionLevels = new DecisionLevelList();
            public DecisionLevelList DecisionLevels { get { return _decisionLevels; } set { SetOption(ref _decisionLevels, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("PredictVariance")]
            private bool _predictVariance;
            public bool PredictVariance { get { return _predictVariance; } set { SetOption(ref _predictVariance, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("A")]
            private double _a = double.NaN;
            public double A { get { return _a; } set { SetOption(ref _a, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("B")]
            private double _b = double.NaN;
            public double B { get { return _b; } set { SetOption(ref _b, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("C")]
            private double _c = double.NaN;
            public double C { get { return _c; } set { SetOption(ref _c, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("J")]
            private double _j = double.NaN;
            public double J { get { return _j; } set { SetOption(ref _j, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("InversePredictAt")]
            private double _inversePredictAt = double.NaN;
            public double InversePredictAt { get { return _inversePredictAt; } set { SetOption(ref _inversePredictAt, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("InversePredict")]
            private bool _inversePredict;
            public bool InversePredict { get { return _inversePredict; } set { SetOption(ref _inversePredict, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Extrapolate")]
            private bool _extrapolate;
            public bool Extrapolate { get { return _extrapolate; } set { SetOption(ref _extrapolate, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ConstrainParameters")]
            private bool _constrainParameters;
            public bool ConstrainParameters { get { return _constrainParameters; } set { SetOption(ref _constrainParameters, value); } }

            public enum Types
            {
                Exponential,
                Power,
                Polynomial,
                Constant,
                Constant_CV,
                Mixed_2Term,
                T2parameters,
                TPower,
                TPowerAlt,
                TPowerUShaped,
            }
        }

        public class PrecisionProfilePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
            private Types _type;
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ScaleXAxisLogarithmic")]
            private bool _scaleXAxisLogarithmic;
            public bool ScaleXAxisLogarithmic { get { return _scaleXAxisLogarithmic; } set { SetOption(ref _scaleXAxisLogarithmic, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowTotal")]
            private bool _showTotal;
            public bool ShowTotal { get { return _showTotal; } set { SetOption(ref _showTotal, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowWithin")]
            private bool _showWithin;
            public bool ShowWithin { get { return _showWithin; } set { SetOption(ref _showWithin, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowWithinFactorA")]
            private bool _showWithinFactorA;
            public bool ShowWithinFactorA { get { return _showWithinFactorA; } set { SetOption(ref _showWithinFactorA, value); } }

            public enum Types
            {
                Variance,
                StandardDeviation,
                CoefficientOfVariation,
                StandardDeviationAndCoefficientOfVariation,
            }
        }
    }
}
