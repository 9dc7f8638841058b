/*
 * Builds, in numbered steps, the definition objects for the frequencies options of the
 * compare-groups analysis. These are a task list of six collapsible panels, a contingency-table
 * checkbox with a Customize button, an indented column of checkboxes and a dropdown choosing which
 * frequencies and distributions to show, a Save as Defaults button, and frequency-plot dropdowns
 * for plot type, distribution and bar style. Each Part method assigns fields of the partial
 * builder class, and later parts place those fields into the Controls or Items arrays of layouts
 * and dropdowns. An array keeps the field value read when it is built, so the parts must run in
 * ascending order so that every child exists before its parent reads it.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Frequencies.CompareGroups

        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the task container and the first pieces of the contingency-table row. The six
            /// panel fields are read into CollapsiblePanels right here, so they must already be
            /// assigned: a field still null at this point leaves null in the array even if it is
            /// assigned afterwards. The checkbox and the button row made below are only combined
            /// into one row by Part85, so this method must run first.
            /// </summary>
            internal void Part84()
            {
                _20028 = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks()
                {
                  CollapsiblePanels = new CollapsiblePanelDefinition[] {
                                            _20030,
                                            _20362,
                                            _20380,
                                            _20440,
                                            _20624,
                                            _20768,
                                        }
                };
                // Each tip is wrapped in a FormattedStringDefinition and created before the
                // control that uses it as SuperTip, because the initializer reads the field
                // immediately. The same tip-then-control order is kept for every control below.
                _20854 = new FormattedStringDefinition
                {
                    StringOnly = "Show a contingency table of frequencies."
                };
                // ValueBinding ties the checked state to the setting named ShowContingencyTable.
                // VariableId repeats the number in the field name, and every element in this file
                // that sets a VariableId keeps that pattern.
                _20852 = new CheckBoxDefinition
                {
                  Label = "Contingency table",
                  SuperTip = _20854,
                  ValueBinding = "ShowContingencyTable",
                  VariableId = 20852
                };
                _20858 = new ButtonDefinition()
                {
                  VariableId = 20858,
                  Label = "Customize..."
                };
                // Wraps the Customize button alone in a horizontal row so Part85 can place it
                // beside the checkbox. ShowErrorsAfter is true here but false on the outer row
                // built from it.
                _20856 = new HorizontalLayoutDefinition()
                {
                  VariableId = 20856,
                  Controls = new ElementDefinition[] {
                                            _20858,
                                        },
                  LeftMargin = -1,
                  ShowErrorsAfter = true,
                  AnchorToBottom = false
                };
            }

            /// <summary>
            /// Combines Part84's checkbox and button row, then starts the indented frequency column
            /// with the joint-frequency checkbox and two spacers.
            /// </summary>
            internal void Part85()
            {
                // Pairs the checkbox _20852 with the button row _20856 from Part84. The array
                // order, checkbox first and then button row, is the order in which the row
                // receives them.
                _20850 = new HorizontalLeftRightAlignLayoutDefinition()
                {
                  VariableId = 20850,
                  Controls = new ElementDefinition[] {
                                            _20852,
                                            _20856,
                                        },
                  LeftMargin = -1,
                  ShowErrorsAfter = false,
                  AnchorToBottom = false
                };
                // Small separator with Rule false. The same spacer pattern recurs with Medium size
                // between groups of options, and with Large size and Rule true before the plot
                // section.
                _20860 = new SeparatorDefinition()
                {
                  VariableId = 20860,
                  Size = SeparatorDefinition.Sizes.Small,
                  Rule = false
                };
                _20866 = new FormattedStringDefinition
                {
                    StringOnly = "Show the frequency."
                };
                // Joint frequency checkbox bound to ShowFrequency. It becomes the first entry of
                // the indented column _20862 assembled in Part91.
                _20864 = new CheckBoxDefinition
                {
                  Label = "Joint frequency",
                  SuperTip = _20866,
                  ValueBinding = "ShowFrequency",
                  VariableId = 20864
                };
                // Second small separator, placed between the joint-frequency checkbox and the
                // marginal-total group inside _20862.
                _20868 = new SeparatorDefinition()
                {
                  VariableId = 20868,
                  Size = SeparatorDefinition.Sizes.Small,
                  Rule = false
                };
            }

            /// <summary>
            /// Builds the two marginal-total checkboxes and the row that holds them. The row reads
            /// both checkboxes, so they are created earlier in the same method.
            /// </summary>
            internal void Part86()
            {
                _20876 = new FormattedStringDefinition
                {
                    StringOnly = "Show the marginal distribution of the X variable."
                };
                _20874 = new CheckBoxDefinition
                {
                  Label = "X (row)",
                  SuperTip = _20876,
                  ValueBinding = "ShowRowMarginal",
                  VariableId = 20874
                };
                _20880 = new FormattedStringDefinition
                {
                    StringOnly = "Show the marginal distribution of the Y variable."
                };
                _20878 = new CheckBoxDefinition
                {
                  Label = "Y (column)",
                  SuperTip = _20880,
                  ValueBinding = "ShowColumnMarginal",
                  VariableId = 20878
                };
                // Gap 2 spaces the two marginal checkboxes apart, and LeftMargin 20 matches the
                // margin later given to the column _20862.
                _20872 = new HorizontalLayoutDefinition()
                {
                  VariableId = 20872,
                  Controls = new ElementDefinition[] {
                                            _20874,
                                            _20878,
                                        },
                  Gap = 2,
                  LeftMargin = 20,
                  ShowErrorsAfter = true,
                  AnchorToBottom = false
                };
            }

            internal void Part87()
            {
                // Gives the marginal checkboxes their heading, Marginal total, by wrapping the
                // single row _20872 from Part86 in a labelled vertical layout. The label belongs
                // to this layout, not to the row.
                _20870 = new VerticalLayoutDefinition()
                {
                  Controls = new ElementDefinition[] {
                                            _20872,
                                        },
                  Label = "Marginal total",
                  VariableId = 20870,
                  LeftMargin = -1,
                  ShowErrorsAfter = false,
                  AnchorToBottom = false
                };
                // Medium separator that sets the marginal-total block apart from the
                // relative-frequency dropdown that follows it in _20862.
                _20882 = new SeparatorDefinition()
                {
                  VariableId = 20882,
                  Size = SeparatorDefinition.Sizes.Medium,
                  Rule = false
                };
                _20888 = new FormattedStringDefinition
                {
                    StringOnly = "Relative frequency as proportion."
                };
                // Value for the proportion choice: a Format with NumberStandard, in contrast to
                // the NumberPercentage Format used by the percent item in Part88.
                _20890 = new IxmeRa.Stdlib.Format
                {
                    SimpleFormat = SimpleFormat.NumberStandard
                };
                // Unlike the plot dropdown items further down, whose _enumValue is an enum member,
                // this item's _enumValue is a Format instance.
                _20886 = new DropdownDefinition.Item
                {
                    Label = "as Proportion",
                    SuperTip = _20888,
                    _enumValue = _20890
                };
            }

            /// <summary>
            /// Finishes the relative-frequency dropdown. It reads _20886 from Part87, so Part87
            /// must already have run.
            /// </summary>
            internal void Part88()
            {
                _20894 = new FormattedStringDefinition
                {
                    StringOnly = "Relative frequency as percent."
                };
                _20896 = new IxmeRa.Stdlib.Format
                {
                    SimpleFormat = SimpleFormat.NumberPercentage
                };
                _20892 = new DropdownDefinition.Item
                {
                    Label = "as Percent (%)",
                    SuperTip = _20894,
                    _enumValue = _20896
                };
                _20898 = new FormattedStringDefinition
                {
                    StringOnly = "Format of relative frequency."
                };
                // Dropdown bound to RelativeFrequencyFormat with two items in this order:
                // proportion (_20886) and then percent (_20892). Width 100 is set here, while the
                // plot dropdowns later in the file set no Width.
                _20884 = new DropdownDefinition()
                {
                  Label = "Relative frequency",
                  SuperTip = _20898,
                  ValueBinding = "RelativeFrequencyFormat",
                  VariableId = 20884,
                  Width = 100,
                  ItemSize = DropdownDefinition.ItemSizes.Normal,
                  Items = new DropdownDefinition.Item[] {
                                            _20886,
                                            _20892
                                        }
                };
            }

            internal void Part89()
            {
                _20902 = new FormattedStringDefinition
                {
                    StringOnly = "Show the joint distribution."
                };
                // Bound to ShowRelativeToTotal. Together with the two conditional checkboxes it
                // selects which relative-frequency tables appear. Each one is a separate checkbox,
                // so any combination, including none, can be chosen.
                _20900 = new CheckBoxDefinition
                {
                  Label = "Joint (of total)",
                  SuperTip = _20902,
                  ValueBinding = "ShowRelativeToTotal",
                  VariableId = 20900
                };
                _20906 = new FormattedStringDefinition
                {
                    StringOnly = "Show the conditional distribution of Y given the level of X."
                };
                // Bound to ShowRelativeToRow. The label's "of row" and the tip both describe Y
                // conditioned on the level of X.
                _20904 = new CheckBoxDefinition
                {
                  Label = "Conditional Y given X (of row)",
                  SuperTip = _20906,
                  ValueBinding = "ShowRelativeToRow",
                  VariableId = 20904
                };
                // The tip for the column-conditional checkbox is built at the end of Part89 but
                // read only by _20908 in Part90, which is another case where the parts must run in
                // order.
                _20910 = new FormattedStringDefinition
                {
                    StringOnly = "Show the conditional distribution of X given the level of Y."
                };
            }

            internal void Part90()
            {
                _20908 = new CheckBoxDefinition
                {
                  Label = "Conditional X given Y (of column)",
                  SuperTip = _20910,
                  ValueBinding = "ShowRelativeToColumn",
                  VariableId = 20908
                };
                // Medium separator between the relative-frequency checkboxes and the
                // hypothesis-test options.
                _20912 = new SeparatorDefinition()
                {
                  VariableId = 20912,
                  Size = SeparatorDefinition.Sizes.Medium,
                  Rule = false
                };
                // The \r\n\r\n leaves a blank line between the description and the availability
                // note in the tip.
                _20916 = new FormattedStringDefinition
                {
                    StringOnly = "Show the expected frequency from the Pearson X² or Likelihood ratio G² test\r\n\r\nOnly available when you have computed a Pearson X² or Likelihood ratio G² test.\u2003"
                };
                // ValueBinding is a dotted path, Proportions.HypothesisTest.ShowExpected, so it
                // reaches a nested setting instead of a top-level one.
                _20914 = new CheckBoxDefinition
                {
                  Label = "Expected frequency",
                  SuperTip = _20916,
                  ValueBinding = "Proportions.HypothesisTest.ShowExpected",
                  VariableId = 20914
                };
                _20920 = new FormattedStringDefinition
                {
                    StringOnly = "Show the residuals from the Pearson X² or Likelihood G² test.\r\n\r\nOnly available when you have computed a Pearson X² or Likelihood ratio G² test.\u2003"
                };
            }

            internal void Part91()
            {
                // Uses the same Proportions.HypothesisTest prefix as ShowExpected, so both
                // settings are reached through the same nested path.
                _20918 = new CheckBoxDefinition
                {
                  Label = "Residual",
                  SuperTip = _20920,
                  ValueBinding = "Proportions.HypothesisTest.ShowResidual",
                  VariableId = 20918
                };
                // Collects the eleven controls built in Parts 85 to 91 into one column, in this
                // order: joint frequency, a spacer, the marginal totals, a spacer, the
                // relative-frequency format, the three relative checkboxes, a spacer, then
                // expected and residual. LabelPosition is Above, and LeftMargin 20 matches the
                // marginal row.
                _20862 = new VerticalLayoutDefinition()
                {
                  Controls = new ElementDefinition[] {
                                            _20864,
                                            _20868,
                                            _20870,
                                            _20882,
                                            _20884,
                                            _20900,
                                            _20904,
                                            _20908,
                                            _20912,
                                            _20914,
                                            _20918,
                                        },
                  VariableId = 20862,
                  LabelPosition = VerticalLayoutDefinition.LabelPositions.Above,
                  LeftMargin = 20,
                  ShowErrorsAfter = false,
                  AnchorToBottom = false
                };
                _20922 = new SeparatorDefinition()
                {
                  VariableId = 20922,
                  Size = SeparatorDefinition.Sizes.Small,
                  Rule = false
                };
                _20928 = new ButtonDefinition()
                {
                  VariableId = 20928,
                  Label = "Save as Defaults"
                };
                // Right-aligned row holding only the Save as Defaults button. Part92 wraps it
                // again in _20924.
                _20926 = new HorizontalRightAlignLayoutDefinition()
                {
                  VariableId = 20926,
                  Controls = new ElementDefinition[] {
                                            _20928,
                                        },
                  LeftMargin = -1,
                  ShowErrorsAfter = false,
                  AnchorToBottom = false
                };
            }

            internal void Part92()
            {
                // Vertical wrapper around the right-aligned row from Part91. It holds that one row
                // only.
                _20924 = new VerticalLayoutDefinition()
                {
                  Controls = new ElementDefinition[] {
                                            _20926,
                                        },
                  VariableId = 20924,
                  LeftMargin = -1,
                  ShowErrorsAfter = false,
                  AnchorToBottom = false
                };
                // Large separator with Rule set to true, the only separator in this file with Rule
                // set. It comes just before the frequency-plot controls.
                _20930 = new SeparatorDefinition()
                {
                  VariableId = 20930,
                  Size = SeparatorDefinition.Sizes.Large,
                  Rule = true
                };
                // Frequency plot checkbox bound to FrequencyPlot. It is created without a
                // SuperTip, unlike the other checkboxes in this file.
                _20932 = new CheckBoxDefinition
                {
                  Label = "Frequency plot",
                  ValueBinding = "FrequencyPlot",
                  VariableId = 20932
                };
                _20940 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the frequency distribution."
                };
                // Plot-type items take their values from FrequencyPlot.AxisTypes. Their creation
                // order across Part92 and Part93 (Frequency, RelativeFrequency,
                // RelativeFrequencyPcnt) is the order listed in _20936.
                _20938 = new DropdownDefinition.Item
                {
                    Label = "Frequency",
                    SuperTip = _20940,
                    _enumValue = FrequencyPlot.AxisTypes.Frequency
                };
            }

            internal void Part93()
            {
                _20944 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the relative frequency distribution."
                };
                _20942 = new DropdownDefinition.Item
                {
                    Label = "Relative frequency",
                    SuperTip = _20944,
                    _enumValue = FrequencyPlot.AxisTypes.RelativeFrequency
                };
                _20948 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the relative (%) frequency distribution."
                };
                _20946 = new DropdownDefinition.Item
                {
                    Label = "Relative frequency (%)",
                    SuperTip = _20948,
                    _enumValue = FrequencyPlot.AxisTypes.RelativeFrequencyPcnt
                };
                _20950 = new FormattedStringDefinition
                {
                    StringOnly = "Type of frequency plot."
                };
            }

            /// <summary>
            /// Builds the plot-type dropdown from items made in Part92 and Part93, then starts the
            /// distribution items.
            /// </summary>
            internal void Part94()
            {
                // Plot dropdown bound to Type. Its value drives the VisibleBinding expressions on
                // the conditional distribution items: with Frequency chosen, only Joint stays
                // visible in the Distribution list; with either relative type, all three are
                // shown.
                _20936 = new DropdownDefinition()
                {
                  Label = "Plot",
                  SuperTip = _20950,
                  ValueBinding = "Type",
                  VariableId = 20936,
                  ItemSize = DropdownDefinition.ItemSizes.Normal,
                  Items = new DropdownDefinition.Item[] {
                                            _20938,
                                            _20942,
                                            _20946,
                                        }
                };
                _20956 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the joint distribution."
                };
                // Distribution values come from the
                // FrequenciesTask.FrequencyPlotTask.Distributions enum. Joint has no
                // VisibleBinding, so it is listed for every plot type.
                _20954 = new DropdownDefinition.Item
                {
                    Label = "Joint",
                    SuperTip = _20956,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask.Distributions.Joint
                };
                _20960 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the conditional distribution of Y given the level of X."
                };
                // Shown only when Type equals RelativeFrequency or RelativeFrequencyPcnt, the enum
                // names of the second and third plot-type items. For example, Type==Frequency
                // hides this item.
                _20958 = new DropdownDefinition.Item
                {
                    Label = "Conditional Y given X",
                    SuperTip = _20960,
                    VisibleBinding = "Type==RelativeFrequency or Type==RelativeFrequencyPcnt",
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask.Distributions.ConditionalY
                };
            }

            internal void Part95()
            {
                _20964 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the conditional distribution of X given the level of Y."
                };
                // Uses the same visibility rule as the Y-given-X item, so the two conditional
                // choices appear and disappear together.
                _20962 = new DropdownDefinition.Item
                {
                    Label = "Conditional X given Y",
                    SuperTip = _20964,
                    VisibleBinding = "Type==RelativeFrequency or Type==RelativeFrequencyPcnt",
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask.Distributions.ConditionalX
                };
                _20966 = new FormattedStringDefinition
                {
                    StringOnly = "Distribution to plot on the frequency plot."
                };
                // Distribution dropdown bound to Distribution, listing Joint, Conditional Y given
                // X and Conditional X given Y. Its value feeds the Distribution!=Joint rule on the
                // stacked-bar item in Part96.
                _20952 = new DropdownDefinition()
                {
                  Label = "Distribution",
                  SuperTip = _20966,
                  ValueBinding = "Distribution",
                  VariableId = 20952,
                  ItemSize = DropdownDefinition.ItemSizes.Normal,
                  Items = new DropdownDefinition.Item[] {
                                            _20954,
                                            _20958,
                                            _20962,
                                        }
                };
                _20968 = new SeparatorDefinition()
                {
                  VariableId = 20968,
                  Size = SeparatorDefinition.Sizes.Small,
                  Rule = false
                };
            }

            /// <summary>
            /// Builds the two bar-style items, clustered and stacked, each preceded by its tip,
            /// plus the tip describing the plot's appearance.
            /// </summary>
            internal void Part96()
            {
                _20976 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the frequencies as clustered bars."
                };
                // Clustered bar has no VisibleBinding, so it stays available for every
                // distribution.
                _20974 = new DropdownDefinition.Item
                {
                    Label = "Clustered bar",
                    SuperTip = _20976,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask.Styles.Clustered
                };
                _20980 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the frequencies as stacked bars."
                };
                // Stacked bar is hidden while Distribution is Joint. With Joint chosen, only
                // Clustered remains. Choosing a conditional distribution, which is itself listed
                // only for a relative plot type, makes Stacked visible.
                _20978 = new DropdownDefinition.Item
                {
                    Label = "Stacked bar",
                    SuperTip = _20980,
                    VisibleBinding = "Distribution!=Joint",
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask.Styles.Stacked
                };
                _20982 = new FormattedStringDefinition
                {
                    StringOnly = "Appearance of the frequency plot."
                };
            }
        }

        #endregion
    }
}
