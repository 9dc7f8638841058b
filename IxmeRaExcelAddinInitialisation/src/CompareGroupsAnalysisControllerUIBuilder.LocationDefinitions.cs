/*
 * Builds the declarative screen definitions for the location part of a compare-groups analysis:
 * the confidence-interval method dropdowns, the hypothesis-test section, the population standard
 * deviation inputs, separators and a plot checkbox. Each PartNN method creates definition objects,
 * fills them in, and stores them in builder fields. Later methods then read those fields, so a
 * method depends on the ones that set its inputs having run first. For example, Part50 puts
 * _20510, which is created at the end of Part49, into its dropdown. Controls reach the analysis
 * settings through string ValueBinding names, and dropdown items carry LocationTask enum values.
 * Inner layouts indent their controls with LeftMargin 135 and sit inside section layouts that use
 * LeftMargin -1.
 */
using System.Linq;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the dropdown bound to "ComputationMethod" from the three items _20492,
            /// _20496 and _20500, which must already be set, and wraps it in indented layout
            /// _20488. It then creates the Noncentral t item _20510, which only Part50 consumes.
            /// </summary>
            internal void Part49()
            {
                // Each dropdown gets its own FormattedStringDefinition even when the text repeats;
                // _20504, _20514 and _20524 hold identical strings but are separate objects.
                _20504 = new FormattedStringDefinition()
                {
                    StringOnly = "Method to use to compute the confidence interval for the parameter."
                }; ;
                // The dropdown is configured on a local and only then stored in _20490, so the
                // field changes straight from its prior value to the finished definition.
                Initialisation.CompareGroupsAnalysisControllerUIBuilder dropdownTarget = this;
                DropdownDefinition dropdown = new DropdownDefinition();
                // Throughout this class, VariableId equals the number in the field name that
                // receives the object (20490 goes to _20490). A new element should keep that
                // pairing.
                dropdown.VariableId = 20490;
                dropdown.ItemSize = DropdownDefinition.ItemSizes.Small;
                // The array order is the order in which the three items are handed to the
                // dropdown.
                dropdown.Items = new DropdownDefinition.Item[] { _20492, _20496, _20500 };
                dropdown.Label = "Method";
                dropdown.SuperTip = _20504;
                // The binding is a plain string, so renaming the settings property it names is not
                // caught at compile time. This dropdown binds "ComputationMethod", while the two
                // single-item dropdowns that follow bind "Estimator".
                dropdown.ValueBinding = "ComputationMethod";
                dropdownTarget._20490 = dropdown;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder layoutTarget = this;
                VerticalLayoutDefinition layout = new VerticalLayoutDefinition();
                // This line reads _20490, which is assigned just above. Moving it before that
                // assignment would place the field's earlier value in the array, or null if the
                // field was never set.
                layout.Controls = new ElementDefinition[] { _20490 };
                layout.VariableId = 20488;
                // All inner layouts here use 135, and the section layouts that enclose them use
                // -1.
                layout.LeftMargin = 135;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                layoutTarget._20488 = layout;
                _20512 = new FormattedStringDefinition()
                {
                    StringOnly = "Compute the confidence interval using the pooled sample variance and noncentral t-distribution.\r\n\r\nAssumes the populations are normally distributed. When the assumption is violated the interval may still be useful due to central limit theorem when the sample sizes are equal, moderate size, and the distributions are similar shape. However, in this case, it may not be the most powerful estimator and the Hodges-Lehmann estimator may be preferred.\r\n\r\nAssumes the population variances are equal."
                }; ;
                // The item carries LocationTask.Estimators.NoncentralT as the value behind the
                // "Noncentral t-based" choice. It is stored in a field because the dropdown that
                // lists it is built in Part50.
                _20510 = new DropdownDefinition.Item() { Label = "Noncentral t-based", SuperTip = _20512, _enumValue = LocationTask.Estimators.NoncentralT };
            }
            /// <summary>
            /// Builds a one-item "Estimator" dropdown around _20510 and its indented layout _20506.
            /// It then creates the Moses item _20520 for Part51.
            /// </summary>
            internal void Part50()
            {
                _20514 = new FormattedStringDefinition()
                {
                    StringOnly = "Method to use to compute the confidence interval for the parameter."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder dropdownTarget = this;
                DropdownDefinition dropdown = new DropdownDefinition();
                dropdown.VariableId = 20508;
                dropdown.ItemSize = DropdownDefinition.ItemSizes.Small;
                // The dropdown has a single entry, so this method control offers only the
                // Noncentral t-based estimator.
                dropdown.Items = new DropdownDefinition.Item[] { _20510 };
                dropdown.Label = "Method";
                dropdown.SuperTip = _20514;
                dropdown.ValueBinding = "Estimator";
                dropdownTarget._20508 = dropdown;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder layoutTarget = this;
                VerticalLayoutDefinition layout = new VerticalLayoutDefinition();
                layout.Controls = new ElementDefinition[] { _20508 };
                layout.VariableId = 20506;
                layout.LeftMargin = 135;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                layoutTarget._20506 = layout;
                _20522 = new FormattedStringDefinition()
                {
                    StringOnly = "Compute the confidence interval using the Moses method. Equivalent to inverting a Wilcoxon-Mann-Whitney test.\r\n\r\nAssumes that the population distributions are identically shaped, except for a possible shift in central location."
                }; ;
                _20520 = new DropdownDefinition.Item() { Label = "Moses", SuperTip = _20522, _enumValue = LocationTask.Estimators.Moses };
            }
            /// <summary>
            /// Builds the Moses dropdown and its layout _20516, then assembles section layout
            /// _20442 bound to "ParameterEstimate" from seven child elements, and finally creates
            /// separator _20526.
            /// </summary>
            internal void Part51()
            {
                _20524 = new FormattedStringDefinition()
                {
                    StringOnly = "Method to use to compute the confidence interval for the parameter."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder dropdownTarget = this;
                DropdownDefinition dropdown = new DropdownDefinition();
                dropdown.VariableId = 20518;
                dropdown.ItemSize = DropdownDefinition.ItemSizes.Small;
                dropdown.Items = new DropdownDefinition.Item[] { _20520 };
                dropdown.Label = "Method";
                dropdown.SuperTip = _20524;
                dropdown.ValueBinding = "Estimator";
                dropdownTarget._20518 = dropdown;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder layoutTarget = this;
                VerticalLayoutDefinition layout = new VerticalLayoutDefinition();
                layout.Controls = new ElementDefinition[] { _20518 };
                layout.VariableId = 20516;
                layout.LeftMargin = 135;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                layoutTarget._20516 = layout;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder estimateTarget = this;
                // Reusing the local variable does not disturb the first layout, which stays
                // referenced by _20516.
                layout = new VerticalLayoutDefinition();
                // The last three children are the method layouts built in Part49, Part50 and this
                // method. All seven fields must be assigned before this runs, or the array
                // captures their earlier values.
                layout.Controls = new ElementDefinition[] { _20444, _20460, _20476, _20478, _20488, _20506, _20516 };
                layout.ValueBinding = "ParameterEstimate";
                layout.VariableId = 20442;
                layout.LeftMargin = -1;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                estimateTarget._20442 = layout;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder separatorTarget = this;
                // A large separator with a rule. The same settings are used for _20588 and _20602.
                SeparatorDefinition separator = new SeparatorDefinition();
                separator.VariableId = 20526;
                separator.Size = SeparatorDefinition.Sizes.Large;
                separator.Rule = true;
                separatorTarget._20526 = separator;
            }
            /// <summary>
            /// Creates the "Hypothesis test" checkbox and the Z and Student's t test items. The
            /// test dropdown that lists them is built in Part55.
            /// </summary>
            internal void Part52()
            {
                Initialisation.CompareGroupsAnalysisControllerUIBuilder checkBoxTarget = this;
                CheckBoxDefinition checkBox = new CheckBoxDefinition();
                checkBox.Label = "Hypothesis test";
                checkBox.ValueBinding = "HypothesisTest";
                checkBox.VariableId = 20528;
                checkBoxTarget._20528 = checkBox;
                _20536 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the difference in mean between 2 groups is equal to a hypothesized value, when the population standard deviation is known."
                }; ;
                // EnabledBinding "Is2Groups" is set on Z, Student's t, Welch t and
                // Wilcoxon-Mann-Whitney only. ANOVA, Welch ANOVA and Kruskal-Wallis have no
                // EnabledBinding, which matches their tooltips about 2 or more groups.
                _20534 = new DropdownDefinition.Item() { Label = "Z", SuperTip = _20536, EnabledBinding = "Is2Groups", _enumValue = LocationTask.TestIds.Z };
                _20540 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the difference in mean between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to the central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape. However, in this situation the Wilcoxon-Mann-Whitney test may be more powerful.\r\n\r\nAssumes the population variances are equal. The assumption can be tested using the Levene test. The test may still be useful when the assumption is violated if the sample sizes are equal. However, in this situation the Welch t-test may be preferred."
                }; ;
                // Maps the "Student's t" label to LocationTask.TestIds.StudentsT. The item's
                // tooltip points to Levene and the Welch t-test as alternatives.
                _20538 = new DropdownDefinition.Item() { Label = "Student's t", SuperTip = _20540, EnabledBinding = "Is2Groups", _enumValue = LocationTask.TestIds.StudentsT };
            }
            /// <summary>
            /// Creates the Welch t and Wilcoxon-Mann-Whitney items. It also creates the ANOVA
            /// tooltip _20552, whose item is only built at the start of Part54.
            /// </summary>
            internal void Part53()
            {
                _20544 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the difference in mean between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape. However, in this situation the Wilcoxon-Mann-Whitney test may be more powerful.\r\n\r\nDoes not assume the population variances are equal."
                }; ;
                _20542 = new DropdownDefinition.Item() { Label = "Welch t", SuperTip = _20544, EnabledBinding = "Is2Groups", _enumValue = LocationTask.TestIds.Welch };
                _20548 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the shift in location between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nWhen the population distributions are identically shaped, except for a possible shift in central location, the hypothesis can be stated as testing for a difference in medians.\r\n\r\nWhen the population distributions are not identically shaped the hypothesis can be stated as a test whether the samples come from populations such that the probability is 0.5 that a random observation from one group is greater than a random observation from another group."
                }; ;
                // The label says only "Wilcoxon-Mann-Whitney", but the enum value stored is
                // TestIds.WilcoxonMannWhitneyLinear.
                _20546 = new DropdownDefinition.Item() { Label = "Wilcoxon-Mann-Whitney", SuperTip = _20548, EnabledBinding = "Is2Groups", _enumValue = LocationTask.TestIds.WilcoxonMannWhitneyLinear };
                _20552 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the means of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal and moderate size. However, in this situation the Kruskal-Wallis test is may be more powerful.\r\n\r\nAssumes the population variances are equal. The assumption can be tested using the Levene test. The test may still be useful when the assumption is violated if the sample sizes are equal. However, in this situation the Welch ANOVA may be preferred."
                }; ;
            }
            /// <summary>
            /// Creates the three multi-group test items: ANOVA, Welch ANOVA and Kruskal-Wallis.
            /// </summary>
            internal void Part54()
            {
                // Reads _20552 from the end of Part53. If Part53 has not run, the item gets the
                // field's earlier value as its tooltip.
                _20550 = new DropdownDefinition.Item() { Label = "ANOVA", SuperTip = _20552, _enumValue = LocationTask.TestIds.One_way_ANOVA };
                _20556 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the means of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed. When the assumption is violated the test may still be useful when the sample sizes are equal and moderate size, due to central limit theorem. The Kruskal-Wallis test may however be preferred as it is more powerful.\r\n\r\nDoes not assume the population variances are equal."
                }; ;
                _20554 = new DropdownDefinition.Item() { Label = "Welch ANOVA", SuperTip = _20556, _enumValue = LocationTask.TestIds.WelchOneWayANOVA };
                _20560 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the medians of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the population distributions are identically shaped, except for a possible shift in central locations."
                }; ;
                _20558 = new DropdownDefinition.Item() { Label = "Kruskal-Wallis", SuperTip = _20560, _enumValue = LocationTask.TestIds.KruskalWallis };
            }
            /// <summary>
            /// Builds the "TestId" dropdown from the seven test items of Part52 to Part54 and the
            /// "Hypotheses" dropdown. It also creates the tooltip _20572 that Part56 attaches to
            /// the hypothesized-difference edit.
            /// </summary>
            internal void Part55()
            {
                _20562 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypothesis test to test if the central location of the populations the samples represent are equal."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder testTarget = this;
                DropdownDefinition testDropdown = new DropdownDefinition();
                testDropdown.VariableId = 20532;
                testDropdown.ItemSize = DropdownDefinition.ItemSizes.Small;
                // The four two-group tests come first and the three multi-group tests follow. All
                // seven fields must already be assigned.
                testDropdown.Items = new DropdownDefinition.Item[] { _20534, _20538, _20542, _20546, _20550, _20554, _20558 };
                testDropdown.Label = "Test";
                testDropdown.SuperTip = _20562;
                testDropdown.ValueBinding = "TestId";
                testTarget._20532 = testDropdown;
                _20566 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder hypothesesTarget = this;
                DropdownDefinition hypothesesDropdown = new DropdownDefinition();
                hypothesesDropdown.VariableId = 20564;
                // Unlike the test dropdown, no Items array is set here. Instead, ItemLabel and
                // ItemSupertip hold the strings "H0H1Symbolic" and "H0H1Statements".
                hypothesesDropdown.ItemLabel = "H0H1Symbolic";
                hypothesesDropdown.ItemSupertip = "H0H1Statements";
                hypothesesDropdown.ItemSize = DropdownDefinition.ItemSizes.Small;
                hypothesesDropdown.Label = "Hypotheses";
                hypothesesDropdown.SuperTip = _20566;
                hypothesesDropdown.ValueBinding = "Hypotheses";
                hypothesesTarget._20564 = hypothesesDropdown;
                _20572 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypothesized difference under the null hypothesis."
                };
            }
            /// <summary>
            /// Creates three real-number edits: the hypothesized difference and the lower and upper
            /// equivalence bounds. Part57 arranges them.
            /// </summary>
            internal void Part56()
            {
                Initialisation.CompareGroupsAnalysisControllerUIBuilder hypothesizedTarget = this;
                EditNumericDefinition hypothesizedEdit = new EditNumericDefinition();
                hypothesizedEdit.VariableId = 20570;
                // AllowNegative is not set on these edits, whereas the standard deviation edits in
                // Part58 set it to false.
                hypothesizedEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                hypothesizedEdit.Label = "Hypothesized difference";
                hypothesizedEdit.SuperTip = _20572;
                hypothesizedEdit.ValueBinding = "HypothesizedValue";
                hypothesizedTarget._20570 = hypothesizedEdit;
                _20578 = new FormattedStringDefinition()
                {
                    StringOnly = "Lower equivalence bound based on the smallest effect size of interest ."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder lowerTarget = this;
                EditNumericDefinition lowerEdit = new EditNumericDefinition();
                lowerEdit.VariableId = 20576;
                lowerEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                lowerEdit.Label = "Equivalence interval";
                lowerEdit.SuperTip = _20578;
                // Both bound edits are 50 wide because Part57 places them side by side in one
                // horizontal layout.
                lowerEdit.Width = 50;
                lowerEdit.ValueBinding = "LowerEquivalenceBound";
                lowerTarget._20576 = lowerEdit;
                _20582 = new FormattedStringDefinition()
                {
                    StringOnly = "Upper equivalence bound based on the smallest effect size of interest ."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder upperTarget = this;
                EditNumericDefinition upperEdit = new EditNumericDefinition();
                upperEdit.VariableId = 20580;
                upperEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                // The label is just "to" because this edit follows the lower bound in the same
                // row, so the row reads "Equivalence interval ... to ...".
                upperEdit.Label = "to";
                upperEdit.SuperTip = _20582;
                upperEdit.Width = 50;
                upperEdit.ValueBinding = "UpperEquivalenceBound";
                upperTarget._20580 = upperEdit;
            }
            /// <summary>
            /// Lays out the equivalence bounds in a row, adds the significance-level edit, and
            /// nests the options and dropdowns into section layout _20530.
            /// </summary>
            internal void Part57()
            {
                Initialisation.CompareGroupsAnalysisControllerUIBuilder intervalTarget = this;
                HorizontalLayoutDefinition intervalLayout = new HorizontalLayoutDefinition();
                intervalLayout.VariableId = 20574;
                // Lower bound first, upper second. Gap 2 separates the two edits.
                intervalLayout.Controls = new ElementDefinition[] { _20576, _20580 };
                intervalLayout.Gap = 2;
                intervalLayout.LeftMargin = 135;
                // This is the only layout in the file with ShowErrorsAfter set to true; every
                // other layout here sets it to false.
                intervalLayout.ShowErrorsAfter = true;
                intervalLayout.AnchorToBottom = false;
                intervalTarget._20574 = intervalLayout;
                _20586 = new FormattedStringDefinition()
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder significanceTarget = this;
                EditNumericDefinition significanceEdit = new EditNumericDefinition();
                significanceEdit.VariableId = 20584;
                // Unlike the other numeric edits here, which use Real, this one uses Percentage.
                // Its tooltip marks the value as optional and gives 5% and 1% as typical levels.
                significanceEdit.NumberType = EditNumericDefinition.NumberTypes.Percentage;
                significanceEdit.Label = "Significance level";
                significanceEdit.SuperTip = _20586;
                significanceEdit.Width = 50;
                significanceEdit.ValueBinding = "SignificanceLevel";
                significanceTarget._20584 = significanceEdit;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder optionsTarget = this;
                VerticalLayoutDefinition layout = new VerticalLayoutDefinition();
                // The indented option block holds the hypothesized difference, the
                // equivalence-interval row and the significance level, in that order.
                layout.Controls = new ElementDefinition[] { _20570, _20574, _20584 };
                layout.VariableId = 20568;
                layout.LeftMargin = 135;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                optionsTarget._20568 = layout;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder testLayoutTarget = this;
                layout = new VerticalLayoutDefinition();
                // The section holds the test dropdown, the hypotheses dropdown and the indented
                // options. All three fields must already be set.
                layout.Controls = new ElementDefinition[] { _20532, _20564, _20568 };
                layout.ValueBinding = "HypothesisTest";
                layout.VariableId = 20530;
                layout.LeftMargin = -1;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                testLayoutTarget._20530 = layout;
            }
            /// <summary>
            /// Creates separator _20588 and the two population standard deviation edits, _20594 and
            /// _20598.
            /// </summary>
            internal void Part58()
            {
                Initialisation.CompareGroupsAnalysisControllerUIBuilder separatorTarget = this;
                SeparatorDefinition separator = new SeparatorDefinition();
                separator.VariableId = 20588;
                separator.Size = SeparatorDefinition.Sizes.Large;
                separator.Rule = true;
                separatorTarget._20588 = separator;
                _20596 = new FormattedStringDefinition()
                {
                    StringOnly = "Standard deviation of the population the sample represents."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder firstTarget = this;
                EditNumericDefinition firstEdit = new EditNumericDefinition();
                firstEdit.VariableId = 20594;
                firstEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                // Negative entries are disallowed because a standard deviation cannot be negative.
                firstEdit.AllowNegative = false;
                firstEdit.Label = "Population 1 SD";
                firstEdit.SuperTip = _20596;
                // The two edits differ only in label, binding ("PopulationSD1" vs
                // "PopulationSD2"), VariableId and tooltip object. The Z item's tooltip is the one
                // that refers to a known population standard deviation.
                firstEdit.ValueBinding = "PopulationSD1";
                firstTarget._20594 = firstEdit;
                _20600 = new FormattedStringDefinition()
                {
                    StringOnly = "Standard deviation of the population the sample represents."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder secondTarget = this;
                EditNumericDefinition secondEdit = new EditNumericDefinition();
                secondEdit.VariableId = 20598;
                secondEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                secondEdit.AllowNegative = false;
                secondEdit.Label = "Population 2 SD";
                secondEdit.SuperTip = _20600;
                secondEdit.ValueBinding = "PopulationSD2";
                secondTarget._20598 = secondEdit;
            }
            /// <summary>
            /// Nests the two SD edits in indented layout _20592 and wraps it in section layout
            /// _20590. It then adds separator _20602 and the plot checkbox _20606.
            /// </summary>
            internal void Part59()
            {
                Initialisation.CompareGroupsAnalysisControllerUIBuilder sdTarget = this;
                VerticalLayoutDefinition layout = new VerticalLayoutDefinition();
                layout.Controls = new ElementDefinition[] { _20594, _20598 };
                layout.VariableId = 20592;
                layout.LeftMargin = 135;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                sdTarget._20592 = layout;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder outerTarget = this;
                // This section layout has one child and, unlike _20442 and _20530, no
                // ValueBinding.
                layout = new VerticalLayoutDefinition();
                layout.Controls = new ElementDefinition[] { _20592 };
                layout.VariableId = 20590;
                layout.LeftMargin = -1;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                outerTarget._20590 = layout;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder separatorTarget = this;
                SeparatorDefinition separator = new SeparatorDefinition();
                separator.VariableId = 20602;
                separator.Size = SeparatorDefinition.Sizes.Large;
                separator.Rule = true;
                separatorTarget._20602 = separator;
                _20608 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the mean difference."
                }; ;
                Initialisation.CompareGroupsAnalysisControllerUIBuilder checkBoxTarget = this;
                CheckBoxDefinition checkBox = new CheckBoxDefinition();
                checkBox.Label = "Mean-Difference scatter plot";
                checkBox.SuperTip = _20608;
                // The binding string "MeanMeanScatterPlot" is what the settings side must expose.
                // It is worded differently from the label, so search by the binding, not the
                // label.
                checkBox.ValueBinding = "MeanMeanScatterPlot";
                checkBox.VariableId = 20606;
                checkBoxTarget._20606 = checkBox;
            }
        }
    }
}
