namespace IxmeRa.Statistics.IndependentSamples
{
    public class DwassSteelCrithlowFlignerMCA
    {
    }
}
