/*
 * A leave-one-out estimator over a list of doubles: the base gets x.Count and a function that
 * evaluates fn on x without element i, and Variance is built from the full-sample value fn(x).
 */
using IxmeRa.Stdlib.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core.Resampling
{
    public class Jackknife : Jackknife<double>
    {
        public Jackknife(IList<double> x, ComputeFnX fn)
            : base(x.Count, (i) => { return fn(x.Exclude(i)); })
        {
            this.Variance = ComputeVarianceEstimate(
                            fn(x),
                            (d) => { return d; } );
        }

        public VarianceEstimator Variance { get; private set; }

        // ComputeFnX -- same as ComputeFn but with only X-vector passed
        //
        public delegate double ComputeFnX(IEnumerable<double> x);
    }
}
