namespace IxmeRa.Statistics.IndependentSamples
{
    public class TukeyKramerMCA
    {
    }
}
