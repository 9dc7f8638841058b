namespace IxmeRa.Analyses.FitModel
{
    public class SimpleTerm
    {
    }
}
