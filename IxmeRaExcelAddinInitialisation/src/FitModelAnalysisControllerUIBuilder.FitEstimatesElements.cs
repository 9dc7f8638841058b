/*
 * Builds part of a nested element tree in a fixed sequence of steps. Each PartNNN method creates
 * property and operator expressions, binds check boxes, numeric edits and dropdowns to them, and
 * groups the finished elements into horizontal and vertical layouts and collapsible panels. All
 * state lives in the builder's fields, and later parts read fields that earlier parts set, so the
 * parts must run in ascending order. For example, Part181 uses _52066 from the end of Part180, and
 * Part185 gathers elements made in Part181 through Part184.
 */
using IxmeRa.Stdlib;

using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class FitModelAnalysisControllerUIBuilder
		{
			internal void Part180()
			{
				this._52057 = new PropertyExpression(this._51983, _52059);
				// Check boxes take their property expression in the fifth argument. The second
				// argument stays null here, but some later check boxes pass another expression
				// there, such as _51581 or _52018.
				this._52054 = new CheckBoxElement(this._50232, null, null, null, this._52057);
				
				HorizontalLayoutElement layout = new HorizontalLayoutElement(this._50226, this._52034, null, this._51983);
				
				// _52040 and _52047 are read here, so they must already be assigned before Part180
				// runs; _52054 comes from the line above.
				layout._ChildElements = new Element[]
				{
					this._52040,
					this._52047,
					this._52054
				};
				
				this._52038 = layout;
				this._52061 = new SeparatorElement(this._50234, null);
				// _52066 is created here but first used by Part181's check box. It is used again
				// as the second argument of Part185's layout, so Part181 must follow this method.
				this._52066 = new PropertyExpression(this._51983, _52068);
			}
			
			internal void Part181()
			{
				this._52063 = new CheckBoxElement(this._50236, null, null, null, this._52066);
				this._52077 = new PropertyExpression(this._51983, _52079);
				// Numeric edits take their property expression in the fourth argument, not the
				// fifth as check boxes do.
				this._52074 = new EditNumericElement(this._50244, null, null, this._52077, null);
				
				VerticalLayoutElement layout = new VerticalLayoutElement(this._50242, null, null, this._51983);
				
				layout._ChildElements = new Element[]
				{
					this._52074
				};
				
				this._52072 = layout;
				this._52081 = new SeparatorElement(this._50248, null);
			}
			
			internal void Part182()
			{
				this._52086 = new PropertyExpression(this._51983, _52088);
				this._52083 = new CheckBoxElement(this._50250, null, null, null, this._52086);
				// _52095 and _52100 both chain from _52086 rather than _51983, so the dropdown
				// reads two properties one level below the value bound to check box _52083.
				this._52095 = new PropertyExpression(this._52086, _52097);
				this._52100 = new PropertyExpression(this._52086, _52102);
				this._52092 = new DropdownElement(this._50254, null, null, this._52095, this._52100);
			}
			
			internal void Part183()
			{
				this._52109 = new PropertyExpression(this._52086, _52111);
				this._52106 = new EditNumericElement(this._50260, null, null, this._52109, null);
				
				// The inner layout is built first because the outer layout's child array names
				// _52104, which is assigned only after this array is set.
				VerticalLayoutElement innerLayout = new VerticalLayoutElement(this._50258, null, null, this._52086);
				
				innerLayout._ChildElements = new Element[]
				{
					this._52106
				};
				
				this._52104 = innerLayout;
				
				VerticalLayoutElement outerLayout = new VerticalLayoutElement(this._50252, null, null, this._52086);
				
				outerLayout._ChildElements = new Element[]
				{
					this._52092,
					this._52104
				};
				
				this._52090 = outerLayout;
				this._52113 = new SeparatorElement(this._50264, null);
			}
			
			internal void Part184()
			{
				this._52118 = new PropertyExpression(this._51983, _52120);
				// _52115 differs from _52122 only by passing _51581 as its second argument; _52165
				// and _52169 pass the same value in that position.
				this._52115 = new CheckBoxElement(this._50266, this._51581, null, null, this._52118);
				this._52125 = new PropertyExpression(this._51983, _52127);
				this._52122 = new CheckBoxElement(this._50270, null, null, null, this._52125);
				this._52129 = new SeparatorElement(this._50274, null);
			}
			
			internal void Part185()
			{
				this._52134 = new PropertyExpression(this._51983, _52136);
				this._52131 = new CheckBoxElement(this._50276, this._52018, null, null, this._52134);
				
				// The second argument is _52066, the same expression that check box _52063 is
				// bound to, so this layout and that check box share one value.
				VerticalLayoutElement layout = new VerticalLayoutElement(this._50240, this._52066, null, this._51983);
				
				// Collects the elements from Part181 through Part184 in display order. Any field
				// still unassigned would put a null entry into this array.
				layout._ChildElements = new Element[]
				{
					this._52072,
					this._52081,
					this._52083,
					this._52090,
					this._52113,
					this._52115,
					this._52122,
					this._52129,
					this._52131
				};
				
				this._52070 = layout;
				this._52138 = new SeparatorElement(this._50280, null);
				this._52143 = new PropertyExpression(this._51983, _52145);
			}
			
			internal void Part186()
			{
				this._52140 = new CheckBoxElement(this._50282, null, null, null, this._52143);
				this._52150 = new PropertyExpression(this._51983, _52152);
				this._52147 = new CheckBoxElement(this._50286, null, null, null, this._52150);
				
				// _52038 from Part180 and _52070 from Part185 join the other _51983-bound elements
				// here, so both of those parts must run first.
				VerticalLayoutElement innerLayout = new VerticalLayoutElement(this._50210, null, null, this._51983);
				
				innerLayout._ChildElements = new Element[]
				{
					this._52010,
					this._52012,
					this._52031,
					this._52038,
					this._52061,
					this._52063,
					this._52070,
					this._52138,
					this._52140,
					this._52147
				};
				
				this._52008 = innerLayout;
				
				// The outer layout takes _51963 as its last argument instead of _51983. This is
				// the same expression that the panel holding _51967 receives in Part195.
				VerticalLayoutElement outerLayout = new VerticalLayoutElement(this._50154, null, null, this._51963);
				
				outerLayout._ChildElements = new Element[]
				{
					this._51969,
					this._51999,
					this._52008
				};
				
				this._51967 = outerLayout;
			}
			
			internal void Part187()
			{
				this._52154 = new SeparatorElement(this._50290, null);
				// _52161 chains from _51963 and is bound to two check boxes, _52158 and _52165,
				// which differ only in their second argument (_51975 versus _51581).
				this._52161 = new PropertyExpression(this._51963, _52163);
				this._52158 = new CheckBoxElement(this._50294, this._51975, null, null, this._52161);
				this._52165 = new CheckBoxElement(this._50298, this._51581, null, null, this._52161);
				this._52172 = new PropertyExpression(this._52161, _52174);
			}
			
			internal void Part188()
			{
				this._52169 = new DropdownElement(this._50304, this._51581, null, this._52172, null);
				this._52179 = new PropertyExpression(this._52161, _52181);
				this._52176 = new DropdownElement(this._50320, this._51975, null, this._52179, null);
				// _52183 is bound directly to _51945 instead of to a property expression derived
				// in this method.
				this._52183 = new CheckBoxElement(this._50336, null, null, null, this._51945);
				this._52188 = new PropertyExpression(this._52161, _52190);
			}
			
			internal void Part189()
			{
				this._52185 = new CheckBoxElement(this._50340, null, null, null, this._52188);
				this._52201 = new ValueExpression(null, null);
				// _52198 applies ValueIn to _51983 and the new ValueExpression. _52195 then joins
				// that result with _51975 through And, and becomes the second argument of layout
				// _52192 in Part195.
				this._52198 = new BinaryOperatorExpression(this._52161, Expression.Operators.ValueIn, this._51983, this._52201);
				this._52195 = new BinaryOperatorExpression(this._52161, Expression.Operators.And, this._52198, this._51975);
				this._52203 = new SeparatorElement(this._50346, null);
			}
			
			internal void Part190()
			{
				this._52208 = new PropertyExpression(this._52161, _52210);
				this._52205 = new CheckBoxElement(this._50348, null, null, null, this._52208);
				this._52219 = new PropertyExpression(this._52161, _52221);
				// The third argument is _52208, the expression bound to check box _52205; _52240
				// and _52249 receive it in the same position.
				this._52216 = new EditNumericElement(this._50356, null, this._52208, this._52219, null);
				// _52226 chains from _52219, the numeric edit's own expression. It is passed as
				// the second argument of both dropdown _52223 and dropdown _52240.
				this._52226 = new PropertyExpression(this._52219, _52228);
			}
			
			internal void Part191()
			{
				this._52231 = new PropertyExpression(this._52161, _52233);
				this._52236 = new PropertyExpression(this._52161, _52238);
				this._52223 = new DropdownElement(this._50360, this._52226, null, this._52231, this._52236);
				
				HorizontalLayoutElement layout = new HorizontalLayoutElement(this._50354, null, null, this._52161);
				
				layout._ChildElements = new Element[]
				{
					this._52216,
					this._52223
				};
				
				this._52214 = layout;
				this._52243 = new PropertyExpression(this._52161, _52245);
			}
			
			internal void Part192()
			{
				this._52240 = new DropdownElement(this._50364, this._52226, this._52208, this._52243, null);
				this._52247 = new SeparatorElement(this._50376, null);
				this._52255 = new ValueExpression(null, null);
				// ValueNotIn compares _51616 with a fresh ValueExpression; the result, _52252,
				// becomes the second argument of _52249 in Part193.
				this._52252 = new BinaryOperatorExpression(this._52161, Expression.Operators.ValueNotIn, this._51616, this._52255);
				this._52258 = new PropertyExpression(this._52161, _52260);
			}
			
			internal void Part193()
			{
				this._52249 = new EditNumericElement(this._50378, this._52252, this._52208, this._52258, null);
				this._52271 = new PropertyExpression(this._51608, _52273);
				this._52276 = new ValueExpression(null, null);
				// The first of two ValueIn tests on properties of _51608. Part194 builds the
				// second and joins both through Or into _52265.
				this._52268 = new BinaryOperatorExpression(this._52161, Expression.Operators.ValueIn, this._52271, this._52276);
				this._52282 = new PropertyExpression(this._51608, _52284);
			}
			
			internal void Part194()
			{
				this._52287 = new ValueExpression(null, null);
				this._52279 = new BinaryOperatorExpression(this._52161, Expression.Operators.ValueIn, this._52282, this._52287);
				// With Or, dropdown _52262 receives a single expression covering either ValueIn
				// test as its second argument.
				this._52265 = new BinaryOperatorExpression(this._52161, Expression.Operators.Or, this._52268, this._52279);
				this._52290 = new PropertyExpression(this._52161, _52292);
				this._52262 = new DropdownElement(this._50382, this._52265, null, this._52290, null);
			}
			
			internal void Part195()
			{
				
				// Layouts are nested from the innermost outwards because each outer array names
				// the field assigned just before it. _52212 goes into _52192, which goes into
				// _52167, then _52156, and finally the panel _51960.
				VerticalLayoutElement firstLayout = new VerticalLayoutElement(this._50352, null, null, this._52161);
				
				firstLayout._ChildElements = new Element[]
				{
					this._52214,
					this._52240,
					this._52247,
					this._52249,
					this._52262
				};
				
				this._52212 = firstLayout;
				
				// Unlike its siblings, this layout passes the And expression _52195 from Part189
				// as its second argument.
				VerticalLayoutElement secondLayout = new VerticalLayoutElement(this._50344, this._52195, null, this._52161);
				
				secondLayout._ChildElements = new Element[]
				{
					this._52203,
					this._52205,
					this._52212
				};
				
				this._52192 = secondLayout;
				
				VerticalLayoutElement thirdLayout = new VerticalLayoutElement(this._50302, null, null, this._52161);
				
				thirdLayout._ChildElements = new Element[]
				{
					this._52169,
					this._52176,
					this._52183,
					this._52185,
					this._52192
				};
				
				this._52167 = thirdLayout;
				
				VerticalLayoutElement fourthLayout = new VerticalLayoutElement(this._50292, null, null, this._51963);
				
				fourthLayout._ChildElements = new Element[]
				{
					this._52158,
					this._52165,
					this._52167
				};
				
				this._52156 = fourthLayout;
				
				// The panel collects _51967 from Part186, _52154 from Part187 and _52156 from
				// above, so every part from Part186 onwards must already have run.
				CollapsiblePanelElement panel = new CollapsiblePanelElement(this._50152, null, null, this._51963);
				
				panel._ChildElements = new Element[]
				{
					this._51967,
					this._52154,
					this._52156
				};
				
				this._51960 = panel;
			}
			
			internal void Part196()
			{
				// Forms the chain _51608, _52297, _52304, _52311. _52304 is the last argument of
				// the layouts in Part198, and _52297 is the last argument of the panel in Part201.
				this._52297 = new PropertyExpression(this._51608, _52299);
				this._52304 = new PropertyExpression(this._52297, _52306);
				this._52311 = new PropertyExpression(this._52304, _52313);
				this._52308 = new DropdownElement(this._50408, null, null, this._52311, null);
				this._52315 = new SeparatorElement(this._50416, null);
			}
			
			internal void Part197()
			{
				this._52322 = new PropertyExpression(this._52304, _52324);
				this._52319 = new CheckBoxElement(this._50420, null, null, null, this._52322);
				this._52326 = new SeparatorElement(this._50424, null);
				this._52331 = new PropertyExpression(this._52304, _52333);
				this._52328 = new CheckBoxElement(this._50426, null, null, null, this._52331);
			}
			
			internal void Part198()
			{
				this._52340 = new PropertyExpression(this._52304, _52342);
				this._52337 = new EditNumericElement(this._50432, null, null, this._52340, null);
				
				// Built innermost first, as in Part183: _52335 must be assigned before
				// middleLayout lists it, and _52317 before outerLayout does.
				VerticalLayoutElement innerLayout = new VerticalLayoutElement(this._50430, null, null, this._52304);
				
				innerLayout._ChildElements = new Element[]
				{
					this._52337
				};
				
				this._52335 = innerLayout;
				
				VerticalLayoutElement middleLayout = new VerticalLayoutElement(this._50418, null, null, this._52304);
				
				middleLayout._ChildElements = new Element[]
				{
					this._52319,
					this._52326,
					this._52328,
					this._52335
				};
				
				this._52317 = middleLayout;
				
				VerticalLayoutElement outerLayout = new VerticalLayoutElement(this._50406, null, null, this._52304);
				
				outerLayout._ChildElements = new Element[]
				{
					this._52308,
					this._52315,
					this._52317
				};
				
				this._52301 = outerLayout;
			}
			
			internal void Part199()
			{
				this._52344 = new SeparatorElement(this._50436, null);
				this._52349 = new PropertyExpression(this._52297, _52351);
				// _52346 passes _52304 as its second argument, the same expression the layouts in
				// Part198 use as their last argument.
				this._52346 = new CheckBoxElement(this._50438, this._52304, null, null, this._52349);
				this._52358 = new PropertyExpression(this._52349, _52360);
				this._52355 = new DropdownElement(this._50444, null, null, this._52358, null);
			}
			
			internal void Part200()
			{
				// Both expressions chain from _52349, the check box binding above, and feed the
				// dropdown's fourth and fifth arguments.
				this._52365 = new PropertyExpression(this._52349, _52367);
				this._52370 = new PropertyExpression(this._52349, _52372);
				this._52362 = new DropdownElement(this._50452, null, null, this._52365, this._52370);
				this._52379 = new PropertyExpression(this._52349, _52381);
				this._52376 = new EditNumericElement(this._50458, null, null, this._52379, null);
			}
			
			internal void Part201()
			{
				
				VerticalLayoutElement innerLayout = new VerticalLayoutElement(this._50456, null, null, this._52349);
				
				innerLayout._ChildElements = new Element[]
				{
					this._52376
				};
				
				this._52374 = innerLayout;
				
				VerticalLayoutElement outerLayout = new VerticalLayoutElement(this._50442, null, null, this._52349);
				
				outerLayout._ChildElements = new Element[]
				{
					this._52355,
					this._52362,
					this._52374
				};
				
				this._52353 = outerLayout;
				
				// The panel's last argument is _52297, which both _52304 and _52349 chain from;
				// the layouts for those two expressions sit inside this panel.
				CollapsiblePanelElement panel = new CollapsiblePanelElement(this._50404, null, null, this._52297);
				
				panel._ChildElements = new Element[]
				{
					this._52301,
					this._52344,
					this._52346,
					this._52353
				};
				
				this._52294 = panel;
				// _52393 chains from _52386, so these two lines must stay in this order.
				this._52386 = new PropertyExpression(this._51608, _52388);
				this._52393 = new PropertyExpression(this._52386, _52395);
			}
		}
	}
}
