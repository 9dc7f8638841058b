/*
 * Declares the state of a private, sealed builder nested in the Initialisation class, and nothing
 * else: there are no methods, constructors or field initializers. The instance fields hold an
 * analysis reference, an Addin reference, XML UI definition objects, expression objects, Windows
 * UI element objects and one UIContainer. The static fields hold reflection metadata
 * (PropertyInfo, FieldInfo and MethodInfo) shared by every builder instance. No field has an
 * initializer, so each one starts at its type's default value, and reading a field before anything
 * assigns it returns that default.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using Analyses.CompareGroups;
    using Stdlib;
    using IxmeRa.ExcelAddin;

    using System.Reflection;
    using IxmeRa.UI.Windows.XML;
    using IxmeRa.UI.Windows.XML.Elements;
    using UI = IxmeRa.UI;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// The builder is a private nested class, so marking this field and the ones below
            /// internal does not widen their reach. They can only be read or written from inside
            /// Initialisation, not from elsewhere in the assembly. Until assigned, this reference
            /// is null, so any code that reads it must run after it has been set.
            /// </summary>
            internal CompareGroupsAnalysisController.Analysis analysis;
            /// <summary>
            /// Holds the add-in reference for this builder instance. It starts as null, like the
            /// other reference-typed instance fields. Each builder has its own copy, so setting it
            /// on one builder leaves every other builder unchanged.
            /// </summary>
            internal Addin app;
            /// <summary>
            /// This field begins the definition objects, whose types come from
            /// IxmeRa.UI.Windows.XML.Elements through the using directive. They are instance
            /// fields, so two builders never share a definition object through these fields,
            /// although nothing here stops the same object being assigned to two builders.
            /// </summary>
            internal ButtonDefinition _20008;
            internal HorizontalLayoutDefinition _20006;
            internal FormattedStringDefinition _20012;
            internal VariableDropdownDefinition _20010;
            internal FormattedStringDefinition _20016;
            internal VariableDropdownDefinition _20014;
            internal FormattedStringDefinition _20020;
            internal VariableDropdownDefinition _20018;
            internal FormattedStringDefinition _20026;
            internal VariableDropdownDefinition _20024;
            internal VerticalLayoutDefinition _20022;
            /// <summary>
            /// This is the only FixedPanelDefinition field. The only FixedPanelElement field,
            /// _21140, is declared much further down.
            /// </summary>
            internal FixedPanelDefinition _20004;
            internal FormattedStringDefinition _20038;
            internal CheckBoxDefinition _20036;
            internal ButtonDefinition _20042;
            internal HorizontalLayoutDefinition _20040;
            internal HorizontalLeftRightAlignLayoutDefinition _20034;
            /// <summary>
            /// ColumnDefinition is a type nested inside ColumnLayoutDefinition, so it has to be
            /// named through its enclosing type. The same ColumnLayoutDefinition type also gives
            /// the separate fields _20044 and _20104.
            /// </summary>
            internal ColumnLayoutDefinition.ColumnDefinition _20046;
            internal ColumnLayoutDefinition.ColumnDefinition _20048;
            internal ColumnLayoutDefinition.ColumnDefinition _20050;
            internal CheckBoxDefinition _20052;
            internal CheckBoxDefinition _20056;
            internal FormattedStringDefinition _20060;
            internal EditNumericDefinition _20058;
            internal HorizontalLayoutDefinition _20054;
            internal BreakDefinition _20062;
            internal CheckBoxDefinition _20066;
            internal FormattedStringDefinition _20072;
            /// <summary>
            /// DropdownDefinition.Item is nested inside DropdownDefinition and is named the same
            /// way. Item fields are typed separately from the DropdownDefinition fields such as
            /// _20068, so each can be assigned on its own.
            /// </summary>
            internal DropdownDefinition.Item _20070;
            internal FormattedStringDefinition _20076;
            internal DropdownDefinition.Item _20074;
            internal DropdownDefinition _20068;
            internal HorizontalLayoutDefinition _20064;
            internal BreakDefinition _20078;
            internal CheckBoxDefinition _20080;
            internal CheckBoxDefinition _20082;
            internal FormattedStringDefinition _20086;
            internal CheckBoxDefinition _20084;
            internal BreakDefinition _20088;
            internal FormattedStringDefinition _20092;
            internal CheckBoxDefinition _20090;
            internal FormattedStringDefinition _20096;
            internal CheckBoxDefinition _20094;
            /// <summary>
            /// This is a ColumnLayoutDefinition, the enclosing type of the ColumnDefinition fields
            /// above. Because the two types differ, a ColumnDefinition object cannot be stored in
            /// this field, nor the other way round, without a conversion.
            /// </summary>
            internal ColumnLayoutDefinition _20044;
            internal SeparatorDefinition _20098;
            internal FormattedStringDefinition _20102;
            internal CheckBoxDefinition _20100;
            internal ColumnLayoutDefinition.ColumnDefinition _20106;
            internal ColumnLayoutDefinition.ColumnDefinition _20108;
            internal ColumnLayoutDefinition.ColumnDefinition _20110;
            internal CheckBoxDefinition _20112;
            internal CheckBoxDefinition _20116;
            internal FormattedStringDefinition _20120;
            internal EditNumericDefinition _20118;
            internal HorizontalLayoutDefinition _20114;
            internal BreakDefinition _20122;
            internal CheckBoxDefinition _20124;
            internal CheckBoxDefinition _20126;
            internal CheckBoxDefinition _20128;
            internal BreakDefinition _20130;
            internal CheckBoxDefinition _20132;
            internal CheckBoxDefinition _20134;
            internal FormattedStringDefinition _20138;
            internal CheckBoxDefinition _20136;
            internal ColumnLayoutDefinition _20104;
            internal SeparatorDefinition _20140;
            internal FormattedStringDefinition _20146;
            internal CheckBoxDefinition _20144;
            internal DropdownDefinition.Item _20150;
            internal DropdownDefinition.Item _20152;
            internal DropdownDefinition.Item _20154;
            internal DropdownDefinition.Item _20156;
            internal DropdownDefinition.Item _20158;
            internal DropdownDefinition.Item _20160;
            internal DropdownDefinition.Item _20162;
            internal DropdownDefinition.Item _20164;
            internal DropdownDefinition.Item _20166;
            internal DropdownDefinition.Item _20168;
            internal DropdownDefinition.Item _20170;
            /// <summary>
            /// The DropdownDefinition.Item fields just above it run without any
            /// FormattedStringDefinition between them. Elsewhere, Items are usually interleaved
            /// with formatted-string fields.
            /// </summary>
            internal DropdownDefinition _20148;
            internal HorizontalLayoutDefinition _20142;
            internal SeparatorDefinition _20172;
            internal ButtonDefinition _20178;
            internal HorizontalRightAlignLayoutDefinition _20176;
            internal VerticalLayoutDefinition _20174;
            internal VerticalLayoutDefinition _20032;
            internal SeparatorDefinition _20180;
            internal FormattedStringDefinition _20186;
            internal CheckBoxDefinition _20184;
            internal FormattedStringDefinition _20194;
            internal DropdownDefinition.Item _20192;
            internal FormattedStringDefinition _20198;
            internal DropdownDefinition.Item _20196;
            internal FormattedStringDefinition _20202;
            internal DropdownDefinition.Item _20200;
            internal FormattedStringDefinition _20204;
            internal DropdownDefinition _20190;
            internal FormattedStringDefinition _20208;
            internal CheckBoxDefinition _20206;
            internal FormattedStringDefinition _20212;
            internal CheckBoxDefinition _20210;
            internal VerticalLayoutDefinition _20188;
            internal SeparatorDefinition _20214;
            internal FormattedStringDefinition _20218;
            internal CheckBoxDefinition _20216;
            internal FormattedStringDefinition _20226;
            internal DropdownDefinition.Item _20224;
            internal FormattedStringDefinition _20230;
            internal DropdownDefinition.Item _20228;
            internal FormattedStringDefinition _20234;
            internal DropdownDefinition.Item _20232;
            internal FormattedStringDefinition _20236;
            internal DropdownDefinition _20222;
            internal FormattedStringDefinition _20242;
            internal EditNumericDefinition _20240;
            internal SeparatorDefinition _20244;
            internal DropdownDefinition.Item _20248;
            internal DropdownDefinition.Item _20250;
            internal DropdownDefinition.Item _20252;
            internal FormattedStringDefinition _20254;
            internal DropdownDefinition _20246;
            internal SeparatorDefinition _20256;
            internal VerticalLayoutDefinition _20238;
            internal FormattedStringDefinition _20262;
            internal DropdownDefinition.Item _20260;
            internal FormattedStringDefinition _20266;
            internal DropdownDefinition.Item _20264;
            internal FormattedStringDefinition _20270;
            internal DropdownDefinition.Item _20268;
            internal FormattedStringDefinition _20274;
            internal DropdownDefinition.Item _20272;
            internal FormattedStringDefinition _20278;
            internal DropdownDefinition.Item _20276;
            internal FormattedStringDefinition _20282;
            internal DropdownDefinition.Item _20280;
            internal FormattedStringDefinition _20286;
            internal DropdownDefinition.Item _20284;
            internal FormattedStringDefinition _20288;
            internal DropdownDefinition _20258;
            internal VerticalLayoutDefinition _20220;
            internal SeparatorDefinition _20290;
            internal FormattedStringDefinition _20294;
            internal CheckBoxDefinition _20292;
            internal FormattedStringDefinition _20302;
            internal DropdownDefinition.Item _20300;
            internal FormattedStringDefinition _20306;
            internal DropdownDefinition.Item _20304;
            internal FormattedStringDefinition _20310;
            internal DropdownDefinition.Item _20308;
            internal FormattedStringDefinition _20312;
            internal DropdownDefinition _20298;
            internal FormattedStringDefinition _20318;
            internal EditNumericDefinition _20316;
            internal SeparatorDefinition _20320;
            internal DropdownDefinition.Item _20324;
            internal DropdownDefinition.Item _20326;
            internal DropdownDefinition.Item _20328;
            internal DropdownDefinition.Item _20330;
            internal DropdownDefinition.Item _20332;
            internal DropdownDefinition.Item _20334;
            internal DropdownDefinition.Item _20336;
            internal DropdownDefinition.Item _20338;
            internal DropdownDefinition.Item _20340;
            internal DropdownDefinition.Item _20342;
            internal DropdownDefinition _20322;
            internal VerticalLayoutDefinition _20314;
            internal SeparatorDefinition _20344;
            internal FormattedStringDefinition _20348;
            internal CheckBoxDefinition _20346;
            internal VerticalLayoutDefinition _20296;
            internal SeparatorDefinition _20352;
            internal FormattedStringDefinition _20356;
            internal CheckBoxDefinition _20354;
            internal FormattedStringDefinition _20360;
            internal CheckBoxDefinition _20358;
            internal VerticalLayoutDefinition _20350;
            internal VerticalLayoutDefinition _20182;
            /// <summary>
            /// This is the first CollapsiblePanelDefinition field. The type appears again at
            /// _20362, _20380, _20440, _20624, _20768, _20848 and _20996. The
            /// UI.Windows.Panels.CollapsiblePanelElement type has the same number of fields further
            /// down.
            /// </summary>
            internal CollapsiblePanelDefinition _20030;
            internal FormattedStringDefinition _20370;
            internal DropdownDefinition.Item _20368;
            internal FormattedStringDefinition _20372;
            internal DropdownDefinition _20366;
            internal FormattedStringDefinition _20378;
            internal EditNumericDefinition _20376;
            internal VerticalLayoutDefinition _20374;
            internal VerticalLayoutDefinition _20364;
            internal CollapsiblePanelDefinition _20362;
            internal FormattedStringDefinition _20388;
            internal DropdownDefinition.Item _20386;
            internal FormattedStringDefinition _20390;
            internal DropdownDefinition _20384;
            internal FormattedStringDefinition _20396;
            internal CheckBoxDefinition _20394;
            internal SeparatorDefinition _20398;
            internal FormattedStringDefinition _20402;
            internal CheckBoxDefinition _20400;
            internal VerticalLayoutDefinition _20392;
            internal FormattedStringDefinition _20408;
            internal EditNumericDefinition _20406;
            internal VerticalLayoutDefinition _20404;
            internal VerticalLayoutDefinition _20382;
            internal SeparatorDefinition _20410;
            internal FormattedStringDefinition _20418;
            internal DropdownDefinition.Item _20416;
            internal FormattedStringDefinition _20422;
            internal DropdownDefinition.Item _20420;
            internal FormattedStringDefinition _20426;
            internal DropdownDefinition.Item _20424;
            internal FormattedStringDefinition _20428;
            internal DropdownDefinition _20414;
            internal FormattedStringDefinition _20432;
            internal DropdownDefinition _20430;
            internal FormattedStringDefinition _20438;
            internal EditNumericDefinition _20436;
            internal VerticalLayoutDefinition _20434;
            internal VerticalLayoutDefinition _20412;
            internal CollapsiblePanelDefinition _20380;
            internal FormattedStringDefinition _20448;
            internal DropdownDefinition.Item _20446;
            internal FormattedStringDefinition _20452;
            internal DropdownDefinition.Item _20450;
            internal FormattedStringDefinition _20456;
            internal DropdownDefinition.Item _20454;
            internal FormattedStringDefinition _20458;
            internal DropdownDefinition _20444;
            internal FormattedStringDefinition _20466;
            internal DropdownDefinition.Item _20464;
            internal FormattedStringDefinition _20470;
            internal DropdownDefinition.Item _20468;
            internal FormattedStringDefinition _20472;
            internal DropdownDefinition _20462;
            internal DropdownDefinition _20474;
            internal VerticalLayoutDefinition _20460;
            internal SeparatorDefinition _20476;
            internal FormattedStringDefinition _20482;
            internal EditNumericDefinition _20480;
            internal FormattedStringDefinition _20486;
            internal DropdownDefinition _20484;
            internal HorizontalLayoutDefinition _20478;
            internal FormattedStringDefinition _20494;
            internal DropdownDefinition.Item _20492;
            internal FormattedStringDefinition _20498;
            internal DropdownDefinition.Item _20496;
            internal FormattedStringDefinition _20502;
            internal DropdownDefinition.Item _20500;
            internal FormattedStringDefinition _20504;
            internal DropdownDefinition _20490;
            internal VerticalLayoutDefinition _20488;
            internal FormattedStringDefinition _20512;
            internal DropdownDefinition.Item _20510;
            internal FormattedStringDefinition _20514;
            internal DropdownDefinition _20508;
            internal VerticalLayoutDefinition _20506;
            internal FormattedStringDefinition _20522;
            internal DropdownDefinition.Item _20520;
            internal FormattedStringDefinition _20524;
            internal DropdownDefinition _20518;
            internal VerticalLayoutDefinition _20516;
            internal VerticalLayoutDefinition _20442;
            internal SeparatorDefinition _20526;
            internal CheckBoxDefinition _20528;
            internal FormattedStringDefinition _20536;
            internal DropdownDefinition.Item _20534;
            internal FormattedStringDefinition _20540;
            internal DropdownDefinition.Item _20538;
            internal FormattedStringDefinition _20544;
            internal DropdownDefinition.Item _20542;
            internal FormattedStringDefinition _20548;
            internal DropdownDefinition.Item _20546;
            internal FormattedStringDefinition _20552;
            internal DropdownDefinition.Item _20550;
            internal FormattedStringDefinition _20556;
            internal DropdownDefinition.Item _20554;
            internal FormattedStringDefinition _20560;
            internal DropdownDefinition.Item _20558;
            internal FormattedStringDefinition _20562;
            internal DropdownDefinition _20532;
            internal FormattedStringDefinition _20566;
            internal DropdownDefinition _20564;
            internal FormattedStringDefinition _20572;
            internal EditNumericDefinition _20570;
            internal FormattedStringDefinition _20578;
            internal EditNumericDefinition _20576;
            internal FormattedStringDefinition _20582;
            internal EditNumericDefinition _20580;
            internal HorizontalLayoutDefinition _20574;
            internal FormattedStringDefinition _20586;
            internal EditNumericDefinition _20584;
            internal VerticalLayoutDefinition _20568;
            internal VerticalLayoutDefinition _20530;
            internal SeparatorDefinition _20588;
            internal FormattedStringDefinition _20596;
            internal EditNumericDefinition _20594;
            internal FormattedStringDefinition _20600;
            internal EditNumericDefinition _20598;
            internal VerticalLayoutDefinition _20592;
            internal VerticalLayoutDefinition _20590;
            internal SeparatorDefinition _20602;
            internal FormattedStringDefinition _20608;
            internal CheckBoxDefinition _20606;
            internal SeparatorDefinition _20610;
            internal SeparatorDefinition _20614;
            internal FormattedStringDefinition _20618;
            internal CheckBoxDefinition _20616;
            internal FormattedStringDefinition _20622;
            internal CheckBoxDefinition _20620;
            internal VerticalLayoutDefinition _20612;
            internal VerticalLayoutDefinition _20604;
            internal CollapsiblePanelDefinition _20440;
            internal FormattedStringDefinition _20634;
            internal DropdownDefinition.Item _20632;
            internal FormattedStringDefinition _20638;
            internal DropdownDefinition.Item _20636;
            internal FormattedStringDefinition _20642;
            internal DropdownDefinition.Item _20640;
            internal FormattedStringDefinition _20646;
            internal DropdownDefinition.Item _20644;
            internal FormattedStringDefinition _20650;
            internal DropdownDefinition.Item _20648;
            internal FormattedStringDefinition _20652;
            internal DropdownDefinition _20630;
            internal FormattedStringDefinition _20656;
            internal DropdownDefinition _20654;
            internal FormattedStringDefinition _20662;
            internal DropdownDefinition.Item _20660;
            internal FormattedStringDefinition _20666;
            internal DropdownDefinition.Item _20664;
            internal FormattedStringDefinition _20668;
            internal DropdownDefinition _20658;
            internal HorizontalLayoutDefinition _20628;
            internal FormattedStringDefinition _20674;
            internal CheckBoxDefinition _20672;
            internal SeparatorDefinition _20676;
            internal FormattedStringDefinition _20682;
            internal DropdownDefinition.Item _20680;
            internal FormattedStringDefinition _20686;
            internal DropdownDefinition.Item _20684;
            internal FormattedStringDefinition _20690;
            internal DropdownDefinition.Item _20688;
            internal FormattedStringDefinition _20694;
            internal DropdownDefinition.Item _20692;
            internal FormattedStringDefinition _20698;
            internal DropdownDefinition.Item _20696;
            internal FormattedStringDefinition _20702;
            internal DropdownDefinition.Item _20700;
            internal FormattedStringDefinition _20706;
            internal DropdownDefinition.Item _20704;
            internal FormattedStringDefinition _20710;
            internal DropdownDefinition.Item _20708;
            internal FormattedStringDefinition _20712;
            internal DropdownDefinition _20678;
            internal VerticalLayoutDefinition _20670;
            internal SeparatorDefinition _20714;
            internal FormattedStringDefinition _20720;
            internal EditNumericDefinition _20718;
            internal FormattedStringDefinition _20724;
            internal DropdownDefinition _20722;
            internal HorizontalLayoutDefinition _20716;
            internal SeparatorDefinition _20726;
            internal CheckBoxDefinition _20728;
            internal FormattedStringDefinition _20734;
            internal DropdownDefinition _20732;
            internal FormattedStringDefinition _20740;
            internal EditNumericDefinition _20738;
            internal VerticalLayoutDefinition _20736;
            internal VerticalLayoutDefinition _20730;
            internal SeparatorDefinition _20742;
            internal FormattedStringDefinition _20746;
            internal CheckBoxDefinition _20744;
            internal FormattedStringDefinition _20754;
            internal DropdownDefinition.Item _20752;
            internal FormattedStringDefinition _20758;
            internal DropdownDefinition.Item _20756;
            internal FormattedStringDefinition _20760;
            internal DropdownDefinition _20750;
            internal SeparatorDefinition _20762;
            internal FormattedStringDefinition _20766;
            internal CheckBoxDefinition _20764;
            internal VerticalLayoutDefinition _20748;
            internal VerticalLayoutDefinition _20626;
            internal CollapsiblePanelDefinition _20624;
            internal FormattedStringDefinition _20776;
            internal DropdownDefinition.Item _20774;
            internal FormattedStringDefinition _20778;
            internal DropdownDefinition _20772;
            internal DropdownDefinition _20782;
            internal VerticalLayoutDefinition _20780;
            internal SeparatorDefinition _20784;
            internal FormattedStringDefinition _20790;
            internal EditNumericDefinition _20788;
            internal FormattedStringDefinition _20794;
            internal DropdownDefinition _20792;
            internal HorizontalLayoutDefinition _20786;
            internal FormattedStringDefinition _20802;
            internal DropdownDefinition.Item _20800;
            internal FormattedStringDefinition _20804;
            internal DropdownDefinition _20798;
            internal VerticalLayoutDefinition _20796;
            internal VerticalLayoutDefinition _20770;
            internal SeparatorDefinition _20806;
            internal CheckBoxDefinition _20808;
            internal FormattedStringDefinition _20816;
            internal DropdownDefinition.Item _20814;
            internal FormattedStringDefinition _20820;
            internal DropdownDefinition.Item _20818;
            internal FormattedStringDefinition _20824;
            internal DropdownDefinition.Item _20822;
            internal FormattedStringDefinition _20828;
            internal DropdownDefinition.Item _20826;
            internal FormattedStringDefinition _20830;
            internal DropdownDefinition _20812;
            internal FormattedStringDefinition _20834;
            internal DropdownDefinition _20832;
            internal FormattedStringDefinition _20840;
            internal EditNumericDefinition _20838;
            internal FormattedStringDefinition _20844;
            internal EditNumericDefinition _20842;
            internal VerticalLayoutDefinition _20836;
            internal VerticalLayoutDefinition _20810;
            internal CollapsiblePanelDefinition _20768;
            /// <summary>
            /// _Tasks is a type nested inside UIDefinition, the type of the single _20002 field.
            /// Only two fields use it: this one and _20846.
            /// </summary>
            internal UIDefinition._Tasks _20028;
            internal FormattedStringDefinition _20854;
            internal CheckBoxDefinition _20852;
            internal ButtonDefinition _20858;
            internal HorizontalLayoutDefinition _20856;
            internal HorizontalLeftRightAlignLayoutDefinition _20850;
            internal SeparatorDefinition _20860;
            internal FormattedStringDefinition _20866;
            internal CheckBoxDefinition _20864;
            internal SeparatorDefinition _20868;
            internal FormattedStringDefinition _20876;
            internal CheckBoxDefinition _20874;
            internal FormattedStringDefinition _20880;
            internal CheckBoxDefinition _20878;
            internal HorizontalLayoutDefinition _20872;
            internal VerticalLayoutDefinition _20870;
            internal SeparatorDefinition _20882;
            internal FormattedStringDefinition _20888;
            /// <summary>
            /// Stdlib.Format is written with its qualifier even though the using directive brings
            /// Stdlib into scope. This keeps the field bound to that Format even if another
            /// imported namespace also declares a Format type. Only this field and _20896 have this
            /// type.
            /// </summary>
            internal Stdlib.Format _20890;
            internal DropdownDefinition.Item _20886;
            internal FormattedStringDefinition _20894;
            internal Stdlib.Format _20896;
            internal DropdownDefinition.Item _20892;
            internal FormattedStringDefinition _20898;
            internal DropdownDefinition _20884;
            internal FormattedStringDefinition _20902;
            internal CheckBoxDefinition _20900;
            internal FormattedStringDefinition _20906;
            internal CheckBoxDefinition _20904;
            internal FormattedStringDefinition _20910;
            internal CheckBoxDefinition _20908;
            internal SeparatorDefinition _20912;
            internal FormattedStringDefinition _20916;
            internal CheckBoxDefinition _20914;
            internal FormattedStringDefinition _20920;
            internal CheckBoxDefinition _20918;
            internal VerticalLayoutDefinition _20862;
            internal SeparatorDefinition _20922;
            internal ButtonDefinition _20928;
            internal HorizontalRightAlignLayoutDefinition _20926;
            internal VerticalLayoutDefinition _20924;
            internal SeparatorDefinition _20930;
            internal CheckBoxDefinition _20932;
            internal FormattedStringDefinition _20940;
            internal DropdownDefinition.Item _20938;
            internal FormattedStringDefinition _20944;
            internal DropdownDefinition.Item _20942;
            internal FormattedStringDefinition _20948;
            internal DropdownDefinition.Item _20946;
            internal FormattedStringDefinition _20950;
            internal DropdownDefinition _20936;
            internal FormattedStringDefinition _20956;
            internal DropdownDefinition.Item _20954;
            internal FormattedStringDefinition _20960;
            internal DropdownDefinition.Item _20958;
            internal FormattedStringDefinition _20964;
            internal DropdownDefinition.Item _20962;
            internal FormattedStringDefinition _20966;
            internal DropdownDefinition _20952;
            internal SeparatorDefinition _20968;
            internal FormattedStringDefinition _20976;
            internal DropdownDefinition.Item _20974;
            internal FormattedStringDefinition _20980;
            internal DropdownDefinition.Item _20978;
            internal FormattedStringDefinition _20982;
            internal DropdownDefinition _20972;
            internal DropdownDefinition.Item _20986;
            internal DropdownDefinition.Item _20988;
            internal FormattedStringDefinition _20990;
            internal DropdownDefinition _20984;
            internal HorizontalLayoutDefinition _20970;
            internal FormattedStringDefinition _20994;
            internal CheckBoxDefinition _20992;
            internal VerticalLayoutDefinition _20934;
            internal CollapsiblePanelDefinition _20848;
            internal FormattedStringDefinition _21004;
            internal DropdownDefinition.Item _21002;
            internal FormattedStringDefinition _21008;
            internal DropdownDefinition.Item _21006;
            internal FormattedStringDefinition _21012;
            internal DropdownDefinition.Item _21010;
            internal FormattedStringDefinition _21014;
            internal DropdownDefinition _21000;
            internal DropdownDefinition _21018;
            internal FormattedStringDefinition _21022;
            internal DropdownDefinition _21020;
            internal HorizontalLayoutDefinition _21016;
            internal DropdownDefinition _21026;
            internal FormattedStringDefinition _21030;
            internal DropdownDefinition _21028;
            internal HorizontalLayoutDefinition _21024;
            internal SeparatorDefinition _21032;
            internal FormattedStringDefinition _21038;
            internal EditNumericDefinition _21036;
            internal FormattedStringDefinition _21042;
            internal DropdownDefinition _21040;
            internal HorizontalLayoutDefinition _21034;
            internal FormattedStringDefinition _21050;
            internal DropdownDefinition.Item _21048;
            internal FormattedStringDefinition _21054;
            internal DropdownDefinition.Item _21052;
            internal FormattedStringDefinition _21058;
            internal DropdownDefinition.Item _21056;
            internal FormattedStringDefinition _21060;
            internal DropdownDefinition _21046;
            internal VerticalLayoutDefinition _21044;
            internal VerticalLayoutDefinition _20998;
            internal SeparatorDefinition _21062;
            internal CheckBoxDefinition _21064;
            internal FormattedStringDefinition _21072;
            internal DropdownDefinition.Item _21070;
            internal FormattedStringDefinition _21076;
            internal DropdownDefinition.Item _21074;
            internal FormattedStringDefinition _21080;
            internal DropdownDefinition.Item _21078;
            internal FormattedStringDefinition _21084;
            internal DropdownDefinition.Item _21082;
            internal FormattedStringDefinition _21086;
            internal DropdownDefinition _21068;
            internal FormattedStringDefinition _21090;
            internal DropdownDefinition _21088;
            internal FormattedStringDefinition _21096;
            internal EditNumericDefinition _21094;
            internal VerticalLayoutDefinition _21092;
            internal VerticalLayoutDefinition _21066;
            internal SeparatorDefinition _21098;
            internal FormattedStringDefinition _21106;
            internal DropdownDefinition.Item _21104;
            internal FormattedStringDefinition _21110;
            internal DropdownDefinition.Item _21108;
            internal FormattedStringDefinition _21112;
            internal DropdownDefinition _21102;
            internal DropdownDefinition.Item _21118;
            internal DropdownDefinition.Item _21120;
            internal FormattedStringDefinition _21122;
            internal DropdownDefinition _21116;
            internal FormattedStringDefinition _21128;
            internal DropdownDefinition.Item _21126;
            internal FormattedStringDefinition _21132;
            internal DropdownDefinition.Item _21130;
            internal FormattedStringDefinition _21134;
            internal DropdownDefinition _21124;
            internal FormattedStringDefinition _21138;
            internal CheckBoxDefinition _21136;
            internal VerticalLayoutDefinition _21114;
            internal VerticalLayoutDefinition _21100;
            internal CollapsiblePanelDefinition _20996;
            internal UIDefinition._Tasks _20846;
            /// <summary>
            /// This is the only field typed UIDefinition. The enclosing type of the _Tasks fields
            /// _20028 and _20846 is this same UIDefinition.
            /// </summary>
            internal UIDefinition _20002;
            /// <summary>
            /// This is the first expression field. Expression objects are per instance, like the
            /// definitions. The ValueExpression, PropertyExpression, FieldExpression,
            /// MethodExpression, BinaryOperatorExpression, UnaryOperatorExpression and
            /// DynamicMemberExpression fields each start at their type's default.
            /// </summary>
            internal ValueExpression _21149;
            internal ValueExpression _21146;
            internal ValueExpression _21143;
            internal PropertyExpression _21156;
            internal FormattedStringDefinition _21164;
            /// <summary>
            /// The menu-item definition types are nested inside ButtonDefinition. Their element
            /// counterparts, such as the field below, are nested inside
            /// UI.Windows.Elements.ButtonElement, so each kind of menu item has a definition type
            /// and an element type.
            /// </summary>
            internal ButtonDefinition.ButtonMenuItemDefinition _21162;
            /// <summary>
            /// UI is the alias declared for IxmeRa.UI, so UI.Windows.Elements here means
            /// IxmeRa.UI.Windows.Elements. Writing the alias prefix keeps element types apart from
            /// the definition types imported from IxmeRa.UI.Windows.XML and
            /// IxmeRa.UI.Windows.XML.Elements. If the alias were removed, every UI.-prefixed field
            /// type would fail to resolve.
            /// </summary>
            internal UI.Windows.Elements.ButtonElement.ButtonMenuItem _21160;
            internal ButtonDefinition.SeparatorMenuItemDefinition _21168;
            internal UI.Windows.Elements.ButtonElement.SeparatorMenuItem _21166;
            internal FormattedStringDefinition _21174;
            internal ButtonDefinition.CheckMenuItemDefinition _21172;
            internal PropertyExpression _21177;
            internal PropertyExpression _21182;
            internal UI.Windows.Elements.ButtonElement.CheckMenuItem _21170;
            /// <summary>
            /// The five ButtonElement fields (_21153, _21279, _21489, _22384, _22497) match in
            /// number the five ButtonDefinition fields (_20008, _20042, _20178, _20858, _20928).
            /// </summary>
            internal UI.Windows.Elements.ButtonElement _21153;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21151;
            internal PropertyExpression _21189;
            /// <summary>
            /// DynamicMemberExpression appears only here, at _21262 and at _22369.
            /// </summary>
            internal DynamicMemberExpression _21197;
            internal PropertyExpression _21194;
            internal PropertyExpression _21202;
            /// <summary>
            /// The VariableDropdownElement fields (_21186, _21206, _21221, _21238) are a separate
            /// type from the plain DropdownElement fields. A value of one of these types cannot be
            /// stored in a field of the other unless the types are related by inheritance.
            /// </summary>
            internal UI.Windows.Elements.VariableDropdownElement _21186;
            internal PropertyExpression _21209;
            internal ValueExpression _21217;
            internal FieldExpression _21214;
            internal UI.Windows.Elements.VariableDropdownElement _21206;
            internal PropertyExpression _21224;
            internal ValueExpression _21232;
            internal FieldExpression _21229;
            internal UI.Windows.Elements.VariableDropdownElement _21221;
            internal PropertyExpression _21241;
            internal PropertyExpression _21246;
            internal ValueExpression _21254;
            internal FieldExpression _21251;
            internal UI.Windows.Elements.VariableDropdownElement _21238;
            internal UI.Windows.Layouts.VerticalLayoutElement _21236;
            /// <summary>
            /// This is the only FixedPanelElement field, the element-side type that matches the
            /// _20004 definition field. Like every UI.-prefixed field, it starts at its type's
            /// default.
            /// </summary>
            internal UI.Windows.Panels.FixedPanelElement _21140;
            internal DynamicMemberExpression _21262;
            internal PropertyExpression _21259;
            internal PropertyExpression _21273;
            internal UI.Windows.Elements.CheckBoxElement _21270;
            internal PropertyExpression _21285;
            internal BinaryOperatorExpression _21282;
            /// <summary>
            /// This is the first of the four MethodExpression fields; the others are _21492, _22387
            /// and _22500. Four static MethodInfo fields are also declared (_21292, _21494, _22389,
            /// _22502).
            /// </summary>
            internal MethodExpression _21290;
            internal UI.Windows.Elements.ButtonElement _21279;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21277;
            /// <summary>
            /// HorizontalLeftRightAlignLayoutElement is a separate type from
            /// HorizontalLayoutElement and HorizontalRightAlignLayoutElement. Its definition-side
            /// type, HorizontalLeftRightAlignLayoutDefinition, is used by _20034 and _20850.
            /// </summary>
            internal UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement _21268;
            internal PropertyExpression _21300;
            internal BinaryOperatorExpression _21297;
            internal PropertyExpression _21307;
            internal UI.Windows.Elements.CheckBoxElement _21304;
            internal PropertyExpression _21316;
            internal UI.Windows.Elements.CheckBoxElement _21313;
            internal PropertyExpression _21323;
            internal UI.Windows.Elements.EditNumericElement _21320;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21311;
            internal UI.Windows.Elements.BreakElement _21327;
            internal PropertyExpression _21334;
            internal UI.Windows.Elements.CheckBoxElement _21331;
            internal PropertyExpression _21341;
            internal UI.Windows.Elements.DropdownElement _21338;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21329;
            internal UI.Windows.Elements.BreakElement _21345;
            internal PropertyExpression _21350;
            internal UI.Windows.Elements.CheckBoxElement _21347;
            internal PropertyExpression _21357;
            internal UI.Windows.Elements.CheckBoxElement _21354;
            internal PropertyExpression _21364;
            internal UI.Windows.Elements.CheckBoxElement _21361;
            internal UI.Windows.Elements.BreakElement _21368;
            internal PropertyExpression _21373;
            internal UI.Windows.Elements.CheckBoxElement _21370;
            internal PropertyExpression _21380;
            internal UI.Windows.Elements.CheckBoxElement _21377;
            /// <summary>
            /// ColumnLayoutElement is only used for _21294 and _21388. On the definition side,
            /// ColumnLayoutDefinition is likewise only used for _20044 and _20104.
            /// </summary>
            internal UI.Windows.Layouts.ColumnLayoutElement _21294;
            internal UI.Windows.Elements.SeparatorElement _21384;
            internal UI.Windows.Elements.CheckBoxElement _21386;
            internal BinaryOperatorExpression _21391;
            internal PropertyExpression _21396;
            internal UI.Windows.Elements.CheckBoxElement _21393;
            internal PropertyExpression _21405;
            internal UI.Windows.Elements.CheckBoxElement _21402;
            internal PropertyExpression _21412;
            internal UI.Windows.Elements.EditNumericElement _21409;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21400;
            internal UI.Windows.Elements.BreakElement _21416;
            internal PropertyExpression _21421;
            internal UI.Windows.Elements.CheckBoxElement _21418;
            internal PropertyExpression _21428;
            internal UI.Windows.Elements.CheckBoxElement _21425;
            internal PropertyExpression _21435;
            internal UI.Windows.Elements.CheckBoxElement _21432;
            internal UI.Windows.Elements.BreakElement _21439;
            internal PropertyExpression _21444;
            internal UI.Windows.Elements.CheckBoxElement _21441;
            internal PropertyExpression _21451;
            internal UI.Windows.Elements.CheckBoxElement _21448;
            internal PropertyExpression _21458;
            internal UI.Windows.Elements.CheckBoxElement _21455;
            internal UI.Windows.Layouts.ColumnLayoutElement _21388;
            internal UI.Windows.Elements.SeparatorElement _21462;
            internal PropertyExpression _21469;
            internal UI.Windows.Elements.CheckBoxElement _21466;
            internal BinaryOperatorExpression _21476;
            internal PropertyExpression _21479;
            internal UI.Windows.Elements.DropdownElement _21473;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21464;
            internal UI.Windows.Elements.SeparatorElement _21483;
            internal MethodExpression _21492;
            internal UI.Windows.Elements.ButtonElement _21489;
            /// <summary>
            /// HorizontalRightAlignLayoutElement is used for _21487 and _22495, matching the two
            /// HorizontalRightAlignLayoutDefinition fields, _20176 and _20926.
            /// </summary>
            internal UI.Windows.Layouts.HorizontalRightAlignLayoutElement _21487;
            internal UI.Windows.Layouts.VerticalLayoutElement _21485;
            internal UI.Windows.Layouts.VerticalLayoutElement _21266;
            internal UI.Windows.Elements.SeparatorElement _21496;
            internal PropertyExpression _21501;
            internal PropertyExpression _21508;
            internal UI.Windows.Elements.CheckBoxElement _21505;
            internal PropertyExpression _21517;
            internal UI.Windows.Elements.DropdownElement _21514;
            internal UI.Windows.Elements.CheckBoxElement _21521;
            internal PropertyExpression _21526;
            internal UI.Windows.Elements.CheckBoxElement _21523;
            internal UI.Windows.Layouts.VerticalLayoutElement _21512;
            internal UI.Windows.Elements.SeparatorElement _21530;
            internal PropertyExpression _21535;
            internal UI.Windows.Elements.CheckBoxElement _21532;
            internal PropertyExpression _21544;
            internal UI.Windows.Elements.DropdownElement _21541;
            internal PropertyExpression _21553;
            internal UI.Windows.Elements.EditNumericElement _21550;
            internal UI.Windows.Elements.SeparatorElement _21557;
            internal ValueExpression _21565;
            internal BinaryOperatorExpression _21562;
            internal PropertyExpression _21568;
            internal UI.Windows.Elements.DropdownElement _21559;
            internal UI.Windows.Elements.SeparatorElement _21572;
            internal UI.Windows.Layouts.VerticalLayoutElement _21548;
            internal PropertyExpression _21577;
            internal UI.Windows.Elements.DropdownElement _21574;
            internal UI.Windows.Layouts.VerticalLayoutElement _21539;
            internal UI.Windows.Elements.SeparatorElement _21581;
            internal PropertyExpression _21586;
            internal UI.Windows.Elements.CheckBoxElement _21583;
            internal PropertyExpression _21595;
            internal UI.Windows.Elements.DropdownElement _21592;
            internal PropertyExpression _21604;
            internal UI.Windows.Elements.EditNumericElement _21601;
            internal UI.Windows.Elements.SeparatorElement _21608;
            internal ValueExpression _21616;
            internal BinaryOperatorExpression _21613;
            internal UI.Windows.Elements.DropdownElement _21610;
            internal UI.Windows.Layouts.VerticalLayoutElement _21599;
            internal ValueExpression _21624;
            internal BinaryOperatorExpression _21621;
            internal UI.Windows.Elements.SeparatorElement _21618;
            internal ValueExpression _21638;
            internal BinaryOperatorExpression _21635;
            internal BinaryOperatorExpression _21632;
            /// <summary>
            /// This is the first UnaryOperatorExpression field. The other is _21936. All remaining
            /// operator expressions in the class are BinaryOperatorExpression fields.
            /// </summary>
            internal UnaryOperatorExpression _21629;
            internal PropertyExpression _21641;
            internal UI.Windows.Elements.CheckBoxElement _21626;
            internal UI.Windows.Layouts.VerticalLayoutElement _21590;
            internal UI.Windows.Elements.SeparatorElement _21647;
            internal PropertyExpression _21652;
            internal UI.Windows.Elements.CheckBoxElement _21649;
            internal PropertyExpression _21659;
            internal UI.Windows.Elements.CheckBoxElement _21656;
            internal UI.Windows.Layouts.VerticalLayoutElement _21645;
            internal UI.Windows.Layouts.VerticalLayoutElement _21498;
            /// <summary>
            /// This is the first CollapsiblePanelElement field. The others are _21663, _21693,
            /// _21778, _22056, _22240, _22363 and _22554.
            /// </summary>
            internal UI.Windows.Panels.CollapsiblePanelElement _21256;
            internal PropertyExpression _21666;
            internal PropertyExpression _21673;
            internal PropertyExpression _21680;
            internal UI.Windows.Elements.DropdownElement _21677;
            internal PropertyExpression _21689;
            internal UI.Windows.Elements.EditNumericElement _21686;
            internal UI.Windows.Layouts.VerticalLayoutElement _21684;
            internal UI.Windows.Layouts.VerticalLayoutElement _21670;
            internal UI.Windows.Panels.CollapsiblePanelElement _21663;
            internal PropertyExpression _21696;
            internal PropertyExpression _21703;
            internal PropertyExpression _21710;
            internal UI.Windows.Elements.DropdownElement _21707;
            internal PropertyExpression _21719;
            internal UI.Windows.Elements.CheckBoxElement _21716;
            internal UI.Windows.Elements.SeparatorElement _21723;
            internal PropertyExpression _21728;
            internal UI.Windows.Elements.CheckBoxElement _21725;
            internal UI.Windows.Layouts.VerticalLayoutElement _21714;
            internal PropertyExpression _21737;
            internal UI.Windows.Elements.EditNumericElement _21734;
            internal UI.Windows.Layouts.VerticalLayoutElement _21732;
            internal UI.Windows.Layouts.VerticalLayoutElement _21700;
            internal UI.Windows.Elements.SeparatorElement _21741;
            internal PropertyExpression _21746;
            internal PropertyExpression _21753;
            internal UI.Windows.Elements.DropdownElement _21750;
            internal PropertyExpression _21760;
            internal PropertyExpression _21765;
            internal UI.Windows.Elements.DropdownElement _21757;
            internal PropertyExpression _21774;
            internal UI.Windows.Elements.EditNumericElement _21771;
            internal UI.Windows.Layouts.VerticalLayoutElement _21769;
            internal UI.Windows.Layouts.VerticalLayoutElement _21743;
            internal UI.Windows.Panels.CollapsiblePanelElement _21693;
            internal PropertyExpression _21781;
            internal PropertyExpression _21788;
            internal PropertyExpression _21795;
            internal UI.Windows.Elements.DropdownElement _21792;
            internal ValueExpression _21807;
            internal BinaryOperatorExpression _21804;
            internal PropertyExpression _21810;
            internal UI.Windows.Elements.DropdownElement _21801;
            internal PropertyExpression _21817;
            internal PropertyExpression _21822;
            internal UI.Windows.Elements.DropdownElement _21814;
            internal UI.Windows.Layouts.VerticalLayoutElement _21799;
            internal UI.Windows.Elements.SeparatorElement _21826;
            internal PropertyExpression _21833;
            internal UI.Windows.Elements.EditNumericElement _21830;
            internal PropertyExpression _21840;
            internal PropertyExpression _21845;
            internal PropertyExpression _21850;
            internal UI.Windows.Elements.DropdownElement _21837;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21828;
            internal ValueExpression _21863;
            internal BinaryOperatorExpression _21860;
            internal BinaryOperatorExpression _21857;
            internal UI.Windows.Elements.DropdownElement _21865;
            internal UI.Windows.Layouts.VerticalLayoutElement _21854;
            internal BinaryOperatorExpression _21870;
            internal UI.Windows.Elements.DropdownElement _21872;
            internal UI.Windows.Layouts.VerticalLayoutElement _21867;
            internal ValueExpression _21883;
            internal BinaryOperatorExpression _21880;
            internal BinaryOperatorExpression _21877;
            internal UI.Windows.Elements.DropdownElement _21885;
            internal UI.Windows.Layouts.VerticalLayoutElement _21874;
            internal UI.Windows.Layouts.VerticalLayoutElement _21785;
            internal UI.Windows.Elements.SeparatorElement _21887;
            internal ValueExpression _21895;
            internal BinaryOperatorExpression _21892;
            internal PropertyExpression _21898;
            internal UI.Windows.Elements.CheckBoxElement _21889;
            internal PropertyExpression _21907;
            internal UI.Windows.Elements.DropdownElement _21904;
            internal PropertyExpression _21914;
            internal PropertyExpression _21919;
            internal UI.Windows.Elements.DropdownElement _21911;
            internal PropertyExpression _21931;
            internal PropertyExpression _21939;
            internal UnaryOperatorExpression _21936;
            internal BinaryOperatorExpression _21928;
            internal PropertyExpression _21944;
            internal UI.Windows.Elements.EditNumericElement _21925;
            internal PropertyExpression _21953;
            internal UI.Windows.Elements.EditNumericElement _21950;
            internal PropertyExpression _21960;
            internal UI.Windows.Elements.EditNumericElement _21957;
            internal UI.Windows.Layouts.HorizontalLayoutElement _21948;
            internal PropertyExpression _21967;
            internal UI.Windows.Elements.EditNumericElement _21964;
            internal UI.Windows.Layouts.VerticalLayoutElement _21923;
            internal UI.Windows.Layouts.VerticalLayoutElement _21902;
            internal UI.Windows.Elements.SeparatorElement _21971;
            internal PropertyExpression _21976;
            internal PropertyExpression _21985;
            internal UI.Windows.Elements.EditNumericElement _21982;
            internal PropertyExpression _21992;
            internal UI.Windows.Elements.EditNumericElement _21989;
            internal UI.Windows.Layouts.VerticalLayoutElement _21980;
            internal UI.Windows.Layouts.VerticalLayoutElement _21973;
            internal UI.Windows.Elements.SeparatorElement _21996;
            internal ValueExpression _22009;
            internal BinaryOperatorExpression _22006;
            internal BinaryOperatorExpression _22003;
            internal PropertyExpression _22012;
            internal UI.Windows.Elements.CheckBoxElement _22000;
            internal UI.Windows.Elements.SeparatorElement _22016;
            internal UI.Windows.Elements.SeparatorElement _22020;
            internal PropertyExpression _22025;
            internal UI.Windows.Elements.CheckBoxElement _22022;
            internal ValueExpression _22038;
            internal BinaryOperatorExpression _22035;
            internal PropertyExpression _22044;
            internal ValueExpression _22049;
            internal BinaryOperatorExpression _22041;
            internal BinaryOperatorExpression _22032;
            internal PropertyExpression _22052;
            internal UI.Windows.Elements.CheckBoxElement _22029;
            internal UI.Windows.Layouts.VerticalLayoutElement _22018;
            internal UI.Windows.Layouts.VerticalLayoutElement _21998;
            internal UI.Windows.Panels.CollapsiblePanelElement _21778;
            internal PropertyExpression _22059;
            internal PropertyExpression _22070;
            internal UI.Windows.Elements.DropdownElement _22067;
            internal ValueExpression _22080;
            internal BinaryOperatorExpression _22077;
            internal PropertyExpression _22083;
            internal PropertyExpression _22091;
            /// <summary>
            /// This is the last FieldExpression field. The set is _21214, _21229, _21251 and this
            /// one. The static FieldInfo fields are a separate set of three: _21219, _21234 and
            /// _22095.
            /// </summary>
            internal FieldExpression _22088;
            internal UI.Windows.Elements.DropdownElement _22074;
            internal ValueExpression _22103;
            internal BinaryOperatorExpression _22100;
            internal PropertyExpression _22106;
            internal UI.Windows.Elements.DropdownElement _22097;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22065;
            internal PropertyExpression _22115;
            internal UI.Windows.Elements.CheckBoxElement _22112;
            internal UI.Windows.Elements.SeparatorElement _22119;
            internal PropertyExpression _22124;
            internal UI.Windows.Elements.DropdownElement _22121;
            internal UI.Windows.Layouts.VerticalLayoutElement _22110;
            internal UI.Windows.Elements.SeparatorElement _22128;
            internal PropertyExpression _22133;
            internal PropertyExpression _22140;
            internal UI.Windows.Elements.EditNumericElement _22137;
            internal PropertyExpression _22147;
            internal PropertyExpression _22150;
            internal PropertyExpression _22155;
            internal UI.Windows.Elements.DropdownElement _22144;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22130;
            internal UI.Windows.Elements.SeparatorElement _22159;
            internal PropertyExpression _22164;
            internal UI.Windows.Elements.CheckBoxElement _22161;
            internal PropertyExpression _22173;
            internal PropertyExpression _22178;
            internal UI.Windows.Elements.DropdownElement _22170;
            internal PropertyExpression _22187;
            internal UI.Windows.Elements.EditNumericElement _22184;
            internal UI.Windows.Layouts.VerticalLayoutElement _22182;
            internal UI.Windows.Layouts.VerticalLayoutElement _22168;
            internal UI.Windows.Elements.SeparatorElement _22191;
            internal ValueExpression _22205;
            internal BinaryOperatorExpression _22202;
            internal ValueExpression _22211;
            internal BinaryOperatorExpression _22208;
            internal BinaryOperatorExpression _22199;
            internal ValueExpression _22217;
            internal BinaryOperatorExpression _22214;
            internal BinaryOperatorExpression _22196;
            internal PropertyExpression _22220;
            internal UI.Windows.Elements.CheckBoxElement _22193;
            internal PropertyExpression _22229;
            internal UI.Windows.Elements.DropdownElement _22226;
            internal UI.Windows.Elements.SeparatorElement _22233;
            internal PropertyExpression _22238;
            internal UI.Windows.Elements.CheckBoxElement _22235;
            internal UI.Windows.Layouts.VerticalLayoutElement _22224;
            internal UI.Windows.Layouts.VerticalLayoutElement _22063;
            internal UI.Windows.Panels.CollapsiblePanelElement _22056;
            internal PropertyExpression _22243;
            internal PropertyExpression _22250;
            internal PropertyExpression _22257;
            internal UI.Windows.Elements.DropdownElement _22254;
            internal PropertyExpression _22266;
            internal PropertyExpression _22271;
            internal UI.Windows.Elements.DropdownElement _22263;
            internal UI.Windows.Layouts.VerticalLayoutElement _22261;
            internal UI.Windows.Elements.SeparatorElement _22275;
            internal PropertyExpression _22282;
            internal UI.Windows.Elements.EditNumericElement _22279;
            internal PropertyExpression _22289;
            internal PropertyExpression _22292;
            internal PropertyExpression _22297;
            internal UI.Windows.Elements.DropdownElement _22286;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22277;
            internal UI.Windows.Elements.DropdownElement _22303;
            internal UI.Windows.Layouts.VerticalLayoutElement _22301;
            internal UI.Windows.Layouts.VerticalLayoutElement _22247;
            internal UI.Windows.Elements.SeparatorElement _22305;
            internal ValueExpression _22313;
            internal BinaryOperatorExpression _22310;
            internal PropertyExpression _22316;
            internal UI.Windows.Elements.CheckBoxElement _22307;
            internal PropertyExpression _22325;
            internal UI.Windows.Elements.DropdownElement _22322;
            internal PropertyExpression _22332;
            internal PropertyExpression _22337;
            internal UI.Windows.Elements.DropdownElement _22329;
            internal ValueExpression _22349;
            internal BinaryOperatorExpression _22346;
            internal PropertyExpression _22352;
            internal UI.Windows.Elements.EditNumericElement _22343;
            internal PropertyExpression _22359;
            internal UI.Windows.Elements.EditNumericElement _22356;
            internal UI.Windows.Layouts.VerticalLayoutElement _22341;
            internal UI.Windows.Layouts.VerticalLayoutElement _22320;
            internal UI.Windows.Panels.CollapsiblePanelElement _22240;
            internal DynamicMemberExpression _22369;
            internal PropertyExpression _22366;
            internal PropertyExpression _22378;
            internal UI.Windows.Elements.CheckBoxElement _22375;
            internal MethodExpression _22387;
            internal UI.Windows.Elements.ButtonElement _22384;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22382;
            internal UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement _22373;
            internal UI.Windows.Elements.SeparatorElement _22391;
            internal PropertyExpression _22399;
            internal BinaryOperatorExpression _22396;
            internal PropertyExpression _22406;
            internal UI.Windows.Elements.CheckBoxElement _22403;
            internal UI.Windows.Elements.SeparatorElement _22410;
            internal PropertyExpression _22419;
            internal UI.Windows.Elements.CheckBoxElement _22416;
            internal PropertyExpression _22426;
            internal UI.Windows.Elements.CheckBoxElement _22423;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22414;
            internal UI.Windows.Layouts.VerticalLayoutElement _22412;
            internal UI.Windows.Elements.SeparatorElement _22430;
            internal PropertyExpression _22435;
            internal UI.Windows.Elements.DropdownElement _22432;
            internal PropertyExpression _22442;
            internal UI.Windows.Elements.CheckBoxElement _22439;
            internal PropertyExpression _22449;
            internal UI.Windows.Elements.CheckBoxElement _22446;
            internal PropertyExpression _22456;
            internal UI.Windows.Elements.CheckBoxElement _22453;
            internal UI.Windows.Elements.SeparatorElement _22460;
            internal PropertyExpression _22468;
            internal PropertyExpression _22465;
            internal PropertyExpression _22478;
            internal PropertyExpression _22475;
            internal UI.Windows.Elements.CheckBoxElement _22462;
            internal PropertyExpression _22487;
            internal UI.Windows.Elements.CheckBoxElement _22484;
            internal UI.Windows.Layouts.VerticalLayoutElement _22393;
            internal UI.Windows.Elements.SeparatorElement _22491;
            internal MethodExpression _22500;
            internal UI.Windows.Elements.ButtonElement _22497;
            internal UI.Windows.Layouts.HorizontalRightAlignLayoutElement _22495;
            internal UI.Windows.Layouts.VerticalLayoutElement _22493;
            internal UI.Windows.Elements.SeparatorElement _22504;
            internal PropertyExpression _22509;
            internal UI.Windows.Elements.CheckBoxElement _22506;
            internal PropertyExpression _22518;
            internal UI.Windows.Elements.DropdownElement _22515;
            internal PropertyExpression _22525;
            internal UI.Windows.Elements.DropdownElement _22522;
            internal UI.Windows.Elements.SeparatorElement _22529;
            internal PropertyExpression _22536;
            internal UI.Windows.Elements.DropdownElement _22533;
            internal PropertyExpression _22543;
            internal UI.Windows.Elements.DropdownElement _22540;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22531;
            internal PropertyExpression _22550;
            internal UI.Windows.Elements.CheckBoxElement _22547;
            internal UI.Windows.Layouts.VerticalLayoutElement _22513;
            internal UI.Windows.Panels.CollapsiblePanelElement _22363;
            internal PropertyExpression _22559;
            internal PropertyExpression _22566;
            internal UI.Windows.Elements.DropdownElement _22563;
            internal ValueExpression _22576;
            internal BinaryOperatorExpression _22573;
            internal PropertyExpression _22581;
            internal PropertyExpression _22586;
            internal UI.Windows.Elements.DropdownElement _22578;
            internal PropertyExpression _22593;
            internal PropertyExpression _22598;
            internal UI.Windows.Elements.DropdownElement _22590;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22570;
            internal ValueExpression _22608;
            internal BinaryOperatorExpression _22605;
            internal UI.Windows.Elements.DropdownElement _22610;
            internal UI.Windows.Elements.DropdownElement _22612;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22602;
            internal UI.Windows.Elements.SeparatorElement _22614;
            internal PropertyExpression _22621;
            internal UI.Windows.Elements.EditNumericElement _22618;
            internal PropertyExpression _22628;
            internal PropertyExpression _22631;
            internal PropertyExpression _22636;
            internal UI.Windows.Elements.DropdownElement _22625;
            internal UI.Windows.Layouts.HorizontalLayoutElement _22616;
            internal PropertyExpression _22645;
            internal UI.Windows.Elements.DropdownElement _22642;
            internal UI.Windows.Layouts.VerticalLayoutElement _22640;
            internal UI.Windows.Layouts.VerticalLayoutElement _22556;
            internal UI.Windows.Elements.SeparatorElement _22649;
            internal ValueExpression _22657;
            internal BinaryOperatorExpression _22654;
            internal UI.Windows.Elements.CheckBoxElement _22651;
            internal PropertyExpression _22664;
            internal UI.Windows.Elements.DropdownElement _22661;
            internal PropertyExpression _22671;
            internal PropertyExpression _22676;
            internal UI.Windows.Elements.DropdownElement _22668;
            internal PropertyExpression _22685;
            internal UI.Windows.Elements.EditNumericElement _22682;
            internal UI.Windows.Layouts.VerticalLayoutElement _22680;
            internal UI.Windows.Layouts.VerticalLayoutElement _22659;
            internal UI.Windows.Elements.SeparatorElement _22689;
            internal PropertyExpression _22694;
            internal PropertyExpression _22701;
            internal UI.Windows.Elements.DropdownElement _22698;
            internal ValueExpression _22713;
            internal BinaryOperatorExpression _22710;
            internal PropertyExpression _22716;
            internal UI.Windows.Elements.DropdownElement _22707;
            internal PropertyExpression _22723;
            internal UI.Windows.Elements.DropdownElement _22720;
            internal PropertyExpression _22730;
            internal UI.Windows.Elements.CheckBoxElement _22727;
            internal UI.Windows.Layouts.VerticalLayoutElement _22705;
            internal UI.Windows.Layouts.VerticalLayoutElement _22691;
            /// <summary>
            /// This is the last CollapsiblePanelElement field. It is declared after every other
            /// element and expression field except the _20000 container below.
            /// </summary>
            internal UI.Windows.Panels.CollapsiblePanelElement _22554;
            /// <summary>
            /// This is the only UIContainer field and the last instance field. It is
            /// reference-typed from the UI alias, so it stays null until assigned.
            /// </summary>
            internal UI.Windows.UIContainer _20000;
            /// <summary>
            /// These reflection fields have no access modifier, which makes them private to the
            /// nested builder class rather than internal. They are static, so one copy is shared by
            /// every builder instance, and a value assigned through any instance is seen by all of
            /// them. They are not readonly, so any code in the class can replace them at any time.
            /// They stay null until first assigned.
            /// </summary>
            static PropertyInfo _21158;
            static PropertyInfo _21179;
            static PropertyInfo _21184;
            static PropertyInfo _21191;
            static PropertyInfo _21199;
            static PropertyInfo _21204;
            static PropertyInfo _21211;
            /// <summary>
            /// FieldInfo describes a field rather than a property. A field of this type cannot hold
            /// a PropertyInfo, because both types derive from MemberInfo but neither derives from
            /// the other.
            /// </summary>
            static FieldInfo _21219;
            static PropertyInfo _21226;
            static FieldInfo _21234;
            static PropertyInfo _21243;
            static PropertyInfo _21248;
            static PropertyInfo _21264;
            static PropertyInfo _21275;
            static PropertyInfo _21287;
            /// <summary>
            /// MethodInfo is the third kind of System.Reflection metadata held statically here.
            /// Like the PropertyInfo and FieldInfo fields, it is shared across all instances and
            /// starts as null.
            /// </summary>
            static MethodInfo _21292;
            static PropertyInfo _21302;
            static PropertyInfo _21309;
            static PropertyInfo _21318;
            static PropertyInfo _21325;
            static PropertyInfo _21336;
            static PropertyInfo _21343;
            static PropertyInfo _21352;
            static PropertyInfo _21359;
            static PropertyInfo _21366;
            static PropertyInfo _21375;
            static PropertyInfo _21382;
            static PropertyInfo _21398;
            static PropertyInfo _21407;
            static PropertyInfo _21414;
            static PropertyInfo _21423;
            static PropertyInfo _21430;
            static PropertyInfo _21437;
            static PropertyInfo _21446;
            static PropertyInfo _21453;
            static PropertyInfo _21460;
            static PropertyInfo _21471;
            static PropertyInfo _21481;
            static MethodInfo _21494;
            static PropertyInfo _21503;
            static PropertyInfo _21510;
            static PropertyInfo _21519;
            static PropertyInfo _21528;
            static PropertyInfo _21537;
            static PropertyInfo _21546;
            static PropertyInfo _21555;
            static PropertyInfo _21570;
            static PropertyInfo _21579;
            static PropertyInfo _21588;
            static PropertyInfo _21597;
            static PropertyInfo _21606;
            static PropertyInfo _21643;
            static PropertyInfo _21654;
            static PropertyInfo _21661;
            static PropertyInfo _21668;
            static PropertyInfo _21675;
            static PropertyInfo _21682;
            static PropertyInfo _21691;
            static PropertyInfo _21698;
            static PropertyInfo _21705;
            static PropertyInfo _21712;
            static PropertyInfo _21721;
            static PropertyInfo _21730;
            static PropertyInfo _21739;
            static PropertyInfo _21748;
            static PropertyInfo _21755;
            static PropertyInfo _21762;
            static PropertyInfo _21767;
            static PropertyInfo _21776;
            static PropertyInfo _21783;
            static PropertyInfo _21790;
            static PropertyInfo _21797;
            static PropertyInfo _21812;
            static PropertyInfo _21819;
            static PropertyInfo _21824;
            static PropertyInfo _21835;
            static PropertyInfo _21842;
            static PropertyInfo _21847;
            static PropertyInfo _21852;
            static PropertyInfo _21900;
            static PropertyInfo _21909;
            static PropertyInfo _21916;
            static PropertyInfo _21921;
            static PropertyInfo _21933;
            static PropertyInfo _21941;
            static PropertyInfo _21946;
            static PropertyInfo _21955;
            static PropertyInfo _21962;
            static PropertyInfo _21969;
            static PropertyInfo _21978;
            static PropertyInfo _21987;
            static PropertyInfo _21994;
            static PropertyInfo _22014;
            static PropertyInfo _22027;
            static PropertyInfo _22046;
            static PropertyInfo _22054;
            static PropertyInfo _22061;
            static PropertyInfo _22072;
            static PropertyInfo _22085;
            static PropertyInfo _22093;
            static FieldInfo _22095;
            static PropertyInfo _22108;
            static PropertyInfo _22117;
            static PropertyInfo _22126;
            static PropertyInfo _22135;
            static PropertyInfo _22142;
            static PropertyInfo _22152;
            static PropertyInfo _22157;
            static PropertyInfo _22166;
            static PropertyInfo _22175;
            static PropertyInfo _22180;
            static PropertyInfo _22189;
            static PropertyInfo _22222;
            static PropertyInfo _22231;
            static PropertyInfo _22245;
            static PropertyInfo _22252;
            static PropertyInfo _22259;
            static PropertyInfo _22268;
            static PropertyInfo _22273;
            static PropertyInfo _22284;
            static PropertyInfo _22294;
            static PropertyInfo _22299;
            static PropertyInfo _22318;
            static PropertyInfo _22327;
            static PropertyInfo _22334;
            static PropertyInfo _22339;
            static PropertyInfo _22354;
            static PropertyInfo _22361;
            static PropertyInfo _22371;
            static PropertyInfo _22380;
            static MethodInfo _22389;
            static PropertyInfo _22401;
            static PropertyInfo _22408;
            static PropertyInfo _22421;
            static PropertyInfo _22428;
            static PropertyInfo _22437;
            static PropertyInfo _22444;
            static PropertyInfo _22451;
            static PropertyInfo _22458;
            static PropertyInfo _22470;
            static PropertyInfo _22472;
            static PropertyInfo _22480;
            static PropertyInfo _22482;
            static PropertyInfo _22489;
            /// <summary>
            /// This is the last MethodInfo field. Only the PropertyInfo fields follow it, down to
            /// _22732, the last static field. It is also null until assigned.
            /// </summary>
            static MethodInfo _22502;
            static PropertyInfo _22511;
            static PropertyInfo _22520;
            static PropertyInfo _22527;
            static PropertyInfo _22538;
            static PropertyInfo _22545;
            static PropertyInfo _22552;
            static PropertyInfo _22561;
            static PropertyInfo _22568;
            static PropertyInfo _22583;
            static PropertyInfo _22588;
            static PropertyInfo _22595;
            static PropertyInfo _22600;
            static PropertyInfo _22623;
            static PropertyInfo _22633;
            static PropertyInfo _22638;
            static PropertyInfo _22647;
            static PropertyInfo _22666;
            static PropertyInfo _22673;
            static PropertyInfo _22678;
            static PropertyInfo _22687;
            static PropertyInfo _22696;
            static PropertyInfo _22703;
            static PropertyInfo _22718;
            static PropertyInfo _22725;
            static PropertyInfo _22732;
        }
    }
}
