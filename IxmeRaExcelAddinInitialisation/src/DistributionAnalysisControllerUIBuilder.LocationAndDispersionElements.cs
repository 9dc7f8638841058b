/*
 * Builds part of a form as a tree of objects. Each Part method chains property, method and
 * operator expressions, creates edit, dropdown, checkbox, button and separator elements bound to
 * them, and nests those in horizontal or vertical layouts and collapsible panels. Every result is
 * stored in a builder field. Later methods read fields that earlier ones assign, so each method
 * must run after the ones it depends on; ascending order meets this here (Part175 reads _122157
 * from Part174, and Part184 onward reads _122285 from Part183). Each layout gets its children by
 * assigning its _ChildElements array after construction.
 */
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{

    public partial class Initialisation : IInitialisation
    {
		private sealed partial class DistributionAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Finishes a horizontal row of two numeric editors, _122140 and _122147, under the
			/// context _121644. _122140 binds through _122143, which must already be assigned. The
			/// row is stored in _122133, and _122157 is prepared here for the third editor that
			/// Part175 creates.
			/// </summary>
			internal void Part174()
			{
				_122140 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120710, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122143, (IxmeRa.Stdlib.Expression)null);
				_122150 = new IxmeRa.Stdlib.PropertyExpression(_121644, _122152);
				_122147 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120714, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122150, (IxmeRa.Stdlib.Expression)null);
				// Unlike most layouts in this file, this row receives an expression, _122136, as
				// its second constructor argument where the others pass null.
				IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_120708, _122136, (IxmeRa.Stdlib.Expression)null, _121644);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122140, _122147};
				_122133 = layout;
				_122157 = new IxmeRa.Stdlib.PropertyExpression(_121644, _122159);
			}

			/// <summary>
			/// Closes two nested vertical layouts. _122124 holds _122126, the row _122133 and the
			/// editor _122154, and is then itself the last child of _122103.
			/// </summary>
			internal void Part175()
			{
				_122154 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120718, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122157, (IxmeRa.Stdlib.Expression)null);
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120702, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _121644);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122126, _122133, _122154};
				_122124 = layout;
				// The local variable is reused for the outer layout, so _122124 has to be stored
				// before this reassignment or the inner layout would be lost.
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120676, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _121644);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122105, _122112, _122124};
				_122103 = layout;
				_122161 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120722, (IxmeRa.Stdlib.Expression)null);
				// _122166 is built on _121633 rather than _121644, which prepares the switch of
				// context used by the final section in Part176.
				_122166 = new IxmeRa.Stdlib.PropertyExpression(_121633, _122168);
			}

			/// <summary>
			/// Builds the last section and closes the collapsible panel _122026 over context
			/// _121633. Its six children are passed in one array, and _122028, _122093 and _122095
			/// come from fields assigned before this method runs.
			/// </summary>
			internal void Part176()
			{
				_122175 = new IxmeRa.Stdlib.PropertyExpression(_121633, _122177);
				_122172 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120728, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122175, (IxmeRa.Stdlib.Expression)null);
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120726, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _121633);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122172};
				_122170 = layout;
				// The outer layout takes _122166 as its second argument and wraps only the
				// single-child layout _122170.
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120724, _122166, (IxmeRa.Stdlib.Expression)null, _121633);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122170};
				_122163 = layout;
				IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_120614, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _121633);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122028, _122093, _122095, _122103, _122161, _122163};
				_122026 = panel;
			}

			/// <summary>
			/// Starts a second expression chain. _122182 is built from _121201, _122189 from
			/// _122182, and _122196 from _122189, each level applying one member reference to the
			/// previous expression.
			/// </summary>
			internal void Part177()
			{
				_122182 = new IxmeRa.Stdlib.PropertyExpression(_121201, _122184);
				_122189 = new IxmeRa.Stdlib.PropertyExpression(_122182, _122191);
				_122196 = new IxmeRa.Stdlib.PropertyExpression(_122189, _122198);
				// _122196 is passed again to a second dropdown in Part179, so both dropdowns are
				// bound to the same expression.
				_122193 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120736, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122196, (IxmeRa.Stdlib.Expression)null);
				_122200 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120748, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// _122207 binds the numeric editor _122204, and _122214 applies the member reference
			/// _122058 on top of it. Part179 later hands _122214 to both the dropdown _122211 and
			/// the layout _122226.
			/// </summary>
			internal void Part178()
			{
				_122207 = new IxmeRa.Stdlib.PropertyExpression(_122189, _122209);
				_122204 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120752, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122207, (IxmeRa.Stdlib.Expression)null);
				_122214 = new IxmeRa.Stdlib.PropertyExpression(_122207, _122058);
				// _122217 and _122222 share the parent _122189 and are passed together as the
				// fourth and fifth arguments of the dropdown built in Part179.
				_122217 = new IxmeRa.Stdlib.PropertyExpression(_122189, _122219);
				_122222 = new IxmeRa.Stdlib.PropertyExpression(_122189, _122224);
			}

			/// <summary>
			/// Assembles the sections under _122189. The row _122202 pairs the numeric editor with
			/// its dropdown, _122226 wraps the second dropdown bound to _122196, and _122186
			/// collects the first dropdown, a separator, the row and _122226 in that order.
			/// </summary>
			internal void Part179()
			{
				// This is the only dropdown in the file that receives both a second argument and a
				// fifth argument.
				_122211 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120756, _122214, (IxmeRa.Stdlib.Expression)null, _122217, _122222);
				IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement rowLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_120750, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122189);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)rowLayout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122204, _122211};
				_122202 = rowLayout;
				_122228 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120762, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122196, (IxmeRa.Stdlib.Expression)null);
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120760, _122214, (IxmeRa.Stdlib.Expression)null, _122189);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122228};
				_122226 = layout;
				layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120734, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122189);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122193, _122200, _122202, _122226};
				_122186 = layout;
			}

			internal void Part180()
			{
				_122230 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120774, (IxmeRa.Stdlib.Expression)null);
				// _122238 is a value expression that holds null and has no declared type; it
				// serves as the right operand of the comparison below.
				_122238 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
				// _122235 compares _122189 with that null value using NotEqual, with _122182 as
				// context, so its result depends on whether _122189 yields a value. The checkbox
				// receives it as its second argument.
				_122235 = new IxmeRa.Stdlib.BinaryOperatorExpression(_122182, IxmeRa.Stdlib.Expression.Operators.NotEqual, _122189, _122238);
				_122241 = new IxmeRa.Stdlib.PropertyExpression(_122182, _122243);
				_122232 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120776, _122235, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122241);
			}

			/// <summary>
			/// Both dropdowns read sub-members of _122241, the value that the checkbox _122232
			/// binds to; _122254 also receives _122262 as a fifth argument.
			/// </summary>
			internal void Part181()
			{
				_122250 = new IxmeRa.Stdlib.PropertyExpression(_122241, _122252);
				_122247 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120780, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122250, (IxmeRa.Stdlib.Expression)null);
				_122257 = new IxmeRa.Stdlib.PropertyExpression(_122241, _122259);
				_122262 = new IxmeRa.Stdlib.PropertyExpression(_122241, _122264);
				_122254 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120788, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122257, _122262);
			}

			/// <summary>
			/// Groups two numeric editors, bound to further members of _122241, into the vertical
			/// layout _122266, which Part183 places after the two dropdowns.
			/// </summary>
			internal void Part182()
			{
				_122271 = new IxmeRa.Stdlib.PropertyExpression(_122241, _122273);
				_122268 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120794, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122271, (IxmeRa.Stdlib.Expression)null);
				_122278 = new IxmeRa.Stdlib.PropertyExpression(_122241, _122280);
				_122275 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120798, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122278, (IxmeRa.Stdlib.Expression)null);
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120792, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122241);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122268, _122275};
				_122266 = layout;
			}

			/// <summary>
			/// Closes the second collapsible panel _122179 over _122182 with four children in
			/// order: layout _122186, separator _122230, checkbox _122232 and layout _122245. It
			/// then starts the chain for the categorical section.
			/// </summary>
			internal void Part183()
			{
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120778, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122241);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122247, _122254, _122266};
				_122245 = layout;
				IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_120732, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122182);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122186, _122230, _122232, _122245};
				_122179 = panel;
				// The member AnalysisCategorical is looked up by name on _121082, with
				// CategoricalAnalysis given as its type. Everything bound through _122285 for the
				// rest of this file depends on this lookup.
				_122288 = new IxmeRa.Stdlib.DynamicMemberExpression(_121082, "AnalysisCategorical", typeof(IxmeRa.Analyses.Distribution.Tasks.CategoricalAnalysis));
				_122285 = new IxmeRa.Stdlib.PropertyExpression(_122288, _122290);
				_122297 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122299);
			}

			/// <summary>
			/// The button _122303 receives _122297, the same expression the checkbox _122294 binds
			/// to, as its third argument, and _122306 as its method expression. The checkbox and
			/// the button's row are then placed in a left-right aligned layout.
			/// </summary>
			internal void Part184()
			{
				_122294 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120808, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122297);
				_122306 = new IxmeRa.Stdlib.MethodExpression(_122285, _122308);
				_122303 = new IxmeRa.UI.Windows.Elements.ButtonElement(_120814, (IxmeRa.Stdlib.Expression)null, _122297, _122306, (object)null, (IxmeRa.Stdlib.Expression)null);
				IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement buttonLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_120812, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122285);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)buttonLayout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122303};
				_122301 = buttonLayout;
				IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement rowLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement(_120806, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122285);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)rowLayout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122294, _122301};
				_122292 = rowLayout;
			}

			internal void Part185()
			{
				_122316 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122318);
				// _122313 combines _122297 and _122316 with Or, evaluated against _122285. Part187
				// passes the combined expression to the layout _122310, and Part188 passes _122316
				// alone to a button.
				_122313 = new IxmeRa.Stdlib.BinaryOperatorExpression(_122285, IxmeRa.Stdlib.Expression.Operators.Or, _122297, _122316);
				_122323 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122325);
				_122320 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120818, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122323);
				_122330 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122332);
			}

			/// <summary>
			/// Creates further children for _122310: a checkbox bound to _122330, a separator, and
			/// a dropdown bound to _122339. _122346 is prepared for the first checkbox that Part187
			/// creates.
			/// </summary>
			internal void Part186()
			{
				_122327 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120822, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122330);
				_122334 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120826, (IxmeRa.Stdlib.Expression)null);
				_122339 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122341);
				_122336 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120828, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122339, (IxmeRa.Stdlib.Expression)null);
				_122346 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122348);
			}

			/// <summary>
			/// Completes _122310 with six children in a fixed order. The Or expression goes to the
			/// layout as its second argument rather than to each child.
			/// </summary>
			internal void Part187()
			{
				_122343 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120840, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122346);
				_122353 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122355);
				_122350 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120844, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122353);
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120816, _122313, (IxmeRa.Stdlib.Expression)null, _122285);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122320, _122327, _122334, _122336, _122343, _122350};
				_122310 = layout;
				_122357 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120848, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// A right-aligned layout holds the single button _122363, which gets _122316 as its
			/// second argument and _122366 as its method expression; that layout is in turn wrapped
			/// in its own vertical layout, _122359.
			/// </summary>
			internal void Part188()
			{
				_122366 = new IxmeRa.Stdlib.MethodExpression(_122285, _122368);
				_122363 = new IxmeRa.UI.Windows.Elements.ButtonElement(_120854, _122316, (IxmeRa.Stdlib.Expression)null, _122366, (object)null, (IxmeRa.Stdlib.Expression)null);
				IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement buttonLayout = new IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement(_120852, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122285);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)buttonLayout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122363};
				_122361 = buttonLayout;
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120850, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122285);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122361};
				_122359 = layout;
				_122370 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120856, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Wraps one dropdown in _122372 and prepares _122386, the method expression that the
			/// checkbox in Part190 receives.
			/// </summary>
			internal void Part189()
			{
				_122377 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122379);
				_122374 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120860, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122377, (IxmeRa.Stdlib.Expression)null);
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120858, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122285);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122374};
				_122372 = layout;
				_122381 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120876, (IxmeRa.Stdlib.Expression)null);
				_122386 = new IxmeRa.Stdlib.MethodExpression(_122285, _122388);
			}

			/// <summary>
			/// _122383 is one of only two checkboxes in this file given a method expression as well
			/// as a binding. Its bound value _122391 is the parent of the dropdowns and checkboxes
			/// built in Part191 and Part192.
			/// </summary>
			internal void Part190()
			{
				_122391 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122393);
				_122383 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120878, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122386, _122391);
				_122400 = new IxmeRa.Stdlib.PropertyExpression(_122391, _122402);
				_122397 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120884, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122400, (IxmeRa.Stdlib.Expression)null);
				_122407 = new IxmeRa.Stdlib.PropertyExpression(_122391, _122409);
			}

			internal void Part191()
			{
				_122404 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120900, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122407, (IxmeRa.Stdlib.Expression)null);
				// _122414 and _122421 are further members of _122391. The member reference _122423
				// is applied again to _122444 in Part194.
				_122414 = new IxmeRa.Stdlib.PropertyExpression(_122391, _122416);
				_122411 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120908, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122414);
				_122421 = new IxmeRa.Stdlib.PropertyExpression(_122391, _122423);
				_122418 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120912, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122421);
			}

			/// <summary>
			/// Closes _122395 under _122391 with six children in this order: two dropdowns, two
			/// checkboxes, a separator and one more checkbox. It then creates the separator
			/// _122434.
			/// </summary>
			internal void Part192()
			{
				_122425 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120916, (IxmeRa.Stdlib.Expression)null);
				_122430 = new IxmeRa.Stdlib.PropertyExpression(_122391, _122432);
				_122427 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120918, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, _122430);
				IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_120882, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122391);
				((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = new IxmeRa.UI.Windows.Element[]{_122397, _122404, _122411, _122418, _122425, _122427};
				_122395 = layout;
				_122434 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120922, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Repeats the pattern of Part190 for a second checkbox. _122436 binds to _122444 and
			/// gets the method expression _122439, and the member reference _122402 is applied
			/// again, to _122444, so _122450 reads through the same reference that _122397 uses on
			/// _122391.
			/// </summary>
			internal void Part193()
			{
				_122439 = new IxmeRa.Stdlib.MethodExpression(_122285, _122441);
				_122444 = new IxmeRa.Stdlib.PropertyExpression(_122285, _122446);
				_122436 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_120924, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122439, _122444);
				_122453 = new IxmeRa.Stdlib.PropertyExpression(_122444, _122402);
				_122450 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120930, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122453, (IxmeRa.Stdlib.Expression)null);
			}

			/// <summary>
			/// Continues that pattern, applying _122409 and _122423 to _122444 as Part190 and
			/// Part191 applied them to _122391.
			/// </summary>
			internal void Part194()
			{
				_122458 = new IxmeRa.Stdlib.PropertyExpression(_122444, _122409);
				_122455 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120942, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _122458, (IxmeRa.Stdlib.Expression)null);
				// This value expression has no parent and carries the Pie style value itself,
				// whereas _122238 carries null.
				_122466 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.FrequencyPlotTask.Styles.Pie);
				// _122463 tests whether the value bound to the dropdown _122455 equals the Pie
				// style, with _122444 as context.
				_122463 = new IxmeRa.Stdlib.BinaryOperatorExpression(_122444, IxmeRa.Stdlib.Expression.Operators.Equal, _122458, _122466);
				_122469 = new IxmeRa.Stdlib.PropertyExpression(_122444, _122423);
			}
		}
    }
}
