using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The robust reference limit of Horn, Pesce and Copeland (Clin Chem 1998;44:622-31; CLSI
    /// EP28-A3c): T + t(p, n − 1)·√(s² + s_T²), with T Tukey's biweight location (tuning constant c =
    /// 3.7, iterated from the median), s the biweight scale about the median with c = 205.6 and s_T
    /// the standard error of T (biweight with c = 3.7); the scales are the Mosteller-Tukey biweight
    /// midvariance √(n Σ (x − M)²(1 − u²)⁴) / √(D·max(1, D − 1)), D = Σ (1 − u²)(1 − 5u²), over |u| &lt; 1,
    /// u = (x − M)/(c·MAD), MAD the median absolute deviation divided by 0.6745. Its confidence
    /// interval is the bootstrap percentile interval.
    /// </summary>
    public class BiweightQuantileEstimator : Estimator
    {
        public BiweightQuantileEstimator(IList<double> sorted, double p, ConfidenceLevel level, int replications, int seed, Bounds bounds = Bounds.Both)
        {
            P = p;
            Estimate = Quantile(sorted, p);
            CI = BootstrapQuantileEstimator.PercentileCI(sorted, x => Quantile(x, p), level, replications, seed, bounds);
        }

        public double P { get; private set; }

        /// <summary>
        /// The limit from the values sorted ascending; NaN for fewer than three or no spread.
        /// </summary>
        public static double Quantile(IList<double> sorted, double p)
        {
            int n = sorted.Count;
            if (n < 3)
                return double.NaN;
            double median = new Quantile(sorted, 0.5).Value;
            double mad = new Quantile(sorted.Select(x => Math.Abs(x - median)).OrderBy(x => x).ToList(), 0.5).Value / 0.6745;
            if (!(mad > 0))
                return double.NaN;
            double t = median;
            for (int i = 0; i < 1000; i++)
            {
                double sw = 0, swx = 0;
                foreach (double x in sorted)
                {
                    double u = (x - t) / (3.7 * mad);
                    if (Math.Abs(u) < 1)
                    {
                        double w = (1 - u * u) * (1 - u * u);
                        sw += w;
                        swx += w * x;
                    }
                }
                double next = swx / sw;
                bool done = Math.Abs(next - t) < 1e-10 * (Math.Abs(t) + mad);
                t = next;
                if (done)
                    break;
            }
            double s = Scale(sorted, median, 205.6 * mad, n);
            double st = Scale(sorted, t, 3.7 * Scale(sorted, median, 3.7 * mad, n), 1);
            return t + new TDistribution(n - 1).InverseCDF(p) * Math.Sqrt(s * s + st * st);
        }

        /// <summary>
        /// √(k Σ (x − centre)²(1 − u²)⁴) / √(D·max(1, D − 1)), u = (x − centre)/cs: the biweight scale
        /// for k = n, the standard error of a biweight location for k = 1.
        /// </summary>
        static double Scale(IList<double> values, double centre, double cs, double k)
        {
            double num = 0, d = 0;
            foreach (double x in values)
            {
                double u = (x - centre) / cs;
                if (Math.Abs(u) < 1)
                {
                    double v = 1 - u * u;
                    num += (x - centre) * (x - centre) * v * v * v * v;
                    d += v * (1 - 5 * u * u);
                }
            }
            return Math.Sqrt(k * num / (d * Math.Max(1, d - 1)));
        }
    }
}
