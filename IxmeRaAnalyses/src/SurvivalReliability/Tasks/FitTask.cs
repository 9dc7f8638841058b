/*
 * Declares a task class with an empty body, so it adds nothing to the base Task.
 */
namespace IxmeRa.Analyses.SurvivalReliability.Tasks
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
    }
}
