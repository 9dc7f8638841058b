/*
 * Adds row and column vector types on top of Matrix, plus slicing helpers for arrays. Vector keeps
 * its constructors protected, so vectors come from RowVector (one row) or ColumnVector (one
 * column, except when copied from a Matrix, which keeps its shape). Both fill through the linear
 * indexer into compact storage of their own. VectorHelpers slices plain arrays by inclusive index
 * ranges and picks ColumnVector elements from a list of indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core.LinearAlgebra
{
    public class Vector : Matrix
    {
       //
        // Constructor
        //
        protected Vector(Int32 rows, Int32 columns, double v = 0)
            :base(rows,columns,v)
        {
        }

        /// <summary>
        /// Fills by linear index, so values may be shorter than rows*columns, with the rest staying
        /// 0, but not longer.
        /// </summary>
        protected Vector(Int32 rows, Int32 columns, Double[] values)
            : this(rows, columns)
        {
            for (Int32 i = 0; i < values.Length; i++)
                this[i] = values[i];
        }

        protected Vector(Matrix matrix)
            : base(matrix)
        {
        }

        //
        // Member functions
        //
        public Int32 Length { get { return this.Rows * this.Columns; } }
    }

    //--------------------------------
    // RowVector
    //--------------------------------
    public class RowVector : Vector
    {
        public RowVector(Int32 length, double v = 0)
            : base(1, length, v)
        {
        }

        public RowVector(double[] values)
            : base(1, values.GetLength(0), values)
        {
        }

        static public RowVector OnesVector(Int32 n)
        {
            return new RowVector(n, 1);
        }
    }

    //--------------------------------
    // ColumnVector
    //--------------------------------
    public class ColumnVector : Vector
    {
        //
        // Constructor
        //
        public ColumnVector(Int32 length, double v = 0)
            : base(length, 1, v)
        {
        }

        /// <summary>
        /// Returns the backing array itself, not a copy, so writes through it change the vector.
        /// Every ColumnVector constructor allocates compact storage, so the array holds exactly the
        /// elements in order.
        /// </summary>
        public static implicit operator double[](ColumnVector cv)
        {
            return cv.data;
        }

        public ColumnVector(double[] values)
            : base(values.GetLength(0), 1, values)
        {
        }

        public ColumnVector(IEnumerable<double> values)
            : this(CollectionHelpers.ToArray(values))
        {
        }

        /// <summary>
        /// Copies matrix element by element and keeps its shape, so a 1×3 source stays 1×3.
        /// </summary>
        public ColumnVector(Matrix matrix)
            : base(matrix)
        {
        }

        public ColumnVector(ColumnVector vector)
            : base((Matrix)vector)
        {
        }

        //
        // Prepared Matrices
        //
        static public ColumnVector OnesVector(Int32 n)
        {

            return new ColumnVector(n, 1);
        }
    }

    public static class VectorHelpers
    {
        // Subset of array - slicing operator.
        // start and end are inclusive
        //
        public static double[] Subset(this double[] x, Int32 start, Int32 end)
        {
            // start and end are inclusive: Subset(x, 2, 4) returns x[2], x[3] and x[4].
            double[] subset = new double[end - start + 1];
            for (Int32 t = 0, c = start; c <= end; c++, t++)
                subset[t] = x[c];
            return subset;
        }

        // Slice x excluding start...end
        // start and end are inclusive
        public static double[] Exclude(this double[] x, Int32 start, Int32 end)
        {
            // The result is end-start+1 elements shorter: on 6 elements, Exclude(1, 2) keeps x[0],
            // x[3], x[4] and x[5].
            double[] subset = new double[x.Length - (end - start + 1)];
            Int32 t = 0;
            for (Int32 c = 0; c < x.Length; c++)
                if (c < start || c > end)
                {
                    subset[t] = x[c];
                    t++;
                }
            return subset;
        }

        // return slice of x excluding the last count of data points
        public static double[] SubsetExcludeLast(this double[] x, Int32 count)
        {
            // Excludes the range from Length-count to the end, so count 2 on 5 elements keeps
            // x[0..2].
            return x.Exclude(x.Length - count, x.Length - 1);
        }

        // Return slice of first count data points
        public static double[] SubsetFirst(this double[] x, Int32 count)
        {
            return x.Subset(0, count - 1);
        }

        // Return slide of last count data points
        public static double[] SubsetLast(this double[] x, Int32 count)
        {
            return x.Subset(x.Length - count, x.Length - 1);
        }

        public static ColumnVector Subset(this ColumnVector x, Int32[] indexes)
        {
            // The result has one element per index, in the order given.
            ColumnVector newX = new ColumnVector(indexes.Length);
            Int32 t = 0;
            foreach (Int32 c in indexes)
            {
                // Elements are read by linear index, so an index may repeat.
                newX[t] = x[c];
                t++;
            }
            return newX;
        }
    }
}
