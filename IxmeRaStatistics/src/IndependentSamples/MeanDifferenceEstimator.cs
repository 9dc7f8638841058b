using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The difference of two means μ₀ − μ₁ with its standard error and confidence interval
    /// estimate + q·SE, q the quantiles of the subclass' distribution (t or normal): [L, ∞) for Bounds.Lower, (−∞, U] for Bounds.Upper.
    /// </summary>
    public abstract class MeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        protected MeanDifferenceEstimator(double difference, double se, Interval quantiles, ConfidenceLevel level)
            : base(difference, new ConfidenceInterval(level, new Interval(difference + quantiles.a * se, difference + quantiles.b * se)))
        {
            SE = se;
        }

        public double SE { get; private set; }
    }
}
