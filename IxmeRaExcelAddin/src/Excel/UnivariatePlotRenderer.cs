/*
 * Draws a univariate plot into an Excel chart, with values along X and each cell of the plot in
 * its own row centred at i + 0.5. Render first sets Scale and OffsetBoxMeanPlots, and every width
 * property and the dot placement read them, so both must be set before any RenderX helper runs.
 * Render creates the shared dot and outlier series once; RenderDotPlot then fills them per row,
 * while box plots, error bars and summaries each add their own series. RenderAxes configures the
 * axes on its own: it hides both Y axes and keeps the secondary X axis only when there is more
 * than one cell.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Core.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using static IxmeRa.Statistics.Plots.UnivariatePlot;
using static IxmeRa.Statistics.Plots.UnivariatePlot.DotPlot;
using LabelPositions = IxmeRa.Statistics.Plots.Plot.LabelPositions;

namespace IxmeRa.ExcelAddin.Excel {
    public class UnivariatePlotRenderer : ExcelPlotRenderer {

        public readonly UnivariatePlot UnivariatePlot;

        /// <summary>
        /// Multiplier, never above 1, that shrinks every row-relative width and dot spread when a
        /// row gets fewer than 100 units of the expected chart bounds.
        /// </summary>
        private double Scale;
        /// <summary>
        /// True when plots are not overlaid and at least one cell has both a box plot and mean
        /// plots; each row is then split, so box and dots sit below the centre and the means above
        /// it, with narrower widths.
        /// </summary>
        private bool OffsetBoxMeanPlots;
        private XYSeries seriesDotPlot;
        private XYSeries seriesNearOutliers;
        private XYSeries seriesFarOutliers;
        private XYSeries[] seriesDotPlotStyles;

        public UnivariatePlotRenderer(Chart chart, UnivariatePlot univariatePlot) : base(chart, univariatePlot) {
            this.UnivariatePlot = univariatePlot;
        }

        public override void Render() {
            OffsetBoxMeanPlots = !UnivariatePlot.OverlayPlots && 
                                    UnivariatePlot.Cells.AnyMatch((cell) => { return cell.BoxPlot != null && cell.MeanPlots.Any(); });
            // Example: a height of 600 with 3 cells and no offset gives 600 / 3 = 200 per row, and
            // 100 / 200 = 0.5. With the offset it is 600 / 6 = 100, and 100 / 100 = 1. With 150
            // and 3 cells it gives 100 / 50 = 2, which Min caps at 1. With no cells the divisor is
            // 0, the quotient is infinite and Scale becomes 0.
            Scale = Math.Min(1, 100.0 / ((Orientation == Orientation.Horizontal ? _expectedBounds.Width : _expectedBounds.Height) /
                                         ((OffsetBoxMeanPlots ? 2 : 1) * UnivariatePlot.Cells.Count)));
            // At Scale 1 with offset, row 0 puts its box and dots at 0.3 and its means at 0.7.
            var mean_offset = OffsetBoxMeanPlots ? 0.2 * Scale : 0;

            var dotPointStyle = PlotStyle.Current.Dot.WithTransparency(PlotStyle.Current.Transparency);
            // Default dot series for unstyled observations; RemoveIfUnused drops it if no dot is
            // added.
            seriesDotPlot = Add(new XYSeries("", false) {
                PointStyle = dotPointStyle,
                RemoveIfUnused = true,
                ShowInLegend = false
            });
            // dot.Style indexes this array in RenderDotPlot; when no styles exist it stays null
            // and all dots go to seriesDotPlot.
            if (UnivariatePlot.Styles != null) {
                seriesDotPlotStyles = CreateStyleSeries(dotPointStyle, LineStyle.None, Plot.Styles,
                    false, Plot.ShowStylesLegend, true, false, Plot.StylesLabel, seriesDotPlot, Plot.PointStyles);
            }
            // Near and far outlier series are shared by all rows and are only filled for cells
            // whose box plot is an outlier box plot.
            seriesNearOutliers = Add(new XYSeries("Near outliers", false) {
                PointStyle = PlotStyle.Current.Univariate.NearOutlier,
                RemoveIfUnused = true,
                DataLabelStyle = PlotStyle.Current.Labels.For(PlotStyle.Current.Univariate.NearOutlier.Color),
                ShowInLegend = true
            });
            seriesFarOutliers = Add(new XYSeries("Far outliers", false) {
                PointStyle = PlotStyle.Current.Univariate.FarOutlier,
                RemoveIfUnused = true,
                DataLabelStyle = PlotStyle.Current.Labels.For(PlotStyle.Current.Univariate.FarOutlier.Color),
                ShowInLegend = true
            });

            if (UnivariatePlot.ConnectDots) {
                var serieConnect = Add(new XYSeries("Connected observations", false) {
                    LineStyle = PlotStyle.Current.Univariate.ConnectObservations,
                    ShowInLegend = false
                });

                // One iterator per cell, walked without styles, so the connecting line follows the
                // cells' dots position by position.
                var dot_enum = UnivariatePlot.Cells.Select((cell) => {
                                                    return new Iterator.For<Dot>(cell.DotPlot.Iterate(null));
                                            }).ToArray();

                // Each pass of the outer loop adds the current dot of every cell in row order, so
                // the line steps from row 0 to the last row once per pass.
                foreach (int _ in new Iterator(dot_enum)) {
                    for (int i = 0; i < dot_enum.Length; i++) {
                        // The first point of each sweep gets LineStyle.None so no segment is drawn
                        // back from the last cell of the previous observation. The dot's Y, which
                        // lies in 0 to 1, is shrunk around 0.5 as in RenderDotPlot and moved into row i.
                        serieConnect.AddPoint(dot_enum[i].Current.X,
                                                (dot_enum[i].Current.Y - 0.5) * Scale * (OffsetBoxMeanPlots ? 0.5 : 1) + 0.5 + i - mean_offset,
                                                i == 0 ? LineStyle.None : null,
                                                -1);
                    }
                }
            }


            // Order per row is box, then means, then dots, so dots are added after the box outline
            // they lie on.
            for (int i = 0; i < UnivariatePlot.Cells.Count; i++) {
                Cell cell = UnivariatePlot.Cells[i];
                if (cell.BoxPlot != null) {
                    RenderBoxPlot(cell.BoxPlot, i + 0.5 - mean_offset);
                }
                foreach (ErrorbarPlot plot in cell.MeanPlots) {
                    RenderErrorBarPlot(plot, i + 0.5 + mean_offset);
                }
                if (cell.DotPlot != null) {
                    // The box plot is passed along so the dot plot can move its outlier
                    // observations into the outlier series.
                    RenderDotPlot(cell.DotPlot, cell.BoxPlot, i + 0.5 - mean_offset);
                }
            }

            UnivariatePlot.Summaries.ForEach(RenderSummaryOverlay);

            OutputAxisLabels(UnivariatePlot.YAxis, Orientation == Orientation.Vertical, false);
            XSecondaryAxis.HasGridlines = false;

            // Reference lines and bands are drawn last, after all rows and summaries.
            UnivariatePlot.XReferenceLines.ForEach(RenderReferenceLine);
            UnivariatePlot.XReferenceBands.ForEach(RenderReferenceBand);
        }


        /// <summary>
        /// All widths are half-widths in row units, where one row spans 1. For example,
        /// BoxPlotWidth 0.35 at Scale 1 gives a box 0.7 of a row tall, and 0.175 when rows are
        /// split.
        /// </summary>
        private double WhiskerEndCapWidthFraction => Scale * (OffsetBoxMeanPlots ? 0.075 : 0.15);
        private double BoxPlotWidth => Scale * (OffsetBoxMeanPlots ? 0.175 : 0.35);
        private double BoxPlotNotchWidth => Scale * (OffsetBoxMeanPlots ? 0.125 : 0.25);
        private double QuantileNotchMaxWidth => Scale * (OffsetBoxMeanPlots ? 0.175 : 0.35);
        private double QuantileNotchMinWidth => Scale * (OffsetBoxMeanPlots ? 0.075 : 0.15);
        private double ErrorBarEndCapWidthFraction => Scale * (OffsetBoxMeanPlots ? 0.075 : 0.15);
        private double ErrorBarLineWidth => Scale * (OffsetBoxMeanPlots ? 0.19 : 0.49);

        /// <summary>
        /// Tick half-length grows linearly with the quantile's distance from the median: p = 0.5
        /// gives the minimum 0.15, p = 0 or 1 the maximum 0.35, and p = 0.25 gives 0.5 × 0.2 + 0.15
        /// = 0.25 (at Scale 1, no offset). NaN quantiles are skipped.
        /// </summary>
        protected void RenderQuantiles(Quantiles quantiles, double y) {
            var serie = Add(new XYSeries("Quantiles", false) {
                LineStyle = PlotStyle.Current.Univariate.BoxPlotQuantileWhisker,
                ShowInLegend = false
            });

            foreach (Quantile q in quantiles) {
                if (!double.IsNaN(q.Value)) {
                    var offset = Math.Abs(q.p - 0.50) / 0.50;
                    offset = offset * (QuantileNotchMaxWidth - QuantileNotchMinWidth) + QuantileNotchMinWidth;
                    serie.DrawLine(q.Value, y - offset, q.Value, y + offset);
                }
            }
        }


        /// <summary>
        /// Whiskers come in three forms. Outlier box plots draw uncapped whiskers from the extreme
        /// observations, skipping NaN ends; quantile box plots draw capped whiskers from the first
        /// and last quantile; all others draw capped whiskers from minimum and maximum. The box is
        /// then drawn as two halves open at the median, with an optional notch for the median
        /// confidence interval. Nothing is drawn when the median is NaN.
        /// </summary>
        protected void RenderBoxPlot(BoxPlot boxPlot, double y) {
            if (boxPlot != null && !boxPlot.Median.IsNaN()) {
                var series = Add(new XYSeries(boxPlot.IsOutlier ? "Outlier box plot" :
                                        (boxPlot.IsSkeletal ? "Skeletal box plot" : "Quantile box plot"), false) {
                    LineStyle = PlotStyle.Current.Univariate.BoxPlotOutline,
                    ShowInLegend = false
                });

                if (boxPlot.IsOutlier) {
                    if (!double.IsNaN(boxPlot.LowerExtremeObservation)) {
                        series.DrawLine(boxPlot.LowerExtremeObservation, y, boxPlot.Q1, y,
                                                        PlotStyle.Current.Univariate.BoxPlotOutlierWhisker);
                    }
                    if (!double.IsNaN(boxPlot.UpperExtremeObservation)) {
                        series.DrawLine(boxPlot.UpperExtremeObservation, y, boxPlot.Q3, y,
                                                        PlotStyle.Current.Univariate.BoxPlotOutlierWhisker);
                    }
                }
                else if (boxPlot.IsQuantile) {
                    Quantile q_0 = boxPlot.Quantiles.FirstOnly();
                    series.DrawLine(q_0, y - WhiskerEndCapWidthFraction, q_0, y + WhiskerEndCapWidthFraction,
                                                    PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);
                    series.DrawLine(q_0, y, boxPlot.Q1, y, PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);

                    Quantile q_1 = boxPlot.Quantiles.LastOnly();
                    series.DrawLine(q_1, y, boxPlot.Q3, y, PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);
                    series.DrawLine(q_1, y - WhiskerEndCapWidthFraction, q_1, y + WhiskerEndCapWidthFraction,
                                                    PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);
                }
                else {
                    series.DrawLine(boxPlot.Minimum, y - WhiskerEndCapWidthFraction, boxPlot.Minimum, y + WhiskerEndCapWidthFraction,
                                                    PlotStyle.Current.Univariate.BoxPlotOutline);
                    series.DrawLine(boxPlot.Minimum, y, boxPlot.Q1, y, PlotStyle.Current.Univariate.BoxPlotOutline);
                    series.DrawLine(boxPlot.Maximum, y, boxPlot.Q3, y, PlotStyle.Current.Univariate.BoxPlotOutline);
                    series.DrawLine(boxPlot.Maximum, y - WhiskerEndCapWidthFraction, boxPlot.Maximum, y + WhiskerEndCapWidthFraction,
                                                    PlotStyle.Current.Univariate.BoxPlotOutline);
                }

                // A finite CI that reaches past the quartiles is shown by drawing both box halves
                // in the CI outline style instead of a notch.
                LineStyle q1CIStyle = null;
                if (boxPlot.CI != null) {
                    if (boxPlot.CI.Limits.IsFinite && boxPlot.DoesCIExceedQuartiles) {
                        q1CIStyle = PlotStyle.Current.Univariate.BoxPlotOutlineCI;
                    }
                }
                // The notch is drawn only for a finite CI lying inside the quartiles; a null CI
                // means no notch.
                bool drawMedianCI = boxPlot.CI != null ? boxPlot.CI.Limits.IsFinite && !boxPlot.DoesCIExceedQuartiles : false;

                // Lower half, drawn as a three-sided path from the median side to Q1 and back.
                // Example: Q1 10, median 15, CI 13 to 17: the half runs from x 13 to 10 and back
                // to 13, the notch edges join (13, y+w) to (15, y+notch) to (17, y+w), the median
                // line is only ±notch wide, and the upper half starts at 17.
                series.DrawPath(new XYSeries.Path(new PointD(drawMedianCI ? boxPlot.CI.Limits.Lower : boxPlot.Median, y - BoxPlotWidth),
                                                            new PointD(boxPlot.Q1, y - BoxPlotWidth),
                                                            new PointD(boxPlot.Q1, y + BoxPlotWidth),
                                                            new PointD(drawMedianCI ? boxPlot.CI.Limits.Lower : boxPlot.Median, y + BoxPlotWidth)),
                                                q1CIStyle);
                if (drawMedianCI) {
                    // Top edge of the notch, a V from the CI lower limit in to the median at the
                    // notch width and out to the upper limit.
                    series.DrawPath(new XYSeries.Path(new PointD(boxPlot.CI.Limits.Lower, y + BoxPlotWidth),
                                                                new PointD(boxPlot.Median, y + BoxPlotNotchWidth),
                                                                new PointD(boxPlot.CI.Limits.Upper, y + BoxPlotWidth)),
                                                    PlotStyle.Current.Univariate.BoxPlotOutlineCI);
                }

                // The median line shrinks to the notch width when notched, so it meets the V tips
                // instead of the box edges.
                series.DrawPath(new XYSeries.Path(new PointD(boxPlot.Median, y - (drawMedianCI ? BoxPlotNotchWidth : BoxPlotWidth)),
                                                            new PointD(boxPlot.Median, y + (drawMedianCI ? BoxPlotNotchWidth : BoxPlotWidth))),
                                                PlotStyle.Current.Univariate.Median.Line);

                series.DrawPath(new XYSeries.Path(new PointD(drawMedianCI ? boxPlot.CI.Limits.Upper : boxPlot.Median, y - BoxPlotWidth),
                                                            new PointD(boxPlot.Q3, y - BoxPlotWidth),
                                                            new PointD(boxPlot.Q3, y + BoxPlotWidth),
                                                            new PointD(drawMedianCI ? boxPlot.CI.Limits.Upper : boxPlot.Median, y + BoxPlotWidth)),
                                                q1CIStyle);
                if (drawMedianCI) {
                    // Bottom edge of the notch, mirroring the top edge.
                    series.DrawPath(new XYSeries.Path(new PointD(boxPlot.CI.Limits.Upper, y - BoxPlotWidth),
                                                                new PointD(boxPlot.Median, y - BoxPlotNotchWidth),
                                                                new PointD(boxPlot.CI.Limits.Lower, y - BoxPlotWidth)),
                                                    PlotStyle.Current.Univariate.BoxPlotOutlineCI);
                }
            }
        }

        /// <summary>
        /// Key for de-duplicating labels within one row: two dots count as equal when their label
        /// text and X value match.
        /// </summary>
        public class LabelledPoint {
            public readonly string Label;
            public readonly double Value;

            public LabelledPoint(string label, double value) {
                this.Label = label;
                this.Value = value;
            }

            public bool Equals(LabelledPoint other) {
                return String.Equals(Label, other.Label) && Value.Equals(other.Value);
            }

            public override bool Equals(object obj) {
                return obj is LabelledPoint && Equals((LabelledPoint)obj);
            }

            public override int GetHashCode() {
                unchecked {
                    // Combines the two hashes with the multiplier 397, using 0 for a null label,
                    // consistent with Equals above.
                    return ((Label != null ? Label.GetHashCode() : 0)*397) ^ Value.GetHashCode();
                }
            }
        }

        /// <summary>
        /// rowLabels is local, so duplicate labels are only merged within this row, though across
        /// the row's styled, plain and outlier series.
        /// </summary>
        protected void RenderDotPlot(DotPlot dotPlot, BoxPlot boxPlot, double y) {
            bool detect_outliers = boxPlot != null && boxPlot.IsOutlier;

            var rowLabels = new Dictionary<LabelledPoint, XYSeries.XYPoint>();
            foreach (var dot in dotPlot.Iterate(Plot.Styles)) {
                if (dot.X.IsNaN() || dot.Y.IsNaN()) continue;

                // Without ShowObservations the series is null, so a dot is skipped unless the
                // outlier check below assigns it an outlier series.
                var series = dotPlot.ShowObservations ? (seriesDotPlotStyles == null || dot.Style < 0 ?
                                                                seriesDotPlot : seriesDotPlotStyles[dot.Style])
                                        : null;
                bool showLabel = dotPlot.LabelObservations;

                if (detect_outliers) {
                    // Near outliers are checked first, so an observation listed in both sets goes
                    // to the near series.
                    if (boxPlot.NearOutliers != null && boxPlot.NearOutliers.Contains(dot.Cursor)) {
                        series = seriesNearOutliers;
                        showLabel = dotPlot.LabelPossibleOutliers;
                    }
                    else if (boxPlot.FarOutliers != null && boxPlot.FarOutliers.Contains(dot.Cursor)) {
                        series = seriesFarOutliers;
                        showLabel = dotPlot.LabelPossibleOutliers;
                    }
                }

                if (series != null) {
                    // dot.Y lies between 0 and 1 and is centred on 0.5 before scaling. Example: Y
                    // 0.8, Scale 1, no offset, row centre 1.5 gives 0.3 + 1.5 = 1.8; with the
                    // offset the 0.3 halves to 0.15.
                    series.AddPoint(dot.X, (dot.Y - 0.5) * Scale * (OffsetBoxMeanPlots ? 0.5 : 1) + y, -1);
                    if (showLabel && dotPlot.Labels != null) {
                        string label = dotPlot.Labels.Values[dot.Cursor].ToString(dotPlot.Labels.Quantity.Format);

                        var labelledPoint = new LabelledPoint(label, dot.X);
                        XYSeries.XYPoint prevPoint;
                        // The point just added by AddPoint above.
                        XYSeries.XYPoint nextPoint = series[series.Count - 1];
                        // For the same label at the same X, only the point with the greater Y
                        // keeps the label; on a tie the earlier point keeps it and the new one
                        // gets none.
                        if (rowLabels.TryGetValue(labelledPoint, out prevPoint)) {
                            if (nextPoint.Y > prevPoint.Y) {
                                // Remove prevPoint
                                prevPoint.Label = null;
                                rowLabels.Remove(labelledPoint);
                            } else {
                                // Keep prevPoint
                                nextPoint = null;
                            }
                        }
                        if (nextPoint != null) {
                            nextPoint.Label = label;
                            rowLabels.Add(labelledPoint, nextPoint);
                        }
                        // Data labels are turned on for a series the first time it gets a labelled
                        // point: to the right of the dot when horizontal, above it otherwise.
                        if (!series.ShowDataLabels) {
                            series.ShowDataLabels = true;
                            series.DataLabelPosition = Orientation == Orientation.Horizontal ? LabelPositions.Right 
                                                                                                : LabelPositions.Top;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DisplayStyle picks the parts drawn. Both and Limits get a marker at the value; Value,
        /// BarSquare and BarCapped get a line across the value. With finite limits, Limits adds a
        /// capped bar between them, BarSquare a diamond and BarCapped two full-width lines at the
        /// limits; Both gets only the marker. A NaN value skips the value parts but not the limit
        /// parts, except BarSquare, which needs the value.
        /// </summary>
        protected void RenderErrorBarPlot(ErrorbarPlot errorbarPlot, double y) {
            var series = Add(new XYSeries(errorbarPlot.Label, false) {
                LineStyle = errorbarPlot.ErrorBarLineStyle,
                ShowInLegend = false
            });

            if (!errorbarPlot.Value.IsNaN()) {
                switch (errorbarPlot.DisplayStyle) {
                    case ErrorbarPlot.DisplayStyles.Both:
                    case ErrorbarPlot.DisplayStyles.Limits:
                        series.AddPoint(errorbarPlot.Value, y, errorbarPlot.ValuePointStyle, -1);
                        break;
                }

                switch (errorbarPlot.DisplayStyle) {
                    case ErrorbarPlot.DisplayStyles.Value:
                    case ErrorbarPlot.DisplayStyles.BarSquare:
                    case ErrorbarPlot.DisplayStyles.BarCapped:
                        series.DrawLine(errorbarPlot.Value, y - ErrorBarLineWidth, errorbarPlot.Value, y + ErrorBarLineWidth,
                                                            errorbarPlot.ValueLineStyle);
                        break;
                }
            }

            if (errorbarPlot.Limits.IsFinite) {
                switch (errorbarPlot.DisplayStyle) {
                    case ErrorbarPlot.DisplayStyles.Limits:
                        series.DrawLine(errorbarPlot.Limits.Upper, y - ErrorBarEndCapWidthFraction,
                                            errorbarPlot.Limits.Upper, y + ErrorBarEndCapWidthFraction);
                        series.DrawLine(errorbarPlot.Limits.Lower, y, errorbarPlot.Limits.Upper, y);
                        series.DrawLine(errorbarPlot.Limits.Lower, y - ErrorBarEndCapWidthFraction,
                                            errorbarPlot.Limits.Lower, y + ErrorBarEndCapWidthFraction);
                        break;

                    case ErrorbarPlot.DisplayStyles.BarSquare:
                        if (!errorbarPlot.Value.IsNaN()) {
                            // Closed diamond: with value 5, limits 3 to 7, y 1.7 and width 0.49,
                            // it runs (5, 1.21), (7, 1.7), (5, 2.19), (3, 1.7) and back to (5,
                            // 1.21).
                            series.DrawPath(
                                new XYSeries.Path(new PointD(errorbarPlot.Value, y - ErrorBarLineWidth),
                                                    new PointD(errorbarPlot.Limits.Upper, y),
                                                    new PointD(errorbarPlot.Value, y + ErrorBarLineWidth),
                                                    new PointD(errorbarPlot.Limits.Lower, y),
                                                    new PointD(errorbarPlot.Value, y - ErrorBarLineWidth)));
                        }
                        break;

                    case ErrorbarPlot.DisplayStyles.BarCapped:
                        series.DrawLine(errorbarPlot.Limits.Upper, y - ErrorBarLineWidth,
                                            errorbarPlot.Limits.Upper, y + ErrorBarLineWidth);
                        series.DrawLine(errorbarPlot.Limits.Lower, y - ErrorBarLineWidth,
                                            errorbarPlot.Limits.Lower, y + ErrorBarLineWidth);
                        break;
                }
            }
        }

        /// <summary>
        /// Each summary becomes its own series drawn as one path through its iterated points, with
        /// the summary's own line and point style.
        /// </summary>
        private void RenderSummaryOverlay(SummaryOverlay summary) {
            var serie = Add(new XYSeries(summary.Label, false) {
                LineStyle = summary.LineStyle,
                PointStyle = summary.PointStyle,
                ShowInLegend = false
            });
            serie.DrawPath(new XYSeries.Path(summary.Iterate()));
        }

        /// <summary>
        /// Row positions need no visible Y axis, so both Y axes are hidden. With more than one cell
        /// the secondary X axis stays, and it shows the Y axis title when one is set.
        /// </summary>
        public override void RenderAxes(CellPlot cellPlot) {
            SetAxis(XAxis, UnivariatePlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
            SetAxis(YAxis, UnivariatePlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
            YAxis.Hide();
            YSecondaryAxis.Hide();
            if (UnivariatePlot.Cells.Count <= 1) {
                XSecondaryAxis.Hide();
            }
            else if (!string.IsNullOrEmpty(UnivariatePlot.YAxis.Title))
                SetAxisTitle(XSecondaryAxis, UnivariatePlot.YAxis);
        }
    }
}
