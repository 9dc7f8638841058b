/*
 * Builds the dialog definitions for a process control analysis, part by part: transformation
 * parameter inputs with their estimate buttons, descriptive statistics check boxes, dot plot
 * layout choices, and histogram type choices and options. Each Part method assigns fields on the
 * builder, and later methods put those fields into arrays of child controls. The methods must
 * therefore run in ascending order. An array or SuperTip built too early captures whatever the
 * field holds at that moment, which is null if the field is not yet assigned. Tooltip strings are
 * always created before the control that refers to them for the same reason.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using Windows = IxmeRa.UI.Windows;

    public partial class Initialisation : ExcelAddin.Addin.IInitialisation
    {

        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the Box-Cox inputs. Part72 later places the resulting layout _60710 inside
            /// _60708.
            /// </summary>
            internal void Part70()
            {
                // Assigned before _60712 so the shift field's SuperTip refers to a built object
                // rather than null.
                _60714 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Shift parameter for a 2-parameter Box-Cox transformation. All values will be transformed x+shift value.",
                };
                // Only the shift field sets AllowNegative to false. The lambda, gamma and kappa
                // fields leave it unset. Its ValueBinding "Shift" is the name this control is
                // bound to.
                _60712 = new Windows.XML.Elements.EditNumericDefinition { VariableId = 60712, NumberType = Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, AllowNegative = false, Label = "Shift parameter", SuperTip = _60714, ValueBinding = "Shift" };
                _60718 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Lambda parameter for a 1- or 2-parameter Box-Cox transformation. A value of zero indicates the natural logarithm.\r\n\r\nAn unspecified value indicates that the value will be computed using maximum likelihood for the sample (varying values are used for each bootstrap sample).",
                };
                // The lambda field has no AllowNegative setting, so it is left to whatever
                // EditNumericDefinition does by default.
                _60716 = new Windows.XML.Elements.EditNumericDefinition { VariableId = 60716, NumberType = Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Label = "Lambda parameter", SuperTip = _60718, ValueBinding = "Lambda" };
                // Stacks shift above lambda, in array order. The LeftMargin of 120 is shared by
                // all the transform parameter layouts in this builder.
                _60710 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60712,
					 _60716 }, VariableId = 60710, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            /// <summary>
            /// Builds the maximum-likelihood gamma input and the profile-likelihood estimate
            /// button. Both are consumed by _60708 in Part72.
            /// </summary>
            internal void Part71()
            {
                _60724 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Gamma parameter for an Manly exponential transformation. A value of zero indicates the identity transform y=x.\r\n\r\nAn unspecified value indicates that the value will be computed using maximum likelihood for the sample (varying values are used for each bootstrap sample).",
                };
                // Binds to "Gamma", the same name as _60732 in Part72. The two differ only in
                // their tooltip text and in the layout that holds them.
                _60722 = new Windows.XML.Elements.EditNumericDefinition { VariableId = 60722, NumberType = Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Label = "Gamma parameter", SuperTip = _60724, ValueBinding = "Gamma" };
                // Wraps the single gamma field so it can sit as one child of _60708, alongside
                // _60710.
                _60720 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60722 }, VariableId = 60720, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false };

                _60728 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Estimate the unknown parameters using the profile likelihood. Note that the value is fixed for all bootstrap samples.",
                };
                // The button has no ValueBinding. Its VariableId is what distinguishes it from the
                // identically labelled _60740.
                _60726 = new Windows.XML.Elements.ButtonDefinition { VariableId = 60726, Label = "Estimate unknown parameters", SuperTip = _60728 };
            }

            /// <summary>
            /// Needs _60710, _60720 and _60726 from Part70 and Part71. The gamma and kappa inputs
            /// built after that are collected by Part73.
            /// </summary>
            internal void Part72()
            {
                // Children appear in this order: Box-Cox layout, then Manly gamma layout, then the
                // estimate button.
                _60708 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60710,
					 _60720,
					 _60726 }, VariableId = 60708, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false };
                _60734 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Gamma parameter for an Manly exponential transformation. A value of zero indicates the identity transform y=x.\r\n\r\nAn unspecified value indicates that the value will be computed to achieve skewness=0 (varying values are used for each bootstrap sample).",
                };
                // This second gamma field also binds to "Gamma". Its tooltip states estimation to
                // skewness zero rather than by likelihood.
                _60732 = new Windows.XML.Elements.EditNumericDefinition { VariableId = 60732, NumberType = Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Label = "Gamma parameter", SuperTip = _60734, ValueBinding = "Gamma" };
                _60738 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Kappa parameter for a John-Draper modulus transformation. A positive value reduces kurtosis, a negative value increases kurtosis. An unspecified value indicates that the value will be computed to achieve kurtosis=0 (varying values are used for each bootstrap sample).",
                };
                // The kappa field binds to "Kappa". It goes into _60730 together with _60732 and
                // the button built in Part73.
                _60736 = new Windows.XML.Elements.EditNumericDefinition { VariableId = 60736, NumberType = Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Label = "Kappa parameter", SuperTip = _60738, ValueBinding = "Kappa" };
            }

            /// <summary>
            /// Completes the moment-matching layout and the whole Transform panel, then prepares
            /// the first statistics tooltip for Part74.
            /// </summary>
            internal void Part73()
            {
                _60742 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Estimate the unknown parameter to force the sample to skewness=0, kurtosis=0. Note that the value is fixed for all bootstrap samples.",
                };
                _60740 = new Windows.XML.Elements.ButtonDefinition { VariableId = 60740, Label = "Estimate unknown parameters", SuperTip = _60742 };

                // Groups the skewness-matching gamma, the kurtosis-matching kappa and their
                // estimate button, in that order.
                _60730 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60732,
					 _60736,
					 _60740 }, VariableId = 60730, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false };
                // The Transform panel's four children are captured as they stand now. _60674 and
                // _60702 must already be assigned. The LeftMargin of -1 differs from the 120 used
                // by the inner parameter layouts.
                _60672 = new Windows.XML.Elements.CollapsiblePanelDefinition { Caption = "Transform", Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60674,
					 _60702,
					 _60708,
					 _60730 }, ValueBinding = "Transform", VariableId = 60672, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };

                // Created here and consumed by the check box _60748 at the start of Part74.
                _60750 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis.",
                };
            }

            /// <summary>
            /// Builds the two descriptive statistics check boxes with a small separator between
            /// them.
            /// </summary>
            internal void Part74()
            {
                // Binds to "ShowMoments" and uses the tooltip prepared at the end of Part73.
                _60748 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Mean and central moments", SuperTip = _60750, ValueBinding = "ShowMoments", VariableId = 60748 };
                // A Small separator with Rule false, as opposed to the Medium separators with Rule
                // true used between major sections.
                _60752 = new Windows.XML.Elements.SeparatorDefinition { VariableId = 60752, Size = Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule = false };

                _60756 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show descriptive statistics – minimum, maximum, median, and quartiles.",
                };

                _60754 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Median and quartiles", SuperTip = _60756, ValueBinding = "ShowMedianQuartiles", VariableId = 60754 };

                // Order is moments check box, separator, median and quartiles check box.
                _60746 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60748,
					 _60752,
					 _60754 }, VariableId = 60746, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            /// <summary>
            /// Starts the dot plot section: a ruled separator, the dot plot check box and the first
            /// layout item.
            /// </summary>
            internal void Part75()
            {
                // Medium size with Rule true, the same as _60866 in Part85.
                _60758 = new Windows.XML.Elements.SeparatorDefinition { VariableId = 60758, Size = Windows.XML.Elements.SeparatorDefinition.Sizes.Medium, Rule = true };

                _60764 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the observed values.",
                };

                _60762 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Dot plot", SuperTip = _60764, ValueBinding = "DotPlot", VariableId = 60762 };
                _60772 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Randomly space the points to avoid overlapping points.",
                };
                // Each dropdown item carries a DotPlot.Layouts value in _enumValue and an Image
                // key. Jitter becomes the first item of _60768.
                _60770 = new Windows.XML.Elements.DropdownDefinition.Item { Label = "Jitter", SuperTip = _60772, Image = "DotJitter", _enumValue = Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Jitter };
            }

            /// <summary>
            /// Builds the Align and Spread items and the tooltip for the layout dropdown itself.
            /// </summary>
            internal void Part76()
            {
                _60776 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Align the points.",
                };
                // Align becomes the second item in _60768. Its enum value is Layouts.Align.
                _60774 = new Windows.XML.Elements.DropdownDefinition.Item { Label = "Align", SuperTip = _60776, Image = "DotAlign", _enumValue = Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Align };
                _60780 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Spread the data uniformly to avoid overlapping points.",
                };
                _60778 = new Windows.XML.Elements.DropdownDefinition.Item { Label = "Spread", SuperTip = _60780, Image = "DotSpread", _enumValue = Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Spread };
                // This tooltip belongs to the dropdown _60768, not to any single item.
                _60782 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Layout of the points on the dot plot.",
                };
            }

            /// <summary>
            /// Assembles the dot plot options layout from the items of Part75 and Part76.
            /// </summary>
            internal void Part77()
            {
                // The item order, Jitter then Align then Spread, is the order the dropdown lists
                // them. The dropdown binds to "Layout".
                _60768 = new Windows.XML.Elements.DropdownDefinition { VariableId = 60768, ItemSize = Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Items = new Windows.XML.Elements.DropdownDefinition.Item[] {
					_60770,
					 _60774,
					 _60778 }, Label = "Layout", SuperTip = _60782, ValueBinding = "Layout" };

                _60786 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Label the points on the dot plot using the case label, if set, otherwise the observed value.",
                };

                _60784 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Label points", SuperTip = _60786, ValueBinding = "LabelObservations", VariableId = 60784 };
                // Binds to "DotPlot", the same name as the check box _60762. It uses a LeftMargin
                // of 80, which _60846 in Part85 also uses.
                _60766 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60768,
					 _60784 }, ValueBinding = "DotPlot", VariableId = 60766, LeftMargin = 80, ShowErrorsAfter = false, AnchorToBottom = false };
                // An Extra_Small separator without a rule, placed after the dot plot options
                // inside _60760.
                _60788 = new Windows.XML.Elements.SeparatorDefinition { VariableId = 60788, Size = Windows.XML.Elements.SeparatorDefinition.Sizes.Extra_Small, Rule = false };
            }

            /// <summary>
            /// Finishes the box plot options and assembles the whole univariate plot layout, then
            /// adds a separator for the histogram section.
            /// </summary>
            internal void Part85()
            {
                _60864 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Label the points more extreme than 1.5*IQR from each quartile using the case label, if set, otherwise the observed value.",
                };

                _60862 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Label possible outlier points", SuperTip = _60864, ValueBinding = "LabelPossibleOutliers", VariableId = 60862 };
                // Binds to "BoxPlot", mirroring how _60766 binds to "DotPlot". _60848 and _60860
                // must already hold their definitions.
                _60846 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60848,
					 _60860,
					 _60862 }, ValueBinding = "BoxPlot", VariableId = 60846, LeftMargin = 80, ShowErrorsAfter = false, AnchorToBottom = false };
                // Collects eight children, starting with the dot plot check box and its options
                // and ending with the box plot options _60846. Any of these fields still null here
                // would be stored as null.
                _60760 = new Windows.XML.Elements.VerticalLayoutDefinition { Controls = new Windows.XML.Elements.ElementDefinition[] {
					_60762,
					 _60766,
					 _60788,
					 _60790,
					 _60794,
					 _60840,
					 _60842,
					 _60846 }, ValueBinding = "UnivariatePlot", VariableId = 60760, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // A ruled Medium separator between the univariate plots and the histogram
                // controls.
                _60866 = new Windows.XML.Elements.SeparatorDefinition { VariableId = 60866, Size = Windows.XML.Elements.SeparatorDefinition.Sizes.Medium, Rule = true };
            }

            /// <summary>
            /// Starts the histogram section with its check box and the first two Histogram.Types
            /// items.
            /// </summary>
            internal void Part86()
            {
                // Unlike the other check boxes in this builder, the histogram check box sets no
                // SuperTip.
                _60870 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Histogram", ValueBinding = "FrequencyDistribution", VariableId = 60870 };

                _60880 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the frequency distribution.",
                };

                // The histogram items set _enumValue but no Image, unlike the dot plot layout
                // items.
                _60878 = new Windows.XML.Elements.DropdownDefinition.Item { Label = "Frequency", SuperTip = _60880, _enumValue = Statistics.Plots.Histogram.Types.Frequency };

                _60884 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the relative frequency distribution.",
                };

                _60882 = new Windows.XML.Elements.DropdownDefinition.Item { Label = "Relative frequency", SuperTip = _60884, _enumValue = Statistics.Plots.Histogram.Types.RelativeFrequency };
            }

            /// <summary>
            /// Adds the remaining two histogram types and the tooltip that Part88 gives the type
            /// dropdown.
            /// </summary>
            internal void Part87()
            {
                _60888 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the relative (%) frequency distribution.",
                };

                // Maps to Histogram.Types.RelativeFrequencyPercentage and is listed third in
                // _60876.
                _60886 = new Windows.XML.Elements.DropdownDefinition.Item { Label = "Relative frequency (%)", SuperTip = _60888, _enumValue = Statistics.Plots.Histogram.Types.RelativeFrequencyPercentage };

                _60892 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the probability density of the frequency distribution.",
                };

                _60890 = new Windows.XML.Elements.DropdownDefinition.Item { Label = "Frequency density", SuperTip = _60892, _enumValue = Statistics.Plots.Histogram.Types.FrequencyDensity };

                _60894 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Type of frequency distribution plot.",
                };
            }

            /// <summary>
            /// Builds the histogram type dropdown and its two option check boxes.
            /// </summary>
            internal void Part88()
            {
                // Four items, ordered Frequency, Relative frequency, Relative frequency (%),
                // Frequency density. The dropdown binds to "Type".
                _60876 = new Windows.XML.Elements.DropdownDefinition { VariableId = 60876, ItemSize = Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Items = new Windows.XML.Elements.DropdownDefinition.Item[] {
					_60878,
					 _60882,
					 _60886,
					 _60890 }, Label = "Plot", SuperTip = _60894, ValueBinding = "Type" };

                _60898 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Label each bar with the frequency.",
                };

                _60896 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Label bars", SuperTip = _60898, ValueBinding = "LabelFrequencies", VariableId = 60896 };

                _60902 = new Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the fitted normal distribution as a line.",
                };

                // Binds to "FitDistribution". It and _60896 are created here but are not yet
                // placed into any layout in this code.
                _60900 = new Windows.XML.Elements.CheckBoxDefinition { Label = "Normal distribution curve", SuperTip = _60902, ValueBinding = "FitDistribution", VariableId = 60900 };
            }
        }

    }
}
