/*
 * Builds one section of a declarative form for a reference interval analysis: the Normality
 * collapsible panel with its normal probability plot and normality test controls, then the
 * reference interval Type, level and Estimator controls. Each PartNN method creates element
 * definitions such as tooltip strings, numeric edits, check boxes, dropdowns, dropdown items,
 * separators and layouts, and stores each one in a builder field. Later parts read fields that
 * earlier parts stored, so the methods must run in ascending order. A layout's Controls array
 * copies the field values at the moment it is built, so every field it lists must already be
 * assigned by then.
 */
using IxmeRa.Analyses;
using IxmeRa.Analyses.ReferenceInterval.Tasks;
using IxmeRa.Core;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using System;


namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Reference intervals

        private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the Kappa numeric edit and the estimate button, then stacks them under
            /// _110316 in a layout indented by 120. _110316 is read here but not assigned in this
            /// method, so it must be set before Part31 runs.
            /// </summary>
            internal void Part31()
            {
                // Verbatim string: the leading indentation, the line breaks and the trailing
                // spaces are all part of the tooltip text as written.
                _110322 = new FormattedStringDefinition
                          {
                              StringOnly = @"            Kappa parameter for a John-Draper modulus transformation. A positive value reduces kurtosis, a negative value increases kurtosis. An unspecified value indicates that the value will be computed to achieve kurtosis=0 (varying values are used for each bootstrap sample).

          "
                          };
                // Each builder alias is just this, so builder._110320 = definition stores into the
                // instance field that later layouts read. Every definition in this file gets a
                // VariableId equal to the number in the name of the field that holds it.
                var builder = this;
                var definition = new EditNumericDefinition();
                definition.VariableId = 110320;
                // Double number type, so Kappa accepts fractional and negative values. The tooltip
                // describes a blank value as meaningful, so the edit is bound without a default.
                definition.NumberType = EditNumericDefinition.NumberTypes.Double;
                definition.Label = "Kappa parameter";
                definition.SuperTip = _110322;
                // ValueBinding names the property on the bound analysis object that the edit reads
                // and writes; here that property is Kappa.
                definition.ValueBinding = "Kappa";
                builder._110320 = definition;
                _110326 = new FormattedStringDefinition
                          {
                              StringOnly = @"            Estimate the unknown parameter to force the sample to skewness=0, kurtosis=0. Note that the value is fixed for all bootstrap samples.

          "
                          };
                var builder1 = this;
                // The button has no ValueBinding, only a VariableId, a label and a tooltip.
                var definition1 = new ButtonDefinition();
                definition1.VariableId = 110324;
                definition1.Label = "Estimate unknown parameters";
                definition1.SuperTip = _110326;
                builder1._110324 = definition1;
                var builder2 = this;
                var definition2 = new VerticalLayoutDefinition();
                // The three controls are listed in this order, with _110316 first. Because array
                // creation captures the current field references, _110320 and _110324 from just
                // above must be built before this point.
                definition2.Controls = new ElementDefinition[]
                                       {
                                           _110316,
                                           _110320,
                                           _110324
                                       };
                definition2.VariableId = 110314;
                definition2.LeftMargin = 120;
                definition2.ShowErrorsAfter = false;
                definition2.AnchorToBottom = false;
                builder2._110314 = definition2;
            }

            /// <summary>
            /// Builds the plot-type dropdown, the Label points check box and a small separator.
            /// Part34 reads _110346 and _110350, so Part33 must run before it.
            /// </summary>
            internal void Part33()
            {
                _110342 = new FormattedStringDefinition
                          {StringOnly = "Type of normal probability plot. "};
                var builder = this;
                var definition = new DropdownDefinition();
                definition.VariableId = 110336;
                definition.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // The dropdown offers only one item, _110338, which is read here and must already
                // be assigned.
                definition.Items = new DropdownDefinition.Item[]
                                   {_110338};
                definition.Label = "Plot";
                definition.SuperTip = _110342;
                definition.ValueBinding = "Type";
                builder._110336 = definition;
                _110348 = new FormattedStringDefinition
                          {StringOnly = "Label the points on the normal probability plot using the case label, if set, otherwise the observed value."};
                var builder1 = this;
                var definition1 = new CheckBoxDefinition();
                definition1.Label = "Label points";
                definition1.SuperTip = _110348;
                definition1.ValueBinding = "LabelObservations";
                definition1.VariableId = 110346;
                builder1._110346 = definition1;
                var builder2 = this;
                var definition2 = new SeparatorDefinition();
                definition2.VariableId = 110350;
                // A Tiny separator with Rule set to false adds spacing between the two check boxes
                // without drawing a line.
                definition2.Size = SeparatorDefinition.Sizes.Tiny;
                definition2.Rule = false;
                builder2._110350 = definition2;
            }

            /// <summary>
            /// Adds the fitted-line check box, then groups the Part33 check box, the separator and
            /// this one in a layout indented by 30. It also builds the confidence band edit that
            /// Part35 wraps.
            /// </summary>
            internal void Part34()
            {
                _110354 = new FormattedStringDefinition
                          {StringOnly = "Plot the fitted normal distribution as a line. "};
                var builder = this;
                var definition = new CheckBoxDefinition();
                definition.Label = "Normal distribution line";
                definition.SuperTip = _110354;
                definition.ValueBinding = "FitDistribution";
                definition.VariableId = 110352;
                builder._110352 = definition;
                var builder1 = this;
                var definition1 = new VerticalLayoutDefinition();
                // Order inside the group: Label points, then the spacer, then Normal distribution
                // line. _110346 and _110350 come from Part33.
                definition1.Controls = new ElementDefinition[]
                                       {
                                           _110346,
                                           _110350,
                                           _110352
                                       };
                definition1.VariableId = 110344;
                definition1.LeftMargin = 30;
                definition1.ShowErrorsAfter = false;
                definition1.AnchorToBottom = false;
                builder1._110344 = definition1;
                _110360 = new FormattedStringDefinition
                          {StringOnly = "Optional. Plot a confidence band for the fitted normal distribution as a band."};
                var builder2 = this;
                var definition2 = new EditNumericDefinition();
                definition2.VariableId = 110358;
                // Stored as a Double with width 50; ValueBinding ConfidenceLevel ties it to the
                // plot's confidence level. The tooltip marks the value as optional.
                definition2.NumberType = EditNumericDefinition.NumberTypes.Double;
                definition2.Label = "Confidence band";
                definition2.SuperTip = _110360;
                definition2.Width = 50;
                definition2.ValueBinding = "ConfidenceLevel";
                builder2._110358 = definition2;
            }

            /// <summary>
            /// Finishes the normal probability plot group, adds a ruled separator, and creates the
            /// Normality test check box. It reads fields from Part33 and Part34.
            /// </summary>
            internal void Part35()
            {
                var builder = this;
                var definition = new VerticalLayoutDefinition();
                // A one-control layout whose only job is to indent the confidence band edit by
                // 160, deeper than the 30 used for the check box group.
                definition.Controls = new ElementDefinition[]
                                      {
                                          _110358
                                      };
                definition.VariableId = 110356;
                definition.LeftMargin = 160;
                definition.ShowErrorsAfter = false;
                definition.AnchorToBottom = false;
                builder._110356 = definition;
                var builder1 = this;
                var definition1 = new VerticalLayoutDefinition();
                // Assembles the plot section in this order: the Plot dropdown (Part33), the check
                // box group (Part34) and the indented confidence band (just above).
                definition1.Controls = new ElementDefinition[]
                                       {
                                           _110336,
                                           _110344,
                                           _110356
                                       };
                // This layout binds to NormalPlot, so the controls inside it resolve their
                // bindings such as Type and FitDistribution against that object. The outer layouts
                // and the panel in this file use LeftMargin -1, unlike the positive indents of the
                // nested layouts.
                definition1.ValueBinding = "NormalPlot";
                definition1.VariableId = 110334;
                definition1.LeftMargin = -1;
                definition1.ShowErrorsAfter = false;
                definition1.AnchorToBottom = false;
                builder1._110334 = definition1;
                var builder2 = this;
                var definition2 = new SeparatorDefinition();
                definition2.VariableId = 110362;
                // A Large separator with Rule true draws a visible line between the plot section
                // and the test section, unlike the Tiny unruled spacers.
                definition2.Size = SeparatorDefinition.Sizes.Large;
                definition2.Rule = true;
                builder2._110362 = definition2;
                _110366 = new FormattedStringDefinition
                          {StringOnly = "Test if the distribution of the population the sample represents is Normal."};
                var builder3 = this;
                var definition3 = new CheckBoxDefinition();
                definition3.Label = "Normality test";
                definition3.SuperTip = _110366;
                // The check box binds to HypothesisTest, the same name the test layout built in
                // Part38 binds to.
                definition3.ValueBinding = "HypothesisTest";
                definition3.VariableId = 110364;
                builder3._110364 = definition3;
            }

            /// <summary>
            /// Builds the Test dropdown, the Hypotheses dropdown and the significance level edit
            /// that Part38 places in layouts.
            /// </summary>
            internal void Part37()
            {
                var builder = this;
                var definition = new DropdownDefinition();
                definition.VariableId = 110370;
                definition.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // The two test items and the tooltip _110380 used below are read here but not
                // assigned in this method, so they must already be set.
                definition.Items = new DropdownDefinition.Item[]
                                   {
                                       _110372,
                                       _110376
                                   };
                definition.Label = "Test";
                definition.SuperTip = _110380;
                definition.ValueBinding = "TestId";
                builder._110370 = definition;
                _110384 = new FormattedStringDefinition
                          {
                              StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                          };
                var builder1 = this;
                // No Items array is given. Instead ItemLabel and ItemSupertip name H0H1Symbolic
                // and H0H1Statements as the text sources for each entry.
                var definition1 = new DropdownDefinition();
                definition1.VariableId = 110382;
                definition1.ItemLabel = "H0H1Symbolic";
                definition1.ItemSupertip = "H0H1Statements";
                definition1.ItemSize = DropdownDefinition.ItemSizes.Normal;
                definition1.Label = "Hypotheses";
                definition1.SuperTip = _110384;
                definition1.ValueBinding = "Hypotheses";
                builder1._110382 = definition1;
                _110390 = new FormattedStringDefinition
                          {
                              StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                          };
                var builder2 = this;
                var definition2 = new EditNumericDefinition();
                definition2.VariableId = 110388;
                // Percent number type, matching the tooltip's 5% and 1% examples; the tooltip
                // marks the field as optional.
                definition2.NumberType = EditNumericDefinition.NumberTypes.Percent;
                definition2.Label = "Significance level";
                definition2.SuperTip = _110390;
                definition2.Width = 50;
                definition2.ValueBinding = "SignificanceLevel";
                builder2._110388 = definition2;
            }

            /// <summary>
            /// Completes the test section and the whole Normality panel, then starts the reference
            /// interval Type items. It depends on fields from Part35 and Part37, plus _110330.
            /// </summary>
            internal void Part38()
            {
                var builder = this;
                var definition = new VerticalLayoutDefinition();
                // A one-control layout that indents the significance level by 120 under the two
                // dropdowns.
                definition.Controls = new ElementDefinition[]
                                      {
                                          _110388
                                      };
                definition.VariableId = 110386;
                definition.LeftMargin = 120;
                definition.ShowErrorsAfter = false;
                definition.AnchorToBottom = false;
                builder._110386 = definition;
                var builder1 = this;
                var definition1 = new VerticalLayoutDefinition();
                definition1.Controls = new ElementDefinition[]
                                       {
                                           _110370,
                                           _110382,
                                           _110386
                                       };
                // Binds to HypothesisTest, the same name as the check box from Part35. The inner
                // controls' bindings TestId, Hypotheses and SignificanceLevel then resolve against
                // that object.
                definition1.ValueBinding = "HypothesisTest";
                definition1.VariableId = 110368;
                definition1.LeftMargin = -1;
                definition1.ShowErrorsAfter = false;
                definition1.AnchorToBottom = false;
                builder1._110368 = definition1;
                var builder2 = this;
                var definition2 = new CollapsiblePanelDefinition();
                definition2.Caption = "Normality";
                // Top-level content of the Normality panel in this order: _110330, the plot
                // section, the ruled separator, the test check box and the test section. _110330
                // is read here but not assigned in this file.
                definition2.Controls = new ElementDefinition[]
                                       {
                                           _110330,
                                           _110334,
                                           _110362,
                                           _110364,
                                           _110368
                                       };
                // The panel binds to Normality, one level above the NormalPlot and HypothesisTest
                // bindings of its nested layouts.
                definition2.ValueBinding = "Normality";
                definition2.VariableId = 110328;
                definition2.LeftMargin = -1;
                definition2.ShowErrorsAfter = false;
                definition2.AnchorToBottom = false;
                builder2._110328 = definition2;
                _110400 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            "Endpoints of an interval to contain the central proportion of the reference distribution."
                    };
                // First Type dropdown item; selecting it yields
                // ReferenceIntervalTask.Types.ReferenceInterval as the bound value. It is consumed
                // by Part39.
                _110398 = new DropdownDefinition.Item
                          {
                              Label = "Reference interval",
                              SuperTip = _110400,
                              _enumValue = ReferenceIntervalTask.Types.ReferenceInterval
                          };
            }

            /// <summary>
            /// Adds the second Type item and the Type dropdown itself, and prepares the tooltip
            /// that Part40 attaches to the proportion edit.
            /// </summary>
            internal void Part39()
            {
                _110404 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            "Limit below which a proportion of the reference distribution lies."
                    };
                // Second Type item, mapping to ReferenceIntervalTask.Types.ReferenceLimit.
                _110402 = new DropdownDefinition.Item
                          {
                              Label = "Reference limit",
                              SuperTip = _110404,
                              _enumValue = ReferenceIntervalTask.Types.ReferenceLimit
                          };
                _110406 = new FormattedStringDefinition
                          {
                              StringOnly = "Reference limits to estimate."
                          };
                var builder = this;
                var definition = new DropdownDefinition();
                definition.VariableId = 110396;
                definition.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // The two items appear in this order: interval (from Part38), then limit (from
                // just above). The dropdown binds to Type, so its selection becomes one of those
                // two enum values.
                definition.Items = new DropdownDefinition.Item[]
                                   {_110398, _110402};
                definition.Label = "Type";
                definition.SuperTip = _110406;
                definition.ValueBinding = "Type";
                builder._110396 = definition;
                // Only created here; Part40 assigns it as the tooltip of the Proportion inside
                // interval edit.
                _110412 = new FormattedStringDefinition
                          {
                              StringOnly =
                                  "Proportion of the reference distribution inside the reference limits."
                          };
            }

            /// <summary>
            /// Builds two proportion edits, one for each Type choice, stacks them in a layout
            /// indented by 150, and adds a small spacer.
            /// </summary>
            internal void Part40()
            {
                var builder = this;
                var definition = new EditNumericDefinition();
                definition.VariableId = 110410;
                definition.NumberType = EditNumericDefinition.NumberTypes.Double;
                definition.Label = "Proportion inside interval";
                definition.SuperTip = _110412;
                definition.Width = 50;
                // Bound to ReferenceLevel; the tooltip describes the proportion inside both
                // limits.
                definition.ValueBinding = "ReferenceLevel";
                builder._110410 = definition;
                _110416 = new FormattedStringDefinition
                          {
                              StringOnly = "Proportion of the reference distribution below the reference limit."
                          };
                var builder1 = this;
                var definition1 = new EditNumericDefinition();
                definition1.VariableId = 110414;
                definition1.NumberType = EditNumericDefinition.NumberTypes.Double;
                definition1.Label = "Proportion less than limit";
                definition1.SuperTip = _110416;
                definition1.Width = 50;
                // Also bound to ReferenceLevel, so this edit and the one above read and write the
                // same property. They differ only in label and tooltip: proportion below a single
                // limit rather than inside an interval.
                definition1.ValueBinding = "ReferenceLevel";
                builder1._110414 = definition1;
                var builder2 = this;
                var definition2 = new VerticalLayoutDefinition();
                // Both edits go in one layout, interval version first. Both reference the same
                // bound value.
                definition2.Controls = new ElementDefinition[]
                                       {
                                           _110410,
                                           _110414
                                       };
                definition2.VariableId = 110408;
                definition2.LeftMargin = 150;
                definition2.ShowErrorsAfter = false;
                definition2.AnchorToBottom = false;
                builder2._110408 = definition2;
                var builder3 = this;
                var definition3 = new SeparatorDefinition();
                definition3.VariableId = 110418;
                // Another Tiny unruled spacer, used for spacing only.
                definition3.Size = SeparatorDefinition.Sizes.Tiny;
                definition3.Rule = false;
                builder3._110418 = definition3;
            }

            /// <summary>
            /// Starts the estimator choices: builds the Quantile and Harrell-Davis items and the
            /// tooltip that Part42 attaches to the Bootstrap item.
            /// </summary>
            internal void Part41()
            {
                // Verbatim text, so the blank lines and indentation become part of the displayed
                // tooltip.
                _110426 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            @"                Non-parametric quantile estimator.

                Method recommended by the IFCC/CLSI.

              "
                    };
                // The Quantile label maps to Estimators.SortAndSelect, so the label shown and the
                // enum value stored differ in name.
                _110424 = new DropdownDefinition.Item
                          {
                              Label = "Quantile",
                              SuperTip = _110426,
                              _enumValue =
                                  ReferenceIntervalTask.Estimators.SortAndSelect
                          };
                _110430 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            @"                Harrell-Davis non-parametric quantile estimator.

                Note that the Harrell-Davis quantile estimator is the limit of a bootstrap average of the (N+1)p quantile as the number of bootstrap samples becomes infinitely large.

              "
                    };
                // The Harrell-Davis label maps to Estimators.HarrellDavis.
                _110428 = new DropdownDefinition.Item
                          {
                              Label = "Harrell-Davis quantile",
                              SuperTip = _110430,
                              _enumValue =
                                  ReferenceIntervalTask.Estimators.HarrellDavis
                          };
                // Created here but attached to an item only in Part42, so Part41 must precede it.
                _110434 =
                    new FormattedStringDefinition
                    {
                        StringOnly = "Bootstrapped non-parametric quantile estimator."
                    };
            }

            /// <summary>
            /// Builds the remaining three estimator items: Bootstrap, Biweight and Normal. Part43
            /// lists them after the two from Part41.
            /// </summary>
            internal void Part42()
            {
                // Uses _110434 from Part41 and maps to Estimators.Bootstrap.
                _110432 = new DropdownDefinition.Item
                          {
                              Label = "Bootstrap quantile",
                              SuperTip = _110434,
                              _enumValue = ReferenceIntervalTask.Estimators.Bootstrap
                          };
                _110438 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            @"                Horn's biweight prediction interval estimator.

                Assumes the distribution is symmetric, has been transformed to symmetry, or forced to symmetry by reflection around the median.

              "
                    };
                // The Biweight quantile label maps to Estimators.BiweightQuantile; the tooltip
                // states its symmetry assumption.
                _110436 = new DropdownDefinition.Item
                          {
                              Label = "Biweight quantile",
                              SuperTip = _110438,
                              _enumValue =
                                  ReferenceIntervalTask.Estimators.BiweightQuantile
                          };
                _110442 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            @"                Normal quantile estimator.

                Assumes the distribution is Normal.

              "
                    };
                // The label says Normal quantile but the stored value is
                // Estimators.ParameterEstimate. The Method dropdown built in Part44 offers the
                // normal quantile variants.
                _110440 = new DropdownDefinition.Item
                          {
                              Label = "Normal quantile",
                              SuperTip = _110442,
                              _enumValue =
                                  ReferenceIntervalTask.Estimators.ParameterEstimate
                          };
            }

            /// <summary>
            /// Builds the Estimator dropdown from the five items of Part41 and Part42, then starts
            /// the Normal quantile Method items.
            /// </summary>
            internal void Part43()
            {
                _110444 = new FormattedStringDefinition
                          {
                              StringOnly =
                                  "Estimator to estimate the reference limits."
                          };
                var builder = this;
                var definition = new DropdownDefinition();
                definition.VariableId = 110422;
                definition.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // Listed in this order: Quantile, Harrell-Davis, Bootstrap, Biweight, Normal. All
                // five fields must be assigned first, or the array would hold nulls in their
                // place.
                definition.Items = new DropdownDefinition.Item[]
                                   {
                                       _110424,
                                       _110428,
                                       _110432,
                                       _110436,
                                       _110440
                                   };
                definition.Label = "Estimator";
                definition.SuperTip = _110444;
                // The selection is stored through the Estimator binding as one of the five
                // Estimators values above.
                definition.ValueBinding = "Estimator";
                builder._110422 = definition;
                _110452 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            @"                  Uniformly minimum unbiased variance quantile estimator.

                  Note that this method uses the sample mean and unbiased standard deviation as the best estimate of the population parameters. The factor c4(n) is applied to the sample standard deviation to account for the bias in the estimate for small sample sizes.

                "
                    };
                // The label is a formula string with Greek characters and maps to
                // NormalQuantileComputationMethods.UniformlyMinimumUnbiased.
                _110450 = new DropdownDefinition.Item
                          {
                              Label = "μ ± Z(ɑ) * σ",
                              SuperTip = _110452,
                              _enumValue =
                                  ReferenceIntervalTask.ParameterEstimateTask
                                                       .NormalQuantileComputationMethods
                                                       .UniformlyMinimumUnbiased
                          };
                // The tooltip for the t-based item; Part44 attaches it, so Part43 must run first.
                _110456 =
                    new FormattedStringDefinition
                    {
                        StringOnly =
                            @"                  t-based prediction interval quantile estimator.

                  Note that this method will produce a wider interval than the UMVU estimator for small samples.

                "
                    };
            }

            /// <summary>
            /// Builds the t-based Method item and the Method dropdown, then starts the
            /// transformation distribution items with the Untransformed item.
            /// </summary>
            internal void Part44()
            {
                // The formula-label item maps to
                // NormalQuantileComputationMethods.TPredictionInterval and uses the tooltip from
                // Part43.
                _110454 = new DropdownDefinition.Item
                          {
                              Label = "xbar ± t(ɑ, n-1) * s * sqrt(1+1/n)",
                              SuperTip = _110456,
                              _enumValue =
                                  ReferenceIntervalTask.ParameterEstimateTask
                                                       .NormalQuantileComputationMethods
                                                       .TPredictionInterval
                          };
                _110458 = new FormattedStringDefinition
                          {StringOnly = "Normal quantile estimator."};
                var builder = this;
                var definition = new DropdownDefinition();
                definition.VariableId = 110448;
                definition.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // Two choices: the uniformly minimum unbiased item from Part43 first, then the
                // t-based item just above. The dropdown binds to NormalQuantileComputationMethod.
                definition.Items = new DropdownDefinition.Item[]
                                   {
                                       _110450,
                                       _110454
                                   };
                definition.Label = "Method";
                definition.SuperTip = _110458;
                definition.ValueBinding = "NormalQuantileComputationMethod";
                builder._110448 = definition;
                _110464 =
                    new FormattedStringDefinition
                    {
                        StringOnly = "Untransformed distribution."
                    };
                // The Untransformed item maps to ParameterEstimateTask.Distributions.Normal. It is
                // stored in _110462 and is not placed in any dropdown within this file.
                _110462 = new DropdownDefinition.Item
                          {
                              Label = "Untransformed",
                              SuperTip = _110464,
                              _enumValue =
                                  ReferenceIntervalTask.ParameterEstimateTask
                                                       .Distributions.Normal
                          };
            }
        }
        #endregion
    }
}
