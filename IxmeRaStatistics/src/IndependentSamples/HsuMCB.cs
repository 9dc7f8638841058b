namespace IxmeRa.Statistics.IndependentSamples
{
    public class HsuMCB
    {
    }
}
