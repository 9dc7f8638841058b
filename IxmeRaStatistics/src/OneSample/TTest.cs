using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// Student's one-sample t test of H0: μ = μ0: t = (mean − μ0) / (s / √n) on n − 1 DF.
    /// </summary>
    public class TTest : IxmeRa.Core.Statistics.Inference.TTest
    {
        public TTest(IList<double> values, H1 hypothesis, double hypothesizedValue)
        {
            int n = values.Count;
            double mean = values.Average();
            double se = n < 2 ? double.NaN : Math.Sqrt(values.Sum(x => (x - mean) * (x - mean)) / (n - 1) / n);
            if (n < 2)
                t = double.NaN;
            else
                Compute(mean, se, n - 1, hypothesis, hypothesizedValue);
        }
    }
}
