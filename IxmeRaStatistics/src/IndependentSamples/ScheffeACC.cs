namespace IxmeRa.Statistics.IndependentSamples
{
    public class ScheffeACC
    {
    }
}
