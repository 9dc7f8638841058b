/*
 * Builds part of a window description as a tree of element objects held in builder fields:
 * buttons, numeric edits, a numeric spinner, dropdowns, checkboxes and separators, nested in
 * vertical, horizontal, right-aligned and collapsible containers. Each control is tied to data
 * through expression objects that chain property, field and method lookups off a parent
 * expression, and some controls also receive comparison expressions built from constants. The
 * numbered Part methods share their state through the fields, because one part stores an
 * expression or element that a later part reads, so they must run in ascending order. Each
 * container is created after its children, because a child array copies the field values present
 * at that moment.
 */
using System;

using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;

using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {

            private sealed partial class DistributionAnalysisControllerUIBuilder
            {
                /// <summary>
                /// Finishes the vertical layout _121764 from eight elements built earlier, adds a
                /// separator, and wraps one button in a right-aligned horizontal layout stored in
                /// _121824 for Part155 to use.
                /// </summary>
                internal void Part154()
                {
                    DistributionAnalysisControllerUIBuilder c = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120450, _121767, (Expression) null, _121740);
                    // The array copies whatever the eight fields hold now, so a child built after
                    // this line would stay null in the layout.
                    a._ChildElements = new Element[] { _121774, _121781, _121788, _121790, _121797, _121804, _121811, _121813 };
                    c._121764 = a;
                    _121820 = new SeparatorElement(_120492, (Expression) null);
                    // The button's action is a method lookup on _121740, passed in its fourth
                    // position; _121740 is also the last argument of the surrounding layouts.
                    _121829 = new MethodExpression(_121740, _121831);
                    _121826 = new ButtonElement(_120498, _121770, (Expression) null, _121829, (object) null, (Expression) null);
                    DistributionAnalysisControllerUIBuilder d = this;
                    HorizontalRightAlignLayoutElement b = new HorizontalRightAlignLayoutElement(_120496, (Expression) null, (Expression) null, _121740);
                    b._ChildElements = new Element[] { _121826 };
                    d._121824 = b;
                }
            
                /// <summary>
                /// Nests the button row from Part154 in a vertical layout, then gathers five
                /// elements into _121737, including _121764 and _121820 from Part154; _121744 and
                /// _121746 are read here but not assigned in any of these methods.
                /// </summary>
                internal void Part155()
                {
                    DistributionAnalysisControllerUIBuilder b = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120494, (Expression) null, (Expression) null, _121740);
                    a._ChildElements = new Element[] { _121824 };
                    b._121822 = a;
                    DistributionAnalysisControllerUIBuilder c = this;
                    a = new VerticalLayoutElement(_120436, (Expression) null, (Expression) null, _121740);
                    a._ChildElements = new Element[] { _121744, _121746, _121764, _121820, _121822 };
                    c._121737 = a;
                    _121833 = new SeparatorElement(_120500, (Expression) null);
                    // _121840 becomes the base for every binding in Parts 156 to 158, and the
                    // layouts there take it as their last argument.
                    _121840 = new PropertyExpression(_121740, _121842);
                    // This is a field lookup on _121840 rather than a property lookup, and it
                    // binds the first numeric edit in Part156.
                    _121849 = new FieldExpression(_121840, _121851);
                }
            
                /// <summary>
                /// Places two numeric edits side by side in _121844; one is bound to a field of
                /// _121840 and the other to a property of it.
                /// </summary>
                internal void Part156()
                {
                    _121846 = new EditNumericElement(_120508, (Expression) null, (Expression) null, _121849, (Expression) null);
                    _121856 = new PropertyExpression(_121840, _121858);
                    _121853 = new EditNumericElement(_120512, (Expression) null, (Expression) null, _121856, (Expression) null);
                    DistributionAnalysisControllerUIBuilder b = this;
                    HorizontalLayoutElement a = new HorizontalLayoutElement(_120506, (Expression) null, (Expression) null, _121840);
                    a._ChildElements = new Element[] { _121846, _121853 };
                    b._121844 = a;
                    // Prepared here so Part157 can bind the next numeric edit to it.
                    _121865 = new FieldExpression(_121840, _121867);
                }
            
                /// <summary>
                /// Creates the binding for a third numeric edit and the three constant expressions
                /// 1, 1000 and 1 that Part158 gives to the spin element.
                /// </summary>
                internal void Part157()
                {
                    _121862 = new EditNumericElement(_120518, (Expression) null, (Expression) null, _121865, (Expression) null);
                    _121872 = new FieldExpression(_121840, _121874);
                    _121877 = new ValueExpression((Expression) null, 1);
                    _121880 = new ValueExpression((Expression) null, 1000);
                    _121883 = new ValueExpression((Expression) null, 1);
                }
            
                internal void Part158()
                {
                    // Gets its binding _121872 first, then the constants 1, 1000 and 1 from
                    // Part157 as its last three arguments, in that order.
                    _121869 = new EditNumericSpinElement(_120522, (Expression) null, (Expression) null, _121872, _121877, _121880, _121883);
                    DistributionAnalysisControllerUIBuilder c = this;
                    HorizontalLayoutElement a = new HorizontalLayoutElement(_120516, (Expression) null, (Expression) null, _121840);
                    a._ChildElements = new Element[] { _121862, _121869 };
                    c._121860 = a;
                    DistributionAnalysisControllerUIBuilder d = this;
                    // Stacks the two rows _121844 and _121860 into _121837; Part160 pairs this
                    // with the button row from Part159.
                    VerticalLayoutElement b = new VerticalLayoutElement(_120504, (Expression) null, (Expression) null, _121840);
                    b._ChildElements = new Element[] { _121844, _121860 };
                    d._121837 = b;
                    // The second button's action is another method lookup on _121740, created just
                    // before the button that uses it.
                    _121890 = new MethodExpression(_121740, _121892);
                    _121887 = new ButtonElement(_120528, (Expression) null, (Expression) null, _121890, (object) null, (Expression) null);
                }
            
                /// <summary>
                /// Builds a second button and puts it beside _121887 in the row _121885. Unlike
                /// _121887, which passes null in its third position, _121894 receives there a
                /// two-step property path starting from _121138.
                /// </summary>
                internal void Part159()
                {
                    _121900 = new PropertyExpression(_121138, _121902);
                    _121897 = new PropertyExpression(_121900, _121904);
                    _121907 = new MethodExpression(_121740, _121909);
                    _121894 = new ButtonElement(_120532, (Expression) null, _121897, _121907, (object) null, (Expression) null);
                    DistributionAnalysisControllerUIBuilder b = this;
                    HorizontalLayoutElement a = new HorizontalLayoutElement(_120526, (Expression) null, (Expression) null, _121740);
                    a._ChildElements = new Element[] { _121887, _121894 };
                    b._121885 = a;
                }
            
                /// <summary>
                /// Closes the first collapsible panel _121677. It contains _121684, the layout
                /// _121737 from Part155, the separator _121833 and the new stack _121835, so every
                /// one of those fields must be set before this call.
                /// </summary>
                internal void Part160()
                {
                    DistributionAnalysisControllerUIBuilder c = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120502, (Expression) null, (Expression) null, _121740);
                    a._ChildElements = new Element[] { _121837, _121885 };
                    c._121835 = a;
                    DistributionAnalysisControllerUIBuilder d = this;
                    CollapsiblePanelElement b = new CollapsiblePanelElement(_120372, (Expression) null, (Expression) null, _121680);
                    b._ChildElements = new Element[] { _121684, _121737, _121833, _121835 };
                    d._121677 = b;
                    // Starts a chain from _121201; _121928 sits three lookups deep and is the
                    // binding of the dropdown made in Part161.
                    _121914 = new PropertyExpression(_121201, _121916);
                    _121921 = new PropertyExpression(_121914, _121923);
                    _121928 = new PropertyExpression(_121921, _121930);
                }
            
                /// <summary>
                /// Binds a dropdown and a numeric edit to two properties of _121921, wraps the edit
                /// in its own vertical layout _121932, and then stacks both into _121918.
                /// </summary>
                internal void Part161()
                {
                    _121925 = new DropdownElement(_120540, (Expression) null, (Expression) null, _121928, (Expression) null);
                    _121937 = new PropertyExpression(_121921, _121939);
                    _121934 = new EditNumericElement(_120550, (Expression) null, (Expression) null, _121937, (Expression) null);
                    DistributionAnalysisControllerUIBuilder b = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120548, (Expression) null, (Expression) null, _121921);
                    a._ChildElements = new Element[] { _121934 };
                    b._121932 = a;
                    DistributionAnalysisControllerUIBuilder c = this;
                    a = new VerticalLayoutElement(_120538, (Expression) null, (Expression) null, _121921);
                    a._ChildElements = new Element[] { _121925, _121932 };
                    c._121918 = a;
                }
            
                /// <summary>
                /// Wraps _121918 in the collapsible panel _121911. The panel takes _121914 as its
                /// last argument, which is the parent of the _121921 used by its children.
                /// </summary>
                internal void Part162()
                {
                    DistributionAnalysisControllerUIBuilder b = this;
                    CollapsiblePanelElement a = new CollapsiblePanelElement(_120536, (Expression) null, (Expression) null, _121914);
                    a._ChildElements = new Element[] { _121918 };
                    b._121911 = a;
                    // A second chain from the same root _121201; _121944 is the parent of both
                    // _121951 here and _121994 in Part165.
                    _121944 = new PropertyExpression(_121201, _121946);
                    _121951 = new PropertyExpression(_121944, _121953);
                    _121958 = new PropertyExpression(_121951, _121960);
                    _121955 = new DropdownElement(_120558, (Expression) null, (Expression) null, _121958, (Expression) null);
                }
            
                /// <summary>
                /// Creates two checkboxes bound to separate properties of _121951, with a separator
                /// between them. Both pass a null method expression, so neither has an action of
                /// its own.
                /// </summary>
                internal void Part163()
                {
                    _121967 = new PropertyExpression(_121951, _121969);
                    _121964 = new CheckBoxElement(_120568, (Expression) null, (Expression) null, (MethodExpression) null, _121967);
                    _121971 = new SeparatorElement(_120572, (Expression) null);
                    // _121976 is also used in Part164, where it goes into the third position of a
                    // numeric edit.
                    _121976 = new PropertyExpression(_121951, _121978);
                    _121973 = new CheckBoxElement(_120574, (Expression) null, (Expression) null, (MethodExpression) null, _121976);
                }
            
                /// <summary>
                /// Groups the checkboxes, adds a numeric edit in its own layout, and stacks all of
                /// this with dropdown _121955 into _121948.
                /// </summary>
                internal void Part164()
                {
                    DistributionAnalysisControllerUIBuilder b = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120566, (Expression) null, (Expression) null, _121951);
                    a._ChildElements = new Element[] { _121964, _121971, _121973 };
                    b._121962 = a;
                    _121985 = new PropertyExpression(_121951, _121987);
                    // Its third argument is _121976, the same property that checkbox _121973
                    // edits, so this edit depends on that checkbox's value through that position.
                    _121982 = new EditNumericElement(_120580, (Expression) null, _121976, _121985, (Expression) null);
                    DistributionAnalysisControllerUIBuilder c = this;
                    a = new VerticalLayoutElement(_120578, (Expression) null, (Expression) null, _121951);
                    a._ChildElements = new Element[] { _121982 };
                    c._121980 = a;
                    DistributionAnalysisControllerUIBuilder d = this;
                    a = new VerticalLayoutElement(_120556, (Expression) null, (Expression) null, _121951);
                    a._ChildElements = new Element[] { _121955, _121962, _121980 };
                    d._121948 = a;
                }
            
                /// <summary>
                /// Begins a third group based on _121994, a sibling of _121951 under _121944.
                /// </summary>
                internal void Part165()
                {
                    _121989 = new SeparatorElement(_120584, (Expression) null);
                    _121994 = new PropertyExpression(_121944, _121996);
                    _122001 = new PropertyExpression(_121994, _122003);
                    _121998 = new DropdownElement(_120588, (Expression) null, (Expression) null, _122001, (Expression) null);
                    // Paired with _122013 in Part166 as the two bindings of one dropdown.
                    _122008 = new PropertyExpression(_121994, _122010);
                }
            
                /// <summary>
                /// Dropdown _122005 receives two properties of _121994, in its fourth and fifth
                /// positions. Most dropdowns in these parts pass null as the fifth.
                /// </summary>
                internal void Part166()
                {
                    _122013 = new PropertyExpression(_121994, _122015);
                    _122005 = new DropdownElement(_120604, (Expression) null, (Expression) null, _122008, _122013);
                    _122022 = new PropertyExpression(_121994, _122024);
                    _122019 = new EditNumericElement(_120610, (Expression) null, (Expression) null, _122022, (Expression) null);
                    DistributionAnalysisControllerUIBuilder b = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120608, (Expression) null, (Expression) null, _121994);
                    a._ChildElements = new Element[] { _122019 };
                    b._122017 = a;
                }
            
                /// <summary>
                /// Stacks the third group into _121991, then makes the panel _121941 holding
                /// _121948, a separator and _121991. After that it opens a new chain from _121633.
                /// </summary>
                internal void Part167()
                {
                    DistributionAnalysisControllerUIBuilder c = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120586, (Expression) null, (Expression) null, _121994);
                    a._ChildElements = new Element[] { _121998, _122005, _122017 };
                    c._121991 = a;
                    DistributionAnalysisControllerUIBuilder d = this;
                    CollapsiblePanelElement b = new CollapsiblePanelElement(_120554, (Expression) null, (Expression) null, _121944);
                    b._ChildElements = new Element[] { _121948, _121989, _121991 };
                    d._121941 = b;
                    // _122031 is the base for Parts 168 to 171, and dropdown _122035 edits its
                    // property _122038.
                    _122031 = new PropertyExpression(_121633, _122033);
                    _122038 = new PropertyExpression(_122031, _122040);
                    _122035 = new DropdownElement(_120618, (Expression) null, (Expression) null, _122038, (Expression) null);
                }
            
                internal void Part168()
                {
                    _122042 = new SeparatorElement(_120634, (Expression) null);
                    _122049 = new PropertyExpression(_122031, _122051);
                    _122046 = new EditNumericElement(_120638, (Expression) null, (Expression) null, _122049, (Expression) null);
                    // Derived from _122049, the numeric edit's own binding. It is given to
                    // dropdown _122053 in Part169 and to layout _122070 in Part171.
                    _122056 = new PropertyExpression(_122049, _122058);
                    _122061 = new PropertyExpression(_122031, _122063);
                }
            
                /// <summary>
                /// Pairs the numeric edit with a dropdown whose second argument is _122056, then
                /// prepares a comparison for Part170.
                /// </summary>
                internal void Part169()
                {
                    _122066 = new PropertyExpression(_122031, _122068);
                    _122053 = new DropdownElement(_120642, _122056, (Expression) null, _122061, _122066);
                    DistributionAnalysisControllerUIBuilder b = this;
                    HorizontalLayoutElement a = new HorizontalLayoutElement(_120636, (Expression) null, (Expression) null, _122031);
                    a._ChildElements = new Element[] { _122046, _122053 };
                    b._122044 = a;
                    // The constant is the enum value LocationTask.Estimators.PopulationMean.
                    _122078 = new ValueExpression((Expression) null, LocationTask.Estimators.PopulationMean);
                    // Compares _122038, the value chosen in dropdown _122035, with that constant,
                    // using _122031 as the evaluation base.
                    _122075 = new BinaryOperatorExpression(_122031, Expression.Operators.EqualTo, _122038, _122078);
                }
            
                /// <summary>
                /// Gives two dropdowns comparisons of the same operand against the same constant,
                /// one with EqualTo and one with GreaterThan. Under ordinary comparison at most one
                /// holds. For example, choosing PopulationMean makes the first true and the second
                /// false, a value ordered after it does the reverse, and one ordered before makes
                /// both false.
                /// </summary>
                internal void Part170()
                {
                    _122072 = new DropdownElement(_120648, _122075, (Expression) null, _122038, (Expression) null);
                    _122086 = new ValueExpression((Expression) null, LocationTask.Estimators.PopulationMean);
                    _122083 = new BinaryOperatorExpression(_122031, Expression.Operators.GreaterThan, _122038, _122086);
                    _122089 = new PropertyExpression(_122031, _122091);
                    _122080 = new DropdownElement(_120660, _122083, (Expression) null, _122089, (Expression) null);
                }
            
                /// <summary>
                /// Layout _122070 gets _122056 in its second position, as dropdown _122053 does, so
                /// both follow the same derived expression. _122028 then collects the whole group.
                /// </summary>
                internal void Part171()
                {
                    DistributionAnalysisControllerUIBuilder b = this;
                    VerticalLayoutElement a = new VerticalLayoutElement(_120646, _122056, (Expression) null, _122031);
                    a._ChildElements = new Element[] { _122072, _122080 };
                    b._122070 = a;
                    DistributionAnalysisControllerUIBuilder c = this;
                    a = new VerticalLayoutElement(_120616, (Expression) null, (Expression) null, _122031);
                    a._ChildElements = new Element[] { _122035, _122042, _122044, _122070 };
                    c._122028 = a;
                    _122093 = new SeparatorElement(_120672, (Expression) null);
                    // The null is cast to Type, so this constant is a typed null and not an
                    // untyped one.
                    _122101 = new ValueExpression((Expression) null, (Type) null);
                    // Tests whether _122031 itself equals that null, evaluated against _121633.
                    _122098 = new BinaryOperatorExpression(_121633, Expression.Operators.EqualTo, _122031, _122101);
                }
            
                /// <summary>
                /// The checkbox takes the null test from Part171 in its second position and is
                /// bound directly to _121644, not to a property of it. The controls that follow
                /// read properties of _121644.
                /// </summary>
                internal void Part172()
                {
                    _122095 = new CheckBoxElement(_120674, _122098, (Expression) null, (MethodExpression) null, _121644);
                    _122108 = new PropertyExpression(_121644, _122110);
                    _122105 = new DropdownElement(_120678, (Expression) null, (Expression) null, _122108, (Expression) null);
                    _122115 = new PropertyExpression(_121644, _122117);
                    _122120 = new PropertyExpression(_121644, _122122);
                }
            
                /// <summary>
                /// Dropdown _122112 receives two properties of _121644, a numeric edit is bound to
                /// a third, and two more property expressions are stored in _122136 and _122143.
                /// </summary>
                internal void Part173()
                {
                    _122112 = new DropdownElement(_120698, (Expression) null, (Expression) null, _122115, _122120);
                    _122129 = new PropertyExpression(_121644, _122131);
                    _122126 = new EditNumericElement(_120704, (Expression) null, (Expression) null, _122129, (Expression) null);
                    _122136 = new PropertyExpression(_121644, _122138);
                    _122143 = new PropertyExpression(_121644, _122145);
                }
            }
    }
}
