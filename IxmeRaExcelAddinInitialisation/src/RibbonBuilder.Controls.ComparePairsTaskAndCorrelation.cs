/*
 * Builds the ribbon control tree for two analysis areas, one step per numbered trace call. First
 * it finishes a group of proportion-comparison menus, boxes and press buttons and wraps that group
 * in a task control and a placeholder. Then it starts the correlation group with two galleries,
 * button boxes and an estimator menu. The Part methods share state only through builder fields:
 * each creates expressions and controls and stores them in fields, and later steps read those
 * fields as constructor arguments or in child arrays. Each ChildControls array copies whatever the
 * fields hold at that moment, so the methods must run in ascending order, Part688 through Part700,
 * with every control assigned before any container that lists it. The RibbonTrace.At numbers run
 * unbroken from 3441 to 3505 across the methods, one before each step.
 */
#pragma warning disable 1591

namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using System.Runtime.CompilerServices;
    using IxmeRa.Analyses;
    using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
    using IxmeRa.Analyses.Correlation;
    using IxmeRa.Analyses.Correlation.Tasks;
    using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
    using static IxmeRa.ExcelAddin.Addin;
    using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
    using IxmeRa.Stdlib;

    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Builds the two buttons of menu 708 and the menu itself. Both buttons share the
            /// property expression _7987 and the method expression _7992 and differ in the object
            /// argument, ProportionsTask.Estimators cast from 0 and 1, so the shared method
            /// receives the chosen estimator value.
            /// </summary>
            internal void Part688()
            {
                RibbonTrace.At(3441);
                // _7987 and _7992 are both rooted on _7952, the context expression that every
                // control up to group 643 carries. _7987 is reused by menu 709 and its buttons in
                // Part689, so it must be assigned here first.
                _7987 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_7952, _7989);
                RibbonTrace.At(3442);
                // _7992 is the click method for both buttons below; which estimator is meant comes
                // only from each button's last argument.
                _7992 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_7952, _7994);
                RibbonTrace.At(3443);
                _7984 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2492, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_7987, _7992, (object)(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators)0){Id = 710, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3444);
                // Button 711 repeats button 710 except for its first argument, its Id and
                // estimator value 1.
                _7996 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2496, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_7987, _7992, (object)(IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators)1){Id = 711, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3445);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder builder = this;
                // Containers are built without an initialiser and then configured through the
                // RibbonControl base type. _7982 is assigned only after Id, children and
                // Expression are set, so the field never holds a half-configured menu. Menu 708
                // gets null in all three expression slots.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_2490, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Id = 708;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _7984, _7996 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Expression = (IxmeRa.Stdlib.Expression)_7952;
                // builder is just this, so this stores the menu in _7982, which Part690 lists as
                // the first child of box 700.
                builder._7982 = menu;
            }

            /// <summary>
            /// Builds menu 709: a separator followed by two test buttons that share method
            /// expression _8005 and each pass a ProportionsTask.TestIds value. They also take the
            /// _7987 property expression from Part688, which therefore must have run first.
            /// </summary>
            internal void Part689()
            {
                RibbonTrace.At(3446);
                // Separator 712 is the first child of menu 709, so it sits above the two test
                // buttons.
                _8000 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_2504, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 712, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3447);
                // _8005 is the shared method for the two test buttons. It is a different method
                // expression from _7992, which menu 708's estimator buttons use.
                _8005 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_7952, _8007);
                RibbonTrace.At(3448);
                // The on-screen order follows the ChildControls array, not the numeric enum order.
                _8002 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2506, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_7987, _8005, (object)IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.TestIds.McNemarMostellerExact){Id = 713, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3449);
                // Button 714 differs from button 713 only in its first argument, its Id and the
                // TestIds value it passes.
                _8009 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2510, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_7987, _8005, (object)IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.TestIds.ScoreZ){Id = 714, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3450);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder builder = this;
                // Unlike menu 708, this menu passes _7987 in its third slot, the same expression
                // its buttons receive.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_2502, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_7987, (IxmeRa.Stdlib.MethodExpression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Id = 709;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8000, _8002, _8009 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Expression = (IxmeRa.Stdlib.Expression)_7952;
                // Stored in _7998 for box 700 in Part690.
                builder._7998 = menu;
            }

            /// <summary>
            /// Closes box 700 from the two menus, then starts the next box: a separator and the
            /// condition expression for press button 716.
            /// </summary>
            internal void Part690()
            {
                RibbonTrace.At(3451);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder builder = this;
                // Box 700 takes _7952 as its second constructor argument, where the menus took
                // null. Its children's Ids, 708 and 709, are higher than the box's own 700. This
                // matches the numbering used throughout, where containers get lower Ids than their
                // contents.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_2488, (IxmeRa.Stdlib.Expression)_7952, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Id = 700;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _7982, _7998 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Expression = (IxmeRa.Stdlib.Expression)_7952;
                // The array reads _7982 and _7998 at this point; had Part688 or Part689 not run,
                // it would hold null entries.
                builder._7980 = box;
                RibbonTrace.At(3452);
                // Separator 701 sits between box 700 and box 702 in group 643's child list.
                _8011 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_2516, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 701, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3453);
                _8023 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_7952, _8025);
                RibbonTrace.At(3454);
                // A ValueExpression built with null for both arguments; it is the right operand of
                // the operator expression below.
                _8028 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
                RibbonTrace.At(3455);
                // _8020 combines property _8023 and the null value through operator code 2081.
                // Press button 716 in Part691 takes it, so it has to exist before that method
                // runs.
                _8020 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_7952, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_8023, (IxmeRa.Stdlib.Expression)_8028);
            }

            /// <summary>
            /// Builds press button 716 from the condition made in Part690, then prepares the same
            /// kind of property-versus-null expression, _8038, for press button 717.
            /// </summary>
            internal void Part691()
            {
                RibbonTrace.At(3456);
                _8031 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_7952, _8033);
                RibbonTrace.At(3457);
                // Button 716 places _8020 in the fourth constructor slot and leaves the third
                // null. Its object argument is null, so it carries no task enum value.
                _8017 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_2522, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_8020, _8031, (object)null){Id = 716, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3458);
                _8041 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_7952, _8043);
                RibbonTrace.At(3459);
                _8046 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
                RibbonTrace.At(3460);
                // Same shape as _8020 in Part690 but over property _8041, with the property first
                // and the null value second.
                _8038 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_7952, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_8041, (IxmeRa.Stdlib.Expression)_8046);
            }

            /// <summary>
            /// Builds press button 717, separator 718 and plain button 719, the remaining children
            /// of menu 715.
            /// </summary>
            internal void Part692()
            {
                RibbonTrace.At(3461);
                _8049 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_7952, _8051);
                RibbonTrace.At(3462);
                // Button 717 passes _8038 in both the third and the fourth slots, where button 716
                // passed null and _8020.
                _8035 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_2524, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_8038, (IxmeRa.Stdlib.Expression)_8038, _8049, (object)null){Id = 717, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3463);
                // Separator 718 falls between the two press buttons and button 719 in menu 715.
                _8053 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_2526, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 718, Expression = (IxmeRa.Stdlib.Expression)_7952};
                RibbonTrace.At(3464);
                _8058 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_7952, _8060);
                RibbonTrace.At(3465);
                // Button 719 has only the method expression _8058 and a null argument, with
                // nothing in the slots the press buttons fill.
                _8055 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2528, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8058, (object)null){Id = 719, Expression = (IxmeRa.Stdlib.Expression)_7952};
            }

            /// <summary>
            /// Assembles the finished controls bottom-up: menu 715, box 702, group 643, task 641
            /// and placeholder 9. Each container must be built after its children, because each
            /// ChildControls array reads the fields assigned by the steps before it.
            /// </summary>
            internal void Part693()
            {
                RibbonTrace.At(3466);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder menuBuilder = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_2520, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Id = 715;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8017, _8035, _8053, _8055 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Expression = (IxmeRa.Stdlib.Expression)_7952;
                menuBuilder._8015 = menu;
                RibbonTrace.At(3467);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder boxBuilder = this;
                // Box 702 holds only menu 715, read from the field set just above.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_2518, (IxmeRa.Stdlib.Expression)_7952, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Id = 702;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8015 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Expression = (IxmeRa.Stdlib.Expression)_7952;
                boxBuilder._8013 = box;
                RibbonTrace.At(3468);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder groupBuilder = this;
                // Group 643 lists six controls in display order. Besides boxes 700 and 702 and
                // separator 701, the fields _7954, _7969 and _7978 must already be assigned when
                // this line runs.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_2458, (IxmeRa.Stdlib.Expression)_7952, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)group).Id = 643;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)group).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _7954, _7969, _7978, _7980, _8011, _8013 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)group).Expression = (IxmeRa.Stdlib.Expression)_7952;
                groupBuilder._7949 = group;
                RibbonTrace.At(3469);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder taskBuilder = this;
                // The task control switches context. Its second constructor argument and its
                // Expression are _7735 rather than _7952, its third argument is _6811, and its
                // children are _7740 and group 643.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl task = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl(_2276, (IxmeRa.Stdlib.Expression)_7735, (IxmeRa.Stdlib.Expression)_6811);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)task).Id = 641;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)task).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _7740, _7949 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)task).Expression = (IxmeRa.Stdlib.Expression)_7735;
                taskBuilder._7732 = task;
                RibbonTrace.At(3470);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder placeHolderBuilder = this;
                // Placeholder 9 tops this subtree, with the task as its only child and _4306 as
                // its Expression. It is the only control in this file that sets PreActionMethod,
                // here to _6798. _4306 is also the first argument of _8067 in Part694.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl placeHolder = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_200, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)placeHolder).PreActionMethod = _6798;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)placeHolder).Id = 9;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)placeHolder).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _7732 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)placeHolder).Expression = (IxmeRa.Stdlib.Expression)_4306;
                placeHolderBuilder._7730 = placeHolder;
            }

            /// <summary>
            /// Starts the correlation area by building the expression chain its controls share: a
            /// type value, the combined expression _8067, the dynamic member _8075, and the
            /// property and method expressions built on them.
            /// </summary>
            internal void Part694()
            {
                RibbonTrace.At(3471);
                // Unlike the null ValueExpressions in Part690 and Part691, this one carries a
                // Type, CorrelationAnalysisController, with a null first argument.
                _8070 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Correlation.CorrelationAnalysisController));
                RibbonTrace.At(3472);
                // _8067 takes _4306 as its first argument, operator code 2087 and operands _4431
                // and the type value. Every later correlation expression is built on _8067 or on
                // _8075, which is derived from it.
                _8067 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression.Operators)2087, (IxmeRa.Stdlib.Expression)_4431, (IxmeRa.Stdlib.Expression)_8070);
                RibbonTrace.At(3473);
                // _8075 reads the member named AnalysisQuantitative from _8067 and is typed
                // QuantitativeAnalysis. The member is named by a string, so the compiler does not
                // check it.
                _8075 = new IxmeRa.Stdlib.DynamicMemberExpression((IxmeRa.Stdlib.Expression)_8067, "AnalysisQuantitative", typeof(IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis));
                RibbonTrace.At(3474);
                // Property expressions here are built on _8067, while the method expressions are
                // built on _8075. _8082 feeds gallery 731 in Part695.
                _8082 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_8067, _8084);
                RibbonTrace.At(3475);
                // _8087 is the shared method for both galleries and for buttons 736 and 740, so it
                // must exist before Part695 and Part696 run.
                _8087 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_8075, _8089);
            }

            /// <summary>
            /// Builds gallery 731 with three items and a trailing button, all using _8075 as
            /// Expression.
            /// </summary>
            internal void Part695()
            {
                RibbonTrace.At(3476);
                // The gallery items pass null in both expression slots and no method; only the
                // galleries and their buttons carry _8087.
                _8091 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_2686, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 733, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3477);
                _8093 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_2690, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 734, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3478);
                _8095 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_2694, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 735, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3479);
                // The button inside gallery 731 passes GalleryIds.Default to _8087. The gallery itself
                // also gets _8087, so both routes end up in the same method.
                _8097 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2698, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8087, (object)IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.Default){Id = 736, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3480);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder builder = this;
                // Gallery 731 takes _8082 in the second slot and _8087 in the fourth, leaving the
                // MethodExpression slot and the object argument null.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl gallery = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl(_2682, (IxmeRa.Stdlib.Expression)_8082, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_8087, (IxmeRa.Stdlib.MethodExpression)null, (object)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)gallery).Id = 731;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)gallery).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8091, _8093, _8095, _8097 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)gallery).Expression = (IxmeRa.Stdlib.Expression)_8075;
                // Stored in _8079, the first child of box 727 in Part697.
                builder._8079 = gallery;
            }

            /// <summary>
            /// Builds the parts of gallery 732: its property expression _8102 on _8067, three items
            /// and button 740.
            /// </summary>
            internal void Part696()
            {
                RibbonTrace.At(3481);
                // _8102 plays the same role for gallery 732 that _8082 plays for gallery 731; both
                // are read from _8067.
                _8102 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_8067, _8104);
                RibbonTrace.At(3482);
                // Items 737 to 739 mirror items 733 to 735 of gallery 731.
                _8106 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_2708, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 737, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3483);
                _8108 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_2712, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 738, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3484);
                _8110 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_2716, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 739, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3485);
                // Button 740 passes the same GalleryIds.Default as button 736, even though it belongs to
                // the other gallery.
                _8112 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2720, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8087, (object)IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.Default){Id = 740, Expression = (IxmeRa.Stdlib.Expression)_8075};
            }

            /// <summary>
            /// Closes gallery 732 and box 727, then starts box 728 with button 741 and the method
            /// expression for button 742.
            /// </summary>
            internal void Part697()
            {
                RibbonTrace.At(3486);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder galleryBuilder = this;
                // Gallery 732 is built like gallery 731 except for _8102 in the second slot.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl gallery = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl(_2704, (IxmeRa.Stdlib.Expression)_8102, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_8087, (IxmeRa.Stdlib.MethodExpression)null, (object)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)gallery).Id = 732;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)gallery).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8106, _8108, _8110, _8112 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)gallery).Expression = (IxmeRa.Stdlib.Expression)_8075;
                galleryBuilder._8099 = gallery;
                RibbonTrace.At(3487);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder boxBuilder = this;
                // Box 727 holds the two galleries in the order 731, then 732.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_2680, (IxmeRa.Stdlib.Expression)_8075, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Id = 727;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8079, _8099 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Expression = (IxmeRa.Stdlib.Expression)_8075;
                boxBuilder._8077 = box;
                RibbonTrace.At(3488);
                // Buttons 741, 742 and 743 each get their own method expression on _8075 and a
                // null argument, unlike the estimator buttons, which share one method.
                _8119 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_8075, _8121);
                RibbonTrace.At(3489);
                _8116 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2728, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8119, (object)null){Id = 741, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3490);
                // _8126 is created here but consumed by button 742 at the start of Part698, so
                // these two methods must not be reordered.
                _8126 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_8075, _8128);
            }

            /// <summary>
            /// Completes box 728 with buttons 742 and 743 and builds separator 729.
            /// </summary>
            internal void Part698()
            {
                RibbonTrace.At(3491);
                _8123 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2732, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8126, (object)null){Id = 742, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3492);
                _8133 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_8075, _8135);
                RibbonTrace.At(3493);
                _8130 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2736, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8133, (object)null){Id = 743, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3494);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder builder = this;
                // Box 728 lists buttons 741, 742 and 743 in that order, so Part697 must already
                // have stored _8116.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_2726, (IxmeRa.Stdlib.Expression)_8075, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Id = 728;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8116, _8123, _8130 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Expression = (IxmeRa.Stdlib.Expression)_8075;
                builder._8114 = box;
                RibbonTrace.At(3495);
                // Separator 729 splits box 728 from box 730 in group 721.
                _8137 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_2740, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 729, Expression = (IxmeRa.Stdlib.Expression)_8075};
            }

            /// <summary>
            /// Builds the estimator menu 744. Its three buttons share method expression _8146 and
            /// pass CorrelationTask.Estimators cast from 0, 1 and 2, so the method tells them apart
            /// by that argument.
            /// </summary>
            internal void Part699()
            {
                RibbonTrace.At(3496);
                _8146 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_8075, _8148);
                RibbonTrace.At(3497);
                _8143 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2746, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8146, (object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators)0){Id = 746, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3498);
                _8150 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2750, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8146, (object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators)1){Id = 747, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3499);
                _8152 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2754, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8146, (object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators)2){Id = 748, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3500);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder builder = this;
                // Menu 744 passes null in all expression slots, as menu 708 does.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_2744, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Id = 744;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8143, _8150, _8152 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)menu).Expression = (IxmeRa.Stdlib.Expression)_8075;
                builder._8141 = menu;
            }

            /// <summary>
            /// Adds button 745 beside menu 744 in box 730, closes group 721 from the four
            /// correlation containers, and builds one more method expression.
            /// </summary>
            internal void Part700()
            {
                RibbonTrace.At(3501);
                _8157 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_8075, _8159);
                RibbonTrace.At(3502);
                // Button 745 has its own method _8157 and no argument. In box 730 it follows menu
                // 744, even though its Id, 745, is lower than those of the menu's children, 746 to
                // 748.
                _8154 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_2760, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _8157, (object)null){Id = 745, Expression = (IxmeRa.Stdlib.Expression)_8075};
                RibbonTrace.At(3503);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder boxBuilder = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_2742, (IxmeRa.Stdlib.Expression)_8075, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Id = 730;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8141, _8154 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)box).Expression = (IxmeRa.Stdlib.Expression)_8075;
                boxBuilder._8139 = box;
                RibbonTrace.At(3504);
                IxmeRa.ExcelAddin.Initialisation.Initialisation.RibbonBuilder groupBuilder = this;
                // Group 721 reads _8077, _8114, _8137 and _8139, built in Part697 to Part700, so
                // all of those steps must have run. The group and its children use _8075 rather
                // than _7952.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_2678, (IxmeRa.Stdlib.Expression)_8075, (IxmeRa.Stdlib.Expression)null);
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)group).Id = 721;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)group).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _8077, _8114, _8137, _8139 };
                ((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)group).Expression = (IxmeRa.Stdlib.Expression)_8075;
                groupBuilder._8072 = group;
                RibbonTrace.At(3505);
                // The last trace step only creates method expression _8170 on _8075; no control in
                // this method uses it.
                _8170 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_8075, _8172);
            }
        }

    }
}

#pragma warning restore 1591
