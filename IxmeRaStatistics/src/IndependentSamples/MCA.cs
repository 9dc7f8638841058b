namespace IxmeRa.Statistics.IndependentSamples
{
    public class MCA
    {
    }
}
