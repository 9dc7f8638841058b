/*
 * Builds the report definition for the paired-comparison location results: a hypothesis-test
 * section per test (Student's t, TOST equivalence, Wilcoxon, sign, ANOVA, Friedman), the Location
 * and AnalysisQuantitative sections that wrap them, and the start of a frequency chart and
 * contingency crosstabs. Each PartNN method creates Note, Column, Row, Table, Section, Chart or
 * Crosstab objects and stores them in numbered fields of the shared builder instance, and later
 * Parts gather those fields into arrays. An array copies each field's reference when it is built,
 * so a Part must run after every Part that assigns the fields it reads; running them in ascending
 * order meets every dependency here. The string properties are paths and guard expressions
 * resolved against analysis results, with {…} in labels marking substituted values.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ComparePairsAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Finishes the Student's t result table: the p-value column with its three notes, then
			/// the vertical table that also takes _30258 and _30260, which must already hold their
			/// columns or the array gets nulls.
			/// </summary>
			internal void Part25()
			{
				// The note without a SelectorIndex carries the interleaved H0/H1 text, while the
				// next two are picked by SelectorIndex 1 or 0 according to the column's Selector.
				_30264 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
				_30266 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				_30268 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
				column.Label = "p-value";
				column.Value = "p";
				// The notes are read from the fields just assigned above, so these three
				// assignments must stay before this array is built.
				column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]
				{
					_30264,
					_30266,
					_30268
				};
				column.StylesMapName = "Significance";
				column.Selector = "IsSignificant";
				// The significance styling applies only when p is a number and a significance
				// level was given. With p NaN or no level set, the selector is skipped rather than
				// producing a reject or do-not-reject verdict.
				column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
				columnTarget._30262 = column;
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				// Column order here is display order; the p-value column from this method comes
				// last, after the two columns assigned earlier.
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30258,
					_30260,
					_30262
				};
				// Binds the table to Test, so each column path such as p is read from the test
				// result rather than from the outer model.
				table.Value = "Test";
				tableTarget._30256 = table;
			}
			
			/// <summary>
			/// Closes the Student's t section and starts the TOST blocks: the equivalence-interval
			/// table and the two one-sided hypothesis rows.
			/// </summary>
			internal void Part26()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
				IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
				// _30256 is the table assigned at the end of Part25, so Part25 must run first;
				// _30252 must also be set by then.
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30252,
					_30256
				};
				section.Label = "Student's t test";
				// Visible only hides or shows the section; unlike the Wilcoxon and sign sections
				// it does not rebind the data context, so inner paths still start from the
				// section's outer context.
				section.Visible = "Test is RelatedSamples.StudentTTest";
				sectionTarget._30250 = section;
				// Span is 2 while the TOST rows below refer to both ends of this interval,
				// EquivalenceInterval.a and EquivalenceInterval.b.
				_30274 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Equivalence interval", Value = "EquivalenceInterval", Format = "VariablePlus1DP", Span = 2 };
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				// The table format comes from the Y quantity's own format, so interval bounds
				// print in the measured variable's format rather than a fixed decimal setting.
				table.Format = "Model.Y.Quantity.Format";
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30274
				};
				tableTarget._30272 = table;
				// Each row is one of the two one-sided null hypotheses; its Value points at
				// Test.Hl or Test.Hu, so row cells read the lower or upper one-sided test.
				_30278 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "{Symbol} ≤ {EquivalenceInterval.a}", Value = "Test.Hl" };
				_30280 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "{Symbol} ≥ {EquivalenceInterval.b}", Value = "Test.Hu" };
			}
			
			/// <summary>
			/// Builds the TOST one-sided-test table whose rows come from Part26 and whose columns
			/// show the row label, t, degrees of freedom and p for each side.
			/// </summary>
			internal void Part27()
			{
				// Value RowLabel makes this column print each row's own Label, the rendered
				// "{Symbol} ≤ …" or "{Symbol} ≥ …" text.
				_30282 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "H0", Value = "RowLabel" };
				_30284 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "t statistic", Value = "t", Format = "DP2" };
				_30286 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "DF", Value = "TDistribution.DF" };
				_30288 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "p-value", Value = "p" };
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				// The rows were assigned in Part26; if Part27 ran first both entries would be
				// null.
				table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]
				{
					_30278,
					_30280
				};
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30282,
					_30284,
					_30286,
					_30288
				};
				tableTarget._30276 = table;
			}
			
			/// <summary>
			/// Builds the single-column TOST conclusion table that reports one p and the verdict
			/// for the equivalence test as a whole.
			/// </summary>
			internal void Part28()
			{
				// Same three-note pattern as the other p columns: interleaved hypotheses first,
				// then the reject note at index 1 and the do-not-reject note at index 0.
				_30294 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
				_30296 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favor of the alternative at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				_30298 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
				column.Label = "Max p-value";
				// This column reads p because the table binds to Test, so p is the test's own
				// value. TOST reports the larger of the two one-sided
				// p-values: with p = 0.01 and p = 0.03, equivalence rests on 0.03.
				column.Value = "p";
				column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]
				{
					_30294,
					_30296,
					_30298
				};
				// Uses the AltSignificance style map, while every other p column in these methods
				// uses Significance, so changing the shared map does not restyle this column.
				column.StylesMapName = "AltSignificance";
				column.Selector = "IsSignificant";
				// The guard must name p, the same path as Value above.
				column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
				columnTarget._30292 = column;
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30292
				};
				// Binding to Test makes p, IsSignificant and the guard all resolve on the test
				// result, not on either one-sided row.
				table.Value = "Test";
				tableTarget._30290 = table;
			}
			
			/// <summary>
			/// Assembles the TOST section from the three tables of Parts 26–28 and starts the
			/// Wilcoxon blocks.
			/// </summary>
			internal void Part29()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
				IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
				// Block order is display order: the equivalence interval, then the two one-sided
				// tests, then the overall verdict.
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30272,
					_30276,
					_30290
				};
				section.Label = "TOST (two-one-sided t-tests)";
				// The TOST section is gated by IsEquivalenceTest, not by a type test on Test, so
				// it can appear alongside the Student's t section when both conditions hold.
				section.Visible = "IsEquivalenceTest";
				sectionTarget._30270 = section;
				// A one-column vertical table showing the hypothesized difference of the Wilcoxon
				// test.
				_30304 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30304
				};
				tableTarget._30302 = table;
				// Rows for the positive and negative signed-rank groups; the zero row follows in
				// Part30.
				_30308 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Positive", Value = "PositiveRanks" };
				_30310 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Negative", Value = "NegativeRanks" };
			}
			
			/// <summary>
			/// Adds the zero row and the four Wilcoxon rank-table columns, consumed together in
			/// Part31.
			/// </summary>
			internal void Part30()
			{
				// Zeros sits after the positive and negative rows, so a pair with no difference is
				// counted in its own row.
				_30312 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Zero", Value = "Zeros" };
				_30314 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Sign", Value = "RowLabel" };
				_30316 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "n", Value = "N" };
				_30318 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Rank sum", Value = "Sum", Format = "DP1" };
				_30320 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean rank", Value = "Mean", Format = "DP2" };
			}
			
			/// <summary>
			/// Builds the Wilcoxon rank table and begins its statistics table, whose p columns are
			/// completed in Parts 32 and 33.
			/// </summary>
			internal void Part31()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				// Rows come from Part29 (_30308, _30310) and Part30 (_30312); the columns all come
				// from Part30.
				table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]
				{
					_30308,
					_30310,
					_30312
				};
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30314,
					_30316,
					_30318,
					_30320
				};
				tableTarget._30306 = table;
				// Only the T column here has no Visible guard, so T shows whichever p-value column
				// is present.
				_30324 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "T statistic", Value = "T", Format = "DP2" };
				// The Z column appears only when a normal approximation exists, using the same
				// guard as the approximate p-value column in Part32.
				_30326 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Z approximation", Value = "NormalApproximation.Z", Visible = "NormalApproximation != null", Format = "DP2" };
				_30330 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
				_30332 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
			}
			
			/// <summary>
			/// Adds the approximate p-value column and prepares notes for the exact p-value column
			/// of Part33.
			/// </summary>
			internal void Part32()
			{
				_30334 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
				column.Label = "p-value";
				column.Value = "p";
				// Paired with the NormalApproximation == null guard in Part33: the two guards are
				// exact opposites, so for any result just one p column shows. Both read the same
				// p; only the label differs.
				column.Visible = "NormalApproximation != null";
				column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]
				{
					_30330,
					_30332,
					_30334
				};
				column.StylesMapName = "Significance";
				column.Selector = "IsSignificant";
				column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
				columnTarget._30328 = column;
				_30338 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
				_30340 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				_30342 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
			}
			
			/// <summary>
			/// Completes the Wilcoxon section and creates the hypothesized-difference table that
			/// Part36 puts in the sign-test section.
			/// </summary>
			internal void Part33()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
				column.Label = "Exact p-value";
				column.Value = "p";
				// Shown when there is no normal approximation, so p is labelled exact in that
				// case.
				column.Visible = "NormalApproximation == null";
				column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]
				{
					_30338,
					_30340,
					_30342
				};
				column.StylesMapName = "Significance";
				column.Selector = "IsSignificant";
				column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
				columnTarget._30336 = column;
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30324,
					_30326,
					_30328,
					_30336
				};
				tableTarget._30322 = table;
				Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
				IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
				// Blocks come from Part29, Part31 and this method; all three must be assigned
				// before this array is built.
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30302,
					_30306,
					_30322
				};
				section.Label = "Wilcoxon test";
				// Value rather than Visible: the section binds to the expression Test as
				// RelatedSamples.WilcoxonTest, so inner paths such as T, NormalApproximation,
				// PositiveRanks and HypothesizedValue resolve on that result.
				section.Value = "Test as RelatedSamples.WilcoxonTest";
				sectionTarget._30300 = section;
				// A separate column object from _30304, built the same way, so the sign-test
				// section gets its own hypothesized-difference table rather than sharing the
				// Wilcoxon one.
				_30348 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
				Initialisation.ComparePairsAnalysisControllerReportBuilder hypothesizedTableTarget = this;
				// The local table is reused for a new instance; the Wilcoxon table is already
				// stored in _30322, so reassigning the local does not affect it.
				table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30348
				};
				hypothesizedTableTarget._30346 = table;
			}
			
			/// <summary>
			/// Sign-test rows for positive, negative and zero differences plus the label and count
			/// columns, consumed in Part35.
			/// </summary>
			internal void Part34()
			{
				_30352 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Positive", Value = "PositiveSigns" };
				_30354 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Negative", Value = "NegativeSigns" };
				_30356 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Zero", Value = "Zeros" };
				_30358 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Sign", Value = "RowLabel" };
				// The count column reads _n, whereas the Wilcoxon rank table reads N.
				_30360 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "n", Value = "_n" };
			}
			
			/// <summary>
			/// Builds the sign-test counts table and begins the B statistic and exact p-value
			/// blocks finished in Part36.
			/// </summary>
			internal void Part35()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]
				{
					_30352,
					_30354,
					_30356
				};
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30358,
					_30360
				};
				tableTarget._30350 = table;
				// B is the only statistic in the sign-test statistics table besides p; there is no
				// approximation column or visibility guard here.
				_30364 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "B statistic", Value = "B", Format = "DP2" };
				_30368 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
				_30370 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				_30372 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
			}
			
			/// <summary>
			/// Completes the sign-test section, then starts the ANOVA table by defining its factor
			/// row with an attached model test.
			/// </summary>
			internal void Part36()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
				column.Label = "Exact p-value";
				column.Value = "p";
				column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]
				{
					_30368,
					_30370,
					_30372
				};
				column.StylesMapName = "Significance";
				column.Selector = "IsSignificant";
				column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
				columnTarget._30366 = column;
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30364,
					_30366
				};
				tableTarget._30362 = table;
				Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
				IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
				// _30346 comes from Part33 and _30350 from Part35, so both must run before this
				// method.
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30346,
					_30350,
					_30362
				};
				section.Label = "Sign test";
				// Like the Wilcoxon section, it binds to the cast result, so B, PositiveSigns and
				// HypothesizedValue resolve on the sign test.
				section.Value = "Test as RelatedSamples.SignTest";
				sectionTarget._30344 = section;
				// Exposes the row's FTest under the name ModelTest; the F and p columns in Parts
				// 38 and 39 read ModelTest.F and ModelTest.p through it.
				_30380 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue() { Name = "ModelTest", Value = "FTest" };
				Initialisation.ComparePairsAnalysisControllerReportBuilder rowTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Row row = new IxmeRa.Analyses.ReportDefinition.Table.Row();
				row.Label = "{Model.XQuantity.FullName}";
				row.Value = "Factor";
				// Only this Factor row carries the ModelTest additional value; the Subjects, Error
				// and Total rows of Part37 do not.
				row.AdditionalValues = new IxmeRa.Analyses.ReportDefinition.AdditionalValue[]
				{
					_30380
				};
				rowTarget._30378 = row;
			}
			
			/// <summary>
			/// The remaining ANOVA rows and the source, SS columns; the table is assembled in
			/// Part39.
			/// </summary>
			internal void Part37()
			{
				// Row Values name the result members each row binds to, so the label Subjects
				// shows data from BetweenSubjects.
				_30382 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Subjects", Value = "BetweenSubjects" };
				_30384 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Error", Value = "Error" };
				_30386 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "Total", Value = "Total" };
				_30388 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Source", Value = "RowLabel" };
				_30390 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "SS", Value = "SS", Format = "VariablePlus1DP" };
			}
			
			/// <summary>
			/// Adds the DF, MS and F columns and the first two ANOVA p-value notes.
			/// </summary>
			internal void Part38()
			{
				_30392 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "DF", Value = "DF" };
				_30394 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "MS", Value = "MS", Format = "VariablePlus1DP" };
				// F is read through ModelTest, so it resolves on the row carrying that additional
				// value.
				_30396 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "F", Value = "ModelTest.F", Format = "DP2" };
				_30400 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
				_30402 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
			}
			
			/// <summary>
			/// Finishes the ANOVA table and section, then prepares the additional value for the
			/// Friedman rank row.
			/// </summary>
			internal void Part39()
			{
				_30404 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
				column.Label = "p-value";
				// The path goes through ModelTest rather than plain p, unlike the other tests,
				// because the F test belongs to the factor row.
				column.Value = "ModelTest.p";
				column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]
				{
					_30400,
					_30402,
					_30404
				};
				column.StylesMapName = "Significance";
				column.Selector = "IsSignificant";
				// The guard names ModelTest.p, the same path as Value, so a NaN F-test p
				// suppresses the significance styling.
				column.SelectorAppliesWhen = "!ModelTest.p.IsNaN and SignificanceLevel.IsSpecified";
				columnTarget._30398 = column;
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				// Formats SS and MS columns via the Y quantity's format; the path here is
				// Model.YQuantity.Format, whereas the TOST table in Part26 uses
				// Model.Y.Quantity.Format.
				table.Format = "Model.YQuantity.Format";
				// Row order gives factor, subjects, error, total; _30378 comes from Part36 and the
				// others from Part37.
				table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]
				{
					_30378,
					_30382,
					_30384,
					_30386
				};
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30388,
					_30390,
					_30392,
					_30394,
					_30396,
					_30398
				};
				table.Value = "Test";
				tableTarget._30376 = table;
				Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
				IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30376
				};
				section.Label = "ANOVA";
				section.Visible = "Test is RelatedSamples.ANOVA";
				sectionTarget._30374 = section;
				// Feeds the Friedman rank row a Name value from _model.Names, which the first rank
				// column reads.
				_30412 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue() { Name = "Name", Value = "_model.Names" };
			}
			
			/// <summary>
			/// Creates the single Friedman rank row and its four columns.
			/// </summary>
			internal void Part40()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder rowTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Row row = new IxmeRa.Analyses.ReportDefinition.Table.Row();
				// The row has no Label or Value of its own, only the Name additional value.
				row.AdditionalValues = new IxmeRa.Analyses.ReportDefinition.AdditionalValue[]
				{
					_30412
				};
				rowTarget._30410 = row;
				// The column header takes the Y quantity's full name with units, and each cell
				// shows the row's Name value.
				_30414 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Model.YQuantity.FullNameWithUnits}", Value = "Name" };
				_30416 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "n", Value = "N" };
				_30418 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Rank sum", Value = "Sum", Format = "DP1" };
				_30420 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Mean rank", Value = "Mean", Format = "DP2" };
			}
			
			/// <summary>
			/// Builds the Friedman rank table and begins its statistics table.
			/// </summary>
			internal void Part41()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]
				{
					_30410
				};
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30414,
					_30416,
					_30418,
					_30420
				};
				// Binds the table to Ranks, so N, Sum and Mean resolve on the rank results.
				table.Value = "Ranks";
				tableTarget._30408 = table;
				_30424 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "S statistic", Value = "S", Format = "DP2" };
				// The chi-square value and its DF both come from X2Approximation; unlike the
				// Wilcoxon Z column there is no Visible guard.
				_30426 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "X² approximation", Value = "X2Approximation.X2", Format = "DP2" };
				_30428 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "DF", Value = "X2Approximation.X2Distribution.DF" };
				_30432 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
			}
			
			/// <summary>
			/// Completes the Friedman statistics table and section.
			/// </summary>
			internal void Part42()
			{
				_30434 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				_30436 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
				Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
				column.Label = "p-value";
				column.Value = "p";
				column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]
				{
					_30432,
					_30434,
					_30436
				};
				column.StylesMapName = "Significance";
				column.Selector = "IsSignificant";
				column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
				columnTarget._30430 = column;
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30424,
					_30426,
					_30428,
					_30430
				};
				tableTarget._30422 = table;
				// _30408 and the statistics table columns all come from Part41, so Part41 must run
				// first.
				Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
				IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30408,
					_30422
				};
				section.Label = "Friedman test";
				section.Value = "Test as RelatedSamples.FriedmanTest";
				sectionTarget._30406 = section;
			}
			
			/// <summary>
			/// Nests the finished sections: the seven test sections form HypothesisTest, which sits
			/// in Location, which sits in AnalysisQuantitative; then the chart axes are started.
			/// </summary>
			internal void Part43()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder hypothesisTestTarget = this;
				IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
				// Seven blocks: _30232 must already be assigned, and the rest come from Parts 26,
				// 29, 33, 36, 39 and 42. Order is display order.
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30232,
					_30250,
					_30270,
					_30300,
					_30344,
					_30374,
					_30406
				};
				section.Value = "HypothesisTest";
				hypothesisTestTarget._30230 = section;
				Initialisation.ComparePairsAnalysisControllerReportBuilder locationTarget = this;
				section = new IxmeRa.Analyses.ReportDefinition.Section();
				// The hypothesis-test section is placed last, after _30172 and _30180; it must be
				// assigned just above before this array is built.
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30172,
					_30180,
					_30230
				};
				section.Label = "Location";
				section.Value = "Location";
				locationTarget._30170 = section;
				Initialisation.ComparePairsAnalysisControllerReportBuilder analysisTarget = this;
				section = new IxmeRa.Analyses.ReportDefinition.Section();
				// This outer section takes _30170 from a few lines above; moving these three
				// blocks apart would place a null in the array.
				section.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					_30004,
					_30084,
					_30170
				};
				section.Value = "AnalysisQuantitative";
				analysisTarget._30002 = section;
				// The axes are created bare and get no properties here; Part44 adds the right axis
				// and places all three in the plot.
				_30448 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_30450 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}
			
			/// <summary>
			/// Builds the frequency-plot chart from the three axes and begins the frequency table.
			/// </summary>
			internal void Part44()
			{
				_30452 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// _30448 and _30450 come from Part43, so that method must run first.
				_30446 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _30448, YAxis = _30450, YAxisRight = _30452, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.DockBottom, Value = "Plot" };
				Initialisation.ComparePairsAnalysisControllerReportBuilder cellTarget = this;
				IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
				// Sets the cell's aspect ratio and height together.
				cell.AspectRatio = 2;
				cell.Height = 250;
				cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
				{
					_30446
				};
				cellTarget._30444 = cell;
				Initialisation.ComparePairsAnalysisControllerReportBuilder chartTarget = this;
				IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart();
				// The chart's root is the cell just stored, a single plot bound to Plot under
				// FrequencyPlot.
				chart.Root = _30444;
				chart.Value = "FrequencyPlot";
				chartTarget._30442 = chart;
				_30456 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "N", Value = "N" };
			}
			
			/// <summary>
			/// Builds the frequencies table and the cells and dimensions of the first contingency
			/// crosstab.
			/// </summary>
			internal void Part45()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
				IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
				table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
				table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					_30456
				};
				table.Value = "Frequencies";
				// Shown when the contingency table is requested or proportions exist; either
				// condition alone is enough.
				table.Visible = "ShowContingencyTable or Proportions != null";
				tableTarget._30454 = table;
				// The count and proportion cells each have their own switch, ShowFrequency and
				// ShowRelativeFrequency, so either can be shown alone.
				_30462 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell() { Value = "N", Format = "DP0", Visible = "ShowFrequency" };
				_30464 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell() { Value = "ProportionOfRow", Format = "RelativeFrequencyFormat", Visible = "ShowRelativeFrequency" };
				_30466 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "RowTotals", Totals = "RowTotals", Label = "{Model.RowQuantity.FullName}" };
				// Column totals are drawn from ColumnTotals but hidden by TotalsVisible false,
				// while the row dimension leaves totals visible.
				_30468 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "ColumnTotals", TotalsVisible = "false", Totals = "ColumnTotals", Label = "{Model.ColumnQuantity.FullName}" };
			}
			
			/// <summary>
			/// Assembles the first crosstab and prepares the cells and dimensions for a second one
			/// that reports proportions of the grand total.
			/// </summary>
			internal void Part46()
			{
				Initialisation.ComparePairsAnalysisControllerReportBuilder crosstabTarget = this;
				IxmeRa.Analyses.ReportDefinition.Crosstab crosstab = new IxmeRa.Analyses.ReportDefinition.Crosstab();
				crosstab.Cells = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[]
				{
					_30462,
					_30464
				};
				crosstab.Value = "ContingencyTable";
				// This crosstab appears only when there is no paired contingency table.
				crosstab.Visible = "PairedContingencyTable == null";
				crosstab.Rows = _30466;
				crosstab.Columns = _30468;
				crosstabTarget._30460 = crosstab;
				// These cells mirror _30462 and _30464 but read ProportionOfTotal, and the column
				// dimension below leaves its totals visible.
				_30472 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell() { Value = "N", Format = "DP0", Visible = "ShowFrequency" };
				_30474 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell() { Value = "ProportionOfTotal", Format = "RelativeFrequencyFormat", Visible = "ShowRelativeFrequency" };
				_30476 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "RowTotals", Totals = "RowTotals", Label = "{Model.RowQuantity.FullName}" };
				_30478 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "ColumnTotals", Totals = "ColumnTotals", Label = "{Model.ColumnQuantity.FullName}" };
			}
		}
	}
}
