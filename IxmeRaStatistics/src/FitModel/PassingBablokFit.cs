namespace IxmeRa.Statistics.FitModel
{
    public class PassingBablokFit
    {
    }
}
