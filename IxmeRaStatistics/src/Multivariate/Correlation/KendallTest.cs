using System;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// The test of Kendall's tau by its Z approximation: for τ0 = 0, Z = S / sqrt(Var S) with the
    /// variance of S corrected for ties (Kendall 1970, eq. 4.3); otherwise Z = (tau - τ0) / se
    /// with the Samara-Randles standard error.
    /// </summary>
    public class KendallTest : HypothesisTest
    {
        public KendallTest(double[] x, double[] y, H1 h1, double hypothesizedValue)
        {
            if (!(hypothesizedValue > -1 && hypothesizedValue < 1))
                throw new ArgumentException("The hypothesized correlation must lie between -1 and 1.");
            var tau = new KendallCorrelationCoefficient(x, y, 0.95, Bounds.Both);
            double z;
            if (hypothesizedValue == 0)
            {
                double n = x.Length;
                Func<double[], Func<double, double>, double> ties = (v, f) => v.GroupBy(a => a).Sum(g => f(g.Count()));
                double var = (n * (n - 1) * (2 * n + 5) - ties(x, t => t * (t - 1) * (2 * t + 5)) - ties(y, t => t * (t - 1) * (2 * t + 5))) / 18.0
                    + ties(x, t => t * (t - 1) * (t - 2)) * ties(y, t => t * (t - 1) * (t - 2)) / (9.0 * n * (n - 1) * (n - 2))
                    + ties(x, t => t * (t - 1)) * ties(y, t => t * (t - 1)) / (2.0 * n * (n - 1));
                z = tau.S / Math.Sqrt(var);
            }
            else
            {
                z = (tau.Estimate - hypothesizedValue) / tau.SE;
            }
            NormalApproximation = new ZTest(z, h1);
            p = NormalApproximation.p;
        }

        public ZTest NormalApproximation { get; protected set; }
    }
}
