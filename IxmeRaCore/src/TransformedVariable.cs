/*
 * Presents a transformation of another variable as a variable in its own right. Its values are
 * computed lazily from the underlying variable's current values, and the cached result is dropped
 * whenever the dataset reports changed data or properties. Comments and excluded cases are shared
 * with the underlying variable, and setup runs both on construction and after a persistence
 * restore.
 */
using System;
using System.Runtime.CompilerServices;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core {
    [Persist]
    public class TransformedVariable: Variable, PersistentStorage.IFinalRestore, IDatasetEvents {
        [PersistMember("Transform")]
        public readonly Transformation Transform;
        [PersistMember("UnderlyingVariable")]
        public readonly Variable UnderlyingVariable;

        public TransformedVariable(Variable y, Transformation transform) {
            Transform = transform;
            UnderlyingVariable = y;
            Initialise();
        }
        /// <summary>
        /// Also registers for dataset events and relaxes the underlying variable to a non-permanent
        /// Interval scale when its scale may change.
        /// </summary>
        void Initialise() {
            CanChangeScale = false; // can't change since transformation alters the scale
            _quantity = Transform.Quantity(UnderlyingVariable.Quantity);
            _comments = UnderlyingVariable.Comments;
            _casesExcluded = UnderlyingVariable.ExcludedCases;
            UnderlyingVariable.Dataset.Events.Add(this);
            if (UnderlyingVariable.CanChangeScale) {
                UnderlyingVariable.SetScale(MeasurementScale.Interval, false);
            }
        }
        /// <summary>
        /// The restore constructor leaves everything to persistence; OnFinalRestored then runs
        /// Initialise once the persisted fields are filled.
        /// </summary>
        TransformedVariable(PersistentStorage ps) {
        }
        public void OnFinalRestored(PersistentStorage persistentStorage) {
            Initialise();
        }
        /// <summary>
        /// The scale always comes from the transformation, so setting it is rejected.
        /// </summary>
        public override MeasurementScale Scale {
            get { return Transform.Scale; }
            set { throw new InvalidOperationException(); }
        }
        public override IValues Values {
            get { 
                if (_values == null)
                    CalculateTransformedValues();
                return _values;
            }
            set {
                base.Values = value;
            }
        }
        void CalculateTransformedValues() {
            Values = Transform.Transform(UnderlyingVariable.Values, UnderlyingVariable.Values.Hierarchy.Cursors);
        }

        #region IDatasetEvents
        void IDatasetEvents.DatasetSourceChanged() {
        }
        void IDatasetEvents.DatasetChanged() {
        }
        void IDatasetEvents.DatasetVariableAdded(Variable var) {
        }
        void IDatasetEvents.DatasetVariableRemoved(Variable var) {
        }
        /// <summary>
        /// Any such event clears the cache, whichever variable it names, and the next Values read
        /// recomputes. The base setter ignores a repeated null, so a re-raised event changes
        /// nothing further.
        /// </summary>
        void IDatasetEvents.VariablePropertiesChanged(Variable variable) {
            Values = null;
        }
        void IDatasetEvents.VariableDataChanged(Variable variable) {
            Values = null;
        }
        #endregion
    }
}
