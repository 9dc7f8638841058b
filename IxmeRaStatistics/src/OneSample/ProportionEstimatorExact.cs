namespace IxmeRa.Statistics.OneSample
{
    public class ProportionEstimatorExact
    {
    }
}
