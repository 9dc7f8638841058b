namespace IxmeRa.Statistics.FitModel
{
    public class SimpleLSFit
    {
    }
}
