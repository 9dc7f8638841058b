namespace IxmeRa.Statistics.IndependentSamples
{
    public class StudentTIndividualComparisons
    {
    }
}
