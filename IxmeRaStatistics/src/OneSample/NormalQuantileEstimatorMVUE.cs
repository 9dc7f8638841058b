namespace IxmeRa.Statistics.OneSample
{
    public class NormalQuantileEstimatorMVUE
    {
    }
}
