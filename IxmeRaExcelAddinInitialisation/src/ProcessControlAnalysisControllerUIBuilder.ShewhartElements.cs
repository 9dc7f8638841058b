/*
 * Builds part of the process control analysis dialog as a tree of UI elements and bound
 * expressions, and stores each node in a builder field so later steps can refer to it. Expressions
 * are created first: constants, property paths, comparisons and logical combinations. They are
 * then passed to elements as bindings or conditions, and layout and panel elements collect
 * already-built children into _ChildElements arrays. Each PartN method reads fields written by
 * earlier ones, so the methods must run in ascending order. For example, Part135 uses _61393 and
 * _61398 from Part132 and _61400 from Part134, and every method from Part139 on depends on _61487
 * from Part138. The later methods assemble the Shewhart chart settings: chart type, control limit
 * specification and point labels.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using IxmeRa.Analyses;
using IxmeRa.Analyses.ProcessControl;
using static IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask;
using IxmeRa.Core;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.UI;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;



namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation: IxmeRa.ExcelAddin.Addin.IInitialisation
	{
	
	
		private sealed partial class ProcessControlAnalysisControllerUIBuilder {
			
			
			/// <summary>
			/// Finishes the _61330 column and starts the attribute-model section. b and __ref_b are
			/// both just this, so __ref_b._61330 = n writes the builder's own field, which Part138
			/// later places in the panel.
			/// </summary>
			internal void Part132() {
				ProcessControlAnalysisControllerUIBuilder b = this;
				VerticalLayoutElement n = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(b._60020, b._61333, null, b._61199);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61338,
						b._61340,
						b._61372};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61330 = n;
				// This holds the Attribute constant that _61288 is compared against. If the
				// comparison operand changes, the whole attribute column changes its behaviour with
				// it.
				_61396 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController.ModelTypes.Attribute);
				// The first argument, _61199, is the same context expression the layouts in this
				// section take as their fourth argument, and the operands are _61288 and the
				// Attribute constant.
				_61393 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61199, IxmeRa.Stdlib.Expression.Operators.Compare, _61288, _61396);
				_61398 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60050, null, null, _61298, _61303, _61311, null, null, null);
				// This radio button and _61406 in Part133 both bind _61343 and differ only in the
				// value each stands for: Variable here, Constant there.
				_61402 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(_60056, null, null, _61343, IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController.SampleSizes.Variable);
			}
            
            
			internal void Part133() {
				_61406 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(_60062, null, null, _61343, IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController.SampleSizes.Constant);
				_61411 = new IxmeRa.Stdlib.ValueExpression(null, 2);
				_61414 = new IxmeRa.Stdlib.ValueExpression(null, 1);
				// The spin binds _61362, takes _61356 as its condition, and gets the constants 2
				// and 1 with null between them; Part142's spin passes 50 in that middle slot.
				_61408 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(_60066, _61356, null, _61362, _61411, null, _61414);
				ProcessControlAnalysisControllerUIBuilder b = this;
				// Puts the Constant radio and its spin on one row; Part134 then stacks this row
				// under the Variable radio to form _61400.
				HorizontalLayoutElement n = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(b._60060, null, null, b._61343);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61406,
						b._61408};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61404 = n;
			}
            
            
			internal void Part134() {
				ProcessControlAnalysisControllerUIBuilder b = this;
				VerticalLayoutElement n = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(b._60054, null, null, b._61343);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61402,
						b._61404};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61400 = n;
				// Dropdown _61418 binds property _61423 of _61202 and is given a FieldExpression
				// over the AllowedMeasurementScales type value. The same shape repeats for _61433,
				// _61441 and _61454 with other field arguments.
				_61421 = new IxmeRa.Stdlib.PropertyExpression(b._61202, _61423);
				_61429 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
				_61426 = new IxmeRa.Stdlib.FieldExpression(_61429, _61431);
				_61418 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60072, null, null, _61421, _61426, _61311, null, null, null);
			}
            
            
			internal void Part135() {
				ProcessControlAnalysisControllerUIBuilder b = this;
				// This one-child column exists in the shown code only to carry condition _61375,
				// which then applies to _61418.
				VerticalLayoutElement n = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(b._60070, _61375, null, b._61199);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61418};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61416 = n;
				_61439 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
				// _61436 uses _61328 as its field argument, while Parts 136 and 137 both use
				// _61388, so _61441 and _61454 receive the same kind of scale expression.
				_61436 = new IxmeRa.Stdlib.FieldExpression(_61439, _61328);
				_61433 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60076, null, null, _61318, _61436, _61311, null, null, null);
				b = this;
				// This column of pickers (_61390) gets _61393 as its condition, and _61393 is true
				// only when _61288 equals ModelTypes.Attribute. Every picker inside it therefore
				// follows the attribute model choice, even though none of the pickers carries its
				// own condition.
				n = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(b._60048, _61393, null, b._61199);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61398,
						b._61400,
						b._61416,
						b._61433};
				ProcessControlAnalysisControllerUIBuilder __ref_b0 = b;
				__ref_b0._61390 = n;
			}
            
            
			internal void Part136() {
				// Each of the dropdowns _61441, _61454 and _61472 binds a property of _61202 and
				// takes its own condition. Here that condition is _61278; for _61454 it is
				// property _61459, and for _61472 it is property _61477.
				_61444 = new IxmeRa.Stdlib.PropertyExpression(_61202, _61446);
				_61452 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
				_61449 = new IxmeRa.Stdlib.FieldExpression(_61452, _61388);
				_61441 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60080, _61278, null, _61444, _61449, _61311, null, null, null);
				_61457 = new IxmeRa.Stdlib.PropertyExpression(_61202, _61459);
			}
            
            
			internal void Part137() {
				_61462 = new IxmeRa.Stdlib.PropertyExpression(_61202, _61464);
				_61470 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
				_61467 = new IxmeRa.Stdlib.FieldExpression(_61470, _61388);
				_61454 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60084, _61457, null, _61462, _61467, _61311, null, null, null);
				_61475 = new IxmeRa.Stdlib.PropertyExpression(_61202, _61477);
			}
            
            
			internal void Part138() {
				_61480 = new IxmeRa.Stdlib.PropertyExpression(_61202, _61482);
				// Passes null where the other variable dropdowns take a scale FieldExpression.
				_61472 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_60088, _61475, null, _61480, null, _61311, null, null, null);
				ProcessControlAnalysisControllerUIBuilder b = this;
				// This panel collects the column from Part132, the attribute column from Part135
				// and the dropdowns from Parts 136 to 138, so all of those must have run before it
				// is built.
				FixedPanelElement n = new IxmeRa.UI.Windows.Panels.FixedPanelElement(b._60004, null, null, b._61199, null);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61207,
						b._61282,
						b._61330,
						b._61390,
						b._61441,
						b._61454,
						b._61472};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61196 = n;
				// _61487 is the nested property path _61494 of _61492 of _61226. Every remaining
				// expression and layout in this file is rooted at it, so it has to exist before
				// Part139 runs.
				_61490 = new IxmeRa.Stdlib.PropertyExpression(b._61226, _61492);
				_61487 = new IxmeRa.Stdlib.PropertyExpression(_61490, _61494);
			}
            
            
			internal void Part139() {
				// _61501 reads the chart type from _61487. Dropdown _61498 edits it, and every
				// type test below compares against it.
				_61501 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61503);
				_61498 = new IxmeRa.UI.Windows.Elements.DropdownElement(_60098, null, null, _61501, null);
				ProcessControlAnalysisControllerUIBuilder b = this;
				VerticalLayoutElement n = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(b._60096, null, null, b._61487);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61498};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61496 = n;
				_61520 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types.IndividualMovingRange);
				// Starts a left-nested OR chain that Part141 finishes: _61508 =
				// ((IndividualMovingRange or Individual) or MovingAverage) or MovingRange.
				_61517 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.Compare, _61501, _61520);
			}
            
            
			internal void Part140() {
				_61526 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types.Individual);
				_61523 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.Compare, _61501, _61526);
				// _61514 joins the first two type tests; with type Individual, _61517 is false and
				// _61523 is true, so _61514 is true.
				_61514 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalOr, _61517, _61523);
				_61532 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types.MovingAverage);
				_61529 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.Compare, _61501, _61532);
			}
            
            
			internal void Part141() {
				_61511 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalOr, _61514, _61529);
				_61538 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types.MovingRange);
				_61535 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.Compare, _61501, _61538);
				// With type Range, all four comparisons are false, so _61508 is false and the
				// _61505 row built in Part143 gets a false condition.
				_61508 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalOr, _61511, _61535);
				_61543 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61545);
			}
            
            
			internal void Part142() {
				_61548 = new IxmeRa.Stdlib.ValueExpression(null, 2);
				_61551 = new IxmeRa.Stdlib.ValueExpression(null, 50);
				_61554 = new IxmeRa.Stdlib.ValueExpression(null, 1);
				// The spin for property _61545 takes the constants 2, 50 and 1 after its binding.
				// It shares row _61505, whose condition is _61508, with checkbox _61556.
				_61540 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(_60136, null, null, _61543, _61548, _61551, _61554);
				_61559 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61561);
			}
            
            
			internal void Part143() {
				_61556 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60140, null, null, null, _61559);
				ProcessControlAnalysisControllerUIBuilder b = this;
				HorizontalLayoutElement n = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(b._60134, _61508, null, b._61487);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61540,
						b._61556};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61505 = n;
				_61570 = new IxmeRa.Stdlib.PropertyExpression(b._61487, _61572);
				_61567 = new IxmeRa.UI.Windows.Elements.DropdownElement(_60148, null, null, _61570, null);
				// _61570 is the control limit specification. _61574 is conditioned on it being
				// Sigma and _61587 on it being Probability, so the two numeric boxes never both
				// have a true condition.
				_61580 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.ShewhartPlotControlLimitSpecifications.Sigma);
			}
            
            
			internal void Part144() {
				_61577 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.Compare, _61570, _61580);
				_61583 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61585);
				_61574 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60160, _61577, null, _61583, null);
				_61593 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.ShewhartPlotControlLimitSpecifications.Probability);
				_61590 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.Compare, _61570, _61593);
			}
            
            
			internal void Part145() {
				_61596 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61598);
				_61587 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_60164, _61590, null, _61596, null);
				ProcessControlAnalysisControllerUIBuilder b = this;
				HorizontalLayoutElement n = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(b._60146, null, null, b._61487);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61567,
						b._61574,
						b._61587};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61565 = n;
				_61612 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types.Range);
				// Starts _61603 = type != Range AND type != StandardDeviation AND type !=
				// MovingRange, which Part147 completes. For Individual it is true; for any of
				// those three types it is false.
				_61609 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.NotEqual, _61501, _61612);
			}
            
            
			internal void Part146() {
				_61618 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types.StandardDeviation);
				_61615 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.NotEqual, _61501, _61618);
				_61606 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalAnd, _61609, _61615);
				_61624 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask.Types.MovingRange);
				_61621 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.NotEqual, _61501, _61624);
			}
            
            
			internal void Part147() {
				_61603 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalAnd, _61606, _61621);
				_61627 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61629);
				// Condition _61603 is shared by this checkbox and by _61667 in Part150, and the
				// property this checkbox edits, _61627, is negated in Part151.
				_61600 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60168, _61603, null, null, _61627);
				ProcessControlAnalysisControllerUIBuilder b = this;
				VerticalLayoutElement n = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(b._60144, null, null, b._61487);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61565,
						b._61600};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61563 = n;
				_61633 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_60174, null);
			}
            
            
			internal void Part148() {
				_61638 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61640);
				_61635 = new IxmeRa.UI.Windows.Elements.DropdownElement(_60176, null, null, _61638, null);
				_61645 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61647);
				_61652 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61654);
				// Checkbox _61649 edits _61652, and both label radio buttons in Part149 take
				// _61652 as their condition, so they follow this checkbox.
				_61649 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60194, null, null, null, _61652);
			}
            
            
			internal void Part149() {
				// Both radios bind _61645 and stand for Index and Identifier. The row below takes
				// _61645 as its fourth argument rather than _61487, unlike the other Shewhart
				// rows.
				_61656 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(_60198, _61652, null, _61645, IxmeRa.Analyses.ProcessControl.ControlPlotPointLabels.Index);
				_61658 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(_60202, _61652, null, _61645, IxmeRa.Analyses.ProcessControl.ControlPlotPointLabels.Identifier);
				ProcessControlAnalysisControllerUIBuilder b = this;
				HorizontalLayoutElement n = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(b._60192, null, null, b._61645);
				n._ChildElements = new IxmeRa.UI.Windows.Element[] {
						b._61649,
						b._61656,
						b._61658};
				ProcessControlAnalysisControllerUIBuilder __ref_b = b;
				__ref_b._61642 = n;
				_61663 = new IxmeRa.Stdlib.PropertyExpression(b._61487, _61665);
				_61660 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60206, null, null, null, _61663);
			}
            
            
			internal void Part150() {
				_61670 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61672);
				_61667 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60210, _61603, null, null, _61670);
				_61686 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61688);
				// _61677 combines property _61688 with the type tests _61609 and _61615 (not
				// Range, not StandardDeviation) and, in Part151, with NOT _61627. Example: _61688
				// true, type Individual and _61627 false give true, while ticking _61600 so that
				// _61627 is true makes it false.
				_61683 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalAnd, _61686, _61609);
				_61680 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalAnd, _61683, _61615);
			}
            
            
			internal void Part151() {
				// Unlike _61603, this chain leaves out the MovingRange test and adds the negated
				// value of the _61600 checkbox.
				_61691 = new IxmeRa.Stdlib.UnaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalNot, _61627);
				_61677 = new IxmeRa.Stdlib.BinaryOperatorExpression(_61487, IxmeRa.Stdlib.Expression.Operators.LogicalAnd, _61680, _61691);
				_61696 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61698);
				_61693 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_60216, null, null, null, _61696);
				_61703 = new IxmeRa.Stdlib.PropertyExpression(_61487, _61705);
			}
		}
	
	
	
	
	
	
	
	}
}
