/*
 * An analysis task for linearity that nests a scatter-plot subtask type.
 */
namespace IxmeRa.Analyses.Conversion.Linearity.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }
    }
}
