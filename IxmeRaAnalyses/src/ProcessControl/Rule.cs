namespace IxmeRa.Analyses.ProcessControl
{
    public class Rule
    {
    }
}
