namespace IxmeRa.Statistics.IndependentSamples
{
    public class WelchANOVA
    {
    }
}
