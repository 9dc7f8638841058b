namespace IxmeRa.Statistics.IndependentSamples
{
    public class DunnettMCC
    {
    }
}
