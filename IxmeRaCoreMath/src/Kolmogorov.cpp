// The one-sample Kolmogorov distribution: D_n = sup |F_n(x) - F(x)| for n observations from a
// continuous F; KolmogorovCDF(x, n) = P(D_n <= x).
//
// P(D_n < d) is exact from Durbin's matrix formula: with k = floor(n d) + 1, m = 2k - 1 and
// h = k - n d, it is n!/n^n times the (k, k) element of H^n for the m x m matrix H built below.
// A small upper tail is taken as 2 P(D_n^+ >= d) from the exact one-sided (Birnbaum-Tingey) sum,
// which is exact for d >= 1/2 and otherwise off by less than a relative P(D_n^+ >= d). Where the
// matrix grows too large (n d >= 200) and the tail is not small, the limiting distribution is used
// at the scaled point (sqrt(n) + 0.12 + 0.11/sqrt(n)) d.
#include "Common.h"

#include <boost/math/special_functions/binomial.hpp>
#include <boost/math/tools/roots.hpp>

#include <cblas.h>

#include <vector>

using ixm::Policy;

namespace
{
    const int MaxDurbinK = 200;

    // C = A B for m x m row-major matrices, with the power-of-10 exponents added.
    void Multiply(const std::vector<double>& A, int eA, const std::vector<double>& B, int eB,
                  std::vector<double>& C, int& eC, int m)
    {
        cblas_dgemm(CblasRowMajor, CblasNoTrans, CblasNoTrans, m, m, m, 1.0, A.data(), m, B.data(), m, 0.0, C.data(), m);
        eC = eA + eB;
        int c = m / 2;
        if (C[c * m + c] > 1e140)
        {
            for (double& v : C) v *= 1e-140;
            eC += 140;
        }
    }

    void Power(const std::vector<double>& A, int eA, std::vector<double>& V, int& eV, int m, long n)
    {
        if (n == 1) { V = A; eV = eA; return; }
        std::vector<double> half(m * m);
        int eHalf;
        Power(A, eA, half, eHalf, m, n / 2);
        Multiply(half, eHalf, half, eHalf, V, eV, m);
        if (n % 2 == 1)
        {
            std::vector<double> t(m * m);
            int eT;
            Multiply(A, eA, V, eV, t, eT, m);
            V.swap(t);
            eV = eT;
        }
    }

    // P(D_n < d) by Durbin's matrix.
    double Durbin(long n, double d)
    {
        double nd = n * d;
        int k = (int)nd + 1, m = 2 * k - 1;
        double h = k - nd;
        std::vector<double> H(m * m);
        for (int i = 0; i < m; ++i)
            for (int j = 0; j < m; ++j)
                H[i * m + j] = i - j + 1 >= 0 ? 1 : 0;
        for (int i = 0; i < m; ++i)
        {
            H[i * m] -= std::pow(h, i + 1);
            H[(m - 1) * m + i] -= std::pow(h, m - i);
        }
        H[(m - 1) * m] += 2 * h - 1 > 0 ? std::pow(2 * h - 1, m) : 0;
        for (int i = 0; i < m; ++i)
            for (int j = 0; j < m; ++j)
                for (int g = 1; g <= i - j + 1; ++g) H[i * m + j] /= g;

        std::vector<double> Q(m * m);
        int eQ;
        Power(H, 0, Q, eQ, m, n);
        double s = Q[(k - 1) * m + k - 1];
        for (long i = 1; i <= n; ++i)
        {
            s = s * i / n;
            if (s < 1e-140) { s *= 1e140; eQ -= 140; }
        }
        return s * std::pow(10.0, eQ);
    }

    // P(D_n^+ >= d) = d Σ_{j=0}^{floor(n(1-d))} C(n, j) (1 - d - j/n)^(n-j) (d + j/n)^(j-1).
    double SmirnovUpper(long n, double d)
    {
        long J = (long)std::floor(n * (1 - d));
        double sum = 0;
        for (long j = 0; j <= J; ++j)
        {
            double a = 1 - d - (double)j / n;
            if (a <= 0 && n - j > 0) continue;
            double l = std::lgamma(n + 1.0) - std::lgamma(j + 1.0) - std::lgamma(n - j + 1.0)
                     + (n - j > 0 ? (n - j) * std::log(a) : 0) + (j - 1) * std::log(d + (double)j / n);
            sum += std::exp(l);
        }
        return std::min(1.0, d * sum);
    }

    // The limiting distribution P(K <= t) of sqrt(n) D_n.
    double KolmogorovLimit(double t, bool complement)
    {
        if (t <= 0) return complement ? 1 : 0;
        if (t < 1)
        {
            double s = 0;
            for (int j = 1; j <= 20; ++j) s += std::exp(-(2 * j - 1) * (2 * j - 1) * M_PI * M_PI / (8 * t * t));
            double F = std::sqrt(2 * M_PI) / t * s;
            return complement ? 1 - F : F;
        }
        double s = 0;
        for (int j = 1; j <= 100; ++j) s += (j % 2 ? 2 : -2) * std::exp(-2.0 * j * j * t * t);
        return complement ? s : 1 - s;
    }

    double Cdf(double d, double nn, bool complement)
    {
        if (std::isnan(d) || std::isnan(nn) || !(nn >= 1) || std::isinf(nn)) return ixm::NaN;
        long n = std::lround(nn);
        if (d <= 0.5 / n) return complement ? 1 : 0;
        if (d >= 1) return complement ? 0 : 1;

        double upper = 2 * SmirnovUpper(n, d);
        if (d >= 0.5 || (complement && upper < 1e-8)) return complement ? upper : 1 - upper;
        if ((long)(n * d) + 1 <= MaxDurbinK)
        {
            double F = std::min(1.0, std::max(0.0, Durbin(n, d)));
            return complement ? 1 - F : F;
        }
        // Beyond the matrix, a tail below 1e-3 is still nearer 2 P(D_n^+ >= d) than the limit.
        if (upper < 1e-3) return complement ? upper : 1 - upper;
        double sn = std::sqrt((double)n);
        return KolmogorovLimit((sn + 0.12 + 0.11 / sn) * d, complement);
    }
}

IXM_EXPORT double KolmogorovCDF(double x, double n, int complement)
{
    try { return Cdf(x, n, complement != 0); }
    catch (...) { return ixm::NaN; }
}

// The d with P(D_n <= d) = p, or P(D_n > d) = p for the complement.
IXM_EXPORT double KolmogorovICDF(double p, double n, int complement)
{
    try
    {
        if (std::isnan(p) || p < 0 || p > 1 || std::isnan(n) || !(n >= 1) || std::isinf(n)) return ixm::NaN;
        long nl = std::lround(n);
        double a = 0.5 / nl, b = 1;
        if (complement ? p == 1 : p == 0) return a;
        if (complement ? p == 0 : p == 1) return b;
        auto g = [&](double d) { return complement ? p - Cdf(d, n, true) : Cdf(d, n, false) - p; };
        std::uintmax_t it = 200;
        auto r = boost::math::tools::toms748_solve(g, a, b, g(a), g(b), boost::math::tools::eps_tolerance<double>(48), it, Policy());
        return (r.first + r.second) / 2;
    }
    catch (...) { return ixm::NaN; }
}
