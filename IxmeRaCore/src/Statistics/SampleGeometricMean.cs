/*
 * Computes the geometric mean as the exponential of the mean of the natural logs, summed with
 * Kahan compensation.
 */
using System.Collections.Generic;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using System.Diagnostics.CodeAnalysis;

namespace IxmeRa.Core.Statistics {
    public class SampleGeometricMean {

        public                  SampleGeometricMean (IEnumerable <double> x)
        {
            Compute (x);
        }



        private void            Compute (IEnumerable <double> x)
        {
            // Any value of zero or below makes the mean NaN, since its log is undefined. This
            // check enumerates x once before the summing pass.
            if (x.AnyMatch (xi => xi <= 0))
            {
                Mean        = double.NaN;
                return;
            }


            int     n   = 0;
            var     sum = new Maths.AccumulatorKahan ();

            foreach (var xi in x)
            {
                sum.Add (Maths.Log (xi));
                n               += 1;
            }

            // Example: 2 and 8 have a mean log of ln 4, giving 4. An empty sample gives NaN.
            Mean                = n >= 1 ? Maths.Exp (((double) sum) / n) : double.NaN;
        }



        public double       Mean              { get; private set; }
        public static implicit operator double (SampleGeometricMean m)
        {
            return m.Mean;
        }
    }


}
