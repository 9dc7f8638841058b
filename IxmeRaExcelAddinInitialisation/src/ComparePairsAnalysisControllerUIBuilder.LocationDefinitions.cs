/*
 * Builds, field by field, the definition tree for part of a compare-pairs dialog: the
 * hypothesis-test section and population standard deviation inputs of the Location panel, the task
 * list of collapsible panels, and the start of a contingency-table options block. Each PartNN
 * method first creates leaf objects such as tooltip texts, dropdown items, numeric edits,
 * checkboxes and buttons, and stores each one in a field. Later statements, or later parts, then
 * wrap those fields into layouts and panels by reading them. The methods share state only through
 * these fields, so they must run in ascending order: a container built from a field that has not
 * yet been assigned captures null in its child array. Values are tied to view-model properties by
 * string binding names such as "TestId" or "Hypotheses", which the compiler does not check, so a
 * misspelled name still compiles.
 */
using IxmeRa.UI.Windows.XML;
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;

namespace IxmeRa.ExcelAddin.Initialisation {
    public partial class Initialisation
    {
        private
        sealed partial class ComparePairsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes three of the test dropdown's items. Wilcoxon and Sign get the "Is2Groups"
            /// enabled binding, while ANOVA has no EnabledBinding. Each item's value is a member of
            /// LocationTask.TestIds. Each tooltip is created before the item that uses it, because
            /// the object initializer reads the field's current value when the item is constructed.
            /// </summary>
            internal void Part56( )
            {
                // The SuperTip field _30572 must already be assigned by an earlier part. If it is
                // not, the item's tooltip is null.
                _30570 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Wilcoxon", 
                    SuperTip = _30572, 
                    EnabledBinding = "Is2Groups", 
                    _enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds.Wilcoxon
                };
                _30576 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the median of the differences is equal to a hypothesized value. \u00a0\r\n\r\nUnder the more general hypothesis, tests if given a random pair of measurements (x" +
                        "i, yi), that xi and yi are equally likely to be larger than the other.\r\n\r\nHas few as" +
                        "sumptions, but lacks power compared to the Wilcoxon and Student\'s t test."
                };
                _30574 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Sign", 
                    SuperTip = _30576, 
                    EnabledBinding = "Is2Groups", 
                    _enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds.Sign
                };
                // The ANOVA tooltip is created ahead of its item below for the same ordering
                // reason as the other tooltips.
                _30580 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the means of 2 or more groups are equal. \u00a0\r\n\r\nAssumes the populations are n" +
                        "ormally distributed. Due to central limit theorem the test may still be useful" +
                        " when the assumption is violated if the sample sizes are equal and moderate si" +
                        "ze. However, in this situation the Friedman test is may be more powerful."
                };
                // No EnabledBinding is set here, so ANOVA is not tied to "Is2Groups" as the two
                // previous items are.
                _30578 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "ANOVA", 
                    SuperTip = _30580, 
                    _enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds.ANOVA
                };
            }
            /// <summary>
            /// Completes the test list with Friedman and builds the "Test" dropdown. It also
            /// prepares the hypotheses tooltip that Part58 consumes.
            /// </summary>
            internal void Part57( )
            {
                _30584 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the medians of 2 or more groups are equal. \u00a0\r\n\r\nHas few assumptions, and i" +
                        "s equivalent to a two-sided Sign test in the case of 2 samples."
                };
                _30582 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Friedman", 
                    SuperTip = _30584, 
                    _enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds.Friedman
                };
                _30586 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Hypothesis test to test if the central locations of the populations the samples represen" +
                        "t are equal."
                };
                // The Items array lists the six choices in display order, and the chosen item's
                // value is bound to "TestId". _30562 and _30566 come from an earlier part, and
                // _30570 to _30578 come from Part56. Across this code, each definition's
                // VariableId equals the number in its field name.
                _30560 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition {
                    VariableId = 30560, 
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Full, 
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                        _30562,
                        _30566,
                        _30570,
                        _30574,
                        _30578,
                        _30582
                    }, 
                    Label = "Test", 
                    SuperTip = _30586, 
                    ValueBinding = "TestId"
                };
                // This tooltip is built here but first read in Part58, so Part57 must run before
                // Part58.
                _30590 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternativ" +
                        "e hypothesis."
                };
            }
            /// <summary>
            /// Builds the hypotheses dropdown, the hypothesized-difference input, and the lower
            /// equivalence bound.
            /// </summary>
            internal void Part58( )
            {
                // Unlike the test dropdown, this one declares no Items array. It sets ItemLabel to
                // "H0H1Symbolic" and ItemSupertip to "H0H1Statements" instead.
                _30588 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition {
                    VariableId = 30588, 
                    ItemLabel = "H0H1Symbolic", 
                    ItemSupertip = "H0H1Statements", 
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Full, 
                    Label = "Hypotheses", 
                    SuperTip = _30590, 
                    ValueBinding = "Hypotheses"
                };
                _30596 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Hypothesized difference under the null hypothesis."
                };
                // This is a real-number input with AllowNegative left unset, unlike the standard
                // deviation inputs in Parts 60 and 61, which set it to false.
                _30594 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition {
                    VariableId = 30594, 
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
                    Label = "Hypothesized difference", 
                    SuperTip = _30596, 
                    ValueBinding = "HypothesizedValue"
                };
                _30602 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Lower equivalence limit based on the smallest effect size of interest ."
                };
                // The label "Equivalence interval" here and "to" on the upper bound make the two
                // fields read as one range once Part59 places them side by side. Both fields are
                // 50 wide.
                _30600 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition {
                    VariableId = 30600, 
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
                    Label = "Equivalence interval", 
                    SuperTip = _30602, 
                    Width = 50, 
                    ValueBinding = "LowerEquivalenceBound"
                };
            }
            /// <summary>
            /// Builds the upper equivalence bound, the horizontal layout that pairs it with the
            /// lower bound, and the significance level input.
            /// </summary>
            internal void Part59( )
            {
                _30606 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Upper equivalence limit based on the smallest effect size of interest ."
                };
                _30604 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition {
                    VariableId = 30604, 
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
                    Label = "to", 
                    SuperTip = _30606, 
                    Width = 50, 
                    ValueBinding = "UpperEquivalenceBound"
                };
                // The child order puts the lower bound before the upper bound. This layout sets
                // ShowErrorsAfter to true, whereas most other layouts here use false. Its
                // LeftMargin of 135 matches the vertical layout that holds it in Part60.
                _30598 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition {
                    VariableId = 30598, 
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30600,
                        _30604
                    }, 
                    Gap = 2, 
                    LeftMargin = 135, 
                    ShowErrorsAfter = true, 
                    AnchorToBottom = false
                };
                // The tooltip marks this value as optional and quotes 5% and 1% as typical levels.
                _30610 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is tru" +
                        "e. Typical significance levels are 5% for statistically significant, and 1% for" +
                        " highly statistically significant. "
                };
                // UnitInterval differs from the Real type used by the other numeric inputs here,
                // matching a value expressed as a probability such as 0.05.
                _30608 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition {
                    VariableId = 30608, 
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.UnitInterval, 
                    Label = "Significance level", 
                    SuperTip = _30610, 
                    Width = 50, 
                    ValueBinding = "SignificanceLevel"
                };
            }
            /// <summary>
            /// Assembles the hypothesis-test section from fields created in Parts 57 to 59. It then
            /// starts the standard deviation block with a separator and the first SD input.
            /// </summary>
            internal void Part60( )
            {
                // The children stack as: hypothesized difference, then the equivalence range row,
                // then significance level.
                _30592 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30594,
                        _30598,
                        _30608
                    }, 
                    VariableId = 30592, 
                    LeftMargin = 135, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
                // This groups the Test dropdown, the Hypotheses dropdown and the numeric block
                // under the "HypothesisTest" binding. It must come after _30592 above, or its
                // third child would be null.
                _30558 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30560,
                        _30588,
                        _30592
                    }, 
                    ValueBinding = "HypothesisTest", 
                    VariableId = 30558, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
                // This is a large separator drawn with a rule, splitting the hypothesis-test
                // section from the population SD inputs.
                _30612 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition {
                    VariableId = 30612, 
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large, 
                    Rule = true
                };
                _30620 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Standard deviation of the population the sample represents."
                };
                // AllowNegative is false because a standard deviation cannot be negative. The
                // value is bound to "PopulationSD1".
                _30618 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition {
                    VariableId = 30618, 
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
                    AllowNegative = false, 
                    Label = "Population 1 SD", 
                    SuperTip = _30620, 
                    ValueBinding = "PopulationSD1"
                };
            }
            /// <summary>
            /// Builds the second SD input, wraps both SD inputs, and closes the Location panel.
            /// Part62 reads that panel, so this part must run before it.
            /// </summary>
            internal void Part61( )
            {
                // The tooltip text is the same as the one for population 1, but it is a separate
                // object in its own field.
                _30624 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Standard deviation of the population the sample represents."
                };
                _30622 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition {
                    VariableId = 30622, 
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, 
                    AllowNegative = false, 
                    Label = "Population 2 SD", 
                    SuperTip = _30624, 
                    ValueBinding = "PopulationSD2"
                };
                // This layout uses LeftMargin 120, whereas the hypothesis-test inputs use 135.
                _30616 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30618,
                        _30622
                    }, 
                    VariableId = 30616, 
                    LeftMargin = 120, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
                // This wrapper holds a single child, the SD layout.
                _30614 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30616
                    }, 
                    VariableId = 30614, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
                // The Location panel is bound to "Location" and shows its children in this order.
                // _30456, _30554 and _30556 come from earlier parts, followed by the
                // hypothesis-test section, the rule separator and the SD block built in this file.
                _30454 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition {
                    Caption = "Location", 
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30456,
                        _30554,
                        _30556,
                        _30558,
                        _30612,
                        _30614
                    }, 
                    ValueBinding = "Location", 
                    VariableId = 30454, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
            }
            /// <summary>
            /// Registers the three collapsible panels as the task list, then starts the
            /// contingency-table row with a checkbox and a button.
            /// </summary>
            internal void Part62( )
            {
                // The panel order in this array is the order the panels are listed. _30454 is
                // assigned in Part61, so Part62 must follow it.
                _30056 = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks {
                    CollapsiblePanels = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[] {
                        _30058,
                        _30384,
                        _30454
                    }
                };
                _30634 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Show a contingency table of frequencies."
                };
                // The checkbox is bound to "ShowContingencyTable".
                _30632 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition {
                    VariableId = 30632, 
                    Label = "Contingency table", 
                    SuperTip = _30634, 
                    ValueBinding = "ShowContingencyTable"
                };
                // This button sets only a label and an id. No binding or action is attached in
                // this definition.
                _30638 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition {
                    VariableId = 30638, 
                    Label = "Customize..."
                };
                // This row layout holds only the Customize button, so Part63 can place it opposite
                // the checkbox.
                _30636 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition {
                    VariableId = 30636, 
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30638
                    }, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = true, 
                    AnchorToBottom = false
                };
            }
            internal void Part63( )
            {
                // Uses a left-right aligned layout for the checkbox and the button row. It reads
                // _30632 and _30636 from Part62.
                _30630 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLeftRightAlignLayoutDefinition {
                    VariableId = 30630, 
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30632,
                        _30636
                    }, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
                // This is a small separator with no rule, adding spacing only.
                _30640 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition {
                    VariableId = 30640, 
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, 
                    Rule = false
                };
                _30646 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Show the frequency."
                };
                // The checkbox is bound to "ShowFrequency".
                _30644 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition {
                    VariableId = 30644, 
                    Label = "Joint frequency", 
                    SuperTip = _30646, 
                    ValueBinding = "ShowFrequency"
                };
                // An ExtraSmall separator with no rule gives tighter spacing than the Small one
                // above.
                _30648 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition {
                    VariableId = 30648, 
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.ExtraSmall, 
                    Rule = false
                };
            }
            /// <summary>
            /// Builds the proportion option, plus the tooltip and format for the percent option,
            /// used by the relative-frequency dropdown. Here each item's value is a Stdlib.Format
            /// object rather than a TestIds member.
            /// </summary>
            internal void Part64( )
            {
                _30654 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Relative frequency as proportion."
                };
                // The format object is built before the item below so that _enumValue reads an
                // assigned field.
                _30656 = new IxmeRa.Stdlib.Format {
                    SimpleFormat = IxmeRa.Stdlib.SimpleFormat.PercentAsProportion
                };
                // The item's value is the Format instance held in _30656, not an enum member,
                // despite the property's name.
                _30652 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "as Proportion", 
                    SuperTip = _30654, 
                    _enumValue = _30656
                };
                _30660 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Relative frequency as percent."
                };
                // This format is stored now and attached to the percent item in Part65.
                _30662 = new IxmeRa.Stdlib.Format {
                    SimpleFormat = IxmeRa.Stdlib.SimpleFormat.PercentAsPercent
                };
            }
            /// <summary>
            /// Completes the percent option, builds the relative-frequency dropdown, and adds the
            /// joint-distribution checkbox.
            /// </summary>
            internal void Part65( )
            {
                // This item reads _30660 and _30662 from Part64, so Part64 must run first.
                _30658 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "as Percent (%)", 
                    SuperTip = _30660, 
                    _enumValue = _30662
                };
                _30664 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Format of relative frequency."
                };
                // The dropdown is 100 wide and bound to "RelativeFrequencyFormat". Its two items
                // come in proportion, then percent order.
                _30650 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition {
                    VariableId = 30650, 
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Full, 
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                        _30652,
                        _30658
                    }, 
                    Label = "Relative frequency", 
                    SuperTip = _30664, 
                    Width = 100, 
                    ValueBinding = "RelativeFrequencyFormat"
                };
                _30670 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Show the joint distribution."
                };
                // The label reads "Joint (of total)", but the checkbox is bound to
                // "ShowRelativeFrequency".
                _30668 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition {
                    VariableId = 30668, 
                    Label = "Joint (of total)", 
                    SuperTip = _30670, 
                    ValueBinding = "ShowRelativeFrequency"
                };
            }
            /// <summary>
            /// Assembles the frequency-options column and adds a spacer and a right-aligned "Save
            /// as Defaults" button.
            /// </summary>
            internal void Part66( )
            {
                // This single-child layout with LeftMargin 22 offsets the joint-distribution
                // checkbox within the frequency column.
                _30666 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30668
                    }, 
                    VariableId = 30666, 
                    LeftMargin = 22, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
                // The column stacks the frequency checkbox, a spacer, the format dropdown and the
                // indented checkbox. LabelPosition Above is set here, while no other layout in
                // this code sets it.
                _30642 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30644,
                        _30648,
                        _30650,
                        _30666
                    }, 
                    VariableId = 30642, 
                    LabelPosition = IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition.LabelPositions.Above, 
                    LeftMargin = 20, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
                // This is a small, unruled separator, the same as the one in Part63.
                _30672 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition {
                    VariableId = 30672, 
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, 
                    Rule = false
                };
                // This button has only a label and an id, with no binding or handler set in this
                // definition.
                _30678 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition {
                    VariableId = 30678, 
                    Label = "Save as Defaults"
                };
                // A right-aligned row holds this single button.
                _30676 = new IxmeRa.UI.Windows.XML.Elements.HorizontalRightAlignLayoutDefinition {
                    VariableId = 30676, 
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        _30678
                    }, 
                    LeftMargin = -1, 
                    ShowErrorsAfter = false, 
                    AnchorToBottom = false
                };
            }
        }
    }
}
