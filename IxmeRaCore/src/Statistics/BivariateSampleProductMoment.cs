#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.Core.Statistics {

    /// <summary>
    /// Sums of squares and products for two paired series, with covariance, clamped correlation and
    /// a 2x2 covariance matrix.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay ("BivariateSampleProductMoment (Correlation={Correlation})")]
    public class BivariateSampleProductMoment {

        public BivariateSampleProductMoment (Sample x, Sample y)
        {
            Compute (x.Iterator, x.Summary.Mean, y.Iterator, y.Summary.Mean);
        }



        /// <summary>
        /// Initializes an instance of this class
        /// </summary>
        /// <param name="x">The first series</param>
        /// <param name="xmean">The mean for the first series</param>
        /// <param name="y">The second series</param>
        /// <param name="ymean">The mean for the second series</param>
        /// <param name="weights">Weights</param>
        public BivariateSampleProductMoment (IEnumerable <double> x,
                                             SampleFirstMoment    xmean,
                                             IEnumerable <double> y,
                                             SampleFirstMoment    ymean,
                                             IEnumerable <double> weights)
        {
            if (weights == null)
                Compute (x, xmean, y, ymean);
            else
                Compute (x, xmean, y, ymean, weights);
        }



        /// <summary>
        /// Initializes an instance of this class
        /// </summary>
        /// <param name="x">The first series</param>
        /// <param name="y">The second series</param>
        /// <param name="weights">Weights</param>
        public BivariateSampleProductMoment (IEnumerable <double>  x,
                                             IEnumerable <double>  y,
                                             IEnumerable <double>  weights)
        {
            if (weights == null)
                Compute (x, new SampleFirstMoment (x), y, new SampleFirstMoment (y));
            else
                Compute (x, new SampleFirstMoment (x, weights), y, new SampleFirstMoment (y, weights), weights);
        }



        /// <summary>
        /// Computes the moment.
        /// </summary>
        [SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        public void        Compute (IEnumerable <double> x, double xmean, IEnumerable <double> y, double ymean, IEnumerable <double> weights)
        {
            var      xIn        = x.GetEnumerator ();
            var      yIn        = y.GetEnumerator ();
            var      wIn        = weights.GetEnumerator ();

            this.MeanX          = xmean;
            this.MeanY          = ymean;

            double   x2         = 0;
            double   y2         = 0;
            double   xy         = 0;
            double   dx2        = 0;
            double   dy2        = 0;
            double   dxy        = 0;
            double   sum        = 0;
            int      n          = 0;

            // Stops at the end of the shortest of x, y and weights, so extra items in the longer
            // sequences are ignored.
            while (xIn.MoveNext () && yIn.MoveNext () && wIn.MoveNext ())
            {
                double       w          = wIn.Current;
                double       dx         = xIn.Current - xmean;
                double       dy         = yIn.Current - ymean;

                x2                    += w * Maths.Pow2 (xIn.Current);
                y2                    += w * Maths.Pow2 (yIn.Current);
                xy                    += w * (xIn.Current * yIn.Current);
                dx2                   += w * Maths.Pow2 (dx);
                dy2                   += w * Maths.Pow2 (dy);
                dxy                   += w * (dx * dy);
                sum                   += w;
                n                     += 1;
            }

            // sum is the total weight: as frequency weights, Covariance and V divide by sum - 1,
            // not by the raw count n - 1.
            Compute (x2, y2, xy, dx2, dy2, dxy, sum, n);
        }



        /// <summary>
        /// Computes the moment.
        /// </summary>
        [SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        public void        Compute (IEnumerable <double> x, double xmean, IEnumerable <double> y, double ymean)
        {
            var      xIn        = x.GetEnumerator ();
            var      yIn        = y.GetEnumerator ();

            this.MeanX          = xmean;
            this.MeanY          = ymean;

            double   x2         = 0;
            double   y2         = 0;
            double   xy         = 0;
            double   dx2        = 0;
            double   dy2        = 0;
            double   dxy        = 0;
            int      n          = 0;

            while (xIn.MoveNext () && yIn.MoveNext ())
            {
                double       dx         = xIn.Current - xmean;
                double       dy         = yIn.Current - ymean;

                x2                    += Maths.Pow2 (xIn.Current);
                y2                    += Maths.Pow2 (yIn.Current);
                xy                    += xIn.Current * yIn.Current;
                dx2                   += Maths.Pow2 (dx);
                dy2                   += Maths.Pow2 (dy);
                dxy                   += dx * dy;
                n                     += 1;
            }

            // For the unweighted case each item weighs 1, so the count also serves as the weight
            // total.
            Compute (x2, y2, xy, dx2, dy2, dxy, n, n);
        }

        public static BivariateSampleProductMoment    FromNSS (N n, double ssX, double ssY, double spXY)
        {
            return new BivariateSampleProductMoment (ssX, ssY, spXY, (int) n);
        }

                /// <summary>
                /// Builds the moments from given sums about the means. The raw sums x2, y2 and xy
                /// are set to zero, so SSx, SSy and SPxy carry no data here.
                /// </summary>
                internal BivariateSampleProductMoment (double ssX, double ssY, double spXY, int n)
                {
                    Verify.IsFinitePositiveGE0 (ssX, "Sum of squares X");
                    Verify.IsFinitePositiveGE0 (ssX, "Sum of squares Y");
                    Verify.IsFinitePositiveGE0 (ssX, "Sum of products XY");
                    Verify.IsFinitePositiveGE0 (n,   "n");

                    Compute (0, 0, 0, ssX, ssY, spXY, n, n);
                }

        private void           Compute (double x2, double y2, double xy, double dx2, double dy2, double dxy, double sum, int n)
        {
            this.N                  = n;
            this.SumWeights         = sum;
            this.SSx                = x2;
            this.SSy                = y2;
            this.SSDx               = dx2;
            this.SSDy               = dy2;
            this.SPDxy              = dxy;
            this.SPxy               = xy;

            // With a total weight of at most one (fewer than two items when unweighted), covariance
            // and the variances are undefined and give NaN.
            Covariance              = sum <= 1 ? double.NaN : dxy / (sum - 1);
            // Clamping guards against rounding pushing the ratio just past ±1. When either sum of
            // squares is zero the ratio is NaN and stays NaN.
            Correlation             = Maths.Bound (dxy / Maths.Sqrt (dx2 * dy2), -1, 1);

            V                       = new Matrix (2, 2, 0);
            V [0, 0]                = sum <= 1 ? double.NaN : dx2 / (sum - 1);
            V [0,1] = V [1,0]       = Covariance;
            V [1, 1]                = sum <= 1 ? double.NaN : dy2 / (sum - 1);
        }


        public static BivariateSampleProductMoment    FromNr (N n, double r)
        {
            return new BivariateSampleProductMoment (n, r);
        }

                /// <summary>
                /// Only N and Correlation are known here. Covariance is NaN, and V and the sums
                /// keep their defaults.
                /// </summary>
                internal BivariateSampleProductMoment (N n, double r)
                {
                    Verify.IsNaNBetweenInclusive (r, -1, 1, "r");

                    this.N                  = (int) n;
                    Covariance              = double.NaN;
                    Correlation             = r;
                }



        /// <summary>
        /// Sample size.
        /// </summary>
        public int      N                       { get; private set; }

        public double   SumWeights              { get; private set; }


        public double   MeanX                   { get; private set; }

        public double   MeanY                   { get; private set; }



        /// <summary>
        /// (x - xmean)^2
        /// </summary>
        public double   SSDx                    { get; private set; }

        /// <summary>
        /// x^2
        /// </summary>
        public double   SSx                     { get; private set; }

        /// <summary>
        /// (y - ymean)^2
        /// </summary>
        public double   SSDy                    { get; private set; }

        /// <summary>
        /// y^2
        /// </summary>
        public double   SSy                     { get; private set; }

        /// <summary>
        /// (x - xmean)(y - ymean)
        /// </summary>
        public double   SPDxy                   { get; private set; }

        /// <summary>
        /// xy
        /// </summary>
        public double   SPxy                    { get; private set; }



        /// <summary>
        /// SUM [w (x - xmean) (y - ymean)] / (SUM w - 1); with no weights, w = 1 and SUM w = n
        /// </summary>
        public double   Covariance              { get; private set; }



        /// <summary>
        /// A value in the interval [-1, 1] indicating the correlation between x and y.
        /// </summary>
        public double   Correlation             { get; private set; }



        /// <summary>
        /// The covariance matrix for the relationship X-Y.
        /// </summary>
        public Matrix   V                       { get; private set; }

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        /// <returns>A string representation of this object.</returns>
        public override String    ToString ()
        {
            return String.Format ("{0:g3}", Correlation);
        }
    }
}
