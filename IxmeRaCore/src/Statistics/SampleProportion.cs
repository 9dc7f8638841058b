/*
 * Records x successes out of N trials together with their proportion, odds and log odds. Instances
 * are built through FromNn or FromNp.
 */
using System;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;


namespace IxmeRa.Core.Statistics {
    [System.Diagnostics.DebuggerDisplay ("Proportion ({Proportion})")]
    public class SampleProportion {

        public readonly double  Proportion;
        public readonly N       x;
        public readonly N       N;



        internal SampleProportion (N n, N x0)
        {
            // Proportion is x / n as a double. With n 0, x must also be 0, so the proportion is
            // NaN, which ToString shows as "-".
            Verify.Argument (x0 <= n, "x0 must be less than or equal to n.");

            x           = x0;
            N           = n;
            Proportion  = (double) x / n;
        }

        public static SampleProportion  FromNn (N n, N n0)
        {
            return new SampleProportion (n, n0);
        }



        public static SampleProportion  FromNp (N n, double p)
        {
            // p must lie in [0, 1], and x comes from casting n * p to N.
            Verify.IsFiniteBetweenInclusive (p, 0, 1, "p");

            return new SampleProportion (n, (N) (n * p));
        }

        public SampleProportion Complement {
            get { return new SampleProportion (N, N - x); }
        }



        public double   Odds {
            get {
                // All successes give infinite odds and none give 0, which avoids dividing by zero.
                // Example: 3 of 4 gives 0.75 / 0.25 = 3.
                return N == x ? double.PositiveInfinity : x == 0 ? 0 : Proportion / (1.0 - Proportion);
            }
        }

        public double   LogOdds {
            get {
                // Uses the same cases on the log scale: zero successes give negative infinity, and
                // 3 of 4 gives ln 3.
                return N == x ? double.PositiveInfinity : x == 0 ? double.NegativeInfinity : Maths.Log (Proportion / (1.0 - Proportion));
            }
        }



        public static implicit operator double (SampleProportion p)
        {
            return p.Proportion;
        }



        public override String ToString()
        {
            return double.IsNaN (Proportion) ? "-" : String.Format ("{0:g4}", Proportion);
        }
    }


}
