#pragma warning disable 436 
namespace IxmeRa.ExcelAddin.Initialisation
{
    using static IxmeRa.ExcelAddin.Addin;
    using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
    using IxmeRa.ExcelAddin;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows.XML.Elements;

    public partial class Initialisation : IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Creates a large separator and two checkboxes. Each is stored in its builder field
            /// only after all of its properties are set, so the field never holds a half-configured
            /// definition.
            /// </summary>
            internal void Part34() {
                // The local alias refers to this same builder, so builder._20352 is the field
                // this._20352. The same pattern repeats throughout the file.
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                SeparatorDefinition definition = new SeparatorDefinition();
                definition.VariableId = 20352;
                definition.Size = SeparatorDefinition.Sizes.Large;
                definition.Rule = false;
                builder._20352 = definition;
                // The tooltip is stored in its own field before the checkbox that reads it is
                // created. Swapping these two steps would give the checkbox the field's earlier
                // value.
                _20356 = new FormattedStringDefinition { StringOnly = "Connect the means with a line." };
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                CheckBoxDefinition definition2 = new CheckBoxDefinition();
                definition2.Label = "Connect means";
                definition2.SuperTip = _20356;
                definition2.ValueBinding = "ConnectMeans";
                definition2.VariableId = 20354;
                builder2._20354 = definition2;
                // This tooltip text is identical to _20356, but it is a separate object in its own
                // field. So the medians checkbox has a tooltip independent of the means checkbox.
                _20360 = new FormattedStringDefinition { StringOnly = "Connect the means with a line." };
                CompareGroupsAnalysisControllerUIBuilder builder3 = this;
                CheckBoxDefinition definition3 = new CheckBoxDefinition();
                definition3.Label = "Connect medians";
                definition3.SuperTip = _20360;
                definition3.ValueBinding = "ConnectMedians";
                definition3.VariableId = 20358;
                builder3._20358 = definition3;
            }
            /// <summary>
            /// Builds the CDF plot dropdown and a "Confidence band" percentage edit wrapped in an
            /// indented vertical layout. _20368 must already hold its dropdown item before this
            /// runs.
            /// </summary>
            internal void Part36() {
                _20372 = new FormattedStringDefinition { StringOnly = "Type of CDF plot." };
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                DropdownDefinition definition = new DropdownDefinition();
                definition.Label = "Plot";
                definition.SuperTip = _20372;
                definition.ValueBinding = "Type";
                definition.VariableId = 20366;
                definition.ItemSize = DropdownDefinition.ItemSizes.Percentage_100;
                // The array copies the value _20368 holds at this moment. Assigning the field
                // again later does not change the items of this dropdown.
                definition.Items = new DropdownDefinition.Item[] { _20368 };
                builder._20366 = definition;
                _20378 = new FormattedStringDefinition { StringOnly = "Optional. Plot a confidence band for the cumulative distribution function as a band." };
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                EditNumericDefinition definition2 = new EditNumericDefinition();
                definition2.Label = "Confidence band";
                definition2.SuperTip = _20378;
                // 0x32 is 50. Every numeric edit in this file uses this same width.
                definition2.Width = 0x32;
                definition2.ValueBinding = "ConfidenceLevel";
                definition2.VariableId = 20376;
                definition2.NumberType = EditNumericDefinition.NumberTypes.Percentage;
                builder2._20376 = definition2;
                CompareGroupsAnalysisControllerUIBuilder builder3 = this;
                VerticalLayoutDefinition definition3 = new VerticalLayoutDefinition();
                // The layout's only child is the edit stored two steps above. The edit must be
                // stored first, or the array would capture the field's earlier value.
                definition3.Controls = new ElementDefinition[] { _20376 };
                // 0x78 is 120, the same left margin that Part42 writes in decimal for the
                // significance-level layout.
                definition3.LeftMargin = 0x78;
                definition3.ShowErrorsAfter = false;
                definition3.AnchorToBottom = false;
                definition3.VariableId = 20374;
                builder3._20374 = definition3;
            }
            /// <summary>
            /// Builds the normal probability plot dropdown, the "Label points" checkbox and a large
            /// separator, then stores the tooltip Part39 uses. _20390 and _20386 must be set before
            /// this runs.
            /// </summary>
            internal void Part38() {
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                DropdownDefinition definition = new DropdownDefinition();
                definition.Label = "Plot";
                // _20390 is only read here, so its tooltip has to come from a part that runs
                // earlier.
                definition.SuperTip = _20390;
                definition.ValueBinding = "Type";
                definition.VariableId = 20384;
                definition.ItemSize = DropdownDefinition.ItemSizes.Percentage_100;
                // This is a single-item list, like the CDF dropdown in Part36; the dropdown offers
                // only _20386.
                definition.Items = new DropdownDefinition.Item[] { _20386 };
                builder._20384 = definition;
                _20396 = new FormattedStringDefinition { StringOnly = "Label the points on the normal probability plot using the case label, if set, otherwise the observed value." };
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                CheckBoxDefinition definition2 = new CheckBoxDefinition();
                definition2.Label = "Label points";
                definition2.SuperTip = _20396;
                definition2.ValueBinding = "LabelObservations";
                definition2.VariableId = 20394;
                builder2._20394 = definition2;
                CompareGroupsAnalysisControllerUIBuilder builder3 = this;
                SeparatorDefinition definition3 = new SeparatorDefinition();
                definition3.VariableId = 20398;
                definition3.Size = SeparatorDefinition.Sizes.Large;
                definition3.Rule = false;
                builder3._20398 = definition3;
                // Only the tooltip is created here; Part39 builds the checkbox that uses it.
                // Part39 depends on this line having run.
                _20402 = new FormattedStringDefinition { StringOnly = "Plot the fitted normal distribution as a line." };
            }
            /// <summary>
            /// Completes the normal-plot section. It adds the fitted-distribution checkbox, groups
            /// three controls in a layout indented by 30, and wraps a second "Confidence band" edit
            /// in a layout indented by 160.
            /// </summary>
            internal void Part39() {
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                CheckBoxDefinition definition = new CheckBoxDefinition();
                definition.Label = "Normal distribution line";
                definition.SuperTip = _20402;
                definition.ValueBinding = "FitDistribution";
                definition.VariableId = 20400;
                builder._20400 = definition;
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                VerticalLayoutDefinition definition2 = new VerticalLayoutDefinition();
                // Order in the array is the order of the controls: label checkbox, separator,
                // distribution line checkbox. The first two come from Part38 and the third from
                // just above.
                definition2.Controls = new ElementDefinition[] { _20394, _20398, _20400 };
                definition2.LeftMargin = 30;
                definition2.ShowErrorsAfter = false;
                definition2.AnchorToBottom = false;
                definition2.VariableId = 20392;
                builder2._20392 = definition2;
                _20408 = new FormattedStringDefinition { StringOnly = "Optional. Plot a confidence band for the fitted normal distribution as a band." };
                CompareGroupsAnalysisControllerUIBuilder builder3 = this;
                EditNumericDefinition definition3 = new EditNumericDefinition();
                definition3.Label = "Confidence band";
                definition3.SuperTip = _20408;
                definition3.Width = 0x32;
                definition3.ValueBinding = "ConfidenceLevel";
                definition3.VariableId = 20406;
                definition3.NumberType = EditNumericDefinition.NumberTypes.Percentage;
                builder3._20406 = definition3;
                CompareGroupsAnalysisControllerUIBuilder builder4 = this;
                // Reusing the local variable for a new layout does not touch _20392, because that
                // field still refers to the first layout object.
                definition2 = new VerticalLayoutDefinition();
                definition2.Controls = new ElementDefinition[] { _20406 };
                // This band edit is indented to 160, while the CDF band edit in Part36 sits at
                // 120. Both are bound to "ConfidenceLevel" and are told apart by VariableId 20406
                // versus 20376.
                definition2.LeftMargin = 160;
                definition2.ShowErrorsAfter = false;
                definition2.AnchorToBottom = false;
                definition2.VariableId = 20404;
                builder4._20404 = definition2;
            }
            /// <summary>
            /// Builds the hypotheses dropdown and a significance-level edit inside a layout
            /// indented by 120. Part43 places both inside the hypothesis-test layout.
            /// </summary>
            internal void Part42() {
                _20432 = new FormattedStringDefinition { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                DropdownDefinition definition = new DropdownDefinition();
                definition.Label = "Hypotheses";
                definition.SuperTip = _20432;
                definition.ValueBinding = "Hypotheses";
                definition.VariableId = 20430;
                // No Items array is set here. The dropdown is given the names "H0H1Symbolic" and
                // "H0H1Statements" for item label and item tooltip instead.
                definition.ItemLabel = "H0H1Symbolic";
                definition.ItemSupertip = "H0H1Statements";
                definition.ItemSize = DropdownDefinition.ItemSizes.Percentage_100;
                builder._20430 = definition;
                _20438 = new FormattedStringDefinition { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                EditNumericDefinition definition2 = new EditNumericDefinition();
                definition2.Label = "Significance level";
                definition2.SuperTip = _20438;
                definition2.Width = 0x32;
                definition2.ValueBinding = "SignificanceLevel";
                definition2.VariableId = 20436;
                // Unlike the confidence edits, which use Percentage, this edit uses the
                // CommonAndScientific number type.
                definition2.NumberType = EditNumericDefinition.NumberTypes.CommonAndScientific;
                builder2._20436 = definition2;
                CompareGroupsAnalysisControllerUIBuilder builder3 = this;
                VerticalLayoutDefinition definition3 = new VerticalLayoutDefinition();
                definition3.Controls = new ElementDefinition[] { _20436 };
                // This layout wraps only the significance edit, so the indent applies to that one
                // control.
                definition3.LeftMargin = 120;
                definition3.ShowErrorsAfter = false;
                definition3.AnchorToBottom = false;
                definition3.VariableId = 20434;
                builder3._20434 = definition3;
            }
            /// <summary>
            /// Assembles the hypothesis-test layout and the "Normality" collapsible panel. It then
            /// begins the estimator items that Part44 finishes. _20414, _20382 and _20410 must
            /// already be set.
            /// </summary>
            internal void Part43() {
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                VerticalLayoutDefinition definition = new VerticalLayoutDefinition();
                // _20430 and _20434 come from Part42, so Part42 must run before this method.
                definition.Controls = new ElementDefinition[] { _20414, _20430, _20434 };
                definition.ValueBinding = "HypothesisTest";
                definition.LeftMargin = -1;
                definition.ShowErrorsAfter = false;
                definition.AnchorToBottom = false;
                definition.VariableId = 20412;
                builder._20412 = definition;
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                CollapsiblePanelDefinition definition2 = new CollapsiblePanelDefinition();
                // The panel's third child is the layout stored just above. The panel must be built
                // after that layout is stored, or it would capture the field's earlier value.
                definition2.Controls = new ElementDefinition[] { _20382, _20410, _20412 };
                definition2.Caption = "Normality";
                definition2.ValueBinding = "Normality";
                definition2.LeftMargin = -1;
                definition2.ShowErrorsAfter = false;
                definition2.AnchorToBottom = false;
                definition2.VariableId = 20380;
                builder2._20380 = definition2;
                _20448 = new FormattedStringDefinition { StringOnly = "Estimate the difference between the means." };
                // Each estimator item carries an enum value from LocationTask.Estimators. It is
                // enabled through the "Is2Groups" binding, as are the other two estimator items in
                // Part44.
                _20446 = new DropdownDefinition.Item { Label = "Mean difference (μ@sub@Δ@/sub@)", SuperTip = _20448, EnabledBinding = "Is2Groups", _enumValue = LocationTask.Estimators.Mean };
                _20452 = new FormattedStringDefinition { StringOnly = "Estimate the standardized difference between the means (Cohen's d / Hedges' g)." };
            }
            /// <summary>
            /// Finishes the estimator items and builds the "Estimator" dropdown. This relies on
            /// _20446 and _20452 having been set at the end of Part43.
            /// </summary>
            internal void Part44() {
                // The tooltip _20452 for this item was created in Part43, not in this method.
                _20450 = new DropdownDefinition.Item { Label = "Standardized mean difference (δ)", SuperTip = _20452, EnabledBinding = "Is2Groups", _enumValue = LocationTask.Estimators.StandardizedMean };
                _20456 = new FormattedStringDefinition { StringOnly = "Estimate the shift in location between the distributions.\r\n\r\nA shift in location is equivalent to a difference between means/medians when the distributions are identically distributed except for a shift in location." };
                _20454 = new DropdownDefinition.Item { Label = "Hodges-Lehmann location shift (Δ)", SuperTip = _20456, EnabledBinding = "Is2Groups", _enumValue = LocationTask.Estimators.HodgesLehmann };
                _20458 = new FormattedStringDefinition { StringOnly = "Estimator to estimate the effect size between the parameters of the populations the samples represent." };
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                DropdownDefinition definition = new DropdownDefinition();
                definition.Label = "Estimator";
                definition.SuperTip = _20458;
                definition.ValueBinding = "Estimator";
                definition.VariableId = 20444;
                definition.ItemSize = DropdownDefinition.ItemSizes.Percentage_100;
                // The items are listed in this order: mean difference, standardized mean
                // difference, Hodges-Lehmann shift. All three share the "Is2Groups" enabled
                // binding.
                definition.Items = new DropdownDefinition.Item[] { _20446, _20450, _20454 };
                builder._20444 = definition;
            }
            /// <summary>
            /// Creates the Cohen's d and Hedges' g items and the method tooltip. It builds no
            /// control, so these fields stay unused until Part46 places them in a dropdown.
            /// </summary>
            internal void Part45() {
                _20466 = new FormattedStringDefinition { StringOnly = "Compute the estimate using the pooled sample variance." };
                _20464 = new DropdownDefinition.Item { Label = "Cohen's d", SuperTip = _20466, _enumValue = LocationTask.ParameterEstimateTask.ComputationMethods.Cohens_d };
                _20470 = new FormattedStringDefinition { StringOnly = "Compute the estimate using the unbiased pooled sample variance." };
                _20468 = new DropdownDefinition.Item { Label = "Hedges' g", SuperTip = _20470, _enumValue = LocationTask.ParameterEstimateTask.ComputationMethods.Hedges_g };
                // This tooltip is stored for the "Method" dropdown that Part46 creates.
                _20472 = new FormattedStringDefinition { StringOnly = "Method to use to compute the estimate of the effect size." };
            }
            /// <summary>
            /// Builds the "Method" and "Difference" dropdowns and groups them in a layout indented
            /// by 70. It adds a small separator and stores the confidence-interval tooltip that
            /// Part47 uses.
            /// </summary>
            internal void Part46() {
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                DropdownDefinition definition = new DropdownDefinition();
                definition.Label = "Method";
                definition.SuperTip = _20472;
                definition.ValueBinding = "ComputationMethod";
                definition.VariableId = 20462;
                definition.ItemSize = DropdownDefinition.ItemSizes.Percentage_100;
                // These items come from Part45. Unlike the estimator items, they have no enabled
                // binding.
                definition.Items = new DropdownDefinition.Item[] { _20464, _20468 };
                builder._20462 = definition;
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                // This dropdown is given no tooltip and no item list in this method; only its
                // label, binding and item size are set.
                DropdownDefinition definition2 = new DropdownDefinition();
                definition2.Label = "Difference";
                definition2.ValueBinding = "Comparison";
                definition2.VariableId = 20474;
                definition2.ItemSize = DropdownDefinition.ItemSizes.Percentage_100;
                builder2._20474 = definition2;
                CompareGroupsAnalysisControllerUIBuilder builder3 = this;
                VerticalLayoutDefinition definition3 = new VerticalLayoutDefinition();
                // Both dropdowns must be stored before this array is built, which is why the
                // layout comes after them.
                definition3.Controls = new ElementDefinition[] { _20462, _20474 };
                definition3.LeftMargin = 70;
                definition3.ShowErrorsAfter = false;
                definition3.AnchorToBottom = false;
                definition3.VariableId = 20460;
                builder3._20460 = definition3;
                CompareGroupsAnalysisControllerUIBuilder builder4 = this;
                SeparatorDefinition definition4 = new SeparatorDefinition();
                definition4.VariableId = 20476;
                // This is the only small separator here; the separators in Part34 and Part38 are
                // large.
                definition4.Size = SeparatorDefinition.Sizes.Small;
                definition4.Rule = false;
                builder4._20476 = definition4;
                // Stored here for the "Confidence interval" edit created at the start of Part47.
                _20482 = new FormattedStringDefinition { StringOnly = "Optional. Compute a confidence interval for the parameter." };
            }
            /// <summary>
            /// Builds the confidence-interval percentage edit and an unlabelled bounds dropdown. It
            /// places both side by side in a horizontal layout and starts the tooltip for the
            /// Z-based item.
            /// </summary>
            internal void Part47() {
                CompareGroupsAnalysisControllerUIBuilder builder = this;
                EditNumericDefinition definition = new EditNumericDefinition();
                definition.Label = "Confidence interval";
                definition.SuperTip = _20482;
                definition.Width = 0x32;
                definition.ValueBinding = "ConfidenceLevel";
                definition.VariableId = 20480;
                definition.NumberType = EditNumericDefinition.NumberTypes.Percentage;
                builder._20480 = definition;
                _20486 = new FormattedStringDefinition { StringOnly = "Confidence bounds to compute." };
                CompareGroupsAnalysisControllerUIBuilder builder2 = this;
                DropdownDefinition definition2 = new DropdownDefinition();
                // No Label is set on this dropdown; it sits directly to the right of the labelled
                // edit in the horizontal layout.
                definition2.SuperTip = _20486;
                definition2.ValueBinding = "ConfidenceBounds";
                definition2.VariableId = 20484;
                definition2.ItemLabel = "Symbolic";
                definition2.ItemSize = DropdownDefinition.ItemSizes.Percentage_100;
                builder2._20484 = definition2;
                CompareGroupsAnalysisControllerUIBuilder builder3 = this;
                HorizontalLayoutDefinition definition3 = new HorizontalLayoutDefinition();
                definition3.VariableId = 20478;
                definition3.Controls = new ElementDefinition[] { _20480, _20484 };
                // The Gap of 2 is the spacing between the two controls. Only horizontal layouts
                // set a Gap in this file.
                definition3.Gap = 2;
                // 0x87 is 135, a deeper indent than the 120 used by the other confidence and
                // significance layouts.
                definition3.LeftMargin = 0x87;
                // This is the only layout here with ShowErrorsAfter set to true; all the vertical
                // layouts set it to false.
                definition3.ShowErrorsAfter = true;
                definition3.AnchorToBottom = false;
                builder3._20478 = definition3;
                // Only the tooltip is created here; the item that uses it is created in Part48, so
                // Part48 must run after this method.
                _20494 = new FormattedStringDefinition { StringOnly = "Compute the confidence interval using the known population variances and normal distribution.\r\n\r\nWhen the population standard deviation is unknown and the populations are normally distributed the t-based or Welch–Satterthwaite t-based intervals should be used, otherwise the Hodges-Lehmann estimator may be preferred." };
            }
            /// <summary>
            /// Creates the Z-based, pooled t-based and Welch-Satterthwaite dropdown items, each
            /// paired with a tooltip that explains the method's assumptions. Each item maps to a
            /// value of LocationTask.ParameterEstimateTask.ComputationMethods.
            /// </summary>
            internal void Part48() {
                // The item's label is "Z-based", and it maps to ComputationMethods.Z.
                _20492 = new DropdownDefinition.Item { Label = "Z-based", SuperTip = _20494, _enumValue = LocationTask.ParameterEstimateTask.ComputationMethods.Z };
                _20498 = new FormattedStringDefinition { StringOnly = "Compute the confidence interval using the pooled sample variance and t-distribution.\r\n\r\nAssumes the populations are normally distributed. When the assumption is violated the interval may still be useful due to central limit theorem when the sample sizes are equal, moderate size, and the distributions are similar shape. However, in this case, it may not be the most powerful estimator and the Hodges-Lehmann estimator may be preferred.\r\n\r\nAssumes the population variances are equal. The homogeneity of variance assumption can be tested using the Levene test. When the sample sizes are equal the t-based interval is fairly robust against inequality of variances. However, a Welch–Satterthwaite t-based interval may be preferred." };
                // The item's label is "t-based", and it maps to ComputationMethods.Pooled,
                // matching the tooltip's pooled sample variance.
                _20496 = new DropdownDefinition.Item { Label = "t-based", SuperTip = _20498, _enumValue = LocationTask.ParameterEstimateTask.ComputationMethods.Pooled };
                _20502 = new FormattedStringDefinition { StringOnly = "Compute the confidence interval using the individual sample variances and t-distribution.\r\n\r\nAssumes the populations are normally distributed. When the assumption is violated the test may still be useful due to central limit theorem when the sample sizes are equal, moderate size, and the distributions are similar shape. However, in this case, it may not be the most powerful test and the Hodges-Lehmann estimator may be preferred.\r\n\r\nUnlike the t-based interval, does not assume that the population variances are equal." };
                // The Welch-Satterthwaite item maps to ComputationMethods.Satterthwaite. It shares
                // the ComputationMethods enum with the Cohen's d and Hedges' g items of Part45.
                _20500 = new DropdownDefinition.Item { Label = "Welch-Satterthwaite t-based", SuperTip = _20502, _enumValue = LocationTask.ParameterEstimateTask.ComputationMethods.Satterthwaite };
            }
        }
    }
}
