namespace IxmeRa.Statistics.IndependentSamples
{
    public class MCC
    {
    }
}
