using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// What an analysis and its tasks share: options, cached results and the tasks they own.
    /// An option is a persisted member whose property setter calls SetOption: a change raises
    /// PropertyChanged (the task pane's bindings follow it), marks the analysis Modified and
    /// drops the cached results of the whole analysis. A result read through Cached is computed
    /// once and kept until the analysis drops its cache (an option or the data changed).
    /// </summary>
    [Persist]
    public abstract class AnalysisPart : INotifyPropertyChanged, PersistentStorage.IPostRestore
    {
        private Dictionary<string, object> _cache;
        private int _cacheGeneration;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The analysis or task that owns this task.
        /// </summary>
        internal AnalysisPart Owner;

        /// <summary>
        /// The analysis this part belongs to, or null while a task is not attached to one.
        /// </summary>
        public Analysis Analysis
        {
            get { return this as Analysis ?? (Owner == null ? null : Owner.Analysis); }
        }

        /// <summary>
        /// The data the analysis computes on.
        /// </summary>
        public Dataset Dataset
        {
            get { return Analysis == null ? null : Analysis._Controller == null ? null : Analysis._Controller.Dataset; }
        }

        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Sets an option. A task given as the value becomes a task of this part. Returns false
        /// and does nothing when the value is unchanged.
        /// </summary>
        protected bool SetOption<T>(ref T field, T value, [CallerMemberName] string property = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            var task = value as Analysis.TaskBase;
            // A new task starts with the defaults saved for its type.
            if (task != null && task.Owner == null)
                DefaultSettings.Current.Apply(task);
            if (task != null)
                Adopt(task);
            OnPropertyChanged(property);
            OptionChanged();
            return true;
        }

        /// <summary>
        /// Marks the analysis modified and drops its results; for options kept in lists, call it
        /// after the list changed.
        /// </summary>
        protected void OptionChanged()
        {
            if (Analysis != null)
                Analysis.OnOptionChanged();
        }

        /// <summary>
        /// Keeps this part's options as the defaults new parts of its type start with (the task
        /// pane's "Save as defaults").
        /// </summary>
        public void SaveAsDefaults()
        {
            DefaultSettings.Current.Save(this);
        }

        /// <summary>
        /// Makes the task a task of this part, e.g. one added to a list of tasks.
        /// </summary>
        protected T Adopt<T>(T task) where T : Analysis.TaskBase
        {
            task.Owner = this;
            return task;
        }

        /// <summary>
        /// The result computed by compute, kept under key (the calling member) until the analysis
        /// drops its cache. A task not attached to an analysis computes every time.
        /// </summary>
        protected T Cached<T>(Func<T> compute, [CallerMemberName] string key = null)
        {
            var analysis = Analysis;
            if (analysis == null)
                return compute();

            if (_cache == null || _cacheGeneration != analysis.CacheGeneration)
            {
                _cache = new Dictionary<string, object>();
                _cacheGeneration = analysis.CacheGeneration;
            }

            object value;
            if (!_cache.TryGetValue(key, out value))
                _cache.Add(key, value = compute());
            return (T)value;
        }

        /// <summary>
        /// After a restore the persisted tasks (members holding a task or a list of tasks) are
        /// attached to this part; the storage restores parents before their tasks.
        /// </summary>
        void PersistentStorage.IPostRestore.OnRestored(PersistentStorage persistentStorage)
        {
            foreach (MemberInfo member in PersistentStorage.GetPersistentMembers(GetType(), persistentStorage.PersistentVersion))
            {
                object value = member.GetMemberValue(this);
                if (value is Analysis.TaskBase)
                    Adopt((Analysis.TaskBase)value);
                else if (value is IEnumerable && !(value is string))
                    foreach (object item in (IEnumerable)value)
                        if (item is Analysis.TaskBase)
                            Adopt((Analysis.TaskBase)item);
            }
        }
    }
}
