/*
 * Builds, piece by piece, the element tree of a settings form: each PartNNN method creates
 * layouts, collapsible panels, separators, check boxes, numeric edits and dropdowns, plus the
 * expressions they bind to, and stores every result in a field. The parts share state only through
 * these fields, so they must run in ascending order; a part that reads a field before the part
 * that assigns it has run gets whatever that field held before. PropertyExpression chains members
 * off a root expression, and BinaryOperatorExpression combines these into compound expressions
 * handed to elements. Part177 ends by gathering six collapsible panels into the UIContainer stored
 * in _100000. The static constructor runs InitialiseStatics, and the InitialiseStatics_0_N methods
 * resolve controller and analysis members by name through reflection.
 */
using System;
using System.Reflection;
using IxmeRa.Core;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Stdlib;
using IxmeRa.Analyses.DiagnosticPerformance;
using IxmeRa.Analyses.DiagnosticPerformance.Tasks;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Finishes a vertical layout from four children that were built before this part, then
			/// begins the next group with a separator, a check box and the property expressions
			/// that Part161 binds to.
			/// </summary>
			internal void Part160()
			{
				// _101924 is passed as the last argument of every layout and panel from here to
				// Part163, and the property bindings of this group all chain off it.
				var v182 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100634, (IxmeRa.Stdlib.Expression)_101998, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101924);
				// All four children must already be assigned when this runs, and the array keeps
				// them in the order written.
				v182._ChildElements = new IxmeRa.UI.Windows.Element[]{_102004, _102028, _102039, _102046};
				_102002 = v182;
				_102056 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100664, (IxmeRa.Stdlib.Expression)null);
				// _102061 is used twice: as this check box's binding and as the second argument of
				// layout v183 in Part161, so that layout is tied to this check box's property.
				_102061 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102063);
				_102058 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100666, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_102061);
				// Created here but first consumed in Part161, by the numeric edit _102067 and by
				// _102077, which chains member _101539 off it.
				_102070 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102072);
			}

			/// <summary>
			/// Builds a numeric edit and a dropdown bound to properties of the same root, then
			/// groups them under v183, whose second argument is the check box binding _102061 from
			/// Part160.
			/// </summary>
			internal void Part161()
			{
				_102067 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100672, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102070, (IxmeRa.Stdlib.Expression)null);
				// Chains _101539 off the numeric edit's own binding, so the dropdown below
				// receives an expression derived from that value; Part170 repeats the same pattern
				// with _102222.
				_102077 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102070, _101539);
				_102080 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102082);
				_102074 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100676, (IxmeRa.Stdlib.Expression)_102077, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102080, (IxmeRa.Stdlib.Expression)null);
				var v183 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100670, (IxmeRa.Stdlib.Expression)_102061, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101924);
				v183._ChildElements = new IxmeRa.UI.Windows.Element[]{_102067, _102074};
				_102065 = v183;
			}

			/// <summary>
			/// Adds two separator and check box pairs; each check box binds a property chained from
			/// _101924 and passes null in its MethodExpression slot.
			/// </summary>
			internal void Part162()
			{
				_102084 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100684, (IxmeRa.Stdlib.Expression)null);
				_102089 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102091);
				_102086 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100686, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_102089);
				_102093 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100690, (IxmeRa.Stdlib.Expression)null);
				_102098 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101924, _102100);
			}

			/// <summary>
			/// Completes the first panel of this file: layout v184 gathers its elements and the
			/// collapsible panel _101921 wraps it. It then starts a new chain rooted at _101008 for
			/// the second panel.
			/// </summary>
			internal void Part163()
			{
				_102095 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100692, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_102098);
				var v184 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100578, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101924);
				// Seventeen children in array order; the last eight are the groups, separators and
				// check boxes built in Part160 to Part163, so all of those assignments must have
				// run before this line.
				v184._ChildElements = new IxmeRa.UI.Windows.Element[]{_101930, _101937, _101939, _101946, _101965, _101967, _101974, _101993, _101995, _102002, _102056, _102058, _102065, _102084, _102086, _102093, _102095};
				_101928 = v184;
				// The panel holds a single child, layout v184, and is stored in _101921, which
				// Part177 passes as the fifth of six panels to the UIContainer.
				var v185 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100576, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101924);
				v185._ChildElements = new IxmeRa.UI.Windows.Element[]{_101928};
				_101921 = v185;
				// _102105 chains _102107 off _101008 and becomes the root of the second panel:
				// _102112 and, in Part164, _102137 both chain from it, and Part177 passes it as
				// that panel's last argument.
				_102105 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101008, _102107);
				_102112 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102105, _102114);
			}

			/// <summary>
			/// Starts the compound expressions that Part167 and Part168 pass to their two
			/// dropdowns.
			/// </summary>
			internal void Part164()
			{
				_102119 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102112, _102121);
				_102116 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100700, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102119, (IxmeRa.Stdlib.Expression)null);
				_102137 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102105, _102139);
				// A ValueExpression with null value and null type is the right-hand operand here;
				// Part167 builds an identical one in _102188 rather than reusing this one.
				_102142 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
				// First clause of _102128: compares _102137 with the null value under operator
				// code 2080. Every BinaryOperatorExpression in this panel takes _102112 or _102137
				// as its first argument, matching the last argument of the layout that uses it.
				_102134 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_102137, (IxmeRa.Stdlib.Expression)_102142);
			}

			/// <summary>
			/// Adds the second clause of _102128, comparing _102148 with TestIds cast from 1, and
			/// joins it to the first clause with operator code 544.
			/// </summary>
			internal void Part165()
			{
				_102148 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102137, _102150);
				_102153 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.TestIds)1);
				_102145 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_102148, (IxmeRa.Stdlib.Expression)_102153);
				// Nesting goes left to right: _102131 is (_102134 op544 _102145), and Part166
				// wraps it once more to add a third clause.
				_102131 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)544, (IxmeRa.Stdlib.Expression)_102134, (IxmeRa.Stdlib.Expression)_102145);
				_102159 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102137, _102161);
			}

			/// <summary>
			/// Finishes the three-clause expression for dropdown _102125 and creates two bindings
			/// shared by the dropdowns of Part167 and Part168.
			/// </summary>
			internal void Part166()
			{
				// The right operand is a plain boxed int 2, unlike the TestIds-typed operand used
				// in Part165.
				_102164 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)2);
				_102156 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_102159, (IxmeRa.Stdlib.Expression)_102164);
				// Full shape: ((_102137 op2080 null) op544 (_102148 op2081 TestIds 1)) op544
				// (_102159 op2081 2).
				_102128 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)544, (IxmeRa.Stdlib.Expression)_102131, (IxmeRa.Stdlib.Expression)_102156);
				// _102167 and _102172 fill the fourth and fifth arguments of both _102125 and
				// _102176, so the two dropdowns bind the same pair and differ in definition and
				// second argument.
				_102167 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102112, _102169);
				_102172 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102112, _102174);
			}

			/// <summary>
			/// Builds the first dropdown with _102128 as its second argument, then starts the
			/// mirrored expression for the second dropdown.
			/// </summary>
			internal void Part167()
			{
				_102125 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100710, (IxmeRa.Stdlib.Expression)_102128, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102167, (IxmeRa.Stdlib.Expression)_102172);
				_102188 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
				// Mirror of _102134: same operands, but operator code 2081 where _102134 has 2080;
				// _102191 likewise swaps 2081 for 2080 relative to _102145.
				_102185 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_102137, (IxmeRa.Stdlib.Expression)_102188);
				_102194 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.TestIds)1);
				_102191 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_102148, (IxmeRa.Stdlib.Expression)_102194);
			}

			/// <summary>
			/// Joins the mirrored clauses with operator code 545 where _102128 used 544, giving
			/// ((_102137 op2081 null) op545 (_102148 op2080 TestIds 1)) op545 (_102159 op2080 2),
			/// and hands it to the second dropdown.
			/// </summary>
			internal void Part168()
			{
				_102182 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_102185, (IxmeRa.Stdlib.Expression)_102191);
				_102200 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)2);
				_102197 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_102159, (IxmeRa.Stdlib.Expression)_102200);
				_102179 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_102182, (IxmeRa.Stdlib.Expression)_102197);
				// The constants are built twice rather than shared, so editing a clause of one
				// expression without the matching change in the other breaks the pairing between
				// _102128 and _102179.
				_102176 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100712, (IxmeRa.Stdlib.Expression)_102179, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102167, (IxmeRa.Stdlib.Expression)_102172);
			}

			/// <summary>
			/// Groups the two dropdowns under v186, then builds _102205 and a separator for the
			/// layout assembled in Part171.
			/// </summary>
			internal void Part169()
			{
				var v186 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100708, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102112);
				v186._ChildElements = new IxmeRa.UI.Windows.Element[]{_102125, _102176};
				_102123 = v186;
				// _102208 is used twice: as the left operand of _102205 and as the binding of
				// dropdown _102243 in Part171.
				_102208 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102112, _102210);
				_102213 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.ParameterEstimateTask.ComputationMethods)0);
				// The layout that uses this condition is shown for every ComputationMethods value
				// but the one shown here as the cast 0.
				_102205 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102112, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_102208, (IxmeRa.Stdlib.Expression)_102213);
				_102215 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100716, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Builds a numeric edit and the bindings for the dropdown placed beside it in Part171.
			/// </summary>
			internal void Part170()
			{
				_102222 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102112, _102224);
				_102219 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100720, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102222, (IxmeRa.Stdlib.Expression)null);
				// Same pattern as _102077 in Part161: member _101539 chained off the numeric
				// edit's binding _102222; Part171 passes it as second argument to both dropdown
				// _102226 and layout v188.
				_102229 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102222, _101539);
				_102232 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102112, _102234);
				_102237 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102112, _102239);
			}

			/// <summary>
			/// Assembles v189 = [separator _102215, horizontal row _102217 of numeric edit and
			/// dropdown, vertical layout _102241 holding dropdown _102243], with _102205 as v189's
			/// second argument.
			/// </summary>
			internal void Part171()
			{
				_102226 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100724, (IxmeRa.Stdlib.Expression)_102229, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102232, (IxmeRa.Stdlib.Expression)_102237);
				var v187 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100718, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102112);
				v187._ChildElements = new IxmeRa.UI.Windows.Element[]{_102219, _102226};
				_102217 = v187;
				// This dropdown binds _102208, the same property whose comparison with
				// ComputationMethods 0 forms _102205 for the enclosing layout v189.
				_102243 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100730, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102208, (IxmeRa.Stdlib.Expression)null);
				var v188 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100728, (IxmeRa.Stdlib.Expression)_102229, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102112);
				v188._ChildElements = new IxmeRa.UI.Windows.Element[]{_102243};
				_102241 = v188;
				var v189 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100714, (IxmeRa.Stdlib.Expression)_102205, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102112);
				v189._ChildElements = new IxmeRa.UI.Windows.Element[]{_102215, _102217, _102241};
				_102202 = v189;
			}

			/// <summary>
			/// Completes the first vertical layout of the second panel and starts the check box and
			/// model-type dropdowns that Part177 groups.
			/// </summary>
			internal void Part172()
			{
				var v190 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100698, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102112);
				// _102109 holds dropdown _102116 and the layouts from Part169 and Part171; it
				// becomes the first child of panel _102102.
				v190._ChildElements = new IxmeRa.UI.Windows.Element[]{_102116, _102123, _102202};
				_102109 = v190;
				_102245 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_100746, (IxmeRa.Stdlib.Expression)null);
				// The check box binds _102137 itself, the expression that the bindings of Part173
				// to Part177 chain from.
				_102247 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_100748, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_102137);
				_102257 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController.ModelTypes)2);
				// Compares _100959 with ModelTypes cast from 2; Part173 builds the same comparison
				// against ModelTypes 1 for a second dropdown.
				_102254 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102137, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_100959, (IxmeRa.Stdlib.Expression)_102257);
			}

			internal void Part173()
			{
				// _102251 and _102259 both bind _102148 and differ only in definition and in which
				// ModelTypes value their second-argument expression compares against.
				_102251 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100754, (IxmeRa.Stdlib.Expression)_102254, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102148, (IxmeRa.Stdlib.Expression)null);
				_102265 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController.ModelTypes)1);
				_102262 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102137, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_100959, (IxmeRa.Stdlib.Expression)_102265);
				_102259 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100766, (IxmeRa.Stdlib.Expression)_102262, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102148, (IxmeRa.Stdlib.Expression)null);
				_102270 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102137, _102272);
			}

			/// <summary>
			/// Builds a dropdown over two bindings chained from _102137, plus the expression and
			/// first binding for the numeric rows of Part175 and Part176.
			/// </summary>
			internal void Part174()
			{
				_102275 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102137, _102277);
				_102267 = new IxmeRa.UI.Windows.Elements.DropdownElement(_100778, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102270, (IxmeRa.Stdlib.Expression)_102275);
				_102289 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)2);
				// _102286 compares _102159 with 2; Part176 builds _102308 comparing the same
				// property with 1, and each is passed to one numeric row.
				_102286 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102137, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_102159, (IxmeRa.Stdlib.Expression)_102289);
				_102292 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102137, _102294);
			}

			/// <summary>
			/// Row _102281 holds two numeric edits bound to _102292 and _102299, both with _102286
			/// as second argument.
			/// </summary>
			internal void Part175()
			{
				_102283 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100786, (IxmeRa.Stdlib.Expression)_102286, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102292, (IxmeRa.Stdlib.Expression)null);
				_102299 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102137, _102301);
				_102296 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100790, (IxmeRa.Stdlib.Expression)_102286, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102299, (IxmeRa.Stdlib.Expression)null);
				var v191 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100784, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102137);
				v191._ChildElements = new IxmeRa.UI.Windows.Element[]{_102283, _102296};
				_102281 = v191;
				_102311 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)1);
			}

			/// <summary>
			/// Row _102303 repeats row _102281's bindings _102292 and _102299 with _102308 as
			/// second argument and new definitions, so both rows edit the same two properties.
			/// </summary>
			internal void Part176()
			{
				_102308 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_102137, (IxmeRa.Stdlib.Expression.Operators)2080, (IxmeRa.Stdlib.Expression)_102159, (IxmeRa.Stdlib.Expression)_102311);
				_102305 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100796, (IxmeRa.Stdlib.Expression)_102308, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102292, (IxmeRa.Stdlib.Expression)null);
				_102313 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100800, (IxmeRa.Stdlib.Expression)_102308, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102299, (IxmeRa.Stdlib.Expression)null);
				var v192 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100794, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102137);
				v192._ChildElements = new IxmeRa.UI.Windows.Element[]{_102305, _102313};
				_102303 = v192;
				_102318 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_102137, _102320);
			}

			/// <summary>
			/// Closes the second panel: v193 = [_102281, _102303, _102315]; v194 = [_102251,
			/// _102259, _102267, v193]; panel _102102 = [_102109, separator _102245, check box
			/// _102247, v194].
			/// </summary>
			internal void Part177()
			{
				_102315 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_100804, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102318, (IxmeRa.Stdlib.Expression)null);
				var v193 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100782, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102137);
				v193._ChildElements = new IxmeRa.UI.Windows.Element[]{_102281, _102303, _102315};
				_102279 = v193;
				var v194 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100752, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102137);
				v194._ChildElements = new IxmeRa.UI.Windows.Element[]{_102251, _102259, _102267, _102279};
				_102249 = v194;
				// The panel's last argument is _102105, the root that _102112 and _102137 chain
				// from, where the first panel passed _101924.
				var v195 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_100696, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_102105);
				v195._ChildElements = new IxmeRa.UI.Windows.Element[]{_102109, _102245, _102247, _102249};
				_102102 = v195;
				// Must run last, since it reads _101921 from Part163 and _102102 from the line
				// above; the array fixes the six panels in this order.
				_100000 = new IxmeRa.UI.Windows.UIContainer(_100002, _100808, new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement[]{_101204, _101468, _101606, _101764, _101921, _102102}, (IxmeRa.Stdlib.Expression)_100811);
			}

			/// <summary>
			/// The runtime runs this once before the type is first used, so the reflection fields
			/// are set before any instance part reads them.
			/// </summary>
			static DiagnosticPerformanceAnalysisControllerUIBuilder()
			{
				InitialiseStatics();
			}

			/// <summary>
			/// Lookups match on the exact member names in these strings, so renaming a controller
			/// member needs the matching string changed here.
			/// </summary>
			private static void InitialiseStatics_0_0()
			{
				_100826 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "ModelName");
				_100837 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "SelectY", (System.Type[])null);
				_100857 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "SelectPairedYs", (System.Type[])null);
				_100868 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "SelectIndependentYs", (System.Type[])null);
				_100901 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "ShowFrequencyApplies");
			}

			private static void InitialiseStatics_0_1()
			{
				_100906 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "ShowFrequency");
				_100915 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "TrueState");
				// The only field lookup in these groups, and on AllowedMeasurementScales rather
				// than on the controller.
				_100923 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Categorical");
				_100928 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "Variables");
				_100941 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "TrueStatePositiveGroup");
			}

			private static void InitialiseStatics_0_2()
			{
				_100946 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "AvailableTrueStateGroups");
				_100961 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "ModelType");
				_100969 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "Ys");
				_100977 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "_analysis");
				// Switches to the nested Analysis type declared inside the controller.
				_100979 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController.Analysis), "AllowedYMeasurementScale");
			}

			private static void InitialiseStatics_0_3()
			{
				_101018 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "Y");
				// From here the lookups target QualitativeAnalysis rather than the controller.
				_101027 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis), "YCutOffCriteria");
				_101040 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis), "YCutOffCriteria");
				_101054 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis), "YPositiveGroup");
				_101059 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis), "AvailableYGroups");
			}
		}
	}
}
