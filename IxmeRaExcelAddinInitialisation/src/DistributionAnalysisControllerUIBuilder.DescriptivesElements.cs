/*
 * Assembles part of the element tree of an options dialog by hand, one PartN step at a time. Each
 * step creates expression objects that hang off the shared root expressions _121198 and _121201,
 * creates the controls that take those expressions, and stores everything in fields. Later steps
 * gather those fields into layout containers, inner layouts before the outer ones that hold them.
 * Call order matters because each constructor and child array reads a field's value at the moment
 * it runs. Part128 through Part145 finish the collapsible panel stored in _121195. Part146 onward
 * builds a second group rooted at _121680.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class DistributionAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Creates three property expressions on _121198 and checkboxes for the first two. The
			/// third, _121431, is used by the checkbox in Part129, so this step must run before
			/// that one.
			/// </summary>
			internal void Part128()
			{
				// The new PropertyExpression keeps _121198 as its parent, and _121419 is the
				// second argument. The checkbox below takes it as its last argument, the slot that
				// no checkbox in this file fills with a literal null.
				_121417 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121198, _121419);
				// The second and third expressions and the MethodExpression are left null. Among
				// the checkboxes here, only those built in Part141, Part143, Part145, Part147 and
				// Part148 pass a second argument, and only _121605 passes a third.
				_121414 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120134, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121417);
				_121424 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121198, _121426);
				_121421 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120136, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121424);
				_121431 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121198, _121433);
			}
			/// <summary>
			/// Finishes the column layout that Part145 places fifth in the panel.
			/// </summary>
			internal void Part129()
			{
				_121428 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120140, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121431);
				// The BreakElement is added as the last of the column's twelve children.
				_121435 = new IxmeRa.UI.Windows.Elements.BreakElement(_120144);
				DistributionAnalysisControllerUIBuilder builder = this;
				// This is the only layout here that passes a non-null second argument (_121357).
				// Its twelve-child array copies the current field values, so _121414, _121421 and
				// _121428 from Part128 and above must already be set. A field that is still null
				// at this point stays null in the array even if it is assigned later.
				IxmeRa.UI.Windows.Layouts.ColumnLayoutElement layout = new IxmeRa.UI.Windows.Layouts.ColumnLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120104, (IxmeRa.Stdlib.Expression)_121357, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121198);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121359,
					_121366,
					_121382,
					_121384,
					_121391,
					_121398,
					_121405,
					_121407,
					_121414,
					_121421,
					_121428,
					_121435
				});
				// _121354 is read by Part145 when it builds the panel's child array, so Part129
				// must run first.
				builder._121354 = layout;
				_121437 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120146, (IxmeRa.Stdlib.Expression)null);
				// Prepares the bound expression for the checkbox that Part130 creates.
				_121442 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121198, _121444);
			}
			/// <summary>
			/// Builds a checkbox, two separators, and a checkbox and dropdown pair whose
			/// expressions are linked through _121228.
			/// </summary>
			internal void Part130()
			{
				_121439 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120148, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121442);
				_121446 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120152, (IxmeRa.Stdlib.Expression)null);
				// Binds to _121228 rather than to a new property of _121198. The same _121228 is
				// the right operand of _121455 below.
				_121450 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120156, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121228);
				// Applies operator code 545 to _121243 and _121228, with _121198 as the first
				// argument, as in the other expressions here. The result becomes the dropdown's
				// second argument, so that argument is built from this checkbox's bound
				// expression.
				_121455 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121198, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_121243, (IxmeRa.Stdlib.Expression)_121228);
				_121458 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121198, _121460);
			}
			internal void Part131()
			{
				// The dropdown takes _121455 as its second argument and its own property _121458
				// as its fourth. That fourth slot holds the bound property in every dropdown in
				// this file.
				_121452 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120160, (IxmeRa.Stdlib.Expression)_121455, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121458, (IxmeRa.Stdlib.Expression)null);
				DistributionAnalysisControllerUIBuilder builder = this;
				// Groups the checkbox _121450 and the dropdown _121452 into _121448, which Part145
				// puts ninth in the panel.
				IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120154, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121198);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121450,
					_121452
				});
				builder._121448 = layout;
				_121462 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120184, (IxmeRa.Stdlib.Expression)null);
				// The MethodExpression combines _121198 with _121473 and becomes the button's
				// method argument.
				_121471 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_121198, _121473);
				// The button's second argument is _121243, the same expression used as the left
				// operand of _121455.
				_121468 = new IxmeRa.UI.Windows.Elements.ButtonElement(_120190, (IxmeRa.Stdlib.Expression)_121243, (IxmeRa.Stdlib.Expression)null, _121471, (object)null, (IxmeRa.Stdlib.Expression)null);
			}
			/// <summary>
			/// Wraps the button from Part131 twice. The right-aligned layout _121466 must be stored
			/// before the vertical layout _121464 reads it into its child array.
			/// </summary>
			internal void Part132()
			{
				DistributionAnalysisControllerUIBuilder builder = this;
				IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement layout = new IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120188, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121198);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121468
				});
				builder._121466 = layout;
				DistributionAnalysisControllerUIBuilder outerBuilder = this;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement outerLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120186, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121198);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)outerLayout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121466
				});
				outerBuilder._121464 = outerLayout;
				_121475 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120192, (IxmeRa.Stdlib.Expression)null);
				// _121480 is a property of _121198, and _121487 is a property of _121480. This
				// two-level chain gives the contexts of the next panel section (_121477) and of
				// its inner layout _121491.
				_121480 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121198, _121482);
				_121487 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121480, _121489);
			}
			internal void Part133()
			{
				_121484 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120196, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121487);
				// Goes one level deeper, so _121496 is a property of _121487 and is bound by the
				// dropdown below.
				_121496 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121487, _121498);
				_121493 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120202, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121496, (IxmeRa.Stdlib.Expression)null);
				// Binds to _121178, which is not a property of _121487, even though this checkbox
				// is later placed in the layout whose context is _121487.
				_121500 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120218, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121178);
				_121505 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121487, _121507);
			}
			internal void Part134()
			{
				// Binds to _121505, built at the end of Part133. The same expression is an operand
				// of _121611 in Part141.
				_121502 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120222, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121505);
				DistributionAnalysisControllerUIBuilder builder = this;
				// The layout's fourth argument is _121487, the parent of the properties its
				// dropdown and last checkbox bind to.
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120200, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121487);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121493,
					_121500,
					_121502
				});
				builder._121491 = layout;
				_121509 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120226, (IxmeRa.Stdlib.Expression)null);
				// _121514 is a second child of _121480. The expressions and layouts in Part135 and
				// Part137 hang off it.
				_121514 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121480, _121516);
				_121511 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120228, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121514);
			}
			internal void Part135()
			{
				// Both _121523 and _121532 are properties of _121514. One binds a dropdown, the
				// other a numeric edit box.
				_121523 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121514, _121525);
				_121520 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120234, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121523, (IxmeRa.Stdlib.Expression)null);
				_121532 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121514, _121534);
				// The EditNumericElement takes the same argument shape as the dropdowns, with its
				// bound property in the fourth slot.
				_121529 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120252, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121532, (IxmeRa.Stdlib.Expression)null);
				_121536 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120256, (IxmeRa.Stdlib.Expression)null);
			}
			/// <summary>
			/// Builds two nested vertical layouts under _121514. _121538 and _121551 must already
			/// be assigned, because the inner child array reads them here.
			/// </summary>
			internal void Part137()
			{
				DistributionAnalysisControllerUIBuilder builder = this;
				// The inner layout collects the numeric edit box, a separator and the two fields
				// set by other steps into _121527.
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120250, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121514);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121529,
					_121536,
					_121538,
					_121551
				});
				builder._121527 = layout;
				_121556 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121514, _121558);
				_121553 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120270, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121556, (IxmeRa.Stdlib.Expression)null);
				DistributionAnalysisControllerUIBuilder outerBuilder = this;
				// Reusing the local variable for the outer layout does not change _121527, because
				// that field already holds its own reference to the inner layout.
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120232, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121514);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121520,
					_121527,
					_121553
				});
				// _121518 holds the dropdown, the inner layout and the dropdown from above.
				// Part145 places it fifth in _121477.
				outerBuilder._121518 = layout;
				_121560 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120302, (IxmeRa.Stdlib.Expression)null);
			}
			internal void Part138()
			{
				// _121565 is a third child of _121480. The checkbox below binds to it, and its own
				// properties bind the nested controls.
				_121565 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121480, _121567);
				_121562 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120304, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121565);
				_121574 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121565, _121576);
				_121571 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120310, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121574, (IxmeRa.Stdlib.Expression)null);
				_121583 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121565, _121585);
			}
			internal void Part141()
			{
				// Applies operator code 2081 to _121487 and _121617.
				_121614 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121565, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_121487, (IxmeRa.Stdlib.Expression)_121617);
				// Combines the previous result with _121505 (the binding of checkbox _121502)
				// using operator code 545, the same code that _121455 uses.
				_121611 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121565, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_121614, (IxmeRa.Stdlib.Expression)_121505);
				// Wraps _121611 in a unary operator with code 3600. The result is the third
				// argument of _121605, the only checkbox here with a non-null third argument.
				_121608 = new IxmeRa.Stdlib.UnaryOperatorExpression((IxmeRa.Stdlib.Expression)_121565, (IxmeRa.Stdlib.Expression.Operators)3600, (IxmeRa.Stdlib.Expression)_121611);
				_121620 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121565, _121622);
				// Unlike the other checkboxes, this one passes both _121600 and _121608 ahead of
				// its bound property _121620.
				_121605 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120360, (IxmeRa.Stdlib.Expression)_121600, (IxmeRa.Stdlib.Expression)_121608, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121620);
			}
			internal void Part142()
			{
				DistributionAnalysisControllerUIBuilder builder = this;
				// _121578 and _121597 must be set by other steps before this array copies them.
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120308, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121565);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121571,
					_121578,
					_121597,
					_121605
				});
				builder._121569 = layout;
				// _121633 hangs off _121201, the second root, but the operator expressions built
				// from it still take _121480 as their first argument.
				_121633 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121201, _121635);
				// The null-valued ValueExpression is the right operand that _121633 is tested
				// against with operator code 2081.
				_121638 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
				_121630 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121480, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_121633, (IxmeRa.Stdlib.Expression)_121638);
				_121644 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121633, _121646);
			}
			internal void Part143()
			{
				_121649 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
				// This repeats the pattern one level deeper: _121644, a property of _121633, is
				// paired with its own null-valued ValueExpression.
				_121641 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121480, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_121644, (IxmeRa.Stdlib.Expression)_121649);
				// _121627 joins the two 2081 results with operator code 545 and becomes the second
				// argument of the checkbox below.
				_121627 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121480, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_121630, (IxmeRa.Stdlib.Expression)_121641);
				_121652 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121480, _121654);
				_121624 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120364, (IxmeRa.Stdlib.Expression)_121627, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121652);
			}
			internal void Part144()
			{
				_121665 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121644, _121667);
				// The literal 3 is the right operand for operator code 2080 against _121665, a
				// property of _121644.
				_121670 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)3);
				_121662 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121480, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_121665, (IxmeRa.Stdlib.Expression)_121670);
				// Reuses _121627 as the left operand. This makes the second argument of _121656
				// contain the whole condition of _121624 plus the extra term from _121662.
				_121659 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121480, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_121627, (IxmeRa.Stdlib.Expression)_121662);
				_121673 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121480, _121675);
			}
			internal void Part145()
			{
				_121656 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120368, (IxmeRa.Stdlib.Expression)_121659, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121673);
				DistributionAnalysisControllerUIBuilder builder = this;
				// _121477 gathers ten children, all under context _121480. The inner layouts
				// _121491, _121518 and _121569 must be assigned before this line runs.
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120194, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121480);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121484,
					_121491,
					_121509,
					_121511,
					_121518,
					_121560,
					_121562,
					_121569,
					_121624,
					_121656
				});
				builder._121477 = layout;
				DistributionAnalysisControllerUIBuilder panelBuilder = this;
				// Builds the collapsible panel _121195 with thirteen children in display order,
				// using context _121198. This is the last step of the section, so every field it
				// reads must already be assigned by this or earlier steps.
				IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120028, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121198);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121205,
					_121237,
					_121350,
					_121352,
					_121354,
					_121437,
					_121439,
					_121446,
					_121448,
					_121462,
					_121464,
					_121475,
					_121477
				});
				panelBuilder._121195 = panel;
				// Starts the second group: _121680 is a property of _121201, and _121687 is a
				// property of _121680.
				_121680 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121201, _121682);
				_121687 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121680, _121689);
			}
			internal void Part146()
			{
				// Both dropdowns in this step bind to properties of _121687. _121703 is also the
				// left operand of the style tests in Part147.
				_121694 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121687, _121696);
				_121691 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120376, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121694, (IxmeRa.Stdlib.Expression)null);
				_121703 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121687, _121705);
				_121700 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120410, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121703, (IxmeRa.Stdlib.Expression)null);
				// Wraps the enum value Histogram.Styles.Bars as a constant for the test in
				// _121710.
				_121713 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Statistics.Plots.Histogram.Styles.Bars);
			}
			internal void Part147()
			{
				// Applies operator code 2080 to the dropdown binding _121703 and the Bars
				// constant, producing the second argument of _121707.
				_121710 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121687, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_121703, (IxmeRa.Stdlib.Expression)_121713);
				_121716 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121687, _121718);
				_121707 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120422, (IxmeRa.Stdlib.Expression)_121710, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121716);
				_121726 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)IxmeRa.Statistics.Plots.Histogram.Styles.Columns);
				// Same shape as _121710 but with Styles.Columns, producing the second argument of
				// _121720.
				_121723 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121687, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_121703, (IxmeRa.Stdlib.Expression)_121726);
			}
			internal void Part148()
			{
				// Shares the bound expression _121716 with _121707. The two checkboxes differ only
				// in the definition and the second argument (Columns instead of Bars).
				_121720 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120426, (IxmeRa.Stdlib.Expression)_121723, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121716);
				_121728 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120430, (IxmeRa.Stdlib.Expression)null);
				_121733 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121687, _121735);
				_121730 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120432, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121733);
				DistributionAnalysisControllerUIBuilder builder = this;
				// _121698 collects the second dropdown, both style checkboxes, a separator and
				// _121730, under context _121687.
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120408, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121687);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121700,
					_121707,
					_121720,
					_121728,
					_121730
				});
				builder._121698 = layout;
			}
			internal void Part149()
			{
				DistributionAnalysisControllerUIBuilder builder = this;
				// _121684 nests _121698 from Part148 below the first dropdown, so Part148 must run
				// before this step.
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120374, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121687);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121691,
					_121698
				});
				builder._121684 = layout;
				// _121740 is a second child of _121680. Every expression from here to the end
				// hangs off it.
				_121740 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121680, _121742);
				_121744 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120438, (IxmeRa.Stdlib.Expression)null);
				_121751 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121753);
				_121748 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120442, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121751);
			}
			internal void Part150()
			{
				_121760 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_121740, _121762);
				// The button leaves its second argument null, takes _121751 (the checkbox
				// _121748's binding) as its third argument, and takes the method _121760 on
				// _121740.
				_121757 = new IxmeRa.UI.Windows.Elements.ButtonElement(_120448, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121751, _121760, (object)null, (IxmeRa.Stdlib.Expression)null);
				DistributionAnalysisControllerUIBuilder builder = this;
				IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120446, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121740);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121757
				});
				builder._121755 = layout;
				DistributionAnalysisControllerUIBuilder outerBuilder = this;
				// The left-right aligned layout pairs the checkbox _121748 with the horizontal
				// layout _121755 holding the button. The inner layout is stored first so that this
				// array can read it.
				IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement outerLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120440, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121740);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)outerLayout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
					_121748,
					_121755
				});
				outerBuilder._121746 = outerLayout;
				_121770 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121772);
			}
			internal void Part151()
			{
				// Combines _121751 and _121770 with operator code 545, the same code used for the
				// other compound expressions here.
				_121767 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121740, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_121751, (IxmeRa.Stdlib.Expression)_121770);
				_121777 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121779);
				// This and the next checkbox bind to sibling properties of _121740, with no second
				// or third argument.
				_121774 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120452, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121777);
				_121784 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121786);
				_121781 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120456, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121784);
			}
			internal void Part152()
			{
				_121788 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120460, (IxmeRa.Stdlib.Expression)null);
				_121793 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121795);
				// The dropdown binds _121793, another property of _121740. The checkbox after it
				// binds _121800.
				_121790 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120462, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121793, (IxmeRa.Stdlib.Expression)null);
				_121800 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121802);
				_121797 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120478, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121800);
			}
			internal void Part153()
			{
				_121807 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121809);
				// Each checkbox in this step binds its own property of _121740, with a separator
				// between them.
				_121804 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120482, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121807);
				_121811 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120486, (IxmeRa.Stdlib.Expression)null);
				_121816 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121740, _121818);
				_121813 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120488, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_121816);
			}
		}
	}
}
