namespace IxmeRa.Statistics.RelatedSamples
{
    public class ANOVA
    {
    }
}
