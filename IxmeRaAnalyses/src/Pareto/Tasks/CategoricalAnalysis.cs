using IxmeRa.Analyses.Pareto.Tasks.Categorical;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Pareto.Tasks
{
    /// <summary>
    /// The tasks of a Pareto analysis (its dynamic member AnalysisCategorical): the Pareto plot
    /// with its tables, and the combining and ordering of the categories; the ribbon's actions on
    /// them. With KeyPlot every plot and the crosstab take the category order of one key plot
    /// (the stratum with levels KeyX, KeyX2; all the data when none is chosen).
    /// </summary>
    public class CategoricalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Pareto")]
        private ParetoPlotTask _pareto;

        [PersistMember("Categories")]
        private CategoriesTask _categories;

        [PersistMember("KeyPlot")]
        private bool _keyPlot;

        // The key plot's levels by name (the dropdowns offer the levels of the model's factors).
        [PersistMember("KeyX")]
        private string _keyX;

        [PersistMember("KeyX2")]
        private string _keyX2;

        public CategoricalAnalysis()
        {
            Pareto = new ParetoPlotTask();
        }

        public ParetoPlotTask Pareto
        {
            get { return _pareto; }
            set { SetOption(ref _pareto, value); }
        }

        public CategoriesTask Categories
        {
            get { return _categories; }
            set { SetOption(ref _categories, value); }
        }

        public bool KeyPlot
        {
            get { return _keyPlot; }
            set { SetOption(ref _keyPlot, value); }
        }

        public object KeyX
        {
            get { return Level(Controller?.Model?.XDimension, _keyX); }
            set { SetOption(ref _keyX, value?.ToString()); }
        }

        public object KeyX2
        {
            get { return Level(Controller?.Model?.X2Dimension, _keyX2); }
            set { SetOption(ref _keyX2, value?.ToString()); }
        }

        internal ParetoAnalysisController Controller
        {
            get { return ((ParetoAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// The counts of Y's categories by stratum (the factors only by factor).
        /// </summary>
        internal ParetoCounts Counts
        {
            get
            {
                return Cached(() =>
                {
                    ParetoAnalysisController c = Controller;
                    bool byX = c.ModelType == ParetoAnalysisController.ModelTypes.YByX;
                    return new ParetoCounts(c.Y, byX ? c.X : null, byX ? c.X2 : null, c.Frequency);
                });
            }
        }

        /// <summary>
        /// The key plot's stratum: -1 (all the data) without KeyPlot or when its levels are not
        /// chosen.
        /// </summary>
        internal int KeyStratum
        {
            get
            {
                ParetoCounts counts = Counts;
                if (!KeyPlot)
                    return -1;
                int i = counts.XLevels == null ? 0 : ParetoCounts.IndexOf(counts.XLevels, _keyX);
                int i2 = counts.X2Levels == null ? 0 : ParetoCounts.IndexOf(counts.X2Levels, _keyX2);
                return counts.XLevels == null && counts.X2Levels == null ? -1 : counts.Stratum(i, i2);
            }
        }

        private static object Level(IxmeRa.Core.Dimension levels, string name)
        {
            int i = ParetoCounts.IndexOf(levels, name);
            return i < 0 ? null : levels.GetLevel(i);
        }

        /// <summary>
        /// The ribbon's Pareto gallery: the single chart of Y, or the comparative chart of Y by
        /// the factors in a matrix; More... (Pareto) adds the plot as it was.
        /// </summary>
        public void CreateParetoPlot(ParetoPlotTask.GalleryIds galleryId)
        {
            if (Pareto == null)
                Pareto = new ParetoPlotTask();
            if (galleryId == ParetoPlotTask.GalleryIds.Gallery1)
            {
                Controller.ModelType = ParetoAnalysisController.ModelTypes.Y;
                Pareto.Layout = ParetoPlotTask.Layouts.Flow;
            }
            else if (galleryId == ParetoPlotTask.GalleryIds.GalleryMatrix)
            {
                Controller.ModelType = ParetoAnalysisController.ModelTypes.YByX;
                Pareto.Layout = ParetoPlotTask.Layouts.Matrix;
            }
        }

        /// <summary>
        /// Combine: the categories task, with the smallest categories combined.
        /// </summary>
        public void CombineCategories()
        {
            if (Categories == null)
                Categories = new CategoriesTask();
            if (Categories.CombineCriteria == CategoriesTask.CombineCriterias.None)
                Categories.CombineCriteria = CategoriesTask.CombineCriterias.Any;
        }

        /// <summary>
        /// Reorder: the categories task, whose options keep a category at the end or sort every
        /// plot by a key plot.
        /// </summary>
        public void SortCategories()
        {
            if (Categories == null)
                Categories = new CategoriesTask();
        }

        public void VaryCategoriesColor()
        {
            if (Pareto == null)
                Pareto = new ParetoPlotTask();
            Pareto.VaryBarColor = !Pareto.VaryBarColor;
        }

        public void CreateFrequenciesTable()
        {
            if (Pareto == null)
                Pareto = new ParetoPlotTask();
            Pareto.ShowContingencyTable = true;
        }

        public void RemoveParetoTask()
        {
            Pareto = null;
        }

        public void RemoveCategoriesTask()
        {
            Categories = null;
        }
    }
}
