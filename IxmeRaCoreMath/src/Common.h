// IxmeRa.Core.Math: the native maths library that IxmeRa (Stdlib/Maths, Stdlib/Numerical) and
// IxmeRa.Core (LinearAlgebra, Optimizer, Distributions) call through DllImport.
//
// Every export is a plain C function; the C# declarations are the specification of each signature.
// A C# bool is marshalled as a 4-byte BOOL, so every `complement` flag arrives as an int.
#pragma once

#include <cmath>
#include <limits>

#define IXM_EXPORT extern "C" __attribute__((visibility("default")))

// Boost.Math reports errors through this policy instead of throwing: a C++ exception must never
// cross into the managed caller. Domain errors give NaN, overflow gives ±∞, and double is not
// promoted to long double (which is a slow software type on some targets).
#include <boost/math/policies/policy.hpp>

namespace ixm
{
    typedef boost::math::policies::policy<
        boost::math::policies::domain_error<boost::math::policies::errno_on_error>,
        boost::math::policies::pole_error<boost::math::policies::errno_on_error>,
        boost::math::policies::overflow_error<boost::math::policies::errno_on_error>,
        boost::math::policies::underflow_error<boost::math::policies::ignore_error>,
        boost::math::policies::denorm_error<boost::math::policies::ignore_error>,
        boost::math::policies::evaluation_error<boost::math::policies::errno_on_error>,
        boost::math::policies::rounding_error<boost::math::policies::errno_on_error>,
        boost::math::policies::indeterminate_result_error<boost::math::policies::errno_on_error>,
        boost::math::policies::promote_float<false>,
        boost::math::policies::promote_double<false>,
        boost::math::policies::discrete_quantile<boost::math::policies::integer_round_up>
    > Policy;

    const double NaN = std::numeric_limits<double>::quiet_NaN();
    const double Inf = std::numeric_limits<double>::infinity();

    // Standard normal lower tail Φ(x) and upper tail 1 - Φ(x), each accurate in its own tail.
    inline double Phi(double x) { return 0.5 * std::erfc(-x / M_SQRT2); }
    inline double PhiC(double x) { return 0.5 * std::erfc(x / M_SQRT2); }
    inline double phi(double x) { return std::exp(-0.5 * x * x) / std::sqrt(2 * M_PI); }

    // Φ(b) - Φ(a) for a <= b, taken from the tail where both values are small.
    inline double PhiInterval(double a, double b)
    {
        if (b <= a) return 0;
        if (a > 0) return PhiC(a) - PhiC(b);
        if (b < 0) return Phi(b) - Phi(a);
        return 1 - Phi(a) - PhiC(b);
    }
}

// Runs a Boost computation and turns any exception that still escapes into NaN.
#define IXM_GUARD(expr) do { try { return (expr); } catch (...) { return ixm::NaN; } } while (0)
