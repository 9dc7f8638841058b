using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The one-sample Z test of H0: μ = μ0 when the population SD σ is known:
    /// Z = (mean − μ0) / (σ / √n), referred to the standard normal.
    /// </summary>
    public class ZTest : IxmeRa.Core.Statistics.Inference.ZTest
    {
        public ZTest(IList<double> values, double sigma, H1 hypothesis, double hypothesizedValue)
        {
            Compute(values.Average(), sigma / Math.Sqrt(values.Count), hypothesis, hypothesizedValue);
        }
    }
}
