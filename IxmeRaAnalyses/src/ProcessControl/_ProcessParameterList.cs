namespace IxmeRa.Analyses.ProcessControl
{
    public class _ProcessParameterList
    {
    }
}
