/*
 * Turns a block of cells on an Excel worksheet into a Dataset of variables and keeps the two in
 * step. Scan and Rescan grow a starting range to its current region and handle tables, header rows
 * and columns and a title cell. Header.Iterator then walks the header cells so that
 * ScanListVariables or ScanCrosstabVariables can create or reuse ExcelVariableSource entries,
 * which are added to the Dataset. Store writes the whole source into a worksheet custom property
 * through ExcelXMLPersistentStorage, and Restore finds such properties, deserializes them and
 * rescans. The class also reads and reapplies AutoFilter state through ExcelFilter, writes
 * crosstab results back to the sheet, tracks visible rows, handles sheet protection and outlier
 * marks, and can receive worksheet COM events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
using Microsoft.Office.Interop.Excel;
using IxmeRa.Stdlib.Debugging;
using CollectionHelpers=IxmeRa.Stdlib.Collections.CollectionHelpers;
using StringHelpers=IxmeRa.Stdlib.StringHelpers;
using Maths=IxmeRa.Stdlib.Maths;


namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// COM visible with no generated class interface, so an instance can be handed to a COM
    /// connection point as the DocEvents sink in PreventChanges. The Persist attribute names Proxy
    /// as the type used to persist references to it.
    /// </summary>
    [ComVisibleAttribute(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Persist(Name="ExcelDatasetSource",ProxyAs=typeof(Proxy))]
    public class ExcelDatasetSource : DocEvents, Dataset.IDatasetSource, PersistentStorage.IPostRestore, IExcelWorksheet
    {
        /// <summary>
        /// Column headers sit above the data, in one or more rows, one cell per data column. Row
        /// headers sit left of the data, in one or more columns, one cell per data row.
        /// </summary>
        public enum Headers
        {
            Column,
            Row,
        }

        /// <summary>
        /// List is read by ScanListVariables, one variable per column. Crosstab is read by
        /// ScanCrosstabVariables and is the layout that Writeback sets.
        /// </summary>
        public enum Layouts
        {
            List,
            Crosstab,
        }

        [Persist]
        public class Proxy : PersistentStorage.Proxy
        {
            [PersistMember("Dataset")] public string DatasetPropertyName;
            [PersistMember("Title")] public string DatasetTitle;
            [PersistMember("WorksheetName")] public string WorksheetName;
            [PersistMember("Worksheet")] public string Worksheet;

            /// <summary>
            /// Used by the persistence layer when reading a proxy back; the fields are then filled
            /// from storage.
            /// </summary>
            Proxy(ExcelXMLPersistentStorage ps)
                : base(ps)
            { }

            /// <summary>
            /// Records the referenced source under a freshly allocated unique name in the
            /// referencing storage, bound to the source's range. The title and sheet name are kept
            /// only for the error messages in Resolve.
            /// </summary>
            Proxy(ExcelXMLPersistentStorage ps, ExcelDatasetSource source)
                : base(ps)
            {
                DatasetPropertyName = source.DatasetPropertyName;
                DatasetTitle = source.Dataset.Name;

                // AllocateUniqueName gives each proxy its own name, so two references to datasets
                // in one storage do not overwrite each other's named range.
                Worksheet = ps.AllocateUniqueName("dataset");
                ps.AddNamedRange(Worksheet, source.Range);

                WorksheetName = source.Worksheet.Name;
            }

            /// <summary>
            /// Follows the named range back to a worksheet and restores the dataset stored there
            /// under DatasetPropertyName. Each way this can fail becomes a DatasetException whose
            /// message names the workbook or sheet involved.
            /// </summary>
            public override object Resolve()
            {
                var ps = (ExcelXMLPersistentStorage)this.ps;

                // A name that no longer exists comes back as a null wrapper rather than a null
                // reference, which is why IsNull is tested.
                var rgDataset = ps.Worksheet.Names[Worksheet];
                if (rgDataset.IsNull)
                    throw new DatasetException(string.Format("The dataset '{1}' no longer exists on worksheet '{0}'.", WorksheetName, DatasetTitle));

                Worksheet wksheet;
                var range = rgDataset.RefersToRange;
                // When the name still refers to a live range, its worksheet is used directly.
                // Otherwise the name's stored text is parsed as a reference, which can point into
                // another workbook.
                if (range != null)
                    wksheet = range.Worksheet;
                else
                {
                    // The active worksheet is captured before parsing and reactivated in the
                    // finally block, whether parsing succeeds or throws.
                    var active = Application.Instance.ActiveWorksheet;
                    try
                    {
                        wksheet = Excel.Worksheet.ParseReference(rgDataset.Value, false);
                    }
                    catch (WorkbookNotFoundException ewnf)
                    {
                        throw new DatasetException("The workbook containing the dataset, '"+ewnf.Workbook+"', cannot be located. The workbook may have been deleted from disk, or moved to another location.");
                    }
                    catch (WorksheetNotFoundException ewsnf)
                    {
                        throw new DatasetException("The worksheet containing the dataset, '"+WorksheetName+"' in workbook '"+ewsnf.Workbook.Name+"', cannot be located. The worksheet may have been moved, deleted or renamed.");
                    }
                    finally
                    {
                        active.Activate();
                    }
                }
                // Restore returns null when the property is gone or cannot be deserialized. In
                // that case Restore has also removed the property.
                var dataset = ExcelDatasetSource.Restore(wksheet, DatasetPropertyName);
                if (dataset == null)
                    throw new DatasetException(string.Format("The dataset '{2}' no longer exists on worksheet '{0}' in workbook '{1}'.", wksheet.Name, wksheet.Workbook.Name, DatasetTitle));

                return dataset;
            }
        }

        /// <summary>
        /// Create a dataset that has no range.
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public static ExcelDatasetSource Create(Dataset dataset = null)
        {
            // Range.Null makes the Range setter set Worksheet and Workbook to their Null values,
            // and it raises no RangeChanged, because that event is skipped for null ranges.
            var source = new ExcelDatasetSource(Range.Null) 
            { 
                Dataset= dataset ?? new Dataset(""),
            };

            // The link runs both ways: the Dataset points back to this source, so the dataset can
            // reach its sheet storage.
            source.Dataset.Source = source;
            return source;
        }

        /// <summary>
        /// Assigning through the Range property also sets Worksheet and Workbook and clears the
        /// visible-row cache.
        /// </summary>
        public ExcelDatasetSource(Range rg)
        {
            Range = rg;
        }

        /// <summary>
        /// Persistence constructor. Members are filled in by the deserializer, and the
        /// variable-source lists come from their field initialisers.
        /// </summary>
        protected ExcelDatasetSource(PersistentStorage pc)
        { }

        /// <summary>
        /// Function used to map from older references.
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        public Variable FromPersistentReference(string reference)
        {
            foreach (var varsrc in _variableSources)
                if ((varsrc)._id == reference)
                    return varsrc.Variable;

            return null;
        }

        /// <summary>
        /// After deserialization each variable source is pointed back at this owner, since the
        /// stored sources do not hold that link themselves.
        /// </summary>
        void PersistentStorage.IPostRestore.OnRestored(PersistentStorage persistentStorage)
        {
            foreach (var varsrc in _variableSources)
                varsrc.DatasetSource = this;
        }

        /// <summary>
        /// Assigned by Create and by RescanNoCurrentRegion when none exists yet. Rescans keep the
        /// same Dataset object and only refill it.
        /// </summary>
        [PersistMember("Dataset",Flags=PersistFlags.Replace)]
        public Dataset Dataset
        {
            get; 
            private set; 
        }

        /// <summary>
        /// Becomes true once Store has allocated a property name, and false again after Remove
        /// clears it.
        /// </summary>
        public bool IsSaved
        {
            get{ return !string.IsNullOrEmpty(DatasetPropertyName); }
        }

        public int Count
        {
            get { return _variableSources.Count; }
        }

        public ExcelVariableSource this[int i]
        {
            get { return _variableSources[i]; }
        }

        /// <summary>
        /// Matches on the quantity's full name, group prefix included. List.Find returns null when
        /// nothing matches.
        /// </summary>
        public ExcelVariableSource this[string name]
        {
            get { return _variableSources.Find(varsrc => varsrc.Variable.Quantity.FullName == name); }
        }

        /// <summary>
        /// Lazily yields each source whose name cell or data range touches the selection. DataRange
        /// is checked for null first, because sources added through AddNewVariable may have no data
        /// range.
        /// </summary>
        public IEnumerable<ExcelVariableSource> DetermineVariablesInRange(Range rgSelection)
        {
            foreach (var varsrc in _variableSources)
            {
                var rgVariableRange = varsrc.NameRange;
                if (rgVariableRange.Intersects(rgSelection) || (varsrc.DataRange != null && varsrc.DataRange.Intersects(rgSelection)))
                    yield return varsrc;
            }
        }

        /// <summary>
        /// Drop cache and update visibility and number formats
        /// </summary>
        public void DropCache()
        {
            // Clearing _visibleRanges makes the next DetermineVisibleRows call query the sheet
            // again. Each variable's number format is read again from its data cells, so format
            // changes made on the sheet are picked up.
            _visibleRanges = null;
            foreach (var varsrc in _variableSources)
            {
                varsrc.Clear();
                varsrc.Variable.Quantity.Format = DetermineFormat(varsrc.DataRange);
            }
                
            // The case count is reset to 0.
            Dataset.N = 0;
        }

        /// <summary>
        /// Builds one union of the ranges of all Excel-backed sources and highlights it in a single
        /// call; sources of other kinds are ignored. rg starts as null, so the first Union is taken
        /// with null.
        /// </summary>
        public void Highlight(IEnumerable<Variable.IVariableSource> variableSources)
        {
            var rg = (Range)null;
            foreach (Variable.IVariableSource varsrc in variableSources)
            {
                if (varsrc is ExcelVariableSource)
                    rg = ((ExcelVariableSource)varsrc).Range.Union(rg);
            }
            rg.Highlight();
        }

        [PersistMember("Layout")]
        public Layouts Layout { get; set; }

        /// <summary>
        /// Default of one header row. Scan stores -1 here to ask RescanNoCurrentRegion to guess the
        /// count with GuessHeaderRows.
        /// </summary>
        [PersistMember("HeaderRows")]
        int _headerRows = 1;
        
        /// <summary>
        /// Setting a new count triggers a full Rescan, because header depth changes which cells are
        /// names and which are data. Assigning the current value does nothing.
        /// </summary>
        public int HeaderRowCount
        {
            get { return _headerRows; }
            set 
            {
                // At least one header row is required through this setter, so guessing with -1 is
                // only reachable through Scan.
                Verify.Assert(value>=1);
                if (value != _headerRows)
                {
                    _headerRows = value;
                    Rescan();
                }
            }
        }

        [PersistMember("HeaderColumns")]
        int _headerColumns;

        /// <summary>
        /// Zero is allowed and means no row-header columns. The row Header then has a null range
        /// and DataRange starts at the left edge.
        /// </summary>
        public int HeaderColumnCount
        { 
            get { return _headerColumns; }
            set 
            {
                Verify.Assert(value>=0);
                if (value != _headerColumns)
                {
                    _headerColumns = value;
                    Rescan();
                }
            }
        }
        
        /// <summary>
        /// Backing field for Range. Code that must not raise RangeChanged or reset derived state
        /// writes to it directly.
        /// </summary>
        Range _rgDataset;
        public Worksheet Worksheet { get; private set; }
        public Workbook Workbook { get; private set; }

        /// <summary>
        /// The setter keeps Worksheet and Workbook in step with the range and drops the visible-row
        /// cache, since row offsets depend on where the data starts. RangeChanged is raised only
        /// for a non-null range.
        /// </summary>
        [PersistMember("Range", Version = 25)]
        public Range Range
        {
            get { return _rgDataset; }
            protected set
            {
                _visibleRanges = null;
                _rgDataset = value;
                Worksheet = _rgDataset.IsNull ? Worksheet.Null : _rgDataset.Worksheet;
                Workbook = _rgDataset.IsNull ? Workbook.Null : Worksheet.Workbook;

                if (RangeChanged != null && !value.IsNull)
                    RangeChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler RangeChanged;

        /// <summary>
        /// Extends Range upward to cover the title cell when RescanDatasetName found one. Example:
        /// data starts at row 5 and the title is at row 3, so RowsDatasetNameAbove is 2 and the
        /// result starts at row 3 and is 2 rows taller.
        /// </summary>
        public Range RangeIncludingTitle
        {
            get
            {
                if (!HasDatasetNameOnSheet)
                    return Range;
                else
                    return Range.OffsetRowsBy(-RowsDatasetNameAbove).ResizeBy(RowsDatasetNameAbove, 0);
            }
        }

        /// <summary>
        /// A dataset needs more than one cell, so a single cell or a Null range counts as invalid.
        /// Scan returns null for such ranges.
        /// </summary>
        public bool IsValid
        {
            get { return _rgDataset.Count>1; }
        }

        /// <summary>
        /// The range of the actual data, excluding the header rows and columns.
        /// May be null if the dataset is empty.
        /// </summary>
        public Range DataRange{ get; private set; }

        Header _headerColumn;

        public Header ColumnHeaders
        { get { return _headerColumn; } }

        Header _headerRow;

        public Header RowHeaders
        { get { return _headerRow; } }

        /// <summary>
        /// Null until SetupHeaders has built ColumnHeaders.
        /// </summary>
        public Range HeaderRange
        { get { var rg = (Range)null; if (ColumnHeaders != null) rg = ColumnHeaders.Range; return rg; } }

        /// <summary>
        /// Range of the first row header, which likely contains the label names.
        /// </summary>
        public Range LastRowHeaderRange
        {
            get
            {
                var rgFirstHeader = ColumnHeaders.Range;
                return rgFirstHeader.ResizeRows(1).OffsetRowsBy(HeaderRowCount-1);
            }
        }

        /// <summary>
        /// Returns the range that has a filter applied, which excludes the first header row.
        /// </summary>
        public Range FilterAppliedRange
        {
            get {
                var applied = Range;
                if (HeaderRowCount > 1)
                    applied = applied.ResizeBy(-(HeaderRowCount - 1), 0).OffsetRowsBy(HeaderRowCount - 1);
                return applied;
            }
        }

        /// <summary>
        /// Returns the range that has a filter applied, which excludes the first header row and includes the totals row if existing.
        /// </summary>
        public Range FilterAppliedWithTotalsRange
        {
            get
            {
                var applied = FilterAppliedRange;

                var listObject = applied.ListObject;
                if (!listObject.IsNull)
                    applied = applied.Union(listObject.TotalsRowRange);
                return applied;
            }
        }

        /// <summary>
        /// One-column strip directly to the right of the dataset, as tall as Range.
        /// </summary>
        Range RangeRightDatasetEdge
        { get { return Range.OffsetBy(0, Range.ColumnCount).Resize(Range.RowCount, 1); } }

        /// <summary>
        /// One-row strip directly below the dataset, as wide as Range.
        /// </summary>
        Range RangeBottomDatasetEdge
        { get { return Range.OffsetBy(Range.RowCount, 0).Resize(1, Range.ColumnCount); } }

        /// <summary>
        /// Checks each area of the selection against every Excel-backed variable, using both its
        /// data range and its name cell. The Contains check keeps a variable that touches several
        /// areas from being added twice. A null selection gives an empty list.
        /// </summary>
        public Variables FindVariables(Range rg)
        {
            var variables = new Variables();
            if (rg != null)
            {
                foreach (var rgArea in rg.Areas)
                {
                    foreach (var variable in Dataset)
                    {
                        var vs = variable.Source as ExcelVariableSource;
                        if (vs != null)
                        {
                            if (vs.DataRange.Intersects(rgArea) || vs.NameRange.Intersects(rgArea))
                                if (!variables.Contains(variable))
                                    variables.Add(variable);
                        }
                    }
                }
            }
            return variables;
        }

        /// <summary>
        /// Activates the sheet first so that the scroll and selection apply to the right window.
        /// </summary>
        public void Activate()
        {
            Worksheet.Activate();

            // Events are disabled while scrolling and selecting, so DocEvents.Change, which checks
            // DisableEventsCount, does not report these actions as edits to the dataset.
            using (Application.DisableEvents())
            {
                Application.Instance.ActiveWindow.ScrollIntoView(RangeIncludingTitle);
                _rgDataset.Resize(1, 1).Activate();
            }
        }

        public delegate void DatasetWorksheetChangedHandler(Range range);

        /// <summary>
        /// Setting a filter binds it back to this source, because ExcelFilter.Apply reads the
        /// worksheet, variables and range through DatasetSource.
        /// </summary>
        ExcelFilter _filter;

        public ExcelFilter Filter
        {
            get { return _filter; }
            set 
            { 
                _filter = value;
                if (_filter != null)
                    _filter.DatasetSource = this;
            }
        }

        /// <summary>
        /// Reads the worksheet's AutoFilter into an ExcelFilter with one Condition per active
        /// filter column. A sheet without an AutoFilter, or with one that filters nothing, yields a
        /// filter without conditions. Conditions the add-in cannot reproduce are still added, with
        /// Error set, so that Describe can show them and CheckCanSaveAndReapply can reject them
        /// later.
        /// </summary>
        public ExcelFilter ExtractAutoFilter()
        {
            var filter = new ExcelFilter(this);
            using (LCID.Set())
            {
                var worksheet = Worksheet.COMObject;
                var autofilter = worksheet.AutoFilter;
                if (autofilter != null)
                {
                    var applied = new Range(autofilter.Range);
                    // The AutoFilter must cover exactly FilterAppliedRange, or that range plus a
                    // table totals row. Otherwise filter column numbers would not line up with the
                    // dataset's variables.
                    if (applied.AddressA1!=FilterAppliedRange.AddressA1 && applied.AddressA1!=FilterAppliedWithTotalsRange.AddressA1)
                        throw new ApplicationUserException("The filter cannot be used as it is not properly applied to the entire range of the dataset "+FilterAppliedRange.WorksheetAddressA1+". Please go to the dataset and click the Filter button on the Ixmera ribbon to remove it, then again to properly apply it.");

                    if (autofilter.FilterMode)
                    {
                        // Filter columns are numbered from 1 and mapped to Dataset.Variables by
                        // position (i - 1), which relies on the variables being in the same order
                        // as the sheet columns.
                        for (var i = 1; i <= autofilter.Filters.Count; ++i)
                        {
                            var filtercolumn=autofilter.Filters[i];
                            if (filtercolumn.On)
                            {
                                var varCondition = Dataset.Variables[i-1];
                                var condition = new ExcelFilter.Condition()
                                { 
                                    Variable = varCondition,
                                    Operator = (int)filtercolumn.Operator,
                                };
                                switch (filtercolumn.Operator)
                                {
                                    case XlAutoFilterOperator.xlAnd:
                                    case XlAutoFilterOperator.xlOr:
                                        condition.Criteria1 = filtercolumn.Criteria1;
                                        condition.Criteria2 = filtercolumn.Criteria2;
                                        break;

                                    // Operator value 0 matches no XlAutoFilterOperator member and
                                    // is handled as a single criterion held in Criteria1. Apply
                                    // later replays it with xlAnd.
                                    case 0:
                                    case XlAutoFilterOperator.xlTop10Items:
                                    case XlAutoFilterOperator.xlBottom10Items:
                                    case XlAutoFilterOperator.xlTop10Percent:
                                    case XlAutoFilterOperator.xlBottom10Percent:
                                        condition.Criteria1 = filtercolumn.Criteria1;
                                        break;

                                    case XlAutoFilterOperator.xlFilterCellColor:
                                    case XlAutoFilterOperator.xlFilterFontColor:
                                        {
                                            // Criteria1 can arrive as an Interior object. Only a
                                            // solid fill (Pattern 1) with no tint and no gradient
                                            // can be reapplied, so anything else is flagged
                                            // ComplexFill. The colour is still recorded, converted
                                            // from the double that COM returns.
                                            var interior = filtercolumn.Criteria1 as Microsoft.Office.Interop.Excel.Interior;
                                            if (interior != null)
                                            {
                                                if (interior.Pattern != 1 || interior.TintAndShade != 0 || interior.Gradient != null)
                                                    condition.Error = ExcelFilter.Condition.Errors.ComplexFill;

                                                condition.Criteria = (int)(double)interior.Color;
                                            }
                                            else
                                                condition.Criteria = filtercolumn.Criteria1;
                                            break;
                                        }

                                    // For icon filters the icon's index and its icon set's ID are
                                    // stored. Apply looks the icon up again as
                                    // IconSets[Criteria][CriteriaIndex].
                                    case XlAutoFilterOperator.xlFilterIcon:
                                        condition.CriteriaIndex = filtercolumn.Criteria1.Index;
                                        condition.Criteria = filtercolumn.Criteria1.Parent.ID;
                                        break;

                                    // Dynamic filters keep only the criteria number. Describe and
                                    // Apply both use Function, and Describe indexes its text table
                                    // with Function - 1.
                                    case XlAutoFilterOperator.xlFilterDynamic:
                                        condition.Function = filtercolumn.Criteria1;
                                        break;

                                    // With several values, Criteria1 is a COM array with 1-based
                                    // bounds, which is why j runs from 1 to Length. A single
                                    // criterion arrives as a string; a bare "=" criterion or a
                                    // zero count is flagged ValuesInaccessible.
                                    case XlAutoFilterOperator.xlFilterValues:
                                        if (filtercolumn.Count > 0)
                                        {
                                            if (filtercolumn.Criteria1 is Array)
                                            {
                                                System.Array array = (Array)filtercolumn.Criteria1;
                                                condition.Values = new List<string>();
                                                for (int j = 1; j <= array.Length; ++j)
                                                    condition.Values.Add((string)array.GetValue(j));
                                            }
                                            else
                                            {
                                                condition.Criteria1=filtercolumn.Criteria1;
                                                if (condition.Criteria1=="=")
                                                    condition.Error = ExcelFilter.Condition.Errors.ValuesInaccessible;
                                            }
                                        }
                                        else
                                            condition.Error = ExcelFilter.Condition.Errors.ValuesInaccessible;
                                        break;

                                    // These operators need no criteria, and Apply replays them
                                    // with Type.Missing.
                                    case XlAutoFilterOperator.xlFilterNoFill:
                                    case XlAutoFilterOperator.xlFilterAutomaticFontColor:
                                    case XlAutoFilterOperator.xlFilterNoIcon:
                                        break;

                                    default:
                                        condition.Error = ExcelFilter.Condition.Errors.UnknownOperator;
                                        break;
                                }
                                filter.Conditions.Add(condition);
                            }
                        }
                    }
                }
            }
            return filter;
        }

        /// <summary>
        /// User-facing error for datasets that cannot be located, restored or used.
        /// </summary>
        public class DatasetException : ApplicationUserException
        {
            public DatasetException(string message)
                : base(message)
            { }
        }

        /// <summary>
        /// Describes one header block, the rows above the data or the columns to its left. It gives
        /// cell access by level and position and keeps a list of categories. Levels are numbered
        /// from 0 at the outer edge, and positions run along the data.
        /// </summary>
        [DebuggerDisplay("{CountHeaders} {Location} headers")]
        public class Header
        {
            Headers _location;
            int _count;
            Range rg;
            int jMax;
            List<Coding> alcatOrder = new List<Coding>();

            /// <summary>
            /// Example with a dataset of A1:E10 (10 rows, 5 columns). A Column header with cHeaders
            /// 2 and cOffset 1 becomes B1:E2, with WithinHeaderCount 4. A Row header with cHeaders
            /// 1 and cOffset 2 becomes A3:A10, with WithinHeaderCount 8. When cHeaders is 0 the
            /// range is null, but the count along the data is still computed.
            /// </summary>
            internal Header(Headers location, Range rgDataset, int cHeaders, int cOffset)
            {
                _location = location;
                rg = cHeaders == 0 ? null : rgDataset.OffsetBy(_location == Headers.Row ? cOffset : 0, _location == Headers.Row ? 0 : cOffset);
                if (cHeaders > 0)
                    rg = rg.Resize(_location == Headers.Column ? cHeaders : rgDataset.RowCount - cOffset, _location == Headers.Column ? rgDataset.ColumnCount - cOffset : cHeaders);
                jMax = (_location == Headers.Column ? rgDataset.ColumnCount : rgDataset.RowCount) - cOffset;
                _count = cHeaders;
            }

            public int Count
            { get { return _count; } }

            public int WithinHeaderCount
            { get { return jMax; } }

            public Headers Location
            { get { return _location; } }

            public List<Coding> Categories
            { get { return alcatOrder; } }

            /// <summary>
            /// Returns the single cell at level iHeader and position j, swapping row and column for
            /// Row headers. Callers pass -1 to reach the cell just before the block, such as the
            /// name cell above a row-header column.
            /// </summary>
            internal Range this[int iHeader, int j]
            {
                get { return rg.OffsetBy(_location == Headers.Row ? j : iHeader, _location == Headers.Row ? iHeader : j).Resize(1, 1); }
            }

            /// <summary>
            /// Returns the whole line of cells for one level: row iHeader of a Column header, or
            /// column iHeader of a Row header.
            /// </summary>
            internal Range this[int iHeader]
            {
                get
                {
                    if (_location != Headers.Column)
                        return rg.ResizeColumns(1).OffsetBy(0, iHeader);
                    return rg.ResizeRows(1).OffsetBy(iHeader, 0);
                }
            }

            internal Range Range
            { get { return rg; } }

            /// <summary>
            /// Walks one header level from position 0 and splits it into runs. Each run is one
            /// label cell together with the empty cells that follow it. State carries over from one
            /// ScanNextBreak call to the next: rgNext marks where the next run starts, and
            /// _withinOffset counts the positions used so far.
            /// </summary>
            internal class Iterator
            {
                int _max;
                Header _header;
                int _headerIndex;
                Range rgCurrent;
                object vNext;
                object vCurrent;
                int cRepeat;
                Range rgNext;
                int _withinOffset;

                /// <summary>
                /// Starts at position 0 of the chosen level. _max is the sheet's last column or row
                /// and stops the walk at the sheet edge.
                /// </summary>
                internal Iterator(Header header, int iHeader)
                {
                    _header = header;
                    _headerIndex = iHeader;
                    _withinOffset = 0;
                    rgNext = rgCurrent = _header[_headerIndex, 0];
                    _max = _header.Location == Headers.Column ? rgCurrent.Worksheet.MaxColumns : rgCurrent.Worksheet.MaxRows;
                }

                /// <summary>
                /// Consumes the next run and returns false when nothing is left. A run ends when
                /// maxRepeat is reached, the header's length or the sheet edge is reached, the
                /// first cell is merged (its whole width counts as the run), a
                /// center-across-selection span ends, a non-empty cell comes next, or the previous
                /// cell has a trailing border. Example: cells "A", "", "", "B" give a 3-cell run
                /// for "A", and the next call starts at "B".
                /// </summary>
                internal bool ScanNextBreak(int maxRepeat = int.MaxValue)
                {
                    var rgStart = rgNext;
                    cRepeat = 0;
                    if (rgNext != null)
                    {
                        rgCurrent = rgNext.MergeArea;
                        vCurrent = rgNext.ValueEmptyStringAsNull;
                        var alignment = ExcelDatasetSource.HorizontalAlignment(rgNext);
                        while (cRepeat < maxRepeat && _withinOffset < _header.WithinHeaderCount && (_header.Location == Headers.Column ? rgNext.Column + rgNext.ColumnCount : rgNext.Row + rgNext.RowCount) < _max)
                        {
                            var rgPrevious = rgNext;
                            try
                            {
                                rgNext = rgNext.OffsetBy(_header.Location == Headers.Column ? 0 : 1, _header.Location == Headers.Column ? 1 : 0);
                            }
                            catch (Range.WorksheetRangeExceededException)
                            {
                                rgNext = null;
                            }

                            // a merged cell covers the whole repeat.
                            var cMerged = _header.Location == Headers.Column ? rgCurrent.ColumnCount : rgCurrent.RowCount;
                            if (cMerged > 1)
                            {
                                // A merged first cell is taken whole: its width becomes the run
                                // length, and the loop stops at once.
                                _withinOffset += cRepeat = cMerged;
                                break;
                            }

                            ++cRepeat;
                            ++_withinOffset;
                            if (rgNext == null)
                                break;

                            var previousAlignment = alignment;
                            alignment = ExcelDatasetSource.HorizontalAlignment(rgNext);
                            // For column headers, a center-across-selection span ends at the first
                            // cell that is not center-aligned across selection.
                            if (_header.Location == Headers.Column && previousAlignment == XlHAlign.xlHAlignCenterAcrossSelection && alignment != XlHAlign.xlHAlignCenterAcrossSelection)
                                break;

                            vNext = rgNext.ValueEmptyStringAsNull;
                            // Of the four empty/non-empty cases, the run goes on only when the
                            // next cell is empty. A non-empty next cell ends it. A line on the
                            // right edge (column headers) or bottom edge (row headers) of the
                            // previous cell also ends it, even before an empty cell.
                            if ((vCurrent != null || vNext != null) && (vCurrent == null || vNext != null) || rgPrevious.GetBorder(_header.Location == Headers.Column ? XlBordersIndex.xlEdgeRight : XlBordersIndex.xlEdgeBottom).LineStyle != XlLineStyle.xlLineStyleNone)
                                break;
                        }

                        // The run's range spans from the start cell over all consumed cells, so
                        // callers can use it as the label's whole extent.
                        if (cRepeat > 0)
                            rgCurrent = _header.Location == Headers.Column ? rgStart.ResizeColumns(cRepeat) : rgStart.ResizeRows(cRepeat);
                    }
                    return cRepeat > 0;
                }

                internal int WithinHeaderOffset
                { get { return _withinOffset; } }

                internal int HeaderOffset
                { get { return _headerIndex; } }

                internal int RepeatCount
                { get { return cRepeat; } }

                internal object Value
                { get { return vCurrent; } }

                internal Range Range
                { get { return rgCurrent; } }

                /// <summary>
                /// Trimmed display text of the run's first cell, or null when Excel returns no
                /// text.
                /// </summary>
                internal string Text
                {
                    get
                    {
                        var text = rgCurrent.Resize(1, 1).Text;
                        if (text != null)
                            return text.Trim();
                        return null;
                    }
                }

                internal string Formula
                { get { return rgCurrent.Resize(1, 1).Formula; } }
            }
        }

        /// <summary>
        /// Persisted set of AutoFilter conditions tied to one dataset source. It can describe them,
        /// check whether they can be reapplied, and reapply them to the worksheet.
        /// </summary>
        [Persist(Name = "ExcelFilter")]
        [DebuggerDisplay("Filter {Description}")]
        public class ExcelFilter
        {
            internal ExcelFilter(ExcelDatasetSource datasetSource)
            {
                DatasetSource = datasetSource;
            }

            /// <summary>
            /// Persistence constructor. DatasetSource is set afterwards, by the Filter property
            /// setter on the owning source.
            /// </summary>
            protected ExcelFilter(PersistentStorage pc)
            {}

            public ExcelDatasetSource DatasetSource { get; protected internal set; }

            /// <summary>
            /// One filtered column. Operator holds the raw XlAutoFilterOperator value, and the
            /// other fields are filled only as that operator needs, as ExtractAutoFilter shows.
            /// </summary>
            [Persist(Name = "ExcelFilterCondition")]
            public class Condition
            {
                [PersistMember("Variable")]
                public Variable Variable;

                [PersistMember("Operator")]
                public int Operator;

                [PersistMember("Function")]
                public int Function;

                [PersistMember("Criteria1")]
                public string Criteria1;
                
                [PersistMember("Criteria",DefaultValue=0)]
                public int Criteria;
                [PersistMember("CriteriaIndex",DefaultValue=0)]
                public int CriteriaIndex;

                [PersistMember("Criteria2")]
                public string Criteria2;

                List<string> _values;
                [PersistMember("Values")]
                public List<string> Values
                { get { return _values; } set { _values=value; } }

                /// <summary>
                /// Reasons a condition cannot be saved or reapplied. None is the default and means
                /// Apply may replay the condition.
                /// </summary>
                public enum Errors
                {
                    None,
                    ValuesInaccessible,
                    UnknownOperator,
                    ComplexFill,
                }
                public Errors Error;

                /// <summary>
                /// Text for dynamic filters, read by Describe at index Function - 1, so Function 1
                /// uses the first entry. The table holds 34 entries, so Function values from 1 to
                /// 34 have text.
                /// </summary>
                static readonly string[] dynamicFilterDescriptions = new string[]
                {
                    "{0} is today", "{0} is yesterday", "{0} is tomorrow",
                    "{0} is this week", "{0} is last week", "{0} is next week",
                    "{0} is this month", "{0} is last month", "{0} is next month",
                    "{0} is this quarter", "{0} is last quarter", "{0} is next quarter",
                    "{0} is this year", "{0} is last year", "{0} is next year",
                    "{0} is year to date",
                    "{0} is Q1", "{0} is Q2", "{0} is Q3", "{0} is Q4",
                    "{0} is January", "{0} is February", "{0} is March", "{0} is April", "{0} is May", "{0} is June",
                    "{0} is July", "{0} is August", "{0} is September", "{0} is October", "{0} is November", "{0} is December",
                    "{0} is above average", "{0} is below average",
                };

                /// <summary>
                /// Builds readable text such as "(Age&gt;5 AND Age&lt;10)". Criteria strings
                /// already begin with their comparison operator, so they are appended directly
                /// after the variable name.
                /// </summary>
                public string Describe()
                {
                    switch ((XlAutoFilterOperator)Operator)
                    {
                        case XlAutoFilterOperator.xlAnd:
                            return "(" + Variable.Quantity.Name + Criteria1 + " AND " + Variable.Quantity.Name + Criteria2 + ")";

                        case XlAutoFilterOperator.xlOr:
                            return "(" + Variable.Quantity.Name + Criteria1 + " OR " + Variable.Quantity.Name + Criteria2 + ")";

                        case XlAutoFilterOperator.xlTop10Items:
                            return Variable.Quantity.Name + Criteria1;
                        case XlAutoFilterOperator.xlBottom10Items:
                            return Variable.Quantity.Name + Criteria1;
                        case XlAutoFilterOperator.xlTop10Percent:
                            return Variable.Quantity.Name + Criteria1;
                        case XlAutoFilterOperator.xlBottom10Percent:
                            return Variable.Quantity.Name + Criteria1;

                        case XlAutoFilterOperator.xlFilterValues:
                            string values;
                            // Each stored value loses its first character before listing, and the
                            // values are joined with ", " and " OR ". Without an array, the single
                            // Criteria1 text is shown instead.
                            if (Error == Errors.ValuesInaccessible)
                                values = "<inaccessible values>";
                            else if (Values != null && Values.Count > 0)
                                values = StringHelpers.MakeList(Values, v => v.Substring(1), ", ", " OR ");
                            else
                                values = Criteria1;
                            return Variable.Quantity.Name + "={" + values + "}";

                        case XlAutoFilterOperator.xlFilterDynamic:
                            return String.Format(dynamicFilterDescriptions[Function - 1], Variable.Quantity.Name);

                        case XlAutoFilterOperator.xlFilterCellColor:
                            return Variable.Quantity.Name + " filter by fill";
                        case XlAutoFilterOperator.xlFilterFontColor:
                            return Variable.Quantity.Name + " filter by color";
                        case XlAutoFilterOperator.xlFilterIcon:
                            return Variable.Quantity.Name + " filter by icon";

                        case XlAutoFilterOperator.xlFilterAutomaticFontColor:
                            return Variable.Quantity.Name + " no color";
                        case XlAutoFilterOperator.xlFilterNoFill:
                            return Variable.Quantity.Name + " no fill";
                        case XlAutoFilterOperator.xlFilterNoIcon:
                            return Variable.Quantity.Name + " no icon";
                    }
                    // Operators that reach this point match no case above. An unknown one shows
                    // placeholder text; otherwise the operator must be 0, the single-criterion
                    // form.
                    if (Error == Errors.UnknownOperator)
                        return "<unsupported filter>";

                    Verify.Assert(Operator == 0);
                    return Variable.Quantity.Name + Criteria1;
                }

                /// <summary>
                /// Replays the condition on field v, the 1-based column within range, matching the
                /// way ExcelFilter.Apply passes index + 1. Conditions that carry an Error must not
                /// reach this point.
                /// </summary>
                internal void Apply(Range range, int v)
                {
                    Verify.Assert(Error == Errors.None);
                    switch ((XlAutoFilterOperator)Operator)
                    {
                        case 0:
                            // Operator 0 has no member of its own, so it is replayed as an xlAnd
                            // filter with only Criteria1.
                            range.COMObject.AutoFilter(v, Criteria1, XlAutoFilterOperator.xlAnd);
                            break;
                        case XlAutoFilterOperator.xlTop10Items:
                        case XlAutoFilterOperator.xlBottom10Items:
                        case XlAutoFilterOperator.xlTop10Percent:
                        case XlAutoFilterOperator.xlBottom10Percent:
                        case XlAutoFilterOperator.xlFilterNoFill:
                        case XlAutoFilterOperator.xlFilterAutomaticFontColor:
                        case XlAutoFilterOperator.xlFilterNoIcon:
                            range.COMObject.AutoFilter(v, Type.Missing, (XlAutoFilterOperator)Operator);
                            break;
                        case XlAutoFilterOperator.xlFilterDynamic:
                            range.COMObject.AutoFilter(v, Function, (XlAutoFilterOperator)Operator);
                            break;
                        case XlAutoFilterOperator.xlAnd:
                        case XlAutoFilterOperator.xlOr:
                            range.COMObject.AutoFilter(v, Criteria1, (XlAutoFilterOperator)Operator, Criteria2);
                            break;
                        case XlAutoFilterOperator.xlFilterValues:
                            // The values array takes precedence over Criteria1. When neither is
                            // set, no filter is applied for this column.
                            if (Values != null)
                                range.COMObject.AutoFilter(v, Values.ToArray(), (XlAutoFilterOperator)Operator);
                            else if (Criteria1!=null)
                                range.COMObject.AutoFilter(v, Criteria1, (XlAutoFilterOperator)Operator);
                            break;
                        case XlAutoFilterOperator.xlFilterCellColor:
                        case XlAutoFilterOperator.xlFilterFontColor:
                            range.COMObject.AutoFilter(v, Criteria, (XlAutoFilterOperator)Operator);
                            break;
                        case XlAutoFilterOperator.xlFilterIcon:
                            // The icon object is looked up from the workbook's icon sets by set
                            // and index, because icon objects cannot be stored.
                            range.COMObject.AutoFilter(v, range.Worksheet.Workbook.COMObject.IconSets[Criteria][CriteriaIndex], (XlAutoFilterOperator)Operator, VisibleDropDown: true);
                        break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }

            public bool HasConditions
            {
                get { return Conditions.Count > 0; }
            }

            public string Description
            {
                // All conditions are joined with " AND ", and TrimBrackets then removes
                // surrounding brackets.
                get { return StringHelpers.TrimBrackets(StringHelpers.MakeList(Conditions, condition => condition.Describe(), " AND ", null)); }
            }

            [PersistMember("Conditions")]
            public readonly List<Condition> Conditions = new List<Condition>();

            /// <summary>
            /// Throws for the first condition in list order that carries an Error, with a message
            /// explaining what the user can change. Conditions without errors pass.
            /// </summary>
            public void CheckCanSaveAndReapply()
            {
                foreach (var c in Conditions)
                    switch (c.Error)
                    {
                        case ExcelFilter.Condition.Errors.ValuesInaccessible:
                            throw new ExcelFilterException("Filter criteria for " + c.Variable.Quantity.Name + " cannot be saved as it is filtered to values (usually Dates) that are inaccessible to add-ins.\n\nAs a workaround, create another column containing values such as 0 and 1 to indicate excluded/included, then use filter to limit analysis to value == 1.");
                        case ExcelFilter.Condition.Errors.ComplexFill:
                            throw new ExcelFilterException("The filter uses complex fills with patterns, tints or gradients which unfortunately Excel does not allow to be re-applied and so cannot be used in a filter. Simplify the cell fills to solid colors and try again.");
                        case ExcelFilter.Condition.Errors.UnknownOperator:
                            throw new ExcelFilterException("Filter criteria for " + c.Variable.Quantity.Name + " uses features that are currently unsupported by Ixmera.\n\nPlease contact us at support@vendor.example if you would like to request we extend the filter feature. ");
                    }

            }

            /// <summary>
            /// Turning AutoFilterMode off first clears any existing filter, so only the stored
            /// conditions remain afterwards. Each condition is applied to the column at its
            /// variable's current position in the dataset.
            /// </summary>
            public void Apply()
            {
                using (LCID.Set())
                {
                    DatasetSource.Worksheet.COMObject.AutoFilterMode = false;
                    foreach (Condition condition in Conditions)
                    {
                        int i = DatasetSource.Dataset.Variables.IndexOf(condition.Variable);
                        // Conditions whose variable is no longer in the dataset (index -1) or is
                        // marked missing are skipped here.
                        if (i >= 0 && !condition.Variable.IsMissing)
                            condition.Apply(DatasetSource.Range, i + 1);
                    }

                    // Conditions for missing variables are reported together after all other
                    // conditions have been applied, so the usable part of the filter still takes
                    // effect before the exception is thrown.
                    var missingVariables = CollectionHelpers.Select(CollectionHelpers.Where(Conditions, cond => cond.Variable.IsMissing), cond => cond.Variable);
                    if (CollectionHelpers.Any(missingVariables))
                        throw new ExcelFilterException("Filter criteria for "+StringHelpers.MakeList(missingVariables, v => v.Quantity.Name) +" cannot be re-applied as the variable(s) are no longer in the dataset. The filter criteria was: " + Description + ".");
                }
            }
        }

        /// <summary>
        /// Current variable sources, in scan order. They are persisted with last priority, and
        /// OnRestored reattaches them after loading.
        /// </summary>
        [PersistMember("Variables", Priority=PersistPriority.Last)]
        [IgnoreDump]
        readonly List<ExcelVariableSource> _variableSources = new List<ExcelVariableSource>();
        /// <summary>
        /// Sources left over from the previous scan. Retrieve takes them back when their attributes
        /// cell overlaps a newly found variable, so variables keep their identity and scale across
        /// rescans; sources whose range is no longer valid are dropped.
        /// </summary>
        [IgnoreDump]
        readonly List<ExcelVariableSource> _reuseVariableSources = new List<ExcelVariableSource>();

        /// <summary>
        /// Scan a dataset from the range, restoring a stored one where present.
        /// </summary>
        /// <param name="rgFrom"></param>
        /// <returns></returns>
        public static ExcelDatasetSource Scan(Range rgFrom)
        {
            // -1 header rows asks the rescan to guess the header depth.
            return Scan(rgFrom, -1);
        }

        public static ExcelDatasetSource Scan(Range rgFrom, int cHeaderRows)
        {
            return Scan(rgFrom, cHeaderRows, true);
        }

        /// <summary>
        /// Rejects protected worksheets and shared workbooks with an explanatory DatasetException.
        /// </summary>
        static void CheckDatasetNotProtected(Worksheet wk)
        {
            if (wk.IsProtected)
                throw new DatasetException("Dataset worksheet is protected so Ixmera cannot use it. Unprotect the worksheet (use Unprotect on the Review tab) then try again.");
            else if (wk.Workbook.IsShared)
                throw new DatasetException("Ixmera does not support use of shared workbooks because Excel disables some necessary functionality. Un-share the worksheet (use Share Workbook on the Review tab) then try again.");
        }

        public static bool IsProtected(Worksheet worksheet)
        {
            return worksheet.IsProtected;
        }

        /// <summary>
        /// Protects the sheet and stores the password, encrypted, in a worksheet name, so that
        /// TemporaryUnprotect can unlock the sheet later without asking the user.
        /// </summary>
        public static void Protect(Worksheet worksheet, string password)
        {
            worksheet.Protect(password,false,false);
            worksheet.Names.Add("__ai3_protected2", Encryption.Encrypt(password, "PROTECTION_KEY_PLACEHOLDER"));
        }

        /// <summary>
        /// Returns a Disposable that puts protection back on when disposed. The sheet is unlocked
        /// only when it is protected and the stored password name exists; otherwise it stays as it
        /// is and disposing does nothing.
        /// </summary>
        public static Disposable TemporaryUnprotect(Worksheet worksheet)
        {
            string password = null;
            if (worksheet.IsProtected)
            {
                var password_name = worksheet.Names["__ai3_protected2"];
                if (!password_name.IsNull)
                {
                    password = Encryption.Decrypt(password_name.Value, "PROTECTION_KEY_PLACEHOLDER");
                    worksheet.Unprotect(password);
                }
            }

            return new Disposable(
                delegate
                {
                    if (password!=null)
                    {
                        worksheet.Protect(password, false, false);
                    }
                });
        }

        /// <summary>
        /// The stored password name is deleted only when the unprotect call actually left the sheet
        /// unprotected.
        /// </summary>
        public static void Unprotect(Worksheet worksheet, string password = null)
        {
            if (worksheet.IsProtected)
            {
                worksheet.Unprotect(password);
                if (!worksheet.IsProtected)
                {
                    worksheet.Names["__ai3_protected2"].Delete();
                }
            }
        }

        /// <summary>
        /// Prefers a dataset already stored on the sheet that overlaps the range. Without one, a
        /// fresh source is created with the requested header-row count. Returns null for a null
        /// range, or when the rescanned range has no more than one cell.
        /// </summary>
        public static ExcelDatasetSource Scan(Range rgFrom, int cHeaderRows, bool tryRestore)
        {
            if (rgFrom != null && !rgFrom.IsNull)
            {
                ExcelDatasetSource dataset = null;
                if (tryRestore)
                    dataset = Restore(rgFrom);
                if (dataset == null)
                    dataset = new ExcelDatasetSource(rgFrom) { _headerRows = cHeaderRows };

                // rescan the dataset.
                dataset.Rescan();
                if (!dataset.IsValid)
                    return null;

                return dataset;
            }
            return null;
        }

        /// <summary>
        /// Example: text cells in rows 1, 2 and 3 number 2, 5 and 1, so two header rows are
        /// guessed. With fewer than three rows, or no such peak in row 2, the guess is one header
        /// row.
        /// </summary>
        int GuessHeaderRows()
        {
            //  Guess two header rows when the second row holds more text cells
            //  than both the first and the third row.

            if (Range.RowCount >= 3)
            {
                var rgRow1 = Range.ResizeRows(1);
                var cRow1 = rgRow1.CountText();
                var cRow2 = rgRow1.OffsetRowsBy(1).CountText();
                var cRow3 = rgRow1.OffsetRowsBy(2).CountText();

                if (cRow2 > cRow3 && cRow2 > cRow1)
                    return 2;
            }

            return 1;
        }

        public void Rescan()
        {
            // The range is first grown to its surrounding current region, so rows or columns added
            // next to the data are picked up.
            RescanNoCurrentRegion(ExpandCurrentRegion(Range));
        }

        /// <summary>
        /// If the dataset's first cell lies in an Excel table, the table is resized to the whole
        /// Range, so columns added by AllocateNewVariable or Writeback join the table.
        /// </summary>
        void ExpandTables()
        {
            using (LCID.Set())
            {
                var listobject = Range.COMObject.ListObject;
                if (listobject != null)
                {
                    listobject.Resize(Range.COMObject);
                }
            }
        }

        /// <summary>
        /// Rebuilds the variable list from the sheet. Old sources are moved to the reuse pool, the
        /// Dataset is cleared and refilled with events suppressed, and the variables are reordered
        /// to sheet order. A single DatasetSourceChanged event is raised, and then Excel-backed
        /// variables that were not found again are removed.
        /// </summary>
        void RescanNoCurrentRegion(Range expandCurrentRegion)
        {
            using (ApplicationBase.SetStatus("Examining dataset..."))
            {
                Range = expandCurrentRegion;

                bool checkTitleImmediatelyAbove = false;
                // For a table, the range becomes the header row plus the data body, which leaves
                // out any totals row. Tables without a header row are rejected, and only tables
                // may take their title from the row directly above.
                var listObject = Range.ListObject;
                if (!listObject.IsNull)
                {
                    if (listObject.HeaderRowRange.IsNull)
                        throw new DatasetException("Ixmera does not support use of tables without a header row. Add a header row containing the column names and try again.");

                    _headerRows = listObject.HeaderRowRange.RowCount;
                    Verify.Assert(_headerRows == 1);
                    Range = listObject.DataBodyRange.Union(listObject.HeaderRowRange);

                    checkTitleImmediatelyAbove = true;
                }

                // Sources are detached from their variables before being pooled. Retrieve
                // reattaches the ones whose cells are found again.
                foreach (var varsrc in _variableSources)
                    varsrc.Variable.Source = null;
                _reuseVariableSources.AddRange(_variableSources);
                _variableSources.Clear();

                bool preserving = Dataset != null;
                var preserved = new Variables();
                if (!preserving)
                {
                    Dataset = new Dataset("");
                    Dataset.Source = this;
                }

                // A negative count means "guess", as requested by Scan.
                if (_headerRows < 0)
                    _headerRows = GuessHeaderRows();
                using (Dataset.Events.Supress(true))
                {
                    Dataset.Clear();

                    // An invalid range of one cell or less leaves the dataset empty.
                    if (IsValid)
                    {
                        RescanDatasetName(checkTitleImmediatelyAbove);

                        SetupHeaders();
                        if (Layout == Layouts.List)
                            preserved = ScanListVariables(_headerColumn);
                        else
                            preserved = ScanCrosstabVariables(_headerColumn, _headerRow);
                    }
                }

                // The label variable is the first scanned variable, and only when
                // FirstColumnIsLabel is set and any variable was found.
                Dataset.Labels = (FirstColumnIsLabel && _variableSources.Count>0 ? _variableSources[0].Variable : null);

                Dataset.ReorderVariable(preserved);
                Dataset.Events.Raise(events => events.DatasetSourceChanged());

                // drop sheet variables that are no longer on the sheet.
                foreach (var variable in new List<Variable>(Dataset))
                    if (variable.Source is ExcelVariableSource && !preserved.Contains(variable))
                        Dataset.Remove(variable);
            }
        }

        /// <summary>
        /// Looks for a title cell above the data and sets Dataset.Name from it. Without a title,
        /// the name is the sheet name plus the range address. A candidate is kept only when it
        /// holds a non-empty string and is the only non-empty cell in a strip as wide as the
        /// dataset around it.
        /// </summary>
        void RescanDatasetName(bool checkTitleImmediatelyAbove)
        {
            DatasetNameRange = null;
            if (checkTitleImmediatelyAbove && Range.Row > 1)
            {
                // The row directly above is tried only for tables. The strip checked covers that
                // row and the row above it when one exists.
                DatasetNameRange = Range.OffsetBy(-1, 0).Resize(1, 1);
                var firstRow = DatasetNameRange.Row;
                if (firstRow != Range.Row - 1 || DatasetNameRange.OffsetBy(firstRow > 1 ? -1 : 0, 0).Resize((firstRow > 1 ? 2 : 1), Range.ColumnCount).CountA() != 1 || !(DatasetNameRange.Value is string) || string.IsNullOrEmpty(DatasetNameRange.Text))
                    DatasetNameRange = null;
            }
            // If no title immediately above we check two rows above. It happens because Excel ListObject does not allow a comment row above, but comments are required to explain tables.
            if (DatasetNameRange == null)
            {
                if (Range.Row > 2)
                {
                    DatasetNameRange = Range.OffsetBy(-2, 0).Resize(1, 1);
                    var maxRows = Worksheet.MaxRows;
                    var firstRow = DatasetNameRange.Row;
                    // Example: data at row 6, candidate title at row 4. The strip covers rows 3 to
                    // 5 across the dataset width and must contain exactly one value, the title, so
                    // both the gap row and the row above the title must be empty.
                    if (firstRow != Range.Row - 2 || DatasetNameRange.OffsetBy(firstRow > 1 ? -1 : 0, 0).Resize((firstRow > 1 ? 1 : 0) + Math.Min(2, maxRows - firstRow + 1), Range.ColumnCount).CountA() != 1 || !(DatasetNameRange.Value is string) || string.IsNullOrEmpty(DatasetNameRange.Text))
                        DatasetNameRange = null;
                }
                else
                    DatasetNameRange = null;
            }

            Dataset.Name = DatasetNameRange == null ? Range.Worksheet.Name + " " + Range.AddressA1 : DatasetNameRange.Text;
        }

        /// <summary>
        /// Finds the block of data that the given cell belongs to, nudging the start cell when it
        /// sits on a blank row, a title or an empty edge column. The sheet is unprotected for the
        /// duration, using the stored password when there is one.
        /// </summary>
        static Range ExpandCurrentRegion(Range rg)
        {
            using (TemporaryUnprotect(rg.Worksheet))
            {
                var rgExpanded = rg.CurrentRegion;

                // This is the region's row at the start cell's height. If it is empty, the start
                // is a blank row, so the region is taken again one row lower (one row higher on
                // the sheet's last row). If that gives a single cell and the row is above 2, it is
                // taken from one row above the original start.
                var rgTop1 = rgExpanded.ResizeRows(1).OffsetRowsBy(rg.Row - rgExpanded.Row);
                if (rgTop1.CountA()==0)
                {
                    rg = rg.OffsetRowsBy(rgTop1.Row<rgExpanded.Worksheet.MaxRows?1:-1);
                    rgExpanded = rg.CurrentRegion;

                    if (rgExpanded.Count==1 && rg.Row>2)
                    {
                        rg = rg.OffsetRowsBy(-2);
                        rgExpanded = rg.CurrentRegion;
                    }
                }

                // If the region, shifted right by the start cell's distance from its left edge, is
                // empty and still on the sheet, the region is taken again from the neighbouring
                // cell: the one to the right when the start is in the region's first column, the
                // one to the left when it is in its last column.
                var rgDataRange = rgExpanded.ResizeRows(rgExpanded.RowCount);
                var dataToRightOfCurrent = rg.Column - rgExpanded.Column;
                if (rgDataRange.Column + rgDataRange.ColumnCount + dataToRightOfCurrent < rgDataRange.Worksheet.MaxColumns && rgDataRange.OffsetBy(0, dataToRightOfCurrent).CountA() == 0)
                {
                    if (rg.Column == rgExpanded.Column)
                    {
                        if (rg.Column < rg.Worksheet.MaxColumns)
                            rgExpanded = rg.OffsetBy(0,1).CurrentRegion;
                    }
                    else if (rg.Column == rgExpanded.Column + rgExpanded.ColumnCount - 1 && rg.Column > 1)
                        rgExpanded = rg.OffsetBy(0,-1).CurrentRegion;
                }

                // If single cell or all merged, assume we're past a title
                if (rgExpanded.Count==1 || rgExpanded.IsAllMerged)
                {
                    // A single cell or an all-merged region is treated as a title, and the region
                    // is taken from two rows further down.
                    if (rg.Row < rg.Worksheet.MaxRows-1)
                    {
                        rg=rg.OffsetRowsBy(2);
                        rgExpanded = rg.CurrentRegion;
                    }
                }
                return rgExpanded;
            }
        }

        /// <summary>
        /// Row headers use _headerColumns columns and start below the header rows; column headers
        /// use _headerRows rows and start right of the header columns. Example: a 10 x 5 range with
        /// one of each gives a 9 x 4 DataRange starting one row down and one column in. DataRange
        /// is null when no rows remain below the headers.
        /// </summary>
        void SetupHeaders()
        {
            _headerRow = new Header(Headers.Row, Range, _headerColumns, _headerRows);
            _headerColumn = new Header(Headers.Column, Range, _headerRows, _headerColumns);

            var rows = Range.RowCount - _headerColumn.Count;
            DataRange = (rows < 1 ? null : Range.Resize(rows, Range.ColumnCount - _headerRow.Count).OffsetBy(_headerColumn.Count, _headerRow.Count));
        }

        /// <summary>
        /// Reads a crosstab. Every column-header level after the first becomes a variable, and so
        /// does every row-header level. One more variable holds all data cells; its name is read
        /// from the top header row at the last header position.
        /// </summary>
        internal Variables ScanCrosstabVariables (Header headerAbove, Header headerLeft)
        {
            var variables = new Variables();

            // In a crosstab each data cell is one case, so N equals the number of data cells.
            Dataset.N = (int)DataRange.Count;

            // Column level 0 is skipped because that row holds the names of the other levels, not
            // values.
            ScanCrosstabHeader(headerAbove, variables, 1);

            ScanCrosstabHeader(headerLeft, variables, 0);

            var rgData = headerAbove[0, headerAbove.Count-1];
            Variable variable = Retrieve(rgData.Text, ExcelVariableSource.Locations.Data, MeasurementScale.Undefined, DataRange.Resize(1,1), rgData, DataRange, null, false);
            variables.Add(variable);

            return variables;
        }

        /// <summary>
        /// For level a, the name is read from the top header row at position a - 1 (column headers)
        /// or from the cell just above row-header column a. Index records the level, so Writeback
        /// and rescans number the levels the same way.
        /// </summary>
        void ScanCrosstabHeader(Header header, Variables variables, int iStart)
        {
            for (var a = iStart; a < header.Count; ++a)
            {
                var rgParentQuantity = header.Location == Headers.Column ? header[0, a - 1] : header[a, -1];
                var rgValues = header[a];
                var rgName = rgValues.OffsetBy(header.Location == Headers.Row ? -1 : 0, 0).Resize(1,1);

                Variable variable = Retrieve(rgParentQuantity.Text, header.Location == Headers.Column ? ExcelVariableSource.Locations.Column : ExcelVariableSource.Locations.Row, MeasurementScale.Undefined, rgName, rgParentQuantity, rgValues, null, false);
                variables.Add(variable);
                ((ExcelVariableSource)variable.Source).Index = a;
                 
            }
        }

        /// <summary>
        /// Changing the flag rebinds Dataset.Labels at once to the first variable, or clears it.
        /// RescanNoCurrentRegion applies the same rule after each scan.
        /// </summary>
        public bool FirstColumnIsLabel
        {
            get { return _firstColumnIsLabel; }
            set
            {
                if (_firstColumnIsLabel != value)
                {
                    _firstColumnIsLabel = value;
                    if (Dataset!=null)
                        Dataset.Labels= (_firstColumnIsLabel ? Dataset[0] : null);
                }
            }
        }

        [PersistMember("FirstColumnIsLabel")]
        bool _firstColumnIsLabel;

        /// <summary>
        /// Scan the sheet for List variables. Returns the variables found, in the order they appear on the sheet.
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        internal Variables ScanListVariables(Header header)
        {
            // The first and last header levels are walked side by side. With one header row both
            // iterators cover the same row, and the first-level block below is skipped.
            var iteratorFirstHeader = new Header.Iterator(header, 0);

            var iteratorLastHeader = new Header.Iterator(header, header.Count - 1);

            var variables = new Variables();

            var currentQuantity = (Quantity)null;
            var currentGroup = (Quantity)null;

            int indexFirstInGroup = 0;

            var rgOffset = header.Range.Resize(1, 1);
            // One variable per column of the header, capped at 16384 columns. The loop also ends
            // early when an iterator has no more runs.
            for (var iHeader = 0; iHeader < Math.Min(16384, header.WithinHeaderCount); ++iHeader)
            {
                var rgData = (DataRange==null ? null : DataRange.ResizeColumns(1).OffsetBy(0, iHeader).ResizeRows(DataRange.RowCount));
                bool autoGroup = false;

                // Whenever the column reaches the end of the current top-level run, the next run
                // is read, and currentQuantity is reset so that a new parent quantity can start.
                if (header.Count > 1 && iHeader >= iteratorFirstHeader.WithinHeaderOffset)
                {
                    // scan the top-most header, which defines quantities.
                    if (!iteratorFirstHeader.ScanNextBreak(int.MaxValue))
                        break;

                    currentQuantity = null;
                }

                if (iHeader >= iteratorLastHeader.WithinHeaderOffset)
                {
                    // scan the lower-most header, which defines variable names.
                    if (!iteratorLastHeader.ScanNextBreak(header.Count > 1 ? iteratorFirstHeader.RepeatCount : int.MaxValue))
                        break;

                    currentGroup = null;
                }

                var sVariableName = iteratorLastHeader.Text;
                int cRepeatVariableName = iteratorLastHeader.RepeatCount;

                // if more than one header repeats for the lasts (i.e., cRepeatVariableName > 1) then without a first header
                // we have to set the first header to empty otherwise the first row header overwrites the group / first header.
                //  eg   field1        field2        field3
                //              Before        After   Before  After
                // so set currentQuantity to null to stop this.
                if (header.Count>1 && currentQuantity == null && iteratorFirstHeader.Value != null)
                {
                    if (iteratorLastHeader.Value==null)
                    {
                        // if setting the quantity then need to set it up to the
                        // first header. ready for later when a second lower-most header
                        // is found.
                        sVariableName = iteratorFirstHeader.Text;
                        cRepeatVariableName = iteratorFirstHeader.RepeatCount;
                    }
                    else
                    {
                        currentQuantity = new Quantity { NameWithUnits = iteratorFirstHeader.Text };
                        currentGroup = null;
                    }
                }

                // if the same variable name repeats and this is set up for a group then we have a repeated groups, so set this here.
                if (cRepeatVariableName > 1 && currentGroup == null && !string.IsNullOrEmpty(sVariableName))
                {
                    currentGroup = new Quantity(currentQuantity) { NameWithUnits = sVariableName };
                    indexFirstInGroup = iHeader;
                }

                var quantity = currentGroup ?? currentQuantity;

                // Columns without a header label are named after their column letter.
                if (string.IsNullOrEmpty(sVariableName))
                    sVariableName = rgOffset.OffsetBy(0, iHeader).ColumnName();
                if (currentGroup != null)
                {
                    sVariableName = String.Format("{0}", iHeader - indexFirstInGroup + 1);
                    autoGroup = true;
                }

                var variable = Retrieve(sVariableName, ExcelVariableSource.Locations.Data, MeasurementScale.Undefined, iteratorLastHeader.Range,iteratorLastHeader.Range,rgData, quantity, autoGroup);
                variables.Add(variable);
            }

            // A parent quantity takes the largest format found among its children.
            foreach (var variable in variables)
                if (variable.Quantity.Parent != null && variable.Quantity.Format > variable.Quantity.Parent.Format)
                    variable.Quantity.Parent.Format = variable.Quantity.Format;

            return variables;
        }

        /// <summary>
        /// Reuses the first pooled source whose attributes cell overlaps rangeAttributes and keeps
        /// that source's scale; otherwise a new source is created with the requested scale. Pooled
        /// sources with an invalid attributes range are removed as they are met, and i-- keeps the
        /// loop from skipping the next entry.
        /// </summary>
        Variable Retrieve(string name, ExcelVariableSource.Locations location, MeasurementScale type, Range rangeAttributes, Range rangeName, Range rangeData, Quantity group, bool autoAssigned)
        {
            // find an exisiting variable reference that has been re-scanned to reuse.
            for (var i=0; i<_reuseVariableSources.Count; ++i)
            {
                var variableSource = _reuseVariableSources[i];

                if (variableSource.AttributesRange.IsValid)
                {
                    if (rangeAttributes.Intersects(variableSource.AttributesRange))
                    {
                        _reuseVariableSources.RemoveAt(i);
                        return InitialiseVariableSource(variableSource, location, rangeAttributes, rangeData, rangeName, variableSource.Scale, group, name, autoAssigned);
                    }
                }
                else
                    _reuseVariableSources.RemoveAt(i--);
            }
            
            // otherwise create a new one.
            return InitialiseVariableSource(new ExcelVariableSource(this), location, rangeAttributes, rangeData, rangeName, type, group, name, autoAssigned);
        }

        /// <summary>
        /// Binds the source to its cells and builds a new Quantity under the given group, copying
        /// from the variable's existing quantity. The source is then added to _variableSources, and
        /// its variable to the Dataset if not already present. Line breaks in header text become ":
        /// ", so "Height\ncm" is named "Height: cm".
        /// </summary>
        internal Variable InitialiseVariableSource(ExcelVariableSource variableSource, ExcelVariableSource.Locations location, Range rangeAttributes, Range rangeData, Range rangeName, MeasurementScale type, Quantity group, string name, bool autoAssigned)
        {
            variableSource.Variable.Source = variableSource;
            variableSource.AttributesRange = rangeAttributes;
            variableSource.DataRange = rangeData;
            variableSource.NameRange = rangeName;
            variableSource.Range = rangeName.Union(rangeData);
            variableSource.Location = location;
            variableSource.SetScale(type, true);
            variableSource.Variable.Quantity = new Quantity(group, variableSource.Variable.Quantity)
            {
                NameWithUnits = name.Replace("\n", ": "),
                Format = DetermineFormat(rangeData),
                NameIsAutoAssigned = autoAssigned
            };
            variableSource.Variable.CanChangeScale = (type == MeasurementScale.Undefined);
            // A column with no scale set gets one inferred from its cells, for now only (not
            // stored), so the user or an analysis may still set another.
            if (type == MeasurementScale.Undefined)
                variableSource.DetermineScale(false);

            variableSource.Clear();

            _variableSources.Add(variableSource);

            if (!Dataset.Contains(variableSource.Variable))
                Dataset.Add(variableSource.Variable);
            
            return variableSource.Variable;
        }

        /// <summary>
        /// Counter that Store uses to give each variable source a persistent hex id. Persisted from
        /// storage version 129.
        /// </summary>
        [PersistMember("NextVariableSourceId", Version = 129)]
        protected internal int _nextVariableSourceId { get; set; }

        /// <summary>
        /// Maps simple fixed-decimal number formats to DP0 to DP9, and anything else to a custom
        /// format in the user's locale. Example: "#,##0.00" loses its commas, turns # into 0 to
        /// give "0000.00", and has leading zeros removed to "0.00", so DP2. A null or Null range
        /// gives General, and the "General" format maps to a custom format with no text.
        /// </summary>
        public static Format DetermineFormat(Range range)
        {
            if (range != null && !range.IsNull)
            {
                var format = range.Format;
                format = format.Replace(",", "").Replace("#", "0");
                for (; format.StartsWith("00"); format = format.Substring(1)) ;

                switch (format)
                {
                    case "0":
                        return Format.DP0;
                    case "0.0":
                        return Format.DP1;
                    case "0.00":
                        return Format.DP2;
                    case "0.000":
                        return Format.DP3;
                    case "0.0000":
                        return Format.DP4;
                    case "0.00000":
                        return Format.DP5;
                    case "0.000000":
                        return Format.DP6;
                    case "0.0000000":
                        return Format.DP7;
                    case "0.00000000":
                        return Format.DP8;
                    case "0.000000000":
                        return Format.DP9;
                    default:
                        string formatLocal;
                        if (format == "General")
                            formatLocal = null;
                        else
                            formatLocal = range.FormatLocal;
                        return new Format(SimpleFormat.Custom, formatLocal);
                }
            }
            return Format.General;
        }

        /// <summary>
        /// A range of more than one cell, such as a merged area, is treated as centered across
        /// selection, which is how ScanNextBreak handles spans.
        /// </summary>
        static XlHAlign HorizontalAlignment(Range rg)
        {
            if (rg.Count > 1)
                return XlHAlign.xlHAlignCenterAcrossSelection;
            else
                return rg.HorizontalAlignment;
        }

        public void Writeback(Range rg, Dataset.Layout layout)
        {
            // Forwards a layout's left, top and data variables and its across-replicate limit.
            Writeback(rg, layout.Left, layout.Top, layout.Data, layout.ReplicatesAcross);
        }

        /// <summary>
        /// Writes a crosstab of data at range. Left variables go down the rows and above variables
        /// across the columns. The header block has above.Count + 1 rows, one for names and one per
        /// above variable, and left.Count columns. The data is then stored and re-read as the
        /// crosstab layout.
        /// </summary>
        public ExcelDatasetSource Writeback(Range range, Variables left, Variables above, Variable data, int maxReplicatesAcross = 1)
        {
            var rgFirst = range.Resize(1, 1);

            Verify.Assert(data != null);

            var leftCols = above.Count + 1;
            var topRows = left.Count;

            var leftH = new Hierarchy();
            // Both hierarchies are built from the variables in reverse order, and the combined
            // mapping puts the left dimensions before the above dimensions.
            leftH.Add(CollectionHelpers.Select(CollectionHelpers.Reverse(left), row => row.Values.ToDimension(Dataset.Hierarchy.Cursors)));

            var aboveH = new Hierarchy();
            aboveH.Add(CollectionHelpers.Select(CollectionHelpers.Reverse(above), column => column.Values.ToDimension(Dataset.Hierarchy.Cursors)));

            var h = new Hierarchy();
            h.Add(leftH.Dimensions);
            h.Add(aboveH.Dimensions);

            var mapping = new Mapping(h, Dataset.Hierarchy.Cursors, CollectionHelpers.ToArray(CollectionHelpers.CombineWith(CollectionHelpers.Select<Variable, IValues>(CollectionHelpers.Reverse(left), row => row.Values), CollectionHelpers.Select<Variable, IValues>(CollectionHelpers.Reverse(above), column => column.Values))));

            // Several values can fall into one cell combination. They are spread across at most
            // maxReplicatesAcross columns and then down. Example: 5 replicates with a limit of 2
            // give 2 across and ceil(5/2) = 3 down, so replicate 4 lands at row offset 2, column
            // offset 0.
            int maxWithinReplicates = mapping.WithinCellIndex.Count;
            int replicatesAcross = Math.Min(maxWithinReplicates, maxReplicatesAcross);
            int replicateBelow = (int)Math.Ceiling((double)maxWithinReplicates / maxReplicatesAcross);

            OutputHeaders(above, rgFirst.OffsetBy(1, topRows), rgFirst.OffsetBy(0, topRows), aboveH, replicatesAcross, ExcelVariableSource.Locations.Column);
            OutputHeaders(left, rgFirst.OffsetBy(leftCols, 0), rgFirst.OffsetBy(leftCols - 1, 0), leftH, replicateBelow, ExcelVariableSource.Locations.Row);

            var values = new object[leftH.TotalLevels * replicateBelow, aboveH.TotalLevels * replicatesAcross];

            var aboveConverter = CursorIndex.Converter.Get(aboveH, mapping.WithinCellHierarchy);
            var leftConverter = CursorIndex.Converter.Get(leftH, mapping.WithinCellHierarchy);
            var withinConverter = CursorIndex.Converter.Get(mapping.WithinCellIndex.Hierarchy, mapping.WithinCellHierarchy);

            var variable = GetVariableSource(data);
            for (int column = 0; column < aboveH.TotalLevels; ++column)
            {
                for (int row = 0; row < leftH.TotalLevels; ++row)
                {
                    for (int within = 0; within < maxWithinReplicates; ++within)
                    {
                        var index = withinConverter.Convert((CursorIndex)within, leftConverter.Convert((CursorIndex)row, aboveConverter.Convert((CursorIndex)column)));
                        var mapped = mapping.Map(index);
                        // Combinations without data are left as null, so those cells stay empty.
                        if (mapped != CursorIndex.Invalid)
                            values[row * replicateBelow + within / replicatesAcross, column * replicatesAcross + within % replicatesAcross] = variable.GetOutputValue(true, mapped);
                    }
                }
            }
            
            variable.NameRange = rgFirst.OffsetBy(0, topRows + above.Count);
            variable.WriteBackName();
            variable.DataRange = rgFirst.OffsetBy(leftCols, topRows).Resize(leftH.TotalLevels * replicateBelow, aboveH.TotalLevels * replicatesAcross);
            variable.DataRange.SetValues(values);
            variable.ApplyNumberFormat();

            variable.AttributesRange = variable.DataRange.Resize(1, 1);
            variable.Location = ExcelVariableSource.Locations.Data;

            // The counts are stored as header rows = above.Count + 1 and header columns =
            // left.Count, the shape that ScanCrosstabVariables and SetupHeaders read.
            _headerRows = leftCols;
            _headerColumns = topRows;
            Range = rgFirst.Resize(leftCols + leftH.TotalLevels * replicateBelow, topRows + aboveH.TotalLevels * replicatesAcross);
            ExpandTables();
            Range.SetAlignment(XlVAlign.xlVAlignCenter);
            Layout = Layouts.Crosstab;

            SetupHeaders();
            Store();

            return this;
        }

        /// <summary>
        /// Outputs a hierarchy (e.g., left, top) as headers variables. 
        /// </summary>
        void OutputHeaders(Variables variables, Range rgData, Range rgLabel, Hierarchy h, int replicates, ExcelVariableSource.Locations location)
        {
            var across = 1;
            var orientation = location == ExcelVariableSource.Locations.Column ? Orientation.Horizontal : Orientation.Vertical;
            List<Range> rgToMerge = new List<Range>();
            for (int i = 0; i < variables.Count; ++i)
            {
                var variable = GetVariableSource(variables[i]);

                variable.NameRange = rgLabel.OffsetBy(0, i);
                variable.WriteBackName();

                var dim = h[h.Count - 1 - i];
                // Example: if the outer variable has 2 levels with 3 levels beneath it, each of
                // its values spans 3 cells. The next variable then repeats its 3 values across = 2
                // times.
                var repeating = dim.LevelsBeneath*replicates;
                var n = dim.Dimension.Count;
                for (int j =0; j <across; ++j)
                    for (int k = 0; k < n; ++k)
                    {
                        var value = dim.Dimension.GetLevel(k);
                        var rangeValue = rgData.OffsetBy(orientation == Orientation.Horizontal ? i : (k + j * n) * repeating, orientation == Orientation.Horizontal ? (k + j * n) * repeating : i).Resize(orientation == Orientation.Horizontal ? 1 : repeating, orientation == Orientation.Horizontal ? repeating : 1);
                        rangeValue.Resize(1, 1).SetValue(variable.GetOutputValue(true, value));
                        if (repeating > 1)
                            rgToMerge.Add(rangeValue);
                    }
                    
                variable.Location = location;
                // For column headers the attributes range is the whole row of the level. For row
                // headers it is the cell above the level's column, where ScanCrosstabHeader looks
                // for names.
                variable.AttributesRange = rgData.OffsetBy(orientation == Orientation.Horizontal ? i : -1, orientation == Orientation.Horizontal ? 0 : i);
                variable.DataRange = rgData.OffsetBy(orientation == Orientation.Horizontal ? i : 0, orientation == Orientation.Horizontal ? 0 : i).Resize(orientation == Orientation.Horizontal ? 1 : across *repeating*n, orientation == Orientation.Horizontal ? across * repeating * n:1);
                variable.DataRange.HorizontalAlignment = (orientation == Orientation.Horizontal ? XlHAlign.xlHAlignCenter : XlHAlign.xlHAlignRight);
                variable.ApplyNumberFormat();

                // Column levels are numbered from 1, because level 0 of the column header is the
                // name row, matching ScanCrosstabHeader.
                variable.Index = (location == ExcelVariableSource.Locations.Column? 1 : 0)+i;
       
                across *= n;
            }
            rgToMerge.ForEach(range => range.Merge(""));
        }

        /// <summary>
        /// A variable without a source gets one through AddNewVariable, which assigns no cells.
        /// </summary>
        ExcelVariableSource GetVariableSource(Variable variable)
        {
            return (ExcelVariableSource)variable.Source ?? AddNewVariable(variable);
        }

        /// <summary>
        /// A variable without a source is given a new column to the right of the data; a variable
        /// that belongs to no dataset is added to this one. Its values are then written to the
        /// sheet.
        /// </summary>
        public Variable.IVariableSource Writeback(Variable variable)
        {
            var variableSource = (ExcelVariableSource)variable.Source ?? AllocateNewVariable(variable);
            if (variable.Dataset == null)
                Dataset.Add(variable);
            
            variableSource.WriteBack(true);
            return variableSource;
        }

        /// <summary>
        /// Add one new variable.
        /// </summary>
        public ExcelVariableSource AllocateNewVariable(Variable variable)
        {
            var maxColumns = Worksheet.MaxColumns;
            var maxRows = Worksheet.MaxRows;
            var rows = RangeIncludingTitle.RowCount;
            var cols = RangeIncludingTitle.ColumnCount;
            var addTitleRow = RangeIncludingTitle.Row > 1 ? 1 : 0;
            var addBottomRow = RangeIncludingTitle.Row+RangeIncludingTitle.RowCount < maxRows ? 1 : 0;
            // At the sheet's right edge only one column can be checked; with none left, the
            // exception points at the dataset's last column.
            var availableCols = Math.Min(2, maxColumns - (RangeIncludingTitle.Column + cols) + 1);
            if (availableCols < 1)
                throw new ApplicationExceptionWithRange("A variable cannot be added to the dataset because there are no columns available to the right of the existing dataset at " + RangeIncludingTitle.AddressA1 + ".", Range.ResizeColumns(1).OffsetBy(0,cols-1));

            var rgToTheRight = RangeIncludingTitle.OffsetBy(-addTitleRow, 0).Resize(rows +addTitleRow+addBottomRow, availableCols).OffsetBy(0, cols);
            if (rgToTheRight.CountA() > 0)
                throw new ApplicationExceptionWithRange("A variable cannot be added to the dataset because the cells " + rgToTheRight.AddressA1 + " to the right of the dataset already contain data.",Range.ResizeColumns(1).OffsetBy(0,cols));

            // The new source's name cell is one row above the first data row, and its data is the
            // full-height column just right of DataRange.
            var variableSource = new ExcelVariableSource(this, variable, DataRange.Resize(1, 1).OffsetBy(-1, cols), DataRange.ResizeColumns(1).OffsetBy(0, cols));
            _variableSources.Add(variableSource);

            Range = Range.ResizeBy(0, 1);
            ExpandTables();
            SetupHeaders();
            Store();

            return variableSource;
        }

        /// <summary>
        /// Add one new variable.
        /// </summary>
        public ExcelVariableSource AddNewVariable(Variable variable)
        {
            var variableSource = new ExcelVariableSource(this, variable);
            _variableSources.Add(variableSource);

            return variableSource;
        }

        /// <summary>
        /// Serializes this source into a worksheet custom property. The property name is allocated
        /// on the first store and reused afterwards. Sources without an id get the next counter
        /// value in hex first, so counter 10 becomes "a". Stored is raised after the flush, and the
        /// storage object is kept for RevertToPersistentState.
        /// </summary>
        public PersistentStorage Store()
        {
            if (string.IsNullOrEmpty(DatasetPropertyName))
                DatasetPropertyName = ExcelXMLPersistentStorage.AllocateUniquePropertyName(this.Worksheet, "__ai3_dataset");
            
            // allocate unique ids to variable sources.
            foreach (var varsrc in _variableSources)
                if (varsrc._id == null)
                    varsrc._id = string.Format("{0:x}", _nextVariableSourceId++);

            using (var ps = ExcelXMLPersistentStorage.Create(Worksheet, DatasetPropertyName, "Dataset", ApplicationBase.PersistVersion))
            {
                ps.Serialize(this);
                ps.Flush(); // write the properties.

                if (Stored != null)
                    Stored(this, EventArgs.Empty);

                _persistentStorage = ps;
                return ps;
            }
        }

        public event EventHandler Stored;

        public string DatasetPropertyName;
        public ExcelXMLPersistentStorage _persistentStorage;

        /// <summary>
        /// Deletes the stored property, after which IsSaved is false and the next Store allocates a
        /// new name.
        /// </summary>
        public void Remove()
        {
            ExcelXMLPersistentStorage.Remove(Worksheet, DatasetPropertyName);
            DatasetPropertyName = null;
        }

        /// <summary>
        /// Returns the first dataset stored on the sheet whose range is valid and overlaps the
        /// current region around rg, or null. Each candidate is fully restored and rescanned before
        /// the test.
        /// </summary>
        public static ExcelDatasetSource Restore(Range rg)
        {
            rg = ExpandCurrentRegion(rg);
            var wksheet = rg.Worksheet;

            foreach (var dataset_name in DiscoverDatasets(wksheet))
            {
                var dataset = Restore(wksheet, dataset_name);
                if (dataset != null)
                    if (dataset.Range.IsValid && dataset.Range.Intersects(rg))
                        return dataset;
            }
            return (ExcelDatasetSource)null;
        }

        /// <summary>
        /// Deserializes and rescans the dataset stored under propertyName, with the sheet
        /// temporarily unprotected. A missing property, a failed deserialization or a Null range
        /// gives null, and the property is deleted so later searches skip it.
        /// </summary>
        public static ExcelDatasetSource Restore(Worksheet worksheet, string propertyName)
        {
            using (TemporaryUnprotect(worksheet))
            {
                using (var ps = ExcelXMLPersistentStorage.Open(worksheet, propertyName, "Dataset", true))
                {
                    if (ps != null)
                    {
                        var ds = ps.Deserialize<ExcelDatasetSource>(null);
                        if (ds != null && !ds.Range.IsNull)
                        {
                            ds.Rescan();
                            ds.DatasetPropertyName = propertyName;
                            ds._persistentStorage = ps;
                            return ds;
                        }
                    }

                    ExcelXMLPersistentStorage.Remove(worksheet, propertyName);
                    return null;
                }
            }
        }

        /// <summary>
        /// Reloads the last stored state into this object and rescans it against the current sheet.
        /// Nothing happens if the source was never stored or restored.
        /// </summary>
        public void RevertToPersistentState()
        {
            if (_persistentStorage!=null)
            {
                _persistentStorage.RevertState();
                Rescan();
            }
        }

        /// <summary>
        /// Lazily yields the names of worksheet custom properties that look like stored datasets.
        /// </summary>
        public static IEnumerable<string> DiscoverDatasets(Worksheet wksheet)
        {
            foreach (var property in wksheet.CustomProperties)
            {
                var name = property.Name;
                if (IsDatasetName(name))
                    yield return name;
            }
        }

        /// <summary>
        /// The name must be the 14-character prefix followed only by digits; the prefix on its own
        /// also passes.
        /// </summary>
        static bool IsDatasetName(string name)
        {
            if (name.StartsWith("__ai3_dataset_"))
            {
                for (int i = 14; i < name.Length; ++i)
                    if (!Char.IsDigit(name[i]))
                        return false;
                return true;
            }
            return false;
        }
        #region DocEvents / Hooks

        /// <summary>
        /// Subscribes this object to the worksheet's COM DocEvents through its connection point, so
        /// that edits reach DocEvents.Change. The cookie is kept for AllowChanges, and a second
        /// call while connected does nothing.
        /// </summary>
        public void PreventChanges()
        {
            if (_connectionPoint == null)
            {
                using (LCID.Set())
                {
                    var icpc = (IConnectionPointContainer)this.Worksheet.COMObject;
                    {
                        var iid = typeof(DocEvents).GUID;
                        icpc.FindConnectionPoint(ref iid, out _connectionPoint);
                        if (Marshal.IsComObject(icpc))
                            Marshal.ReleaseComObject(icpc);

                        _connectionPoint.Advise(this, out _connectionPointCookie);
                    }
                }
            }
        }

        /// <summary>
        /// Ends the subscription made by PreventChanges and releases the connection point. Nothing
        /// happens when not connected.
        /// </summary>
        public void AllowChanges()
        {
            if (_connectionPoint != null)
            {
                using (LCID.Set())
                {
                    _connectionPoint.Unadvise(_connectionPointCookie);
                    if (Marshal.IsComObject(_connectionPoint))
                        Marshal.ReleaseComObject(_connectionPoint);
                    _connectionPoint = null;
                }
            }
        }

        IConnectionPoint _connectionPoint;
        int _connectionPointCookie;

        /// <summary>
        /// Called with the changed cells when the dataset's worksheet is edited while subscribed.
        /// </summary>
        public DatasetWorksheetChangedHandler DatasetWorksheetChanged;

        /// <summary>
        /// Changes made while the add-in has events disabled, as in Activate, are not forwarded.
        /// </summary>
        void DocEvents.Change(Microsoft.Office.Interop.Excel.Range Target)
        {
            if (Application.DisableEventsCount == 0 && DatasetWorksheetChanged != null)
                DatasetWorksheetChanged(new Range(Target));
        }

        void DocEvents.BeforeDoubleClick(Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel)
        { }

        void DocEvents.BeforeRightClick(Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel)
        { }

        void DocEvents.Activate()
        { }

        void DocEvents.Calculate()
        { }

        void DocEvents.Deactivate()
        { }

        void DocEvents.FollowHyperlink(Microsoft.Office.Interop.Excel.Hyperlink Target)
        { }

        void DocEvents.PivotTableAfterValueChange(Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, Microsoft.Office.Interop.Excel.Range TargetRange)
        { }

        void DocEvents.PivotTableBeforeAllocateChanges(Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        { }

        void DocEvents.PivotTableBeforeCommitChanges(Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        { }

        void DocEvents.PivotTableBeforeDiscardChanges(Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)
        { }

        void DocEvents.PivotTableChangeSync(Microsoft.Office.Interop.Excel.PivotTable Target)
        { }

        void DocEvents.PivotTableUpdate(Microsoft.Office.Interop.Excel.PivotTable Target)
        { }

        void DocEvents.SelectionChange(Microsoft.Office.Interop.Excel.Range Target)
        { }

        #endregion

        /// <summary>
        /// Two sources are the same when they share a stored property name and a worksheet. Two
        /// unsaved sources on one sheet therefore also compare equal, since both names are null.
        /// </summary>
        public bool IsSame(ExcelDatasetSource activeDataset)
        {
            return activeDataset.DatasetPropertyName == DatasetPropertyName && activeDataset.Worksheet == Worksheet;
        }

        /// <summary>
        /// The title range is grown by one cell on every side, so a cell next to the dataset also
        /// counts as inside it.
        /// </summary>
        public bool Contains(Range rg)
        {
            return Worksheet == rg.Worksheet && RangeIncludingTitle.InflateBy(1, 1, 1, 1).Intersects(rg);
        }

        /// <summary>
        /// User error that carries the range it concerns, such as the blocked column in
        /// AllocateNewVariable.
        /// </summary>
        public class ApplicationExceptionWithRange : ApplicationUserException
        {
            public Range Range;
            public ApplicationExceptionWithRange(string message, Range rg)
                : base(message)
            { Range = rg; }
        }

        public Range DatasetNameRange { get; private set; }

        public bool HasDatasetNameOnSheet
        { get { return DatasetNameRange != null; } }

        /// <summary>
        /// Valid only when a title cell exists, since it reads DatasetNameRange.Row.
        /// </summary>
        public int RowsDatasetNameAbove
        { get { return Range.Row - DatasetNameRange.Row; } }

        /// <summary>
        /// Storing the dataset name to the sheet isn't part of the dataset persistence because changing the
        /// sheet causes an infinite loop when the document changed event is fired.
        /// </summary>
        public void StoreNameToWorksheet()
        {
            if (HasDatasetNameOnSheet)
                DatasetNameRange.Value = Dataset.Name;
        }


        /// <summary>
        /// i is a 0-based case index within DataRange; returns the A1 address of that row.
        /// </summary>
        public string DescribeCase(int i)
        {
            return DataRange.OffsetRowsBy(i).ResizeRows(1).AddressA1;
        }

        /// <summary>
        /// Calculate ranges based on hide / show status.
        /// </summary>
        Range.VisibleRange[] _visibleRanges;
        /// <summary>
        /// Sum of the counts in _visibleRanges, computed along with that array.
        /// </summary>
        int _visibleRowCount;

        /// <summary>
        /// One row starting at DataRange's left edge, as wide as the whole Range.
        /// </summary>
        public Range CaseDataRange(int iCase)
        {
            return DataRange.OffsetBy(iCase, 0).Resize(1, Range.ColumnCount);
        }

        /// <summary>
        /// Yields 0-based case indices of visible data rows. A fully enumerated pass clears the
        /// cache, so the next pass reads hidden and filtered rows from the sheet again.
        /// </summary>
        public IEnumerable<int> IterateVisibleRows()
        {
            DetermineVisibleRows();

            foreach (Range.VisibleRange visibleRange in _visibleRanges)
                for (var i = 0; i < visibleRange.Count; ++i)
                    yield return visibleRange.Start + i;

            _visibleRanges = null;
        }

        /// <summary>
        /// Uses the first column with a non-zero width, because asking for the visible cells of a
        /// hidden column would find none. Excel's visible row blocks are converted to offsets from
        /// DataRange's first row, and any part above it is cut off. Example: data starting at row 5
        /// and a visible block at row 3 of 4 rows give start 0 and count 2.
        /// </summary>
        public void DetermineVisibleRows()
        {
            if (_visibleRanges == null)
            {
                var firstColumn = GetFirstVisibleColumnInDataRange();
                if (firstColumn != null && DataRange != null)
                {
                    using (TemporaryUnprotect(Worksheet))
                    {
                        var rgVisibleDataRows = firstColumn.SpecialCells(XlCellType.xlCellTypeVisible);
                        _visibleRanges = rgVisibleDataRows.VisibleRowRanges;

                        var iOffset = DataRange.Row;
                        for (int i = 0; i < _visibleRanges.Length; ++i)
                        {
                            _visibleRanges[i].Start -= iOffset;
                            if (_visibleRanges[i].Start < 0)
                            {
                                _visibleRanges[i].Count += _visibleRanges[i].Start;
                                _visibleRanges[i].Start = 0;
                            }
                        }

                        _visibleRowCount = Maths.Maths.Sum(_visibleRanges, vr => vr.Count);
                    }
                }
                else
                {
                    _visibleRowCount = 0;
                    _visibleRanges = new Range.VisibleRange[0];
                }
            }
        }

        /// <summary>
        /// Hidden columns have width 0. The search moves right, past DataRange if needed, up to the
        /// sheet's last column, and returns null when every column is hidden or there is no data.
        /// </summary>
        Range GetFirstVisibleColumnInDataRange()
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
            }
            while (rg.Column < maxColumns);

            return null;
        }


        /// <summary>
        /// Recomputes only when the cache was cleared, by DropCache, a range change or a finished
        /// IterateVisibleRows pass.
        /// </summary>
        public int VisibleRowCount
        {
            get
            {
                DetermineVisibleRows();
                return _visibleRowCount;
            }
        }

        /// <summary>
        /// Mark cells as outliers, which indicates they are not used in analysis.
        /// </summary>
        /// <param name="range"></param>
        public static void MarkUnmarkOutlier(Range range)
        {
            // Nothing is changed if any area has more than 5000 cells; a message is shown instead.
            var success = true;

            foreach (var area in range.Areas)
                if (area.Count>5000)
                {
                    IxmeRaMessageBox.Show("Include/Exclude is only intended to exclude single and small groups of observations from analysis.\n\nTo exclude large amounts of data use Filter as it is faster and allows easier selection of the data to analyse.",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }

            using (Application.DisableScreenUpdate())
            using (LCID.RestoreUserCulture())
            {

                // The first cell of each area sets the direction. If it is marked, marked cells in
                // the area are unmarked; otherwise unmarked cells are marked. Empty cells are
                // skipped, and the area's values are read once as a 1-based array.
                foreach (var area in range.Areas)
                {
                    var first = area.Resize(1, 1);
                    var firstOutlier = IsMarkedAsOutlier(first);
                    var values = area.ValueArray;
                    var rows = area.RowCount;
                    var cols = area.ColumnCount;

                    for (var i = 0; i < rows; ++i)
                        for (var j = 0; j < cols; ++j)
                        {
                            try
                            {
                                var value = values[i + 1, j + 1];
                                if (value != null)
                                {
                                    var valueStr = value as string;
                                    var isOutlier = IsMarkedAsOutlier(valueStr);
                                    if (isOutlier != !firstOutlier)
                                    {
                                        var rg = first.OffsetBy(i, j);
                                        if (isOutlier)
                                        {
                                            // Unmarking removes the brackets and tries to restore
                                            // the text as a formula. For text starting with "=", a
                                            // second attempt is made with the other flag, and the
                                            // plain text is written if that fails too.
                                            var str = valueStr.Substring(1, valueStr.Length - 2);

                                            if (!rg.SetFormulaIndicateSuccess(str, true))
                                            {
                                                if (str.Length>0 && str[0]=='=')
                                                {
                                                    if (!rg.SetFormulaIndicateSuccess(str, false))
                                                    {
                                                        rg.Value = str;
                                                    }
                                                }

                                            }
                                        }
                                        else
                                        {
                                            var isFormula = rg.IsFormula;
                                            // Marking writes the formula text, a number's string
                                            // form, or the shown text inside brackets, so 12.5
                                            // becomes "[12.5]". Cells showing "." or "*" are left
                                            // alone unless they hold a formula, and numbers and
                                            // formulas with general alignment are right-aligned so
                                            // they keep their look as text.
                                            var str = isFormula ? rg.Formula : (value is double ? value.ToString() : rg.Text);

                                            if (isFormula || str != "." && str != "*")
                                            {
                                                if (rg.HorizontalAlignment == XlHAlign.xlHAlignGeneral)
                                                    if (isFormula || !(value is string))
                                                        rg.HorizontalAlignment = XlHAlign.xlHAlignRight;

                                                rg.Value = string.Format("[{0}]", str);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {	// catch so it's possible to mark outliers on ranges with array formula
                                // A failure on one cell does not stop the rest; a single message
                                // afterwards reports that some cells were left unchanged.
                                success = false;
                            }
                        }
                }
            }

            if (!success)
                IxmeRaMessageBox.Show("Some cells could not be modified because they contain non-editable values such as arrays.",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);

        }

        public static bool IsMarkedAsOutlier(Range rgCell)
        {
            var valueStr = rgCell.Value2 as string;
            return IsMarkedAsOutlier(valueStr);
        }

        private static bool IsMarkedAsOutlier(string str)
        {
            // A string of at least two characters that starts with '[' and ends with ']' counts as
            // marked, so "[]" counts too.
            return str != null && str.Length >= 2 && str[0] == '[' && str[str.Length - 1] == ']';
        }

        /// <summary>
        /// User-facing error raised when filter conditions cannot be saved or reapplied.
        /// </summary>
        public class ExcelFilterException : ApplicationUserException
        {
            public ExcelFilterException(string strMessage, Exception inner=null)
                : base(strMessage, inner)
            { }
        }
    }
}
