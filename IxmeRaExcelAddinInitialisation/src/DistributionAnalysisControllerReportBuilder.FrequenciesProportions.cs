/*
 * Assembles, bottom-up, a tree of report-definition objects for a distribution analysis: columns,
 * notes, tables, nested sections and finally the root definition. Each PartNN method stores its
 * results in instance fields, and later parts (or later lines of the same part) put those fields
 * into arrays. Because an array initializer copies whatever reference a field holds at that
 * moment, every part must run after the parts that assign the fields it reads. For example, Part59
 * needs _120422 from Part47 and _120476 from Part58. Visibility rules, value bindings and label
 * placeholders are plain strings, so the compiler does not check them.
 */
using System;

namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : Addin.IInitialisation
  {
    private sealed partial class DistributionAnalysisControllerReportBuilder
    {
      /// <summary>
      /// Adds the four frequency columns and places them, after _120466, into the frequency table.
      /// Column order in the array is the order they are listed, so reordering the array changes
      /// the table layout.
      /// </summary>
      internal void Part46()
      {
        // Each column pairs a Label with a Value binding string and, optionally, a Visible string
        // that names a flag. Here each flag is a Show… name, so each column can be hidden on its
        // own.
        this._120468 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Frequency", Value = "Frequency", Visible = "ShowFrequency"};
        // Both relative columns share the Format binding "RelativeFrequencyFormat" instead of a
        // fixed "DPn" code like the estimate columns use. One setting therefore governs both.
        this._120470 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Relative frequency", Value = "RelativeFrequency", Visible = 
        "ShowRelativeFrequency", Format = "RelativeFrequencyFormat"};
        this._120472 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Cumulative frequency", Value = "CumulativeFrequency", Visible = 
        "ShowCumulativeFrequency"};
        this._120474 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Cumulative relative frequency", Value = "CumulativeRelativeFrequency", Visible = 
        "ShowCumulativeRelativeFrequency", Format = "RelativeFrequencyFormat"};
        // The whole table also carries Visible = "ShowFrequencyTable", so it can be hidden
        // independently of the per-column flags.
        this._120464 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120466, this._120468, this._120470, this._120472, this._120474}, 
          Value = "Frequencies", 
          Visible = "ShowFrequencyTable"
        };
      }
      /// <summary>
      /// Closes the frequencies section and starts the proportion estimate table, which Part48
      /// finishes. _120484 is assigned before _120482 because the column's Notes array captures the
      /// note reference when it is built.
      /// </summary>
      internal void Part47()
      {
        // The frequencies section is one of the two sections that carry an Id ("frequencies"); the
        // other is "proportions" in Part58.
        this._120422 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120424, this._120460, 
        this._120464}, Id = "frequencies", Label = "Frequencies", Value = 
        "Frequencies"};
        // The note text mixes a Greek symbol, @sub@ markers and a {YEvent} placeholder. It is
        // passed through unchanged as a string.
        this._120484 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "π@sub@{YEvent}@/sub@"};
        this._120482 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Proportion", Value = "Estimate", Format = "DP3", Notes = new 
        IxmeRa.Analyses.ReportDefinition.Table.Note[] {this._120484}};
        // The Wilson and Exact interval columns both bind Value "CI" with Span = 2. Their Visible
        // strings test ComputationMethod against different names (WilsonScore and BinomialExact),
        // so for any one method at most one of the two matches.
        this._120486 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Wilson {ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Visible = 
        "ComputationMethod==WilsonScore", Format = "DP3", Span = 2};
        this._120488 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Exact {ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Visible = 
        "ComputationMethod==BinomialExact", Format = "DP3", Span = 2};
      }
      /// <summary>
      /// Finishes the proportion table from the columns made in Part47, then builds the odds
      /// columns. These mirror the proportion columns, with the same Wilson/Exact pair and the DP3
      /// format.
      /// </summary>
      internal void Part48()
      {
        // Vertical orientation is set on the estimate and test tables, while the frequency and
        // hypothesized-values tables leave Orientation unset.
        this._120480 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120482, this._120486, this._120488}, 
          Value = "Estimate as OneSample.ProportionEstimator"
        };
        // The odds note is its own Note instance rather than a reuse of _120484, even though the
        // construction pattern is the same.
        this._120494 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Φ@sub@{YEvent}@/sub@"};
        this._120492 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Odds", Value = "Estimate", Format = "DP3", Notes = new 
        IxmeRa.Analyses.ReportDefinition.Table.Note[] {this._120494}};
        this._120496 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Wilson {ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Visible = 
        "ComputationMethod==WilsonScore", Format = "DP3", Span = 2};
        this._120498 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Exact {ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Visible = 
        "ComputationMethod==BinomialExact", Format = "DP3", Span = 2};
      }
      /// <summary>
      /// Completes the odds table and the parameter-estimate section, then begins the binomial test
      /// by building its hypothesized-value table and its B statistic column.
      /// </summary>
      internal void Part49()
      {
        this._120490 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120492, this._120496, this._120498}, 
          Value = "Estimate as OneSample.OddsEstimator"
        };
        // This section has a Value binding but no Label or Id, and it groups the proportion table
        // (_120480) and the odds table (_120490).
        this._120478 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120480, this._120490}, 
        Value = "ParameterEstimate"};
        this._120506 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Hypothesized value", Value = "HypothesizedValue", Format = "DP3"};
        // The hypothesized-value table has no Value binding of its own; it lists only the single
        // DP3 column.
        this._120504 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120506}
        };
        this._120510 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "B statistic", Value = "B", Format = "DP0"};
      }
      /// <summary>
      /// Builds the p-value column shown for directional alternatives, along with the three notes
      /// it carries. The same three-note pattern repeats for every test column that binds "p".
      /// </summary>
      internal void Part50()
      {
        // This note has no SelectorIndex, unlike the two notes that follow, which set
        // SelectorIndex 1 and 0.
        this._120514 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "{Hypotheses.H0H1Interleaved}"};
        // SelectorIndex 1 carries the "reject" wording and SelectorIndex 0 carries the "do not
        // reject" wording. Both are tied to the column's Selector "IsSignificant", and the pairing
        // must stay consistent across all tests.
        this._120516 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
        this._120518 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
        // SelectorAppliesWhen limits the significance selector and style map to rows where p is
        // not NaN and a significance level is specified. The Visible string is the exact negation
        // of the one on _120520.
        this._120512 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Exact p-value", Value = "p", Visible = "Hypotheses.H1Direction != TwoTailedNotEqual", Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_120514, _120516, _120518}, StylesMapName = 
        "Significance", Selector = "IsSignificant", SelectorAppliesWhen = 
        "!p.IsNaN and SignificanceLevel.IsSpecified"};
        // A separate Note instance is created for the two-sided column instead of reusing _120514.
        this._120522 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "{Hypotheses.H0H1Interleaved}"};
      }
      /// <summary>
      /// Builds the two-sided p-value column and the binomial test section. Of the two columns
      /// bound to "p", the Visible strings make exactly one match for a given H1Direction. For
      /// example, TwoTailedNotEqual shows _120520 and any other direction shows _120512.
      /// </summary>
      internal void Part51()
      {
        this._120524 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
        this._120526 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
        this._120520 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "2 x 1-sided p-value", Value = "p", Visible = 
        "Hypotheses.H1Direction == TwoTailedNotEqual", Notes = new 
        IxmeRa.Analyses.ReportDefinition.Table.Note[] {_120522, _120524, _120526}, 
        StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = 
        "!p.IsNaN and SignificanceLevel.IsSpecified"};
        // The test table lists B first, then the two mutually exclusive p-value columns, so only
        // two columns are visible at once.
        this._120508 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120510, this._120512, this._120520}
        };
        this._120502 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120504, this._120508}, 
        Label = "Binomial test", Value = "Test as OneSample.BinomialTest"};
      }
      /// <summary>
      /// Starts the score Z test, using the same hypothesized-value table shape as the binomial
      /// test, a DP2 Z column, and the first two p-value notes. The third note follows in Part53.
      /// </summary>
      internal void Part52()
      {
        this._120532 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Hypothesized value", Value = "HypothesizedValue", Format = "DP3"};
        this._120530 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120532}
        };
        this._120536 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Z statistic", Value = "Z", Format = "DP2"};
        this._120540 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "{Hypotheses.H0H1Interleaved}"};
        this._120542 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
      }
      /// <summary>
      /// Finishes the score Z test section and adds the first column of the Pearson
      /// hypothesized-values table. _120544 must be set before _120538 because the Notes array
      /// captures it.
      /// </summary>
      internal void Part53()
      {
        this._120544 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
        // Unlike the binomial test, this column has no Visible condition, so it is not switched by
        // H1Direction.
        this._120538 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Asymptotic p-value", Value = "p", Notes = new 
        IxmeRa.Analyses.ReportDefinition.Table.Note[] {_120540, _120542, _120544}, 
        StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = 
        "!p.IsNaN and SignificanceLevel.IsSpecified"};
        this._120534 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120536, this._120538}
        };
        this._120528 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120530, this._120534}, 
        Label = "Score Z test", Value = "Test as OneSample.BinomialScoreZTest"};
        this._120550 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Category", Value = "CategoryName"};
      }
      /// <summary>
      /// Builds the per-category hypothesized-values table and the X² and DF columns for Pearson's
      /// test.
      /// </summary>
      internal void Part54()
      {
        this._120552 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Proportion", Value = "ObservedProportion", Format = "DP3"};
        this._120554 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Hypothesized proportion", Value = "HypothesizedProportion", Format = "DP3"};
        // This table binds Value "HypothesizedValues" and is not vertical. It follows the same
        // layout as the frequency table, listing category, observed proportion and hypothesized
        // proportion as columns.
        this._120548 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120550, this._120552, this._120554}, 
          Value = "HypothesizedValues"
        };
        this._120558 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "X² statistic", Value = "X2", Format = "DP2"};
        // DF uses a dotted path into X2Distribution and sets no Format.
        this._120560 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "DF", Value = "X2Distribution.DF"};
      }
      /// <summary>
      /// Builds Pearson's p-value column, with the same three-note and significance-style setup,
      /// and the vertical statistics table.
      /// </summary>
      internal void Part55()
      {
        this._120564 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "{Hypotheses.H0H1Interleaved}"};
        this._120566 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
        this._120568 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
        this._120562 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Asymptotic p-value", Value = "p", Notes = new 
        IxmeRa.Analyses.ReportDefinition.Table.Note[] {_120564, _120566, _120568}, 
        StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = 
        "!p.IsNaN and SignificanceLevel.IsSpecified"};
        this._120556 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120558, this._120560, this._120562}
        };
      }
      /// <summary>
      /// Closes the Pearson section, then builds a second, independent set of category columns and
      /// a hypothesized-values table for the likelihood ratio test. Nothing is shared with _120548,
      /// so each section gets its own column objects.
      /// </summary>
      internal void Part56()
      {
        this._120546 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120548, this._120556}, 
        Label = "Pearson's chi-squared test", Value = 
        "Test as OneSample.PearsonChiSquaredTest"};
        this._120574 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Category", Value = "CategoryName"};
        this._120576 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Proportion", Value = "ObservedProportion", Format = "DP3"};
        this._120578 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Hypothesized proportion", Value = "HypothesizedProportion", Format = "DP3"};
        this._120572 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120574, this._120576, this._120578}, 
          Value = "HypothesizedValues"
        };
      }
      /// <summary>
      /// Builds the G² and DF columns and the three p-value notes for the likelihood ratio test, to
      /// be consumed in Part58.
      /// </summary>
      internal void Part57()
      {
        this._120582 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "G² statistic", Value = "X2", Format = "DP2"};
        this._120584 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "DF", Value = "X2Distribution.DF"};
        this._120588 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "{Hypotheses.H0H1Interleaved}"};
        this._120590 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
        this._120592 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = 
        "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
      }
      /// <summary>
      /// Finishes the likelihood ratio test and then assembles the upper levels of the tree in
      /// dependency order: the test table, its section, the hypothesis-test section grouping all
      /// four tests, and the "proportions" section.
      /// </summary>
      internal void Part58()
      {
        this._120586 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = 
        "Asymptotic p-value", Value = "p", Notes = new 
        IxmeRa.Analyses.ReportDefinition.Table.Note[] {_120588, _120590, _120592}, 
        StylesMapName = "Significance", Selector = "IsSignificant", SelectorAppliesWhen = 
        "!p.IsNaN and SignificanceLevel.IsSpecified"};
        this._120580 = new IxmeRa.Analyses.ReportDefinition.Table()
        {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical, 
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {this._120582, this._120584, this._120586}
        };
        this._120570 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120572, this._120580}, 
        Label = "Likelihood ratio test", Value = 
        "Test as OneSample.LikelihoodRatioTest"};
        // The four test sections appear in the order binomial, score Z, Pearson, likelihood ratio.
        // All four must already be assigned, since a field still unset here would leave null in
        // the array.
        this._120500 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120502, this._120528, 
        this._120546, this._120570}, Value = "HypothesisTest"};
        this._120476 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120478, this._120500}, 
        Id = "proportions", Label = "Proportions / Odds", Value = "Proportions"};
      }
      /// <summary>
      /// Runs last, because it reads _120422 (Part47) and _120476 (Part58) to form the categorical
      /// section, then builds the root definition.
      /// </summary>
      internal void Part59()
      {
        this._120420 = new IxmeRa.Analyses.ReportDefinition.Section() {All = new 
        IxmeRa.Analyses.ReportDefinition.Block[] {this._120422, this._120476}, 
        Value = "AnalysisCategorical"};
        // The root holds two sections, _120002 and the categorical one. Title and Tab both contain
        // the {Model} placeholder.
        this._120000 = new IxmeRa.Analyses.ReportDefinition()
        {
          Sections = new IxmeRa.Analyses.ReportDefinition.Section[] {this._120002, this._120420}, 
          Title = "Distribution: {Model}", 
          Tab = "{Model}", 
          LastModified = 0
        };
      }
    }
  }
}
