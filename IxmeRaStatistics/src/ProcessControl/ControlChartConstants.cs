using System;
using IxmeRa.Core.Distributions;

namespace IxmeRa.Statistics.ProcessControl
{
    /// <summary>
    /// The control chart constants for subgroups of n normal observations (ASTM Manual on
    /// Presentation of Data and Control Chart Analysis; Montgomery, Introduction to Statistical
    /// Quality Control, Appendix VI), computed from their definitions rather than read from a table:
    /// d2 = E[R/σ], d3 = SD[R/σ] (the relative range W of n normal observations), c4 = E[s/σ], and
    /// the 3-sigma factors built from them: A2 = 3/(d2√n), A3 = 3/(c4√n), D3 = max(0, 1 − 3d3/d2),
    /// D4 = 1 + 3d3/d2, B3 = max(0, 1 − 3√(1 − c4²)/c4), B4 = 1 + 3√(1 − c4²)/c4.
    /// E[W] = ∫ 1 − Φ(x)ⁿ − (1 − Φ(x))ⁿ dx; E[W²] = 2 ∬_{x&lt;y} 1 − Φ(y)ⁿ − (1 − Φ(x))ⁿ + (Φ(y) − Φ(x))ⁿ dx dy
    /// (from W = ∫ 1{min &lt; t &lt; max} dt), by Simpson's and the trapezium rule over ±8.
    /// </summary>
    public static class ControlChartConstants
    {
        const double Limit = 8, Step = 1.0 / 64;
        static readonly System.Collections.Concurrent.ConcurrentDictionary<int, double[]> _w = new System.Collections.Concurrent.ConcurrentDictionary<int, double[]>();

        public static double d2(int n)
        {
            return RelativeRange(n)[0];
        }

        public static double d3(int n)
        {
            return RelativeRange(n)[1];
        }

        public static double c4(int n)
        {
            if (n < 2)
                return double.NaN;
            // Γ(n/2)/Γ((n−1)/2) by Γ((m+1)/2) = ((m−1)/2)·Γ((m−1)/2), from Γ(1)/Γ(1/2) = 1/√π.
            double ratio = 1 / Math.Sqrt(Math.PI);
            for (int m = 2; m < n; m++)
                ratio = (m - 1) / 2.0 / ratio;
            return Math.Sqrt(2.0 / (n - 1)) * ratio;
        }

        public static double A2(int n) { return 3 / (d2(n) * Math.Sqrt(n)); }
        public static double A3(int n) { return 3 / (c4(n) * Math.Sqrt(n)); }
        public static double D3(int n) { return Math.Max(0, 1 - 3 * d3(n) / d2(n)); }
        public static double D4(int n) { return 1 + 3 * d3(n) / d2(n); }
        public static double B3(int n) { return Math.Max(0, 1 - 3 * Math.Sqrt(1 - c4(n) * c4(n)) / c4(n)); }
        public static double B4(int n) { return 1 + 3 * Math.Sqrt(1 - c4(n) * c4(n)) / c4(n); }

        static double[] RelativeRange(int n)
        {
            if (n < 2)
                return new[] { double.NaN, double.NaN };
            return _w.GetOrAdd(n, k =>
            {
                int m = (int)(2 * Limit / Step);
                var phi = new double[m + 1];
                var weight = new double[m + 1];
                for (int i = 0; i <= m; i++)
                {
                    phi[i] = NormalDistribution.Standard.CDF(-Limit + i * Step);
                    weight[i] = (i == 0 || i == m ? 1 : i % 2 == 1 ? 4 : 2) * Step / 3;
                }
                double mean = 0, square = 0;
                for (int i = 1; i <= m; i++)
                {
                    mean += weight[i] * (1 - Math.Pow(phi[i], k) - Math.Pow(1 - phi[i], k));
                    // The inner integral over x < y (y the i-th point), by the trapezium rule.
                    double inner = 0;
                    for (int j = 0; j <= i; j++)
                    {
                        double f = 1 - Math.Pow(phi[i], k) - Math.Pow(1 - phi[j], k) + Math.Pow(phi[i] - phi[j], k);
                        inner += (j == 0 || j == i ? 0.5 : 1) * f * Step;
                    }
                    square += weight[i] * 2 * inner;
                }
                return new[] { mean, Math.Sqrt(square - mean * mean) };
            });
        }
    }
}
