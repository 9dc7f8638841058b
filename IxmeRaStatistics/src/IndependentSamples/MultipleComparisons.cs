using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Base of the multiple comparisons of k independent groups: the contrasts (a difference of
    /// two groups each) with their estimates, intervals and p-values. The parametric methods use
    /// the one-way ANOVA's error mean square (MSE on N − k DF): SEᵢⱼ = √(MSE(1/nᵢ + 1/nⱼ)),
    /// tᵢⱼ = (x̄ᵢ − x̄ⱼ)/SEᵢⱼ, interval (x̄ᵢ − x̄ⱼ) ± c·SEᵢⱼ with the method's critical value c.
    /// </summary>
    public abstract class MultipleComparisons
    {
        public class ContrastEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
            public ContrastEstimator(double estimate, double se, ConfidenceInterval ci) : base(estimate, ci)
            {
                SE = se;
            }

            public double SE { get; private set; }
        }

        public class Contrast
        {
            public Contrast(string name, IxmeRa.Core.Statistics.Inference.Estimator parameter, HypothesisTest test)
            {
                Name = name;
                Parameter = parameter;
                Test = test;
            }

            public string Name { get; private set; }
            public IxmeRa.Core.Statistics.Inference.Estimator Parameter { get; private set; }
            public HypothesisTest Test { get; private set; }
        }

        protected readonly IList<double[]> Groups;
        protected readonly IList<string> Names;
        protected readonly ConfidenceLevel Level;

        protected MultipleComparisons(IList<double[]> groups, IList<string> names, ConfidenceLevel level)
        {
            GroupValues.CheckGroups(groups, 2, 2);
            Groups = groups;
            Names = names;
            Level = level;
            Means = groups.Select(g => g.Average()).ToArray();
            N = groups.Select(g => (double)g.Length).ToArray();
            DF = Enumerable.Sum(groups, g => g.Length) - groups.Count;
            MSE = GroupValues.PooledVariance(groups);
            Contrasts = new List<Contrast>();
        }

        /// <summary>
        /// Comparisons of estimated means (e.g. a linear model's least-squares means), each
        /// difference with its own SE, on the model's error DF.
        /// </summary>
        protected MultipleComparisons(IList<string> names, double[] means, Func<int, int, double> se, double df, ConfidenceLevel level)
        {
            Groups = new double[names.Count][];
            Names = names;
            Level = level;
            Means = means;
            N = new double[names.Count];
            DF = df;
            MSE = double.NaN;
            _se = se;
            Contrasts = new List<Contrast>();
        }

        private readonly Func<int, int, double> _se;

        public double[] Means { get; private set; }
        public double[] N { get; private set; }
        public double MSE { get; private set; }
        public double DF { get; private set; }

        public IList<Contrast> Contrasts { get; private set; }

        protected double SE(int i, int j)
        {
            return _se != null ? _se(i, j) : Math.Sqrt(MSE * (1 / N[i] + 1 / N[j]));
        }

        /// <summary>
        /// Adds the contrast i − j with the two-sided interval ± c·SE and the p-value p(|t|).
        /// </summary>
        protected void AddParametric(int i, int j, double c, Func<double, double> p)
        {
            double d = Means[i] - Means[j], se = SE(i, j);
            Contrasts.Add(new Contrast(Names[i] + " − " + Names[j],
                new ContrastEstimator(d, se, new ConfidenceInterval(Level, new Interval(d - c * se, d + c * se))),
                new HypothesisTest(Math.Min(1, Math.Max(0, p(Math.Abs(d / se)))))));
        }

        /// <summary>
        /// The pairs i &lt; j in the groups' order.
        /// </summary>
        protected IEnumerable<Tuple<int, int>> AllPairs
        {
            get
            {
                for (int i = 0; i < Groups.Count; ++i)
                    for (int j = i + 1; j < Groups.Count; ++j)
                        yield return Tuple.Create(i, j);
            }
        }

        /// <summary>
        /// The interval of the difference i − j (e.g. for a mean-mean scatter plot); the contrast's
        /// own interval, reversed for j − i.
        /// </summary>
        public Interval DifferenceCI(int i, int j)
        {
            var c = Contrasts.FirstOrDefault(x => x.Name == Names[i] + " − " + Names[j]);
            if (c != null)
                return c.Parameter.CI.Limits;
            c = Contrasts.FirstOrDefault(x => x.Name == Names[j] + " − " + Names[i]);
            return c == null ? new Interval(double.NaN, double.NaN) : new Interval(-c.Parameter.CI.Limits.b, -c.Parameter.CI.Limits.a);
        }
    }
}
