/*
 * An analysis task type in the linearity quantitative namespace.
 */
namespace IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
    }
}
