/*
 * Wraps a host spreadsheet chart and its axes in plain properties, so callers can read and set
 * size, position, titles, axes and series without handling the interop types. Each member opens a
 * locale block with LCID.Set() around its host calls. Members built from other members nest these
 * blocks, as Size, Range and SendToBack do. Size, position, name and index go through the
 * containing ChartObject, fetched again from the chart's Parent on every access, while titles,
 * axes, legend and series go through the chart itself. The nested Axis wraps one host axis and
 * reaches its chart back through the axis's own Parent.
 */
using System;
using System.Drawing;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Numerical;
using Xl = Microsoft.Office.Interop.Excel;

namespace IxmeRa.Excel;

/// <summary>
/// Wraps a host chart; every call into the host is made inside LCID.Set() so that it runs under a
/// fixed locale, which is disposed on leaving the block.
/// </summary>
public class Chart
{
    /// <summary>
    /// The wrapped host chart. It is null only for Null or a chart wrapped around null. Every
    /// member except IsNull uses it, either directly or through _chartObject.
    /// </summary>
    private readonly Xl.Chart _chart;

    /// <summary>
    /// Shared placeholder with no host chart behind it; check IsNull before touching any member,
    /// since the members dereference the chart.
    /// </summary>
    public static readonly Chart Null = new(null);

    /// <summary>
    /// Wraps an existing host chart as it is, with no locale block and no clearing of its contents.
    /// </summary>
    public Chart(Xl.Chart chart)
    {
        _chart = chart;
    }

    /// <summary>
    /// Creates a new scatter chart on wksheet. The location's Left, Top, Width and Height go to
    /// AddChart in that order. The using declaration keeps one locale block open until the
    /// constructor returns, so it also covers the series, title and legend calls below.
    /// </summary>
    public Chart(Worksheet wksheet, RectangleF location)
    {
        using var hold = LCID.Set();

        // A scatter chart is created, then any series the host adds by itself are removed, along
        // with the title and legend, so the caller starts from an empty chart.
        _chart = wksheet.AddChart(Xl.XlChartType.xlXYScatter, location.Left, location.Top, location.Width, location.Height)._chart;
        var series = SeriesCollection;
        // Always delete item 1, because deleting renumbers the collection; the loop ends once
        // Count reaches zero.
        while (series.Count > 0)
            series.Item(1).Delete();
        // These setters open their own locale blocks, nested inside the one held by hold.
        HasTitle = false;
        HasLegend = false;
    }

    /// <summary>
    /// Name and Index come from the ChartObject rather than the chart, so they identify the
    /// embedded object on its sheet.
    /// </summary>
    public string InternalName
    {
        get
        {
            string result;
            using (LCID.Set())
                result = _chartObject.Name;
            return result;
        }
    }

    public int Index
    {
        get
        {
            int result;
            using (LCID.Set())
                result = _chartObject.Index;
            return result;
        }
    }

    /// <summary>
    /// True only for Null or a chart wrapped around null. Every other member assumes this is false.
    /// </summary>
    public bool IsNull => _chart == null;

    /// <summary>
    /// The sizing and position members work on the containing ChartObject, the chart's parent,
    /// rather than on the chart itself.
    /// </summary>
    private Xl.ChartObject _chartObject
    {
        get
        {
            Xl.ChartObject result;
            using (LCID.Set())
                result = (Xl.ChartObject)_chart.Parent;
            return result;
        }
    }

    /// <summary>
    /// Exposes the same ChartObject the sizing members use. Each read fetches it again through the
    /// chart's Parent.
    /// </summary>
    public Xl.ChartObject COMObject => _chartObject;

    public RectangleF Bounds
    {
        get
        {
            RectangleF result;
            // The host's double point values are narrowed to float to build the RectangleF.
            using (LCID.Set())
                result = new RectangleF((float)_chartObject.Left, (float)_chartObject.Top, (float)_chartObject.Width, (float)_chartObject.Height);
            return result;
        }
        set
        {
            using (LCID.Set())
            {
                // Left and Top are written before Width and Height. Each line fetches the
                // ChartObject afresh through _chartObject, so one set makes four Parent lookups as
                // well as four writes.
                _chartObject.Left = value.Left;
                _chartObject.Top = value.Top;
                _chartObject.Width = value.Width;
                _chartObject.Height = value.Height;
            }
        }
    }

    /// <summary>
    /// The cell under the chart's top-left corner, wrapped in a new Range on each read.
    /// </summary>
    public Range TopLeftCell
    {
        get
        {
            Range result;
            using (LCID.Set())
                result = new Range(_chartObject.TopLeftCell);
            return result;
        }
    }

    public Range BottomRightCell
    {
        get
        {
            Range result;
            using (LCID.Set())
                result = new Range(_chartObject.BottomRightCell);
            return result;
        }
    }

    /// <summary>
    /// The range spans from the cell under the top-left corner to the cell under the bottom-right
    /// corner. Worksheet, TopLeftCell and BottomRightCell each open their own nested locale block.
    /// </summary>
    public Range Range
    {
        get
        {
            Range result;
            using (LCID.Set())
                result = new Range(Worksheet, TopLeftCell, BottomRightCell);
            return result;
        }
    }

    /// <summary>
    /// The constructor creates an XY scatter chart. This property reads or replaces the chart-level
    /// type afterwards.
    /// </summary>
    public Xl.XlChartType ChartType
    {
        get
        {
            Xl.XlChartType result;
            using (LCID.Set())
                result = _chart.ChartType;
            return result;
        }
        set
        {
            using (LCID.Set())
                _chart.ChartType = value;
        }
    }

    public SizeF Size
    {
        get
        {
            SizeF result;
            // Built from the Width and Height properties, so each side is read in its own nested
            // block. A chart 400 by 300 points gives SizeF(400, 300).
            using (LCID.Set())
                result = new SizeF(Width, Height);
            return result;
        }
        set
        {
            // Only the Width assignment is inside the locale block; Height still sets its own
            // locale inside its setter.
            using (LCID.Set())
                Width = value.Width;
            Height = value.Height;
        }
    }

    /// <summary>
    /// The float value is widened to the host's double when it is written to the ChartObject.
    /// </summary>
    public float Width
    {
        set
        {
            using (LCID.Set())
                _chartObject.Width = value;
        }
        get
        {
            float result;
            using (LCID.Set())
                result = (float)_chartObject.Width;
            return result;
        }
    }

    public float Height
    {
        set
        {
            using (LCID.Set())
                _chartObject.Height = value;
        }
        get
        {
            float result;
            using (LCID.Set())
                result = (float)_chartObject.Height;
            return result;
        }
    }

    /// <summary>
    /// Reads the inside bounds: the same Inside values that the fallback path of
    /// SetPlotAreaNoRounding writes.
    /// </summary>
    public RectangleF PlotArea
    {
        get
        {
            Xl.PlotArea area;
            RectangleF result;
            using (LCID.Set())
            {
                area = _chart.PlotArea;
                result = new RectangleF((float)area.InsideLeft, (float)area.InsideTop, (float)area.InsideWidth, (float)area.InsideHeight);
            }

            return result;
        }
        set
        {
            Xl.PlotArea plotArea;
            using (LCID.Set())
            {
                // The plot area is placed first without rounding and then snapped to whole points.
                // The native path does this in one call; the fallback truncates each edge.
                plotArea = SetPlotAreaNoRounding(value);
                if (Application.UseOptimisedNativeCalls)
                    plotArea.RoundPlotArea();
                else
                {
                    // The int cast truncates toward zero, so a Left of 12.7 becomes 12 and a Width
                    // of 300.6 becomes 300. This fallback snaps the outer Left, Top, Width and
                    // Height, not the Inside values written just before.
                    plotArea.Left = (int)plotArea.Left;
                    plotArea.Top = (int)plotArea.Top;
                    plotArea.Width = (int)plotArea.Width;
                    plotArea.Height = (int)plotArea.Height;
                }
            }
        }
    }

    /// <summary>
    /// Places the plot area without rounding and returns the host plot area, so the PlotArea setter
    /// can snap it afterwards. With the native flag this is a single SetPlotArea call. Otherwise
    /// each inside dimension is written in an order chosen by whether the area grows.
    /// </summary>
    public Xl.PlotArea SetPlotAreaNoRounding(RectangleF value)
    {
        var plotArea = _chart.PlotArea;
        if (Application.UseOptimisedNativeCalls)
            plotArea.SetPlotArea(value.Left, value.Top, value.Width, value.Height);
        else
        {
            double width, height;
            using (LCID.Set())
            {
                // have to set this carefully and hope that it doesn't move, otherwise may push the chart out of bounds.
                width = plotArea.InsideWidth;
                height = plotArea.InsideHeight;

                // when growing the plot area, set the inside portion first
                if (value.Width > width)
                {
                    plotArea.InsideLeft = value.Left;
                    plotArea.InsideWidth = value.Width;
                }
                else
                {
                    plotArea.InsideWidth = value.Width;
                    plotArea.InsideLeft = value.Left;
                }
                // Height follows the same rule, with Top in place of Left.
                if (value.Height > height)
                {
                    plotArea.InsideTop = value.Top;
                    plotArea.InsideHeight = value.Height;
                }
                else
                {
                    plotArea.InsideHeight = value.Height;
                    plotArea.InsideTop = value.Top;
                }
            }
        }
        return plotArea;
    }

    public string Title
    {
        get
        {
            // A chart with no title reads as an empty string. The setter treats an empty string as
            // removing the title, so an empty value round-trips.
            string result;
            using (LCID.Set())
                result = _chart.HasTitle ? _chart.ChartTitle.Text : "";
            return result;
        }
        set
        {
            using var hold = LCID.Set();

            // The title exists only when the text is non-empty; null or empty removes it and
            // leaves ChartTitle untouched.
            if (_chart.HasTitle = !string.IsNullOrEmpty(value))
            {
                _chart.ChartTitle.Text = value;
            }
        }
    }

    /// <summary>
    /// The constructor turns this off. The Title setter sets the host flag directly rather than
    /// calling this property.
    /// </summary>
    public bool HasTitle
    {
        get
        {
            bool result;
            using (LCID.Set())
                result = _chart.HasTitle;
            return result;
        }
        set
        {
            using (LCID.Set())
                _chart.HasTitle = value;
        }
    }

    /// <summary>
    /// The worksheet constructor switches the legend off. The Legend getter wraps the host legend
    /// whatever this flag says.
    /// </summary>
    public bool HasLegend
    {
        set
        {
            using (LCID.Set())
                _chart.HasLegend = value;
        }
        get
        {
            bool result;
            using (LCID.Set())
                result = _chart.HasLegend;
            return result;
        }
    }

    /// <summary>
    /// Passed straight to the host, where true leaves data in hidden cells out of the plot.
    /// </summary>
    public bool PlotVisibleOnly
    {
        set
        {
            using (LCID.Set())
                _chart.PlotVisibleOnly = value;
        }
        get
        {
            bool result;
            using (LCID.Set())
                result = _chart.PlotVisibleOnly;
            return result;
        }
    }

    public Worksheet Worksheet
    {
        get
        {
            Worksheet result;
            // The ChartObject's Parent is cast with as. A parent that is not a worksheet gives
            // null, and the Worksheet wrapper is then built around that null.
            using (LCID.Set())
                result = new(_chartObject.Parent as Xl.Worksheet);
            return result;
        }
    }

    /// <summary>
    /// Wraps one host axis. The axis getters build a new Axis on every call, so several wrappers
    /// can refer to the same host axis. The wrapper keeps no other state except the unused static
    /// flag.
    /// </summary>
    public class Axis
    {
        private readonly Xl.Axis _axis;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        private static bool useInternationalGeneralFormat = false;

        public Axis(Xl.Axis axis)
        {
            _axis = axis;
        }

        public string Title
        {
            get
            {
                string result;
                using (LCID.Set())
                    result = _axis.HasTitle ? _axis.AxisTitle.Text : "";
                return result;
            }
            // Any failure while setting the title is swallowed, with the value passed along for
            // context, so a bad title never aborts the chart build.
            set => Exceptions.GuardUnexpectedExceptions(delegate
                                                            {
                                                                using var hold = LCID.Set();
                                                                // Assigning HasTitle inside the condition both
                                                                // switches the title on or off and decides whether
                                                                // to write text. A null or empty value removes the
                                                                // title and leaves AxisTitle untouched.
                                                                if (_axis.HasTitle = !string.IsNullOrEmpty(value))
                                                                {
                                                                    var title = _axis.AxisTitle;
                                                                    // Markup is stripped to plain text and cut to 255
                                                                    // characters; format reports whether any sub or
                                                                    // superscript markup was found.
                                                                    title.Text = FormattedText.ParseString(value, out var format).MaxLength(255);
                                                                    if (format)
                                                                    {
                                                                        // Characters uses 1-based positions. Each parsed
                                                                        // element is assumed to match its run in the
                                                                        // stripped text, so pos advances by the element's
                                                                        // length.
                                                                        var pos = 1;
                                                                        // Example: parsed elements "x" and "2", with the
                                                                        // second marked subscript, give Characters[1, 1] and
                                                                        // then Characters[2, 1]. Only the font of the
                                                                        // subscript run is changed; unmarked runs only move
                                                                        // pos along.
                                                                        foreach (var element in FormattedText.Parse(value))
                                                                        {
                                                                            var font = title.Characters[pos, element.Text.Length].Font;
                                                                            pos += element.Text.Length;
                                                                            if (element.Subscript)
                                                                                font.Subscript = true;
                                                                            else if (element.Superscript)
                                                                                font.Superscript = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        , true, value); // discard exceptions
        }

        public bool HasTitle
        {
            get
            {
                bool result;
                using (LCID.Set())
                    result = _axis.HasTitle;
                return result;
            }
            set
            {
                using (LCID.Set())
                    _axis.HasTitle = value;
            }
        }

        public bool HasGridlines
        {
            set
            {
                // Major and minor gridlines are switched together; the getter reports only the
                // major ones.
                using (LCID.Set())
                    _axis.HasMajorGridlines = _axis.HasMinorGridlines = value;
            }
            get
            {
                bool result;
                using (LCID.Set())
                    result = _axis.HasMajorGridlines;
                return result;
            }
        }

        /// <summary>
        /// Writes the host's MinimumScale. The getter returns whatever the host currently reports.
        /// </summary>
        public double Minimum
        {
            set
            {
                // NaN and infinite values are rejected before they reach the host; the same guard
                // is used on all four scale setters.
                Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));
                using (LCID.Set())
                    _axis.MinimumScale = value;
            }
            get
            {
                double result;
                using (LCID.Set())
                    result = _axis.MinimumScale;
                return result;
            }
        }

        public double Maximum
        {
            set
            {
                Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));
                using (LCID.Set())
                    _axis.MaximumScale = value;
            }
            get
            {
                double result;
                using (LCID.Set())
                    result = _axis.MaximumScale;
                return result;
            }
        }

        /// <summary>
        /// Units maps to the host's MajorUnit and MinorUnits to its MinorUnit. Both are in axis
        /// value units.
        /// </summary>
        public double Units
        {
            set
            {
                Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));
                using (LCID.Set())
                    _axis.MajorUnit = value;
            }
            get
            {
                double result;
                using (LCID.Set())
                    result = _axis.MajorUnit;
                return result;
            }
        }

        public double MinorUnits
        {
            set
            {
                Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));
                using (LCID.Set())
                    _axis.MinorUnit = value;
            }
            get
            {
                double result;
                using (LCID.Set())
                    result = _axis.MinorUnit;
                return result;
            }
        }

        /// <summary>
        /// The host Crosses enumeration chooses where the other axis crosses, such as automatic,
        /// minimum or maximum, rather than giving a numeric position.
        /// </summary>
        public Xl.XlAxisCrosses CrossesAt
        {
            set
            {
                using (LCID.Set())
                    _axis.Crosses = value;
            }
            get
            {
                Xl.XlAxisCrosses result;
                using (LCID.Set())
                    result = _axis.Crosses;
                return result;
            }
        }

        public Xl.XlScaleType ScaleType
        {
            set
            {
                using (LCID.Set())
                    _axis.ScaleType = value;
            }
            get
            {
                Xl.XlScaleType result;
                using (LCID.Set())
                    result = _axis.ScaleType;
                return result;
            }
        }

        /// <summary>
        /// Read-only. Together with AxisGroup it identifies this axis to the parent chart in
        /// IsValid and Hide.
        /// </summary>
        public Xl.XlAxisType Type
        {
            get
            {
                Xl.XlAxisType result;
                using (LCID.Set())
                    result = _axis.Type;
                return result;
            }
        }

        /// <summary>
        /// The using declaration holds one block across IsValid, the HasTitle setter and
        /// set_HasAxis. The first two also open nested blocks of their own.
        /// </summary>
        public void Hide()
        {
            using var hold = LCID.Set();
            // An axis the chart does not currently show is skipped. Otherwise its title is cleared
            // and the whole axis is switched off through the parent chart.
            if (IsValid)
            {
                HasTitle = false;
                _chart.set_HasAxis(_axis.Type, _axis.AxisGroup, false);
            }
        }

        public Xl.XlTickLabelPosition TickLabelPosition
        {
            set
            {
                using (LCID.Set())
                    _axis.TickLabelPosition = value;
            }
            get
            {
                Xl.XlTickLabelPosition result;
                using (LCID.Set())
                    result = _axis.TickLabelPosition;
                return result;
            }
        }

        /// <summary>
        /// Asks the owning chart whether an axis of this type and group is present, since the
        /// wrapper can outlive the axis.
        /// </summary>
        public bool IsValid
        {
            get
            {
                bool result;
                using (LCID.Set())
                    result = (bool)_chart.get_HasAxis(_axis.Type, _axis.AxisGroup);
                return result;
            }
        }

        public float EstimateAxisTitleHeight()
        {
            float result;
            using (LCID.Set())
            {
                if (HasTitle)
                {
                    // estimate the size of title by scaling font size by the number of lines of text, plus a small margin.
                    result = (float)((double)_axis.AxisTitle.Font.Size * 1.22 * (1 + _axis.AxisTitle.Text.CountIf(ch => ch == '\n')) + 3);
                }
                else
                    result = 0;
            }

            return result;
        }

        /// <summary>
        /// The parent chart is reached through the axis each time, so no second reference is kept.
        /// </summary>
        private Xl.Chart _chart
        {
            get
            {
                Xl.Chart chart;
                using (LCID.Set())
                    chart = (Xl.Chart)_axis.Parent;
                return chart;
            }
        }

        public Xl.Axis COMObject => _axis;

        public Xl.XlTickMark MajorTickMark
        {
            set
            {
                using (LCID.Set())
                    _axis.MajorTickMark = value;
            }
            get
            {
                Xl.XlTickMark result;
                using (LCID.Set())
                    result = _axis.MajorTickMark;
                return result;
            }
        }

        public Xl.XlTickMark MinorTickMark
        {
            set
            {
                using (LCID.Set())
                    _axis.MinorTickMark = value;
            }
            get
            {
                Xl.XlTickMark result;
                using (LCID.Set())
                    result = _axis.MinorTickMark;
                return result;
            }
        }

        public double Width
        {
            get
            {
                // With the native flag set, the width comes from GetAxisWidth and no locale block
                // is opened. Otherwise the host Width is read inside one. Height below follows the
                // same pattern.
                if (Application.UseOptimisedNativeCalls)
                    return _axis.GetAxisWidth();

                double result;
                using (LCID.Set())
                    result = _axis.Width;
                return result;
            }
        }

        public double Height
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)
                    return _axis.GetAxisHeight();
                double result;
                using (LCID.Set())
                    result = _axis.Height;
                return result;
            }
        }

        /// <summary>
        /// The format string is passed straight to the tick labels' NumberFormat, with no check in
        /// this class.
        /// </summary>
        public string TickLabelsNumberFormat
        {
            set
            {
                using (LCID.Set())
                    _axis.TickLabels.NumberFormat = value;
            }
            get
            {
                string result;
                using (LCID.Set())
                    result = _axis.TickLabels.NumberFormat;
                return result;
            }
        }

        public Xl.XlTickLabelOrientation TickLabelsOrientation
        {
            set
            {
                using (LCID.Set())
                    _axis.TickLabels.Orientation = value;
            }
            get
            {
                Xl.XlTickLabelOrientation result;
                using (LCID.Set())
                    result = _axis.TickLabels.Orientation;
                return result;
            }
        }

        public bool AxisBetweenCategories
        {
            set
            {
                using (LCID.Set())
                    _axis.AxisBetweenCategories = value;
            }
            get
            {
                bool result;
                using (LCID.Set())
                    result = _axis.AxisBetweenCategories;
                return result;
            }
        }

        public bool ShowLine
        {
            set
            {
                using (LCID.Set())
                    _axis.Format.Line.Visible = value ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
            }
            get
            {
                bool result;
                using (LCID.Set())
                    result = _axis.Format.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue;
                return result;
            }
        }

        /// <summary>
        /// Passed straight to the host axis, with a locale block on each access.
        /// </summary>
        public bool ReversePlotOrder
        {
            set
            {
                using (LCID.Set())
                    _axis.ReversePlotOrder = value;
            }
            get
            {
                bool result;
                using (LCID.Set())
                    result = _axis.ReversePlotOrder;
                return result;
            }
        }
    }

    public Axis XAxis
    {
        get
        {
            Axis result;
            using (LCID.Set())
                result = new Axis((Xl.Axis)_chart.Axes(Xl.XlAxisType.xlCategory, Xl.XlAxisGroup.xlPrimary));
            return result;
        }
    }

    public bool HasXAxis
    {
        set
        {
            using (LCID.Set())
                _chart.set_HasAxis(Xl.XlAxisType.xlCategory, Xl.XlAxisGroup.xlPrimary, value);
        }
        get
        {
            bool result;
            using (LCID.Set())
                result = (bool)_chart.get_HasAxis(Xl.XlAxisType.xlCategory, Xl.XlAxisGroup.xlPrimary);
            return result;
        }
    }

    /// <summary>
    /// Hide checks IsValid itself, so an axis the chart does not currently show is left as it is.
    /// </summary>
    public void HideXAxis()
    {
        XAxis.Hide();
    }

    public Axis YAxis
    {
        get
        {
            Axis result;
            // The primary-group value axis type, wrapped freshly on each read just as XAxis is.
            using (LCID.Set())
                result = new Axis((Xl.Axis)_chart.Axes(Xl.XlAxisType.xlValue, Xl.XlAxisGroup.xlPrimary));
            return result;
        }
    }

    public bool HasYAxis
    {
        set
        {
            using (LCID.Set())
                _chart.set_HasAxis(Xl.XlAxisType.xlValue, Xl.XlAxisGroup.xlPrimary, value);
        }
        get
        {
            bool result;
            using (LCID.Set())
                result = (bool)_chart.get_HasAxis(Xl.XlAxisType.xlValue, Xl.XlAxisGroup.xlPrimary);
            return result;
        }
    }

    public void HideYAxis()
    {
        YAxis.Hide();
    }

    /// <summary>
    /// The secondary-group counterparts of XAxis and YAxis follow the same pattern: a fresh
    /// wrapper, a HasAxis pair and a Hide helper.
    /// </summary>
    public Axis XSecondaryAxis
    {
        get
        {
            Axis result;
            using (LCID.Set())
                result = new Axis((Xl.Axis)_chart.Axes(Xl.XlAxisType.xlCategory, Xl.XlAxisGroup.xlSecondary));
            return result;
        }
    }

    public bool HasXSecondaryAxis
    {
        set
        {
            using (LCID.Set())
                _chart.set_HasAxis(Xl.XlAxisType.xlCategory, Xl.XlAxisGroup.xlSecondary, value);
        }
        get
        {
            bool result;
            using (LCID.Set())
                result = (bool)_chart.get_HasAxis(Xl.XlAxisType.xlCategory, Xl.XlAxisGroup.xlSecondary);
            return result;
        }
    }

    public void HideXSecondaryAxis()
    {
        XSecondaryAxis.Hide();
    }

    public Axis YSecondaryAxis
    {
        get
        {
            Axis result;
            using (LCID.Set())
                result = new Axis((Xl.Axis)_chart.Axes(Xl.XlAxisType.xlValue, Xl.XlAxisGroup.xlSecondary));
            return result;
        }
    }

    public bool HasYSecondaryAxis
    {
        set
        {
            using (LCID.Set())
                _chart.set_HasAxis(Xl.XlAxisType.xlValue, Xl.XlAxisGroup.xlSecondary, value);
        }
        get
        {
            bool result;
            using (LCID.Set())
                result = (bool)_chart.get_HasAxis(Xl.XlAxisType.xlValue, Xl.XlAxisGroup.xlSecondary);
            return result;
        }
    }

    public void HideYSecondaryAxis()
    {
        YSecondaryAxis.Hide();
    }

    /// <summary>
    /// The text box is added to the chart's own Shapes collection rather than a worksheet's.
    /// placement defaults to xlMove.
    /// </summary>
    public TextBox AddTextbox(string text, bool autoSize, string tooltip, Xl.XlPlacement placement = Xl.XlPlacement.xlMove)
    {
        TextBox result;
        using (LCID.Set())
            result = Shape.AddTextbox(_chart.Shapes, text, autoSize, tooltip, false, placement);
        return result;
    }

    private Xl.SeriesCollection SeriesCollection
    {
        get
        {
            Xl.SeriesCollection result;
            using (LCID.Set())
                result = (Xl.SeriesCollection)_chart.SeriesCollection(System.Reflection.Missing.Value);
            return result;
        }
    }

    public Legend Legend
    {
        get
        {
            Legend result;
            using (LCID.Set())
                result = new Legend(_chart.Legend);
            return result;
        }
    }

    /// <summary>
    /// Only series are removed. Title, legend and axes keep their current state.
    /// </summary>
    public void RemoveAllSeries()
    {
        using var hold = LCID.Set();

        var series = SeriesCollection;
        // Always delete item 1, as the constructor does, because deleting renumbers the collection.
        while (series.Count > 0)
        {
            series.Item(1).Delete();
        }
    }

    public Series AddSeries(Xl.XlChartType type)
    {
        // The overload without a group places the series in the primary axis group.
        return AddSeries(type, Xl.XlAxisGroup.xlPrimary);
    }

    public Series AddSeries(Xl.XlChartType type, Xl.XlAxisGroup axis)
    {
        Xl.Series xlseries;
        Series result;
        using (LCID.Set())
        {
            try
            {
                // The host throws when the chart reaches its series limit; that error becomes a
                // ChartException with guidance for the user.
                xlseries = SeriesCollection.NewSeries();
            }
            catch (Exception)
            {
                throw new ChartException("Plot requires more series than Excel supports on a single chart. Reduce the number of groups, disable vary by colour/style, or remove the plot from the analysis.");
            }

            // For secondary series the group is set before the chart type, while primary series
            // get the type first. The order is the only difference between the two branches.
            if (axis == Xl.XlAxisGroup.xlSecondary)
                result = new Series(xlseries) { Group = axis, Type = type };
            else
                result = new Series(xlseries) { Type = type, Group = axis };
        }

        return result;
    }

    /// <summary>
    /// Passed to the ChartObject's Select: true replaces the current selection and false adds the
    /// chart object to it.
    /// </summary>
    public void Select(bool fReplacePreviousSelection)
    {
        using (LCID.Set())
            _chartObject.Select(fReplacePreviousSelection);
    }

    public System.Drawing.Bitmap CaptureImage()
    {
        // GetTempFileName creates an empty file. Only its unique name is needed, with a .bmp
        // extension, so the placeholder is deleted and the export writes the bitmap under the new
        // name.
        var tempFile = System.IO.Path.GetTempFileName();
        var tempFile2 = System.IO.Path.ChangeExtension(tempFile, ".bmp");
        System.IO.File.Delete(tempFile);

        // Only the export runs inside the locale block. The temp-file calls and the Bitmap load
        // are file-system work outside the host.
        using (LCID.Set())
            _chart.Export(tempFile2, "bmp");

        // The Bitmap keeps the exported file open for its lifetime, and the file is not deleted
        // here.
        return new System.Drawing.Bitmap(tempFile2);
    }

    /// <summary>
    /// COMObject opens its own nested block inside this one. The call moves the chart object to the
    /// back of the sheet's drawing order.
    /// </summary>
    public void SendToBack()
    {
        using (LCID.Set())
            COMObject.SendToBack();
    }

    /// <summary>
    /// AddSeries raises this when the host refuses a new series. The message passed in is the text
    /// shown to the user.
    /// </summary>
    public class ChartException : Exception
    {
        public ChartException(string message) : base(message)
        {
        }
    }
}
