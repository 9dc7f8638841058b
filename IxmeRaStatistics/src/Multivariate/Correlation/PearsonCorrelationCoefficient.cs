/*
 * Computes Pearson's r from the paired arrays and passes SetCI the Fisher-transformed centre and
 * standard error; Atanh is also used by the product-moment test and Spearman's coefficient.
 */
using System;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// Pearson's r with the Fisher z interval: tanh(atanh r ± q / sqrt(n - 3)).
    /// </summary>
    public class PearsonCorrelationCoefficient : CorrelationCoefficient
    {
        public PearsonCorrelationCoefficient(double[] x, double[] y, ConfidenceLevel level, Bounds bounds)
        {
            // At least four pairs keep N - 3 positive, so the standard error is finite.
            CheckN(x, 4);
            N = x.Length;
            Estimate = PearsonR(x, y);
            SetCI(Atanh(Estimate), 1.0 / Math.Sqrt(N - 3), level, bounds, Math.Tanh);
        }

        internal static double Atanh(double r)
        {
            return 0.5 * Math.Log((1.0 + r) / (1.0 - r));
        }
    }
}
