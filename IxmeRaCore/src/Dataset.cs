using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
    /// <summary>
    /// Variables measured on the same N cases. Every variable's values share the dataset's
    /// hierarchy, whose one dimension indexes the cases, so changing N resizes them all. Changes
    /// are broadcast through Events.
    /// </summary>
    [Persist]
    [DebuggerDisplay("Dataset '{Name}', {N} cases")]
    public class Dataset : IEnumerable<Variable>
    {
        /// <summary>
        /// Where the dataset's variables come from, e.g. a worksheet range.
        /// </summary>
        public interface IDatasetSource
        {
            /// <summary>
            /// Finds the variable stored under a reference from Variable.IVariableSource
            /// .GetPersistentReference, or null.
            /// </summary>
            Variable FromPersistentReference(string reference);

            /// <summary>
            /// Shows the user where the given variables are.
            /// </summary>
            void Highlight(IEnumerable<Variable.IVariableSource> variableSources);
        }

        /// <summary>
        /// A crosstab arrangement: the variables down the left and across the top, and the data
        /// variable in the cells.
        /// </summary>
        public class Layout
        {
            public Variables Left;
            public Variables Top;
            public Variable Data;
            public int ReplicatesAcross = 1;
        }

        private readonly FixedIndexDimension _cases = new FixedIndexDimension(0) { Tag = "Cases" };
        private readonly Variables _variables = new Variables();

        public readonly EventHandlers<IDatasetEvents> Events = new EventHandlers<IDatasetEvents>();

        public Dataset(string name)
        {
            Name = name;
        }

        protected Dataset(PersistentStorage ps)
            : this("")
        {
        }

        public override string ToString()
        {
            return Name;
        }

        [PersistMember("Name")]
        public string Name { get; set; }

        [PersistMember("Source")]
        public IDatasetSource Source { get; set; }

        /// <summary>
        /// The variable whose values label the cases, or null.
        /// </summary>
        public Variable Labels { get; set; }

        /// <summary>
        /// The cases: one dimension of N levels.
        /// </summary>
        public Hierarchy Hierarchy
        {
            get { return _cases.Hierarchy; }
        }

        /// <summary>
        /// The number of cases. Growing keeps the existing values and initialises the new
        /// positions; shrinking drops the last cases.
        /// </summary>
        public int N
        {
            get { return _cases.Count; }
            set
            {
                if (value != _cases.Count)
                {
                    _cases.Resize(value);
                    Events.Raise(events => events.DatasetChanged());
                }
            }
        }

        public Variables Variables
        {
            get { return _variables; }
        }

        public int Count
        {
            get { return _variables.Count; }
        }

        public Variable this[int i]
        {
            get { return _variables[i]; }
        }

        /// <summary>
        /// Finds a variable by its quantity's full name, or null.
        /// </summary>
        public Variable this[string name]
        {
            get { return _variables.Find(name); }
        }

        public bool Contains(Variable variable)
        {
            return _variables.Contains(variable);
        }

        /// <summary>
        /// Adds the variable, which must not belong to a dataset yet, and returns it.
        /// </summary>
        public Variable Add(Variable variable)
        {
            Verify.Argument(variable != null && variable.Dataset == null, "The variable already belongs to a dataset.");
            variable.Dataset = this;
            _variables.Add(variable);
            Events.Raise(events => events.DatasetVariableAdded(variable));
            return variable;
        }

        public bool Remove(Variable variable)
        {
            if (!_variables.Contains(variable))
                return false;
            _variables.Remove(variable);
            if (Labels == variable)
                Labels = null;
            variable.Dataset = null;
            Events.Raise(events => events.DatasetVariableRemoved(variable));
            return true;
        }

        /// <summary>
        /// Drops all cases. The variables stay, so a source can extract them again.
        /// </summary>
        public void Clear()
        {
            N = 0;
        }

        /// <summary>
        /// Puts the given variables first, in the given order. The other variables follow in
        /// their current order.
        /// </summary>
        public void ReorderVariable(Variables order)
        {
            var reordered = new List<Variable>();
            foreach (var variable in order)
                if (_variables.Contains(variable) && !reordered.Contains(variable))
                    reordered.Add(variable);
            foreach (var variable in _variables)
                if (!reordered.Contains(variable))
                    reordered.Add(variable);

            _variables.Clear();
            foreach (var variable in reordered)
                _variables.Add(variable);
            Events.Raise(events => events.DatasetChanged());
        }

        /// <summary>
        /// Removes the given cases from every variable's values, comments and excluded cases, and
        /// renumbers the cases after them.
        /// </summary>
        public void RemoveCases(IEnumerable<Cursor> cases)
        {
            CursorIndex.Converter converter = null;
            var removed = new List<int>();
            foreach (var c in cases)
                removed.Add(c.ConvertIndexTo(Hierarchy, ref converter));

            var map = new RemoveIndexMap(N, removed);
            if (map.RemovedCount == 0)
                return;

            var excluded = new HashSet<Cases>();
            foreach (var variable in _variables)
            {
                // A transformed variable shares its underlying variable's comments and excluded
                // cases and recomputes its values from it.
                if (variable.IsTransformed || variable.Values == null)
                    continue;
                variable.RemoveCases(map);
                if (variable.ExcludedCases != null && excluded.Add(variable.ExcludedCases))
                    variable.ExcludedCases.RemoveCases(map);
            }

            // The values are already compacted, so shrinking only drops the now unused end.
            N = N - map.RemovedCount;
        }

        public IEnumerator<Variable> GetEnumerator()
        {
            return _variables.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
