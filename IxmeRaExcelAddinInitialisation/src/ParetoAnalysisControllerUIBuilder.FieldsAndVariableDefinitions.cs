#pragma warning disable 0219, 0168
using System.Reflection;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Pareto;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using RadioButtonControl = IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ParetoAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Holds a ParetoAnalysisController.Analysis instance. The field is internal, so code
			/// in the same assembly, including the enclosing Initialisation class, can assign it
			/// directly.
			/// </summary>
			internal IxmeRa.Analyses.Pareto.ParetoAnalysisController.Analysis analysis;
			/// <summary>
			/// Reference to the Addin. Like analysis, it is an instance field with no initializer,
			/// so it stays null until something assigns it.
			/// </summary>
			internal Addin app;
			/// <summary>
			/// The fields from here to _70002 are declarative definitions. Each is named after a
			/// number, and wherever Part0 sets VariableId, the id equals that number (70008 for
			/// _70008, 70006 for _70006, 70010 for _70010). A field name therefore maps directly to
			/// the id its object carries. Changing one without the other breaks that match.
			/// </summary>
			internal ButtonDefinition _70008;
			internal HorizontalLayoutDefinition _70006;
			internal FormattedStringDefinition _70012;
			internal VariableDropdownDefinition _70010;
			internal FormattedStringDefinition _70016;
			internal VariableDropdownDefinition _70014;
			internal FormattedStringDefinition _70020;
			internal VariableDropdownDefinition _70018;
			internal FormattedStringDefinition _70024;
			internal VariableDropdownDefinition _70022;
			internal FormattedStringDefinition _70030;
			internal VariableDropdownDefinition _70028;
			internal VerticalLayoutDefinition _70026;
			/// <summary>
			/// _70004 is the only FixedPanelDefinition field. The definitions also include two
			/// CollapsiblePanelDefinition fields, _70034 and _70134.
			/// </summary>
			internal FixedPanelDefinition _70004;
			internal FormattedStringDefinition _70042;
			internal DropdownDefinition.Item _70040;
			internal FormattedStringDefinition _70046;
			internal DropdownDefinition.Item _70044;
			internal FormattedStringDefinition _70048;
			internal DropdownDefinition _70038;
			internal SeparatorDefinition _70050;
			internal FormattedStringDefinition _70058;
			internal DropdownDefinition.Item _70056;
			internal FormattedStringDefinition _70062;
			internal DropdownDefinition.Item _70060;
			internal FormattedStringDefinition _70064;
			internal DropdownDefinition _70054;
			internal FormattedStringDefinition _70070;
			internal CheckBoxDefinition _70068;
			internal FormattedStringDefinition _70074;
			internal CheckBoxDefinition _70072;
			internal HorizontalLayoutDefinition _70066;
			internal VerticalLayoutDefinition _70052;
			internal FormattedStringDefinition _70082;
			internal DropdownDefinition.Item _70080;
			internal FormattedStringDefinition _70086;
			internal DropdownDefinition.Item _70084;
			internal FormattedStringDefinition _70088;
			internal DropdownDefinition _70078;
			internal VerticalLayoutDefinition _70076;
			internal SeparatorDefinition _70090;
			internal FormattedStringDefinition _70094;
			internal CheckBoxDefinition _70092;
			internal FormattedStringDefinition _70098;
			internal CheckBoxDefinition _70096;
			internal SeparatorDefinition _70100;
			internal FormattedStringDefinition _70104;
			internal CheckBoxDefinition _70102;
			internal FormattedStringDefinition _70108;
			internal CheckBoxDefinition _70106;
			internal SeparatorDefinition _70112;
			internal FormattedStringDefinition _70118;
			internal DropdownDefinition.Item _70116;
			internal FormattedStringDefinition _70122;
			internal DropdownDefinition.Item _70120;
			internal FormattedStringDefinition _70124;
			internal DropdownDefinition _70114;
			internal VerticalLayoutDefinition _70110;
			internal VerticalLayoutDefinition _70036;
			internal SeparatorDefinition _70126;
			internal FormattedStringDefinition _70132;
			internal CheckBoxDefinition _70130;
			internal VerticalLayoutDefinition _70128;
			internal CollapsiblePanelDefinition _70034;
			internal FormattedStringDefinition _70144;
			/// <summary>
			/// RadioButtonControl is the using alias for RadioGroupDefinition.RadioButtonDefinition
			/// declared at the top. These four fields are therefore radio button definitions, not
			/// runtime controls, and each follows a FormattedStringDefinition field.
			/// </summary>
			internal RadioButtonControl _70142;
			internal FormattedStringDefinition _70148;
			internal RadioButtonControl _70146;
			internal FormattedStringDefinition _70152;
			internal RadioButtonControl _70150;
			internal FormattedStringDefinition _70156;
			internal RadioButtonControl _70154;
			internal HorizontalLayoutDefinition _70140;
			internal SeparatorDefinition _70158;
			internal EditNumericDefinition _70162;
			internal FormattedStringDefinition _70166;
			internal EditDefinition _70164;
			internal VerticalLayoutDefinition _70160;
			internal EditNumericDefinition _70170;
			internal FormattedStringDefinition _70174;
			internal EditDefinition _70172;
			internal VerticalLayoutDefinition _70168;
			/// <summary>
			/// Column definitions for a grid: two TextGridColumnDefinition and one
			/// PopupColumnDefinition, all nested types of GridDefinition. They are declared ahead
			/// of the GridDefinition field _70178.
			/// </summary>
			internal GridDefinition.TextGridColumnDefinition _70180;
			internal GridDefinition.TextGridColumnDefinition _70182;
			internal GridDefinition.PopupColumnDefinition _70184;
			internal FormattedStringDefinition _70186;
			internal GridDefinition _70178;
			internal FormattedStringDefinition _70192;
			internal ButtonDefinition _70190;
			internal FormattedStringDefinition _70196;
			internal ButtonDefinition _70194;
			internal FormattedStringDefinition _70200;
			internal ButtonDefinition _70198;
			internal HorizontalRightAlignLayoutDefinition _70188;
			internal VerticalLayoutDefinition _70176;
			internal FormattedStringDefinition _70204;
			internal CheckBoxDefinition _70202;
			internal VerticalLayoutDefinition _70138;
			internal SeparatorDefinition _70206;
			internal FormattedStringDefinition _70214;
			internal CheckBoxDefinition _70212;
			internal FormattedStringDefinition _70218;
			internal DropdownDefinition _70216;
			internal FormattedStringDefinition _70222;
			internal DropdownDefinition _70220;
			internal HorizontalLayoutDefinition _70210;
			internal FormattedStringDefinition _70228;
			internal CheckBoxDefinition _70226;
			internal FormattedStringDefinition _70232;
			internal CheckBoxDefinition _70230;
			internal FormattedStringDefinition _70236;
			internal DropdownDefinition _70234;
			internal FormattedStringDefinition _70240;
			internal DropdownDefinition _70238;
			internal HorizontalLayoutDefinition _70224;
			internal SeparatorDefinition _70242;
			internal VerticalLayoutDefinition _70208;
			internal VerticalLayoutDefinition _70136;
			internal CollapsiblePanelDefinition _70134;
			/// <summary>
			/// _70032 uses the nested UIDefinition._Tasks type. _70002 is the only plain
			/// UIDefinition field.
			/// </summary>
			internal UIDefinition._Tasks _70032;
			internal UIDefinition _70002;
			/// <summary>
			/// From here to _70000 the fields hold runtime-side objects. These are Element types
			/// such as ButtonElement, DropdownElement and GridElement, plus expression objects of
			/// the ValueExpression, PropertyExpression, FieldExpression, MethodExpression,
			/// BinaryOperatorExpression and DynamicMemberExpression types. Like the definitions,
			/// they have no initializers, so each is null until assigned.
			/// </summary>
			internal ValueExpression _70253;
			internal ValueExpression _70250;
			internal ValueExpression _70247;
			internal PropertyExpression _70260;
			internal FormattedStringDefinition _70268;
			internal ButtonDefinition.ButtonMenuItemDefinition _70266;
			internal MethodExpression _70271;
			internal ButtonElement.ButtonMenuItem _70264;
			internal FormattedStringDefinition _70279;
			internal ButtonDefinition.ButtonMenuItemDefinition _70277;
			internal MethodExpression _70282;
			internal ButtonElement.ButtonMenuItem _70275;
			internal ButtonElement _70257;
			internal HorizontalLayoutElement _70255;
			internal PropertyExpression _70289;
			internal DynamicMemberExpression _70297;
			internal PropertyExpression _70294;
			internal PropertyExpression _70302;
			internal VariableDropdownElement _70286;
			internal PropertyExpression _70312;
			internal ValueExpression _70317;
			internal BinaryOperatorExpression _70309;
			internal PropertyExpression _70320;
			internal ValueExpression _70328;
			internal FieldExpression _70325;
			internal VariableDropdownElement _70306;
			internal PropertyExpression _70335;
			internal ValueExpression _70343;
			internal FieldExpression _70340;
			internal VariableDropdownElement _70332;
			internal PropertyExpression _70348;
			internal PropertyExpression _70353;
			internal ValueExpression _70361;
			internal FieldExpression _70358;
			internal VariableDropdownElement _70345;
			internal PropertyExpression _70370;
			internal PropertyExpression _70375;
			internal ValueExpression _70383;
			internal FieldExpression _70380;
			internal VariableDropdownElement _70367;
			internal VerticalLayoutElement _70365;
			/// <summary>
			/// The element side has one FixedPanelElement field here and two
			/// CollapsiblePanelElement fields (_70385 and _70513), the same panel counts as the
			/// definition side.
			/// </summary>
			internal FixedPanelElement _70244;
			internal DynamicMemberExpression _70391;
			internal PropertyExpression _70388;
			internal PropertyExpression _70400;
			internal DropdownElement _70397;
			internal SeparatorElement _70404;
			internal ValueExpression _70412;
			internal BinaryOperatorExpression _70409;
			internal PropertyExpression _70417;
			internal DropdownElement _70414;
			internal PropertyExpression _70426;
			internal CheckBoxElement _70423;
			internal ValueExpression _70436;
			internal BinaryOperatorExpression _70433;
			internal PropertyExpression _70439;
			internal CheckBoxElement _70430;
			internal HorizontalLayoutElement _70421;
			internal VerticalLayoutElement _70406;
			internal ValueExpression _70449;
			internal BinaryOperatorExpression _70446;
			internal DropdownElement _70451;
			internal VerticalLayoutElement _70443;
			internal SeparatorElement _70453;
			internal PropertyExpression _70458;
			internal CheckBoxElement _70455;
			internal PropertyExpression _70465;
			internal CheckBoxElement _70462;
			internal SeparatorElement _70469;
			internal PropertyExpression _70474;
			internal CheckBoxElement _70471;
			internal PropertyExpression _70481;
			internal CheckBoxElement _70478;
			internal ValueExpression _70491;
			internal BinaryOperatorExpression _70488;
			internal SeparatorElement _70493;
			internal PropertyExpression _70498;
			internal DropdownElement _70495;
			internal VerticalLayoutElement _70485;
			internal VerticalLayoutElement _70395;
			internal SeparatorElement _70502;
			internal PropertyExpression _70509;
			internal CheckBoxElement _70506;
			internal VerticalLayoutElement _70504;
			internal CollapsiblePanelElement _70385;
			internal PropertyExpression _70516;
			internal PropertyExpression _70527;
			internal RadioButtonElement _70531;
			internal RadioButtonElement _70533;
			internal RadioButtonElement _70535;
			internal RadioButtonElement _70537;
			internal HorizontalLayoutElement _70524;
			internal SeparatorElement _70539;
			internal ValueExpression _70547;
			internal BinaryOperatorExpression _70544;
			internal PropertyExpression _70552;
			internal EditNumericElement _70549;
			internal PropertyExpression _70559;
			internal EditElement _70556;
			internal VerticalLayoutElement _70541;
			internal ValueExpression _70569;
			internal BinaryOperatorExpression _70566;
			internal EditNumericElement _70571;
			internal EditElement _70573;
			internal VerticalLayoutElement _70563;
			internal ValueExpression _70584;
			internal BinaryOperatorExpression _70581;
			internal PropertyExpression _70590;
			internal PropertyExpression _70587;
			internal BinaryOperatorExpression _70578;
			internal PropertyExpression _70599;
			internal GridElement.ColumnDefinition _70603;
			internal GridElement.ColumnDefinition _70605;
			internal GridElement.ColumnDefinition _70607;
			/// <summary>
			/// The grid element field is preceded by three GridElement.ColumnDefinition fields,
			/// matching the three column definition fields declared for the GridDefinition.
			/// </summary>
			internal GridElement _70596;
			internal PropertyExpression _70614;
			internal MethodExpression _70619;
			internal ButtonElement _70611;
			internal PropertyExpression _70626;
			internal MethodExpression _70631;
			internal ButtonElement _70623;
			internal PropertyExpression _70638;
			internal MethodExpression _70643;
			internal ButtonElement _70635;
			internal HorizontalRightAlignLayoutElement _70609;
			internal VerticalLayoutElement _70575;
			internal CheckBoxElement _70647;
			internal VerticalLayoutElement _70522;
			internal SeparatorElement _70649;
			internal ValueExpression _70659;
			internal BinaryOperatorExpression _70656;
			internal PropertyExpression _70664;
			internal CheckBoxElement _70661;
			internal ValueExpression _70677;
			internal BinaryOperatorExpression _70674;
			internal BinaryOperatorExpression _70671;
			internal PropertyExpression _70680;
			internal PropertyExpression _70688;
			internal FieldExpression _70685;
			internal DropdownElement _70668;
			internal ValueExpression _70703;
			internal BinaryOperatorExpression _70700;
			internal BinaryOperatorExpression _70697;
			internal PropertyExpression _70706;
			internal FieldExpression _70711;
			internal DropdownElement _70694;
			internal HorizontalLayoutElement _70653;
			internal BinaryOperatorExpression _70720;
			internal ValueExpression _70723;
			internal PropertyExpression _70726;
			internal CheckBoxElement _70717;
			internal ValueExpression _70739;
			internal BinaryOperatorExpression _70736;
			internal BinaryOperatorExpression _70733;
			internal CheckBoxElement _70730;
			internal BinaryOperatorExpression _70744;
			internal PropertyExpression _70747;
			internal FieldExpression _70752;
			internal DropdownElement _70741;
			internal BinaryOperatorExpression _70759;
			internal PropertyExpression _70762;
			internal DropdownElement _70756;
			internal HorizontalLayoutElement _70715;
			internal SeparatorElement _70766;
			internal VerticalLayoutElement _70651;
			internal VerticalLayoutElement _70520;
			internal CollapsiblePanelElement _70513;
			/// <summary>
			/// _70000 is the only field typed UIContainer. Like the others, it is null until
			/// assigned.
			/// </summary>
			internal UIContainer _70000;
			/// <summary>
			/// These reflection handles are static, unlike every other field here. One
			/// PropertyInfo, MethodInfo or FieldInfo value is therefore shared by all instances of
			/// this builder. They are private and start null, so only code within this class can
			/// fill them.
			/// </summary>
			private static PropertyInfo _70262;
			private static MethodInfo _70273;
			private static MethodInfo _70284;
			private static PropertyInfo _70291;
			private static PropertyInfo _70299;
			private static PropertyInfo _70304;
			private static PropertyInfo _70314;
			private static PropertyInfo _70322;
			private static FieldInfo _70330;
			private static PropertyInfo _70337;
			private static PropertyInfo _70350;
			private static PropertyInfo _70355;
			private static FieldInfo _70363;
			private static PropertyInfo _70372;
			private static PropertyInfo _70377;
			private static PropertyInfo _70393;
			private static PropertyInfo _70402;
			private static PropertyInfo _70419;
			private static PropertyInfo _70428;
			private static PropertyInfo _70441;
			private static PropertyInfo _70460;
			private static PropertyInfo _70467;
			private static PropertyInfo _70476;
			private static PropertyInfo _70483;
			private static PropertyInfo _70500;
			private static PropertyInfo _70511;
			private static PropertyInfo _70518;
			private static PropertyInfo _70529;
			private static PropertyInfo _70554;
			private static PropertyInfo _70561;
			private static PropertyInfo _70592;
			private static PropertyInfo _70594;
			private static PropertyInfo _70601;
			private static PropertyInfo _70616;
			private static MethodInfo _70621;
			private static PropertyInfo _70628;
			private static MethodInfo _70633;
			private static PropertyInfo _70640;
			private static MethodInfo _70645;
			private static PropertyInfo _70666;
			private static PropertyInfo _70682;
			private static PropertyInfo _70690;
			private static FieldInfo _70692;
			private static PropertyInfo _70708;
			private static FieldInfo _70713;
			private static PropertyInfo _70728;
			private static PropertyInfo _70749;
			private static FieldInfo _70754;
			private static PropertyInfo _70764;

			/// <summary>
			/// Creates the first definitions in dependency order and stores each one in its field.
			/// Each run assigns new objects to these fields, so calling it twice replaces the field
			/// values. Any object that captured an earlier reference keeps the old one.
			/// </summary>
			internal void Part0()
			{
				// Built first because _70006 copies this reference into its Controls array. If
				// _70008 were still null at that point, the array would hold null, and assigning
				// the field later would not change the array.
				_70008 = new ButtonDefinition {VariableId = 70008};
				// The one-element Controls array is this row's child list. Adding a control to the
				// row means adding its definition to this array, and that definition must be built
				// before this line runs.
				_70006 = new HorizontalLayoutDefinition {
					VariableId = 70006,
					Controls = new ElementDefinition[] {_70008},
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};
				// Tooltip text for the dropdown below, supplied through StringOnly. Like the other
				// FormattedStringDefinition objects in Part0, it gets no VariableId.
				_70012 = new FormattedStringDefinition {StringOnly = "Defects variable."};
				// Variable dropdown labelled "Variable", with AllowChangeType set and _70012 as
				// its SuperTip, which is why _70012 is created first. ValueBinding is the plain
				// string "Y", so nothing at compile time checks it against any member name.
				_70010 = new VariableDropdownDefinition {
					VariableId = 70010,
					AllowChangeType = true,
					Label = "Variable",
					SuperTip = _70012,
					ValueBinding = "Y"
				};
				// Part0 creates this string last and attaches it to nothing. Any definition that
				// takes it as a SuperTip must be created after this line so that it captures a
				// non-null reference.
				_70016 = new FormattedStringDefinition {StringOnly = "Optional. Variable to stratify the defects variable."};
			}
		}
	}
}
