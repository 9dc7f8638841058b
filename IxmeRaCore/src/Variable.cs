/*
 * Models a dataset column: its measured quantity, its values, per-case comments, its excluded
 * cases, and an optional IVariableSource that loads data on demand and can own the measurement
 * scale. Reads of Values and Comments ask the source to extract when nothing is loaded yet. The
 * scale comes from the source first, then from the values. Replacing values moves this variable's
 * event subscription to the new collection and notifies the owning Dataset. Scale and property
 * changes are reported through the dataset's event list, and Quantity changes also through
 * INotifyPropertyChanged. A nested proxy persists a variable by name and source reference and
 * resolves it against the dataset being restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;

namespace IxmeRa.Core {

    // a Variable has a Quantity and IValues<T>, events notified through IValuesEvents
    [Persist(ProxyAs=typeof(Proxy))]
    [DebuggerDisplay("Variable '{Quantity.Name}")]
    public class Variable: IValuesEvents, INotifyPropertyChanged {
        #region Persistence
        /// <summary>
        /// Stands in for a Variable when persisting; only the full name and the source's reference
        /// string are stored.
        /// </summary>
        [Persist]
        public class Proxy: PersistentStorage.Proxy {
            Variable _variable;

            [PersistMember("Name")]
            public string Name;
            [PersistMember("Reference", Version=0x81)]
            public string Reference;


            Proxy(PersistentStorage ps): base(ps) {
            }
            
            
            /// <summary>
            /// Reference stays null when the variable has no source, and Resolve then matches by
            /// name alone.
            /// </summary>
            Proxy(PersistentStorage ps, Variable variable): base(ps) {
                _variable = variable;
                if (variable != null) {
                    Name = variable.Quantity.FullName;
                    if (variable.Source != null) {
                        Reference = variable.Source.GetPersistentReference();
                    }
                }
            }


            /// <summary>
            /// Lookup order is the source reference first, then the trimmed name in the current
            /// Dataset. If both fail, a placeholder marked missing, with a fixed scale, is added to
            /// the dataset so the reference still resolves. Returns null when no dataset is being
            /// restored.
            /// </summary>
            public override object Resolve() {
                Dataset dataset = ps.CurrentContext<Dataset>();
                if (dataset != null) {
                    Name = Name?.Trim();
                    Variable variable = null;
                    if (!string.IsNullOrEmpty(Reference) && dataset.Source != null) {
                        variable = dataset.Source.FromPersistentReference(Reference);
                    }
                    if (variable == null)
                        variable = dataset[Name];
                    if (variable == null) {
                        // variable not found so create missing Variable
                        Variable missing = new Variable() { IsMissing = true, CanChangeScale = false };
                        missing.Quantity = new Quantity() { Name = Name };
                        variable = missing;
                        dataset.Add(missing);
                    }
                    return variable;
                } else
                    return null;
            }
        }
        #endregion
        #region Property Notification
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        public Variable() {
        }
        /// <summary>
        /// Uses the quantity's full name, or an empty string when there is no quantity.
        /// </summary>
        public override string ToString() {
            return Quantity != null ? Quantity.FullName : "";
        }
        public IVariableSource Source { get; set; }
        public bool IsMissing { get; private set; }
        
        /// <summary>
        /// Assigning a dataset asserts that any values, comments and excluded cases already
        /// attached use that dataset's hierarchy. Assigning null detaches without checks.
        /// </summary>
        public Dataset Dataset {
            get { return _dataset; }
            protected internal set {
                Verify.Assert(value == null || _values == null || _values.Hierarchy == value.Hierarchy);
                Verify.Assert(value == null || _comments == null || _comments.Hierarchy == value.Hierarchy);
                Verify.Assert(value == null || _casesExcluded == null || _casesExcluded.Hierarchy == value.Hierarchy);
                _dataset = value;
            }
        }
        /// <summary>
        /// A source, when present, owns the scale; otherwise the values carry it, and with neither
        /// the scale is None.
        /// </summary>
        public virtual MeasurementScale Scale {
            get {
                return Source != null ? Source.Scale : _values != null ? _values.Scale : MeasurementScale.None;
            }
            set {
                SetScale(value, true);
            }
        }
        public bool IsScalePermanent {
            get        {
                return Source != null && Source.IsScalePermanent;
            }
        }
        /// <summary>
        /// A permanent request is forwarded even when nothing changes, but property-changed is
        /// raised only when the scale actually differs. For example, a non-permanent request for
        /// Interval on a variable already Interval does nothing. Returns this for chaining.
        /// </summary>
        public Variable SetScale(MeasurementScale value, bool permanent) {
            var raise = (Scale != value); // don't raise if no change in scale for temporary scale
            if (raise || permanent) {
                if (Source != null) {
                    Source.SetScale(value, permanent);
                } else if (_values != null) {
                    _values.Scale = value;
                }
                if (raise) {
                    RaisePropertyChanged();
                }
            }
            return this;
        }
        public TransformedVariable Transformed { get { return this as TransformedVariable; } }
        public bool IsTransformed { get { return this is TransformedVariable; } }

        // do data checking: check all X are integers with Variable>=0
        public void CheckObservationsAreCounts() {
            // only for counts
            if (Scale.IsAbsolute()) {
                // Only absolute (count) scales are checked, across all Dataset.N rows. Values are
                // cast to IValues<double>, so they must be numeric.
                for (int i = 0; i < Dataset.N; ++i) {
                    if (!Observation.IsPositiveInteger(((IValues<double>)Values)[(CursorIndex)i])) {
                        throw new Observation.InvalidValueException(String.Format("{0}: Value must be positive integer for a frequency variable. Check the value.", DescribeObservation(i)));
                    }
                }
            }
        }
        /// <summary>
        /// Applies to continuous scales only. The first value failing Observation.IsPositive stops
        /// the check with an exception naming that observation.
        /// </summary>
        public void CheckObservationsAreGE0() {
            if (Scale.IsContinuous()) {
                for (int i = 0; i < Dataset.N; ++i) {
                    if (!Observation.IsPositive(((IValues<double>)Values)[(CursorIndex)i])) {
                        throw new Observation.InvalidValueException(String.Format("{0}: Value must be positive. Check the value.", DescribeObservation(i)));
                    }
                }
            }
        }
        /// <summary>
        /// Totals the values for absolute scales; any other scale returns 0.
        /// </summary>
        public double SumFrequencies() {
            double N = 0;
            if (Scale.IsAbsolute()) {
                for (int i = 0; i < Dataset.N; ++i) {
                    N += ((IValues<double>)Values)[(CursorIndex)i];
                }
            }
            return N;
        }
        /// <summary>
        /// The source describes the row when there is one; otherwise rows are numbered from one, so
        /// i = 0 gives "Observation 1".
        /// </summary>
        public string DescribeObservation(int i) {
            return Source != null ? Source.DescribeSource(i) : string.Format("Observation {0}", i + 1);
        }
        /// <summary>
        /// Any accepts every scale but NA, and None accepts all. Categorical means nominal or
        /// ordinal, and Quantitative means ratio, interval or absolute. Any other requirement
        /// returns false.
        /// </summary>
        public bool IsCompatible(AllowedMeasurementScales scaleRequired) {
            // this ignores actual data (NoneType with strings), so checks where var is none but requires string should be done
            MeasurementScale scale = Scale;
            switch (scaleRequired) {
                case AllowedMeasurementScales.Any:
                        return scale != MeasurementScale.NA;
                case AllowedMeasurementScales.None:
                    return true;
                case AllowedMeasurementScales.Categorical:
                    return (scale == MeasurementScale.Nominal || scale == MeasurementScale.Ordinal);
                case AllowedMeasurementScales.Quantitative:
                    return (scale == MeasurementScale.Ratio || scale == MeasurementScale.Interval || scale == MeasurementScale.Absolute);
                case AllowedMeasurementScales.Absolute:
                    return (scale == MeasurementScale.Absolute);
            }
            return false;
        }

        public bool CanChangeScale { get { return _canChangeScale; } set { _canChangeScale = value; } }

        /// <summary>
        /// Listeners are reached only through the dataset, so a variable not yet in a dataset
        /// raises nothing here.
        /// </summary>
        public void RaisePropertyChanged() {
            if(Dataset != null)
                Dataset.Events.Raise(events => events.VariablePropertiesChanged(this));
        }

        /// <summary>
        /// On the first read with a source, Extract is called to load data; without a source the
        /// getter can return null.
        /// </summary>
        public virtual IValues Values {
            get {
                if (_values == null && Source != null)
                    Source.Extract();
                return _values;
            }
            // New values must share the dataset's hierarchy. VariableDataChanged is raised only
            // when existing values are replaced, not on the first assignment, and assigning the
            // same instance does nothing.
            set {
                IValues oldValues = _values;
                if (_values != value) {
                    Verify.Assert(Dataset == null || value == null || value.Hierarchy == Dataset.Hierarchy);
                    if (_values != null) {
                        _values.Events.Remove(this);
                    }
                    _values = value;
                    if (_values != null) {
                        _values.Events.Add(this);
                    }
                    if (Dataset != null && oldValues != null) {
                        Dataset.Events.Raise(events => events.VariableDataChanged(this));
                    }
                }
            }
        }
        /// <summary>
        /// Builds an empty column suited to the scale: strings for None, NaN-filled doubles for
        /// numeric scales, and codings for categorical ones. Nominal and Ordinal reuse the caller's
        /// Codings through the ref parameter, creating one and handing it back when it is null, so
        /// several variables can share one coding set. Excluded cases are reset to a fresh set.
        /// </summary>
        public void CreateValues(MeasurementScale scale, ref Codings _codings) {
            switch (scale) {
                case MeasurementScale.None:
                    Values = new Values<string>(Dataset.Hierarchy) { Scale = scale };
                    break;
                case MeasurementScale.Absolute:
                    Values = new Values<double>(Dataset.Hierarchy, Observation.InitialiseToNaN) { Scale = scale };
                    break;
                case MeasurementScale.Nominal:
                case MeasurementScale.Ordinal:
                    Values = new Values<Coding>(Dataset.Hierarchy) { Codings = _codings = _codings ?? new Codings(), Scale = scale };
                    break;
                case MeasurementScale.Interval:
                case MeasurementScale.Ratio:
                    Values = new Values<double>(Dataset.Hierarchy, Observation.InitialiseToNaN) { Scale = scale };
                    break;
            }
            Values.Quantity = Quantity;
            ExcludedCases = new Cases(Dataset.Hierarchy);
        }
        public bool HasValues { get { return _values != null; } }
        /// <summary>
        /// An explicitly set quantity wins over the one held by the values. Setting it also writes
        /// it into the values and raises both the dataset notification and INotifyPropertyChanged.
        /// </summary>
        public virtual Quantity Quantity {
            get {
                Quantity quantity = _quantity;
                return quantity != null ? quantity : _values != null ? _values.Quantity : null;
            }
            set {
                _quantity = value;
                if (_values != null)
                    _values.Quantity = value;
                RaisePropertyChanged();
                this.NotifyPropertyChanged(PropertyChanged, "Quantity");
            }
        }
        /// <summary>
        /// Created on first read once a dataset exists, so the set matches the dataset's hierarchy;
        /// returns null when there is no dataset.
        /// </summary>
        public Cases ExcludedCases {
            get {
                Cases cases = _casesExcluded;
                return cases != null ? cases : Dataset != null ? _casesExcluded = new Cases(Dataset.Hierarchy) : null;
            }
            set { _casesExcluded = value; }
        }
        /// <summary>
        /// Loaded through the source on first read, in the same way as Values.
        /// </summary>
        public IValues<Comment> Comments {
            get {
                if (_comments == null && Source != null)
                    Source.Extract();
                return _comments;
            }
            set {
                Verify.Assert(Dataset == null || value.Hierarchy == Dataset.Hierarchy);
                _comments = value;
            }
        }

        // IValuesEvents
        void IValuesEvents.OnScaleChanged(IValues values) {
            // A scale change on the values is passed to the source first, then reported to the
            // dataset as a property change.
            if(Source != null)
                Source.OnScaleChanged(values);
            if(Dataset != null) 
                Dataset.Events.Raise(delegate(IDatasetEvents events) { events.VariablePropertiesChanged(this); });
        }
        
        /// <summary>
        /// Removes the mapped rows from the values and, when present, from the comments; excluded
        /// cases are not changed here.
        /// </summary>
        internal void RemoveCases(RemoveIndexMap cases) {
            Values.Remove(cases);
            Comments?.Remove(cases);
        }
        
        /// <summary>
        /// Contract for a data source that loads, describes and persists the variable and owns its
        /// scale.
        /// </summary>
        public interface IVariableSource {
            void Extract();
            string DescribeSource(int i);
            void OnScaleChanged(IValues values);
            MeasurementScale Scale { get; }
            void SetScale(MeasurementScale value, bool permanent);
            bool IsScalePermanent { get; }
            void ResetScale();
            void DetermineScale(bool permanent);
            string GetPersistentReference();
            // Get the parent dataset source: the file dataset source or a dataset source
            // within a file, if this variable belongs to that
            Dataset.IDatasetSource DatasetSource { get; }
        }

        /// <summary>
        /// Backing fields open to subclasses; TransformedVariable fills _quantity, _comments and
        /// _casesExcluded directly.
        /// </summary>
        protected Dataset _dataset;
        protected IValues _values;
        protected Quantity _quantity;
        protected Cases _casesExcluded;
        [IgnoreDump]
        protected IValues<Comment> _comments;
        /// <summary>
        /// Scale changes are allowed unless a caller turns this off, as missing placeholders and
        /// transformed variables do.
        /// </summary>
        private bool _canChangeScale = true;

        
        public class FrequencyTotalException : Exception {
            public FrequencyTotalException(string message): base(message) {
            }
        }
    }
}
