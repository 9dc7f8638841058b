/*
 * Builds element definitions for a compare-groups dialog: it finishes the Multiple Comparisons
 * panel with mean-mean scatter plot options, then builds the whole Dispersion panel with its
 * estimator, confidence interval and hypothesis test controls. Each PartNN method creates
 * definitions and stores them in fields, and later parts pick those fields up as children,
 * tooltips or dropdown items. The methods must run in ascending order, since several parts read
 * fields that an earlier part, or code outside this file, assigns. Within a method, children and
 * tooltips are always built before the parent that lists them, so the tree is assembled bottom-up.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Linq;
using IxmeRa.UI.Windows.XML;

#endregion


namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the hypothesis-test layout and adds the scatter plot checkbox. Its last
            /// statement creates the tooltip that Part74 attaches to the first plot-type item, so
            /// Part73 must run before Part74.
            /// </summary>
            internal void Part73()
            {
                var v20730 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // The children come from fields assigned outside this file. A collection
                // initializer copies each field's value at this moment, so those fields must
                // already be set; a later assignment would not reach this array.
                v20730.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20732,
                    _20736
                };
                // Same binding name as the hypothesis-test checkbox and layout of the Dispersion
                // panel in Part80 and Part83, but this layout belongs to the multiple comparisons
                // block.
                v20730.ValueBinding = "HypothesisTest";
                v20730.VariableId = 20730;
                v20730.LeftMargin = -1;
                v20730.ShowErrorsAfter = false;
                v20730.AnchorToBottom = false;
                // Kept in a field so Part75 can list it among the children of the multiple
                // comparisons layout.
                this._20730 = v20730;
                var v20742 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                v20742.VariableId = 20742;
                v20742.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Big;
                v20742.Rule = true;
                this._20742 = v20742;
                _20746 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Plot the mean against the mean for each contrast to visualize the differences."
                };
                // Shares the binding name "MeanMeanScatterPlot" with the layout built in Part75,
                // which holds the plot type dropdown and the identity line option.
                var v20744 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                v20744.Label = "Mean-Mean scatter plot";
                v20744.SuperTip = _20746;
                v20744.ValueBinding = "MeanMeanScatterPlot";
                v20744.VariableId = 20744;
                this._20744 = v20744;
                // Built here but only used in Part74, as the tooltip of the "Mean against Mean"
                // item.
                _20754 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Plot the mean against the mean on their original scale with the difference confidence intervals as 45 degree diagonal vectors."
                };
            }

            /// <summary>
            /// Builds the plot type dropdown from two items, each tied to a value of the scatter
            /// plot task's Types enum and given its own tooltip.
            /// </summary>
            internal void Part74()
            {
                // Reads _20754 from Part73; if Part73 had not run, this item would get whatever
                // the field held then as its tooltip.
                _20752 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Mean against Mean",
                    SuperTip = _20754,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.MeanMeanScatterPlotTask.Types.MeanBased
                };
                _20758 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Plot the mean differences against the average of the means. Equivalent to a 45 degree rotation of the original mean-mean plot."
                };
                // Second choice, mapped to MeanDifference. The dropdown lists items in array
                // order, so this shows after the mean-based item.
                _20756 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Difference against Average Mean",
                    SuperTip = _20758,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.MeanMeanScatterPlotTask.Types.MeanDifference
                };
                _20760 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Type of scatter plot."
                };
                var v20750 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                v20750.VariableId = 20750;
                v20750.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                // Exactly two items; the selected item's enum value is what the "Type" binding
                // relates to.
                v20750.Items = new [] {
                    _20752,
                    _20756
                };
                v20750.Label = "Plot";
                v20750.SuperTip = _20760;
                v20750.ValueBinding = "Type";
                this._20750 = v20750;
            }

            /// <summary>
            /// Adds a small separator and the identity line checkbox, then assembles the scatter
            /// plot sub-layout and the full multiple comparisons layout.
            /// </summary>
            internal void Part75()
            {
                // Small separator with Rule false, unlike the Big ruled separators that split the
                // larger blocks in this file.
                var v20762 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                v20762.VariableId = 20762;
                v20762.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small;
                v20762.Rule = false;
                this._20762 = v20762;
                _20766 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Show the line of equality that the means are equal (difference = 0)."
                };
                var v20764 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                v20764.Label = "Identity line";
                v20764.SuperTip = _20766;
                v20764.ValueBinding = "ShowIdentity";
                v20764.VariableId = 20764;
                this._20764 = v20764;
                // Mixes the field _20750 from Part74 with the locals just built; the locals are
                // the same objects that were just stored in _20762 and _20764.
                var v20748 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                v20748.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20750,
                    v20762,
                    v20764
                };
                // Same binding name as the scatter plot checkbox _20744, which sits just before
                // this layout in the parent list.
                v20748.ValueBinding = "MeanMeanScatterPlot";
                v20748.VariableId = 20748;
                // LeftMargin 0 here, while the outer layouts in this file use -1 and the
                // Dispersion sub-layouts use 70, 120 or 130.
                v20748.LeftMargin = 0;
                v20748.ShowErrorsAfter = false;
                v20748.AnchorToBottom = false;
                this._20748 = v20748;
                var v20626 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // Ten children in display order. _20628 through _20728 are assigned outside this
                // file and the rest by Part73 to Part75, so all of those must have run first.
                v20626.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20628,
                    _20670,
                    _20714,
                    _20716,
                    _20726,
                    _20728,
                    _20730,
                    _20742,
                    _20744,
                    v20748
                };
                v20626.VariableId = 20626;
                v20626.LeftMargin = -1;
                v20626.ShowErrorsAfter = false;
                v20626.AnchorToBottom = false;
                this._20626 = v20626;
            }

            /// <summary>
            /// Wraps the multiple comparisons layout in its collapsible panel, then starts the
            /// Dispersion panel with the estimator dropdown.
            /// </summary>
            internal void Part76()
            {
                // The panel's only child is the layout from Part75, so Part75 must run before
                // this.
                var v20624 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
                v20624.Caption = "Multiple Comparisons";
                v20624.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20626
                };
                v20624.ValueBinding = "MultipleComparisons";
                v20624.VariableId = 20624;
                v20624.LeftMargin = -1;
                v20624.ShowErrorsAfter = false;
                v20624.AnchorToBottom = false;
                this._20624 = v20624;
                _20776 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimate the ratio of the population variances."
                };
                // The only estimator item. EnabledBinding ties its enabled state to the
                // "Is2Groups" binding, just as the Fisher F test item in Part80 is.
                _20774 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Variance ratio (λ)",
                    SuperTip = _20776,
                    EnabledBinding = "Is2Groups",
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.Estimators.Parametric
                };
                _20778 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimator to estimate the effect size between the parameters of the populations the samples represent."
                };
                // Shares the "Estimator" binding and the Parametric enum value with the method
                // dropdown built in Part78 and Part79.
                var v20772 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                v20772.VariableId = 20772;
                v20772.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                v20772.Items = new [] {
                    _20774
                };
                v20772.Label = "Estimator";
                v20772.SuperTip = _20778;
                v20772.ValueBinding = "Estimator";
                this._20772 = v20772;
            }

            /// <summary>
            /// Builds the ratio dropdown in its own indented layout, a small separator and the
            /// confidence level box. Part78 puts that box in a row with the bounds dropdown.
            /// </summary>
            internal void Part77()
            {
                // No Items are assigned to this dropdown in this file, unlike the estimator and
                // method dropdowns.
                var v20782 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                v20782.VariableId = 20782;
                v20782.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                v20782.Label = "Ratio";
                v20782.ValueBinding = "Comparison";
                this._20782 = v20782;
                var v20780 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                v20780.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    v20782
                };
                v20780.VariableId = 20780;
                // LeftMargin 70 sets this ratio row apart from the 120 used by the confidence
                // interval row and the method layout.
                v20780.LeftMargin = 70;
                v20780.ShowErrorsAfter = false;
                v20780.AnchorToBottom = false;
                this._20780 = v20780;
                var v20784 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                v20784.VariableId = 20784;
                v20784.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small;
                v20784.Rule = false;
                this._20784 = v20784;
                _20790 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Optional. Compute a confidence interval for the parameter."
                };
                // Bound to "ConfidenceLevel" as a plain Number type. The significance level in
                // Part83 uses the Percentage type instead.
                var v20788 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                v20788.VariableId = 20788;
                v20788.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Number;
                v20788.Label = "Confidence interval";
                v20788.SuperTip = _20790;
                v20788.Width = 50;
                v20788.ValueBinding = "ConfidenceLevel";
                this._20788 = v20788;
            }

            /// <summary>
            /// Puts the confidence level box and the bounds dropdown side by side, then builds the
            /// F-based item that Part79 uses in the method dropdown.
            /// </summary>
            internal void Part78()
            {
                _20794 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Confidence bounds to compute."
                };
                var v20792 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                v20792.VariableId = 20792;
                // Sets the string "Symbolic" as ItemLabel rather than a fixed Items array. The
                // hypotheses dropdown in Part82 does the same with its own strings.
                v20792.ItemLabel = "Symbolic";
                v20792.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                v20792.SuperTip = _20794;
                v20792.ValueBinding = "ConfidenceBounds";
                this._20792 = v20792;
                // The row reads _20788 from Part77, so Part77 must run first. Gap 2 spaces the
                // confidence box and bounds dropdown.
                var v20786 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
                v20786.VariableId = 20786;
                v20786.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20788,
                    v20792
                };
                v20786.Gap = 2;
                v20786.LeftMargin = 120;
                // The only layout in this file with ShowErrorsAfter set to true; every other
                // layout here sets it to false.
                v20786.ShowErrorsAfter = true;
                v20786.AnchorToBottom = false;
                this._20786 = v20786;
                _20802 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Compute the confidence interval using the F distribution.\r\n\r\nAssumes the populations are normally distributed. Extremely sensitive to departures from normality."
                };
                // Maps to the same Parametric value as the variance ratio item in Part76. Both
                // dropdowns bind to "Estimator", so each shows its item for the same value.
                _20800 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "F-based",
                    SuperTip = _20802,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.Estimators.Parametric
                };
            }

            /// <summary>
            /// Builds the method dropdown and its layout, then the parameter estimate layout that
            /// gathers everything from Part76 onward, and a Big ruled separator.
            /// </summary>
            internal void Part79()
            {
                _20804 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Method to use to compute the confidence interval for the parameter."
                };
                // Its single item _20800 comes from Part78.
                var v20798 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                v20798.VariableId = 20798;
                v20798.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                v20798.Items = new [] {
                    _20800
                };
                v20798.Label = "Method";
                v20798.SuperTip = _20804;
                v20798.ValueBinding = "Estimator";
                this._20798 = v20798;
                // LeftMargin 120 matches the confidence interval row, so the method dropdown lines
                // up beneath it.
                var v20796 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                v20796.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    v20798
                };
                v20796.VariableId = 20796;
                v20796.LeftMargin = 120;
                v20796.ShowErrorsAfter = false;
                v20796.AnchorToBottom = false;
                this._20796 = v20796;
                // Five children in display order: estimator, ratio layout, separator, confidence
                // row, method layout. Fields from Part76 to Part78 must be set before this runs.
                var v20770 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                v20770.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20772,
                    _20780,
                    _20784,
                    _20786,
                    v20796
                };
                // The whole estimate block is bound as one unit to "ParameterEstimate".
                v20770.ValueBinding = "ParameterEstimate";
                v20770.VariableId = 20770;
                v20770.LeftMargin = -1;
                v20770.ShowErrorsAfter = false;
                v20770.AnchorToBottom = false;
                this._20770 = v20770;
                // Divides the parameter estimate block from the hypothesis test block in the
                // Dispersion panel's child list.
                var v20806 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                v20806.VariableId = 20806;
                v20806.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Big;
                v20806.Rule = true;
                this._20806 = v20806;
            }

            /// <summary>
            /// Creates the hypothesis test checkbox and the first two test items, Fisher F and
            /// Bartlett. Part81 adds two more and Part82 builds the dropdown from all four.
            /// </summary>
            internal void Part80()
            {
                var v20808 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                v20808.Label = "Hypothesis test";
                // Shares "HypothesisTest" with layout v20810 in Part83, which comes right after
                // this checkbox in the panel.
                v20808.ValueBinding = "HypothesisTest";
                v20808.VariableId = 20808;
                this._20808 = v20808;
                _20816 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the ratio of the variances is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed and is extremely sensitive to departures from normality. The Levene and Brown-Forsythe tests are more robust against violations of the normality assumption."
                };
                // Maps to TestIds.FisherF. Like the variance ratio estimator, it carries
                // EnabledBinding "Is2Groups"; the other three test items have no EnabledBinding.
                _20814 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Fisher F",
                    SuperTip = _20816,
                    EnabledBinding = "Is2Groups",
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds.FisherF
                };
                _20820 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed and is extremely sensitive to departures from normality. The Levene and Brown-Forsythe tests are more robust against violations of the normality assumption."
                };
                // Maps to TestIds.Bartlett. Its tooltip text differs from Fisher F's only in the
                // opening sentence.
                _20818 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Bartlett",
                    SuperTip = _20820,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds.Bartlett
                };
            }

            /// <summary>
            /// Adds the Levene and Brown-Forsythe items and the tooltip for the test dropdown;
            /// Part82 reads all three fields.
            /// </summary>
            internal void Part81()
            {
                _20824 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nMost powerful test for symmetric, moderate-tailed, distributions."
                };
                // Each test item's _enumValue is a distinct TestIds member, so the selection under
                // "TestId" maps to one test.
                _20822 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Levene",
                    SuperTip = _20824,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds.Levene
                };
                _20828 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nRobust against many types of non-normality."
                };
                _20826 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item {
                    Label = "Brown-Forsythe",
                    SuperTip = _20828,
                    _enumValue = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds.BrownForsythe
                };
                // Used in Part82 as the tooltip of the test dropdown itself, not of any one item.
                _20830 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Hypothesis test to test if the dispersion of the populations the samples represent are equal."
                };
            }

            /// <summary>
            /// Builds the test dropdown, the hypotheses dropdown and the hypothesized ratio box.
            /// Part83 places the ratio box in an indented layout.
            /// </summary>
            internal void Part82()
            {
                var v20812 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                v20812.VariableId = 20812;
                v20812.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                // Item order sets display order: Fisher F, Bartlett, Levene, Brown-Forsythe. It
                // needs the fields from both Part80 and Part81.
                v20812.Items = new [] {
                    _20814,
                    _20818,
                    _20822,
                    _20826
                };
                v20812.Label = "Test";
                v20812.SuperTip = _20830;
                v20812.ValueBinding = "TestId";
                this._20812 = v20812;
                _20834 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
                var v20832 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                v20832.VariableId = 20832;
                // Item labels and item tooltips are given as the strings "H0H1Symbolic" and
                // "H0H1Statements" instead of an Items array.
                v20832.ItemLabel = "H0H1Symbolic";
                v20832.ItemSupertip = "H0H1Statements";
                v20832.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                v20832.Label = "Hypotheses";
                v20832.SuperTip = _20834;
                v20832.ValueBinding = "Hypotheses";
                this._20832 = v20832;
                _20840 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Hypothesized ratio under the null hypothesis."
                };
                var v20838 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                v20838.VariableId = 20838;
                v20838.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Number;
                // Negative input is turned off for the hypothesized ratio; a zero value is not
                // excluded by anything set here.
                v20838.AllowNegative = false;
                v20838.Label = "Hypothesized ratio";
                v20838.SuperTip = _20840;
                v20838.ValueBinding = "HypothesizedValue";
                this._20838 = v20838;
            }

            /// <summary>
            /// Builds the significance level box, then the two outer layers of the hypothesis test
            /// block, and finally the Dispersion collapsible panel that holds it all.
            /// </summary>
            internal void Part83()
            {
                _20844 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
                var v20842 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                v20842.VariableId = 20842;
                // Percentage type, unlike the Number type of the confidence level box in Part77.
                v20842.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage;
                v20842.Label = "Significance level";
                v20842.SuperTip = _20844;
                v20842.Width = 50;
                v20842.ValueBinding = "SignificanceLevel";
                this._20842 = v20842;
                // Indented to 130, further than the 120 of the confidence interval row, and holds
                // the ratio box from Part82 above the significance box.
                var v20836 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                v20836.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20838,
                    v20842
                };
                v20836.VariableId = 20836;
                v20836.LeftMargin = 130;
                v20836.ShowErrorsAfter = false;
                v20836.AnchorToBottom = false;
                this._20836 = v20836;
                var v20810 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                v20810.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20812,
                    _20832,
                    v20836
                };
                // Same binding as checkbox _20808, which sits just before this layout in the
                // panel.
                v20810.ValueBinding = "HypothesisTest";
                v20810.VariableId = 20810;
                v20810.LeftMargin = -1;
                v20810.ShowErrorsAfter = false;
                v20810.AnchorToBottom = false;
                this._20810 = v20810;
                // Top of the Dispersion tree. Its children come from Part79, Part80 and this
                // method, so every part from Part76 on must have run before this line.
                var v20768 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
                v20768.Caption = "Dispersion";
                v20768.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                    _20770,
                    _20806,
                    _20808,
                    v20810
                };
                v20768.ValueBinding = "Dispersion";
                v20768.VariableId = 20768;
                v20768.LeftMargin = -1;
                v20768.ShowErrorsAfter = false;
                v20768.AnchorToBottom = false;
                this._20768 = v20768;
            }
        }
    }
}
