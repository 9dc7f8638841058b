/*
 * Builds part of a ribbon control tree as a chain of steps, Part717 through Part731, where each
 * step reads fields set by earlier steps and stores new controls and expressions in fields for
 * later ones, so the steps must run in that order. The first half finishes one task control. It
 * completes a menu, box and group, builds five press buttons whose conditions compare a property
 * of _8075 with null, and wraps them with a separator and a button in a menu, box and group. It
 * then assembles the task _8064 and the placeholder _8062 above it. The second half narrows _4431
 * to a fit-model controller, reads its AnalysisLinear member as _8530, and hangs a gallery,
 * buttons and a simple-fit menu off it, wired to shared method expressions and to conditions built
 * from _8537 and a chained property path.
 */
using IxmeRa.Stdlib;
using ExpressionType = IxmeRa.Stdlib.Expression.Operators;
using IxmeRa.ExcelAddin.Excel.Ribbon; 
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class RibbonBuilder
        {

            /// <summary>
            /// Each ChildControls array is filled from the fields as they stand when it is built,
            /// so _8242 must exist before _8240, and _8240 before _8227. Reversing these steps
            /// would capture whatever those fields held beforehand.
            /// </summary>
            internal void Part717()
            {
                RibbonTrace.At(3586);
                // The menu passes null for every constructor argument after the first, and its
                // four children _8244, _8246, _8324 and _8372 must already be set when this array
                // is built.
                this._8242 = new RibbonMenuControl(this._2820, null, null, null)
                {
                    Id = 765,
                    ChildControls = new RibbonControl[]
				    {
					    this._8244,
					    this._8246,
					    this._8324,
					    this._8372,
				    },
                    Expression = this._8075,
                };
                RibbonTrace.At(3587);
                // Unlike the menu, the box passes _8075 as its second argument, the same
                // expression it also gets as Expression.
                this._8240 = new RibbonBoxControl(this._2818, this._8075, null)
                {
                    Id = 764,
                    ChildControls = new RibbonControl[]
				    {
					    this._8242,
				    },
                    Expression = this._8075,
                };
                RibbonTrace.At(3588);
                // The group takes _8230 as its second argument, which is the expression that press
                // button 789 in Part719 uses for both of its condition slots.
                this._8227 = new RibbonGroupControl(this._2816, this._8230, null)
                {
                    Id = 725,
                    ChildControls = new RibbonControl[]
				    {
					    this._8240,
				    },
                    Expression = this._8075,
                };
                RibbonTrace.At(3589);
                // _8435, _8440 and _8432 together test whether a property read through _8075
                // does not equal null (the task is there to remove). Part718 finishes that test.
                this._8435 = new PropertyExpression(this._8075, _8437);
                RibbonTrace.At(3590);
                // A ValueExpression with two null arguments is the null side of the comparison
                // finished in Part718. Each comparison in this file gets its own such instance
                // rather than sharing one.
                this._8440 = new ValueExpression(null, null);
            }

            internal void Part718()
            {
                RibbonTrace.At(3591);
                // Reads _8435 and _8440 set at the end of Part717, so Part717 must have run before
                // this method.
                this._8432 = new BinaryOperatorExpression(this._8075, ExpressionType.Inequality, this._8435, this._8440);
                RibbonTrace.At(3592);
                // Passed as the fifth constructor argument of press button 787. Each of the press
                // buttons 787 to 791 gets its own method expression.
                this._8443 = new MethodExpression(this._8075, _8445);
                RibbonTrace.At(3593);
                // The same inequality result fills both condition arguments of this press button, so
                // both follow one check.
                this._8429 = new RibbonPressButtonControl(this._2878, null, this._8432, this._8432, this._8443, null)
                {
                    Id = 787,
                    Expression = this._8075,
                };
                RibbonTrace.At(3594);
                // The property and null value for button 788's check are created here but joined
                // into _8450 only at the start of Part719, so one check spans two methods.
                this._8453 = new PropertyExpression(this._8075, _8455);
                RibbonTrace.At(3595);
                this._8458 = new ValueExpression(null, null);
            }

            internal void Part719()
            {
                RibbonTrace.At(3596);
                // Built the same way as _8432: a property of _8075 compared for inequality with a
                // null value.
                this._8450 = new BinaryOperatorExpression(this._8075, ExpressionType.Inequality, this._8453, this._8458);
                RibbonTrace.At(3597);
                this._8461 = new MethodExpression(this._8075, _8463);
                RibbonTrace.At(3598);
                this._8447 = new RibbonPressButtonControl(this._2880, null, this._8450, this._8450, this._8461, null)
                {
                    Id = 788,
                    Expression = this._8075,
                };
                RibbonTrace.At(3599);
                this._8468 = new MethodExpression(this._8075, _8470);
                RibbonTrace.At(3600);
                // Button 789 builds no comparison of its own. Both of its condition slots take
                // _8230, the same expression passed to group 725 in Part717.
                this._8465 = new RibbonPressButtonControl(this._2882, null, this._8230, this._8230, this._8468, null)
                {
                    Id = 789,
                    Expression = this._8075,
                };
            }

            internal void Part720()
            {
                RibbonTrace.At(3601);
                this._8478 = new PropertyExpression(this._8075, _8480);
                RibbonTrace.At(3602);
                this._8483 = new ValueExpression(null, null);
                RibbonTrace.At(3603);
                // Repeats the property-not-null pattern for the next press button.
                this._8475 = new BinaryOperatorExpression(this._8075, ExpressionType.Inequality, this._8478, this._8483);
                RibbonTrace.At(3604);
                this._8486 = new MethodExpression(this._8075, _8488);
                RibbonTrace.At(3605);
                this._8472 = new RibbonPressButtonControl(this._2884, null, this._8475, this._8475, this._8486, null)
                {
                    Id = 790,
                    Expression = this._8075,
                };
            }

            internal void Part721()
            {
                RibbonTrace.At(3606);
                this._8496 = new PropertyExpression(this._8075, _8498);
                RibbonTrace.At(3607);
                this._8501 = new ValueExpression(null, null);
                RibbonTrace.At(3608);
                // Repeats the property-not-null pattern for the next press button.
                this._8493 = new BinaryOperatorExpression(this._8075, ExpressionType.Inequality, this._8496, this._8501);
                RibbonTrace.At(3609);
                this._8504 = new MethodExpression(this._8075, _8506);
                RibbonTrace.At(3610);
                this._8490 = new RibbonPressButtonControl(this._2886, null, this._8493, this._8493, this._8504, null)
                {
                    Id = 791,
                    Expression = this._8075,
                };
            }

            internal void Part722()
            {
                RibbonTrace.At(3611);
                // The separator ends up at index 5 of menu 786's child array, between the press
                // buttons and button 793.
                this._8508 = new RibbonSeparatorControl(this._2888, null, null)
                {
                    Id = 792,
                    Expression = this._8075,
                };
                RibbonTrace.At(3612);
                this._8513 = new MethodExpression(this._8075, _8515);
                RibbonTrace.At(3613);
                // A plain button rather than a press button. Apart from its first argument and the
                // method expression _8513, it passes only nulls.
                this._8510 = new RibbonButtonControl(this._2890, null, null, this._8513, null)
                {
                    Id = 793,
                    Expression = this._8075,
                };
                RibbonTrace.At(3614);
                // Child order here is press buttons 787 to 791, then separator 792, then button
                // 793. All seven fields are set in Part718 to Part722, so those must run first.
                this._8427 = new RibbonMenuControl(this._2876, null, null, null)
                {
                    Id = 786,
                    ChildControls = new RibbonControl[]
				    {
					    this._8429,
					    this._8447,
					    this._8465,
					    this._8472,
					    this._8490,
					    this._8508,
					    this._8510,
				    },
                    Expression = this._8075,
                };
                RibbonTrace.At(3615);
                this._8425 = new RibbonBoxControl(this._2874, this._8075, null)
                {
                    Id = 785,
                    ChildControls = new RibbonControl[]
				    {
					    this._8427,
				    },
                    Expression = this._8075,
                };
            }

            internal void Part723()
            {
                RibbonTrace.At(3616);
                // This group passes _8075 as its second argument, where group 725 in Part717
                // passes _8230.
                this._8423 = new RibbonGroupControl(this._2872, this._8075, null)
                {
                    Id = 726,
                    ChildControls = new RibbonControl[]
				    {
					    this._8425,
				    },
                    Expression = this._8075,
                };
                RibbonTrace.At(3617);
                // The task's Expression is _8067 rather than the _8075 its groups use, and it also
                // takes _8067 and _6811 as constructor arguments. Its six children include groups
                // 725 and 726 from this file, so Part717 and the step above must run first.
                this._8064 = new RibbonTaskControl(this._2676, this._8067, this._6811)
                {
                    Id = 720,
                    ChildControls = new RibbonControl[]
				    {
					    this._8072,
					    this._8161,
					    this._8181,
					    this._8216,
					    this._8227,
					    this._8423,
				    },
                    Expression = this._8067,
                };
                RibbonTrace.At(3618);
                // The placeholder is the only control in this file with a PreActionMethod. Its
                // Expression is _4306, the same parent that the TypeAs test below is built on.
                this._8062 = new RibbonPlaceHolderControl(this._202, null, null)
                {
                    PreActionMethod = this._6798,
                    Id = 10,
                    ChildControls = new RibbonControl[]
				    {
					    this._8064,
				    },
                    Expression = this._4306,
                }; 
                RibbonTrace.At(3619);
                // The target type for TypeAs is passed as the second argument of a
                // ValueExpression. The null-valued expressions elsewhere pass null in that slot
                // instead.
                this._8525 = new ValueExpression(null, typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController));
                RibbonTrace.At(3620);
                // _8522 is _4431 as a FitModelAnalysisController (null for any other controller).
                // Every fit-section expression that follows is built under it.
                this._8522 = new BinaryOperatorExpression(this._4306, ExpressionType.TypeAs, this._4431, this._8525);
            }

            internal void Part724()
            {
                RibbonTrace.At(3621);
                // Reads the member named AnalysisLinear from the narrowed controller, typed as
                // LinearAnalysis. From here to the end of the file, _8530 is the Expression of
                // every control built.
                this._8530 = new DynamicMemberExpression(this._8522, "AnalysisLinear", typeof(IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis));
                RibbonTrace.At(3622);
                // _8537 and _8542 hang off _8522, the controller itself, not off _8530. _8537 is
                // reused by the separator and buttons 808, 811 and 812, and its negation _8556
                // feeds the gallery, button 810 and menu 813.
                this._8537 = new PropertyExpression(this._8522, _8539);
                RibbonTrace.At(3623);
                this._8542 = new MethodExpression(this._8522, _8544);
                RibbonTrace.At(3624);
                // Button 808 takes _8537 in its second argument slot. It runs _8542, the only
                // method expression in the fit section built on _8522; the others are built on
                // _8530.
                this._8534 = new RibbonButtonControl(this._2990, this._8537, null, this._8542, null)
                {
                    Id = 808,
                    Expression = this._8530,
                };
                RibbonTrace.At(3625);
                this._8532 = new RibbonBoxControl(this._2988, this._8530, null)
                {
                    Id = 804,
                    ChildControls = new RibbonControl[]
				    {
					    this._8534,
				    },
                    Expression = this._8530,
                };
            }

            internal void Part725()
            {
                RibbonTrace.At(3626);
                // The separator passes _8537 in the same slot as button 808, so both are tied to
                // the same property.
                this._8546 = new RibbonSeparatorControl(this._2994, this._8537, null)
                {
                    Id = 805,
                    Expression = this._8530,
                };
                RibbonTrace.At(3627);
                // Negating _8537 once here lets the gallery condition, button 810's condition and
                // menu 813 share a single inverse expression.
                this._8556 = new UnaryOperatorExpression(this._8530, ExpressionType.Not, this._8537);
                RibbonTrace.At(3628);
                this._8565 = new PropertyExpression(this._8530, _8567);
                RibbonTrace.At(3629);
                // A two-step property path: _8565 is read from _8530, and _8562 from _8565. Both
                // the not-null test _8559 and the null test _8593 compare this inner value.
                this._8562 = new PropertyExpression(this._8565, _8569);
                RibbonTrace.At(3630);
                this._8572 = new ValueExpression(null, null);
            }

            internal void Part726()
            {
                RibbonTrace.At(3631);
                this._8559 = new BinaryOperatorExpression(this._8530, ExpressionType.Inequality, this._8562, this._8572);
                RibbonTrace.At(3632);
                // The gallery condition: _8537 is false and _8562 is not null. _8590 in Part728 swaps
                // the non-null test for a null test, so at most one of the gallery and button 810
                // meets its condition at any time.
                this._8553 = new BinaryOperatorExpression(this._8530, ExpressionType.BitAnd, this._8556, this._8559);
                RibbonTrace.At(3633);
                // The gallery, its item 817, and buttons 810 and 811 all run this one method
                // expression. Of these, 817, 810 and 811 also pass GalleryIds.Default as their
                // last argument.
                this._8575 = new MethodExpression(this._8530, _8577);
                RibbonTrace.At(3634);
                // Gallery items 814 to 816 pass nulls after their first argument. Unlike item 817,
                // they carry no GalleryIds value.
                this._8579 = new RibbonGalleryItemControl(this._3002, null, null)
                {
                    Id = 814,
                    Expression = this._8530,
                };
                RibbonTrace.At(3635);
                this._8581 = new RibbonGalleryItemControl(this._3006, null, null)
                {
                    Id = 815,
                    Expression = this._8530,
                };
            }

            internal void Part727()
            {
                RibbonTrace.At(3636);
                this._8583 = new RibbonGalleryItemControl(this._3010, null, null)
                {
                    Id = 816,
                    Expression = this._8530,
                };
                RibbonTrace.At(3637);
                // Carries GalleryIds.Default and shares the gallery's method _8575, so this item runs
                // the same action as the gallery with the "default" value.
                this._8585 = new RibbonButtonControl(this._3014, null, null, this._8575, IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.GalleryIds.Default)
                {
                    Id = 817,
                    Expression = this._8530,
                };
                RibbonTrace.At(3638);
                // The gallery's second argument is _8553 and its method is _8575. Items 814 and
                // 815 from Part726 must already be set, because the child array is built here.
                this._8550 = new RibbonGalleryControl(this._2998, this._8553, null, this._8575, null, null)
                {
                    Id = 809,
                    ChildControls = new RibbonControl[]
				    {
					    this._8579,
					    this._8581,
					    this._8583,
					    this._8585,
				    },
                    Expression = this._8530,
                };
                RibbonTrace.At(3639);
                this._8596 = new ValueExpression(null, null);
                RibbonTrace.At(3640);
                // The equality counterpart of _8559, built on the same _8562 path.
                this._8593 = new BinaryOperatorExpression(this._8530, ExpressionType.Equality, this._8562, this._8596);
            }

            internal void Part728()
            {
                RibbonTrace.At(3641);
                // Example: with _8537 false and _8562 null, _8556 and _8593 are both true, so
                // _8590 is true for button 810 while _8553 is false for the gallery. With _8537
                // true, both _8590 and _8553 are false.
                this._8590 = new BinaryOperatorExpression(this._8530, ExpressionType.BitAnd, this._8556, this._8593);
                RibbonTrace.At(3642);
                this._8587 = new RibbonButtonControl(this._3020, this._8590, null, this._8575, IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.GalleryIds.Default)
                {
                    Id = 810,
                    Expression = this._8530,
                };
                RibbonTrace.At(3643);
                // Button 811 runs the same method with the same default value as 810 but takes
                // _8537 itself in that slot. So when _8537 is true, which rules out both the
                // gallery and 810, this button's argument is true.
                this._8598 = new RibbonButtonControl(this._3024, this._8537, null, this._8575, IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.GalleryIds.Default)
                {
                    Id = 811,
                    Expression = this._8530,
                };
                RibbonTrace.At(3644);
                // _8603 is used only by button 812, which takes _8537 in the same slot as 811.
                this._8603 = new MethodExpression(this._8530, _8605);
                RibbonTrace.At(3645);
                this._8600 = new RibbonButtonControl(this._3028, this._8537, null, this._8603, null)
                {
                    Id = 812,
                    Expression = this._8530,
                };
            }

            internal void Part729()
            {
                RibbonTrace.At(3646);
                // One method expression serves all nine simple-fit buttons, 818 to 826. The
                // buttons differ only in their first argument and the SimpleFitTypes value they
                // pass last.
                this._8612 = new MethodExpression(this._8530, _8614);
                RibbonTrace.At(3647);
                this._8609 = new RibbonButtonControl(this._3034, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Linear)
                {
                    Id = 818,
                    Expression = this._8530,
                };
                RibbonTrace.At(3648);
                this._8616 = new RibbonButtonControl(this._3038, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Polynomial2)
                {
                    Id = 819,
                    Expression = this._8530,
                };
                RibbonTrace.At(3649);
                this._8618 = new RibbonButtonControl(this._3042, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Polynomial3)
                {
                    Id = 820,
                    Expression = this._8530,
                };
                RibbonTrace.At(3650);
                this._8620 = new RibbonButtonControl(this._3046, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Polynomial4)
                {
                    Id = 821,
                    Expression = this._8530,
                };
            }

            internal void Part730()
            {
                RibbonTrace.At(3651);
                // Buttons 822 and 823 pass the two highest polynomial degrees, continuing the run
                // that starts at Linear in Part729.
                this._8622 = new RibbonButtonControl(this._3050, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Polynomial5)
                {
                    Id = 822,
                    Expression = this._8530,
                };
                RibbonTrace.At(3652);
                this._8624 = new RibbonButtonControl(this._3054, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Polynomial6)
                {
                    Id = 823,
                    Expression = this._8530,
                };
                RibbonTrace.At(3653);
                // The last three buttons switch from polynomial degrees to Logarithmic,
                // Exponential and Power, but still share _8612.
                this._8626 = new RibbonButtonControl(this._3058, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Logarithmic)
                {
                    Id = 824,
                    Expression = this._8530,
                };
                RibbonTrace.At(3654);
                this._8628 = new RibbonButtonControl(this._3062, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Exponential)
                {
                    Id = 825,
                    Expression = this._8530,
                };
                RibbonTrace.At(3655);
                this._8630 = new RibbonButtonControl(this._3066, null, null, this._8612, IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes.Power)
                {
                    Id = 826,
                    Expression = this._8530,
                };
            }

            internal void Part731()
            {
                RibbonTrace.At(3656);
                // The menu condition is _8556, so the simple-fit menu follows the negation of
                // _8537. The array order sets the menu order, from Linear to Power.
                this._8607 = new RibbonMenuControl(this._3032, this._8556, null, null)
                {
                    Id = 813,
                    ChildControls = new RibbonControl[]
				    {
					    this._8609,
					    this._8616,
					    this._8618,
					    this._8620,
					    this._8622,
					    this._8624,
					    this._8626,
					    this._8628,
					    this._8630,
				    },
                    Expression = this._8530,
                };
                RibbonTrace.At(3657);
                // Box 806 orders its children as gallery 809, buttons 810, 811 and 812, then menu
                // 813. Like box 804, it passes _8530 as its second argument.
                this._8548 = new RibbonBoxControl(this._2996, this._8530, null)
                {
                    Id = 806,
                    ChildControls = new RibbonControl[]
				    {
					    this._8550,
					    this._8587,
					    this._8598,
					    this._8600,
					    this._8607,
				    },
                    Expression = this._8530,
                };
                RibbonTrace.At(3658);
                // _8637 is used only by button 827.
                this._8637 = new MethodExpression(this._8530, _8639);
                RibbonTrace.At(3659);
                // Its condition is the plain non-null test _8559, without the _8556 negation used by
                // the gallery.
                this._8634 = new RibbonButtonControl(this._3074, null, this._8559, this._8637, null)
                {
                    Id = 827,
                    Expression = this._8530,
                };
                RibbonTrace.At(3660);
                // Like the other fit-section method expressions built from Part725 on, _8644 has
                // _8530 as its parent, so it sits under the AnalysisLinear member rather than
                // under the controller.
                this._8644 = new MethodExpression(this._8530, _8646);
            }
        }
    }
}
