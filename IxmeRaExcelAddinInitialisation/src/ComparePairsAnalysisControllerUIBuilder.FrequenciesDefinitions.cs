/*
 * Builds part of the compare-pairs dialog definition: the frequency-plot options inside a
 * "Frequencies" collapsible panel, then the effect-size estimator, comparison rows, confidence
 * interval controls and interval-method items. Each PartNN method assigns definition objects to
 * fields of this partial class, and later parts place fields assigned earlier into their Items or
 * Controls arrays. An array stores whatever reference a field holds when the array is created, so
 * a field still null at that point stays null in the array even if it is assigned afterwards; the
 * parts must therefore run in ascending order. Controls read and write named values through
 * ValueBinding, and VisibleBinding or EnabledBinding expressions test those names, such as Type,
 * Style and Estimator.
 */
using System;
using System.Runtime.InteropServices;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Statistics;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using Microsoft.Win32;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Initialisation;
using IxmeRa.Statistics.Plots;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using static IxmeRa.Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask;
using IxmeRa.Analyses.ComparePairs.Tasks;
using static IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask;

namespace IxmeRa.ExcelAddin.Initialisation {
    public partial class Initialisation : IInitialisation {

        private sealed partial class ComparePairsAnalysisControllerUIBuilder {

            /// <summary>
            /// Wraps the single element _30676 in a vertical layout, so _30676 must already be
            /// assigned when this method runs or the layout holds a null entry.
            /// </summary>
            internal void Part67() {
                _30674 = new VerticalLayoutDefinition {
                    Controls = new ElementDefinition[] { _30676 },
                    VariableId = 30674,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // An extra-large separator drawn as a rule; in the panel built in Part73 it comes
                // after _30674 and before the frequency-plot checkbox.
                _30680 = new SeparatorDefinition {
                    VariableId = 30680,
                    Size = SeparatorDefinition.Sizes.ExtraLarge,
                    Rule = true
                };
                // Bound to "FrequencyPlot", the same name as the ValueBinding of the options group
                // _30684 built in Part72.
                _30682 = new CheckBoxDefinition {
                    VariableId = 30682,
                    Label = "Frequency plot",
                    ValueBinding = "FrequencyPlot"
                };
                // The tooltip is created first because the item on the next line copies the _30690
                // reference into SuperTip when it is constructed.
                _30690 = new FormattedStringDefinition { StringOnly = "Plot the frequency distribution." };
                _30688 = new DropdownDefinition.Item { Label = "Frequency", SuperTip = _30690, _enumValue = FrequencyPlot.AxisTypes.Frequency };
            }

            internal void Part68() {
                // The enum names RelativeFrequency and RelativeFrequencyPcnt created here are the
                // values that the Stacked and Y visibility expressions in Part70 and Part71 test
                // against Type.
                _30694 = new FormattedStringDefinition { StringOnly = "Plot the relative frequency distribution." };
                _30692 = new DropdownDefinition.Item { Label = "Relative frequency", SuperTip = _30694, _enumValue = FrequencyPlot.AxisTypes.RelativeFrequency };
                _30698 = new FormattedStringDefinition { StringOnly = "Plot the relative (%) frequency distribution." };
                _30696 = new DropdownDefinition.Item { Label = "Relative frequency (%)", SuperTip = _30698, _enumValue = FrequencyPlot.AxisTypes.RelativeFrequencyPcnt };
                // Tooltip for the Plot dropdown built at the start of Part69.
                _30700 = new FormattedStringDefinition { StringOnly = "Type of frequency plot." };
            }

            internal void Part69() {
                // Plot dropdown bound to "Type", listing Frequency, Relative frequency and
                // Relative frequency (%) in that order; the items from Part67 and Part68 must
                // exist before this array is built.
                _30686 = new DropdownDefinition {
                    VariableId = 30686,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _30688, _30692, _30696 },
                    Label = "Plot",
                    SuperTip = _30700,
                    ValueBinding = "Type"
                };
                _30706 = new FormattedStringDefinition { StringOnly = "Plot the marginal distribution." };
                // Marginal is the only item in the Distribution dropdown below, so Marginal is the
                // only choice it offers.
                _30704 = new DropdownDefinition.Item { Label = "Marginal", SuperTip = _30706, _enumValue = FrequencyPlotTask.Distributions.Marginal };
                _30708 = new FormattedStringDefinition { StringOnly = "Distribution to plot on the frequency plot." };
                _30702 = new DropdownDefinition {
                    VariableId = 30702,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _30704 },
                    Label = "Distribution",
                    SuperTip = _30708,
                    ValueBinding = "Distribution"
                };
            }

            internal void Part70() {
                // A small separator with no rule; inside _30684 it sits between the Distribution
                // dropdown and the Style/By row.
                _30710 = new SeparatorDefinition {
                    VariableId = 30710,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _30718 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as clustered bars." };
                _30716 = new DropdownDefinition.Item { Label = "Clustered bar", SuperTip = _30718, _enumValue = FrequencyPlotTask.Styles.Clustered };
                _30722 = new FormattedStringDefinition { StringOnly = "Plot the frequencies as stacked bars." };
                // Stacked is shown only for the relative plot types. For example, with
                // Type==Frequency only Clustered bar is listed, while with
                // Type==RelativeFrequencyPcnt both styles are listed.
                _30720 = new DropdownDefinition.Item { Label = "Stacked bar", SuperTip = _30722, VisibleBinding = "Type==RelativeFrequency or Type==RelativeFrequencyPcnt", _enumValue = FrequencyPlotTask.Styles.Stacked };
            }

            internal void Part71() {
                _30724 = new FormattedStringDefinition { StringOnly = "Appearance of the frequency plot." };
                // Style dropdown bound to "Style", the value the Y item's visibility expression
                // tests.
                _30714 = new DropdownDefinition {
                    VariableId = 30714,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _30716, _30720 },
                    Label = "Style",
                    SuperTip = _30724,
                    ValueBinding = "Style"
                };
                // The X item has no VisibleBinding, so it stays visible whatever Type and Style
                // hold.
                _30728 = new DropdownDefinition.Item { Label = "X", _enumValue = FrequencyPlotTask.Bys.X };
                // Y is hidden only for a relative type combined with stacked bars. Example:
                // Type==RelativeFrequency and Style==Stacked make the parenthesised test true, the
                // "!" turns it false, and only X remains; with Style==Clustered, Y is visible
                // again.
                _30730 = new DropdownDefinition.Item { Label = "Y", VisibleBinding = "!((Type==RelativeFrequency or Type==RelativeFrequencyPcnt) and Style==Stacked)", _enumValue = FrequencyPlotTask.Bys.Y };
                _30732 = new FormattedStringDefinition { StringOnly = "Variable to cluster or stack by." };
            }

            internal void Part72() {
                // By dropdown bound to "By", listing X then Y, with a fixed width of 30.
                _30726 = new DropdownDefinition {
                    VariableId = 30726,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _30728, _30730 },
                    Label = "By",
                    SuperTip = _30732,
                    Width = 30,
                    ValueBinding = "By"
                };
                // Puts the Style and By dropdowns side by side in one row with a gap of 2; unlike
                // the vertical layouts in this section, it sets ShowErrorsAfter to true.
                _30712 = new HorizontalLayoutDefinition {
                    VariableId = 30712,
                    Controls = new ElementDefinition[] { _30714, _30726 },
                    Gap = 2,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                _30736 = new FormattedStringDefinition { StringOnly = "Label each bar with the frequency." };
                // Label bars checkbox bound to "LabelFrequencies", with _30736 as its tooltip.
                _30734 = new CheckBoxDefinition {
                    VariableId = 30734,
                    Label = "Label bars",
                    SuperTip = _30736,
                    ValueBinding = "LabelFrequencies"
                };
                // Gathers the plot options top to bottom: Plot, Distribution, small separator, the
                // Style/By row and Label bars. The group is indented by a LeftMargin of 90 and
                // bound to "FrequencyPlot", the same name as checkbox _30682.
                _30684 = new VerticalLayoutDefinition {
                    Controls = new ElementDefinition[] { _30686, _30702, _30710, _30712, _30734 },
                    ValueBinding = "FrequencyPlot",
                    VariableId = 30684,
                    LeftMargin = 90,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            internal void Part73() {
                // The Frequencies panel lists eight elements in display order. _30674, _30680,
                // _30682 and _30684 come from Part67 through Part72; _30630, _30640, _30642 and
                // _30672 must already be assigned before this method runs.
                _30628 = new CollapsiblePanelDefinition {
                    Caption = "Frequencies",
                    Controls = new ElementDefinition[] { _30630, _30640, _30642, _30672, _30674, _30680, _30682, _30684 },
                    ValueBinding = "Frequencies",
                    VariableId = 30628,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _30746 = new FormattedStringDefinition { StringOnly = "Estimate the difference of proportions (also known as the risk difference)." };
                // Both estimator items use EnabledBinding "Is2x2" rather than a visibility
                // expression, so they stay in the list but are enabled only while Is2x2 holds.
                _30744 = new DropdownDefinition.Item { Label = "Proportion difference (δ)", SuperTip = _30746, EnabledBinding = "Is2x2", _enumValue = Estimators.ProportionDifference };
                _30750 = new FormattedStringDefinition { StringOnly = "Estimate the odds ratio." };
                _30748 = new DropdownDefinition.Item { Label = "Odds ratio (ψ)", SuperTip = _30750, EnabledBinding = "Is2x2", _enumValue = Estimators.OddsRatio };
            }

            internal void Part74() {
                _30752 = new FormattedStringDefinition { StringOnly = "Estimator of the effect size between the parameters of the populations the samples represent." };
                // Estimator dropdown bound to "Estimator"; the interval-method items in Part77 and
                // Part78 test this value to decide which of them are shown.
                _30742 = new DropdownDefinition {
                    VariableId = 30742,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { _30744, _30748 },
                    Label = "Estimator",
                    SuperTip = _30752,
                    ValueBinding = "Estimator"
                };
                // The Difference dropdown is built without an Items array and binds to
                // "Comparison", the same value as the Ratio dropdown _30764 in Part75.
                _30756 = new DropdownDefinition {
                    VariableId = 30756,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Label = "Difference",
                    ValueBinding = "Comparison"
                };
                _30760 = new FormattedStringDefinition { StringOnly = "Outcome event of interest." };
                // The event dropdown has no label and a width of 80, sits to the right of the
                // Difference dropdown in Part75, and is bound to "YEvent".
                _30758 = new DropdownDefinition {
                    VariableId = 30758,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    SuperTip = _30760,
                    Width = 80,
                    ValueBinding = "YEvent"
                };
            }

            internal void Part75() {
                // Difference row: the Difference and event dropdowns with a gap of 2, indented by
                // a LeftMargin of 70.
                _30754 = new HorizontalLayoutDefinition {
                    VariableId = 30754,
                    Controls = new ElementDefinition[] { _30756, _30758 },
                    Gap = 2,
                    LeftMargin = 70,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // Ratio dropdown, built like _30756 and also bound to "Comparison"; only the label
                // differs.
                _30764 = new DropdownDefinition {
                    VariableId = 30764,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Label = "Ratio",
                    ValueBinding = "Comparison"
                };
                _30768 = new FormattedStringDefinition { StringOnly = "Outcome event of interest." };
                // A separate event dropdown for the Ratio row, bound to "YEvent" like _30758, with
                // its own tooltip _30768.
                _30766 = new DropdownDefinition {
                    VariableId = 30766,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    SuperTip = _30768,
                    Width = 80,
                    ValueBinding = "YEvent"
                };
                // Ratio row, laid out the same way as the Difference row _30754 but holding the
                // Ratio and second event dropdowns.
                _30762 = new HorizontalLayoutDefinition {
                    VariableId = 30762,
                    Controls = new ElementDefinition[] { _30764, _30766 },
                    Gap = 2,
                    LeftMargin = 70,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
            }

            internal void Part76() {
                // A small separator with no rule, like _30710 in Part70.
                _30770 = new SeparatorDefinition {
                    VariableId = 30770,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _30776 = new FormattedStringDefinition { StringOnly = "Optional. Compute a confidence interval for the parameter." };
                // The confidence level is entered as a percentage and bound to "ConfidenceLevel";
                // its tooltip marks it as optional.
                _30774 = new EditNumericDefinition {
                    VariableId = 30774,
                    NumberType = EditNumericDefinition.NumberTypes.Percentage,
                    Label = "Confidence interval",
                    SuperTip = _30776,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };
                _30780 = new FormattedStringDefinition { StringOnly = "Confidence bounds to compute." };
                // Confidence bounds dropdown bound to "ConfidenceBounds"; it has an ItemLabel of
                // "Symbolic" but is built without an Items array.
                _30778 = new DropdownDefinition {
                    VariableId = 30778,
                    ItemLabel = "Symbolic",
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    SuperTip = _30780,
                    ValueBinding = "ConfidenceBounds"
                };
            }

            internal void Part77() {
                // Row holding the confidence level editor and the bounds dropdown, with a gap of 2
                // and indented by a LeftMargin of 120.
                _30772 = new HorizontalLayoutDefinition {
                    VariableId = 30772,
                    Controls = new ElementDefinition[] { _30774, _30778 },
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                _30788 = new FormattedStringDefinition { StringOnly = "Compute the exact confidence interval using the Binomial distribution. Equivalent to inverting the McNemar-Mosteller exact test.\r\n\r\nAn exact interval is conservative, that is, it never has less than the nominal coverage. Recommended for small sample sizes or sparse data." };
                // Binomial exact and Wilson score are visible only while Estimator !=
                // ProportionDifference, so with the odds ratio selected these two methods are
                // offered.
                _30786 = new DropdownDefinition.Item { Label = "Binomial exact", SuperTip = _30788, VisibleBinding = "Estimator != ProportionDifference", _enumValue = ParameterEstimateTask.ComputationMethods.BinomialExact };
                _30792 = new FormattedStringDefinition { StringOnly = "Compute a score based confidence interval using the normal distribution. Equivalent to inverting the Score Z / McNemar X² test.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use." };
                _30790 = new DropdownDefinition.Item { Label = "Wilson score", SuperTip = _30792, VisibleBinding = "Estimator != ProportionDifference", _enumValue = ParameterEstimateTask.ComputationMethods.WilsonScore };
            }

            internal void Part78() {
                _30796 = new FormattedStringDefinition { StringOnly = "Compute the confidence interval using the Tango score method.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use." };
                // Tango and Newcombe use the opposite test, Estimator == ProportionDifference. The
                // two pairs exclude each other: for any Estimator value exactly two of the four
                // method items are visible, for example Tango and Newcombe when the proportion
                // difference is chosen.
                _30794 = new DropdownDefinition.Item { Label = "Tango score", SuperTip = _30796, VisibleBinding = "Estimator == ProportionDifference", _enumValue = ParameterEstimateTask.ComputationMethods.TangoScore };
                _30800 = new FormattedStringDefinition { StringOnly = "Compute the confidence interval using the Newcombe score method.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use." };
                _30798 = new DropdownDefinition.Item { Label = "Newcombe score", SuperTip = _30800, VisibleBinding = "Estimator == ProportionDifference", _enumValue = ParameterEstimateTask.ComputationMethods.NewcombeScore };
                // Tooltip text describing the choice of interval method; it is kept in _30802 so a
                // dropdown can use it as its SuperTip.
                _30802 = new FormattedStringDefinition { StringOnly = "Method to use to compute the confidence interval for the effect size." };
            }
        }
    }
}
