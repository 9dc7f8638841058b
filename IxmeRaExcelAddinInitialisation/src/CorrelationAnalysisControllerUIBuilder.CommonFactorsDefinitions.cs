/*
 * Builds, one field at a time, the definitions for a "Common Factors" options panel of a
 * correlation analysis, then builds expressions and live elements bound to the running analysis.
 * The Part methods share state only through the builder's fields, so they must run in ascending
 * numbered order: later ones read fields that earlier ones assign, for example Part70 reads the
 * tooltip Part69 creates. Fields they read but never assign must already be set, or the arrays
 * built here will hold null entries. Part66 to Part74 assemble definitions from leaves up to a
 * UIDefinition. Part74 to Part80 build a chain of expressions rooted at the app value and the
 * elements that combine definitions with those expressions.
 */
using IxmeRa.Analyses;
using IxmeRa.Analyses.Correlation;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CorrelationAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Defines the rotation-type dropdown and its wrapping layout, then starts the method
            /// items. _40664, _40666, _40670 and _40674 are read here but not assigned, so they
            /// must already be set.
            /// </summary>
            internal void Part66()
            {
                // The selection is read from and written to the RotationType binding, and the
                // three items are listed in array order.
                _40662 = new DropdownDefinition {
                    ItemSize = DropdownDefinition.ItemSizes.Full,
                    VariableId = 40662,
                    Label = "Rotation",
                    SuperTip = _40674,
                    ValueBinding = "RotationType",
                    Items = new DropdownDefinition.Item[] {
                        _40664,
                        _40666,
                        _40670
                    }
                };

                // LeftMargin 110 indents the rotation-type dropdown. _40676 in Part71 uses the
                // same margin, so the two rotation blocks line up.
                _40660 = new VerticalLayoutDefinition {
                    AnchorToBottom = false,
                    LeftMargin = 110,
                    ShowErrorsAfter = false,
                    VariableId = 40660,
                    Controls = new ElementDefinition[] {
                        _40662
                    }
                };

                // Varimax is shown only while RotationType equals Orthogonal, and Promax only
                // while it equals Oblique. The other method items have no VisibleBinding, so they
                // stay listed whichever rotation type is chosen.
                _40680 = new DropdownDefinition.Item { Label = "Varimax", VisibleBinding = "RotationType==Orthogonal", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.Varimax };
                _40682 = new DropdownDefinition.Item { Label = "Promax", VisibleBinding = "RotationType==Oblique", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.Promax };
                _40684 = new DropdownDefinition.Item { Label = "Crawford-Ferguson", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.CrawfordFerguson };
            }

            /// <summary>
            /// Adds the five Crawford-Ferguson variants, each mapped to its own RotationMethods
            /// value.
            /// </summary>
            internal void Part67()
            {
                _40686 = new DropdownDefinition.Item { Label = "CF-Varimax", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.CFVarimax };
                _40688 = new DropdownDefinition.Item { Label = "CF-Quartimax", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.CFQuartimax };
                _40690 = new DropdownDefinition.Item { Label = "CF-Equamax", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.CFEquamax };
                _40692 = new DropdownDefinition.Item { Label = "CF-Parsimax", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.CFParsimax };
                _40694 = new DropdownDefinition.Item { Label = "CF-Factor Parsimony", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.CFFactorParsimony };
            }

            /// <summary>
            /// Adds the remaining method items, which must exist before Part69 puts them into the
            /// Method dropdown.
            /// </summary>
            internal void Part68()
            {
                _40696 = new DropdownDefinition.Item { Label = "Oblimin", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.Oblimin };
                _40698 = new DropdownDefinition.Item { Label = "O-Quartimin", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.OQuartimin };
                _40700 = new DropdownDefinition.Item { Label = "O-Biquartimin", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.OBiquartimin };
                _40702 = new DropdownDefinition.Item { Label = "O-Covarimin", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.OCovarimin };
                _40704 = new DropdownDefinition.Item { Label = "Geomin", _enumValue = IxmeRa.Analyses.Correlation.Tasks.Quantitative.CommonFactorsTask.RotationMethods.Geomin };
            }

            internal void Part69()
            {
                _40706 = new FormattedStringDefinition { StringOnly = "Method to rotation to simplify variable and/or factor complexity." };
                // Holds thirteen items in display order, from _40680 assigned in Part66 through
                // _40704 assigned in Part68, all selected through RotationMethod. Any item still
                // unassigned at this point would become a null entry in the array.
                _40678 = new DropdownDefinition {
                    ItemSize = DropdownDefinition.ItemSizes.Full,
                    VariableId = 40678,
                    Label = "Method",
                    SuperTip = _40706,
                    ValueBinding = "RotationMethod",
                    Items = new DropdownDefinition.Item[] {
                        _40680,
                        _40682,
                        _40684,
                        _40686,
                        _40688,
                        _40690,
                        _40692,
                        _40694,
                        _40696,
                        _40698,
                        _40700,
                        _40702,
                        _40704
                    }
                };

                _40710 = new FormattedStringDefinition { StringOnly = "Parameter of the Crawford-Ferguson family of rotations (between 0 and 1)." };
                // Kappa, Gamma, Delta and Power all bind to RotationParameter, so they edit one
                // shared value rather than four separate ones. The 0 to 1 range appears only in
                // the tooltip text, and nothing here enforces it.
                _40708 = new EditNumericDefinition {
                    NumberType = EditNumericDefinition.NumberTypes.Number,
                    VariableId = 40708,
                    Label = "Kappa",
                    Width = 60,
                    SuperTip = _40710,
                    ValueBinding = "RotationParameter"
                };
                // This tooltip is created here but consumed by the Gamma edit in Part70, which is
                // why Part69 must run first.
                _40714 = new FormattedStringDefinition { StringOnly = "Parameter of the Oblimin family of rotations." };
            }

            internal void Part70()
            {
                // Width 60 matches the other three parameter edits, so the stacked fields align.
                _40712 = new EditNumericDefinition {
                    NumberType = EditNumericDefinition.NumberTypes.Number,
                    VariableId = 40712,
                    Label = "Gamma",
                    Width = 60,
                    SuperTip = _40714,
                    ValueBinding = "RotationParameter"
                };
                _40718 = new FormattedStringDefinition { StringOnly = "Parameter of the Geomin family of rotations." };
                _40716 = new EditNumericDefinition {
                    NumberType = EditNumericDefinition.NumberTypes.Number,
                    VariableId = 40716,
                    Label = "Delta",
                    Width = 60,
                    SuperTip = _40718,
                    ValueBinding = "RotationParameter"
                };
                _40722 = new FormattedStringDefinition { StringOnly = "Parameter of the Promax family of rotations." };
                _40720 = new EditNumericDefinition {
                    NumberType = EditNumericDefinition.NumberTypes.Number,
                    VariableId = 40720,
                    Label = "Power",
                    Width = 60,
                    SuperTip = _40722,
                    ValueBinding = "RotationParameter"
                };
            }

            /// <summary>
            /// Finishes the rotation block with the normalization checkbox and groups the method,
            /// parameters and checkbox in one layout. It then starts the tooltips for the display
            /// options.
            /// </summary>
            internal void Part71()
            {
                _40726 = new FormattedStringDefinition { StringOnly = "Rescale the rows of factor loading matrix to have Norm 1 before rotation and then unscale them after rotation." };
                _40724 = new CheckBoxDefinition {
                    VariableId = 40724,
                    Label = "Kaiser normalization",
                    SuperTip = _40726,
                    ValueBinding = "Normalized"
                };
                // The order of Controls is the vertical order: method dropdown, Kappa, Gamma,
                // Delta, Power, then Kaiser normalization.
                _40676 = new VerticalLayoutDefinition {
                    AnchorToBottom = false,
                    LeftMargin = 110,
                    ShowErrorsAfter = false,
                    VariableId = 40676,
                    Controls = new ElementDefinition[] {
                        _40678,
                        _40708,
                        _40712,
                        _40716,
                        _40720,
                        _40724
                    }
                };

                // A small separator without a rule leaves a gap between the rotation settings and
                // the output checkboxes.
                _40728 = new SeparatorDefinition {
                    VariableId = 40728,
                    Rule = false,
                    Size = SeparatorDefinition.Sizes.Small
                };

                _40732 = new FormattedStringDefinition { StringOnly = "Show the factor pattern matrix - linear coefficients used to form the factor.  Color map for each factor is based on the +/- maximum absolute coefficient." };
            }

            /// <summary>
            /// Creates three output checkboxes, each bound to its own flag: ShowPattern,
            /// ShowStructure and ShowCorrelation.
            /// </summary>
            internal void Part72()
            {
                _40730 = new CheckBoxDefinition {
                    VariableId = 40730,
                    Label = "Factor pattern",
                    SuperTip = _40732,
                    ValueBinding = "ShowPattern"
                };
                _40736 = new FormattedStringDefinition { StringOnly = "Show the factor structure matrix - correlation between the factors and variables. Color map for each factor is based on +/- 1." };
                _40734 = new CheckBoxDefinition {
                    VariableId = 40734,
                    Label = "Factor structure",
                    SuperTip = _40736,
                    ValueBinding = "ShowStructure"
                };
                _40740 = new FormattedStringDefinition { StringOnly = "Show the factor correlation matrix - correlation between the factors." };
                _40738 = new CheckBoxDefinition {
                    VariableId = 40738,
                    Label = "Factor correlation",
                    SuperTip = _40740,
                    ValueBinding = "ShowCorrelation"
                };
            }

            internal void Part73()
            {
                // A tiny unruled gap separates the matrix choices from the color-map option.
                _40742 = new SeparatorDefinition {
                    VariableId = 40742,
                    Rule = false,
                    Size = SeparatorDefinition.Sizes.Tiny
                };
                _40746 = new FormattedStringDefinition { StringOnly = "Color values by magnitude to highlight the pattern or structure of the factors." };
                _40744 = new CheckBoxDefinition {
                    VariableId = 40744,
                    Label = "Color maps",
                    SuperTip = _40746,
                    ValueBinding = "ShowHeatmap"
                };
                // Collects the whole panel body in display order. _40646 is read but not assigned
                // in these methods, so it must already hold its definition. LeftMargin 20 indents
                // this content inside _40642.
                _40644 = new VerticalLayoutDefinition {
                    AnchorToBottom = false,
                    LeftMargin = 20,
                    ShowErrorsAfter = false,
                    VariableId = 40644,
                    Controls = new ElementDefinition[] {
                        _40646,
                        _40660,
                        _40676,
                        _40728,
                        _40730,
                        _40734,
                        _40738,
                        _40742,
                        _40744
                    }
                };

                // This single-child wrapper uses LeftMargin -1, the same value the collapsible
                // panel uses in Part74.
                _40642 = new VerticalLayoutDefinition {
                    AnchorToBottom = false,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    VariableId = 40642,
                    Controls = new ElementDefinition[] {
                        _40644
                    }
                };
            }

            internal void Part74()
            {
                // A ruled medium separator closes the panel after its content.
                _40748 = new SeparatorDefinition {
                    VariableId = 40748,
                    Rule = true,
                    Size = SeparatorDefinition.Sizes.Medium
                };

                // The panel binds to CommonFactors. Its controls are the body layout followed by
                // the closing rule.
                _40640 = new CollapsiblePanelDefinition {
                    VariableId = 40640,
                    Caption = "Common Factors",
                    Controls = new ElementDefinition[] {
                        _40642,
                        _40748
                    },
                    ValueBinding = "CommonFactors",
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Common Factors is the sixth and last panel in this array. The other five fields
                // must already be assigned.
                _40042 = new UIDefinition._Tasks {
                    CollapsiblePanels = new CollapsiblePanelDefinition[] {
                        _40044,
                        _40142,
                        _40212,
                        _40234,
                        _40368,
                        _40640
                    }
                };

                // The top-level definition combines the fixed part _40004 with a single task
                // group, and LastModified is set to 0.
                _40002 = new UIDefinition {
                    Fixed = _40004,
                    Tasks = new UIDefinition._Tasks[] {
                        _40042
                    },
                    LastModified = 0
                };

                // Starts the expression chain with a parentless ValueExpression holding app. Every
                // expression built afterwards descends from it through _40756.
                _40759 = new ValueExpression(null, app);
            }

            /// <summary>
            /// Builds the controller and analysis expressions that the elements bind to, plus the
            /// first menu item definition for the analysis button.
            /// </summary>
            internal void Part75()
            {
                // The cast throws InvalidCastException unless analysis is an
                // Analysis<CorrelationAnalysisController>. _40756 is the controller expression
                // parented on the app root, and it is the parent of every property and method
                // expression below.
                _40756 = new ValueExpression(_40759, ((Analysis<CorrelationAnalysisController>)analysis).Controller);
                // _40753 wraps analysis under the controller expression. Both layout elements, in
                // Part77 and Part79, receive it.
                _40753 = new ValueExpression(_40756, analysis);
                _40766 = new PropertyExpression(_40756, _40768);
                _40774 = new FormattedStringDefinition { StringOnly = "Analyse the relationship between 2 variables." };
                _40772 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "Bivariate",
                    SuperTip = _40774
                };
            }

            /// <summary>
            /// Links the Bivariate menu item to its method expression and prepares the Multivariate
            /// item definition.
            /// </summary>
            internal void Part76()
            {
                _40777 = new MethodExpression(_40756, _40779);
                // Each menu item gets its definition, two null arguments and the MethodExpression
                // on the controller built just before it, here _40777.
                _40770 = new ButtonElement.ButtonMenuItem(_40772, null, null, _40777);
                _40785 = new FormattedStringDefinition { StringOnly = "Analyse the relationship between 2 or more variables." };
                _40783 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "Multivariate",
                    SuperTip = _40785
                };
                _40788 = new MethodExpression(_40756, _40790);
            }

            internal void Part77()
            {
                _40781 = new ButtonElement.ButtonMenuItem(_40783, null, null, _40788);
                // The button is built from the _40008 definition with _40766 as its last argument.
                // Its menu lists Bivariate before Multivariate.
                _40763 = new ButtonElement(_40008, null, null, null, null, _40766) {
                    MenuItems = new ButtonElement.MenuItem[] {
                        _40770,
                        _40781
                    }
                };
                // This horizontal layout, built from _40006, holds only the button and receives
                // the analysis expression _40753.
                _40761 = new HorizontalLayoutElement(_40006, null, null, _40753)
                {
                    _ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _40763
                    }
                };
                // These are further property expressions on the controller. _40795 goes to the
                // vertical layout in Part79 and _40802 to the first variable dropdown.
                _40795 = new PropertyExpression(_40756, _40797);
                _40802 = new PropertyExpression(_40756, _40804);
            }

            internal void Part78()
            {
                // A fresh ValueExpression over the AllowedMeasurementScales type is created here
                // and again in Part79 and Part80. Each FieldExpression over it uses the same
                // _40812, so all three variable selectors get the same allowed-scales field.
                _40810 = new ValueExpression(null, typeof(AllowedMeasurementScales));
                _40807 = new FieldExpression(_40810, _40812);
                _40815 = new PropertyExpression(_40756, _40817);
                // The first variable dropdown uses definition _40012, property _40802 and allowed
                // scales _40807. It also takes _40815, which the second dropdown and the list in
                // Part80 share.
                _40799 = new VariableDropdownElement(_40012, null, null, _40802, _40807, _40815, null, null, null);
                _40822 = new PropertyExpression(_40756, _40824);
            }

            internal void Part79()
            {
                _40830 = new ValueExpression(null, typeof(AllowedMeasurementScales));
                _40827 = new FieldExpression(_40830, _40812);
                // The second dropdown differs from the first in its definition _40016, property
                // _40822 and its own allowed-scales expression; it shares _40815 with the first.
                _40819 = new VariableDropdownElement(_40016, null, null, _40822, _40827, _40815, null, null, null);
                // This vertical layout, built from _40010, holds both dropdowns. Unlike the
                // horizontal layout, it also receives _40795 as its second argument.
                _40792 = new VerticalLayoutElement(_40010, _40795, null, _40753)
                {
                    _ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _40799,
                        _40819
                    }
                };
                _40835 = new PropertyExpression(_40756, _40837);
            }

            internal void Part80()
            {
                _40842 = new PropertyExpression(_40756, _40844);
                _40850 = new ValueExpression(null, typeof(AllowedMeasurementScales));
                _40847 = new FieldExpression(_40850, _40812);
                // The variables list, built from _40022, uses property _40842, its own
                // allowed-scales field expression and the shared _40815.
                _40839 = new VariablesListElement(_40022, null, null, _40842, _40847, _40815, null);
                _40855 = new PropertyExpression(_40756, _40857);
            }
        }
    }
}
