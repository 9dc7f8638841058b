using System;
using System.Drawing;
using System.Xml.Serialization;

namespace IxmeRa.Statistics
{
    /// <summary>
    /// Describes the fill style
    /// </summary>
    public class FillStyle
    {
        /// <summary>
        /// Shared instances; For may return them unchanged, so they must not be modified in place.
        /// </summary>
        public static FillStyle None = new FillStyle { Color = Color.White, Fill = FillStyles.None };
        public static FillStyle Solid = new FillStyle { Color = Color.White, Fill = FillStyles.Solid };

        /// <summary>
        /// Creates a copy of the style with the specified colour
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public FillStyle For(Color col)
        {
            // Returns this instance when the colour matches or Transparent is requested; the Fill
            // kind is kept on a new copy.
            if (Color.Equals(col) || Equals(col, Color.Transparent))
                return this;
            return new FillStyle
                       {
                           Color = col,
                           Fill = Fill,
                           Transparency = Transparency
                       };
        }

        /// <summary>
        /// Creates a copy of the style with the specified transparency (0 opaque, 1 invisible)
        /// </summary>
        public FillStyle WithTransparency(float transparency)
        {
            if (Transparency == transparency) return this;
            return new FillStyle { Color = Color, Fill = Fill, Transparency = transparency };
        }

        [XmlAttribute("color")]
        public string _colorSurrogate
        {
            // Write-only XML surrogate; the colour name is resolved through
            // StyleDefinition.Restoring, so reading this property throws.
            get { throw new NotImplementedException(); }
            set { Color = StyleDefinition.Restoring.ResolveColour(value); }
        }

        /// <summary>
        /// Gets or sets the fill colour
        /// </summary>
        [XmlIgnore]
        [Stdlib.CodeGenerator.Include]
        public Color Color = Color.Transparent;


        [XmlAttribute("fill")]
        [Stdlib.CodeGenerator.Include]
        public FillStyles Fill = FillStyles.None;

        [XmlAttribute("transparency")]
        [Stdlib.CodeGenerator.Include]
        public float Transparency;


        /// <summary>
        /// Two nulls or the same reference count as the same; a single null never matches.
        /// </summary>
        public static bool IsSame(FillStyle ls1, FillStyle ls2)
        {
            return ReferenceEquals(ls1, ls2) ||
                   (ls1 != null && ls2 != null &&
                    ls1.Color == ls2.Color &&
                    ls1.Fill == ls2.Fill &&
                    ls1.Transparency == ls2.Transparency);
        }
    }
}
