namespace IxmeRa.Statistics.IndependentSamples
{
    public class WilcoxonIndividualComparisons
    {
    }
}
