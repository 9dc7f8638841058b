/*
 * Builds a slice of an Excel ribbon control tree in RibbonBuilder fields, one small step per
 * method. It finishes the controls bound to _9385, builds a whole group bound to the
 * TasksQualitative member, adds the task and placeholder that enclose both groups, and starts a
 * box bound to a QuantitativeAnalysis member. Each step stores expressions and controls in fields
 * that later steps read, so the Part methods must run in ascending order, and controls are created
 * before the menu, box, group or task that lists them in ChildControls. Every control here gets a
 * fixed Id and an Expression, and every method opens each of its five statements with a
 * RibbonTrace.At call whose argument rises by one from 3971 to 4045.
 */
using IxmeRa.Analyses.MethodComparison.Tasks.Qualitative;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using System;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Builds press button 970. Its expression _9628 applies operator 2081 to property
            /// _9631 of _9385 and to an untyped null value, and its third constructor argument
            /// stays null.
            /// </summary>
            internal void Part794()
            {
                RibbonTrace.At(3971);
                _9631 = new PropertyExpression((Expression)_9385, _9633);
                RibbonTrace.At(3972);
                // This value holds null with no Type, and it is the right-hand operand of operator
                // 2081 in _9628.
                _9636 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(3973);
                _9628 = new BinaryOperatorExpression((Expression)_9385, (Expression.Operators)2081, (Expression)_9631, (Expression)_9636);
                RibbonTrace.At(3974);
                _9639 = new MethodExpression((Expression)_9385, _9641);
                RibbonTrace.At(3975);
                _9625 = new RibbonPressButtonControl(_3610, (Expression)null, (Expression)null, (Expression)_9628, _9639, null) { Id = 970, Expression = (Expression)_9385 };
            }
            /// <summary>
            /// Finishes press button 971, then prepares _9659 and _9664, which only Part796 reads,
            /// so Part795 must run before Part796.
            /// </summary>
            internal void Part795()
            {
                RibbonTrace.At(3976);
                // Operator 544 combines _9467 and _9513, and the same _9646 fills both expression
                // arguments of button 971.
                _9646 = new BinaryOperatorExpression((Expression)_9385, (Expression.Operators)544, (Expression)_9467, (Expression)_9513);
                RibbonTrace.At(3977);
                _9649 = new MethodExpression((Expression)_9385, _9651);
                RibbonTrace.At(3978);
                _9643 = new RibbonPressButtonControl(_3612, (Expression)null, (Expression)_9646, (Expression)_9646, _9649, null) { Id = 971, Expression = (Expression)_9385 };
                RibbonTrace.At(3979);
                _9659 = new PropertyExpression((Expression)_9385, _9661);
                RibbonTrace.At(3980);
                _9664 = new ValueExpression(null, (Type)null);
            }
            /// <summary>
            /// Press button 972 follows the 970 pattern with operator 2081 and an untyped null
            /// value, but like 971 it passes its expression twice.
            /// </summary>
            internal void Part796()
            {
                RibbonTrace.At(3981);
                _9656 = new BinaryOperatorExpression((Expression)_9385, (Expression.Operators)2081, (Expression)_9659, (Expression)_9664);
                RibbonTrace.At(3982);
                _9667 = new MethodExpression((Expression)_9385, _9669);
                RibbonTrace.At(3983);
                _9653 = new RibbonPressButtonControl(_3614, (Expression)null, (Expression)_9656, (Expression)_9656, _9667, null) { Id = 972, Expression = (Expression)_9385 };
                RibbonTrace.At(3984);
                // Separator 973 sits after the three press buttons and before the plain button 974
                // in menu 969.
                _9671 = new RibbonSeparatorControl(_3616, (Expression)null, (Expression)null) { Id = 973, Expression = (Expression)_9385 };
                RibbonTrace.At(3985);
                _9676 = new MethodExpression((Expression)_9385, _9678);
            }
            internal void Part797()
            {
                RibbonTrace.At(3986);
                _9673 = new RibbonButtonControl(_3618, (Expression)null, (Expression)null, _9676, null) { Id = 974, Expression = (Expression)_9385 };
                RibbonTrace.At(3987);
                // Menu 969 lists its five children in display order 970 to 974 and is given a null
                // MethodExpression of its own. Ids don't follow build order, because parents are
                // built after their children.
                _9623 = new RibbonMenuControl(_3608, (Expression)null, (Expression)null, (MethodExpression)null) { Id = 969, ChildControls = new RibbonControl[] { _9625, _9643, _9653, _9671, _9673 }, Expression = (Expression)_9385 };
                RibbonTrace.At(3988);
                // Box 942 only wraps menu 969, and it becomes the last of the thirteen children of
                // group 928 on the next line.
                _9621 = new RibbonBoxControl(_3606, (Expression)_9385, (Expression)null) { Id = 942, ChildControls = new RibbonControl[] { _9623 }, Expression = (Expression)_9385 };
                RibbonTrace.At(3989);
                _9382 = new RibbonGroupControl(_3480, (Expression)_9385, (Expression)null) { Id = 928, ChildControls = new RibbonControl[] { _9387, _9396, _9405, _9428, _9430, _9462, _9489, _9568, _9570, _9594, _9596, _9619, _9621 }, Expression = (Expression)_9385 };
                RibbonTrace.At(3990);
                // _9683 reads the TasksQualitative member of _9377, typed as QualitativeAnalysis.
                // Every control of group 929, built from here through Part806, uses it as
                // Expression, and its MethodExpressions are built on it.
                _9683 = new DynamicMemberExpression((Expression)_9377, "TasksQualitative", typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis));
            }
            /// <summary>
            /// Builds box 975 around button 981, then builds button 982, which box 976 takes up in
            /// Part799.
            /// </summary>
            internal void Part798()
            {
                RibbonTrace.At(3991);
                _9690 = new MethodExpression((Expression)_9683, _9692);
                RibbonTrace.At(3992);
                _9687 = new RibbonButtonControl(_3628, (Expression)null, (Expression)null, _9690, null) { Id = 981, Expression = (Expression)_9683 };
                RibbonTrace.At(3993);
                _9685 = new RibbonBoxControl(_3626, (Expression)_9683, (Expression)null) { Id = 975, ChildControls = new RibbonControl[] { _9687 }, Expression = (Expression)_9683 };
                RibbonTrace.At(3994);
                _9699 = new MethodExpression((Expression)_9683, _9701);
                RibbonTrace.At(3995);
                _9696 = new RibbonButtonControl(_3634, (Expression)null, (Expression)null, _9699, null) { Id = 982, Expression = (Expression)_9683 };
            }
            internal void Part799()
            {
                RibbonTrace.At(3996);
                _9706 = new MethodExpression((Expression)_9683, _9708);
                RibbonTrace.At(3997);
                _9703 = new RibbonButtonControl(_3638, (Expression)null, (Expression)null, _9706, null) { Id = 983, Expression = (Expression)_9683 };
                RibbonTrace.At(3998);
                // Box 976 pairs buttons 982 and 983, and separator 977 follows it among group
                // 929's children.
                _9694 = new RibbonBoxControl(_3632, (Expression)_9683, (Expression)null) { Id = 976, ChildControls = new RibbonControl[] { _9696, _9703 }, Expression = (Expression)_9683 };
                RibbonTrace.At(3999);
                _9710 = new RibbonSeparatorControl(_3642, (Expression)null, (Expression)null) { Id = 977, Expression = (Expression)_9683 };
                RibbonTrace.At(4000);
                _9719 = new MethodExpression((Expression)_9683, _9721);
            }
            internal void Part800()
            {
                RibbonTrace.At(4001);
                // Buttons 986, 988 and 989 share MethodExpression _9719. They differ only in their
                // first argument and in the final AgreementTask.Estimators value (PObserved,
                // Kappa, WeightedKappa), so one method serves all three estimator choices.
                _9716 = new RibbonButtonControl(_3648, (Expression)null, (Expression)null, _9719, AgreementTask.Estimators.PObserved) { Id = 986, Expression = (Expression)_9683 };
                RibbonTrace.At(4002);
                _9723 = new RibbonSeparatorControl(_3652, (Expression)null, (Expression)null) { Id = 987, Expression = (Expression)_9683 };
                RibbonTrace.At(4003);
                _9725 = new RibbonButtonControl(_3654, (Expression)null, (Expression)null, _9719, AgreementTask.Estimators.Kappa) { Id = 988, Expression = (Expression)_9683 };
                RibbonTrace.At(4004);
                _9727 = new RibbonButtonControl(_3658, (Expression)null, (Expression)null, _9719, AgreementTask.Estimators.WeightedKappa) { Id = 989, Expression = (Expression)_9683 };
                RibbonTrace.At(4005);
                // Menu 984 keeps the order PObserved, separator 987, Kappa, WeightedKappa.
                _9714 = new RibbonMenuControl(_3646, (Expression)null, (Expression)null, (MethodExpression)null) { Id = 984, ChildControls = new RibbonControl[] { _9716, _9723, _9725, _9727 }, Expression = (Expression)_9683 };
            }
            internal void Part801()
            {
                RibbonTrace.At(4006);
                // _9741 and _9738 form a two-step property path from _9683. Part804 reads _9741
                // again for button 992, so Part801 must run before Part804.
                _9741 = new PropertyExpression((Expression)_9683, _9743);
                RibbonTrace.At(4007);
                _9738 = new PropertyExpression((Expression)_9741, _9745);
                RibbonTrace.At(4008);
                _9748 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4009);
                // _9735 applies operator 2081 to _9738 and an untyped null value, and _9754
                // reaches one property deeper for the comparison that Part802 builds.
                _9735 = new BinaryOperatorExpression((Expression)_9683, (Expression.Operators)2081, (Expression)_9738, (Expression)_9748);
                RibbonTrace.At(4010);
                _9754 = new PropertyExpression((Expression)_9738, _9756);
            }
            internal void Part802()
            {
                RibbonTrace.At(4011);
                // Unlike the other ValueExpressions here, this one holds an enum value, PObserved,
                // which _9751 pairs with _9754 under operator 2081.
                _9759 = new ValueExpression(null, AgreementTask.Estimators.PObserved);
                RibbonTrace.At(4012);
                _9751 = new BinaryOperatorExpression((Expression)_9683, (Expression.Operators)2081, (Expression)_9754, (Expression)_9759);
                RibbonTrace.At(4013);
                // Operator 545 combines the null comparison on _9738 (_9735) with the comparison
                // of its nested property against PObserved (_9751). The result is the only state
                // expression passed to button 985.
                _9732 = new BinaryOperatorExpression((Expression)_9683, (Expression.Operators)545, (Expression)_9735, (Expression)_9751);
                RibbonTrace.At(4014);
                _9762 = new MethodExpression((Expression)_9683, _9764);
                RibbonTrace.At(4015);
                // Button 985 is a plain button whose single expression argument is the combined
                // _9732.
                _9729 = new RibbonButtonControl(_3662, (Expression)null, (Expression)_9732, _9762, null) { Id = 985, Expression = (Expression)_9683 };
            }
            internal void Part803()
            {
                RibbonTrace.At(4016);
                // Box 978 holds menu 984 and button 985 side by side.
                _9712 = new RibbonBoxControl(_3644, (Expression)_9683, (Expression)null) { Id = 978, ChildControls = new RibbonControl[] { _9714, _9729 }, Expression = (Expression)_9683 };
                RibbonTrace.At(4017);
                _9766 = new RibbonSeparatorControl(_3666, (Expression)null, (Expression)null) { Id = 979, Expression = (Expression)_9683 };
                RibbonTrace.At(4018);
                _9778 = new PropertyExpression((Expression)_9683, _9780);
                RibbonTrace.At(4019);
                _9783 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4020);
                // _9775 repeats the 970 pattern on property _9778 of _9683, and it is the only
                // non-null expression argument of press button 991.
                _9775 = new BinaryOperatorExpression((Expression)_9683, (Expression.Operators)2081, (Expression)_9778, (Expression)_9783);
            }
            internal void Part804()
            {
                RibbonTrace.At(4021);
                _9786 = new MethodExpression((Expression)_9683, _9788);
                RibbonTrace.At(4022);
                _9772 = new RibbonPressButtonControl(_3672, (Expression)null, (Expression)null, (Expression)_9775, _9786, null) { Id = 991, Expression = (Expression)_9683 };
                RibbonTrace.At(4023);
                _9796 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4024);
                // _9793 reuses _9741 from Part801 instead of a new property expression.
                _9793 = new BinaryOperatorExpression((Expression)_9683, (Expression.Operators)2081, (Expression)_9741, (Expression)_9796);
                RibbonTrace.At(4025);
                _9799 = new MethodExpression((Expression)_9683, _9801);
            }
            internal void Part805()
            {
                RibbonTrace.At(4026);
                // As with 971 and 972, the same _9793 fills both expression arguments of press
                // button 992.
                _9790 = new RibbonPressButtonControl(_3674, (Expression)null, (Expression)_9793, (Expression)_9793, _9799, null) { Id = 992, Expression = (Expression)_9683 };
                RibbonTrace.At(4027);
                _9803 = new RibbonSeparatorControl(_3676, (Expression)null, (Expression)null) { Id = 993, Expression = (Expression)_9683 };
                RibbonTrace.At(4028);
                _9808 = new MethodExpression((Expression)_9683, _9810);
                RibbonTrace.At(4029);
                _9805 = new RibbonButtonControl(_3678, (Expression)null, (Expression)null, _9808, null) { Id = 994, Expression = (Expression)_9683 };
                RibbonTrace.At(4030);
                // Menu 990 lists press buttons 991 and 992, separator 993, then button 994.
                _9770 = new RibbonMenuControl(_3670, (Expression)null, (Expression)null, (MethodExpression)null) { Id = 990, ChildControls = new RibbonControl[] { _9772, _9790, _9803, _9805 }, Expression = (Expression)_9683 };
            }
            internal void Part806()
            {
                RibbonTrace.At(4031);
                _9768 = new RibbonBoxControl(_3668, (Expression)_9683, (Expression)null) { Id = 980, ChildControls = new RibbonControl[] { _9770 }, Expression = (Expression)_9683 };
                RibbonTrace.At(4032);
                // Group 929 lists its boxes and separators in display order 975 to 980.
                _9680 = new RibbonGroupControl(_3624, (Expression)_9683, (Expression)null) { Id = 929, ChildControls = new RibbonControl[] { _9685, _9694, _9710, _9712, _9766, _9768 }, Expression = (Expression)_9683 };
                RibbonTrace.At(4033);
                // Task 927 is the parent of both groups and is bound to _9377, the expression that
                // _9683 is derived from, with _6811 as its third argument.
                _9374 = new RibbonTaskControl(_3478, (Expression)_9377, (Expression)_6811) { Id = 927, ChildControls = new RibbonControl[] { _9382, _9680 }, Expression = (Expression)_9377 };
                RibbonTrace.At(4034);
                // Placeholder 12 wraps task 927, gets _6798 as PreActionMethod and takes _4306 as
                // Expression, the same expression that _9817 starts from in Part807.
                _9372 = new RibbonPlaceHolderControl(_206, (Expression)null, (Expression)null) { PreActionMethod = _6798, Id = 12, ChildControls = new RibbonControl[] { _9374 }, Expression = (Expression)_4306 };
                RibbonTrace.At(4035);
                // Holds the MeasurementSystemAnalysisController type as a value, which is the
                // right-hand operand of operator 2087 in Part807.
                _9820 = new ValueExpression(null, typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController));
            }
            internal void Part807()
            {
                RibbonTrace.At(4036);
                // _9817 applies operator 2087 to _4431 and the controller type, and both
                // expressions that follow are built on it.
                _9817 = new BinaryOperatorExpression((Expression)_4306, (Expression.Operators)2087, (Expression)_4431, (Expression)_9820);
                RibbonTrace.At(4037);
                // _9825 reads the QuantitativeAnalysis member of _9817, typed as the MSA
                // QuantitativeAnalysis. It is the Expression of box 998 and its three buttons.
                _9825 = new DynamicMemberExpression((Expression)_9817, "QuantitativeAnalysis", typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis));
                RibbonTrace.At(4038);
                _9832 = new MethodExpression((Expression)_9825, _9834);
                RibbonTrace.At(4039);
                _9829 = new RibbonButtonControl(_3738, (Expression)null, (Expression)null, _9832, null) { Id = 1009, Expression = (Expression)_9825 };
                RibbonTrace.At(4040);
                // _9839 is a property of _9817, one level above _9825, and buttons 1010 and 1011
                // share it.
                _9839 = new PropertyExpression((Expression)_9817, _9841);
            }
            internal void Part808()
            {
                RibbonTrace.At(4041);
                _9844 = new MethodExpression((Expression)_9825, _9846);
                RibbonTrace.At(4042);
                // Buttons 1010 and 1011 pass the same _9839 but have different MethodExpressions,
                // while button 1009 passes no expression beyond its method.
                _9836 = new RibbonButtonControl(_3742, (Expression)null, (Expression)_9839, _9844, null) { Id = 1010, Expression = (Expression)_9825 };
                RibbonTrace.At(4043);
                _9851 = new MethodExpression((Expression)_9825, _9853);
                RibbonTrace.At(4044);
                _9848 = new RibbonButtonControl(_3746, (Expression)null, (Expression)_9839, _9851, null) { Id = 1011, Expression = (Expression)_9825 };
                RibbonTrace.At(4045);
                // Box 998 collects buttons 1009, 1010 and 1011 in that order.
                _9827 = new RibbonBoxControl(_3736, (Expression)_9825, (Expression)null) { Id = 998, ChildControls = new RibbonControl[] { _9829, _9836, _9848 }, Expression = (Expression)_9825 };
            }
        }
    }
}
