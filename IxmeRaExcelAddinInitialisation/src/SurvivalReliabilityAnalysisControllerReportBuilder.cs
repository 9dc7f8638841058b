/*
 * Builds, in stages, the declarative layout of a survival or reliability analysis report. It
 * covers a plot of the survival functions, a summary table per function, optional mean and
 * quantile tables, and one section for each test of equal survival curves. Every node is stored in
 * a field, and each Part method both creates nodes and links those made earlier into parents. So
 * Part0 through Part12 must run in ascending order: a later Part reads fields that only earlier
 * Parts assign. Data bindings, formats and visibility rules are all given as strings such as
 * "Fn.N" or "Censor!=null" rather than as code.
 */
#region References
using System;
using IxmeRa.Analyses;
#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class SurvivalReliabilityAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Each field holds one node of the report tree. Until the Part that assigns it has
			/// run, a field is null, and a parent built from it would capture that null.
			/// </summary>
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120012;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120014;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120016;
			/// <summary>
			/// The plot node that joins the three axes above; Part0 assigns it only after the axes
			/// exist.
			/// </summary>
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _120010;
			internal ReportDefinition.Chart.ChartCell _120008;
			internal ReportDefinition.Chart _120006;
			internal ReportDefinition.Table.Column _120022;
			internal ReportDefinition.Table.Column _120024;
			internal ReportDefinition.Table.Column _120026;
			internal ReportDefinition.Table.Column _120028;
			internal ReportDefinition.Table.Column _120030;
			internal ReportDefinition.Table _120020;
			internal ReportDefinition.Section _120018;
			internal ReportDefinition.Table.Column _120036;
			internal ReportDefinition.Table.Note _120040;
			internal ReportDefinition.Table.Column _120038;
			internal ReportDefinition.Table.Column _120042;
			internal ReportDefinition.Table.Column _120044;
			internal ReportDefinition.Table _120034;
			internal ReportDefinition.Section _120032;
			internal ReportDefinition.Table.Column _120050;
			internal ReportDefinition.Table.Column _120052;
			internal ReportDefinition.Table.Column _120054;
			internal ReportDefinition.Table.Column _120056;
			internal ReportDefinition.Table.Column _120058;
			internal ReportDefinition.Table.Column _120060;
			internal ReportDefinition.Table.Column _120062;
			internal ReportDefinition.Table _120048;
			internal ReportDefinition.Section _120046;
			internal ReportDefinition.Table.Column _120070;
			internal ReportDefinition.Table.Column _120072;
			internal ReportDefinition.Table.Note _120076;
			internal ReportDefinition.Table.Note _120078;
			internal ReportDefinition.Table.Note _120080;
			internal ReportDefinition.Table.Column _120074;
			internal ReportDefinition.Table _120068;
			internal ReportDefinition.Section _120066;
			internal ReportDefinition.Table.Column _120086;
			internal ReportDefinition.Table.Column _120088;
			internal ReportDefinition.Table.Note _120092;
			internal ReportDefinition.Table.Note _120094;
			internal ReportDefinition.Table.Note _120096;
			internal ReportDefinition.Table.Column _120090;
			internal ReportDefinition.Table _120084;
			internal ReportDefinition.Section _120082;
			internal ReportDefinition.Table.Column _120102;
			internal ReportDefinition.Table.Column _120104;
			internal ReportDefinition.Table.Note _120108;
			internal ReportDefinition.Table.Note _120110;
			internal ReportDefinition.Table.Note _120112;
			internal ReportDefinition.Table.Column _120106;
			internal ReportDefinition.Table _120100;
			internal ReportDefinition.Section _120098;
			internal ReportDefinition.Table.Column _120118;
			internal ReportDefinition.Table.Column _120120;
			internal ReportDefinition.Table _120116;
			internal ReportDefinition.Table.Column _120124;
			internal ReportDefinition.Table.Column _120126;
			internal ReportDefinition.Table.Note _120130;
			internal ReportDefinition.Table.Note _120132;
			internal ReportDefinition.Table.Note _120134;
			internal ReportDefinition.Table.Column _120128;
			internal ReportDefinition.Table _120122;
			internal ReportDefinition.Section _120114;
			internal ReportDefinition.Section _120064;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120144;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120146;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120148;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _120142;
			internal ReportDefinition.Chart.ChartCell _120140;
			internal ReportDefinition.Chart _120138;
			internal ReportDefinition.Section _120136;
			internal ReportDefinition.Section _120004;
			internal ReportDefinition.Table.Column _120156;
			internal ReportDefinition.Table.Column _120158;
			internal ReportDefinition.Table.Column _120160;
			internal ReportDefinition.Table.Column _120162;
			internal ReportDefinition.Table.Column _120164;
			internal ReportDefinition.Table.Column _120166;
			internal ReportDefinition.Table.Column _120168;
			internal ReportDefinition.Table _120154;
			internal ReportDefinition.Table.Column _120172;
			internal ReportDefinition.Table.Column _120174;
			internal ReportDefinition.Table.Column _120176;
			internal ReportDefinition.Table.Column _120178;
			internal ReportDefinition.Table.Column _120180;
			internal ReportDefinition.Table.Column _120182;
			internal ReportDefinition.Table _120170;
			internal ReportDefinition.Section _120152;
			internal ReportDefinition.Section _120150;
			internal ReportDefinition.Section _120002;
			/// <summary>
			/// The report root; none of the shown Parts assign it.
			/// </summary>
			internal ReportDefinition _120000;

			// Survival function plot
			internal void Part0()
			{
				// X and left Y axes share the same merge type so plots of several functions can
				// combine onto one left and right Y axis pair.
				_120012 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxisLeftYAxisRight};
				// Left Y axis, given the same merge setting as the X axis just above.
				_120014 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxisLeftYAxisRight};
				// The right Y axis keeps default settings and carries no merge type, unlike the
				// other two axes.
				_120016 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// Legend is always shown so each plotted function can be told apart.
				_120010 = new ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _120012, YAxis = _120014, YAxisRight = _120016, Legend = ReportDefinition.Chart.ShowLegend.Always };

				// Must come after the plot is assigned. The array captures the current value of
				// _120010, so swapping these statements would leave Plots holding null. The cell
				// is 300 high and holds that single plot.
				_120008 = new ReportDefinition.Chart.ChartCell
				          {
					          Value = "Plot",
					          Height = 300,
					          Plots = new[] { _120010 }
				          };
			}

			/// <summary>
			/// Wraps the chart cell from Part0 into a chart, so Part0 must already have run.
			/// </summary>
			internal void Part1()
			{
				// "SurvivalFunctionPlot" is also the name the quantile columns test in their
				// Visible expressions, so renaming it breaks those columns.
				_120006 = new ReportDefinition.Chart { Root = _120008, Value = "SurvivalFunctionPlot" };

				// First column of the per-function summary: the function's name, labelled with the
				// X quantity's full name and units. Every per-function table below repeats this
				// column as its own new object rather than sharing it.
				_120022 = new ReportDefinition.Table.Column { Label = "{Model.X.Quantity.FullNameWithUnits}", Value = "Name" };
				// DP0 gives whole numbers, so a count of 40 shows as 40, not 40.0.
				_120024 = new ReportDefinition.Table.Column { Label = "N", Value = "Fn.N", Format = "DP0" };
				// Event and censoring counts only make sense with a censor variable, so they hide
				// when Censor is null.
				_120026 = new ReportDefinition.Table.Column { Label = "Event occurred", Value = "Fn.EventOccurred", Visible = "Censor!=null", Format = "DP0" };
				// The label embeds the censor state, and the column uses the same Censor!=null
				// rule as the event count. Both columns therefore appear or vanish together.
				_120028 = new ReportDefinition.Table.Column { Label = "Censored ({CensorState})", Value = "Fn.Censored", Visible = "Censor!=null", Format = "DP0" };
			}

			/// <summary>
			/// The summary table here lists the columns Part1 built, so Part1 must run first.
			/// </summary>
			internal void Part2()
			{
				// Percentage shown to one decimal place, e.g. 3 censored of 40 shows 7.5%.
				_120030 = new ReportDefinition.Table.Column { Label = "% Censored", Value = "Fn.PcntCensored", Visible = "Censor!=null", Format = "PercentDP1" };

				// Time-valued cells take their number format from the time quantity; each row is
				// one survival function from "SurvivalFns".
				_120020 = new ReportDefinition.Table
				          {
					          Format = "Model.Time.Quantity.Format",
					          Columns =
						          new[]
						          {
							          _120022,
							          _120024,
							          _120026,
							          _120028,
							          _120030
						          },
					          Value = "SurvivalFns"
				          };
				// Unlike the mean and quantile sections, this section sets no Visible condition of
				// its own.
				_120018 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _120020 } };

				// Name column for the mean table, which is a separate object from the one in the
				// summary table.
				_120036 = new ReportDefinition.Table.Column { Label = "{Model.X.Quantity.FullNameWithUnits}", Value = "Name" };
				// Shown only when the mean is biased, that is when the last observed time is
				// censored and the estimate is cut short.
				_120040 = new ReportDefinition.Table.Note { Text = "NOTE: Mean and standard error are biased as last observed time is censored.", Visible = "Mean.IsBiased" };
			}

			// Mean
			internal void Part3()
			{
				// Mean and its interval use one more decimal place than the data; the SE uses two
				// more.
				_120038 = new ReportDefinition.Table.Column
				          {
					          Label = "Mean{MeanIntergral}",
					          Value = "Mean.Estimate",
					          Format = "VariablePlus1DP",
					          Notes = new[] { _120040 }
				          };
				// Span 2 lets the interval fill two cells, lower and upper bound; hidden when no
				// confidence level is set.
				_120042 = new ReportDefinition.Table.Column
				          {
					          Label = "{ConfidenceLevel} CI",
					          Value = "Mean.CI",
					          Visible = "ConfidenceLevel.IsSpecified",
					          Format = "VariablePlus1DP",
					          Span = 2
				          };
				// The SE column has neither notes nor a visibility rule, so it is not tied to
				// ConfidenceLevel the way the CI column is.
				_120044 = new ReportDefinition.Table.Column
				          {
					          Label = "SE",
					          Value = "Mean.SE",
					          Format = "VariablePlus2DP"
				          };

				// Column order sets display order: name, mean, the two CI cells, then SE. As with
				// the summary, there is one row per entry of SurvivalFns.
				_120034 = new ReportDefinition.Table
				          {
					          Format = "Model.Time.Quantity.Format",
					          Columns =
						          new[]
						          {
							          _120036,
							          _120038,
							          _120042,
							          _120044
						          },
					          Value = "SurvivalFns"
				          };

				// The whole mean table is left out unless "ShowMean" is true.
				_120032 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _120034 }, Visible = "ShowMean" };
			}

			// Median and quantiles
			internal void Part4()
			{
				// Part4 starts the median and quantile table with its own copy of the name column.
				_120050 = new ReportDefinition.Table.Column { Label = "{Model.X.Quantity.FullNameWithUnits}", Value = "Name" };
				// The median uses one extra decimal place, the same as the mean. For data recorded
				// to one decimal, 12.3 becomes 12.35 when shown to two.
				_120052 = new ReportDefinition.Table.Column
				          {
					          Label = "Median",
					          Value = "Median.Estimate",
					          Format = "VariablePlus1DP"
				          };
				// Same two-cell CI layout and ConfidenceLevel.IsSpecified rule as the mean
				// interval. Here it binds to Median.CI.
				_120054 = new ReportDefinition.Table.Column
				          {
					          Label = "{ConfidenceLevel} CI",
					          Value = "Median.CI",
					          Visible = "ConfidenceLevel.IsSpecified",
					          Format = "VariablePlus1DP",
					          Span = 2
				          };
				// Survival and failure columns read the same Q1 and Q3 estimates (the times by which
				// 25% and 75% have failed) but label them by plot type: Q1 is 75% surviving or 25%
				// failing.
				_120056 = new ReportDefinition.Table.Column { Label = "75% surviving", Value = "Q1.Estimate", Visible = "SurvivalFunctionPlot.Type==Survival", Format = "VariablePlus1DP" };
				// Q3 appears here as 25% surviving, because by the Q3 time 75% have failed.
				_120058 = new ReportDefinition.Table.Column { Label = "25% surviving", Value = "Q3.Estimate", Visible = "SurvivalFunctionPlot.Type==Survival", Format = "VariablePlus1DP" };
			}

			/// <summary>
			/// Part5 finishes the quantile table, so it needs columns _120050 to _120058 from
			/// Part4.
			/// </summary>
			internal void Part5()
			{
				// Exactly one of the survival pair or failure pair shows, chosen by the plot type.
				_120060 = new ReportDefinition.Table.Column { Label = "25% failing", Value = "Q1.Estimate", Visible = "SurvivalFunctionPlot.Type==Failure", Format = "VariablePlus1DP" };
				// Q3 under the failure label. It shows the same Q3.Estimate value as the 25%
				// surviving column, but only when the plot type is Failure.
				_120062 = new ReportDefinition.Table.Column { Label = "75% failing", Value = "Q3.Estimate", Visible = "SurvivalFunctionPlot.Type==Failure", Format = "VariablePlus1DP" };

				// All seven columns are always listed. The two pairs only hide by their Visible
				// rules, so the table has five visible columns when a confidence level is given
				// and the plot type is Survival or Failure.
				_120048 = new ReportDefinition.Table
				          {
					          Format = "Model.Time.Quantity.Format",
					          Columns =
						          new[]
						          {
							          _120050,
							          _120052,
							          _120054,
							          _120056,
							          _120058,
							          _120060,
							          _120062
						          },
					          Value = "SurvivalFns"
				          };
				// The quantile table is left out unless "ShowQuantiles" is true.
				_120046 = new ReportDefinition.Section { All = new ReportDefinition.Block[] { _120048 }, Visible = "ShowQuantiles" };

				// Log-rank test
				_120070 = new ReportDefinition.Table.Column { Label = "X² statistic", Value = "X2", Format = "DP2" };
			}

			/// <summary>
			/// Part6 builds the rest of the log-rank table, whose statistic column Part5 made.
			/// </summary>
			internal void Part6()
			{
				// DF sets no Format, unlike the DP2 statistic beside it.
				_120072 = new ReportDefinition.Table.Column { Label = "DF", Value = "X2Distribution.DF" };
				// First note states the hypotheses and always shows; the next two are chosen by
				// the significance selector.
				_120076 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
				// SelectorIndex 1 pairs the reject text with a significant result, and index 0
				// pairs the do-not-reject text with a non-significant one. The hypotheses note
				// sets no index.
				_120078 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				// Both texts fill in {SignificanceLevel}, the same level that SelectorAppliesWhen
				// requires to be specified.
				_120080 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				// Same p-value pattern as the other tests: styling and reject or accept note apply
				// only when p is a number and a significance level is given.
				_120074 = new ReportDefinition.Table.Column
				          {
					          Label = "p-value",
					          Value = "p",
					          Notes =
						          new[]
						          {
							          _120076,
							          _120078,
							          _120080
						          },
					          StylesMapName = "Significance",
					          Selector = "IsSignificant",
					          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				          };
			}

			/// <summary>
			/// Part7 joins the three columns from Part5 and Part6 into the log-rank table, then
			/// starts the Wilcoxon table.
			/// </summary>
			internal void Part7()
			{
				// Unlike the per-function tables, these test tables set no Value or Format. Their
				// columns read X2, DF and p directly.
				_120068 = new ReportDefinition.Table
				          {
					          Orientation = ReportDefinition.Table.Orientations.Horizontal,
					          Columns =
						          new[]
							          {
								          _120070,
								          _120072,
								          _120074
							          }
				          };

				// Value casts the current test to the log-rank type, so this section binds only to
				// that test's results.
				_120066 = new ReportDefinition.Section
				          {
					          Label = "Log-rank test",
					          All = new ReportDefinition.Block[] { _120068 },
					          Value = "Test as Survival.LogRankTest"
				          };

				// Wilcoxon test
				_120086 = new ReportDefinition.Table.Column { Label = "X² statistic", Value = "X2", Format = "DP2" };
				// The Wilcoxon table has the same statistic, DF and p-value layout as the log-rank
				// one, built from separate objects.
				_120088 = new ReportDefinition.Table.Column { Label = "DF", Value = "X2Distribution.DF" };
				// Created here but used by Part8's p-value column, so Part7 must run before Part8.
				_120092 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
			}

			/// <summary>
			/// Part8 completes the Wilcoxon p-value column and section from the fields Part7 left.
			/// </summary>
			internal void Part8()
			{
				// Same reject text and index as the log-rank note, repeated so that each test owns
				// its notes.
				_120094 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				// Shown when the selector gives 0, meaning the result is not significant.
				_120096 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				// The notes array order is hypotheses, reject, do-not-reject, matching the other
				// three test tables.
				_120090 = new ReportDefinition.Table.Column
				          {
					          Label = "p-value",
					          Value = "p",
					          Notes =
						          new[]
						          {
							          _120092,
							          _120094,
							          _120096
						          },
					          StylesMapName = "Significance",
					          Selector = "IsSignificant",
					          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				          };

				// One-row layout of statistic, degrees of freedom and p-value.
				_120084 = new ReportDefinition.Table
				          {
					          Orientation = ReportDefinition.Table.Orientations.Horizontal,
					          Columns =
						          new[]
							          {
								          _120086,
								          _120088,
								          _120090
							          }
				          };

				// The cast in Value binds this section only to Wilcoxon results, just as the
				// log-rank section binds only to its own test type.
				_120082 = new ReportDefinition.Section
				          {
					          Label = "Wilcoxon test",
					          All = new ReportDefinition.Block[] { _120084 },
					          Value = "Test as Survival.WilcoxonTest"
				          };
			}

			// Tarone-Ware test
			internal void Part9()
			{
				// Part9 builds every leaf of the Tarone-Ware table: the statistic, DF and the
				// three notes.
				_120102 = new ReportDefinition.Table.Column { Label = "X² statistic", Value = "X2", Format = "DP2" };
				// As in the other tests, DF reads the degrees of freedom from the test's
				// X2Distribution.
				_120104 = new ReportDefinition.Table.Column { Label = "DF", Value = "X2Distribution.DF" };
				// The first note always shows the null and alternative hypotheses, since it has no
				// selector index.
				_120108 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
				// The reject text uses selector index 1, as in the log-rank and Wilcoxon tests.
				_120110 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				// The do-not-reject text uses selector index 0.
				_120112 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
			}

			/// <summary>
			/// Part10 joins Part9's leaves into the Tarone-Ware table and section, then starts the
			/// Fleming-Harrington parameter columns.
			/// </summary>
			internal void Part10()
			{
				// p-values get the Significance style map and the reject or do-not-reject note,
				// but only when SelectorAppliesWhen holds. A NaN p-value or an unspecified level
				// leaves the selector unapplied.
				_120106 = new ReportDefinition.Table.Column
				          {
					          Label = "p-value",
					          Value = "p",
					          Notes =
						          new[]
						          {
							          _120108,
							          _120110,
							          _120112
						          },
					          StylesMapName = "Significance",
					          Selector = "IsSignificant",
					          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				          };

				// Same one-row layout of statistic, DF and p-value as the other three tests.
				_120100 = new ReportDefinition.Table
				          {
					          Orientation = ReportDefinition.Table.Orientations.Horizontal,
					          Columns =
						          new[]
							          {
								          _120102,
								          _120104,
								          _120106
							          }
				          };

				// This section binds only when the test cast to the Tarone-Ware type succeeds.
				_120098 = new ReportDefinition.Section
				          {
					          Label = "Tarone-Ware test",
					          All = new ReportDefinition.Block[] { _120100 },
					          Value = "Test as Survival.TaroneWareTest"
				          };

				// Fleming-Harrington test
				_120118 = new ReportDefinition.Table.Column { Label = "rho", Value = "rho" };
				// Like rho, lambda sets no Format.
				_120120 = new ReportDefinition.Table.Column { Label = "lambda", Value = "lambda" };
			}

			/// <summary>
			/// Part11 needs rho and lambda from Part10. It also builds most of the
			/// Fleming-Harrington result leaves that Part12 completes.
			/// </summary>
			internal void Part11()
			{
				// Fleming-Harrington has two weight parameters, shown in their own row ahead of
				// the test results.
				_120116 = new ReportDefinition.Table
				          {
					          Orientation = ReportDefinition.Table.Orientations.Horizontal,
					          Columns =
						          new[]
							          {
								          _120118,
								          _120120
							          }
				          };

				// This is the statistic column of the Fleming-Harrington result table, separate
				// from the parameter table above.
				_120124 = new ReportDefinition.Table.Column { Label = "X² statistic", Value = "X2", Format = "DP2" };
				// DF for the Fleming-Harrington chi-squared distribution.
				_120126 = new ReportDefinition.Table.Column { Label = "DF", Value = "X2Distribution.DF" };
				// Hypotheses note for the Fleming-Harrington p-value column, with no selector
				// index.
				_120130 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
				// Reject text for a significant Fleming-Harrington result.
				_120132 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
			}

			/// <summary>
			/// Part12 is the last stage. It needs leaves from Part11 and the finished sections from
			/// Part7, Part8 and Part10.
			/// </summary>
			internal void Part12()
			{
				// Completes the three notes that _120128 lists below.
				_120134 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				// Same p-value rule as the other tests, with its notes taken from Part11 and this
				// Part.
				_120128 = new ReportDefinition.Table.Column
				          {
					          Label = "p-value",
					          Value = "p",
					          Notes =
						          new[]
						          {
							          _120130,
							          _120132,
							          _120134
						          },
					          StylesMapName = "Significance",
					          Selector = "IsSignificant",
					          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				          };

				// The result table joins the statistic and DF columns from Part11 with the p-value
				// column just built.
				_120122 = new ReportDefinition.Table
				          {
					          Orientation = ReportDefinition.Table.Orientations.Horizontal,
					          Columns =
						          new[]
							          {
								          _120124,
								          _120126,
								          _120128
							          }
				          };

				// Parameter table comes before the result table in the section.
				_120114 = new ReportDefinition.Section
				          {
					          Label = "Fleming-Harrington test",
					          All = new ReportDefinition.Block[] { _120116, _120122 },
					          Value = "Test as Survival.FlemingHarringtonTest"
				          };

				// Groups the four curve comparisons; each sub-section binds only to its own test
				// type, and the blocks must all be built by Part12.
				_120064 = new ReportDefinition.Section
				          {
					          Value = "SurvivalFunctionsEqualityHypothesisTest",
					          All =
						          new ReportDefinition.Block[]
							          {
								          _120066,
								          _120082,
								          _120098,
								          _120114
							          }
				          };
			}
		}
	}
}
