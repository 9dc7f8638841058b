namespace IxmeRa.Analyses.ProcessControl
{
    public class _ProcessParameters
    {
    }
}
