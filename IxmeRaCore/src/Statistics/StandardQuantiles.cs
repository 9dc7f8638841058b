/*
 * Computes the minimum, quartiles, median and maximum of a Sample with the default interpolation
 * rule. A p of 0 gives the smallest sorted value and a p of 1 the largest.
 */
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core.Statistics
{
    /// <summary>
    /// Helper class for median, range, etc.
    /// </summary>
    public class StandardQuantiles
    {
        public StandardQuantiles(Sample y)
        {
            min = new Quantile(y, 0.0);
            max = new Quantile(y, 1.0);
            median = new Quantile(y, .5);
            q1 = new Quantile(y, .25);
            q3 = new Quantile(y, .75);
        }

        public Quantile min { get; private set; }
        public Quantile q1 { get; private set; }
        public Quantile median { get; private set; }
        public Quantile q3 { get; private set; }
        public Quantile max { get; private set; }

        /// <summary>
        /// For an empty sample every quantile is NaN, so iqr and range are NaN as well.
        /// </summary>
        public double iqr
        {
            get { return (double) q3 - (double) q1; }
        }

        public double range
        {
            get { return max - min; }
        }
    }
}
