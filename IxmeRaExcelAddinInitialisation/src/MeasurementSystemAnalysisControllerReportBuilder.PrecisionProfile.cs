/*
 * Builds, in stages, a tree of report-definition objects for a precision-profile report. The tree
 * holds a single-plot chart and a two-plot chart whose visibility conditions exclude each other, a
 * Fit section of model, parameter, variance-function, inverse-prediction and prediction tables,
 * and a Profile section that holds all three. It then goes on to build columns and notes for a
 * component estimate table. The PartN methods share state only through the builder's fields, and
 * most of them read fields written by earlier parts, so they must run in ascending order from
 * Part22 to Part42. Data bindings, formats and visibility conditions are all stored as plain
 * strings on the objects.
 */
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the single-plot chart. It reads _90230 and _90232 as they stand, so they
            /// must be assigned before this call. It ends by creating _90244, the X axis that
            /// Part23 wires into the first cell of the two-up chart.
            /// </summary>
            internal void Part22()
            {
                _90234 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // The right-hand Y axis is the one created just above. Legend is set to Always
                // only on this plot; the two-up plots in Part23 and Part24 leave it unset.
                _90228 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _90230, YAxis = _90232, YAxisRight = _90234, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Always };
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Value = "Plot";
                // The single plot cell is 250 tall, while the two-up chart sets 200 on its layout
                // in Part24 rather than on either of its cells.
                cell.Height = 250d;
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _90228 };
                this._90226 = cell;
                // Root is read from _90226 right after it is assigned above, so these two
                // statements must stay in this order.
                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart { Root = _90226 };
                ((IxmeRa.Analyses.ReportDefinition.Block )chart).Value = "PrecisionProfilePlot";
                ((IxmeRa.Analyses.ReportDefinition.Block )chart).Visible = "PrecisionProfilePlot.Type!=TwoUp";
                // Its Visible text, PrecisionProfilePlot.Type!=TwoUp, is the negation of the one
                // set on _90236 in Part25, so for any Type only one of the two
                // PrecisionProfilePlot charts has a true condition. With Type TwoUp, _90236
                // qualifies; with any other Type, this chart does.
                this._90224 = chart;
                _90244 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }


            /// <summary>
            /// Builds the left cell of the two-up layout around _90244 from Part22 and two new
            /// axes, then creates _90254 for the right cell that Part24 builds.
            /// </summary>
            internal void Part23()
            {
                _90246 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90248 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90242 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _90244, YAxis = _90246, YAxisRight = _90248 };
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Value = "Plot";
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _90242 };
                this._90240 = cell;
                _90254 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }


            /// <summary>
            /// Builds the right cell, bound to Plot2, and packs both cells into one list layout.
            /// Part23 must have run first, because _90240 is read here as the first cell; if that
            /// field were still null, the Cells array would hold a null entry.
            /// </summary>
            internal void Part24()
            {
                _90256 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90258 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90252 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _90254, YAxis = _90256, YAxisRight = _90258 };
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Value = "Plot2";
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _90252 };
                this._90250 = cell;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout layout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout();
                // Cell order follows this array: the Plot cell first, then Plot2.
                layout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] { _90240, _90250 };
                ((IxmeRa.Analyses.ReportDefinition.Chart.ChartCell )layout).Height = 200d;
                this._90238 = layout;
            }


            /// <summary>
            /// Wraps the two-up layout in a chart with the same Value as _90224 but the opposite
            /// Visible condition. It then starts the Fit tables: a horizontal table of model name
            /// and formula, plus the VarianceFnError column that Part26 places in its own table.
            /// </summary>
            internal void Part25()
            {
                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart { Root = _90238 };
                ((IxmeRa.Analyses.ReportDefinition.Block )chart).Value = "PrecisionProfilePlot";
                ((IxmeRa.Analyses.ReportDefinition.Block )chart).Visible = "PrecisionProfilePlot.Type==TwoUp";
                this._90236 = chart;
                // Model and Equation each use Span 7, while the single Fit column built just below
                // uses Span 6.
                _90264 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Model", Value = "ModelName", Span = 7 };
                _90266 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Equation", Value = "ModelFormula", Span = 7 };
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90264, _90266 };
                this._90262 = table;
                _90270 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Fit", Value = "VarianceFnError", Span = 6 };
            }


            /// <summary>
            /// Creates the one-column Fit table from _90270, then the four columns of the
            /// parameter-estimates table. Each of the three estimate columns has its own Visible
            /// flag. For example, with ShowWithin and ShowTotal true and ShowWithinFactorA false,
            /// Parameter, Estimate1 and Estimate3 qualify and Estimate2 does not.
            /// </summary>
            internal void Part26()
            {
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90270 };
                this._90268 = table;
                _90274 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Parameter", Value = "Name" };
                _90276 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{Precision.InnermostVarianceComponentName}", Value = "Estimate1", Visible = "PrecisionProfilePlot.ShowWithin", Format = "SF6" };
                _90278 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{Precision.IntermediateVarianceComponentName}", Value = "Estimate2", Visible = "PrecisionProfilePlot.ShowWithinFactorA", Format = "SF6" };
                _90280 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{Precision.OutermostVarianceComponentName}", Value = "Estimate3", Visible = "PrecisionProfilePlot.ShowTotal", Format = "SF6" };
            }


            /// <summary>
            /// Assembles ParameterEstimates in the column order given. It then builds three rows
            /// and a -LogLikelihood column for the first VarianceFn table.
            /// </summary>
            internal void Part27()
            {
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90274, _90276, _90278, _90280 };
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Value = "ParameterEstimates";
                this._90272 = table;
                // Each VarianceFn table gets its own new Row objects for VarianceFn1 to
                // VarianceFn3. Part28 and Part30 create separate sets rather than reusing these.
                _90284 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn1" };
                _90286 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn2" };
                _90288 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn3" };
                _90290 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "-LogLikelihood", Value = "LogLikelihood", Format = "SF5" };
            }


            /// <summary>
            /// This first VarianceFn table sets no Visible condition, unlike the two tables with
            /// the same Value built in Part30 and Part31.
            /// </summary>
            internal void Part28()
            {
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] { _90284, _90286, _90288 };
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90290 };
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Value = "VarianceFn";
                this._90282 = table;
                _90294 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn1" };
                _90296 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn2" };
                _90298 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn3" };
                // The label keeps its @sub@ and @/sub@ markers as written; the same markers appear
                // in the note texts built in Part29 and Part30.
                _90300 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U@sub@minimum@/sub@", Value = "Umin", Format = "Variable" };
            }


            /// <summary>
            /// Builds the remaining columns of the quadratic-model VarianceFn table, including the
            /// first of two Uturning columns.
            /// </summary>
            internal void Part29()
            {
                _90302 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U@sub@low@/sub@", Value = "Ulow", Format = "Variable" };
                _90304 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U@sub@maximum@/sub@", Value = "Umax", Format = "Variable" };
                // This note carries SelectorIndex 1. The column it is attached to below takes
                // IsTurningPointOutsideUminUlow as its Selector and Significance as its styles
                // map.
                _90308 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "No turning point detected in the interval [U@sub@minimum@/sub@, U@sub@low@/sub@].", Symbol = "*", SelectorIndex = 1 };
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "U@sub@turning@/sub@";
                column.Value = "Uturning";
                // Visible when IsTurningPointNotDetected is 0. The column built in Part30 has the
                // same Label and Value but requires 1, so for a given flag value at most one
                // Uturning column has a true condition.
                column.Visible = "IsTurningPointNotDetected==0";
                column.Format = "Variable";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90308 };
                column.StylesMapName = "Significance";
                column.Selector = "IsTurningPointOutsideUminUlow";
                this._90306 = column;
                _90312 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "No minimum turning point detected in the interval [U@sub@minimum@/sub@, U@sub@maximum@/sub@].", Symbol = "*", SelectorIndex = 1 };
            }


            /// <summary>
            /// Builds the second Uturning column. Its Selector is IsTurningPointNotDetected, the
            /// same flag its Visible condition tests, and its note names the interval from Umin to
            /// Umax rather than Umin to Ulow.
            /// </summary>
            internal void Part30()
            {
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "U@sub@turning@/sub@";
                column.Value = "Uturning";
                column.Visible = "IsTurningPointNotDetected==1";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90312 };
                column.StylesMapName = "Significance";
                column.Selector = "IsTurningPointNotDetected";
                this._90310 = column;
                _90314 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "σ²@sub@constraint@/sub@", Value = "Vconstraint", Format = "SF5" };
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                // The table-level Format is the path Model.Y.Quantity.Format, while several
                // columns set their own Format, such as Variable. The same table-level value
                // recurs on the tables built in Part31, Part32, Part33 and Part35.
                table.Format = "Model.Y.Quantity.Format";
                table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] { _90294, _90296, _90298 };
                // Six columns in this order: Umin, Ulow, Umax, the two Uturning variants, then
                // Vconstraint.
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90300, _90302, _90304, _90306, _90310, _90314 };
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Value = "VarianceFn";
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Visible = "Type==QuadraticModel and VarianceFnError==null";
                // Shown only for QuadraticModel with a null VarianceFnError; the table built in
                // Part31 requires Type!=QuadraticModel with the same error test. For example, a
                // non-null VarianceFnError fails both conditions, and QuadraticModel with no error
                // meets only this one.
                this._90292 = table;
                // Rows for the third VarianceFn table start here; _90322 is added in Part31.
                _90318 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn1" };
                _90320 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn2" };
            }


            /// <summary>
            /// Builds the non-quadratic VarianceFn table, which has only the Umin and Umax columns,
            /// then creates the first inverse-prediction column.
            /// </summary>
            internal void Part31()
            {
                _90322 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "VarianceFn3" };
                _90324 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U@sub@minimum@/sub@", Value = "Umin", Format = "Variable" };
                _90326 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U@sub@maximum@/sub@", Value = "Umax", Format = "Variable" };
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Format = "Model.Y.Quantity.Format";
                table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] { _90318, _90320, _90322 };
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90324, _90326 };
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Value = "VarianceFn";
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Visible = "Type!=QuadraticModel and VarianceFnError==null";
                this._90316 = table;
                // Bound to InversePredictAt; Part32 pairs it with the LoQ column headed U.
                _90332 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} CV", Value = "InversePredictAt" };
            }


            /// <summary>
            /// Wraps the inverse-prediction table in a section whose Visible condition is the
            /// InversePredict flag; the table inside sets no Visible condition of its own. Ends
            /// with the first two Prediction columns.
            /// </summary>
            internal void Part32()
            {
                _90334 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U", Value = "LoQ" };
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Format = "Model.Y.Quantity.Format";
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90332, _90334 };
                this._90330 = table;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _90330 };
                ((IxmeRa.Analyses.ReportDefinition.Block )section).Label = "Inverse Prediction";
                ((IxmeRa.Analyses.ReportDefinition.Block )section).Visible = "InversePredict";
                this._90328 = section;
                _90340 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Decision level", Value = "Id" };
                _90342 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U", Value = "U" };
            }


            /// <summary>
            /// Completes the Predicted table with the decision level, U, variance, SD and CV
            /// columns. The variance, SD and CV labels embed the variance function name; CV uses
            /// PercentDP1, while variance and SD use VariablePlus1DP.
            /// </summary>
            internal void Part33()
            {
                _90344 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} Variance", Value = "Variance", Format = "VariablePlus1DP" };
                _90346 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} SD", Value = "SD", Format = "VariablePlus1DP" };
                _90348 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} CV", Value = "CV", Format = "PercentDP1" };
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Format = "Model.Y.Quantity.Format";
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90340, _90342, _90344, _90346, _90348 };
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Value = "Predicted";
                this._90338 = table;
                // First row of the C5/C50/C95 table, which is finished in Part34 and Part35.
                _90352 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "C5" };
            }


            /// <summary>
            /// Builds rows C50 and C95 and the first three columns of the second prediction table.
            /// These are new column objects that mirror the settings of _90340 to _90344 rather
            /// than reusing those objects.
            /// </summary>
            internal void Part34()
            {
                _90354 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "C50" };
                _90356 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "C95" };
                _90358 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Decision level", Value = "Id" };
                _90360 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "U", Value = "U" };
                _90362 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} Variance", Value = "Variance", Format = "VariablePlus1DP" };
            }


            /// <summary>
            /// Closes the Prediction and Fit sections. Fit reads blocks built in Part25 through
            /// Part33 and here, so if any of those parts has not run yet, its All array gets null
            /// entries.
            /// </summary>
            internal void Part35()
            {
                _90364 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} SD", Value = "SD", Format = "VariablePlus1DP" };
                _90366 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} CV", Value = "CV", Format = "PercentDP1" };
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Format = "Model.Y.Quantity.Format";
                table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] { _90352, _90354, _90356 };
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _90358, _90360, _90362, _90364, _90366 };
                ((IxmeRa.Analyses.ReportDefinition.Block )table).Visible = "PredictC5C95";
                // This table is visible only when PredictC5C95 holds, while the Predicted table
                // from Part33 carries no Visible condition.
                this._90350 = table;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                // Prediction lists the Predicted table before the C5/C50/C95 table.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _90338, _90350 };
                ((IxmeRa.Analyses.ReportDefinition.Block )section).Label = "Prediction";
                this._90336 = section;
                // The local section variable is reused for Fit only after the Prediction section
                // has been stored in _90336.
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                // Fit block order: model table, Fit error table, ParameterEstimates, the three
                // VarianceFn tables, Inverse Prediction, then Prediction.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _90262, _90268, _90272, _90282, _90292, _90316, _90328, _90336 };
                ((IxmeRa.Analyses.ReportDefinition.Block )section).Value = "Fit";
                this._90260 = section;
            }


            /// <summary>
            /// Joins both charts and the Fit section into the Profile section stored in _90222. It
            /// then begins a component table with rows Error, Components and Total and a Component
            /// name column.
            /// </summary>
            internal void Part36()
            {
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                // Both charts are listed, but their opposite Visible conditions leave only one
                // with a true condition for a given PrecisionProfilePlot.Type.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _90224, _90236, _90260 };
                ((IxmeRa.Analyses.ReportDefinition.Block )section).Label = "Profile";
                ((IxmeRa.Analyses.ReportDefinition.Block )section).Value = "PrecisionProfile";
                this._90222 = section;
                _90376 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "Error" };
                _90378 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "Components" };
                _90380 = new IxmeRa.Analyses.ReportDefinition.Table.Row { Value = "Total" };
                _90382 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Component", Value = "Name" };
            }


            /// <summary>
            /// Builds the % of Total column, visible only when ModelType is not Y and no hypothesis
            /// test is set. It then builds the SD estimate and SD confidence-interval columns for
            /// Estimator SD.
            /// </summary>
            internal void Part37()
            {
                _90384 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "% of Total", Value = "ProportionOfTotal", Visible = "ModelType!=Y and Precision.HypothesisTest==null", Format = "PercentDP1" };
                _90388 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "SD";
                column.Value = "SD.Estimate";
                column.Visible = "Precision.ParameterEstimate.Estimator==SD";
                column.Format = "VariablePlus1DP";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90388 };
                column.StylesMapName = "Significance";
                column.Selector = "WarningSD";
                this._90386 = column;
                // The Satterthwaite and MLS variants share Value SD.CI and Span 2 and differ in
                // label and in the ComputationMethod their Visible condition requires. So with
                // Estimator SD, one of them has a true condition when the method is Satterthwaite
                // and the other when it is MLS.
                _90390 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Exact / Satterthwaite\\n{Precision.ParameterEstimate.ConfidenceLevelIndividual} {Precision.ParameterEstimate.ConfidenceBounds}CI", Value = "SD.CI", Visible = "Precision.ParameterEstimate.Estimator==SD and Precision.ParameterEstimate.ComputationMethod==Satterthwaite", Format = "VariablePlus1DP", Span = 2 };
                _90392 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Exact / MLS\\n{Precision.ParameterEstimate.ConfidenceLevelIndividual} {Precision.ParameterEstimate.ConfidenceBounds}CI", Value = "SD.CI", Visible = "Precision.ParameterEstimate.Estimator==SD and Precision.ParameterEstimate.ComputationMethod==MLS", Format = "VariablePlus1DP", Span = 2 };
            }


            /// <summary>
            /// Builds the Variance counterparts of the SD columns in Part37: same note text and
            /// WarningSD selector, but gated on Estimator==Variance. Ends with the note for the CV
            /// estimate column built in Part39.
            /// </summary>
            internal void Part38()
            {
                _90396 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Variance";
                column.Value = "Variance.Estimate";
                column.Visible = "Precision.ParameterEstimate.Estimator==Variance";
                column.Format = "VariablePlus1DP";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90396 };
                column.StylesMapName = "Significance";
                column.Selector = "WarningSD";
                this._90394 = column;
                _90398 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Exact / Satterthwaite\\n{Precision.ParameterEstimate.ConfidenceLevelIndividual} {Precision.ParameterEstimate.ConfidenceBounds}CI", Value = "Variance.CI", Visible = "Precision.ParameterEstimate.Estimator==Variance and Precision.ParameterEstimate.ComputationMethod==Satterthwaite", Format = "VariablePlus1DP", Span = 2 };
                _90400 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Exact / MLS\\n{Precision.ParameterEstimate.ConfidenceLevelIndividual} {Precision.ParameterEstimate.ConfidenceBounds}CI", Value = "Variance.CI", Visible = "Precision.ParameterEstimate.Estimator==Variance and Precision.ParameterEstimate.ComputationMethod==MLS", Format = "VariablePlus1DP", Span = 2 };
                _90404 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
            }


            /// <summary>
            /// Builds the CV estimate and CV interval columns for Estimator CV, plus an SD column
            /// visible under that same estimator.
            /// </summary>
            internal void Part39()
            {
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "CV";
                column.Value = "CV.Estimate";
                column.Visible = "Precision.ParameterEstimate.Estimator==CV";
                column.Format = "PercentDP1";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90404 };
                column.StylesMapName = "Significance";
                column.Selector = "WarningCV";
                this._90402 = column;
                _90406 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Exact / Satterthwaite\\n{Precision.ParameterEstimate.ConfidenceLevelIndividual} {Precision.ParameterEstimate.ConfidenceBounds}CI", Value = "CV.CI", Visible = "Precision.ParameterEstimate.Estimator==CV and Precision.ParameterEstimate.ComputationMethod==Satterthwaite", Format = "PercentDP1", Span = 2 };
                _90408 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Exact / MLS\\n{Precision.ParameterEstimate.ConfidenceLevelIndividual} {Precision.ParameterEstimate.ConfidenceBounds}CI", Value = "CV.CI", Visible = "Precision.ParameterEstimate.Estimator==CV and Precision.ParameterEstimate.ComputationMethod==MLS", Format = "PercentDP1", Span = 2 };
                _90412 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                // The local column variable is reused only after the CV column has been stored in
                // _90402.
                column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "SD";
                column.Value = "SD.Estimate";
                column.Visible = "Precision.ParameterEstimate.Estimator==CV";
                column.Format = "VariablePlus1DP";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90412 };
                column.StylesMapName = "Significance";
                column.Selector = "WarningSD";
                this._90410 = column;
            }


            /// <summary>
            /// Adds a CV column visible whenever Estimator is not CV, then the expected and
            /// allowable columns. Traced by estimator: SD meets the conditions of _90386 and
            /// _90414, Variance those of _90394 and _90414, and CV those of _90402 and _90410. So
            /// each of the three estimator values leaves exactly two estimate columns with true
            /// conditions.
            /// </summary>
            internal void Part40()
            {
                _90416 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "CV";
                column.Value = "CV.Estimate";
                column.Visible = "Precision.ParameterEstimate.Estimator!=CV";
                column.Format = "PercentDP1";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90416 };
                column.StylesMapName = "Significance";
                column.Selector = "WarningCV";
                this._90414 = column;
                // The Expected and first Allowable columns both read Test.HypothesizedValue and
                // require HypothesesIndex 0 and 1 respectively. The Allowable column bound to
                // AllowableValueFormatted needs no test or an index other than 1, so the two
                // Allowable columns never both qualify. For example, a test with index 1 shows
                // _90420 only, and no test with HasCriteria shows _90422 only.
                _90418 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Expected\\nSD / CV", Value = "Test.HypothesizedValue", Visible = "Precision.HypothesisTest!=null and Precision.HypothesisTest.HypothesesIndex==0", CellFormat = "Format" };
                _90420 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Allowable\\nSD / CV", Value = "Test.HypothesizedValue", Visible = "Precision.HypothesisTest!=null and Precision.HypothesisTest.HypothesesIndex==1", CellFormat = "Format" };
                _90422 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Allowable\\nSD / CV", Value = "AllowableValueFormatted", Visible = "Precision.Allowable.HasCriteria and (Precision.HypothesisTest==null or Precision.HypothesisTest.HypothesesIndex!=1)", CellFormat = "Format" };
            }


            /// <summary>
            /// Creates the five notes for the p-value column built in Part42: the hypotheses text,
            /// then reject and do-not-reject wording for the familywise case and for the plain
            /// case.
            /// </summary>
            internal void Part41()
            {
                // This note sets neither SelectorIndex nor Visible, unlike the four notes after
                // it.
                _90426 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "{Precision.HypothesisTest.Hypotheses.H0H1Interleaved}" };
                // The familywise notes require BonferroniCorrection and the plain ones require its
                // negation. Within each pair, the reject wording carries SelectorIndex 1 and the
                // do-not-reject wording SelectorIndex 0.
                _90428 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favor of the alternative at the {Precision.HypothesisTest.SignificanceLevel} familywise ({Precision.HypothesisTest.SignificanceLevelIndividual} individual) significance level.", Visible = "Precision.HypothesisTest.BonferroniCorrection", SelectorIndex = 1 };
                _90430 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {Precision.HypothesisTest.SignificanceLevel} familywise ({Precision.HypothesisTest.SignificanceLevelIndividual} individual) significance level.", Visible = "Precision.HypothesisTest.BonferroniCorrection", SelectorIndex = 0 };
                _90432 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favor of the alternative at the {Precision.HypothesisTest.SignificanceLevel} significance level.", Visible = "!Precision.HypothesisTest.BonferroniCorrection", SelectorIndex = 1 };
                _90434 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {Precision.HypothesisTest.SignificanceLevel} significance level.", Visible = "!Precision.HypothesisTest.BonferroniCorrection", SelectorIndex = 0 };
            }


            /// <summary>
            /// Builds the p-value column from the notes made in Part41. It then starts a second set
            /// of notes with the same texts and settings, which this part does not attach to any
            /// column.
            /// </summary>
            internal void Part42()
            {
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "p-value";
                column.Value = "Test.Test.p";
                column.Visible = "Precision.HypothesisTest.HypothesesIndex==0";
                // Notes are listed in the order they were created in Part41, with the hypotheses
                // note first.
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _90426, _90428, _90430, _90432, _90434 };
                column.StylesMapName = "Significance";
                column.Selector = "Precision.HypothesisTest.IsSignificant";
                // SelectorAppliesWhen limits the Significance selector to cases where the p value
                // is not NaN and a significance level is specified.
                column.SelectorAppliesWhen = "!Test.Test.p.IsNaN and Precision.HypothesisTest.SignificanceLevel.IsSpecified";
                this._90424 = column;
                _90438 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "{Precision.HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _90440 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favor of the alternative at the {Precision.HypothesisTest.SignificanceLevel} familywise ({Precision.HypothesisTest.SignificanceLevelIndividual} individual) significance level.", Visible = "Precision.HypothesisTest.BonferroniCorrection", SelectorIndex = 1 };
                _90442 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {Precision.HypothesisTest.SignificanceLevel} familywise ({Precision.HypothesisTest.SignificanceLevelIndividual} individual) significance level.", Visible = "Precision.HypothesisTest.BonferroniCorrection", SelectorIndex = 0 };
                _90444 = new IxmeRa.Analyses.ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favor of the alternative at the {Precision.HypothesisTest.SignificanceLevel} significance level.", Visible = "!Precision.HypothesisTest.BonferroniCorrection", SelectorIndex = 1 };
            }
        }

    }
}
