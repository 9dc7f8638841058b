namespace IxmeRa.Analyses.FitModel
{
    public class Term
    {
    }
}
