/*
 * Builds, one step at a time, a tree of report-definition objects for a linear fit: charts,
 * tables, crosstabs and the sections that nest them. Each field holds one node, and each Part
 * method creates a few nodes, often wiring in nodes made by an earlier Part. The Parts must
 * therefore run in ascending order; for example, Part1 reads _50012 from Part0, and Part13 gathers
 * blocks made in Parts 5 to 12. String properties hold binding paths such as "LinearFit.Fit.N",
 * visibility conditions such as "!HasSinglePlot", and note texts with braced placeholders, all
 * kept as text. The finished groups are _50004 (scatter plot and descriptives), _50058 (fit
 * estimates), _50136 (effect of model) and the lack-of-fit table _50186.
 */
using System;

using IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Builds the single plot used by every cell of the matrix-of-plots chart. It must run
            /// before Part1, which puts _50012 into the grid layout.
            /// </summary>
            internal void Part0()
            {
                _50016 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis { Merge = ChartMergeAxisTypes.Merged, Visible = AxisVisibleState.Outside };
                _50018 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis { Merge = ChartMergeAxisTypes.Merged, Visible = AxisVisibleState.Outside };
                _50020 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // The X and Y axes are merged and drawn outside, the right Y axis keeps default
                // settings, and the legend is hidden; the single-plot chart in Part2 shows its
                // legend instead.
                _50014 = new ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _50016, YAxis = _50018, YAxisRight = _50020, Legend = ReportDefinition.Chart.ShowLegend.Hide };
                _50012 = new ReportDefinition.Chart.ChartCell { Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _50014 } };
            }

            /// <summary>
            /// Finishes the grid chart and starts the axes of the single-plot chart.
            /// </summary>
            internal void Part1()
            {
                // The layout binds to "MatrixPlots" with _50012 as its cell and shows axes only on
                // the outer edge.
                _50010 = new ReportDefinition.Chart.ChartCellGridLayout { Axes = ReportDefinition.Chart.ShowAxes.Outer, Cell = _50012, Value = "MatrixPlots" };
                // "!HasSinglePlot" is the exact negation of the "HasSinglePlot" condition on
                // _50022 in Part2, so for any value of that flag only one of the two charts passes
                // its condition.
                _50008 = new ReportDefinition.Chart { Root = _50010, Visible = "!HasSinglePlot" };
                // These axes are merged like those in Part0, but they set no Visible state.
                _50028 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis { Merge = ChartMergeAxisTypes.Merged };
                _50030 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis { Merge = ChartMergeAxisTypes.Merged };
                _50032 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Completes the single-plot chart, groups both scatter charts, and starts the
            /// descriptives table.
            /// </summary>
            internal void Part2()
            {
                _50026 = new ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _50028, YAxis = _50030, YAxisRight = _50032, Legend = ReportDefinition.Chart.ShowLegend.Show };
                // Unlike the grid cell, this cell binds its own value, "Plot".
                _50024 = new ReportDefinition.Chart.ChartCell { Value = "Plot", Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _50026 } };
                _50022 = new ReportDefinition.Chart { Root = _50024, Visible = "HasSinglePlot" };
                // The grid chart comes before the single chart in the section bound to
                // "Fit.ScatterPlot".
                _50006 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _50008, _50022 }, Value = "Fit.ScatterPlot" };
                _50038 = new ReportDefinition.Table.Column { Label = "N", Value = "LinearFit.Fit.N", Format = "DP0" };
            }

            /// <summary>
            /// Builds the short descriptives table and starts the per-variable summary table.
            /// </summary>
            internal void Part3()
            {
                _50040 = new ReportDefinition.Table.Column { Label = "Mean of Y", Value = "LinearFit.YMean", Format = "VariablePlus1DP" };
                // Part5 builds _50060 with the same two columns, but its condition negates
                // ShowUnivariateDescriptives. When Fit is non-null, N and Mean of Y appear either
                // here, beside the per-variable table, or at the top of the Fit section, never in
                // both places. Both conditions also fail when Fit is null.
                _50036 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Format = "Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _50038, _50040 },
                    Visible = "Fit != null and Fit.ShowUnivariateDescriptives"
                };
                // Each row is formatted from its own item's "Quantity.Format", while the vertical
                // tables use "Y.Quantity.Format".
                _50044 = new ReportDefinition.Table.Row { Format = "Quantity.Format" };
                _50046 = new ReportDefinition.Table.Column { Label = "Variable", Value = "Quantity.FullNameWithUnits" };
                _50048 = new ReportDefinition.Table.Column { Label = "Mean", Value = "Summary.Mean", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Finishes the per-variable summary table.
            /// </summary>
            internal void Part4()
            {
                _50050 = new ReportDefinition.Table.Column { Label = "SD", Value = "Summary.SD", Format = "VariablePlus1DP" };
                // Minimum and Maximum use the "Variable" format, while Mean, SD and Median use
                // "VariablePlus1DP".
                _50052 = new ReportDefinition.Table.Column { Label = "Minimum", Value = "Summary.Minimum", Format = "Variable" };
                _50054 = new ReportDefinition.Table.Column { Label = "Median", Value = "Summary.Median", Format = "VariablePlus1DP" };
                _50056 = new ReportDefinition.Table.Column { Label = "Maximum", Value = "Summary.Maximum", Format = "Variable" };
                // One row definition and six columns in the listed order, bound to
                // "Fit.ByVariable".
                _50042 = new ReportDefinition.Table
                {
                    Rows = new ReportDefinition.Table.Row[] { _50044 },
                    Columns = new ReportDefinition.Table.Column[] { _50046, _50048, _50050, _50052, _50054, _50056 },
                    Value = "Fit.ByVariable"
                };
            }

            /// <summary>
            /// Groups the first half of the report and starts the alternate descriptives table.
            /// </summary>
            internal void Part5()
            {
                _50034 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _50036, _50042 } };
                // The scatter section comes first, then the descriptives section made on the
                // previous line.
                _50004 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _50006, _50034 } };
                // These are new column objects with the same settings as _50038 and _50040, so the
                // two tables do not share column instances.
                _50062 = new ReportDefinition.Table.Column { Label = "N", Value = "LinearFit.Fit.N", Format = "DP0" };
                _50064 = new ReportDefinition.Table.Column { Label = "Mean of Y", Value = "LinearFit.YMean", Format = "VariablePlus1DP" };
                _50060 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Format = "Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _50062, _50064 },
                    Visible = "Fit != null and !Fit.ShowUnivariateDescriptives"
                };
            }

            /// <summary>
            /// Builds the model equation table and the fit-error table.
            /// </summary>
            internal void Part6()
            {
                // Both columns span 7. The Weight column is hidden when Weight is null, which
                // leaves only the equation.
                _50068 = new ReportDefinition.Table.Column { Label = "Equation", Value = "ModelEquation", Span = 7 };
                _50070 = new ReportDefinition.Table.Column { Label = "Weight", Value = "Weight.Quantity.Name", Visible = "Weight!=null", Span = 7 };
                _50066 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _50068, _50070 },
                    Visible = "ShowModelEquation"
                };
                // The fit-error table has no Visible condition of its own.
                _50074 = new ReportDefinition.Table.Column { Label = "Fit", Value = "FitError", Span = 7 };
                _50072 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _50074 }
                };
            }

            /// <summary>
            /// Builds the conditional columns of the summary-of-fit table.
            /// </summary>
            internal void Part7()
            {
                // R² and adjusted R² share "ShowR2". Maximum attainable R² also needs LackOfFit to
                // be non-null, so with ShowR2 true and no lack-of-fit data it is hidden while the
                // other two show.
                _50078 = new ReportDefinition.Table.Column { Label = "R²", Value = "R2", Visible = "ShowR2", Format = "DP3" };
                _50080 = new ReportDefinition.Table.Column { Label = "R² adjusted", Value = "AdjustedR2", Visible = "ShowR2", Format = "DP3" };
                _50082 = new ReportDefinition.Table.Column { Label = "Maximum attainable R²", Value = "MaxR2", Visible = "ShowR2 and LackOfFit != null", Format = "DP3" };
                // AIC and AICc share "ShowAIC"; BIC in Part8 has its own "ShowBIC".
                _50084 = new ReportDefinition.Table.Column { Label = "AIC", Value = "AIC", Visible = "ShowAIC", Format = "DP3" };
                _50086 = new ReportDefinition.Table.Column { Label = "AICc", Value = "AICc", Visible = "ShowAIC", Format = "DP3" };
            }

            /// <summary>
            /// Completes the summary-of-fit table and starts the parameter estimates table.
            /// </summary>
            internal void Part8()
            {
                _50088 = new ReportDefinition.Table.Column { Label = "BIC", Value = "BIC", Visible = "ShowBIC", Format = "DP3" };
                // RMSE has no Visible condition, so it shows whenever the table does. Its format
                // is "VariablePlus2DP", one step past the means' "VariablePlus1DP".
                _50090 = new ReportDefinition.Table.Column { Label = "RMSE", Value = "RMSE", Format = "VariablePlus2DP" };
                // Seven columns, bound to "SummaryOfFit" and formatted from the response quantity.
                _50076 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Format = "Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _50078, _50080, _50082, _50084, _50086, _50088, _50090 },
                    Value = "SummaryOfFit",
                    Visible = "ShowSummaryOfFit"
                };
                _50094 = new ReportDefinition.Table.Column { Label = "Parameter", Value = "Name" };
                _50096 = new ReportDefinition.Table.Column { Label = "Estimate", Value = "Estimate.Estimate", Format = "SF4" };
            }

            /// <summary>
            /// Adds the interval, SE and t columns and the notes for the parameter p-value.
            /// </summary>
            internal void Part9()
            {
                // The label embeds {ParameterConfidenceLevel}. The column spans 2 and shows only
                // when that level is specified.
                _50098 = new ReportDefinition.Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "Estimate.CI", Visible = "ParameterConfidenceLevel.IsSpecified", Format = "SF4", Span = 2 };
                _50100 = new ReportDefinition.Table.Column { Label = "SE", Value = "Estimate.SE", Format = "SF5" };
                _50102 = new ReportDefinition.Table.Column { Label = "t", Value = "Test.t", Format = "DP2" };
                // The first note has no SelectorIndex. The other two carry index 1 (reject) and 0
                // (do not reject) and are attached to the p-value column in Part10.
                _50106 = new ReportDefinition.Table.Note { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _50108 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            /// <summary>
            /// Finishes the parameter p-value column and assembles the parameter table.
            /// </summary>
            internal void Part10()
            {
                _50110 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The note shown is picked by "HypothesisTest.IsSignificant", and cells take the
                // "Significance" style map. The selector applies only when p is not NaN and a
                // significance level is specified; a NaN p-value makes SelectorAppliesWhen false.
                _50104 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "Test.p",
                    Notes = new ReportDefinition.Table.Note[] { _50106, _50108, _50110 },
                    StylesMapName = "Significance",
                    Selector = "HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                // VIF needs both IsAdvancedModel and ShowVIF, while the standardized beta column
                // below needs only ShowStandardizedEstimate.
                _50112 = new ReportDefinition.Table.Column { Label = "VIF", Value = "Estimate.VIF", Visible = "IsAdvancedModel and ShowVIF", Format = "DP2" };
                _50114 = new ReportDefinition.Table.Column { Label = "Standardized beta", Value = "Estimate.StandardizedEstimate", Visible = "ShowStandardizedEstimate", Format = "SF4" };
                // Eight columns from Parts 8 to 10, bound to "Parameters".
                _50092 = new ReportDefinition.Table
                {
                    Columns = new ReportDefinition.Table.Column[] { _50094, _50096, _50098, _50100, _50102, _50104, _50112, _50114 },
                    Value = "Parameters",
                    Visible = "ShowParameterEstimates"
                };
            }

            /// <summary>
            /// Builds the correlation-of-estimates crosstab and its section.
            /// </summary>
            internal void Part11()
            {
                _50120 = new ReportDefinition.Crosstab.CrosstabCell { Format = "DP3" };
                // Rows and columns each get their own Dimension object, both over the predictor
                // names, so the crosstab is square.
                _50122 = new ReportDefinition.Crosstab.Dimension { Levels = "LinearFit.Model.PredictorNames" };
                _50124 = new ReportDefinition.Crosstab.Dimension { Levels = "LinearFit.Model.PredictorNames" };
                _50118 = new ReportDefinition.Crosstab
                {
                    Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _50120 },
                    Value = "CorrelationMatrix",
                    Rows = _50122,
                    Columns = _50124
                };
                _50116 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _50118 }, Label = "Correlation of Estimates" };
            }

            /// <summary>
            /// Mirrors Part11 for covariance, with "SF4" cells instead of "DP3".
            /// </summary>
            internal void Part12()
            {
                _50130 = new ReportDefinition.Crosstab.CrosstabCell { Format = "SF4" };
                _50132 = new ReportDefinition.Crosstab.Dimension { Levels = "LinearFit.Model.PredictorNames" };
                _50134 = new ReportDefinition.Crosstab.Dimension { Levels = "LinearFit.Model.PredictorNames" };
                _50128 = new ReportDefinition.Crosstab
                {
                    Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _50130 },
                    Value = "CovarianceMatrix",
                    Rows = _50132,
                    Columns = _50134
                };
                _50126 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _50128 }, Label = "Covariance of Estimates" };
            }

            /// <summary>
            /// Assembles the Fit section and starts the leverage plot.
            /// </summary>
            internal void Part13()
            {
                // Seven blocks in display order: alternate descriptives, equation, fit error,
                // summary of fit, parameters, correlation, covariance. Each comes from Parts 5 to
                // 12.
                _50058 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _50060, _50066, _50072, _50076, _50092, _50116, _50126 },
                    Label = "Fit",
                    Value = "Fit.FitEstimates"
                };
                _50146 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // Only the Y axis is set, to Shared rather than Merged as in the scatter plots.
                _50148 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis { Merge = ChartMergeAxisTypes.Shared };
                _50150 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _50144 = new ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _50146, YAxis = _50148, YAxisRight = _50150, Legend = ReportDefinition.Chart.ShowLegend.Show };
            }

            /// <summary>
            /// Finishes the leverage chart and starts the effect-of-model test table.
            /// </summary>
            internal void Part14()
            {
                // The cell sets Width = 200; the scatter cells set no width.
                _50142 = new ReportDefinition.Chart.ChartCell { Value = "Plot", Width = 200, Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _50144 } };
                _50140 = new ReportDefinition.Chart { Root = _50142 };
                _50138 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _50140 }, Value = "LeveragePlot" };
                // Exposes "Test as Statistics.Inference.FTest" under the name "ModelTest". The F
                // and p-value columns in Parts 16 and 17 read "ModelTest.F" and "ModelTest.p".
                _50158 = new ReportDefinition.AdditionalValue { Name = "ModelTest", Value = "Test as Statistics.Inference.FTest" };
                _50156 = new ReportDefinition.Table.Row
                {
                    Label = "Difference",
                    Value = "Difference",
                    AdditionalValues = new ReportDefinition.AdditionalValue[] { _50158 }
                };
            }

            /// <summary>
            /// Adds the remaining rows and the first columns of the effect-of-model table.
            /// </summary>
            internal void Part15()
            {
                _50160 = new ReportDefinition.Table.Row { Label = "Fitted model", Value = "FullModel" };
                _50162 = new ReportDefinition.Table.Row { Label = "Null model", Value = "ReducedModel" };
                // Source reads each row's "Name", whereas the lack-of-fit table in Part18 reads
                // "RowLabel".
                _50164 = new ReportDefinition.Table.Column { Label = "Source", Value = "Name" };
                _50166 = new ReportDefinition.Table.Column { Label = "SS", Value = "SS", Format = "VariablePlus1DP" };
                _50168 = new ReportDefinition.Table.Column { Label = "DF", Value = "DF" };
            }

            /// <summary>
            /// Adds the MS and F columns and the p-value notes for the effect-of-model table.
            /// </summary>
            internal void Part16()
            {
                _50170 = new ReportDefinition.Table.Column { Label = "MS", Value = "MS", Format = "VariablePlus1DP" };
                _50172 = new ReportDefinition.Table.Column { Label = "F", Value = "ModelTest.F", Format = "DP2" };
                // These placeholders lack the "HypothesisTest." prefix used in Part9; the table
                // that holds them sits in the section bound to "HypothesisTest" in Part17.
                _50176 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _50178 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _50180 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
            }

            /// <summary>
            /// Completes the effect-of-model table and its sections, and starts the lack-of-fit
            /// test.
            /// </summary>
            internal void Part17()
            {
                // Same pattern as Part10's p-value column, with the unprefixed selector
                // "IsSignificant" and the path "ModelTest.p".
                _50174 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "ModelTest.p",
                    Notes = new ReportDefinition.Table.Note[] { _50176, _50178, _50180 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!ModelTest.p.IsNaN and SignificanceLevel.IsSpecified"
                };
                // Rows run Difference, Fitted model, Null model; there are six columns, bound to
                // "EffectOfModel".
                _50154 = new ReportDefinition.Table
                {
                    Format = "Y.Quantity.Format",
                    Rows = new ReportDefinition.Table.Row[] { _50156, _50160, _50162 },
                    Columns = new ReportDefinition.Table.Column[] { _50164, _50166, _50168, _50170, _50172, _50174 },
                    Value = "EffectOfModel"
                };
                _50152 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _50154 }, Value = "HypothesisTest" };
                // The leverage section comes before the test section, under the label "Effect of
                // Model".
                _50136 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _50138, _50152 },
                    Label = "Effect of Model",
                    Value = "ModelEffect"
                };
                // A separate additional value with the same name and expression, for the
                // lack-of-fit table.
                _50190 = new ReportDefinition.AdditionalValue { Name = "ModelTest", Value = "Test as Statistics.Inference.FTest" };
            }

            /// <summary>
            /// Builds the rows and first columns of the lack-of-fit table.
            /// </summary>
            internal void Part18()
            {
                // The rows bind the same values as the effect-of-model rows ("Difference",
                // "FullModel", "ReducedModel") but label them lack of fit, pure error and model
                // error.
                _50188 = new ReportDefinition.Table.Row
                {
                    Label = "Lack of fit",
                    Value = "Difference",
                    AdditionalValues = new ReportDefinition.AdditionalValue[] { _50190 }
                };
                _50192 = new ReportDefinition.Table.Row { Label = "Pure error", Value = "FullModel" };
                _50194 = new ReportDefinition.Table.Row { Label = "Model error", Value = "ReducedModel" };
                _50196 = new ReportDefinition.Table.Column { Label = "Source", Value = "RowLabel" };
                _50198 = new ReportDefinition.Table.Column { Label = "SS", Value = "SS", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Repeats the DF, MS and F columns and the first p-value notes for lack of fit.
            /// </summary>
            internal void Part19()
            {
                _50200 = new ReportDefinition.Table.Column { Label = "DF", Value = "DF" };
                _50202 = new ReportDefinition.Table.Column { Label = "MS", Value = "MS", Format = "VariablePlus1DP" };
                _50204 = new ReportDefinition.Table.Column { Label = "F", Value = "ModelTest.F", Format = "DP2" };
                _50208 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _50210 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            /// <summary>
            /// Finishes the lack-of-fit table and starts the variance comparison table.
            /// </summary>
            internal void Part20()
            {
                _50212 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _50206 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "ModelTest.p",
                    Notes = new ReportDefinition.Table.Note[] { _50208, _50210, _50212 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!ModelTest.p.IsNaN and SignificanceLevel.IsSpecified"
                };
                // Six columns bound to "LackOfFit", shown only when "TestId == F".
                _50186 = new ReportDefinition.Table
                {
                    Format = "Y.Quantity.Format",
                    Rows = new ReportDefinition.Table.Row[] { _50188, _50192, _50194 },
                    Columns = new ReportDefinition.Table.Column[] { _50196, _50198, _50200, _50202, _50204, _50206 },
                    Value = "LackOfFit",
                    Visible = "TestId == F"
                };
                // Neither column sets a Format, so both use the table's default.
                _50218 = new ReportDefinition.Table.Column { Label = "MSE", Value = "LinearFit.MSe" };
                _50220 = new ReportDefinition.Table.Column { Label = "Hypothesized variance", Value = "HypothesizedVariance" };
            }

            /// <summary>
            /// Assembles the variance table and starts the X² statistic columns and their notes.
            /// </summary>
            internal void Part21()
            {
                _50216 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _50218, _50220 }
                };
                // The X² statistic uses "DP2" like the F columns, and its DF comes from
                // "X2Distribution.DF".
                _50224 = new ReportDefinition.Table.Column { Label = "X² statistic", Value = "X2", Format = "DP2" };
                _50226 = new ReportDefinition.Table.Column { Label = "DF", Value = "X2Distribution.DF" };
                // The notes follow the same reject and do-not-reject pattern as the other p-value
                // columns, with unprefixed placeholders.
                _50230 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _50232 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }
        }
    }
}
