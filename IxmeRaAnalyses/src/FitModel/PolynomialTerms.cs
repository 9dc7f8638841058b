namespace IxmeRa.Analyses.FitModel
{
    public class PolynomialTerms
    {
    }
}
