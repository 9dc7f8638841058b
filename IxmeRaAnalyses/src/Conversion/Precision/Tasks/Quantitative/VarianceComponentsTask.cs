/*
 * An analysis task type that nests a hypothesis-test task type and a parameter-estimate task type,
 * each derived from its base.
 */
namespace IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative
{
    public class VarianceComponentsTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase
        {
        }
    }
}
