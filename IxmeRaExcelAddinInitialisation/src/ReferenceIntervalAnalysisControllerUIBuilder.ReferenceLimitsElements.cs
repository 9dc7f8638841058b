/*
 * Builds part of a tree of form elements whose values and conditions are expression objects,
 * spread across the sequential Part methods, which share state only through the builder's members.
 * Each step derives PropertyExpression paths from a parent expression, wraps enum constants in
 * ValueExpression, combines them with Equals, And and Or into BinaryOperatorExpression conditions,
 * and hands the results to editor, dropdown, checkbox, button and separator elements. Containers
 * are built bottom-up: children come first, then a layout or collapsible panel gathers them in its
 * _ChildElements array. Part97 through Part116 must therefore run in ascending order, after
 * members they read such as @__149, @__155, @__162 and @__919 are assigned.
 */
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
        {

            internal void Part97()
            {
// Chains @__187 onto @__149, so the numeric editor below edits a value reached through the @__149
// expression.
@__185 = new PropertyExpression(@__149, @__187);
                @__182 = new EditNumericElement(@_358,
                    null,
                    @__176,
                    @__185,
                    null);
 // The wrapper and its single child share @__149 as their last constructor argument, the same
 // parent expression the child's binding hangs from.
 this.@__180 = new VerticalLayoutElement(@_356,
                    null,
                    null,
                    @__149)
                {
                    _ChildElements = new Element[]
                    {
                        @__182
                    }
                }
;
 // Gathers three sibling blocks into one column; @__180 is only usable here because it was
 // assigned just above.
 this.@__153 = new VerticalLayoutElement(@_334,
                    null,
                    null,
                    @__149)
                {
                    _ChildElements = new Element[]
                    {
                        @__155,
                        @__162,
                        @__180
                    }
                }
;
// Separator with only a label and a null condition argument; it is placed into the @__139 panel in
// Part100.
@__189 = new SeparatorElement(@_362,
                    null)
;
            }

            internal void Part98()
            {
                // @__194 is a property of @__142, the same parent expression the @__139 panel uses
                // in Part100.
                @__194 = new PropertyExpression(@__142, @__196)
;
// The checkbox is bound directly to @__194, and every binding built in Part98 and Part99 is a
// property path under @__194.
@__191 = new CheckBoxElement(@_364,
                    null,
                    null,
                    null,
                    @__194)
;
// @__203, @__210 and @__215 all extend @__194 with different members, so each dropdown below reads
// or writes its own sub-property.
@__203 = new PropertyExpression(@__194, @__205)
;
@__200 = new DropdownElement(@_370,
                    null,
                    null,
                    @__203,
                    null)
;
@__210 = new PropertyExpression(@__194, @__212)
;
            }

            internal void Part99()
            {
                @__215 = new PropertyExpression(@__194, @__217)
;
// Unlike @__200, this dropdown fills its last constructor argument, with @__215, another path
// under @__194.
@__207 = new DropdownElement(@_382,
                    null,
                    null,
                    @__210,
                    @__215)
;
@__224 = new PropertyExpression(@__194, @__226)
;
@__221 = new EditNumericElement(@_388,
                    null,
                    null,
                    @__224,
                    null)
;
 // Groups the single numeric editor @__221 under @__194, mirroring the @__180 wrapper from Part97.
 this.@__219 = new VerticalLayoutElement(@_386,
                    null,
                    null,
                    @__194)
                {
                    _ChildElements = new Element[]
                    {
                        @__221
                    }
                }
;
            }

            internal void Part100()
            {
                 // Collects the three elements built in Part98 and Part99; @__219 must already be
                 // assigned, which Part99 guarantees.
                 this.@__198 = new VerticalLayoutElement(@_368,
                    null,
                    null,
                    @__194)
                {
                    _ChildElements = new Element[]
                    {
                        @__200,
                        @__207,
                        @__219
                    }
                }
;
 // Five children in display order: @__146, the @__153 column, the separator, the checkbox and the
 // @__198 column; @__146 must have been assigned before this runs.
 this.@__139 = new CollapsiblePanelElement(@_328,
                    null,
                    null,
                    @__142)
                {
                    _ChildElements = new Element[]
                    {
                        @__146,
                        @__153,
                        @__189,
                        @__191,
                        @__198
                    }
                }
;
// @__235 is the type selector value; the two constant comparisons in Part101 test it.
@__235 = new PropertyExpression(@__919, @__237)
;
@__232 = new DropdownElement(@_396,
                    null,
                    null,
                    @__235,
                    null)
;
// First argument is null for every ValueExpression here, unlike PropertyExpression and
// BinaryOperatorExpression, which take a parent expression.
@__247 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Types.TwoSided)
;
            }

            internal void Part101()
            {
// True when the selected type in @__235 equals TwoSided; passed as the second constructor argument
// of @__241.
@__244 = new BinaryOperatorExpression(@__919,
                    Expression.Operators.Equals,
                    @__235,
                    @__247)
;
@__250 = new PropertyExpression(@__919, @__252)
;
// Both @__241 and @__254 edit @__250; the only difference is which comparison they carry, TwoSided
// here and OneSided in @__254.
@__241 = new EditNumericElement(@_410,
                    @__244,
                    null,
                    @__250,
                    null)
;
@__260 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Types.OneSided)
;
@__257 = new BinaryOperatorExpression(@__919,
                    Expression.Operators.Equals,
                    @__235,
                    @__260)
;
            }

            internal void Part102()
            {
@__254 = new EditNumericElement(@_414,
                    @__257,
                    null,
                    @__250,
                    null)
;
 this.@__239 = new VerticalLayoutElement(@_408,
                    null,
                    null,
                    @__919)
                {
                    _ChildElements = new Element[]
                    {
                        @__241,
                        @__254
                    }
                }
;
@__262 = new SeparatorElement(@_418,
                    null)
;
// @__267 is a property of @__919 and becomes the parent expression for every condition and binding
// in the estimator section.
@__267 = new PropertyExpression(@__919, @__269)
;
// @__274 is the estimator choice; most conditions from Part103 onward compare it with Estimators
// constants.
@__274 = new PropertyExpression(@__267, @__276)
;
            }

            /// <summary>
            /// Builds the estimator dropdown and the first element whose condition depends on the
            /// chosen estimator.
            /// </summary>
            internal void Part103()
            {
@__271 = new DropdownElement(@_422,
                    null,
                    null,
                    @__274,
                    null)
;
// @__283 is reused in Part104, so it must be built before @__296.
@__286 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.NormalQuantile)
;
@__283 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Equals,
                    @__274,
                    @__286)
;
@__289 = new PropertyExpression(@__267, @__291)
;
// Carries the NormalQuantile test, so it is tied to that one estimator value.
@__280 = new DropdownElement(@_448,
                    @__283,
                    null,
                    @__289,
                    null)
;
            }

            internal void Part104()
            {
@__302 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.BiweightQuantile)
;
@__299 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Equals,
                    @__274,
                    @__302)
;
// Or of Biweight and NormalQuantile: with estimator NormalQuantile, @__283 is true, so @__296 is
// true whatever the Biweight test gives.
@__296 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Or,
                    @__299,
                    @__283)
;
@__305 = new PropertyExpression(@__267, @__307)
;
@__293 = new DropdownElement(@_460,
                    @__296,
                    null,
                    @__305,
                    null)
;
            }

            /// <summary>
            /// Adds a condition that needs two settings at once.
            /// </summary>
            internal void Part105()
            {
// UntransformedReflected comes from ParameterEstimateTask.Distributions, not Estimators, and is
// compared with @__305, not with the estimator.
@__318 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.ParameterEstimateTask.Distributions.UntransformedReflected)
;
@__315 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Equals,
                    @__305,
                    @__318)
;
// True only when the estimator is BiweightQuantile and @__305 equals UntransformedReflected;
// either one alone gives false.
@__312 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.And,
                    @__299,
                    @__315)
;
@__321 = new PropertyExpression(@__267, @__323)
;
@__309 = new DropdownElement(@_480,
                    @__312,
                    null,
                    @__321,
                    null)
;
            }

            internal void Part106()
            {
// @__337 and @__343 feed two Equals tests on @__274 that @__331 joins with Or.
@__337 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.Quantile)
;
@__334 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Equals,
                    @__274,
                    @__337)
;
@__343 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.BootstrapQuantile)
;
@__340 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Equals,
                    @__274,
                    @__343)
;
@__331 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Or,
                    @__334,
                    @__340)
;
            }

            internal void Part107()
            {
// A second ValueExpression for BootstrapQuantile, compared this time with @__321, the value bound
// by dropdown @__309, rather than with the estimator.
@__352 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.BootstrapQuantile)
;
@__349 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Equals,
                    @__321,
                    @__352)
;
// @__346 extends @__312, so it needs BiweightQuantile, UntransformedReflected in @__305 and
// BootstrapQuantile in @__321 all at once.
@__346 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.And,
                    @__312,
                    @__349)
;
// Example: estimator Quantile makes @__331 true, so @__328 is true; estimator BiweightQuantile is
// true only if @__346 also holds.
@__328 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Or,
                    @__331,
                    @__346)
;
@__355 = new PropertyExpression(@__267, @__357)
;
            }

            internal void Part108()
            {
@__325 = new DropdownElement(@_492,
                    @__328,
                    null,
                    @__355,
                    null)
;
 // Gathers the four estimator-dependent dropdowns built in Part103 through Part108.
 this.@__278 = new VerticalLayoutElement(@_446,
                    null,
                    null,
                    @__267)
                {
                    _ChildElements = new Element[]
                    {
                        @__280,
                        @__293,
                        @__309,
                        @__325
                    }
                }
;
@__359 = new SeparatorElement(@_508,
                    null)
;
@__368 = new PropertyExpression(@__267, @__370)
;
@__365 = new EditNumericElement(@_514,
                    null,
                    null,
                    @__368,
                    null)
;
            }

            /// <summary>
            /// Builds the row pairing a numeric editor with a dropdown whose condition is read off
            /// the editor's own binding.
            /// </summary>
            internal void Part109()
            {
// @__375 is a path under @__368, not under @__267, and serves as a condition for @__372 here and
// inside @__392 and @__419 later.
@__375 = new PropertyExpression(@__368, @__377)
;
@__380 = new PropertyExpression(@__267, @__382)
;
@__385 = new PropertyExpression(@__267, @__387)
;
// Second argument @__375 conditions this dropdown on the value reached from @__368; the last
// argument carries @__385.
@__372 = new DropdownElement(@_518,
                    @__375,
                    null,
                    @__380,
                    @__385)
;
 this.@__363 = new HorizontalLayoutElement(@_512,
                    null,
                    null,
                    @__267)
                {
                    _ChildElements = new Element[]
                    {
                        @__365,
                        @__372
                    }
                }
;
            }

            internal void Part110()
            {
@__398 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Or,
                    @__340,
                    @__299)
;
@__404 = new ValueExpression(null, IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators.HarrellDavisQuantile)
;
@__401 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Equals,
                    @__274,
                    @__404)
;
@__395 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Or,
                    @__398,
                    @__401)
;
// With estimator HarrellDavisQuantile, @__395 is true, so @__392 equals @__375.
@__392 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.And,
                    @__375,
                    @__395)
;
            }

            internal void Part111()
            {
@__407 = new PropertyExpression(@__267, @__409)
;
@__389 = new DropdownElement(@_522,
                    @__392,
                    null,
                    @__407,
                    null)
;
 this.@__361 = new VerticalLayoutElement(@_510,
                    null,
                    null,
                    @__267)
                {
                    _ChildElements = new Element[]
                    {
                        @__363,
                        @__389
                    }
                }
;
@__411 = new SeparatorElement(@_530,
                    null)
;
// Unlike @__395, this Or leaves out BootstrapQuantile; Part112 adds that case on its own.
@__422 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Or,
                    @__299,
                    @__401)
;
            }

            internal void Part112()
            {
@__419 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.And,
                    @__375,
                    @__422)
;
@__416 = new BinaryOperatorExpression(@__267,
                    Expression.Operators.Or,
                    @__340,
                    @__419)
;
// Constant false is placed in the condition slot of the first button, so that slot does not depend
// on any setting.
@__429 = new ValueExpression(null, false)
;
// @__432 is a MethodExpression on @__267, passed to both buttons in the same argument position.
@__432 = new MethodExpression(@__267, @__434)
;
@__426 = new ButtonElement(@_536,
                    @__429,
                    null,
                    @__432,
                    null,
                    null)
;
            }

            internal void Part113()
            {
@__436 = new ButtonElement(@_538,
                    null,
                    null,
                    @__432,
                    null,
                    null)
;
 // Left-right aligned row holding the two buttons that share @__432.
 this.@__424 = new HorizontalLeftRightAlignLayoutElement(@_534,
                    null,
                    null,
                    @__267)
                {
                    _ChildElements = new Element[]
                    {
                        @__426,
                        @__436
                    }
                }
;
// @__441 is the condition for both the separator and the @__445 row, so they appear under the same
// setting.
@__441 = new PropertyExpression(@__267, @__443)
;
@__438 = new SeparatorElement(@_540,
                    @__441)
;
@__450 = new PropertyExpression(@__267, @__452)
;
            }

            internal void Part114()
            {
@__447 = new EditNumericElement(@_544,
                    null,
                    null,
                    @__450,
                    null)
;
@__457 = new PropertyExpression(@__919, @__459)
;
// Bound under @__919 rather than @__267, though its row uses @__267 as its last argument.
@__454 = new EditNumericElement(@_548,
                    null,
                    null,
                    @__457,
                    null)
;
 this.@__445 = new HorizontalLayoutElement(@_542,
                    @__441,
                    null,
                    @__267)
                {
                    _ChildElements = new Element[]
                    {
                        @__447,
                        @__454
                    }
                }
;
 // Uses @__416 from Part112 as its condition, so its three children all sit under the
 // BootstrapQuantile, Biweight and HarrellDavis conditions.
 this.@__413 = new VerticalLayoutElement(@_532,
                    @__416,
                    null,
                    @__267)
                {
                    _ChildElements = new Element[]
                    {
                        @__424,
                        @__438,
                        @__445
                    }
                }
;
            }

            internal void Part115()
            {
 // Six children in display order, each assigned in Part103 through Part114.
 this.@__264 = new VerticalLayoutElement(@_420,
                    null,
                    null,
                    @__267)
                {
                    _ChildElements = new Element[]
                    {
                        @__271,
                        @__278,
                        @__359,
                        @__361,
                        @__411,
                        @__413
                    }
                }
;
 // Second-panel content: type selector, the two conditioned editors, a separator and the estimator
 // column.
 this.@__230 = new VerticalLayoutElement(@_394,
                    null,
                    null,
                    @__919)
                {
                    _ChildElements = new Element[]
                    {
                        @__232,
                        @__239,
                        @__262,
                        @__264
                    }
                }
;
 // Outer panel for the @__919 block, with the single child @__230.
 this.@__228 = new CollapsiblePanelElement(@_392,
                    null,
                    null,
                    @__919)
                {
                    _ChildElements = new Element[]
                    {
                        @__230
                    }
                }
;
// First of three numeric editors whose bindings are paths under @__946.
@__470 = new PropertyExpression(@__946, @__472)
;
@__467 = new EditNumericElement(@_558,
                    null,
                    null,
                    @__470,
                    null)
;
            }

            internal void Part116()
            {
@__479 = new PropertyExpression(@__946, @__481)
;
@__476 = new EditNumericElement(@_564,
                    null,
                    null,
                    @__479,
                    null)
;
@__486 = new PropertyExpression(@__946, @__488)
;
@__483 = new EditNumericElement(@_568,
                    null,
                    null,
                    @__486,
                    null)
;
 // Holds only @__476 and @__483; @__467 from Part115 is not part of this row.
 this.@__474 = new HorizontalLayoutElement(@_562,
                    null,
                    null,
                    @__946)
                {
                    _ChildElements = new Element[]
                    {
                        @__476,
                        @__483
                    }
                }
;
            }
        }
    }
}
