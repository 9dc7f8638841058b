/*
 * Builds two ribbon groups of controls, then the ribbon task control that holds them, by assigning
 * each control and each expression it depends on to a field of the shared builder. The fifteen
 * Part methods are steps of one sequence: each reads fields that earlier steps assigned, so they
 * must run in ascending order from Part763 to Part777. Controls are built bottom-up. Buttons come
 * first, then the menus and boxes whose child arrays list them, then the groups, and the task
 * control comes last. Every control's Expression is _9039 in the first group and _9229 in the
 * second, and the task itself uses _8522.
 */
namespace IxmeRa.ExcelAddin.Initialisation {
    
    /// <summary>
    /// Initialise the Excel addin
    /// </summary>
    public partial class Initialisation: Addin.IInitialisation {
        

        
        private sealed partial class RibbonBuilder {
            
            /// <summary>
            /// Finishes a box whose only child is a one-item menu, then adds the separator that
            /// follows it in the first group. Each of the fifteen Part methods makes exactly five
            /// RibbonTrace.At calls with consecutive numbers, so 3816 to 3890 covers 75 steps; a
            /// new step needs its own number and pushes all later ones up by one.
            /// </summary>
            internal void Part763() {
                RibbonTrace.At(3816);
                // The button built next takes this method expression as its fourth argument, so it
                // must exist first.
                _9146 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9148);
                RibbonTrace.At(3817);
                // The same _9081 expression goes into the third argument here and into the press
                // button in Part764, so those two controls depend on one shared expression object.
                _9143 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3286, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9081)), _9146, ((object)(null))) {Id = 898, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3818);
                // A child array copies the current field values when it is created, so _9143 has
                // to be assigned above this line. Otherwise the menu would hold a null child.
                _9141 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_3284, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.MethodExpression)(null))) {Id = 897, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9143}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3819);
                // Unlike the buttons, boxes and groups take the owning expression _9039 as their
                // second constructor argument as well as in Expression.
                _9139 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3282, ((IxmeRa.Stdlib.Expression)(_9039)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 886, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9141}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3820);
                // Id 887 falls between box 886 and box 888. The Id values follow the nesting
                // rather than the order of construction, since button 898 was built before box
                // 886.
                _9150 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3288, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 887, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
            }
            
            /// <summary>
            /// Builds the first press button of the menu assembled in Part768, then prepares the
            /// comparison used by the next press button in Part765.
            /// </summary>
            internal void Part764() {
                RibbonTrace.At(3821);
                _9159 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9161);
                RibbonTrace.At(3822);
                // Press buttons take the same expression in both their third and fourth arguments.
                // This one reuses _9081 from Part763.
                _9156 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3294, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9081)), ((IxmeRa.Stdlib.Expression)(_9081)), _9159, ((object)(null))) {Id = 900, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3823);
                // This is the left operand of the comparison below: property _9171 read through
                // _9039.
                _9169 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9171);
                RibbonTrace.At(3824);
                // A value expression built with a null value and a null type. It is the right
                // operand of the comparison, so the property is compared against null.
                _9174 = new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3825);
                // Operator code 2081 joins _9169 and _9174, with _9039 as the owner. The result
                // _9166 is read only by the press button in Part765, which is why it is built one
                // step ahead.
                _9166 = new IxmeRa.Stdlib.BinaryOperatorExpression(((IxmeRa.Stdlib.Expression)(_9039)), ((IxmeRa.Stdlib.Expression.Operators)(2081)), ((IxmeRa.Stdlib.Expression)(_9169)), ((IxmeRa.Stdlib.Expression)(_9174)));
            }
            
            /// <summary>
            /// Repeats the Part764 pattern: it uses the comparison built in the previous step for
            /// button 901, then builds the next comparison from property _9189.
            /// </summary>
            internal void Part765() {
                RibbonTrace.At(3826);
                _9177 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9179);
                RibbonTrace.At(3827);
                // _9166 fills both expression slots, so this button depends on the
                // property-against-null comparison from Part764. If _9166 were still unassigned,
                // both arguments would be null.
                _9163 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3296, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9166)), ((IxmeRa.Stdlib.Expression)(_9166)), _9177, ((object)(null))) {Id = 901, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3828);
                _9187 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9189);
                RibbonTrace.At(3829);
                _9192 = new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3830);
                // This result, _9184, is consumed by press button 902 in Part766 and nowhere else
                // in these methods.
                _9184 = new IxmeRa.Stdlib.BinaryOperatorExpression(((IxmeRa.Stdlib.Expression)(_9039)), ((IxmeRa.Stdlib.Expression.Operators)(2081)), ((IxmeRa.Stdlib.Expression)(_9187)), ((IxmeRa.Stdlib.Expression)(_9192)));
            }
            
            /// <summary>
            /// Builds press button 902 from _9184 and then the comparison on property _9207 that
            /// button 903 needs.
            /// </summary>
            internal void Part766() {
                RibbonTrace.At(3831);
                _9195 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9197);
                RibbonTrace.At(3832);
                // Each press button in this menu has its own method expression (_9195 here) and
                // its own comparison, so the buttons can be changed independently.
                _9181 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3298, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9184)), ((IxmeRa.Stdlib.Expression)(_9184)), _9195, ((object)(null))) {Id = 902, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3833);
                _9205 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9207);
                RibbonTrace.At(3834);
                _9210 = new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3835);
                // Same shape as _9166 and _9184, with operator 2081 and a null-valued right
                // operand. Only the property argument _9207 differs.
                _9202 = new IxmeRa.Stdlib.BinaryOperatorExpression(((IxmeRa.Stdlib.Expression)(_9039)), ((IxmeRa.Stdlib.Expression.Operators)(2081)), ((IxmeRa.Stdlib.Expression)(_9205)), ((IxmeRa.Stdlib.Expression)(_9210)));
            }
            
            /// <summary>
            /// Completes the children of menu 899: the last press button, a separator and a plain
            /// button.
            /// </summary>
            internal void Part767() {
                RibbonTrace.At(3836);
                _9213 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9215);
                RibbonTrace.At(3837);
                // _9202 was built at the end of Part766, so Part767 must not run before it.
                _9199 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3300, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9202)), ((IxmeRa.Stdlib.Expression)(_9202)), _9213, ((object)(null))) {Id = 903, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3838);
                // The separator gets two null expressions and belongs to the menu, not a box. It
                // sits between the press buttons and the final button.
                _9217 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3302, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 904, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3839);
                _9222 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9039)), _9224);
                RibbonTrace.At(3840);
                // Unlike the buttons above, this one passes null as its third argument and so has
                // no state or condition expression of its own.
                _9219 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3304, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null)), _9222, ((object)(null))) {Id = 905, Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
            }
            
            /// <summary>
            /// Closes the first group and opens the second: it builds menu 899, box 888 and group
            /// 802, then the dynamic member expression that the rest of the file hangs off.
            /// </summary>
            internal void Part768() {
                RibbonTrace.At(3841);
                // The order of this array is the order of the children: four press buttons (900 to
                // 903), the separator 904, then button 905. All six fields must already be
                // assigned.
                _9154 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_3292, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.MethodExpression)(null))) {Id = 899, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9156,
                            _9163,
                            _9181,
                            _9199,
                            _9217,
                            _9219}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3842);
                // The box holds just the menu, mirroring box 886 with menu 897 in Part763.
                _9152 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3290, ((IxmeRa.Stdlib.Expression)(_9039)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 888, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9154}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3843);
                // Group 802 lists ten children. _9041 through _9137 are read here but not assigned
                // in these methods, so they must already hold controls when this line runs, or the
                // group captures nulls. _9139, _9150 and _9152 come from Part763 and from the line
                // above.
                _9036 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_3234, ((IxmeRa.Stdlib.Expression)(_9039)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 802, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9041,
                            _9045,
                            _9047,
                            _9076,
                            _9119,
                            _9121,
                            _9137,
                            _9139,
                            _9150,
                            _9152}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9039))};
                RibbonTrace.At(3844);
                // The member is looked up by the string "AnalysisProportionalHazards" on _8522 and
                // typed as ProportionalHazardsAnalysis. Every control in group 803 uses _9229 as
                // its Expression, so changing this line affects the whole second group.
                _9229 = new IxmeRa.Stdlib.DynamicMemberExpression(((IxmeRa.Stdlib.Expression)(_8522)), "AnalysisProportionalHazards", typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis));
                RibbonTrace.At(3845);
                // This button takes _8537 as its second argument and the existing method
                // expression _8542 rather than one built here. Its Expression is _9229, though.
                _9233 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3314, ((IxmeRa.Stdlib.Expression)(_8537)), ((IxmeRa.Stdlib.Expression)(null)), _8542, ((object)(null))) {Id = 914, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
            }
            
            /// <summary>
            /// Builds the first two boxes of group 803 and the separator between them.
            /// </summary>
            internal void Part769() {
                RibbonTrace.At(3846);
                // Box 906 wraps only button 914, which must be assigned first in Part768.
                _9231 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3312, ((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 906, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9233}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3847);
                // This separator, like button 914, passes _8537 as its second argument, whereas
                // the later separators in the group pass null.
                _9235 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3318, ((IxmeRa.Stdlib.Expression)(_8537)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 907, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3848);
                // The method expression is created on the line before the button that takes it.
                // The button must not be built first, or it would receive a null.
                _9242 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9244);
                RibbonTrace.At(3849);
                _9239 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3322, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null)), _9242, ((object)(null))) {Id = 915, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3850);
                // Box 908 holds only button 915 from the line above.
                _9237 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3320, ((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 908, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9239}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
            }
            
            /// <summary>
            /// Builds the comparison _9251 that five of the second group's buttons share, plus the
            /// method expression for button 916.
            /// </summary>
            internal void Part770() {
                RibbonTrace.At(3851);
                // This step and the next form a two-step property path: _9259 is read on _9229,
                // then _9261 is read on that result.
                _9257 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9259);
                RibbonTrace.At(3852);
                // _9254 is owned by _9257, not by _9229 directly, so reordering these two lines
                // would pass a null owner.
                _9254 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9257)), _9261);
                RibbonTrace.At(3853);
                _9264 = new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
                RibbonTrace.At(3854);
                // Unlike the comparisons in the first group, the left operand here is the nested
                // property _9254. The right operand is again a null value.
                _9251 = new IxmeRa.Stdlib.BinaryOperatorExpression(((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression.Operators)(2081)), ((IxmeRa.Stdlib.Expression)(_9254)), ((IxmeRa.Stdlib.Expression)(_9264)));
                RibbonTrace.At(3855);
                _9267 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9269);
            }
            
            /// <summary>
            /// Builds buttons 916 and 917, their box 909, and the separator after it.
            /// </summary>
            internal void Part771() {
                RibbonTrace.At(3856);
                // _9251 is used as the third argument of buttons 916 through 919 and in both slots
                // of press button 921. A change to the comparison in Part770 affects all five.
                _9248 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3328, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9251)), _9267, ((object)(null))) {Id = 916, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3857);
                _9274 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9276);
                RibbonTrace.At(3858);
                // Its method expression _9274 is created just above. Each button gets its own
                // method even though the condition is shared.
                _9271 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3332, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9251)), _9274, ((object)(null))) {Id = 917, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3859);
                // Box 909 has two children, in the order 916 and then 917.
                _9246 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3326, ((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 909, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9248,
                            _9271}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3860);
                // Separator 910 divides box 909 from box 911 in group 803.
                _9278 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3336, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 910, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
            }
            
            /// <summary>
            /// Builds buttons 918 and 919 and box 911, following the same shape as Part771.
            /// </summary>
            internal void Part772() {
                RibbonTrace.At(3861);
                _9285 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9287);
                RibbonTrace.At(3862);
                // Same condition as 916 and 917 (_9251), with method _9285.
                _9282 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3340, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9251)), _9285, ((object)(null))) {Id = 918, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3863);
                _9292 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9294);
                RibbonTrace.At(3864);
                _9289 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3344, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9251)), _9292, ((object)(null))) {Id = 919, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3865);
                // Box 911 holds 918 and 919. Both are assigned in this method, so the box can be
                // built here.
                _9280 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3338, ((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 911, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9282,
                            _9289}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
            }
            
            /// <summary>
            /// Starts the press-button menu of the second group: separator 912, press button 921
            /// and the operands of the next comparison.
            /// </summary>
            internal void Part773() {
                RibbonTrace.At(3866);
                _9296 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3348, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 912, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3867);
                _9305 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9307);
                RibbonTrace.At(3868);
                // The first press button in this menu reuses the shared _9251 rather than a
                // comparison of its own. It puts it in both slots, just as button 900 did with
                // _9081.
                _9302 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3354, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9251)), ((IxmeRa.Stdlib.Expression)(_9251)), _9305, ((object)(null))) {Id = 921, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3869);
                // This operand and the value below are combined into _9312 at the start of
                // Part774. Their construction is split across the method boundary, so the order
                // still holds.
                _9315 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9317);
                RibbonTrace.At(3870);
                // A null-valued constant, like the other right operands, built here but used in
                // the next method.
                _9320 = new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
            }
            
            /// <summary>
            /// Combines the operands from Part773, builds press button 922, and starts the operands
            /// for 923.
            /// </summary>
            internal void Part774() {
                RibbonTrace.At(3871);
                // The owner is _9229, and the left and right operands are _9315 and _9320 from
                // Part773.
                _9312 = new IxmeRa.Stdlib.BinaryOperatorExpression(((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression.Operators)(2081)), ((IxmeRa.Stdlib.Expression)(_9315)), ((IxmeRa.Stdlib.Expression)(_9320)));
                RibbonTrace.At(3872);
                _9323 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9325);
                RibbonTrace.At(3873);
                // _9312 fills both slots of press button 922, so this line must follow the
                // comparison above.
                _9309 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3356, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9312)), ((IxmeRa.Stdlib.Expression)(_9312)), _9323, ((object)(null))) {Id = 922, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3874);
                // Property _9335 on _9229 starts the comparison for press button 923.
                _9333 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9335);
                RibbonTrace.At(3875);
                _9338 = new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
            }
            
            /// <summary>
            /// Same three steps as Part774 but shifted by one button: comparison _9330, press
            /// button 923, then the operands for 924.
            /// </summary>
            internal void Part775() {
                RibbonTrace.At(3876);
                _9330 = new IxmeRa.Stdlib.BinaryOperatorExpression(((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression.Operators)(2081)), ((IxmeRa.Stdlib.Expression)(_9333)), ((IxmeRa.Stdlib.Expression)(_9338)));
                RibbonTrace.At(3877);
                _9341 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9343);
                RibbonTrace.At(3878);
                // The comparison used here comes from the property _9335 set up in Part774.
                _9327 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3358, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9330)), ((IxmeRa.Stdlib.Expression)(_9330)), _9341, ((object)(null))) {Id = 923, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3879);
                // Property _9353 and the null value below become _9348 in Part776.
                _9351 = new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9353);
                RibbonTrace.At(3880);
                _9356 = new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)(null)), ((System.Type)(null)));
            }
            
            /// <summary>
            /// Builds press button 924, the menu separator 925, and the method expression for
            /// button 926 in Part777.
            /// </summary>
            internal void Part776() {
                RibbonTrace.At(3881);
                // This is the last comparison of the pattern. Operator code 2081 is used for every
                // comparison in these methods.
                _9348 = new IxmeRa.Stdlib.BinaryOperatorExpression(((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression.Operators)(2081)), ((IxmeRa.Stdlib.Expression)(_9351)), ((IxmeRa.Stdlib.Expression)(_9356)));
                RibbonTrace.At(3882);
                _9359 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9361);
                RibbonTrace.At(3883);
                // 924 is the last of the four press buttons that menu 920 lists before its
                // separator.
                _9345 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_3360, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(_9348)), ((IxmeRa.Stdlib.Expression)(_9348)), _9359, ((object)(null))) {Id = 924, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3884);
                _9363 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3362, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 925, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3885);
                // This method expression belongs to button 926, which is built in the next method.
                _9368 = new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)(_9229)), _9370);
            }
            
            /// <summary>
            /// Closes everything: button 926, menu 920, box 913, group 803 and finally task 794.
            /// </summary>
            internal void Part777() {
                RibbonTrace.At(3886);
                // A plain button with null in both expression slots, matching button 905 at the
                // end of the first menu.
                _9365 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3364, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null)), _9368, ((object)(null))) {Id = 926, Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3887);
                // Six children in this order: press buttons 921 to 924, separator 925, then button
                // 926. This is the same layout as menu 899.
                _9300 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_3352, ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.Expression)(null)), ((IxmeRa.Stdlib.MethodExpression)(null))) {Id = 920, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9302,
                            _9309,
                            _9327,
                            _9345,
                            _9363,
                            _9365}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3888);
                // Box 913 wraps only the menu.
                _9298 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_3350, ((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 913, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9300}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3889);
                // Eight children alternate boxes and separators: 906, 907, 908, 909, 910, 911,
                // 912, 913. All of them were assigned in Part768 through this method.
                _9226 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_3310, ((IxmeRa.Stdlib.Expression)(_9229)), ((IxmeRa.Stdlib.Expression)(null))) {Id = 803, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _9231,
                            _9235,
                            _9237,
                            _9246,
                            _9278,
                            _9280,
                            _9296,
                            _9298}
                , Expression = ((IxmeRa.Stdlib.Expression)(_9229))};
                RibbonTrace.At(3890);
                // The task control is built last because its child array reads _9036 and _9226,
                // which become available only in Part768 and here. The other seven children are
                // read here but not assigned in these methods. Its two expression arguments are
                // _8522, which is also its Expression, and _6811.
                _8519 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl(_2984, ((IxmeRa.Stdlib.Expression)(_8522)), ((IxmeRa.Stdlib.Expression)(_6811))) {Id = 794, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] {
                            _8527,
                            _8648,
                            _8686,
                            _8713,
                            _8757,
                            _8782,
                            _8870,
                            _9036,
                            _9226}
                , Expression = ((IxmeRa.Stdlib.Expression)(_8522))};
            }
        }
    }
}
