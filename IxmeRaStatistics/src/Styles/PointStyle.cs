/*
 * Holds how one plotted point is drawn: symbol, size, colour, transparency and whether it is
 * filled, with symbol, size and colour read from XML attributes. Each For and With method returns
 * the receiver when nothing would change, and otherwise a new style that copies the other four
 * values, so variants are derived instead of edited in place. IsSame compares two styles value by
 * value, and the helper class lets WithTransparency be applied to a style that may be null.
 */
using IxmeRa.Stdlib;
using System;
using System.Drawing;
using IxmeRa.Stdlib.GDI;
using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Statistics
{
    public class PointStyle
    {
        [XmlAttribute("symbol")]
        [Include]
        public Core.Symbols Symbol = Core.Symbols.Undefined;

        [XmlAttribute("size")]
        [Include]
        public SymbolSizes Size;

        public float Transparency;

        /// <summary>
        /// Write-only bridge for XML: the setter resolves the attribute text into Color with
        /// StyleDefinition.Restoring.ResolveColour, while the getter throws NotSupportedException.
        /// </summary>
        [XmlAttribute("color")]
        public string _colorSurrogate { get { throw new NotSupportedException(); } set { Color = StyleDefinition.Restoring.ResolveColour(value); } }
        [Include]
        [XmlIgnore]
        public Color Color = Color.Transparent;

        public bool FillPoint = true;

        /// <summary>
        /// Shared static instances; For and With can hand back the receiver itself, so assigning a
        /// field on a result may alter these for every user.
        /// </summary>
        public static PointStyle None = new PointStyle() { Color = Color.White, Symbol = Core.Symbols.Undefined };

        public static PointStyle BlackCircle = new PointStyle()
            {Color = Color.Black, Symbol = Core.Symbols.Circle};

        public PointStyle For(Color col)
        {
            // Color.Transparent means keep the current colour, so it never produces a copy.
            if (Color == col || col == Color.Transparent) return this;
            return new PointStyle() {Color = col, Symbol = Symbol, Size = Size, Transparency = Transparency, FillPoint = FillPoint};
        }

        public PointStyle For(Core.Symbols symbol)
        {
            if (Symbol == symbol || symbol == Core.Symbols.Undefined) return this;
            return new PointStyle() {Color = Color, Symbol = symbol, Size = Size, Transparency = Transparency, FillPoint = FillPoint};
        }

        public PointStyle For(PlotStyle.SymbolSpecification symbol)
        {
            // Unlike For(Core.Symbols), an Undefined symbol is applied here rather than ignored,
            // and symbol must not be null.
            if (Symbol == symbol.Symbol && FillPoint == symbol.Filled) return this;
            return new PointStyle(){Color = Color, Symbol = symbol.Symbol, Size = Size, Transparency = Transparency, FillPoint = symbol.Filled};
        }

        public PointStyle For(SymbolSizes size)
        {
            if (Size == size) return this;
            return new PointStyle() { Color = Color, Symbol = Symbol, Size = size, Transparency = Transparency, FillPoint = FillPoint};
        }

        public PointStyle WithTransparency(float transparency)
        {
            if (Transparency == transparency) return this;
            return new PointStyle() { Color = Color, Symbol = Symbol, Size = Size, Transparency = transparency, FillPoint = FillPoint};
        }

        public PointStyle WithFillPoint(bool filled)
        {
            if (FillPoint == filled) return this;
            return new PointStyle() { Color = Color, Symbol = Symbol, Size = Size, Transparency = Transparency, FillPoint = filled};
        }

        public static bool IsSame(PointStyle ls1, PointStyle ls2)
        {
            if (object.ReferenceEquals(ls1, ls2)) return true;
            if (ls1 == null || ls2 == null) return false;
            // Color's == also separates a named colour from an ARGB-built one, so Color.Black and
            // Color.FromArgb(0, 0, 0) count as different here.
            if (ls1.Color != ls2.Color) return false;
            if (ls1.Symbol != ls2.Symbol) return false;
            if (ls1.Size != ls2.Size) return false;
            if (ls1.Transparency != ls2.Transparency) return false;
            if (ls1.FillPoint != ls2.FillPoint) return false;
            return true;
        }
    }

    public static class PointStyleHelpers
    {
        /// <summary>
        /// The style at the given transparency; no style (null) stays none.
        /// </summary>
        public static PointStyle WithTransparency(PointStyle style, float transparency)
        {
            return style == null ? null : style.WithTransparency(transparency);
        }
    }
}
