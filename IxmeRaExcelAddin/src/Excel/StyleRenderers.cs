/*
 * Translates library-neutral text, fill, line and marker styles into Excel interop property
 * settings on ranges, text boxes, chart axes, legends, data labels, series, gridlines and points.
 * Each public extension method takes the target's font, interior, border or format object and
 * passes it to a shared worker (the private ApplyStyle and ApplyFill, or the public ApplyBorder
 * and ApplyMarker). It then returns the target so calls can be chained. Most wrappers and workers
 * open an LCID.Set() scope, so scopes nest when a wrapper calls a worker. The font, border and
 * series-marker workers check Application.UseOptimisedNativeCalls and either make one batched
 * native call or assign each interop property in turn. A transparent style colour makes fill,
 * border and marker work do nothing, and leaves font colour unwritten.
 */
namespace IxmeRa.ExcelAddin.Excel {
	using IxmeRa.Core;
	using IxmeRa.Statistics;

	using System;
	using System.Drawing;
	using Microsoft.Office.Interop.Excel;

	using IxmeRa.Stdlib.Testing;

	/// <summary>
	/// Handles translation of our Generic styles to Excel
	/// </summary>
	public static class StyleRenderers {
		/// <summary>
		/// Styles the font of the whole range through the shared font worker and returns the same
		/// range for chaining.
		/// </summary>
		public static Range ApplyStyle(this Range rg, TextStyle style) {
			using (LCID.Set()) {
				Microsoft.Office.Interop.Excel.Font f = rg.COMObject.Font;
				ApplyStyle(style, f);
				return rg;
			}
		}

		/// <summary>
		/// Same as the range overload, but for a text box's font.
		/// </summary>
		public static TextBox ApplyStyle(this TextBox rg, TextStyle style) {
			using (LCID.Set()) {
				Microsoft.Office.Interop.Excel.Font f = rg.COMObject.Font;
				ApplyStyle(style, f);
				return rg;
			}
		}

		/// <summary>
		/// Bold and italic are always written from style.Style, so any value other than Bold,
		/// Italic or BoldAndItalic clears both. For example, Italic gives Bold false and Italic
		/// true. Name, size and colour are only conditional on the per-property path.
		/// </summary>
		private static void ApplyStyle(TextStyle style, Microsoft.Office.Interop.Excel.Font f) {
			using (LCID.Set()) {
				if (Application.UseOptimisedNativeCalls) {
					// In the batched call an empty name becomes null and a transparent colour
					// becomes -1, while size is passed as given, even when zero or negative.
					f.SetFontProperties(
						string.IsNullOrEmpty(style.Name) ? null : style.Name,
						style.Size,
						style.Color == Color.Transparent ? -1 : style.Color.ToExcelRGB(),
						style.Style == FontStyles.Bold || style.Style == FontStyles.BoldAndItalic,
						style.Style == FontStyles.Italic || style.Style == FontStyles.BoldAndItalic);
				} else {
					// Each property is written only when it carries a value: a non-empty name, a
					// positive size or a non-transparent colour. Otherwise the font keeps its
					// current setting.
					if (!string.IsNullOrEmpty(style.Name)) {
						f.Name = style.Name;
					}
					if (style.Size > 0) {
						f.Size = style.Size;
					}
					if (style.Color != Color.Transparent) {
						f.Color = style.Color.ToExcelRGB();
					}
					f.Bold = style.Style == FontStyles.Bold || style.Style == FontStyles.BoldAndItalic;
					f.Italic = style.Style == FontStyles.Italic || style.Style == FontStyles.BoldAndItalic;
				}
			}
		}

		/// <summary>
		/// Styles the axis title font only when the axis has a title. If it has none, nothing is
		/// changed and the axis is still returned.
		/// </summary>
		public static Chart.Axis ApplyTitleStyle(this Chart.Axis axis, TextStyle style) {
			using (LCID.Set()) {
				if (axis.COMObject.HasTitle) {
					StyleRenderers.ApplyStyle(style, axis.COMObject.AxisTitle.Font);
				}
				return axis;
			}
		}

		/// <summary>
		/// Styles the axis tick-label font, not the title.
		/// </summary>
		public static Chart.Axis ApplyStyle(this Chart.Axis axis, TextStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyStyle(style, axis.COMObject.TickLabels.Font);
				return axis;
			}
		}

		/// <summary>
		/// Styles the legend's font.
		/// </summary>
		public static Legend ApplyStyle(this Legend legend, TextStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyStyle(style, legend.COMObject.Font);
				return legend;
			}
		}

		/// <summary>
		/// Styles a single data label's font; unlike the other wrappers, the font is read directly
		/// from the object rather than from COMObject.
		/// </summary>
		public static DataLabel ApplyStyle(this DataLabel datalabel, TextStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyStyle(style, datalabel.Font);
				return datalabel;
			}
		}

		/// <summary>
		/// Styles the font of a whole data-label collection.
		/// </summary>
		public static DataLabels ApplyStyle(this DataLabels datalabels, TextStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyStyle(style, datalabels.Font);
				return datalabels;
			}
		}

		/// <summary>
		/// Ranges pass no FillFormat, so the style's transparency is dropped, and colours are never
		/// inverted.
		/// </summary>
		public static Range ApplyFill(this Range rg, FillStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyFill(style, rg.COMObject.Interior, null /* not supported */, false /* ignored */);
				return rg;
			}
		}

		/// <summary>
		/// Shared fill worker. A null style or a transparent colour returns without touching the
		/// interior. Otherwise the FillStyles value is mapped to an XlPattern, and any value left
		/// at xlPatternNone clears the interior instead of painting it.
		/// </summary>
		private static void ApplyFill(FillStyle style, Microsoft.Office.Interop.Excel.Interior i, FillFormat f, bool fInvertColours) {
			if (style != null && style.Color != Color.Transparent) {
				XlPattern pattern = XlPattern.xlPatternNone;
				switch (style.Fill) {
					case FillStyles.SolidForwardDiagonalLines:
						pattern = XlPattern.xlPatternUp;
						break;

					case FillStyles.SolidGrid:
						pattern = XlPattern.xlPatternChecker;
						break;

					case FillStyles.SolidDiagonalGrid:
						pattern = XlPattern.xlPatternCrissCross;
						break;

					case FillStyles.SolidBackwardDiagonalLines:
						pattern = XlPattern.xlPatternDown;
						break;

					case FillStyles.SolidHorizontalLines:
						pattern = XlPattern.xlPatternHorizontal;
						break;
					case FillStyles.LightBackwardDiagonalLines:
						pattern = XlPattern.xlPatternLightDown;
						break;
					case FillStyles.LightHorizontalLines:
						pattern = XlPattern.xlPatternLightHorizontal;
						break;
					case FillStyles.LightForwardDiagonalLines:
						pattern = XlPattern.xlPatternLightUp;
						break;
					case FillStyles.LightVerticalLines:
						pattern = XlPattern.xlPatternLightVertical;
						break;
					case FillStyles.SolidSparseDots:
						pattern = XlPattern.xlPatternGray8;
						break;
					case FillStyles.SolidMediumDots:
						pattern = XlPattern.xlPatternGray16;
						break;
					case FillStyles.SolidLightDenseDots:
						pattern = XlPattern.xlPatternGray25;
						break;
					case FillStyles.SolidDenseDots:
						pattern = XlPattern.xlPatternGray50;
						break;
					case FillStyles.SolidVeryDenseDots:
						pattern = XlPattern.xlPatternGray75;
						break;
					case FillStyles.Solid:
						pattern = XlPattern.xlPatternSolid;
						break;
					case FillStyles.SolidVerticalLines:
						pattern = XlPattern.xlPatternVertical;
						break;

					// Huge and micro dots fall through into the same do-nothing branch as the
					// unsupported group, so they leave the pattern at none.
					case FillStyles.SolidHugeDots:
					case FillStyles.SolidMicroDots:

					// unsupported
					case FillStyles.SolidSmallSquareGrid:
					case FillStyles.SolidLargeSquareGrid:
					case FillStyles.SolidHugeSquareGrid:
					case FillStyles.SolidSmallBackwardDiagonalLines:
					case FillStyles.SolidSmallForwardDiagonalLines:
					case FillStyles.SolidLargeBackwardDiagonalLines:
					case FillStyles.SolidLargeForwardDiagonalLines:
					case FillStyles.SolidHugeBackwardDiagonalLines:
					case FillStyles.SolidHugeForwardDiagonalLines:
						break;
				}

				using (LCID.Set()) {
					if (pattern != XlPattern.xlPatternNone) {
						// With no inversion the style colour is the main colour and white is the
						// accent. With fInvertColours the two are swapped.
						Color color = fInvertColours ? Color.White : style.Color;
						Color accentColor = fInvertColours ? style.Color : Color.White;
						i.Pattern = pattern;
						// Traced: a non-inverted hatch gets a white interior with lines in the
						// style colour. An inverted fill gets an interior in the style colour with
						// white lines. Solid is the same either way: interior in the style colour,
						// pattern colour white.
						i.Color = (!fInvertColours && pattern == XlPattern.xlPatternSolid ? color : accentColor).ToExcelRGB();
						i.PatternColor = (!fInvertColours && pattern == XlPattern.xlPatternSolid ? accentColor : color).ToExcelRGB();
						// Transparency can only be set when a FillFormat was supplied, which
						// happens for series and points.
						if (f != null) {
							f.Transparency = style.Transparency;
						}
					} else {
						// Unmapped fill styles remove any existing interior colour rather than
						// leaving it as it was.
						i.ColorIndex = XlColorIndex.xlColorIndexNone;
					}
				}
			}
		}

		/// <summary>
		/// Styles one edge of the range. No LineFormat is passed, so only Continuous, Dashed,
		/// Dotted and None line styles fit here, because the other styles assert that a LineFormat
		/// exists.
		/// </summary>
		public static Range ApplyBorder(this Range rg, LineStyle style, XlBordersIndex border) {
			using (LCID.Set()) {
				Microsoft.Office.Interop.Excel.Border b = rg.COMObject.Borders[border];
				StyleRenderers.ApplyBorder(style, b);
				return rg;
			}
		}

		/// <summary>
		/// Line-style values with a native border equivalent set linestyle. The Office dash styles
		/// leave linestyle continuous and set dashstyle instead, which needs the LineFormat. A
		/// transparent colour returns with nothing written.
		/// </summary>
		public static void ApplyBorder(this LineStyle style, Microsoft.Office.Interop.Excel.Border b, LineFormat l = null) {
			if (style.Color != Color.Transparent) {
				XlBorderWeight weight = XlBorderWeight.xlThin;
				XlLineStyle linestyle = XlLineStyle.xlContinuous;
				Microsoft.Office.Core.MsoLineDashStyle dashstyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineSolid;

				switch (style.Style) {
					case LineStyles.Continuous:
						linestyle = XlLineStyle.xlContinuous;
						break;
					case LineStyles.Dashed:
						linestyle = XlLineStyle.xlDash;
						break;
					case LineStyles.Dotted:
						linestyle = XlLineStyle.xlDot;
						break;
					case LineStyles.None:
						linestyle = XlLineStyle.xlLineStyleNone;
						break;
					case LineStyles.LongDashDot:
						// The dash styles from this case onward can only be shown through a
						// LineFormat, so the caller must supply one.
						Verify.Assert(l != null);
						dashstyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineLongDashDot;
						break;
					case LineStyles.LongDashDotDot:
						Verify.Assert(l != null);
						dashstyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineLongDashDotDot;
						break;
					case LineStyles.SquareDash:
						Verify.Assert(l != null);
						dashstyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineDash;
						break;
					case LineStyles.SquareDashDot:
						Verify.Assert(l != null);
						dashstyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineDashDot;
						break;
					case LineStyles.SquareDashDotDot:
						Verify.Assert(l != null);
						dashstyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineDashDotDot;
						break;
					case LineStyles.SquareDot:
						Verify.Assert(l != null);
						dashstyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineRoundDot;
						break;
				}
				// This switch runs after the line-style switch, so LineWeights.None overrides any
				// line style and hides the line. Weights not listed keep the thin default.
				switch (style.Weight) {
					case LineWeights.Thick:
						weight = XlBorderWeight.xlThick;
						break;
					case LineWeights.None:
						linestyle = XlLineStyle.xlLineStyleNone;
						break;
					case LineWeights.Thin:
						weight = XlBorderWeight.xlThin;
						break;
					case LineWeights.Medium:
						weight = XlBorderWeight.xlMedium;
						break;
				}

				if (Application.UseOptimisedNativeCalls) {
					// The batched call receives the LineFormat even when it is null, along with
					// the style's transparency.
					b.SetBorderProperties(l, linestyle, dashstyle, weight, style.Color.ToExcelRGB(), style.Transparency);
				} else {
					using (LCID.Set()) {
						// LineStyle is written first. Weight and colour are written only for a
						// visible line, since a none line style needs neither.
						b.LineStyle = linestyle;
						if (linestyle != XlLineStyle.xlLineStyleNone) {
							b.Weight = weight;
							b.Color = style.Color.ToExcelRGB();
						}

						// Dash style and transparency are written only when they differ from the
						// defaults (solid, zero) and a LineFormat exists. Otherwise the format
						// keeps whatever it had.
						if (dashstyle != Microsoft.Office.Core.MsoLineDashStyle.msoLineSolid && l != null) {
							l.DashStyle = dashstyle;
						}
						if (style.Transparency != 0f && l != null) {
							l.Transparency = style.Transparency;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the same line to the four outer edges in order left, top, right, bottom. Inner
		/// cell borders are left untouched, and the range from the last call is returned.
		/// </summary>
		public static Range ApplyBorder(this Range rg, LineStyle style) {
			StyleRenderers.ApplyBorder(rg, style, XlBordersIndex.xlEdgeLeft);
			StyleRenderers.ApplyBorder(rg, style, XlBordersIndex.xlEdgeTop);
			StyleRenderers.ApplyBorder(rg, style, XlBordersIndex.xlEdgeRight);
			return StyleRenderers.ApplyBorder(rg, style, XlBordersIndex.xlEdgeBottom);
		}

		/// <summary>
		/// Series lines pass both Border and Format.Line, so every dash style and transparency are
		/// available.
		/// </summary>
		public static Series ApplyLine(this Series series, LineStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyBorder(style, series.COMObject.Border, series.COMObject.Format.Line);
				return series;
			}
		}

		public static Chart.Axis ApplyLine(this Chart.Axis axis, LineStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyBorder(style, axis.COMObject.Border, axis.COMObject.Format.Line);
				return axis;
			}
		}

		/// <summary>
		/// The chart border gets no LineFormat, so the same line-style limits as for ranges apply.
		/// </summary>
		public static Chart ApplyLine(this Chart chart, LineStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyBorder(style, chart.COMObject.Border);
				return chart;
			}
		}

		/// <summary>
		/// Paints both the chart area and the plot area with the same fill, not inverted and
		/// without transparency.
		/// </summary>
		public static Chart ApplyFill(this Chart chart, FillStyle fill) {
			using (LCID.Set()) {
				StyleRenderers.ApplyFill(fill, chart.COMObject.Interior, null /* not supported */, false /* ignored */);
				StyleRenderers.ApplyFill(fill, chart.COMObject.Chart.PlotArea.Interior, null /* not supported */, false /* ignored */);
				return chart;
			}
		}

		public static Gridlines ApplyLine(this Gridlines gridlines, LineStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyBorder(style, gridlines.Border, gridlines.Format.Line);
				return gridlines;
			}
		}

		/// <summary>
		/// A fixed size of 0 means the marker size is derived from the style through
		/// ToActualPointSize.
		/// </summary>
		public static Series ApplyMarker(this Series series, PointStyle style) {
			using (LCID.Set()) {
				return StyleRenderers.ApplyMarker(series, style, 0);
			}
		}

		/// <summary>
		/// A null style or a transparent colour leaves the series unchanged. The unfilled symbols
		/// force markerFilled to false whatever FillPoint says.
		/// </summary>
		public static Series ApplyMarker(this Series series, PointStyle style, int fixedMarkerSize) {
			if (style != null && style.Color != Color.Transparent) {
				XlMarkerStyle markerstyle = XlMarkerStyle.xlMarkerStyleNone;
				bool markerFilled = style.FillPoint;

				switch (style.Symbol) {
					case Symbols.None:
					case Symbols.Undefined:
						markerstyle = XlMarkerStyle.xlMarkerStyleNone;
						break;
					case Symbols.Circle:
						markerstyle = XlMarkerStyle.xlMarkerStyleCircle;
						break;
					case Symbols.Diamond:
						markerstyle = XlMarkerStyle.xlMarkerStyleDiamond;
						break;
					case Symbols.Square:
						markerstyle = XlMarkerStyle.xlMarkerStyleSquare;
						break;
					case Symbols.Triangle:
						markerstyle = XlMarkerStyle.xlMarkerStyleTriangle;
						break;
					case Symbols.UnfilledCross:
						markerstyle = XlMarkerStyle.xlMarkerStyleX;
						markerFilled = false;
						break;
					case Symbols.UnfilledDot:
						markerstyle = XlMarkerStyle.xlMarkerStyleDot;
						markerFilled = false;
						break;
					case Symbols.UnfilledRectangle:
						markerstyle = XlMarkerStyle.xlMarkerStyleDash;
						markerFilled = false;
						break;
					case Symbols.UnfilledSquare:
						markerstyle = XlMarkerStyle.xlMarkerStylePlus;
						markerFilled = false;
						break;
					case Symbols.UnfilledStar:
						markerstyle = XlMarkerStyle.xlMarkerStyleStar;
						markerFilled = false;
						break;
					default:
						// Any Symbols value not listed is reported through Verify.Fail.
						Verify.Fail(string.Format("{0} point style is not supported by Excel", style.Symbol));
						break;
				}
				using (LCID.Set()) {
					if (Application.UseOptimisedNativeCalls) {
						// The size rule is the same on both paths: fixedMarkerSize when positive,
						// otherwise the style-derived size.
						series.COMObject.SetSeriesProperties(
							markerFilled,
							style.Color.ToExcelRGB(),
							markerstyle,
							fixedMarkerSize > 0 ? fixedMarkerSize : style.ToActualPointSize(markerFilled),
							style.Transparency);
					} else {
						FillFormat f = series.COMObject.Format.Fill;
						// Filled markers clear the foreground colour index and colour the
						// background. Unfilled markers do the reverse, so the symbol's outline
						// carries the colour.
						if (markerFilled) {
							series.COMObject.MarkerForegroundColorIndex = XlColorIndex.xlColorIndexNone;
							series.COMObject.MarkerBackgroundColor = (style.Color.ToExcelRGB());
						} else {
							series.COMObject.MarkerBackgroundColorIndex = XlColorIndex.xlColorIndexNone;
							series.COMObject.MarkerForegroundColor = (style.Color.ToExcelRGB());
						}
						series.COMObject.MarkerStyle = markerstyle;
						series.COMObject.MarkerSize = fixedMarkerSize > 0 ? fixedMarkerSize : style.ToActualPointSize(markerFilled);
						// Fill colour and transparency go to the FillFormat only for filled
						// markers.
						if (markerFilled) {
							f.ForeColor.RGB = style.Color.ToExcelRGB();
							f.Transparency = style.Transparency;
						}
					}
				}
			}
			return series;
		}

		public static Series ApplyFill(this Series series, FillStyle style) {
			using (LCID.Set()) {
				// Series fills are inverted: the interior takes the style colour, hatch lines are
				// white, and transparency goes through the series FillFormat.
				StyleRenderers.ApplyFill(style, series.COMObject.Interior, series.COMObject.Format.Fill, true /* Series fill style is inverted */);
				return series;
			}
		}

		/// <summary>
		/// Styles a single point's line with its border and LineFormat, so every dash style is
		/// available.
		/// </summary>
		public static Microsoft.Office.Interop.Excel.Point ApplyLine(this Microsoft.Office.Interop.Excel.Point pt, LineStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyBorder(style, pt.Border, pt.Format.Line);
				return pt;
			}
		}

		/// <summary>
		/// Every value other than None maps to the same arrowhead style, so different end styles
		/// are not told apart. Length and width are set only when an arrowhead is drawn.
		/// </summary>
		public static Microsoft.Office.Interop.Excel.Point ApplyLineEndStyle(this Microsoft.Office.Interop.Excel.Point pt, LineEndStyles style) {
			using (LCID.Set()) {
				LineFormat lineFormat = pt.Format.Line;
				lineFormat.EndArrowheadStyle = (Microsoft.Office.Core.MsoArrowheadStyle)(style == LineEndStyles.None ? 1 : 2);
				if (style != LineEndStyles.None) {
					lineFormat.EndArrowheadLength = Microsoft.Office.Core.MsoArrowheadLength.msoArrowheadLong;
					lineFormat.EndArrowheadWidth = Microsoft.Office.Core.MsoArrowheadWidth.msoArrowheadWidthMedium;
				}
				return pt;
			}
		}

		/// <summary>
		/// Mirrors ApplyLineEndStyle for the start of the line.
		/// </summary>
		public static Microsoft.Office.Interop.Excel.Point ApplyLineBeginStyle(this Microsoft.Office.Interop.Excel.Point pt, LineEndStyles style) {
			using (LCID.Set()) {
				LineFormat lineFormat = pt.Format.Line;
				lineFormat.BeginArrowheadStyle = (Microsoft.Office.Core.MsoArrowheadStyle)(style == LineEndStyles.None ? 1 : 2);
				if (style != LineEndStyles.None) {
					lineFormat.BeginArrowheadLength = Microsoft.Office.Core.MsoArrowheadLength.msoArrowheadLong;
					lineFormat.BeginArrowheadWidth = Microsoft.Office.Core.MsoArrowheadWidth.msoArrowheadWidthMedium;
				}
				return pt;
			}
		}

		/// <summary>
		/// Uses the same symbol mapping and colour rules as the series marker, but always takes the
		/// size from ToActualPointSize. It has no batched native path.
		/// </summary>
		public static Microsoft.Office.Interop.Excel.Point ApplyMarker(this Microsoft.Office.Interop.Excel.Point pt, PointStyle style) {
			using (LCID.Set()) {
				if (style.Color != Color.Transparent) {
					XlMarkerStyle markerstyle = XlMarkerStyle.xlMarkerStyleNone;
					bool markerFilled = style.FillPoint;

					switch (style.Symbol) {
						case Symbols.None:
						case Symbols.Undefined:
							markerstyle = XlMarkerStyle.xlMarkerStyleNone;
							break;
						case Symbols.Circle:
							markerstyle = XlMarkerStyle.xlMarkerStyleCircle;
							break;
						case Symbols.Diamond:
							markerstyle = XlMarkerStyle.xlMarkerStyleDiamond;
							break;
						case Symbols.Square:
							markerstyle = XlMarkerStyle.xlMarkerStyleSquare;
							break;
						case Symbols.Triangle:
							markerstyle = XlMarkerStyle.xlMarkerStyleTriangle;
							break;
						case Symbols.UnfilledCross:
							markerstyle = XlMarkerStyle.xlMarkerStyleX;
							markerFilled = false;
							break;
						case Symbols.UnfilledDot:
							markerstyle = XlMarkerStyle.xlMarkerStyleDot;
							markerFilled = false;
							break;
						case Symbols.UnfilledRectangle:
							markerstyle = XlMarkerStyle.xlMarkerStyleDash;
							markerFilled = false;
							break;
						case Symbols.UnfilledSquare:
							markerstyle = XlMarkerStyle.xlMarkerStylePlus;
							markerFilled = false;
							break;
						case Symbols.UnfilledStar:
							markerstyle = XlMarkerStyle.xlMarkerStyleStar;
							markerFilled = false;
							break;
						default:
							Verify.Fail(string.Format("{0} point style is not supported by Excel", style.Symbol));
							break;
					}

					FillFormat f = pt.Format.Fill;
					if (markerFilled) {
						pt.MarkerForegroundColorIndex = XlColorIndex.xlColorIndexNone;
						pt.MarkerBackgroundColor = (style.Color.ToExcelRGB());
					} else {
						pt.MarkerBackgroundColorIndex = XlColorIndex.xlColorIndexNone;
						pt.MarkerForegroundColor = (style.Color.ToExcelRGB());
					}

					pt.MarkerStyle = markerstyle;
					pt.MarkerSize = style.ToActualPointSize(markerFilled);
					if (markerFilled) {
						f.ForeColor.RGB = style.Color.ToExcelRGB();
						f.Transparency = style.Transparency;
					}
				}
				return pt;
			}
		}

		/// <summary>
		/// The base size comes from SymbolSizes, plus one for a filled marker and minus one for
		/// squares and circles. Examples: Medium filled Circle gives 7+1-1=7, Medium unfilled
		/// Square gives 6, and Large filled Diamond gives 10.
		/// </summary>
		public static int ToActualPointSize(this PointStyle ss, bool filled) {
			int extra = 0;
			if (filled) {
				extra++; // thicker border for filled symbols
			}
			if (ss.Symbol == Symbols.Square || ss.Symbol == Symbols.Circle) {
				extra--;
			}
			return ToActualPointSize(ss.Size) + extra;
		}

		/// <summary>
		/// SmallNormal and any value not listed fall to the default of 4.
		/// </summary>
		private static int ToActualPointSize(SymbolSizes ss) {
			switch (ss) {
				case SymbolSizes.Huge:
					return 14;
				case SymbolSizes.Large:
					return 9;
				case SymbolSizes.Medium:
					return 7;
				case SymbolSizes.Small:
					return 5;
				case SymbolSizes.Tiny:
					return 3;
				case SymbolSizes.SmallNormal:
				default:
					return 4;
			}
		}

		/// <summary>
		/// Point fills are inverted like series fills and apply transparency through the point's
		/// FillFormat.
		/// </summary>
		public static Microsoft.Office.Interop.Excel.Point ApplyFill(this Microsoft.Office.Interop.Excel.Point pt, FillStyle style) {
			using (LCID.Set()) {
				StyleRenderers.ApplyFill(style, pt.Interior, pt.Format.Fill, true);
				return pt;
			}
		}
	}
}
