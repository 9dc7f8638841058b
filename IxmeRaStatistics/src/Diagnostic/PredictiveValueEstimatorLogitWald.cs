using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Diagnostic
{
    /// <summary>
    /// A predictive value at prevalence (prior probability) π from the sensitivity Se = TP/n1 and
    /// specificity Sp = TN/n0 (n1 = TP + FN diseased, n0 = FP + TN non-diseased), with the
    /// Mercaldo-Wald logit interval (Mercaldo, Lau and Zhou 2007, Stat. Med. 26:2170):
    /// logit PPV = logit π + ln(Se / (1 - Sp)), Var = (1 - Se)/(n1 Se) + Sp/(n0 (1 - Sp));
    /// logit NPV = logit(1 - π) + ln(Sp / (1 - Se)), Var = Se/(n1 (1 - Se)) + (1 - Sp)/(n0 Sp);
    /// the limits logit⁻¹(logit PV ± z √Var). Where Se or Sp is 0 or 1 the interval uses their
    /// adjusted estimates (x + z²/2) / (n + z²), as the adjusted logit interval of that paper does.
    /// </summary>
    public class PredictiveValueEstimatorLogitWald : Estimator
    {
        public PredictiveValueEstimatorLogitWald(double tp, double fp, double fn, double tn, double prevalence, bool positive, ConfidenceLevel level)
        {
            double n1 = tp + fn, n0 = fp + tn;
            Prevalence = prevalence;
            Estimate = Pv(tp / n1, tn / n0, prevalence, positive);
            if (!(n1 > 0 && n0 > 0 && level.IsSpecified && prevalence > 0 && prevalence < 1))
                return;
            double z = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2), z2 = z * z;
            bool adjust = tp == 0 || fn == 0 || tn == 0 || fp == 0;
            double se = adjust ? (tp + z2 / 2) / (n1 + z2) : tp / n1, sp = adjust ? (tn + z2 / 2) / (n0 + z2) : tn / n0;
            double logit = positive ? Math.Log(prevalence / (1 - prevalence)) + Math.Log(se / (1 - sp)) : Math.Log((1 - prevalence) / prevalence) + Math.Log(sp / (1 - se));
            double variance = positive ? (1 - se) / (n1 * se) + sp / (n0 * (1 - sp)) : se / (n1 * (1 - se)) + (1 - sp) / (n0 * sp);
            double half = z * Math.Sqrt(variance);
            CI = new ConfidenceInterval(level, new Interval(Expit(logit - half), Expit(logit + half)));
        }

        public double Prevalence { get; private set; }

        /// <summary>
        /// PPV = Se π / (Se π + (1 - Sp)(1 - π)), NPV = Sp (1 - π) / (Sp (1 - π) + (1 - Se) π).
        /// </summary>
        public static double Pv(double se, double sp, double prevalence, bool positive)
        {
            return positive ? se * prevalence / (se * prevalence + (1 - sp) * (1 - prevalence))
                : sp * (1 - prevalence) / (sp * (1 - prevalence) + (1 - se) * prevalence);
        }

        static double Expit(double x)
        {
            return 1 / (1 + Math.Exp(-x));
        }
    }
}
