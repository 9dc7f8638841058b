using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics;

namespace IxmeRa.Statistics.Multivariate
{
    /// <summary>
    /// Cronbach's alpha (Cronbach 1951) of k items measured on the same n cases:
    /// alpha = k / (k - 1) (1 - sum of the item variances / variance of the total score).
    /// Standardized, the same of the items scaled to unit variance, which is
    /// k rbar / (1 + (k - 1) rbar) with rbar the mean inter-item correlation.
    /// ItemEffects: each item left out in turn, the alpha of the others, its difference from
    /// alpha, and the corrected item-total correlation (Pearson's r of the item with the total
    /// of the other items).
    /// </summary>
    public class CronbachAlpha
    {
        public CronbachAlpha(IList<double[]> items, IList<string> names, bool standardized, bool itemEffects = true)
        {
            if (items.Count < 2)
                throw new ArgumentException("Cronbach's alpha needs at least 2 items (variables).");
            if (items[0].Length < 2)
                throw new ArgumentException("Cronbach's alpha needs at least 2 cases with every item.");
            Standardized = standardized;
            double[][] x = items.Select(v => standardized ? Standardize(v) : v).ToArray();
            Alpha = AlphaOf(x);
            if (!itemEffects)
                return;
            ItemEffects = new List<ItemEffect>();
            for (int i = 0; i < x.Length; i++)
            {
                double[][] others = x.Where((v, j) => j != i).ToArray();
                double[] total = new double[x[i].Length];
                foreach (double[] v in others)
                    for (int c = 0; c < total.Length; c++)
                        total[c] += v[c];
                double alpha = others.Length < 2 ? double.NaN : AlphaOf(others);
                ItemEffects.Add(new ItemEffect(names == null ? null : names[i], alpha, alpha - Alpha,
                    Correlation.CorrelationCoefficient.PearsonR(x[i], total)));
            }
        }

        public bool Standardized { get; private set; }

        public double Alpha { get; private set; }

        public List<ItemEffect> ItemEffects { get; private set; }

        private static double AlphaOf(double[][] items)
        {
            int k = items.Length, n = items[0].Length;
            double sum = items.Sum(v => Variance(v));
            double[] total = new double[n];
            foreach (double[] v in items)
                for (int c = 0; c < n; c++)
                    total[c] += v[c];
            return k / (k - 1.0) * (1.0 - sum / Variance(total));
        }

        private static double Variance(double[] v)
        {
            return new SampleMoments(v).Variance;
        }

        private static double[] Standardize(double[] v)
        {
            double m = v.Average(), s = Math.Sqrt(Variance(v));
            return v.Select(a => (a - m) / s).ToArray();
        }

        /// <summary>
        /// An item left out: the alpha of the other items, alpha deleted - alpha, and the
        /// corrected item-total correlation.
        /// </summary>
        public class ItemEffect
        {
            internal ItemEffect(string name, double alpha, double difference, double correlation)
            {
                Name = name;
                Alpha = alpha;
                Difference = difference;
                Correlation = correlation;
            }

            public string Name { get; private set; }

            public double Alpha { get; private set; }

            public double Difference { get; private set; }

            public double Correlation { get; private set; }
        }
    }
}
