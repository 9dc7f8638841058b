/*
 * Builds part of a form as a tree of UI elements, together with the expression objects that each
 * element receives as constructor arguments. Each Part method creates some ButtonElement,
 * CheckBoxElement, ListElement, DropdownElement and SeparatorElement objects and the
 * ValueExpression, PropertyExpression, MethodExpression and operator expressions passed to them.
 * It stores every result in a field of the builder. Later Parts read those fields, either to wrap
 * children in horizontal or vertical layouts or to feed one expression into another. The Parts
 * therefore have to run in ascending order, and Part174 gathers the finished groups into the
 * FixedPanelElement _51380.
 */
using System;

using IxmeRa.Analyses;
using IxmeRa.Analyses.FitModel;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Core;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            
            /// <summary>
            /// An array initializer copies each child field's value at the moment the container is
            /// constructed. That is why the button _51714 is assigned before _51702 lists it, and
            /// why _51702 is built before _51693, and _51693 before _51673. Any child assigned
            /// after its container is built would not appear in that container's array.
            /// </summary>
            internal void Part158()
            {
                _51714 = new ButtonElement(_50074, _51392, _51717, _51722, null, null);
                this._51702 = new HorizontalLayoutElement(_50068, null, null, _51383) { _ChildElements = new Element[] {
                                _51704,
                                _51714}
                };
                this._51693 = new HorizontalLeftRightAlignLayoutElement(_50062, null, null, _51383) { _ChildElements = new Element[] {
                                _51695,
                                _51702}
                };
                this._51673 = new VerticalLayoutElement(_50056, _51676, null, _51383) { _ChildElements = new Element[] {
                                _51681,
                                _51693}
                };
                // _51732 is only created here; its first reader is the equality test _51729 in
                // Part159.
                _51732 = new ValueExpression(null, FitModelAnalysisController.Personalities.SelectCDC);
            }
            
            internal void Part159()
            {
                // _51729 compares _51636 with the SelectCDC value. The result is passed as the
                // second argument of the vertical layout _51726 in Part162 and of the menu button
                // _51875 in Part172, so both receive the same test.
                _51729 = new BinaryOperatorExpression(_51383, Expression.Operators.Equals, _51636, _51732);
                _51734 = new ListElement(_50080, null, null, _51684, _51689, _51392);
                _51747 = new ValueExpression(null, FitModelAnalysisController.Personalities.PCR);
                // _51744 is reused in three places: the And in the next line, the button _51792 in
                // Part163 and the Or in Part165.
                _51744 = new BinaryOperatorExpression(_51383, Expression.Operators.NotEquals, _51636, _51747);
                // For example, if _51636 holds PCR, _51744 is false and this And is false whatever
                // _51424 holds. If _51636 holds anything else, the result follows _51424.
                _51741 = new BinaryOperatorExpression(_51383, Expression.Operators.And, _51744, _51424);
            }
            
            internal void Part160()
            {
                // _51741, built in Part159, is this checkbox's second argument, so Part159 must
                // run first.
                _51738 = new CheckBoxElement(_50086, _51741, _51415, null, _51698);
                _51751 = new ButtonElement(_50092, _51707, null, _51710, null, null);
                this._51749 = new HorizontalLayoutElement(_50090, null, null, _51383) { _ChildElements = new Element[] {
                                _51751}
                };
                this._51736 = new HorizontalLeftRightAlignLayoutElement(_50084, null, null, _51383) { _ChildElements = new Element[] {
                                _51738,
                                _51749}
                };
                // _51758 is prepared here for Part161, where it becomes the third argument of
                // _51755.
                _51758 = new PropertyExpression(_51386, _51760);
            }
            
            internal void Part161()
            {
                _51763 = new MethodExpression(_51386, _51765);
                _51755 = new ButtonElement(_50098, _51392, _51758, _51763, null, null);
                _51770 = new MethodExpression(_51386, _51772);
                _51767 = new ButtonElement(_50102, _51392, null, _51770, null, null);
                // _51774 takes the same second, third and fourth arguments as _51714 in Part158,
                // with only the first argument different.
                _51774 = new ButtonElement(_50106, _51392, _51717, _51722, null, null);
            }
            
            internal void Part162()
            {
                this._51753 = new HorizontalDistributeLayoutElement(_50096, _51392, null, _51383) { _ChildElements = new Element[] {
                                _51755,
                                _51767,
                                _51774}
                };
                // _51726 stacks the list from Part159, the checkbox row from Part160 and the
                // three-button row built just above. It takes _51729 as its second argument.
                this._51726 = new VerticalLayoutElement(_50078, _51729, null, _51383) { _ChildElements = new Element[] {
                                _51734,
                                _51736,
                                _51753}
                };
                // _51628 collects four vertical groups; _51673 and _51726 come from these Parts.
                // Its second argument _51581 is also one operand of _51781 below.
                this._51628 = new VerticalLayoutElement(_50042, _51581, null, _51383) { _ChildElements = new Element[] {
                                _51630,
                                _51655,
                                _51673,
                                _51726}
                };
                _51776 = new SeparatorElement(_50110, null);
                // _51781 needs both _51392 and _51581, so the group _51778 that takes it in
                // Part173 has a stricter second argument than _51628, which takes _51581 alone.
                _51781 = new BinaryOperatorExpression(_51383, Expression.Operators.And, _51392, _51581);
            }
            
            internal void Part163()
            {
                _51786 = new PropertyExpression(_51386, _51788);
                _51783 = new VariablesListElement(_50114, null, null, _51786, null, _51525, null);
                _51795 = new MethodExpression(_51386, _51797);
                _51792 = new ButtonElement(_50120, _51744, null, _51795, null, null);
                _51802 = new PropertyExpression(_51386, _51804);
            }
            
            internal void Part164()
            {
                _51807 = new MethodExpression(_51386, _51809);
                // _51802 is the third argument of _51799, of _51811 and of the menu button _51825
                // in Part168, so all three share one value.
                _51799 = new ButtonElement(_50124, _51676, _51802, _51807, null, null);
                _51814 = new MethodExpression(_51386, _51816);
                _51811 = new ButtonElement(_50128, _51658, _51802, _51814, null, null);
                _51821 = new MethodExpression(_51386, _51823);
            }
            
            internal void Part165()
            {
                _51818 = new ButtonElement(_50132, _51633, null, _51821, null, null);
                // With _51636 holding PCR, _51744 is false and this Or follows _51676 alone; any
                // other value makes it true. _51828 becomes the second argument of _51825.
                _51828 = new BinaryOperatorExpression(_51383, Expression.Operators.Or, _51744, _51676);
                // Each menu entry takes three steps: a definition carrying the label, a
                // MethodExpression on _51386, and a ButtonMenuItem joining the two. The steps for
                // one entry can span two Parts, as with "6th order" finishing in Part168.
                _51832 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "2nd order"
                };
                _51835 = new MethodExpression(_51386, _51837);
                _51830 = new ButtonElement.ButtonMenuItem(_51832, null, null, _51835);
            }
            
            internal void Part166()
            {
                _51841 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "3rd order"
                };
                _51844 = new MethodExpression(_51386, _51846);
                _51839 = new ButtonElement.ButtonMenuItem(_51841, null, null, _51844);
                _51850 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "4th order"
                };
                _51853 = new MethodExpression(_51386, _51855);
            }
            
            internal void Part167()
            {
                _51848 = new ButtonElement.ButtonMenuItem(_51850, null, null, _51853);
                _51859 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "5th order"
                };
                _51862 = new MethodExpression(_51386, _51864);
                _51857 = new ButtonElement.ButtonMenuItem(_51859, null, null, _51862);
                _51868 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "6th order"
                };
            }
            
            internal void Part168()
            {
                _51871 = new MethodExpression(_51386, _51873);
                _51866 = new ButtonElement.ButtonMenuItem(_51868, null, null, _51871);
                // _51825 gets null as its fourth argument, unlike the plain buttons. The
                // MethodExpressions made for it sit in its five menu items instead, which are
                // listed in array order from "2nd order" to "6th order".
                this._51825 = new ButtonElement(_50136, _51828, _51802, null, null, null) { MenuItems = new ButtonElement.MenuItem[] {
                                _51830,
                                _51839,
                                _51848,
                                _51857,
                                _51866}
                };
                _51878 = new PropertyExpression(_51386, _51880);
                _51884 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "Full"
                };
            }
            
            internal void Part169()
            {
                _51887 = new MethodExpression(_51386, _51889);
                _51882 = new ButtonElement.ButtonMenuItem(_51884, null, null, _51887);
                // The separator item takes no MethodExpression. In _51875 it sits between "Full"
                // and the interaction entries.
                _51893 = new ButtonDefinition.SeparatorMenuItemDefinition();
                _51891 = new ButtonElement.SeparatorMenuItem(_51893, null, null);
                _51897 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "2-way interactions"
                };
            }
            
            internal void Part170()
            {
                _51900 = new MethodExpression(_51386, _51902);
                _51895 = new ButtonElement.ButtonMenuItem(_51897, null, null, _51900);
                _51906 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "3-way interactions"
                };
                _51909 = new MethodExpression(_51386, _51911);
                _51904 = new ButtonElement.ButtonMenuItem(_51906, null, null, _51909);
            }
            
            internal void Part171()
            {
                _51915 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "4-way interactions"
                };
                _51918 = new MethodExpression(_51386, _51920);
                _51913 = new ButtonElement.ButtonMenuItem(_51915, null, null, _51918);
                _51924 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "5-way interactions"
                };
                _51927 = new MethodExpression(_51386, _51929);
            }
            
            internal void Part172()
            {
                _51922 = new ButtonElement.ButtonMenuItem(_51924, null, null, _51927);
                _51933 = new ButtonDefinition.ButtonMenuItemDefinition {
                    Label = "6-way interactions"
                };
                _51936 = new MethodExpression(_51386, _51938);
                _51931 = new ButtonElement.ButtonMenuItem(_51933, null, null, _51936);
                // _51875 uses the same second argument _51729 as the group _51726, its third
                // argument _51878 from Part168, and no method of its own. It holds seven items:
                // "Full", the separator, then 2-way to 6-way interactions.
                this._51875 = new ButtonElement(_50140, _51729, _51878, null, null, null) { MenuItems = new ButtonElement.MenuItem[] {
                                _51882,
                                _51891,
                                _51895,
                                _51904,
                                _51913,
                                _51922,
                                _51931}
                };
            }
            
            internal void Part173()
            {
                // This row holds six buttons from Parts 163–172, so every one of them must already
                // be assigned.
                this._51790 = new HorizontalDistributeLayoutElement(_50118, null, null, _51383) { _ChildElements = new Element[] {
                                _51792,
                                _51799,
                                _51811,
                                _51818,
                                _51825,
                                _51875}
                };
                this._51778 = new VerticalLayoutElement(_50112, _51781, null, _51383) { _ChildElements = new Element[] {
                                _51783,
                                _51790}
                };
                _51945 = new PropertyExpression(_51386, _51947);
                _51950 = new PropertyExpression(_51386, _51952);
                // _51958 holds the type AllowedMeasurementScales itself rather than an instance;
                // the FieldExpression in Part174 reads the member _51561 from it.
                _51958 = new ValueExpression(null, typeof(AllowedMeasurementScales));
            }
            
            internal void Part174()
            {
                _51955 = new FieldExpression(_51958, _51561);
                _51942 = new VariableDropdownElement(_50146, _51945, null, _51950, _51955, _51525, null, null, null);
                this._51940 = new VerticalLayoutElement(_50144, null, null, _51383) { _ChildElements = new Element[] {
                                _51942}
                };
                // The panel's child array fixes the order of its nine groups. _51628, _51776,
                // _51778 and _51940 come from Parts 162–174, so this line must run after all of
                // them.
                this._51380 = new FixedPanelElement(_50004, null, null, _51383, _51392) { _ChildElements = new Element[] {
                                _51396,
                                _51507,
                                _51546,
                                _51575,
                                _51602,
                                _51628,
                                _51776,
                                _51778,
                                _51940}
                };
                // _51963 is the first argument of the expressions and layouts that follow in Parts
                // 175–177.
                _51963 = new PropertyExpression(_51608, _51965);
            }
            
            internal void Part175()
            {
                _51975 = new PropertyExpression(_51386, _51977);
                _51983 = new PropertyExpression(_51963, _51985);
                _51988 = new ValueExpression(null, (Type)null);
                // _51980 is true when _51983 equals a null Type value. _51972 then also requires
                // _51975, and becomes the second argument of _51969 in Part176.
                _51980 = new BinaryOperatorExpression(_51963, Expression.Operators.Equals, _51983, _51988);
                _51972 = new BinaryOperatorExpression(_51963, Expression.Operators.And, _51975, _51980);
            }
            
            internal void Part176()
            {
                _51993 = new PropertyExpression(_51608, _51995);
                _51990 = new DropdownElement(_50158, null, null, _51993, null);
                _51997 = new SeparatorElement(_50202, null);
                this._51969 = new VerticalLayoutElement(_50156, _51972, null, _51963) { _ChildElements = new Element[] {
                                _51990,
                                _51997}
                };
                _52004 = new PropertyExpression(_51963, _52006);
            }
            
            internal void Part177()
            {
                _52001 = new CheckBoxElement(_50206, null, null, null, _52004);
                // _51999 gets null where _51969 got _51972, so nothing is passed to it in that
                // position.
                this._51999 = new VerticalLayoutElement(_50204, null, null, _51963) { _ChildElements = new Element[] {
                                _52001}
                };
                _52010 = new SeparatorElement(_50212, null);
                _52018 = new PropertyExpression(_51386, _52020);
                // ToString (Identity) reads _52018 unchanged, a boolean; it is passed as the first
                // argument of the layout in Part178, scoped to _51983.
                _52015 = new UnaryOperatorExpression(_51983, Expression.Operators.ToString, _52018);
            }
            
            internal void Part178()
            {
                // From here on, the checkboxes read properties whose first argument is _51983
                // rather than _51963 or _51386.
                _52025 = new PropertyExpression(_51983, _52027);
                _52022 = new CheckBoxElement(_50216, null, null, null, _52025);
                _52029 = new SeparatorElement(_50220, null);
                this._52012 = new VerticalLayoutElement(_50214, _52015, null, _51983) { _ChildElements = new Element[] {
                                _52022,
                                _52029}
                };
                _52034 = new PropertyExpression(_51983, _52036);
            }
            
            internal void Part179()
            {
                // Part179 only stores its three checkboxes in fields; none of the layouts built in
                // these Parts lists them yet.
                _52031 = new CheckBoxElement(_50222, null, null, null, _52034);
                _52043 = new PropertyExpression(_51983, _52045);
                _52040 = new CheckBoxElement(_50228, null, null, null, _52043);
                _52050 = new PropertyExpression(_51983, _52052);
                _52047 = new CheckBoxElement(_50230, null, null, null, _52050);
            }
        }
    }
}
