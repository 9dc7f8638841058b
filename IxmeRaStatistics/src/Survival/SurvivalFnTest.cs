using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// The weighted log-rank tests of H0: the K groups' survival functions are equal (Klein and
    /// Moeschberger, Survival Analysis, 2nd ed., 7.3). At each distinct event time t of the
    /// pooled data, with Y at risk and d events (Y_j, d_j in group j), weight w(t):
    /// Z_j = Σ w (d_j − Y_j d / Y),
    /// V_jl = Σ w² (Y_j / Y)(δ_jl − Y_l / Y) d (Y − d) / (Y − 1),
    /// X² = Z' V⁻¹ Z over the first K − 1 groups, chi-squared with K − 1 DF under H0.
    /// A test of fewer than two groups with events has a NaN statistic and p.
    /// </summary>
    public abstract class SurvivalFnTest : X2Test
    {
        protected SurvivalFnTest()
        {
        }

        protected void Compute(IList<SurvivalFn> groups)
        {
            int k = groups.Count;
            double[] times = groups.SelectMany(g => g.EventPoints.Select(p => p.T)).Distinct().OrderBy(t => t).ToArray();
            if (k < 2 || times.Length == 0)
            {
                X2 = double.NaN;
                return;
            }
            var z = new double[k];
            var v = new double[k, k];
            double pooledS = 1;
            foreach (double t in times)
            {
                double[] atRisk = groups.Select(g => (double)g.Times.Count(x => x >= t)).ToArray();
                double[] events = groups.Select(g => (double)Enumerable.Range(0, g.N).Count(i => g.Times[i] == t && g.IsEvent[i])).ToArray();
                double y = Enumerable.Sum(atRisk), d = Enumerable.Sum(events);
                double w = Weight(y, pooledS);
                for (int j = 0; j < k; ++j)
                {
                    z[j] += w * (events[j] - atRisk[j] * d / y);
                    if (y > 1)
                        for (int l = 0; l < k; ++l)
                            v[j, l] += w * w * atRisk[j] / y * ((j == l ? 1 : 0) - atRisk[l] / y) * d * (y - d) / (y - 1);
                }
                pooledS *= 1 - d / y;
            }
            // Z' V⁻¹ Z on the first K − 1 groups.
            var vk = new Matrix(k - 1, k - 1);
            var zk = new Matrix(k - 1, 1);
            for (int j = 0; j < k - 1; ++j)
            {
                zk[j, 0] = z[j];
                for (int l = 0; l < k - 1; ++l)
                    vk[j, l] = v[j, l];
            }
            var cholesky = new CholeskyFactorization(vk);
            if (cholesky.SingularColumn != 0)
            {
                X2 = double.NaN;
                return;
            }
            Matrix solution = cholesky.Solve(zk);
            double x2 = 0;
            for (int j = 0; j < k - 1; ++j)
                x2 += z[j] * solution[j, 0];
            Compute(Math.Max(x2, 0), k - 1, H1.OneTailedGreaterThan);
        }

        /// <summary>
        /// The weight at an event time with y at risk, s the pooled Kaplan-Meier estimate just
        /// before it.
        /// </summary>
        protected abstract double Weight(double y, double s);
    }
}
