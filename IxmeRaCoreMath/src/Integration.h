// Pieces shared by the distributions that are integrated here rather than taken from Boost: the
// log normal tail, the density of a studentizing scale, and an adaptive Gauss-Legendre rule.
#pragma once

#include "Common.h"

#include <boost/math/special_functions/gamma.hpp>
#include <boost/math/special_functions/log1p.hpp>
#include <boost/math/quadrature/gauss.hpp>
#include <boost/math/quadrature/gauss_kronrod.hpp>

namespace ixm
{
    using boost::math::lgamma;
    using boost::math::log1pmx;
    namespace quadrature = boost::math::quadrature;

    // ln Φ(x), kept finite far into the lower tail through the Mills ratio continued fraction
    // R(z) = 1/(z + 1/(z + 2/(z + 3/(z + ...)))), Φ(-z) = φ(z) R(z).
    inline double LogPhi(double x)
    {
        if (x > 0) return std::log1p(-ixm::PhiC(x));
        if (x > -5) return std::log(ixm::Phi(x));
        double z = -x, r = z;
        for (int k = 120; k >= 1; --k) r = z + k / r;
        return -0.5 * z * z - 0.5 * std::log(2 * M_PI) - std::log(r);
    }

    // ln Γ(a) - [(a - 1/2) ln a - a + ln √(2π)], the Stirling series remainder.
    inline double StirlingRemainder(double a)
    {
        if (a < 10) return lgamma(a, Policy()) - ((a - 0.5) * std::log(a) - a + 0.5 * std::log(2 * M_PI));
        double r = 1 / (a * a);
        return (1.0 / 12 - r * (1.0 / 360 - r * (1.0 / 1260 - r * (1.0 / 1680 - r / 1188)))) / a;
    }

    // ln of the density of S = sqrt(χ²_v / v) at s > 0:
    //     ln 2 + (v/2) ln(v/2) - ln Γ(v/2) + (v - 1) ln s - v s²/2,
    // written around s = 1 (d = s - 1) so that nothing of size v cancels.
    struct LogChiDensity
    {
        double v, c;
        explicit LogChiDensity(double v) : v(v),
            c(std::log(2.0) + 0.5 * std::log(v / 2) - 0.5 * std::log(2 * M_PI) - StirlingRemainder(v / 2)) {}
        double operator()(double s) const
        {
            double d = s - 1;
            if (std::fabs(d) < 0.5) return c + v * (log1pmx(d, Policy()) - d * d / 2) - std::log(s);
            return c + (v == 1 ? 0 : (v - 1) * std::log(s)) - v * d * (s + 1) / 2;
        }
    };

    // Adaptive bisection of [a, b], whose Gauss-Legendre value is whole, to an absolute tolerance.
    template <class F> double Refine(F& f, double a, double b, double whole, double tol, int depth)
    {
        double m = (a + b) / 2;
        double l = quadrature::gauss<double, 20>::integrate(f, a, m);
        double r = quadrature::gauss<double, 20>::integrate(f, m, b);
        if (depth == 0 || std::fabs(l + r - whole) <= tol) return l + r;
        return Refine(f, a, m, l, tol, depth - 1) + Refine(f, m, b, r, tol, depth - 1);
    }

    // ∫_a^b f by a 20-point Gauss-Legendre rule on each of n equal panels.
    template <class F> double Panels(F f, double a, double b, int n)
    {
        double I = 0;
        for (int i = 0; i < n; ++i)
            I += quadrature::gauss<double, 20>::integrate(f, a + (b - a) * i / n, a + (b - a) * (i + 1) / n);
        return I;
    }

    // ∫_a^b f by adaptive Gauss-Kronrod to a tolerance relative to ∫|f|.
    template <class F> double Adaptive(F f, double a, double b, double tol, int depth = 10)
    {
        double err;
        return quadrature::gauss_kronrod<double, 15>::integrate(f, a, b, depth, tol, &err);
    }
}
