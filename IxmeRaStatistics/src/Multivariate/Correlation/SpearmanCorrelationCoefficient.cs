using System;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// Spearman's rs (Pearson's r of the mid-ranks) with the Fisher z interval of the report's
    /// label, taken as for r: tanh(atanh rs ± q / sqrt(n - 3)).
    /// </summary>
    public class SpearmanCorrelationCoefficient : CorrelationCoefficient
    {
        public SpearmanCorrelationCoefficient(double[] x, double[] y, ConfidenceLevel level, Bounds bounds)
        {
            CheckN(x, 4);
            N = x.Length;
            Estimate = PearsonR(MidRanks(x), MidRanks(y));
            SetCI(PearsonCorrelationCoefficient.Atanh(Estimate), 1.0 / Math.Sqrt(N - 3), level, bounds, Math.Tanh);
        }
    }
}
