/*
 * Builds part of a dialog's layout as a tree of UI element definitions. The pieces are the
 * measuring-interval grid with its filter choice, the correlation checkbox, the scatter plot
 * options group and the start of the difference plot options. Each PartN method creates
 * definitions and stores them in builder fields, and later steps read those fields back to fill
 * the Controls, Items or SuperTip of enclosing elements. So the steps have an order: a field read
 * before it is assigned is still null and would go into the parent's array as null. Each element's
 * VariableId equals the number in its field name.
 */
#region NameSpaces


#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the measuring-interval grid and the "Filter on" radio pair. It also creates
            /// the tooltip text that the checkbox in Part9 takes. The grid's six column definitions
            /// are read from fields, so they must already be assigned when this runs.
            /// </summary>
            internal void Part8()
            {
                // MaxItems is int.MaxValue (2147483647), so the grid sets no practical cap on
                // rows. AllowRemove is true but AllowRemoveAll is false. Height 0 is paired with a
                // MaxHeight of 188. The grid binds to "_Analyses", and AlwaysSelection is set
                // while the selection stays visible even without focus.
                var ret_80074 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition
                {
                    ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[] { _80076, _80078, _80080, _80082, _80084, _80086 },
                    Height = 0,
                    MaxHeight = 188,
                    HeightScale = (IxmeRa.UI.Windows.XML.Elements.HeightScale)0,
                    AllowAdd = true,
                    DeleteRemovesRow = false,
                    AllowRemove = true,
                    AllowRemoveAll = false,
                    MaxItems = 2147483647,
                    Label = "Measuring interval(s)",
                    SuperTip = _80088,
                    ValueBinding = "_Analyses",
                    VariableId = 80074,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = true
                };

                // Stored in the field because Part9 places _80074 in the "TasksQuantitative"
                // vertical layout. If this is skipped, that layout gets a null child.
                this._80074 = ret_80074;

                // The radio buttons carry no ValueBinding of their own. The only binding for this
                // choice is "FilterOn" on the enclosing horizontal layout built below.
                var ret_80092 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 80092,
                    Label = "X method"
                };

                this._80092 = ret_80092;

                var ret_80094 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 80094,
                    Label = "Mean of methods"
                };

                this._80094 = ret_80094;

                // Groups the two radio buttons, in the order "X method" then "Mean of methods",
                // under the "Filter on" label. It also binds the group to "FilterOn" and indents
                // it with a left margin of 55.
                var ret_80090 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 80090,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80092, _80094 },
                    Label = "Filter on",
                    ValueBinding = "FilterOn",
                    LeftMargin = 55,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                this._80090 = ret_80090;
                // Creates the tooltip for the "Show points outside interval" checkbox ahead of
                // time. Part9 reads _80098 when building that checkbox, so this assignment must
                // come first.
                _80098 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot data points that lie outside the measuring interval." };
            }
            internal void Part9()
            {
                // Finishes the measuring-interval block and then the whole quantitative panel. It
                // also prepares the correlation checkbox, whose tooltip is built just before it.
                var ret_80096 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Show points outside interval",
                    SuperTip = _80098,
                    ValueBinding = "ShowDataOutsideInterval",
                    VariableId = 80096
                };

                this._80096 = ret_80096;

                // Collects _80072, the grid, the filter layout and the outside-interval checkbox,
                // in that order, under the "TasksQuantitative" binding. Everything in this list
                // must be assigned before this line, including the checkbox stored just above.
                var ret_80070 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80072, _80074, _80090, _80096 },
                    ValueBinding = "TasksQuantitative",
                    VariableId = 80070,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                this._80070 = ret_80070;

                // Top-level fixed panel, with the quantitative layout _80070 as its last child. It
                // has to be built after _80070 is stored, because the array copies the field value
                // at this point.
                var ret_80004 = new IxmeRa.UI.Windows.XML.Elements.FixedPanelDefinition
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80006, _80010, _80024, _80042, _80050, _80070 },
                    VariableId = 80004,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                this._80004 = ret_80004;
                // The two "\r\n" pairs put a blank line between the description and the note in
                // the tooltip.
                _80108 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Show the correlation coefficient – a measure of the strength of the linear relationship between two methods.\r\n\r\nNote: Do not use as a measure of agreement between two methods." };

                var ret_80106 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Correlation coefficient",
                    SuperTip = _80108,
                    ValueBinding = "ShowCorrelation",
                    VariableId = 80106
                };

                this._80106 = ret_80106;
            }
            /// <summary>
            /// Starts the scatter plot section with a separator and the "Scatter plot" checkbox. It
            /// then adds the first separator of the options group and the tooltip for the
            /// identity-line checkbox built in Part11.
            /// </summary>
            internal void Part10()
            {
                // Uses separator size 2, the same size as the separator that closes the scatter
                // section in Part17. The separators inside the options group use size 0.
                var ret_80110 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition { VariableId = 80110, Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)2, Rule = false };

                this._80110 = ret_80110;
                _80114 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the measured values of the two methods against each other." };

                // The checkbox binds to "ScatterPlot", the same binding name that Part17 gives the
                // vertical layout holding all scatter plot options.
                var ret_80112 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Scatter plot",
                    SuperTip = _80114,
                    ValueBinding = "ScatterPlot",
                    VariableId = 80112
                };

                this._80112 = ret_80112;
                // Becomes the first child of the scatter options layout _80116 built in Part17.
                var ret_80118 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition { VariableId = 80118, Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)0, Rule = false };

                this._80118 = ret_80118;
                _80122 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the identity line y=x." };
            }
            internal void Part11()
            {
                // Builds the identity-line and allowable-difference checkboxes and the "Absolute"
                // numeric field. Each tooltip is created right before the control that references
                // it.
                var ret_80120 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Identity line",
                    SuperTip = _80122,
                    ValueBinding = "ShowIdentity",
                    VariableId = 80120
                };

                this._80120 = ret_80120;
                _80126 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the allowable difference band." };

                var ret_80124 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Allowable difference band",
                    SuperTip = _80126,
                    ValueBinding = "ShowAllowableDifference",
                    VariableId = 80124
                };

                this._80124 = ret_80124;
                _80132 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Allowable difference in absolute measurement units." };

                // Accepts no negative values and is 50 wide. Its NumberType is 1, while the
                // "Relative" field in Part12 uses NumberType 2.
                var ret_80130 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
                {
                    VariableId = 80130,
                    NumberType = (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)1,
                    AllowNegative = false,
                    Label = "Absolute",
                    SuperTip = _80132,
                    Width = 50,
                    ValueBinding = "Absolute"
                };

                this._80130 = ret_80130;
            }
            /// <summary>
            /// Finishes the absolute/relative pair and its layout. It then starts the "Around"
            /// dropdown by creating its first item and that item's tooltip.
            /// </summary>
            internal void Part12()
            {
                _80136 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Allowable difference in relative units." };

                var ret_80134 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
                {
                    VariableId = 80134,
                    NumberType = (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)2,
                    AllowNegative = false,
                    Label = "Relative",
                    SuperTip = _80136,
                    Width = 50,
                    ValueBinding = "Relative"
                };

                this._80134 = ret_80134;

                // The two numeric fields bind to "Absolute" and "Relative", and the layout around
                // them binds to "Goals.Goal". It has a gap of 4 and a left margin of 120, the same
                // margin as the "Around" row built in Part13.
                var ret_80128 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 80128,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80130, _80134 },
                    ValueBinding = "Goals.Goal",
                    Gap = 4,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                this._80128 = ret_80128;
                _80144 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Draw the band around the identity line y=x." };
                // Pairs the label "Identity line" with AllowableDifferenceCentres.Identity. Part13
                // lists it first in the dropdown's Items, ahead of the Fit item.
                _80142 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Identity line",
                    SuperTip = _80144,
                    _enumValue = IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask.AllowableDifferenceCentres.Identity
                };
            }
            /// <summary>
            /// Creates the "Fit line" dropdown item and the dropdown's own tooltip, then the
            /// "Around" dropdown itself. It wraps the dropdown in a one-control horizontal layout.
            /// </summary>
            internal void Part13()
            {
                _80148 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Draw the band around the fitted regression line." };
                _80146 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Fit line",
                    SuperTip = _80148,
                    _enumValue = IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask.AllowableDifferenceCentres.Fit
                };
                _80150 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Line to draw the allowable difference band around." };

                // Items are read from _80142 (set in Part12) and _80146 (set just above). The
                // choice binds to "AllowableDifferenceAround".
                var ret_80140 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                {
                    VariableId = 80140,
                    ItemSize = (IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes)0,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] { _80142, _80146 },
                    Label = "Around",
                    SuperTip = _80150,
                    ValueBinding = "AllowableDifferenceAround"
                };

                this._80140 = ret_80140;

                // Holds only the dropdown. It exists so that the dropdown sits at the same left
                // margin of 120 as the absolute/relative row.
                var ret_80138 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 80138,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80140 },
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                this._80138 = ret_80138;
            }
            /// <summary>
            /// Adds a separator and the "Label points" checkbox. It then adds the "All" radio
            /// button, each with a tooltip created just before it.
            /// </summary>
            internal void Part14()
            {
                var ret_80152 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition { VariableId = 80152, Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)0, Rule = false };

                this._80152 = ret_80152;
                _80158 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Label the points on the control chart." };

                var ret_80156 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Label points",
                    SuperTip = _80158,
                    ValueBinding = "ShowLabels",
                    VariableId = 80156
                };

                this._80156 = ret_80156;
                _80162 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Label all points." };

                // Has no binding of its own. It is grouped with the checkbox and the second radio
                // button under the "Label" binding in Part15.
                var ret_80160 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 80160,
                    Label = "All",
                    SuperTip = _80162
                };

                this._80160 = ret_80160;
            }
            internal void Part15()
            {
                // Completes the labelling row and builds the "Vary marker color / symbol by group"
                // checkbox.
                _80166 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Label points of additional groups not part of the fit only." };

                var ret_80164 = new IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 80164,
                    Label = "Additional groups only",
                    SuperTip = _80166
                };

                this._80164 = ret_80164;

                // Puts the "Label points" checkbox and the radio buttons "All" and "Additional
                // groups only", in that order, into one row with a gap of 5. The row binds to
                // "Label".
                var ret_80154 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 80154,
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80156, _80160, _80164 },
                    ValueBinding = "Label",
                    Gap = 5,
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                this._80154 = ret_80154;
                _80170 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Set the color / symbol of data point markers on the scatter plot." };

                var ret_80168 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Vary marker color / symbol by group",
                    SuperTip = _80170,
                    ValueBinding = "ShowStyleBy",
                    VariableId = 80168
                };

                this._80168 = ret_80168;
            }
            /// <summary>
            /// Builds the separator and "Fit line" checkbox for the fit subgroup. It adds the
            /// separator that opens the extrapolation subgroup and creates the tooltip that
            /// Part17's extrapolate checkbox takes.
            /// </summary>
            internal void Part16()
            {
                var ret_80174 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition { VariableId = 80174, Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)0, Rule = false };

                this._80174 = ret_80174;
                _80178 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the fitted regression line." };

                var ret_80176 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Fit line",
                    SuperTip = _80178,
                    ValueBinding = "ShowFit",
                    VariableId = 80176
                };

                this._80176 = ret_80176;
                var ret_80182 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition { VariableId = 80182, Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)0, Rule = false };

                this._80182 = ret_80182;
                _80186 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Extrapolate the lines and bands to/beyond the measuring interval." };
            }
            /// <summary>
            /// Closes the scatter section by nesting its layouts from the inside out. First it
            /// builds the extrapolation layout, then the fit layout that contains it, then the full
            /// options layout that contains both. It ends by adding the separator that follows the
            /// section.
            /// </summary>
            internal void Part17()
            {
                var ret_80184 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Extrapolate to/beyond interval",
                    SuperTip = _80186,
                    ValueBinding = "Extrapolate",
                    VariableId = 80184
                };

                this._80184 = ret_80184;

                // Innermost layout: the separator from Part16 and the extrapolate checkbox just
                // stored.
                var ret_80180 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80182, _80184 },
                    VariableId = 80180,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                this._80180 = ret_80180;

                // Holds the fit separator, the "Fit line" checkbox and the extrapolation layout.
                // It must be built after _80180 is stored so that the nested layout is not null.
                var ret_80172 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80174, _80176, _80180 },
                    VariableId = 80172,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                this._80172 = ret_80172;

                // Gathers the nine scatter plot option elements from Part10 through this method,
                // in display order. It binds them under "ScatterPlot" and indents them by 30.
                var ret_80116 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] { _80118, _80120, _80124, _80128, _80138, _80152, _80154, _80168, _80172 },
                    ValueBinding = "ScatterPlot",
                    VariableId = 80116,
                    LeftMargin = 30,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                this._80116 = ret_80116;
                var ret_80188 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition { VariableId = 80188, Size = (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)2, Rule = false };

                this._80188 = ret_80188;
            }
            /// <summary>
            /// Starts the difference plot section with its checkbox. It then creates the first
            /// y-axis dropdown item and the tooltip for the next item.
            /// </summary>
            internal void Part18()
            {
                _80192 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Plot the differences between the measured values of the two methods." };

                // Binds to "DifferencePlot", in the same way the scatter section's checkbox binds
                // to "ScatterPlot".
                var ret_80190 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Difference plot",
                    SuperTip = _80192,
                    ValueBinding = "DifferencePlot",
                    VariableId = 80190
                };

                this._80190 = ret_80190;
                _80200 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Difference between the two methods." };
                // Pairs the label "Difference" with DifferencePlotTask.YAxes.Difference, using the
                // same Label/SuperTip/_enumValue pattern as the scatter plot "Around" items.
                _80198 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Difference",
                    SuperTip = _80200,
                    _enumValue = IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.YAxes.Difference
                };
                // Stored ahead of use. The tooltip describes the relative-difference option and is
                // read from _80204 by whichever item definition references it after this step.
                _80204 = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly = "Difference between the two methods relative to the reference method or the average of both methods." };
            }
        }
    }
}
