namespace IxmeRa.Statistics.Diagnostic
{
    public class DiagnosticOddsRatio
    {
    }
}
