/*
 * Finds a rectangular block of worksheet cells, works out its header rows and turns each column
 * into a variable, keeping the Dataset and its list of ExcelVariableSource objects in step with
 * the sheet. Scan or Restore produce an instance. Rescan grows the range to the surrounding
 * region, guesses the header row count when it is unset, builds the Header objects, and walks the
 * header cells with Header.Iterator to create, reuse or relink one source per column. Store
 * serialises the object into a worksheet custom property, Restore reads it back, and Proxy finds
 * it again through a named range. The static protection helpers lift this add-in's sheet
 * protection for the length of a using block, with nesting tracked in one shared static counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa;
using Persistence;
using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin;
using IxmeRa.Core;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.Excel
{
	using Excel=Microsoft.Office.Interop.Excel;

	/// <summary>
	/// Other persisted objects refer to this one through Proxy, which records a property name, the
	/// title, the worksheet name and a named range rather than the dataset's contents.
	/// </summary>
	[Persist(ProxyAs = typeof(Proxy)), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class ExcelDatasetSource : Dataset.IDatasetSource, Persistence.PersistentStorage.IPostRestore
	{
		/// <summary>
		/// Exception that allows context setting
		/// </summary>
		public class DatasetException : ApplicationUserException
		{
			public DatasetException(string message)
				: base(message)
			{
			}
		}

		/// <summary>
		/// Which edge a Header runs along: Column headers are lines of names above the data, and
		/// Row headers run down the left side. Column is the enum's first member and so has the
		/// value 0, which the Header code tests as h == 0.
		/// </summary>
		public enum Headers
		{
			Column,
			Row
		}

		/// <summary>
		/// Memory attached to case headers as they are scanned
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("{CountHeaders} {Location} headers")]
		public class Header
		{
			private List<Coding> alcatOrder = new List<Coding>();
			private Headers h;
			private int c;
			private Range rg;
			private int jMax, jOffset;

			/// <summary>
			/// cHeaders is the number of header lines and cOffset the number of lines of the other
			/// header to skip. With cHeaders 0 there is no range, and rg stays null. Example: for a
			/// 10-row by 4-column dataset with 2 header rows, the column header gets a 2 by 4 range
			/// and jMax 4, while the row header gets no range and jMax 10 - 2 = 8.
			/// </summary>
			internal Header(Headers _h, Range rgDataset, int cHeaders, int cOffset)
			{
				h = _h;
				rg = cHeaders == 0 ? null : rgDataset.OffsetBy(h == Headers.Row ? cOffset : 0, h == Headers.Row ? 0 : cOffset);
				if (cHeaders > 0)
					rg = rg.Resize(h == 0 ? cHeaders : rgDataset.RowCount - cOffset, h == 0 ? rgDataset.ColumnCount - cOffset : cHeaders);
				// Number of positions along the header: columns for column headers, rows for row
				// headers. The iterator uses it as its stopping bound.
				jMax = (int)(h == 0 ? rgDataset.ColumnCount : rgDataset.RowCount) - cOffset;
				jOffset = cOffset;
				c = cHeaders;
			}

			public int Count
			{
				get { return c; }
			}

			public int WithinHeaderCount
			{
				get { return jMax; }
			}

			public Headers Location
			{
				get { return h; }
			}

			public List<Coding> Categories
			{
				get { return alcatOrder; }
			}

			/// <summary>
			/// For column headers iHeader is the row offset and j the column offset. For row
			/// headers the two are swapped. The result is always resized to a single cell.
			/// </summary>
			internal Range this[int iHeader, int j]
			{
				get { return rg.OffsetBy(h == Headers.Row ? j : iHeader, h == Headers.Row ? iHeader : j).Resize(1, 1); }
			}

			/// <summary>
			/// One whole header line: one row of the header range for column headers, one column
			/// for row headers. Type.Missing is passed for the dimension that is kept.
			/// </summary>
			internal Range this[int iHeader]
			{
				get { return rg.Resize(h == 0 ? 1 : Type.Missing, h == 0 ? Type.Missing : 1).OffsetBy(h == 0 ? iHeader : Type.Missing, h == 0 ? Type.Missing : iHeader); }
			}

			internal Range Range
			{
				get { return rg; }
			}

			/// <summary>
			/// Walks one header line and splits it into runs of cells, where each run is the cells
			/// that share one header label. j counts how many positions along the line have been
			/// consumed so far.
			/// </summary>
			internal class Iterator
			{
				int _max;
				Header h;
				int i, j, iOffset;
				Range rgCurrent, rgNext;
				object vNext, vCurrent;
				int cRepeat;
				object vaValues;

				internal Iterator(Header _h, int iHeader)
				{
					h = _h;
					i = iHeader;
					j = 0;
					rgNext = rgCurrent = h[i, 0];
					// _max is the last column or row of the sheet, so a scan never steps past the
					// worksheet edge.
					_max = h.Location == Headers.Column ? rgCurrent.Worksheet.MaxColumns : rgCurrent.Worksheet.MaxRows;
				}

				/// <summary>
				/// Starts a new run at rgNext and extends it until one of these happens: a merged
				/// area (j jumps by its width), the end of a centre-across-selection span, the next
				/// non-empty cell, a right or bottom border on the last cell, maxRepeat cells, or
				/// the header's end. Blank cells after a label join its run. Example: "A", "", "",
				/// "B" with no borders gives cRepeat 3 on the first call. Returns false when no
				/// cell could be consumed.
				/// </summary>
				internal bool ScanNextBreak(int maxRepeat = int.MaxValue)
				{
					Range rgLast, rgBase = rgNext;
					cRepeat = 0;
					rgCurrent = rgNext.MergeArea;

						vCurrent = rgNext.ValueEmptyStringAsNull;
						var ha = HorizontalAlignment(rgNext);
						// maxRepeat lets the caller stop a name run at the edge of the group run
						// above it.
						while (cRepeat < maxRepeat
							&& j < h.WithinHeaderCount
							&& (h.Location == Headers.Column ? rgNext.Column + rgNext.ColumnCount : rgNext.Row + rgNext.RowCount) < _max
						)
						{
							rgLast = rgNext;
							rgNext = rgNext.OffsetBy(h.Location == Headers.Column ? 0 : 1, h.Location == Headers.Column ? 1 : 0);
							// rgCurrent is not changed inside the loop, so this merge check
							// applies to the merge area of the run's first cell.
							var cRepeats = h.Location == Headers.Column ? rgCurrent.ColumnCount : rgCurrent.RowCount;
							if (cRepeats > 1)
							{
								j += cRepeat = cRepeats;
								break;
							}
							cRepeat++;
							j++;
							var haLast = ha;
							ha = HorizontalAlignment(rgNext);
							if (h.Location == Headers.Column && haLast == Excel.XlHAlign.xlHAlignCenterAcrossSelection && ha != Excel.XlHAlign.xlHAlignCenterAcrossSelection)
								break;
							vNext = rgNext.ValueEmptyStringAsNull;
							// The run continues only while the next cell is blank (the run's own
							// value may be blank or not). Any non-empty next cell, or a border
							// line after the last cell, ends it.
							if ((vCurrent != null || vNext != null) && (vCurrent == null || vNext != null) || (int)rgLast.GetBorder(h.Location == Headers.Column ? Excel.XlBordersIndex.xlEdgeRight : Excel.XlBordersIndex.xlEdgeBottom).LineStyle != (int)Excel.XlLineStyle.xlLineStyleNone)
								break;
						}

					// Reshapes the current range to the run just scanned: cRepeat columns wide for
					// column headers, or cRepeat rows tall for row headers.
					if (cRepeat > 0)
						rgCurrent = rgBase.Resize(h.Location == 0 ? Type.Missing : cRepeat, h.Location == 0 ? cRepeat : Type.Missing);
					return cRepeat > 0;
				}

				internal int WithinHeaderOffset
				{
					get { return j; }
				}

				internal int HeaderOffset
				{
					get { return i; }
				}

				internal int RepeatCount
				{
					get { return cRepeat; }
				}

				internal object Value
				{
					get { return vCurrent; }
				}

				internal Range Range
				{
					get { return rgCurrent; }
				}

				internal string Text
				{
					// Uses the displayed text of the run's first cell, trimmed, so number
					// formatting is kept.
					get { return rgCurrent.Resize(1, 1).Text.Trim(); }
				}

				internal string Formula
				{
					get { return rgCurrent.Resize(1, 1).Formula; }
				}
			}
		}

		/// <summary>
		/// Carries the cell range that the message is about along with the message.
		/// </summary>
		public class ApplicationExceptionWithRange : ApplicationUserException
		{
			public ApplicationExceptionWithRange(string message, Range rg)
				: base(message)
			{
				Range = rg;
			}

			public Range Range;
		}
		#region Constructor
		/// <summary>
		/// Setting Range also sets Worksheet and Workbook. The object has no Dataset until Rescan
		/// runs.
		/// </summary>
		public ExcelDatasetSource(Range rg)
		{
			Range = rg;
		}

		/// <summary>
		/// Builds an instance for PersistentStorage. No range is set here.
		/// </summary>
		protected ExcelDatasetSource(PersistentStorage pc)
		{
		}

		/// <summary>
		/// After the persisted members are loaded, points each restored variable source back at
		/// this owner.
		/// </summary>
		void	PersistentStorage.IPostRestore.OnRestored(PersistentStorage persistentStorage) 
		{
			foreach (var mapping in _variableSources)
				mapping.DatasetSource = this;
		}

		/// <summary>
		/// Matches on the hex _id that Store gives each source. Returns null when no source has
		/// that id.
		/// </summary>
		public Variable FromPersistentReference(string reference)
		{
			foreach (var vm in _variableSources)
				if (vm._id == reference)
					return vm.Variable;
			return null;
		}
		#endregion


		#region Restore
		[Persistence.PersistAttribute]
		public class Proxy : PersistentStorage.Proxy
		{
			[PersistMember("Dataset")]
			public string DatasetPropertyName;
			[PersistMember("Title")]
			public string DatasetTitle;
			[PersistMember("WorksheetName")]
			public string WorksheetName;
			[PersistMember("Worksheet")]
			public string Worksheet;

			private Proxy(ExcelXMLPersistentStorage ps)
				: base(ps)
			{
			}

			/// <summary>
			/// Worksheet here holds a unique allocated name, not a sheet. The named range added
			/// under that name records source.Range so that Resolve can find the sheet later.
			/// </summary>
			private Proxy(ExcelXMLPersistentStorage ps, ExcelDatasetSource source)
				: base(ps)
			{
				DatasetPropertyName = source.DatasetPropertyName;
				DatasetTitle = source.Dataset.Name;
				Worksheet = ps.AllocateUniqueName("dataset");
				ps.AddNamedRange(Worksheet, source.Range);
				WorksheetName = source.Worksheet.Name;
			}

			/// <summary>
			/// Follows the named range to the sheet. When the name does not resolve to a range
			/// directly, its text is parsed as a reference, and the sheet that was active before is
			/// activated again in finally whether or not parsing succeeds. Each lookup failure is
			/// turned into a DatasetException naming the dataset.
			/// </summary>
			public override object Resolve()
			{
				var ps = (ExcelXMLPersistentStorage)this.ps;

				var nm = ps.Worksheet.Names[Worksheet];
				if (nm.IsNull)
					throw new DatasetException(string.Format("The dataset '{1}' no longer exists on worksheet '{0}'.", WorksheetName, DatasetTitle));

				Worksheet ws;
				var rg = nm.RefersToRange;
				if (rg != null)
					ws = rg.Worksheet;
				else
				{
					var wsOld = Application.Instance.ActiveWorksheet;
					try
					{
						ws = IxmeRa.Excel.Worksheet.ParseReference(nm.Value);
					}
					catch (WorkbookNotFoundException e)
					{
						throw new DatasetException(string.Format("The workbook containing the dataset, '{0}', cannot be located. The workbook may have been deleted from disk, or moved to another location.", e.Workbook));
					}
					catch (WorksheetNotFoundException e)
					{
						throw new DatasetException(string.Format("The worksheet containing the dataset, '{0}' in workbook '{1}', cannot be located. The worksheet may have been moved, deleted or renamed.", WorksheetName, e.Workbook.Name));
					}
					finally
					{
						wsOld.Activate();
					}
				}
				var ds = ExcelDatasetSource.Restore(ws, DatasetPropertyName);
				if (ds == null)
					throw new DatasetException(string.Format("The dataset '{2}' no longer exists on worksheet '{0}' in workbook '{1}'.", ws.Name, ws.Workbook.Name, DatasetTitle));
				return ds;
			}
		}
		#endregion

		#region Dataset
		/// <summary>
		/// The IDataset object
		/// </summary>
		/// <remarks>Dataset has to be an IDatasetSource because the source represents the overriding storage class</remarks>
		[PersistMember("Dataset", Flags=PersistFlags.NonPolymorphicObject)]
		public Dataset Dataset
		{
			get;
			private set;
		}
		#endregion

		#region Variable definitions
		/// <summary>
		/// One source per variable, in header order. It is persisted after the objects that depend
		/// on it.
		/// </summary>
		[PersistMember("Variables", Priority=PersistPriority.AfterDependents),IgnoreDump()]
		private readonly List<ExcelVariableSource> _variableSources = new List<ExcelVariableSource>();

		/// <summary>
		/// Holding area during a rescan. The previous scan's sources wait here until Retrieve
		/// matches them to new header positions. It is not persisted.
		/// </summary>
		[IgnoreDump()]
		private readonly List<ExcelVariableSource> _reuseVariableSources = new List<ExcelVariableSource>();
		#endregion

		#region Variable source collection
		public bool IsSaved
		{
			// True once Store has assigned a property name. Remove clears the name again.
			get { return !string.IsNullOrEmpty(DatasetPropertyName); }
		}

		public int Count
		{
			get { return _variableSources.Count; }
		}

		public ExcelVariableSource this[int i]
		{
			get { return _variableSources[i]; }
		}

		public ExcelVariableSource this[string name]
		{
			// Returns the first source whose quantity full name equals name, or null.
			get { return _variableSources.Find(varsrc => varsrc.Variable.Quantity.FullName == name); }
		}

		/// <summary>
		/// Evaluated lazily. DataRange is null when the dataset has no data rows, so only the name
		/// range is tested in that case.
		/// </summary>
		public IEnumerable<ExcelVariableSource> DetermineVariablesInRange(Range rgSelection)
		{
			foreach (var varSource in _variableSources)
			{
				if (varSource.NameRange.Intersects(rgSelection) || (varSource.DataRange != null && varSource.DataRange.Intersects(rgSelection)))
					yield return varSource;
			}
		}

		/// <summary>
		/// Clears the cached visible rows and each source's cached values, and sets the case count
		/// to 0. The next use recomputes them.
		/// </summary>
		public void DropCache()
		{
			_visibleRanges = null;
			foreach (var v in _variableSources)
				v.Clear();
			Dataset.N = 0;
		}

		/// <summary>
		/// Each variable is added at most once, even when several areas of a multi-area selection
		/// touch it.
		/// </summary>
		public Variables FindVariables(Range rg)
		{
			var variables = new Variables();
			if (rg != null)
				foreach (Range area in rg.Areas)
					foreach (var v in Dataset)
					{
						var vs = v.Source as ExcelVariableSource;
						if (vs != null && (vs.DataRange.Intersects(area) || vs.NameRange.Intersects(area)) && !variables.Contains(v))
							variables.Add(v);
					}
			return variables;
		}
		#endregion

		#region Dataset layout
		/// <summary>
		/// Force a recalculation of the dataset range after its layout has been changed
		/// </summary>
		public void Rescan()
		{
			// Grows the existing range to its current region again, so rows and columns typed next
			// to the block are picked up.
			RescanNoCurrentRegion(ExpandCurrentRegion(Range));
		}

		public void Relink(Range range)
		{
			// Unlike Rescan, parked sources are handed out in their old order instead of being
			// matched by cell position.
			RescanNoCurrentRegion(ExpandCurrentRegion(range), true);
		}

		private void RescanNoCurrentRegion(Range expandCurrentRegion)
		{
			RescanNoCurrentRegion(expandCurrentRegion, false);
		}

		private void RescanNoCurrentRegion(Range expandCurrentRegion, bool relink)
		{
			using (ApplicationBase.Instance.SetStatus("Examining dataset..."))
			{
				// Each old source is detached and parked so that Retrieve can give it back to a
				// matching column and the variable keeps its scale.
				Range = expandCurrentRegion;
				foreach (var vs in _variableSources)
					vs.Variable.Source = null; // Disconnects the source from the variable; the variable will keep and use its Quantity details

				_reuseVariableSources.AddRange(_variableSources);
				_variableSources.Clear();

				var existing = Dataset != null;
				var newIdx = new Variables();

				if (!existing)
					Dataset = new Dataset("") { Source = this };

				// A negative count means "guess". Scan(rgFrom) passes -1.
				if (_headerRows < 0)
					_headerRows = GuessHeaderRows();

				// Events are held back while the dataset is cleared and refilled, and a single
				// DatasetSourceChanged is raised afterwards.
				using (Dataset.Events.Supress(true))
				{
					Dataset.Clear();

					// A range of one cell is not a dataset, so the Dataset stays empty in that
					// case.
					if (IsValid)
					{
						RescanDatasetName();
						SetupHeaders();
						newIdx = ScanListVariables(_headerColumn, relink);
					}
				}

				Dataset.Labels = FirstColumnIsLabel && _variableSources.Count > 0 ? _variableSources[0].Variable : null;

				Dataset.ReorderVariable(newIdx);
				Dataset.Events.Raise(events => events.DatasetSourceChanged());

				// A copy is iterated because Remove changes the Dataset. Variables that are not
				// backed by Excel are kept. Excel-backed variables that this scan did not produce
				// are dropped.
				foreach (var v in new List<Variable>(Dataset))
				{
					if (!(v.Source is ExcelVariableSource))
						continue;

					if (!newIdx.Contains(v))
						Dataset.Remove(v);
				}
			}
		}

		/// <summary>
		/// Accepts as the title the cell two rows above the range's top-left corner, but only when
		/// the block from one row above and one column left of it, up to three cells each way,
		/// holds exactly one non-empty cell and that cell is a non-empty string. Example: for data
		/// at C5 the candidate is C3, and B2:D4 must contain only C3.
		/// </summary>
		private void RescanDatasetName()
		{
			if (Range.Row > 2)
			{
				DatasetNameRange = Range.OffsetBy(-2, 0).Resize(1, 1);
				int maxColumn = Worksheet.MaxColumns, maxRow = Worksheet.MaxRows;
				var row = DatasetNameRange.Row;
				var col = DatasetNameRange.Column;

				if (row != Range.Row - 2 || DatasetNameRange.OffsetBy(row > 1 ? -1 : 0, col > 1 ? -1 : 0).Resize((row > 1 ? 1 : 0) + Math.Min(2, maxRow - row + 1), (col > 1 ? 1 : 0) + Math.Min(2, maxColumn - col + 1)).CountA() != 1 || !(DatasetNameRange.Value is string) || string.IsNullOrEmpty(DatasetNameRange.Text))
					DatasetNameRange = null;
			}
			else
				DatasetNameRange = null;

			// Without a title cell the name is the sheet name followed by the range's A1 address.
			Dataset.Name = DatasetNameRange == null ? string.Format("{0} {1}", Range.Worksheet.Name, Range.AddressA1) : DatasetNameRange.Text;
		}

		public void Select()
		{
			Worksheet.Activate();
			using (Application.DisableEvents())
			{
				// Events are disabled so that scrolling and activating the cell do not trigger the
				// add-in's own handlers.
				Application.Instance.ActiveWindow.ScrollIntoView(RangeIncludingTitle);
				_rgDataset.Resize(1, 1).Activate();
			}
		}

		public Range DatasetNameRange
		{
			get;
			private set;
		}

		public bool HasDatasetNameOnSheet
		{
			get { return DatasetNameRange != null; }
		}

		public void StoreNameToWorksheet()
		{
			// Writes the name back only when a title cell was detected.
			if (HasDatasetNameOnSheet)
				DatasetNameRange.Value = Dataset.Name;
		}
		#endregion

		#region Cases
		public string DescribeCase(int i)
		{
			// i counts data rows from 0, so 0 is the first row below the headers.
			return DataRange.OffsetBy(i).Resize(1).AddressA1;
		}

		public Range CaseDataRange(int iCase)
		{
			return DataRange.OffsetBy(iCase, 0).Resize(1, Range.ColumnCount);
		}

		/// <summary>
		/// Runs of visible rows, with Start as an offset from the first data row. Null means not
		/// yet computed, and setting Range or calling DropCache resets it.
		/// </summary>
		private Range.VisibleRange[] _visibleRanges;
		private int _visibleRowCount;

		internal IEnumerable<int> IterateVisibleRows()
		{
			DetermineVisibleRows();
			foreach (var vr in _visibleRanges)
				for (var i = 0; i < vr.Count; i++)
					yield return vr.Start + i;
		}

		/// <summary>
		/// Reads the visible cells of the first column that is not hidden and shifts each run's
		/// sheet row to an offset from DataRange.Row. A run that starts above the data is clipped.
		/// Example: data starting at row 5 and a run Start 3 with Count 6 become Start 0 with Count
		/// 4, which covers rows 5 to 8.
		/// </summary>
		public void DetermineVisibleRows()
		{
			if (_visibleRanges != null)
				return;

			var rgColumn = GetFirstVisibleColumnInDataRange();
			if (rgColumn != null && DataRange != null)
			{
				using (DisableProtection(Worksheet))
				{
					var rgVisible = rgColumn.SpecialCells(Excel.XlCellType.xlCellTypeVisible);
					_visibleRanges = rgVisible.VisibleRowRanges;
					var firstRow = DataRange.Row;
					for (var i = 0; i < _visibleRanges.Length; i++)
					{
						_visibleRanges[i].Start -= firstRow;
						if (_visibleRanges[i].Start < 0)
						{
							_visibleRanges[i].Count += _visibleRanges[i].Start;
							_visibleRanges[i].Start = 0;
						}
					}
					_visibleRowCount = Maths.Sum(_visibleRanges, vr => vr.Count);
				}
			}
			else
			{
				_visibleRowCount = 0;
				// An empty array still marks the cache as computed, so later calls return at once.
				_visibleRanges = new Range.VisibleRange[0];
			}
		}

		/// <summary>
		/// Starts at the first data column and moves right past columns of zero width. Returns null
		/// if it reaches the sheet's last column without finding one.
		/// </summary>
		private Range GetFirstVisibleColumnInDataRange()
		{
			if (DataRange == null)
				return null;
			var maxColumns = Worksheet.MaxColumns;
			var rg = DataRange.ResizeColumns(1);
			do
			{
				if (rg.ColumnWidth > 0)
					return rg;
				rg = rg.OffsetBy(0, 1);
			} while (rg.Column < maxColumns);
			return null;
		}

		public int VisibleRowCount
		{
			get
			{
				DetermineVisibleRows();
				return _visibleRowCount;
			}
		}

		/// <summary>
		/// Toggles the square-bracket marking that excludes a value. Any area over 5000 cells
		/// cancels the whole call. The first cell of each area decides the direction: if it is
		/// marked, only marked cells are unmarked; otherwise only unmarked cells are marked. Blank
		/// cells, "." and "*" are left alone. A cell that throws is skipped, and one message is
		/// shown at the end.
		/// </summary>
		public static void MarkUnmarkOutlier(Range range)
		{
			var success = true;
			foreach (Range area in range.Areas)
			{
				if (area.Count > 5000)
				{
					IxmeRaMessageBox.Show("Include/Exclude is only intended to exclude single and small groups of observations from analysis.\n\nTo exclude large amounts of data use Filter as it is faster and allows easier selection of the data to analyse.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					return;
				}
			}

			using (Application.DisableScreenUpdate(true))
			{
				foreach (Range area in range.Areas)
				{
					var rgFirst = area.Resize(1, 1);
					var firstMarked = IsMarkedAsOutlier(rgFirst);
					var values = area.ValueArray;
					int rows = area.RowCount, cols = area.ColumnCount;
					for (var i = 0; i < rows; i++)
						for (var j = 0; j < cols; j++)
						{
							try
							{
								// ValueArray is 1-based, hence the +1 on both indexes.
								var value = values[i + 1, j + 1];
								if (value == null)
									continue;
								var text = value as string;
								var marked = IsMarkedAsOutlier(text);
								if (marked != firstMarked)
									continue;
								var rgCell = rgFirst.OffsetBy(i, j);
								if (marked)
								{
									// Strips the brackets and tries to put the content back as a
									// formula first, so "[=A1*2]" returns to a live formula. If
									// that fails, it is written as a plain value.
									var unmarked = text.Substring(1, text.Length - 2);
									if (!rgCell.SetFormulaIndicateSuccess(unmarked))
										rgCell.Value = unmarked;
								}
								else
								{
									var isFormula = rgCell.IsFormula;
									// Formulas keep their formula text, numbers use ToString, and
									// other values use the displayed text. Example: 12.5 becomes
									// "[12.5]".
									var content = isFormula ? rgCell.Formula : value is double ? value.ToString() : rgCell.Text;
									if (isFormula || content != "." && content != "*")
									{
										// With General alignment Excel left-aligns text, so a
										// number or formula that turns into bracketed text is set
										// to right alignment to stay where it was.
										if (rgCell.HorizontalAlignment == Excel.XlHAlign.xlHAlignGeneral && (isFormula || !(value is string)))
											rgCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
										rgCell.Value = string.Format("[{0}]", content);
									}
								}
							}
							catch (Exception)
							{
								success = false;
							}
						}
				}
			}

			if (!success)
				IxmeRaMessageBox.Show("Some cells could not be modified because they contain non-editable values such as arrays.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}

		public static bool IsMarkedAsOutlier(Range rgCell)
		{
			return IsMarkedAsOutlier(rgCell.Value2 as string);
		}

		private static bool IsMarkedAsOutlier(string str)
		{
			// Any string of two or more characters that starts with '[' and ends with ']' counts
			// as marked, including "[]".
			return str != null && str.Length >= 2 && str[0] == '[' && str[str.Length - 1] == ']';
		}

		[PersistMember("FirstColumnIsLabel")]
		private bool _firstColumnIsLabel;

		public bool FirstColumnIsLabel
		{
			get { return _firstColumnIsLabel; }
			// Updates Dataset.Labels at once without a rescan.
			set
			{
				if (_firstColumnIsLabel == value)
					return;
				_firstColumnIsLabel = value;
				if (Dataset != null)
					Dataset.Labels = _firstColumnIsLabel ? Dataset[0] : null;
			}
		}
		#endregion

		#region Data range
		public static ExcelDatasetSource Scan(Range rgFrom)
		{
			return Scan(rgFrom, -1);
		}

		public static ExcelDatasetSource Scan(Range rgFrom, int cHeaderRows)
		{
			return Scan(rgFrom, cHeaderRows, true);
		}

		/// <summary>
		/// Nesting depth of DisableProtection scopes, shared across all sheets. Only the outermost
		/// scope unprotects and checks the sheet.
		/// </summary>
		static int _disableProtection = 0;

		/// <summary>
		/// DisableProtection calls this after removing the add-in's own protection, so any
		/// protection still present belongs to the user.
		/// </summary>
		private static void CheckDatasetNotProtected(Worksheet wk)
		{
			if (wk.IsProtected)
				throw new DatasetException("Dataset worksheet is protected so Ixmera cannot use it. Unprotect the worksheet (use Unprotect on the Review tab) then try again.");
			if (wk.Workbook.IsShared)
				throw new DatasetException("Ixmera does not support use of shared workbooks because Excel disables some necessary functionality. Un-share the worksheet (use Share Workbook on the Review tab) then try again.");
		}

		/// <summary>
		/// When tryRestore is set, a stored dataset that overlaps the range is used first. Returns
		/// null when the rescanned range is a single cell.
		/// </summary>
		public static ExcelDatasetSource Scan(Range rgFrom, int cHeaderRows, bool tryRestore)
		{
			ExcelDatasetSource ds = null;
			if (tryRestore)
				ds = Restore(rgFrom);
			if (ds == null)
				ds = new ExcelDatasetSource(rgFrom) { _headerRows = cHeaderRows };
			ds.Rescan();
			if (!ds.IsValid)
				return null;
			return ds;
		}

		/// <summary>
		/// Counts text cells in the first three rows and picks two header rows only when the second
		/// row has more text than both the first and the third. Example: counts 2, 6, 0 give 2.
		/// Ranges with fewer than 3 rows always give 1.
		/// </summary>
		private int GuessHeaderRows()
		{
			if (Range.RowCount >= 3)
			{
				var rgFirstRow = Range.Resize(1);
				var c1 = rgFirstRow.CountText();
				var c2 = rgFirstRow.OffsetBy(1).CountText();
				var c3 = rgFirstRow.OffsetBy(2).CountText();
				if (c2 > c3 && c2 > c1)
					return 2;
			}
			return 1;
		}

		public bool IsValid
		{
			get
			{
				return _rgDataset.Count > 1;
			}
		}

		private Range _rgDataset;

		[PersistMember("Range", Version=25)]
		public Range Range
		{
			get { return _rgDataset; }
			// Clears the visible-row cache and derives Worksheet and Workbook. RangeChanged is
			// raised only for a range that is not null.
			protected set
			{
				_visibleRanges = null;
				_rgDataset = value;
				Worksheet = _rgDataset.IsNull ? Worksheet.Null : _rgDataset.Worksheet;
				Workbook = _rgDataset.IsNull ? Workbook.Null : Worksheet.Workbook;
				if (RangeChanged != null)
					if (!value.IsNull)
						RangeChanged(this, EventArgs.Empty);
			}
		}

		public Worksheet Worksheet
		{
			get;
			private set;
		}

		public Workbook Workbook
		{
			get;
			private set;
		}

		public event EventHandler RangeChanged;
		#endregion

		#region Range interpretation
		public Range RangeIncludingTitle
		{
			// When a title was detected, adds the title row and the gap row above the range.
			get { return HasDatasetNameOnSheet ? Range.OffsetBy(-2).ResizeBy(2, 0) : Range; }
		}

		/// <summary>
		/// Widens the range one column at a time while the column just past its right edge has
		/// content, then lengthens it the same way downwards.
		/// </summary>
		private void ExpandDatasetRange()
		{
			for (var rg = RangeRightDatasetEdge; rg.CountA() > 0; rg = rg.OffsetBy(0, 1))
				Range = Range.Resize(Range.RowCount, Range.ColumnCount + 1);
			for (var rg = RangeBottomDatasetEdge; rg.CountA() > 0; rg = rg.OffsetBy(1, 0))
				Range = Range.Resize(Range.RowCount + 1, Range.ColumnCount);
		}

		private Range RangeRightDatasetEdge
		{
			get { return Range.OffsetBy(0, Range.ColumnCount).Resize(Range.RowCount, 1); }
		}

		private Range RangeBottomDatasetEdge
		{
			get { return Range.OffsetBy(Range.RowCount, 0).Resize(1, Range.ColumnCount); }
		}

		/// <summary>
		/// Turns a selection into the data block around it. Example: selecting the title C3, whose
		/// region is that one cell, moves two rows down to C5 and takes the data's region.
		/// Selecting the blank row C4 between title and data moves one row down, to C5.
		/// </summary>
		private static Range ExpandCurrentRegion(Range rg)
		{
			using (DisableProtection(rg.Worksheet))
			{
				Range rgExpanded;
				// For [Caption] case headers also try to find any above the current region.
				var rgCurrent = rg.CurrentRegion;
				var rgFirstRow = rgCurrent.Resize(1).OffsetBy(rg.Row - rgCurrent.Row);
				// The selection's row is blank across the whole region, so the search moves one
				// row down (up at the sheet's last row). If that finds a lone cell, it moves up
				// two rows from there.
				if (rgFirstRow.CountA() <= 0)
				{
					rg = rg.OffsetBy(rgFirstRow.Row < rgCurrent.Worksheet.MaxRows ? 1 : -1);
					rgCurrent = rg.CurrentRegion;
					if (rgCurrent.Count == 1 && rg.Row > 2)
					{
						rg = rg.OffsetBy(-2);
						rgCurrent = rg.CurrentRegion;
					}
				}

				// Some files have been seen to fill only one cell in all rows to the right of a block of data (maybe
				// something to do with header color fill and columns). To bridge this we extend the selected range
				// horizontally while the next column contains no data. Only do this if we're already in a range.
				var rgResize = rgCurrent.Resize(rgCurrent.RowCount);
				var dColumn = rg.Column - rgCurrent.Column;
				if (rgResize.Column + rgResize.ColumnCount + dColumn < rgResize.Worksheet.MaxColumns && rgResize.OffsetBy(0, dColumn).CountA() <= 0)
					if (rg.Column == rgCurrent.Column)
					{
						if (rg.Column < rg.Worksheet.MaxColumns)
							rgCurrent = rg.OffsetBy(0, 1).CurrentRegion;
					}
					else if (rg.Column == rgCurrent.Column + rgCurrent.ColumnCount - 1 && rg.Column > 1)
						rgCurrent = rg.OffsetBy(0, -1).CurrentRegion;


				// A lone cell or an all-merged region, such as a title, is taken to sit two rows
				// above its data.
				if (rgCurrent.Count == 1 || rgCurrent.IsAllMerged)
					if (rg.Row < rg.Worksheet.MaxRows - 1)
					{
						rg = rg.OffsetBy(2);
						rgCurrent = rg.CurrentRegion;
					}
				rgExpanded = rgCurrent;
			}
			return rgExpanded;
		}

		/// <summary>
		/// Set by SetupHeaders. It is null when there are no rows below the headers.
		/// </summary>
		public Range DataRange
		{
			get;
			private set;
		}
		#endregion

		#region Header
		public Header ColumnHeaders
		{
			get { return _headerColumn; }
		}

		public Header RowHeaders
		{
			get { return _headerRow; }
		}

		public Range HeaderRange
		{
			get
			{
				// Null until SetupHeaders has run once.
				Range headerRange = null;
				if (ColumnHeaders != null)
					headerRange = ColumnHeaders.Range;
				return headerRange;
			}
		}

		public Range LastRowHeaderRange
		{
			get
			{
				var rg = ColumnHeaders.Range;
				// The bottom header row, which holds the variable names when there are two header
				// rows.
				return rg.Resize(1).OffsetBy(HeaderRowCount - 1);
			}
		}

		public int HeaderRowCount
		{
			get { return _headerRows; }
			set
			{
				// Only 1 or 2 header rows are accepted. A change triggers a full Rescan.
				Verify.Assert(value >= 1 && value <= 2);
				if (value != _headerRows)
				{
					_headerRows = value;
					Rescan();
				}
			}
		}

		private Header _headerRow, _headerColumn;

		/// <summary>
		/// Row headers are always built with a count of 0 here, so DataRange starts directly below
		/// the column headers and is as wide as Range. Example: with 10 rows and 1 header row there
		/// are 9 data rows. A one-row range gives cData 0 and DataRange null.
		/// </summary>
		private void SetupHeaders()
		{
			_headerRow = new Header(Headers.Row, Range, 0, _headerRows);
			_headerColumn = new Header(Headers.Column, Range, _headerRows, 0);
			var cData = Range.RowCount - _headerColumn.Count;
			DataRange = cData < 1
			            	? null
			            	: Range.Resize(cData, Range.ColumnCount - _headerRow.Count).OffsetBy(_headerColumn.Count, _headerRow.Count);
		}

		/// <summary>
		/// Defaults to 1. A negative value asks Rescan to guess.
		/// </summary>
		[PersistMember("HeaderRows")] private int _headerRows = 1;
		#endregion

		#region Variables
		/// <summary>
		/// Walks the header one column at a time. With two header lines, it follows the first line
		/// for group labels and the last line for names, and caps name runs at the edge of the
		/// group run. A name whose run spans several columns becomes a group, and its columns are
		/// named 1, 2, 3. Example: "Temp" over three columns gives group "Temp" with variables "1",
		/// "2", "3". Blank names fall back to the column name.
		/// </summary>
		internal Variables ScanListVariables(Header header, bool relink)
		{
			var it = new Header.Iterator(header, 0);
			var itAbove = new Header.Iterator(header, header.Count - 1);
			var newIdx = new Variables();

			Quantity group = null, groupAutoAssigned = null;
			int groupAutoAssignedFrom = 0;
			for (var iHeader = 0; iHeader < header.WithinHeaderCount; iHeader++)
			{
				var rgNext = DataRange == null ? null : DataRange.Resize(Type.Missing, 1).OffsetBy(0, iHeader).Resize(DataRange.RowCount);
				bool autoAssigned = false;

				// Advances the group-line iterator only once the column passes its current run.
				// Each new run resets the group.
				if (header.Count > 1 && iHeader >= it.WithinHeaderOffset)
				{
					if (!it.ScanNextBreak())
						break;
					group = null;
				}

				if (iHeader >= itAbove.WithinHeaderOffset)
				{
					if (!itAbove.ScanNextBreak(header.Count > 1 ? it.RepeatCount : int.MaxValue))
						break;
					groupAutoAssigned = null;
				}

				var vName = itAbove.Text;
				var cName = itAbove.RepeatCount;

				// A group label with a blank name cell under it is used as the name itself, so a
				// one-line header may sit in either row.
				if (header.Count > 1 && group == null && it.Value != null)
				{
					if (itAbove.Value == null)
					{
						vName = it.Text;
						cName = it.RepeatCount;
					}
					else
					{
						group = new Quantity { NameWithUnits = it.Text };
						groupAutoAssigned = null;
					}
				}

				if (cName > 1 && groupAutoAssigned == null)
				{
					groupAutoAssigned = new Quantity(group) { NameWithUnits = vName };
					groupAutoAssignedFrom = iHeader;
				}

				var gp = groupAutoAssigned ?? group;
				var nm = String.IsNullOrEmpty(vName) ? itAbove.Range.ColumnName() : vName;
				if (groupAutoAssigned != null)
				{
					nm = string.Format("{0}", iHeader - groupAutoAssignedFrom + 1);
					autoAssigned = true;
				}

				var v = Retrieve(nm, MeasurementScale.Continuous, itAbove.Range, itAbove.Range, rgNext, gp, relink, autoAssigned);
				newIdx.Add(v);

				if (!Dataset.Contains(v))
					Dataset.Add(v);
			}
			// Fixup group formats
			foreach (var v in newIdx)
				if (v.Quantity.Parent != null && v.Quantity.Format > v.Quantity.Parent.Format)
					v.Quantity.Parent.Format = v.Quantity.Format;
			return newIdx;
		}

		/// <summary>
		/// When relinking, parked sources are handed out in order. Otherwise, parked sources whose
		/// attribute range is no longer valid are discarded, and the first one overlapping the new
		/// header cell is reused with its old scale. If none matches, a new source with the
		/// requested scale is created.
		/// </summary>
		Variable Retrieve(string name, MeasurementScale type, Range rangeAttributes, Range rangeName, Range rangeData, Quantity group, bool relink, bool autoAssigned)
		{
			if (relink && _reuseVariableSources.Count > 0)
			{
				var vs = _reuseVariableSources[0];
				_reuseVariableSources.RemoveAt(0);
				// Make the autoassigned argument result in the autoassigned flag being preserved when relinking
				return InitialiseVariableSource(vs, rangeAttributes, rangeData, rangeName, vs.Scale, group, name, autoAssigned);
			}
			for (var i = 0; i < _reuseVariableSources.Count; i++)
			{
				var vs = _reuseVariableSources[i];
				if (!vs.AttributesRange.IsValid)
					_reuseVariableSources.RemoveAt(i--);
				else if (rangeAttributes.Intersects(vs.AttributesRange))
				{
					_reuseVariableSources.RemoveAt(i);
					return InitialiseVariableSource(vs, rangeAttributes, rangeData, rangeName, vs.Scale, group, name, autoAssigned);
				}
			}
			return InitialiseVariableSource(new ExcelVariableSource(this), rangeAttributes, rangeData, rangeName, type, group, name, autoAssigned);
		}

		/// <summary>
		/// Appending keeps _variableSources in the order that the columns were scanned. Line breaks
		/// in a name become " - ", so "Temp\nC" becomes "Temp - C". Only continuous variables may
		/// later change scale.
		/// </summary>
		internal Variable InitialiseVariableSource(ExcelVariableSource variableSource, Range rangeAttributes, Range rangeData, Range rangeName, MeasurementScale type, Quantity group, string name, bool autoAssigned)
		{
			variableSource.Variable.Source = variableSource;
			variableSource.AttributesRange = rangeAttributes;
			variableSource.DataRange = rangeData;
			variableSource.NameRange = rangeName;
			variableSource.Range = rangeName.Union(rangeData);
			variableSource.SetScale(type, true);
			variableSource.Variable.Quantity = new Quantity(group) {  NameWithUnits = name.Replace("\n", " - "), Format=DetermineFormat(rangeData), NameIsAutoAssigned=autoAssigned };
			variableSource.Variable.CanChangeScale = type == MeasurementScale.Continuous;
			variableSource.Clear();
			_variableSources.Add(variableSource);
			return variableSource.Variable;
		}

		/// <summary>
		/// Counter for source ids. It is persisted so that ids stay unique across saves.
		/// </summary>
		[PersistMember("NextVariableSourceId", Version = 129)]
		protected internal int _nextVariableSourceId
		{
			get;
			set;
		}

		/// <summary>
		/// Only the plain fixed-decimal patterns "0" to "0.000000000" map to F0 to F9. Example:
		/// "0.00" gives F2, while "#,##0.00", a null range or a null format gives Best.
		/// </summary>
		public static Format DetermineFormat(Range range)
		{
			if (range != null && !range.IsNull)
				switch (range.Format)
				{
					case "0":
						return Format.F0;
					case "0.0":
						return Format.F1;
					case "0.00":
						return Format.F2;
					case "0.000":
						return Format.F3;
					case "0.0000":
						return Format.F4;
					case "0.00000":
						return Format.F5;
					case "0.000000":
						return Format.F6;
					case "0.0000000":
						return Format.F7;
					case "0.00000000":
						return Format.F8;
					case "0.000000000":
						return Format.F9;
				}
			return Format.Best;
		}

		static Excel.XlHAlign HorizontalAlignment(Range rg)
		{
			// A multi-cell range, such as a merged area, counts as centred across the selection.
			return rg.Count > 1 ? Excel.XlHAlign.xlHAlignCenterAcrossSelection : rg.HorizontalAlignment;
		}

		public Variable.IVariableSource Writeback(Variable variable)
		{
			// A variable without a source gets a new column first. It is then added to the Dataset
			// if it has none, and its values are written.
			var vs = (ExcelVariableSource)(variable.Source ?? AllocateNewVariable(variable));
			if (variable.Dataset == null)
				Dataset.Add(variable);
			vs.WriteBack(true);
			return vs;
		}

		/// <summary>
		/// Requires up to two empty columns to the right, from one row above the title to one row
		/// below the range where the sheet allows. The new column then stays separated from
		/// neighbouring data. Example: for C3:F20 the cells G2:H21 must be empty. The name cell is
		/// the header row just above the data in the new column.
		/// </summary>
		public ExcelVariableSource AllocateNewVariable(Variable variable)
		{
			int maxColumns = Worksheet.MaxColumns, maxRows = Worksheet.MaxRows;
			var rows = RangeIncludingTitle.RowCount;
			var cols = RangeIncludingTitle.ColumnCount;
			var iStart = RangeIncludingTitle.Row > 1 ? 1 : 0;
			var iEnd = RangeIncludingTitle.Row < maxRows ? 1 : 0;
			var icStart = Math.Min(2, maxColumns - (RangeIncludingTitle.Column + cols) + 1);
			if (icStart < 1)
				throw new ApplicationExceptionWithRange(string.Format("A variable cannot be added to the dataset because there are no columns available to the right of the existing dataset at {0}.", RangeIncludingTitle.AddressA1), Range.ResizeColumns(1).OffsetBy(0, cols - 1));
			var rg = RangeIncludingTitle.OffsetBy(-iStart, 0).Resize(rows + iStart + iEnd, icStart).OffsetBy(0, cols);
			if (rg.CountA() > 0)
				throw new ApplicationExceptionWithRange(string.Format("A variable cannot be added to the dataset because the cells {0} to the right of the dataset already contain data.", rg.AddressA1), Range.ResizeColumns(1).OffsetBy(0, cols));
			var vs = new ExcelVariableSource(this, variable, DataRange.Resize(1, 1).OffsetBy(-1, cols), DataRange.ResizeColumns(1).OffsetBy(0, cols));
			_variableSources.Add(vs);

			// The range is widened by one column, the headers are rebuilt, and the result is
			// stored right away.
			Range = Range.ResizeBy(0, 1);
			SetupHeaders();
			Store();

			return vs;
		}
		#endregion

		/// <summary>
		/// Name of the worksheet custom property that holds this dataset. It is empty until Store
		/// runs.
		/// </summary>
		public string DatasetPropertyName;
		protected ExcelXMLPersistentStorage _persistentStorage;

		#region Storage
		public PersistentStorage Store()
		{
			// The prefix matches the pattern that DiscoverDatasets looks for.
			if (string.IsNullOrEmpty(DatasetPropertyName))
				DatasetPropertyName = ExcelXMLPersistentStorage.AllocateUniquePropertyName(Worksheet, "__ai3_dataset");

			foreach (var vs in _variableSources)
				if (vs._id == null)
					vs._id = string.Format("{0:x}", _nextVariableSourceId++);

			using (var ps = ExcelXMLPersistentStorage.Create(Worksheet, DatasetPropertyName, "Dataset", ApplicationBase.PersistVersion, null))
			{
				ps.Serialize(this);
				ps.Flush();
				if (null != Stored)
					Stored(this, EventArgs.Empty);
				_persistentStorage = ps;
				return ps;
			}
		}

		public event EventHandler Stored;

		public void Remove()
		{
			ExcelXMLPersistentStorage.Remove(Worksheet, DatasetPropertyName);
			DatasetPropertyName = null;
		}

		/// <summary>
		/// Tries each stored dataset on the sheet and returns the first whose range overlaps the
		/// expanded selection. Each attempt rescans, and stale properties may be deleted along the
		/// way.
		/// </summary>
		public static ExcelDatasetSource Restore(Range rg)
		{
			rg = ExpandCurrentRegion(rg);
			var worksheet = rg.Worksheet;
			using (DisableProtection(worksheet))
				foreach (var name in DiscoverDatasets(worksheet))
				{
					var ds = Restore(worksheet, name);
					if (ds == null || !ds.Range.IsValid)
						continue;
					if (ds.Range.Intersects(rg))
						return ds;
				}
			return null;
		}

		/// <summary>
		/// A missing property or one older than the minimum version is deleted and null is
		/// returned. A newer version throws. A record with a null range is deleted as well. A
		/// successful restore is rescanned so it matches the sheet as it is now.
		/// </summary>
		public static ExcelDatasetSource Restore(Worksheet worksheet, string propertyName)
		{
			using (var ps = ExcelXMLPersistentStorage.Open(worksheet, propertyName, "Dataset"))
			using (DisableProtection(worksheet))
			{
				if (ps == null || ps.PersistentVersion < ApplicationBase.MinPersistVersion)
				{
					ExcelXMLPersistentStorage.Remove(worksheet, propertyName);
					return null;
				}
				if (ps.PersistentVersion > ApplicationBase.PersistVersion)
					throw new PersistenceException(string.Format(Properties.Resources.PersistentVersionTooNew, ApplicationBase.ProductName, ps.DescribeApplication()));

				var ds = ps.Deserialize<ExcelDatasetSource>(null);
				if (ds == null || ds.Range.IsNull)
				{
					ExcelXMLPersistentStorage.Remove(worksheet, propertyName);
					return null;
				}
				ds.Rescan();
				ds.DatasetPropertyName = propertyName;
				ds._persistentStorage = ps;
				return ds;
			}
		}

		public void RevertToPersistentState()
		{
			// Does nothing unless this session stored or restored the dataset.
			if (_persistentStorage != null)
			{
				_persistentStorage.RevertState();
				Rescan();
			}
		}

		/// <summary>
		/// Matches the prefix Store uses, followed by an underscore and digits.
		/// </summary>
		static readonly Regex regexDatasetRangeName = new Regex("^__ai3_dataset_[0-9]+$");

		public static IEnumerable<string> DiscoverDatasets(Worksheet wksheet)
		{
			foreach (CustomProperty property in wksheet.CustomProperties)
			{
				var propertyName = property.Name;
				if (regexDatasetRangeName.IsMatch(propertyName))
					yield return propertyName;
			}
		}

		/// <summary>
		/// Only the outermost scope lifts protection, and only on the sheet this add-in protected,
		/// pausing screen updates meanwhile. It then refuses sheets with user protection or shared
		/// workbooks, restoring the add-in's protection before it rethrows. The counter goes up
		/// only on success, and disposing reprotects the sheet, resumes updates and lowers the
		/// counter.
		/// </summary>
		public static Disposable DisableProtection(Worksheet wksheet)
		{
			var isProtected = (_disableProtection == 0) && wksheetProtected.IsValid && wksheet == wksheetProtected;

			Application._DisableEvent disableScreenUpdate = null;
			if (isProtected)
			{
				disableScreenUpdate = Application.DisableScreenUpdate(false);
				wksheet.Unprotect(_protectPassword);
			}
			if (_disableProtection == 0)
				try
				{
					CheckDatasetNotProtected(wksheet);
				}
				catch (Exception)
				{
					if (isProtected)
						ProtectApply(wksheet);
					throw;
				}

			_disableProtection++;

			return new Disposable(() =>
			{
				{
					if (isProtected && wksheet.IsValid)
						ProtectApply(wksheet);
					if (disableScreenUpdate != null)
						disableScreenUpdate.Dispose();
					_disableProtection--;
				}
			});
		}

		private const string _protectPassword = "Ixmera";
		/// <summary>
		/// Workbook-level name pointing at A1 of the protected sheet. IsProtected reads it to find
		/// that sheet.
		/// </summary>
		private const string _protectNameLink = "__ai3_protected";

		public void Protect()
		{
			Protect(Worksheet);
			// Records the sheet so that DisableProtection knows it may lift protection there.
			wksheetProtected = Worksheet;
		}

		public void Unprotect()
		{
			Unprotect(Worksheet);
			wksheetProtected = Worksheet.Null;
		}

		public static void Protect(Worksheet wksheet)
		{
			// The workbook's saved flag is kept unchanged, so protecting does not mark the file as
			// modified.
			using (var book = wksheet.Workbook.MaintainSaveFlag())
			using (LCID.Set())
			{
				var rg = wksheet.Range("A1");
				ProtectApply(wksheet);
				wksheet.Workbook.Names.Add(_protectNameLink, rg);
				Application.DetermineWorksheetProtectedError(rg);
				ExcelExtensions.SetCaptureActivate(true);
			}
		}

		private static void ProtectApply(Worksheet wksheet)
		{
			// Protects drawing objects and contents with the add-in's fixed password.
			wksheet.Protect(_protectPassword, true, true);
		}

		/// <summary>
		/// Static, so the whole add-in tracks a single protected sheet at a time.
		/// </summary>
		private static Worksheet wksheetProtected;

		public static void Unprotect(Worksheet wksheet)
		{
			var wkbook = wksheet.Workbook;
			using (wkbook.MaintainSaveFlag())
			using (LCID.Set())
			{
				wksheet.Unprotect(_protectPassword);
				ExcelExtensions.SetCaptureActivate(false);
				wksheet.Workbook.Names[_protectNameLink].Delete();
			}
		}

		/// <summary>
		/// Returns false, with Worksheet.Null, when the name is missing or no longer refers to a
		/// valid range.
		/// </summary>
		public static bool IsProtected(Workbook wkbook, out Worksheet wksheet)
		{
			wksheet = Worksheet.Null;
			using (LCID.Set())
			{
				var nm = wkbook.Names[_protectNameLink];
				if (!nm.IsNull)
				{
					var rg = nm.RefersToRange;
					if (rg != null && rg.IsValid)
					{
						wksheet = rg.Worksheet;
						return true;
					}
				}
			}
			return false;
		}
		#endregion
	}
}
