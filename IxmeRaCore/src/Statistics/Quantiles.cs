/*
 * Builds a sorted list of sample quantiles for one of several predefined sets of probabilities.
 * The constructor picks the probabilities from the enum value, computes one Quantile per
 * probability from the same Sample with the LinearInterpolationMedian method, and then sorts the
 * list by ascending p. The list is exposed directly, as an enumeration and as string names taken
 * from each p, so all three views share the same order.
 */
using System.Collections;
using System.Collections.Generic;

namespace IxmeRa.Core.Statistics
{
    public class Quantiles : IEnumerable<Quantile>
    {
        /// <summary>
        /// Each alias is the same underlying value as the member it is set to. For example,
        /// Percent10_90 == Q10Q90, so an alias takes that member's branch in the constructor's
        /// switch.
        /// </summary>
        public enum PreDefinedQuantiles
        {
            Tertiles,
            Quartiles,
            Quintiles,
            Sextiles,
            Deciles,
            Q01Q99,
            Q10Q90,
            Q05Q95,
            Q02_5Q97_5,
            Q00_5Q99_5,
            QAll,
            // Second names used by the generated UI builders (their labels name the same pairs;
            // All, Standard, Normality and InnerCoreQuantiles label the combined set).
            TenNinety = Q10Q90, BottomTop10Percent = Q10Q90, InnerDeciles = Q10Q90, Percent10AndPercent90 = Q10Q90, Percent10_90 = Q10Q90,
            FiveNinetyFive = Q05Q95, BottomTop5Percent = Q05Q95, InnerQuintiles = Q05Q95, Percent5AndPercent95 = Q05Q95, Percent5_95 = Q05Q95,
            TwoPointFiveNinetySevenPointFive = Q02_5Q97_5, BottomTop25Percent = Q02_5Q97_5, Inner95Percent = Q02_5Q97_5,
            Percent2_5AndPercent97_5 = Q02_5Q97_5, Percent2_5_97_5 = Q02_5Q97_5,
            OneNinetyNine = Q01Q99, BottomTop1Percent = Q01Q99, Inner99Percent = Q01Q99, Percent1AndPercent99 = Q01Q99, Percent1_99 = Q01Q99,
            PointFiveNinetyNinePointFive = Q00_5Q99_5, BottomTop05Percent = Q00_5Q99_5, Inner99_5Percent = Q00_5Q99_5,
            Percent0_5AndPercent99_5 = Q00_5Q99_5, Percent0_5_99_5 = Q00_5Q99_5,
            All = QAll, Standard = QAll, Normality = QAll, InnerCoreQuantiles = QAll
        }

        /// <summary>
        /// An enum value that matches no case, such as an out-of-range cast integer, adds nothing.
        /// It leaves an empty list, which the final Sort accepts.
        /// </summary>
        public Quantiles(PreDefinedQuantiles quantiles, Sample sample)
        {
            Quantile = new List<Quantile>();

            // Every predefined set uses the same interpolation rule.
            const Quantile.ComputationMethod midpointInterpolation =
                IxmeRa.Core.Statistics.Quantile.ComputationMethod.LinearInterpolationMedian;

            // Each case supplies the probabilities for one set. For example, Quartiles runs i =
            // 1..3 to give p = 0.25, 0.5 and 0.75.
            switch (quantiles)
            {
                case PreDefinedQuantiles.Tertiles:
                    // Multiplying by 1.0 makes the division floating-point. Plain i/3 would be
                    // integer division and give 0 for both i = 1 and i = 2.
                    for (int i = 1; i <= 2; i++)
                        Quantile.Add(new Quantile(sample, (i*1.0/3), midpointInterpolation));
                    break;
                case PreDefinedQuantiles.Quartiles:
                    for (int i = 1; i <= 3; i++)
                        Quantile.Add(new Quantile(sample, (i*1.0/4), midpointInterpolation));
                    break;
                case PreDefinedQuantiles.Quintiles:
                    for (int i = 1; i <= 4; i++)
                        Quantile.Add(new Quantile(sample, (i*1.0/5), midpointInterpolation));
                    break;
                case PreDefinedQuantiles.Sextiles:
                    for (int i = 1; i <= 5; i++)
                        Quantile.Add(new Quantile(sample, (i*1.0/6), midpointInterpolation));
                    break;
                case PreDefinedQuantiles.Deciles:
                    // i*0.1 is not exact in binary: 3*0.1 gives 0.30000000000000004, so p and
                    // Names can show such values.
                    for (int i = 1; i <= 9; i++)
                        Quantile.Add(new Quantile(sample, (i*0.1), midpointInterpolation));
                    break;
                case PreDefinedQuantiles.Q10Q90:
                    Quantile.Add(new Quantile(sample, .1, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .9, midpointInterpolation));
                    break;
                case PreDefinedQuantiles.Q05Q95:
                    Quantile.Add(new Quantile(sample, .05, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .95, midpointInterpolation));
                    break;

                case PreDefinedQuantiles.Q02_5Q97_5:
                    Quantile.Add(new Quantile(sample, .025, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .975, midpointInterpolation));
                    break;


                case PreDefinedQuantiles.Q00_5Q99_5:
                    Quantile.Add(new Quantile(sample, .005, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .995, midpointInterpolation));
                    break;

                case PreDefinedQuantiles.Q01Q99:
                    Quantile.Add(new Quantile(sample, .01, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .99, midpointInterpolation));
                    break;

                // Entries are added out of order here; the Sort below puts them in order.
                case PreDefinedQuantiles.QAll:
                    // QAll holds ten symmetric tail probabilities and no median. After the sort,
                    // the order is .005, .01, .025, .05, .1, .9, .95, .975, .99, .995.
                    Quantile.Add(new Quantile(sample, .01, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .005, midpointInterpolation));

                    Quantile.Add(new Quantile(sample, .025, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .05, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .1, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .9, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .95, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .975, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .995, midpointInterpolation));
                    Quantile.Add(new Quantile(sample, .99, midpointInterpolation));

                    break;
            }

            // Orders by ascending p; the comparer never returns 0, so ties keep no fixed order.
            Quantile.Sort((quantile, quantile1) => quantile.p < quantile1.p ? -1 : 1);
        }

        /// <summary>
        /// The setter is private, but the returned List itself is mutable. Changes made through it
        /// show up in Names and in enumeration, and they are not re-sorted.
        /// </summary>
        public List<Quantile> Quantile { get; private set; }

        /// <summary>
        /// The names are produced lazily on each enumeration from p.ToString(), which formats with
        /// the current culture. For example, under a culture that uses a decimal comma, Quartiles
        /// gives "0,25", "0,5" and "0,75".
        /// </summary>
        public IEnumerable<string> Names
        {
            get
            {
                foreach (Quantile iter in Quantile)
                    yield return iter.p.ToString();
            }
        }

        #region IEnumerable<Quantile> Members

        /// <summary>
        /// This hands out the List's own enumerator. Adding to or removing from Quantile while
        /// enumerating makes the enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<Quantile> GetEnumerator()
        {
            return Quantile.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic form forwards to the generic enumerator, so both walk the same list in
        /// the same order.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
