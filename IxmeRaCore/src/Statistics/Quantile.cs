/*
 * Computes one sample quantile by linear interpolation between sorted values, using one of three
 * position rules. Each public constructor reduces its input (a Sample, a pre-sorted list or a
 * pre-sorted array) to a count n plus a delegate that reads the value at a sorted index. The
 * shared Compute(n, p, method, fn) turns p into a 1-based position j and a fraction g, then stores
 * the result in Value alongside p. The type converts implicitly to double.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core.Statistics
{
    [DebuggerDisplay("Quantile ({Value})")]
    public class Quantile
    {
        /// <summary>
        /// Chooses which position formula and end cut-offs Compute applies.
        /// </summary>
        public enum ComputationMethod
        {
            /// <summary>
            /// http://en.wikipedia.org/wiki/Quantile#Quantiles_of_a_population
            /// </summary>
            LinearInterpolationMedian,

            LinearInterpolationExpectation,

            /// <summary>
            /// http://en.wikipedia.org/wiki/Quantile#Quantiles_of_a_population
            /// </summary>
            LinearInterpolationEDFKnot
        }

        public Quantile(Sample y, double p, ComputationMethod method = ComputationMethod.LinearInterpolationMedian, bool returnOutOfRangeIndexesAsNa=false)
        {
            Compute(y, p, method, returnOutOfRangeIndexesAsNa);
        }

        public Quantile(IList<double> ySorted, double p, ComputationMethod method = ComputationMethod.LinearInterpolationMedian, bool returnOutOfRangeIndexesAsNa = false)
        {
            Compute(ySorted, p, method, returnOutOfRangeIndexesAsNa);
        }

        public Quantile(double[] ySorted, double p, ComputationMethod method, bool skipNaN, bool returnOutOfRangeIndexesAsNa=false)
        {
            Compute(ySorted, p, method, skipNaN, returnOutOfRangeIndexesAsNa);
        }

        /// <summary>
        /// Reads values through the sample's sorted iterator, with n taken from Summary.N. p is
        /// checked here and again in the shared Compute.
        /// </summary>
        private void Compute(Sample y, double p, ComputationMethod method, bool returnOutOfRangeIndexesAsNa)
        {
            Verify.IsNotNull(y, "Y");
            Verify.Assert(y.Values.Scale.IsAtLeastOrdinal(), "Y must be at least ordinal measurement scale.");
            Verify.IsFiniteBetweenInclusive(p, 0.0, 1.0, "Quantile");

            // doesn't skip NaNs?
            Compute((int) y.Summary.N, p, method, j => y.Iterator.Sorted[j], returnOutOfRangeIndexesAsNa);
        }

        /// <summary>
        /// ySorted must already be in ascending order; nothing here sorts it or removes NaN.
        /// </summary>
        private void Compute(IList<double> ySorted, double p, ComputationMethod method, bool returnOutOfRangeIndexesAsNa)
        {
            Verify.IsNotNull(ySorted, "Y");

            // doesn't skip NaNs
            Compute(ySorted.Count, p, method, i => ySorted[i], returnOutOfRangeIndexesAsNa);
        }

        private void Compute(double[] y, double p, ComputationMethod method, bool skipNaN, bool returnOutOfRangeIndexesAsNa)
        {
            Verify.IsNotNull(y, "Y");

            int K = 0;

            if (skipNaN)
                K = CollectionHelpers.CountIf(y, d => double.IsNaN(d));

            // With skipNaN, the first K entries are skipped, where K is the NaN count. NaNs must
            // therefore sit at the front of the array, and n shrinks by K.
            Compute(y.GetLength(0) - K, p, method, i => y[i + K], returnOutOfRangeIndexesAsNa);
        }

        private delegate double GetFn(int i);

        private void Compute(int n, double p, ComputationMethod method, GetFn fn, bool returnOutOfRangeIndexesAsNa)
        {
            // From R-2.6.2/src/library/stats/R/quantile.R
            Verify.IsFiniteBetweenInclusive(p, 0.0, 1.0, "Quantile");
            // When set, a p below the lower cut-off makes j 0, and a p at or above the upper
            // cut-off makes j n + 1. The range check further down turns both into NaN instead of
            // clamping to the smallest or largest value.
            int returnIndexAsNa = returnOutOfRangeIndexesAsNa ? 1 : 0;

            // p is stored first, so it is kept even when Value becomes NaN for an empty input or a
            // NaN first value.
            this.p = p;

            // no longer necessary to explicitly handle single cases (N equal to 1)
            if (n < 1 || double.IsNaN(fn(0)))
                Value = double.NaN;
            else
            {
                int j = 0;
                double g = 0;

                // A p of exactly 0 or 1 takes the smallest or largest value under every method,
                // with g left at 0, whatever returnOutOfRangeIndexesAsNa says.
                if (p == 0.0)   // avoid out of range exception
                    j = 1;
                else if (p == 1.0) // avoid out of range exception
                    j = n;
                else
                {
                    switch (method)
                    {
                        // The position is 1/3 + p(n + 1/3). For n = 4 and p = 0.5 it is about 2.5,
                        // so j = 2, g = 0.5, and the result is the mean of the 2nd and 3rd sorted
                        // values.
                        case ComputationMethod.LinearInterpolationMedian:
                            // see <http://en.wikipedia.org/wiki/Quantile#Quantiles_of_a_population>

                            if (p < ((2.0/3.0)/(n + (1.0/3.0))))
                                j = 1 - returnIndexAsNa;
                            else if (p >= ((n - (1.0/3.0))/(n + (1.0/3.0))))
                                j = n + returnIndexAsNa;
                            else
                            {
                                // 'newp' in R - normalise 
                                g = ((1.0/3.0) + p*(n + (1.0/3.0)));

                                j = (int) Math.Truncate(g); // +1 adjustment accounted for later
                                g = g - j; // decimal part
                            }
                            break;

                        // The position is p(n + 1). For n = 4 and p = 0.25 it is 1.25, giving 0.75
                        // of the 1st value plus 0.25 of the 2nd. Any p below 0.2 takes the end
                        // case.
                        case ComputationMethod.LinearInterpolationExpectation:
                            if (p < (1.0/(n + 1.0)))
                                j = 1 - returnIndexAsNa;
                            else if (p >= (n/(n + 1.0)))
                                j = n + returnIndexAsNa;
                            else
                            {
                                g = p*(n + 1);
                                j = (int) Math.Truncate(g); // +1 adjustment accounted for later
                                g = g - j;
                            }

                            break;

                        // The position is pn + 0.5, which puts the k-th sorted value at p = (k -
                        // 0.5)/n. For n = 4 the cut-offs are 0.125 and 0.875.
                        case ComputationMethod.LinearInterpolationEDFKnot:
                            if (p < (0.5/n))
                                j = 1 - returnIndexAsNa;
                            else if (p >= ((n - 0.5)/n))
                                j = n + returnIndexAsNa;
                            else
                            {
                                g = (p*n) + 0.5;

                                j = (int) Math.Truncate(g); // +1 adjustment accounted for later

                                g = g - j; // decimal part
                            }
                            break;
                    }
                }

                // In each interpolating branch the cut-offs keep j between 1 and n - 1. So this
                // test catches the j = 0 or n + 1 set through returnIndexAsNa, and the j = 0 left
                // by a method value with no matching case.
                if (j < 1 || j > n)
                    Value = double.NaN;
                else
                {
                    // adjust index from computation methods starting 1 as base to 0
                    j--;

                    // Interpolation also reads fn(j + 1), so after the shift, j + 1 must still be
                    // below n whenever g is non-zero.
                    Verify.Assert(j >= 0 && j + (g == 0.0 ? 0 : 1) < n);

                    // A g of exactly 0 reads a single value. Otherwise the weights 1 - g and g
                    // favour whichever neighbour is nearer.
                    if (g == 0.0) // no interpolation, straight index use, if left of decimal is appropriate for algorithm
                        Value = fn(j);
                    else
                        Value = (1.0 - g)*fn(j) + g*fn(j + 1); // interpolation
                }
            }
        }

        public double p { get; private set; }

        public double Value { get; private set; }

        /// <summary>
        /// Lets a Quantile be used directly in arithmetic, as StandardQuantiles does for its range.
        /// </summary>
        public static implicit operator double(Quantile x)
        {
            return x.Value;
        }
    }
}
