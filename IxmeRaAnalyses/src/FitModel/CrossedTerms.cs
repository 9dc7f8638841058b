namespace IxmeRa.Analyses.FitModel
{
    public class CrossedTerms
    {
    }
}
