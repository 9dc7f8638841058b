using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;

namespace IxmeRa.Statistics.Normality
{
    /// <summary>
    /// Kolmogorov-Smirnov test of normality with the mean and SD estimated (Lilliefors' test), for
    /// 5 or more values: D = max(D⁺, D⁻) between the empirical CDF and Φ of the standardised
    /// values. p by Dallal and Wilkinson's (1986) approximation (for n > 100 with D·(n/100)^0.49
    /// and n = 100); where it exceeds 0.1, by the polynomial approximation in Stephens' modified
    /// statistic D·(√n − 0.01 + 0.85/√n) (as R's nortest::lillie.test).
    /// </summary>
    public class KolmogorovSmirnovTest : NormalityTest
    {
        public KolmogorovSmirnovTest(IEnumerable<double> values)
            : base(values)
        {
            D = double.NaN;
            double[] z = N >= 5 ? Standardised() : null;
            if (z == null)
                return;

            int n = z.Length;
            double d = 0;
            for (int i = 0; i < n; ++i)
            {
                double f = NormalDistribution.Standard.CDF(z[i]);
                d = Math.Max(d, Math.Max((i + 1.0) / n - f, f - (double)i / n));
            }
            D = d;

            double kd = n <= 100 ? d : d * Math.Pow(n / 100.0, 0.49), nd = Math.Min(n, 100);
            double pValue = Math.Exp(-7.01256 * kd * kd * (nd + 2.78019) + 2.99587 * kd * Math.Sqrt(nd + 2.78019)
                                     - 0.122119 + 0.974598 / Math.Sqrt(nd) + 1.67997 / nd);
            if (pValue > 0.1)
            {
                double k = (Math.Sqrt(n) - 0.01 + 0.85 / Math.Sqrt(n)) * d;
                if (k <= 0.302)
                    pValue = 1;
                else if (k <= 0.5)
                    pValue = 2.76773 - 19.828315 * k + 80.709644 * k * k - 138.55152 * k * k * k + 81.218052 * k * k * k * k;
                else if (k <= 0.9)
                    pValue = -4.901232 + 40.662806 * k - 97.490286 * k * k + 94.029866 * k * k * k - 32.355711 * k * k * k * k;
                else if (k <= 1.31)
                    pValue = 6.198765 - 19.558097 * k + 23.186922 * k * k - 12.234627 * k * k * k + 2.423045 * k * k * k * k;
                else
                    pValue = 0;
            }
            p = Math.Max(0, Math.Min(1, pValue));
        }

        public double D { get; private set; }
    }
}
