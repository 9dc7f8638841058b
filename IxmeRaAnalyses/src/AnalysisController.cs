using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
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
    ///
    /// Roles and options that several analyses' task panes bind on the controller with one meaning
    /// are declared here once (reuse them, don't declare them again in an analysis):
    /// - Variable Y: the response (VariableDropdownDefinition ValueBinding "Y"; the dropdown's
    ///   allowed scales come from the analysis' YMeasurementScale). MSA and MethodComparison bind
    ///   Y with replicates (a Variables), which is a role of their own.
    /// - Variable X, X2: the first and second factor (allowed scales AllowedMeasurementScales.Categorical
    ///   in the panes that filter them).
    /// - Variable Frequency: the count of each row in frequency-form data (AllowedMeasurementScales.Absolute);
    ///   ShowFrequency: its dropdown is shown (a menu item toggles it; a frequency chosen keeps it
    ///   shown); ShowFrequencyApplies: that menu item is offered.
    /// - Variable StyleBy: the colour/symbol of the points; ShowStyleBy: the colour/symbol dropdown is
    ///   shown (the "Vary marker color / symbol" check box).
    /// Each is an option set through SetOption: persisted, raises PropertyChanged (the pane's
    /// bindings follow it), marks the controller modified and drops the analyses' results.
    /// Per-analysis members stay in the analysis: ModelType (each controller nests its own
    /// ModelTypes), Model, SelectY/SelectYByX..., the analysis' YMeasurementScale.
    /// A report path not found on the analysis (or the part of it being written) is looked up on
    /// the controller, e.g. "{Model}", "ModelType==Y", "{X.Quantity.Name}".
    /// </summary>
    [Persist]
    public abstract class AnalysisController : PersistentStorage.IPostRestore, INotifyPropertyChanged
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

        [PersistMember("Y")]
        private Variable _y;

        [PersistMember("X")]
        private Variable _x;

        [PersistMember("X2")]
        private Variable _x2;

        [PersistMember("Frequency")]
        private Variable _frequency;

        [PersistMember("ShowFrequency")]
        private bool _showFrequency;

        [PersistMember("StyleBy")]
        private Variable _styleBy;

        [PersistMember("ShowStyleBy")]
        private bool _showStyleBy;

        public event PropertyChangedEventHandler PropertyChanged;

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

        public Variable Y
        {
            get { return _y; }
            set { SetOption(ref _y, value); }
        }

        public Variable X
        {
            get { return _x; }
            set { SetOption(ref _x, value); }
        }

        public Variable X2
        {
            get { return _x2; }
            set { SetOption(ref _x2, value); }
        }

        public Variable Frequency
        {
            get { return _frequency; }
            set { SetOption(ref _frequency, value); }
        }

        public virtual bool ShowFrequency
        {
            get { return _showFrequency || _frequency != null; }
            set { SetOption(ref _showFrequency, value); }
        }

        public virtual bool ShowFrequencyApplies
        {
            get { return true; }
        }

        public Variable StyleBy
        {
            get { return _styleBy; }
            set { SetOption(ref _styleBy, value); }
        }

        public virtual bool ShowStyleBy
        {
            get { return _showStyleBy; }
            set { SetOption(ref _showStyleBy, value); }
        }

        /// <summary>
        /// Sets an option of the controller. Returns false and does nothing when the value is
        /// unchanged.
        /// </summary>
        protected bool SetOption<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            Modified = true;
            foreach (var analysis in _Analyses)
                analysis.OnOptionChanged();
            OnPropertyChanged(property);
            return true;
        }

        protected virtual void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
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
