using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// A t test of H0: μ₀ − μ₁ = δ₀ for two independent samples: t = (x̄₀ − x̄₁ − δ₀) / SE with the
    /// standard error and degrees of freedom of the subclass (Student's pooled, Welch's).
    /// </summary>
    public abstract class TTest : IxmeRa.Core.Statistics.Inference.TTest
    {
        protected TTest(IList<double> x0, IList<double> x1, H1 h1, double hypothesizedDifference, bool pooled)
        {
            double n0 = x0.Count, n1 = x1.Count, v0 = GroupValues.Variance(x0), v1 = GroupValues.Variance(x1);
            Difference = GroupValues.Mean(x0) - GroupValues.Mean(x1);
            double df;
            if (pooled)
            {
                df = n0 + n1 - 2;
                SE = System.Math.Sqrt(GroupValues.PooledVariance(new[] { ToArray(x0), ToArray(x1) }) * (1 / n0 + 1 / n1));
            }
            else
            {
                // Welch-Satterthwaite degrees of freedom.
                double a = v0 / n0, b = v1 / n1;
                SE = System.Math.Sqrt(a + b);
                df = (a + b) * (a + b) / (a * a / (n0 - 1) + b * b / (n1 - 1));
            }
            Compute(Difference, double.IsNaN(SE) ? 0 : SE, double.IsNaN(df) ? 0 : df, h1, hypothesizedDifference);
        }

        public double Difference { get; private set; }

        public double SE { get; private set; }

        static double[] ToArray(IList<double> x)
        {
            var a = new double[x.Count];
            x.CopyTo(a, 0);
            return a;
        }
    }
}
