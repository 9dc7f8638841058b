using System.Collections.Generic;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// The log-rank test: every event time weighs 1.
    /// </summary>
    public class LogRankTest : SurvivalFnTest
    {
        public LogRankTest(IList<SurvivalFn> groups)
        {
            Compute(groups);
        }

        protected override double Weight(double y, double s)
        {
            return 1;
        }
    }
}
