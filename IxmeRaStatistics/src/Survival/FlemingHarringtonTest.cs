using System;
using System.Collections.Generic;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// The Fleming-Harrington G(rho, lambda) test (Harrington and Fleming 1982): each event time
    /// weighs S(t−)^rho (1 − S(t−))^lambda, S the pooled Kaplan-Meier estimate just before it.
    /// G(0, 0) is the log-rank test; rho above lambda weighs early differences more, below later.
    /// </summary>
    public class FlemingHarringtonTest : SurvivalFnTest
    {
        public FlemingHarringtonTest(IList<SurvivalFn> groups, double rho, double lambda)
        {
            this.rho = rho;
            this.lambda = lambda;
            Compute(groups);
        }

        public double rho { get; private set; }
        public double lambda { get; private set; }

        protected override double Weight(double y, double s)
        {
            // 0⁰ is 1 (the first event time's 1 − S(t−) is 0).
            return (rho == 0 ? 1 : Math.Pow(s, rho)) * (lambda == 0 ? 1 : Math.Pow(1 - s, lambda));
        }
    }
}
