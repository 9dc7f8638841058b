/*
 * Builds part of a form as a tree of element objects, one fixed step per Part method, storing each
 * node in a field of the builder. PropertyExpression objects are chained from a root such as
 * _51608 or _52282, so PropertyExpression(_52772, _52781) extends the path held in _52772, and
 * each control takes the expression it is bound to. Layout and panel elements receive their
 * children through _ChildElements arrays, which read the field values at the moment they are
 * built. The parts must therefore run in ascending order: later parts read fields set by earlier
 * ones, and a parent built before a child would hold a null entry.
 */
using System;
using IxmeRa.Analyses.FitModel.Tasks.Linear;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using LayoutDefinition = IxmeRa.UI.Windows.XML.Elements.LayoutDefinition;
using GridColumnDefinition = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		private sealed partial class FitModelAnalysisControllerUIBuilder
		{
			internal void Part224()
			{
				// The checkbox's property extends _52749, the same expression passed as the last
				// argument of its enclosing layout _52753.
				_52765 = new PropertyExpression(_52749, _52767);
				_52762 = new CheckBoxElement(_50712, (Expression)null, (Expression)null, (MethodExpression)null, _52765);
				// The array reads _52755, set by an earlier part, and _52762 from just above;
				// children are listed in this order.
				_52753 = new VerticalLayoutElement((LayoutDefinition)_50698, (Expression)null, (Expression)null, _52749)
				{
					_ChildElements = new Element[] { _52755, _52762 }
				};
				// The last of ten children is _52753, built just above. Unlike most layouts here,
				// this one passes _52617 rather than null in its second slot.
				_52621 = new VerticalLayoutElement((LayoutDefinition)_50588, _52617, (Expression)null, _52576)
				{
					_ChildElements = new Element[] { _52623, _52663, _52681, _52683, _52712, _52714, _52721, _52744, _52746, _52753 }
				};
				// Nests _52621 as its final child, so it must follow that assignment; the three
				// statements close off a nesting of three vertical layouts.
				_52586 = new VerticalLayoutElement((LayoutDefinition)_50578, _52589, (Expression)null, _52576)
				{
					_ChildElements = new Element[] { _52593, _52600, _52607, _52609, _52621 }
				};
			}

			internal void Part225()
			{
				// Its last child, _52586, is set at the end of Part224, which is why Part224 has
				// to run before this part.
				_52543 = new VerticalLayoutElement((LayoutDefinition)_50560, (Expression)null, (Expression)null, _52539)
				{
					_ChildElements = new Element[] { _52545, _52552, _52559, _52561, _52584, _52586 }
				};
				// The panel holds only the layout above and shares _52539 as its last argument.
				_52536 = new CollapsiblePanelElement((LayoutDefinition)_50558, (Expression)null, (Expression)null, _52539)
				{
					_ChildElements = new Element[] { _52543 }
				};
				// Starts a new path from _51608. Almost every control of the panel assembled in
				// Part234 builds on _52772, and _52779 extends it by one step.
				_52772 = new PropertyExpression(_51608, _52774);
				_52779 = new PropertyExpression(_52772, _52781);
				// Binds through _52779, the same expression Part227 compares against the Raw
				// residual type.
				_52776 = new DropdownElement(_50718, (Expression)null, (Expression)null, _52779, (Expression)null);
			}

			internal void Part226()
			{
				// A second branch off _52772. The layout below takes _52786 as its last argument,
				// and its single dropdown binds one step further down that path.
				_52786 = new PropertyExpression(_52772, _52788);
				_52793 = new PropertyExpression(_52786, _52795);
				_52790 = new DropdownElement(_50732, (Expression)null, (Expression)null, _52793, (Expression)null);
				_52783 = new VerticalLayoutElement((LayoutDefinition)_50730, (Expression)null, (Expression)null, _52786)
				{
					_ChildElements = new Element[] { _52790 }
				};
				_52797 = new SeparatorElement(_50744, (Expression)null);
			}

			internal void Part227()
			{
				_52805 = new ValueExpression((Expression)null, ResidualsTask.ResidualTypes.Raw);
				// Compares _52779, the property of dropdown _52776, with
				// ResidualsTask.ResidualTypes.Raw using Equal. Part229 passes the result to layout
				// _52799, so the four checkboxes there are tied to that dropdown's value.
				_52802 = new BinaryOperatorExpression(_52772, Expression.Operators.Equal, _52779, _52805);
				// Each of the four checkboxes built in Parts 227 and 228 binds to its own property
				// taken directly off _52772.
				_52810 = new PropertyExpression(_52772, _52812);
				_52807 = new CheckBoxElement(_50748, (Expression)null, (Expression)null, (MethodExpression)null, _52810);
				_52817 = new PropertyExpression(_52772, _52819);
			}

			internal void Part228()
			{
				_52814 = new CheckBoxElement(_50752, (Expression)null, (Expression)null, (MethodExpression)null, _52817);
				_52824 = new PropertyExpression(_52772, _52826);
				_52821 = new CheckBoxElement(_50756, (Expression)null, (Expression)null, (MethodExpression)null, _52824);
				_52831 = new PropertyExpression(_52772, _52833);
				_52828 = new CheckBoxElement(_50760, (Expression)null, (Expression)null, (MethodExpression)null, _52831);
			}

			internal void Part229()
			{
				// This is the only layout in this file with a non-null third argument. It needs
				// _52802 from Part227 and all four checkboxes from Parts 227 and 228.
				_52799 = new VerticalLayoutElement((LayoutDefinition)_50746, (Expression)null, _52802, _52772)
				{
					_ChildElements = new Element[] { _52807, _52814, _52821, _52828 }
				};
				_52835 = new SeparatorElement(_50764, (Expression)null);
				// Checkbox _52837 binds to _52840, and the controls of layouts _52865 and _52844
				// build their paths from that same expression.
				_52840 = new PropertyExpression(_52772, _52842);
				_52837 = new CheckBoxElement(_50766, (Expression)null, (Expression)null, (MethodExpression)null, _52840);
				_52849 = new PropertyExpression(_52840, _52851);
			}

			internal void Part230()
			{
				_52846 = new DropdownElement(_50772, (Expression)null, (Expression)null, _52849, (Expression)null);
				_52856 = new PropertyExpression(_52840, _52858);
				_52861 = new PropertyExpression(_52840, _52863);
				// Unlike the dropdown above, this one also takes a second expression, _52861, in
				// its last slot; both derive from _52840.
				_52853 = new DropdownElement(_50788, (Expression)null, (Expression)null, _52856, _52861);
				_52870 = new PropertyExpression(_52840, _52872);
			}

			internal void Part231()
			{
				_52867 = new EditNumericElement(_50794, (Expression)null, (Expression)null, _52870, (Expression)null);
				_52865 = new VerticalLayoutElement((LayoutDefinition)_50792, (Expression)null, (Expression)null, _52840)
				{
					_ChildElements = new Element[] { _52867 }
				};
				// _52865 is the third child, so it has to be built first, as it is just above.
				_52844 = new VerticalLayoutElement((LayoutDefinition)_50770, (Expression)null, (Expression)null, _52840)
				{
					_ChildElements = new Element[] { _52846, _52853, _52865 }
				};
				_52874 = new SeparatorElement(_50798, (Expression)null);
				// Repeats the _52840 pattern: checkbox _52876 binds to _52879, and the controls
				// that follow extend it.
				_52879 = new PropertyExpression(_52772, _52881);
			}

			internal void Part232()
			{
				_52876 = new CheckBoxElement(_50800, (Expression)null, (Expression)null, (MethodExpression)null, _52879);
				_52888 = new PropertyExpression(_52879, _52890);
				// The constants 0 and 1 are boxed explicitly and go to the spin element's fifth
				// and seventh slots, with null between them.
				_52893 = new ValueExpression((Expression)null, (object)0);
				_52896 = new ValueExpression((Expression)null, (object)1);
				_52885 = new EditNumericSpinElement(_50806, (Expression)null, (Expression)null, _52888, _52893, (Expression)null, _52896);
			}

			internal void Part233()
			{
				_52901 = new PropertyExpression(_52879, _52903);
				_52898 = new DropdownElement(_50810, (Expression)null, (Expression)null, _52901, (Expression)null);
				_52908 = new PropertyExpression(_52879, _52910);
				_52913 = new PropertyExpression(_52879, _52915);
				_52905 = new DropdownElement(_50816, (Expression)null, (Expression)null, _52908, _52913);
			}

			internal void Part234()
			{
				_52922 = new PropertyExpression(_52879, _52924);
				_52919 = new EditNumericElement(_50822, (Expression)null, (Expression)null, _52922, (Expression)null);
				_52917 = new VerticalLayoutElement((LayoutDefinition)_50820, (Expression)null, (Expression)null, _52879)
				{
					_ChildElements = new Element[] { _52919 }
				};
				_52883 = new VerticalLayoutElement((LayoutDefinition)_50804, (Expression)null, (Expression)null, _52879)
				{
					_ChildElements = new Element[] { _52885, _52898, _52905, _52917 }
				};
				// Assembles the panel in listed order: dropdown, layout, separator, the
				// Raw-dependent checkbox group, separator, checkbox with its layout, separator,
				// checkbox with its layout. All ten fields are set in Parts 225 to 234.
				_52769 = new CollapsiblePanelElement((LayoutDefinition)_50716, (Expression)null, (Expression)null, _52772)
				{
					_ChildElements = new Element[] { _52776, _52783, _52797, _52799, _52835, _52837, _52844, _52874, _52876, _52883 }
				};
			}

			internal void Part235()
			{
				// A three-step chain from _51608: the panel takes _52929, the inner layouts take
				// _52936, and the dropdown takes _52943.
				_52929 = new PropertyExpression(_51608, _52931);
				_52936 = new PropertyExpression(_52929, _52938);
				_52943 = new PropertyExpression(_52936, _52945);
				_52940 = new DropdownElement(_50830, (Expression)null, (Expression)null, _52943, (Expression)null);
				_52947 = new SeparatorElement(_50838, (Expression)null);
			}

			internal void Part236()
			{
				_52954 = new PropertyExpression(_52936, _52956);
				_52951 = new CheckBoxElement(_50842, (Expression)null, (Expression)null, (MethodExpression)null, _52954);
				_52949 = new VerticalLayoutElement((LayoutDefinition)_50840, (Expression)null, (Expression)null, _52936)
				{
					_ChildElements = new Element[] { _52951 }
				};
				_52958 = new SeparatorElement(_50846, (Expression)null);
				_52965 = new PropertyExpression(_52936, _52967);
			}

			internal void Part237()
			{
				_52962 = new CheckBoxElement(_50850, (Expression)null, (Expression)null, (MethodExpression)null, _52965);
				_52960 = new VerticalLayoutElement((LayoutDefinition)_50848, (Expression)null, (Expression)null, _52936)
				{
					_ChildElements = new Element[] { _52962 }
				};
				_52933 = new VerticalLayoutElement((LayoutDefinition)_50828, (Expression)null, (Expression)null, _52936)
				{
					_ChildElements = new Element[] { _52940, _52947, _52949, _52958, _52960 }
				};
				// The panel takes _52929, one level above the _52936 used by its inner layouts.
				_52926 = new CollapsiblePanelElement((LayoutDefinition)_50826, (Expression)null, (Expression)null, _52929)
				{
					_ChildElements = new Element[] { _52933 }
				};
				// Switches to the root _52282. _52977 is the base for the grid's expression, its
				// second column and both buttons' method calls.
				_52977 = new PropertyExpression(_52282, _52979);
			}

			internal void Part238()
			{
				_52974 = new PropertyExpression(_52977, _52981);
				_52983 = new GridElement.ColumnDefinition((GridColumnDefinition)_50858, (Expression)null, (Expression)null);
				_52988 = new PropertyExpression(_52977, _52990);
				// Only the second column gets an expression. _52988 is reused in Part239's
				// comparison.
				_52985 = new GridElement.ColumnDefinition((GridColumnDefinition)_50860, (Expression)null, _52988);
				_52971 = new GridElement(_50856, (Expression)null, (Expression)null, _52974, (Expression)null, (Expression)null, (MethodExpression)null, (MethodExpression)null, (MethodExpression)null, (Expression)null)
				{
					Columns = new GridElement.ColumnDefinition[] { _52983, _52985 }
				};
			}

			internal void Part239()
			{
				_53000 = new ValueExpression((Expression)null, (object)1);
				// Compares _52988 with the constant 1 using Greater: a value of 1 gives false and
				// 2 gives true. Button _52994 takes the result in its third slot.
				_52997 = new BinaryOperatorExpression(_52282, Expression.Operators.Greater, _52988, _53000);
				// Each button gets a MethodExpression on _52977. The second button, built in
				// Part240, passes null in its third slot, so no comparison is attached to it.
				_53003 = new MethodExpression(_52977, _53005);
				_52994 = new ButtonElement(_50866, (Expression)null, _52997, _53003, (object)null, (Expression)null);
				_53010 = new MethodExpression(_52977, _53012);
			}

			internal void Part240()
			{
				_53007 = new ButtonElement(_50868, (Expression)null, (Expression)null, _53010, (object)null, (Expression)null);
				_52992 = new HorizontalRightAlignLayoutElement((LayoutDefinition)_50864, (Expression)null, (Expression)null, _52282)
				{
					_ChildElements = new Element[] { _52994, _53007 }
				};
				_53014 = new SeparatorElement(_50870, (Expression)null);
				_53021 = new PropertyExpression(_52282, _53023);
				_53018 = new CheckBoxElement(_50874, (Expression)null, (Expression)null, (MethodExpression)null, _53021);
			}

			internal void Part241()
			{
				_53032 = new PropertyExpression(_52282, _53034);
				_53029 = new EditNumericElement(_50882, (Expression)null, (Expression)null, _53032, (Expression)null);
				// _53039 extends the numeric editor's path _53032 by _52228 and is passed as the
				// second argument of both dropdowns in Part242.
				_53039 = new PropertyExpression(_53032, _52228);
				_53042 = new PropertyExpression(_52282, _53044);
				_53047 = new PropertyExpression(_52282, _53049);
			}

			internal void Part242()
			{
				_53036 = new DropdownElement(_50886, _53039, (Expression)null, _53042, _53047);
				_53027 = new HorizontalLayoutElement((LayoutDefinition)_50880, (Expression)null, (Expression)null, _52282)
				{
					_ChildElements = new Element[] { _53029, _53036 }
				};
				_53054 = new PropertyExpression(_52282, _53056);
				_53051 = new DropdownElement(_50890, _53039, (Expression)null, _53054, (Expression)null);
				// The layout takes _53021 in its second slot, the same property that checkbox
				// _53018 binds to.
				_53025 = new VerticalLayoutElement((LayoutDefinition)_50878, _53021, (Expression)null, _52282)
				{
					_ChildElements = new Element[] { _53027, _53051 }
				};
			}

			internal void Part243()
			{
				_53058 = new SeparatorElement(_50902, (Expression)null);
				// The cast gives the null the static type Type. Equal then compares _51616 with
				// it, and the checkbox takes the result in its second slot while binding to
				// _53069.
				_53066 = new ValueExpression((Expression)null, (Type)null);
				_53063 = new BinaryOperatorExpression(_52282, Expression.Operators.Equal, _51616, _53066);
				_53069 = new PropertyExpression(_52282, _53071);
				_53060 = new CheckBoxElement(_50904, _53063, (Expression)null, (MethodExpression)null, _53069);
			}
		}
	}
}
