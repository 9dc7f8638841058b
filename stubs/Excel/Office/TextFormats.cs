// Stand-in for Excel's Office core library (office.dll): Excel can't run here and its interop
// assemblies are not served. Text formats of shapes: nothing is drawn, each keeps what is set and
// hands it back.
namespace Microsoft.Office.Core
{
	public interface TextRange2
	{
		Font2 Font { get; }
	}

	public interface Font2
	{
		FillFormat Fill { get; }
		LineFormat Line { get; }
		ShadowFormat Shadow { get; }
	}

	public interface FillFormat
	{
		float Transparency { get; set; }
	}

	public interface LineFormat
	{
		ColorFormat ForeColor { get; }
	}

	public interface ShadowFormat
	{
		float Transparency { get; set; }
	}

	public interface ColorFormat
	{
		int RGB { get; set; }
	}

	class TextRange2Class : PropertyBag, TextRange2
	{
		internal string Text { get { return Get(""); } set { Set(value); } }
		public Font2 Font { get; } = new Font2Class();
	}

	class Font2Class : Font2
	{
		public FillFormat Fill { get; } = new FillFormatClass();
		public LineFormat Line { get; } = new LineFormatClass();
		public ShadowFormat Shadow { get; } = new ShadowFormatClass();
	}

	class FillFormatClass : PropertyBag, FillFormat
	{
		public float Transparency { get { return Get<float>(); } set { Set(value); } }
	}

	class LineFormatClass : LineFormat
	{
		public ColorFormat ForeColor { get; } = new ColorFormatClass();
	}

	class ShadowFormatClass : PropertyBag, ShadowFormat
	{
		public float Transparency { get { return Get<float>(); } set { Set(value); } }
	}

	class ColorFormatClass : PropertyBag, ColorFormat
	{
		public int RGB { get { return Get<int>(); } set { Set(value); } }
	}

	/// <summary>Made by the Excel stand-in for a text effect or text box shape.</summary>
	internal static class TextFormats
	{
		internal static TextRange2 NewTextRange()
		{
			return new TextRange2Class();
		}

		internal static void SetText(TextRange2 range, string text)
		{
			((TextRange2Class)range).Text = text;
		}
	}
}
