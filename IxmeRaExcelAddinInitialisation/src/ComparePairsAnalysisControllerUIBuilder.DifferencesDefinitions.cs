/*
 * Builds part of the declarative layout for a paired-comparison analysis dialog. It covers the
 * significance-level and normality sub-layouts, the Differences collapsible panel, the parameter
 * estimate section (estimator, computation method and confidence interval controls) and the start
 * of the hypothesis test section. Each PartNN method creates element definitions, sets their
 * labels, tooltips and value bindings, and stores each one in a numbered field of this builder;
 * those fields are the only state the methods share. Containers copy the current field references
 * into their Controls or Items arrays when they are built, so a child must be assigned before its
 * parent. Part45 to Part54 each read fields set by earlier methods, so the methods depend on
 * running in ascending order. Several methods end by creating a FormattedStringDefinition that the
 * next method attaches as a SuperTip.
 */
using System;

namespace IxmeRa.ExcelAddin.Initialisation
{
    using static Addin;

    public partial class Initialisation : IInitialisation
    {
        private sealed partial class ComparePairsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the normality test and Differences sections. It wraps the
            /// significance-level edit in its own layout, nests that layout with _30428 and _30444
            /// under the NormalityHypothesisTest binding, then gathers eight elements into the
            /// Differences panel. _30452, _30428, _30444 and the first seven panel children are
            /// only read here, so they must already be assigned when this runs. A field still
            /// unassigned would be null, and it would enter the arrays as a null entry.
            /// </summary>
            internal void Part44()
            {
                // Every ...Target local in these methods is just an alias for this. Each
                // definition is stored in the builder field named after its VariableId: VariableId
                // 30450 ends up in _30450, and the same holds for every element in these methods.
                ComparePairsAnalysisControllerUIBuilder significanceLevelTarget = this;
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
                    significanceLevelEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                significanceLevelEdit.VariableId = 30450;
                // The significance level uses the exclusive zero-to-one type, while the confidence
                // level edit in Part49 uses ZeroToOneInclusive. Keep the two distinct when
                // changing either.
                significanceLevelEdit.NumberType =
                    IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.ZeroToOneExclusive;
                significanceLevelEdit.Label = "Significance level";
                // _30452 is not set in this method and must be assigned before Part44 runs, or the
                // edit gets a null SuperTip.
                significanceLevelEdit.SuperTip = _30452;
                significanceLevelEdit.Width = 50;
                // ValueBinding is a plain string, so the compiler does not check it against any
                // property. A renamed bound property must be renamed here by hand.
                significanceLevelEdit.ValueBinding = "SignificanceLevel";
                significanceLevelTarget._30450 = significanceLevelEdit;
                ComparePairsAnalysisControllerUIBuilder significanceLayoutTarget = this;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // The array captures the reference that _30450 holds right now, which was set a
                // few lines above. Assigning a new object to _30450 later would not change this
                // layout.
                layout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30450
                        };
                layout.VariableId = 30448;
                // A LeftMargin of 120 matches the confidence row in Part49 and the interval method
                // layout in Part53.
                layout.LeftMargin = 120;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                significanceLayoutTarget._30448 = layout;
                ComparePairsAnalysisControllerUIBuilder normalityTarget = this;
                // The local is reused for the parent layout. Nothing is lost, because the first
                // layout is already stored in _30448.
                layout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // Including _30448 makes the significance edit a grandchild of this layout. The
                // chain runs from the Differences panel to _30426, then _30448, then _30450.
                layout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30428,
                            _30444,
                            _30448
                        };
                layout.ValueBinding = "NormalityHypothesisTest";
                layout.VariableId = 30426;
                layout.LeftMargin = -1;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                normalityTarget._30426 = layout;
                ComparePairsAnalysisControllerUIBuilder differencesTarget = this;
                IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition differencesPanel =
                    new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
                differencesPanel.Caption = "Differences";
                // Children are listed in a fixed order. Only _30426 is built in this method; the
                // other seven come from earlier steps and must be non-null by now.
                differencesPanel.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30386,
                            _30396,
                            _30400,
                            _30402,
                            _30412,
                            _30414,
                            _30424,
                            _30426
                        };
                differencesPanel.ValueBinding = "Differences";
                differencesPanel.VariableId = 30384;
                differencesPanel.LeftMargin = -1;
                differencesPanel.ShowErrorsAfter = false;
                differencesPanel.AnchorToBottom = false;
                differencesTarget._30384 = differencesPanel;
                // This tooltip is created here but first attached in Part45, as the SuperTip of
                // the mean difference item. That is one reason Part44 must run before Part45.
                _30462 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {StringOnly = "Estimate the difference between the means."};
            }

            /// <summary>
            /// Creates three of the four items for the Estimator dropdown. Each pairs a label and
            /// tooltip with the LocationTask.Estimators value it stands for, and each has
            /// EnabledBinding set to Is2Groups. Part46 adds the Hodges-Lehmann item and places all
            /// four into the dropdown in the order _30460, _30464, _30468, _30472.
            /// </summary>
            internal void Part45()
            {
                // _30462 comes from the end of Part44. If Part44 had not run, this item's SuperTip
                // would be null.
                _30460 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Mean difference (μ@sub@Δ@/sub@)",
                            SuperTip = _30462,
                            EnabledBinding = "Is2Groups",
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators.DifferenceOfMeans
                        };
                _30466 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Estimate the standardized difference between the means (Cohen's d / Hedges' g)."
                        };
                // Its value, StandardizedDifference, is also the value of the noncentral t item in
                // Part52. Changing one without the other breaks that pairing.
                _30464 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Standardized mean difference (δ)",
                            SuperTip = _30466,
                            EnabledBinding = "Is2Groups",
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators.StandardizedDifference
                        };
                _30470 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {StringOnly = "Estimate the median of the differences."};
                // MedianOfDifferences is also the value of the Thompson-Savur interval item in
                // Part50.
                _30468 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Median difference (θ@sub@Δ@/sub@)",
                            SuperTip = _30470,
                            EnabledBinding = "Is2Groups",
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators.MedianOfDifferences
                        };
            }

            /// <summary>
            /// Adds the fourth estimator item and assembles the Estimator dropdown from the four
            /// items. It then prepares the Cohen's d tooltip that Part47 uses.
            /// </summary>
            internal void Part46()
            {
                _30474 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Estimate the shift in location.\r\n\r\nThe shift in location is equivalent to a difference between means/medians when the distribution of the differences is symmetric. Symmetry is quite often inherently satisfied for paired data."
                        };
                // Its value, HodgesLehmannPseudoMedianOfDifferences, is reused by the Tukey
                // interval item in Part50, so the two must stay in step if the enum changes.
                _30472 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Hodges-Lehmann location shift (Δ)",
                            SuperTip = _30474,
                            EnabledBinding = "Is2Groups",
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators.HodgesLehmannPseudoMedianOfDifferences
                        };
                _30476 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Estimator to estimate of the effect size of the difference between the parameters of the populations the samples represent."
                        };
                ComparePairsAnalysisControllerUIBuilder estimatorTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                    estimatorDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                estimatorDropdown.VariableId = 30458;
                estimatorDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                // The four choices are fixed when this array is built. An item created after this
                // line, or a field reassigned later, would not appear in the dropdown.
                estimatorDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                        {
                            _30460,
                            _30464,
                            _30468,
                            _30472
                        };
                estimatorDropdown.Label = "Estimator";
                estimatorDropdown.SuperTip = _30476;
                // Estimator is also the binding of the single-item method dropdowns built in
                // Part50, Part51 and Part53. All of them read and write the same property.
                estimatorDropdown.ValueBinding = "Estimator";
                estimatorTarget._30458 = estimatorDropdown;
                // This tooltip is not used in this method; Part47 attaches it to the Cohen's d
                // item.
                _30484 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {StringOnly = "Compute the estimate using the pooled sample variance."};
            }

            /// <summary>
            /// Builds the Method dropdown for the standardized difference, with Cohen's d and
            /// Hedges' g as ParameterEstimateTask.ComputationMethods values. Unlike the estimator
            /// items, these items have no EnabledBinding.
            /// </summary>
            internal void Part47()
            {
                _30482 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Cohen's d",
                            SuperTip = _30484,
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods.CohensD
                        };
                _30488 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Compute the estimate using the unbiased pooled sample variance."
                        };
                _30486 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Hedge's g",
                            SuperTip = _30488,
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods.HedgesG
                        };
                _30490 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {StringOnly = "Method to use to compute the estimate of the effect size."};
                ComparePairsAnalysisControllerUIBuilder methodTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                    methodDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                methodDropdown.VariableId = 30480;
                methodDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                // _30482 and _30486 are the only items, and both are created above in this method.
                methodDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                        {
                            _30482,
                            _30486
                        };
                methodDropdown.Label = "Method";
                methodDropdown.SuperTip = _30490;
                // ComputationMethod is also the binding of the t-based/Z-based dropdown in Part52,
                // so the two dropdowns share one property.
                methodDropdown.ValueBinding = "ComputationMethod";
                methodTarget._30480 = methodDropdown;
            }

            /// <summary>
            /// Creates the Difference dropdown and groups it with the Method dropdown from Part47
            /// in a layout indented by 70. It then adds a small separator and prepares the
            /// confidence interval tooltip for Part49.
            /// </summary>
            internal void Part48()
            {
                _30494 = new IxmeRa.Stdlib.FormattedStringDefinition {StringOnly = ""};
                ComparePairsAnalysisControllerUIBuilder differenceTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition differenceDropdown =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                differenceDropdown.VariableId = 30492;
                differenceDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                differenceDropdown.Label = "Difference";
                differenceDropdown.SuperTip = _30494;
                // The binding is Comparison, not a name taken from the label.
                differenceDropdown.ValueBinding = "Comparison";
                differenceTarget._30492 = differenceDropdown;
                ComparePairsAnalysisControllerUIBuilder methodLayoutTarget = this;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition methodLayout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // _30480 must already hold Part47's Method dropdown. The Difference dropdown just
                // built follows it in the same layout.
                methodLayout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30480,
                            _30492
                        };
                methodLayout.VariableId = 30478;
                methodLayout.LeftMargin = 70;
                methodLayout.ShowErrorsAfter = false;
                methodLayout.AnchorToBottom = false;
                methodLayoutTarget._30478 = methodLayout;
                ComparePairsAnalysisControllerUIBuilder separatorTarget = this;
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator =
                    new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                // There are three separators here (small, medium and extra large), and only the
                // extra-large one in Part54 sets Rule to true.
                separator.VariableId = 30496;
                separator.Size =
                    IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small;
                separator.Rule = false;
                separatorTarget._30496 = separator;
                // Attached in Part49 to the confidence level edit.
                _30502 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {StringOnly = "Optional. Compute a confidence interval for the parameter."};
            }

            /// <summary>
            /// Builds the confidence row: a numeric edit for the level and a bounds dropdown side
            /// by side in one horizontal layout. It then prepares the Thompson-Savur tooltip that
            /// Part50 attaches.
            /// </summary>
            internal void Part49()
            {
                ComparePairsAnalysisControllerUIBuilder confidenceLevelTarget = this;
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
                    confidenceLevelEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                confidenceLevelEdit.VariableId = 30500;
                // The inclusive type here differs from the exclusive type on the significance
                // level in Part44.
                confidenceLevelEdit.NumberType =
                    IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.ZeroToOneInclusive;
                confidenceLevelEdit.Label = "Confidence interval";
                // _30502 was set at the end of Part48.
                confidenceLevelEdit.SuperTip = _30502;
                confidenceLevelEdit.Width = 50;
                confidenceLevelEdit.ValueBinding = "ConfidenceLevel";
                confidenceLevelTarget._30500 = confidenceLevelEdit;
                _30506 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {StringOnly = "Confidence bounds to compute."};
                ComparePairsAnalysisControllerUIBuilder boundsTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                    boundsDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                boundsDropdown.VariableId = 30504;
                // This dropdown sets ItemLabel and no Label, unlike the other dropdowns here.
                boundsDropdown.ItemLabel = "Symbolic";
                boundsDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                boundsDropdown.SuperTip = _30506;
                boundsDropdown.ValueBinding = "ConfidenceBounds";
                boundsTarget._30504 = boundsDropdown;
                ComparePairsAnalysisControllerUIBuilder confidenceLayoutTarget = this;
                IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
                    confidenceLayout =
                        new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition();
                confidenceLayout.VariableId = 30498;
                // Both controls are created earlier in this method, so the row is complete once
                // this array is built.
                confidenceLayout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30500,
                            _30504
                        };
                // Gap spaces the two controls apart within the row.
                confidenceLayout.Gap = 2;
                confidenceLayout.LeftMargin = 120;
                // This is the only layout in these methods with ShowErrorsAfter set to true. Every
                // other layout sets it to false.
                confidenceLayout.ShowErrorsAfter = true;
                confidenceLayout.AnchorToBottom = false;
                confidenceLayoutTarget._30498 = confidenceLayout;
                _30514 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Compute the confidence interval using the Thompson-Savur method. Equivalent to inverting a sign test."
                        };
            }

            /// <summary>
            /// Builds the single-item Thompson-Savur Method dropdown and the Tukey item that Part51
            /// wraps. Both items carry Estimators values, not ComputationMethods values, and their
            /// dropdowns bind to Estimator. Each therefore writes the same property and value as
            /// its matching choice in Part46's dropdown: MedianOfDifferences for Thompson-Savur and
            /// HodgesLehmannPseudoMedianOfDifferences for Tukey.
            /// </summary>
            internal void Part50()
            {
                _30512 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Thompson-Savur",
                            SuperTip = _30514,
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators.MedianOfDifferences
                        };
                _30516 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Method to use to compute the confidence interval for the parameter."
                        };
                ComparePairsAnalysisControllerUIBuilder thompsonSavurTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                    thompsonSavurDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                thompsonSavurDropdown.VariableId = 30510;
                thompsonSavurDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                // A single choice. Because the binding is Estimator, this item shares its value
                // with the Median difference estimator item.
                thompsonSavurDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                        {
                            _30512
                        };
                thompsonSavurDropdown.Label = "Method";
                thompsonSavurDropdown.SuperTip = _30516;
                thompsonSavurDropdown.ValueBinding = "Estimator";
                thompsonSavurTarget._30510 = thompsonSavurDropdown;
                _30522 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Compute the confidence interval using the Tukey method based on the Walsh averages. Equivalent to inverting a Wilcoxon test.\r\n\r\nAssumes the population distribution is symmetric."
                        };
                // The Tukey item reuses the Hodges-Lehmann estimator value; Part51 puts it in its
                // own dropdown.
                _30520 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Tukey",
                            SuperTip = _30522,
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators.HodgesLehmannPseudoMedianOfDifferences
                        };
            }

            /// <summary>
            /// Wraps the Tukey item in its own Method dropdown bound to Estimator. It then creates
            /// the t-based and Z-based items and their tooltips, which Part52 assembles.
            /// </summary>
            internal void Part51()
            {
                ComparePairsAnalysisControllerUIBuilder tukeyTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                    tukeyDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                tukeyDropdown.VariableId = 30518;
                tukeyDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                // _30520 comes from the end of Part50.
                tukeyDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                        {
                            _30520
                        };
                tukeyDropdown.Label = "Method";
                tukeyDropdown.ValueBinding = "Estimator";
                tukeyTarget._30518 = tukeyDropdown;
                _30528 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Compute the confidence interval using the sample variance and t-distribution.\r\n\r\nAssumes the population is normally distributed. When the assumption is not true the estimator may still be useful due to central limit theorem when the sample size is moderate. However, in this case, it may not be the most powerful estimator, and the Hodges-Lehman pseudo-median estimator may be preferred."
                        };
                // These two items carry ComputationMethods values, so Part52 places them in a
                // dropdown bound to ComputationMethod, not Estimator.
                _30526 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "t-based",
                            SuperTip = _30528,
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods.SampleT
                        };
                _30532 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Compute the confidence interval using the known population variance and normal distribution."
                        };
                _30530 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Z-based",
                            SuperTip = _30532,
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods.KnownPopulationZ
                        };
            }

            /// <summary>
            /// Assembles the t-based/Z-based Method dropdown on ComputationMethod. It then creates
            /// the noncentral t item and a tooltip, both of which Part53 wraps.
            /// </summary>
            internal void Part52()
            {
                _30534 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Method to use to compute the confidence interval for the parameter."
                        };
                ComparePairsAnalysisControllerUIBuilder intervalMethodTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                    intervalMethodDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                intervalMethodDropdown.VariableId = 30524;
                intervalMethodDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                // _30526 and _30530 come from Part51, in the order t-based, then Z-based.
                intervalMethodDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                        {
                            _30526,
                            _30530
                        };
                intervalMethodDropdown.Label = "Method";
                intervalMethodDropdown.SuperTip = _30534;
                intervalMethodDropdown.ValueBinding = "ComputationMethod";
                intervalMethodTarget._30524 = intervalMethodDropdown;
                _30542 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Compute the confidence interval using the sample variance and noncentral t-distribution.\r\n\r\nAssumes the population is normally distributed. When the assumption is violated the interval may still be useful due to central limit theorem when the sample sizes are equal, moderate size. However, in this case, it may not be the most powerful estimator and the Hodges-Lehmann estimator may be preferred."
                        };
                // Its value, StandardizedDifference, matches the standardized mean difference
                // estimator item from Part45, and Part53 binds its dropdown to Estimator.
                _30540 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Noncentral t-based",
                            SuperTip = _30542,
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators.StandardizedDifference
                        };
                // The text matches _30516 and _30534, but this is a separate instance, attached to
                // the noncentral dropdown in Part53.
                _30544 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Method to use to compute the confidence interval for the parameter."
                        };
            }

            /// <summary>
            /// Wraps the noncentral t item in its own dropdown and a layout indented by 135. It
            /// then groups the four interval method controls into one layout at LeftMargin 120,
            /// adds a medium separator and prepares the plot tooltip for Part54.
            /// </summary>
            internal void Part53()
            {
                ComparePairsAnalysisControllerUIBuilder noncentralTarget = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
                    noncentralDropdown = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                noncentralDropdown.VariableId = 30538;
                noncentralDropdown.ItemSize =
                    IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large;
                noncentralDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                        {
                            _30540
                        };
                noncentralDropdown.Label = "Method";
                // _30544 was set at the end of Part52.
                noncentralDropdown.SuperTip = _30544;
                noncentralDropdown.ValueBinding = "Estimator";
                noncentralTarget._30538 = noncentralDropdown;
                ComparePairsAnalysisControllerUIBuilder noncentralLayoutTarget = this;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                layout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30538
                        };
                layout.VariableId = 30536;
                layout.LeftMargin = 135;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                noncentralLayoutTarget._30536 = layout;
                ComparePairsAnalysisControllerUIBuilder intervalLayoutTarget = this;
                // The local is reused after its first layout was stored in _30536, so that layout
                // stays reachable through the field.
                layout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // This array needs _30510 from Part50, _30518 from Part51, _30524 from Part52 and
                // _30536 from just above. All four method controls sit together in this layout.
                layout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30510,
                            _30518,
                            _30524,
                            _30536
                        };
                layout.VariableId = 30508;
                layout.LeftMargin = 120;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                intervalLayoutTarget._30508 = layout;
                ComparePairsAnalysisControllerUIBuilder separatorTarget = this;
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator =
                    new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                separator.VariableId = 30548;
                separator.Size =
                    IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium;
                separator.Rule = false;
                separatorTarget._30548 = separator;
                // Attached in Part54 to the plot checkbox.
                _30552 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Plot the effect size estimate on the difference plot as a line, with the confidence band as a band."
                        };
            }

            /// <summary>
            /// Builds the plot checkbox and its layout, then assembles the whole parameter estimate
            /// section under the ParameterEstimate binding. It then starts the hypothesis test
            /// section with a ruled separator and the Hypothesis test checkbox.
            /// </summary>
            internal void Part54()
            {
                ComparePairsAnalysisControllerUIBuilder showEstimateTarget = this;
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition showEstimateCheckBox =
                    new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                showEstimateCheckBox.Label = "Show estimate on difference plot";
                // _30552 was set at the end of Part53.
                showEstimateCheckBox.SuperTip = _30552;
                showEstimateCheckBox.ValueBinding = "ShowEstimateOnDifferencePlot";
                showEstimateCheckBox.VariableId = 30550;
                showEstimateTarget._30550 = showEstimateCheckBox;
                ComparePairsAnalysisControllerUIBuilder plotLayoutTarget = this;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // _30548 is the medium separator from Part53. It is placed above the checkbox in
                // this layout.
                layout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30548,
                            _30550
                        };
                layout.VariableId = 30546;
                layout.LeftMargin = 60;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                plotLayoutTarget._30546 = layout;
                ComparePairsAnalysisControllerUIBuilder parameterEstimateTarget = this;
                layout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // The array reads six fields set in Part46, Part48, Part49, Part53 and this
                // method, so all of those must have run first. The nesting is: estimator dropdown,
                // method and difference layout, separator, confidence row, interval method layout,
                // plot layout.
                layout.Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                        {
                            _30458,
                            _30478,
                            _30496,
                            _30498,
                            _30508,
                            _30546
                        };
                layout.ValueBinding = "ParameterEstimate";
                layout.VariableId = 30456;
                layout.LeftMargin = -1;
                layout.ShowErrorsAfter = false;
                layout.AnchorToBottom = false;
                parameterEstimateTarget._30456 = layout;
                ComparePairsAnalysisControllerUIBuilder ruleTarget = this;
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition rule =
                    new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                // This is the extra-large separator and the only one with a rule. It sits between
                // the parameter estimate section and the hypothesis test controls.
                rule.VariableId = 30554;
                rule.Size =
                    IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.ExtraLarge;
                rule.Rule = true;
                ruleTarget._30554 = rule;
                ComparePairsAnalysisControllerUIBuilder hypothesisTestTarget = this;
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition hypothesisTestCheckBox =
                    new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                hypothesisTestCheckBox.Label = "Hypothesis test";
                hypothesisTestCheckBox.ValueBinding = "HypothesisTest";
                hypothesisTestCheckBox.VariableId = 30556;
                hypothesisTestTarget._30556 = hypothesisTestCheckBox;
            }

            /// <summary>
            /// Creates the Z and Student's t test items, each with EnabledBinding Is2Groups and a
            /// LocationTask.TestIds value, plus the tooltip _30572. None of these is placed into a
            /// dropdown within this method; they are only stored in fields.
            /// </summary>
            internal void Part55()
            {
                _30564 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Test if the difference between means is equal to a hypothesized value when the population standard deviation is known.\r\n\r\nAssumes the population differences are normally distributed. Due to central limit theorem, the test may still be useful when the assumption is not true if the sample size is moderate. However, in this case, the Wilcoxon test may be more powerful."
                        };
                // The Z item uses the tooltip created just above. Its value is TestIds.ZTest, not
                // an Estimators or ComputationMethods value.
                _30562 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Z",
                            SuperTip = _30564,
                            EnabledBinding = "Is2Groups",
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds.ZTest
                        };
                _30568 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Test if the difference between means is equal to a hypothesized value.\r\n\r\nAssumes the population differences are normally distributed. Due to central limit theorem, the test may still be useful when the assumption is not true if the sample size is moderate. However, in this case, the Wilcoxon test may be more powerful."
                        };
                // Student's t differs from the Z item only in its tooltip and its TestIds value.
                _30566 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                        {
                            Label = "Student's t",
                            SuperTip = _30568,
                            EnabledBinding = "Is2Groups",
                            _enumValue =
                                IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds.TTest
                        };
                // This tooltip is not attached to any item in this method.
                _30572 =
                    new IxmeRa.Stdlib.FormattedStringDefinition
                        {
                            StringOnly =
                                "Test if the shift in location is equal to a hypothesized value. \u00A0\r\n\r\nUnder the assumption that the population distribution of the differences is symmetric, the hypothesis can be stated as testing for a difference in means/medians.\r\n\r\nUnder the less strict hypothesis, requiring no distributional assumptions, the hypothesis can be stated as the probability that the sum of a randomly chosen pair of differences exceeds zero is 0.5."
                        };
            }
        }
    }
}
