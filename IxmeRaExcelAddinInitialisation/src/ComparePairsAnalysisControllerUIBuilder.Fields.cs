namespace IxmeRa.ExcelAddin.Initialisation {
    
    
    public partial class Initialisation : Addin.IInitialisation {
        private sealed partial class ComparePairsAnalysisControllerUIBuilder {
            /// <summary>
            /// Each builder instance keeps its own value here, so two builders can refer to
            /// different analyses. The type is the Analysis type nested in
            /// ComparePairsAnalysisController. The modifier is internal, but the enclosing class is
            /// private to Initialisation, so only code written inside Initialisation can read or
            /// assign this field, and until that code does it keeps its default.
            /// </summary>
            internal IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController.Analysis analysis;
            
            /// <summary>
            /// Addin reference for this builder. It is not readonly, so code in Initialisation can
            /// replace it at any time after construction, and any code that took a copy of the
            /// previous value keeps that previous value rather than seeing the new one.
            /// </summary>
            internal Addin app;
            
            /// <summary>
            /// The following fields are definition nodes, typed from
            /// IxmeRa.UI.Windows.XML.Elements and IxmeRa.Stdlib. Instance fields without
            /// initializers carry no ordering semantics, so reordering these declarations does not
            /// change behaviour. Only the assignments decide which node ends up in which field.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _30008;
            
            /// <summary>
            /// One of twelve HorizontalLayoutDefinition fields in the definition series, declared
            /// directly after the ButtonDefinition _30008; the element series further down also
            /// declares exactly twelve HorizontalLayoutElement fields.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30006;
            
            /// <summary>
            /// FormattedStringDefinition comes from IxmeRa.Stdlib rather than the XML.Elements
            /// namespace. Changing its namespace or type affects every text field in this class,
            /// not just this one.
            /// </summary>
            internal IxmeRa.Stdlib.FormattedStringDefinition _30014;
            
            /// <summary>
            /// First of eight VariableDropdownDefinition fields, and the element series declares
            /// eight VariableDropdownElement fields as well. Each of the eight is declared directly
            /// after its own FormattedStringDefinition field; for this one that field is _30014.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30012;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30018;
            
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30016;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30022;
            
            /// <summary>
            /// Third VariableDropdownDefinition, declared after the string _30022. Together with
            /// _30012 and _30016 it completes three string-then-dropdown pairs in a row, all
            /// declared before the VerticalLayoutDefinition _30010.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30020;
            
            /// <summary>
            /// First of thirty-seven VerticalLayoutDefinition fields; the element series declares
            /// thirty-seven VerticalLayoutElement fields. Like every field in the class it has no
            /// initializer, so the node it holds is whatever the assigning code last stored here.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30010;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30030;
            
            /// <summary>
            /// The only VariablesListDefinition in the class, declared after the string _30030. Its
            /// sole counterpart by type in the element series is the VariablesListElement _30965.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VariablesListDefinition _30028;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30034;
            
            /// <summary>
            /// Fourth VariableDropdownDefinition, declared after the string _30034 and placed
            /// between the list _30028 and the VerticalLayoutDefinition _30026.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30032;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30026;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30040;
            
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30038;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30044;
            
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30042;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30048;
            
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30046;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30036;
            
            /// <summary>
            /// _30036 and _30024 are VerticalLayoutDefinition fields declared back to back with the
            /// same type, so an assignment meant for one compiles just as well against the other;
            /// only the assigning code decides which node each holds.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30024;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30054;
            
            internal IxmeRa.UI.Windows.XML.Elements.VariableDropdownDefinition _30052;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the eighth and last
            /// VariableDropdownDefinition, _30052, and that dropdown's string _30054.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30050;
            
            /// <summary>
            /// The only FixedPanelDefinition in the class; the element series likewise declares a
            /// single FixedPanelElement, _30832. It is declared after all eight
            /// VariableDropdownDefinition fields and the five VerticalLayoutDefinition fields above
            /// it.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.FixedPanelDefinition _30004;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30066;
            
            /// <summary>
            /// First of forty CheckBoxDefinition fields, declared after its string _30066. Most
            /// checkboxes follow their own FormattedStringDefinition, but not all: _30080 follows a
            /// ColumnDefinition field and _30088 follows another checkbox.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30064;
            
            /// <summary>
            /// Second of five ButtonDefinition fields (_30008, _30070, _30196, _30638, _30678); the
            /// element series also declares five ButtonElement fields.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _30070;
            
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30068;
            
            /// <summary>
            /// One of two HorizontalLeftRightAlignLayoutDefinition fields, the other being _30630.
            /// The element series holds two HorizontalLeftRightAlignLayoutElement fields, _31049
            /// and _31809.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLeftRightAlignLayoutDefinition _30062;
            
            /// <summary>
            /// ColumnDefinition is a type nested in ColumnLayoutDefinition. Three column fields are
            /// declared before each of the two ColumnLayoutDefinition fields, _30074 to _30078
            /// before _30072 and _30124 to _30128 before _30122, six in all.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition _30074;
            
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition _30076;
            
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition _30078;
            
            /// <summary>
            /// Checkbox with no FormattedStringDefinition declared directly before it; the field
            /// before it is the ColumnDefinition _30078. _30088, _30096 and _30130 are further
            /// checkboxes with no string field right before them.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30080;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30084;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30082;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30088;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30092;
            
            /// <summary>
            /// First of fourteen EditNumericDefinition fields, matched in number by fourteen
            /// EditNumericElement fields in the element series; it follows its string _30092.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30090;
            
            /// <summary>
            /// HorizontalLayoutDefinition declared after checkbox _30088, string _30092 and numeric
            /// edit _30090. The same checkbox, string, numeric edit and horizontal layout order
            /// appears again as _30134, _30138, _30136 and _30132.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30086;
            
            /// <summary>
            /// First of four BreakDefinition fields (_30094, _30106, _30140, _30148), none declared
            /// directly after a FormattedStringDefinition. The element series has four BreakElement
            /// fields.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.BreakDefinition _30094;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30096;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30100;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30098;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30104;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30102;
            
            /// <summary>
            /// Second BreakDefinition, declared between the checkbox _30102 and the string _30110.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.BreakDefinition _30106;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30110;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30108;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30114;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30112;
            
            /// <summary>
            /// First of the two ColumnLayoutDefinition fields, declared after its three
            /// ColumnDefinition fields and the checkboxes, strings, numeric edit, horizontal layout
            /// and breaks that follow them. The element series has two ColumnLayoutElement fields,
            /// _31075 and _31158.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition _30072;
            
            /// <summary>
            /// First SeparatorDefinition. No separator definition field in the class is declared
            /// directly after a FormattedStringDefinition; each follows a layout, panel, dropdown,
            /// checkbox or numeric edit field.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30116;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30120;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30118;
            
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition _30124;
            
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition _30126;
            
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition _30128;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30130;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30134;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30138;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30136;
            
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30132;
            
            /// <summary>
            /// Third BreakDefinition; the three fields after it, _30142, _30144 and _30146, are
            /// checkboxes with no string field among them.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.BreakDefinition _30140;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30142;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30144;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30146;
            
            internal IxmeRa.UI.Windows.XML.Elements.BreakDefinition _30148;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30150;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30152;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30156;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30154;
            
            /// <summary>
            /// Second and last ColumnLayoutDefinition, declared after its columns _30124, _30126
            /// and _30128 and the checkbox, edit and break fields that follow them.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition _30122;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30158;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30164;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30162;
            
            /// <summary>
            /// First of eleven consecutive DropdownDefinition.Item fields, _30168 through _30188,
            /// with no FormattedStringDefinition among them; all eleven are declared before the
            /// dropdown _30166. Item is a type nested in DropdownDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30168;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30170;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30172;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30174;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30176;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30178;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30180;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30182;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30184;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30186;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30188;
            
            /// <summary>
            /// Unlike most dropdowns further down, no string field is declared directly before this
            /// one; the field before it is the Item _30188.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30166;
            
            /// <summary>
            /// HorizontalLayoutDefinition declared after the checkbox _30162, its string _30164 and
            /// the dropdown _30166 with its eleven items.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30160;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30190;
            
            /// <summary>
            /// Third ButtonDefinition. It and _30678 are each declared directly before a
            /// HorizontalRightAlignLayoutDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _30196;
            
            /// <summary>
            /// One of two HorizontalRightAlignLayoutDefinition fields, with _30676. Each sits
            /// between a ButtonDefinition and a VerticalLayoutDefinition: _30196 and _30192 here,
            /// _30678 and _30674 there. The element series has _31257 and _31868 of the matching
            /// element type.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalRightAlignLayoutDefinition _30194;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30192;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after _30192 and before the separator _30198,
            /// closing the run of fields that began after the FixedPanelDefinition _30004.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30060;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30198;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30204;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30202;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30212;
            
            /// <summary>
            /// _30210, _30214 and _30218 are each declared directly after a
            /// FormattedStringDefinition, and one more string field, _30222, follows the last of
            /// them before the dropdown _30208.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30210;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30216;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30214;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30220;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30218;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30222;
            
            /// <summary>
            /// Dropdown declared after three string-led items and the trailing string _30222;
            /// _30244 and _30320 below have the same three-item shape.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30208;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30226;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30224;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30230;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30228;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30234;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30232;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the dropdown _30208 and the three checkboxes
            /// _30224, _30228 and _30232, each of which follows its own string field.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30206;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30236;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30240;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30238;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30248;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30246;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30252;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30250;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30256;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30254;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30258;
            
            /// <summary>
            /// Dropdown declared after three items, _30246, _30250 and _30254, each led by its own
            /// string, plus one more string, _30258, right before it.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30244;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30264;
            
            /// <summary>
            /// Numeric edit declared after its string _30264 and directly before the separator
            /// _30266; _30338 further down follows the same string, edit, separator order.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30262;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30266;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30270;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30272;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30274;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30276;
            
            /// <summary>
            /// Its three Item fields, _30270, _30272 and _30274, have no string field before them;
            /// the one string field, _30276, is declared after the last item and just before this
            /// dropdown.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30268;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30278;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the separator _30278, which follows the
            /// dropdown _30268.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30260;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30284;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30282;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30288;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30286;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30292;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30290;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30296;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30294;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30300;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30298;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30304;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30302;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30308;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30306;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30310;
            
            /// <summary>
            /// Declared after seven Item fields, _30282 through _30306, each directly after its own
            /// FormattedStringDefinition, and then the string _30310.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30280;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the dropdown _30280 and its seven items; the
            /// checkbox _30238 and its string _30240 come before this stretch.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30242;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30312;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30316;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30314;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30324;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30322;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30328;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30326;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30332;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30330;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30334;
            
            /// <summary>
            /// Dropdown with three string-led items, _30322, _30326 and _30330, and a trailing
            /// string _30334, the same shape as _30208 and _30244.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30320;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30340;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30338;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30342;
            
            /// <summary>
            /// First of ten consecutive Item fields, _30346 through _30364, declared with no string
            /// fields between them, ahead of the dropdown _30344.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30346;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30348;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30350;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30352;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30354;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30356;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30358;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30360;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30362;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30364;
            
            /// <summary>
            /// Dropdown declared directly after the ten bare items above; like _30166, no string
            /// field sits right before it.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30344;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30336;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30366;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30370;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30368;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the separator _30366, the checkbox _30368
            /// and its string _30370.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30318;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30374;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30378;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30376;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30382;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30380;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30372;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the vertical layout _30372 and directly
            /// before the CollapsiblePanelDefinition _30058.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30200;
            
            /// <summary>
            /// First of five CollapsiblePanelDefinition fields (_30058, _30384, _30454, _30628,
            /// _30738); the element series declares five CollapsiblePanelElement fields (_31037,
            /// _31440, _31587, _31799, _31927).
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition _30058;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30392;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30390;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30394;
            
            /// <summary>
            /// Dropdown with a single item, _30390, led by the string _30392, and a trailing string
            /// _30394.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30388;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30386;
            
            /// <summary>
            /// Dropdown with no Item and no string field declared directly before it; the field
            /// before it is the VerticalLayoutDefinition _30386.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30398;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30396;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30400;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30406;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30404;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30410;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30408;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the separator _30400 and two checkboxes,
            /// _30404 and _30408, each led by its own string.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30402;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30412;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30418;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30416;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30422;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30420;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30414;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30424;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30432;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30430;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30436;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30434;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30440;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30438;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30442;
            
            /// <summary>
            /// Dropdown with three string-led items, _30430, _30434 and _30438, and a trailing
            /// string _30442.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30428;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30446;
            
            /// <summary>
            /// Dropdown declared after a single string field, _30446, with no Item fields between
            /// them.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30444;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30452;
            
            /// <summary>
            /// Numeric edit declared after its string _30452 and before the
            /// VerticalLayoutDefinition _30448.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30450;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30448;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30426;
            
            /// <summary>
            /// Second CollapsiblePanelDefinition, declared after the vertical layout _30426.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition _30384;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30462;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30460;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30466;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30464;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30470;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30468;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30474;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30472;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30476;
            
            /// <summary>
            /// Dropdown after four string-led items, _30460, _30464, _30468 and _30472, and a
            /// trailing string _30476.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30458;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30484;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30482;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30488;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30486;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30490;
            
            /// <summary>
            /// Dropdown after two string-led items, _30482 and _30486, and a trailing string
            /// _30490.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30480;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30494;
            
            /// <summary>
            /// Dropdown declared directly after one string field, _30494, with no items.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30492;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30478;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30496;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30502;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30500;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30506;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30504;
            
            /// <summary>
            /// _30500 and _30504 each follow their own string field, _30502 and _30506, and both
            /// are declared before this HorizontalLayoutDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30498;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30514;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30512;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30516;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30510;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30522;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30520;
            
            /// <summary>
            /// Dropdown whose single item _30520 is led by the string _30522, with no trailing
            /// string field before the dropdown itself, unlike _30510 just above.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30518;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30528;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30526;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30532;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30530;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30534;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30524;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30542;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30540;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30544;
            
            /// <summary>
            /// Dropdown with one string-led item, _30540, and a trailing string _30544.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30538;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30536;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30508;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30548;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30552;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30550;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30546;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the vertical layout _30546, which follows
            /// the separator _30548 and the checkbox _30550.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30456;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30554;
            
            /// <summary>
            /// Checkbox declared right after the separator _30554 with no string field of its own;
            /// _30682 and _30806 further down are declared the same way, each directly after a
            /// separator.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30556;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30564;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30562;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30568;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30566;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30572;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30570;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30576;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30574;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30580;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30578;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30584;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30582;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30586;
            
            /// <summary>
            /// Dropdown after six string-led items, _30562 through _30582, and a trailing string
            /// _30586.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30560;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30590;
            
            /// <summary>
            /// Dropdown declared after the string _30590 and no items.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30588;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30596;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30594;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30602;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30600;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30606;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30604;
            
            /// <summary>
            /// HorizontalLayoutDefinition declared after three numeric edits, _30594, _30600 and
            /// _30604, each after its own string; a fourth edit, _30608, follows this layout.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30598;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30610;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30608;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30592;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30558;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30612;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30620;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30618;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30624;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30622;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after two numeric edits, _30618 and _30622, each
            /// led by its own string.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30616;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30614;
            
            /// <summary>
            /// Third CollapsiblePanelDefinition, declared after the vertical layout _30614.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition _30454;
            
            /// <summary>
            /// UIDefinition._Tasks is a type nested in UIDefinition. This field and _30626 are the
            /// only two of that type, and each is declared directly after a
            /// CollapsiblePanelDefinition, _30454 and _30738.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.UIDefinition._Tasks _30056;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30634;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30632;
            
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _30638;
            
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30636;
            
            /// <summary>
            /// Second HorizontalLeftRightAlignLayoutDefinition, declared after the checkbox _30632
            /// and the horizontal layout _30636 that holds the button _30638 in its declared
            /// neighbourhood.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLeftRightAlignLayoutDefinition _30630;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30640;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30646;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30644;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30648;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30654;
            
            /// <summary>
            /// This is one of only two IxmeRa.Stdlib.Format fields in the class; the other is
            /// _30662. Each is declared between a FormattedStringDefinition and a
            /// DropdownDefinition.Item.
            /// </summary>
            internal IxmeRa.Stdlib.Format _30656;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30652;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30660;
            
            internal IxmeRa.Stdlib.Format _30662;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30658;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30664;
            
            /// <summary>
            /// Dropdown declared after the two items _30652 and _30658 and the trailing string
            /// _30664.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30650;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30670;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30668;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30666;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the vertical layout _30666, which follows
            /// the checkbox _30668 and its string _30670.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30642;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30672;
            
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _30678;
            
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalRightAlignLayoutDefinition _30676;
            
            /// <summary>
            /// VerticalLayoutDefinition declared after the button _30678 and the right-align layout
            /// _30676.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30674;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30680;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30682;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30690;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30688;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30694;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30692;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30698;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30696;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30700;
            
            /// <summary>
            /// Dropdown with three string-led items, _30688, _30692 and _30696, and a trailing
            /// string _30700.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30686;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30706;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30704;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30708;
            
            /// <summary>
            /// Dropdown with one string-led item, _30704, and a trailing string _30708.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30702;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30710;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30718;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30716;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30722;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30720;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30724;
            
            /// <summary>
            /// Dropdown with two string-led items, _30716 and _30720, and a trailing string _30724.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30714;
            
            /// <summary>
            /// _30728 and _30730 are bare Item fields with no string before either; the single
            /// string _30732 follows them before the dropdown _30726.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30728;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30730;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30732;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30726;
            
            /// <summary>
            /// HorizontalLayoutDefinition declared after the dropdowns _30702, _30714 and _30726,
            /// with the separator _30710 among them.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30712;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30736;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30734;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30684;
            
            /// <summary>
            /// Fourth CollapsiblePanelDefinition, declared after the vertical layout _30684.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition _30628;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30746;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30744;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30750;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30748;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30752;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30742;
            
            /// <summary>
            /// Dropdown with neither items nor a string field before it, declared between the
            /// dropdown _30742 and the string _30760; _30764 further down is also declared with no
            /// item or string field right before it.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30756;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30760;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30758;
            
            /// <summary>
            /// HorizontalLayoutDefinition after the dropdowns _30742, _30756 and _30758; _30762
            /// below follows two dropdowns, _30764 and _30766, in the same way.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30754;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30764;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30768;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30766;
            
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30762;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30770;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30776;
            
            /// <summary>
            /// Numeric edit declared after its string _30776 and before the string _30780 of the
            /// dropdown _30778.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30774;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30780;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30778;
            
            internal IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition _30772;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30788;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30786;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30792;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30790;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30796;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30794;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30800;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30798;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30802;
            
            /// <summary>
            /// Dropdown after four string-led items, _30786 through _30798, and a trailing string
            /// _30802.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30784;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30782;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30740;
            
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _30804;
            
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _30806;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30814;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30812;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30818;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item _30816;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30820;
            
            /// <summary>
            /// Dropdown with two string-led items, _30812 and _30816, and a trailing string _30820.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30810;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30824;
            
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _30822;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30830;
            
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _30828;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30826;
            
            internal IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition _30808;
            
            /// <summary>
            /// Fifth and last CollapsiblePanelDefinition, declared after the vertical layout
            /// _30808.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition _30738;
            
            /// <summary>
            /// Second UIDefinition._Tasks field, declared after the last panel _30738.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.UIDefinition._Tasks _30626;
            
            /// <summary>
            /// The single UIDefinition field and the last field of the definition series; its
            /// nested type _Tasks supplies the fields _30056 and _30626.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.UIDefinition _30002;
            
            /// <summary>
            /// From here on, the fields are binding expressions from IxmeRa.Stdlib and elements
            /// from UI.Windows.Elements, Layouts and Panels. These are different types from the
            /// definition fields above, and the compiler rejects assigning one family to the other.
            /// </summary>
            internal IxmeRa.Stdlib.ValueExpression _30841;
            
            /// <summary>
            /// The second series opens with three ValueExpression fields, _30841, _30838 and
            /// _30835, declared before any element field.
            /// </summary>
            internal IxmeRa.Stdlib.ValueExpression _30838;
            
            internal IxmeRa.Stdlib.ValueExpression _30835;
            
            /// <summary>
            /// First of many PropertyExpression fields. These are Stdlib expression objects held
            /// per builder instance, unlike the private static PropertyInfo fields at the end of
            /// the class, which are System.Reflection metadata shared by every instance.
            /// </summary>
            internal IxmeRa.Stdlib.PropertyExpression _30848;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30856;
            
            /// <summary>
            /// ButtonMenuItemDefinition is a type nested in ButtonDefinition, yet it is declared
            /// here in the second series. _30854 and _30865 are the only fields of this type, and
            /// each follows its own FormattedStringDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition _30854;
            
            /// <summary>
            /// First of six MethodExpression fields (_30859, _30870, _31071, _31262, _31823,
            /// _31873); the static section likewise declares six MethodInfo fields.
            /// </summary>
            internal IxmeRa.Stdlib.MethodExpression _30859;
            
            /// <summary>
            /// ButtonMenuItem is a type nested in ButtonElement. This field and _30863 are the only
            /// two of that type, matching the two ButtonMenuItemDefinition fields in number.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem _30852;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30867;
            
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition _30865;
            
            internal IxmeRa.Stdlib.MethodExpression _30870;
            
            internal IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem _30863;
            
            /// <summary>
            /// The only SeparatorMenuItemDefinition. Unlike the two ButtonMenuItemDefinition fields
            /// it has no FormattedStringDefinition declared before it, and _30874 is the only
            /// SeparatorMenuItem.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.SeparatorMenuItemDefinition _30876;
            
            internal IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem _30874;
            
            internal IxmeRa.Stdlib.FormattedStringDefinition _30882;
            
            /// <summary>
            /// The only CheckMenuItemDefinition, declared after its string _30882. Two
            /// PropertyExpression fields, _30885 and _30890, come between it and the only
            /// CheckMenuItem, _30878.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.CheckMenuItemDefinition _30880;
            
            internal IxmeRa.Stdlib.PropertyExpression _30885;
            
            internal IxmeRa.Stdlib.PropertyExpression _30890;
            
            internal IxmeRa.UI.Windows.Elements.ButtonElement.CheckMenuItem _30878;
            
            /// <summary>
            /// First of five ButtonElement fields, declared after all four menu item fields whose
            /// types are nested in ButtonElement: _30852, _30863, _30874 and _30878.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.ButtonElement _30845;
            
            /// <summary>
            /// First of twelve HorizontalLayoutElement fields, declared after the ButtonElement
            /// _30845 and every field from _30841 on.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _30843;
            
            internal IxmeRa.Stdlib.PropertyExpression _30900;
            
            internal IxmeRa.Stdlib.ValueExpression _30905;
            
            /// <summary>
            /// Declared right after a PropertyExpression and a ValueExpression. The same property,
            /// value, binary order recurs three times further down: _31498, _31503 and _31495, then
            /// _31509, _31514 and _31506, then _31520, _31525 and _31517.
            /// </summary>
            internal IxmeRa.Stdlib.BinaryOperatorExpression _30897;
            
            internal IxmeRa.Stdlib.PropertyExpression _30910;
            
            /// <summary>
            /// First of three DynamicMemberExpression fields (_30918, _31043, _31805), each
            /// declared directly before a PropertyExpression field.
            /// </summary>
            internal IxmeRa.Stdlib.DynamicMemberExpression _30918;
            
            internal IxmeRa.Stdlib.PropertyExpression _30915;
            
            internal IxmeRa.Stdlib.PropertyExpression _30923;
            
            /// <summary>
            /// First of eight VariableDropdownElement fields, declared after four expression fields
            /// in a row, _30910 through _30923.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _30907;
            
            internal IxmeRa.Stdlib.PropertyExpression _30930;
            
            internal IxmeRa.Stdlib.ValueExpression _30938;
            
            /// <summary>
            /// First of four FieldExpression fields (_30935, _30980, _31012, _31032), each declared
            /// directly after a ValueExpression; the static section holds two FieldInfo fields.
            /// </summary>
            internal IxmeRa.Stdlib.FieldExpression _30935;
            
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _30927;
            
            internal IxmeRa.Stdlib.PropertyExpression _30945;
            
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _30942;
            
            /// <summary>
            /// First of thirty-seven VerticalLayoutElement fields, declared after the
            /// VariableDropdownElement fields _30907, _30927 and _30942.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _30894;
            
            internal IxmeRa.Stdlib.ValueExpression _30955;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _30952;
            
            internal IxmeRa.Stdlib.ValueExpression _30963;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _30960;
            
            internal IxmeRa.Stdlib.PropertyExpression _30968;
            
            /// <summary>
            /// The only VariablesListElement, declared after a run of two ValueExpression and
            /// BinaryOperatorExpression pairs and the PropertyExpression _30968.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.VariablesListElement _30965;
            
            internal IxmeRa.Stdlib.PropertyExpression _30975;
            
            internal IxmeRa.Stdlib.ValueExpression _30983;
            
            internal IxmeRa.Stdlib.FieldExpression _30980;
            
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _30972;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _30957;
            
            internal IxmeRa.Stdlib.ValueExpression _30993;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _30990;
            
            internal IxmeRa.Stdlib.PropertyExpression _30998;
            
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _30995;
            
            internal IxmeRa.Stdlib.PropertyExpression _31005;
            
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _31002;
            
            internal IxmeRa.Stdlib.ValueExpression _31015;
            
            internal IxmeRa.Stdlib.FieldExpression _31012;
            
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _31009;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _30987;
            
            /// <summary>
            /// VerticalLayoutElement declared directly after another vertical layout element,
            /// _30987; the two types are the same, so either field accepts the other's value.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _30949;
            
            internal IxmeRa.Stdlib.PropertyExpression _31022;
            
            internal IxmeRa.Stdlib.PropertyExpression _31027;
            
            internal IxmeRa.Stdlib.ValueExpression _31035;
            
            internal IxmeRa.Stdlib.FieldExpression _31032;
            
            internal IxmeRa.UI.Windows.Elements.VariableDropdownElement _31019;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31017;
            
            /// <summary>
            /// The only FixedPanelElement, declared after the vertical layout _31017 and before the
            /// DynamicMemberExpression _31043.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.FixedPanelElement _30832;
            
            internal IxmeRa.Stdlib.DynamicMemberExpression _31043;
            
            internal IxmeRa.Stdlib.PropertyExpression _31040;
            
            internal IxmeRa.Stdlib.PropertyExpression _31054;
            
            /// <summary>
            /// First CheckBoxElement, declared after the PropertyExpression _31054.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31051;
            
            internal IxmeRa.Stdlib.PropertyExpression _31066;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31063;
            
            internal IxmeRa.Stdlib.MethodExpression _31071;
            
            /// <summary>
            /// Four of the five ButtonElement fields, namely _31060, _31259, _31820 and _31870, are
            /// each declared directly after a MethodExpression; this one follows _31071, which
            /// itself follows the PropertyExpression _31066 and the BinaryOperatorExpression
            /// _31063.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.ButtonElement _31060;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31058;
            
            /// <summary>
            /// First of two HorizontalLeftRightAlignLayoutElement fields, declared after the
            /// horizontal layout _31058.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement _31049;
            
            internal IxmeRa.Stdlib.PropertyExpression _31081;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31078;
            
            internal IxmeRa.Stdlib.PropertyExpression _31088;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31085;
            
            internal IxmeRa.Stdlib.PropertyExpression _31095;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31092;
            
            internal IxmeRa.Stdlib.PropertyExpression _31104;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31101;
            
            internal IxmeRa.Stdlib.PropertyExpression _31111;
            
            /// <summary>
            /// First of fourteen EditNumericElement fields, declared after the PropertyExpression
            /// _31111.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31108;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31099;
            
            /// <summary>
            /// First of four BreakElement fields (_31115, _31138, _31186, _31209); none is declared
            /// directly after an expression field.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.BreakElement _31115;
            
            internal IxmeRa.Stdlib.PropertyExpression _31120;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31117;
            
            internal IxmeRa.Stdlib.PropertyExpression _31127;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31124;
            
            internal IxmeRa.Stdlib.PropertyExpression _31134;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31131;
            
            internal IxmeRa.UI.Windows.Elements.BreakElement _31138;
            
            internal IxmeRa.Stdlib.PropertyExpression _31143;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31140;
            
            internal IxmeRa.Stdlib.PropertyExpression _31150;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31147;
            
            /// <summary>
            /// First of two ColumnLayoutElement fields, declared after the checkbox _31147 and its
            /// PropertyExpression _31150.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.ColumnLayoutElement _31075;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31154;
            
            /// <summary>
            /// CheckBoxElement declared right after the separator _31154 with no expression field
            /// before it; _31291 further down is likewise declared directly after another element,
            /// the dropdown _31284.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31156;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31161;
            
            internal IxmeRa.Stdlib.PropertyExpression _31166;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31163;
            
            internal IxmeRa.Stdlib.PropertyExpression _31175;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31172;
            
            internal IxmeRa.Stdlib.PropertyExpression _31182;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31179;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31170;
            
            internal IxmeRa.UI.Windows.Elements.BreakElement _31186;
            
            internal IxmeRa.Stdlib.PropertyExpression _31191;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31188;
            
            internal IxmeRa.Stdlib.PropertyExpression _31198;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31195;
            
            internal IxmeRa.Stdlib.PropertyExpression _31205;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31202;
            
            internal IxmeRa.UI.Windows.Elements.BreakElement _31209;
            
            internal IxmeRa.Stdlib.PropertyExpression _31214;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31211;
            
            internal IxmeRa.Stdlib.PropertyExpression _31221;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31218;
            
            internal IxmeRa.Stdlib.PropertyExpression _31228;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31225;
            
            /// <summary>
            /// Second and last ColumnLayoutElement, declared after the checkbox _31225.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.ColumnLayoutElement _31158;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31232;
            
            internal IxmeRa.Stdlib.PropertyExpression _31239;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31236;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31246;
            
            internal IxmeRa.Stdlib.PropertyExpression _31249;
            
            /// <summary>
            /// First DropdownElement, declared after the BinaryOperatorExpression _31246 and the
            /// PropertyExpression _31249.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31243;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31234;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31253;
            
            internal IxmeRa.Stdlib.MethodExpression _31262;
            
            internal IxmeRa.UI.Windows.Elements.ButtonElement _31259;
            
            /// <summary>
            /// First of two HorizontalRightAlignLayoutElement fields, declared after the
            /// ButtonElement _31259.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement _31257;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31255;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31047;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31266;
            
            internal IxmeRa.Stdlib.PropertyExpression _31271;
            
            internal IxmeRa.Stdlib.PropertyExpression _31278;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31275;
            
            internal IxmeRa.Stdlib.PropertyExpression _31287;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31284;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31291;
            
            internal IxmeRa.Stdlib.PropertyExpression _31296;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31293;
            
            internal IxmeRa.Stdlib.PropertyExpression _31303;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31300;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31282;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31307;
            
            internal IxmeRa.Stdlib.PropertyExpression _31312;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31309;
            
            internal IxmeRa.Stdlib.PropertyExpression _31321;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31318;
            
            internal IxmeRa.Stdlib.PropertyExpression _31330;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31327;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31334;
            
            internal IxmeRa.Stdlib.ValueExpression _31342;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31339;
            
            internal IxmeRa.Stdlib.PropertyExpression _31345;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31336;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31349;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31325;
            
            internal IxmeRa.Stdlib.PropertyExpression _31354;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31351;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31316;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31358;
            
            internal IxmeRa.Stdlib.PropertyExpression _31363;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31360;
            
            internal IxmeRa.Stdlib.PropertyExpression _31372;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31369;
            
            internal IxmeRa.Stdlib.PropertyExpression _31381;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31378;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31385;
            
            internal IxmeRa.Stdlib.ValueExpression _31393;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31390;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31387;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31376;
            
            internal IxmeRa.Stdlib.ValueExpression _31401;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31398;
            
            /// <summary>
            /// One of two SeparatorElement fields, with _31686, declared right after a
            /// ValueExpression and BinaryOperatorExpression pair; every other separator element
            /// follows an element or layout field.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31395;
            
            internal IxmeRa.Stdlib.ValueExpression _31415;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31412;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31409;
            
            /// <summary>
            /// First of two UnaryOperatorExpression fields, declared after the ValueExpression
            /// _31415 and the BinaryOperatorExpression fields _31412 and _31409. The other, _31739,
            /// is declared between the PropertyExpression _31742 and the BinaryOperatorExpression
            /// _31731.
            /// </summary>
            internal IxmeRa.Stdlib.UnaryOperatorExpression _31406;
            
            internal IxmeRa.Stdlib.PropertyExpression _31418;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31403;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31367;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31424;
            
            internal IxmeRa.Stdlib.PropertyExpression _31429;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31426;
            
            internal IxmeRa.Stdlib.PropertyExpression _31436;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31433;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31422;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31268;
            
            /// <summary>
            /// First of five CollapsiblePanelElement fields, declared after the vertical layout
            /// _31268.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement _31037;
            
            internal IxmeRa.Stdlib.PropertyExpression _31443;
            
            internal IxmeRa.Stdlib.PropertyExpression _31450;
            
            internal IxmeRa.Stdlib.PropertyExpression _31457;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31454;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31447;
            
            internal IxmeRa.Stdlib.PropertyExpression _31466;
            
            internal IxmeRa.Stdlib.PropertyExpression _31471;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31463;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31461;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31475;
            
            internal IxmeRa.Stdlib.PropertyExpression _31482;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31479;
            
            internal IxmeRa.Stdlib.PropertyExpression _31498;
            
            internal IxmeRa.Stdlib.ValueExpression _31503;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31495;
            
            internal IxmeRa.Stdlib.PropertyExpression _31509;
            
            internal IxmeRa.Stdlib.ValueExpression _31514;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31506;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31492;
            
            internal IxmeRa.Stdlib.PropertyExpression _31520;
            
            internal IxmeRa.Stdlib.ValueExpression _31525;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31517;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31489;
            
            internal IxmeRa.Stdlib.PropertyExpression _31528;
            
            /// <summary>
            /// Twelve expression fields are declared in a row, _31498 through _31528, before this
            /// CheckBoxElement.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31486;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31477;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31532;
            
            internal IxmeRa.Stdlib.PropertyExpression _31539;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31536;
            
            internal IxmeRa.Stdlib.PropertyExpression _31546;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31543;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31534;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31550;
            
            internal IxmeRa.Stdlib.PropertyExpression _31555;
            
            internal IxmeRa.Stdlib.PropertyExpression _31562;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31559;
            
            internal IxmeRa.Stdlib.PropertyExpression _31569;
            
            internal IxmeRa.Stdlib.PropertyExpression _31574;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31566;
            
            internal IxmeRa.Stdlib.PropertyExpression _31583;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31580;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31578;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31552;
            
            /// <summary>
            /// Second CollapsiblePanelElement, declared after the vertical layout _31552.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement _31440;
            
            internal IxmeRa.Stdlib.PropertyExpression _31592;
            
            internal IxmeRa.Stdlib.PropertyExpression _31599;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31596;
            
            internal IxmeRa.Stdlib.ValueExpression _31611;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31608;
            
            internal IxmeRa.Stdlib.PropertyExpression _31614;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31605;
            
            /// <summary>
            /// DropdownElement with no expression field directly before it; it follows the
            /// DropdownElement _31605.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31618;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31603;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31620;
            
            internal IxmeRa.Stdlib.PropertyExpression _31627;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31624;
            
            internal IxmeRa.Stdlib.PropertyExpression _31634;
            
            internal IxmeRa.Stdlib.PropertyExpression _31639;
            
            internal IxmeRa.Stdlib.PropertyExpression _31644;
            
            /// <summary>
            /// Declared after three PropertyExpression fields in a row, _31634, _31639 and _31644;
            /// _32008 also follows three, and _31941 follows four.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31631;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31622;
            
            internal IxmeRa.Stdlib.ValueExpression _31656;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31653;
            
            /// <summary>
            /// Three DropdownElement fields, _31650, _31658 and _31666, are each declared after a
            /// ValueExpression and BinaryOperatorExpression pair; _31676 then follows with no
            /// expression field before it.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31650;
            
            internal IxmeRa.Stdlib.ValueExpression _31664;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31661;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31658;
            
            internal IxmeRa.Stdlib.ValueExpression _31672;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31669;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31666;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31676;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31674;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31648;
            
            internal IxmeRa.Stdlib.ValueExpression _31684;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31681;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31686;
            
            internal IxmeRa.Stdlib.PropertyExpression _31691;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31688;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31678;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31589;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31695;
            
            internal IxmeRa.Stdlib.ValueExpression _31703;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31700;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31697;
            
            internal IxmeRa.Stdlib.PropertyExpression _31710;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31707;
            
            internal IxmeRa.Stdlib.PropertyExpression _31717;
            
            internal IxmeRa.Stdlib.PropertyExpression _31722;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31714;
            
            internal IxmeRa.Stdlib.PropertyExpression _31734;
            
            internal IxmeRa.Stdlib.PropertyExpression _31742;
            
            internal IxmeRa.Stdlib.UnaryOperatorExpression _31739;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31731;
            
            internal IxmeRa.Stdlib.PropertyExpression _31747;
            
            /// <summary>
            /// EditNumericElement declared after the property, unary and binary run from _31734 to
            /// _31731 and the PropertyExpression _31747.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31728;
            
            internal IxmeRa.Stdlib.PropertyExpression _31756;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31753;
            
            internal IxmeRa.Stdlib.PropertyExpression _31763;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31760;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31751;
            
            internal IxmeRa.Stdlib.PropertyExpression _31770;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31767;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31726;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31705;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31774;
            
            internal IxmeRa.Stdlib.PropertyExpression _31779;
            
            internal IxmeRa.Stdlib.PropertyExpression _31788;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31785;
            
            internal IxmeRa.Stdlib.PropertyExpression _31795;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _31792;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31783;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31776;
            
            /// <summary>
            /// Third CollapsiblePanelElement, declared after the vertical layout _31776.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement _31587;
            
            internal IxmeRa.Stdlib.DynamicMemberExpression _31805;
            
            internal IxmeRa.Stdlib.PropertyExpression _31802;
            
            internal IxmeRa.Stdlib.PropertyExpression _31814;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31811;
            
            internal IxmeRa.Stdlib.MethodExpression _31823;
            
            internal IxmeRa.UI.Windows.Elements.ButtonElement _31820;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31818;
            
            /// <summary>
            /// Second HorizontalLeftRightAlignLayoutElement, declared after the horizontal layout
            /// _31818 and the ButtonElement _31820 before it.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement _31809;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31827;
            
            internal IxmeRa.Stdlib.PropertyExpression _31835;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31832;
            
            internal IxmeRa.Stdlib.PropertyExpression _31842;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31839;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31846;
            
            internal IxmeRa.Stdlib.PropertyExpression _31851;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31848;
            
            internal IxmeRa.Stdlib.PropertyExpression _31860;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31857;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31855;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31829;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31864;
            
            internal IxmeRa.Stdlib.MethodExpression _31873;
            
            internal IxmeRa.UI.Windows.Elements.ButtonElement _31870;
            
            /// <summary>
            /// Second HorizontalRightAlignLayoutElement, declared after the ButtonElement _31870
            /// and its MethodExpression _31873.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement _31868;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31866;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31877;
            
            internal IxmeRa.Stdlib.PropertyExpression _31882;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31879;
            
            internal IxmeRa.Stdlib.PropertyExpression _31891;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31888;
            
            internal IxmeRa.Stdlib.PropertyExpression _31898;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31895;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31902;
            
            internal IxmeRa.Stdlib.PropertyExpression _31909;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31906;
            
            internal IxmeRa.Stdlib.PropertyExpression _31916;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31913;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31904;
            
            internal IxmeRa.Stdlib.PropertyExpression _31923;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _31920;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31886;
            
            /// <summary>
            /// Fourth CollapsiblePanelElement, declared after the vertical layout _31886.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement _31799;
            
            internal IxmeRa.Stdlib.PropertyExpression _31930;
            
            internal IxmeRa.Stdlib.PropertyExpression _31937;
            
            internal IxmeRa.Stdlib.PropertyExpression _31944;
            
            internal IxmeRa.Stdlib.PropertyExpression _31949;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31941;
            
            internal IxmeRa.Stdlib.ValueExpression _31959;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31956;
            
            internal IxmeRa.Stdlib.PropertyExpression _31964;
            
            internal IxmeRa.Stdlib.PropertyExpression _31969;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31961;
            
            internal IxmeRa.Stdlib.PropertyExpression _31976;
            
            internal IxmeRa.Stdlib.PropertyExpression _31981;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31973;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31953;
            
            internal IxmeRa.Stdlib.ValueExpression _31991;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _31988;
            
            /// <summary>
            /// _31993 directly follows the ValueExpression and BinaryOperatorExpression pair _31991
            /// and _31988, while _31995 right after it has no expression field in front.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31993;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _31995;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31985;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _31997;
            
            internal IxmeRa.Stdlib.PropertyExpression _32004;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _32001;
            
            internal IxmeRa.Stdlib.PropertyExpression _32011;
            
            internal IxmeRa.Stdlib.PropertyExpression _32014;
            
            internal IxmeRa.Stdlib.PropertyExpression _32019;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _32008;
            
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _31999;
            
            internal IxmeRa.Stdlib.PropertyExpression _32028;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _32025;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _32023;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _31934;
            
            internal IxmeRa.UI.Windows.Elements.SeparatorElement _32032;
            
            internal IxmeRa.Stdlib.ValueExpression _32040;
            
            internal IxmeRa.Stdlib.BinaryOperatorExpression _32037;
            
            internal IxmeRa.Stdlib.PropertyExpression _32043;
            
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement _32034;
            
            internal IxmeRa.Stdlib.PropertyExpression _32052;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _32049;
            
            internal IxmeRa.Stdlib.PropertyExpression _32059;
            
            internal IxmeRa.Stdlib.PropertyExpression _32064;
            
            internal IxmeRa.UI.Windows.Elements.DropdownElement _32056;
            
            internal IxmeRa.Stdlib.PropertyExpression _32073;
            
            internal IxmeRa.UI.Windows.Elements.EditNumericElement _32070;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _32068;
            
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _32047;
            
            /// <summary>
            /// Fifth and last CollapsiblePanelElement, declared after the vertical layout _31934
            /// and the nested layouts _32023, _32068 and _32047 around it.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement _31927;
            
            /// <summary>
            /// The single UIContainer field and the last instance field; it is held per builder and
            /// keeps its default until assigned.
            /// </summary>
            internal IxmeRa.UI.Windows.UIContainer _30000;

            /// <summary>
            /// Start of the private static reflection fields: 129 in all, of which six are
            /// MethodInfo, two are FieldInfo and the rest are PropertyInfo. Being static, each
            /// holds one value shared by every ComparePairsAnalysisControllerUIBuilder instance;
            /// being private, only code of this class, in any of its partial parts, can reach them.
            /// </summary>
            private static System.Reflection.PropertyInfo _30850;

            /// <summary>
            /// First MethodInfo field. A MethodInfo only describes a method; calling it through
            /// Invoke needs a target object for an instance method and an argument array matching
            /// the method's parameters.
            /// </summary>
            private static System.Reflection.MethodInfo _30861;

            private static System.Reflection.MethodInfo _30872;

            /// <summary>
            /// A PropertyInfo describes a property; reading through GetValue on an instance
            /// property needs a non-null target, while for a static property the target is ignored.
            /// </summary>
            private static System.Reflection.PropertyInfo _30887;

            private static System.Reflection.PropertyInfo _30892;

            private static System.Reflection.PropertyInfo _30902;

            private static System.Reflection.PropertyInfo _30912;

            private static System.Reflection.PropertyInfo _30920;

            private static System.Reflection.PropertyInfo _30925;

            private static System.Reflection.PropertyInfo _30932;

            /// <summary>
            /// First of the two FieldInfo fields, the other being _30985; the class's four
            /// FieldExpression fields outnumber them.
            /// </summary>
            private static System.Reflection.FieldInfo _30940;

            private static System.Reflection.PropertyInfo _30947;

            private static System.Reflection.PropertyInfo _30970;

            private static System.Reflection.PropertyInfo _30977;

            private static System.Reflection.FieldInfo _30985;

            private static System.Reflection.PropertyInfo _31000;

            private static System.Reflection.PropertyInfo _31007;

            private static System.Reflection.PropertyInfo _31024;

            private static System.Reflection.PropertyInfo _31029;

            private static System.Reflection.PropertyInfo _31045;

            private static System.Reflection.PropertyInfo _31056;

            private static System.Reflection.PropertyInfo _31068;

            /// <summary>
            /// Third MethodInfo field, declared between the PropertyInfo fields _31068 and _31083.
            /// </summary>
            private static System.Reflection.MethodInfo _31073;

            private static System.Reflection.PropertyInfo _31083;

            private static System.Reflection.PropertyInfo _31090;

            private static System.Reflection.PropertyInfo _31097;

            private static System.Reflection.PropertyInfo _31106;

            private static System.Reflection.PropertyInfo _31113;

            private static System.Reflection.PropertyInfo _31122;

            private static System.Reflection.PropertyInfo _31129;

            private static System.Reflection.PropertyInfo _31136;

            private static System.Reflection.PropertyInfo _31145;

            private static System.Reflection.PropertyInfo _31152;

            private static System.Reflection.PropertyInfo _31168;

            private static System.Reflection.PropertyInfo _31177;

            private static System.Reflection.PropertyInfo _31184;

            private static System.Reflection.PropertyInfo _31193;

            private static System.Reflection.PropertyInfo _31200;

            private static System.Reflection.PropertyInfo _31207;

            private static System.Reflection.PropertyInfo _31216;

            private static System.Reflection.PropertyInfo _31223;

            private static System.Reflection.PropertyInfo _31230;

            private static System.Reflection.PropertyInfo _31241;

            private static System.Reflection.PropertyInfo _31251;

            /// <summary>
            /// Fourth MethodInfo field, declared between the PropertyInfo fields _31251 and _31273.
            /// </summary>
            private static System.Reflection.MethodInfo _31264;

            private static System.Reflection.PropertyInfo _31273;

            private static System.Reflection.PropertyInfo _31280;

            private static System.Reflection.PropertyInfo _31289;

            private static System.Reflection.PropertyInfo _31298;

            private static System.Reflection.PropertyInfo _31305;

            private static System.Reflection.PropertyInfo _31314;

            private static System.Reflection.PropertyInfo _31323;

            private static System.Reflection.PropertyInfo _31332;

            private static System.Reflection.PropertyInfo _31347;

            private static System.Reflection.PropertyInfo _31356;

            private static System.Reflection.PropertyInfo _31365;

            private static System.Reflection.PropertyInfo _31374;

            private static System.Reflection.PropertyInfo _31383;

            private static System.Reflection.PropertyInfo _31420;

            private static System.Reflection.PropertyInfo _31431;

            private static System.Reflection.PropertyInfo _31438;

            private static System.Reflection.PropertyInfo _31445;

            private static System.Reflection.PropertyInfo _31452;

            private static System.Reflection.PropertyInfo _31459;

            private static System.Reflection.PropertyInfo _31468;

            private static System.Reflection.PropertyInfo _31473;

            private static System.Reflection.PropertyInfo _31484;

            private static System.Reflection.PropertyInfo _31500;

            private static System.Reflection.PropertyInfo _31511;

            private static System.Reflection.PropertyInfo _31522;

            private static System.Reflection.PropertyInfo _31530;

            private static System.Reflection.PropertyInfo _31541;

            private static System.Reflection.PropertyInfo _31548;

            private static System.Reflection.PropertyInfo _31557;

            private static System.Reflection.PropertyInfo _31564;

            private static System.Reflection.PropertyInfo _31571;

            private static System.Reflection.PropertyInfo _31576;

            private static System.Reflection.PropertyInfo _31585;

            private static System.Reflection.PropertyInfo _31594;

            private static System.Reflection.PropertyInfo _31601;

            private static System.Reflection.PropertyInfo _31616;

            private static System.Reflection.PropertyInfo _31629;

            private static System.Reflection.PropertyInfo _31636;

            private static System.Reflection.PropertyInfo _31641;

            private static System.Reflection.PropertyInfo _31646;

            private static System.Reflection.PropertyInfo _31693;

            private static System.Reflection.PropertyInfo _31712;

            private static System.Reflection.PropertyInfo _31719;

            private static System.Reflection.PropertyInfo _31724;

            private static System.Reflection.PropertyInfo _31736;

            private static System.Reflection.PropertyInfo _31744;

            private static System.Reflection.PropertyInfo _31749;

            private static System.Reflection.PropertyInfo _31758;

            private static System.Reflection.PropertyInfo _31765;

            private static System.Reflection.PropertyInfo _31772;

            private static System.Reflection.PropertyInfo _31781;

            private static System.Reflection.PropertyInfo _31790;

            private static System.Reflection.PropertyInfo _31797;

            private static System.Reflection.PropertyInfo _31807;

            private static System.Reflection.PropertyInfo _31816;

            /// <summary>
            /// Fifth MethodInfo field; _31875 further down is the sixth and last.
            /// </summary>
            private static System.Reflection.MethodInfo _31825;

            private static System.Reflection.PropertyInfo _31837;

            private static System.Reflection.PropertyInfo _31844;

            private static System.Reflection.PropertyInfo _31853;

            private static System.Reflection.PropertyInfo _31862;

            private static System.Reflection.MethodInfo _31875;

            private static System.Reflection.PropertyInfo _31884;

            private static System.Reflection.PropertyInfo _31893;

            private static System.Reflection.PropertyInfo _31900;

            private static System.Reflection.PropertyInfo _31911;

            private static System.Reflection.PropertyInfo _31918;

            private static System.Reflection.PropertyInfo _31925;

            private static System.Reflection.PropertyInfo _31932;

            private static System.Reflection.PropertyInfo _31939;

            private static System.Reflection.PropertyInfo _31946;

            private static System.Reflection.PropertyInfo _31951;

            private static System.Reflection.PropertyInfo _31966;

            private static System.Reflection.PropertyInfo _31971;

            private static System.Reflection.PropertyInfo _31978;

            private static System.Reflection.PropertyInfo _31983;

            private static System.Reflection.PropertyInfo _32006;

            private static System.Reflection.PropertyInfo _32016;

            private static System.Reflection.PropertyInfo _32021;

            private static System.Reflection.PropertyInfo _32030;

            private static System.Reflection.PropertyInfo _32045;

            private static System.Reflection.PropertyInfo _32054;

            private static System.Reflection.PropertyInfo _32061;

            private static System.Reflection.PropertyInfo _32066;

            /// <summary>
            /// Last static field. None of the static fields is readonly, so any member of the class
            /// may overwrite a stored reflection handle, and every other instance then reads the
            /// new value.
            /// </summary>
            private static System.Reflection.PropertyInfo _32075;
        }
    }
}
