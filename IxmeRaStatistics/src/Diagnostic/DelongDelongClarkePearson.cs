namespace IxmeRa.Statistics.Diagnostic
{
    public class DelongDelongClarkePearson
    {
        public class AUCEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }

        public class ComplexContrast
        {
        }

        public class SimpleContrast
        {
        }
    }
}
