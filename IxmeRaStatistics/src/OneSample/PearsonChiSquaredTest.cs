namespace IxmeRa.Statistics.OneSample
{
    public class PearsonChiSquaredTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
