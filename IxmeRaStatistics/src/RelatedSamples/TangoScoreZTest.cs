/*
 * A hypothesis test type that adds nothing to the base HypothesisTest.
 */
namespace IxmeRa.Statistics.RelatedSamples
{
    public class TangoScoreZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
