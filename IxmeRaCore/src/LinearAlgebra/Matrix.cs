/*
 * Dense double matrices are stored column-major in a flat array, and a MatrixData descriptor
 * (leading dimension, offset, rows, columns) places element (r, c) at offset + c*ld + r.
 * SubMatrix, Row and Column return views that share the parent's array, so Inject through a view
 * writes into the parent. Constructors, operators, Apply and T allocate fresh compact storage. A
 * Span picks an inclusive index range, with Last as an end sentinel and negation counting from the
 * end. Triangular solves and least squares go to a native library, which gets the array together
 * with its descriptor by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace IxmeRa.Core.LinearAlgebra
{
    [DebuggerDisplay("Matrix ({Rows},{Columns}) {ToString()}")]
    public class Matrix : IEnumerable<double>
    {
        /// <summary>
        /// An inclusive range of row or column indices, resolved by EvaluateRowSpan or
        /// EvaluateColumnSpan; only the Last sentinel is replaced, and any other bound is used as
        /// given.
        /// </summary>
        public struct Span
        {
            public readonly int From;
            public readonly int To;
            public bool Invert;

            public static Span FromTo(int from, int to)
            {
                return new Span(from, to, false);
            }

            /// <summary>
            /// Counts n indices starting at from: FromN(2, 3) covers 2, 3 and 4.
            /// </summary>
            public static Span FromN(int from, int n)
            {
                return new Span(from, from + n - 1, false);
            }

            private Span(int from, int to, bool invert)
            {
                From = from;
                To = to;
                Invert = invert;
            }

            /// <summary>
            /// Negation marks the range as counted from the end: on 5 rows, -FromTo(0, 1) resolves
            /// to rows 3..4, the last two.
            /// </summary>
            public static Span operator -(Span value)
            {
                return new Span(value.From, value.To, true);
            }

            /// <summary>
            /// To is Int32.MaxValue, which equals Last, so evaluation turns it into the final index
            /// and All covers the whole dimension.
            /// </summary>
            public static Span All = new Span(0, Int32.MaxValue, false);
            public static readonly int First = 0;
            public static readonly int Last = Int32.MaxValue;
        }

        /// <summary>
        /// Backing store shared by every view made from this matrix; for a view it can be longer
        /// than Rows*Columns.
        /// </summary>
        public double[] data;

        /// <summary>
        /// Layout descriptor passed by reference to the native routines alongside data.
        /// </summary>
        internal MatrixData md;
        /// <summary>
        /// Fields are laid out in declaration order (offset, ld, rows, columns) when passed to
        /// native code, while the constructor takes ld before offset.
        /// </summary>
        public struct MatrixData
        {
            public int _offset;
            /// <summary>
            /// The distance in data between the starts of neighbouring columns; for compact storage
            /// it equals the row count.
            /// </summary>
            public int _ld;
            public int _rows;
            public int _columns;

            public MatrixData(int ld, int offset, int rows, int columns)
            {
                _ld = ld;
                _offset = offset;
                _rows = rows;
                _columns = columns;
            }
        }

        /// <summary>
        /// A native status of 0 means success; BackSubstitution and ForwardSubstitition test for
        /// exactly that.
        /// </summary>
        [DllImport("IxmeRa.Core.Math.DLL", EntryPoint = "SolveTriangularSystem")]
        public static extern Int32 SolveTriangularSystem(
                 double[] a, ref MatrixData A,
                 int upper, int transpose,
                 double[] b, ref MatrixData B);

        [DllImport("IxmeRa.Core.Math.DLL", EntryPoint = "OLS")]
        public static extern int OLS(double[] x, ref MatrixData X, double[] y, ref MatrixData Y,
                                     double[] b, ref MatrixData B,
                                     double[] tau, double rcond); 

        [DllImport("IxmeRa.Core.Math.DLL", EntryPoint = "Xb")]
        public static extern double Xb(double[] x, ref MatrixData X, double[] b, double[] y);

        //
        // Constructor
        //
        public Matrix(Int32 rows, Int32 columns, double v = 0)
        {
            data = new double[rows * columns];
            // A new array is already all zeros, so the fill is skipped when v is zero.
            if (!Maths.IsZero(v)) CollectionHelpers.SetAll(data, v);
            // Compact column-major layout: ld equals rows and offset is 0.
            md = new MatrixData(rows, 0, rows, columns);
        }

        public Matrix(double[,] values)
            : this(values.GetLength(0), values.GetLength(1))
        {
            for (int col = 0; col < Columns; col++)
                for (int row = 0; row < Rows; row++)
                    this[row,col] = values[row,col];
        }


        /// <summary>
        /// values is read column-major: with rows = 2, {1, 2, 3, 4} gives a first column of 1, 2
        /// and a second column of 3, 4.
        /// </summary>
        public Matrix(double[] values, int rows, int cols)
            : this(rows, cols)
        {
            for (int col = 0; col < Columns; col++)
                for (int row = 0; row < Rows; row++)
                    this[row, col] = values[col * rows + row];
        }


        /// <summary>
        /// Deep copy through the indexers, so copying a view gives a standalone compact matrix that
        /// holds only the view's elements.
        /// </summary>
        public Matrix(Matrix copy)
            : this(copy.Rows, copy.Columns)
        {
            for (int col = 0; col < Columns; col++)
                for (int row = 0; row < Rows; row++)
                    this[row, col] = copy[row, col];
        }

        //
        // Matrix Shortcuts
        //
        static public Matrix DiagonalMatrix(double[] d)
        {
            // The Diagonal setter writes d onto a zero matrix.
            return new Matrix(d.Length, d.Length) { Diagonal = new ColumnVector(d) };
        }

        static public Matrix DiagonalMatrix(Matrix diag)
        {
            // diag is read by linear column-major index, so any shape works; n elements give an
            // n×n matrix.
            return new Matrix(diag.Elements, diag.Elements) { Diagonal = diag };
        }

        static public Matrix IdentityMatrix(int n)
        {
            return Matrix.EyeMatrix(n, n);
        }

        /// <summary>
        /// Ones go on the main diagonal up to min(rows, columns), so a 2×3 eye matrix has ones at
        /// (0,0) and (1,1).
        /// </summary>
        static public Matrix EyeMatrix(int rows, int columns)
        {
            Matrix m = new Matrix(rows, columns);
            for (int i = 0; i < Math.Min(rows, columns); i++)
                m[i, i] = 1;
            return m;
        }

        public bool IsOnesMatrix  // elements all 1
        {
            get 
            {
                // An empty matrix has nothing to check and reports true.
                foreach (double v in this)
                    if (v != 1.0) return false;
                return true;
            }
        }

        static public Matrix OnesMatrix(int rows, int columns)
        {
            return new Matrix(rows, columns, 1);
        }

        //
        // Properties
        //
        public int Rows { get { return md._rows; } }
        public int Columns { get { return md._columns; } }
        public int Elements { get { return Rows * Columns; } }
        public bool IsEmpty { get { return Elements == 0; } }
        public bool IsVector { get { return Rows == 1 || Columns == 1; } }
        public bool IsRowVector { get { return Rows == 1; } }
        public bool IsColumnVector { get { return Columns == 1; } }
        public bool IsSquare { get { return Rows == Columns; } }

        //
        // General All-Purpose Member functions
        //
        private Matrix(Matrix m, Int32 row, Int32 col, Int32 rows, Int32 cols)
        {
            // Recovers the parent's (row, column) origin by dividing its offset by ld and taking
            // the remainder, then adds the requested position. Example: a parent with ld 4 at
            // offset 9 (row 1, column 2) and a view at (1, 1) give (1 + 2) * 4 + (1 + 1) = 14. A
            // zero ld, meaning no rows, gives offset 0.
            Int32 offset = m.md._ld > 0 ? (col + m.md._offset / m.md._ld) * m.md._ld + (row + m.md._offset % m.md._ld) : 0;
            data = m.data;  // note that we are not copying the data (this is how SubMatrix creates a shallow copy)
            // Keeps the parent's ld, so each column step still skips the parent's full column
            // height.
            md = new MatrixData(m.md._ld, offset, rows, cols);
        }

        /// <summary>
        /// A one-row view sharing storage, so Row(at).Inject(...) writes into this matrix.
        /// </summary>
        public Matrix Row(Int32 at)
        {
            return Row(at, at);
        }

        public Matrix Row(Int32 from, Int32 to)
        {
            return SubMatrix(from, 0, to, Columns - 1);
        }

        public Matrix Row(Span rows)
        {
            Int32 from, to;
            EvaluateRowSpan(rows, out from, out to);
            return Row(from, to);
        }

        public Matrix Column(Int32 at)
        {
            return Column(at, at);
        }

        public Matrix Column(Int32 from, Int32 to)
        {
            return SubMatrix(0, from, Rows - 1, to);
        }

        public Matrix Column(Span cols)
        {
            Int32 from, to;
            EvaluateColumnSpan(cols, out from, out to);
            return Column(from, to);
        }

        /// <summary>
        /// Turns a Span into concrete inclusive row indices without bounds checks;
        /// EvaluateColumnSpan does the same against Columns.
        /// </summary>
        private void EvaluateRowSpan(Span span, out Int32 from, out Int32 to)
        {
            if (span.Invert)
            {
                // Inverted bounds are mirrored and swapped so the range still runs low to high,
                // and an inverted Last maps to index 0.
                to = (span.From == Matrix.Span.Last ? 0 : Rows - 1 - span.From);
                from = (span.To == Matrix.Span.Last ? 0 : Rows - 1 - span.To);
            }
            else
            {
                from = (span.From == Matrix.Span.Last ? Rows - 1 : span.From);
                to = (span.To == Matrix.Span.Last ? Rows - 1 : span.To);
            }
        }

        private void EvaluateColumnSpan(Span span, out Int32 from, out Int32 to)
        {
            if (span.Invert)
            {
                to = (span.From == Matrix.Span.Last ? 0 : Columns - 1 - span.From);
                from = (span.To == Matrix.Span.Last ? 0 : Columns - 1 - span.To);
            }
            else
            {
                from = (span.From == Matrix.Span.Last ? Columns - 1 : span.From);
                to = (span.To == Matrix.Span.Last ? Columns - 1 : span.To);
            }
        }

        public Matrix SubMatrix(Int32 rowFrom, Int32 colFrom, Int32 rowTo, Int32 colTo)
        {
            // The arguments are corners, not sizes: SubMatrix(1, 2, 3, 4) is a 3×3 view starting
            // at row 1, column 2.
            return new Matrix(this, rowFrom, colFrom, rowTo - rowFrom + 1, colTo - colFrom + 1);
        }

        public Matrix SubMatrix(Span rows, Span cols)
        {
            Int32 colFrom, colTo;
            EvaluateColumnSpan(cols, out colFrom, out colTo);

            Int32 rowFrom, rowTo;
            EvaluateRowSpan(rows, out rowFrom, out rowTo);

            return SubMatrix(rowFrom, colFrom, rowTo, colTo);
        }

  
        /// <summary>
        /// The getter returns a new ColumnVector of min(Rows, Columns) entries, so changing it does
        /// not reach the matrix. The setter walks value by linear index and writes straight into
        /// this matrix.
        /// </summary>
        public Matrix Diagonal   
        {
            get
            {
                Int32 n = Math.Min(this.Rows, this.Columns);
                ColumnVector v = new ColumnVector(n, 0);
                for (Int32 i = 0; i < n; i++)
                    v[i] = this[i, i];
                return v;
            }
            set
            {
                for (Int32 i = 0; i < value.Elements; i++)
                    this[i, i] = value[i];
            }
        }

        //
        // Access Elements
        //
        public double this[Int32 r, Int32 c]
        {
            // Column-major addressing: the offset, plus c whole columns of ld entries each, plus
            // r.
            get { return data[md._offset + (c * md._ld) + r]; }
            set { data[md._offset + (c * md._ld) + r] = value; }
        }

        // zero-based column-by-colum indexing into scaler.
        public double this[Int32 i]
        {
            // Linear column-major index within this view: on a 3×2 matrix, i = 4 is column 4/3 =
            // 1, row 4%3 = 1. A Rows of 0 makes the integer division throw.
            get { return data[md._offset + (i / Rows) * md._ld + i % Rows]; }
            set { data[md._offset + (i / Rows) * md._ld + i % Rows] = value; }
        }

        public static double AsScalar(Matrix matrix)
        {
            return matrix[0, 0];
        }

        //
        // Iterative Helpers
        //
        public IEnumerator<double> GetEnumerator()
        {
 
            // Yields in column-major order through the indexer, so a view enumerates only its own
            // elements.
            for (Int32 c = 0; c < Columns; c++)
                for (Int32 r = 0; r < Rows; r++)
                    yield return this[r, c];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        //
        // Sizing
        //
        public void Resize(Int32 rows, Int32 columns, double v = 0)
        {
            // Old contents that fit are copied into the top-left corner of the new storage; the rest takes
            // v. The matrix then owns new data, so views taken earlier no longer see it.
            Matrix m = new Matrix(rows, columns, v);
            // Only the overlap is kept: shrinking 4×3 to 2×5 keeps the top-left 2×3, and columns 3
            // and 4 take v.
            Int32 keepRows = Math.Min(rows, Rows), keepCols = Math.Min(columns, Columns);
            // Skips the copy when nothing overlaps, for example when the old or new matrix has no
            // rows.
            if (keepRows > 0 && keepCols > 0)
                m.SubMatrix(0, 0, keepRows - 1, keepCols - 1).Inject(SubMatrix(0, 0, keepRows - 1, keepCols - 1));
            data = m.data;
            md = m.md;
        }

        //
        // Fill
        //
        public void Fill(double value)
        {
            // Writes through the indexer, so filling a view fills that region of the parent.
            for (Int32 c = 0; c < Rows; c++)
                for (Int32 r = 0; r < Columns; r++)
                    this[c, r] = value;
        }

        // -Matrix
        static public Matrix operator -(Matrix mLHS)
        {
            // Returns a new matrix and leaves the operand untouched.
            return mLHS.Apply(e => { return -e; });
        }

        // +Matrix
        static public Matrix operator +(Matrix mLHS, Matrix mRHS)
        {
            // Goes through ApplyOperator, so a vector operand is broadcast across the other
            // matrix.
            return ApplyOperator(mLHS, mRHS, (lhs, rhs) => { return lhs + rhs; });
        }

        // +Matrix
        static public Matrix operator +(Matrix mLHS, double d)
        {
            // The scalar forms loop over a fresh matrix of the operand's shape and share nothing
            // with it.
            Matrix m = new Matrix(mLHS.Rows, mLHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = mLHS[r, c] + d;
            return m;
        }

        // +Matrix
        static public Matrix operator +(double d, Matrix mRHS)
        {
            Matrix m = new Matrix(mRHS.Rows, mRHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = d + mRHS[r, c];
            return m;
        }

        // Matrix - Matrix
        static public Matrix operator -(Matrix mLHS, Matrix mRHS)
        {
            return ApplyOperator(mLHS, mRHS, (lhs, rhs) => { return lhs - rhs; });
        }

        // Matrix - d
        static public Matrix operator -(Matrix mLHS, double d)
        {
            Matrix m = new Matrix(mLHS.Rows, mLHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = mLHS[r, c] - d;
            return m;
        }

        // d - Matrix
        static public Matrix operator -(double d, Matrix mRHS)
        {
            Matrix m = new Matrix(mRHS.Rows, mRHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = d - mRHS[r, c];
            return m;
        }

        // Matrix * Matrix
        static public Matrix operator *(Matrix mLHS, Matrix mRHS)
        {
            // Standard product: the result is mLHS.Rows × mRHS.Columns, and each entry adds
            // mLHS.Columns terms into a zero-initialised cell. For example, 2×3 times 3×4 gives
            // 2×4 with 3 terms per entry.
            Matrix mProduct = new Matrix(mLHS.Rows, mRHS.Columns);
            for (Int32 r = 0; r < mProduct.Rows; r++)
                for (Int32 c = 0; c < mProduct.Columns; c++)
                    for (Int32 i = 0; i < mLHS.Columns; i++)
                        mProduct[r,c] += mLHS[r, i] * mRHS[i, c];
            return mProduct;
        }

        // d * Matrix
        static public Matrix operator *(double d, Matrix mLHS)
        {
            Matrix m = new Matrix(mLHS.Rows, mLHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = d * mLHS[r, c];
            return m;
        }

        // Matrix / d
        static public Matrix operator /(Matrix mLHS, double d)
        {
            Matrix m = new Matrix(mLHS.Rows, mLHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = mLHS[r, c] / d;
            return m;
        }

        // d / Matrix
        static public Matrix operator /(double d, Matrix mRHS)
        {
            Matrix m = new Matrix(mRHS.Rows, mRHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = d / mRHS[r, c];
            return m;
        }

        // Matrix / Matrix  - element wise
        static public Matrix operator /(Matrix mLHS, Matrix mRHS)
        {
            return ApplyOperator(mLHS, mRHS, (lhs, rhs) => { return lhs / rhs; });
        }

        // Matrix % Matrix  - element wise
        static public Matrix operator %(Matrix mLHS, Matrix mRHS)
        {
            // % between matrices is the element-wise product, broadcast like the other
            // ApplyOperator operators.
            return ApplyOperator(mLHS, mRHS, (lhs, rhs) => { return lhs * rhs; });
        }

        /// <summary>
        /// Picks a broadcast rule by the first test that matches, in this order: LHS column vector,
        /// LHS row vector, RHS column vector, RHS row vector, and otherwise element by element. fn
        /// always gets the LHS value first, which matters for - and /.
        /// </summary>
        static public Matrix ApplyOperator(Matrix mLHS, Matrix mRHS, ApplyOperatorFn fn)
        {
            Matrix m;

            // LHS value r combines with every entry in row r of the RHS, and the result takes the
            // RHS shape. For example, {1, 2, 3} with a 3×2 RHS gives m[2, 1] = fn(3, RHS[2, 1]).
            // Two column vectors of the same shape also land here, which works out element-wise.
            if (mLHS.IsColumnVector)
            {
                m = new Matrix(mRHS.Rows, mRHS.Columns);
                for (Int32 c = 0; c < m.Columns; c++)
                    for (Int32 r = 0; r < m.Rows; r++)
                        m[r,c] = fn(mLHS[r], mRHS[r,c]);
            }
            else if (mLHS.IsRowVector)
            {
                // LHS value c combines with every entry in column c of the RHS.
                m = new Matrix(mRHS.Rows, mRHS.Columns);
                for (Int32 c = 0; c < m.Columns; c++)
                    for (Int32 r = 0; r < m.Rows; r++)
                        m[r,c] = fn(mLHS[c], mRHS[r,c]);

            }
            else if (mRHS.IsColumnVector)
            {
                // RHS value r is applied along row r of the LHS, so the RHS holds one value per
                // row.
                m = new Matrix(mLHS.Rows, mLHS.Columns);
                for (Int32 r = 0; r < m.Rows; r++)
                    for (Int32 c = 0; c < m.Columns; c++)
                        m[r,c] = fn(mLHS[r,c], mRHS[r]);
            }
            else if (mRHS.IsRowVector)
            {
                // RHS value c is applied down column c of the LHS.
                m = new Matrix(mLHS.Rows, mLHS.Columns);
                for (Int32 c = 0; c < m.Columns; c++)
                    for (Int32 r = 0; r < m.Rows; r++)
                        m[r,c] = fn(mLHS[r,c], mRHS[c]);
            }
            else
            {
                // Element by element over the LHS shape, reading the RHS at the same positions.
                m = new Matrix(mLHS.Rows, mLHS.Columns);
                for (Int32 c = 0; c < m.Columns; c++)
                    for (Int32 r = 0; r < m.Rows; r++)
                        m[r, c] = fn(mLHS[r, c], mRHS[r, c]);
            }

            return m;
        }
     
        // Matrix % d
        static public Matrix operator %(Matrix mLHS, double RHS)
        {
            // % with a scalar multiplies every element, matching the element-wise meaning of %
            // between matrices.
            Matrix m = new Matrix(mLHS.Rows, mLHS.Columns);
            for (Int32 r = 0; r < m.Rows; r++)
                for (Int32 c = 0; c < m.Columns; c++)
                    m[r, c] = mLHS[r, c] * RHS;
            return m;
        }

        //
        // Transpose
        //
        public Matrix T
        {
            get 
            {
                // Builds a new Columns × Rows copy, not a view.
                Matrix t = new Matrix(Columns, Rows);
                for (Int32 r = 0; r < Rows; r++)
                    for (Int32 c = 0; c < Columns; c++)
                        t[c, r] = this[r, c];
                return t;
            }
        }

        //
        // Reverse
        //
        public Matrix ReverseColumns()
        {
            // Column col of the result receives column Columns-1-col of this matrix, copied
            // through column views.
            Matrix m = new Matrix(Rows, Columns);
            for (Int32 col = 0, rev = Columns - 1; col < Columns; col++, rev--)
                m.Column(col).Inject(Column(rev));
            return m;
        }

        public Matrix ReverseRows()
        {
            Matrix m = new Matrix(Rows, Columns);
            for (Int32 row = 0, rev = Rows - 1; row < Rows; row++, rev--)
                m.Row(row).Inject(Row(rev));
            return m;
        }

        //
        // Apply
        // 
        public Matrix Apply(ApplyElementFn fn)
        {
            // A new matrix of the same shape; this matrix is only read.
            Matrix m = new Matrix(Rows, Columns);
            for (Int32 c = 0; c < m.Columns; c++)
                for (Int32 r = 0; r < m.Rows; r++)
                    m[r, c] = fn(this[r, c]);
            return m;
        }

        /// <summary>
        /// fn gets this matrix and the position, so it can read neighbours or use the indices.
        /// </summary>
        public Matrix Apply(ApplyElementFnIndex fn)
        {
            Matrix m = new Matrix(Rows, Columns);
            for (Int32 c = 0; c < m.Columns; c++)
                for (Int32 r = 0; r < m.Rows; r++)
                    m[r, c] = fn(this, r, c);
            return m;
        }

        /// <summary>
        /// fn receives a 1×Columns view of each row that shares storage, so any write made by fn
        /// lands in this matrix; there is one result per row.
        /// </summary>
        public ColumnVector ApplyRow(ApplyRowFn fn)
        {
            ColumnVector v = new ColumnVector(Rows);
            for (Int32 r = 0; r < v.Rows; r++)
                v[r] = fn(Row(r));
            return v;
        }

        /// <summary>
        /// The per-column twin of ApplyRow, with the results in a RowVector of length Columns.
        /// </summary>
        public RowVector ApplyColumn(ApplyRowFn fn)
        {
            RowVector v = new RowVector(Columns);
            for (Int32 c = 0; c < v.Columns; c++)
                v[c] = fn(Column(c));
            return v;
        }

        // Transform in place
        public void Transform(ApplyElementFn fn)
        {
            for (Int32 c = 0; c < Columns; c++)
                for (Int32 r = 0; r < Rows; r++)
                    this[r,c] = fn(this[r,c]);
        }

        // Sweep in place
        public void TransformSweep(Matrix vector, ApplyElementFn2 fn)
        {
            // Column c is combined with vector[c], read by linear index, so vector needs at least
            // Columns elements in either orientation. For example, fn = (x, m) => x - m with the
            // column means centres each column.
            for (Int32 c = 0; c < Columns; c++)
                for (Int32 r = 0; r < Rows; r++)
                    this[r, c] = fn(this[r, c], vector[c]);
        }

        //
        // Norms
        //
        
        // max(sum(abs(matrix)))
        public double Norm1
        {
            // Largest absolute column sum, and 0 for an empty matrix: columns (1, -2) and (3, 0)
            // give max(3, 3) = 3.
            get
            {
                double max = 0;
                for (Int32 i = 0; i < Columns; i++)
                {
                    double d = 0;
                    for (Int32 j = 0; j < Rows; j++)
                        d += Math.Abs(this[j, i]);
                    max = Math.Max(max, d);
                }
                return max;
            }
        }

        // max(sum(abs(matrix')))
        public double NormInfinity
        {
            // Largest absolute row sum, and 0 for an empty matrix.
            get
            {
                double max = 0;
                for (Int32 i = 0; i < Rows; i++)
                {
                    double d = 0;
                    for (Int32 j = 0; j < Columns; j++)
                        d += Math.Abs(this[i, j]);
                    max = Math.Max(max, d);
                }
                return max;
            }
        }

        // max(abs(matrix[:]))
        public double NormMaximum
        {
            get
            {
                double max = 0;
                for (Int32 c = 0; c < Columns; c++)
                    for (Int32 r = 0; r < Rows; r++)
                        max = Math.Max(max, Math.Abs(this[r,c]));
                return max;
            }
        }

        // sqrt(trace(A*A'))
        public double FrobeniusNorm
        {
            get
            {
                // Accumulates through Hypotenuse instead of summing squares. With f = 3 and the
                // next element 4, this gives 4 * sqrt(1 + (3/4)^2) = 5, and no element is squared
                // at full size.
                double f = 0;
                for (Int32 r = 0; r < Rows; r++)
                    for (Int32 c = 0; c < Columns; c++)
                        f = Hypotenuse(f, this[r, c]);
                return f;
            }
        }

        static double Hypotenuse(double a, double b)
        {
            // Divides by the larger magnitude so the squared ratio stays at most 1; when both
            // inputs are zero it returns 0 instead of dividing 0 by 0.
            if (Math.Abs(a) > Math.Abs(b)) return Math.Abs(a) * Math.Sqrt(1 + Maths.Pow2(b / a));
            else if (b != 0)               return Math.Abs(b) * Math.Sqrt(1 + Maths.Pow2(a / b));
            else return 0;
        }

        //
        // Miscellaneous
        //
        public double Trace
        {
            get
            {
                // Adds up the diagonal copy of min(Rows, Columns) entries, so non-square matrices
                // get a trace here too.
                return Maths.Sum(Diagonal);
            }
        }

        //
        // Back substitution
        // 
        static public Matrix BackSubstitution(Matrix R, Matrix B)
        {
            // Works on a copy of B, because the native solver writes the solution into the array
            // it is given and x is what gets returned.
            Matrix x = new Matrix(B);
            // upper = 1, transpose = 0: R is taken as upper-triangular and not transposed. A
            // nonzero status returns null, so callers must check.
            if (SolveTriangularSystem(R.data, ref R.md,
                      1, 0,
                      x.data, ref x.md) == 0)
                return x;
 
            return null;  // error
        }


        //
        // Forward substitution
        // 
        static public Matrix ForwardSubstitition(Matrix L, Matrix b)
        {
            Matrix x = new Matrix(b);
            // upper = 0: L is taken as lower-triangular. A nonzero status returns null.
            if (SolveTriangularSystem(L.data, ref L.md,
                      0, 0,
                      x.data, ref x.md) == 0)
                return x;

            return null;  // error
        }

        //
        // Wrapper for OLS
        // 
        static public Int32 OLSWrapper(Matrix qr, Matrix Qy, Matrix b, double[] tau, double rcond)
        {
            // Passes each matrix's array with its descriptor to the native least-squares routine
            // and returns its status unchanged.
            return OLS(qr.data, ref qr.md,
                       Qy.data, ref Qy.md,
                       b.data, ref b.md,
                       tau, 1.0E-10);
        }

        //
        // Injection
        //
        public void Inject(Matrix m)
        {
            // Copies m into this matrix's top-left region, in m's shape; this matrix is usually a
            // view, so the write lands in its parent. This matrix must be at least as large as m.
            for (Int32 r = 0; r < m.Columns; r++)
                for (Int32 c = 0; c < m.Rows; c++)
                    this[c,r] = m[c,r];
        }

        //
        // Subsetting
        //
        public Matrix DropColumns(IEnumerable<Int32> columns)  // These are assumed to be sorted
        {
            // The indices must ascend. The walk copies each run of kept columns between drops: 6
            // columns dropping {1, 4} copies column 0, then 2..3, then the tail column 5, giving 4
            // columns. With no indices it returns this same instance, not a copy.
            Int32 countOfColumnsToBeDropped = columns.Count();
            if (countOfColumnsToBeDropped > 0)
            {
                // m will contain only those columns that have not be dropped.
                Matrix m = new Matrix(Rows, Columns - countOfColumnsToBeDropped);

                Int32 t = 0;  // cursor in target matrix
                Int32 c = 0;  // cursor in this matrix
                foreach (Int32 dropAt in columns)
                {
                    // The number of kept columns between the cursor and the next dropped one; it
                    // is 0 when two drops are adjacent.
                    Int32 count = dropAt - c;
                    if (count > 0)
                        m.Column(Span.FromN(t, count)).Inject(this.Column(Span.FromN(c, count)));
                    c = c + count + 1;  // Note that we are skipping a column here
                    t = t + count;
                }
                if (c < Columns)  // if there are more columns after last dropped column
                    m.Column(Span.FromTo(t,m.Columns-1)).Inject(this.Column(Span.FromTo(c, this.Columns - 1)));
                return m;
            }
            else return this;
        }

        public Matrix DropRows(IEnumerable<Int32> rows)  // These are assumed to be sorted
        {
            // The row twin of DropColumns, with the same run-copy walk, the same ascending order
            // and the same return of this instance when nothing is dropped.
            Int32 countOfRowsToBeDropped = rows.Count();
            if (countOfRowsToBeDropped > 0)
            {
                // m will contain only those rows that have not be dropped.
                Matrix m = new Matrix(Rows - countOfRowsToBeDropped, Columns);

                Int32 t = 0;  // cursor in target matrix
                Int32 r = 0;  // cursor in this matrix
                foreach (Int32 dropAt in rows)
                {
                    Int32 count = dropAt - r;
                    if (count > 0)
                        m.Row(Span.FromN(t, count)).Inject(this.Row(Span.FromN(r, count)));
                    r = r + count + 1;  // Note that we are skipping a row here
                    t = t + count;
                }
                if (r < Rows)  // if there are more rows after last dropped row
                    m.Row(Span.FromTo(t, m.Rows - 1)).Inject(this.Row(Span.FromTo(r, this.Rows - 1)));
                return m;
            }
            else return this;
        }

        public Matrix ExtractRows(IEnumerable<Int32> rows) // These are assumed to be sorted
        {
            // Copies rows in the order the indices are enumerated, so a repeated index repeats its
            // row; the result owns new storage.
            Matrix m = new Matrix(rows.Count(), Columns);
            Int32 r = 0;
            foreach (Int32 extractRow in rows)
                m.Row(r++).Inject(this.Row(extractRow));

            return m;
        }

        public Matrix ExtractColumns(IEnumerable<Int32> columns) // These are assumed to be sorted
        {
            // The column twin of ExtractRows.
            Matrix m = new Matrix(Rows, columns.Count());
            Int32 c = 0;
            foreach (Int32 extractColumn in columns)
                m.Column(c++).Inject(this.Column(extractColumn));

            return m;
        }

        //
        // Concatenation
        //
        public Matrix AppendColumns(Matrix x)
        {
            // Resize replaces storage, so views taken before this call stop tracking the matrix.
            // Inject then fills the new columns, and the same, now changed, instance is returned.
            Int32 c = Columns;
            Resize(Rows, c + x.Columns);
            Column(Span.FromN(c,x.Columns)).Inject(x);

            return this;
        }

        public void AppendRows(Matrix x)
        {
            // Like AppendColumns, but grows the row count and returns nothing.
            Int32 r = Rows;
            Resize(r + x.Rows, Columns);
            Row(Span.FromN(r, x.Rows)).Inject(x);
        }

        //
        // To String
        //
        public override string ToString()
        {
            // Row-major text with commas between entries and a semicolon after every row,
            // including the last, such as "1, 2;3, 4;". Numbers use default double formatting.
            StringBuilder s = new StringBuilder();

            for (Int32 r = 0; r < Rows; r++)
            {
                for (Int32 c = 0; c < Columns; c++)
                {
                    if (c > 0) s.Append(", ");
                    s.Append(this[r, c]);
                }
                s.Append(";");
            }

            return s.ToString();
        }

        // Delegates
        //
        public delegate double ApplyElementFn(double d);
        /// <summary>
        /// Used by TransformSweep, where x is the element and y is the sweep value for its column.
        /// </summary>
        public delegate double ApplyElementFn2(double x, double y);
        public delegate double ApplyElementFnIndex(Matrix m, int i, int j);
        /// <summary>
        /// Used by both ApplyRow and ApplyColumn; the argument is a view into the matrix.
        /// </summary>
        public delegate double ApplyRowFn(Matrix r);
        public delegate double ApplyColumnRowFn(Matrix c);
        public delegate double ApplyOperatorFn(double lhs, double rhs);
    }
}
