/*
 * Wraps native Cholesky routines for a Matrix. The constructor factors a private copy of the input
 * in place, and the solves reuse that factor.
 */
using System;
using System.Runtime.InteropServices;
using IxmeRa.Core.LinearAlgebra;

namespace IxmeRa.Stdlib.Numerical
{
    public class CholeskyFactorization
    {
        [DllImport(@"IxmeRa.Core.Math.DLL")]
        public static extern int Cholesky(int triangle, double[] a,
            ref IxmeRa.Core.LinearAlgebra.Matrix.MatrixData A);

        [DllImport(@"IxmeRa.Core.Math.DLL")]
        public static extern int CholeskySolve(int triangle, double[] a,
            ref IxmeRa.Core.LinearAlgebra.Matrix.MatrixData A, double[] b, ref IxmeRa.Core.LinearAlgebra.Matrix.MatrixData B);
        public enum Triangle { L, U };

        public readonly Triangle t;
        public readonly Matrix A;
        /// <summary>
        /// Integer returned by the native Cholesky call during construction.
        /// </summary>
        public readonly int SingularColumn;

        public CholeskyFactorization(Matrix x, Triangle t = Triangle.L)
        {
            // Copying keeps the caller's matrix unchanged, since the native call overwrites
            // A.data.
            A = new Matrix(x);
            this.t = t;
            SingularColumn = Cholesky((int)t, A.data, ref A.md);
        }

        public Matrix Solve(Matrix b)
        {
            var r = new Matrix(b);
            CholeskySolve((int)t, A.data, ref A.md, r.data, ref r.md);
            return r;
        }

        /// <summary>
        /// Overwrites b with the solution instead of allocating a copy.
        /// </summary>
        public void Solve2(Matrix b)
        {
            CholeskySolve((int)t, A.data, ref A.md, b.data, ref b.md);
        }

        /// <summary>
        /// Solving against the identity, in place, yields A's inverse column by column.
        /// </summary>
        public Matrix Inverse()
        {
            var I = Matrix.IdentityMatrix(A.Rows);
            Solve2(I);
            return I;
        }
    }
}
