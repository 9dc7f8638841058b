namespace IxmeRa.Statistics.IndependentSamples
{
    public class ANOVA
    {
    }
}
