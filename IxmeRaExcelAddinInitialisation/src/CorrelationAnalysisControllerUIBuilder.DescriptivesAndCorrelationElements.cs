/*
 * Builds, one PartNN step at a time, the option elements bound to the quantitative correlation
 * settings. Each step creates expression objects and the UI elements bound to them, and stores
 * every result in a field of this builder. Expressions form chains because PropertyExpression
 * takes a parent expression: _40891 reaches the AnalysisQuantitative member of _40756, and _40888,
 * _40953, _41023, _41030, _41084, _41135 and _41171 all descend from it. Each layout or panel is
 * created after its children and receives them through _ChildElements. Later parts read fields
 * written by earlier ones, so Part81 through Part101 have to run in ascending order.
 */
using System;

using IxmeRa.Analyses;
using IxmeRa.Analyses.Correlation.Tasks;
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Statistics;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CorrelationAnalysisControllerUIBuilder
        {
/// <summary>
/// Finishes the block built on _40855 and _40753. It creates two radio buttons, their horizontal
/// row, and the vertical layout _40832 that stacks _40839 above that row.
/// </summary>
internal void Part81() { {

// Both radio buttons take the same expression _40855 and differ only in the ExcludeMethods value
// passed last: 0 here and 1 for _40861. Each button therefore stands for one value of the shared
// setting.
_40859=new IxmeRa.UI.Windows.Elements.RadioButtonElement(_40028,null,null,(IxmeRa.Stdlib.Expression)_40855,(object)(IxmeRa.Statistics.MultivariateModel.ExcludeMethods)(0));


_40861=new IxmeRa.UI.Windows.Elements.RadioButtonElement(_40032,null,null,(IxmeRa.Stdlib.Expression)_40855,(object)(IxmeRa.Statistics.MultivariateModel.ExcludeMethods)(1));


// The row has to be built after both buttons, because its _ChildElements array reads _40859 and
// _40861 at once.
this._40852=new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40026,null,null,(IxmeRa.Stdlib.Expression)_40855);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40852)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40859,_40861};};


// _40835 fills the second slot here, as it does later for _40957, _40961 and _41011. _40753 in the
// fourth slot matches the parent expression the other elements of this block use.
this._40832=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40020,(IxmeRa.Stdlib.Expression)_40835,null,(IxmeRa.Stdlib.Expression)_40753);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40832)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40839,_40852};};


// _40868 is the first of three expressions off _40756 that the variable dropdown _40865 takes in
// Part82.
_40868=new IxmeRa.Stdlib.PropertyExpression(_40756,_40870);


} }

internal void Part82() { {

_40873=new IxmeRa.Stdlib.PropertyExpression(_40756,_40875);


// A constant whose value is the AllowedMeasurementScales type itself. _40878 then reads the field
// named by _40883 from it.
_40881=new IxmeRa.Stdlib.ValueExpression(null,typeof(IxmeRa.Core.AllowedMeasurementScales));


_40878=new IxmeRa.Stdlib.FieldExpression(_40881,_40883);


// _40865 takes _40868, _40873 and _40878 in its second, fourth and fifth slots, plus _40815 in the
// sixth; its last three slots stay null.
_40865=new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_40038,_40868,null,_40873,_40878,_40815,null,null,null);


this._40863=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40036,null,null,(IxmeRa.Stdlib.Expression)_40753);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40863)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40865};};


} }

internal void Part83() { {

// _40750 gathers four blocks bound to _40753. _40832 and _40863 come from Part81 and Part82, so
// this line must run after both of them.
this._40750=new IxmeRa.UI.Windows.Panels.FixedPanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40004,null,null,(IxmeRa.Stdlib.Expression)_40753,null);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40750)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40761,_40792,_40832,_40863};};


// From here on, expressions target the AnalysisQuantitative member of _40756, declared as
// QuantitativeAnalysis. Every later PropertyExpression in this document descends from _40891.
_40891=new IxmeRa.Stdlib.DynamicMemberExpression(_40756,"AnalysisQuantitative",typeof(IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis));


_40888=new IxmeRa.Stdlib.PropertyExpression(_40891,_40893);


_40900=new IxmeRa.Stdlib.PropertyExpression(_40888,_40902);


// Only the last slot is set, so this check box is tied to _40900 and to no other expression.
_40897=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40048,null,null,null,(IxmeRa.Stdlib.Expression)_40900);


} }

internal void Part84() { {

_40904=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40052,null);


// Constant ExcludeMethods 0, the same value the first radio button in Part81 carries.
_40915=new IxmeRa.Stdlib.ValueExpression(null,(object)(IxmeRa.Statistics.MultivariateModel.ExcludeMethods)(0));


// _40912 combines the radio-button expression _40855 with that constant under operator code 2080.
// _40909 then joins _40795 with _40912 under code 544 and goes to the second slot of _40906. That
// check box therefore refers to the ExcludeMethods choice made in Part81.
_40912=new IxmeRa.Stdlib.BinaryOperatorExpression(_40888,(IxmeRa.Stdlib.Expression.Operators)(2080),(IxmeRa.Stdlib.Expression)_40855,(IxmeRa.Stdlib.Expression)_40915);


_40909=new IxmeRa.Stdlib.BinaryOperatorExpression(_40888,(IxmeRa.Stdlib.Expression.Operators)(544),(IxmeRa.Stdlib.Expression)_40795,(IxmeRa.Stdlib.Expression)_40912);


// _40918 is another property of _40888 and becomes the bound value of _40906 in Part85.
_40918=new IxmeRa.Stdlib.PropertyExpression(_40888,_40920);


} }

internal void Part85() { {

_40906=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40054,(IxmeRa.Stdlib.Expression)_40909,null,null,(IxmeRa.Stdlib.Expression)_40918);


_40925=new IxmeRa.Stdlib.PropertyExpression(_40888,_40927);


_40922=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40058,null,null,null,(IxmeRa.Stdlib.Expression)_40925);


// _40932 and _40925 are bound to _40929 and _40922, and both are reused in Part86.
_40932=new IxmeRa.Stdlib.PropertyExpression(_40888,_40934);


_40929=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40062,null,null,null,(IxmeRa.Stdlib.Expression)_40932);


} }

internal void Part86() { {

_40936=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40066,null);


// _40941 joins the values of _40929 and _40922 under operator code 544, the code used for _40909.
// It is passed in the third slot of _40938, not the second.
_40941=new IxmeRa.Stdlib.BinaryOperatorExpression(_40888,(IxmeRa.Stdlib.Expression.Operators)(544),(IxmeRa.Stdlib.Expression)_40932,(IxmeRa.Stdlib.Expression)_40925);


_40944=new IxmeRa.Stdlib.PropertyExpression(_40888,_40946);


_40938=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40068,null,(IxmeRa.Stdlib.Expression)_40941,null,(IxmeRa.Stdlib.Expression)_40944);


_40948=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40072,null);


} }

internal void Part87() { {

_40953=new IxmeRa.Stdlib.PropertyExpression(_40888,_40955);


// _40950 and _40957 share the bound expression _40953 and differ only in the second slot: _40795
// versus _40835. _40953 is also the parent of every setting the nested elements below read.
_40950=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40074,(IxmeRa.Stdlib.Expression)_40795,null,null,(IxmeRa.Stdlib.Expression)_40953);


_40957=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40078,(IxmeRa.Stdlib.Expression)_40835,null,null,(IxmeRa.Stdlib.Expression)_40953);


// _40966 is a sub-property of _40953. Its dropdown _40963 is wrapped alone in _40961 in Part88,
// which again carries _40835 in its second slot.
_40966=new IxmeRa.Stdlib.PropertyExpression(_40953,_40968);


_40963=new IxmeRa.UI.Windows.Elements.DropdownElement(_40086,null,null,(IxmeRa.Stdlib.Expression)_40966,null);


} }

internal void Part88() { {

this._40961=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40084,(IxmeRa.Stdlib.Expression)_40835,null,(IxmeRa.Stdlib.Expression)_40953);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40961)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40963};};


_40973=new IxmeRa.Stdlib.PropertyExpression(_40953,_40975);


_40970=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40102,null,null,null,(IxmeRa.Stdlib.Expression)_40973);


_40980=new IxmeRa.Stdlib.PropertyExpression(_40953,_40982);


_40977=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40106,null,null,null,(IxmeRa.Stdlib.Expression)_40980);


} }

internal void Part89() { {

_40984=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40110,null);


_40989=new IxmeRa.Stdlib.PropertyExpression(_40953,_40991);


_40986=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40112,null,null,null,(IxmeRa.Stdlib.Expression)_40989);


_40998=new IxmeRa.Stdlib.PropertyExpression(_40953,_41000);


// _40995 edits the numeric value at _40998 and is wrapped alone in _40993 in Part90.
_40995=new IxmeRa.UI.Windows.Elements.EditNumericElement(_40118,null,null,(IxmeRa.Stdlib.Expression)_40998,null);


} }

internal void Part90() { {

this._40993=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40116,null,null,(IxmeRa.Stdlib.Expression)_40953);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40993)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40995};};


_41002=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40122,null);


_41007=new IxmeRa.Stdlib.PropertyExpression(_40953,_41009);


_41004=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40124,null,null,null,(IxmeRa.Stdlib.Expression)_41007);


_41016=new IxmeRa.Stdlib.PropertyExpression(_40953,_41018);


} }

internal void Part91() { {

// The dropdown takes _41007, the value bound to check box _41004, in its second slot, which links
// it to that box.
_41013=new IxmeRa.UI.Windows.Elements.DropdownElement(_40130,(IxmeRa.Stdlib.Expression)_41007,null,(IxmeRa.Stdlib.Expression)_41016,null);


this._41011=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40128,(IxmeRa.Stdlib.Expression)_40835,null,(IxmeRa.Stdlib.Expression)_40953);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41011)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41013};};


// _40959 holds the nine elements built on _40953 in Part88 to Part91, in creation order. It
// becomes the last child of _40895, which sits inside the collapsible panel _40885, so these three
// statements must keep this order.
this._40959=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40082,null,null,(IxmeRa.Stdlib.Expression)_40953);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40959)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40961,_40970,_40977,_40984,_40986,_40993,_41002,_41004,_41011};};


// _40895 lists eleven children, from _40897 in Part83 to _40959 just above. Separators _40904,
// _40936 and _40948 sit between the groups of check boxes.
this._40895=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40046,null,null,(IxmeRa.Stdlib.Expression)_40888);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40895)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40897,_40904,_40906,_40922,_40929,_40936,_40938,_40948,_40950,_40957,_40959};};


this._40885=new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40044,null,null,(IxmeRa.Stdlib.Expression)_40888);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._40885)._ChildElements=new IxmeRa.UI.Windows.Element[]{_40895};};


} }

internal void Part92() { {

// _41023 opens the next section off _40891. _41030 and _41037 descend from it, and _41037 is bound
// both by _41034 here and by _41071 in Part94.
_41023=new IxmeRa.Stdlib.PropertyExpression(_40891,_41025);


_41030=new IxmeRa.Stdlib.PropertyExpression(_41023,_41032);


_41037=new IxmeRa.Stdlib.PropertyExpression(_41030,_41039);


_41034=new IxmeRa.UI.Windows.Elements.DropdownElement(_40146,null,null,(IxmeRa.Stdlib.Expression)_41037,null);


_41041=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40162,null);


} }

internal void Part93() { {

// _41048 is edited by _41045 and is also the parent of _41055, so _41055 reads a sub-property of
// that numeric value.
_41048=new IxmeRa.Stdlib.PropertyExpression(_41030,_41050);


_41045=new IxmeRa.UI.Windows.Elements.EditNumericElement(_40166,null,null,(IxmeRa.Stdlib.Expression)_41048,null);


_41055=new IxmeRa.Stdlib.PropertyExpression(_41048,_41057);


_41060=new IxmeRa.Stdlib.PropertyExpression(_41030,_41062);


_41065=new IxmeRa.Stdlib.PropertyExpression(_41030,_41067);


} }

internal void Part94() { {

// _41052 fills all three expression slots: _41055 in the second, _41060 in the fourth and _41065
// in the fifth. _41055 also fills the second slot of layout _41069.
_41052=new IxmeRa.UI.Windows.Elements.DropdownElement(_40170,(IxmeRa.Stdlib.Expression)_41055,null,(IxmeRa.Stdlib.Expression)_41060,(IxmeRa.Stdlib.Expression)_41065);


this._41043=new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40164,null,null,(IxmeRa.Stdlib.Expression)_41030);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41043)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41045,_41052};};


_41071=new IxmeRa.UI.Windows.Elements.DropdownElement(_40176,null,null,(IxmeRa.Stdlib.Expression)_41037,null);


this._41069=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40174,(IxmeRa.Stdlib.Expression)_41055,null,(IxmeRa.Stdlib.Expression)_41030);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41069)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41071};};


this._41027=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40144,null,null,(IxmeRa.Stdlib.Expression)_41030);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41027)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41034,_41041,_41043,_41069};};


} }

internal void Part95() { {

_41073=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40192,null);


// A null constant typed as System.Type. _41078 combines _41030 with it under operator code 2081
// and hands the result to check box _41075 in its second slot.
_41081=new IxmeRa.Stdlib.ValueExpression(null,(System.Type)null);


_41078=new IxmeRa.Stdlib.BinaryOperatorExpression(_41023,(IxmeRa.Stdlib.Expression.Operators)(2081),(IxmeRa.Stdlib.Expression)_41030,(IxmeRa.Stdlib.Expression)_41081);


_41084=new IxmeRa.Stdlib.PropertyExpression(_41023,_41086);


_41075=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40194,(IxmeRa.Stdlib.Expression)_41078,null,null,(IxmeRa.Stdlib.Expression)_41084);


} }

internal void Part96() { {

// _41093 and _41098 both hang off _41084, the value bound to _41075, and fill the fourth and fifth
// slots of dropdown _41090.
_41093=new IxmeRa.Stdlib.PropertyExpression(_41084,_41095);


_41098=new IxmeRa.Stdlib.PropertyExpression(_41084,_41100);


_41090=new IxmeRa.UI.Windows.Elements.DropdownElement(_40198,null,null,(IxmeRa.Stdlib.Expression)_41093,(IxmeRa.Stdlib.Expression)_41098);


_41113=new IxmeRa.Stdlib.PropertyExpression(_41084,_41115);


// Constant CorrelationTask.TestIds 0. Part97 combines it with _41113 under operator code 2080, the
// code Part84 uses with ExcludeMethods 0.
_41118=new IxmeRa.Stdlib.ValueExpression(null,(object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.TestIds)(0));


} }

internal void Part97() { {

_41110=new IxmeRa.Stdlib.BinaryOperatorExpression(_41084,(IxmeRa.Stdlib.Expression.Operators)(2080),(IxmeRa.Stdlib.Expression)_41113,(IxmeRa.Stdlib.Expression)_41118);


// _41107 joins _40795 with _41110 under code 545, not the 544 used in Part84 and Part86. It feeds
// the second slot of numeric field _41104, while _41125 next to it has no such expression.
_41107=new IxmeRa.Stdlib.BinaryOperatorExpression(_41084,(IxmeRa.Stdlib.Expression.Operators)(545),(IxmeRa.Stdlib.Expression)_40795,(IxmeRa.Stdlib.Expression)_41110);


_41121=new IxmeRa.Stdlib.PropertyExpression(_41084,_41123);


_41104=new IxmeRa.UI.Windows.Elements.EditNumericElement(_40204,(IxmeRa.Stdlib.Expression)_41107,null,(IxmeRa.Stdlib.Expression)_41121,null);


_41128=new IxmeRa.Stdlib.PropertyExpression(_41084,_41130);


} }

internal void Part98() { {

_41125=new IxmeRa.UI.Windows.Elements.EditNumericElement(_40208,null,null,(IxmeRa.Stdlib.Expression)_41128,null);


this._41102=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40202,null,null,(IxmeRa.Stdlib.Expression)_41084);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41102)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41104,_41125};};


this._41088=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40196,null,null,(IxmeRa.Stdlib.Expression)_41084);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41088)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41090,_41102};};


// _41020 is the collapsible panel for the section rooted at _41023. Its four children are layout
// _41027, separator _41073, check box _41075 and layout _41088.
this._41020=new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40142,null,null,(IxmeRa.Stdlib.Expression)_41023);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41020)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41027,_41073,_41075,_41088};};


// _41135 opens another section off _40891, which Part101 finishes as collapsible panel _41132.
_41135=new IxmeRa.Stdlib.PropertyExpression(_40891,_41137);


} }

internal void Part99() { {

_41146=new IxmeRa.Stdlib.PropertyExpression(_41135,_41148);


_41143=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40218,null,null,null,(IxmeRa.Stdlib.Expression)_41146);


// The horizontal row _41141 holds only check box _41143.
this._41141=new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40216,null,null,(IxmeRa.Stdlib.Expression)_41135);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41141)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41143};};


_41150=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40222,null);


_41155=new IxmeRa.Stdlib.PropertyExpression(_41135,_41157);


} }

internal void Part100() { {

_41152=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40224,null,null,null,(IxmeRa.Stdlib.Expression)_41155);


_41159=new IxmeRa.UI.Windows.Elements.SeparatorElement(_40228,null);


_41164=new IxmeRa.Stdlib.PropertyExpression(_41135,_41166);


_41161=new IxmeRa.UI.Windows.Elements.CheckBoxElement(_40230,null,null,null,(IxmeRa.Stdlib.Expression)_41164);


// _41139 stacks that row and two more check boxes, with separators _41150 and _41159 between them.
this._41139=new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40214,null,null,(IxmeRa.Stdlib.Expression)_41135);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41139)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41141,_41150,_41152,_41159,_41161};};


} }

internal void Part101() { {

this._41132=new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40212,null,null,(IxmeRa.Stdlib.Expression)_41135);{((IxmeRa.UI.Windows.Layouts.LayoutElement)this._41132)._ChildElements=new IxmeRa.UI.Windows.Element[]{_41139};};


// _41171 opens a further section off _40891. Part101 stops after creating dropdown _41179 on
// _41182 and storing the constant PrincipalComponentsTask.Types 0 in _41192.
_41171=new IxmeRa.Stdlib.PropertyExpression(_40891,_41173);


_41182=new IxmeRa.Stdlib.PropertyExpression(_41171,_41184);


_41179=new IxmeRa.UI.Windows.Elements.DropdownElement(_40240,null,null,(IxmeRa.Stdlib.Expression)_41182,null);


_41192=new IxmeRa.Stdlib.ValueExpression(null,(object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.Types)(0));


} }

        }
    }

}
