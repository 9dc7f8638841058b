// Array helpers called on pinned managed arrays, and the BLAS threading switch.
#include "Common.h"

#include <algorithm>
#include <numeric>

extern "C" void openblas_set_num_threads(int);

namespace
{
    // Ascending order with NaN after every number, so the order is total.
    inline bool Less(double a, double b) { return std::isnan(b) ? !std::isnan(a) : a < b; }
}

// Makes the BLAS/LAPACK calls run on the calling thread only.
IXM_EXPORT void DisableMKLThreading()
{
    openblas_set_num_threads(1);
}

// Sorts the c doubles at p into ascending order, in place.
IXM_EXPORT void SortDoubleArray(double* p, int c)
{
    if (p != nullptr && c > 1) std::sort(p, p + c, Less);
}

// For the c values at s (left unchanged): o receives the indexes that put s in ascending order
// (ties keep their original order) and v the values in that order, v[i] = s[o[i]].
IXM_EXPORT void ExtractSorted(int* o, const double* s, double* v, int c)
{
    if (c <= 0) return;
    std::iota(o, o + c, 0);
    std::stable_sort(o, o + c, [&](int a, int b) { return Less(s[a], s[b]); });
    for (int i = 0; i < c; ++i) v[i] = s[o[i]];
}
