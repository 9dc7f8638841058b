namespace IxmeRa.Statistics.IndependentSamples
{
    public class MultipleComparisons
    {
    }
}
