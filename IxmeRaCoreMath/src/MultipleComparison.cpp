// The multiple-comparison distributions MCa (all pairwise, Tukey), MCb (one-sided, comparisons with
// the best or with a control) and MCc (two-sided, comparisons with a control: Dunnett; the
// studentized maximum modulus when every lambda is 0), each over k variates with df degrees of
// freedom and one lambda per variate (lambda holds at least k values).
//
// Z_1..Z_k are standard normal, S = sqrt(χ²_df / df) is independent of them, and for x >= 0:
//   MCb: Z_i = λ_i Z_0 + sqrt(1 - λ_i²) W_i (correlations λ_i λ_j), F(x) = P(max_i Z_i <= x S)
//        = E ∫ φ(z) Π_i Φ((xS - λ_i z) / sqrt(1 - λ_i²)) dz;
//   MCc: the same Z_i, F(x) = P(max_i |Z_i| <= x S)
//        = E ∫ φ(z) Π_i [Φ((xS - λ_i z)/σ_i) - Φ((-xS - λ_i z)/σ_i)] dz;
//   MCa: Z_i independent, F(x) = P(|Z_i - Z_j| <= (λ_i + λ_j) x S for all i < j): the intervals
//        Z_i ± λ_i x S then meet pairwise, hence share a point, and conditioning on the interval
//        with the highest lower end gives
//        F(x) = E Σ_i ∫ φ(z) Π_{j≠i} [Φ(z - (λ_i - λ_j) xS) - Φ(z - (λ_i + λ_j) xS)] dz.
//        With every λ_i = 1/√2 this is the studentized range: F(x) = P(range / S <= √2 x).
// The complement is 1 - F, formed inside the integrals for MCb and MCc so that small upper tails
// keep their relative accuracy.
#include "Common.h"
#include "Integration.h"

#include <boost/math/tools/roots.hpp>

#include <algorithm>
#include <vector>

using ixm::Policy;

namespace
{
    enum Kind { PairwiseA, OneSidedB, TwoSidedC };

    struct MC
    {
        Kind kind;
        int k;
        double df;
        std::vector<double> lambda, sigma;
        bool equal;

        MC(Kind kind, int k, double df, const double* l) : kind(kind), k(k), df(df), equal(true)
        {
            for (int i = 0; i < k; ++i)
            {
                lambda.push_back(l[i]);
                sigma.push_back(std::sqrt(std::max(0.0, 1 - l[i] * l[i])));
                if (l[i] != l[0]) equal = false;
            }
        }

        bool Valid() const
        {
            if (k < 1 || std::isnan(df) || !(df > 0)) return false;
            for (double l : lambda)
                if (!std::isfinite(l) || (kind == PairwiseA ? l <= 0 : std::fabs(l) >= 1)) return false;
            return true;
        }

        double MaxAbsLambda() const
        {
            double m = 0;
            for (double l : lambda) m = std::max(m, std::fabs(l));
            return m;
        }
    };

    const double OuterTol = 1e-10;

    // The probability for a fixed scale, w = x s, or its complement.
    double Inner(const MC& m, double w, bool complement)
    {
        if (m.kind == PairwiseA)
        {
            if (m.k == 1) return complement ? 0 : 1;
            if (w <= 0) return complement ? 1 : 0;
            auto term = [&](int i) {
                auto f = [&](double z) {
                    double p = ixm::phi(z);
                    for (int j = 0; j < m.k && p > 0; ++j)
                        if (j != i)
                            p *= ixm::PhiInterval(z - (m.lambda[i] + m.lambda[j]) * w, z - (m.lambda[i] - m.lambda[j]) * w);
                    return p;
                };
                return ixm::Panels(f, -9.0, 9.0, 12);
            };
            double F = 0;
            if (m.equal) F = m.k * term(0);
            else for (int i = 0; i < m.k; ++i) F += term(i);
            F = std::min(1.0, F);
            return complement ? 1 - F : F;
        }

        if (m.kind == TwoSidedC && w <= 0) return complement ? 1 : 0;

        // ln of the conditional probability given Z_0 = z; its complement is -expm1 of it.
        auto logP = [&](double z) {
            double l = 0;
            for (int i = 0; i < m.k; ++i)
            {
                double hi = (w - m.lambda[i] * z) / m.sigma[i];
                if (m.kind == OneSidedB) l += ixm::LogPhi(hi);
                else
                {
                    double lo = (-w - m.lambda[i] * z) / m.sigma[i];
                    double q = ixm::PhiC(hi) + ixm::Phi(lo);
                    l += q < 0.5 ? std::log1p(-q) : std::log(ixm::PhiInterval(lo, hi));
                }
            }
            return l;
        };
        auto f = [&](double z) {
            double l = logP(z);
            return ixm::phi(z) * (complement ? -std::expm1(l) : std::exp(l));
        };
        // The complement's mass lies around z = ±λ w, the distribution's around 0.
        double r = 9 + std::fabs(w) * m.MaxAbsLambda();
        return std::min(1.0, std::max(0.0, ixm::Panels(f, -r, r, (int)std::ceil(r / 1.5))));
    }

    // E[g(S)] for S = sqrt(χ²_df / df), over where the density is within e^-70 of its peak.
    template <class G> double Studentize(double df, G g)
    {
        if (df > 1e15) return g(1.0);
        const double drop = 70;
        if (df >= 1)
        {
            ixm::LogChiDensity logf(df);
            double mode = std::sqrt((df - 1) / df), top = logf(std::max(mode, 1e-300));
            auto below = [&](double s) { return !(logf(s) >= top - drop); };
            double lo = 0;
            if (mode > 0)
            {
                double a = 0, b = mode;
                for (int i = 0; i < 200 && b - a > 1e-15 * mode; ++i) { double c = (a + b) / 2; (below(c) ? a : b) = c; }
                lo = a;
            }
            double step = std::max(1.0, mode), hi = mode + step;
            while (!below(hi)) { step *= 2; hi = mode + step; }
            {
                double a = mode, b = hi;
                for (int i = 0; i < 200 && b - a > 1e-15 * b; ++i) { double c = (a + b) / 2; (below(c) ? b : a) = c; }
                hi = b;
            }
            return ixm::Adaptive([&](double s) { double l = logf(s); return l > -745 ? std::exp(l) * g(s) : 0.0; },
                                 lo, hi, OuterTol);
        }
        // Below one degree of freedom the density is unbounded at 0; with s = t^(1/df) the
        // integrand in t is 2 (df/2)^(df/2) / (df Γ(df/2)) e^(-df s²/2) g(s).
        double c = std::log(2.0) + (df / 2) * std::log(df / 2) - ixm::lgamma(df / 2, Policy()) - std::log(df);
        double tHi = std::pow(std::sqrt(2 * (drop + 10) / df), df);
        return ixm::Adaptive([&](double t) { double s = std::pow(t, 1 / df); return std::exp(c - df * s * s / 2) * g(s); },
                             0.0, tHi, OuterTol);
    }

    double Cdf(const MC& m, double x, bool complement)
    {
        if (std::isnan(x) || !m.Valid()) return ixm::NaN;
        if (x == ixm::Inf) return complement ? 0 : 1;
        if (x == -ixm::Inf || (x <= 0 && m.kind != OneSidedB)) return complement ? 1 : 0;
        double F = Studentize(m.df, [&](double s) { return Inner(m, x * s, complement); });
        return std::min(1.0, std::max(0.0, F));
    }

    // The x with F(x) = p, or 1 - F(x) = p for the complement.
    double Quantile(const MC& m, double p, bool complement)
    {
        if (std::isnan(p) || p < 0 || p > 1 || !m.Valid()) return ixm::NaN;
        if (complement ? p == 1 : p == 0) return m.kind == OneSidedB ? -ixm::Inf : 0;
        if (complement ? p == 0 : p == 1) return ixm::Inf;

        // g rises with x.
        auto g = [&](double x) { return complement ? p - Cdf(m, x, true) : Cdf(m, x, false) - p; };
        double a = 0, ga = g(a);
        if (ga == 0) return a;
        if (ga > 0)
        {
            if (m.kind != OneSidedB) return 0;
            double b = a, gb = ga, step = 1;
            do { b = a; gb = ga; a -= step; step *= 2; ga = g(a); } while (ga > 0 && a > -1e10);
            if (ga > 0) return -ixm::Inf;
            std::uintmax_t it = 200;
            auto r = boost::math::tools::toms748_solve(g, a, b, ga, gb, boost::math::tools::eps_tolerance<double>(44), it, Policy());
            return (r.first + r.second) / 2;
        }
        double b = 1, gb = g(b), step = 1;
        while (gb < 0 && b < 1e10) { a = b; ga = gb; step *= 2; b += step; gb = g(b); }
        if (gb < 0) return ixm::Inf;
        if (gb == 0) return b;
        std::uintmax_t it = 200;
        auto r = boost::math::tools::toms748_solve(g, a, b, ga, gb, boost::math::tools::eps_tolerance<double>(44), it, Policy());
        return (r.first + r.second) / 2;
    }

    double CdfExport(Kind kind, double x, int k, double df, const double* lambda, int complement)
    {
        try { return lambda == nullptr || k < 1 ? ixm::NaN : Cdf(MC(kind, k, df, lambda), x, complement != 0); }
        catch (...) { return ixm::NaN; }
    }

    double QuantileExport(Kind kind, double q, int k, double df, const double* lambda, int complement)
    {
        try { return lambda == nullptr || k < 1 ? ixm::NaN : Quantile(MC(kind, k, df, lambda), q, complement != 0); }
        catch (...) { return ixm::NaN; }
    }
}

IXM_EXPORT double MCaCDF(double x, int k, double df, const double* lambda, int complement) { return CdfExport(PairwiseA, x, k, df, lambda, complement); }

IXM_EXPORT double MCaICDF(double q, int k, double df, const double* lambda, int complement) { return QuantileExport(PairwiseA, q, k, df, lambda, complement); }

IXM_EXPORT double MCbCDF(double x, int k, double df, const double* lambda, int complement) { return CdfExport(OneSidedB, x, k, df, lambda, complement); }

IXM_EXPORT double MCbICDF(double q, int k, double df, const double* lambda, int complement) { return QuantileExport(OneSidedB, q, k, df, lambda, complement); }

IXM_EXPORT double MCcCDF(double x, int k, double df, const double* lambda, int complement) { return CdfExport(TwoSidedC, x, k, df, lambda, complement); }

IXM_EXPORT double MCcICDF(double q, int k, double df, const double* lambda, int complement) { return QuantileExport(TwoSidedC, q, k, df, lambda, complement); }
