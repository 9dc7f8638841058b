/*
 * Builds one branch of a report definition tree for comparing groups on a categorical outcome. It
 * produces tables of odds ratio, proportion difference and proportion ratio estimates with
 * confidence intervals, four hypothesis-test tables and a mosaic chart, all nested in sections and
 * finally attached to a root ReportDefinition. Each PartNN method creates Column, Note, Table,
 * Section or Chart objects, configures them and stores them in builder fields, and later methods
 * read those fields to assemble parents, so Part77 through Part89 must run in ascending order.
 * Fields _20776, _20780, _20724 and _20002 are read here but never assigned, so they must hold
 * their objects before the methods that use them run.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Analyses;

    /// <summary>For initialisation.</summary>
    public partial class Initialisation : Addin.IInitialisation
    {
        /// <summary>Builds the report defintion</summary>
        private sealed partial class CompareGroupsAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Builds the exact and Miettinen-Nurminen odds ratio tables. The column arrays copy
            /// whatever references _20776, _20780, _20784 and _20788 hold at the moment they are
            /// built, so a field still null at that point becomes a null entry that a later
            /// assignment will not fill in.
            /// </summary>
            internal void Part77()
            {
                // exactTableOwner is simply this, so assigning through it sets this builder's own
                // field; the same holds for every local named with Owner below.
                Initialisation.CompareGroupsAnalysisControllerReportBuilder exactTableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                // The Value set next on the table, seen as a Block, is an expression string naming
                // the exact conditional odds ratio estimator type; it is the only thing that
                // distinguishes this table from the Miettinen-Nurminen one besides its columns.
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20776, _20780 };
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Estimate as IndependentSamples.ConditionalOddsRatioEstimatorExact";
                exactTableOwner._20774 = table;
                // The note defines ψ as a ratio of Φ terms for the two comparison groups; text
                // between the @sub@ and @/sub@ markers is subscript, and {YEvent}, {Comparison.X0}
                // and {Comparison.X1} are placeholders left in braces.
                _20786 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "ψ = Φ@sub@{YEvent}|{Comparison.X0}@/sub@ / Φ@sub@{YEvent}|{Comparison.X1}@/sub@"};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Odds ratio";
                column.Value = "Estimate";
                column.Format = "DP3";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20786 };
                columnOwner._20784 = column;
                // The CI column's label combines the {CI.ConfidenceLevel} and {ConfidenceBounds}
                // placeholders, reads the value named CI, and has Span = 2, whereas the estimate
                // column leaves Span unset.
                _20788 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "Miettinen-Nurminen {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder miettinenTableOwner = this;
                // Reassigning the local table does not touch the first table, which is already
                // stored in _20774; the new instance becomes _20782.
                table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20784, _20788 };
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Estimate as IndependentSamples.OddsRatioEstimatorMiettinenNurminen";
                miettinenTableOwner._20782 = table;
            }
            /// <summary>
            /// Needs _20774 and _20782 from Part77 and groups them into section _20772, which has
            /// no Label or Value of its own. It then builds the Miettinen-Nurminen proportion
            /// difference table _20792, which Part79 pairs with the Newcombe table.
            /// </summary>
            internal void Part78()
            {
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20774, _20782 };
                sectionOwner._20772 = section;
                // δ is written as a difference of π terms, using the same subscript markers and
                // placeholders as the ψ note in Part77.
                _20796 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "δ = π@sub@{YEvent}|{Comparison.X0}@/sub@ - π@sub@{YEvent}|{Comparison.X1}@/sub@"};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Proportion difference";
                column.Value = "Estimate";
                column.Format = "DP3";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20796 };
                columnOwner._20794 = column;
                // Same label, Value, Format and Span as the odds ratio CI column _20788, but a
                // separate Column instance, so changing one does not change the other.
                _20798 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "Miettinen-Nurminen {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20794, _20798 };
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Estimate as IndependentSamples.ProportionDifferenceEstimatorMiettinenNurminen";
                tableOwner._20792 = table;
            }
            /// <summary>
            /// Builds the Newcombe proportion difference table. _20804 is a new Note with the same
            /// text as _20796, so each difference column's Notes array refers to its own note
            /// object.
            /// </summary>
            internal void Part79()
            {
                _20804 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "δ = π@sub@{YEvent}|{Comparison.X0}@/sub@ - π@sub@{YEvent}|{Comparison.X1}@/sub@"};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Proportion difference";
                column.Value = "Estimate";
                column.Format = "DP3";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20804 };
                columnOwner._20802 = column;
                // Only the label differs from the Miettinen-Nurminen CI column; Value, Format and
                // Span = 2 are the same.
                _20806 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "Newcombe {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20802, _20806 };
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Estimate as IndependentSamples.ProportionDifferenceEstimatorNewcombe";
                tableOwner._20800 = table;
                // Groups the two difference tables into _20790, Miettinen-Nurminen (_20792 from
                // Part78) first and Newcombe second; this order is the order of the All array.
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20792, _20800 };
                sectionOwner._20790 = section;
            }
            /// <summary>
            /// Builds the proportion ratio branch, which has a single Miettinen-Nurminen table.
            /// Unlike the other estimate tables, the table's Value is plain "Estimate", and the
            /// estimator type check sits on the enclosing section's Visible expression, written
            /// with "is" rather than "as".
            /// </summary>
            internal void Part80()
            {
                _20814 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "θ = π@sub@{YEvent}|{Comparison.X0}@/sub@ / π@sub@{YEvent}|{Comparison.X1}@/sub@"};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Proportion ratio";
                column.Value = "Estimate";
                column.Format = "DP3";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20814 };
                columnOwner._20812 = column;
                _20816 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "Miettinen-Nurminen {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20812, _20816 };
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Estimate";
                tableOwner._20810 = table;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                // This section holds only one block, _20810.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20810 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Visible = "Estimate is IndependentSamples.ProportionRatioEstimatorMiettinenNurminen";
                sectionOwner._20808 = section;
            }
            /// <summary>
            /// Closes the estimate branch: _20770 groups _20772 (odds ratio), _20790 (difference)
            /// and _20808 (ratio) under the Value ParameterEstimate, so Part78, Part79 and Part80
            /// must already have run. It then starts the likelihood ratio test's statistic and DF
            /// columns and two of its three notes.
            /// </summary>
            internal void Part81()
            {
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20772, _20790, _20808 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "ParameterEstimate";
                sectionOwner._20770 = section;
                // The G² column reads the value X2, the same name the Pearson X² column reads
                // later; only the label tells them apart. The DF column has no Format.
                _20824 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "G² statistic", Value = "X2", Format = "DP2"};
                _20826 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "DF", Value = "X2Distribution.DF"};
                // Each test p-value column uses three notes: one without SelectorIndex carrying
                // the {Hypotheses.H0H1Interleaved} placeholder, one with SelectorIndex 1 for the
                // reject wording and one with SelectorIndex 0 for the do-not-reject wording.
                _20830 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "{Hypotheses.H0H1Interleaved}"};
                _20832 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
            }
            /// <summary>
            /// Completes the likelihood ratio test using _20824, _20826, _20830 and _20832 from
            /// Part81, then creates the first Pearson column _20840 for Part84.
            /// </summary>
            internal void Part82()
            {
                _20834 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Asymptotic p-value";
                column.Value = "p";
                // Notes are listed as hypotheses, then SelectorIndex 1, then SelectorIndex 0.
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20830, _20832, _20834 };
                // The column names the Significance styles map and IsSignificant as its Selector,
                // and SelectorAppliesWhen limits that to rows where p is not NaN and a
                // significance level is specified. For example, with p NaN the expression !p.IsNaN
                // is false, so the condition fails whatever the significance level.
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                columnOwner._20828 = column;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20824, _20826, _20828 };
                // This table has no Value; the test type check lives on the enclosing section's
                // Value instead.
                tableOwner._20822 = table;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20822 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Likelihood ratio test";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Test as IndependentSamples.LikelihoodRatioTest";
                // Section _20820 is labelled Likelihood ratio test, and its Value expression names
                // the likelihood ratio test type.
                sectionOwner._20820 = section;
                _20840 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "X² statistic", Value = "X2", Format = "DP2"};
            }
            /// <summary>
            /// Creates the Pearson test's DF column, its three notes and its p-value column _20844.
            /// These mirror the likelihood ratio objects from Part81 and Part82 but are separate
            /// instances.
            /// </summary>
            internal void Part83()
            {
                _20842 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "DF", Value = "X2Distribution.DF"};
                _20846 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "{Hypotheses.H0H1Interleaved}"};
                _20848 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
                _20850 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Asymptotic p-value";
                column.Value = "p";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20846, _20848, _20850 };
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                columnOwner._20844 = column;
            }
            /// <summary>
            /// Needs _20840 from Part82 and _20842 and _20844 from Part83 to build the Pearson
            /// table and section _20836. It then creates the three notes that Part85 attaches to
            /// Fisher's first p-value column.
            /// </summary>
            internal void Part84()
            {
                Initialisation.CompareGroupsAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20840, _20842, _20844 };
                tableOwner._20838 = table;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20838 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Pearson chi-squared test";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Test as IndependentSamples.PearsonChiSquaredTest";
                sectionOwner._20836 = section;
                _20858 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "{Hypotheses.H0H1Interleaved}"};
                _20860 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
                _20862 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
            }
            /// <summary>
            /// Fisher's table has no statistic column, only two p-value columns, each with its own
            /// set of three notes; the first uses _20858, _20860 and _20862 from Part84.
            /// </summary>
            internal void Part85()
            {
                Initialisation.CompareGroupsAnalysisControllerReportBuilder exactColumnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Exact p-value";
                column.Value = "p";
                // This Visible condition uses != where the second column's uses ==, comparing the
                // same value, so the two columns' conditions are complementary.
                column.Visible = "Hypotheses.H1Direction != TwoTailedNotEqual";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20858, _20860, _20862 };
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                exactColumnOwner._20856 = column;
                _20866 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "{Hypotheses.H0H1Interleaved}"};
                _20868 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
                _20870 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder twoSidedColumnOwner = this;
                column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                // Shown when Hypotheses.H1Direction equals TwoTailedNotEqual; it reads the same p
                // value as the exact column, and only the label and visibility differ.
                column.Label = "2 * 1-sided p-value";
                column.Value = "p";
                column.Visible = "Hypotheses.H1Direction == TwoTailedNotEqual";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20866, _20868, _20870 };
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                twoSidedColumnOwner._20864 = column;
            }
            /// <summary>
            /// Builds the Fisher table from _20856 and _20864 (Part85) and its section _20852. It
            /// then starts the score Z test with the Z column and two notes; the third note is
            /// created in Part87.
            /// </summary>
            internal void Part86()
            {
                Initialisation.CompareGroupsAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20856, _20864 };
                tableOwner._20854 = table;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20854 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Fisher test";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Test as IndependentSamples.FisherTest";
                sectionOwner._20852 = section;
                // The Z statistic column reads Z rather than X2 and has no DF companion column.
                _20876 = new IxmeRa.Analyses.ReportDefinition.Table.Column(){Label = "Z statistic", Value = "Z", Format = "DP2"};
                _20880 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "{Hypotheses.H0H1Interleaved}"};
                _20882 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
            }
            /// <summary>
            /// Completes the score Z test, then gathers the four test sections into _20818 under
            /// the Value HypothesisTest. The order is likelihood ratio, Pearson, Fisher, score Z,
            /// which needs Part82, Part84 and Part86 to have run.
            /// </summary>
            internal void Part87()
            {
                _20884 = new IxmeRa.Analyses.ReportDefinition.Table.Note(){Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Asymptotic p-value";
                column.Value = "p";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20880, _20882, _20884 };
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                columnOwner._20878 = column;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20876, _20878 };
                tableOwner._20874 = table;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20874 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Score Z test";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Test as IndependentSamples.PearsonCochranZTest";
                // The section label reads Score Z test while its Value expression names the
                // PearsonCochranZTest type; the label is display text and the expression is kept
                // as given.
                sectionOwner._20872 = section;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder hypothesisSectionOwner = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20820, _20836, _20852, _20872 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "HypothesisTest";
                hypothesisSectionOwner._20818 = section;
            }
            /// <summary>
            /// Creates three Axis objects, for X, Y and right-hand Y, with only default settings,
            /// and a plot that uses them with the legend shown and the Value Plot. The plot is
            /// wrapped as the only entry of the chart cell _20890.
            /// </summary>
            internal void Part88()
            {
                _20894 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20896 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20898 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20892 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot(){XAxis = _20894, YAxis = _20896, YAxisRight = _20898, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Show, Value = "Plot"};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder cellOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _20892 };
                cellOwner._20890 = cell;
            }
            /// <summary>
            /// Final assembly. It wraps the cell from Part88 in a chart and mosaic section, nests
            /// the estimate (_20770 from Part81), test (_20818 from Part87) and mosaic sections
            /// under Proportions, then places that after _20724 in the categorical section. The
            /// categorical section follows _20002 in the root definition.
            /// </summary>
            internal void Part89()
            {
                // The chart's Root is the single cell _20890, so Part88 must run first.
                _20888 = new IxmeRa.Analyses.ReportDefinition.Chart(){Root = _20890};
                Initialisation.CompareGroupsAnalysisControllerReportBuilder mosaicSectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20888 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Mosaic plot";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "MosaicPlot";
                mosaicSectionOwner._20886 = section;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder proportionsSectionOwner = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                // Order of the Proportions section's children: estimates, then hypothesis tests,
                // then mosaic plot.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20770, _20818, _20886 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Proportions / Odds";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Proportions";
                proportionsSectionOwner._20768 = section;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder categoricalSectionOwner = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20724, _20768 };
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "AnalysisCategorical";
                categoricalSectionOwner._20722 = section;
                Initialisation.CompareGroupsAnalysisControllerReportBuilder definitionOwner = this;
                IxmeRa.Analyses.ReportDefinition definition = new IxmeRa.Analyses.ReportDefinition();
                // _20002 and _20724 must already be assigned; the array copies their references
                // now, so a null field here would leave a null section.
                definition.Sections = new IxmeRa.Analyses.ReportDefinition.Section[] { _20002, _20722 };
                // Title and Tab both carry the {Model} placeholder, and the title adds a fixed
                // prefix.
                definition.Title = "Compare Groups: {Model}";
                definition.Tab = "{Model}";
                ((IxmeRa.Stdlib.XMLDefinitionWithModified)definition).LastModified = 0L;
                // _20000 receives the finished root definition; no other method here reads it.
                definitionOwner._20000 = definition;
            }
        }
    }
}
