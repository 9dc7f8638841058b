/*
 * Builds part of a ribbon's control tree by filling builder fields with expression objects and
 * controls, nesting buttons into boxes, boxes into groups, and menus into split buttons. Each
 * PartNNN method reads fields set by earlier parts, so they must run in ascending order. For
 * example, Part441 reuses the negation built in Part434, and Part445 reuses conditions and methods
 * from Part438 and Part439. Every step is preceded by a RibbonTrace.At call whose number is one
 * higher than the last, running from 2161 to 2230 across all methods.
 */
using System;

using IxmeRa.Analyses;
using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;

namespace IxmeRa.ExcelAddin.Initialisation {
	public partial class Initialisation : Addin.IInitialisation {

		sealed partial class RibbonBuilder {
			/// <summary>
			/// Finishes the box and group whose first children were built earlier, then starts the
			/// expressions for group 3.
			/// </summary>
			internal void Part432() {
				RibbonTrace.At(2161);
				_4347 = new RibbonButtonControl(_14, _4317, null, _4350, null) { Expression = _4306, Id = 24 };
				RibbonTrace.At(2162);
				// The child array fixes display order. _4333 and _4340 must already be assigned by
				// an earlier part, or the box holds nulls.
				_4331 = new RibbonBoxControl(_8, _4306, null) { Expression = _4306, Id = 21, ChildControls = new RibbonControl[] { _4333, _4340, _4347 } };
				RibbonTrace.At(2163);
				// Group 2 wraps box 21, so both the box and its button must exist before this
				// line.
				_4300 = new RibbonGroupControl(_6, _4303, null) { Expression = _4306, Id = 2, ChildControls = new RibbonControl[] { _4331 } };
				RibbonTrace.At(2164);
				_4357 = new FieldExpression(_4306, _4359);
				RibbonTrace.At(2165);
				_4366 = new MethodExpression(_4325, _4368);
			}


			/// <summary>
			/// Builds button 26, places it in box 25 under group 3, and starts the field
			/// expressions that group 4's conditions use.
			/// </summary>
			internal void Part433() {
				RibbonTrace.At(2166);
				_4363 = new RibbonButtonControl(_20, null, null, _4366, null) { Expression = _4306, Id = 26 };
				RibbonTrace.At(2167);
				_4361 = new RibbonBoxControl(_18, _4306, null) { Expression = _4306, Id = 25, ChildControls = new RibbonControl[] { _4363 } };
				RibbonTrace.At(2168);
				// _4357 comes from Part432. Group 3 therefore depends on that part having run
				// first.
				_4354 = new RibbonGroupControl(_16, _4357, null) { Expression = _4306, Id = 3, ChildControls = new RibbonControl[] { _4361 } };
				RibbonTrace.At(2169);
				_4376 = new FieldExpression(_4306, _4378);
				RibbonTrace.At(2170);
				_4384 = new FieldExpression(_4306, _4386);
			}

			/// <summary>
			/// Composes boolean trees: _4381 is Not(_4384), and _4373 is _4376 And Not(_4384).
			/// Part441 reuses _4381.
			/// </summary>
			internal void Part434() {
				RibbonTrace.At(2171);
				_4381 = new UnaryOperatorExpression(_4306, Expression.Operators.Not, _4384);
				RibbonTrace.At(2172);
				_4373 = new BinaryOperatorExpression(_4306, Expression.Operators.And, _4376, _4381);
				RibbonTrace.At(2173);
				_4392 = new FieldExpression(_4306, _4394);
				RibbonTrace.At(2174);
				// _4397 below negates this property. Part435 then ANDs it with field _4392, which
				// buttons 42 to 45 also reference.
				_4400 = new PropertyExpression(_4306, _4402);
				RibbonTrace.At(2175);
				_4397 = new UnaryOperatorExpression(_4306, Expression.Operators.Not, _4400);
			}

			internal void Part435() {
				RibbonTrace.At(2176);
				// _4389 is _4392 And Not(_4400). It becomes group 4's third constructor argument
				// in Part441.
				_4389 = new BinaryOperatorExpression(_4306, Expression.Operators.And, _4392, _4397);
				RibbonTrace.At(2177);
				_4409 = new FieldExpression(_4306, _4411);
				RibbonTrace.At(2178);
				_4414 = new MethodExpression(_4325, _4416);
				RibbonTrace.At(2179);
				_4419 = new MethodExpression(_4325, _4421);
				RibbonTrace.At(2180);
				// PreActionMethod _4419 is shared with button 30 in Part437.
				_4406 = new RibbonButtonControl(_28, _4409, null, _4414, null) { Expression = _4306, PreActionMethod = _4419, Id = 29 };
			}

			/// <summary>
			/// Box 27 gets button 29. The rest of this method builds a null comparison on property
			/// _4431.
			/// </summary>
			internal void Part436() {
				RibbonTrace.At(2181);
				_4404 = new RibbonBoxControl(_26, _4306, null) { Expression = _4306, Id = 27, ChildControls = new RibbonControl[] { _4406 } };
				RibbonTrace.At(2182);
				_4431 = new PropertyExpression(_4306, _4433);
				RibbonTrace.At(2183);
				// A null constant with no type, so that _4428 tests whether _4431 equals null.
				_4436 = new ValueExpression(null, (Type)null);
				RibbonTrace.At(2184);
				_4428 = new BinaryOperatorExpression(_4306, Expression.Operators.Equal, _4431, _4436);
				RibbonTrace.At(2185);
				_4439 = new MethodExpression(_4325, _4441);
			}

			/// <summary>
			/// Button 30 takes the "_4431 == null" condition. Split button 31, built later, takes
			/// the opposite test _4446.
			/// </summary>
			internal void Part437() {
				RibbonTrace.At(2186);
				_4425 = new RibbonButtonControl(_34, _4428, null, _4439, null) { Expression = _4306, PreActionMethod = _4419, Id = 30 };
				RibbonTrace.At(2187);
				_4449 = new ValueExpression(null, (Type)null);
				RibbonTrace.At(2188);
				_4446 = new BinaryOperatorExpression(_4306, Expression.Operators.NotEqual, _4431, _4449);
				RibbonTrace.At(2189);
				// _4459 and, later, _4467 and _4480 hang off _4431, the same object the null tests
				// check.
				_4459 = new PropertyExpression(_4431, _4461);
				RibbonTrace.At(2190);
				// Compared with _4459 in Part438 to give the pressed-state condition for press
				// button 36.
				_4464 = new ValueExpression(null, (object)AnalysisController.SaveFilterOptions.All);
			}

			internal void Part438() {
				RibbonTrace.At(2191);
				_4456 = new BinaryOperatorExpression(_4306, Expression.Operators.Equal, _4459, _4464);
				RibbonTrace.At(2192);
				_4467 = new MethodExpression(_4431, _4469);
				RibbonTrace.At(2193);
				// Press button 36 takes the comparison against All and method _4467 on _4431.
				// Buttons 37 and 51 use the Single pair in the same way.
				_4453 = new RibbonPressButtonControl(_42, null, null, _4456, _4467, null) { Expression = _4306, Id = 36 };
				RibbonTrace.At(2194);
				_4477 = new ValueExpression(null, (object)AnalysisController.SaveFilterOptions.Single);
				RibbonTrace.At(2195);
				_4474 = new BinaryOperatorExpression(_4306, Expression.Operators.Equal, _4459, _4477);
			}

			internal void Part439() {
				RibbonTrace.At(2196);
				_4480 = new MethodExpression(_4431, _4482);
				RibbonTrace.At(2197);
				_4471 = new RibbonPressButtonControl(_46, null, null, _4474, _4480, null) { Expression = _4306, Id = 37 };
				RibbonTrace.At(2198);
				// Menu 35 holds the two mutually exclusive press buttons: _4459 equal to All, or
				// equal to Single.
				_4451 = new RibbonMenuControl(_40, null, null, null) { Expression = _4306, Id = 35, ChildControls = new RibbonControl[] { _4453, _4471 } };
				RibbonTrace.At(2199);
				// The split button runs the same method _4439 as button 30, but is conditioned on
				// _4431 not being null. AdditionalId 34 is set beside Id 31.
				_4443 = new RibbonSplitButtonControl(_38, _4446, null, _4439) { Expression = _4306, Id = 31, AdditionalId = 34, ChildControls = new RibbonControl[] { _4451 } };
				RibbonTrace.At(2200);
				_4487 = new MethodExpression(_4325, _4489);
			}

			internal void Part440() {
				RibbonTrace.At(2201);
				_4484 = new RibbonButtonControl(_52, null, null, _4487, null) { Expression = _4306, Id = 32 };
				RibbonTrace.At(2202);
				_4494 = new FieldExpression(_4306, _4496);
				RibbonTrace.At(2203);
				_4499 = new MethodExpression(_4325, _4501);
				RibbonTrace.At(2204);
				_4491 = new RibbonButtonControl(_56, _4494, null, _4499, null) { Expression = _4306, Id = 33 };
				RibbonTrace.At(2205);
				// Box 28's child order is button 30, split button 31, then buttons 32 and 33, all
				// built in Parts 437 to 440.
				_4423 = new RibbonBoxControl(_32, _4306, null) { Expression = _4306, Id = 28, ChildControls = new RibbonControl[] { _4425, _4443, _4484, _4491 } };
			}

			internal void Part441() {
				RibbonTrace.At(2206);
				// Group 4 combines both boxes. It takes the composite conditions _4373 and _4389
				// from Parts 434 and 435.
				_4370 = new RibbonGroupControl(_24, _4373, _4389) { Expression = _4306, Id = 4, ChildControls = new RibbonControl[] { _4404, _4423 } };
				RibbonTrace.At(2207);
				_4509 = new FieldExpression(_4306, _4511);
				RibbonTrace.At(2208);
				// This reuses Not(_4384) from Part434, so it gives _4509 And Not(_4384) without
				// building a new node.
				_4506 = new BinaryOperatorExpression(_4306, Expression.Operators.And, _4509, _4381);
				RibbonTrace.At(2209);
				_4517 = new PropertyExpression(_4306, _4519);
				RibbonTrace.At(2210);
				_4514 = new UnaryOperatorExpression(_4306, Expression.Operators.Not, _4517);
			}

			internal void Part442() {
				RibbonTrace.At(2211);
				_4526 = new MethodExpression(_4325, _4528);
				RibbonTrace.At(2212);
				// Buttons 42, 43 and 44 all pass _4392 as their third argument.
				_4523 = new RibbonButtonControl(_64, null, _4392, _4526, null) { Expression = _4306, Id = 42 };
				RibbonTrace.At(2213);
				_4533 = new MethodExpression(_4325, _4535);
				RibbonTrace.At(2214);
				_4538 = new MethodExpression(_4325, _4540);
				RibbonTrace.At(2215);
				// Shares PreActionMethod _4538 with buttons 44 and 45.
				_4530 = new RibbonButtonControl(_68, null, _4392, _4533, null) { Expression = _4306, PreActionMethod = _4538, Id = 43 };
			}

			internal void Part443() {
				RibbonTrace.At(2216);
				_4545 = new PropertyExpression(_4306, _4547);
				RibbonTrace.At(2217);
				_4550 = new MethodExpression(_4325, _4552);
				RibbonTrace.At(2218);
				// Property _4545 serves as press button 44's pressed condition. Part444 negates
				// it, and Part445 uses it for split button 46.
				_4542 = new RibbonPressButtonControl(_72, null, _4392, _4545, _4550, null) { Expression = _4306, PreActionMethod = _4538, Id = 44 };
				RibbonTrace.At(2219);
				_4521 = new RibbonBoxControl(_62, _4306, null) { Expression = _4306, Id = 38, ChildControls = new RibbonControl[] { _4523, _4530, _4542 } };
				RibbonTrace.At(2220);
				_4554 = new RibbonSeparatorControl(_76, null, null) { Expression = _4306, Id = 39 };
			}

			/// <summary>
			/// Button 45 takes Not(_4545) as its second argument and _4392 And _4567 as its third.
			/// </summary>
			internal void Part444() {
				RibbonTrace.At(2221);
				_4561 = new UnaryOperatorExpression(_4306, Expression.Operators.Not, _4545);
				RibbonTrace.At(2222);
				_4567 = new FieldExpression(_4306, _4569);
				RibbonTrace.At(2223);
				_4564 = new BinaryOperatorExpression(_4306, Expression.Operators.And, _4392, _4567);
				RibbonTrace.At(2224);
				_4572 = new MethodExpression(_4325, _4574);
				RibbonTrace.At(2225);
				_4558 = new RibbonButtonControl(_80, _4561, _4564, _4572, null) { Expression = _4306, PreActionMethod = _4538, Id = 45 };
			}

			/// <summary>
			/// Press buttons 50 and 51 reuse the All/Single conditions and methods of buttons 36
			/// and 37.
			/// </summary>
			internal void Part445() {
				RibbonTrace.At(2226);
				_4579 = new MethodExpression(_4325, _4581);
				RibbonTrace.At(2227);
				_4585 = new RibbonPressButtonControl(_88, null, null, _4456, _4467, null) { Expression = _4306, Id = 50 };
				RibbonTrace.At(2228);
				_4587 = new RibbonPressButtonControl(_92, null, null, _4474, _4480, null) { Expression = _4306, Id = 51 };
				RibbonTrace.At(2229);
				_4583 = new RibbonMenuControl(_86, null, null, null) { Expression = _4306, Id = 49, ChildControls = new RibbonControl[] { _4585, _4587 } };
				RibbonTrace.At(2230);
				// Split button 46 uses _4545 directly, while button 45 uses its negation.
				_4576 = new RibbonSplitButtonControl(_84, _4545, null, _4579) { Expression = _4306, Id = 46, AdditionalId = 48, ChildControls = new RibbonControl[] { _4583 } };
			}
		}
	}
}
