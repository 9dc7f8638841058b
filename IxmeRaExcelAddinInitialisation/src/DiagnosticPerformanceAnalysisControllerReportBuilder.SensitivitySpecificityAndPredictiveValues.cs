/*
 * Builds part of a nested report layout for a diagnostic-performance analysis out of
 * ReportDefinition objects: columns, rows, notes, tables, a crosstab, a mosaic chart and sections.
 * Each PartNN method creates a few objects and stores them in builder fields, and later methods
 * put those fields into arrays to build parent tables and sections, so the methods have to run in
 * ascending order. Labels, values, visibility conditions and formats are plain strings with
 * {placeholders}, and nothing here evaluates them. The resulting tree covers a cutoffs table,
 * frequency displays, sensitivity and specificity, likelihood and odds ratios, predictive values,
 * and tests comparing two proportions.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using static IxmeRa.Analyses.ReportDefinition;
    using ChartCell = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell;
    using ChartCellPlot = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot;
    using ChartCellFlowLayout = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout;
    using CrosstabCell = IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell;
    using Dimension = IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension;
    using Column = IxmeRa.Analyses.ReportDefinition.Table.Column;
    using Row = IxmeRa.Analyses.ReportDefinition.Table.Row;
    using Note = IxmeRa.Analyses.ReportDefinition.Table.Note;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class DiagnosticPerformanceAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Creates the rate, likelihood-ratio and positive predictive-value columns for the
            /// cutoffs table that Part25 assembles. Each Visible string names the option that shows
            /// a group of columns, and HasDivider is set on the last column of a group, such as FN
            /// proportion and Likelihood ratio (-).
            /// </summary>
            internal void Part24()
            {
                _100250 = new Column { Label = "FP proportion", Value = "Rates.FP.Proportion", Visible = "ShowSensitivitySpecificity", Format = "DP3" };
                _100252 = new Column { Label = "FN proportion", Value = "Rates.FN.Proportion", Visible = "ShowSensitivitySpecificity", Format = "DP3", HasDivider = true };
                _100254 = new Column { Label = "Likelihood ratio (+)", Value = "LR.Positive.Estimate", Visible = "ShowLikelihoodRatio", Format = "DP2" };
                _100256 = new Column { Label = "Likelihood ratio (-)", Value = "LR.Negative.Estimate", Visible = "ShowLikelihoodRatio", Format = "DP2", HasDivider = true };
                _100258 = new Column { Label = "Predictive value (+)", Value = "PV.Positive.Estimate", Visible = "ShowPredictiveValue", Format = "DP2" };
            }

            internal void Part25()
            {
                // Closes the predictive-value group begun in Part24, so this column carries the
                // divider. Odds ratio forms a one-column group with its own divider, and Youden's
                // index, the last column, has none.
                _100260 = new Column { Label = "Predictive value (-)", Value = "PV.Negative.Estimate", Visible = "ShowPredictiveValue", Format = "DP2", HasDivider = true };
                _100262 = new Column { Label = "Odds ratio", Value = "OR.Estimate", Visible = "ShowOddsRatio", Format = "DP3", HasDivider = true };
                _100264 = new Column { Label = "Youden's index", Value = "J.J", Visible = "ShowYoudenJ", Format = "DP3" };

                // The array initializer copies the current field values, so every column field
                // listed must already be set by Part24 and the lines above. If Part25 ran first,
                // the table would hold null entries, and later assignments would not update it.
                _100234 = new Table
                {
                    Value = "Cutoffs",
                    Format = "Curve.Y.Quantity.Format",
                    Columns = new[]
                    {
                        _100236
                        , _100238
                        , _100240
                        , _100242
                        , _100244
                        , _100246
                        , _100248
                        , _100250
                        , _100252
                        , _100254
                        , _100256
                        , _100258
                        , _100260
                        , _100262
                        , _100264
                    }
                };
                // This unlabelled section wraps only the cutoffs table; Part26 places it next to
                // _100228.
                _100232 = new Section { Value = "Descriptives", All = new Block[] { _100234 } };
            }

            internal void Part26()
            {
                // Completes the ROC analysis tree: _100226 holds _100228 and the cutoffs section
                // from Part25, and _100002 gathers it with four earlier blocks, so Part25 must run
                // first.
                _100226 = new Section { Label = "Descriptives", Value = "Descriptives", All = new Block[]{ _100228, _100232 } };
                _100002 = new Section { Value = "ROCAnalysis", All = new Block[] { _100004, _100042, _100090, _100142, _100226 } };
                // Three axes with default settings; Part27 attaches them to the mosaic plot as the
                // X, Y and right-hand Y axes.
                _100280 = new ChartCellPlot.Axis();
                _100282 = new ChartCellPlot.Axis();
                _100284 = new ChartCellPlot.Axis();
            }

            internal void Part27()
            {
                // Value names the plot kind, and Root ties the one-cell flow layout to a chart
                // whose data is Descriptives.
                _100278 = new ChartCellPlot { Value = "MosaicPlot", XAxis = _100280, YAxis = _100282, YAxisRight = _100284 };
                _100276 = new ChartCell { Plots = new[] { _100278 } };
                _100274 = new ChartCellFlowLayout { BreakAt = 2, Cells = new[] { _100276 } };
                _100272 = new Chart { Value = "Descriptives", Root = _100274 };
                _100270 = new Section { Label = "Mosaic plot", All = new Block[] { _100272 } };
            }

            internal void Part28()
            {
                // Each crosstab cell shows N. Rows and columns take both their levels and their
                // totals from RowTotals and ColumnTotals, and the axis labels are filled from the
                // model's row and column quantity names.
                _100290 = new CrosstabCell { Value = "N", Format = "DP0" };
                _100292 = new Dimension { Levels = "RowTotals", Totals = "RowTotals", Label = "{Model.RowQuantity.FullName}" };
                _100294 = new Dimension { Levels = "ColumnTotals", Totals = "ColumnTotals", Label = "{Model.ColumnQuantity.FullName}" };
                _100288 = new Crosstab { Value = "ContingencyTable", Cells = new[] { _100290 }, Rows = _100292, Columns = _100294 };
                // Only the contingency table is tied to ShowContingencyTable; the mosaic plot
                // section above has no Visible condition.
                _100286 = new Section { Value = "Descriptives", Visible = "ShowContingencyTable", All = new Block[] { _100288 } };
            }

            internal void Part29()
            {
                // Frequencies needs _100270 from Part27 and _100286 from Part28, so both must run
                // before this line.
                _100268 = new Section { Label = "Frequencies", Value = "Descriptives", All = new Block[] { _100270, _100286 } };
                // The labels pair TP with sensitivity and TN with specificity; each row's Value
                // picks the matching item from the accuracy data.
                _100304 = new Row { Label = "TP (Sensitivity)", Value = "TP" };
                _100306 = new Row { Label = "TN (Specificity)", Value = "TN" };
                _100308 = new Row { Label = "FP", Value = "FP" };
                _100310 = new Row { Label = "FN", Value = "FN" };
            }

            internal void Part30()
            {
                _100312 = new Column { Label = "{Test}", Value = "RowLabel" };
                _100314 = new Column { Label = "Proportion", Value = "Estimate", Format = "DP3" };
                // The Wilson and exact CI columns share Value CI and differ only in label and in
                // the ComputationMethod value their Visible conditions compare against. For any
                // one method at most one of them matches. Span is 2 on every CI column in this
                // builder.
                _100316 = new Column { Label = "Wilson {ConfidenceLevel} CI", Value = "CI", Visible = "ComputationMethod==WilsonScore", Format = "DP3", Span = 2 };
                _100318 = new Column { Label = "Exact {ConfidenceLevel} CI", Value = "CI", Visible = "ComputationMethod==BinomialExact", Format = "DP3", Span = 2 };
                _100302 = new Table { Value = "Accuracy", Rows = new[] { _100304, _100306, _100308, _100310 }, Columns = new[] { _100312, _100314, _100316, _100318 } };
            }

            internal void Part31()
            {
                _100322 = new Column { Label = "Youden's index", Value = "J", Visible = "ShowYoudenJ", Format = "DP3" };
                // Horizontal table holding only Youden's index, whose column has its own
                // ShowYoudenJ condition.
                _100320 = new Table { Value = "J", Orientation = Table.Orientations.Horizontal, Columns = new[] { _100322 } };
                _100300 = new Section { Value = "Descriptives", All = new Block[] { _100302, _100320 } };
                // A labelled outer section wraps an unlabelled Descriptives section. The same
                // pattern recurs for the likelihood/odds and predictive-value sections.
                _100298 = new Section { Label = "Sensitivity / Specificity", All = new Block[] { _100300 } };
                _100330 = new Row { Label = "Positive test", Value = "Positive" };
            }

            internal void Part32()
            {
                _100332 = new Row { Label = "Negative test", Value = "Negative" };
                _100334 = new Column { Label = "{Test}", Value = "RowLabel" };
                _100336 = new Column { Label = "Likelihood ratio", Value = "Estimate", Format = "DP3" };
                _100338 = new Column { Label = "Miettinen-Nurminen {ConfidenceLevel} CI", Value = "CI", Format = "DP3", Span = 2 };
                // Two rows, Positive and Negative, each show a likelihood ratio with its
                // Miettinen-Nurminen interval.
                _100328 = new Table { Value = "LikelihoodRatio", Rows = new[] { _100330, _100332 }, Columns = new[] { _100334, _100336, _100338 } };
            }

            internal void Part33()
            {
                _100342 = new Column { Label = "Odds ratio", Value = "Estimate", Format = "DP3" };
                _100344 = new Column { Label = "Miettinen-Nurminen {ConfidenceLevel} CI", Value = "CI", Format = "DP3", Span = 2 };
                
                // Horizontal table with no rows, giving the odds ratio and its interval.
                _100340 = new Table { Value = "OddsRatio", Orientation = Table.Orientations.Horizontal, Columns = new[] { _100342, _100344 } };
                _100326 = new Section { Value = "Descriptives", All = new Block[] { _100328, _100340 } };
                _100324 = new Section { Label = "Likelihood / Odds", All = new Block[] { _100326 } };
            }

            internal void Part34()
            {
                _100350 = new Column { Label = "Prior probability", Value = "Prevalence", Format = "DP3" };
                // Repeats the ShowPredictiveValue condition that the enclosing section in Part35
                // also tests.
                _100348 = new Table { Visible = "ShowPredictiveValue", Orientation = Table.Orientations.Horizontal, Columns = new[] { _100350 } };
                _100356 = new Row { Label = "Positive test", Value = "Positive" };
                _100358 = new Row { Label = "Negative test", Value = "Negative" };
                _100360 = new Column { Label = "{Test}", Value = "RowLabel" };
            }

            internal void Part35()
            {
                _100362 = new Column { Label = "Predictive value", Value = "Estimate", Format = "DP3" };
                _100364 = new Column { Label = "Mercaldo-Wald {ConfidenceLevel} CI", Value = "CI", Format = "DP3", Span = 2 };
                _100354 = new Table { Value = "PredictiveValue", Rows = new[] { _100356, _100358 }, Columns = new[] { _100360, _100362, _100364 } };
                _100352 = new Section { Value = "Descriptives", All = new Block[] { _100354 } };
                // This section and _100366 in Part38 test HasMultiplePriorProbabilities with
                // opposite signs. With ShowPredictiveValue set, the single-prior layout here and
                // the multi-prior table are therefore alternatives.
                _100346 = new Section { Label = "Predictive values", Visible = " ShowPredictiveValue and !HasMultiplePriorProbabilities", All = new Block[] { _100348, _100352 } };
            }

            internal void Part36()
            {
                // The additional value is named Level, and the columns below read paths that start
                // with Level (Level.ID, Level.Value.Value). A row in the multi-prior table can
                // therefore carry a prior probability's identity and value.
                _100374 = new AdditionalValue { Name = "Level", Value = "PriorProbabilitiesOut" };
                _100372 = new Row { AdditionalValues = new[] { _100374 } };
                _100376 = new Column { Label = "{Test}", Value = "Level.ID" };
                _100378 = new Column { Label = "Prior probability", Value = "Level.Value.Value", Format = "DP3" };
                _100380 = new Column { Label = "Positive test", Value = "Positive.Estimate", Format = "DP3" };
            }

            internal void Part37()
            {
                _100382 = new Column { Label = "Mercaldo-Wald {ConfidenceLevel} CI", Value = "Positive.CI", Format = "DP3", Span = 2 };
                _100384 = new Column { Label = "Negative test", Value = "Negative.Estimate", Format = "DP3" };
                _100386 = new Column { Label = "Mercaldo-Wald {ConfidenceLevel} CI", Value = "Negative.CI", Format = "DP3", Span = 2 };
                // One row template with six columns: an ID, the prior probability, then an
                // estimate and a CI for the positive and for the negative test.
                _100370 = new Table { Value = "PredictiveValues", Rows = new[] { _100372 }, Columns = new[] { _100376, _100378, _100380, _100382, _100384, _100386 } };
                _100368 = new Section { Value = "Descriptives", All = new Block[] { _100370 } };
            }

            internal void Part38()
            {
                _100366 = new Section { Label = "Predictive values", Visible = " ShowPredictiveValue and HasMultiplePriorProbabilities", All = new Block[] { _100368 } };
                // Gathers the sensitivity/specificity, likelihood/odds and both predictive-value
                // sections, so Parts 31, 33, 35 and 37 must have run before this line.
                _100296 = new Section { Value = "Descriptives", All = new Block[] { _100298, _100324, _100346, _100366 } };
                _100392 = new Row { Label = "Sensitivity", Value = "SensitivityEstimate" };
                _100394 = new Row { Label = "Specificity", Value = "SpecificityEstimate" };
                _100396 = new Column { Value = "RowLabel" };
            }

            internal void Part39()
            {
                // The placeholders inside the paired @sub@ and @/sub@ tokens take the two compared
                // groups from Comparison.
                _100400 = new Note { Text = "δ = π@sub@{Comparison.X0}@/sub@ - π@sub@{Comparison.X1}@/sub@" };
                _100398 = new Column { Label = "Proportion difference", Value = "Estimate", Format = "DP3", Notes = new[] { _100400 } };
                _100402 = new Column { Label = "Newcombe {ConfidenceLevel} CI", Value = "CI", Visible = "ComputationMethod==NewcombeScore", Format = "DP3", Span = 2 };
                // In C#, "\\n" gives the two characters backslash and n, not a line break; the
                // same applies to the other labels here that contain it.
                _100404 = new Column { Label = "Miettinen-Nurminen\\n{ConfidenceLevel} CI", Value = "CI", Visible = "ComputationMethod==MiettinenNurminenScore", Format = "DP3", Span = 2 };
                _100406 = new Column { Label = "Tango {ConfidenceLevel} CI", Value = "CI", Visible = "ComputationMethod==TangoScore", Format = "DP3", Span = 2 };
            }

            internal void Part40()
            {
                // Estimates the difference for sensitivity and specificity. The three CI columns
                // from Part39 test different ComputationMethod values, so at most one of them
                // matches.
                _100390 = new Table { Value = "ParameterEstimate", Rows = new[] { _100392, _100394 }, Columns = new[] { _100396, _100398, _100402, _100404, _100406 } };
                _100414 = new Row { Label = "Sensitivity", Value = "SensitivityTest" };
                _100416 = new Row { Label = "Specificity", Value = "SpecificityTest" };
                _100418 = new Column { Value = "RowLabel" };
                // Holds the interleaved hypotheses text; Part41 makes it the first note on the
                // exact p-value column.
                _100422 = new Note { Text = "{Hypotheses.H0H1Interleaved}" };
            }

            internal void Part41()
            {
                _100424 = new Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _100426 = new Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The two outcome notes carry SelectorIndex 1 for reject and 0 for do not reject,
                // with IsSignificant as the selector. The selector applies only when p is not NaN
                // and a significance level is specified. This column and the 2 * 1-sided column in
                // Part42 test H1Direction in opposite ways.
                _100420 = new Column { Label = "Exact p-value", Value = "p", Visible = "Hypotheses.H1Direction != TwoTailedNotEqual", Notes = new[] { _100422, _100424, _100426 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                // Same texts as the notes above, built as separate objects for the 2 * 1-sided
                // p-value column.
                _100430 = new Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100432 = new Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            internal void Part42()
            {
                _100434 = new Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _100428 = new Column { Label = "2 * 1-sided\\np-value", Value = "p", Visible = "Hypotheses.H1Direction == TwoTailedNotEqual", Notes = new[] { _100430, _100432, _100434 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                _100412 = new Table { Rows = new[] { _100414, _100416 }, Columns = new[] { _100418, _100420, _100428 } };
                // The whole McNemar-Mosteller table shows only when SensitivityTest is a
                // RelatedSamples.MostellerExactTest; the table itself has no Value.
                _100410 = new Section { Label = "McNemar-Mosteller exact test", Visible = "SensitivityTest is RelatedSamples.MostellerExactTest", All = new Block[] { _100412 } };
                _100440 = new Row { Label = "Sensitivity", Value = "SensitivityTest" };
            }

            internal void Part43()
            {
                _100442 = new Row { Label = "Specificity", Value = "SpecificityTest" };
                _100444 = new Column { Value = "RowLabel" };
                // When HypothesesIndex is 1, the single Z column gives way to two columns read
                // from Hl and Hu, labelled for the δ ≤ -ε and δ ≥ +ε hypotheses.
                _100446 = new Column { Label = "Z statistic", Value = "Z", Visible = "HypothesesIndex!=1", Format = "DP2" };
                _100448 = new Column { Label = "δ ≤ -ε\\nZ statistic", Value = "Hl.Z", Visible = "HypothesesIndex==1", Format = "DP2" };
                _100450 = new Column { Label = "δ ≥ +ε\\nZ statistic", Value = "Hu.Z", Visible = "HypothesesIndex==1", Format = "DP2" };
            }

            internal void Part44()
            {
                _100454 = new Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100456 = new Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis (inequality) at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _100458 = new Note { Text = "Do not reject the null hypothesis (equality) at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // Shown only when HypothesesIndex is 0. This is narrower than the Z column's
                // condition, HypothesesIndex != 1. The notes follow the same reject/do-not-reject
                // SelectorIndex pairing as the exact test.
                _100452 = new Column { Label = "p-value", Value = "p", Visible = "HypothesesIndex==0", Notes = new[] { _100454, _100456, _100458 }, StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified" };
                // First note of a further column, repeating the interleaved hypotheses text.
                _100462 = new Note { Text = "{Hypotheses.H0H1Interleaved}" };
            }
        }
    }
}
