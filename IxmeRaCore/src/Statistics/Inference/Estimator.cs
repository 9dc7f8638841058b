/*
 * Pairs a point estimate with its confidence interval, and converts implicitly to double, giving
 * NaN for null or unset estimators.
 */
using System;
using IxmeRa.Stdlib;

namespace IxmeRa.Core.Statistics.Inference
{
    [EnableTypeLookup]
    public class Estimator
    {
        protected internal Estimator()
        {
            // NaN marks the estimate as unset; CI stays null until a subclass assigns both.
            Estimate = Double.NaN;
        }

        public Estimator(double estimate, ConfidenceInterval ci)
        {
            Estimate = estimate;
            CI = ci;
        }

        public double Estimate
        {
            get;
            protected set;
        }

        public static implicit operator double(Estimator e)
        {
            return (e != null) ? e.Estimate : Double.NaN;
        }

        public ConfidenceInterval CI
        {
            get;
            protected set;
        }
    }
}
