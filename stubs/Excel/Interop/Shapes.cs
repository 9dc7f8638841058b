// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. Shapes on a sheet or chart: text
// boxes, text effects, pictures and charts. Nothing is drawn; each keeps its place, size and
// formats, and hands them back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	public interface Shapes : IEnumerable
	{
		IndexedProperty<ShapeRange> Range { get; }
		Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height);
		Shape AddTextEffect(MsoPresetTextEffect PresetTextEffect, string Text, string FontName, float FontSize, MsoTriState FontBold, MsoTriState FontItalic, float Left, float Top);
		Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height);
		Shape AddChart(object XlChartType = null, object Left = null, object Top = null, object Width = null, object Height = null);
	}

	public interface Shape
	{
		string Name { get; set; }
		float Left { get; set; }
		float Top { get; set; }
		float Width { get; set; }
		float Height { get; set; }
		float Rotation { get; set; }
		XlPlacement Placement { get; set; }
		Range TopLeftCell { get; }
		Range BottomRightCell { get; }
		FillFormat Fill { get; }
		LineFormat Line { get; }
		TextFrame TextFrame { get; }
		TextFrame2 TextFrame2 { get; }
		Chart Chart { get; }
		object DrawingObject { get; }
		void CopyPicture(object Appearance = null, object Format = null);
		void Delete();
	}

	/// <summary>
	/// Empty in this stub, unlike Excel's ShapeRange, which has members of its own such as Delete
	/// and Group, so a range got through Shapes.Range offers nothing here but the interface.
	/// </summary>
	public interface ShapeRange
	{
	}

	public interface TextBox
	{
		string Name { get; }
		string Text { get; set; }
		object AutoSize { get; set; }
		object HorizontalAlignment { get; set; }
		object VerticalAlignment { get; set; }
		double Left { get; set; }
		double Top { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		Font Font { get; }
		object Delete();
	}

	/// <summary>The shapes of a sheet (or of a chart, which has no cells under them), in drawing order.</summary>
	class ShapesClass : Shapes, ShapeRange
	{
		internal readonly WorksheetClass Sheet;
		internal readonly List<ShapeClass> List;
		internal ShapeClass Selected;
		int _nextId = 1;

		public ShapesClass(WorksheetClass sheet)
			: this(sheet, new List<ShapeClass>())
		{
		}

		ShapesClass(WorksheetClass sheet, List<ShapeClass> list)
		{
			Sheet = sheet;
			List = list;
		}

		void CheckAlive()
		{
			Sheet?.CheckAlive();
		}

		ShapeClass Item(object Index)
		{
			CheckAlive();
			var found = Index is string ? List.FirstOrDefault(s => s.Name == (string)Index)
				: Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= List.Count ? List[Convert.ToInt32(Index) - 1] : null;
			if (found == null)
				throw StandIn.Error("No shape " + Index);
			return found;
		}

		/// <summary>Range[names or indexes]: the shapes named (or numbered from 1).</summary>
		public IndexedProperty<ShapeRange> Range => new IndexedProperty<ShapeRange>(a =>
		{
			var keys = a[0] as Array ?? new[] { a[0] };
			return new ShapesClass(Sheet, keys.Cast<object>().Select(Item).ToList());
		});

		ShapeClass Add(ShapeClass.Kinds kind, string name, float left, float top, float width, float height)
		{
			CheckAlive();
			var shape = new ShapeClass(this, kind, name + " " + _nextId++) { Left = left, Top = top, Width = width, Height = height };
			List.Add(shape);
			Sheet?.Book.Changed();
			return shape;
		}

		public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
		{
			// Orientation is ignored in this stub, so text runs the default way, unlike Excel,
			// which sets the new box's text orientation from it.
			return Add(ShapeClass.Kinds.TextBox, "TextBox", Left, Top, Width, Height);
		}

		/// <summary>The text effect is sized for its text at the font size given.</summary>
		public Shape AddTextEffect(MsoPresetTextEffect PresetTextEffect, string Text, string FontName, float FontSize, MsoTriState FontBold, MsoTriState FontItalic, float Left, float Top)
		{
			// PresetTextEffect, FontName, FontBold and FontItalic are ignored in this stub, unlike
			// Excel, which applies the preset style and the font named; only the text and the font
			// size count here, for the size.
			var shape = Add(ShapeClass.Kinds.TextEffect, "Text Effect", Left, Top, Text.Length * FontSize * 0.6f, FontSize * 1.2f);
			TextFormats.SetText(shape.TextFrame2.TextRange, Text);
			return shape;
		}

		/// <summary>The picture file must exist; its image is not read or drawn.</summary>
		public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
		{
			if (!System.IO.File.Exists(Filename))
				throw StandIn.Error("The picture '" + Filename + "' could not be found.");
			// Width and Height are stored as given in this stub, so -1 stays -1, unlike Excel,
			// where -1 keeps the picture file's own width or height.
			return Add(ShapeClass.Kinds.Picture, "Picture", Left, Top, Width, Height);
		}

		public Shape AddChart(object XlChartType = null, object Left = null, object Top = null, object Width = null, object Height = null)
		{
			return NewChart(StandIn.IsMissing(XlChartType) ? Excel.XlChartType.xlColumnClustered : (XlChartType)Convert.ToInt32(XlChartType),
				StandIn.Arg(Left, 0f), StandIn.Arg(Top, 0f), StandIn.Arg(Width, 360f), StandIn.Arg(Height, 216f));
		}

		internal ShapeClass NewChart(XlChartType type, float left, float top, float width, float height)
		{
			var shape = Add(ShapeClass.Kinds.Chart, "Chart", left, top, width, height);
			shape.ChartObject = new ChartObjectClass(shape, type);
			return shape;
		}

		public IEnumerator GetEnumerator()
		{
			CheckAlive();
			return List.ToList().GetEnumerator();
		}
	}

	class ShapeClass : PropertyBag, Shape, TextBox
	{
		internal enum Kinds { TextBox, TextEffect, Picture, Chart }

		internal readonly ShapesClass Owner;
		internal readonly Kinds Kind;
		internal ChartObjectClass ChartObject;
		bool _deleted;

		public ShapeClass(ShapesClass owner, Kinds kind, string name)
		{
			Owner = owner;
			Kind = kind;
			Name = name;
		}

		void CheckAlive()
		{
			if (Owner.Sheet != null)
				Owner.Sheet.CheckAlive();
			if (_deleted)
				throw StandIn.Error("The shape has been deleted.");
		}

		public string Name { get { CheckAlive(); return Get(""); } set { CheckAlive(); Set(value); } }
		public float Left { get { CheckAlive(); return Get<float>(); } set { CheckAlive(); Set(value); } }
		public float Top { get { CheckAlive(); return Get<float>(); } set { CheckAlive(); Set(value); } }
		public float Width { get { CheckAlive(); return Get<float>(); } set { CheckAlive(); Set(value); } }
		public float Height { get { CheckAlive(); return Get<float>(); } set { CheckAlive(); Set(value); } }
		public float Rotation { get { return Get<float>(); } set { Set(value); } }
		public XlPlacement Placement { get { return Get(XlPlacement.xlMoveAndSize); } set { Set(value); } }

		RangeClass CellAt(double x, double y)
		{
			CheckAlive();
			if (Owner.Sheet == null)
				throw StandIn.Error("A shape on a chart lies over no cells.");
			return Owner.Sheet.CellAt(x, y);
		}

		public Range TopLeftCell => CellAt(Left, Top);
		public Range BottomRightCell => CellAt(Left + Width, Top + Height);
		public FillFormat Fill { get; } = new FillFormatClass();
		public LineFormat Line { get; } = new LineFormatClass();
		public TextFrame TextFrame { get; } = new TextFrameClass();
		public TextFrame2 TextFrame2 { get; } = new TextFrame2Class();

		public Chart Chart
		{
			get
			{
				CheckAlive();
				if (ChartObject == null)
					throw StandIn.Error("The shape is not a chart.");
				return ChartObject.Chart;
			}
		}

		/// <summary>A text box's drawing object is the text box; a chart's is its chart object.</summary>
		public object DrawingObject
		{
			get
			{
				CheckAlive();
				return Kind == Kinds.Chart ? (object)ChartObject : this;
			}
		}

		public void CopyPicture(object Appearance = null, object Format = null)
		{
			CheckAlive();
			// Appearance and Format are ignored in this stub, unlike Excel, which copies the shape
			// as shown on screen or as printed, as a picture or a bitmap.
			Pictures.CopyBlank(Width, Height);
		}

		public void Delete()
		{
			CheckAlive();
			Owner.List.Remove(this);
			_deleted = true;
		}

		// The shape seen as a text box.

		/// <summary>With AutoSize on, the box takes the size of its text (a character 5.25 points wide, a line 15 high).</summary>
		string TextBox.Text
		{
			get { return Get("", "Text"); }
			set
			{
				Set(value ?? "", "Text");
				Fit();
			}
		}

		object TextBox.AutoSize
		{
			get { return Get(false, "AutoSize"); }
			set
			{
				Set(Convert.ToBoolean(value), "AutoSize");
				Fit();
			}
		}

		void Fit()
		{
			if (!Get(false, "AutoSize"))
				return;
			var lines = Get("", "Text").Split('\n');
			Width = (float)(lines.Max(l => l.Length) * 5.25 + TextFrame.MarginLeft + TextFrame.MarginRight);
			Height = (float)(lines.Length * 15 + TextFrame.MarginTop + TextFrame.MarginBottom);
		}

		object TextBox.HorizontalAlignment { get { return Get<object>(null, "HorizontalAlignment"); } set { Set(value, "HorizontalAlignment"); } }
		object TextBox.VerticalAlignment { get { return Get<object>(null, "VerticalAlignment"); } set { Set(value, "VerticalAlignment"); } }
		double TextBox.Left { get { return Left; } set { Left = (float)value; } }
		double TextBox.Top { get { return Top; } set { Top = (float)value; } }
		double TextBox.Width { get { return Width; } set { Width = (float)value; } }
		double TextBox.Height { get { return Height; } set { Height = (float)value; } }
		Font TextBox.Font => _font;
		readonly FontClass _font = new FontClass(new BagStore());

		object TextBox.Delete()
		{
			Delete();
			return true;
		}
	}
}
