/*
 * A one-sample hypothesis test type that adds no members to HypothesisTest.
 */
namespace IxmeRa.Statistics.OneSample
{
    public class KolmogorovSmirnovTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
