// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. Charts: nothing is drawn; a chart and
// its axes, series, points, legend and plot area keep what is set on them and hand it back, and
// the automatic axis scale and the default layout are worked out from the data and the chart size.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	public interface _Chart
	{
		string Name { get; }
		object Parent { get; }
		XlSheetVisibility Visible { get; set; }
		XlChartType ChartType { get; set; }
		bool HasTitle { get; set; }
		ChartTitle ChartTitle { get; }
		bool HasLegend { get; set; }
		Legend Legend { get; }
		PlotArea PlotArea { get; }
		bool PlotVisibleOnly { get; set; }
		Shapes Shapes { get; }
		IndexedProperty<object> HasAxis { get; }
		object get_HasAxis(object Index1 = null, object Index2 = null);
		void set_HasAxis(object Index1, object Index2, object RHS);
		object Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary);
		object SeriesCollection(object Index = null);
		bool Export(string Filename, object FilterName = null, object Interactive = null);
		void Select(object Replace = null);
	}

	public interface Chart : _Chart
	{
	}

	public interface ChartObject
	{
		string Name { get; }
		int Index { get; }
		object Parent { get; }
		Chart Chart { get; }
		double Left { get; set; }
		double Top { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		Range TopLeftCell { get; }
		Range BottomRightCell { get; }
		Border Border { get; }
		Interior Interior { get; }
		object Select(object Replace = null);
		object SendToBack();
	}

	// Named by the add-in's native loader declarations only; the add-in gets no chart objects
	// collection from the stand-in.
	public interface ChartObjects
	{
	}

	public interface ChartTitle
	{
		string Text { get; set; }
	}

	public interface Axis
	{
		object Parent { get; }
		XlAxisType Type { get; }
		XlAxisGroup AxisGroup { get; }
		bool HasTitle { get; set; }
		AxisTitle AxisTitle { get; }
		TickLabels TickLabels { get; }
		XlTickLabelPosition TickLabelPosition { get; set; }
		int TickLabelSpacing { get; set; }
		XlTickMark MajorTickMark { get; set; }
		XlTickMark MinorTickMark { get; set; }
		bool HasMajorGridlines { get; set; }
		bool HasMinorGridlines { get; set; }
		Gridlines MajorGridlines { get; }
		Gridlines MinorGridlines { get; }
		double MinimumScale { get; set; }
		double MaximumScale { get; set; }
		double MajorUnit { get; set; }
		double MinorUnit { get; set; }
		bool MajorUnitIsAuto { get; set; }
		bool MinorUnitIsAuto { get; set; }
		XlScaleType ScaleType { get; set; }
		double LogBase { get; set; }
		XlAxisCrosses Crosses { get; set; }
		bool ReversePlotOrder { get; set; }
		bool AxisBetweenCategories { get; set; }
		object CategoryNames { get; set; }
		Border Border { get; }
		ChartFormat Format { get; }
		double Width { get; }
		double Height { get; }
	}

	public interface AxisTitle
	{
		string Text { get; set; }
		Font Font { get; }
		IndexedProperty<Characters> Characters { get; }
	}

	public interface TickLabels
	{
		Font Font { get; }
		dynamic NumberFormat { get; set; }
		dynamic NumberFormatLocal { get; set; }
		XlTickLabelOrientation Orientation { get; set; }
	}

	public interface Gridlines
	{
		Border Border { get; }
		ChartFormat Format { get; }
	}

	public interface SeriesCollection : IEnumerable
	{
		int Count { get; }
		Series Item(object Index);
		Series NewSeries();
	}

	public interface Series
	{
		string Name { get; set; }
		object Values { get; set; }
		object XValues { get; set; }
		XlChartType ChartType { get; set; }
		XlAxisGroup AxisGroup { get; set; }
		object Parent { get; }
		bool Smooth { get; set; }
		XlMarkerStyle MarkerStyle { get; set; }
		int MarkerSize { get; set; }
		int MarkerBackgroundColor { get; set; }
		int MarkerForegroundColor { get; set; }
		XlColorIndex MarkerBackgroundColorIndex { get; set; }
		XlColorIndex MarkerForegroundColorIndex { get; set; }
		Border Border { get; }
		Interior Interior { get; }
		ChartFormat Format { get; }
		object Points(object Index = null);
		object DataLabels(object Index = null);
		object ApplyDataLabels(XlDataLabelsType Type = XlDataLabelsType.xlDataLabelsShowValue, object LegendKey = null, object AutoText = null,
			object HasLeaderLines = null, object ShowSeriesName = null, object ShowCategoryName = null, object ShowValue = null,
			object ShowPercentage = null, object ShowBubbleSize = null, object Separator = null);
		object Delete();
	}

	public interface Point
	{
		XlMarkerStyle MarkerStyle { get; set; }
		int MarkerSize { get; set; }
		int MarkerBackgroundColor { get; set; }
		int MarkerForegroundColor { get; set; }
		XlColorIndex MarkerBackgroundColorIndex { get; set; }
		XlColorIndex MarkerForegroundColorIndex { get; set; }
		Border Border { get; }
		Interior Interior { get; }
		ChartFormat Format { get; }
		DataLabel DataLabel { get; }
	}

	public interface DataLabels
	{
		Font Font { get; }
		object Orientation { get; set; }
		XlDataLabelPosition Position { get; set; }
	}

	public interface DataLabel
	{
		string Text { get; set; }
		Font Font { get; }
		XlDataLabelPosition Position { get; set; }
	}

	public interface ChartGroup
	{
		int GapWidth { get; set; }
		int Overlap { get; set; }
	}

	public interface Legend
	{
		Font Font { get; }
		XlLegendPosition Position { get; set; }
		bool IncludeInLayout { get; set; }
		double Left { get; set; }
		double Top { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		object LegendEntries(object Index = null);
	}

	public interface LegendEntries : IEnumerable
	{
		int Count { get; }
		LegendEntry Item(object Index);
	}

	public interface LegendEntry
	{
		double Width { get; }
		double Height { get; }
		object Delete();
	}

	public interface PlotArea
	{
		double Left { get; set; }
		double Top { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		double InsideLeft { get; set; }
		double InsideTop { get; set; }
		double InsideWidth { get; set; }
		double InsideHeight { get; set; }
		Interior Interior { get; }
	}

	/// <summary>A chart embedded in a sheet: the chart shape's position, and its chart.</summary>
	class ChartObjectClass : ChartObject
	{
		internal readonly ShapeClass Shape;

		public ChartObjectClass(ShapeClass shape, XlChartType type)
		{
			Shape = shape;
			ChartClass = new ChartClass(this, type);
		}

		internal readonly ChartClass ChartClass;

		public string Name => Shape.Name;
		public int Index => Shape.Owner.List.Where(s => s.ChartObject != null).ToList().IndexOf(Shape) + 1;
		public object Parent => Shape.Owner.Sheet;
		public Chart Chart => ChartClass;
		public double Left { get { return Shape.Left; } set { Shape.Left = (float)value; } }
		public double Top { get { return Shape.Top; } set { Shape.Top = (float)value; } }
		public double Width { get { return Shape.Width; } set { Shape.Width = (float)value; } }
		public double Height { get { return Shape.Height; } set { Shape.Height = (float)value; } }
		public Range TopLeftCell => Shape.TopLeftCell;
		public Range BottomRightCell => Shape.BottomRightCell;
		public Border Border { get; } = new BorderClass(new BagStore());
		public Interior Interior { get; } = new InteriorClass(new BagStore());

		public object Select(object Replace = null)
		{
			Shape.Owner.Selected = Shape;
			return true;
		}

		/// <summary>Puts the chart first in the drawing order.</summary>
		public object SendToBack()
		{
			Shape.Owner.List.Remove(Shape);
			Shape.Owner.List.Insert(0, Shape);
			return true;
		}

	}

	class ChartClass : PropertyBag, Chart
	{
		readonly ChartObjectClass _chartObject;
		readonly Dictionary<KeyValuePair<XlAxisType, XlAxisGroup>, AxisClass> _axes = new Dictionary<KeyValuePair<XlAxisType, XlAxisGroup>, AxisClass>();
		readonly Dictionary<KeyValuePair<XlAxisType, XlAxisGroup>, bool> _hasAxis = new Dictionary<KeyValuePair<XlAxisType, XlAxisGroup>, bool>();
		internal readonly List<SeriesClass> SeriesList = new List<SeriesClass>();
		internal readonly Dictionary<XlAxisGroup, ChartGroupClass> Groups = new Dictionary<XlAxisGroup, ChartGroupClass>
		{
			{ XlAxisGroup.xlPrimary, new ChartGroupClass() },
			{ XlAxisGroup.xlSecondary, new ChartGroupClass() },
		};

		public ChartClass(ChartObjectClass chartObject, XlChartType type)
		{
			_chartObject = chartObject;
			ChartType = type;
			HasAxis = new IndexedProperty<object>(a => get_HasAxis(a[0], a[1]), (a, v) => set_HasAxis(a[0], a[1], v));
			Legend = new LegendClass(this);
			PlotArea = new PlotAreaClass(this);
			Shapes = new ShapesClass(null);
		}

		internal double ChartWidth => _chartObject.Width;
		internal double ChartHeight => _chartObject.Height;

		public string Name => _chartObject.Shape.Owner.Sheet.Name + " " + _chartObject.Name;
		public object Parent => _chartObject;
		public XlSheetVisibility Visible { get { return Get(XlSheetVisibility.xlSheetVisible); } set { Set(value); } }
		public XlChartType ChartType { get { return Get<XlChartType>(); } set { Set(value); } }
		public bool HasTitle { get { return Get(false); } set { Set(value); } }
		public ChartTitle ChartTitle { get; } = new ChartTitleClass();
		public bool HasLegend { get { return Get(true); } set { Set(value); } }
		public Legend Legend { get; }
		public PlotArea PlotArea { get; }
		public bool PlotVisibleOnly { get { return Get(true); } set { Set(value); } }
		public Shapes Shapes { get; }
		public IndexedProperty<object> HasAxis { get; }

		static KeyValuePair<XlAxisType, XlAxisGroup> AxisKey(object type, object group)
		{
			return new KeyValuePair<XlAxisType, XlAxisGroup>((XlAxisType)Convert.ToInt32(type), StandIn.IsMissing(group) ? XlAxisGroup.xlPrimary : (XlAxisGroup)Convert.ToInt32(group));
		}

		/// <summary>Primary axes are there until taken away; secondary ones once a series uses that group.</summary>
		public object get_HasAxis(object Index1 = null, object Index2 = null)
		{
			var key = AxisKey(Index1, Index2);
			bool has;
			// Every chart type, pie charts included, starts with primary axes in this stub, while
			// Excel gives a pie chart no axes.
			return _hasAxis.TryGetValue(key, out has) ? has : key.Value == XlAxisGroup.xlPrimary || SeriesList.Any(s => s.AxisGroup == key.Value);
		}

		public void set_HasAxis(object Index1, object Index2, object RHS)
		{
			_hasAxis[AxisKey(Index1, Index2)] = Convert.ToBoolean(RHS);
		}

		public object Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary)
		{
			// Excel returns the Axes collection when Type is left out; this stub always looks up a
			// single axis by its type.
			var key = AxisKey(Type, AxisGroup);
			if (!(bool)get_HasAxis(key.Key, key.Value))
				throw StandIn.Error("The chart has no such axis.");
			AxisClass axis;
			if (!_axes.TryGetValue(key, out axis))
				_axes.Add(key, axis = new AxisClass(this, key.Key, key.Value));
			return axis;
		}

		public object SeriesCollection(object Index = null)
		{
			var collection = new SeriesCollectionClass(this);
			return StandIn.IsMissing(Index) ? (object)collection : collection.Item(Index);
		}

		/// <summary>Writes a blank picture the size of the chart, in the format the filter names.</summary>
		public bool Export(string Filename, object FilterName = null, object Interactive = null)
		{
			var filter = StandIn.Arg(FilterName, System.IO.Path.GetExtension(Filename).TrimStart('.')).ToLowerInvariant();
			var format = filter == "png" ? ImageFormat.Png : filter == "gif" ? ImageFormat.Gif : filter == "jpg" || filter == "jpeg" ? ImageFormat.Jpeg : ImageFormat.Bmp;
			using (var bitmap = Pictures.Blank(ChartWidth, ChartHeight))
				bitmap.Save(Filename, format);
			return true;
		}

		public void Select(object Replace = null)
		{
			_chartObject.Select(Replace);
		}

		internal IEnumerable<double> Numbers(XlAxisGroup group, bool xValues)
		{
			return SeriesList.Where(s => s.AxisGroup == group).SelectMany(s => Flatten(xValues ? s.XValues : s.Values)).OfType<double>();
		}

		internal static IEnumerable<object> Flatten(object values)
		{
			var array = values as Array;
			if (array == null)
				return values == null ? new object[0] : new[] { values };
			// Read one by one: Mono's Linq fails on the 1-based arrays a range gives.
			var list = new List<object>();
			foreach (var v in array)
				list.Add(v is IConvertible && !(v is string) && !(v is bool) ? (object)Convert.ToDouble(v) : v);
			return list;
		}
	}

	class ChartTitleClass : PropertyBag, ChartTitle
	{
		public string Text { get { return Get(""); } set { Set(value); } }
	}

	/// <summary>
	/// An axis keeps what is set; a scale not set is worked out from the series on the axis's group
	/// (values, or x values for the category axis of a scatter chart) to round steps of 1, 2 or 5.
	/// </summary>
	class AxisClass : PropertyBag, Axis
	{
		readonly ChartClass _chart;

		public AxisClass(ChartClass chart, XlAxisType type, XlAxisGroup group)
		{
			_chart = chart;
			Type = type;
			AxisGroup = group;
		}

		public object Parent => _chart;
		public XlAxisType Type { get; }
		public XlAxisGroup AxisGroup { get; }
		public bool HasTitle { get { return Get(false); } set { Set(value); } }
		public AxisTitle AxisTitle { get; } = new AxisTitleClass();
		public TickLabels TickLabels { get; } = new TickLabelsClass();
		public XlTickLabelPosition TickLabelPosition { get { return Get(XlTickLabelPosition.xlTickLabelPositionNextToAxis); } set { Set(value); } }
		public int TickLabelSpacing { get { return Get(1); } set { Set(value); } }
		public XlTickMark MajorTickMark { get { return Get(XlTickMark.xlTickMarkOutside); } set { Set(value); } }
		public XlTickMark MinorTickMark { get { return Get(XlTickMark.xlTickMarkNone); } set { Set(value); } }
		public bool HasMajorGridlines { get { return Get(Type == XlAxisType.xlValue); } set { Set(value); } }
		public bool HasMinorGridlines { get { return Get(false); } set { Set(value); } }
		public Gridlines MajorGridlines { get; } = new GridlinesClass();
		public Gridlines MinorGridlines { get; } = new GridlinesClass();

		List<double> Data => _chart.Numbers(AxisGroup, Type == XlAxisType.xlCategory).ToList();
		bool ScaledByData => Type == XlAxisType.xlValue || _chart.ChartType == XlChartType.xlXYScatter;

		double AutoUnit
		{
			get
			{
				var data = Data;
				if (!ScaledByData || data.Count == 0)
					return 1;
				var span = Math.Max(data.Max(), 0) - Math.Min(data.Min(), 0);
				if (span == 0)
					return 1;
				var step = Math.Pow(10, Math.Floor(Math.Log10(span / 5)));
				return span / step > 25 ? step * 5 : span / step > 10 ? step * 2 : step;
			}
		}

		public double MinimumScale
		{
			get
			{
				var data = Data;
				return Get(!ScaledByData ? 1 : data.Count == 0 ? 0 : Math.Floor(Math.Min(data.Min(), 0) / AutoUnit) * AutoUnit);
			}
			set { Set(value); }
		}

		public double MaximumScale
		{
			get
			{
				var data = Data;
				return Get(!ScaledByData ? _chart.SeriesList.Select(s => ChartClass.Flatten(s.Values).Count()).DefaultIfEmpty(1).Max()
					: data.Count == 0 ? 1 : Math.Max(AutoUnit, Math.Ceiling(Math.Max(data.Max(), 0) / AutoUnit) * AutoUnit));
			}
			set { Set(value); }
		}

		public double MajorUnit { get { return MajorUnitIsAuto ? AutoUnit : Get(AutoUnit); } set { Set(value); MajorUnitIsAuto = false; } }
		public double MinorUnit { get { return MinorUnitIsAuto ? AutoUnit / 5 : Get(AutoUnit / 5); } set { Set(value); MinorUnitIsAuto = false; } }
		public bool MajorUnitIsAuto { get { return Get(true); } set { Set(value); } }
		public bool MinorUnitIsAuto { get { return Get(true); } set { Set(value); } }
		public XlScaleType ScaleType { get { return Get(XlScaleType.xlScaleLinear); } set { Set(value); } }
		public double LogBase { get { return Get(10.0); } set { Set(value); } }
		public XlAxisCrosses Crosses { get { return Get(XlAxisCrosses.xlAxisCrossesAutomatic); } set { Set(value); } }
		public bool ReversePlotOrder { get { return Get(false); } set { Set(value); } }
		public bool AxisBetweenCategories { get { return Get(true); } set { Set(value); } }

		/// <summary>The first series' x values, unless names were set.</summary>
		public object CategoryNames
		{
			get { return Get<object>(ChartClass.Flatten(_chart.SeriesList.FirstOrDefault()?.XValues).Select(v => Convert.ToString(v)).ToArray()); }
			set { Set(value); }
		}

		public Border Border { get; } = new BorderClass(new BagStore());
		public ChartFormat Format { get; } = new ChartFormatClass();

		// A category axis lies along the plot area's inside width, a value axis up its inside height.
		bool Horizontal => (Type == XlAxisType.xlCategory) != (_chart.ChartType == XlChartType.xlBarClustered || _chart.ChartType == XlChartType.xlBarStacked);
		/// <summary>
		/// The cross size of an axis is fixed here, at 30 points wide or 20 high, where Excel takes
		/// it from the tick labels it draws.
		/// </summary>
		public double Width => Horizontal ? _chart.PlotArea.InsideWidth : 30;
		public double Height => Horizontal ? 20 : _chart.PlotArea.InsideHeight;
	}

	class AxisTitleClass : PropertyBag, AxisTitle
	{
		readonly BagStore _characters = new BagStore();

		public AxisTitleClass()
		{
			Characters = new IndexedProperty<Characters>(a =>
				new CharactersClass(new PrefixStore(_characters, "Characters(" + StandIn.Arg(a[0], 1) + "," + StandIn.Arg(a[1], 0) + ").")));
		}

		public string Text { get { return Get(""); } set { Set(value); } }
		public Font Font { get; } = new FontClass(new BagStore());
		public IndexedProperty<Characters> Characters { get; }
	}

	class TickLabelsClass : PropertyBag, TickLabels
	{
		public Font Font { get; } = new FontClass(new BagStore());
		// The stand-in's formats are kept in the invariant form, which is also the local one.
		public dynamic NumberFormat { get { return Get<object>(NumberFormats.General); } set { Set((object)value); } }
		public dynamic NumberFormatLocal { get { return NumberFormat; } set { NumberFormat = value; } }
		public XlTickLabelOrientation Orientation { get { return Get(XlTickLabelOrientation.xlTickLabelOrientationHorizontal); } set { Set(value); } }
	}

	class GridlinesClass : Gridlines
	{
		public Border Border { get; } = new BorderClass(new BagStore());
		public ChartFormat Format { get; } = new ChartFormatClass();
	}

	class SeriesCollectionClass : SeriesCollection
	{
		readonly ChartClass _chart;

		public SeriesCollectionClass(ChartClass chart)
		{
			_chart = chart;
		}

		public int Count => _chart.SeriesList.Count;

		public Series Item(object Index)
		{
			var found = Index is string ? _chart.SeriesList.FirstOrDefault(s => s.Name == (string)Index)
				: Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= Count ? _chart.SeriesList[Convert.ToInt32(Index) - 1] : null;
			if (found == null)
				throw StandIn.Error("No series " + Index);
			return found;
		}

		public Series NewSeries()
		{
			var series = new SeriesClass(_chart, "Series" + (_chart.SeriesList.Count + 1));
			_chart.SeriesList.Add(series);
			return series;
		}

		public IEnumerator GetEnumerator()
		{
			return _chart.SeriesList.ToList().GetEnumerator();
		}
	}

	/// <summary>Values set from a range read back as that range's values, in a 1-based array.</summary>
	class SeriesClass : PropertyBag, Series
	{
		readonly ChartClass _chart;
		readonly Dictionary<int, PointClass> _points = new Dictionary<int, PointClass>();

		public SeriesClass(ChartClass chart, string name)
		{
			_chart = chart;
			Name = name;
		}

		internal bool InLegend = true;

		public string Name { get { return Get(""); } set { Set(value); } }
		/// <summary>
		/// A range is copied to its current cell values when it is set, so later edits to those
		/// cells don't reach the series, unlike Excel, where the series keeps referring to the
		/// range; XValues is set the same way.
		/// </summary>
		public object Values { get { return Get<object>(); } set { Set(FromRange(value)); } }
		public object XValues { get { return Get<object>(); } set { Set(FromRange(value)); } }

		static object FromRange(object value)
		{
			var range = value as RangeClass;
			if (range == null)
				return value;
			var cells = range.AreaList.SelectMany(a => Enumerable.Range(0, (int)a.Count).Select(i => range.Sheet.GetValue(a.R1 + i / a.Columns, a.C1 + i % a.Columns))).ToList();
			var array = Array.CreateInstance(typeof(object), new[] { cells.Count }, new[] { 1 });
			for (int i = 0; i < cells.Count; i++)
				array.SetValue(cells[i], i + 1);
			return array;
		}

		public XlChartType ChartType { get { return Get(_chart.ChartType); } set { Set(value); } }
		public XlAxisGroup AxisGroup { get { return Get(XlAxisGroup.xlPrimary); } set { Set(value); } }
		public object Parent => _chart.Groups[AxisGroup];
		public bool Smooth { get { return Get(false); } set { Set(value); } }
		public XlMarkerStyle MarkerStyle { get { return Get(XlMarkerStyle.xlMarkerStyleNone); } set { Set(value); } }
		public int MarkerSize { get { return Get(5); } set { Set(value); } }
		public int MarkerBackgroundColor { get { return Get(0); } set { Set(value); } }
		public int MarkerForegroundColor { get { return Get(0); } set { Set(value); } }
		public XlColorIndex MarkerBackgroundColorIndex { get { return Get(XlColorIndex.xlColorIndexAutomatic); } set { Set(value); } }
		public XlColorIndex MarkerForegroundColorIndex { get { return Get(XlColorIndex.xlColorIndexAutomatic); } set { Set(value); } }
		public Border Border { get; } = new BorderClass(new BagStore());
		public Interior Interior { get; } = new InteriorClass(new BagStore());
		public ChartFormat Format { get; } = new ChartFormatClass();

		/// <summary>The points (from 1) as many as there are values, or one point.</summary>
		public object Points(object Index = null)
		{
			// Excel returns the Points collection when no index is given; this stub throws
			// instead.
			if (StandIn.IsMissing(Index))
				throw StandIn.Error("The stand-in gives points one at a time.");
			var i = Convert.ToInt32(Index);
			if (i < 1 || i > ChartClass.Flatten(Values).Count())
				throw StandIn.Error("No point " + i);
			PointClass point;
			if (!_points.TryGetValue(i, out point))
				_points.Add(i, point = new PointClass());
			return point;
		}

		public object DataLabels(object Index = null)
		{
			return StandIn.IsMissing(Index) ? (object)_labels : ((PointClass)Points(Index)).DataLabel;
		}

		readonly DataLabelsClass _labels = new DataLabelsClass();

		public object ApplyDataLabels(XlDataLabelsType Type = XlDataLabelsType.xlDataLabelsShowValue, object LegendKey = null, object AutoText = null,
			object HasLeaderLines = null, object ShowSeriesName = null, object ShowCategoryName = null, object ShowValue = null,
			object ShowPercentage = null, object ShowBubbleSize = null, object Separator = null)
		{
			// Only the label type is stored, and every other argument is ignored, while Excel
			// applies each of them to the series' data labels.
			Set(Type, "DataLabelsType");
			return true;
		}

		public object Delete()
		{
			_chart.SeriesList.Remove(this);
			return true;
		}
	}

	class PointClass : PropertyBag, Point
	{
		public XlMarkerStyle MarkerStyle { get { return Get(XlMarkerStyle.xlMarkerStyleNone); } set { Set(value); } }
		public int MarkerSize { get { return Get(5); } set { Set(value); } }
		public int MarkerBackgroundColor { get { return Get(0); } set { Set(value); } }
		public int MarkerForegroundColor { get { return Get(0); } set { Set(value); } }
		public XlColorIndex MarkerBackgroundColorIndex { get { return Get(XlColorIndex.xlColorIndexAutomatic); } set { Set(value); } }
		public XlColorIndex MarkerForegroundColorIndex { get { return Get(XlColorIndex.xlColorIndexAutomatic); } set { Set(value); } }
		public Border Border { get; } = new BorderClass(new BagStore());
		public Interior Interior { get; } = new InteriorClass(new BagStore());
		public ChartFormat Format { get; } = new ChartFormatClass();
		public DataLabel DataLabel { get; } = new DataLabelClass();
	}

	class DataLabelsClass : PropertyBag, DataLabels
	{
		public Font Font { get; } = new FontClass(new BagStore());
		public object Orientation { get { return Get<object>((int)XlOrientation.xlHorizontal); } set { Set(value is Enum ? Convert.ToInt32(value) : value); } }
		public XlDataLabelPosition Position { get { return Get(XlDataLabelPosition.xlLabelPositionCenter); } set { Set(value); } }
	}

	class DataLabelClass : PropertyBag, DataLabel
	{
		public string Text { get { return Get(""); } set { Set(value); } }
		public Font Font { get; } = new FontClass(new BagStore());
		public XlDataLabelPosition Position { get { return Get(XlDataLabelPosition.xlLabelPositionCenter); } set { Set(value); } }
	}

	class ChartGroupClass : PropertyBag, ChartGroup
	{
		public int GapWidth { get { return Get(150); } set { Set(value); } }
		public int Overlap { get { return Get(0); } set { Set(value); } }
	}

	/// <summary>The legend sits at the right of the chart by default, one entry per series.</summary>
	class LegendClass : PropertyBag, Legend
	{
		readonly ChartClass _chart;

		public LegendClass(ChartClass chart)
		{
			_chart = chart;
		}

		public Font Font { get; } = new FontClass(new BagStore());
		public XlLegendPosition Position { get { return Get(XlLegendPosition.xlLegendPositionRight); } set { Set(value); } }
		public bool IncludeInLayout { get { return Get(true); } set { Set(value); } }
		/// <summary>
		/// Unless it is set, the legend has a fixed width of 80 points, where Excel sizes it to fit
		/// its entry texts.
		/// </summary>
		public double Width { get { return Get(80.0); } set { Set(value); } }
		public double Height { get { return Get(Math.Max(1, _chart.SeriesList.Count(s => s.InLegend)) * LegendEntryClass.EntryHeight + 8); } set { Set(value); } }
		public double Left { get { return Get(_chart.ChartWidth - Width - 5); } set { Set(value); } }
		public double Top { get { return Get((_chart.ChartHeight - Height) / 2); } set { Set(value); } }

		public object LegendEntries(object Index = null)
		{
			var entries = new LegendEntriesClass(_chart);
			return StandIn.IsMissing(Index) ? (object)entries : entries.Item(Index);
		}
	}

	class LegendEntriesClass : LegendEntries
	{
		readonly ChartClass _chart;

		public LegendEntriesClass(ChartClass chart)
		{
			_chart = chart;
		}

		List<SeriesClass> Shown => _chart.SeriesList.Where(s => s.InLegend).ToList();

		public int Count => Shown.Count;

		public LegendEntry Item(object Index)
		{
			var shown = Shown;
			var i = Convert.ToInt32(Index);
			if (i < 1 || i > shown.Count)
				throw StandIn.Error("No legend entry " + i);
			return new LegendEntryClass(shown[i - 1], _chart.Legend.Width);
		}

		public IEnumerator GetEnumerator()
		{
			return Shown.Select(s => new LegendEntryClass(s, _chart.Legend.Width)).ToList().GetEnumerator();
		}
	}

	class LegendEntryClass : LegendEntry
	{
		/// <summary>
		/// Every entry has the same fixed height and a width of the legend's width less 8, where
		/// Excel measures each entry from its drawn text.
		/// </summary>
		internal const double EntryHeight = 14;
		readonly SeriesClass _series;

		public LegendEntryClass(SeriesClass series, double legendWidth)
		{
			_series = series;
			Width = legendWidth - 8;
		}

		public double Width { get; }
		public double Height => EntryHeight;

		public object Delete()
		{
			_series.InLegend = false;
			return true;
		}
	}

	/// <summary>The plot area fills the chart but for a margin, and its inside leaves room for the axes.</summary>
	class PlotAreaClass : PropertyBag, PlotArea
	{
		readonly ChartClass _chart;

		public PlotAreaClass(ChartClass chart)
		{
			_chart = chart;
		}

		public double Left { get { return Get(5.0); } set { Set(value); } }
		public double Top { get { return Get(5.0); } set { Set(value); } }
		public double Width { get { return Get(Math.Max(0, _chart.ChartWidth - 10 - (_chart.HasLegend ? _chart.Legend.Width : 0))); } set { Set(value); } }
		public double Height { get { return Get(Math.Max(0, _chart.ChartHeight - 10)); } set { Set(value); } }
		public double InsideLeft { get { return Get(Left + 30); } set { Set(value); } }
		public double InsideTop { get { return Get(Top + 5); } set { Set(value); } }
		public double InsideWidth { get { return Get(Math.Max(0, Width - 35)); } set { Set(value); } }
		public double InsideHeight { get { return Get(Math.Max(0, Height - 25)); } set { Set(value); } }
		public Interior Interior { get; } = new InteriorClass(new BagStore());
	}
}
