/*
 * Builds the trueness part of a measurement system analysis options form as a tree of UI elements
 * (check boxes, dropdowns, numeric edits, radio buttons, separators, grids and layouts), each
 * bound to a PropertyExpression chain. Every Part method stores new elements and expressions in
 * fields, and later Parts read those fields, so the Parts must run in ascending order. Leaf
 * elements are built first, then the layouts that list them as children, ending in a collapsible
 * panel. A second group, rooted at a separate property path, repeats much of the same structure
 * for a fit branch.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.MSA.Tasks.Quantitative;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.Stdlib;
namespace IxmeRa.ExcelAddin.Initialisation {
	public partial class Initialisation : IInitialisation {
		#region Private Sub-classes
		#region MeasurementSystemAnalysisControllerUIBuilder
		private sealed partial class MeasurementSystemAnalysisControllerUIBuilder {
			internal void Part194() {
				_92379 = new CheckBoxElement(_90676, null, null, null, _92382);
				#line hidden
				#line 940
				// Any child left null here stays null in the array, so the six child fields must
				// be assigned before this line, partly by earlier Parts.
				this._92321 = new VerticalLayoutElement(_90640, null, null, _92324) { _ChildElements = new Element[] { _92328, _92335, _92337, _92361, _92377, _92379 } };
				#line hidden
				#line 941
				_92386 = new SeparatorElement(_90680, null);
				#line hidden
				#line 942
				// _92391 is the root for the next several Parts; every expression built through
				// Part197 chains off it.
				_92391 = new PropertyExpression(_92317, _92393);
				#line hidden
				#line 942
				_92388 = new CheckBoxElement(_90682, null, null, null, _92391);
			}
			internal void Part195() {
				_92400 = new PropertyExpression(_92391, _92402);
				#line hidden
				#line 943
				_92397 = new DropdownElement(_90688, null, null, _92400, null);
				#line hidden
				#line 944
				_92409 = new PropertyExpression(_92391, _92411);
				#line hidden
				#line 944
				_92406 = new CheckBoxElement(_90696, null, null, null, _92409);
				#line hidden
				#line 945
				// The layout receives _92391 as its last argument, the object that the nested
				// check box's expression is read from.
				this._92404 = new VerticalLayoutElement(_90694, null, null, _92391) { _ChildElements = new Element[] { _92406 } };
			}
			internal void Part196() {
				_92416 = new PropertyExpression(_92391, _92418);
				#line hidden
				#line 947
				_92421 = new PropertyExpression(_92391, _92423);
				// Unlike the earlier dropdown, this one takes two expressions, both reading from
				// _92391.
				_92413 = new DropdownElement(_90700, null, null, _92416, _92421);
				_92430 = new PropertyExpression(_92391, _92432);
				_92427 = new EditNumericElement(_90706, null, null, _92430, null);
			}
			internal void Part197() {
				_92437 = new PropertyExpression(_92391, _92439);
				#line hidden
				#line 949
				// _91447 fills the second argument here, the slot that other check boxes leave
				// null; the same field recurs in later check boxes.
				_92434 = new CheckBoxElement(_90710, _91447, null, null, _92437);
				#line hidden
				#line 950
				// The numeric edit and the check box share one horizontal row.
				this._92425 = new HorizontalLayoutElement(_90704, null, null, _92391) { _ChildElements = new Element[] { _92427, _92434 } };
				#line hidden
				#line 951
				// Groups the dropdown, the nested check box layout, the two-expression dropdown
				// and the numeric row under one vertical block bound to _92391.
				this._92395 = new VerticalLayoutElement(_90686, null, null, _92391) { _ChildElements = new Element[] { _92397, _92404, _92413, _92425 } };
				#line hidden
				#line 952
				_92441 = new SeparatorElement(_90714, null);
			}
			internal void Part198() {
				#line hidden
				#line 953
				_92446 = new PropertyExpression(_92317, _92448);
				// _92453 is the goal-type property all three radio buttons write to, so selecting
				// one replaces the value the others set.
				_92453 = new PropertyExpression(_92446, _91997);
				#line hidden
				#line 954
				_92455 = new RadioButtonElement(_90720, null, null, _92453, GoalTypes.MaximizeSensitivity);
				_92457 = new RadioButtonElement(_90724, null, null, _92453, GoalTypes.MaximizeSpecificity);
				_92459 = new RadioButtonElement(_90728, null, null, _92453, GoalTypes.MaximizeLRplus);
			}
			internal void Part199() {
				#line hidden
				#line 956
				// The row is bound to _92453 itself, the same expression as its radio buttons.
				this._92450 = new HorizontalLayoutElement(_90718, null, null, _92453) { _ChildElements = new Element[] { _92455, _92457, _92459 } };
				#line hidden
				#line 957
				_92467 = new ValueExpression(null, GoalTypes.MaximizeSpecificity);
				// Evaluates true only while the chosen goal equals GoalTypes.MaximizeSpecificity;
				// for example, picking MaximizeSensitivity makes it false.
				_92464 = new BinaryOperatorExpression(_92446, Expression.Operators.Equal, _92453, _92467);
				_92470 = new PropertyExpression(_92446, _91898);
				_92475 = new PropertyExpression(_92470, _92477);
			}
			internal void Part200() {
				_92472 = new EditNumericElement(_90734, null, null, _92475, null);
				_92482 = new PropertyExpression(_92470, _92484);
				_92479 = new EditNumericElement(_90738, null, null, _92482, null);
				#line hidden
				#line 959
				// The comparison from Part199 goes in the slot that most layouts leave null, tying
				// this row of two numeric edits to the MaximizeSpecificity choice.
				this._92461 = new HorizontalLayoutElement(_90732, _92464, null, _92470) { _ChildElements = new Element[] { _92472, _92479 } };
				#line hidden
				#line 960
				// Paired with the comparison built next, this tests for GoalTypes.MaximizeLRplus,
				// the third radio option.
				_92492 = new ValueExpression(null, GoalTypes.MaximizeLRplus);
			}
			internal void Part201() {
				_92489 = new BinaryOperatorExpression(_92446, Expression.Operators.Equal, _92453, _92492);
				_92497 = new PropertyExpression(_92446, _91947);
				_92499 = new GridElement.ColumnDefinition(_90746, null, null);
				_92501 = new GridElement.ColumnDefinition(_90748, null, null);
				#line hidden
				#line 962
				// The grid has exactly two column definitions and reads its data through _92497.
				this._92494 = new GridElement(_90744, null, null, _92497, null, null, null, null, null, null) { Columns = new GridElement.ColumnDefinition[] { _92499, _92501 } };
			}
			internal void Part202() {
				#line hidden
				#line 963
				// Follows the same pattern as the MaximizeSpecificity row: the block depends on
				// the goal being MaximizeLRplus.
				this._92486 = new VerticalLayoutElement(_90742, _92489, null, _92446) { _ChildElements = new Element[] { _92494 } };
				#line hidden
				#line 964
				// Children appear in order: radio row, then the MaximizeSpecificity row, then the
				// MaximizeLRplus block.
				this._92443 = new VerticalLayoutElement(_90716, null, null, _92446) { _ChildElements = new Element[] { _92450, _92461, _92486 } };
				#line hidden
				#line 965
				// The panel gathers the whole first group built since Part194, so every field in
				// its child list must be set by now.
				this._92314 = new CollapsiblePanelElement(_90638, null, null, _92317) { _ChildElements = new Element[] { _92321, _92386, _92388, _92395, _92441, _92443 } };
				#line hidden
				#line 966
				// A second property path starts here; _92513 roots the fit-related elements that
				// follow.
				_92506 = new PropertyExpression(_91385, _92508);
				_92513 = new PropertyExpression(_92506, _92515);
			}
			internal void Part203() {
				#line hidden
				#line 967
				_92523 = new PropertyExpression(_91506, _92525);
				_92528 = new ValueExpression(null, FitTask.FitTypes.LinearThroughOrigin);
				// The comparison reads _92523, built from _91506 rather than from _92513, and
				// matches it against FitTypes.LinearThroughOrigin.
				_92520 = new BinaryOperatorExpression(_92513, Expression.Operators.Equal, _92523, _92528);
				_92531 = new PropertyExpression(_92513, _92333);
				// This dropdown and the next both write to _92531 but carry opposite conditions,
				// so for any fit type exactly one of the two conditions holds.
				_92517 = new DropdownElement(_90754, _92520, null, _92531, null);
			}
			internal void Part204() {
				#line hidden
				#line 968
				_92539 = new ValueExpression(null, FitTask.FitTypes.LinearThroughOrigin);
				// Same operands as the Equal test in Part203, with NotEqual, giving the
				// complementary case.
				_92536 = new BinaryOperatorExpression(_92513, Expression.Operators.NotEqual, _92523, _92539);
				_92533 = new DropdownElement(_90762, _92536, null, _92531, null);
				#line hidden
				#line 969
				_92541 = new SeparatorElement(_90770, null);
				#line hidden
				#line 970
				_92548 = new PropertyExpression(_92513, _92344);
			}
			internal void Part205() {
				_92545 = new EditNumericElement(_90774, null, null, _92548, null);
				// _92553 reads a member of the numeric edit's own property and then serves as the
				// condition for both the dropdown below and the vertical layout in Part207.
				_92553 = new PropertyExpression(_92548, _91704);
				#line hidden
				#line 972
				_92556 = new PropertyExpression(_92513, _92354);
				_92559 = new PropertyExpression(_92513, _92359);
				_92550 = new DropdownElement(_90778, _92553, null, _92556, _92559);
			}
			internal void Part206() {
				#line hidden
				#line 974
				this._92543 = new HorizontalLayoutElement(_90772, null, null, _92513) { _ChildElements = new Element[] { _92545, _92550 } };
				#line hidden
				#line 975
				_92566 = new PropertyExpression(_92513, _92368);
				#line hidden
				#line 975
				_92563 = new CheckBoxElement(_90784, _91447, null, null, _92566);
				#line hidden
				#line 976
				_92571 = new PropertyExpression(_92513, _92375);
				#line hidden
				#line 976
				// Reuses the NotEqual test from Part204, so this dropdown shares the second fit
				// dropdown's condition.
				_92568 = new DropdownElement(_90788, _92536, null, _92571, null);
			}
			internal void Part207() {
				#line hidden
				#line 978
				this._92561 = new VerticalLayoutElement(_90782, _92553, null, _92513) { _ChildElements = new Element[] { _92563, _92568 } };
				_92573 = new SeparatorElement(_90794, null);
				_92578 = new PropertyExpression(_92506, _92580);
				_92575 = new CheckBoxElement(_90796, null, null, null, _92578);
				#line hidden
				#line 979
				// Seven children in display order, from the two fit dropdowns down to the closing
				// check box.
				this._92510 = new VerticalLayoutElement(_90752, null, null, _92513) { _ChildElements = new Element[] { _92517, _92533, _92541, _92543, _92561, _92573, _92575 } };
			}
			internal void Part208() {
				#line hidden
				#line 980
				_92582 = new SeparatorElement(_90800, null);
				#line hidden
				#line 981
				_92590 = new ValueExpression(null, FitTask.FitTypes.LinearThroughOrigin);
				// Built against _92506 rather than _92513, but with the same NotEqual test on the
				// fit type.
				_92587 = new BinaryOperatorExpression(_92506, Expression.Operators.NotEqual, _92523, _92590);
				_92593 = new PropertyExpression(_92506, _92595);
				#line hidden
				#line 982
				// The check box is conditioned on a fit type other than LinearThroughOrigin and
				// roots _92593, which the following Parts chain from.
				_92584 = new CheckBoxElement(_90802, _92587, null, null, _92593);
			}
			internal void Part209() {
				// Parts 209 to 211 repeat the structure built on _92391 in Parts 195 to 197, now
				// rooted at _92593.
				_92602 = new PropertyExpression(_92593, _92604);
				#line hidden
				#line 984
				_92599 = new DropdownElement(_90808, null, null, _92602, null);
				#line hidden
				#line 985
				_92609 = new PropertyExpression(_92593, _92611);
				#line hidden
				#line 985
				_92606 = new CheckBoxElement(_90812, null, null, null, _92609);
				_92616 = new PropertyExpression(_92593, _92618);
			}
			internal void Part210() {
				_92621 = new PropertyExpression(_92593, _92623);
				#line hidden
				#line 986
				_92613 = new DropdownElement(_90816, null, null, _92616, _92621);
				#line hidden
				#line 987
				_92630 = new PropertyExpression(_92593, _92632);
				#line hidden
				#line 987
				_92627 = new EditNumericElement(_90822, null, null, _92630, null);
				_92637 = new PropertyExpression(_92593, _92639);
			}
			internal void Part211() {
				#line hidden
				#line 988
				_92634 = new CheckBoxElement(_90826, _91447, null, null, _92637);
				#line hidden
				#line 989
				this._92625 = new HorizontalLayoutElement(_90820, null, null, _92593) { _ChildElements = new Element[] { _92627, _92634 } };
				#line hidden
				#line 990
				// Mirrors the block built in Part197, listing its four children in the same order.
				this._92597 = new VerticalLayoutElement(_90806, null, null, _92593) { _ChildElements = new Element[] { _92599, _92606, _92613, _92625 } };
				#line hidden
				#line 991
				_92641 = new SeparatorElement(_90830, null);
				#line hidden
				#line 992
				_92646 = new PropertyExpression(_92506, _92648);
			}
			internal void Part212() {
				#line hidden
				#line 993
				// The member fields _91997, _91898, _92477 and _92484 from the first goal group
				// are reused, so both goal groups read identically named members of their own
				// parent objects.
				_92653 = new PropertyExpression(_92646, _91997);
				#line hidden
				#line 994
				_92655 = new RadioButtonElement(_90836, null, null, _92653, GoalTypes.MaximizeSensitivity);
				_92657 = new RadioButtonElement(_90840, null, null, _92653, GoalTypes.MaximizeSpecificity);
				_92659 = new RadioButtonElement(_90844, null, null, _92653, GoalTypes.MaximizeLRplus);
				#line hidden
				#line 996
				// The three radio buttons write one shared property, so choosing any one replaces
				// the previous selection.
				this._92650 = new HorizontalLayoutElement(_90834, null, null, _92653) { _ChildElements = new Element[] { _92655, _92657, _92659 } };
			}
			internal void Part213() {
				#line hidden
				#line 997
				_92667 = new ValueExpression(null, GoalTypes.MaximizeSpecificity);
				// True only while this group's goal is MaximizeSpecificity, matching the first
				// group's test.
				_92664 = new BinaryOperatorExpression(_92646, Expression.Operators.Equal, _92653, _92667);
				_92670 = new PropertyExpression(_92646, _91898);
				_92675 = new PropertyExpression(_92670, _92477);
				#line hidden
				#line 998
				_92672 = new EditNumericElement(_90850, null, null, _92675, null);
			}
			internal void Part214() {
				_92680 = new PropertyExpression(_92670, _92484);
				#line hidden
				#line 999
				_92677 = new EditNumericElement(_90854, null, null, _92680, null);
				#line hidden
				#line 1000
				this._92661 = new HorizontalLayoutElement(_90848, _92664, null, _92670) { _ChildElements = new Element[] { _92672, _92677 } };
				#line hidden
				#line 1001
				_92688 = new ValueExpression(null, GoalTypes.MaximizeLRplus);
				#line hidden
				#line 1001
				// Tests this group's goal for MaximizeLRplus, the counterpart of the first group's
				// Part201 comparison.
				_92685 = new BinaryOperatorExpression(_92646, Expression.Operators.Equal, _92653, _92688);
			}
		}
		#endregion
		#endregion Private Sub-classes
	}
}
