namespace IxmeRa.Analyses.Pareto.Tasks.Categorical
{
    public class CategoriesTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum CombineCriterias
        {
            All,
            Any,
            Exactly,
            AtLeast,
            None,
            PercentLessThan,
            Manual,
        }

        public class CombinedCategoriesList
        {
        }

        public class _CombinedCategories
        {
        }
    }
}
