/*
 * Declares the fields of a builder nested in Initialisation. Each builder instance holds its own
 * analysis and Addin references, a single UIContainer (_110000) and a single UIDefinition
 * (_110002), along with many definition objects from IxmeRa.UI.Windows.XML.Elements, element
 * objects from the Windows, Layouts and Panels namespaces, and Stdlib expression objects.
 * Reflection members are private static fields, so every builder instance shares one set of them.
 * Expression-bodied properties give some fields a second name. The pairing runs both ways: usually
 * the short name reads a numbered field, but for __139, __228, __467 and __474 the numbered name
 * reads the short field. No field is assigned here, so every reference starts as null by language
 * default.
 */
using IxmeRa.Analyses.ReferenceInterval;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
        {
            /// <summary>
            /// The static read-only properties from here through __488 each return the private
            /// static reflection field with the same number prefixed by 111; for example, __187
            /// reads _111187. They are getters, not copies, so each call returns whatever that
            /// field holds at that moment. While the field is unassigned, the getter returns null,
            /// the language default for a static reference field. None of them has a setter, so
            /// changing what they return means assigning the private field.
            /// </summary>
            private static System.Reflection.PropertyInfo __187 => _111187;
            /// <summary>
            /// Same rule as __187: returns _111196 on each call, or null while it is unassigned.
            /// </summary>
            private static System.Reflection.PropertyInfo __196 => _111196;
            private static System.Reflection.PropertyInfo __205 => _111205;
            private static System.Reflection.PropertyInfo __212 => _111212;
            private static System.Reflection.PropertyInfo __217 => _111217;
            /// <summary>
            /// __226 reads _111226. The number is shared with the instance PropertyExpression field
            /// __224 only by nearness; the two are separate members with separate storage.
            /// </summary>
            private static System.Reflection.PropertyInfo __226 => _111226;
            private static System.Reflection.PropertyInfo __237 => _111237;
            private static System.Reflection.PropertyInfo __252 => _111252;
            private static System.Reflection.PropertyInfo __269 => _111269;
            private static System.Reflection.PropertyInfo __276 => _111276;
            private static System.Reflection.PropertyInfo __291 => _111291;
            private static System.Reflection.PropertyInfo __307 => _111307;
            private static System.Reflection.PropertyInfo __323 => _111323;
            /// <summary>
            /// __357 reads _111357, the first of this group above 350. Like the rest, it is private
            /// and static, so it is visible only inside this builder class and is not tied to any
            /// instance.
            /// </summary>
            private static System.Reflection.PropertyInfo __357 => _111357;
            private static System.Reflection.PropertyInfo __370 => _111370;
            private static System.Reflection.PropertyInfo __377 => _111377;
            private static System.Reflection.PropertyInfo __382 => _111382;
            private static System.Reflection.PropertyInfo __387 => _111387;
            private static System.Reflection.PropertyInfo __409 => _111409;
            /// <summary>
            /// __434 is the only member of this getter group typed MethodInfo. It reads _111434,
            /// whose number sits two above the MethodExpression fields __432 and _111432.
            /// </summary>
            private static System.Reflection.MethodInfo __434 => _111434;
            private static System.Reflection.PropertyInfo __443 => _111443;
            private static System.Reflection.PropertyInfo __452 => _111452;
            private static System.Reflection.PropertyInfo __459 => _111459;
            private static System.Reflection.PropertyInfo __472 => _111472;
            private static System.Reflection.PropertyInfo __481 => _111481;
            /// <summary>
            /// __488 closes the group of twenty-six static getters that began at __187. The private
            /// fields they read are declared at the end of the class, from _111187 to _111488.
            /// </summary>
            private static System.Reflection.PropertyInfo __488 => _111488;
            /// <summary>
            /// __139 is the actual storage behind the property _111139. That property only returns
            /// this field, so the panel must be assigned through __139, and it can then be read
            /// through either name.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement __139;
            /// <summary>
            /// __142 returns the PropertyExpression field _111142 typed as its base Expression, so
            /// callers of __142 see only Expression members. It has no setter; writes must go to
            /// _111142.
            /// </summary>
            internal IxmeRa.Stdlib.Expression __142 => _111142;
            /// <summary>
            /// __146 returns the CheckBoxElement field _111146 typed as the general
            /// IxmeRa.UI.Windows.Element. It yields null until _111146 is assigned.
            /// </summary>
            internal IxmeRa.UI.Windows.Element __146 => _111146;
            /// <summary>
            /// __149 returns the PropertyExpression field _111149 typed as Expression. Like __142,
            /// it is a read-only view with no storage of its own.
            /// </summary>
            internal IxmeRa.Stdlib.Expression __149 => _111149;
            /// <summary>
            /// __153 and _111153 are two separate VerticalLayoutElement fields with no link between
            /// them. Unlike the names joined by =&gt;, assigning one leaves the other unchanged, so
            /// code must use the one it means.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __153;
            /// <summary>
            /// __155 returns the DropdownElement field _111155 typed as Element.
            /// </summary>
            internal IxmeRa.UI.Windows.Element __155 => _111155;
            /// <summary>
            /// __162 returns the VerticalLayoutElement field _111162 typed as Element. It reads the
            /// same object as _111162 whenever that field is set.
            /// </summary>
            internal IxmeRa.UI.Windows.Element __162 => _111162;
            /// <summary>
            /// __176 returns the PropertyExpression field _111176 typed as Expression.
            /// </summary>
            internal IxmeRa.Stdlib.Expression __176 => _111176;
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __180;
            /// <summary>
            /// __182 and _111182 are distinct EditNumericElement fields. Neither forwards to the
            /// other, so each keeps its own reference.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __182;
            /// <summary>
            /// __185 has its own storage, separate from _111185. The static getter __187 declared
            /// above returns a PropertyInfo, not this expression.
            /// </summary>
            internal IxmeRa.Stdlib.PropertyExpression __185;
            internal IxmeRa.UI.Windows.Elements.SeparatorElement __189;
            internal IxmeRa.UI.Windows.Elements.CheckBoxElement __191;
            internal IxmeRa.Stdlib.PropertyExpression __194;
            /// <summary>
            /// __198 is a VerticalLayoutElement field of its own. It has no getter pair, and
            /// _111198 is a separate field of the same type.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __198;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __200;
            internal IxmeRa.Stdlib.PropertyExpression __203;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __207;
            internal IxmeRa.Stdlib.PropertyExpression __210;
            internal IxmeRa.Stdlib.PropertyExpression __215;
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __219;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __221;
            internal IxmeRa.Stdlib.PropertyExpression __224;
            /// <summary>
            /// __228 is the storage behind _111228. That property returns this field, so assigning
            /// __228 also changes what _111228 reports.
            /// </summary>
            internal IxmeRa.UI.Windows.Panels.CollapsiblePanelElement __228;
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __230;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __232;
            internal IxmeRa.Stdlib.PropertyExpression __235;
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __239;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __241;
            /// <summary>
            /// Several BinaryOperatorExpression fields in this block are declared directly before a
            /// ValueExpression field numbered three above them, such as __244 before __247 and
            /// __257 before __260. Each is an independent field; none is aliased.
            /// </summary>
            internal IxmeRa.Stdlib.BinaryOperatorExpression __244;
            internal IxmeRa.Stdlib.ValueExpression __247;
            internal IxmeRa.Stdlib.PropertyExpression __250;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __254;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __257;
            internal IxmeRa.Stdlib.ValueExpression __260;
            internal IxmeRa.UI.Windows.Elements.SeparatorElement __262;
            /// <summary>
            /// __264, like the other double-underscore element fields without =&gt;, is plain
            /// per-instance storage that starts as null.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __264;
            internal IxmeRa.Stdlib.PropertyExpression __267;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __271;
            internal IxmeRa.Stdlib.PropertyExpression __274;
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __278;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __280;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __283;
            internal IxmeRa.Stdlib.ValueExpression __286;
            internal IxmeRa.Stdlib.PropertyExpression __289;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __293;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __296;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __299;
            internal IxmeRa.Stdlib.ValueExpression __302;
            internal IxmeRa.Stdlib.PropertyExpression __305;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __309;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __312;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __315;
            internal IxmeRa.Stdlib.ValueExpression __318;
            internal IxmeRa.Stdlib.PropertyExpression __321;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __325;
            /// <summary>
            /// _328 (one underscore) and __328 (two) are different members. _328 is a read-only
            /// view of the CollapsiblePanelDefinition field _110328, typed as LayoutDefinition,
            /// while __328 is a BinaryOperatorExpression field. A third member, _111328, is another
            /// BinaryOperatorExpression field. Check the underscore count before editing or
            /// renaming any of them.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _328 => _110328;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __328;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __331;
            /// <summary>
            /// _334 returns the VerticalLayoutDefinition field _110334 as a LayoutDefinition. The
            /// __334 on the next line is an unrelated BinaryOperatorExpression field.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _334 => _110334;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __334;
            internal IxmeRa.Stdlib.ValueExpression __337;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __340;
            internal IxmeRa.Stdlib.ValueExpression __343;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __346;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __349;
            internal IxmeRa.Stdlib.ValueExpression __352;
            internal IxmeRa.Stdlib.PropertyExpression __355;
            /// <summary>
            /// _356 returns the VerticalLayoutDefinition _110356 as a LayoutDefinition. There is no
            /// __356 field; the nearby static __357 is a reflection getter.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _356 => _110356;
            /// <summary>
            /// _358 returns the EditNumericDefinition field _110358 under its own type, with no
            /// widening to a base type.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _358 => _110358;
            internal IxmeRa.UI.Windows.Elements.SeparatorElement __359;
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __361;
            /// <summary>
            /// _362 returns the SeparatorDefinition field _110362.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _362 => _110362;
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement __363;
            /// <summary>
            /// _364 returns the CheckBoxDefinition field _110364.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition _364 => _110364;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __365;
            /// <summary>
            /// _368 reads the VerticalLayoutDefinition _110368 as a LayoutDefinition, while __368
            /// on the next line is a PropertyExpression field with its own storage.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _368 => _110368;
            internal IxmeRa.Stdlib.PropertyExpression __368;
            /// <summary>
            /// _370 reads the instance field _110370, while __370 above is a static getter over the
            /// PropertyInfo _111370. They share a number but differ in prefix, type and owner: one
            /// belongs to an instance, the other to the class.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _370 => _110370;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __372;
            internal IxmeRa.Stdlib.PropertyExpression __375;
            internal IxmeRa.Stdlib.PropertyExpression __380;
            /// <summary>
            /// _382 returns the DropdownDefinition field _110382. The static __382 above reads a
            /// PropertyInfo instead.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _382 => _110382;
            internal IxmeRa.Stdlib.PropertyExpression __385;
            /// <summary>
            /// _386 returns the VerticalLayoutDefinition _110386 as a LayoutDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _386 => _110386;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _388 => _110388;
            internal IxmeRa.UI.Windows.Elements.DropdownElement __389;
            /// <summary>
            /// _392 returns the CollapsiblePanelDefinition field _110392 typed as LayoutDefinition,
            /// so callers see only LayoutDefinition members. The __392 below it is an unrelated
            /// BinaryOperatorExpression.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _392 => _110392;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __392;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _394 => _110394;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __395;
            /// <summary>
            /// _396 returns the DropdownDefinition field _110396.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _396 => _110396;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __398;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __401;
            internal IxmeRa.Stdlib.ValueExpression __404;
            internal IxmeRa.Stdlib.PropertyExpression __407;
            /// <summary>
            /// _408, _410 and _414 return _110408, _110410 and _110414 respectively. Layout
            /// definitions are widened to LayoutDefinition; numeric ones keep
            /// EditNumericDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _408 => _110408;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _410 => _110410;
            internal IxmeRa.UI.Windows.Elements.SeparatorElement __411;
            internal IxmeRa.UI.Windows.Layouts.VerticalLayoutElement __413;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _414 => _110414;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __416;
            /// <summary>
            /// _418 returns the SeparatorDefinition field _110418, and _420 returns the
            /// VerticalLayoutDefinition _110420 as a LayoutDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _418 => _110418;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __419;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _420 => _110420;
            /// <summary>
            /// _422 reads the DropdownDefinition _110422, while __422 on the next line is a
            /// BinaryOperatorExpression field; the names differ only in underscore count.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _422 => _110422;
            internal IxmeRa.Stdlib.BinaryOperatorExpression __422;
            /// <summary>
            /// __424 and _111424 are separate HorizontalLeftRightAlignLayoutElement fields.
            /// Assigning one does not touch the other.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement __424;
            internal IxmeRa.UI.Windows.Elements.ButtonElement __426;
            internal IxmeRa.Stdlib.ValueExpression __429;
            /// <summary>
            /// __432 is a MethodExpression with its own storage, separate from _111432. The static
            /// getter __434 reads the MethodInfo numbered two above it.
            /// </summary>
            internal IxmeRa.Stdlib.MethodExpression __432;
            internal IxmeRa.UI.Windows.Elements.ButtonElement __436;
            internal IxmeRa.UI.Windows.Elements.SeparatorElement __438;
            internal IxmeRa.Stdlib.PropertyExpression __441;
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement __445;
            /// <summary>
            /// _446 returns the VerticalLayoutDefinition _110446 as a LayoutDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _446 => _110446;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __447;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _448 => _110448;
            internal IxmeRa.Stdlib.PropertyExpression __450;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __454;
            internal IxmeRa.Stdlib.PropertyExpression __457;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _460 => _110460;
            /// <summary>
            /// __467 is the storage behind _111467. That EditNumericElement property only returns
            /// this field.
            /// </summary>
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __467;
            internal IxmeRa.Stdlib.PropertyExpression __470;
            /// <summary>
            /// __474 is the storage behind _111474, which returns this HorizontalLayoutElement
            /// unchanged.
            /// </summary>
            internal IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement __474;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __476;
            internal IxmeRa.Stdlib.PropertyExpression __479;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _480 => _110480;
            internal IxmeRa.UI.Windows.Elements.EditNumericElement __483;
            internal IxmeRa.Stdlib.PropertyExpression __486;
            /// <summary>
            /// _492 returns the DropdownDefinition field _110492.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _492 => _110492;
            /// <summary>
            /// From _508 to _568, the single-underscore properties follow the same rule. Each
            /// returns the field named _110 plus its number. Layout definitions are typed as
            /// LayoutDefinition; separators, numerics, dropdowns and buttons keep their own
            /// definition types.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _508 => _110508;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _510 => _110510;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _512 => _110512;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _514 => _110514;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _518 => _110518;
            internal IxmeRa.UI.Windows.XML.Elements.DropdownDefinition _522 => _110522;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _530 => _110530;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _532 => _110532;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _534 => _110534;
            /// <summary>
            /// _536 and _538 each return a ButtonDefinition field, _110536 and _110538.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _536 => _110536;
            internal IxmeRa.UI.Windows.XML.Elements.ButtonDefinition _538 => _110538;
            internal IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition _540 => _110540;
            /// <summary>
            /// _542 returns the HorizontalLayoutDefinition _110542 widened to LayoutDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _542 => _110542;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _544 => _110544;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _548 => _110548;
            /// <summary>
            /// _558, _564 and _568 return EditNumericDefinition fields. _562 between them returns a
            /// HorizontalLayoutDefinition as a LayoutDefinition.
            /// </summary>
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _558 => _110558;
            internal IxmeRa.UI.Windows.XML.Elements.LayoutDefinition _562 => _110562;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _564 => _110564;
            internal IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition _568 => _110568;
            /// <summary>
            /// __919 returns the PropertyExpression field _110919 typed as Expression. The static
            /// PropertyInfo _110921 sits two numbers above that field.
            /// </summary>
            internal IxmeRa.Stdlib.Expression __919 => _110919;
            /// <summary>
            /// __946 returns the PropertyExpression field _110946 typed as Expression, and yields
            /// null until it is assigned.
            /// </summary>
            internal IxmeRa.Stdlib.Expression __946 => _110946;
            /// <summary>
            /// Holds the analysis of type ReferenceIntervalAnalysisController.Analysis for this
            /// builder instance. It is internal, but the class itself is private inside
            /// Initialisation, so only code within Initialisation can reach it.
            /// </summary>
            internal ReferenceIntervalAnalysisController.Analysis analysis;
            /// <summary>
            /// Holds the Addin this builder instance works with. Like every instance reference
            /// field here, it starts as null.
            /// </summary>
            internal Addin app;
            /// <summary>
            /// The run from here to _110002 holds definition types from the XML elements namespace.
            /// Within it, every CheckBoxDefinition and EditNumericDefinition field is declared
            /// right after a FormattedStringDefinition numbered two above it; for example, _110036
            /// comes before _110034.
            /// </summary>
            internal ButtonDefinition _110008;
            internal HorizontalLayoutDefinition _110006;
            internal FormattedStringDefinition _110014;
            /// <summary>
            /// _110012 is the only VariableDropdownDefinition field, and _110016 below is the only
            /// VariablesListDefinition field.
            /// </summary>
            internal VariableDropdownDefinition _110012;
            internal FormattedStringDefinition _110018;
            internal VariablesListDefinition _110016;
            /// <summary>
            /// The two column fields use nested types of GridDefinition, one text column and one
            /// checkbox column. They are declared ahead of the GridDefinition field _110020.
            /// </summary>
            internal GridDefinition.TextGridColumnDefinition _110022;
            internal GridDefinition.CheckboxGridColumnDefinition _110024;
            internal FormattedStringDefinition _110026;
            internal GridDefinition _110020;
            internal VerticalLayoutDefinition _110010;
            /// <summary>
            /// _110004 is the only FixedPanelDefinition field. Its element-side counterpart in type
            /// is the single FixedPanelElement _110614.
            /// </summary>
            internal FixedPanelDefinition _110004;
            internal FormattedStringDefinition _110036;
            internal CheckBoxDefinition _110034;
            internal SeparatorDefinition _110038;
            internal FormattedStringDefinition _110042;
            internal CheckBoxDefinition _110040;
            internal VerticalLayoutDefinition _110032;
            internal SeparatorDefinition _110044;
            internal FormattedStringDefinition _110050;
            internal CheckBoxDefinition _110048;
            internal FormattedStringDefinition _110058;
            /// <summary>
            /// Dropdown choices are held as DropdownDefinition.Item fields, each declared before
            /// the DropdownDefinition field that follows them in this listing.
            /// </summary>
            internal DropdownDefinition.Item _110056;
            internal FormattedStringDefinition _110062;
            internal DropdownDefinition.Item _110060;
            internal FormattedStringDefinition _110066;
            internal DropdownDefinition.Item _110064;
            internal FormattedStringDefinition _110068;
            internal DropdownDefinition _110054;
            internal FormattedStringDefinition _110072;
            internal CheckBoxDefinition _110070;
            internal VerticalLayoutDefinition _110052;
            internal SeparatorDefinition _110074;
            internal FormattedStringDefinition _110078;
            internal CheckBoxDefinition _110076;
            internal FormattedStringDefinition _110086;
            internal DropdownDefinition.Item _110084;
            internal FormattedStringDefinition _110090;
            internal DropdownDefinition.Item _110088;
            internal FormattedStringDefinition _110092;
            internal DropdownDefinition _110082;
            /// <summary>
            /// These three Item fields, _110098 to _110102, are the only dropdown items in this run
            /// not declared directly after a FormattedStringDefinition.
            /// </summary>
            internal DropdownDefinition.Item _110098;
            internal DropdownDefinition.Item _110100;
            internal DropdownDefinition.Item _110102;
            internal FormattedStringDefinition _110104;
            internal DropdownDefinition _110096;
            internal SeparatorDefinition _110106;
            internal VerticalLayoutDefinition _110094;
            internal FormattedStringDefinition _110112;
            internal DropdownDefinition.Item _110110;
            internal FormattedStringDefinition _110116;
            internal DropdownDefinition.Item _110114;
            internal FormattedStringDefinition _110120;
            internal DropdownDefinition.Item _110118;
            internal FormattedStringDefinition _110124;
            internal DropdownDefinition.Item _110122;
            internal FormattedStringDefinition _110126;
            internal DropdownDefinition _110108;
            internal VerticalLayoutDefinition _110080;
            internal SeparatorDefinition _110128;
            internal FormattedStringDefinition _110132;
            internal CheckBoxDefinition _110130;
            internal FormattedStringDefinition _110140;
            internal DropdownDefinition.Item _110138;
            internal FormattedStringDefinition _110144;
            internal DropdownDefinition.Item _110142;
            internal FormattedStringDefinition _110146;
            internal DropdownDefinition _110136;
            internal SeparatorDefinition _110148;
            internal FormattedStringDefinition _110152;
            internal CheckBoxDefinition _110150;
            internal VerticalLayoutDefinition _110134;
            internal VerticalLayoutDefinition _110046;
            internal SeparatorDefinition _110154;
            internal FormattedStringDefinition _110160;
            internal CheckBoxDefinition _110158;
            internal FormattedStringDefinition _110170;
            internal DropdownDefinition.Item _110168;
            internal FormattedStringDefinition _110174;
            internal DropdownDefinition.Item _110172;
            internal FormattedStringDefinition _110178;
            internal DropdownDefinition.Item _110176;
            internal FormattedStringDefinition _110182;
            internal DropdownDefinition.Item _110180;
            internal FormattedStringDefinition _110184;
            internal DropdownDefinition _110166;
            internal FormattedStringDefinition _110188;
            internal CheckBoxDefinition _110186;
            internal SeparatorDefinition _110190;
            internal FormattedStringDefinition _110194;
            internal CheckBoxDefinition _110192;
            internal SeparatorDefinition _110196;
            internal FormattedStringDefinition _110200;
            internal CheckBoxDefinition _110198;
            internal FormattedStringDefinition _110206;
            internal EditNumericDefinition _110204;
            internal VerticalLayoutDefinition _110202;
            internal FormattedStringDefinition _110210;
            internal CheckBoxDefinition _110208;
            internal VerticalLayoutDefinition _110164;
            internal SeparatorDefinition _110214;
            internal FormattedStringDefinition _110222;
            internal EditNumericDefinition _110220;
            internal FormattedStringDefinition _110226;
            internal EditNumericDefinition _110224;
            internal HorizontalLayoutDefinition _110218;
            internal FormattedStringDefinition _110232;
            internal EditNumericDefinition _110230;
            internal FormattedStringDefinition _110236;
            /// <summary>
            /// _110234 is the only EditNumericSpinDefinition field. The element side likewise has a
            /// single EditNumericSpinElement, _110994.
            /// </summary>
            internal EditNumericSpinDefinition _110234;
            internal HorizontalLayoutDefinition _110228;
            internal VerticalLayoutDefinition _110216;
            internal FormattedStringDefinition _110242;
            internal ButtonDefinition _110240;
            internal FormattedStringDefinition _110246;
            internal ButtonDefinition _110244;
            internal HorizontalLayoutDefinition _110238;
            internal VerticalLayoutDefinition _110212;
            internal VerticalLayoutDefinition _110162;
            internal VerticalLayoutDefinition _110156;
            /// <summary>
            /// _110030 is one of five CollapsiblePanelDefinition fields (_110030, _110248, _110328,
            /// _110392, _110552). Of these, only _110328 and _110392 are also exposed through
            /// properties (_328 and _392).
            /// </summary>
            internal CollapsiblePanelDefinition _110030;
            internal FormattedStringDefinition _110254;
            internal DropdownDefinition.Item _110252;
            internal FormattedStringDefinition _110258;
            internal DropdownDefinition.Item _110256;
            internal FormattedStringDefinition _110262;
            internal DropdownDefinition.Item _110260;
            internal FormattedStringDefinition _110266;
            internal DropdownDefinition.Item _110264;
            internal FormattedStringDefinition _110270;
            internal DropdownDefinition.Item _110268;
            internal FormattedStringDefinition _110274;
            internal DropdownDefinition.Item _110272;
            internal FormattedStringDefinition _110278;
            internal DropdownDefinition.Item _110276;
            internal FormattedStringDefinition _110282;
            internal DropdownDefinition.Item _110280;
            internal FormattedStringDefinition _110284;
            internal DropdownDefinition _110250;
            internal FormattedStringDefinition _110290;
            internal EditNumericDefinition _110288;
            internal VerticalLayoutDefinition _110286;
            internal FormattedStringDefinition _110298;
            internal EditNumericDefinition _110296;
            internal FormattedStringDefinition _110302;
            internal EditNumericDefinition _110300;
            internal VerticalLayoutDefinition _110294;
            internal FormattedStringDefinition _110308;
            internal EditNumericDefinition _110306;
            internal VerticalLayoutDefinition _110304;
            internal FormattedStringDefinition _110312;
            internal ButtonDefinition _110310;
            internal VerticalLayoutDefinition _110292;
            internal FormattedStringDefinition _110318;
            internal EditNumericDefinition _110316;
            internal FormattedStringDefinition _110322;
            internal EditNumericDefinition _110320;
            internal FormattedStringDefinition _110326;
            internal ButtonDefinition _110324;
            internal VerticalLayoutDefinition _110314;
            internal CollapsiblePanelDefinition _110248;
            internal FormattedStringDefinition _110332;
            internal CheckBoxDefinition _110330;
            internal FormattedStringDefinition _110340;
            internal DropdownDefinition.Item _110338;
            internal FormattedStringDefinition _110342;
            internal DropdownDefinition _110336;
            internal FormattedStringDefinition _110348;
            internal CheckBoxDefinition _110346;
            internal SeparatorDefinition _110350;
            internal FormattedStringDefinition _110354;
            internal CheckBoxDefinition _110352;
            internal VerticalLayoutDefinition _110344;
            internal FormattedStringDefinition _110360;
            internal EditNumericDefinition _110358;
            internal VerticalLayoutDefinition _110356;
            internal VerticalLayoutDefinition _110334;
            internal SeparatorDefinition _110362;
            internal FormattedStringDefinition _110366;
            internal CheckBoxDefinition _110364;
            internal FormattedStringDefinition _110374;
            internal DropdownDefinition.Item _110372;
            internal FormattedStringDefinition _110378;
            internal DropdownDefinition.Item _110376;
            internal FormattedStringDefinition _110380;
            internal DropdownDefinition _110370;
            internal FormattedStringDefinition _110384;
            internal DropdownDefinition _110382;
            internal FormattedStringDefinition _110390;
            internal EditNumericDefinition _110388;
            internal VerticalLayoutDefinition _110386;
            internal VerticalLayoutDefinition _110368;
            /// <summary>
            /// _110328 is the field read by the property _328.
            /// </summary>
            internal CollapsiblePanelDefinition _110328;
            internal FormattedStringDefinition _110400;
            internal DropdownDefinition.Item _110398;
            internal FormattedStringDefinition _110404;
            internal DropdownDefinition.Item _110402;
            internal FormattedStringDefinition _110406;
            internal DropdownDefinition _110396;
            internal FormattedStringDefinition _110412;
            internal EditNumericDefinition _110410;
            internal FormattedStringDefinition _110416;
            internal EditNumericDefinition _110414;
            internal VerticalLayoutDefinition _110408;
            internal SeparatorDefinition _110418;
            internal FormattedStringDefinition _110426;
            internal DropdownDefinition.Item _110424;
            internal FormattedStringDefinition _110430;
            internal DropdownDefinition.Item _110428;
            internal FormattedStringDefinition _110434;
            internal DropdownDefinition.Item _110432;
            internal FormattedStringDefinition _110438;
            internal DropdownDefinition.Item _110436;
            internal FormattedStringDefinition _110442;
            internal DropdownDefinition.Item _110440;
            internal FormattedStringDefinition _110444;
            internal DropdownDefinition _110422;
            internal FormattedStringDefinition _110452;
            internal DropdownDefinition.Item _110450;
            internal FormattedStringDefinition _110456;
            internal DropdownDefinition.Item _110454;
            internal FormattedStringDefinition _110458;
            internal DropdownDefinition _110448;
            internal FormattedStringDefinition _110464;
            internal DropdownDefinition.Item _110462;
            internal FormattedStringDefinition _110468;
            internal DropdownDefinition.Item _110466;
            internal FormattedStringDefinition _110472;
            internal DropdownDefinition.Item _110470;
            internal FormattedStringDefinition _110476;
            internal DropdownDefinition.Item _110474;
            internal FormattedStringDefinition _110478;
            internal DropdownDefinition _110460;
            internal FormattedStringDefinition _110484;
            internal DropdownDefinition.Item _110482;
            internal FormattedStringDefinition _110488;
            internal DropdownDefinition.Item _110486;
            internal FormattedStringDefinition _110490;
            internal DropdownDefinition _110480;
            internal FormattedStringDefinition _110496;
            internal DropdownDefinition.Item _110494;
            internal FormattedStringDefinition _110500;
            internal DropdownDefinition.Item _110498;
            internal FormattedStringDefinition _110504;
            internal DropdownDefinition.Item _110502;
            internal FormattedStringDefinition _110506;
            internal DropdownDefinition _110492;
            internal VerticalLayoutDefinition _110446;
            internal SeparatorDefinition _110508;
            internal FormattedStringDefinition _110516;
            internal EditNumericDefinition _110514;
            internal FormattedStringDefinition _110520;
            internal DropdownDefinition _110518;
            internal HorizontalLayoutDefinition _110512;
            internal FormattedStringDefinition _110526;
            internal DropdownDefinition.Item _110524;
            internal FormattedStringDefinition _110528;
            internal DropdownDefinition _110522;
            internal VerticalLayoutDefinition _110510;
            internal SeparatorDefinition _110530;
            internal ButtonDefinition _110536;
            internal ButtonDefinition _110538;
            /// <summary>
            /// _110534 is the only HorizontalLeftRightAlignLayoutDefinition field. It is exposed as
            /// a LayoutDefinition through _534.
            /// </summary>
            internal HorizontalLeftRightAlignLayoutDefinition _110534;
            internal SeparatorDefinition _110540;
            internal FormattedStringDefinition _110546;
            internal EditNumericDefinition _110544;
            internal FormattedStringDefinition _110550;
            internal EditNumericDefinition _110548;
            internal HorizontalLayoutDefinition _110542;
            internal VerticalLayoutDefinition _110532;
            internal VerticalLayoutDefinition _110420;
            internal VerticalLayoutDefinition _110394;
            /// <summary>
            /// _110392 is the field read by the property _392.
            /// </summary>
            internal CollapsiblePanelDefinition _110392;
            internal FormattedStringDefinition _110560;
            internal EditNumericDefinition _110558;
            internal FormattedStringDefinition _110566;
            internal EditNumericDefinition _110564;
            internal FormattedStringDefinition _110570;
            internal EditNumericDefinition _110568;
            internal HorizontalLayoutDefinition _110562;
            internal SeparatorDefinition _110572;
            internal VerticalLayoutDefinition _110556;
            internal FormattedStringDefinition _110582;
            internal EditNumericDefinition _110580;
            internal FormattedStringDefinition _110586;
            internal EditNumericDefinition _110584;
            internal HorizontalLayoutDefinition _110578;
            internal VerticalLayoutDefinition _110576;
            internal VerticalLayoutDefinition _110588;
            internal VerticalLayoutDefinition _110574;
            internal SeparatorDefinition _110590;
            internal FormattedStringDefinition _110594;
            internal CheckBoxDefinition _110592;
            internal DropdownDefinition.Item _110600;
            internal FormattedStringDefinition _110602;
            internal DropdownDefinition _110598;
            internal FormattedStringDefinition _110606;
            internal DropdownDefinition _110604;
            internal FormattedStringDefinition _110612;
            internal EditNumericDefinition _110610;
            internal VerticalLayoutDefinition _110608;
            internal VerticalLayoutDefinition _110596;
            internal VerticalLayoutDefinition _110554;
            internal CollapsiblePanelDefinition _110552;
            /// <summary>
            /// _110028 uses the nested type UIDefinition._Tasks and is declared just before the
            /// UIDefinition field itself.
            /// </summary>
            internal UIDefinition._Tasks _110028;
            /// <summary>
            /// _110002 is the only UIDefinition field in the class.
            /// </summary>
            internal UIDefinition _110002;
            /// <summary>
            /// From here to _110000, the fields hold Stdlib expression objects and element objects
            /// from the Windows namespaces, rather than XML definitions.
            /// </summary>
            internal ValueExpression _110623;
            internal ValueExpression _110620;
            internal ValueExpression _110617;
            internal PropertyExpression _110630;
            internal FormattedStringDefinition _110638;
            /// <summary>
            /// Menu entries appear in two forms: definition types nested in ButtonDefinition
            /// (button, separator and check menu items) and element types nested in ButtonElement.
            /// Each is its own field.
            /// </summary>
            internal ButtonDefinition.ButtonMenuItemDefinition _110636;
            internal MethodExpression _110641;
            internal ButtonElement.ButtonMenuItem _110634;
            internal ButtonDefinition.SeparatorMenuItemDefinition _110647;
            internal ButtonElement.SeparatorMenuItem _110645;
            internal FormattedStringDefinition _110653;
            internal ButtonDefinition.CheckMenuItemDefinition _110651;
            internal PropertyExpression _110656;
            internal ButtonElement.CheckMenuItem _110649;
            /// <summary>
            /// _110627 is a ButtonElement field and _110625 a HorizontalLayoutElement field;
            /// neither has a forwarding property.
            /// </summary>
            internal ButtonElement _110627;
            internal HorizontalLayoutElement _110625;
            internal PropertyExpression _110665;
            /// <summary>
            /// _110673 is one of two DynamicMemberExpression fields, with _110727 being the other.
            /// Each is numbered two below a static PropertyInfo field (_110675, _110729).
            /// </summary>
            internal DynamicMemberExpression _110673;
            internal PropertyExpression _110670;
            internal PropertyExpression _110678;
            internal VariableDropdownElement _110662;
            internal PropertyExpression _110685;
            internal ValueExpression _110693;
            /// <summary>
            /// _110690 is one of four FieldExpression fields (_110690, _110974, _110990, _110997),
            /// matched in count by four static FieldInfo fields.
            /// </summary>
            internal FieldExpression _110690;
            internal VariablesListElement _110682;
            internal PropertyExpression _110703;
            internal BinaryOperatorExpression _110700;
            internal PropertyExpression _110708;
            internal PropertyExpression _110713;
            /// <summary>
            /// Grid columns on the element side use the nested type GridElement.ColumnDefinition,
            /// in two fields declared before the GridElement _110697.
            /// </summary>
            internal GridElement.ColumnDefinition _110717;
            internal GridElement.ColumnDefinition _110719;
            internal GridElement _110697;
            internal VerticalLayoutElement _110660;
            /// <summary>
            /// _110614 is the only FixedPanelElement field.
            /// </summary>
            internal FixedPanelElement _110614;
            internal DynamicMemberExpression _110727;
            internal PropertyExpression _110724;
            internal PropertyExpression _110736;
            internal CheckBoxElement _110733;
            internal SeparatorElement _110740;
            internal PropertyExpression _110745;
            internal CheckBoxElement _110742;
            internal VerticalLayoutElement _110731;
            internal SeparatorElement _110749;
            internal PropertyExpression _110754;
            internal PropertyExpression _110761;
            internal CheckBoxElement _110758;
            internal PropertyExpression _110770;
            internal DropdownElement _110767;
            internal PropertyExpression _110777;
            internal CheckBoxElement _110774;
            internal VerticalLayoutElement _110765;
            internal SeparatorElement _110781;
            internal PropertyExpression _110786;
            internal CheckBoxElement _110783;
            internal PropertyExpression _110795;
            internal DropdownElement _110792;
            internal ValueExpression _110807;
            internal BinaryOperatorExpression _110804;
            internal PropertyExpression _110810;
            internal DropdownElement _110801;
            internal SeparatorElement _110814;
            internal VerticalLayoutElement _110799;
            internal PropertyExpression _110819;
            internal DropdownElement _110816;
            internal VerticalLayoutElement _110790;
            internal SeparatorElement _110823;
            internal PropertyExpression _110828;
            internal CheckBoxElement _110825;
            internal PropertyExpression _110837;
            internal DropdownElement _110834;
            internal ValueExpression _110847;
            internal BinaryOperatorExpression _110844;
            internal SeparatorElement _110841;
            internal ValueExpression _110861;
            internal BinaryOperatorExpression _110858;
            internal BinaryOperatorExpression _110855;
            /// <summary>
            /// _110852 is the only UnaryOperatorExpression field in the class.
            /// </summary>
            internal UnaryOperatorExpression _110852;
            internal PropertyExpression _110864;
            internal CheckBoxElement _110849;
            internal VerticalLayoutElement _110832;
            internal VerticalLayoutElement _110751;
            internal SeparatorElement _110868;
            internal PropertyExpression _110875;
            internal CheckBoxElement _110872;
            internal PropertyExpression _110884;
            internal PropertyExpression _110891;
            internal DropdownElement _110888;
            internal PropertyExpression _110898;
            internal CheckBoxElement _110895;
            internal SeparatorElement _110902;
            internal PropertyExpression _110907;
            internal CheckBoxElement _110904;
            internal SeparatorElement _110911;
            /// <summary>
            /// _110919 is the storage read through __919 as an Expression.
            /// </summary>
            internal PropertyExpression _110919;
            internal ValueExpression _110924;
            internal BinaryOperatorExpression _110916;
            internal PropertyExpression _110927;
            internal CheckBoxElement _110913;
            internal PropertyExpression _110936;
            internal EditNumericElement _110933;
            internal VerticalLayoutElement _110931;
            /// <summary>
            /// _110946 is the storage read through __946 as an Expression.
            /// </summary>
            internal PropertyExpression _110946;
            internal ValueExpression _110951;
            internal BinaryOperatorExpression _110943;
            internal PropertyExpression _110954;
            internal CheckBoxElement _110940;
            internal VerticalLayoutElement _110881;
            internal SeparatorElement _110960;
            internal PropertyExpression _110965;
            internal FieldExpression _110974;
            internal EditNumericElement _110971;
            internal PropertyExpression _110981;
            internal EditNumericElement _110978;
            internal HorizontalLayoutElement _110969;
            internal FieldExpression _110990;
            internal EditNumericElement _110987;
            internal FieldExpression _110997;
            internal ValueExpression _111002;
            internal ValueExpression _111005;
            internal ValueExpression _111008;
            /// <summary>
            /// _110994 is the only EditNumericSpinElement field. The FieldExpression and three
            /// ValueExpression fields declared just above it are separate fields of their own.
            /// </summary>
            internal EditNumericSpinElement _110994;
            internal HorizontalLayoutElement _110985;
            internal VerticalLayoutElement _110962;
            internal MethodExpression _111015;
            internal ButtonElement _111012;
            internal PropertyExpression _111025;
            internal PropertyExpression _111022;
            internal MethodExpression _111032;
            internal ButtonElement _111019;
            internal HorizontalLayoutElement _111010;
            internal VerticalLayoutElement _110958;
            internal VerticalLayoutElement _110879;
            internal VerticalLayoutElement _110870;
            /// <summary>
            /// _110721 is one of the CollapsiblePanelElement fields that has no alias property; it
            /// is read and written under its own name.
            /// </summary>
            internal CollapsiblePanelElement _110721;
            internal PropertyExpression _111039;
            internal PropertyExpression _111046;
            internal DropdownElement _111043;
            internal ValueExpression _111056;
            internal BinaryOperatorExpression _111053;
            internal PropertyExpression _111061;
            internal EditNumericElement _111058;
            internal VerticalLayoutElement _111050;
            internal ValueExpression _111074;
            internal BinaryOperatorExpression _111071;
            internal ValueExpression _111080;
            internal BinaryOperatorExpression _111077;
            internal BinaryOperatorExpression _111068;
            internal PropertyExpression _111087;
            internal EditNumericElement _111084;
            internal PropertyExpression _111094;
            internal EditNumericElement _111091;
            internal VerticalLayoutElement _111082;
            internal PropertyExpression _111103;
            internal EditNumericElement _111100;
            internal VerticalLayoutElement _111098;
            internal ValueExpression _111113;
            internal BinaryOperatorExpression _111110;
            internal MethodExpression _111116;
            internal ButtonElement _111107;
            internal VerticalLayoutElement _111065;
            internal ValueExpression _111126;
            internal BinaryOperatorExpression _111123;
            internal EditNumericElement _111128;
            internal PropertyExpression _111133;
            internal EditNumericElement _111130;
            internal ButtonElement _111137;
            internal VerticalLayoutElement _111120;
            internal CollapsiblePanelElement _111036;
            /// <summary>
            /// _111142 is the storage read through __142.
            /// </summary>
            internal PropertyExpression _111142;
            internal PropertyExpression _111149;
            /// <summary>
            /// _111146 is the storage read through __146 as an Element.
            /// </summary>
            internal CheckBoxElement _111146;
            internal PropertyExpression _111158;
            /// <summary>
            /// _111155 is the storage read through __155, and _111162 below is read through __162.
            /// </summary>
            internal DropdownElement _111155;
            internal PropertyExpression _111167;
            internal CheckBoxElement _111164;
            internal SeparatorElement _111171;
            /// <summary>
            /// _111176 is the storage read through __176.
            /// </summary>
            internal PropertyExpression _111176;
            internal CheckBoxElement _111173;
            internal VerticalLayoutElement _111162;
            internal PropertyExpression _111185;
            internal EditNumericElement _111182;
            internal VerticalLayoutElement _111180;
            internal VerticalLayoutElement _111153;
            internal SeparatorElement _111189;
            internal PropertyExpression _111194;
            internal CheckBoxElement _111191;
            internal PropertyExpression _111203;
            internal DropdownElement _111200;
            internal PropertyExpression _111210;
            internal PropertyExpression _111215;
            internal DropdownElement _111207;
            internal PropertyExpression _111224;
            internal EditNumericElement _111221;
            internal VerticalLayoutElement _111219;
            internal VerticalLayoutElement _111198;
            /// <summary>
            /// _111139 has no storage of its own: it returns __139, so assigning __139 changes what
            /// this property reports. The property itself cannot be assigned.
            /// </summary>
            internal CollapsiblePanelElement _111139 => __139;
            internal PropertyExpression _111235;
            internal DropdownElement _111232;
            internal ValueExpression _111247;
            internal BinaryOperatorExpression _111244;
            internal PropertyExpression _111250;
            internal EditNumericElement _111241;
            internal ValueExpression _111260;
            internal BinaryOperatorExpression _111257;
            internal EditNumericElement _111254;
            internal VerticalLayoutElement _111239;
            internal SeparatorElement _111262;
            internal PropertyExpression _111267;
            internal PropertyExpression _111274;
            internal DropdownElement _111271;
            internal ValueExpression _111286;
            internal BinaryOperatorExpression _111283;
            internal PropertyExpression _111289;
            internal DropdownElement _111280;
            internal ValueExpression _111302;
            internal BinaryOperatorExpression _111299;
            internal BinaryOperatorExpression _111296;
            internal PropertyExpression _111305;
            internal DropdownElement _111293;
            internal ValueExpression _111318;
            internal BinaryOperatorExpression _111315;
            internal BinaryOperatorExpression _111312;
            internal PropertyExpression _111321;
            internal DropdownElement _111309;
            internal ValueExpression _111337;
            internal BinaryOperatorExpression _111334;
            internal ValueExpression _111343;
            internal BinaryOperatorExpression _111340;
            internal BinaryOperatorExpression _111331;
            internal ValueExpression _111352;
            internal BinaryOperatorExpression _111349;
            internal BinaryOperatorExpression _111346;
            internal BinaryOperatorExpression _111328;
            internal PropertyExpression _111355;
            internal DropdownElement _111325;
            internal VerticalLayoutElement _111278;
            internal SeparatorElement _111359;
            internal PropertyExpression _111368;
            internal EditNumericElement _111365;
            internal PropertyExpression _111375;
            internal PropertyExpression _111380;
            internal PropertyExpression _111385;
            internal DropdownElement _111372;
            internal HorizontalLayoutElement _111363;
            internal BinaryOperatorExpression _111398;
            internal ValueExpression _111404;
            internal BinaryOperatorExpression _111401;
            internal BinaryOperatorExpression _111395;
            internal BinaryOperatorExpression _111392;
            internal PropertyExpression _111407;
            internal DropdownElement _111389;
            internal VerticalLayoutElement _111361;
            internal SeparatorElement _111411;
            internal BinaryOperatorExpression _111422;
            internal BinaryOperatorExpression _111419;
            internal BinaryOperatorExpression _111416;
            internal ValueExpression _111429;
            internal MethodExpression _111432;
            internal ButtonElement _111426;
            internal ButtonElement _111436;
            internal HorizontalLeftRightAlignLayoutElement _111424;
            internal PropertyExpression _111441;
            internal SeparatorElement _111438;
            internal PropertyExpression _111450;
            internal EditNumericElement _111447;
            internal PropertyExpression _111457;
            internal EditNumericElement _111454;
            internal HorizontalLayoutElement _111445;
            internal VerticalLayoutElement _111413;
            internal VerticalLayoutElement _111264;
            internal VerticalLayoutElement _111230;
            /// <summary>
            /// _111228 returns __228 and holds nothing itself. To set the panel, assign __228.
            /// </summary>
            internal CollapsiblePanelElement _111228 => __228;
            internal PropertyExpression _111470;
            /// <summary>
            /// _111467 returns __467. The EditNumericElement is stored only under the
            /// double-underscore name.
            /// </summary>
            internal EditNumericElement _111467 => __467;
            internal PropertyExpression _111479;
            internal EditNumericElement _111476;
            internal PropertyExpression _111486;
            internal EditNumericElement _111483;
            /// <summary>
            /// _111474 returns __474. As with the other reversed aliases, there is no setter here.
            /// </summary>
            internal HorizontalLayoutElement _111474 => __474;
            internal SeparatorElement _111490;
            internal VerticalLayoutElement _111465;
            internal PropertyExpression _111501;
            internal EditNumericElement _111498;
            internal PropertyExpression _111508;
            internal EditNumericElement _111505;
            internal HorizontalLayoutElement _111496;
            internal VerticalLayoutElement _111494;
            internal VerticalLayoutElement _111512;
            internal VerticalLayoutElement _111492;
            internal SeparatorElement _111514;
            internal PropertyExpression _111519;
            internal CheckBoxElement _111516;
            internal PropertyExpression _111528;
            internal DropdownElement _111525;
            internal PropertyExpression _111535;
            internal PropertyExpression _111540;
            internal DropdownElement _111532;
            internal PropertyExpression _111549;
            internal EditNumericElement _111546;
            internal VerticalLayoutElement _111544;
            internal VerticalLayoutElement _111523;
            internal VerticalLayoutElement _111463;
            /// <summary>
            /// _111461 is the last CollapsiblePanelElement field and, unlike _111139 and _111228,
            /// has its own storage.
            /// </summary>
            internal CollapsiblePanelElement _111461;
            /// <summary>
            /// _110000 is the only UIContainer field in the class.
            /// </summary>
            internal UIContainer _110000;
            /// <summary>
            /// The private static reflection fields from here to the end are shared by all builder
            /// instances. They start as null until assigned.
            /// </summary>
            private static System.Reflection.PropertyInfo _110632;
            /// <summary>
            /// _110643 is one of five MethodInfo fields (_110643, _111017, _111034, _111118,
            /// _111434). Each is numbered two above a MethodExpression field (_110641, _111015,
            /// _111032, _111116, _111432).
            /// </summary>
            private static System.Reflection.MethodInfo _110643;
            private static System.Reflection.PropertyInfo _110658;
            private static System.Reflection.PropertyInfo _110667;
            private static System.Reflection.PropertyInfo _110675;
            private static System.Reflection.PropertyInfo _110680;
            private static System.Reflection.PropertyInfo _110687;
            /// <summary>
            /// _110695 is the first of four static FieldInfo fields; the others are _110976,
            /// _110992 and _110999.
            /// </summary>
            private static System.Reflection.FieldInfo _110695;
            private static System.Reflection.PropertyInfo _110705;
            private static System.Reflection.PropertyInfo _110710;
            private static System.Reflection.PropertyInfo _110715;
            private static System.Reflection.PropertyInfo _110729;
            private static System.Reflection.PropertyInfo _110738;
            private static System.Reflection.PropertyInfo _110747;
            private static System.Reflection.PropertyInfo _110756;
            private static System.Reflection.PropertyInfo _110763;
            private static System.Reflection.PropertyInfo _110772;
            private static System.Reflection.PropertyInfo _110779;
            private static System.Reflection.PropertyInfo _110788;
            private static System.Reflection.PropertyInfo _110797;
            private static System.Reflection.PropertyInfo _110812;
            private static System.Reflection.PropertyInfo _110821;
            private static System.Reflection.PropertyInfo _110830;
            private static System.Reflection.PropertyInfo _110839;
            private static System.Reflection.PropertyInfo _110866;
            private static System.Reflection.PropertyInfo _110877;
            private static System.Reflection.PropertyInfo _110886;
            private static System.Reflection.PropertyInfo _110893;
            private static System.Reflection.PropertyInfo _110900;
            private static System.Reflection.PropertyInfo _110909;
            private static System.Reflection.PropertyInfo _110921;
            private static System.Reflection.PropertyInfo _110929;
            private static System.Reflection.PropertyInfo _110938;
            private static System.Reflection.PropertyInfo _110948;
            private static System.Reflection.PropertyInfo _110956;
            private static System.Reflection.PropertyInfo _110967;
            private static System.Reflection.FieldInfo _110976;
            private static System.Reflection.PropertyInfo _110983;
            private static System.Reflection.FieldInfo _110992;
            private static System.Reflection.FieldInfo _110999;
            private static System.Reflection.MethodInfo _111017;
            private static System.Reflection.PropertyInfo _111027;
            private static System.Reflection.PropertyInfo _111029;
            private static System.Reflection.MethodInfo _111034;
            private static System.Reflection.PropertyInfo _111041;
            private static System.Reflection.PropertyInfo _111048;
            private static System.Reflection.PropertyInfo _111063;
            private static System.Reflection.PropertyInfo _111089;
            private static System.Reflection.PropertyInfo _111096;
            private static System.Reflection.PropertyInfo _111105;
            private static System.Reflection.MethodInfo _111118;
            private static System.Reflection.PropertyInfo _111135;
            private static System.Reflection.PropertyInfo _111144;
            private static System.Reflection.PropertyInfo _111151;
            private static System.Reflection.PropertyInfo _111160;
            private static System.Reflection.PropertyInfo _111169;
            private static System.Reflection.PropertyInfo _111178;
            /// <summary>
            /// _111187 begins the range, ending at _111488, that the static getters __187 through
            /// __488 read one for one. Reflection fields before this range have no such getter.
            /// </summary>
            private static System.Reflection.PropertyInfo _111187;
            private static System.Reflection.PropertyInfo _111196;
            private static System.Reflection.PropertyInfo _111205;
            private static System.Reflection.PropertyInfo _111212;
            private static System.Reflection.PropertyInfo _111217;
            private static System.Reflection.PropertyInfo _111226;
            private static System.Reflection.PropertyInfo _111237;
            private static System.Reflection.PropertyInfo _111252;
            private static System.Reflection.PropertyInfo _111269;
            private static System.Reflection.PropertyInfo _111276;
            private static System.Reflection.PropertyInfo _111291;
            private static System.Reflection.PropertyInfo _111307;
            private static System.Reflection.PropertyInfo _111323;
            private static System.Reflection.PropertyInfo _111357;
            private static System.Reflection.PropertyInfo _111370;
            private static System.Reflection.PropertyInfo _111377;
            private static System.Reflection.PropertyInfo _111382;
            private static System.Reflection.PropertyInfo _111387;
            private static System.Reflection.PropertyInfo _111409;
            /// <summary>
            /// _111434 is the only MethodInfo in the getter-backed range and is read by __434.
            /// </summary>
            private static System.Reflection.MethodInfo _111434;
            private static System.Reflection.PropertyInfo _111443;
            private static System.Reflection.PropertyInfo _111452;
            private static System.Reflection.PropertyInfo _111459;
            private static System.Reflection.PropertyInfo _111472;
            private static System.Reflection.PropertyInfo _111481;
            /// <summary>
            /// _111488 ends the range read by the static getters declared at the top of the class.
            /// </summary>
            private static System.Reflection.PropertyInfo _111488;
            /// <summary>
            /// _111503 through _111551 have no forwarding getter. Since they are private, only code
            /// inside this class can reach them, by their own names.
            /// </summary>
            private static System.Reflection.PropertyInfo _111503;
            private static System.Reflection.PropertyInfo _111510;
            private static System.Reflection.PropertyInfo _111521;
            private static System.Reflection.PropertyInfo _111530;
            private static System.Reflection.PropertyInfo _111537;
            private static System.Reflection.PropertyInfo _111542;
            private static System.Reflection.PropertyInfo _111551;
        }
    }
}
