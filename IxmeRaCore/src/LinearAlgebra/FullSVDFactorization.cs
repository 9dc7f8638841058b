/*
 * Allocates zeroed outputs for an m×n input, with u as m×m, v as n×n and s holding min(m, n)
 * entries, and has the native FullSVD routine fill them.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core.LinearAlgebra
{
    public class FullSVDFactorization
    {
        public readonly Matrix u;
        public readonly Matrix v;
        public readonly double[] s;

        [DllImport("IxmeRa.Core.Math.DLL", EntryPoint = "FullSVD")]
        public static extern int FullSVD(double[] a, ref Matrix.MatrixData A, double[] s,
               double[] u, ref Matrix.MatrixData U, double[] vt, ref Matrix.MatrixData VT);

        public FullSVDFactorization(Matrix x) 
        {
            int m = x.Rows;
            int n = x.Columns;

            u = new Matrix(m, m, 0);
            v = new Matrix(n, n, 0);
            s = new double[Math.Min(m,n)];
            // x's own array is passed here, and v's buffer sits in the vt slot, so v holds
            // whatever the routine writes there.
            FullSVD(x.data, ref x.md, s, u.data, ref u.md, v.data, ref v.md);
        }
    }
}
