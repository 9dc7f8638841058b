namespace IxmeRa.Statistics.IndependentSamples
{
    public class SteelMCC
    {
    }
}
