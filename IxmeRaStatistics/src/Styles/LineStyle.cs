/*
 * Describes how a line is drawn: its colour, weight, line type and transparency, read from style
 * XML as a colour string that is resolved against the most recently constructed StyleDefinition.
 * Shared preset instances cover common lines, For derives a recoloured copy, and IsSame compares
 * two styles field by field.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace IxmeRa.Statistics
{
    /// <summary>
    /// Describes the line style
    /// </summary>
    public class LineStyle
    {
        /// <summary>
        /// Gets or sets the line type
        /// </summary>
        [XmlAttribute("style")]
        [Stdlib.CodeGenerator.Include]
        public LineStyles Style;

        /// <summary>
        /// Creates a copy of the style with the specified colour
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public LineStyle For(Color col)
        {
            // Passing Color.Transparent means "keep the current colour", and an equal colour needs
            // no copy, so in both cases the same instance comes back; changing its fields would
            // then also change a shared preset such as ThinBlack. Color.Equals also compares how a
            // colour was named, so Color.Red and Color.FromArgb(255, 0, 0) count as different
            // here.
            if (Color.Equals(col) || Equals(col, Color.Transparent))
                return this;
            // For example, ThickBlack.For(Color.Red) yields a new red, thick, solid style with
            // transparency 0 and leaves ThickBlack unchanged.
            return new LineStyle
                       {
                           Color = col,
                           Weight = Weight,
                           Style = Style,
                           Transparency = Transparency
                       };
        }

        [XmlAttribute("color")]
        public string _colorSurrogate
        {
            get { throw new NotImplementedException(); }
            // Deserialization writes the XML colour text here. It is resolved through
            // StyleDefinition.Restoring, which the StyleDefinition constructor sets to the newest
            // instance, so a StyleDefinition with PredefinedColors must exist before any line
            // colour is read.
            set { Color = StyleDefinition.Restoring.ResolveColour(value); }
        }

        /// <summary>
        /// Gets or sets the line colour
        /// </summary>
        [XmlIgnore]
        [Stdlib.CodeGenerator.Include]
        public Color Color = Color.Transparent;

        /// <summary>Gets or sets the line width
        /// </summary>
        [Stdlib.CodeGenerator.Include]
        [XmlAttribute("weight")]
        public LineWeights Weight = LineWeights.Thin;

        /// <summary>Gets or sets the transparency: 0 opaque, 1 invisible
        /// </summary>
        [Stdlib.CodeGenerator.Include]
        [XmlAttribute("transparency")]
        public float Transparency;

        /// <summary>
        /// Keeps the field defaults: a transparent colour, thin weight, LineStyles value 0 and
        /// transparency 0.
        /// </summary>
        public LineStyle()
        {
        }

        /// <summary>
        /// The presets are public, mutable static fields that every user shares, so editing one in
        /// place changes it everywhere; For gives a separate recoloured copy.
        /// </summary>
        public static LineStyle None = new LineStyle
        {
            Color = Color.White,
            Style = LineStyles.None
        };

        public static LineStyle ThickBlack = new LineStyle
                                         {
                                             Color = Color.Black,
                                             Style = LineStyles.Solid,
                                             Weight = LineWeights.Thick
                                         };

        public static LineStyle ThickWhite = new LineStyle
                                         {
                                             Color = Color.White,
                                             Style = LineStyles.Solid,
                                             Weight = LineWeights.Thick
                                         };

        public static LineStyle ThinWhite = new LineStyle
                                         {
                                             Color = Color.White,
                                             Style = LineStyles.Solid
                                         };

        public static LineStyle DashedBlack = new LineStyle
                                          {
                                              Color = Color.Black,
                                              Style = LineStyles.Dashed
                                          };

        public static LineStyle ThinBlack = new LineStyle
                                         {
                                             Color = Color.Black,
                                             Style = LineStyles.Solid
                                         };

        public static LineStyle ThickRed = new LineStyle
                                         {
                                             Color = Color.Red,
                                             Style = LineStyles.Solid,
                                             Weight = LineWeights.Thick
                                         };

        public static LineStyle DashedRed = new LineStyle
                                        {
                                            Color = Color.Red,
                                            Style = LineStyles.Dashed
                                        };

        public static bool IsSame(LineStyle ls1, LineStyle ls2)
        {
            // The same instance, or two nulls, count as the same, while a single null does not.
            // Otherwise colour, weight, line type and transparency must all match, with
            // transparency compared as exact floats.
            return ReferenceEquals(ls1, ls2) ||
                   (ls1 != null && ls2 != null &&
                    ls1.Color == ls2.Color &&
                    ls1.Weight == ls2.Weight &&
                    ls1.Style == ls2.Style &&
                    ls1.Transparency == ls2.Transparency);
        }
    }
}
