/*
 * Builds, step by step, a tree of declarative UI definition objects for a survival and reliability
 * analysis form. The form is a fixed panel holding a button row, a "Y (time to event)" variable
 * picker, a censor picker with its event dropdown, a spacer, and a factor picker with a "Combined"
 * check box, followed by the start of a Kaplan-Meier estimator choice. Each Part method creates
 * leaf definitions first and stores them in fields, and later parts wrap those fields into layout
 * containers, so the fields are the only state passed between steps. Part0, Part1 and Part2 must
 * run before Part3, which reads fields they assign. Warning 219 (a local assigned but never read)
 * is turned off for the whole namespace block and restored at its end.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    #pragma warning disable 219
    
    using System;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class SurvivalReliabilityAnalysisControllerUIBuilder 
        {
            /// <summary>
            /// Analysis instance the builder belongs to; none of Part0 to Part3 reads or writes it,
            /// so whether it is set before or after they run does not affect what they build.
            /// </summary>
            internal global::IxmeRa.Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController.Analysis analysis;
            /// <summary>
            /// Host add-in reference, internal so other members of the assembly can reach it; the
            /// Part methods shown neither read nor write it.
            /// </summary>
            internal Addin app;
            /// <summary>
            /// Definition fields start here, each holding one declarative node. Where a node has a
            /// VariableId, it equals the field's numeric suffix, for example _120008 is built with
            /// VariableId = 120008. Declaration order follows the order Part0 to Part3 build them,
            /// so leaves come before the layouts that list them.
            /// </summary>
            internal global::IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _120008;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120006;
            /// <summary>
            /// Tooltip text objects (FormattedStringDefinition) carry no VariableId, so their
            /// suffixes never appear anywhere but in the field name and the SuperTip reference that
            /// uses them.
            /// </summary>
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120014;
            internal global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _120012;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120010;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120020;
            internal global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _120018;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120024;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120022;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120016;
            internal global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _120026;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120032;
            internal global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _120030;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120036;
            internal global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _120034;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120028;
            /// <summary>
            /// Fixed panel definition declared after all five of its children, in line with the
            /// leaves-first order; Part3 assigns it.
            /// </summary>
            internal global::IxmeRa.UI.Windows.XML.Elements.FixedPanelDefinition _120004;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120048;
            /// <summary>
            /// Dropdown item definitions have a Label, a SuperTip and an enum value but no
            /// VariableId, as _120046 in Part3 shows.
            /// </summary>
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120046;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120050;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120044;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120056;
            internal global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _120054;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120062;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120060;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120066;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120064;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120068;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120058;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120052;
            internal global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _120070;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120078;
            internal global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _120076;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120082;
            internal global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _120080;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120074;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120086;
            internal global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _120084;
            internal global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _120088;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120094;
            internal global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _120092;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120100;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120098;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120104;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120102;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120106;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120096;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120090;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120072;
            internal global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _120108;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120114;
            internal global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _120112;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120122;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120120;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120126;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120124;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120130;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120128;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120134;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120132;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120136;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120118;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120142;
            internal global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _120140;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120146;
            internal global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _120144;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120138;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120150;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120148;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120156;
            internal global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _120154;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120152;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120116;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120110;
            internal global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _120158;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120166;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120164;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120170;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120168;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120172;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120162;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120180;
            internal global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _120178;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120186;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120184;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120190;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120188;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120194;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120192;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120196;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120182;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120176;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120200;
            internal global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _120198;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120174;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120160;
            internal global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _120202;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120208;
            internal global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _120206;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120212;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _120214;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120216;
            internal global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _120210;
            internal global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _120204;
            internal global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _120042;
            internal global::IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition _120040;
            /// <summary>
            /// The tasks node and the root UIDefinition come last in the definition group, after
            /// every panel and layout definition above them.
            /// </summary>
            internal global::IxmeRa.UI.Windows.XML.UIDefinition._Tasks _120038;
            internal global::IxmeRa.UI.Windows.XML.UIDefinition _120002;
            /// <summary>
            /// Expression fields begin here and are interleaved from now on with the runtime
            /// element fields they are declared next to; the definition group above holds no
            /// expressions.
            /// </summary>
            internal global::IxmeRa.Stdlib.ValueExpression _120227;
            internal global::IxmeRa.Stdlib.ValueExpression _120224;
            internal global::IxmeRa.Stdlib.ValueExpression _120221;
            internal global::IxmeRa.Stdlib.PropertyExpression _120234;
            internal global::IxmeRa.Stdlib.FormattedStringDefinition _120242;
            internal global::IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition _120240;
            internal global::IxmeRa.Stdlib.MethodExpression _120245;
            /// <summary>
            /// From here on most fields hold runtime objects from the UI.Windows.Elements, Layouts
            /// and Panels namespaces rather than the XML definition types above, with suffixes in a
            /// range above the last definition (120216).
            /// </summary>
            internal global::IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem _120238;
            internal global::IxmeRa.UI.Windows.Elements.ButtonElement _120231;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120229;
            internal global::IxmeRa.Stdlib.PropertyExpression _120254;
            internal global::IxmeRa.Stdlib.PropertyExpression _120262;
            internal global::IxmeRa.Stdlib.PropertyExpression _120259;
            internal global::IxmeRa.Stdlib.PropertyExpression _120269;
            internal global::IxmeRa.UI.Windows.Elements.VariableDropdownElement _120251;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120249;
            internal global::IxmeRa.Stdlib.PropertyExpression _120278;
            internal global::IxmeRa.Stdlib.ValueExpression _120286;
            internal global::IxmeRa.Stdlib.FieldExpression _120283;
            internal global::IxmeRa.UI.Windows.Elements.VariableDropdownElement _120275;
            internal global::IxmeRa.Stdlib.ValueExpression _120296;
            internal global::IxmeRa.Stdlib.BinaryOperatorExpression _120293;
            internal global::IxmeRa.Stdlib.PropertyExpression _120299;
            internal global::IxmeRa.Stdlib.PropertyExpression _120304;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120290;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120273;
            internal global::IxmeRa.UI.Windows.Elements.SeparatorElement _120308;
            internal global::IxmeRa.Stdlib.PropertyExpression _120315;
            internal global::IxmeRa.Stdlib.ValueExpression _120323;
            internal global::IxmeRa.Stdlib.FieldExpression _120320;
            internal global::IxmeRa.UI.Windows.Elements.VariableDropdownElement _120312;
            internal global::IxmeRa.Stdlib.ValueExpression _120331;
            internal global::IxmeRa.Stdlib.BinaryOperatorExpression _120328;
            /// <summary>
            /// The only DynamicMemberExpression in the builder; every other member access is a
            /// PropertyExpression or FieldExpression.
            /// </summary>
            internal global::IxmeRa.Stdlib.DynamicMemberExpression _120340;
            internal global::IxmeRa.Stdlib.PropertyExpression _120337;
            internal global::IxmeRa.Stdlib.PropertyExpression _120334;
            internal global::IxmeRa.UI.Windows.Elements.CheckBoxElement _120325;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120310;
            /// <summary>
            /// Runtime fixed panel, declared after the layout and element fields listed above it,
            /// the same leaves-first order as the definitions.
            /// </summary>
            internal global::IxmeRa.UI.Windows.Panels.FixedPanelElement _120218;
            internal global::IxmeRa.Stdlib.PropertyExpression _120353;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120350;
            internal global::IxmeRa.Stdlib.PropertyExpression _120362;
            internal global::IxmeRa.UI.Windows.Elements.EditNumericElement _120359;
            internal global::IxmeRa.Stdlib.PropertyExpression _120372;
            internal global::IxmeRa.Stdlib.PropertyExpression _120383;
            internal global::IxmeRa.Stdlib.PropertyExpression _120380;
            internal global::IxmeRa.Stdlib.PropertyExpression _120377;
            internal global::IxmeRa.Stdlib.BinaryOperatorExpression _120369;
            internal global::IxmeRa.Stdlib.PropertyExpression _120390;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120366;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120357;
            internal global::IxmeRa.UI.Windows.Elements.SeparatorElement _120394;
            internal global::IxmeRa.Stdlib.PropertyExpression _120403;
            internal global::IxmeRa.UI.Windows.Elements.CheckBoxElement _120400;
            internal global::IxmeRa.Stdlib.PropertyExpression _120410;
            internal global::IxmeRa.UI.Windows.Elements.EditNumericElement _120407;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120398;
            internal global::IxmeRa.Stdlib.PropertyExpression _120417;
            internal global::IxmeRa.UI.Windows.Elements.CheckBoxElement _120414;
            internal global::IxmeRa.UI.Windows.Elements.SeparatorElement _120421;
            internal global::IxmeRa.Stdlib.PropertyExpression _120428;
            internal global::IxmeRa.UI.Windows.Elements.CheckBoxElement _120425;
            internal global::IxmeRa.Stdlib.PropertyExpression _120435;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120432;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120423;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120396;
            internal global::IxmeRa.UI.Windows.Elements.SeparatorElement _120439;
            internal global::IxmeRa.Stdlib.ValueExpression _120449;
            internal global::IxmeRa.Stdlib.BinaryOperatorExpression _120446;
            internal global::IxmeRa.Stdlib.PropertyExpression _120452;
            internal global::IxmeRa.UI.Windows.Elements.CheckBoxElement _120443;
            internal global::IxmeRa.Stdlib.PropertyExpression _120461;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120458;
            internal global::IxmeRa.Stdlib.ValueExpression _120471;
            internal global::IxmeRa.Stdlib.BinaryOperatorExpression _120468;
            internal global::IxmeRa.Stdlib.PropertyExpression _120476;
            internal global::IxmeRa.UI.Windows.Elements.EditNumericElement _120473;
            internal global::IxmeRa.Stdlib.PropertyExpression _120483;
            internal global::IxmeRa.UI.Windows.Elements.EditNumericElement _120480;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120465;
            internal global::IxmeRa.Stdlib.PropertyExpression _120490;
            internal global::IxmeRa.Stdlib.PropertyExpression _120495;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120487;
            internal global::IxmeRa.Stdlib.PropertyExpression _120504;
            internal global::IxmeRa.UI.Windows.Elements.EditNumericElement _120501;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120499;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120456;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120441;
            internal global::IxmeRa.UI.Windows.Elements.SeparatorElement _120508;
            internal global::IxmeRa.Stdlib.PropertyExpression _120515;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120512;
            internal global::IxmeRa.UI.Windows.Elements.EditNumericElement _120523;
            internal global::IxmeRa.Stdlib.PropertyExpression _120528;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120525;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120521;
            internal global::IxmeRa.Stdlib.PropertyExpression _120535;
            internal global::IxmeRa.UI.Windows.Elements.CheckBoxElement _120532;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120519;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120510;
            internal global::IxmeRa.UI.Windows.Elements.SeparatorElement _120539;
            internal global::IxmeRa.Stdlib.PropertyExpression _120546;
            internal global::IxmeRa.UI.Windows.Elements.CheckBoxElement _120543;
            internal global::IxmeRa.Stdlib.ValueExpression _120556;
            internal global::IxmeRa.Stdlib.BinaryOperatorExpression _120553;
            internal global::IxmeRa.Stdlib.PropertyExpression _120559;
            internal global::IxmeRa.UI.Windows.Elements.DropdownElement _120550;
            internal global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _120541;
            internal global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _120348;
            internal global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement _120346;
            /// <summary>
            /// Declared last although its suffix 120000 is the smallest of all, so suffix order
            /// does not match declaration order here.
            /// </summary>
            internal global::IxmeRa.UI.Windows.UIContainer _120000;
            /// <summary>
            /// Cached reflection members are static, so one set is shared by every instance of this
            /// builder. Each is a PropertyInfo except one MethodInfo (_120247) and one FieldInfo
            /// (_120288).
            /// </summary>
            private static System.Reflection.PropertyInfo _120236;
            private static System.Reflection.MethodInfo _120247;
            private static System.Reflection.PropertyInfo _120256;
            private static System.Reflection.PropertyInfo _120264;
            private static System.Reflection.PropertyInfo _120266;
            private static System.Reflection.PropertyInfo _120271;
            private static System.Reflection.PropertyInfo _120280;
            private static System.Reflection.FieldInfo _120288;
            private static System.Reflection.PropertyInfo _120301;
            private static System.Reflection.PropertyInfo _120306;
            private static System.Reflection.PropertyInfo _120317;
            private static System.Reflection.PropertyInfo _120342;
            private static System.Reflection.PropertyInfo _120344;
            private static System.Reflection.PropertyInfo _120355;
            private static System.Reflection.PropertyInfo _120364;
            private static System.Reflection.PropertyInfo _120374;
            private static System.Reflection.PropertyInfo _120385;
            private static System.Reflection.PropertyInfo _120387;
            private static System.Reflection.PropertyInfo _120392;
            private static System.Reflection.PropertyInfo _120405;
            private static System.Reflection.PropertyInfo _120412;
            private static System.Reflection.PropertyInfo _120419;
            private static System.Reflection.PropertyInfo _120430;
            private static System.Reflection.PropertyInfo _120437;
            private static System.Reflection.PropertyInfo _120454;
            private static System.Reflection.PropertyInfo _120463;
            private static System.Reflection.PropertyInfo _120478;
            private static System.Reflection.PropertyInfo _120485;
            private static System.Reflection.PropertyInfo _120492;
            private static System.Reflection.PropertyInfo _120497;
            private static System.Reflection.PropertyInfo _120506;
            private static System.Reflection.PropertyInfo _120517;
            private static System.Reflection.PropertyInfo _120530;
            private static System.Reflection.PropertyInfo _120537;
            private static System.Reflection.PropertyInfo _120548;
            
            /// <summary>
            /// Builds the button row and the Y picker column. The button is created before the row
            /// that lists it, and the tooltip before the dropdown that points at it, because an
            /// array or object initializer stores the field's current reference; if the field were
            /// still null, the container would keep null even after a later assignment.
            /// </summary>
            internal void Part0(){
                // Only VariableId is set; every other button setting keeps whatever default the
                // type gives it.
                _120008 = ((global::IxmeRa.UI.Windows.XML.Elements.ButtonDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.ButtonDefinition(){VariableId = 120008}));
                // In this file ShowErrorsAfter is true on horizontal rows and false on vertical
                // columns and on the fixed panel, while LeftMargin is -1 on every layout and
                // panel.
                _120006 = ((global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition(){VariableId = 120006, Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_120008}, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false}));
                // Each tooltip here uses only StringOnly and is built on the line just before the
                // control whose SuperTip refers to it.
                _120014 = ((global::IxmeRa.Stdlib.FormattedStringDefinition)(new global::IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Variable to analyse."}));
                // AllowChangeType is true on each variable dropdown in this file. ValueBinding is
                // a plain string ("Y" here), so renaming the member it names is not caught at
                // compile time.
                _120012 = ((global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition(){VariableId = 120012, AllowChangeType = true, Label = "Y (time to event)", SuperTip = _120014, ValueBinding = "Y"}));
                // Single-item column around the Y picker; Part3 reads _120010 when it assembles
                // the fixed panel.
                _120010 = ((global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition(){Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_120012}, VariableId = 120010, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false}));
            }
            
            /// <summary>
            /// Builds the censor row: a variable picker for the censor column and a fixed-width
            /// dropdown for the event that marks a subject as censored, placed side by side.
            /// </summary>
            internal void Part1(){
                _120020 = ((global::IxmeRa.Stdlib.FormattedStringDefinition)(new global::IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Censored state of subject."}));
                // Bound to "Censor"; the event dropdown on the next lines binds to a different
                // name, "CensorState".
                _120018 = ((global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition(){VariableId = 120018, AllowChangeType = true, Label = "Censor", SuperTip = _120020, ValueBinding = "Censor"}));
                _120024 = ((global::IxmeRa.Stdlib.FormattedStringDefinition)(new global::IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Event indicating subject is censored."}));
                // ItemSize takes the zero value of ItemSizes via default. Width = 100 is the only
                // explicit width in the file, and no Items are set on this dropdown at
                // construction, unlike the item-based estimator choice begun in Part3.
                _120022 = ((global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition(){VariableId = 120022, ItemSize = default(global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes), Label = "Event", SuperTip = _120024, Width = 100, ValueBinding = "CensorState"}));
                // Gap = 2 is set only on this row. Children keep their array order, censor picker
                // first and event dropdown second, and both must already be assigned above.
                _120016 = ((global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition(){VariableId = 120016, Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_120018, _120022}, Gap = 2, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false}));
            }
            
            /// <summary>
            /// Builds the separator and the two controls of the factor column, but not the column
            /// itself; Part3 assembles that column from _120030 and _120034.
            /// </summary>
            internal void Part2(){
                // Size is the zero value of Sizes and Rule is false, the only separator settings
                // given here.
                _120026 = ((global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition(){VariableId = 120026, Size = default(global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes), Rule = false}));
                _120032 = ((global::IxmeRa.Stdlib.FormattedStringDefinition)(new global::IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Categorical variable that splits the subjects into groups."}));
                // Same pattern as the Y and Censor pickers: type changes allowed, a tooltip built
                // just above, and a one-word binding, "X".
                _120030 = ((global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition(){VariableId = 120030, AllowChangeType = true, Label = "X (factor)", SuperTip = _120032, ValueBinding = "X"}));
                _120036 = ((global::IxmeRa.Stdlib.FormattedStringDefinition)(new global::IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Show the combined survival function."}));
                // Unlike every other binding in this file, this one is a dotted path with three
                // segments (SurvivalReliabilityAnalysis, SurvivalFunction, ShowCombined) rather
                // than a single name, so a rename at any of the three levels breaks it silently.
                // The check box sets no VariableId-style layout options, only label, tooltip,
                // binding and id.
                _120034 = ((global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition(){Label = "Combined", SuperTip = _120036, ValueBinding = "SurvivalReliabilityAnalysis.SurvivalFunction.ShowCombined", VariableId = 120034}));
            }
            
            /// <summary>
            /// Finishes the first panel and opens the estimator section. It reads fields from all
            /// three earlier parts, so calling it first would put null into every slot of the
            /// panel's Controls array except the column built on its own first line.
            /// </summary>
            internal void Part3(){
                // The factor column must be built here, before the panel on the next line, because
                // the panel's array captures _120028 at that moment.
                _120028 = ((global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition(){Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_120030, _120034}, VariableId = 120028, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false}));
                // Panel children in order: button row (_120006), Y column (_120010), censor row
                // (_120016), separator (_120026) and factor column (_120028). Changing this array
                // changes the order the controls are listed in.
                _120004 = ((global::IxmeRa.UI.Windows.XML.Elements.FixedPanelDefinition)(new global::IxmeRa.UI.Windows.XML.Elements.FixedPanelDefinition(){Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_120006, _120010, _120016, _120026, _120028}, VariableId = 120004, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false}));
                _120048 = ((global::IxmeRa.Stdlib.FormattedStringDefinition)(new global::IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Compute Kaplan-Meier estimate of survival probability."}));
                // default(Estimators) is the enum value 0, so this Kaplan-Meier item maps to
                // whichever Estimators member has value 0; if the enum is renumbered, the label
                // follows the new zero member rather than a named one.
                _120046 = ((global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item)(new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item(){Label = "Kaplan-Meier", SuperTip = _120048, _enumValue = default(global::IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.Estimators)}));
                // Tooltip for the estimator-type dropdown, built ahead of that dropdown like every
                // SuperTip in this file.
                _120050 = ((global::IxmeRa.Stdlib.FormattedStringDefinition)(new global::IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Type of survival function estimator."}));
            }
        }
    }
    
    #pragma warning restore 219
}
