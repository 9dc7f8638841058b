/*
 * Declares ProcessAnalysis, a class with no members.
 */
namespace IxmeRa.Analyses.ProcessControl
{
    public class ProcessAnalysis
    {
    }
}
