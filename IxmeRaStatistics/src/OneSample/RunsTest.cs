/*
 * A one-sample hypothesis test type whose members all come from HypothesisTest.
 */
namespace IxmeRa.Statistics.OneSample
{
    public class RunsTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
