namespace IxmeRa.Analyses.ProcessControl
{
    public class RulesList
    {
    }
}
