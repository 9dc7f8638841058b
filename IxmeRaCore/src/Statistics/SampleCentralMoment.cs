/*
 * Computes the order-th sample central moment: a Kahan-compensated sum of (xi - mean)^order,
 * divided by the count.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics {
    [System.Diagnostics.DebuggerDisplay ("SampleCentralMoment {Sum}")]
    public class SampleCentralMoment {

        public readonly double  Moment;
        public readonly double  Sum;
        public readonly N       N;

        public SampleCentralMoment (IEnumerable <double> x, double mean, int order)
        {
            Verify.IsGreaterThan (order, 0, "Order");
            var   sum       = new Maths.AccumulatorKahan ();
            N     = 0;

            foreach (var xi in x)
            {
                sum.Add (Maths.Pow (xi - mean, order));
                N ++;
            }

            Sum     = sum;
            // The divisor is N, not N - 1, so order 2 gives the variance about the given mean
            // without the sample correction.
            Moment  = Sum / N;
        }

        /// <summary>
        /// Enumerates x twice, once for the mean and once for the moment.
        /// </summary>
        public SampleCentralMoment (IEnumerable <double> x, int order)
        : this (x, new SampleFirstMoment (x).Mean, order)
        {}

        public static implicit operator double (SampleCentralMoment m)
        {
            return m.Moment;
        }
    }
}
