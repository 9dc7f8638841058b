namespace IxmeRa.Analyses.ProcessControl.Tasks.Categorical
{
    public class AttributeControlChartTask : IxmeRa.Analyses.Analysis.Task
    {
        public class ShewhartPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                NonconformingUnits,
                Proportion,
                TotalNonconformingUnits,
                AverageNonconformingUnits,
                NpTrending,
                NP = NonconformingUnits,
                nP = NonconformingUnits,
                np = NonconformingUnits,
                p = Proportion,
                P = Proportion,
                C = TotalNonconformingUnits,
                c = TotalNonconformingUnits,
                U = AverageNonconformingUnits,
            }
        }
    }
}
