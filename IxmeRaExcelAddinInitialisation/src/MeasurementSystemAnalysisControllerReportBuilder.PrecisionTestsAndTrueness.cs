/*
 * Builds part of a report definition tree for the precision and trueness analyses. It covers the
 * per-level precision detail tables, the X² and F test sections, the ANOVA table, the trueness
 * chart, the estimates table with its t-test sections, and the first columns of a difference-plot
 * table. Each PartNN method creates objects and stores them in fields, and later methods place
 * those fields into parent arrays, so the tree is assembled bottom-up from columns and notes to
 * tables, then sections. A C# array initialiser copies each field's current reference, so these
 * methods must run in ascending order and after the methods that set the fields they read.
 * Otherwise a parent captures null and keeps it even if the field is assigned later. Labels, Text,
 * Value and Visible are kept as expression strings with {…} placeholders; nothing here evaluates
 * them.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Core;
using static IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    partial class Initialisation
    {
        sealed partial class MeasurementSystemAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the per-level precision detail table with its last note, its p-value
            /// column, the table and its wrapping section, then starts the X² test table with its
            /// Error row. It reads _90376–_90380, _90382–_90424 and _90438–_90444, so the methods
            /// that set those fields must run first.
            /// </summary>
            internal void Part43()
            {
                // Non-Bonferroni "do not reject" wording. SelectorIndex 0 pairs it with the
                // column's Selector when IsSignificant is false. Its Visible is the exact negation
                // of the BonferroniCorrection condition, so for any one test only one of the two
                // wordings per outcome can apply.
                _90446 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Do not reject the null hypothesis at the {Precision.HypothesisTest.SignificanceLevel} significance level.",
                    Visible = @"!Precision.HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 0
                };
                // Visible requires HypothesesIndex 1, and the column uses the AltSignificance
                // styles map. Its five notes are one hypothesis note plus two reject/do-not-reject
                // pairs. SelectorAppliesWhen requires p to be a number and a significance level to
                // be specified before the IsSignificant Selector is used.
                _90436 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"p-value",
                    Value = @"Test.Test.p",
                    Visible = @"Precision.HypothesisTest.HypothesesIndex==1",
                    Notes = new Analyses.ReportDefinition.Table.Note[]
                    {
                        _90438,
                        _90440,
                        _90442,
                        _90444,
                        _90446
                    },
                    StylesMapName = @"AltSignificance",
                    Selector = @"Precision.HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = @"!Test.Test.p.IsNaN and Precision.HypothesisTest.SignificanceLevel.IsSpecified"
                };
                // Three rows and eighteen columns, listed in display order, with the p-value
                // column last. Visible is the OR of ShowDetailedComponents and a non-null
                // HypothesisTest, so either condition alone keeps the table.
                _90374 = new Analyses.ReportDefinition.Table()
                {
                    Format = @"Model.Y.Quantity.Format",
                    Rows = new Analyses.ReportDefinition.Table.Row[]
                    {
                        _90376,
                        _90378,
                        _90380
                    },
                    Columns = new Analyses.ReportDefinition.Table.Column[]
                    {
                        _90382,
                        _90384,
                        _90386,
                        _90390,
                        _90392,
                        _90394,
                        _90398,
                        _90400,
                        _90402,
                        _90406,
                        _90408,
                        _90410,
                        _90414,
                        _90418,
                        _90420,
                        _90422,
                        _90424,
                        _90436
                    },
                    Visible = @"Precision.ShowDetailedComponents or Precision.HypothesisTest!=null"
                };
                // Plain wrapper with no Label or Visible of its own. It exists so the table can
                // sit as one Block among the per-level section's children.
                _90372 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90374
                    }
                };
                // First row of the X² test table. The Label interpolates the Error member's Name,
                // and Visible requires Error.Test to be non-null. An identical row is built again
                // as _90472 for the F test, so each table holds its own row object.
                _90452 = new Analyses.ReportDefinition.Table.Row()
                {
                    Label = @"{Error.Name}",
                    Value = @"Error",
                    Visible = @"Error.Test!=null"
                };
            }

            /// <summary>
            /// Adds the X² table's Total row and its first four columns. It depends on nothing set
            /// earlier, but Part45 reads every field it assigns.
            /// </summary>
            internal void Part44()
            {
                // Mirrors the Error row for Total. With both Tests null, the table has no visible
                // rows.
                _90454 = new Analyses.ReportDefinition.Table.Row()
                {
                    Label = @"{Total.Name}",
                    Value = @"Total",
                    Visible = @"Total.Test!=null"
                };
                // Has no Label, so the header cell is empty. {RowLabel} places each row's own
                // label (Error or Total name) in the first column.
                _90456 = new Analyses.ReportDefinition.Table.Column()
                {
                    Value = @"{RowLabel}"
                };
                // Observed SD and the Expected SD column below share the VariablePlus1DP format
                // key, so the two values are presented alike.
                _90458 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"SD",
                    Value = @"SD.Estimate",
                    Format = @"VariablePlus1DP"
                };
                _90460 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Expected SD",
                    Value = @"Test.HypothesizedSD",
                    Format = @"VariablePlus1DP"
                };
                // Binds the statistic at Test.Test.X2, two levels below the row, and formats it
                // with DP2.
                _90462 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"X² statistic",
                    Value = @"Test.Test.X2",
                    Format = @"DP2"
                };
            }

            /// <summary>
            /// Completes the X² table and its section, then starts the F table's Error row. It
            /// reads _90452 from Part43 and _90454–_90462 from Part44.
            /// </summary>
            internal void Part45()
            {
                // Takes the degrees of freedom from the chi-squared distribution object on the
                // test. It has no Format of its own, unlike the SD and statistic columns.
                _90464 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"DF",
                    Value = @"Test.Test.X2Distribution.DF"
                };
                // Binds the same Test.Test.p path as the detail table's p-value column, but
                // without notes or selector styling.
                _90466 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"p-value",
                    Value = @"Test.Test.p"
                };
                // Rows are Error then Total; columns are row label, SD, expected SD, X², DF and
                // p-value. The Model.Y.Quantity.Format key is set at table level.
                _90450 = new Analyses.ReportDefinition.Table()
                {
                    Format = @"Model.Y.Quantity.Format",
                    Rows = new Analyses.ReportDefinition.Table.Row[]
                    {
                        _90452,
                        _90454
                    },
                    Columns = new Analyses.ReportDefinition.Table.Column[]
                    {
                        _90456,
                        _90458,
                        _90460,
                        _90462,
                        _90464,
                        _90466
                    }
                };
                // Visible requires ShowDetail and TestId==X2. The F section tests TestId==F, so
                // for a single TestId at most one of the two sections' conditions holds.
                _90448 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90450
                    },
                    Label = @"X² test",
                    Visible = @"Precision.HypothesisTest.ShowDetail and Precision.HypothesisTest.TestId==X2"
                };
                // Separate Error row for the F table, with the same Label, Value and Visible as
                // _90452.
                _90472 = new Analyses.ReportDefinition.Table.Row()
                {
                    Label = @"{Error.Name}",
                    Value = @"Error",
                    Visible = @"Error.Test!=null"
                };
            }

            /// <summary>
            /// Builds the F table's Total row and first four columns, laid out like the X² table
            /// with the F statistic in place of X².
            /// </summary>
            internal void Part46()
            {
                _90474 = new Analyses.ReportDefinition.Table.Row()
                {
                    Label = @"{Total.Name}",
                    Value = @"Total",
                    Visible = @"Total.Test!=null"
                };
                // Empty-header row-label column, as in the X² table.
                _90476 = new Analyses.ReportDefinition.Table.Column()
                {
                    Value = @"{RowLabel}"
                };
                _90478 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"SD",
                    Value = @"SD.Estimate",
                    Format = @"VariablePlus1DP"
                };
                _90480 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Expected SD",
                    Value = @"Test.HypothesizedSD",
                    Format = @"VariablePlus1DP"
                };
                // F statistic from Test.Test.F, formatted with DP2 like the X² statistic.
                _90482 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"F statistic",
                    Value = @"Test.Test.F",
                    Format = @"DP2"
                };
            }

            /// <summary>
            /// Adds the two F degrees-of-freedom columns and the p-value column, then assembles the
            /// F table and its section from the fields set in Part45 and Part46.
            /// </summary>
            internal void Part47()
            {
                // Because this is a C# verbatim string, \n here is the two characters backslash
                // and n, not a line break. Any header split must come from whatever reads the
                // label.
                _90484 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"DF\nnumerator",
                    Value = @"Test.Test.FDistribution.DF1"
                };
                // Denominator degrees of freedom from FDistribution.DF2, paired with DF1 above.
                _90486 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"DF\ndenominator",
                    Value = @"Test.Test.FDistribution.DF2"
                };
                _90488 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"p-value",
                    Value = @"Test.Test.p"
                };
                // Seven columns: the X² layout with one DF column replaced by a
                // numerator/denominator pair.
                _90470 = new Analyses.ReportDefinition.Table()
                {
                    Format = @"Model.Y.Quantity.Format",
                    Rows = new Analyses.ReportDefinition.Table.Row[]
                    {
                        _90472,
                        _90474
                    },
                    Columns = new Analyses.ReportDefinition.Table.Column[]
                    {
                        _90476,
                        _90478,
                        _90480,
                        _90482,
                        _90484,
                        _90486,
                        _90488
                    }
                };
                // Gated like the X² section, but on TestId==F.
                _90468 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90470
                    },
                    Label = @"F test",
                    Visible = @"Precision.HypothesisTest.ShowDetail and Precision.HypothesisTest.TestId==F"
                };
            }

            /// <summary>
            /// Builds the ANOVA table's first five columns.
            /// </summary>
            internal void Part48()
            {
                _90494 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Source",
                    Value = @"Name"
                };
                // This column and the next both bind SS. Their Visible expressions are IsBalanced
                // and !IsBalanced, exact complements, so for a given context exactly one of the
                // two headers applies to the same value.
                _90496 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"SS",
                    Value = @"SS",
                    Visible = @"IsBalanced",
                    Format = @"VariablePlus1DP"
                };
                // Header variant for the unbalanced case (!IsBalanced).
                _90498 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Type I SS",
                    Value = @"SS",
                    Visible = @"!IsBalanced",
                    Format = @"VariablePlus1DP"
                };
                _90500 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"DF",
                    Value = @"DF"
                };
                // Mean squares, with the same format key as the SS columns.
                _90502 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"MS",
                    Value = @"MS",
                    Format = @"VariablePlus1DP"
                };
            }

            /// <summary>
            /// Finishes the ANOVA table and section, then nests the detail table and the X², F and
            /// ANOVA sections into the per-level section and its wrapper. It reads _90372 from
            /// Part43, _90448 from Part45 and _90468 from Part47.
            /// </summary>
            internal void Part49()
            {
                // Span = 3, where every other column in this table leaves Span unset.
                _90504 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Expected MS",
                    Value = @"EMS",
                    Span = 3
                };
                // Unlike the X² and F tables, it declares no fixed Rows and names Effects as its
                // Value instead.
                _90492 = new Analyses.ReportDefinition.Table()
                {
                    Format = @"Model.Y.Quantity.Format",
                    Columns = new Analyses.ReportDefinition.Table.Column[]
                    {
                        _90494,
                        _90496,
                        _90498,
                        _90500,
                        _90502,
                        _90504
                    },
                    Value = @"Effects"
                };
                // Gated only on Precision.ShowANOVA, independent of the hypothesis-test flags.
                _90490 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90492
                    },
                    Label = @"ANOVA",
                    Value = @"ANOVA",
                    Visible = @"Precision.ShowANOVA"
                };
                // Children in order: detail table section, X² section, F section, ANOVA section.
                // Visible is the OR of ShowDetailedComponents, ShowANOVA and a non-null
                // HypothesisTest. The detail table's condition and the ANOVA condition are each
                // covered by this OR. Value names Levels, and the Label joins the By quantity's
                // FullName with LevelHeader.
                _90370 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90372,
                        _90448,
                        _90468,
                        _90490
                    },
                    Label = @"{Model.By.Quantity.FullName} {LevelHeader}",
                    Value = @"Levels",
                    Visible = @"Precision.ShowDetailedComponents or Precision.ShowANOVA or Precision.HypothesisTest!=null"
                };
                // Wrapper without Label or Visible that places the per-level section into the
                // Precision section.
                _90368 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90370
                    }
                };
            }

            /// <summary>
            /// Closes the Precision section, then starts the trueness chart's plot with three fresh
            /// axes. It reads _90176 and _90222, set before Part43, and _90368 from Part49.
            /// </summary>
            internal void Part50()
            {
                // Children are _90176, _90222 and the per-level wrapper, in that order. Visible
                // requires Precision to be non-null.
                _90174 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90176,
                        _90222,
                        _90368
                    },
                    Label = @"Precision",
                    Value = @"Precision",
                    Visible = @"Precision!=null"
                };
                // Each axis is a separate default-constructed object, not shared with the
                // difference plot's axes created in Part59 and Part60.
                _90514 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90516 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90518 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // Single plot with X, left Y and right Y axes, and Legend set to ShowLegend.Auto.
                _90512 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot()
                {
                    XAxis = _90514,
                    YAxis = _90516,
                    YAxisRight = _90518,
                    Legend = Analyses.ReportDefinition.Chart.ShowLegend.Auto
                };
            }

            /// <summary>
            /// Wraps the plot into a 200-high chart cell and chart, then adds the first three
            /// trueness estimates columns.
            /// </summary>
            internal void Part51()
            {
                // Cell bound to the Plot member, with one plot and a Height of 200d.
                _90510 = new Analyses.ReportDefinition.Chart.ChartCell()
                {
                    Value = @"Plot",
                    Height = 200d,
                    Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
                    {
                        _90512
                    }
                };
                // Sets only Root, whereas the difference-plot chart in Part60 also sets a Value.
                _90508 = new Analyses.ReportDefinition.Chart()
                {
                    Root = _90510
                };
                // Both this column and the next bind X. Their Visible expressions, ByValue==Known
                // and ByValue!=Known, are complements. This one uses the By quantity's name and
                // format; the other uses a fixed "Assigned value" header with VariablePlus1DP.
                _90522 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"{Model.By.Quantity.FullName}",
                    Value = @"X",
                    Visible = @"ByValue==Known",
                    Format = @"Model.By.Quantity.Format"
                };
                // Header variant for ByValue!=Known.
                _90524 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Assigned value",
                    Value = @"X",
                    Visible = @"ByValue!=Known",
                    Format = @"VariablePlus1DP"
                };
                // Mean value with the shared VariablePlus1DP format key.
                _90526 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Mean",
                    Value = @"Mean",
                    Format = @"VariablePlus1DP"
                };
            }

            /// <summary>
            /// Builds the bias column with its note, the two confidence-interval columns and the
            /// allowable-bias column.
            /// </summary>
            internal void Part52()
            {
                // SelectorIndex 1 pairs this starred note with the bias column's Selector when
                // IsAllowableDifferenceExceeded is true.
                _90530 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Performance requirement not met.",
                    Symbol = @"*",
                    SelectorIndex = 1
                };
                // The Significance styles map and the starred note are driven by
                // IsAllowableDifferenceExceeded. SelectorAppliesWhen requires
                // Allowable.HasCriteria, so without criteria the selector is not applied.
                // CellFormat names a per-cell Format member alongside the column's format key.
                _90528 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Bias",
                    Value = @"Value.Estimate",
                    Format = @"VariablePlus1DP",
                    CellFormat = @"Format",
                    Notes = new Analyses.ReportDefinition.Table.Note[]
                    {
                        _90530
                    },
                    StylesMapName = @"Significance",
                    Selector = @"IsAllowableDifferenceExceeded",
                    SelectorAppliesWhen = @"Allowable.HasCriteria"
                };
                // Visible requires a specified confidence level and no Bonferroni correction; the
                // next column needs the correction. With no confidence level, neither CI column's
                // condition holds. Both have Span = 2.
                _90532 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"{ParameterEstimate.ConfidenceLevelIndividual} CI",
                    Value = @"Value.CI",
                    Visible = @"ParameterEstimate.ConfidenceLevel.IsSpecified and !ParameterEstimate.BonferroniCorrection",
                    Format = @"VariablePlus1DP",
                    CellFormat = @"Format",
                    Span = 2
                };
                // Familywise variant. The header shows the familywise and individual levels, with
                // the same verbatim \n as the F table headers.
                _90534 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"{ParameterEstimate.ConfidenceLevel} familywise CI\n({ParameterEstimate.ConfidenceLevelIndividual} individual CI)",
                    Value = @"Value.CI",
                    Visible = @"ParameterEstimate.ConfidenceLevel.IsSpecified and ParameterEstimate.BonferroniCorrection",
                    Format = @"VariablePlus1DP",
                    CellFormat = @"Format",
                    Span = 2
                };
                // Shown under Allowable.HasCriteria, with a ± prefix before the allowable value.
                // Part53's relative-bias column uses !Allowable.HasCriteria, so exactly one of the
                // two conditions holds.
                _90536 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Allowable bias",
                    Prefix = @"±",
                    Value = @"AllowableValue",
                    Visible = @"Allowable.HasCriteria",
                    Format = @"VariablePlus1DP"
                };
            }

            /// <summary>
            /// Adds the relative-bias column and the first four notes for the trueness p-value
            /// column.
            /// </summary>
            internal void Part53()
            {
                // PercentDP1 format, the only percentage column in this table.
                _90538 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Relative bias",
                    Value = @"RelativeDifference.Estimate",
                    Visible = @"!Allowable.HasCriteria",
                    Format = @"PercentDP1"
                };
                // Hypotheses note with no Visible or SelectorIndex, placed first in the note list.
                _90542 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                // Bonferroni "reject" wording (SelectorIndex 1). It reports both the familywise
                // and individual significance levels.
                _90544 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.",
                    Visible = @"HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 1
                };
                // Bonferroni "do not reject" wording (SelectorIndex 0), under the same Visible as
                // the reject note.
                _90546 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.",
                    Visible = @"HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 0
                };
                // Non-Bonferroni "reject" wording, gated on the negated Bonferroni condition.
                _90548 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} significance level.",
                    Visible = @"!HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 1
                };
            }

            /// <summary>
            /// Completes the first trueness p-value column, then starts a second, separate note set
            /// for the TOST p-value column.
            /// </summary>
            internal void Part54()
            {
                // Non-Bonferroni "do not reject" wording, completing the two-by-two set of
                // Bonferroni/non-Bonferroni and reject/do-not-reject notes.
                _90550 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    Visible = @"!HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 0
                };
                // Visible requires HypothesesIndex 0, and the column uses the Significance map.
                // The TOST column in Part55 requires index 1 and uses AltSignificance, so for one
                // index at most one p-value column's condition holds. Paths are Test.p here rather
                // than the precision table's Test.Test.p.
                _90540 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"p-value",
                    Value = @"Test.p",
                    Visible = @"HypothesisTest.HypothesesIndex==0",
                    Notes = new Analyses.ReportDefinition.Table.Note[]
                    {
                        _90542,
                        _90544,
                        _90546,
                        _90548,
                        _90550
                    },
                    StylesMapName = @"Significance",
                    Selector = @"HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = @"!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                // Fresh note objects with the same texts as _90542–_90548, because this note list
                // belongs to the TOST column.
                _90554 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                _90556 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.",
                    Visible = @"HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 1
                };
                _90558 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.",
                    Visible = @"HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 0
                };
            }

            /// <summary>
            /// Finishes the TOST note set and column, assembles the ten-column estimates table, and
            /// starts the t-test detail table.
            /// </summary>
            internal void Part55()
            {
                _90560 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} significance level.",
                    Visible = @"!HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 1
                };
                _90562 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    Visible = @"!HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 0
                };
                // TOST variant. It binds the same Test.p and IsSignificant as the HypothesesIndex
                // 0 column, with a different header and styles map.
                _90552 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"TOST p-value",
                    Value = @"Test.p",
                    Visible = @"HypothesisTest.HypothesesIndex==1",
                    Notes = new Analyses.ReportDefinition.Table.Note[]
                    {
                        _90554,
                        _90556,
                        _90558,
                        _90560,
                        _90562
                    },
                    StylesMapName = @"AltSignificance",
                    Selector = @"HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = @"!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                // Columns in display order, including both ByValue variants, both CI variants,
                // both allowable/relative variants and both p-value variants. Each pair's Visible
                // expressions decide between its members. Value names Estimates.
                _90520 = new Analyses.ReportDefinition.Table()
                {
                    Format = @"Model.Y.Quantity.Format",
                    Columns = new Analyses.ReportDefinition.Table.Column[]
                    {
                        _90522,
                        _90524,
                        _90526,
                        _90528,
                        _90532,
                        _90534,
                        _90536,
                        _90538,
                        _90540,
                        _90552
                    },
                    Value = @"Estimates"
                };
                // This assigned-value column has no Visible, unlike the ByValue-dependent columns
                // in the estimates table.
                _90570 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Assigned value",
                    Value = @"X",
                    Format = @"VariablePlus1DP"
                };
            }

            /// <summary>
            /// Builds the remaining t-test detail columns.
            /// </summary>
            internal void Part56()
            {
                _90572 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Difference",
                    Value = @"Difference.Estimate",
                    Format = @"VariablePlus1DP"
                };
                // Standard error of the difference, kept next to the estimate it belongs to.
                _90574 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"SE",
                    Value = @"Difference.SE",
                    Format = @"VariablePlus1DP"
                };
                _90576 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"t statistic",
                    Value = @"Test.t",
                    Format = @"DP2"
                };
                // Difference.DF with DP0, whereas the X² and F tables' DF columns have no Format.
                _90578 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"DF",
                    Value = @"Difference.DF",
                    Format = @"DP0"
                };
                // Plain p-value with no notes or selector.
                _90580 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"p-value",
                    Value = @"Test.p"
                };
            }

            /// <summary>
            /// Assembles the t-test table and section, then starts the TOST detail table's first
            /// three columns.
            /// </summary>
            internal void Part57()
            {
                // Six columns; Value also names Estimates, as the main estimates table does.
                _90568 = new Analyses.ReportDefinition.Table()
                {
                    Format = @"Model.Y.Quantity.Format",
                    Columns = new Analyses.ReportDefinition.Table.Column[]
                    {
                        _90570,
                        _90572,
                        _90574,
                        _90576,
                        _90578,
                        _90580
                    },
                    Value = @"Estimates"
                };
                // Visible requires ShowDetail == true and HypothesesIndex 0, the same index the
                // ordinary p-value column uses.
                _90566 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90568
                    },
                    Label = @"Student's t-test",
                    Visible = @"HypothesisTest.ShowDetail == true and HypothesisTest.HypothesesIndex==0"
                };
                // Same three leading columns as the t-test table, as new objects for the TOST
                // table.
                _90586 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Assigned value",
                    Value = @"X",
                    Format = @"VariablePlus1DP"
                };
                _90588 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Difference",
                    Value = @"Difference.Estimate",
                    Format = @"VariablePlus1DP"
                };
                _90590 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"SE",
                    Value = @"Difference.SE",
                    Format = @"VariablePlus1DP"
                };
            }

            /// <summary>
            /// Adds the TOST-specific statistic columns and assembles the TOST table.
            /// </summary>
            internal void Part58()
            {
                // Lower and upper t statistics come from the two sub-tests Test.Hl and Test.Hu.
                _90592 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Lower t statistic",
                    Value = @"Test.Hl.t",
                    Format = @"DP2"
                };
                _90594 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Upper t statistic",
                    Value = @"Test.Hu.t",
                    Format = @"DP2"
                };
                _90596 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"DF",
                    Value = @"Difference.DF",
                    Format = @"DP0"
                };
                // Binds the same Test.p as the other p-value columns. The header names it as the
                // larger of the two one-sided p-values.
                _90598 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Max p-value",
                    Value = @"Test.p"
                };
                // Seven columns: the t-test layout with a lower/upper t statistic pair in place of
                // the single t statistic.
                _90584 = new Analyses.ReportDefinition.Table()
                {
                    Format = @"Model.Y.Quantity.Format",
                    Columns = new Analyses.ReportDefinition.Table.Column[]
                    {
                        _90586,
                        _90588,
                        _90590,
                        _90592,
                        _90594,
                        _90596,
                        _90598
                    },
                    Value = @"Estimates"
                };
            }

            /// <summary>
            /// Assembles the TOST section, the test wrapper and the Trueness section, then starts
            /// the difference plot's axes.
            /// </summary>
            internal void Part59()
            {
                // Gated on HypothesesIndex 1, so its condition and the Student's t section's
                // condition cannot both hold.
                _90582 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90584
                    },
                    Label = @"TOST Student's t-test",
                    Visible = @"HypothesisTest.ShowDetail == true and HypothesisTest.HypothesesIndex==1"
                };
                // Unlabelled wrapper holding both test-detail sections in order.
                _90564 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90566,
                        _90582
                    }
                };
                // Children are the chart, the estimates table and the test wrapper. Unlike the
                // Precision section, it sets no Visible.
                _90506 = new Analyses.ReportDefinition.Section()
                {
                    All = new Analyses.ReportDefinition.Block[]
                    {
                        _90508,
                        _90520,
                        _90564
                    },
                    Label = @"Trueness",
                    Value = @"Trueness"
                };
                // Fresh axes for the difference plot; the third is created at the start of Part60.
                _90608 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90610 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the difference plot's plot, cell and chart, then the first column of the
            /// table that follows.
            /// </summary>
            internal void Part60()
            {
                _90612 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // Same plot shape as the trueness plot: three axes and Legend Auto.
                _90606 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot()
                {
                    XAxis = _90608,
                    YAxis = _90610,
                    YAxisRight = _90612,
                    Legend = Analyses.ReportDefinition.Chart.ShowLegend.Auto
                };
                _90604 = new Analyses.ReportDefinition.Chart.ChartCell()
                {
                    Value = @"Plot",
                    Height = 200d,
                    Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
                    {
                        _90606
                    }
                };
                // Unlike the trueness chart, it sets Value to DifferencePlot on the chart itself,
                // in addition to the cell's Plot.
                _90602 = new Analyses.ReportDefinition.Chart()
                {
                    Root = _90604,
                    Value = @"DifferencePlot"
                };
                // Level.AssignedValue under the By quantity's name and format when ByValue==Known.
                _90616 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"{Model.By.Quantity.FullName}",
                    Value = @"Level.AssignedValue",
                    Visible = @"ByValue==Known",
                    Format = @"Model.By.Quantity.Format"
                };
            }

            /// <summary>
            /// Adds the remaining leading value columns, the linear and nonlinear fit columns, and
            /// the first fit note.
            /// </summary>
            internal void Part61()
            {
                // Requires ByValue!=Known and HasKnownValue. This makes it disjoint from the
                // ByValue==Known column, and from the next column, which needs !HasKnownValue.
                _90618 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Assigned value",
                    Value = @"Level.AssignedValue",
                    Visible = @"ByValue!=Known and HasKnownValue",
                    Format = @"VariablePlus1DP"
                };
                // Shows Level.RelativeValue with the By quantity's format when ByValue==Relative
                // and there is no known value.
                _90620 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"{Model.By.Quantity.FullName}",
                    Value = @"Level.RelativeValue",
                    Visible = @"ByValue==Relative and !HasKnownValue",
                    Format = @"Model.By.Quantity.Format"
                };
                // Linear fit from Difference.Y0, with no Visible condition.
                _90622 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Linear fit",
                    Value = @"Difference.Y0",
                    Format = @"VariablePlus1DP"
                };
                // When Fit.FitP is non-null, the header interpolates its ModelName over
                // Difference.Y1. The Part62 column covers the FitP==null case with a fixed header
                // and explanatory notes.
                _90624 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Nonlinear fit ({Fit.FitP.ModelName})",
                    Value = @"Difference.Y1",
                    Visible = @"Fit.FitP!=null",
                    Format = @"VariablePlus1DP"
                };
                // Gated on FitType==BestPolynomial. It has no SelectorIndex, so it depends only on
                // its Visible.
                _90628 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"No 2nd/3rd order polynomial fit is statistically better than a linear fit at the {Fit.SignificanceLevel} significance level.",
                    Visible = @"Fit.FitType==BestPolynomial"
                };
            }

            /// <summary>
            /// Adds the second fit note, the fallback nonlinear-fit column, and the nonlinearity
            /// column with its note and first CI column.
            /// </summary>
            internal void Part62()
            {
                // Counterpart note for FitType==StepwiseForwardLoF. For one FitType, at most one
                // of the two notes' conditions holds.
                _90630 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"No polynomial fit without significant lack of fit at the {Fit.SignificanceLevel} significance level.",
                    Visible = @"Fit.FitType==StepwiseForwardLoF"
                };
                // Same Difference.Y1 value as the named-model column, under the complementary
                // Fit.FitP==null.
                _90626 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Nonlinear fit",
                    Value = @"Difference.Y1",
                    Visible = @"Fit.FitP==null",
                    Format = @"VariablePlus1DP",
                    Notes = new Analyses.ReportDefinition.Table.Note[]
                    {
                        _90628,
                        _90630
                    }
                };
                // Separate starred note for the nonlinearity column, with the same wording as the
                // bias note.
                _90634 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Performance requirement not met.",
                    Symbol = @"*",
                    SelectorIndex = 1
                };
                // Same selector pattern as the bias column: IsAllowableDifferenceExceeded picks
                // the star note and Significance styles, applied only when Allowable.HasCriteria.
                _90632 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Nonlinearity",
                    Value = @"Value.Estimate",
                    Format = @"VariablePlus1DP",
                    CellFormat = @"Format",
                    Notes = new Analyses.ReportDefinition.Table.Note[]
                    {
                        _90634
                    },
                    StylesMapName = @"Significance",
                    Selector = @"IsAllowableDifferenceExceeded",
                    SelectorAppliesWhen = @"Allowable.HasCriteria"
                };
                // Same non-Bonferroni CI column as in the estimates table, with its own object.
                _90636 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"{ParameterEstimate.ConfidenceLevelIndividual} CI",
                    Value = @"Value.CI",
                    Visible = @"ParameterEstimate.ConfidenceLevel.IsSpecified and !ParameterEstimate.BonferroniCorrection",
                    Format = @"VariablePlus1DP",
                    CellFormat = @"Format",
                    Span = 2
                };
            }

            /// <summary>
            /// Adds the familywise CI column, the relative and allowable nonlinearity columns, and
            /// the first two hypothesis notes for this table.
            /// </summary>
            internal void Part63()
            {
                // Bonferroni CI variant, complementary to _90636 on BonferroniCorrection.
                _90638 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"{ParameterEstimate.ConfidenceLevel} familywise CI\n({ParameterEstimate.ConfidenceLevelIndividual} individual CI)",
                    Value = @"Value.CI",
                    Visible = @"ParameterEstimate.ConfidenceLevel.IsSpecified and ParameterEstimate.BonferroniCorrection",
                    Format = @"VariablePlus1DP",
                    CellFormat = @"Format",
                    Span = 2
                };
                // Relative nonlinearity (PercentDP1) under !Allowable.HasCriteria, the complement
                // of the allowable column's condition.
                _90640 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Relative nonlinearity",
                    Value = @"RelativeDifference.Estimate",
                    Visible = @"!Allowable.HasCriteria",
                    Format = @"PercentDP1"
                };
                // Allowable nonlinearity with a ± prefix and a per-cell Format.
                _90642 = new Analyses.ReportDefinition.Table.Column()
                {
                    Label = @"Allowable nonlinearity",
                    Prefix = @"±",
                    Value = @"AllowableValue",
                    Visible = @"Allowable.HasCriteria",
                    Format = @"VariablePlus1DP",
                    CellFormat = @"Format"
                };
                // Hypotheses note with no Visible or SelectorIndex, as in the other p-value note
                // lists.
                _90646 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                // Bonferroni "reject" wording with SelectorIndex 1, starting a new
                // reject/do-not-reject note set.
                _90648 = new Analyses.ReportDefinition.Table.Note()
                {
                    Text = @"Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.",
                    Visible = @"HypothesisTest.BonferroniCorrection",
                    SelectorIndex = 1
                };
            }
        }
    }
}
