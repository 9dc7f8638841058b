/*
 * Decides which cases of a dataset pass a filter and lists them. A case passes when each of its
 * conditions matches the case's value of that condition's variable. Enumeration walks the
 * dataset's case cursors and yields those that pass, and IsEmpty reuses that walk. Conditions are
 * persisted with the filter, while the dataset comes from the restoring context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Core
{
    /// <summary>
    /// The cases of a dataset that meet every condition; with no conditions, every case. As an
    /// ICases it narrows cursors through Include and Exclude.
    /// </summary>
    [Persist]
    [DebuggerDisplay("Filter {Description}")]
    public class Filter : ICases
    {
        /// <summary>
        /// Compares a variable's value with Value: as numbers when both are numbers (a coding by
        /// its value), otherwise as text (a coding by its name). A missing value meets no
        /// condition.
        /// </summary>
        [Persist]
        public class Condition
        {
            public enum Operators
            {
                Equal, NotEqual, Less, LessOrEqual, Greater, GreaterOrEqual
            }

            /// <summary>
            /// Indexed by (int)Operator in Describe, so the symbols must stay in the same order as
            /// the Operators members.
            /// </summary>
            static readonly string[] operatorSymbols = { "=", "<>", "<", "<=", ">", ">=" };

            [PersistMember("Variable")]
            public Variable Variable;

            [PersistMember("Operator")]
            public Operators Operator;

            [PersistMember("Value")]
            public string Value;

            public bool Matches(Cursor c)
            {
                var values = Variable.Values;
                if (values.IsMissing(c))
                    return false;

                int compared = Compare(values[c]);
                switch (Operator)
                {
                    case Operators.Equal:
                        return compared == 0;
                    case Operators.NotEqual:
                        return compared != 0;
                    case Operators.Less:
                        return compared < 0;
                    case Operators.LessOrEqual:
                        return compared <= 0;
                    case Operators.Greater:
                        return compared > 0;
                    // Only GreaterOrEqual is left by this point, unless an out-of-range Operator
                    // value was stored.
                    default:
                        return compared >= 0;
                }
            }

            int Compare(object x)
            {
                var coding = x as Coding;
                // A Coding gives its numeric Value, a double gives itself, and anything else gives
                // NaN, which forces the text comparison below.
                double number = coding != null ? coding.Value : x is double ? (double)x : double.NaN;
                double criterion;
                // Example: a value of 3.0 against Value "2.5" parses and compares as 1, so Greater
                // matches. Against "abc" the parse fails, and "3" is compared with "abc" as text.
                if (!double.IsNaN(number) && double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out criterion))
                    return number.CompareTo(criterion);
                // Text order follows the current culture, so Less and Greater on names can differ
                // between user locales.
                return string.Compare(coding != null ? coding.Name : Convert.ToString(x, CultureInfo.InvariantCulture), Value, StringComparison.CurrentCulture);
            }

            public string Describe()
            {
                return Variable.Quantity.Name + operatorSymbols[(int)Operator] + Value;
            }
        }

        public Filter(Dataset dataset)
        {
            Dataset = dataset;
        }

        /// <summary>
        /// A filter is restored within its dataset, which the storage holds as its context.
        /// </summary>
        protected Filter(PersistentStorage ps)
        {
            // The storage must be restoring within a dataset context, or the filter gets no
            // dataset from it.
            Dataset = ps.CurrentContext<Dataset>();
        }

        public Dataset Dataset { get; private set; }

        [PersistMember("Conditions")]
        public readonly List<Condition> Conditions = new List<Condition>();

        public bool HasConditions
        {
            get { return Conditions.Count > 0; }
        }

        public string Description
        {
            // Joins the condition descriptions, e.g. "Age>=18 AND Group=B".
            get { return StringHelpers.MakeList(Conditions, condition => condition.Describe(), " AND "); }
        }

        public bool Contains(Cursor cc)
        {
            // With no conditions the loop never runs, so every case is contained.
            foreach (var condition in Conditions)
                if (!condition.Matches(cc))
                    return false;
            return true;
        }

        public bool IsEmpty
        {
            // Stops at the first passing case, but scans every case when none passes.
            get { return !GetEnumerator().MoveNext(); }
        }

        public IEnumerator<Cursor> GetEnumerator()
        {
            // Lazy: each enumeration re-tests the current values, so edits to the data change
            // later results.
            foreach (var c in Dataset.Hierarchy.Cursors)
                if (Contains(c))
                    yield return c;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
