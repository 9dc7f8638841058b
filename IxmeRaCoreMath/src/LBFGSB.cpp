// L-BFGS-B, the limited-memory quasi-Newton minimiser with bounds, driven in reverse communication
// through setulb from liblbfgsb (version 3.0, Fortran; it ships no header, so its interface is
// declared here). LBFGSBStart allocates the workspace behind a handle, each LBFGSBStep copies the
// caller's x, f and g in, runs setulb until it needs something from the caller, and copies x back,
// and LBFGSBEnd frees the handle.
#include "Common.h"

#include <cstring>
#include <vector>

extern "C" void setulb_(const int* n, const int* m, double* x, const double* l, const double* u, const int* nbd,
                        double* f, double* g, const double* factr, const double* pgtol, double* wa, int* iwa,
                        char* task, const int* iprint, char* csave, int* lsave, int* isave, double* dsave,
                        std::size_t task_len, std::size_t csave_len);

namespace
{
    struct LBFGSB
    {
        int n, m;
        std::vector<double> x, l, u, g, wa, dsave;
        std::vector<int> nbd, iwa, isave;
        double f = 0, factr, pgtol;
        char task[60], csave[60];
        int lsave[4];

        void SetTask(const char* s)
        {
            std::memset(task, ' ', sizeof task);
            std::memcpy(task, s, std::strlen(s));
        }

        bool TaskIs(const char* s) const { return std::strncmp(task, s, std::strlen(s)) == 0; }
    };

    // The codes LBFGSBOptimizer.Task reads.
    enum { EvaluateX = 1, NewX = 2, Converged = 3, Abnormal = 4, Error = 5 };
}

// n variables, m corrections kept; nbd[i] is 0 for unbounded, 1 for l[i] only, 2 for both, 3 for
// u[i] only. factr stops when the relative reduction of f falls below factr times the machine
// epsilon, pgtol when the largest projected gradient component falls below it.
IXM_EXPORT void* LBFGSBStart(int n, int m, const double* l, const double* u, const int* nbd, double factr, double pgtol)
{
    try
    {
        LBFGSB* h = new LBFGSB();
        h->n = n;
        h->m = m;
        h->x.assign(n, 0.0);
        h->g.assign(n, 0.0);
        h->l.assign(l, l + n);
        h->u.assign(u, u + n);
        h->nbd.assign(nbd, nbd + n);
        h->factr = factr;
        h->pgtol = pgtol;
        h->wa.assign((size_t)2 * m * n + 5 * n + 11 * m * m + 8 * m, 0.0);
        h->iwa.assign(3 * n, 0);
        h->isave.assign(44, 0);
        h->dsave.assign(29, 0.0);
        std::memset(h->csave, ' ', sizeof h->csave);
        std::memset(h->lsave, 0, sizeof h->lsave);
        h->SetTask("START");
        return h;
    }
    catch (...) { return nullptr; }
}

// One step: x, f and g hold the point and, after an evaluation, its value and gradient. Returns 1
// when f and g are wanted at the x written back, 2 after an iteration (x is the new iterate), 3 on
// convergence, 4 on abnormal termination (the line search failed; x is the last iterate) and 5 on
// an error in the arguments.
IXM_EXPORT int LBFGSBStep(void* handle, double* x, double* f, double* g)
{
    LBFGSB* h = static_cast<LBFGSB*>(handle);
    if (h == nullptr) return Error;
    std::memcpy(h->x.data(), x, sizeof(double) * h->n);
    std::memcpy(h->g.data(), g, sizeof(double) * h->n);
    h->f = *f;

    const int iprint = -1;
    setulb_(&h->n, &h->m, h->x.data(), h->l.data(), h->u.data(), h->nbd.data(), &h->f, h->g.data(),
            &h->factr, &h->pgtol, h->wa.data(), h->iwa.data(), h->task, &iprint, h->csave, h->lsave,
            h->isave.data(), h->dsave.data(), sizeof h->task, sizeof h->csave);
    std::memcpy(x, h->x.data(), sizeof(double) * h->n);

    if (h->TaskIs("FG")) return EvaluateX;
    if (h->TaskIs("NEW_X")) return NewX;
    if (h->TaskIs("CONV")) return Converged;
    if (h->TaskIs("ABNO") || h->TaskIs("WARN")) return Abnormal;
    return Error;
}

IXM_EXPORT void LBFGSBEnd(void* handle)
{
    delete static_cast<LBFGSB*>(handle);
}
