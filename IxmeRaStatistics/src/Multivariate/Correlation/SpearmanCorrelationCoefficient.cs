namespace IxmeRa.Statistics.Multivariate.Correlation
{
    public class SpearmanCorrelationCoefficient
    {
    }
}
