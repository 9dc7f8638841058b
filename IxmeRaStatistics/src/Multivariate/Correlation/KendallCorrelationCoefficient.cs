namespace IxmeRa.Statistics.Multivariate.Correlation
{
    public class KendallCorrelationCoefficient
    {
    }
}
