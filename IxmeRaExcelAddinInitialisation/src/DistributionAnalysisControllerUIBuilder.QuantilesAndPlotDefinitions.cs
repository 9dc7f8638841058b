/*
 * Builds one slice of a distribution-analysis dialog as a tree of element definitions. The tree
 * holds descriptive-statistic checkboxes, quantile choices, plot options and layout containers,
 * and each element is stored in a builder field whose numeric suffix matches its VariableId. Each
 * PartNN method assigns its fields in order, and containers collect their children by reading
 * those fields. So the calls must run in a fixed order: an element has to exist before the
 * container or dropdown that lists it is built. The ValueBinding strings are the property names
 * the controls attach to, so renaming one here breaks that link.
 */
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

using Layouts = IxmeRa.Statistics.Plots.UnivariatePlot.DotPlot.Layouts;

using PreDefinedQuantiles = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles;

using N = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Creates the quartile and IQR checkboxes, plus the break that comes before them. The
            /// column layout in Part13 lists these fields, so this method must run first.
            /// </summary>
            internal void Part12()
            {
                // Q1
                this._120130 = new BreakDefinition { VariableId = 120130 };
                // Each statistic checkbox only carries a label, a binding name and its VariableId.
                this._120132 = new CheckBoxDefinition { Label = "1st quartile", ValueBinding = "ShowQ1", VariableId = 120132 };

                // Q3
                this._120134 = new CheckBoxDefinition { Label = "3rd quartile", ValueBinding = "ShowQ3", VariableId = 120134 };

                // IQR
                this._120138 = new FormattedStringDefinition { StringOnly = "Measure of the inter-quartile range." };
                // SuperTip reads _120138 at this moment, so the tooltip text on the line above
                // must be assigned first or the checkbox gets no tooltip.
                this._120136 = new CheckBoxDefinition { Label = "IQR", SuperTip = this._120138, ValueBinding = "ShowIQR", VariableId = 120136 };
            }

            /// <summary>
            /// Finishes the statistics grid: creates the MAD checkbox and a break, then gathers the
            /// grid's columns and controls into one column layout.
            /// </summary>
            internal void Part13()
            {
                // MAD
                this._120142 = new FormattedStringDefinition { StringOnly = "Median absolute deviation (also known as MAD) is the median of the absolute deviation from the median." };
                // The binding name is ShowMedianAD, not ShowMAD, so a rename must keep the two
                // sides matching.
                this._120140 = new CheckBoxDefinition { Label = "MAD", SuperTip = this._120142, ValueBinding = "ShowMedianAD", VariableId = 120140 };
                // This break is the last entry of the grid's Controls array, so it must exist
                // before the layout below is built.
                this._120144 = new BreakDefinition { VariableId = 120144 };

                // The array initialisers copy the current field values. Any listed field still
                // null at this point would put null into Columns or Controls, so every referenced
                // element must already be built. Controls holds twelve entries, and their order is
                // the order they are handed to the layout.
                this._120104 = new ColumnLayoutDefinition
                {
                    VariableId = 120104,
                    Columns = new[]
                    {
                        this._120106,
                        this._120108,
                        this._120110
                    },
                    Controls = new ElementDefinition[]
                    {
                        this._120112,
                        this._120114,

                        this._120122,
                        this._120124,

                        this._120126,
                        this._120128,

                        this._120130,
                        this._120132,
                        this._120134,
                        this._120136,

                        this._120140,
                        this._120144
                    },

                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Medium separator with no rule, used to space the grid from the mode option.
                this._120146 = new SeparatorDefinition { VariableId = 120146, Size = SeparatorDefinition.Sizes.Medium, Rule = false };
            }

            /// <summary>
            /// Creates the mode checkbox, its spacing separator and the Quantiles checkbox. The
            /// horizontal layout in Part17 later pairs that checkbox with the quantile dropdown.
            /// </summary>
            internal void Part14()
            {
                // mode
                this._120150 = new FormattedStringDefinition { StringOnly = "Show descriptive statistics – mode.\r\n\r\nThe most commonly occurring value in the data. If multi-modal, the smallest mode." };
                this._120148 = new CheckBoxDefinition { Label = "Mode", SuperTip = this._120150, ValueBinding = "ShowMode", VariableId = 120148 };
                // Same medium, no-rule separator as in Part13.
                this._120152 = new SeparatorDefinition { VariableId = 120152, Size = SeparatorDefinition.Sizes.Medium, Rule = false };

                // quantiles
                this._120158 = new FormattedStringDefinition { StringOnly = "Show descriptive statistics - quantiles." };
                // Only the checkbox is built here; the dropdown it sits beside is built in Part17.
                this._120156 = new CheckBoxDefinition { Label = "Quantiles", SuperTip = this._120158, ValueBinding = "ShowQuantiles", VariableId = 120156 };
            }

            /// <summary>
            /// First five items of the quantile dropdown, each mapping a label to a
            /// PreDefinedQuantiles value.
            /// </summary>
            internal void Part15()
            {
                // _enumValue is the value the dropdown stands for when this item is selected; the
                // Label is only display text.
                this._120162 = new DropdownDefinition.Item { Label = "Tertiles", _enumValue = PreDefinedQuantiles.Tertiles };
                this._120164 = new DropdownDefinition.Item { Label = "Quartiles", _enumValue = PreDefinedQuantiles.Quartiles };
                this._120166 = new DropdownDefinition.Item { Label = "Quintiles", _enumValue = PreDefinedQuantiles.Quintiles };
                this._120168 = new DropdownDefinition.Item { Label = "Sextiles", _enumValue = PreDefinedQuantiles.Sextiles };
                this._120170 = new DropdownDefinition.Item { Label = "Deciles", _enumValue = PreDefinedQuantiles.Deciles };
            }

            /// <summary>
            /// Items for paired lower and upper tail percentages, appended after the equal-split
            /// items in the Part17 dropdown.
            /// </summary>
            internal void Part16()
            {
                // Each label lists the lower tail first and then the upper tail.
                this._120172 = new DropdownDefinition.Item { Label = "10%, 90%", _enumValue = PreDefinedQuantiles.BottomTop10Percent };
                this._120174 = new DropdownDefinition.Item { Label = "5%, 95%", _enumValue = PreDefinedQuantiles.BottomTop5Percent };
                this._120176 = new DropdownDefinition.Item { Label = "2.5%, 97.5%", _enumValue = PreDefinedQuantiles.BottomTop25Percent };
                this._120178 = new DropdownDefinition.Item { Label = "1%, 99%", _enumValue = PreDefinedQuantiles.BottomTop1Percent };
                this._120180 = new DropdownDefinition.Item { Label = "0.5%, 99.5%", _enumValue = PreDefinedQuantiles.BottomTop05Percent };
            }

            /// <summary>
            /// Adds the last quantile item, then assembles the dropdown and places it beside the
            /// Quantiles checkbox. The Save as Defaults button is also created here.
            /// </summary>
            internal void Part17()
            {
                // The Standard choice covers four lower and four upper percentages, with "|"
                // separating the two tails in the label.
                this._120182 = new DropdownDefinition.Item { Label = "0.5%, 1%, 5%, 10% | 90%, 95%, 99%, 99.5%", _enumValue = PreDefinedQuantiles.Standard };

                // The dropdown shows eleven items in the listed order: five equal splits, then
                // five tail pairs, then Standard. It reads fields from Part15 and Part16, so those
                // must run first.
                this._120160 = new DropdownDefinition
                {
                    VariableId = 120160,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new[]
                    {
                        this._120162,
                        this._120164,
                        this._120166,
                        this._120168,
                        this._120170,
                        this._120172,
                        this._120174,
                        this._120176,
                        this._120178,
                        this._120180,
                        this._120182
                    },
                    ValueBinding = "Quantiles"
                };

                // Puts the Quantiles checkbox and its dropdown on one row, 10 apart and indented
                // by 10. This is the only layout in this file with ShowErrorsAfter set to true.
                this._120154 = new HorizontalLayoutDefinition
                {
                    VariableId = 120154,
                    Controls = new ElementDefinition[]
                    {
                        this._120156,
                        this._120160
                    },
                    Gap = 10,
                    LeftMargin = 10,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                // Small spacer placed between the option groups and the button row.
                this._120184 = new SeparatorDefinition { VariableId = 120184, Size = SeparatorDefinition.Sizes.Small, Rule = false };
                // The button is only created here; Part18 places it in a right-aligned row.
                this._120190 = new ButtonDefinition { VariableId = 120190, Label = "Save as Defaults" };
            }

            /// <summary>
            /// Wraps the button in layouts, adds a ruled separator, and starts the dot plot section
            /// with its checkbox.
            /// </summary>
            internal void Part18()
            {
                // Right-aligns the single button, which must already exist from Part17.
                this._120188 = new HorizontalRightAlignLayoutDefinition
                {
                    VariableId = 120188,
                    Controls = new ElementDefinition[]
                    {
                        this._120190
                    },
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Wraps the button row in a vertical layout that holds only that one row.
                this._120186 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                    {
                        this._120188
                    },
                    VariableId = 120186,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Tall separator with a rule. It is the only separator in this file with Rule set
                // to true, so it visibly divides the statistics options from the plot options.
                this._120192 = new SeparatorDefinition { VariableId = 120192, Size = SeparatorDefinition.Sizes.Tall, Rule = true };

                // ui - dot plot
                this._120198 = new FormattedStringDefinition { StringOnly = "Plot the observed values." };
                // Binds to DotPlot; the dot plot options group in Part21 uses the same binding
                // name.
                this._120196 = new CheckBoxDefinition { Label = "Dot plot", SuperTip = this._120198, ValueBinding = "DotPlot", VariableId = 120196 };
            }

            /// <summary>
            /// Creates the first two layout items for the dot plot and the tooltip text for the
            /// third.
            /// </summary>
            internal void Part19()
            {
                // dot plot layouts
                this._120206 = new FormattedStringDefinition { StringOnly = "Randomly space the points to avoid overlapping points." };
                // Image names an icon shown with the item, and _enumValue maps the item to a
                // Layouts member.
                this._120204 = new DropdownDefinition.Item { Label = "Jitter", SuperTip = this._120206, Image = "DotJitter", _enumValue = Layouts.Jitter };
                this._120210 = new FormattedStringDefinition { StringOnly = "Align the points." };
                this._120208 = new DropdownDefinition.Item { Label = "Align", SuperTip = this._120210, Image = "DotAlign", _enumValue = Layouts.Align };
                // This tooltip is consumed by the Spread item in Part20, so Part19 must run before
                // it.
                this._120214 = new FormattedStringDefinition { StringOnly = "Spread the data uniformly to avoid overlapping points." };
            }

            /// <summary>
            /// Completes the Spread item, builds the Layout dropdown and creates the marker-style
            /// checkbox.
            /// </summary>
            internal void Part20()
            {
                // SuperTip takes _120214, which Part19 assigned.
                this._120212 = new DropdownDefinition.Item { Label = "Spread", SuperTip = this._120214, Image = "DotSpread", _enumValue = Layouts.Spread };

                this._120216 = new FormattedStringDefinition { StringOnly = "Layout of the points on the dot plot." };
                // Three choices, Jitter, Align and Spread, bound to Layout. Item order here is
                // display order.
                this._120202 = new DropdownDefinition
                {
                    VariableId = 120202,
                    Label = "Layout",
                    SuperTip = this._120216,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new[]
                    {
                        this._120204,
                        this._120208,
                        this._120212
                    },
                    ValueBinding = "Layout"
                };

                // Tooltip text is assigned before the checkbox that references it, as elsewhere in
                // this file.
                this._120220 = new FormattedStringDefinition { StringOnly = "Set the color / symbol of data point markers on the dot plot." };
                this._120218 = new CheckBoxDefinition { Label = "Vary marker color / symbol", SuperTip = this._120220, ValueBinding = "ShowStyleBy", VariableId = 120218 };
            }

            /// <summary>
            /// Creates the label-points checkbox and groups the three dot plot options into an
            /// indented vertical layout. It also sets the tooltip text for the mean plot section.
            /// </summary>
            internal void Part21()
            {
                // The tooltip describes the fallback: a point uses its case label when one is set,
                // otherwise its observed value.
                this._120224 = new FormattedStringDefinition { StringOnly = "Label the points on the dot plot using the case label, if set, otherwise the observed value." };
                this._120222 = new CheckBoxDefinition { Label = "Label points", SuperTip = this._120224, ValueBinding = "LabelObservations", VariableId = 120222 };

                // Shares the DotPlot binding with the checkbox from Part18 and is indented by 80
                // under it. It lists the dropdown and both checkboxes, which must be built first.
                this._120200 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                    {
                        this._120202,
                        this._120218,
                        this._120222
                    },
                    ValueBinding = "DotPlot",
                    VariableId = 120200,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Medium spacer after the dot plot group.
                this._120226 = new SeparatorDefinition { VariableId = 120226, Size = SeparatorDefinition.Sizes.Medium, Rule = false };

                // ui - mean plot
                this._120230 = new FormattedStringDefinition { StringOnly = "Plot the mean and standard deviation of the distribution." };
            }

            /// <summary>
            /// Builds the SD count dropdown and the vertical layout holding the mean plot's error
            /// options, then starts the mean-as-dot tooltip.
            /// </summary>
            internal void Part25()
            {
                // sd dropdown
                this._120266 = new FormattedStringDefinition { StringOnly = "Number of standard deviations for error bar / band." };

                // The items are taken from _120260, _120262 and _120264, which must already be
                // assigned when this runs.
                this._120258 = new DropdownDefinition
                {
                    VariableId = 120258,
                    Label = "SDs",
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    SuperTip = this._120266,
                    Items = new[]
                    {
                        this._120260,
                        this._120262,
                        this._120264
                    },
                    ValueBinding = "SDs"
                };

                // Small spacer that ends the SD group inside the layout below.
                this._120268 = new SeparatorDefinition { VariableId = 120268, Size = SeparatorDefinition.Sizes.Small, Rule = false };

                // Indented by 205, deeper than the 80 of the section groups, so it sits nested
                // under another option. It lists the SD dropdown built just above.
                this._120250 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                    {
                        this._120252,
                        this._120256,
                        this._120258,
                        this._120268
                    },
                    VariableId = 120250,
                    LeftMargin = 205,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // mean - dot
                this._120274 = new FormattedStringDefinition { StringOnly = "Plot the mean as a dot." };
            }

            /// <summary>
            /// Assembles the mean plot group and starts the box plot section.
            /// </summary>
            internal void Part29()
            {
                // Bound to MeanPlot and indented by 80, like the dot plot group. It includes
                // _120250 from Part25, so Part25 must run before this.
                this._120232 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                    {
                        this._120234,
                        this._120250,
                        this._120270
                    },
                    ValueBinding = "MeanPlot",
                    VariableId = 120232,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Medium spacer between the mean plot and box plot sections.
                this._120302 = new SeparatorDefinition { VariableId = 120302, Size = SeparatorDefinition.Sizes.Medium, Rule = false };

                // ui - box plot
                this._120306 = new FormattedStringDefinition { StringOnly = "Plot the 5-number summary of the distribution." };
                // Box plot toggle bound to BoxPlot.
                this._120304 = new CheckBoxDefinition { Label = "Box plot", SuperTip = this._120306, ValueBinding = "BoxPlot", VariableId = 120304 };
                // Tooltip text describing the box, the whiskers and the end caps.
                this._120314 = new FormattedStringDefinition { StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers with end caps." };
            }

            /// <summary>
            /// Builds the box plot type dropdown, the confidence-interval input and a trailing
            /// spacer.
            /// </summary>
            internal void Part31()
            {
                // Tooltip for the Plot dropdown below.
                this._120324 = new FormattedStringDefinition { StringOnly = "Type of box plot." };
                // Chooses among three box plot type items and binds the choice to Type.
                this._120310 = new DropdownDefinition
                {
                    VariableId = 120310,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new[]
                    {
                        this._120312,
                        this._120316,
                        this._120320
                    },
                    Label = "Plot",
                    SuperTip = this._120324,
                    ValueBinding = "Type"
                };

                this._120330 = new FormattedStringDefinition { StringOnly = "Optional. Plot a confidence interval for the median as a notch on the box." };
                // Numeric input formatted as a percentage, 50 wide, bound to ConfidenceLevel. Its
                // tooltip marks the input as optional.
                this._120328 = new EditNumericDefinition
                {
                    VariableId = 120328,
                    NumberType = N.Percentage,
                    Label = "Confidence interval",
                    SuperTip = this._120330,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };

                // Small spacer after the confidence-interval input.
                this._120332 = new SeparatorDefinition { VariableId = 120332, Size = SeparatorDefinition.Sizes.Small, Rule = false };
            }

            /// <summary>
            /// Builds a second set of quantile items with the same labels and enum values as
            /// Part15. Each one comes from its own new call, so no item object is shared with the
            /// first quantile dropdown.
            /// </summary>
            internal void Part32()
            {
                this._120336 = new DropdownDefinition.Item { Label = "Tertiles", _enumValue = PreDefinedQuantiles.Tertiles };
                this._120338 = new DropdownDefinition.Item { Label = "Quartiles", _enumValue = PreDefinedQuantiles.Quartiles };
                this._120340 = new DropdownDefinition.Item { Label = "Quintiles", _enumValue = PreDefinedQuantiles.Quintiles };
                this._120342 = new DropdownDefinition.Item { Label = "Sextiles", _enumValue = PreDefinedQuantiles.Sextiles };
                this._120344 = new DropdownDefinition.Item { Label = "Deciles", _enumValue = PreDefinedQuantiles.Deciles };
            }
        }
    }
}
