namespace IxmeRa.Statistics.Diagnostic
{
    public class PredictiveValueEstimatorLogitWald
    {
    }
}
