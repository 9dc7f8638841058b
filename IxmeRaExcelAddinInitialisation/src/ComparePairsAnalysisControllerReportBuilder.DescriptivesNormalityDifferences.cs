/*
 * Builds part of a nested report layout for a paired-comparison analysis from ReportDefinition
 * tables, columns, notes, crosstabs, charts and sections, storing each object in a numbered field.
 * Each Part method creates leaf objects first and then the containers whose arrays list them. An
 * array keeps the reference a field holds when the array is created, so the Parts must run in
 * ascending order, and every field a container lists must already be assigned. Labels, value
 * paths, visibility conditions and format names are plain strings that are stored here, not
 * evaluated. The methods complete the Descriptives, Differences and ParameterEstimate sections,
 * then begin the hypothesis-test sections.
 */
using System;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Properties;
using IxmeRa.Services;
using IxmeRa.UI.Windows;
using static IxmeRa.ExcelAddin.Addin;
using static IxmeRa.Analyses.ReportDefinition;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Statistics;
using ReportDefinition = IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Predefined analyses

        private sealed partial class ComparePairsAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Adds the last four descriptive columns, then builds the median and quartile table
            /// with two rows and ten columns. It must run after every field in its Rows and Columns
            /// arrays is set, because reassigning a field later would not change the array built
            /// here.
            /// </summary>
            internal void Part6() {
                _30068 = new ReportDefinition.Table.Column() { Label = "3rd Quartile", Value = "Descriptives.Q3", Visible = "ShowQ3", Format = "VariablePlus1DP" };
                // Maximum uses the Variable format, while the quartile, IQR and range columns use
                // VariablePlus1DP.
                _30070 = new ReportDefinition.Table.Column() { Label = "Maximum", Value = "Descriptives.Maximum", Visible = "ShowMaximum", Format = "Variable" };
                _30072 = new ReportDefinition.Table.Column() { Label = "IQR", Value = "Descriptives.IQR", Visible = "ShowIQR", Format = "VariablePlus1DP" };
                _30074 = new ReportDefinition.Table.Column() { Label = "Range", Value = "Descriptives.Range", Visible = "ShowRange", Format = "VariablePlus1DP" };
                // The table-level Visible flag ShowMedianQuartiles covers the whole table, and
                // each column also names its own Show flag. Format points at the y quantity's
                // format, which the per-column format names refine.
                _30050 = new Table() {
                    Format = "Model.YQuantity.Format",
                    Rows = new ReportDefinition.Table.Row[] { _30052, _30054 },
                    Columns = new ReportDefinition.Table.Column[] { _30056, _30058, _30060, _30062, _30064, _30066, _30068, _30070, _30072, _30074 },
                    Visible = "ShowMedianQuartiles"
                };
            }

            /// <summary>
            /// Builds the quantiles crosstab and then closes the Descriptives section, which needs
            /// the tables from Part6 and this method.
            /// </summary>
            internal void Part7() {
                _30078 = new ReportDefinition.Crosstab.CrosstabCell() { Label = "Quantiles", Format = "VariablePlus1DP" };
                // Row levels come from the path _model.Names and column levels from QuantileNames,
                // so the grid has one row per name and one column per quantile. QuantileMatrix
                // supplies the cell values.
                _30080 = new ReportDefinition.Crosstab.Dimension() { Levels = "_model.Names" };
                _30082 = new ReportDefinition.Crosstab.Dimension() { Levels = "QuantileNames" };
                _30076 = new ReportDefinition.Crosstab() {
                    Format = "Model.YQuantity.Format",
                    Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _30078 },
                    Value = "QuantileMatrix",
                    Visible = "ShowQuantiles",
                    Rows = _30080,
                    Columns = _30082
                };
                // Block order in All is the order the Descriptives blocks are listed: three
                // earlier blocks, then the quartile table and the quantile crosstab.
                _30004 = new Section() {
                    All = new ReportDefinition.Block[] { _30006, _30018, _30022, _30050, _30076 },
                    Label = "Descriptives",
                    Value = "Descriptives"
                };
            }

            /// <summary>
            /// Starts the difference plot: three new axis objects with default settings, one plot
            /// that uses them, and the chart cell that holds the plot.
            /// </summary>
            internal void Part8() {
                _30096 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30098 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30100 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // The plot is wired to left, bottom and right axes, and its legend mode is set to
                // Estimated.
                _30094 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() {
                    XAxis = _30096,
                    YAxis = _30098,
                    YAxisRight = _30100,
                    Legend = ReportDefinition.Chart.ShowLegend.Estimated
                };
                // This cell sets its size directly with AspectRatio 1.5 and Height 240. The
                // histogram and normal-plot cells in later Parts leave these unset.
                _30092 = new ReportDefinition.Chart.ChartCell() {
                    Value = "Plot",
                    AspectRatio = 1.5,
                    Height = 240,
                    Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _30094 }
                };
            }

            /// <summary>
            /// Finishes the difference chart and creates the three axes for the histogram plot.
            /// Part10 uses those axes, so this method must run first.
            /// </summary>
            internal void Part9() {
                // A horizontal list layout holding a single cell, the plot from Part8.
                _30090 = new ReportDefinition.Chart.ChartCellListLayout() {
                    Direction = ReportDefinition.Chart.ChartCellFlowLayoutDirection.Horizontal,
                    Cells = new ReportDefinition.Chart.ChartCell[] { _30092 }
                };
                // The chart binds to DifferencePlot, and its cell binds to Plot. This suggests the
                // cell path is resolved below the chart's value, but that resolution is not done
                // here.
                _30088 = new ReportDefinition.Chart() {
                    Root = _30090,
                    Value = "DifferencePlot"
                };
                _30110 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30112 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30114 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the histogram plot and cell from the axes made in Part9, then creates the
            /// axes for the normal plot used in Part11.
            /// </summary>
            internal void Part10() {
                // Unlike the difference plot, this plot sets a horizontal Orientation and no
                // legend mode.
                _30108 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() {
                    XAxis = _30110,
                    YAxis = _30112,
                    YAxisRight = _30114,
                    Orientation = Orientation.Horizontal
                };
                _30106 = new ReportDefinition.Chart.ChartCell() {
                    Value = "Histogram.Plot",
                    Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _30108 }
                };
                _30120 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30122 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30124 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the normal plot, places it next to the histogram in a flow layout, and wraps
            /// both charts in one untitled section.
            /// </summary>
            internal void Part11() {
                _30118 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() {
                    XAxis = _30120,
                    YAxis = _30122,
                    YAxisRight = _30124,
                    Orientation = Orientation.Horizontal
                };
                _30116 = new ReportDefinition.Chart.ChartCell() {
                    Value = "NormalPlot.Plot",
                    Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _30118 }
                };
                // BreakAt is 2, the same as the number of cells listed, so both the histogram and
                // normal-plot cells fall before the break value.
                _30104 = new ReportDefinition.Chart.ChartCellFlowLayout() {
                    BreakAt = 2,
                    Cells = new ReportDefinition.Chart.ChartCell[] { _30106, _30116 }
                };
                // This chart sets no Value, and neither does the section built below. Their cells
                // carry full paths such as Histogram.Plot and NormalPlot.Plot instead.
                _30102 = new ReportDefinition.Chart() {
                    Root = _30104
                };
                _30086 = new Section() {
                    All = new ReportDefinition.Block[] { _30088, _30102 }
                };
            }

            /// <summary>
            /// Builds the Shapiro-Wilk statistic column and the p-value column with its three
            /// notes.
            /// </summary>
            internal void Part12() {
                _30132 = new ReportDefinition.Table.Column() { Label = "W statistic", Value = "W", Format = "DP2" };
                _30136 = new ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                // The two verdict notes differ only in SelectorIndex: 1 for reject and 0 for do
                // not reject. The column names IsSignificant as its Selector.
                _30138 = new ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _30140 = new ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // SelectorAppliesWhen limits the selector to a p-value that is not NaN and a
                // significance level that is specified. StylesMapName picks the Significance style
                // map. The same pattern is repeated for every test's p-value column.
                _30134 = new ReportDefinition.Table.Column() {
                    Label = "p-value",
                    Value = "p",
                    Notes = new ReportDefinition.Table.Note[] { _30136, _30138, _30140 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
            }

            /// <summary>
            /// Wraps the Shapiro-Wilk columns in a vertical table and section, then starts the
            /// Anderson-Darling statistic column and its first two notes. Part14 completes them.
            /// </summary>
            internal void Part13() {
                _30130 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _30132, _30134 }
                };
                // The Value string "Test as Normality.ShapiroWilkTest" is stored as is. The
                // sibling normality sections use the same "Test as" form with their own test type.
                _30128 = new Section() {
                    All = new ReportDefinition.Block[] { _30130 },
                    Label = "Shapiro-Wilk test",
                    Value = "Test as Normality.ShapiroWilkTest"
                };
                _30146 = new ReportDefinition.Table.Column() { Label = "A² statistic", Value = "A2", Format = "DP2" };
                _30150 = new ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _30152 = new ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            /// <summary>
            /// Completes the Anderson-Darling p-value column, table and section, then creates the
            /// Kolmogorov-Smirnov statistic column.
            /// </summary>
            internal void Part14() {
                _30154 = new ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The note array lists _30150 and _30152 from Part13 and _30154 from this method,
                // so Part13 must already have run.
                _30148 = new ReportDefinition.Table.Column() {
                    Label = "p-value",
                    Value = "p",
                    Notes = new ReportDefinition.Table.Note[] { _30150, _30152, _30154 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _30144 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _30146, _30148 }
                };
                _30142 = new Section() {
                    All = new ReportDefinition.Block[] { _30144 },
                    Label = "Anderson-Darling test",
                    Value = "Test as Normality.AndersonDarlingTest"
                };
                _30160 = new ReportDefinition.Table.Column() { Label = "D statistic", Value = "D", Format = "DP2" };
            }

            /// <summary>
            /// Builds the Kolmogorov-Smirnov p-value notes and column and its vertical table.
            /// Part16 adds the section that wraps them.
            /// </summary>
            internal void Part15() {
                // Each test has its own note objects, even though the text matches the other
                // tests' notes.
                _30164 = new ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _30166 = new ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _30168 = new ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _30162 = new ReportDefinition.Table.Column() {
                    Label = "p-value",
                    Value = "p",
                    Notes = new ReportDefinition.Table.Note[] { _30164, _30166, _30168 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _30158 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _30160, _30162 }
                };
            }

            /// <summary>
            /// Closes three levels at once: the Kolmogorov-Smirnov section, the Normality section
            /// listing all three tests, and the Differences section combining the plot section with
            /// Normality. It then starts the known-SD columns.
            /// </summary>
            internal void Part16() {
                _30156 = new Section() {
                    All = new ReportDefinition.Block[] { _30158 },
                    Label = "Kolmogorov-Smirnov test",
                    Value = "Test as Normality.KolmogorovSmirnovTest"
                };
                // Test order in the report follows this array: Shapiro-Wilk, Anderson-Darling,
                // Kolmogorov-Smirnov.
                _30126 = new Section() {
                    All = new ReportDefinition.Block[] { _30128, _30142, _30156 },
                    Label = "Normality",
                    Value = "NormalityHypothesisTest"
                };
                _30084 = new Section() {
                    All = new ReportDefinition.Block[] { _30086, _30126 },
                    Label = "Differences",
                    Value = "Differences"
                };
                // These two columns set no Format, unlike most value columns in this file.
                _30176 = new ReportDefinition.Table.Column() { Label = "Known population SD 1", Value = "PopulationSD1" };
                _30178 = new ReportDefinition.Table.Column() { Label = "Known population SD 2", Value = "PopulationSD2" };
            }

            /// <summary>
            /// Builds the known-SD section, shown only when ArePopulationSDsKnown holds, then
            /// starts the mean-difference columns.
            /// </summary>
            internal void Part17() {
                _30174 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _30176, _30178 }
                };
                _30172 = new Section() {
                    All = new ReportDefinition.Block[] { _30174 },
                    Visible = "ArePopulationSDsKnown"
                };
                // The @sub@ and @/sub@ markers wrap subscript text. The {Comparison.X0} and
                // {Comparison.X1} placeholders sit inside them, so the subscripts show the
                // compared variables' names.
                _30188 = new ReportDefinition.Table.Note() { Text = "μ@sub@Δ@/sub@ = μ@sub@{Comparison.X0}@/sub@ - μ@sub@{Comparison.X1}@/sub@" };
                _30186 = new ReportDefinition.Table.Column() {
                    Label = "Mean difference",
                    Value = "Estimate",
                    Format = "VariablePlus1DP",
                    Notes = new ReportDefinition.Table.Note[] { _30188 }
                };
                // Span = 2 gives the confidence-interval column two slots, while the other columns
                // use the default. The label combines the confidence level and bound type
                // placeholders.
                _30190 = new ReportDefinition.Table.Column() { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
            }

            /// <summary>
            /// Completes the mean-difference table and its section, then starts the
            /// standardized-difference columns.
            /// </summary>
            internal void Part18() {
                // SE uses VariablePlus2DP, one more place than the estimate and CI columns.
                _30192 = new ReportDefinition.Table.Column() { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
                _30184 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Format = "Model.YQuantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _30186, _30190, _30192 },
                    Value = "Estimate"
                };
                // This is one of four estimate sections, each guarded by a type test on Estimate.
                // Only the section whose estimator type matches is meant to show. Part22 lists all
                // four under ParameterEstimate.
                _30182 = new Section() {
                    All = new ReportDefinition.Block[] { _30184 },
                    Visible = "Estimate is RelatedSamples.MeanDifferenceEstimator"
                };
                _30200 = new ReportDefinition.Table.Note() { Text = "δ = (μ@sub@{Comparison.X0}@/sub@ - μ@sub@{Comparison.X1}@/sub@) / σ" };
                // Cohen's d and Hedges' g both bind to Estimate and are told apart only by the
                // ComputationMethod condition.
                _30198 = new ReportDefinition.Table.Column() {
                    Label = "Cohen's d",
                    Value = "Estimate",
                    Visible = "ComputationMethod==CohenD",
                    Format = "VariablePlus1DP",
                    Notes = new ReportDefinition.Table.Note[] { _30200 }
                };
            }

            /// <summary>
            /// Builds the Hedges' g column, the CI and SE columns, and the standardized-difference
            /// table, which lists both effect-size columns.
            /// </summary>
            internal void Part19() {
                _30204 = new ReportDefinition.Table.Note() { Text = "δ = (μ@sub@{Comparison.X0}@/sub@ - μ@sub@{Comparison.X1}@/sub@) / σ" };
                _30202 = new ReportDefinition.Table.Column() {
                    Label = "Hedges' g",
                    Value = "Estimate",
                    Visible = "ComputationMethod==HedgesG",
                    Format = "VariablePlus1DP",
                    Notes = new ReportDefinition.Table.Note[] { _30204 }
                };
                // This is a separate CI column object with the same settings as the one in Part17.
                _30206 = new ReportDefinition.Table.Column() { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _30208 = new ReportDefinition.Table.Column() { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
                _30196 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Format = "Model.YQuantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _30198, _30202, _30206, _30208 },
                    Value = "Estimate"
                };
            }

            /// <summary>
            /// Guards the standardized table by its estimator type, then builds the
            /// median-difference column, note and CI column and their table.
            /// </summary>
            internal void Part20() {
                _30194 = new Section() {
                    All = new ReportDefinition.Block[] { _30196 },
                    Visible = "Estimate is RelatedSamples.StandardizedMeanDifferenceEstimator"
                };
                // The note writes the parameter as θ of the difference between the two variables,
                // using the same subscript markers as the other notes.
                _30216 = new ReportDefinition.Table.Note() { Text = "θ@sub@Δ@/sub@ = θ(@sub@{Comparison.X0}@/sub@ - @sub@{Comparison.X1}@/sub@)" };
                _30214 = new ReportDefinition.Table.Column() {
                    Label = "Median difference",
                    Value = "Estimate",
                    Format = "VariablePlus1DP",
                    Notes = new ReportDefinition.Table.Note[] { _30216 }
                };
                _30218 = new ReportDefinition.Table.Column() { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _30212 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Format = "Model.YQuantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _30214, _30218 },
                    Value = "Estimate"
                };
            }

            /// <summary>
            /// Guards the median table by its estimator type, then builds the Hodges-Lehmann shift
            /// column, note and CI column and their table.
            /// </summary>
            internal void Part21() {
                _30210 = new Section() {
                    All = new ReportDefinition.Block[] { _30212 },
                    Visible = "Estimate is RelatedSamples.MedianLocationShiftEstimator"
                };
                // The note states the shift model, in which the first variable's distribution
                // equals the second's shifted by Δ.
                _30226 = new ReportDefinition.Table.Note() { Text = "F(@sub@{Comparison.X0}@/sub@)=F(@sub@{Comparison.X1}@/sub@+Δ)" };
                _30224 = new ReportDefinition.Table.Column() {
                    Label = "Hodges-Lehmann shift",
                    Value = "Estimate",
                    Format = "VariablePlus1DP",
                    Notes = new ReportDefinition.Table.Note[] { _30226 }
                };
                _30228 = new ReportDefinition.Table.Column() { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _30222 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Format = "Model.YQuantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _30224, _30228 },
                    Value = "Estimate"
                };
            }

            /// <summary>
            /// Closes the ParameterEstimate section over the four type-guarded sections, then
            /// starts the Z test's hypothesized-value table and Z statistic column.
            /// </summary>
            internal void Part22() {
                _30220 = new Section() {
                    All = new ReportDefinition.Block[] { _30222 },
                    Visible = "Estimate is RelatedSamples.HodgesLehmannLocationShiftEstimator"
                };
                // This section sets no Label, only Value, so the estimate tables sit under the
                // value path ParameterEstimate.
                _30180 = new Section() {
                    All = new ReportDefinition.Block[] { _30182, _30194, _30210, _30220 },
                    Value = "ParameterEstimate"
                };
                _30236 = new ReportDefinition.Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
                _30234 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _30236 }
                };
                _30240 = new ReportDefinition.Table.Column() { Label = "Z statistic", Value = "Z", Format = "DP2" };
            }

            /// <summary>
            /// Builds the Z test p-value notes and column and the table that binds them to Test.
            /// </summary>
            internal void Part23() {
                _30244 = new ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _30246 = new ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _30248 = new ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _30242 = new ReportDefinition.Table.Column() {
                    Label = "p-value",
                    Value = "p",
                    Notes = new ReportDefinition.Table.Note[] { _30244, _30246, _30248 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                // Only this table sets Value to Test. The hypothesized-value table lists
                // HypothesizedValue directly.
                _30238 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _30240, _30242 },
                    Value = "Test"
                };
            }

            /// <summary>
            /// Wraps the two Z test tables in a section shown when Test is a RelatedSamples.ZTest,
            /// then starts the t test's hypothesized-value table and columns.
            /// </summary>
            internal void Part24() {
                _30232 = new Section() {
                    All = new ReportDefinition.Block[] { _30234, _30238 },
                    Label = "Z test",
                    Visible = "Test is RelatedSamples.ZTest"
                };
                _30254 = new ReportDefinition.Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
                _30252 = new Table() {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _30254 }
                };
                _30258 = new ReportDefinition.Table.Column() { Label = "t statistic", Value = "t", Format = "DP2" };
                // DF reads a nested path, TDistribution.DF, and sets no Format.
                _30260 = new ReportDefinition.Table.Column() { Label = "DF", Value = "TDistribution.DF" };
            }
        }
        #endregion
    }
}
