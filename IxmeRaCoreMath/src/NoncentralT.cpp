// Noncentral t distribution with v degrees of freedom and noncentrality ncp.
//
// T = (Z + ncp) / S with Z standard normal and S = sqrt(χ²_v / v), so
//     P(T <= x) = E[Φ(x S - ncp)],  P(T > x) = E[Φ(ncp - x S)],  f(x) = E[S φ(x S - ncp)].
// Boost's series lose all relative accuracy in the far tails (results of 0, negative values, or
// many orders of magnitude off below about 1e-15), so for v >= 1 these expectations are integrated
// directly: the log of each integrand is concave in s, so its peak is found first and the integral
// is taken around it, scaled by the peak value. Below one degree of freedom the chi density is
// unbounded at 0 and Boost is used.
#include "Common.h"
#include "Integration.h"

#include <boost/math/distributions/non_central_t.hpp>
#include <boost/math/special_functions/gamma.hpp>
#include <boost/math/special_functions/log1p.hpp>
#include <boost/math/tools/minima.hpp>
#include <boost/math/tools/roots.hpp>
#include <boost/math/quadrature/gauss.hpp>

using namespace boost::math;
using ixm::Policy;
using ixm::LogPhi;
using ixm::LogChiDensity;
using ixm::Refine;

namespace
{
    // ∫_0^∞ exp(h(s)) ds for a concave h, with the peak searched on (0, top].
    template <class H> double IntegrateConcave(H h, double top)
    {
        // h is unimodal in u = ln s as well. Stepping down from the top in steps of 1 brackets the
        // peak between the neighbours of the highest step (a plateau near s = 0 can't hold a
        // search), and Brent's method then finds it to full relative precision, even near 0.
        double uTop = std::log(top), best = -ixm::Inf, uBest = uTop;
        for (double u = uTop; u >= -690; u -= 1)
        {
            double hu = h(std::exp(u));
            if (hu > best) { best = hu; uBest = u; }
            else if (hu < best) break;
        }
        std::uintmax_t it = 200;
        auto peak = tools::brent_find_minima([&](double u) { return -h(std::exp(u)); },
                                             std::max(uBest - 1, -690.0), std::min(uBest + 1, uTop), 52, it);
        double s0 = std::exp(peak.first), h0 = -peak.second;
        if (best > h0) { s0 = std::exp(uBest); h0 = best; }
        if (!std::isfinite(h0)) return h0 == -ixm::Inf ? 0 : ixm::NaN;

        // The integral covers where the integrand is within e^-80 of its peak.
        const double drop = 80;
        auto below = [&](double s) { return h(s) < h0 - drop; };
        double lo = 0;
        if (below(0) || !std::isfinite(h(0)))
        {
            double a = 0, b = s0;
            for (int i = 0; i < 200 && b - a > 1e-15 * s0; ++i) { double m = (a + b) / 2; (below(m) ? a : b) = m; }
            lo = a;
        }
        double step = std::max(s0, 1e-3), hi = s0 + step;
        while (!below(hi) && std::isfinite(hi)) { step *= 2; hi = s0 + step; }
        {
            double a = s0, b = hi;
            for (int i = 0; i < 200 && b - a > 1e-15 * hi; ++i) { double m = (a + b) / 2; (below(m) ? b : a) = m; }
            hi = b;
        }

        // Equal panels give a first estimate; each panel is then halved until its halves agree
        // with it to a relative 1e-14 of that estimate.
        auto f = [&](double s) { double e = h(s) - h0; return std::isfinite(e) ? std::exp(e) : 0.0; };
        const int panels = 16;
        double a[2 * panels], b[2 * panels], q[2 * panels], I = 0;
        for (int i = 0; i < panels; ++i)
        {
            a[i] = lo + (s0 - lo) * i / panels; b[i] = lo + (s0 - lo) * (i + 1) / panels;
            a[panels + i] = s0 + (hi - s0) * i / panels; b[panels + i] = s0 + (hi - s0) * (i + 1) / panels;
        }
        for (int i = 0; i < 2 * panels; ++i) I += q[i] = quadrature::gauss<double, 20>::integrate(f, a[i], b[i]);
        double sum = 0;
        for (int i = 0; i < 2 * panels; ++i) sum += Refine(f, a[i], b[i], q[i], 1e-14 * I, 20);
        I = sum;
        return std::exp(h0 + std::log(I));
    }

    // A search limit for the peak: h(s) >= h(1) bounds it by (s^2 - 1)/2 <= (x - ncp)^2/2 + 30.
    double Top(double x, double ncp)
    {
        return 2 + std::sqrt(61 + (x - ncp) * (x - ncp));
    }

    bool UseBoost(double v) { return v < 1; }

    double Cdf(double x, double v, double ncp, bool complement)
    {
        if (std::isnan(x) || std::isnan(v) || std::isnan(ncp) || !(v > 0) || !std::isfinite(ncp)) return ixm::NaN;
        if (x == ixm::Inf) return complement ? 0 : 1;
        if (x == -ixm::Inf) return complement ? 1 : 0;
        if (v > 1e15) return complement ? ixm::PhiC(x - ncp) : ixm::Phi(x - ncp);
        if (UseBoost(v))
        {
            non_central_t_distribution<double, Policy> d(v, ncp);
            return complement ? cdf(boost::math::complement(d, x)) : cdf(d, x);
        }
        // Each tail is an integral of its own, so neither is formed as 1 minus the other.
        LogChiDensity logf(v);
        return IntegrateConcave([&](double s) {
            return logf(s) + LogPhi(complement ? ncp - x * s : x * s - ncp);
        }, Top(x, ncp));
    }
}

IXM_EXPORT double NoncentralTPDF(double x, double v, double ncp)
{
    try
    {
        if (std::isnan(x) || std::isnan(v) || std::isnan(ncp) || !(v > 0) || !std::isfinite(ncp)) return ixm::NaN;
        if (std::isinf(x)) return 0;
        if (v > 1e15) return ixm::phi(x - ncp);
        if (UseBoost(v)) return pdf(non_central_t_distribution<double, Policy>(v, ncp), x);
        LogChiDensity logf(v);
        return IntegrateConcave([&](double s) {
            double z = x * s - ncp;
            return logf(s) + std::log(s) - 0.5 * z * z - 0.5 * std::log(2 * M_PI);
        }, Top(x, ncp));
    }
    catch (...) { return ixm::NaN; }
}

IXM_EXPORT double NoncentralTCDF(double x, double v, double ncp, int complement)
{
    try { return Cdf(x, v, ncp, complement != 0); }
    catch (...) { return ixm::NaN; }
}

// The x with P(T <= x) = p, or P(T > x) = p for the complement.
IXM_EXPORT double NoncentralTICDF(double p, double v, double ncp, int complement)
{
    try
    {
        if (std::isnan(p) || p < 0 || p > 1 || std::isnan(v) || !(v > 0) || !std::isfinite(ncp)) return ixm::NaN;
        if (p == 0) return complement ? ixm::Inf : -ixm::Inf;
        if (p == 1) return complement ? -ixm::Inf : ixm::Inf;
        if (UseBoost(v))
        {
            non_central_t_distribution<double, Policy> d(v, ncp);
            return complement ? quantile(boost::math::complement(d, p)) : quantile(d, p);
        }

        // P(T <= x) - p rises with x (P(T > x) - p falls); the root is bracketed around a first
        // guess and then refined.
        auto g = [&](double x) { return complement ? p - Cdf(x, v, ncp, true) : Cdf(x, v, ncp, false) - p; };
        double x0;
        try
        {
            non_central_t_distribution<double, Policy> d(v, ncp);
            x0 = complement ? quantile(boost::math::complement(d, p)) : quantile(d, p);
        }
        catch (...) { x0 = ncp; }
        if (!std::isfinite(x0)) x0 = ncp;

        double step = 0.1 * (std::fabs(x0) + 1), a = x0, b = x0;
        double ga = g(a), gb = ga;
        if (ga == 0) return a;
        if (ga < 0) { do { a = b; ga = gb; b = b + step; step *= 2; gb = g(b); } while (gb < 0 && std::isfinite(b)); }
        else { do { b = a; gb = ga; a = a - step; step *= 2; ga = g(a); } while (ga > 0 && std::isfinite(a)); }
        if (gb == 0) return b;
        if (ga == 0) return a;

        std::uintmax_t it = 200;
        auto r = tools::toms748_solve(g, a, b, ga, gb, tools::eps_tolerance<double>(50), it, Policy());
        return (r.first + r.second) / 2;
    }
    catch (...) { return ixm::NaN; }
}
