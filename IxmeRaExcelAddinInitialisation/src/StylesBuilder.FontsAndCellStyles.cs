/*
 * Builds the fonts, lines, fills, row layouts and plot markers of a report style one object at a
 * time, and keeps each object in a numbered field of the nested builder. The work is split into
 * steps Part0 to Part31. Each step creates a few leaf objects (TextStyle, LineStyle, FillStyle,
 * PointStyle, symbol specifications) and, once all of a composite's pieces exist, the composite
 * that points at them: the header, sign-off, section, table, crosstab, Pareto, histogram,
 * frequency and agreement styles. Later steps read fields that earlier steps wrote, and every such
 * read in these methods points back to an earlier step, so the steps have to run in ascending
 * order.
 */
using System;
using System.Drawing;
using IxmeRa.Core;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Services;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class StylesBuilder
        {
            /// <summary>
            /// Each field that these steps write is assigned exactly once. Until its step has run,
            /// a field holds its type's default value, so a step that reads it too early builds its
            /// composite from that default and not from the intended style.
            /// </summary>
            internal IxmeRa.Statistics.StyleDefinitions _0;
            internal IxmeRa.Statistics.StyleDefinition _2;
            /// <summary>
            /// Copied in Part5 from palette, together with _56. _62 is copied in Part6, and the
            /// header pieces up to _84 are copied in Part6 and Part7, in the same way.
            /// </summary>
            internal IxmeRa.Statistics.PredefinedColorList _4;
            internal IxmeRa.Statistics.StyleMap _56;
            internal IxmeRa.Statistics.StyleMap _62;
            /// <summary>
            /// Composed in Part8 from _70, _74, _78, _82, _84 and _86, so all six must be set
            /// before that line runs.
            /// </summary>
            internal IxmeRa.Statistics.StyleDefinition.HeaderStyle _68;
            internal IxmeRa.Statistics.StyleDefinition.RowTextStyle _70;
            internal IxmeRa.Statistics.StyleDefinition.RowTextStyle _74;
            internal IxmeRa.Statistics.StyleDefinition.RowTextStyle _78;
            internal IxmeRa.Statistics.TextStyle _82;
            internal IxmeRa.Statistics.FillStyle _84;
            internal IxmeRa.Statistics.LineStyle _86;
            /// <summary>
            /// Composed in Part10 from the row styles _90, _94, _98 and _102, which are built
            /// across Part8, Part9 and Part10.
            /// </summary>
            internal IxmeRa.Statistics.StyleDefinition.SignOffStyle _88;
            internal IxmeRa.Statistics.StyleDefinition.RowTextStyle _90;
            internal IxmeRa.Statistics.TextStyle _92;
            internal IxmeRa.Statistics.StyleDefinition.RowTextStyle _94;
            internal IxmeRa.Statistics.TextStyle _96;
            internal IxmeRa.Statistics.StyleDefinition.RowTextStyle _98;
            internal IxmeRa.Statistics.TextStyle _100;
            internal IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle _102;
            internal IxmeRa.Statistics.LineStyle _104;
            internal IxmeRa.Statistics.TextStyle _106;
            /// <summary>
            /// Composed in Part12 from _110, _116, _122 and _128, which are built across Part10,
            /// Part11 and Part12.
            /// </summary>
            internal IxmeRa.Statistics.StyleDefinition.SectionStyle _108;
            internal IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle _110;
            internal IxmeRa.Statistics.LineStyle _112;
            internal IxmeRa.Statistics.TextStyle _114;
            internal IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle _116;
            internal IxmeRa.Statistics.LineStyle _118;
            internal IxmeRa.Statistics.TextStyle _120;
            internal IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle _122;
            internal IxmeRa.Statistics.LineStyle _124;
            internal IxmeRa.Statistics.TextStyle _126;
            internal IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle _128;
            internal IxmeRa.Statistics.LineStyle _130;
            internal IxmeRa.Statistics.TextStyle _132;
            /// <summary>
            /// Composed in Part18 from the four row styles, the two column styles, the notes style
            /// and the databar style built in Part13 to Part18.
            /// </summary>
            internal IxmeRa.Statistics.StyleDefinition._TableStyle _134;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle _136;
            internal IxmeRa.Statistics.TextStyle _138;
            internal IxmeRa.Statistics.LineStyle _140;
            internal IxmeRa.Statistics.FillStyle _142;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle _144;
            internal IxmeRa.Statistics.TextStyle _146;
            internal IxmeRa.Statistics.LineStyle _148;
            internal IxmeRa.Statistics.FillStyle _150;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle _152;
            internal IxmeRa.Statistics.TextStyle _154;
            internal IxmeRa.Statistics.LineStyle _156;
            internal IxmeRa.Statistics.FillStyle _158;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle _160;
            internal IxmeRa.Statistics.TextStyle _162;
            internal IxmeRa.Statistics.LineStyle _164;
            internal IxmeRa.Statistics.FillStyle _166;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._ColumnStyle _168;
            internal IxmeRa.Statistics.LineStyle _170;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._ColumnStyle _172;
            internal IxmeRa.Statistics.LineStyle _174;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._NotesStyle _176;
            internal IxmeRa.Statistics.TextStyle _178;
            internal IxmeRa.Statistics.TextStyle _180;
            internal IxmeRa.Statistics.LineStyle _182;
            internal IxmeRa.Statistics.FillStyle _184;
            internal IxmeRa.Statistics.StyleDefinition._TableStyle._DatabarCellStyle _186;
            internal IxmeRa.Statistics.ColorSpecification _188;
            internal IxmeRa.Statistics.LineStyle _190;
            /// <summary>
            /// Composed in Part21 from _194 (Part19), _206 (Part20) and _214 (Part21).
            /// </summary>
            internal IxmeRa.Statistics.StyleDefinition._CrosstabStyle _192;
            internal IxmeRa.Statistics.StyleDefinition._CrosstabStyle._DimensionStyle _194;
            internal IxmeRa.Statistics.TextStyle _196;
            internal IxmeRa.Statistics.TextStyle _198;
            internal IxmeRa.Statistics.TextStyle _200;
            internal IxmeRa.Statistics.FillStyle _202;
            internal IxmeRa.Statistics.LineStyle _204;
            internal IxmeRa.Statistics.StyleDefinition._CrosstabStyle._CrosstabCellStyle _206;
            internal IxmeRa.Statistics.TextStyle _208;
            internal IxmeRa.Statistics.FillStyle _210;
            internal IxmeRa.Statistics.LineStyle _212;
            internal IxmeRa.Statistics.StyleDefinition._CrosstabStyle.TotalStyle _214;
            internal IxmeRa.Statistics.TextStyle _216;
            internal IxmeRa.Statistics.TextStyle _218;
            internal IxmeRa.Statistics.FillStyle _220;
            internal IxmeRa.Statistics.LineStyle _222;
            internal IxmeRa.Statistics.PlotStyle _224;
            internal IxmeRa.Statistics.TextStyle _226;
            internal IxmeRa.Statistics.TextStyle _228;
            internal IxmeRa.Statistics.TextStyle _230;
            internal IxmeRa.Statistics.TextStyle _232;
            internal IxmeRa.Statistics.TextStyle _234;
            internal IxmeRa.Statistics.TextStyle _236;
            internal IxmeRa.Statistics.TextStyle _238;
            internal IxmeRa.Statistics.LineStyle _240;
            internal IxmeRa.Statistics.LineStyle _242;
            internal IxmeRa.Statistics.LineStyle _244;
            internal IxmeRa.Statistics.FillStyle _246;
            internal IxmeRa.Statistics.LineStyle _248;
            internal IxmeRa.Statistics.LineStyle _250;
            internal IxmeRa.Statistics.LineStyle _252;
            internal IxmeRa.Statistics.LineStyle _254;
            /// <summary>
            /// The twelve marker specifications _256 to _278 are built in Part25 to Part27, five,
            /// five and then two at a time.
            /// </summary>
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _256;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _258;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _260;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _262;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _264;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _266;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _268;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _270;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _272;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _274;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _276;
            internal IxmeRa.Statistics.PlotStyle.SymbolSpecification _278;
            internal IxmeRa.Statistics.PlotStyle._ParetoStyle _280;
            internal IxmeRa.Statistics.FillStyle _282;
            internal IxmeRa.Statistics.FillStyle _284;
            internal IxmeRa.Statistics.PlotStyle._HistogramStyle _286;
            internal IxmeRa.Statistics.FillStyle _288;
            internal IxmeRa.Statistics.LineStyle _290;
            internal IxmeRa.Statistics.LineStyle _292;
            internal IxmeRa.Statistics.LineStyle _294;
            internal IxmeRa.Statistics.PlotStyle._FrequencyPlotStyle _296;
            internal IxmeRa.Statistics.FillStyle _298;
            internal IxmeRa.Statistics.LineStyle _300;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _302;
            internal IxmeRa.Statistics.PointStyle _304;
            internal IxmeRa.Statistics.LineStyle _306;
            internal IxmeRa.Statistics.LineStyle _308;
            internal IxmeRa.Statistics.PlotStyle._AgreementPlotStyle _310;
            internal IxmeRa.Statistics.FillStyle _312;
            internal IxmeRa.Statistics.LineStyle _314;
            internal IxmeRa.Statistics.LineStyle _316;
            internal IxmeRa.Statistics.LineStyle _318;
            internal IxmeRa.Statistics.PlotStyle._BiPlotStyle _320;
            internal IxmeRa.Statistics.PointStyle _322;
            internal IxmeRa.Statistics.PointStyle _324;
            internal IxmeRa.Statistics.PointStyle _326;
            internal IxmeRa.Statistics.PointStyle _328;
            internal IxmeRa.Statistics.PointStyle _330;
            internal IxmeRa.Statistics.LineStyle _332;
            internal IxmeRa.Statistics.LineStyle _334;
            internal IxmeRa.Statistics.PlotStyle._ControlChartStyle _336;
            internal IxmeRa.Statistics.PointStyle _338;
            internal IxmeRa.Statistics.LineStyle _340;
            internal IxmeRa.Statistics.PointStyle _342;
            internal IxmeRa.Statistics.LineStyle _344;
            internal IxmeRa.Statistics.PointStyle _346;
            internal IxmeRa.Statistics.PointStyle _348;
            internal IxmeRa.Statistics.LineStyle _350;
            internal IxmeRa.Statistics.PointStyle _352;
            internal IxmeRa.Statistics.LineStyle _354;
            internal IxmeRa.Statistics.LineStyle _356;
            internal IxmeRa.Statistics.LineStyle _358;
            internal IxmeRa.Statistics.LineStyle _360;
            internal IxmeRa.Statistics.LineStyle _362;
            internal IxmeRa.Statistics.TextStyle _364;
            internal IxmeRa.Statistics.PlotStyle._NormalProbabilityPlotStyle _366;
            internal IxmeRa.Statistics.LineStyle _368;
            internal IxmeRa.Statistics.LineStyle _370;
            internal IxmeRa.Statistics.PlotStyle._CDFPlotStyle _372;
            internal IxmeRa.Statistics.LineStyle _374;
            internal IxmeRa.Statistics.LineStyle _376;
            internal IxmeRa.Statistics.LineStyle _378;
            internal IxmeRa.Statistics.PlotStyle._SurvivalPlotStyle _380;
            internal IxmeRa.Statistics.LineStyle _382;
            internal IxmeRa.Statistics.LineStyle _384;
            internal IxmeRa.Statistics.PointStyle _386;
            internal IxmeRa.Statistics.PointStyle _388;
            internal IxmeRa.Statistics.PointStyle _390;
            internal IxmeRa.Statistics.LineStyle _392;
            internal IxmeRa.Statistics.PointStyle _394;
            internal IxmeRa.Statistics.PointStyle _396;
            internal IxmeRa.Statistics.PointStyle _398;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _400;
            internal IxmeRa.Statistics.PointStyle _402;
            internal IxmeRa.Statistics.LineStyle _404;
            internal IxmeRa.Statistics.LineStyle _406;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _408;
            internal IxmeRa.Statistics.PointStyle _410;
            internal IxmeRa.Statistics.LineStyle _412;
            internal IxmeRa.Statistics.LineStyle _414;
            internal IxmeRa.Statistics.PlotStyle._DecisionPlotStyle _416;
            internal IxmeRa.Statistics.LineStyle _418;
            internal IxmeRa.Statistics.LineStyle _420;
            internal IxmeRa.Statistics.LineStyle _422;
            internal IxmeRa.Statistics.LineStyle _424;
            internal IxmeRa.Statistics.LineStyle _426;
            internal IxmeRa.Statistics.PlotStyle._DifferencePlotStyle _428;
            internal IxmeRa.Statistics.LineStyle _430;
            internal IxmeRa.Statistics.LineStyle _432;
            internal IxmeRa.Statistics.LineStyle _434;
            internal IxmeRa.Statistics.LineStyle _436;
            internal IxmeRa.Statistics.PlotStyle._UnivariateStyle _438;
            internal IxmeRa.Statistics.LineStyle _440;
            internal IxmeRa.Statistics.LineStyle _442;
            internal IxmeRa.Statistics.LineStyle _444;
            internal IxmeRa.Statistics.LineStyle _446;
            internal IxmeRa.Statistics.PointStyle _448;
            internal IxmeRa.Statistics.PointStyle _450;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _452;
            internal IxmeRa.Statistics.PointStyle _454;
            internal IxmeRa.Statistics.LineStyle _456;
            internal IxmeRa.Statistics.LineStyle _458;
            internal IxmeRa.Statistics.LineStyle _460;
            internal IxmeRa.Statistics.LineStyle _462;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _464;
            internal IxmeRa.Statistics.PointStyle _466;
            internal IxmeRa.Statistics.LineStyle _468;
            internal IxmeRa.Statistics.LineStyle _470;
            internal IxmeRa.Statistics.LineStyle _472;
            internal IxmeRa.Statistics.PlotStyle._EffectPlotStyle _474;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _476;
            internal IxmeRa.Statistics.PointStyle _478;
            internal IxmeRa.Statistics.LineStyle _480;
            internal IxmeRa.Statistics.LineStyle _482;
            internal IxmeRa.Statistics.PlotStyle._XYStyle _484;
            internal IxmeRa.Statistics.LineStyle _486;
            internal IxmeRa.Statistics.LineStyle _488;
            internal IxmeRa.Statistics.LineStyle _490;
            internal IxmeRa.Statistics.PlotStyle._XYStyle._FitStyle _492;
            internal IxmeRa.Statistics.LineStyle _494;
            internal IxmeRa.Statistics.LineStyle _496;
            internal IxmeRa.Statistics.LineStyle _498;
            internal IxmeRa.Statistics.PlotStyle._XYStyle._MeanStyle _500;
            internal IxmeRa.Statistics.PointStyle _502;
            internal IxmeRa.Statistics.LineStyle _504;
            internal IxmeRa.Statistics.LineStyle _506;
            internal IxmeRa.Statistics.LineStyle _508;
            internal IxmeRa.Statistics.PlotStyle._XYStyle._PredictedStyle _510;
            internal IxmeRa.Statistics.PointStyle _512;
            internal IxmeRa.Statistics.LineStyle _514;
            internal IxmeRa.Statistics.PlotStyle._XYStyle._PredictedStyle _516;
            internal IxmeRa.Statistics.PointStyle _518;
            internal IxmeRa.Statistics.LineStyle _520;
            internal IxmeRa.Statistics.PointStyle _522;
            internal IxmeRa.Statistics.PointStyle _524;
            internal IxmeRa.Statistics.PlotStyle._MeanMeanPlotStyle _526;
            internal IxmeRa.Statistics.LineStyle _528;
            internal IxmeRa.Statistics.LineStyle _530;
            internal IxmeRa.Statistics.LineStyle _532;
            internal IxmeRa.Statistics.PointStyle _534;
            internal IxmeRa.Statistics.PointStyle _536;
            internal IxmeRa.Statistics.PointStyle _538;
            internal IxmeRa.Statistics.LineStyle _540;
            internal IxmeRa.Statistics.LineStyle _542;
            internal IxmeRa.Statistics.PointStyle _544;
            internal IxmeRa.Statistics.PointStyle _546;
            internal IxmeRa.Statistics.PlotStyle._LinearityPlotStyle _548;
            internal IxmeRa.Statistics.LineStyle _550;
            internal IxmeRa.Statistics.LineStyle _552;
            internal IxmeRa.Statistics.LineStyle _554;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _556;
            internal IxmeRa.Statistics.PointStyle _558;
            internal IxmeRa.Statistics.LineStyle _560;
            internal IxmeRa.Statistics.LineStyle _562;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _564;
            internal IxmeRa.Statistics.PointStyle _566;
            internal IxmeRa.Statistics.LineStyle _568;
            internal IxmeRa.Statistics.LineStyle _570;
            internal IxmeRa.Statistics.PlotStyle._PrecisionPlotStyle _572;
            internal IxmeRa.Statistics.LineStyle _574;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _576;
            internal IxmeRa.Statistics.PointStyle _578;
            internal IxmeRa.Statistics.LineStyle _580;
            internal IxmeRa.Statistics.LineStyle _582;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _584;
            internal IxmeRa.Statistics.PointStyle _586;
            internal IxmeRa.Statistics.LineStyle _588;
            internal IxmeRa.Statistics.LineStyle _590;
            internal IxmeRa.Statistics.PlotStyle._DotLineStyle _592;
            internal IxmeRa.Statistics.PointStyle _594;
            internal IxmeRa.Statistics.LineStyle _596;
            internal IxmeRa.Statistics.LineStyle _598;
            internal IxmeRa.Statistics.LineStyle _600;
            internal IxmeRa.Statistics.PlotStyle._ReferenceIntervalPlotStyle _602;
            internal IxmeRa.Statistics.LineStyle _604;
            internal IxmeRa.Statistics.LineStyle _606;
            internal IxmeRa.Statistics.LineStyle _608;
            internal IxmeRa.Statistics.PlotStyle._DecisionThresholdPlotStyle _610;
            internal IxmeRa.Statistics.LineStyle _612;
            internal IxmeRa.Statistics.LineStyle _614;
            internal IxmeRa.Statistics.PlotStyle._CommonPlotStyle _616;
            internal IxmeRa.Statistics.LineStyle _618;

            /// <summary>
            /// Part0 to Part7 build the predefined colours, the two style maps and the header rows
            /// through the named steps of the other StylesBuilder file (StylesBuilder.Colours.cs), in
            /// its order; the numbered fields the later parts read point at the objects they build.
            /// </summary>
            internal void Part0 ()
            {
CreateColorsMidGreenToMidPurple ();
            }

            internal void Part1 ()
            {
CreateColorsMidYellowToIntenseGreen ();
            }

            internal void Part2 ()
            {
CreateColorsIntenseBlueToIntenseYellow ();
            }

            internal void Part3 ()
            {
CreateColorsIntenseBrownToMidGrey ();
            }

            internal void Part4 ()
            {
CreateColorsRedTextToNegative ();
            }

            internal void Part5 ()
            {
// Both copies must come after the call, because they take whatever palette and significanceMap
// hold once it has returned. Moved above the call, they would store the values from before it, and
// Part8 and later readers would see those instead.
CreatePaletteAndSignificanceMap ();
_4 = palette;
_56 = significanceMap;
            }

            internal void Part6 ()
            {
// As in Part5, the copies follow the call. _70 becomes the HeaderTitle slot of the header that
// Part8 composes.
CreateAltSignificanceMapAndHeaderTitle ();
_62 = altSignificanceMap;
_70 = headerTitle;
            }

            /// <summary>
            /// The header's title, subtitle and date rows, its version text and its fill, which
            /// Part8 composes into _68.
            /// </summary>
            internal void Part7 ()
            {
// The copies follow the call, as in Part5. headerNote is stored in _78 and headerSmallText in _82,
// and Part8 places them in the Date and Version slots of the header.
CreateHeaderRows ();
_74 = headerSubtitle;
_78 = headerNote;
_82 = headerSmallText;
_84 = headerFill;
            }

            /// <summary>
            /// Composes the header from the pieces that Part6 and Part7 copied out. It then starts
            /// the sign-off block with the comment row _90 and the text _96, which Part9 wraps into
            /// the signature row.
            /// </summary>
            internal void Part8 ()
            {
// Header separator: a one-point dotted line in light grey (191 on each channel). It is fully
// opaque, with alpha 255 and Transparency 0.
_86 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 191, 191, 191), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// The header has 5 of space before it and 25 after it. Every slot reads a field set in Part6,
// Part7 or just above. If this ran before those steps, HeaderTitle and the other slots would take
// the fields' default values.
_68 = new IxmeRa.Statistics.StyleDefinition.HeaderStyle {
  HeaderTitle = _70, 
  SubHeaderTitle = _74, 
  Date = _78, 
  Version = _82, 
  SpaceBefore = 5f, 
  Fill = _84, 
  Separator = _86, 
  SpaceAfter = 25f
}
;
// _92 and _96 hold identical settings but are created by separate new expressions. A later change
// to the comment text therefore leaves the signature text as it is. Their colour is
// Color.Transparent and not an RGB value, unlike the grey date text in Part9.
_92 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
// The comment row is 20 high with 8 of space after it. The signature row built in Part9 from _96
// has the same height but no space after it.
_90 = new IxmeRa.Statistics.StyleDefinition.RowTextStyle {
  Text = _92, 
  Height = 20f, 
  SpaceAfter = 8f
}
;
_96 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
            }

            internal void Part9 ()
            {
// Reads _96, which Part8 set. If Part9 ran first, Text would take that field's default value.
_94 = new IxmeRa.Statistics.StyleDefinition.RowTextStyle {
  Text = _96, 
  Height = 20f, 
  SpaceAfter = 0f
}
;
// Date text is mid grey (128,128,128) at 8 points, smaller than the 10-point comment and signature
// text. Its row is 14 high and has no space after.
_100 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 128, 128, 128), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 8f
}
;
_98 = new IxmeRa.Statistics.StyleDefinition.RowTextStyle {
  Text = _100, 
  Height = 14f, 
  SpaceAfter = 0f
}
;
// A dark grey (64,64,64) dashed line. It is the only dashed separator among the row styles built
// here; Part10 puts it on the written-signature row.
_104 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 64, 64, 64), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dash
}
;
// Italic light grey (192) 8-point text for the written-signature row.
_106 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 192, 192, 192), 
  Name = @"Calibri", 
  Style = FontStyles.Italic, 
  Size = 8f
}
;
            }

            internal void Part10 ()
            {
// The written-signature row is 30 high, the tallest row of the sign-off block, with 8 of space
// after it. It reads _104 and _106 from Part9.
_102 = new IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle {
  Separator = _104, 
  Text = _106, 
  Height = 30f, 
  SpaceAfter = 8f
}
;
// The four slots take _90 as Comment, _94 as Signature, _98 as Date and _102 as WrittenSignature.
// These are built across Part8, Part9 and the line above, so this composition has to wait until
// now.
_88 = new IxmeRa.Statistics.StyleDefinition.SignOffStyle {
  Comment = _90, 
  Signature = _94, 
  Date = _98, 
  WrittenSignature = _102
}
;
// The section title separator is a dotted line in a lighter grey (216) than the header separator
// (191).
_112 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 216, 216, 216), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// Bold 12-point text, the largest font size built in this part.
_114 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Bold, 
  Size = 12f
}
;
// The title row is 16 high with 10 of space after it.
_110 = new IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle {
  Separator = _112, 
  Text = _114, 
  Height = 16f, 
  SpaceAfter = 10f
}
;
            }

            internal void Part11 ()
            {
// _118, _124 and _130 are all LineStyles.None with a transparent colour. Within a section, only
// the title row's separator has a style other than None.
_118 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.None
}
;
_120 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
// The subtitle row has regular 10-point text, is 12 high and has 8 of space after it, the same
// spacing as the group and label rows.
_116 = new IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle {
  Separator = _118, 
  Text = _120, 
  Height = 12f, 
  SpaceAfter = 8f
}
;
_124 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.None
}
;
// Group text is bold at 10.5 points, a size between the 10-point subtitle and the 12-point title.
_126 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Bold, 
  Size = 10.5f
}
;
            }

            internal void Part12 ()
            {
// Reads _124 and _126, which Part11 built, so Part11 must have run first.
_122 = new IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle {
  Separator = _124, 
  Text = _126, 
  Height = 12f, 
  SpaceAfter = 8f
}
;
_130 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.None
}
;
// Label text uses the dark blue (31,73,125) that the table header row (Part13) and the crosstab
// dimension text (Part19) also use.
_132 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 31, 73, 125), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_128 = new IxmeRa.Statistics.StyleDefinition.RowTextWithSeparatorStyle {
  Separator = _130, 
  Text = _132, 
  Height = 12f, 
  SpaceAfter = 8f
}
;
// The section has 30 of space after it. That is the largest trailing space of the composites here:
// the header has 25, and the table and crosstab have 15 each.
_108 = new IxmeRa.Statistics.StyleDefinition.SectionStyle {
  Title = _110, 
  SubTitle = _116, 
  Group = _122, 
  Label = _128, 
  SpaceAfter = 30f
}
;
            }

            internal void Part13 ()
            {
// Pieces of the table header row: dark blue 10-point text, a mid grey (128) dotted separator and a
// solid fill in Color.Transparent.
_138 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 31, 73, 125), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_140 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 128, 128, 128), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_142 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
// Height is -1 here and in the total and body rows, while the title row in Part14 gets 20. The
// value is passed through as given.
_136 = new IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle {
  Text = _138, 
  Separator = _140, 
  Fill = _142, 
  Height = -1f
}
;
// _146 is the title row's text. It is black (0,0,0) and not Color.Transparent, and Part14 reads
// it.
_146 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
            }

            internal void Part14 ()
            {
// The title row gets a separator of style None and its own transparent solid fill, created
// separately from _142 even though the settings match.
_148 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.None
}
;
_150 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
// The title row reads _146 from Part13 and is the only table row with a fixed height of 20.
_144 = new IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle {
  Text = _146, 
  Separator = _148, 
  Fill = _150, 
  Height = 20f
}
;
// Pieces of the total row: 10-point text in Color.Transparent and a dotted light grey (216)
// separator, lighter than the header row's 128.
_154 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_156 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 216, 216, 216), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
            }

            internal void Part15 ()
            {
_158 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
// The total row reads _154 and _156 from Part14 and _158 from the line above.
_152 = new IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle {
  Text = _154, 
  Separator = _156, 
  Fill = _158, 
  Height = -1f
}
;
// Pieces of the body row: black 10-point text, no separator (style None) and a transparent solid
// fill.
_162 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_164 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.None
}
;
_166 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
            }

            internal void Part16 ()
            {
// The body row reads the three pieces that Part15 built, so it cannot be composed in Part15 before
// they exist.
_160 = new IxmeRa.Statistics.StyleDefinition._TableStyle._RowStyle {
  Text = _162, 
  Separator = _164, 
  Fill = _166, 
  Height = -1f
}
;
// Separator between ordinary columns, a dotted light grey (216).
_170 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 216, 216, 216), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_168 = new IxmeRa.Statistics.StyleDefinition._TableStyle._ColumnStyle {
  Separator = _170
}
;
// The header column's separator is a darker grey (128), matching the separator of the table header
// row in Part13.
_174 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 128, 128, 128), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_172 = new IxmeRa.Statistics.StyleDefinition._TableStyle._ColumnStyle {
  Separator = _174
}
;
            }

            internal void Part17 ()
            {
// Notes use 7-point text for the note link and 9-point text for the note itself.
_178 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 7f
}
;
_180 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 9f
}
;
_182 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.None
}
;
_184 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
// The notes block is 13 high and has 7 of space before it. It has no separator (style None).
_176 = new IxmeRa.Statistics.StyleDefinition._TableStyle._NotesStyle {
  NoteLink = _178, 
  Text = _180, 
  Separator = _182, 
  Fill = _184, 
  Height = 13f, 
  SpaceBefore = 7f
}
;
            }

            internal void Part18 ()
            {
// The databar colour (0,130,200) is wrapped in a ColorSpecification rather than a bare Color. The
// same RGB appears again as the box outline of the agreement plot in Part30.
_188 = new ColorSpecification {
  Color = System.Drawing.Color.FromArgb (255, 0, 130, 200)
}
;
// The databar separator is a very light grey (240), the faintest of the table lines.
_190 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 240, 240, 240), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_186 = new IxmeRa.Statistics.StyleDefinition._TableStyle._DatabarCellStyle {
  Color = _188, 
  Separator = _190
}
;
// Maps HeaderRow to _136, TitleRow to _144, TotalRow to _152 and Row to _160. Column takes the
// light separator _168 and HeaderColumn the darker _172. Every slot reads a field from Part13 to
// Part18.
_134 = new IxmeRa.Statistics.StyleDefinition._TableStyle {
  HeaderRow = _136, 
  TitleRow = _144, 
  TotalRow = _152, 
  Row = _160, 
  Column = _168, 
  HeaderColumn = _172, 
  Notes = _176, 
  Databar = _186, 
  SpaceAfter = 15f
}
;
// _196 is the title text of a crosstab dimension, black at 10 points; Part19 reads it.
_196 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
            }

            internal void Part19 ()
            {
// Level text is black, while the dimension's own Text (_200) uses the dark blue of the table
// header row.
_198 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_200 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 31, 73, 125), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_202 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
_204 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 128, 128, 128), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// Reads _196 from Part18. Like the table header row, it has a mid grey dotted separator and a
// height of -1.
_194 = new IxmeRa.Statistics.StyleDefinition._CrosstabStyle._DimensionStyle {
  Title = _196, 
  Level = _198, 
  Text = _200, 
  Fill = _202, 
  Separator = _204, 
  Height = -1f
}
;
            }

            internal void Part20 ()
            {
// Pieces of a crosstab cell. Its dotted separator is grey 224, between the 216 of the total row
// and the 240 of the databar.
_208 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_210 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
_212 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 224, 224, 224), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// The cell style is composed from the three pieces just built, so it needs nothing from earlier
// steps.
_206 = new IxmeRa.Statistics.StyleDefinition._CrosstabStyle._CrosstabCellStyle {
  Text = _208, 
  Fill = _210, 
  Separator = _212, 
  Height = -1f
}
;
// _216 is the Level text of a crosstab total, in a blue (55,96,145) close to but distinct from the
// dark blue (31,73,125). Part21 reads it.
_216 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 55, 96, 145), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
            }

            internal void Part21 ()
            {
_218 = new TextStyle {
  Color = System.Drawing.Color.Transparent, 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_220 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Fill = FillStyles.Solid
}
;
_222 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 216, 216, 216), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// Reads _216 from Part20. The total's separator (216) is lighter than the cell separator (224).
_214 = new IxmeRa.Statistics.StyleDefinition._CrosstabStyle.TotalStyle {
  Level = _216, 
  Text = _218, 
  Fill = _220, 
  Separator = _222, 
  Height = -1f
}
;
// Reads _194 from Part19 and _206 from Part20, so Part19 and Part20 must both have run. The 15 of
// space after it matches the table style.
_192 = new IxmeRa.Statistics.StyleDefinition._CrosstabStyle {
  Dimension = _194, 
  CrosstabCell = _206, 
  Total = _214, 
  SpaceAfter = 15f
}
;
            }

            internal void Part22 ()
            {
// Text styles for plots, all Calibri Regular: _226 and _238 are black at 9 points, _228, _230 and
// _234 are black at 10 points, and _232 and _236 are mid grey at 8 points.
_226 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 9f
}
;
_228 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_230 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
_232 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 128, 128, 128), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 8f
}
;
_234 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 10f
}
;
            }

            internal void Part23 ()
            {
_236 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 128, 128, 128), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 8f
}
;
_238 = new TextStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Name = @"Calibri", 
  Style = FontStyles.Regular, 
  Size = 9f
}
;
// Three dotted one-point lines in greys 128, 242 and 240; the last two are close but not equal.
_240 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 128, 128, 128), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_242 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 242, 242, 242), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_244 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 240, 240, 240), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
            }

            internal void Part24 ()
            {
// A near-white (248) fill with FillStyles.ForeColor, unlike the Solid transparent fills of the
// table and crosstab rows.
_246 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 248, 248, 248), 
  Fill = FillStyles.ForeColor
}
;
// _248 to _254 share the grey 160 and the one-point weight and differ only in style: dot,
// dash-dot, dash, dash-dot. _250 and _254 have identical settings but are separate objects.
_248 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 160, 160, 160), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_250 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 160, 160, 160), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.DashDot
}
;
_252 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 160, 160, 160), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dash
}
;
_254 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 160, 160, 160), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.DashDot
}
;
            }

            internal void Part25 ()
            {
// Filled is true for each of the first four markers: square, diamond, circle, triangle.
_256 = new PlotStyle.SymbolSpecification {
  Filled = true, 
  Symbol = Symbols.FilledSquare
}
;
_258 = new PlotStyle.SymbolSpecification {
  Filled = true, 
  Symbol = Symbols.FilledDiamond
}
;
_260 = new PlotStyle.SymbolSpecification {
  Filled = true, 
  Symbol = Symbols.FilledCircle
}
;
_262 = new PlotStyle.SymbolSpecification {
  Filled = true, 
  Symbol = Symbols.FilledTriangle
}
;
// Plus, then Cross in Part26, are the first markers with Filled false.
_264 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.Plus
}
;
            }

            internal void Part26 ()
            {
_266 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.Cross
}
;
// _268 to _274 use the same four Symbols values as _256 to _262, in the same order. Filled is
// false here and true there; that flag is the only difference within each pair.
_268 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.FilledSquare
}
;
_270 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.FilledDiamond
}
;
_272 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.FilledCircle
}
;
_274 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.FilledTriangle
}
;
            }

            internal void Part27 ()
            {
// The last two symbols of the set: Excel has no caret marker, so they take the two markers the
// set has not used yet, the star and the dash.
_276 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.UnfilledStar
}
;
_278 = new PlotStyle.SymbolSpecification {
  Filled = false, 
  Symbol = Symbols.UnfilledRectangle
}
;
// The Pareto bars use the blue (76,167,216) with ForeColor, which is also the agreement plot's box
// fill in Part30. The remaining bars use a light grey (216) Solid fill.
_282 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 76, 167, 216), 
  Fill = FillStyles.ForeColor
}
;
_284 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 216, 216, 216), 
  Fill = FillStyles.Solid
}
;
_280 = new PlotStyle._ParetoStyle {
  Fill = _282, 
  OtherFill = _284
}
;
            }

            internal void Part28 ()
            {
// Histogram bars use the green (140,206,89) that the frequency plot fill in Part29 also uses.
// Their outline is a black one-point dotted line.
_288 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 140, 206, 89), 
  Fill = FillStyles.ForeColor
}
;
_290 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// Both overlays are red (230,28,27) at LineWeights.TwoPoint, the only two-point lines here.
// Overlay is dotted and Overlay2 is dash-dot; nothing else differs between them.
_292 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 230, 28, 27), 
  Weight = LineWeights.TwoPoint, 
  Style = LineStyles.Dot
}
;
_294 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 230, 28, 27), 
  Weight = LineWeights.TwoPoint, 
  Style = LineStyles.DashDot
}
;
_286 = new PlotStyle._HistogramStyle {
  BarFill = _288, 
  BarOutline = _290, 
  Overlay = _292, 
  Overlay2 = _294
}
;
            }

            internal void Part29 ()
            {
_298 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 140, 206, 89), 
  Fill = FillStyles.ForeColor
}
;
_300 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// The marker of the cumulative overlay is a black medium filled square, the only Medium point size
// in this part. The small point styles come in Part31.
_304 = new PointStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Symbol = Symbols.FilledSquare, 
  Size = SymbolSizes.Medium
}
;
_306 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// The error bar of the cumulative overlay has style None and a transparent colour.
_308 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.Transparent, 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.None
}
;
            }

            internal void Part30 ()
            {
// Reads _304, _306 and _308, which Part29 built, so Part29 must have run first.
_302 = new PlotStyle._DotLineStyle {
  Dot = _304, 
  Line = _306, 
  ErrorBar = _308
}
;
// Fill and Outline come from Part29. The cumulative overlay is the dot-line style just composed,
// so this line must stay below it.
_296 = new PlotStyle._FrequencyPlotStyle {
  Fill = _298, 
  Outline = _300, 
  CumulativeOverlay = _302
}
;
_312 = new FillStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 76, 167, 216), 
  Fill = FillStyles.ForeColor
}
;
// The box outline of the agreement plot reuses the RGB of the databar colour (0,130,200), but as a
// LineStyle value and not a ColorSpecification.
_314 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 0, 130, 200), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
_316 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
            }

            internal void Part31 ()
            {
// The identity line is a mid-light grey (176) dotted line, set apart from the black outline _316.
_318 = new LineStyle {
  Transparency = 0f, 
  Color = System.Drawing.Color.FromArgb (255, 176, 176, 176), 
  Weight = LineWeights.OnePoint, 
  Style = LineStyles.Dot
}
;
// Reads _312, _314 and _316 from Part30 and _318 from the line above.
_310 = new PlotStyle._AgreementPlotStyle {
  FillBox = _312, 
  OutlineBox = _314, 
  Outline = _316, 
  Identity = _318
}
;
// Small point styles: a green (91,186,19) square, a black square, and a circle in the same red
// (230,28,27) as the histogram overlays.
_322 = new PointStyle {
  Color = System.Drawing.Color.FromArgb (255, 91, 186, 19), 
  Symbol = Symbols.FilledSquare, 
  Size = SymbolSizes.Small
}
;
_324 = new PointStyle {
  Color = System.Drawing.Color.FromArgb (255, 0, 0, 0), 
  Symbol = Symbols.FilledSquare, 
  Size = SymbolSizes.Small
}
;
_326 = new PointStyle {
  Color = System.Drawing.Color.FromArgb (255, 230, 28, 27), 
  Symbol = Symbols.FilledCircle, 
  Size = SymbolSizes.Small
}
;
            }
        }
    }
}
