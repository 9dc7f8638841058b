/*
 * Builds part of a process-control settings UI as a chain of steps, each assigning builder fields.
 * Property expressions are chained from a parent expression to name nested model values.
 * Dropdowns, check boxes, radio buttons, numeric edits and separators are bound to those
 * expressions, and layouts, grids and collapsible panels then gather them as children. The steps
 * share state only through these fields, so they must run in ascending order: each child array
 * copies the field values present when it is built, and a field not yet assigned would put null
 * into the tree. Panels rooted at _61914 and _62095 are completed here, and a group rooted at
 * _62242 is begun.
 */
using System;
using System.Linq;
using Addin = IxmeRa.ExcelAddin.Initialisation;
using IxmeRa.Services;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Core;

using Analysis = IxmeRa.Analyses;


namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{	
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Starts the last children of the group under _61914: _62014, _62021 and _62028 each
			/// name a property beneath _61914. The dropdown takes its expression in the fourth
			/// argument, while the check box takes it in the fifth.
			/// </summary>
			internal void Part174()
			{
				_62014 = new global::IxmeRa.Stdlib.PropertyExpression(_61914, _62016);
				_62011 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(
					_60390,
					null, null, _62014,
					null
				);
				_62021 = new global::IxmeRa.Stdlib.PropertyExpression(_61914, _62023);
				_62028 = new global::IxmeRa.Stdlib.PropertyExpression(_61914, _62030);
				_62025 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60408,
					null, null, null,
					_62028
				);
			}

			internal void Part175()
			{
				// Both radio buttons share _62021 in the fourth argument, so they act on one
				// property, each carrying its own ControlPlotPointLabels value. The check box's
				// expression _62028 fills the second argument, the slot where Part190 puts the
				// grid's show condition, so Part174 must have run first.
				_62032 = new global::IxmeRa.UI.Windows.Elements.RadioButtonElement(
					_60412,
					_62028, null, _62021,
					global::IxmeRa.Analyses.ProcessControl.ControlPlotPointLabels.YearQuarter
				);

				_62034 = new global::IxmeRa.UI.Windows.Elements.RadioButtonElement(
					_60416,
					_62028, null, _62021,
					global::IxmeRa.Analyses.ProcessControl.ControlPlotPointLabels.Count
				);

				// Groups the check box with both radio buttons and gives the layout _62021, the
				// same expression the radio buttons share.
				_62018 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(
					_60406,
					null, null, _62021
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62025,
							_62032,
							_62034
						}
				};

				_62039 = new global::IxmeRa.Stdlib.PropertyExpression(_61914, _62041);
				_62036 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60420,
					null, null, null,
					_62039
				);
			}

			internal void Part176()
			{
				// The child array copies _62011, _62018 and _62036 at this point, so Part174 and
				// Part175 must already have run or those entries would be null.
				_61927 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60348,
					null, null, _61914
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_61929,
							_61953,
							_61993,
							_62009,
							_62011,
							_62018,
							_62036
						}
				};

				_62043 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_60424, null);

				// _61834 and _61841 are bound again by _62194 and _62196 in Part187, so the check
				// boxes in both panels edit the same two values.
				_62047 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60428,
					null, null, null,
					_61834
				);

				_62049 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60432,
					null, null, null,
					_61841
				);

				_62051 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_60436, null);
			}

			internal void Part180()
			{
				_62090 = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(
					_60470, null, null
				);
				// The grid takes _62081 in its second argument and _61901 in its third; grid
				// _62225 in Part190 passes the same _61901.
				_62078 = new global::IxmeRa.UI.Windows.Elements.GridElement(
					_60464,
					_62081, null, _61901, null, null, null, null, null, null
				) {
					Columns = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {
						_62086,
						_62088,
						_62090
					}
				};

				_62045 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60426,
					null, null, _61914
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62047,
							_62049,
							_62051,
							_62053,
							_62055,
							_62057,
							_62066,
							_62078
						}
				};

				// Closes the first panel, whose children include _61927 from Part176 and _62045
				// from just above, so it must be built after both.
				_61911 = new global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(
					_60332,
					null, null, _61914
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_61918,
							_61927,
							_62043,
							_62045
						}
				};

				// _62095 roots the second panel; every expression chained from it in Parts 181 to
				// 191 names a property beneath the value that _62097 picks out of _61490.
				_62095 = new global::IxmeRa.Stdlib.PropertyExpression(_61490, _62097);
			}

			internal void Part181()
			{
				_62104 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62106);
				// The single dropdown in layout _62099 edits property _62104 under _62095.
				_62101 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(
					_60476,
					null, null, _62104,
					null
				);
				_62099 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60474,
					null, null, _62095
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] { _62101 }
				};

				_62115 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62117);
				_62112 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(
					_60488,
					null, null, _62115,
					null
				);
			}

			internal void Part182()
			{
				_62110 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(
					_60486,
					null, null, _62095
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] { _62112 }
				};

				_62124 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62126);
				_62121 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(
					_60494,
					null, null, _62124,
					null
				);
				_62131 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62133);
				// _62131 is reused in Part183 as the second argument of numeric edit _62135, so
				// this check box must exist before that step.
				_62128 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60498,
					null, null, null,
					_62131
				);
			}

			internal void Part183()
			{
				_62119 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(
					_60492,
					null, null, _62095
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62121,
							_62128
						}
				};

				_62138 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62140);
				// The second argument _62131 is the expression of check box _62128 from Part182,
				// linking this numeric edit to that check box's value.
				_62135 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(
					_60502,
					_62131, null, _62138,
					null
				);
				_62145 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62147);
				_62142 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60506,
					null, null, null,
					_62145
				);
			}

			internal void Part184()
			{

				_62152 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62154);
				_62149 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60510,
					null, null, null,
					_62152
				);
				_62156 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60514,
					null
				);

				_62161 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62163);
				_62158 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(
					_60516,
					null, null, _62161,
					null
				);
			}

			internal void Part185()
			{
				_62168 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62170);
				_62175 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62177);
				_62172 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60534,
					null, null, null,
					_62175
				);
				// Repeats the radio pair of Part175 for the second panel: both share _62168 in the
				// fourth argument and the check-box expression _62175 in the second.
				_62179 = new global::IxmeRa.UI.Windows.Elements.RadioButtonElement(
					_60538,
					_62175, null, _62168,
					global::IxmeRa.Analyses.ProcessControl.ControlPlotPointLabels.YearQuarter
				);
				_62181 = new global::IxmeRa.UI.Windows.Elements.RadioButtonElement(
					_60542,
					_62175, null, _62168,
					global::IxmeRa.Analyses.ProcessControl.ControlPlotPointLabels.Count
				);
			}

			internal void Part186()
			{
				_62165 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(
					_60532,
					null, null, _62168
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62172,
							_62179,
							_62181
						}
				};

				_62186 = new global::IxmeRa.Stdlib.PropertyExpression(_62095, _62188);
				_62183 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60546,
					null, null, null,
					_62186
				);
				// All nine children are assigned in Parts 182 to 186, so those steps must have run
				// before this array is copied.
				_62108 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60484,
					null, null, _62095
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62110,
							_62119,
							_62135,
							_62142,
							_62149,
							_62156,
							_62158,
							_62165,
							_62183
						}
				};

				_62190 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60550,
					null
				);
			}

			internal void Part187()
			{
				// Reuses _61834 and _61841 from the first panel's check boxes, and binds _61850 to
				// a third check box.
				_62194 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60554,
					null, null, null,
					_61834
				);
				_62196 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60558,
					null, null, null,
					_61841
				);

				_62198 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60562,
					null
				);

				_62200 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60564,
					null, null, null,
					_61850
				);

				_62202 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60568,
					null
				);
			}

			internal void Part190()
			{
				// The grid shows while the parameter type _61862 equals _62231 (varying by phase),
				// as the grids of the other charts do.
				_62228 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(_62095, global::IxmeRa.Stdlib.Expression.Operators.Equal, _61862, _62231);
				_62233 = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(
					_60592, null, null
				);
				_62235 = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(
					_60594, null, null
				);
				_62237 = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(
					_60596, null, null
				);
				// _62228 in the second slot is the condition described above; _61901 in the third
				// slot is the same expression used by grid _62078 in Part180.
				_62225 = new global::IxmeRa.UI.Windows.Elements.GridElement(
					_60590,
					_62228,
					null, _61901, null, null, null, null, null, null
				) {
					Columns = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {
						_62233,
						_62235,
						_62237
					}
				};
			}

			internal void Part191()
			{
				_62192 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60552,
					null, null, _62095
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62194,
							_62196,
							_62198,
							_62200,
							_62202,
							_62204,
							_62213,
							_62225
						}
				};

				// Closes the second panel; its children come from Parts 181, 186 and 191, so this
				// must follow all three.
				_62092 = new global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(
					_60472,
					null, null, _62095
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62099,
							_62108,
							_62190,
							_62192
						}
				};

				// _62242 starts a new group under _61226, and each numeric edit, check box and
				// dropdown in Parts 191 to 197 is bound to a property chained from it.
				_62242 = new global::IxmeRa.Stdlib.PropertyExpression(_61226, _62244);
				_62253 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62255);
				_62250 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(
					_60604,
					null, null, _62253,
					null
				);
			}

			internal void Part192()
			{
				_62260 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62262);
				_62257 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(
					_60608,
					null, null, _62260,
					null
				);
				_62248 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(
					_60602,
					null, null, _62242
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62250,
							_62257
						}
				};

				_62267 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62269);
				_62264 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(
					_60612,
					null, null, _62267,
					null
				);
			}

			internal void Part193()
			{
				_62271 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60616,
					null
				);

				_62246 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60600,
					null, null, _62242
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62248,
							_62264,
							_62271
						}
				};

				_62279 = new global::IxmeRa.Stdlib.ValueExpression(null, null);
				// _62276 combines _61490, the parent of _62095, with the constant _62279 using Or.
				// Part194 passes it in the second slot of layout _62273.
				_62276 = new global::IxmeRa.Stdlib.BinaryOperatorExpression(_62242, global::IxmeRa.Stdlib.Expression.Operators.Or, _61490, _62279);
				_62284 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62286);
			}

			internal void Part194()
			{
				_62281 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(
					_60620,
					null, null, _62284,
					null
				);

				_62288 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60632,
					null
				);

				// Uses _62276 from Part193 as the second argument, the same slot Part190 fills
				// with the grid's show condition.
				_62273 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60618,
					_62276, null, _62242
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62281,
							_62288
						}
				};

				_62290 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60634,
					null
				);

				_62292 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60636,
					null
				);
			}

			internal void Part195()
			{
				_62299 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62301);
				_62296 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60640,
					null, null, null,
					_62299
				);
				_62308 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62310);
				_62305 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(
					_60646,
					null, null, _62308,
					null
				);
				// _62315 chains from the numeric edit's expression _62308, so it names a property
				// of that value rather than of _62242. Part196 passes it as the dropdown's second
				// argument.
				_62315 = new global::IxmeRa.Stdlib.PropertyExpression(_62308, _62317);
			}

			internal void Part196()
			{
				_62320 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62322);
				_62312 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(
					_60650,
					_62315, null, _62320,
					null
				);
				// Passing the check-box expression _62299 in the second slot ties this layout,
				// with its numeric edit and dropdown, to check box _62296.
				_62303 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(
					_60644,
					_62299, null, _62242
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62305,
							_62312
						}
				};

				_62327 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62329);
				_62324 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60656,
					null, null, null,
					_62327
				);
			}

			internal void Part197()
			{
				_62334 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62336);
				_62331 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(
					_60660,
					null, null, null,
					_62334
				);

				// Children come from Parts 195 to 197; _62331 is built just above, so this layout
				// must stay after it.
				_62294 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(
					_60638,
					null, null, _62242
				) {
					_ChildElements =
						new global::IxmeRa.UI.Windows.Element[] {
							_62296,
							_62303,
							_62324,
							_62331
						}
				};

				_62338 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(
					_60664,
					null
				);

				_62345 = new global::IxmeRa.Stdlib.PropertyExpression(_62242, _62347);
			}
		}
	}
}
