/*
 * Factors a matrix as Q times R with Householder reflections in a native library and keeps the
 * packed result with its tau factors. R, its inverse and Q are built on first access and cached.
 * QtY and QY apply Q or its transpose without forming Q, and Solve chains the factorization, QtY
 * and back-substitution to solve A x = b in the least-squares sense.
 */
using System;
using System.Runtime.InteropServices;


namespace IxmeRa.Core.LinearAlgebra
{
    public class QRHouseholderFactorization
    {
        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern int QR(double[] a, ref Matrix.MatrixData A, double[] tau);
        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern int QRP(double[] a, ref Matrix.MatrixData A, double[] tau, int[] pvt, out int rank);
        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern int QR_Qy(double[] qr, ref Matrix.MatrixData QR, int tranposeQ, double[] tau, double[] y, ref Matrix.MatrixData Y);
        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern int QR_Q(double[] qr, ref Matrix.MatrixData QR, double[] tau);



        /// <summary>
        /// The native QR works on _qr's storage and fills one tau per column; its return code
        /// becomes SingularColumn, and R and Q are produced only when that code is 0.
        /// </summary>
        public QRHouseholderFactorization(Matrix A)
        {
            _qr = (new Matrix(A));
            _tau = new double[A.Columns];
            SingularColumn = QR(_qr.data, ref _qr.md, _tau);
        }

        /// <summary>
        /// Rebuilds the object from an already computed packed factorization, tau array and status
        /// code, with no native call.
        /// </summary>
        public QRHouseholderFactorization(Matrix qr, double[] tau, int info)
        {
            _qr = qr;
            _tau = tau;
            SingularColumn = info;
        }

        private readonly Matrix _qr;
        private readonly double[] _tau;

        public readonly int SingularColumn;


        Matrix _R;

        public Matrix R
        {
            get
            {
                // R is the Columns-by-Columns upper triangle read from the top rows of the packed
                // result; entries below the diagonal are never copied and stay zero.
                if (_R == null && SingularColumn == 0)
                {
                    _R = new Matrix(_qr.Columns, _qr.Columns, 0.0);                
                    for (int i = 0; i < _qr.Columns; ++i) {
                        for (int j = 0; j <= i; ++j) {
                            _R[j, i] = _qr[j, i];
                        }
                    }
                }
                //R = null if there was a singular column
                return _R;
            }
        }

        //inverse R
        Matrix _Rinv;
        public Matrix Rinv
        {
            get
            {
                if (_Rinv == null)
                {
                    int nr = R.Columns;

                    _Rinv = new Matrix(nr, nr, 0.0);

                    double sum;
                    // R is upper triangular, so its inverse is built one column at a time.
                    // Diagonal reciprocals come first, then each entry above the diagonal is
                    // computed from the entries below it, which the descending i loop has already
                    // filled. For R = [[2,1],[0,4]] this gives 0.5, 0.25 and Rinv[0,1] = 0.5 * -(1
                    // * 0.25) = -0.125.
                    for (int i = 0; i < nr; i++) _Rinv[i, i] = 1.0 / R[i, i];

                    for (int j = nr - 1; j >= 0; j--) {
                        for (int i = j - 1; i >= 0; i--) {
                            sum = 0.0;
                            for (int k = i + 1; k <= j; ++k) {
                                sum -= R[i, k] * _Rinv[k, j];
                            }
                            _Rinv[i, j] = _Rinv[i, i] * sum;
                        }
                        for (int i = j + 1; i < nr; ++i) {
                            _Rinv[i, j] = 0.0;
                        }
                    }

                }
                return _Rinv;
            }
            
        }

        Matrix _Q;
        public Matrix Q
        {
            get 
            {
                if (R == null)
                    return null; //the matrix is singular,
                            //so don't bother computing Q
                if (_Q == null)
                {
                    Matrix temp = new Matrix(_qr);
                    // Q is built in a separate matrix; if the native call fails, _Q stays null and
                    // the next access tries again.
                    if (QR_Q(temp.data, ref temp.md, _tau) == 0)
                        _Q = temp;
                }
                return _Q;
            }
            
        }

        public Matrix QtY(Matrix Y)
        {
            Matrix ret = new Matrix(Y);
            // The flag 1 asks for Q's transpose and 0 for Q itself; a nonzero native status gives
            // null.
            if (QR_Qy(_qr.data, ref _qr.md, 1, _tau, ret.data, ref ret.md) == 0)
                return ret;
            return null; //error

        }

        public Matrix QY(Matrix Y)
        {
            Matrix ret = new Matrix(Y);
            if (QR_Qy(_qr.data, ref _qr.md, 0, _tau, ret.data, ref ret.md) == 0)
                return ret;
            return null; //error
        }

        public static Matrix Solve(Matrix A, Matrix b)
        {
            QRHouseholderFactorization hhh = new QRHouseholderFactorization(A);
            Matrix R = hhh.R;
            if (R != null)
            {
                Matrix qtb = hhh.QtY(b);
                if (qtb != null)
                    return Matrix.BackSubstitution(R, 
                        qtb.SubMatrix(
                            Matrix.Span.FromN(0, A.Columns),
                            Matrix.Span.FromN(0, qtb.Columns) ) );
            }
            return null; //error
        }

        /// <summary>
        /// Returns the inverse of A.
        /// </summary>
        /// <returns></returns>
        public static Matrix Solve(Matrix A)
        {
            // Solving against the identity of A's row count gives the inverse when A is square and
            // nonsingular.
            return Solve(A, (Matrix.IdentityMatrix(A.Rows)));
        }
    }
}
