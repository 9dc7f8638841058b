// Quantiles of a discrete distribution on the integers lo..hi, found by bisection on its CDF.
#pragma once

#include <cmath>
#include <functional>

namespace ixm
{
    // g is the CDF (complement 0) or the complement P(X > x) (complement 1). Rounding 1 gives the
    // smallest x with CDF(x) >= p, or with P(X > x) <= p; rounding 0 gives the largest x with
    // CDF(x) <= p, or with P(X > x) >= p, which is lo - 1 when no x of the support qualifies.
    inline double DiscreteQuantile(const std::function<double(double)>& g, double p,
                                   double lo, double hi, int complement, int rounding)
    {
        auto reached = [&](double x) { double v = g(x); return complement ? v <= p : v >= p; };

        // An unbounded support is searched up to the first x that reaches p.
        if (std::isinf(hi))
        {
            double step = 16;
            hi = lo + step;
            while (!reached(hi)) { step *= 2; hi = lo + step; }
        }

        double x;
        if (reached(lo)) x = lo;
        else
        {
            // reached(hi) holds at the top of the support, and never at a.
            double a = lo, b = hi;
            while (b - a > 1)
            {
                double mid = std::floor(a + (b - a) / 2);
                if (reached(mid)) b = mid; else a = mid;
            }
            x = b;
        }

        if (rounding || g(x) == p) return x;
        return x - 1;
    }
}
