/*
 * Builds part of an Excel ribbon as a tree of control objects, one step at a time, storing each
 * control or expression in a RibbonBuilder field so later steps can reference it. Each step first
 * calls RibbonTrace.At with a number that rises by one per step. It then creates either an
 * expression (field, property, method, value or operator) or a control with a fixed Id, and every
 * control gets _4306 as its Expression. Containers (box, menu, split button, group, gallery) read
 * their child arrays from fields when they are built, so the PartNNN methods here depend on
 * running in ascending order; a container built before its children would capture null entries.
 */
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Services;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Creates button Id 47 and wraps it, with _4558 and _4576, into box Id 40 (stored in
			/// _4556), then builds button Id 52 (_4598), which Part449 puts first in box Id 41.
			/// _4558, _4576 and _4392 must already be set, or the box and buttons receive null.
			/// </summary>
			internal void Part446()
			{
				RibbonTrace.At(2231);
				// _4592 is a field expression over _4594 with _4306 as its first argument; it is
				// used only as the second constructor argument of button 47 below.
				_4592 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_4306, _4594);
				RibbonTrace.At(2232);
				// Button 47 differs from the other buttons here: it takes _4592 and _4392 as its
				// second and third arguments and _4499 as its action.
				_4589 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_98, (IxmeRa.Stdlib.Expression)_4592, (IxmeRa.Stdlib.Expression)_4392, _4499, (object)null){Id = 47, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2233);
				// The box is configured on a local and assigned to _4556 only after its Id,
				// children and Expression are set, so the field is not assigned a partly
				// configured box.
				Initialisation.RibbonBuilder boxOwner = this;
				// Unlike most controls here, the box also receives _4306 as its second constructor
				// argument, not only in Expression.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_78, (IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression)null);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)box).Id = 40;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[3]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4558,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4576,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4589
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)box).Expression = (IxmeRa.Stdlib.Expression)_4306;
				boxOwner._4556 = box;
				RibbonTrace.At(2234);
				// _4601 is built from _4325 and _4603 and becomes button 52's action argument.
				_4601 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _4603);
				RibbonTrace.At(2235);
				Initialisation.RibbonBuilder buttonOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl button = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_104, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_4392, _4601, (object)null);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)button).PreActionMethod = _4538;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)button).Id = 52;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)button).Expression = (IxmeRa.Stdlib.Expression)_4306;
				buttonOwner._4598 = button;
			}

			/// <summary>
			/// Builds the pieces for box 41's middle and right entries: button Id 53 (_4605) with
			/// action _4608, the split-button action _4615, and the property expression _4624 and
			/// method expression _4629 that Part448 hands to the first press button. All five
			/// expressions use _4325 as their first argument.
			/// </summary>
			internal void Part447()
			{
				RibbonTrace.At(2236);
				_4608 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _4610);
				RibbonTrace.At(2237);
				// Button 53 passes null for both expression arguments, so only its action _4608
				// and the common _4306 are supplied.
				_4605 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_108, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4608, (object)null){Id = 53, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2238);
				_4615 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _4617);
				RibbonTrace.At(2239);
				// _4624 is read twice in Part448: directly by press button 57 and negated for
				// press button 58.
				_4624 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4325, _4626);
				RibbonTrace.At(2240);
				_4629 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _4631);
			}

			/// <summary>
			/// Builds two press buttons and the menu (Id 56, stored in _4619) that holds them;
			/// Part449 then puts the menu inside split button 54. Requires _4624 and _4629 from
			/// Part447.
			/// </summary>
			internal void Part448()
			{
				RibbonTrace.At(2241);
				// Press button 57 takes _4624 as its fourth argument and _4629 as its action.
				_4621 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_116, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)(object)_4624, _4629, (object)null){Id = 57, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2242);
				// _4636 is LogicalNeg applied to _4624, so button 58 gets the opposite of what
				// button 57 gets in the same argument position: when _4624 evaluates to true,
				// _4636 evaluates to false.
				_4636 = new IxmeRa.Stdlib.UnaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, IxmeRa.Stdlib.Expression.Operators.LogicalNeg, (IxmeRa.Stdlib.Expression)_4624);
				RibbonTrace.At(2243);
				_4639 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _4641);
				RibbonTrace.At(2244);
				_4633 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_120, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)(object)_4636, _4639, (object)null){Id = 58, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2245);
				Initialisation.RibbonBuilder menuOwner = this;
				// The menu has no action of its own (null MethodExpression); its two children
				// carry the actions _4629 and _4639.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_114, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)menu).Id = 56;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)menu).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[2]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4621,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4633
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)menu).Expression = (IxmeRa.Stdlib.Expression)_4306;
				menuOwner._4619 = menu;
			}

			/// <summary>
			/// Completes group Id 5. It builds split button 54 around menu 56, then box Id 41 from
			/// buttons 52, 53 and the split button, then the group over _4521, _4554, box 40 and
			/// box 41. Last, it starts the expressions that Part450 combines. Depends on Part446,
			/// Part447 and Part448 having run.
			/// </summary>
			internal void Part449()
			{
				RibbonTrace.At(2246);
				Initialisation.RibbonBuilder splitButtonOwner = this;
				// The split button's action is _4615 from Part447; its second and third arguments
				// are null.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSplitButtonControl splitButton = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSplitButtonControl(_112, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4615);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)splitButton).Id = 54;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)splitButton).AdditionalId = 55;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)splitButton).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[1]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4619
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)splitButton).Expression = (IxmeRa.Stdlib.Expression)_4306;
				splitButtonOwner._4612 = splitButton;
				RibbonTrace.At(2247);
				Initialisation.RibbonBuilder boxOwner = this;
				// Box 41 is built like box 40, with the same _4306 second argument and _102 in
				// place of _78.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_102, (IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression)null);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)box).Id = 41;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)box).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[3]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4598,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4605,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4612
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)box).Expression = (IxmeRa.Stdlib.Expression)_4306;
				boxOwner._4596 = box;
				RibbonTrace.At(2248);
				Initialisation.RibbonBuilder groupOwner = this;
				// Group 5 takes _4506 and _4514 as its second and third arguments.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_60, (IxmeRa.Stdlib.Expression)_4506, (IxmeRa.Stdlib.Expression)_4514);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)group).Id = 5;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)group).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[4]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4521,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4554,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4556,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4596
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)group).Expression = (IxmeRa.Stdlib.Expression)_4306;
				groupOwner._4503 = group;
				RibbonTrace.At(2249);
				// _4649 and _4660 start the comparison that Part450 finishes; _4649 becomes the
				// left side of its final Equal.
				_4649 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_4306, _4651);
				RibbonTrace.At(2250);
				_4660 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4325, _4662);
			}

			/// <summary>
			/// Builds one expression tree, _4646 = _4649 == ((_4660 + _4665) + _4670), storing each
			/// node in a field before the node that uses it is built. _4649 and _4660 come from
			/// Part449.
			/// </summary>
			internal void Part450()
			{
				RibbonTrace.At(2251);
				_4665 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4325, _4667);
				RibbonTrace.At(2252);
				// Add is nested to the left: _4657 is the inner sum, and _4654 adds _4670 to it.
				// If the three properties yield the numbers 1, 2 and 3, _4657 gives 3 and _4654
				// gives 6.
				_4657 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, IxmeRa.Stdlib.Expression.Operators.Add, (IxmeRa.Stdlib.Expression)_4660, (IxmeRa.Stdlib.Expression)_4665);
				RibbonTrace.At(2253);
				_4670 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4325, _4672);
				RibbonTrace.At(2254);
				_4654 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, IxmeRa.Stdlib.Expression.Operators.Add, (IxmeRa.Stdlib.Expression)_4657, (IxmeRa.Stdlib.Expression)_4670);
				RibbonTrace.At(2255);
				// The result compares the field _4649 with that sum; in the example above it is
				// true when _4649 holds 6.
				_4646 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, IxmeRa.Stdlib.Expression.Operators.Equal, (IxmeRa.Stdlib.Expression)_4649, (IxmeRa.Stdlib.Expression)_4654);
			}

			/// <summary>
			/// Builds button Id 78, whose action uses _4693 through a ValueExpression holding the
			/// DistributionAnalysisController type. It also builds method expression _4675 on _4325
			/// and prepares the type value _4701 that Part452 uses.
			/// </summary>
			internal void Part451()
			{
				RibbonTrace.At(2256);
				_4675 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _4677);
				RibbonTrace.At(2257);
				// A ValueExpression with a null first argument and a Type; in this file no such
				// value is passed to two method expressions, each gets a freshly created one.
				_4691 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2258);
				_4688 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4691, _4693);
				RibbonTrace.At(2259);
				_4685 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_408, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4688, (object)null){Id = 78, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2260);
				_4701 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
			}

			/// <summary>
			/// Builds button Id 79 with its action, gallery 80's expression _4708, and gallery item
			/// Id 115, which becomes the first child of gallery 80 in Part454.
			/// </summary>
			internal void Part452()
			{
				RibbonTrace.At(2261);
				_4698 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4701, _4703);
				RibbonTrace.At(2262);
				_4695 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_412, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4698, (object)null){Id = 79, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2263);
				_4711 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2264);
				// _4708 goes to the gallery in Part454 as its fourth argument, not to a button.
				_4708 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4711, _4713);
				RibbonTrace.At(2265);
				// Gallery items take a first argument and two nulls; Id and the shared Expression
				// are their only other settings.
				_4715 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_420, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 115, Expression = (IxmeRa.Stdlib.Expression)_4306};
			}

			/// <summary>
			/// Assembles gallery Id 80 (stored in _4705) from item 115 and _4717, _4719 and _4721.
			/// It then starts the next set: method expression _4732 on _4737 and gallery items 119
			/// and 120.
			/// </summary>
			internal void Part454()
			{
				RibbonTrace.At(2271);
				Initialisation.RibbonBuilder galleryOwner = this;
				// The gallery's fifth argument is a null MethodExpression and its last a null
				// object, so unlike buttons 142 and 145 it carries no tag.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl gallery = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl(_416, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)(object)_4708, (IxmeRa.Stdlib.MethodExpression)null, (object)null);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).Id = 80;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[4]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4715,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4717,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4719,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4721
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).Expression = (IxmeRa.Stdlib.Expression)_4306;
				galleryOwner._4705 = gallery;
				RibbonTrace.At(2272);
				_4735 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2273);
				// _4737 is used again by _4772 in Part457 through a separate ValueExpression
				// (_4775), so two expressions name the same member.
				_4732 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4735, _4737);
				RibbonTrace.At(2274);
				// Gallery item Ids 119 to 133 are consecutive across Part454 to Part457 and are
				// stored in every second field from _4739 to _4767, fifteen items in all.
				_4739 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_442, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 119, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2275);
				_4741 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_446, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 120, Expression = (IxmeRa.Stdlib.Expression)_4306};
			}

			/// <summary>
			/// Creates gallery items 121 to 125 in _4743 to _4751; each takes a different first
			/// argument and has nothing set beyond Id and Expression.
			/// </summary>
			internal void Part455()
			{
				RibbonTrace.At(2276);
				_4743 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_450, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 121, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2277);
				_4745 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_454, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 122, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2278);
				_4747 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_456, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 123, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2279);
				_4749 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_460, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 124, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2280);
				_4751 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_464, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 125, Expression = (IxmeRa.Stdlib.Expression)_4306};
			}

			/// <summary>
			/// Continues with gallery items 126 to 130 (_4753 to _4761) in the same pattern as
			/// Part455.
			/// </summary>
			internal void Part456()
			{
				RibbonTrace.At(2281);
				_4753 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_466, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 126, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2282);
				_4755 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_470, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 127, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2283);
				_4757 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_474, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 128, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2284);
				_4759 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_476, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 129, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2285);
				_4761 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_480, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 130, Expression = (IxmeRa.Stdlib.Expression)_4306};
			}

			/// <summary>
			/// Adds gallery items 131 to 133 and builds _4772, a second method expression over
			/// _4737 with a fresh DistributionAnalysisController value _4775.
			/// </summary>
			internal void Part457()
			{
				RibbonTrace.At(2286);
				_4763 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_484, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 131, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2287);
				_4765 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_486, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 132, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2288);
				_4767 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_490, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 133, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2289);
				_4775 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2290);
				_4772 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4775, _4737);
			}

			/// <summary>
			/// Builds method expression _4802 on _4807, gallery items 138 and 139, and the type
			/// value _4819.
			/// </summary>
			internal void Part460()
			{
				RibbonTrace.At(2301);
				_4805 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2302);
				_4802 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4805, _4807);
				RibbonTrace.At(2303);
				_4809 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_522, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 138, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2304);
				_4811 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_526, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 139, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2305);
				_4819 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
			}

			/// <summary>
			/// Builds button Id 85 around _4826, the expression _4836 for gallery 86, and that
			/// gallery's first item, Id 141.
			/// </summary>
			internal void Part462()
			{
				RibbonTrace.At(2311);
				// The target here is _4829, not a ValueExpression created in this method, so _4829
				// must be set before Part462 runs.
				_4826 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4829, _4831);
				RibbonTrace.At(2312);
				_4823 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_538, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4826, (object)null){Id = 85, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2313);
				_4839 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2314);
				// _4841 is the member behind four method expressions in Part462 to Part464: the
				// gallery expressions of galleries 86 and 87 and the actions of buttons 142 and
				// 145.
				_4836 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4839, _4841);
				RibbonTrace.At(2315);
				_4843 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_546, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 141, Expression = (IxmeRa.Stdlib.Expression)_4306};
			}

			/// <summary>
			/// Builds button Id 142 and gallery Id 86 (stored in _4833), which holds item 141 and
			/// that button, then the type value _4859 for Part464.
			/// </summary>
			internal void Part463()
			{
				RibbonTrace.At(2316);
				_4851 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2317);
				_4848 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4851, _4841);
				RibbonTrace.At(2318);
				// The tag is the default value of FrequenciesTask.GalleryIds boxed to object;
				// button 145 in Part465 passes the same value.
				_4845 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_550, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4848, (object)default(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.GalleryIds)){Id = 142, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2319);
				Initialisation.RibbonBuilder galleryOwner = this;
				// Gallery 86 holds a gallery item and a button as children; its fourth argument
				// _4836 uses the same _4841 as button 142's action _4848.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl gallery = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl(_542, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)(object)_4836, (IxmeRa.Stdlib.MethodExpression)null, (object)null);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).Id = 86;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[2]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4843,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4845
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).Expression = (IxmeRa.Stdlib.Expression)_4306;
				galleryOwner._4833 = gallery;
				RibbonTrace.At(2320);
				_4859 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
			}

			/// <summary>
			/// Prepares gallery 87's expression _4856, its items 143 and 144, and the action _4868
			/// for button 145, giving each method expression its own DistributionAnalysisController
			/// value.
			/// </summary>
			internal void Part464()
			{
				RibbonTrace.At(2321);
				_4856 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4859, _4841);
				RibbonTrace.At(2322);
				_4861 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_560, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 143, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2323);
				_4863 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_564, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 144, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2324);
				_4871 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2325);
				_4868 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4871, _4841);
			}

			/// <summary>
			/// Builds button Id 145 and gallery Id 87 (stored in _4853) over items 143, 144 and
			/// that button. It then builds separator Id 88 and method expression _4878 on _4883.
			/// </summary>
			internal void Part465()
			{
				RibbonTrace.At(2326);
				_4865 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_568, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4868, (object)default(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.GalleryIds)){Id = 145, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2327);
				Initialisation.RibbonBuilder galleryOwner = this;
				// Gallery 87 repeats gallery 86's argument layout, with _4856 in place of _4836
				// and one more item.
				IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl gallery = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl(_556, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)(object)_4856, (IxmeRa.Stdlib.MethodExpression)null, (object)null);
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).Id = 87;
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[3]
				{
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4861,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4863,
					(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)_4865
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl)(object)gallery).Expression = (IxmeRa.Stdlib.Expression)_4306;
				galleryOwner._4853 = gallery;
				RibbonTrace.At(2328);
				// Separator Id 88 takes two null expressions and is stored in _4873.
				_4873 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_574, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 88, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2329);
				_4881 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2330);
				_4878 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4881, _4883);
			}

			/// <summary>
			/// Builds two buttons that differ in first argument, action and tag: Id 93 with action
			/// _4906 and Id 94 with action _4916. It then builds the type value _4927.
			/// </summary>
			internal void Part468()
			{
				RibbonTrace.At(2341);
				// The tag passed here is the member its definition's Value names (Z); button Id 94
				// below passes StudentT.
				_4903 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_590, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4906, (object)IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.TestIds.Z){Id = 93, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2342);
				_4919 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
				RibbonTrace.At(2343);
				// _4916 targets the controller type through _4919 and member _4911, while button
				// 93's action _4906 is read from a field set before this method.
				_4916 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4919, _4911);
				RibbonTrace.At(2344);
				_4913 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_594, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _4916, (object)IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.TestIds.StudentT){Id = 94, Expression = (IxmeRa.Stdlib.Expression)_4306};
				RibbonTrace.At(2345);
				_4927 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController));
			}
		}
	}
}
