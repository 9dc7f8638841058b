/*
 * A hypothesis test type with no members beyond those of the base HypothesisTest.
 */
namespace IxmeRa.Statistics.RelatedSamples
{
    public class ScoreZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
