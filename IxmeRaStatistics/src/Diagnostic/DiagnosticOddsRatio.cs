using System;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Diagnostic
{
    /// <summary>
    /// The diagnostic odds ratio (TP TN) / (FP FN): the odds of a positive test among the
    /// diseased (x1 = TP of n1 = TP + FN) over those among the non-diseased (x2 = FP of
    /// n2 = FP + TN). Its interval is the Miettinen-Nurminen score interval for an odds ratio
    /// (Miettinen and Nurminen 1985): the ψ where (x1 - n1 p̃1)² [1/(n1 p̃1 q̃1) + 1/(n2 p̃2 q̃2)] (N-1)/N
    /// is within z², p̃1, p̃2 the maximum likelihood estimates constrained to odds ratio ψ.
    /// </summary>
    public class DiagnosticOddsRatio : Estimator
    {
        public DiagnosticOddsRatio(double tp, double fp, double fn, double tn, ConfidenceLevel level)
        {
            Estimate = tp * tn / (fp * fn);
            double n1 = tp + fn, n2 = fp + tn;
            if (n1 > 0 && n2 > 0 && level.IsSpecified && tp + fp > 0 && fn + tn > 0)
                CI = new ConfidenceInterval(level, ScoreInterval.Ratio(psi => Z(tp, n1, fp, n2, psi), Estimate, level, tp == 0 || tn == 0, fp == 0 || fn == 0));
        }

        internal static double Z(double x1, double n1, double x2, double n2, double psi)
        {
            double N = n1 + n2, m = x1 + x2, p2;
            if (Math.Abs(psi - 1) < 1e-12)
                p2 = m / N;
            else
            {
                // n2 (ψ-1) p2² + (n1 ψ + n2 - m (ψ-1)) p2 - m = 0, the root in [0, 1].
                double a = n2 * (psi - 1), b = n1 * psi + n2 - m * (psi - 1), c = -m;
                double d = Math.Sqrt(Math.Max(0, b * b - 4 * a * c));
                p2 = (-b + d) / (2 * a);
                if (p2 < 0 || p2 > 1)
                    p2 = (-b - d) / (2 * a);
            }
            double p1 = p2 * psi / (1 + p2 * (psi - 1));
            double u = x1 - n1 * p1;
            double v = 1 / (n1 * p1 * (1 - p1)) + 1 / (n2 * p2 * (1 - p2));
            return u * Math.Sqrt(v * (N - 1) / N);
        }
    }
}
