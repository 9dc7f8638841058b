// Matrix factorizations and solves on IxmeRa.Core.LinearAlgebra.Matrix storage, handed to LAPACKE
// (OpenBLAS underneath).
//
// A matrix arrives as the whole managed data array plus a MatrixData: element (r, c) sits at
// data[offset + c * ld + r], column-major, so a view into a larger matrix is passed to LAPACK as
// data + offset with leading dimension ld. Each function returns 0 on success, LAPACK's negative
// info for a bad argument, or a positive value as described at the function.
#include "Common.h"

#include <lapacke.h>
#include <cblas.h>

#include <algorithm>
#include <vector>

struct MatrixData
{
    int offset;
    int ld;
    int rows;
    int columns;
};

namespace
{
    inline double* At(double* data, const MatrixData* M) { return data + M->offset; }

    inline int Ld(const MatrixData* M) { return std::max(1, M->ld); }

    // A copy of a matrix with leading dimension equal to its rows.
    std::vector<double> Compact(double* data, const MatrixData* M)
    {
        std::vector<double> c((size_t)M->rows * M->columns);
        double* a = At(data, M);
        for (int j = 0; j < M->columns; ++j)
            for (int i = 0; i < M->rows; ++i)
                c[(size_t)j * M->rows + i] = a[(size_t)j * M->ld + i];
        return c;
    }

    // The first column (1-based) whose diagonal element of R is zero against the largest, or 0.
    int SingularColumn(const double* r, int ld, int rows, int columns)
    {
        int n = std::min(rows, columns);
        double top = 0;
        for (int i = 0; i < n; ++i) top = std::max(top, std::fabs(r[(size_t)i * ld + i]));
        double tol = std::max(rows, columns) * std::numeric_limits<double>::epsilon() * top;
        for (int i = 0; i < n; ++i)
            if (std::fabs(r[(size_t)i * ld + i]) <= tol) return i + 1;
        return 0;
    }
}

// Cholesky factor of the symmetric positive definite matrix A in place: triangle 0 gives L (A =
// L L'), 1 gives U (A = U'U); the other triangle is set to zero so that A holds the factor. A
// positive return is the order of the leading minor that is not positive definite.
IXM_EXPORT int Cholesky(int triangle, double* a, MatrixData* A)
{
    int n = A->rows;
    if (n == 0) return 0;
    char uplo = triangle == 0 ? 'L' : 'U';
    double* p = At(a, A);
    int info = LAPACKE_dpotrf(LAPACK_COL_MAJOR, uplo, n, p, Ld(A));
    if (info == 0)
        for (int j = 0; j < n; ++j)
            for (int i = 0; i < n; ++i)
                if (triangle == 0 ? i < j : i > j) p[(size_t)j * A->ld + i] = 0;
    return info;
}

// Solves A X = B in place in B from the Cholesky factor held in A (the triangle named as above).
IXM_EXPORT int CholeskySolve(int triangle, double* a, MatrixData* A, double* b, MatrixData* B)
{
    if (A->rows == 0 || B->columns == 0) return 0;
    return LAPACKE_dpotrs(LAPACK_COL_MAJOR, triangle == 0 ? 'L' : 'U', A->rows, B->columns,
                          At(a, A), Ld(A), At(b, B), Ld(B));
}

// Solves op(A) X = B in place in B for the triangular A (upper when upper != 0, op(A) = A' when
// transpose != 0). A positive return is the 1-based index of a zero diagonal element.
IXM_EXPORT int SolveTriangularSystem(double* a, MatrixData* A, int upper, int transpose, double* b, MatrixData* B)
{
    if (A->columns == 0 || B->columns == 0) return 0;
    return LAPACKE_dtrtrs(LAPACK_COL_MAJOR, upper ? 'U' : 'L', transpose ? 'T' : 'N', 'N', A->columns, B->columns,
                          At(a, A), Ld(A), At(b, B), Ld(B));
}

// Householder QR of A in place (R on and above the diagonal, the reflectors below it, their scales
// in tau, which holds min(rows, columns) values). A positive return is the 1-based first column
// whose diagonal element of R is zero relative to the largest one (a column that depends on those
// before it).
IXM_EXPORT int QR(double* a, MatrixData* A, double* tau)
{
    if (A->rows == 0 || A->columns == 0) return 0;
    double* p = At(a, A);
    int info = LAPACKE_dgeqrf(LAPACK_COL_MAJOR, A->rows, A->columns, p, Ld(A), tau);
    if (info != 0) return info;
    return SingularColumn(p, A->ld, A->rows, A->columns);
}

// QR with column pivoting: A P = Q R. pvt receives the 0-based original column of each column of
// R, and rank the number of diagonal elements of R above the same zero tolerance as QR.
IXM_EXPORT int QRP(double* a, MatrixData* A, double* tau, int* pvt, int* rank)
{
    *rank = 0;
    if (A->rows == 0 || A->columns == 0) return 0;
    double* p = At(a, A);
    std::fill(pvt, pvt + A->columns, 0);
    int info = LAPACKE_dgeqp3(LAPACK_COL_MAJOR, A->rows, A->columns, p, Ld(A), pvt, tau);
    if (info != 0) return info;
    for (int j = 0; j < A->columns; ++j) --pvt[j];
    int s = SingularColumn(p, A->ld, A->rows, A->columns);
    *rank = s == 0 ? std::min(A->rows, A->columns) : s - 1;
    return 0;
}

// Y := Q Y, or Q' Y when transposeQ != 0, for the Q held as reflectors in a QR result.
IXM_EXPORT int QR_Qy(double* qr, MatrixData* QR, int transposeQ, double* tau, double* y, MatrixData* Y)
{
    if (Y->rows == 0 || Y->columns == 0) return 0;
    int k = std::min(QR->rows, QR->columns);
    return LAPACKE_dormqr(LAPACK_COL_MAJOR, 'L', transposeQ ? 'T' : 'N', Y->rows, Y->columns, k,
                          At(qr, QR), Ld(QR), tau, At(y, Y), Ld(Y));
}

// Overwrites a QR result (rows >= columns) with the columns of Q.
IXM_EXPORT int QR_Q(double* qr, MatrixData* QR, double* tau)
{
    if (QR->rows == 0 || QR->columns == 0) return 0;
    int k = std::min(QR->rows, QR->columns);
    return LAPACKE_dorgqr(LAPACK_COL_MAJOR, QR->rows, QR->columns, k, At(qr, QR), Ld(QR), tau);
}

// Least squares from the QR of X (as QR left it, reflectors and tau): Y is replaced by Q'Y and B
// (columns x Y.columns) receives the coefficients from R B = the first rows of Q'Y. A column whose
// diagonal element of R is at most rcond times the largest is aliased: its coefficient is 0 and the
// other coefficients are solved without it. Returns the number of aliased columns.
IXM_EXPORT int OLS(double* x, MatrixData* X, double* y, MatrixData* Y, double* b, MatrixData* B, double* tau, double rcond)
{
    int p = X->columns, k = Y->columns;
    if (p == 0 || k == 0) return 0;
    int info = QR_Qy(x, X, 1, tau, y, Y);
    if (info != 0) return info;

    const double* r = At(x, X);
    double* qy = At(y, Y);
    double* beta = At(b, B);
    double top = 0;
    for (int i = 0; i < p; ++i) top = std::max(top, std::fabs(r[(size_t)i * X->ld + i]));
    std::vector<bool> aliased(p);
    int dropped = 0;
    for (int i = 0; i < p; ++i)
        if (std::fabs(r[(size_t)i * X->ld + i]) <= rcond * top) { aliased[i] = true; ++dropped; }

    // Back substitution over the kept columns.
    for (int c = 0; c < k; ++c)
        for (int i = p - 1; i >= 0; --i)
        {
            double& bi = beta[(size_t)c * B->ld + i];
            if (aliased[i]) { bi = 0; continue; }
            double s = qy[(size_t)c * Y->ld + i];
            for (int j = i + 1; j < p; ++j) s -= r[(size_t)j * X->ld + i] * beta[(size_t)c * B->ld + j];
            bi = s / r[(size_t)i * X->ld + i];
        }
    return dropped;
}

// y := X b for the vector b (X.columns values) into y (X.rows values); returns y'y, the sum of
// squares of the fitted values.
IXM_EXPORT double Xb(double* x, MatrixData* X, double* b, double* y)
{
    if (X->rows == 0) return 0;
    if (X->columns == 0) { std::fill(y, y + X->rows, 0.0); return 0; }
    cblas_dgemv(CblasColMajor, CblasNoTrans, X->rows, X->columns, 1.0, At(x, X), Ld(X), b, 1, 0.0, y, 1);
    return cblas_ddot(X->rows, y, 1, y, 1);
}

namespace
{
    // A = U diag(s) VT by LAPACK's dgesvd on a copy of A; job 'S' gives the thin U (rows x
    // min) and VT (min x columns), 'A' the full square ones. A positive return counts the
    // superdiagonals that did not converge.
    int SVD(char job, double* a, MatrixData* A, double* s, double* u, MatrixData* U, double* vt, MatrixData* VT)
    {
        int m = A->rows, n = A->columns;
        if (m == 0 || n == 0) return 0;
        std::vector<double> c = Compact(a, A);
        std::vector<double> superb(std::max(1, std::min(m, n) - 1));
        return LAPACKE_dgesvd(LAPACK_COL_MAJOR, job, job, m, n, c.data(), std::max(1, m), s,
                              At(u, U), Ld(U), At(vt, VT), Ld(VT), superb.data());
    }
}

IXM_EXPORT int ThinSVD(double* a, MatrixData* A, double* s, double* u, MatrixData* U, double* vt, MatrixData* VT)
{
    return SVD('S', a, A, s, u, U, vt, VT);
}

IXM_EXPORT int FullSVD(double* a, MatrixData* A, double* s, double* u, MatrixData* U, double* vt, MatrixData* VT)
{
    return SVD('A', a, A, s, u, U, vt, VT);
}

// Eigenvalues (ascending, into w) and eigenvectors (the columns of V) of the symmetric A, read from
// its lower triangle; M receives the number found. A positive return means LAPACK failed to
// converge.
IXM_EXPORT int EigenSymmetric(double* a, MatrixData* A, double* w, int* M, double* v, MatrixData* V)
{
    int n = A->rows;
    *M = 0;
    if (n == 0) return 0;
    std::vector<double> c = Compact(a, A);
    std::vector<int> isuppz(2 * n);
    return LAPACKE_dsyevr(LAPACK_COL_MAJOR, 'V', 'A', 'L', n, c.data(), n, 0, 0, 0, 0, 0, M, w,
                          At(v, V), Ld(V), isuppz.data());
}
