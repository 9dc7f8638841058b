/*
 * Builds part of a UI element tree of layouts, collapsible panels, dropdowns, check boxes, numeric
 * edits and separators, and the expression objects they are given. Property expressions are
 * chained from the root _21262 into two branches, _21696 and _21781. Each container takes the
 * expression from which its children's binding expressions descend. Comparison expressions built
 * with Equal, NotEqual, AndAlso and IsNotNull go into the second constructor slot of some
 * elements, where most pass null. Every method after Part149 reads fields set by an earlier one,
 * and child arrays copy field values when they are built, so running Part149 through Part169 in
 * ascending order meets every dependency.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Layouts;
    using IxmeRa.UI.Windows.Panels;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.XML.Elements;
    
    public partial class Initialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the panel _21663 and starts the _21696 chain. It reads _21673, _21677,
            /// _21684, _21666, _21262, _21698, _21705 and _21712 without assigning them, so those
            /// fields must already be set when it runs.
            /// </summary>
            internal void Part149()
            {
                // _ChildElements is set through the LayoutElement cast after construction, so the
                // array holds whatever _21677 and _21684 contain at this moment, which is null for
                // any field not yet assigned.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern149 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20364, null,null, 
                _21673);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern149)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21677,
                _21684
                };
                // Must be stored before pattern150 is built, because the panel's child array on
                // the next lines reads _21670.
                this._21670 = pattern149;
                #endregion

                // CollapsiblePanelElement gets its children through the same LayoutElement field,
                // so it is treated as a layout here; its one child is the vertical layout just
                // stored.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Panels.CollapsiblePanelElement
                pattern150 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(this._20362, null,null, 
                _21666);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern150)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21670
                };
                this._21663 = pattern150;
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Chains a property off the root _21262. Both _21703 and _21746 hang from it, and
                // panel _21693 in Part154 takes it as its expression, so it heads the whole first
                // branch.
                this._21696 = new IxmeRa.Stdlib.PropertyExpression(_21262, _21698);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // The three vertical layouts in Part151 and Part152 take _21703, and their
                // children's bindings (_21710, _21719, _21728, _21737) are all chained from it.
                this._21703 = new IxmeRa.Stdlib.PropertyExpression(_21696, _21705);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Third link in the chain, used as the binding of dropdown _21707 in Part150.
                this._21710 = new IxmeRa.Stdlib.PropertyExpression(_21703, _21712);
                #endregion
                
            }

            /// <summary>
            /// Builds the members of the inner layout _21714, plus the expression for the second
            /// check box. None of them is put into a container until Part151 and Part152.
            /// </summary>
            internal void Part150()
            {
                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // The second and last slots are null here. Other dropdowns use them: _21801 and
                // _21837 put a condition in the second slot, and _21757, _21814 and _21911 pass a
                // second property expression last.
                this._21707 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20384, null,null, 
                _21710, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // A sibling of _21710 under _21703, bound by the check box below.
                this._21719 = new IxmeRa.Stdlib.PropertyExpression(_21703, _21721);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.CheckBoxElement
                // CheckBoxElement takes an optional condition in its second slot (null here,
                // _21892 for _21889) and its binding last, after two nulls.
                this._21716 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._20394, null,null, null, 
                _21719);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                // Has no binding; pattern155's child array places it between the two check boxes.
                this._21723 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20398, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // _21728 serves two elements: check box _21725 binds it, and numeric edit _21734
                // receives it in its third slot.
                this._21728 = new IxmeRa.Stdlib.PropertyExpression(_21703, _21730);
                #endregion
                
            }

            /// <summary>
            /// Completes the inner layouts _21714 and _21732 from the parts made in Part150 and the
            /// check box made here.
            /// </summary>
            internal void Part151()
            {
                #region Assignment Expression: IxmeRa.UI.Windows.Elements.CheckBoxElement
                this._21725 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._20400, null,null, null, 
                _21728);
                #endregion

                // Children appear in array order: check box _21716, separator _21723, check box
                // _21725.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern155 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20392, null,null, 
                _21703);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern155)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21716,
                _21723,
                _21725
                };
                this._21714 = pattern155;
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Another property under _21703; the numeric edit below takes it as its fourth
                // argument.
                this._21737 = new IxmeRa.Stdlib.PropertyExpression(_21703, _21739);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                // The other EditNumericElement calls pass null in the third slot. This one passes
                // _21728, the property that check box _21725 binds, and puts _21737 fourth.
                this._21734 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20406, null, 
                _21728, 
                _21737, null);
                #endregion

                // Wraps the single numeric edit; like its two siblings it still carries _21703 as
                // its expression.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern157 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20404, null,null, 
                _21703);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern157)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21734
                };
                this._21732 = pattern157;
                #endregion
                
            }

            /// <summary>
            /// Assembles the _21703 level into _21700, then starts the second half of the _21696
            /// branch under _21746.
            /// </summary>
            internal void Part152()
            {
                // Reads _21707 from Part150 and _21714 and _21732 from Part151, so both methods
                // must have run first.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern158 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20382, null,null, 
                _21703);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern158)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21707,
                _21714,
                _21732
                };
                this._21700 = pattern158;
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                // Panel _21693 in Part154 places this separator between _21700 and _21743.
                this._21741 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20410, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // A second child of _21696 beside _21703; every binding under layout _21743 is
                // chained from it.
                this._21746 = new IxmeRa.Stdlib.PropertyExpression(_21696, _21748);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Chained one level below _21746 and bound by dropdown _21750.
                this._21753 = new IxmeRa.Stdlib.PropertyExpression(_21746, _21755);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                this._21750 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20414, null,null, 
                _21753, null);
                #endregion
                
            }

            /// <summary>
            /// Builds the second dropdown and the numeric edit of the _21746 group.
            /// </summary>
            internal void Part153()
            {
                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21760 = new IxmeRa.Stdlib.PropertyExpression(_21746, _21762);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21765 = new IxmeRa.Stdlib.PropertyExpression(_21746, _21767);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // Passes two property expressions, _21760 and _21765, in its last two slots. Both
                // are direct children of _21746.
                this._21757 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20430, null,null, 
                _21760, 
                _21765);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21774 = new IxmeRa.Stdlib.PropertyExpression(_21746, _21776);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                // Its binding _21774 is another direct child of _21746; pattern163 wraps it in
                // Part154.
                this._21771 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20436, null,null, 
                _21774, null);
                #endregion
                
            }

            /// <summary>
            /// Closes the _21696 branch into the collapsible panel _21693, then starts the _21781
            /// branch from the same root _21262.
            /// </summary>
            internal void Part154()
            {
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern163 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20434, null,null, 
                _21746);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern163)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21771
                };
                this._21769 = pattern163;
                #endregion

                // Order: dropdown _21750, dropdown _21757, then layout _21769 that holds the
                // numeric edit.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern164 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20412, null,null, 
                _21746);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern164)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21750,
                _21757,
                _21769
                };
                this._21743 = pattern164;
                #endregion

                // The panel's expression is _21696, the parent of both _21703 and _21746. This
                // matches the rule that a container gets the expression its children's bindings
                // descend from.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Panels.CollapsiblePanelElement
                pattern165 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(this._20380, null,null, 
                _21696);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern165)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21700,
                _21741,
                _21743
                };
                this._21693 = pattern165;
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // A second child of root _21262; every expression built after this point descends
                // from it. It is also the first argument of the comparisons _21892, _22003 and
                // _22006.
                this._21781 = new IxmeRa.Stdlib.PropertyExpression(_21262, _21783);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // _21788 is the expression of layouts _21799, _21828, _21854, _21867, _21874 and
                // _21785. It is also the first argument of the estimator comparisons _21804,
                // _21860 and _21880 and of the AndAlso expressions built from them.
                this._21788 = new IxmeRa.Stdlib.PropertyExpression(_21781, _21790);
                #endregion
                
            }

            /// <summary>
            /// Creates the estimator property, its dropdown, and the Median test that later gates a
            /// dropdown and a layout.
            /// </summary>
            internal void Part155()
            {
                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // _21795 is the value that every Equal comparison tests. Dropdown _21792 binds it,
                // and so do _21872 and _21885.
                this._21795 = new IxmeRa.Stdlib.PropertyExpression(_21788, _21797);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.DropdownElement
                this._21792 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20444, null,null, 
                _21795, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.ValueExpression
                // A constant with a null first argument holding the Median estimator; it is the
                // right operand of _21804.
                this._21807 = new IxmeRa.Stdlib.ValueExpression(null, LocationTask.Estimators.Median);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // Compares _21795 with the Median constant. With the estimator at Median the
                // result is true; with Mean or Midpoint it is false.
                this._21804 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21788, IxmeRa.Stdlib.Expression.Operators.Equal, _21795, 
                _21807);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Bound by dropdown _21801 and, in Part159, by dropdown _21865 as well.
                this._21810 = new IxmeRa.Stdlib.PropertyExpression(_21788, _21812);
                #endregion
                
            }

            /// <summary>
            /// Builds the Median-gated dropdown and the two-property dropdown, then groups them in
            /// _21799.
            /// </summary>
            internal void Part156()
            {
                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // The Median comparison _21804 goes in the second slot, where most elements pass
                // null; the same _21804 object is reused inside _21870.
                this._21801 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20462, _21804,null, 
                _21810, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21817 = new IxmeRa.Stdlib.PropertyExpression(_21788, _21819);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21822 = new IxmeRa.Stdlib.PropertyExpression(_21788, _21824);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // Same form as _21757: two property expressions under _21788, _21817 and _21822,
                // fill the last two slots.
                this._21814 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20474, null,null, 
                _21817, 
                _21822);
                #endregion

                // Groups _21801 and _21814 under _21788; pattern180 places it second in Part161.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern169 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20460, null,null, 
                _21788);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern169)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21801,
                _21814
                };
                this._21799 = pattern169;
                #endregion
                
            }

            /// <summary>
            /// Builds the separator, the numeric edit and the expressions that drive the AndAlso
            /// conditions.
            /// </summary>
            internal void Part157()
            {
                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                // pattern180 places this separator third, between _21799 and _21828.
                this._21826 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20476, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Bound by the numeric edit below, and parent of _21840.
                this._21833 = new IxmeRa.Stdlib.PropertyExpression(_21788, _21835);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                this._21830 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20480, null,null, 
                _21833, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // _21840 hangs from _21833, not from _21788. It serves as a condition: in the
                // second slot of _21837, and as the left side of _21857, _21870 and _21877.
                this._21840 = new IxmeRa.Stdlib.PropertyExpression(_21833, _21842);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21845 = new IxmeRa.Stdlib.PropertyExpression(_21788, _21847);
                #endregion
                
            }

            /// <summary>
            /// Builds the horizontal pair _21828 and the Mean comparison used in Part159.
            /// </summary>
            internal void Part158()
            {
                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21850 = new IxmeRa.Stdlib.PropertyExpression(_21788, _21852);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // The second slot gets _21840 itself, a property expression rather than a
                // comparison; _21939 in pattern188 and _21976 in pattern196 are passed the same
                // way.
                this._21837 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20484, _21840,null, 
                _21845, 
                _21850);
                #endregion

                // Uses HorizontalLayoutElement, as pattern188 does, for numeric edit _21830 and
                // dropdown _21837.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement
                pattern173 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._20478, null,null, 
                _21788);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern173)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21830,
                _21837
                };
                this._21828 = pattern173;
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.ValueExpression
                // A Mean constant that _21860 uses; Part168 builds a separate Mean constant,
                // _22009, rather than reusing this one.
                this._21863 = new IxmeRa.Stdlib.ValueExpression(null, LocationTask.Estimators.Mean);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // True only when _21795 holds Mean, by the same test form as _21804.
                this._21860 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21788, IxmeRa.Stdlib.Expression.Operators.Equal, _21795, 
                _21863);
                #endregion
                
            }

            /// <summary>
            /// Builds the Mean-gated layout and the Median AndAlso condition with its dropdown.
            /// </summary>
            internal void Part159()
            {
                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // Combines _21840 with the Mean test. With the estimator at Mean, the result
                // follows _21840; with Median or Midpoint it is false whatever _21840 holds.
                this._21857 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21788, IxmeRa.Stdlib.Expression.Operators.AndAlso, _21840, 
                _21860);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // Binds _21810, the same expression as _21801, so _21810 is reached from one
                // element under the Median condition and one under this Mean layout.
                this._21865 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20490, null,null, 
                _21810, null);
                #endregion

                // The AndAlso condition is passed to the layout, not to its child _21865.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern175 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20488, _21857,null, 
                _21788);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern175)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21865
                };
                this._21854 = pattern175;
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // Median counterpart of _21857; it reuses _21804 from Part155 rather than building
                // a new comparison.
                this._21870 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21788, IxmeRa.Stdlib.Expression.Operators.AndAlso, _21840, 
                _21804);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // Binds _21795, the estimator property that dropdown _21792 also binds.
                this._21872 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20508, null,null, 
                _21795, null);
                #endregion
                
            }

            /// <summary>
            /// Builds the Median-gated layout and the Midpoint condition with its dropdown.
            /// </summary>
            internal void Part160()
            {
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern177 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20506, _21870,null, 
                _21788);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern177)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21872
                };
                this._21867 = pattern177;
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.ValueExpression
                // The Midpoint constant; _21854, _21867 and _21874 differ only in the estimator
                // they test: Mean, Median and Midpoint.
                this._21883 = new IxmeRa.Stdlib.ValueExpression(null, LocationTask.Estimators.Midpoint);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                this._21880 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21788, IxmeRa.Stdlib.Expression.Operators.Equal, _21795, 
                _21883);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // Example: with _21840 true and the estimator at Midpoint, the result is true;
                // switching to Mean makes it false.
                this._21877 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21788, IxmeRa.Stdlib.Expression.Operators.AndAlso, _21840, 
                _21880);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // The third dropdown bound to _21795.
                this._21885 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20518, null,null, 
                _21795, null);
                #endregion
                
            }

            /// <summary>
            /// Finishes the _21788 group into _21785 and builds the null test on _21788.
            /// </summary>
            internal void Part161()
            {
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern179 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20516, _21877,null, 
                _21788);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern179)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21885
                };
                this._21874 = pattern179;
                #endregion

                // Seven children, built in Part155 to Part161: estimator dropdown, the
                // Median-gated pair, a separator, the horizontal pair, then the Mean, Median and
                // Midpoint layouts.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern180 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20442, null,null, 
                _21788);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern180)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21792,
                _21799,
                _21826,
                _21828,
                _21854,
                _21867,
                _21874
                };
                this._21785 = pattern180;
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                this._21887 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20526, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.ValueExpression
                // A constant with value null and a null first argument; it serves as the right
                // operand of the NotEqual below.
                this._21895 = new IxmeRa.Stdlib.ValueExpression(null, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // True when _21788 is not null, and false when it yields null. It is the condition
                // of check box _21889 and, through _22003, of check box _22000.
                this._21892 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21781, IxmeRa.Stdlib.Expression.Operators.NotEqual, _21788, 
                _21895);
                #endregion
                
            }

            /// <summary>
            /// Starts the _21898 sub-branch with its gated check box and first dropdown.
            /// </summary>
            internal void Part162()
            {
                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // _21898 is the binding of check box _21889, and _21907, _21914, _21919, _21931,
                // _21939, _21944, _21953, _21960 and _21967 all descend from it.
                this._21898 = new IxmeRa.Stdlib.PropertyExpression(_21781, _21900);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.CheckBoxElement
                // The condition _21892 reads _21788, while the binding _21898 is a separate child
                // of _21781.
                this._21889 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._20528, _21892,null, null, 
                _21898);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21907 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21909);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // Bound one level below _21898; pattern191 lists it first.
                this._21904 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20532, null,null, 
                _21907, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21914 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21916);
                #endregion
                
            }

            /// <summary>
            /// Builds the two-property dropdown and the pieces of the _21928 condition.
            /// </summary>
            internal void Part163()
            {
                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21919 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21921);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SelectionElement
                // Two siblings under _21898 fill the last two slots, as with _21757.
                this._21911 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._20564, null,null, 
                _21914, 
                _21919);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21931 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21933);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21939 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21941);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.UnaryOperatorExpression
                // Unary IsNotNull over _21939, with _21898 as first argument; _21939 is also
                // passed directly as pattern188's condition in Part165.
                this._21936 = new IxmeRa.Stdlib.UnaryOperatorExpression(_21898, IxmeRa.Stdlib.Expression.Operators.IsNotNull, 
                _21939);
                #endregion
                
            }

            /// <summary>
            /// Builds the gated numeric edit and the first edit of the horizontal pair.
            /// </summary>
            internal void Part164()
            {
                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // Example: with _21931 true and _21939 holding any non-null value, the result is
                // true; with _21939 null it is false whatever _21931 holds.
                this._21928 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21898, IxmeRa.Stdlib.Expression.Operators.AndAlso, _21931, 
                _21936);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21944 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21946);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                // The condition _21928 goes in the second slot; the binding _21944 is a direct
                // child of _21898.
                this._21925 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20570, _21928,null, 
                _21944, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21953 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21955);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                this._21950 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20576, null,null, 
                _21953, null);
                #endregion
                
            }

            /// <summary>
            /// Builds the second paired edit, the horizontal layout and the last numeric edit.
            /// </summary>
            internal void Part165()
            {
                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21960 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21962);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                this._21957 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20580, null,null, 
                _21960, null);
                #endregion

                // Takes _21939 as its condition, the same property that _21936 tests for null; its
                // children are the numeric edits _21950 and _21957.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement
                pattern188 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._20574, _21939,null, 
                _21898);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern188)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21950,
                _21957
                };
                this._21948 = pattern188;
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21967 = new IxmeRa.Stdlib.PropertyExpression(_21898, _21969);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                // Bound to _21967; pattern190 places it third.
                this._21964 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20584, null,null, 
                _21967, null);
                #endregion
                
            }

            /// <summary>
            /// Nests the _21898 elements into _21923 and then _21902, and makes two properties
            /// under _21781.
            /// </summary>
            internal void Part166()
            {
                // Order: gated numeric edit _21925, horizontal pair _21948, then _21964.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern190 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20568, null,null, 
                _21898);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern190)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21925,
                _21948,
                _21964
                };
                this._21923 = pattern190;
                #endregion

                // Order: dropdown _21904, dropdown _21911, then the nested layout _21923; the
                // expression is _21898.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern191 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20530, null,null, 
                _21898);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern191)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21904,
                _21911,
                _21923
                };
                this._21902 = pattern191;
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                this._21971 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20588, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Not bound by any element; Part167 passes it as the condition of pattern196.
                this._21976 = new IxmeRa.Stdlib.PropertyExpression(_21781, _21978);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21985 = new IxmeRa.Stdlib.PropertyExpression(_21781, _21987);
                #endregion
                
            }

            /// <summary>
            /// Builds two numeric edits and wraps them in two vertical layouts, the outer one
            /// carrying condition _21976.
            /// </summary>
            internal void Part167()
            {
                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                this._21982 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20594, null,null, 
                _21985, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                this._21992 = new IxmeRa.Stdlib.PropertyExpression(_21781, _21994);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.EditNumericElement
                this._21989 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._20598, null,null, 
                _21992, null);
                #endregion

                // Takes _21781 as its expression because both edits bind direct children of
                // _21781.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern195 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20592, null,null, 
                _21781);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern195)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21982,
                _21989
                };
                this._21980 = pattern195;
                #endregion

                // Adds condition _21976 around _21980 through an outer layout with the same _21781
                // expression.
                var

                #region Assignment Expression: IxmeRa.UI.Windows.Layouts.VerticalLayoutElement
                pattern196 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._20590, _21976,null, 
                _21781);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)pattern196)._ChildElements = new IxmeRa.UI.Windows.Element[]{
                _21980
                };
                this._21973 = pattern196;
                #endregion
                
            }

            /// <summary>
            /// Builds the separator and the condition for check box _22000.
            /// </summary>
            internal void Part168()
            {
                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                this._21996 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20602, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.ValueExpression
                // A Mean constant separate from _21863.
                this._22009 = new IxmeRa.Stdlib.ValueExpression(null, LocationTask.Estimators.Mean);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // The same Mean test as _21860 on _21795, but with _21781 as first argument
                // instead of _21788.
                this._22006 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21781, IxmeRa.Stdlib.Expression.Operators.Equal, _21795, 
                _22009);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.BinaryOperatorExpression
                // Example: _21788 non-null with the estimator at Mean gives true; a null _21788
                // gives false.
                this._22003 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21781, IxmeRa.Stdlib.Expression.Operators.AndAlso, _21892, 
                _22006);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Bound by check box _22000 and parent of _22025.
                this._22012 = new IxmeRa.Stdlib.PropertyExpression(_21781, _22014);
                #endregion
                
            }

            /// <summary>
            /// Builds the gated check box, two separators and a second check box.
            /// </summary>
            internal void Part169()
            {
                #region Assignment Expression: IxmeRa.UI.Windows.Elements.CheckBoxElement
                // Takes _22003 as its condition, so both the non-null test on _21788 and the Mean
                // test feed it.
                this._22000 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._20606, _22003,null, null, 
                _22012);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                // Two separators in a row, _22016 and _22020, built from different first
                // arguments.
                this._22016 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20610, null);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.SeparatorElement
                this._22020 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._20614, null);
                #endregion

                #region Assignment Expression: IxmeRa.Stdlib.PropertyExpression
                // Chained from _22012, so check box _22022 binds a property of the property that
                // _22000 binds.
                this._22025 = new IxmeRa.Stdlib.PropertyExpression(_22012, _22027);
                #endregion

                #region Assignment Expression: IxmeRa.UI.Windows.Elements.CheckBoxElement
                this._22022 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._20616, null,null, null, 
                _22025);
                #endregion
                
            }
        }
    }
}
