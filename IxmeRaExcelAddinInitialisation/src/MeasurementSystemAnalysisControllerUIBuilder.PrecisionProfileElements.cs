/*
 * Builds part of a UI element tree in fixed-order steps. Checkbox, dropdown, numeric-edit,
 * separator and grid elements are created with expression objects as arguments, grouped into
 * horizontal and vertical layouts, and finally gathered into a collapsible panel. The expressions
 * are property reads, constant values and Equal, NotEqual, Or and And comparisons, and many
 * elements share the same expression objects. Each Part method stores its results in builder
 * fields, and many later Part methods read those fields, so the methods must run in ascending
 * order.
 */
using System;
using IxmeRa.Analyses.MSA;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using ProfileTask = IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask;

namespace IxmeRa.ExcelAddin.Initialisation
{
	using XML = IxmeRa.UI.Windows.XML;
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Reads fields this step does not assign, such as _92050, _91762, _92111, _92082 and
			/// _92089, so those must already hold their expressions. _92108 compares _91762 with
			/// _92111, and Part179 reuses it as the condition of another row.
			/// </summary>
			internal void Part175()
			{
				_92108 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.Equal, (Expression)_91762, (Expression)_92111);
				_92113 = new CheckBoxElement(_90508, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92082);
				_92115 = new CheckBoxElement(_90510, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92089);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder horizontalTarget = this;
				// The array initializer copies the field values as they are now, so _92113 and
				// _92115 must be assigned above. A child created later would appear here as null,
				// and the same holds for every layout in these steps.
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90506, (Expression)_92108, (Expression)null, (Expression)_92050);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92113,
					_92115
				};
				horizontalTarget._92105 = horizontalLayout;
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder verticalTarget = this;
				// _92071 and _92093 must already be set. _92105 was just built, so this row
				// becomes the third child of _92063, which Part181 places inside _92047.
				VerticalLayoutElement verticalLayout = new VerticalLayoutElement((XML.Elements.LayoutDefinition)_90492, (Expression)_92066, (Expression)null, (Expression)_92050);
				((LayoutElement)verticalLayout)._ChildElements = new Element[]
				{
					_92071,
					_92093,
					_92105
				};
				verticalTarget._92063 = verticalLayout;
			}

			internal void Part176()
			{
				// _92120 ends up as (_91188 == Crossed) Or (_91188 == Nested). If _91188 yields
				// Nested, the first test is false and the second true, so the Or is true. Part177
				// uses the two halves separately, and Part179 uses the whole test as the condition
				// of _92117.
				_92126 = new ValueExpression((Expression)null, (object)MeasurementSystemAnalysisController.ModelTypes.Crossed);
				_92123 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.Equal, (Expression)_91188, (Expression)_92126);
				_92132 = new ValueExpression((Expression)null, (object)MeasurementSystemAnalysisController.ModelTypes.Nested);
				_92129 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.Equal, (Expression)_91188, (Expression)_92132);
				_92120 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.Or, (Expression)_92123, (Expression)_92129);
			}

			internal void Part177()
			{
				// _92141 is created here and shared by the middle checkbox of this row and the
				// next two rows. _92145 gets the Crossed test from Part176 as its second argument,
				// and _92147 gets the Nested test.
				_92136 = new CheckBoxElement(_90516, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92082);
				_92141 = new PropertyExpression((Expression)_92050, _92143);
				_92138 = new CheckBoxElement(_90518, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92141);
				_92145 = new CheckBoxElement(_90520, (Expression)_92123, (Expression)null, (MethodExpression)null, (Expression)_92089);
				_92147 = new CheckBoxElement(_90522, (Expression)_92129, (Expression)null, (MethodExpression)null, (Expression)_92089);
			}

			internal void Part178()
			{
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder firstTarget = this;
				// Needs all four checkboxes from Part177. In this row and the next two, the
				// checkboxes reuse _92082, _92141 and _92089 as their last argument, in the same
				// column order.
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90514, (Expression)_92074, (Expression)null, (Expression)_92050);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92136,
					_92138,
					_92145,
					_92147
				};
				firstTarget._92134 = horizontalLayout;
				_92151 = new CheckBoxElement(_90526, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92082);
				_92153 = new CheckBoxElement(_90528, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92141);
				_92155 = new CheckBoxElement(_90530, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92089);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder secondTarget = this;
				horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90524, (Expression)_92096, (Expression)null, (Expression)_92050);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92151,
					_92153,
					_92155
				};
				secondTarget._92149 = horizontalLayout;
			}

			internal void Part179()
			{
				_92159 = new CheckBoxElement(_90534, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92082);
				_92161 = new CheckBoxElement(_90536, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92141);
				_92163 = new CheckBoxElement(_90538, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92089);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder horizontalTarget = this;
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90532, (Expression)_92108, (Expression)null, (Expression)_92050);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92159,
					_92161,
					_92163
				};
				horizontalTarget._92157 = horizontalLayout;
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder verticalTarget = this;
				// Needs _92134 and _92149 from Part178. Its condition, _92120, comes from Part176.
				VerticalLayoutElement verticalLayout = new VerticalLayoutElement((XML.Elements.LayoutDefinition)_90512, (Expression)_92120, (Expression)null, (Expression)_92050);
				((LayoutElement)verticalLayout)._ChildElements = new Element[]
				{
					_92134,
					_92149,
					_92157
				};
				verticalTarget._92117 = verticalLayout;
			}

			internal void Part180()
			{
				_92165 = new SeparatorElement(_90540, (Expression)null);
				// _92180, a property of _92043, becomes the base for Parts 182 to 189. Each
				// expression and layout in that group takes it as its first or last argument, the
				// way the earlier rows took _92050.
				_92170 = new PropertyExpression((Expression)_92050, _92172);
				_92167 = new CheckBoxElement(_90542, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92170);
				_92180 = new PropertyExpression((Expression)_92043, _92182);
				// This ValueExpression is built with a null Type. Part181 uses it as the right
				// side of the NotEqual test against _92180.
				_92185 = new ValueExpression((Expression)null, (Type)null);
			}

			internal void Part181()
			{
				// _92174 gets this NotEqual test as its second argument and a property of _92180
				// as its value, so both its condition and its value depend on _92180.
				_92177 = new BinaryOperatorExpression((Expression)_92050, Expression.Operators.NotEqual, (Expression)_92180, (Expression)_92185);
				_92188 = new PropertyExpression((Expression)_92180, _92190);
				_92174 = new CheckBoxElement(_90546, (Expression)_92177, (Expression)null, (MethodExpression)null, (Expression)_92188);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				// Collects the results of Parts 175 to 181 under _92047, and _92054 and _92061
				// must already be set. Part190 nests _92047 and the separator _92192 inside the
				// panel.
				VerticalLayoutElement verticalLayout = new VerticalLayoutElement((XML.Elements.LayoutDefinition)_90468, (Expression)null, (Expression)null, (Expression)_92050);
				((LayoutElement)verticalLayout)._ChildElements = new Element[]
				{
					_92054,
					_92061,
					_92063,
					_92117,
					_92165,
					_92167,
					_92174
				};
				target._92047 = verticalLayout;
				_92192 = new SeparatorElement(_90550, (Expression)null);
			}

			internal void Part182()
			{
				_92194 = new CheckBoxElement(_90552, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92180);
				_92201 = new PropertyExpression((Expression)_92180, _92203);
				// _92201 is the fit-type value passed to this dropdown. Part182 and Part183
				// compare it with Exponential, Power and Polynomial.
				_92198 = new DropdownElement(_90558, (Expression)null, (Expression)null, (Expression)_92201, (Expression)null);
				_92217 = new ValueExpression((Expression)null, (object)ProfileTask.FitTask.Types.Exponential);
				_92214 = new BinaryOperatorExpression((Expression)_92180, Expression.Operators.Equal, (Expression)_92201, (Expression)_92217);
			}

			internal void Part183()
			{
				_92223 = new ValueExpression((Expression)null, (object)ProfileTask.FitTask.Types.Power);
				_92220 = new BinaryOperatorExpression((Expression)_92180, Expression.Operators.Equal, (Expression)_92201, (Expression)_92223);
				// _92211 is (fit == Exponential) Or (fit == Power). Part184 adds the Polynomial
				// test, giving ((Exponential Or Power) Or Polynomial) in _92208. For a Power fit,
				// false Or true gives true, and true Or false stays true.
				_92211 = new BinaryOperatorExpression((Expression)_92180, Expression.Operators.Or, (Expression)_92214, (Expression)_92220);
				_92229 = new ValueExpression((Expression)null, (object)ProfileTask.FitTask.Types.Polynomial);
				_92226 = new BinaryOperatorExpression((Expression)_92180, Expression.Operators.Equal, (Expression)_92201, (Expression)_92229);
			}

			internal void Part184()
			{
				_92208 = new BinaryOperatorExpression((Expression)_92180, Expression.Operators.Or, (Expression)_92211, (Expression)_92226);
				_92232 = new PropertyExpression((Expression)_92180, _92234);
				_92205 = new CheckBoxElement(_90590, (Expression)_92208, (Expression)null, (MethodExpression)null, (Expression)_92232);
				// _92239 needs both _92232, the same value passed to checkbox _92205, and a fit
				// type among the three. _92205 itself takes only the fit test as its second
				// argument.
				_92239 = new BinaryOperatorExpression((Expression)_92180, Expression.Operators.And, (Expression)_92232, (Expression)_92208);
				_92244 = new PropertyExpression((Expression)_92180, _92246);
			}

			internal void Part185()
			{
				_92241 = new EditNumericElement(_90596, (Expression)null, (Expression)null, (Expression)_92244, (Expression)null);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90594, (Expression)_92239, (Expression)null, (Expression)_92180);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92241
				};
				target._92236 = horizontalLayout;
				// _92251 narrows the test to Polynomial alone. With a Power fit, _92226 is false,
				// so this And is false even when _92232 is true, while _92239 is true for the same
				// inputs.
				_92251 = new BinaryOperatorExpression((Expression)_92180, Expression.Operators.And, (Expression)_92232, (Expression)_92226);
				_92256 = new PropertyExpression((Expression)_92180, _92258);
				_92253 = new EditNumericElement(_90600, (Expression)null, (Expression)null, (Expression)_92256, (Expression)null);
			}

			internal void Part186()
			{
				_92263 = new PropertyExpression((Expression)_92180, _92265);
				_92260 = new EditNumericElement(_90604, (Expression)null, (Expression)null, (Expression)_92263, (Expression)null);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90598, (Expression)_92251, (Expression)null, (Expression)_92180);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92253,
					_92260
				};
				target._92248 = horizontalLayout;
				_92272 = new PropertyExpression((Expression)_92180, _92274);
				// _92269 takes _92251 as its own second argument, and Part187 gives _92251 to the
				// row that holds it as well, so both levels carry the same test.
				_92269 = new EditNumericElement(_90610, (Expression)_92251, (Expression)null, (Expression)_92272, (Expression)null);
			}

			internal void Part187()
			{
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90608, (Expression)_92251, (Expression)null, (Expression)_92180);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92269
				};
				target._92267 = horizontalLayout;
				_92276 = new SeparatorElement(_90614, (Expression)null);
				_92283 = new PropertyExpression((Expression)_92180, _92285);
				_92280 = new CheckBoxElement(_90618, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92283);
				_92290 = new PropertyExpression((Expression)_92180, _92292);
			}

			internal void Part188()
			{
				// The numeric field's second argument is _92283, the same value checkbox _92280
				// receives, which ties the two elements in this row together.
				_92287 = new EditNumericElement(_90622, (Expression)_92283, (Expression)null, (Expression)_92290, (Expression)null);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90616, (Expression)null, (Expression)null, (Expression)_92180);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92280,
					_92287
				};
				target._92278 = horizontalLayout;
				_92294 = new SeparatorElement(_90624, (Expression)null);
				_92299 = new PropertyExpression((Expression)_92180, _92301);
				_92296 = new CheckBoxElement(_90626, (Expression)null, (Expression)null, (MethodExpression)null, (Expression)_92299);
			}

			internal void Part189()
			{
				_92306 = new PropertyExpression((Expression)_92180, _92308);
				_92310 = new GridElement.ColumnDefinition((XML.Elements.GridDefinition.GridColumnDefinition)_90632, (Expression)null, (Expression)null);
				_92312 = new GridElement.ColumnDefinition((XML.Elements.GridDefinition.GridColumnDefinition)_90634, (Expression)null, (Expression)null);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder gridTarget = this;
				// The grid's second argument is _92299, the value given to checkbox _92296, and
				// its fourth is _92306. Its columns are set after construction from the two
				// definitions above.
				GridElement grid = new GridElement(_90630, (Expression)_92299, (Expression)null, (Expression)_92306, (Expression)null, (Expression)null, (MethodExpression)null, (MethodExpression)null, (MethodExpression)null, (Expression)null);
				grid.Columns = new GridElement.ColumnDefinition[]
				{
					_92310,
					_92312
				};
				gridTarget._92303 = grid;
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder verticalTarget = this;
				// Lists the ten fit-section elements from Parts 182 to 189 in this order:
				// dropdown, checkbox, three conditional rows, separator, checkbox row, separator,
				// checkbox and grid.
				VerticalLayoutElement verticalLayout = new VerticalLayoutElement((XML.Elements.LayoutDefinition)_90556, (Expression)null, (Expression)null, (Expression)_92180);
				((LayoutElement)verticalLayout)._ChildElements = new Element[]
				{
					_92198,
					_92205,
					_92236,
					_92248,
					_92267,
					_92276,
					_92278,
					_92294,
					_92296,
					_92303
				};
				verticalTarget._92196 = verticalLayout;
			}

			internal void Part190()
			{
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				// The panel takes _92043 as its last argument and collects _92047, _92192, _92194
				// and _92196, so all four must be set before this step.
				CollapsiblePanelElement panel = new CollapsiblePanelElement((XML.Elements.LayoutDefinition)_90466, (Expression)null, (Expression)null, (Expression)_92043);
				((LayoutElement)panel)._ChildElements = new Element[]
				{
					_92047,
					_92192,
					_92194,
					_92196
				};
				target._92040 = panel;
				// Builds a three-level property chain from _91385: _92317, then _92324, then
				// _92331. Parts 191 to 193 use _92324 as the base of their expressions and the
				// last argument of their layouts, and Part193 reads _92317 again for _92382.
				_92317 = new PropertyExpression((Expression)_91385, _92319);
				_92324 = new PropertyExpression((Expression)_92317, _92326);
				_92331 = new PropertyExpression((Expression)_92324, _92333);
				_92328 = new DropdownElement(_90642, (Expression)null, (Expression)null, (Expression)_92331, (Expression)null);
			}

			internal void Part191()
			{
				_92335 = new SeparatorElement(_90650, (Expression)null);
				_92342 = new PropertyExpression((Expression)_92324, _92344);
				_92339 = new EditNumericElement(_90654, (Expression)null, (Expression)null, (Expression)_92342, (Expression)null);
				// _92349 reads the _91704 property of _92342, the value passed to the numeric
				// field. It becomes the second argument of dropdown _92346 in Part192 and of
				// layout _92361 in Part193.
				_92349 = new PropertyExpression((Expression)_92342, _91704);
				_92352 = new PropertyExpression((Expression)_92324, _92354);
			}

			internal void Part192()
			{
				_92357 = new PropertyExpression((Expression)_92324, _92359);
				// Unlike the other dropdowns in these steps, _92346 gets a fifth argument, _92357,
				// in addition to the value in _92352.
				_92346 = new DropdownElement(_90658, (Expression)_92349, (Expression)null, (Expression)_92352, (Expression)_92357);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				HorizontalLayoutElement horizontalLayout = new HorizontalLayoutElement((XML.Elements.LayoutDefinition)_90652, (Expression)null, (Expression)null, (Expression)_92324);
				((LayoutElement)horizontalLayout)._ChildElements = new Element[]
				{
					_92339,
					_92346
				};
				target._92337 = horizontalLayout;
				_92366 = new PropertyExpression((Expression)_92324, _92368);
				// The condition _91447 is not assigned in these steps, so it must already be set
				// when this runs.
				_92363 = new CheckBoxElement(_90664, (Expression)_91447, (Expression)null, (MethodExpression)null, (Expression)_92366);
			}

			internal void Part193()
			{
				_92373 = new PropertyExpression((Expression)_92324, _92375);
				_92370 = new DropdownElement(_90668, (Expression)null, (Expression)null, (Expression)_92373, (Expression)null);
				Initialisation.MeasurementSystemAnalysisControllerUIBuilder target = this;
				VerticalLayoutElement verticalLayout = new VerticalLayoutElement((XML.Elements.LayoutDefinition)_90662, (Expression)_92349, (Expression)null, (Expression)_92324);
				((LayoutElement)verticalLayout)._ChildElements = new Element[]
				{
					_92363,
					_92370
				};
				target._92361 = verticalLayout;
				// _92377 and _92382 are assigned here, but none of these steps places them in a
				// layout.
				_92377 = new SeparatorElement(_90674, (Expression)null);
				_92382 = new PropertyExpression((Expression)_92317, _92384);
			}
		}
	}
}
