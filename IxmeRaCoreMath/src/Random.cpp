// Random number streams: a handle to a 64-bit Mersenne Twister engine from <random>. Every value
// drawn takes exactly one output of the engine, so SkipAheadStream(stream, n) passes over n values
// whatever their distribution.
#include "Common.h"

#include <boost/math/special_functions/erf.hpp>

#include <cstdint>
#include <random>

namespace
{
    typedef std::mt19937_64 Engine;

    // A uniform in [0, 1) from the top 53 bits of one engine output.
    inline double Uniform(Engine& e) { return (e() >> 11) * (1.0 / 9007199254740992.0); }

    // A uniform in (0, 1), for the normal's inverse CDF.
    inline double OpenUniform(Engine& e) { return ((e() >> 11) + 0.5) * (1.0 / 9007199254740992.0); }
}

IXM_EXPORT void* CreateRandomStream(int seed)
{
    try { return new Engine((std::uint64_t)(std::uint32_t)seed); }
    catch (...) { return nullptr; }
}

IXM_EXPORT void DeleteRandomStream(void* stream)
{
    delete static_cast<Engine*>(stream);
}

IXM_EXPORT void SkipAheadStream(void* stream, long long skip)
{
    if (stream != nullptr && skip > 0) static_cast<Engine*>(stream)->discard((unsigned long long)skip);
}

// n integers uniform on [l, u): l + floor((u - l) U).
IXM_EXPORT void RandomUniformInteger(void* stream, int* p, int n, int l, int u)
{
    Engine& e = *static_cast<Engine*>(stream);
    double width = (double)u - (double)l;
    for (int i = 0; i < n; ++i)
    {
        double v = std::floor(l + width * Uniform(e));
        p[i] = (int)(v < u ? v : u - 1);
    }
}

// n normal deviates with the given mean and standard deviation, by the inverse normal CDF.
IXM_EXPORT void GenerateRandomNormal(void* stream, double* r, int n, double mean, double sd)
{
    Engine& e = *static_cast<Engine*>(stream);
    for (int i = 0; i < n; ++i)
        r[i] = mean + sd * -M_SQRT2 * boost::math::erfc_inv(2 * OpenUniform(e), ixm::Policy());
}

// n deviates uniform on [l, u).
IXM_EXPORT void GenerateRandomUniform(void* stream, double* a, int n, double l, double u)
{
    Engine& e = *static_cast<Engine*>(stream);
    for (int i = 0; i < n; ++i) a[i] = l + (u - l) * Uniform(e);
}
