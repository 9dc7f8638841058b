using System;
using System.Drawing;
using System.Xml.Serialization;

namespace IxmeRa.Statistics
{
    /// <summary>
    /// Describes the font style
    /// </summary>
    public class TextStyle
    {
        /// <summary>
        /// Creates a copy of the style with the specified colour
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public TextStyle For(Color col) 
        {
            // No copy is made when the colour already matches or Transparent is requested, so the
            // returned style may be this instance.
            if (Color.Equals(col) || Equals(col, Color.Transparent))
                return this;
            // Copies font name, style and size, changing only the colour.
            return new TextStyle
            {
                Color = col,
                Name = Name,
                Style = Style,
                Size = Size
            };
        }

        [XmlAttribute("color")]
        public string _colorSurrogate
        {
            // Write-only surrogate: reading throws, and setting resolves the colour name through
            // the StyleDefinition currently being deserialised.
            get { throw new NotImplementedException(); }
            set { Color = StyleDefinition.Restoring.ResolveColour(value); }
        }

        /// <summary>
        /// Gets or sets the font name
        /// </summary>
        [XmlAttribute("font")]
        [Stdlib.CodeGenerator.Include]
        public string Name;

        /// <summary>
        /// Gets or sets the font colour
        /// </summary>
        [XmlIgnore]
        [Stdlib.CodeGenerator.Include]
        public Color Color = Color.Transparent;

        /// <summary>
        /// Gets or sets the font style
        /// </summary>
        [XmlAttribute("style")]
        [Stdlib.CodeGenerator.Include]
        public FontStyles Style;

        /// <summary>
        /// Gets or sets the font size
        /// </summary>
        [XmlAttribute("size")]
        [Stdlib.CodeGenerator.Include]
        public float Size;
    }
}
