/*
 * Builds a tree of ribbon control objects one step at a time and stores every node in a field of
 * RibbonBuilder, so the Part methods share state only through those fields. Before each step,
 * RibbonTrace.At is called with a rising number, and then one expression or control is created. A
 * ChildControls array copies the field values at the moment it is created, so each child field
 * must be set before its parent is built. Every dependency here points to an earlier method, so
 * calling Part825 through Part841 in ascending order satisfies them. Buttons and menus nest in
 * boxes, the boxes in group _10085, that group in task control _10077 and that in placeholder
 * _10075; Part839 to Part841 then start controls bound to _10320.
 */
using System;

using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using IxmeRa.UI;
using Microsoft.Office.Interop.Excel;
using IxmeRa.Analyses;
using IxmeRa.Analyses.DiagnosticPerformance;
using IxmeRa.Analyses.DiagnosticPerformance.Tasks;
using IxmeRa.Analyses.ReferenceInterval.Tasks;
using IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Builds the first two buttons of group _10085 and the box and separator that follow
            /// them; Part838 reads _10106 and _10122, so this must run before it.
            /// </summary>
            internal void Part825()
            {
                RibbonTrace.At(4126);
                // The fourth argument carries the button's method expression, as _10118 does for
                // the next button; the fifth is null here, while Part830 passes an estimator value
                // in that slot.
                _10108 = new RibbonButtonControl(_4106, null, null, _10111, null) { Id = 1046, Expression = _10088 };
                RibbonTrace.At(4127);
                // _10118 must exist before _10115 is created on the next step, because the
                // constructor receives the field's current value, not a later one.
                _10118 = new MethodExpression(_10088, _10120);
                RibbonTrace.At(4128);
                _10115 = new RibbonButtonControl(_4110, null, null, _10118, null) { Id = 1047, Expression = _10088 };
                RibbonTrace.At(4129);
                // ChildControls lists _10108 before _10115, so both buttons from this method must
                // already be built; the box is built on _10088, as are all controls below the task
                // control.
                _10106 = new RibbonBoxControl(_4104, _10088, null)
                {
                    Id = 1036,
                    ChildControls = new RibbonControl[] { _10108, _10115 },
                    Expression = _10088
                };
                RibbonTrace.At(4130);
                // Separator 1037 stands between box 1036 and box 1038 in the group's child list in
                // Part838.
                _10122 = new RibbonSeparatorControl(_4114, null, null) { Id = 1037, Expression = _10088 };
            }

            internal void Part828()
            {
                RibbonTrace.At(4141);
                // The nine menu children must all be assigned before this runs, or the array holds
                // null for any that are not; this menu gets no fourth argument, unlike menu
                // _10171.
                _10126 = new RibbonMenuControl(_4118, null, null, null)
                {
                    Id = 1048,
                    ChildControls = new RibbonControl[] { _10128, _10135, _10137, _10139, _10141, _10143, _10145, _10147, _10149 },
                    Expression = _10088
                };
                RibbonTrace.At(4142);
                _10124 = new RibbonBoxControl(_4116, _10088, null)
                {
                    Id = 1038,
                    ChildControls = new RibbonControl[] { _10126 },
                    Expression = _10088
                };
                RibbonTrace.At(4143);
                _10156 = new MethodExpression(_10088, _10158);
                RibbonTrace.At(4144);
                // Button 1058 uses _10156, created on the step just before it.
                _10153 = new RibbonButtonControl(_4158, null, null, _10156, null) { Id = 1058, Expression = _10088 };
                RibbonTrace.At(4145);
                // _10163 is built on _10080, the expression of task control _10077, rather than on
                // _10088 as the other method expressions in this group are; it feeds button _10160
                // in Part829.
                _10163 = new MethodExpression(_10080, _10165);
            }

            internal void Part829()
            {
                RibbonTrace.At(4146);
                _10160 = new RibbonButtonControl(_4162, null, null, _10163, null) { Id = 1059, Expression = _10088 };
                RibbonTrace.At(4147);
                // Box 1039 holds buttons 1058 and 1059, built across Part828 and this method.
                _10151 = new RibbonBoxControl(_4156, _10088, null)
                {
                    Id = 1039,
                    ChildControls = new RibbonControl[] { _10153, _10160 },
                    Expression = _10088
                };
                RibbonTrace.At(4148);
                _10167 = new RibbonSeparatorControl(_4166, null, null) { Id = 1040, Expression = _10088 };
                RibbonTrace.At(4149);
                // _10174 becomes the fourth argument of menu _10171 in Part831, the only menu here
                // that gets one; _10181 is the single command shared by the five estimator buttons
                // in Part830.
                _10174 = new MethodExpression(_10088, _10176);
                RibbonTrace.At(4150);
                _10181 = new MethodExpression(_10088, _10183);
            }

            internal void Part830()
            {
                RibbonTrace.At(4151);
                // The five estimator buttons pass the same command _10181 and differ only in their
                // first argument, their Id (1061 to 1065) and the Estimators value in the last
                // argument; menu _10171 lists them in this order.
                _10178 = new RibbonButtonControl(_4172, null, null, _10181, ReferenceIntervalTask.Estimators.Quantile) { Id = 1061, Expression = _10088 };
                RibbonTrace.At(4152);
                _10185 = new RibbonButtonControl(_4176, null, null, _10181, ReferenceIntervalTask.Estimators.HarrellDavisQuantile) { Id = 1062, Expression = _10088 };
                RibbonTrace.At(4153);
                _10187 = new RibbonButtonControl(_4180, null, null, _10181, ReferenceIntervalTask.Estimators.BootstrapQuantile) { Id = 1063, Expression = _10088 };
                RibbonTrace.At(4154);
                _10189 = new RibbonButtonControl(_4184, null, null, _10181, ReferenceIntervalTask.Estimators.BiweightQuantile) { Id = 1064, Expression = _10088 };
                RibbonTrace.At(4155);
                // The Normal quantile button passes Estimators.NormalQuantile like the other
                // estimators, so it goes through the same command.
                _10191 = new RibbonButtonControl(_4188, null, null, _10181, ReferenceIntervalTask.Estimators.NormalQuantile) { Id = 1065, Expression = _10088 };
            }

            internal void Part831()
            {
                RibbonTrace.At(4156);
                // Separator 1066 sits inside the menu, between the five estimator buttons and
                // button _10195, not in the group.
                _10193 = new RibbonSeparatorControl(_4192, null, null) { Id = 1066, Expression = _10088 };
                RibbonTrace.At(4157);
                _10198 = new MethodExpression(_10088, _10200);
                RibbonTrace.At(4158);
                _10195 = new RibbonButtonControl(_4194, null, null, _10198, null) { Id = 1067, Expression = _10088 };
                RibbonTrace.At(4159);
                // Menu 1060 holds seven children: the five estimator buttons from Part830,
                // separator _10193, then _10195. Box 1041 then wraps the menu alone, as box 1038
                // wraps menu 1048.
                _10171 = new RibbonMenuControl(_4170, null, null, _10174)
                {
                    Id = 1060,
                    ChildControls = new RibbonControl[] { _10178, _10185, _10187, _10189, _10191, _10193, _10195 },
                    Expression = _10088
                };
                RibbonTrace.At(4160);
                _10169 = new RibbonBoxControl(_4168, _10088, null)
                {
                    Id = 1041,
                    ChildControls = new RibbonControl[] { _10171 },
                    Expression = _10088
                };
            }

            internal void Part832()
            {
                RibbonTrace.At(4161);
                // Separator 1042 is the last separator in the group's child list.
                _10202 = new RibbonSeparatorControl(_4200, null, null) { Id = 1042, Expression = _10088 };
                RibbonTrace.At(4162);
                // _10214 reads property _10216 through _10088; together with the null constant
                // _10219 it forms the test described below.
                _10214 = new PropertyExpression(_10088, _10216);
                RibbonTrace.At(4163);
                // A ValueExpression with neither a value nor a type, used as the null side of the
                // comparison; each of the five press buttons gets its own instance (_10219,
                // _10237, _10255, _10273, _10291).
                _10219 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4164);
                // This is true while the property read by _10214 holds a task. It is passed twice
                // to the press button in Part833, once for each of two of its state arguments.
                _10211 = new BinaryOperatorExpression(_10088, Expression.Operators.NotEquals, _10214, _10219);
                RibbonTrace.At(4165);
                // _10222 is the command of press button _10208, built at the start of Part833, so
                // this method must run first.
                _10222 = new MethodExpression(_10088, _10224);
            }

            internal void Part833()
            {
                RibbonTrace.At(4166);
                // The same comparison fills both state slots, so both states follow
                // whether that property holds a task. Parts 834 to 837 repeat this pattern for their
                // own properties.
                _10208 = new RibbonPressButtonControl(_4206, null, _10211, _10211, _10222, null) { Id = 1069, Expression = _10088 };
                RibbonTrace.At(4167);
                // Inputs of the second press button: property _10234 read through _10088, a null
                // constant, the not-equal test _10229 and then its command _10240.
                _10232 = new PropertyExpression(_10088, _10234);
                RibbonTrace.At(4168);
                _10237 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4169);
                _10229 = new BinaryOperatorExpression(_10088, Expression.Operators.NotEquals, _10232, _10237);
                RibbonTrace.At(4170);
                _10240 = new MethodExpression(_10088, _10242);
            }

            internal void Part834()
            {
                RibbonTrace.At(4171);
                // Follows the pattern of _10208: the two state slots hold _10229, which is true
                // while the property read by _10232 holds a task.
                _10226 = new RibbonPressButtonControl(_4208, null, _10229, _10229, _10240, null) { Id = 1070, Expression = _10088 };
                RibbonTrace.At(4172);
                // Inputs of the third press button, built in the same order; the test _10247 and
                // command _10258 are consumed by _10244 in Part835.
                _10250 = new PropertyExpression(_10088, _10252);
                RibbonTrace.At(4173);
                _10255 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4174);
                _10247 = new BinaryOperatorExpression(_10088, Expression.Operators.NotEquals, _10250, _10255);
                RibbonTrace.At(4175);
                _10258 = new MethodExpression(_10088, _10260);
            }

            internal void Part835()
            {
                RibbonTrace.At(4176);
                // Press button 1071; its state test _10247 and command _10258 come from Part834.
                _10244 = new RibbonPressButtonControl(_4210, null, _10247, _10247, _10258, null) { Id = 1071, Expression = _10088 };
                RibbonTrace.At(4177);
                // Fourth set: property _10270, null constant _10273, test _10265 and command
                // _10276, all for _10262 in Part836.
                _10268 = new PropertyExpression(_10088, _10270);
                RibbonTrace.At(4178);
                _10273 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4179);
                _10265 = new BinaryOperatorExpression(_10088, Expression.Operators.NotEquals, _10268, _10273);
                RibbonTrace.At(4180);
                _10276 = new MethodExpression(_10088, _10278);
            }

            internal void Part836()
            {
                RibbonTrace.At(4181);
                _10262 = new RibbonPressButtonControl(_4212, null, _10265, _10265, _10276, null) { Id = 1072, Expression = _10088 };
                RibbonTrace.At(4182);
                // Fifth set, for _10280 in Part837.
                _10286 = new PropertyExpression(_10088, _10288);
                RibbonTrace.At(4183);
                _10291 = new ValueExpression(null, (Type)null);
                RibbonTrace.At(4184);
                _10283 = new BinaryOperatorExpression(_10088, Expression.Operators.NotEquals, _10286, _10291);
                RibbonTrace.At(4185);
                _10294 = new MethodExpression(_10088, _10296);
            }

            internal void Part837()
            {
                RibbonTrace.At(4186);
                // Last press button; with the four before it, it has consecutive Ids 1069 to 1073
                // in the order the menu lists them.
                _10280 = new RibbonPressButtonControl(_4214, null, _10283, _10283, _10294, null) { Id = 1073, Expression = _10088 };
                RibbonTrace.At(4187);
                _10298 = new RibbonSeparatorControl(_4216, null, null) { Id = 1074, Expression = _10088 };
                RibbonTrace.At(4188);
                _10303 = new MethodExpression(_10088, _10305);
                RibbonTrace.At(4189);
                _10300 = new RibbonButtonControl(_4218, null, null, _10303, null) { Id = 1075, Expression = _10088 };
                RibbonTrace.At(4190);
                // Menu 1068 lists the five press buttons, separator _10298 and button _10300; like
                // menu 1048 it gets no fourth argument.
                _10206 = new RibbonMenuControl(_4204, null, null, null)
                {
                    Id = 1068,
                    ChildControls = new RibbonControl[] { _10208, _10226, _10244, _10262, _10280, _10298, _10300 },
                    Expression = _10088
                };
            }

            internal void Part838()
            {
                RibbonTrace.At(4191);
                // Box 1043 wraps menu 1068 and is the last box in the group.
                _10204 = new RibbonBoxControl(_4202, _10088, null)
                {
                    Id = 1043,
                    ChildControls = new RibbonControl[] { _10206 },
                    Expression = _10088
                };
                RibbonTrace.At(4192);
                // After _10090, the children run through Ids 1036 to 1043 in order: boxes 1036,
                // 1038, 1039, 1041 and 1043 with separators 1037, 1040 and 1042 between them,
                // built in Part825 through this method.
                _10085 = new RibbonGroupControl(_4092, _10088, null)
                {
                    Id = 1034,
                    ChildControls = new RibbonControl[] { _10090, _10106, _10122, _10124, _10151, _10167, _10169, _10202, _10204 },
                    Expression = _10088
                };
                RibbonTrace.At(4193);
                // The task control binds to _10080 instead of _10088 and takes _6811 as its third
                // argument; every control beneath it uses _10088.
                _10077 = new RibbonTaskControl(_4090, _10080, _6811)
                {
                    Id = 1033,
                    ChildControls = new RibbonControl[] { _10085 },
                    Expression = _10080
                };
                RibbonTrace.At(4194);
                // The placeholder is the root of this tree; it has Id 14, runs PreActionMethod
                // _6798 and binds to _4306, which Part839 also uses.
                _10075 = new RibbonPlaceHolderControl(_210, null, null)
                {
                    PreActionMethod = _6798,
                    Id = 14,
                    ChildControls = new RibbonControl[] { _10077 },
                    Expression = _4306
                };
                RibbonTrace.At(4195);
                // A typed constant with no value; Part839 uses it as the type operand of the As
                // operator.
                _10315 = new ValueExpression(null, typeof(DiagnosticPerformanceAnalysisController));
            }

            internal void Part839()
            {
                RibbonTrace.At(4196);
                // Applies As to _4431 with the type held by _10315; the result _10312 is the base
                // for every expression that follows.
                _10312 = new BinaryOperatorExpression(_4306, Expression.Operators.As, _4431, _10315);
                RibbonTrace.At(4197);
                // _10320 reads member "ROCAnalysis" of _10312 as a RocAnalysis and becomes the
                // Expression of every control in Part840 and Part841.
                _10320 = new DynamicMemberExpression(_10312, "ROCAnalysis", typeof(RocAnalysis));
                RibbonTrace.At(4198);
                _10330 = new PropertyExpression(_10312, _10332);
                RibbonTrace.At(4199);
                _10335 = new FieldExpression(_10330, _10337);
                RibbonTrace.At(4200);
                // _10327 compares property _10332 of _10312 with field _10337 read from that same
                // property value, and is built on _10320 like the controls that use it.
                _10327 = new BinaryOperatorExpression(_10320, Expression.Operators.Equal, _10330, _10335);
            }

            internal void Part840()
            {
                RibbonTrace.At(4201);
                _10340 = new MethodExpression(_10320, _10342);
                RibbonTrace.At(4202);
                // Button 1089 is the only plain button here with a value in its third argument,
                // the slot where press buttons put their state test.
                _10324 = new RibbonButtonControl(_3912, null, _10327, _10340, null) { Id = 1089, Expression = _10320 };
                RibbonTrace.At(4203);
                _10322 = new RibbonBoxControl(_3910, _10320, null)
                {
                    Id = 1079,
                    ChildControls = new RibbonControl[] { _10324 },
                    Expression = _10320
                };
                RibbonTrace.At(4204);
                // Buttons 1090 to 1092 each get their own method expression on _10320, built just
                // before the button that uses it.
                _10349 = new MethodExpression(_10320, _10351);
                RibbonTrace.At(4205);
                _10346 = new RibbonButtonControl(_3918, null, null, _10349, null) { Id = 1090, Expression = _10320 };
            }

            internal void Part841()
            {
                RibbonTrace.At(4206);
                _10356 = new MethodExpression(_10320, _10358);
                RibbonTrace.At(4207);
                _10353 = new RibbonButtonControl(_3922, null, null, _10356, null) { Id = 1091, Expression = _10320 };
                RibbonTrace.At(4208);
                _10363 = new MethodExpression(_10320, _10365);
                RibbonTrace.At(4209);
                _10360 = new RibbonButtonControl(_3926, null, null, _10363, null) { Id = 1092, Expression = _10320 };
                RibbonTrace.At(4210);
                // Box 1080 groups the three buttons in Id order; _10346 comes from Part840, so
                // that method must run first.
                _10344 = new RibbonBoxControl(_3916, _10320, null)
                {
                    Id = 1080,
                    ChildControls = new RibbonControl[] { _10346, _10353, _10360 },
                    Expression = _10320
                };
            }
        }
    }
}
