/*
 * Builds the definition tree for part of a correlation analysis dialog: the end of the
 * Descriptives panel, the whole Correlation panel, the Item Reliability panel, and the first
 * principal components item. Each PartN method creates element definitions, stores them in builder
 * fields, and puts earlier fields into a parent's Controls or Items array. Array initializers copy
 * the reference a field holds at that moment, so the parts must run in ascending order: Part13
 * reads _40128 from Part12, Part15 reads items from Part13 and Part14, and so on through Part22.
 * Children are always built before the container that lists them. Every definition that sets
 * VariableId uses the number in its own field name, such as 40130 for _40130.
 */
using System;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        #region CorrelationAnalysis

        private sealed partial class CorrelationAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the Diagonal histogram layout item and the Layout dropdown, then wraps the
            /// dropdown in its own vertical layout. _40132 is read here, so it must already hold
            /// its item when this runs, or the Items array gets a null entry.
            /// </summary>
            internal void Part12()
            {
                // Tooltip object for the Diagonal item. SuperTip holds a reference to it, so the
                // item and this field share the same instance.
                _40138 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "On the diagonal of the scatter plot matrix."
                };

                // _enumValue links this option to HistogramLayouts.Diagonal, the value that goes
                // with the HistogramLayout binding of the dropdown below.
                _40136 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Diagonal",
                    SuperTip = _40138,
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.ScatterPlotWithHistogramsTask.HistogramLayouts.Diagonal
                };

                _40140 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Layout of the histograms."
                };

                // Options appear in array order: _40132 first, then Diagonal. Selecting one drives
                // the HistogramLayout value.
                _40130 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 40130,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] { _40132, _40136 },
                    Label = "Layout",
                    SuperTip = _40140,
                    ValueBinding = "HistogramLayout"
                };

                // A single-child vertical layout. Part13 reads _40128 as the last child of the
                // scatter plot layout, so Part12 must run first.
                _40128 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40130
                        },
                    VariableId = 40128,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Assembles the Descriptives panel from the inside out: scatter plot layout, then the
            /// descriptives layout that contains it, then the collapsible panel. It ends by
            /// starting the Correlation estimator items with Pearson's r.
            /// </summary>
            internal void Part13()
            {
                // Nine children under the ScatterPlot binding. The nested LeftMargin of 65 is
                // larger than the 10 of its parent _40046. Every listed field must already be
                // assigned, since the array keeps the references it sees now.
                _40082 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40084,
                            _40102,
                            _40106,
                            _40110,
                            _40112,
                            _40116,
                            _40122,
                            _40124,
                            _40128
                        },
                    ValueBinding = "ScatterPlot",
                    VariableId = 40082,
                    LeftMargin = 65,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // _40082 goes last. It is assigned just above, so this array gets the new layout
                // rather than a stale or null value.
                _40046 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40048,
                            _40052,
                            _40054,
                            _40058,
                            _40062,
                            _40066,
                            _40068,
                            _40072,
                            _40074,
                            _40078,
                            _40082
                        },
                    VariableId = 40046,
                    LeftMargin = 10,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Top of the Descriptives section, bound to Descriptives. Its only child is the
                // layout built above, so this must stay after _40046.
                _40044 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Descriptives",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40046
                        },
                    ValueBinding = "Descriptives",
                    VariableId = 40044,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // The \r\n\r\n pair puts a blank line between the summary sentence and the usage
                // note in the tooltip.
                _40150 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Estimate the Pearson correlation coefficient.\r\n\r\nUse when a linear function best describes the relationship between the variables. Susceptible to outliers."
                };

                // First estimator option, mapped to Estimators.R. Part15 reads _40148 when it
                // builds the estimator dropdown.
                _40148 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Pearson's r (ρ)",
                    SuperTip = _40150,
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators.R
                };
            }

            /// <summary>
            /// Creates the Spearman and Kendall options and the tooltip for the estimator dropdown.
            /// All four objects are consumed by Part15, so this part must run before it.
            /// </summary>
            internal void Part14()
            {
                _40154 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Estimate the Spearman rank correlation coefficient.\r\n\r\nUse when a monotonic function best describes the relationship between the variables."
                };

                // Mapped to Estimators.Rs. The same enum value reappears in Part17, in the Rs
                // condition of the second Fisher's Z method item.
                _40152 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Spearman's rs (ρ@sub@s@/sub@)",
                    SuperTip = _40154,
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators.Rs
                };

                _40158 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Estimate the Kendall rank correlation coefficient.\r\n\r\nUse when a monotonic function best describes the relationship between the variables. Preferred instead of Spearman correlation because Kendall’s tau can be interpreted in terms of the difference between the probability that the two variables are in the same order, versus the probability that the two variables are in different orders."
                };

                // Mapped to Estimators.Tau. This matches the Tau condition on the Samara-Randles
                // method item built in Part16.
                _40156 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Kendall's tau (τ)",
                    SuperTip = _40158,
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators.Tau
                };

                // Tooltip for the Estimator dropdown that Part15 builds.
                _40160 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Estimator to estimate of a parameter of the population the sample represents."
                };
            }

            /// <summary>
            /// Builds the Estimator dropdown, a spacer, the confidence level field and the
            /// confidence bounds tooltip. It depends on _40148 from Part13 and on _40152, _40156
            /// and _40160 from Part14.
            /// </summary>
            internal void Part15()
            {
                // Item order R, Rs, Tau sets the order of the options. Each option's enum value is
                // the value the method items later compare against in their VisibleBinding
                // expressions.
                _40146 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 40146,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] { _40148, _40152, _40156 },
                    Label = "Estimator",
                    SuperTip = _40160,
                    ValueBinding = "Estimator"
                };

                // A Default-size separator with no rule line. It is only spacing between the
                // estimator and the confidence interval row.
                _40162 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 40162,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Default,
                    Rule = false
                };

                _40168 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Optional. Compute a confidence interval for the parameter."
                };

                // Uses the Decimal number type, whereas the significance level field in Part19
                // uses Percent. Width 50 matches that field.
                _40166 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 40166,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Decimal,
                    Label = "Confidence interval",
                    SuperTip = _40168,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };

                // Tooltip consumed by the bounds dropdown at the start of Part16, so it must be
                // assigned here first.
                _40172 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Confidence bounds to compute."
                };
            }

            /// <summary>
            /// Builds the confidence bounds dropdown and the row that pairs it with the confidence
            /// level field. It then starts the Method options with Samara-Randles and the first
            /// Fisher's Z tooltip.
            /// </summary>
            internal void Part16()
            {
                // No Items array is given. ItemLabel "Symbolic" is set instead, the same pattern
                // the Hypotheses dropdown uses with "H0H1Symbolic".
                _40170 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 40170,
                    ItemLabel = "Symbolic",
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    SuperTip = _40172,
                    ValueBinding = "ConfidenceBounds"
                };

                // Places the numeric field and the bounds dropdown side by side with Gap 2.
                // LeftMargin 120 equals the margin of _40174 in Part18, which lines this row up
                // with the Method dropdown. Unlike the vertical layouts here, ShowErrorsAfter is
                // true.
                _40164 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition()
                {
                    VariableId = 40164,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40166,
                            _40170
                        },
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                _40180 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Compute the confidence interval using Samara-Randles method."
                };

                // The visibility expression and _enumValue both name Tau. Every method item
                // follows this pairing, so each one is tied to exactly one estimator.
                _40178 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Samara-Randles",
                    SuperTip = _40180,
                    VisibleBinding = "Estimator == Tau",
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators.Tau
                };

                // Tooltip for the Fisher's Z item bound to R. Part17 creates an identical text as
                // a separate object, _40188, for the Rs item.
                _40184 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Compute the confidence interval using Fisher’s Z transformation and the normal distribution.\r\n\r\nAssumes the bivariate distribution of the population is normal. Most evidence appears to suggest that Fisher’s r to Z transformation is not robust to non-normality."
                };
            }

            /// <summary>
            /// Finishes the Method options and builds the Method dropdown. It reads _40178 and
            /// _40184 from Part16.
            /// </summary>
            internal void Part17()
            {
                // Fisher's Z option shown for the Pearson estimator. Its label matches the Rs
                // item, so the two differ only by condition and enum value.
                _40182 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Fisher's Z",
                    SuperTip = _40184,
                    VisibleBinding = "Estimator == R",
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators.R
                };

                _40188 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Compute the confidence interval using Fisher’s Z transformation and the normal distribution.\r\n\r\nAssumes the bivariate distribution of the population is normal. Most evidence appears to suggest that Fisher’s r to Z transformation is not robust to non-normality."
                };

                // Worked case: with Estimator set to Rs, "Estimator == Tau" and "Estimator == R"
                // are false and only this condition is true. That leaves this one Fisher's Z entry
                // among the three items.
                _40186 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Fisher's Z",
                    SuperTip = _40188,
                    VisibleBinding = "Estimator == Rs",
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators.Rs
                };

                _40190 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Method to use to compute the confidence interval for the parameter."
                };

                // The ValueBinding is "Estimator", the same name the estimator dropdown in Part15
                // uses. The item enum values are drawn from the same Estimators enum.
                _40176 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 40176,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] { _40178, _40182, _40186 },
                    Label = "Method",
                    SuperTip = _40190,
                    ValueBinding = "Estimator"
                };
            }

            /// <summary>
            /// Indents the Method dropdown, groups the parameter estimate controls, and adds the
            /// rule and checkbox that open the hypothesis test part of the Correlation panel.
            /// </summary>
            internal void Part18()
            {
                // A single-child wrapper whose LeftMargin of 120 lines up with the confidence
                // interval row.
                _40174 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40176
                        },
                    VariableId = 40174,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Groups the estimator, spacer, confidence interval row and Method under the
                // ParameterEstimate binding. It reads _40164 from Part16 and _40176 from Part17.
                _40144 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40146,
                            _40162,
                            _40164,
                            _40174
                        },
                    ValueBinding = "ParameterEstimate",
                    VariableId = 40144,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // The only separator here with Rule set to true, using the ThickTwiceDashed size.
                // It divides parameter estimation from the hypothesis test.
                _40192 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 40192,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.ThickTwiceDashed,
                    Rule = true
                };

                // Bound to HypothesisTest. The layout _40196 in Part20 uses the same binding name,
                // so both are tied to one value.
                _40194 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Hypothesis test",
                    ValueBinding = "HypothesisTest",
                    VariableId = 40194
                };

                // Tooltip used by the Hypotheses dropdown at the start of Part19.
                _40200 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
            }

            /// <summary>
            /// Builds the Hypotheses dropdown and the two numeric fields for the hypothesized value
            /// and the significance level.
            /// </summary>
            internal void Part19()
            {
                // Like the bounds dropdown, it has no Items array. ItemLabel and ItemSupertip give
                // the names "H0H1Symbolic" and "H0H1Statements" for each option's label and
                // tooltip.
                _40198 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 40198,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default,
                    Label = "Hypotheses",
                    SuperTip = _40200,
                    ValueBinding = "Hypotheses"
                };

                _40206 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Hypothesized value of the population correlation coefficient under the null hypothesis."
                };

                // Decimal input with no Width set, unlike the other two numeric fields here, which
                // use 50.
                _40204 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 40204,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Decimal,
                    Label = "Hypothesized value",
                    SuperTip = _40206,
                    ValueBinding = "HypothesizedValue"
                };

                _40210 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant."
                };

                // Uses the Percent number type, unlike the Decimal fields for the confidence level
                // and the hypothesized value.
                _40208 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 40208,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percent,
                    Label = "Significance level",
                    SuperTip = _40210,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
            }

            /// <summary>
            /// Nests the hypothesis inputs, builds the Correlation collapsible panel, and starts
            /// the Item Reliability controls with the Standardized checkbox.
            /// </summary>
            internal void Part20()
            {
                // LeftMargin 140 indents these fields further than the 120 used for the confidence
                // interval controls.
                _40202 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40204,
                            _40208
                        },
                    VariableId = 40202,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Bound to HypothesisTest, the same name as the checkbox _40194, so the checkbox
                // and this group share one value.
                _40196 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40198,
                            _40202
                        },
                    ValueBinding = "HypothesisTest",
                    VariableId = 40196,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Child order sets the panel's layout: parameter estimate group, rule, checkbox,
                // then hypothesis inputs. It reads _40144, _40192 and _40194 from Part18.
                _40142 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Correlation",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40144,
                            _40192,
                            _40194,
                            _40196
                        },
                    ValueBinding = "Correlation",
                    VariableId = 40142,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Tooltip for the Standardized checkbox created just below.
                _40220 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Scale the variables to a unit variance of 1."
                };

                // Bound to Standardized. Part21 reads _40218 as the only child of the Transform
                // row.
                _40218 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Standardized",
                    SuperTip = _40220,
                    ValueBinding = "Standardized",
                    VariableId = 40218
                };
            }

            /// <summary>
            /// Builds the Transform row and the Cronbach's alpha checkbox with the separators
            /// around it. All of these go into the Item Reliability layout in Part22.
            /// </summary>
            internal void Part21()
            {
                // This layout carries its own Label, "Transform", and uses LeftMargin 70.
                // ShowErrorsAfter is true, as on the confidence interval row.
                _40216 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition()
                {
                    VariableId = 40216,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40218
                        },
                    Label = "Transform",
                    LeftMargin = 70,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                // A Double-size spacer with no rule, placed between the Transform row and the
                // Cronbach's alpha checkbox.
                _40222 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 40222,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Double,
                    Rule = false
                };

                _40226 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show Cronbach's alpha."
                };

                // Bound to ShowCronbachAlpha. It sits directly above the Thin separator and the
                // per-variable effect checkbox.
                _40224 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Cronbach's alpha",
                    SuperTip = _40226,
                    ValueBinding = "ShowCronbachAlpha",
                    VariableId = 40224
                };

                // A Thin spacer with no rule, placed between the two Cronbach's alpha checkboxes.
                _40228 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 40228,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Thin,
                    Rule = false
                };
            }

            /// <summary>
            /// Adds the last checkbox, builds the Item Reliability layout and panel, and creates
            /// the PCA option for principal components.
            /// </summary>
            internal void Part22()
            {
                _40232 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show the effect of each variable on the value of Cronbach's alpha."
                };

                // Bound to EffectEachVariable. The label text ends with a trailing space exactly
                // as written.
                _40230 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Effect of excluding each variable ",
                    SuperTip = _40232,
                    ValueBinding = "EffectEachVariable",
                    VariableId = 40230
                };

                // Five children in display order. It reads _40216, _40222, _40224 and _40228 from
                // Part21, so Part21 must have run first.
                _40214 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40216,
                            _40222,
                            _40224,
                            _40228,
                            _40230
                        },
                    VariableId = 40214,
                    LeftMargin = 10,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Top of the Item Reliability section, bound to ItemReliability. It follows the
                // same single-layout wrapping as the Descriptives panel.
                _40212 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Item Reliability",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _40214
                        },
                    ValueBinding = "ItemReliability",
                    VariableId = 40212,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Unlike the other dropdown items in this file, it sets no SuperTip. It maps to
                // PrincipalComponentsTask.Types.PrincipalComponents rather than to a correlation
                // enum.
                _40242 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "PCA",
                    _enumValue = Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.Types.PrincipalComponents
                };
            }
        }

        #endregion
    }
}
