/*
 * Wraps an Excel interop chart and its axes so the add-in can create an XY scatter chart, place it
 * and its plot area in points, add and remove series, format axes and export an image. Most COM
 * accesses sit inside a using (LCID.Set()) block. Several members branch on
 * Application.UseOptimisedNativeCalls to make a native extension call instead of individual
 * property reads and writes. Chart holds only the COM chart and reaches its ChartObject container,
 * worksheet, series collection and axes through it on each access; the nested Axis holds only the
 * COM axis and reaches back to its chart through Parent. A chart made by the worksheet constructor
 * starts with no series, no title and no legend, and is then filled through AddSeries and laid out
 * through Bounds and PlotArea.
 */
using System;
using System.Drawing;
using System.IO;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using PostSharp.Patterns.Diagnostics;
using Axis = Microsoft.Office.Interop.Excel.Axis;
using Font = Microsoft.Office.Interop.Excel.Font;

namespace IxmeRa.ExcelAddin.Excel
{
    #region Chart
    /// <summary>
    /// Internal type for charts.
    /// </summary>
    public class Chart
    {
        /// <summary>
        /// Shared instance around a null COM chart, for which IsNull is true. Every other member
        /// reaches _chart or its Parent, so IsNull is the only member that can be read on this
        /// instance without dereferencing null.
        /// </summary>
        public static readonly Chart Null =  new Chart((Microsoft.Office.Interop.Excel.Chart)null);

        /// <summary>
        /// The only state a Chart holds. The ChartObject container, worksheet, axes and series are
        /// all fetched from it again on each access rather than cached.
        /// </summary>
        private readonly Microsoft.Office.Interop.Excel.Chart _chart;

        /// <summary>
        /// Wraps an existing COM chart without checking it; passing null gives an instance
        /// equivalent to Null.
        /// </summary>
        public Chart(Microsoft.Office.Interop.Excel.Chart chart)
        {
            _chart = chart;
        }

        /// <summary>
        /// Creates an XY scatter chart at the given point rectangle on the worksheet, then strips
        /// its series and hides title and legend, all inside one LCID.Set scope.
        /// </summary>
        public Chart(Worksheet wksheet, RectangleD location)
        {
            using (LCID.Set())
            {                
                // AddChart returns this wrapper type, so its private _chart field is taken
                // directly and the temporary wrapper is dropped.
                _chart = wksheet.AddChart(XlChartType.xlXYScatter, location.Left, location.Top, location.Width, location.Height)._chart;

                // Chart starts with 3 series, so delete the excess
                SeriesCollection col = SeriesCollection;
                // Deleting item 1 shifts the remaining series down in the 1-based collection, and
                // Count is re-read on each pass. The loop therefore removes every series rather
                // than a fixed number: with 3 series it runs 3 times, and with none it does not
                // run.
                while (col.Count > 0)
                {
                    col.Item(1).Delete();
                }

                // Like mac, no title or legend.
                HasTitle = false;
                HasLegend = false;
            }
        }

        /// <summary>
        /// The internal name for this chart.
        /// </summary>
        public string InternalName
        {
            get
            {
                using (LCID.Set())
                {
                    // The name belongs to the ChartObject container, not the chart itself, and is
                    // reached through the Parent cast in _chartObject.
                    return _chartObject.Name;
                }
            }
        }

        /// <summary>
        /// The index of this chart in the worksheet ChartObjects collection.
        /// </summary>
        public int Index
        {
            get
            {
                using (LCID.Set())
                {
                    // Like InternalName, the index is read from the container ChartObject.
                    return _chartObject.Index;
                }
            }
        }

        /// <summary>
        /// Returns true if this is the null chart object.
        /// </summary>
        public bool IsNull
        {
            // Checks only the wrapped reference, so it makes no COM call and needs no LCID scope.
            get { return _chart == null; }
        }


        /// <summary>
        /// Gets the underlying chart COM object.
        /// </summary>
        Microsoft.Office.Interop.Excel.ChartObject _chartObject
        {
            get
            {
                using (LCID.Set())
                {
                    // Parent is re-read on every access. The explicit cast throws
                    // InvalidCastException if Parent is anything other than a ChartObject.
                    return (Microsoft.Office.Interop.Excel.ChartObject)_chart.Parent;
                }
            }
        }

        /// <summary>
        /// Gets the underlying COM object for this chart.
        /// </summary>
        public Microsoft.Office.Interop.Excel.ChartObject COMObject
        {
            // Public view of the same container, read through _chartObject, so the same cast
            // applies.
            get { return _chartObject; }
        }

        /// <summary>
        /// The bounds of the chart in points.
        /// </summary>
        public RectangleD Bounds
        {
            get
            {
                using (LCID.Set())
                {
                    // Makes four separate COM reads, and each one goes through _chartObject and so
                    // re-reads Parent.
                    return new RectangleD(_chartObject.Left, _chartObject.Top, _chartObject.Width, _chartObject.Height);
                }
            }
            set
            {
                // Rounding is applied to the incoming rectangle before any COM write.
                RectangleD v = Drawing.RoundSizeToNearestInt(value);

                using (LCID.Set())
                {
                    // Left and Top are written before Width and Height, so the chart is moved
                    // first and resized afterwards.
                    _chartObject.Left = v.Left;
                    _chartObject.Top = v.Top;
                    _chartObject.Width = v.Width;
                    _chartObject.Height = v.Height;
                }
            }
        }
        
        /// <summary>
        /// The top-left cell containing the chart.
        /// </summary>
        public Range TopLeftCell
        {
            get
            {
                using (LCID.Set())
                {
                    return new Range(_chartObject.TopLeftCell);
                }
            }
        }

        /// <summary>
        /// The bottom-righ cell containing the chart.
        /// </summary>
        public Range BottomRightCell
        {
            get
            {
                using (LCID.Set())
                {
                    return new Range(_chartObject.BottomRightCell);
                }
            }
        }

        /// <summary>
        /// The range of cells the chart covers.
        /// </summary>
        public Range Range
        {
            get
            {
                using (LCID.Set())
                {
                    // Builds the covered range from the worksheet and the two corner cells. Each
                    // of the three reads goes back through _chartObject.
                    return new Range(Worksheet, TopLeftCell, BottomRightCell);
                }
            }
        }


        /// <summary>
        /// The chart type.
        /// </summary>
        public XlChartType ChartType
        {
            get
            {
                using (LCID.Set())
                {
                    return _chart.ChartType;
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.ChartType = value;
                }
            }
        }


        /// <summary>
        /// The chart size.
        /// </summary>
        public SizeD Size
        {
            get
            {
                using (LCID.Set())
                {
                    // Reads Width then Height, and each opens its own nested LCID.Set scope inside
                    // this one.
                    return new SizeD(Width, Height);
                }
            }
            set
            {
                using (LCID.Set())
                {
                    // Width is written before Height. Both go to the ChartObject container, the
                    // same properties Bounds writes.
                    Width = value.Width;
                    Height = value.Height;
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the chart area.
        /// </summary>
        public double Width
        {
            get
            {
                using (LCID.Set())
                {
                    return _chartObject.Width;
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chartObject.Width = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the height of the chart area.
        /// </summary>
        public double Height
        {
            get
            {
                using (LCID.Set())
                {
                    return _chartObject.Height;
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chartObject.Height = value;
                }
            }
        }


        /// <summary>
        /// The location and size of the plot area in points within the chart.
        /// </summary>
        public RectangleD PlotArea
        {
            get
            {
                using (LCID.Set())
                {
                    // Reports the inside rectangle, which is the area inside the axes. It matches
                    // the Inside* properties the setter writes.
                    PlotArea a = _chart.PlotArea;
                    return new RectangleD(a.InsideLeft, a.InsideTop, a.InsideWidth, a.InsideHeight);
                }
            }
            set
            {
                using (LCID.Set())
                {
                    // Positions the area first and then rounds whatever Excel ended up with,
                    // rather than rounding the input.
                    PlotArea a = SetPlotAreaNoRounding(value);

                    // Mac rounds this to nearest int
                    if (Application.UseOptimisedNativeCalls)
                    {
                        a.RoundPlotArea();
                    }
                    else
                    {
                        // The int cast truncates toward zero rather than rounding. A left of 10.6
                        // becomes 10 and a width of 100.6 becomes 100, so the right edge moves
                        // from 111.2 to 110.
                        a.InsideLeft = (int) a.InsideLeft;
                        a.InsideTop = (int) a.InsideTop;
                        a.InsideWidth = (int) a.InsideWidth;
                        a.InsideHeight = (int) a.InsideHeight;
                    }
                }
            }
        }

        /// <summary>
        /// Set the PlotArea in points.  This method does not round the co-ordinates.  So they are likely to be fractional - which
        /// leads to mis-alignment of multi plots and axii.
        /// </summary>
        public PlotArea SetPlotAreaNoRounding(RectangleD value)
        {
            // The returned PlotArea is the same COM object written here, which lets the PlotArea
            // setter round it afterwards.
            PlotArea area = _chart.PlotArea;

            // The native path sets all four values in one call. Unlike the branch below, it opens
            // no LCID scope of its own; the PlotArea setter supplies one.
            if (Application.UseOptimisedNativeCalls)
            {
                area.SetPlotArea(value.Left, value.Top, value.Width, value.Height);
            }
            else
            {
                using (LCID.Set())
                {
                    // resize the plott area
                    double w = area.InsideWidth;
                    // The current inside size decides the order of the writes below. When the area
                    // grows, it is moved first and then widened; when it shrinks or keeps its
                    // size, it is narrowed first and then moved. With a current width of 200 and a
                    // new width of 300 at left 50, Left becomes 50 before Width becomes 300; with
                    // a new width of 100, Width drops to 100 before Left moves.
                    double h = area.InsideHeight;
                    // Set inside before outside for to avoid exceptions.
                    if (value.Width > w)
                    {
                        area.InsideLeft = value.Left;
                        area.InsideWidth = value.Width;
                    }
                    else
                    {
                        area.InsideWidth = value.Width;
                        area.InsideLeft = value.Left;
                    }

                    // Height and Top follow the same grow-or-shrink ordering, compared against the
                    // height read before any write.
                    if (value.Height > h)
                    {
                        area.InsideTop = value.Top;
                        area.InsideHeight = value.Height;
                    }
                    else
                    {
                        area.InsideHeight = value.Height;
                        area.InsideTop = value.Top;
                    }                    
                }
            }

            return area;
        }

        /// <summary>
        /// Gets or sets the chart title.
        /// </summary>
        public string Title
        {
            get
            {
                using (LCID.Set())
                {
                    // A missing title reads as an empty string, which is also the value that
                    // removes the title in the setter.
                    return _chart.HasTitle ? _chart.ChartTitle.Text : "";
                }
            }
            set
            {
                using (LCID.Set())
                {
                    // The assignment sets HasTitle to whether value is non-empty, and the if tests
                    // that result. Null or "" turns the title off without touching ChartTitle; any
                    // other text turns it on before the text is written.
                    if (_chart.HasTitle = !string.IsNullOrEmpty(value))
                    {
                        _chart.ChartTitle.Text = value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the chart has a title.
        /// </summary>
        public bool HasTitle
        {
            get
            {
                using (LCID.Set())
                {
                    return _chart.HasTitle;
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.HasTitle = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the chart has a legend.
        /// </summary>
        public bool HasLegend
        {
            get
            {
                using (LCID.Set())
                {
                    return _chart.HasLegend;
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.HasLegend = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether chart should hide series for empty cells.
        /// </summary>
        public bool PlotVisibleOnly
        {
            get
            {
                using (LCID.Set())
                {
                    return _chart.PlotVisibleOnly;
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.PlotVisibleOnly = value;
                }
            }
        }

        /// <summary>
        /// The chart worksheet.
        /// </summary>
        public Worksheet Worksheet
        {
            get
            {
                using (LCID.Set())
                {
                    // Uses an as-cast, so if the container's parent is not an interop Worksheet,
                    // the Worksheet wrapper receives null instead of this line throwing.
                    return new Worksheet(_chartObject.Parent as Microsoft.Office.Interop.Excel.Worksheet);
                }
            }
        }


        /// <summary>
        /// Inside Chart, the name Axis resolves to the nested wrapper class rather than the using
        /// alias at the top. This returns a wrapper, and the interop type is cast by its full name.
        /// The primary category axis is the horizontal one on the XY scatter charts the constructor
        /// creates, and every read returns a new wrapper.
        /// </summary>
        public Axis XAxis
        {
            get
            {
                using (LCID.Set())
                {
                    return new Axis((Microsoft.Office.Interop.Excel.Axis) _chart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary));
                }
            }
        }

        public bool HasXAxis
        {
            get
            {
                using (LCID.Set())
                {
                    // HasAxis is an indexed property that returns object, hence the cast to bool.
                    // The setter writes the flag for the same type and group.
                    return (bool)_chart.HasAxis[XlAxisType.xlCategory, XlAxisGroup.xlPrimary];
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.HasAxis[XlAxisType.xlCategory, XlAxisGroup.xlPrimary] = value;
                }
            }
        }

        /// <summary>
        /// Hides the X axis.
        /// </summary>
        public void HideXAxis()
        {
            // Goes through a fresh wrapper whose Hide checks IsValid before changing anything.
            XAxis.Hide();
        }

        
        public Axis YAxis
        {
            get
            {
                using (LCID.Set())
                {
                    // The primary value axis, which is the vertical one on an XY scatter chart.
                    return new Axis((Microsoft.Office.Interop.Excel.Axis)_chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlPrimary));
                }
            }
        }

        public bool HasYAxis
        {
            get
            {
                using (LCID.Set())
                {
                    return (bool)_chart.HasAxis[XlAxisType.xlValue, XlAxisGroup.xlPrimary];
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.HasAxis[XlAxisType.xlValue, XlAxisGroup.xlPrimary] = value;
                }
            }
        }

        /// <summary>
        /// Hides the Y axis.
        /// </summary>
        public void HideYAxis()
        {
            YAxis.Hide();
        }

        public Axis XSecondaryAxis
        {
            get
            {
                using (LCID.Set())
                {
                    // Secondary axes belong to series added with XlAxisGroup.xlSecondary through
                    // AddSeries.
                    return new Axis((Microsoft.Office.Interop.Excel.Axis)_chart.Axes(XlAxisType.xlCategory, XlAxisGroup.xlSecondary));
                }
            }
        }

        public bool HasXSecondaryAxis
        {
            get
            {
                using (LCID.Set())
                {
                    return (bool)_chart.HasAxis[XlAxisType.xlCategory, XlAxisGroup.xlSecondary];
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.HasAxis[XlAxisType.xlCategory, XlAxisGroup.xlSecondary] = value;
                }
            }
        }

        /// <summary>
        /// Hides the X secondary axis.
        /// </summary>
        public void HideXSecondaryAxis()
        {
            XSecondaryAxis.Hide();
        }

        public Axis YSecondaryAxis
        {
            get
            {
                using (LCID.Set())
                {
                    return new Axis((Microsoft.Office.Interop.Excel.Axis)_chart.Axes(XlAxisType.xlValue, XlAxisGroup.xlSecondary));
                }
            }
        }

        public bool HasYSecondaryAxis
        {
            get
            {
                using (LCID.Set())
                {
                    return (bool)_chart.HasAxis[XlAxisType.xlValue, XlAxisGroup.xlSecondary];
                }
            }
            set
            {
                using (LCID.Set())
                {
                    _chart.HasAxis[XlAxisType.xlValue, XlAxisGroup.xlSecondary] = value;
                }
            }
        }    

        /// <summary>
        /// Hides the Y secondary axis.
        /// </summary>
        public void HideYSecondaryAxis()
        {
            YSecondaryAxis.Hide();
        }

        /// <summary>
        /// Adds a text box to the plot.
        /// </summary>
        public TextBox AddTextbox(string text, bool autoSize, string tooltip, XlPlacement placement = XlPlacement.xlMove, MsoTextOrientation orientation = MsoTextOrientation.msoTextOrientationHorizontal)
        {
            using (LCID.Set())
            {
                // The chart's own Shapes collection is passed, so the text box is added to the
                // chart rather than to the worksheet. The other arguments go to Shape.AddTextbox
                // unchanged, together with a fixed false.
                return Shape.AddTextbox(_chart.Shapes, text, autoSize, tooltip, false, placement, orientation);
            }
        }

        private Microsoft.Office.Interop.Excel.SeriesCollection SeriesCollection
        {
            get
            {
                using (LCID.Set())
                {
                    // Passing Type.Missing as the index returns the whole collection rather than a
                    // single series.
                    return (Microsoft.Office.Interop.Excel.SeriesCollection) _chart.SeriesCollection(Type.Missing);
                }
            }
        }

        /// <summary>
        /// The chart legend.
        /// </summary>
        public Legend Legend
        {
            get
            {
                using (LCID.Set())
                {
                    return new Legend(_chart.Legend);
                }
            }
        }

        /// <summary>
        /// Removes all series from the chart.
        /// </summary>
        public void RemoveAllSeries()
        {
            using (LCID.Set())
            {
                // Uses the same delete-first-item loop as the constructor; an empty collection
                // skips the loop.
                Microsoft.Office.Interop.Excel.SeriesCollection col = SeriesCollection;
                while (col.Count > 0)
                {
                    col.Item(1).Delete();
                }
            }
        }

        /// <summary>
        /// Adds a series to the chart.
        /// </summary>
        public Series AddSeries(XlChartType type)
        {
            // Uses the primary axis group.
            return AddSeries(type, XlAxisGroup.xlPrimary);
        }

        /// <summary>
        /// Adds a series to the chart.
        /// </summary>
        public Series AddSeries(XlChartType type, XlAxisGroup axis)
        {
            using (LCID.Set())
            {
                Microsoft.Office.Interop.Excel.Series comSeries;
                // Any exception from NewSeries is replaced by a ChartException carrying a
                // user-facing message. The original exception is not attached as an inner
                // exception.
                try
                {
                    comSeries = SeriesCollection.NewSeries();
                }
                catch (Exception)
                {
                    throw new ChartException("Plot requires more series than Excel supports on a single chart. Reduce the number of groups, disable vary by colour/style, or remove the plot from the analysis.");
                }

                // Object initializers assign in written order. A secondary series gets Group
                // before Type, while a primary series gets Type before Group, so swapping them
                // changes the order of writes to the Series wrapper.
                if (axis == XlAxisGroup.xlSecondary)
                {
                    return new Series(comSeries) {Group = axis, Type = type};
                }

                return new Series(comSeries) {Type = type, Group = axis};
            }
        }

        /// <summary>
        /// Selects this chart.
        /// </summary>
        public void Select(bool fReplacePreviousSelection)
        {
            using (LCID.Set())
            {
                // The flag is passed straight to ChartObject.Select; false adds this chart to the
                // current selection instead of replacing it.
                _chartObject.Select(fReplacePreviousSelection);
            }
        }

        /// <summary>
        /// Captures an image for this chart.  This operation place an image file in the temp directory.
        /// </summary>
        public System.Drawing.Bitmap CaptureImage()
        {
            // GetTempFileName creates an empty .tmp file and returns its path.
            string tempName = Path.GetTempFileName();
            // ChangeExtension only derives a .bmp path beside the .tmp file and creates nothing on
            // disk.
            string tempFileName = Path.ChangeExtension(tempName, ".bmp");

            // apparently SaveAs will fail on an existing file
            File.Delete(tempName);

            using (LCID.Set())
            {
                // Export writes the image under the .bmp name; the file deleted above is the .tmp
                // placeholder.
                _chart.Export(tempFileName, "bmp", Type.Missing);
            }

            // The Bitmap is loaded from the exported file, which stays in the temp directory
            // afterwards. A Bitmap built from a file keeps that file locked until it is disposed,
            // so the caller owns both.
            return new Bitmap(tempFileName);
        }

        /// <summary>
        /// Sends this chart to the back of the Z-order.
        /// </summary>
        public void SendToBack()
        {
            using (LCID.Set())
            {
                // Goes through COMObject, so the Z-order change applies to the container
                // ChartObject rather than to the chart.
                COMObject.SendToBack();
            }
        }

        #region Axis
        /// <summary>
        /// Internal type for a chart axis.
        /// </summary>
        public class Axis
        {
            /// <summary>
            /// The only COM state in this wrapper. The owning chart is not stored; it is reached
            /// through _axis.Parent via the private _chart property.
            /// </summary>
            private readonly Microsoft.Office.Interop.Excel.Axis _axis;

            public Axis(Microsoft.Office.Interop.Excel.Axis axis)
            {
                _axis = axis;
            }

            #region Title
            /// <summary>
            /// Gets or sets the axis title.
            /// </summary>
            public string Title
            {
                get
                {
                    using (LCID.Set())
                    {
                        // An axis without a title reads as an empty string.
                        return _axis.HasTitle ? _axis.AxisTitle.Text : "";
                    }                    
                }
                set { _SetTitle(value); }  // Need a place to put the breakpoint
            }

            public bool HasTitle
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.HasTitle;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.HasTitle = value;
                    }
                }
            }
            #endregion

            public bool HasGridlines
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.HasMajorGridlines;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        // The chained assignment writes HasMinorGridlines first and then
                        // HasMajorGridlines with the same value. The getter reports only major
                        // gridlines, so an axis with major gridlines on and minor off reads as
                        // true.
                        _axis.HasMajorGridlines = _axis.HasMinorGridlines = value;
                    }
                }
            }

            public bool CanReadScale
            {
                get
                {
                    using (LCID.Set())
                    {
                        // The native path decides directly. Otherwise the scale is probed by
                        // reading Minimum, and any exception is treated as false.
                        if (Application.UseOptimisedNativeCalls)
                        {
                            return _axis.CanReadAxisScale();
                        }

                        try
                        {
                            // The value is discarded; only whether the read throws matters.
                            double dummy = Minimum;
                        }
                        catch
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }
            public double Minimum
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MinimumScale;
                    }
                }
                set
                {
                    // The condition is false for NaN and for either infinity, while finite values
                    // such as 0 or -5 satisfy it. The same check guards Maximum, Units and
                    // MinorUnits.
                    Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));

                    using (LCID.Set())
                    {
                        _axis.MinimumScale = value;
                    }
                }
            }

            public double Maximum
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MaximumScale;
                    }
                }
                set
                {
                    Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));

                    using (LCID.Set())
                    {
                        _axis.MaximumScale = value;
                    }
                }
            }

            public double Units
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MajorUnit;
                    }
                }
                set
                {
                    Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));

                    using (LCID.Set())
                    {
                        _axis.MajorUnit = value;
                    }
                }
            }

            public double MinorUnits
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MinorUnit;
                    }
                }
                set
                {
                    Verify.Argument(!Maths.IsNaN(value) && !Maths.IsInfinity(value));

                    using (LCID.Set())
                    {
                        _axis.MinorUnit = value;
                    }
                }
            }

            public bool IsUnitsAuto
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MajorUnitIsAuto;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        // MajorUnitIsAuto is a separate flag from the Units value and lets Excel
                        // choose the major spacing itself.
                        _axis.MajorUnitIsAuto = value;
                    }
                }
            }

            public bool IsMinorUnitsAuto
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MinorUnitIsAuto;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.MinorUnitIsAuto = value;
                    }
                }
            }

            public XlAxisCrosses CrossesAt
            {
                get
                {
                    using (LCID.Set())
                    {
                        // Returns Excel's XlAxisCrosses setting, which says where the other axis
                        // crosses this one.
                        return _axis.Crosses;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.Crosses = value;
                    }
                }
            }

            public XlScaleType ScaleType
            {
                get
                {
                    // This native call runs outside any LCID scope, unlike the fallback below.
                    if (Application.UseOptimisedNativeCalls)
                    {
                        return _axis.GetAxisScaleType();
                    }

                    using (LCID.Set())
                    {
                        // Any exception during the read is reported as a linear scale.
                        try
                        {
                            return _axis.ScaleType;
                        }
                        catch
                        {
                            return XlScaleType.xlScaleLinear;
                        }
                    }
                }
                set
                {
                    if (Application.UseOptimisedNativeCalls)
                    {
                        _axis.SetAxisScaleType(value);
                        return;
                    }

                    using (LCID.Set())
                    {
                        try
                        {
                            _axis.ScaleType = value;

                            // Switching to logarithmic also fixes the base at 10; other scale
                            // types leave LogBase as it was.
                            if (value == XlScaleType.xlScaleLogarithmic)
                            {
                                _axis.LogBase = 10.0;
                            }

                            return;
                        }
                            // for Mac.. Throws an exception on log of negative number and not allowed to set ScaleType via VBA
                        catch
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// The axis type.
            /// </summary>
            public XlAxisType Type
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.Type;
                    }
                }
            }


            public void Hide()
            {
                using (LCID.Set())
                {
                    // The IsValid check keeps an absent axis from being touched. The title is
                    // cleared before the axis is turned off.
                    if (IsValid)
                    {
                        HasTitle = false;
                        // The flag is cleared on the parent chart for this axis's own type and
                        // group, so the same method serves primary and secondary, category and
                        // value axes.
                        _chart.HasAxis[_axis.Type, _axis.AxisGroup] = false;
                    }
                }
            }

            /// <summary>
            /// Gets or sets the axis label position.
            /// </summary>
            public XlTickLabelPosition TickLabelPosition
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.TickLabelPosition;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.TickLabelPosition = value;
                    }
                }
            }

            /// <summary>
            /// Gets or sets the axis label spacing, such as only showing every n-th label.
            /// </summary>
            public int TickLabelSpacing
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.TickLabelSpacing;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.TickLabelSpacing = value;
                    }
                }
            }

            /// <summary>
            /// Whether the chart currently shows this axis.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    using (LCID.Set())
                    {
                        // Looks up this axis's type and group in the parent chart's HasAxis. The
                        // result reflects the chart's current state rather than anything stored in
                        // the wrapper.
                        return (bool)_chart.HasAxis[_axis.Type, _axis.AxisGroup];
                    }
                }
            }

            /// <summary>
            /// Estimate the height of the axis title text.
            /// </summary>
            public double EstimateAxisTitleHeight()
            {
                using (LCID.Set())
                {
                    // Without a title the estimate is 0.0, and no font is read.
                    if (HasTitle)
                    {
                        // Delegates to EstimateTextHeight with the title's own text. For a 10pt
                        // font and the text "a\nb" that gives 10 × 1.22 × 2 + 3 = 27.4 points.
                        // EstimateTextHeight reads the font from AxisTitle whatever text it is
                        // given, so it needs the axis to have a title, and it makes that COM read
                        // without opening its own LCID scope.
                        return EstimateTextHeight(_axis.AxisTitle.Text);
                    }

                    return 0.0;
                }                
            }

            /// <summary>
            /// Estimate the height needed for some text.
            /// </summary>
            public double EstimateTextHeight(string text)
            {
                // Height of each line of text, plus 3pt.
                return (double)_axis.AxisTitle.Font.Size*1.22*(1 + text.CountIf(ch => ch == '\n')) + 3.0;
            }

            private Microsoft.Office.Interop.Excel.Chart _chart
            {
                get
                {
                    using (LCID.Set())
                    {
                        // Re-read on every use; Hide and IsValid rely on it to reach the chart's
                        // HasAxis.
                        return (Microsoft.Office.Interop.Excel.Chart)_axis.Parent;
                    }
                }
            }

            /// <summary>
            /// Gets the COM object for this axis.
            /// </summary>
            public Microsoft.Office.Interop.Excel.Axis COMObject
            {
                get { return _axis; }
            }

            public string[] CategoryNames
            {
                get
                {
                    using (LCID.Set())
                    {
                        // Each element is cast to string. A non-string category value such as a
                        // number throws InvalidCastException, while null elements come through as
                        // null.
                        return CollectionHelpers.ToArray(CollectionHelpers.Select<string>((System.Collections.IEnumerable)_axis.CategoryNames, o => (string)o));
                    }
                }
            }

            public XlTickMark MajorTickMark
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MajorTickMark;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.MajorTickMark = value;
                    }
                }
            }

            public XlTickMark MinorTickMark
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.MinorTickMark;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.MinorTickMark = value;
                    }
                }
            }

            public double Width
            {
                get
                {
                    if (Application.UseOptimisedNativeCalls)
                    {
                        // Width and Height use the native call when it is enabled and otherwise
                        // read the COM property inside an LCID scope.
                        return _axis.GetAxisWidth();
                    }

                    using (LCID.Set())
                    {
                        return _axis.Width;
                    }
                }
            }

            public double Height
            {
                get
                {
                    if (Application.UseOptimisedNativeCalls)
                    {
                        return _axis.GetAxisHeight();
                    }

                    using (LCID.Set())
                    {
                        return _axis.Height;
                    }
                }
            }

            public string TickLabelsLocalNumberFormat
            {
                get
                {
                    using (LCID.Set())
                    {
                        // NumberFormatLocal is the same format as NumberFormat, expressed in the
                        // user's locale rather than in the invariant form.
                        return _axis.TickLabels.NumberFormatLocal;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.TickLabels.NumberFormatLocal = value;
                    }
                }
            }

            public string TickLabelsNumberFormat
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.TickLabels.NumberFormat;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        // A non-empty format goes through LocaliseFormat and NumberFormatLocal
                        // only when MajorVersion is above 14. Null, an empty string, or version 14
                        // and below write NumberFormat as given. With MajorVersion 16 and "0.00",
                        // Excel receives the localised form, while the getter still reads the
                        // non-local NumberFormat.
                        if (!string.IsNullOrEmpty(value) && Application.Instance.MajorVersion > 14)
                        {
                            // if we don't do this localized number formats got messed up on mac x.
                            string localised = Application.Instance.LocaliseFormat(value);
                            _axis.TickLabels.NumberFormatLocal = localised;
                        }
                        else
                        {
                            _axis.TickLabels.NumberFormat = value;
                        }
                    }
                }
            }

            public XlTickLabelOrientation TickLabelsOrientation
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.TickLabels.Orientation;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.TickLabels.Orientation = value;
                    }
                }
            }

            public int TickLabelsAngle
            {
                get
                {
                    using (LCID.Set())
                    {
                        // Reads the same Orientation property as TickLabelsOrientation, exposed as
                        // an int. The setter casts back to the enum, so an int that matches no
                        // named member is still passed to the COM property unchanged.
                        return (int)_axis.TickLabels.Orientation;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.TickLabels.Orientation = (XlTickLabelOrientation)value;
                    }
                }
            }

            public bool AxisBetweenCategories
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.AxisBetweenCategories;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.AxisBetweenCategories = value;
                    }
                }
            }

            public bool ShowLine
            {
                get
                {
                    using (LCID.Set())
                    {
                        // Only msoTrue counts as shown; any other tri-state value, including
                        // mixed, reads as false.
                        return _axis.Format.Line.Visible == MsoTriState.msoTrue;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.Format.Line.Visible = value ? MsoTriState.msoTrue : MsoTriState.msoFalse;
                    }
                }
            }


            public bool ReversePlotOrder
            {
                get
                {
                    using (LCID.Set())
                    {
                        return _axis.ReversePlotOrder;
                    }
                }
                set
                {
                    using (LCID.Set())
                    {
                        _axis.ReversePlotOrder = value;
                    }
                }
            }

            /// <summary>
            /// A plain wrapper-side flag with no link to COM. Chart's axis getters build a new
            /// wrapper on every read, so a value set on one instance is not seen through a later
            /// XAxis or YAxis call.
            /// </summary>
            public bool XCrossesAtZero { get; internal set; }

            #region Implementation
            private void _SetTitle(string value)
            {
                using (LCID.Set())
                {
                    // As in Chart.Title, HasTitle is set to whether value is non-empty and the if
                    // tests that result; null or "" removes the title.
                    if (_axis.HasTitle = !string.IsNullOrEmpty(value))
                    {
                        AxisTitle title = _axis.AxisTitle;
                        bool hasFormatting;
                        // The stored text is the formatting-free form, passed through
                        // MaxLength(255). hasFormatting reports whether any subscript or
                        // superscript runs still need applying afterwards.
                        title.Text = FormattedText.StripFormatting(value, out hasFormatting).MaxLength(255);

                        if (hasFormatting)
                        {                            
                            // Excel's Characters is 1-based, so positions start at 1, and each
                            // parsed segment covers the next run of the stripped text. For
                            // segments "H", "2" (subscript) and "O", the loop visits characters 1,
                            // 2 and 3 in turn and sets Subscript only on position 2. Positions
                            // line up only while the segment texts concatenate to the text written
                            // above.
                            int pos = 1;

                            foreach (FormattedText.Substring sub in FormattedText.Parse(value))
                            {
                                Font font = title.Characters[pos, sub.Text.Length].Font;

                                pos += sub.Text.Length;

                                // Fonts are only switched on, never off. A segment with neither
                                // flag keeps the title's default font, and Subscript wins when
                                // both flags are set.
                                if (sub.Subscript)
                                {
                                    font.Subscript = true;
                                }
                                else if (sub.Superscript)
                                {
                                    font.Superscript = true;
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        
        #endregion

        #region ChartException
        /// <summary>
        /// Raised by AddSeries when Excel refuses a new series; it carries only a message.
        /// </summary>
        public class ChartException : Exception
        {
            public ChartException(string message) : base(message)
            {
            }
        }

        #endregion
    }

    #endregion
}
