/*
 * An analysis task for precision that nests a precision-plot subtask type.
 */
namespace IxmeRa.Analyses.Conversion.Precision.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class PrecisionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }
    }
}
