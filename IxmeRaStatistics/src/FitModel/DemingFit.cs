namespace IxmeRa.Statistics.FitModel
{
    public class DemingFit
    {
    }
}
