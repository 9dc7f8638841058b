namespace IxmeRa.Statistics.OneSample
{
    public class NormalPredictionInterval
    {
    }
}
