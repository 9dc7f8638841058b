/*
 * Defines the drawing style sheets for charts: a base class holds one Point, Line or Fill value
 * per built-in role, and two subclasses set those roles in their constructors with either
 * monochrome or colour values. Callers pass a Style, and the lookup methods switch on its
 * BaseBuiltInStyle to pick the stored value. The subclasses then alter the returned copy when the
 * Style does not use its default: by hatch pattern in the monochrome sheet and by series colour in
 * the colour sheet. Fonts and fixed chrome colours are shared static fields, built once when the
 * Styles type is initialised. A subclass constructor has to run before any lookup, since until
 * then the role fields hold default struct values.
 */
using System;
using System.Drawing;

using IxmeRa.Charts;
using IxmeRa.XML;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// Line styles used when drawing on a device context [Windows.Forms version]
    /// </summary>
    public enum LineStyles { None = 0, Solid, Dotted, Dashed, Thick, ExtraThick, HitTest }

    /// <summary>
    /// Fills used when drawing on a device context [Windows.Forms version]
    /// </summary>
    public enum FillStyles { 
        /// <summary>
        /// None and Solid sit at 256 and 257, above every hatch value listed here (the highest is
        /// 0x19), so the two plain fills never collide with a hatch value.
        /// </summary>
        None = 256, 
        Solid = 257,

        // hatched fills use the System.Drawing.Drawing2D.HatchStyle values

        ForwardDiagonal = 0x02,
        BackwardDiagonal = 0x03,
        Horizontal = 0x00,
        Vertical = 0x01,
        Cross = 0x04,
        DiagonalCross = 0x05,

        LightDownwardDiagonal = 0x12,
        LightUpwardDiagonal = 0x13,

        LightHorizontal = 0x19,
        LightVertical = 0x18,

        /// <summary>
        /// HatchStyle.Percent25 (0x09) is not listed, which is why Percent30 jumps to 0x0A.
        /// </summary>
        Percent10 = 0x07,
        Percent20 = 0x08,
        Percent30 = 0x0A,
        Percent40 = 0x0B,
        Percent50 = 0x0C
    }

    /// <summary>
    /// Basic style sheet class, provides plumbing used by descendants, ColourStyles and BlackWhiteStyles
    /// </summary>
    public abstract class Styles
    {
        /// <summary>
        /// Inside Styles and its subclasses this nested Point hides System.Drawing.Point, so a bare
        /// Point here means this struct. Being a struct, each lookup hands out a copy, which the
        /// overrides below can alter without touching the stored role.
        /// </summary>
        public struct Point
        {
            public Color Color;
            public Symbols Symbol;
            public SymbolSizes Size;

            public Point(Color _c, Symbols _s, SymbolSizes _ss) { Color = _c; Symbol = _s; Size = _ss; }

            /// <summary>
            /// PointStyle falls back to this for an unmapped role: an Undefined symbol, no size and
            /// a transparent colour.
            /// </summary>
            public static readonly Point None = new Point() { Symbol = Symbols.Undefined, Size = SymbolSizes.None, Color = Color.Transparent };
        }

        public struct Line
        {
            public Color Color;
            public LineStyles Style;

            public Line(Color _c, LineStyles _s) { Color = _c; Style = _s; }

            /// <summary>
            /// LineStyle and BandEdgeLineStyle return this for an unmapped role, and
            /// BandEdgeLineStyle also returns it for Default.
            /// </summary>
            public static readonly Line None = new Line() { Style = LineStyles.None, Color = Color.Transparent };
        }

        public struct Fill
        {
            public Color Color;
            public FillStyles Style;

            public Fill(Color _c, FillStyles _s) { Color = _c; Style = _s; }

            public static readonly Fill None = new Fill() { Style = FillStyles.None, Color = Color.Transparent };
        }

        /// <summary>
        /// Text, unlike the three structs, is a class, so copies share one instance and a change
        /// made through one reference shows through all of them.
        /// </summary>
        public class Text
        {
            public Color Color;
            public Font Font;

            public Text(Color _c, Font _f) { Color = _c; Font = _f; }

        }

        /// <summary>
        /// Each sheet maps text roles to colours, while TextFont below maps the same roles to
        /// fonts.
        /// </summary>
        public abstract Color TextColor(TextStyles ts);

        /// <summary>
        /// Both subclass constructors assign every role field from here down to HistogramOutline;
        /// the lookup methods only read them.
        /// </summary>
        protected Point DefaultPoint;
        protected Point OutsideRangePoint;
        protected Point ExcludedPoint;
        protected Point UnusedPoint;
        protected Point MeanIndicatorPoint;
        protected Point IdentifiedPoint;
        protected Point DatasetExcludedPoint;

        protected Line BoxPlotLine;
        protected Line Gridline;
        protected Line FitLine, FitLineExtrapolate, SecondFitLine;
        protected Line MeanLine;
        protected Line OverallMeanLine;
        protected Line IdentityLine, ReferenceLine;
        protected Line DraggableLine;
        protected Line GuideMeanLine;
        protected Line DistributionOverlayLine;

        protected Fill GoalBandFill, ReferenceBandFill, OutsideBandFill, DefaultBandFill;

        protected Line GoalBandLine, ReferenceBandLine;

        /// <summary>
        /// This initialiser runs before either subclass constructor, and both constructors
        /// overwrite DefaultFill, so the black solid value only lasts in a new subclass that leaves
        /// it alone.
        /// </summary>
        protected Fill DefaultFill = new Fill(Color.Black, FillStyles.Solid);
        protected Fill HistogramFill;

        protected Line DefaultOutline;
        protected Line HistogramOutline;

        /// <summary>
        /// Maps the Style's base role to a stored point. A role with no case here, such as BoxPlot,
        /// falls through to the fallback below.
        /// </summary>
        public virtual Point PointStyle(Style s)
        {
            switch (s.BaseBuiltInStyle)
            {
                case BuiltInStyles.Default: return DefaultPoint;
                case BuiltInStyles.Mean: return MeanIndicatorPoint;
                case BuiltInStyles.DatasetExcluded: return DatasetExcludedPoint;
                case BuiltInStyles.ExcludedPoint: return ExcludedPoint;
                case BuiltInStyles.UnusedPoint: return UnusedPoint;
                case BuiltInStyles.OutsideRangePoint: return OutsideRangePoint;
                case BuiltInStyles.Identified: return IdentifiedPoint;
            }
            // An unmapped role calls Debugger.Break and then returns Point.None instead of
            // throwing. Every lookup below follows the same pattern.
            System.Diagnostics.Debugger.Break();
            return Point.None;
        }

        /// <summary>
        /// Default builds a fresh black solid line on each call instead of reading a field, so no
        /// sheet constructor can restyle it. Mean here gives MeanLine, whereas PointStyle's Mean
        /// gives the arrow point.
        /// </summary>
        public virtual Line LineStyle(Style s)
        {
            switch (s.BaseBuiltInStyle)
            {
                case BuiltInStyles.Default: return new Line(Color.Black, LineStyles.Solid);
                case BuiltInStyles.BoxPlot: return BoxPlotLine;
                case BuiltInStyles.Gridline: return Gridline;
                case BuiltInStyles.Fit: return FitLine;
                case BuiltInStyles.FitExtrapolate: return FitLineExtrapolate;
                case BuiltInStyles.SecondFit: return SecondFitLine;
                case BuiltInStyles.OverallMean: return OverallMeanLine;
                case BuiltInStyles.Mean: return MeanLine;
                case BuiltInStyles.Identity: return IdentityLine;
                case BuiltInStyles.Reference: return ReferenceLine;
                case BuiltInStyles.Draggable: return DraggableLine;
                case BuiltInStyles.DistributionOverlay: return DistributionOverlayLine;
                case BuiltInStyles.GuideMean: return GuideMeanLine;
            }
            System.Diagnostics.Debugger.Break();
            return Line.None;
        }

        /// <summary>
        /// OutsideRange has a case here but not in BandEdgeLineStyle, so asking for its edge line
        /// reaches the Debugger.Break fallback and gets Line.None.
        /// </summary>
        public virtual Fill BandFillStyle(Style s)
        {
            switch (s.BaseBuiltInStyle)
            {
                case BuiltInStyles.Default: return DefaultBandFill;
                case BuiltInStyles.Goal: return GoalBandFill;
                case BuiltInStyles.Reference: return ReferenceBandFill;
                case BuiltInStyles.OutsideRange: return OutsideBandFill;
            }
            System.Diagnostics.Debugger.Break();
            return Fill.None;
        }

        /// <summary>
        /// Default yields Line.None, a transparent edge. Goal and Reference have their own dashed
        /// edges in both sheets.
        /// </summary>
        public virtual Line BandEdgeLineStyle(Style s)
        {
            switch (s.BaseBuiltInStyle)
            {
                case BuiltInStyles.Default: return Line.None;
                case BuiltInStyles.Goal: return GoalBandLine;
                case BuiltInStyles.Reference: return ReferenceBandLine;
            }
            System.Diagnostics.Debugger.Break();
            return Line.None;
        }

        /// <summary>
        /// Only Default and Histogram are mapped here. FillOutlineStyle pairs with this method,
        /// giving the outline for the same two roles.
        /// </summary>
        public virtual Fill FillStyle(Style s)
        {
            switch (s.BaseBuiltInStyle)
            {
                case BuiltInStyles.Default: return DefaultFill;
                case BuiltInStyles.Histogram: return HistogramFill;
            }
            System.Diagnostics.Debugger.Break();
            return Fill.None;
        }

        public virtual Line FillOutlineStyle(Style s)
        {
            switch (s.BaseBuiltInStyle)
            {
                case BuiltInStyles.Default: return DefaultOutline;
                case BuiltInStyles.Histogram: return HistogramOutline;
            }
            System.Diagnostics.Debugger.Break();
            return Line.None;
        }

        /// <summary>
        /// The monochrome sheet overrides this to true; the base and the colour sheet report false.
        /// </summary>
        public virtual bool IsMonochrome { get { return false; } }

        /// <summary>
        /// Footnote gets the smaller notes font and the Yellow, Red and Green roles get bold. Notes
        /// and every other role fall to the body Font. Colour for the same roles comes from
        /// TextColor.
        /// </summary>
        public virtual Font TextFont(TextStyles ts)
        {
            switch (ts)
            {
                case TextStyles.Footnote:
                    return FontNotes;
                case TextStyles.Yellow:
                case TextStyles.Red:
                case TextStyles.Green:
                    return FontBold;
                default:
                    return Font;
            }
        }

        /// <summary>
        /// Fixed colours for chart chrome such as borders, axes and footnotes. As statics they are
        /// shared by both sheets and do not follow IsMonochrome.
        /// </summary>
        public static readonly Color colBorder = Color.FromArgb(240, 240, 240);
        public static readonly Color colOutline = Color.FromArgb(224, 224, 224);
        public static readonly Color colDarkOutline = Color.FromArgb(176, 176, 176);
        public static readonly Color colAxisLine = Color.FromArgb(144, 144, 144);
        public static readonly Color colAxisText = Color.FromArgb(32, 32, 32);
        public static readonly Color colAxisTitle = Color.FromArgb(64, 64, 64);
        public static readonly Color colFootnotes = Color.FromArgb(96, 96, 96);

        public static readonly Color GridLine = Color.FromArgb(208, 208, 208);
        public static readonly Color DarkGridLine = Color.FromArgb(160, 160, 160);

        public static readonly LineStyles GridLineStyle = LineStyles.Solid;
        public static readonly LineStyles DarkGridLineStyle = LineStyles.Solid;

        public static readonly Color TableDivider = Color.FromArgb(144, 144, 144);
        public static readonly Color TableColumnDivider = Color.FromArgb(192, 192, 192);
        public static readonly Color TableTotalDivider = Color.FromArgb(192, 192, 192);

        /// <summary>
        /// Static field initialisers run in textual order when the type is first initialised, so
        /// every font below reads UseCalibri's initial false. Assigning UseCalibri from elsewhere,
        /// even as the first thing, already triggers that initialisation. The Arial fonts therefore
        /// stay, and only this initialiser decides the font family.
        /// </summary>
        public static bool UseCalibri = false;

        /// <summary>
        /// Each font picks between a Calibri or Cambria face and an Arial face at a smaller size;
        /// for example, body text is 11pt Calibri against 9pt Arial.
        /// </summary>
        public static readonly Font Font = UseCalibri ? new Font("Calibri", 11f) : new Font("Arial", 9f);

        public static readonly Font FontNotes = UseCalibri ? new Font("Calibri", 11f) : new Font("Arial", 8f);
        public static readonly Font FontFootnoteNumber = UseCalibri ? new Font("Calibri", 8f) : new Font("Arial", 6f);
        public static readonly Font FontBold = UseCalibri ? new Font("Calibri", 11f, FontStyle.Bold) : new Font("Arial", 9f, FontStyle.Bold);
        public static readonly Font FontHeader = UseCalibri ? new Font("Cambria", 11f, FontStyle.Bold) : new Font("Arial", 9f, FontStyle.Bold);

        public static readonly Font FontSectionTitle = UseCalibri ? new Font("Cambria", 13f, FontStyle.Bold) : new Font("Arial", 10.2f, FontStyle.Bold);
        /// <summary>
        /// FontSectionTitle1 and FontSectionTitle2 are separate Font objects built with identical
        /// arguments.
        /// </summary>
        public static readonly Font FontSectionTitle1 = UseCalibri ? new Font("Cambria", 11f, FontStyle.Bold) : new Font("Arial", 9f, FontStyle.Bold);
        public static readonly Font FontSectionTitle2 = UseCalibri ? new Font("Cambria", 11f, FontStyle.Bold) : new Font("Arial", 9f, FontStyle.Bold);

        public static readonly Font FontSectionSubtitle = UseCalibri ? new Font("Calibri", 10f, FontStyle.Italic) : new Font("Arial", 8f, FontStyle.Italic);

        public static readonly Font FontColumnTitle = UseCalibri ? new Font("Calibri", 11f) : new Font("Arial", 9f);

        public static readonly Font FontAxisLabels = UseCalibri ? new Font("Calibri", 10f) : new Font("Arial", 8f);
        public static readonly Font FontAxisTitle = UseCalibri ? new Font("Calibri", 11f) : new Font("Arial", 9f);

        public static readonly Font FontFooter = UseCalibri ? new Font("Calibri", 10f) : new Font("Arial", 8f);
        public static readonly Font FontFooterSmallPrint = UseCalibri ? new Font("Calibri", 8f) : new Font("Arial", 5f);
        public static readonly Font FontFooterSmallPrintImportant = UseCalibri ? new Font("Calibri", 8f, FontStyle.Bold) : new Font("Arial", 5f, FontStyle.Bold);

        public static readonly Font FontHeaderTitle = UseCalibri ? new Font("Cambria", 14f, FontStyle.Bold) : new Font("Arial", 12f, FontStyle.Bold);
        public static readonly Font FontHeaderSubTitle = UseCalibri ? new Font("Cambria", 12f, FontStyle.Regular) : new Font("Arial", 10f, FontStyle.Regular);
        public static readonly Font FontHeaderData = UseCalibri ? new Font("Calibri", 10f) : new Font("Arial", 8f);

        public static readonly Font FontSmallLabel = UseCalibri ? new Font("Calibri", 9f) : new Font("Arial", 7f);
    }

    /// <summary>
    /// Monochrome style sheet, telling series apart by hatch pattern
    /// </summary>
    public class BlackWhiteStyles : Styles
    {
        /// <summary>
        /// Ten hatch patterns cycled by series Index. Index 0 gets ForwardDiagonal, and Index 12
        /// wraps to 12 % 10 = 2, Horizontal. The Percent hatches stay out of this cycle; several of
        /// them appear in the band fills below.
        /// </summary>
        static readonly FillStyles[] fs = new FillStyles[] { FillStyles.ForwardDiagonal, FillStyles.BackwardDiagonal, FillStyles.Horizontal, FillStyles.Vertical, 
                        FillStyles.Cross, FillStyles.DiagonalCross, 
                        FillStyles.LightDownwardDiagonal, FillStyles.LightUpwardDiagonal,
                        FillStyles.LightHorizontal, FillStyles.LightVertical
                    };

        /// <summary>
        /// Every role uses black, gray or light gray, so series are told apart by hatch and line
        /// style rather than by hue. The overrides swap only the fill pattern, never the colour.
        /// </summary>
        public BlackWhiteStyles()
        {
            DefaultPoint = new Point(Color.Black, Symbols.FullCircle, SymbolSizes.Medium);
            OutsideRangePoint = new Point(Color.Gray, Symbols.FullCircle, SymbolSizes.Medium);
            ExcludedPoint = new Point(Color.Gray, Symbols.None, SymbolSizes.None);
            UnusedPoint = new Point(Color.Gray, Symbols.FullCircle, SymbolSizes.Medium);
            MeanIndicatorPoint = new Point(Color.Black, Symbols.UpArrow, SymbolSizes.None);
            IdentifiedPoint = new Point(Color.Black, Symbols.Pointy, SymbolSizes.None);
            DatasetExcludedPoint = new Point(Color.Black, Symbols.None, SymbolSizes.None);


            BoxPlotLine = new Line(Color.Black, LineStyles.Solid);

            Gridline = new Line(Color.LightGray, LineStyles.Dotted);
            // Both fields get the thick black line. As structs they each hold their own copy, so a
            // later change to one leaves the other alone.
            DraggableLine = FitLine = new Line(Color.Black, LineStyles.Thick);
            FitLineExtrapolate = new Line(Color.Gray, LineStyles.Thick);
            SecondFitLine = new Line(Color.Black, LineStyles.Dashed);
            MeanLine = new Line(Color.Black, LineStyles.Dashed);
            OverallMeanLine = new Line(Color.Black, LineStyles.Thick);
            IdentityLine = new Line(Color.Gray, LineStyles.Dotted);
            ReferenceLine = new Line(Color.Gray, LineStyles.Dotted);
            GuideMeanLine = new Line(Color.Black, LineStyles.Solid);
            DistributionOverlayLine = new Line(Color.Gray, LineStyles.Dashed);

            // Band shading differs by density, all in gray: Percent40 for goal, Percent30 for
            // reference and default, and Percent10 for outside.
            GoalBandFill = new Fill(Color.Gray, FillStyles.Percent40);
            GoalBandLine = new Line(Color.Gray, LineStyles.Dashed);
            ReferenceBandFill = new Fill(Color.Gray, FillStyles.Percent30);
            ReferenceBandLine = new Line(Color.LightGray, LineStyles.Dashed);
            OutsideBandFill = new Fill(Color.Gray, FillStyles.Percent10);
            DefaultBandFill = new Fill(Color.Gray, FillStyles.Percent30);

            // Replaces the base's black solid initialiser with a gray Percent30 hatch.
            DefaultFill = new Fill(Color.Gray, FillStyles.Percent30);
            HistogramFill = new Fill(Color.Gray, FillStyles.Solid);

            DefaultOutline = new Line(Color.Black, LineStyles.Solid);
            HistogramOutline = new Line(Color.Black, LineStyles.Solid);
        }

        public override bool IsMonochrome { get { return true; } }

        /// <summary>
        /// The base returns a copy, so setting Style changes only this result. A non-default Style
        /// swaps the pattern for the cycle entry at Index % 10 and keeps the base's gray colour. A
        /// default Style keeps the role's own pattern.
        /// </summary>
        public override Fill BandFillStyle(Style s)
        {
            Fill f = base.BandFillStyle(s);
            if (!s.UseDefault) f.Style = fs[s.Index % fs.Length];
            return f;
        }

        /// <summary>
        /// Same swap as BandFillStyle, so a non-default histogram loses its solid gray fill and
        /// takes a hatch; for example, Index 4 gives Cross.
        /// </summary>
        public override Fill FillStyle(Style s)
        {
            Fill f = base.FillStyle(s);
            if (!s.UseDefault) f.Style = fs[s.Index % fs.Length];
            return f;
        }

        /// <summary>
        /// Notes and footnotes are gray and everything else is black, including Red, Green and
        /// Yellow, which differ from body text only through TextFont's bold font.
        /// </summary>
        public override Color TextColor(TextStyles ts)
        {
            switch (ts)
            {
                case TextStyles.Notes:
                case TextStyles.Footnote:
                    return Color.Gray;
                default:
                    return Color.Black;
            }
        }
    }

    /// <summary>
    /// Colour style sheet
    /// </summary>
    public class ColourStyles : Styles
    {
        /// <summary>
        /// Declared before the fill colours, so its value is read once while they are initialised.
        /// Assigning it later does not recompute FillBlue and the others.
        /// </summary>
        public static Color Background = Color.White;
        /// <summary>
        /// Each base RGB is passed with Background and 0.8 to Paint.ToTransparentColorFromSolid.
        /// The results feed SeriesStyleColours, which is declared after them, so they are already
        /// set when it is built.
        /// </summary>
        public static Color FillBlue = Paint.ToTransparentColorFromSolid(Color.FromArgb(112, 149, 219), Background, 0.8f);
        public static Color FillGreen = Paint.ToTransparentColorFromSolid(Color.FromArgb(132, 186, 91), Background, 0.8f);
        public static Color FillOrange = Paint.ToTransparentColorFromSolid(Color.FromArgb(255, 157, 67), Background, 0.8f);
        public static Color FillRed = Paint.ToTransparentColorFromSolid(Color.FromArgb(238, 93, 93), Background, 0.8f);

        /// <summary>
        /// The order fixes series colours while MaxIndex stays under four: Index 0 takes FillGreen,
        /// 1 FillBlue, 2 FillOrange and 3 FillRed.
        /// </summary>
        public static readonly Color[] SeriesStyleColours = { FillGreen, FillBlue, FillOrange, FillRed };

        /// <summary>
        /// Roles are told apart mostly by hue here, and most lines stay solid or thick. Dashes
        /// appear only on FitLineExtrapolate and the two band edges.
        /// </summary>
        public ColourStyles()
        {
            DefaultPoint = new Point(Color.Black, Symbols.FullCircle, SymbolSizes.Medium);
            OutsideRangePoint = new Point(Color.FromArgb(192, 192, 192), Symbols.FullCircle, SymbolSizes.Medium);
            ExcludedPoint = new Point(Color.FromArgb(192, 192, 192), Symbols.None, SymbolSizes.None);
            UnusedPoint = new Point(Color.FromArgb(192, 192, 192), Symbols.FullCircle, SymbolSizes.Medium);
            MeanIndicatorPoint = new Point(Color.FromArgb(24, 104, 207), Symbols.UpArrow, SymbolSizes.None);
            IdentifiedPoint = new Point(Color.FromArgb(255, 127, 0), Symbols.Pointy, SymbolSizes.None);
            DatasetExcludedPoint = new Point(Color.FromArgb(219, 0, 0), Symbols.None, SymbolSizes.None);

            BoxPlotLine = new Line(Color.Black, LineStyles.Solid);

            Gridline = new Line(Color.FromArgb(240, 240, 240), LineStyles.Solid);
            FitLine = new Line(Color.FromArgb(219, 0, 0), LineStyles.Thick);
            FitLineExtrapolate = new Line(Color.FromArgb(219, 0, 0), LineStyles.Dashed);
            SecondFitLine = new Line(Color.FromArgb(60, 150, 26), LineStyles.Thick);
            MeanLine = new Line(Color.FromArgb(24, 104, 207), LineStyles.Solid);
            OverallMeanLine = new Line(Color.FromArgb(24, 104, 207), LineStyles.Thick);
            IdentityLine = new Line(Color.FromArgb(192, 192, 192), LineStyles.Solid);
            ReferenceLine = new Line(Color.FromArgb(160, 160, 160), LineStyles.Solid);
            DraggableLine = new Line(Color.FromArgb(154, 49, 49), LineStyles.Thick);
            GuideMeanLine = new Line(Color.DarkBlue, LineStyles.Solid);
            DistributionOverlayLine = new Line(Color.FromArgb(222, 18, 18), LineStyles.Thick);

            // Band fills are solid and pass their colours through WithAlpha(70) instead of using
            // hatch density.
            GoalBandFill = new Fill(Color.Gray.WithAlpha(70), FillStyles.Solid);
            GoalBandLine = new Line(Color.Gray, LineStyles.Dashed);
            ReferenceBandFill = new Fill(Color.FromArgb(160, 160, 160).WithAlpha(70), FillStyles.Solid);
            ReferenceBandLine = new Line(Color.FromArgb(160, 160, 160), LineStyles.Dashed);
            OutsideBandFill = new Fill(Color.FromArgb(50, 192, 192, 192).WithAlpha(70), FillStyles.Solid);
            DefaultBandFill = new Fill(Color.Black.WithAlpha(70), FillStyles.Solid);

            // Default and histogram fills both start at FillGreen. FillStyle later passes every
            // fill result, these included, through WithAlpha(175).
            DefaultFill = new Fill(FillGreen, FillStyles.Solid);
            HistogramFill = new Fill(FillGreen, FillStyles.Solid);

            DefaultOutline = new Line(Color.Black, LineStyles.Solid);
            HistogramOutline = new Line(Color.Black, LineStyles.Solid);
        }

        /// <summary>
        /// A non-default Style replaces the point's colour with the series colour from
        /// ChangeDefaultColor and keeps the symbol and size. Since Point is a struct, the stored
        /// role stays unchanged.
        /// </summary>
        public override Point PointStyle(Style s)
        {
            Point p = base.PointStyle(s);
            if (!s.UseDefault) p.Color = ChangeDefaultColor(s);
            return p;
        }

        /// <summary>
        /// Same as PointStyle: the line pattern stays and only the colour follows the series, so a
        /// non-default Default line becomes a solid line in the series colour.
        /// </summary>
        public override Line LineStyle(Style s)
        {
            Line l = base.LineStyle(s);
            if (!s.UseDefault) l.Color = ChangeDefaultColor(s);
            return l;
        }

        /// <summary>
        /// Band fills take the series colour passed through WithAlpha(70), the same treatment the
        /// constructor gives the stored band fills.
        /// </summary>
        public override Fill BandFillStyle(Style s)
        {
            Fill f = base.BandFillStyle(s);
            if (!s.UseDefault) f.Color = ChangeDefaultColor(s).WithAlpha(70);
            return f;
        }

        /// <summary>
        /// The extra check keeps a Default band's edge at Line.None even for a non-default Style,
        /// so Default edges never take a series colour.
        /// </summary>
        public override Line BandEdgeLineStyle(Style s)
        {
            Line l = base.BandEdgeLineStyle(s);
            if (s.BaseBuiltInStyle != BuiltInStyles.Default && !s.UseDefault) l.Color = ChangeDefaultColor(s);
            return l;
        }

        /// <summary>
        /// Unlike the other lookups, WithAlpha(175) is applied after the series swap and for
        /// default Styles too, so every fill result passes through it.
        /// </summary>
        public override Fill FillStyle(Style s)
        {
            Fill f = base.FillStyle(s);
            if (!s.UseDefault) f.Color = ChangeDefaultColor(s);
            f.Color = f.Color.WithAlpha(175);
            return f;
        }

        /// <summary>
        /// Shared by all four colour overrides that recolour by series; it reads only Index and
        /// MaxIndex from the Style.
        /// </summary>
        protected Color ChangeDefaultColor(Style s)
        {
            // Up to four series take the fixed palette. Once MaxIndex reaches the palette length,
            // hues are spread by Index / (MaxIndex + 1) at saturation 1.0 and lightness 0.3. For
            // example, Index 2 with MaxIndex 7 gives hue 0.25.
            if (s.MaxIndex >= SeriesStyleColours.Length)
            {
                // The casts to double keep the division from truncating to 0 for every Index up to
                // MaxIndex.
                return Paint.HSLtoRGB((double)s.Index / (double)(s.MaxIndex + 1), 1.0, 0.3);
            }
            else return SeriesStyleColours[s.Index];
        }

        /// <summary>
        /// Notes and footnotes are gray, Red, Green and Yellow get red, green and dark orange
        /// (TextFont also makes those three bold), and everything else is black.
        /// </summary>
        public override Color TextColor(TextStyles ts)
        {
            switch (ts)
            {
                case TextStyles.Notes:
                case TextStyles.Footnote:
                    return Color.Gray;
                case TextStyles.Red:
                    return Color.Red;
                case TextStyles.Green:
                    return Color.Green;
                case TextStyles.Yellow:
                    return Color.DarkOrange;
                default:
                    return Color.Black;
            }
        }
    }
}
