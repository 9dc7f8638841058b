/*
 * Builds, step by step, the ribbon controls and Stdlib expressions of one ribbon group. That group
 * holds a box of three menus (location tests, estimators and multiple-comparison methods), a
 * separator, a second box with a menu of six press buttons and one further button, and finally the
 * first expressions and gallery item of a categorical gallery. Each PartNNN method assigns
 * RibbonBuilder fields, and later parts read fields assigned by earlier ones, so the parts must
 * run in ascending order. Each menu and box here is created after the children it lists, because
 * an array initializer reads each field's value at that moment. Nearly every control and
 * expression is tied to _7274, as its Expression property or as its first constructor argument.
 */
#region Using Directives
using System;

using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region RibbonBuilder
        private sealed partial class RibbonBuilder {
            /// <summary>
            /// Builds the first four children of the location-test menu. They share _7390 and
            /// method expression _7395 and carry TestIds 1, 0, 2 and 3, in that order. The method
            /// then creates _7408, which Part647 needs for the fifth button. _7274, _7390, _7395
            /// and the _18xx arguments must already be assigned when this runs.
            /// </summary>
            internal void Part646() {
                // The numbers passed to RibbonTrace.At rise by one per statement and continue
                // across methods, from 3231 here to 3305 at the end of Part660, so each number
                // marks exactly one step in this file.
                RibbonTrace.At(3231);
                // Payload TestIds 1 comes before TestIds 0. A button's place in the menu comes
                // from its position in _7385's ChildControls in Part648, not from the enum value.
                _7387 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1880, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7395, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(1)))) {
                    // Ids do not follow build order. These buttons get 578 to 586, while their
                    // menu _7385, built later, gets 575, so an Id says nothing about when a
                    // control was created.
                    Id = 578,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3232);
                // _7399 carries TestIds 0, the same payload as _7405 in Part647. The two differ in
                // their first argument and in their method expression, _7395 here and _7408 there.
                _7399 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1884, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7395, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(0)))) {
                    Id = 579,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3233);
                _7401 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1888, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7395, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(2)))) {
                    Id = 580,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3234);
                // TestIds 3 is the last of the four buttons that take both _7390 and _7395.
                _7403 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1892, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7395, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(3)))) {
                    Id = 581,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3235);
                // _7408 is a MethodExpression rooted on _7274 with member _7410. It must be
                // assigned before Part647 constructs _7405; otherwise that button would receive
                // the field's default null.
                _7408 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7410);
            }

            /// <summary>
            /// Finishes the children of the location-test menu. The fifth button uses _7408 from
            /// Part646, then a separator precedes three buttons (TestIds 4, 5 and 6) that pass null
            /// where the earlier five pass _7390.
            /// </summary>
            internal void Part647() {
                RibbonTrace.At(3236);
                _7405 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1896, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7408, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(0)))) {
                    Id = 582,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3237);
                // Separators pass null for both expression arguments, yet still get Expression =
                // _7274 like the buttons around them.
                _7412 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1900, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 583,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3238);
                // For TestIds 4 to 6 the third constructor argument is null rather than _7390,
                // while the method expression returns to _7395.
                _7414 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1902, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7395, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(4)))) {
                    Id = 584,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3239);
                _7416 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1906, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7395, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(5)))) {
                    Id = 585,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3240);
                _7418 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1910, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7395, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(6)))) {
                    Id = 586,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
            }

            /// <summary>
            /// Assembles menu _7385 from the nine controls built in Part646 and Part647. It then
            /// prepares the estimator menu's shared expression and first button, and ends with a
            /// value expression holding a controller type plus a method expression on it.
            /// </summary>
            internal void Part648() {
                RibbonTrace.At(3241);
                // ChildControls copies the nine field references as they stand now, so a field
                // still null here would stay null in the array even if assigned later. The held
                // order is TestIds 1, 0, 2, 3, 0, separator, 4, 5, 6. Like the other two menus, it
                // passes null for both expression arguments and for the final MethodExpression.
                this._7385 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_1878, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.MethodExpression)(null))) {
                    Id = 575,
                    ChildControls = new RibbonControl[] {
                        _7387,
                        _7399,
                        _7401,
                        _7403,
                        _7405,
                        _7412,
                        _7414,
                        _7416,
                        _7418},
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3242);
                // _7425 is shared by the estimator buttons, _7422 with Estimators 0, _7429 with 2 and _7437 with
                // Estimators 1. It is built here so that both Part648 and Part649 can use it.
                _7425 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7427);
                RibbonTrace.At(3243);
                // Estimators 0 is the first entry of _7420, although its two siblings carry
                // Estimators 2 and then 1.
                _7422 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1918, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7425, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(0)))) {
                    Id = 587,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3244);
                // Unlike most expressions here, _7435 has null instead of _7274 as its first
                // argument. Its value is the Type object of CompareGroupsAnalysisController, not
                // an instance of it.
                _7435 = new global::IxmeRa.Stdlib.ValueExpression(((global::IxmeRa.Stdlib.Expression)(null)), typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(3245);
                // _7432 roots a MethodExpression on that type value with member _5331, so it
                // resolves against _7435 rather than against _7274.
                _7432 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7435)), _5331);
            }

            /// <summary>
            /// This part depends on Part648 for _7425 and _7390. Reordering the Part calls
            /// so this one runs first would give the estimator buttons unassigned expressions.
            /// </summary>
            internal void Part649() {
                RibbonTrace.At(3246);
                // Like the other two estimator buttons, this one adds its estimate to the report's
                // analysis through _7425 (not the controller type's creation method in _7432).
                _7429 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1922, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7425, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(2)))) {
                    Id = 588,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3247);
                // Estimators 1 is built last and sits after Estimators 2, matching the order of
                // _7420's ChildControls just below.
                _7437 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1926, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7390)), _7425, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(1)))) {
                    Id = 589,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3248);
                // _7420 lists only the three estimator buttons. All three share the same third
                // argument (_7390) and method expression, and differ in their first argument and
                // their Estimators payload.
                this._7420 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_1916, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.MethodExpression)(null))) {
                    Id = 576,
                    ChildControls = new RibbonControl[] {
                        _7422,
                        _7429,
                        _7437},
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3249);
                // _7442 is a PropertyExpression on _7274 with member _7444. Part652 passes it as
                // the third argument of menu _7439, the only menu here with a non-null value in
                // that slot.
                _7442 = new global::IxmeRa.Stdlib.PropertyExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7444);
                RibbonTrace.At(3250);
                // Separator _7446 is built here but becomes the first child of _7439 in Part652,
                // so that menu opens with a separator before any method button.
                _7446 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1934, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 590,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
            }

            /// <summary>
            /// Creates _7451, the method expression shared by all eight multiple-comparison
            /// buttons, plus the first three buttons and a separator of that menu. Part651 and
            /// Part652 read _7451, so it must be assigned here first.
            /// </summary>
            internal void Part650() {
                RibbonTrace.At(3251);
                _7451 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7453);
                RibbonTrace.At(3252);
                // Multiple-comparison buttons pass null as the third argument, unlike the first
                // five location-test buttons and the estimator buttons. Among themselves they
                // differ only in their first argument and their Methods payload: 2 here, then 3,
                // 0, 4, Hsu, Dunnett, 5 and 7.
                _7448 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1936, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(2)))) {
                    Id = 591,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3253);
                _7455 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1940, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(3)))) {
                    Id = 592,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3254);
                _7457 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1944, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 593,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3255);
                // Methods 0 follows separator _7457, so in the menu it starts a new section after
                // Methods 2 and 3.
                _7459 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1946, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(0)))) {
                    Id = 594,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
            }

            /// <summary>
            /// Continues _7439's children, placing a separator before the Hsu button and another
            /// before the Dunnett button, so each of them starts its own section.
            /// </summary>
            internal void Part651() {
                RibbonTrace.At(3256);
                _7461 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1950, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(4)))) {
                    Id = 595,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3257);
                _7463 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1954, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 596,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3258);
                // Hsu is passed by name rather than as a cast number. Both forms yield a Methods
                // value boxed to object, so the constructor receives the same kind of payload
                // either way.
                _7465 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1956, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)(global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods.Hsu))) {
                    Id = 597,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3259);
                _7467 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1960, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 598,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3260);
                // Dunnett is also named; it is followed in the menu by Methods 5, built in
                // Part652.
                _7469 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1962, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)(global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods.Dunnett))) {
                    Id = 599,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
            }

            /// <summary>
            /// Adds the last two method buttons with a separator between them. It then assembles
            /// menu _7439 from the thirteen controls built in Part649 to Part652, and wraps the
            /// three menus in box _7383.
            /// </summary>
            internal void Part652() {
                RibbonTrace.At(3261);
                _7471 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1966, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(5)))) {
                    Id = 600,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3262);
                _7473 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1970, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 601,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3263);
                _7475 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1972, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7451, ((object)((global::IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(7)))) {
                    Id = 602,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3264);
                // The thirteen children, in order: separator, Methods 2, 3, separator, 0, 4,
                // separator, Hsu, separator, Dunnett, 5, separator, 7. Moving _7446 out of Part649
                // or _7451 out of Part650 would leave nulls here or in the buttons.
                this._7439 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_1932, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7442)), ((global::IxmeRa.Stdlib.MethodExpression)(null))) {
                    Id = 577,
                    ChildControls = new RibbonControl[] {
                        _7446,
                        _7448,
                        _7455,
                        _7457,
                        _7459,
                        _7461,
                        _7463,
                        _7465,
                        _7467,
                        _7469,
                        _7471,
                        _7473,
                        _7475},
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3265);
                // Box _7383 passes _7274 as its second argument, where the menus pass null. It
                // must follow all three menus, because its ChildControls reads _7385, _7420 and
                // _7439 at this point. Its Id, 544, is lower than theirs (575 to 577).
                this._7383 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_1876, ((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 544,
                    ChildControls = new RibbonControl[] {
                        _7385,
                        _7420,
                        _7439},
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
            }

            /// <summary>
            /// Creates separator _7477, which sits between the two boxes in group _7271. It then
            /// builds the property, value, comparison and method expressions that the first press
            /// button needs in Part654.
            /// </summary>
            internal void Part653() {
                RibbonTrace.At(3266);
                _7477 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1978, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 545,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3267);
                _7489 = new global::IxmeRa.Stdlib.PropertyExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7491);
                RibbonTrace.At(3268);
                _7494 = new global::IxmeRa.Stdlib.ValueExpression(((global::IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3269);
                // _7486 combines property _7489 and value _7494 under operator code 2081, with
                // _7274 as its first argument. Each of the six press buttons gets its own
                // expression built the same way, differing only in the property member.
                _7486 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression.Operators)(2081)), ((global::IxmeRa.Stdlib.Expression)(_7489)), ((global::IxmeRa.Stdlib.Expression)(_7494)));
                RibbonTrace.At(3270);
                // _7497, on member _7499, is the first press button's method expression; Part654
                // reads it together with _7486.
                _7497 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7499);
            }

            /// <summary>
            /// Repeats the pattern used through Part658. It constructs one press button from the
            /// expressions built in the previous part, then builds the property, value, comparison
            /// and method expressions for the next press button.
            /// </summary>
            internal void Part654() {
                RibbonTrace.At(3271);
                // The same expression _7486 fills both the third and the fourth constructor
                // argument. The payload is null rather than an enum value, unlike the menu buttons
                // in Part646 to Part652.
                _7483 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_1984, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7486)), ((global::IxmeRa.Stdlib.Expression)(_7486)), _7497, ((object)(null))) {
                    Id = 604,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3272);
                _7507 = new global::IxmeRa.Stdlib.PropertyExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7509);
                RibbonTrace.At(3273);
                // Each press button gets its own ValueExpression with a null Type rather than
                // reusing _7494, so the six comparison expressions share no operand objects.
                _7512 = new global::IxmeRa.Stdlib.ValueExpression(((global::IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3274);
                _7504 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression.Operators)(2081)), ((global::IxmeRa.Stdlib.Expression)(_7507)), ((global::IxmeRa.Stdlib.Expression)(_7512)));
                RibbonTrace.At(3275);
                _7515 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7517);
            }

            /// <summary>
            /// Press button _7501 (Id 605) consumes _7504 and _7515 from Part654, then prepares
            /// _7522 and _7533 for Part656.
            /// </summary>
            internal void Part655() {
                RibbonTrace.At(3276);
                _7501 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_1986, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7504)), ((global::IxmeRa.Stdlib.Expression)(_7504)), _7515, ((object)(null))) {
                    Id = 605,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3277);
                _7525 = new global::IxmeRa.Stdlib.PropertyExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7527);
                RibbonTrace.At(3278);
                _7530 = new global::IxmeRa.Stdlib.ValueExpression(((global::IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3279);
                _7522 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression.Operators)(2081)), ((global::IxmeRa.Stdlib.Expression)(_7525)), ((global::IxmeRa.Stdlib.Expression)(_7530)));
                RibbonTrace.At(3280);
                _7533 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7535);
            }

            /// <summary>
            /// Press button _7519 (Id 606) consumes _7522 and _7533 from Part655, then prepares
            /// _7540 and _7551 for Part657.
            /// </summary>
            internal void Part656() {
                RibbonTrace.At(3281);
                _7519 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_1988, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7522)), ((global::IxmeRa.Stdlib.Expression)(_7522)), _7533, ((object)(null))) {
                    Id = 606,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3282);
                _7543 = new global::IxmeRa.Stdlib.PropertyExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7545);
                RibbonTrace.At(3283);
                _7548 = new global::IxmeRa.Stdlib.ValueExpression(((global::IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3284);
                _7540 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression.Operators)(2081)), ((global::IxmeRa.Stdlib.Expression)(_7543)), ((global::IxmeRa.Stdlib.Expression)(_7548)));
                RibbonTrace.At(3285);
                _7551 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7553);
            }

            /// <summary>
            /// Press button _7537 (Id 607) consumes _7540 and _7551 from Part656, then prepares
            /// _7558 and _7569 for Part658.
            /// </summary>
            internal void Part657() {
                RibbonTrace.At(3286);
                _7537 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_1990, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7540)), ((global::IxmeRa.Stdlib.Expression)(_7540)), _7551, ((object)(null))) {
                    Id = 607,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3287);
                _7561 = new global::IxmeRa.Stdlib.PropertyExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7563);
                RibbonTrace.At(3288);
                _7566 = new global::IxmeRa.Stdlib.ValueExpression(((global::IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3289);
                _7558 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression.Operators)(2081)), ((global::IxmeRa.Stdlib.Expression)(_7561)), ((global::IxmeRa.Stdlib.Expression)(_7566)));
                RibbonTrace.At(3290);
                _7569 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7571);
            }

            /// <summary>
            /// Press button _7555 (Id 608) consumes _7558 and _7569 from Part657, then prepares
            /// _7576 and _7587 for Part659.
            /// </summary>
            internal void Part658() {
                RibbonTrace.At(3291);
                _7555 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_1992, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7558)), ((global::IxmeRa.Stdlib.Expression)(_7558)), _7569, ((object)(null))) {
                    Id = 608,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3292);
                _7579 = new global::IxmeRa.Stdlib.PropertyExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7581);
                RibbonTrace.At(3293);
                _7584 = new global::IxmeRa.Stdlib.ValueExpression(((global::IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3294);
                _7576 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression.Operators)(2081)), ((global::IxmeRa.Stdlib.Expression)(_7579)), ((global::IxmeRa.Stdlib.Expression)(_7584)));
                RibbonTrace.At(3295);
                _7587 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7589);
            }

            /// <summary>
            /// Builds the sixth and last press button, then a separator and a plain button with a
            /// null payload, and gathers them into menu _7481. Unlike Part654 to Part658, it
            /// prepares no expressions for a further press button.
            /// </summary>
            internal void Part659() {
                RibbonTrace.At(3296);
                _7573 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_1994, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(_7576)), ((global::IxmeRa.Stdlib.Expression)(_7576)), _7587, ((object)(null))) {
                    Id = 609,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3297);
                _7591 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1996, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 610,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3298);
                // _7596, a MethodExpression on _7274 with member _7598, must precede _7593, which
                // takes it as its method expression.
                _7596 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7274)), _7598);
                RibbonTrace.At(3299);
                _7593 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1998, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), _7596, ((object)(null))) {
                    Id = 611,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3300);
                // Menu _7481 holds the six press buttons (Ids 604 to 609), then separator _7591
                // and button _7593, in that order.
                this._7481 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_1982, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.MethodExpression)(null))) {
                    Id = 603,
                    ChildControls = new RibbonControl[] {
                        _7483,
                        _7501,
                        _7519,
                        _7537,
                        _7555,
                        _7573,
                        _7591,
                        _7593},
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
            }

            /// <summary>
            /// Wraps _7481 in box _7479, assembles group _7271, and begins the categorical
            /// gallery's expressions. These are rooted on _7266 instead of _7274.
            /// </summary>
            internal void Part660() {
                RibbonTrace.At(3301);
                // Box _7479 has a single child, _7481, so it must come after Part659; like _7383,
                // it passes _7274 as its second argument.
                this._7479 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_1980, ((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 546,
                    ChildControls = new RibbonControl[] {
                        _7481},
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3302);
                // Group _7271 takes eleven children. _7383, _7477 and _7479 come from this file,
                // and all eleven fields must be assigned by the time this line runs, or the array
                // holds null in their place.
                this._7271 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_1754, ((global::IxmeRa.Stdlib.Expression)(_7274)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 534,
                    ChildControls = new RibbonControl[] {
                        _7276,
                        _7317,
                        _7333,
                        _7335,
                        _7344,
                        _7346,
                        _7355,
                        _7381,
                        _7383,
                        _7477,
                        _7479},
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7274)),};
                RibbonTrace.At(3303);
                // _7603 looks up a member named AnalysisCategorical on _7266, declared as
                // CategoricalAnalysis. The method expression and gallery item that follow are
                // rooted on it rather than on _7274.
                _7603 = new global::IxmeRa.Stdlib.DynamicMemberExpression(((global::IxmeRa.Stdlib.Expression)(_7266)), "AnalysisCategorical", typeof(IxmeRa.Analyses.CompareGroups.Tasks.CategoricalAnalysis));
                RibbonTrace.At(3304);
                _7610 = new global::IxmeRa.Stdlib.MethodExpression(((global::IxmeRa.Stdlib.Expression)(_7603)), _7612);
                RibbonTrace.At(3305);
                // Gallery item _7614 sets Expression to _7603, making it the first control in this
                // file whose Expression is not _7274. It passes null for both constructor
                // expressions.
                _7614 = new global::IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_2012, ((global::IxmeRa.Stdlib.Expression)(null)), ((global::IxmeRa.Stdlib.Expression)(null))) {
                    Id = 620,
                    Expression = ((global::IxmeRa.Stdlib.Expression)(_7603)),};
            }
        }
        #endregion
    }
}
