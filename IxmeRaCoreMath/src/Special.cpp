// Special functions and the univariate distributions that Boost.Math holds: each export hands the
// work to Boost with the error policy of Common.h (NaN for invalid arguments, never an exception).
#include "Common.h"
#include "Discrete.h"

#include <boost/math/special_functions/beta.hpp>
#include <boost/math/special_functions/gamma.hpp>
#include <boost/math/special_functions/log1p.hpp>
#include <boost/math/distributions/normal.hpp>
#include <boost/math/distributions/students_t.hpp>
#include <boost/math/distributions/non_central_t.hpp>
#include <boost/math/distributions/chi_squared.hpp>
#include <boost/math/distributions/fisher_f.hpp>
#include <boost/math/distributions/beta.hpp>
#include <boost/math/distributions/gamma.hpp>
#include <boost/math/distributions/binomial.hpp>
#include <boost/math/distributions/poisson.hpp>
#include <boost/math/distributions/hypergeometric.hpp>

using namespace boost::math;
using ixm::Policy;

namespace
{
    // The value of a Boost distribution function, or its complement.
    template <class D> double Cdf(const D& d, double x, int complement)
    {
        return complement ? cdf(boost::math::complement(d, x)) : cdf(d, x);
    }

    template <class D> double Quantile(const D& d, double p, int complement)
    {
        return complement ? quantile(boost::math::complement(d, p)) : quantile(d, p);
    }

    bool IsInteger(double x) { return std::floor(x) == x; }
}

// beta function

IXM_EXPORT double Beta(double a, double b) { IXM_GUARD(beta(a, b, Policy())); }

// d/dx of the regularized incomplete beta I_x(a, b), the beta density at x.
IXM_EXPORT double BetaDerivative(double a, double b, double x) { IXM_GUARD(ibeta_derivative(a, b, x, Policy())); }

IXM_EXPORT double BetaRegularized(double a, double b, double x) { IXM_GUARD(ibeta(a, b, x, Policy())); }

IXM_EXPORT double BetaRegularizedC(double a, double b, double x) { IXM_GUARD(ibetac(a, b, x, Policy())); }

IXM_EXPORT double InverseBetaRegularized(double a, double b, double p) { IXM_GUARD(ibeta_inv(a, b, p, Policy())); }

IXM_EXPORT double InverseBetaRegularizedC(double a, double b, double q) { IXM_GUARD(ibetac_inv(a, b, q, Policy())); }

// x with I_x(a, b) = p, and y = 1 - x computed without cancellation.
IXM_EXPORT void InverseBetaRegularized2(double a, double b, double p, double* x, double* y)
{
    try { *x = ibeta_inv(a, b, p, y, Policy()); }
    catch (...) { *x = *y = ixm::NaN; }
}

IXM_EXPORT void InverseBetaRegularizedC2(double a, double b, double q, double* x, double* y)
{
    try { *x = ibetac_inv(a, b, q, y, Policy()); }
    catch (...) { *x = *y = ixm::NaN; }
}


// gamma function

// d/dx of the regularized lower incomplete gamma P(a, x).
IXM_EXPORT double GammaDerivative(double a, double x) { IXM_GUARD(gamma_p_derivative(a, x, Policy())); }

IXM_EXPORT double GammaRegularized(double a, double x) { IXM_GUARD(gamma_p(a, x, Policy())); }

IXM_EXPORT double GammaRegularizedC(double a, double x) { IXM_GUARD(gamma_q(a, x, Policy())); }

IXM_EXPORT double InverseGammaRegularized(double a, double p) { IXM_GUARD(gamma_p_inv(a, p, Policy())); }

IXM_EXPORT double InverseGammaRegularizedC(double a, double q) { IXM_GUARD(gamma_q_inv(a, q, Policy())); }

// ln|Γ(x)|.
IXM_EXPORT double GammaLn(double x) { IXM_GUARD(lgamma(x, Policy())); }

IXM_EXPORT double Gamma(double x) { IXM_GUARD(tgamma(x, Policy())); }

IXM_EXPORT double LogXplus1(double x) { IXM_GUARD(log1p(x, Policy())); }

// Two-sided p-value of a t statistic x with df degrees of freedom: P(|T| >= |x|).
IXM_EXPORT double Test(double df, double x)
{
    IXM_GUARD(2 * cdf(complement(students_t_distribution<double, Policy>(df), std::fabs(x))));
}


// Discrete Univariate Distributions

// Binomial: x successes out of n trials, each with probability ps. Non-integer x has no mass, and
// the CDF at x is the CDF at floor(x); the complement is P(X > x).
IXM_EXPORT double BinomialPDF(double x, double n, double ps)
{
    if (std::isnan(x)) return ixm::NaN;
    if (!IsInteger(x) || x < 0 || x > n) return 0;
    IXM_GUARD(pdf(binomial_distribution<double, Policy>(n, ps), x));
}

IXM_EXPORT double BinomialCDF(double x, double n, double ps, int complement)
{
    if (std::isnan(x)) return ixm::NaN;
    x = std::floor(x);
    if (x < 0) return complement ? 1 : 0;
    if (x >= n) return complement ? 0 : 1;
    IXM_GUARD(Cdf(binomial_distribution<double, Policy>(n, ps), x, complement));
}

// rounding 1 rounds the quantile up (smallest x with CDF(x) >= p, or CCDF(x) <= q), rounding 0
// rounds it down (largest x with CDF(x) <= p, or CCDF(x) >= q; -1 where none in the support has).
IXM_EXPORT double BinomialICDF(double p, double n, double ps, int complement, int rounding)
{
    try
    {
        binomial_distribution<double, Policy> d(n, ps);
        if (std::isnan(p) || p < 0 || p > 1 || std::isnan(mean(d))) return ixm::NaN;
        return ixm::DiscreteQuantile([&](double x) { return BinomialCDF(x, n, ps, complement); },
                                     p, 0, std::floor(n), complement, rounding);
    }
    catch (...) { return ixm::NaN; }
}

// The success probability ps for which a binomial(n, ps) has CDF(x) = p (limit 1), or CCDF(x) =
// P(X > x) = p (limit 0). P(X <= x) = 1 - I_ps(x + 1, n - x), so ps comes from the inverse beta.
IXM_EXPORT double BinomialPS(double p, double x, double n, int limit)
{
    if (std::isnan(p) || std::isnan(x) || std::isnan(n) || p < 0 || p > 1) return ixm::NaN;
    x = std::floor(x);
    // All the mass is at or below x for every ps, or above it for none.
    if (x >= n) return 1;
    if (x < 0) return 0;
    IXM_GUARD(limit ? ibetac_inv(x + 1, n - x, p, Policy()) : ibeta_inv(x + 1, n - x, p, Policy()));
}

// Poisson with mean lambda.
IXM_EXPORT double PoissonPDF(double x, double lambda)
{
    if (std::isnan(x)) return ixm::NaN;
    if (!IsInteger(x) || x < 0) return 0;
    IXM_GUARD(pdf(poisson_distribution<double, Policy>(lambda), x));
}

IXM_EXPORT double PoissonCDF(double x, double lambda, int complement)
{
    if (std::isnan(x)) return ixm::NaN;
    x = std::floor(x);
    if (x < 0) return complement ? 1 : 0;
    if (std::isinf(x)) return complement ? 0 : 1;
    IXM_GUARD(Cdf(poisson_distribution<double, Policy>(lambda), x, complement));
}

IXM_EXPORT double PoissonICDF(double p, double lambda, int complement, int rounding)
{
    try
    {
        poisson_distribution<double, Policy> d(lambda);
        if (std::isnan(p) || p < 0 || p > 1 || std::isnan(mean(d))) return ixm::NaN;
        return ixm::DiscreteQuantile([&](double x) { return PoissonCDF(x, lambda, complement); },
                                     p, 0, ixm::Inf, complement, rounding);
    }
    catch (...) { return ixm::NaN; }
}

// Hypergeometric: k successes in r draws from a population of N holding n successes (the
// distribution is symmetric in r and n).
namespace
{
    bool HypergeometricArgs(double r, double n, double N)
    {
        return IsInteger(r) && IsInteger(n) && IsInteger(N) && r >= 0 && n >= 0 && r <= N && n <= N;
    }
}

IXM_EXPORT double HypergeometricPDF(double k, double r, double n, double N)
{
    if (std::isnan(k) || !HypergeometricArgs(r, n, N)) return ixm::NaN;
    if (!IsInteger(k) || k < std::max(0.0, r + n - N) || k > std::min(r, n)) return 0;
    IXM_GUARD(pdf(hypergeometric_distribution<double, Policy>((unsigned)n, (unsigned)r, (unsigned)N), (unsigned)k));
}

IXM_EXPORT double HypergeometricCDF(double k, double r, double n, double N, int complement)
{
    if (std::isnan(k) || !HypergeometricArgs(r, n, N)) return ixm::NaN;
    k = std::floor(k);
    if (k < std::max(0.0, r + n - N)) return complement ? 1 : 0;
    if (k >= std::min(r, n)) return complement ? 0 : 1;
    hypergeometric_distribution<double, Policy> d((unsigned)n, (unsigned)r, (unsigned)N);
    IXM_GUARD(complement ? cdf(boost::math::complement(d, (unsigned)k)) : cdf(d, (unsigned)k));
}

// The smallest k with CDF(k) >= p, or with P(X > k) <= p for the complement.
IXM_EXPORT double HypergeometricICDF(double p, double r, double n, double N, int complement)
{
    if (std::isnan(p) || p < 0 || p > 1 || !HypergeometricArgs(r, n, N)) return ixm::NaN;
    try
    {
        return ixm::DiscreteQuantile([&](double k) { return HypergeometricCDF(k, r, n, N, complement); },
                                     p, std::max(0.0, r + n - N), std::min(r, n), complement, 1);
    }
    catch (...) { return ixm::NaN; }
}


// Continuous Univariate Distributions

IXM_EXPORT double StudentTPDF(double x, double v) { IXM_GUARD(pdf(students_t_distribution<double, Policy>(v), x)); }

IXM_EXPORT double StudentTCDF(double x, double v, int complement) { IXM_GUARD(Cdf(students_t_distribution<double, Policy>(v), x, complement)); }

IXM_EXPORT double StudentTICDF(double p, double v, int complement) { IXM_GUARD(Quantile(students_t_distribution<double, Policy>(v), p, complement)); }

IXM_EXPORT double ChiSquaredPDF(double x, double v) { IXM_GUARD(pdf(chi_squared_distribution<double, Policy>(v), x)); }

IXM_EXPORT double ChiSquaredCDF(double x, double v, int complement) { IXM_GUARD(Cdf(chi_squared_distribution<double, Policy>(v), x, complement)); }

IXM_EXPORT double ChiSquaredICDF(double p, double v, int complement) { IXM_GUARD(Quantile(chi_squared_distribution<double, Policy>(v), p, complement)); }

IXM_EXPORT double FisherFPDF(double x, double v1, double v2) { IXM_GUARD(pdf(fisher_f_distribution<double, Policy>(v1, v2), x)); }

IXM_EXPORT double FisherFCDF(double x, double v1, double v2, int complement) { IXM_GUARD(Cdf(fisher_f_distribution<double, Policy>(v1, v2), x, complement)); }

IXM_EXPORT double FisherFICDF(double p, double v1, double v2, int complement) { IXM_GUARD(Quantile(fisher_f_distribution<double, Policy>(v1, v2), p, complement)); }

IXM_EXPORT double BetaPDF(double x, double alpha, double beta) { IXM_GUARD(pdf(beta_distribution<double, Policy>(alpha, beta), x)); }

IXM_EXPORT double BetaCDF(double x, double alpha, double beta, int complement) { IXM_GUARD(Cdf(beta_distribution<double, Policy>(alpha, beta), x, complement)); }

IXM_EXPORT double BetaICDF(double p, double alpha, double beta, int complement) { IXM_GUARD(Quantile(beta_distribution<double, Policy>(alpha, beta), p, complement)); }

// Gamma with shape k and scale θ: density x^(k-1) e^(-x/θ) / (Γ(k) θ^k).
IXM_EXPORT double GammaPDF(double x, double shape, double scale) { IXM_GUARD(pdf(gamma_distribution<double, Policy>(shape, scale), x)); }

IXM_EXPORT double GammaCDF(double x, double shape, double scale, int complement) { IXM_GUARD(Cdf(gamma_distribution<double, Policy>(shape, scale), x, complement)); }

IXM_EXPORT double GammaICDF(double p, double shape, double scale, int complement) { IXM_GUARD(Quantile(gamma_distribution<double, Policy>(shape, scale), p, complement)); }

// Normal with the given mean and standard deviation (scale).
IXM_EXPORT double NormalPDF(double x, double mean, double scale) { IXM_GUARD(pdf(normal_distribution<double, Policy>(mean, scale), x)); }

IXM_EXPORT double NormalCDF(double x, double mean, double scale, int complement) { IXM_GUARD(Cdf(normal_distribution<double, Policy>(mean, scale), x, complement)); }

IXM_EXPORT double NormalICDF(double p, double mean, double scale, int complement) { IXM_GUARD(Quantile(normal_distribution<double, Policy>(mean, scale), p, complement)); }

