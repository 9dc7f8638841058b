namespace IxmeRa.Statistics.OneSample
{
    public class ProportionEstimatorWilson
    {
    }
}
