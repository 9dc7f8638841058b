using System.Collections.Generic;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// Gehan's generalised Wilcoxon test (Gehan 1965, Breslow 1970): each event time weighs the
    /// number at risk.
    /// </summary>
    public class WilcoxonTest : SurvivalFnTest
    {
        public WilcoxonTest(IList<SurvivalFn> groups)
        {
            Compute(groups);
        }

        protected override double Weight(double y, double s)
        {
            return y;
        }
    }
}
