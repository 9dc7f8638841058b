/*
 * An analysis task type that nests a precision-profile-plot subtask type.
 */
namespace IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative
{
    public class ProfileTask : IxmeRa.Analyses.Analysis.Task
    {
        public class PrecisionProfilePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }
    }
}
