using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// A limit of the normal prediction interval for one further observation, x̄ + t(p, n − 1)·s·√(1 +
    /// 1/n) (for p = 0.025 and 0.975 the 95% interval); its confidence interval is that of the normal
    /// p-quantile the limit estimates (NormalQuantileEstimatorMVUE.QuantileCI).
    /// </summary>
    public class NormalPredictionInterval : Estimator
    {
        public NormalPredictionInterval(IList<double> values, double p, ConfidenceLevel level, Bounds bounds = Bounds.Both)
        {
            P = p;
            int n = values.Count;
            double mean = n > 0 ? values.Average() : double.NaN;
            double sd = NormalQuantileEstimatorMVUE.StandardDeviation(values, mean);
            Estimate = n > 1 ? mean + new TDistribution(n - 1).InverseCDF(p) * sd * Math.Sqrt(1 + 1.0 / n) : double.NaN;
            CI = NormalQuantileEstimatorMVUE.QuantileCI(n, mean, sd, p, level, bounds);
        }

        public double P { get; private set; }
    }
}
