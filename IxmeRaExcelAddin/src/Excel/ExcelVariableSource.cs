#region

using System;
using System.Windows.Forms;
using IxmeRa.Core;
using static IxmeRa.Core.Dataset;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
using XlHAlign = Microsoft.Office.Interop.Excel.XlHAlign;

#endregion

#pragma warning disable 649

namespace IxmeRa.ExcelAddin.Excel
{
	[Persist(Name = "ExcelVariableSource")]
	public class ExcelVariableSource : Variable.IVariableSource, PersistentStorage.IPostRestore
	{
		/// <summary>
		///   Location of variable data.
		/// </summary>
		public enum Locations
		{
			Data,
			Column,
			Row
		}

		#region Identifier Methods

		public string GetPersistentReference()
		{
			Verify.Assert(_id != null);
			return _id;
		}

		[PersistMember("PersistentID", Version = 129)]
		protected internal string _id;

		#endregion

		#region Persistence

		void PersistentStorage.IPostRestore.OnRestored(PersistentStorage persistentStorage)
		{
			// restore after savebackup so the original scale is not discarded
			_scale = _savedScale;
		}

		#endregion

		#region Support Methods

		public ExcelVariableSource(ExcelDatasetSource _dataset, Variable variable)
			 : this(_dataset, variable, Range.Null, Range.Null)
		{
		}

#pragma warning disable 1591

		public ExcelVariableSource(ExcelDatasetSource _dataset, Variable variable, Range rgName, Range rgData)
		{
			// range info
			// ReSharper disable once DoNotCallOverridableMethodsInConstructor
			AttributesRange = NameRange = rgName;
			// ReSharper disable once DoNotCallOverridableMethodsInConstructor
			DataRange = rgData;

			// ReSharper disable once DoNotCallOverridableMethodsInConstructor
			Range = rgName.Union(rgData);

			// scale info
			// ReSharper disable once DoNotCallOverridableMethodsInConstructor
			_scale = _savedScale = variable.Scale;

			if (variable.HasValues)
			{
				// Initialise from existing column
				_codings = variable.Values.Codings;
				// The quantity is taken from the existing values so that format information
				// carried by list codes is kept.
				variable.Quantity = variable.Values.Quantity; // may include format info from list codes
			}

			DatasetSource = _dataset;

			// ReSharper disable once DoNotCallOverridableMethodsInConstructor
			Variable = variable;
			// This links the variable back to its source; it comes last, so the source is fully
			// set up before the variable can use it.
			Variable.Source = this; // fixup
		}

#pragma warning restore 1591

		public ExcelVariableSource(ExcelDatasetSource _dataset)
			 : this(_dataset, new Variable())
		{
		}

		#endregion

		#region Persistence

		/// <summary>
		/// Protected constructor for persistence.
		/// </summary>
		protected ExcelVariableSource(PersistentStorage pc)
			 : this((ExcelDatasetSource) null)
		{
		}

		[PersistMember]
		public Locations Location { get; set; }

		#endregion

		#region Position in dataset range

		/// <summary>
		///   Associated variable.
		/// </summary>
		[PersistMember(Flags = PersistFlags.Locate)]
		public readonly Variable Variable;

		/// <summary>
		///   Associated dataset.
		/// </summary>
		public ExcelDatasetSource DatasetSource { get; internal set; }

		IDatasetSource Variable.IVariableSource.DatasetSource
		{
			get { return DatasetSource; }
		}

		[PersistMember]
		bool CanChangeScale
		{
			get { return Variable.CanChangeScale; }
			set { Variable.CanChangeScale = value; }
		}

		[PersistMember("Quantity")]
		Quantity PersistQuantity
		{
			get { return Variable.Quantity; }
			set { Variable.Quantity = value; }
		}
		#endregion

		#region Range information

		#region Scale

		[PersistMember("Scale")]
		MeasurementScale _savedScale;

		MeasurementScale _scale;

		public MeasurementScale Scale
		{
			get { return _scale; }
		}

		public bool IsScalePermanent
		{
			// A scale counts as permanent only if it matches the persisted one and that one is not
			// Undefined.
			get { return _scale == _savedScale && _savedScale != MeasurementScale.Undefined; }
		}

		public void ResetScale()
		{
			SetScale(_savedScale, false);
		}

		/// <summary>
		/// </summary>
		/// <param name="value"> </param>
		/// <param name="permanent"> </param>
		public void SetScale(MeasurementScale value, bool permanent)
		{
			// A call with permanent set still does work when only the saved scale differs, so the
			// current scale can be made permanent.
			if (_scale != value || (permanent && _savedScale != value))
			{
				var wasScale = _scale;
				_scale = value;

				if (permanent)
					// save permanently
					_savedScale = value;

				if (Variable.HasValues)
					// scale has been modified, values no longer valid
					DiscardExistingValues(_scale, wasScale);
				else
					Variable.RaisePropertyChanged();
			}
		}

		internal int Index;

		/// <summary>
		///   Automatically determines the column's scale of measurement based on its cell's formatting and type.
		///   Example, if the column appears to contain numeric values, then the column scale will be determined
		///   to be continuous.
		/// </summary>
		/// <param name="permanent"> </param>
		public void DetermineScale(bool permanent)
		{
			var reasonableScale = MeasurementScale.Continuous;

			// try to determine scale based on the cell type
			if (_rangeData != null)
			{
				// Only the first data cell is checked for a date; a column of text with no numeric
				// cells counts as nominal.
				if (_rangeData.Resize(1, 1).Value is DateTime)
				{
					// ok, we can't really have dates as nominal
					reasonableScale = MeasurementScale.Ordinal;
				}
				else if (Application.Instance.Function.Count(_rangeData) == 0)
				{
					// intelligence, categorical is more likely for text columns
					reasonableScale = MeasurementScale.Nominal;
				}
			}

			SetScale(reasonableScale, permanent);
		}

		#endregion

		#region Column positions

		private Range _range;

		/// <summary>
		///   Range of data column (column + name).
		/// </summary>
		public Range Range
		{
			get { return _range; }
			set { _range = value; }
		}


		private Range _rangeData;

		/// <summary>
		///   Range of data entries (excludes column name).
		/// </summary>
		public Range DataRange
		{
			get { return _rangeData; }
			set { _rangeData = value; }
		}

		private Range _rangeName;

		/// <summary>
		///   Range containing the column name.
		/// </summary>
		public Range NameRange
		{
			get { return _rangeName; }
			set { _rangeName = value; }
		}

		#endregion

		#region Column attributes

		/// <summary>
		/// Attributes (name and optional other attributes, e.g. measurement unit) range of this column.
		/// </summary>
		[PersistMember("Range", Version = 25)]
		public Range AttributesRange { get; internal set; }

		#endregion

		#endregion

		#region Data

		void Variable.IVariableSource.Extract()
		{
			Extract(false);
		}

		void Variable.IVariableSource.OnScaleChanged(IValues values)
		{
			SetScale(values.Scale, true); // set scale permanently
		}

		private void DiscardExistingValues(MeasurementScale newScale, MeasurementScale oldScale)
		{
			// Values are dropped only when their stored type no longer fits: a categorical scale
			// needs codings, moving into or out of Custom/Continuous changes the numeric meaning,
			// moving into Qualitative needs counts, and Undefined needs strings.
			if (Variable.HasValues &&
				 (newScale.IsCategorical() && !(Variable.Values is Values<Coding>) ||
				  ((newScale == MeasurementScale.Custom || newScale == MeasurementScale.Continuous) !=
					(oldScale == MeasurementScale.Custom || oldScale == MeasurementScale.Continuous)) ||
				  (newScale == MeasurementScale.Qualitative && oldScale != MeasurementScale.Qualitative) ||
				  (newScale == MeasurementScale.Undefined && !(Variable.Values is Values<string>))))
				Variable.Values = null;
		}


		/// <summary>
		/// Forces an extraction of the cell values the next time the values are needed.
		/// </summary>
		public void Extract()
		{
			Extract(false);
		}

		/// <summary>
		/// Discards any existing values, and extracts the variable information from the cells.
		/// </summary>
		public void Reextract()
		{
			Clear();
			Extract();
		}

		private void Extract(bool forceExtract)
		{
			// Get values if not already have them
			if (forceExtract || !Variable.HasValues)
				try
				{
					using (WaitCursor.Show())
					using (var status =
						 ApplicationBase.StartProgress(string.Format("Fetching variable '{0}' data...", Variable.Quantity.FullName), false))
					{
						Variable.CreateValues(Scale, ref _codings);

						if (_rangeData != null)
						{
							if (Location == Locations.Data)
								Extract(_rangeData, status);
							else
								ExtractFromHeader(status);
						}

						var continuous = Scale.IsContinuous();
						// If the existing format is the default, then apply an appropriate format from our analysis of the numerical values
						// only apply this change when `General` format, excel doesn't adddress many nicer format types
						if (continuous && Variable.Quantity.Format == Format.General && string.IsNullOrEmpty(Variable.Quantity.Format.CustomFormat))
						{
							// analyse to determine an appropriate format
							var format = ((IValues<double>) Variable.Values).DetermineFormat();

							Variable.Quantity.Format = format;

							// Standardise formatting for numeric variables in next-level groups
							if (Variable.Quantity.Parent != null && format > Variable.Quantity.Parent.Format)
								Variable.Quantity.Parent.Format = format;
						}
					}
				}
				catch (Exception) when (OnExtractException())
				{
				}
		}

		bool OnExtractException()
		{
			Clear();

			return false;
		}

		#endregion

		#region ExtractData support

		void Extract(Range rg, ApplicationBase.ProgressStatus status)
		{
			var rows = rg.ValueArray;
			var ws = rg.Worksheet;
			var crg = rg.Resize(1, 1);
			var i = 0;

			// Get the visible bounds
			var rLower = rows.GetLowerBound(0);

			var colLower = rows.GetLowerBound(1);
			var colUpper = rows.GetUpperBound(1);
			// n counts cells, not rows: with 100 visible rows over a three-column range, n is 300
			// and every cell gets its own index i.
			var n = DatasetSource.VisibleRowCount*(colUpper - colLower + 1);

			// Get the data range offset in sheet rows
			var rowStart = rg.Row - 1;
			var colStart = rg.Column - 1;

			// N is only raised here, never lowered, so a larger count set earlier survives
			// extraction.
			DatasetSource.Dataset.N = Math.Max(DatasetSource.Dataset.N, n); // we may have already set a non-zero N manually
			try
			{
				foreach (var y in DatasetSource.IterateVisibleRows())
				{
					// Categorical and undefined scales parse the cell's displayed text, so
					// formatted values such as dates keep the form shown on the sheet; other
					// scales only get the raw value when it is a string.
					var isCategorical = Scale == MeasurementScale.Undefined || Scale.IsCategorical();
					for (int col = colLower; col <= colUpper; col++)
					{
						// The row offset rLower lets y count from zero even though the value
						// array's lower bound may not be zero.
						var value = rows[y + rLower, col];
						Parse(i, value, isCategorical ? ws.Range(rowStart + y, colStart + col - colLower).Text : value as string, null);

						status.Update(i, n);
						// Progress is reported per cell, so the total passed alongside i is
						// visible rows times columns, matching n.
						i++;
					}
				}
			}
			catch (IndexOutOfRangeException exception)
			{
				exception.AddContext("Range", rg.AddressA1);
				exception.AddContext("DatasetRange", DatasetSource.Range.AddressA1);
				exception.AddContext("Values",
					string.Format("[{0}..{1}, {2}..{3}]", rows.GetLowerBound(0), rows.GetUpperBound(0), rows.GetLowerBound(1), rows.GetUpperBound(1)));
				exception.AddContext("VisibleRows", DatasetSource.IterateVisibleRows().MakeList(i1 => i1.ToString()));
				throw exception.PreserveStackTrace();
			}
		}

		void ExtractFromHeader(ApplicationBase.Status status)
		{
			var header = Location == Locations.Column ? DatasetSource.ColumnHeaders : DatasetSource.RowHeaders;
			var iterator = new ExcelDatasetSource.Header.Iterator(header, Index);
			var width = Location == Locations.Column ? 1 : DatasetSource.DataRange.ColumnCount;
			var height = Location == Locations.Column ? DatasetSource.DataRange.RowCount : 1;
			// Like Extract, this only raises N, using header entries times the block's width and
			// height.
			DatasetSource.Dataset.N = Math.Max(DatasetSource.Dataset.N, header.WithinHeaderCount*width*height);
			// Status is updated about ten times per header; the floor of 1 avoids a modulo by zero
			// when there are fewer than ten entries.
			var interval = Math.Max(1, header.WithinHeaderCount/10);

			while (iterator.ScanNextBreak(int.MaxValue))
			{
				// After a break, WithinHeaderOffset sits one past the last repeat, so subtracting
				// RepeatCount gives the first index of the run.
				var i = iterator.WithinHeaderOffset - iterator.RepeatCount; // i initially pointing 1 past last of repeats))
				var pos = i*width;
				// Only the first position of each run is parsed; the loops below copy that value
				// across the repeats and the block's width and height.
				Parse(pos, iterator.Value, Scale == MeasurementScale.Undefined || Scale.IsCategorical() ? iterator.Text : iterator.Value as string, null);

				// header repeat measures
				for (var t = 0; t < iterator.RepeatCount; t++)
					for (var y = 0; y < height; y++)
						for (var x = 0; x < width; x++)
							Variable.Values.Copy(pos, (i + t)*width + x + y*header.WithinHeaderCount);

				i += iterator.RepeatCount;
				if (i%interval == 0)
					status.UpdateStatus(string.Format("Fetching variable '{0}' data... ({1:f0}%)", Variable.Quantity.FullName, (i*100.0)/header.WithinHeaderCount));
			}
		}

		public string DescribeSource(int i)
		{
			foreach (var visibleRow in DatasetSource.IterateVisibleRows())
				if (i-- == 0)
					return string.Format("Cell {0}", _rangeData.Resize(1, 1).OffsetRowsBy(visibleRow).AddressA1);
			return "";
		}

		internal void Parse(int i, object value, string text, string comment)
		{
			// special case handling of missing values (just in case this is used elsewhere - it shouldn't really)
			if (text != null && text.StartsWith("[") && text.EndsWith("]"))
			{
				value = text = text.Substring(1, text.Length - 2);
				Variable.ExcludedCases.Add((CursorIndex) i);
			}

			// The cast in each case has to match the values type created for Scale in Extract; a
			// scale with no case here parses nothing and stores no value.
			switch (Scale)
			{
				case MeasurementScale.Qualitative:
					((IValues<double>) Variable.Values)[(CursorIndex) i] = Observation.ParseCount(value, text);
					break;
				case MeasurementScale.Undefined:
					((IValues<string>) Variable.Values)[(CursorIndex) i] = Observation.ParseString(text);
					break;
				case MeasurementScale.Nominal:
				case MeasurementScale.Ordinal:
					((IValues<Coding>) Variable.Values)[(CursorIndex) i] = Observation.ParseCategory(Variable.Values.Codings, value, text, true);
					break;
				case MeasurementScale.Custom:
				case MeasurementScale.Continuous:
					((IValues<double>) Variable.Values)[(CursorIndex) i] = Observation.ParseDouble(value, text);
					break;
			}

			if (!string.IsNullOrEmpty(comment))
				Variable.Comments[(CursorIndex) i] = new Comment {Text = comment};
		}

		private Codings _codings;

		[PersistMember(AppliesWhen = "Scale==Nominal or Scale==Ordinal")]
		public Codings Codings
		{
			get { return _codings; }
			set { _codings = value; }
		}

		public void Clear()
		{
			// Discard; we don't skip recalculation of the data if
			// only the scale has changed. Might be some subtle changes
			// to how N handled, but these non is a real case.
			Variable.Values = null;
		}

		#endregion

		#region Write Back Support

		/// <summary>
		///   Writes the cell values to the excel dataset, with the new scale of measurement (if specified).
		/// </summary>
		public void WriteBack(bool useCategoryNames)
		{
			// Events are disabled so that writing cells here does not trigger the add-in's own
			// change handlers.
			using (Application.DisableEvents())
			{
				// recapture values; some may have been deleted due to scale changes
				var count = Variable.Dataset.N;
				// One row is written per case up to N, so the data range is expected to hold N
				// rows in a single column.
				var valueArray = new object[count, 1]; // column of variable values
				for (CursorIndex i = (CursorIndex) 0; (int) i < count; i++)
				{
					valueArray[(int) i, 0] = GetOutputValue(useCategoryNames, i);
				}

				// Copy the column back to the workbook.
				DataRange.SetValues(valueArray);

				// set alignment
				Range.SetAlignment(GetHAlign());

				// Update name
				WriteBackName();

				// Update format
				ApplyNumberFormat();
			}
		}

		internal XlHAlign GetHAlign()
		{
			if (Variable.Scale != MeasurementScale.Undefined)
				return XlHAlign.xlHAlignRight;
			return XlHAlign.xlHAlignLeft;
		}

		internal object GetOutputValue(bool useCategoryNames, CursorIndex i)
		{
			switch (Variable.Scale)
			{
				case MeasurementScale.Undefined:
					double numeric;
					var text = (string) Variable.Values[i];
					if (double.TryParse(text, out numeric))
						return numeric;
					// In Undefined, text that reads as a number is written back as a number; a
					// null string becomes empty.
					return text ?? "";

				case MeasurementScale.Nominal:
				case MeasurementScale.Ordinal:
					var coding = (Coding) Variable.Values[i];
					// A null coding is written as "-", the same marker used for missing numeric
					// values.
					if (coding == null)
						return "-";
					if (useCategoryNames && coding.HasName)
						return coding.Name;
					return coding.Value;

				case MeasurementScale.Qualitative:
				case MeasurementScale.Custom:
				case MeasurementScale.Continuous:
					var value = (double) Variable.Values[i];
					if (Observation.IsMissingValue(value))
						return "-";
					return value;

				default:
					return null;
			}
		}

		internal object GetOutputValue(bool useCategoryNames, object value)
		{
			if (value is string)
			{
				double numeric;
				var text = (string) value;
				if (double.TryParse(text, out numeric))
					return numeric;
				return text;
			}

			if (value is Coding)
			{
				var coding = (Coding) value;
				if (useCategoryNames && coding.HasName)
					return coding.Name;
				return coding.Value;
			}

			var v = (double) value;
			if (Observation.IsMissingValue(v))
				return "-";
			return v;
		}

		public void WriteBackName()
		{
			// Update the name
			NameRange.Value = Variable.Quantity.FullNameWithUnits;
		}

		public void ApplyNumberFormat()
		{
			// Update the format
			DataRange.Format = Variable.Quantity.Format.ToExcelFormat(Double.NaN, false, false);
		}

		#endregion
	}
}
