/*
 * Hands a copy of a matrix to the native EigenSymmetric routine along with zeroed output buffers,
 * which the routine fills: Values has one entry per column, Vectors has the input's shape, and M
 * is passed by reference.
 */
using System;
using System.Runtime.InteropServices;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core.LinearAlgebra
{
    public class Eigen
    {
        public readonly Matrix Vectors;
        public readonly ColumnVector Values;
        public readonly int M;

        [DllImport("IxmeRa.Core.Math.DLL", EntryPoint = "EigenSymmetric")]
        public static extern int EigenSymmetric(double[] a, ref Matrix.MatrixData A, double[] w,
               ref int M, double[] v, ref Matrix.MatrixData V);


        public Eigen(Matrix x) 
        {
            // The native call gets the array of this copy, so anything the routine does to its
            // input leaves the caller's matrix as it was.
            x = new Matrix(x); // make a working copy
            this.Vectors = new Matrix(x.Rows, x.Columns, 0);
            this.Values = new ColumnVector(x.Columns, 0);
            EigenSymmetric(x.data, ref x.md, Values.data, ref M, Vectors.data, ref Vectors.md);
        }
    }
}
