namespace IxmeRa.Analyses.MethodComparison.Tasks.Qualitative
{
    public class FrequenciesTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum AgreementMeasures
        {
            POverM,
            POverMM,
        }

        public class AgreementPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Layouts
            {
                RowsUpColumnsAcross,
                RowsDownColumnsAcross,
                ColumnsUpRowsAcross,
                ColumnsDownRowsAcross,
            }
        }

        public enum ComputationMethods
        {
            ClopperPearson,
            Wilson,
            BinomialExact = ClopperPearson,
        }
    }
}
