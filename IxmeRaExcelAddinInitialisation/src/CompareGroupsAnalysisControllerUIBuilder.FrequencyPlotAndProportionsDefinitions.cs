/*
 * Builds, in numbered steps, the definition tree for the Frequencies plot options and for the
 * proportions estimate and hypothesis-test controls of a compare-groups dialog. Each PartNN method
 * creates leaf definitions (tooltip strings, dropdown items, check boxes, numeric fields) and
 * stores them in builder fields. It then composes them into horizontal rows, vertical layouts and
 * a collapsible panel by listing those fields in Controls or Items arrays. An array or SuperTip
 * takes a field's reference when it is built, so the parts must run in ascending order. Binding
 * strings tie each control to a named value and hide or disable items depending on other values.
 */
#pragma warning disable 1591 // ignore missing documentation

using System;
using System.Drawing;

using IxmeRa.ExcelAddin;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Core;
using IxmeRa.Analyses.CompareGroups;
using IxmeRa.Analyses.CompareGroups.Tasks;
using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{

    public partial class Initialisation: IxmeRa.ExcelAddin.Addin.IInitialisation
    {
    private sealed partial class CompareGroupsAnalysisControllerUIBuilder
    {
    #region CompareGroupsAnalysisController: Frequencies

            /// <summary>
            /// Wraps the two style items into the Style dropdown, then builds the By row's items,
            /// tooltip and dropdown. _20974, _20978 and _20982 must already hold their definitions
            /// here, because the Items array and SuperTip copy whatever references the fields hold
            /// at this moment; a later assignment would not reach this dropdown.
            /// </summary>
            internal void Part97()
            {
            {
                var v_20972 = new DropdownDefinition
                {
                    VariableId = 20972,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[]{_20974, _20978},
                    Label = "Style",
                    SuperTip = _20982,
                    ValueBinding = "Style"
                };

            _20972 = v_20972;
            }
            {
                // Hidden only when all three conditions hold: relative frequencies (plain or
                // percent), stacked style, and a Distribution other than ConditionalYgivenX.
                // Example: Type=RelativeFrequencyPcnt, Style=Stacked,
                // Distribution=ConditionalXgivenY makes the condition true, so X is hidden;
                // switching Style away from Stacked shows it again.
                _20986 = new DropdownDefinition.Item
                {
                    Label = "X",
                    VisibleBinding = "!((Type==RelativeFrequency or Type==RelativeFrequencyPcnt) and Style==Stacked and Distribution!=ConditionalYgivenX)",
                    _enumValue = FrequenciesTask.FrequencyPlotTask.Bys.X
                };
            }
            {
                // Mirror of the X item, keyed on ConditionalXgivenY. With stacked relative
                // frequencies, Distribution=ConditionalXgivenY leaves only Y visible and
                // ConditionalYgivenX leaves only X; any other Distribution value hides both.
                _20988 = new DropdownDefinition.Item
                {
                    Label = "Y",
                    VisibleBinding = "!((Type==RelativeFrequency or Type==RelativeFrequencyPcnt) and Style==Stacked and Distribution!=ConditionalXgivenY)",
                    _enumValue = FrequenciesTask.FrequencyPlotTask.Bys.Y
                };
            }
            {
                _20990 = new FormattedStringDefinition
                {
                    StringOnly = "Variable to cluster or stack by."
                };
            }
            {
                // The selected item's enum value from FrequenciesTask.FrequencyPlotTask.Bys is
                // what the "By" binding receives. Width 30 is set here, while the Style dropdown
                // beside it keeps its default width.
                var v_20984 = new DropdownDefinition
                {
                    VariableId = 20984,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[]{_20986, _20988},
                    Label = "By",
                    SuperTip = _20990,
                    Width = 30,
                    ValueBinding = "By"
                };

            _20984 = v_20984;
            }
            }

            /// <summary>
            /// Depends on Part97 having set _20972 and _20984. It composes them into one row, adds
            /// the bar-label check box, then nests everything into the FrequencyPlot layout and
            /// finally the Frequencies panel.
            /// </summary>
            internal void Part98()
            {
            {
                // Puts Style and By side by side. It uses the same LeftMargin of 90 as the
                // FrequencyPlot layout it is placed in.
                var v_20970 = new HorizontalLayoutDefinition
                {
                    VariableId = 20970,
                    Controls = new ElementDefinition[]{_20972, _20984},
                    Gap = 2,
                    LeftMargin = 90,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

            _20970 = v_20970;
            }
            {
                _20994 = new FormattedStringDefinition
                {
                    StringOnly = "Label each bar with the frequency."
                };
            }
            {
                var v_20992 = new CheckBoxDefinition
                {
                    Label = "Label bars",
                    SuperTip = _20994,
                    ValueBinding = "LabelFrequencies",
                    VariableId = 20992
                };

            _20992 = v_20992;
            }
            {
                // _20970 and _20992 were assigned just above in this method; the other three
                // controls come from earlier parts. Swapping these blocks would put null
                // references into the array.
                var v_20934 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]{_20936, _20952, _20968, _20970, _20992},
                    ValueBinding = "FrequencyPlot",
                    VariableId = 20934,
                    LeftMargin = 90,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

            _20934 = v_20934;
            }
            {
                // Top-level panel of this region, built last because its array includes _20934
                // from the previous block. LeftMargin -1 is the same value the ParameterEstimate
                // layout uses.
                var v_20848 = new CollapsiblePanelDefinition
                {
                    Caption = "Frequencies",
                    Controls = new ElementDefinition[]{_20850, _20860, _20862, _20922, _20924, _20930, _20932, _20934},
                    ValueBinding = "Frequencies",
                    VariableId = 20848,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

            _20848 = v_20848;
            }
            }

            /// <summary>
            /// Starts the proportions section. Each tooltip string is created before the item that
            /// references it. _21012 is built here but used only by Part100's odds-ratio item,
            /// which links the two parts.
            /// </summary>
            internal void Part99()
            {
            _21004 = new FormattedStringDefinition
            {
                    StringOnly = "Estimate the difference of proportions (also known as risk difference)."
            }

            ;
            // Choosing this entry stores ProportionsTask.Estimators.ProportionDifference through
            // the Estimator binding. That value later controls which confidence-interval methods
            // are visible.
            _21002 = new DropdownDefinition.Item
            {
                Label = "Proportion difference (δ)",
                SuperTip = _21004,
                _enumValue = ProportionsTask.Estimators.ProportionDifference
            };
            _21008 = new FormattedStringDefinition
            {
                    StringOnly = "Estimate the ratio of proportions (also known as risk ratio)."
            }

            ;
            _21006 = new DropdownDefinition.Item
            {
                Label = "Proportion ratio (θ)",
                SuperTip = _21008,
                _enumValue = ProportionsTask.Estimators.ProportionRatio
            };
            _21012 = new FormattedStringDefinition
            {
                    StringOnly = "Estimate the odds ratio."
            }

            ;
            }

            /// <summary>
            /// Completes the estimator choice using _21002 and _21006 from Part99. It then builds
            /// the Difference dropdown and the Event tooltip _21022 that Part101 needs.
            /// </summary>
            internal void Part100()
            {
            {
                _21010 = new DropdownDefinition.Item
                {
                    Label = "Odds ratio (ψ)",
                    SuperTip = _21012,
                    _enumValue = ProportionsTask.Estimators.OddsRatio
                };
            }
            _21014 = new FormattedStringDefinition
            {
                    StringOnly = "Estimator to estimate the effect size between the parameters of the populations the samples represent."
            }

            ;
            {
                // Offers the three estimators in the order δ, θ, ψ. The "Estimator" value set here
                // is the one tested by the VisibleBinding strings on the Method items in Part103
                // and Part104.
                var v_21000 = new DropdownDefinition
                {
                    VariableId = 21000,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[]{_21002, _21006, _21010},
                    Label = "Estimator",
                    SuperTip = _21014,
                    ValueBinding = "Estimator"
                };

            _21000 = v_21000;
            }
            {
                // Has no Items or SuperTip in this code and binds to "Comparison". The Ratio
                // dropdown in Part101 binds to the same name.
                var v_21018 = new DropdownDefinition
                {
                    VariableId = 21018,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Label = "Difference",
                    ValueBinding = "Comparison"
                };

            _21018 = v_21018;
            }
            _21022 = new FormattedStringDefinition
            {
                    StringOnly = "Outcome event of interest."
            }

            ;
            }

            /// <summary>
            /// Builds two parallel rows, each pairing a comparison dropdown with an Event dropdown.
            /// It uses _21018 from Part100 and hands _21026 and _21028 to Part102.
            /// </summary>
            internal void Part101()
            {
            {
                // Bound to "YEvent", as is the second Event dropdown below. Each has its own
                // VariableId and its own tooltip object, even though the tooltip texts are
                // identical.
                var v_21020 = new DropdownDefinition
                {
                    VariableId = 21020,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Label = "Event",
                    SuperTip = _21022,
                    Width = 70,
                    ValueBinding = "YEvent"
                };

            _21020 = v_21020;
            }
            {
                // First comparison row; the second row in Part102 repeats the same Gap, LeftMargin
                // of 70 and ShowErrorsAfter settings.
                var v_21016 = new HorizontalLayoutDefinition
                {
                    VariableId = 21016,
                    Controls = new ElementDefinition[]{_21018, _21020},
                    Gap = 2,
                    LeftMargin = 70,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

            _21016 = v_21016;
            }
            {
                // Counterpart of the Difference dropdown with the label "Ratio". Its settings are
                // the same apart from VariableId.
                var v_21026 = new DropdownDefinition
                {
                    VariableId = 21026,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Label = "Ratio",
                    ValueBinding = "Comparison"
                };

            _21026 = v_21026;
            }
            _21030 = new FormattedStringDefinition
            {
                    StringOnly = "Outcome event of interest."
            }

            ;
            {
                var v_21028 = new DropdownDefinition
                {
                    VariableId = 21028,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Label = "Event",
                    SuperTip = _21030,
                    Width = 70,
                    ValueBinding = "YEvent"
                };

            _21028 = v_21028;
            }
            }

            /// <summary>
            /// Closes the second comparison row, then starts the confidence-interval row with a
            /// spacer, the level field and the bounds tooltip used in Part103.
            /// </summary>
            internal void Part102()
            {
            {
                var v_21024 = new HorizontalLayoutDefinition
                {
                    VariableId = 21024,
                    Controls = new ElementDefinition[]{_21026, _21028},
                    Gap = 2,
                    LeftMargin = 70,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

            _21024 = v_21024;
            }
            {
                // A tiny spacer without a rule inside the estimate group, unlike the large ruled
                // separator Part105 puts before the hypothesis test.
                var v_21032 = new SeparatorDefinition
                {
                    VariableId = 21032,
                    Size = SeparatorDefinition.Sizes.Tiny,
                    Rule = false
                };

            _21032 = v_21032;
            }
            _21038 = new FormattedStringDefinition
            {
                    StringOnly = "Optional. Compute a confidence interval for the parameter."
            }

            ;
            {
                // The Percent number type governs how ConfidenceLevel is entered and shown. The
                // tooltip marks the interval as optional.
                var v_21036 = new EditNumericDefinition
                {
                    VariableId = 21036,
                    NumberType = EditNumericDefinition.NumberTypes.Percent,
                    Label = "Confidence interval",
                    SuperTip = _21038,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };

            _21036 = v_21036;
            }
            _21042 = new FormattedStringDefinition
            {
                    StringOnly = "Confidence bounds to compute."
            }

            ;
            }

            /// <summary>
            /// Needs _21036 and _21042 from Part102. It finishes the confidence row, then builds
            /// the first Method item and the tooltip for the second.
            /// </summary>
            internal void Part103()
            {
            {
                // Set through ItemLabel instead of Label, and carries only the bounds tooltip.
                var v_21040 = new DropdownDefinition
                {
                    VariableId = 21040,
                    ItemLabel = "Symbolic",
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    SuperTip = _21042,
                    ValueBinding = "ConfidenceBounds"
                };

            _21040 = v_21040;
            }
            {
                // Places the level field and the bounds dropdown in one row. LeftMargin 120 is
                // shared with the Method layout built in Part105.
                var v_21034 = new HorizontalLayoutDefinition
                {
                    VariableId = 21034,
                    Controls = new ElementDefinition[]{_21036, _21040},
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

            _21034 = v_21034;
            }
            _21050 = new FormattedStringDefinition
            {
                    StringOnly = "Compute the exact confidence interval using the Hypergeometric distribution. Equivalent to inverting the Fisher exact test.\r\n\r\nAn exact interval is conservative, that is, it never has less than the nominal coverage. Recommended for small sample sizes or sparse data."
            }

            ;
            // Shown only when Estimator is OddsRatio.
            _21048 = new DropdownDefinition.Item
            {
                Label = "Hypergeometric exact",
                SuperTip = _21050,
                VisibleBinding = "Estimator == OddsRatio",
                _enumValue = ProportionsTask.ParameterEstimateTask.ComputationMethods.HypergeometricExact
            };
            _21054 = new FormattedStringDefinition
            {
                    StringOnly = "Compute the confidence interval using the Miettinen-Nurminen score method.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."
            }

            ;
            }

            /// <summary>
            /// Adds the remaining Method items and the dropdown that collects all three. _21048 and
            /// _21054 come from Part103.
            /// </summary>
            internal void Part104()
            {
            {
                _21052 = new DropdownDefinition.Item
                {
                    Label = "Miettinen-Nurminen score",
                    SuperTip = _21054,
                    _enumValue = ProportionsTask.ParameterEstimateTask.ComputationMethods.MiettinenNurminenScore
                };
            }
            _21058 = new FormattedStringDefinition
            {
                    StringOnly = "Compute the confidence interval using the Newcombe score method.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."
            }

            ;
            // Shown only for the proportion difference. With Estimator=ProportionRatio, neither
            // this item nor the hypergeometric one is visible, so Miettinen-Nurminen is the only
            // choice.
            _21056 = new DropdownDefinition.Item
            {
                Label = "Newcombe score",
                SuperTip = _21058,
                VisibleBinding = "Estimator==ProportionDifference",
                _enumValue = ProportionsTask.ParameterEstimateTask.ComputationMethods.NewcombeScore
            };
            _21060 = new FormattedStringDefinition
            {
                    StringOnly = "Method to use to compute the confidence interval for the effect size."
            }

            ;
            {
                // Miettinen-Nurminen is the only item without a VisibleBinding, so the list is
                // never empty. OddsRatio shows two items, ProportionDifference shows two, and
                // ProportionRatio shows one.
                var v_21046 = new DropdownDefinition
                {
                    VariableId = 21046,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[]{_21048, _21052, _21056},
                    Label = "Method",
                    SuperTip = _21060,
                    ValueBinding = "ComputationMethod"
                };

            _21046 = v_21046;
            }
            }

            /// <summary>
            /// Nests the Method dropdown in its own layout, then collects all estimate controls
            /// into the ParameterEstimate group. It then starts the test section with a separator,
            /// a check box and the Fisher tooltip.
            /// </summary>
            internal void Part105()
            {
            {
                var v_21044 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]{_21046},
                    VariableId = 21044,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

            _21044 = v_21044;
            }
            {
                // Order of the array: estimator, difference row, ratio row, spacer, confidence
                // row, method. Every one of these fields must already have been set by Part100 to
                // Part105.
                var v_20998 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]{_21000, _21016, _21024, _21032, _21034, _21044},
                    ValueBinding = "ParameterEstimate",
                    VariableId = 20998,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

            _20998 = v_20998;
            }
            {
                // Large ruled separator between the estimate group and the hypothesis-test
                // controls.
                var v_21062 = new SeparatorDefinition
                {
                    VariableId = 21062,
                    Size = SeparatorDefinition.Sizes.Large,
                    Rule = true
                };

            _21062 = v_21062;
            }
            {
                // No SuperTip is given; the check box writes to "HypothesisTest".
                var v_21064 = new CheckBoxDefinition
                {
                    Label = "Hypothesis test",
                    ValueBinding = "HypothesisTest",
                    VariableId = 21064
                };

            _21064 = v_21064;
            }
            _21072 = new FormattedStringDefinition
            {
                    StringOnly = "Test if the two proportions are equal, or alternatively, for independence of the variables.\r\n\r\nUses hypergeometric distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level. Recommended for small sample sizes or sparse data.\r\n\r\nAssumes both marginal distributions are fixed. Although not naturally fixed in most studies, this test still applies by conditioning on the marginal totals."
            }

            ;
            }

            /// <summary>
            /// Builds the first three test items from tooltips created just before each. It uses
            /// _21072 from Part105.
            /// </summary>
            internal void Part106()
            {
            {
                // Uses EnabledBinding rather than VisibleBinding, so for tables that are not 2x2
                // this item stays listed but cannot be chosen.
                _21070 = new DropdownDefinition.Item
                {
                    Label = "Fisher exact",
                    SuperTip = _21072,
                    EnabledBinding = "Is2x2",
                    _enumValue = ProportionsTask.TestIds.FisherExact
                };
            }
            _21076 = new FormattedStringDefinition
            {
                    StringOnly = "Test if the two proportions are equal, or alternatively, for independence of the variables. \u00A0\r\n\r\nUses the unconditional score statistic and computes an asymptotic p-value. Equivalent to Pearson’s X² test."
            }

            ;
            // Same Is2x2 rule as Fisher exact.
            _21074 = new DropdownDefinition.Item
            {
                Label = "Score Z",
                SuperTip = _21076,
                EnabledBinding = "Is2x2",
                _enumValue = ProportionsTask.TestIds.ScoreZ
            };
            _21080 = new FormattedStringDefinition
            {
                    StringOnly = "Test if the proportions are equal, or alternatively, for independence of the variables.\r\n\r\nUses the unconditional score statistic and computes an asymptotic p-value."
            }

            ;
            // No binding, so it stays available for any table shape.
            _21078 = new DropdownDefinition.Item
            {
                Label = "Pearson X²",
                SuperTip = _21080,
                _enumValue = ProportionsTask.TestIds.PearsonChi2
            };
            }

            /// <summary>
            /// Adds the last test item, the test dropdown, and the hypotheses tooltip. _21070,
            /// _21074 and _21078 come from Part106.
            /// </summary>
            internal void Part107()
            {
            {
                _21084 = new FormattedStringDefinition
                {
                    StringOnly = "Test if the proportions are equal, or alternatively, for independence of the variables. \u00A0\r\n\r\nUses the unconditional likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nPearson X² usually converges to the chi-squared distribution more quickly than G²."
                };
            }
            {
                _21082 = new DropdownDefinition.Item
                {
                    Label = "Likelihood ratio G²",
                    SuperTip = _21084,
                    _enumValue = ProportionsTask.TestIds.LRChi2
                };
            }
            _21086 = new FormattedStringDefinition
            {
                    StringOnly = "Hypothesis test to test for equality of the proportions of the populations the samples represent, or alternatively, test for statistical independence of the variables."
            }

            ;
            {
                // For a 2x3 table, Is2x2 is false, so Fisher exact and Score Z are disabled and
                // only Pearson X² and likelihood ratio G² can be picked. For a 2x2 table, all four
                // are enabled.
                var v_21068 = new DropdownDefinition
                {
                    VariableId = 21068,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[]{_21070, _21074, _21078, _21082},
                    Label = "Test",
                    SuperTip = _21086,
                    ValueBinding = "TestId"
                };

            _21068 = v_21068;
            }
            // Like the other tooltips, it must exist before any control that references it is
            // built.
            _21090 = new FormattedStringDefinition
            {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
            }

            ;
            }
    #endregion

    };}

    


}

#pragma warning restore 1591
