// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. Formats: nothing is drawn; a font,
// fill, border or line keeps what is set on it (for a range, on its cells) and hands it back.
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	public interface Font
	{
		object Name { get; set; }
		object Size { get; set; }
		object Color { get; set; }
		object Bold { get; set; }
		object Italic { get; set; }
		object Subscript { get; set; }
		object Superscript { get; set; }
	}

	public interface Interior
	{
		object Color { get; set; }
		object ColorIndex { get; set; }
		dynamic Pattern { get; set; }
		object PatternColor { get; set; }
		dynamic TintAndShade { get; set; }
		object Gradient { get; }
	}

	public interface Border
	{
		object LineStyle { get; set; }
		object Weight { get; set; }
		object Color { get; set; }
	}

	public interface Borders
	{
		Border this[XlBordersIndex Index] { get; }
	}

	public interface Errors
	{
		Error this[object Index] { get; }
	}

	public interface Error
	{
		bool Ignore { get; set; }
	}

	public interface Characters
	{
		Font Font { get; }
	}

	public interface FormatConditions
	{
		object AddDatabar();
	}

	public interface Databar
	{
		ConditionValue MinPoint { get; }
		ConditionValue MaxPoint { get; }
		XlDataBarAxisPosition AxisPosition { get; set; }
		XlDataBarFillType BarFillType { get; set; }
		object AxisColor { get; }
		object BarColor { get; }
		bool ShowValue { get; set; }
	}

	public interface ConditionValue
	{
		void Modify(XlConditionValueTypes newtype, object newvalue = null);
	}

	public interface FormatColor
	{
		object Color { get; set; }
	}

	public interface ChartFormat
	{
		LineFormat Line { get; }
		FillFormat Fill { get; }
	}

	public interface LineFormat
	{
		MsoTriState Visible { get; set; }
		ColorFormat ForeColor { get; }
		float Transparency { get; set; }
		MsoLineDashStyle DashStyle { get; set; }
		MsoArrowheadStyle BeginArrowheadStyle { get; set; }
		MsoArrowheadLength BeginArrowheadLength { get; set; }
		MsoArrowheadWidth BeginArrowheadWidth { get; set; }
		MsoArrowheadStyle EndArrowheadStyle { get; set; }
		MsoArrowheadLength EndArrowheadLength { get; set; }
		MsoArrowheadWidth EndArrowheadWidth { get; set; }
	}

	public interface FillFormat
	{
		ColorFormat ForeColor { get; }
		ColorFormat BackColor { get; }
		float Transparency { get; set; }
		void Solid();
	}

	public interface ColorFormat
	{
		int RGB { get; set; }
	}

	public interface TextFrame
	{
		float MarginLeft { get; set; }
		float MarginRight { get; set; }
		float MarginTop { get; set; }
		float MarginBottom { get; set; }
	}

	public interface TextFrame2
	{
		TextRange2 TextRange { get; }
	}

	/// <summary>Where a format keeps its values: on a range's cells or in the object itself.</summary>
	interface IFormatStore
	{
		object Get(string property, object defaultValue);
		void Set(string property, object value);
	}

	class BagStore : IFormatStore
	{
		readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public object Get(string property, object defaultValue)
		{
			object value;
			return _values.TryGetValue(property, out value) ? value : defaultValue;
		}

		public void Set(string property, object value)
		{
			_values[property] = value;
		}
	}

	/// <summary>Colours come back as doubles and switches as bools, whatever they were set with.</summary>
	class FontClass : Font
	{
		readonly IFormatStore _store;

		public FontClass(IFormatStore store)
		{
			_store = store;
		}

		public object Name { get { return _store.Get("Name", "Calibri"); } set { _store.Set("Name", Convert.ToString(value)); } }
		public object Size { get { return _store.Get("Size", 11.0); } set { _store.Set("Size", Convert.ToDouble(value)); } }
		public object Color { get { return _store.Get("Color", 0.0); } set { _store.Set("Color", Convert.ToDouble(value)); } }
		public object Bold { get { return _store.Get("Bold", false); } set { _store.Set("Bold", Convert.ToBoolean(value)); } }
		public object Italic { get { return _store.Get("Italic", false); } set { _store.Set("Italic", Convert.ToBoolean(value)); } }
		public object Subscript { get { return _store.Get("Subscript", false); } set { _store.Set("Subscript", Convert.ToBoolean(value)); } }
		public object Superscript { get { return _store.Get("Superscript", false); } set { _store.Set("Superscript", Convert.ToBoolean(value)); } }
	}

	/// <summary>Setting a colour makes the fill solid; setting ColorIndex none takes it away.</summary>
	class InteriorClass : Interior
	{
		readonly IFormatStore _store;

		public InteriorClass(IFormatStore store)
		{
			_store = store;
		}

		public object Color
		{
			get { return _store.Get("Color", 16777215.0); }
			set
			{
				// Setting Color leaves the stored ColorIndex untouched, unlike Excel, where
				// ColorIndex afterwards reads the palette entry nearest the new colour.
				_store.Set("Color", Convert.ToDouble(value));
				if ((int)_store.Get("Pattern", (int)XlPattern.xlPatternNone) == (int)XlPattern.xlPatternNone)
					_store.Set("Pattern", (int)XlPattern.xlPatternSolid);
			}
		}

		public object ColorIndex
		{
			get { return _store.Get("ColorIndex", (int)XlColorIndex.xlColorIndexNone); }
			set
			{
				// Any index other than none is only stored here; Color and Pattern stay as they
				// were, whereas in Excel a palette index also sets the fill colour and makes the
				// fill solid.
				_store.Set("ColorIndex", Convert.ToInt32(value));
				if (Convert.ToInt32(value) == (int)XlColorIndex.xlColorIndexNone)
				{
					_store.Set("Color", null);
					_store.Set("Pattern", (int)XlPattern.xlPatternNone);
				}
			}
		}

		public dynamic Pattern { get { return _store.Get("Pattern", (int)XlPattern.xlPatternNone); } set { _store.Set("Pattern", Convert.ToInt32((object)value)); } }
		public object PatternColor { get { return _store.Get("PatternColor", 0.0); } set { _store.Set("PatternColor", Convert.ToDouble(value)); } }
		public dynamic TintAndShade { get { return _store.Get("TintAndShade", 0.0); } set { _store.Set("TintAndShade", Convert.ToDouble((object)value)); } }
		public object Gradient => null;
	}

	class BorderClass : Border
	{
		readonly IFormatStore _store;

		public BorderClass(IFormatStore store)
		{
			_store = store;
		}

		public object LineStyle { get { return _store.Get("LineStyle", (int)XlLineStyle.xlLineStyleNone); } set { _store.Set("LineStyle", Convert.ToInt32(value)); } }
		public object Weight { get { return _store.Get("Weight", (int)XlBorderWeight.xlThin); } set { _store.Set("Weight", Convert.ToInt32(value)); } }
		public object Color { get { return _store.Get("Color", 0.0); } set { _store.Set("Color", Convert.ToDouble(value)); } }
	}

	class BordersClass : Borders
	{
		readonly RangeClass _range;

		public BordersClass(RangeClass range)
		{
			_range = range;
		}

		public Border this[XlBordersIndex Index] => new BorderClass(_range.Store("Borders(" + Index + ")."));
	}

	class ErrorsClass : Errors
	{
		readonly RangeClass _range;

		public ErrorsClass(RangeClass range)
		{
			_range = range;
		}

		public Error this[object Index] => new ErrorClass(_range.Store("Errors(" + Index + ")."));

		class ErrorClass : Error
		{
			readonly IFormatStore _store;

			public ErrorClass(IFormatStore store)
			{
				_store = store;
			}

			public bool Ignore { get { return (bool)_store.Get("Ignore", false); } set { _store.Set("Ignore", value); } }
		}
	}

	class CharactersClass : Characters
	{
		readonly IFormatStore _store;

		public CharactersClass(IFormatStore store)
		{
			_store = store;
		}

		public Font Font => new FontClass(new PrefixStore(_store, "Font."));
	}

	class PrefixStore : IFormatStore
	{
		readonly IFormatStore _store;
		readonly string _prefix;

		public PrefixStore(IFormatStore store, string prefix)
		{
			_store = store;
			_prefix = prefix;
		}

		public object Get(string property, object defaultValue)
		{
			return _store.Get(_prefix + property, defaultValue);
		}

		public void Set(string property, object value)
		{
			_store.Set(_prefix + property, value);
		}
	}

	class FormatConditionsClass : FormatConditions
	{
		readonly IFormatStore _store;

		public FormatConditionsClass(IFormatStore store)
		{
			_store = store;
		}

		/// <summary>The range's data bar (one per range, as the stand-in keeps it), replacing any earlier one.</summary>
		public object AddDatabar()
		{
			var bar = new DatabarClass();
			_store.Set("Databar", bar);
			return bar;
		}
	}

	class DatabarClass : PropertyBag, Databar
	{
		public ConditionValue MinPoint { get; } = new ConditionValueClass(XlConditionValueTypes.xlConditionValueLowestValue);
		public ConditionValue MaxPoint { get; } = new ConditionValueClass(XlConditionValueTypes.xlConditionValueHighestValue);
		public XlDataBarAxisPosition AxisPosition { get { return Get<XlDataBarAxisPosition>(); } set { Set(value); } }
		public XlDataBarFillType BarFillType { get { return Get<XlDataBarFillType>(); } set { Set(value); } }
		public object AxisColor { get; } = new FormatColorClass();
		public object BarColor { get; } = new FormatColorClass();
		public bool ShowValue { get { return Get(true); } set { Set(value); } }

		class ConditionValueClass : ConditionValue
		{
			public ConditionValueClass(XlConditionValueTypes type)
			{
				Type = type;
			}

			internal XlConditionValueTypes Type { get; private set; }
			internal object Value { get; private set; }

			public void Modify(XlConditionValueTypes newtype, object newvalue = null)
			{
				Type = newtype;
				Value = newvalue;
			}
		}

		class FormatColorClass : PropertyBag, FormatColor
		{
			public object Color { get { return Get<object>(0.0); } set { Set<object>(Convert.ToDouble(value)); } }
		}
	}

	class ChartFormatClass : ChartFormat
	{
		public LineFormat Line { get; } = new LineFormatClass();
		public FillFormat Fill { get; } = new FillFormatClass();
	}

	class LineFormatClass : PropertyBag, LineFormat
	{
		public MsoTriState Visible { get { return Get(MsoTriState.msoTrue); } set { Set(value); } }
		public ColorFormat ForeColor { get; } = new ColorFormatClass();
		public float Transparency { get { return Get<float>(); } set { Set(value); } }
		public MsoLineDashStyle DashStyle { get { return Get(MsoLineDashStyle.msoLineSolid); } set { Set(value); } }
		public MsoArrowheadStyle BeginArrowheadStyle { get { return Get(MsoArrowheadStyle.msoArrowheadNone); } set { Set(value); } }
		public MsoArrowheadLength BeginArrowheadLength { get { return Get(MsoArrowheadLength.msoArrowheadLengthMedium); } set { Set(value); } }
		public MsoArrowheadWidth BeginArrowheadWidth { get { return Get(MsoArrowheadWidth.msoArrowheadWidthMedium); } set { Set(value); } }
		public MsoArrowheadStyle EndArrowheadStyle { get { return Get(MsoArrowheadStyle.msoArrowheadNone); } set { Set(value); } }
		public MsoArrowheadLength EndArrowheadLength { get { return Get(MsoArrowheadLength.msoArrowheadLengthMedium); } set { Set(value); } }
		public MsoArrowheadWidth EndArrowheadWidth { get { return Get(MsoArrowheadWidth.msoArrowheadWidthMedium); } set { Set(value); } }
	}

	class FillFormatClass : PropertyBag, FillFormat
	{
		public ColorFormat ForeColor { get; } = new ColorFormatClass();
		public ColorFormat BackColor { get; } = new ColorFormatClass();
		public float Transparency { get { return Get<float>(); } set { Set(value); } }

		public void Solid()
		{
			// Only records that Solid was called, under the key IsSolid; no colour or other fill
			// setting changes, whereas in Office the call turns the shape's fill into a uniform
			// one.
			Set(true, "IsSolid");
		}
	}

	class ColorFormatClass : PropertyBag, ColorFormat
	{
		public int RGB { get { return Get<int>(); } set { Set(value); } }
	}

	class TextFrameClass : PropertyBag, TextFrame
	{
		public float MarginLeft { get { return Get(7.2f); } set { Set(value); } }
		public float MarginRight { get { return Get(7.2f); } set { Set(value); } }
		public float MarginTop { get { return Get(3.6f); } set { Set(value); } }
		public float MarginBottom { get { return Get(3.6f); } set { Set(value); } }
	}

	class TextFrame2Class : TextFrame2
	{
		public TextRange2 TextRange { get; } = TextFormats.NewTextRange();
	}
}
