/*
 * Turns a report definition into a document of evaluated blocks that a renderer writes. Update
 * fetches the definition through the static GetReportDefinition hook, keyed by the controller's
 * type or else the analysis's type. Evaluate builds a chain of value scopes over the analysis and
 * its controller. EvaluateBlock then walks sections, tables, crosstabs and charts recursively,
 * entering a child scope for each value so that member paths resolve against the nearest object
 * first. A hidden block or a null value drops its block, and collections repeat sections, table
 * rows and chart layout cells once for each element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// The report of an analysis (Analysis.Report).
    /// </summary>
    public partial class Report
    {
        public Report(Analysis analysis)
        {
            Analysis = analysis;
        }

        public Analysis Analysis { get; }

        /// <summary>
        /// Gives the report definition of an analysis controller type; the add-in sets it.
        /// </summary>
        public static Func<Type, ReportDefinition> GetReportDefinition { get; set; }

        /// <summary>
        /// What writes the report out (the add-in attaches a WorksheetReport).
        /// </summary>
        public ReportRenderer Renderer { get; set; }

        /// <summary>
        /// The definition of the analysis's controller type (the analysis's own type when it has no
        /// controller).
        /// </summary>
        public ReportDefinition Definition
        {
            get
            {
                // Without a hook, no definition exists, so Evaluate returns null and Update
                // renders nothing.
                if (GetReportDefinition == null)
                    return null;
                return GetReportDefinition(Analysis._Controller != null ? Analysis._Controller.GetType() : Analysis.GetType());
            }
        }

        /// <summary>
        /// Evaluates the definition against the analysis and hands the result to the renderer.
        /// </summary>
        public void Update()
        {
            // Definition calls the hook on every access, so a hook replaced between updates takes
            // effect on the next one.
            Document document = Evaluate(Definition);
            // A missing renderer or definition leaves the report unrendered without raising an
            // error.
            if (Renderer != null && document != null)
                Renderer.Render(document);
        }

        /// <summary>
        /// Evaluates a definition against the analysis: what a renderer writes.
        /// </summary>
        public Document Evaluate(ReportDefinition definition)
        {
            if (definition == null)
                return null;
            // Paths are looked up on the analysis, then on its controller (e.g. "{Model}").
            Expression controller = Analysis._Controller == null ? null : new ValueExpression(Analysis._Controller);
            // GetDyanmicMemberValue travels with this scope, and Enter passes it on to every child
            // scope below it.
            Expression scope = new ValueExpression(controller, Analysis, Analysis.GetDyanmicMemberValue);
            Document document = new Document
            {
                Title = scope.Substitute(definition.Title),
                Tab = scope.Substitute(definition.Tab)
            };
            // Each top-level section starts at depth 1. One definition can yield several sections
            // when its value is a collection, and none when it has no blocks. The cast holds
            // because EvaluateBlock builds a Section for a section definition.
            foreach (ReportDefinition.Section section in definition.Sections)
                foreach (Block block in EvaluateBlock(section, scope, 1))
                    document.Sections.Add((Section)block);
            return document;
        }

        #region Blocks

        /// <summary>
        /// Runs as an iterator, so nothing is computed until the caller enumerates it: first the
        /// Visible expression (true when absent), then the Value path, then one block per value,
        /// chosen by the definition's type.
        /// </summary>
        private IEnumerable<Block> EvaluateBlock(ReportDefinition.Block definition, Expression scope, int depth)
        {
            // A hidden block's value is not computed.
            if (definition == null || !scope.EvaluateBool(definition.Visible, true))
                yield break;
            // An empty Value path gives the current scope's object, so a block without a path
            // works on its parent's value.
            object value = Evaluate(definition.Value, scope);
            if (value == null)
                yield break;
            // A section whose value is a collection is repeated for each element.
            IEnumerable<object> values = definition is ReportDefinition.Section && !string.IsNullOrEmpty(definition.Value) ? Elements(value) : new[] { value };
            foreach (object v in values)
            {
                // Each repetition gets its own child scope, so its paths resolve against that
                // element before the enclosing objects.
                Expression blockScope = Enter(scope, v);
                Block block = null;
                if (definition is ReportDefinition.Section)
                    block = EvaluateSection((ReportDefinition.Section)definition, blockScope, depth);
                else if (definition is ReportDefinition.Table)
                    block = EvaluateTable((ReportDefinition.Table)definition, blockScope);
                else if (definition is ReportDefinition.Crosstab)
                    block = EvaluateCrosstab((ReportDefinition.Crosstab)definition, blockScope);
                else if (definition is ReportDefinition.Chart)
                    block = EvaluateChart((ReportDefinition.Chart)definition, blockScope);
                // A block builder that found nothing to show returns null, and so does a
                // definition type none of the branches handle; either way no block is yielded.
                if (block == null)
                    continue;
                block.Definition = definition;
                block.Id = definition.Id;
                // The label is substituted in the element's scope, so it can name members of the
                // element it heads.
                block.Label = blockScope.Substitute(definition.Label);
                block.Value = v;
                yield return block;
            }
        }

        private Section EvaluateSection(ReportDefinition.Section definition, Expression scope, int depth)
        {
            // The depth is recorded on the section itself, while a labelled section's children are
            // evaluated one level deeper.
            Section section = new Section { Depth = depth, Subtitle = scope.Substitute(definition.Subtitle) };
            // A titled section puts its blocks one level deeper.
            int childDepth = string.IsNullOrEmpty(definition.Label) ? depth : depth + 1;
            foreach (ReportDefinition.Block block in definition.All)
                section.Blocks.AddRange(EvaluateBlock(block, scope, childDepth));
            // Returning null for an empty section lets EvaluateBlock drop it, so a section whose
            // children are all hidden or null disappears, and this carries up through nested
            // sections.
            return section.Blocks.Count > 0 ? section : null;
        }

        private Table EvaluateTable(ReportDefinition.Table definition, Expression scope)
        {
            Table table = new Table { Orientation = definition.Orientation };
            Format tableFormat = ResolveFormat(definition.Format, scope, Format.None);
            // Column visibility is decided once in the table's scope rather than per row, so every
            // row gets the same cells in the same order.
            List<ReportDefinition.Table.Column> columns = definition.Columns.Where(c => c != null && scope.EvaluateBool(c.Visible, true)).ToList();

            foreach (ReportDefinition.Table.Row rowDefinition in definition.IteratorRowsOrDummy)
            {
                if (rowDefinition == null || !scope.EvaluateBool(rowDefinition.Visible, true))
                    continue;
                // A hidden row definition, or one whose value is null, adds no rows.
                object rowValue = Evaluate(rowDefinition.Value, scope);
                if (rowValue == null)
                    continue;
                // A row whose value is a collection gives one row for each element.
                List<object> elements = Elements(rowValue).ToList();
                for (int index = 0; index < elements.Count; index++)
                {
                    Expression rowScope = Enter(scope, elements[index]);
                    if (rowDefinition.AdditionalValues != null)
                        foreach (ReportDefinition.AdditionalValue additional in rowDefinition.AdditionalValues)
                            if (additional != null)
                            {
                                // A collection beside a collection of rows gives each row its element.
                                object additionalValue = Evaluate(additional.Value, rowScope);
                                // Item gives null past the end or for a non-collection, and then
                                // the whole value is bound instead; for example, rows [a, b, c]
                                // beside [1, 2] give rows a and b the values 1 and 2, and row c
                                // the whole list [1, 2].
                                if (IsCollection(rowValue))
                                    additionalValue = Item(additionalValue, index) ?? additionalValue;
                                // The named value is attached to this row's scope only, so each
                                // row sees its own element and no other row is affected.
                                rowScope.AddNamedValue(additional.Name, new ValueExpression(rowScope, additionalValue));
                            }

                    Row row = new Row
                    {
                        Definition = rowDefinition,
                        Value = elements[index],
                        Label = rowScope.Substitute(rowDefinition.Label),
                        Title = rowScope.Substitute(rowDefinition.Title),
                        IsTotal = rowDefinition.IsTotal
                    };
                    foreach (ReportDefinition.Table.Column column in columns)
                        row.Cells.Add(EvaluateCell(column, rowDefinition, row, rowScope, tableFormat));
                    table.Rows.Add(row);
                }
            }
            // A table whose row definitions gave no rows is dropped.
            if (table.Rows.Count == 0)
                return null;
            // A table of one unlabelled row (no row definitions) is shown only when a cell has a value.
            if (definition.Rows.Count == 0 && table.Rows.All(r => r.Cells.All(c => c.Value == null)))
                return null;

            // Columns are checked from the last index back, so removing one does not shift the
            // columns still to be checked. Cell indexes match column indexes because every row
            // received one cell per column, in order.
            for (int i = columns.Count - 1; i >= 0; i--)
            {
                if (columns[i].DropColumnIfEmpty && table.Rows.All(r => r.Cells[i].Value == null))
                {
                    columns.RemoveAt(i);
                    foreach (Row row in table.Rows)
                        row.Cells.RemoveAt(i);
                }
            }
            // Column headers are built only after the empty columns are dropped, and their labels
            // are substituted in the table's scope, not in a row's.
            foreach (ReportDefinition.Table.Column column in columns)
                table.Columns.Add(new Column { Definition = column, Label = scope.Substitute(column.Label) });
            return table;
        }

        private Cell EvaluateCell(ReportDefinition.Table.Column column, ReportDefinition.Table.Row rowDefinition, Row row, Expression scope, Format tableFormat)
        {
            // "RowLabel" is the row's own label.
            object value = column.Value == "RowLabel" ? row.Label : Evaluate(column.Value, scope);
            // Format is relative to the row's format, which is relative to the cell's (or the table's).
            Format format = ResolveFormat(column.CellFormat, scope, tableFormat);
            // Each step applies a SimpleFormat name on top of the format so far, while a custom
            // string, or a Format given by a path, replaces it outright.
            format = ResolveFormat(rowDefinition.Format, scope, format);
            format = ResolveFormat(column.Format, scope, format);

            Cell cell = new Cell { Value = value, Format = format, StylesMapName = column.StylesMapName };
            // The selector index decides which of the column's notes apply. A note with a negative
            // SelectorIndex applies to every cell; any other note applies only where the selector
            // gave the same index.
            if (!string.IsNullOrEmpty(column.Selector) && scope.EvaluateBool(column.SelectorAppliesWhen, true))
                cell.SelectorIndex = ToIndex(Evaluate(column.Selector, scope));
            // A null value gives empty text with no prefix; the prefix goes only before a
            // formatted value.
            cell.Text = value == null ? "" : column.Prefix + FormatValue(value, format);
            if (column.Notes != null)
                foreach (ReportDefinition.Table.Note note in column.Notes)
                    if (note != null && (note.SelectorIndex < 0 || note.SelectorIndex == cell.SelectorIndex) && scope.EvaluateBool(note.Visible, true))
                        cell.Notes.Add(new Note
                        {
                            Text = scope.Substitute(note.Text),
                            Symbol = note.Symbol,
                            Attached = note.Attached,
                            Index = string.IsNullOrEmpty(note.Index) ? null : Evaluate(note.Index, scope)
                        });
            return cell;
        }

        private Crosstab EvaluateCrosstab(ReportDefinition.Crosstab definition, Expression scope)
        {
            // The scope's value is the table whose elements fill the grid.
            object table = scope.Value;
            Crosstab crosstab = new Crosstab
            {
                RowsLabel = scope.Substitute(definition.Rows.Label),
                ColumnsLabel = scope.Substitute(definition.Columns.Label),
                LabelsOnFirstOnly = definition.LabelsOnFirstOnly,
                ApplyFillStyle = scope.EvaluateBool(definition.ApplyFillStyle, false)
            };
            // Levels and Totals append to the crosstab's Rows and Columns. Row totals add one
            // extra column and column totals one extra row, so below j >= columns.Count marks the
            // total column and i >= rows.Count marks the total row.
            List<object> rows = Levels(definition.Rows, scope, crosstab.Rows);
            List<object> columns = Levels(definition.Columns, scope, crosstab.Columns);
            List<object> rowTotals = Totals(definition.Rows, scope, crosstab.Columns);
            List<object> columnTotals = Totals(definition.Columns, scope, crosstab.Rows);
            // With no levels on either side, the crosstab is dropped.
            if (crosstab.Rows.Count == 0 || crosstab.Columns.Count == 0)
                return null;

            // Cell definitions are filtered once, so every grid position holds one entry per
            // visible definition, in the same order as CellLabels.
            List<ReportDefinition.Crosstab.CrosstabCell> cells = definition.Cells.Where(c => c != null && scope.EvaluateBool(c.Visible, true)).ToList();
            crosstab.CellLabels.AddRange(cells.Select(c => scope.Substitute(c.Label)));
            // Additional values are evaluated once, in the crosstab's scope, and then indexed per
            // cell below.
            Dictionary<string, object> additionalValues = new Dictionary<string, object>();
            if (definition.AdditionalValues != null)
                foreach (ReportDefinition.AdditionalValue additional in definition.AdditionalValues)
                    if (additional != null)
                        additionalValues[additional.Name] = Evaluate(additional.Value, scope);

            Format crosstabFormat = ResolveFormat(definition.Format, scope, Format.None);
            // Cells is a grid of lists: each position holds one Cell, or null, per visible cell
            // definition.
            crosstab.Cells = new List<Cell>[crosstab.Rows.Count, crosstab.Columns.Count];
            for (int i = 0; i < crosstab.Rows.Count; i++)
                for (int j = 0; j < crosstab.Columns.Count; j++)
                {
                    bool rowTotal = j >= columns.Count, columnTotal = i >= rows.Count;
                    // The corner where the total row meets the total column stays null.
                    if (rowTotal && columnTotal)
                        continue;
                    // A cell of the grid is the table's element at (i, j), a total cell is the
                    // total's element; additional values give theirs likewise.
                    object element = rowTotal ? Item(rowTotals, i) : columnTotal ? Item(columnTotals, j) : Item(table, i, j);
                    // When the position has no element, the cell's scope falls back to the whole
                    // table.
                    Expression cellScope = Enter(scope, element ?? table);
                    foreach (KeyValuePair<string, object> additional in additionalValues)
                        cellScope.AddNamedValue(additional.Key, new ValueExpression(cellScope, rowTotal || columnTotal ? additional.Value : Item(additional.Value, i, j) ?? additional.Value));

                    List<Cell> values = new List<Cell>();
                    foreach (ReportDefinition.Crosstab.CrosstabCell cellDefinition in cells)
                    {
                        // A definition hidden on totals still takes a null slot, so the slots stay
                        // aligned with CellLabels.
                        if (rowTotal && !cellDefinition.showOnRowTotal || columnTotal && !cellDefinition.showOnColumnTotal)
                        {
                            values.Add(null);
                            continue;
                        }
                        object value;
                        // An empty Value path shows the element itself.
                        if (string.IsNullOrEmpty(cellDefinition.Value))
                            value = element;
                        else if (element != null)
                            value = Evaluate(cellDefinition.Value, cellScope);
                        else if (!rowTotal && !columnTotal)
                            // The table has no elements: the value is a matrix of the table's shape.
                            value = Item(Evaluate(cellDefinition.Value, cellScope), i, j);
                        else
                            value = null;
                        // A cell definition's format is applied on top of the crosstab's format.
                        Format format = ResolveFormat(cellDefinition.Format, cellScope, crosstabFormat);
                        values.Add(new Cell
                        {
                            Value = value,
                            Format = format,
                            Text = value == null ? "" : FormatValue(value, format),
                            FillStyle = crosstab.ApplyFillStyle ? Evaluate(cellDefinition.FillStyle, cellScope) : null
                        });
                    }
                    crosstab.Cells[i, j] = values;
                }
            return crosstab;
        }

        /// <summary>
        /// Evaluated levels come first, each labelled with its value's text. Fixed levels follow,
        /// each with a null entry, so the returned list stays index-aligned with the Level list it
        /// fills.
        /// </summary>
        private List<object> Levels(ReportDefinition.Crosstab.Dimension dimension, Expression scope, List<Level> levels)
        {
            List<object> objects = new List<object>();
            if (!string.IsNullOrEmpty(dimension.Levels))
                objects.AddRange(Elements(Evaluate(dimension.Levels, scope) ?? new object[0]));
            levels.AddRange(objects.Select(o => new Level { Label = FormatValue(o, Format.None) }));
            foreach (ReportDefinition.Crosstab.Dimension.FixedLevel level in dimension.FixedLevels)
                if (level != null)
                {
                    objects.Add(null);
                    levels.Add(new Level { Label = scope.Substitute(level.Label) });
                }
            return objects;
        }

        /// <summary>
        /// The totals of a dimension's levels (one each), shown as a last level of the other
        /// dimension; null when the dimension has none or they are hidden.
        /// </summary>
        private List<object> Totals(ReportDefinition.Crosstab.Dimension dimension, Expression scope, List<Level> otherLevels)
        {
            // The returned list is indexed by the other dimension's position in EvaluateCrosstab;
            // for example, row totals are read by row index i.
            if (!dimension.HasTotals || !scope.EvaluateBool(dimension.TotalsVisible, true))
                return null;
            List<object> totals = Elements(Evaluate(dimension.Totals, scope) ?? new object[0]).ToList();
            // The other dimension gets a single Total level, however many totals there are.
            otherLevels.Add(new Level { Label = "Total", IsTotal = true });
            return totals;
        }

        private Chart EvaluateChart(ReportDefinition.Chart definition, Expression scope)
        {
            Chart chart = new Chart
            {
                XLabel = scope.Substitute(definition.XLabel),
                YLabel = scope.Substitute(definition.YLabel),
                Root = EvaluateChartCell(definition.Root, scope, null)
            };
            // A chart without a root cell is dropped.
            if (chart.Root == null)
                return null;
            if (definition.Notes != null)
                chart.Notes.AddRange(definition.Notes.Where(n => n != null).Select(n => scope.Substitute(n.Text)));
            return chart;
        }

        /// <summary>
        /// Recursive: each child cell is evaluated with this cell as its parent. A hidden cell, or
        /// one whose value is null, returns null, and the callers pass that null on to cell.Add.
        /// </summary>
        private Chart.PlotCell EvaluateChartCell(ReportDefinition.Chart.ChartCell definition, Expression scope, Chart.PlotCell container)
        {
            if (definition == null || !scope.EvaluateBool(definition.Visible, true))
                return null;
            object value = Evaluate(definition.Value, scope);
            if (value == null)
                return null;
            Expression cellScope = Enter(scope, value);
            Chart.PlotCell cell = new Chart.PlotCell { Definition = definition, Value = value, Parent = container };
            // A layout whose value is a collection lays its cells out once for each element.
            IEnumerable<object> elements = !string.IsNullOrEmpty(definition.Value) ? Elements(value) : new[] { value };

            if (definition is ReportDefinition.Chart.ChartCellFlowLayout || definition is ReportDefinition.Chart.ChartCellListLayout)
            {
                ReportDefinition.Chart.ChartCell[] cells = definition is ReportDefinition.Chart.ChartCellFlowLayout
                    ? ((ReportDefinition.Chart.ChartCellFlowLayout)definition).Cells
                    : ((ReportDefinition.Chart.ChartCellListLayout)definition).Cells;
                // Each element's child scope is entered from the outer scope, not from cellScope,
                // so children see the element directly, with the collection's enclosing objects
                // behind it.
                foreach (object element in elements)
                    foreach (ReportDefinition.Chart.ChartCell child in cells)
                        cell.Add(cell.Cells, EvaluateChartCell(child, Enter(scope, element), cell));
            }
            else if (definition is ReportDefinition.Chart.ChartCellGridLayout)
            {
                // The rows of the grid are the elements, its columns theirs.
                foreach (object row in elements)
                {
                    // Each row is split into its elements, and a row that is not a collection
                    // counts as one column. GridColumns keeps the widest row's count: rows of 3, 2
                    // and 4 elements give 4.
                    List<object> columns = Elements(row).ToList();
                    cell.GridColumns = Math.Max(cell.GridColumns, columns.Count);
                    foreach (object element in columns)
                        cell.Add(cell.Cells, EvaluateChartCell(((ReportDefinition.Chart.ChartCellGridLayout)definition).Cell, Enter(scope, element), cell));
                }
            }
            else if (definition is ReportDefinition.Chart.ChartCellWithEdgesLayout)
            {
                ReportDefinition.Chart.ChartCellWithEdgesLayout edges = (ReportDefinition.Chart.ChartCellWithEdgesLayout)definition;
                // The centre and the edge cells all share the cell's scope rather than getting one
                // scope per element.
                cell.Add(cell.Cells, EvaluateChartCell(edges.CentreCell, cellScope, cell));
                if (edges.CellsRight != null)
                    foreach (ReportDefinition.Chart.ChartCell child in edges.CellsRight.Cells)
                        cell.Add(cell.Right, EvaluateChartCell(child, cellScope, cell));
                if (edges.CellsAbove != null)
                    foreach (ReportDefinition.Chart.ChartCell child in edges.CellsAbove.Cells)
                        cell.Add(cell.Above, EvaluateChartCell(child, cellScope, cell));
            }

            foreach (ReportDefinition.Chart.ChartCell.ChartCellPlot plot in definition.Plots)
            {
                if (plot == null || !cellScope.EvaluateBool(plot.Visible, true))
                    continue;
                object plotValue = Evaluate(plot.Value, cellScope);
                // A plot of another type than the definition names is left out.
                if (plotValue == null || !string.IsNullOrEmpty(plot.Type) && plot.ResolvedType != null && !plot.ResolvedType.IsInstanceOfType(plotValue))
                    continue;
                cell.Plots.Add(new Chart.CellPlot
                {
                    Definition = plot,
                    Plot = plotValue,
                    Cell = cell,
                    Orientation = plot.Orientation,
                    Legend = plot.Legend,
                    ShowXAxisState = plot.XAxis.Visible,
                    ShowYAxisState = plot.YAxis.Visible
                });
                // Each plot's XAxis and YAxis members are added to the cell's edges; the entry is
                // null when the plot has no public instance property or field of that name.
                cell.XEdge.Axes.Add(MemberValue(plotValue, "XAxis"));
                cell.YEdge.Axes.Add(MemberValue(plotValue, "YAxis"));
            }
            // OmitIfEmpty drops a cell that has no plots and whose child entries are all null;
            // without it, an empty cell is kept.
            if (definition.OmitIfEmpty && cell.Plots.Count == 0 && cell.Cells.All(c => c == null))
                return null;
            return cell;
        }

        #endregion

        #region Values

        private Expression Enter(Expression scope, object value)
        {
            // The child scope's object is value and its parent is scope, which is what makes path
            // lookups fall back outward.
            return new ValueExpression(scope, value, Analysis.GetDyanmicMemberValue);
        }

        /// <summary>
        /// The value of a member path (e.g. "Rates.FP.Proportion", "Test as Normality.ShapiroWilkTest")
        /// from the scope's object, then from the enclosing ones; an empty path is the object itself,
        /// a member the object lacks is null.
        /// </summary>
        private static object Evaluate(string path, Expression scope)
        {
            if (string.IsNullOrEmpty(path))
                return scope.Value;
            // When Parse returns no expression the value is null, and the callers then drop the
            // block, row or plot.
            Expression expression = scope.Parse(path, true);
            return expression == null ? null : expression.Value;
        }

        /// <summary>
        /// A format: a SimpleFormat name (relative to the outer format where it is one of the
        /// Variable ones), a .NET format string ("{0:g7}"), or a path giving a Format.
        /// </summary>
        private static Format ResolveFormat(string format, Expression scope, Format outer)
        {
            // The checks run in order: empty keeps the outer format; a SimpleFormat name, or a
            // number Enum.TryParse accepts, refines outer; text containing "{0" becomes a custom
            // format; anything else is a path, whose SimpleFormat refines outer and whose Format
            // replaces it unless it is Format.None with no custom string.
            if (string.IsNullOrEmpty(format))
                return outer;
            SimpleFormat simpleFormat;
            if (Enum.TryParse(format, out simpleFormat))
                return outer.ApplyRelative(simpleFormat);
            if (format.Contains("{0"))
                return new Format(SimpleFormat.None, format);
            object value = Evaluate(format, scope);
            if (value is SimpleFormat)
                return outer.ApplyRelative((SimpleFormat)value);
            if (value is Format && ((Format)value != Format.None || ((Format)value).HasCustomFormat))
                return (Format)value;
            return outer;
        }

        private static string FormatValue(object value, Format format)
        {
            // A p-value is shown in its own format, whatever the column's.
            if (value is PValue)
                return PValueText(((PValue)value).p);
            // A custom format overrides the SimpleFormat, and a float is widened to double only on
            // the SimpleFormat route.
            if (format.HasCustomFormat)
                return string.Format(format.CustomFormat, value);
            if (value is float)
                value = (double)(float)value;
            return FormatExtensions.ToString(value, format);
        }

        /// <summary>
        /// A p-value to 4 decimal places, "&lt;0.0001" below 0.0001 and "-" for none: the text of
        /// the add-in's p-value format.
        /// </summary>
        private static string PValueText(double p)
        {
            if (double.IsNaN(p))
                return "-";
            // The cutoff text uses the current culture's decimal separator to match p.ToString;
            // with "." as the separator, 0.00004 gives "<0.0001" and 0.04321 gives "0.0432".
            return p < 0.0001 ? "<0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0001" : p.ToString("0.0000", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The index a selector gives: a bool is 0 or 1, a number or enum its value, anything else none (-1).
        /// </summary>
        private static int ToIndex(object value)
        {
            if (value is bool)
                return (bool)value ? 1 : 0;
            // Other numeric types, such as double, uint or ulong, give -1.
            if (value is Enum || value is int || value is long || value is short || value is byte)
                return Convert.ToInt32(value);
            return -1;
        }

        private static bool IsCollection(object value)
        {
            // Strings are enumerable, but they count as single values so that a text is never
            // split into characters.
            return value is IEnumerable && !(value is string);
        }

        private static IEnumerable<object> Elements(object value)
        {
            return IsCollection(value) ? ((IEnumerable)value).Cast<object>() : new[] { value };
        }

        /// <summary>
        /// The element at index of a list or other collection; null when value is not one.
        /// </summary>
        private static object Item(object value, int index)
        {
            if (!IsCollection(value))
                return null;
            // ElementAtOrDefault returns null for an index outside the collection; it enumerates
            // from the start on each call.
            return ((IEnumerable)value).Cast<object>().ElementAtOrDefault(index);
        }

        /// <summary>
        /// The element (row, column) of a two-dimensional array, an object with a [int, int]
        /// indexer, or a list of lists; null when value is none of them.
        /// </summary>
        private static object Item(object value, int row, int column)
        {
            if (value == null)
                return null;
            Array array = value as Array;
            // A two-dimensional array gives null outside its bounds. An array of any other rank is
            // read as a list of lists, so its row must itself be a collection.
            if (array != null)
                return array.Rank == 2 ? (row < array.GetLength(0) && column < array.GetLength(1) ? array.GetValue(row, column) : null)
                                       : Item(Item(array, row), column);
            // The first public property with exactly two int index parameters serves as the
            // indexer, such as a matrix type's this[int, int].
            PropertyInfo indexer = value.GetType().GetProperties().FirstOrDefault(p =>
            {
                ParameterInfo[] parameters = p.GetIndexParameters();
                return parameters.Length == 2 && parameters.All(a => a.ParameterType == typeof(int));
            });
            if (indexer != null)
                return indexer.GetValue(value, new object[] { row, column });
            // Failing that, the value is read as a list of lists, and a row that is not a
            // collection gives null.
            object line = Item(value, row);
            return IsCollection(line) ? Item(line, column) : null;
        }

        private static object MemberValue(object value, string name)
        {
            // Only public instance properties and fields are searched, and the first match is
            // read; value must not be null, since its type is taken.
            MemberInfo member = value.GetType().GetMember(name, MemberTypes.Property | MemberTypes.Field, BindingFlags.Public | BindingFlags.Instance).FirstOrDefault();
            return member == null ? null : member.GetMemberValue(value);
        }

        #endregion
    }
}
