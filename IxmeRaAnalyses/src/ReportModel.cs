using System.Collections.Generic;
using IxmeRa.Stdlib;
using Orientation = IxmeRa.Statistics.Orientation;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// The evaluated report: what a ReportDefinition gives against an analysis, and what a renderer
    /// writes. Hidden blocks and elements are left out; labels have their {X} placeholders filled in
    /// and values their text in the format that applies.
    /// </summary>
    public partial class Report
    {
        public class Document
        {
            public string Title;
            public string Tab;
            public readonly List<Section> Sections = new List<Section>();
        }

        public abstract class Block
        {
            public ReportDefinition.Block Definition;
            public string Id;
            public string Label;
            /// <summary>
            /// The object the block's paths were evaluated on.
            /// </summary>
            public object Value;
        }

        public class Section : Block
        {
            /// <summary>
            /// 1 at the top; the blocks of a titled section are one deeper.
            /// </summary>
            public int Depth;
            public string Subtitle;
            public readonly List<Block> Blocks = new List<Block>();
        }

        public class Table : Block
        {
            public ReportDefinition.Table.Orientations Orientation;
            public readonly List<Column> Columns = new List<Column>();
            /// <summary>
            /// Each row has one cell for each column.
            /// </summary>
            public readonly List<Row> Rows = new List<Row>();
        }

        public class Column
        {
            /// <summary>
            /// Span, Style, Align, HasDivider, Merge and the like are read from the definition.
            /// </summary>
            public ReportDefinition.Table.Column Definition;
            public string Label;
        }

        public class Row
        {
            public ReportDefinition.Table.Row Definition;
            public object Value;
            public string Label;
            public string Title;
            public bool IsTotal;
            public readonly List<Cell> Cells = new List<Cell>();
        }

        public class Cell
        {
            /// <summary>
            /// What the column's path gives; a test's p-value stays a PValue, which has a format of
            /// its own.
            /// </summary>
            public object Value;
            public Format Format;
            /// <summary>
            /// The value in its format, with the column's prefix; empty for no value.
            /// </summary>
            public string Text;
            public string StylesMapName;
            /// <summary>
            /// What the column's selector gives (picks the style of the styles map and the notes);
            /// -1 for none.
            /// </summary>
            public int SelectorIndex = -1;
            /// <summary>
            /// The column's notes that apply to this cell.
            /// </summary>
            public readonly List<Note> Notes = new List<Note>();
            /// <summary>
            /// A crosstab cell's fill style, when the crosstab applies fill styles.
            /// </summary>
            public object FillStyle;
        }

        public class Note
        {
            public string Text;
            public string Symbol;
            /// <summary>
            /// Shown against the cell itself rather than below the table.
            /// </summary>
            public bool Attached;
            /// <summary>
            /// Cells whose notes have the same index share one note.
            /// </summary>
            public object Index;
        }

        public class Crosstab : Block
        {
            public string RowsLabel;
            public string ColumnsLabel;
            /// <summary>
            /// The levels; a dimension's totals come as the other dimension's last level (IsTotal).
            /// </summary>
            public readonly List<Level> Rows = new List<Level>();
            public readonly List<Level> Columns = new List<Level>();
            /// <summary>
            /// The labels of the values each cell holds.
            /// </summary>
            public readonly List<string> CellLabels = new List<string>();
            /// <summary>
            /// [row, column]: one entry for each of CellLabels (null where a value is not shown on a
            /// total); null where both are totals.
            /// </summary>
            public List<Cell>[,] Cells;
            public bool LabelsOnFirstOnly;
            public bool ApplyFillStyle;
        }

        public class Level
        {
            public string Label;
            public bool IsTotal;
        }

        public class Chart : Block
        {
            public enum MaintainPlotAspectRatioMethods { None, MaintainAspectRatio }

            /// <summary>
            /// How a renderer sizes plots against their cells' aspect ratio; the add-in sets it.
            /// </summary>
            public static MaintainPlotAspectRatioMethods MaintainPlotAspectRatio { get; set; }

            public string XLabel;
            public string YLabel;
            public readonly List<string> Notes = new List<string>();
            public PlotCell Root;

            /// <summary>
            /// A cell of the chart: its plots and, for a layout, its cells (sizes, direction and the
            /// like are read from the definition).
            /// </summary>
            public class PlotCell
            {
                public ReportDefinition.Chart.ChartCell Definition;
                public object Value;
                public PlotCell Parent;
                public readonly List<CellPlot> Plots = new List<CellPlot>();
                /// <summary>
                /// A layout's cells; for a grid row by row, GridColumns to a row, with null where a
                /// position is empty; for a layout with edges the centre cell.
                /// </summary>
                public readonly List<PlotCell> Cells = new List<PlotCell>();
                public int GridColumns;
                public readonly List<PlotCell> Right = new List<PlotCell>();
                public readonly List<PlotCell> Above = new List<PlotCell>();
                /// <summary>
                /// The axes of the plots in this cell and in its cells.
                /// </summary>
                public readonly Edge XEdge = new Edge();
                public readonly Edge YEdge = new Edge();

                internal void Add(List<PlotCell> cells, PlotCell cell)
                {
                    if (cell == null && !(Definition is ReportDefinition.Chart.ChartCellGridLayout))
                        return;
                    cells.Add(cell);
                    if (cell != null)
                    {
                        XEdge.Axes.AddRange(cell.XEdge.Axes);
                        YEdge.Axes.AddRange(cell.YEdge.Axes);
                    }
                }
            }

            public class Edge
            {
                public readonly List<object> Axes = new List<object>();
            }

            public class CellPlot
            {
                public ReportDefinition.Chart.ChartCell.ChartCellPlot Definition;
                /// <summary>
                /// The plot object the definition's Value path gives.
                /// </summary>
                public object Plot;
                /// <summary>
                /// What the renderer made of the plot.
                /// </summary>
                public object Renderer;
                public PlotCell Cell;
                public Orientation Orientation;
                public ReportDefinition.Chart.ShowLegend Legend;
                public AxisVisibleState ShowXAxisState;
                public AxisVisibleState ShowYAxisState;

                /// <summary>
                /// The layout holding the plot's cell (the cell itself when it is the root), whose
                /// edges hold the axes the plot may share.
                /// </summary>
                public PlotCell Container
                {
                    get { return Cell.Parent ?? Cell; }
                }
            }
        }
    }

    /// <summary>
    /// Base of what writes a report out (the add-in's WorksheetReport).
    /// </summary>
    public abstract class ReportRenderer
    {
        /// <summary>
        /// The report has been written out once.
        /// </summary>
        public bool Created { get; protected set; }

        public abstract void Render(Report.Document document);
    }
}
