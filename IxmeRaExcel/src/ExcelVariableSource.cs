/*
 * Binds one spreadsheet column to a Variable, keeping the header cell and data cells as Excel
 * ranges and filling the variable's values from the cells on demand. Extraction builds a typed
 * value store that matches the current measurement scale, walks the dataset's visible rows and
 * parses each cell into that store. Cells written in square brackets are marked as excluded cases.
 * The scale has a working value and a saved value, and the saved value is restored after
 * persistence. Changing the scale drops extracted values whose type no longer fits, so the next
 * Extract rebuilds them. WriteBack runs the reverse path: it converts the values to cell contents,
 * writes the whole column at once, then restores the header, alignment and number format.
 */
using System;
using System.Linq;

using Persistence;

using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Controls;

using ExcelApp = Microsoft.Office.Interop.Excel.Application;
using Microsoft.Office.Interop.Excel;

using IVariableSource = IxmeRa.Core.Variable.IVariableSource;

namespace IxmeRa.Excel
{
    /// <summary>
    /// Stored through the persistence attributes on its members; after a restore, OnRestored copies
    /// the saved scale into the working scale.
    /// </summary>
    [Persist]
    public class ExcelVariableSource : IVariableSource, PersistentStorage.IPostRestore
    {
        #region Protected Members
        // Persistence
        [PersistMember("Variable", Flags = PersistFlags.BaseClass)]
        public readonly Variable Variable;

        // Persistent storage members
        [PersistMember("PersistentID", Version = 129)]
        protected internal string _id;
        /// <summary>
        /// Only the saved scale is persisted; the working scale may differ from it until SetScale
        /// is called with permanent set to true.
        /// </summary>
        [PersistMember("Scale")]
        MeasurementScale _savedScale;
        /// <summary>
        /// Stays at its default of zero in the constructors that take no ranges; IsScalePermanent
        /// treats zero as not permanent.
        /// </summary>
        MeasurementScale _scale;
        Range _range;
        Range _rangeName;
        Range _rangeData;
        /// <summary>
        /// Shared with the Values&lt;Coding&gt; store built by CreateValues, which creates it there
        /// if it is still null.
        /// </summary>
        Codings _codings;
        #endregion

        #region Construction
        /// <summary>
        /// Links the variable back to this source but sets no ranges, so DataRange stays null and
        /// Extract only creates empty stores.
        /// </summary>
        public ExcelVariableSource(ExcelDatasetSource _dataset, Variable variable)
        {
            DatasetSource = _dataset;
            Variable = variable;
            Variable.Source = this;
        }

        /// <summary>
        /// Both scales start at the variable's scale, so IsScalePermanent is true here unless that
        /// scale is zero.
        /// </summary>
        public ExcelVariableSource(ExcelDatasetSource _dataset, Variable variable, Range rgName, Range rgData)
        {
            AttributesRange = NameRange = rgName;
            DataRange = rgData;
            // The union of header and data cells is what alignment and Highlight act on.
            Range = rgName.Union(rgData);
            _scale = _savedScale = variable.Scale;
            _codings = variable.Values.Codings;

            DatasetSource = _dataset;
            Variable = variable;
            Variable.Source = this;
        }

        public ExcelVariableSource(ExcelDatasetSource _dataset)
            : this(_dataset, new Variable())
        {
        }

        /// <summary>
        /// Restore constructor: it passes a null dataset and a fresh Variable, so DatasetSource is
        /// null until it is assigned through its internal setter.
        /// </summary>
        protected ExcelVariableSource(PersistentStorage pc)
            : this((ExcelDatasetSource)null) { }

        void PersistentStorage.IPostRestore.OnRestored(PersistentStorage persistentStorage)
        {
            // The working scale is not persisted, so without this copy it would stay zero after a
            // restore.
            _scale = _savedScale;
        }
        #endregion

        #region "Deserialisation" and Rebinding
        /// <summary>
        /// Persists the Quantity through the Variable, which the constructor has already created
        /// before any restore sets it.
        /// </summary>
        [PersistMember(@"Quantity")]
        private Quantity PersistQuantity
        {
            get { return Variable.Quantity; }
            set { Variable.Quantity = value; }
        }
        #endregion

        #region Properties

        public ExcelDatasetSource DatasetSource
        {
            get;
            internal set;
        }

        public MeasurementScale Scale
        {
            get { return _scale; }
        }

        public bool IsScalePermanent
        {
            // For example, a saved scale of Continuous with SetScale(Nominal, false) gives false
            // until ResetScale or a permanent set.
            get { return _scale == _savedScale && _scale != 0; }
        }

        public void ResetScale()
        {
            SetScale(_savedScale, false);
        }

        public void SetScale(MeasurementScale value, bool permanent)
        {
            // Does nothing when nothing changes. With working Nominal and saved Continuous,
            // SetScale(Nominal, true) only updates the saved scale, and DiscardExistingValues then
            // keeps the values because the old and new scales are equal.
            if (_scale != value || (permanent && _savedScale != value))
            {
                var oldScale = _scale;
                _scale = value;

                if (permanent) _savedScale = value;

                // Existing values may be dropped by DiscardExistingValues; when there are none,
                // only a property change is raised.
                if (Variable.HasValues)
                {
                    DiscardExistingValues(_scale, oldScale);
                }
                else
                {
                    Variable.RaisePropertyChanged();
                }
            }
        }

        public void DetermineScale(bool permanent)
        {
            var scale = MeasurementScale.Continuous;

            if (_rangeData != null)
            {
                // The worksheet COUNT function counts numeric cells, so a column with no numbers
                // at all becomes Nominal. A column with no data range stays Continuous.
                if (Application.Instance.Function.Count(_rangeData) == 0) scale = MeasurementScale.Nominal;
            }

            SetScale(scale, permanent);
        }
        
        // Return a unique reference (enough to recreate the variable from persistent storage).
        public string GetPersistentReference()
        {
            // The persisted id must already be set; it is what allows the variable to be recreated
            // from storage.
            Verify.Assert(_id != null);
            return _id;
        }

        // The Range referring to the entire on-disc data.
        // This can check if the variable has been deleted.
        public Range Range
        {
            get { return _range; }
            set { _range = value; }
        }

        public Range DataRange 
        {
            get { return _rangeData; }
            set { _rangeData = value; }
        }

        public Range NameRange
        {
            get { return _rangeName; }
            set { _rangeName = value; }
        }

        /// <summary>
        /// Of the four ranges, only this one carries a persistence attribute.
        /// </summary>
        [PersistMember("Range", Version = 25)]
        public Range AttributesRange
        {
            get;
            internal set;
        }

    #endregion

        #region Data Management
        void IVariableSource.Extract() 
        {
            Extract(false);
        }

        void IVariableSource.OnScaleChanged(IValues values)
        {
            // A scale change coming from the values is always made permanent.
            SetScale(values.Scale, true);
        }

        private void DiscardExistingValues(MeasurementScale newScale, MeasurementScale oldScale)
        {
            if (Variable.HasValues)
            {
                // Values are dropped when a categorical scale lacks a Coding store, when moving
                // into or out of the Continuous/Discrete pair, when switching into Duration, or
                // when Nominal lacks a string store. For example, Continuous to Discrete keeps the
                // doubles, but Discrete to Duration discards them.
                if (newScale.IsCategorical() && !(Variable.Values is Values<Coding>) ||
                    ((newScale == MeasurementScale.Continuous || newScale == MeasurementScale.Discrete) != (oldScale == MeasurementScale.Continuous || oldScale == MeasurementScale.Discrete)) ||
                    (newScale == MeasurementScale.Duration && (oldScale != MeasurementScale.Duration)) ||
                    (newScale == MeasurementScale.Nominal && !(Variable.Values is Values<string>)))
                {
                    Variable.Values = null;
                }
            }
        }

        public void Extract()
        {
            Extract(false);
        }

        public void Reextract()
        {
            Clear();
            Extract();
        }

        /// <summary>
        /// Both public paths pass false, so values that already exist are kept; Reextract therefore
        /// calls Clear first so the extraction really runs.
        /// </summary>
        void Extract(bool forceExtract)
        {
            if ((forceExtract || !Variable.HasValues))
            {
                try
                {
                    using (WaitCursor.Show())
                    using (var status = ApplicationBase.Instance.SetStatus(string.Format("Fetching variable '{0}' data...",
                                                                           Variable.Quantity.FullName)))
                    {
                        // Replaces the values, excluded cases and comments before parsing, so
                        // nothing from an earlier extraction survives.
                        CreateValues();

                        if (_rangeData != null)
                        {
                            DiagnosticContext.Run("Dataset", "", "ExtractVariableData", _rangeData.AddressA1, () =>
                                {
                                    // Only the second array index's lower bound is ever read, so
                                    // the data must be a single column.
                                    Verify.Assert(_rangeData.ColumnCount == 1);
                                    Extract(_rangeData, status);
                                }, 250);
                        }

                        // When a continuous quantity still has Integer format, the format is
                        // derived from the extracted data, and the parent's format is raised
                        // whenever the new one is larger.
                        if (Scale.IsContinuous() && Variable.Quantity.Format == Stdlib.Format.Integer)
                        {
                            var format = ((IValues<double>)Variable.Values).DetermineFormat();
                            Variable.Quantity.Format = format;

                            if (Variable.Quantity.Parent != null && format > Variable.Quantity.Parent.Format)
                            {
                                Variable.Quantity.Parent.Format = format;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Drops the partly filled values so that a later Extract retries from scratch,
                    // then rethrows.
                    Clear();
                    throw;
                }
            }
        }


        private void Extract(Range rg, ApplicationBase.Status status)
        {
            // The lower bounds are read from the array rather than assumed, and they are added to
            // each row offset.
            object[,] rgValues = rg.ValueArray;
            Range first = rg.Resize(1, 1);
            int i = 0;

            int visibleRowCount = DatasetSource.VisibleRowCount;
            // For example, 250 visible rows give a step of 25, so status shows 0%, 10% and so on;
            // fewer than 10 rows give a step of 1.
            int frequency = Math.Max(1, visibleRowCount / 10);
            int rgValuesLB1 = rgValues.GetLowerBound(0);
            int rgValuesLB2 = rgValues.GetLowerBound(1);
            // Dataset N only ever grows here, to at least the visible row count.
            DatasetSource.Dataset.N = Math.Max(DatasetSource.Dataset.N, visibleRowCount);
           
            try
            {
                // ix is the row offset inside the range, while i counts visible rows only, so
                // hidden rows leave no gaps in the values.
                foreach (int ix in DatasetSource.IterateVisibleRows())
                {
                    object value = rgValues[ix + rgValuesLB1, rgValuesLB2];

                    // Nominal reads the cell's displayed text; the other scales get text only when
                    // the raw value is itself a string.
                    Parse(i,
                          value,
                          (Scale == MeasurementScale.Nominal) ? first.OffsetBy(ix).Text : value as string,
                           null);

                    // Report progress roughly every 10%.
                    if (i % frequency == 0)
                    {
                        status.UpdateStatus(string.Format("Fetching variable '{0}' data... ({1:f0}%)",
                                            Variable.Quantity.FullName, (i * 100.0 / visibleRowCount)));
                    }

                    i++;
                }
            }
            catch (IndexOutOfRangeException ioore)
            {
                // Attaches the ranges, the array bounds and the visible rows to the exception
                // before rethrowing it.
                ioore.Data.Add("Range", rg.AddressA1);
                ioore.Data.Add("DatasetRange", DatasetSource.Range.AddressA1);
                ioore.Data.Add("Values", string.Format("[{0}..{1}, {2}..{3}]", rgValues.GetLowerBound(0), rgValues.GetUpperBound(0), rgValues.GetLowerBound(1), rgValues.GetUpperBound(1)));
                ioore.Data.Add("VisibleRows", DatasetSource.IterateVisibleRows().MakeList(i1 => i1.ToString()));
                throw;
            }
        }
        #endregion

        #region Parsing
        public string DescribeSource(int i)
        {
            // Walks the visible rows in the same order as Extract, so index i maps back to its
            // cell; for i = 2 it is the third visible row. An index past the end gives an empty
            // string.
            foreach (var ix in DatasetSource.IterateVisibleRows())
            {
                if (i-- == 0)
                {
                    return string.Format("Cell {0}", _rangeData.Resize(1, 1).OffsetBy(ix).AddressA1);
                }
            }
            return "";
        }

        private void Parse(int i, object value, string text, string comment)
        {
            // For example, "[12]" becomes "12" for both value and text, and that case is marked as
            // excluded.
            if (text != null && text.StartsWith("[") && text.EndsWith("]"))
            {
                value = text = text.Substring(1, text.Length - 2);
                Variable.ExcludedCases.Add((CursorIndex)i);
            }

            // Each cast must match the store that CreateValues built for the same scale; a scale
            // with no case here stores nothing.
            switch (Scale)
            {
                case MeasurementScale.Nominal:
                    ((IValues<string>)Variable.Values)[(CursorIndex)i] = Observation.ParseString(text);
                    break;
                case MeasurementScale.Duration:
                    ((IValues<double>)Variable.Values)[(CursorIndex)i] = Observation.ParseCount(value, text);
                    break;
                case MeasurementScale.Ordinal:
                case MeasurementScale.Binary:
                    // can take either value or name as input.
                    ((IValues<Coding>)Variable.Values)[(CursorIndex)i] = Observation.ParseCategory(Variable.Values.Codings, value, text, true);
                    break;
                case MeasurementScale.Continuous:
                case MeasurementScale.Discrete:
                    ((IValues<double>)Variable.Values)[(CursorIndex)i] = Observation.ParseDouble(value, text);
                    break;
            }

            // Extract always passes null, so no comments are stored from that path.
            if (!string.IsNullOrEmpty(comment))
            {
                Variable.Comments[(CursorIndex)i] = new Comment { Text = comment };
            }
        }
        #endregion

        #region Variable Handling

        void CreateValues()
        {
            switch (Scale)
            {
                case MeasurementScale.Nominal:
                    {
                        var values = new Values<string>(Variable.Dataset.Hierarchy);
                        ((IValues<string>)values).Scale = this.Scale;
                        Variable.Values = values;
                    }
                    break;
                case MeasurementScale.Duration:
                    {
                        var values = new Values<double>(Variable.Dataset.Hierarchy);
                        ((IValues<double>)values).Scale = this.Scale;
                        Variable.Values = values;
                    }
                    break;
                case MeasurementScale.Ordinal:
                case MeasurementScale.Binary:
                    {
                        var values = new Values<Coding>(Variable.Dataset.Hierarchy);
                        ((IValues<Coding>)values).Codings = _codings ?? (_codings = new Codings());
                        ((IValues<Coding>)values).Scale = this.Scale;
                        Variable.Values = values;
                    }
                    break;
                case MeasurementScale.Continuous:
                case MeasurementScale.Discrete:
                    {
                        // Starting at NaN means rows that are never parsed read as missing.
                        var values = new Values<double>(Variable.Dataset.Hierarchy, Observation.InitialiseToNaN);
                        ((IValues<double>)values).Scale = this.Scale;
                        Variable.Values = values;
                    }
                    break;
            }
            Variable.Values.Quantity = Variable.Quantity;
            Variable.ExcludedCases = new Cases(Variable.Dataset.Hierarchy);
            Variable.Comments = new Values<Comment>(Variable.Dataset.Hierarchy);
        }

        /// <summary>
        /// Persisted only when the scale is Binary or Ordinal.
        /// </summary>
        [PersistMember("Codings", AppliesWhen = @"Scale==Binary or Scale==Ordinal")]
        public Codings Codings
        {
            get { return _codings; }
            set { _codings = value; }
        }

        public void Clear()
        {
            Variable.Values = null;
        }

        public void WriteBack(bool useCategoryNames)
        {
            // Builds an N by 1 array and switches on Variable.Scale rather than on this source's
            // working scale.
            int N = Variable.Dataset.N;
            object[,] values = new object[N, 1];

            using (Application.DisableEvents())
            {
                // Loops over all N cases by index, not over the visible rows that Extract walks.
                for (var i = (CursorIndex)0; (int)i < N; i++)
                {
                    switch (Variable.Scale)
                    {
                        case MeasurementScale.Nominal:
                            {
                                var v = (string)Variable.Values[i];

                                double dbl;
                                // Nominal text that parses as a number is written as a double, so
                                // the cell gets a number rather than text.
                                if (Double.TryParse(v, out dbl))
                                {
                                    values[(int)i, 0] = dbl;
                                }
                                else
                                {
                                    // Work around Excel bug - expects a default empty string otherwise inserts
                                    // the text "undefined" into the range.
                                    values[(int)i, 0] = v != null ? v : "";
                                }
                            }
                            break;
                        case MeasurementScale.Ordinal:
                        case MeasurementScale.Binary:
                            {
                                var v = (Coding)Variable.Values[i];

                                if (v == null)
                                {
                                    // Missing categories and missing numbers are both written as
                                    // "-".
                                    values[(int)i, 0] = "-";
                                }
                                else if (useCategoryNames && v.HasName)
                                {
                                    values[(int)i, 0] = v.Name;
                                }
                                else
                                {
                                    values[(int)i, 0] = v.Value;
                                }
                            }
                            break;
                        case MeasurementScale.Continuous:
                        case MeasurementScale.Discrete:
                        case MeasurementScale.Duration:
                            {
                                var v = (double)Variable.Values[i];

                                if (Observation.IsMissingValue(v))
                                {
                                    values[(int)i, 0] = "-";
                                }
                                else
                                {
                                    values[(int)i, 0] = v;
                                }
                            }
                            break;
                    }
                }

                // Write back in one go.
                DataRange.SetValues(values);

                // Nominal columns are left-aligned and all others right-aligned, across header and
                // data.
                this.Range.SetAlignment(Variable.Scale == MeasurementScale.Nominal ? XlHAlign.xlHAlignLeft : XlHAlign.xlHAlignRight);

                // Restore column header.
                WriteBackName();

                // Apply the number format()
                ApplyNumberFormat();
            }
        }

        public void WriteBackName()
        {
            NameRange.Value = Variable.Quantity.FullNameWithUnits;
        }

        public void ApplyNumberFormat()
        {
            // The format comes from the quantity, so it reflects any change made to it during
            // extraction.
            DataRange.Format = ExcelFormatConverter.ToExcelFormat(Variable.Quantity.Format, double.NaN);
        }

        public void Highlight()
        {
            // Highlights the union of header and data cells.
            Range.Highlight();
        }
        #endregion
    }
}
