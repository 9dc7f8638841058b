/*
 * Builds, one piece per method, the object tree for the Descriptives part of a report: a chart
 * with difference and scatter plots, a variability-plot section with two layout variants, an
 * outlier table, a section of univariate descriptive tables, and a precision table. Each PartN
 * method creates definition objects (axes, plots, cells, layouts, charts, notes, rows, columns,
 * tables, sections) and stores them in fields of the builder. Later methods read those fields to
 * nest children into parents, so the methods must run in ascending order; for example, Part2 reads
 * _90010 and _90020 set by Part0 and Part1. Strings such as "DifferencePlot.Plot",
 * "PlotLayout==SideBySide" or "Model.Y.Quantity.Format" are only stored as Value, Visible, Label
 * and Format settings, and nothing here evaluates them. Section _90004, finished in Part16, holds
 * the descriptives tree.
 */
namespace IxmeRa.ExcelAddin.Initialisation {

	public partial class Initialisation : Addin.IInitialisation {

private sealed partial class MeasurementSystemAnalysisControllerReportBuilder {
                /// <summary>
                /// Builds the difference-plot cell and stores it in _90010. Three default Axis
                /// objects become the plot's x, left-y and right-y axes, and the legend is hidden.
                /// The cell is bound to "DifferencePlot.Plot" with a fixed height of 220 and no
                /// width, unlike the square scatter cell from Part1. Part2 reads _90010, so this
                /// method has to run before it.
                /// </summary>
                internal void Part0() {
                    _90014 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    _90016 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    _90018 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    // The plot is built after its three axes because the initializer hands it the
                    // axis objects held in _90014, _90016 and _90018 at this moment; assigning new
                    // objects to those fields later would not change this plot.
                    _90012 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _90014, YAxis = _90016, YAxisRight = _90018, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Hide };
                    // cellTarget is just this, so writing through it sets this builder's own
                    // field. The same holds for every other *Target local in these methods.
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder cellTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                    cell.Value = "DifferencePlot.Plot";
                    cell.Height = 220;
                    // A cell takes an array of plots; here the array holds the single plot _90012.
                    cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
                        _90012
                    };
                    // The field is assigned only after Value, Height and Plots are set, so any
                    // later reader of _90010 gets the fully configured cell.
                    cellTarget._90010 = cell;
                }
                /// <summary>
                /// Builds the scatter-plot cell in _90020 the same way as Part0, with three default
                /// axes and a hidden legend, but bound to "ScatterPlot.Plot" and sized 320 by 320,
                /// so it is square.
                /// </summary>
                internal void Part1() {
                    _90024 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    _90026 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    _90028 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    _90022 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _90024, YAxis = _90026, YAxisRight = _90028, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Hide };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder cellTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                    cell.Value = "ScatterPlot.Plot";
                    cell.Width = 320;
                    cell.Height = 320;
                    cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
                        _90022
                    };
                    cellTarget._90020 = cell;
                }
                /// <summary>
                /// Joins the difference and scatter cells into a list layout and wraps that layout
                /// in chart _90006, then prepares the axes for the side-by-side variability plot.
                /// It depends on Part0 and Part1; if either had not run, the cells array would
                /// contain a null entry.
                /// </summary>
                internal void Part2() {
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder layoutTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout layout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout();
                    // Direction is NE, and the order of the Cells array (difference cell, then
                    // scatter cell) decides which cell comes first in that direction.
                    layout.Direction = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection.NE;
                    layout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {
                        _90010,
                        _90020
                    };
                    // _90008 has to be assigned before the next line, because the Chart
                    // initializer reads _90008 for Root. Swapping the two lines would give the
                    // chart whatever the field held before.
                    layoutTarget._90008 = layout;
                    // Chart _90006 has no Visible setting, unlike the two variability charts built
                    // in Part3 and Part5. Part16 places it first in the Descriptives section.
                    _90006 = new IxmeRa.Analyses.ReportDefinition.Chart() { Root = _90008 };
                    // These axes are consumed by the plot in Part3. _90040 and _90042 both get
                    // Merge = YAxis and HideAxisLine, while _90044, the right axis, keeps default
                    // settings.
                    _90040 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxis, Visible = IxmeRa.Analyses.AxisVisibleState.HideAxisLine };
                    _90042 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxis, Visible = IxmeRa.Analyses.AxisVisibleState.HideAxisLine };
                    _90044 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                }
                /// <summary>
                /// Builds the side-by-side variant of the variability plot. A single cell using the
                /// axes from Part2 goes into a flow layout, and that layout is wrapped in chart
                /// _90032 with Visible "PlotLayout==SideBySide". The method also creates _90054 for
                /// Part4, which must therefore run after it.
                /// </summary>
                internal void Part3() {
                    // No Legend is set on this plot, so it keeps the type's default. The
                    // difference and scatter plots hide their legends, and the Part4 plot puts its
                    // legend on the right.
                    _90038 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _90040, YAxis = _90042, YAxisRight = _90044 };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder cellTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                    cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
                        _90038
                    };
                    cellTarget._90036 = cell;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder layoutTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout layout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
                    // BreakAt is 6 here and 1 in the Part4 layout. Both layouts bind to the same
                    // Value "Plots", and only this one sets Height, to 220.
                    layout.BreakAt = 6;
                    layout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {
                        _90036
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Chart.ChartCell)layout).Value = "Plots";
                    ((IxmeRa.Analyses.ReportDefinition.Chart.ChartCell)layout).Height = 220;
                    // _90034 is set before the chart on the next lines, because the chart's
                    // initializer reads it for Root.
                    layoutTarget._90034 = layout;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder chartTarget = this;
                    // The cast sets Visible as declared on Block. The flow variant in Part5 uses
                    // "PlotLayout==Flow", so the two charts name different PlotLayout values.
                    IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart() { Root = _90034 };
                    ((IxmeRa.Analyses.ReportDefinition.Block)chart).Visible = "PlotLayout==SideBySide";
                    chartTarget._90032 = chart;
                    // _90054 is the x axis of the plot built in Part4.
                    _90054 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                }
                /// <summary>
                /// Builds the flow variant's cell and layout and stores the layout in _90048 for
                /// Part5. The plot's y axis merges on XAxis, whereas the side-by-side plot's axes
                /// merge on YAxis, and its legend is on the right. The cell is sized by AspectRatio
                /// 2.5 rather than by a fixed Width and Height as in Part0 and Part1.
                /// </summary>
                internal void Part4() {
                    _90056 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.XAxis };
                    _90058 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    // XAxis takes _90054 from Part3, so calling Part4 before Part3 would give the
                    // plot a null x axis.
                    _90052 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _90054, YAxis = _90056, YAxisRight = _90058, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Right };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder cellTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                    cell.AspectRatio = 2.5;
                    cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
                        _90052
                    };
                    cellTarget._90050 = cell;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder layoutTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout layout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
                    layout.BreakAt = 1;
                    layout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {
                        _90050
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Chart.ChartCell)layout).Value = "Plots";
                    layoutTarget._90048 = layout;
                }
                /// <summary>
                /// Wraps the flow layout in chart _90046 and groups both variability charts in
                /// section _90030 with Value "VariabilityPlot". It then starts the outlier table's
                /// columns and notes. The method reads _90032 from Part3 and _90048 from Part4.
                /// </summary>
                internal void Part5() {
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder chartTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart() { Root = _90048 };
                    ((IxmeRa.Analyses.ReportDefinition.Block)chart).Visible = "PlotLayout==Flow";
                    chartTarget._90046 = chart;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder sectionTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                    // Both variants go into one section, with the side-by-side chart first. Which
                    // one appears is left to their Visible expressions, since nothing here chooses
                    // between them.
                    section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _90032,
                        _90046
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "VariabilityPlot";
                    sectionTarget._90030 = section;
                    // Labels written in braces, such as "{Id}" here and
                    // "{Model.By.Quantity.FullName}" later, are stored exactly as written; this
                    // code does not resolve them.
                    _90064 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Id}", Value = "Id" };
                    // "DP0" is used for the outlier count, and the same format string is used for
                    // the DF column in Part9 and the N column in Part10.
                    _90066 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Outlier #", Value = "NumberOfOutliers", Format = "DP0" };
                    // This note and _90072, created in Part6, carry opposite Visible expressions,
                    // "ExcludeOutliers" and "!ExcludeOutliers". Both are attached to the same
                    // Outlier column, so the column holds both texts and their expressions decide
                    // which one applies.
                    _90070 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Outliers excluded from analysis.", Symbol = "", Visible = "ExcludeOutliers" };
                }
                /// <summary>
                /// Finishes the outlier notes, builds the "Outlier" column from them into _90068,
                /// and creates the Mean, SD and Z columns that the table in Part7 uses.
                /// </summary>
                internal void Part6() {
                    _90072 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Outliers retained in analysis.", Symbol = "", Visible = "!ExcludeOutliers" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder columnTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                    column.Label = "Outlier";
                    column.Value = "X";
                    // The outlier value uses the format name "Variable", while the Mean and SD
                    // columns below use "VariablePlus1DP", so they are formatted by different
                    // named formats.
                    column.Format = "Variable";
                    column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _90070,
                        _90072
                    };
                    // _90068 must be set here before Part7 lists it among the table columns.
                    columnTarget._90068 = column;
                    _90074 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Moments.Mean", Format = "VariablePlus1DP" };
                    _90076 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "SD", Value = "Moments.SD", Format = "VariablePlus1DP" };
                    // The column headed "Z" binds Value "R". Renaming only one side changes only
                    // the heading or only the bound data.
                    _90078 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Z", Value = "R", Format = "DP2" };
                }
                /// <summary>
                /// Assembles the outlier table _90062 with seven columns and places it alone in
                /// section _90060 ("IdentifyOutliers"). It then begins the design table with its N
                /// column and the unbalanced-design note.
                /// </summary>
                internal void Part7() {
                    _90080 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Critical value", Value = "CriticalValue", Format = "DP2" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    // Every table in these methods sets Format to the same expression
                    // "Model.Y.Quantity.Format", while columns set their own format names such as
                    // "DP2".
                    table.Format = "Model.Y.Quantity.Format";
                    // Array order is display order: Id, outlier count, outlier, Mean, SD, Z,
                    // critical value. Part5, Part6 and this method must all have run first, or
                    // some entries are null.
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90064,
                        _90066,
                        _90068,
                        _90074,
                        _90076,
                        _90078,
                        _90080
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Outliers";
                    tableTarget._90062 = table;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder sectionTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                    section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _90062
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "IdentifyOutliers";
                    sectionTarget._90060 = section;
                    _90086 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "N" };
                    // This note is shown under "IsDesignUnbalanced", and Part8 attaches it to the
                    // Design column only.
                    _90090 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Unequal number of observations for all possible combinations of factor levels.", Symbol = "", Visible = "IsDesignUnbalanced" };
                }
                /// <summary>
                /// Builds the design table _90084 and the measuring-interval table _90092, both
                /// with Orientation Rows.
                /// </summary>
                internal void Part8() {
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder columnTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                    column.Label = "Design";
                    column.Value = "Design";
                    // The Design column has Span 7 and a compound Visible expression, while the N
                    // column beside it has no Visible setting and so is listed unconditionally.
                    column.Visible = "ShowBy or ModelType!=Y";
                    column.Span = 7;
                    column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _90090
                    };
                    columnTarget._90088 = column;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Rows;
                    table.Format = "Model.Y.Quantity.Format";
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90086,
                        _90088
                    };
                    tableTarget._90084 = table;
                    _90094 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Measuring interval", Value = "MeasuringInterval", Format = "VariablePlus1DP", Span = 2 };
                    // The reduced-interval column has its own Visible "ShowMeasuringInterval", and
                    // the whole table is also gated by "ShowBy". Both columns have Span 2.
                    _90096 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Reduced interval", Value = "ReducedMeasuringInterval", Visible = "ShowMeasuringInterval", Format = "VariablePlus1DP", Span = 2 };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder intervalTableTarget = this;
                    // The local table is reused for a second, new Table. The first table is
                    // already held in _90084, so reassigning the local leaves it untouched.
                    table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Rows;
                    table.Format = "Model.Y.Quantity.Format";
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90094,
                        _90096
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ShowBy";
                    intervalTableTarget._90092 = table;
                }
                /// <summary>
                /// Builds table _90098 of each level's assigned value with its uncertainty SE and
                /// DF. The table is bound to "Analysis.Controller.Levels" and shown under
                /// "Levels.HasUncertaintySE", and the DF column is further gated by
                /// "Levels.HasUncertaintyDF".
                /// </summary>
                internal void Part9() {
                    // DropColumnIfEmpty is set to false on the level-name column here and in
                    // Part10 and Part17, while other columns keep the type's default.
                    _90100 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.By.Quantity.FullName}", Value = "ID", DropColumnIfEmpty = false };
                    _90102 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Assigned value", Value = "AssignedValue", Format = "VariablePlus1DP" };
                    // SE uses "VariablePlus2DP" and the assigned value uses "VariablePlus1DP". The
                    // same pairing is used for Mean and Mean SE in Part10 to Part12.
                    _90104 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Uncertainty SE", Value = "SE", Format = "VariablePlus2DP" };
                    _90106 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "DF", Value = "DF", Visible = "Levels.HasUncertaintyDF", Format = "DP0" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Format = "Model.Y.Quantity.Format";
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90100,
                        _90102,
                        _90104,
                        _90106
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Analysis.Controller.Levels";
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "Levels.HasUncertaintySE";
                    tableTarget._90098 = table;
                }
                /// <summary>
                /// Creates the row and the first five columns of the by-level descriptives table
                /// that Part11 assembles.
                /// </summary>
                internal void Part10() {
                    // This row, with Label "{Level}" and Value "Levels", is duplicated by an
                    // identical row in Part17, where it is paired with a pooled total row.
                    _90110 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "{Level}", Value = "Levels" };
                    _90112 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.By.Quantity.FullName}", Value = "RowLabel", DropColumnIfEmpty = false };
                    _90114 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "N", Format = "DP0" };
                    // This column's Visible includes "!Levels.HasUncertaintySE", the negation of
                    // the condition on the Part9 table, which has its own "Assigned value" column.
                    _90116 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Assigned value", Value = "By.AssignedValue", Visible = "HasKnownValue and ByValue!=Known and !Levels.HasUncertaintySE", Format = "VariablePlus1DP" };
                    _90118 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Mean", Format = "VariablePlus1DP" };
                }
                /// <summary>
                /// Completes the by-level table _90108 with Mean SE, Recovery, SD and CV columns.
                /// Unlike the other tables here, it sets Rows but no Value.
                /// </summary>
                internal void Part11() {
                    _90120 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean SE", Value = "MeanSE", Format = "VariablePlus2DP" };
                    // Recovery and CV use "PercentDP1" rather than a Variable format, and Recovery
                    // is gated by "HasKnownValue", as is its counterpart in Part13.
                    _90122 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Recovery", Value = "Recovery", Visible = "HasKnownValue", Format = "PercentDP1" };
                    _90124 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "SD", Value = "SD", Format = "VariablePlus1DP" };
                    _90126 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "CV", Value = "CV", Format = "PercentDP1" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Format = "Model.Y.Quantity.Format";
                    table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
                        _90110
                    };
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90112,
                        _90114,
                        _90116,
                        _90118,
                        _90120,
                        _90122,
                        _90124,
                        _90126
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ModelType==Y and ShowByDescriptives";
                    // This table's Visible is "ModelType==Y and ShowByDescriptives", and the
                    // Levels table in Part13 uses "ModelType!=Y and ShowByDescriptives", so the
                    // two differ only in the ModelType test.
                    tableTarget._90108 = table;
                }
                /// <summary>
                /// Prepares the first five columns of the Levels table used when ModelType is not
                /// Y. The N column here has no Format, unlike the "DP0" N column in Part10.
                /// </summary>
                internal void Part12() {
                    _90130 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.By.Quantity.FullName}", Value = "Level" };
                    _90132 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "N" };
                    // This assigned-value column is gated by "HasKnownValue and
                    // !RequiresUncertaintyValues", a different condition from the one on the
                    // matching column in Part10.
                    _90134 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Assigned value", Value = "By.AssignedValue", Visible = "HasKnownValue and !RequiresUncertaintyValues", Format = "VariablePlus1DP" };
                    _90136 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Mean", Format = "VariablePlus1DP" };
                    _90138 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean SE", Value = "MeanSE", Format = "VariablePlus2DP" };
                }
                /// <summary>
                /// Finishes the Levels table _90128 with its Recovery column, then starts the first
                /// factor-summary table.
                /// </summary>
                internal void Part13() {
                    _90140 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Recovery", Value = "Recovery", Visible = "HasKnownValue", Format = "PercentDP1" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Format = "Model.Y.Quantity.Format";
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90130,
                        _90132,
                        _90134,
                        _90136,
                        _90138,
                        _90140
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Levels";
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ModelType!=Y and ShowByDescriptives";
                    tableTarget._90128 = table;
                    _90144 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.By.Quantity.FullName}", Value = "Level", Visible = "ShowBy" };
                    // The three summary tables all bind their second column to "F1" and differ
                    // only in its label expression: X1Names here, X2Names in Part14 and CellNames
                    // in Part15.
                    _90146 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.X1Names}", Value = "F1" };
                    _90148 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "Summary.N" };
                }
                /// <summary>
                /// Builds FactorSummary1 (_90142) from four columns and prepares the columns for
                /// FactorSummary2.
                /// </summary>
                internal void Part14() {
                    _90150 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Summary.Mean", Format = "VariablePlus1DP" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Format = "Model.Y.Quantity.Format";
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90144,
                        _90146,
                        _90148,
                        _90150
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "FactorSummary1";
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ModelType!=Y and ShowFactorDescriptives";
                    // FactorSummary1 and FactorSummary2 share the Visible expression "ModelType!=Y
                    // and ShowFactorDescriptives", while CellSummary in Part16 uses
                    // ShowCellDescriptives.
                    tableTarget._90142 = table;
                    _90154 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.By.Quantity.FullName}", Value = "Level", Visible = "ShowBy" };
                    _90156 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.X2Names}", Value = "F1" };
                    _90158 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "Summary.N" };
                }
                /// <summary>
                /// Builds FactorSummary2 (_90152) and prepares the first three CellSummary columns.
                /// </summary>
                internal void Part15() {
                    _90160 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Summary.Mean", Format = "VariablePlus1DP" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Format = "Model.Y.Quantity.Format";
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90154,
                        _90156,
                        _90158,
                        _90160
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "FactorSummary2";
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ModelType!=Y and ShowFactorDescriptives";
                    tableTarget._90152 = table;
                    _90164 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.By.Quantity.FullName}", Value = "Level", Visible = "ShowBy" };
                    _90166 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.CellNames}", Value = "F1" };
                    _90168 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "Summary.N" };
                }
                /// <summary>
                /// Adds the SD column, which the factor summaries lack, and builds CellSummary
                /// _90162. It then collects eight tables into section _90082 and four blocks into
                /// the Descriptives section _90004. The method reads fields set in Part2, Part5,
                /// Part7, Part8, Part9, Part11, Part13, Part14 and Part15, so it must run after all
                /// of them.
                /// </summary>
                internal void Part16() {
                    _90170 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Summary.Mean", Format = "VariablePlus1DP" };
                    _90172 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "SD", Value = "Summary.SD", Format = "VariablePlus1DP" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Format = "Model.Y.Quantity.Format";
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90164,
                        _90166,
                        _90168,
                        _90170,
                        _90172
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "CellSummary";
                    ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ModelType!=Y and ShowCellDescriptives";
                    tableTarget._90162 = table;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder sectionTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                    // The order is design, interval, level uncertainty, by-level (Y model), Levels
                    // (other models), the two factor summaries and the cell summary. The whole
                    // section is gated by "ShowUnivariateDescriptives" on top of each table's own
                    // Visible.
                    section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _90084,
                        _90092,
                        _90098,
                        _90108,
                        _90128,
                        _90142,
                        _90152,
                        _90162
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)section).Visible = "ShowUnivariateDescriptives";
                    sectionTarget._90082 = section;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder descriptivesTarget = this;
                    // Reusing the local for a new Section leaves _90082 holding the first section.
                    section = new IxmeRa.Analyses.ReportDefinition.Section();
                    section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _90006,
                        _90030,
                        _90060,
                        _90082
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Descriptives";
                    ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Descriptives";
                    // The Descriptives section sets both Label and Value to "Descriptives" and has
                    // no Visible. It nests the difference/scatter chart, the variability section,
                    // the outlier section and the univariate section, in that order.
                    descriptivesTarget._90004 = section;
                }
                /// <summary>
                /// Starts the precision table with a level row, a pooled row, the level-name
                /// column, a Mean column and the first innermost SD column. The pooled row is
                /// marked IsTotal and shown only under "ModelType==Y".
                /// </summary>
                internal void Part17() {
                    _90180 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "{Level}", Value = "Levels" };
                    _90182 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Pooled", Value = "PooledDescriptives", Visible = "ModelType==Y", IsTotal = true };
                    _90184 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.By.Quantity.FullName}", Value = "RowLabel", DropColumnIfEmpty = false };
                    _90186 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Mean", Visible = "!Precision.Allowable.HasCriteria || !ShowIntermediateComponent", Format = "VariablePlus1DP" };
                    // Two columns bind "Error.SD.Estimate". This one, gated on Estimator==SD,
                    // comes before the CV column, and _90194, gated on Estimator==CV, comes after
                    // it, so the SD column's position relative to CV depends on the estimator. The
                    // intermediate and outermost components follow the same pattern.
                    _90188 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.InnermostVarianceComponentName}\\nSD", Value = "Error.SD.Estimate", Visible = "Precision.ParameterEstimate.Estimator==SD", Format = "VariablePlus1DP" };
                }
                /// <summary>
                /// Creates the innermost variance and CV columns, the CV-mode innermost SD column,
                /// and the first two intermediate columns. The intermediate columns also require
                /// "Precision.Terminology==ReproducibilityRepeatability".
                /// </summary>
                internal void Part18() {
                    // "\\n" in a regular C# string is a backslash followed by n, not a newline
                    // character, and the label stores it that way.
                    _90190 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.InnermostVarianceComponentName}\\nVariance", Value = "Error.Variance.Estimate", Visible = "Precision.ParameterEstimate.Estimator==Variance", Format = "VariablePlus1DP" };
                    // The innermost CV column has no Visible setting, so it is listed for every
                    // estimator, as is the outermost CV column in Part20.
                    _90192 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.InnermostVarianceComponentName}\\nCV", Value = "Error.CV.Estimate", Format = "PercentDP1" };
                    _90194 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.InnermostVarianceComponentName}\\nSD", Value = "Error.SD.Estimate", Visible = "Precision.ParameterEstimate.Estimator==CV", Format = "VariablePlus1DP" };
                    _90196 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.IntermediateVarianceComponentName}\\nSD", Value = "Intermediate.SD.Estimate", Visible = "Precision.ParameterEstimate.Estimator==SD and Precision.Terminology==ReproducibilityRepeatability", Format = "VariablePlus1DP" };
                    _90198 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.IntermediateVarianceComponentName}\\nVariance", Value = "Intermediate.Variance.Estimate", Visible = "Precision.ParameterEstimate.Estimator==Variance  and Precision.Terminology==ReproducibilityRepeatability", Format = "VariablePlus1DP" };
                }
                /// <summary>
                /// Finishes the intermediate columns and builds the first outermost column, _90204.
                /// Unlike the inner components, this column carries a note, a styles map name and a
                /// selector.
                /// </summary>
                internal void Part19() {
                    // Intermediate CV is gated only on the terminology, not on the estimator, in
                    // line with the ungated innermost CV column.
                    _90200 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.IntermediateVarianceComponentName}\\nCV", Value = "Intermediate.CV.Estimate", Visible = "Precision.Terminology==ReproducibilityRepeatability", Format = "PercentDP1" };
                    _90202 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Precision.IntermediateVarianceComponentName}\\nSD", Value = "Intermediate.SD.Estimate", Visible = "Precision.ParameterEstimate.Estimator==CV  and Precision.Terminology==ReproducibilityRepeatability", Format = "VariablePlus1DP" };
                    // Every outermost column gets its own Note instance with identical text,
                    // Symbol "*" and SelectorIndex 1 (_90206, _90210, _90214, _90218) rather than
                    // sharing one object.
                    _90206 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder columnTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                    column.Label = "{Precision.OutermostVarianceComponentName}\\nSD";
                    column.Value = "Total.SD.Estimate";
                    column.Visible = "Precision.ParameterEstimate.Estimator==SD";
                    column.Format = "VariablePlus1DP";
                    column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _90206
                    };
                    // All outermost columns use StylesMapName "Significance". The selector is
                    // "Total.WarningSD" on the SD and Variance columns and "Total.WarningCV" on
                    // the CV column.
                    column.StylesMapName = "Significance";
                    column.Selector = "Total.WarningSD";
                    columnTarget._90204 = column;
                    _90210 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                }
                /// <summary>
                /// Builds the remaining outermost columns: Variance (_90208), CV (_90212) and the
                /// CV-mode SD column (_90216). Each note is created just before its column.
                /// </summary>
                internal void Part20() {
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder varianceTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                    column.Label = "{Precision.OutermostVarianceComponentName}\\nVariance";
                    column.Value = "Total.Variance.Estimate";
                    column.Visible = "Precision.ParameterEstimate.Estimator==Variance";
                    column.Format = "VariablePlus1DP";
                    column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _90210
                    };
                    column.StylesMapName = "Significance";
                    column.Selector = "Total.WarningSD";
                    varianceTarget._90208 = column;
                    // The note is created before its column because the column's Notes array reads
                    // _90214 at the moment it is built.
                    _90214 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder cvTarget = this;
                    // The local column is reused for a new Column; _90208 still holds the previous
                    // object, so it is not altered.
                    column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                    column.Label = "{Precision.OutermostVarianceComponentName}\\nCV";
                    column.Value = "Total.CV.Estimate";
                    column.Format = "PercentDP1";
                    column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _90214
                    };
                    column.StylesMapName = "Significance";
                    column.Selector = "Total.WarningCV";
                    cvTarget._90212 = column;
                    _90218 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder sdTarget = this;
                    column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                    column.Label = "{Precision.OutermostVarianceComponentName}\\nSD";
                    column.Value = "Total.SD.Estimate";
                    // This column has the same binding as _90204 but is gated on Estimator==CV,
                    // giving the same before-or-after-CV placement as the innermost SD columns.
                    column.Visible = "Precision.ParameterEstimate.Estimator==CV";
                    column.Format = "VariablePlus1DP";
                    column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _90218
                    };
                    column.StylesMapName = "Significance";
                    column.Selector = "Total.WarningSD";
                    sdTarget._90216 = column;
                }
                /// <summary>
                /// Adds the allowable column, assembles the precision table _90178 with two rows
                /// and 15 columns, and puts it in section _90176 under
                /// "Precision.ShowAbbreviatedComponents". It then creates two default axes in
                /// _90230 and _90232.
                /// </summary>
                internal void Part21() {
                    // This column sets CellFormat "Format" rather than Format, binds
                    // "Total.AllowableValueFormatted", and is listed under
                    // "Precision.Allowable.HasCriteria".
                    _90220 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Allowable\\nSD / CV", Value = "Total.AllowableValueFormatted", Visible = "Precision.Allowable.HasCriteria", CellFormat = "Format" };
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder tableTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                    table.Format = "Model.Y.Quantity.Format";
                    table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
                        _90180,
                        _90182
                    };
                    // The fifteen columns come from Part17 through this method, so Parts 17 to 20
                    // must run first or the array gets null entries.
                    table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _90184,
                        _90186,
                        _90188,
                        _90190,
                        _90192,
                        _90194,
                        _90196,
                        _90198,
                        _90200,
                        _90202,
                        _90204,
                        _90208,
                        _90212,
                        _90216,
                        _90220
                    };
                    tableTarget._90178 = table;
                    Initialisation.MeasurementSystemAnalysisControllerReportBuilder sectionTarget = this;
                    IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                    section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _90178
                    };
                    ((IxmeRa.Analyses.ReportDefinition.Block)section).Visible = "Precision.ShowAbbreviatedComponents";
                    sectionTarget._90176 = section;
                    // Both axes keep default settings, and this method stores them without
                    // attaching them to any plot.
                    _90230 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                    _90232 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                }
            }

	}

}
