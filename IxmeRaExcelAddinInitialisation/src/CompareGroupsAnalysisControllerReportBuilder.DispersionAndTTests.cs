/*
 * Builds, one small step per method, report definition objects for comparing independent groups:
 * dispersion tests (Bartlett, Levene, Brown-Forsythe), the three estimator sections, the Z,
 * Student's t, TOST equivalence and Welch t test sections, and the start of an
 * analysis-of-variance table. Each method only assigns fields, and containers built in later
 * methods (tables, then sections, then parent sections) read fields set by earlier ones. Because
 * an array initializer copies whatever reference a field holds at that moment, the methods must
 * run in ascending order: a container built before its parts would keep nulls. The binding strings
 * such as Value, Visible and Selector are stored as text here and are not evaluated by this code.
 */
using static IxmeRa.Analyses.ReportDefinition;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation {

    public partial class Initialisation : IInitialisation {
        #region CompareGroupsAnalysisControllerReportBuilder

        private sealed partial class CompareGroupsAnalysisControllerReportBuilder {
            /// <summary>
            /// Finishes the Bartlett test section by adding its two verdict notes, its p-value
            /// column, its table and the section itself. The p-value column also reads _20222, so
            /// that field must already be set when this runs.
            /// </summary>
            internal void Part21() {
                // Curly-brace placeholders such as {SignificanceLevel} stay literal in the text.
                // The reject note carries SelectorIndex 1 and the do-not-reject note carries 0,
                // which matches the two outcomes of the IsSignificant selector on the p-value
                // column.
                _20224 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20226 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The selector is gated by SelectorAppliesWhen. When p is NaN or no significance
                // level is given, the IsSignificant choice does not apply. The first note in the
                // array carries no SelectorIndex, so it is not tied to the selector.
                _20220 = new Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _20222, _20224, _20226 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                // Reads _20216 and _20218 as they stand now. The table's Value of "Test" gives the
                // base that the columns' short values such as "p" are named against.
                _20214 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20216, _20218, _20220 }, Value = "Test" };
                // Shown only when the bound test is of the Bartlett type, so this section and its
                // Levene and Brown-Forsythe siblings share one parent and are chosen by the test
                // type.
                _20212 = new Section() { All = new Block[] { _20214 }, Label = "Bartlett test", Visible = "Test is IndependentSamples.BartlettTest" };
            }

            internal void Part22() {
                // Builds the leaf pieces of the Levene test table. Its p-value column and table
                // are assembled in Part23, so this must run first.
                _20232 = new Table.Column() { Label = "F statistic", Value = "F", Format = "DP2" };
                _20234 = new Table.Column() { Label = "Numerator DF", Value = "FDistribution.DF1" };
                _20236 = new Table.Column() { Label = "Denominator DF", Value = "FDistribution.DF2" };
                // The hypotheses note has no SelectorIndex, so it is not tied to the reject or
                // do-not-reject choice the way the other two notes are.
                _20240 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20242 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            internal void Part23() {
                _20244 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // Same p-value column pattern as the Bartlett and Brown-Forsythe sections: three
                // notes, the "Significance" styles map and the same NaN and level guard.
                _20238 = new Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _20240, _20242, _20244 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                _20230 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20232, _20234, _20236, _20238 }, Value = "Test" };
                _20228 = new Section() { All = new Block[] { _20230 }, Label = "Levene test", Visible = "Test is IndependentSamples.LeveneTest" };
                // This F column belongs to the Brown-Forsythe table built in Part25, not to the
                // Levene table above it.
                _20250 = new Table.Column() { Label = "F statistic", Value = "F", Format = "DP2" };
            }

            internal void Part24() {
                // These Brown-Forsythe notes are read by the p-value column in Part25.
                _20252 = new Table.Column() { Label = "Numerator DF", Value = "FDistribution.DF1" };
                _20254 = new Table.Column() { Label = "Denominator DF", Value = "FDistribution.DF2" };
                _20258 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20260 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20262 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
            }

            internal void Part25() {
                _20256 = new Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _20258, _20260, _20262 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                _20248 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20250, _20252, _20254, _20256 }, Value = "Test" };
                _20246 = new Section() { All = new Block[] { _20248 }, Label = "Brown-Forsythe test", Visible = "Test is IndependentSamples.BrownForsytheTest" };
                // Groups _20190 with the three dispersion test sections. Which test section shows
                // depends on the type named in each one's Visible condition.
                _20188 = new Section() { All = new Block[] { _20190, _20212, _20228, _20246 }, Value = "HypothesisTest" };
                // This is the top of the dispersion branch, so it must come after Part21 to
                // Part24, which set _20212, _20228, _20246 and their children.
                _20174 = new Section() { All = new Block[] { _20176, _20188 }, Label = "Dispersion", Value = "Dispersion" };
            }

            internal void Part26() {
                _20268 = new Table.Column() { Label = "Known population SD 1", Value = "PopulationSD1" };
                _20270 = new Table.Column() { Label = "Known population SD 2", Value = "PopulationSD2" };
                // Shown only when ArePopulationSDsKnown holds, so the two known SD columns stay
                // hidden for estimates made without them.
                _20266 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20268, _20270 }, Visible = "ArePopulationSDsKnown" };
                // The @sub@ … @/sub@ markers wrap subscript text. The difference is defined as the
                // first comparison level minus the second, Comparison.X0 − Comparison.X1, so its
                // sign depends on that order.
                _20280 = new Table.Note() { Text = "μ@sub@Δ@/sub@ = μ@sub@{Comparison.X0}@/sub@ - μ@sub@{Comparison.X1}@/sub@" };
                _20278 = new Table.Column() { Label = "Mean difference", Value = "Estimate", Format = "VariablePlus1DP", Notes = new[] { _20280 } };
            }

            internal void Part27() {
                // Span = 2 lets the confidence interval fill two cells. The label fills in the
                // confidence level and the kind of bounds from the bound values.
                _20282 = new Table.Column() { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _20284 = new Table.Column() { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
                // The table-level Format points to the response quantity's format, while each
                // column adds its own VariablePlus1DP or VariablePlus2DP setting.
                _20276 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20278, _20282, _20284 }, Format = "Model.Y.Quantity.Format", Value = "Estimate" };
                _20274 = new Section() { All = new Block[] { _20276 }, Visible = "Estimate is IndependentSamples.MeanDifferenceEstimator" };
                // The standardized difference divides the same X0 − X1 difference by σ.
                _20292 = new Table.Note() { Text = "δ = (μ@sub@{Comparison.X0}@/sub@ - μ@sub@{Comparison.X1}@/sub@) / σ" };
            }

            internal void Part28() {
                // The Cohen's d and Hedges' g columns both bind Value "Estimate". Their Visible
                // checks test ComputationMethod against two different values, so for any single
                // ComputationMethod only one of the two can show.
                _20290 = new Table.Column() { Label = "Cohen's d", Value = "Estimate", Visible = "ComputationMethod==CohenD", Format = "VariablePlus1DP", Notes = new[] { _20292 } };
                _20296 = new Table.Note() { Text = "δ = (μ@sub@{Comparison.X0}@/sub@ - μ@sub@{Comparison.X1}@/sub@) / σ" };
                // Holds its own note object with the same text as _20292 rather than reusing that
                // note.
                _20294 = new Table.Column() { Label = "Hedges' g", Value = "Estimate", Visible = "ComputationMethod==HedgesG", Format = "VariablePlus1DP", Notes = new[] { _20296 } };
                _20298 = new Table.Column() { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _20300 = new Table.Column() { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
            }

            internal void Part29() {
                _20288 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20290, _20294, _20298, _20300 }, Format = "Model.Y.Quantity.Format", Value = "Estimate" };
                // Shown only for the standardized estimator type, in the same way that each
                // sibling estimator section is chosen by the type of Estimate.
                _20286 = new Section() { All = new Block[] { _20288 }, Visible = "Estimate is IndependentSamples.StandardizedMeanDifferenceEstimator" };
                // States the location-shift model: the first group's distribution equals the
                // second group's distribution shifted by Δ.
                _20308 = new Table.Note() { Text = "F(@sub@{Comparison.X0}@/sub@)=F(@sub@{Comparison.X1}@/sub@+Δ)" };
                _20306 = new Table.Column() { Label = "Hodges-Lehmann shift", Value = "Estimate", Format = "VariablePlus1DP", Notes = new[] { _20308 } };
                _20310 = new Table.Column() { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
            }

            internal void Part30() {
                // The Hodges-Lehmann table has no SE column, unlike the two mean-difference
                // tables.
                _20304 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20306, _20310 }, Format = "Model.Y.Quantity.Format", Value = "Estimate" };
                _20302 = new Section() { All = new Block[] { _20304 }, Visible = "Estimate is IndependentSamples.HodgesLehmannLocationShiftEstimator" };
                // Joins the three estimator sections under ParameterEstimate. It needs _20274 and
                // _20286 from Part27 and Part29 to be set already.
                _20272 = new Section() { All = new Block[] { _20274, _20286, _20302 }, Value = "ParameterEstimate" };
                _20318 = new Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
                // This hypothesized difference table has no Value or Visible, so it relies on its
                // parent section for both context and visibility.
                _20316 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20318 } };
            }

            internal void Part31() {
                _20322 = new Table.Column() { Label = "Z statistic", Value = "Z", Format = "DP2" };
                _20326 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20328 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20330 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _20324 = new Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _20326, _20328, _20330 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
            }

            internal void Part32() {
                _20320 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20322, _20324 }, Value = "Test" };
                // The Z test section puts the hypothesized difference above the test table and is
                // shown only for the ZTest type.
                _20314 = new Section() { All = new Block[] { _20316, _20320 }, Label = "Z test", Visible = "Test is IndependentSamples.ZTest" };
                _20336 = new Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
                _20334 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20336 } };
                _20340 = new Table.Column() { Label = "t statistic", Value = "t", Format = "DP2" };
            }

            internal void Part33() {
                _20342 = new Table.Column() { Label = "DF", Value = "TDistribution.DF" };
                _20346 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20348 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20350 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _20344 = new Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _20346, _20348, _20350 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
            }

            internal void Part34() {
                _20338 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20340, _20342, _20344 }, Value = "Test" };
                // The Student's t section follows the Z test layout and adds a DF column bound to
                // TDistribution.DF.
                _20332 = new Section() { All = new Block[] { _20334, _20338 }, Label = "Student's t test", Visible = "Test is IndependentSamples.StudentTTest" };
                // Starts the TOST section. The equivalence interval spans two cells, and its table
                // takes the response quantity's format.
                _20356 = new Table.Column() { Label = "Equivalence interval", Value = "EquivalenceInterval", Format = "VariablePlus1DP", Span = 2 };
                _20354 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20356 }, Format = "Model.Y.Quantity.Format" };
                // The two rows are the lower and upper one-sided nulls. Their labels fill in
                // {Symbol} and the bounds a and b, and they bind Test.Hl and Test.Hu.
                _20360 = new Table.Row() { Label = "{Symbol} ≤ {EquivalenceInterval.a}", Value = "Test.Hl" };
            }

            internal void Part35() {
                _20362 = new Table.Row() { Label = "{Symbol} ≥ {EquivalenceInterval.b}", Value = "Test.Hu" };
                // Binds the H0 column to RowLabel, so each row's label appears as its null
                // hypothesis. The row p-value column has no notes or styling.
                _20364 = new Table.Column() { Label = "H0", Value = "RowLabel" };
                _20366 = new Table.Column() { Label = "t statistic", Value = "t", Format = "DP2" };
                _20368 = new Table.Column() { Label = "DF", Value = "TDistribution.DF" };
                _20370 = new Table.Column() { Label = "p-value", Value = "p" };
            }

            internal void Part36() {
                _20358 = new Table() { Rows = new[] { _20360, _20362 }, Columns = new[] { _20364, _20366, _20368, _20370 } };
                _20376 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20378 = new Table.Note() { Text = "Reject the null hypothesis in favor of the alternative at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20380 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The overall TOST p-value is the larger of the two one-sided p-values. Unlike the
                // other p-value columns, it binds Test.p, guards on Test.p.IsNaN and uses the
                // "AltSignificance" styles map.
                _20374 = new Table.Column() { Label = "Max p-value", Value = "Test.p", Notes = new[] { _20376, _20378, _20380 }, StylesMapName = "AltSignificance", Selector = "IsSignificant", SelectorAppliesWhen = "!Test.p.IsNaN and SignificanceLevel.IsSpecified" };
            }

            internal void Part37() {
                _20372 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20374 }, Value = "Test" };
                // Shown when IsEquivalenceTest holds, not on a test-type check. It stacks the
                // interval, the one-sided rows and the overall result.
                _20352 = new Section() { All = new Block[] { _20354, _20358, _20372 }, Label = "TOST (two-one-sided t-tests)", Visible = "IsEquivalenceTest" };
                _20386 = new Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
                _20384 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20386 } };
                _20390 = new Table.Column() { Label = "t statistic", Value = "t", Format = "DP2" };
            }

            internal void Part38() {
                _20392 = new Table.Column() { Label = "DF", Value = "TDistribution.DF" };
                _20396 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20398 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20400 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _20394 = new Table.Column() { Label = "p-value", Value = "p", Notes = new[] { _20396, _20398, _20400 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
            }

            internal void Part39() {
                _20388 = new Table() { Orientation = Table.Orientations.Horizontal, Columns = new[] { _20390, _20392, _20394 }, Value = "Test" };
                // Shown only for the Welch type. Its layout is the same as the Student's t
                // section, so both depend on TDistribution.DF.
                _20382 = new Section() { All = new Block[] { _20384, _20388 }, Label = "Welch t test", Visible = "Test is IndependentSamples.WelchTTest" };
                // Adds an extra named value, ModelTest bound to FTest, to the factor row only.
                _20408 = new AdditionalValue() { Name = "ModelTest", Value = "FTest" };
                // Labels the factor row with the explanatory quantity's full name, while its data
                // binds to "Factor".
                _20406 = new Table.Row() { Label = "{Model.X.Quantity.FullName}", Value = "Factor", AdditionalValues = new[] { _20408 } };
                _20410 = new Table.Row() { Label = "Error", Value = "Error" };
            }

            internal void Part40() {
                _20412 = new Table.Row() { Label = "Total", Value = "Total" };
                // Together with the Factor, Error and Total rows, these columns give an
                // analysis-of-variance layout, with the Source column showing each row's label.
                _20414 = new Table.Column() { Label = "Source", Value = "RowLabel" };
                _20416 = new Table.Column() { Label = "SS", Value = "SS", Format = "VariablePlus1DP" };
                _20418 = new Table.Column() { Label = "DF", Value = "DF" };
                // SS and MS use VariablePlus1DP, while DF has no format set here.
                _20420 = new Table.Column() { Label = "MS", Value = "MS", Format = "VariablePlus1DP" };
            }
        }
        #endregion
    }
}
