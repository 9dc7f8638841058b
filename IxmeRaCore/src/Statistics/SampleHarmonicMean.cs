/*
 * Computes the harmonic mean: the count divided by the Kahan-compensated sum of reciprocals.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;


namespace IxmeRa.Core.Statistics {
    public class    SampleHarmonicMean {

        [SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        public                  SampleHarmonicMean (IEnumerable <double> x)
        {
            Compute (x);
        }



        private void            Compute (IEnumerable <double> x)
        {
            // Values of zero or below give a NaN mean without summing. x is enumerated once for
            // this check and again below.
            if (x.AnyMatch (xi => xi <= 0))
            {
                Mean        = double.NaN;
                return;
            }


            int     n   = 0;
            var     sum = new Maths.AccumulatorKahan ();

            foreach (var xi in x)
            {
                sum.Add (1 / xi);
                n               += 1;
            }

            // Example: 1 and 4 give reciprocals summing to 1.25, so the mean is 2 / 1.25 = 1.6. An
            // empty sample gives NaN.
            Mean                = n >= 1 ? ((double) n) / sum : double.NaN;
        }



        public double       Mean              { get; private set; }
        public static implicit operator double (SampleHarmonicMean m)
        {
            return m.Mean;
        }
    }
}
