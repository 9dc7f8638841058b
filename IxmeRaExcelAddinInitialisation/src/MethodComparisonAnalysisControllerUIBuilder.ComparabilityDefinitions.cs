/*
 * Builds part of a declarative UI definition tree for the method comparison analysis: the end of
 * the "Comparability" tasks panel and the start of the frequency and agreement options. Each
 * PartNN method creates definition objects and stores them in fields of this partial builder.
 * Containers, dropdowns and tool tips are then wired together by reading those fields. Array and
 * object initializers copy the field's current reference, so a field still unassigned at that
 * moment would leave null in the tree. For that reason the parts must run in ascending order:
 * Part85 through Part88 feed the Goals group and panel, and Part89 through Part95 chain the same
 * way.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using static IxmeRa.UI.Windows.XML.UIDefinition;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Analyses.MethodComparison.Tasks.Qualitative;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Creates the last two radio buttons for the allowable-difference type, puts them in
            /// one row with _80856, and adds a small spacer. _80856 and _80862 must already be set
            /// before this runs, because the row and the first button read them here.
            /// </summary>
            internal void Part85()
            {
                _80860 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 80860,
                    Label = "Across measuring interval",
                    SuperTip = _80862
                };

                // "Each level" gets an empty formatted string as its tool tip, so this button has
                // no tip text.
                _80866 = new FormattedStringDefinition() { StringOnly = "" };
                _80864 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 80864,
                    Label = "Each level",
                    SuperTip = _80866
                };

                // The row holds _80856 and both radio buttons under the "Type" binding, so the
                // chosen button sets that value. ShowErrorsAfter is true here, while the enclosing
                // vertical layouts set it false.
                _80854 = new HorizontalLayoutDefinition
                {
                    VariableId = 80854,
                    Controls = new ElementDefinition[] { _80856, _80860, _80864 },
                    Label = "Allowable difference",
                    ValueBinding = "Type",
                    LeftMargin = 0,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // Small spacer with no rule, placed between the type row and the goal editors in
                // _80852.
                _80868 = new SeparatorDefinition
                {
                    VariableId = 80868,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
            }

            /// <summary>
            /// Builds one Goal row: a Float editor bound to "Absolute" and a Percent editor bound
            /// to "Relative". AllowNegative is false on both, so the editors accept only zero or
            /// positive differences.
            /// </summary>
            internal void Part86()
            {
                _80876 = new FormattedStringDefinition() { StringOnly = "Allowable difference in absolute measurement units." };
                _80874 = new EditNumericDefinition
                {
                    VariableId = 80874,
                    NumberType = EditNumericDefinition.NumberTypes.Float,
                    AllowNegative = false,
                    Label = "Absolute",
                    SuperTip = _80876,
                    Width = 50,
                    ValueBinding = "Absolute"
                };

                _80880 = new FormattedStringDefinition() { StringOnly = "Allowable difference in relative measurement units." };
                _80878 = new EditNumericDefinition
                {
                    VariableId = 80878,
                    NumberType = EditNumericDefinition.NumberTypes.Percent,
                    AllowNegative = false,
                    Label = "Relative",
                    SuperTip = _80880,
                    Width = 50,
                    ValueBinding = "Relative"
                };

                // LeftMargin 60 indents this row under the type radio buttons. Gap 4 keeps the two
                // 50-wide editors close together.
                _80872 = new HorizontalLayoutDefinition
                {
                    VariableId = 80872,
                    Controls = new ElementDefinition[] { _80874, _80878 },
                    ValueBinding = "Goal",
                    Gap = 4,
                    LeftMargin = 60,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Wraps the first Goal row from Part86 in its own vertical container, then starts a
            /// second Goal row. Part86 must have run first, or _80872 would still be null here.
            /// </summary>
            internal void Part87()
            {
                _80870 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80872 },
                    VariableId = 80870,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The second row repeats the tip texts, labels, bindings and widths of the first.
                // It uses new objects and new VariableIds, so each Goal container owns its own
                // controls.
                _80888 = new FormattedStringDefinition() { StringOnly = "Allowable difference in absolute measurement units." };
                _80886 = new EditNumericDefinition
                {
                    VariableId = 80886,
                    NumberType = EditNumericDefinition.NumberTypes.Float,
                    AllowNegative = false,
                    Label = "Absolute",
                    SuperTip = _80888,
                    Width = 50,
                    ValueBinding = "Absolute"
                };

                _80892 = new FormattedStringDefinition() { StringOnly = "Allowable difference in relative measurement units." };
                _80890 = new EditNumericDefinition
                {
                    VariableId = 80890,
                    NumberType = EditNumericDefinition.NumberTypes.Percent,
                    AllowNegative = false,
                    Label = "Relative",
                    SuperTip = _80892,
                    Width = 50,
                    ValueBinding = "Relative"
                };
            }

            /// <summary>
            /// Completes the second Goal row and assembles the Goals group. It then closes the
            /// Comparability panel and registers it with the tasks definition, which needs every
            /// earlier part of this chain already done.
            /// </summary>
            internal void Part88()
            {
                // Mirrors _80872 field for field, except that it holds the editors built in
                // Part87.
                _80884 = new HorizontalLayoutDefinition
                {
                    VariableId = 80884,
                    Controls = new ElementDefinition[] { _80886, _80890 },
                    ValueBinding = "Goal",
                    Gap = 4,
                    LeftMargin = 60,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                _80882 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80884 },
                    VariableId = 80882,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Under the "Goals" binding, this stacks the type row, the small spacer and the
                // two Goal containers, in that order. Each container carries its own "Goal"
                // binding.
                _80852 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80854, _80868, _80870, _80882 },
                    ValueBinding = "Goals",
                    VariableId = 80852,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // The Comparability panel is bound to "PredictY" and lists the Goals group last
                // among its controls.
                _80782 = new CollapsiblePanelDefinition
                {
                    Caption = "Comparability",
                    Controls = new ElementDefinition[] { _80784, _80822, _80824, _80826, _80850, _80852 },
                    ValueBinding = "PredictY",
                    VariableId = 80782,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // The tasks definition collects four collapsible panels, with Comparability last.
                // _80782 must be assigned first, which the statement above does.
                _80100 = new _Tasks
                {
                    CollapsiblePanels = new CollapsiblePanelDefinition[] { _80102, _80336, _80654, _80782 }
                };
            }

            /// <summary>
            /// Starts the frequency options: a contingency table check box, a large spacer without
            /// a rule, and the first display check box.
            /// </summary>
            internal void Part89()
            {
                _80900 = new FormattedStringDefinition() { StringOnly = "Show a contingency table of frequencies." };
                _80898 = new CheckBoxDefinition
                {
                    Label = "Contingency table",
                    SuperTip = _80900,
                    ValueBinding = "ShowContingencyTable",
                    VariableId = 80898
                };

                _80902 = new SeparatorDefinition
                {
                    VariableId = 80902,
                    Size = SeparatorDefinition.Sizes.Large,
                    Rule = false
                };
                _80910 = new FormattedStringDefinition() { StringOnly = "Show the frequency." };
                _80908 = new CheckBoxDefinition
                {
                    Label = "Frequency",
                    SuperTip = _80910,
                    ValueBinding = "ShowFrequency",
                    VariableId = 80908
                };
            }

            /// <summary>
            /// Pairs the frequency and relative-frequency check boxes in a row, indents that row,
            /// and closes the section with an Emphasis spacer.
            /// </summary>
            internal void Part90()
            {
                _80914 = new FormattedStringDefinition() { StringOnly = "Show the relative frequency." };
                _80912 = new CheckBoxDefinition
                {
                    Label = "Relative frequency",
                    SuperTip = _80914,
                    ValueBinding = "ShowRelativeFrequency",
                    VariableId = 80912
                };

                // Gap 10 spaces the two check boxes side by side. _80908 comes from Part89, so
                // that part must run first.
                _80906 = new HorizontalLayoutDefinition
                {
                    VariableId = 80906,
                    Controls = new ElementDefinition[] { _80908, _80912 },
                    Gap = 10,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                // LeftMargin 30 indents the frequency check boxes under the contingency table
                // option.
                _80904 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80906 },
                    VariableId = 80904,
                    LeftMargin = 30,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                _80916 = new SeparatorDefinition
                {
                    VariableId = 80916,
                    Size = SeparatorDefinition.Sizes.Emphasis,
                    Rule = false
                };
            }

            /// <summary>
            /// Adds the agreement check box and the first measure item, and prepares the tip for
            /// the second item. The second item itself is built in Part92.
            /// </summary>
            internal void Part91()
            {
                _80920 = new FormattedStringDefinition() { StringOnly = "Show positive/negative agreement against the reference method or average of methods. Also known as PPA and NPA." };
                _80918 = new CheckBoxDefinition
                {
                    Label = "Agreement by category",
                    SuperTip = _80920,
                    ValueBinding = "ShowAgreement",
                    VariableId = 80918
                };

                _80928 = new FormattedStringDefinition() { StringOnly = "Proportion in agreement with the reference method. Also known as PPA, NPA." };
                // Each dropdown item maps its label to an AgreementMeasures value. The @sub@ and
                // @/sub@ pairs wrap the subscript text in the label.
                _80926 = new DropdownDefinition.Item { Label = "Reference (P@sub@ii@/sub@ / P@sub@i+@/sub@)", SuperTip = _80928, _enumValue = FrequenciesTask.AgreementMeasures.POverM };
                // Tip text for the "Average" item, created here and attached in Part92. Read as
                // the labels show, with Pii = 40, Pi+ = 50 and P+i = 30, Reference gives 40/50 =
                // 0.8 and Average gives 40/((50+30)/2) = 1.0.
                _80932 = new FormattedStringDefinition() { StringOnly = "Dice-Sørenson measure which is equivalent to the harmonic mean of the Dice indices. Also known as APA / NPA." };
            }

            internal void Part92()
            {
                // Uses _80932 from Part91, so Part91 must run before this.
                _80930 = new DropdownDefinition.Item { Label = "Average (P@sub@ii@/sub@ / ((P@sub@i+@/sub@ + P@sub@+i@/sub@) / 2)", SuperTip = _80932, _enumValue = FrequenciesTask.AgreementMeasures.POverMM };

                // The measure dropdown lists Reference before Average and writes the chosen enum
                // value through "AgreementMeasure".
                _80924 = new DropdownDefinition
                {
                    VariableId = 80924,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _80926, _80930 },
                    Label = "Measure",
                    ValueBinding = "AgreementMeasure"
                };
                // Confidence editor bound to "ConfidenceLevel". Unlike the goal editors, it sets
                // no AllowNegative, and its tip marks the setting as optional.
                _80936 = new FormattedStringDefinition() { StringOnly = "Optional. Compute a confidence interval for the parameter." };
                _80934 = new EditNumericDefinition
                {
                    VariableId = 80934,
                    NumberType = EditNumericDefinition.NumberTypes.Float,
                    Label = "Confidence interval",
                    SuperTip = _80936,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };

                // Tip for the Clopper-Pearson item, created here but attached to its item at the
                // start of Part93.
                _80942 = new FormattedStringDefinition() { StringOnly = "Compute the exact confidence interval using the Binomial distribution. Equivalent to inverting the Binomial test.\r\n\r\nAn exact interval is conservative, that is, it never has less than the nominal coverage. Recommended for small sample sizes or sparse data." };
            }

            internal void Part93()
            {
                // The two items map to the ComputationMethods values ClopperPearson and Wilson.
                // They appear in that order in the "Method" dropdown.
                _80940 = new DropdownDefinition.Item { Label = "Clopper-Pearson exact", SuperTip = _80942, _enumValue = FrequenciesTask.ComputationMethods.ClopperPearson };
                _80946 = new FormattedStringDefinition() { StringOnly = "Compute a score based confidence interval using the normal distribution. Equivalent to inverting the Score Z / Pearson X² test.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use." };
                _80944 = new DropdownDefinition.Item { Label = "Wilson score", SuperTip = _80946, _enumValue = FrequenciesTask.ComputationMethods.Wilson };
                _80948 = new FormattedStringDefinition() { StringOnly = "Method to use to compute the confidence interval for the parameter." };
                // Bound to "ComputationMethod". Unlike the measure dropdown, it has its own tip,
                // _80948.
                _80938 = new DropdownDefinition
                {
                    VariableId = 80938,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _80940, _80944 },
                    Label = "Method",
                    SuperTip = _80948,
                    ValueBinding = "ComputationMethod"
                };
            }

            internal void Part94()
            {
                // Stacks the measure, confidence and method controls. LeftMargin 140 indents them
                // under the agreement check box. All three fields must be set by Part92 and Part93
                // before this runs.
                _80922 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80924, _80934, _80938 },
                    VariableId = 80922,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Heading-size spacer with a visible rule, which starts the agreement plot
                // options.
                _80950 = new SeparatorDefinition
                {
                    VariableId = 80950,
                    Size = SeparatorDefinition.Sizes.Heading,
                    Rule = true
                };
                _80956 = new FormattedStringDefinition() { StringOnly = "Show Bangdiwala's plot to assess agreement." };
                // The agreement plot check box is bound to "AgreementPlot". Its tip names
                // Bangdiwala's plot.
                _80954 = new CheckBoxDefinition
                {
                    Label = "Agreement plot",
                    SuperTip = _80956,
                    ValueBinding = "AgreementPlot",
                    VariableId = 80954
                };

                // First of the four layout items. The other three and the dropdown that lists them
                // are built in Part95.
                _80962 = new DropdownDefinition.Item { Label = "Rows up, Columns across", _enumValue = FrequenciesTask.AgreementPlotTask.Layouts.RowsUpColumnsAcross };
            }

            internal void Part95()
            {
                _80964 = new DropdownDefinition.Item { Label = "Rows down, Columns across", _enumValue = FrequenciesTask.AgreementPlotTask.Layouts.RowsDownColumnsAcross };
                _80966 = new DropdownDefinition.Item { Label = "Columns up, Rows across", _enumValue = FrequenciesTask.AgreementPlotTask.Layouts.ColumnsUpRowsAcross };
                _80968 = new DropdownDefinition.Item { Label = "Columns down, Rows across", _enumValue = FrequenciesTask.AgreementPlotTask.Layouts.ColumnsDownRowsAcross };
                // The four layout items appear in this order and map to the
                // AgreementPlotTask.Layouts values through the "Layout" binding. No tip is set on
                // this dropdown.
                _80960 = new DropdownDefinition
                {
                    VariableId = 80960,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _80962, _80964, _80966, _80968 },
                    Label = "Layout",
                    ValueBinding = "Layout"
                };
                // Tip text for an off-diagonal count setting. Like every tip field here, it must
                // be assigned before any definition that reads _80972 as its SuperTip.
                _80972 = new FormattedStringDefinition() { StringOnly = "Number of off-diagonal elements to plot. Default weights are quadratic unless changed via Weighted Kappa estimator." };
            }
        }
    }
}
