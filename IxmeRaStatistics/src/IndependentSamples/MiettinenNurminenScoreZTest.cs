/*
 * Declares a HypothesisTest subclass that adds no members of its own.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class MiettinenNurminenScoreZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
