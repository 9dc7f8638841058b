// Fisher's noncentral hypergeometric distribution: x successes in n draws from a population of N
// holding m successes, each success weighted by the odds ratio:
//     P(x) ∝ C(m, x) C(N - m, n - x) odds^x,  max(0, n + m - N) <= x <= min(n, m).
// The probabilities are formed in logs and normalised over the whole support, which holds at
// most n + 1 values, so every sum is exact to rounding.
#include "Common.h"

#include <vector>

namespace
{
    struct FNC
    {
        int lo = 0, hi = -1;
        std::vector<double> p;

        FNC(int n, int m, int N, double odds)
        {
            if (N < 0 || n < 0 || m < 0 || n > N || m > N || std::isnan(odds) || odds < 0) return;
            lo = std::max(0, n + m - N);
            hi = std::min(n, m);
            p.assign(hi - lo + 1, 0.0);
            if (odds == 0) { p.front() = 1; return; }
            if (std::isinf(odds)) { p.back() = 1; return; }

            auto lchoose = [](double a, double b) { return std::lgamma(a + 1) - std::lgamma(b + 1) - std::lgamma(a - b + 1); };
            double lo_ = std::log(odds), top = -ixm::Inf;
            for (int x = lo; x <= hi; ++x)
            {
                p[x - lo] = lchoose(m, x) + lchoose(N - m, n - x) + x * lo_;
                top = std::max(top, p[x - lo]);
            }
            double sum = 0;
            for (double& v : p) sum += v = std::exp(v - top);
            for (double& v : p) v /= sum;
        }

        bool Valid() const { return hi >= lo; }

        // P(X <= x), or P(X > x) for the complement.
        double Cdf(int x, bool complement) const
        {
            if (x < lo) return complement ? 1 : 0;
            if (x >= hi) return complement ? 0 : 1;
            double s = 0;
            if (complement) for (int i = x + 1; i <= hi; ++i) s += p[i - lo];
            else for (int i = lo; i <= x; ++i) s += p[i - lo];
            return std::min(1.0, s);
        }
    };
}

// P(X <= x), or P(X > x) for the complement. The sums are exact to rounding, so no precision is
// needed to bound them.
IXM_EXPORT double FNCHypergeometricCDF(int x, int n, int m, int N, double odds, int complement, double /*precision*/)
{
    try
    {
        FNC d(n, m, N, odds);
        if (!d.Valid()) return ixm::NaN;
        return d.Cdf(x, complement != 0);
    }
    catch (...) { return ixm::NaN; }
}

// The smallest x with P(X <= x) >= p, or with P(X > x) <= p for the complement; a cumulative
// probability within a relative precision of p counts as reaching it, so that rounding in the sums
// does not move the quantile by a step.
IXM_EXPORT double FNCHypergeometricICDF(double p, int n, int m, int N, double odds, int complement, double precision)
{
    try
    {
        FNC d(n, m, N, odds);
        if (!d.Valid() || std::isnan(p) || p < 0 || p > 1) return ixm::NaN;
        double tol = std::isfinite(precision) && precision > 0 ? precision : 0;
        if (complement)
        {
            // P(X > x) for x from the top down; the answer is the lowest x still within p.
            int x = d.hi;
            double above = 0;
            while (x > d.lo && above + d.p[x - d.lo] <= p * (1 + tol)) above += d.p[x-- - d.lo];
            return x;
        }
        double below = 0;
        for (int x = d.lo; x < d.hi; ++x)
            if ((below += d.p[x - d.lo]) >= p * (1 - tol)) return x;
        return d.hi;
    }
    catch (...) { return ixm::NaN; }
}

// The mean and the variance of the distribution; the mean is also returned.
IXM_EXPORT double FNCHypergeometricMoments(int n, int m, int N, double odds, double* mean, double* variance)
{
    try
    {
        FNC d(n, m, N, odds);
        if (!d.Valid()) { *mean = *variance = ixm::NaN; return ixm::NaN; }
        double mu = 0, v = 0;
        for (int x = d.lo; x <= d.hi; ++x) mu += x * d.p[x - d.lo];
        for (int x = d.lo; x <= d.hi; ++x) v += (x - mu) * (x - mu) * d.p[x - d.lo];
        *mean = mu;
        *variance = v;
        return mu;
    }
    catch (...) { *mean = *variance = ixm::NaN; return ixm::NaN; }
}
