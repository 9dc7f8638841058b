using System;
using System.Collections.Generic;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// The Tarone-Ware test (1977): each event time weighs the square root of the number at risk.
    /// </summary>
    public class TaroneWareTest : SurvivalFnTest
    {
        public TaroneWareTest(IList<SurvivalFn> groups)
        {
            Compute(groups);
        }

        protected override double Weight(double y, double s)
        {
            return Math.Sqrt(y);
        }
    }
}
