/*
 * Computes a thin singular value decomposition in native code. U is sized rows by min(rows, cols),
 * Vt min by cols and s to min entries, and V is exposed as the transpose of Vt.
 */
using System;
using System.Runtime.InteropServices;

namespace IxmeRa.Core.LinearAlgebra
{
    public class ThinSVFactorization
    {
        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern int ThinSVD(double[] a, ref Matrix.MatrixData A, double[] s, double[] u, ref Matrix.MatrixData U, double[] vt, ref Matrix.MatrixData VT);

        public ThinSVFactorization(Matrix x)
        {
            int rows = x.Rows;
            int cols = x.Columns;
            int min = Math.Min(rows, cols);

            x = new Matrix(x);
            u = new Matrix(rows, min, 0);
            vt = new Matrix(min, cols, 0);
            s = new ColumnVector(min, 0);
            // A positive native status raises ArithmeticException instead of returning partial
            // factors.
            if (ThinSVD(x.data, ref x.md, s.data, u.data, ref u.md, vt.data, ref vt.md) > 0)
                throw new ArithmeticException("Convergence failed.");
            v = vt.T;
        }

        public readonly Matrix u;
        public readonly Matrix vt;
        public readonly Matrix v;
        public readonly Matrix s;
    }
}
