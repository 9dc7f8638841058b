/*
 * Builds, in stages, the definition tree for a reference-interval analysis dialog. Each PartN
 * method creates element definitions and stores them in fields whose names match their VariableId.
 * Later parts read those fields to nest elements into layouts and panels. The stages therefore
 * have to run in ascending order: an element must be stored before any container or SuperTip use
 * reads it. The tree covers the variable selection panel, the descriptive-statistics checkboxes
 * and the per-plot option groups.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Statistics.Plots;
using static IxmeRa.Statistics.Plots.UnivariatePlot;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the top of the input panel: a button row, the Y variable dropdown and its
            /// tip. It also prepares the factors tip that Part1 attaches to the factors list.
            /// </summary>
            internal void Part0()
            {
                // Its VariableId repeats the digits of the field name, a pattern kept for every
                // element in this builder.
                this._110008 = new ButtonDefinition() { VariableId = 110008 };
                // The button is wrapped in a single-control horizontal row. ShowErrorsAfter is
                // true here and false on the other layouts, which appears to let validation
                // messages for this row show after it.
                this._110006 = new HorizontalLayoutDefinition()
                {
                    Controls = new ElementDefinition[] { this._110008 },
                    VariableId = 110006,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // A tip is stored before the control that uses it, because the control's
                // initializer reads the field directly.
                this._110014 = new FormattedStringDefinition() { StringOnly = "Variable to analyse." };
                // ValueBinding "Y" ties the dropdown to the bound model's Y value. Group "1" is
                // shared with the factors list built in Part1.
                this._110012 = new VariableDropdownDefinition()
                {
                    Group = "1",
                    AllowChangeType = true,
                    Label = "Y",
                    SuperTip = this._110014,
                    ValueBinding = "Y",
                    VariableId = 110012,
                };
                // Created here but first read in Part1 as the SuperTip of the factors list, which
                // is one reason Part0 must run before Part1.
                this._110018 = new FormattedStringDefinition() { StringOnly = "Optional. Explanatory categorical variable(s) that partition the reference individuals into subgroups." };
            }

            /// <summary>
            /// Builds the factors list and the partitions grid, including the grid's two column
            /// definitions and its tip.
            /// </summary>
            internal void Part1()
            {
                // The list has a fixed height of 60, so it does not grow with the number of
                // variables. It shows checkboxes for choosing several factors, bound to "Xs".
                this._110016 = new VariablesListDefinition()
                {
                    Group = "1",
                    Height = 60,
                    HeightScale = HeightScale.Fixed,
                    ShowCheckboxes = true,
                    AllowChangeType = true,
                    ShadeUnselectable = true,
                    Label = "Factors (optional)",
                    SuperTip = this._110018,
                    ValueBinding = "Xs",
                    VariableId = 110016
                };
                // The first grid column shows text bound to each row's "CodingsName".
                GridDefinition.TextGridColumnDefinition textGridColumnDefinition1 = new GridDefinition.TextGridColumnDefinition();
                textGridColumnDefinition1.VariableId = 110022;
                // The braces appear to mark a placeholder to be filled at run time rather than
                // literal text.
                textGridColumnDefinition1.Title = "{XLabels}";
                textGridColumnDefinition1.Fixed = false;
                textGridColumnDefinition1.Required = false;
                textGridColumnDefinition1.Width = 0;
                textGridColumnDefinition1.MinWidth = 20;
                // The cast turns byte.MaxValue into 255, so text entries are limited to 255
                // characters.
                textGridColumnDefinition1.MaxLength = (int)byte.MaxValue;
                textGridColumnDefinition1.FillWeight = 0;
                textGridColumnDefinition1.AllowNegative = true;
                // Value names the row member this column shows and edits.
                textGridColumnDefinition1.Value = "CodingsName";
                textGridColumnDefinition1.ReadOnly = false;
                textGridColumnDefinition1.Type = GridDefinition.GridColumnDefinition.Types.Text;
                this._110022 = textGridColumnDefinition1;
                // The second column is a checkbox bound to each row's "Show", so the user can pick
                // which groups get reference intervals. Select-all is turned off.
                GridDefinition.CheckboxGridColumnDefinition gridColumnDefinition1 = new GridDefinition.CheckboxGridColumnDefinition();
                gridColumnDefinition1.VariableId = 110024;
                gridColumnDefinition1.AllowSelectAll = false;
                // The title is left empty, and the column is fixed at a narrow width of 30.
                gridColumnDefinition1.Title = "";
                gridColumnDefinition1.Fixed = false;
                gridColumnDefinition1.Required = false;
                // Unlike the text column, which has Width 0 and FillWeight 0, this column asks for
                // an explicit width.
                gridColumnDefinition1.Width = 30;
                gridColumnDefinition1.MinWidth = 20;
                gridColumnDefinition1.MaxLength = (int)byte.MaxValue;
                gridColumnDefinition1.FillWeight = 0;
                gridColumnDefinition1.AllowNegative = true;
                // Each row's "Show" value decides whether that partition is included.
                gridColumnDefinition1.Value = "Show";
                gridColumnDefinition1.ReadOnly = false;
                gridColumnDefinition1.Type = GridDefinition.GridColumnDefinition.Types.Checkbox;
                this._110024 = gridColumnDefinition1;
                this._110026 = new FormattedStringDefinition() { StringOnly = "Groups to define reference intervals for." };
                // The grid's rows come from "_Analyses". Because AllowAdd and AllowRemove are
                // false, the user cannot add or delete single rows. AllowRemoveAll is still on.
                // MaxItems is int.MaxValue, so the row count has no practical cap. Height 0 with a
                // fixed scale and a MaxHeight of 188 limits how tall the grid can get.
                this._110020 = new GridDefinition()
                {
                    ColumnsDefinition = new GridDefinition.GridColumnDefinition[] { this._110022, this._110024 },
                    Height = 0,
                    MaxHeight = 188,
                    HeightScale = HeightScale.Fixed,
                    AllowAdd = false,
                    DeleteRemovesRow = false,
                    AllowRemove = false,
                    AllowRemoveAll = true,
                    MaxItems = int.MaxValue,
                    Label = "Partitions",
                    SuperTip = this._110026,
                    ValueBinding = "_Analyses",
                    VariableId = 110020,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = true
                };
            }

            /// <summary>
            /// Assembles the input panel from the elements built in Part0 and Part1. It then starts
            /// the descriptive-statistics section.
            /// </summary>
            internal void Part2()
            {
                // The control order here is the top-to-bottom order shown: Y, then factors, then
                // partitions.
                this._110010 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[] { this._110012, this._110016, this._110020 },
                    VariableId = 110010,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The fixed panel stacks the button row above the variable layout. Both fields
                // must already be set, or the array would capture whatever they held at this
                // point.
                this._110004 = new FixedPanelDefinition()
                {
                    Controls = new ElementDefinition[] { this._110006, this._110010 },
                    VariableId = 110004,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The tip names the statistics the moments option shows.
                this._110036 = new FormattedStringDefinition() { StringOnly = "Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis." };
                this._110034 = new CheckBoxDefinition()
                {
                    Label = "Mean and central moments",
                    SuperTip = this._110036,
                    ValueBinding = "ShowMoments",
                    VariableId = 110034
                };
                // A small separator with no rule divides the two statistics checkboxes without a
                // visible line.
                this._110038 = new SeparatorDefinition()
                {
                    VariableId = 110038,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
            }

            /// <summary>
            /// Finishes the statistics group and opens the plotting section with a ruled separator.
            /// It also prepares the dot-plot tip used in Part4.
            /// </summary>
            internal void Part3()
            {
                this._110042 = new FormattedStringDefinition() { StringOnly = "Show descriptive statistics – minimum, maximum, median, and quartiles." };
                this._110040 = new CheckBoxDefinition()
                {
                    Label = "Median and quartiles",
                    SuperTip = this._110042,
                    ValueBinding = "ShowMedianQuartiles",
                    VariableId = 110040
                };
                // A left margin of 10 indents the statistics checkboxes under their section, the
                // same indent used later for the plot section.
                this._110032 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[] { this._110034, this._110038, this._110040 },
                    VariableId = 110032,
                    LeftMargin = 10,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // An extra-large separator with a visible rule marks the boundary between major
                // sections. The same pattern appears again before the histogram.
                this._110044 = new SeparatorDefinition()
                {
                    VariableId = 110044,
                    Size = SeparatorDefinition.Sizes.ExtraLarge,
                    Rule = true
                };
                // Created here but read in Part4 by the dot-plot checkbox.
                this._110050 = new FormattedStringDefinition() { StringOnly = "Plot the observed values." };
            }

            /// <summary>
            /// Creates the dot-plot checkbox and the first two layout choices for its dropdown.
            /// </summary>
            internal void Part4()
            {
                this._110048 = new CheckBoxDefinition()
                {
                    Label = "Dot plot",
                    SuperTip = this._110050,
                    ValueBinding = "DotPlot",
                    VariableId = 110048
                };
                this._110058 = new FormattedStringDefinition() { StringOnly = "Randomly space the points to avoid overlapping points." };
                // Each dropdown item carries an enum value through _enumValue. Choosing the item
                // sets the bound "Layout" to that DotPlot.Layouts value, shown with the named
                // image.
                this._110056 = new DropdownDefinition.Item()
                {
                    Label = "Jitter",
                    SuperTip = this._110058,
                    Image = "DotJitter",
                    _enumValue = DotPlot.Layouts.Jitter
                };
                this._110062 = new FormattedStringDefinition() { StringOnly = "Align the points." };
                this._110060 = new DropdownDefinition.Item()
                {
                    Label = "Align",
                    SuperTip = this._110062,
                    Image = "DotAlign",
                    _enumValue = DotPlot.Layouts.Align
                };
            }

            /// <summary>
            /// Adds the third dot layout choice and the dropdown that holds all three. It also
            /// prepares the label-points tip used in Part6.
            /// </summary>
            internal void Part5()
            {
                this._110066 = new FormattedStringDefinition() { StringOnly = "Spread the data uniformly to avoid overlapping points." };
                this._110064 = new DropdownDefinition.Item()
                {
                    Label = "Spread",
                    SuperTip = this._110066,
                    Image = "DotSpread",
                    _enumValue = DotPlot.Layouts.Spread
                };
                this._110068 = new FormattedStringDefinition() { StringOnly = "Layout of the points on the dot plot." };
                // The items are listed in array order: Jitter, Align, Spread. The dropdown must be
                // built after all three item fields are set.
                this._110054 = new DropdownDefinition()
                {
                    VariableId = 110054,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { this._110056, this._110060, this._110064 },
                    Label = "Layout",
                    SuperTip = this._110068,
                    ValueBinding = "Layout"
                };
                // Read by the label-points checkbox created in Part6.
                this._110072 = new FormattedStringDefinition() { StringOnly = "Label the points on the dot plot using the case label, if set, otherwise the observed value." };
            }

            /// <summary>
            /// Groups the dot-plot options under the dot-plot checkbox, then adds the mean-plot
            /// checkbox.
            /// </summary>
            internal void Part6()
            {
                this._110070 = new CheckBoxDefinition()
                {
                    Label = "Label points",
                    SuperTip = this._110072,
                    ValueBinding = "LabelObservations",
                    VariableId = 110070
                };
                // This layout has the same binding, "DotPlot", as the dot-plot checkbox. That ties
                // the option group to the checkbox's value. The margin of 80 indents the options
                // under it.
                this._110052 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[] { this._110054, this._110070 },
                    ValueBinding = "DotPlot",
                    VariableId = 110052,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // A medium separator with no rule spaces one plot type from the next inside the
                // plot section.
                this._110074 = new SeparatorDefinition()
                {
                    VariableId = 110074,
                    Size = SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };
                this._110078 = new FormattedStringDefinition() { StringOnly = "Plot the mean and standard deviation of the distribution." };
                this._110076 = new CheckBoxDefinition()
                {
                    Label = "Mean plot",
                    SuperTip = this._110078,
                    ValueBinding = "MeanPlot",
                    VariableId = 110076
                };
            }

            /// <summary>
            /// Completes the box-plot option group, then assembles the whole univariate plot
            /// section from groups built in earlier parts.
            /// </summary>
            internal void Part14()
            {
                this._110150 = new CheckBoxDefinition()
                {
                    Label = "Label possible outlier points",
                    SuperTip = this._110152,
                    ValueBinding = "LabelPossibleOutliers",
                    VariableId = 110150
                };
                // This option group is bound to "BoxPlot" and indented by 80, the same way the
                // dot-plot options are tied and indented.
                this._110134 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[] { this._110136, this._110148, this._110150 },
                    ValueBinding = "BoxPlot",
                    VariableId = 110134,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The section lists the dot plot, its options, a separator, the mean plot and the
                // later groups, ending with the box-plot group. It is built last, after every
                // field in the array. If _110134 were still unset, the array would capture that
                // value.
                this._110046 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[] { this._110048, this._110052, this._110074, this._110076, this._110080, this._110128, this._110130, this._110134 },
                    ValueBinding = "UnivariatePlot",
                    VariableId = 110046,
                    LeftMargin = 10,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // A ruled extra-large separator divides the univariate plots from the histogram
                // options.
                this._110154 = new SeparatorDefinition()
                {
                    VariableId = 110154,
                    Size = SeparatorDefinition.Sizes.ExtraLarge,
                    Rule = true
                };
                this._110160 = new FormattedStringDefinition() { StringOnly = "Plot the frequency distribution." };
            }

            /// <summary>
            /// Creates the histogram checkbox and the first two histogram type choices.
            /// </summary>
            internal void Part15()
            {
                this._110158 = new CheckBoxDefinition()
                {
                    Label = "Histogram",
                    SuperTip = this._110160,
                    ValueBinding = "FrequencyDistribution",
                    VariableId = 110158
                };
                this._110170 = new FormattedStringDefinition() { StringOnly = "Plot the frequency distribution." };
                // Histogram items map to Histogram.Types values and, unlike the dot layout items,
                // set no image.
                this._110168 = new DropdownDefinition.Item()
                {
                    Label = "Frequency",
                    SuperTip = this._110170,
                    _enumValue = Histogram.Types.Frequency
                };
                this._110174 = new FormattedStringDefinition() { StringOnly = "Plot the relative frequency distribution." };
                this._110172 = new DropdownDefinition.Item()
                {
                    Label = "Relative frequency",
                    SuperTip = this._110174,
                    _enumValue = Histogram.Types.RelativeFrequency
                };
            }

            /// <summary>
            /// Adds the remaining two histogram types and the tip for their dropdown, which Part17
            /// attaches.
            /// </summary>
            internal void Part16()
            {
                this._110178 = new FormattedStringDefinition() { StringOnly = "Plot the relative (%) frequency distribution." };
                this._110176 = new DropdownDefinition.Item()
                {
                    Label = "Relative frequency (%)",
                    SuperTip = this._110178,
                    _enumValue = Histogram.Types.PercentFrequency
                };
                this._110182 = new FormattedStringDefinition() { StringOnly = "Plot the probability density of the frequency distribution." };
                this._110180 = new DropdownDefinition.Item()
                {
                    Label = "Frequency density",
                    SuperTip = this._110182,
                    _enumValue = Histogram.Types.FrequencyDensity
                };
                this._110184 = new FormattedStringDefinition() { StringOnly = "Type of frequency distribution plot." };
            }

            /// <summary>
            /// Builds the histogram type dropdown and the label-frequencies checkbox. It also
            /// prepares a tip for the fitted normal line, read by a control created after this
            /// method.
            /// </summary>
            internal void Part17()
            {
                // There are four items in type order: frequency, relative, percent and density.
                // The selection is bound to "Type".
                this._110166 = new DropdownDefinition()
                {
                    VariableId = 110166,
                    ItemSize = DropdownDefinition.ItemSizes.Normal,
                    Items = new DropdownDefinition.Item[] { this._110168, this._110172, this._110176, this._110180 },
                    Label = "Plot",
                    SuperTip = this._110184,
                    ValueBinding = "Type"
                };
                this._110188 = new FormattedStringDefinition() { StringOnly = "Label the frequencies in the frequency distribution plot." };
                this._110186 = new CheckBoxDefinition()
                {
                    Label = "Label frequencies",
                    SuperTip = this._110188,
                    ValueBinding = "LabelFrequencies",
                    VariableId = 110186
                };
                this._110190 = new SeparatorDefinition()
                {
                    VariableId = 110190,
                    Size = SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };
                // Stored for use by a control built after this method, like the other tips created
                // ahead of their controls.
                this._110194 = new FormattedStringDefinition() { StringOnly = "Plot the fitted normal distribution as a line." };
            }
        }
    }
}
