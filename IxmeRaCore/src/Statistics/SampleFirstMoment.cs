/*
 * Holds a sample's count, sum and mean. These are either accumulated from data with Kahan
 * summation, optionally weighted, or built from summary figures through FromNMean and FromNSum.
 * The implicit conversion to double yields Mean.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using System.Diagnostics.CodeAnalysis;

namespace IxmeRa.Core.Statistics {

    [System.Diagnostics.DebuggerDisplay ("SampleFirstMoment ({Mean})")]
    public class SampleFirstMoment {

        public                  SampleFirstMoment (IEnumerable <double> x)
        {
            Compute (x);
        }



        private void    Compute (IEnumerable <double> x)
        {
            N                   = 0;
            var     sum         = new Maths.AccumulatorKahan ();

            foreach (var xi in x)
            {
                sum.Add (xi);
                N               += 1;
            }

            Sum                 = sum;
            // An empty sample gives N 0, Sum 0 and a NaN mean.
            Mean                = N >= 1 ? Sum / N : double.NaN;
        }



        /// <summary>
        /// A null weights sequence falls back to the unweighted computation.
        /// </summary>
        public                  SampleFirstMoment (IEnumerable <double> x, IEnumerable <double> weights)
        {
            if (weights == null)
                Compute (x);
            else
                ComputeWeighted (x, weights);
        }



        [SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        [SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        private void    ComputeWeighted (IEnumerable <double> x, IEnumerable <double> weights)
        {
            var     xIn         = x.GetEnumerator ();
            var     wIn         = weights.GetEnumerator ();

            N                   = 0;

            var     sum         = new Maths.AccumulatorKahan ();
            var     sumW        = new Maths.AccumulatorKahan ();

            // Pairs values with weights and stops at the end of the shorter sequence. Zero weights
            // are left out of both sums but are still counted in N. Example: x 2, 4, 6 with
            // weights 1, 0, 3 gives Sum 20, total weight 4, Mean 5 and N 3.
            while (xIn.MoveNext () && wIn.MoveNext ())
            {
                if (wIn.Current != 0)
                {
                    sum.Add (wIn.Current * xIn.Current);
                    sumW.Add (wIn.Current);
                }

                N                   += 1;
            }

            Sum                 = sum;
            // A total weight of zero or less gives a NaN mean.
            Mean                = sumW > 0 ? Sum / sumW : double.NaN;
        }


        internal                SampleFirstMoment (N n, double sum)
        {
            this.N          = n;
            this.Sum        = sum;
            this.Mean       = sum / n;
        }

        public static SampleFirstMoment FromNMean (N n, double mean)
        {
            // Requires a NaN mean exactly when n is 0. The stored sum is mean * n, which is NaN as
            // well when n is 0.
            Verify.Argument ((n == 0 && Maths.IsNaN (mean))
                          || (n > 0 && !Maths.IsNaN (mean)), "Mean must be NaN when n = 0, otherwise must be finite.");

            return new SampleFirstMoment (n, mean * n);
        }

        public static SampleFirstMoment FromNSum (N n, double sum)
        {
            // Requires a sum of 0 when n is 0, in which case Mean becomes 0 / 0, which is NaN.
            Verify.Argument ((n > 0 && !Maths.IsNaN (sum))
                           || (n == 0 && sum == 0), "Sum must be 0 when n = 0, otherwise must be finite.");

            return new SampleFirstMoment (n, sum);
        }


        public static implicit operator double (SampleFirstMoment m)
        {
            return m.Mean;
        }
        public                  N          N    { get; private set; }
        public                  double     Sum  { get; private set; }
        public                  double     Mean { get; private set; }

        public override String ToString()
        {
            return String.Format ("{0}", Mean);
        }
    }
}
