using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;

namespace IxmeRa.Statistics.Normality
{
    /// <summary>
    /// Anderson-Darling test of normality with the mean and SD estimated (Stephens' case 3), for
    /// 8 or more values: A² = −n − (1/n) Σ (2i − 1) [ln Φ(z₍ᵢ₎) + ln(1 − Φ(z₍ₙ₊₁₋ᵢ₎))], its
    /// small-sample modification A*² = A² (1 + 0.75/n + 2.25/n²) (Stephens), and p from A*² by
    /// D'Agostino and Stephens' (1986, Goodness-of-Fit Techniques, table 4.9) piecewise formula.
    /// </summary>
    public class AndersonDarlingTest : NormalityTest
    {
        public AndersonDarlingTest(IEnumerable<double> values)
            : base(values)
        {
            A2 = A2Modified = double.NaN;
            double[] z = N >= 8 ? Standardised() : null;
            if (z == null)
                return;

            int n = z.Length;
            double sum = 0;
            for (int i = 0; i < n; ++i)
                sum += (2 * i + 1) * (Math.Log(NormalDistribution.Standard.CDF(z[i])) + Math.Log(NormalDistribution.Standard.CCDF(z[n - 1 - i])));
            A2 = -n - sum / n;
            A2Modified = A2 * (1 + 0.75 / n + 2.25 / ((double)n * n));

            double a = A2Modified;
            if (a < 0.2)
                p = 1 - Math.Exp(-13.436 + 101.14 * a - 223.73 * a * a);
            else if (a < 0.34)
                p = 1 - Math.Exp(-8.318 + 42.796 * a - 59.938 * a * a);
            else if (a < 0.6)
                p = Math.Exp(0.9177 - 4.279 * a - 1.38 * a * a);
            else
                p = Math.Min(1, Math.Exp(1.2937 - 5.709 * a + 0.0186 * a * a));
        }

        /// <summary>
        /// A², the statistic the report shows.
        /// </summary>
        public double A2 { get; private set; }

        /// <summary>
        /// A*², the statistic the p-value is read from.
        /// </summary>
        public double A2Modified { get; private set; }
    }
}
