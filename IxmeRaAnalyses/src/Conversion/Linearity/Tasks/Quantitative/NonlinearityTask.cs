/*
 * An analysis task type that nests three task types: a difference-plot subtask, a hypothesis-test
 * task and a parameter-estimate task, each built on its base.
 */
namespace IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative
{
    public class NonlinearityTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase
        {
        }
    }
}
