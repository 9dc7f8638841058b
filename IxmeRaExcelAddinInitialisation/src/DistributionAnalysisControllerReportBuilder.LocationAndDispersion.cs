/*
 * Builds part of the report definition for a quantitative distribution analysis: the location
 * tests (TOST, Z, Wilcoxon, Sign), the dispersion estimates and X² test, the top-level
 * quantitative section and the start of a frequency chart. Each PartNN method creates tables,
 * rows, columns, notes, sections or chart pieces and stores them in builder fields. Parents are
 * built from fields that are already set, so the methods must run in ascending order. Fields read
 * but not set here, such as _120260, _120236 and _120004, must be set before the method that reads
 * them runs. Array and object initialisers capture the references the fields hold at that moment,
 * so reassigning a child afterwards does not change a parent already built.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses;
using static IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
		#region Private Types
		private sealed partial class DistributionAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Starts the TOST block. It builds a one-column header table over _120260, formatted
			/// with the Y quantity's format, then the two hypothesis rows and the first two columns
			/// of the per-hypothesis table that Part26 assembles.
			/// </summary>
			internal void Part25()
			{
				// _120260 must already hold its column here, because the array stores whatever
				// reference the field holds now, null included.
				_120258 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Format = "Model.Y.Quantity.Format",
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120260
					}
				};
				// The two rows are the two one-sided null hypotheses. {Symbol} and the equivalence
				// interval bounds a and b fill their labels, and the rows bind to Test.Hl and
				// Test.Hu.
				_120264 = new Analyses.ReportDefinition.Table.Row() {
					Label = "{Symbol} ≤ {EquivalenceInterval.a}",
					Value = "Test.Hl"
				};
				_120266 = new Analyses.ReportDefinition.Table.Row() {
					Label = "{Symbol} ≥ {EquivalenceInterval.b}",
					Value = "Test.Hu"
				};
				// Value "RowLabel" is the pattern every first column uses in this file (H0 here,
				// Sign in the rank and sign tables), paired with rows that carry their own Label.
				_120268 = new Analyses.ReportDefinition.Table.Column() {
					Label = "H0",
					Value = "RowLabel"
				};
				_120270 = new Analyses.ReportDefinition.Table.Column() {
					Label = "t statistic",
					Value = "t",
					Format = "DP2"
				};
			}

			/// <summary>
			/// Reads _120264, _120266, _120268 and _120270, which Part25 sets. Calling this first
			/// would put nulls into the Rows and Columns arrays.
			/// </summary>
			internal void Part26()
			{
				_120272 = new Analyses.ReportDefinition.Table.Column() {
					Label = "DF",
					Value = "TDistribution.DF"
				};
				_120274 = new Analyses.ReportDefinition.Table.Column() {
					Label = "p-value",
					Value = "p"
				};
				// Array order fixes display order: the lower-bound hypothesis row comes before the
				// upper one, and the columns run H0, t statistic, DF, p-value.
				_120262 = new Analyses.ReportDefinition.Table() {
					Rows = new Analyses.ReportDefinition.Table.Row[] {
						_120264,
						_120266
					},
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120268,
						_120270,
						_120272,
						_120274
					}
				};
				// Each significance column in this file carries the same three-note pattern: an
				// interleaved H0/H1 note with no SelectorIndex, then reject wording at index 1 and
				// do-not-reject wording at index 0.
				_120280 = new Analyses.ReportDefinition.Table.Note() {
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				_120282 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Reject the null hypothesis in favor of the alternative at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
			}

			/// <summary>
			/// Finishes the TOST section and starts the Z test header. It needs _120258 and _120262
			/// from the two previous methods.
			/// </summary>
			internal void Part27()
			{
				_120284 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
				// The overall TOST result column is labelled "Max p-value" and styled with the
				// "AltSignificance" map, whereas the Z, Wilcoxon, Sign and X² p-value columns use
				// "Significance". Its selector applies only when p is not NaN and a significance
				// level is specified.
				_120278 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Max p-value",
					Value = "p",
					Notes = new Analyses.ReportDefinition.Table.Note[] {
						_120280,
						_120282,
						_120284
					},
					StylesMapName = "AltSignificance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				// This table binds Value to "Test" itself, so its single column reads p from the
				// whole test rather than from the Hl or Hu rows above.
				_120276 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120278
					},
					Value = "Test"
				};
				// The three TOST tables appear in this order. The section is gated by Visible
				// "IsEquivalenceTest" rather than by an "as" Value like the Z, Wilcoxon and Sign
				// sections.
				_120256 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120258,
						_120262,
						_120276
					},
					Label = "TOST (two-one-sided t-tests)",
					Visible = "IsEquivalenceTest"
				};
				_120290 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Hypothesized value",
					Value = "HypothesizedValue"
				};
			}

			/// <summary>
			/// Builds the Z test header table from _120290, which Part27 sets, plus the Z statistic
			/// column and the three notes for the p-value column built in Part29.
			/// </summary>
			internal void Part28()
			{
				_120288 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120290
					}
				};
				_120294 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Z statistic",
					Value = "Z",
					Format = "DP2"
				};
				_120298 = new Analyses.ReportDefinition.Table.Note() {
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				_120300 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				_120302 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
			}

			internal void Part29()
			{
				// When p is NaN or no significance level is specified, SelectorAppliesWhen is
				// false, so the IsSignificant selector does not drive the note choice or the
				// styling.
				_120296 = new Analyses.ReportDefinition.Table.Column() {
					Label = "p-value",
					Value = "p",
					Notes = new Analyses.ReportDefinition.Table.Note[] {
						_120298,
						_120300,
						_120302
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				_120292 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120294,
						_120296
					}
				};
				// Value "Test as OneSample.ZTest" binds the section to Test viewed as the Z test
				// type. The Wilcoxon, Sign and X² sections follow the same pattern with their own
				// types.
				_120286 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120288,
						_120292
					},
					Label = "Z test",
					Value = "Test as OneSample.ZTest"
				};
				// The Wilcoxon section opens with the same single "Hypothesized value" header
				// table used by the Z and Sign sections.
				_120308 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Hypothesized value",
					Value = "HypothesizedValue"
				};
				_120306 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120308
					}
				};
			}

			/// <summary>
			/// Rows of the Wilcoxon rank table bind to the positive ranks, negative ranks and
			/// zeros. Each row is read by the n, rank sum and mean rank columns built in Part31.
			/// </summary>
			internal void Part30()
			{
				_120312 = new Analyses.ReportDefinition.Table.Row() {
					Label = "Positive",
					Value = "PositiveRanks"
				};
				_120314 = new Analyses.ReportDefinition.Table.Row() {
					Label = "Negative",
					Value = "NegativeRanks"
				};
				_120316 = new Analyses.ReportDefinition.Table.Row() {
					Label = "Zero",
					Value = "Zeros"
				};
				_120318 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Sign",
					Value = "RowLabel"
				};
				_120320 = new Analyses.ReportDefinition.Table.Column() {
					Label = "n",
					Value = "N"
				};
			}

			internal void Part31()
			{
				// Rank sums and mean ranks use DP1, while the test statistics in this file use
				// DP2.
				_120322 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Rank sum",
					Value = "Sum",
					Format = "DP1"
				};
				_120324 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Mean rank",
					Value = "Mean",
					Format = "DP1"
				};
				// A three-row, four-column table: Positive, Negative and Zero rows against Sign,
				// n, Rank sum and Mean rank.
				_120310 = new Analyses.ReportDefinition.Table() {
					Rows = new Analyses.ReportDefinition.Table.Row[] {
						_120312,
						_120314,
						_120316
					},
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120318,
						_120320,
						_120322,
						_120324
					}
				};
				_120328 = new Analyses.ReportDefinition.Table.Column() {
					Label = "T statistic",
					Value = "T",
					Format = "DP2"
				};
				// Shown only when the result has a NormalApproximation. Its Z value comes from
				// that object, not from the test itself.
				_120330 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Z approximation",
					Value = "NormalApproximation.Z",
					Visible = "NormalApproximation != null",
					Format = "DP2"
				};
			}

			internal void Part32()
			{
				_120334 = new Analyses.ReportDefinition.Table.Note() {
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				_120336 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				_120338 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
				// This p-value column shares the NormalApproximation != null condition with the Z
				// column. The exact column in Part33 uses the opposite condition.
				_120332 = new Analyses.ReportDefinition.Table.Column() {
					Label = "p-value",
					Value = "p",
					Visible = "NormalApproximation != null",
					Notes = new Analyses.ReportDefinition.Table.Note[] {
						_120334,
						_120336,
						_120338
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				_120342 = new Analyses.ReportDefinition.Table.Note() {
					Text = "{Hypotheses.H0H1Interleaved}"
				};
			}

			internal void Part33()
			{
				_120344 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				_120346 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
				// Both p columns bind "p", but their Visible conditions are opposites, so only one
				// shows. For example, with NormalApproximation null the table shows T statistic
				// and Exact p-value, and otherwise it shows T statistic, Z approximation and
				// p-value.
				_120340 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Exact p-value",
					Value = "p",
					Visible = "NormalApproximation == null",
					Notes = new Analyses.ReportDefinition.Table.Note[] {
						_120342,
						_120344,
						_120346
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				_120326 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120328,
						_120330,
						_120332,
						_120340
					}
				};
				// Wilcoxon section: the header, the rank table and the statistics table, in that
				// order.
				_120304 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120306,
						_120310,
						_120326
					},
					Label = "Wilcoxon test",
					Value = "Test as OneSample.WilcoxonTest"
				};
			}

			/// <summary>
			/// Starts the Sign test: the header table and the positive, negative and zero rows.
			/// These bind to sign counts rather than rank objects.
			/// </summary>
			internal void Part34()
			{
				_120352 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Hypothesized value",
					Value = "HypothesizedValue"
				};
				_120350 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120352
					}
				};
				_120356 = new Analyses.ReportDefinition.Table.Row() {
					Label = "Positive",
					Value = "PositiveSigns"
				};
				_120358 = new Analyses.ReportDefinition.Table.Row() {
					Label = "Negative",
					Value = "NegativeSigns"
				};
				_120360 = new Analyses.ReportDefinition.Table.Row() {
					Label = "Zero",
					Value = "Zeros"
				};
			}

			internal void Part35()
			{
				_120362 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Sign",
					Value = "RowLabel"
				};
				_120364 = new Analyses.ReportDefinition.Table.Column() {
					Label = "n",
					Value = "_n"
				};
				// Unlike the Wilcoxon rank table, this one has only Sign and n columns, with no
				// rank sum or mean.
				_120354 = new Analyses.ReportDefinition.Table() {
					Rows = new Analyses.ReportDefinition.Table.Row[] {
						_120356,
						_120358,
						_120360
					},
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120362,
						_120364
					}
				};
				_120368 = new Analyses.ReportDefinition.Table.Column() {
					Label = "B statistic",
					Value = "B",
					Format = "DP2"
				};
				_120372 = new Analyses.ReportDefinition.Table.Note() {
					Text = "{Hypotheses.H0H1Interleaved}"
				};
			}

			internal void Part36()
			{
				_120374 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				_120376 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
				// The Sign test offers only an exact p-value column, with no normal-approximation
				// branch, so this column has no Visible condition.
				_120370 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Exact p-value",
					Value = "p",
					Notes = new Analyses.ReportDefinition.Table.Note[] {
						_120372,
						_120374,
						_120376
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				_120366 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120368,
						_120370
					}
				};
				_120348 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120350,
						_120354,
						_120366
					},
					Label = "Sign test",
					Value = "Test as OneSample.SignTest"
				};
			}

			/// <summary>
			/// Closes the Location section. It needs the TOST, Z, Wilcoxon and Sign sections from
			/// the previous methods, as well as _120236, _120192 and _120196.
			/// </summary>
			internal void Part37()
			{
				// Groups every location test under "HypothesisTest". Block order is display order,
				// so _120236 comes first and the Sign test last.
				_120234 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120236,
						_120256,
						_120286,
						_120304,
						_120348
					},
					Value = "HypothesisTest"
				};
				// Id "location" and the later Id "dispersion" are the only ids in this file, and
				// both sit on the two top-level sections.
				_120190 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120192,
						_120196,
						_120234
					},
					Id = "location",
					Label = "Location",
					Value = "Location"
				};
				_120386 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Variance",
					Value = "Estimate",
					Format = "VariablePlus1DP"
				};
				// The header text is assembled from the confidence level and bounds placeholders.
				// Span 2 makes this single CI column occupy two column widths.
				_120388 = new Analyses.ReportDefinition.Table.Column() {
					Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI",
					Value = "CI",
					Format = "VariablePlus1DP",
					Span = 2
				};
				// The table Format and the column Format "VariablePlus1DP" are both set, so
				// estimate cells use the Y quantity's format together with that column setting.
				_120384 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Format = "Model.Y.Quantity.Format",
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120386,
						_120388
					}
				};
			}

			internal void Part38()
			{
				// The variance and SD sections bind Estimate under different types, each with its
				// own table of estimate and CI.
				_120382 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120384
					},
					Value = "Estimate as OneSample.VarianceEstimator"
				};
				_120394 = new Analyses.ReportDefinition.Table.Column() {
					Label = "SD",
					Value = "Estimate",
					Format = "VariablePlus1DP"
				};
				_120396 = new Analyses.ReportDefinition.Table.Column() {
					Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI",
					Value = "CI",
					Format = "VariablePlus1DP",
					Span = 2
				};
				_120392 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Format = "Model.Y.Quantity.Format",
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120394,
						_120396
					}
				};
				_120390 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120392
					},
					Value = "Estimate as OneSample.SDEstimator"
				};
			}

			internal void Part39()
			{
				// Groups the variance and SD estimates under "ParameterEstimate", mirroring how
				// the location tests sit under "HypothesisTest".
				_120380 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120382,
						_120390
					},
					Value = "ParameterEstimate"
				};
				_120404 = new Analyses.ReportDefinition.Table.Column() {
					Label = "Hypothesized value",
					Value = "HypothesizedValue"
				};
				_120402 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120404
					}
				};
				// The X² statistic uses DP2 like the other test statistics, and its DF column
				// reads the DF of X2Distribution, as the TOST DF column reads TDistribution.DF.
				_120408 = new Analyses.ReportDefinition.Table.Column() {
					Label = "X² statistic",
					Value = "X2",
					Format = "DP2"
				};
				_120410 = new Analyses.ReportDefinition.Table.Column() {
					Label = "DF",
					Value = "X2Distribution.DF"
				};
			}

			internal void Part40()
			{
				_120414 = new Analyses.ReportDefinition.Table.Note() {
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				_120416 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				_120418 = new Analyses.ReportDefinition.Table.Note() {
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
				// The X² test uses the same three-note significance column, selector and
				// SelectorAppliesWhen condition as the Z and Wilcoxon p-value columns.
				_120412 = new Analyses.ReportDefinition.Table.Column() {
					Label = "p-value",
					Value = "p",
					Notes = new Analyses.ReportDefinition.Table.Note[] {
						_120414,
						_120416,
						_120418
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				_120406 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120408,
						_120410,
						_120412
					}
				};
			}

			internal void Part41()
			{
				// The X² variance test section: the header table first, then the statistics table.
				_120400 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120402,
						_120406
					},
					Label = "X² test",
					Value = "Test as OneSample.X2VarianceTest"
				};
				// Dispersion has a single test, so this "HypothesisTest" section holds only the X²
				// section.
				_120398 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120400
					},
					Value = "HypothesisTest"
				};
				_120378 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120380,
						_120398
					},
					Id = "dispersion",
					Label = "Dispersion",
					Value = "Dispersion"
				};
				// Root quantitative section. It must be built after _120190 and _120378, since it
				// captures them, and its block order puts Location and Dispersion last.
				_120002 = new Analyses.ReportDefinition.Section() {
					All = new Analyses.ReportDefinition.Block[] {
						_120004,
						_120102,
						_120118,
						_120132,
						_120190,
						_120378
					},
					Value = "AnalysisQuantitative"
				};
				// First axis of the whole-to-part pie plot. Part42 builds the remaining two axes
				// and the plot itself.
				_120432 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}

			internal void Part42()
			{
				_120434 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_120436 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// The Visible condition tests for null before reading Style, joined by "and", so a
				// missing WholeToPartFrequencyPlot hides the cell instead of evaluating Style on
				// nothing.
				_120430 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {
					XAxis = _120432,
					YAxis = _120434,
					YAxisRight = _120436,
					Legend = Analyses.ReportDefinition.Chart.ShowLegend.Show,
					AlignMargins = false,
					Visible = "WholeToPartFrequencyPlot != null and WholeToPartFrequencyPlot.Style==Pie",
					Value = "WholeToPartFrequencyPlot.Plot"
				};
				// With AspectRatio 3 and Height 220, this pie cell matches the 220 height of the
				// frequency row below it.
				_120428 = new Analyses.ReportDefinition.Chart.ChartCell() {
					AspectRatio = 3d,
					Height = 220d,
					Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
						_120430
					}
				};
				// The X axes of the frequency plot and the stacked-bar plot both set Merge All.
				// Their Y axes and right Y axes use default settings.
				_120444 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {
					Merge = Analyses.ChartMergeAxisTypes.All
				};
			}

			internal void Part43()
			{
				_120446 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_120448 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// The frequency plot has no Visible condition, unlike the two whole-to-part plots.
				_120442 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {
					XAxis = _120444,
					YAxis = _120446,
					YAxisRight = _120448,
					Value = "FrequencyPlot.Plot"
				};
				_120440 = new Analyses.ReportDefinition.Chart.ChartCell() {
					Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
						_120442
					}
				};
				_120454 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {
					Merge = Analyses.ChartMergeAxisTypes.All
				};
			}

			internal void Part44()
			{
				_120456 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_120458 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// This plot binds the same Value as the pie plot, but only when Style is
				// StackedBar. A style cannot equal both, so at most one of the two whole-to-part
				// plots shows.
				_120452 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {
					XAxis = _120454,
					YAxis = _120456,
					YAxisRight = _120458,
					Legend = Analyses.ReportDefinition.Chart.ShowLegend.Show,
					Visible = "WholeToPartFrequencyPlot != null and WholeToPartFrequencyPlot.Style==StackedBar",
					Value = "WholeToPartFrequencyPlot.Plot"
				};
				// Width 40 sets this stacked-bar cell's width, while the frequency cell beside it
				// sets no width.
				_120450 = new Analyses.ReportDefinition.Chart.ChartCell() {
					Width = 40d,
					Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
						_120452
					}
				};
				// A row holding the frequency plot and then the stacked-bar plot, 220 high.
				_120438 = new Analyses.ReportDefinition.Chart.ChartCellListLayout() {
					Cells = new Analyses.ReportDefinition.Chart.ChartCell[] {
						_120440,
						_120450
					},
					Height = 220d
				};
			}

			internal void Part45()
			{
				// Stacks the pie cell above the frequency and stacked-bar row, because Direction
				// is Vertical.
				_120426 = new Analyses.ReportDefinition.Chart.ChartCellListLayout() {
					Direction = Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection.Vertical,
					Cells = new Analyses.ReportDefinition.Chart.ChartCell[] {
						_120428,
						_120438
					}
				};
				// The chart's Root is the vertical layout, so every cell and plot above is
				// reachable only through it.
				_120424 = new Analyses.ReportDefinition.Chart() {
					Root = _120426
				};
				// Starts the next report block: a one-column table whose column is labelled N and
				// binds the value N.
				_120462 = new Analyses.ReportDefinition.Table.Column() {
					Label = "N",
					Value = "N"
				};
				_120460 = new Analyses.ReportDefinition.Table() {
					Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal,
					Columns = new Analyses.ReportDefinition.Table.Column[] {
						_120462
					}
				};
				// The column header is filled from the Y quantity's full name, and each cell reads
				// Name.
				_120466 = new Analyses.ReportDefinition.Table.Column() {
					Label = "{Model.Y.Quantity.FullName}",
					Value = "Name"
				};
			}
		}
		#endregion
	}
}
