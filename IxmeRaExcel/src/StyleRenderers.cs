/*
 * Extension methods that apply the add-in's text, fill, line and marker style objects to Excel
 * interop objects: ranges, text boxes, chart axes, legends, data labels, gridlines, series and
 * single points. Each public method reaches the underlying COM object, hands it to one of four
 * workers (font, interior fill, border, marker) and returns its receiver so calls can be chained.
 * Most work runs inside an LCID.Set() scope. When Application.UseOptimisedNativeCalls is set, the
 * font, border and series-marker workers make one combined call instead of setting properties one
 * at a time. A style colour of Color.Transparent leaves fills, borders and markers unchanged, and
 * the property-by-property font path also leaves the font colour alone for it.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using IxmeRa.Stdlib;
using IxmeRa.XML;
using IxmeRa.Core;
using IxmeRa.ExcelAddin;
using Font = Microsoft.Office.Interop.Excel.Font;
using Point = Microsoft.Office.Interop.Excel.Point;

namespace IxmeRa.Excel
{
  public static class StyleRenderers 
  {
    static StyleDefinition currentStyle;
    /// <summary>
    /// Runs once before the class is first used and fills currentStyle with a complete "Default"
    /// chart style. It uses greys for axis, gridline, outline and reference lines, 7 to 9 pt Arial
    /// for text, and green, red and blue sets for the histogram, frequency, probability, CDF, XY
    /// and univariate plots.
    /// </summary>
    static StyleRenderers()
    {
      currentStyle = new StyleDefinition()
      {
        Name = "Default",
        Chart = new PlotStyle()
        {
          Axis = new LineStyle() { Color = Color.DarkGray, Style = LineStyles.Solid, Weight = LineWeights.Thin },
          Gridline = new LineStyle() { Color = Color.LightGray, Style = LineStyles.Solid, Weight = LineWeights.Thin },
          Outline = new LineStyle() { Color = Color.FromArgb(224, 224, 224), Style = LineStyles.Solid, Weight = LineWeights.Thin },
          Reference = new LineStyle() { Color = Color.FromArgb(160, 160, 160), Style = LineStyles.Dot, Weight = LineWeights.Thin },

          AxisText = new TextStyle() { Color = Color.Black, Name = "Arial", Size = 8.0f, Style = FontStyles.Normal },
          AxisTitleText = new TextStyle() { Color = Color.Black, Name = "Arial", Size = 9.0f, Style = FontStyles.Bold },

          Labels = new TextStyle() { Color = Color.FromArgb(80, 80, 80), Name = "Arial", Size = 7.0f, Style = FontStyles.Normal },
          Dot = new PointStyle() { Color = Color.Black, Symbol = Symbols.SolidSpot, Size = SymbolSizes.Medium, Transparency = 0.75f },

          Histogram = new PlotStyle._HistogramStyle() { BarFill = new FillStyle() { Color = Color.FromArgb(204, 111, 175, 61), Fill = FillStyles.Pattern_Solid }, BarOutline = LineStyle.ThinBlack, Overlay = LineStyle.ThickRed },
          FrequencyPlot = new PlotStyle._FrequencyPlotStyle()
          {
            Fill = new FillStyle() { Color = Color.FromArgb(204, 111, 175, 61), Fill = FillStyles.Pattern_Solid },
            CumulativeOverlay = new PlotStyle._DotLineStyle() { Line = LineStyle.ThickRed, Dot = PointStyle.None },
            Outline = LineStyle.ThinBlack,
          },
          NormalPlot = new PlotStyle._NormalProbabilityPlotStyle()
          {
            Overlay = LineStyle.ThickRed,
            OverlayBand = LineStyle.DashedRed,
          },
          CDFPlot = new PlotStyle._CDFPlotStyle()
          {
            Overlay = LineStyle.ThickRed,
            CDF = LineStyle.ThinBlack,
            CDFBand = LineStyle.DashedBlack,
          },
          XYPlot = new PlotStyle._XYStyle()
          {
            Identity = new LineStyle() { Color = Color.LightGray, Style = LineStyles.Solid },
            Ellipse = new LineStyle() { Color = Color.Red, Style = LineStyles.Solid },
            Mean = new PlotStyle._XYStyle._MeanStyle() { Dot = new PointStyle() { Color = Color.Blue, Symbol = Symbols.CircleBlank, Size = SymbolSizes.Largest }, Fit = new LineStyle() { Color = Color.Blue, Style = LineStyles.Solid, Weight = LineWeights.Medium}, PrimaryBand = new LineStyle() { Color = Color.Blue, Style = LineStyles.Solid }, SecondaryBand = new LineStyle() { Color = Color.Blue, Style = LineStyles.Dash }, },
            Fit = new PlotStyle._XYStyle._FitStyle() { Fit = new LineStyle() { Color = Color.Red, Style = LineStyles.Solid, Weight = LineWeights.Medium }, PrimaryBand = new LineStyle() { Color = Color.Red, Style = LineStyles.Solid }, SecondaryBand = new LineStyle() { Color = Color.Red, Style = LineStyles.Dash }, },
          },

          Univariate = new PlotStyle._UnivariateStyle()
          {
            BoxPlotOutline = new LineStyle() { Color = Color.Black, Style = LineStyles.Solid },
            BoxPlotOutlineCI = new LineStyle() { Color = Color.Black, Style = LineStyles.Dash },
            NearOutlier = new PointStyle() { Color = Color.Orange, Symbol = Symbols.CircleOutline, Size = SymbolSizes.Medium },
            FarOutlier = new PointStyle() { Color = Color.Red, Symbol = Symbols.CircleOutline, Size = SymbolSizes.Medium },
            ConnectObservations = new LineStyle() { Color = Color.Yellow, Style = LineStyles.Solid },
            Mean = new PlotStyle._DotLineStyle() { Dot = new PointStyle() { Color = Color.Blue, Symbol = Symbols.Square, Size = SymbolSizes.Large }, Line = new LineStyle() { Color = Color.Blue, Style = LineStyles.Solid, Weight = LineWeights.Medium } },
            MeanSE = new LineStyle() { Color = Color.Blue, Style = LineStyles.Dot, Weight = LineWeights.Thin },
            MeanSD = new LineStyle() { Color = Color.Blue, Style = LineStyles.Dash, Weight = LineWeights.Thin },
            Median = new PlotStyle._DotLineStyle() { Dot = new PointStyle() { Color = Color.Black, Symbol = Symbols.Square, Size = SymbolSizes.Large }, Line = new LineStyle() { Color = Color.Black, Style = LineStyles.Solid, Weight = LineWeights.Medium } },
          },
        }
      };
    }

    /// <summary>
    /// Styles the range's Font through the private font worker and returns the same range for
    /// chaining.
    /// </summary>
    public static Range ApplyStyle(this Range rg, TextStyle style)
    {
      using (LCID.Set())
      {
        var o = rg.COMObject.Font;
        ApplyStyle(style, o);
        return rg;
      }
    }

    public static TextBox ApplyStyle(this TextBox rg, TextStyle style)
    {
      using (LCID.Set())
      {
        var o = rg.COMObject.Font;
        ApplyStyle(style, o);
        return rg;
      }
    }

    /// <summary>
    /// Shared font worker. On the optimised path, all five values go in one SetFontProperties call,
    /// with an empty name sent as null and Color.Transparent sent as -1. On the other path, name,
    /// size and colour are written only when set: a non-empty name, a size above zero and a
    /// non-transparent colour.
    /// </summary>
    private static void ApplyStyle(TextStyle style, Font f)
    {
      using (LCID.Set())
      {
        if (Application.UseOptimisedNativeCalls)
        {
          f.SetFontProperties(
            string.IsNullOrEmpty(style.Name) ? null : style.Name,
            style.Size,
            style.Color == Color.Transparent ? -1 : style.Color.ToExcelRGB(),
            style.Style == FontStyles.Bold || style.Style == FontStyles.BoldItalic,
            style.Style == FontStyles.Italic || style.Style == FontStyles.BoldItalic
          );
        }
        else
        {
          if (!string.IsNullOrEmpty(style.Name))
            f.Name = style.Name;
          if (style.Size > 0)
            f.Size = style.Size;
          if (style.Color != Color.Transparent)
            f.Color = style.Color.ToExcelRGB();

          // Bold and italic are written on both paths, so a Normal style clears them: Bold sets
          // bold only, Italic sets italic only, and BoldItalic sets both.
          f.Bold = (style.Style == FontStyles.Bold || style.Style == FontStyles.BoldItalic);
          f.Italic = (style.Style == FontStyles.Italic || style.Style == FontStyles.BoldItalic);
        }
      }
    }

    /// <summary>
    /// Styles the axis title font only when the axis has a title; without one, nothing changes and
    /// the axis is still returned.
    /// </summary>
    public static Chart.Axis ApplyTitleStyle(this Chart.Axis axis, TextStyle style)
    {
      using (LCID.Set())
      {
        if (axis.COMObject.HasTitle)
          ApplyStyle(style, axis.COMObject.AxisTitle.Font);
      }
      return axis;
    }

    /// <summary>
    /// Targets the tick-label font, not the title; ApplyTitleStyle covers the title.
    /// </summary>
    public static Chart.Axis ApplyStyle(this Chart.Axis axis, TextStyle style)
    {
      using (LCID.Set())
        ApplyStyle(style, axis.COMObject.TickLabels.Font);
      return axis;
    }

    public static Legend ApplyStyle(this Legend legend, TextStyle style)
    {
      using (LCID.Set())
        ApplyStyle(style, legend.COMObject.Font);
      return legend;
    }

    /// <summary>
    /// DataLabels is the interop type itself, so its Font is used directly with no COMObject step.
    /// </summary>
    public static DataLabels ApplyStyle(this DataLabels datalabels, TextStyle style)
    {
      using (LCID.Set())
        ApplyStyle(style, datalabels.Font);
      return datalabels;
    }

    /// <summary>
    /// Cell fills use normal colours with no inversion. A solid fill paints the interior in the
    /// style colour, and a hatch draws the style colour over white.
    /// </summary>
    public static Range ApplyFill(this Range rg, FillStyle style)
    {
      using (LCID.Set())
        ApplyFill(style, rg.COMObject.Interior, false);
      return rg;
    }

    /// <summary>
    /// Shared interior worker. A transparent style colour leaves the interior untouched. The
    /// FillStyles value is mapped to an Excel pattern; any value with no case stays xlPatternNone,
    /// and the interior colour index is then set to none, which clears the fill.
    /// </summary>
    private static void ApplyFill(FillStyle style, Interior i, bool fInvertColours)
    {
      using (LCID.Set())
      {
        if (style.Color != Color.Transparent)
        {
          var pattern = XlPattern.xlPatternNone;
          switch (style.Fill)
          {
            case FillStyles.Pattern_CHeckerboard: pattern = XlPattern.xlPatternChecker; break;
            case FillStyles.Pattern_Down: pattern = XlPattern.xlPatternDown; break;
            case FillStyles.Pattern_Up: pattern = XlPattern.xlPatternUp; break;
            case FillStyles.Pattern_Horizontal: pattern = XlPattern.xlPatternHorizontal; break;

            case FillStyles.Pattern_NarrowDownDiagonal: pattern = XlPattern.xlPatternLightDown; break;
            case FillStyles.Pattern_NarrowUpDiagonal: pattern = XlPattern.xlPatternLightUp; break;


            case FillStyles.Pattern_Solid: pattern = XlPattern.xlPatternSolid; break;
            case FillStyles.Pattern_Vertical: pattern = XlPattern.xlPatternVertical; break;

            case FillStyles.Pattern_DiagonalCross: pattern = XlPattern.xlPatternCrissCross; break;
            case FillStyles.Pattern_Gray8: pattern = XlPattern.xlPatternGray8; break;
            case FillStyles.Pattern_Gray16: pattern = XlPattern.xlPatternGray16; break;
            case FillStyles.Pattern_Gray25: pattern = XlPattern.xlPatternGray25; break;
            case FillStyles.Pattern_Gray50: pattern = XlPattern.xlPatternGray50; break;
            case FillStyles.Pattern_Gray75: pattern = XlPattern.xlPatternGray75; break;
            case FillStyles.Pattern_ThinHorizontal: pattern = XlPattern.xlPatternLightHorizontal; break;
            case FillStyles.Pattern_ThinVertical: pattern = XlPattern.xlPatternLightVertical; break;
          }

          if (pattern != XlPattern.xlPatternNone)
          {
            // fInvertColours swaps which of the style colour and white is used where. Example with
            // a green style: not inverted and solid gives Color green and PatternColor white; not
            // inverted and hatched gives a white background with green hatching; inverted gives
            // Color green and PatternColor white for solid and hatched alike.
            var colour = fInvertColours ? Color.White : style.Color;
            var bgColour = fInvertColours ? style.Color : Color.White;

            i.Pattern = pattern;
            i.Color = (!fInvertColours && pattern == XlPattern.xlPatternSolid ? colour : bgColour).ToExcelRGB();
            i.PatternColor = (!fInvertColours && pattern == XlPattern.xlPatternSolid ? bgColour : colour).ToExcelRGB();
          }
          else
            i.ColorIndex = XlColorIndex.xlColorIndexNone;
        }
      }
    }

    /// <summary>
    /// Styles the single edge chosen by the XlBordersIndex through the shared border worker below.
    /// </summary>
    public static Range ApplyBorder(this Range rg, LineStyle style, XlBordersIndex border)
    {
      using (LCID.Set())
      {
        var b = rg.COMObject.Borders[border];
        ApplyBorder(style, b);
        return rg;
      }
    }

    /// <summary>
    /// Shared border worker, also used for chart lines. A transparent colour leaves the border
    /// untouched. Style and weight start as continuous and thin, so enum values with no case keep
    /// those defaults. A weight of None turns the line off even when Style is Solid, Dash or Dot.
    /// </summary>
    public static void ApplyBorder(this LineStyle style, Border b)
    {
      if (style.Color != Color.Transparent)
      {
        var weight = XlBorderWeight.xlThin;
        var lineStyle = XlLineStyle.xlContinuous;

        switch (style.Style)
        {
          case LineStyles.Solid: lineStyle = XlLineStyle.xlContinuous; break;
          case LineStyles.Dash: lineStyle = XlLineStyle.xlDash; break;
          case LineStyles.Dot: lineStyle = XlLineStyle.xlDot; break;
          case LineStyles.None: lineStyle = XlLineStyle.xlLineStyleNone; break;
        }
        switch (style.Weight)
        {
          case LineWeights.Thick: weight = XlBorderWeight.xlThick; break;
          case LineWeights.None: lineStyle = XlLineStyle.xlLineStyleNone; break;
          case LineWeights.Thin: weight = XlBorderWeight.xlThin; break;
          case LineWeights.Medium: weight = XlBorderWeight.xlMedium; break;
        }
        // The optimised path sends line style, weight and colour together. The property path sets
        // LineStyle first and writes weight and colour only when a line is drawn.
        if (Application.UseOptimisedNativeCalls)
          b.SetBorderProperties(lineStyle, weight, style.Color.ToExcelRGB());
        else
        using (LCID.Set())
        {
          b.LineStyle = lineStyle;
          if (lineStyle != XlLineStyle.xlLineStyleNone)
          {
            b.Weight = weight;
            b.Color = style.Color.ToExcelRGB();
          }
        }
      }
    }

    /// <summary>
    /// Applies one style to the four outer edges in the order left, top, right, bottom; inside
    /// borders are not touched.
    /// </summary>
    public static Range ApplyBorder(this Range rg, LineStyle style)
    {
      rg.ApplyBorder(style, XlBordersIndex.xlEdgeLeft);
      rg.ApplyBorder(style, XlBordersIndex.xlEdgeTop);
      rg.ApplyBorder(style, XlBordersIndex.xlEdgeRight);
      return rg.ApplyBorder(style, XlBordersIndex.xlEdgeBottom);
    }

    /// <summary>
    /// Series, axis, chart, gridline and point lines all go through the same border worker, so its
    /// Transparent and None rules hold for each.
    /// </summary>
    public static Series ApplyLine(this Series series, LineStyle style)
    {
      using (LCID.Set())
        ApplyBorder(style, series.COMObject.Border);
      return series;
    }

    public static Chart.Axis ApplyLine(this Chart.Axis axis, LineStyle style)
    {
      using (LCID.Set())
        ApplyBorder(style, axis.COMObject.Border);
      return axis;
    }

    public static Chart ApplyLine(this Chart chart, LineStyle style)
    {
      using (LCID.Set())
        ApplyBorder(style, chart.COMObject.Border);
      return chart;
    }

    public static Gridlines ApplyLine(this Gridlines gridlines, LineStyle style)
    {
      using (LCID.Set())
        ApplyBorder(style, gridlines.Border);
      return gridlines;
    }

    /// <summary>
    /// Passes 0 as the fixed size, so the marker size comes from ToActualPointSize.
    /// </summary>
    public static Series ApplyMarker(this Series series, PointStyle style)
    {
      using (LCID.Set())
        return ApplyMarker(series, style, 0);
    }

    /// <summary>
    /// A transparent colour leaves the series markers unchanged. The symbol's integer value picks
    /// the Excel marker. None, circle, diamond, square and triangle keep FillPoint, while X, dot,
    /// dash, plus and star are forced unfilled. Any other value goes to Verify.Fail. A
    /// fixedMarkerSize above zero overrides the computed size.
    /// </summary>
    public static Series ApplyMarker(this Series series, PointStyle style, int fixedMarkerSize)
    {
      if (style.Color != Color.Transparent)
      {
        var marker = XlMarkerStyle.xlMarkerStyleNone;
        var filled = style.FillPoint;
        switch ((int)style.Symbol) // not quite a straight cast, since our symbols are different to Excels
        {
          case -1: marker = XlMarkerStyle.xlMarkerStyleNone; break;
          case 9: marker = XlMarkerStyle.xlMarkerStyleCircle; break;
          case 11: marker = XlMarkerStyle.xlMarkerStyleDiamond; break;
          case 8: marker = XlMarkerStyle.xlMarkerStyleSquare; break;
          case 10: marker = XlMarkerStyle.xlMarkerStyleTriangle; break;

          case 0: marker = XlMarkerStyle.xlMarkerStyleX; filled = false; break;
          case 2: marker = XlMarkerStyle.xlMarkerStyleDot; filled = false; break;
          case 7: marker = XlMarkerStyle.xlMarkerStyleDash; filled = false; break;
          case 3: marker = XlMarkerStyle.xlMarkerStylePlus; filled = false; break;
          case 1: marker = XlMarkerStyle.xlMarkerStyleStar; filled = false; break;

          default: Verify.Fail(string.Format("{0} point style is not supported by Excel", style.Symbol)); break;
        }
        using (LCID.Set())
        {
          if (Application.UseOptimisedNativeCalls)
            series.COMObject.SetSeriesProperties(
              filled,
              style.Color.ToExcelRGB(), 
              marker,
              fixedMarkerSize > 0 ? fixedMarkerSize : style.ToActualPointSize(filled),
              style.Transparency);
          else
          {
            // A filled marker gets the colour as its background with no foreground border, plus
            // the Format.Fill fore colour and transparency. An unfilled marker gets the colour as
            // its foreground with no background, and transparency is not applied.
            var f = series.COMObject.Format.Fill;
            if (filled)
            {
              series.COMObject.MarkerForegroundColorIndex = XlColorIndex.xlColorIndexNone; // no border
              series.COMObject.MarkerBackgroundColor = style.Color.ToExcelRGB();
            }
            else
            {
              series.COMObject.MarkerBackgroundColorIndex = XlColorIndex.xlColorIndexNone;
              series.COMObject.MarkerForegroundColor = style.Color.ToExcelRGB();
            }
            series.COMObject.MarkerStyle = marker;
            // Example: fixedMarkerSize 12 gives size 12 whatever the style says; 0 with a filled
            // Medium circle gives 8.
            series.COMObject.MarkerSize = fixedMarkerSize > 0 ? fixedMarkerSize : style.ToActualPointSize(filled);

            if (filled)
            {
              f.ForeColor.RGB = style.Color.ToExcelRGB();
              f.Transparency = style.Transparency;
            }
          }
        }
      }
      return series;
    }

    /// <summary>
    /// Series fills use inverted colours, so the interior colour is the style colour and any
    /// pattern is drawn in white.
    /// </summary>
    public static Series ApplyFill(this Series series, FillStyle style)
    {
      using (LCID.Set())
        ApplyFill(style, series.COMObject.Interior, true);
      return series;
    }

    public static Point ApplyLine(this Point pt, LineStyle style)
    {
      using (LCID.Set())
        ApplyBorder(style, pt.Border);
      return pt;
    }

    /// <summary>
    /// Uses the same symbol mapping and filled rules as the series version, but on one point. There
    /// is no fixed-size override and no optimised single call, so properties are always written one
    /// by one.
    /// </summary>
    public static Point ApplyMarker(this Point pt, PointStyle style)
    {
      using (LCID.Set())
      {
        if (style.Color != Color.Transparent)
        {
          var marker = XlMarkerStyle.xlMarkerStyleNone;
          var filled = style.FillPoint;
          switch ((int)style.Symbol) // not quite a straight cast, since our symbols are different to Excels
          {
            case -1: marker = XlMarkerStyle.xlMarkerStyleNone; break;
            case 9: marker = XlMarkerStyle.xlMarkerStyleCircle; break;
            case 11: marker = XlMarkerStyle.xlMarkerStyleDiamond; break;
            case 8: marker = XlMarkerStyle.xlMarkerStyleSquare; break;
            case 10: marker = XlMarkerStyle.xlMarkerStyleTriangle; break;

            case 0: marker = XlMarkerStyle.xlMarkerStyleX; filled = false; break;
            case 2: marker = XlMarkerStyle.xlMarkerStyleDot; filled = false; break;
            case 7: marker = XlMarkerStyle.xlMarkerStyleDash; filled = false; break;
            case 3: marker = XlMarkerStyle.xlMarkerStylePlus; filled = false; break;
            case 1: marker = XlMarkerStyle.xlMarkerStyleStar; filled = false; break;

            default: Verify.Fail(string.Format("{0} point style is not supported by Excel", style.Symbol)); break;
          }

          var f = pt.Format.Fill;
          if (filled)
          {
            pt.MarkerForegroundColorIndex = XlColorIndex.xlColorIndexNone; // no border
            pt.MarkerBackgroundColor = style.Color.ToExcelRGB();
          }
          else
          {
            pt.MarkerBackgroundColorIndex = XlColorIndex.xlColorIndexNone;
            pt.MarkerForegroundColor = style.Color.ToExcelRGB();
          }
          pt.MarkerStyle = marker;
          pt.MarkerSize = style.ToActualPointSize(filled);

          if (filled)
          {
            f.ForeColor.RGB = style.Color.ToExcelRGB();
            f.Transparency = style.Transparency;
          }
        }
      }
      return pt;
    }

    /// <summary>
    /// Takes the base size from the SymbolSizes table, adds one when filled and subtracts one for
    /// Square. Example: a filled Large square gives 9 + 1 - 1 = 9, a filled Medium circle gives 7 +
    /// 1 = 8, and an unfilled Medium square gives 7 - 1 = 6.
    /// </summary>
    public static int ToActualPointSize(this PointStyle ss, bool filled)
    {
      var offset = 0;
      if (filled)
        offset++;
      if (ss.Symbol == Symbols.Square)
        offset--;

      return ToActualPointSize(ss.Size) + offset;
    }

    /// <summary>
    /// Sizes from Smallest to Largest map to 3, 5, 7, 9 and 14; any other value falls through to 4.
    /// </summary>
    private static int ToActualPointSize(SymbolSizes ss)
    {
      switch (ss)
      {
        case SymbolSizes.Largest: return 14;
        case SymbolSizes.Large: return 9;
        case SymbolSizes.Medium: return 7;
        case SymbolSizes.Small: return 5;
        case SymbolSizes.Smallest: return 3;
      }
      return 4;
    }

    /// <summary>
    /// Points use inverted colours like series, so the interior takes the style colour and any
    /// pattern is white.
    /// </summary>
    public static Point ApplyFill(this Point pt, FillStyle style)
    {
      using (LCID.Set())
        ApplyFill(style, pt.Interior, true);
      return pt;
    }
  }
}
