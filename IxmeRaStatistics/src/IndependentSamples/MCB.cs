namespace IxmeRa.Statistics.IndependentSamples
{
    public class MCB
    {
    }
}
