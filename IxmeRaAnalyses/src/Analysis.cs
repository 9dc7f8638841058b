using System;
using System.Linq;
using System.Reflection;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// Base of every analysis; each controller nests its own Analysis class derived from it.
    /// An analysis holds its tasks as persisted members (options) and computes on the dataset of
    /// its controller. Its results are cached until an option or the data changes.
    /// </summary>
    public abstract partial class Analysis : AnalysisPart, IDatasetEvents
    {
        /// <summary>
        /// Base of the tasks and sub-tasks: options and cached results as AnalysisPart gives them,
        /// owned by the analysis or task that holds them.
        /// </summary>
        public abstract class TaskBase : AnalysisPart
        {
        }

        /// <summary>
        /// A task of an analysis, or of a group of tasks such as a CategoricalAnalysis.
        /// </summary>
        public abstract class Task : TaskBase
        {
        }

        /// <summary>
        /// A part of a task, e.g. its hypothesis test or its parameter estimate.
        /// </summary>
        public abstract class SubTask : TaskBase
        {
            public TaskBase Parent
            {
                get { return Owner as TaskBase; }
            }
        }

        private bool _modified;
        private Report _report;

        [PersistMember("Show")]
        private bool _show = true;

        public event EventHandler ModifiedChanged;

        public AnalysisController _Controller { get; private set; }

        /// <summary>
        /// Whether the analysis has an output worksheet. Hiding or showing it changes the
        /// controller, not the results.
        /// </summary>
        public bool Show
        {
            get { return _show; }
            set
            {
                if (_show != value)
                {
                    _show = value;
                    if (_Controller != null)
                        _Controller.Modified = true;
                }
            }
        }

        /// <summary>
        /// An option changed since the last Compute. Setting it raises ModifiedChanged; a
        /// modified analysis also marks its controller modified.
        /// </summary>
        public bool Modified
        {
            get { return _modified; }
            set
            {
                if (value && _Controller != null)
                    _Controller.Modified = true;
                if (_modified != value)
                {
                    _modified = value;
                    if (ModifiedChanged != null)
                        ModifiedChanged(this, EventArgs.Empty);
                }
            }
        }

        public Report Report
        {
            get { return _report ?? (_report = new Report(this)); }
        }

        /// <summary>
        /// The persisted name of the analysis type, e.g. for logs.
        /// </summary>
        public string TypeName
        {
            get { return EnableTypeLookupAttribute.TypeName(GetType()); }
        }

        internal int CacheGeneration { get; private set; }

        /// <summary>
        /// Drops every cached result of the analysis and its tasks; they are computed again when
        /// next read.
        /// </summary>
        public void DropCache()
        {
            CacheGeneration++;
        }

        /// <summary>
        /// Options set while the analysis is built or restored, before it joins its controller,
        /// are not changes made by the user.
        /// </summary>
        internal void OnOptionChanged()
        {
            DropCache();
            if (_Controller != null)
                Modified = true;
        }

        /// <summary>
        /// Checks the options against the data; an analysis that cannot compute throws (e.g. a
        /// PropertyException naming the option). The base has nothing to check.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Brings the analysis up to date: validates it, writes its report (results are computed
        /// when the report reads them and kept until an option or the data changes) and clears
        /// Modified.
        /// </summary>
        public void Compute()
        {
            Validate();
            Report.Update();
            Modified = false;
        }

        /// <summary>
        /// Serves the dynamic members the task pane binds by name (GetDyanmicMemberValueDelegate):
        /// "_Tasks" is the analysis itself; any other name is the analysis's public property or
        /// field of that name (e.g. AnalysisCategorical), or null when it has none.
        /// </summary>
        public object GetDyanmicMemberValue(object value, DynamicMemberExpression expression)
        {
            return expression.Name == "_Tasks" ? this : GetDynamicMember(expression.Name);
        }

        protected virtual object GetDynamicMember(string name)
        {
            MemberInfo member = GetType().GetMember(name, MemberTypes.Property | MemberTypes.Field, BindingFlags.Public | BindingFlags.Instance).FirstOrDefault();
            return member == null ? null : member.GetMemberValue(this);
        }

        /// <summary>
        /// Joins the analysis to its controller and to the controller's dataset, whose changes
        /// drop the cached results.
        /// </summary>
        internal void Attach(AnalysisController controller)
        {
            if (_Controller != null && _Controller.Dataset != null)
                _Controller.Dataset.Events.Remove(this);
            _Controller = controller;
            if (controller.Dataset != null)
                controller.Dataset.Events.Add(this);
        }

        #region IDatasetEvents

        void IDatasetEvents.DatasetSourceChanged()
        {
        }

        void IDatasetEvents.DatasetChanged()
        {
            DropCache();
        }

        void IDatasetEvents.DatasetVariableAdded(Variable var)
        {
        }

        void IDatasetEvents.DatasetVariableRemoved(Variable var)
        {
            DropCache();
        }

        void IDatasetEvents.VariablePropertiesChanged(Variable variable)
        {
            DropCache();
        }

        void IDatasetEvents.VariableDataChanged(Variable variable)
        {
            DropCache();
        }

        #endregion
    }

    /// <summary>
    /// An analysis of a controller of type TController; 003's task panes read its Controller.
    /// </summary>
    public abstract class Analysis<TController> : Analysis where TController : AnalysisController
    {
        public TController Controller
        {
            get { return (TController)_Controller; }
        }
    }
}
