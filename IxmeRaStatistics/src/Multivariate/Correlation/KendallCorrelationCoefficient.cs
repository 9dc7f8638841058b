using System;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// Kendall's tau-b = (C - D) / sqrt((n0 - n1)(n0 - n2)) with the Samara-Randles interval
    /// tau ± q·se, se² the U-statistic variance estimate (Samara and Randles 1988):
    /// 4(n-2)/(n(n-1)) s1² + 2/(n(n-1)) (1 - tau²), s1² = Σ(c_i - tau)²/(n - 1), c_i the mean sign
    /// of (x_i - x_j)(y_i - y_j) over j ≠ i.
    /// </summary>
    public class KendallCorrelationCoefficient : CorrelationCoefficient
    {
        public KendallCorrelationCoefficient(double[] x, double[] y, ConfidenceLevel level, Bounds bounds)
        {
            CheckN(x, 3);
            int n = N = x.Length;
            double s = 0, tiesX = 0, tiesY = 0;
            var c = new double[n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    if (i == j)
                        continue;
                    double sign = Math.Sign(x[i] - x[j]) * Math.Sign(y[i] - y[j]);
                    c[i] += sign / (n - 1);
                    if (j > i)
                    {
                        s += sign;
                        if (x[i] == x[j]) tiesX++;
                        if (y[i] == y[j]) tiesY++;
                    }
                }
            double n0 = n * (n - 1) / 2.0;
            Estimate = s / Math.Sqrt((n0 - tiesX) * (n0 - tiesY));
            double s1 = 0;
            for (int i = 0; i < n; i++)
                s1 += (c[i] - Estimate) * (c[i] - Estimate);
            s1 /= n - 1;
            double variance = 4.0 * (n - 2) / (n * (n - 1.0)) * s1 + 2.0 / (n * (n - 1.0)) * (1 - Estimate * Estimate);
            S = s;
            SE = Math.Sqrt(variance);
            SetCI(Estimate, SE, level, bounds, t => t);
        }

        /// <summary>
        /// Kendall's score S = C - D.
        /// </summary>
        public double S { get; private set; }

        /// <summary>
        /// The Samara-Randles standard error of tau.
        /// </summary>
        public double SE { get; private set; }
    }
}
