using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The probability of an event estimated by the observed proportion x / n; its confidence
    /// interval is that of the subclass (Wilson score or Clopper-Pearson exact).
    /// </summary>
    public class ProportionEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        protected ProportionEstimator(double x, double n)
        {
            X = x;
            N = n;
            Estimate = n > 0 ? x / n : double.NaN;
        }

        public double X { get; private set; }
        public double N { get; private set; }
    }
}
