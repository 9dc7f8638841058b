/*
 * Builds the last part of a diagnostic-performance report definition as an object graph. It
 * creates notes, columns, rows and tables for a paired score Z test, a Fisher exact test and an
 * independent score Z test, then nests them in sections up to the finished ReportDefinition held
 * in _100000. Each PartNN method only assigns private fields, and later parts read fields that
 * earlier ones set, so Part45 to Part54 need to run in ascending order. Visibility, values and
 * note text are kept as expression and placeholder strings; nothing is evaluated here.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using IxmeRa;
using IxmeRa.Services;
using IxmeRa.UI.Windows;
using IxmeRa.Analyses;
using ReportDefinition = IxmeRa.Analyses.ReportDefinition;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation: IInitialisation
    {
        private sealed partial class DiagnosticPerformanceAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the equivalence p-value column of the paired score Z table and starts the
            /// notes for its noninferiority column, which Part46 completes.
            /// </summary>
            internal void Part45()
            {
                // Within each p-value column's notes, the reject wording carries SelectorIndex 1
                // and the do-not-reject wording carries 0, while the hypotheses note has no index.
                // The column's Selector and SelectorAppliesWhen name the value and the condition
                // used to choose between the indexed notes.
                _100464 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis (equivalence) at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _100466 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis (nonequivalence) at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // Shown only when HypothesesIndex is 1. _100462 is set before this runs; if it
                // were still null, the Notes array would hold a null entry because the array takes
                // the field's value at this moment.
                _100460 = new ReportDefinition.Table.Column
                {
                    Label = "Max p-value",
                    Value = "p",
                    Visible = "HypothesesIndex==1",
                    Notes = new ReportDefinition.Table.Note[] { _100462, _100464, _100466 },
                    StylesMapName = "AltSignificance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                // These two notes are consumed by the noninferiority column that Part46 builds, so
                // Part45 has to run first.
                _100470 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100472 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis (noninferiority) at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            internal void Part46()
            {
                _100474 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis (inferiority) at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // Same layout as the Max p-value column but shown only when HypothesesIndex is 2,
                // so at most one of the two p-value columns is visible for a given index.
                _100468 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "p",
                    Visible = "HypothesesIndex==2",
                    Notes = new ReportDefinition.Table.Note[] { _100470, _100472, _100474 },
                    StylesMapName = "AltSignificance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                // The seven columns are filtered by their Visible expressions. For example, with
                // HypothesesIndex 2 the Max p-value column (index 1 only) is hidden and the
                // noninferiority p-value column is shown.
                _100438 = new ReportDefinition.Table
                {
                    Rows = new ReportDefinition.Table.Row[] { _100440, _100442 },
                    Columns = new ReportDefinition.Table.Column[] { _100444, _100446, _100448, _100450, _100452, _100460, _100468 }
                };
                // The Score Z test label is used again in Part53. The ModelType test (PairedYs
                // here, IndependentYs there) keeps both sections from being visible for the same
                // controller.
                ReportDefinition.Section section = new ReportDefinition.Section();
                section.All = new ReportDefinition.Block[] { _100438 };
                ((ReportDefinition.Block)section).Label = "Score Z test";
                ((ReportDefinition.Block)section).Visible = "TestId == ScoreZ and Analysis.Controller.ModelType==PairedYs";
                _100436 = section;
                // First row of the Fisher exact table. Each row binds a label to the test object
                // whose values the columns read.
                _100480 = new ReportDefinition.Table.Row { Label = "Sensitivity", Value = "SensitivityTest" };
            }

            internal void Part47()
            {
                _100482 = new ReportDefinition.Table.Row { Label = "Specificity", Value = "SpecificityTest" };
                // The column has no Label and shows each row's own label, Sensitivity or
                // Specificity.
                _100484 = new ReportDefinition.Table.Column { Value = "RowLabel" };
                _100488 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100490 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _100492 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
            }

            internal void Part48()
            {
                // The two p-value columns of the Fisher table have complementary Visible
                // conditions on H1Direction, so exactly one of them appears. This one covers the
                // one-tailed directions.
                _100486 = new ReportDefinition.Table.Column
                {
                    Label = "Exact p-value",
                    Value = "p",
                    Visible = "Hypotheses.H1Direction != TwoTailedNotEqual",
                    Notes = new ReportDefinition.Table.Note[] { _100488, _100490, _100492 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _100496 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100498 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _100500 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // In C# the label holds a backslash followed by n, not a newline character.
                _100494 = new ReportDefinition.Table.Column
                {
                    Label = "2 * 1-sided\\np-value",
                    Value = "p",
                    Visible = "Hypotheses.H1Direction == TwoTailedNotEqual",
                    Notes = new ReportDefinition.Table.Note[] { _100496, _100498, _100500 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
            }

            internal void Part49()
            {
                // Rows come from Part46 and Part49, and the columns come from Part47 and Part48.
                _100478 = new ReportDefinition.Table
                {
                    Rows = new ReportDefinition.Table.Row[] { _100480, _100482 },
                    Columns = new ReportDefinition.Table.Column[] { _100484, _100486, _100494 }
                };
                // Visible depends only on the runtime type of SensitivityTest and not on TestId,
                // unlike the two Score Z sections.
                ReportDefinition.Section section = new ReportDefinition.Section();
                section.All = new ReportDefinition.Block[] { _100478 };
                ((ReportDefinition.Block)section).Label = "Fisher exact test";
                ((ReportDefinition.Block)section).Visible = "SensitivityTest is IndependentSamples.FisherTest";
                _100476 = section;
                // Starts the independent-sample Score Z table. Its rows and RowLabel column mirror
                // the Fisher table but are separate objects.
                _100506 = new ReportDefinition.Table.Row { Label = "Sensitivity", Value = "SensitivityTest" };
                _100508 = new ReportDefinition.Table.Row { Label = "Specificity", Value = "SpecificityTest" };
                _100510 = new ReportDefinition.Table.Column { Value = "RowLabel" };
            }

            internal void Part50()
            {
                // The Z statistic column and the pair of bound-specific columns are mutually
                // exclusive. With HypothesesIndex 1 the equivalence case shows the Hl.Z and Hu.Z
                // columns; with any other index it shows the single Z column. All three use the
                // DP2 format.
                _100512 = new ReportDefinition.Table.Column { Label = "Z statistic", Value = "Z", Visible = "HypothesesIndex!=1", Format = "DP2" };
                _100514 = new ReportDefinition.Table.Column { Label = "H0: δ ≤ -ε\\nZ statistic", Value = "Hl.Z", Visible = "HypothesesIndex==1", Format = "DP2" };
                _100516 = new ReportDefinition.Table.Column { Label = "H0: δ ≥ +ε\\nZ statistic", Value = "Hu.Z", Visible = "HypothesesIndex==1", Format = "DP2" };
                _100520 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100522 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis (inequality) at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            internal void Part51()
            {
                _100524 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis (equality) at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The inequality p-value column, shown when HypothesesIndex is 0. It takes the
                // notes built at the end of Part50.
                _100518 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "p",
                    Visible = "HypothesesIndex==0",
                    Notes = new ReportDefinition.Table.Note[] { _100520, _100522, _100524 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _100528 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100530 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis (equivalence) at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _100532 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis (nonequivalence) at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
            }

            internal void Part52()
            {
                // Unlike the index 0 column, the equivalence and noninferiority columns use the
                // AltSignificance style map.
                _100526 = new ReportDefinition.Table.Column
                {
                    Label = "Max p-value",
                    Value = "p",
                    Visible = "HypothesesIndex==1",
                    Notes = new ReportDefinition.Table.Note[] { _100528, _100530, _100532 },
                    StylesMapName = "AltSignificance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _100536 = new ReportDefinition.Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _100538 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis (noninferiority) at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _100540 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis (inferiority) at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _100534 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "p",
                    Visible = "HypothesesIndex==2",
                    Notes = new ReportDefinition.Table.Note[] { _100536, _100538, _100540 },
                    StylesMapName = "AltSignificance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
            }

            internal void Part53()
            {
                // Worked example: with HypothesesIndex 0 the visible columns are RowLabel, Z
                // statistic and p-value. With 1 they are RowLabel, the two bound Z columns and Max
                // p-value. With 2 they are RowLabel, Z statistic and the noninferiority p-value.
                _100504 = new ReportDefinition.Table
                {
                    Rows = new ReportDefinition.Table.Row[] { _100506, _100508 },
                    Columns = new ReportDefinition.Table.Column[] { _100510, _100512, _100514, _100516, _100518, _100526, _100534 }
                };

                // The Score Z section for independent samples. The same label is paired with the
                // other ModelType value.
                ReportDefinition.Section scoreSection = new ReportDefinition.Section();
                scoreSection.All = new ReportDefinition.Block[] { _100504 };
                ((ReportDefinition.Block)scoreSection).Label = "Score Z test";
                ((ReportDefinition.Block)scoreSection).Visible = "TestId == ScoreZ and Analysis.Controller.ModelType==IndependentYs";
                _100502 = scoreSection;

                ReportDefinition.Section testSection = new ReportDefinition.Section();
                // Groups the four test sections, each guarded by its own Visible expression.
                // _100410 is set before this call, because the array takes its current value.
                testSection.All = new ReportDefinition.Block[] { _100410, _100436, _100476, _100502 };
                ((ReportDefinition.Block)testSection).Value = "HypothesisTest";
                _100408 = testSection;

                ReportDefinition.Section comparisonsSection = new ReportDefinition.Section();
                // The Comparisons section nests the hypothesis-test section after _100390. The
                // order of blocks in All follows this array.
                comparisonsSection.All = new ReportDefinition.Block[] { _100390, _100408 };
                ((ReportDefinition.Block)comparisonsSection).Label = "Comparisons";
                ((ReportDefinition.Block)comparisonsSection).Value = "Comparisons";
                _100388 = comparisonsSection;

                ReportDefinition.Section qualitativeSection = new ReportDefinition.Section();
                // The outermost qualitative block added here. _100268 and _100296 must already
                // hold their blocks, as above.
                qualitativeSection.All = new ReportDefinition.Block[] { _100268, _100296, _100388 };
                ((ReportDefinition.Block)qualitativeSection).Value = "QualitativeAnalysis";
                _100266 = qualitativeSection;
            }

            internal void Part54()
            {
                // Assembles the root definition from two top-level sections and puts the {Model}
                // placeholder in both the title and the tab name. It relies on Part53 having set
                // _100266.
                ReportDefinition definition = new ReportDefinition();
                definition.Sections = new ReportDefinition.Section[] { _100002, _100266 };
                definition.Title = "Diagnostic performance: {Model}";
                definition.Tab = "{Model}";
                ((IxmeRa.Stdlib.XMLDefinitionWithModified)definition).LastModified = 0L;
                _100000 = definition;
            }

            /// <summary>
            /// Does no work. The fields stay null until the Part methods are called in order.
            /// </summary>
            public DiagnosticPerformanceAnalysisControllerReportBuilder()
            {
            }
        }
    }
}
