using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// Lack of fit: the residual SS split into pure error (the spread of Y among cases with the
    /// same values of every predictor) and lack of fit (the rest); F = MS(lack of fit) / MS(pure
    /// error) on (DFE - DFPE, DFPE) degrees of freedom (Draper and Smith, Applied Regression
    /// Analysis, 3rd ed., 1998, section 2.1). It needs repeated predictor values.
    /// </summary>
    public class LackOfFitTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public LackOfFitTask()
        {
            HypothesisTest = new HypothesisTestTask();
        }

        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask.TestIds>
        {
            [PersistMember("HypothesizedParameter")]
            private HypothesizedParameters _hypothesizedParameter = HypothesizedParameters.Variance;

            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue = double.NaN;

            public HypothesizedParameters HypothesizedParameter { get { return _hypothesizedParameter; } set { SetOption(ref _hypothesizedParameter, value); } }
            public double HypothesizedValue { get { return _hypothesizedValue; } set { SetOption(ref _hypothesizedValue, value); } }

            /// <summary>
            /// The lack-of-fit table (rows lack of fit, pure error, model error); null without
            /// repeated predictor values.
            /// </summary>
            public Effect LackOfFit
            {
                get
                {
                    var fit = LinearAnalysis.Of(this)?.LinearFit;
                    double sspe;
                    int dfpe;
                    if (fit == null || TestId != TestIds.F)
                        return null;
                    fit.PureError(out sspe, out dfpe);
                    if (dfpe == 0 || fit.DFE - dfpe == 0)
                        return null;
                    return new Effect(fit.SSE, fit.DFE, sspe, dfpe);
                }
            }

            public override System.Collections.Generic.IList<IxmeRa.Analyses.Hypotheses> HypothesesList
            {
                get { return IxmeRa.Analyses.Hypotheses.Directional(HypothesizedParameter == HypothesizedParameters.Sd ? "σ" : "σ²", HypothesizedValue.ToString()); }
            }

            /// <summary>
            /// σ0²: HypothesizedValue, squared when it is an SD.
            /// </summary>
            public double HypothesizedVariance
            {
                get { return HypothesizedParameter == HypothesizedParameters.Sd ? HypothesizedValue * HypothesizedValue : HypothesizedValue; }
            }

            /// <summary>
            /// The X² test of the model's error variance against a known σ0² (TestId ChiSquared):
            /// X² = SSE / σ0² = DFE·MSE / σ0² on DFE degrees of freedom; null without a fit or a
            /// positive σ0. An X2VarianceTest, as the report's "Test as OneSample.X2VarianceTest" reads it.
            /// </summary>
            public IxmeRa.Core.Statistics.Inference.X2Test Test
            {
                get
                {
                    var fit = LinearAnalysis.Of(this)?.LinearFit;
                    if (fit == null || TestId != TestIds.ChiSquared || !(HypothesizedVariance > 0))
                        return null;
                    var h1 = Hypotheses == null ? IxmeRa.Core.Statistics.Inference.H1.TwoTailedNotEqual : Hypotheses.H1Direction;
                    return new IxmeRa.Statistics.OneSample.X2VarianceTest(fit.SSE, fit.DFE, h1, HypothesizedVariance);
                }
            }

            public bool IsSignificant
            {
                get
                {
                    if (TestId == TestIds.ChiSquared)
                        return Test != null && Test.p.IsSignificant(SignificanceLevel);
                    var e = LackOfFit;
                    return e != null && e.Difference.Test.p.IsSignificant(SignificanceLevel);
                }
            }

            public enum HypothesizedParameters
            {
                Sd,
                Variance,
            }
        }

        public class Effect
        {
            internal Effect(double sse, int dfe, double sspe, int dfpe)
            {
                double sslof = System.Math.Max(sse - sspe, 0);
                var test = new IxmeRa.Core.Statistics.Inference.FTest(sslof / (dfe - dfpe) / (sspe / dfpe), dfe - dfpe, dfpe, IxmeRa.Core.Statistics.Inference.H1.OneTailedGreaterThan);
                Difference = new ModelEffectTask.Source("Lack of fit", sslof, dfe - dfpe, test);
                FullModel = new ModelEffectTask.Source("Pure error", sspe, dfpe, null);
                ReducedModel = new ModelEffectTask.Source("Model error", sse, dfe, null);
            }

            public ModelEffectTask.Source Difference { get; private set; }
            public ModelEffectTask.Source FullModel { get; private set; }
            public ModelEffectTask.Source ReducedModel { get; private set; }
        }

        public enum TestIds
        {
            F,
            ChiSquared,
            None,
        }
    }
}
