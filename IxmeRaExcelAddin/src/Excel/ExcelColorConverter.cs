using System.Linq;
using System.Drawing;

namespace IxmeRa.ExcelAddin.Excel
{
  /// <summary>
  /// Utility class for converting to and from Excel RGB colour format.
  /// </summary>
  public static class ExcelColorConverter
  {
    /// <summary>
    /// Returns this <paramref name="col"/> integer in an Excel compatible format (used to set the colour of
    /// charts and chart elements).
    /// </summary>
    /// <param name="col">The <see cref="Color"/> to convert.</param>
    /// <returns>Excel's integer colour format.</returns>
    public static int ToExcelRGB(this Color col)
    {
      // Excel packs colour as blue in the high byte and red in the low byte, e.g. R 255, G 0, B 0
      // gives 255.
      return ((int)col.B) << 16 | ((int)col.G) << 8 | ((int)col.R);
    }

    /// <summary>
    /// Returns the transparency value for <paramref name="col"/> in a format expected by Excel. The will be a
    /// value greater than or equal to <c>0.0</c> and less than or equal to <c>1.0</c>.
    /// </summary>
    /// <param name="col">The <see cref="Color"/> to convert.</param>
    /// <returns>Excel's <see cref="Color"/> transparency format.</returns>
    public static float ToExcelTransparency(this Color col)
    {
      // Alpha 255 maps to 0 and alpha 0 maps to 1.
      return (255 - col.A) / 255f;
    }

    public static Color FromExcelRGB(this int col, float Transparency)
    {
      // Transparency outside 0..1 is treated as opaque; truncation means 0.5 gives alpha 128.
      return Color.FromArgb(Transparency >= 0 && Transparency <= 1.0 ? 255 - (int)(Transparency * 255) : 255, col & 255, (col >> 8) & 255, (col >> 16) & 255);
    }

    public static Color FromExcelRGB(this int col)
    {
      // Negative values map to transparent.
      return col < 0 ? Color.Transparent : col.FromExcelRGB(0);
    }
  }
}
