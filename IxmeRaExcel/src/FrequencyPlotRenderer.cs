/*
 * Renders frequency plots as Excel bar or pie charts. The Vertical and Horizontal styles draw
 * one-way bars when the plot has a Frequencies list, and two-way bars from the contingency table
 * when it does not. The Pie style draws one segment per frequency. Legend titles are added as
 * empty bar series kept with RemoveIfUnused false, so label text shows as a legend row, and the
 * category names under it are indented. Fill colours come from GetFillColor, whose hidden flag
 * keeps a category out of the legend and suppresses its data labels. RenderAxes sets the axes for
 * bar styles only, moves the x title to the secondary axis and hides the primary x axis.
 */
namespace IxmeRa.Excel
{
  using System;
  using System.Drawing;

  using IxmeRa.Charts.Plot;
  using IxmeRa.Common.Report;
  using IxmeRa.Common.Report.Chart;
  using IxmeRa.Core;
  using IxmeRa.Stdlib.Collections;
  using IxmeRa.XML;
  using IxmeRa.Charts;

  using Microsoft.Office.Interop.Excel;

  [ExcelPlotRendererAttribute(typeof(FrequencyPlot))]
  public class FrequencyPlotRenderer : ExcelPlotRenderer
  {
    public readonly FrequencyPlot FrequencyPlot;

    public FrequencyPlotRenderer(Microsoft.Office.Interop.Excel.Chart chart, FrequencyPlot frequencyPlot)
      : base(chart, frequencyPlot)
    {
      this.FrequencyPlot = frequencyPlot;
    }

    public override void Render()
    {
      switch (this.FrequencyPlot.Style)
      {
        case FrequencyPlot.Styles.Vertical:
        case FrequencyPlot.Styles.Horizontal:
          if (FrequencyPlot.Frequencies != null)
          {
            this.Render1way();
          }
          else
          {
            this.Render2way();
          }
          if (this.FrequencyPlot.ShowDataLabels)
          {
            // Extra plot-area padding leaves room for the data labels of either bar style.
            AdditionalPlotareaPadding = new Stdlib.PaddingF(0, 10, 0, 0);
          }
          break;
        case FrequencyPlot.Styles.Pie:
          this.RenderPie();
          break;
      }
    }

    private void Render1way()
    {
      // In single stacked bar mode each frequency becomes its own series holding one bar, and the
      // series stack together; otherwise one series holds a bar per frequency. With 4 frequencies
      // this gives 4 series of 1 bar, or 1 series of 4 bars.
      int seriesCount = FrequencyPlot.IsSingleStackedBar ? this.FrequencyPlot.Frequencies.CountFrequencies : 1;
      int barsCount = FrequencyPlot.IsSingleStackedBar ? 1 : this.FrequencyPlot.Frequencies.CountFrequencies;
      // True only for the Vertical style with an x label; a legend title row carrying LabelX is
      // then added at the end and the series names are indented.
      bool hasY = this.FrequencyPlot.Style == FrequencyPlot.Styles.Vertical && !string.IsNullOrEmpty(this.FrequencyPlot.LabelX);
      // The gap is 10 for a single stacked bar and 0 when hasY; otherwise it depends on the bar
      // count, so 8 bars give 20 and 5 bars give 10.
      int frequenciesGap = FrequencyPlot.IsSingleStackedBar ? 10 : hasY ? 0 : (barsCount > 6 ? 20 : 10);
      string labelYIndent = hasY ? this.legendIndent : "";

      for (int s = 0; s < seriesCount; s++)
      {
        // The renderer orientation chooses between Excel bar and column types, and the plot style
        // chooses stacked for Vertical and clustered for Horizontal.
        BarSeries series = this.Add(new BarSeries(seriesCount == 1 ? "" : labelYIndent +
          FrequencyPlot.Frequencies[s].ToString(), 1, frequenciesGap)
        {
          Type = Orientation == Orientation.Vertical ?
            (FrequencyPlot.Style == FrequencyPlot.Styles.Vertical ? XlChartType.xlBarStacked : XlChartType.xlBarClustered) :
            (FrequencyPlot.Style == FrequencyPlot.Styles.Vertical ? XlChartType.xlColumnStacked : XlChartType.xlColumnClustered),
          LineStyle = PlotStyle.Current.FrequencyPlot.Outline,
          FillStyle = PlotStyle.Current.FrequencyPlot.Fill,
          ShowDataLabels = FrequencyPlot.ShowDataLabels,
          DataLabelPosition = FrequencyPlot.Style == FrequencyPlot.Styles.Horizontal ?
            LabelPositions.Top : LabelPositions.Bottom,
          DataLabelStyle = PlotStyle.Current.Labels.For(FrequencyPlot.Style == FrequencyPlot.Styles.Horizontal ? Color.Transparent : Color.White)
        });
        // 1xway is a mix of 2way bar and 2way pie charts
        // 2way bar has no frequency legend w/ colours
        // 2way pie / 1way has legend w/colours and one series
        if(this.FrequencyPlot.IsSingleStackedBar)
        {
          // Each stacked series is coloured by its frequency index, and a hidden frequency is left
          // out of the legend; the ShowInLegend check below then also skips its labels.
          series.FillStyle = series.FillStyle.For(ExcelPlotRenderer.GetFillColor(this.FrequencyPlot.Frequencies.Dimension, s, PlotStyle.Current.FillNoneColor, out bool hidden));
          series.ShowInLegend = !hidden;
        }
        for (int b = 0; b < barsCount; b++)
        {
          // The first index names the frequency: s in stacked mode, where each series is one
          // frequency, or b otherwise.
          double value = FrequencyPlot.GetFrequency(this.FrequencyPlot.IsSingleStackedBar ? s : b, 0);
          BarSeries.Bar bar = series.AddBar(b, value, this.FrequencyPlot.IsSingleStackedBar ? "" : FrequencyPlot.Frequencies[b].ToString());
          // A per-bar colour replaces the series fill, using the same frequency index as the
          // value.
          if (this.FrequencyPlot.VaryColor)
          {
            bar.FillStyle = series.FillStyle.For(ExcelPlotRenderer.GetFillColor(this.FrequencyPlot.Frequencies.Dimension, this.FrequencyPlot.IsSingleStackedBar ? s : b, PlotStyle.Current.FillNoneColor));
          }
          // Labels go only on positive values of series shown in the legend, so zero bars and
          // hidden frequencies stay unlabelled.
          if (this.FrequencyPlot.ShowDataLabels && value > 0 && series.ShowInLegend)
          {
            bar.Label = this.FrequencyPlot.DataLabel(value);
          }
        }
      }
      // The running-total line is drawn only for the Horizontal style.
      if (this.FrequencyPlot.OverlayCumulative && this.FrequencyPlot.Style == FrequencyPlot.Styles.Horizontal)
      {
        XYSeries cumulativeSeries = this.Add(new XYSeries("", false)
        {
          LineStyle = PlotStyle.Current.FrequencyPlot.CumulativeOverlay.Line,
          PointStyle = PlotStyle.Current.FrequencyPlot.CumulativeOverlay.Dot,
          ShowDataLabels = FrequencyPlot.ShowDataLabels,   
          DataLabelPosition = LabelPositions.Right       
        });
        double total = 0;
        for (int b = 0; b < barsCount; b++)
        {
          total += FrequencyPlot.GetFrequency(b, 0);
          // Each point sits at b + 0.5 with the running total, so frequencies 3, 5 and 2 give
          // points (0.5, 3), (1.5, 8) and (2.5, 10).
          cumulativeSeries.DrawTo(b + 0.5, total);
          // The first point is unlabelled because its total equals the first bar's own value.
          if (this.FrequencyPlot.ShowDataLabels && b > 0)
          {
            cumulativeSeries[cumulativeSeries.Count - 1].Label = FrequencyPlot.DataLabel(total);
          }
        }
      }
      // An empty series named LabelX supplies the legend title row for the indented series names.
      if (this.FrequencyPlot.Style == FrequencyPlot.Styles.Vertical)
      {
        this.Add(new BarSeries(FrequencyPlot.LabelX, 1, frequenciesGap)
        {
          ShowInLegend = true,
          RemoveIfUnused = false
        });
      }
    }

    private void Render2way()
    {
      // Two-way rendering depends on the contingency table, since there is no frequency list here.
      Stdlib.Verify.Assert(FrequencyPlot.ContingencyTable != null);
      // One series is drawn per table column, holding one bar per table row.
      int columnsCount = this.FrequencyPlot.ContingencyTable.Columns;
      int rowsCount = this.FrequencyPlot.ContingencyTable.Rows;
      XlChartType xlChartType = this.Orientation == Orientation.Vertical ?
            (this.FrequencyPlot.Style == FrequencyPlot.Styles.Vertical ? XlChartType.xlBarStacked : XlChartType.xlBarClustered) :
            (this.FrequencyPlot.Style == FrequencyPlot.Styles.Vertical ? XlChartType.xlColumnStacked : XlChartType.xlColumnClustered);
      Hierarchy columnHierarchy = this.FrequencyPlot.ContingencyTable.Model.ColumnHierarchy;
      bool hasY = !string.IsNullOrEmpty(this.FrequencyPlot.LabelY);
      // The gap is 20 for the Vertical style; for Horizontal it is 0 when a y label exists and 100
      // when it does not.
      int frequenciesGap = this.FrequencyPlot.Style == FrequencyPlot.Styles.Vertical ? 20 : hasY ? 0 : 100;
      string labelYIndent = hasY ? this.legendIndent : "";

      // The LabelY title series is added before the column series for the Horizontal style, and
      // after them for the Vertical style.
      if (this.FrequencyPlot.Style == FrequencyPlot.Styles.Horizontal)
      {
        this.OutputYTitleLegend(frequenciesGap, xlChartType);
      }
      for (int c = 0; c < columnsCount; c++)
      {
        bool hide;
        // The hide flag from GetFillColor keeps the column out of the legend, and through the
        // check below, off the data labels.
        Color color = ExcelPlotRenderer.GetFillColor(this.FrequencyPlot.ContingencyTable.ColumnTotals.Totals.Dimension, c, PlotStyle.Current.FillNoneColor, out hide);
        // With a single column the series name is blank; otherwise it is the column's hierarchy
        // cursor text, indented when LabelY is set.
        BarSeries series = this.Add(new BarSeries(columnsCount == 1 ? "" : labelYIndent +
          new Cursor(columnHierarchy, c).ToString(), 1, frequenciesGap)
        {
          Type = xlChartType,
          ShowInLegend = !hide,
          LineStyle = PlotStyle.Current.FrequencyPlot.Outline,
          FillStyle = PlotStyle.Current.FrequencyPlot.Fill.For(color),
          ShowDataLabels = FrequencyPlot.ShowDataLabels,
          DataLabelPosition = FrequencyPlot.Style == FrequencyPlot.Styles.Horizontal ?
            LabelPositions.Top : LabelPositions.Bottom,
          DataLabelStyle = PlotStyle.Current.Labels.For(FrequencyPlot.Style == FrequencyPlot.Styles.Horizontal ? Color.Transparent : Color.White)
        });
        for (int b = 0; b < rowsCount; b++)
        {
          double value = this.FrequencyPlot.GetFrequency(b, c);
          BarSeries.Bar bar = series.AddBar(b, value,
            new Cursor(this.FrequencyPlot.ContingencyTable.Model.RowHierarchy, b).ToString());
          if (this.FrequencyPlot.ShowDataLabels && value > 0 && series.ShowInLegend)
          {
            bar.Label = this.FrequencyPlot.DataLabel(value);
          }
        }
      }
      if (this.FrequencyPlot.Style == FrequencyPlot.Styles.Vertical)
      {
        this.OutputYTitleLegend(frequenciesGap, xlChartType);
      }
    }

    /// <summary>
    /// Adds an empty bar series of the chart's type that carries no bars and is kept even unused,
    /// so LabelY appears as a legend row.
    /// </summary>
    private void OutputYTitleLegend(int gap, Microsoft.Office.Interop.Excel.XlChartType xlChartType) {
      Add(new BarSeries(FrequencyPlot.LabelY, 1, gap) {
        Type = xlChartType,
        ShowInLegend = true,
        RemoveIfUnused = false
      });
    }

    private void RenderPie()
    {
      // Pie rendering reads only the one-way frequency list.
      Stdlib.Verify.Assert(this.FrequencyPlot.Frequencies != null);
      string labelXIndent = !string.IsNullOrEmpty(FrequencyPlot.LabelX) ? this.legendIndent : "";

      PieSeries series = this.Add(new PieSeries(FrequencyPlot.LabelX)
      {
        LineStyle = new LineStyle
        {
          Color = Color.White,
          Style = LineStyles.Continuous,
          Weight = LineWeights.Medium
        },
        ShowDataLabels = FrequencyPlot.ShowDataLabels,
        DataLabelPosition = LabelPositions.Top
      });
      int frequencyCount = this.FrequencyPlot.Frequencies.CountFrequencies;
      // A zero-valued first segment carries LabelX ahead of the indented frequency names.
      series.AddSegment(0, this.FrequencyPlot.LabelX);
      for (int f = 0; f < frequencyCount; f++)
      {
        double frequency = this.FrequencyPlot.GetFrequency(f, 0);
        PieSeries.Pie segment = series.AddSegment(frequency);
        // A hidden frequency still gets its segment and fill but no category name and no data
        // label.
        segment.FillStyle = PlotStyle.Current.FrequencyPlot.Fill.For(ExcelPlotRenderer.GetFillColor(this.FrequencyPlot.Frequencies.Dimension, f, PlotStyle.Current.FillNoneColor, out bool hide));
        if (!hide)
        {
          segment.XLabel = labelXIndent + this.FrequencyPlot.Frequencies[f].ToString();
        }
        if (this.FrequencyPlot.ShowDataLabels && frequency > 0 && !hide)
        {
          segment.Label = this.FrequencyPlot.DataLabel(frequency);
        }
      }
      if (FrequencyPlot.ShowDataLabels)
      {
        // Data labels on a pie get padding on all four sides of the plot area.
        AdditionalPlotareaPadding = new Stdlib.PaddingF(20, 20, 20, 20);
      }
    }


    public override void RenderAxes(CellPlot cellPlot)
    {
      // Pies have no axes, so the Pie style skips axis setup entirely.
      if (this.FrequencyPlot.Style != FrequencyPlot.Styles.Pie)
      {
        this.SetAxis(this.XAxis, FrequencyPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
        if (this.FrequencyPlot.IsSingleStackedBar)
        {
          // A single stacked bar only loses the secondary x tick marks; otherwise the x title
          // moves onto the secondary x axis, styled as an axis title.
          this.XSecondaryAxis.MajorTickMark = XlTickMark.xlTickMarkNone;
        }
        else
        {
          this.XSecondaryAxis.Title = FrequencyPlot.XAxis.Title;
          StyleRenderers.ApplyTitleStyle(this.XSecondaryAxis, PlotStyle.Current.AxisTitleText);
        }
        this.SetAxis(this.YAxis, FrequencyPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
        if (HasYSecondaryAxis)
        {
          this.YSecondaryAxis.Hide();
        }
        // The primary x axis is hidden in both bar cases, after SetAxis has applied its settings.
        this.XAxis.Hide();
      }
    }
  }
}
