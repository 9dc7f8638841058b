using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Diagnostic
{
    /// <summary>
    /// The accuracy of a binary test against the true state, from its 2x2 table (TP, FP, FN, TN):
    /// the four rates with their intervals, Youden's index, the likelihood ratios, the predictive
    /// values at the prevalence (the sample's, TP+FN over all, when none is given) and the
    /// diagnostic odds ratio. Cutoff is the threshold the table was made at (ROC), if any.
    /// </summary>
    public class DiagnosticAccuracy
    {
        public readonly double tp, fp, fn, tn;
        readonly ConfidenceLevel _lrLevel, _orLevel, _pvLevel;
        LikelihoodRatios _lr;
        PredictiveValues _pv;
        DiagnosticOddsRatio _or;

        public DiagnosticAccuracy(double tp, double fp, double fn, double tn, double prevalence, ConfidenceLevel level, RateEstimator.Methods method,
                                  ConfidenceLevel lrLevel, ConfidenceLevel orLevel, ConfidenceLevel pvLevel)
        {
            this.tp = tp;
            this.fp = fp;
            this.fn = fn;
            this.tn = tn;
            Prevalence = double.IsNaN(prevalence) ? (tp + fn) / (tp + fp + fn + tn) : prevalence;
            TP = new RateEstimator(tp, tp + fn, level, method);
            FN = new RateEstimator(fn, tp + fn, level, method);
            TN = new RateEstimator(tn, tn + fp, level, method);
            FP = new RateEstimator(fp, tn + fp, level, method);
            J = new YoudenIndex(TP.Estimate + TN.Estimate - 1);
            _lrLevel = lrLevel;
            _orLevel = orLevel;
            _pvLevel = pvLevel;
        }

        public object Cutoff { get; set; }

        public double Prevalence { get; private set; }

        public RateEstimator TP { get; private set; }
        public RateEstimator TN { get; private set; }
        public RateEstimator FP { get; private set; }
        public RateEstimator FN { get; private set; }

        public YoudenIndex J { get; private set; }

        public DiagnosticAccuracy Rates
        {
            get { return this; }
        }

        public double Sensitivity
        {
            get { return TP.Estimate; }
        }

        /// <summary>
        /// The false positive fraction, 1 - specificity.
        /// </summary>
        public double FPF
        {
            get { return FP.Estimate; }
        }

        public LikelihoodRatios LR
        {
            get { return _lr ?? (_lr = new LikelihoodRatios(this, _lrLevel)); }
        }

        public PredictiveValues PV
        {
            get { return _pv ?? (_pv = new PredictiveValues(this, Prevalence, _pvLevel)); }
        }

        public DiagnosticOddsRatio OR
        {
            get { return _or ?? (_or = new DiagnosticOddsRatio(tp, fp, fn, tn, _orLevel)); }
        }

        /// <summary>
        /// The predictive values at another prior probability.
        /// </summary>
        public PredictiveValues PredictiveValuesAt(double prevalence)
        {
            return new PredictiveValues(this, prevalence, _pvLevel);
        }

        public class YoudenIndex
        {
            public YoudenIndex(double j)
            {
                J = j;
            }

            /// <summary>
            /// Sensitivity + specificity - 1.
            /// </summary>
            public double J { get; private set; }
        }

        /// <summary>
        /// LR+ = Se / (1 - Sp) and LR- = (1 - Se) / Sp.
        /// </summary>
        public class LikelihoodRatios
        {
            internal LikelihoodRatios(DiagnosticAccuracy t, ConfidenceLevel level)
            {
                Positive = new LikelihoodRatioEstimatorMiettinenNurminen(t.tp, t.tp + t.fn, t.fp, t.fp + t.tn, level);
                Negative = new LikelihoodRatioEstimatorMiettinenNurminen(t.fn, t.tp + t.fn, t.tn, t.fp + t.tn, level);
            }

            public Estimator Positive { get; private set; }
            public Estimator Negative { get; private set; }
        }

        public class PredictiveValues
        {
            internal PredictiveValues(DiagnosticAccuracy t, double prevalence, ConfidenceLevel level)
            {
                Positive = new PredictiveValueEstimatorLogitWald(t.tp, t.fp, t.fn, t.tn, prevalence, true, level);
                Negative = new PredictiveValueEstimatorLogitWald(t.tp, t.fp, t.fn, t.tn, prevalence, false, level);
            }

            public Estimator Positive { get; private set; }
            public Estimator Negative { get; private set; }
        }
    }
}
