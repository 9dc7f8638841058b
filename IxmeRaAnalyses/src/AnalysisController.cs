using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// Base of the controllers the add-in creates on a dataset (each with a public constructor
    /// taking the Dataset) and persists with the workbook. A controller holds the variables'
    /// roles and its analyses; each analysis is shown on its own worksheet.
    /// A controller is restored within its dataset, which the storage holds as its context.
    /// </summary>
    [Persist]
    public abstract class AnalysisController : PersistentStorage.IPostRestore
    {
        /// <summary>
        /// Whether the filter applied when calculating is saved with the analyses and re-applied
        /// (Single), or the active filter is used (All). The add-in's own names for Single are
        /// AllDataIncludingFilters, SaveFilter and WithEachAnalysis.
        /// </summary>
        public enum SaveFilterOptions
        {
            All,
            Single,
            AllDataIncludingFilters = Single,
            SaveFilter = Single,
            WithEachAnalysis = Single
        }

        [PersistMember("SaveFilter")]
        private SaveFilterOptions _saveFilter;

        protected AnalysisController(Dataset dataset)
        {
            Dataset = dataset;
            _Analyses = new List<Analysis>();
        }

        protected AnalysisController(PersistentStorage ps)
        {
            Dataset = ps.CurrentContext<Dataset>();
            _Analyses = new List<Analysis>();
        }

        public Dataset Dataset { get; private set; }

        /// <summary>
        /// The variables the task pane offers for the roles.
        /// </summary>
        public Variables Variables
        {
            get { return Dataset.Variables; }
        }

        [PersistMember("Analyses")]
        public List<Analysis> _Analyses { get; private set; }

        /// <summary>
        /// The title of the analysis task pane.
        /// </summary>
        public abstract string Title { get; }

        /// <summary>
        /// The model, as the task pane's model button shows it.
        /// </summary>
        public abstract string ModelName { get; }

        /// <summary>
        /// The licence features needed to create or edit the analysis.
        /// </summary>
        public abstract Licence.Features LicenceRequired { get; }

        /// <summary>
        /// The controller or one of its analyses changed since it was last saved.
        /// </summary>
        public bool Modified { get; set; }

        public SaveFilterOptions SaveFilter
        {
            get { return _saveFilter; }
            set
            {
                if (_saveFilter != value)
                {
                    _saveFilter = value;
                    Modified = true;
                }
            }
        }

        public void SetSaveFilterActive()
        {
            SaveFilter = SaveFilterOptions.All;
        }

        public void SetSaveFilterSave()
        {
            SaveFilter = SaveFilterOptions.Single;
        }

        /// <summary>
        /// Adds an analysis to the controller.
        /// </summary>
        public T AddAnalysis<T>(T analysis) where T : Analysis
        {
            analysis.Attach(this);
            _Analyses.Add(analysis);
            Modified = true;
            return analysis;
        }

        /// <summary>
        /// Brings the analyses in line with the controller before its task pane is shown: every
        /// analysis is joined to this controller and its dataset.
        /// </summary>
        public virtual void Synchronise()
        {
            foreach (var analysis in _Analyses)
                analysis.Attach(this);
        }

        /// <summary>
        /// Validates every analysis (e.g. after the dataset changed); throws for the first that
        /// cannot compute.
        /// </summary>
        public virtual void Validate()
        {
            foreach (var analysis in _Analyses)
                analysis.Validate();
        }

        public void DropCache()
        {
            foreach (var analysis in _Analyses)
                analysis.DropCache();
        }

        void PersistentStorage.IPostRestore.OnRestored(PersistentStorage persistentStorage)
        {
            foreach (var analysis in _Analyses)
                analysis.Attach(this);
        }
    }
}
