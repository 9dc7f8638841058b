/*
 * DwassSteelTest adds no members, so it behaves exactly as its HypothesisTest base.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class DwassSteelTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
