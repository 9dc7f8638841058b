/*
 * Builds, in a fixed sequence of steps, the part of the Excel ribbon that drives the quantitative
 * fits of a method-comparison analysis: buttons, boxes, menus and separators, plus the expression
 * objects that locate the analysis's task object, call its methods and compute conditions. Each
 * Part method creates objects and stores them in fields of the shared RibbonBuilder instance, and
 * later parts read fields written by earlier ones, so the parts must run in ascending order. Each
 * step is preceded by a RibbonTrace.At call whose number rises from 3891 to 3970. Containers are
 * built after their children because a child array reads each field's value when it is created.
 */
using System;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Analyses.MethodComparison;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
using IxmeRa.Stdlib;


namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region * RibbonBuilder Class



        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the placeholder control _8517 and starts the expression chain that every
            /// later part depends on, ending with _9385 and _9392.
            /// </summary>
            internal void Part778()
            {
// The alias is just this; the new control ends up in the builder's own field _8517.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3891);            Initialisation.RibbonBuilder _r_RibbonBuilder_3891 = this;
            // Placeholder with Id 11 wrapping the single child _8519. Unlike the later controls,
            // it takes its Expression from _4306 rather than _9385.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl _l_3891 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_204, null, null);
            // Assigns _6798 to PreActionMethod; no other control in this file sets this property.
            _l_3891.PreActionMethod = _6798;
            _l_3891.Id = 11;
            // _8519 must already be assigned, or the array holds null, because the initializer
            // reads the field at this moment.
            _l_3891.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _8519
                };
            _l_3891.Expression = _4306;
            _r_RibbonBuilder_3891._8517 = _l_3891;
// Holds the controller Type as a value so that it can be the right operand of the As operator on
// the next line.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3892);            _9380 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
// Applies the As operator to _4431 with the controller type. The result, _9377, is the target of
// the three method calls built in Part792 and Part793.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3893);            _9377 = new IxmeRa.Stdlib.BinaryOperatorExpression(_4306, IxmeRa.Stdlib.Expression.Operators.As, _4431, _9380);
// Reads the member named TasksQuantitative from the cast result, declared as QuantitativeAnalysis.
// _9385 is the Expression of every later control and the target of most later method and property
// expressions.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3894);            _9385 = new IxmeRa.Stdlib.DynamicMemberExpression(_9377, "TasksQuantitative", typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis));
// The first method call on the task object; button 943 in Part779 invokes it.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3895);            _9392 = new IxmeRa.Stdlib.MethodExpression(_9385, _9394);
            }

            /// <summary>
            /// Builds two single-button boxes, 930 and 931, each with a button that calls a method
            /// on the task object.
            /// </summary>
            internal void Part779()
            {
// Depends on _9392 from Part778; calling Part779 first would pass null here.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3896);            _9389 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3484, null, null, _9392, null) { Id = 943, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3897);            Initialisation.RibbonBuilder _r_RibbonBuilder_3897 = this;
            // Boxes in this file take either _9385 or _4665 as their second constructor argument
            // and also set Expression to _9385.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl _l_3897 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3482, _9385, null);
            _l_3897.Id = 930;
            _l_3897.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9389
                };
            _l_3897.Expression = _9385;
            _r_RibbonBuilder_3897._9387 = _l_3897;
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3898);            _9401 = new IxmeRa.Stdlib.MethodExpression(_9385, _9403);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3899);            _9398 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3490, null, null, _9401, null) { Id = 944, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3900);            Initialisation.RibbonBuilder _r_RibbonBuilder_3900 = this;
            // Reuses the local for the second box. The first box is already stored in _9387, so
            // this reassignment does not change it.
            _l_3897 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3488, _9385, null);
            _l_3897.Id = 931;
            _l_3897.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9398
                };
            _l_3897.Expression = _9385;
            _r_RibbonBuilder_3900._9396 = _l_3897;
            }

            /// <summary>
            /// Creates the method expressions and two of the three buttons that Part781 places in
            /// box 932.
            /// </summary>
            internal void Part780()
            {
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3901);            _9410 = new IxmeRa.Stdlib.MethodExpression(_9385, _9412);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3902);            _9407 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3496, null, null, _9410, null) { Id = 945, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3903);            _9417 = new IxmeRa.Stdlib.MethodExpression(_9385, _9419);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3904);            _9414 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3500, null, null, _9417, null) { Id = 946, Expression = _9385 };
// _9424 is used by button 947, which is created at the start of Part781.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3905);            _9424 = new IxmeRa.Stdlib.MethodExpression(_9385, _9426);
            }

            internal void Part781()
            {
// Unlike its sibling buttons, this one passes _4665 as its second argument; boxes 934 and 935 use
// the same object.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3906);            _9421 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3504, _4665, null, _9424, null) { Id = 947, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3907);            Initialisation.RibbonBuilder _r_RibbonBuilder_3907 = this;
            // Box 932 groups buttons 945, 946 and 947 from this part and the previous one.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl _l_3907 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3494, _9385, null);
            _l_3907.Id = 932;
            _l_3907.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9407,
                    _9414,
                    _9421
                };
            _l_3907.Expression = _9385;
            _r_RibbonBuilder_3907._9405 = _l_3907;
// Separators 933 and 949 are kept in fields. 949 becomes the first child of menu 948 in Part783.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3908);            _9428 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3508, null, null) { Id = 933, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3909);            _9434 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3514, null, null) { Id = 949, Expression = _9385 };
// _9439 is the one method expression shared by both DonZ fit buttons in Part782.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3910);            _9439 = new IxmeRa.Stdlib.MethodExpression(_9385, _9441);
            }

            internal void Part782()
            {
// Buttons 950 and 951 call the same _9439 and differ only in the last argument, a
// DonZFitTask.FitTypes value (LINEAR or POWER), which tells the shared call which fit was chosen.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3911);            _9436 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3516, null, null, _9439, DonZFitTask.FitTypes.LINEAR) { Id = 950, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3912);            _9443 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3520, null, null, _9439, DonZFitTask.FitTypes.POWER) { Id = 951, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3913);            _9445 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3524, null, null) { Id = 952, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3914);            _9450 = new IxmeRa.Stdlib.MethodExpression(_9385, _9452);
// The Y-on-X buttons share _9450 in the same way; this one passes YonXFitTask.FitTypes.LINEAR, and
// Part783 adds QUADRATIC, CUBIC, FOURTH and LOGISTIC.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3915);            _9447 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3526, null, null, _9450, YonXFitTask.FitTypes.LINEAR) { Id = 953, Expression = _9385 };
            }

            internal void Part783()
            {
// These four buttons reuse _9450, so all five Y-on-X choices go through one method expression.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3916);            _9454 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3530, null, null, _9450, YonXFitTask.FitTypes.QUADRATIC) { Id = 954, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3917);            _9456 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3534, null, null, _9450, YonXFitTask.FitTypes.CUBIC) { Id = 955, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3918);            _9458 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3538, null, null, _9450, YonXFitTask.FitTypes.FOURTH) { Id = 956, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3919);            _9460 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3542, null, null, _9450, YonXFitTask.FitTypes.LOGISTIC) { Id = 957, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3920);            Initialisation.RibbonBuilder _r_RibbonBuilder_3920 = this;
            // Menu 948 passes null for its second, third and fourth arguments, whereas menu 963 in
            // Part791 supplies a condition and a method expression in the last two.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl _l_3920 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_3512, null, null, null);
            _l_3920.Id = 948;
            // Child order: separator 949, the two DonZ buttons, separator 952, then the five
            // Y-on-X buttons.
            _l_3920.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9434,
                    _9436,
                    _9443,
                    _9445,
                    _9447,
                    _9454,
                    _9456,
                    _9458,
                    _9460
                };
            _l_3920.Expression = _9385;
            _r_RibbonBuilder_3920._9432 = _l_3920;
            }

            internal void Part784()
            {
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3921);            Initialisation.RibbonBuilder _r_RibbonBuilder_3921 = this;
            // Box 934 holds only menu 948 and, like box 935, passes _4665 rather than _9385 as its
            // second argument.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl _l_3921 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3510, _4665, null);
            _l_3921.Id = 934;
            _l_3921.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9432
                };
            _l_3921.Expression = _9385;
            _r_RibbonBuilder_3921._9430 = _l_3921;
// _9470 reads one property of the task object (selected by _9472). Part784 tests it against null
// here, and Part790 builds the opposite test.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3922);            _9470 = new IxmeRa.Stdlib.PropertyExpression(_9385, _9472);
// A ValueExpression with a null value, used as the null operand of the comparison.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3923);            _9475 = new IxmeRa.Stdlib.ValueExpression(null, null);
// _9467 compares _9470 with null using NotEquals. Buttons 958, 959 and 960 pass it as their third
// argument, and it is the left side of the Or in _9501.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3924);            _9467 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.NotEquals, _9470, _9475);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3925);            _9478 = new IxmeRa.Stdlib.MethodExpression(_9385, _9480);
            }

            internal void Part785()
            {
// Buttons 958 and 959 share the condition _9467 but call different method expressions, _9478 and
// _9485.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3926);            _9464 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3550, null, _9467, _9478, null) { Id = 958, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3927);            _9485 = new IxmeRa.Stdlib.MethodExpression(_9385, _9487);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3928);            _9482 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3554, null, _9467, _9485, null) { Id = 959, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3929);            Initialisation.RibbonBuilder _r_RibbonBuilder_3929 = this;
            // Box 935 groups buttons 958 and 959.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl _l_3929 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3548, _4665, null);
            _l_3929.Id = 935;
            _l_3929.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9464,
                    _9482
                };
            _l_3929.Expression = _9385;
            _r_RibbonBuilder_3929._9462 = _l_3929;
// _9494 belongs to button 960, created at the start of Part786.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3930);            _9494 = new IxmeRa.Stdlib.MethodExpression(_9385, _9496);
            }

            internal void Part786()
            {
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3931);            _9491 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3560, null, _9467, _9494, null) { Id = 960, Expression = _9385 };
// _9516 reads a second property of the task object. The expressions that follow test that it is
// not null and then read three of its own properties.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3932);            _9516 = new IxmeRa.Stdlib.PropertyExpression(_9385, _9518);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3933);            _9521 = new IxmeRa.Stdlib.ValueExpression(null, null);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3934);            _9513 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.NotEquals, _9516, _9521);
// _9527 reads the property of _9516 selected by _9529; Part787 compares it with
// DonZFitTask.FitTypes.LINEAR.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3935);            _9527 = new IxmeRa.Stdlib.PropertyExpression(_9516, _9529);
            }

            internal void Part787()
            {
// Constant operand LINEAR for the Equals on the next line.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3936);            _9532 = new IxmeRa.Stdlib.ValueExpression(null, DonZFitTask.FitTypes.LINEAR);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3937);            _9524 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.Equals, _9527, _9532);
// _9510 joins the not-null test _9513 with the LINEAR test _9524 using the And operator.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3938);            _9510 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.And, _9513, _9524);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3939);            _9538 = new IxmeRa.Stdlib.PropertyExpression(_9516, _9540);
// Constant operand CONSTANT, compared in Part788 with the property read through _9540.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3940);            _9543 = new IxmeRa.Stdlib.ValueExpression(null, DonZFitTask.RelationshipTypes.CONSTANT);
            }

            internal void Part788()
            {
// _9535 checks that the property read through _9540 equals DonZFitTask.RelationshipTypes.CONSTANT.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3941);            _9535 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.Equals, _9538, _9543);
// Adds that check to the chain: _9507 = (_9513 And _9524) And _9535.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3942);            _9507 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.And, _9510, _9535);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3943);            _9549 = new IxmeRa.Stdlib.PropertyExpression(_9516, _9551);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3944);            _9554 = new IxmeRa.Stdlib.ValueExpression(null, DonZFitTask.RelationshipTypes.CONSTANT);
// _9546 applies the same CONSTANT test to a third property of _9516, read through _9551.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3945);            _9546 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.Equals, _9549, _9554);
            }

            internal void Part789()
            {
// Completes the chain: _9504 = ((_9513 And _9524) And _9535) And _9546.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3946);            _9504 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.And, _9507, _9546);
// _9501 = _9467 Or _9504. For example, if _9470 is null, _9501 holds only when _9516 is not null,
// its fit type is LINEAR and both relationship properties are CONSTANT. If the fit type is POWER,
// _9524 and so _9504 fail, and _9501 depends on _9467 alone.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3947);            _9501 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.Or, _9467, _9504);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3948);            _9557 = new IxmeRa.Stdlib.MethodExpression(_9385, _9559);
// Buttons 961 and 962 take the broader condition _9501, while button 960 takes only _9467.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3949);            _9498 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3564, null, _9501, _9557, null) { Id = 961, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3950);            _9564 = new IxmeRa.Stdlib.MethodExpression(_9385, _9566);
            }

            internal void Part790()
            {
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3951);            _9561 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3568, null, _9501, _9564, null) { Id = 962, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3952);            Initialisation.RibbonBuilder _r_RibbonBuilder_3952 = this;
            // Box 936 groups buttons 960, 961 and 962.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl _l_3952 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3558, _9385, null);
            _l_3952.Id = 936;
            _l_3952.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9491,
                    _9498,
                    _9561
                };
            _l_3952.Expression = _9385;
            _r_RibbonBuilder_3952._9489 = _l_3952;
// Separator 937 is kept in field _9568.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3953);            _9568 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3572, null, null) { Id = 937, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3954);            _9578 = new IxmeRa.Stdlib.ValueExpression(null, null);
// _9575 is the Equals-null counterpart of _9467 over the same property expression _9470. It is the
// opposite test to the one given to buttons 958–960.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3955);            _9575 = new IxmeRa.Stdlib.BinaryOperatorExpression(_9385, IxmeRa.Stdlib.Expression.Operators.Equals, _9470, _9578);
            }

            internal void Part791()
            {
// _9581 is passed to menu 963 itself, not to a button.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3956);            _9581 = new IxmeRa.Stdlib.MethodExpression(_9385, _9583);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3957);            _9588 = new IxmeRa.Stdlib.MethodExpression(_9385, _9590);
// Buttons 964 and 965 share _9588 and differ only in the DonZFitTask.LoAEstimators value they pass
// (BLAND_ALTMAN or REGRESSION).
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3958);            _9585 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3578, null, null, _9588, DonZFitTask.LoAEstimators.BLAND_ALTMAN) { Id = 964, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3959);            _9592 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3582, null, null, _9588, DonZFitTask.LoAEstimators.REGRESSION) { Id = 965, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3960);            Initialisation.RibbonBuilder _r_RibbonBuilder_3960 = this;
            // Menu 963 receives the null test _9575 as its third argument and the method
            // expression _9581 as its fourth.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl _l_3960 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_3576, null, _9575, _9581);
            _l_3960.Id = 963;
            _l_3960.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9585,
                    _9592
                };
            _l_3960.Expression = _9385;
            _r_RibbonBuilder_3960._9572 = _l_3960;
            }

            internal void Part792()
            {
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3961);            Initialisation.RibbonBuilder _r_RibbonBuilder_3961 = this;
            // Box 938 holds only menu 963.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl _l_3961 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3574, _9385, null);
            _l_3961.Id = 938;
            _l_3961.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9572
                };
            _l_3961.Expression = _9385;
            _r_RibbonBuilder_3961._9570 = _l_3961;
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3962);            _9594 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3588, null, null) { Id = 939, Expression = _9385 };
// These method expressions target _9377, the cast controller, rather than the task object _9385.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3963);            _9601 = new IxmeRa.Stdlib.MethodExpression(_9377, _9603);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3964);            _9598 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3592, null, null, _9601, null) { Id = 966, Expression = _9385 };
// Sets Argument to _9385, so this call on the controller is given the quantitative task
// expression.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3965);            _9608 = new IxmeRa.Stdlib.MethodExpression(_9377, _9610) { Argument = _9385 };
            }

            internal void Part793()
            {
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3966);            _9605 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3596, null, null, _9608, null) { Id = 967, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3967);            _9615 = new IxmeRa.Stdlib.MethodExpression(_9377, _9617);
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3968);            _9612 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3600, null, null, _9615, null) { Id = 968, Expression = _9385 };
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3969);            Initialisation.RibbonBuilder _r_RibbonBuilder_3969 = this;
            // Box 940 groups the three controller buttons 966, 967 and 968.
            IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl _l_3969 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3590, _9385, null);
            _l_3969.Id = 940;
            _l_3969.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                    _9598,
                    _9605,
                    _9612
                };
            _l_3969.Expression = _9385;
            _r_RibbonBuilder_3969._9596 = _l_3969;
// The last step in the sequence: separator 941, with trace number 3970.
IxmeRa.ExcelAddin.Initialisation.RibbonTrace.At(3970);            _9619 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3604, null, null) { Id = 941, Expression = _9385 };
            }
        }



        #endregion
    }
}
