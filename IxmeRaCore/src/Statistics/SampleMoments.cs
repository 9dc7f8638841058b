/*
 * Pairs a sample's first moment with its second central moment. Count, sum, mean, sum of squares,
 * variance and standard deviation are passed through as properties. It can be built from raw data,
 * from summary figures through the static factories, or from two existing moments.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics {

    [System.Diagnostics.DebuggerDisplay ("SampleMoments {ToString()}")]
    public class SampleMoments {

        public readonly SampleFirstMoment           FirstMoment;
        public readonly SampleSecondCentralMoment   SecondCentralMoment;

        public SampleMoments (IEnumerable <double> x)
        {
            FirstMoment             = new SampleFirstMoment (x);
            // The first moment must exist before the second, because the second central moment is
            // built from it together with x.
            SecondCentralMoment     = new SampleSecondCentralMoment (FirstMoment, x);
        }

        /// <summary>
        /// The factories apply FromNMean's rule, so n 0 needs a NaN mean and a positive n needs a
        /// non-NaN one. The spread argument goes to the matching SampleSecondCentralMoment factory.
        /// </summary>
        public static SampleMoments     FromNMeanSD (double n, double mean, double sd)
        {
            return new SampleMoments (SampleFirstMoment.FromNMean (n, mean),
                                      SampleSecondCentralMoment.FromNSD (n, sd));
        }

        public static SampleMoments     FromNMeanVariance (double n, double mean, double variance)
        {
            return new SampleMoments (SampleFirstMoment.FromNMean (n, mean),
                                      SampleSecondCentralMoment.FromNVariance (n, variance));
        }

        public static SampleMoments     FromNMeanSS (double n, double mean, double ss)
        {
            return new SampleMoments (SampleFirstMoment.FromNMean (n, mean),
                                      SampleSecondCentralMoment.FromNSS (n, ss));
        }

        /// <summary>
        /// Takes both moments as given, without checking that they describe the same sample.
        /// </summary>
        public    SampleMoments (SampleFirstMoment first, SampleSecondCentralMoment second)
        {
            FirstMoment             = first;
            SecondCentralMoment     = second;
        }

        public N                N             { get { return FirstMoment.N; }}
        public double           Sum           { get { return FirstMoment.Sum; }}
        public double           Mean          { get { return FirstMoment.Mean; }}
        public double           SS            { get { return SecondCentralMoment.SS; }}
        public double           Variance      { get { return SecondCentralMoment.Variance; }}
        public double           SD            { get { return SecondCentralMoment.SD; }}


        public override String ToString()
        {
            return String.Format ("Mean={0}, Variance={1}",
                                  FirstMoment,
                                  SecondCentralMoment);
        }
    }
}
