/*
 * Builds part of a window's element tree out of expressions and elements held in the builder's
 * numbered fields. Each PartNN method first creates property, field, method, value and operator
 * expressions, then check boxes, dropdowns, numeric editors, buttons and separators that take
 * them, and finally nests these into vertical, horizontal and collapsible layouts. The methods
 * share state only through these fields, and later methods read fields that earlier ones assign;
 * Part73, for example, uses _110786 from Part71. Containers list their children by field, so each
 * child must be built before the container that lists it, or a null is stored in its child array.
 */
using System;

using IxmeRa.Stdlib;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Services;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;

namespace IxmeRa.ExcelAddin.Initialisation{
	public partial class Initialisation : IInitialisation{
		private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder{
			/// <summary>
			/// The layout _110765 lists _110767 beside the new check box, so _110767 must already
			/// be assigned when this runs.
			/// </summary>
			internal void Part71(){
				_110774 = new CheckBoxElement(_110070, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110777)));
				_110765 = new VerticalLayoutElement(((LayoutDefinition)(_110052)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110761))){_ChildElements = new Element[]{_110767, _110774}};
				_110781 = new SeparatorElement(_110074, ((Expression)(null)));
				// _110786 reads from _110754 and serves as this check box's binding. Part73 and
				// Part74 reuse it as the last layout argument and as the source for _110819.
				_110786 = new PropertyExpression(((Expression)(_110754)), _110788);
				_110783 = new CheckBoxElement(_110076, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110786)));
			}
			/// <summary>
			/// The first dropdown takes _110804 as its second argument and _110810 as its fourth.
			/// The second dropdown leaves the second argument null and binds through _110819
			/// instead.
			/// </summary>
			internal void Part73(){
				_110801 = new DropdownElement(_110096, ((Expression)(_110804)), ((Expression)(null)), ((Expression)(_110810)), ((Expression)(null)));
				_110814 = new SeparatorElement(_110106, ((Expression)(null)));
				_110799 = new VerticalLayoutElement(((LayoutDefinition)(_110094)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110786))){_ChildElements = new Element[]{_110801, _110814}};
				// _110819 chains off _110786, so the second dropdown reads one level below the
				// property the Part71 check box edits.
				_110819 = new PropertyExpression(((Expression)(_110786)), _110821);
				_110816 = new DropdownElement(_110108, ((Expression)(null)), ((Expression)(null)), ((Expression)(_110819)), ((Expression)(null)));
			}
			/// <summary>
			/// _110790 lists _110799 and _110816, which are built in Part73, so Part73 must run
			/// before this method.
			/// </summary>
			internal void Part74(){
				_110790 = new VerticalLayoutElement(((LayoutDefinition)(_110080)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110786))){_ChildElements = new Element[]{_110792, _110799, _110816}};
				_110823 = new SeparatorElement(_110128, ((Expression)(null)));
				// _110828 is a second property read from _110754, beside _110786. _110837 then
				// chains one level below it.
				_110828 = new PropertyExpression(((Expression)(_110754)), _110830);
				_110825 = new CheckBoxElement(_110130, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110828)));
				_110837 = new PropertyExpression(((Expression)(_110828)), _110839);
			}
			/// <summary>
			/// Builds the condition passed as the check box's third argument: _110761 NotEqual
			/// _110861, combined by And with _110777 and wrapped in the Enabled operator. Each
			/// operator needs its operands already built, so these lines must stay in this order.
			/// _110844 goes in as the second argument.
			/// </summary>
			internal void Part76(){
				_110858 = new BinaryOperatorExpression(((Expression)(_110828)), Expression.Operators.NotEqual, ((Expression)(_110761)), ((Expression)(_110861)));
				_110855 = new BinaryOperatorExpression(((Expression)(_110828)), Expression.Operators.And, ((Expression)(_110858)), ((Expression)(_110777)));
				_110852 = new UnaryOperatorExpression(((Expression)(_110828)), Expression.Operators.Enabled, ((Expression)(_110855)));
				_110864 = new PropertyExpression(((Expression)(_110828)), _110866);
				_110849 = new CheckBoxElement(_110150, ((Expression)(_110844)), ((Expression)(_110852)), ((MethodExpression)(null)), ((Expression)(_110864)));
			}
			/// <summary>
			/// _110832 has to exist before _110751, whose eight children follow display order and
			/// include _110790 from Part74. _110875 starts a new chain from _110724.
			/// </summary>
			internal void Part77(){
				_110832 = new VerticalLayoutElement(((LayoutDefinition)(_110134)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110828))){_ChildElements = new Element[]{_110834, _110841, _110849}};
				_110751 = new VerticalLayoutElement(((LayoutDefinition)(_110046)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110754))){_ChildElements = new Element[]{_110758, _110765, _110781, _110783, _110790, _110823, _110825, _110832}};
				_110868 = new SeparatorElement(_110154, ((Expression)(null)));
				_110875 = new PropertyExpression(((Expression)(_110724)), _110877);
				_110872 = new CheckBoxElement(_110158, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110875)));
			}
			/// <summary>
			/// _110884 chains off _110875. It becomes the source for the dropdown and check box
			/// bindings here and the last argument of the _110881 layout in Part82.
			/// </summary>
			internal void Part78(){
				_110884 = new PropertyExpression(((Expression)(_110875)), _110886);
				_110891 = new PropertyExpression(((Expression)(_110884)), _110893);
				_110888 = new DropdownElement(_110166, ((Expression)(null)), ((Expression)(null)), ((Expression)(_110891)), ((Expression)(null)));
				_110898 = new PropertyExpression(((Expression)(_110884)), _110900);
				_110895 = new CheckBoxElement(_110186, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110898)));
			}
			/// <summary>
			/// _110919 reads from _110727, not _110884. Part80 compares it against a value
			/// expression.
			/// </summary>
			internal void Part79(){
				_110902 = new SeparatorElement(_110190, ((Expression)(null)));
				_110907 = new PropertyExpression(((Expression)(_110884)), _110909);
				_110904 = new CheckBoxElement(_110192, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110907)));
				_110911 = new SeparatorElement(_110196, ((Expression)(null)));
				_110919 = new PropertyExpression(((Expression)(_110727)), _110921);
			}
			/// <summary>
			/// Casting the argument to Type selects the ValueExpression overload that takes a Type.
			/// _110916 compares _110919 with it and is passed as the second argument to both
			/// _110913 here and the numeric editor in Part81.
			/// </summary>
			internal void Part80(){
				_110924 = new ValueExpression(((Expression)(null)), ((Type)(null)));
				_110916 = new BinaryOperatorExpression(((Expression)(_110884)), Expression.Operators.NotEqual, ((Expression)(_110919)), ((Expression)(_110924)));
				_110927 = new PropertyExpression(((Expression)(_110884)), _110929);
				_110913 = new CheckBoxElement(_110198, ((Expression)(_110916)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110927)));
				_110936 = new PropertyExpression(((Expression)(_110884)), _110938);
			}
			/// <summary>
			/// The editor receives _110916 as its second argument and _110927, the property _110913
			/// binds to, as its third. Its inputs therefore follow the same property that check box
			/// edits, and the editor writes to _110936.
			/// </summary>
			internal void Part81(){
				_110933 = new EditNumericElement(_110204, ((Expression)(_110916)), ((Expression)(_110927)), ((Expression)(_110936)), ((Expression)(null)));
				_110931 = new VerticalLayoutElement(((LayoutDefinition)(_110202)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110884))){_ChildElements = new Element[]{_110933}};
				// Repeats the Part80 pattern for _110946 with its own ValueExpression instance
				// rather than reusing _110924.
				_110946 = new PropertyExpression(((Expression)(_110727)), _110948);
				_110951 = new ValueExpression(((Expression)(null)), ((Type)(null)));
				_110943 = new BinaryOperatorExpression(((Expression)(_110884)), Expression.Operators.NotEqual, ((Expression)(_110946)), ((Expression)(_110951)));
			}
			/// <summary>
			/// _110881 gathers eight children built across Part78 to Part82 in display order. Every
			/// one of them must be assigned before this layout is created.
			/// </summary>
			internal void Part82(){
				_110954 = new PropertyExpression(((Expression)(_110884)), _110956);
				_110940 = new CheckBoxElement(_110208, ((Expression)(_110943)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_110954)));
				_110881 = new VerticalLayoutElement(((LayoutDefinition)(_110164)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110884))){_ChildElements = new Element[]{_110888, _110895, _110902, _110904, _110911, _110913, _110931, _110940}};
				_110960 = new SeparatorElement(_110214, ((Expression)(null)));
				_110965 = new PropertyExpression(((Expression)(_110875)), _110967);
			}
			/// <summary>
			/// The first editor binds through a FieldExpression and the second through a
			/// PropertyExpression, both on _110965. The horizontal layout places them side by side.
			/// </summary>
			internal void Part83(){
				_110974 = new FieldExpression(((Expression)(_110965)), _110976);
				_110971 = new EditNumericElement(_110220, ((Expression)(null)), ((Expression)(null)), ((Expression)(_110974)), ((Expression)(null)));
				_110981 = new PropertyExpression(((Expression)(_110965)), _110983);
				_110978 = new EditNumericElement(_110224, ((Expression)(null)), ((Expression)(null)), ((Expression)(_110981)), ((Expression)(null)));
				_110969 = new HorizontalLayoutElement(((LayoutDefinition)(_110218)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110965))){_ChildElements = new Element[]{_110971, _110978}};
			}
			/// <summary>
			/// The constants 1 and 1000 are boxed ints wrapped as value expressions. Part85 passes
			/// them to the spin element.
			/// </summary>
			internal void Part84(){
				_110990 = new FieldExpression(((Expression)(_110965)), _110992);
				_110987 = new EditNumericElement(_110230, ((Expression)(null)), ((Expression)(null)), ((Expression)(_110990)), ((Expression)(null)));
				_110997 = new FieldExpression(((Expression)(_110965)), _110999);
				_111002 = new ValueExpression(((Expression)(null)), ((object)(1)));
				_111005 = new ValueExpression(((Expression)(null)), ((object)(1000)));
			}
			/// <summary>
			/// The spin element takes _110997 as its binding, followed by three constant
			/// expressions in order: _111002 (1), _111005 (1000) and _111008 (1). _111015 is a
			/// method expression on _110875, and Part86 uses it as a button action.
			/// </summary>
			internal void Part85(){
				_111008 = new ValueExpression(((Expression)(null)), ((object)(1)));
				_110994 = new EditNumericSpinElement(_110234, ((Expression)(null)), ((Expression)(null)), ((Expression)(_110997)), ((Expression)(_111002)), ((Expression)(_111005)), ((Expression)(_111008)));
				_110985 = new HorizontalLayoutElement(((LayoutDefinition)(_110228)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110965))){_ChildElements = new Element[]{_110987, _110994}};
				_110962 = new VerticalLayoutElement(((LayoutDefinition)(_110216)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110965))){_ChildElements = new Element[]{_110969, _110985}};
				_111015 = new MethodExpression(((Expression)(_110875)), _111017);
			}
			/// <summary>
			/// Each button takes its MethodExpression as the fourth argument. The second button
			/// also takes _111022, a two-level property chain from _110665, as its third argument.
			/// </summary>
			internal void Part86(){
				_111012 = new ButtonElement(_110240, ((Expression)(null)), ((Expression)(null)), _111015, ((object)(null)), ((Expression)(null)));
				_111025 = new PropertyExpression(((Expression)(_110665)), _111027);
				_111022 = new PropertyExpression(((Expression)(_111025)), _111029);
				_111032 = new MethodExpression(((Expression)(_110875)), _111034);
				_111019 = new ButtonElement(_110244, ((Expression)(null)), ((Expression)(_111022)), _111032, ((object)(null)), ((Expression)(null)));
			}
			/// <summary>
			/// Assembles the containers from the inside out: _111010 goes into _110958, which goes
			/// into _110879, then _110870, then the collapsible panel _110721. Reordering these
			/// lines would leave null children in the outer arrays.
			/// </summary>
			internal void Part87(){
				_111010 = new HorizontalLayoutElement(((LayoutDefinition)(_110238)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110875))){_ChildElements = new Element[]{_111012, _111019}};
				_110958 = new VerticalLayoutElement(((LayoutDefinition)(_110212)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110875))){_ChildElements = new Element[]{_110960, _110962, _111010}};
				_110879 = new VerticalLayoutElement(((LayoutDefinition)(_110162)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110875))){_ChildElements = new Element[]{_110881, _110958}};
				_110870 = new VerticalLayoutElement(((LayoutDefinition)(_110156)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110724))){_ChildElements = new Element[]{_110872, _110879}};
				_110721 = new CollapsiblePanelElement(((LayoutDefinition)(_110030)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_110724))){_ChildElements = new Element[]{_110731, _110749, _110751, _110868, _110870}};
			}
			/// <summary>
			/// Unlike most layouts in this builder, _111082 and _111098 receive an expression
			/// (_111071 and _111077) as their second argument.
			/// </summary>
			internal void Part91(){
				_111094 = new PropertyExpression(((Expression)(_111039)), _111096);
				_111091 = new EditNumericElement(_110300, ((Expression)(null)), ((Expression)(null)), ((Expression)(_111094)), ((Expression)(null)));
				_111082 = new VerticalLayoutElement(((LayoutDefinition)(_110294)), ((Expression)(_111071)), ((Expression)(null)), ((Expression)(_111039))){_ChildElements = new Element[]{_111084, _111091}};
				_111103 = new PropertyExpression(((Expression)(_111039)), _111105);
				_111100 = new EditNumericElement(_110306, ((Expression)(null)), ((Expression)(null)), ((Expression)(_111103)), ((Expression)(null)));
			}
			/// <summary>
			/// _111110 tests _110665 NotEqual a Type-overload value expression. Both _111110 and
			/// _111116 are reused by the Part94 button, so the two buttons share one condition and
			/// one method.
			/// </summary>
			internal void Part92(){
				_111098 = new VerticalLayoutElement(((LayoutDefinition)(_110304)), ((Expression)(_111077)), ((Expression)(null)), ((Expression)(_111039))){_ChildElements = new Element[]{_111100}};
				_111113 = new ValueExpression(((Expression)(null)), ((Type)(null)));
				_111110 = new BinaryOperatorExpression(((Expression)(_111039)), Expression.Operators.NotEqual, ((Expression)(_110665)), ((Expression)(_111113)));
				_111116 = new MethodExpression(((Expression)(_111039)), _111118);
				_111107 = new ButtonElement(_110310, ((Expression)(null)), ((Expression)(_111110)), _111116, ((object)(null)), ((Expression)(null)));
			}
			/// <summary>
			/// _111130 and _111120 read _111133 and _111128, which must be assigned before this
			/// runs. _111142, read from _110727, starts the next group of bindings.
			/// </summary>
			internal void Part94(){
				_111130 = new EditNumericElement(_110320, ((Expression)(null)), ((Expression)(null)), ((Expression)(_111133)), ((Expression)(null)));
				_111137 = new ButtonElement(_110324, ((Expression)(null)), ((Expression)(_111110)), _111116, ((object)(null)), ((Expression)(null)));
				_111120 = new VerticalLayoutElement(((LayoutDefinition)(_110314)), ((Expression)(_111123)), ((Expression)(null)), ((Expression)(_111039))){_ChildElements = new Element[]{_111128, _111130, _111137}};
				_111036 = new CollapsiblePanelElement(((LayoutDefinition)(_110248)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_111039))){_ChildElements = new Element[]{_111043, _111050, _111065, _111120}};
				_111142 = new PropertyExpression(((Expression)(_110727)), _111144);
			}
			/// <summary>
			/// Bindings chain _110727 → _111142 → _111149, and the dropdown and the next check box
			/// read properties of _111149.
			/// </summary>
			internal void Part95(){
				_111149 = new PropertyExpression(((Expression)(_111142)), _111151);
				_111146 = new CheckBoxElement(_110330, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_111149)));
				_111158 = new PropertyExpression(((Expression)(_111149)), _111160);
				_111155 = new DropdownElement(_110336, ((Expression)(null)), ((Expression)(null)), ((Expression)(_111158)), ((Expression)(null)));
				_111167 = new PropertyExpression(((Expression)(_111149)), _111169);
			}
			/// <summary>
			/// _111162 groups two check boxes around a separator and takes _111149 as its last
			/// argument, the same expression their bindings read from.
			/// </summary>
			internal void Part96(){
				_111164 = new CheckBoxElement(_110346, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_111167)));
				_111171 = new SeparatorElement(_110350, ((Expression)(null)));
				_111176 = new PropertyExpression(((Expression)(_111149)), _111178);
				_111173 = new CheckBoxElement(_110352, ((Expression)(null)), ((Expression)(null)), ((MethodExpression)(null)), ((Expression)(_111176)));
				_111162 = new VerticalLayoutElement(((LayoutDefinition)(_110344)), ((Expression)(null)), ((Expression)(null)), ((Expression)(_111149))){_ChildElements = new Element[]{_111164, _111171, _111173}};
			}
		}
	}
}
