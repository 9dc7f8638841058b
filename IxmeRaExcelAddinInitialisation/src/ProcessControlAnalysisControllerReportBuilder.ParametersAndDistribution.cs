/*
 * Builds part of a report definition as a tree of objects, from the leaves up. Axes go into plots,
 * plots into chart cells, cells into layouts and charts, notes into columns, rows and columns into
 * tables, and tables and charts into nested sections. Each PartN method only assigns fields, and
 * later parts read fields that earlier parts set, so the parts must run in ascending order.
 * Labels, values, formats and Visible conditions are strings holding data paths, conditions such
 * as "Type==Exponential", or braced fields like {K}.
 */
using IxmeRa.Analyses;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Private classes

        private sealed partial class ProcessControlAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Reads _60090, _60084 and _60086, which must already hold objects when this runs. The
            /// array initializers copy whatever references those fields hold at this moment, so a
            /// field assigned later would leave null in the table.
            /// </summary>
            internal void Part8()
            {
                _60088 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Mean", Value = "Parameters.Mean", Format = "VariablePlus1DP", Notes = new[] { _60090 } };
                // The note is built before the Sigma column on the next line so that column's
                // Notes array captures it. Its text is only the braced field Parameters.SigmaType,
                // with no fixed words.
                _60094 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Parameters.SigmaType}", Attached = true };
                _60092 = new IxmeRa.Analyses.ReportDefinition.Table.Column { Label = "Sigma", Value = "Parameters.Sigma", Format = "VariablePlus1DP", Notes = new[] { _60094 } };
                // Columns appear in the order _60086, Mean, Sigma. The table takes its single row
                // template from _60084.
                _60082 = new IxmeRa.Analyses.ReportDefinition.Table { Rows = new[] { _60084 }, Columns = new[] { _60086, _60088, _60092 }, Value = "IterateProcessParameters" };
                // Hidden unless ShowProcessParameters holds. This section is listed third in the
                // Control section built in Part13.
                _60080 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60082 },
                    Label = "Process parameters", Visible = "ShowProcessParameters" };
            }

            /// <summary>
            /// Starts the Shewhart table. The row and the four columns made here are combined only
            /// at the end of Part10, so this must run first.
            /// </summary>
            internal void Part9()
            {
                _60100 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Value = "ProcessControlStatistics" };
                _60102 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Statistic", Value = "QC.Name" };
                // Both the header and the visibility come from the model. The column is hidden
                // when Model.HasPhases is false, and the header text is the phase quantity's name.
                _60104 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Phase.Quantity.Name}", Value = "Phase.Label", Visible = "Model.HasPhases" };
                _60106 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Sample size", Value = "Subgroup.SampleSize", Format = "DP0" };
                _60108 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Centre", Value = "Subgroup.Centre", Format = "VariablePlus1DP" };
            }

            internal void Part10()
            {
                // This column and the next both read Subgroup.ControlLimits and span two cells.
                // Their Visible conditions exclude each other: with ControlLimitSpecification set
                // to KSigma only this "±{K}-sigma" column qualifies, and with Alpha only the
                // probability-limits column does.
                _60110 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "±{K}-sigma limits", Value = "Subgroup.ControlLimits", Visible = "ControlLimitSpecification==KSigma", Format = "VariablePlus1DP", Span = 2 };
                _60112 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Alpha} probability limits", Value = "Subgroup.ControlLimits", Visible = "ControlLimitSpecification==Alpha", Format = "VariablePlus1DP", Span = 2 };
                // The table-level Format names Y.Quantity.Format, while each column keeps its own
                // format key. The six columns keep the order given here.
                _60098 = new IxmeRa.Analyses.ReportDefinition.Table { Format = "Y.Quantity.Format", Rows = new[] { _60100 }, Columns = new[] { _60102, _60104, _60106, _60108, _60110, _60112 }, Value = "ShewhartPlot" };
                // Begins the CUSUM table. This row and the Statistic column on the next line are
                // consumed by the table assembled in Part11.
                _60116 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Value = "ProcessControlStatistics" };
                _60118 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Statistic", Value = "Statistic" };
            }

            internal void Part11()
            {
                _60120 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "h", Value = "H" };
                _60122 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "k", Value = "K" };
                // Uses the same "Headstart" condition as the f and a columns of the moving-average
                // table, so all three follow one flag.
                _60124 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Headstart H", Value = "HeadstartH", Visible = "Headstart" };
                // Four columns, with Headstart H last. The table reads the row and Statistic
                // column created in Part10.
                _60114 = new IxmeRa.Analyses.ReportDefinition.Table { Rows = new[] { _60116 }, Columns = new[] { _60118, _60120, _60122, _60124 }, Value = "CUSUMPlot" };
                // Row template for the moving-average table. It is not used until Part13, so
                // Part11 must run before Part13.
                _60128 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Value = "ProcessControlStatistics" };
            }

            /// <summary>
            /// Creates five of the six moving-average columns. The sixth, Span, and the table
            /// itself follow in Part13.
            /// </summary>
            internal void Part12()
            {
                _60130 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Statistic", Value = "Statistic" };
                _60132 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "L", Value = "L" };
                // Visible only for Type==Exponential, while Span is visible only for
                // Type==Uniform. For one Type value at most one of the two shows. With Exponential
                // and Headstart set, the shown columns are Statistic, L, Weight, f and a.
                _60134 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Weight", Value = "Lambda", Visible = "Type==Exponential" };
                _60136 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "f", Value = "f", Visible = "Headstart" };
                _60138 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "a", Value = "a", Visible = "Headstart" };
            }

            internal void Part13()
            {
                _60140 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Span", Value = "Span", Visible = "Type==Uniform" };
                // Collects the columns in fixed order, with Span placed after the headstart
                // columns f and a.
                _60126 = new IxmeRa.Analyses.ReportDefinition.Table { Rows = new[] { _60128 }, Columns = new[] { _60130, _60132, _60134, _60136, _60138, _60140 }, Value = "MAPlot" };
                // Groups the Shewhart, CUSUM and moving-average tables in that order, gated by
                // ShowProcessControlStatistics.
                _60096 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60098,
                        _60114,
                        _60126 }, Label = "Process control statistics", Visible = "ShowProcessControlStatistics" };
                // Top of the Control branch. It also reads _60006 and _60062, which must already
                // be set, and includes the process-parameters section from Part8.
                _60004 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60006,
                        _60062,
                        _60080,
                        _60096 }, Label = "Control", Value = "Control" };
                // A default axis that becomes the X axis of the frequency-distribution plot in
                // Part14.
                _60156 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            internal void Part14()
            {
                // The only axis of this plot that sets Merge. It serves as the plot's left Y axis.
                _60158 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.X };
                _60160 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _60154 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _60156, YAxis = _60158, YAxisRight = _60160 };
                // A fixed height of 150 and one plot. This cell is the only entry of the flow
                // layout on the next line.
                _60152 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell { Height = 150, Plots = new[] { _60154 } };
                // Only X axes are shown, padding is off and BreakAt is 1. The layout draws its
                // data from FrequencyDistribution.Plots.
                _60150 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout { Axes = IxmeRa.Analyses.ReportDefinition.Chart.ShowAxes.X, Padding = false, BreakAt = 1, Cells = new[] { _60152 }, Value = "FrequencyDistribution.Plots" };
            }

            internal void Part15()
            {
                _60166 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _60168 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _60170 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // Three default axes, with ScaleHeight 45. The plot reads UnivariatePlot.Plot.
                _60164 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _60166, YAxis = _60168, YAxisRight = _60170, ScaleHeight = 45, Value = "UnivariatePlot.Plot" };
                // Caps the univariate plot cell at 600 in height, instead of the fixed height used
                // for the frequency cell.
                _60162 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell { MaxHeight = 600, Plots = new[] { _60164 } };
            }

            internal void Part16()
            {
                // Stacks the frequency flow layout from Part14 above the univariate cell from
                // Part15, so both of those parts must run before this.
                _60148 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout() { Direction = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection.Vertical, Cells = new[] { _60150,
                        _60162 } };
                // Used when Model.HasPhases holds. The chart built in Part18 uses
                // "!Model.HasPhases", so for a given model exactly one of the two charts satisfies
                // its condition.
                _60146 = new IxmeRa.Analyses.ReportDefinition.Chart { Root = _60148, YLabel = "{Model.PhaseValues.Quantity.FullName}", Visible = "Model.HasPhases" };
                // These three default axes are consumed by the frequency plot in Part17.
                _60180 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _60182 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _60184 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            internal void Part17()
            {
                _60178 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _60180, YAxis = _60182, YAxisRight = _60184, Value = "FrequencyDistribution.Plot" };
                // Aspect ratio 2.5, width capped at 400. This is the upper cell of the no-phase
                // chart.
                _60176 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell { AspectRatio = 2.5, MaxWidth = 400, Plots = new[] { _60178 } };
                // The X axis is merged with the right Y axis and set to Disabled, while the Y axis
                // on the next line merges with the left Y axis at Default visibility.
                _60190 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YRight, Visible = IxmeRa.Analyses.AxisVisibleState.Disabled };
                _60192 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YLeft, Visible = IxmeRa.Analyses.AxisVisibleState.Default };
                _60194 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            internal void Part18()
            {
                _60188 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _60190, YAxis = _60192, YAxisRight = _60194, Value = "UnivariatePlot.Plot" };
                // Aspect ratio 10 with no width cap. This cell sits below the frequency cell in
                // the vertical list on the next line.
                _60186 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell { AspectRatio = 10, Plots = new[] { _60188 } };
                _60174 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout() { Direction = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection.Vertical, Cells = new[] { _60176,
                        _60186 } };
                _60172 = new IxmeRa.Analyses.ReportDefinition.Chart { Root = _60174, Visible = "!Model.HasPhases" };
                // Supplies Model.Phases under the name Phase to the moments row built in Part19.
                _60202 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue() { Name = "Phase", Value = "Model.Phases" };
            }

            internal void Part19()
            {
                // The row reads Descriptives and carries the Phase value, which the first column
                // shows through Phase.Label.
                _60200 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Value = "Descriptives", AdditionalValues = new[] { _60202 } };
                _60204 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.PhaseQuantityName}", Value = "Phase.Label" };
                _60206 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "N", Format = "DP0" };
                _60208 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Mean", Format = "VariablePlus1DP" };
                _60210 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "SD", Value = "SD", Format = "VariablePlus1DP" };
            }

            internal void Part20()
            {
                _60212 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Skewness", Value = "Skewness", Format = "VariablePlus1DP" };
                _60214 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Kurtosis", Value = "Kurtosis", Format = "VariablePlus1DP" };
                // Shown only when ShowMoments holds, with six columns from phase label to
                // kurtosis.
                _60198 = new IxmeRa.Analyses.ReportDefinition.Table { Format = "Y.Quantity.Format", Rows = new[] { _60200 }, Columns = new[] { _60204, _60206, _60208, _60210, _60212, _60214 }, Visible = "ShowMoments" };
                // A separate AdditionalValue and row are built for the quartile table instead of
                // reusing _60202 and _60200, so each table owns its own row objects.
                _60220 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue() { Name = "Phase", Value = "Model.Phases" };
                _60218 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Value = "Descriptives", AdditionalValues = new[] { _60220 } };
            }

            internal void Part21()
            {
                _60222 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.PhaseQuantityName}", Value = "Phase.Label" };
                // Minimum and Maximum use the plain Variable format. The quartiles, median and IQR
                // use VariablePlus1DP.
                _60224 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Minimum", Value = "Minimum", Format = "Variable" };
                _60226 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "1st Quartile", Value = "Q1", Format = "VariablePlus1DP" };
                _60228 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Median", Value = "Median", Format = "VariablePlus1DP" };
                _60230 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "3rd Quartile", Value = "Q3", Format = "VariablePlus1DP" };
            }

            internal void Part22()
            {
                _60232 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Maximum", Value = "Maximum", Format = "Variable" };
                _60234 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Inter-quartile range", Value = "IQR", Format = "VariablePlus1DP" };
                // Shown only when ShowMedianQuartiles holds. The seven columns keep the order
                // given here.
                _60216 = new IxmeRa.Analyses.ReportDefinition.Table { Format = "Y.Quantity.Format", Rows = new[] { _60218 }, Columns = new[] { _60222, _60224, _60226, _60228, _60230, _60232, _60234 }, Visible = "ShowMedianQuartiles" };
                // Holds both descriptive tables, and each can be hidden independently by its own
                // flag.
                _60196 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60198,
                        _60216 }, Label = "Descriptives" };
                // Holds the with-phase chart, the no-phase chart and the descriptives. It has a
                // Value but no Label.
                _60144 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60146,
                        _60172,
                        _60196 }, Value = "Distribution" };
            }

            internal void Part23()
            {
                // Both the X and Y axes merge with the left Y axis and are hidden. Only the right
                // axis keeps its defaults.
                _60244 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YLeft, Visible = IxmeRa.Analyses.AxisVisibleState.Hidden };
                _60246 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YLeft, Visible = IxmeRa.Analyses.AxisVisibleState.Hidden };
                _60248 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _60242 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _60244, YAxis = _60246, YAxisRight = _60248, Value = "Plot" };
                // Caps the normal-plot cell at 220 in width.
                _60240 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell { MaxWidth = 220, Plots = new[] { _60242 } };
            }

            internal void Part24()
            {
                // The chart's Visible condition is the literal string "true", unlike the
                // data-driven conditions elsewhere.
                _60238 = new IxmeRa.Analyses.ReportDefinition.Chart { Root = _60240, Value = "NormalPlot", Visible = "true" };
                _60258 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue() { Name = "Phase", Value = "Model.Phases" };
                // The row sets its own format key, Model.Y.Quantity.Format, where the descriptive
                // tables set Y.Quantity.Format at table level.
                _60256 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Value = "Tests", AdditionalValues = new[] { _60258 },
                    Format = "Model.Y.Quantity.Format" };
                _60260 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.PhaseQuantityName}", Value = "Phase.Label" };
                _60262 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "W statistic", Value = "W", Format = "DP2" };
            }

            internal void Part25()
            {
                // The first note has no SelectorIndex. The next two are tied to selector results 1
                // and 0.
                _60266 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _60268 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _60270 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The p-value column chooses between the reject and do-not-reject notes through
                // IsSignificant, with index 1 for reject and 0 for do not reject. That choice is
                // conditioned on "!p.IsNaN and SignificanceLevel.IsSpecified", so a NaN p or an
                // unspecified level fails the condition.
                _60264 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _60266,
                        _60268,
                        _60270 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                _60254 = new IxmeRa.Analyses.ReportDefinition.Table { Rows = new[] { _60256 }, Columns = new[] { _60260,
                        _60262,
                        _60264 } };
            }

            internal void Part26()
            {
                // Gated by TestId==ShapiroWilk. The Anderson-Darling section built in Part28 is
                // gated by TestId==AndersonDarling, so one TestId value enables at most one of
                // them.
                _60252 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60254 },
                    Label = "Shapiro-Wilk test", Visible = "TestId==ShapiroWilk" };
                // The Anderson-Darling table gets its own AdditionalValue, row and notes rather
                // than sharing the Shapiro-Wilk objects.
                _60278 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue() { Name = "Phase", Value = "Model.Phases" };
                _60276 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Value = "Tests", AdditionalValues = new[] { _60278 },
                    Format = "Model.Y.Quantity.Format" };
                _60280 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.PhaseQuantityName}", Value = "Phase.Label" };
                _60282 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "A² statistic", Value = "A2", Format = "DP2" };
            }

            internal void Part27()
            {
                _60286 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _60288 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _60290 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // Uses the same selector setup as the Shapiro-Wilk p-value column, but with the
                // note objects created in this part.
                _60284 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _60286,
                        _60288,
                        _60290 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                _60274 = new IxmeRa.Analyses.ReportDefinition.Table { Rows = new[] { _60276 }, Columns = new[] { _60280,
                        _60282,
                        _60284 } };
            }

            internal void Part28()
            {
                _60272 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60274 },
                    Label = "Anderson-Darling test", Visible = "TestId==AndersonDarling" };
                // Groups the two test sections under the HypothesisTest value.
                _60250 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60252,
                        _60272 }, Value = "HypothesisTest" };
                // Places the normal plot chart before the test results.
                _60236 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60238,
                        _60250 }, Label = "Normality", Value = "Normality" };
                // The outer Distribution section holds the distribution sub-section from Part22
                // and the normality section. Both must exist before this runs.
                _60142 = new IxmeRa.Analyses.ReportDefinition.Section { All = new[] { _60144,
                        _60236 }, Label = "Distribution" };
                // Starts the specification table. This column reads SpecificationLimits and spans
                // two cells.
                _60296 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Specification limits", Value = "SpecificationLimits", Format = "Variable", Span = 2 };
            }

            internal void Part29()
            {
                _60298 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Target", Value = "SpecificationTarget", Visible = "HasTarget", Format = "Variable" };
                // Vertical orientation with two columns and no Rows set. Target appears only when
                // HasTarget holds.
                _60294 = new IxmeRa.Analyses.ReportDefinition.Table { Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, Format = "Y.Quantity.Format", Columns = new[] { _60296,
                        _60298 } };
                // The row label is the braced field Phase.Label, and the row reads
                // CapabilityByPhase.
                _60302 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "{Phase.Label}", Value = "CapabilityByPhase" };
                _60304 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.PhaseQuantityName}", Value = "RowLabel" };
                _60306 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean", Value = "Distribution.Mean", Format = "VariablePlus1DP" };
            }
        }

        #endregion

    }
}
