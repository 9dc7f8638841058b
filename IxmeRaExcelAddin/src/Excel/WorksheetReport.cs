using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Testing;
using XlBordersIndex = Microsoft.Office.Interop.Excel.XlBordersIndex;
using XlHAlign = Microsoft.Office.Interop.Excel.XlHAlign;
using XlLineStyle = Microsoft.Office.Interop.Excel.XlLineStyle;
using Alignments = IxmeRa.Analyses.ReportDefinition.Table.Column.Alignments;

namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// Writes an analysis' evaluated report onto the report's worksheet, top to bottom from A1: the
    /// title, the sections, the tables, the crosstabs and the charts. The add-in attaches one to an
    /// analysis as <c>analysis.Report.Renderer = new WorksheetReport(worksheet)</c>; Report.Update
    /// then writes it. The worksheet is the report's own: writing again clears the rows written
    /// before and deletes the sheet's charts, so what is written replaces what was there.
    /// </summary>
    public class WorksheetReport : ReportRenderer, IReportAllocateData
    {
        /// <summary>
        /// Chart data goes in hidden columns from this one on, one column for each series range.
        /// </summary>
        public const int DataColumn = 256;

        // A plot cell's size in points when its definition gives none.
        const double DefaultPlotWidth = 360, DefaultPlotHeight = 216;

        readonly List<KeyValuePair<string, FixedRange>> _views = new List<KeyValuePair<string, FixedRange>>();
        readonly List<Placed> _placed = new List<Placed>();
        int _row;
        int _lastRow;
        int _dataColumn;

        public WorksheetReport(Worksheet worksheet)
        {
            Worksheet = worksheet;
        }

        /// <summary>
        /// The worksheet the report is written on.
        /// </summary>
        public Worksheet Worksheet { get; private set; }

        /// <summary>
        /// The id of the report part (section, table, crosstab or chart with an id) under the active
        /// cell of the report's worksheet, the innermost where parts nest: the part of the analysis's
        /// task pane to show. Null when the report's worksheet is not active or the cell lies in no
        /// such part.
        /// </summary>
        public string ActiveView
        {
            get
            {
                if (Worksheet.IsNull || Application.Instance == null || Application.Instance.ActiveWorksheet != Worksheet)
                    return null;
                FixedRange active = new FixedRange(Application.Instance.ActiveCell);
                return _views.Where(v => v.Value.Contains(active))
                             .OrderBy(v => v.Value.Rows)
                             .Select(v => v.Key)
                             .FirstOrDefault();
            }
        }

        public override void Render(Report.Document document)
        {
            Verify.Assert(!Worksheet.IsNull, "A report needs a worksheet");
            // Merging cells of equal value would otherwise ask whether to keep only the first.
            using (Application.DisableEvents())
            using (Application.DisableAlerts())
            using (Application.DisableScreenUpdate(true))
            {
                Clear();
                if (!Created && !string.IsNullOrEmpty(document.Tab) && Worksheet.Name != document.Tab)
                    Worksheet.SetNameUnique(document.Tab);

                _row = 1;
                if (!string.IsNullOrEmpty(document.Title))
                {
                    ApplyText(SetText(Cell(_row, 1), document.Title), Style == null ? null : Style.Header.HeaderTitle.Text);
                    _row += 2;
                }
                foreach (Report.Section section in document.Sections)
                    WriteBlock(section);
                _lastRow = _row;
                Created = true;
            }
        }

        /// <summary>
        /// Space for a chart series' data: the next hidden data column, cRows rows from the top.
        /// </summary>
        public Range AllocateData(int cRows)
        {
            Range column = Cell(1, DataColumn + _dataColumn++);
            column.EntireColumn.SetColumnWidth(0);
            return column.Resize(Math.Max(1, cRows), 1);
        }

        static StyleDefinition Style
        {
            get { return StyleDefinition.Current; }
        }

        #region Layout

        /// <summary>
        /// Removes what was written: the rows written (or used) are cleared, the charts deleted.
        /// </summary>
        void Clear()
        {
            Range used = Worksheet.UsedRange;
            int last = Math.Max(_lastRow, used.Row + used.RowCount - 1);
            if (last > 0)
                Worksheet.Range("1:" + last).Clear();
            foreach (Microsoft.Office.Interop.Excel.Shape shape in Worksheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().ToList())
                shape.Delete();
            _views.Clear();
            _dataColumn = 0;
        }

        Range Cell(int row, int column)
        {
            return Worksheet.Range("A1").OffsetBy(row - 1, column - 1);
        }

        void WriteBlock(Report.Block block)
        {
            int start = _row;
            if (block is Report.Section)
                WriteSection((Report.Section)block);
            else
            {
                if (!string.IsNullOrEmpty(block.Label))
                    ApplyText(SetText(Cell(_row++, 1), block.Label), Style == null ? null : Style.Section.SubTitle.Text);
                if (block is Report.Table)
                    WriteTable((Report.Table)block);
                else if (block is Report.Crosstab)
                    WriteCrosstab((Report.Crosstab)block);
                else if (block is Report.Chart)
                    WriteChart((Report.Chart)block);
            }
            if (!string.IsNullOrEmpty(block.Id) && _row > start)
                _views.Add(new KeyValuePair<string, FixedRange>(block.Id, new FixedRange(Cell(start, 1).Resize(_row - start, DataColumn - 1))));
        }

        void WriteSection(Report.Section section)
        {
            if (!string.IsNullOrEmpty(section.Label))
                ApplyText(SetText(Cell(_row++, 1), section.Label).SetIndent(section.Depth - 1), Style == null ? null : Style.Section.Title.Text);
            if (!string.IsNullOrEmpty(section.Subtitle))
                ApplyText(SetText(Cell(_row++, 1), section.Subtitle).SetIndent(section.Depth - 1), Style == null ? null : Style.Section.SubTitle.Text);
            foreach (Report.Block block in section.Blocks)
                WriteBlock(block);
        }

        #endregion

        #region Tables

        /// <summary>
        /// A horizontal table has a header row of column labels and a row for each of its rows (a
        /// column spanning several grid columns is merged across them); a vertical one lists the
        /// column labels down its first column, with a column of values for each row. Notes that
        /// are not attached to their cell are listed below the table, marked by their symbol.
        /// </summary>
        void WriteTable(Report.Table table)
        {
            bool vertical = table.Orientation == ReportDefinition.Table.Orientations.vertical;
            int top = _row;
            // A column's position across the grid; vertically each column takes one row.
            List<int> positions = new List<int>();
            int width = 0;
            foreach (Report.Column column in table.Columns)
            {
                positions.Add(width);
                width += vertical ? 1 : Math.Max(1, column.Definition.Span);
            }
            Func<Report.Column, int> span = c => vertical ? 1 : Math.Max(1, c.Definition.Span);
            // line 0 is the header, then a line for each row (and for each row title, horizontally).
            Func<int, int, Range> at = (line, position) => vertical ? Cell(top + position, 1 + line) : Cell(top + line, 1 + position);
            Func<int, int, Range> across = (line, count) => vertical ? at(line, 0).Resize(count, 1) : at(line, 0).Resize(1, count);
            XlBordersIndex before = vertical ? XlBordersIndex.xlEdgeLeft : XlBordersIndex.xlEdgeTop;
            XlBordersIndex after = vertical ? XlBordersIndex.xlEdgeRight : XlBordersIndex.xlEdgeBottom;

            bool header = table.Columns.Any(c => !string.IsNullOrEmpty(c.Label));
            int line = 0;
            if (header)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    Range cell = at(0, positions[i]);
                    if (!string.IsNullOrEmpty(table.Columns[i].Label))
                        SetText(cell, table.Columns[i].Label);
                    Align(Merge(cell, span(table.Columns[i])), table.Columns[i].Definition.HeaderAlign);
                }
                Range headerLine = across(0, width);
                ApplyText(headerLine, Style == null ? null : Style.Table.HeaderRow.Text);
                ApplyFill(headerLine, Style == null ? null : Style.Table.HeaderRow.Fill);
                Rule(headerLine, after, Style == null ? null : Style.Table.HeaderRow.Separator);
                line++;
            }

            Notes notes = new Notes();
            List<int> rowLines = new List<int>();
            Report.Row previous = null;
            foreach (Report.Row row in table.Rows)
            {
                // A row's title heads the rows its definition gives.
                if (!vertical && !string.IsNullOrEmpty(row.Title) && (previous == null || previous.Definition != row.Definition))
                    ApplyText(SetText(at(line++, 0), row.Title), Style == null ? null : Style.Table.TitleRow.Text);
                previous = row;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    Report.Column column = table.Columns[i];
                    Range cell = at(line, positions[i]);
                    WriteCell(cell, row.Cells[i], column.Definition.Prefix, notes);
                    Align(Merge(cell, span(column)), column.Definition.Align);
                }
                Range rowLine = across(line, width);
                if (row.IsTotal)
                {
                    ApplyText(rowLine, Style == null ? null : Style.Table.TotalRow.Text);
                    ApplyFill(rowLine, Style == null ? null : Style.Table.TotalRow.Fill);
                    Rule(rowLine, before, Style == null ? null : Style.Table.TotalRow.Separator);
                }
                rowLines.Add(line++);
            }

            for (int i = 0; i < table.Columns.Count; i++)
            {
                ReportDefinition.Table.Column definition = table.Columns[i].Definition;
                // Adjacent cells of equal value are merged into one.
                if (definition.Merge)
                    for (int first = 0, next = 1; first < rowLines.Count; first = next++)
                    {
                        while (next < rowLines.Count && table.Rows[next].Cells[i].Text == table.Rows[first].Cells[i].Text && rowLines[next] == rowLines[next - 1] + 1)
                            next++;
                        if (next - first > 1)
                            at(rowLines[first], positions[i]).Resize(vertical ? 1 : next - first, vertical ? next - first : 1).Merge();
                    }
                if (definition.HasDivider)
                {
                    Range divider = vertical ? at(0, positions[i]).Resize(1, line) : at(0, positions[i] + span(table.Columns[i]) - 1).Resize(line, 1);
                    Rule(divider, vertical ? XlBordersIndex.xlEdgeBottom : XlBordersIndex.xlEdgeRight, Style == null ? null : Style.Table.Column.Separator);
                }
            }

            _row = top + (vertical ? Math.Max(table.Columns.Count, 1) : line);
            foreach (KeyValuePair<string, string> note in notes.Listed)
                ApplyText(SetText(Cell(_row++, 1), string.IsNullOrEmpty(note.Key) ? note.Value : note.Key + " " + note.Value), Style == null ? null : Style.Table.Notes.Text);
            _row++;
        }

        /// <summary>
        /// The notes of a table: a note not attached to its cell is listed once below the table (a
        /// note with the same index, or else the same text, is the same note) and its cells carry its
        /// symbol, by default a letter in order of first use; an attached note's text is written in
        /// its cell.
        /// </summary>
        class Notes
        {
            public readonly List<KeyValuePair<string, string>> Listed = new List<KeyValuePair<string, string>>();
            readonly Dictionary<object, string> _symbols = new Dictionary<object, string>();
            int _letters;

            public string Marks(Report.Cell cell)
            {
                string marks = "";
                foreach (Report.Note note in cell.Notes)
                {
                    if (note.Attached)
                    {
                        marks += " " + note.Text;
                        continue;
                    }
                    object key = note.Index ?? note.Text ?? "";
                    string symbol;
                    if (!_symbols.TryGetValue(key, out symbol))
                    {
                        symbol = note.Symbol ?? ((char)('a' + _letters++ % 26)).ToString();
                        _symbols.Add(key, symbol);
                        Listed.Add(new KeyValuePair<string, string>(symbol, note.Text));
                    }
                    if (!string.IsNullOrEmpty(symbol))
                        marks += " " + symbol;
                }
                return marks;
            }
        }

        /// <summary>
        /// A p-value's Excel format: 4 decimal places, "&lt;0.0001" below 0.0001.
        /// </summary>
        static string PValueFormat
        {
            get { return "[<0.0001]\"<0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0001\";0.0000;0.0000"; }
        }

        /// <summary>
        /// A number is written as a number in the Excel format of its Format (a p-value in the
        /// p-value format, degrees of freedom and counts as numbers too), the column's prefix and
        /// the cell's note marks shown by the format around it; anything else (and a number with a
        /// custom format, or none) as its text.
        /// </summary>
        void WriteCell(Range range, Report.Cell cell, string prefix, Notes notes)
        {
            if (cell == null || cell.Value == null)
                return;
            string marks = notes == null ? "" : notes.Marks(cell);
            object v = cell.Value;
            Format cellFormat = cell.Format;
            if (v is PValue)
                v = ((PValue)v).p;
            else if (v is IxmeRa.Core.Distributions.DegreesOfFreedom)
            {
                // As DegreesOfFreedom.ToString shows them: whole, or to 2 decimal places.
                if (cellFormat == Format.General)
                    cellFormat = ((IxmeRa.Core.Distributions.DegreesOfFreedom)v).IsIntegral ? Format.DP0 : Format.DP2;
                v = (double)(IxmeRa.Core.Distributions.DegreesOfFreedom)v;
            }
            else if (v is IxmeRa.Core.Statistics.N)
            {
                cellFormat = Format.DP0;
                v = (double)(IxmeRa.Core.Statistics.N)v;
            }
            bool number = v is double || v is float || v is int || v is long || v is short || v is byte || v is decimal;
            double d = number ? Convert.ToDouble(v) : double.NaN;
            string format = null;
            if (number && !cellFormat.HasCustomFormat && !double.IsNaN(d) && !double.IsInfinity(d) && (prefix + marks).IndexOf('"') < 0)
            {
                format = cell.Value is PValue ? PValueFormat : cellFormat.ToExcelFormat(d);
                if (!string.IsNullOrEmpty(prefix) || marks != "")
                    format = Affix(string.IsNullOrEmpty(format) ? "General" : format, prefix, marks);
            }
            // Excel takes number formats of up to 255 characters.
            if (format != null && format.Length <= 255)
            {
                range.SetValue(d);
                if (format != "")
                    range.SetFormat(format);
            }
            else
                SetText(range, cell.Text + marks);

            // A styles map colours the text by the cell's selector.
            if (!string.IsNullOrEmpty(cell.StylesMapName) && Style != null && cell.SelectorIndex >= 0)
            {
                StyleMap map = Style.GetStyleMap(cell.StylesMapName);
                if (map != null && map.Styles != null && cell.SelectorIndex < map.Styles.Length && map.Styles[cell.SelectorIndex].Color != System.Drawing.Color.Transparent)
                    using (LCID.Set())
                        range.COMObject.Font.Color = map.Styles[cell.SelectorIndex].Color.ToExcelRGB();
            }
        }

        /// <summary>
        /// An Excel format with text before and after the number in each of its sections (as a
        /// confidence interval's upper limit is written "to" its lower).
        /// </summary>
        static string Affix(string format, string prefix, string suffix)
        {
            List<string> sections = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < format.Length; i++)
                if (format[i] == '"')
                    quoted = !quoted;
                else if (format[i] == ';' && !quoted)
                {
                    sections.Add(format.Substring(start, i - start));
                    start = i + 1;
                }
            sections.Add(format.Substring(start));
            string before = string.IsNullOrEmpty(prefix) ? "" : "\"" + prefix + "\"";
            string after = string.IsNullOrEmpty(suffix) ? "" : "\"" + suffix + "\"";
            return string.Join(";", sections.Select(section =>
            {
                // A section's [colour] and [condition] come first.
                int number = 0;
                while (number < section.Length && section[number] == '[' && section.IndexOf(']', number) > 0)
                    number = section.IndexOf(']', number) + 1;
                // Text beside the section's own quoted text joins it ("<0.0001 a", not "<0.0001"" a").
                string body = section.Substring(number), head = before, tail = after;
                if (head != "" && body.StartsWith("\""))
                {
                    head = head.Substring(0, head.Length - 1);
                    body = body.Substring(1);
                }
                if (tail != "" && body.EndsWith("\"") && body.Length > 0)
                {
                    body = body.Substring(0, body.Length - 1);
                    tail = tail.Substring(1);
                }
                return section.Substring(0, number) + head + body + tail;
            }));
        }

        /// <summary>
        /// Writes text into a cell as chart titles are written: its FormattedText markup
        /// (@sub@...@/sub@, @super@...@/super@) taken out and the marked characters set in
        /// subscript or superscript; a "\n" in the definition's text breaks the line there.
        /// </summary>
        static Range SetText(Range range, string text)
        {
            bool formatted;
            text = text.SubstituteEscapeSequences();
            range.SetValue(FormattedText.StripFormatting(text, out formatted));
            if (text != null && text.Contains("\n"))
                range.Wrap = true;
            if (!formatted)
                return range;
            using (LCID.Set())
            {
                // Excel's character positions start at 1 and run through the parts in order.
                int position = 1;
                foreach (FormattedText.Substring part in FormattedText.Parse(text))
                {
                    if (part.Subscript || part.Superscript)
                    {
                        Microsoft.Office.Interop.Excel.Font font = range.COMObject.Characters[position, part.Text.Length].Font;
                        if (part.Subscript)
                            font.Subscript = true;
                        else
                            font.Superscript = true;
                    }
                    position += part.Text.Length;
                }
            }
            return range;
        }

        /// <summary>
        /// The cell, written, merged with the span - 1 cells to its right.
        /// </summary>
        static Range Merge(Range cell, int span)
        {
            return span > 1 ? cell.Resize(1, span).Merge() : cell;
        }

        static void Align(Range range, Alignments alignment)
        {
            switch (alignment)
            {
                case Alignments.left:
                    range.SetAlignment(XlHAlign.xlHAlignLeft);
                    break;
                case Alignments.right:
                    range.SetAlignment(XlHAlign.xlHAlignRight);
                    break;
                case Alignments.centre:
                    range.SetAlignment(XlHAlign.xlHAlignCenter);
                    break;
            }
        }

        #endregion

        #region Crosstabs

        /// <summary>
        /// The column levels across the top under the columns label, the row levels down the left
        /// under the rows label; each cell gives a line for each of its values (labelled beside the
        /// level when there are several). Totals are ruled off from the levels.
        /// </summary>
        void WriteCrosstab(Report.Crosstab crosstab)
        {
            int values = Math.Max(1, crosstab.CellLabels.Count);
            int labelColumns = crosstab.CellLabels.Count > 1 ? 2 : 1;
            int columns = crosstab.Columns.Count;
            int top = _row;
            StyleDefinition style = Style;

            if (!string.IsNullOrEmpty(crosstab.ColumnsLabel))
            {
                Range title = Merge(SetText(Cell(_row++, labelColumns + 1), crosstab.ColumnsLabel), columns);
                ApplyText(title.SetAlignment(XlHAlign.xlHAlignCenter), style == null ? null : style.Crosstab.Dimension.Title);
            }
            if (!string.IsNullOrEmpty(crosstab.RowsLabel))
                ApplyText(SetText(Cell(_row, 1), crosstab.RowsLabel), style == null ? null : style.Crosstab.Dimension.Title);
            for (int j = 0; j < columns; j++)
            {
                Report.Level level = crosstab.Columns[j];
                ApplyText(SetText(Cell(_row, labelColumns + 1 + j), level.Label ?? ""), style == null ? null : level.IsTotal ? style.Crosstab.Total.Level : style.Crosstab.Dimension.Level);
            }
            Rule(Cell(_row, 1).Resize(1, labelColumns + columns), XlBordersIndex.xlEdgeBottom, style == null ? null : style.Crosstab.Dimension.Separator);
            _row++;

            for (int i = 0; i < crosstab.Rows.Count; i++)
            {
                Report.Level level = crosstab.Rows[i];
                Range label = Cell(_row, 1);
                if (values > 1)
                    label.Resize(values, 1).Merge();
                ApplyText(SetText(label, level.Label ?? ""), style == null ? null : level.IsTotal ? style.Crosstab.Total.Level : style.Crosstab.Dimension.Level);
                for (int k = 0; k < values; k++)
                {
                    if (labelColumns > 1 && (!crosstab.LabelsOnFirstOnly || i == 0) && !string.IsNullOrEmpty(crosstab.CellLabels[k]))
                        SetText(Cell(_row, 2), crosstab.CellLabels[k]);
                    for (int j = 0; j < columns; j++)
                    {
                        List<Report.Cell> cells = crosstab.Cells[i, j];
                        Report.Cell cell = cells != null && k < cells.Count ? cells[k] : null;
                        if (cell == null)
                            continue;
                        Range range = Cell(_row, labelColumns + 1 + j);
                        WriteCell(range, cell, null, null);
                        bool total = level.IsTotal || crosstab.Columns[j].IsTotal;
                        ApplyText(range, style == null ? null : total ? style.Crosstab.Total.Text : style.Crosstab.CrosstabCell.Text);
                        ApplyFill(range, cell.FillStyle as FillStyle);
                    }
                    _row++;
                }
                if (level.IsTotal)
                    Rule(Cell(_row - values, 1).Resize(values, labelColumns + columns), XlBordersIndex.xlEdgeTop, style == null ? null : style.Crosstab.Total.Separator);
            }
            for (int j = 0; j < columns; j++)
                if (crosstab.Columns[j].IsTotal)
                    Rule(Cell(top, labelColumns + 1 + j).Resize(_row - top, 1), XlBordersIndex.xlEdgeLeft, style == null ? null : style.Crosstab.Total.Separator);
            _row++;
        }

        #endregion

        #region Charts

        /// <summary>
        /// Lays the chart's cells out from its root cell (grid, flow, list or a cell with edges)
        /// and draws each cell's plots on a chart of the cell's size, each by the renderer for its
        /// type; the chart's axis labels go on a chart behind them all.
        /// </summary>
        void WriteChart(Report.Chart chart)
        {
            SizeD size = Measure(chart.Root);
            double labelLeft = string.IsNullOrEmpty(chart.YLabel) ? 0 : ExcelLegendPlotRenderer.LabelSize;
            double labelBelow = string.IsNullOrEmpty(chart.XLabel) ? 0 : ExcelLegendPlotRenderer.LabelSize;
            Range anchor = Cell(_row, 1);
            double left = anchor.Left, top = anchor.Top;

            if (labelLeft > 0 || labelBelow > 0)
            {
                Chart background = new Chart(Worksheet, new RectangleD(left, top, labelLeft + size.Width, size.Height + labelBelow));
                ExcelLegendPlotRenderer labels = new ExcelLegendPlotRenderer(background, chart.XLabel, chart.YLabel);
                labels.Output();
                labels.SetPlotArea(new RectangleD(labelLeft, 0, size.Width, size.Height));
                labels.OutputLabels(new RectangleD(labelLeft, 0, size.Width, size.Height));
                background.SendToBack();
            }
            _placed.Clear();
            Draw(chart.Root, new RectangleD(left + labelLeft, top, size.Width, size.Height));
            Finish();

            // The next block starts on the first row below the charts.
            double bottom = top + size.Height + labelBelow;
            while (Cell(_row, 1).Top < bottom)
                _row++;
            foreach (string note in chart.Notes)
                ApplyText(SetText(Cell(_row++, 1), note), Style == null ? null : Style.Table.Notes.Text);
            if (((ReportDefinition.Chart)chart.Definition).GapAfter)
                _row++;
        }

        static bool Given(double size)
        {
            return size < float.MaxValue;
        }

        static ReportDefinition.Chart.ChartCellFlowLayoutDirection? Direction(Report.Chart.PlotCell cell)
        {
            if (cell.Definition is ReportDefinition.Chart.ChartCellFlowLayout)
                return ((ReportDefinition.Chart.ChartCellFlowLayout)cell.Definition).Direction;
            if (cell.Definition is ReportDefinition.Chart.ChartCellListLayout)
                return ((ReportDefinition.Chart.ChartCellListLayout)cell.Definition).Direction;
            return null;
        }

        /// <summary>
        /// The lines of a flow (a list is one line): a flow starts a new line where the next cell
        /// would pass its width (across) or height (down).
        /// </summary>
        List<List<Report.Chart.PlotCell>> Lines(Report.Chart.PlotCell cell, bool across)
        {
            ReportDefinition.Chart.ChartCell definition = cell.Definition;
            double limit = double.MaxValue;
            if (definition is ReportDefinition.Chart.ChartCellFlowLayout)
            {
                double given = across ? (Given(definition.Width) ? definition.Width : definition.MaxWidth)
                                      : (Given(definition.Height) ? definition.Height : definition.MaxHeight);
                if (Given(given))
                    limit = given;
            }
            List<List<Report.Chart.PlotCell>> lines = new List<List<Report.Chart.PlotCell>> { new List<Report.Chart.PlotCell>() };
            double extent = 0;
            foreach (Report.Chart.PlotCell child in cell.Cells)
            {
                SizeD size = Measure(child);
                double length = across ? size.Width : size.Height;
                if (lines.Last().Count > 0 && extent + length > limit)
                {
                    lines.Add(new List<Report.Chart.PlotCell>());
                    extent = 0;
                }
                lines.Last().Add(child);
                extent += length;
            }
            return lines;
        }

        /// <summary>
        /// A cell's size in points: a layout's from its cells, a plot cell's from its definition
        /// (its height from its width and aspect ratio where the add-in keeps plots' aspect ratio).
        /// </summary>
        SizeD Measure(Report.Chart.PlotCell cell)
        {
            if (cell == null)
                return new SizeD(0, 0);
            ReportDefinition.Chart.ChartCell definition = cell.Definition;
            ReportDefinition.Chart.ChartCellFlowLayoutDirection? direction = Direction(cell);
            if (direction != null)
            {
                bool across = direction != ReportDefinition.Chart.ChartCellFlowLayoutDirection.down;
                double length = 0, breadth = 0;
                foreach (List<Report.Chart.PlotCell> line in Lines(cell, across))
                {
                    List<SizeD> sizes = line.Select(Measure).ToList();
                    length = Math.Max(length, sizes.Sum(s => across ? s.Width : s.Height));
                    breadth += sizes.Count == 0 ? 0 : sizes.Max(s => across ? s.Height : s.Width);
                }
                return across ? new SizeD(length, breadth) : new SizeD(breadth, length);
            }
            if (definition is ReportDefinition.Chart.ChartCellGridLayout)
            {
                double[] widths, heights;
                GridSizes(cell, out widths, out heights);
                return new SizeD(widths.Sum(), heights.Sum());
            }
            if (definition is ReportDefinition.Chart.ChartCellWithEdgesLayout)
            {
                SizeD centre = Measure(cell.Cells.FirstOrDefault());
                return new SizeD(centre.Width + cell.Right.Sum(c => Measure(c).Width), centre.Height + cell.Above.Sum(c => Measure(c).Height));
            }

            double width = Given(definition.Width) ? definition.Width : DefaultPlotWidth;
            width = Math.Min(Math.Max(width, definition.MinWidth), definition.MaxWidth);
            double height = Given(definition.Height) ? definition.Height
                : Report.Chart.MaintainPlotAspectRatio == Report.Chart.MaintainPlotAspectRatioMethods.MaintainAspectRatio ? width / definition.AspectRatio
                : DefaultPlotHeight;
            height = Math.Min(Math.Max(height, definition.MinHeight), definition.MaxHeight);
            return new SizeD(width, height);
        }

        /// <summary>
        /// A grid's column widths and row heights: the widest and tallest of its cells in each.
        /// </summary>
        void GridSizes(Report.Chart.PlotCell cell, out double[] widths, out double[] heights)
        {
            int columns = Math.Max(1, cell.GridColumns);
            widths = new double[columns];
            heights = new double[(cell.Cells.Count + columns - 1) / columns];
            for (int k = 0; k < cell.Cells.Count; k++)
            {
                SizeD size = Measure(cell.Cells[k]);
                widths[k % columns] = Math.Max(widths[k % columns], size.Width);
                heights[k / columns] = Math.Max(heights[k / columns], size.Height);
            }
        }

        /// <summary>
        /// Draws a cell's plots in its place and lays its cells out within it.
        /// </summary>
        void Draw(Report.Chart.PlotCell cell, RectangleD place)
        {
            if (cell == null)
                return;
            if (cell.Plots.Count > 0)
                DrawPlots(cell, place);

            ReportDefinition.Chart.ChartCell definition = cell.Definition;
            ReportDefinition.Chart.ChartCellFlowLayoutDirection? direction = Direction(cell);
            if (direction != null)
            {
                bool across = direction != ReportDefinition.Chart.ChartCellFlowLayoutDirection.down;
                // A flow with padding gives the cells of a line the line's breadth.
                bool padding = definition is ReportDefinition.Chart.ChartCellFlowLayout && ((ReportDefinition.Chart.ChartCellFlowLayout)definition).Padding;
                double offset = 0;
                foreach (List<Report.Chart.PlotCell> line in Lines(cell, across))
                {
                    double along = 0, breadth = line.Count == 0 ? 0 : line.Max(c => across ? Measure(c).Height : Measure(c).Width);
                    foreach (Report.Chart.PlotCell child in line)
                    {
                        SizeD size = Measure(child);
                        if (across)
                            Draw(child, new RectangleD(place.Left + along, place.Top + offset, size.Width, padding ? breadth : size.Height));
                        else
                            Draw(child, new RectangleD(place.Left + offset, place.Top + along, padding ? breadth : size.Width, size.Height));
                        along += across ? size.Width : size.Height;
                    }
                    offset += breadth;
                }
            }
            else if (definition is ReportDefinition.Chart.ChartCellGridLayout)
            {
                double[] widths, heights;
                GridSizes(cell, out widths, out heights);
                for (int k = 0; k < cell.Cells.Count; k++)
                {
                    int row = k / widths.Length, column = k % widths.Length;
                    Draw(cell.Cells[k], new RectangleD(place.Left + widths.Take(column).Sum(), place.Top + heights.Take(row).Sum(), widths[column], heights[row]));
                }
            }
            else if (definition is ReportDefinition.Chart.ChartCellWithEdgesLayout)
            {
                // The cells above take the centre's width, stacked down to it; the cells to the
                // right take its height, side by side from it.
                SizeD centre = Measure(cell.Cells.FirstOrDefault());
                double y = place.Top;
                foreach (Report.Chart.PlotCell above in cell.Above)
                {
                    double height = Measure(above).Height;
                    Draw(above, new RectangleD(place.Left, y, centre.Width, height));
                    y += height;
                }
                Draw(cell.Cells.FirstOrDefault(), new RectangleD(place.Left, y, centre.Width, centre.Height));
                double x = place.Left + centre.Width;
                foreach (Report.Chart.PlotCell right in cell.Right)
                {
                    double width = Measure(right).Width;
                    Draw(right, new RectangleD(x, y, width, centre.Height));
                    x += width;
                }
            }
        }

        /// <summary>
        /// A chart drawn for a cell, with the renderers of its plots.
        /// </summary>
        class Placed
        {
            public RectangleD Place;
            public bool AlignMargins;
            public readonly List<ExcelPlotRenderer> Renderers = new List<ExcelPlotRenderer>();

            public PaddingD Padding
            {
                get
                {
                    PaddingD padding = new PaddingD(0);
                    foreach (ExcelPlotRenderer renderer in Renderers)
                        padding.Merge(renderer.PlotareaPadding);
                    return padding;
                }
            }
        }

        /// <summary>
        /// One chart for the cell; each plot is drawn on it by the renderer for the plot's type.
        /// </summary>
        void DrawPlots(Report.Chart.PlotCell cell, RectangleD place)
        {
            Chart chart = new Chart(Worksheet, place);
            Placed placed = new Placed { Place = place, AlignMargins = cell.Plots.All(p => p.Definition == null || p.Definition.AlignMargins) };
            foreach (Report.Chart.CellPlot plot in cell.Plots)
            {
                ExcelPlotRenderer renderer = ExcelPlotRendererAttribute.CreateRenderer(chart, plot.Plot);
                renderer.Orientation = plot.Orientation;
                // A merged legend reads the renderers of the other plots.
                plot.Renderer = renderer;
                placed.Renderers.Add(renderer);
            }
            foreach (Report.Chart.CellPlot plot in cell.Plots)
                ((ExcelPlotRenderer)plot.Renderer).Output(this, plot, Worksheet.DisplayRightToLeft);
            _placed.Add(placed);
        }

        /// <summary>
        /// Once every plot of the chart is drawn: the plots that draw from others (a merged legend)
        /// finish, and in the add-in the plot areas are laid out, those that align their margins
        /// lined up with the plots in the same column and row of the layout.
        /// </summary>
        void Finish()
        {
            foreach (Placed placed in _placed)
                foreach (ExcelPlotRenderer renderer in placed.Renderers)
                    renderer.PostOutput(this);
            if (!Application.RunningAddin)
                return;
            foreach (Placed placed in _placed)
            {
                PaddingD padding = placed.Padding;
                if (placed.AlignMargins)
                    foreach (Placed other in _placed.Where(o => o.AlignMargins))
                    {
                        PaddingD p = other.Padding;
                        padding.Merge(new PaddingD(Near(other.Place.Left, placed.Place.Left) ? p.Left : 0,
                                                   Near(other.Place.Top, placed.Place.Top) ? p.Top : 0,
                                                   Near(other.Place.Right, placed.Place.Right) ? p.Right : 0,
                                                   Near(other.Place.Bottom, placed.Place.Bottom) ? p.Bottom : 0));
                    }
                foreach (ExcelPlotRenderer renderer in placed.Renderers)
                {
                    renderer.SetPlotArea(new RectangleD(padding.Left, padding.Top,
                                                        Math.Max(1, placed.Place.Width - padding.Left - padding.Right),
                                                        Math.Max(1, placed.Place.Height - padding.Top - padding.Bottom)));
                    renderer.FinalFormat();
                }
            }
        }

        static bool Near(double a, double b)
        {
            return Math.Abs(a - b) < 0.5;
        }

        #endregion

        #region Styles

        static void ApplyText(Range range, TextStyle style)
        {
            if (style != null)
                range.ApplyStyle(style);
        }

        static void ApplyFill(Range range, FillStyle style)
        {
            if (style != null)
                range.ApplyFill(style);
        }

        /// <summary>
        /// A rule along an edge of a range: the style's line, or a thin line without a style.
        /// </summary>
        static void Rule(Range range, XlBordersIndex edge, LineStyle style)
        {
            if (style != null)
                range.ApplyBorder(style, edge);
            else
                range.GetBorder(edge).LineStyle = XlLineStyle.xlContinuous;
        }

        #endregion
    }
}
