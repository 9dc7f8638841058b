using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    /// <summary>
    /// The MLS interval of Ting, Burdick, Graybill, Jeyaratnam and Lu (1990) for a difference,
    /// γ = Σ_P c_q S_q − Σ_N c_r S_r (e.g. a between-run component, (MS_run − MS_error)/n), as in
    /// Burdick and Graybill (1992), section 3.3:
    /// L = γ̂ − √V_L, V_L = Σ_P G_q² c_q² S_q² + Σ_N H_r² c_r² S_r² + Σ_P Σ_N G_qr c_q c_r S_q S_r + Σ_{q&lt;t∈P} G*_qt c_q c_t S_q S_t,
    /// U = γ̂ + √V_U, V_U = Σ_P H_q² c_q² S_q² + Σ_N G_r² c_r² S_r² + Σ_P Σ_N H_qr c_q c_r S_q S_r,
    /// with G = 1 − 1/F(α: n, ∞), H = 1/F(1 − α: n, ∞) − 1,
    /// G_qr = [(F(α: n_q, n_r) − 1)² − G_q² F(α: n_q, n_r)² − H_r²] / F(α: n_q, n_r),
    /// H_qr = [(1 − F(1 − α: n_q, n_r))² − H_q² F(1 − α: n_q, n_r)² − G_r²] / F(1 − α: n_q, n_r),
    /// G*_qt = [(1 − 1/F(α: n_q + n_t, ∞))² (n_q + n_t)²/(n_q n_t) − G_q² n_q/n_t − G_t² n_t/n_q] / (P − 1).
    /// </summary>
    public class TBGJLVarianceComponentEstimator : VarianceComponentEstimator
    {
        public TBGJLVarianceComponentEstimator(IList<MeanSquare> terms, ConfidenceLevel level, Bounds bounds = Bounds.Both)
            : base(terms)
        {
            double aLower, aUpper;
            TailProbabilities(level, bounds, out aLower, out aUpper);
            List<MeanSquare> p = terms.Where(t => t.C > 0).ToList();
            List<MeanSquare> n = terms.Where(t => t.C < 0).ToList();
            double lower = 0, upper = double.PositiveInfinity;
            if (aLower > 0)
            {
                double a = aLower, v = 0;
                foreach (MeanSquare q in p)
                    v += Sq(G(a, q.DF) * q.C * q.MS);
                foreach (MeanSquare r in n)
                    v += Sq(H(a, r.DF) * r.C * r.MS);
                foreach (MeanSquare q in p)
                    foreach (MeanSquare r in n)
                    {
                        double f = F(a, q.DF, r.DF);
                        double gqr = (Sq(f - 1) - Sq(G(a, q.DF) * f) - Sq(H(a, r.DF))) / f;
                        v += gqr * q.C * -r.C * q.MS * r.MS;
                    }
                for (int i = 0; i < p.Count; i++)
                    for (int j = i + 1; j < p.Count; j++)
                    {
                        double nq = p[i].DF, nt = p[j].DF;
                        double gs = (Sq(1 - 1 / FInfinity(a, nq + nt)) * Sq(nq + nt) / (nq * nt) - Sq(G(a, nq)) * nq / nt - Sq(G(a, nt)) * nt / nq) / (p.Count - 1);
                        v += gs * p[i].C * p[j].C * p[i].MS * p[j].MS;
                    }
                lower = Estimate - Math.Sqrt(Math.Max(0, v));
            }
            if (aUpper > 0)
            {
                double a = aUpper, v = 0;
                foreach (MeanSquare q in p)
                    v += Sq(H(a, q.DF) * q.C * q.MS);
                foreach (MeanSquare r in n)
                    v += Sq(G(a, r.DF) * r.C * r.MS);
                foreach (MeanSquare q in p)
                    foreach (MeanSquare r in n)
                    {
                        double f = F(1 - a, q.DF, r.DF);
                        double hqr = (Sq(1 - f) - Sq(H(a, q.DF) * f) - Sq(G(a, r.DF))) / f;
                        v += hqr * q.C * -r.C * q.MS * r.MS;
                    }
                upper = Estimate + Math.Sqrt(Math.Max(0, v));
            }
            SetInterval(level, lower, Math.Max(0, upper));
        }

        private static double Sq(double x) { return x * x; }
    }
}
