namespace IxmeRa.Statistics.RelatedSamples
{
    public class BlandAltmanLoARegress
    {
    }
}
